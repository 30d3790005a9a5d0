/*
 * Models a single-chip memory tool. It fixes the flash geometry and limits at construction,
 * converts a program of sampling steps to and from an 8192-byte flash block, decodes recorded data
 * blocks into samples, and walks block headers to group blocks into jobs. It also builds the
 * serial command packets that read, write and erase flash and EEPROM. Both constructors run
 * initialization first, because the parsers and command builders read the sizes, offsets and flags
 * it stores in inherited fields. Program and sample parsing scale counts by the timeIncrement set
 * there. The command builders turn chip, sector, block, page and line into a flat byte address
 * using the same 8192-byte block and 512-byte page sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using Gateway.Device_Classes.Memory_Tools;


namespace Gateway.Device_Classes.Memory_Tools;
/// <summary>
/// Supplies, through overrides of genericMemoryTool members, the geometry, program block layout,
/// sample layout and command packets for this board type.
/// </summary>
class HalfInchTool : genericMemoryTool
{
    #region constructor

    /// <summary>
    /// Builds a tool from device parameters only, with no UI or serial callbacks passed to the
    /// base; unlike the other constructor it never assigns communicationBaudRate.
    /// </summary>
    public HalfInchTool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
    }
    
    /// <summary>
    /// Hands the UI callbacks and serial settings to the base class, then runs initialization, and
    /// finally stores the baud rate, which initialization does not touch.
    /// </summary>
    public HalfInchTool(
        Action<string> serialPortMessageCallBack,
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
        double temperatureOverratingTolerance): 
        base (
            serialPortMessageCallBack,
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
            samplingCountBufferSize
        )
    {
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        this.communicationBaudRate = communicationBaudRate;
    }
    /// <summary>
    /// Sets the geometry, limit, layout and feature fields from fixed values plus the given device
    /// parameters. Several fields are derived from ones set earlier (numberOfSectors feeds
    /// formatTimeOut, blockSize feeds maximumToolHistoryEntries), so the order of assignments
    /// matters when editing.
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
        // firmwareDateEncoding is read as an OLE Automation date, a day count from 30 December
        // 1899, so 0 gives that date itself.
        this.firmwareDate = DateTime.FromOADate(firmwareDateEncoding);
        this.boardType = deviceResource.halfInch;
        numberOfChips = 1;
        // Capacity is 2^model bytes split into 2 MiB sectors of 256 blocks of 8192 bytes. Model 24
        // gives 16777216 / 8192 / 256 = 8 sectors and model 21 gives 1. Model 20 gives 0.5, which
        // Math.Round rounds to even, 0, so the check below raises it to 1.
        numberOfSectors = Convert.ToInt32(Math.Round(Math.Pow(2, model) / 8192 / 256));
        if (numberOfSectors < 1)            // model 0? sectors shouldn't be 0 so set back to 1
        { numberOfSectors = 1; }            
        // The sizes below nest exactly: 8 lines of 64 bytes make a 512-byte page, and 16 pages
        // make an 8192-byte block. The command builders use these same multipliers when computing
        // addresses.
        numberOfBlocks = 256;
        numberOfPages = 16;
        numberOfLines = 8;
        // Blocks 0 to 7 of the first sector are reserved. isToolDataBlock reports them as non-data
        // blocks, and the block addresses assigned below all fall in this range.
        dataStartBlock = 8;
        blockSize = 8192;           //bytes per block
        pageSize = 512;             //bytes per page
        lineSize = 64;              //bytes per line
        eepromSize = 0;
        eraseBlockChunk = 8;
        chipSetList = new List<List<int>>();
        chipSetList.Add(new List<int>());
        chipSetList[0].Add(0);
        memoryCapacityDivider_Backup = 1;
        toolDataSector = 0;
        // Matches the layout parsed in parseJobBlock: an 8192-byte block minus its 8-byte header
        // holds (8192 - 8) / 8 = 1023 samples of 8 bytes.
        totalSamplesPerBlock = 1023;
        pressureGain = 3;
        temperatureGain = 0;
        //
        // block allocation //
        //
        badBlockTable_BlockAddress = 0;
        // Fixed block numbers of the reserved areas inside the first sector, all below
        // dataStartBlock.
        calibrations_BlockAddress = 1;
        programInfo_BlockAddress = 2;
        deviceInfo_BlockAddress = 3;
        toolHistory_BlockAddress = 4;
        jobStartTime_BlockAddress = 5;      
        memoryMode_BlockAddress = -1;       //not applicable

        timeIncrement = 1;              
        minimumSampleRate = 1;
        maximumSampleRate = 65534;
        // Largest unsigned 32-bit value. This is the width programToBytes writes for a step's
        // cumulative end count, and it clamps that count to this value.
        maximumIntervalDuration = 4294967295;
        formatSectorTime = 15;              //in seconds
        // _formatFlash treats this value as minutes. With 8 sectors it is 1 * 8 * 15 = 120, which
        // gives a 7200-second wait and progress scale.
        formatTimeOut = numberOfChips * numberOfSectors * formatSectorTime;
        sampleCapacity = calculateSampleCapacity();
        programStepSize = 16;               //bytes
        // parseProgram and programToBytes stop once the step index passes numberOfProgramSteps +
        // 1. At most 19 records of 16 bytes therefore fit, well below the metadata that starts at
        // offset 4096.
        numberOfProgramSteps = 17;
        maximumTriggersPerStep = 1;
        // Only one trigger type is offered: the elapsed-time entry, mapped to 0.
        triggerTypesDictionary = new Dictionary<string, int>();
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_ElaspedTime, 0);
        // Each recorded sample is 8 bytes and each data block starts with an 8-byte header, as
        // parseJobBlock and parseJobHeader expect.
        sampleLength = 8;
        dataBlockHeaderLength = 8;
        rawPressureSampleSize_ToolHistory = 3;
        rawTemperatureSampleSize_ToolHistory = 3;
        // Each history entry takes 3 * 4 + 3 * 4 + 12 = 36 bytes, so one 8192-byte block holds
        // 8192 / 36 = 227 entries under integer division. The catch falls back to 1 if the
        // division throws.
        try
        { maximumToolHistoryEntries = blockSize / ((rawPressureSampleSize_ToolHistory * 4) + (rawTemperatureSampleSize_ToolHistory * 4) + 12); }
        catch
        { maximumToolHistoryEntries = 1; }
        currentDrawFile = new HalfInchCurrentDrawFile();
        totalLogTime = "";
        // memoryModeFlag being false sends setMemoryMode to its contiguous branch.
        // datFileCompatible being true decides the algorithm index just below.
        voltageFileFlag = false;
        memoryModeFlag = false;
        sroFlag = false;
        toolHistoryFlag = true;
        jobStartTimeFlag = true;
        diagnosticsFlag = true;
        formatRepliesFlag_Counter = false;
        formatRepliesFlag_Boolean = false;
        datFileCompatible = true;

        coefficientFileCompatible = false;
        coefficientLock = false;
        deviceSamplingRunTimeFlag = false;       
        autoStartFlag = false;
        eepromCalibrationTrigger = false;
        
        // datFileCompatible was set true a few lines up, so the given algorithmSelectionIndex is
        // kept; the zero branch runs only if that assignment changes.
        if (!datFileCompatible)
        {
            this.algorithmSelectionIndex = 0;
        }
        else
        {
            this.algorithmSelectionIndex = algorithmSelectionIndex;
        }

        // These lists start empty. jobStartTimeBlockSet lists block 5, the same block as
        // jobStartTime_BlockAddress.
        toolHistoryList = new List<historyEntry>();
        jobStartTimeList = new List<double>();
        jobStartTimeBlockSet = new List<int>();
        jobStartTimeBlockSet.Add(5);
        test_RealTimeClock = false;
        test_AtoDConverter = true;
    }

    #endregion

    /// <summary>
    /// Ignores redundantMode and returns the capacity computed by calculateSampleCapacity during
    /// initialization. The result changes only if sampleCapacity is reassigned.
    /// </summary>
    public override ulong getSampleCapacity(bool redundantMode)
    {
        return sampleCapacity;
    }

    /// <summary>
    /// Asks the user to confirm, opens the port if needed, and sends the format command. It then
    /// blocks for the full formatTimeOut while updating the progress bar and status text. Returns
    /// true on completion and also when the user declines (with cancelRequested set). Returns false
    /// when the port cannot be opened or the command send fails.
    /// </summary>
    protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
    {
        bool formatFlashSuccessful = false;
        bool proceed = false;
        // formatTimeOut is in minutes here; multiplying by 60 gives the seconds that scale the
        // progress bar, so 120 becomes 7200.
        float formatFlashTimeoutInSeconds = formatTimeOut * 60;
        TimeSpan myTime = new TimeSpan();
        TimeSpan elapsedTime;
        // let user know that it will take a while
        if (setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_FormatConfirmNoRestore + '\r' + '\r' + Gateway.languageResource.str_doYouWishToProceed, (int)messageBoxType.okCancel))
        {
            cancelRequested = false;
            // When the caller already holds the channel open, this method neither opens nor closes
            // the port. Otherwise it opens the port here and closes it after the format attempt.
            if (channelOpen)
            { proceed = true; }
            else
            {
                // ask our super class to open com port
                if (openComPort(comPortNumber, false))
                { proceed = true; }
                else
                { proceed = false; }
            }

            if (proceed)
            {
                // send format command //
                if (_sendData(comPortNumber, _formatFlashCommand(out responseTypeEnumeration, out bytesToExpect), "Format Flash", responseWaitTime, 0, 0, true))
                {

                    // start elapsed timer
                    elapsedTimeStopwatch.Reset();
                    // The stopwatch is reset before starting so that progress and remaining time
                    // measure only this format.
                    elapsedTimeStopwatch.Start();
                    // wait for format
                    do
                    {
                        // get elapsed time
                        elapsedTime = elapsedTimeStopwatch.Elapsed;

                        // update progress bar
                        updateProgressBar(Convert.ToInt16((elapsedTime.TotalSeconds / formatFlashTimeoutInSeconds) * 100));
                        // Lets the Windows Forms message loop repaint the progress bar and status
                        // while this loop holds the UI thread.
                        Application.DoEvents();

                        myCommonUtils.timeOutTicks(1000);

                        // Remaining time is the full formatTimeOut minus elapsed time; for 120
                        // minutes, after 30 seconds it shows 01:59:30.
                        myTime = new TimeSpan(0, formatTimeOut, 0);
                        myTime = myTime.Subtract(elapsedTimeStopwatch.Elapsed);
                        setToolStripStatus(Gateway.languageResource.str_FormattingMemory + ". " + Gateway.languageResource.str_EstimatedCompletionTime + ": " + string.Format("{0:00}", myTime.Hours) + ':' + string.Format("{0:00}", myTime.Minutes) + ':' + string.Format("{0:00}", myTime.Seconds), (int)myDelegateClass.toolStripStyle.Default);

                        // The loop ends only when elapsed time passes formatTimeOut minutes. No
                        // device reply is read in between, so the wait is always the full
                        // estimate.
                        elapsedTime = elapsedTimeStopwatch.Elapsed;
                    } while (elapsedTime.TotalSeconds <= formatTimeOut * 60);


                    // Success here means the command send succeeded and the wait finished, not
                    // that the device reported the format done.
                    formatFlashSuccessful = true;
                    setToolStripStatus(Gateway.languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);                    
                }
                else
                {
                    setToolStripStatus(Gateway.languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                }
                // The port is closed only when this method opened it.
                if (!channelOpen)
                {
                    closeComPort();
                }

            }
        }
        else
        {
            // Declining the prompt counts as a successful, cancelled call, so callers must check
            // cancelRequested to tell it apart from a finished format.
            cancelRequested = true;
            formatFlashSuccessful = true;
        }

        // Runs on every path, clearing the progress bar whether the format finished, failed or was
        // declined.
        updateProgressBar(0);
        return formatFlashSuccessful;
    }

    // performs a sanity check on requested sample rate to see if it is within the allowable range of values
    public override double checkAcceptableSampleRate_Program(double toolSampleRate)
    {
        // Rates below 1 become 1. Other rates are rounded with Math.Round's default
        // round-half-to-even, so 2.5 becomes 2 and 3.5 becomes 4.
        if (toolSampleRate < 1)
        { toolSampleRate = 1; }
        else
        { toolSampleRate = Math.Round(toolSampleRate); }

        // The rate is then clamped to minimumSampleRate..maximumSampleRate, so 70000 returns
        // 65534, which fits the two bytes programToBytes writes for it.
        if (toolSampleRate < minimumSampleRate)
        { toolSampleRate = minimumSampleRate; }
        if (toolSampleRate > maximumSampleRate)
        { toolSampleRate = maximumSampleRate; }

        return toolSampleRate;
    }

    //returns the maximum length of the desired program based on the architecture of the memory tool
    public override double getMaximumProgramDuration()
    {
        // Converts the largest 32-bit count to hours: 4294967295 / 3600 / 1 is about 1193046.5
        // hours.
        return (maximumIntervalDuration / 3600d / timeIncrement);
    }

    // parses a program block given to the function
    protected override void parseProgram(byte[] programBlockBytes)
    {
        // Reads program steps from the start of the block and metadata from offset 4096 into
        // deviceSettings, the reverse of programToBytes. Each step record is 16 bytes, and a
        // record whose first 11 bytes are all 0xFF ends the list. Blank metadata fields (all 0xFF)
        // become empty strings, 0, -999 or FromOADate(0).
        programStep currentStep = null;
        int programBytesOffset = 0;
        int stepsParsed = 0;
        ulong totalFlashSamples = 0;
        // list to store actual step end times
        List<double> programStepActualTimes = new List<double>();

        try
        {
            // A block shorter than blockSize skips step parsing and leaves any earlier
            // programSteps list in place. The metadata reads below still run, and any out-of-range
            // read there is swallowed by their catch.
            if (programBlockBytes.Length >= blockSize)
            {
                stepsParsed = 0;
                deviceSettings.enableSROMode = false;
                deviceSettings.IsContiguous = true;
                // Each full block parsed starts a fresh step list and resets the mode flags.
                deviceSettings.programSteps = new List<programStep>();
                // parse interval steps, start with step 1.
                while (programBlockBytes[programBytesOffset] != 255 || programBlockBytes[programBytesOffset + 1] != 255 || programBlockBytes[programBytesOffset + 2] != 255 || programBlockBytes[programBytesOffset + 3] != 255 || programBlockBytes[programBytesOffset + 4] != 255 || programBlockBytes[programBytesOffset + 5] != 255 || programBlockBytes[programBytesOffset + 6] != 255 || programBlockBytes[programBytesOffset + 7] != 255 || programBlockBytes[programBytesOffset + 8] != 255 || programBlockBytes[programBytesOffset + 9] != 255 || programBlockBytes[programBytesOffset + 10] != 255)
                {
                    // Stops the loop after 19 successfully parsed steps, even if more non-blank
                    // records follow.
                    if (stepsParsed > numberOfProgramSteps + 1)
                    {
                        // broken, break out
                        break;
                    }

                    currentStep = new programStep();

                    // Any failure decoding this record skips its 16 bytes without adding a step or
                    // an end time. One example is a zero sample rate, for which the sample count
                    // cannot be computed.
                    try
                    {
                        // The first four bytes hold the step's end time as a count from program
                        // start, cumulative across steps, as programToBytes writes it with the
                        // most significant byte first. Dividing by timeIncrement (1 here) turns
                        // counts into seconds.
                        double programStepTime = myTypeConversion.assembleFourByteUInt(programBlockBytes[programBytesOffset], programBlockBytes[programBytesOffset + 1], programBlockBytes[programBytesOffset + 2], programBlockBytes[programBytesOffset + 3]);
                        programStepTime = programStepTime / timeIncrement;
                        // These are two-byte high-byte-first fields, so bytes 0x00 0x0A give a
                        // sample rate of 10. The filter words use the same layout, and the gains
                        // are single bytes.
                        currentStep.sampleRate = (programBlockBytes[programBytesOffset + 4] * 256) + programBlockBytes[programBytesOffset + 5];
                        currentStep.sampleRate = currentStep.sampleRate / timeIncrement;
                        currentStep.pressureFilter = (programBlockBytes[programBytesOffset + 6] * 256) + programBlockBytes[programBytesOffset + 7];
                        currentStep.pressureGain = programBlockBytes[programBytesOffset + 8];
                        currentStep.temperatureFilter = (programBlockBytes[programBytesOffset + 9] * 256) + programBlockBytes[programBytesOffset + 10];
                        currentStep.temperatureGain = programBlockBytes[programBytesOffset + 11];

                        programStep.SchedulerTrigger nextTrigger;
                        // The first step's trigger gets its own end time as its length.
                        if (stepsParsed == 0)
                        {
                            nextTrigger = new programStep.SchedulerTrigger(0, programStepTime, (stepsParsed + 1));
                            currentStep.triggerList.Add(nextTrigger);
                            currentStep.totalSamples = Convert.ToUInt64(Math.Truncate(nextTrigger.exitThreshold / currentStep.sampleRate));
                        }
                        else
                        {
                            // Later steps get the difference from the previous step's end time, so
                            // end times 3600 then 7200 give 3600 for the second step. totalSamples
                            // divides the trigger's exitThreshold by the sample rate and
                            // truncates.
                            nextTrigger = new programStep.SchedulerTrigger(0, programStepTime - programStepActualTimes[stepsParsed - 1], (stepsParsed + 1));
                            currentStep.triggerList.Add(nextTrigger);
                            currentStep.totalSamples = Convert.ToUInt64(Math.Truncate(nextTrigger.exitThreshold / currentStep.sampleRate));
                        }

                        // update actual step time
                        deviceSettings.programSteps.Add(currentStep);
                        // End times are recorded only for successful steps, so the next step's
                        // difference is taken from the last step that parsed.
                        programStepActualTimes.Add(programStepTime);

                        programBytesOffset += programStepSize;
                        stepsParsed++;
                    }
                    catch
                    { programBytesOffset += programStepSize; }
                }
            }
        }
        catch
        {
            // A failure outside the per-step handling discards everything parsed so far.
            // deviceSettings is replaced with a new default object before metadata is read into
            // it.
            deviceSettings = new deviceSettings();
            stepsParsed = 0;
            deviceSettings.enableSROMode = false;
            deviceSettings.IsContiguous = true;
        }

        // parse metadata
        try
        {
            // Metadata layout from offset 4096: battery serial (BatterySerialStringLength bytes),
            // 8-byte amp hours, job number, ticket number, 4-byte temperature plus 1 unit byte,
            // 8-byte date programmed, 8-byte projected start date. Each offset advances by the
            // full field width even when a string ends early.
            programBytesOffset = 4096;
            deviceSettings.batterySerialNumber = "";

            // Strings are read one byte per character and stop at the first 0xFF, the fill value
            // programToBytes leaves after a shorter string.
            for (int i = 0; i < deviceSettings.BatterySerialStringLength; i++)
            {
                if (programBlockBytes[programBytesOffset + i] != 255)
                { deviceSettings.batterySerialNumber += Convert.ToChar(programBlockBytes[programBytesOffset + i]); }
                else { break; }
            }
            programBytesOffset += deviceSettings.BatterySerialStringLength;

            // battery amphours
            byte[] eightBytes = new byte[8];
            eightBytes[0] = programBlockBytes[programBytesOffset];
            eightBytes[1] = programBlockBytes[programBytesOffset + 1];
            eightBytes[2] = programBlockBytes[programBytesOffset + 2];
            eightBytes[3] = programBlockBytes[programBytesOffset + 3];
            eightBytes[4] = programBlockBytes[programBytesOffset + 4];
            eightBytes[5] = programBlockBytes[programBytesOffset + 5];
            eightBytes[6] = programBlockBytes[programBytesOffset + 6];
            eightBytes[7] = programBlockBytes[programBytesOffset + 7];
            // Eight bytes of 0xFF mean the field was never written. programToBytes leaves this
            // field unwritten, so amp hours read back as 0 for programs it produced.
            if (eightBytes[0] != 255 || eightBytes[1] != 255 || eightBytes[2] != 255 || eightBytes[3] != 255 || eightBytes[4] != 255 || eightBytes[5] != 255 || eightBytes[6] != 255 || eightBytes[7] != 255)
            {
                try
                { deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(eightBytes); }
                catch
                { deviceSettings.batteryAmpHours = 0; }
            }
            else deviceSettings.batteryAmpHours = 0;
            programBytesOffset += 8;

            deviceSettings.jobNumber = "";
            for (int i = 0; i < deviceSettings.JobNumberStringLength; i++)
            {
                if (programBlockBytes[programBytesOffset + i] != 255)
                { deviceSettings.jobNumber += Convert.ToChar(programBlockBytes[programBytesOffset + i]); }
                else { break; }
            }
            programBytesOffset += deviceSettings.JobNumberStringLength;

            deviceSettings.ticketNumber = "";

            for (int i = 0; i < deviceSettings.TicketNumberStringLength; i++)
            {
                if (programBlockBytes[programBytesOffset + i] != 255)
                { deviceSettings.ticketNumber += Convert.ToChar(programBlockBytes[programBytesOffset + i]); }
                else { break; }
            }
            programBytesOffset += deviceSettings.TicketNumberStringLength;

            // expected job temperature, (4 bytes for temperature, 1 for units)
            if (programBlockBytes[programBytesOffset] != 255 || programBlockBytes[programBytesOffset + 1] != 255 || programBlockBytes[programBytesOffset + 2] != 255 || programBlockBytes[programBytesOffset + 3] != 255)
            {
                // A unit byte of 0 selects Fahrenheit and any other value Celsius. A blank
                // temperature becomes -999 and leaves jobTemperatureUnits as it was.
                deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(programBlockBytes[programBytesOffset], programBlockBytes[programBytesOffset + 1], programBlockBytes[programBytesOffset + 2], programBlockBytes[programBytesOffset + 3]);
                if (programBlockBytes[programBytesOffset + 4] == 0)
                { deviceSettings.jobTemperatureUnits = Gateway.languageResource.str_FahrenheitAbbr; }
                else
                { deviceSettings.jobTemperatureUnits = Gateway.languageResource.str_CelsiusAbbr; }
            }
            else
            {
                deviceSettings.expectedJobTemperature = -999;
            }
            programBytesOffset += 5;

            // date programmed
            eightBytes = new byte[8];
            eightBytes[0] = programBlockBytes[programBytesOffset];
            eightBytes[1] = programBlockBytes[programBytesOffset + 1];
            eightBytes[2] = programBlockBytes[programBytesOffset + 2];
            eightBytes[3] = programBlockBytes[programBytesOffset + 3];
            eightBytes[4] = programBlockBytes[programBytesOffset + 4];
            eightBytes[5] = programBlockBytes[programBytesOffset + 5];
            eightBytes[6] = programBlockBytes[programBytesOffset + 6];
            eightBytes[7] = programBlockBytes[programBytesOffset + 7];
            if (eightBytes[0] != 255 || eightBytes[1] != 255 || eightBytes[2] != 255 || eightBytes[3] != 255 || eightBytes[4] != 255 || eightBytes[5] != 255 || eightBytes[6] != 255 || eightBytes[7] != 255)
            {
                // Dates are stored as 8-byte OLE Automation values; a blank field or a value that
                // fails to convert becomes FromOADate(0).
                try
                { deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(eightBytes)); }
                catch
                { deviceSettings.dateProgrammed = DateTime.FromOADate(0); }
            }
            else
            {
                deviceSettings.dateProgrammed = DateTime.FromOADate(0);
            }
            programBytesOffset += 8;

            // projected start date
            eightBytes = new byte[8];
            eightBytes[0] = programBlockBytes[programBytesOffset];
            eightBytes[1] = programBlockBytes[programBytesOffset + 1];
            eightBytes[2] = programBlockBytes[programBytesOffset + 2];
            eightBytes[3] = programBlockBytes[programBytesOffset + 3];
            eightBytes[4] = programBlockBytes[programBytesOffset + 4];
            eightBytes[5] = programBlockBytes[programBytesOffset + 5];
            eightBytes[6] = programBlockBytes[programBytesOffset + 6];
            eightBytes[7] = programBlockBytes[programBytesOffset + 7];
            if (eightBytes[0] != 255 || eightBytes[1] != 255 || eightBytes[2] != 255 || eightBytes[3] != 255 || eightBytes[4] != 255 || eightBytes[5] != 255 || eightBytes[6] != 255 || eightBytes[7] != 255)
            {
                try
                { deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(eightBytes)); }
                catch
                { deviceSettings.projectedStartDate = DateTime.FromOADate(0); }
            }
            else
            {
                deviceSettings.projectedStartDate = DateTime.FromOADate(0);
            }
            programBytesOffset += 8;

            // calculate total flash samples prior to recording start
            for (int i = 1; i < deviceSettings.programSteps.Count; i++)
            {
                // Sums totalSamples of every step except the last, so steps with 360, 720 and 500
                // samples give 1080.
                totalFlashSamples += deviceSettings.programSteps[i - 1].totalSamples;
            }
            deviceSettings.cumulativeSamples = totalFlashSamples;
        }
        catch
        { }
    }

    // converts settings into byte array
    protected override byte[] programToBytes()
    {
        // Builds the 8192-byte program block that parseProgram reads: 16-byte step records from
        // offset 0, then metadata from offset 4096.
        byte[] outputArray = new byte[blockSize];
        byte[] anArray;
        programStep currentStep;
        int currentStepIndex = 0;

        ulong currentStepCount = 0;
        programStep.SchedulerTrigger currentTrigger;

        // default memory to 0xFF
        for (int i = 0; i < blockSize; i++)
        {
            // Filling with 0xFF makes the record after the last written step all 0xFF, the
            // terminator parseProgram looks for, and leaves unwritten metadata blank.
            outputArray[i] = 0xFF;
        }

        // write program steps
        for (int i = 1; i <= deviceSettings.programSteps.Count; i++)
        {
            currentStep = deviceSettings.programSteps[i - 1];
            // Only step indexes 0 to 18 are written; any later steps are dropped by the break.
            if (currentStepIndex <= numberOfProgramSteps + 1)
            {
                if (i == deviceSettings.programSteps.Count)
                {
                    // The last step's end count stays 0xFF in all four bytes; only earlier steps
                    // get an end count.
                    outputArray[(currentStepIndex) * programStepSize] = 0xFF;
                    outputArray[(currentStepIndex) * programStepSize + 1] = 0xFF;
                    outputArray[(currentStepIndex) * programStepSize + 2] = 0xFF;
                    outputArray[(currentStepIndex) * programStepSize + 3] = 0xFF;
                }
                else
                {
                    // Only the trigger returned by searchTrigger(0) is examined. If it is not a
                    // Duration trigger, the whole step is skipped without using a record slot, and
                    // the next step takes that index.
                    currentTrigger = currentStep.searchTrigger(0);
                    if (currentTrigger.type == (int)triggerTypes.Duration)
                    {
                        // End counts are cumulative: step lengths of 3600 and 3600 produce 3600
                        // and 7200. A running total above maximumIntervalDuration is held at that
                        // maximum.
                        currentStepCount += Convert.ToUInt64(currentTrigger.exitThreshold * timeIncrement);
                        if (currentStepCount > maximumIntervalDuration)
                        {
                            // clamp to the maximum interval duration
                            currentStepCount = maximumIntervalDuration;
                        }
                    }
                    else
                    {
                        // only elapsed time triggers are supported, skip this step
                        continue;
                    }

                    // Written most significant byte first: 7200 is 0x00001C20, so the bytes are
                    // 0x00, 0x00, 0x1C, 0x20.
                    outputArray[(currentStepIndex) * programStepSize] = Convert.ToByte((currentStepCount / 16777216) & 0xFF);
                    outputArray[(currentStepIndex) * programStepSize + 1] = Convert.ToByte((currentStepCount / 65536) & 0xFF);
                    outputArray[(currentStepIndex) * programStepSize + 2] = Convert.ToByte((currentStepCount / 256) & 0xFF);
                    outputArray[(currentStepIndex) * programStepSize + 3] = Convert.ToByte((currentStepCount / 1) & 0xFF);
                }

                // sample rate
                currentStep.sampleRate = currentStep.sampleRate * timeIncrement;
                // The rate is scaled by timeIncrement and stored back into the step object. Any
                // rate below 1 is raised to 1, so a zero rate is never written.
                if (currentStep.sampleRate < 1)
                {
                    currentStep.sampleRate = 1;
                }
                // Two bytes, high byte first, so a rate of 300 becomes 0x01, 0x2C. The masks keep
                // only the low 16 bits of larger values.
                outputArray[(currentStepIndex) * programStepSize + 4] = Convert.ToByte((Convert.ToInt32(currentStep.sampleRate) / 256) & 0xFF);
                outputArray[(currentStepIndex) * programStepSize + 5] = Convert.ToByte(Convert.ToInt32(currentStep.sampleRate) & 0xFF);

                // pressure filter
                outputArray[(currentStepIndex) * programStepSize + 6] = Convert.ToByte((pressureFilter / 256) & 0xFF);
                // Filter and gain bytes come from the tool's own pressureFilter, pressureGain and
                // temperatureFilter fields, not from the step, so every step record carries the
                // same values.
                outputArray[(currentStepIndex) * programStepSize + 7] = Convert.ToByte((pressureFilter) & 0xFF);
                // PGA
                outputArray[(currentStepIndex) * programStepSize + 8] = Convert.ToByte((pressureGain) & 0xFF);

                // temperature filter
                outputArray[(currentStepIndex) * programStepSize + 9] =Convert.ToByte((temperatureFilter / 256) & 0xFF);
                outputArray[(currentStepIndex) * programStepSize + 10] = Convert.ToByte((temperatureFilter) & 0xFF);
                // PGA
                outputArray[(currentStepIndex) * programStepSize + 11] = 0x00;        //temperatureGain

                // sample period
                outputArray[(currentStepIndex) * programStepSize + 12] = 0x00;
                // Bytes 11 to 15 are fixed: a temperature gain of 0 and a sample period field of
                // 0x00000001.
                outputArray[(currentStepIndex) * programStepSize + 13] = 0x00;
                outputArray[(currentStepIndex) * programStepSize + 14] = 0x00;
                outputArray[(currentStepIndex) * programStepSize + 15] = 0x01;

                // Advances only for steps actually written, keeping the records contiguous.
                currentStepIndex++; 
            }
            else
            { break; }
        }

        // metadata
        int metadataOffset = 4096;

        // serial number
        if (deviceSettings.batterySerialNumber != "")
        {
            // Each string is trimmed and cut to its field width, then written one byte per
            // character. The cast keeps only the low 8 bits of each char. An empty string leaves
            // the field 0xFF.
            deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber.Trim();
            if (deviceSettings.batterySerialNumber.Length > deviceSettings.BatterySerialStringLength)
                deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber.Substring(0, deviceSettings.BatterySerialStringLength);
            for (int i = 0; i < deviceSettings.batterySerialNumber.Length; i++)
            {
                outputArray[metadataOffset + i] = (byte)deviceSettings.batterySerialNumber[i];
            }
        }
        // The offset always moves by the full field width, so later fields stay where parseProgram
        // expects them.
        metadataOffset += deviceSettings.BatterySerialStringLength;

        // battery amphours - not written
        metadataOffset += 8;

        // job number
        if (deviceSettings.jobNumber != "")
        {
            deviceSettings.jobNumber = deviceSettings.jobNumber.Trim();
            if (deviceSettings.jobNumber.Length > deviceSettings.JobNumberStringLength)
                deviceSettings.jobNumber = deviceSettings.jobNumber.Substring(0, deviceSettings.JobNumberStringLength);
            for (int i = 0; i < deviceSettings.jobNumber.Length; i++)
            {
                outputArray[metadataOffset + i] = (byte)deviceSettings.jobNumber[i];
            }
        }
        metadataOffset += deviceSettings.JobNumberStringLength;

        // ticket number
        if (deviceSettings.ticketNumber != "")
        {
            deviceSettings.ticketNumber = deviceSettings.ticketNumber.Trim();
            if (deviceSettings.ticketNumber.Length > deviceSettings.TicketNumberStringLength)
                deviceSettings.ticketNumber = deviceSettings.ticketNumber.Substring(0, deviceSettings.TicketNumberStringLength);
            for (int i = 0; i < deviceSettings.ticketNumber.Length; i++)
            {
                outputArray[metadataOffset + i] = (byte)deviceSettings.ticketNumber[i];
            }
        }
        metadataOffset += deviceSettings.TicketNumberStringLength;

        // job temperature - not written
        metadataOffset += 5;    // 4 bytes for job temperature, 1 for temperature units

        // date programmed
        if (deviceSettings.dateProgrammed.ToOADate() != 0)
        {
            anArray = null;
            // BitConverter.GetBytes gives the 8 bytes of the double in the machine's byte order. A
            // date whose OADate is 0 is not written, and its 0xFF field is read back as
            // FromOADate(0).
            anArray = BitConverter.GetBytes(deviceSettings.dateProgrammed.ToOADate());
            for (int i = 0; i < (anArray.Length); i++)
                outputArray[metadataOffset + i] = anArray[i];
        }
        metadataOffset += 8;

        // projected start date
        if (deviceSettings.projectedStartDate.ToOADate() != 0)
        {
            // Follows the same rule as the programmed date: written only when its OADate is
            // nonzero.
            anArray = null;
            if(deviceSettings.projectedStartDate.ToOADate() != 0)
            {
                anArray = BitConverter.GetBytes(deviceSettings.projectedStartDate.ToOADate());
                for (int i = 0; i < (anArray.Length); i++)
                    outputArray[metadataOffset + i] = anArray[i];
            }
        }
        metadataOffset += 8;

        // Bytes after the projected start date, up to blockSize, remain 0xFF.
        return outputArray;
    }

    // looks at blockBytes and returns a sample list, and updates job
    protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
    {
        // Decodes one data block into samples, appending each to myJob.samples and to the returned
        // list and counting it in myJob.sampleCounter. After the 8-byte header, each sample is a
        // 2-byte time stamp, 3-byte raw pressure and 3-byte raw temperature.
        List<sample> returnArray = new List<sample>();

        // Skips the block header, which parseJobHeader reads.
        int blockBytesIndex = dataBlockHeaderLength;
        long overFlowCounter = 0;

        // Stops when fewer than sampleLength bytes remain, so a trailing partial sample is
        // ignored; an 8192-byte block yields at most 1023 samples.
        while (!(blockBytesIndex + sampleLength > blockBytes.Length))
        {
            // Samples that isEmptySample reports as 0xFF fill are skipped but still advance the
            // index.
            if (!(isEmptySample(blockBytes, 0xFF, blockBytesIndex, sampleLength)))
            {
                sample currentSample = new sample(samplingCountBufferSize);
                myJob.sampleCounter++;

                // The time stamp is only 16 bits wide, so it wraps after 65535 counts.
                currentSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0x00, 0x00, blockBytes[blockBytesIndex], blockBytes[blockBytesIndex + 1]);

                //accumulate overage from possible buffer overruns, since we are dealing with a 2-byte time stamp and we can have more than 65535 samples            
                //(convert currentSample.timeStampleBytes into signed formats for calculations) 
                currentSample.timeStamp_Seconds = (overFlowCounter * 65536 + currentSample.timeStampleBytes) / timeIncrement;
                if (myJob.samples.Count > 0)
                {
                    // Restores wrapped time stamps by comparing with the job's previous sample. If
                    // the last sample was at 65530 and the new raw stamp is 4, one step of 65536
                    // is added to give 65540. overFlowCounter starts at 0 for each block, so this
                    // loop climbs from 0 again every block and depends on samples being in time
                    // order.
                    while (currentSample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                    {
                        overFlowCounter++;
                        currentSample.timeStamp_Seconds = (overFlowCounter * 65536 + currentSample.timeStampleBytes) / timeIncrement;
                    }
                }
                // 3 bytes for raw pressure
                currentSample.rawPressure = myTypeConversion.assembleFourByteUInt(0x00, blockBytes[blockBytesIndex + 2], blockBytes[blockBytesIndex + 3], blockBytes[blockBytesIndex + 4]);

                // 3 bytes for raw temperature
                currentSample.rawTemperature = myTypeConversion.assembleFourByteUInt(0x00, blockBytes[blockBytesIndex + 5], blockBytes[blockBytesIndex + 6], blockBytes[blockBytesIndex + 7]);

                // The voltage value reuses the last temperature byte, taking its low two bits, so
                // it ranges from 0 to 3.
                currentSample.voltage = Convert.ToByte(blockBytes[blockBytesIndex + 7]) & 0x03;

                // optional calibration info
                if (calibrationInfo != null)
                {
                    // jobRawToReal_PT runs only when calibrationInfo is supplied; otherwise the
                    // sample keeps only its raw values.
                    jobRawToReal_PT(ref myJob, ref currentSample, calibrationInfo, jobFileSettings);
                }


                // add to job and returned sample list
                myJob.samples.Add(currentSample);
                returnArray.Add(currentSample);
            }
            blockBytesIndex += sampleLength;
        }

        return returnArray;
    }

    /// <summary>
    /// Classifies one block by its first line and updates jobList. A job-start header opens a new
    /// job and closes the previous one at the preceding block. An all-0xFF header ends the scan.
    /// Any other header extends the current job to this block. Lines shorter than lineSize are
    /// ignored.
    /// </summary>
    protected internal override void parseJobHeader(byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int sector, int block)
    {

        if (blockHeaderLine.Length >= lineSize)
        {
            // found a job header (single sector, block, page or line)
            if (blockHeaderLine[0] == 0x37 && blockHeaderLine[5] == 0xFF && blockHeaderLine[6] == 0xFF && blockHeaderLine[7] == 0xFF)
            {
                // For a header with byte 0 equal to 0x37 and bytes 5 to 7 equal to 0xFF, the
                // previous job, if any, ends at the block before this one.
                if (jobList.Count > 0)
                {
                    // mark previous sample end block //
                    int lastChip = chip;
                    int lastSector = sector;
                    int lastBlock = block;
                    // getPreviousChipSectorBlock rewrites the three values in place to the
                    // preceding address. That chip is added to the job's chip set if the job had
                    // not touched it yet.
                    getPreviousChipSectorBlock(ref lastChip, ref lastSector, ref lastBlock);

                    if (!(jobList[jobList.Count - 1].chipSet.Contains(lastChip)))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(lastChip);
                    }
                    // just mark end chip, sector and block
                    jobList[jobList.Count - 1].endChip = lastChip;
                    jobList[jobList.Count - 1].endSector = lastSector;
                    jobList[jobList.Count - 1].endBlock = lastBlock;

                }

                // jobIndex equals the job's position in jobList, since the count is read before
                // the Add below.
                job newJob = new job();
                newJob.jobIndex = jobList.Count;

                // record start chip, beginning of job chip set
                if (!(newJob.chipSet.Contains(chip)))
                {
                    newJob.chipSet.Add(chip);
                }
                // mark job start chip, sector and block
                newJob.startChip = chip;
                newJob.startSector = sector;
                newJob.startBlock = block;
                // The header block itself counts as the job's first block.
                newJob.totalBlocks++;

                // first 8 bytes of data
                int tempOffset = dataBlockHeaderLength;
                // If the first sample slot, right after the 8-byte header, is all 0xFF, the job
                // recorded nothing, so it is flagged invalid but still added.
                if (blockHeaderLine[tempOffset] == 0xFF && blockHeaderLine[tempOffset + 1] == 0xFF && blockHeaderLine[tempOffset + 2] == 0xFF && blockHeaderLine[tempOffset + 3] == 0xFF &&
                    blockHeaderLine[tempOffset + 4] == 0xFF && blockHeaderLine[tempOffset + 5] == 0xFF && blockHeaderLine[tempOffset + 6] == 0xFF && blockHeaderLine[tempOffset + 7] == 0xFF)
                {
                    // ALL 0xFF; if this is blank, then we have a invalid sample
                    newJob.invalidJob = true;
                }

                jobList.Add(newJob);
            }
            else if (blockHeaderLine[0] == 0xFF && blockHeaderLine[1] == 0xFF && blockHeaderLine[2] == 0xFF && blockHeaderLine[3] == 0xFF && blockHeaderLine[4] == 0xFF && blockHeaderLine[5] == 0xFF && blockHeaderLine[6] == 0xFF && blockHeaderLine[7] == 0xFF)
            {
                // found an empty block, stop looking
                keepLookingFlag = false;
                // mark as last written sample block, which is just chip, sector and block - 1, aka the previous sector address
                if (jobList.Count > 0)
                {
                    // mark previous sample end block //
                    int lastChip = chip;
                    // An all-0xFF header means no more written blocks. keepLookingFlag tells the
                    // caller to stop, and the last job is closed at the previous block, as in the
                    // job-start case.
                    int lastSector = sector;
                    int lastBlock = block;
                    getPreviousChipSectorBlock(ref lastChip, ref lastSector, ref lastBlock);

                    if (!(jobList[jobList.Count - 1].chipSet.Contains(lastChip)))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(lastChip);
                    }
                    // just mark end chip, sector and block
                    jobList[jobList.Count - 1].endChip = lastChip;
                    jobList[jobList.Count - 1].endSector = lastSector;
                    jobList[jobList.Count - 1].endBlock = lastBlock;
                }
            }
            else
            {
                // Any other header is a continuation block of the latest job, which grows by one
                // block and now ends here. With no job yet, the block is ignored.
                if (jobList.Count > 0)
                {
                    jobList[jobList.Count - 1].totalBlocks++;
                    if (!(jobList[jobList.Count - 1].chipSet.Contains(chip)))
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

    protected override bool parseCalibrations(byte[] calibrationBlock)
    {
        // Calibrations for this tool use the dat-file routines both for reading and, below, for
        // writing.
        return parseCalibrationFileDat(calibrationBlock);
    }

    protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
    {
        return calibrationDatFileToBytes(calibrationObject);
    }

    // sets memory mode for half inch, redundant or contiguous
    protected override void setMemoryMode(byte[] response)
    {
        // Redundant mode is chosen only when memoryModeFlag is set and the response has more than
        // 15 bytes with byte 15 equal to 0; every other case marks contiguous. Only the chosen
        // flag is set, and the other is not cleared here. With memoryModeFlag false from
        // initialization, the contiguous branch is taken.
        if (memoryModeFlag)
        {
            if (response.Length > 15)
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

    protected override void parseSampleBytes(byte[] response, ref uint rawTemperature, ref uint rawPressure,  ref ulong timeCount)
    {
        // A null reply, or one of 8 bytes or fewer, leaves all three ref values as the caller
        // passed them.
        if (response != null)
        {
            if (response.Length > 8)
            {
                // Live replies order the fields as temperature, pressure, time count, 3 bytes
                // each, unlike the pressure-first flash samples in parseJobBlock. The count is
                // then divided by timeIncrement using integer division.
                rawTemperature = myTypeConversion.assembleFourByteUInt(0x00, response[0], response[1], response[2]);
                rawPressure = myTypeConversion.assembleFourByteUInt(0x00, response[3], response[4], response[5]);
                timeCount = myTypeConversion.assembleFourByteUInt(0x00, response[6], response[7], response[8]);

                // divide total sample count by time increment
                timeCount = Convert.ToUInt64(timeCount / Convert.ToUInt64(timeIncrement));
            }
        }
    }

    // returns false if im looking at tool history and calibration blocks
    protected override bool isToolDataBlock(int chip, int sector, int block)
    {
        // Returns false only for blocks 0 to 7 of sector 0 on the first listed chip. These include
        // the blocks assigned to the bad block table, calibrations, program, device info, history
        // and job start times. Block 8 and above are data.
        bool returnValue = true;

        // if chip, sector and block is the tool data block...
        if (chip == chipSetList[0][0] && sector == 0 && block < dataStartBlock)
        {
            returnValue = false;
        }

        return returnValue;
    }

    #region command bytes

    // start sampling command
    protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        // Each command builder sets the expected reply type and minimum reply length through out
        // parameters. It returns the result of passing the packet to myChecksum.appendXORchecksum
        // with 2.
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        byte[] aPacket = new byte[15] { 0xFF, 0xFF, 0x37, 0x02, 0x09, 0x00, 0x64, 0x00, 0x0c, 0xe4, 0x00, 0x00, 0xa8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // erase sector command
    protected override byte[] _eraseSectorCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        // Chip and sector fold into one flat sector number, chip * numberOfSectors + sector; with
        // chip 0, sector is unchanged.
        sector = (chip * numberOfSectors) + sector;
        // Only the two high bytes of the byte address are sent, and the low two are 0x00. Sector
        // 1, block 0 gives address 2097152 = 0x00200000, encoded as 0x00, 0x20.
        byte[] aPacket = new byte[13] { 0xff, 0xff, 0x37, 0x04, 0x07, 0x00, Convert.ToByte(((sector * 256 * 8192) + (block * 8192)) / 0x1000000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192)) / 0x10000 % 0x100), 0x00, 0x00, 0xa8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // format flash command
    protected override byte[] _formatFlashCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 4;    // normal format reply, 4 byte integer
        minimumBytesToExpect = 0x01;
        byte[] aPacket = new byte[9] { 0xFF, 0xFF, 0x37, 0x08, 0x03, 0x00, 0xa8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // reads line
    protected override byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        sector = (chip * numberOfSectors) + sector;
        byte[] aPacket = new byte[13] { 0xFF, 0xFF, 0x37, 0x10, 0x07, 0x00, Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x1000000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x10000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x100 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x1 % 0x100), 0xa8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // writes line command - 64 data bytes
    protected override byte[] _writeLineCommand(int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        sector = (chip * numberOfSectors) + sector;

        // The packet is 77 bytes: 12 of header and address, 64 data bytes starting at index 12,
        // and one final byte.
        byte[] aPacket = new byte[77] { 0xFF, 0xFF, 0x37, 0x20, 0x47, 0x00, Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x1000000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x10000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x100 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192) + (page * 512) + (line * 64)) / 0x1 % 0x100), 0xa8, 0x55,    // 12 bytes so far in the packet
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,    // 64 data bytes
            0x00 };

        // Short data is zero-padded to 64 bytes, and longer data is cut to its first 64 bytes, so
        // one call always fills exactly one 64-byte line.
        if (dataArray.Length < 64)
        {
            for (int i = 0; i < dataArray.Length; i++)
            { aPacket[12 + i] = dataArray[i]; }

            // fill the rest of the line with empty bytes...
            for (int i = dataArray.Length; i < 64; i++)
            { aPacket[12 + i] = 0x00; }
        }
        else
        {
            // write the first 64 bytes of the data...
            for (int i = 0; i < 64; i++)
            { aPacket[12 + i] = dataArray[i]; }
        }

        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // reads block/row command
    protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 2;
        // A block read expects at least blockSize + 1 = 8193 bytes: the whole 8192-byte block plus
        // one more.
        minimumBytesToExpect = blockSize + 0x01;
        sector = (chip * numberOfSectors) + sector;
        byte[] aPacket = new byte[13] { 0xFF, 0xFF, 0x37, 0x40, 0x07, 0x00, Convert.ToByte(((sector * 256 * 8192) + (block * 8192)) / 0x1000000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192)) / 0x10000 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192)) / 0x100 % 0x100), Convert.ToByte(((sector * 256 * 8192) + (block * 8192)) / 0x1 % 0x100), 0xA8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // opens bootloader to get serial number and keep alive
    protected override byte[] _bootloaderCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        byte[] aPacket = new byte[9] { 0xFF, 0xFF, 0x37, 0x96, 0x03, 0x00, 0xA8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // reads entire EEPROM
    protected override byte[] _readEntireEEPROMCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        // eepromSize is 0 for this tool, so the minimum expected reply is 1 byte.
        minimumBytesToExpect = 0x01 + eepromSize;
        byte[] aPacket = new byte[9] { 0xFF, 0xFF, 0x37, 0xBA, 0x03, 0x00, 0xA8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // read EEPROM byte
    protected override byte[] _readEEPROMByteCommand(int address, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        // Only the low 8 bits of address are sent, so address 0x1234 reads byte 0x34.
        byte[] aPacket = new byte[10] { 0xFF, 0xFF, 0x37, 0xBB, 0x04, 0x00, Convert.ToByte(address & 0xFF), 0xA8, 0x55, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }

    // write EEPROM byte
    protected override byte[] _writeEEPROMByteCommand(int address, byte data, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 0x01;
        // As with reads, only the low byte of address is used. The data byte sits after the
        // address and the two fixed bytes, ahead of the final byte.
        byte[] aPacket = new byte[11] { 0xFF, 0xFF, 0x37, 0xBC, 0x05, 0x00, Convert.ToByte(address & 0xFF), 0xA8, 0x55, data, 0x00 };
        return myChecksum.appendXORchecksum(aPacket, 2);
    }
    #endregion
}
