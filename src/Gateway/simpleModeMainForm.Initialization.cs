/*
 * Prepares the simple-mode window. The constructor creates a genericMemoryTool that is wired to
 * this form's callbacks and to three settings read from the parent mainForm, places every panel
 * and sub-panel at a shared origin, and fixes the window size. On Load, the title, menu, settings,
 * language text and theme are applied. The zero-sized sample is then replaced with a full-sized
 * one, and the main, diagnostics, sampling, program-grid and download views are initialized in
 * that order. The message-box helpers turn an integer type index into a caption, icon and button
 * set. The language and theme routines only assign text, images and colours, so calling them again
 * simply overwrites the previous values.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using System.IO.Ports;


using System.Diagnostics;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using System.Xml.Serialization;
using System.ComponentModel;
using System.Resources;

#endregion

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class simpleModeMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container for components; it starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        unitConversion myUnitConversion = new unitConversion();

        /// <summary>
        /// Device-connection flag, which is false when the form is built.
        /// </summary>
        bool memoryDeviceConnected = false;

        /// <summary>
        /// Serial-link settings kept as plain integers, starting at 0 and 1.
        /// </summary>
        int globalComPortNumber = 0;
        int communicationBaudRate = 1;

        /// <summary>
        /// Calibration data starts as null, so any code that reads it must allow for it not having
        /// been assigned yet.
        /// </summary>
        calibrationObject deviceCalibrationInfo = null;

        /// <summary>
        /// Placeholder sample with a count of 0. Load replaces it with one sized by
        /// mainFormInstance.SamplingCountBufferSize, so between construction and Load the sample
        /// holds no buffered values. For example, a buffer size of 100 yields sample(100) once the
        /// form loads.
        /// </summary>
        sample currentDataSample = new sample(0);

        /// <summary>
        /// Activity flags for a download of every job and for live sampling; both start false.
        /// </summary>
        bool downloadingAllJobs = false;
        bool samplingOn = false;

        /// <summary>
        /// Created stopped; elapsed time accumulates only after Start is called on it.
        /// </summary>
        private Stopwatch elapsedTimeStopwatch = new Stopwatch();

        /// <summary>
        /// Tracks whether the form's controls are currently disabled; starts false.
        /// </summary>
        bool controlsDisabled = false;

        #region Initialization

        /// <summary>
        /// Builds the form around the parent mainForm instance. The designer controls must exist
        /// before any panel is positioned or handed to the memory tool's callbacks. The memory tool
        /// must exist before Load runs, because Load reads its NumberOfProgramSteps.
        /// </summary>
        public simpleModeMainForm(mainForm mainFormInstance)
        {
            // Must run first: every control touched below, such as progressBar and the panels, is
            // created here, and touching them earlier would throw a null reference.
            InitializeComponent();
            // Stored for later use; Load, applyTheme and the title logic all read this field, so
            // it has to be set before the form is shown.
            this.mainFormInstance = mainFormInstance;
            // The progress bar starts hidden.
            progressBar.Visible = false;

            // The tool receives nine callbacks that point back into this form, covering text,
            // message boxes, status strip, progress, job grid, diagnostics grid, incoming samples
            // and stop-sampling. It also gets the retry count, response wait time and sampling
            // buffer size, read from mainFormInstance at this moment.
            connectedMemoryTool = new genericMemoryTool(setTextCallBack,
                                                                  messageBoxShowCallBack,
                                                                  messageBoxShow_PromptResponseCallBack,
                                                                  setToolStripStatusCallBack,
                                                                  updateProgressBarCallBack,
                                                                  updateDownloadFormJobListDataGrid,
                                                                  updateDiagnosticsTestsDataGrid,
                                                                  dataSampleReceivedCallBack,
                                                                  stopSamplingCallBack,
                                                                  mainFormInstance.MaxMessageRetries,
                                                                  mainFormInstance.ResponseWaitTime,
                                                                  mainFormInstance.SamplingCountBufferSize);

            // Set the overall position of the SIMPLE mode panels
            operationsPanel.Left = 0;
            // All nine top-level panels share the point (0, 30) in their parent, so they overlap
            // and whichever one is visible fills the same area.
            operationsPanel.Top = 30;

            // Same origin as the operations panel.
            downloadPanel.Left = 0;
            downloadPanel.Top = 30;

            // Same origin as the operations panel.
            setupPanel.Left = 0;
            setupPanel.Top = 30;

            // Same origin as the operations panel.
            samplingPanel.Left = 0;
            samplingPanel.Top = 30;

            // Same origin as the operations panel.
            utilitiesPanel.Left = 0;
            utilitiesPanel.Top = 30;

            // Same origin as the operations panel.
            diagnosticsPanel.Left = 0;
            diagnosticsPanel.Top = 30;

            // Same origin as the operations panel.
            programPanel.Left = 0;
            programPanel.Top = 30;

            // Same origin as the operations panel.
            calibrationsPanel.Left = 0;
            calibrationsPanel.Top = 30;

            // Last of the nine top-level panels placed at (0, 30).
            unitsOfMeasurePanel.Left = 0;
            unitsOfMeasurePanel.Top = 30;



            // Set the position of the sub-panels for the simple mode panels
            downloadJobsPanel.Left = 0;
            // The seven sub-panels share (0, 48), which is 18 pixels lower than the top-level
            // panels. Left and Top are measured from each control's own parent container.
            downloadJobsPanel.Top = 48;

            // Same sub-panel origin, (0, 48).
            selectJobStartTimePanel.Left = 0;
            selectJobStartTimePanel.Top = 48;

            // Same sub-panel origin, (0, 48).
            selectTimeFormatPanel.Left = 0;
            selectTimeFormatPanel.Top = 48;

            // Same sub-panel origin, (0, 48).
            selectFileFormatPanel.Left = 0;
            selectFileFormatPanel.Top = 48;

            // Same sub-panel origin, (0, 48).
            selectPressureTypePanel.Left = 0;
            selectPressureTypePanel.Top = 48;

            // Same sub-panel origin, (0, 48).
            selectPressureUnitsPanel.Left = 0;
            selectPressureUnitsPanel.Top = 48;

            // Last of the seven sub-panels placed at (0, 48).
            selectTemperatureUnitsPanel.Left = 0;
            selectTemperatureUnitsPanel.Top = 48;


            // Runs after all positioning, giving the window its fixed 640 by 480 size.
            setSize();
        }

        /// <summary>
        /// Runs when the form first loads. The title and menu come first, then settings, then
        /// language text and theme. The sample buffer is resized next, and the per-view
        /// initializers run last, followed by the measurement-unit update.
        /// </summary>
        private void simpleModeMainForm_Load(object sender, EventArgs e)
        {
            // The title is the application title and version separated by a space. A super user
            // gets a third space-separated part taken from generalResource.str_Plus.
            if (mainFormInstance.SuperUser == true)
                this.Text = generalResource.application_title + " " + generalResource.version_number + " " + generalResource.str_Plus;
            else
                this.Text = generalResource.application_title + " " + generalResource.version_number;

            // Called with both arguments 0 before any settings are read.
            updateMenu(0, 0);

            // Settings are read before the language text and theme are applied.
            getSettings();
            applyLanguageText();
            applyTheme();

            // The serial-number and firmware-date labels start blank.
            setSerialNumberLabelText("");
            setFWDateLabelText("");
            // Replaces the zero-count placeholder from the field initializer with a sample sized
            // from the parent form's buffer setting.
            currentDataSample = new sample(mainFormInstance.SamplingCountBufferSize);

            // Disables the menu and home buttons.
            initializeMain();
            initializeDiagnostics();
            // Clears the four sampling readouts.
            initializeSampling();
            // The program grid is sized by the connected tool's NumberOfProgramSteps, which is why
            // the tool is created in the constructor rather than here.
            initializeProgramGrid(connectedMemoryTool.NumberOfProgramSteps);
            initializeDownload();

            // Runs after all views are initialized, as the last step of Load.
            updateMeasurmentUnits();
        }

        #endregion

        #region Message Boxes
        /// <summary>
        /// Shows a modal OK-only box owned by this form. Index 0 gives an error caption and icon, 1
        /// a warning, and 2 a success caption with the Information icon. Any other index shows
        /// nothing and returns silently.
        /// </summary>
        private void showMessageBox(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0: // Error message
                    // Error caption with the Error icon.
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case 1: // Warning message
                    // Warning caption with the Warning icon.
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case 2: // Success message
                    // Success uses the Information icon, since MessageBoxIcon has no dedicated
                    // success icon.
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// Asks a question with the Warning caption and icon. The index selects the button pair: 0
        /// is OK/Cancel, 1 is Yes/No, 2 is Retry/Cancel. The method returns true only when the
        /// affirmative button (OK, Yes or Retry) is pressed; every other result returns false.
        /// </summary>
        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0: // Warning message
                    // True only for OK; Cancel or closing the box gives false.
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        return true;
                    else
                        return false;

                case 1: // Warning message
                    // True only for Yes; No gives false.
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        return true;
                    else
                        return false;

                case 2: // Warning message
                    // True only for Retry; Cancel gives false.
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                        return true;
                    else
                        return false;
            }

            // Reached only for an index outside 0 to 2; no dialog is shown and the caller gets
            // false.
            return false;
        }
        #endregion

        #region Form/GUI Preparation and Delegate Routing
        /// <summary>
        /// Fixed window size in pixels, applied once at the end of the constructor.
        /// </summary>
        private void setSize()
        {
            this.Width = 640;
            this.Height = 480;
        }

        /// <summary>
        /// Assigns every visible string from languageResource: panel headings, wizard buttons,
        /// action buttons, readout labels, radio buttons, grid headers and tooltips. It only
        /// overwrites text, so running it again replaces the previous language.
        /// </summary>
        public void applyLanguageText()
        {
            // Headings on the main and setup panels.
            whatDoYouWantTextBox.Text = languageResource.str_WhatWouldYouLikeToDo;
            whatToSetupTextBox.Text = languageResource.str_WhatWouldYouLikeToSetup;

            // Headings for each sub-area's panel.
            calibrationsTextBox.Text = languageResource.str_Calibrations;
            programTextBox.Text = languageResource.str_Program;
            downloadTextBox.Text = languageResource.str_Download;
            diagnosticsTextBox.Text = languageResource.str_Diagnostics;
            samplingTextBox.Text = languageResource.str_Sampling;
            utilitiesTextBox.Text = languageResource.str_Utilities;
            unitsOfMeasureTextBox.Text = languageResource.str_DisplayUnits;

            // The file-format and temperature-units steps label their forward button Finish; the
            // other steps use Next.
            selectJobStartTimeNextBtn.Text = languageResource.str_Next;
            selectJobStartTimeBackBtn.Text = languageResource.str_Back;

            selectTimeFormatNextBtn.Text = languageResource.str_Next;
            selectTimeFormatBackBtn.Text = languageResource.str_Back;

            selectFileFormatNextBtn.Text = languageResource.str_Finish;
            selectFileFormatBackBtn.Text = languageResource.str_Back;

            selectTemperatureUnitsNextBtn.Text = languageResource.str_Finish;
            selectTemperatureUnitsBackBtn.Text = languageResource.str_Back;

            // The pressure-units and pressure-type steps get only forward-button text here.
            selectPressureUnitsNextBtn.Text = languageResource.str_Next;
            selectPressureTypeNextBtn.Text = languageResource.str_Next;

            // Main-panel and sampling action buttons.
            connectBtn.Text = languageResource.str_Connect;
            startSamplingBtn.Text = languageResource.str_Start;
            diagnosticsBtn.Text = languageResource.str_Diagnostics;
            samplingBtn.Text = languageResource.str_Sampling;
            setupBtn.Text = languageResource.str_Setup;

            // Download-panel actions and the stop button.
            downloadBtn.Text = languageResource.str_Download;
            stopSamplingBtn.Text = languageResource.str_Stop;
            deleteAllJobsBtn.Text = languageResource.str_DeleteAll;
            downloadSingleJobBtn.Text = languageResource.str_DownloadJob;
            downloadAllBtn.Text = languageResource.str_DownloadAll;

            // The program-writing button is labelled Finish.
            writeProgramBtn.Text = languageResource.str_Finish;

            unitsOfMeasureBtn.Text = languageResource.str_DisplayUnits;
            calibrationsBtn.Text = languageResource.str_Calibrations;
            programBtn.Text = languageResource.str_Program;





            // The write button is labelled Import and the read button Export.
            writeCalibrationsBtn.Text = languageResource.str_Import;
            readCalibrationsBtn.Text = languageResource.str_Export;

            unitConverterBtn.Text = languageResource.str_UnitConverter;
            batteryEstimatorBtn.Text = languageResource.str_BatteryEstimator;

            // Labels for the raw and real readout groups and for the sampling figures.
            rawGroupBox.Text = languageResource.str_Raw;
            realGroupBox.Text = languageResource.str_Real;
            rawPressureLbl.Text = languageResource.str_Pressure;
            rawTemperatureLbl.Text = languageResource.str_Temperature;
            realPressureLbl.Text = languageResource.str_Pressure;
            realTemperatureLbl.Text = languageResource.str_Temperature;
            atmosphereLbl.Text = languageResource.str_Atmosphere;
            samplesRemainingLbl.Text = languageResource.str_SamplesRemaining;
            intervalDurationLbl.Text = languageResource.str_IntervalDuration;
            samplesLbl.Text = languageResource.str_Samples;
            
            // Save formats
            realAndElapsedTimeRadioButton.Text = languageResource.str_Both;
            realTimeRadioButton.Text = languageResource.str_RealTime;
            elapsedTimeRadioButton.Text = languageResource.str_ElaspsedTime;
            dotCsvRadioButton.Text = languageResource.str_DotCsv;
            dotTxtRadioButton.Text = languageResource.str_DotTxt;
            dotRecOldRadioButton.Text = languageResource.str_DotRecOld;
            dotRecRadioButton.Text = languageResource.str_DotRec;

            // Temperature unit choices.
            kelvinRadioButton.Text = languageResource.str_Kelvin;
            fahrenheitRadioButton.Text = languageResource.str_Fahrenheit;
            celsiusRadioButton.Text = languageResource.str_Celsius;

            // Pressure unit choices.
            kgcm2RadioButton.Text = languageResource.str_kgcm;
            MPaRadioButton.Text = languageResource.str_MPa;
            barRadioButton.Text = languageResource.str_Bar;
            kPaRadioButton.Text = languageResource.str_kPa;
            psiRadioButton.Text = languageResource.str_psi;

            // Pressure reference choices.
            gaugePressureRadioButton.Text = languageResource.str_Gauge;
            absolutePressureRadioButton.Text = languageResource.str_Absolute;

            // Check boxes for the two sampling modes.
            sroModeCheckBox.Text = languageResource.str_EnableSROMode;
            fastSamplingModeCheckBox.Text = languageResource.str_FastSamplingMode;

            // Status grid headers
            conditionColumn.HeaderText = languageResource.str_Condition;
            // refreshDiagnostics runs right after the status-grid headers are set and before the
            // job-grid headers are set.
            conditionStatusColumn.HeaderText = languageResource.str_Status;
            refreshDiagnostics();

            // Job grid headers
            jobColumn.HeaderText = languageResource.str_Job;
            // Job-grid column headers.
            jobSizeColumn.HeaderText = languageResource.str_ApproximateSamples;
            // Built by concatenation. With a duration text D and an hours text H, the header reads
            // "D (H)".
            durationColumn.HeaderText = languageResource.str_Duration + " (" + languageResource.str_Hours + ")";
            startLocationColumn.HeaderText = languageResource.str_StartLocation;
            endLocationColumn.HeaderText = languageResource.str_EndLocation;
            minPressureColumn.HeaderText = languageResource.str_MinPressure;
            maxPressureColumn.HeaderText = languageResource.str_MaxPressure;
            minTemperatureColumn.HeaderText = languageResource.str_MinTemperature;
            maxTemperatureColumn.HeaderText = languageResource.str_MaxTemperature;

            // The home button's tooltip uses the Connect string, and the full-mode button's
            // tooltip uses the full-view string.
            menuToolTip.SetToolTip(menuBtn, languageResource.str_Return);
            homeToolTip.SetToolTip(homeBtn, languageResource.str_Connect);
            utilitiesToolTip.SetToolTip(utilitiesBtn, languageResource.str_Utilities);
            fullModeToolTip.SetToolTip(fullModeBtn, languageResource.str_FullView);
        }

        /// <summary>
        /// Applies icons and the parent form's two simple-mode colours. Panels, buttons and
        /// headings use SimpleModeColor1 as background with SimpleModeColor2 as text. The value
        /// text boxes, the atmosphere edit and the grid cells use the inverse pairing.
        /// </summary>
        public void applyTheme()
        {
            // Set the images
            connectBtn.Image = mainFormInstance.ConnectIcon_Simple;
            // Each button image comes from the matching simple-mode icon property of the parent
            // form; several buttons reuse the same Next, Back, Finish or Download icon.
            startSamplingBtn.Image = mainFormInstance.PlayIcon_Simple;
            fullModeBtn.Image = mainFormInstance.GatewayIcon_Simple;
            diagnosticsBtn.Image = mainFormInstance.DiagnosticsIcon_Simple;
            samplingBtn.Image = mainFormInstance.SamplingIcon_Simple;
            setupBtn.Image = mainFormInstance.ConfigIcon_Simple;
            downloadBtn.Image = mainFormInstance.DownloadIcon_Simple;
            homeBtn.Image = mainFormInstance.HomeIcon_Simple;
            menuBtn.Image = mainFormInstance.MenuIcon_Simple;
            stopSamplingBtn.Image = mainFormInstance.StopIcon_Simple;
            selectJobStartTimeNextBtn.Image = mainFormInstance.NextIcon_Simple;
            selectJobStartTimeBackBtn.Image = mainFormInstance.BackIcon_Simple;
            selectTimeFormatNextBtn.Image = mainFormInstance.NextIcon_Simple;
            selectTimeFormatBackBtn.Image = mainFormInstance.BackIcon_Simple;
            selectFileFormatNextBtn.Image = mainFormInstance.FinishIcon_Simple;
            selectFileFormatBackBtn.Image = mainFormInstance.BackIcon_Simple;
            deleteAllJobsBtn.Image = mainFormInstance.DeleteIcon_Simple;
            downloadSingleJobBtn.Image = mainFormInstance.DownloadIcon_Simple;
            downloadAllBtn.Image = mainFormInstance.DownloadAllIcon_Simple;
            selectTemperatureUnitsNextBtn.Image = mainFormInstance.FinishIcon_Simple;
            selectTemperatureUnitsBackBtn.Image = mainFormInstance.BackIcon_Simple;
            selectPressureUnitsNextBtn.Image = mainFormInstance.NextIcon_Simple;
            selectPressureTypeNextBtn.Image = mainFormInstance.NextIcon_Simple;
            selectPressureTypeBackBtn.Image = mainFormInstance.BackIcon_Simple;
            writeProgramBtn.Image = mainFormInstance.FinishIcon_Simple;
            unitsOfMeasureBtn.Image = mainFormInstance.UnitsIcon_Simple;
            calibrationsBtn.Image = mainFormInstance.CalibrationsIcon_Simple;
            programBtn.Image = mainFormInstance.ProgramIcon_Simple;
            writeCalibrationsBtn.Image = mainFormInstance.ImportIcon_Simple;
            readCalibrationsBtn.Image = mainFormInstance.ExportIcon_Simple;
            utilitiesBtn.Image = mainFormInstance.UtilitiesIcon_Simple;
            batteryEstimatorBtn.Image = mainFormInstance.BatteryCalculatorIcon_Simple;
            unitConverterBtn.Image = mainFormInstance.UnitConverterIcon_Simple;

            // Colors
            this.BackColor = mainFormInstance.SimpleModeColor1;
            // Sets the form background; the main heading uses the same colour so it blends into
            // it.
            whatDoYouWantTextBox.BackColor = mainFormInstance.SimpleModeColor1;    // main panel
            whatDoYouWantTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            // The elapsed-time box follows the panel colours.
            elapsedTimeTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            elapsedTimeTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            // The four value readouts invert the pairing, with SimpleModeColor2 as background and
            // SimpleModeColor1 as text.
            pressureRawTextBox.BackColor = mainFormInstance.SimpleModeColor2;
            pressureRawTextBox.ForeColor = mainFormInstance.SimpleModeColor1;
            temperatureRawTextBox.BackColor = mainFormInstance.SimpleModeColor2;
            temperatureRawTextBox.ForeColor = mainFormInstance.SimpleModeColor1;
            pressureRealTextBox.BackColor = mainFormInstance.SimpleModeColor2;
            pressureRealTextBox.ForeColor = mainFormInstance.SimpleModeColor1;
            temperatureRealTextBox.BackColor = mainFormInstance.SimpleModeColor2;
            temperatureRealTextBox.ForeColor = mainFormInstance.SimpleModeColor1;

            // Panel headings use the same pairing as the main heading.
            samplingTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            samplingTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            downloadTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            downloadTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            diagnosticsTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            diagnosticsTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            programTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            programTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            whatToSetupTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            whatToSetupTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            calibrationsTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            calibrationsTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            unitsOfMeasureTextBox.BackColor = mainFormInstance.SimpleModeColor1;
            unitsOfMeasureTextBox.ForeColor = mainFormInstance.SimpleModeColor2;
            utilitiesTextBox.BackColor = mainFormInstance.SimpleModeColor1;    
            utilitiesTextBox.ForeColor = mainFormInstance.SimpleModeColor2;


            // Only the foreground is set for the two group boxes.
            rawGroupBox.ForeColor = mainFormInstance.SimpleModeColor2;
            realGroupBox.ForeColor = mainFormInstance.SimpleModeColor2;


            // Every button gets SimpleModeColor1 background and SimpleModeColor2 text.
            connectBtn.BackColor = mainFormInstance.SimpleModeColor1;
            connectBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            startSamplingBtn.BackColor = mainFormInstance.SimpleModeColor1;
            startSamplingBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            fullModeBtn.BackColor = mainFormInstance.SimpleModeColor1;
            fullModeBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            diagnosticsBtn.BackColor = mainFormInstance.SimpleModeColor1;    // main panel
            diagnosticsBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            samplingBtn.BackColor = mainFormInstance.SimpleModeColor1;      // main panel
            samplingBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            setupBtn.BackColor = mainFormInstance.SimpleModeColor1;      // main panel
            setupBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            downloadBtn.BackColor = mainFormInstance.SimpleModeColor1;    // main panel
            downloadBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            homeBtn.BackColor = mainFormInstance.SimpleModeColor1;          // menu bar
            homeBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            menuBtn.BackColor = mainFormInstance.SimpleModeColor1;          // menu bar
            menuBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            stopSamplingBtn.BackColor = mainFormInstance.SimpleModeColor1;
            stopSamplingBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectJobStartTimeNextBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectJobStartTimeNextBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectJobStartTimeBackBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectJobStartTimeBackBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectTimeFormatNextBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectTimeFormatNextBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectTimeFormatBackBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectTimeFormatBackBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectFileFormatNextBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectFileFormatNextBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectFileFormatBackBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectFileFormatBackBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            deleteAllJobsBtn.BackColor = mainFormInstance.SimpleModeColor1;
            deleteAllJobsBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            downloadSingleJobBtn.BackColor = mainFormInstance.SimpleModeColor1;
            downloadSingleJobBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            downloadAllBtn.BackColor = mainFormInstance.SimpleModeColor1;
            downloadAllBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectTemperatureUnitsNextBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectTemperatureUnitsNextBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectTemperatureUnitsBackBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectTemperatureUnitsBackBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectPressureUnitsNextBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectPressureUnitsNextBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectPressureTypeNextBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectPressureTypeNextBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            selectPressureTypeBackBtn.BackColor = mainFormInstance.SimpleModeColor1;
            selectPressureTypeBackBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            writeProgramBtn.BackColor = mainFormInstance.SimpleModeColor1;
            writeProgramBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            unitsOfMeasureBtn.BackColor = mainFormInstance.SimpleModeColor1;
            unitsOfMeasureBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            calibrationsBtn.BackColor = mainFormInstance.SimpleModeColor1;
            calibrationsBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            programBtn.BackColor = mainFormInstance.SimpleModeColor1;
            programBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            writeCalibrationsBtn.BackColor = mainFormInstance.SimpleModeColor1;
            writeCalibrationsBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            readCalibrationsBtn.BackColor = mainFormInstance.SimpleModeColor1;
            readCalibrationsBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            utilitiesBtn.BackColor = mainFormInstance.SimpleModeColor1;    // main panel
            utilitiesBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            unitConverterBtn.BackColor = mainFormInstance.SimpleModeColor1;
            unitConverterBtn.ForeColor = mainFormInstance.SimpleModeColor2;
            batteryEstimatorBtn.BackColor = mainFormInstance.SimpleModeColor1;
            batteryEstimatorBtn.ForeColor = mainFormInstance.SimpleModeColor2;


            // Only the text colour is set for the check boxes.
            sroModeCheckBox.ForeColor = mainFormInstance.SimpleModeColor2;
            fastSamplingModeCheckBox.ForeColor = mainFormInstance.SimpleModeColor2;


            // Labels
            firmwareDateLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            serialNumberLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            rawPressureLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            rawTemperatureLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            realPressureLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            realTemperatureLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            atmosphereUnitsLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            atmosphereLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            samplesRemainingLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            intervalDurationLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            samplesLbl.ForeColor = mainFormInstance.SimpleModeColor2;
            // The atmosphere entry field is inverted like the value readouts.
            atmosphereEdit.ForeColor = mainFormInstance.SimpleModeColor1;
            atmosphereEdit.BackColor = mainFormInstance.SimpleModeColor2;

            // Radio Buttons
            realAndElapsedTimeRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            realTimeRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            elapsedTimeRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            dotCsvRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            dotTxtRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            dotRecOldRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            dotRecRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;

            kelvinRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            fahrenheitRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            celsiusRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;

            kgcm2RadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            MPaRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            barRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            kPaRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            psiRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;

            gaugePressureRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;
            absolutePressureRadioButton.ForeColor = mainFormInstance.SimpleModeColor2;











            // For the conditions grid, selected cells swap the two colours, so selection shows as
            // SimpleModeColor1 background with SimpleModeColor2 text.
            conditionsGrid.DefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            conditionsGrid.DefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
            conditionsGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor2;
            conditionsGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor1;

            // RowsDefaultCellStyle takes precedence over DefaultCellStyle, so it is given the same
            // colours to keep every row identical.
            conditionsGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            conditionsGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
            conditionsGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor2;
            conditionsGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor1;


            // The alternating-row style overrides the rows style on every other row; identical
            // values mean no striping.
            conditionsGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            conditionsGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
            conditionsGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor2;
            conditionsGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor1;

            // The job grid uses the same swapped-colour selection as the conditions grid across
            // all three styles.
            jobListDataGrid.DefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            jobListDataGrid.DefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
            jobListDataGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor1;
            jobListDataGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor2;

            jobListDataGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor1;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor2;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;

            jobListDataGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            jobListDataGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor1;
            jobListDataGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor2;
            jobListDataGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;

            // For the program-steps grid, the selection colours equal the normal colours, so
            // selected cells look the same as unselected ones.
            programStepsDataGrid.DefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            programStepsDataGrid.DefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
            programStepsDataGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor2;
            programStepsDataGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor1;

            programStepsDataGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor2;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor1;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;

            programStepsDataGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
            programStepsDataGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.SimpleModeColor2;
            programStepsDataGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.SimpleModeColor1;
            programStepsDataGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
        }
        #endregion

        #region Initialize GUI

        /// <summary>
        /// Sets up the main view by disabling both navigation buttons.
        /// </summary>
        private void initializeMain()
        {
            setMenuButtonEnabledState(false);
            setHomeButtonEnabledState(false);
        }

        /// <summary>
        /// Empties the real and raw pressure and temperature readouts through their setter helpers.
        /// </summary>
        private void initializeSampling()
        {
            setPressureRealTextBoxText("");
            setTemperatureRealTextBoxText("");
            setPressureRawTextBoxText("");
            setTemperatureRawTextBoxText("");
        }

        /// <summary>
        /// Sets up the conditions grid's column headers.
        /// </summary>
        private void initializeDiagnostics()
        {
            // The headers get a Regular-style copy of the grid's own font, so they are not drawn
            // with any bold style the header style might otherwise use.
            conditionsGrid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(conditionsGrid.Font, FontStyle.Regular);
        }

        #endregion
    }
}
