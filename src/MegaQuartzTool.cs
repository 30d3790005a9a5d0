using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;

namespace Gateway.Device_Classes.Memory_Tools;
/// <summary>
/// Memory tool for the MegaQuartz family. It holds the flash geometry for each model, builds the
/// serial command frames, and parses program blocks, job headers and sample blocks.
/// </summary>
internal class MegaQuartzTool : genericMemoryTool
{

    /// <summary>
    /// Page and line of the memory-mode read within memoryMode_BlockAddress. Both are 0, the first
    /// line of that block.
    /// </summary>
    private int memoryMode_LineAddress;
    private int memoryMode_PageAddress;

    /// <summary>
    /// Used for file recalculation only. No callbacks, retry settings or baud rate are set.
    /// </summary>
    public MegaQuartzTool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        //NOTE: this overloaded constructor initializes the tool object for the executable version of the program
        //NOTE: it is intended for recalculating data files only

        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
    }
    public MegaQuartzTool(Action<string> serialPortMessageCallBack,
                           Action<string, int> messageBoxShowCallBack,
                           Func<string, int, bool> messageBoxShow_PromptResponseCallBack,
                           Action<string, int> setToolStripStatusCallBack,
                           Action<int> updateProgressBarCallBack,
                           Action<job> updateDownloadJobListDataGridCallBack,
                           Action updateDiagnosticsTestsDataGridCallBack,
                           Action<sample> dataSampleReceivedCallBack,
                           Action endDataLoggingCallBack,
                           int maxMessageRetries,
                           double responseWaitTime,
                           int communicationBaudRate,
                           int samplingCountBufferSize,
                           int deviceID, 
                           int model, 
                           int firmwareDateEncoding, 
                           int algorithmSelectionIndex, 
                           int calibrationExpirationDays, 
                           double pressureOverratingTolerance, 
                           double temperatureOverratingTolerance) :
        base(serialPortMessageCallBack,
             messageBoxShowCallBack,
             messageBoxShow_PromptResponseCallBack,
             setToolStripStatusCallBack,
             updateProgressBarCallBack,
             updateDownloadJobListDataGridCallBack,
             updateDiagnosticsTestsDataGridCallBack,
             dataSampleReceivedCallBack,
             endDataLoggingCallBack,
             maxMessageRetries,
             responseWaitTime,
             samplingCountBufferSize)
    {
        //NOTE: this overloaded constructor initializes the tool object for the solution version of the program
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        // Set after initialization, which does not touch the baud rate.
        this.communicationBaudRate = communicationBaudRate;

    }

    private void initialization(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        //NOTE: This initialization sets all fields and properties that are fixed regardless of whether the program is running as a standalone executable or within a solution
        deviceInfo = new deviceInfoObject(); //NOTE: this is a Mega family device
        calibrationInfo = new calibrationObject();
        this.calibrationExpirationDays = calibrationExpirationDays;
        this.pressureOverratingTolerance = pressureOverratingTolerance;
        this.temperatureOverratingTolerance = temperatureOverratingTolerance;

        this.deviceID = deviceID;
        this.model = model;

        this.firmwareDateEncoding = firmwareDateEncoding;
        // firmwareDateEncoding is read as an OA date, a day count from the OA base.
        this.firmwareDate = DateTime.FromOADate(firmwareDateEncoding);

        this.boardType = Gateway.Device_Classes.Memory_Tools.deviceResource.megaQuartz;

        this.numberOfChips = 1;
        this.numberOfSectors = 1;

        // The model picks the chip count. Within each group the three models give 2, 4 or 8
        // sectors per chip, and the 8-sector model erases and starts data in 32-block units
        // instead of 8. Models outside 38-40, 70-72 and 134-136 keep one chip and one sector, and
        // this method leaves eraseBlockChunk, dataStartBlock and formatResponses unset for them.
        if ((this.model >= 38) && (this.model <= 40))
        {
            this.numberOfChips = 2;
            // formatResponses is 8 per chip: 2 chips give 16, 4 give 32, 8 give 64.
            this.formatResponses = 16;

            switch (this.model)
            {
                case (38):
                    this.numberOfSectors = 2;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
                case (39):
                    this.numberOfSectors = 4;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
                case (40):
                    this.numberOfSectors = 8;
                    this.eraseBlockChunk = 32;
                    this.dataStartBlock = 32;
                    break;
                default:
                    //NOTE: we need a default
                    this.numberOfSectors = 2;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
            }
        }
        else if ((this.model >= 70) && (this.model <= 72))
        {
            this.numberOfChips = 4;
            this.formatResponses = 32;

            switch (this.model)
            {
                case (70):
                    this.numberOfSectors = 2;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
                case (71):
                    this.numberOfSectors = 4;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
                case (72):
                    this.numberOfSectors = 8;
                    this.eraseBlockChunk = 32;
                    this.dataStartBlock = 32;
                    break;
                default:
                    //NOTE: we need a default
                    this.numberOfSectors = 2;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
            }
        }
        else if ((this.model >= 134) && (this.model <= 136))
        {
            this.numberOfChips = 8;
            this.formatResponses = 64;

            switch (this.model)
            {
                case (134):
                    this.numberOfSectors = 2;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
                case (135):
                    this.numberOfSectors = 4;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
                case (136):
                    this.numberOfSectors = 8;
                    this.eraseBlockChunk = 32;
                    this.dataStartBlock = 32;
                    break;
                default:
                    //NOTE: we need a default
                    this.numberOfSectors = 2;
                    this.eraseBlockChunk = 8;
                    this.dataStartBlock = 8;
                    break;
            }
        }

        this.formatTimeOut = 60; //NOTE: 60 minutes

        // 256 blocks of 8192 bytes make the 2,097,152-byte sector that the address commands
        // multiply by. Likewise 16 pages × 512 = 8192 and 8 lines × 64 = 512.
        this.numberOfBlocks = 256;
        this.numberOfPages = 16;
        this.numberOfLines = 8;

        this.blockSize = 8192;
        this.pageSize = 512;
        this.lineSize = 64;

        this.eepromSize = 0;

        //NOTE: data memory layout has been moved from downloadFromFlash to this initialization
        this.chipSetList = new List<List<int>>();
        // Chips are split into an even set (0, 2, 4, 6) and an odd set (1, 3, 5, 7). The first
        // chip of each set, 0 and 1, holds the reserved blocks that isToolDataBlock excludes, and
        // _readMemoryMode tries them in that order.
        this.chipSetList.Add(new List<int>());
        this.chipSetList[0].Add(0);
        this.chipSetList[0].Add(2);
        this.chipSetList[0].Add(4);
        this.chipSetList[0].Add(6);
        this.chipSetList.Add(new List<int>());
        this.chipSetList[1].Add(1);
        this.chipSetList[1].Add(3);
        this.chipSetList[1].Add(5);
        this.chipSetList[1].Add(7);
        this.memoryCapacityDivider_Backup = 2;

        this.toolDataSector = 0; //NOTE: by default the tool will write all data to sector 0. current drawn data will also be written here regardless of device type

        //NOTE: sampling run header
        this.totalSamplesPerBlock = 1023; //NOTE: For all MegaQuartzDevices, this should be set.
        // programToBytes writes these tool-wide values into every program step.
        this.pressureFilter = 0xFFFF;
        this.temperatureFilter = 0xFFFF;
        this.pressureGain = 0xFF;
        this.temperatureGain = 0xFF;

        // Reserved blocks 0-5 lie below dataStartBlock (8 or 32), so isToolDataBlock never treats
        // them as data.
        this.badBlockTable_BlockAddress = 0;
        this.calibrations_BlockAddress = 1;
        this.programInfo_BlockAddress = 2;
        this.deviceInfo_BlockAddress = 3;
        this.toolHistory_BlockAddress = 4;
        this.jobStartTime_BlockAddress = 5;

        // Memory mode is read from the first line of the program info block (2), where byte 15 is
        // the mode byte of the first step.
        this.memoryMode_BlockAddress = 2;
        this.memoryMode_PageAddress = 0;
        this.memoryMode_LineAddress = 0;

        //NOTE: timeScale field was deleted in this custom-built branch, 
        this.timeIncrement = 10.0;
        // 0.1 s is one tick, and 6000 s is 60,000 ticks, which fits the 16-bit rate field.
        this.minimumSampleRate = 0.1;
        this.maximumSampleRate = 6000;
        // This is the cap, in ticks, for the four-byte cumulative step end time.
        this.maximumIntervalDuration = 4294967295; //(2^32) - 1: 4-bytes of Unsigned Integer 
        // Called after the geometry, chip and sector counts and totalSamplesPerBlock are set, but
        // before sampleLength and dataBlockHeaderLength are assigned below.
        this.sampleCapacity = this.calculateSampleCapacity(); //NOTE: we should get the max sample count here since this has been overriden for MegaQuartz

        // 32 steps × 16 bytes = 512 bytes, well below the user data record at offset 4096.
        this.programStepSize = 16; //NOTE: bytes per entry in this.deviceSettings.programSteps
        this.numberOfProgramSteps = 32; //NOTE: enough space for 32 steps
        this.maximumTriggersPerStep = 1;

        this.triggerTypesDictionary = new Dictionary<string, int>();
        // Elapsed time is the only trigger. Its id 0 is the type that programToBytes requires.
        this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_ElaspedTime, 0);

        this.sampleLength = 8; //NOTE: OK

        this.dataBlockHeaderLength = 8; //NOTE: OK

        this.rawPressureSampleSize_ToolHistory = 4;
        this.rawTemperatureSampleSize_ToolHistory = 4;
        try
        {
            // 8192 / (16 + 16 + 12) = 8192 / 44 = 186 entries, by integer division.
            this.maximumToolHistoryEntries = this.blockSize / (this.rawPressureSampleSize_ToolHistory * 4 + this.rawTemperatureSampleSize_ToolHistory * 4 + 12);
        }
        catch
        {
            this.maximumToolHistoryEntries = 1;
        }

        this.currentDrawFile = new Quartz200CurrentDrawFile();
        this.totalLogTime = "";

        this.voltageFileFlag = false; //NOTE: MegaQuartz does not support a value file yet
        this.memoryModeFlag = true;
        this.toolHistoryFlag = true;
        this.jobStartTimeFlag = true;
        this.diagnosticsFlag = true;
        this.formatRepliesFlag_Counter = true;
        this.formatRepliesFlag_Boolean = false;
        this.datFileCompatible = false;
        this.coefficientFileCompatible = true;
        this.coefficientLock = true;
        this.deviceSamplingRunTimeFlag = true;
        this.autoStartFlag = false;
        this.eepromCalibrationTrigger = false;
        //NOTE: MegaQuartz will not have a selectable algorithm versions since the executable will ignore these flags.
        if (!this.datFileCompatible)
        {
            //NOTE: we are instantiating an expected value so as to avoid nulls in GUI
            this.algorithmSelectionIndex = 0;
        }
        else
        {
            //NOTE: based upon firmwareDateEncoding (or now... optionally onscreen setting), the algorithmSelectionIndex will be determined later in an optional "determineAlgorithmSelectionIndex" method.  
            //      If specifying the calculation algorithm is not applicable to this tool type (or otherwise can't be relied upon to be automatically determined), this constructor value
            //      will be used.
            this.algorithmSelectionIndex = algorithmSelectionIndex;
        }
        //NOTE: MegaQuartz does not support the Total Log Time Flag
        this.totalLogTimeFlag = false;
        this.sroFlag = false; //NOTE: SRO mode is deprecated for MegaQuartz and will never be used since the SCF does not write to this area of memory.
                              //      This is merely here for compatibility with the Gemini and Quartz200 device types.

        this.toolHistoryList = new List<historyEntry>();
        this.jobStartTimeList = new List<double>();
        this.jobStartTimeBlockSet = new List<int>();
        // This is the same block as jobStartTime_BlockAddress.
        this.jobStartTimeBlockSet.Add(5);

        //NOTE: regarding diagnostics
        this.test_RealTimeClock = true;
        this.test_AtoDConverter = true; //NOTE: Quartz200V2 also tests A2dConv
    }

    /// <summary>
    /// Reads the mode byte from the program info block. Returns false if the port cannot be opened
    /// or no chip set's first chip answers, and deviceSettings is then left unchanged. With
    /// memoryModeFlag off, contiguous is assumed and true is returned.
    /// </summary>
    protected override bool _readMemoryMode(int comPortNumber, bool channelOpen)
    {
        bool retVal = false;
        bool openedComLocally = false;
        byte[] response = null;

        if (this.memoryModeFlag)
        {
            this.setDebugText("Reading Memory Mode");
            if (channelOpen)
            {
                // openedComLocally means the port can be used. The port is closed below only when
                // this method opened it.
                openedComLocally = true;
            }
            else
            {
                openedComLocally = this.openComPort(comPortNumber, false);
            }
            if (openedComLocally)
            {
                //NOTE: we need to find a valid program block to parse.  If the communication timed out during a memory download or format memory the valid program block may be on another chip instead of just the first.
                for (int i = 0; i < this.chipSetList.Count; i++)
                {
                    if (this.chipSetList[i].Count > 0)
                    {
                        // Chip sets are tried in order, and the first successful read wins.
                        if (this._readLine(comPortNumber, this.chipSetList[i][0], this.toolDataSector, this.memoryMode_BlockAddress, this.memoryMode_PageAddress, this.memoryMode_LineAddress, ref response, true))
                        {
                            this.setMemoryMode(response);
                            retVal = true;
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
            retVal = true;
            this.deviceSettings.IsContiguous = true;
        }

        return retVal;
    }

    /// <summary>
    /// After the user confirms, sends one format command and then waits the full formatTimeOut of
    /// 60 minutes. During that wait it neither reads replies nor checks cancelRequested, so true
    /// means the command was sent and the wait ended. A declined prompt sets cancelRequested and
    /// also returns true, so callers must read cancelRequested to tell the two apart.
    /// </summary>
    protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
    {
        bool retVal = false;
        bool openedComLocally = false;

        // 60 × 60 = 3600 s. The progress bar shows elapsed / 3600 × 100, so 900 s shows 25.
        float totalFormatTime_Seconds = this.formatTimeOut * 60;

        // Two carriage returns separate the warning from the question.
        string formatPromptMsg = Gateway.languageResource.str_FormatConfirmNoRestore + Convert.ToChar(13) + Convert.ToChar(13) + Gateway.languageResource.str_doYouWishToProceed;
        TimeSpan elapsedTime;
        if (setMessageBoxMessage_PromptResponseText(formatPromptMsg, messageBoxMessageIndex.showQuestion))
        {
            cancelRequested = false;

            if (channelOpen)
            {
                openedComLocally = true;
            }
            else
            {
                if (this.openComPort(comPortNumber, false))
                {
                    openedComLocally = true;
                }
                else
                {
                    openedComLocally = false;
                }
            }

            if (openedComLocally)
            {
                if (this._sendData(comPortNumber, this._formatFlashCommand(out this.responseTypeEnumeration, out this.bytesToExpect), "Format Flash", this.responseWaitTime, 0, 0, true))
                {
                    //NOTE: whether the format succeeds or not, the serial comPort handler will wait this long for a response to be recieved fully.
                    this.elapsedTimeStopwatch.Reset();
                    this.elapsedTimeStopwatch.Start();

                    //NOTE: the entire chip varies widely on completion times
                    //      8 sectors, 320 bytes  == 7 minutes on a stabilization device
                    //      8 sectors, 320 bytes  == 28 minutes on a stabilization device
                    do
                    {
                        elapsedTime = this.elapsedTimeStopwatch.Elapsed;
                        this.updateProgressBar(Convert.ToInt16((elapsedTime.TotalSeconds / totalFormatTime_Seconds) * 100));
                        // DoEvents keeps the form repainting during the long wait on the UI
                        // thread.
                        Application.DoEvents();
                        myCommonUtils.timeOutTicks(1000);
                        //NOTE: we need to update the countdown clock for user experience sake
                        TimeSpan remainingTime = new TimeSpan(0, this.formatTimeOut, 0);
                        // The countdown is 60 minutes minus the elapsed time, shown as HH:MM:SS;
                        // at 900 s it reads 00:45:00.
                        remainingTime = remainingTime.Subtract(this.elapsedTimeStopwatch.Elapsed);
                        this.setToolStripStatus(Gateway.languageResource.str_FormattingMemory + ". " + Gateway.languageResource.str_EstimatedCompletionTime + ": " + string.Format("{0:00}", remainingTime.Hours) + ":" + string.Format("{0:00}", remainingTime.Minutes) + ":" + string.Format("{0:00}", remainingTime.Seconds), toolStripMessageTypeCodes.status);

                        elapsedTime = this.elapsedTimeStopwatch.Elapsed;
                    }
                    while (elapsedTime.TotalSeconds <= (this.formatTimeOut * 60));

                    retVal = true;
                    this.setToolStripStatus(Gateway.languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);
                }
                else
                {
                    this.setToolStripStatus(Gateway.languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }
        }
        else
        {
            cancelRequested = true;

            //NOTE: the user cancelled, so there is nothing to worry about
            retVal = true;
        }

        updateProgressBar(0);

        return retVal;
    }

    /// <summary>
    /// Snaps a requested rate in seconds to one the program accepts. Any value from 0.1 up to 1
    /// becomes 0.1. Values of 1 and above are rounded to whole seconds, half to even, so 2.5
    /// becomes 2. The result is then clamped to 0.1-6000. Examples: 0.5 → 0.1, 0.05 → 0.1, 7000 →
    /// 6000.
    /// </summary>
    public override double checkAcceptableSampleRate_Program(double toolSampleRate)
    {
        if (toolSampleRate < 1)
        {
            if (toolSampleRate >= 0.1)
            {
                toolSampleRate = 0.1;
            }
        }
        else
        {
            toolSampleRate = Math.Round(toolSampleRate);
        }

        if (toolSampleRate < this.minimumSampleRate)
        {
            toolSampleRate = this.minimumSampleRate;
        }
        if (toolSampleRate > this.maximumSampleRate)
        {
            toolSampleRate = this.maximumSampleRate;
        }

        return toolSampleRate;
    }

    /// <summary>
    /// Result is in hours: 4,294,967,295 ticks / 3600 / 10 ticks per second ≈ 119,304.6 hours.
    /// </summary>
    public override double getMaximumProgramDuration()
    {
        //NOTE: this will always be limited by the 32-bit interval in SID
        return (this.maximumIntervalDuration / 3600.0 / this.timeIncrement);
    }

    /// <summary>
    /// Decodes the 8192-byte program block: step records of 16 bytes each from offset 0, then the
    /// user data record from offset 4096. An exception in the step part replaces deviceSettings
    /// with a fresh contiguous default. An exception in the user data part is swallowed, and the
    /// fields parsed before it are kept.
    /// </summary>
    protected override void parseProgram(byte[] programBlockBytes)
    {
        programStep pStep = null;
        byte[] floatByteArray;

        int i = 0;  // Byte counter.
        int j = 0;  // Step counter.
        ulong tempTotalSamples = 0;
        List<double> tempTimeList = new List<double>();
        try
        {
            // A block shorter than blockSize leaves programSteps as it was and goes straight to
            // the user data record.
            if (programBlockBytes.Length >= blockSize)
            {
                j = 0; //NOTE: initialize step count before parsing begins
                this.deviceSettings.enableSROMode = false;

                //NOTE: what type of log is it?
                if (programBlockBytes[i + 15] == 0)
                {
                    this.deviceSettings.IsRedundant = true;
                }
                else
                {
                    this.deviceSettings.IsContiguous = true;
                }

                this.deviceSettings.programSteps = new List<programStep>();

                // A record whose first 11 bytes are all 0xFF ends the list, and byte 11 is not
                // part of the test. The cap lets j run up to numberOfProgramSteps + 1 inclusive,
                // so at most 34 records are read.
                while ((programBlockBytes[i] != 255 || programBlockBytes[i + 1] != 255 || programBlockBytes[i + 2] != 255 || programBlockBytes[i + 3] != 255
                    || programBlockBytes[i + 4] != 255 || programBlockBytes[i + 5] != 255 || programBlockBytes[i + 6] != 255 || programBlockBytes[i + 7] != 255
                    || programBlockBytes[i + 8] != 255 || programBlockBytes[i + 9] != 255 || programBlockBytes[i + 10] != 255) && !(j > (this.numberOfProgramSteps + 1)))
                {
                    //NOTE: the second condition 'j > this.numberOfProgramSteps + 1' to the while loop is due to a 'Punk Quartz' spreadsheet tool bug which includes an erroneous extra program step
                    pStep = new programStep();

                    try
                    {
                        //NOTE: Time
                        double tempTime = myTypeConversion.assembleFourByteUInt(programBlockBytes[i], programBlockBytes[i + 1], programBlockBytes[i + 2], programBlockBytes[i + 3]);
                        tempTime /= this.timeIncrement;

                        //NOTE: Sample Rate
                        pStep.sampleRate = programBlockBytes[i + 4] * 256 + programBlockBytes[i + 5];
                        pStep.sampleRate /= this.timeIncrement;

                        //NOTE: Pressure filter and Gain
                        pStep.pressureFilter = programBlockBytes[i + 6] * 256 + programBlockBytes[i + 7];
                        pStep.pressureGain = programBlockBytes[i + 8];

                        //NOTE: Temperature filter and Gain
                        pStep.temperatureFilter = programBlockBytes[i + 9] * 256 + programBlockBytes[i + 10];
                        pStep.temperatureGain = programBlockBytes[i + 11];

                        programStep.SchedulerTrigger st;
                        //NOTE: filling in the trigger for this step
                        if (j == 0)
                        {
                            st = new programStep.SchedulerTrigger(0, tempTime, j + 1);
                            pStep.triggerList.Add(st);
                            // A sample rate of 0 makes this division infinite or NaN, and
                            // Convert.ToUInt64 throws. The inner catch then skips the record: it
                            // is not added, and neither j nor tempTimeList advances, so the next
                            // record's duration is measured from the last accepted step.
                            pStep.totalSamples = Convert.ToUInt64(Math.Truncate(st.exitThreshold / pStep.sampleRate));
                        }
                        else
                        {
                            // Example at 10 ticks per second: end times of 600 and 1800 ticks are
                            // 60 s and 180 s, so the second step lasts 120 s. At a rate of 10
                            // ticks (1.0 s) that is 120 samples.
                            st = new programStep.SchedulerTrigger(0, tempTime - tempTimeList[j - 1], j + 1);
                            pStep.triggerList.Add(st);
                            pStep.totalSamples = Convert.ToUInt64(Math.Truncate(st.exitThreshold / pStep.sampleRate));
                        }

                        this.deviceSettings.programSteps.Add(pStep);

                        tempTimeList.Add(tempTime);

                        i = i + this.programStepSize;
                        j = j + 1;
                    }
                    catch
                    {
                        //NOTE: shouldn't happen because of while LOOP condition above
                        i = i + this.programStepSize;
                    }

                } //NOTE: end WHILE loop
            }
        }
        catch
        {
            //NOTE: most likely this is an INSIGHT Partner that hasn't ever been programmed
            this.deviceSettings = new deviceSettings();

            j = 0; //NOTE: initialize step count before parsing begins
            this.deviceSettings.enableSROMode = false;
            this.deviceSettings.IsContiguous = true;
        }

        //NOTE: parse user data record
        try
        {
            // The user data record starts at byte 4096. Its fields are read in this fixed order:
            // battery serial, 8-byte amp hours, job number, ticket number, a 4-byte temperature
            // plus a unit byte, date programmed, projected start date. The string lengths come
            // from deviceSettings and must match the ones programToBytes uses.
            i = 4096;

            this.deviceSettings.batterySerialNumber = "";
            // A string ends at the first 0xFF byte or at the field length. Each byte becomes the
            // char with the same code.
            for (int k = 0; k < this.deviceSettings.BatterySerialStringLength; k++)
            {
                if (programBlockBytes[i + k] != 255)
                {
                    this.deviceSettings.batterySerialNumber += Convert.ToChar(programBlockBytes[i + k]);
                }
                else
                {
                    break;
                }
            }
            i = i + this.deviceSettings.BatterySerialStringLength;

            //NOTE: Battery Charge
            floatByteArray = new byte[8];
            floatByteArray[0] = programBlockBytes[i + 0];
            floatByteArray[1] = programBlockBytes[i + 1];
            floatByteArray[2] = programBlockBytes[i + 2];
            floatByteArray[3] = programBlockBytes[i + 3];
            floatByteArray[4] = programBlockBytes[i + 4];
            floatByteArray[5] = programBlockBytes[i + 5];
            floatByteArray[6] = programBlockBytes[i + 6];
            floatByteArray[7] = programBlockBytes[i + 7];

            // An all-0xFF field is blank flash and reads as 0.0 amp hours.
            if (!(floatByteArray[0] == 255 && floatByteArray[1] == 255 && floatByteArray[2] == 255 && floatByteArray[3] == 255 && floatByteArray[4] == 255 && floatByteArray[5] == 255 && floatByteArray[6] == 255 && floatByteArray[7] == 255))
            {
                try
                {
                    this.deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(floatByteArray);
                }
                catch
                {
                    this.deviceSettings.batteryAmpHours = 0.0;
                }
            }
            else
                this.deviceSettings.batteryAmpHours = 0.0;

            i = i + 8;

            this.deviceSettings.jobNumber = "";
            for (int k = 0; k < this.deviceSettings.JobNumberStringLength; k++)
            {
                if (programBlockBytes[i + k] != 255)
                {
                    this.deviceSettings.jobNumber += Convert.ToChar(programBlockBytes[i + k]);
                }
                else
                {
                    break;
                }
            }
            i = i + this.deviceSettings.JobNumberStringLength;

            this.deviceSettings.ticketNumber = "";
            for (int k = 0; k < this.deviceSettings.TicketNumberStringLength; k++)
            {
                if (programBlockBytes[i + k] != 255)
                {
                    this.deviceSettings.ticketNumber += Convert.ToChar(programBlockBytes[i + k]);
                }
                else
                {
                    break;
                }
            }
            i = i + this.deviceSettings.TicketNumberStringLength;

            // A blank temperature is stored as -999 and leaves jobTemperatureUnits as it was. Unit
            // byte 0 means Fahrenheit; any other value means Celsius.
            if (!(programBlockBytes[i] == 255 && programBlockBytes[i + 1] == 255 && programBlockBytes[i + 2] == 255 && programBlockBytes[i + 3] == 255))
            {
                //NOTE: we need to return the objection temperature whether it's positive or negative, since we expect a value from -46C to 85C all the time
                this.deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(programBlockBytes[i], programBlockBytes[i + 1], programBlockBytes[i + 2], programBlockBytes[i + 3]);
                if (programBlockBytes[i + 4] == 0)
                {
                    this.deviceSettings.jobTemperatureUnits = Gateway.languageResource.str_FahrenheitAbbr;
                }
                else
                {
                    this.deviceSettings.jobTemperatureUnits = Gateway.languageResource.str_CelsiusAbbr;
                }
            }
            else
            {
                this.deviceSettings.expectedJobTemperature = -999;
            }
            i = i + 5;

            //NOTE: date programmed
            floatByteArray = new byte[8];
            floatByteArray[0] = programBlockBytes[i + 0];
            floatByteArray[1] = programBlockBytes[i + 1];
            floatByteArray[2] = programBlockBytes[i + 2];
            floatByteArray[3] = programBlockBytes[i + 3];
            floatByteArray[4] = programBlockBytes[i + 4];
            floatByteArray[5] = programBlockBytes[i + 5];
            floatByteArray[6] = programBlockBytes[i + 6];
            floatByteArray[7] = programBlockBytes[i + 7];

            // Blank or undecodable dates become OA date 0.
            if (!(floatByteArray[0] == 255 && floatByteArray[1] == 255 && floatByteArray[2] == 255 && floatByteArray[3] == 255 && floatByteArray[4] == 255 && floatByteArray[5] == 255 && floatByteArray[6] == 255 && floatByteArray[7] == 255))
            {
                try
                {
                    this.deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(floatByteArray));
                }
                catch
                {
                    this.deviceSettings.dateProgrammed = DateTime.FromOADate(( 0.0));
                }
            }
            else
            {
                this.deviceSettings.dateProgrammed = DateTime.FromOADate(0.0);
            }
            i = i + 8;

            //NOTE: projected start date
            floatByteArray = new byte[8];
            floatByteArray[0] = programBlockBytes[i + 0];
            floatByteArray[1] = programBlockBytes[i + 1];
            floatByteArray[2] = programBlockBytes[i + 2];
            floatByteArray[3] = programBlockBytes[i + 3];
            floatByteArray[4] = programBlockBytes[i + 4];
            floatByteArray[5] = programBlockBytes[i + 5];
            floatByteArray[6] = programBlockBytes[i + 6];
            floatByteArray[7] = programBlockBytes[i + 7];

            if (!(floatByteArray[0] == 255 && floatByteArray[1] == 255 && floatByteArray[2] == 255 && floatByteArray[3] == 255 && floatByteArray[4] == 255 && floatByteArray[5] == 255 && floatByteArray[6] == 255 && floatByteArray[7] == 255))
            {
                try
                {
                    this.deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(floatByteArray));
                }
                catch
                {
                    this.deviceSettings.projectedStartDate = DateTime.FromOADate(0.0);
                }
            }
            else
            {
                this.deviceSettings.projectedStartDate = DateTime.FromOADate(0.0);
            }
            i = i + 8;

            //NOTE: calculate total samples of entire scheduler program
            for (int k = 1; k < this.deviceSettings.programSteps.Count; k++)
            {
                tempTotalSamples = tempTotalSamples + this.deviceSettings.programSteps[k - 1].totalSamples;
            }
            this.deviceSettings.cumulativeSamples = tempTotalSamples;

        }
        catch
        {
        }
    }

    /// <summary>
    /// Builds the 8192-byte program block that parseProgram reads back. It also trims the three
    /// strings in deviceSettings and shortens them to their field lengths.
    /// </summary>
    protected override byte[] programToBytes()
    {
        //NOTE: this conversion occurs at the highest level programming methods in genericTool
        byte[] programBlockBytes = new byte[blockSize];  // Program block.
        byte[] floatByteArray;
        programStep pStep;
        int i; // Byte counter.
        int j = 0; // Step counter.
        ulong myRunningTime = 0;
        programStep.SchedulerTrigger st;

        // Every byte starts as 0xFF. Unwritten fields then read back as blank flash, and the first
        // unused record ends the step list in parseProgram.
        for (i = 0; i < blockSize; i++)
        {
            programBlockBytes[i] = 255;
        }

        //NOTE: enter in the program steps
        for (i = 1; i <= this.deviceSettings.programSteps.Count; i++)
        {
            pStep = this.deviceSettings.programSteps[i - 1];

            // Mirrors the parse cap: records are written only while j ≤ numberOfProgramSteps + 1,
            // so 34 at most, and later steps are dropped.
            if (!(j > (this.numberOfProgramSteps + 1)))
            {
                // The last step gets no end time. Its time bytes stay 0xFF, which parseProgram
                // decodes as the largest four-byte tick count.
                if (i == this.deviceSettings.programSteps.Count)
                {
                    programBlockBytes[j * programStepSize] = 255;
                    programBlockBytes[j * programStepSize + 1] = 255;
                    programBlockBytes[j * programStepSize + 2] = 255;
                    programBlockBytes[j * programStepSize + 3] = 255;
                }
                else
                {
                    //NOTE: the only trigger is elapsed time
                    st = pStep.searchTrigger(0);
                    // Only elapsed-time triggers (type 0) are encoded. A step of another type hits
                    // continue before j advances, so no record is written for it and the next step
                    // takes its slot.
                    if (st.type == (int)triggerTypes.Duration)
                    {
                        // End times accumulate in ticks and are clamped to 4,294,967,295 so they
                        // fit four bytes. Example at 10 ticks per second: steps of 60 s and 120 s
                        // store 600 and 1800, and 1800 is written as 0x00 0x00 0x07 0x08.
                        // Convert.ToUInt64 rounds to the nearest tick and throws on a negative
                        // value.
                        myRunningTime = myRunningTime + Convert.ToUInt64((st.exitThreshold * this.timeIncrement));
                        if (myRunningTime > this.maximumIntervalDuration)
                        {
                            myRunningTime = this.maximumIntervalDuration;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    programBlockBytes[j * programStepSize] = Convert.ToByte((((myRunningTime) / (ulong)16777216) % 256));
                    programBlockBytes[j * programStepSize + 1] = Convert.ToByte((((myRunningTime) / (ulong)65536) % 256)); 
                    programBlockBytes[j * programStepSize + 2] = Convert.ToByte((((myRunningTime) / (ulong)256) % 256));
                    programBlockBytes[j * programStepSize + 3] = Convert.ToByte((((myRunningTime) / (ulong)1) % 256));
                }

                //NOTE: Time
                double rawSampleRate = pStep.sampleRate * this.timeIncrement;
                if (rawSampleRate < 1)
                {
                    rawSampleRate = 1;
                }
                
                // The rate is two bytes, most significant first, so at most 65,535 ticks; the 6000
                // s maximum rate is 60,000 ticks. Convert.ToInt32 rounds half to even, so 2.5
                // ticks becomes 2.
                programBlockBytes[j * programStepSize + 4] = Convert.ToByte((Convert.ToInt32(rawSampleRate) / 256) % 256);
                programBlockBytes[j * programStepSize + 5] = Convert.ToByte((Convert.ToInt32(rawSampleRate) % 256));

                // Filter and gain come from the tool-wide fields rather than from the step, so
                // every record carries the same values.
                programBlockBytes[j * programStepSize + 6] = Convert.ToByte((pressureFilter / 256) % 256);
                programBlockBytes[j * programStepSize + 7] = Convert.ToByte((pressureFilter % 256));

                programBlockBytes[j*programStepSize + 8] = Convert.ToByte((pressureGain % 256));

                programBlockBytes[j * programStepSize + 9] = Convert.ToByte((temperatureFilter / 256) % 256);
                programBlockBytes[j * programStepSize + 10] = Convert.ToByte((temperatureFilter % 256));

                programBlockBytes[j * programStepSize + 11] = 0;

                programBlockBytes[j * programStepSize + 12] = 0;

                programBlockBytes[j * programStepSize + 13] = 0;

                programBlockBytes[j * programStepSize + 14] = 0;

                // The mode byte is written into every record, but parseProgram and setMemoryMode
                // read it only from the first one.
                if (this.deviceSettings.IsContiguous)
                {
                    programBlockBytes[j * programStepSize + 15] = 0x01;
                }
                else
                {
                    programBlockBytes[j * programStepSize + 15] = 0x00;
                }

                j = j + 1;
            }
        }

        //NOTE: program custom user fields
        i = 4096;

        if (this.deviceSettings.batterySerialNumber != "")
        {
            this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Trim();
            //SID_DataSubmittal - Changed battery serial numnber to hold 60 instead of 20.
            if (this.deviceSettings.batterySerialNumber.Length > this.deviceSettings.BatterySerialStringLength) this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Substring(0, this.deviceSettings.BatterySerialStringLength);
            // Each char is stored as its low byte, so only chars up to 255 come back unchanged
            // through parseProgram.
            for (int k = 0; k < this.deviceSettings.batterySerialNumber.Length; k++)
            {
                programBlockBytes[i + k] = (byte)this.deviceSettings.batterySerialNumber[k];
            }
        }
        i = i + this.deviceSettings.BatterySerialStringLength;

        // The 8-byte amp-hour field is skipped and keeps its 0xFF fill.
        i = i + 8;

        if (this.deviceSettings.jobNumber != "")
        {
            this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Trim();
            //NOTE: SID_DataSubmittal - Changed job number to hold 64 instead of 20.
            if (this.deviceSettings.jobNumber.Length > this.deviceSettings.JobNumberStringLength) this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Substring(0, this.deviceSettings.JobNumberStringLength);
            for (int k = 0; k < this.deviceSettings.jobNumber.Length; k++)
            {
                programBlockBytes[i + k] = (byte)this.deviceSettings.jobNumber[k];
            }
        }
        i = i + this.deviceSettings.JobNumberStringLength;

        if (this.deviceSettings.ticketNumber != "")
        {
            this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Trim();
            //SID_DataSubmittal - Changed ticket number to hold 32 instead of 10.
            if (this.deviceSettings.ticketNumber.Length > this.deviceSettings.TicketNumberStringLength) this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Substring(0, this.deviceSettings.TicketNumberStringLength);
            for (int k = 0; k < this.deviceSettings.ticketNumber.Length; k++)
            {
                programBlockBytes[i + k] = (byte)this.deviceSettings.ticketNumber[k];
            }
        }
        i = i + this.deviceSettings.TicketNumberStringLength;

        //NOTE: skip over expected job temperature bytes
        i = i + 5;

        // A zero OA date is left as 0xFF fill, which parseProgram also reads as OA date 0.
        // BitConverter writes the double in the machine's byte order.
        if (this.deviceSettings.dateProgrammed.ToOADate() != 0)
        {
            floatByteArray = null;
            floatByteArray = BitConverter.GetBytes(this.deviceSettings.dateProgrammed.ToOADate());
            for (int k = 0; k < floatByteArray.Length; k++) programBlockBytes[i + k] = floatByteArray[k];
        }
        i = i + 8;

        if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
        {
            floatByteArray = null;
            if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
            {
                floatByteArray = BitConverter.GetBytes(this.deviceSettings.projectedStartDate.ToOADate());
                for (int k = 0; k < floatByteArray.Length; k++) programBlockBytes[i + k] = floatByteArray[k];
            }

        }
        i = i + 8;

        return programBlockBytes;
    }

    /// <summary>
    /// Classifies the first line of a block as memory is scanned in order. A job header starts a
    /// new job, an erased line ends the scan, and anything else extends the current job by one
    /// block.
    /// </summary>
    protected internal override void parseJobHeader(byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int sector, int block)
    {
        int i;
        int _chip;
        int _sector;
        int _block;

        //NOTE: only process 'Job Headers' if we read in exactly 1 'Line' of memory
        if(blockHeaderLine.Length >= this.lineSize)
        {
            // A job header has 0x37 in byte 0 and 0xFF in bytes 5 to 7.
            if ((blockHeaderLine[0] == 0x37) && blockHeaderLine[5] == 255 && blockHeaderLine[6] == 255 && blockHeaderLine[7] == 255)
            {
                //NOTE: entering a new job

                if (jobList.Count > 0)
                {
                    _chip = chip;
                    _sector = sector;
                    _block = block;
                    this.getPreviousChipSectorBlock(ref _chip, ref _sector, ref _block);

                    if (!this.jobList[this.jobList.Count - 1].chipSet.Contains(_chip))
                    {
                        this.jobList[this.jobList.Count - 1].chipSet.Add(_chip);
                    }
                    this.jobList[this.jobList.Count - 1].endChip = _chip;
                    this.jobList[this.jobList.Count - 1].endSector = _sector;
                    this.jobList[this.jobList.Count - 1].endBlock = _block;
                }
                else
                {
                    jobList = new List<job>();
                }

                job mySensorRunHeader = new job();
                mySensorRunHeader.jobIndex = this.jobList.Count;
                if (!mySensorRunHeader.chipSet.Contains(chip))
                {
                    mySensorRunHeader.chipSet.Add(chip);
                }
                mySensorRunHeader.startChip = chip;
                mySensorRunHeader.startSector = sector;
                mySensorRunHeader.startBlock = block;
                // The header block itself counts toward totalBlocks.
                mySensorRunHeader.totalBlocks = mySensorRunHeader.totalBlocks + 1;

                //NOTE: is it a valid job?
                i = this.dataBlockHeaderLength;
                // If the eight bytes after the 8-byte header are all 0xFF, the header has no data
                // and the job is marked invalid. It is still added to the list, so jobIndex
                // numbering stays continuous.
                if ((blockHeaderLine[i] == 255) && (blockHeaderLine[i + 1] == 255) && (blockHeaderLine[i + 2] == 255) && (blockHeaderLine[i + 3] == 255) && (blockHeaderLine[i + 4] == 255) && (blockHeaderLine[i + 5] == 255) && (blockHeaderLine[i + 6] == 255) && (blockHeaderLine[i + 7] == 255))
                {
                    mySensorRunHeader.invalidJob = true;
                }

                jobList.Add(mySensorRunHeader);
            }
            else if ((blockHeaderLine[0] == 255) && (blockHeaderLine[1] == 255) && (blockHeaderLine[2] == 255) && (blockHeaderLine[3] == 255) && (blockHeaderLine[4] == 255) && (blockHeaderLine[5] == 255) && (blockHeaderLine[6] == 255) && (blockHeaderLine[7] == 255))
            {
                keepLookingFlag = false;
                //NOTE: we are currently in the last block
                if (jobList.Count > 0)
                {
                    _chip = chip;
                    _sector = sector;
                    _block = block;
                    this.getPreviousChipSectorBlock(ref _chip, ref _sector, ref _block);

                    if (!this.jobList[this.jobList.Count - 1].chipSet.Contains(_chip))
                    {
                        this.jobList[this.jobList.Count - 1].chipSet.Add(_chip);
                    }
                    this.jobList[this.jobList.Count - 1].endChip = _chip;
                    this.jobList[this.jobList.Count - 1].endSector = _sector;
                    this.jobList[this.jobList.Count - 1].endBlock = _block;
                }
            }
            else
            {
                // A data block that appears before any header is ignored.
                if (jobList.Count > 0)
                {
                    //NOTE: incremented the total block count
                    jobList[jobList.Count - 1].totalBlocks = jobList[jobList.Count - 1].totalBlocks + 1;
                    if (!this.jobList[this.jobList.Count - 1].chipSet.Contains(chip))
                    {
                        this.jobList[this.jobList.Count - 1].chipSet.Add(chip);
                    }
                    this.jobList[this.jobList.Count - 1].endChip = chip;
                    this.jobList[this.jobList.Count - 1].endSector = sector;
                    this.jobList[this.jobList.Count - 1].endBlock = block;
                }
            }
        }
    }

    protected override bool parseCalibrations(byte[] calibrationBlock)
    {
        return this.parseCalibrationFileCoefficient(calibrationBlock);
    }

    protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
    {
        return this.calibrationCoefficientFileToBytes(calibrationObject);
    }

    protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
    {
        int i = this.dataBlockHeaderLength;
        List<sample> tempSampleList = new List<sample>(); //NOTE: to be used to properly analyze the aspirating hose compression
        long myOverFlowCounter = 0;

        //NOTE: by this point we should have already verified that we have a 'Data Block' since a 'Job Header' won't have any bytes past 'dataBlockHeadLength'
        while (i + this.sampleLength <= blockBytes.Length) //NOTE: only add sample if it's completely contained in the block boundary
        {
            // Slots still in the 0xFF fill are skipped and advance neither sampleCounter nor the
            // rollover count.
            if (isEmptySample(blockBytes, 0xFF, i, this.sampleLength) == false)
            {
                sample mySample = new sample(this.samplingCountBufferSize);
                myJob.sampleCounter++;

                //NOTE: every sampled data byte is a ticks previous count.  
                mySample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0x00, 0x00, blockBytes[i], blockBytes[i + 1]);
                // The timestamp in memory is a 16-bit tick count that rolls over, so 65,536 ticks
                // are added per rollover before dividing by timeIncrement.
                mySample.timeStamp_Seconds = ((myOverFlowCounter * (long)65536) + mySample.timeStampleBytes) / this.timeIncrement;

                if (myJob.samples.Count > 0)
                {
                    // myOverFlowCounter starts at zero on every call, so for each block it is
                    // rebuilt here by comparing with the last sample already in the job. Only a
                    // strictly earlier time counts as a rollover, so equal timestamps are kept as
                    // they are. Example at 10 ticks per second: the previous sample at raw 65530
                    // is 6553.0 s, and a new raw 4 gives 0.4 s; one rollover makes it (65536 + 4)
                    // / 10 = 6554.0 s.
                    while (mySample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                    {
                        myOverFlowCounter = myOverFlowCounter + 1;
                        mySample.timeStamp_Seconds = ((myOverFlowCounter * (long)65536) + mySample.timeStampleBytes) / this.timeIncrement;
                    }
                }

                //NOTE: to obtain a full ADC count from a 10-bit ADC value we must right-shift and mask the sample count manually
                mySample.rawPressure = myTypeConversion.assembleFourByteUInt(Convert.ToByte(blockBytes[i + 4] & 0x03), blockBytes[i + 2], blockBytes[i + 3], Convert.ToByte(blockBytes[i + 4] & 0xFC));
                mySample.rawTemperature = myTypeConversion.assembleFourByteUInt(Convert.ToByte(blockBytes[i + 7] & 0x03), blockBytes[i + 5], blockBytes[i + 6], Convert.ToByte(blockBytes[i + 7] & 0xFC));
               
                // Without calibration the sample keeps only raw counts and time, and it is still
                // added to the job.
                if (calibrationInfo != null)
                {
                    this.jobRawToReal_PT(ref myJob, ref mySample, calibrationInfo, jobFileSettings);
                }

                myJob.samples.Add(mySample);
                // tempSampleList holds only this block's samples, while myJob.samples collects
                // samples from every block of the job.
                tempSampleList.Add(mySample);
            }

            i = i + this.sampleLength;
        }

        return tempSampleList;
    }

    protected override void setMemoryMode(byte[] response)
    {
        if (this.memoryModeFlag)
        {
            // A reply shorter than 16 bytes, like memoryModeFlag being off, defaults to
            // contiguous.
            if (response.Length > 15)
            {
                if (response[15] == 0)
                {
                    this.deviceSettings.IsRedundant = true;
                }
                else
                {
                    this.deviceSettings.IsContiguous = true;
                }
            }
            else
            {
                this.deviceSettings.IsContiguous = true;
            }
        }
        else
        {
            this.deviceSettings.IsContiguous = true;
        }
    }

    /// <summary>
    /// Decodes a live sample reply. Unlike a memory sample, temperature comes before pressure and
    /// each is four whole bytes. A null reply, or one shorter than 10 bytes, leaves all three refs
    /// unchanged.
    /// </summary>
    protected override void parseSampleBytes(byte[] response, ref uint rawTemperature, ref uint rawPressure, ref ulong timeCount)
    {
        if (response != null)
        {
            if (response.Length > 9)
            {
                rawTemperature = myTypeConversion.assembleFourByteUInt(response[0], response[1], response[2], response[3]);
                rawPressure = myTypeConversion.assembleFourByteUInt(response[4], response[5], response[6], response[7]);
                timeCount = myTypeConversion.assembleFourByteUInt(0, 0, response[8], response[9]);
                // This is integer division, so the count is cut to whole seconds: 125 ticks at 10
                // ticks per second gives 12.
                timeCount = Convert.ToUInt64(timeCount / Convert.ToUInt64(this.timeIncrement));
            }
        }
    }

    protected override bool isToolDataBlock(int chip, int sector, int block)
    {
        bool isToolDataBlock = true;

        // Blocks below dataStartBlock in sector 0 of chips 0 and 1, the first chip of each set,
        // hold reserved tool data. The same block numbers on any other chip or sector are data.
        if ((chip == chipSetList[0][0] && sector == 0 && block < this.dataStartBlock) || (chip == chipSetList[1][0] && sector == 0 && block < this.dataStartBlock))
        {
            isToolDataBlock = false;  // These blocks are reserved for misc stuff.
        }

        return isToolDataBlock;
    }

    /// <summary>
    /// Status byte 4: 255 counts a working sector, 0 a bad or missing one, and any other value an
    /// unknown sector that also counts as a failure. With formatRepliesFlag_Counter off, neither
    /// counter changes.
    /// </summary>
    protected override void processFormatFlashResponse(byte[] bytePacket, ref int formatSuccessCounter, ref int formatFailCounter, ref string statusMessage)
    {
        if (this.formatRepliesFlag_Counter)
        {
            if (Convert.ToInt16(bytePacket[4]) == 255)
            {
                formatSuccessCounter = formatSuccessCounter + 1;
                statusMessage = "Functioning Sector";
            }
            else
                if (Convert.ToInt16(bytePacket[4]) == 0)
            {
                formatFailCounter = formatFailCounter + 1;
                statusMessage = "Bad or Missing Sector";
            }
            else
            {
                formatFailCounter = formatFailCounter + 1;
                statusMessage = "Unknown Sector";
            }
        }
        else
        {
            statusMessage = "This Device does not support format responses";
        }
    }

    /// <summary>
    /// Status byte 4: 255 is a pass, 0xEE a fail, 0 a bad response. A null packet fails and leaves
    /// statusMessage unchanged.
    /// </summary>
    protected override bool processDiagnostic_RTCTest(byte[] bytePacket, ref string statusMessage)
    {
        bool pass = false;

        if (this.diagnosticsFlag)
        {
            try
            {
                if (bytePacket != null)
                {
                    if (Convert.ToInt16(bytePacket[4]) == 255)
                    {
                        pass = true;
                        statusMessage = "STATUS: Pass RTC Diagnostic Test";
                    }
                    else if (Convert.ToInt16(bytePacket[4]) == 0xEE)
                    {
                        pass = false;
                        statusMessage = "STATUS: Fail RTC Diagnostic Test";
                    }
                    else if (Convert.ToInt16(bytePacket[4]) == 0)
                    {
                        pass = false;
                        statusMessage = "STATUS: Bad RTC Diagnostic Response";
                    }
                    else
                    {
                        pass = false;
                        statusMessage = "Unknown Diagnostic Response";
                    }
                }
                else
                {
                    pass = false;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                pass = false;
            }
        }
        else
        {
            pass = false;
        }

        return pass;
    }

    /// <summary>
    /// Rebuilds frames byte by byte in globalTempList across calls. While ackState is false the
    /// next frame is taken as the acknowledge, and later frames as responses. The RTC test sends
    /// two responses: an initial one with status 0, then the result. After the result, ackState and
    /// initialRTCResponseRecieved are reset for the next test.
    /// </summary>
    protected override void _toolDiagnosticsResponseHandler(byte[] msg, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref bool recState)
    {
        //Receive the messages with a handler
        receiveMessageStatusList.Add("Diagnostic Response");
        for (int i = 0; i < msg.Length; i++)
        {
            globalTempList.Add(msg[i]);
            if (!this.ackState)
            {
                // Resync: until the buffer begins with 0x37, every byte is discarded.
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    // RESYNC as needed
                }
                else
                {
                    // Byte 3 is the payload count, and a frame is complete at count + 4 bytes.
                    // Example: a count of 2 gives a 6-byte frame with the status in byte 4.
                    if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                    {
                        receiveMessageStatusList.Add("FULL Acknowledge Received");
                        //NOTE: When the checksum is matched and data has been validated a flag will be set true and the ackState will update
                        byte[] bytePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                        for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                        {
                            bytePacket[k] = globalTempList[k];
                        }
                        //NOTE: bytePacket (what once was temp list) now has the data to be checked.
                        if (myChecksum.checkXOR(bytePacket))
                        {
                            this.ackState = true;
                            receiveMessageStatusList.Add("GOOD Acknowledge Checksum");
                            globalTempList.Clear();
                        }
                        else
                        {
                            receiveMessageStatusList.Add("BAD Acknowledge Checksum");
                            mostRecentCommunicationFailureMessage = Gateway.languageResource.str_InvalidAcknowledgeChecksum;
                            recState = false;
                            return;
                        }
                    }
                    else
                    {
                        // Set on every byte that does not finish a frame, so it remains as the
                        // failure message if the stream stops mid-frame.
                        mostRecentCommunicationFailureMessage = Gateway.languageResource.str_IncompleteAcknowledge;
                    }
                }
            }
            else
            {
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    // RESYNC as needed
                }
                else
                {
                    if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                    {
                        receiveMessageStatusList.Add("GOOD Response Checksum");
                        //NOTE: When the checksum is matched and data has been validated a flag will be set true and the ackState will update
                        byte[] bytePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                        for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                        {
                            bytePacket[k] = globalTempList[k];
                        }
                        //NOTE: bytePacket (what once was temp list) now has the data to be checked.
                        string statusMessage = "";

                        if (myChecksum.checkXOR(bytePacket))
                        {
                            receiveMessageStatusList.Add("GOOD Response Checksum");

                            //NOTE: MegaQuartz calls the diagnostict response RTC_Enable/Disable.  The response will come after the 
                            //      initial command with a status of 0.  The second response will come after the RTC has been 
                            //      toggled
                            if (!this.initialRTCResponseRecieved)
                            {
                                // An initial-phase frame whose status is not 0 does not advance
                                // the state and is cleared below.
                                if (Convert.ToInt16(globalTempList[4]) == 0)
                                {
                                    receiveMessageStatusList.Add("Initial Real Time Clock Response Recieved");
                                    receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(bytePacket, " "));

                                    this.initialRTCResponseRecieved = true;
                                    globalTempList.Clear();
                                }
                            }
                            else
                            {
                                globalRecieveBuffer = bytePacket;
                                this.processDiagnostic_RTCTest(bytePacket, ref statusMessage);
                                receiveMessageStatusList.Add(statusMessage);
                                receiveMessageStatusList.Add("Processed Reply: " + myTypeConversion.ByteArrayToHexString(bytePacket, " "));

                                recState = true;

                                //NOTE: MegaQuartz will not recieve a confirmation of completion.
                                this.initialRTCResponseRecieved = false;
                                this.ackState = false;
                            }
                        }
                        else
                        {
                            recState = false;
                            receiveMessageStatusList.Add("BAD Response Checksum");
                            mostRecentCommunicationFailureMessage = Gateway.languageResource.str_InvalidResponseChecksum;

                            return;
                        }

                        receiveMessageStatusList.Add("");
                        globalTempList.Clear();
                    }
                    else
                    {
                        mostRecentCommunicationFailureMessage = Gateway.languageResource.str_IncompleteResponse;
                    }

                }
            }
        }
    }

    /// <summary>
    /// Uses the same framing and resync as _toolDiagnosticsResponseHandler. After the acknowledge,
    /// every valid response is one sector result counted by processFormatFlashResponse, and a
    /// response with a bad checksum counts as a failure.
    /// </summary>
    protected override void _formatFlashResponseHandler(byte[] message, ref byte[] globalRecieveBuffer, ref List<string> receiveMessageStatusList, ref int formatSuccessCounter, ref int formatFailCounter, ref bool recState)
    {
        //NOTE: Receive the messages with a handler
        string statusMessage = "";
        for (int i = 0; i < message.Length; i++)
        {
            globalTempList.Add(message[i]);
            if (!this.ackState)
            {
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    // RESYNC as needed
                }
                else
                {
                    if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                    {
                        receiveMessageStatusList.Add("FULL Acknowledge Received");
                        //NOTE: When the checksum is matched and data has been validated a flag will be set true and the ackState will update
                        byte[] bytePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                        for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                        {
                            bytePacket[k] = globalTempList[k];
                        }
                        //NOTE: bytePacket (what once was temp list) now has the data to be checked.

                        if (myChecksum.checkXOR(bytePacket))
                        {
                            this.ackState = true;
                            receiveMessageStatusList.Add("GOOD Acknowledge Checksum");
                            globalTempList.Clear();
                        }
                        else
                        {
                            receiveMessageStatusList.Add("BAD Acknowledge Checksum");
                            mostRecentCommunicationFailureMessage = Gateway.languageResource.str_InvalidAcknowledgeChecksum;
                            recState = false;
                            // On a bad acknowledge both the buffer and ackState are reset, so the
                            // next bytes start a fresh acknowledge.
                            this.ackState = false;
                            globalTempList.Clear();

                            return;
                        }
                    }
                    else
                    {
                        mostRecentCommunicationFailureMessage = Gateway.languageResource.str_IncompleteAcknowledge;
                    }
                }
            }
            else
            {
                if (globalTempList[0] != 0x37)
                {
                    globalTempList.Clear();
                    // RESYNC as needed
                }
                else
                {
                    if (globalTempList.Count > 3 && globalTempList.Count == Convert.ToInt16(globalTempList[3]) + 4)
                    {
                        receiveMessageStatusList.Add("FULL Response Received");
                        //NOTE: When the checksum is matched and data has been validated a flag will be set true and the ackState will update
                        byte[] bytePacket = new byte[Convert.ToInt16(globalTempList[3]) + 4];
                        for (int k = 0; k < Convert.ToInt16(globalTempList[3]) + 4; k++)
                        {
                            bytePacket[k] = globalTempList[k];
                        }

                        //NOTE: bytePacket (what once was temp list) now has the data to be checked.
                        if (myChecksum.checkXOR(bytePacket))
                        {
                            receiveMessageStatusList.Add("GOOD Response Checksum");
                            globalRecieveBuffer = bytePacket;
                            this.processFormatFlashResponse(bytePacket, ref formatSuccessCounter, ref formatFailCounter, ref statusMessage);
                            receiveMessageStatusList.Add(statusMessage);
                            recState = true;
                        }
                        else
                        {
                            receiveMessageStatusList.Add("BAD Response Checksum");
                            mostRecentCommunicationFailureMessage = Gateway.languageResource.str_InvalidResponseChecksum;
                            formatFailCounter = formatFailCounter + 1;
                            recState = false;

                            return;
                        }
                        receiveMessageStatusList.Add("");
                        globalTempList.Clear();
                    }
                    else
                    {
                        mostRecentCommunicationFailureMessage = Gateway.languageResource.str_IncompleteResponse;
                    }

                }

            }
        }
    }

    protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: For MegaQuartz TN 27 deprecates the use of this command.
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        byte[] msg = new byte[9];
        // Outgoing frame: 0xFF 0xFF, 0x37, the command byte, a count of the bytes from index 5 up
        // to the last parameter, 0x00, any parameters, the fixed 0xA8 0x55, and then an XOR
        // checksum appended from index 2. Here the count 3 covers 0x00, 0xA8 and 0x55.
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x02;
        msg[4] = 0x03;
        msg[5] = 0x00;
        msg[6] = 0xA8;
        msg[7] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _eraseSectorCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: In SD3 a chip = 0-5, sector = 0-3, block = 0-255
        byte[] msg;

        int chipSelect = 0x01;
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;

        //NOTE: MegaBits requires that the sector be virtualized between chips to get 4 sectors per chip vs 8 sectors on the first chip
        //      For programming convenience chip and sector are passed by seperate variables, however, it must be x8 and x4 in
        //      order to successfully write to the virtual chip
        sector = (chip * this.numberOfSectors) + sector;

        //NOTE: see what chip to select
        switch (chip)
        {
            case 0:
                chipSelect = 0x01;
                break;
            case 1:
                chipSelect = 0x02;
                break;
            case 2:
                chipSelect = 0x04;
                break;
            case 3:
                chipSelect = 0x08;
                break;
            case 4:
                chipSelect = 0x10;
                break;
            case 5:
                chipSelect = 0x20;
                break;
            case 6:
                chipSelect = 0x40;
                break;
            case 7:
                chipSelect = 0x80;
                break;
            default:
                break;
        }
        
        msg = new byte[13];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x04;
        msg[4] = 0x07;
        msg[5] = 0x00;

        msg[6] = Convert.ToByte((chipSelect / 1) % 256);   // Register 0.

        // Only the top address byte is sent for an erase and the two lower bytes are always zero,
        // so erase addresses move in 65,536-byte steps of eight blocks. Example: model 39, chip 1,
        // sector 1, block 40 gives virtual sector 5 and 10,813,440 bytes, so msg[7] = 165, and
        // blocks 40 to 47 all produce that same byte.
        msg[7] = Convert.ToByte((((sector * (256 * 8192)) + (block * 8192)) / 65536) % 256);   // Register 0.
        msg[8] = 0x00;   // Register 1.
        msg[9] = 0x00;   // Register 2.

        msg[10] = 0xA8;
        msg[11] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _formatFlashCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: OK for MegaQuartz
        responseTypeEnumeration = 4;
        minimumBytesToExpect = 1;

        byte[] msg;
        msg = new byte[9];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x08;
        msg[4] = 0x03;
        msg[5] = 0x00;
        msg[6] = 0xA8;
        msg[7] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: OK
        byte[] msg;
        int chipSelect = 0x01;
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;

        //NOTE: MegaBits requires that the sector be virtualized between chips to get 4 sectors per chip vs 8 sectors on the first chip
        //      For programming convenience chip and sector are passed by seperate variables, however, it must be x8 and x4 in
        //      order to successfully write to the virtual chip
        sector = (chip * this.numberOfSectors) + sector;

        //NOTE: see what chip to select
        switch (chip)
        {
            case 0:
                chipSelect = 0x01;
                break;
            case 1:
                chipSelect = 0x02;
                break;
            case 2:
                chipSelect = 0x04;
                break;
            case 3:
                chipSelect = 0x08;
                break;
            case 4:
                chipSelect = 0x10;
                break;
            case 5:
                chipSelect = 0x20;
                break;
            case 6:
                chipSelect = 0x40;
                break;
            case 7:
                chipSelect = 0x80;
                break;
            default:
                break;
        }
        msg = new byte[13];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x10;
        msg[4] = 0x07;
        msg[5] = 0x00;
        msg[6] = Convert.ToByte((chipSelect / 1) % 256);   // Register 0x0.

        msg[7] = Convert.ToByte((sector * (256 * 8192) + block * 8192 + page * 512 + line * 64) / 65536 % 256);   // Register 0x1.
        msg[8] = Convert.ToByte((sector * (256 * 8192) + block * 8192 + page * 512 + line * 64) / 256 % 256);   // Register 0x2.
        msg[9] = Convert.ToByte((sector * (256 * 8192) + block * 8192 + page * 512 + line * 64) / 1 % 256);   // Register 0x3.

        msg[10] = 0xA8;
        msg[11] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _writeLineCommand(int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        byte[] msg;

        int chipSelect = 0x01;
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;

        //NOTE: MegaBits requires that the sector be virtualized between chips to get 4 sectors per chip vs 8 sectors on the first chip
        //      For programming convenience chip and sector are passed by seperate variables, however, it must be x8 and x4 in
        //      order to successfully write to the virtual chip
        sector = (chip * this.numberOfSectors) + sector;

        //NOTE: see what chip to select
        switch (chip)
        {
            case 0:
                chipSelect = 0x01;
                break;
            case 1:
                chipSelect = 0x02;
                break;
            case 2:
                chipSelect = 0x04;
                break;
            case 3:
                chipSelect = 0x08;
                break;
            case 4:
                chipSelect = 0x10;
                break;
            case 5:
                chipSelect = 0x20;
                break;
            case 6:
                chipSelect = 0x40;
                break;
            case 7:
                chipSelect = 0x80;
                break;
            default:
                break;
        }
        
        msg = new byte[77];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x20;
        // 0x47 = 71: the 7 command bytes plus 64 data bytes.
        msg[4] = 0x47;
        msg[5] = 0x00;
        msg[6] = Convert.ToByte((chipSelect / 1) % 256);   // Register 0x0.

        msg[7] = Convert.ToByte((sector * (256 * 8192) + block * 8192 + page * 512 + line * 64) / 65536 % 256);   // Register 0x1.
        msg[8] = Convert.ToByte((sector * (256 * 8192) + block * 8192 + page * 512 + line * 64) / 256 % 256);   // Register 0x2.
        msg[9] = Convert.ToByte((sector * (256 * 8192) + block * 8192 + page * 512 + line * 64) / 1 % 256);   // Register 0x3.

        msg[10] = 0xA8;
        msg[11] = 0x55;

        // Data shorter than 64 bytes is padded with 0x00, and longer data is cut at 64 bytes.
        if (dataArray.Length < 64)
        {
            for (int i = 0; i < dataArray.Length; i++)
            {
                msg[12 + i] = dataArray[i];
            }
            for (int i = dataArray.Length; i < 64; i++)
            {
                msg[12 + i] = 0x00;
            }
        }
        else
        {
            for (int i = 0; i < 64; i++)
            {
                msg[12 + i] = dataArray[i];
            }
        }

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        byte[] msg;

        int chipSelect = 0x01;
        responseTypeEnumeration = 2;
        // A block read waits for the whole 8192-byte block plus one more byte.
        minimumBytesToExpect = this.blockSize + 1;

        //NOTE: MegaBits requires that the sector be virtualized between chips to get 4 sectors per chip vs 8 sectors on the first chip
        //      For programming convenience chip and sector are passed by seperate variables, however, it must be x8 and x4 in
        //      order to successfully write to the virtual chip
        sector = (chip * this.numberOfSectors) + sector;

        //NOTE: see what chip to select
        switch (chip)
        {
            case 0:
                chipSelect = 0x01;
                break;
            case 1:
                chipSelect = 0x02;
                break;
            case 2:
                chipSelect = 0x04;
                break;
            case 3:
                chipSelect = 0x08;
                break;
            case 4:
                chipSelect = 0x10;
                break;
            case 5:
                chipSelect = 0x20;
                break;
            case 6:
                chipSelect = 0x40;
                break;
            case 7:
                chipSelect = 0x80;
                break;
            default:
                break;
        }

        msg = new byte[13];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x40;
        msg[4] = 0x07;
        msg[5] = 0x00;
        msg[6] = Convert.ToByte((chipSelect / 1) % 256);   // Register 0.

        // Page and line are zero here, so the address is always the start of a block and msg[9] is
        // always 0.
        msg[7] = Convert.ToByte(((sector * (256 * 8192) + block * 8192)) / 65536 % 256);   // Register 0.
        msg[8] = Convert.ToByte(((sector * (256 * 8192) + block * 8192)) / 256 % 256);   // Register 1.
        msg[9] = Convert.ToByte(((sector * (256 * 8192) + block * 8192)) / 1 % 256);   // Register 2.

        msg[10] = 0xA8;
        msg[11] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _getMemorySizeCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: OK for MegaQuartz
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        byte[] msg = new byte[9];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x80;
        msg[4] = 0x03;
        msg[5] = 0x00;
        msg[6] = 0xA8;
        msg[7] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _testRealTimeClockCommand(byte RTCFlags, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: OK for MegaQuartz
        responseTypeEnumeration = 3;
        minimumBytesToExpect = 1;
        byte[] msg = new byte[10];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x69;
        msg[4] = 0x04;
        msg[5] = 0x00;
        msg[6] = RTCFlags;
        msg[7] = 0xA8;
        msg[8] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _bootloaderCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: added for MegaQuartz, create a feature for a bootloader for MQ
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;

        byte[] msg = new byte[9];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0x96;
        msg[4] = 0x03;
        msg[5] = 0x00;
        msg[6] = 0xA8;
        msg[7] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _readEntireEEPROMCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: added for MegaQuartz, create a feature for EEPROM read/write and programming
        responseTypeEnumeration = 1;
        // At least 256 bytes are expected back.
        minimumBytesToExpect = 256;

        byte[] msg = new byte[9];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0xBA;
        msg[4] = 0x03;
        msg[5] = 0x00;
        msg[6] = 0xA8;
        msg[7] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }

    protected override byte[] _readEEPROMByteCommand(int address, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: added for MegaQuartz, create a feature for EEPROM read/write and programming
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;

        byte[] msg = new byte[10];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0xBB;
        msg[4] = 0x04;
        msg[5] = 0x00;
        // Only the low 8 bits of the address are sent, so 0x1A3 addresses 0xA3.
        msg[6] = Convert.ToByte((address & 0x00FF));
        msg[7] = 0xA8;
        msg[8] = 0x55;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }


    protected override byte[] _writeEEPROMByteCommand(int address, byte data, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //NOTE: added for MegaQuartz, create a feature for EEPROM read/write and programming
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;

        byte[] msg = new byte[11];
        msg[0] = 0xFF;
        msg[1] = 0xFF;
        msg[2] = 0x37;
        msg[3] = 0xBC;
        msg[4] = 0x05;
        msg[5] = 0x00;
        msg[6] = Convert.ToByte((address & 0x00FF));
        msg[7] = 0xA8;
        msg[8] = 0x55;
        // The data byte comes after the 0xA8 0x55 trailer and is included in the count of 5.
        msg[9] = data;

        msg = myChecksum.appendXORchecksum(msg, 2);

        return msg;
    }
}
