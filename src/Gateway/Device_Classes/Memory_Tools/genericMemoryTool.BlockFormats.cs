/*
 * Converts a memory tool's stored blocks to and from in-memory objects: device information, tool
 * history records and job start times, each held in blocks of blockSize bytes, with runs of 255
 * treated as unused space by the parsers. Each parse method fills shared fields such as
 * deviceInfo, toolHistoryList and jobStartTimeList. Each matching ...ToBytes method rebuilds a
 * block from those same fields using the same offsets and byte order, so a layout change must be
 * made in both at once. Parsed history records pass through insertToolHistoryEntry, which caps the
 * list and flags duplicates using compareToolHistoryEntries. updateToolHistoryRealCounts then
 * converts the stored raw counts through calibrationInfo to set the over-range flags. The
 * remaining virtual members supply default behaviour: sample rate and interval checks, default
 * program steps, and parsers for program, job and calibration data that do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool
    {
        //parse the device information from starting @ block 0
        protected virtual void parseDeviceInformation(byte[] blockData)
        {
            // Reads fixed-offset text fields from a block in the layout deviceInformationToBytes
            // writes. Each field counts as present only when its first byte is non-zero, so a
            // field written as empty (zero-filled) is skipped on reading.
            try
            {
                //check if this is a blank tool
                if (blockData[0] == (byte)255 && blockData[1] == (byte)255 && blockData[2] == (byte)255 && blockData[3] == (byte)255 && blockData[4] == (byte)255 && blockData[5] == (byte)255 && blockData[6] == (byte)255 && blockData[7] == (byte)255 && blockData[8] == (byte)255 && blockData[9] == (byte)255 && blockData[10] == (byte)255) //this is a blank device
                {
                    // When bytes 0 through 10 are all 255, as in a block written while deviceInfo
                    // was null, the method returns before deviceInfo is replaced, so any earlier
                    // deviceInfo object stays as it was.
                    return;
                }

                // From here on a fresh deviceInfoObject replaces the old one. Fields whose first
                // byte is zero are not assigned and keep the new object's initial values.
                deviceInfo = new deviceInfoObject();

                //threshold
                if (blockData[10] != (byte)0)
                {
                    deviceInfo.threshold = "";
                    // The threshold text occupies bytes 10 through 19. Only bytes 32 through 126
                    // are kept, so zero padding and 255 fill drop out without ending the loop.
                    for (int x = 0; x <= 9; x++)
                    {
                        if (blockData[10 + x] > (byte)31 && blockData[10 + x] < (byte)127)
                        {
                            deviceInfo.threshold += Convert.ToChar(blockData[10 + x]);
                        }

                    }
                    // The text is parsed in englishCanadaCultureInfo, the culture the writer
                    // formats it in, and turned back into text with Convert.ToString in the
                    // current culture. If parsing fails, the empty catch leaves the raw
                    // characters. Example: stored "12.5" parses to 12.5 and, under a culture with
                    // a comma decimal separator, is shown as "12,5".
                    double dblTemp;
                    try
                    {
                        dblTemp = Convert.ToDouble(deviceInfo.threshold, englishCanadaCultureInfo);
                        deviceInfo.threshold = Convert.ToString(dblTemp);
                    }
                    catch { }
                }

                //serial number string
                if (blockData[20] != (byte)0)
                {
                    deviceInfo.serialNumber = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        // The serial number occupies bytes 20 through 39. Besides non-printable
                        // bytes, nine further listed byte values are dropped. Dropped bytes are
                        // skipped rather than replaced, so the result is compacted: stored bytes
                        // 'A', 0, 'B' read back as "AB".
                        if (blockData[20 + x] > (byte)31 && blockData[20 + x] < (byte)127 && blockData[20 + x] != (byte)47 && blockData[20 + x] != (byte)92 && blockData[20 + x] != (byte)58 && blockData[20 + x] != (byte)42 && blockData[20 + x] != (byte)63 && blockData[20 + x] != (byte)34 && blockData[20 + x] != (byte)60 && blockData[20 + x] != (byte)62 && blockData[20 + x] != (byte)124) //no special characters
                        {
                            deviceInfo.serialNumber += Convert.ToChar(blockData[20 + x]);
                        }

                    }
                }

                //pressure rating
                if (blockData[40] != (byte)0)
                {
                    // The pressure rating in bytes 40 through 59 is filtered the same way, then
                    // normalised through a double exactly like the threshold.
                    deviceInfo.pressureRating = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        if (blockData[40 + x] > (byte)31 && blockData[40 + x] < (byte)127)
                        {
                            deviceInfo.pressureRating += Convert.ToChar(blockData[40 + x]);
                        }
                    }
                    double dblTemp;
                    try
                    {
                        dblTemp = Convert.ToDouble(deviceInfo.pressureRating, englishCanadaCultureInfo);
                        deviceInfo.pressureRating = Convert.ToString(dblTemp);
                    }
                    catch { }
                }

                //temperature rating
                if (blockData[60] != (byte)0)
                {
                    // The temperature rating in bytes 60 through 79 is kept as text and not parsed
                    // as a number.
                    deviceInfo.temperatureRating = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        if (blockData[60 + x] > (byte)31 && blockData[60 + x] < (byte)127)
                        {
                            deviceInfo.temperatureRating += Convert.ToChar(blockData[60 + x]);
                        }
                    }
                }

                //housing material
                if (blockData[100] != (byte)0)
                {
                    // Housing material comes from bytes 100 through 119. Bytes 80 through 99,
                    // where the writer puts the sample capacity, are not read back here.
                    deviceInfo.housingMaterial = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        if (blockData[100 + x] > (byte)31 && blockData[100 + x] < (byte)127)
                        {
                            deviceInfo.housingMaterial += Convert.ToChar(blockData[100 + x]);
                        }
                    }
                }

                //transducer material
                if (blockData[120] != (byte)0)
                {
                    // Transducer material comes from bytes 120 through 139.
                    deviceInfo.transducerMaterial = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        if (blockData[120 + x] > (byte)31 && blockData[120 + x] < (byte)127)
                        {
                            deviceInfo.transducerMaterial += Convert.ToChar(blockData[120 + x]);
                        }
                    }
                }

                //toolbox time correction
                if (blockData[200] != (byte)0)
                {
                    // Toolbox time correction comes from bytes 200 through 219. Bytes 140 through
                    // 199, which hold the calibrated maximums and calibration date written by
                    // deviceInformationToBytes, are skipped on reading.
                    deviceInfo.toolBox_TimeCorrection = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        if (blockData[200 + x] > (byte)31 && blockData[200 + x] < (byte)127)
                        {
                            deviceInfo.toolBox_TimeCorrection += Convert.ToChar(blockData[200 + x]);
                        }
                    }
                }

                //tool group name
                if (blockData[240] != (byte)0)
                {
                    // The tool group name in bytes 240 through 259 is stored in toolType.
                    deviceInfo.toolType = "";
                    for (int x = 0; x <= 19; x++)
                    {
                        if (blockData[240 + x] > (byte)31 && blockData[240 + x] < (byte)127)
                        {
                            deviceInfo.toolType += Convert.ToChar(blockData[240 + x]);
                        }
                    }
                }

                //get any of the extra comments - start at the 4th page
                string commentsText = "";
                // The comment scan runs from offset pageSize * 3 up to blockSize. It keeps bytes
                // 10 and 13 plus 32 through 131, so 255 fill and zero bytes are removed wherever
                // they occur. Trim then removes leading and trailing whitespace, including line
                // breaks.
                for (int x = pageSize * 3; x < blockSize; x++)
                {
                    if (blockData[x] == (byte)10 || blockData[x] == (byte)13 || (blockData[x] > (byte)31 && blockData[x] < (byte)132))  //newlines, carriage return and useable characters
                    {
                        commentsText += Convert.ToChar(blockData[x]).ToString();
                    }
                }
                //strip any leading and trailing whitespace
                commentsText = commentsText.Trim();
                deviceInfo.comments = commentsText;
            }
            catch (ArgumentOutOfRangeException)
            {

            }

        }

        //convert the device information to a byte array
        protected virtual byte[] deviceInformationToBytes(bool usingCoefficientsCalculation)
        {
            // Builds one blockSize block in the layout parseDeviceInformation reads. Every byte
            // starts as 255. When deviceInfo is null the whole block stays 255, which the parser's
            // check on bytes 0 through 10 treats as a blank tool.
            byte[] blockData = new byte[blockSize];

            //main structure
            string tempString = "";
            for (int x = 0; x < blockSize; x++)
            {
                blockData[x] = (byte)255;
            }

            if (deviceInfo != null)
            {
                // Bytes 0 through pageSize inclusive are cleared to zero. Unused characters of
                // each text field therefore read back as zero, which the parser drops, and a zero
                // first byte tells the parser the field is empty. Bytes past pageSize keep 255
                // unless written below.
                for (int x = 0; x <= pageSize; x++)
                {
                    blockData[x] = (byte)0;
                }
                //threshold
                try
                {
                    // The reverse of the parser: the threshold is parsed in the current culture
                    // and written in englishCanadaCultureInfo, so the stored text uses that
                    // culture's number format whatever the local settings are. A null threshold
                    // converts to 0 and is written as "0". Text that does not parse falls to the
                    // catch, which copies up to 10 raw characters instead.
                    double dblTemp = Convert.ToDouble(deviceInfo.threshold);
                    tempString = Convert.ToString(dblTemp, englishCanadaCultureInfo);
                    for (int x = 0; x < Math.Min(20, tempString.Length); x++)
                    {
                        blockData[10 + x] = Convert.ToByte(tempString[x]);

                    }
                }
                catch
                {
                    for (int x = 0; x < Math.Min(10, deviceInfo.threshold.Length); x++)
                    {
                        blockData[10 + x] = Convert.ToByte(deviceInfo.threshold[x]);

                    }
                }
                //Serial Number
                for (int x = 0; x < Math.Min(20, deviceInfo.serialNumber.Length); x++)
                {
                    // Only the first 20 characters are considered. A character the parser would
                    // drop is not written, and its offset stays zero instead of later characters
                    // shifting down; the parser then skips that zero. A null serialNumber throws
                    // here, and so do nulls in the other text fields below that have no null
                    // check.
                    if (deviceInfo.serialNumber[x] > (char)31 && deviceInfo.serialNumber[x] < (char)127 && deviceInfo.serialNumber[x] != (char)47 && deviceInfo.serialNumber[x] != (char)92 && deviceInfo.serialNumber[x] != (char)58 && deviceInfo.serialNumber[x] != (char)42 && deviceInfo.serialNumber[x] != (char)63 && deviceInfo.serialNumber[x] != (char)34 && deviceInfo.serialNumber[x] != (char)60 && deviceInfo.serialNumber[x] != (char)62 && deviceInfo.serialNumber[x] != (char)124)  //printable characters, no file name special characters
                    {
                        blockData[20 + x] = Convert.ToByte(deviceInfo.serialNumber[x]);
                    }

                }
                //Pressure Rating
                try
                {
                    // The pressure rating gets the same culture conversion as the threshold. Its
                    // fallback copies up to 20 raw characters.
                    double dblTemp = Convert.ToDouble(deviceInfo.pressureRating);
                    tempString = Convert.ToString(dblTemp, englishCanadaCultureInfo);
                    for (int x = 0; x < Math.Min(20, tempString.Length); x++)
                    {
                        blockData[40 + x] = Convert.ToByte(tempString[x]);
                    }
                }
                catch
                {
                    for (int x = 0; x < Math.Min(20, deviceInfo.pressureRating.Length); x++)
                    {
                        blockData[40 + x] = Convert.ToByte(deviceInfo.pressureRating[x]);
                    }
                }

                //Temperature Rating
                for (int x = 0; x < Math.Min(20, deviceInfo.temperatureRating.Length); x++)
                {
                    // Text fields are copied as they are. Convert.ToByte throws OverflowException
                    // for a character above 255, and nothing in this method catches that outside
                    // the two numeric try blocks.
                    blockData[60 + x] = Convert.ToByte(deviceInfo.temperatureRating[x]);
                }

                //sample capacity
                tempString = "";
                // sampleCapacity is formatted in the current culture and stored in bytes 80
                // through 99.
                tempString = Convert.ToString(sampleCapacity);
                for (int x = 0; x < Math.Min(20, tempString.Length); x++)
                {
                    blockData[80 + x] = Convert.ToByte(tempString[x]);
                }

                //housing material
                for (int x = 0; x < Math.Min(20, deviceInfo.housingMaterial.Length); x++)
                {
                    blockData[100 + x] = Convert.ToByte(deviceInfo.housingMaterial[x]);
                }

                //transducer material
                for (int x = 0; x < Math.Min(20, deviceInfo.transducerMaterial.Length); x++)
                {
                    blockData[120 + x] = Convert.ToByte(deviceInfo.transducerMaterial[x]);
                }

                //max pressure calibrated to
                tempString = Convert.ToString(calibrationInfo.maximumPressure);
                // A value whose text is longer than 20 characters is left out entirely rather than
                // cut, so its bytes stay zero. When the branch runs, the Math.Min inside always
                // equals the full length.
                if (tempString.Length <= 20)
                {
                    for (int x = 0; x < Math.Min(20, tempString.Length); x++)
                    {
                        blockData[140 + x] = Convert.ToByte(tempString[x]);
                    }
                }

                //max temperature calibrated to
                tempString = Convert.ToString(calibrationInfo.maximumTemperature);
                if (tempString.Length <= 20)
                {
                    for (int x = 0; x < Math.Min(20, tempString.Length); x++)
                    {
                        blockData[160 + x] = Convert.ToByte(tempString[x]);
                    }
                }

                //calibration date
                tempString = calibrationInfo.calibrationDate.ToString(deviceResource.standardShortDateFormat);
                if (tempString.Length <= 20)
                {
                    for (int x = 0; x < Math.Min(20, tempString.Length); x++)
                    {
                        blockData[180 + x] = Convert.ToByte(tempString[x]);
                    }
                }

                //toolbox time correction
                if (deviceInfo.toolBox_TimeCorrection != null)
                {
                    // toolBox_TimeCorrection is the only text field checked for null. When it is
                    // null, bytes 200 through 219 stay zero and the parser treats the field as
                    // absent.
                    for (int x = 0; x < Math.Min(20, deviceInfo.toolBox_TimeCorrection.Length); x++)
                    {
                        blockData[200 + x] = Convert.ToByte(deviceInfo.toolBox_TimeCorrection[x]);
                    }
                }

                //tool group name
                for (int x = 0; x < Math.Min(20, deviceInfo.toolType.Length); x++)
                {
                    // toolType is written to bytes 240 through 259, where the parser reads the
                    // tool group name.
                    blockData[240 + x] = Convert.ToByte(deviceInfo.toolType[x]);
                }

                //algorithm
                if (!coefficientLock)
                {
                    // Byte 511 records the calculation choice: 2 when usingCoefficientsCalculation
                    // is true, otherwise 0. When coefficientLock is set this step is skipped, and
                    // the byte keeps the value already in the block.
                    if (usingCoefficientsCalculation)
                    {
                        //use polynomial
                        blockData[511] = Convert.ToByte(2);
                    }
                    else
                    {
                        //use segmented spline
                        blockData[511] = Convert.ToByte(0);
                    }
                }

                //comments
                for (int x = 0; x < deviceInfo.comments.Length; x++)
                {
                    // Comments are stored from offset 4 * pageSize. The break stops at blockSize,
                    // so at most blockSize - 4 * pageSize characters are written and any further
                    // text is cut with no error.
                    if (x + 4 * pageSize >= blockSize)  //already at the end, so just bail out
                    {
                        break;
                    }
                    blockData[x + 4 * pageSize] = Convert.ToByte(deviceInfo.comments[x]);
                }

            }
            return blockData;
        }

        //parse the tool history
        protected virtual void parseToolHistory(byte[] blockData)
        {
            // Decodes consecutive fixed-length history records from the start of the block and
            // hands each one to insertToolHistoryEntry. Entries are appended to whatever
            // toolHistoryList already holds and go through its size cap and duplicate check. A
            // null block adds nothing. Each record holds eight counts, alternately
            // rawTemperatureSampleSize_ToolHistory and rawPressureSampleSize_ToolHistory bytes
            // long, followed by three 4-byte values, in the order toolHistoryToBytes writes them.
            int blockIndex = 0;
            int dataIndex = 0;
            // Scratch buffer shared by every field. Each count is right-aligned into it, so both
            // raw sample sizes must be at most 4; a larger size indexes past the buffer and ends
            // parsing through the catch.
            Byte[] tempByte = new Byte[4];

            //make sure that the data is valid - it may be null or blank
            if (blockData != null)
            {
                while (blockIndex < blockData.Length - 1)
                {
                    // A record whose first six bytes are all 255 marks the end of the stored
                    // history. This matches the 255 padding toolHistoryToBytes adds after the last
                    // record.
                    if (blockData[blockIndex] == (byte)255 && blockData[blockIndex + 1] == (byte)255 && blockData[blockIndex + 2] == (byte)255 && blockData[blockIndex + 3] == (byte)255 && blockData[blockIndex + 4] == (byte)255 && blockData[blockIndex + 5] == (byte)255) //this is blank, so just bail out
                    {
                        break;
                    }
                    try
                    {
                        historyEntry tempEntry = new historyEntry();

                        //minimum temperature temperature count
                        dataIndex = 0;
                        // The buffer is cleared first because a count shorter than 4 bytes fills
                        // only the low bytes. Without the clear, bytes left over from the previous
                        // field would become the high bytes of this one.
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        // Bytes are read most significant first and placed from tempByte[size - 1]
                        // down to tempByte[0]. On little-endian hardware this gives the order
                        // BitConverter expects. Example with a size of 3: stored bytes 01 02 03
                        // land as 03 02 01 00 and read as 0x010203, which is 66051.
                        for (int x = rawTemperatureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawTemperatureSampleSize_ToolHistory;
                        tempEntry.minimumTemperature_TemperatureCount = BitConverter.ToUInt32(tempByte, 0);

                        //minimum temperature pressure count
                        dataIndex = 0;
                        // The remaining seven counts repeat the same clear, reverse and convert
                        // steps, alternating temperature and pressure sizes. Their order must
                        // match toolHistoryToBytes exactly, or every later field shifts.
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawPressureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawPressureSampleSize_ToolHistory;
                        tempEntry.minimumTemperature_PressureCount = BitConverter.ToUInt32(tempByte, 0);

                        //maximum temperature temperature count
                        dataIndex = 0;
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawTemperatureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawTemperatureSampleSize_ToolHistory;
                        tempEntry.maximumTemperature_TemperatureCount = BitConverter.ToUInt32(tempByte, 0);

                        //maximum temperature pressure count
                        dataIndex = 0;
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawPressureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawPressureSampleSize_ToolHistory;
                        tempEntry.maximumTemperature_PressureCount = BitConverter.ToUInt32(tempByte, 0);

                        //minimum pressure temperature count
                        dataIndex = 0;
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawTemperatureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawTemperatureSampleSize_ToolHistory;
                        tempEntry.minimumPressure_TemperatureCount = BitConverter.ToUInt32(tempByte, 0);

                        //minimum pressure pressure count
                        dataIndex = 0;
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawPressureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawPressureSampleSize_ToolHistory;
                        tempEntry.minimumPressure_PressureCount = BitConverter.ToUInt32(tempByte, 0);

                        //maximum pressure temperature count
                        dataIndex = 0;
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawTemperatureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawTemperatureSampleSize_ToolHistory;
                        tempEntry.maximumPressure_TemperatureCount = BitConverter.ToUInt32(tempByte, 0);

                        //maximum pressure pressure count
                        dataIndex = 0;
                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            tempByte[x] = (byte)0;
                        }
                        for (int x = rawPressureSampleSize_ToolHistory - 1; x >= 0; x--)
                        {
                            tempByte[x] = blockData[blockIndex + dataIndex];
                            dataIndex++;
                        }
                        blockIndex += rawPressureSampleSize_ToolHistory;
                        tempEntry.maximumPressure_PressureCount = BitConverter.ToUInt32(tempByte, 0);

                        //download date
                        tempByte[3] = blockData[blockIndex];
                        tempByte[2] = blockData[blockIndex + 1];
                        tempByte[1] = blockData[blockIndex + 2];
                        tempByte[0] = blockData[blockIndex + 3];
                        blockIndex += 4;

                        int intDate = BitConverter.ToInt32(tempByte, 0);
                        DateTime tempDate = new DateTime(1899, 12, 30);
                        tempDate = tempDate.AddDays(intDate);
                        tempEntry.downloadDate = tempDate;

                        //job duration - convert from seconds to hours
                        tempByte[3] = blockData[blockIndex];
                        tempByte[2] = blockData[blockIndex + 1];
                        tempByte[1] = blockData[blockIndex + 2];
                        tempByte[0] = blockData[blockIndex + 3];
                        blockIndex += 4;
                        // Job duration is stored in whole seconds and divided by 3600 in floating
                        // point, so 5400 gives 1.5 hours.
                        tempEntry.jobDuration_Hours = BitConverter.ToUInt32(tempByte, 0) / 3600d;

                        //total samples 
                        tempByte[3] = blockData[blockIndex];
                        tempByte[2] = blockData[blockIndex + 1];
                        tempByte[1] = blockData[blockIndex + 2];
                        tempByte[0] = blockData[blockIndex + 3];
                        blockIndex += 4;
                        // The total sample count is read as a signed 32-bit value, the same type
                        // the writer passes to GetBytes.
                        tempEntry.totalSamples = BitConverter.ToInt32(tempByte, 0);

                        //add it to the list
                        insertToolHistoryEntry(tempEntry);
                    }
                    catch //it's likely that we have run into blank stuff - no worries, just bail out
                    {
                        // Any exception inside a record, such as reading past the end of a block
                        // that stops partway through a record, ends parsing. Records already
                        // inserted stay in the list.
                        break;
                    }
                }
            }
        }

        //convert the tool history to a byte list
        protected virtual byte[] toolHistoryToBytes()
        {
            // Serialises toolHistoryList into one blockSize block in the layout parseToolHistory
            // reads. The default is a block of 255s, returned unchanged when toolHistoryFlag is
            // false or the list is null.
            byte[] blockData = new byte[blockSize];
            historyEntry tempEntry;
            byte[] tempData;
            List<byte> tempList = new List<byte>();
            for (int x = 0; x < blockSize; x++)
            {
                blockData[x] = (byte)255;
            }

            if (toolHistoryFlag)
            {
                // Null entries in the list are skipped and leave no gap. An empty list produces
                // the same all-255 block as the default.
                if (toolHistoryList != null)
                {
                    for (int x = 0; x < toolHistoryList.Count; x++)
                    {
                        tempEntry = toolHistoryList[x];
                        if (tempEntry != null)
                        {
                            //Minimum Temperature Temperature Count
                            tempData = BitConverter.GetBytes(tempEntry.minimumTemperature_TemperatureCount);
                            // GetBytes returns the value's bytes in machine order. On
                            // little-endian hardware, emitting indices size - 1 down to 0 writes
                            // the low size bytes most significant first and drops any higher
                            // bytes, so a count needing more than size bytes loses its top bits.
                            // Example with size 3: 0x010203 is written as 01 02 03.
                            for (int y = rawTemperatureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Minimum Temperature Pressure Count
                            tempData = BitConverter.GetBytes(tempEntry.minimumTemperature_PressureCount);
                            for (int y = rawPressureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Maximum Temperature Temperature Count
                            tempData = BitConverter.GetBytes(tempEntry.maximumTemperature_TemperatureCount);
                            for (int y = rawTemperatureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Maximum Temperature Pressure Count
                            tempData = BitConverter.GetBytes(tempEntry.maximumTemperature_PressureCount);
                            for (int y = rawPressureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Minimum Pressure Temperature Count
                            tempData = BitConverter.GetBytes(tempEntry.minimumPressure_TemperatureCount);
                            for (int y = rawTemperatureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Minimum Pressure Pressure Count
                            tempData = BitConverter.GetBytes(tempEntry.minimumPressure_PressureCount);
                            for (int y = rawPressureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Maximum Pressure Temperature Count
                            tempData = BitConverter.GetBytes(tempEntry.maximumPressure_TemperatureCount);
                            for (int y = rawTemperatureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Maximum Pressure Pressure Count
                            tempData = BitConverter.GetBytes(tempEntry.maximumPressure_PressureCount);
                            for (int y = rawPressureSampleSize_ToolHistory - 1; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Download Date
                            int intDate = Convert.ToInt32(Math.Floor(tempEntry.downloadDate.ToOADate()));
                            tempData = BitConverter.GetBytes(intDate);
                            for (int y = 3; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Job Duration - convert from hours to seconds for storage
                            tempData = BitConverter.GetBytes(Convert.ToInt32(tempEntry.jobDuration_Hours * 3600.0d));
                            for (int y = 3; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }

                            //Total Sample Count
                            tempData = BitConverter.GetBytes(tempEntry.totalSamples);
                            for (int y = 3; y >= 0; y--)
                            {
                                tempList.Add(tempData[y]);

                            }
                        }
                    }
                    // Bytes beyond blockSize are dropped, which can cut the last record partway. A
                    // short history is padded with 255 so the parser's six-byte blank check finds
                    // its end.
                    if (tempList.Count > blockSize)
                    {
                        tempList.RemoveRange(blockSize, tempList.Count - blockSize);  //remove any overhead
                    }
                    while (tempList.Count < blockSize)
                    {
                        tempList.Add((byte)255); //pad the remainder in case the history is small
                    }
                    blockData = tempList.ToArray();
                }
            }
            return blockData;
        }

        //add at the end of the list
        protected virtual void insertToolHistoryEntry(historyEntry toolHistoryEntry)
        {
            // Appends an entry to toolHistoryList, first removing entries from the front until the
            // count is below maximumToolHistoryEntries. The oldest entry therefore sits at index 0
            // and the newest at the end. Nothing happens if the list or the entry is null.
            if (toolHistoryList != null)
            {
                if (toolHistoryEntry != null)
                {
                    while (toolHistoryList.Count >= maximumToolHistoryEntries)
                    {
                        try
                        {
                            toolHistoryList.RemoveAt(0);  //remove the oldest one until there is room for the new/duplicate one
                        }
                        catch (ArgumentOutOfRangeException) { }

                    }
                    historyEntry compareEntry;
                    // The new entry is compared only with entries that survived trimming. Any
                    // match sets its duplicateEntry flag, but the entry is still added. This
                    // method only ever sets the flag to true and never clears it.
                    for (int x = 0; x < toolHistoryList.Count; x++)
                    {
                        compareEntry = toolHistoryList[x];
                        if (compareToolHistoryEntries(toolHistoryEntry, compareEntry))
                        {
                            toolHistoryEntry.duplicateEntry = true;
                        }
                    }
                    toolHistoryList.Add(toolHistoryEntry);
                }
            }

        }

        //compare the tool history entries
        protected virtual bool compareToolHistoryEntries(historyEntry entry1, historyEntry entry2)  //this method for compare really won't hold all of the information - since we wouldn't want to flag a duplicate if simply the temps/pressures are the same due to a flatline
        {
            // Returns true when two history entries look like the same job. The download date
            // plays no part in the decision.
            bool duplicateFlag = false;

            // The first test needs totalSamples and all nine other values to be equal, with job
            // duration compared after rounding to 0.001 hour. Matching on this test alone makes
            // the pair a duplicate.
            int similarityCount = 0;
            //do a relatively quick comparison of samples and job duration
            if (Math.Round(entry1.jobDuration_Hours, 3) == Math.Round(entry2.jobDuration_Hours, 3) && entry1.totalSamples == entry2.totalSamples && entry1.maximumPressure_PressureCount == entry2.maximumPressure_PressureCount && entry1.maximumPressure_TemperatureCount == entry2.maximumPressure_TemperatureCount && entry1.maximumTemperature_PressureCount == entry2.maximumTemperature_PressureCount && entry1.maximumTemperature_TemperatureCount == entry2.maximumTemperature_TemperatureCount && entry1.minimumPressure_PressureCount == entry2.minimumPressure_PressureCount && entry1.minimumPressure_TemperatureCount == entry2.minimumPressure_TemperatureCount && entry1.minimumTemperature_PressureCount == entry2.minimumTemperature_PressureCount && entry1.minimumTemperature_TemperatureCount == entry2.minimumTemperature_TemperatureCount)
            {
                duplicateFlag = true;
            }

            //check if they were basically similar
            else
            {
                // Otherwise totalSamples must match, and at least five of the nine remaining
                // checks (duration plus eight counts) must agree. Example: equal samples and
                // duration with four of the eight counts equal scores 5 and counts as a duplicate;
                // with three equal counts it scores 4 and does not.
                if (entry1.totalSamples == entry2.totalSamples)  //must have the same num of samples
                {
                    //check the job duration
                    if (Math.Round(entry1.jobDuration_Hours, 3) == Math.Round(entry2.jobDuration_Hours, 3))
                    {
                        similarityCount++;
                    }

                    //check the maximum pressure pressure count
                    if (entry1.maximumPressure_PressureCount == entry2.maximumPressure_PressureCount)
                    {
                        similarityCount++;
                    }

                    //check the maximum pressure temperature count
                    if (entry1.maximumPressure_TemperatureCount == entry2.maximumPressure_TemperatureCount)
                    {
                        similarityCount++;
                    }

                    //check the maximum temperature pressure count
                    if (entry1.maximumTemperature_PressureCount == entry2.maximumTemperature_PressureCount)
                    {
                        similarityCount++;
                    }

                    //check the maximum temperature temperature count
                    if (entry1.maximumTemperature_TemperatureCount == entry2.maximumTemperature_TemperatureCount)
                    {
                        similarityCount++;
                    }

                    //check the minimum pressure pressure count
                    if (entry1.minimumPressure_PressureCount == entry2.minimumPressure_PressureCount)
                    {
                        similarityCount++;
                    }

                    //check the minimum pressure temperature count
                    if (entry1.minimumPressure_TemperatureCount == entry2.minimumPressure_TemperatureCount)
                    {
                        similarityCount++;
                    }

                    //check the minimum temperature pressure count
                    if (entry1.minimumTemperature_PressureCount == entry2.minimumTemperature_PressureCount)
                    {
                        similarityCount++;
                    }

                    //check the minimum temperature temperature count
                    if (entry1.minimumTemperature_TemperatureCount == entry2.minimumTemperature_TemperatureCount)
                    {
                        similarityCount++;
                    }

                    //if the similarity count is high, then it is good
                    if (similarityCount >= 5)
                    {
                        duplicateFlag = true;
                    }
                }
            }

            return duplicateFlag;
        }

        //check the tool history against the calibrated maximums using the converted real values
        protected void updateToolHistoryRealCounts()
        {
            // Converts each history entry's raw counts into real pressure and temperature through
            // calibrationInfo, and sets maxPressureExceeded or maxTemperatureExceeded when any
            // entry falls outside the calibrated range. The method does nothing, and the flags
            // keep their old values, unless toolHistoryFlag is set, the list exists and the
            // calibrations are ok and not blank.
            historyEntry tempEntry;
            double tempPressure = 0;
            double tempTemperature = 0;
            double minimumPressure = Double.MinValue;
            double maximumPressure = Double.MaxValue;
            double minimumTemperature = Double.MinValue;
            double maximumTemperature = Double.MaxValue;

            if (toolHistoryFlag)
            {
                if (toolHistoryList != null)
                {
                    if (calibrationInfo.calibrationsOk && !calibrationInfo.calibrationsBlank) //since it is calculating the results based on the calibration values, they must be good
                    {
                        // Both flags are reset once, before the loop, and only set to true inside
                        // it. After the loop they report whether any entry at all was out of
                        // range.
                        maxPressureExceeded = false;
                        maxTemperatureExceeded = false;
                        for (int x = 0; x < toolHistoryList.Count; x++)
                        {
                            tempEntry = (historyEntry)toolHistoryList[x];

                            // algorithmSelectionIndex 1 uses calculate_WaveCal; 0 and every other
                            // value use calculate_PolyCal. Each call turns a pressure count and
                            // temperature count pair into a pressure and a temperature through its
                            // ref arguments. From the two pressure pairs only the pressure is
                            // kept, and from the two temperature pairs only the temperature;
                            // tempPressure and tempTemperature take the unused output.
                            switch (this.algorithmSelectionIndex)
                            {
                                case 0:  //spline algorithm
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.minimumPressure_PressureCount, tempEntry.minimumPressure_TemperatureCount, ref minimumPressure, ref tempTemperature);
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.maximumPressure_PressureCount, tempEntry.maximumPressure_TemperatureCount, ref maximumPressure, ref tempTemperature);
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.minimumTemperature_PressureCount, tempEntry.minimumTemperature_TemperatureCount, ref tempPressure, ref minimumTemperature);
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.maximumTemperature_PressureCount, tempEntry.maximumTemperature_TemperatureCount, ref tempPressure, ref maximumTemperature);

                                    break;
                                case 1:  //wavemetrics algorithm
                                    this.calibrationInfo.calculate_WaveCal(tempEntry.minimumPressure_PressureCount, tempEntry.minimumPressure_TemperatureCount, ref minimumPressure, ref tempTemperature);
                                    this.calibrationInfo.calculate_WaveCal(tempEntry.maximumPressure_PressureCount, tempEntry.maximumPressure_TemperatureCount, ref maximumPressure, ref tempTemperature);
                                    this.calibrationInfo.calculate_WaveCal(tempEntry.minimumTemperature_PressureCount, tempEntry.minimumTemperature_TemperatureCount, ref tempPressure, ref minimumTemperature);
                                    this.calibrationInfo.calculate_WaveCal(tempEntry.maximumTemperature_PressureCount, tempEntry.maximumTemperature_TemperatureCount, ref tempPressure, ref maximumTemperature);

                                    break;

                                default:  //same as spline algorithm
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.minimumPressure_PressureCount, tempEntry.minimumPressure_TemperatureCount, ref minimumPressure, ref tempTemperature);
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.maximumPressure_PressureCount, tempEntry.maximumPressure_TemperatureCount, ref maximumPressure, ref tempTemperature);
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.minimumTemperature_PressureCount, tempEntry.minimumTemperature_TemperatureCount, ref tempPressure, ref minimumTemperature);
                                    this.calibrationInfo.calculate_PolyCal(tempEntry.maximumTemperature_PressureCount, tempEntry.maximumTemperature_TemperatureCount, ref tempPressure, ref maximumTemperature);
                                    break;
                            }

                            //fix the ordering (in order of smaller/bigger)
                            if (maximumPressure < minimumPressure)
                            {
                                // The converted maximum can come out below the converted minimum,
                                // so the pair is swapped and the range checks below see them in
                                // order. tempPressure and tempTemperature serve as swap space here
                                // because their values are not needed.
                                tempPressure = minimumPressure;
                                minimumPressure = maximumPressure;
                                maximumPressure = tempPressure;
                            }

                            if (maximumTemperature < minimumTemperature)
                            {
                                tempTemperature = minimumTemperature;
                                minimumTemperature = maximumTemperature;
                                maximumTemperature = tempTemperature;
                            }


                            //check if they are out of bounds
                            if (maximumPressure > calibrationInfo.maximumPressure + pressureOverratingTolerance || minimumPressure > calibrationInfo.maximumPressure + pressureOverratingTolerance || maximumPressure < 0 || minimumPressure < 0)
                            {
                                // Pressure is out of range when either end is above
                                // calibrationInfo.maximumPressure plus
                                // pressureOverratingTolerance, or is below zero. Example: with a
                                // maximum of 10000 and a tolerance of 500, a converted 10600 sets
                                // the flag, while 10400 does not.
                                maxPressureExceeded = true;
                            }

                            if (minimumTemperature > calibrationInfo.maximumTemperature + temperatureOverratingTolerance || maximumTemperature > calibrationInfo.maximumTemperature + temperatureOverratingTolerance || minimumTemperature < -40)
                            {
                                // Temperature is out of range when either end is above
                                // calibrationInfo.maximumTemperature plus
                                // temperatureOverratingTolerance, or when the minimum is below
                                // -40.
                                maxTemperatureExceeded = true;
                            }

                        }

                    }

                }
            }
        }

        //parse the job start time list
        protected virtual void parseJobStartTimeList(List<byte[]> blockDataList)
        {
            // Reads 8-byte doubles from each block in turn and appends them to jobStartTimeList,
            // which is not cleared first. The bytes go to BitConverter in their stored order, the
            // same order jobStartTimeListToBytes produces with BitConverter.GetBytes.
            int blockIndex;
            byte[] tempByte = new byte[8];
            double tempTime = 0;
            byte[] blockData;
            bool firstBlankFound = true;

            for (int zz = 0; zz < blockDataList.Count; zz++)
            {
                blockData = blockDataList[zz];
                blockIndex = 0;
                //make sure that the data is valid - it may be null or blank
                if (blockData != null)
                {
                    while (blockIndex < blockData.Length - 1)
                    {
                        // Eight bytes of 255 mark the end of the stored times. firstBlankFound is
                        // then set to false, which ends this block and, through the check after
                        // the loop, skips every later block too. Null blocks are passed over
                        // without ending the scan.
                        if (blockData[blockIndex] == (byte)255 && blockData[blockIndex + 1] == (byte)255 && blockData[blockIndex + 2] == (byte)255 && blockData[blockIndex + 3] == (byte)255 && blockData[blockIndex + 4] == (byte)255 && blockData[blockIndex + 5] == (byte)255 && blockData[blockIndex + 6] == (byte)255 && blockData[blockIndex + 7] == (byte)255) //this is blank, so just bail out
                        {
                            firstBlankFound = false;
                            break;
                        }

                        for (int x = 0; x < tempByte.Length; x++)
                        {
                            // The eight bytes are copied as they are, with no reversal, unlike the
                            // history counts.
                            tempByte[x] = blockData[x + blockIndex];
                        }
                        tempTime = BitConverter.ToDouble(tempByte, 0);

                        jobStartTimeList.Add(tempTime);

                        blockIndex += 8;
                    }

                    if (!firstBlankFound)
                    {
                        break;
                    }
                }
            }

            // The list is padded with 0 until it has at least jobList.Count entries. Stored times
            // beyond that count are kept.
            while (jobStartTimeList.Count < jobList.Count)
            {
                jobStartTimeList.Add(0);
            }
        }

        //convert the job start time list to a byte array
        protected virtual List<byte[]> jobStartTimeListToBytes()
        {
            // Packs jobStartTimeList into as many blockSize blocks as needed, eight bytes per
            // time, with unused space set to 255. When jobStartTimeFlag is false or the list is
            // null, the result is an empty list. An empty time list still yields one all-255
            // block, because the last block is always added.
            byte[] blockData = new byte[blockSize];
            byte[] tempByte;
            double tempTime = 0;
            List<byte[]> outputByteArrayList = new List<byte[]>();

            if (jobStartTimeFlag)
            {
                if (jobStartTimeList != null)
                {
                    int blockIndex = 0;

                    //main structure
                    for (int x = 0; x < blockSize; x++)
                    {
                        blockData[x] = (byte)255;
                    }

                    for (int x = 0; x < jobStartTimeList.Count; x++)
                    {
                        // A new block starts only once the index has reached blockSize, so when
                        // blockSize is a multiple of 8 each block holds blockSize / 8 times.
                        // Example: with a blockSize of 512, 64 times fill the first block, and a
                        // 65th starts a second block holding one time followed by 255s.
                        if (blockIndex < blockSize) //still enough room for another time
                        {
                            tempTime = jobStartTimeList[x];
                            tempByte = BitConverter.GetBytes(tempTime);
                            for (int y = 0; y < tempByte.Length; y++)
                            {
                                blockData[blockIndex + y] = tempByte[y];
                            }
                            blockIndex += tempByte.Length;
                        }
                        else //add the new block and reset the index
                        {
                            // The full block is stored before blockData is replaced, and the
                            // current time is then written at offset 0 of the fresh block.
                            outputByteArrayList.Add(blockData);
                            blockData = new byte[blockSize];
                            blockIndex = 0;

                            //main structure
                            for (int y = 0; y < blockSize; y++)
                            {
                                blockData[y] = (byte)255;
                            }
                            tempTime = jobStartTimeList[x];
                            tempByte = BitConverter.GetBytes(tempTime);
                            for (int y = 0; y < tempByte.Length; y++)
                            {
                                blockData[blockIndex + y] = tempByte[y];
                            }
                            blockIndex += tempByte.Length;
                        }
                    }
                    //add the last block
                    outputByteArrayList.Add(blockData);
                }
            }
            return outputByteArrayList;
        }

        //set the time setting - passthrough method
        public virtual void setTimeSetting(int timeSettingIndex)
        {
        }

        //note: the difference between the Program method and the BatteryEstimator method is that the Program method doesn't do anything with the sample rates (or at least, nothing significant).  The battery estimator one only returns the larger of the entered sample rate or the program sample rate.
        //check the acceptable sample rate - passthrough method (program)
        public virtual double checkAcceptableSampleRate_Program(double toolSampleRate)
        {
            // The rate comes back unchanged.
            return toolSampleRate;
        }

        //check the acceptable sample rate - passthrough method (battery estimator)
        public virtual double checkAcceptableSampleRate_BatteryEstimator(double toolSampleRate)
        {
            // Delegates to checkAcceptableSampleRate_Program, so overriding that method also
            // changes this result unless this one is overridden as well.
            return checkAcceptableSampleRate_Program(toolSampleRate);
        }

        //check the acceptable interval duration - passthrough method
        public virtual double checkAcceptableIntervalDuration(int triggerType, double intervalDuration, double cumulativeHours)
        {
            // A duration of zero or less becomes 1 before any limit is applied.
            if (intervalDuration <= 0)  //note: the default for this is to set it to 1 - can't run interval duration of 0 or less in any tool
            {
                intervalDuration = 1;
            }
            switch (triggerType)
            {
                case 0:  //time                   
                    // For trigger type 0 the limit is maximumIntervalDuration / 3600 /
                    // timeIncrement, compared with the total including cumulativeHours, and the
                    // duration is cut to what remains. Example: a limit of 100, cumulativeHours of
                    // 90 and a request of 20 give 10. When cumulativeHours already reaches the
                    // limit the result is zero or negative, because the correction to 1 ran first.
                    if (intervalDuration + cumulativeHours > maximumIntervalDuration / 3600.0d / timeIncrement)
                    {
                        intervalDuration = maximumIntervalDuration / 3600.0d / timeIncrement - cumulativeHours;
                    }
                    break;

                default:  //this is all of the triggers except "time"
                    // Every other trigger type is clamped to maximumIntervalDuration itself,
                    // without the division used for time triggers and regardless of
                    // cumulativeHours.
                    if (intervalDuration > maximumIntervalDuration)
                    {
                        intervalDuration = maximumIntervalDuration;
                    }
                    break;
            }
            return intervalDuration;
        }

        //get the maximum program duration - this definitely can only be done by a particular tool type
        public virtual double getMaximumProgramDuration()
        {
            // Returns 0.
            return 0;
        }

        //parse the program - passthrough method
        protected virtual void parseProgram(byte[] programBlockBytes)
        {

        }

        //convert the program to bytes - passthrough method
        protected virtual byte[] programToBytes()
        {
            // Returns null, so callers receive no bytes unless a derived type overrides this.
            return null;
        }

        //get the initial default program step - passthrough method
        public virtual programStep getInitialDefaultProgramStep()
        {
            // Builds a step with sample rate 1 and one trigger created from (0, 30, 1).
            // totalSamples is the trigger's exitThreshold divided by the sample rate and truncated
            // to a whole number. Example: an exitThreshold of 30 at rate 1 gives 30 samples.
            programStep returnValue = new programStep();
            returnValue.sampleRate = 1;
            programStep.SchedulerTrigger trigger = new programStep.SchedulerTrigger(0, 30, 1);
            returnValue.triggerList.Add(trigger);
            returnValue.totalSamples = Convert.ToUInt64(Math.Truncate(trigger.exitThreshold / returnValue.sampleRate));

            return returnValue;
        }

        //get the final default program step - passthrough method
        public virtual programStep getFinalDefaultProgramStep(int stepNumber)
        {
            // Uses the same sample calculation as the initial step, but at sample rate 30, with
            // the trigger built from maximumIntervalDuration and stepNumber. Example: an
            // exitThreshold of 95 gives 95 / 30 = 3.17, truncated to 3 samples.
            programStep returnValue = new programStep();
            returnValue.sampleRate = 30;
            programStep.SchedulerTrigger trigger = new programStep.SchedulerTrigger(0, maximumIntervalDuration, stepNumber);
            returnValue.triggerList.Add(trigger);
            returnValue.totalSamples = Convert.ToUInt64(Math.Truncate(trigger.exitThreshold / returnValue.sampleRate));

            return returnValue;
        }

        //parse the job block - passthrough method
        protected virtual List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
        {
            // Returns a new empty list rather than null, so callers can iterate the result without
            // a null check.
            return new List<sample>();
        }

        //parse the job header - passthrough method
        protected internal virtual void parseJobHeader(byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int sector, int block)
        {

        }

        //parse the calibration values - passthrough method
        protected virtual bool parseCalibrations(byte[] calibrationBlock)
        {
            // Returns false.
            return false;
        }
    }
}
