/*
 * Configures a two-chip flash memory data logger from its device ID, model and firmware date, and
 * turns the base tool's generic memory operations into this device's serial byte commands.
 * initialization must run first, because every other method depends on the geometry, sampleLength
 * and timeIncrement it sets. The program block is converted both ways: programToBytes writes
 * deviceSettings as 16-byte step slots plus a text and date tail at offset 4096, and parseProgram
 * reads that layout back. Downloads go through parseJobHeader, which builds jobList block by
 * block, and then parseJobBlock, which decodes samples into each job. The command builders share
 * one frame layout, and an XOR checksum is appended to each frame.
 */
using Gateway;
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Text;
using System.Management;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.Logging;
using Gateway.Device_Classes.Memory_Tools;

//This class provides all the functionality to interact with compatible Quartz memory data logger

namespace Gateway.Device_Classes.Memory_Tools;
/// <summary>
/// Overrides the hooks of genericMemoryTool. Sample times on the wire are counted in ticks of
/// 1/timeIncrement second, and each parse or encode method converts between ticks and seconds
/// through timeIncrement.
/// </summary>
internal class QM200Tool : genericMemoryTool
{
    private int memoryMode_LineAddress;
    private int memoryMode_PageAddress;

    //instance constructor, for when there is no active GUI
    public QM200Tool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        // Used when there is no GUI. The base class gets no callbacks here, and
        // communicationBaudRate is not assigned, so it keeps whatever value the base class gives
        // it.
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
    }

    //instance constructor, for when there is an active GUI
    public QM200Tool(Action<string> serialPortMessageCallBack,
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
    int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance) : base (serialPortMessageCallBack,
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
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        // Assigned after initialization, which does not touch the baud rate, so the order of these
        // two lines does not matter.
        this.communicationBaudRate = communicationBaudRate;
    }

    /// <summary>
    /// Sets every device constant in dependency order: geometry first, then sample size and timing,
    /// then the values derived from them (sample capacity, format timeout, tool-history entries).
    /// Moving a derived assignment above its inputs would compute it from stale or default fields.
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
        // firmwareDateEncoding is an OLE Automation day count. The firmware branch below compares
        // it back as a double against FW_DATE8.
        firmwareDate = DateTime.FromOADate(firmwareDateEncoding);

        // Only IDs 178, 161 and 186 set boardType; any other ID leaves it at its previous value.
        if (deviceID == 178 || deviceID == 161)
        {
            boardType = deviceResource.quartz200C;
        }
        else if (deviceID == 186)
        {
            boardType = deviceResource.QM200Slim;
        }

        numberOfChips = 2;
        // Sector count is the chip capacity 2^model divided by the bytes in a sector (8192-byte
        // blocks × 256 blocks). For model 24: 16777216 / 8192 / 256 = 8 sectors. For model 20 the
        // quotient is 0.5, and Math.Round's default to-even rounding gives 0.
        numberOfSectors = (int)Math.Round((Math.Pow(2.0, model) / 8192.0 / 256.0));
        // Keeps small models usable: the model-20 case above becomes 1 sector instead of 0.
        if (numberOfSectors < 1) { numberOfSectors = 1; }
        numberOfBlocks = 256;
        numberOfPages = 16;
        numberOfLines = 8;

        // Model 24 on IDs 178 or 186 reserves the first 32 blocks of sector 0 for tool data; every
        // other combination reserves 8. isToolDataBlock uses dataStartBlock to skip those blocks,
        // and erasing uses the same chunk size.
        if ((model == 24 && deviceID == 178) || (model == 24 && deviceID == 186))
        {
            dataStartBlock = 32;
            eraseBlockChunk = 32;
        }
        else 
        {
            dataStartBlock = 8;
            eraseBlockChunk = 8;
        }

        // The sizes nest: 16 pages × 512 = 8192 bytes per block, and 8 lines × 64 = 512 bytes per
        // page. The command builders hard-code these same multipliers in their address arithmetic.
        blockSize = 8192;
        pageSize = 512;
        lineSize = 64;
        eepromSize = 0;

        //Lists are in this form: {{chip0set{chipArray0, chipArray1...}, {chip1set{chipArray8...}
        //Where chipArrayX is the chip address asserted by the QM200 electronics decoder
        chipSetList = new List<List<int>>();
        // Each chip set holds exactly one chip index (0 and 1). isToolDataBlock and
        // _readMemoryMode read only element [0] of each set.
        chipSetList.Add(new List<int>());
        chipSetList[0].Add(0);
        chipSetList.Add(new List<int>());
        chipSetList[1].Add(1);

        memoryCapacityDivider_Backup = 2;

        // The reserved blocks (bad block table through job start times) are all addressed inside
        // sector 0.
        toolDataSector = 0;

        // Newer firmware packs a sample into 8 bytes, so 1023 × 8 + 8-byte header = 8192 fills a
        // block exactly. Older firmware uses 10 bytes, giving 818 × 10 + 8 = 8188, with 4 bytes
        // left over.
        if (firmwareDate.ToOADate() >= Convert.ToInt32(deviceResource.FW_DATE8))
        {
            totalSamplesPerBlock = 1023;
            sampleLength = 8;
        }
        else 
        {
            totalSamplesPerBlock = 818;
            sampleLength = 10;
        }

        // These fixed values are what programToBytes writes into bytes 6–10 of every step slot,
        // whatever filter or gain a step object holds.
        pressureFilter = 65535;
        temperatureFilter = 65535;
        pressureGain = 255;
        temperatureGain = 255;

        // timeIncrement is ticks per second. IDs 178 and 186 run at 10 ticks per second, so their
        // 0.1 s minimum sample interval is one tick; ID 161 and unknown IDs use 1-second ticks.
        if (deviceID == 161)
        {
            minimumSampleRate = 1.0;
            timeIncrement = 1.0;
        }
        else if (deviceID == 178 || deviceID == 186)
        {
            minimumSampleRate = 0.1;
            timeIncrement = 10.0;
        }
        else
        {
            minimumSampleRate = 1.0;
            timeIncrement = 1.0;
        }

        // All reserved block addresses (0–5) lie below dataStartBlock in sector 0. The memory-mode
        // block deliberately equals the program-info block.
        badBlockTable_BlockAddress = 0;
        calibrations_BlockAddress = 1;
        programInfo_BlockAddress = 2;
        deviceInfo_BlockAddress = 3;
        toolHistory_BlockAddress = 4;
        jobStartTime_BlockAddress = 5;
        memoryMode_BlockAddress = 2;
        memoryMode_PageAddress = 0;
        memoryMode_LineAddress = 0;

        // Sample intervals range from minimumSampleRate to 3600 seconds between samples. Interval
        // duration is capped at the largest 32-bit tick count, because programToBytes stores
        // cumulative ticks in four bytes.
        maximumSampleRate = 3600;
        maximumIntervalDuration = UInt32.MaxValue;
        // Placed after the geometry and sample-size fields are assigned, so any of them that
        // calculateSampleCapacity uses already hold this device's values.
        sampleCapacity = calculateSampleCapacity();

        // Each step occupies 16 bytes of the program block. programToBytes and parseProgram both
        // allow step indices up to numberOfProgramSteps + 1.
        programStepSize = 16;
        numberOfProgramSteps = 17;
        maximumTriggersPerStep = 1;

        // Only elapsed-time triggers are offered, with type value 0. parseProgram builds every
        // trigger with that same type 0.
        triggerTypesDictionary = new Dictionary<string, int>();
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_ElaspedTime, 0);

        dataBlockHeaderLength = 8;
        rawPressureSampleSize_ToolHistory = 4;
        rawTemperatureSampleSize_ToolHistory = 4;

        try
        {
            // Each history entry takes 4 pressure and 4 temperature values of 4 bytes each, plus
            // 12 bytes: 16 + 16 + 12 = 44. Integer division gives 8192 / 44 = 186 entries per
            // block. The catch falls back to 1 entry.
            maximumToolHistoryEntries = blockSize / ((rawPressureSampleSize_ToolHistory * 4) + (rawTemperatureSampleSize_ToolHistory * 4) + 12);
        }
        catch
        {
            maximumToolHistoryEntries = 1;
        }

        formatSectorTime = 8;
        // The unit is minutes: 2 chips × sectors × 8. A model-24 device with 8 sectors gets 2 × 8
        // × 8 = 128 minutes, which _formatFlash turns into a TimeSpan and a 7680-second progress
        // scale.
        formatTimeOut = numberOfChips * numberOfSectors * formatSectorTime;

        currentDrawFile = new Quartz200CurrentDrawFile();

        totalLogTime = "";

        voltageFileFlag = false;
        memoryModeFlag = true;
        toolHistoryFlag = true;
        jobStartTimeFlag = true;
        diagnosticsFlag = true;
        formatRepliesFlag_Counter = false;
        formatRepliesFlag_Boolean = false;

        datFileCompatible = false;
        coefficientFileCompatible = true;
        coefficientLock = true;
        deviceSamplingRunTimeFlag = true;
        autoStartFlag = false;

        eepromCalibrationTrigger = false;

        // datFileCompatible is set to false just above, so this branch always stores 0 and the
        // algorithmSelectionIndex parameter is not used.
        if (datFileCompatible == false)
        {
            this.algorithmSelectionIndex = 0;
        }
        else
        {
            this.algorithmSelectionIndex = algorithmSelectionIndex;
        }

        totalLogTimeFlag = false;
        sroFlag = false;

        toolHistoryList = new List<historyEntry>();
        jobStartTimeList = new List<double>();

        jobStartTimeBlockSet = new List<int>();
        // Job start times live in a single block, block 5.
        jobStartTimeBlockSet.Add(jobStartTime_BlockAddress);

        test_RealTimeClock = false;
        test_AtoDConverter = true;
    }

    /// <summary>
    /// Reads the mode line from the first chip of each chip set in turn and stops at the first
    /// successful read. If every read fails it returns false and leaves the memory mode unchanged.
    /// The port is opened and closed here only when the caller has not already opened the channel.
    /// </summary>
    protected override bool _readMemoryMode(int comPortNumber, bool channelOpen)
    {
        bool returnValue = false;
        bool operationOK = false;
        byte[] tempResponse = null;
        if (memoryModeFlag)
        {
            setDebugText("Reading Memory Mode");
            if (channelOpen)
            {
                operationOK = true;
            }
            else
            {
                operationOK = openComPort(comPortNumber, false);
            }
            if (operationOK)
            {
                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        // The last argument, true, is passed as the channel-open flag, because the
                        // port is already open at this point, either by the caller or by the call
                        // above.
                        if (_readLine(comPortNumber, chipSetList[i][0], toolDataSector, memoryMode_BlockAddress, memoryMode_PageAddress, memoryMode_LineAddress, ref tempResponse, true) == true)
                        {
                            setMemoryMode(tempResponse);
                            returnValue = true;
                            break;
                        }
                    }
                }
                if (returnValue)
                {
                    setMemoryMode(tempResponse);
                }
                if (channelOpen == false)
                {
                    closeComPort();
                }
            }
        }
        else 
        {
            // With memory-mode support off, nothing is read, the device is treated as contiguous,
            // and the call reports success.
            returnValue = true;
            deviceSettings.IsContiguous = true;
        }
        return returnValue;
    }

    protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
    {
        bool returnValue = false;
        bool operationOK = false;
        bool bbRestoreOK = false;
        // formatTimeOut is in minutes; this converts it to seconds for the progress-bar
        // percentage.
        float remainingTime_Seconds = formatTimeOut * 60F;
        TimeSpan remainingTime;

        // Asks the user to confirm first. Declining skips all device traffic, sets cancelRequested
        // and still returns true.
        if (setMessageBoxMessage_PromptResponseText((languageResource.str_FormatConfirmNoRestore + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_doYouWishToProceed), messageBoxMessageIndex.showQuestion))
        {
            cancelRequested = false;
            if (channelOpen)
            {
                operationOK = true;
            }
            else
            {
                if (openComPort(comPortNumber, false))
                {
                    operationOK = true;
                }
                else
                {
                    operationOK = false;
                }
            }
            if (operationOK)
            {
                // Only the send result is checked. After that, completion is judged by elapsed
                // time alone, not by any reply from the device.
                if (_sendData(comPortNumber, _formatFlashCommand(out responseTypeEnumeration, out bytesToExpect), "Format Flash", responseWaitTime, 0, 0, true) == true)
                {
                    elapsedTimeStopwatch.Reset();
                    elapsedTimeStopwatch.Start();
                    // Waits the whole formatTimeOut, polling about once per second (1000 ticks).
                    // DoEvents keeps the UI responsive, and the loop ends only when elapsed time
                    // passes the timeout.
                    do
                    {
                        // Progress is elapsed time over the total. With 7680 seconds total, 3840
                        // seconds elapsed shows 50.
                        updateProgressBar(Convert.ToInt16((100.0 * (elapsedTimeStopwatch.Elapsed.TotalSeconds / remainingTime_Seconds))));
                        Application.DoEvents();
                        myCommonUtils.timeOutTicks(1000);
                        remainingTime = (new TimeSpan(0, formatTimeOut, 0)).Subtract(elapsedTimeStopwatch.Elapsed);
                        setToolStripStatus(languageResource.str_FormattingMemory + ". "
                            + languageResource.str_EstimatedCompletionTime + ": "
                            + string.Format("{0:00}", remainingTime.Hours) + ":"
                            + string.Format("{0:00}", remainingTime.Minutes) + ":"
                            + string.Format("{0:00}", remainingTime.Seconds), toolStripMessageTypeCodes.status);
                    } while (elapsedTimeStopwatch.Elapsed.TotalSeconds <= (formatTimeOut * 60.0));
                    elapsedTimeStopwatch.Stop();

                    setToolStripStatus(languageResource.str_ReadingBadBlockTable, toolStripMessageTypeCodes.status);
                    // After formatting, the bad block table is read back. Device information is
                    // restored only if that read succeeds and the primary table is flagged OK.
                    if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, true, true) == true)
                    {
                        if (badBlockTablePrimaryOK == true)
                        {
                            if (_restoreDeviceInformation(comPortNumber, true))
                            {
                                bbRestoreOK = true;
                            }
                        }
                    }
                    if (bbRestoreOK == false)
                    {
                        setMessageBoxMessageText(languageResource.str_DeviceInformationRestoreFail, messageBoxMessageIndex.showError);
                    }
                    // A failed restore only shows an error: the format itself still counts as done
                    // and true is returned.
                    returnValue = true;
                    setToolStripStatus(languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);
                }
                else
                {
                    setToolStripStatus(languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                }
                if (channelOpen == false)
                {
                    closeComPort();
                }
            }
        }
        else
        {
            cancelRequested = true;
            returnValue = true;
        }
        // Runs on every path, including a declined prompt and a failed send.
        updateProgressBar(0);
        return returnValue;
    }

    /// <summary>
    /// Turns a requested interval (seconds between samples) into one the device accepts. On IDs 178
    /// and 186, any value from 0.1 up to 1 becomes exactly 0.1. Otherwise the value is rounded to
    /// whole seconds, then clamped to [minimumSampleRate, 3600]. Examples: 0.5 on ID 178 gives 0.1;
    /// 0.05 on ID 178 is raised to 0.1 by the clamp; 0.5 on ID 161 rounds to 0 (to even) and is
    /// raised to 1; 2.6 gives 3; 5000 gives 3600.
    /// </summary>
    public override double checkAcceptableSampleRate_Program(double toolSampleRate)
    {
        if ((toolSampleRate < 1.0) && (deviceID == 178 || deviceID == 186))
        {
            if (toolSampleRate >= 0.1)
            {
                toolSampleRate = 0.1;
            }
        }
        else if (deviceID == 186)
        {
            // The ID-186 branch and the general branch do the same rounding; the ID-186 branch is
            // reached only when the rate is at least 1.
            toolSampleRate = System.Math.Round(toolSampleRate);
        }
        else
        {
            toolSampleRate = System.Math.Round(toolSampleRate);
        }
        if (toolSampleRate < minimumSampleRate)
        {
            toolSampleRate = minimumSampleRate;
        }
        if (toolSampleRate > maximumSampleRate)
        {
            toolSampleRate = maximumSampleRate;
        }
        return toolSampleRate;
    }

    public override double getMaximumProgramDuration()
    {
        // Returns hours: 4294967295 ticks / 3600 / timeIncrement. That is about 1193046.5 h with
        // 1-second ticks, or 119304.6 h with 10 ticks per second.
        return ((double)maximumIntervalDuration / 3600.0 / timeIncrement);
    }

    /// <summary>
    /// Rebuilds deviceSettings from a program block in the layout programToBytes writes: 16-byte
    /// step slots from offset 0, and a tail from offset 4096. Any error in the step section
    /// replaces deviceSettings with a fresh object. An error in the tail keeps whatever fields were
    /// already read.
    /// </summary>
    protected override void parseProgram(byte[] programBlockBytes)
    {
        programStep parsedStep = null;
        byte[] tempByteArray;
        int localAddress = 0;
        int stepCounter = 0;
        UInt64 cumulativeSamples = 0;
        List<double> progStepDurations = new List<double>();

        try
        {
            // A block shorter than blockSize leaves the steps unparsed; the tail is still
            // attempted below.
            if (programBlockBytes.Length >= blockSize)
            {
                stepCounter = 0;
                deviceSettings.enableSROMode = false;
                // Byte 15 of the first slot carries the memory mode, the same byte _readMemoryMode
                // reads: 0 means redundant, any other value contiguous.
                if (programBlockBytes[localAddress + 15] == 0)
                {
                    deviceSettings.IsRedundant = true;
                }
                else 
                {
                    deviceSettings.IsContiguous = true;
                }

                deviceSettings.programSteps = new List<programStep>();
                // A slot whose first 11 bytes are all 255 is erased flash and ends the step list.
                // The final step written by programToBytes is not such a slot, because its rate
                // and filter bytes hold real values.
                while ((programBlockBytes[localAddress] != 255) ||
                        (programBlockBytes[localAddress + 1] != 255) ||
                        (programBlockBytes[localAddress + 2] != 255) ||
                        (programBlockBytes[localAddress + 3] != 255) ||
                        (programBlockBytes[localAddress + 4] != 255) ||
                        (programBlockBytes[localAddress + 5] != 255) ||
                        (programBlockBytes[localAddress + 6] != 255) ||
                        (programBlockBytes[localAddress + 7] != 255) ||
                        (programBlockBytes[localAddress + 8] != 255) ||
                        (programBlockBytes[localAddress + 9] != 255) ||
                        (programBlockBytes[localAddress + 10] != 255)
                        )
                {
                    // Caps parsing at step index numberOfProgramSteps + 2 (19) in case the
                    // terminator slot is missing.
                    if (stepCounter > (numberOfProgramSteps + 1))
                    {
                        break;
                    }
                    parsedStep = new programStep();

                    try
                    {
                        // Bytes 0–3 hold the step's end time as a cumulative tick count, so this
                        // is the total from the start of the program, not the step's own length.
                        double progStepDuration = myTypeConversion.assembleFourByteUInt(
                            programBlockBytes[localAddress],
                            programBlockBytes[localAddress + 1],
                            programBlockBytes[localAddress + 2],
                            programBlockBytes[localAddress + 3]);
                        // Converts ticks to seconds: 600 ticks with timeIncrement 10 gives 60 s.
                        progStepDuration = progStepDuration / timeIncrement;

                        // Bytes 4–5 form a 16-bit tick interval, and dividing by timeIncrement
                        // gives seconds. One tick at 10 ticks per second is 0.1 s.
                        parsedStep.sampleRate = (programBlockBytes[localAddress + 4] * 256)
                                                + programBlockBytes[localAddress + 5];

                        parsedStep.sampleRate = parsedStep.sampleRate / timeIncrement;

                        parsedStep.pressureFilter = (programBlockBytes[localAddress + 6] * 256)
                            + programBlockBytes[localAddress + 7];

                        parsedStep.pressureGain = programBlockBytes[localAddress + 8];

                        parsedStep.temperatureFilter = (programBlockBytes[localAddress + 9] * 256)
                            + programBlockBytes[localAddress + 10];

                        parsedStep.temperatureGain = programBlockBytes[localAddress + 11];

                        programStep.SchedulerTrigger newTrigger;
                        // For the first step, the cumulative end time is its own duration.
                        if (stepCounter == 0)
                        {
                            newTrigger = new programStep.SchedulerTrigger(0, progStepDuration, stepCounter + 1);
                            parsedStep.triggerList.Add(newTrigger);
                            // Samples per step are duration over interval, truncated: 60 s at 0.1
                            // s gives 600 samples.
                            parsedStep.totalSamples = Convert.ToUInt64(Math.Truncate(newTrigger.exitThreshold / parsedStep.sampleRate));

                        }
                        else
                        {
                            // Later steps take the difference between consecutive cumulative
                            // times. End times of 60 s and 180 s give a second step lasting 120 s.
                            newTrigger = new programStep.SchedulerTrigger(0, (progStepDuration - progStepDurations[stepCounter - 1]), stepCounter + 1);
                            parsedStep.triggerList.Add(newTrigger);
                            parsedStep.totalSamples = Convert.ToUInt64(Math.Truncate(newTrigger.exitThreshold / parsedStep.sampleRate));
                        }
                        deviceSettings.programSteps.Add(parsedStep);
                        progStepDurations.Add(progStepDuration);

                        localAddress += programStepSize;
                        stepCounter += 1;
                    }
                    catch 
                    {
                        // A slot that fails to parse is skipped without adding a step. stepCounter
                        // does not advance, so the next slot is compared against the same previous
                        // cumulative time.
                        localAddress += programStepSize;
                    }
                }
            }
        }
        catch 
        {
            // Any failure in the step section discards the partly filled settings.
            deviceSettings = new deviceSettings();
            stepCounter = 0;
            deviceSettings.enableSROMode = false;
        }

        try
        {
            // The tail starts at a fixed offset, independent of how many steps were read. Its
            // fields in order are: battery serial, 8-byte amp-hours, job number, ticket number,
            // 4-byte temperature plus a units byte, date programmed, and projected start date.
            localAddress = 4096;

            deviceSettings.batterySerialNumber = "";
            // Text fields have fixed widths in the block. Characters are read one byte each until
            // the first 255 byte or the width limit.
            for (int i = 0; i < deviceSettings.BatterySerialStringLength; i++)
            {
                if (programBlockBytes[localAddress + i] != 255)
                {
                    deviceSettings.batterySerialNumber += Convert.ToChar(programBlockBytes[localAddress + i]);
                }
                else
                {
                    break;
                }
            }

            localAddress += deviceSettings.BatterySerialStringLength;

            tempByteArray = new byte[8];
            tempByteArray[0] = programBlockBytes[localAddress];
            tempByteArray[1] = programBlockBytes[localAddress + 1];
            tempByteArray[2] = programBlockBytes[localAddress + 2];
            tempByteArray[3] = programBlockBytes[localAddress + 3];
            tempByteArray[4] = programBlockBytes[localAddress + 4];
            tempByteArray[5] = programBlockBytes[localAddress + 5];
            tempByteArray[6] = programBlockBytes[localAddress + 6];
            tempByteArray[7] = programBlockBytes[localAddress + 7];
            // A field of eight 255 bytes has never been written and reads as 0 amp-hours. So does
            // a value that fails to convert.
            if ((tempByteArray[0] != 255) ||
                (tempByteArray[1] != 255) ||
                (tempByteArray[2] != 255) ||
                (tempByteArray[3] != 255) ||
                (tempByteArray[4] != 255) ||
                (tempByteArray[5] != 255) ||
                (tempByteArray[6] != 255) ||
                (tempByteArray[7] != 255))
            {
                try 
                {
                    deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(tempByteArray);
                }
                catch 
                {
                    deviceSettings.batteryAmpHours = 0;
                }
            }
            else
                deviceSettings.batteryAmpHours = 0;
            localAddress += 8;

            deviceSettings.jobNumber = "";
            for (int i = 0; i < deviceSettings.JobNumberStringLength; i++)
            {
                if (programBlockBytes[localAddress + i] != 255)
                {
                    deviceSettings.jobNumber += Convert.ToChar(programBlockBytes[localAddress + i]);
                }
                else
                {
                    break;
                }
            }

            localAddress += deviceSettings.JobNumberStringLength;

            deviceSettings.ticketNumber = "";
            for (int i = 0; i < deviceSettings.TicketNumberStringLength; i++)
            {
                if (programBlockBytes[localAddress + i] != 255)
                {
                    deviceSettings.ticketNumber += Convert.ToChar(programBlockBytes[localAddress + i]);
                }
                else
                {
                    break;
                }
            }

            localAddress += deviceSettings.TicketNumberStringLength;

            // Four 255 bytes mean no temperature was stored. In that case the value becomes the
            // -999 sentinel and the units byte is not read.
            if ((programBlockBytes[localAddress] != 255) ||
                (programBlockBytes[localAddress + 1] != 255) ||
                (programBlockBytes[localAddress + 2] != 255) ||
                (programBlockBytes[localAddress + 3] != 255))
            {
                deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(
                    programBlockBytes[localAddress],
                    programBlockBytes[localAddress + 1],
                    programBlockBytes[localAddress + 2],
                    programBlockBytes[localAddress + 3]);

                // Units byte: 0 means Fahrenheit, any other value Celsius.
                if (programBlockBytes[localAddress + 4] == 0)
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

            // Skips the 4-byte temperature and its 1-byte units field together.
            localAddress += 5;
    
            tempByteArray = new byte[8];
            tempByteArray[0] = programBlockBytes[localAddress];
            tempByteArray[1] = programBlockBytes[localAddress + 1];
            tempByteArray[2] = programBlockBytes[localAddress + 2];
            tempByteArray[3] = programBlockBytes[localAddress + 3];
            tempByteArray[4] = programBlockBytes[localAddress + 4];
            tempByteArray[5] = programBlockBytes[localAddress + 5];
            tempByteArray[6] = programBlockBytes[localAddress + 6];
            tempByteArray[7] = programBlockBytes[localAddress + 7];
            // Dates are OLE Automation doubles. An unwritten or unreadable date becomes
            // FromOADate(0).
            if ((tempByteArray[0] != 255) ||
                (tempByteArray[1] != 255) ||
                (tempByteArray[2] != 255) ||
                (tempByteArray[3] != 255) ||
                (tempByteArray[4] != 255) ||
                (tempByteArray[5] != 255) ||
                (tempByteArray[6] != 255) ||
                (tempByteArray[7] != 255))
            {
                try 
                {
                    deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(tempByteArray));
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

            localAddress += 8;

            tempByteArray = new byte[8];
            tempByteArray[0] = programBlockBytes[localAddress];
            tempByteArray[1] = programBlockBytes[localAddress + 1];
            tempByteArray[2] = programBlockBytes[localAddress + 2];
            tempByteArray[3] = programBlockBytes[localAddress + 3];
            tempByteArray[4] = programBlockBytes[localAddress + 4];
            tempByteArray[5] = programBlockBytes[localAddress + 5];
            tempByteArray[6] = programBlockBytes[localAddress + 6];
            tempByteArray[7] = programBlockBytes[localAddress + 7];
            if ((tempByteArray[0] != 255) ||
                (tempByteArray[1] != 255) ||
                (tempByteArray[2] != 255) ||
                (tempByteArray[3] != 255) ||
                (tempByteArray[4] != 255) ||
                (tempByteArray[5] != 255) ||
                (tempByteArray[6] != 255) ||
                (tempByteArray[7] != 255))
            {
                try 
                {
                    deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(tempByteArray));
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

            localAddress += 8;

            // Sums totalSamples for every step except the last one. With steps of 600, 1200 and
            // 300 samples, the result is 1800.
            for (int i = 1; i < deviceSettings.programSteps.Count; i++)
            {
                cumulativeSamples += deviceSettings.programSteps[i - 1].totalSamples;
            }
            deviceSettings.cumulativeSamples = cumulativeSamples;
        }
        catch 
        {

        }
    }

    /// <summary>
    /// Encodes deviceSettings into one blockSize buffer that parseProgram can read back. Bytes
    /// start as 255, the erased-flash value, so unwritten slots and fields read as empty. Steps are
    /// written as consecutive 16-byte slots, and the text and date tail starts at 4096.
    /// </summary>
    protected override byte[] programToBytes()
    {
        byte[] programBlockBytes = new byte[blockSize];
        byte[] tempByteArray;
        programStep parsedStep;
        programStep.SchedulerTrigger progStepDuration;

        int localAddress = 0;
        int stepCounter = 0;
        UInt64 cumulativeDuration_Seconds = 0;

        // The all-255 fill is what gives parseProgram its terminator slot after the last step, and
        // what makes its empty-field checks work.
        for (int i = 0; i < blockSize; i++)
        {
            programBlockBytes[i] = 255;
        }

        cumulativeDuration_Seconds = 0;
        stepCounter = 1;
        while (stepCounter <= deviceSettings.programSteps.Count)
        {
            parsedStep = deviceSettings.programSteps[stepCounter - 1];
            // Here localAddress counts slots, not bytes. Steps whose slot index would exceed
            // numberOfProgramSteps + 1 are not written.
            if (localAddress <= (numberOfProgramSteps + 1))
            {
                // The final step keeps 255 in all four duration bytes, so it never ends.
                // parseProgram reads that as 4294967295 ticks.
                if (stepCounter == deviceSettings.programSteps.Count)
                {
                    programBlockBytes[localAddress * programStepSize] = 255;
                    programBlockBytes[localAddress * programStepSize + 1] = 255;
                    programBlockBytes[localAddress * programStepSize + 2] = 255;
                    programBlockBytes[localAddress * programStepSize + 3] = 255;
                }
                else
                {
                    // Only the step's first trigger is used. Steps whose first trigger is not a
                    // duration are skipped, and the skip takes no slot.
                    progStepDuration = parsedStep.searchTrigger(0);
                    if (progStepDuration.type == (int)triggerTypes.Duration)
                    {
                        // Durations are summed in ticks. Steps of 60 s and 120 s at 10 ticks per
                        // second store 600 and then 1800.
                        cumulativeDuration_Seconds += Convert.ToUInt64(progStepDuration.exitThreshold * timeIncrement);
                        // Keeps the total within the four bytes written below.
                        if (cumulativeDuration_Seconds > maximumIntervalDuration)
                        {
                            cumulativeDuration_Seconds = maximumIntervalDuration;
                        }
                    }
                    else
                    {
                        stepCounter += 1;
                        continue;
                    }
                    // The cumulative tick count is stored most significant byte first. 1800
                    // (0x708) is written as 00 00 07 08.
                    programBlockBytes[localAddress * programStepSize] = Convert.ToByte(((cumulativeDuration_Seconds & 4278190080) >> 24) & 255);//first byte, fourth byte in UInt32
                    programBlockBytes[localAddress * programStepSize + 1] = Convert.ToByte(((cumulativeDuration_Seconds & 16711680) >> 16) & 255);
                    programBlockBytes[localAddress * programStepSize + 2] = Convert.ToByte(((cumulativeDuration_Seconds & 65280) >> 8) & 255);
                    programBlockBytes[localAddress * programStepSize + 3] = Convert.ToByte((cumulativeDuration_Seconds & 255) & 255);
                }

                // The interval is stored in ticks, and anything under one tick is raised to 1. At
                // 10 ticks per second, 0.05 s gives 0.5 and is stored as 1.
                double sampleRateTicks = parsedStep.sampleRate * timeIncrement;

                if (sampleRateTicks < 1)
                {
                    sampleRateTicks = 1;
                }

                // Convert.ToInt32 rounds to the nearest integer. Only the low 16 bits are stored,
                // big-endian, in bytes 4–5.
                programBlockBytes[localAddress * programStepSize + 4] = Convert.ToByte((Convert.ToInt32(sampleRateTicks) >> 8) & 255);
                programBlockBytes[localAddress * programStepSize + 5] = Convert.ToByte(Convert.ToInt32(sampleRateTicks) & 255);
                programBlockBytes[localAddress * programStepSize + 6] = Convert.ToByte((pressureFilter >> 8) & 255);
                programBlockBytes[localAddress * programStepSize + 7] = Convert.ToByte(pressureFilter & 255);
                programBlockBytes[localAddress * programStepSize + 8] = Convert.ToByte(pressureGain & 255);
                programBlockBytes[localAddress * programStepSize + 9] = Convert.ToByte((temperatureFilter >> 8) & 255);
                programBlockBytes[localAddress * programStepSize + 10] = Convert.ToByte(temperatureFilter & 255);
                // Bytes 11–14 are written as zero. parseProgram reads byte 11 back as the
                // temperature gain.
                programBlockBytes[localAddress * programStepSize + 11] = Convert.ToByte(0 & 255);
                programBlockBytes[localAddress * programStepSize + 12] = Convert.ToByte(0 & 255);
                programBlockBytes[localAddress * programStepSize + 13] = Convert.ToByte(0 & 255);
                programBlockBytes[localAddress * programStepSize + 14] = Convert.ToByte(0 & 255);

                // Every slot carries the memory-mode byte. _readMemoryMode and parseProgram read
                // it from the first slot.
                if (deviceSettings.IsContiguous)
                {
                    programBlockBytes[localAddress * programStepSize + 15] = Convert.ToByte(1 & 255);
                }
                else
                {
                    programBlockBytes[localAddress * programStepSize + 15] = Convert.ToByte(0 & 255);
                }
                localAddress += 1;
            }
            stepCounter += 1;
        }

        // Tail layout mirrors parseProgram's offsets. Empty or skipped fields stay 255, so they
        // read back as empty.
        localAddress = 4096;

        // Strings are trimmed and cut to their field width, then written one byte per char. Chars
        // above 255 lose their high bits in the cast.
        if (deviceSettings.batterySerialNumber != "")
        {
            deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber.Trim();
            if (deviceSettings.batterySerialNumber.Length > deviceSettings.BatterySerialStringLength)
                deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber.Substring(0, deviceSettings.BatterySerialStringLength);
            for (int i = 0; i < deviceSettings.batterySerialNumber.Length; i++)
            {
                programBlockBytes[localAddress + i] = (byte)deviceSettings.batterySerialNumber[i];
            }
        }
        localAddress += deviceSettings.BatterySerialStringLength;

        // These 8 bytes stay 255, so parseProgram reads 0 amp-hours for any block written here.
        localAddress += 8; //reserved, was device Ah

        if (deviceSettings.jobNumber != "")
        {
            deviceSettings.jobNumber = deviceSettings.jobNumber.Trim();
            if (deviceSettings.jobNumber.Length > deviceSettings.JobNumberStringLength)
                deviceSettings.jobNumber = deviceSettings.jobNumber.Substring(0, deviceSettings.JobNumberStringLength);
            for (int i = 0; i < deviceSettings.jobNumber.Length; i++)
            {
                programBlockBytes[localAddress + i] = (byte)deviceSettings.jobNumber[i];
            }
        }

        localAddress += deviceSettings.JobNumberStringLength;

        if (deviceSettings.ticketNumber != "")
        {
            deviceSettings.ticketNumber = deviceSettings.ticketNumber.Trim();
            if (deviceSettings.ticketNumber.Length > deviceSettings.TicketNumberStringLength)
                deviceSettings.ticketNumber = deviceSettings.ticketNumber.Substring(0, deviceSettings.TicketNumberStringLength);
            for (int i = 0; i < deviceSettings.ticketNumber.Length; i++)
            {
                programBlockBytes[localAddress + i] = (byte)deviceSettings.ticketNumber[i];
            }
        }

        localAddress += deviceSettings.TicketNumberStringLength;

        // These 5 bytes stay 255, so parseProgram reads the expected temperature as -999.
        localAddress += 5; //reserved, was Expected Job Temp

        int j;
        // A zero date is left as 255 bytes, which parseProgram turns back into FromOADate(0).
        if (deviceSettings.dateProgrammed.ToOADate() != 0)
        {
            tempByteArray = null;
            // BitConverter emits the double in the machine's byte order. parseProgram rebuilds it
            // through assembleEightByteFloat.
            tempByteArray = BitConverter.GetBytes(deviceSettings.dateProgrammed.ToOADate());
            for (j = 0; j < tempByteArray.Length; j++)
                programBlockBytes[localAddress + j] = tempByteArray[j];
        }

        localAddress += 8;

        if (deviceSettings.projectedStartDate.ToOADate() != 0)
        {
            tempByteArray = null;
            if (deviceSettings.projectedStartDate.ToOADate() != 0)
            {
                tempByteArray = BitConverter.GetBytes(deviceSettings.projectedStartDate.ToOADate());
                for (j = 0; j < tempByteArray.Length; j++)
                    programBlockBytes[localAddress + j] = tempByteArray[j];
            }
        }
        localAddress += 8;
        return programBlockBytes;
    }

    /// <summary>
    /// Called for the first line of each scanned block, and classifies the block into jobList. A
    /// header line starts a new job and closes the previous one at the block before. An erased line
    /// stops the scan and closes the last job. Any other line extends the last job by one block.
    /// Lines shorter than lineSize are ignored.
    /// </summary>
    protected internal override void parseJobHeader(byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int sector, int block)
    {
        if (blockHeaderLine.Length >= lineSize)
        {
            //Job header
            if ((blockHeaderLine[0] == 0x37) && (blockHeaderLine[5] == 255) && (blockHeaderLine[6] == 255) && (blockHeaderLine[7] == 255))
            {
                // The header block begins a new job, so the previous job ends one block earlier.
                // getPreviousChipSectorBlock steps back across sector or chip boundaries and may
                // add a chip to the previous job's chip set.
                if (jobList.Count > 0)
                {
                    int tempChipNum = chip;
                    int tempSectorNum = sector;
                    int tempBlockAddress = block;

                    getPreviousChipSectorBlock(ref tempChipNum, ref tempSectorNum, ref tempBlockAddress);

                    if (!jobList[jobList.Count - 1].chipSet.Contains(tempChipNum))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(tempChipNum);
                    }
                    jobList[jobList.Count - 1].endChip = tempChipNum;
                    jobList[jobList.Count - 1].endSector = tempSectorNum;
                    jobList[jobList.Count - 1].endBlock = tempBlockAddress;
                }
                else
                {
                    // With no jobs yet, the list is replaced with a fresh one before the first job
                    // is added.
                    jobList = new List<job>();
                }

                job tempJob;
                tempJob = new job();
                // Job indices follow list position, starting at 0.
                tempJob.jobIndex = jobList.Count;

                if (!tempJob.chipSet.Contains(chip))
                {
                    tempJob.chipSet.Add(chip);
                }
                tempJob.startChip = chip;
                tempJob.startSector = sector;
                tempJob.startBlock = block;

                // The header block itself is counted as the job's first block.
                tempJob.totalBlocks++;

                //generic validity check for jobs that terminate immediately
                int addr = dataBlockHeaderLength + sampleLength;
                // The sample after the placeholder starts at 8 + sampleLength (16 or 18). If all 8
                // of its bytes are 255, the job recorded nothing past the placeholder and is
                // flagged invalid.
                if ((blockHeaderLine[addr] == 255) &&
                    (blockHeaderLine[addr + 1] == 255) &&
                    (blockHeaderLine[addr + 2] == 255) &&
                    (blockHeaderLine[addr + 3] == 255) &&
                    (blockHeaderLine[addr + 4] == 255) &&
                    (blockHeaderLine[addr + 5] == 255) &&
                    (blockHeaderLine[addr + 6] == 255) &&
                    (blockHeaderLine[addr + 7] == 255))
                {
                    tempJob.invalidJob = true;
                }
                jobList.Add(tempJob);
            }
            else if ((blockHeaderLine[0] == 255) &&
                    (blockHeaderLine[1] == 255) &&
                    (blockHeaderLine[2] == 255) &&
                    (blockHeaderLine[3] == 255) &&
                    (blockHeaderLine[4] == 255) &&
                    (blockHeaderLine[5] == 255) &&
                    (blockHeaderLine[6] == 255) &&
                    (blockHeaderLine[7] == 255))
            {
                // Erased flash marks the end of written data, so the caller stops scanning. The
                // last job then ends at the block before this one.
                keepLookingFlag = false;
                if (jobList.Count > 0)
                {
                    int tempChipNum = chip;
                    int tempSectorNum = sector;
                    int tempBlockAddress = block;

                    getPreviousChipSectorBlock(ref tempChipNum, ref tempSectorNum, ref tempBlockAddress);

                    if (!jobList[jobList.Count - 1].chipSet.Contains(tempChipNum))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(tempChipNum);
                    }
                    jobList[jobList.Count - 1].endChip = tempChipNum;
                    jobList[jobList.Count - 1].endSector = tempSectorNum;
                    jobList[jobList.Count - 1].endBlock = tempBlockAddress;
                }
            }
            else
            {
                // A data block that continues the current job. Before any header has been found,
                // such blocks are ignored.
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

    protected override bool parseCalibrations(byte[] calibrationBlock)
    {
        // Calibrations use the coefficient-file format, as coefficientFileCompatible (set in
        // initialization) indicates.
        return parseCalibrationFileCoefficient(calibrationBlock);
    }

    protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
    {
        return calibrationCoefficientFileToBytes(calibrationObject);
    }

    /// <summary>
    /// Decodes one block into samples. Each sample is appended both to myJob.samples and to the
    /// returned list. Samples start after the 8-byte header, and in the job's first block also
    /// after the placeholder sample. All-255 sample slots are skipped but still advance the read
    /// position.
    /// </summary>
    protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
    {
        int blockAddress = 0;
        List<sample> parsedSamples = new List<sample>();
        long timeStampOffset = 0;

        if (blockBytes.Length > 8)
        {
            //Start of the job, Placeholder sample is stored at address 8
            if ((blockBytes[0] == 0x37) && (blockBytes[5] == 255) && (blockBytes[6] == 255) && (blockBytes[7] == 255))
            {
                blockAddress = (dataBlockHeaderLength + sampleLength);
            }
            else
            {
                blockAddress = (dataBlockHeaderLength);
            }

            // Reads only whole samples. A 8192-byte block of 8-byte samples yields slots at 8, 16,
            // … 8184, ending exactly at the block's end.
            while ((blockAddress + sampleLength) <= blockBytes.Length)
            {
                if (!isEmptySample(blockBytes, 255, blockAddress, sampleLength))
                {
                    sample tempSample = new sample(samplingCountBufferSize);

                    // Counts every non-empty sample, whether or not calibration is applied.
                    myJob.sampleCounter = myJob.sampleCounter + 1;

                    // Only a 16-bit tick count is stored per sample, in its first two bytes, so
                    // times wrap every 65536 ticks.
                    tempSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0, 0, blockBytes[blockAddress], blockBytes[blockAddress + 1]);

                    // timeStampOffset counts wraps and starts at 0 for each block. The loop below
                    // raises it until this sample is not earlier than the job's previous sample.
                    // Example with 1-second ticks: previous sample at 65530 s, raw 4 gives 4 s, so
                    // the offset becomes 1 and the time becomes 65540 s.
                    tempSample.timeStamp_Seconds = (timeStampOffset * 65536 + (long)tempSample.timeStampleBytes) / timeIncrement;
                    if (myJob.samples.Count > 0)
                    {
                        while (tempSample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                        {
                            timeStampOffset += 1;
                            tempSample.timeStamp_Seconds = (timeStampOffset * 65536 + (long)tempSample.timeStampleBytes) / timeIncrement;
                        }
                    }
                    // The firmware date picks the sample layout. In 8-byte samples, each of
                    // pressure and temperature spans three whole bytes plus a byte split into its
                    // low 2 bits and high 6 bits, passed as the first and last arguments. In
                    // 10-byte samples, each is four plain bytes.
                    if (firmwareDate.ToOADate() >= Convert.ToInt32(deviceResource.FW_DATE8))
                    {
                        tempSample.rawPressure = myTypeConversion.assembleFourByteUInt(Convert.ToByte(blockBytes[blockAddress + 4] & 3), blockBytes[blockAddress + 2], blockBytes[blockAddress + 3], Convert.ToByte(blockBytes[blockAddress + 4] & 252));
                        tempSample.rawTemperature = myTypeConversion.assembleFourByteUInt(Convert.ToByte(blockBytes[blockAddress + 7] & 3), blockBytes[blockAddress + 5], blockBytes[blockAddress + 6], Convert.ToByte(blockBytes[blockAddress + 7] & 252));
                    }
                    else
                    {
                        tempSample.rawPressure = myTypeConversion.assembleFourByteUInt(blockBytes[blockAddress + 2], blockBytes[blockAddress + 3], blockBytes[blockAddress + 4], blockBytes[blockAddress + 5]);
                        tempSample.rawTemperature = myTypeConversion.assembleFourByteUInt(blockBytes[blockAddress + 6], blockBytes[blockAddress + 7], blockBytes[blockAddress + 8], blockBytes[blockAddress + 9]);
                    }

                    // Without calibration, samples keep raw values only.
                    if (calibrationInfo != null)
                    {
                        jobRawToReal_PT(ref myJob, ref tempSample, calibrationInfo, jobFileSettings);
                    }

                    myJob.samples.Add(tempSample);
                    parsedSamples.Add(tempSample);
                }
                blockAddress += sampleLength;
            }
        }
        return parsedSamples;
    }

    /// <summary>
    /// Sets the memory mode from byte 15 of the line read by _readMemoryMode: 0 means redundant,
    /// anything else contiguous. A response of 15 bytes or fewer, or memory-mode support being off,
    /// falls back to contiguous.
    /// </summary>
    protected override void setMemoryMode(byte[] response)
    {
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

    /// <summary>
    /// Decodes a live sample reply: temperature in bytes 0–3, pressure in bytes 4–7, and a 24-bit
    /// tick count in bytes 8–10. Null input or fewer than 11 bytes leaves all three ref values
    /// unchanged.
    /// </summary>
    protected override void parseSampleBytes(byte[] response, ref uint rawTemperature, ref uint rawPressure, ref UInt64 timeCount)
    {
        if (response != null)
        {
            if (response.Length > 10)
            {
                //Split response into the array
                rawTemperature = myTypeConversion.assembleFourByteUInt(response[0], response[1], response[2], response[3]);
                rawPressure = myTypeConversion.assembleFourByteUInt(response[4], response[5], response[6], response[7]);

                timeCount = myTypeConversion.assembleFourByteUInt(0, response[8], response[9], response[10]);//upper byte is always 0
                // Integer division converts ticks to whole seconds: 125 ticks at 10 ticks per
                // second gives 12.
                timeCount = Convert.ToUInt64(timeCount / Convert.ToUInt64(timeIncrement));
            }
        }
    }

    /// <summary>
    /// Blocks below dataStartBlock in sector 0 of either chip hold tool data (tables, calibration,
    /// program) rather than job samples, so they return false.
    /// </summary>
    protected override bool isToolDataBlock(int chip, int sector, int block)
    {
        bool returnValue = true;
        if (((chip == chipSetList[0][0]) && (sector == 0) && (block < dataStartBlock)) || ((chip == chipSetList[1][0]) && (sector == 0) && (block < dataStartBlock)))
        {
            returnValue = false;
        }
        return returnValue;
    }

    /// <summary>
    /// Every command frame starts FF FF 37, then a command byte, then a byte equal to the last term
    /// in the buffer-size expression (3, 7 or 71), then 00. Commands with an address put it in the
    /// next four bytes, and each frame ends with A8 55 before the checksum.
    /// </summary>
    protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        byte[] buffer = new byte[2 + 2 + 2 + 3];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x02;//2
        buffer[4] = 0x03;
        buffer[5] = 0x00;
        buffer[6] = 0xA8;
        buffer[7] = 0x55;
        // appendXORchecksum returns a new array, so the result must be reassigned. It is passed 2
        // as its start position.
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }

    protected override byte[] _eraseSectorCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        // Sectors are numbered across both chips, so chip 1's sectors follow chip 0's. With 8
        // sectors per chip, chip 1 sector 0 becomes sector 8.
        sector = (chip * numberOfSectors) + sector;

        byte[] buffer = new byte[2 + 2 + 2 + 7];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x04;//4
        buffer[4] = 0x07;
        buffer[5] = 0x00;
        // Only the two upper address bytes carry the block address. Block 8 of sector 0 is 8 ×
        // 8192 = 65536, which gives bytes 00 01.
        buffer[6] = Convert.ToByte((sector * 256 * 8192 + block * 8192) / (16777216) % 256);
        buffer[7] = Convert.ToByte((sector * 256 * 8192 + block * 8192) / (65536) % 256);
        // The lower 16 address bits are always sent as zero, so the erase address has 65536-byte
        // granularity.
        buffer[8] = 0x00;//always 0x00
        buffer[9] = 0x00;
        buffer[10] = 0xA8;
        buffer[11] = 0x55;
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }

    protected override byte[] _formatFlashCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        //no response, no ack until complete, the format seems to force a reset
        responseTypeEnumeration = 4;
        // The comment above describes the reply behavior. This method only builds the frame, and
        // _formatFlash does the waiting.
        minimumBytesToExpect = 1;
        byte[] buffer = new byte[2 + 2 + 2 + 3];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x08;//8
        buffer[4] = 0x03;
        buffer[5] = 0x00;
        buffer[6] = 0xA8;
        buffer[7] = 0x55;
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }

    /// <summary>
    /// Reads one 64-byte line. The byte address is sector × 2097152 + block × 8192 + page × 512 +
    /// line × 64, sent most significant byte first.
    /// </summary>
    protected override byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        sector = (chip * numberOfSectors) + sector;

        byte[] buffer = new byte[2 + 2 + 2 + 7];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x10;//16
        buffer[4] = 0x07;
        buffer[5] = 0x00;
        buffer[6] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (16777216) % 256);
        buffer[7] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (65536) % 256);
        buffer[8] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (256) % 256);
        buffer[9] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (1) % 256);
        buffer[10] = 0xA8;
        buffer[11] = 0x55;
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }

    protected override byte[] _writeLineCommand(int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        sector = (chip * numberOfSectors) + sector;

        // 12 frame bytes plus 64 data bytes fill indices 0–75. Index 76 stays 0 before the
        // checksum is appended.
        byte[] buffer = new byte[2 + 2 + 2 + 71];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x20;//32
        // 0x47 is 71, matching the 71 in the buffer size, just as 0x07 and 0x03 match 7 and 3 in
        // the other builders.
        buffer[4] = 0x47;//'G'
        buffer[5] = 0x00;
        buffer[6] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (16777216) % 256);
        buffer[7] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (65536) % 256);
        buffer[8] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (256) % 256);
        buffer[9] = Convert.ToByte((sector * 256 * 8192 + block * 8192 + page * 512 + line * 64) / (1) % 256);
        buffer[10] = 0xA8;
        buffer[11] = 0x55;

        // Short data is padded with zeros to a full 64-byte line.
        if (dataArray.Length < 64)
        {
            for (int i = 0; i < dataArray.Length; i++)
            {
                buffer[12 + i] = dataArray[i];
            }
            for (int i = dataArray.Length; i < 64; i++)
            {
                buffer[12 + i] = 0;
            }
        }
        else
        {
            // Data longer than 64 bytes is cut to its first 64.
            for (int i = 0; i < 64; i++)
            {
                buffer[12 + i] = dataArray[i];
            }
        }
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }

    protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 2;
        // A whole 8192-byte block is expected, plus one byte (8193 in total).
        minimumBytesToExpect = blockSize + 1;
        sector = (chip * numberOfSectors) + sector;

        byte[] buffer = new byte[2 + 2 + 2 + 7];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x40;//64
        buffer[4] = 0x07;
        buffer[5] = 0x00;
        // The address is block aligned, so page and line bits are zero. The same four-byte
        // big-endian encoding as the line commands is used.
        buffer[6] = Convert.ToByte((sector * 256 * 8192 + block * 8192) / (16777216) % 256);
        buffer[7] = Convert.ToByte((sector * 256 * 8192 + block * 8192) / (65536) % 256);
        buffer[8] = Convert.ToByte((sector * 256 * 8192 + block * 8192) / (256) % 256);
        buffer[9] = Convert.ToByte((sector * 256 * 8192 + block * 8192) / (1) % 256);
        buffer[10] = 0xA8;
        buffer[11] = 0x55;
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }

    protected override byte[] _bootloaderCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        // Uses the same frame layout as the sample and format commands, with no address field.
        responseTypeEnumeration = 1;
        minimumBytesToExpect = 1;
        byte[] buffer = new byte[2 + 2 + 2 + 3];
        buffer[0] = 0xFF;
        buffer[1] = 0xFF;
        buffer[2] = 0x37;//55
        buffer[3] = 0x96;//150
        buffer[4] = 0x03;
        buffer[5] = 0x00;
        buffer[6] = 0xA8;
        buffer[7] = 0x55;
        buffer = myChecksum.appendXORchecksum(buffer, 2);
        return buffer;
    }
}
