/*
 * Identifies the memory gauge on the serial port, builds the matching tool object for it, checks
 * it against the gauge already connected, and writes a plain-text report of a tool and its
 * program. validateDevice reads the device ID through a temporary genericMemoryTool and hands that
 * ID to initializeMemoryDevice, which swaps the reference for a subclass chosen by the ID. It then
 * reads the serial number and compares the result with connectedMemoryTool through
 * compareToolInfoObjects_Quick. On a mismatch the user may accept the new gauge, and then
 * connectMemoryDevice and updateAll run. Every tool constructor receives the form's shared UI
 * callbacks, retry count and wait time, and the subclass constructors also get the baud rate, and
 * exportAllInformationString reads both its tool argument and connectedMemoryTool.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using System.IO.Ports;
using System.Linq.Expressions;
using System.CodeDom.Compiler;
using System.Windows.Forms.VisualStyles;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class mainForm : Form
    {
        #region DELEGATE METHODS:
        /// <summary>
        /// Returns true only when the four hardware fields match and all seven deviceInfo fields
        /// match. The nested if means the deviceInfo fields are read only after the hardware fields
        /// agree. Both tools and their deviceInfo must be non-null, because members are read with
        /// no checks. The smoothing threshold that the report prints is not part of this
        /// comparison.
        /// </summary>
        public bool compareToolInfoObjects(genericMemoryTool tool1, genericMemoryTool tool2)
        {
            bool results = false;

            if (tool1.BoardType == tool2.BoardType && tool1.DeviceID == tool2.DeviceID && tool1.FirmwareDateEncoding == tool2.FirmwareDateEncoding && tool1.Model == tool2.Model)
            {
                if (tool1.deviceInfo.comments == tool2.deviceInfo.comments
                                && tool1.deviceInfo.housingMaterial == tool2.deviceInfo.housingMaterial
                                && tool1.deviceInfo.pressureRating == tool2.deviceInfo.pressureRating
                                && tool1.deviceInfo.serialNumber == tool2.deviceInfo.serialNumber
                                && tool1.deviceInfo.temperatureRating == tool2.deviceInfo.temperatureRating
                                && tool1.deviceInfo.transducerMaterial == tool2.deviceInfo.transducerMaterial
                                && tool1.deviceInfo.toolType == tool2.deviceInfo.toolType)
                {
                    results = true;
                }
            }

            return results;
        }
        /// <summary>
        /// Compares only the seven descriptive fields and no hardware identifiers, so records from
        /// different board types or models can still count as equal. Both arguments must be
        /// non-null.
        /// </summary>
        public bool compareToolInfoObjects(deviceInfoObject tool1, deviceInfoObject tool2)
        {
            bool results = false;

            if (
                            tool1.comments == tool2.comments
                            && tool1.housingMaterial == tool2.housingMaterial
                            && tool1.pressureRating == tool2.pressureRating
                            && tool1.serialNumber == tool2.serialNumber
                            && tool1.temperatureRating == tool2.temperatureRating
                            && tool1.transducerMaterial == tool2.transducerMaterial
                            && tool1.toolType == tool2.toolType
                            )
            {
                results = true;
            }

            return results;
        }
        /// <summary>
        /// Matches the same four hardware fields as the full overload, but only the serial number
        /// from deviceInfo. Edits to comments, materials or ratings therefore do not make a gauge
        /// count as a different one. validateDevice uses this overload for its check.
        /// </summary>
        public bool compareToolInfoObjects_Quick(genericMemoryTool tool1, genericMemoryTool tool2)
        {
            bool results = false;

            if (tool1.BoardType == tool2.BoardType && tool1.DeviceID == tool2.DeviceID && tool1.FirmwareDateEncoding == tool2.FirmwareDateEncoding && tool1.Model == tool2.Model)
            {
                if (
                                tool1.deviceInfo.serialNumber == tool2.deviceInfo.serialNumber
                                )
                {
                    results = true;
                }
            }

            return results;
        }
        #endregion

        /// <summary>
        /// Reads the device at the default serial com port and checks that it is the same device as the connected one.
        /// </summary>
        public bool validateDevice(out bool validTool, bool allowToProceed, out string communicationFailureMessage)
        {
            // The return value only reports whether both the ID read and the serial-number read
            // finished, whatever the match result; validTool carries the match result. True with
            // validTool false means a different gauge answered.
            bool communicationSucceeded = false;
            bool unknownDevice = false;
            validTool = false;

            communicationFailureMessage = "";

            // A super user with verification turned off skips all serial traffic and gets success
            // with a valid tool, and communicationFailureMessage stays empty.
            if(superUser && (enableDeviceVerification == false))
            {
                communicationSucceeded = true;
                validTool = true;
            }
            else
            {
                setDebugText("VERIFYING DEVICE");

                this.toolStripStatusLabel.Text = languageResource.str_VerifyingDevice;

                // A temporary generic tool is used only for the first query. Unlike the subclass
                // constructors in the initialize methods below, this constructor takes no
                // baud-rate argument.
                genericMemoryTool attachedTool = new genericMemoryTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, 5);

                int deviceID = 0;
                int modelMatrix = 0;
                int firmwareDateEncoding = 0;
                DateTime firmwareDataDateTime = DateTime.FromOADate(0);

                // If the ID read fails, nothing further is sent and both communicationSucceeded
                // and validTool stay false. The failure text is still collected from attachedTool
                // below.
                if (attachedTool.readDeviceID(globalComPortNumber, ref deviceID, ref modelMatrix, ref firmwareDateEncoding, 
                    ref firmwareDataDateTime))
                {
                    // Replaces attachedTool with the subclass for this device ID, so the
                    // serial-number read below runs on that class. For an unrecognised ID the
                    // generic tool is kept and unknownDevice is set, which matters if the user
                    // later accepts the gauge.
                    initializeMemoryDevice(ref attachedTool, deviceID, modelMatrix, firmwareDateEncoding, ref unknownDevice);

                    // Only after this read succeeds are the two tools compared and communication
                    // counted as successful.
                    if (attachedTool.readDeviceSerialNumber(globalComPortNumber))
                    {
                        // connectedMemoryTool must already be set when validateDevice runs,
                        // because its members are read directly here.
                        validTool = compareToolInfoObjects_Quick(this.connectedMemoryTool, attachedTool);

                        if (validTool == false)
                        {
                            setDebugText("DEVICE IS NOT ORIGINAL");
                            setDebugText("");

                            // allowToProceed decides whether the user may accept a mismatch or
                            // whether it is only reported as an error.
                            if (allowToProceed)
                            {
                                // The three resource strings are joined with pairs of carriage
                                // returns (character 13). A Yes answer reconnects. A No answer
                                // leaves validTool false while communication still counts as
                                // succeeded.
                                if (showMessageBox_PromptResponse(languageResource.str_deviceInfoDoesNotMatch + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_deviceDataIntegrityRisk + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_confirmDeviceNotMatch, messageBoxMessageIndex.showQuestion))
                                {
                                    // This is the form's own connect routine, and attachedTool is
                                    // not passed to it.
                                    this.connectMemoryDevice();
                                    // The accepted gauge counts as valid only if it connected and its
                                    // device ID was recognised by initializeMemoryDevice above. An
                                    // unknown ID leaves validTool false even after connecting.
                                    if (memoryDeviceConnected && unknownDevice == false)
                                    {
                                        //Update all the GUI variables:
                                        this.updateAll();
                                        validTool = true;
                                    }
                                    else
                                    {
                                        validTool = false;
                                    }
                                }
                            }
                            else
                            {
                                // Without permission to proceed, a mismatch ends in an error box
                                // and validTool stays false.
                                showMessageBox(languageResource.str_deviceInfoDoesNotMatch + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_OperationCannotComplete, messageBoxIcons.Error);
                            }
                        }
                        else
                        {
                            setDebugText("DEVICE OK");
                            setDebugText("");
                        }

                        // Set on both the match path and the mismatch path, since the gauge
                        // answered both queries.
                        communicationSucceeded = true;
                    }
                }

                // Copied on every path outside the super-user bypass, whether the reads failed or
                // not.
                communicationFailureMessage = attachedTool.MostRecentCommunicationFailureMessage;

                resetMainProgressBar();
            }

            // Cleared on both the bypass path and the verification path.
            this.toolStripStatusLabel.Text = "";

            return communicationSucceeded;
        }

        /// <summary>
        /// Replaces myTool with the subclass for deviceID, and several IDs share one class: 177 and
        /// 208 build HadesTool; 161, 178 and 186 build QM200Tool; 187 and 188 build QM200PlusTool;
        /// 212 to 215 build Hades2Tool. For example, deviceID 186 builds a QM200Tool. model and
        /// firmwareDateEncoding are passed through unchanged. myTool is ref so that the caller's
        /// variable receives the new object.
        /// </summary>
        public void initializeMemoryDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding, ref bool unknownDevice)
        {
            switch (deviceID)
            {
                case 129: initializeLaf8Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 139: initializeHalfInchDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 161: initializeQM200Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 177: initializeHadesDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 208: initializeHadesDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 178: initializeQM200Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 179: initializeMegaQuartzDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 186: initializeQM200Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 187: initializeQM200PlusDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 188: initializeQM200PlusDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 212: initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 213: initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 214: initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 215: initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 216: initializeSagaDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;
                case 217: initializeLadiesDevice(ref myTool, deviceID, model, firmwareDateEncoding); break;

                // An unrecognised ID leaves myTool as it was and only sets the flag. No path here
                // sets unknownDevice back to false, so the caller must start it at false, as
                // validateDevice does.
                default: unknownDevice = true; break;
            }
        }

        /// <summary>
        /// Both warning values are filled by calculatePressureToleranceValues before the tool is
        /// built. The calibration algorithm choice and the calibration expiration days are read
        /// from the saved application settings at the moment of construction.
        /// </summary>
        private void initializeLaf8Device(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            // Assigning through ref replaces the caller's variable, so in validateDevice
            // attachedTool becomes this Laf8Tool.
            myTool = new Laf8Tool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps as initializeLaf8Device and builds a HalfInchTool, which
        /// initializeMemoryDevice picks for device ID 139.
        /// </summary>
        private void initializeHalfInchDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new HalfInchTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps and builds a HadesTool, which initializeMemoryDevice picks for
        /// device IDs 177 and 208.
        /// </summary>
        private void initializeHadesDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new HadesTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        private void initializePulseDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
        }
        /// <summary>
        /// Follows the same steps and builds a MegaQuartzTool, which initializeMemoryDevice picks
        /// for device ID 179.
        /// </summary>
        private void initializeMegaQuartzDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new MegaQuartzTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps and builds a QM200Tool, which initializeMemoryDevice picks for
        /// device IDs 161, 178 and 186.
        /// </summary>
        private void initializeQM200Device(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new QM200Tool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps and builds a QM200PlusTool, which initializeMemoryDevice picks
        /// for device IDs 187 and 188.
        /// </summary>
        private void initializeQM200PlusDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new QM200PlusTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps and builds a Hades2Tool, which initializeMemoryDevice picks for
        /// device IDs 212 through 215.
        /// </summary>
        private void initializeHades2Device(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new Hades2Tool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps and builds a SagaTool, which initializeMemoryDevice picks for
        /// device ID 216.
        /// </summary>
        private void initializeSagaDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new SagaTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }
        /// <summary>
        /// Follows the same steps and builds a LadiesTool, which initializeMemoryDevice picks for
        /// device ID 217.
        /// </summary>
        private void initializeLadiesDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            double pressureThemeUpperWarningValue, pressureThemeLowerWarningValue;

            this.calculatePressureToleranceValues(out pressureThemeUpperWarningValue);
            this.calculatePressureToleranceValues(out pressureThemeLowerWarningValue);

            myTool = new LadiesTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack, maxMessageRetries, responseWaitTime, communicationBaudRate, 5, deviceID, model, firmwareDateEncoding, Gateway.Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect, Gateway.Properties.Settings.Default.settings_calibrationExpirationDays, pressureThemeUpperWarningValue, pressureThemeLowerWarningValue);
        }

        /// <summary>
        /// Sets the form's unknown-device status before showing the error box, so the status is
        /// already updated when the message appears.
        /// </summary>
        private void initializeUnknownDevice()
        {
            this.setUnknownDeviceStatus();
            this.showMessageBox(languageResource.str_UnknownDevice, messageBoxIcons.Error);
        }

        /// <summary>
        /// Builds the report by string concatenation. The device section is always written, and the
        /// program section only when program is non-null; tool must be non-null. Headings come from
        /// languageResource, so the text follows the UI language. The pressure rating is formatted
        /// with the en-CA culture, and other numbers use the thread's current culture.
        /// </summary>
        public string exportAllInformationString(deviceSettings program, genericMemoryTool tool)
        {
            //Declare a new CultureInfo object.
            System.Globalization.CultureInfo getProvider = new System.Globalization.CultureInfo("en-CA");

            string returnString = "";
            // The timestamp is when the report was built, not a value read from the gauge.
            returnString += languageResource.str_Date + ": " + System.DateTime.Now.ToString(generalResource.standardLongOutputDateFormat) + System.Environment.NewLine; ;
            returnString += System.Environment.NewLine;
            returnString += languageResource.str_DeviceInformation + System.Environment.NewLine;
            returnString += "-------------------------------------------------";
            returnString += System.Environment.NewLine;
            returnString += languageResource.str_Serial_Number + ": " + tool.deviceInfo.serialNumber + System.Environment.NewLine;
            returnString += languageResource.str_ToolType + ": " + tool.deviceInfo.toolType + System.Environment.NewLine;
            returnString += System.Environment.NewLine;
            // Only this value gets the fixed culture, so its decimal separator does not depend on
            // the user's regional settings.
            returnString += languageResource.str_PressureRating + ": " + System.Convert.ToString(tool.deviceInfo.pressureRating, getProvider) + System.Environment.NewLine;
            returnString += languageResource.str_TemperatureRating + ": " + tool.deviceInfo.temperatureRating + System.Environment.NewLine;
            // The capacity comes from a call on the tool, not from a stored deviceInfo field.
            returnString += languageResource.str_SampleCapacity + ": " + tool.getSampleCapacity(false) + System.Environment.NewLine;
            returnString += languageResource.str_HousingMaterial + ": " + tool.deviceInfo.housingMaterial + System.Environment.NewLine;
            returnString += languageResource.str_TransducerMaterial + ": " + tool.deviceInfo.transducerMaterial + System.Environment.NewLine;
            returnString += System.Environment.NewLine;
            // Calibration and firmware dates use the short date format from generalResource, and
            // the report timestamp uses the long format.
            returnString += languageResource.str_CalibrationDate + ": " + tool.calibrationInfo.calibrationDate.ToString(generalResource.standardShortDateFormat) + System.Environment.NewLine;
            returnString += languageResource.str_MaximumCalibrationPressure + ": " + tool.calibrationInfo.maximumPressure + System.Environment.NewLine;
            returnString += languageResource.str_MaximumCalibrationTemperature + ": " + tool.calibrationInfo.maximumTemperature + System.Environment.NewLine;
            returnString += languageResource.str_SmoothingThreshold + ": " + System.Convert.ToString(tool.deviceInfo.threshold) + System.Environment.NewLine;
            returnString += System.Environment.NewLine;
            returnString += languageResource.str_BoardType + ": " + tool.BoardType + System.Environment.NewLine;
            returnString += languageResource.str_DeviceID + ": " + tool.DeviceID + System.Environment.NewLine;
            returnString += languageResource.str_Model + ": " + tool.Model + System.Environment.NewLine;
            returnString += languageResource.str_FirmwareDate + ": " + tool.FirmwareDate.ToString(generalResource.standardShortDateFormat) + System.Environment.NewLine;
            returnString += System.Environment.NewLine;
            // Comments are written on a line of their own under the heading, so any line breaks
            // inside them are kept as they are.
            returnString += languageResource.str_Comments + ":" + System.Environment.NewLine;
            returnString += tool.deviceInfo.comments + System.Environment.NewLine;

            returnString += System.Environment.NewLine;
            returnString += System.Environment.NewLine;

            if (program != null)
            {
                returnString += languageResource.str_ProgramInformation + System.Environment.NewLine;
                returnString += "-------------------------------------------------";
                returnString += System.Environment.NewLine;
                // Memory mode is printed as Contiguous or Redundant according to
                // program.IsContiguous.
                if (program.IsContiguous)
                    returnString += languageResource.str_MemoryMode + ": " + languageResource.str_Contiguous + System.Environment.NewLine;
                else
                    returnString += languageResource.str_MemoryMode + ": " + languageResource.str_Redundant + System.Environment.NewLine;

                // Each mode line first checks whether the tool supports the feature, and an
                // unsupported feature prints n/a whatever the setting is. The SRO on/off setting
                // is read from program, while fast sampling and auto-start below read
                // tool.deviceSettings.
                if (tool.SROFlag)
                {
                    if (program.enableSROMode)
                        returnString += languageResource.str_SROMode + ": " + languageResource.str_On + System.Environment.NewLine;
                    else
                        returnString += languageResource.str_SROMode + ": " + languageResource.str_Off + System.Environment.NewLine;
                }
                else
                {
                    returnString += languageResource.str_SROMode + ": " + languageResource.str_na + System.Environment.NewLine;
                }

                if (tool.VariableSamplingFlag)
                {
                    if (tool.deviceSettings.enableFastSamplingMode)
                        returnString += languageResource.str_FastSamplingMode + ": " + languageResource.str_On + System.Environment.NewLine;
                    else
                        returnString += languageResource.str_FastSamplingMode + ": " + languageResource.str_Off + System.Environment.NewLine;
                }
                else
                {
                    returnString += languageResource.str_FastSamplingMode + ": " + languageResource.str_na + System.Environment.NewLine;
                }

                // The sample rate and both threshold lines appear only when auto-start is
                // supported and enabled. Otherwise a single On/Off or n/a line is written.
                if (tool.AutoStartFlag)
                {
                    if (tool.deviceSettings.enableAutoStartMode)
                    {
                        returnString += languageResource.str_AutoStart + ": " + languageResource.str_On + System.Environment.NewLine;
                        returnString += languageResource.str_SampleRate + ": " + tool.deviceSettings.preAutoStatSampleRate + System.Environment.NewLine;
                        // Thresholds use two decimal places, so 12.3 prints as 12.30.
                        returnString += languageResource.str_PressureThreshold + ": " + string.Format("{0:F2}", tool.deviceSettings.pressureAutoStartThreshold) + System.Environment.NewLine;
                        returnString += languageResource.str_TemperatureThreshold + ": " + string.Format("{0:F2}", tool.deviceSettings.temperatureAutoStartThreshold) + System.Environment.NewLine;
                    }
                    else
                    {
                        returnString += languageResource.str_AutoStart + ": " + languageResource.str_Off + System.Environment.NewLine;
                    }
                }
                else
                {
                    returnString += languageResource.str_AutoStart + ": " + languageResource.str_na + System.Environment.NewLine;
                }

                returnString += System.Environment.NewLine;

                // Battery serial, job number and ticket number come from program, not from the
                // tool.
                returnString += languageResource.str_BatterySerialNumber + ": " + program.batterySerialNumber + System.Environment.NewLine;
                returnString += languageResource.str_JobNumber + ": " + program.jobNumber + System.Environment.NewLine;
                returnString += languageResource.str_JobTicketNumber + ": " + program.ticketNumber + System.Environment.NewLine;

                // The OLE Automation zero date serves as the not-set value and prints Off instead
                // of a date.
                if (tool.deviceSettings.projectedStartDate == DateTime.FromOADate(0))
                    returnString += languageResource.str_ProjectedStartTime + ": " + languageResource.str_Off;
                else
                    returnString += languageResource.str_ProjectedStartTime + ": " + tool.deviceSettings.projectedStartDate.ToString(generalResource.standardLongOutputDateFormat);

                returnString += System.Environment.NewLine;
                returnString += System.Environment.NewLine;

                // Column header for the step rows below: sample rate first, then one group of
                // type, exit value and next step per trigger.
                returnString += languageResource.str_SampleRateSecs + " | " + languageResource.str_StepType + ", " + languageResource.str_ExitValue + ", " + languageResource.str_Next + System.Environment.NewLine;

                // Accumulators for the summary lines, which are written only when program has at
                // least one step.
                double totalProgramSpan = 0;
                double totalSamples = 0;

                // With zero steps neither rows nor totals are written. With one or two steps no
                // rows are written, but the totals still print 0.
                if (program.programSteps.Count > 0)
                {
                    // Starts at index 1 and stops before the last index, so the first and last
                    // entries are never listed. With 5 steps, rows for indices 1, 2 and 3 are
                    // written.
                    for (int i = 1; i < program.programSteps.Count - 1; i++)
                    {
                        programStep currentProgramStep = program.programSteps[i];

                        returnString += System.Convert.ToString(currentProgramStep.sampleRate);

                        // A step with no triggers prints only its sample rate and adds nothing to
                        // totalSamples.
                        if (currentProgramStep.triggerList.Count > 0)
                        {
                            // A step's sample count is added once per step, however many triggers
                            // it has.
                            totalSamples += currentProgramStep.totalSamples;

                            for (int j = 0; j < currentProgramStep.triggerList.Count; j++)
                            {
                                // The default label comes first, but C# still matches case 0
                                // whatever the order. Trigger names and units come from
                                // connectedMemoryTool, with type used as a position in its
                                // dictionary's key order, not from the tool argument.
                                switch (currentProgramStep.triggerList[j].type)
                                {
                                    default:
                                        // Triggers of any type other than 0 print their exit
                                        // threshold as stored and add nothing to the time total.
                                        returnString += " | " + connectedMemoryTool.TriggerTypesDictionary.Keys.ElementAt(currentProgramStep.triggerList[j].type) + ", " + System.Convert.ToString(currentProgramStep.triggerList[j].exitThreshold) + " " + connectedMemoryTool.getTriggerTypeUnits(currentProgramStep.triggerList[j].type) + ", " + System.Convert.ToString(currentProgramStep.triggerList[j].nextStep);
                                        break;

                                    case 0:
                                        // Only type-0 triggers add to the time total. Their
                                        // threshold is divided by 3600 for display, so 7200 prints
                                        // as 2.
                                        totalProgramSpan += currentProgramStep.triggerList[j].exitThreshold;

                                        returnString += " | " + connectedMemoryTool.TriggerTypesDictionary.Keys.ElementAt(currentProgramStep.triggerList[j].type) + ", " + System.Convert.ToString(currentProgramStep.triggerList[j].exitThreshold / 3600.0) + " " + connectedMemoryTool.getTriggerTypeUnits(currentProgramStep.triggerList[j].type) + ", " + System.Convert.ToString(currentProgramStep.triggerList[j].nextStep);
                                        break;
                                }
                            }
                        }

                        // Each step row ends with a line break, even when it has no triggers.
                        returnString += System.Environment.NewLine;
                    }

                    returnString += System.Environment.NewLine;
                    // The sum is divided by 3600 in the same way. For example, type-0 thresholds
                    // of 3600 and 5400 give totalProgramSpan 9000, which prints as 2.5.
                    returnString += languageResource.str_TotalHours + ": " + System.Convert.ToString(totalProgramSpan / 3600);
                    returnString += System.Environment.NewLine;
                    // Counts only steps that had at least one trigger, and never the first or last
                    // step.
                    returnString += languageResource.str_TotalSamples + ": " + System.Convert.ToString(totalSamples);
                }
            }

            // When program is null, the returned text holds only the device section and its
            // trailing blank lines.
            return returnString;
        }
    }
}
