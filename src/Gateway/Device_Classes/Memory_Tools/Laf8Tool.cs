/*
 * Describes one model of downhole memory tool to the shared memory-tool base: its flash layout,
 * program block format, sample format and the serial command frames it speaks. Construction calls
 * initialization, which fixes the geometry, gains, filters and feature flags from model and
 * firmware date, then computes sample capacity from that geometry. Programming goes through
 * programToBytes and parseProgram, which write and read the same 8192-byte block: program steps
 * from offset 0 and job details from offset 4096. Downloads use isToolDataBlock, parseJobHeader
 * and getPreviousChipSectorBlock to group blocks into jobs, then parseJobBlock to decode samples.
 * _formatFlash erases every block through prepareLAF8Format, sends a format command and waits out
 * a fixed timeout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Gateway.Device_Classes.Memory_Tools
{
    /// <summary>
    /// Tool with one chip, 2 or 4 sectors of 256 blocks, and a fixed 8-byte sample; most behaviour
    /// comes from the base class, with this class supplying layout, parsing and command bytes.
    /// </summary>
    class Laf8Tool : genericMemoryTool
    {
        #region INITIALIZATION_METHODS
        /// <summary>
        /// Builds a tool with no UI or serial callbacks, using only the device description;
        /// communicationBaudRate is not assigned by this constructor.
        /// </summary>
        public Laf8Tool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
            : base()
        {
            initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        }

        /// <summary>
        /// Full constructor: the base receives the callbacks and retry/timing settings, then the
        /// device description is applied.
        /// </summary>
        public Laf8Tool(Action<string> serialPortMessageCallBack, Action<string, int> messageBoxShowCallBack, Func<string, int, bool>
            messageBoxShow_PromptResponseCallBack, Action<string, int> setToolStripStatusCallBack, Action<int> updateProgressBarCallBack,
            Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack,
            Action endDataLoggingCallBack, int maxMessageRetries, double responseWaitTime, int communicationBaudRate, int samplingCountBufferSize,
            int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance,
            double temperatureOverratingTolerance)
            : base(serialPortMessageCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack,
            updateProgressBarCallBack, updateDownloadJobListDataGridCallBack, updateDiagnosticsTestsDataGridCallBack, dataSampleReceivedCallBack,
            endDataLoggingCallBack, maxMessageRetries, responseWaitTime, samplingCountBufferSize)
        {
            // initialization must run first because it derives sector count, capacity and format
            // timeout from model and firmware date.
            initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
            // Only this constructor stores the baud rate; the shorter one leaves it to the base
            // class.
            this.communicationBaudRate = communicationBaudRate;
        }

        /// <summary>
        /// Sets every layout and capability field for this board; later steps read earlier ones, so
        /// the order matters (sector count before formatTimeOut and before
        /// calculateSampleCapacity).
        /// </summary>
        private void initialization(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex,
            int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
        {
            this.deviceInfo = new deviceInfoObject();
            this.calibrationInfo = new calibrationObject();
            this.calibrationExpirationDays = calibrationExpirationDays;
            this.pressureOverratingTolerance = pressureOverratingTolerance;
            this.temperatureOverratingTolerance = temperatureOverratingTolerance;
            this.deviceID = deviceID;
            this.model = model;
            this.firmwareDateEncoding = firmwareDateEncoding;
            // The firmware date arrives as an OLE Automation day count, so it is both kept raw for
            // comparisons below and converted to a DateTime.
            this.firmwareDate = DateTime.FromOADate(firmwareDateEncoding);
            this.boardType = deviceResource.laf8;
            this.numberOfChips = 1;
            // 256 blocks per sector, 16 pages per block, 8 lines per page: 16 × 512 = 8192 bytes
            // per block and 8 × 64 = 512 bytes per page.
            this.numberOfBlocks = 256;
            this.numberOfPages = 16;
            this.numberOfLines = 8;
            // Blocks 0 to 3 of the first sector hold the tables assigned just below, so recorded
            // data starts at block 4.
            this.dataStartBlock = 4;
            this.blockSize = 8192;
            this.pageSize = 512;
            this.lineSize = 64;
            this.eepromSize = 0;
            // A chunk of 1 makes blockIndex % eraseBlockChunk always 0 in prepareLAF8Format, so
            // every block gets its own erase command.
            this.eraseBlockChunk = 1;
            // A single chip set containing only chip 0; isToolDataBlock and
            // calculateSampleCapacity both read this list.
            this.chipSetList = new List<List<int>>();
            this.chipSetList.Add(new List<int>());
            this.chipSetList[0].Add(0);
            this.memoryCapacityDivider_Backup = 1;
            // Matches the block layout: (8192 − 8 header bytes) / 8 bytes per sample = 1023
            // samples.
            this.totalSamplesPerBlock = 1023;
            this.pressureGain = 3;
            this.temperatureGain = 0;
            // These four addresses are the reserved blocks 0 to 3 that isToolDataBlock refuses as
            // data.
            this.badBlockTable_BlockAddress = 0;
            this.calibrations_BlockAddress = 1;
            this.programInfo_BlockAddress = 2;
            this.deviceInfo_BlockAddress = 3;
            // -1 marks areas this tool does not have; the matching toolHistoryFlag and
            // memoryModeFlag are false below.
            this.toolHistory_BlockAddress = -1;
            this.memoryMode_BlockAddress = -1;

            // sroFlag decides whether byte 14 of the program steps is written and read as the SRO
            // mode switch.
            if (firmwareDateEncoding >= Convert.ToInt32(deviceResource.FW_DATE2))
            {
                this.sroFlag = true;
            }
            else
            {
                this.sroFlag = false;
            }

            // With an increment of 1, every multiply or divide by timeIncrement in this class
            // leaves the value unchanged.
            this.timeIncrement = 1;

            this.minimumSampleRate = 1;
            // The sample rate is stored in two bytes of each program step, so it is limited to
            // 65534 by checkAcceptableSampleRate_Program.
            this.maximumSampleRate = 65534;

            // Largest value of the four-byte cumulative end time in a program step; programToBytes
            // clamps to it.
            this.maximumIntervalDuration = 4294967295;

            this.rawPressureSampleSize_ToolHistory = 3;
            this.rawTemperatureSampleSize_ToolHistory = 3;
            this.maximumToolHistoryEntries = 0;
            this.formatResponses = 0;

            // For this one model inside the firmware window, the pressure gain of 3 set above is
            // lowered to 2; it feeds the gain bytes of programs and sample commands.
            if (model == Convert.ToInt32(deviceResource.LAF_MODEL3) && firmwareDateEncoding >= Convert.ToInt32(deviceResource.FW_DATE3) && firmwareDateEncoding <= Convert.ToInt32(deviceResource.FW_DATE4))
                this.pressureGain = 2;

            // Models from LAF_MODEL5 up get 4 sectors, older ones 2.
            if (model >= Convert.ToInt32(deviceResource.LAF_MODEL5))
            {
                this.numberOfSectors = 4;
            }
            else
            {
                this.numberOfSectors = 2;
            }

            // Exception to the rule above: LAF_MODEL5 with either of these two firmware dates goes
            // back to 2 sectors.
            if (model == Convert.ToInt32(deviceResource.LAF_MODEL5) && (firmwareDateEncoding == Convert.ToInt32(deviceResource.FW_DATE5) || firmwareDateEncoding == Convert.ToInt32(deviceResource.FW_DATE6)))
            {
                this.numberOfSectors = 2;
            }

            this.formatSectorTime = 5;
            // Counted in minutes by _formatFlash: 1 chip × 2 sectors × 5 = 10 minutes, or 20 with
            // 4 sectors.
            this.formatTimeOut = this.numberOfChips * this.numberOfSectors * this.formatSectorTime;

            // Must follow the sector count; with 2 sectors this yields 517638 samples, with 4
            // sectors 1039368.
            this.sampleCapacity = calculateSampleCapacity();

            this.programStepSize = 16;
            // The program loops accept step indices up to numberOfProgramSteps + 1, so up to 19
            // steps of 16 bytes, 304 bytes, all before offset 4096.
            this.numberOfProgramSteps = 17;
            this.maximumTriggersPerStep = 1;

            // Only elapsed-time triggers are offered, matching programToBytes, which writes only
            // Duration triggers.
            this.triggerTypesDictionary = new Dictionary<string, int>();
            this.triggerTypesDictionary.Add(languageResource.str_TriggerType_ElaspedTime, 0);

            this.sampleLength = 8;
            this.dataBlockHeaderLength = 8;

            this.voltageSampleCount = 0;

            // The filter values are packed into the sample command by _sampleDataCommand; 2000 for
            // older firmware, 1184 from FW_DATE3 on.
            this.pressureFilter = 2000;
            this.temperatureFilter = 2000;

            if (firmwareDateEncoding >= Convert.ToInt32(deviceResource.FW_DATE3))
            {
                this.pressureFilter = 1184;
                this.temperatureFilter = 1184;
            }

            this.currentDrawFile = new Laf8CurrentDrawFile();
            this.totalLogTime = "";

            this.voltageFileFlag = false;
            this.memoryModeFlag = false;
            this.toolHistoryFlag = false;
            this.diagnosticsFlag = true;
            this.formatRepliesFlag_Counter = false;
            this.formatRepliesFlag_Boolean = false;
            this.totalLogTimeFlag = false;
            this.datFileCompatible = true;
            this.coefficientFileCompatible = false;
            this.coefficientLock = false;
            this.deviceSamplingRunTimeFlag = true;
            this.autoStartFlag = false;
            this.eepromCalibrationTrigger = false;

            // With datFileCompatible set true above, the caller's algorithmSelectionIndex is kept;
            // a false value would force index 0.
            if (!datFileCompatible)
            {
                this.algorithmSelectionIndex = 0;
            }
            else
            {
                this.algorithmSelectionIndex = algorithmSelectionIndex;
            }

            // No tool history is read for this board, so the list stays null while the job start
            // list starts empty.
            this.toolHistoryList = null;
            this.jobStartTimeList = new List<double>();

            this.test_RealTimeClock = false;
            this.test_AtoDConverter = true;
        }
        #endregion

        #region PUBLIC_METHODS
        /// <summary>
        /// Returns the capacity computed once at construction; redundantMode does not change it for
        /// this board.
        /// </summary>
        public override UInt64 getSampleCapacity(bool redundantMode)
        {
            return sampleCapacity;
        }
        #endregion

        #region MY_PRIVATE_METHODS
        /// <summary>
        /// Erases the flash block by block before a format; returns false as soon as one erase is
        /// not acknowledged, closing the port first only if this method opened it.
        /// </summary>
        private bool prepareLAF8Format(int comPortNumber, bool channelOpen)
        {
            bool success = true;
            bool comPortOpened = false;
            // Progress denominator; the loop below stops one block short of numberOfBlocks in each
            // sector, so the bar reaches 510 of 512 steps with 2 sectors.
            float totalBlockCount = numberOfChips * numberOfSectors * numberOfBlocks;
            float loopIndex = 0;

            // When the caller already holds the channel, the port is reused and left open on
            // return.
            if (channelOpen)
            {
                comPortOpened = true;
            }
            else
            {
                if (openComPort(comPortNumber, false))
                {
                    comPortOpened = true;
                }
                else
                {
                    comPortOpened = false;
                }
            }

            if (comPortOpened)
            {
                //erase the blocks
                setToolStripStatus(languageResource.str_erasingMemory, toolStripMessageTypeCodes.status);

                for (int chipIndex = 0; chipIndex < numberOfChips; chipIndex++)
                {
                    for (int sectorIndex = 0; sectorIndex < numberOfSectors; sectorIndex++)
                    {
                        // The last block of each sector is not erased here; isToolDataBlock
                        // likewise never treats that block as data.
                        for (int blockIndex = 0; blockIndex < numberOfBlocks - 1; blockIndex++)
                        {
                            if (blockIndex % eraseBlockChunk == 0)
                            {
                                // Each erase goes out with maxMessageRetries retries; the command
                                // carries sector and block, the chip index is not encoded.
                                if (!this._sendData(comPortNumber, this._eraseSectorCommand(chipIndex, sectorIndex, blockIndex, out responseTypeEnumeration, out bytesToExpect),
                                    "Erase Block: Chip: " + Convert.ToString(chipIndex) + " Sector: " + Convert.ToString(sectorIndex) + " Block: " + Convert.ToString(blockIndex), responseWaitTime, 0, maxMessageRetries, true))
                                {
                                    if (!channelOpen)
                                        closeComPort();

                                    return false;
                                }
                            }

                            loopIndex++;
                            // Example: after 256 of 512 blocks the bar shows 50.
                            updateProgressBar(Convert.ToInt16((loopIndex / totalBlockCount) * 100));
                        }
                    }
                }

                if (!channelOpen)
                    closeComPort();
            }

            // success is never cleared in this method, so only a failed erase returns false.
            return success;
        }
        #endregion

        #region PROTECTED_METHODS

        #region CORE_COMMUNICATION_METHODS
        /// <summary>
        /// Formats the flash after a yes/no prompt: erases every block, sends the format command
        /// once, then waits the full formatTimeOut minutes while showing progress and a countdown.
        /// </summary>
        protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
        {
            bool formatFlashSuccessful = false;
            bool comPortOpened = false;
            // formatTimeOut is in minutes, so 10 minutes gives 600 seconds for the progress bar.
            float estimatedSeconds = formatTimeOut * 60;

            // Carriage returns (char 13) put a blank line between the warning and the question.
            if (setMessageBoxMessage_PromptResponseText(languageResource.str_FormatConfirmNoRestore + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
            {
                cancelRequested = false;

                if (channelOpen)
                {
                    comPortOpened = true;
                }
                else
                {
                    if (openComPort(comPortNumber, false))
                    {
                        comPortOpened = true;
                    }
                    else
                    {
                        comPortOpened = false;
                    }
                }

                if (comPortOpened)
                {
                    // Passes true so prepareLAF8Format leaves the port open for the format command
                    // that follows.
                    if (prepareLAF8Format(comPortNumber, true))
                    {
                        // Zero retries here, unlike the erase commands; a missed acknowledgement
                        // reports FormatFail.
                        if (this._sendData(comPortNumber, this._formatFlashCommand(out responseTypeEnumeration, out bytesToExpect), "Format Flash",
                            responseWaitTime, 0, 0, true))
                        {
                            elapsedTimeStopwatch.Reset();
                            elapsedTimeStopwatch.Start();
                            TimeSpan elapsedTime;
                            TimeSpan irremovableTime;

                            // The loop does not poll the tool; it simply waits until the timeout
                            // has passed. Example: at 300 s of 600 s the bar shows 50 and the
                            // countdown shows 00:05:00.
                            do
                            {
                                elapsedTime = elapsedTimeStopwatch.Elapsed;
                                updateProgressBar(Convert.ToInt16(elapsedTime.TotalSeconds / estimatedSeconds * 100));

                                // Lets the form repaint and handle events between the one-second
                                // waits, since this runs on the calling thread.
                                Application.DoEvents();

                                myCommonUtils.timeOutTicks(1000); //if only the application would sleep...

                                // Remaining time is rebuilt each pass as formatTimeOut minutes
                                // minus the stopwatch reading.
                                irremovableTime = new TimeSpan(0, formatTimeOut, 0);
                                irremovableTime = irremovableTime.Subtract(elapsedTimeStopwatch.Elapsed);

                                setToolStripStatus(languageResource.str_FormattingMemory + ". " + languageResource.str_EstimatedCompletionTime +
                                    ": " + string.Format("{0:00}", irremovableTime.Hours) + ":" + string.Format("{0:00}", irremovableTime.Minutes) +
                                    ":" + string.Format("{0:00}", irremovableTime.Seconds), toolStripMessageTypeCodes.status);

                                elapsedTime = elapsedTimeStopwatch.Elapsed;
                            }
                            while (elapsedTime.TotalSeconds <= formatTimeOut * 60);

                            elapsedTimeStopwatch.Stop();

                            formatFlashSuccessful = true;

                            setToolStripStatus(languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);
                        }
                        else
                        {
                            setToolStripStatus(languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                        }
                    }
                    else
                    {
                        setToolStripStatus(languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                    }

                    // Closes the port only when it was opened here, mirroring the open at the top.
                    if (!channelOpen)
                        closeComPort();
                }
            }
            else
            {
                // Declining the prompt is not an error: cancelRequested tells the caller why, and
                // the method still returns true.
                cancelRequested = true;
                formatFlashSuccessful = true;
            }

            // Reset on every path so the bar never stays partly filled.
            updateProgressBar(0);

            return formatFlashSuccessful;
        }
        #endregion

        #region PROGRAMING_METHODS
        /// <summary>
        /// Turns a requested rate into one the program block can store: below 1 becomes 1, others
        /// are rounded (Math.Round uses banker's rounding, so 2.5 becomes 2), then clamped to
        /// 1..65534. Example: 70000 returns 65534.
        /// </summary>
        public override double checkAcceptableSampleRate_Program(double toolSampleRate)
        {
            if (toolSampleRate < 1)
            {
                toolSampleRate = 1;
            }
            else
            {
                toolSampleRate = Math.Round(toolSampleRate);
            }

            if (toolSampleRate < this.minimumSampleRate)
                toolSampleRate = this.minimumSampleRate;

            if (toolSampleRate > this.maximumSampleRate)
                toolSampleRate = this.maximumSampleRate;

            return toolSampleRate;
        }

        /// <summary>
        /// Maximum cumulative step time in hours: 4294967295 / 3600 / 1 ≈ 1193046.5 hours.
        /// </summary>
        public override double getMaximumProgramDuration()
        {
            return maximumIntervalDuration / 3600d / timeIncrement;
        }

        /// <summary>
        /// Rebuilds deviceSettings from a program block: program steps from offset 0, then job and
        /// battery details from offset 4096; 0xFF bytes mark empty fields as written by
        /// programToBytes.
        /// </summary>
        protected override void parseProgram(byte[] programBlockBytes)
        {
            programStep tempProgramStep = null;
            byte[] tempByteArray;
            int searchIndex = 0;
            int stepIndex = 0;
            ulong cumulativeSamples = 0;
            List<double> stepEndTimeList = new List<double>();

            try
            {
                // Blocks shorter than blockSize skip step loading, leaving programSteps as they
                // were; the job section below is still attempted.
                if (programBlockBytes.Length >= blockSize)
                {
                    stepIndex = 0;

                    // The SRO switch is read from byte 14 of the first step only, since
                    // searchIndex is still 0 here.
                    if (sroFlag)
                    {
                        if (programBlockBytes[searchIndex + 14] == 255)
                        {
                            this.deviceSettings.enableSROMode = true;
                        }
                        else
                        {
                            this.deviceSettings.enableSROMode = false;
                        }
                    }
                    else
                    {
                        this.deviceSettings.enableSROMode = false;
                    }

                    this.deviceSettings.IsContiguous = true;

                    #region LOAD_PROGRAM_SETTINGS
                    this.deviceSettings.programSteps = new List<programStep>();

                    // A step is present unless its first 11 bytes are all 0xFF. The last step
                    // written by programToBytes has only its time bytes set to 0xFF, so it is
                    // still read; the all-0xFF area after it ends the loop.
                    while (programBlockBytes[searchIndex] != 255 || programBlockBytes[searchIndex + 1] != 255 || programBlockBytes[searchIndex + 2] != 255 ||
                        programBlockBytes[searchIndex + 3] != 255 || programBlockBytes[searchIndex + 4] != 255 || programBlockBytes[searchIndex + 5] != 255 ||
                        programBlockBytes[searchIndex + 6] != 255 || programBlockBytes[searchIndex + 7] != 255 || programBlockBytes[searchIndex + 8] != 255 ||
                        programBlockBytes[searchIndex + 9] != 255 || programBlockBytes[searchIndex + 10] != 255)
                    {
                        // Stops after indices 0 to numberOfProgramSteps + 1, the same limit
                        // programToBytes uses when writing.
                        if (stepIndex > numberOfProgramSteps + 1)
                            break;

                        tempProgramStep = new programStep();

                        try
                        {
                            //step end time is stored as the total time since the program start
                            double stepEndTime = myTypeConversion.assembleFourByteUInt(programBlockBytes[searchIndex], programBlockBytes[searchIndex + 1], programBlockBytes[searchIndex + 2], programBlockBytes[searchIndex + 3]);
                            // The four bytes are the cumulative end time with the most significant
                            // byte first, the order programToBytes writes. The open last step
                            // reads as 4294967295.
                            stepEndTime /= this.timeIncrement;

                            // Bytes 4 to 5 are the sample rate, high byte first: 0x01, 0x2C gives
                            // 300.
                            tempProgramStep.sampleRate = programBlockBytes[searchIndex + 4] * 256 + programBlockBytes[searchIndex + 5];
                            tempProgramStep.sampleRate /= this.timeIncrement;

                            tempProgramStep.pressureFilter = programBlockBytes[searchIndex + 6] * 256 + programBlockBytes[searchIndex + 7];
                            tempProgramStep.pressureGain = programBlockBytes[searchIndex + 8];

                            tempProgramStep.temperatureFilter = programBlockBytes[searchIndex + 9] * 256 + programBlockBytes[searchIndex + 10];
                            tempProgramStep.temperatureGain = programBlockBytes[searchIndex + 11];

                            programStep.SchedulerTrigger tempTrigger;

                            // The first step's length is its end time; later steps subtract the
                            // previous end time. Example: end times 3600 and 5400 give step
                            // lengths 3600 and 1800.
                            if (stepIndex == 0)
                            {
                                tempTrigger = new programStep.SchedulerTrigger(0, stepEndTime, stepIndex + 1);
                                tempProgramStep.triggerList.Add(tempTrigger);
                                // Whole samples in the step: a threshold of 3600 at rate 10 gives
                                // 360. A zero rate makes the quotient infinite or NaN, the
                                // conversion throws, and the catch below skips the step.
                                tempProgramStep.totalSamples = Convert.ToUInt64(Math.Truncate(tempTrigger.exitThreshold / tempProgramStep.sampleRate));
                            }
                            else
                            {
                                tempTrigger = new programStep.SchedulerTrigger(0, stepEndTime - stepEndTimeList[stepIndex - 1], stepIndex + 1);
                                tempProgramStep.triggerList.Add(tempTrigger);
                                tempProgramStep.totalSamples = Convert.ToUInt64(Math.Truncate(tempTrigger.exitThreshold / tempProgramStep.sampleRate));
                            }

                            this.deviceSettings.programSteps.Add(tempProgramStep);
                            stepEndTimeList.Add(stepEndTime);
                            // Each step occupies programStepSize (16) bytes regardless of how many
                            // bytes are decoded.
                            searchIndex += programStepSize;
                            stepIndex++;
                        }
                        catch
                        {
                            // A step that fails to decode is skipped without advancing stepIndex
                            // or adding to stepEndTimeList, so the next step's length is measured
                            // from the last good end time.
                            searchIndex += programStepSize;
                        }
                    }
                    #endregion LOAD_PROGRAM_SETTINGS
                }
            }
            catch
            {
                // Any other failure in step loading, such as a null block or reading past its end,
                // replaces deviceSettings with a fresh object.
                this.deviceSettings = new deviceSettings();
                this.deviceSettings.enableSROMode = false;
                this.deviceSettings.IsContiguous = true;
            }

            try
            {
                #region LOAD_BATTERY_SERIAL_NUMBERS
                // Job and battery details always start at offset 4096, the same place
                // programToBytes writes them.
                searchIndex = 4096;

                this.deviceSettings.batterySerialNumber = "";
                // Fixed-width text field: characters are read one byte each until the width is
                // used up or a 0xFF byte marks the end.
                for (int counter = 0; counter < this.deviceSettings.BatterySerialStringLength; counter++)
                {
                    if (programBlockBytes[searchIndex + counter] != 255)
                    {
                        this.deviceSettings.batterySerialNumber += Convert.ToChar(programBlockBytes[searchIndex + counter]);
                    }
                    else
                    {
                        break;
                    }
                }

                // The field always advances by its full width, whatever length the text had.
                searchIndex += this.deviceSettings.BatterySerialStringLength;

                tempByteArray = new byte[8];
                tempByteArray[0] = programBlockBytes[searchIndex];
                tempByteArray[1] = programBlockBytes[searchIndex + 1];
                tempByteArray[2] = programBlockBytes[searchIndex + 2];
                tempByteArray[3] = programBlockBytes[searchIndex + 3];
                tempByteArray[4] = programBlockBytes[searchIndex + 4];
                tempByteArray[5] = programBlockBytes[searchIndex + 5];
                tempByteArray[6] = programBlockBytes[searchIndex + 6];
                tempByteArray[7] = programBlockBytes[searchIndex + 7];

                // Eight 0xFF bytes mean no value was written; the amp-hours then read as 0, which
                // programToBytes also treats as not set.
                if (tempByteArray[0] != 255 || tempByteArray[1] != 255 || tempByteArray[2] != 255 || tempByteArray[3] != 255 || tempByteArray[4] != 255 || tempByteArray[5] != 255 ||
                    tempByteArray[6] != 255 || tempByteArray[7] != 255)
                {
                    try
                    {
                        this.deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(tempByteArray);
                    }
                    catch
                    {
                        this.deviceSettings.batteryAmpHours = 0;
                    }
                }
                else
                    this.deviceSettings.batteryAmpHours = 0;
                #endregion LOAD_BATTERY_SERIAL_NUMBERS

                #region LOAD_JOB_NUMBERS

                // Skips the eight amp-hour bytes, used or not.
                searchIndex += 8;

                this.deviceSettings.jobNumber = "";
                for (int counter = 0; counter < this.deviceSettings.JobNumberStringLength; counter++)
                {
                    if (programBlockBytes[searchIndex + counter] != 255)
                    {
                        this.deviceSettings.jobNumber += Convert.ToChar(programBlockBytes[searchIndex + counter]);
                    }
                    else
                    {
                        break;
                    }
                }

                searchIndex += this.deviceSettings.JobNumberStringLength;

                this.deviceSettings.ticketNumber = "";
                for (int counter = 0; counter < this.deviceSettings.TicketNumberStringLength; counter++)
                {
                    if (programBlockBytes[searchIndex + counter] != 255)
                    {
                        this.deviceSettings.ticketNumber += Convert.ToChar(programBlockBytes[searchIndex + counter]);
                    }
                    else
                    {
                        break;
                    }
                }

                searchIndex += this.deviceSettings.TicketNumberStringLength;

                // Four 0xFF bytes mean no temperature; -999 is then stored, the value
                // programToBytes treats as absent.
                if (programBlockBytes[searchIndex] != 255 || programBlockBytes[searchIndex + 1] != 255 ||
                 programBlockBytes[searchIndex + 2] != 255 || programBlockBytes[searchIndex + 3] != 255)
                {
                    this.deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(programBlockBytes[searchIndex],
                        programBlockBytes[searchIndex + 1], programBlockBytes[searchIndex + 2], programBlockBytes[searchIndex + 3]);

                    // Unit byte after the temperature: 0 is Fahrenheit, anything else
                    // (programToBytes writes 255) is Celsius.
                    if (programBlockBytes[searchIndex + 4] == 0)
                    {
                        this.deviceSettings.jobTemperatureUnits = languageResource.str_FahrenheitAbbr;
                    }
                    else
                    {
                        this.deviceSettings.jobTemperatureUnits = languageResource.str_CelsiusAbbr;
                    }
                }
                else
                {
                    this.deviceSettings.expectedJobTemperature = -999;
                }

                // Four temperature bytes plus one unit byte, skipped whether or not they were
                // present.
                searchIndex += 5;

                tempByteArray = new byte[8];
                tempByteArray[0] = programBlockBytes[searchIndex];
                tempByteArray[1] = programBlockBytes[searchIndex + 1];
                tempByteArray[2] = programBlockBytes[searchIndex + 2];
                tempByteArray[3] = programBlockBytes[searchIndex + 3];
                tempByteArray[4] = programBlockBytes[searchIndex + 4];
                tempByteArray[5] = programBlockBytes[searchIndex + 5];
                tempByteArray[6] = programBlockBytes[searchIndex + 6];
                tempByteArray[7] = programBlockBytes[searchIndex + 7];

                // An 8-byte double holding an OLE Automation date; unset or unreadable values fall
                // back to FromOADate(0), which programToBytes treats as not set.
                if (tempByteArray[0] != 255 || tempByteArray[1] != 255 || tempByteArray[2] != 255 || tempByteArray[3] != 255 || tempByteArray[4] != 255 || tempByteArray[5] != 255 ||
                    tempByteArray[6] != 255 || tempByteArray[7] != 255)
                {
                    try
                    {
                        this.deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(tempByteArray));
                    }
                    catch
                    {
                        this.deviceSettings.dateProgrammed = DateTime.FromOADate(0);
                    }
                }
                else
                {
                    this.deviceSettings.dateProgrammed = DateTime.FromOADate(0);
                }

                searchIndex += 8;

                tempByteArray = new byte[8];
                tempByteArray[0] = programBlockBytes[searchIndex];
                tempByteArray[1] = programBlockBytes[searchIndex + 1];
                tempByteArray[2] = programBlockBytes[searchIndex + 2];
                tempByteArray[3] = programBlockBytes[searchIndex + 3];
                tempByteArray[4] = programBlockBytes[searchIndex + 4];
                tempByteArray[5] = programBlockBytes[searchIndex + 5];
                tempByteArray[6] = programBlockBytes[searchIndex + 6];
                tempByteArray[7] = programBlockBytes[searchIndex + 7];

                if (tempByteArray[0] != 255 || tempByteArray[1] != 255 || tempByteArray[2] != 255 || tempByteArray[3] != 255 || tempByteArray[4] != 255 || tempByteArray[5] != 255 ||
                    tempByteArray[6] != 255 || tempByteArray[7] != 255)
                {
                    try
                    {
                        this.deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(tempByteArray));
                    }
                    catch
                    {
                        this.deviceSettings.projectedStartDate = DateTime.FromOADate(0);
                    }
                }
                else
                {
                    this.deviceSettings.projectedStartDate = DateTime.FromOADate(0);
                }

                searchIndex += 8;

                // Sums totalSamples of every step except the last. Example: steps of 360, 120 and
                // an open last step give 480.
                for (int stepCounter = 1; stepCounter < this.deviceSettings.programSteps.Count; stepCounter++)
                {
                    cumulativeSamples += this.deviceSettings.programSteps[stepCounter - 1].totalSamples;
                }

                this.deviceSettings.cumulativeSamples = cumulativeSamples;

                #endregion LOAD_JOB_NUMBERS
            }
            catch
            {
            }
        }

        /// <summary>
        /// Encodes deviceSettings into one 8192-byte program block that parseProgram reads back:
        /// 16-byte steps from offset 0 and job details from offset 4096. It also writes trimmed and
        /// truncated strings and adjusted sample rates back into deviceSettings.
        /// </summary>
        protected override byte[] programToBytes()
        {
            byte[] programBlockBytes = new byte[blockSize];
            byte[] tempByteArray;
            programStep tempProgramStep;
            int searchIndex;
            int stepIndex;
            int programIndex = 0;
            int cutPoint = 0;
            UInt64 rawTime = 0;
            UInt64 tempTime = 0;
            programStep.SchedulerTrigger tempTrigger;

            // Starts from all 0xFF so unused steps and empty fields read back as absent.
            for (int byteIndex = 0; byteIndex < blockSize; byteIndex++)
            {
                programBlockBytes[byteIndex] = 0xff;
            }

            #region SAVE_PROGRAM_SETTINGS
            for (stepIndex = 1; stepIndex <= this.deviceSettings.programSteps.Count; stepIndex++)
            {
                tempProgramStep = this.deviceSettings.programSteps[stepIndex - 1];

                // Stops writing once indices 0 to numberOfProgramSteps + 1 are used; later steps
                // are dropped.
                if (programIndex <= (numberOfProgramSteps + 1))
                {
                    // The last step gets 0xFF end-time bytes, which parseProgram reads as the
                    // largest end time, so the final step runs open-ended.
                    if (stepIndex == this.deviceSettings.programSteps.Count)
                    {
                        programBlockBytes[programIndex * programStepSize + 0] = 0xff;
                        programBlockBytes[programIndex * programStepSize + 1] = 0xff;
                        programBlockBytes[programIndex * programStepSize + 2] = 0xff;
                        programBlockBytes[programIndex * programStepSize + 3] = 0xff;
                    }
                    else // not last step
                    {
                        // Only the first trigger of a step counts; non-Duration steps are skipped
                        // by the continue, without using a step slot.
                        tempTrigger = tempProgramStep.searchTrigger(0);

                        if (tempTrigger.type == (int)triggerTypes.Duration)
                        {
                            // End times are cumulative. Example: durations 3600 and 1800 store
                            // 3600 and 5400.
                            rawTime += Convert.ToUInt64(tempTrigger.exitThreshold * this.timeIncrement);

                            if (rawTime > this.maximumIntervalDuration)
                            {
                                rawTime = this.maximumIntervalDuration;
                            }
                        }
                        else
                            continue;

                        // Big-endian split of the cumulative time: 5400 gives 0, 0, 21, 24.
                        programBlockBytes[programIndex * programStepSize + 0] = (byte)((rawTime / 16777216) & 0xff);
                        programBlockBytes[programIndex * programStepSize + 1] = (byte)(((rawTime / 65536)) & 0xff);
                        programBlockBytes[programIndex * programStepSize + 2] = (byte)(((rawTime / 256)) & 0xff);
                        programBlockBytes[programIndex * programStepSize + 3] = (byte)((rawTime) & 0xff);
                    }

                    // This writes into the caller's step object, so after the call deviceSettings
                    // holds the scaled rate with a floor of 1.
                    tempProgramStep.sampleRate = tempProgramStep.sampleRate * this.timeIncrement;

                    if (tempProgramStep.sampleRate < 1)
                    {
                        tempProgramStep.sampleRate = 1;
                    }

                    // Convert.ToInt32 rounds the rate; only its low 16 bits survive: 300 gives
                    // 0x01, 0x2C.
                    programBlockBytes[programIndex * programStepSize + 4] = (byte)((Convert.ToInt32(tempProgramStep.sampleRate) / 256) & 0xff);
                    programBlockBytes[programIndex * programStepSize + 5] = (byte)(Convert.ToInt32(tempProgramStep.sampleRate) & 0xff);

                    // The pressure filter word written to the step comes from the rate (1, 2 or
                    // any other), not from the pressureFilter field.
                    if (tempProgramStep.sampleRate / this.timeIncrement == 1)
                    {
                        tempTime = 24872;
                    }
                    else if (tempProgramStep.sampleRate / this.timeIncrement == 2)
                    {
                        tempTime = 25168;
                    }
                    else
                    {
                        tempTime = 25760;
                    }

                    programBlockBytes[programIndex * programStepSize + 6] = (byte)((tempTime / 256) & 0xff);
                    programBlockBytes[programIndex * programStepSize + 7] = (byte)((tempTime) & 0xff);
                    // Gain is shifted up two bits: gain 3 gives 12, gain 2 gives 8.
                    programBlockBytes[programIndex * programStepSize + 8] = (byte)((pressureGain * 4) & 0xff);

                    tempTime = 0;

                    // The temperature filter word is chosen the same way, by rate 1, 2 or other.
                    if (tempProgramStep.sampleRate / this.timeIncrement == 1)
                    {
                        tempTime = 57640;
                    }
                    else if (tempProgramStep.sampleRate / this.timeIncrement == 2)
                    {
                        tempTime = 57936;
                    }
                    else
                    {
                        tempTime = 58528;
                    }

                    programBlockBytes[programIndex * programStepSize + 9] = (byte)((tempTime / 256) & 0xff);
                    programBlockBytes[programIndex * programStepSize + 10] = (byte)((tempTime) & 0xff);
                    programBlockBytes[programIndex * programStepSize + 11] = (byte)((temperatureGain * 4) & 0xff);

                    programBlockBytes[programIndex * programStepSize + 12] = 0;
                    programBlockBytes[programIndex * programStepSize + 13] = 0;

                    // Byte 14 carries the SRO switch only when the firmware supports it, 0xFF for
                    // on; parseProgram reads it from the first step.
                    if (sroFlag)
                    {
                        if (this.deviceSettings.enableSROMode)
                        {
                            programBlockBytes[programIndex * programStepSize + 14] = 0xff;
                        }
                        else
                        {
                            programBlockBytes[programIndex * programStepSize + 14] = 0x00;
                        }
                    }
                    else
                    {
                        programBlockBytes[programIndex * programStepSize + 14] = 0;
                    }

                    // Byte 15 is always 1 in every written step.
                    programBlockBytes[programIndex * programStepSize + 15] = 1;

                    programIndex++;
                }
            }
            #endregion

            // Job details start at offset 4096, as parseProgram expects.
            searchIndex = 4096;

            #region SAVE_BATTERY_SERIAL_NUMBER
            // An empty string leaves the 0xFF filler, which parseProgram reads back as an empty
            // string.
            if (this.deviceSettings.batterySerialNumber != "")
            {
                this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Trim();

                if (this.deviceSettings.batterySerialNumber.Length > this.deviceSettings.BatterySerialStringLength)
                {
                    this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Substring(0, this.deviceSettings.BatterySerialStringLength);
                }

                for (int counter = 0; counter < this.deviceSettings.batterySerialNumber.Length; counter++)
                {
                    // The (byte) cast keeps only the low 8 bits of each character.
                    programBlockBytes[searchIndex + counter] = (byte)this.deviceSettings.batterySerialNumber[counter];
                }
            }

            // The offset always moves by the full field width so later fields stay at fixed
            // positions.
            searchIndex += this.deviceSettings.BatterySerialStringLength;

            if (this.deviceSettings.batteryAmpHours != 0)
            {
                cutPoint = 0;
                tempByteArray = null;
                // The double is written in BitConverter order; 0 amp-hours is left as 0xFF filler.
                tempByteArray = System.BitConverter.GetBytes(this.deviceSettings.batteryAmpHours);

                for (int counter = 0; counter < tempByteArray.Length; counter++)
                {
                    programBlockBytes[searchIndex + counter] = tempByteArray[counter];
                }
            }

            searchIndex += 8;
            #endregion

            #region SAVE_JOB_NUMBER
            if (this.deviceSettings.jobNumber != "")
            {
                this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Trim();

                if (this.deviceSettings.jobNumber.Length > this.deviceSettings.JobNumberStringLength)
                {
                    this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Substring(0, this.deviceSettings.JobNumberStringLength);
                }

                for (int counter = 0; counter < this.deviceSettings.jobNumber.Length; counter++)
                {
                    programBlockBytes[searchIndex + counter] = (byte)this.deviceSettings.jobNumber[counter];
                }
            }

            searchIndex += this.deviceSettings.JobNumberStringLength;
            #endregion

            #region SAVE_TICKET_NUMBER
            if (this.deviceSettings.ticketNumber != "")
            {
                this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Trim();

                if (this.deviceSettings.ticketNumber.Length > this.deviceSettings.TicketNumberStringLength)
                {
                    this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Substring(0, this.deviceSettings.TicketNumberStringLength);
                }

                for (int counter = 0; counter < this.deviceSettings.ticketNumber.Length; counter++)
                {
                    programBlockBytes[searchIndex + counter] = (byte)this.deviceSettings.ticketNumber[counter];
                }
            }

            searchIndex += this.deviceSettings.TicketNumberStringLength;
            #endregion

            #region SAVE_EXPECTED_JOB_TEMPERATURE
            if (this.deviceSettings.expectedJobTemperature != -999)
            {
                cutPoint = 0;
                tempByteArray = null;
                // BitConverter gives machine order; the loop below writes the bytes last to first,
                // so on little-endian machines the most significant byte goes first, as
                // parseProgram reads them.
                tempByteArray = System.BitConverter.GetBytes(this.deviceSettings.expectedJobTemperature);

                for (int counter = tempByteArray.Length - 1; counter >= 0; counter--)
                {
                    programBlockBytes[searchIndex + cutPoint] = tempByteArray[counter];
                    cutPoint++;
                }

                // Unit byte: 255 for Celsius, 0 for anything else; parseProgram maps 0 to
                // Fahrenheit.
                if (this.deviceSettings.jobTemperatureUnits == languageResource.str_CelsiusAbbr)
                {
                    programBlockBytes[searchIndex + cutPoint] = 255;
                }
                else
                {
                    programBlockBytes[searchIndex + cutPoint] = 0;
                }
            }

            // Four value bytes and one unit byte, the span parseProgram skips.
            searchIndex += 5;
            #endregion

            #region SAVE_DATE_PROGRAMMED
            // FromOADate(0) is the "not set" date on both sides, so that value leaves the field as
            // 0xFF.
            if (this.deviceSettings.dateProgrammed.ToOADate() != 0)
            {
                tempByteArray = null;
                tempByteArray = System.BitConverter.GetBytes(this.deviceSettings.dateProgrammed.ToOADate());

                for (int counter = 0; counter < tempByteArray.Length; counter++)
                {
                    programBlockBytes[searchIndex + counter] = tempByteArray[counter];
                }
            }

            searchIndex += 8;
            #endregion

            #region SAVE_PROJECTED_START_TIME
            // Same rule for the projected start date: a zero OLE Automation value is left as
            // filler.
            if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
            {
                tempByteArray = null;
                cutPoint = 0;

                if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
                {
                    tempByteArray = System.BitConverter.GetBytes(this.deviceSettings.projectedStartDate.ToOADate());

                    for (int counter = 0; counter < tempByteArray.Length; counter++)
                    {
                        programBlockBytes[searchIndex + counter] = tempByteArray[counter];
                    }
                }
            }

            searchIndex += 8;
            #endregion
            return programBlockBytes;
        }
        #endregion

        #region PARSING_METHODS

        /// <summary>
        /// Decodes one downloaded data block into samples, appending each to the job and to the
        /// returned list. Samples are 8 bytes after the 8-byte header, so an 8192-byte block holds
        /// at most 1023.
        /// </summary>
        protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
        {
            int blockPosition = dataBlockHeaderLength;
            List<sample> currentSampleList = new List<sample>();
            long timeStampCycles = 0;

            // A trailing piece shorter than one sample is ignored.
            while (blockPosition + sampleLength <= blockBytes.Length)
            {
                // All-0xFF samples are erased flash and are passed over.
                if (isEmptySample(blockBytes, 0xff, blockPosition, sampleLength))
                {

                    blockPosition += sampleLength;
                    continue;
                }

                sample sample = new sample(samplingCountBufferSize);

                // Counted before the validity check below, so tossed samples are included in
                // sampleCounter.
                myJob.sampleCounter++;

                // Only a 16-bit time stamp is stored, in the first two bytes of the sample.
                sample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0, 0, blockBytes[blockPosition], blockBytes[blockPosition + 1]);
                sample.timeStamp_Seconds = ((double)timeStampCycles * 65536 + sample.timeStampleBytes) / this.timeIncrement;

                if (myJob.samples.Count > 0)
                {
                    // Rebuilds the rollover count by adding 65536 until the time is not earlier
                    // than the job's last sample. Example: last sample 65530, new raw 5: one cycle
                    // gives 65541. The counter restarts at 0 in each block, so the loop may run
                    // several times.
                    while (sample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                    {
                        timeStampCycles++;

                        sample.timeStamp_Seconds = ((double)timeStampCycles * 65536 + sample.timeStampleBytes) / this.timeIncrement;
                    }
                }

                // Pressure is bytes 2 to 4 and temperature bytes 5 to 7, each 24-bit, most
                // significant byte first.
                sample.rawPressure = myTypeConversion.assembleFourByteUInt(0, blockBytes[blockPosition + 2], blockBytes[blockPosition + 3], blockBytes[blockPosition + 4]);
                sample.rawTemperature = myTypeConversion.assembleFourByteUInt(0, blockBytes[blockPosition + 5], blockBytes[blockPosition + 6], blockBytes[blockPosition + 7]);

                //toss samples with invalid data
                if (sample.timeStamp_Seconds == 0 || sample.rawPressure == 0 || sample.rawTemperature == 0)
                {
                    blockPosition += sampleLength;
                    continue;
                }

                // Without calibration data the sample keeps only raw values.
                if (calibrationInfo != null)
                {
                    jobRawToReal_PT(ref myJob, ref sample, calibrationInfo, jobFileSettings);
                }

                myJob.samples.Add(sample);
                currentSampleList.Add(sample);

                blockPosition += sampleLength;
            }

            return currentSampleList;
        }

        /// <summary>
        /// Tells the download which blocks hold recorded data: blocks 0 to 3 of sector 0 on the
        /// first chip are reserved tables, and the last block of any sector is never data.
        /// </summary>
        protected override bool isToolDataBlock(int chip ,int sector, int block)
        {
            bool result = true;

            if (chip == chipSetList[0][0] && sector == 0 && block < dataStartBlock)
                result = false;

            if (block == numberOfBlocks - 1)
                result = false;

            return result;
        }

        /// <summary>
        /// Decodes a live sample reply of at least 9 bytes: temperature, then pressure, then time
        /// count, each 24-bit. Shorter or null replies leave the ref values unchanged.
        /// </summary>
        protected override void parseSampleBytes(byte[] response, ref UInt32 rawTemperature, ref UInt32 rawPressure, ref UInt64 timeCount)
        {
            if (response != null)
            {
                if (response.Length > 8)
                {
                    rawTemperature = myTypeConversion.assembleFourByteUInt(0, response[0], response[1], response[2]);
                    rawPressure = myTypeConversion.assembleFourByteUInt(0, response[3], response[4], response[5]);
                    timeCount = myTypeConversion.assembleFourByteUInt(0, response[6], response[7], response[8]);
                    // Integer division by timeIncrement, which is 1 here.
                    timeCount = Convert.ToUInt64(timeCount / Convert.ToUInt64(this.timeIncrement));
                }
            }
        }

        /// <summary>
        /// Counts usable data blocks and multiplies by samples per block. Two sectors: (256 − 4) +
        /// 256 = 508, × 1 chip set = 508, no extra chips, minus one last block per sector = 506, ×
        /// 1023 = 517638.
        /// </summary>
        protected override ulong calculateSampleCapacity()
        {
            ulong result = 0;

            int sectorsPerBlock = 0;
            int dataBlockCount = 0;

            //total number of data blocks on chipSetList[0][0]
            sectorsPerBlock = numberOfBlocks - dataStartBlock + ((numberOfSectors - 1) * numberOfBlocks); //first chip starts at 4
            // Scales by the number of chip sets; with one set it is unchanged.
            sectorsPerBlock *= chipSetList.Count;

            for (int chipSetCounter = 0; chipSetCounter < chipSetList.Count; chipSetCounter++)
            {
                // Each chip beyond the first in a set adds all its blocks; the single-chip set
                // here adds nothing.
                for (int additionalChipIndex = 1; additionalChipIndex < chipSetList[chipSetCounter].Count; additionalChipIndex++)
                {
                    dataBlockCount += this.numberOfBlocks * this.numberOfSectors;
                }
            }

            sectorsPerBlock = sectorsPerBlock + dataBlockCount;
            // Removes one block per sector for the last block that isToolDataBlock rejects.
            sectorsPerBlock -= numberOfSectors;

            result = Convert.ToUInt64(this.totalSamplesPerBlock) * Convert.ToUInt64(sectorsPerBlock);

            return result;
        }

        /// <summary>
        /// Called with the first 64-byte line of each block in turn, it splits the scanned blocks
        /// into jobs using the first 8 bytes: a start marker, all 0xFF for end of data, or anything
        /// else for a continuation block.
        /// </summary>
        protected internal override void parseJobHeader(byte[] blockHeaderLine, ref bool keepLooking, int chip, int sector, int block)
        {
            // Lines shorter than lineSize (64) are ignored entirely.
            if (blockHeaderLine.Length >= this.lineSize)
            {
                //save previous job end cordinates
                int oldChip;
                int oldSector;
                int oldBlock;

                if (blockHeaderLine[0] == 55 && blockHeaderLine[1] == 00 && blockHeaderLine[2] == 00 && blockHeaderLine[3] == 00 &&
                    blockHeaderLine[4] == 255 && blockHeaderLine[5] == 255 && blockHeaderLine[6] == 255 && blockHeaderLine[7] == 255)
                {
                    // The previous job ends on the block before this one, found by
                    // getPreviousChipSectorBlock.
                    if (jobList.Count > 0)
                    {
                        oldChip = chip;
                        oldSector = sector;
                        oldBlock = block;

                        getPreviousChipSectorBlock(ref oldChip, ref oldSector, ref oldBlock);

                        if (!jobList[jobList.Count - 1].chipSet.Contains(oldChip))
                        {
                            jobList[jobList.Count - 1].chipSet.Add(oldChip);
                        }

                        jobList[jobList.Count - 1].endChip = oldChip;
                        jobList[jobList.Count - 1].endSector = oldSector;
                        jobList[jobList.Count - 1].endBlock = oldBlock;
                    }
                    else
                    {
                        jobList = new List<job>();
                    }

                    job currentJob = new job();
                    // jobIndex is the job's position in jobList, starting at 0.
                    currentJob.jobIndex = jobList.Count;

                    if (!currentJob.chipSet.Contains(chip))
                    {
                        currentJob.chipSet.Add(chip);
                    }

                    currentJob.startChip = chip;
                    currentJob.startSector = sector;
                    currentJob.startBlock = block;

                    // The header block itself counts as the job's first block.
                    currentJob.totalBlocks++;

                    //first memory block header
                    int sampleStartIndex = dataBlockHeaderLength;

                    // If the first sample slot after the header is erased, the job recorded
                    // nothing and is marked invalid.
                    if (blockHeaderLine[sampleStartIndex] == 255 && blockHeaderLine[sampleStartIndex + 1] == 255 &&
                        blockHeaderLine[sampleStartIndex + 2] == 255 && blockHeaderLine[sampleStartIndex + 3] == 255 &&
                        blockHeaderLine[sampleStartIndex + 4] == 255 && blockHeaderLine[sampleStartIndex + 5] == 255 &&
                        blockHeaderLine[sampleStartIndex + 6] == 255 && blockHeaderLine[sampleStartIndex + 7] == 255)
                    {
                        currentJob.invalidJob = true;
                    }

                    jobList.Add(currentJob);
                }
                else if (blockHeaderLine[0] == 255 && blockHeaderLine[1] == 255 && blockHeaderLine[2] == 255 && blockHeaderLine[3] == 255 &&
                    blockHeaderLine[4] == 255 && blockHeaderLine[5] == 255 && blockHeaderLine[6] == 255 && blockHeaderLine[7] == 255)
                {
                    // Erased header means no more recorded data, so the scan stops and the last
                    // job closes on the previous block.
                    keepLooking = false;

                    if (jobList.Count > 0)
                    {
                        oldChip = chip;
                        oldSector = sector;
                        oldBlock = block;

                        getPreviousChipSectorBlock(ref oldChip, ref oldSector, ref oldBlock);

                        if (!jobList[jobList.Count - 1].chipSet.Contains(oldChip))
                        {
                            jobList[jobList.Count - 1].chipSet.Add(oldChip);
                        }

                        jobList[jobList.Count - 1].endChip = oldChip;
                        jobList[jobList.Count - 1].endSector = oldSector;
                        jobList[jobList.Count - 1].endBlock = oldBlock;
                    }
                }
                else
                {
                    // A block without a start marker extends the latest job; before any job exists
                    // it is ignored.
                    if (jobList.Count > 0)
                    {
                        jobList[jobList.Count - 1].totalBlocks++;

                        if (!jobList[jobList.Count - 1].chipSet.Contains(chip))
                        {
                            jobList[jobList.Count - 1].chipSet.Add(chip);
                        }

                        jobList[jobList.Count - 1].endChip = chip;
                        jobList[jobList.Count - 1].endSector = sector;
                        jobList[jobList.Count - 1].endBlock = block;
                    }
                }
            }
        }

        /// <summary>
        /// Calibrations use the shared .dat parser and writer, in line with datFileCompatible being
        /// true.
        /// </summary>
        protected override bool parseCalibrations(byte[] calibrationBlock)
        {
            return parseCalibrationFileDat(calibrationBlock);
        }

        protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
        {
            return calibrationDatFileToBytes(calibrationObject);
        }

        /// <summary>
        /// Steps back one block, crossing a sector boundary when block is 0. Example: chip 0,
        /// sector 1, block 0 becomes sector 0, block 255; chip 0, sector 0 never goes below
        /// dataStartBlock (block 4 stays 4).
        /// </summary>
        protected override void getPreviousChipSectorBlock(ref int chip, ref int sector, ref int block)
        {
            //there is no page or line addressablity on laf8 dash for driver
            if (chip == 0)
            {
                if (sector == 0)
                {
                    if (block > this.dataStartBlock)
                    {
                        block = block - 1;
                    }
                }
                else if (sector > 0)
                {
                    if (block == 0)
                    {
                        sector = sector - 1;
                        block = numberOfBlocks - 1;
                    }
                    else if (block > 0)
                    {
                        block = block - 1;
                    }
                }
            }
            else if (chip > 0)
            {
                // For later chips, block 0 of sector 0 wraps to the last block of the last sector
                // of chip numberOfChips − 1.
                if (sector == 0)
                {
                    if (block == 0)
                    {
                        block = numberOfBlocks - 1;
                        sector = numberOfSectors - 1;
                        chip = numberOfChips - 1;
                    }
                    else if (block > 0)
                    {
                        block = block - 1;
                    }
                }
                else if (sector > 0)
                {
                    if (block == 0)
                    {
                        block = numberOfBlocks - 1;
                        sector = sector - 1;
                    }
                    else if (block > 0)
                    {
                        block = block - 1;
                    }
                }
            }
        }

        /// <summary>
        /// The reply is not inspected; this board is always treated as contiguous memory.
        /// </summary>
        protected override void setMemoryMode(byte[] response)
        {
            this.deviceSettings.IsContiguous = true;
        }
        #endregion

        #region COMMAND_METHODS
        /// <summary>
        /// Builds the command that asks for a live sample with the current filter and gain
        /// settings; the layout is preamble, fixed header, settings bytes, trailer 0xA8 0x55 and a
        /// checksum slot.
        /// </summary>
        protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte pressureModeBase;
            byte temperatureModeBase;
            byte pressureGainBase;
            byte temperatureGainBase;

            byte[] result = new byte[14];
            result[0] = 0xff;
            result[1] = 0xff;
            result[2] = 0x37;
            // Byte 3 selects the command; byte 4 equals the array length minus six in each builder
            // here (8 for 14 bytes).
            result[3] = 0x02;
            result[4] = 0x08;

            // Firmware before FW_DATE3 uses the larger mode bases; filters and gains are encoded
            // the same way.
            if (firmwareDateEncoding >= Convert.ToInt32(deviceResource.FW_DATE3))
            {
                pressureModeBase = 96; //Low Power Low Noise Mode
                temperatureModeBase = 224; //Low Power Low Noise Mode
                pressureGainBase = 0x00;
                temperatureGainBase = 0x00;
            }
            else // < FW_DATE3
            {
                pressureModeBase = 112; //Low Power Low Noise Mode
                temperatureModeBase = 240; //Low Power Low Noise Mode
                pressureGainBase = 0x00;
                temperatureGainBase = 0x00;
            }
            
            // Bits 8-11 of the filter are added to the mode byte, and the low 8 bits go in the
            // next byte. Example: 1184 (0x4A0) with 96 gives 100 and 0xA0, and 2000 (0x7D0) with
            // 112 gives 119 and 0xD0. Bits above 0xFFF are dropped.
            int tempInt = Convert.ToInt32(pressureModeBase + ((Convert.ToDouble(pressureFilter & 0xF00) / 0x100)));
            result[5] = Convert.ToByte(tempInt);
            result[6] = Convert.ToByte(pressureFilter & 0xFF);
            // Gain goes up two bits on top of its base: pressureGain 3 gives 12.
            result[7] = Convert.ToByte(pressureGainBase + (pressureGain * 4));
            tempInt = Convert.ToInt32(temperatureModeBase + ((Convert.ToDouble(temperatureFilter & 0xF00) / 0x100)));
            result[8] = Convert.ToByte(tempInt);
            result[9] = Convert.ToByte(temperatureFilter & 0xFF);
            result[10] = Convert.ToByte(temperatureGainBase + (temperatureGain * 4));
            result[11] = 0xA8;
            result[12] = 0x55;

            // The last array slot is still zero when the array is passed to the checksum helper.
            result = myChecksum.appendXORchecksum(result, 2);

            return result;
        }

        /// <summary>
        /// Requests a whole block; the reply is expected to be blockSize + 1 = 8193 bytes. Only
        /// sector and block are sent; chip is not encoded.
        /// </summary>
        protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 2;
            minimumBytesToExpect = blockSize + 1; //this->BlockSize = 8192

            byte[] result = new byte[12];
            result[0] = 0xff;
            result[1] = 0xff;
            result[2] = 0x37;
            result[3] = 0x40;
            result[4] = 0x06;
            // Convert.ToByte throws for values above 255, which the 256-block layout never
            // reaches.
            result[5] = Convert.ToByte(sector);
            result[6] = Convert.ToByte(block);
            result[7] = 0x00;
            result[8] = 0x00;
            result[9] = 0xA8;
            result[10] = 0x55;

            result = myChecksum.appendXORchecksum(result, 2);

            return result;
        }

        /// <summary>
        /// Requests one 64-byte line addressed by sector, block, page and line.
        /// </summary>
        protected override byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte[] result = new byte[12];
            result[0] = 0xff;
            result[1] = 0xff;
            result[2] = 0x37;
            result[3] = 0x10;
            result[4] = 0x06;
            result[5] = Convert.ToByte(sector);
            result[6] = Convert.ToByte(block);
            result[7] = Convert.ToByte(page);
            // line % 8 keeps the index within the 8 lines of a page.
            result[8] = Convert.ToByte(line % 8);
            result[9] = 0xA8;
            result[10] = 0x55;

            result = myChecksum.appendXORchecksum(result, 2);

            return result;
        }

        /// <summary>
        /// Erases the single block given by sector and block; prepareLAF8Format calls it for every
        /// block.
        /// </summary>
        protected override byte[] _eraseSectorCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte[] result = new byte[11];
            result[0] = 0xff;
            result[1] = 0xff;
            result[2] = 0x37;
            result[3] = 0x57;
            result[4] = 0x05;
            result[5] = Convert.ToByte(sector);
            result[6] = Convert.ToByte(block);
            result[7] = 0x00;
            result[8] = 0xA8;
            result[9] = 0x55;

            result = myChecksum.appendXORchecksum(result, 2);

            return result;
        }

        /// <summary>
        /// Writes one 64-byte line: 11 header bytes, 64 data bytes and a checksum slot make 76
        /// bytes.
        /// </summary>
        protected override byte[] _writeLineCommand(int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 1;
            minimumBytesToExpect = 1;

            byte[] result = new byte[76];
            result[0] = 0xff;
            result[1] = 0xff;
            result[2] = 0x37;
            result[3] = 0x67;
            result[4] = 0x46;
            // BitConverter output starts with the low byte on little-endian machines, so only the
            // low 8 bits of each address are sent.
            byte[] tempByteArray = System.BitConverter.GetBytes(sector);
            result[5] = tempByteArray[0];
            tempByteArray = System.BitConverter.GetBytes(block);
            result[6] = tempByteArray[0];
            tempByteArray = System.BitConverter.GetBytes(page);
            result[7] = tempByteArray[0];
            tempByteArray = System.BitConverter.GetBytes(line);
            result[8] = tempByteArray[0];
            result[9] = 0xA8;
            result[10] = 0x55;
            
            // Short data is padded with 0x00 to 64 bytes; longer data is cut to its first 64
            // bytes.
            if (dataArray.Length < 64)
            {
                for (int resultIndex = 0; resultIndex < dataArray.Length; resultIndex++)
                {
                    result[11 + resultIndex] = dataArray[resultIndex];
                }

                for (int remainingIndex = dataArray.Length; remainingIndex < 64; remainingIndex++)
                {
                    result[11 + remainingIndex] = 0x00;
                }
            }
            else
            {
                for (int resultIndex = 0; resultIndex < 64; resultIndex++)
                {
                    result[11 + resultIndex] = dataArray[resultIndex];
                }
            }

            result = myChecksum.appendXORchecksum(result, 2);

            return result;
        }

        /// <summary>
        /// Builds the single format command sent after the erase pass; reply type 4 is what
        /// _formatFlash passes on to _sendData.
        /// </summary>
        protected override byte[] _formatFlashCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 4;
            minimumBytesToExpect = 1;

            byte[] result = new byte[9];
            result[0] = 0xff;
            result[1] = 0xff;
            result[2] = 0x37;
            result[3] = 0x08;
            result[4] = 0x03;
            result[5] = 0x00;
            result[6] = 0xA8;
            result[7] = 0x55;

            result = myChecksum.appendXORchecksum(result, 2);

            return result;
        }
        #endregion

        #endregion
    }
}
