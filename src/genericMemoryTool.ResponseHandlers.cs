/*
 * Receives and frames serial replies from the tool, and also runs one erase-and-fill test. The
 * port's DataReceived event runs _responseHandler, which reads the waiting bytes, logs them as hex
 * and picks a framing handler from the responseTypeEnumeration field. That field, and
 * bytesToExpect for fixed-length reads, must therefore describe the command that was sent before
 * its reply arrives. Every handler appends to the shared globalTempList, which persists between
 * events so that a frame split across reads is rebuilt, and ackState tracks the expected stage. A
 * complete frame whose checksum passes goes to globalRecieveBuffer and sets recState; a failure
 * clears recState and sets mostRecentCommunicationFailureMessage.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Gateway;

namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    /// <summary>
    /// Erases a chunk of blocks on each chip in chipList, starting at startBlock, then writes every
    /// block of that chunk filled with testByte. testPassed turns false as soon as an erase or a
    /// write reports failure.
    /// </summary>
    public virtual bool test_FillEraseBlocks(int comPortNumber, int sector, int startBlock, byte testByte)
    {
        bool testPassed = true;
        List<int> chipList = combineAndSortIntegerLists(chipSetList, 0);
        List<byte[]> blockDataList = new List<byte[]>();
        byte[] blockData = new byte[blockSize];
        if (openComPort(comPortNumber, false))
        {
            //fill a whole block with the test byte
            for (int i = 0; i < blockData.Length; i++)
            {
                blockData[i] = testByte;
            }
            // The list holds one block-sized array of testByte, and that same list is passed for
            // every block written.
            blockDataList.Add(blockData);
            foreach (int chip in chipList)
            {
                if (_eraseBlock_Chunk(comPortNumber, chip, sector, startBlock, true))
                {
                    // Walks eraseBlockChunk blocks starting at startBlock; with startBlock 8 and
                    // eraseBlockChunk 4 it writes blocks 8, 9, 10 and 11.
                    for (int block = startBlock; block < startBlock + eraseBlockChunk; block++)
                    {
                        if (!_testWriteBlocks(comPortNumber, chip, sector, block, blockDataList, true))
                        {
                            testPassed = false;
                            // This break leaves only the block loop, so the remaining chips are
                            // still erased and written, although the result stays false.
                            break;
                        }
                    }
                }
                else
                {
                    testPassed = false;
                    // A failed erase stops the chip loop entirely, so later chips are not tested.
                    break;
                }
            }
            // Reached after either break path, so the port is closed once the loop ends, whichever
            // way it ends.
            closeComPort();
        }
        return testPassed;
    }

    /// <summary>
    /// Sets comPortReceiveBusy for the whole time a received chunk is processed. Every exception is
    /// caught inside, so the flag is always cleared afterwards.
    /// </summary>
    protected void _mainSerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        comPortReceiveBusy = true;
        try
        {
            _responseHandler();
        }
        catch(ArgumentException)
        {
            // An ArgumentException gets one retry after timeOutTicks(100). If the retry throws
            // anything, recState is cleared, so the pending exchange counts as failed.
            myCommonUtils.timeOutTicks(100);
            try
            {
                _responseHandler();
            }
            catch
            {
                recState = false;
            }
        }
        catch
        {
        }
        // Any other exception from the first attempt is swallowed without touching recState.
        comPortReceiveBusy = false;
    }

    protected virtual void _responseHandler()
    {
        // BytesToRead is sampled twice. If more bytes arrive between sizing the array and calling
        // Read, the count passed is larger than the array and Read throws ArgumentException, which
        // is the case the DataReceived handler retries.
        byte[] receivedBytes = new byte[mainSerialPort.BytesToRead]; //get the response array size
        mainSerialPort.Read(receivedBytes, 0, mainSerialPort.BytesToRead); //read the bytes from the port
        // Logs the raw chunk before any framing, so a frame split over several events appears as
        // several pieces.
        setDebugText(myTypeConversion.ByteArrayToHexString(receivedBytes));
        // Types 1 and 2 are legacy acknowledge-then-response exchanges, with type 2 using a fixed
        // response length. Type 3 is diagnostics, 4 is format replies, 5 is EPC frames and 6 is
        // LaDIES frames. Any other value, such as the 0 set by the base command stubs, leaves the
        // bytes logged but unprocessed.
        switch (responseTypeEnumeration)
        {
            case 1:
                _standardLegacyResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref recState);
                break;
            case 2:
                _readLegacyResponseHandler(receivedBytes, bytesToExpect, ref globalRecieveBuffer, ref receiveMessageStatusList, ref recState);
                break;
            case 3:
                _toolDiagnosticsResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref recState);
                break;
            case 4:
                // The counter overload takes precedence over the Boolean one when both flags are
                // set. Both of those overloads are empty in this class, so only the last call
                // frames anything here.
                if (formatRepliesFlag_Counter)
                {
                    _formatFlashResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref formatSuccessCounter, ref formatFailCounter, ref recState);
                }
                else if (formatRepliesFlag_Boolean)
                {
                    _formatFlashResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref formatOperationComplete, ref formatOperationSuccess, ref recState);
                }
                else
                {
                    _formatFlashResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref recState);
                }
                //after (potentially) processing multiple replies, print the status responses
                if(receiveMessageStatusList != null)
                {
                    for (int i = 0; i < receiveMessageStatusList.Count; i++)
                    {
                        setDebugText(receiveMessageStatusList[i]);
                    }
                    receiveMessageStatusList.Clear();
                }
                break;
            case 5:
                _EPCResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref recState);
                break;
            case 6:
                _LadiesResponseHandler(receivedBytes, ref globalRecieveBuffer, ref receiveMessageStatusList, ref recState);
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// A legacy frame starts with 0x37, and its byte 3 counts the bytes after the first four, so a
    /// frame is byte3 + 4 long; byte3 = 5 means 9 bytes. With ackState false, the first such frame
    /// is the acknowledge. Once its XOR checks, ackState turns true and the next frame is taken as
    /// the response.
    /// </summary>
    protected virtual void _standardLegacyResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean recState)
    {
        for (int i = 0; i < message.Length; i++)
        {
            globalTempList.Add(message[i]);
            if (ackState == false)
            {
                // Only element 0 is tested, so bytes are discarded only until a 0x37 start is
                // seen. After that, every byte is kept until the length test fires.
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    continue;
                }
                // Count > 3 guarantees the length byte exists. Because bytes are appended one at a
                // time, the equality fires exactly when the last byte of the frame arrives.
                if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                {
                    receiveMessageStatusList.Add("FULL Acknowledge Received");
                    //if the length of the packet doesn't match the specified length, the checksum will definitely fail, but you don't know if it's supposed to or not.
                    //combine everthing up to the checksum position so I know exactly what needs to pass the checksum test
                    byte[] responsePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                    for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                    {
                        responsePacket[k] = globalTempList[k];
                    }
                    if (myChecksum.checkXOR(responsePacket))
                    {
                        ackState = true;
                        receiveMessageStatusList.Add("GOOD Acknowledge Checksum");
                        globalTempList.Clear();
                        continue;
                    }
                    else
                    {
                        receiveMessageStatusList.Add("BAD Acknowledge Checksum");
                        mostRecentCommunicationFailureMessage = languageResource.str_InvalidAcknowledgeChecksum;
                        recState = false;
                        ackState = false;
                        globalTempList.Clear();
                        // A bad acknowledge ends processing of this chunk and drops any bytes
                        // after it, whereas a bad response below continues scanning the rest.
                        break;
                    }
                }
                // Reached for every byte that does not finish a frame, so while a frame is
                // incomplete the failure message reads as an incomplete acknowledge.
                mostRecentCommunicationFailureMessage = languageResource.str_IncompleteAcknowledge;
            }
            else
            {
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    continue;
                }
                if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                {
                    receiveMessageStatusList.Add("FULL Response Received");
                    byte[] responsePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                    for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                    {
                        responsePacket[k] = globalTempList[k];
                    }
                    if (myChecksum.checkXOR(responsePacket))
                    {
                        receiveMessageStatusList.Add("GOOD Response Checksum");
                        globalRecieveBuffer = responsePacket; //all parsing of globalRecieveBuffer is done by the other threads
                        receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(globalRecieveBuffer, " "));
                        recState = true;
                        // Both a good and a bad response reset ackState, so the next frame is
                        // again expected to be an acknowledge.
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                    else
                    {
                        receiveMessageStatusList.Add("BAD Response Checksum");
                        mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                        recState = false;
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                }
                mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
            }
        }
    }

    /// <summary>
    /// Has the same acknowledge stage as the standard handler. The response, however, is framed by
    /// packetLength, which the dispatcher takes from bytesToExpect, instead of by a header byte,
    /// and its first byte is not checked against 0x37.
    /// </summary>
    protected virtual void _readLegacyResponseHandler(byte[] message, int packetLength, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean recState)
    {
        for (int i = 0; i < message.Length; i++)
        {
            globalTempList.Add(message[i]);
            if (ackState == false)
            {
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    continue;
                }
                if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                {
                    receiveMessageStatusList.Add("FULL Acknowledge Received");
                    //if the length of the packet doesn't match the specified length, the checksum will definitely fail, but you don't know if it's supposed to or not.
                    //combine everthing up to the checksum position so I know exactly what needs to pass the checksum test
                    byte[] responsePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                    for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                    {
                        responsePacket[k] = globalTempList[k];
                    }
                    if (myChecksum.checkXOR(responsePacket))
                    {
                        ackState = true;
                        receiveMessageStatusList.Add("GOOD Acknowledge Checksum");
                        globalTempList.Clear();
                        continue;
                    }
                    else
                    {
                        receiveMessageStatusList.Add("BAD Acknowledge Checksum");
                        mostRecentCommunicationFailureMessage = languageResource.str_InvalidAcknowledgeChecksum;
                        recState = false;
                        ackState = false;
                        globalTempList.Clear();
                        break;
                    }
                }
                mostRecentCommunicationFailureMessage = languageResource.str_IncompleteAcknowledge;
            }
            else
            {
                // Since one byte is appended per step, this fires when the list reaches exactly
                // packetLength; with packetLength 9, the ninth byte starts the XOR check.
                if (globalTempList.Count >= packetLength)
                {
                    receiveMessageStatusList.Add("FULL Response Received");
                    byte[] responsePacket = new byte[packetLength];
                    for (int k = 0; k < packetLength; k++)
                    {
                        responsePacket[k] = globalTempList[k];
                    }
                    if (myChecksum.checkXOR(responsePacket))
                    {
                        receiveMessageStatusList.Add("GOOD Response Checksum");
                        // Unlike the standard handler, no Processed Reply entry is logged for a
                        // good read response.
                        globalRecieveBuffer = responsePacket; //all parsing of globalRecieveBuffer is done by the other threads
                        recState = true;
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                    else
                    {
                        receiveMessageStatusList.Add("BAD Response Checksum");
                        mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                        recState = false;
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                }
                mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;

            }
        }
    }
    /// <summary>
    /// Empty here, so type 3 replies are read and logged but leave globalRecieveBuffer and recState
    /// unchanged unless an override handles them.
    /// </summary>
    protected virtual void _toolDiagnosticsResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean recState)
    {
    }
    /// <summary>
    /// Empty in this class, so the success and failure counters change only if an override updates
    /// them.
    /// </summary>
    protected virtual void _formatFlashResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref int formatSuccessCounter, ref int formatFailCounter, ref Boolean recState)
    {

    }
    /// <summary>
    /// Also empty in this class, so operationComplete and operationSuccess stay as they were
    /// passed.
    /// </summary>
    protected virtual void _formatFlashResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean operationComplete, ref Boolean operationSuccess, ref Boolean recState)
    {

    }
    /// <summary>
    /// Frames 0x37 packets the same way as the standard handler, but with no acknowledge stage and
    /// without touching ackState. When one chunk carries several replies, each is checked in turn:
    /// the last complete frame decides recState, and the last good one is left in
    /// globalRecieveBuffer.
    /// </summary>
    protected virtual void _formatFlashResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean recState)
    {
        for (int i = 0; i < message.Length; i++)
        {
            globalTempList.Add(message[i]);
            if (globalTempList[0] != 0x37)
            {
                globalTempList.Clear();
                continue;
            }
            if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
            {
                receiveMessageStatusList.Add("Full Response Received");
                byte[] responsePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                {
                    responsePacket[k] = globalTempList[k];
                }
                if (myChecksum.checkXOR(responsePacket))
                {
                    receiveMessageStatusList.Add("Good Response Checksum");
                    globalRecieveBuffer = responsePacket; //all parsing of globalRecieveBuffer is done by the other threads
                    receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(globalRecieveBuffer, " "));
                    recState = true;
                    globalTempList.Clear();
                    continue;
                }
                else
                {
                    receiveMessageStatusList.Add("Bad Response Checksum");
                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                    recState = false;
                    globalTempList.Clear();
                    continue;
                }
            }
            mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
        }
    }
    /// <summary>
    /// With ackState false, this handler hunts for the four preamble bytes that _prepareEPCCommand
    /// writes at the start of a command. With ackState true, it collects the body that follows,
    /// whose first two bytes give its length.
    /// </summary>
    protected virtual void _EPCResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean recState)
    {
        int responseCode = 0;
        for (int i = 0; i < message.Length; i++)
        {
            globalTempList.Add(message[i]);
            if (ackState == false)
            {
                if (globalTempList[0] != 0x3A)
                {
                    globalTempList.Clear();
                    continue;
                }
                else
                {
                    if (globalTempList.Count > 1)
                    {
                        if (globalTempList[1] != 0x45)
                        {
                            globalTempList.Clear();
                            // A byte that breaks the preamble but equals its first byte, 0x3A, is
                            // kept as a new start, so 3A 3A 45 50 43 still syncs on the second 3A.
                            if (message[i] == 0x3A)
                            {
                                globalTempList.Add(message[i]);
                            }
                            continue;
                        }
                        else
                        {
                            if (globalTempList.Count > 2)
                            {
                                if (globalTempList[2] != 0x50)
                                {
                                    globalTempList.Clear();
                                    if (message[i] == 0x3A)
                                    {
                                        globalTempList.Add(message[i]);
                                    }
                                    continue;
                                }
                                else
                                {
                                    if (globalTempList.Count > 3)
                                    {
                                        if (globalTempList[3] != 0x43)
                                        {
                                            globalTempList.Clear();
                                            if (message[i] == 0x3A)
                                            {
                                                globalTempList.Add(message[i]);
                                            }
                                            continue;
                                        }
                                        else
                                        {
                                            // The preamble is cleared once matched, so body
                                            // indices start at the length field, the same layout
                                            // that parseEPCResponse reads.
                                            ackState = true;
                                            globalTempList.Clear();
                                            receiveMessageStatusList.Add("GOOD Preamble");
                                            continue;
                                        }
                                    }
                                    continue;
                                }
                            }
                            continue;
                        }
                    }
                    continue;
                }
            }
            else
            {
                if (globalTempList.Count < 2)
                {
                    continue;
                }
                // The length counts every byte after the preamble, including the two CRC bytes.
                // _prepareEPCCommand sets it to parameters + 10, so a command with 2 parameter
                // bytes carries length 12 and a 12-byte body. The check waits until that many
                // bytes have arrived.
                int length = myTypeConversion.assembleFourByteInt(0x00, 0x00, globalTempList[0], globalTempList[1]);
                if (globalTempList.Count >= length)
                {
                    receiveMessageStatusList.Add("FULL Response Received");
                    byte[] responsePacket = new byte[length];
                    for (int k = 0; k < length; k++)
                    {
                        responsePacket[k] = globalTempList[k];
                    }
                    if (myChecksum.checkCRC16_Modbus(responsePacket))
                    {
                        globalRecieveBuffer = responsePacket; //all parsing of globalRecieveBuffer is done by the other threads
                        receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(globalRecieveBuffer, " "));
                        // The response code sits at bytes 8 and 9, so at least 10 bytes are
                        // needed. A shorter packet with a valid CRC is still stored in
                        // globalRecieveBuffer, but recState is cleared.
                        if (length > 9)
                        {
                            responseCode = myTypeConversion.assembleFourByteInt(0x00, 0x00, responsePacket[8], responsePacket[9]);
                            receiveMessageStatusList.Add("Response Code: " + myTypeConversion.intToHex(responseCode, 4));
                            // Only 0x0000 sets recState true; 0xFFFF, 0xFFFE and any other code
                            // clear it, while the packet itself stays in globalRecieveBuffer.
                            switch (responseCode)
                            {
                                case 0x0000:
                                    recState = true;
                                    receiveMessageStatusList.Add("SUCCESSFUL RESPONSE CODE");
                                    break;
                                case 0xFFFF:
                                    recState = false;
                                    receiveMessageStatusList.Add("UNKNOWN COMMAND RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                                case 0xFFFE:
                                    recState = false;
                                    receiveMessageStatusList.Add("PARAMETER ERROR RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                                default:
                                    recState = false;
                                    receiveMessageStatusList.Add("UNKNOWN RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                            }
                        }
                        else
                        {
                            recState = false;
                            mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
                        }
                        // Any packet whose CRC was checked, good or bad, resets ackState, so the
                        // following bytes are searched for a fresh preamble.
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                    else
                    {
                        receiveMessageStatusList.Add("BAD Response Checksum");
                        mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                        recState = false;
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                }
                mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
            }
        }
    }
    /// <summary>
    /// Hunts for the FF FF 37 preamble that _prepareLadiesCommand writes, then collects the body. A
    /// byte that breaks the preamble clears the list and is not reconsidered as a new start, unlike
    /// the EPC handler.
    /// </summary>
    protected virtual void _LadiesResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref Boolean recState)
    {
        int responseCode = 0;
        for (int i = 0; i < message.Length; i++)
        {
            globalTempList.Add(message[i]);
            if (ackState == false)
            {
                if (globalTempList[0] != 0xFF)
                {
                    globalTempList.Clear();
                }
                else
                {
                    if (globalTempList.Count > 1)
                    {
                        if (globalTempList[1] != 0xFF)
                        {
                            globalTempList.Clear();
                        }
                        else
                        {
                            if (globalTempList.Count > 2)
                            {
                                if (globalTempList[2] != 0x37)
                                {
                                    globalTempList.Clear();
                                }
                                else
                                {
                                    // Clearing on a match makes the body start at the command
                                    // code. It is followed by the two length bytes, the sequence
                                    // byte and the status byte, in the order parseLadiesResponse
                                    // reads them.
                                    ackState = true;
                                    globalTempList.Clear();
                                    receiveMessageStatusList.Add("GOOD Preamble");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (globalTempList.Count < 3)
                {
                    continue;
                }
                // The length field counts from the sequence byte through the CRC.
                // _prepareLadiesCommand sets it to payload + 3, so the body after the preamble is
                // length + 3 bytes; a 4-byte payload gives length 7 and a 10-byte body.
                int length = myTypeConversion.assembleFourByteInt(0x00, 0x00, globalTempList[1], globalTempList[2]);
                if (globalTempList.Count >= length + 3)
                {
                    receiveMessageStatusList.Add("FULL Response Received");
                    byte[] responsePacket = new byte[length + 3];
                    for (int k = 0; k < length + 3; k++)
                    {
                        responsePacket[k] = globalTempList[k];
                    }
                    // The packet checked is the whole body without the preamble, which is the same
                    // span the sender's CRC starts from, at index 3 of its frame.
                    if (myChecksum.checkCRC16_XModem(responsePacket))
                    {
                        globalRecieveBuffer = responsePacket; //all parsing of globalRecieveBuffer is done by the other threads
                        receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(globalRecieveBuffer, " "));
                        // The status byte is at index 4, so at least 5 bytes are needed to read a
                        // response code.
                        if (responsePacket.Length >= 5)
                        {
                            responseCode = responsePacket[4];
                            receiveMessageStatusList.Add("Response Code: " + myTypeConversion.intToHex(responseCode, 2));
                            // Codes 0x01, 0x02, 0x05 and 0x06 set recState true, while 0x00, 0x03,
                            // 0x04 and any unknown code clear it. Code 0x05 also writes the
                            // response-code failure message while leaving recState true.
                            switch (responseCode)
                            {
                                case 0x00:
                                    recState = false;
                                    receiveMessageStatusList.Add("ERROR RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                                case 0x01:
                                    recState = true;
                                    receiveMessageStatusList.Add("SUCCESSFUL RESPONSE CODE");
                                    break;
                                case 0x02:
                                    recState = true;
                                    receiveMessageStatusList.Add("COMMAND RECEIVED RESPONSE CODE");
                                    break;
                                case 0x03:
                                    recState = false;
                                    receiveMessageStatusList.Add("BAD COMMAND RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                                case 0x04:
                                    recState = false;
                                    receiveMessageStatusList.Add("BAD ARGUMENT RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                                case 0x05:
                                    recState = true;
                                    receiveMessageStatusList.Add("ERASING FLASH MEMORY IN PROGRESS");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                                case 0x06:
                                    recState = true;
                                    receiveMessageStatusList.Add("ERASING FLASH MEMORY COMPLETE RESPONSE CODE");
                                    break;
                                default:
                                    recState = false;
                                    receiveMessageStatusList.Add("UNKNOWN RESPONSE CODE");
                                    mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseCode;
                                    break;
                            }
                        }
                        else
                        {
                            recState = false;
                            mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
                        }
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                    else
                    {
                        receiveMessageStatusList.Add("BAD Response Checksum");
                        mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                        recState = false;
                        ackState = false;
                        globalTempList.Clear();
                        continue;
                    }
                }
                mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
            }
        }
    }
}
