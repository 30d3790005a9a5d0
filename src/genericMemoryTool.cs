/*
 * Holds the shared state of a memory-tool data logger: device identity, memory layout and table
 * addresses, capability and table-integrity flags, job, history and diagnostics lists,
 * live-sampling state and serial-port settings. Both constructors go through initialization(),
 * which overwrites most field initializers with zeros, empty collections, -1 table addresses and
 * false flags, then loads the current draw files. The full constructor also stores the sampling
 * buffer size, retry count and wait time, builds the serial port at one baud rate and wires the
 * caller's callbacks into private events. The protected set... helpers forward to those events and
 * do nothing, or return false, when no handler is set. shallowCopy and deepCopy clone the object,
 * and deepCopy rebuilds the lists and several owned objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Diagnostics;
using System.Timers;

namespace Gateway.Device_Classes.Memory_Tools;
/// <summary>
/// A base class for memory tool data loggers
/// </summary>
public partial class genericMemoryTool
{
    #region Initialization variables

    // Shared methods

    // Methods for manipulating strings and other common functions
    protected commonUtils myCommonUtils = new commonUtils();

    // Set the English-Canada culture info (this is important for timestamping, so that the date is not emitted in the terrible US-Canada hybrid format ("MM/dd/yyyy")
    /// <summary>
    /// Culture for numeric text in the identity block. Parsing and writing both use it, so the
    /// stored form does not depend on the PC's regional settings.
    /// </summary>
    protected CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

    // Methods used for type conversion
    protected typeConversion myTypeConversion = new typeConversion();

    // Methods used for units conversions
    protected unitConversion myUnitConversion = new unitConversion();

    // Checksum methods
    protected checksum myChecksum = new checksum();

    /// <summary>
    /// Both objects are replaced with fresh instances at the start of initialization(), so anything
    /// assigned before construction finishes is discarded.
    /// </summary>
    public deviceInfoObject deviceInfo = new deviceInfoObject();
    public calibrationObject calibrationInfo = new calibrationObject();

    // The data delimiter is a comma by default.
    //The user has the option to set the delimiter character to a DSV character of their choice
    protected string dsvDelimeter = ",";

    // A list of the potential current draw files
    private ArrayList currentDrawFilesList;

    /// <summary>
    /// Only the full constructor creates the port; after the default constructor this stays null.
    /// </summary>
    protected SerialPort mainSerialPort;

    /// <summary>
    /// Forced to 0 during initialization when the device is not dat file compatible.
    /// Selects the conversion in updateToolHistoryRealCounts: 1 for calculate_WaveCal, any
    /// other value for calculate_PolyCal.
    /// </summary>
    protected int algorithmSelectionIndex = 0; //switches for custom alg
    /// <summary>
    /// These initializers run before the constructor body, and initialization() then sets deviceID,
    /// model, firmwareDateEncoding, firmwareDate and boardType again, so after construction they
    /// hold the arguments passed to it, not these literals.
    /// </summary>
    protected int deviceID = 0x00;
    protected int model = 0x01;
    protected int firmwareDateEncoding = 20151006;
    protected DateTime firmwareDate = new DateTime(2015, 10, 6);
    protected ulong sampleCapacity;
    protected string boardType = "NXP121";

    // Memory layout
    protected int numberOfChips = 0x00;
    protected int numberOfSectors = 0x00;
    protected int numberOfBlocks = 0x00;
    protected int numberOfPages = 0x00;
    protected int numberOfLines = 0x00;
    /// <summary>
    /// blockSize, pageSize, lineSize, eepromSize, dataStartBlock and the counts above are all reset
    /// to 0 by initialization(), so these initial values do not survive construction.
    /// </summary>
    protected int blockSize = 1024;
    protected int pageSize = 1024;
    protected int lineSize = 64;
    protected int eepromSize = 512; //this is automatically detected in eepromInitialization()
    protected int dataStartBlock = 0x0004;
    protected int toolDataSector;
    protected int eraseBlockChunk;
    protected int totalSamplesPerBlock;

    // Table block addresses
    protected int badBlockTable_BlockAddress;
    protected int calibrations_BlockAddress;
    protected int programInfo_BlockAddress;
    protected int deviceInfo_BlockAddress;
    protected int toolHistory_BlockAddress;
    protected int jobStartTime_BlockAddress;
    protected int memoryMode_BlockAddress;

    protected int pressureFilter;
    protected int temperatureFilter;
    protected int pressureGain;
    protected int temperatureGain;

    // Sampling and programming limits
    protected double timeIncrement;
    protected ulong maximumIntervalDuration;
    protected double minimumSampleRate;
    protected uint maximumSampleRate;
    /// <summary>
    /// initialization() resets these four limits to 0; the eeprom comments describe later
    /// detection, not the value at construction.
    /// </summary>
    protected int maximumPreAutoStartSampleRate = 1024;
    protected int programStepSize = 16;
    protected int numberOfProgramSteps = 10; //subject to override by eeprom auto-detect
    protected int maximumTriggersPerStep = 10; //subject to override by eeprom auto-detect

    /// <summary>
    /// Starts empty after initialization(), unlike triggerUnitsDictionary, which is filled there
    /// with three entries.
    /// </summary>
    protected Dictionary<string, int> triggerTypesDictionary; //subject to override by eeprom auto-detect
    private Dictionary<string, int> triggerUnitsDictionary;

    protected int sampleLength;
    protected int dataBlockHeaderLength;
    protected int voltageSampleCount;

    // Formatting
    protected int formatSectorTime;
    protected int formatTimeOut;
    protected int formatSuccessCounter;
    protected int formatFailCounter;
    protected bool formatOperationComplete;
    protected bool formatOperationSuccess;
    protected int formatResponses;

    // Device capability flags
    protected bool badBlockTableFlag;
    /// <summary>
    /// The true here is overwritten with false by initialization(), which both constructors call.
    /// </summary>
    protected bool accessiableEEPROM = true; //this is automatically detected in eepromInitialization()
    protected bool toolHistoryFlag = false;
    protected bool jobStartTimeFlag = false;
    protected bool diagnosticsFlag = false;
    protected bool formatRepliesFlag_Counter;
    protected bool formatRepliesFlag_Boolean;
    protected bool sroFlag = false; //this is automatically detected in eepromInitialization()
    protected bool variableSamplingFlag = true;
    protected bool totalLogTimeFlag;
    protected bool memoryModeFlag = false;
    protected bool datFileCompatible = true;
    protected bool coefficientFileCompatible = false;
    protected bool coefficientLock = false;
    protected bool voltageFileFlag = false;
    protected bool deviceSamplingRunTimeFlag;
    protected bool autoStartFlag;
    protected bool eepromCalibrationTrigger; //new auto type on legacy tool
    protected bool localJobProgramFlag;
    protected bool testAutoStartFlag = false;

    // Tool history
    /// <summary>
    /// Width in bytes of each stored count in a history record; it must be 1 to 4 to fit the
    /// 4-byte buffer.
    /// </summary>
    protected int rawPressureSampleSize_ToolHistory;
    protected int rawTemperatureSampleSize_ToolHistory;
    /// <summary>
    /// Reset to 0 by initialization(), so 512 does not survive construction.
    /// </summary>
    protected int maximumToolHistoryEntries = 512;

    // Jobs
    protected List<job> jobList;
    protected int totalJobBlocks;
    public string totalLogTime;

    /// <summary>
    /// deepCopy copies this list of lists value by value, so the copy never shares an inner list
    /// with the original.
    /// </summary>
    protected List<List<int>> chipSetList;
    protected int chipSelectIndex;
    protected int memoryCapacityDivider_Backup;
    /// <summary>
    /// Set to null by initialization(); deepCopy leaves the copy pointing at the same array as the
    /// original.
    /// </summary>
    protected bool[] mainBadBlockTable;

    public deviceSettings deviceSettings;
    public genericCurrentDrawFile currentDrawFile;

    // Table integrity
    protected bool badBlockTablePrimaryOK;
    protected bool badBlockTableBackupOK;
    protected bool badBlockTableMirrored;
    protected bool calibrationBlockPrimaryOK;
    protected bool calibrationBlockBackupOK;
    protected bool calibrationBlockMirrored;
    protected bool calibrationsEEPROMOK;
    protected bool programBlockPrimaryOK;
    protected bool programBlockBackupOK;
    protected bool programBlockMirrored;
    protected bool deviceInformationBlockPrimaryOK;
    protected bool deviceInformationBlockBackupOK;
    protected bool deviceInformationBlockMirrored;
    protected bool toolHistoryBlockPrimaryOK;
    protected bool toolHistoryBlockBackupOK;
    protected bool toolHistoryBlockMirrored;

    // Calibration and overrating
    public int calibrationExpirationDays;
    public bool calibrationExpired;
    public double pressureOverratingTolerance;
    public double temperatureOverratingTolerance;
    public bool maxTemperatureExceeded;
    public bool maxPressureExceeded;

    // Diagnostics
    protected bool test_RealTimeClock;
    protected bool test_AtoDConverter;
    protected List<diagnosticObject> diagnosticsList;
    protected List<diagnosticObject> diagnosticsTestsList;

    /// <summary>
    /// initialization() never assigns these two lists, so they start null; deepCopy turns a null
    /// list into an empty one in the copy.
    /// </summary>
    protected List<historyEntry> toolHistoryList;
    protected List<double> jobStartTimeList;
    protected List<int> jobStartTimeBlockSet;

    // Live data sampling
    private string dataSamplingFilename;
    private bool writeDataSampleToFile;
    private DateTime dataSamplingStartTime;
    private calibrationObject samplingCalibrationInfo;
    private dataFileSettings dataSamplingSettings;
    private bool enableRawDataSampling;
    private sample currentDataSample;
    protected int samplingCountBufferSize;
    private int samplingBufferIndex;
    private double samplingPreviousDeviceRunTime;
    private double samplingPreviousPressureRawCounts;
    private double samplingPreviousTemperatureRawCounts;
    /// <summary>
    /// Written with its namespace because both System.Timers and System.Windows.Forms are imported
    /// and both declare a Timer type, so the short name would be ambiguous.
    /// </summary>
    private System.Timers.Timer samplingTimer;
    private bool samplingOn = false;

    // Communication
    protected byte[] globalRecieveBuffer;
    protected string mostRecentCommunicationFailureMessage;
    protected int responseTypeEnumeration;
    protected int maxMessageRetries;
    protected double responseWaitTime;
    protected int[] communicationBaudRates;
    protected int communicationBaudRate;

    /// <summary>
    /// deepCopy does not rebuild this stopwatch or the byte and message lists below, so a copy and
    /// its original share the same instances.
    /// </summary>
    protected Stopwatch elapsedTimeStopwatch = new Stopwatch();
    protected bool comPortReceiveBusy = false;
    protected bool recState = false;
    protected bool ackState = false;
    protected bool initialRTCResponseRecieved = false;
    protected int sequenceNumber = 0;
    protected List<byte> globalTempList = new List<byte>();
    protected List<string> receiveMessageStatusList = new List<string>();
    protected int bytesToExpect = 0;

    /// <summary>
    /// Read-only view of the last failure text; initialization() sets it to an empty string, so it
    /// reads empty until a failure message is stored.
    /// </summary>
    public string MostRecentCommunicationFailureMessage
    {
        get
        {
            return mostRecentCommunicationFailureMessage;
        }
    }

    #endregion

    #region Device Info and Calibrations

    /// <summary>
    /// MemberwiseClone copies each field, so every reference field, including the serial port, the
    /// lists and the event delegates, is shared, and changing a list through either object changes
    /// it for both.
    /// </summary>
    public genericMemoryTool shallowCopy()
    {
        return (genericMemoryTool)this.MemberwiseClone();
    }

    // Return a copy of all the data.
    public genericMemoryTool deepCopy()
    {
        genericMemoryTool objCopy = (genericMemoryTool)this.MemberwiseClone();
        // DateTime is a value type and is already copied by MemberwiseClone; rebuilding it from
        // Year, Month and Day keeps only the date, so a value holding 14:30 comes back at
        // midnight.
        objCopy.firmwareDate = new DateTime(this.firmwareDate.Year, this.firmwareDate.Month, this.firmwareDate.Day);

        //device info object and all of its contents.
        objCopy.deviceInfo = new deviceInfoObject();
        objCopy.deviceInfo = this.deviceInfo.deepCopy();

        // When calibrationInfo is null, the copy keeps the null that MemberwiseClone already
        // placed there.
        if (calibrationInfo != null)
        {
            objCopy.calibrationInfo = calibrationInfo.deepCopy();
        }
        else
        {
            // No Calibrations
        }

        // Only the list is new. Each job is added as stored, without a deepCopy call, so if job is
        // a reference type, both tools see the same job instances. jobList must be non-null here;
        // initialization() gives it an empty list.
        objCopy.jobList = new List<job>();
        for (int i = 0; i < jobList.Count; i++)
        {
            objCopy.jobList.Add(jobList[i]);
        }

        objCopy.chipSetList = new List<List<int>>();
        if (chipSetList != null)
        {
            for (int i = 0; i < chipSetList.Count; i++)
            {
                objCopy.chipSetList.Add(new List<int>());
                // A null inner list becomes an empty list in the copy rather than null, so code
                // reading the copy can iterate every entry.
                if (chipSetList[i] != null)
                {
                    for (int j = 0; j < chipSetList[i].Count; j++)
                    {
                        objCopy.chipSetList[i].Add(chipSetList[i][j]);
                    }
                }
            }
        }
        else
        {
            // Techinically impossible but included just in case...
        }

        // As with jobList, the entries are added as stored, so only the list itself is independent
        // of the original.
        objCopy.toolHistoryList = new List<historyEntry>();
        if (toolHistoryList != null)
        {
            for (int i = 0; i < toolHistoryList.Count; i++)
            {
                objCopy.toolHistoryList.Add(toolHistoryList[i]);
            }
        }
        else
        {
            // No Tool History
        }

        objCopy.jobStartTimeList = new List<double>();
        if (jobStartTimeList != null)
        {
            for (int i = 0; i < jobStartTimeList.Count; i++)
            {
                objCopy.jobStartTimeList.Add(jobStartTimeList[i]);
            }
        }
        else
        {
            // No Job Start Times
        }

        // initialization() sets jobStartTimeBlockSet to null, so on a freshly built tool the copy
        // gets an empty list here instead of null.
        objCopy.jobStartTimeBlockSet = new List<int>();
        if (jobStartTimeBlockSet != null)
        {
            for (int i = 0; i < jobStartTimeBlockSet.Count; i++)
            {
                objCopy.jobStartTimeBlockSet.Add(jobStartTimeBlockSet[i]);
            }
        }
        else
        {
            // No Job Start Times
        }

        // Unlike calibrationInfo and currentDrawFile, a null deviceSettings does not stay null:
        // the copy receives a new default deviceSettings instead.
        objCopy.deviceSettings = new deviceSettings();
        if (deviceSettings != null)
        {
            objCopy.deviceSettings = deviceSettings.deepCopy();
        }

        // A null currentDrawFile stays null in the copy through MemberwiseClone. The serial port,
        // the event delegates and arrays such as mainBadBlockTable and communicationBaudRates are
        // never rebuilt, so the copy shares them with the original.
        if (currentDrawFile != null)
        {
            objCopy.currentDrawFile = currentDrawFile.deepCopy();
        }

        return objCopy;
    }

    #endregion

    #region Delegates and events

    /// <summary>
    /// Forwards text to the serial-port message callback; after the default constructor no handler
    /// is set, and the text is dropped.
    /// </summary>
    protected void setDebugText(string text)
    {
        if (SerialPortMessageCallBack != null)
        {
            SerialPortMessageCallBack(text);
        }
        else
        {
            // No SerialPort Message Call Back
        }
    }

    public delegate void SerialPortMessageCallBackEventHandler(string text);

    /// <summary>
    /// Private event assigned with = in the full constructor, so it holds exactly the one delegate
    /// built from the caller's Action.
    /// </summary>
    private event SerialPortMessageCallBackEventHandler SerialPortMessageCallBack;

    public delegate void MessageBoxShowCallBackEventHandler(string text, int messageType);
    private event MessageBoxShowCallBackEventHandler MessageBoxShowCallBack;

    protected void setMessageBoxMessageText(string text, int messageType)
    {
        if (MessageBoxShowCallBack != null)
        {
            MessageBoxShowCallBack(text, messageType);
        }
        else
        {
            // No MessageBoxShow Call Back
        }
    }

    public delegate bool MessageBoxShow_PromptResponseCallBackEventHandler(string text, int messageType);

    private event MessageBoxShow_PromptResponseCallBackEventHandler MessageBoxShow_PromptResponseCallBack;

    /// <summary>
    /// When no handler is set, the result is false, so callers cannot tell a declined prompt from a
    /// tool built without callbacks.
    /// </summary>
    protected bool setMessageBoxMessage_PromptResponseText(string text, int messageType)
    {
        if (MessageBoxShow_PromptResponseCallBack != null)
        {
            return MessageBoxShow_PromptResponseCallBack(text, messageType);
        }
        else
        {
            // No MessageBoxShow Call Back
            return false;
        }
    }

    public delegate void SetToolStripStatusCallBackEventHandler(string toolStripLabelText, int toolStripLabelColorIndex);

    private event SetToolStripStatusCallBackEventHandler SetToolStripStatusCallBack;

    /// <summary>
    /// Same forwarding pattern as the helpers above; with no handler the call does nothing.
    /// </summary>
    protected void setToolStripStatus(string toolStripLabelText, int toolStripLabelColorIndex)
    {
        if (SetToolStripStatusCallBack != null)
        {
            SetToolStripStatusCallBack(toolStripLabelText, toolStripLabelColorIndex);
        }
    }

    /// <summary>
    /// Set only by the full constructor; after the default constructor, this event and the three
    /// below stay null.
    /// </summary>
    public delegate void UpdateProgressBarCallBackEventHandler(int newValue);

    private event UpdateProgressBarCallBackEventHandler UpdateProgressBarCallBack;

    public delegate void UpdateDownloadJobListDataGridCallBackEventHandler(job j);

    private event UpdateDownloadJobListDataGridCallBackEventHandler UpdateDownloadJobListDataGridCallBack;

    public delegate void UpdateDiagnosticsTestsDataGridCallBackEventHandler();

    private event UpdateDiagnosticsTestsDataGridCallBackEventHandler UpdateDiagnosticsTestsDataGridCallBack;

    public delegate void DataSampleReceivedCallBackEventHandler(sample sampleReceived);

    private event DataSampleReceivedCallBackEventHandler DataSampleReceivedCallBack;

    public delegate void EndDataLoggingCallBackEventHandler();

    private event EndDataLoggingCallBackEventHandler EndDataLoggingCallBack;

    #endregion

    #region Initialization

    /// <summary>
    /// Puts every field into a known blank state. It zeroes sizes and limits, sets table addresses
    /// to -1, creates empty collections, starts the integrity flags at true and most capability
    /// flags at false, then loads the current draw files last. Both constructors call it before
    /// anything else touches the object.
    /// </summary>
    private void initialization(int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance)
    {
        deviceInfo = new deviceInfoObject();
        calibrationInfo = new calibrationObject();

        // datFileCompatible is read here before it is reset to true further down, so this branch
        // sees the value the field held on entry. Both constructors pass 0 for
        // algorithmSelectionIndex, so either branch leaves 0.
        if (this.datFileCompatible == false)
        {
            // Device has no different equations
            this.algorithmSelectionIndex = 0;
        }
        else
        {
            // Device has one or more different equations
            this.algorithmSelectionIndex = algorithmSelectionIndex;
        }

        this.calibrationExpirationDays = calibrationExpirationDays;

        this.pressureOverratingTolerance = pressureOverratingTolerance;
        this.temperatureOverratingTolerance = temperatureOverratingTolerance;

        this.deviceID = deviceID;
        this.model = model;
        this.firmwareDateEncoding = firmwareDateEncoding;
        // FromOADate reads the integer as an OLE Automation day count. The constructors pass 0,
        // which yields the zero point of that scale, not the yyyymmdd-style value of the field
        // initializer.
        this.firmwareDate = System.DateTime.FromOADate(firmwareDateEncoding);
        this.boardType = "";
        this.numberOfChips = 0;
        this.numberOfSectors = 0;
        this.numberOfBlocks = 0;
        this.numberOfPages = 0;
        this.numberOfLines = 0;
        this.blockSize = 0;
        this.pageSize = 0;
        this.lineSize = 0;
        this.eepromSize = 0;
        this.dataStartBlock = 0;
        this.toolDataSector = 0;
        this.eraseBlockChunk = 0;
        this.totalSamplesPerBlock = 0;

        this.pressureFilter = 0;
        this.temperatureFilter = 0;
        this.pressureGain = 0;
        this.temperatureGain = 0;
        this.badBlockTable_BlockAddress = -1;        // -1 is an improbable number and is used as the kill switch for the existence of the tables.
        this.calibrations_BlockAddress = -1;
        this.programInfo_BlockAddress = -1;
        this.deviceInfo_BlockAddress = -1;
        this.toolHistory_BlockAddress = -1;
        this.jobStartTime_BlockAddress = -1;
        this.memoryMode_BlockAddress = -1;

        this.timeIncrement = 1;
        this.minimumSampleRate = 0;
        this.maximumSampleRate = 0;
        this.maximumPreAutoStartSampleRate = 0;
        this.programStepSize = 0;
        this.numberOfProgramSteps = 0;
        this.maximumTriggersPerStep = 0;

        this.triggerTypesDictionary = new Dictionary<string, int>();
        // Add throws ArgumentException on a duplicate key, so the three resource strings added
        // below must differ. Each display name maps to 0, 1 or 2.
        this.triggerUnitsDictionary = new Dictionary<string, int>();

        // Manual database entry
        this.triggerUnitsDictionary.Add(Gateway.languageResource.str_Hours, 0);
        this.triggerUnitsDictionary.Add(Gateway.languageResource.str_psi, 1);
        this.triggerUnitsDictionary.Add(Gateway.languageResource.str_CelsiusAbbr, 2);

        this.sampleLength = 0;
        this.dataBlockHeaderLength = 0;
        this.voltageSampleCount = 0;

        this.formatSectorTime = 1;
        this.rawPressureSampleSize_ToolHistory = 0;
        this.rawTemperatureSampleSize_ToolHistory = 0;
        this.maximumToolHistoryEntries = 0;

        this.chipSetList = new List<List<int>>();
        this.jobList = new List<job>();
        this.mainBadBlockTable = null;
        this.totalJobBlocks = 0;
        this.chipSelectIndex = 0;
        this.memoryCapacityDivider_Backup = 1;

        // deviceSettings starts as a new object while currentDrawFile starts null; deepCopy treats
        // the two differently when they are null.
        this.deviceSettings = new deviceSettings();
        this.currentDrawFile = null;
        this.totalLogTime = "";
        this.mostRecentCommunicationFailureMessage = "";

        this.diagnosticsList = new List<diagnosticObject>();
        this.diagnosticsTestsList = new List<diagnosticObject>();

        // Failures can occur later on in initialization
        this.badBlockTablePrimaryOK = true;
        this.badBlockTableBackupOK = true;
        this.badBlockTableMirrored = true;

        this.calibrationBlockPrimaryOK = true;
        this.calibrationBlockBackupOK = true;
        this.calibrationBlockMirrored = true;

        this.calibrationsEEPROMOK = true;

        this.programBlockPrimaryOK = true;
        this.programBlockBackupOK = true;
        this.programBlockMirrored = true;

        this.deviceInformationBlockPrimaryOK = true;
        this.deviceInformationBlockBackupOK = true;
        this.deviceInformationBlockMirrored = true;

        this.toolHistoryBlockPrimaryOK = true;
        this.toolHistoryBlockBackupOK = true;
        this.toolHistoryBlockMirrored = true;
        // ~

        this.badBlockTableFlag = true;
        // Starting with accessiableEEPROM false also overrides its true field initializer, so
        // EEPROM support must be set again after construction.
        this.accessiableEEPROM = false;                          // Assume it's NOT accessible until I can prove otherwise. This allows the autoloading from EEPROM functionality
                                                                //      to be cleanly left out for devices without EEPROM
        this.memoryModeFlag = false;
        this.toolHistoryFlag = false;
        this.jobStartTimeFlag = false;

        this.diagnosticsFlag = false;

        this.formatRepliesFlag_Counter = false;
        this.formatRepliesFlag_Boolean = false;

        // Reset after the check near the top of this method, so the value read there is the one
        // from before this call.
        this.datFileCompatible = true;
        this.coefficientFileCompatible = false;
        this.coefficientLock = false;
        this.totalLogTimeFlag = false;
        this.sroFlag = false;
        this.variableSamplingFlag = false;
        this.voltageFileFlag = false;
        this.deviceSamplingRunTimeFlag = false;

        // For externally logging devices

        this.autoStartFlag = false;

        this.eepromCalibrationTrigger = false;

        this.localJobProgramFlag = false;

        // Left null while jobStartTimeList and toolHistoryList are not touched at all; deepCopy
        // turns any of the three into an empty list.
        this.jobStartTimeBlockSet = null;

        this.testAutoStartFlag = false;

        //Live Data Sampling variables. Not to be confused with our concept of "events"

        this.dataSamplingFilename = "";   //Where to save the new live data sampling file to.
        this.writeDataSampleToFile = false; //Whether the data sampling file should be saved.

        // DateTime.FromOADate(0) gives the zero point of the OLE Automation scale, used as the
        // start time before any sampling has begun.
        this.dataSamplingStartTime = DateTime.FromOADate(0);
        this.samplingCalibrationInfo = null;
        this.dataSamplingSettings = new dataFileSettings(0, 0, 0, 0, 0);
        this.enableRawDataSampling = true;

        // Sized from samplingCountBufferSize, so that field must be set before this method runs.
        // The full constructor sets it first; with the default constructor it is still 0.
        this.currentDataSample = new sample(this.samplingCountBufferSize);
        this.samplingBufferIndex = 0;
        // The previous run time and raw counts start at -1, not 0, which is a value the real
        // readings are not set to here.
        this.samplingPreviousDeviceRunTime = -1;
        this.samplingPreviousPressureRawCounts = -1;
        this.samplingPreviousTemperatureRawCounts = -1;

        this.calibrationExpired = false;
        this.maxPressureExceeded = false;
        this.maxTemperatureExceeded = false;

        this.test_RealTimeClock = false;
        this.test_AtoDConverter = false;

        // Runs after currentDrawFile has been set to null and every other field reset, so it works
        // on a fully blank object.
        loadCurrentDrawFiles();
    }

    #endregion

    #region Construction and destruction

    // Default constructor
    public genericMemoryTool()
    {
        // Leaves mainSerialPort, communicationBaudRates and every callback event null, and
        // samplingCountBufferSize at 0, so the forwarding helpers do nothing and the prompt helper
        // returns false.
        this.initialization(0, 0, 0, 0, 0, 0, 0);
    }

    // Constructor with debuging component
    public genericMemoryTool(Action<string> serialPortMessageCallBack, Action<string, int> messageBoxShowCallBack, Func<string, int, bool> messageBoxShow_PromptResponseCallBack, Action<string, int> setToolStripStatusCallBack, Action<int> updateProgressBarCallBack, Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack, Action endDataLoggingCallBack, int maxMessageRetries, double responseWaitTime, int samplingCountBufferSize)
    {
        // Must come before initialization(), which uses this size to build currentDataSample.
        this.samplingCountBufferSize = samplingCountBufferSize;

        this.initialization(0, 0, 0, 0, 0, 0, 0);
        // Only one rate is offered, so communicationBaudRate starts at 115200.
        this.communicationBaudRates = new int[] { 115200 };
        this.communicationBaudRate = this.communicationBaudRates[0];
        // Stored as given; nothing here checks that the retry count or wait time is positive.
        this.maxMessageRetries = maxMessageRetries;
        this.responseWaitTime = responseWaitTime;

        // The port is configured here but not opened, and no PortName is set.
        mainSerialPort = new SerialPort();

        #region Port settings

        // The port opens at the one offered rate; a communicationBaudRate of 1 makes _sendData
        // scan the offered rates before each write.
        mainSerialPort.BaudRate = this.communicationBaudRates[0];
        // 8 data bits, no parity, one stop bit and no handshake; both sides must use the same
        // framing.
        mainSerialPort.DataBits = 8;
        mainSerialPort.DiscardNull = false;
        mainSerialPort.Handshake = Handshake.None;
        mainSerialPort.Parity = Parity.None;
        mainSerialPort.ParityReplace = 0x3f;
        mainSerialPort.ReadBufferSize = 10000;
        // A timeout of -1 is SerialPort.InfiniteTimeout, so reads and writes wait with no time
        // limit.
        mainSerialPort.ReadTimeout = -1;
        // With a threshold of 1, DataReceived is raised as soon as any byte arrives, so the
        // handler can see a message in several pieces.
        mainSerialPort.ReceivedBytesThreshold = 1;
        mainSerialPort.RtsEnable = false;
        mainSerialPort.StopBits = StopBits.One;
        mainSerialPort.WriteBufferSize = 2048;
        mainSerialPort.WriteTimeout = -1;

        // SerialPort raises DataReceived on a secondary thread, not the UI thread, so the handler
        // runs alongside the calling code.
        mainSerialPort.DataReceived += new SerialDataReceivedEventHandler(_mainSerialPort_DataReceived);

        // DebugMessageCallBack
        SerialPortMessageCallBack = new SerialPortMessageCallBackEventHandler(serialPortMessageCallBack);

        // MessageBoxShowCallBack
        MessageBoxShowCallBack = new MessageBoxShowCallBackEventHandler(messageBoxShowCallBack);

        // MessageBoxShow_PromptResponseCallBack
        MessageBoxShow_PromptResponseCallBack = new MessageBoxShow_PromptResponseCallBackEventHandler(messageBoxShow_PromptResponseCallBack);

        // SetToolStipStatusCallBack
        SetToolStripStatusCallBack = new SetToolStripStatusCallBackEventHandler(setToolStripStatusCallBack);

        // Like the assignments above, = replaces any earlier handler, so each private event ends
        // up holding the one callback passed to this constructor.
        UpdateProgressBarCallBack = new UpdateProgressBarCallBackEventHandler(updateProgressBarCallBack);

        UpdateDownloadJobListDataGridCallBack = new UpdateDownloadJobListDataGridCallBackEventHandler(updateDownloadJobListDataGridCallBack);

        UpdateDiagnosticsTestsDataGridCallBack = new UpdateDiagnosticsTestsDataGridCallBackEventHandler(updateDiagnosticsTestsDataGridCallBack);

        DataSampleReceivedCallBack = new DataSampleReceivedCallBackEventHandler(dataSampleReceivedCallBack);

        EndDataLoggingCallBack = new EndDataLoggingCallBackEventHandler(endDataLoggingCallBack);

        #endregion
    }

    #endregion
}
