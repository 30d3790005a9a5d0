using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Gateway;

// Class for interacting with a Saga memory tool
namespace Gateway.Device_Classes.Memory_Tools;
public class SagaTool : genericMemoryTool
{
    // Size of each write (in bytes) to send to the tool while sending a block of data
    private int writeSize = 128;

    // EPC module identifiers used when building command packets
    private const int EPC_MODULE = 0;
    private const int DATAMGR_MODULE = 2;
    private const int SCHEDULER_MODULE = 5;
    private const int MEMGAUGE_MODULE = 17;
    private const int FLASH_MODULE = 8196;


    //===============================================================================
    //              Saga Tool Constructors
    //===============================================================================
    // Setup the tool class with only UI message callbacks and default settings (the tool will have to try connecting before all functionality is available)
    // This constructor is for reconnecting a tool without lossing device state after a tool is attached
    public SagaTool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        // Initialize the rest of the tool class
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
    }

    // This constructor is for if the tool has yet to be discovered
    public SagaTool(Action<string> serialPortMessageCallBack, Action<string, int> messageBoxShowCallBack, Func<string, int, bool> messageBoxShow_PromptResponseCallBack, Action<string, int> setToolStripStatusCallBack, Action<int> updateProgressBarCallBack, Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack, Action endDataLoggingCallBack, int maxMessageRetries, double responseWaitTime, int communicationBaudRate, int samplingCountBufferSize, int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
        : base(serialPortMessageCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadJobListDataGridCallBack, updateDiagnosticsTestsDataGridCallBack, dataSampleReceivedCallBack, endDataLoggingCallBack, maxMessageRetries, responseWaitTime, samplingCountBufferSize)
    {
        // Initialize the rest of the tool class
        initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        // Only this constructor stores the baud rate; the other constructor does not set it.
        this.communicationBaudRate = communicationBaudRate;
    }


    //===============================================================================
    //              Saga Tool Memory Tool Methods
    //===============================================================================
    // Configure all variables associated with a Saga memory tool
    // This code is broken out in to a separate method because the class includes two constructors that require this code
    private void initialization(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        // Setup generic variables
        deviceInfo = new deviceInfoObject();
        calibrationInfo = new calibrationObject();
        this.calibrationExpirationDays = calibrationExpirationDays;
        this.pressureOverratingTolerance = pressureOverratingTolerance;
        this.temperatureOverratingTolerance = temperatureOverratingTolerance;
        this.deviceID = deviceID;
        this.model = model;
        this.firmwareDateEncoding = firmwareDateEncoding;
        // firmwareDateEncoding is an OLE Automation date number.
        this.firmwareDate = DateTime.FromOADate(firmwareDateEncoding);

        // How many chips are there / will there be?
        boardType = Gateway.Device_Classes.Memory_Tools.deviceResource.saga;
        this.numberOfChips = 0;                                                 // Read from the device when connecting, this value can vary tool to tool
        this.numberOfSectors = 1;

        // How much memory is divided between chips?
        this.numberOfBlocks = 0;                                                // Read from the device when connecting
        this.numberOfPages = 0;                                                 // Default to zero and read from backup device, how many pages are there in one block?
        this.numberOfLines = 0;                                                 // Default to zero and read from backup device, how many lines are there in one page?            
        // Blocks 0 to 7 hold the header data: 1 calibrations, 3 device information, 4 history and
        // 5 job start times.
        this.dataStartBlock = 8;                                                // Where in this memory device do sample storage memory blocks begin

        // How much memory is available in a division?
        this.blockSize = 8192;                                                  // How many bytes of memory are in a each block
        this.pageSize = 512;                                                    // How many bytes of memory are in a each page
        this.lineSize = 128;                                                    // How many bytes of memory are in a each line
        this.eepromSize = 0;                                                    // Some newer MicroMod tools have a fourth memory device (this device is not used on Sagas)
        // One erase chunk spans 8 blocks, the same as dataStartBlock, so all header blocks lie in
        // chunk 0 and one backup covers them.
        eraseBlockChunk = 8;                                                    // Only erase and reset this many blocks at a time in case we have to write over a memory block
        chipSetList = new List<List<int>>();                                    // Chip sets available for job storage

        memoryCapacityDivider_Backup = 4;                                       // This is the number of samples that should be written per block when programming a Saga

        // What are the memory block addresses of the following features?
        toolDataSector = 0;                                                     // Sector holding the tool data
        // 64 lines of 128 bytes each give 124 bytes to samples, less the 8 byte block header: 7928
        // / 8 = 991.
        totalSamplesPerBlock = 991;                                             // Total count of samples in each block, the rest of the space is used to store our header information
        calibrations_BlockAddress = 1;                                          // Saga header address where calibration files will be stored
        deviceInfo_BlockAddress = 3;                                            // Saga header address where device information will be stored
        toolHistory_BlockAddress = 4;                                           // Saga header address where device history will be stored
        jobStartTime_BlockAddress = 5;                                          // Saga header address where job start times will be stored

        // Saga event sampling parameters
        timeIncrement = 4096;                                                   // Time samples in the tool filesystem are read in 1/4096 of a second time increments
        // 4294967295 / 4096 = 1048575 s after integer division, about 12.1 days.
        maximumSampleRate = uint.MaxValue / (uint)timeIncrement;                // Longest sample interval the 32 bit timer can count in 1/4096 second ticks
        minimumSampleRate = 0.1;                                                // Shortest sample interval in seconds
        // Counted in seconds; divided by 3600 this is about 1193046 hours.
        maximumIntervalDuration = uint.MaxValue;                                // Longest programmable interval duration
        variableSamplingFlag = false;

        //Program Characteristics
        programStepSize = 32;
        numberOfProgramSteps = 32;
        maximumTriggersPerStep = 4;

        // Trigger names to trigger type
        triggerTypesDictionary = new Dictionary<string, int>();
        // Names share codes: every pressure trigger maps to 1 and every temperature trigger to 2,
        // so the direction is not carried by the type code. Dictionary.Add throws if two names
        // have the same text.
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_ElaspedTime, 0); 
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_PressureGreater, 1);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_PressureLess, 1);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_TemperatureGreater, 2);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_TemperatureLess, 2);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaPressureGreater, 1);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaPressureLess, 1);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaTemperatureGreater, 2);
        triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaTemperatureLess, 2);

        // Describe size of logged data
        this.sampleLength = 8;
        this.dataBlockHeaderLength = 8;
        rawPressureSampleSize_ToolHistory = 3;
        rawTemperatureSampleSize_ToolHistory = 3;
        // 8192 / (3 × 4 + 3 × 4 + 12) = 8192 / 36 gives 227 entries after truncation.
        try { maximumToolHistoryEntries = (int)((double)blockSize / (double)((rawPressureSampleSize_ToolHistory * 4) + (rawTemperatureSampleSize_ToolHistory * 4) + 12)); }
        catch { maximumToolHistoryEntries = 1; }

        // Describe other files produced
        voltageSampleCount = 4;

        // Describe counters resetting
        formatResponses = 0;
        formatTimeOut = 0;

        // Create new Ah chip trace file - this is used to model and predict battery consumption
        currentDrawFile = new Quartz200CurrentDrawFile();

        // Describe tool capabilities
        badBlockTableFlag = false;
        accessiableEEPROM = false;
        voltageFileFlag = true;
        memoryModeFlag = false;
        toolHistoryFlag = true;
        jobStartTimeFlag = true;
        diagnosticsFlag = false;
        formatRepliesFlag_Counter = false;
        formatRepliesFlag_Boolean = false;

        // Describe .DAT file settings
        datFileCompatible = true;
        coefficientFileCompatible = false;
        coefficientLock = false;

        // Describe tool initialization and behavior
        deviceSamplingRunTimeFlag = true;
        autoStartFlag = false;
        eepromCalibrationTrigger = false;
        totalLogTimeFlag = false;
        sroFlag = false;
        deviceSettings.IsRedundant = true;

        // For each job is a calibration file stored?
        if (!datFileCompatible) this.algorithmSelectionIndex = 0;
        else this.algorithmSelectionIndex = algorithmSelectionIndex;

        // Tool history and job start time storage
        toolHistoryList = new List<historyEntry>();
        jobStartTimeList = new List<double>();
        jobStartTimeBlockSet = new List<int>();
        // Holds block 5, the same as jobStartTime_BlockAddress. The erase and write methods take
        // their blocks from this list.
        jobStartTimeBlockSet.Add(5);

        // Describe tools test parameters
        test_RealTimeClock = false;
        test_AtoDConverter = false;
    }

    // Connect to Saga tool
    public override bool connect(int comPortNumber)
    {
        // The port is opened once and channelOpen is passed as true, so every reader reuses it. A
        // failing step skips all later ones and connect returns false.
        bool successFlag = false;
        bool channelOpen = true;
        float totalSteps = 7;
        float currentStep = 0;

        // Show the tool has been discovered
        setToolStripStatus(languageResource.str_DetectedDevice + ": " + boardType, toolStripMessageTypeCodes.status);

        // Start downloading data from the tool
        updateProgressBar(0);

        // Open a connection to the tool and close it when complete
        if (openComPort(comPortNumber, false))
        {
            currentStep++;
            
            // Read deviceInfo
            setToolStripStatus(languageResource.str_ReadingDeviceInfo, toolStripMessageTypeCodes.status);
            // Progress is the step number / 7: step 1 shows 14.
            updateProgressBar((int)Convert.ToInt16((currentStep / totalSteps) * 100));
            // Device information must be read first, because it sets numberOfChips,
            // numberOfBlocks, chipSetList and sampleCapacity, which the job scan and its timeout
            // use.
            if (_readDeviceInformation(comPortNumber, true, channelOpen))
            {
                currentStep++;
                
                // Read Program Information
                setToolStripStatus(languageResource.str_ReadProgram, toolStripMessageTypeCodes.status);
                updateProgressBar((int)Convert.ToInt16((currentStep / totalSteps) * 100));
                if (_readProgramInformation(comPortNumber, true, channelOpen))
                {
                    currentStep++;

                    // Read calibrationInfo
                    setToolStripStatus(languageResource.str_ReadingCalibrationFiles, toolStripMessageTypeCodes.status);
                    updateProgressBar((int)Convert.ToInt16((currentStep / totalSteps) * 100));
                    if (_readCalibrations(comPortNumber, true, channelOpen))
                    {
                        currentStep++;

                        // Read jobList and currentChipSelection
                        setToolStripStatus(languageResource.str_ReadingJobs, toolStripMessageTypeCodes.status);
                        updateProgressBar((int)Convert.ToInt16((currentStep / totalSteps) * 100));
                        if (_readAllJobs(comPortNumber, channelOpen))
                        {
                            currentStep++;

                            // Attempt to read the device history
                            setToolStripStatus(languageResource.str_ReadingToolHistory, toolStripMessageTypeCodes.status);
                            updateProgressBar((int)Convert.ToInt16((currentStep / totalSteps) * 100));
                            if (_readToolHistory(comPortNumber, true, channelOpen))
                            {
                                currentStep++;

                                // Attempt to read the job start times
                                setToolStripStatus(languageResource.str_ReadingJobStartTime, toolStripMessageTypeCodes.status);
                                updateProgressBar((int)Convert.ToInt16((currentStep / totalSteps) * 100));
                                if (_readJobStartTimeList(comPortNumber, channelOpen))
                                {
                                    // Create list containing available diagnostic tests for this model
                                    _initializeDiagnosticTests();

                                    // Show that the tool is connected
                                    successFlag = true;
                                }
                            }
                        }
                    }
                }
            }

            // Close connection to the tool
            closeComPort();
        }

        // Return whether download was successful (fails at any point will be trapped)
        return successFlag;
    }

    // Calculate the total samples that can be stored in the data blocks of the tool
    protected override ulong calculateSampleCapacity()
    {
        // Calculate the total sample capacity of the tool for the job
        ulong sampleCapacity = 0;
        // Each chip reserves dataStartBlock blocks ahead of data. A 64 MiB memory gives 8192
        // blocks; with 2 chips, 8192 − 16 = 8176 blocks × 991 = 8102416 samples.
        int dataBlocksAvailable = 0;

        // Compute total number of blocks available to store data
        dataBlocksAvailable = (numberOfBlocks - (numberOfChips * dataStartBlock));

        // Calculate the capacity of the tool
        sampleCapacity = Convert.ToUInt64(totalSamplesPerBlock) * Convert.ToUInt64(dataBlocksAvailable);

        // Return block information
        return sampleCapacity;
    }

    // The sample capacity is calculated when the device information is read
    public override ulong getSampleCapacity(bool redundantMode)
    {
        // Return job information
        return sampleCapacity;
    }


    //===============================================================================
    //              BasicTest - Device Communication Methods
    //===============================================================================
    // Download device description
    protected override bool _readDeviceInformation(int comPortNumber, bool validate, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        double timeOutSeconds = 3.0;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Read 'DataMgr:GetInfo' to get total memory size
            if (_sendData(comPortNumber, _DataMgr_GetInfo(out responseTypeEnumeration, out bytesToExpect), "Read Memory Size: DataMgr:Status", responseWaitTime, 0, maxMessageRetries, true))
            {
                // Get message data bytes
                EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);

                // Parse payload of DataMgr:GetInfo response to get the number of chips and total memory available (memorySize)
                DataMgrGetInfoPayload dataMgrInfo = parseDataMgrGetInfoPayload(epcResponse.payload);

                // Now with the total memory available, how many memory blocks are there available
                numberOfChips = dataMgrInfo.numberOfChips;
                // Replaces the default of 4 set in initialization with the chip count read from
                // the tool.
                memoryCapacityDivider_Backup = numberOfChips;

                // Create available chip sets
                chipSetList.Add(new List<int>());
                chipSetList[0].Add(0);
                // Set 0 holds chip 0 and set i holds chip i for i from 1 to numberOfChips, giving
                // numberOfChips + 1 sets.
                for (int i = 1; i <= numberOfChips; i++)
                {
                    // Each chip is counted as a new chip
                    chipSetList.Add(new List<int>());
                    chipSetList[i].Add(i);
                }

                // 64 MiB reported gives 67108864 / 8192 = 8192 blocks.
                numberOfBlocks = (int)dataMgrInfo.memorySize / blockSize;

                // Calculate sample capacity for the tool
                sampleCapacity = calculateSampleCapacity();

                // Read device information
                if (_sendData(comPortNumber, _MemGauge_ReadInfo(deviceInfo_BlockAddress * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Read Device Information: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, true))
                {
                    // Get message data bytes
                    epcResponse = parseEPCResponse(globalRecieveBuffer);

                    // Parse device information
                    parseDeviceInformation(epcResponse.payload);
                    successFlag = true;
                }
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Download device description
    protected override bool _readDeviceSerialNumber(int comPortNumber, bool validate, bool channelOpen)
    {
        // Reads only the device information block. Chip count, block count and sample capacity are
        // not refreshed.
        bool successFlag = false;
        bool startFlag = false;
        double timeOutSeconds = 3.0;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Read device information
            if (_sendData(comPortNumber, _MemGauge_ReadInfo(deviceInfo_BlockAddress * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Read Device Information: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, true))
            {
                // Get message data bytes
                EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);

                // Parse device information
                parseDeviceInformation(epcResponse.payload);
                successFlag = true;
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Download program information
    protected override bool _readProgramInformation(int comPortNumber, bool validate, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Read Scheduler:ReadSteps to get the program steps
            if (_sendData(comPortNumber, _Scheduler_ReadSteps(out responseTypeEnumeration, out bytesToExpect), "Read Program Steps: Scheduler:ReadSteps", responseWaitTime, 0, maxMessageRetries, true))
            {
                // Get message data bytes
                EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);

                // Parse program
                parseProgram(epcResponse.payload);
                successFlag = true;
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Download calibrations
    protected override bool _readCalibrations(int comPortNumber, bool validate, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        double timeOutSeconds = 3.0;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Read Memgauge:ReadInfo to get the calibrations
            if (_sendData(comPortNumber, _MemGauge_ReadInfo(calibrations_BlockAddress * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Read Calibrations: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, true))
            {
                // Get message data bytes
                EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);

                // Parse calibrations
                if (epcResponse.payload.Length > 10)
                {
                    // Bytes 1 to 10 all 0xFF or all 0x00 mean no calibration is stored; byte 0 is
                    // not checked. A payload of 10 bytes or fewer also counts as blank.
                    if ((epcResponse.payload[1] == 0xFF && epcResponse.payload[2] == 0xFF && epcResponse.payload[3] == 0xFF && epcResponse.payload[4] == 0xFF && epcResponse.payload[5] == 0xFF && epcResponse.payload[6] == 0xFF && epcResponse.payload[7] == 0xFF && epcResponse.payload[8] == 0xFF && epcResponse.payload[9] == 0xFF && epcResponse.payload[10] == 0xFF) || (epcResponse.payload[1] == 0x00 && epcResponse.payload[2] == 0x00 && epcResponse.payload[3] == 0x00 && epcResponse.payload[4] == 0x00 && epcResponse.payload[5] == 0x00 && epcResponse.payload[6] == 0x00 && epcResponse.payload[7] == 0x00 && epcResponse.payload[8] == 0x00 && epcResponse.payload[9] == 0x00 && epcResponse.payload[10] == 0x00))
                    {
                        calibrationInfo.calibrationsBlank = true;
                    }
                    else
                    {
                        parseCalibrations(epcResponse.payload);
                        calibrationInfo.calibrationsBlank = false;
                    }
                }
                else
                {
                    calibrationInfo.calibrationsBlank = true;
                }
                // Success means the block was read, even when it holds no calibration.
                successFlag = true;
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Loads all the jobs on the board
    protected override bool _readAllJobs(int comPortNumber, bool channelOpen)
    {
        // chipSetList[chipSelectIndex] needs the chip sets built by _readDeviceInformation. Before
        // that the list is empty and indexing it throws.
        bool successFlag = false;
        bool startFlag = false;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Scan blocks for jobs
            if (_readJobsList(comPortNumber, chipSetList[chipSelectIndex], true)) successFlag = true;

            // Close COM Port
            if (!channelOpen) closeComPort();
        }

        // Job list is constructed from the 'DataMgr:BlockScan' command
        return successFlag;
    }
    /// <summary>
    /// Scans block tokens 64 blocks per DataMgr:BlockScan until a reply contains '.' or startBlock
    /// passes numberOfBlocks. Only the first chip of the set is scanned.
    /// </summary>
    protected override bool _readJobsList(int comPortNumber, List<int> chipSet, bool channelOpen)
    {
        bool successFlag = true;
        bool startFlag = false;
        // The timeout grows by 7 ms per block: 8192 blocks give 1 + 57.344 = 58.344 s.
        double timeOutSeconds = 1.0 + ((double)numberOfBlocks * 7e-3);
        List<byte> fullJobListPayload = new List<byte>();
        int startBlock = 0;
        int blocksPerScan = 64;

        //Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // An empty chip set returns true and leaves jobList as it was.
            if (chipSet.Count > 0)
            {
                jobList = new List<job>();
                // With 8192 blocks at most 129 scans are sent, the last one starting at block
                // 8192.
                while (startBlock <= this.numberOfBlocks)
                {
                    // Read the block tokens of the first chip in the set
                    if (_sendData(comPortNumber, _DataMgr_BlockScan(chipSet[0], startBlock, blocksPerScan, out responseTypeEnumeration, out bytesToExpect), "Reading All Jobs: CHIP: " + chipSet[0] + " START BLOCK: " + startBlock + ", DataMgr:BlockScan", timeOutSeconds, 0, maxMessageRetries, true))
                    {
                        EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);
                        if (parseJobList_Quick(epcResponse.payload, ref fullJobListPayload)) break;
                        startBlock += blocksPerScan;
                    }
                    else
                    {
                        // After a failed scan, jobs are still built from the tokens already
                        // gathered, but the method returns false.
                        successFlag = false;
                        break;
                    }
                }

                // Build the job list from the collected block tokens
                parseJobList(fullJobListPayload.ToArray());
                if (!channelOpen) closeComPort();
            }
        }
        return successFlag;
    }
    // Download log device history
    protected override bool _readToolHistory(int comPortNumber, bool validate, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        double timeOutSeconds = 3.0;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Read Memgauge:ReadInfo to get history data
            if (_sendData(comPortNumber, _MemGauge_ReadInfo(toolHistory_BlockAddress * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Read Tool History: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, true))
            {
                // Get message data bytes
                EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);

                // Parse tool history
                parseToolHistory(epcResponse.payload);
                successFlag = true;
            }

            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Download the job start times
    protected override bool _readJobStartTimeList(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        double timeOutSeconds = 3.0;

        genericMemoryTool.EPCResponse epcResponse;
        List<byte[]> blockBytes = new List<byte[]>();

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            if (_sendData(comPortNumber, _MemGauge_ReadInfo(jobStartTime_BlockAddress * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Read Job Start Times: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, true))
            {
                epcResponse = parseEPCResponse(globalRecieveBuffer);
                // The parser takes one array per block in jobStartTimeBlockSet; this tool has a
                // single block.
                blockBytes.Add(epcResponse.payload);
                parseJobStartTimeList(blockBytes);
                successFlag = true;
            }
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }


    //===============================================================================
    //              BasicTest - Save Data to the Board Methods:
    //===============================================================================
    // Download the tools selected job
    protected override bool _downloadSingleJob(int comPortNumber, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, bool channelOpen)
    {
        bool successFlag = true;
        bool startFlag = false;
        int lastPopulatedIndex = 0;
        byte[] blockData = null;
        List<sample> currentSampleList = new List<sample>();
        // A float, so the progress division below is not integer division.
        float totalBlocks = myJob.totalBlocks;
        float blocksDownloaded = 0;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else
        {
            if (openComPort(comPortNumber, false)) startFlag = true;
            else startFlag = false;
        }
        if (startFlag)
        {
            // Reset job characteristics
            myJob.sampleCounter = 0;
            myJob.jobDuration_Seconds = 0;
            myJob.samples.Clear();
            // Minimums start at the largest value and maximums at the smallest, so the first
            // sample sets both.
            myJob.minimumTemperature_PressureCount = uint.MaxValue;
            myJob.minimumTemperature_TemperatureCount = uint.MaxValue;
            myJob.maximumTemperature_PressureCount = uint.MinValue;
            myJob.maximumTemperature_TemperatureCount = uint.MinValue;
            myJob.minimumPressure_PressureCount = uint.MaxValue;
            myJob.minimumPressure_TemperatureCount = uint.MaxValue;
            myJob.maximumPressure_PressureCount = uint.MinValue;
            myJob.maximumPressure_TemperatureCount = uint.MinValue;
            myJob.minimumRealTemperature = double.MaxValue;
            myJob.maximumRealTemperature = double.MinValue;
            myJob.minimumRealPressure = double.MaxValue;
            myJob.maximumRealPressure = double.MinValue;
            myJob.historyEntry = new historyEntry();

            // Write the real file headers when a calibration is available
            if (calibrationInfo != null)
            {
                // Always write the disk file
                writeJobFileReal_Header(myJob, myJob.realValuesFileName, calibrationInfo, jobFileSettings, false);

                // Write the real file in encoded format if we have the requested
                if (jobFileSettings.EncodeRealFile) writeJobFileReal_Header(myJob, myJob.realValuesEncodedFileName, calibrationInfo, jobFileSettings, true);
            }
            // Always write the raw file header
            writeJobFileRaw_Header(myJob, myJob.rawValuesFileName, jobFileSettings, false);

            // Write the raw file in encoded format if we have the requested
            if (jobFileSettings.EncodeRawFile) writeJobFileRaw_Header(myJob, myJob.rawValuesEncodedFileName, jobFileSettings, true);

            // Download job block by block with the DataMgr:ReadBlock command
            setToolStripStatus(languageResource.str_Downloading + " " + languageResource.str_Job + " " + Convert.ToString(myJob.jobIndex + 1), toolStripMessageTypeCodes.status);
            // Blocks startBlock to endBlock inclusive are read from the currently selected chip.
            // Each block's samples are appended to the files right after parsing, behind the
            // headers written above.
            for (int blockIndex = myJob.startBlock; blockIndex <= myJob.endBlock; blockIndex++)
            {
                if (_readBlock_Virtual(comPortNumber, chipSelectIndex, blockIndex, ref blockData, true))
                {
                    // Extract the samples of the block
                    currentSampleList = parseJobBlock(blockData, ref myJob, calibrationInfo, jobFileSettings);

                    // Write out downloaded block
                    if (calibrationInfo != null)
                    {
                        // Always write the disk file
                        writeJobFileReal_Data(myJob, myJob.realValuesFileName, currentSampleList, jobFileSettings, false);

                        // Write the real file in encoded format if we have the requested
                        if (jobFileSettings.EncodeRealFile) writeJobFileReal_Data(myJob, myJob.realValuesEncodedFileName, currentSampleList, jobFileSettings, true);
                    }

                    // Always write the raw file
                    writeJobFileRaw_Data(myJob, myJob.rawValuesFileName, currentSampleList, jobFileSettings, false);

                    // Write the raw file in encoded format if we have the requested
                    if (jobFileSettings.EncodeRawFile) writeJobFileRaw_Data(myJob, myJob.rawValuesEncodedFileName, currentSampleList, jobFileSettings, true);
                }
                else
                {
                    // Ask the user about the block that could not be read
                    if (setMessageBoxMessage_PromptResponseText((languageResource.str_MemoryReadFail + " " + languageResource.str_Block + ": " + Convert.ToString(blockIndex) + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_DoYouWishToContinue), messageBoxMessageIndex.showQuestion))
                    {
                        if (myJob.samples.Count > 0)
                        {
                            // Compute the duration from the last sample
                            lastPopulatedIndex = myJob.samples.Count - 1;
                            myJob.jobDuration_Seconds = myJob.samples[lastPopulatedIndex].timeStamp_Seconds;

                            // Smooth the data if requested
                            if (jobFileSettings.enableDataSmoothing)
                            {
                                smoothData(ref myJob.samples, jobFileSettings.pressureSmoothingThreshold);
                                writeJobFileReal(myJob, myJob.realValuesFileName, myJob.samples, calibrationInfo, jobFileSettings, false);
                            }

                            // Output a voltage file as well
                            if (voltageFileFlag)
                            {
                                calculateVoltages(myJob.jobIndex);
                                writeJobFileVoltage(myJob, myJob.voltageFileName, myJob.samples, jobFileSettings, false);

                                // Write the voltage csv in encoded format if we have the requested
                                if (jobFileSettings.EncodeVoltageFile) writeJobFileVoltage(myJob, myJob.voltageEncodedFileName, myJob.samples, jobFileSettings, true);
                            }

                            // Check job limits
                            myJob.checkJobLimits(ref myJob, deviceInfo.pressureRating, deviceInfo.temperatureRating);
                            myJob.jobDownloaded = true;
                        }
                        // When the prompt returns true the download ends here with false.
                        // Otherwise the unread block is skipped and the loop goes on.
                        if (!channelOpen) closeComPort();
                        return false;
                    }
                }

                blocksDownloaded++;
                // The clamp keeps progress at or below 100%.
                if (blocksDownloaded > myJob.totalBlocks) blocksDownloaded = myJob.totalBlocks;

                updateProgressBar((int)Convert.ToInt16((blocksDownloaded / totalBlocks) * 100));
                setToolStripStatus(languageResource.str_Downloading + " " + languageResource.str_Job + " " + Convert.ToString(myJob.jobIndex + 1) + " ( " + string.Format("{0:F2}", Convert.ToDouble(blocksDownloaded) / totalBlocks * 100) + "% )", toolStripMessageTypeCodes.status);
            }

            // Calculate duration
            try
            {
                // With no samples the index is −1 and the lookup throws; the catch leaves the
                // duration at 0.
                lastPopulatedIndex = myJob.samples.Count - 1;
                myJob.jobDuration_Seconds = myJob.samples[lastPopulatedIndex].timeStamp_Seconds;
            }
            catch
            {
                // Leave the job duration at zero
            }

            // Smooth the data if requested
            if (jobFileSettings.enableDataSmoothing)
            {
                // After smoothing, the real values file is written again in full from the smoothed
                // samples.
                smoothData(ref myJob.samples, jobFileSettings.pressureSmoothingThreshold);
                writeJobFileReal(myJob, myJob.realValuesFileName, myJob.samples, calibrationInfo, jobFileSettings, false);
            }

            // Output a voltage file as well
            calculateVoltages(myJob.jobIndex);
            // The voltage file is written here whether or not voltageFileFlag is set.
            writeJobFileVoltage(myJob, myJob.voltageFileName, myJob.samples, jobFileSettings, false);

            // Write the voltage csv in encoded format if we have the requested
            if (jobFileSettings.EncodeVoltageFile) writeJobFileVoltage(myJob, myJob.voltageEncodedFileName, myJob.samples, jobFileSettings, true);

            // Check limits against tool specific limits, only possible with a calibration
            if (calibrationInfo != null) myJob.checkJobLimits(ref myJob, deviceInfo.pressureRating, deviceInfo.temperatureRating);

            myJob.jobDownloaded = true;

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        else successFlag = false;
        return successFlag;
    }


    //===============================================================================
    //              BasicTest - Erase Data from the Board Method
    //===============================================================================
    // Erase memory
    protected override bool _eraseAllJobs(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        Stopwatch watch = new Stopwatch();
        EPCResponse epcResponse;
        DataMgrStatusPayload dataMgrStatus;
        double elapsedSeconds = 0;

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else
        {
            if (openComPort(comPortNumber, false)) startFlag = true;
            else startFlag = false;
        }
        if (startFlag)
        {
            // Erase all data blocks
            if (_sendData(comPortNumber, _DataMgr_Erase(0, (uint)this.numberOfBlocks, out responseTypeEnumeration, out bytesToExpect), "Erase Jobs: DataMgr:Erase", responseWaitTime, 0, this.maxMessageRetries, true))
            {
                // Add in a timeout delay as we wait for the tool to erase the jobs
                watch.Reset();
                watch.Start();
                // Polls DataMgr:Status once a second for up to 300 s. The loop ends when
                // erasePending reaches 0, at the time limit with false, or when a status read
                // fails.
                while (!successFlag && watch.Elapsed.TotalSeconds < 300.0)
                {
                    // Wait 1 seconds for periodic checking of the tool's resources
                    myCommonUtils.timeOutSeconds(1.0);

                    // Read 'DataMgr:Status' to get Erase Pending
                    if (_sendData(comPortNumber, _DataMgr_Status(out responseTypeEnumeration, out bytesToExpect), "Read Erase Pending: DataMgr:Status", responseWaitTime, 0, maxMessageRetries, true))
                    {
                        // Get message data bytes
                        epcResponse = parseEPCResponse(globalRecieveBuffer);

                        // Parse payload of DataMgr:Status response to get the memory still pending erase
                        dataMgrStatus = parseDataMgrStatusPayload(epcResponse.payload);

                        // Done deleting when the tool has no more 'erase pending' memory
                        if (dataMgrStatus.erasePending == 0) successFlag = true;

                        // How much of the memory has been erased
                        elapsedSeconds = ((numberOfBlocks - (long)dataMgrStatus.erasePending / blockSize) / (float)numberOfBlocks) * 100.0;

                        // Show erase progress
                        updateProgressBar(Convert.ToInt32(elapsedSeconds));
                        // elapsedSeconds holds a percentage. With 8192 blocks and 33554432 bytes
                        // pending (4096 blocks), (8192 − 4096) / 8192 × 100 = 50.
                        setToolStripStatus(languageResource.str_DeletingAllJobs + " ( " + string.Format("{0:F2}", elapsedSeconds) + "% )", toolStripMessageTypeCodes.status);
                    }
                    else break;
                }
                watch.Stop();

                // Update the job list regardless of the result
                setToolStripStatus(languageResource.str_DeleteAllJobsComplete, toolStripMessageTypeCodes.status);
                updateProgressBar(0);
                // The job list is cleared even when the erase did not finish.
                try { jobList.Clear(); }
                catch (NullReferenceException) { }   // We don't have a job list

                // Job start times are erased only after the data erase has finished.
                if (successFlag)
                {
                    // Erase the job start times as well
                    if (jobStartTimeFlag)
                    {
                        // Erase the job start time block as well
                        setToolStripStatus(languageResource.str_ErasingJobStartTime, toolStripMessageTypeCodes.status);
                        // Block 5 is erased through the tool info path, so the rest of its chunk
                        // is backed up and restored.
                        if (_eraseBlock_Selected_ToolInfo(comPortNumber, jobStartTimeBlockSet.ToArray(), true)) successFlag = true;
                        else successFlag = false;
                    }
                }
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }


    //===============================================================================
    //              BasicTest - Other Save Methods
    //===============================================================================
    // Delete the tool history if there is one, before saving the new one
    public override bool deleteToolHistory(int comPortNumber)
    {
        bool successFlag = false;

        // Only attempt to delete tool history if the tool supports it
        if (toolHistoryFlag)
        {
            // Save to tool and complete the save
            if (openComPort(comPortNumber, false))
            {
                // Only block 4 is erased; the other blocks of its chunk are backed up and
                // restored. The local history list is cleared only after the tool erase succeeds.
                if (_eraseBlock_SingleToolInfo(comPortNumber, toolHistory_BlockAddress, false, true))
                {
                    successFlag = true;
                    toolHistoryList.Clear();

                    // Don't alert to a full memory if you just deleted it
                    maxPressureExceeded = false;
                    maxTemperatureExceeded = false;
                }
                closeComPort();
            }
        }
        else successFlag = true;
        return successFlag;
    }


    //===============================================================================
    //              Low Level Test Methods
    //===============================================================================
    // Describes the appropriate ping method used for the test that doesn't require a run cycle or program
    protected override byte[] _sendNullCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        // Ping is the command used when only a reply from the tool is needed.
        return _EPC_Ping(out responseTypeEnumeration, out minimumBytesToExpect);
    }

    // Read a data block through the DataMgr interface
    protected bool _readBlock_Virtual(int comPortNumber, int chip, int block, ref byte[] blockData, bool channelOpen)
    {
        // Try to read the block
        bool successFlag = false;
        blockData = null;
        // Reads through DataMgr by chip and block address, whereas _readBlock reads the flash
        // directly. blockData stays null on failure.
        if (_sendData(comPortNumber, _DataMgr_ReadBlock(chip, block, out responseTypeEnumeration, out bytesToExpect), "Read Block: " + block, responseWaitTime, 0, maxMessageRetries, channelOpen))
        {
            // Get message data bytes
            EPCResponse epcResponse = parseEPCResponse(globalRecieveBuffer);
            blockData = epcResponse.payload;
            successFlag = true;
        }
        else successFlag = false;
        return successFlag;
    }

    // Read a block directly from flash
    protected override bool _readBlock(int comPortNumber, int chip, int sector, int block, ref byte[] response, bool channelOpen)
    {
        // Share basic results
        bool successFlag = false;
        response = null;
        double timeOutSeconds = 3;

        // Try to read the block
        if (_sendData(comPortNumber, _readBlockCommand(chip, sector, block, out responseTypeEnumeration, out bytesToExpect), "Read Block: Chip " + chip + ", Sector " + sector + ", Block " + block, timeOutSeconds, 0, maxMessageRetries, channelOpen))
        {
            // Get response bytes
            response = parseReadBlock(globalRecieveBuffer);
            successFlag = true;
        }
        else successFlag = false;
        return successFlag;
    }

    // Read back memory blocks
    protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        // The sector argument is not used; the flash address is block × 8192.
        int blockAddress = block * blockSize;

        // Read out block
        return _Flash_Read(chip, blockAddress, blockSize, out responseTypeEnumeration, out minimumBytesToExpect);
    }

    // This method is specific to writing back tool info in the header blocks
    protected bool _writeBlock_ToolInfo(int comPortNumber, int block, byte[] data, bool forceWrite, bool channelOpen)
    {
        bool successFlag = true;
        bool startFlag = false;
        bool forceBlockWrite = false;
        byte[] dataPacket;
        int bufferReadAddress = 0;
        // Data beyond one block, 8192 bytes, is dropped. The rest is sent in 128 byte packets to
        // block × 8192 + offset; block 3 at offset 256 is address 24832.
        int dataLength = data.Length;

        // Limit length to not extend past block bounds
        if (dataLength > blockSize) dataLength = blockSize;

        // Number of writes needed for the data
        float maxWrites = dataLength / writeSize;
        // A full block needs 8192 / 128 = 64 writes. The division is done on integers before the
        // float conversion.
        float completedWrites = 0;

        //Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            updateProgressBar(0);
            while (bufferReadAddress < dataLength)
            {
                // Make sure we aren't reading past the end of our buffer
                if ((bufferReadAddress + writeSize) < data.Length)
                {
                    dataPacket = new byte[writeSize];
                    for (int i = 0; i < writeSize; i++) dataPacket[i] = data[bufferReadAddress + i];
                }
                else
                {
                    // The final packet holds only the bytes that are left, and _MemGauge_WriteInfo
                    // pads it to 128 with 0xFF.
                    dataPacket = new byte[data.Length - bufferReadAddress];
                    for (int i = 0; i < (data.Length - bufferReadAddress); i++) dataPacket[i] = data[bufferReadAddress + i];
                }

                // Check to see if there is anything to write
                if (forceWrite) forceBlockWrite = true;
                else
                {
                    // Buffer will contain erase bytes if block has been wiped and no header info has been written
                    forceBlockWrite = false;
                    // Without forceWrite, packets of only 0xFF are not sent. The callers here
                    // erase the block first, so the skipped places already read 0xFF.
                    for (int i = 0; i < dataPacket.Length; i++)
                    {
                        if (dataPacket[i] != 0xFF)
                        {
                            forceBlockWrite = true;
                            break;
                        }
                    }
                }

                if (forceBlockWrite)
                {
                    if (_sendData(comPortNumber, _MemGauge_WriteInfo((block * blockSize) + bufferReadAddress, dataPacket, out responseTypeEnumeration, out bytesToExpect), "Write Tool Info: MemGauge:WriteInfo", responseWaitTime, 0, maxMessageRetries, true))
                    {
                        completedWrites++;
                        updateProgressBar((int)Convert.ToInt16((completedWrites / maxWrites) * 100));
                    }
                    else
                    {
                        // A failed write stops the loop, and packets already written stay on the
                        // tool.
                        successFlag = false;
                        break;
                    }
                }

                // Move Up Buffer
                bufferReadAddress += writeSize;
            }

            updateProgressBar(0);

            // Close COM Port
            if (!channelOpen) closeComPort();
        }

        // Done saving
        return successFlag;
    }

    // Erase a single tool info block, the tool info memory can only be erased as a whole, so the other blocks of the chunk are backed up and restored
    protected bool _eraseBlock_SingleToolInfo(int comPortNumber, int block, bool forceErase, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        bool writeRecoveryBlock = false;
        double timeOutSeconds = 3.0;
        EPCResponse epcResponse;
        // Start of the 8 block erase chunk that holds the block. Block 3 gives 3 − 3 % 8 = 0, so
        // blocks 0 to 7 are backed up and restored.
        int chunkAddress = block - (block % eraseBlockChunk);
        BackupLine backupLine;
        List<BackupLine> chunkBackup = new List<BackupLine>();
        int lineCounter = 0;
        // Progress has one step for the empty check, one for each chunk block and one for the
        // erase: 8 + 2 = 10.
        float totalSteps = eraseBlockChunk + 2;
        float completedSteps = 0;

        // Blocks at or beyond dataStartBlock are not tool info. Nothing is erased for them and
        // true is returned.
        if (block < dataStartBlock)
        {
            //Open a connection to the tool and close it when complete
            if (channelOpen) startFlag = true;
            else startFlag = openComPort(comPortNumber, true);
            if (startFlag)
            {
                // Back up the chunk being erased, except the block that is erased on purpose
                updateProgressBar(0);

                // Only erase when the block holds data, unless forced
                if (!forceErase)
                {
                    // Unless forceErase is set, the block is read first. When it already reads as
                    // all 0xFF, the backup, erase and restore of the whole chunk are skipped.
                    if (_sendData(comPortNumber, _MemGauge_ReadInfo(block * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Read Device Information: BLOCK: " + block + ": MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, channelOpen))
                    {
                        // Get message data bytes
                        epcResponse = parseEPCResponse(globalRecieveBuffer);

                        // Erase only if the block is not already empty
                        writeRecoveryBlock = !isEmptyBlock(epcResponse.payload);
                        successFlag = true;
                    }
                    else writeRecoveryBlock = true;
                }
                else writeRecoveryBlock = true;
                completedSteps++;
                updateProgressBar((int)Convert.ToInt16((completedSteps / totalSteps) * 100));

                if (writeRecoveryBlock)
                {
                    // Backup the blocks of the chunk
                    if (eraseBlockChunk > 1)
                    {
                        chunkBackup = new List<BackupLine>();
                        // Backup lines are numbered across the whole chunk, 64 lines of 128 bytes
                        // per block. Line n belongs to block chunkAddress + n / 64 at offset (n %
                        // 64) × 128, and _restoreBlocks_ToolInfo relies on this order.
                        for (int counter1 = chunkAddress; counter1 < chunkAddress + eraseBlockChunk; counter1++)
                        {
                            // Don't backup the block you are erasing - but create lines for it to prevent a crash during restore
                            if (counter1 == block)
                            {
                                // Create safe lines
                                backupLine = new BackupLine();
                                // The block being erased gets 64 blank lines, so the lines of the
                                // blocks after it keep their positions in the list.
                                backupLine.byteList = new byte[writeSize];
                                backupLine.lineIndex = 0;
                                for (int counter2 = 0; counter2 < blockSize; counter2++)
                                {
                                    if (counter2 % writeSize == 0)
                                    {
                                        if (counter2 > 0) chunkBackup.Add(backupLine);
                                        backupLine = new BackupLine();
                                        backupLine.byteList = new byte[writeSize];
                                        backupLine.lineIndex = lineCounter;
                                        lineCounter++;
                                        backupLine.blankLine = true;
                                        backupLine.byteList[counter2 % writeSize] = 0xFF;
                                    }
                                    else backupLine.byteList[counter2 % writeSize] = 0xFF;
                                }
                                chunkBackup.Add(backupLine);
                            }
                            else
                            {
                                // Request a block to backup
                                if (_sendData(comPortNumber, _MemGauge_ReadInfo(counter1 * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Backing Up Tool Info Block: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, channelOpen))
                                {
                                    // Format block-backup data to restore back to tool
                                    backupLine = new BackupLine();
                                    backupLine.byteList = new byte[writeSize];
                                    backupLine.lineIndex = 0;
                                    epcResponse = parseEPCResponse(globalRecieveBuffer);
                                    for (int i = 0; i < blockSize; i++)
                                    {
                                        if (i % writeSize == 0)
                                        {
                                            if (i > 0) chunkBackup.Add(backupLine);
                                            backupLine = new BackupLine();
                                            backupLine.byteList = new byte[writeSize];
                                            backupLine.lineIndex = lineCounter;
                                            lineCounter++;
                                            backupLine.blankLine = true;
                                            // Bytes missing from a short reply are filled with
                                            // 0xFF. A line stays marked blank only when all 128 of
                                            // its bytes are 0xFF.
                                            if (i < epcResponse.payload.Length)
                                            {
                                                if (epcResponse.payload[i] != 0xFF) backupLine.blankLine = false;
                                                backupLine.byteList[i % writeSize] = epcResponse.payload[i];
                                            }
                                            else backupLine.byteList[i % writeSize] = 0xFF;
                                        }
                                        else
                                        {
                                            if (i < epcResponse.payload.Length)
                                            {
                                                if (epcResponse.payload[i] != 0xFF) backupLine.blankLine = false;
                                                backupLine.byteList[i % writeSize] = epcResponse.payload[i];
                                            }
                                            else backupLine.byteList[i % writeSize] = 0xFF;
                                        }
                                    }
                                    chunkBackup.Add(backupLine);
                                }
                                else
                                {
                                    updateProgressBar(0);
                                    if (!channelOpen) closeComPort();
                                    // A failed backup read returns before the erase command is
                                    // sent, so nothing has been erased yet.
                                    return false;
                                }
                            }

                            completedSteps++;
                            updateProgressBar((int)Convert.ToInt16((completedSteps / totalSteps) * 100));
                        }
                    }

                    // Erase tool info memory
                    if (!_sendData(comPortNumber, _MemGauge_EraseInfo(out responseTypeEnumeration, out bytesToExpect), "Erase Tool Info: MemGauge:EraseInfo", responseWaitTime, 0, maxMessageRetries, true))
                    {
                        updateProgressBar(0);
                        if (!channelOpen) closeComPort();
                        return false;
                    }

                    completedSteps++;
                    updateProgressBar((int)Convert.ToInt16((completedSteps / totalSteps) * 100));

                    // The restore method takes an array of erased blocks
                    int[] erasedBlocks = new int[1];
                    // Only this one block is left erased; every other block of the chunk is
                    // written back.
                    erasedBlocks[0] = block;

                    // Restore the backed up blocks
                    successFlag = _restoreBlocks_ToolInfo(comPortNumber, erasedBlocks, chunkBackup, true);
                    updateProgressBar(0);
                    if (!channelOpen) closeComPort();
                }
                else successFlag = true;

                // Close the COM Port
                if (!channelOpen) closeComPort();
            }
        }
        else successFlag = true;

        // Return whether the erase block operation was completed
        return successFlag;
    }

    // Erase the selected tool info blocks, backing up and restoring the other blocks of the chunk
    protected bool _eraseBlock_Selected_ToolInfo(int comPortNumber, int[] blocks, bool channelOpen)
    {
        // Every block passed must lie in the 8 block chunk of the lowest one, because only that
        // chunk is backed up and restored.
        bool successFlag = false;
        bool startFlag = false;
        double timeOutSeconds = 3.0;
        EPCResponse epcResponse;
        int lineCounter = 0;
        int chunkAddress = int.MaxValue;
        BackupLine backupLine;
        backupLine = new BackupLine();
        List<BackupLine> chunkBackup = new List<BackupLine>();
        float totalSteps = eraseBlockChunk;
        float completedSteps = 0;

        //Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Find the lowest block being erased
            for (int counter1 = 0; counter1 < blocks.Length; counter1++)
            {
                // Keep track of minimum chunk address
                if (blocks[counter1] < chunkAddress) chunkAddress = blocks[counter1];
            }

            // Align to the start of the erase chunk
            chunkAddress = (chunkAddress / eraseBlockChunk) * eraseBlockChunk;

            // Backup the blocks of the chunk
            if (eraseBlockChunk > 1)
            {
                chunkBackup = new List<BackupLine>();
                updateProgressBar(0);
                for (int counter1 = chunkAddress; counter1 < chunkAddress + eraseBlockChunk; counter1++)
                {
                    // Don't backup the block you are erasing - but create lines for it to prevent a crash during restore
                    if (blocks.Contains(counter1))
                    {
                        // Create safe lines
                        backupLine = new BackupLine();
                        backupLine.byteList = new byte[writeSize];
                        backupLine.lineIndex = 0;
                        for (int counter2 = 0; counter2 < blockSize; counter2++)
                        {
                            if (counter2 % writeSize == 0)
                            {
                                if (counter2 > 0) chunkBackup.Add(backupLine);
                                backupLine = new BackupLine();
                                backupLine.byteList = new byte[writeSize];
                                backupLine.lineIndex = lineCounter;
                                lineCounter++;
                                backupLine.blankLine = true;
                                backupLine.byteList[counter2 % writeSize] = 0xFF;
                            }
                            else backupLine.byteList[counter2 % writeSize] = 0xFF;
                        }
                        chunkBackup.Add(backupLine);
                    }
                    else
                    {
                        // Request a block to backup
                        if (_sendData(comPortNumber, _MemGauge_ReadInfo(counter1 * blockSize, blockSize, out responseTypeEnumeration, out bytesToExpect), "Backing Up Tool Info Block: MemGauge:ReadInfo", timeOutSeconds, 0, maxMessageRetries, channelOpen))
                        {
                            // Format block-backup data to restore back to tool
                            backupLine = new BackupLine();
                            backupLine.byteList = new byte[writeSize];
                            backupLine.lineIndex = 0;
                            epcResponse = parseEPCResponse(globalRecieveBuffer);
                            for (int counter2 = 0; counter2 < blockSize; counter2++)
                            {
                                if (counter2 % writeSize == 0)
                                {
                                    if (counter2 > 0) chunkBackup.Add(backupLine);
                                    backupLine = new BackupLine();
                                    backupLine.byteList = new byte[writeSize];
                                    backupLine.lineIndex = lineCounter;
                                    lineCounter++;
                                    backupLine.blankLine = true;
                                    if (counter2 < epcResponse.payload.Length)
                                    {
                                        if (epcResponse.payload[counter2] != 0xFF) backupLine.blankLine = false;
                                        backupLine.byteList[counter2 % writeSize] = epcResponse.payload[counter2];
                                    }
                                    else backupLine.byteList[counter2 % writeSize] = 0xFF;
                                }
                                else
                                {
                                    if (counter2 < epcResponse.payload.Length)
                                    {
                                        if (epcResponse.payload[counter2] != 0xFF) backupLine.blankLine = false;
                                        backupLine.byteList[counter2 % writeSize] = epcResponse.payload[counter2];
                                    }
                                    else backupLine.byteList[counter2 % writeSize] = 0xFF;
                                }
                            }
                            chunkBackup.Add(backupLine);
                        }
                        else
                        {
                            updateProgressBar(0);
                            if (!channelOpen) closeComPort();
                            return false;
                        }
                    }
                    completedSteps++;
                    updateProgressBar((int)Convert.ToInt16((completedSteps / totalSteps) * 100));
                }
            }

            // Reset memory
            if (!_sendData(comPortNumber, _MemGauge_EraseInfo(out responseTypeEnumeration, out bytesToExpect), "Erase Tool Info: MemGauge:EraseInfo", responseWaitTime, 0, maxMessageRetries, true))
            {
                updateProgressBar(0);
                if (!channelOpen) closeComPort();
                return false;
            }
            completedSteps++;
            updateProgressBar((int)Convert.ToInt16((completedSteps / totalSteps) * 100));

            // Add data saved from backup
            successFlag = _restoreBlocks_ToolInfo(comPortNumber, blocks, chunkBackup, true);
            updateProgressBar(0);
            if (!channelOpen) closeComPort();
        }

        // Return whether the erase block operation was completed
        return successFlag;
    }

    // Write back the info that we backed up
    // This is used by both erase methods
    protected bool _restoreBlocks_ToolInfo(int comPortNumber, int[] erasedBlocks, List<BackupLine> backupLines, bool channelOpen)
    {
        bool successFlag = true;
        bool startFlag = false;
        // The lowest erased block locates the chunk, as in the erase methods. backupLines must
        // begin at the first block of that chunk.
        int chunkAddress = int.MaxValue;
        int calculatedBlockAddress = 0;
        int calculatedReadAddress = 0;
        // 8192 / 128 = 64 backup lines per block.
        int maxLineCountPerBlock = blockSize / writeSize;
        float totalSteps = backupLines.Count;
        float completedSteps = 0;

        //Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else startFlag = openComPort(comPortNumber, true);
        if (startFlag)
        {
            // Find the lowest erased block
            for (int counter1 = 0; counter1 < erasedBlocks.Length; counter1++)
            {
                // Keep track of minimum chunk address
                if (erasedBlocks[counter1] < chunkAddress) chunkAddress = erasedBlocks[counter1];
            }

            // Place data back on tool, skipping erased blocks and blank lines
            for (int counter2 = 0; counter2 < backupLines.Count; counter2++)
            {
                calculatedBlockAddress = ((chunkAddress / eraseBlockChunk) * eraseBlockChunk) + ((counter2 / maxLineCountPerBlock) % blockSize);
                calculatedReadAddress = (calculatedBlockAddress * blockSize) + ((counter2 % maxLineCountPerBlock) * writeSize);
                // Lines of the erased blocks are skipped so those blocks stay erased for the
                // caller's new data. Blank lines are skipped because they hold only 0xFF.
                if (!erasedBlocks.Contains(calculatedBlockAddress))
                {
                    if (!backupLines[counter2].blankLine)
                    {
                        if (!_sendData(comPortNumber, _MemGauge_WriteInfo(calculatedReadAddress, backupLines[counter2].byteList, out responseTypeEnumeration, out bytesToExpect), "Restore Tool Info: MemGauge:WriteInfo", responseWaitTime, 0, maxMessageRetries, true))
                        {
                            if (!channelOpen) closeComPort();
                            updateProgressBar(0);
                            // A failed write returns at once. Lines sent before it stay restored
                            // and the remaining ones are not written.
                            return false;
                        }
                    }
                }

                completedSteps++;
                updateProgressBar((int)Convert.ToInt16((completedSteps / totalSteps) * 100));
            }
        }

        // Return whether the restore blocks operation was completed
        return successFlag;
    }


    //===============================================================================
    //              Low Level Test Methods: Devices
    //===============================================================================
    // Upload device description
    protected override bool _writeDeviceInformation(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        byte[] dataBytes = new byte[blockSize];

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else
        {
            if (openComPort(comPortNumber, false)) startFlag = true;
            else startFlag = false;
        }
        if (startFlag)
        {
            setToolStripStatus(languageResource.str_SavingToolInfo, toolStripMessageTypeCodes.status);

            // Serialize contents of device information
            dataBytes = deviceInformationToBytes(false);

            // _writeBlock_ToolInfo skips all-0xFF packets, so the block must be erased first or
            // older bytes would remain in those places.
            if (_eraseBlock_SingleToolInfo(comPortNumber, deviceInfo_BlockAddress, false, true))
            {
                if (_writeBlock_ToolInfo(comPortNumber, deviceInfo_BlockAddress, dataBytes, false, true)) successFlag = true;
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Upload program information
    protected override bool _writeProgramInformation(int comPortNumber, bool channelOpen)
    {
        bool successFlag = true;
        bool startFlag = false;
        List<byte[]> programByteList;
        double updatePercentage;
        byte[] dataBytes = new byte[blockSize];

        // Open a connection to the tool and close it when complete
        if (channelOpen) startFlag = true;
        else
        {
            if (openComPort(comPortNumber, false)) startFlag = true;
            else startFlag = false;
        }
        if (startFlag)
        {
            // Make byte arrays
            programByteList = programToBytes();

            // Save to tool and complete the save
            setToolStripStatus(languageResource.str_SavingProgramInfo, toolStripMessageTypeCodes.status);
            // One Scheduler:WriteStep is sent per slot, always padded to 32 slots. Steps left from
            // a longer earlier program are therefore overwritten with 0xFF.
            for (int counter1 = 0; counter1 < programByteList.Count; counter1++)
            {
                if (_sendData(comPortNumber, _Scheduler_WriteStep(counter1, programByteList[counter1], out responseTypeEnumeration, out bytesToExpect), "Write Program Step: " + counter1 + ", Scheduler:WriteStep", responseWaitTime, 0, maxMessageRetries, true))
                {
                    updatePercentage = ((float)counter1 / (float)programByteList.Count) * 100.0;
                    updateProgressBar(Convert.ToInt32(updatePercentage));
                }
                else
                {
                    // Trap bad response
                    successFlag = false;
                    break;
                }
            }

            // The device information block is rewritten only after every step has been accepted. A
            // failed step write leaves that block untouched.
            if (successFlag)
            {
                // Rewrite the device information block
                successFlag = false;

                dataBytes = deviceInformationToBytes(false);
                if (_eraseBlock_SingleToolInfo(comPortNumber, deviceInfo_BlockAddress, false, true))
                {
                    if (_writeBlock_ToolInfo(comPortNumber, deviceInfo_BlockAddress, dataBytes, false, true)) successFlag = true;
                }

                setToolStripStatus(languageResource.str_ProgramSuccess, toolStripMessageTypeCodes.status);
            }

            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Write the calibration file, and the auto trigger coefficients when the calibration supports them
    protected override bool _writeCalibrations(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        byte[] dataBytes;
        byte[] calPressureBytes, calTemperatureBytes;
        bool isAutoTrigger = false;

        // Save to tool and complete the save
        if (channelOpen) startFlag = true;
        else
        {
            if (openComPort(comPortNumber, false)) startFlag = true;
            else startFlag = false;
        }
        if (startFlag)
        {
            // Calibrations
            setToolStripStatus(languageResource.str_WritingCalibrationFile, toolStripMessageTypeCodes.status);
            dataBytes = calibrationsToBytes(calibrationInfo);
            if (_eraseBlock_SingleToolInfo(comPortNumber, calibrations_BlockAddress, false, true))
            {
                if (_writeBlock_ToolInfo(comPortNumber, calibrations_BlockAddress, dataBytes, false, true))
                {
                    //Check if it can be an autoTrigger tool
                    polyCal calData = new polyCal(calibrationInfo.datFile, 3, 3, 3, 3, 0.01, 0.01, out isAutoTrigger);

                    // The scheduler copies of the coefficients are written only when polyCal
                    // reports the auto trigger form. Pressure is written before temperature, after
                    // the .DAT block is stored.
                    if (isAutoTrigger)
                    {
                        //Save coefficients in an autoTrigger way
                        setToolStripStatus(languageResource.str_WritingCalibrationFile + ": Scheduler", toolStripMessageTypeCodes.status);
                        updateProgressBar(0);

                        //Convert and write calibration
                        calPressureBytes = calibrationsToBytes_AutoTrigger(calData.PressureCoefficients, 0);
                        calTemperatureBytes = calibrationsToBytes_AutoTrigger(calData.TemperatureCoefficients, 1);

                        //Write pressure
                        if (_sendData(comPortNumber, _MemGauge_WriteCal(calPressureBytes, out responseTypeEnumeration, out bytesToExpect), "Write Auto Trigger Pressure Coefficients: MemGauge:WriteCal", responseWaitTime, 0, maxMessageRetries, true))
                        {
                            updateProgressBar(50);

                            //Write temperature
                            if (_sendData(comPortNumber, _MemGauge_WriteCal(calTemperatureBytes, out responseTypeEnumeration, out bytesToExpect), "Write Auto Trigger Temperature Coefficients: MemGauge:WriteCal", responseWaitTime, 0, maxMessageRetries, true))
                            {
                                updateProgressBar(100);
                                successFlag = true;
                            }
                        }
                    }
                    else successFlag = true;
                }
            }
            // Close connection to the tool
            if (!channelOpen) closeComPort();
        }
        return successFlag;
    }

    // Write the tool history block
    protected override bool _writeToolHistory(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;
        byte[] dataBytes = new byte[blockSize];

        // Only try to update Tool history if a tools supports it
        if (toolHistoryFlag)
        {
            //Open a connection to the tool and close it when complete
            if (channelOpen) startFlag = true;
            else
            {
                if (openComPort(comPortNumber, false)) startFlag = true;
                else startFlag = false;
            }
            if (startFlag)
            {
                // Write tool history
                setToolStripStatus(languageResource.str_WritingToolHistory, toolStripMessageTypeCodes.status);
                dataBytes = toolHistoryToBytes();

                // Erase the recorded history block before writing it back
                if (_eraseBlock_SingleToolInfo(comPortNumber, toolHistory_BlockAddress, false, true))
                {
                    if (_writeBlock_ToolInfo(comPortNumber, toolHistory_BlockAddress, dataBytes, false, true)) successFlag = true;
                }

                // Close connection to the tool
                if (!channelOpen) closeComPort();
            }
        }
        else return true;
        return successFlag;
    }

    // Write the job start time blocks
    protected override bool _writeJobStartTimeList(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;

        if (jobStartTimeFlag)
        {
            if (jobStartTimeList != null)
            {
                // Open a connection to the tool and close it when complete
                if (channelOpen) startFlag = true;
                else
                {
                    if (openComPort(comPortNumber, false)) startFlag = true;
                    else startFlag = false;
                }
                if (startFlag)
                {
                    setToolStripStatus(languageResource.str_WritingJobStartTime, toolStripMessageTypeCodes.status);

                    // Erase the job start time blocks before writing them back
                    List<byte[]> jobStartTimeByteArrays;
                    byte[] jobStartTimeBytes;
                    int[] erasedBlocks = new int[jobStartTimeBlockSet.Count];
                    for (int counter2 = 0; counter2 < jobStartTimeBlockSet.Count; counter2++) erasedBlocks[counter2] = jobStartTimeBlockSet[counter2];
                    if (_eraseBlock_Selected_ToolInfo(comPortNumber, erasedBlocks, true))
                    {
                        jobStartTimeByteArrays = jobStartTimeListToBytes();

                        // Save arrays to tool
                        for (int counter1 = 0; counter1 < jobStartTimeBlockSet.Count; counter1++)
                        {
                            jobStartTimeBytes = jobStartTimeByteArrays[counter1];
                            if (jobStartTimeBytes != null)
                            {
                                if (_writeBlock_ToolInfo(comPortNumber, jobStartTimeBlockSet[counter1], jobStartTimeBytes, false, true)) successFlag = true;
                            }
                        }
                    }

                    // Close connection to the tool
                    if (!channelOpen) closeComPort();
                }
            }
            else return true;
        }
        else return true;
        return successFlag;
    }

    // Write the tool history and job start time blocks with a single erase
    protected override bool _writeHistoryRecords(int comPortNumber, bool channelOpen)
    {
        bool successFlag = false;
        bool startFlag = false;

        // Only update the records if the tool supports them
        if (toolHistoryFlag && jobStartTimeFlag)
        {
            //Open a connection to the tool and close it when complete
            if (channelOpen) startFlag = true;
            else
            {
                if (openComPort(comPortNumber, false)) startFlag = true;
                else startFlag = false;
            }
            if (startFlag)
            {
                // Write tool history
                setToolStripStatus(languageResource.str_WritingToolHistory, toolStripMessageTypeCodes.status);

                // Convert object to array
                byte[] toolHistoryBytes = toolHistoryToBytes();

                // Convert objects to arrays
                List<byte[]> jobStartTimeByteArrays;
                byte[] jobStartTimeBytes;

                // Erase the tool history and job start time blocks
                int[] erasedBlocks = new int[1 + jobStartTimeBlockSet.Count];
                erasedBlocks[0] = toolHistory_BlockAddress;
                // The history block 4 and the start time block 5 share chunk 0, so one erase pass
                // backs up and restores the chunk once instead of twice.
                for (int counter2 = 0; counter2 < jobStartTimeBlockSet.Count; counter2++) erasedBlocks[counter2 + 1] = jobStartTimeBlockSet[counter2];
                if (_eraseBlock_Selected_ToolInfo(comPortNumber, erasedBlocks, true))
                {
                    // Save arrays to tool
                    if (_writeBlock_ToolInfo(comPortNumber, toolHistory_BlockAddress, toolHistoryBytes, false, true))
                    {
                        jobStartTimeByteArrays = jobStartTimeListToBytes();

                        // Save arrays to tool
                        for (int counter1 = 0; counter1 < jobStartTimeBlockSet.Count; counter1++)
                        {
                            jobStartTimeBytes = jobStartTimeByteArrays[counter1];
                            if (jobStartTimeBytes != null)
                            {
                                if (_writeBlock_ToolInfo(comPortNumber, jobStartTimeBlockSet[counter1], jobStartTimeBytes, false, true)) successFlag = true;
                            }
                        }
                        successFlag = true;
                    }
                }

                // Close connection to the tool
                if (!channelOpen) closeComPort();
            }
        }
        else return true;
        return successFlag;
    }

    // Format device
    protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
    {
        // Formatting erases all jobs after the user confirms
        bool successFlag = false;
        if (setMessageBoxMessage_PromptResponseText(languageResource.str_FormatConfirmRestore + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
        {
            if (_eraseAllJobs(comPortNumber, channelOpen))
            {
                successFlag = true;
                setToolStripStatus(languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);
            }
            else
            {
                setToolStripStatus(languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                successFlag = false;
            }
        }
        else
        {
            // A declined prompt changes nothing, sets cancelRequested and still returns true.
            cancelRequested = true;
            successFlag = true;
        }
        return successFlag;
    }


    //===============================================================================
    //              BasicTest - Diagnostic Tests
    //===============================================================================
    // This tool has no diagnostic tests
    protected override void _initializeDiagnosticTests()
    {
    }

    // Sample data is not requested through a command on this tool
    protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        // Set up response type and expected bytes
        responseTypeEnumeration = 5;
        // No command is sent. The out values are set only because the signature requires them, and
        // null is returned.
        minimumBytesToExpect = 16;

        return null;
    }


    //*********************************************************************
    //          Serialization/Deserialization of objects
    //*********************************************************************
    #region serialization/deserialization to file

    // Deserialize device description
    protected override void parseDeviceInformation(byte[] blockData)
    {
        // Block layout: text fields at 10 (threshold, 10 bytes read), 20 serial, 40 pressure
        // rating, 60 temperature rating, 100 housing, 120 transducer, 200 time correction and 240
        // tool type. Comments start at byte 1536 and settings at byte 4096. If bytes 0 to 10 are
        // all 0xFF the block is unwritten and deviceInfo keeps its earlier contents.
        try
        {
            // Check to see if anything is programmed in the device, if not, have the program assign all unknown values
            if (blockData[0] == 0xFF && blockData[1] == 0xFF && blockData[2] == 0xFF && blockData[3] == 0xFF && blockData[4] == 0xFF && blockData[5] == 0xFF && blockData[6] == 0xFF && blockData[7] == 0xFF && blockData[8] == 0xFF && blockData[9] == 0xFF && blockData[10] == 0xFF) return;

            // Create a new device information object
            deviceInfo = new deviceInfoObject();
            byte[] buffer;

            // Threshold
            if (blockData[10] != 0)
            {
                deviceInfo.threshold = "";
                for (int counter1 = 0; counter1 <= 9; counter1++)
                {
                    // Only printable ASCII from 32 to 126 is kept, so the zero padding from
                    // deviceInformationToBytes disappears.
                    if (blockData[10 + counter1] > 31 && blockData[10 + counter1] < 127) deviceInfo.threshold += Convert.ToChar(blockData[10 + counter1]);
                }

                try
                {
                    // Stored numbers use en-CA formatting. They are parsed with it and shown in
                    // the current culture; a value that does not parse stays as the raw text.
                    double convertedThreshold = Convert.ToDouble(deviceInfo.threshold, englishCanadaCultureInfo);
                    deviceInfo.threshold = Convert.ToString(convertedThreshold);
                }
                catch { }
            }

            // Serial Number
            if (blockData[20] != 0)
            {
                deviceInfo.serialNumber = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    // Also drops / \ : * ? " < > |, the characters Windows does not allow in file
                    // names.
                    if (blockData[20 + counter1] > 31 && blockData[20 + counter1] < 127 && blockData[20 + counter1] != 0x2F && blockData[20 + counter1] != 0x5C && blockData[20 + counter1] != 0x3A && blockData[20 + counter1] != 0x2A && blockData[20 + counter1] != 0x3F && blockData[20 + counter1] != 0x22 && blockData[20 + counter1] != 0x3C && blockData[20 + counter1] != 0x3E && blockData[20 + counter1] != 0x7C) deviceInfo.serialNumber += Convert.ToChar(blockData[20 + counter1]);
                }
            }

            // Pressure Rating
            if (blockData[40] != 0)
            {
                deviceInfo.pressureRating = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    if (blockData[40 + counter1] > 31 && blockData[40 + counter1] < 127) deviceInfo.pressureRating += Convert.ToChar(blockData[40 + counter1]);
                }
                try
                {
                    double pr = Convert.ToDouble(deviceInfo.pressureRating, englishCanadaCultureInfo);
                    deviceInfo.pressureRating = Convert.ToString(pr);
                }
                catch { }
            }

            // Temperature Rating
            if (blockData[60] != 0)
            {
                deviceInfo.temperatureRating = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    if (blockData[60 + counter1] > 31 && blockData[60 + counter1] < 127) deviceInfo.temperatureRating += Convert.ToChar(blockData[60 + counter1]);
                }
            }

            // Housing Material
            if (blockData[100] != 0)
            {
                deviceInfo.housingMaterial = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    if (blockData[100 + counter1] > 31 && blockData[100 + counter1] < 127) deviceInfo.housingMaterial += Convert.ToChar(blockData[100 + counter1]);
                }
            }

            // Transducer Material
            if (blockData[120] != 0)
            {
                deviceInfo.transducerMaterial = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    if (blockData[120 + counter1] > 31 && blockData[120 + counter1] < 127) deviceInfo.transducerMaterial += Convert.ToChar(blockData[120 + counter1]);
                }
            }

            // Toolbox Time Correction
            if (blockData[200] != 0)
            {
                deviceInfo.toolBox_TimeCorrection = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    if (blockData[200 + counter1] > 31 && blockData[200 + counter1] < 127) deviceInfo.toolBox_TimeCorrection += Convert.ToChar(blockData[200 + counter1]);
                }
            }

            // Tool Type
            if (blockData[240] != 0)
            {
                deviceInfo.toolType = "";
                for (int counter1 = 0; counter1 <= 19; counter1++)
                {
                    if (blockData[240 + counter1] > 31 && blockData[240 + counter1] < 127) deviceInfo.toolType += Convert.ToChar(blockData[240 + counter1]);
                }
            }

            // Comments
            string commentString = "";
            int blockIndex1 = pageSize * 8;
            // Comments are read from byte 1536 (page 3) up to 4095, but written from byte 2048
            // (page 4). The bytes between are 0xFF from the writer, and 0xFF is outside the kept
            // range. Line feeds and carriage returns are kept.
            for (int counter1 = pageSize * 3; counter1 < blockIndex1; counter1++)
            {
                if (blockData[counter1] == 10 || blockData[counter1] == 13 || (blockData[counter1] > 31 && blockData[counter1] < 132)) commentString += Convert.ToChar(blockData[counter1]).ToString();
            }
            commentString = commentString.Trim();
            deviceInfo.comments = commentString;

            // Device settings object
            deviceSettings.batterySerialNumber = "";
            // Each settings string ends at its first 0xFF or at its fixed length.
            for (int counter1 = 0; counter1 < deviceSettings.BatterySerialStringLength; counter1++)
            {
                if (blockData[blockIndex1 + counter1] != 0xFF) deviceSettings.batterySerialNumber += Convert.ToChar(blockData[blockIndex1 + counter1]);
                else break;
            }

            // Battery Hours
            blockIndex1 += deviceSettings.BatterySerialStringLength;
            buffer = new byte[8];
            buffer[0] = blockData[blockIndex1];
            buffer[1] = blockData[blockIndex1 + 1];
            buffer[2] = blockData[blockIndex1 + 2];
            buffer[3] = blockData[blockIndex1 + 3];
            buffer[4] = blockData[blockIndex1 + 4];
            buffer[5] = blockData[blockIndex1 + 5];
            buffer[6] = blockData[blockIndex1 + 6];
            buffer[7] = blockData[blockIndex1 + 7];
            // Eight bytes of 0xFF mean the battery hours were never written, which gives 0.
            if (buffer[0] != 0xFF || buffer[1] != 0xFF || buffer[2] != 0xFF || buffer[3] != 0xFF || buffer[4] != 0xFF || buffer[5] != 0xFF || buffer[6] != 0xFF || buffer[7] != 0xFF)
            {
                try { deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(buffer); }
                catch { deviceSettings.batteryAmpHours = 0.0; }
            }
            else deviceSettings.batteryAmpHours = 0.0;

            // Job Number
            blockIndex1 += 8;
            deviceSettings.jobNumber = "";
            for (int counter1 = 0; counter1 < deviceSettings.JobNumberStringLength; counter1++)
            {
                if (blockData[blockIndex1 + counter1] != 0xFF) deviceSettings.jobNumber += Convert.ToChar(blockData[blockIndex1 + counter1]);
                else break;
            }

            // Ticket Number
            blockIndex1 += deviceSettings.JobNumberStringLength;
            deviceSettings.ticketNumber = "";
            for (int counter1 = 0; counter1 < deviceSettings.TicketNumberStringLength; counter1++)
            {
                if (blockData[blockIndex1 + counter1] != 0xFF) deviceSettings.ticketNumber += Convert.ToChar(blockData[blockIndex1 + counter1]);
                else break;
            }

            // Expected Temperature Units
            blockIndex1 += deviceSettings.TicketNumberStringLength;
            // A 4 byte integer temperature is followed by a units byte, where 0 is Fahrenheit and
            // anything else Celsius. All 0xFF in the four value bytes gives -999.
            if (blockData[blockIndex1] != 0xFF || blockData[blockIndex1 + 1] != 0xFF || blockData[blockIndex1 + 2] != 0xFF || blockData[blockIndex1 + 3] != 0xFF)
            {
                deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(blockData[blockIndex1], blockData[blockIndex1 + 1], blockData[blockIndex1 + 2], blockData[blockIndex1 + 3]);
                if (blockData[blockIndex1 + 4] == 0) deviceSettings.jobTemperatureUnits = languageResource.str_FahrenheitAbbr;
                else deviceSettings.jobTemperatureUnits = languageResource.str_CelsiusAbbr;
            }
            else deviceSettings.expectedJobTemperature = -999;

            // Date Programmed
            blockIndex1 += 5;
            buffer = new byte[8];
            buffer[0] = blockData[blockIndex1];
            buffer[1] = blockData[blockIndex1 + 1];
            buffer[2] = blockData[blockIndex1 + 2];
            buffer[3] = blockData[blockIndex1 + 3];
            buffer[4] = blockData[blockIndex1 + 4];
            buffer[5] = blockData[blockIndex1 + 5];
            buffer[6] = blockData[blockIndex1 + 6];
            buffer[7] = blockData[blockIndex1 + 7];
            // Dates are stored as OLE Automation doubles. All 0xFF, or a value that fails to
            // convert, gives OA date 0.
            if (buffer[0] != 0xFF || buffer[1] != 0xFF || buffer[2] != 0xFF || buffer[3] != 0xFF || buffer[4] != 0xFF || buffer[5] != 0xFF || buffer[6] != 0xFF || buffer[7] != 0xFF)
            {
                try { deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(buffer)); }
                catch { deviceSettings.dateProgrammed = DateTime.FromOADate(0); }
            }
            else deviceSettings.dateProgrammed = DateTime.FromOADate(0);

            // Projected Start Date
            blockIndex1 += 8;
            buffer = new byte[8];
            buffer[0] = blockData[blockIndex1];
            buffer[1] = blockData[blockIndex1 + 1];
            buffer[2] = blockData[blockIndex1 + 2];
            buffer[3] = blockData[blockIndex1 + 3];
            buffer[4] = blockData[blockIndex1 + 4];
            buffer[5] = blockData[blockIndex1 + 5];
            buffer[6] = blockData[blockIndex1 + 6];
            buffer[7] = blockData[blockIndex1 + 7];
            if (buffer[0] != 0xFF || buffer[1] != 0xFF || buffer[2] != 0xFF || buffer[3] != 0xFF || buffer[4] != 0xFF || buffer[5] != 0xFF || buffer[6] != 0xFF || buffer[7] != 0xFF)
            {
                try { deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(buffer)); }
                catch { deviceSettings.projectedStartDate = DateTime.FromOADate(0); }
            }
            else deviceSettings.projectedStartDate = DateTime.FromOADate(0);
        }
        catch (ArgumentOutOfRangeException)
        {
        }
    }

    // Serialize device description
    protected override byte[] deviceInformationToBytes(bool usingCoefficientsCalculation)
    {
        // Write device information block
        byte[] dataStream = new byte[blockSize];
        string numberStr = "";
        int j;
        // The block starts as all 0xFF so untouched fields read back as unset. When deviceInfo
        // exists, bytes 0 to 512 are then zeroed so shorter text leaves no old characters behind.
        for (j = 0; j < blockSize; j++) dataStream[j] = 0xFF;

        // Copy device info if edited
        if (deviceInfo != null)
        {
            // Create a buffer of zeroes where we want text, this will ensure no garbage remains when we shrink text stored in an existing array
            for (j = 0; j <= pageSize; j++) dataStream[j] = 0x00;

            // Sampling Threshold
            try
            {
                // Parsed in the current culture and written in en-CA, the reverse of
                // parseDeviceInformation.
                double convertedThreshold = Convert.ToDouble(deviceInfo.threshold);
                numberStr = Convert.ToString(convertedThreshold, englishCanadaCultureInfo);
                for (j = 0; j < System.Math.Min(20, numberStr.Length); j++) dataStream[10 + j] = Convert.ToByte(numberStr[j]);
            }
            catch
            {
                for (j = 0; j < System.Math.Min(10, deviceInfo.threshold.Length); j++) dataStream[10 + j] = Convert.ToByte(deviceInfo.threshold[j]);
            }

            // Serial Number
            for (j = 0; j < System.Math.Min(20, deviceInfo.serialNumber.Length); j++)
            {
                // Can we write our byte into the stream
                if (deviceInfo.serialNumber[j] > 31 && deviceInfo.serialNumber[j] < 127 && deviceInfo.serialNumber[j] != 0x2F && deviceInfo.serialNumber[j] != 0x5C && deviceInfo.serialNumber[j] != 0x3A && deviceInfo.serialNumber[j] != 0x2A && deviceInfo.serialNumber[j] != 0x3F && deviceInfo.serialNumber[j] != 0x22 && deviceInfo.serialNumber[j] != 0x3C && deviceInfo.serialNumber[j] != 0x3E && deviceInfo.serialNumber[j] != 0x7C) dataStream[20 + j] = Convert.ToByte(deviceInfo.serialNumber[j]);
            }

            // Pressure Rating
            try
            {
                double pr = Convert.ToDouble(deviceInfo.pressureRating);
                numberStr = Convert.ToString(pr, englishCanadaCultureInfo);
                for (j = 0; j < System.Math.Min(20, numberStr.Length); j++) dataStream[40 + j] = Convert.ToByte(numberStr[j]);
            }
            catch
            {
                for (j = 0; j < System.Math.Min(20, deviceInfo.pressureRating.Length); j++) dataStream[40 + j] = Convert.ToByte(deviceInfo.pressureRating[j]);
            }

            // Temperature Rating
            for (j = 0; j < System.Math.Min(20, deviceInfo.temperatureRating.Length); j++) dataStream[60 + j] = Convert.ToByte(deviceInfo.temperatureRating[j]);

            // Sample Capactiy - in individual samples, up to a 20 digit value
            numberStr = Convert.ToString(sampleCapacity);
            // Sample capacity is written as decimal text at byte 80; parseDeviceInformation does
            // not read it back.
            for (j = 0; j < System.Math.Min(20, numberStr.Length); j++)  dataStream[80 + j] = Convert.ToByte(numberStr[j]);

            // Housing Material
            for (j = 0; j < System.Math.Min(20, deviceInfo.housingMaterial.Length); j++) dataStream[100 + j] = Convert.ToByte(deviceInfo.housingMaterial[j]);

            // Transducer Material
            for (j = 0; j < System.Math.Min(20, deviceInfo.transducerMaterial.Length); j++) dataStream[120 + j] = Convert.ToByte(deviceInfo.transducerMaterial[j]);

            // Max Pressure
            numberStr = Convert.ToString(calibrationInfo.maximumPressure);
            // Text longer than 20 characters is left out and the field stays zero. The fields at
            // 140, 160 and 180 are not read back by parseDeviceInformation.
            if (numberStr.Length <= 20)
            {
                for (j = 0; j < System.Math.Min(20, numberStr.Length); j++) dataStream[140 + j] = Convert.ToByte(numberStr[j]);
            }

            // Max Temperature
            numberStr = Convert.ToString(calibrationInfo.maximumTemperature);
            if (numberStr.Length <= 20)
            {
                for (j = 0; j < System.Math.Min(20, numberStr.Length); j++) dataStream[160 + j] = Convert.ToByte(numberStr[j]);
            }

            // Calibration Date
            numberStr = calibrationInfo.calibrationDate.ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardShortDateFormat);
            if (numberStr.Length <= 20)
            {
                for (j = 0; j < System.Math.Min(20, numberStr.Length); j++) dataStream[180 + j] = Convert.ToByte(numberStr[j]);
            }

            // Toolbox Time Correction
            if (deviceInfo.toolBox_TimeCorrection != null)
            {
                for (j = 0; j < System.Math.Min(20, deviceInfo.toolBox_TimeCorrection.Length); j++)
                {
                    dataStream[200 + j] = Convert.ToByte(deviceInfo.toolBox_TimeCorrection[j]);
                }
            }

            // Tool Type
            for (j = 0; j < System.Math.Min(20, deviceInfo.toolType.Length); j++) dataStream[240 + j] = Convert.ToByte(deviceInfo.toolType[j]);

            // Mark whether the calibration coefficients are calculated
            if (!coefficientLock)
            {
                // Byte 511 is 2 when coefficients are calculated and 0 otherwise. With
                // coefficientLock set it keeps the 0 from the zero fill.
                if (usingCoefficientsCalculation) dataStream[511] = Convert.ToByte(2);
                else dataStream[511] = Convert.ToByte(0);
            }

            // Comments
            for (j = 0; j < deviceInfo.comments.Length; j++)
            {
                if ((j + (4 * pageSize)) > blockSize) break;
                dataStream[j + (4 * pageSize)] = Convert.ToByte(deviceInfo.comments[j]);
            }

            // Device settings object
            int blockIndex = pageSize * 8;
            if (deviceSettings.batterySerialNumber != "")
            {
                // Settings strings are trimmed and cut to their fixed lengths, which also changes
                // the values held in deviceSettings.
                deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber.Trim();
                if (deviceSettings.batterySerialNumber.Length > deviceSettings.BatterySerialStringLength)
                    deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber.Substring(0, deviceSettings.BatterySerialStringLength);
                for (j = 0; j < deviceSettings.batterySerialNumber.Length; j++) dataStream[blockIndex + j] = (byte)deviceSettings.batterySerialNumber[j];
            }
            // Battery hours are not written
            blockIndex += deviceSettings.BatterySerialStringLength;
            // The 8 battery hour bytes stay 0xFF, so after this block is written they read back as
            // 0.
            blockIndex += 8;

            // Job Number
            if (deviceSettings.jobNumber != "")
            {
                deviceSettings.jobNumber = deviceSettings.jobNumber.Trim();
                if (deviceSettings.jobNumber.Length > deviceSettings.JobNumberStringLength)
                    deviceSettings.jobNumber = deviceSettings.jobNumber.Substring(0, deviceSettings.JobNumberStringLength);
                for (j = 0; j < deviceSettings.jobNumber.Length; j++) dataStream[blockIndex + j] = (byte)deviceSettings.jobNumber[j];
            }

            // Ticket Number
            blockIndex += deviceSettings.JobNumberStringLength;
            if (deviceSettings.ticketNumber != "")
            {
                deviceSettings.ticketNumber = deviceSettings.ticketNumber.Trim();
                if (deviceSettings.ticketNumber.Length > deviceSettings.TicketNumberStringLength)
                    deviceSettings.ticketNumber = deviceSettings.ticketNumber.Substring(0, deviceSettings.TicketNumberStringLength);
                for (j = 0; j < deviceSettings.ticketNumber.Length; j++) dataStream[blockIndex + j] = (byte)deviceSettings.ticketNumber[j];
            }

            // Expected temperature and units are not written
            blockIndex += deviceSettings.TicketNumberStringLength;
            // The 5 temperature bytes stay 0xFF, so the expected temperature reads back as -999.
            blockIndex += 5;

            // Date Programmed
            if (deviceSettings.dateProgrammed.ToOADate() != 0)
            {
                // A date of OA 0 is not written; its bytes stay 0xFF and read back as OA date 0.
                byte[] tempBytes = null;
                tempBytes = BitConverter.GetBytes(deviceSettings.dateProgrammed.ToOADate());
                for (j = 0; j < tempBytes.Length; j++) dataStream[blockIndex + j] = tempBytes[j];
            }
            blockIndex += 8;
            // Projected Start Date
            if (deviceSettings.projectedStartDate.ToOADate() != 0)
            {
                byte[] tempBytes = null;
                if (deviceSettings.projectedStartDate.ToOADate() != 0)
                {
                    tempBytes = BitConverter.GetBytes(deviceSettings.projectedStartDate.ToOADate());
                    for (j = 0; j < tempBytes.Length; j++) dataStream[blockIndex + j] = tempBytes[j];
                }
            }
            blockIndex += 8;
        }
        return dataStream;
    }

    // Deserialize program - each 32 byte step holds the mode, the sample interval and up to 4 triggers
    protected override void parseProgram(byte[] programBlockBytes)
    {
        programStep tempProgramStep = null;
        SchedulerProgramStep curProgramStep;
        List<SchedulerProgramStep> curProgramStepList = new List<SchedulerProgramStep>();
        programStep.SchedulerTrigger curTrigger;
        int triggerType;
        double triggerThreshold;
        int nextStep;
        byte[] thresholdBuffer = new byte[4];

        // Number of program steps in the response
        int numberProgramSteps = programBlockBytes.Length / programStepSize;

        // Parse data into ints and floats
        this.deviceSettings.programSteps = new List<programStep>();
        // Each 32 byte step holds the mode in bytes 0 to 3 and the sample interval in bytes 4 to
        // 7, both big-endian. Four 6 byte triggers follow at offsets 8, 14, 20 and 26, each with a
        // type byte, a 4 byte threshold and a next step byte: 8 + 4 × 6 = 32.
        int byteAddress;
        int byteAddress2;
        ulong totalSamples;
        // The step count is the payload length / 32, so a trailing partial step is ignored.
        for (int counter1 = 0; counter1 < numberProgramSteps; counter1++)
        {
            curProgramStep = new SchedulerProgramStep();
            curProgramStep.triggerList = new List<programStep.SchedulerTrigger>();
            tempProgramStep = new programStep();
            byteAddress = counter1 * programStepSize;
            totalSamples = 0;

            // Mode (File First 4 Bytes)
            curProgramStep.mode = myTypeConversion.assembleFourByteUInt(programBlockBytes[byteAddress + 0], programBlockBytes[byteAddress + 1], programBlockBytes[byteAddress + 2], programBlockBytes[byteAddress + 3]);

            // Sample Interval (Next 4 Bytes)
            curProgramStep.sampleInterval = myTypeConversion.assembleFourByteUInt(programBlockBytes[byteAddress + 4], programBlockBytes[byteAddress + 5], programBlockBytes[byteAddress + 6], programBlockBytes[byteAddress + 7]);

            // Ensure no filler bytes from a 32 byte array
            if (curProgramStep.mode < 0xFFFFFFFF && curProgramStep.sampleInterval < 0xFFFFFFFF)
            {
                // Convert sample interval to seconds
                curProgramStep.sampleInterval = (float)curProgramStep.sampleInterval / timeIncrement;
                // Ticks are 1/4096 s, kept to 0.1 s. 40960 ticks give 10.0 s. The 410 ticks
                // written for 0.1 s give 0.1000977, which rounds to 0.1.
                curProgramStep.sampleInterval = Math.Round((double)curProgramStep.sampleInterval, 1);

                // Each program step has up to 4 triggers of 6 bytes each
                for (int counter2 = 0; counter2 < 4; counter2++)
                {
                    byteAddress2 = byteAddress + (8 + (counter2 * 6));

                    // Trigger Type - if it isn't 0xFF, then process it (0xFF is unused trigger)
                    triggerType = programBlockBytes[byteAddress2];
                    // Type 0xFF marks an unused trigger slot.
                    if (triggerType != 0xFF)
                    {
                        // Trigger Threshold - this is deserialized like a float or integer based on the type of trigger - also use this time to remember how many samples will be taken each interval
                        for (int counter3 = 0; counter3 < 4; counter3++) thresholdBuffer[counter3] = programBlockBytes[byteAddress2 + counter3 + 1];
                        // Elapsed time triggers (type 0) hold a big-endian unsigned count. The
                        // other types hold a big-endian single float, reversed before BitConverter
                        // reads it in little-endian order.
                        if (triggerType == 0)
                        {
                            triggerThreshold = myTypeConversion.assembleFourByteUInt(thresholdBuffer[0], thresholdBuffer[1], thresholdBuffer[2], thresholdBuffer[3]);
                            // Each elapsed time trigger adds its threshold / interval, truncated,
                            // to the step's sample count: 3600 at 10 s adds 360.
                            totalSamples += Convert.ToUInt64(Math.Truncate(triggerThreshold / (double)curProgramStep.sampleInterval));
                        }
                        else triggerThreshold = BitConverter.ToSingle(myTypeConversion.reverseByteArray(thresholdBuffer), 0);

                        // Next Step Number
                        nextStep = programBlockBytes[byteAddress2 + 5];
                        curTrigger = new programStep.SchedulerTrigger(triggerType, triggerThreshold, nextStep);
                        curProgramStep.triggerList.Add(curTrigger);
                    }
                }

                // Assign data in to the program step object
                tempProgramStep.mode = curProgramStep.mode;
                tempProgramStep.sampleRate = curProgramStep.sampleInterval;
                tempProgramStep.triggerList = curProgramStep.triggerList;
                tempProgramStep.totalSamples = totalSamples;

                // Keep the parsed scheduler step and add the program step to the device settings
                curProgramStepList.Add(curProgramStep);
                // Steps whose mode or interval is 0xFFFFFFFF are padding and are not added, so
                // programSteps holds only programmed steps.
                this.deviceSettings.programSteps.Add(tempProgramStep);
            }
        }
    }

    // Program to bytes
    private List<byte[]> programToBytes()
    {
        List<byte[]> programByteArrays = new List<byte[]>();
        byte[] programByteArray = new byte[32];
        byte[] buffer;
        int byteAddress = 0;

        // Load all program steps
        for (int counter1 = 0; counter1 < this.deviceSettings.programSteps.Count; counter1++)
        {
            // Instantiate a new array for everytime we need 32 bytes
            programByteArray = new byte[programStepSize];

            // Mode - big endian
            buffer = myTypeConversion.reverseByteArray(System.BitConverter.GetBytes(this.deviceSettings.programSteps[counter1].mode));
            // Reversed to big-endian, the order parseProgram reads.
            for (int counter2 = 0; counter2 < 4; counter2++) programByteArray[counter2] = buffer[counter2];

            // Sample Interval
            buffer = myTypeConversion.reverseByteArray(System.BitConverter.GetBytes(Convert.ToUInt32(this.deviceSettings.programSteps[counter1].sampleRate * (double)timeIncrement)));
            // Seconds become ticks: 10 s × 4096 = 40960. 0.1 s gives 409.6, which Convert.ToUInt32
            // rounds to 410.
            for (int counter2 = 0; counter2 < 4; counter2++) programByteArray[counter2 + 4] = buffer[counter2];

            // Triggers start after the mode and sample interval
            byteAddress = 8;

            // Triggers - there will be up to 4 triggers in the trigger list of a program step, unused ones will be set to '0xFF'
            for (int counter2 = 0; counter2 < this.deviceSettings.programSteps[counter1].triggerList.Count; counter2++)
            {
                // Just in case a program step exceeds the maximum number of triggers, avoid writing past the array
                if (byteAddress < programByteArray.Length)
                {
                    // Trigger Type
                    buffer = BitConverter.GetBytes(this.deviceSettings.programSteps[counter1].triggerList[counter2].type);
                    // Only the low byte of the type goes into the step, so types must fit in 0 to
                    // 255. The same holds for the next step below.
                    programByteArray[8 + (counter2 * 6)] = buffer[0];

                    // Trigger Threshold
                    if (this.deviceSettings.programSteps[counter1].triggerList[counter2].type == (int)triggerTypes.Duration)
                    {
                        // Type elapsed time
                        buffer = myTypeConversion.reverseByteArray(System.BitConverter.GetBytes(Convert.ToUInt32(this.deviceSettings.programSteps[counter1].triggerList[counter2].exitThreshold)));
                    }
                    else
                    {
                        // Pressure/temperature float
                        buffer = myTypeConversion.reverseByteArray(System.BitConverter.GetBytes(Convert.ToSingle(this.deviceSettings.programSteps[counter1].triggerList[counter2].exitThreshold)));
                    }
                    // The threshold is written big-endian, as a rounded unsigned integer for type
                    // 0 and as a float otherwise, the reverse of parseProgram.
                    for (int counter3 = 0; counter3 < 4; counter3++) programByteArray[9 + (counter2 * 6) + counter3] = buffer[counter3];

                    // Next Step
                    buffer = BitConverter.GetBytes(this.deviceSettings.programSteps[counter1].triggerList[counter2].nextStep);
                    programByteArray[13 + (counter2 * 6)] = buffer[0];
                    // byteAddress reaches 32 after the fourth trigger, so the guard above drops
                    // any fifth trigger.
                    byteAddress += 6;
                }
            }

            // Fill remnants of PrgramByte Array with 0xFF
            for (int counter2 = byteAddress; counter2 < programByteArray.Length; counter2++) programByteArray[counter2] = 0xFF;

            // Append our program step = 32 byte array to a list of these arrays that we will send back
            programByteArrays.Add(programByteArray);
        }

        int j;

        // Fill remnants of ProgramByte array list with 0xFF bytes - count in steps of 32 bytes
        programByteArray = new byte[programStepSize];
        // Every unused slot up to 32 steps receives this same all-0xFF array instance, which is
        // not written to afterwards.
        for (j = 0; j < programByteArray.Length; j++) programByteArray[j] = 0xFF;

        // Write 0xFF to blank spaces
        for (j = this.deviceSettings.programSteps.Count; j < numberOfProgramSteps; j++) programByteArrays.Add(programByteArray);

        return programByteArrays;
    }

    // Deserialize read block
    protected override byte[] parseReadBlock(byte[] bytePacket)
    {
        // All responses are EPC responses
        return parseEPCResponse(bytePacket).payload;
    }
    #endregion serialization/deserialization to file

    protected DataMgrStatusPayload parseDataMgrStatusPayload(byte[] payload)
    {
        DataMgrStatusPayload dataMgrStatus;
        dataMgrStatus = new DataMgrStatusPayload();
        // A field beyond the payload stays 0. A payload shorter than 17 bytes therefore leaves
        // erasePending at 0, which the erase loop takes as finished.
        if (payload.Length > 0) dataMgrStatus.state = payload[0];
        if (payload.Length > 4) dataMgrStatus.numberOfRecords = myTypeConversion.assembleFourByteUInt(payload[1], payload[2], payload[3], payload[4]);
        if (payload.Length > 8) dataMgrStatus.memorySize = myTypeConversion.assembleFourByteUInt(payload[5], payload[6], payload[7], payload[8]);
        if (payload.Length > 12) dataMgrStatus.writePosition = myTypeConversion.assembleFourByteUInt(payload[9], payload[10], payload[11], payload[12]);
        if (payload.Length > 16) dataMgrStatus.erasePending = myTypeConversion.assembleFourByteUInt(payload[13], payload[14], payload[15], payload[16]);

        return dataMgrStatus;
    }
    protected DataMgrGetInfoPayload parseDataMgrGetInfoPayload(byte[] payload)
    {
        DataMgrGetInfoPayload dataMgrGetInfoPayload;
        dataMgrGetInfoPayload = new DataMgrGetInfoPayload();
        // A short payload leaves the chip count and memory size at 0, giving only chip set 0 and
        // no blocks.
        if (payload.Length > 0) dataMgrGetInfoPayload.recFormat = payload[0];
        if (payload.Length > 1) dataMgrGetInfoPayload.numberOfChips = payload[1];
        if (payload.Length > 5) dataMgrGetInfoPayload.memorySize = myTypeConversion.assembleFourByteUInt(payload[2], payload[3], payload[4], payload[5]);
        if (payload.Length > 6) dataMgrGetInfoPayload.JEDEC1 = payload[6];
        if (payload.Length > 7) dataMgrGetInfoPayload.VENDOR1 = payload[7];
        if (payload.Length > 8) dataMgrGetInfoPayload.SIZE1 = payload[8];

        return dataMgrGetInfoPayload;
    }

    // One calibration file is used for all sensors
    protected coefficientObject_PT parseCalibrations_AutoTrigger(byte[] payload, int calType)
    {
        // Read layout: 0-1 prefix characters, 2-3 serial number, 4 NT, 5 NP, 6-9 MT, 10-13 FTO,
        // 14-17 MP, 18-21 FPO, 22-189 coefficients, 190-193 span, 194-197 zero. A field beyond the
        // payload length keeps its default.
        coefficientObject_PT curCalibration = new coefficientObject_PT();

        //Check if is a valid calibration
        if (calType >= 0 && calType <= 1)
        {
            //Set specific sensor
            switch (calType)
            {
                case 0:
                    curCalibration.CT = languageResource.str_Pressure;
                    break;
                case 1:
                    curCalibration.CT = languageResource.str_Temperature;
                    break;
            }

            if (payload.Length > 1) curCalibration.prefix = string.Format("{0}{1}", (char)payload[0], (char)payload[1]);
            // The serial number is a big-endian 16 bit value, printed without decimals.
            if (payload.Length > 3) curCalibration.serialNumber = string.Format("{0:F0}", myTypeConversion.assembleFourByteInt(0, 0, payload[2], payload[3]));
            if (payload.Length > 4) curCalibration.NT = payload[4];
            if (payload.Length > 5) curCalibration.NP = payload[5];
            byte[] calData;
            if (payload.Length > 9)
            {
                calData = new byte[4];
                calData[0] = payload[6];
                calData[1] = payload[7];
                calData[2] = payload[8];
                calData[3] = payload[9];
                curCalibration.MT = Math.Round(myTypeConversion.hexToFloat(calData), 3);
            }
            // FTO and FPO are big-endian unsigned integers.
            if (payload.Length > 13) curCalibration.FTO = myTypeConversion.assembleFourByteUInt(payload[10], payload[11], payload[12], payload[13]);
            if (payload.Length > 17)
            {
                calData = new byte[4];
                calData[0] = payload[14];
                calData[1] = payload[15];
                calData[2] = payload[16];
                calData[3] = payload[17];
                curCalibration.MP = Math.Round(myTypeConversion.hexToFloat(calData), 3);
            }
            if (payload.Length > 21) curCalibration.FPO = myTypeConversion.assembleFourByteUInt(payload[18], payload[19], payload[20], payload[21]);

            int location = 22;

            double tempCoeff = 0;
            if (payload.Length > 189)
            {
                // The array holds (NP + 1) × (NT + 1) coefficients: NP = 3 and NT = 3 need 16, or
                // 64 bytes. Bytes 22 to 189 hold at most 42; once location passes 189 the loop
                // stops and any further entries stay 0.
                double[] coeffcifients = new double[(curCalibration.NP + 1) * (curCalibration.NT + 1)];

                //Check how many coefficients are needed
                for (int i = 0; i < coeffcifients.Length; i++)
                {
                    //Read the coefficients
                    calData = new byte[4];
                    tempCoeff = 0;
                    calData[0] = payload[location];
                    location++;
                    calData[1] = payload[location];
                    location++;
                    calData[2] = payload[location];
                    location++;
                    calData[3] = payload[location];
                    location++;
                    tempCoeff = myTypeConversion.hexToFloat(calData);

                    if (double.IsNaN(tempCoeff)) tempCoeff = 0.0;
                    //Zero and erased (0xFF) values are not valid coefficients
                    if (tempCoeff != 0 && tempCoeff != myTypeConversion.hexToFloat(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF })) coeffcifients[i] = tempCoeff;

                    //Check if we are inside the payload
                    if (location > 189) break;
                }
                curCalibration.coefficients = coeffcifients;
            }

            if (payload.Length > 193)
            {
                calData = new byte[4];
                calData[0] = payload[190];
                calData[1] = payload[191];
                calData[2] = payload[192];
                calData[3] = payload[193];
                curCalibration.span = myTypeConversion.hexToFloat(calData);
            }
            if (payload.Length > 197)
            {
                calData = new byte[4];
                calData[0] = payload[194];
                calData[1] = payload[195];
                calData[2] = payload[196];
                calData[3] = payload[197];
                curCalibration.zero = myTypeConversion.hexToFloat(calData);
            }
        }
        return curCalibration;
    }
    protected byte[] calibrationsToBytes_AutoTrigger(coefficientObject_PT coefficients, int calType)
    {
        // Written layout is the read layout shifted by one leading type byte: 0 type, 1-2 prefix,
        // 3-4 serial, 5 NT, 6 NP, 7-10 MT, 11-14 FTO, 15-18 MP, 19-22 FPO, 23-190 coefficients,
        // 191-194 span, 195-198 zero. That is 23 + 168 + 8 = 199 bytes, the size
        // _MemGauge_WriteCal sends. A calType other than 0 or 1 gives an empty array.
        List<byte> calDataStream = new List<byte>();

        //Check if is a valid calibration
        if (calType >= 0 && calType <= 1)
        {

            //Add specific sensor
            switch (calType)
            {
                // 0 is pressure and 1 is temperature, matching the names
                // parseCalibrations_AutoTrigger assigns.
                case 0:
                    calDataStream.Add(0);
                    break;
                case 1:
                    calDataStream.Add(1);
                    break;
            }

            //Get prefix
            if (coefficients.prefix.Length >= 2)
            {
                calDataStream.Add(Convert.ToByte(coefficients.prefix[0]));
                calDataStream.Add(Convert.ToByte(coefficients.prefix[1]));
            }
            else
            {
                // A prefix shorter than two characters is sent as two zero bytes.
                calDataStream.Add(0);
                calDataStream.Add(0);
            }

            //Get serial number
            byte[] buffer = BitConverter.GetBytes(myCommonUtils.parseFormatedSerialNumber(coefficients.serialNumber));
            // High byte first, then low byte, so only the low 16 bits of the serial number are
            // kept: 70000 is sent as 4464.
            calDataStream.Add(buffer[1]);
            calDataStream.Add(buffer[0]);

            //Populate location of NT and NP
            if (coefficients.NT > 255) calDataStream.Add(0xFF);
            else if (coefficients.NT < 0) calDataStream.Add(0);
            else calDataStream.Add(Convert.ToByte(coefficients.NT));

            // NT and NP are clamped to 0 to 255 to fit in one byte each.
            if (coefficients.NP > 255) calDataStream.Add(0xFF);
            else if (coefficients.NP < 0) calDataStream.Add(0);
            else calDataStream.Add(Convert.ToByte(coefficients.NP));


            //Populate maximum temperature
            buffer = myTypeConversion.floatToHex(coefficients.MT);
            for (int i = 0; i < 4; i++) calDataStream.Add(buffer[i]);

            //Populate full temperature offset
            buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(coefficients.FTO));
            // Reversed to big-endian, matching how FTO and FPO are read.
            for (int i = 0; i < 4; i++) calDataStream.Add(buffer[i]);

            //Populate maximum pressure
            buffer = myTypeConversion.floatToHex(coefficients.MP);
            for (int i = 0; i < 4; i++) calDataStream.Add(buffer[i]);

            //Populate full pressure offset
            buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(coefficients.FPO));
            for (int i = 0; i < 4; i++) calDataStream.Add(buffer[i]);

            //Fill with the coefficients
            int writtenValues = 0;
            for (int i = 0; i < coefficients.coefficients.Length; i++)
            {
                buffer = myTypeConversion.floatToHex(coefficients.coefficients[i]);
                for (int j = 0; j < 4; j++) calDataStream.Add(buffer[j]);
                writtenValues += 4;
                if (writtenValues > 168) break;
            }

            // Coefficient bytes are zero padded up to 168, so span and zero always start at the
            // same offset. 16 coefficients take 64 bytes, followed by 104 zero bytes.
            int byteAddress = writtenValues;
            //Populate the rest of the coefficients as 0
            for (int i = byteAddress; i < 168; i++) calDataStream.Add(0);


            //Get span
            buffer = myTypeConversion.floatToHex(coefficients.span);
            for (int i = 0; i < 4; i++) calDataStream.Add(buffer[i]);

            //Get zero
            buffer = myTypeConversion.floatToHex(coefficients.zero);
            for (int i = 0; i < 4; i++) calDataStream.Add(buffer[i]);
        }

        // Calibration has been writen to a byte array
        return calDataStream.ToArray();
    }

    // Collect block scan tokens until the end of the job list marker '.'
    protected bool parseJobList_Quick(byte[] payload, ref List<byte> fullJobListPayload)
    {
        // Appends bytes up to and including the first '.' and returns true when one is found.
        // Bytes after it are dropped.
        bool endOfJobList = false;
        for (int counter1 = 0; counter1 < payload.Length; counter1++)
        {
            fullJobListPayload.Add(payload[counter1]);
            if (payload[counter1] == (byte)'.')
            {
                endOfJobList = true;
                break;
            }
        }
        return endOfJobList;
    }

    // Build the job list from the block scan tokens, one token per block
    protected void parseJobList(byte[] payload)
    {
        // Each token's position is used as its block number. This holds while every scan reply
        // carries one token per requested block, starting at block 0.
        for (int counter1 = 0; counter1 < payload.Length; counter1++)
        {
            switch (payload[counter1])
            {
                // 'U' - Unused block
                case (byte)'U':
                    break;

                // 'N' - Job starts in this block
                case (byte)'N':
                    // Start a new job list entry
                    job newEntry = new job();

                    newEntry.jobIndex = this.jobList.Count;
                    newEntry.startChip = chipSelectIndex;
                    newEntry.startSector = 0;
                    // A job starts at the 'N' position, and each following '|' extends the latest
                    // job by one block. 'U', 'X', '.' and any other byte change nothing.
                    newEntry.startBlock = counter1;
                    newEntry.totalBlocks++;
                    newEntry.endChip = 0;
                    newEntry.endSector = 0;
                    newEntry.endBlock = counter1;
                    this.jobList.Add(newEntry);
                    break;

                // '|' - Job continues in this block
                case (byte)'|':
                    // A '|' before any 'N' is ignored.
                    if (this.jobList.Count > 0)
                    {
                        this.jobList[this.jobList.Count - 1].endBlock++;
                        this.jobList[this.jobList.Count - 1].totalBlocks++;
                    }
                    break;

                // 'X' - Last block of a block set
                case (byte)'X':
                    break;

                // '.' - End of the job list
                case (byte)'.':
                    break;
            }
        }
    }
    /// <summary>
    /// Splits one data block into 128 byte lines and 8 byte samples. Each sample is added to
    /// myJob.samples, and the samples of this block alone are returned. Parsing of the block ends
    /// at the first line whose first 12 bytes are all 0xFF.
    /// </summary>
    protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
    {
        List<sample> blockSampleList = new List<sample>();
        long myJobTimeRollOverCounter = 0;
        sample newSample;

        // The block is read in 128 byte lines holding 8 byte samples
        byte[] line = new byte[128];
        // lineIndex fills the current 128 byte line. lineCounter counts finished lines, so only
        // the first line of the block skips the block header.
        int lineIndex = 0;
        int lineCounter = 0;
        // blockHeaderIndex is not reset when a line ends, so a sample can start near the end of
        // one line and be finished by the next.
        byte[] blockSample = new byte[dataBlockHeaderLength];
        int blockHeaderIndex = 0;
        int blockNumberStartValue;

        // Start of each line, used to detect erased memory
        byte[] lineStartBytes = new byte[12];
        // The loop runs one index past the end, but that pass adds no byte. A trailing piece
        // shorter than 128 bytes is never parsed.
        for (int index = 0; index <= blockBytes.Length; index++)
        {
            // Copy the block bytes into the line buffer
            if (index < blockBytes.Length)
            {
                line[lineIndex] = blockBytes[index];
                lineIndex++;
            }

            // Sort lines at 128 byte break
            if (lineIndex > 0 && lineIndex % 128 == 0)
            {
                // Check the first 12 bytes of the line for erased memory
                for (int index2 = 0; index2 < lineStartBytes.Length; index2++) lineStartBytes[index2] = line[index2];

                // Don't parse erased lines
                if (!isEmptyBlock(lineStartBytes))
                {
                    // The first line of the block starts with the block header
                    if (lineCounter > 0) blockNumberStartValue = 0;
                    else blockNumberStartValue = dataBlockHeaderLength;
                    // Every line gives bytes 0 to 123 to samples, and the first line also gives up
                    // its 8 header bytes. That is 64 × 124 − 8 = 7928 bytes, or 991 samples of 8
                    // bytes. The first line holds 14 samples plus 4 bytes of a 15th, which the
                    // second line completes.
                    for (int index2 = blockNumberStartValue; index2 <= line.Length; index2++)
                    {
                        // The last 4 bytes of each line are not sample data
                        if (index2 < line.Length - 4)
                        {
                            // One at a time
                            blockSample[blockHeaderIndex] = line[index2];
                            blockHeaderIndex++;
                            // dataBlockHeaderLength is 8, the same as sampleLength, so this one
                            // constant sizes both the block header and each sample.
                            if (blockHeaderIndex > 0 && blockHeaderIndex % this.dataBlockHeaderLength == 0)
                            {
                                // An all-0xFF sample is unwritten memory. It is dropped and the
                                // rest of its line is skipped, but later lines of the block are
                                // still examined.
                                if (!isEmptyBlock(blockSample))
                                {
                                    myJob.sampleCounter++;
                                    newSample = new sample(samplingCountBufferSize);

                                    // Time stamp is a 16 bit tick counter that rolls over, so count the roll overs to keep time increasing
                                    newSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0, 0, blockSample[0], blockSample[1]);
                                    // Bytes 0 and 1 are a big-endian 16 bit count of 1/4096 s
                                    // ticks. The raw time wraps every 65536 ticks, which is 16
                                    // seconds, and each counted wrap adds 16 s.
                                    newSample.timeStamp_Seconds = ((myJobTimeRollOverCounter * 65536) + newSample.timeStampleBytes) / timeIncrement;
                                    if (myJob.samples.Count > 0)
                                    {
                                        // Example: the last stored sample is at 15 s and the new
                                        // raw value is 4096, which is 1 s. The counter goes to 1,
                                        // giving (65536 + 4096) / 4096 = 17 s. The counter
                                        // restarts at 0 for every block, so the first sample of a
                                        // later block may step it many times before it reaches the
                                        // job's last time.
                                        while (newSample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                                        {
                                            // Increment Roller only after validation
                                            myJobTimeRollOverCounter++;
                                            newSample.timeStamp_Seconds = ((myJobTimeRollOverCounter * 65536) + newSample.timeStampleBytes) / timeIncrement;
                                        }
                                    }

                                    // Raw Pressure/Temperature counts
                                    newSample.rawPressure = myTypeConversion.assembleFourByteUInt(0, blockSample[2], blockSample[3], blockSample[4]);
                                    // The temperature count is bytes 5 to 7 with the low 2 bits of
                                    // byte 7 cleared. Those 2 bits are the voltage reading, a
                                    // value from 0 to 3, which is taken next.
                                    newSample.rawTemperature = myTypeConversion.assembleFourByteUInt(0, blockSample[5], blockSample[6], Convert.ToByte(blockSample[7] & 0xFC));

                                    // Voltage Reading
                                    newSample.voltage = Convert.ToByte(blockSample[7]) & 0x03;

                                    // Convert to real values when a calibration is available
                                    if (calibrationInfo != null) jobRawToReal_PT(ref myJob, ref newSample, calibrationInfo, jobFileSettings);

                                    // Store the sample
                                    myJob.samples.Add(newSample);
                                    blockSampleList.Add(newSample);

                                    // Start the next sample
                                    blockHeaderIndex = 0;
                                    blockSample = new byte[dataBlockHeaderLength];
                                }
                                else
                                {
                                    // Erased sample, stop parsing this line
                                    blockHeaderIndex = 0;
                                    blockSample = new byte[dataBlockHeaderLength];
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Stop parsing at erased memory
                    break;
                }

                // Increment Counters
                lineIndex = 0;
                // The line buffer is replaced rather than cleared, so no byte carries over into
                // the next line.
                line = new byte[128];
                lineCounter++;
            }
        }
        return blockSampleList;
    }

    /// <summary>
    /// True only when every byte is 0xFF, the erased pattern this class tests for. ANDing the bytes
    /// leaves 0xFF only if each one is 0xFF. An empty array also counts as empty.
    /// </summary>
    private bool isEmptyBlock(byte[] blockBytes)
    {
        int emptyCheck = 0xFF;
        for (int index = 0; index < blockBytes.Length; index++) emptyCheck = emptyCheck & blockBytes[index];
        return emptyCheck == 0xFF;
    }

    // Calibrations are stored as .DAT files
    protected override bool parseCalibrations(byte[] calibrationBlock)
    {
        return parseCalibrationFileDat(calibrationBlock);
    }

    protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
    {
        return calibrationDatFileToBytes(calibrationObject);
    }

    // Limit the sample rate to what the tool supports
    public override double checkAcceptableSampleRate_Program(double toolSampleRate)
    {
        // The sample interval is in seconds and is clamped to 0.1 to 1048575 s.
        if (toolSampleRate < minimumSampleRate) return minimumSampleRate;
        else if (toolSampleRate > maximumSampleRate) return maximumSampleRate;
        else return toolSampleRate;
    }

    public override double checkAcceptableSampleRate_BatteryEstimator(double toolSampleRate)
    {
        return checkAcceptableSampleRate_Program(toolSampleRate);
    }

    // Limit the interval duration (hours) so the program does not exceed the longest duration the timer can count
    public override double checkAcceptableIntervalDuration(int triggerType, double intervalDuration, double cumulativeHours)
    {
        // Durations are in hours. Zero or negative becomes 1 hour, and a duration that would push
        // the total past about 1193046.47 hours is cut to the time left. With 1193000 hours used,
        // a request for 100 gives 46.47.
        if (intervalDuration <= 0) intervalDuration = 1;
        if (intervalDuration + cumulativeHours > maximumIntervalDuration / 3600d) intervalDuration = maximumIntervalDuration / 3600d - cumulativeHours;
        return intervalDuration;
    }

    // Longest program duration in hours
    public override double getMaximumProgramDuration()
    {
        // About 1193046 hours.
        return maximumIntervalDuration / 3600;
    }


    //===============================================================================
    //              EPC Command Packets
    //===============================================================================
    // EPC module
    protected virtual byte[] _EPC_GetFuncs(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        // Every command builder here expects response type 5 and at least 16 reply bytes. The
        // module constant and the function code select the command.
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, EPC_MODULE, 0);
    }

    protected virtual byte[] _EPC_Discovery(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, EPC_MODULE, 16);
    }

    protected virtual byte[] _EPC_GetModules(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, EPC_MODULE, 24);
    }

    protected virtual byte[] _EPC_Ping(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, EPC_MODULE, 28);
    }

    // DataMgr module
    protected virtual byte[] _DataMgr_GetFuncs(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, DATAMGR_MODULE, 0);
    }

    protected virtual byte[] _DataMgr_Status(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, DATAMGR_MODULE, 2);
    }

    protected virtual byte[] _DataMgr_Enable(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, DATAMGR_MODULE, 4);
    }

    protected virtual byte[] _DataMgr_Disable(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, DATAMGR_MODULE, 6);
    }

    // Payload: chip (1 byte), block address (4 bytes)
    protected virtual byte[] _DataMgr_ReadBlock(int chip, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[5];
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(chip));
        payload[0] = buffer[0];
        // The block number × 8192 gives a big-endian byte address.
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(block * blockSize));
        for (int i = 0; i < 4; i++) payload[i + 1] = buffer[i];
        return _prepareEPCCommand(payload, DATAMGR_MODULE, 8);
    }

    // Payload: record type (1 byte), raw pressure (4 bytes), raw temperature (4 bytes)
    protected virtual byte[] _DataMgr_WriteRecord(uint rawPressure, uint rawTemperature, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[9];
        // The record type byte is always 1; pressure and temperature follow big-endian.
        payload[0] = 1;
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(rawPressure));
        for (int i = 0; i < 4; i++) payload[i + 1] = buffer[i];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(rawTemperature));
        for (int i = 0; i < 4; i++) payload[i + 5] = buffer[i];
        return _prepareEPCCommand(payload, DATAMGR_MODULE, 10);
    }

    // Payload: start address (4 bytes), number of blocks (2 bytes)
    protected virtual byte[] _DataMgr_Erase(uint startAddress, uint numberOfBlocks, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[6];
        // startAddress is a block number and is multiplied by 8192 to give a byte address.
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startAddress * blockSize));
        for (int i = 0; i < 4; i++) payload[i] = buffer[i];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(numberOfBlocks));
        // Only the low 16 bits of the block count are sent, big-endian: 8192 goes as 0x20 0x00.
        for (int i = 0; i < 2; i++) payload[i + 4] = buffer[i + 2];
        return _prepareEPCCommand(payload, DATAMGR_MODULE, 14);
    }

    protected virtual byte[] _DataMgr_GetInfo(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, DATAMGR_MODULE, 16);
    }

    // Payload: chip (1 byte), start address (4 bytes), number of blocks (2 bytes)
    protected virtual byte[] _DataMgr_BlockScan(int chip, int startBlock, int numberOfBlocks, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[7];
        // Only the low byte of the chip number is sent.
        byte[] buffer = BitConverter.GetBytes(chip);
        payload[0] = buffer[0];
        // Example: start block 64 is byte address 524288. The block count that follows is sent as
        // its low 16 bits.
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startBlock * blockSize));
        for (int i = 0; i < 4; i++) payload[i + 1] = buffer[i];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(numberOfBlocks));
        for (int i = 0; i < 2; i++) payload[i + 5] = buffer[i + 2];
        return _prepareEPCCommand(payload, DATAMGR_MODULE, 18);
    }

    // Payload: chip (1 byte), page address (4 bytes)
    protected virtual byte[] _DataMgr_ReadPage(int chip, int block, int page, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[5];
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(chip));
        payload[0] = buffer[0];
        // Byte address block × 8192 + page × 512: block 2, page 3 gives 17920.
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(block * blockSize + page * pageSize));
        for (int i = 0; i < 4; i++) payload[i + 1] = buffer[i];
        return _prepareEPCCommand(payload, DATAMGR_MODULE, 24);
    }

    // MemGauge module
    // Payload: start address (4 bytes), number of bytes (2 bytes)
    protected virtual byte[] _MemGauge_ReadInfo(int startAddress, int numberOfBytes, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[6];
        // The start address is sent big-endian.
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startAddress));
        for (int i = 0; i < 4; i++) payload[i] = buffer[i];
        // Only the low 16 bits of the count are sent, so 8192 goes as 0x20 0x00 and at most 65535
        // bytes can be requested.
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(numberOfBytes));
        for (int i = 0; i < 2; i++) payload[i + 4] = buffer[i + 2];
        return _prepareEPCCommand(payload, MEMGAUGE_MODULE, 24);
    }

    // Payload: start address (4 bytes), data padded with 0xFF to the write size
    protected virtual byte[] _MemGauge_WriteInfo(int startAddress, byte[] data, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[4 + writeSize];
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startAddress));
        for (int i = 0; i < 4; i++) payload[i] = buffer[i];
        // The payload is always 4 + 128 bytes. Short data is padded with 0xFF and longer data is
        // cut at 128.
        for (int i = 0; i < writeSize; i++) payload[4 + i] = (i < data.Length) ? data[i] : (byte)0xFF;
        return _prepareEPCCommand(payload, MEMGAUGE_MODULE, 26);
    }

    protected virtual byte[] _MemGauge_EraseInfo(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, MEMGAUGE_MODULE, 30);
    }

    protected virtual byte[] _MemGauge_NewJob(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, MEMGAUGE_MODULE, 58);
    }

    // Payload: calibration type (1 byte)
    protected virtual byte[] _MemGauge_ReadCal(int calibrationType, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[1];
        byte[] buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(calibrationType));
        payload[0] = buffer[0];
        return _prepareEPCCommand(payload, MEMGAUGE_MODULE, 40);
    }

    // Payload: 199 calibration bytes padded with zeros
    protected virtual byte[] _MemGauge_WriteCal(byte[] calibration, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        // Shorter input is padded with zeros to 199 bytes; longer input is cut at 199.
        byte[] payload = new byte[199];
        for (int i = 0; i < 199; i++) payload[i] = (i < calibration.Length) ? calibration[i] : (byte)0;
        return _prepareEPCCommand(payload, MEMGAUGE_MODULE, 42);
    }

    // Scheduler module
    protected virtual byte[] _Scheduler_GetFuncs(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, SCHEDULER_MODULE, 0);
    }

    protected virtual byte[] _Scheduler_Status(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, SCHEDULER_MODULE, 2);
    }

    protected virtual byte[] _Scheduler_Enable(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, SCHEDULER_MODULE, 4);
    }

    protected virtual byte[] _Scheduler_Disable(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, SCHEDULER_MODULE, 6);
    }

    protected virtual byte[] _Scheduler_ReadSteps(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, SCHEDULER_MODULE, 8);
    }

    // Payload: step number (1 byte), 32 step bytes padded with 0xFF
    protected virtual byte[] _Scheduler_WriteStep(int stepNumber, byte[] data, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[33];
        byte[] buffer = BitConverter.GetBytes(stepNumber);
        payload[0] = buffer[0];
        // The step number is sent as its low byte, followed by 32 step bytes padded with 0xFF.
        for (int i = 0; i < 32; i++) payload[1 + i] = (i < data.Length) ? data[i] : (byte)0xFF;
        return _prepareEPCCommand(payload, SCHEDULER_MODULE, 10);
    }

    // Flash module
    protected virtual byte[] _Flash_GetFuncs(out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        return _prepareEPCCommand(null, FLASH_MODULE, 0);
    }

    // Payload: chip number starting at 1 (1 byte), start address (4 bytes), number of bytes (2 bytes)
    protected virtual byte[] _Flash_Read(int chip, int startAddress, int numberOfBytes, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[7];
        byte[] buffer = BitConverter.GetBytes(chip + 1);
        payload[0] = buffer[0];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startAddress));
        for (int i = 0; i < 4; i++) payload[i + 1] = buffer[i];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(numberOfBytes));
        for (int i = 0; i < 2; i++) payload[i + 5] = buffer[i + 2];
        return _prepareEPCCommand(payload, FLASH_MODULE, 8);
    }

    // Payload: chip number starting at 1 (1 byte), start address (4 bytes), data padded with 0xFF to the write size
    protected virtual byte[] _Flash_Write(int chip, int startAddress, byte[] data, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        // 1 chip byte + 4 address bytes + 128 data bytes.
        byte[] payload = new byte[5 + writeSize];
        byte[] buffer = BitConverter.GetBytes(chip + 1);
        payload[0] = buffer[0];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startAddress));
        for (int i = 0; i < 4; i++) payload[1 + i] = buffer[i];
        for (int i = 0; i < writeSize; i++) payload[5 + i] = (i < data.Length) ? data[i] : (byte)0xFF;
        return _prepareEPCCommand(payload, FLASH_MODULE, 10);
    }

    // Payload: chip number starting at 1 (1 byte), start address (4 bytes)
    protected virtual byte[] _Flash_Erase(int chip, int startAddress, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[5];
        byte[] buffer = BitConverter.GetBytes(chip + 1);
        payload[0] = buffer[0];
        buffer = myTypeConversion.reverseByteArray(BitConverter.GetBytes(startAddress));
        for (int i = 0; i < 4; i++) payload[i + 1] = buffer[i];
        return _prepareEPCCommand(payload, FLASH_MODULE, 14);
    }

    // Payload: chip number starting at 1 (1 byte)
    protected virtual byte[] _Flash_GetInfo(int chip, out int responseTypeEnumeration, out int minimumBytesToExpect)
    {
        responseTypeEnumeration = 5;
        minimumBytesToExpect = 16;
        byte[] payload = new byte[1];
        byte[] buffer = BitConverter.GetBytes(chip + 1);
        payload[0] = buffer[0];
        return _prepareEPCCommand(payload, FLASH_MODULE, 16);
    }


    //==============================================================================
    //      Serialization Data Structures for internal tool use
    //==============================================================================
    // Deserialize GetInfo response
    //DataMgr:GetInfo Response:
    // 00 		recFormat
    // 01 	    #chips
    // 02-05 	memSize
    // 06	    JEDEC1
    // 07 		VENDOR1
    // 08		SIZE1
    protected struct DataMgrGetInfoPayload
    {
        // Outputs of device in recognized format
        public byte recFormat;
        /// <summary>
        /// A single byte, so at most 255 chips.
        /// </summary>
        public byte numberOfChips;
        public uint memorySize;
        public byte JEDEC1;
        public byte VENDOR1;
        public byte SIZE1;
    }

    // Deserialize Status response
    //DataMgr:Status Response:
    // 00    0     ResultCode bits[31:24]
    // 01	 1 # of Samples bits[31:24]
    // 02	 2                bits[23:16]
    // 03	 3                bits[15: 8]
    // 04	 4                bits[ 7: 0]
    // 05	 5 memSizeBytes   bits[31:24]
    // 06	 6                bits[23:16]
    // 07	 7                bits[15: 8]
    // 08	 8                bits[ 7: 0]
    // 09	 9 currPos        bits[31:24]
    // 10	10                bits[23:16]
    // 11	11                bits[15: 8]
    // 12	12                bits[ 7: 0]
    // 13	13 erasePending  bits[31:24]
    // 14	14                bits[23:16]
    // 15	15                bits[15: 8]
    // 16	16                bits[ 7: 0]
    protected struct DataMgrStatusPayload
    {
        // Outputs of device in recognized format
        public byte state;
        public uint numberOfRecords;
        public uint memorySize;
        public uint writePosition;
        /// <summary>
        /// Bytes still waiting to be erased; the erase loop divides this by blockSize to count
        /// blocks.
        /// </summary>
        public uint erasePending;
    }


    //==============================================================================
    //      Serialization Data Structures for internal tool use
    //==============================================================================
    // Structure to hold a program step as read from the scheduler
    protected struct SchedulerProgramStep
    {
        public uint mode;
        /// <summary>
        /// Holds raw ticks as read, then seconds once parseProgram converts it.
        /// </summary>
        public double sampleInterval;
        public List<programStep.SchedulerTrigger> triggerList;
    }
}
