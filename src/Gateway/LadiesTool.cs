/*
 * Drives one model of pressure-and-temperature memory tool over a serial port, as a subclass of
 * genericMemoryTool that supplies the device geometry, the command encoding and the byte layouts
 * of every stored record. A connect pass opens the port once and then reads, in order, device
 * information, the program, calibrations, job headers, tool history and job start times; each
 * stage runs only if the one before succeeded, and diagnostics are built at the end. Every
 * exchange goes through _sendData with a command framed by _prepareLadiesCommand, and each reply
 * is parsed from the shared globalRecieveBuffer, so a parse must follow its own send before the
 * next send overwrites that buffer. Writes are split into 128-byte chunks addressed by block, page
 * and line. Downloads decode 256-byte pages of 8-byte samples that end in a CRC tail. Methods
 * taking channelOpen open and close the port themselves only when it is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using Gateway.Device_Classes.Memory_Tools;

namespace Gateway
{
    /// <summary>
    /// Device class for this tool. Its geometry, record block numbers and feature flags are all set
    /// in initialization. The private writeSize of 128 bytes sets the chunk size of every register
    /// write command built below, the size of the write payload and the size of the program-details
    /// record.
    /// </summary>
    public class LadiesTool : genericMemoryTool
    {

        #region Variables

        //Variables.
        //These variables are specific to the Quartz Base.

        //Common write size for flash.
        private int writeSize = 128;

        #endregion

        #region Constructors

        //Constructor
        //initializes all valid Quartz Library settings.
        public LadiesTool(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
        {
            // Both constructors call the same initialization, so the settings-only instance and
            // the communicating instance get identical geometry, block addresses and flags.
            initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);
        }

        //Constructor
        //initializes all Quartz Gateway settings.
        public LadiesTool(Action<string> serialPortMessageCallBack, Action<string, int> messageBoxShowCallBack, Func<string, int, bool> messageBoxShow_PromptResponseCallBack, Action<string, int> setToolStripStatusCallBack,
            Action<int> updateProgressBarCallBack, Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack,
            Action endDataLoggingCallBack, int maxMessageRetries, double responseWaitTime, int communicationBaudRate, int samplingCountBufferSize,
            int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
            : base(serialPortMessageCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadJobListDataGridCallBack,
            updateDiagnosticsTestsDataGridCallBack, dataSampleReceivedCallBack, endDataLoggingCallBack, maxMessageRetries, responseWaitTime, samplingCountBufferSize)
        {
            // The base constructor has already stored the callbacks, retry count, wait time and
            // buffer size, so initialization only fills in device-specific values.
            initialization(deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance);

            // Only this constructor sets the baud rate; the settings-only constructor does not
            // touch it.
            this.communicationBaudRate = communicationBaudRate;
        }

        //Device specific initialization.
        private void initialization(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
        {
            // New deviceInfo and calibrationInfo objects replace any earlier ones, so later reads
            // fill empty objects instead of adding to values left from another device.
            deviceInfo = new deviceInfoObject();

            calibrationInfo = new calibrationObject();

            this.calibrationExpirationDays = calibrationExpirationDays;
            this.pressureOverratingTolerance = pressureOverratingTolerance;
            this.temperatureOverratingTolerance = temperatureOverratingTolerance;

            this.deviceID = deviceID;
            this.model = model;
            this.firmwareDateEncoding = firmwareDateEncoding;
            // The firmware date arrives as an OLE Automation day count. DateTime.FromOADate turns
            // it into a date, and firmwareDateEncoding keeps the raw number.
            this.firmwareDate = DateTime.FromOADate(firmwareDateEncoding);
            this.boardType = deviceResource.ladies;
            // Chip count and block count start at zero. _readDeviceInformation sets them to 4
            // chips and 4096 blocks, so any sample capacity computed before that read is zero.
            this.numberOfChips = 0;
            this.numberOfSectors = 1;
            this.numberOfBlocks = 0;
            // These values describe one 8192-byte block as 16 pages of 512 bytes, and each page as
            // 8 lines of 64 bytes. _ReadRegistersReadWrite and _writeRegistersReadWrite hard-code
            // the same 8192, 512 and 64 multipliers, so any change must be made in both places.
            this.numberOfPages = 16;
            this.numberOfLines = 8;
            this.dataStartBlock = 0;
            this.blockSize = 8192;
            this.pageSize = 512;
            this.lineSize = 64;
            this.eepromSize = 0;
            this.eraseBlockChunk = 0;
            // chipSetList starts empty and only _readDeviceInformation fills it, so _readAllJobs
            // indexes it safely only after device information has been read.
            this.chipSetList = new List<List<int>>();
            this.memoryCapacityDivider_Backup = 4;
            this.toolDataSector = 0;
            // 991 is how many samples one job block holds. parseJobBlock takes 30 eight-byte
            // samples from the first 256-byte page, after its 8-byte job header, and 31 from each
            // of the other 31 pages: 30 + 31 × 31 = 991.
            this.totalSamplesPerBlock = 991;
            // Register-space block numbers of the stored records: calibrations at 1, device
            // information at 3, tool history at 4 and job start times at 5. The program sits at
            // block 8, page 2, and the calibration coefficient images at block 8, page 0; both are
            // written as literals in the methods that use them.
            this.calibrations_BlockAddress = 1;
            this.deviceInfo_BlockAddress = 3;
            this.toolHistory_BlockAddress = 4;
            this.jobStartTime_BlockAddress = 5;
            // Ten time counts make one second. Stored intervals and timestamps are divided by
            // timeIncrement when read and multiplied by it when written.
            this.timeIncrement = 10;
            // 262143 is the largest 18-bit time count that parseJobBlock can assemble. With
            // unsigned integer division this upper limit becomes 262143 / 10 = 26214, the ceiling
            // used by checkAcceptableSampleRate_Program.
            this.maximumSampleRate = (262143u / (uint)this.timeIncrement);
            this.minimumSampleRate = 0.1;
            // 0xFFFFFFFF counts is the program-duration cap. checkAcceptableIntervalDuration and
            // getMaximumProgramDuration divide it by 3600, giving about 1193046 hours, and
            // programToBytes writes it as the duration of the final step.
            this.maximumIntervalDuration = 0xFFFFFFFF;
            this.variableSamplingFlag = false;
            // Program layout is up to 32 steps of 32 bytes each, 1024 bytes in all, and each step
            // holds at most 4 six-byte triggers. parseProgram and programToBytes assume these same
            // sizes.
            this.programStepSize = 32;
            this.numberOfProgramSteps = 32;
            this.maximumTriggersPerStep = 4;
            // Each trigger label maps to 0, 1 or 2, and the greater-than and less-than variants
            // share a value. The keys are localized strings, so if two translations were
            // identical, Dictionary.Add would throw ArgumentException here.
            this.triggerTypesDictionary = new Dictionary<string, int>();
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_ElaspedTime, 0);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_PressureGreater, 1);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_PressureLess, 1);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_TemperatureGreater, 2);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_TemperatureLess, 2);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaPressureGreater, 1);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaPressureLess, 1);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaTemperatureGreater, 2);
            this.triggerTypesDictionary.Add(Gateway.languageResource.str_TriggerType_DeltaTemperatureLess, 2);
            // Each job sample is 8 bytes, and so is the job header that opens the first page of a
            // block. parseJobBlock and parseJobHeader use dataBlockHeaderLength for both sizes.
            this.sampleLength = 8;
            this.dataBlockHeaderLength = 8;
            this.rawPressureSampleSize_ToolHistory = 4;
            this.rawTemperatureSampleSize_ToolHistory = 4;
            // With 4-byte raw pressure and temperature values this is 8192 / (16 + 16 + 12) = 8192
            // / 44 = 186 entries by integer division. If the arithmetic throws, for example on a
            // zero divisor, the catch sets the count to 1.
            try { maximumToolHistoryEntries = blockSize / ((rawPressureSampleSize_ToolHistory * 4) + (rawTemperatureSampleSize_ToolHistory * 4) + 12); }
            catch { maximumToolHistoryEntries = 1; }
            this.voltageSampleCount = 31;
            this.formatResponses = 0;
            this.formatTimeOut = 0;
            currentDrawFile = new Quartz200CurrentDrawFile();
            badBlockTableFlag = false;
            this.accessiableEEPROM = false;
            // These feature flags steer shared base-class behaviour. This tool writes voltage
            // files, keeps tool history and job start times, and runs diagnostics. It has no
            // accessible EEPROM, is not coefficient-file compatible, and is dat-file compatible.
            this.voltageFileFlag = true;
            this.memoryModeFlag = false;
            this.toolHistoryFlag = true;
            this.jobStartTimeFlag = true;

            this.diagnosticsFlag = true;

            this.formatRepliesFlag_Counter = false;
            this.formatRepliesFlag_Boolean = false;
            this.datFileCompatible = true;
            this.coefficientFileCompatible = false;
            this.coefficientLock = false;
            this.deviceSamplingRunTimeFlag = true;
            this.autoStartFlag = false;
            this.eepromCalibrationTrigger = false;
            this.totalLogTimeFlag = false;
            this.sroFlag = false;

            this.deviceSettings.IsRedundant = true;

            // datFileCompatible was set to true just above, so the else branch runs and the
            // caller's algorithmSelectionIndex is kept. The zero branch only matters if that
            // flag's value changes.
            if (!datFileCompatible)
            {
                this.algorithmSelectionIndex = 0;
            }
            else
            {
                this.algorithmSelectionIndex = algorithmSelectionIndex;
            }

            //Create new lists to store tool history and job start data.
            this.toolHistoryList = new List<historyEntry>();
            // Both lists start empty. _readToolHistory and _readJobStartTimeList fill them from
            // blocks 4 and 5 through the base parsers.
            this.jobStartTimeList = new List<double>();

            //Create storage for Job Start Time blocks.
            this.jobStartTimeBlockSet = new List<int>();
            // Job start times occupy only block 5. _writeJobStartTimeList, _writeHistoryRecords
            // and _eraseAllJobs all walk this list, so adding a block here extends all three.
            this.jobStartTimeBlockSet.Add(jobStartTime_BlockAddress);

            // Neither the real-time-clock test nor the A-to-D converter test is offered.
            // _initializeDiagnosticTests lists only the three memory tests.
            this.test_RealTimeClock = false;
            this.test_AtoDConverter = false;
        }

        #endregion

        #region Basic Communication

        //Connect to a device
        public override bool connect(int comPortNumber)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = true;

            //Set tool ID detected.
            setToolStripStatus(Gateway.languageResource.str_DetectedDevice + ": " + boardType, toolStripMessageTypeCodes.status);

            //Update progress bar
            updateProgressBar(0);

            //Variable needed for progress bar.
            float totalCompleteItems = 7;
            // Seven items are counted, but only six increments happen on the success path, so the
            // bar tops out at 6/7, about 86%. After the first stage it shows 1/7 × 100 = 14.3,
            // which Convert.ToInt16 rounds to 14.
            float tasksComplete = 0;

            //Open the com port
            if (openComPort(comPortNumber))
            {
                // An opened port counts as the first completed item.
                tasksComplete++;
                //First thing to do is read device information

                setToolStripStatus(Gateway.languageResource.str_ReadingDeviceInfo, toolStripMessageTypeCodes.status);
                // interfaceOpenHere is true and is passed as channelOpen, so every read below
                // reuses this port and leaves closing to the end of connect. validate is true, so
                // each read records its block-integrity flag for _updateDiagnostics.
                updateProgressBar(Convert.ToInt16((tasksComplete / totalCompleteItems) * 100));

                //Read the device information.
                if (_readDeviceInformation(comPortNumber, true, interfaceOpenHere))
                {
                    tasksComplete++;

                    //Second thing to do is read the program information.
                    setToolStripStatus(Gateway.languageResource.str_ReadProgram, toolStripMessageTypeCodes.status);
                    updateProgressBar(Convert.ToInt16((tasksComplete / totalCompleteItems) * 100));

                    //Read the program information.
                    if (_readProgramInformation(comPortNumber, true, interfaceOpenHere))
                    {
                        // Program information is read before calibrations. A failed program read
                        // stops connect before calibrations, jobs or history are read.
                        tasksComplete++;
                        //Now read the calibration.

                        setToolStripStatus(Gateway.languageResource.str_ReadingCalibrationFiles, toolStripMessageTypeCodes.status);
                        updateProgressBar(Convert.ToInt16((tasksComplete / totalCompleteItems) * 100));

                        //Read the current calibration.
                        if (_readCalibrations(comPortNumber, true, interfaceOpenHere))
                        {
                            tasksComplete++;

                            //Forth thing to do is read the job list.
                            setToolStripStatus(Gateway.languageResource.str_ReadingJobs, toolStripMessageTypeCodes.status);
                            updateProgressBar(Convert.ToInt16((tasksComplete / totalCompleteItems) * 100));

                            // _readAllJobs is the only stage without a validate argument. It
                            // rebuilds jobList by scanning block headers until the first blank
                            // one.
                            if (_readAllJobs(comPortNumber, interfaceOpenHere))
                            {
                                tasksComplete++;
                                // History is read only after the job scan returns true. If that
                                // scan fails, neither tool history nor job start times are loaded.
                                setToolStripStatus(Gateway.languageResource.str_ReadingToolHistory, toolStripMessageTypeCodes.status);
                                updateProgressBar(Convert.ToInt16((tasksComplete / totalCompleteItems) * 100));

                                //Read the tool history.
                                if (_readToolHistory(comPortNumber, true, interfaceOpenHere))
                                {
                                    tasksComplete++;

                                    //Sixth thing to do is read job start time.
                                    setToolStripStatus(Gateway.languageResource.str_ReadingJobStartTime, toolStripMessageTypeCodes.status);
                                    updateProgressBar(Convert.ToInt16((tasksComplete / totalCompleteItems) * 100));

                                    //Read the Job Start Time list.
                                    if (_readJobStartTimeList(comPortNumber, interfaceOpenHere))
                                    {

                                        //Update diagnostics.
                                        _updateDiagnostics();
                                        // _updateDiagnostics has just rebuilt the status list from
                                        // the integrity flags and calibration state set by the
                                        // reads above. This call then resets the three memory-test
                                        // rows that _runDiagnosticTests fills in later.
                                        _initializeDiagnosticTests();
                                        returnValue = true;

                                    }
                                }
                            }
                        }
                    }
                }

                //Close the com port.
                closeComPort();
            }

            // True only when all six stages succeeded. Once the port has been opened, it is closed
            // whatever the outcome.
            return returnValue;
        }

        #endregion

        #region Helper Functions
        //Calculates the sample capacity.
        protected override ulong calculateSampleCapacity()
        {
            // Capacity is samples per block times blocks. With the 4096 blocks set by
            // _readDeviceInformation this is 991 × 4096 = 4,059,136 samples; before that read
            // numberOfBlocks is 0 and so is the result.
            ulong returnValue = 0;
            int numberOfWorkingBlocks = 0;

            numberOfWorkingBlocks = numberOfBlocks;

            //Quartz, only tool data sector is segmented.
            returnValue = Convert.ToUInt64(totalSamplesPerBlock) * Convert.ToUInt64(numberOfWorkingBlocks);

            return returnValue;
        }

        //Get Sample Capacity.
        public override ulong getSampleCapacity(bool redundantMode)
        {
            // redundantMode is ignored. The value cached by _readDeviceInformation is returned as
            // is.
            return sampleCapacity;
        }

        //Device Information
        protected override bool _readDeviceInformation(int comPortNumber, bool validate, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            // interfaceAlreadyOpen becomes true when the caller already holds the port or when
            // openComPort succeeds here. Nothing is sent if it stays false.
            bool interfaceAlreadyOpen = false;
            // This local 10-second wait shadows the responseWaitTime field for every send in this
            // method.
            double responseWaitTime = 10;
            LadiesResponse response;
            bool goodBlock = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //set number of chips.
                numberOfChips = 4;
                // Geometry is fixed here rather than read from the device: 4 chips, a backup
                // capacity divider equal to the chip count, and, just below, 33554432 / 8192 =
                // 4096 blocks per chip.
                memoryCapacityDivider_Backup = numberOfChips;

                //init chip sett.
                chipSetList.Add(new List<int>());
                // The list gets an entry holding chip 0, followed by one single-chip entry per
                // chip.
                chipSetList[0].Add(0);
                for (int i = 1; i <= numberOfChips; i++)
                {
                    chipSetList.Add(new List<int>());
                    // For chips 1 to 4 the zero-based index is stored, so entries 0 to 4 hold {0},
                    // {0}, {1}, {2} and {3}; both index 0 and index 1 select chip 0.
                    chipSetList[i].Add(i - 1);
                }

                //set number of blocks.
                numberOfBlocks = (33554432 / blockSize);

                //set sample capacity.
                sampleCapacity = calculateSampleCapacity();

                //read line first.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(deviceInfo_BlockAddress, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                                  "Read Device Information - Read Registers: Block " + deviceInfo_BlockAddress + " Line: 0", responseWaitTime, 0, maxMessageRetries, channelOpen))
                {
                    // Only the first 64-byte line is fetched first, so a blank block costs one
                    // short transfer. The full read happens only if this line holds something
                    // other than 0xFF.
                    response = parseLadiesResponse(globalRecieveBuffer);

                    // isEmptyBlock treats a null payload as blank too, so a reply with no payload
                    // takes the blank path and the method still succeeds.
                    if (!isEmptyBlock(response.payload))
                    {
                        // Nine pages, 4608 bytes, cover the text fields of the first page, the
                        // comment area up to offset 4096, and the settings record that
                        // parseDeviceInformation reads from offset 4096 onward.
                        if (_sendData(comPortNumber, _ReadRegistersReadWrite(deviceInfo_BlockAddress, 0, 0, 9 * pageSize, out responseTypeEnumeration, out bytesToExpect),
                                                      "Read Device Information - Read Registers: Block " + deviceInfo_BlockAddress, responseWaitTime, 0, maxMessageRetries, channelOpen))
                        {
                            response = parseLadiesResponse(globalRecieveBuffer);
                            if (response.payload != null)
                            {
                                if (response.payload.Length > 10)
                                {
                                    // A payload of 10 bytes or fewer, or one that isEmptySample
                                    // reports as blank with 0xFF, marks the block bad.
                                    // parseDeviceInformation is then not called and deviceInfo
                                    // keeps its current contents.
                                    if (isEmptySample(response.payload, 0xFF, 0, 11))
                                    {
                                        goodBlock = false;
                                    }
                                    else
                                    {
                                        goodBlock = true;
                                    }
                                }
                                else
                                {
                                    goodBlock = false;
                                }
                            }
                            else
                            {
                                goodBlock = false;
                            }

                            if (goodBlock)
                            {
                                parseDeviceInformation(response.payload);
                            }

                            // Success here means the exchange worked, not that the block held
                            // data; goodBlock carries the data verdict.
                            returnValue = true;
                        }
                    }
                    else
                    {
                        goodBlock = false;
                        // A blank first line is a valid state. The method returns true so connect
                        // can continue, while the integrity flag records false.
                        returnValue = true;
                    }
                }

                //Update status.
                if (validate)
                {
                    // With validate false, the integrity flag keeps whatever value it had before.
                    deviceInformationBlockPrimaryOK = goodBlock;
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Device Serial Number
        protected override bool _readDeviceSerialNumber(int comPortNumber, bool validate, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            // The port rule matches _readDeviceInformation: the port is closed at the end only
            // when this method opened it.
            bool interfaceAlreadyOpen = false;
            double responseWaitTime = 10;
            LadiesResponse response;
            bool goodBlock = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //read line first.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(deviceInfo_BlockAddress, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                                  "Read Device Serial Number - Read Registers: Line " + deviceInfo_BlockAddress, responseWaitTime, 0, maxMessageRetries, channelOpen))
                {
                    // Only the first 64-byte line of block 3 is read. The serial number sits at
                    // offsets 20 to 39, so it fits within that line.
                    response = parseLadiesResponse(globalRecieveBuffer);

                    if (response.payload != null)
                    {
                        if (response.payload.Length > 10)
                        {
                            if (isEmptySample(response.payload, 0xFF, 0, 11))
                            {
                                goodBlock = false;
                            }
                            else
                            {
                                goodBlock = true;
                            }
                        }
                        else
                        {
                            goodBlock = false;
                        }
                    }
                    else
                    {
                        goodBlock = false;
                    }

                    if (goodBlock)
                    {
                        // parseDeviceSerialNumber also blanks deviceInfo.serialNumber before
                        // building its return value; this assignment then stores the filtered
                        // text.
                        deviceInfo.serialNumber = parseDeviceSerialNumber(response.payload);
                    }

                    returnValue = true;
                }

                //Update status.
                if (validate)
                {
                    // A serial-number read also sets the device-information integrity flag,
                    // replacing the result of any earlier full read.
                    deviceInformationBlockPrimaryOK = goodBlock;
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Program Information
        protected override bool _readProgramInformation(int comPortNumber, bool validate, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            double responseWaitTime = 10;
            LadiesResponse response;
            bool goodBlock = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                // Block 8, page 2 is register address 8 × 8192 + 2 × 512 = 66560. The 1024 bytes
                // read are exactly 32 steps of 32 bytes.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(8, 2, 0, 1024, out responseTypeEnumeration, out bytesToExpect),
                                  "Read Program Information - Read Registers: Block 8, Page 2", responseWaitTime, 0, maxMessageRetries, channelOpen))
                {
                    response = parseLadiesResponse(globalRecieveBuffer);
                    if (response.payload != null)
                    {
                        if (response.payload.Length > 10)
                        {
                            // Unlike the device-information check, a program is also treated as
                            // blank when the checked bytes are 0x00, and isEmptySample is given a
                            // start argument of 1 rather than 0.
                            if (isEmptySample(response.payload, 0xFF, 1, 11) || isEmptySample(response.payload, 0x00, 1, 11))
                            {
                                goodBlock = false;
                            }
                            else
                            {
                                goodBlock = true;
                            }
                        }
                        else
                        {
                            goodBlock = false;
                        }
                    }
                    else
                    {
                        goodBlock = false;
                    }

                    if (goodBlock)
                    {
                        // parseProgram replaces deviceSettings.programSteps. A blank or short
                        // block leaves the previous program list untouched.
                        parseProgram(response.payload);
                    }

                    returnValue = true;
                }

                //Update status.
                if (validate)
                {
                    // The program integrity flag feeds the program data-integrity row in
                    // _updateDiagnostics.
                    programBlockPrimaryOK = goodBlock;
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Calibration
        protected override bool _readCalibrations(int comPortNumber, bool validate, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            double responseWaitTime = 10;
            LadiesResponse response;
            bool goodBlock = false;


            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //Send the command.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(calibrations_BlockAddress, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                    "Read Calibrations - Read Registers: Block " + calibrations_BlockAddress + " Line: 0", responseWaitTime, 0, maxMessageRetries, true))
                {
                    // The first line of block 1 decides whether a calibration block was ever
                    // written. The full 8192-byte read happens only when that line holds non-0xFF
                    // data. These sends pass true as the channel flag even when this method opened
                    // the port itself.
                    response = parseLadiesResponse(globalRecieveBuffer);
                    if (!isEmptyBlock(response.payload))
                    {
                        //Read all of the block.
                        if (_sendData(comPortNumber, _ReadRegistersReadWrite(calibrations_BlockAddress, 0, 0, blockSize, out responseTypeEnumeration, out bytesToExpect),
                                      "Read Calibrations - Read Registers: Block " + calibrations_BlockAddress, responseWaitTime, 0, maxMessageRetries, true))
                        {
                            response = parseLadiesResponse(globalRecieveBuffer);

                            if (response.payload != null)
                            {
                                if (response.payload.Length > 10)
                                {
                                    // Leading bytes that are all 0xFF or all 0x00 both count as
                                    // blank calibrations.
                                    if (isEmptySample(response.payload, 0xFF, 1, 11) || isEmptySample(response.payload, 0x00, 1, 11))
                                    {
                                        goodBlock = false;
                                    }
                                    else
                                    {
                                        goodBlock = true;
                                    }
                                }
                                else
                                {
                                    goodBlock = false;
                                }
                            }
                            else
                            {
                                goodBlock = false;
                            }

                            //Parse the calibrations.
                            if (goodBlock)
                            {
                                parseCalibrations(response.payload);
                                // calibrationsBlank is what _updateDiagnostics uses to report
                                // calibration expiry as unwritten and pressure and temperature
                                // history as unknown.
                                calibrationInfo.calibrationsBlank = false;
                            }
                            else
                            {
                                calibrationInfo.calibrationsBlank = true;
                            }

                            returnValue = true;
                        }
                    }
                    else
                    {
                        returnValue = true;
                        goodBlock = false;
                        // A blank first line marks the calibrations as blank but does not clear
                        // the existing calibration contents.
                        calibrationInfo.calibrationsBlank = true;
                    }
                }

                //Update status.
                if (validate)
                {
                    // The calibration integrity flag becomes false for a blank block as well as
                    // for one that fails the content check.
                    calibrationBlockPrimaryOK = goodBlock;
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Job List
        protected override bool _readAllJobs(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                // Only the chip set at chipSelectIndex in chipSetList is scanned. With the list
                // built by _readDeviceInformation, indexes 0 and 1 both mean chip 0.
                if (_readJobsList(comPortNumber, chipSetList[chipSelectIndex], true))
                {
                    returnValue = true;
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Job List
        protected override bool _readJobsList(int comPortNumber, List<int> chipSet, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            byte[] blockBytes = null;
            float totalBlocks;   //Variable needed for progress bar.
            float tasksComplete = 0;    //Variable needed for progress bar.
            bool KeepLookingFlag = true;


            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //Send the command.
                jobList = new List<job>();
                // Progress counts one unit per block header across the chip set; a single chip
                // gives 4096 units.
                totalBlocks = chipSet.Count * numberOfBlocks;

                // One unit is counted before any read, so the bar starts just above zero.
                tasksComplete++;
                setToolStripStatus(Gateway.languageResource.str_ReadingJobs, toolStripMessageTypeCodes.status);
                updateProgressBar(Convert.ToInt16((tasksComplete / totalBlocks) * 100));

                //Read the entire tool data sector.
                foreach (int chip in chipSet)
                {
                    //Make it to the number of blocks on the Quartz.
                    for (int currentBlock = 0; currentBlock < numberOfBlocks; currentBlock++)
                    {
                        //Could not read block.
                        if (!_readLine(comPortNumber, chip, 0, currentBlock, 0, 0, ref blockBytes, true))
                        {
                            //Check if interface was opened here.
                            if (!channelOpen)
                            {
                                //Close the com port.
                                closeComPort();
                            }

                            //Set message box.
                            setMessageBoxMessageText(Gateway.languageResource.str_Read_Failed, messageBoxMessageIndex.showError);
                            // Any failed header read aborts the whole scan with an error message.
                            // Jobs found so far stay in jobList, but the result is false.
                            return false;
                        }
                        // parseJobHeader examines the first line of each block. It either opens a
                        // new job, extends the current one, or clears KeepLookingFlag at the first
                        // fully erased header.
                        parseJobHeader(blockBytes, ref KeepLookingFlag, chip, currentBlock);
                        if (!KeepLookingFlag)
                        {
                            //Check if interface was opened here.
                            if (!channelOpen)
                            {
                                //Close the com port.
                                closeComPort();
                            }
                            // The scan ends at the first blank header and returns true; blocks
                            // after that point are never examined.
                            return true;
                        }

                        //Update progress bar.
                        tasksComplete++;
                        updateProgressBar(Convert.ToInt16((tasksComplete / totalBlocks) * 100));
                    }
                }


                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            // A scan that reads every block without meeting a blank header also ends here with
            // false, as does a port that failed to open.
            return returnValue;
        }

        //Tool History
        protected override bool _readToolHistory(int comPortNumber, bool validate, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            double responseWaitTime = 10;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //Send the command.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(toolHistory_BlockAddress, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                                              "Read Tool History - Read Registers: Block " + toolHistory_BlockAddress + " Line: 0", responseWaitTime, 0, maxMessageRetries, true))
                {
                    // The same two-step read as for calibrations: the first line of block 4, then
                    // the whole 8192-byte block only when that line is not blank.
                    LadiesResponse response = parseLadiesResponse(globalRecieveBuffer);
                    if (!isEmptyBlock(response.payload))
                    {
                        if (_sendData(comPortNumber, _ReadRegistersReadWrite(toolHistory_BlockAddress, 0, 0, blockSize, out responseTypeEnumeration, out bytesToExpect),
                                                      "Read Tool History - Read Registers: Block " + toolHistory_BlockAddress, responseWaitTime, 0, maxMessageRetries, true))
                        {
                            response = parseLadiesResponse(globalRecieveBuffer);

                            // parseToolHistory receives the payload as is. Tool history has no
                            // integrity check or flag in this class.
                            parseToolHistory(response.payload);

                            returnValue = true;
                        }
                    }
                    else
                    {
                        // An erased history block counts as success with nothing parsed, so
                        // toolHistoryList keeps whatever it already held.
                        returnValue = true;
                    }
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Job Start Time
        protected override bool _readJobStartTimeList(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            double responseWaitTime = 10;
            LadiesResponse response;
            // receivedBytes gets at most one payload, from the single job-start block read below.
            List<byte[]> receivedBytes = new List<byte[]>();

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //read block first.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(jobStartTime_BlockAddress, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                                  "Read Job Start Times - Read Registers: Block " + jobStartTime_BlockAddress + " Line: 0", responseWaitTime, 0, maxMessageRetries, true))
                {
                    response = parseLadiesResponse(globalRecieveBuffer);
                    if (!isEmptyBlock(response.payload))
                    {
                        if (_sendData(comPortNumber, _ReadRegistersReadWrite(jobStartTime_BlockAddress, 0, 0, blockSize, out responseTypeEnumeration, out bytesToExpect),
                                                      "Read Job Start Times - Read Registers: Block " + jobStartTime_BlockAddress, responseWaitTime, 0, maxMessageRetries, true))
                        {
                            response = parseLadiesResponse(globalRecieveBuffer);
                            // The full 8192-byte block is handed on unparsed;
                            // parseJobStartTimeList does the decoding.
                            receivedBytes.Add(response.payload);
                            returnValue = true;
                        }
                    }
                    else
                    {
                        returnValue = true;
                    }
                }

                // parseJobStartTimeList runs even when the block was blank or a send failed; in
                // those cases it receives an empty list.
                parseJobStartTimeList(receivedBytes);

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        #endregion

        #region Parse Writes

        //Device Information
        protected override bool _writeDeviceInformation(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;

            //Interface already open.
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                if (openComPort(comPortNumber))
                {
                    interfaceAlreadyOpen = true;
                }
                else
                {
                    interfaceAlreadyOpen = false;
                }
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_SavingToolInfo, toolStripMessageTypeCodes.status);
                // Passing false means the coefficients-calculation byte at offset 511 is written
                // as 0, unless coefficientLock is set.
                byte[] bytesToEEPROM = deviceInformationToBytes(false);

                // The full 8192-byte image goes to block 3 with forced writes, so all 64 chunks
                // are sent, 0xFF filler included.
                returnValue = _writeBlock(comPortNumber, deviceInfo_BlockAddress, bytesToEEPROM, true, true);

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Program
        protected override bool _writeProgramInformation(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            byte[] programBytes;
            // blockBytes is replaced by the 128-byte result of programDetailsToBytes before it is
            // used.
            byte[] blockBytes = new byte[blockSize];

            //Interface already open.
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                if (openComPort(comPortNumber))
                {
                    interfaceAlreadyOpen = true;
                }
                else
                {
                    interfaceAlreadyOpen = false;
                }
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_SavingProgramInfo, toolStripMessageTypeCodes.status);

                programBytes = programToBytes();

                if (_writeData(comPortNumber, 8, 2, 0, programBytes, true))
                {
                    blockBytes = programDetailsToBytes();
                    // The result is true only if both writes succeed; a failed program write skips
                    // the details write and returns false.
                    returnValue = _writeData(comPortNumber, 3, 8, 0, blockBytes, true);
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Calibrations
        protected override bool _writeCalibrations(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            byte[] calibrationBytes;
            byte[] pressureByteSerial;
            byte[] temperatureByteSerial;
            bool errors = false;

            //Interface already open.
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                if (openComPort(comPortNumber))
                {
                    interfaceAlreadyOpen = true;
                }
                else
                {
                    interfaceAlreadyOpen = false;
                }
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_WritingCalibrationFile, toolStripMessageTypeCodes.status);

                // calibrationsToBytes builds the dat-file image, and _writeBlock pads it with 0xFF
                // to a full 8192-byte block.
                calibrationBytes = calibrationsToBytes(calibrationInfo);

                if (_writeBlock(comPortNumber, calibrations_BlockAddress, calibrationBytes, true, true))
                {
                    // polyCal is built from the stored dat file with the fixed arguments 4, 4, 4,
                    // 4, 0.01 and 0.01; its error flag selects the branch below.
                    polyCal localPolyCal = new polyCal(calibrationInfo.datFile, 4, 4, 4, 4, 0.01, 0.01, out errors);

                    // The scheduler coefficients are written only when the polyCal constructor
                    // reports errors as true; otherwise the calibration image alone is the result.
                    if (errors)
                    {
                        // The progress bar is reset because the two coefficient writes below
                        // report their own chunk progress.
                        setToolStripStatus(Gateway.languageResource.str_WritingCalibrationFile + ": Scheduler", toolStripMessageTypeCodes.status);
                        updateProgressBar(0);

                        // The second argument selects the calibration type, 0 for pressure and 1
                        // for temperature. Each image is 254 bytes when it holds at most 56
                        // coefficients.
                        pressureByteSerial = calibrationsToBytes_AutoTrigger(localPolyCal.PressureCoefficients, 0);
                        temperatureByteSerial = calibrationsToBytes_AutoTrigger(localPolyCal.TemperatureCoefficients, 1);

                        if (_writeData(comPortNumber, 8, 0, 0, pressureByteSerial, true))
                        {
                            returnValue = _writeData(comPortNumber, 8, 0, 4, temperatureByteSerial, true);
                        }
                    }
                    else
                    {
                        returnValue = true;
                    }
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Tool History
        protected override bool _writeToolHistory(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                if (openComPort(comPortNumber))
                {
                    interfaceAlreadyOpen = true;
                }
                else
                {
                    interfaceAlreadyOpen = false;
                }
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_WritingToolHistory, toolStripMessageTypeCodes.status);

                // toolHistoryToBytes builds the image that replaces the whole of block 4.
                byte[] bytesToEEPROM = toolHistoryToBytes();
                returnValue = _writeBlock(comPortNumber, toolHistory_BlockAddress, bytesToEEPROM, true, true);

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Job Start Time
        protected override bool _writeJobStartTimeList(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                if (openComPort(comPortNumber))
                {
                    interfaceAlreadyOpen = true;
                }
                else
                {
                    interfaceAlreadyOpen = false;
                }
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_WritingJobStartTime, toolStripMessageTypeCodes.status);

                // The byte list is indexed in step with jobStartTimeBlockSet, so it must hold at
                // least as many entries as there are job-start blocks.
                List<byte[]> bytesToEEPROM = jobStartTimeListToBytes();
                for (int j = 0; j < jobStartTimeBlockSet.Count; j++)
                {
                    byte[] writeBytes = bytesToEEPROM[j];
                    int writeBlock = jobStartTimeBlockSet[j];

                    // Null entries are skipped. The result reflects the last block written and
                    // stays false when every entry is null.
                    if (writeBytes != null)
                    {
                        returnValue = _writeBlock(comPortNumber, writeBlock, writeBytes, true, true);
                    }
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //History Records
        protected override bool _writeHistoryRecords(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                if (openComPort(comPortNumber))
                {
                    interfaceAlreadyOpen = true;
                }
                else
                {
                    interfaceAlreadyOpen = false;
                }
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_WritingToolHistory, toolStripMessageTypeCodes.status);

                //Get all the bytes to write.
                byte[] bytesToEEPROM = toolHistoryToBytes();
                // Both images are built before any write. A failed history write therefore leaves
                // the job-start blocks unwritten.
                List<byte[]> bytesToEEPROM_JobStart = jobStartTimeListToBytes();

                //write the history
                if (_writeBlock(comPortNumber, toolHistory_BlockAddress, bytesToEEPROM, true, true))
                {
                    // Job-start blocks are written only after the history block succeeds. The
                    // result then follows the last non-null job-start write and stays false if
                    // none is written.
                    for (int j = 0; j < jobStartTimeBlockSet.Count; j++)
                    {
                        byte[] writeBytes = bytesToEEPROM_JobStart[j];
                        int writeBlock = jobStartTimeBlockSet[j];

                        if (writeBytes != null)
                        {
                            setToolStripStatus(Gateway.languageResource.str_WritingJobStartTime, toolStripMessageTypeCodes.status);
                            returnValue = _writeBlock(comPortNumber, writeBlock, writeBytes, true, true);
                        }
                    }
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Download Single Job
        protected override bool _downloadSingleJob(int comPortNumber, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, bool channelOpen)
        {
            //Return value.
            bool returnValue = true;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            byte[] blockBytes = null;
            List<sample> localSamples = new List<sample>();
            int lastSampleIndex = 0;
            // Progress is measured in blocks, so totalParts is the block count that parseJobHeader
            // recorded for this job.
            float totalParts = myJob.totalBlocks;
            float thousandPartsComplete = 0;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //Update the job.
                myJob.sampleCounter = 0;
                myJob.jobDuration_Seconds = 0;
                myJob.samples.Clear();
                // Minimums start at the largest possible value and maximums at the smallest, so
                // the first decoded sample replaces both.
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
                // A fresh history entry is attached to the job for this download.
                myJob.historyEntry = new historyEntry();

                //Write the header.
                if (calibrationInfo != null)
                {
                    // Real-value files are written only when calibration data is supplied, because
                    // samples get real values only through jobRawToReal_PT. Raw files are always
                    // written. Each file also gets an encoded copy when the settings ask for one.
                    writeJobFileReal_Header(myJob, myJob.realValuesFileName, calibrationInfo, jobFileSettings, false);
                    if (jobFileSettings.EncodeRealFile)
                    {
                        writeJobFileReal_Header(myJob, myJob.realValuesEncodedFileName, calibrationInfo, jobFileSettings, true);
                    }
                }
                writeJobFileRaw_Header(myJob, myJob.rawValuesFileName, jobFileSettings, false);
                if (jobFileSettings.EncodeRawFile)
                {
                    writeJobFileRaw_Header(myJob, myJob.rawValuesEncodedFileName, jobFileSettings, true);
                }

                //Download the job.
                setToolStripStatus(Gateway.languageResource.str_Downloading + " " + Gateway.languageResource.str_Job + " " + Convert.ToString(myJob.jobIndex + 1), toolStripMessageTypeCodes.status);

                //Transmit Read Memory commands, Read data until end of Calibration Region block is reached.
                for (int readBlock = myJob.startBlock; readBlock <= myJob.endBlock; readBlock++)
                {
                    // Every block of the job is read with the flash block command, from the chip
                    // at chipSelectIndex.
                    if (_readBlock(comPortNumber, chipSelectIndex, 0, readBlock, ref blockBytes, true))
                    {
                        // parseJobBlock appends each decoded sample to myJob.samples and returns
                        // only this block's samples, which are then appended to the open files.
                        localSamples = parseJobBlock(blockBytes, ref myJob, calibrationInfo, jobFileSettings);
                        if (calibrationInfo != null)
                        {
                            writeJobFileReal_Data(myJob, myJob.realValuesFileName, localSamples, jobFileSettings, false);
                            if (jobFileSettings.EncodeRealFile)
                            {
                                writeJobFileReal_Data(myJob, myJob.realValuesEncodedFileName, localSamples, jobFileSettings, true);
                            }
                        }
                        writeJobFileRaw_Data(myJob, myJob.rawValuesFileName, localSamples, jobFileSettings, false);
                        if (jobFileSettings.EncodeRawFile)
                        {
                            writeJobFileRaw_Data(myJob, myJob.rawValuesEncodedFileName, localSamples, jobFileSettings, true);
                        }
                    }
                    else
                    {
                        // The prompt result decides what happens next. True finalises what was
                        // downloaded so far and returns false. False skips this block and goes on
                        // with the next one.
                        if (setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_MemoryReadFail + " " + Gateway.languageResource.str_Block + ": " + Convert.ToString(readBlock) + Convert.ToChar(13) + Convert.ToChar(13) + Gateway.languageResource.str_DoYouWishToContinue, messageBoxMessageIndex.showQuestion))
                        {
                            // Finalising needs at least one sample; with none, the job is not
                            // marked downloaded.
                            if (myJob.samples.Count > 0)
                            {
                                //Update data to last valid sample.
                                lastSampleIndex = myJob.samples.Count - 1;
                                // The job duration becomes the timestamp of the last sample
                                // decoded before the failed block.
                                myJob.jobDuration_Seconds = myJob.samples[lastSampleIndex].timeStamp_Seconds;

                                if (jobFileSettings.enableDataSmoothing)
                                {
                                    // Smoothing changes the sample list after the real file was
                                    // written block by block, so the real file is written again in
                                    // full from the smoothed list.
                                    smoothData(ref myJob.samples, jobFileSettings.pressureSmoothingThreshold);
                                    writeJobFileReal(myJob, myJob.realValuesFileName, myJob.samples, calibrationInfo, jobFileSettings, false);
                                }

                                if (voltageFileFlag)
                                {
                                    writeJobFileVoltage(myJob, myJob.voltageFileName, myJob.samples, jobFileSettings, false);

                                    if (jobFileSettings.EncodeVoltageFile)
                                    {
                                        writeJobFileVoltage(myJob, myJob.voltageEncodedFileName, myJob.samples, jobFileSettings, true);
                                    }
                                }

                                // checkJobLimits compares the job against the pressure and
                                // temperature ratings parsed from the device-information block.
                                myJob.checkJobLimits(ref myJob, deviceInfo.pressureRating, deviceInfo.temperatureRating);
                                // The partial job is marked downloaded even though the method
                                // returns false.
                                myJob.jobDownloaded = true;
                            }

                            //Check if interface was opened here.
                            if (!channelOpen)
                            {
                                //Close the com port.
                                closeComPort();
                            }

                            return false;
                        }
                    }

                    //Update progress.
                    thousandPartsComplete = thousandPartsComplete + 1;
                    // Clamping keeps progress at no more than 100% even if more blocks are read
                    // than totalBlocks counted.
                    if (thousandPartsComplete > myJob.totalBlocks)
                    {
                        thousandPartsComplete = myJob.totalBlocks;
                    }

                    //Update progress bar.
                    updateProgressBar(Convert.ToInt16((thousandPartsComplete / totalParts) * 100));
                    setToolStripStatus(Gateway.languageResource.str_Downloading + " " + Gateway.languageResource.str_Job + " " + Convert.ToString(myJob.jobIndex + 1) + " ( " + string.Format("{0:F2}", ((Convert.ToDouble(thousandPartsComplete) / totalParts) * 100)) + "% )", toolStripMessageTypeCodes.status);
                }

                //Get last sample index.
                try
                {
                    // With no samples the index is −1. The list indexer then throws
                    // ArgumentOutOfRangeException, the empty catch absorbs it, and the duration
                    // stays 0.
                    lastSampleIndex = myJob.samples.Count - 1;
                    myJob.jobDuration_Seconds = myJob.samples[lastSampleIndex].timeStamp_Seconds;
                }
                catch { }

                // With smoothing enabled, the real file is rewritten from the smoothed samples
                // after all blocks are read, as in the early-stop path.
                if (jobFileSettings.enableDataSmoothing)
                {
                    smoothData(ref myJob.samples, jobFileSettings.pressureSmoothingThreshold);
                    writeJobFileReal(myJob, myJob.realValuesFileName, myJob.samples, calibrationInfo, jobFileSettings, false);
                }

                //Write voltage.
                writeJobFileVoltage(myJob, myJob.voltageFileName, myJob.samples, jobFileSettings, false);

                // The voltage file is written from the full sample list. Each sample's voltage
                // came from its page's energy count in parseJobBlock.
                if (jobFileSettings.EncodeVoltageFile)
                {
                    writeJobFileVoltage(myJob, myJob.voltageEncodedFileName, myJob.samples, jobFileSettings, true);
                }

                if (calibrationInfo != null)
                {
                    myJob.checkJobLimits(ref myJob, deviceInfo.pressureRating, deviceInfo.temperatureRating);
                }

                // Marking the job downloaded happens whether or not any block produced samples.
                myJob.jobDownloaded = true;

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }
            else
            {
                returnValue = false;
            }

            // The result is false only when the port could not be opened or when the prompt after
            // a failed read returned true.
            return returnValue;
        }

        private bool _readJob(int comPortNumber, ref job myJob, List<int> chipList, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            byte[] blockBytes = null;
            int chip;
            List<byte[]> receivedBytes;
            List<byte[]> dataRecieved;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;

            chip = chipList[0];

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                //Transmit Read Memory commands, Read data until end of Calibration Region block is reached.
                for (int readBlock = myJob.startBlock; readBlock <= myJob.endBlock; readBlock++)
                {
                    if (_readBlock(comPortNumber, chip, 0, readBlock, ref blockBytes, true))
                    {
                    }
                }
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        //Evalute job CRC
        protected bool[] evaluateJobCRC(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
        {
            // One flag per 256-byte page, so an 8192-byte block gives 32 entries. An entry stays
            // false for a blank-tailed page, a page with no CRC match, and any page after the
            // first blank page start.
            bool[] returnValue = new bool[(blockSize / 256)];

            //figure out how many lines per block.
            byte[] localBytes = new byte[256];
            int localIndex = 0;
            int crcPageIndex = 0;

            byte[] headerBytes = new byte[8];
            byte[] crcBytes = new byte[6];
            ushort crcComputed;
            int crcReceived;
            bool goodCRC = false;
            byte[] localHeader = new byte[8];
            double rawEnergyCount = 0;

            //Loop through all the block bytes.
            for (int blockByteIndex = 0; blockByteIndex <= blockBytes.Length; blockByteIndex++)
            {
                //Pull byte from block.
                if (blockByteIndex < blockBytes.Length)
                {
                    // The loop runs one step past the last byte without reading anything. A page
                    // is evaluated only when exactly 256 bytes have been collected, so a trailing
                    // partial page is never checked.
                    localBytes[localIndex] = blockBytes[blockByteIndex];
                    localIndex++;
                }

                //Catch last sample.
                if (localIndex > 0 && localIndex % 256 == 0)
                {
                    //Evaluate for all 0xFF
                    for (int localByte = 0; localByte < localHeader.Length; localByte++)
                    {
                        localHeader[localByte] = localBytes[localByte];
                    }

                    // A page whose first 8 bytes are all 0xFF marks the end of the data, and
                    // evaluation stops there.
                    if (!isEmptyBlock(localHeader))
                    {
                        //Evaluate for all 0xFF
                        for (int localByte = 248; localByte <= 255; localByte++)
                        {
                            localHeader[localByte - 248] = localBytes[localByte];
                        }

                        // The last 8 bytes form the page tail: bytes 248 and 249 are an energy
                        // count, and bytes 250 to 255 hold three 2-byte CRC values. A tail of all
                        // 0xFF leaves the page flag false.
                        if (!isEmptyBlock(localHeader))
                        {
                            rawEnergyCount = myTypeConversion.assembleFourByteUInt(0, 0, localBytes[248], localBytes[249]);

                            //Catch CRC
                            for (int localByte = 250; localByte <= 255; localByte++)
                            {
                                crcBytes[localByte - 250] = localBytes[localByte];
                            }

                            //Compute 
                            crcComputed = myChecksum.computeCRC_XModem(localBytes, 0, 6);

                            //Check CRC
                            for (int crcIndex = 0; crcIndex < crcBytes.Length / 2; crcIndex++)
                            {
                                // The CRC returned by computeCRC_XModem(localBytes, 0, 6) is
                                // compared with each of the three stored values; a match with any
                                // one marks the page good.
                                crcReceived = myTypeConversion.assembleFourByteInt(0, 0, crcBytes[crcIndex * 2], crcBytes[crcIndex * 2 + 1]);

                                if (crcComputed == crcReceived)
                                {
                                    goodCRC = true;
                                    break;
                                }
                            }

                            returnValue[crcPageIndex] = goodCRC;
                        }
                    }
                    else
                    {
                        break;
                    }

                    //Save locally.
                    localIndex = 0;
                    // All per-page state is reset, so a good CRC on one page cannot carry over to
                    // the next.
                    localBytes = new byte[256];
                    crcBytes = new byte[6];
                    goodCRC = false;
                    crcPageIndex++;
                }
            }

            return returnValue;
        }

        #endregion

        #region Parse Erases

        //Erase Job List
        protected override bool _eraseAllJobs(int comPortNumber, bool channelOpen)
        {

            //Return value.
            bool returnValue = false;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            bool chipIsFlashed = false;
            Stopwatch myStopWatch = new Stopwatch();
            double percentComplete = 0;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if interface is open.
            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_DeletingAllJobs, toolStripMessageTypeCodes.status);
                // The erase command uses the responseWaitTime field, because this method declares
                // no local wait.
                if (_sendData(comPortNumber, _EraseAllMemoryChips(out responseTypeEnumeration, out bytesToExpect), "Erase All Memory Chips", responseWaitTime, 0, maxMessageRetries, true))
                {
                    //Timeout after 3 minutes.
                    myStopWatch.Reset();
                    myStopWatch.Start();
                    // Completion is polled every 2 seconds for at most 180 seconds. The bar shows
                    // elapsed time against 180 s, not actual erase progress; 45 s shows 25%.
                    while (chipIsFlashed == false && myStopWatch.Elapsed.TotalSeconds < 180)
                    {
                        // _PollFlashChipStatus returns true only when the status byte at offset 4
                        // of its reply equals 6.
                        chipIsFlashed = _PollFlashChipStatus(comPortNumber, true);
                        percentComplete = (myStopWatch.Elapsed.TotalSeconds / 180) * 100;

                        //Update progress bar.
                        updateProgressBar(Convert.ToInt32(percentComplete));

                        //Update status bar.
                        setToolStripStatus(Gateway.languageResource.str_DeletingAllJobs + " ( " + string.Format("{0:F2}", percentComplete) + "% )", toolStripMessageTypeCodes.status);
                        // timeOutSeconds(2) paces the polling, so each pass takes two seconds plus
                        // the poll exchange.
                        myCommonUtils.timeOutSeconds(2);
                    }

                    //Stop watch.
                    myStopWatch.Stop();

                    //Set status bar status.
                    setToolStripStatus(Gateway.languageResource.str_DeleteAllJobsComplete, toolStripMessageTypeCodes.status);
                    updateProgressBar(0);

                    // A timeout leaves chipIsFlashed false, and the method returns false without
                    // touching jobList or the job-start blocks.
                    if (chipIsFlashed)
                    {
                        //Clear jobList
                        try { jobList.Clear(); }
                        catch (NullReferenceException) { }

                        //Erase the scheduler
                        if (jobStartTimeFlag)
                        {
                            // After the chips report done, each job-start block is cleared with
                            // 8192 bytes of 0xFF. The first failed write stops the loop and fails
                            // the erase.
                            setToolStripStatus(Gateway.languageResource.str_ErasingJobStartTime, toolStripMessageTypeCodes.status);
                            byte[] writeBytes = new byte[blockSize];
                            for (int k = 0; k < blockSize; k++)
                            {
                                writeBytes[k] = 255;
                            }
                            returnValue = true;

                            for (int j = 0; j < jobStartTimeBlockSet.Count; j++)
                            {
                                if (!_writeBlock(comPortNumber, jobStartTimeBlockSet[j], writeBytes, true, true))
                                {
                                    returnValue = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With job start times disabled, a completed chip erase alone counts
                            // as success.
                            returnValue = true;
                        }
                    }
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Delete Tool History
        public override bool deleteToolHistory(int comPortNumber)
        {
            bool returnValue = false;

            // A tool without history reports success without opening the port.
            if (toolHistoryFlag)
            {
                // This method has no channelOpen parameter; it opens the port and always closes it
                // afterwards.
                if (openComPort(comPortNumber))
                {
                    //Perform EEPROM write.
                    //Create the write array.
                    byte[] writeBytes = new byte[blockSize];

                    //Fill it with 0xFF.
                    for (int i = 0; i < blockSize; i++)
                    {
                        writeBytes[i] = 0xFF;
                    }

                    //Send the write command to the device.
                    if (_writeBlock(comPortNumber, toolHistory_BlockAddress, writeBytes, true, true))
                    {
                        returnValue = true;

                        //Clear the list.
                        toolHistoryList.Clear();

                        // Clearing the exceeded flags makes the next _updateDiagnostics report
                        // both history rows as OK, unless calibrations are blank.
                        maxPressureExceeded = false;
                        maxTemperatureExceeded = false;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    closeComPort();
                }
            }
            else
            {
                returnValue = true;
            }

            return returnValue;
        }

        #endregion

        #region Common Functions

        //Format Flash
        protected override bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            // Formatting here means erasing all jobs after the user confirms; no other record
            // block is rewritten by this path.
            if (setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_FormatConfirmRestore + Convert.ToChar(13) + Convert.ToChar(13) + Gateway.languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
            {
                //Erase the log.
                if (_eraseAllJobs(comPortNumber, channelOpen))
                {
                    returnValue = true;
                    setToolStripStatus(Gateway.languageResource.str_FormatComplete, toolStripMessageTypeCodes.status);
                }
                else
                {
                    setToolStripStatus(Gateway.languageResource.str_FormatFail, toolStripMessageTypeCodes.status);
                    returnValue = false;
                }
            }
            else
            {
                // Declining sets cancelRequested and still returns true, so only cancelRequested
                // tells a cancel apart from a completed format.
                cancelRequested = true;
                returnValue = true;
            }
            return returnValue;
        }

        //Get Sample
        protected override bool _getSample(int comPortNumber, ref byte[] response, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;
            response = null;

            //Send the command.
            if (_sendData(comPortNumber, _sampleDataCommand(out responseTypeEnumeration, out bytesToExpect), "Get Sample", 7, 0, 0, channelOpen))
            {
                // The raw sample request used a 7-second wait and 0 as its retry argument. Its
                // payload goes to response, and the result then comes from a second exchange that
                // asks for the internally calibrated sample.
                response = parseGetSample(globalRecieveBuffer);
                returnValue = _testGetSample_InternalCalibration(comPortNumber, channelOpen);
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        //Diagnostics - All device specific diagnostics.
        protected override void _initializeDiagnosticTests()
        {
            // Three rows in fixed order — read, write, restore — matching the three testCounter
            // positions that _testReadWrite_Registers fills.
            diagnosticsTestsList = new List<diagnosticObject>();

            //Read Memory Test.
            diagnosticsTestsList.Add(new diagnosticObject(Gateway.languageResource.str_ReadMemory, "", -1));
            //Write Memory Test.
            diagnosticsTestsList.Add(new diagnosticObject(Gateway.languageResource.str_WriteMemory, "", -1));
            //Restore Memory Test.
            diagnosticsTestsList.Add(new diagnosticObject(Gateway.languageResource.str_RestoreMemory, "", -1));
        }
        protected override bool _runDiagnosticTests(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = true;

            //Local variables.
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            Stopwatch myStopWatch = new Stopwatch();

            // diagnosticTestCounter is 0 and serves as both the test block number and the first
            // row index, so the test reads and writes the first line of register block 0.
            int diagnosticTestCounter = 0;
            //Interface and device test counter.
            int interfaceTestCounter = diagnosticTestCounter;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            if (interfaceAlreadyOpen)
            {
                //Test parameters
                for (int i = 0; i < diagnosticsTestsList.Count; i++)
                {
                    // Every row is reset to blank with status −1 before testing, so results from
                    // an earlier run are not shown.
                    diagnosticsTestsList[i].status = "";
                    diagnosticsTestsList[i].statusEnumeration = -1;
                }
                updateDiagnosticsTestsDataGrid();

                //Register read/write test.
                returnValue = _testReadWrite_Registers(comPortNumber, diagnosticTestCounter, ref interfaceTestCounter, true);

                // The overall result comes from _testReadWrite_Registers. Completion is announced
                // in the status bar and a message box whatever the individual rows show.
                updateProgressBar(0);
                setToolStripStatus(Gateway.languageResource.str_DiagnosticsComplete, toolStripMessageTypeCodes.status);
                setMessageBoxMessageText(Gateway.languageResource.str_DiagnosticsComplete, messageBoxMessageIndex.showInformation);

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Runs three register tests on the first 64-byte line of testBlock. It reads the line,
        /// writes a counting pattern and reads it back, then writes the original bytes back and
        /// verifies them. Rows testCounter, testCounter + 1 and testCounter + 2 of
        /// diagnosticsTestsList receive pass, fail or skipped with their elapsed time, and later
        /// rows are marked skipped when an earlier step fails. The return value stays true;
        /// outcomes live only in the list.
        /// </summary>
        protected virtual bool _testReadWrite_Registers(int comPortNumber, int testBlock, ref int testCounter, bool channelOpen)
        {
            //Return value.
            bool returnValue = true;

            //Local variables
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            Stopwatch myStopWatch = new Stopwatch();
            LadiesResponse response;
            LadiesResponse report;
            byte[] bytesToSend;
            int incrementCounter = 0;
            bool goodReadWrite;
            double responseWaitTime = 5;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            if (interfaceAlreadyOpen)
            {
                setToolStripStatus(Gateway.languageResource.str_TestingMemoryRead, toolStripMessageTypeCodes.status);
                // The read-test row is marked as testing with status −1 before the first exchange.
                diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Testing;
                diagnosticsTestsList[testCounter].statusEnumeration = -1;
                updateDiagnosticsTestsDataGrid();

                //Start Diagnostic Tests.
                //Start Stopwatch.
                myStopWatch.Reset();
                myStopWatch.Start();

                //Send Command.
                if (_sendData(comPortNumber, _ReadRegistersReadWrite(testBlock, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                              "Read Test Block - Read Registers: Block " + testBlock, responseWaitTime, 0, maxMessageRetries, true))
                {
                    //Set diagnostics.
                    diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionPass;

                    //Stop Stopwatch.
                    myStopWatch.Stop();

                    //Save test information.
                    diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;

                    //Update view.
                    updateDiagnosticsTestsDataGrid();

                    //Increment the counter.
                    testCounter++;

                    //Parse result.
                    response = parseLadiesResponse(globalRecieveBuffer);

                    //Create report.
                    bytesToSend = new byte[lineSize];
                    // The pattern is bytes 0 to 7 repeating, so byte i holds i mod 8 across the
                    // 64-byte line.
                    for (int i = 0; i < lineSize; i++)
                    {
                        bytesToSend[i] = Convert.ToByte(incrementCounter);
                        incrementCounter++;
                        if (incrementCounter > 7)
                        {
                            incrementCounter = 0;
                        }
                    }

                    //Test 2 - Write
                    setToolStripStatus(Gateway.languageResource.str_TestingMemoryWrite, toolStripMessageTypeCodes.status);
                    diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Testing;
                    diagnosticsTestsList[testCounter].statusEnumeration = -1;
                    updateDiagnosticsTestsDataGrid();

                    //Start Stopwatch.
                    myStopWatch.Reset();
                    myStopWatch.Start();

                    // The test pattern overwrites the line. The original bytes saved in response
                    // are what the restore step writes back.
                    if (_writeLine(comPortNumber, testBlock, 0, 0, bytesToSend, true, true))
                    {
                        //Read registers again.
                        if (_sendData(comPortNumber, _ReadRegistersReadWrite(testBlock, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                                                      "Read Test Block - Read Registers: Block " + testBlock, responseWaitTime, 0, maxMessageRetries, true))
                        {
                            //Parse result.
                            report = parseLadiesResponse(globalRecieveBuffer);

                            //Check data.
                            goodReadWrite = true;
                            // A read-back of a different length fails without comparing any bytes.
                            if (report.payload.Length == bytesToSend.Length)
                            {
                                for (int i = 0; i < report.payload.Length; i++)
                                {
                                    if (report.payload[i] != bytesToSend[i])
                                    {
                                        goodReadWrite = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                goodReadWrite = false;
                            }

                            //Update State.
                            if (goodReadWrite)
                            {
                                diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionPass;
                            }
                            else
                            {
                                diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
                            }

                            //Stop Stopwatch.
                            myStopWatch.Stop();

                            //Save test information.
                            diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;

                            //Update view.
                            updateDiagnosticsTestsDataGrid();

                            //Increment the counter.
                            testCounter++;

                            //_______________WRITE AND CLEAR TEST___________________//
                            //Test Write test.
                            setToolStripStatus(Gateway.languageResource.str_TestingMemoryWrite, toolStripMessageTypeCodes.status);
                            diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Testing;
                            diagnosticsTestsList[testCounter].statusEnumeration = -1;
                            updateDiagnosticsTestsDataGrid();

                            //Start Stopwatch.
                            myStopWatch.Reset();
                            myStopWatch.Start();

                            // Restore writes the saved 64 bytes back; _writeRegistersReadWrite
                            // pads the 128-byte payload with 0xFF beyond them.
                            if (_writeLine(comPortNumber, testBlock, 0, 0, response.payload, true, true))
                            {
                                //Read data again.
                                if (_sendData(comPortNumber, _ReadRegistersReadWrite(testBlock, 0, 0, lineSize, out responseTypeEnumeration, out bytesToExpect),
                                                              "Read Test Block - Read Registers: Block " + testBlock, responseWaitTime, 0, maxMessageRetries, true))
                                {
                                    //Parse result.
                                    report = parseLadiesResponse(globalRecieveBuffer);

                                    //Check data.
                                    goodReadWrite = true;
                                    // The restore check compares the read-back against the
                                    // originally read line, byte for byte.
                                    if (report.payload.Length == response.payload.Length)
                                    {
                                        for (int i = 0; i < report.payload.Length; i++)
                                        {
                                            if (report.payload[i] != response.payload[i])
                                            {
                                                goodReadWrite = false;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        goodReadWrite = false;
                                    }

                                    if (goodReadWrite)
                                    {
                                        diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionPass;
                                    }
                                    else
                                    {
                                        diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
                                    }

                                    //Stop Stopwatch.
                                    myStopWatch.Stop();

                                    //Save test information.
                                    diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;

                                    //Update view.
                                    updateDiagnosticsTestsDataGrid();
                                }
                                else
                                {
                                    //Stop Stopwatch.
                                    diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
                                    myStopWatch.Stop();

                                    //Save test information.
                                    diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;
                                }
                            }
                            else
                            {
                                //Stop Stopwatch.
                                diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
                                myStopWatch.Stop();

                                //Save test information.
                                diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;
                            }

                        } //results of second read after write. Payload.
                        else
                        {
                            //Set diagnostics.
                            diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;

                            //Stop Stopwatch.
                            myStopWatch.Stop();

                            //Save test information.
                            diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;

                            //Increment the counter.
                            testCounter++;

                            //Set diagnostics.
                            diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Skipped;
                            // When the read after the pattern write fails, the write row is marked
                            // failed and the restore row skipped.
                            diagnosticsTestsList[testCounter].statusEnumeration = -1;
                        }
                    } //Write
                    else
                    {
                        //Set diagnostics.
                        diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;

                        //Stop Stopwatch.
                        myStopWatch.Stop();

                        //Save test information.
                        diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;

                        //Increment the counter.
                        testCounter++;

                        //Set diagnostics.
                        diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Skipped;
                        // A failed pattern write also marks the restore row skipped, since the
                        // original bytes are never written back.
                        diagnosticsTestsList[testCounter].statusEnumeration = -1;
                    }
                }
                else
                {
                    //Set diagnostics.
                    diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;

                    //Stop Stopwatch.
                    myStopWatch.Stop();

                    //Save test information.
                    diagnosticsTestsList[testCounter].status = string.Format("{0:F3}", myStopWatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;

                    //Increment the counter.
                    testCounter++;

                    //Set diagnostics.
                    diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Skipped;
                    // If the first read fails, both later rows are marked skipped because there is
                    // no original data to restore.
                    diagnosticsTestsList[testCounter].statusEnumeration = -1;

                    //Increment the counter.
                    testCounter++;

                    //Set diagnostics.
                    diagnosticsTestsList[testCounter].status = Gateway.languageResource.str_Skipped;
                    diagnosticsTestsList[testCounter].statusEnumeration = -1;

                    //Update view.
                    updateDiagnosticsTestsDataGrid();
                }

                updateDiagnosticsTestsDataGrid();

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }
            // testCounter is advanced once more on every exit path, including a port that failed
            // to open, so the caller's counter moves past the last row touched.
            testCounter++;
            return returnValue;
        }
        protected override bool _testReadWrite(int comPortNumber, int testChip, int testSector, int testBlock, string chipName, ref int testCounter, bool channelOpen)
        {
            return true;
        }

        //Update Diagnostic List
        protected override void _updateDiagnostics()
        {
            //Initialize Diagnostic Lists.
            diagnosticsList = new List<diagnosticObject>();

            //Check Calibration Expiry status.
            updateCalibrationExpiryStatus();

            //Update Tool History
            updateToolHistoryRealCounts();

            //Calibrations
            //We need to check for calibration status.
            //Here, calibration can be expired and still be okay.
            if (calibrationInfo.calibrationsBlank)
            {
                // A blank calibration block is only a warning. When calibrations are present but
                // calibrationsOk is false, no expiry row is added at all.
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_CalibrationExpiry, Gateway.languageResource.str_Unwritten, deviceConst.ConditionWarning));
            }
            else
            {
                //Check if calibration has been determined to be okay.
                if (calibrationInfo.calibrationsOk)
                {
                    //Check Calibration Expiry Status.
                    if (!calibrationExpired)
                    {
                        // An expired calibration is a warning, not a failure.
                        diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_CalibrationExpiry, Gateway.languageResource.str_OK, deviceConst.ConditionPass));
                    }
                    else
                    {
                        diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_CalibrationExpiry, Gateway.languageResource.str_Expired, deviceConst.ConditionWarning));
                    }
                }
            }

            //Tool History
            if (toolHistoryFlag)
            {
                // With blank calibrations both history rows show unknown, and the exceeded flags
                // are not consulted.
                if (calibrationInfo.calibrationsBlank)
                {
                    diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_PressureHistory, Gateway.languageResource.str_Unknown, deviceConst.ConditionWarning));
                    diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_TemperatureHistory, Gateway.languageResource.str_Unknown, deviceConst.ConditionWarning));
                }
                else
                {
                    if (maxPressureExceeded)
                    {
                        diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_PressureHistory, Gateway.languageResource.str_ExceededRating, deviceConst.ConditionFail));
                    }
                    else
                    {
                        diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_PressureHistory, Gateway.languageResource.str_OK, deviceConst.ConditionPass));
                    }

                    if (maxTemperatureExceeded)
                    {
                        diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_TemperatureHistory, Gateway.languageResource.str_ExceededRating, deviceConst.ConditionFail));
                    }
                    else
                    {
                        diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_TemperatureHistory, Gateway.languageResource.str_OK, deviceConst.ConditionPass));
                    }
                }
            }

            //Device Information
            if (deviceInformationBlockPrimaryOK)
            {
                // The three integrity rows come from the flags set by validating reads; each one
                // is a hard fail when its flag is false.
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_DeviceInformationDataIntegrity, Gateway.languageResource.str_PrimaryOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_DeviceInformationDataIntegrity, Gateway.languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
            }

            //Program
            if (programBlockPrimaryOK)
            {
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_ProgramDataIntegrity, Gateway.languageResource.str_PrimaryOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_ProgramDataIntegrity, Gateway.languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
            }

            //Calibrations
            if (calibrationBlockPrimaryOK)
            {
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_CalibrationsDataIntegrity, Gateway.languageResource.str_PrimaryOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(Gateway.languageResource.str_CalibrationsDataIntegrity, Gateway.languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
            }
        }

        //NULL Command
        protected override byte[] _sendNullCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            return _SendNull(out responseTypeEnumeration, out minimumBytesToExpect);
        }

        //Get Sample Raw - Get Sample
        protected override byte[] _sampleDataCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            return _SampleDataRaw(out responseTypeEnumeration, out minimumBytesToExpect);
        }

        //Read Block - Read Flash
        protected override byte[] _readBlockCommand(int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            // The chip index is sent plus one, and the sector is not encoded; page and line are 0.
            return _ReadFlashBlock(chip + 1, block, 0, 0, out responseTypeEnumeration, out minimumBytesToExpect);
        }

        //Read Line - Read Flash
        protected override byte[] _readLineCommand(int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            // Same chip offset as block reads; the sector argument is dropped.
            return _ReadFlashLine(chip + 1, block, page, line, out responseTypeEnumeration, out minimumBytesToExpect);
        }

        //Read Block - Read Flash
        protected override bool _readBlock(int comPortNumber, int chip, int sector, int block, ref byte[] response, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;
            response = null;
            // Block reads use their own 10-second wait, while _readLine uses the responseWaitTime
            // field.
            double responseWaitTime = 10;

            //Send the command.
            if (_sendData(comPortNumber, _readBlockCommand(chip, sector, block, out responseTypeEnumeration, out bytesToExpect),
                                "Read Flash Block - Chip: " + chip + ", Sector: " + sector + ", Block: " + block, responseWaitTime, 0, maxMessageRetries, channelOpen))
            {
                // parseReadBlock strips the framing and returns only the payload of the reply.
                response = parseReadBlock(globalRecieveBuffer);
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        //Read Line - Read Flash
        protected override bool _readLine(int comPortNumber, int chip, int sector, int block, int page, int line, ref byte[] response, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;
            response = null;

            //Send the command.
            if (_sendData(comPortNumber, _readLineCommand(chip, sector, block, page, line, out responseTypeEnumeration, out bytesToExpect),
                                "Read Flash Line - Chip: " + chip + ", Sector: " + sector + ", Block: " + block + ", Page: " + page + ", Line: " + line, responseWaitTime, 0, maxMessageRetries, channelOpen))
            {
                // Line replies go through parseReadBlock as well; parseReadLine does the same
                // thing.
                response = parseReadBlock(globalRecieveBuffer);
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        //Read Registers - Read
        private bool _readBlockRegisters(int comPortNumber, int block, ref byte[] response, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;
            response = null;
            double responseWaitTime = 10;

            //Send the command.
            if (_sendData(comPortNumber, _ReadRegistersReadWrite(block, 0, 0, blockSize, out responseTypeEnumeration, out bytesToExpect),
                                "Read Registers: Block " + block, responseWaitTime, 0, maxMessageRetries, channelOpen))
            {
                response = parseReadBlock(globalRecieveBuffer);
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        //Write Block.
        protected bool _writeBlock(int comPortNumber, int block, byte[] data, bool forceWrite, bool channelOpen)
        {
            //Return value.
            bool returnValue = true;

            //Local variables.
            int dataIndex = 0;
            bool interfaceOpenHere = false;
            bool interfaceAlreadyOpen = false;
            byte[] localData;
            // These locals shadow the numberOfPages and numberOfLines fields: 8192 / 512 = 16
            // pages, and 512 / 128 = 4 write chunks per page.
            int numberOfPages = blockSize / pageSize;
            int numberOfLines = pageSize / writeSize;
            int addressByteLength = writeSize / (pageSize / 8);
            // Sixty-four chunk writes make up one block, and that is the progress total.
            float totalProgress = (float)(numberOfPages * numberOfLines);
            float progressComplete = 0;

            //Has channel  been previously opened?
            if (channelOpen)
            {
                //Yes, Channel was previously opened.
                interfaceAlreadyOpen = true;
            }
            else
            {
                //Channel was not previously opened.
                interfaceAlreadyOpen = openComPort(comPortNumber, true);
            }

            //See if channel is open.
            if (interfaceAlreadyOpen)
            {
                updateProgressBar(0);
                //Loop for needed pages.
                for (int cb = 0; cb < numberOfPages; cb++)
                {
                    //Loop for needed lines.
                    for (int cp = 0; cp < numberOfLines; cp++)
                    {
                        localData = new byte[writeSize];

                        //Fill buffer.
                        for (int localByteIndex = 0; localByteIndex < writeSize; localByteIndex++)
                        {
                            // Data shorter than a block is padded with 0xFF. With forceWrite true,
                            // even chunks that are pure padding are sent.
                            if ((dataIndex + localByteIndex >= data.Length))
                            {
                                localData[localByteIndex] = 0xFF;
                            }
                            else
                            {
                                localData[localByteIndex] = data[dataIndex + localByteIndex];
                            }
                        }

                        //Write the block.
                        if (_writeLine(comPortNumber, block, cb, cp * addressByteLength, localData, forceWrite, true))
                        {
                            progressComplete = progressComplete + 1;

                            //Update progress bar.
                            updateProgressBar(Convert.ToInt16((progressComplete / totalProgress) * 100));

                            //Increment local data pointer.
                            dataIndex = dataIndex + writeSize;
                        }
                        else
                        {
                            returnValue = false;
                            // A failed chunk stops the whole block. Chunks already sent stay
                            // written, and the result is false.
                            break;
                        }
                    }

                    //See if returnValue is false, so we dont write more than is needed.
                    if (returnValue == false)
                    {
                        break;
                    }
                }

                // The progress bar is cleared on both success and failure.
                updateProgressBar(0);

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        protected bool _writeData(int comPortNumber, int block, int page, int line, byte[] data, bool channelOpen)
        {
            bool returnValue = true;
            bool interfaceOpenHere = false;
            int globalDataPointer = 0;

            byte[] localData;
            // The chunk count rounds up: 1024 bytes need 8 chunks and 254 bytes need 2. An empty
            // array is raised to one chunk, which is sent as 0xFF.
            int numberOfPagesToWrite = Convert.ToInt32(Math.Ceiling((float)data.Length / writeSize));
            // Lines advance by 2 per chunk, as in _writeBlock.
            int lineIncrement = writeSize / (pageSize / 8);

            if (numberOfPagesToWrite < 1)
            {
                numberOfPagesToWrite = 1;
            }

            float totalProgress = numberOfPagesToWrite;
            float progressComplete = 0;
            int currentBlock = block;
            int currentPage = page;
            int currentLine = line;

            if (channelOpen)
            {
                // Here the flag only records that the port is usable; closing still depends on
                // channelOpen.
                interfaceOpenHere = true;
            }
            else
            {
                interfaceOpenHere = openComPort(comPortNumber, true);
            }

            if (interfaceOpenHere)
            {
                //Loop for needed blocks.
                for (int cb = 0; cb < numberOfPagesToWrite; cb++)
                {
                    localData = new byte[writeSize];

                    //Fill buffer.
                    for (int localByteIndex = 0; localByteIndex < writeSize; localByteIndex++)
                    {
                        if ((globalDataPointer + localByteIndex >= data.Length))
                        {
                            localData[localByteIndex] = 0xFF;
                        }
                        else
                        {
                            localData[localByteIndex] = data[globalDataPointer + localByteIndex];
                        }
                    }

                    //Write the block.
                    if (_writeLine(comPortNumber, currentBlock, currentPage, currentLine, localData, true, true))
                    {
                        setDebugText("Block: " + currentBlock + ", Page: " + currentPage + ", Line: " + currentLine);

                        progressComplete = progressComplete + 1;

                        //Update progress bar.
                        updateProgressBar(Convert.ToInt16((progressComplete / totalProgress) * 100));


                        currentLine = currentLine + lineIncrement;

                        if (currentLine > numberOfLines-1)
                        {
                            currentLine = currentLine - numberOfLines;
                            currentPage = currentPage + 1;
                        }

                        if (currentPage > numberOfPages-1)
                        {
                            currentPage = 0;
                            currentBlock = currentBlock + 1;
                        }

                        //Increment global data pointer.
                        globalDataPointer = globalDataPointer + writeSize;
                    }
                    else
                    {
                        // A failed chunk ends the write; the address and data pointer stop
                        // advancing, and the result is false.
                        returnValue = false;
                        break;
                    }
                }

                //Check if interface was opened here.
                if (!channelOpen)
                {
                    //Close the com port.
                    closeComPort();
                }
            }

            return returnValue;
        }

        //Write Raw Line.
        protected bool _writeLine(int comPortNumber, int block, int page, int line, byte[] data, bool forceWrite, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;
            bool dataIsClear = true;
            // With forceWrite every chunk is sent. Without it, a chunk made entirely of 0xFF is
            // reported as written without contacting the device.
            if (forceWrite)
            {
                // Writes use the responseWaitTime field and maxMessageRetries.
                returnValue = _sendData(comPortNumber, _writeRegistersReadWrite(block, page, line, data, out responseTypeEnumeration, out bytesToExpect),
                                        "Write Registers Line - Block: " + block + ", Page: " + page + ", Line: " + line, responseWaitTime, 0, maxMessageRetries, channelOpen);
            }
            else
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != 0xFF)
                    {
                        dataIsClear = false;
                        break;
                    }
                }

                if (dataIsClear)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = _sendData(comPortNumber, _writeRegistersReadWrite(block, page, line, data, out responseTypeEnumeration, out bytesToExpect),
                                            "Write Registers Line - Block: " + block + ", Page: " + page + ", Line: " + line, responseWaitTime, 0, maxMessageRetries, channelOpen);
                }

            }

            return returnValue;
        }

        //Test Command - Get Sample
        public override bool testCommand(int comPortNumber)
        {
            // Passes false as the channel flag, so this test runs as a standalone exchange.
            return _testGetSample_InternalCalibration(comPortNumber, false);
        }

        //Write Test Data
        protected override bool _writeTestData(int comPortNumber, int chip, int sector, int block, byte[] testData)
        {
            // Chip and sector are ignored. The data goes to register block block with forced
            // writes, padded to 8192 bytes.
            return _writeBlock(comPortNumber, block, testData, true, false);
        }

        //Get Sample Raw - Get Sample
        protected virtual bool _testGetSample_InternalCalibration(int comPortNumber, bool channelOpen)
        {
            //Return value.
            bool returnValue = false;

            //Local variables.
            byte[] response;
            uint rawTemperature = 0;
            uint rawPressure = 0;
            double realTemperature = 0;
            double realPressure = 0;

            //For raw plus real
            if (_sendData(comPortNumber, _SampleDataInternalCalibration(out responseTypeEnumeration, out bytesToExpect), "Get Sample Internal Calibration", 7, 0, 0, channelOpen))
            {
                response = parseGetSample(globalRecieveBuffer);
                // The decoded raw and real values stay in locals and are only echoed as debug
                // text; the caller learns only whether the exchange worked.
                parseSampleBytes_InternalCalibration(response, ref rawTemperature, ref rawPressure, ref realTemperature, ref realPressure);
                returnValue = true;
            }

            return returnValue;
        }

        protected virtual bool _PollFlashChipStatus(int comPortNumber, bool channelOpen)
        {
            bool returnValue = false;
            int flashStatus = 0;

            if (_sendData(comPortNumber, _pollFlashChipStatusCommand(out responseTypeEnumeration, out bytesToExpect), "Poll Flash Chip Status", responseWaitTime, 0, maxMessageRetries, channelOpen))
            {
                // parseFlashChipStatus leaves flashStatus at 0 when the reply has 4 bytes or
                // fewer, which reads as not finished.
                parseFlashChipStatus(globalRecieveBuffer, ref flashStatus);

                if (flashStatus == 6)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        #endregion


        #region Parse

        //Device Information
        protected override void parseDeviceInformation(byte[] blockData)
        {
            // Decodes the device-information block into deviceInfo and deviceSettings. Text fields
            // in the first page are slots at fixed offsets, each read only when its first byte is
            // nonzero and kept to printable ASCII. Comment text and a settings record follow later
            // in the block. The offsets mirror deviceInformationToBytes.
            try
            {
                //Check for blank device information.

                if (blockData[0] == 0xFF && blockData[1] == 0xFF && blockData[2] == 0xFF && blockData[3] == 0xFF && blockData[4] == 0xFF &&
                    blockData[5] == 0xFF && blockData[6] == 0xFF && blockData[7] == 0xFF && blockData[8] == 0xFF && blockData[9] == 0xFF && blockData[10] == 0xFF)
                {
                    // Eleven leading 0xFF bytes mean a never-written block; deviceInfo is left as
                    // it was rather than replaced.
                    return;
                }

                //Make a new object to store everything in.
                deviceInfo = new deviceInfoObject();

                // The threshold occupies bytes 10 to 19. A zero first byte leaves the field at its
                // default in the new deviceInfo.
                if (blockData[10] != 0)
                {
                    deviceInfo.threshold = "";
                    for (int i = 0; i <= 9; i++)
                    {
                        if (blockData[10 + i] > 31 && blockData[10 + i] < 127)
                        {
                            deviceInfo.threshold = deviceInfo.threshold + Convert.ToChar(blockData[10 + i]);
                        }
                    }

                    //Parse out the Threshold.
                    try
                    {
                        // The text is parsed with englishCanadaCultureInfo and then turned back
                        // into text with the current culture. If parsing fails, the raw characters
                        // are kept.
                        double thresholdValue = Convert.ToDouble(deviceInfo.threshold, englishCanadaCultureInfo);
                        deviceInfo.threshold = Convert.ToString(thresholdValue);
                    }
                    catch { }
                }

                if (blockData[20] != 0)
                {
                    deviceInfo.serialNumber = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        // A serial-number byte is kept only if it is printable and is not one of /
                        // \ : * ? " < > |, the characters not allowed in Windows file names.
                        if (blockData[20 + i] > 31 && blockData[20 + i] < 127 && blockData[20 + i] != 47 && blockData[20 + i] != 92 && blockData[20 + i] != 58 && blockData[20 + i] != 42 && blockData[20 + i] != 63 && blockData[20 + i] != 34 && blockData[20 + i] != 60 && blockData[20 + i] != 62 && blockData[20 + i] != 124)
                        {
                            deviceInfo.serialNumber = deviceInfo.serialNumber + Convert.ToChar(blockData[20 + i]);
                        }
                    }
                }

                // The pressure rating at bytes 40 to 59 gets the same culture handling as the
                // threshold. checkJobLimits later receives it as text.
                if (blockData[40] != 0)
                {
                    deviceInfo.pressureRating = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (blockData[40 + i] > 31 && blockData[40 + i] < 127)
                        {
                            deviceInfo.pressureRating = deviceInfo.pressureRating + Convert.ToChar(blockData[40 + i]);
                        }
                    }

                    //Parse out the pressure.
                    try
                    {
                        double pressureRatingValue = Convert.ToDouble(deviceInfo.pressureRating, englishCanadaCultureInfo);
                        deviceInfo.pressureRating = Convert.ToString(pressureRatingValue);
                    }
                    catch { }
                }

                // Temperature rating, housing material, transducer material, time correction and
                // tool type are copied as printable text without conversion. The values that
                // deviceInformationToBytes writes at offsets 80, 140, 160 and 180 are not read
                // back.
                if (blockData[60] != 0)
                {
                    deviceInfo.temperatureRating = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (blockData[60 + i] > 31 && blockData[60 + i] < 127)
                        {
                            deviceInfo.temperatureRating = deviceInfo.temperatureRating + Convert.ToChar(blockData[60 + i]);
                        }
                    }
                }

                if (blockData[100] != 0)
                {
                    deviceInfo.housingMaterial = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (blockData[100 + i] > 31 && blockData[100 + i] < 127)
                        {
                            deviceInfo.housingMaterial = deviceInfo.housingMaterial + Convert.ToChar(blockData[100 + i]);
                        }
                    }
                }

                if (blockData[120] != 0)
                {
                    deviceInfo.transducerMaterial = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (blockData[120 + i] > 31 && blockData[120 + i] < 127)
                        {
                            deviceInfo.transducerMaterial = deviceInfo.transducerMaterial + Convert.ToChar(blockData[120 + i]);
                        }
                    }
                }

                if (blockData[200] != 0)
                {
                    deviceInfo.toolBox_TimeCorrection = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (blockData[200 + i] > 31 && blockData[200 + i] < 127)
                        {
                            deviceInfo.toolBox_TimeCorrection = deviceInfo.toolBox_TimeCorrection + Convert.ToChar(blockData[200 + i]);
                        }
                    }
                }

                if (blockData[240] != 0)
                {
                    deviceInfo.toolType = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (blockData[240 + i] > 31 && blockData[240 + i] < 127)
                        {
                            deviceInfo.toolType = deviceInfo.toolType + Convert.ToChar(blockData[240 + i]);
                        }
                    }
                }

                //Comments.
                string localComments = "";
                // Comment text is read from 1536 (3 pages in) up to 4096 (8 pages in), although
                // the writer starts it at 2048. The 0xFF filler in between fails the character
                // test, because 255 is not below 132, and so drops out.
                int commentsIndex = pageSize * 8;
                int pageLength = pageSize * 3;
                for (int i = pageLength; i < commentsIndex; i++)
                {
                    // The characters kept are line feed, carriage return and codes 32 to 131.
                    if (blockData[i] == 10 || blockData[i] == 13 || (blockData[i] > 31 && blockData[i] < 132))
                    {
                        localComments += Convert.ToChar(blockData[i]).ToString();
                    }
                }
                // Trimming removes leading and trailing whitespace, including the line breaks the
                // filter allows.
                localComments = localComments.Trim();
                deviceInfo.comments = localComments;

                //Battery serial number.
                deviceSettings.batterySerialNumber = "";
                // The settings record starts at 4096: battery serial text, an 8-byte amp-hour
                // double, job number, ticket number, a 4-byte temperature plus a unit byte, then
                // two 8-byte OLE dates. Each text field stops at its first 0xFF byte.
                for (int i = 0; i < deviceSettings.BatterySerialStringLength; i++)
                {
                    if (blockData[commentsIndex + i] != 0xFF)
                    {
                        deviceSettings.batterySerialNumber = deviceSettings.batterySerialNumber + Convert.ToChar(blockData[commentsIndex + i]);
                    }
                    else
                    {
                        break;
                    }
                }

                // Offsets advance by the full slot length whatever the text length, so each field
                // keeps its fixed position.
                commentsIndex = commentsIndex + deviceSettings.BatterySerialStringLength;
                byte[] localBytes = new byte[8];
                localBytes[0] = blockData[commentsIndex];
                localBytes[1] = blockData[commentsIndex + 1];
                localBytes[2] = blockData[commentsIndex + 2];
                localBytes[3] = blockData[commentsIndex + 3];
                localBytes[4] = blockData[commentsIndex + 4];
                localBytes[5] = blockData[commentsIndex + 5];
                localBytes[6] = blockData[commentsIndex + 6];
                localBytes[7] = blockData[commentsIndex + 7];
                
                // Eight 0xFF bytes mean the value was never written, so amp-hours fall back to 0;
                // a failed conversion does the same.
                if ((localBytes[0] != 0xFF || localBytes[1] != 0xFF || localBytes[2] != 0xFF || localBytes[3] != 0xFF || localBytes[4] != 0xFF || localBytes[5] != 0xFF || localBytes[6] != 0xFF || localBytes[7] != 0xFF))
                {
                    try
                    {
                        deviceSettings.batteryAmpHours = myTypeConversion.assembleEightByteFloat(localBytes);
                    }
                    catch
                    {
                        deviceSettings.batteryAmpHours = 0;
                    }
                }
                else deviceSettings.batteryAmpHours = 0;

                commentsIndex = commentsIndex + 8;
                deviceSettings.jobNumber = "";
                for (int i = 0; i < deviceSettings.JobNumberStringLength; i++)
                {
                    if (blockData[commentsIndex + i] != 0xFF)
                    {
                        deviceSettings.jobNumber = deviceSettings.jobNumber + Convert.ToChar(blockData[commentsIndex + i]);
                    }
                    else
                    {
                        break;
                    }
                }

                commentsIndex = commentsIndex + deviceSettings.JobNumberStringLength;
                deviceSettings.ticketNumber = "";
                for (int i = 0; i < deviceSettings.TicketNumberStringLength; i++)
                {
                    if (blockData[commentsIndex + i] != 0xFF)
                    {
                        deviceSettings.ticketNumber = deviceSettings.ticketNumber + Convert.ToChar(blockData[commentsIndex + i]);
                    }
                    else
                    {
                        break;
                    }
                }

                commentsIndex = commentsIndex + deviceSettings.TicketNumberStringLength;
                // Four 0xFF temperature bytes mean no expected temperature, which is stored as
                // −999. Otherwise the next byte selects the unit: 0 for Fahrenheit and any other
                // value for Celsius.
                if (blockData[commentsIndex] != 0xFF || blockData[commentsIndex + 1] != 0xFF || blockData[commentsIndex + 2] != 0xFF || blockData[commentsIndex + 3] != 0xFF)
                {
                    deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt(blockData[commentsIndex], blockData[commentsIndex + 1], blockData[commentsIndex + 2], blockData[commentsIndex + 3]);
                    if (blockData[commentsIndex + 4] == 0)
                    {
                        deviceSettings.jobTemperatureUnits = Gateway.languageResource.str_FahrenheitAbbr;
                    }
                    else
                    {
                        deviceSettings.jobTemperatureUnits = Gateway.languageResource.str_CelsiusAbbr;
                    }
                }
                else
                {
                    deviceSettings.expectedJobTemperature = -999;
                }

                // Skips the 4 temperature bytes and the unit byte.
                commentsIndex = commentsIndex + 5;
                localBytes = new byte[8];
                localBytes[0] = blockData[commentsIndex];
                localBytes[1] = blockData[commentsIndex + 1];
                localBytes[2] = blockData[commentsIndex + 2];
                localBytes[3] = blockData[commentsIndex + 3];
                localBytes[4] = blockData[commentsIndex + 4];
                localBytes[5] = blockData[commentsIndex + 5];
                localBytes[6] = blockData[commentsIndex + 6];
                localBytes[7] = blockData[commentsIndex + 7];

                if ((localBytes[0] != 0xFF || localBytes[1] != 0xFF || localBytes[2] != 0xFF || localBytes[3] != 0xFF || localBytes[4] != 0xFF || localBytes[5] != 0xFF || localBytes[6] != 0xFF || localBytes[7] != 0xFF))
                {
                    try
                    {
                        // The 8-byte double is decoded as an OLE Automation date. Blank or invalid
                        // bytes become FromOADate(0).
                        this.deviceSettings.dateProgrammed = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(localBytes));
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

                commentsIndex = commentsIndex + 8;
                localBytes = new byte[8];
                localBytes[0] = blockData[commentsIndex];
                localBytes[1] = blockData[commentsIndex + 1];
                localBytes[2] = blockData[commentsIndex + 2];
                localBytes[3] = blockData[commentsIndex + 3];
                localBytes[4] = blockData[commentsIndex + 4];
                localBytes[5] = blockData[commentsIndex + 5];
                localBytes[6] = blockData[commentsIndex + 6];
                localBytes[7] = blockData[commentsIndex + 7];

                if ((localBytes[0] != 0xFF || localBytes[1] != 0xFF || localBytes[2] != 0xFF || localBytes[3] != 0xFF || localBytes[4] != 0xFF || localBytes[5] != 0xFF || localBytes[6] != 0xFF || localBytes[7] != 0xFF))
                {
                    try
                    {
                        // The projected start date follows directly after the programmed date and
                        // uses the same blank and fallback rules.
                        this.deviceSettings.projectedStartDate = DateTime.FromOADate(myTypeConversion.assembleEightByteFloat(localBytes));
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
            }
            catch (ArgumentOutOfRangeException)
            {
                //Read failed.
            }
        }

        //Serial Number
        protected override string parseDeviceSerialNumber(byte[] lineData)
        {
            // Uses the same blank check and character filter as parseDeviceInformation but needs
            // only bytes 0 to 39, so a single 64-byte line is enough.
            string returnValue = "";

            //Check for blank device information.
            try
            {
                if (lineData[0] == 0xFF && lineData[1] == 0xFF && lineData[2] == 0xFF && lineData[3] == 0xFF && lineData[4] == 0xFF &&
                    lineData[5] == 0xFF && lineData[6] == 0xFF && lineData[7] == 0xFF && lineData[8] == 0xFF && lineData[9] == 0xFF && lineData[10] == 0xFF)
                {
                    return returnValue;
                }

                // A zero at byte 20 means there is no serial number, and an empty string is
                // returned. Otherwise deviceInfo.serialNumber is cleared here and the filtered
                // text is returned for the caller to store.
                if (lineData[20] != 0)
                {
                    //Store serial number locally
                    deviceInfo.serialNumber = "";
                    for (int i = 0; i <= 19; i++)
                    {
                        if (lineData[20 + i] > 31 && lineData[20 + i] < 127 && lineData[20 + i] != 47 && lineData[20 + i] != 92 && lineData[20 + i] != 58 && lineData[20 + i] != 42 && lineData[20 + i] != 63 && lineData[20 + i] != 34 && lineData[20 + i] != 60 && lineData[20 + i] != 62 && lineData[20 + i] != 124)
                        {
                            returnValue = returnValue + Convert.ToChar(lineData[20 + i]);
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                //Read failed.
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the 8192-byte device-information image that parseDeviceInformation reads back.
        /// The block starts as 0xFF and the first page is zeroed, so unused bytes in each text slot
        /// end up zero, and each character is stored as one byte at the offset the parser uses.
        /// usingCoefficientsCalculation selects the flag byte at offset 511.
        /// </summary>
        protected override byte[] deviceInformationToBytes(bool usingCoefficientsCalculation)
        {
            byte[] deviceInformationBytes = new byte[blockSize];
            byte[] localBytes;
            string local = "";
            int localCounter;

            //Fill everything so we don't have any residual data.
            for (int i = 0; i < blockSize; i++)
            {
                deviceInformationBytes[i] = 0xFF;
            }

            // With no deviceInfo the block is returned as all 0xFF.
            if (deviceInfo != null)
            {
                //Fill in some 0x00s
                for (int i = 0; i <= pageSize; i++)
                {
                    // The loop runs up to pageSize inclusive, clearing bytes 0 to 512.
                    deviceInformationBytes[i] = 0x00;
                }

                //Threshold.
                try
                {
                    // The threshold is parsed with the current culture and written back out with
                    // englishCanadaCultureInfo. If parsing fails, up to 10 raw characters are
                    // stored instead.
                    double thresholdValue = Convert.ToDouble(deviceInfo.threshold);
                    local = Convert.ToString(thresholdValue, englishCanadaCultureInfo);
                    for (int i = 0; i < Math.Min(20, local.Length); i++)
                    {
                        deviceInformationBytes[10 + i] = Convert.ToByte(local[i]);
                    }
                }
                catch
                {
                    for (int i = 0; i < Math.Min(10, deviceInfo.threshold.Length); i++)
                    {
                        deviceInformationBytes[10 + i] = Convert.ToByte(deviceInfo.threshold[i]);
                    }
                }

                //Serial Number.
                for (int i = 0; i < Math.Min(20, deviceInfo.serialNumber.Length); i++)
                {
                    // A character the parser would drop is skipped without moving later
                    // characters. Its position keeps the zero from the first-page fill, which the
                    // parser's filter also drops.
                    if (deviceInfo.serialNumber[i] > 31 && deviceInfo.serialNumber[i] < 127 && deviceInfo.serialNumber[i] != '/' && deviceInfo.serialNumber[i] != '\\' && deviceInfo.serialNumber[i] != ':' && deviceInfo.serialNumber[i] != '*' && deviceInfo.serialNumber[i] != '?' && deviceInfo.serialNumber[i] != '"' && deviceInfo.serialNumber[i] != '<' && deviceInfo.serialNumber[i] != '>' && deviceInfo.serialNumber[i] != '|')
                    {
                        deviceInformationBytes[20 + i] = Convert.ToByte(deviceInfo.serialNumber[i]);
                    }
                }

                //Pressure Rating.
                try
                {
                    double pressureRatingValue = Convert.ToDouble(deviceInfo.pressureRating);
                    local = Convert.ToString(pressureRatingValue, englishCanadaCultureInfo);
                    for (int i = 0; i < Math.Min(20, local.Length); i++)
                    {
                        deviceInformationBytes[40 + i] = Convert.ToByte(local[i]);
                    }
                }
                catch
                {
                    for (int i = 0; i < Math.Min(20, deviceInfo.pressureRating.Length); i++)
                    {
                        deviceInformationBytes[40 + i] = Convert.ToByte(deviceInfo.pressureRating[i]);
                    }
                }

                //Temperature Rating.
                for (int i = 0; i < Math.Min(20, deviceInfo.temperatureRating.Length); i++)
                {
                    // Temperature rating, housing material and transducer material are copied as
                    // text, up to 20 characters each, with no character filter.
                    deviceInformationBytes[60 + i] = Convert.ToByte(deviceInfo.temperatureRating[i]);
                }

                //Save the sample capacity.
                string localString = "";
                // Sample capacity is stored as decimal text at offset 80, for example 4059136
                // after device information has been read.
                localString = Convert.ToString(sampleCapacity);
                for (int i = 0; i < Math.Min(20, localString.Length); i++)
                {
                    deviceInformationBytes[80 + i] = Convert.ToByte(localString[i]);
                }

                //Housing Material.
                for (int i = 0; i < Math.Min(20, deviceInfo.housingMaterial.Length); i++)
                {
                    deviceInformationBytes[100 + i] = Convert.ToByte(deviceInfo.housingMaterial[i]);
                }

                //Transducer Material.
                for (int i = 0; i < Math.Min(20, deviceInfo.transducerMaterial.Length); i++)
                {
                    deviceInformationBytes[120 + i] = Convert.ToByte(deviceInfo.transducerMaterial[i]);
                }

                // Maximum pressure, maximum temperature and calibration date go to offsets 140,
                // 160 and 180. Each is written only when its text fits in 20 characters.
                local = Convert.ToString(calibrationInfo.maximumPressure);
                if (local.Length <= 20)
                {
                    for (int i = 0; i < Math.Min(20, local.Length); i++)
                    {
                        deviceInformationBytes[140 + i] = Convert.ToByte(local[i]);
                    }
                }
                local = Convert.ToString(calibrationInfo.maximumTemperature);
                if (local.Length <= 20)
                {
                    for (int i = 0; i < Math.Min(20, local.Length); i++)
                    {
                        deviceInformationBytes[160 + i] = Convert.ToByte(local[i]);
                    }
                }
                // The calibration date is formatted with deviceResource.standardShortDateFormat.
                local = calibrationInfo.calibrationDate.ToString(deviceResource.standardShortDateFormat);
                if (local.Length <= 20)
                {
                    for (int i = 0; i < Math.Min(20, local.Length); i++)
                    {
                        deviceInformationBytes[180 + i] = Convert.ToByte(local[i]);
                    }
                }

                //Tool TimeBox Time Correction.
                if (deviceInfo.toolBox_TimeCorrection != null)
                {
                    // Time correction is the only text field checked for null before use.
                    for (int i = 0; i < Math.Min(20, deviceInfo.toolBox_TimeCorrection.Length); i++)
                    {
                        deviceInformationBytes[200 + i] = Convert.ToByte(deviceInfo.toolBox_TimeCorrection[i]);
                    }
                }

                //Tool Type.
                for (int i = 0; i < Math.Min(20, deviceInfo.toolType.Length); i++)
                {
                    deviceInformationBytes[240 + i] = Convert.ToByte(deviceInfo.toolType[i]);
                }

                // Offset 511 is the last byte of the first page. It is set to 2 when
                // usingCoefficientsCalculation is true and to 0 otherwise; with coefficientLock
                // set, the zero from the first-page fill stays.
                if (!coefficientLock)
                {
                    if (usingCoefficientsCalculation)
                    {
                        deviceInformationBytes[511] = Convert.ToByte(2);
                    }
                    else
                    {
                        deviceInformationBytes[511] = Convert.ToByte(0);
                    }
                }

                //Save the comments.
                for (int i = 0; i < deviceInfo.comments.Length; i++)
                {
                    // Comments start at 2048, 4 pages into the block. parseDeviceInformation reads
                    // comment characters only up to offset 4096.
                    if (i + (4 * pageSize) > blockSize)
                    {
                        break;
                    }
                    deviceInformationBytes[i + (4 * pageSize)] = Convert.ToByte(deviceInfo.comments[i]);
                }

                //Battery serial number.
                localCounter = pageSize * 8;
                // The settings record at 4096 follows the parser's field order. Text longer than
                // its slot is shortened to the slot length before copying.
                if (this.deviceSettings.batterySerialNumber != "")
                {
                    this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Trim();
                    if (this.deviceSettings.batterySerialNumber.Length > this.deviceSettings.BatterySerialStringLength) this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Substring(1, this.deviceSettings.BatterySerialStringLength);
                    for (int i = 0; i < this.deviceSettings.batterySerialNumber.Length; i++)
                    {
                        deviceInformationBytes[localCounter + i] = (byte)this.deviceSettings.batterySerialNumber[i];
                    }
                }
                // The 8 amp-hour bytes are skipped, so they keep the 0xFF fill and the parser
                // reads amp-hours as 0.
                localCounter = localCounter + this.deviceSettings.BatterySerialStringLength;
                localCounter = localCounter + 8;

                //Job number.
                if (this.deviceSettings.jobNumber != "")
                {
                    this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Trim();
                    if (this.deviceSettings.jobNumber.Length > this.deviceSettings.JobNumberStringLength) this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Substring(1, this.deviceSettings.JobNumberStringLength);
                    for (int i = 0; i < this.deviceSettings.jobNumber.Length; i++)
                    {
                        deviceInformationBytes[localCounter + i] = (byte)this.deviceSettings.jobNumber[i];
                    }
                }
                localCounter = localCounter + this.deviceSettings.JobNumberStringLength;

                //Ticket number.
                if (this.deviceSettings.ticketNumber != "")
                {
                    this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Trim();
                    if (this.deviceSettings.ticketNumber.Length > this.deviceSettings.TicketNumberStringLength) this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Substring(1, this.deviceSettings.TicketNumberStringLength);
                    for (int i = 0; i < this.deviceSettings.ticketNumber.Length; i++)
                    {
                        deviceInformationBytes[localCounter + i] = (byte)this.deviceSettings.ticketNumber[i];
                    }
                }
                // Skipping the 5 temperature bytes leaves them as 0xFF, which the parser reads as
                // no expected temperature (−999).
                localCounter = localCounter + this.deviceSettings.TicketNumberStringLength;

                //Expected job temperature.
                localCounter = localCounter + 5;

                //Date programmed.
                if (this.deviceSettings.dateProgrammed.ToOADate() != 0)
                {
                    localBytes = null;
                    // An OADate of 0 means unset. Any other date is stored as the 8 bytes of its
                    // double from BitConverter.
                    localBytes = BitConverter.GetBytes(this.deviceSettings.dateProgrammed.ToOADate());
                    for (int i = 0; i < localBytes.Length; i++) deviceInformationBytes[localCounter + i] = localBytes[i];
                }
                localCounter = localCounter + 8;
                if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
                {
                    localBytes = null;
                    if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
                    {
                        localBytes = BitConverter.GetBytes(this.deviceSettings.projectedStartDate.ToOADate());
                        for (int i = 0; i < localBytes.Length; i++) deviceInformationBytes[localCounter + i] = localBytes[i];
                    }
                }
                localCounter = localCounter + 8;
            }

            return deviceInformationBytes;
        }

        //Program.
        protected override void parseProgram(byte[] programBlockBytes)
        {
            programStep currentProgramStep = null;
            // Each 32-byte step holds a 4-byte mode, a 4-byte interval in time counts, and four
            // 6-byte triggers made of a type byte, a 4-byte threshold and a next-step byte. A
            // 1024-byte read yields 32 steps.
            List<SchedulerProgramStep> schedulerProgramList = new List<SchedulerProgramStep>();
            SchedulerProgramStep localSchedulerStep;
            programStep.SchedulerTrigger localSchedulerTrigger;
            int currentTriggerType;
            double currentExitThreshold;
            int currentNextStep;
            byte[] bytes = new byte[4];

            //Compute the number of steps from Device Information block size, ulong mutliplication will not wok after this.
            int numberOfSteps = programBlockBytes.Length / 32;

            //Initialize new program list.
            deviceSettings.programSteps = new List<programStep>();

            int blockStartIndex;
            int valueIndex;
            ulong localTotalSamples;

            //Parse out program
            for (int i = 0; i < numberOfSteps; i++)
            {
                localSchedulerStep = new SchedulerProgramStep();
                localSchedulerStep.triggerList = new List<programStep.SchedulerTrigger>();
                currentProgramStep = new programStep();
                //Compute then start index.
                blockStartIndex = i * 32;
                localTotalSamples = 0;

                //Collect the Mode.
                localSchedulerStep.mode = myTypeConversion.assembleFourByteUInt(programBlockBytes[blockStartIndex + 3], programBlockBytes[blockStartIndex + 2], programBlockBytes[blockStartIndex + 1], programBlockBytes[blockStartIndex]);
                // Mode and interval are each assembled from bytes +3 down to +0 of their 4-byte
                // field.
                localSchedulerStep.sampleInterval = myTypeConversion.assembleFourByteUInt(programBlockBytes[blockStartIndex + 7], programBlockBytes[blockStartIndex + 6], programBlockBytes[blockStartIndex + 5], programBlockBytes[blockStartIndex + 4]);

                // A mode or interval of 0xFFFFFFFF marks an unused step, which is skipped;
                // programToBytes fills unused slots with 0xFF to match.
                if (localSchedulerStep.mode != 0xFFFFFFFF && localSchedulerStep.sampleInterval != 0xFFFFFFFF)
                {
                    // The interval becomes seconds by dividing by timeIncrement and rounding to
                    // one decimal; 15 counts gives 1.5.
                    localSchedulerStep.sampleInterval = localSchedulerStep.sampleInterval / timeIncrement;
                    localSchedulerStep.sampleInterval = Math.Round(localSchedulerStep.sampleInterval, 1);

                    for (int j = 0; j < 4; j++)
                    {
                        // Trigger j of the step starts at offset 8 + 6j, that is at 8, 14, 20 or
                        // 26.
                        valueIndex = blockStartIndex + 8 + (j * 6);

                        currentTriggerType = programBlockBytes[valueIndex];

                        // Trigger type 0xFF marks an empty trigger slot.
                        if (currentTriggerType == 0xFF)
                        {
                            continue;
                        }
                        else
                        {
                            for (int k = 0; k < 4; k++)
                            {
                                bytes[k] = programBlockBytes[valueIndex + k + 1];
                            }

                            if (currentTriggerType == 0)
                            {
                                // Type 0 is a duration stored in time counts, and it also adds
                                // whole samples to the step total. For example, 36000 counts is
                                // 3600 s, which at a 1.0 s interval adds 3600 samples.
                                currentExitThreshold = (myTypeConversion.assembleFourByteUInt(bytes[3], bytes[2], bytes[1], bytes[0]) / timeIncrement);
                                localTotalSamples += Convert.ToUInt64(Math.Truncate(currentExitThreshold / localSchedulerStep.sampleInterval));
                            }
                            else
                            {
                                // Other trigger types store the threshold as a 4-byte float, read
                                // by BitConverter.ToSingle in host byte order.
                                currentExitThreshold = BitConverter.ToSingle(bytes, 0);
                            }
                            // The next-step index is the last byte of the 6-byte trigger.
                            currentNextStep = programBlockBytes[valueIndex + 5];

                            localSchedulerTrigger = new programStep.SchedulerTrigger(currentTriggerType, currentExitThreshold, currentNextStep);
                            localSchedulerStep.triggerList.Add(localSchedulerTrigger);
                        }
                    }

                    currentProgramStep.mode = localSchedulerStep.mode;
                    currentProgramStep.sampleRate = localSchedulerStep.sampleInterval;
                    currentProgramStep.triggerList = localSchedulerStep.triggerList;
                    //calculate the number of samples
                    currentProgramStep.totalSamples = localTotalSamples;

                    schedulerProgramList.Add(localSchedulerStep);

                    // Only used steps are added, so a step's position in this list can differ from
                    // its slot in memory when an unused slot comes before it.
                    deviceSettings.programSteps.Add(currentProgramStep);
                }
            }
        }

        //Program Write
        protected override byte[] programToBytes()
        {
            // The 1024-byte image holds 32 step slots of 32 bytes. All BitConverter output here is
            // in host byte order.
            byte[] programBytes = new byte[1024];
            byte[] localBytes = new byte[32];
            byte[] convertedBytes;
            int currentLength = 0;
            int blockCounter = 0;

            for (int i = 0; i < deviceSettings.programSteps.Count; i++)
            {
                localBytes = new byte[32];

                //Store mode.
                convertedBytes = BitConverter.GetBytes(deviceSettings.programSteps[i].mode);
                for (int j = 0; j < 4; j++)
                {
                    localBytes[j] = convertedBytes[j];
                }

                //Store Interval.
                convertedBytes = BitConverter.GetBytes(Convert.ToUInt32(deviceSettings.programSteps[i].sampleRate * timeIncrement));
                // The interval goes back to time counts; 1.5 s × 10 gives 15. Convert.ToUInt32
                // rounds a fractional result to the nearest integer and throws for a negative one.
                for (int j = 0; j < 4; j++)
                {
                    localBytes[j + 4] = convertedBytes[j];
                }

                currentLength = 8;
                // currentLength starts at 8 and grows by 6 per trigger, so triggers are stored at
                // lengths 8, 14, 20 and 26; any fifth or later trigger is dropped.
                for (int j = 0; j < deviceSettings.programSteps[i].triggerList.Count; j++)
                {
                    //max number of changes per step.

                    if (currentLength < localBytes.Length)
                    {
                        //store type.
                        convertedBytes = BitConverter.GetBytes(deviceSettings.programSteps[i].triggerList[j].type);
                        // Trigger j goes to offset 8 + 6j (type), 9 + 6j to 12 + 6j (threshold)
                        // and 13 + 6j (next step), which is the layout parseProgram reads.
                        localBytes[8 + (j * 6)] = convertedBytes[0];
                        //store value.
                        if (deviceSettings.programSteps[i].triggerList[j].type == (int)triggerTypes.Duration)
                        {
                            // In the last step, a duration trigger is written as
                            // maximumIntervalDuration whatever its exitThreshold.
                            if (i == deviceSettings.programSteps.Count - 1)
                            {
                                convertedBytes = BitConverter.GetBytes(maximumIntervalDuration);
                            }
                            else
                            {
                                convertedBytes = BitConverter.GetBytes(Convert.ToUInt32(deviceSettings.programSteps[i].triggerList[j].exitThreshold * timeIncrement));
                            }
                        }
                        else
                        {
                            // Non-duration thresholds are stored as 4-byte floats, so only
                            // single-precision accuracy survives.
                            convertedBytes = BitConverter.GetBytes(Convert.ToSingle(deviceSettings.programSteps[i].triggerList[j].exitThreshold));
                        }

                        for (int k = 0; k < 4; k++)
                        {
                            localBytes[9 + (j * 6) + k] = convertedBytes[k];
                        }
                        //Store change step.
                        convertedBytes = BitConverter.GetBytes(deviceSettings.programSteps[i].triggerList[j].nextStep);

                        // Only the low byte of the type and of the next step is kept, so values
                        // above 255 lose their high bits.
                        localBytes[13 + (j * 6)] = convertedBytes[0];

                        currentLength = currentLength + 6;
                    }
                }

                //Fill out remaining trigger changes with 0xFF bytes
                for (int j = currentLength; j < localBytes.Length; j++)
                {
                    // Unused trigger bytes become 0xFF, which parseProgram reads as empty trigger
                    // slots.
                    localBytes[j] = 0xFF;
                }

                //Save the step.
                for (int j = 0; j < localBytes.Length; j++)
                {
                    programBytes[blockCounter] = localBytes[j];
                    blockCounter++;
                }
            }

            //Fill out remaining steps with 0xFF bytes
            for (int j = blockCounter; j < programBytes.Length; j++)
            {
                // Unused step slots become 0xFF, which parseProgram skips.
                programBytes[j] = 0xFF;
            }

            return programBytes;
        }
        /// <summary>
        /// Builds a 128-byte copy of the settings record kept at offset 4096 of the
        /// device-information block: battery serial, job number, ticket number and the two dates,
        /// in the field order deviceInformationToBytes uses. _writeProgramInformation writes it to
        /// block 3, page 8. The buffer starts zero-filled rather than 0xFF, so skipped and unused
        /// bytes are written as 0x00, and parseDeviceInformation then sees the amp-hour and
        /// temperature bytes as set.
        /// </summary>
        protected byte[] programDetailsToBytes()
        {
            byte[] deviceInformationBytes = new byte[writeSize];
            byte[] localBytes;
            int localCounter = 0;

            if (deviceInfo != null)
            {
                //Battery serial number.
                if (this.deviceSettings.batterySerialNumber != "")
                {
                    this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Trim();
                    if (this.deviceSettings.batterySerialNumber.Length > this.deviceSettings.BatterySerialStringLength) this.deviceSettings.batterySerialNumber = this.deviceSettings.batterySerialNumber.Substring(1, this.deviceSettings.BatterySerialStringLength);
                    for (int i = 0; i < this.deviceSettings.batterySerialNumber.Length; i++)
                    {
                        deviceInformationBytes[localCounter + i] = (byte)this.deviceSettings.batterySerialNumber[i];
                    }
                }
                // Offsets advance by the slot lengths even for empty fields, so each field keeps
                // its fixed position.
                localCounter = localCounter + this.deviceSettings.BatterySerialStringLength;
                localCounter = localCounter + 8;

                //Job number.
                if (this.deviceSettings.jobNumber != "")
                {
                    this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Trim();
                    if (this.deviceSettings.jobNumber.Length > this.deviceSettings.JobNumberStringLength) this.deviceSettings.jobNumber = this.deviceSettings.jobNumber.Substring(1, this.deviceSettings.JobNumberStringLength);
                    for (int i = 0; i < this.deviceSettings.jobNumber.Length; i++)
                    {
                        deviceInformationBytes[localCounter + i] = (byte)this.deviceSettings.jobNumber[i];
                    }
                }
                localCounter = localCounter + this.deviceSettings.JobNumberStringLength;

                //Ticket number.
                if (this.deviceSettings.ticketNumber != "")
                {
                    this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Trim();
                    if (this.deviceSettings.ticketNumber.Length > this.deviceSettings.TicketNumberStringLength) this.deviceSettings.ticketNumber = this.deviceSettings.ticketNumber.Substring(1, this.deviceSettings.TicketNumberStringLength);
                    for (int i = 0; i < this.deviceSettings.ticketNumber.Length; i++)
                    {
                        deviceInformationBytes[localCounter + i] = (byte)this.deviceSettings.ticketNumber[i];
                    }
                }
                localCounter = localCounter + this.deviceSettings.TicketNumberStringLength;

                localCounter = localCounter + 5;

                //Date programmed.
                if (this.deviceSettings.dateProgrammed.ToOADate() != 0)
                {
                    localBytes = null;
                    localBytes = BitConverter.GetBytes(this.deviceSettings.dateProgrammed.ToOADate());
                    for (int i = 0; i < localBytes.Length; i++) deviceInformationBytes[localCounter + i] = localBytes[i];
                }
                localCounter = localCounter + 8;
                if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
                {
                    localBytes = null;
                    if (this.deviceSettings.projectedStartDate.ToOADate() != 0)
                    {
                        localBytes = BitConverter.GetBytes(this.deviceSettings.projectedStartDate.ToOADate());
                        for (int i = 0; i < localBytes.Length; i++) deviceInformationBytes[localCounter + i] = localBytes[i];
                    }
                }
            }

            return deviceInformationBytes;
        }

        //Parse Calibration (New)
        protected coefficientObject_PT parseCalibrations_AutoTrigger(byte[] payload, int calType)
        {
            // Decodes a coefficient image laid out as calibrationsToBytes_AutoTrigger writes it: a
            // 22-byte header, coefficients from offset 22, span at 246 and zero at 250. Each field
            // is read only if the payload is long enough to contain it, so a short payload yields
            // a partly filled object.
            coefficientObject_PT newCalibration = new coefficientObject_PT();
            int NT;
            int NP;
            double MT;
            uint FTO;
            double MP;
            double[] coefficients;
            double value;
            double zeroOffset;
            byte[] bytes;

            // calType 0 labels the result as pressure and 1 as temperature; any other value
            // returns an empty object.
            if (calType >= 0 && calType <= 1)
            {
                switch (calType)
                {
                    case 0:
                        newCalibration.CT = Gateway.languageResource.str_Pressure;
                        break;
                    case 1:
                        newCalibration.CT = Gateway.languageResource.str_Temperature;
                        break;
                }

                if (payload.Length > 1)
                {
                    // The prefix is built from the decimal values of the two bytes, not from their
                    // characters.
                    newCalibration.prefix = String.Format("{0}{1}", payload[0], payload[1]);
                }

                if (payload.Length > 3)
                {
                    // The serial number is the 16-bit value of bytes 2 and 3, printed without
                    // decimals.
                    newCalibration.serialNumber = String.Format("{0:F0}", myTypeConversion.assembleFourByteInt(0, 0, payload[2], payload[3]));
                }

                if (payload.Length > 4)
                {
                    NT = payload[4];
                    newCalibration.NT = NT;
                }

                if (payload.Length > 5)
                {
                    NP = payload[5];
                    newCalibration.NP = NP;
                }

                if (payload.Length > 9)
                {
                    bytes = new byte[4];
                    bytes[0] = payload[6];
                    bytes[1] = payload[7];
                    bytes[2] = payload[8];
                    bytes[3] = payload[9];

                    // MT and MP are 4-byte floats decoded by hexToFloat and rounded to 3 decimals.
                    MT = Math.Round(myTypeConversion.hexToFloat(bytes), 3);
                    newCalibration.MT = MT;
                }

                if (payload.Length > 13)
                {
                    FTO = myTypeConversion.assembleFourByteUInt(payload[10], payload[11], payload[12], payload[13]);
                    newCalibration.FTO = FTO;
                }

                if (payload.Length > 17)
                {
                    bytes = new byte[4];
                    bytes[0] = payload[14];
                    bytes[1] = payload[15];
                    bytes[2] = payload[16];
                    bytes[3] = payload[17];

                    MP = Math.Round(myTypeConversion.hexToFloat(bytes), 3);
                    newCalibration.MP = MP;
                }

                //Set counter
                int counter = 22;

                //Proceed with coefficients.
                if (payload.Length > 245)
                {
                    // The coefficient array holds (NP + 1) × (NT + 1) values, for example 25 when
                    // both degrees are 4.
                    coefficients = new double[(newCalibration.NP + 1) * (newCalibration.NT + 1)];
                    for (int i = 0; i < coefficients.Length; i++)
                    {
                        bytes = new byte[4];
                        value = 0;

                        bytes[0] = payload[counter];
                        counter++;
                        bytes[1] = payload[counter];
                        counter++;
                        bytes[2] = payload[counter];
                        counter++;
                        bytes[3] = payload[counter];
                        counter++;

                        // NaN, zero and the value of an all-0xFF pattern all leave the coefficient
                        // at 0.
                        value = myTypeConversion.hexToFloat(bytes);

                        //Check for nan.
                        if (double.IsNaN(value))
                        {
                            value = 0;
                        }

                        //Check bad coefficients.
                        if (value == 0 || value == myTypeConversion.hexToFloat(new byte[] { (byte)0xFF, (byte)0xFF, (byte)0xFF, (byte)0xFF }))
                        {
                            //Leave the coefficient at zero.
                        }
                        else
                        {
                            coefficients[i] = value;
                        }

                        //Check if index is greater than valid coefficients.
                        if (counter > 245)
                        {
                            // Reading stops once offset 245 is passed, so at most 56 coefficients
                            // are read even if the degrees call for more.
                            break;
                        }
                    }
                    newCalibration.coefficients = coefficients;
                }

                //Proceed with span.
                if (payload.Length > 249)
                {
                    bytes = new byte[4];
                    bytes[0] = payload[246];
                    bytes[1] = payload[247];
                    bytes[2] = payload[248];
                    bytes[3] = payload[249];

                    value = myTypeConversion.hexToFloat(bytes);

                    newCalibration.span = value;
                }

                //Proceed with zero.
                if (payload.Length > 253)
                {
                    bytes = new byte[4];
                    bytes[0] = payload[250];
                    bytes[1] = payload[251];
                    bytes[2] = payload[252];
                    bytes[3] = payload[253];

                    zeroOffset = myTypeConversion.hexToFloat(bytes);

                    newCalibration.zero = zeroOffset;
                }
            }

            return newCalibration;
        }

        //Calibration Write (New)
        protected byte[] calibrationsToBytes_AutoTrigger(coefficientObject_PT coefficients, int calType)
        {
            //Return value
            int counter;
            // The image is 22 header bytes, 224 coefficient bytes and 8 bytes of span and zero:
            // 254 bytes when at most 56 coefficients are present.
            List<byte> bytes = new List<byte>();

            if (calType >= 0 && calType <= 1)
            {
                // A prefix shorter than two characters is written as two zero bytes.
                if (coefficients.prefix.Length >= 2)
                {
                    bytes.Add(Convert.ToByte(coefficients.prefix[0]));
                    bytes.Add(Convert.ToByte(coefficients.prefix[1]));
                }
                else
                {
                    bytes.Add(0x00);
                    bytes.Add(0x00);
                }

                // The formatted serial number is reduced to its low 16 bits, stored high byte
                // first on little-endian hosts.
                byte[] localBytes = BitConverter.GetBytes(myCommonUtils.parseFormatedSerialNumber(coefficients.serialNumber));
                bytes.Add(localBytes[1]);
                bytes.Add(localBytes[0]);

                //Max Degree Pressure
                if (coefficients.NT > 255)
                {
                    // Degrees outside 0 to 255 are clamped so they fit in one byte.
                    bytes.Add(0xFF);
                }
                else if (coefficients.NT < 0)
                {
                    bytes.Add(0x00);
                }
                else
                {
                    bytes.Add(Convert.ToByte(coefficients.NT));
                }

                //Max Degree Temperature
                if (coefficients.NP > 255)
                {
                    bytes.Add(0xFF);
                }
                else if (coefficients.NP < 0)
                {
                    bytes.Add(0x00);
                }
                else
                {
                    bytes.Add(Convert.ToByte(coefficients.NP));
                }

                //Add full temperature span
                localBytes = BitConverter.GetBytes(Convert.ToSingle(coefficients.MT));
                for (int j = 0; j < 4; j++)
                {
                    bytes.Add(localBytes[j]);
                }

                //Add temperature fixed offset
                localBytes = BitConverter.GetBytes(coefficients.FTO);
                for (int j = 0; j < 4; j++)
                {
                    bytes.Add(localBytes[j]);
                }

                //Add full pressure span
                localBytes = BitConverter.GetBytes(Convert.ToSingle(coefficients.MP));
                for (int j = 0; j < 4; j++)
                {
                    bytes.Add(localBytes[j]);
                }

                //Add present pressure offset.
                localBytes = BitConverter.GetBytes(coefficients.FPO);
                for (int j = 0; j < 4; j++)
                {
                    bytes.Add(localBytes[j]);
                }

                //Proceed with coefficients.
                counter = 0;
                for (int i = 0; i < coefficients.coefficients.Length; i++)
                {
                    // Each coefficient is multiplied by 1e15 before conversion to a 4-byte float.
                    localBytes = BitConverter.GetBytes(Convert.ToSingle(coefficients.coefficients[i] * 1000000000000000));
                    for (int j = 0; j < 4; j++)
                    {
                        bytes.Add(localBytes[j]);
                    }
                    counter = counter + 4;

                    // The break only happens after a 57th coefficient (228 bytes). With 56 or
                    // fewer, the padding loop below fills the area up to 224 bytes with 0xFF; 25
                    // coefficients give 100 data bytes and 124 padding bytes.
                    if (counter > 224)
                    {
                        break;
                    }
                }

                for (int i = counter; i < 224; i++)
                {
                    bytes.Add(0xFF);
                }

                //Proceed with span.
                localBytes = BitConverter.GetBytes(Convert.ToSingle(coefficients.span));
                for (int j = 0; j < 4; j++)
                {
                    bytes.Add(localBytes[j]);
                }

                //Proceed with zero.
                localBytes = BitConverter.GetBytes(Convert.ToSingle(coefficients.zero));
                for (int j = 0; j < 4; j++)
                {
                    bytes.Add(localBytes[j]);
                }
            }

            return bytes.ToArray();
        }

        //Parse Read Block
        protected override byte[] parseReadBlock(byte[] bytePacket)
        {
            //Local variables
            LadiesResponse response = parseLadiesResponse(bytePacket);

            //return.
            return response.payload;
        }

        //Parse Read Line.
        protected override byte[] parseReadLine(byte[] bytePacket)
        {
            //Local variables
            LadiesResponse response = parseLadiesResponse(bytePacket);

            //return.
            return response.payload;
        }


        //Device Job Header
        protected virtual void parseJobHeader(byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int block)
        {
            // Classifies one block from its first line during _readJobsList: it starts a job,
            // continues the current one, or is blank, and jobList is updated in place. A start
            // header has first byte 0x37 and bytes 5 to 7 equal to 0xFF. Eight 0xFF bytes mark the
            // end of recorded data.
            int preamble = 0;
            job findJob;

            //Check to make sure we're not reading garbage data.
            if (blockHeaderLine.Length < dataBlockHeaderLength)
            {
                // A reply shorter than 8 bytes is ignored, leaving keepLookingFlag true so the
                // scan goes on.
                return;
            }

            if (blockHeaderLine[0 + preamble] == 0x37 && blockHeaderLine[5 + preamble] == 0xFF && blockHeaderLine[6 + preamble] == 0xFF && blockHeaderLine[7 + preamble] == 0xFF)
            {
                //This is a new job.
                //Close off last job if one exists.
                if (jobList.Count > 0)
                {
                    //Close off last job.
                    int endBlock = block;

                    // The previous job ends on the block before this one; a new header at block 25
                    // closes the previous job at block 24. At block 0 there is no decrement.
                    if (endBlock > dataStartBlock)
                    {
                        endBlock--;
                    }

                    //Update chip set.
                    if (!jobList[jobList.Count - 1].chipSet.Contains(chip))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(chip);
                    }
                    jobList[jobList.Count - 1].endChip = chip;
                    jobList[jobList.Count - 1].endBlock = endBlock;
                }
                else
                {
                    // On the first job the list is recreated before the job is added.
                    jobList = new List<job>();
                }

                //Create the new job.
                findJob = new job();
                // jobIndex is the job's position in jobList, so the first job found is 0; the
                // download status text shows it plus one.
                findJob.jobIndex = jobList.Count;

                //Update chip set.
                if (!findJob.chipSet.Contains(chip))
                {
                    findJob.chipSet.Add(chip);
                }
                findJob.startChip = chip;
                findJob.startBlock = block;
                // The new job's first block counts toward totalBlocks, and each continuation block
                // adds one more.
                findJob.totalBlocks = findJob.totalBlocks + 1;

                //Check for last two bytes with 0xFF.
                preamble = dataBlockHeaderLength;
                // preamble is now 8, so this checks bytes 8 to 15. If they are all 0xFF, nothing
                // follows the header and the job is marked invalid; the line must hold at least 16
                // bytes for this check.
                if (blockHeaderLine[0 + preamble] == 0xFF && blockHeaderLine[1 + preamble] == 0xFF && blockHeaderLine[2 + preamble] == 0xFF && blockHeaderLine[3 + preamble] == 0xFF && blockHeaderLine[4 + preamble] == 0xFF && blockHeaderLine[5 + preamble] == 0xFF && blockHeaderLine[6 + preamble] == 0xFF && blockHeaderLine[7 + preamble] == 0xFF)
                {
                    findJob.invalidJob = true;
                }

                jobList.Add(findJob);
            }
            else if (blockHeaderLine[0 + preamble] == 0xFF && blockHeaderLine[1 + preamble] == 0xFF && blockHeaderLine[2 + preamble] == 0xFF && blockHeaderLine[3 + preamble] == 0xFF && blockHeaderLine[4 + preamble] == 0xFF && blockHeaderLine[5 + preamble] == 0xFF && blockHeaderLine[6 + preamble] == 0xFF && blockHeaderLine[7 + preamble] == 0xFF)
            {
                // Eight 0xFF bytes end the scan and close the last job on the previous block.
                keepLookingFlag = false;

                //Close off last job if one exists.
                if (jobList.Count > 0)
                {
                    //Close off last job.
                    int endBlock = block;

                    if (endBlock > dataStartBlock)
                    {
                        endBlock--;
                    }

                    //Update chip set.
                    if (!jobList[jobList.Count - 1].chipSet.Contains(chip))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(chip);
                    }
                    jobList[jobList.Count - 1].endChip = chip;
                    jobList[jobList.Count - 1].endBlock = endBlock;
                }
            }
            else
            {
                //This is a continuation of the current job.
                if (jobList.Count > 0)
                {
                    // Any other header pattern counts as a continuation and extends the current
                    // job to this block. A block seen before any job has been opened is ignored.
                    jobList[jobList.Count - 1].totalBlocks = jobList[jobList.Count - 1].totalBlocks + 1;

                    //Update chip set.
                    if (!jobList[jobList.Count - 1].chipSet.Contains(chip))
                    {
                        jobList[jobList.Count - 1].chipSet.Add(chip);
                    }
                    jobList[jobList.Count - 1].endChip = chip;
                    jobList[jobList.Count - 1].endBlock = block;
                }
            }
        }

        //Device Job Block
        protected override List<sample> parseJobBlock(byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
        {
            //Return value.
            List<sample> returnSamples = new List<sample>();

            // Decodes one 8192-byte job block into samples, page by page. Each 256-byte page
            // carries 8-byte samples in bytes 0 to 247, with the first page skipping its 8-byte
            // job header, and a tail of energy count and CRC values in bytes 248 to 255. A page is
            // decoded only when its tail is present and a CRC matches. Timestamps are 18-bit
            // counts, extended across roll-overs by comparing each one with the job's last stored
            // sample.
            long timeCountRollOverFlag = 0;
            sample localSample;
            int preamble;
            byte[] localBytes = new byte[256];
            int valueByteCounter = 0;

            //Current header.
            int headerCount = 0;
            byte[] localSampleBytes = new byte[8];
            int sampleCounter = 0;

            //Local CRC Bytes
            byte[] crcBytes = new byte[6];
            ushort crcComputed;
            int crcReceived;
            bool goodCRC = false;

            //Local Accumulated Energy.
            byte[] localHeader = new byte[8];
            double rawEnergyCount = 0;

            // Bytes are gathered into 256-byte pages. The extra final iteration reads nothing, so
            // a partial trailing page is never decoded.
            for (int blockByteIndex = 0; blockByteIndex <= blockBytes.Length; blockByteIndex++)
            {
                //Pull byte from block.
                if (blockByteIndex < blockBytes.Length)
                {
                    localBytes[valueByteCounter] = blockBytes[blockByteIndex];
                    valueByteCounter++;
                }

                //Catch last sample.
                if (valueByteCounter > 0 && valueByteCounter % 256 == 0)
                {
                    //Evaluate for all 0xFF
                    for (int localByte = 0; localByte < localHeader.Length; localByte++)
                    {
                        localHeader[localByte] = localBytes[localByte];
                    }

                    // A blank page start ends decoding of the whole block.
                    if (!isEmptyBlock(localHeader))
                    {
                        //Evaluate for all 0xFF
                        for (int localByte = 248; localByte <= 255; localByte++)
                        {
                            localHeader[localByte - 248] = localBytes[localByte];
                        }

                        // A blank tail leaves goodCRC false, so this page is skipped while later
                        // pages are still examined.
                        if (!isEmptyBlock(localHeader))
                        {
                            // The energy count from bytes 248 and 249 is shared by every sample on
                            // this page.
                            rawEnergyCount = myTypeConversion.assembleFourByteUInt(0, 0, localBytes[248], localBytes[249]);

                            //Catch CRC
                            for (int localByte = 250; localByte <= 255; localByte++)
                            {
                                crcBytes[localByte - 250] = localBytes[localByte];
                            }

                            //Compute 
                            crcComputed = myChecksum.computeCRC_XModem(localBytes, 0, 6);

                            //Check CRC
                            for (int crcIndex = 0; crcIndex < crcBytes.Length / 2; crcIndex++)
                            {
                                // Each of the three stored 2-byte values is compared in turn; the
                                // first match accepts the page.
                                crcReceived = myTypeConversion.assembleFourByteInt(0, 0, crcBytes[crcIndex * 2], crcBytes[crcIndex * 2 + 1]);

                                if (crcComputed == crcReceived)
                                {
                                    goodCRC = true;
                                    break;
                                }
                            }
                        }

                        //Parse all lines.
                        if (goodCRC)
                        {
                            //Check for valid header.
                            if (headerCount > 0)
                            {
                                // headerCount counts the pages seen so far, so only page 0 starts
                                // after the 8-byte job header. That gives 30 samples on page 0 and
                                // 31 on each later page.
                                preamble = 0;
                            }
                            else
                            {
                                preamble = dataBlockHeaderLength;
                            }

                            //Parse all lines.
                            for (int localLineIndex = preamble; localLineIndex <= localBytes.Length; localLineIndex++)
                            {
                                // Bytes from offset 248 on belong to the tail and are never
                                // treated as sample data.
                                if (localLineIndex < localBytes.Length - 8)
                                {
                                    localSampleBytes[sampleCounter] = localBytes[localLineIndex];
                                    sampleCounter++;

                                    //New sample.
                                    if (sampleCounter > 0 && sampleCounter % dataBlockHeaderLength == 0)
                                    {
                                        //check if data is all 0xFF, if it is, end the logging session.
                                        if (!isEmptyBlock(localSampleBytes))
                                        {
                                            //Create new sample.
                                            myJob.sampleCounter++;
                                            // Each sample gets a voltage buffer sized by
                                            // samplingCountBufferSize.
                                            localSample = new sample(samplingCountBufferSize);

                                            //Reassemble the incoming bytes.
                                            localSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt(0, 0, localSampleBytes[0], localSampleBytes[1]);
                                            // The 18-bit time count is the 16-bit value of bytes 0
                                            // and 1, plus bit 0 of byte 4 as bit 17 and bit 0 of
                                            // byte 7 as bit 16, so it runs from 0 to 262143.
                                            localSample.timeStampleBytes = Convert.ToUInt32(((Convert.ToByte(localSampleBytes[4] & 0x01) << 17) + (Convert.ToByte(localSampleBytes[7] & 0x01) << 16)) + localSample.timeStampleBytes);

                                            //Save updated calculated time.
                                            localSample.timeStamp_Seconds = ((timeCountRollOverFlag * 262144) + localSample.timeStampleBytes) / timeIncrement;

                                            //Fix the individual sample before saving it, and the last saved sample.
                                            //Since this is memory the timestamp should never be greater than 0.999 if coming from the logger.
                                            //In this while loop we're fixing the last read sample.
                                            //In this fixed setup it is possible to be losing some data, but this assumes the data is already corrupt before it got to here.
                                            //Most likely cause of corrupt data is greater than maximum sample rate.
                                            if (myJob.samples.Count > 0)
                                            {
                                                // When a timestamp falls behind the previous sample,
                                                // 262144 counts are added until it no longer does.
                                                // For example, a previous sample at count 262140
                                                // (26214 s) followed by a count of 20 gives (262144
                                                // + 20) / 10, about 26216 s. The roll-over count is
                                                // local to each call, so every block rebuilds it
                                                // from the last stored sample.
                                                while (localSample.timeStamp_Seconds < myJob.samples[myJob.samples.Count - 1].timeStamp_Seconds)
                                                {
                                                    //Modify the timestamp using the overflow fix.
                                                    timeCountRollOverFlag++;
                                                    localSample.timeStamp_Seconds = ((timeCountRollOverFlag * 262144) + localSample.timeStampleBytes) / timeIncrement;
                                                }
                                            }

                                            //Pressure
                                            localSample.rawPressure = myTypeConversion.assembleFourByteUInt(0, localSampleBytes[2], localSampleBytes[3], Convert.ToByte(localSampleBytes[4] & 0xFE)) * 4;

                                            //Temperature
                                            localSample.rawTemperature = myTypeConversion.assembleFourByteUInt(0, localSampleBytes[5], localSampleBytes[6], Convert.ToByte(localSampleBytes[7] & 0xFE)) * 4;

                                            // Pressure uses bytes 2 to 4 and temperature bytes 5
                                            // to 7, each with bit 0 of its last byte cleared
                                            // because that bit belongs to the timestamp, and each
                                            // result is multiplied by 4. Voltage is the page's
                                            // energy count divided by 10000.
                                            localSample.voltage = rawEnergyCount / 10000;

                                            if (calibrationInfo != null)
                                            {
                                                // Real values are filled in only when calibration
                                                // data is supplied; otherwise samples carry raw
                                                // counts only.
                                                jobRawToReal_PT(ref myJob, ref localSample, calibrationInfo, jobFileSettings);
                                            }

                                            //Store locally.
                                            myJob.samples.Add(localSample);
                                            returnSamples.Add(localSample);

                                            //Clear bytes.
                                            sampleCounter = 0;
                                            localSampleBytes = new byte[dataBlockHeaderLength];
                                        }
                                        else
                                        {
                                            //Clear bytes.
                                            sampleCounter = 0;
                                            localSampleBytes = new byte[dataBlockHeaderLength];
                                            // An all-0xFF sample ends decoding of this page, but
                                            // the next page is still processed.
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        break;
                    }

                    //Save locally.
                    valueByteCounter = 0;
                    // Buffers and the CRC flag are reset per page, and headerCount moves on so
                    // later pages skip no header.
                    localBytes = new byte[256];
                    crcBytes = new byte[6];
                    goodCRC = false;
                    headerCount++;
                }
            }

            return returnSamples;
        }

        //Is Empty Block
        private bool isEmptyBlock(byte[] blockBytes)
        {
            // ANDs every byte into 255, so the result stays 255 only if all bytes are 0xFF; {0xFF,
            // 0xFE} gives 0xFE and is not empty. A null or zero-length array counts as empty.
            int localCounter = 255;

            if (blockBytes != null)
            {
                for (int i = 0; i < blockBytes.Length; i++)
                {
                    localCounter = localCounter & blockBytes[i];
                }
            }
            else
            {
                return true;
            }

            return (localCounter == 255) ? true : false;
        }

        //Calibrations - dat
        protected override bool parseCalibrations(byte[] calibrationBlock)
        {
            // Calibrations use the base dat-file format in both directions.
            return parseCalibrationFileDat(calibrationBlock);
        }
        protected override byte[] calibrationsToBytes(calibrationObject calibrationObject)
        {
            return calibrationDatFileToBytes(calibrationObject);
        }

        //Get Sample.
        protected override byte[] parseGetSample(byte[] bytePacket)
        {
            // Strips a 5-byte header and 2 trailing bytes from the framed reply; a 21-byte packet
            // yields bytes 5 to 18 as 14 sample bytes. The packet needs at least 7 bytes.
            byte[] sampleBytes = new byte[bytePacket.Length - 7];

            //Tease out the actual rawdata bytes in the packet.
            for (int i = 5; i < bytePacket.Length - 2; i++)
            {
                sampleBytes[i - 5] = bytePacket[i];
            }
            return sampleBytes;
        }

        //Parse Sample.
        protected override void parseSampleBytes(byte[] response, ref uint rawTemperature, ref uint rawPressure, ref ulong timeCount)
        {
            byte[] localBytes;

            if (response != null)
            {
                // Temperature comes from bytes 0 to 3 and pressure from bytes 4 to 7. The time
                // count is bytes 8 to 11 with byte 8 most significant (reversed into a
                // little-endian UInt64 on little-endian hosts), and is then divided by
                // timeIncrement.
                if (response.Length > 9)
                {
                    //Reassemble the incoming bytes.
                    rawTemperature = myTypeConversion.assembleFourByteUInt(response[0], response[1], response[2], response[3]);
                    rawPressure = myTypeConversion.assembleFourByteUInt(response[4], response[5], response[6], response[7]);
                    localBytes = new byte[] { response[11], response[10], response[9], response[8], 0, 0, 0, 0 };
                    timeCount = BitConverter.ToUInt64(localBytes, 0);
                    timeCount = Convert.ToUInt64(timeCount / timeIncrement);
                }
            }
        }

        //Parse Get Sample - LaDIES specific.
        protected void parseSampleBytes_InternalCalibration(byte[] response, ref uint rawTemperature, ref uint rawPressure, ref double realTemperature, ref double realPressure)
        {
            byte[] localBytes = new byte[4];

            if (response != null)
            {
                if (response.Length > 13)
                {
                    //Reassemble the incoming bytes.
                    rawTemperature = myTypeConversion.assembleFourByteUInt(response[0], response[1], response[2], response[3]);
                    rawPressure = myTypeConversion.assembleFourByteUInt(response[4], response[5], response[6], response[7]);
                    // Real temperature and real pressure follow the raw counts as two 4-byte
                    // floats, at offsets 8 and 12.
                    localBytes[0] = response[8];
                    localBytes[1] = response[9];
                    localBytes[2] = response[10];
                    localBytes[3] = response[11];
                    realTemperature = myTypeConversion.hexToFloat(localBytes);
                    localBytes[0] = response[12];
                    localBytes[1] = response[13];
                    localBytes[2] = response[14];
                    localBytes[3] = response[15];
                    realPressure = myTypeConversion.hexToFloat(localBytes);

                    // The four values are written only to debug text; the method changes no device
                    // state.
                    setDebugText("RAW Temperature: " + rawTemperature);
                    setDebugText("RAW Pressure: " + rawPressure);
                    setDebugText("REAL Temperature: " + realTemperature);
                    setDebugText("REAL Pressure: " + realPressure);
                    setDebugText("");
                }
            }
        }

        //Status of Flash Chip.
        protected void parseFlashChipStatus(byte[] response, ref int status)
        {
            if (response != null)
            {
                if (response.Length > 4)
                {
                    // Byte 4 of the reply is taken as the status, and _PollFlashChipStatus
                    // compares it with 6.
                    status = response[4];
                }
            }
        }

        /// <summary>
        /// Intermediate form of one program step inside parseProgram, before it is copied into a
        /// programStep.
        /// </summary>
        protected struct SchedulerProgramStep
        {
            public uint mode;
            public double sampleInterval;
            public List<programStep.SchedulerTrigger> triggerList;
        }

        //Special Device-Specific Settings.

        //Check acceptable sample rate for programming.
        public override double checkAcceptableSampleRate_Program(double toolSampleRate)
        {
            // Rates are clamped to the range 0.1 to 26214; 30000 returns 26214 and 0.05 returns
            // 0.1.
            if (toolSampleRate < minimumSampleRate)
            {
                return minimumSampleRate;
            }
            else if (toolSampleRate > maximumSampleRate)
            {
                return maximumSampleRate;
            }
            else
            {
                return toolSampleRate;
            }
        }

        //Check acceptable sample rate for battery estimator.
        public override double checkAcceptableSampleRate_BatteryEstimator(double toolSampleRate)
        {
            // Battery estimates accept the same range as programming.
            return checkAcceptableSampleRate_Program(toolSampleRate);
        }

        //Check acceptable interva duration.
        public override double checkAcceptableIntervalDuration(int triggerType, double intervalDuration, double cumulativeHours)
        {
            //Check for values less than zero.
            if (intervalDuration <= 0)
            {
                // A zero or negative duration becomes 1.
                intervalDuration = 1;
            }

            //Check for maximum allowable interval duration.
            switch (triggerType)
            {
                // Both switch arms do nothing, so the trigger type has no effect on the result.
                case 0:
                    //Time
                    //Nothing.
                    break;
                default:
                    //Any other trigger.
                    //Nothing.
                    break;
            }

            //Set last trigger to maximum value.
            if (intervalDuration + cumulativeHours > (maximumIntervalDuration / 3600.0))
            {
                // The step is shortened so that cumulative plus step hours stay within the cap of
                // about 1193046.47 hours. With 1193000 hours already used, a 100-hour request
                // returns about 46.47.
                intervalDuration = (maximumIntervalDuration / 3600.0 - cumulativeHours);
            }


            return intervalDuration;
        }

        //Return maximum program duration
        public override double getMaximumProgramDuration()
        {
            // The 0xFFFFFFFF count cap divided by 3600 gives about 1193046.
            return maximumIntervalDuration / 3600;
        }

        #endregion

        #region Command Helper Functions

        //NULL Command
        protected virtual byte[] _SendNull(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            // Each command helper reports reply type 0x06 and a minimum of 10 bytes through its
            // out parameters and frames one opcode; the null command is 0x01 with no payload.
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            return _prepareLadiesCommand(0x01, null);
        }

        //Get Sample RAW.
        protected virtual byte[] _SampleDataRaw(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            // Raw sample request, opcode 0x02 with no payload.
            return _prepareLadiesCommand(0x02, null);
        }

        //Get Sample RAW with Internal Calibration.
        protected virtual byte[] _SampleDataInternalCalibration(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            // Sample request with internal calibration, opcode 0x03; its reply carries real values
            // after the raw counts.
            return _prepareLadiesCommand(0x03, null);
        }

        //Erase All Memory Chips
        protected virtual byte[] _EraseAllMemoryChips(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            // Chip erase, opcode 0x04. _eraseAllJobs polls with opcode 0x05 until the chips report
            // done.
            return _prepareLadiesCommand(0x04, null);
        }

        //Poll Flash Chip Status
        protected virtual byte[] _pollFlashChipStatusCommand(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            return _prepareLadiesCommand(0x05, null);
        }

        //Read Flash Line
        protected virtual byte[] _ReadFlashLine(int chip, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            byte[] payload = new byte[4];
            UInt32 riadAddress;
            UInt32 chipAddress = (UInt32)(chip & 0x0F);
            UInt32 blockAddress = (UInt32)(block & 0xFFFFF);
            UInt32 pageAddress = (UInt32)(page & 0x0F);
            UInt32 lineAddress = (UInt32)(line & 0x0F);

            chipAddress = chipAddress << 28;
            blockAddress = blockAddress << 8;
            pageAddress = pageAddress << 4;
            riadAddress = chipAddress + blockAddress + pageAddress + lineAddress;

            payload = BitConverter.GetBytes(riadAddress);

            // Line reads use opcode 0x06 and block reads 0x07; the address encoding is the same
            // for both.
            return _prepareLadiesCommand(0x06, payload);
        }

        //Read Flash Block
        protected virtual byte[] _ReadFlashBlock(int chip, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            byte[] payload = new byte[4];
            UInt32 riadAddress;
            UInt32 chipAddress = (UInt32)(chip & 0x0F);
            UInt32 blockAddress = (UInt32)(block & 0xFFFFF);
            UInt32 pageAddress = (UInt32)(page & 0x0F);
            UInt32 lineAddress = (UInt32)(line & 0x0F);

            chipAddress = chipAddress << 28;
            blockAddress = blockAddress << 8;
            pageAddress = pageAddress << 4;
            riadAddress = chipAddress + blockAddress + pageAddress + lineAddress;

            payload = BitConverter.GetBytes(riadAddress);

            return _prepareLadiesCommand(0x07, payload);
        }

        //Read Registers Full & Empty 
        protected virtual byte[] _ReadRegistersReadWrite(int block, int page, int line, int bytesToRead, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            byte[] payload = new byte[6];
            UInt32 localBytesAddress = Convert.ToUInt32((block * 8192) + (page * 512) + (line * 64) & 0xFFFFFFFF);
            byte[] localBytes = BitConverter.GetBytes(localBytesAddress);

            //Start address.
            for (int i = 0; i < 4; i++)
            {
                payload[i] = localBytes[i];
            }

            //Bytes to read.
            if (bytesToRead < 0)
            {
                // The length field is 16 bits, so requests are clamped to 0 to 65535 bytes; a full
                // 8192-byte block fits.
                bytesToRead = 0;
            }
            else if (bytesToRead > 0xFFFF)
            {
                bytesToRead = 0xFFFF;
            }
            localBytes = BitConverter.GetBytes((UInt32)bytesToRead);
            for (int i = 0; i < 2; i++)
            {
                payload[i + 4] = localBytes[i];
            }

            return _prepareLadiesCommand(0xA0, payload);
        }

        //Write Registers Full & Empty
        protected virtual byte[] _writeRegistersReadWrite(int block, int page, int line, byte[] data, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            // The payload is 4 address bytes followed by one 128-byte chunk.
            byte[] payload = new byte[writeSize + 4];
            UInt32 localBytesAddress = Convert.ToUInt32((block * 8192) + (page * 512) + (line * 64) & 0xFFFFFFFF);
            byte[] localBytes = BitConverter.GetBytes(localBytesAddress);

            //Start address.
            for (int i = 0; i < 3; i++)
            {
                payload[i] = localBytes[i];
            }

            // Data shorter than 128 bytes is padded with 0xFF, and longer data is cut to its first
            // 128 bytes.
            if (data.Length < writeSize)
            {
                //Bytes to write.
                for (int i = 0; i < data.Length; i++)
                {
                    payload[i + 4] = data[i];
                }

                for (int i = data.Length; i < writeSize; i++)
                {
                    payload[i + 4] = 0xFF;
                }
            }
            else
            {
                //Bytes to write.
                for (int i = 0; i < writeSize; i++)
                {
                    payload[i + 4] = data[i];
                }
            }

            return _prepareLadiesCommand(0xA1, payload);
        }

        //Read Registers Empty Only.
        protected virtual byte[] _ReadRegistersReadOnly(int page, int line, int bytesToRead, out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            byte[] payload = new byte[6];
            byte[] localBytes;
            UInt32 localBytesAddress;
            UInt32 pageAddress = (UInt32)(page & 0x0F);
            UInt32 lineAddress = (UInt32)(line & 0x0F);

            pageAddress = pageAddress << 4;
            // This form carries no block number, only page and line, packed as page × 16 + line.
            localBytesAddress = pageAddress + lineAddress;

            //Start address
            localBytes = BitConverter.GetBytes(localBytesAddress);
            for (int i = 0; i < 4; i++)
            {
                payload[i] = localBytes[i];
            }

            //Bytes to read.
            if (bytesToRead < 0)
            {
                bytesToRead = 0;
            }
            else if (bytesToRead > 0xFFFF)
            {
                bytesToRead = 0xFFFF;
            }
            localBytes = BitConverter.GetBytes((UInt32)bytesToRead);
            for (int i = 0; i < 2; i++)
            {
                payload[i + 4] = localBytes[i];
            }

            return _prepareLadiesCommand(0xA2, payload);
        }

        //Erase All Registers.
        protected virtual byte[] _EraseAllRegistersReadWrite(out int responseTypeEnumeration, out int minimumBytesToExpect)
        {
            responseTypeEnumeration = 0x06;
            minimumBytesToExpect = 10;
            return _prepareLadiesCommand(0xA3, null);
        }

        #endregion

    }
}
