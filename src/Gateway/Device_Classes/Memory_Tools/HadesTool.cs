/*
 * Adapts genericMemoryTool to one two-chip logging tool. Construction fixes the flash geometry,
 * the reserved blocks and the sampling limits. The overrides build each serial command frame,
 * encode and decode the program information block, split downloaded blocks into jobs and samples,
 * and reassemble acknowledge and response frames. I/O methods open the COM port only when
 * channelOpen is false and close it again afterwards, so callers that already hold the port pass
 * true. Tick counts become seconds by dividing by timeIncrement. Device ID 208 switches
 * timeIncrement between 100 and 0.5 through an EEPROM time setting, so that setting is read before
 * a program block is parsed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
namespace Gateway.Device_Classes.Memory_Tools
{
    /// <summary>
    /// Most of the state used below is inherited: the geometry fields, flags, deviceSettings,
    /// jobList and the receive-state fields. This class declares only the EEPROM time-setting
    /// address and the memory-mode line and page fields.
    /// </summary>
    class HadesTool : genericMemoryTool
    {
        #region "Object Constructors"

        /// <summary>
        /// Sets only the tool constants. No callbacks or communication settings reach the base
        /// here, and communicationBaudRate is not assigned, unlike the other constructor.
        /// </summary>
        public HadesTool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
        {
            initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        }

        /// <summary>
        /// The callbacks, retry count, response wait and sample buffer size go to the base
        /// constructor before this body runs. The baud rate is stored after initialization has set
        /// everything else.
        /// </summary>
        public HadesTool(Action<string> serialPortMessageCallBack, Action<string, int> messageBoxShowCallBack, Func<string, int, bool> messageBoxShow_PromptResponseCallBack, Action<string, int> setToolStripStatusCallBack, Action<int> updateProgressBarCallBack, Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack, Action endDataLoggingCallBack, int maxMessageRetries, double responseWaitTime, int communicationBaudRate, int samplingCountBufferSize, int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)            
            : base(serialPortMessageCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadJobListDataGridCallBack, updateDiagnosticsTestsDataGridCallBack, dataSampleReceivedCallBack, endDataLoggingCallBack, maxMessageRetries, responseWaitTime, samplingCountBufferSize)
        {
            initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
            this.communicationBaudRate = communicationBaudRate;
        }

        /// <summary>
        /// Shared by both constructors; assigns every tool-specific constant. Order matters in a
        /// few places: firmwareDate is derived before the firmware-date comparisons that choose
        /// formatResponses, totalLogTimeFlag and sroFlag, and formatTimeOut is derived only after
        /// formatResponses is chosen.
        /// </summary>
        private void initialization(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
        {
            deviceInfo = new deviceInfoObject();
            calibrationInfo = new calibrationObject();
            this.calibrationExpirationDays = calibrationExpirationDays;
            this.pressureOverratingTolerance = pressureOverratingTolerance;
            this.temperatureOverratingTolerance = temperatureOverratingTolerance;            
            this.deviceID = deviceID;
            this.model = model;
            this.firmwareDateEncoding = firmwareDateEncoding;
            // The integer encoding is read as an OLE Automation date serial with no fractional
            // part, so firmwareDate always lands at midnight.
            firmwareDate = DateTime.FromOADate(firmwareDateEncoding);
            #region "Hades Memory Constants"
            boardType = deviceResource.hades;
            // Two flash chips; chipSetList below gives each its own set, so the program block is
            // kept once per chip.
            numberOfChips = 2;
            // Divides 2^model by blockSize (8192) and by 256 blocks per sector. Model 21 gives
            // 2097152 / 8192 / 256 = 1 sector, and model 23 gives 4. Model 20 gives 0.5, which
            // Math.Round (round half to even) turns into 0, hence the clamp below.
            numberOfSectors = Convert.ToInt32(Math.Round(Math.Pow(2, model) / 8192 / 256));
            // A zero here would make chip * numberOfSectors in the command builders collapse both
            // chips onto the same sector addresses.
            if (numberOfSectors < 1)
            {
                numberOfSectors = 1;
            }
            // The address arithmetic in the command builders uses these sizes. A sector holds 256
            // blocks of 8192 bytes, a block 16 pages of 512 bytes, and a page 8 lines of 64 bytes.
            // Because 16 × 512 = 8192 and 8 × 64 = 512, the levels nest exactly.
            numberOfBlocks = 256;
            numberOfPages = 16;
            numberOfLines = 8;
            // isToolDataBlock treats blocks 0 to 7 of sector 0 on each chip as reserved. All the
            // reserved table addresses set below (0 to 5) fall under this limit.
            dataStartBlock = 8;//changed from 9 to 8 to gain an extra block of space for data
            blockSize = 8192;
            pageSize = 512;
            lineSize = 64;
            eepromSize = 256;
            // An erase frame carries only the top two address bytes, which is a 65536-byte unit,
            // and 65536 / 8192 is exactly this 8-block chunk.
            eraseBlockChunk = 8;
            // Two chip sets of one chip each: chip 0, then chip 1. Program reads and writes loop
            // over the sets and use the first chip of each, treating set 0 as the primary copy.
            // isToolDataBlock indexes [0][0] and [1][0] directly, so both sets must stay
            // non-empty.
            chipSetList = new List<List<int>>();
            chipSetList.Add(new List<int>());
            chipSetList[0].Add(0);
            chipSetList.Add(new List<int>());
            chipSetList[1].Add(1);
            memoryCapacityDivider_Backup = 2;
            toolDataSector = 0;
            totalSamplesPerBlock = 1023; // 8200 total bytes per 8192 allocated bytes for blocks and pages, considering a 255 sample count field, therefore Capacity = 1023 samples
            // programToBytes encodes every step with these tool-wide filter and gain values, not
            // with the values stored on each programStep. 65535 and 255 fill the two-byte and
            // one-byte fields with 0xFF.
            pressureFilter = 65535;
            temperatureFilter = 65535;
            pressureGain = 255;
            temperatureGain = 255;
            badBlockTable_BlockAddress = 0;
            calibrations_BlockAddress = 1;
            programInfo_BlockAddress = 2;
            deviceInfo_BlockAddress = 3;
            toolHistory_BlockAddress = 4;
            jobStartTime_BlockAddress = 5;
            memoryMode_BlockAddress = 2;
            memoryMode_PageAddress = 0;
            memoryMode_LineAddress = 0;
            // The EEPROM commands send only the low byte of an address, and 73 fits in it.
            timeSetting_EEPROMAddress = 73; // 0x49  
            // These are the fast-mode defaults; for device 208, setTimeSetting may later replace
            // timeIncrement and the rate limits from the EEPROM byte. The maximum of 655 at 100
            // ticks is 65500, just inside a two-byte rate field.
            timeIncrement = 100.0;
            minimumSampleRate = 0.01;
            // The three cases differ only in variableSamplingFlag, which only 208 sets. The EEPROM
            // time-setting methods, setTimeSetting and checkAcceptableSampleRate_Program all
            // branch on that flag.
            switch (deviceID)
            {
                case 177:
                    maximumSampleRate = 655;
                    maximumIntervalDuration = 4294967295;//(2^32)-1, by datasheet there are four bytes for sample interval duration
                    variableSamplingFlag = false;
                    break;
                case 208:
                    maximumSampleRate = 655; // maximum sample rate is 0.01Hz to 655Hz
                    maximumIntervalDuration = 4294967295;//(2^32)-1, by datasheet there are four bytes for sample interval duration
                    variableSamplingFlag = true;
                    break;
                default:
                    maximumSampleRate = 655;
                    maximumIntervalDuration = 4294967295;//(2^32)-1, by datasheet there are four bytes for sample interval duration
                    variableSamplingFlag = false;
                    break;
            }
            // Computed at this point, after the geometry and sampling constants above have been
            // assigned.
            sampleCapacity = calculateSampleCapacity();
            // A program step is 16 bytes, so 32 steps span 512 bytes (one page). The descriptive
            // fields of the program block start at pageSize × 8 = 4096.
            programStepSize = 16;
            numberOfProgramSteps = 32;
            maximumTriggersPerStep = 1; // based on current firmware and hardware configuration of Hades
            // Only one trigger type is offered, and programToBytes encodes only steps whose
            // trigger 0 is a Duration trigger.
            triggerTypesDictionary = new Dictionary<string, int>();
            triggerTypesDictionary.Add(languageResource.str_TriggerType_ElaspedTime, 0);
            #endregion
            #region "Table Structure"
            // Each data block opens with an 8-byte header followed by 8-byte samples. An 8192-byte
            // block therefore holds (8192 − 8) / 8 = 1023 samples, the totalSamplesPerBlock value.
            // parseJobHeader checks the header and the first sample slot after it.
            sampleLength = 8;
            dataBlockHeaderLength = 8;
            rawPressureSampleSize_ToolHistory = 3;
            rawTemperatureSampleSize_ToolHistory = 3;
            try
            {
                // blockSize / 36 is integer division done before the conversion, so 8192 / 36
                // gives 227 entries of 3×4 + 3×4 + 12 = 36 bytes each. The catch falls back to a
                // single entry.
                maximumToolHistoryEntries = Convert.ToInt32(Math.Floor(Convert.ToDouble(blockSize / ((rawPressureSampleSize_ToolHistory * 4) + (rawTemperatureSampleSize_ToolHistory * 4) + 12))));
            }
            catch
            {
                maximumToolHistoryEntries = 1;
            }
            #endregion

            // calculateVoltages packs this many consecutive 2-bit sample fields into one 8-bit
            // reading: 4 × 2 bits = 8 bits.
            voltageSampleCount = 4;

            // Firmware at or after the FW_DATE1 threshold reports 16 format responses and older
            // firmware 8. _formatFlash waits for formatResponses + 1 counted replies.
            if (firmwareDate.ToOADate() >= Convert.ToDouble(deviceResource.FW_DATE1))
            {
                formatResponses = 16;
            }
            else
            {
                formatResponses = 8;
            }

            // Format timeout in minutes: 16 × 2.25 = 36 and 8 × 2.25 = 18. _formatFlash uses it
            // both for the countdown text and as its loop limit of formatTimeOut × 60 seconds.
            formatTimeOut = Convert.ToInt16((formatResponses * 2.25));

            #region "Model Specific Behavior"
            currentDrawFile = new HadesCurrentDrawFile();
            totalLogTime = "";
            #endregion

            #region "Flags"
            // Capability switches consulted by the methods here. memoryModeFlag gates
            // _readMemoryMode and setMemoryMode, diagnosticsFlag gates processDiagnostic_RTCTest,
            // voltageFileFlag gates calculateVoltages, and formatRepliesFlag_Counter makes
            // processFormatFlashResponse count replies.
            accessiableEEPROM = true;
            voltageFileFlag = true;            
            memoryModeFlag = true;
            toolHistoryFlag = true;
            jobStartTimeFlag = true;
            diagnosticsFlag = true;
            //false means timed format flash, true means real-responses 
            formatRepliesFlag_Counter = true;
            //false means timed format flash, true means real-responses 
            formatRepliesFlag_Boolean = false;
            datFileCompatible = true;
            coefficientFileCompatible = false;
            coefficientLock = false;
            deviceSamplingRunTimeFlag = true;
            autoStartFlag = false;
            eepromCalibrationTrigger = false;
            // datFileCompatible is set true just above, so the caller's algorithm index is kept.
            // Calibrations go through the dat-file routines in parseCalibrations and
            // calibrationsToBytes.
            if (!datFileCompatible)
            {
                this.algorithmSelectionIndex = 0; // default to the first index of the dictionary
            }
            else
            {
                this.algorithmSelectionIndex = algorithmSelectionIndex;
            }
            

            // Firmware at or after the FW_DATE2 threshold turns on both totalLogTimeFlag and
            // sroFlag; the two blocks test the same condition.
            if (firmwareDate.ToOADate() >= Convert.ToInt32(deviceResource.FW_DATE2))
            {
                totalLogTimeFlag = true;
            }
            else
            {
                totalLogTimeFlag = false;
            }

            if (firmwareDate.ToOADate() >= Convert.ToInt32(deviceResource.FW_DATE2))
            {
                sroFlag = true;
            }
            else
            {
                sroFlag = false;
            }
            #endregion

            #region "History Log Lists"
            // The history lists start empty. jobStartTimeBlockSet lists block 5, the same block as
            // jobStartTime_BlockAddress.
            toolHistoryList = new List<historyEntry>();
            jobStartTimeList = new List<double>();
            jobStartTimeBlockSet = new List<int>();
            jobStartTimeBlockSet.Add(5);
            #endregion       
            // Diagnostics offered: the real-time clock test, built by _testRealTimeClockCommand
            // and judged by processDiagnostic_RTCTest, and the A/D converter test.
            test_RealTimeClock = true;
            test_AtoDConverter = true;
        }

        #endregion

        #region "EEPROM Methods"

        /// <summary>
        /// EEPROM byte that stores the sampling mode, used by both _readDeviceTimeSetting and
        /// _writeDeviceTimeSetting.
        /// </summary>
        private int timeSetting_EEPROMAddress;
        /// <summary>
        /// Line and page of the memory-mode record inside memoryMode_BlockAddress. Both are 0, so
        /// _readMemoryMode reads the first 64 bytes of block 2.
        /// </summary>
        private int memoryMode_LineAddress;
        private int memoryMode_PageAddress;

        /// <summary>
        /// Loads the sampling mode from EEPROM and applies it through setTimeSetting, which resets
        /// timeIncrement and the rate limits. parseTimeSetting maps 0xFF to 0 (fast), 0xAB to 1
        /// (slow) and anything else to -1, which setTimeSetting treats as fast. Devices without
        /// variableSamplingFlag do no I/O and report success. A port or read failure returns false
        /// and leaves the current setting.
        /// </summary>
        private bool _readDeviceTimeSetting(int comPortNumber, bool channelOpen)
        {
            bool success = false;
            bool openSucceess = false;
            byte[] response = null;

            if (variableSamplingFlag)
            {
                if (channelOpen)
                {
                    openSucceess = true;
                }
                else
                {
                    openSucceess = openComPort(comPortNumber);
                }

                if (openSucceess)
                {
                    if (_readEEPROMByte(comPortNumber, timeSetting_EEPROMAddress, ref response, true))
                    {
                        int timeSettingIndex = parseTimeSetting(response);
                        setTimeSetting(timeSettingIndex);
                        success = true;
                    }

                    // Closes the port only when this method opened it, so a caller that passed
                    // channelOpen = true keeps its session.
                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                success = true;
            }
            return success;
        }
        #endregion
        #region "Program Information Methods"

        /// <summary>
        /// Reads the program information block from the first chip of each chip set in sector 0,
        /// judges each copy, and parses the first good one. Without validate it stops at the first
        /// good copy. With validate it reads every copy and sets programBlockPrimaryOK,
        /// programBlockBackupOK and programBlockMirrored. A failed block read clears success and
        /// stops the loop, but copies already read are still parsed.
        /// </summary>
        protected override bool _readProgramInformation(int comPortNumber, bool validate, bool channelOpen)
        {
            bool success = false;
            bool openSucceess = false;
            List<byte[]> allProgramInformation = new List<byte[]>();
            List<bool> programInfoChipStatus = new List<bool>();

            byte[] response = null;
            if (channelOpen)
            {
                openSucceess = true;
            }
            else
            {
                openSucceess = openComPort(comPortNumber);
            }

            if (openSucceess)
            {
                // This must run before parsing, because parseProgram divides tick counts by
                // timeIncrement and setTimeSetting changes it. For example, 6000 stored ticks read
                // as 60 in fast mode but 12000 in slow mode. A failed read leaves the previous
                // timeIncrement in place.
                if (variableSamplingFlag)
                {
                    //try for time setting but wont abort read mission if unsucceesful
                    _readDeviceTimeSetting(comPortNumber, true);
                }


                int i;
                bool localIntegrityCheck;
                for (i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_readBlock(comPortNumber, chipSetList[i][0], toolDataSector, programInfo_BlockAddress, ref response, true))
                        {
                            success = true;

                            if (response != null)
                            {
                                if (response.Length > 10)
                                {
                                    // A copy counts as corrupt if bytes 1 to 10 are all 0xFF
                                    // (blank) or all 0x00, or if the response has 11 bytes or
                                    // fewer. Byte 0 is not examined.
                                    if ((response[1] == 0xFF && response[2] == 0xFF && response[3] == 0xFF && response[4] == 0xFF && response[5] == 0xFF && response[6] == 0xFF && response[7] == 0xFF && response[8] == 0xFF && response[9] == 0xFF && response[10] == 0xFF) || (response[1] == 0x00 && response[2] == 0x00 && response[3] == 0x00 && response[4] == 0x00 && response[5] == 0x00 && response[6] == 0x00 && response[7] == 0x00 && response[8] == 0x00 && response[9] == 0x00 && response[10] == 0x00))
                                    {
                                        localIntegrityCheck = false;//bad integrity
                                    }
                                    else
                                    {
                                        localIntegrityCheck = true;//good integrity moving to else branches
                                    }
                                }
                                else
                                {
                                    localIntegrityCheck = false;//bad integrity
                                }
                            }
                            else
                            {
                                localIntegrityCheck = false;//bad integrity
                            }

                            // Each copy and its verdict are stored at the same index, so
                            // allProgramInformation[i] and programInfoChipStatus[i] describe the
                            // same chip set.
                            allProgramInformation.Add(response);
                            programInfoChipStatus.Add(localIntegrityCheck);
                            if (!validate && localIntegrityCheck)
                            {
                                //just check 1 block of memory to make sure non corrupted info exists, check
                                //secondary program blocks or other chips, if either is not the case
                                break;
                            }
                        }
                        else
                        {
                            success = false;
                            break;
                        }
                    }
                }

                // Only the first copy marked good is parsed. If none is good, parseProgram is not
                // called and deviceSettings keeps its earlier contents.
                for (i = 0; i < programInfoChipStatus.Count; i++)
                {
                    if (programInfoChipStatus[i])
                    {
                        parseProgram(allProgramInformation[i]);
                        break;
                    }
                }

                if (validate)
                {
                    // With one copy, only the primary flag is set. With several, primary comes
                    // from copy 0 and backup is true only if every later copy is good; verdicts
                    // [true, false] give primary true and backup false.
                    if (programInfoChipStatus.Count == 1)
                    {
                        programBlockPrimaryOK = programInfoChipStatus[0];
                    }
                    else if (programInfoChipStatus.Count > 1)
                    {
                        bool totalChipIntegrity = true;
                        programBlockPrimaryOK = programInfoChipStatus[0];
                        for (i = 1; i < programInfoChipStatus.Count; i++)
                        {
                            totalChipIntegrity = totalChipIntegrity && programInfoChipStatus[i];
                        }
                        programBlockBackupOK = totalChipIntegrity;
                    }
                    // Compares every copy that was read, good or corrupt.
                    programBlockMirrored = myCommonUtils.compareListElements(allProgramInformation);
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }
            return success;
        }

        protected override bool _readMemoryMode(int comPortNumber, bool channelOpen)
        {
            bool success = false;
            bool openSucceess = false;
            byte[] response = null;

            if (memoryModeFlag)
            {
                setDebugText("Reading Memory Mode");
                if (channelOpen)
                {
                    openSucceess = true;
                }
                else
                {
                    openSucceess = openComPort(comPortNumber);
                }

                if (openSucceess)
                {
                    int i;
                    for (i = 0; i < chipSetList.Count; i++)
                    {
                        if (chipSetList[i].Count > 0)
                        {
                            if (_readLine(comPortNumber, chipSetList[i][0], toolDataSector, memoryMode_BlockAddress, memoryMode_PageAddress, memoryMode_LineAddress, ref response, true))
                            {
                                setMemoryMode(response);
                                success = true;
                                break;
                            }
                        }
                    }
                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                success = true;
                this.deviceSettings.IsContiguous = true;
            }
            return success;
        }

        #endregion
        #region "Program Information Methods"

        /// <summary>
        /// Writes the sampling-mode byte: lookupTimeSetting turns 0 into 0xFF, 1 into 0xAB, and any
        /// other index into 0xFF. Only the EEPROM changes; timeIncrement and the rate limits in
        /// this object are left alone. Devices without variableSamplingFlag skip the write and
        /// report success.
        /// </summary>
        private bool _writeDeviceTimeSetting(int comPortNumber, int timeSetting, bool channelOpen)
        {
            bool success = false;
            bool openSucceess = false;
            if (variableSamplingFlag)
            {
                if (channelOpen)
                {
                    openSucceess = true;
                }
                else
                {
                    openSucceess = openComPort(comPortNumber);
                }

                if (openSucceess)
                {
                    if (_sendData(comPortNumber, _writeEEPROMByteCommand(timeSetting_EEPROMAddress, lookupTimeSetting(timeSetting), out responseTypeEnumeration, out bytesToExpect), "Write Device Variable Timing Mode - Write EEPROM Byte", responseWaitTime, 0, maxMessageRetries, true))
                    {
                        success = true;
                    }

                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Saves deviceSettings to the program information block of every chip set. The bad block
        /// table is read first, and nothing is written if that read fails. Each chip's block is
        /// then erased and rewritten with the same bytes. An erase or write failure stops the loop
        /// with false, and chips already handled keep the new data. After a full write, device 208
        /// also stores the sampling mode, and that write decides the result.
        /// </summary>
        protected override bool _writeProgramInformation(int comPortNumber, bool channelOpen)
        {
            bool success = false;
            bool openSucceess = false;

            if (channelOpen)
            {
                openSucceess = true;
            }
            else
            {
                if (openComPort(comPortNumber))
                {
                    openSucceess = true;
                }
                else
                {
                    openSucceess = false;
                }
            }
            if (openSucceess)
            {
                setToolStripStatus(languageResource.str_SavingProgramInfo, toolStripMessageTypeCodes.status);
                // Refreshes mainBadBlockTable before anything is erased; a failed read aborts the
                // save with false.
                if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, false, true))
                {
                    // The block is built once, before the chip loop, and the same bytes are
                    // written to every chip.
                    byte[] data = programToBytes();
                    int i;
                    for (i = 0; i < chipSetList.Count; i++)
                    {
                        if (chipSetList[i].Count > 0)
                        {
                            if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, programInfo_BlockAddress, false, true))
                            {
                                if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, programInfo_BlockAddress, data, false, true))
                                {
                                    success = true;
                                }
                                else
                                {
                                    success = false;
                                    break;
                                }
                            }
                            else
                            {
                                success = false;
                                break;
                            }
                        }
                    }

                    // The mode byte is written only after every program block succeeded. Fast
                    // sampling maps to index 0 (0xFF) and slow sampling to 1 (0xAB).
                    if (success && variableSamplingFlag)
                    {
                        int timeSettingChoice = 0;;
                        if (deviceSettings.enableFastSamplingMode)
                        {
                            timeSettingChoice = 0;
                        }
                        else
                        {
                            timeSettingChoice = 1;
                        }
                        success = _writeDeviceTimeSetting(comPortNumber, timeSettingChoice, true);
                    }

                    if (success)
                    {
                        setToolStripStatus(languageResource.str_ProgramSuccess, toolStripMessageTypeCodes.status);
                    }
                }
                else
                {
                    success = false;
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }
            return success;
        }
        #endregion
        #region "Reset Flash Methods"

        /// <summary>
        /// Asks for confirmation, sends one format command, then polls until formatResponses + 1
        /// replies are counted or formatTimeOut minutes pass. Reaching the count means success;
        /// after a timeout the bad block table is re-read and badBlockTablePrimaryOK decides. A
        /// successful format is followed by _restoreDeviceInformation, whose result becomes the
        /// return value. Declining the prompt sets cancelRequested and returns true without
        /// touching the device.
        /// </summary>
        protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
        {
            int formatTotalCount;
            bool success = false;
            bool openSucceess = false;

            // Denominator for the progress bar. With 16 responses it is 17; the count starts at 1,
            // so the bar opens at 1 / 17 × 100 ≈ 5.88, which Convert.ToInt16 rounds to 6.
            float progressCounter = formatResponses + 1;
            float progress = 0;
            TimeSpan formatTimedecrement;
            // Convert.ToChar(13) inserts carriage returns between the prompt parts.
            if (setMessageBoxMessage_PromptResponseText(languageResource.str_FormatConfirmRestore + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_AutoRestoreMessage + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
            {
                cancelRequested = false;
                if (channelOpen)
                {
                    openSucceess = true;
                }
                else
                {
                    if (openComPort(comPortNumber))
                    {
                        openSucceess = true;
                    }
                    else
                    {
                        openSucceess = false;
                    }
                }

                if (openSucceess)
                {
                    // Passes 0 where other commands pass maxMessageRetries.
                    if (_sendData(comPortNumber, _formatFlashCommand(out responseTypeEnumeration, out bytesToExpect), "Format Flash", responseWaitTime, 0, 0, true))
                    {
                        formatTotalCount = formatResponses + 1;
                        // The counters start at one success, matching the + 1 in formatTotalCount,
                        // so formatResponses further replies finish the wait.
                        formatSuccessCounter = 1;
                        formatFailCounter = 0;
                        progress = (formatSuccessCounter + formatFailCounter);
                        updateProgressBar(Convert.ToInt16(progress / progressCounter * 100));
                        elapsedTimeStopwatch.Reset();
                        elapsedTimeStopwatch.Start();
                        // Each pass only reads the counters. It redraws the progress bar, lets the
                        // UI process events, waits through timeOutTicks(1000), and refreshes the
                        // status text.
                        do
                        {
                            progress = (formatSuccessCounter + formatFailCounter);
                            updateProgressBar(Convert.ToInt16(progress / progressCounter * 100));
                            System.Windows.Forms.Application.DoEvents();
                            myCommonUtils.timeOutTicks(1000);
                            // Remaining time is formatTimeOut minutes minus elapsed time. At 36
                            // minutes with 10:15 elapsed, the status shows 00:25:45.
                            formatTimedecrement = new TimeSpan(0, formatTimeOut, 0);
                            formatTimedecrement = formatTimedecrement.Subtract(elapsedTimeStopwatch.Elapsed);
                            setToolStripStatus(languageResource.str_FormattingMemory + ". " + languageResource.str_EstimatedCompletionTime + ": " + formatTimedecrement.Hours.ToString("00") + ":" + formatTimedecrement.Minutes.ToString("00") + ":" + formatTimedecrement.Seconds.ToString("00"), toolStripMessageTypeCodes.status);
                        } while (((formatFailCounter + formatSuccessCounter) < formatTotalCount) && (elapsedTimeStopwatch.Elapsed.TotalSeconds <= (formatTimeOut * 60)));
                        elapsedTimeStopwatch.Stop();
                        myCommonUtils.timeOutSeconds(3);
                        // If the reply count was not reached, the loop ended on the timeout. The
                        // bad block table is then read with validate set, and its primary flag
                        // decides the outcome.
                        if (!((formatFailCounter + formatSuccessCounter) < formatTotalCount))
                        {
                            success = true;
                        }
                        else
                        {
                            if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, true, true))
                            {
                                if (badBlockTablePrimaryOK)
                                {
                                    success = true;
                                }
                                else
                                {
                                    success = false;
                                }
                            }
                            else
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // Every successful format is followed by restoring device information.
                            // If that restore fails, the whole call reports failure.
                            if (_restoreDeviceInformation(comPortNumber, true))
                            {
                                success = true;
                                setToolStripStatus(languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);
                            }
                            else
                            {
                                setToolStripStatus(languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                                success = false;
                            }
                        }
                        else
                        {
                            setToolStripStatus(languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                        }
                    }

                    // The bar is reset whether or not the format command was accepted.
                    updateProgressBar(0);

                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                cancelRequested = true;
                success = true;
            }
            return success;
        }
        #endregion

        /// <summary>
        /// Applies a mode index. Index 1 selects slow mode: timeIncrement 0.5, rates 2 to 131070.
        /// Any other index, including -1 from an unrecognised EEPROM byte, selects fast mode:
        /// timeIncrement 100, rates 0.01 to 655. Both upper limits fit a two-byte tick field: 655 ×
        /// 100 = 65500 and 131070 × 0.5 = 65535. Does nothing unless variableSamplingFlag is set.
        /// </summary>
        public override void setTimeSetting(int timeSettingIndex)
        {
            if (variableSamplingFlag)
            {
                switch (timeSettingIndex)
                {
                    case 0: // eepromValue = 0xFF: 
                        deviceSettings.enableFastSamplingMode = true;
                        timeIncrement = 100.0;
                        minimumSampleRate = 0.01;
                        maximumSampleRate = 655;
                        break;
                    case 1: //0xAB:
                        deviceSettings.enableFastSamplingMode = false;
                        timeIncrement = 0.5;
                        minimumSampleRate = 2.0;
                        maximumSampleRate = 131070;
                        break;
                    default: // eepromValue = 0xFF:
                        deviceSettings.enableFastSamplingMode = true;
                        timeIncrement = 100.0;
                        minimumSampleRate = 0.01;
                        maximumSampleRate = 655;
                        break;
                }
            }
        }

        /// <summary>
        /// Looks only at response[0], so the response needs at least one byte. Returns -1 when
        /// variableSamplingFlag is off or the byte is neither 0xFF nor 0xAB.
        /// </summary>
        private int parseTimeSetting(byte[] response)
        {
            int timeSettingInt = -1;
            if (variableSamplingFlag)
            {
                switch (response[0])
                {
                    case 0xFF:
                        timeSettingInt = 0;
                        break;
                    case 0xAB:
                        timeSettingInt = 1;
                        break;
                    default:
                        timeSettingInt = -1;
                        break;
                }
            }
            return timeSettingInt;
        }

        /// <summary>
        /// Inverse of parseTimeSetting for indexes 0 and 1. Every other index, and every call
        /// without variableSamplingFlag, yields 0xFF, the fast-mode byte.
        /// </summary>
        private byte lookupTimeSetting(int timeSettingInt)
        {
            byte eepromValue = 0xFF;

            if (variableSamplingFlag)
            {
                switch (timeSettingInt)
                {
                    case 0: // eepromValue = 0xFF: 
                        eepromValue = 0xFF;
                        break;
                    case 1: //eepromValue = 0xAB: 
                        eepromValue = 0xAB;
                        break;
                    default: // eepromValue = 0xFF:
                        eepromValue = 0xFF;
                        break;
                }
            }
            return eepromValue;
        }


        /// <summary>
        /// Snaps a requested rate to one the program encoding can hold. At or below 1, values snap
        /// down to 1, 0.1 or 0.01: 0.5 becomes 0.1, 0.05 becomes 0.01, and anything under 0.01 is
        /// returned unchanged. Above 1, values are rounded and capped at 655. Slow mode on device
        /// 208 rounds, raises to at least 2, bumps odd values to the next even one and caps at
        /// 131070.
        /// </summary>
        public override double checkAcceptableSampleRate_Program(double toolSampleRate)
        {
            if (variableSamplingFlag)
            {
                if (deviceSettings.enableFastSamplingMode)
                {
                    if (toolSampleRate <= 1)
                    {
                        if (toolSampleRate == 1)
                        {
                            toolSampleRate = 1;
                        }
                        else if (toolSampleRate >= 0.1)
                        {
                            toolSampleRate = 0.1;
                        }
                        else if (toolSampleRate >= 0.01)
                        {
                            toolSampleRate = 0.01;
                        }
                    }
                    else
                    {
                        toolSampleRate = Math.Round(toolSampleRate);
                    }
                    if (toolSampleRate > 655)
                    {
                        toolSampleRate = 655;
                    }
                }
                else
                {
                    // Math.Round rounds half to even, so 2.5 becomes 2. Slow mode stores rate ×
                    // 0.5 ticks, so an odd rate would give a half tick: 7.4 rounds to 7, becomes
                    // 8, and is stored as 4 ticks.
                    toolSampleRate = Math.Round(toolSampleRate);
                    if (toolSampleRate < 2)
                    {
                        toolSampleRate = 2;
                    }
                    else
                    {
                        if ((toolSampleRate % 2) != 0)
                        {
                            toolSampleRate = toolSampleRate + 1;
                        }
                    }
                    // 131069 becomes 131070 through the even step and stays there; 131071 becomes
                    // 131072 and is then capped to 131070.
                    if (toolSampleRate > 131070)
                    {
                        toolSampleRate = 131070;
                    }                    
                }
            }
            else
            {
                if (toolSampleRate <= 1)
                {
                    if (toolSampleRate == 1)
                    {
                        toolSampleRate = 1;
                    }
                    else if (toolSampleRate >= 0.1)
                    {
                        toolSampleRate = 0.1;
                    }
                    else if (toolSampleRate >= 0.01)
                    {
                        toolSampleRate = 0.01;
                    }
                }
                else
                {
                    toolSampleRate = Math.Round(toolSampleRate);
                }
                if (toolSampleRate > 655)
                {
                    toolSampleRate = 655;
                }
            }
            return toolSampleRate;
        }

        /// <summary>
        /// Normalises a rate for the battery estimate without consulting the current mode. Values
        /// at or below 1 snap as in fast mode; values above 1 are rounded, and those above 655 are
        /// made even as slow mode requires (700.6 rounds to 701, then becomes 702). The result is
        /// clamped to 0.01 through 131070, so 0.005 becomes 0.01 and 200000 becomes 131070.
        /// </summary>
        public override double checkAcceptableSampleRate_BatteryEstimator(double toolSampleRate)
        { 
            double min = 0.01;
            double max = 131070;

            //acceptableSample rate will always build and run in fast sampling mode if over 1Hz sampling is selected
            if (toolSampleRate <= 1)
            {
                if (toolSampleRate == 1)
                {
                    toolSampleRate = 1;
                }
                else if (toolSampleRate >= 0.1)
                {
                    toolSampleRate = 0.1;
                }
                else if (toolSampleRate >= 0.01)
                {
                    toolSampleRate = 0.01;
                }
            }
            else
            {
                toolSampleRate = Math.Round(toolSampleRate);

                if (toolSampleRate > 655)
                {
                    if ((toolSampleRate % 2) != 0)
                    {
                        toolSampleRate = toolSampleRate + 1;
                    }
                }

            }

            if (toolSampleRate < min)
            {
                toolSampleRate = min;
            }

            if (toolSampleRate > max)
            {
                toolSampleRate = max;
            }

            return toolSampleRate;
        }
      
        /// <summary>
        /// maximumIntervalDuration ticks divided by 3600 and by timeIncrement. That is 4294967295 /
        /// 3600 / 100 ≈ 11930.5 in fast mode and ≈ 2386092.9 in slow mode, where it divides by 0.5.
        /// </summary>
        public override double getMaximumProgramDuration()
        {
            return Convert.ToDouble((maximumIntervalDuration / 3600.0) / timeIncrement); // hours, limited by the device standard    
        }

        /// <summary>
        /// Decodes a program information block into deviceSettings. Steps are 16 bytes each from
        /// offset 0, and the descriptive fields start at pageSize × 8 = 4096. A block shorter than
        /// blockSize skips the step section and leaves programSteps as it was. An exception in the
        /// step section replaces deviceSettings with a fresh default object. An exception in the
        /// descriptive section stops it silently, keeping the fields already set.
        /// </summary>
        protected override void parseProgram(byte[] programBlockBytes)
        {
            programStep localProgramStep = null;
            byte[] fourByte;
            int globalProgramBlockOffset = 0;
            int programStepCounter = 0;
            List<double> programStepTimes = new List<double>();
            double localStepTimeDivisor;
            programStep.SchedulerTrigger localTrigger;
            byte[] eightByteTime, eightByteRate;
            UInt64 localStepTime_UInt64;
            int j;
            try
            {
                if (programBlockBytes.Length >= blockSize)
                {
                    programStepCounter = 0; // reset the value, just to be safe
                    #region "Have Hades read 14, 15, and 16 bytes in memory for variable sample rate" 
                    //NOTES////////////////////////////////////////
                    //Converted the byte interpretation to adjust
                    //according to some firmware adjustments hades already had implemented
                    //so deviceID 177 now is the 'hades' device and handled just as the original code handled it, but 
                    //new firmware implemented another option, for 'hades' model, where the sampling time can be fast upto 655hz
                    //or variable upto 131kz,
                    switch (deviceID)
                    {
                        // Bytes 14 and 15 of the first step carry mode flags. 0xFF in byte 14
                        // turns SRO mode on, and 0x00 in byte 15 marks redundant memory mode, with
                        // any other value meaning contiguous. The three cases decode them
                        // identically.
                        case 177:
                            if (programBlockBytes[globalProgramBlockOffset + 14] == 0xFF)
                            {
                                deviceSettings.enableSROMode = true;
                            }
                            else
                            {
                                deviceSettings.enableSROMode = false;
                            }
                            if (programBlockBytes[globalProgramBlockOffset + 15] == 0x00)
                            {
                                deviceSettings.IsRedundant = true;
                            }
                            else
                            {
                                deviceSettings.IsContiguous = true;
                            }
                            break;
                        case 208:
                            if (programBlockBytes[globalProgramBlockOffset + 14] == 0xFF)
                            {
                                deviceSettings.enableSROMode = true;
                            }
                            else
                            {
                                deviceSettings.enableSROMode = false;
                            }
                            if (programBlockBytes[globalProgramBlockOffset + 15] == 0x00)
                            {
                                deviceSettings.IsRedundant = true;
                            }
                            else
                            {
                                deviceSettings.IsContiguous = true;
                            }     
                            break;
                        default:
                            if (programBlockBytes[globalProgramBlockOffset + 14] == 0xFF)
                            {
                                deviceSettings.enableSROMode = true;
                            }
                            else
                            {
                                deviceSettings.enableSROMode = false;
                            }
                            if (programBlockBytes[globalProgramBlockOffset + 15] == 0x00)
                            {
                                deviceSettings.IsRedundant = true;
                            }
                            else
                            {
                                deviceSettings.IsContiguous = true;
                            }                            
                            break;
                    }//end of switch statement
                    #endregion
                    // The step list is rebuilt from scratch, so steps from an earlier parse are
                    // dropped.
                    deviceSettings.programSteps = new List<programStep>();
                    // Stops at the first step whose bytes 0 to 10 are all 0xFF, or once
                    // programStepCounter passes numberOfProgramSteps + 1 (33). A step that throws
                    // inside the inner try advances the offset without being counted, so it is
                    // skipped and does not count toward that limit.
                    while ((programBlockBytes[globalProgramBlockOffset] !=  0xFF || programBlockBytes[globalProgramBlockOffset + 1] != 0xFF || programBlockBytes[globalProgramBlockOffset + 2] != 0xFF || programBlockBytes[globalProgramBlockOffset + 3] != 0xFF || programBlockBytes[globalProgramBlockOffset + 4] != 0xFF || programBlockBytes[globalProgramBlockOffset + 5] != 0xFF || programBlockBytes[globalProgramBlockOffset + 6] != 0xFF || programBlockBytes[globalProgramBlockOffset + 7] != 0xFF || programBlockBytes[globalProgramBlockOffset + 8] != 0xFF || programBlockBytes[globalProgramBlockOffset + 9] != 0xFF || programBlockBytes[globalProgramBlockOffset + 10] != 0xFF) && ((programStepCounter <= (numberOfProgramSteps + 1))))
                    {
                        localProgramStep = new programStep();
                        try
                        {
                            // Bytes 0 to 3 hold a big-endian cumulative end time in ticks.
                            // Reversing them into the low half of an 8-byte array lets
                            // BitConverter read them on a little-endian host. For example, 00 00
                            // 17 70 is 6000 ticks, which becomes 60 at timeIncrement 100.
                            eightByteTime = new byte[8] { programBlockBytes[globalProgramBlockOffset + 3], programBlockBytes[globalProgramBlockOffset + 2], programBlockBytes[globalProgramBlockOffset + 1], programBlockBytes[globalProgramBlockOffset], 0x00, 0x00, 0x00, 0x00 };
                            localStepTimeDivisor = Convert.ToDouble(BitConverter.ToUInt64(eightByteTime, 0)) / timeIncrement;
                            // Bytes 4 and 5 hold the big-endian rate in ticks: 01 F4 is 500, so
                            // sampleRate becomes 5 at timeIncrement 100.
                            eightByteRate = new byte[8] { programBlockBytes[globalProgramBlockOffset + 5], programBlockBytes[globalProgramBlockOffset + 4], 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                            localStepTime_UInt64 = Convert.ToUInt64(BitConverter.ToUInt64(eightByteRate, 0));
                            localProgramStep.sampleRate = Convert.ToDouble(localStepTime_UInt64) / timeIncrement;
                            // Filters are big-endian two-byte values; gains are single bytes at
                            // offsets 8 and 11.
                            localProgramStep.pressureFilter = Convert.ToInt32((programBlockBytes[globalProgramBlockOffset + 6] * 256) + programBlockBytes[globalProgramBlockOffset + 7]);
                            localProgramStep.pressureGain = programBlockBytes[globalProgramBlockOffset + 8];
                            localProgramStep.temperatureFilter = Convert.ToInt32((programBlockBytes[globalProgramBlockOffset + 9] * 256) + programBlockBytes[globalProgramBlockOffset + 10]);
                            localProgramStep.temperatureGain = programBlockBytes[globalProgramBlockOffset + 11];
                            // Each step's duration is its end time minus the previous step's end
                            // time: end times of 60 and 180 give thresholds 60 and 120.
                            // totalSamples truncates threshold / rate, so 60 / 5 gives 12. A rate
                            // of 0 gives an infinite quotient, Convert.ToUInt64 throws, and the
                            // inner catch skips the step.
                            if (programStepCounter == 0)
                            {
                                localTrigger = new programStep.SchedulerTrigger(0, localStepTimeDivisor, programStepCounter + 1);
                                localProgramStep.triggerList.Add(localTrigger);
                                localProgramStep.totalSamples = Convert.ToUInt64(Math.Truncate(localTrigger.exitThreshold / localProgramStep.sampleRate));
                            }
                            else
                            {
                                localTrigger = new programStep.SchedulerTrigger(0, localStepTimeDivisor - programStepTimes[programStepCounter - 1], programStepCounter + 1);
                                localProgramStep.triggerList.Add(localTrigger);
                                localProgramStep.totalSamples = Convert.ToUInt64(Math.Truncate(localTrigger.exitThreshold / localProgramStep.sampleRate));
                            }
                            deviceSettings.programSteps.Add(localProgramStep);
                            // The cumulative time is kept unshifted so the next step can subtract
                            // it.
                            programStepTimes.Add(localStepTimeDivisor);
                            globalProgramBlockOffset = globalProgramBlockOffset + programStepSize;
                            programStepCounter = programStepCounter + 1;
                        }
                        catch
                        {
                            globalProgramBlockOffset = globalProgramBlockOffset + programStepSize;
                        }
                    }
                }
            }
            catch
            {
                deviceSettings = new deviceSettings();
                programStepCounter = 0;
                deviceSettings.enableSROMode = false;
                deviceSettings.IsContiguous = true;//set to true by default
            }

            try
            {
                // Descriptive fields run back to back from 4096: battery serial, 8-byte amp hours,
                // job number, ticket number, a 4-byte temperature plus a unit byte, then two
                // 8-byte dates. The string lengths come from deviceSettings, and programToBytes
                // uses the same order. Each string stops at its first 0xFF byte.
                globalProgramBlockOffset = (pageSize * 8);
                deviceSettings.batterySerialNumber = "";
                for (j = 0; j < deviceSettings.BatterySerialStringLength; j++)
                {
                    if (programBlockBytes[globalProgramBlockOffset + j] != 0xFF)
                    {
                        // Each byte becomes one char directly. programToBytes keeps only the low
                        // byte of each char, so only single-byte character codes survive the round
                        // trip.
                        deviceSettings.batterySerialNumber += Convert.ToChar(programBlockBytes[globalProgramBlockOffset + j]);
                    }
                    else
                    {
                        break; //only insert readable values, if value is 0xFF, exit loop
                    }
                }
                globalProgramBlockOffset = globalProgramBlockOffset + deviceSettings.BatterySerialStringLength;
                //battery amp hours
                fourByte = new byte[8];
                fourByte[0] = programBlockBytes[globalProgramBlockOffset + 0];
                fourByte[1] = programBlockBytes[globalProgramBlockOffset + 1];
                fourByte[2] = programBlockBytes[globalProgramBlockOffset + 2];
                fourByte[3] = programBlockBytes[globalProgramBlockOffset + 3];
                fourByte[4] = programBlockBytes[globalProgramBlockOffset + 4];
                fourByte[5] = programBlockBytes[globalProgramBlockOffset + 5];
                fourByte[6] = programBlockBytes[globalProgramBlockOffset + 6];
                fourByte[7] = programBlockBytes[globalProgramBlockOffset + 7];
                // An all-0xFF field counts as unset and becomes 0.0. programToBytes skips this
                // field, so a program written by it reads back 0.0.
                if (fourByte[0] != 0xFF || fourByte[1] != 0xFF || fourByte[2] != 0xFF || fourByte[3] != 0xFF || fourByte[4] != 0xFF || fourByte[5] != 0xFF || fourByte[6] != 0xFF || fourByte[7] != 0xFF)
                {
                    try
                    {
                        deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(fourByte);
                    }
                    catch
                    {
                        deviceSettings.batteryAmpHours = 0.0;
                    }
                }
                else
                    deviceSettings.batteryAmpHours = 0.0;

                globalProgramBlockOffset = globalProgramBlockOffset + 8;

                deviceSettings.jobNumber = "";
                for (j = 0; j < deviceSettings.JobNumberStringLength; j++)
                {
                    if (programBlockBytes[globalProgramBlockOffset + j] != 0xFF)
                    {
                        deviceSettings.jobNumber += Convert.ToChar(programBlockBytes[globalProgramBlockOffset + j]);
                    }
                    else
                    {
                        break; //only insert readable values, if value is 0xFF, exit loop
                    }
                }
                globalProgramBlockOffset = globalProgramBlockOffset + deviceSettings.JobNumberStringLength;
                deviceSettings.ticketNumber = "";
                for (j = 0; j < deviceSettings.TicketNumberStringLength; j++)
                {
                    if (programBlockBytes[globalProgramBlockOffset + j] != 0xFF)
                    {
                        deviceSettings.ticketNumber += Convert.ToChar(programBlockBytes[globalProgramBlockOffset + j]);
                    }
                    else
                    {
                        break; //only insert readable values, if value is 0xFF, exit loop
                    }
                }
                globalProgramBlockOffset = globalProgramBlockOffset + deviceSettings.TicketNumberStringLength;
                // Four 0xFF bytes mean no expected temperature, stored as -999. Otherwise byte 4
                // picks the unit: 0x00 is Fahrenheit and anything else Celsius. programToBytes
                // skips these five bytes, so its output reads back as -999.
                if ((programBlockBytes[globalProgramBlockOffset] != 0xFF || programBlockBytes[globalProgramBlockOffset + 1] != 0xFF || programBlockBytes[globalProgramBlockOffset + 2] != 0xFF || programBlockBytes[globalProgramBlockOffset + 3] != 0xFF))
                {
                    deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(programBlockBytes[globalProgramBlockOffset], programBlockBytes[globalProgramBlockOffset + 1], programBlockBytes[globalProgramBlockOffset + 2], programBlockBytes[globalProgramBlockOffset + 3]);
                    if (programBlockBytes[globalProgramBlockOffset + 4] == 0x00)
                    {
                        deviceSettings.jobTemperatureUnits = languageResource.str_FahrenheitAbbr;
                    }
                    else
                    {
                        deviceSettings.jobTemperatureUnits = languageResource.str_CelsiusAbbr;
                    }
                }
                else
                {
                    deviceSettings.expectedJobTemperature = -999;
                }
                globalProgramBlockOffset = globalProgramBlockOffset + 5;

                fourByte = new byte[8];
                fourByte[0] = programBlockBytes[globalProgramBlockOffset];
                fourByte[1] = programBlockBytes[globalProgramBlockOffset + 1];
                fourByte[2] = programBlockBytes[globalProgramBlockOffset + 2];
                fourByte[3] = programBlockBytes[globalProgramBlockOffset + 3];
                fourByte[4] = programBlockBytes[globalProgramBlockOffset + 4];
                fourByte[5] = programBlockBytes[globalProgramBlockOffset + 5];
                fourByte[6] = programBlockBytes[globalProgramBlockOffset + 6];
                fourByte[7] = programBlockBytes[globalProgramBlockOffset + 7];
                // Dates are OLE Automation doubles. A blank or unconvertible value becomes
                // FromOADate(0), which programToBytes treats as unset and does not write.
                if (fourByte[0] != 0xFF || fourByte[1] != 0xFF || fourByte[2] != 0xFF || fourByte[3] != 0xFF || fourByte[4] != 0xFF || fourByte[5] != 0xFF || fourByte[6] != 0xFF || fourByte[7] != 0xFF)
                {
                    try
                    {
                        deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(fourByte));
                    }
                    catch
                    {
                        deviceSettings.dateProgrammed = DateTime.FromOADate(0);
                    }
                }
                else
                {
                    deviceSettings.dateProgrammed = DateTime.FromOADate(0);
                }

                globalProgramBlockOffset = globalProgramBlockOffset + 8;

                fourByte = new byte[8];
                fourByte[0] = programBlockBytes[globalProgramBlockOffset];
                fourByte[1] = programBlockBytes[globalProgramBlockOffset + 1];
                fourByte[2] = programBlockBytes[globalProgramBlockOffset + 2];
                fourByte[3] = programBlockBytes[globalProgramBlockOffset + 3];
                fourByte[4] = programBlockBytes[globalProgramBlockOffset + 4];
                fourByte[5] = programBlockBytes[globalProgramBlockOffset + 5];
                fourByte[6] = programBlockBytes[globalProgramBlockOffset + 6];
                fourByte[7] = programBlockBytes[globalProgramBlockOffset + 7];
                if (fourByte[0] != 0xFF || fourByte[1] != 0xFF || fourByte[2] != 0xFF || fourByte[3] != 0xFF || fourByte[4] != 0xFF || fourByte[5] != 0xFF || fourByte[6] != 0xFF || fourByte[7] != 0xFF)
                {
                    try
                    {
                        deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(fourByte));
                    }
                    catch
                    {
                        deviceSettings.projectedStartDate = DateTime.FromOADate(0);
                    }
                }
                else
                {
                    deviceSettings.projectedStartDate = DateTime.FromOADate(0);
                }
                globalProgramBlockOffset = globalProgramBlockOffset + 8;

                // Sums totalSamples over every step except the last: steps of 12, 30 and 0 samples
                // give 42.
                UInt64 jobSampleCount = 0;
                for (j = 1; j < deviceSettings.programSteps.Count; j++)
                {
                    jobSampleCount += deviceSettings.programSteps[j - 1].totalSamples;
                }
                deviceSettings.cumulativeSamples = jobSampleCount;
            }
            catch
            {       
            }
        }

        /// <summary>
        /// Encodes deviceSettings into one 8192-byte program block, pre-filled with 0xFF so that
        /// unused bytes look blank to parseProgram. Steps take 16 bytes each from offset 0, and the
        /// descriptive strings and dates follow from 4096 in the order parseProgram reads them. As
        /// a side effect it trims and truncates the three strings stored in deviceSettings itself.
        /// </summary>
        protected override byte[] programToBytes()
        {
            byte[] data = new byte[blockSize];
            byte[] fourByte;
            programStep localProgramStep;
            int globalProgramBlockOffset = 4096; // to ensure at least 4k memory usage
            int programStepCounter = 0;
            UInt64 currentProgramStepTimeVariable = 0;
            programStep.SchedulerTrigger localTrigger;

            int i;
            for (i = 0; i < blockSize; i++)
            {
                data[i] = 0xFF;// initialize all memory space to default of 0xFF within the Program Memory Array
            }
            for (i = 1; i <= this.deviceSettings.programSteps.Count; i++)
            {
                localProgramStep = this.deviceSettings.programSteps[i - 1];
                // The guard admits step slots 0 to 33, at most 34 × 16 = 544 bytes, far below the
                // strings at 4096.
                if (programStepCounter <= (numberOfProgramSteps + 1))
                {
                    // The last step in the list gets 0xFF in its four time bytes instead of an end
                    // time. Its rate, filter and flag bytes are still written.
                    if (i == this.deviceSettings.programSteps.Count)
                    {
                        data[programStepCounter * programStepSize + 0] = 0xFF;
                        data[programStepCounter * programStepSize + 1] = 0xFF;
                        data[programStepCounter * programStepSize + 2] = 0xFF;//refer to devices interface
                        data[programStepCounter * programStepSize + 3] = 0xFF;//reder to device interface
                    }
                    else
                    {
                        localTrigger = localProgramStep.searchTrigger(0);
                        // Only Duration triggers are encoded. A step with another trigger type is
                        // skipped by continue before its slot is written, so later steps move up
                        // one slot.
                        if (localTrigger.type == (int)triggerTypes.Duration) // hades already in elapsed time
                        {
                            // End times accumulate: thresholds of 60 and 120 at timeIncrement 100
                            // give 6000, then 18000 ticks, clamped to maximumIntervalDuration.
                            // Convert.ToUInt64 rounds a fractional product to the nearest integer.
                            currentProgramStepTimeVariable += Convert.ToUInt64(localTrigger.exitThreshold * timeIncrement); // variable sample rate support
                            if (currentProgramStepTimeVariable > maximumIntervalDuration)
                            {
                                currentProgramStepTimeVariable = maximumIntervalDuration;
                            }
                        }
                        else
                        {
                            continue;
                        }

                        // Big-endian split of the cumulative ticks: 18000 = 0x00004650 is written
                        // as 00 00 46 50.
                        data[programStepCounter * programStepSize + 0] = Convert.ToByte((currentProgramStepTimeVariable / 16777216) % 256);
                        data[programStepCounter * programStepSize + 1] = Convert.ToByte((currentProgramStepTimeVariable / 65536) % 256);
                        data[programStepCounter * programStepSize + 2] = Convert.ToByte((currentProgramStepTimeVariable / 256) % 256);//refer to devices interface
                        data[programStepCounter * programStepSize + 3] = Convert.ToByte((currentProgramStepTimeVariable / 1) % 256);//reder to device interface
                    }

                    // The raw tick count is the step rate times timeIncrement, and the step object
                    // in deviceSettings keeps the value the caller set.
                    // Example: 0.5 at timeIncrement 100 becomes 50.
                    double rawSampleRate = localProgramStep.sampleRate * timeIncrement;
                    // A rate below one tick is raised to 1, so 0.005 at timeIncrement 100 (0.5
                    // ticks) is stored as 1 tick.
                    if (rawSampleRate < 1)
                    {
                        rawSampleRate = 1;
                    }

                    // Two-byte big-endian rate: 655 at timeIncrement 100 is 65500 = 0xFFDC.
                    // Convert.ToInt32 rounds half to even, so 0.125 × 100 = 12.5 is stored as 12.
                    // The % 256 keeps only the low 16 bits of a larger product.
                    data[programStepCounter * programStepSize + 4] = Convert.ToByte((Convert.ToInt32(rawSampleRate) / 256) % 256);
                    data[programStepCounter * programStepSize + 5] = Convert.ToByte(Convert.ToInt32(rawSampleRate) % 256);
                    // Filter and gain bytes come from the tool-wide fields, not from
                    // localProgramStep. Bytes 11 to 13 are written as zero.
                    data[programStepCounter * programStepSize + 6] = Convert.ToByte((pressureFilter / 256) % 256);
                    data[programStepCounter * programStepSize + 7] = Convert.ToByte(pressureFilter % 256);
                    data[programStepCounter * programStepSize + 8] = Convert.ToByte(pressureGain % 256);
                    data[programStepCounter * programStepSize + 9] = Convert.ToByte((temperatureFilter / 256) % 256);
                    data[programStepCounter * programStepSize + 10] = Convert.ToByte(temperatureFilter % 256);
                    data[programStepCounter * programStepSize + 11] = 0x00;
                    data[programStepCounter * programStepSize + 12] = 0x00;
                    data[programStepCounter * programStepSize + 13] = 0x00;

                    #region "Hades Variable Sample Rate Support"
                    // Bytes 14 and 15 are written into every step from the same deviceSettings
                    // flags, but parseProgram reads them back only from the first step.
                    // IsContiguous gives 0x01; otherwise 0x00, which parseProgram and
                    // setMemoryMode read as redundant.
                    if (deviceSettings.enableSROMode)
                    {
                        data[programStepCounter * programStepSize + 14] = 0xFF;                        
                    }
                    else
                    {
                        data[programStepCounter * programStepSize + 14] = 0x00;
                    }
                    if (deviceSettings.IsContiguous)
                    {
                        data[programStepCounter * programStepSize + 15] = 0x01;
                    }
                    else
                    {
                        data[programStepCounter * programStepSize + 15] = 0x00;
                    }
                    #endregion
                    programStepCounter = programStepCounter + 1;
                }
            }

            // Restarts at the descriptive area regardless of how many steps were written.
            globalProgramBlockOffset = 4096;

            // An empty string leaves its field all 0xFF, which parseProgram reads back as empty.
            // Longer strings are cut to the field length.
            if (this.deviceSettings.batterySerialNumber != "")
            {
                this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Trim();
                if (this.deviceSettings.batterySerialNumber.Length > this.deviceSettings.BatterySerialStringLength)
                    this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Substring(0, this.deviceSettings.BatterySerialStringLength);
                for (i = 0; i < this.deviceSettings.batterySerialNumber.Length; i++)
                {
                    data[globalProgramBlockOffset + i] = (byte)this.deviceSettings.batterySerialNumber[i];
                }
            }
            globalProgramBlockOffset = globalProgramBlockOffset + this.deviceSettings.BatterySerialStringLength;

            // Skips the 8-byte battery amp-hours field, leaving it 0xFF.
            globalProgramBlockOffset = globalProgramBlockOffset + 8;

            if (this.deviceSettings.jobNumber != "")
            {
                this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Trim();
                if (this.deviceSettings.jobNumber.Length > this.deviceSettings.JobNumberStringLength)
                    this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Substring(0, this.deviceSettings.JobNumberStringLength);
                for (i = 0; i < this.deviceSettings.jobNumber.Length; i++)
                {
                    data[globalProgramBlockOffset + i] = (byte)this.deviceSettings.jobNumber[i];
                }
            }
            globalProgramBlockOffset = globalProgramBlockOffset + this.deviceSettings.JobNumberStringLength;

            if (this.deviceSettings.ticketNumber != "")
            {
                this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Trim();
                if (this.deviceSettings.ticketNumber.Length > this.deviceSettings.TicketNumberStringLength)
                    this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Substring(0, this.deviceSettings.TicketNumberStringLength);
                for (i = 0; i < this.deviceSettings.ticketNumber.Length; i++)
                {
                    data[globalProgramBlockOffset + i] = (byte)this.deviceSettings.ticketNumber[i];
                }
            }
            globalProgramBlockOffset = globalProgramBlockOffset + this.deviceSettings.TicketNumberStringLength;

            // Skips the 4-byte expected temperature and its unit byte, leaving them 0xFF.
            globalProgramBlockOffset = globalProgramBlockOffset + 5;


            if (this.deviceSettings.dateProgrammed.ToOADate() != 0)
            {
                fourByte = null;
                // BitConverter writes the double in host byte order, and its 8 bytes fill the
                // field exactly.
                fourByte = BitConverter.GetBytes(this.deviceSettings.dateProgrammed.ToOADate());
                for (i = 0; i < fourByte.Length; i++)
                    data[globalProgramBlockOffset + i] = fourByte[i];
            }
            globalProgramBlockOffset = globalProgramBlockOffset + 8;

            if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
            {
                fourByte = null;
                if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
                {
                    fourByte = BitConverter.GetBytes(this.deviceSettings.projectedStartDate.ToOADate());
                    for (i = 0; i < fourByte.Length; i++)
                        data[globalProgramBlockOffset + i] = fourByte[i];
                }
            }
            globalProgramBlockOffset = globalProgramBlockOffset + 8;

            return data;
        }

        /// <summary>
        /// Walks one data block from offset 8 in 8-byte samples while a whole sample fits, skipping
        /// samples that isEmptySample reports blank for 0xFF. Each kept sample bumps
        /// myJob.sampleCounter and is appended to both myJob.samples and the returned list. Bytes
        /// 0–1 are a 16-bit time stamp, 2–4 pressure, and 5–7 temperature, with the low two bits of
        /// byte 7 holding the voltage field. Only device IDs 177 and 208 fill time stamp and
        /// pressure.
        /// </summary>
        protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
        {
            int byteCounter = dataBlockHeaderLength;
            List<sample> samples = new List<sample>();
            long timeRollOverCounter = 0;
            while ((byteCounter + sampleLength) <= blockBytes.Length)
            {
                if (!isEmptySample(blockBytes, 0xFF, byteCounter, sampleLength))
                {
                    // fix valid 8 byte formatted samples
                    sample localSample = new sample(samplingCountBufferSize);
                    myJob.sampleCounter++;
                    switch (deviceID)
                    {
                        case 177:
                            localSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0, 0, blockBytes[byteCounter], blockBytes[byteCounter + 1]);
                            // A 16-bit stamp wraps every 65536 ticks, so timeRollOverCounter adds
                            // 65536 until the time is no earlier than the job's previous sample.
                            // At timeIncrement 100, a previous time of 655.30 (65530 ticks) and a
                            // new stamp of 20 give 0.20 s, and one wrap makes it 655.56. The
                            // counter restarts at 0 for each block and climbs again from the
                            // previous sample.
                            localSample.timeStamp_Seconds = ((timeRollOverCounter * 65536) + localSample.timeStampleBytes) / timeIncrement;
                            if (myJob.samples.Count > 0)
                            {
                                while (localSample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                                {
                                    timeRollOverCounter++;
                                    localSample.timeStamp_Seconds = ((timeRollOverCounter * 65536) + localSample.timeStampleBytes) / timeIncrement;
                                }
                            }
                            localSample.rawPressure = myTypeConversion.assembleFourByteUInt(0, blockBytes[byteCounter + 2], blockBytes[byteCounter + 3], blockBytes[byteCounter + 4]);
                            break;
                        case 208:
                            // The divisor is chosen here, not from timeIncrement. It comes from
                            // the job's first sample stamp, or this sample's when the job is
                            // empty: a raw stamp of 1 selects 0.5, and anything else selects 100.
                            double localTimeIncrement = timeIncrement;
                            //detect which sample rate is set, 100 for fast sampling or 0.5 for slow sampling
                            //by the timeStampleBytes
                            UInt32 timeByte;
                            if (myJob.samples.Count > 0)
                            {
                                timeByte = myJob.samples[0].timeStampleBytes;
                            }
                            else
                            {
                                timeByte = myTypeConversion.assembleFourByteUInt(0, 0, blockBytes[byteCounter], blockBytes[byteCounter + 1]);
                            }
                            if (timeByte == 1)
                            {
                                localTimeIncrement = 0.5;
                            }
                            else
                            {
                                localTimeIncrement = 100.0;
                            }

                            localSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0, 0, blockBytes[byteCounter], blockBytes[byteCounter + 1]);
                            localSample.timeStamp_Seconds = ((timeRollOverCounter * 65536) + localSample.timeStampleBytes) / localTimeIncrement;
                            if (myJob.samples.Count > 0)
                            {
                                while (localSample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                                {
                                    timeRollOverCounter++;
                                    localSample.timeStamp_Seconds = ((timeRollOverCounter * 65536) + localSample.timeStampleBytes) / localTimeIncrement;
                                }
                            }
                            // Device 208 clears the lowest bit of byte 4 before building the
                            // pressure.
                            localSample.rawPressure = myTypeConversion.assembleFourByteUInt(0, blockBytes[byteCounter + 2], blockBytes[byteCounter + 3], Convert.ToByte(blockBytes[byteCounter + 4] & 0xFE));
                            break;
                    }

                    // The low two bits of byte 7 are masked out of the temperature and kept as a
                    // raw 0–3 voltage field, which calculateVoltages combines later.
                    localSample.rawTemperature = myTypeConversion.assembleFourByteUInt(0, blockBytes[byteCounter + 5], blockBytes[byteCounter + 6], Convert.ToByte(blockBytes[byteCounter + 7] & 0xFC));
                    localSample.voltage = (Convert.ToByte(blockBytes[byteCounter + 7]) & 0x03);
#region "Instant Conversion?"
                    // Samples are converted to real values as they are parsed only when
                    // calibration data is supplied; otherwise they keep raw values.
                    if (calibrationInfo != null)
                    {
                        jobRawToReal_PT(ref myJob, ref localSample, calibrationInfo, jobFileSettings);
                    }
#endregion
                    myJob.samples.Add(localSample);
                    samples.Add(localSample);
                }
                byteCounter = byteCounter + sampleLength;
            }
            return samples;
        }

        /// <summary>
        /// Classifies a block by its first line as the caller scans blocks in order, updating
        /// jobList. Byte 0 '7' with 0xFF in bytes 5–7 starts a new job and closes the previous one
        /// at the block before. Eight 0xFF header bytes end the scan by setting keepLookingFlag
        /// false. Anything else extends the current job by one block. Lines shorter than lineSize
        /// are ignored.
        /// </summary>
        protected internal override void parseJobHeader(byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int sector, int block)
        {
            if (blockHeaderLine.Length >= lineSize)
            {
                int localChip;
                int localSector;
                int localBlock;

                if (blockHeaderLine[0] == Convert.ToByte('7') && blockHeaderLine[5] == 0xFF && blockHeaderLine[6] == 0xFF && blockHeaderLine[7] == 0xFF)// start of new job, end previous job (if required)
                {
                    if (jobList.Count > 0)
                    {
                        localChip = chip;
                        localSector = sector;
                        localBlock = Convert.ToInt32(block);
                        // getPreviousChipSectorBlock steps the address back one block, and that
                        // block becomes the closed job's end.
                        getPreviousChipSectorBlock(ref localChip, ref localSector, ref localBlock);
                        if (!jobList[jobList.Count - 1].chipSet.Contains(localChip))
                        {
                            jobList[jobList.Count - 1].chipSet.Add(localChip);
                        }
                        jobList[jobList.Count - 1].endChip = localChip;
                        jobList[jobList.Count - 1].endSector = localSector;
                        jobList[jobList.Count - 1].endBlock = localBlock;
                    }
                    else
                    {
                        // With no jobs yet, the list is replaced by a new empty one before the
                        // first job is added.
                        jobList = new List<job>();
                    }

                    job localJob = new job();
                    // jobIndex equals the job's position in jobList, which calculateVoltages uses
                    // to look it up.
                    localJob.jobIndex = Convert.ToInt16(jobList.Count);
                    if (!localJob.chipSet.Contains(chip))
                    {
                        localJob.chipSet.Add(chip);
                    }
                    localJob.startChip = chip;
                    localJob.startSector = sector;
                    localJob.startBlock = Convert.ToInt32(block);
                    // A new job already counts its own block; each continuation block adds one
                    // more below.
                    localJob.totalBlocks++; // always with new job, 1 block must exist
                    int localOffset = dataBlockHeaderLength;
                    // Bytes 8 to 15 are the first sample slot after the 8-byte header. If that
                    // slot is blank, the job is marked invalid, and calculateVoltages skips
                    // invalid jobs.
                    if ((blockHeaderLine[localOffset] == 0xFF && blockHeaderLine[localOffset + 1] == 0xFF && blockHeaderLine[localOffset + 2] == 0xFF && blockHeaderLine[localOffset + 3] == 0xFF && blockHeaderLine[localOffset + 4] == 0xFF && blockHeaderLine[localOffset + 5] == 0xFF && blockHeaderLine[localOffset + 6] == 0xFF && blockHeaderLine[localOffset + 7] == 0xFF))
                    {
                        localJob.invalidJob = true;
                    }
                    jobList.Add(localJob);
                }
                else if (blockHeaderLine[0] == 0xFF && blockHeaderLine[1] == 0xFF && blockHeaderLine[2] == 0xFF && blockHeaderLine[3] == 0xFF && blockHeaderLine[4] == 0xFF && blockHeaderLine[5] == 0xFF && blockHeaderLine[6] == 0xFF && blockHeaderLine[7] == 0xFF)
                {
                    //end of all data
                    keepLookingFlag = false;
                    if (jobList.Count > 0)
                    {
                        localChip = chip;
                        localSector = sector;
                        localBlock = Convert.ToInt32(block);
                        getPreviousChipSectorBlock(ref localChip, ref localSector, ref localBlock);
                        if (!jobList[jobList.Count - 1].chipSet.Contains(localChip))
                        {
                            jobList[jobList.Count - 1].chipSet.Add(localChip);
                        }
                        jobList[jobList.Count - 1].endChip = localChip;
                        jobList[jobList.Count - 1].endSector = localSector;
                        jobList[jobList.Count - 1].endBlock = localBlock;
                    }
                }
                else
                {
                    // A continuation block seen before any job start is ignored.
                    if (jobList.Count > 0)
                    {
                        jobList[jobList.Count - 1].totalBlocks++;
                        if (!jobList[jobList.Count - 1].chipSet.Contains(chip))
                        {
                            jobList[jobList.Count - 1].chipSet.Add(chip);
                        }
                        jobList[jobList.Count - 1].endChip = chip;
                        jobList[jobList.Count - 1].endSector = sector;
                        jobList[jobList.Count - 1].endBlock = Convert.ToInt32(block);
                    }
                }
            }
        }

        protected override bool parseCalibrations(byte[] calibrationBlock)
        {
            return this.parseCalibrationFileDat(calibrationBlock);
        }

        protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
        {
            return calibrationDatFileToBytes(calibrationObject);
        }

        /// <summary>
        /// Byte 15 of the memory-mode line decides: 0 sets IsRedundant and any other value sets
        /// IsContiguous. Responses of 15 bytes or fewer, and tools without memoryModeFlag, fall
        /// back to IsContiguous. Each call assigns only one of the two properties.
        /// </summary>
        protected override void setMemoryMode(byte[] response)
        {
            if (memoryModeFlag)
            {
                if (response.Length > 15)//Ensure that the function is not out of range for arrays, causing the program to crash
                {
                    if (response[15] == 0)
                    {
                        deviceSettings.IsRedundant = true;
                    }
                    else
                    {
                        deviceSettings.IsContiguous = true;
                    }
                }
                else
                {
                    deviceSettings.IsContiguous = true;
                }
            }
            else
            {
                deviceSettings.IsContiguous = true;
            }
        }

        /// <summary>
        /// Decodes a live-sample response of at least 10 bytes: temperature from bytes 0–2 and
        /// pressure from 3–5, each with a zero top byte. The time count takes byte 8 lowest, then 7
        /// and 6, with byte 9 highest on a little-endian host, then scales by mode: 500 becomes 5
        /// in fast mode and 1000 in slow mode on 208. Convert.ToUInt64 rounds half to even, so 250
        /// / 100 gives 2. Short or null responses and other device IDs leave the time count
        /// unchanged.
        /// </summary>
        protected override void parseSampleBytes(byte[] response, ref UInt32 rawTemperature, ref UInt32 rawPressure, ref UInt64 timeCount)
        {
            if (response != null)
            {
                if (response.Length > 9)
                {
                    rawTemperature = myTypeConversion.assembleFourByteUInt(0, response[0], response[1], response[2]);
                    rawPressure = myTypeConversion.assembleFourByteUInt(0, response[3], response[4], response[5]);
                    byte[] eightByte;
                    switch (deviceID)
                    {
                        case 177:
                            eightByte = new byte[8] { response[8], response[7], response[6], response[9], 0x00, 0x00, 0x00, 0x00 };
                            //the time count is much larger in the databytes portion of the response, therefore must divide by the 'fast' sample rate
                            timeCount = Convert.ToUInt64(BitConverter.ToUInt64(eightByte, 0));
                            timeCount = Convert.ToUInt64(timeCount / 100.0);
                            break;
                        case 208:
                            eightByte = new byte[8] { response[8], response[7], response[6], response[9], 0x00, 0x00, 0x00, 0x00 };
                            //the time count is in ticks of the sampling mode, therefore must divide by that mode's ticks per second (timeIncrement)
                            timeCount = Convert.ToUInt64(BitConverter.ToUInt64(eightByte, 0));
                            //This is the Hades model that allows for a slow mode, and a fast mode for sampling
                            //check the deviceSpecific global variable, to decide which division is necessary
                            //to calculate the time count accurately.
                            if (deviceSettings.enableFastSamplingMode)
                            {
                                timeCount = Convert.ToUInt64(timeCount / 100.0);
                            }
                            else
                            {
                                timeCount = Convert.ToUInt64(timeCount / 0.5);
                            }
                            break;                        
                    }
                }
            }
        }

        /// <summary>
        /// Blocks 0 to 7 of sector 0 on either chip hold the reserved tables and are not job data;
        /// every other block is. Chip 1, sector 0, block 7 gives false; block 8, or sector 1 block
        /// 0, gives true.
        /// </summary>
        protected override bool isToolDataBlock(int chip, int sector, int block)
        {
            bool isToolDataBlock = true;
            if (((chip == chipSetList[0][0]) && sector == 0 && block < dataStartBlock) || ((chip == chipSetList[1][0]) && sector == 0 && block < dataStartBlock))
            {
                isToolDataBlock = false;
            }
            return isToolDataBlock;
        }

        /// <summary>
        /// Turns each group of voltageSampleCount (4) raw 2-bit fields into one voltage. sum shifts
        /// left two bits per sample, first sample highest, giving 0 to 255; 256 is added, then a
        /// quadratic and an 11% correction apply. Fields 3, 0, 1, 2 give 198, then 454, about 2.478
        /// from the quadratic and about 2.557 after the correction. Only each group's last sample
        /// gets the voltage; the others, and any trailing partial group, keep raw fields.
        /// </summary>
        protected override void calculateVoltages(int jobIndex)
        {
            job localTool;
            double a = 10.525719;
            double b = -0.027955653;
            double c = 0.000022530043;
            double shift = 1;
            int sum = 0;
            double localVoltage = 0.0;
            if (voltageFileFlag)
            {
                localTool = jobList[jobIndex];
                if (localTool != null)
                {
                    if (!localTool.invalidJob)
                    {
                        for (int i = 1; i <= localTool.samples.Count; i++)
                        {
                            if (shift == 1)
                            {
                                sum = 0;
                            }
                            sum = (sum << 2) + Convert.ToInt32(localTool.samples[i - 1].voltage);
                            if (shift == voltageSampleCount)
                            {
                                sum = sum + 256;
                                localVoltage = (c * sum * sum + b * sum + a);
                                localVoltage = localVoltage + (localVoltage * .11 - .19287);
                                localTool.samples[i - 1].voltage = localVoltage;
                                shift = 1;
                                sum = 0;
                                localVoltage = 0.0;
                            }
                            else
                            {
                                shift = shift + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts one format reply by byte 4. 0xFF counts as a success; 0x00 and every other value
        /// count as failures, each with its own status text. Without formatRepliesFlag_Counter the
        /// counters stay unchanged and only the status text is set.
        /// </summary>
        protected override void processFormatFlashResponse(byte[] bytePacket, ref int formatSuccessCounter, ref int formatFailCounter, ref string statusMessage)
        {
            if (formatRepliesFlag_Counter)
            {
                if (Convert.ToInt16(bytePacket[4]) == 0xFF)
                {
                    formatSuccessCounter = formatSuccessCounter + 1;
                    statusMessage = "Format Flash In Progress: Functioning Sector";
                }
                else if (Convert.ToInt16(bytePacket[4]) == 0x00)
                {
                    formatFailCounter = formatFailCounter + 1;
                    statusMessage = "Format Flash In Progress: Bad or Missing Sector";
                }
                else
                {
                    formatFailCounter = formatFailCounter + 1;
                    statusMessage = "Format Flash In Progress: Unknown Sector";
                }
            }
            else
            {
                statusMessage = "This Device does not support format responses";
            }
        }

        /// <summary>
        /// Only 0xFF in byte 4 is a pass; 0xEE, 0x00 and any other value fail with different status
        /// texts. A null packet, or one too short to have byte 4, also fails and leaves
        /// statusMessage as it was. Always false when diagnosticsFlag is off.
        /// </summary>
        protected override bool processDiagnostic_RTCTest(byte[] bytePacket, ref string statusMessage)
        {
            bool success = false;
            if (diagnosticsFlag)
            {
                try
                {
                    if (bytePacket != null)
                    {
                        if (Convert.ToInt16(bytePacket[4]) == 0xFF)
                        {
                            success = true;
                            statusMessage = "STATUS: Pass RTC Diagnostic Test";
                        }
                        else if (Convert.ToInt16(bytePacket[4]) == 0xEE)
                        {
                            success = false;
                            statusMessage = "STATUS: Fail RTC Diagnostic Test";
                        }
                        else if (Convert.ToInt16(bytePacket[4]) == 0x00)
                        {
                            success = false;
                            statusMessage = "STATUS: Bad RTC Diagnostic Response";
                        }
                        else
                        {
                            success = false;
                            statusMessage = "Unknown Diagnostic Response";
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                catch (IndexOutOfRangeException) // tried to access bytePacket[4] index not in range, therefore communications packet was jibberish
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Feeds received bytes one at a time into the shared globalTempList and cuts out frames. A
        /// frame must start with 0x37; otherwise the buffer is cleared, dropping noise one byte at
        /// a time. A frame is complete when its length equals byte 3 plus 4 (byte 3 = 5 means 9
        /// bytes), and it must pass the XOR check. The first good frame is the acknowledge. Next, a
        /// response with 0x00 in byte 4 is the initial RTC echo, and the frame after it is the test
        /// result.
        /// </summary>
        protected override void _toolDiagnosticsResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref bool recState)
        {
            receiveMessageStatusList.Add("Diagnostic Response");

            for (int i = 0; i < message.Length; i++)
            { globalTempList.Add(message[i]);
                if (!ackState)
                {
                    if (globalTempList[0] != 0x37)
                    {
                        globalTempList.Clear();
                    }
                    else if (globalTempList.Count > 3 && globalTempList.Count == (Convert.ToInt16(globalTempList[3]) + 4))
                    {
                        receiveMessageStatusList.Add("FULL Acknowledge Received");
                        byte[] localMessageBytes = new byte[(Convert.ToInt16(globalTempList[3]) + 4)];
                        for (int j = 0; j < (Convert.ToInt16(globalTempList[3]) + 4); j++)
                        {
                            localMessageBytes[j] = globalTempList[j];
                        }
                        // A bad acknowledge checksum sets recState false and abandons the rest of
                        // this chunk, leaving the bytes in globalTempList.
                        if (myChecksum.checkXOR(localMessageBytes))
                        {
                            ackState = true;
                            receiveMessageStatusList.Add("GOOD Acknowledge Checksum");
                            globalTempList.Clear();//Receive buffer size cleared after acknowledge is received because of the way firmware constructs responses                                     
                        }
                        else
                        {
                            receiveMessageStatusList.Add("BAD Acknowledge Checksum");
                            mostRecentCommunicationFailureMessage = languageResource.str_InvalidAcknowledgeChecksum;
                            recState = false;
                            break;
                        }
                    }
                    else
                    {
                        mostRecentCommunicationFailureMessage = languageResource.str_IncompleteAcknowledge;
                    }
                }
                else
                {
                    if (globalTempList[0] != 0x37)
                    {
                        globalTempList.Clear();
                    }
                    else if (globalTempList.Count > 3 && globalTempList.Count == (Convert.ToInt16(globalTempList[3]) + 4))
                    {
                        receiveMessageStatusList.Add("GOOD Response Checksum");
                        byte[] localMessageBytes = new byte[(Convert.ToInt16(globalTempList[3]) + 4)];
                        for (int j = 0; j < (Convert.ToInt16(globalTempList[3]) + 4); j++)
                        {
                            localMessageBytes[j] = globalTempList[j];
                        }
                        string byteCodedResponse = "";
                        if (myChecksum.checkXOR(localMessageBytes))//check crc
                        {
                            receiveMessageStatusList.Add("GOOD Response Checksum");
                            // Before the echo has arrived, a response whose byte 4 is not 0x00 is
                            // discarded by the buffer clear that follows.
                            if (!initialRTCResponseRecieved)
                            {
                                //the first byte in a response indicates rtc occuring or not occuring
                                if (Convert.ToInt16(globalTempList[4]) == 0x00)
                                {
                                    receiveMessageStatusList.Add("Initial Real Time Clock Response Recieved");
                                    receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(localMessageBytes, " "));//debugging purposes, message currently printed as hexadecimal
                                    initialRTCResponseRecieved = true;
                                    globalTempList.Clear();//Receive buffer size cleared after the initial echo from the device and after response is received because of the way firmware constructs responses 

                                }
                            }
                            else
                            {
                                // The result frame goes to globalRecieveBuffer and is decoded by
                                // processDiagnostic_RTCTest. Both state flags are then reset, so
                                // the next diagnostic starts again from the acknowledge.
                                globalRecieveBuffer = localMessageBytes;
                                processDiagnostic_RTCTest(localMessageBytes, ref byteCodedResponse);
                                receiveMessageStatusList.Add(byteCodedResponse);
                                receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(localMessageBytes, " "));//debugging purposes, message currently printed as hexadecimal
                                recState = true;//used to break from the while loop
                                initialRTCResponseRecieved = false;
                                ackState = false;
                            }
                        }
                        else
                        {
                            recState = false;
                            receiveMessageStatusList.Add("BAD Response Checksum");
                            mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                            break;
                        }
                        receiveMessageStatusList.Add("");
                        globalTempList.Clear();//clear the buffer as all count checks were preformed, this is in response to the disaster that occurred when an itteration of the main fucntion call loop checked thousands of bytes at once, where the checksum was temporarily present.
                    }
                    else
                    {
                        mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same framing as the diagnostics handler: bytes accumulate in globalTempList,
        /// frames start with 0x37, and a frame is byte 3 plus 4 long and passes an XOR check. After
        /// the first good acknowledge sets ackState, each good response frame is counted by
        /// processFormatFlashResponse and logged against formatResponses. This handler never clears
        /// ackState after a response, so later sector replies keep being counted. A bad acknowledge
        /// checksum resets ackState and the buffer; a bad response checksum counts as a failure.
        /// </summary>
        protected override void _formatFlashResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref int formatSuccessCounter, ref int formatFailCounter, ref bool recState)
        {
            string byteCodedResponse = "";
            for (int i = 0; i < message.Length; i++)
            {
                globalTempList.Add(message[i]);
                if (!ackState)
                {
                    if (globalTempList[0] != 0x37)
                    {
                        globalTempList.Clear();
                    }
                    else if (globalTempList.Count > 3 && globalTempList.Count == (Convert.ToInt16(globalTempList[3]) + 4))
                    {
                        receiveMessageStatusList.Add("FULL Acknowledge Received");
                        byte[] localMessageBytes = new byte[(Convert.ToInt16(globalTempList[3]) + 4)];
                        for (int j = 0; j < (Convert.ToInt16(globalTempList[3]) + 4); j++)
                        {
                            localMessageBytes[j] = globalTempList[j];
                        }
                        if (myChecksum.checkXOR(localMessageBytes))//check crc
                        {
                            ackState = true;
                            receiveMessageStatusList.Add("GOOD Acknowledge Checksum");
                            globalTempList.Clear();//Receive buffer size cleared after acknowledge is received because of the way firmware constructs responses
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
                    else
                    {
                        mostRecentCommunicationFailureMessage = languageResource.str_IncompleteAcknowledge;
                    }
                }
                else
                {
                    if (globalTempList[0] != 0x37)
                    {
                        globalTempList.Clear();
                    }
                    else if (globalTempList.Count > 3 && globalTempList.Count == (Convert.ToInt16(globalTempList[3]) + 4))
                    {
                        receiveMessageStatusList.Add("FULL Response Received");
                        byte[] localMessageBytes = new byte[(Convert.ToInt16(globalTempList[3]) + 4)];
                        for (int j = 0; j < (Convert.ToInt16(globalTempList[3]) + 4); j++)
                        {
                            localMessageBytes[j] = globalTempList[j];
                        }
                        if (myChecksum.checkXOR(localMessageBytes))//check crc
                        {
                            receiveMessageStatusList.Add("GOOD Response Checksum");
                            globalRecieveBuffer = localMessageBytes;
                            processFormatFlashResponse(localMessageBytes, ref formatSuccessCounter, ref formatFailCounter, ref byteCodedResponse);
                            receiveMessageStatusList.Add(byteCodedResponse + " " + (formatSuccessCounter + formatFailCounter ) + "/" + formatResponses);
                            recState = true;//used to break from the while loop
                        }
                        else
                        {
                            receiveMessageStatusList.Add("BAD Response Checksum");
                            mostRecentCommunicationFailureMessage = languageResource.str_InvalidResponseChecksum;
                            formatFailCounter = formatFailCounter + 1;
                            recState = false;
                            break;
                        }
                        receiveMessageStatusList.Add("");
                        globalTempList.Clear();//clear the buffer as all count checks were preformed, this is in response to the disaster that occurred when an itteration of the main fucntion call loop checked thousands of bytes at once, where the checksum was temporarily present.
                    }
                    else
                    {
                        mostRecentCommunicationFailureMessage = languageResource.str_IncompleteResponse;
                    }
                }
            }
        }        
        #region Communication Functions
        #region "Memory Handling Methods"
        /// <summary>
        /// Builds the fixed live-sample request. Every frame here has the same shape: two 0xFF
        /// bytes, 0x37, a command byte, a two-byte length with the low byte first, the payload, the
        /// 0xA8 0x55 pair, then a checksum from appendXORchecksum with start 2, the index of 0x37.
        /// The length counts the command byte, payload and pair: here 1 + 6 + 2 = 9.
        /// </summary>
        protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;// doesn't mean anything to the method, just to the main loop, considered a message without any response     
            minimumBytesToExpect = 1;

            byte[] newCommand = new byte[15];

            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x02;
            newCommand[4] = 0x09;
            newCommand[5] = 0x00;
            newCommand[6] = 0x74;
            newCommand[7] = 0x00;
            newCommand[8] = 0x0C;
            newCommand[9] = 0xF4;
            newCommand[10] = 0x00;
            newCommand[11] = 0x00;
            newCommand[12] = 0xA8;
            newCommand[13] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }

        /// <summary>
        /// Chip and sector fold into one global sector index (chip × numberOfSectors + sector). The
        /// byte address is sector × 256 × 8192 + block × 8192, and only its top two bytes are sent,
        /// with the low two as 0. Blocks 8 to 15 of a sector therefore share one erase address:
        /// block 10 gives 81920 / 65536 = 1, the same as block 8. Length 7 is 1 + 4 + 2.
        /// </summary>
        protected override byte[] _eraseSectorCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;
            sector = (chip * numberOfSectors) + sector;
            byte[] newCommand = new byte[13];
            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x04;
            newCommand[4] = 0x07;
            newCommand[5] = 0x00;
            newCommand[6] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize)) / 16777216) % 256);
            newCommand[7] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize)) / 65536) % 256);
            newCommand[8] = 0;
            newCommand[9] = 0;
            newCommand[10] = 0xA8;
            newCommand[11] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }

        /// <summary>
        /// Carries no payload, so the length of 3 covers only the command byte and the 0xA8 0x55
        /// pair.
        /// </summary>
        protected override byte[] _formatFlashCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 4;
            minimumBytesToExpect = 1;

            byte[] newCommand = new byte[9];

            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x08;
            newCommand[4] = 0x03;
            newCommand[5] = 0x00;
            newCommand[6] = 0xA8;
            newCommand[7] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }

        protected override byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            sector = (chip * numberOfSectors) + sector;
            byte[] newCommand = new byte[13];

            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x10;
            newCommand[4] = 0x07;
            newCommand[5] = 0x00;
            newCommand[6] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 16777216) % 256);
            newCommand[7] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 65536) % 256);
            newCommand[8] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 256) % 256);
            newCommand[9] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 1) % 256);
            newCommand[10] = 0xA8;
            newCommand[11] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }

        /// <summary>
        /// Uses the same line address as _readLineCommand and sends exactly 64 data bytes after the
        /// 0xA8 0x55 pair. Shorter input is padded with 0x00; longer input is cut to its first 64
        /// bytes. The length 0x47 = 71 is 1 command byte + 4 address bytes + 2 + 64 data bytes.
        /// </summary>
        protected override byte[] _writeLineCommand(int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            sector = (chip * numberOfSectors) + sector;
            byte[] newCommand = new byte[77];

            newCommand[0] = 0xFF;//header
            newCommand[1] = 0xFF;//header
            newCommand[2] = 0x37;//commandID
            newCommand[3] = 0x20;//TypeID
            newCommand[4] = 0x47;//0x00 -> length
            newCommand[5] = 0x00;//0x00 -> length where Length is 8 bits by byte 0, 8 bits by byte 1
            newCommand[6] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 16777216) % 256);
            newCommand[7] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 65536) % 256);
            newCommand[8] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 256) % 256);
            newCommand[9] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize) + (page * pageSize) + (line * lineSize)) / 1) % 256);
            newCommand[10] = 0xA8;
            newCommand[11] = 0x55;

            if (dataArray.Length < 64)
            {
                for (int i = 0; i < dataArray.Length; i++)
                {
                    newCommand[i + 12] = dataArray[i];
                }
                for (int i = dataArray.Length; i < 64; i++)
                {
                    newCommand[i + 12] = 0x00;
                }
            }
            else
            {
                for (int i = 0; i < 64; i++)
                {
                    newCommand[i + 12] = dataArray[i];
                }
            }
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);
            return newCommand;
        }

        /// <summary>
        /// Sends a block-aligned address in all four bytes, and the reply is expected to hold
        /// blockSize + 1 bytes. Response type 2 is shared with _readEntireEEPROMCommand, the other
        /// command here that returns a sized payload.
        /// </summary>
        protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 2;
            minimumBytesToExpect = blockSize + 1; // adding one for the message type 

            sector = (chip * numberOfSectors) + sector;
            byte[] newCommand = new byte[13];
            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x40;
            newCommand[4] = 0x07;
            newCommand[5] = 0x00;
            newCommand[6] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize)) / 16777216) % 256);
            newCommand[7] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize)) / 65536) % 256);
            newCommand[8] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize)) / 256) % 256);
            newCommand[9] = Convert.ToByte((((sector * 256 * blockSize) + (block * blockSize)) / 1) % 256);
            newCommand[10] = 0xA8;
            newCommand[11] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);
            return newCommand;
        }
        #endregion
        #region "EEPROM Handling Methods"     
        /// <summary>
        /// Carries the caller's single flag byte; length 4 is the command byte, the flags and the
        /// 0xA8 0x55 pair. No other command here uses response type 3.
        /// </summary>
        protected override byte[] _testRealTimeClockCommand(byte RTCFlags, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 3;
            minimumBytesToExpect = 1;
            byte[] newCommand = new byte[10];
            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x69;
            newCommand[4] = 0x04;
            newCommand[5] = 0x00;
            newCommand[6] = RTCFlags;
            newCommand[7] = 0xA8;
            newCommand[8] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);
            return newCommand;
        }
        /// <summary>
        /// Carries no payload, so its length is 3, and it expects one byte like the other short
        /// commands.
        /// </summary>
        protected override byte[] _bootloaderCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte[] newCommand = new byte[9];

            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0x96;
            newCommand[4] = 0x03;
            newCommand[5] = 0x00;
            newCommand[6] = 0xA8;
            newCommand[7] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }
        /// <summary>
        /// Expects eepromSize + 1 = 257 bytes back.
        /// </summary>
        protected override byte[] _readEntireEEPROMCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 2;
            minimumBytesToExpect = eepromSize + 1;//note added one for the size signifier byte

            byte[] newCommand = new byte[9];
            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0xBA;
            newCommand[4] = 0x03;
            newCommand[5] = 0x00;
            newCommand[6] = 0xA8;
            newCommand[7] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }

        /// <summary>
        /// Sends only the low byte of the address, so an address of 300 would go out as 44. With
        /// eepromSize 256, every in-range address fits. _readDeviceTimeSetting reads address 73
        /// this way.
        /// </summary>
        protected override byte[] _readEEPROMByteCommand(int address, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte[] newCommand = new byte[10];
            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0xBB;
            newCommand[4] = 0x04;
            newCommand[5] = 0x00;
            newCommand[6] = Convert.ToByte((address & 0xFF));
            newCommand[7] = 0xA8;
            newCommand[8] = 0x55;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }

        /// <summary>
        /// The data byte follows the 0xA8 0x55 pair at index 9, and the length of 5 counts the
        /// command byte, the address, the pair and the data byte. _writeDeviceTimeSetting writes
        /// 0xFF or 0xAB to address 73 this way.
        /// </summary>
        protected override byte[] _writeEEPROMByteCommand(int address, byte data, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte[] newCommand = new byte[11];
            newCommand[0] = 0xFF;
            newCommand[1] = 0xFF;
            newCommand[2] = 0x37;
            newCommand[3] = 0xBC;
            newCommand[4] = 0x05;
            newCommand[5] = 0x00;
            newCommand[6] = Convert.ToByte((address & 0xFF));
            newCommand[7] = 0xA8;
            newCommand[8] = 0x55;
            newCommand[9] = data;
            newCommand = myChecksum.appendXORchecksum(newCommand, 2);

            return newCommand;
        }
 #endregion
        #endregion
    }
}
