/*
 * Holds the main form's shared settings and runtime state, mostly as properties over private
 * fields, some of which are declared in other parts of the partial class. A few setters do more
 * than store a value. The time-filter index also switches the time filter on or off. The pressure
 * and temperature tolerance setters recompute the connected memory tool's overrating tolerance.
 * Other properties read and write straight through to the memory tool and keep no local copy. The
 * constructor builds the designer controls first, then the helper objects, and last the
 * genericMemoryTool that everything forwarding to connectedMemoryTool depends on.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Resources;


using System.Management;
using System.Windows.Forms.DataVisualization.Charting;


using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Designer container for components. It starts null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only a getter is exposed in this file, so the flag stays false unless other code in the
        /// class assigns the field.
        /// </summary>
        private bool superUser = false;
        public bool SuperUser { get { return superUser; } }

        private bool unlock_EraseToolHistory = false;
        public bool Unlock_EraseToolHistory { get { return unlock_EraseToolHistory; } }

        private bool unlock_EraseBlock = false;
        public bool Unlock_EraseBlock { get { return unlock_EraseBlock; } }

        private bool disable_LowPressureIndicator = false;
        public bool Disable_LowPressureIndicator { get { return disable_LowPressureIndicator; } }

        /// <summary>
        /// A public field, not a property, defaulting to a comma. Any holder of the form can change
        /// it directly, with no setter logic in between.
        /// </summary>
        public string dsvDelimeter = ",";

        private bool writeDebugTextFile = true;
        public bool WriteDebugTextFile { get => writeDebugTextFile; set => writeDebugTextFile = value; }

        public string DebugFilename { get => debugFilename; set => debugFilename = value; }

        public bool ShowJobMemoryLocation { get => showJobMemoryLocation; set => showJobMemoryLocation = value; }

        /// <summary>
        /// Starts true and is exposed read-only through EnableConnect further down.
        /// </summary>
        private bool enableConnect = true;

        private bool controlsDisabled = false;
        public bool ControlsDisabled { get { return controlsDisabled; } }

        public double ResponseWaitTime { get { return responseWaitTime; } }

        public double LowPressureLimit { get { return lowPressureLimit; } }

        private int globalComPortNumber = 0;
        public int GlobalComPortNumber { get { return globalComPortNumber; } }

        /// <summary>
        /// Starts at 1. The constructor below does not pass it to the memory tool.
        /// </summary>
        private int communicationBaudRate = 1;

        private bool memoryDeviceConnected = false;
        public bool MemoryDeviceConnected { get { return memoryDeviceConnected; } }

        /// <summary>
        /// Starts at 1. Its value at construction time is copied into the genericMemoryTool
        /// constructor call, so later changes to this field do not change that argument.
        /// </summary>
        private int maxMessageRetries = 1;
        public int MaxMessageRetries { get { return maxMessageRetries; } }

        /// <summary>
        /// A new Stopwatch is created stopped, so it measures nothing until Start is called on it.
        /// </summary>
        private Stopwatch elapsedTimeStopwatch = new Stopwatch();

        public bool FormatInProgress { get { return formatInProgress; } }

        private bool samplingOn = false;
        /// <summary>
        /// Defaults to true and is exposed read-only as SamplingRealCounts.
        /// </summary>
        private bool samplingRealCounts = true;

        public bool EnableDebugWindow { get => enableDebugWindow; set => enableDebugWindow = value; }

        public bool EnableWriteToolHistory { get => enableWriteToolHistory; set => enableWriteToolHistory = value; }

        public bool EnableDeviceVerification { get => enableDeviceVerification; set => enableDeviceVerification = value; }

        public bool DisplaySecondaryProgressBar { get => displaySecondaryProgressBar; set => displaySecondaryProgressBar = value; }

        public int GlobalPressureNP_backup { get { return globalPressureNP_backup; } }
        public int GlobalPressureNT_backup { get { return globalPressureNT_backup; } }

        public int GlobalTemperatureNP_backup { get { return globalTemperatureNP_backup; } }
        public int GlobalTemperatureNT_backup { get { return globalTemperatureNT_backup; } }

        public bool CalibrationFileOnGauge { get => calibrationFileOnGauge; set => calibrationFileOnGauge = value; }

        /// <summary>
        /// Stores nothing on the form. Reads and writes go to connectedMemoryTool, so it only works
        /// once the constructor has created that tool.
        /// </summary>
        public int AlgorithmSelectionIndex { get => connectedMemoryTool.AlgorithmSelectionIndex; set => connectedMemoryTool.AlgorithmSelectionIndex = value; }

        public bool ApplyTimeCorrection { get => applyTimeCorrection; set => applyTimeCorrection = value; }

        public bool AutoThreshold { get => autoThreshold; set => autoThreshold = value; }

        public int FileFormatSelectionIndex { get => fileFormatSelectionIndex; set => fileFormatSelectionIndex = value; }

        public int TimeFormatSelectionIndex { get => timeFormatSelectionIndex; set => timeFormatSelectionIndex = value; }

        public bool EnableTimeFilter { get { return enableTimeFilter; } }

        public uint DecimalPlaces { get => decimalPlaces; set => decimalPlaces = value; }

        public bool EncodeDataFile { get => encodeDataFile; set => encodeDataFile = value; }

        /// <summary>
        /// Setting this index also decides whether time filtering is enabled. Index 0 disables it,
        /// and any other value, negative ones included, enables it. For example, setting 2 sets
        /// enableTimeFilter to true and then stores 2. EnableTimeFilter has no setter, so this
        /// property is the only way shown here to change that flag.
        /// </summary>
        public int TimeFilterSelectionIndex {
            get => timeFilterSelectionIndex;
            set
            {
                // The flag is derived before the index is stored, so both are updated together on
                // every set, even when the same value is assigned again.
                switch (value)
                {
                    case 0: enableTimeFilter = false; break;
                    default: enableTimeFilter = true; break;
                }
                timeFilterSelectionIndex = value;
            }
        }

        public int TimeFilterToleranceSecondsValue { get => timeFilterToleranceSecondsValue; set => timeFilterToleranceSecondsValue = value; }

        public int TimeFilterSecondsValue { get => timeFilterSecondsValue; set => timeFilterSecondsValue = value; }

        public bool EnableDataSmoothing { get => enableDataSmoothing; set => enableDataSmoothing = value; }

        public int TimeUnitsSelectionIdex { get => timeUnitsSelectionIdex; set => timeUnitsSelectionIdex = value; }

        public int PressureUnitsSelectionIndex { get => pressureUnitsSelectionIndex; set => pressureUnitsSelectionIndex = value; }

        public double AtmosphericValue { get => atmosphericValue; set => atmosphericValue = value; }

        public int TemperatureUnitsSelectionIndex { get => temperatureUnitsSelectionIndex; set => temperatureUnitsSelectionIndex = value; }

        public bool SamplingRealCounts { get { return samplingRealCounts; } }

        public int ChartHistoryWindow { get => chartHistoryWindow; set => chartHistoryWindow = value; }

        public bool EnableDataSamplingSound { get { return enableDataSamplingSound; } }

        public bool EnableQuickConnect { get { return enableQuickConnect; } }

        /// <summary>
        /// The flag is stored before the recomputation because calculatePressureToleranceValues
        /// reads pressureFullScalePercent. Doing it in the other order would compute with the old
        /// mode.
        /// </summary>
        public bool PressureFullScalePercent {
            get => pressureFullScalePercent;
            set {
                pressureFullScalePercent = value;
                // Passing the member as an out argument writes the result straight into the memory
                // tool. That requires pressureOverratingTolerance to be a field, not a property,
                // on that tool.
                calculatePressureToleranceValues(out connectedMemoryTool.pressureOverratingTolerance);
            }
        }

        /// <summary>
        /// Same pattern as the pressure version: store the mode, then recompute the tool's
        /// temperature overrating tolerance with the new mode.
        /// </summary>
        public bool TemperatureFullScalePercent {
            get => temperatureFullScalePercent;
            set {
                temperatureFullScalePercent = value;
                calculateTemperatureToleranceValues(out connectedMemoryTool.temperatureOverratingTolerance);
            }
        }

        /// <summary>
        /// Changing the factor recomputes the tolerance at once, using whichever mode
        /// PressureFullScalePercent currently holds.
        /// </summary>
        public decimal PressureToleranceFactor {
            get => pressureToleranceFactor;
            set {
                pressureToleranceFactor = value;
                calculatePressureToleranceValues(out connectedMemoryTool.pressureOverratingTolerance);
            }
        }

        /// <summary>
        /// Changing the factor recomputes the temperature tolerance at once, using the current
        /// TemperatureFullScalePercent mode.
        /// </summary>
        public decimal TemperatureToleranceFactor {
            get => temperatureToleranceFactor;
            set {
                temperatureToleranceFactor = value;
                calculateTemperatureToleranceValues(out connectedMemoryTool.temperatureOverratingTolerance);
            }
        }

        /// <summary>
        /// Converts the decimal factor to double. In percent mode it scales the factor by the
        /// calibration's maximum pressure; otherwise the factor itself is the tolerance. For
        /// example, factor 5 with a maximum of 10000 gives 5 / 100 * 10000 = 500 in percent mode,
        /// or 5 in absolute mode. The result reflects the calibration maximum at call time only.
        /// </summary>
        public void calculatePressureToleranceValues(out double pressureOverratingTolerance)
        {
            if(pressureFullScalePercent)
            {
                // Only this branch reads connectedMemoryTool.calibrationInfo, so the absolute mode
                // does not depend on calibration data being present.
                pressureOverratingTolerance = Convert.ToDouble(pressureToleranceFactor) / (100.0) * connectedMemoryTool.calibrationInfo.maximumPressure;
            }
            else
            {
                pressureOverratingTolerance = Convert.ToDouble(pressureToleranceFactor);
            }
        }

        /// <summary>
        /// Same calculation for temperature. For example, factor 2 with a maximum temperature of
        /// 150 gives 2 / 100 * 150 = 3 in percent mode, or 2 in absolute mode.
        /// </summary>
        public void calculateTemperatureToleranceValues(out double temperatureOverratingTolerance)
        {
            if (temperatureFullScalePercent)
            {
                // Only the percent branch depends on
                // connectedMemoryTool.calibrationInfo.maximumTemperature.
                temperatureOverratingTolerance = Convert.ToDouble(temperatureToleranceFactor) / (100.0) * connectedMemoryTool.calibrationInfo.maximumTemperature;
            }
            else
            {
                temperatureOverratingTolerance = Convert.ToDouble(temperatureToleranceFactor);
            }
        }

        /// <summary>
        /// Forwards to the memory tool's calibrationExpirationDays field and keeps no copy on the
        /// form.
        /// </summary>
        public int CalibrationExpirationDays { get => connectedMemoryTool.calibrationExpirationDays; set => connectedMemoryTool.calibrationExpirationDays = value; }

        /// <summary>
        /// Starts false and has only a getter here, so outside callers can observe it but not
        /// change it.
        /// </summary>
        private bool communicationBusy = false;
        public bool CommunicationBusy { get { return communicationBusy; } }
        public bool EnableConnect { get { return enableConnect; } }

        public bool EnableRawData { get => enableRawData; set => enableRawData = value; }

        public bool EnableWriteDeviceInfomration { get => enableWriteDeviceInfomration; set => enableWriteDeviceInfomration = value; }

        public bool EnableThreshold { get => enableThreshold; set => enableThreshold = value; }
        public bool EnableDeleteJobs { get => enableDeleteJobs; set => enableDeleteJobs = value; }
        public bool EnableWriteProgramInformation { get => enableWriteProgramInformation; set => enableWriteProgramInformation = value; }
        public bool EnableMemoryMainMode { get => enableMemoryMainMode; set => enableMemoryMainMode = value; }

        public bool EnableMainSROMode { get => enableMainSROMode; set => enableMainSROMode = value; }

        public bool EnableWriteCalibrations { get => enableWriteCalibrations; set => enableWriteCalibrations = value; }

        public bool EnableCoefficientOrder { get => enableCoefficientOrder; set => enableCoefficientOrder = value; }

        public bool EnableMainDataSmoothing { get => enableMainDataSmoothing; set => enableMainDataSmoothing = value; }

        public bool EnableEncodeDataFile { get => enableEncodeDataFile; set => enableEncodeDataFile = value; }

        public bool EnableDiagnosticsTests { get => enableDiagnosticsTests; set => enableDiagnosticsTests = value; }

        public bool EnableMemoryDebug { get => enableMemoryDebug; set => enableMemoryDebug = value; }

        public bool EnableDeviceDriverInstallation { get => enableDeviceDriverInstallation; set => enableDeviceDriverInstallation = value; }

        public bool EnableMainTimeFilter { get => enableMainTimeFilter; set => enableMainTimeFilter = value; }
        
        public bool EnableFormatFunction { get => enableFormatFunction; set => enableFormatFunction = value; }

        private bool writeDataSampleToFile = false;
        public bool WriteDataSampleToFile { get => writeDataSampleToFile; set => writeDataSampleToFile = value; }

        /// <summary>
        /// Always returns 5. The same count appears as a separate literal in currentDataSample
        /// below and as the last constructor argument to genericMemoryTool. Changing one does not
        /// change the others.
        /// </summary>
        public int SamplingCountBufferSize { get { return 5; } }

        public string PressureUnits { get { return pressureUnits; } }
        public string TemperatureUnits { get { return temperatureUnits; } }
        public string TemperatureUnitsAbbriviated { get { return temperatureUnitsAbbriviated; } }

        /// <summary>
        /// Built with the same literal count of 5 that SamplingCountBufferSize reports.
        /// </summary>
        private sample currentDataSample = new sample(5);

        /// <summary>
        /// Starts null, so DeviceCalibrationInfo returns null until the field is assigned.
        /// </summary>
        private calibrationObject deviceCalibrationInfo = null;
        public calibrationObject DeviceCalibrationInfo { get { return deviceCalibrationInfo; } }

        /// <summary>
        /// Starts null and has no accessor in this file.
        /// </summary>
        private calibrationObject samplingCalibrationInfo = null;

        /// <summary>
        /// Both port-selection flags start true.
        /// </summary>
        private bool autoComPortRadioButtonSelected = true;

        private bool manualComPortRadioButtonSelected = true;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool progressBarReverse = false;

        public int ThemeSelectionIndex { get => themeSelectionIndex; set => themeSelectionIndex = value; }

        /// <summary>
        /// Returns the array reference itself, not a copy, so a caller can change its elements in
        /// place.
        /// </summary>
        public string[] SkinsDirectoryList{ get { return skinsDirectoryList; } }

        public bool EnableBoldFont { get { return enableBoldFont; } set { enableBoldFont = value; } }

        public bool UseCustomLogo { get => useCustomLogo; set => useCustomLogo = value; }

        public string CustomLogoPath { get => customLogoPath; set => customLogoPath = value; }

        private bool useExpandedToolBar = false;
        public bool UseExpandedToolBar { get => useExpandedToolBar; set => useExpandedToolBar = value; }

        public int ToolbarStyleIndex { get { return toolbarStyleIndex; } }

        /// <summary>
        /// Starts false. Unlike most flags above, it has a public setter, so any holder of the form
        /// can mark the table as read or unread.
        /// </summary>
        private bool badBlockTableRead = false;
        public bool BadBlockTableRead { get => badBlockTableRead; set => badBlockTableRead = value; }

        /// <summary>
        /// Returns the stored Font reference. A caller that disposes it affects every other user of
        /// this property.
        /// </summary>
        public Font LabelFont { get { return labelFont; } }

        /// <summary>
        /// The image properties from here on hand out the stored Image references directly.
        /// Disposing one through any caller disposes it for all users.
        /// </summary>
        public Image ButtonImage => buttonImage;

        public Image ButtonImageMouseOver => buttonImageMouseOver;

        public Image ButtonImageDisabled { get { return buttonImageDisabled; } }
        
        public Image DebugButtonImage { get { return debugButtonImage; } }

        public Image DebugButtonImageMouseOver { get { return debugButtonImageMouseOver; } }

        public Image DownloadQuickButtonImageEnabled { get { return downloadQuickButtonImageEnabled; } }

        public Image DownloadQuickButtonImageEnabledMouseOver { get { return downloadQuickButtonImageEnabledMouseOver; } }

        public Image DownloadQuickButtonImageDisabled { get { return downloadQuickButtonImageDisabled; } }

        public Image ReadCalibrationsButtonImageDisabled { get { return readCalibrationsButtonImageDisabled; } }

        public Image ReadCalibrationsButtonImageEnabledMouseOver { get { return readCalibrationsButtonImageEnabledMouseOver; } }

        public Image ReadCalibrationsButtonImageEnabled { get { return readCalibrationsButtonImageEnabled; } }

        public Image WriteCalibrationsButtonImageDisabled { get { return writeCalibrationsButtonImageDisabled; } }

        public Image WriteCalibrationsButtonImageEnabledMouseOver { get { return writeCalibrationsButtonImageEnabledMouseOver; } }

        public Image WriteCalibrationsButtonImageEnabled { get { return writeCalibrationsButtonImageEnabled; } }

        public Image InsertProgramStepButtonImageEnabled { get { return insertProgramStepButtonImageEnabled; } }

        public Image InsertProgramStepButtonImageEnabledMouseOver { get { return insertProgramStepButtonImageEnabledMouseOver; } }

        public Image InsertProgramStepButtonImageDisabled { get { return insertProgramStepButtonImageDisabled; } }

        public Image DeleteProgramStepButtonImageEnabled { get { return deleteProgramStepButtonImageEnabled; } }

        public Image DeleteProgramStepButtonImageEnabledMouseOver { get { return deleteProgramStepButtonImageEnabledMouseOver; } }

        public Image DeleteProgramStepButtonImageDisabled { get { return deleteProgramStepButtonImageDisabled; } }

        public Image EditProgramStepButtonImageEnabled { get { return editProgramStepButtonImageEnabled; } }

        public Image EditProgramStepButtonImageEnabledMouseOver { get { return editProgramStepButtonImageEnabledMouseOver; } }

        public Image EditProgramStepButtonImageDisabled { get { return editProgramStepButtonImageDisabled; } }

        public Image StartIcon { get { return startIcon; } }

        public Image StartIconMouseOver { get { return startIconMouseOver; } }

        public Image DeviceInformationIcon { get { return deviceInformationIcon; } }

        public Image DeviceInformationIconMouseOver { get { return deviceInformationIconMouseOver; } }

        public Image DownloadIcon { get { return downloadIcon; } }

        public Image DownloadIconMouseOver { get { return downloadIconMouseOver; } }

        public Image ProgramIcon { get { return programIcon; } }

        public Image ProgramIconMouseOver { get { return programIconMouseOver; } }

        public Image SamplingIcon { get { return samplingIcon; } }

        public Image SamplingIconMouseOver { get { return samplingIconMouseOver; } }

        public Image UtilitiesIcon { get { return utilitiesIcon; } }

        public Image UtilitiesIconMouseOver { get { return utilitiesIconMouseOver; } }

        public Image BatteryCalculatorIcon { get { return batteryCalculatorIcon; } }

        public Image BatteryCalculatorIconMouseOver { get { return batteryCalculatorIconMouseOver; } }

        public Image ToolHistoryIcon { get { return toolHistoryIcon; } }

        public Image ToolHistoryIconMouseOver { get { return toolHistoryIconMouseOver; } }

        public Image DebugIcon { get { return debugIcon; } }

        public Image DebugIconMouseOver { get { return debugIconMouseOver; } }

        public Image DiagnosticsIcon { get { return diagnosticsIcon; } }

        public Image DiagnosticsIconMouseOver { get { return diagnosticsIconMouseOver; } }

        public Image SettingsIcon { get { return settingsIcon; } }

        public Image SettingsIconMouseOver { get { return settingsIconMouseOver; } }

        public Image CalibrationsIcon { get { return calibrationsIcon; } }

        public Image CalibrationsIconMouseOver { get { return calibrationsIconMouseOver; } }

        public Image MonitorIcon { get { return monitorIcon; } }

        public Image MonitorIconMouseOver { get { return monitorIconMouseOver; } }

        public Image ShowAllIcon { get { return showAllIcon; } }

        public Image ShowAllIconMouseOver { get { return showAllIconMouseOver; } }

        public Image CloseAllIcon { get { return closeAllIcon; } }

        public Image CloseAllIconMouseOver { get { return closeAllIconMouseOver; } }

        public Image CameraIcon { get { return cameraIcon; } }

        public Image CameraIconMouseOver { get { return cameraIconMouseOver; } }

        public Image ChartIcon { get { return chartIcon; } }

        public Image ChartIconMouseOver { get { return chartIconMouseOver; } }

        public Image UnitConverterIcon { get { return unitConverterIcon; } }

        public Image UnitConverterIconMouseOver { get { return unitConverterIconMouseOver; } }

        public Image HelpIcon { get { return helpIcon; } }

        public Image HelpIconMouseOver { get { return helpIconMouseOver; } }

        public Image USBIcon { get { return usbIcon; } }

        public Image USBIconMouseOver { get { return usbIconMouseOver; } }

        public Image SimpleModeIcon { get { return simpleModeIcon; } }

        public Image SimpleModeIconMouseOver { get { return simpleModeIconMouseOver; } }

        public Image BootloaderIcon { get { return bootloaderIcon; } }

        public Image BootloaderIconMouseOver { get { return bootloaderIconMouseOver; } }

        
        /// <summary>
        /// This group exposes the images used by the simple-mode screens, each paired with no
        /// mouse-over variant.
        /// </summary>
        public Image BackIcon_Simple { get { return backIcon_Simple; } }

        public Image CalibrationsIcon_Simple { get { return calibrationsIcon_Simple; } }

        public Image ConfigIcon_Simple { get { return configIcon_Simple; } }

        public Image ConnectIcon_Simple { get { return connectIcon_Simple; } }

        public Image DeleteIcon_Simple { get { return deleteIcon_Simple; } }

        public Image DiagnosticsIcon_Simple { get { return diagnosticsIcon_Simple; } }

        public Image DownloadAllIcon_Simple { get { return downloadAllIcon_Simple; } }

        public Image DownloadIcon_Simple { get { return downloadIcon_Simple; } }

        public Image ExportIcon_Simple { get { return exportIcon_Simple; } }

        public Image GatewayIcon_Simple { get { return gatewayIcon_Simple; } }

        public Image HomeIcon_Simple { get { return homeIcon_Simple; } }

        public Image ImportIcon_Simple { get { return importIcon_Simple; } }

        public Image MenuIcon_Simple { get { return menuIcon_Simple; } }

        public Image NextIcon_Simple { get { return nextIcon_Simple; } }

        public Image PlayIcon_Simple { get { return playIcon_Simple; } }

        public Image ProgramIcon_Simple { get { return programIcon_Simple; } }

        public Image SamplingIcon_Simple { get { return samplingIcon_Simple; } }

        public Image StopIcon_Simple { get { return stopIcon_Simple; } }

        public Image UnitsIcon_Simple { get { return unitsIcon_Simple; } }

        public Image UtilitiesIcon_Simple { get { return utilitiesIcon_Simple; } }

        public Image BatteryCalculatorIcon_Simple { get { return batteryCalculatorIcon_Simple; } }
        
        public Image UnitConverterIcon_Simple { get { return unitConverterIcon_Simple; } }

        public Image FinishIcon_Simple { get { return finishIcon_Simple; } }

        
        /// <summary>
        /// This group exposes the background images for the main form and its child forms, one
        /// property per form.
        /// </summary>
        public Image MainBackground { get { return mainBackground; } }

        public Image BatteryCalculatorFormBackground { get { return batteryCalculatorFormBackground; } }

        public Image CalibrationFormBackground { get { return calibrationFormBackground; } }

        public Image DeviceInformationFromBackground { get { return deviceInformationFromBackground; } }

        public Image DiagnosticsFormBackground { get { return diagnosticsFormBackground; } }

        public Image DownloadFormBackground { get { return downloadFormBackground; } }

        public Image ProgramFormBackground { get { return programFormBackground; } }

        public Image ToolHistoryFormBackground { get { return toolHistoryFormBackground; } }

        public Image DebugFormBackground { get { return debugFormBackground; } }

        public Image SamplingFormBackground { get { return samplingFormBackground; } }

        public Image PortListFormBackground { get { return portListFormBackground; } }

        public Image SamplingGraphFormBackground { get { return samplingGraphFormBackground; } }

        public Image UnitConverterFormBackground { get { return unitConverterFormBackground; } }

        public Image JobGraphFormBackground { get { return jobGraphFormBackground; } }


        /// <summary>
        /// Color is a value type, so these getters return copies. Changing a returned Color does
        /// not change the theme fields.
        /// </summary>
        public Color ButtonTextColor { get => buttonTextColor; }

        public Color DebugLabelTextColor { get { return debugLabelTextColor; } }

        public Color LabelTextColor => labelTextColor;

        public Color NumericUpDownBackColor { get => numericEditBoxBackColor; }

        public Color DebugNumericUpDownBackColor { get { return debugNumericEditBoxBackColor; } }

        public Color DebugButtonTextColor { get { return debugButtonTextColor; } }

        public Color TextBoxOutputReadOnlyColor { get { return textBoxOutputReadOnlyColor; } }

        public Color TextBoxInputColor { get { return textBoxInputColor; } }

        public Color NumericUpDownColor { get => numericEditBoxColor; }

        public Color DebugNumericUpDownColor { get { return debugNumericEditBoxColor; } }

        public Color DebugTextBoxInputColor { get { return debugTextBoxInputColor; } }

        public Color TableTextColor { get { return tableTextColor; } }

        public Color TableSelectionBackColor { get { return tableSelectionBackColor; } }

        public Color TableSelectionForeColor => tableSelectionForeColor;

        public Color TableBackgroundColor { get { return tableBackgroundColor; } }

        public Color SimpleModeColor1 { get { return simpleModeColor1; } }

        public Color SimpleModeColor2 { get { return simpleModeColor2; } }

        /// <summary>
        /// Builds the form in a fixed order: designer controls, then helper objects, then the
        /// memory tool wired to the form's callbacks. Anything that touches connectedMemoryTool,
        /// such as AlgorithmSelectionIndex or the tolerance setters, depends on the last step
        /// having run.
        /// </summary>
        public mainForm()
        {
            // Runs first so the designer-created controls exist before the helper forms and the
            // memory tool that report back into them are created.
            InitializeComponent();

            // The port list form is given setComPortNumber as a delegate, so a port chosen there
            // is passed back through that method.
            myPortListForm = new portListForm(setComPortNumber);
            myCommonUtils = new commonUtils();
            myTypeConversion = new typeConversion();
            // The communication window gets a reference to this form, which is only partly
            // constructed at this point because connectedMemoryTool is assigned further down.
            myCommunicationWindowForm = new communicationWindowForm(this);
            myUnitConversion = new unitConversion();
            myRegistry = new registry();

            // Starts as an empty list, not null, so code that adds samples can append without a
            // null check.
            samplesList = new List<sample>();
            memoryDeviceConnected = false;

            // Creates the memory tool with callbacks back into this form for text, message boxes,
            // status, progress, the job and diagnostics grids, incoming data samples and stopping
            // sampling. It also receives maxMessageRetries and responseWaitTime copied as they
            // stand now, and a count of 5.
            connectedMemoryTool = new genericMemoryTool(
                setTextCallBack,
                messageBoxShowCallBack,
                messageBoxShow_PromptResponseCallBack,
                setToolStripStatusCallBack,
                updateProgressBarCallBack,
                updateDownloadFormJobListDataGrid,
                updateDiagnosticsTestsDataGrid,
                dataSampleReceivedCallBack,
                stopSamplingCallBack,
                maxMessageRetries,
                responseWaitTime,
                5);
        }
    }
}
