/*
 * Declares the state of the main window and no behaviour: the form's controls, the key names used
 * to store window layout, options, calibration, device and program information, references to the
 * child windows it opens, and the images, colours and font of the current theme. Most commands
 * have three menu entries with a shared name stem: a toolbar or drop-down item, a Start menu item
 * and a context menu item. Fields without an initialiser start at their defaults: references are
 * null, bools false and numbers zero. Code that reads a field must therefore run after the field
 * is assigned. Only formatInProgress, samplesList and softwareHelpFileName are given values here,
 * apart from the constants.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using Microsoft.Win32;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
public partial class mainForm : Form
{
    /// <summary>
    /// A const, so its value is built into every use when the code is compiled. The declaration
    /// gives no unit, so check each use of this value before changing it.
    /// </summary>
    private const double responseWaitTime = 1.5;
    /// <summary>
    /// The d suffix makes this the double 0.0, so comparisons against it are done in floating
    /// point, not integer arithmetic.
    /// </summary>
    private const double lowPressureLimit = 0d;

    /// <summary>
    /// Public, unlike almost all the other controls, so code outside the form can read or set it.
    /// NumericUpDown.Value is a decimal limited to Minimum through Maximum, and setting a value
    /// outside that range throws ArgumentOutOfRangeException.
    /// </summary>
    public NumericUpDown comPortEdit;
    private Label comPortLbl;
    private GroupBox communicationGroupBox;
    private Button testBtn;
    private Button connectBtn;
    private GroupBox comPortDetectGroupBox;
    /// <summary>
    /// Radio buttons with the same parent control clear each other when one is checked. This one
    /// and manualComPortRadioButton behave as a pair only if they share a parent.
    /// </summary>
    private RadioButton autoComPortRadioButton;
    private StatusStrip mainStatusStrip;
    private ToolStripButton deviceInformationToolStripButton;
    private Label serialNumberLbl;
    private Label fwDateLbl;
    private Label toolTypeLbl;
    private Panel fwDatePanel;
    private Label fwDateLbl2;
    private Panel toolTypePanel;
    private Label toolTypeLbl2;
    private Panel serialNumberPanel;
    private Label serialNumberLbl2;
    private GroupBox deviceInformationGroupBox;
    private ToolStripDropDownButton utilitiesToolStripDropDownButton;
    private ToolStripMenuItem debugToolStripMenuItem;
    private Panel leftContainerPanel;
    private PictureBox logoPictureBox;
    private Panel rightContainerPanel;
    private ToolStripButton programToolStripButton;
    private ToolStripButton downloadToolStripButton;
    private ToolStripMenuItem batteryCalculatorToolStripMenuItem;
    private ToolStripMenuItem toolHistoryToolStripMenuItem;
    private ToolStripMenuItem diagnosticsToolStripMenuItem;
    /// <summary>
    /// Holds the user's choice; the enableQuickConnect field further down is a separate bool and
    /// does not follow this box on its own.
    /// </summary>
    private CheckBox quickConnectCheckBox;
    private GroupBox memoryInformationGroupBox;
    private Label memoryModeLbl;
    private Panel totalJobsPrimaryPanel;
    private Label totalJobsLbl2;
    private Panel memoryModePanel;
    private Label memoryModeLbl2;
    private Label totalJobsLbl;
    private Panel calibrationDatePanel;
    private Label calibrationDateLbl2;
    private Label calibrationDateLbl;
    private Panel boardTypePanel;
    private Label boardTypeLbl2;
    private Label boardTypeLbl;
    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
    /// set. Any handler that touches controls must therefore marshal the call to the UI thread, for
    /// example with Invoke. The field is public, so code outside the form can start or stop it.
    /// </summary>
    public System.Timers.Timer progressTimer;
    private GroupBox dataSamplingGroupBox;
    private TextBox pressureRealTextBox;
    private TextBox pressureRawTextBox;
    private TextBox temperatureRealTextBox;
    private TextBox temperatureRawTextBox;
    private Button stopSamplingBtn;
    private Button startsamplingBtn;
    private Label realTempertatureLbl;
    private Label realPressureLbl;
    private Label temperatureRawLbl;
    private Label pressureRawLbl;
    private Panel transducerMaterialPanel;
    private Label transducerMaterialLbl2;
    private Panel housingMaterialPanel;
    private Label housingMaterialLbl2;
    private Label transducerMaterialLbl;
    private Label housingMaterialLbl;
    private Label temperatureRatingLbl;
    private Label pressureRatingLbl;
    private Panel temperatureRatingPanel;
    private Label temperatureRatingLbl2;
    private Panel pressureRatingPanel;
    private Label pressureRatingLbl2;
    private ToolStrip mainToolStrip;
    private ToolStripDropDownButton windowToolStripDropDownButton;
    private ToolStripMenuItem showAllToolStripMenuItem;
    private ToolStripMenuItem closeAllToolStripMenuItem;
    private GroupBox calibrationsGroupBox;
    private Button writeCalibrationsBtn;
    private Button readCalibrationsBtn;
    /// <summary>
    /// The progress bar shown in the status strip. progressTimer and the public myProgressBarForm
    /// field are separate members, and this field does not link them.
    /// </summary>
    private ToolStripProgressBar toolStripProgressBar;
    private ToolStripButton calibrationsToolStripButton;
    private ToolStripButton settingsToolStripButton;
    private ToolStripMenuItem memorySnapshotToolStripMenuItem;
    private ToolStripDropDownButton samplingDropDownButton;
    private ToolStripMenuItem samplingToolStripMenuItem;
    private ToolStripMenuItem graphToolStripMenuItem;
    private ToolStripMenuItem unitConverterToolStripMenuItem;
    private ToolStripDropDownButton helpToolStripDropDownButton;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private Label deviceTimeElaspsedLbl;
    private Label timeElaspsedLbl;
    private TextBox toolElapsedTimeTextbox;
    private TextBox elapsedTimeTextBox;
    public OpenFileDialog openFileDialog;
    public SaveFileDialog saveFileDialog;
    private CheckBox enableSoundCheckBox;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem deviceInformationContextMenuItem;
    private ToolStripMenuItem downloadContextMenuItem;
    private ToolStripMenuItem programContextMenuItem;
    private ToolStripMenuItem calibrationsContextMenuItem;
    private ToolStripMenuItem samplingContextMenuItem1;
    private ToolStripMenuItem utilitiesContextMenuItem;
    private ToolStripMenuItem windowContextMenuItem;
    private ToolStripMenuItem settingsContextMenuItem;
    private ToolStripMenuItem helpContextMenuItem;
    private ToolStripMenuItem samplingContextMenuItem2;
    private ToolStripMenuItem graphContextMenuItem;
    private ToolStripMenuItem diagnosticsContextMenuItem;
    private ToolStripMenuItem toolHistoryContextMenuItem;
    private ToolStripMenuItem debugContextMenuItem;
    private ToolStripMenuItem memorySnapshotContextMenuItem;
    private ToolStripMenuItem batteryCalculatorContextMenuItem;
    private ToolStripMenuItem unitConverterContextMenuItem;
    private ToolStripMenuItem showAllContextMenuItem;
    private ToolStripMenuItem closeAllContextMenuItem;
    private ToolStripMenuItem aboutContextMenuItem;
    private ToolStripMenuItem softwareHelpToolStripMenuItem;
    private ToolStripMenuItem softwareHelpContextMenuItem;
    private ToolStripMenuItem deviceDriverInstallationToolStripMenuItem;
    private ToolStripMenuItem deviceDriverInstallationContextMenuItem;
    /// <summary>
    /// Public like the two file dialogs above it. A PrintDialog returns a DialogResult from
    /// ShowDialog, and callers should check that result before printing.
    /// </summary>
    public PrintDialog printDialog;
    private RadioButton manualComPortRadioButton;
    private ToolStripDropDownButton startToolStripDropDownButton;
    private ToolStripMenuItem deviceInformationStartMenuItem;
    private ToolStripMenuItem downloadStartMenuItem;
    private ToolStripMenuItem programStartMenuItem;
    private ToolStripMenuItem calibrationsStartMenuItem;
    private ToolStripMenuItem samplingStartMenuItem1;
    private ToolStripMenuItem samplingStartMenuItem2;
    private ToolStripMenuItem graphStartMenuItem;
    private ToolStripMenuItem utilitiesStartMenuItem;
    private ToolStripMenuItem diagnosticsStartMenuItem;
    private ToolStripMenuItem toolHistoryStartMenuItem;
    private ToolStripMenuItem debugStartMenuItem;
    private ToolStripMenuItem memorySnapshotStartMenuItem;
    private ToolStripMenuItem batteryCalculatorStartMenuItem;
    private ToolStripMenuItem unitConverterStartMenuItem;
    private ToolStripMenuItem deviceDriverInstallationStartMenuItem;
    private ToolStripMenuItem windowStartMenuItem;
    private ToolStripMenuItem showAllStartMenuItem;
    private ToolStripMenuItem closeAllStartMenuItem;
    private ToolStripMenuItem settingsStartMenuItem;
    private ToolStripMenuItem helpStartMenuItem;
    private ToolStripMenuItem softwareHelpStartMenuItem;
    private ToolStripMenuItem aboutStartMenuItem;
    private Button downloadPrimaryBtn;
    private Panel totalHoursPanel;
    private Label totalHoursLbl;
    private Label ApproximateHourslbl;
    private Panel totalSamplesPanel;
    private Label totalSamplesLbl;
    private Label ApproximateSampleslbl;
    private Label calibrationDateDeviceLbl;
    private Panel calibrationDateDevicePanel;
    private Label calibrationDateDeviceLbl2;
    /// <summary>
    /// A ToolTip component shows its text only for controls registered with its SetToolTip method.
    /// Declaring the component here does not attach it to any button.
    /// </summary>
    private ToolTip downloadAllJobsToolTip;
    private Button getOADateBtn;
    private ToolTip readCalibrationsToolTip;
    private ToolTip writeCalibrationsToolTip;
    private CheckBox saveSamplesCheckBox;
    private ToolStripMenuItem debugPlusToolStripMenuItem;
    private ToolStripMenuItem debugPlusStartMenuItem;
    private ToolStripMenuItem debugPlusContextMenuItem;
    /// <summary>
    /// The flags from here down to enableEncodeDataFile start false until assigned. Each one pairs
    /// with an EnableXxx settings key further down with a matching stem, for example
    /// enableDeleteJobs and xmlSettings_EnableDeleteJobs.
    /// </summary>
    private bool enableDebugWindow;
    /// <summary>
    /// A string reference, so it starts null; code that builds a path from it must handle the unset
    /// case.
    /// </summary>
    private string debugFilename;
    private bool showJobMemoryLocation;
    private bool enableWriteToolHistory;
    private bool enableDeviceVerification;
    private bool displaySecondaryProgressBar;
    private bool enableRawData;
    /// <summary>
    /// The identifier is spelled this way and must be used as written; its settings key is
    /// xmlSettings_EnableWriteDeviceInformation.
    /// </summary>
    private bool enableWriteDeviceInfomration;
    private bool enableThreshold;
    private bool enableDeleteJobs;
    private bool enableWriteProgramInformation;
    private bool enableMemoryMainMode;
    private bool enableMainSROMode;
    private bool enableWriteCalibrations;
    private bool enableCoefficientOrder;
    private bool enableMainDataSmoothing;
    private bool enableDiagnosticsTests;
    private bool enableMemoryDebug;
    private bool enableDeviceDriverInstallation;
    private bool enableMainTimeFilter;
    private bool enableFormatFunction;
    private bool enableEncodeDataFile;
    private ToolStripStatusLabel toolStripStatusLabel;
    /// <summary>
    /// Like progressTimer, this is a System.Timers.Timer, so its Elapsed handler runs on a pool
    /// thread and must marshal any control updates. Unlike progressTimer it is private.
    /// </summary>
    private System.Timers.Timer samplingTimer;
    private ToolStripMenuItem simpleModeToolStripMenuItem;
    private ToolStripButton simpleModeToolStripDropDownButton;
    private ToolStripMenuItem simpleModeContextMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem deviceManagerToolStripMenuItem;
    private ToolStripMenuItem deviceManagerStartMenuItem;
    private ToolStripMenuItem deviceManagerContextMenuItem;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem bootloaderToolStripMenuItem;
    private ToolStripMenuItem bootloaderStartMenuItem;
    private ToolStripMenuItem bootloaderContextMenuItem;

    // registry settings keys
    private const string registry_timeStampKey = "emiT";
    /// <summary>
    /// Both registry value names are consts. Renaming either one would leave values already stored
    /// under the old name unread.
    /// </summary>
    private const string registry_bypassKey = "ssapyB";

    /// <summary>
    /// The helper objects from here to myUnitConversion are null until constructed.
    /// myTypeConversion is the only public one.
    /// </summary>
    private registry myRegistry;
    private commonUtils myCommonUtils;
    public typeConversion myTypeConversion;
    private unitConversion myUnitConversion;

    /// <summary>
    /// Set explicitly to false, which is the same as the default. A bool field gives no protection
    /// against two threads reading and writing it at the same time.
    /// </summary>
    private bool formatInProgress = false;
    /// <summary>
    /// Null until a device connection assigns it. Any member reached through it needs a null check
    /// or a guarantee that a tool is connected. The type comes from the Memory_Tools namespace
    /// imported above.
    /// </summary>
    public genericMemoryTool connectedMemoryTool;

    /// <summary>
    /// Four public counts for pressure and temperature. Public fields bypass any validation, so any
    /// class holding the form can change them directly.
    /// </summary>
    public int globalPressureNP;
    public int globalPressureNT;
    public int globalTemperatureNP;
    public int globalTemperatureNT;

    /// <summary>
    /// A private copy of each of the four public counts, one to one by name. Assigning the public
    /// fields does not update these, and assigning these does not update the public fields.
    /// </summary>
    private int globalPressureNP_backup;
    private int globalPressureNT_backup;
    private int globalTemperatureNP_backup;
    private int globalTemperatureNT_backup;

    /// <summary>
    /// Child window references stay null until each window is created. A closed form is disposed,
    /// so a non-null reference may point to a disposed form that has to be recreated before it is
    /// shown again.
    /// </summary>
    private portListForm myPortListForm;
    private communicationWindowForm myCommunicationWindowForm;
    private deviceInfoForm myDeviceInfoForm;
    private debugForm myDebugForm;
    private debugPlusForm myDebugPlusForm;
    private calibrationsForm myCalibrationsForm;
    private settingsForm mySettingsForm;
    private samplingForm mySamplingForm;
    private programForm myProgramForm;
    private downloadForm myDownloadForm;
    private batteryCalculatorForm mybatteryCalculatorForm;
    private unitConverterForm myUnitConverterForm;
    private memorySnapshotForm myMemorySnapshotForm;
    private diagnosticsForm myDiagnosticsForm;
    private toolHistoryForm myToolHistoryForm;
    private samplingGraphForm mySamplingGraphForm;
    private jobGraphForm myJobGraphForm;
    private simpleModeMainForm mySimpleModeForm;
    /// <summary>
    /// Public, unlike the other child window references, so code outside this form can reach the
    /// progress window.
    /// </summary>
    public progressBarForm myProgressBarForm;
    private aboutForm myAboutForm;

    /// <summary>
    /// 0x219 is the Windows WM_DEVICECHANGE message, sent to top-level windows when hardware is
    /// added or removed. In a WndProc override it appears as Message.Msg, and the DBT event code
    /// below arrives in WParam.
    /// </summary>
    private const int WM_DEVICECHANGE = 0x219;
    /// <summary>
    /// DBT_DEVICEARRIVAL: the device has been inserted and is available. For a serial adapter, this
    /// is the point at which the port name can be listed.
    /// </summary>
    private const int DBT_DEVICEARRIVAL = 0x8000;
    /// <summary>
    /// The next three codes are sent before a removal finishes: a request to remove, a refused
    /// request, and a pending removal. None of them means the device is gone yet.
    /// </summary>
    private const int DBT_DEVICEQUERYREMOVE = 0x8001;
    private const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
    private const int DBT_DEVICEREMOVEPENDING = 0x8003;
    /// <summary>
    /// DBT_DEVICEREMOVECOMPLETE: the device is gone. Any open SerialPort on it will fail from here
    /// on.
    /// </summary>
    private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
    /// <summary>
    /// DBT_DEVICETYPESPECIFIC carries an event that only the device's own type defines.
    /// </summary>
    private const int DBT_DEVICETYPESPECIFIC = 0x8005;
    /// <summary>
    /// The DBT_DEVTYP values are not WParam event codes. They are the dbch_devicetype field of the
    /// DEV_BROADCAST_HDR structure that LParam points to on arrival or removal.
    /// </summary>
    private const int DBT_DEVTYP_OEM = 0;
    private const int DBT_DEVTYP_DEVNODE = 1;
    private const int DBT_DEVTYP_VOLUME = 2;
    /// <summary>
    /// DBT_DEVTYP_PORT (3) marks a serial or parallel port, so this value separates COM port events
    /// from volume, network and other device events.
    /// </summary>
    private const int DBT_DEVTYP_PORT = 3;
    private const int DBT_DEVTYP_NET = 4;

    /// <summary>
    /// Window position keys, one Left/Top pair for each of 17 windows, the main form included. The
    /// saved name is the string value, not the constant's identifier.
    /// </summary>
    private const string xmlSettings_aboutFormLeft = "AboutFormLeft";
    private const string xmlSettings_aboutFormTop = "AboutFormTop";
    private const string xmlSettings_batteryCalculatorFormLeft = "BatteryCalculatorFormLeft";
    private const string xmlSettings_batteryCalculatorFormTop = "BatteryCalculatorFormTop";
    private const string xmlSettings_calibrationsFormTop = "CalibrationsFormTop";
    private const string xmlSettings_calibrationsFormLeft = "CalibrationsFormLeft";
    private const string xmlSettings_communicationsWindowFormLeft = "CommunicationsWindowFormLeft";
    private const string xmlSettings_communicationsWindowFormTop = "CommunicationsWindowFormTop";
    private const string xmlSettings_debugFormLeft = "DebugFormLeft";
    private const string xmlSettings_debugFormTop = "DebugFormTop";
    private const string xmlSettings_deviceInfoFormLeft = "DeviceInfoFormLeft";
    private const string xmlSettings_deviceInfoFormTop = "DeviceInfoFormTop";
    /// <summary>
    /// The stored text here is DiagnosticForm…, without the s used in the diagnostics width and
    /// height keys. Saved values are found only under this exact spelling.
    /// </summary>
    private const string xmlSettings_diagnosticsFormLeft = "DiagnosticFormLeft";
    private const string xmlSettings_diagnosticsFormTop = "DiagnosticFormTop";
    private const string xmlSettings_downloadFormLeft = "DownloadFormLeft";
    private const string xmlSettings_downloadFormTop = "DownloadFormTop";
    private const string xmlSettings_jobGraphFormLeft = "JobGraphFormLeft";
    private const string xmlSettings_jobGraphFormTop = "JobGraphFormTop";
    private const string xmlSettings_mainFormLeft = "MainFormLeft";
    private const string xmlSettings_mainFormTop = "MainFormTop";
    private const string xmlSettings_memorySnapshotFormLeft = "MemorySnapshotFormLeft";
    private const string xmlSettings_memorySnapshotFormTop = "MemorySnapshotFormTop";
    private const string xmlSettings_programFormLeft = "ProgramFormLeft";
    private const string xmlSettings_programFormTop = "ProgramFormTop";
    private const string xmlSettings_samplingFormLeft = "SamplingFormLeft";
    private const string xmlSettings_samplingFormTop = "SamplingFormTop";
    private const string xmlSettings_samplingGraphFormLeft = "SamplingGraphFormLeft";
    private const string xmlSettings_samplingGraphFormTop = "SamplingGraphFormTop";
    private const string xmlSettings_settingsFormLeft = "SettingsFormLeft";
    private const string xmlSettings_settingsFormTop = "SettingsFormTop";
    private const string xmlSettings_toolHistoryFormLeft = "ToolHistoryFormLeft";
    private const string xmlSettings_toolHistoryFormTop = "ToolHistoryFormTop";
    private const string xmlSettings_unitConverterFormLeft = "UnitConverterFormLeft";
    private const string xmlSettings_unitConverterFormTop = "UnitConverterFormTop";

    /// <summary>
    /// Size keys exist for only 12 of the windows above. The about, main, memory snapshot, settings
    /// and unit converter windows have a position key but no width or height key.
    /// </summary>
    private const string xmlSettings_deviceInfoFormWidth = "DeviceInfoFormWidth";
    private const string xmlSettings_deviceInfoFormHeight = "DeviceInfoFormHeight";
    private const string xmlSettings_calibrationsFormWidth = "CalibrationsFormWidth";
    private const string xmlSettings_calibrationsFormHeight = "CalibrationsFormHeight";
    private const string xmlSettings_batteryCalculatorFormWidth = "BatteryCalculatorFormWidth";
    private const string xmlSettings_batteryCalculatorFormHeight = "BatteryCalculatorFormHeight";
    private const string xmlSettings_diagnosticsFormWidth = "DiagnosticsFormWidth";
    private const string xmlSettings_diagnosticsFormHeight = "DiagnosticsFormHeight";
    private const string xmlSettings_debugFormWidth = "DebugFormWidth";
    private const string xmlSettings_debugFormHeight = "DebugFormHeight";
    private const string xmlSettings_downloadFormWidth = "DownloadFormWidth";
    private const string xmlSettings_downloadFormHeight = "DownloadFormHeight";
    private const string xmlSettings_jobGraphFormWidth = "JobGraphFormWidth";
    private const string xmlSettings_jobGraphFormHeight = "JobGraphFormHeight";
    private const string xmlSettings_samplingFormWidth = "SamplingFormWidth";
    private const string xmlSettings_samplingFormHeight = "SamplingFormHeight";
    private const string xmlSettings_programFormWidth = "ProgramFormWidth";
    private const string xmlSettings_programFormHeight = "ProgramFormHeight";
    private const string xmlSettings_toolHistoryFormWidth = "ToolHistoryFormWidth";
    private const string xmlSettings_toolHistoryFormHeight = "ToolHistoryFormHeight";
    private const string xmlSettings_samplingGraphFormWidth = "SamplingGraphFormWidth";
    private const string xmlSettings_samplingGraphFormHeight = "SamplingGraphFormHeight";
    private const string xmlSettings_communicationsWindowFormWidth = "CommunicationsWindowFormWidth";
    private const string xmlSettings_communicationsWindowFormHeight = "CommunicationsWindowFormHeight";


    private const string xmlSettings_dataFormatIndex = "DataFormatIndex";
    private const string xmlSettings_timeFormatIndex = "TimeFormatIndex";
    private const string xmlSettings_fileFormatIndex = "FileFormatIndex";
    /// <summary>
    /// The identifiers say Filer but the stored strings say Filter; readers and writers must use
    /// the string values.
    /// </summary>
    private const string xmlSettings_timeFilerIndex = "TimeFilterIndex";
    private const string xmlSettings_timeFilerSecondsTolerance = "TimeFilterSecondsTolerance";
    private const string xmlSettings_timeFilerSeconds = "TimeFilterSeconds";
    private const string xmlSettings_enableDataSmoothing = "EnableDataSmoothing";
    private const string xmlSettings_timeUnitsIndex = "TimeUnitsIndex";
    private const string xmlSettings_pressureUnitsIndex = "PressureUnitsIndex";
    private const string xmlSettings_temperatureUnitsIndex = "TemperatureUnitsIndex";
    private const string xmlSettings_atmosphereValue = "AtmosphereValue";
    /// <summary>
    /// The stored name is spelled AtmohsphereMultiplier. Changing the spelling would leave existing
    /// saved values unread.
    /// </summary>
    private const string xmlSettings_atmosphereMultiplier = "AtmohsphereMultiplier";

    /// <summary>
    /// Keys for which summary panels and fields the main window shows. Each QuickPanel key pairs by
    /// name with a Panel or TextBox declared above.
    /// </summary>
    private const string xmlSettings_advancedCommunications = "AdvancedCommunications";
    private const string xmlSettings_displayDeviceInformationQuickPanel = "DisplayDeviceInformationQuickPanel";
    private const string xmlSettings_displayMemoryInformationQuickPanel = "DisplayMemoryInformationQuickPanel";
    private const string xmlSettings_displayDataSamplingQuickPanel = "DisplayDataSamplingQuickPanel";
    private const string xmlSettings_displayCalibrationsQuickPanel = "DisplayCalibrationsQuickPanel";
    private const string xmlSettings_serialNumberQuickPanel = "SerialNumberQuickPanel";
    private const string xmlSettings_toolTypeQuickPanel = "ToolTypeQuickPanel";
    private const string xmlSettings_boardTypeQuickPanel = "BoardTypeQuickPanel";
    private const string xmlSettings_calibrationDateQuickPanel = "CalibrationDateQuickPanel";
    private const string xmlSettings_pressureRatingQuickPanel = "PressureRatingQuickPanel";
    private const string xmlSettings_temperatureRatingQuickPanel = "TemperatureRatingQuickPanel";
    private const string xmlSettings_housingMaterialQuickPanel = "HousingMaterialQuickPanel";
    private const string xmlSettings_transducerMaterialQuickPanel = "TransducerMaterialQuickPanel";
    private const string xmlSettings_firmwareDateQuickPanel = "FirmwareDateQuickPanel";
    private const string xmlSettings_memoryModeQuickPanel = "MemoryModeQuickPanel";
    private const string xmlSettings_elapsedTimeQuickPanel = "ElapsedTimeQuickPanel";
    private const string xmlSettings_deviceRunTimeQuickPanel = "DeviceRunTimeQuickPanel";
    private const string xmlSettings_rawPressureQuickPanel = "RawPressureQuickPanel";
    private const string xmlSettings_rawTemperatureQuickPanel = "RawTemperatureQuickPanel";
    private const string xmlSettings_realPressureQuickPanel = "RealPressureQuickPanel";
    private const string xmlSettings_realTemperatureQuickPanel = "RealTemperatureQuickPanel";

    /// <summary>
    /// One key per child window for whether that window opens at startup. There are 12 keys, so the
    /// other windows have no startup key.
    /// </summary>
    private const string xmlSettings_DeviceInfoFormStartup = "DeviceInfoFormStartup";
    private const string xmlSettings_DownloadFormStartup = "DownloadFormStartup";
    private const string xmlSettings_ProgramFormStartup = "ProgramFormStartup";
    private const string xmlSettings_CalibrationsFormStartup = "CalibrationsFormStartup";
    private const string xmlSettings_SamplingFormStartup = "SamplingFormStartup";
    private const string xmlSettings_SamplingGraphFormStartup = "SamplingGraphFormStartup";
    private const string xmlSettings_DiagnosticsFormStartup = "DiagnosticsFormStartup";
    private const string xmlSettings_ToolHistoryFormStartup = "ToolHistoryFormStartup";
    private const string xmlSettings_DebugFormStartup = "DebugFormStartup";
    private const string xmlSettings_BatteryCalculatorFormStartup = "BatteryCalculatorFormStartup";
    private const string xmlSettings_UnitConverterFormStartup = "UnitConverterFormStartup";
    private const string xmlSettings_SettingsFormStartup = "SettingsFormStartup";

    private const string xmlSettings_ThemeIndex = "ThemeIndex";
    private const string xmlSettings_EnableBoldFont = "EnableBoldFont";
    private const string xmlSettings_EnableCustomLogo = "EnableCustomLogo";
    private const string xmlSettings_CustomLogoPath = "CustomLogoPath";
    private const string xmlSettings_EnableSecondaryProgressBar = "EnableSecondaryProgressBar";
    private const string xmlSettings_ExpandedToolbar = "ExpandedToolbar";
    /// <summary>
    /// This key uses the xml_ prefix instead of xmlSettings_. Its string has no prefix, so it is
    /// stored like the others.
    /// </summary>
    private const string xml_toolbarStyleIndex = "ToolbarStyleIndex";

    /// <summary>
    /// Tolerance settings. Each of pressure and temperature has a full-scale percentage key and an
    /// absolute value key; these go with the pressureFullScalePercent and
    /// temperatureFullScalePercent flags and the decimal factors declared below.
    /// </summary>
    private const string xmlSettings_PressureFullScalePercentage = "PressureFullScalePercentage";
    private const string xmlSettings_PressureAbsoluteValue = "PressureAbsoluteValue";
    private const string xmlSettings_TemperatureFullScalePercentage = "TemperatureFullScalePercentage";
    private const string xmlSettings_TemperatureAbsoluteValue = "TemperatureAbsoluteValue";
    private const string xmlSettings_CalibrationExpirationDays = "CalibrationExpirationDays";
    /// <summary>
    /// The stored names end in Tollerance with a double l, and files are read and written under
    /// that spelling.
    /// </summary>
    private const string xmlSettings_pressureErrorTollerance = "PressureErrorTollerance";
    private const string xmlSettings_temperatureErrorTollerance = "TemperatureErrorTollerance";

    private const string xmlSettings_AutoThreshold = "AutoThreshold";
    private const string xmlSettings_UserLevelSelectIndex = "UserLevelSelectIndex";
    private const string xmlSettings_EnableRawData = "EnableRawData";
    private const string xmlSettings_EnableWriteDeviceInformation = "EnableWriteDeviceInformation";
    private const string xmlSettings_EnableWriteProgramInformation = "EnableWriteProgramInformation";
    private const string xmlSettings_EnableWriteCalibrations = "EnableWriteCalibrations";
    private const string xmlSettings_EnableDeleteJobs = "EnableDeleteJobs";
    private const string xmlSettings_EnableThreshold = "EnableThreshold";
    private const string xmlSettings_EnableMainTimeFilter = "EnableMainTimeFilter";
    private const string xmlSettings_EnableMainMemoryMode = "EnableMainMemoryMode";
    private const string xmlSettings_EnableMainSROMode = "EnableMainSROMode";
    private const string xmlSettings_EnableCoefficientOrder = "EnableCoefficientOrder";
    private const string xmlSettings_EnableMainDataSmoothing = "EnableMainDataSmoothing";
    private const string xmlSettings_EnableDiagnosticsTests = "EnableDiagnosticsTests";
    private const string xmlSettings_EnableMemoryDebug = "EnableMemoryDebug";
    private const string xmlSettings_EnableDeviceDriverInstallation = "EnableDeviceDriverInstallation";
    private const string xmlSettings_EnableFormatFunction = "EnableFormatFunction";
    private const string xmlSettings_EnableEncodeDataFile = "EnableEncodeDataFile";
    private const string xmlSettings_ShowJobLocation = "ShowJobLocation";
    /// <summary>
    /// Unlike its neighbours, the stored string repeats the xml_ prefix: the saved name is
    /// xml_EnableCommunicationWindow, not EnableCommunicationWindow.
    /// </summary>
    private const string xmlSettings_EnableCommunicationWindow = "xml_EnableCommunicationWindow";
    private const string xmlSettings_EnableWriteToolHistory = "EnableWriteToolHistory";
    private const string xmlSettings_EnableDeviceVerification = "EnableDeviceVerification";



    /// <summary>
    /// The plain value fields from here on start at zero or false until the settings are read into
    /// them.
    /// </summary>
    private int chartHistoryWindow;
    private bool enableDataSamplingSound;
    private bool enableQuickConnect;

    /// <summary>
    /// Created when the form is constructed, so it starts empty rather than null. List&lt;T&gt; is
    /// not safe for a writer on a timer thread and a reader on the UI thread at the same time.
    /// </summary>
    private List<sample> samplesList = new List<sample>();
    private string pressureUnits;
    private string temperatureUnits;
    private string temperatureUnitsAbbriviated;

    /// <summary>
    /// A bare file name with no directory. Opening it resolves the name against the process working
    /// directory unless a folder is added to it.
    /// </summary>
    private string softwareHelpFileName = "GW2GUIHelp.pdf";

    /// <summary>
    /// When true, the matching tolerance reads as a percentage of full scale. When false, it reads
    /// as an absolute value, following the two kinds of tolerance key above.
    /// </summary>
    private bool pressureFullScalePercent;
    private bool temperatureFullScalePercent;
    /// <summary>
    /// Stored as decimal, not double, so percentage factors such as 0.1 are held exactly.
    /// </summary>
    private decimal pressureToleranceFactor;
    private decimal temperatureToleranceFactor;

    /// <summary>
    /// Element names for the calibration file. Span, Zero, the minimum and maximum values, and the
    /// fit coefficients are looked up by these exact strings, so a typo only surfaces when the file
    /// is read.
    /// </summary>
    private const string xmlCalibrations_CalibrationFile = "CalibrationFile";
    private const string xmlCalibrations_Header = "Header";
    private const string xmlCalibrations_CalibrationFormat = "CalibrationFormat";
    private const string xmlCalibrations_SerialNumber = "SerialNumber";
    private const string xmlCalibrations_DateFormat = "DateFormat";
    private const string xmlCalibrations_Date = "Date";
    private const string xmlCalibrations_Units = "Units";
    private const string xmlCalibrations_Pressure = "Pressure";
    private const string xmlCalibrations_RawPressure = "RawPressure";
    private const string xmlCalibrations_Temperature = "Temperature";
    private const string xmlCalibrations_RawTemperature = "RawTemperature";
    private const string xmlCalibrations_Label = "Label";
    private const string xmlCalibrations_Unit = "Unit";
    private const string xmlCalibrations_ReferencePoints = "ReferencePoints";
    private const string xmlCalibrations_Point = "Point";
    private const string xmlCalibrations_Number = "Number";
    private const string xmlCalibrations_Coefficients = "Coefficients";
    private const string xmlCalibrations_PressureCoefficients = "PressureCoefficients";
    private const string xmlCalibrations_TemperatureCoefficients = "TemperatureCoefficients";
    private const string xmlCalibrations_CalibrationType = "CalibrationType";
    private const string xmlCalibrations_CalibrationUnits = "CalibrationUnits";
    private const string xmlCalibrations_PolynomialOrder = "PolynomialOrder";
    private const string xmlCalibrations_PrescaleAlgorithm = "PrescaleAlgorithm";
    private const string xmlCalibrations_ScalingFactor = "ScalingFactor";
    private const string xmlCalibrations_OffsetFrequency = "OffsetFrequency";
    private const string xmlCalibrations_FitCoefficient = "FitCoefficient";
    private const string xmlCalibrations_Value = "Value";
    private const string xmlCalibrations_Span = "Span";
    private const string xmlCalibrations_Zero = "Zero";
    private const string xmlCalibrations_MinimumTemperature = "MinimumTemperature";
    private const string xmlCalibrations_MaximumTemperature = "MaximumTemperature";
    private const string xmlCalibrations_MinimumPressure = "MinimumPressure";
    private const string xmlCalibrations_MaximumPressure = "MaximumPressure";

    /// <summary>
    /// Element names for the device information document. From PressureRating down these are
    /// public, so other classes can use the same names when reading or writing the document.
    /// </summary>
    private const string xmlDeviceInformation_DeviceInformation = "DeviceInformation";
    private const string xmlDeviceInformation_DeviceProfile = "DeviceProfile";
    private const string xmlDeviceInformation_ToolInformation = "ToolInformation";
    private const string xmlDeviceInformation_ToolDetails = "ToolDetails";
    private const string xmlDeviceInformation_DeviceID = "DeviceID";
    private const string xmlDeviceInformation_Model = "Model";
    private const string xmlDeviceInformation_FirmwareDateEncoding = "FirmwareDateEncoding";
    private const string xmlDeviceInformation_FirmwareDate = "FirmwareDate";
    private const string xmlDeviceInformation_SampleCapacity = "SampleCapacity";
    private const string xmlDeviceInformation_BoardType = "BoardType";
    private const string xmlDeviceInformation_SerialNumber = "SerialNumber";
    public const string xmlDeviceInformation_PressureRating = "PressureRating";
    public const string xmlDeviceInformation_TemperatureRating = "TemperatureRating";
    public const string xmlDeviceInformation_HousingMaterial = "HousingMaterial";
    public const string xmlDeviceInformation_TransducerMaterial = "TransducerMaterial";
    public const string xmlDeviceInformation_TypeOfTool = "TypeOfTool";
    public const string xmlDeviceInformation_Threshold = "Threshold";
    public const string xmlDeviceInformation_Comments = "Comments";
    public const string xmlDeviceInformation_MaximumCalibrationPressure = "MaximumCalibrationPressure";
    public const string xmlDeviceInformation_MaximumCalibrationTemperature = "MaximumCalibrationTemperature";
    public const string xmlDeviceInformation_ToolBox_TimeCorrection = "TimeCorrection";
    public const string xmlDeviceInformation_Contiguous = "Contiguous";
    public const string xmlDeviceInformation_Redundant = "Redundant";

    /// <summary>
    /// Element names for program information. ProgramSteps and ProgramStep differ only by the final
    /// s, so the collection and a single step are easy to swap by mistake.
    /// </summary>
    private const string xmlProgramInformation_ProgramInformation = "ProgramInformation";
    private const string xmlProgramInformation_SampleRate = "SampleRate";
    private const string xmlProgramInformation_CumulativeTime = "CumulativeTime";
    private const string xmlProgramInformation_IntervalDuration = "IntervalDuration";
    private const string xmlProgramInformation_TotalSamples = "TotalSamples";
    private const string xmlProgramInformation_PressureFilter = "PressureFilter";
    private const string xmlProgramInformation_TemperatureFilter = "TemperatureFilter";
    private const string xmlProgramInformation_PressureGain = "PressureGain";
    private const string xmlProgramInformation_TemperatureGain = "TemperatureGain";
    private const string xmlProgramInformation_ProgramStep = "ProgramStep";
    private const string xmlProgramInformation_ProgramSteps = "ProgramSteps";
    private const string xmlProgramInformation_Interval = "Interval";
    private const string xmlProgramInformation_TimeIncrement = "TimeIncrement";
    /// <summary>
    /// Option state read from settings. None of these fields is initialised here, so each one keeps
    /// its default until assigned.
    /// </summary>
    private bool calibrationFileOnGauge;
    private bool applyTimeCorrection;
    private bool autoThreshold;
    private int fileFormatSelectionIndex;
    private int timeFormatSelectionIndex;
    /// <summary>
    /// Unsigned, so the value can never be negative. Mixing it with int arithmetic needs a cast.
    /// </summary>
    private uint decimalPlaces;
    private bool enableTimeFilter;
    private bool encodeDataFile;

    private int timeFilterSelectionIndex;
    private int timeFilterSecondsValue;
    private int timeFilterToleranceSecondsValue;
    private bool enableDataSmoothing;
    /// <summary>
    /// The identifier is spelled Idex and must be used as written.
    /// </summary>
    private int timeUnitsSelectionIdex;
    private int pressureUnitsSelectionIndex;
    /// <summary>
    /// A double; atmosphere values are combined with the multiplier stored under
    /// xmlSettings_atmosphereMultiplier.
    /// </summary>
    private double atmosphericValue;
    private int temperatureUnitsSelectionIndex;

    private int themeSelectionIndex;
    /// <summary>
    /// Null until filled; code that counts or iterates the skins must check for null first.
    /// </summary>
    private String[] skinsDirectoryList;
    private bool enableBoldFont;
    private bool useCustomLogo;
    /// <summary>
    /// Read only when useCustomLogo is true. Loading an image from a path that no longer exists
    /// throws, so both fields need checking together.
    /// </summary>
    private String customLogoPath;
    private int toolbarStyleIndex;

    /// <summary>
    /// Pixel offsets for laying out labels and panels. They start at zero, which leaves controls in
    /// their designed positions until assigned.
    /// </summary>
    private int labelOffset;
    private int panelOffset;

    //Buttons
    private Image buttonImage;
    /// <summary>
    /// Most of the button images below come as a normal, mouse-over and disabled set. The debug
    /// button has no disabled image.
    /// </summary>
    private Image buttonImageMouseOver;
    private Image buttonImageDisabled;

    private Image debugButtonImage;
    private Image debugButtonImageMouseOver;

    /// <summary>
    /// Normal, mouse-over and disabled images for the download button; the calibration read/write
    /// and program-step button sets that follow use the same layout.
    /// </summary>
    private Image downloadQuickButtonImageEnabled;
    private Image downloadQuickButtonImageEnabledMouseOver;
    private Image downloadQuickButtonImageDisabled;

    private Image readCalibrationsButtonImageEnabled;
    private Image readCalibrationsButtonImageEnabledMouseOver;
    private Image readCalibrationsButtonImageDisabled;

    private Image writeCalibrationsButtonImageEnabled;
    private Image writeCalibrationsButtonImageEnabledMouseOver;
    private Image writeCalibrationsButtonImageDisabled;

    private Image insertProgramStepButtonImageEnabled;
    private Image insertProgramStepButtonImageEnabledMouseOver;
    private Image insertProgramStepButtonImageDisabled;

    private Image deleteProgramStepButtonImageEnabled;
    private Image deleteProgramStepButtonImageEnabledMouseOver;
    private Image deleteProgramStepButtonImageDisabled;

    private Image editProgramStepButtonImageEnabled;
    private Image editProgramStepButtonImageEnabledMouseOver;
    private Image editProgramStepButtonImageDisabled;

    /// <summary>
    /// The 22 toolbar icons here match the 22 mouse-over icons below one to one, in the same order.
    /// Adding an icon means adding its mouse-over partner as well.
    /// </summary>
    private Image startIcon;
    private Image deviceInformationIcon;
    private Image downloadIcon;
    private Image programIcon;
    private Image samplingIcon;
    private Image utilitiesIcon;
    private Image batteryCalculatorIcon;
    private Image toolHistoryIcon;
    private Image debugIcon;
    private Image diagnosticsIcon;
    private Image settingsIcon;
    private Image calibrationsIcon;
    private Image monitorIcon;
    private Image showAllIcon;
    private Image closeAllIcon;
    private Image cameraIcon;
    private Image chartIcon;
    private Image unitConverterIcon;
    private Image helpIcon;
    private Image usbIcon;
    private Image simpleModeIcon;
    private Image bootloaderIcon;

    private Image startIconMouseOver;
    private Image deviceInformationIconMouseOver;
    private Image downloadIconMouseOver;
    private Image programIconMouseOver;
    private Image samplingIconMouseOver;
    private Image utilitiesIconMouseOver;
    private Image batteryCalculatorIconMouseOver;
    private Image toolHistoryIconMouseOver;
    private Image debugIconMouseOver;
    private Image diagnosticsIconMouseOver;
    private Image settingsIconMouseOver;
    private Image calibrationsIconMouseOver;
    private Image monitorIconMouseOver;
    private Image showAllIconMouseOver;
    private Image closeAllIconMouseOver;
    private Image cameraIconMouseOver;
    private Image chartIconMouseOver;
    private Image unitConverterIconMouseOver;
    private Image helpIconMouseOver;
    private Image usbIconMouseOver;
    private Image simpleModeIconMouseOver;
    private Image bootloaderIconMouseOver;

    /// <summary>
    /// Images for the simple-mode window, which has its own icon set separate from the toolbar
    /// icons.
    /// </summary>
    private Image backIcon_Simple;
    private Image calibrationsIcon_Simple;
    private Image configIcon_Simple;
    private Image connectIcon_Simple;
    private Image deleteIcon_Simple;
    private Image diagnosticsIcon_Simple;
    private Image downloadIcon_Simple;
    private Image downloadAllIcon_Simple;
    private Image exportIcon_Simple;
    private Image gatewayIcon_Simple;
    private Image homeIcon_Simple;
    private Image importIcon_Simple;
    private Image menuIcon_Simple;
    private Image nextIcon_Simple;
    private Image playIcon_Simple;
    private Image programIcon_Simple;
    private Image samplingIcon_Simple;
    private Image stopIcon_Simple;
    private Image unitsIcon_Simple;
    private Image utilitiesIcon_Simple;
    private Image batteryCalculatorIcon_Simple;
    private Image unitConverterIcon_Simple;
    private Image finishIcon_Simple;

    /// <summary>
    /// Background images for the main window and the child windows. Each field is named after its
    /// window, so a theme can give every window its own background.
    /// </summary>
    private Image mainBackground;
    private Image batteryCalculatorFormBackground;
    private Image calibrationFormBackground;
    private Image deviceInformationFromBackground;
    private Image diagnosticsFormBackground;
    private Image downloadFormBackground;
    private Image programFormBackground;
    private Image samplingFormBackground;
    private Image toolHistoryFormBackground;
    private Image debugFormBackground;
    private Image portListFormBackground;
    private Image samplingGraphFormBackground;
    private Image unitConverterFormBackground;
    private Image jobGraphFormBackground;

    private Image applicationLogo;

    /// <summary>
    /// Color is a struct, so unassigned fields hold Color.Empty, not null. Setting a control colour
    /// to Color.Empty makes the control use its parent's colour again.
    /// </summary>
    private Color buttonTextColor;
    private Color debugLabelTextColor;
    private Color labelTextColor;
    private Color debugButtonTextColor;
    private Color textBoxOutputReadOnlyColor;
    private Color textBoxInputColor;
    private Color numericEditBoxColor;
    private Color numericEditBoxBackColor;
    private Color debugNumericEditBoxColor;
    private Color debugNumericEditBoxBackColor;
    private Color debugTextBoxInputColor;
    private Color tableTextColor;
    private Color tableSelectionBackColor;
    private Color tableSelectionForeColor;
    private Color tableBackgroundColor;

    /// <summary>
    /// The two colours used by the simple-mode window.
    /// </summary>
    private Color simpleModeColor1;
    private Color simpleModeColor2;

    /// <summary>
    /// Null until the theme assigns it. Font is IDisposable, so replacing it leaves the old font to
    /// be disposed.
    /// </summary>
    private Font labelFont;

    /// <summary>
    /// A const, so it is fixed at compile time.
    /// </summary>
    private const int samplingCountBufferSize = 5;

    /// <summary>
    /// Two fields of the same delegate type, one for device arrival and one for removal. Invoking
    /// either one while it is null throws NullReferenceException.
    /// </summary>
    private getFriendlyNameListDelegate mDelegUSBArival;
    private getFriendlyNameListDelegate mDelegUSBRemoval;
}
}
