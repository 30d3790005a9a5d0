using System;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;

namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    /// <summary>
    /// Tool Tester uses this to prepare LaDIES commands
    /// </summary>
    /// <param name="commandCode"></param>
    /// <param name="payload"></param>
    /// <returns></returns>
    protected byte[] _prepareLadiesCommand(int commandCode, byte[] payload)
    {
        // A null payload is sent as an empty one, which gives a 9-byte frame.
        if (payload == null)
        {
            payload = new byte[0];
        }
        UInt16 checksumAsUint16;
        byte[] checksum;
        // This is the frame without its CRC: FF FF 37, command code, two length bytes, sequence,
        // then the payload. responseData adds two CRC bytes, so a 2-byte payload gives a 9-byte
        // body and an 11-byte frame.
        byte[] localByteArray = new byte[payload.Length + 7];
        byte[] responseData = new byte[payload.Length + 9]; //this is how the memory tool used to prepare LaDIES commands

        // The length counts the sequence byte, the payload and the two CRC bytes.
        int lengthAsInt = (payload.Length + 3); 

        localByteArray[0] = 0xFF;
        localByteArray[1] = 0xFF;
        localByteArray[2] = 0x37; 

        #region setting the LaDIES sub CommandCode
        checksum = BitConverter.GetBytes(commandCode);
        // Only the low byte of commandCode is sent; BitConverter on a little-endian host puts that
        // byte first.
        localByteArray[3] = checksum[0];
        #endregion
        #region setting bytes 4 and 5 of LaDIES format for payload length
        //create the length field
        checksum = BitConverter.GetBytes(lengthAsInt); //get the payload length
        // Written low byte first on a little-endian host.
        localByteArray[4] = checksum[0];
        localByteArray[5] = checksum[1];
        #endregion
        #region setting the Sequence Number of LaDIES format
        checksum = BitConverter.GetBytes(sequenceNumber);
        // Only the low byte of sequenceNumber is sent.
        localByteArray[6] = checksum[0];
        #endregion
        #region adding the payload to the local array
        for (int i = 0; i < payload.Length; i++)
        {
            localByteArray[7 + i] = payload[i];
        }
        #endregion
        #region calculating and appending the checksum bytes
        // Starting at offset 3 leaves the FF FF 37 preamble out of the CRC, the same span the
        // reply check uses.
        checksumAsUint16 = myChecksum.computeCRC_XModem(localByteArray, 3, 0); //chksum starts at address 3, initial = 0, no bytes swapped
        checksum = BitConverter.GetBytes(checksumAsUint16); //checksum in reverse order
        #endregion
        #region copying the coreData array plus the 2 checksum bytes to the responseData array
        //we already know copying everything from the 0'th address will be fine, so don't even bother with temporary index variable named j
        for (int i = 0; i < localByteArray.Length; i++)
        {
            responseData[i] = localByteArray[i];
        }
        //add the 2 checksum bytes back on the end
        responseData[responseData.Length - 2] = checksum[0];
        responseData[responseData.Length - 1] = checksum[1];
        #endregion
        return responseData;
    }
    /// <summary>
    /// Expects a packet without its preamble, as _LadiesResponseHandler stores it: code, length at
    /// 1 and 2, sequence at 3, status at 4, payload, then two CRC bytes. Each field is set only
    /// when the array reaches it.
    /// </summary>
    protected LadiesResponse parseLadiesResponse(byte[] response)
    {
        LadiesResponse parsedResponse = new LadiesResponse();

        //parse the sub Commands from response
        if (response.Length > 0)
        {
            parsedResponse.commandCode = response[0];
        }
        //parse the response length from response
        if (response.Length > 2)
        {
            parsedResponse.length = myTypeConversion.assembleFourByteInt(0x00, 0x00, response[1], response[2]);
        }
        //parse the response Sequence Number from response
        if (response.Length > 3)
        {
            parsedResponse.frameID = response[3];
        }
        //parse the response's response code from response
        if (response.Length > 4)
        {
            parsedResponse.status = response[4];
        }

        //parse the payload
        if (response.Length > 5)
        {
            // The payload is everything between the status byte and the last two bytes; a 10-byte
            // packet gives a 3-byte payload at offsets 5 to 7.
            parsedResponse.payload = new byte[response.Length - 7];
            for (int i = 5; i < response.Length - 2; i++)
            {
                parsedResponse.payload[i - 5] = response[i];
            }
        }

        // parse the checksum
        if (response.Length > 5+parsedResponse.payload.Length)
        {
            parsedResponse.CRC16High = response[5 + parsedResponse.payload.Length];
            parsedResponse.CRC16Low = response[6 + parsedResponse.payload.Length];
        }

        return parsedResponse;
    }
    /// <summary>
    /// Builds an EPC frame: four-byte preamble, big-endian length, format 0, sequence, big-endian
    /// module and function codes, parameters, then a Modbus CRC appended from offset 4, so the
    /// preamble is not covered. A null parameter array is sent as empty.
    /// </summary>
    protected byte[] _prepareEPCCommand(byte[] parameters, int moduleCode, int functionCode)
    {
        if (parameters == null)
        {
            parameters = new byte[0];
        }
        byte[] command = new byte[parameters.Length + 12 + 2];
        // Counts everything after the preamble, CRC included: two length bytes, format, sequence,
        // two module bytes, two function bytes and two CRC bytes make 10. For example, 4 parameter
        // bytes give 14.
        int length = parameters.Length + 10;
        // preamble
        command[0] = (byte)0x3A;
        command[1] = (byte)0x45;
        command[2] = (byte)0x50;
        command[3] = (byte)0x43;
        // data length
        byte[] fieldBytes = BitConverter.GetBytes(length);
        // fieldBytes[1] then fieldBytes[0] writes the low 16 bits high byte first on a little-endian host, and
        // higher bits are dropped. The module and function codes are written the same way.
        command[4] = fieldBytes[1];
        command[5] = fieldBytes[0];
        // format
        command[6] = (byte)0x00;
        // sequence number
        fieldBytes = BitConverter.GetBytes(sequenceNumber);
        // Only the low byte of sequenceNumber is sent.
        command[7] = fieldBytes[0];
        // module code
        fieldBytes = BitConverter.GetBytes(moduleCode);
        command[8] = fieldBytes[1];
        command[9] = fieldBytes[0];
        // function code
        fieldBytes = BitConverter.GetBytes(functionCode);
        command[10] = fieldBytes[1];
        command[11] = fieldBytes[0];
        // parameters
        for (int i = 0; i < parameters.Length; i++)
        {
            command[12 + i] = parameters[i];
        }
        // checksum
        command = myChecksum.appendCRC16_Modbus(command, 4);
        return command;
    }

    /// <summary>
    /// Expects a packet without the preamble, as _EPCResponseHandler stores it. Offsets are: length
    /// 0-1, format 2, sequence 3, module 4-5, function 6-7, response code 8-9, then the payload,
    /// with the CRC in the last two bytes. Each field is set only when the array is long enough to
    /// hold it.
    /// </summary>
    protected EPCResponse parseEPCResponse(byte[] response)
    {
        EPCResponse parsedResponse = new EPCResponse();
        //parse the response length from response
        if (response.Length > 1) { parsedResponse.length = myTypeConversion.assembleFourByteInt(0x00, 0x00, response[0], response[1]); }
        // format
        if (response.Length > 2) { parsedResponse.format = response[2]; }
        // sequence number
        if (response.Length > 3) { parsedResponse.sequence = response[3]; }
        // module code
        if (response.Length > 5) { parsedResponse.module = myTypeConversion.assembleFourByteInt(0x00, 0x00, response[4], response[5]); }
        // function code
        if (response.Length > 7) { parsedResponse.function = myTypeConversion.assembleFourByteInt(0x00, 0x00, response[6], response[7]); }
        // response code
        if (response.Length > 9) { parsedResponse.responseCode = myTypeConversion.assembleFourByteInt(0x00, 0x00, response[8], response[9]); }
        //parse the payload
        if (response.Length > 11)
        {
            // The payload runs from offset 10 up to the CRC, so a 12-byte packet gives an empty
            // payload.
            parsedResponse.payload = new byte[response.Length - 12];
            for (int i = 10; i < response.Length - 2; i++)
            {
                parsedResponse.payload[i - 10] = response[i];
            }
        }
        // parse the checksum
        if (response.Length > 11 + parsedResponse.payload.Length)
        {
            parsedResponse.CRC16High = response[10 + parsedResponse.payload.Length];
            parsedResponse.CRC16Low = response[11 + parsedResponse.payload.Length];
        }
        return parsedResponse;
    }

    /// <summary>
    /// Wraps a 0x37-framed legacy command, with appendXORchecksum given offset 2 to skip the two
    /// 0xFF bytes, as the parameters of an EPC command with module 0x0000 and function 0x0800. The
    /// reply still goes to the legacy handler (type 1), which only accepts frames starting with
    /// 0x37.
    /// </summary>
    protected byte[] _versionInformationCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1; //this command always uses this type of reply
        minimumBytesToExpect = 9; //minimum size of the command response
        byte[] returnArray;
        byte[] localByteArray = new byte[9];
        localByteArray[0] = (byte)0xFF;
        localByteArray[1] = (byte)0xFF;
        localByteArray[2] = (byte)0x37;
        localByteArray[3] = (byte)0x00;
        localByteArray[4] = (byte)0x03;
        localByteArray[5] = (byte)0x00;
        localByteArray[6] = (byte)0xA8;
        localByteArray[7] = (byte)0x55;
        localByteArray = myChecksum.appendXORchecksum(localByteArray, 2);
        returnArray = _prepareEPCCommand(localByteArray, 0x0000, 0x0800);
        return returnArray;
    }

    /// <summary>
    /// Uses the same legacy framing as the version command but is sent bare, without an EPC
    /// envelope. Its reply also goes to the legacy handler.
    /// </summary>
    protected virtual byte[] _sendNullCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1; //this command always uses this type of reply
        minimumBytesToExpect = 5; //minimum size of the command response
        byte[] returnArray = new byte[9];
        returnArray[0] = (byte)0xFF;
        returnArray[1] = (byte)0xFF;
        returnArray[2] = (byte)0x37;
        returnArray[3] = (byte)0x01;
        returnArray[4] = (byte)0x03;
        returnArray[5] = (byte)0x00;
        returnArray[6] = (byte)0xA8;
        returnArray[7] = (byte)0x55;
        returnArray = myChecksum.appendXORchecksum(returnArray, 2);
        return returnArray;
    }
    //get sample data back from the current block
    protected virtual byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //this isn't supported on the base tool...custom implementations are supposed to override the base definition if they can
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    /// <summary>
    /// The base stubs return null with reply type 0, so _responseHandler drops any reply bytes.
    /// Callers receive null unless an override supplies the command bytes.
    /// </summary>
    protected virtual byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _eraseSectorCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _writeLineCommand(int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _formatFlashCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _getMemorySizeCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _testRealTimeClockCommand(byte RTCFlags, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _testADConverterCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _bootloaderCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //this isn't supported on the base tool...custom implementations are supposed to override the base definition if they can
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _readEntireEEPROMCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _readEEPROMByteCommand(int address, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _writeEEPROMByteCommand(int address, byte data, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _writeEEPROMByte8Command(int address, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _writeEEPROMByte16Command(int address, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _bulkEraseCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //this isn't supported on the base tool...custom implementations are supposed to override the base definition if they can
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _readBadBlockTableCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //this isn't supported on the base tool...custom implementations are supposed to override the base definition if they can
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    protected virtual byte[] _testAutoStartCommand(double pressureThreshold, double temperatureThreshold, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //this isn't supported on the base tool...custom implementations are supposed to override the base definition if they can
        responseTypeEnumeration = 0; //this command always uses this type of reply
        minimumBytesToExpect = 0; //minimum size of the command response
        return null;
    }
    /// <summary>
    /// this function is used to substitute in for readBadBlockTable when the tool doesn't have that functionality.  All 
    /// blocks are reported as good.
    /// </summary>
    /// <returns></returns>
    public bool[] makeFakeBadBlockTable()
    {
        // Holds one flag per chip, sector and block, all false; for example, 2 chips, 1 sector and
        // 1024 blocks give 2048 entries. While the counts are still at their initial 0, the table
        // is empty.
        bool[] emptyBTtable = new bool[numberOfChips * numberOfSectors * numberOfBlocks];
        for (int i = 0; i < emptyBTtable.Length; i++)
        {
            emptyBTtable[i] = false; //when tool doesn't have badblock detection, all blocks are good so no block has a true 'badblock' flag
        }
        return emptyBTtable;
    }
}
