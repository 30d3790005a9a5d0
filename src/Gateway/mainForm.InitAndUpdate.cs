/*
 * Sets up and refreshes the main window. applyFont and initialize push one shared font and a blank
 * starting state to the main readouts and to each subform field that is not null.
 * initializeMainToolbar and initializeUI lay out the toolbars and menus from the expanded-mode,
 * toolbar-style and super-user flags. updateMain fills the readouts from connectedMemoryTool and
 * turns the current raw sample into calibrated, unit-converted pressure and temperature.
 * initialize has to run before updateMain, because it creates the currentDataSample object that
 * updateMain writes into on every call. The global NP/NT coefficients are shared state: updateMain
 * copies them from a locked device, and updateCalibrations rebuilds polyCal objects from them when
 * the device is unlocked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Resources;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime;
using System.Management;

using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms.DataVisualization;

using Microsoft.VisualBasic;

using System.Management.Instrumentation;
using System.Runtime.Remoting;


namespace Gateway
{
    public partial class mainForm : Form
    {

        #region Start of Set/Get Methods used for modifying forms
        // * * * * * * * * * * * * * * * * * * * * * * * * * //
        // * * * * * * * * * * * * * * * * * * * * * * * * * //
        public void applyFont()
        {

            // Builds a new Font on every call and stores it in the shared labelFont field. A
            // change to enableBoldFont therefore shows only after this method runs again. The
            // family and the size of 8 are fixed; only the style changes between bold and regular.
            if (enableBoldFont)
            {
                labelFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            }
            else
            {
                labelFont = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);
            }

            // Main Form Labels
            serialNumberLbl2.Font = labelFont;
            toolTypeLbl2.Font = labelFont;
            boardTypeLbl2.Font = labelFont;
            pressureRatingLbl2.Font = labelFont;
            temperatureRatingLbl2.Font = labelFont;
            housingMaterialLbl2.Font = labelFont;
            transducerMaterialLbl2.Font = labelFont;
            fwDateLbl2.Font = labelFont;
            memoryModeLbl2.Font = labelFont;
            totalHoursLbl.Font = labelFont;
            totalSamplesLbl.Font = labelFont;
            totalJobsLbl2.Font = labelFont;
            elapsedTimeTextBox.Font = labelFont;
            toolElapsedTimeTextbox.Font = labelFont;
            pressureRawTextBox.Font = labelFont;
            temperatureRawTextBox.Font = labelFont;
            pressureRealTextBox.Font = labelFont;
            temperatureRealTextBox.Font = labelFont;
            calibrationDateLbl2.Font = labelFont;
            calibrationDateDeviceLbl2.Font = labelFont;

            // The port edit field takes the same font as the readout labels and text boxes above
            // it, so it follows the bold setting with them.
            comPortEdit.Font = labelFont;

            // -------------------------------------  //

            // Applu the font to all subforms
            if (mybatteryCalculatorForm != null)
            {
                // Each subform is reached only if its field is non-null, so subforms that do not
                // exist are skipped without error. A subform created after this call is not
                // reached by it and keeps its own font until applyFont runs again.
                mybatteryCalculatorForm.applyFont();
            }
            if (myDeviceInfoForm != null)
            {
                myDeviceInfoForm.applyFont();
            }
            if (myDebugForm != null)
            {
                myDebugForm.applyFont();
            }
            if (myDebugPlusForm != null)
            {
                myDebugPlusForm.applyFont();
            }
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.applyFont();
            }
            if (mySettingsForm != null)
            {
                mySettingsForm.applyFont();
            }
            if (mySamplingForm != null)
            {
                mySamplingForm.applyFont();
            }
            if (myProgramForm != null)
            {
                myProgramForm.applyFont();
            }
            if (myDownloadForm != null)
            {
                myDownloadForm.applyFont();
            }
            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.applyFont();
            }
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.applyFont();
            }
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.applyFont();
            }
            if (myJobGraphForm != null)
            {
                myJobGraphForm.applyFont();
            }
            if (myUnitConverterForm != null)
            {
                myUnitConverterForm.applyFont();
            }
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.applyFont();
            }
            if (myProgressBarForm != null)
            {
                myProgressBarForm.applyFont();
            }
            if (myAboutForm != null)
            {
                myAboutForm.applyFont();
            }
        }

        /// <summary>
        /// Puts the main form and the existing subforms into a known starting state. The order
        /// matters: theme and font come first, communication controls are enabled before the
        /// general disable, and the readouts are blanked. The sample object and user-level controls
        /// follow, and only then the UI layout and subform initialization. applyTheme receives
        /// themeSelectionIndex minus one, so the stored index and the value passed differ by one.
        /// </summary>
        public void initialize()
        {
            // Set the current theme
            applyTheme(themeSelectionIndex - 1);
            // Initialize the fonts
            applyFont();

            // Enable the communication controls
            enableCommunicationControls();
            // Disable controls just to have a good starting point
            disableControls();

            // Clear-out main form 
            setSerialNumberLabel2Text("");
            // Blanks the same set of readouts that updateMain clears when no device is connected
            // and no format is running, so the form starts out looking like a disconnected one.
            setToolTypeLabel2Text("");
            setFWDateLabel2Text("");
            setBoardTypeLabel2Text("");
            setCalibrationDateLabel2Text("");
            setCalibrationDateDeviceLabel2Text("");
            setHousingMaterialLabel2Text("");
            setTransducerMaterialLabel2Text("");
            setPressureRatingLabel2Text("");
            setTemperatureRatingLabel2Text("");
            setMemoryModeLabel2Text("");
            setTotalJobsLabel2Text("");
            setTotalHoursLabelText("");
            setTotalSamplesLabelText("");
            setPressureRawTextBoxText("");
            setTemperatureRawTextBoxText("");
            setPressureRealTextBoxText("");
            setTemperatureRealTextBoxText("");
            setElapsedTimeTextBoxText("");
            setToolElapsedTimeTextboxText("");

            // Only these three readouts get a black background here; the other text boxes keep the
            // background they already had.
            toolElapsedTimeTextbox.BackColor = Color.Black;
            pressureRawTextBox.BackColor = Color.Black;
            temperatureRawTextBox.BackColor = Color.Black;

            // Initialize current data sample
            // Hardcode the number of lines as 5 for now.
            currentDataSample = new sample(5);

            // Set User Level Controls based off of the current login information
            setUserLevelControls();

            // Initialize the UI Objects (including subforms)
            initializeUI();

            // Initialize the subforms
            if (myDeviceInfoForm != null)
            {
                // These calls run after initializeUI, which ends with closeUnsupportedSubforms, so
                // each null check sees the subform fields as that call left them.
                myDeviceInfoForm.initialize();
            }
            if (myDebugForm != null)
            {
                myDebugForm.initialize();
            }
            if (myDebugPlusForm != null)
            {
                myDebugPlusForm.initialize();
            }
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.initialize();
            }
            if (mySettingsForm != null)
            {
                mySettingsForm.initialize();
            }
            if (mySamplingForm != null)
            {
                mySamplingForm.initialize();
            }
            if (myProgramForm != null)
            {
                myProgramForm.initialize();
            }
            if (myDownloadForm != null)
            {
                myDownloadForm.initialize();
            }
            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.initialize();
            }
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.initialize();
            }
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.initialize();
            }
            if (myJobGraphForm != null)
            {
                myJobGraphForm.initialize();
            }
            if (myUnitConverterForm != null)
            {
                myUnitConverterForm.initialize();
            }
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.initialize();
            }
            if (mybatteryCalculatorForm != null)
            {
                // The battery calculator is the only subform given an argument: the
                // memoryDeviceConnected value at the moment initialize runs. Unlike applyFont,
                // this method does not call initialize on the progress bar or about forms.
                mybatteryCalculatorForm.initialize(memoryDeviceConnected);
            }
        }

        /// <summary>
        /// Shows either the single start drop-down or the individual toolbar buttons, depending on
        /// useExpandedToolBar. It then applies the display style chosen by
        /// toolbarStyleSelectionIndex to every toolbar button and menu item. The resolved index is
        /// kept in toolbarStyleIndex, which initializeUI passes back in on later runs.
        /// </summary>
        public void initializeMainToolbar(int toolbarStyleSelectionIndex)
        {
            //Make the main toolbar visible
            if (useExpandedToolBar)
            {
                // Expanded mode hides the start drop-down and shows each top-level button, and
                // compact mode does the reverse. After this block, exactly one of the two layouts
                // is visible.
                setStartToolStripDropDownButtonVisibleState(false);
                setDeviceInformationToolStripButtonVisibleState(true);
                setDownloadToolStripButtonVisibleState(true);
                setProgramToolStripButtonVisibleState(true);
                setCalibrationsToolStripButtonVisibleState(true);
                setSamplingDropDownButtonVisibleState(true);
                setUtilitiesToolStripDropDownButtonVisibleState(true);
                setWindowToolStripDropDownButtonVisibleState(true);
                setSettingsToolStripButtonVisibleState(true);
                setSimpleModeToolStripButtonVisibleState(true);
                setHelpToolStripDropDownButtonVisibleState(true);
            }
            else
            {
                setStartToolStripDropDownButtonVisibleState(true);
                setDeviceInformationToolStripButtonVisibleState(false);
                setDownloadToolStripButtonVisibleState(false);
                setProgramToolStripButtonVisibleState(false);
                setCalibrationsToolStripButtonVisibleState(false);
                setSamplingDropDownButtonVisibleState(false);
                setUtilitiesToolStripDropDownButtonVisibleState(false);
                setWindowToolStripDropDownButtonVisibleState(false);
                setSettingsToolStripButtonVisibleState(false);
                setSimpleModeToolStripButtonVisibleState(false);
                setHelpToolStripDropDownButtonVisibleState(false);
            }

            // Also set visibility of the other menues here as well.
            if (useExpandedToolBar)
            {
                // This second block only turns items on and never hides the entries of the other
                // layout, so those keep whatever visibility they had. In expanded mode it repeats
                // three setters from the block above, which has no further effect.
                setDeviceInformationToolStripButtonVisibleState(true);
                setDownloadToolStripButtonVisibleState(true);
                setProgramToolStripButtonVisibleState(true);
                setDiagnosticsToolStripMenuItemVisibleState(true);
                setToolHistoryToolStripMenuItemVisibleState(true);
                setDebugToolStripMenuItemVisibleState(true);

                // Debug+ is only made visible here, and only for a super user; it is never hidden
                // here. initializeUI calls this method first and then sets Debug+ enabled and
                // visible state for both user levels, which overrides what happens here.
                if (superUser)
                {
                    setDebugPlusToolStripMenuItemVisibleState(true);
                }
            }
            else
            {
                // Compact mode shows the same six entries inside the start drop-down instead of as
                // toolbar items, with the same super-user rule for Debug+.
                setDeviceInfomrationStartMenuItemVisibleState(true);
                setDownloadStartMenuItemVisibleState(true);
                setProgramStartMenuItemVisibleState(true);
                setDiagnosticsStartMenuItemVisibleState(true);
                setToolHistoryStartMenuItemVisibleState(true);
                setDebugStartMenuItemVisibleState(true);

                if (superUser)
                {
                    setDebugPlusStartMenuItemVisibleState(true);
                }
            }

            // Set the icon style of the toolbrs here
            ToolStripItemDisplayStyle toolStripStyle;
            ToolStripItemDisplayStyle toolStripMenuStyle;
            TextImageRelation toolStripTextRelation;
            ToolStripItemImageScaling toolStripImageScale;

            // Worked cases: index 2 gives image-and-text on both the toolbar and the menus, with
            // SizeToFit scaling. Index 1 makes both text only. Index 0, or any out-of-range value
            // such as 7, gives icons on the toolbar but image-and-text in the menus. For 7, the
            // default branch stores 0 rather than 7. TextImageRelation is ImageAboveText in every
            // branch.
            switch (toolbarStyleSelectionIndex)
            {
                case 0:         // Icons only style
                    // Only the three recognised indices are written back unchanged, so
                    // toolbarStyleIndex is always 0, 1 or 2 after this switch.
                    toolbarStyleIndex = toolbarStyleSelectionIndex;
                    toolStripStyle = ToolStripItemDisplayStyle.Image;
                    toolStripMenuStyle = ToolStripItemDisplayStyle.ImageAndText;
                    toolStripTextRelation = TextImageRelation.ImageAboveText;
                    toolStripImageScale = ToolStripItemImageScaling.None;
                    break;
                case 1:         // Text only style
                    toolbarStyleIndex = toolbarStyleSelectionIndex;
                    toolStripStyle = ToolStripItemDisplayStyle.Text;
                    toolStripMenuStyle = ToolStripItemDisplayStyle.Text;
                    toolStripTextRelation = TextImageRelation.ImageAboveText;
                    toolStripImageScale = ToolStripItemImageScaling.None;
                    break;
                case 2:         // Icons and Text style
                    toolbarStyleIndex = toolbarStyleSelectionIndex;
                    toolStripStyle = ToolStripItemDisplayStyle.ImageAndText;
                    toolStripMenuStyle = ToolStripItemDisplayStyle.ImageAndText;
                    toolStripTextRelation = TextImageRelation.ImageAboveText;
                    // This is the only style that lets images scale to fit their item; the others
                    // keep each image at its own size with ImageScaling.None.
                    toolStripImageScale = ToolStripItemImageScaling.SizeToFit;
                    break;
                default:
                    toolbarStyleIndex = 0;        // Default Style (icons only)
                    toolStripStyle = ToolStripItemDisplayStyle.Image;
                    toolStripMenuStyle = ToolStripItemDisplayStyle.ImageAndText;
                    toolStripTextRelation = TextImageRelation.ImageAboveText;
                    toolStripImageScale = ToolStripItemImageScaling.None;
                    break;
            }

            // Main toolstrip
            deviceInformationToolStripButton.DisplayStyle = toolStripStyle;
            downloadToolStripButton.DisplayStyle = toolStripStyle;
            programToolStripButton.DisplayStyle = toolStripStyle;
            calibrationsToolStripButton.DisplayStyle = toolStripStyle;
            samplingDropDownButton.DisplayStyle = toolStripStyle;
            utilitiesToolStripDropDownButton.DisplayStyle = toolStripStyle;
            windowToolStripDropDownButton.DisplayStyle = toolStripStyle;
            settingsToolStripButton.DisplayStyle = toolStripStyle;
            simpleModeToolStripDropDownButton.DisplayStyle = toolStripStyle;
            helpToolStripDropDownButton.DisplayStyle = toolStripStyle;

            deviceInformationToolStripButton.TextImageRelation = toolStripTextRelation;
            downloadToolStripButton.TextImageRelation = toolStripTextRelation;
            programToolStripButton.TextImageRelation = toolStripTextRelation;
            calibrationsToolStripButton.TextImageRelation = toolStripTextRelation;
            samplingDropDownButton.TextImageRelation = toolStripTextRelation;
            utilitiesToolStripDropDownButton.TextImageRelation = toolStripTextRelation;
            windowToolStripDropDownButton.TextImageRelation = toolStripTextRelation;
            settingsToolStripButton.TextImageRelation = toolStripTextRelation;
            simpleModeToolStripDropDownButton.TextImageRelation = toolStripTextRelation;
            helpToolStripDropDownButton.TextImageRelation = toolStripTextRelation;

            deviceInformationToolStripButton.ImageScaling = toolStripImageScale;
            downloadToolStripButton.ImageScaling = toolStripImageScale;
            programToolStripButton.ImageScaling = toolStripImageScale;
            calibrationsToolStripButton.ImageScaling = toolStripImageScale;
            samplingDropDownButton.ImageScaling = toolStripImageScale;
            utilitiesToolStripDropDownButton.ImageScaling = toolStripImageScale;
            windowToolStripDropDownButton.ImageScaling = toolStripImageScale;
            settingsToolStripButton.ImageScaling = toolStripImageScale;
            simpleModeToolStripDropDownButton.ImageScaling = toolStripImageScale;
            helpToolStripDropDownButton.ImageScaling = toolStripImageScale;


            // Main toolstrip top-level sub-menu items
            samplingToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            graphToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            diagnosticsToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            toolHistoryToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            debugToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            debugPlusToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            memorySnapshotToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            batteryCalculatorToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            unitConverterToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            deviceDriverInstallationToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            showAllToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            closeAllToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            softwareHelpToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            aboutToolStripMenuItem.DisplayStyle = toolStripMenuStyle;

            // Start toolstrip top-level sub-menu items (only show these if in non-expanded mode)
            deviceInformationStartMenuItem.DisplayStyle = toolStripMenuStyle;
            downloadStartMenuItem.DisplayStyle = toolStripMenuStyle;
            programStartMenuItem.DisplayStyle = toolStripMenuStyle;
            calibrationsStartMenuItem.DisplayStyle = toolStripMenuStyle;
            samplingStartMenuItem1.DisplayStyle = toolStripMenuStyle;
            samplingStartMenuItem2.DisplayStyle = toolStripMenuStyle;
            graphStartMenuItem.DisplayStyle = toolStripMenuStyle;
            utilitiesStartMenuItem.DisplayStyle = toolStripMenuStyle;
            diagnosticsStartMenuItem.DisplayStyle = toolStripMenuStyle;
            toolHistoryStartMenuItem.DisplayStyle = toolStripMenuStyle;
            debugStartMenuItem.DisplayStyle = toolStripMenuStyle;
            debugPlusStartMenuItem.DisplayStyle = toolStripMenuStyle;
            memorySnapshotStartMenuItem.DisplayStyle = toolStripMenuStyle;
            batteryCalculatorStartMenuItem.DisplayStyle = toolStripMenuStyle;
            unitConverterStartMenuItem.DisplayStyle = toolStripMenuStyle;
            deviceDriverInstallationStartMenuItem.DisplayStyle = toolStripMenuStyle;
            windowStartMenuItem.DisplayStyle = toolStripMenuStyle;
            showAllStartMenuItem.DisplayStyle = toolStripMenuStyle;
            closeAllStartMenuItem.DisplayStyle = toolStripMenuStyle;
            settingsStartMenuItem.DisplayStyle = toolStripMenuStyle;
            simpleModeToolStripMenuItem.DisplayStyle = toolStripMenuStyle;
            helpStartMenuItem.DisplayStyle = toolStripMenuStyle;
            softwareHelpStartMenuItem.DisplayStyle = toolStripMenuStyle;
            aboutStartMenuItem.DisplayStyle = toolStripMenuStyle;

            // ------------------- //
            // Context menu items
            // ------------------- //
            setDeviceInfomrationContextMenuItemVisibleState(true);
            setDownloadContextMenuItemVisibleState(true);
            setProgramContextMenuItemVisibleState(true);
            setDiagnosticsContextMenuItemVisibleState(true);
            setToolHistoryContextMenuItemVisibleState(true);
            setDebugContextMenuItemVisibleState(true);

            if (superUser)
            {
                // As with the toolbar, Debug+ in the context menu is only turned on here; hiding
                // it for other users is left to initializeUI.
                setDebugPlusContextMenuItemVisibleState(true);
            }
        }

        /// <summary>
        /// Builds the rest of the main form's control state after the toolbar: sampling and
        /// calibration buttons, the quick-connect box, the Debug+ entries and the quick panel, and
        /// finally it closes subforms. The toolbar is laid out with the stored toolbarStyleIndex,
        /// so a style chosen earlier is applied again each time initialize runs.
        /// </summary>
        private void initializeUI()
        {
            //************************************//
            //************ Main Toolbar **********//
            //**********************************//
            initializeMainToolbar(toolbarStyleIndex);

            //*********************************//
            //******** Samping Buttons ********//
            //*******************************//
            setStartSamplingButtonVisibleState(true);
            // Start and stop sampling are both made visible here; their enabled state is not set
            // by this method.
            setStopSamplingButtonVisibleState(true);

            //********************************//
            //********* Calibration Button *****//
            //******************************//
            setReadCalibrationsButtonVisibleState(true);

            //**********************************//
            //******** Write Calibration ******//
            //********************************//
            if (enableWriteCalibrations)
            {
                // The write button is only ever shown here. When enableWriteCalibrations is false,
                // it keeps whatever visibility it already had.
                setWriteCalibrationsButtonVisibleState(true);
            }

            //*****************************//
            //**** Quick Connect CheckBox *****//
            //*******************************//
            setQuickConnectCheckBoxVisibleState(false);

            //****************************//
            //**** Debug+ Enabled State *****//
            //******************************//
            if (superUser)
            {

                // Debug+ is set in all three places (toolbar menu, start menu, context menu) at
                // once so they agree. Because this runs after initializeMainToolbar, it replaces
                // the visibility that method gave Debug+. For a non-super user, the entry ends up
                // both disabled and hidden.
                setDebugPlusToolStripMenuItemEnabledState(true);
                setDebugPlusStartMenuItemEnabledState(true);
                setDebugPlusContextMenuItemEnabledState(true);

                setDebugPlusToolStripMenuItemVisibleState(true);
                setDebugPlusStartMenuItemVisibleState(true);
                setDebugPlusContextMenuItemVisibleState(true);
            }
            else
            {
                setDebugPlusToolStripMenuItemEnabledState(false);
                setDebugPlusStartMenuItemEnabledState(false);
                setDebugPlusContextMenuItemEnabledState(false);

                setDebugPlusToolStripMenuItemVisibleState(false);
                setDebugPlusStartMenuItemVisibleState(false);
                setDebugPlusContextMenuItemVisibleState(false);
            }

            //******************************//
            //******* Quick Panel ***********//
            //****************************//
            quickPanelSettings();


            //********************************************************//
            //********** Finish off the form configuration *********//
            //******************************************************//

            // Close unsuported sub-forms
            closeUnsupportedSubforms();


        }

        //*************************************************//
        //*************************************************//
        // Update Companion Form Routines                //
        //*************************************************//
        //*************************************************//


        public void updateMain()
        {

            // Create this here, but only assign values if a calibration is loaded and the device is connected (full mode only!)

            DateTime d = new DateTime(1899, 12, 30);

            // Both real values are reset to NaN on every call and are only overwritten by the
            // calibration path below. If samplingCalibrationInfo is null, calibrationsOk is false
            // or samplingRealCounts is off, displayDataSample receives NaN rather than an earlier
            // reading. The two averages are not reset here, so in those cases they keep their last
            // values. The date d built just above is compared with the calibration date further
            // down.
            currentDataSample.realPressure = System.Double.NaN;
            currentDataSample.realTemperature = System.Double.NaN;

            // Only this branch reads connectedMemoryTool; the disconnected branch below never
            // touches it.
            if (MemoryDeviceConnected)
            {

                //***************************//
                //******** Device Info *******//
                //*****************************//
                setSerialNumberLabel2Text(connectedMemoryTool.deviceInfo.serialNumber);
                setToolTypeLabel2Text(connectedMemoryTool.deviceInfo.toolType);
                // The firmware date and both calibration dates use the same
                // generalResource.standardOutputDateFormat pattern, so all three appear in one
                // format.
                setFWDateLabel2Text(connectedMemoryTool.FirmwareDate.ToString(generalResource.standardOutputDateFormat));
                setBoardTypeLabel2Text(connectedMemoryTool.BoardType);
                setHousingMaterialLabel2Text(connectedMemoryTool.deviceInfo.housingMaterial);
                setTransducerMaterialLabel2Text(connectedMemoryTool.deviceInfo.transducerMaterial);

                // Get the globalNP and GlobalNT coefficients from the device calibration if they exist on the device
                if (connectedMemoryTool.CoefficientLock)
                {
                    // When the device reports CoefficientLock, its stored NP/NT values overwrite
                    // the four global coefficients. updateCalibrations rebuilds polyCal from the
                    // globals only when the lock is off, so a locked device's values are never
                    // replaced there.
                    globalPressureNP = connectedMemoryTool.calibrationInfo.pressureNP;
                    globalPressureNT = connectedMemoryTool.calibrationInfo.pressureNT;
                    globalTemperatureNP = connectedMemoryTool.calibrationInfo.temperatureNP;
                    globalTemperatureNT = connectedMemoryTool.calibrationInfo.temperatureNT;
                }

                // Redundant is checked before contiguous, so settings reporting both are treated
                // as redundant. Settings reporting neither leave the memory-mode label, the job
                // labels and the download button as the previous refresh left them.
                if (connectedMemoryTool.deviceSettings.IsRedundant)
                {
                    setMemoryModeLabel2Text(languageResource.str_Redundant);

                    setTotalJobsLabelEnabledState(true);
                    setTotalJobsLabel2EnabledState(true);
                    setTotalJobsPrimaryPanelEnabledState(true);

                    // The quick download button is enabled only when the job list has at least one
                    // entry. Its enabled state and its background image change together so the
                    // button's look matches what it does.
                    if (connectedMemoryTool.JobList.Count > 0)
                    {
                        setDownloadPrimaryButtonEnabledState(true);
                        setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageEnabled);
                    }
                    else
                    {
                        // Don't want to be able to download if there is nothing to download.
                        setDownloadPrimaryButtonEnabledState(false);
                        setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
                    }

                }
                else if (connectedMemoryTool.deviceSettings.IsContiguous)
                {
                    setMemoryModeLabel2Text(languageResource.str_Contiguous);

                    setTotalJobsLabelEnabledState(true);
                    setTotalJobsLabel2EnabledState(true);
                    setTotalJobsPrimaryPanelEnabledState(true);

                    if (connectedMemoryTool.JobList.Count > 0)
                    {
                        setDownloadPrimaryButtonEnabledState(true);
                        setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageEnabled);
                    }
                    else
                    {
                        // Don't want to be able to download if there is nothing to download.
                        setDownloadPrimaryButtonEnabledState(false);
                        setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
                    }
                }

                //*******************************//
                //********* Memory Info *********//
                //*****************************//

                // To match old ICS code which does not include bad block sample count
                double totalHours;
                // Worked example: one downloaded job with sampleCounter 500 and
                // jobDuration_Seconds 7200 adds 500 samples and 2.0 hours. One undownloaded job
                // with totalBlocks 3 and TotalSamplesPerBlock 100 adds 300 samples and no hours.
                // The totals come to 800 samples and 2.0 hours, and noneDownloaded ends false.
                Int32 totalSamples;
                bool noneDownloaded;

                totalHours = 0.0;
                totalSamples = 0;
                noneDownloaded = true;

                foreach (job j in connectedMemoryTool.JobList)
                {
                    // Only downloaded jobs add to the hours, and noneDownloaded stays true until one is found.
                    // A tool whose jobs are all undownloaded therefore shows "Unknown" hours but
                    // still shows a sample total.
                    if (j.jobDownloaded)
                    {
                        // SampleCounter is dynamic - updates on the fly
                        // Totalblocks is static - only up to the caluclation point
                        totalSamples = totalSamples + j.sampleCounter;
                        totalHours = totalHours + (j.jobDuration_Seconds / 3600.0);     // conversion to hours
                        noneDownloaded = false;
                    }
                    else
                    {
                        // An undownloaded job is estimated from its block count times the tool's
                        // samples per block, because its live sample counter is only used once the
                        // job is downloaded.
                        totalSamples = totalSamples + j.totalBlocks * connectedMemoryTool.TotalSamplesPerBlock;
                    }
                }

                // In quick-connect mode the totals above are still computed, but all three labels,
                // including the job count, show the str_QuickConnect text instead.
                if (enableQuickConnect)
                {
                    setTotalJobsLabel2Text(languageResource.str_QuickConnect);
                    setTotalHoursLabelText(languageResource.str_QuickConnect);
                    setTotalSamplesLabelText(languageResource.str_QuickConnect);
                }
                else
                {
                    setTotalSamplesLabelText(Convert.ToString(totalSamples));

                    if (connectedMemoryTool.JobList.Count > 0)
                    {
                        setTotalJobsLabel2Text(Convert.ToString(connectedMemoryTool.JobList.Count));

                        if (noneDownloaded)
                        {
                            setTotalHoursLabelText(languageResource.str_Unknown);
                        }
                        else
                        {
                            // decimalPlaces sets both the rounding and the F format width; with 2,
                            // a totalHours of 1.456 shows "1.46". Math.Round throws
                            // ArgumentOutOfRangeException for digit counts outside 0 to 15.
                            setTotalHoursLabelText(String.Format("{0:F" + decimalPlaces + "}", Math.Round(totalHours, Convert.ToInt32(decimalPlaces))));
                        }
                    }
                    else
                    {
                        // With an empty job list both labels get a literal "0", so the
                        // decimalPlaces formatting is not applied in that case. The sample total,
                        // already set above, shows "0" as well.
                        setTotalHoursLabelText("0");
                        setTotalJobsLabel2Text("0");
                    }
                }

                // "None" appears only when all three conditions hold: calibrationsOk is false,
                // calibrationsBlank is true, and the date equals d. A failed but non-blank
                // calibration, or a blank one with any other date, still prints its date. Both
                // calibration labels always get the same text in this method.
                if (!connectedMemoryTool.calibrationInfo.calibrationsOk && (connectedMemoryTool.calibrationInfo.calibrationsBlank) && (connectedMemoryTool.calibrationInfo.calibrationDate == d))
                {
                    // No calibration have been programmed into the device, so say "None"
                    setCalibrationDateLabel2Text(languageResource.str_None);
                    setCalibrationDateDeviceLabel2Text(languageResource.str_None);
                }
                else
                {
                    setCalibrationDateLabel2Text(connectedMemoryTool.calibrationInfo.calibrationDate.ToString(generalResource.standardOutputDateFormat));
                    setCalibrationDateDeviceLabel2Text(connectedMemoryTool.calibrationInfo.calibrationDate.ToString(generalResource.standardOutputDateFormat));
                }

                // The ratings are copied as the device reports them; this method applies no unit
                // conversion to them.
                setPressureRatingLabel2Text(connectedMemoryTool.deviceInfo.pressureRating);
                setTemperatureRatingLabel2Text(connectedMemoryTool.deviceInfo.temperatureRating);

            }
            else
            {

                // While a format is in progress, this branch calls setFormatDeviceStatus instead
                // of blanking the labels, so this refresh does not wipe that status.
                if (formatInProgress)
                {
                    setFormatDeviceStatus();
                }
                else
                {

                    //***************************//
                    //******** Device Info *******//
                    //*****************************//
                    setSerialNumberLabel2Text("");
                    // Blanks the same readouts that initialize clears. Unlike the connected
                    // branch, it leaves the download button and the global NP/NT coefficients
                    // untouched.
                    setToolTypeLabel2Text("");
                    setBoardTypeLabel2Text("");
                    setPressureRatingLabel2Text("");
                    setTemperatureRatingLabel2Text("");
                    setHousingMaterialLabel2Text("");
                    setTransducerMaterialLabel2Text("");
                    setFWDateLabel2Text("");

                    //***********************************//
                    //********** Job Dashboard ********//
                    //*********************************//
                    setMemoryModeLabel2Text("");

                    //*******************************//
                    //********* Memory Info *********//
                    //*****************************//

                    setTotalJobsLabel2Text("");
                    setTotalHoursLabelText("");
                    setTotalSamplesLabelText("");
                    setPressureRawTextBoxText("");
                    setTemperatureRawTextBoxText("");
                    setPressureRealTextBoxText("");
                    setTemperatureRealTextBoxText("");
                    setElapsedTimeTextBoxText("");
                    setToolElapsedTimeTextboxText("");
                    setCalibrationDateLabel2Text("");
                    setCalibrationDateDeviceLabel2Text("");
                }
            }

            // The unit text is refreshed on every call, before the sample is converted and shown,
            // from the same two selection indices that the conversion switches below read.
            updateMeasurmentUnits();

            // Do not run if the raw counts are zero - we don't have a valid sample yet
            if (currentDataSample.rawPressure > 0 && currentDataSample.rawTemperature != 0)
            {

                //********* Get Priamry Pane Value Digits *********//
                if (samplingCalibrationInfo != null)
                {
                    // Conversion runs only when samplingCalibrationInfo exists, reports
                    // calibrationsOk, and samplingRealCounts is on. If any of these fails, the
                    // real values stay NaN.
                    if (samplingCalibrationInfo.calibrationsOk)
                    {
                        if (samplingRealCounts)
                        {
                            // Any index other than 1, including out-of-range ones, uses PolyCal.
                            // Both calculations write through ref into currentDataSample's
                            // realPressure and realTemperature, replacing the NaN set at the top.
                            // The unit switches below treat these results as psi-A and Celsius,
                            // since those cases convert nothing.
                            switch (AlgorithmSelectionIndex)
                            {
                                case 0:         // Poly Cal Algorithm
                                    samplingCalibrationInfo.calculate_PolyCal(currentDataSample.rawPressure, currentDataSample.rawTemperature, ref currentDataSample.realPressure, ref currentDataSample.realTemperature);
                                    break;
                                case 1:         // Wave Cal Algorithm
                                    samplingCalibrationInfo.calculate_WaveCal(currentDataSample.rawPressure, currentDataSample.rawTemperature, ref currentDataSample.realPressure, ref currentDataSample.realTemperature);
                                    break;
                                default:
                                    samplingCalibrationInfo.calculate_PolyCal(currentDataSample.rawPressure, currentDataSample.rawTemperature, ref currentDataSample.realPressure, ref currentDataSample.realTemperature);
                                    break;
                            }

                            // Get the Averaged Pressure and temperature values too and assign them here.
                            currentDataSample.pressureRealAverage = 0.0;
                            currentDataSample.temperatureRealAverage = 0.0;

                            // The fixed count of 5 is tied to the 5 passed to the sample
                            // constructor in initialize; a different buffer length needs both
                            // values changed together.
                            for (int i = 0; i < 5; ++i)
                            {
                                currentDataSample.pressureRealAverage += currentDataSample.samplingPressureRealBufferArray[i];
                                currentDataSample.temperatureRealAverage += currentDataSample.samplingTemperatureRealBufferArray[i];
                            }

                            currentDataSample.pressureRealAverage = currentDataSample.pressureRealAverage / 5.0;
                            currentDataSample.temperatureRealAverage = currentDataSample.temperatureRealAverage / 5.0;

                            // Finally perform the atmospheric pressure adjustment right in here
                            if (enableDataSmoothing)
                            {
                                // The adjustment is applied to the current value and to the
                                // average before any unit conversion, so it always works on values
                                // in the calibration's own units.
                                currentDataSample.realPressure = myUnitConversion.atmosphericPressureAdjustment(currentDataSample.realPressure);
                                currentDataSample.pressureRealAverage = myUnitConversion.atmosphericPressureAdjustment(currentDataSample.pressureRealAverage);
                            }

                            // Gauge units subtract atmosphericValue after converting to the target
                            // unit, and psi-G subtracts it directly. For example, 114.7 psi-A with
                            // atmosphericValue 14.7 becomes 100.0 psi-G. The value is subtracted
                            // as stored, so it has to be in the selected unit for the result to
                            // make sense. An index outside 0 to 9 matches no case, so the values
                            // stay unconverted while updateMeasurmentUnits sets the unit text to
                            // empty.
                            switch (pressureUnitsSelectionIndex)
                            {
                                case 0:     // psi-A
                                    // Do Nothing
                                    break;
                                case 1:     // psi-G
                                    currentDataSample.realPressure -= atmosphericValue;
                                    currentDataSample.pressureRealAverage -= atmosphericValue;
                                    break;
                                case 2:     // kPa-A
                                    currentDataSample.realPressure = myUnitConversion.psiToKpa(currentDataSample.realPressure);
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToKpa(currentDataSample.pressureRealAverage);
                                    break;
                                case 3:     // kPa-G
                                    currentDataSample.realPressure = myUnitConversion.psiToKpa(currentDataSample.realPressure) - atmosphericValue;
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToKpa(currentDataSample.pressureRealAverage) - atmosphericValue;
                                    break;
                                case 4:     // Bar-A
                                    currentDataSample.realPressure = myUnitConversion.psiToBar(currentDataSample.realPressure);
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToBar(currentDataSample.pressureRealAverage);
                                    break;
                                case 5:     // Bar-G
                                    currentDataSample.realPressure = myUnitConversion.psiToBar(currentDataSample.realPressure) - atmosphericValue;
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToBar(currentDataSample.pressureRealAverage) - atmosphericValue;
                                    break;
                                case 6:     // MPa-A
                                    currentDataSample.realPressure = myUnitConversion.psiToMpa(currentDataSample.realPressure);
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToMpa(currentDataSample.pressureRealAverage);
                                    break;
                                case 7:     // MPa-G
                                    currentDataSample.realPressure = myUnitConversion.psiToMpa(currentDataSample.realPressure) - atmosphericValue;
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToMpa(currentDataSample.pressureRealAverage) - atmosphericValue;
                                    break;
                                case 8:     // kgcm2-A
                                    currentDataSample.realPressure = myUnitConversion.psiToKgCm2(currentDataSample.realPressure);
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToKgCm2(currentDataSample.pressureRealAverage);
                                    break;
                                case 9:     // kgcm2-G
                                    currentDataSample.realPressure = myUnitConversion.psiToKgCm2(currentDataSample.realPressure) - atmosphericValue;
                                    currentDataSample.pressureRealAverage = myUnitConversion.psiToKgCm2(currentDataSample.pressureRealAverage) - atmosphericValue;
                                    break;
                            }

                            // Temperature follows the same pattern with no atmospheric term. An
                            // index outside 0 to 2 leaves Celsius values in place while the unit
                            // text is set to empty.
                            switch (temperatureUnitsSelectionIndex)
                            {
                                case 0:     // Celcius
                                    // Do Nothing
                                    break;
                                case 1:      // Fahrenheit
                                    currentDataSample.realTemperature = myUnitConversion.CelsiusToFahrenheit(currentDataSample.realTemperature);
                                    currentDataSample.temperatureRealAverage = myUnitConversion.CelsiusToFahrenheit(currentDataSample.temperatureRealAverage);
                                    break;
                                case 2:     // Kelvin
                                    currentDataSample.realTemperature = myUnitConversion.CelsiusToKelvin(currentDataSample.realTemperature);
                                    currentDataSample.temperatureRealAverage = myUnitConversion.CelsiusToKelvin(currentDataSample.temperatureRealAverage);
                                    break;
                            }
                        }
                    }
                }

                // The display call is reached whenever the raw-count check passes: raw pressure
                // must be above zero and raw temperature non-zero, so a negative temperature count
                // passes. It does not depend on the calibration checks or on
                // MemoryDeviceConnected. A sample still held in currentDataSample is therefore
                // displayed, with NaN real values when no conversion ran.
                displayDataSample(currentDataSample);

            }

        }

        /// <summary>
        /// Maps the two selection indices to localized unit strings in pressureUnits,
        /// temperatureUnits and temperatureUnitsAbbriviated. Any other index yields empty strings.
        /// The case order must stay aligned with the conversion switches in updateMain; for
        /// example, index 3 means kPa-G in both.
        /// </summary>
        public void updateMeasurmentUnits()
        {
            //*********** PRESSURE UNITS ************//
            switch (pressureUnitsSelectionIndex)
            {
                case 0:     // psi-A
                    pressureUnits = languageResource.str_psiA;
                    break;
                case 1:     // psi-G
                    pressureUnits = languageResource.str_psiG;
                    break;
                case 2:     // kPa-A
                    pressureUnits = languageResource.str_kPaA;
                    break;
                case 3:     // kPa-G
                    pressureUnits = languageResource.str_kPaG;
                    break;
                case 4:     // Bar-A
                    pressureUnits = languageResource.str_BarA;
                    break;
                case 5:     // Bar-G
                    pressureUnits = languageResource.str_BarG;
                    break;
                case 6:     // MPa-A
                    pressureUnits = languageResource.str_MPaA;
                    break;
                case 7:     // MPa-G
                    pressureUnits = languageResource.str_MPaG;
                    break;
                case 8:     // kgcm2-A
                    pressureUnits = languageResource.str_kgcm2A;
                    break;
                case 9:     // kgcm2-G
                    pressureUnits = languageResource.str_kgcm2G;
                    break;
                default:
                    pressureUnits = "";
                    break;
            }

            //*********** TEMPERATURE UNITS ************//
            switch (temperatureUnitsSelectionIndex)
            {
                case 0:     // Celsius
                    temperatureUnits = languageResource.str_Celsius;
                    temperatureUnitsAbbriviated = languageResource.str_CelsiusAbbr;
                    break;
                case 1:     // Fahrenheit
                    temperatureUnits = languageResource.str_Fahrenheit;
                    temperatureUnitsAbbriviated = languageResource.str_FahrenheitAbbr;
                    break;
                case 2:     // Kelvin
                    temperatureUnits = languageResource.str_Kelvin;
                    temperatureUnitsAbbriviated = languageResource.str_KelvinAbbr;
                    break;
                default:
                    temperatureUnits = "";
                    temperatureUnitsAbbriviated = "";
                    break;
            }
        }

        /// <summary>
        /// Forwards a refresh to the device information subform and does nothing when that form is
        /// null.
        /// </summary>
        public void updateDeviceInfomation()
        {
            if (myDeviceInfoForm != null)
            {
                myDeviceInfoForm.update();
            }
        }

        public void updateDebug()
        {
            // Refreshes the debug subform first, then reads and shows the bad block table only if
            // badBlockTableRead is set. The read goes through globalComPortNumber. When
            // readBadBlockTable returns false, nothing is displayed and the form keeps its
            // previous table. Nothing is read at all when the debug form is null.
            if (myDebugForm != null)
            {
                myDebugForm.update();

                if (badBlockTableRead)
                {
                    // Read the Bad Block Table
                    if (connectedMemoryTool.readBadBlockTable(globalComPortNumber))
                    {
                        myDebugForm.displayBadBlockTable(connectedMemoryTool.MainBadBlockTable, connectedMemoryTool, false);
                    }
                }
            }
        }

        public void updateDebugPlus()
        {
            // Forwards a refresh to the Debug+ subform and does nothing when that form is null.
            if (myDebugPlusForm != null)
            {
                myDebugPlusForm.update();
            }
        }

        public void updateCalibrations()
        {

            // deviceCalibrationInfo is replaced on every call by the result of
            // calibrationInfo.deepCopy(), so changes made to the previous object are not carried
            // over.
            deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();

            // Without the coefficient lock, both calibration objects get a new polyCal built from
            // the current global NP/NT values. A change to those globals reaches the calculations
            // only after this method runs again. When the lock is on, the existing polyCal objects
            // are kept.
            if (!connectedMemoryTool.CoefficientLock)
            {
                Boolean coefficientError;
                // Now calculate the NP and NT Values
                if (deviceCalibrationInfo != null)
                {
                    // The device copy is rebuilt from connectedMemoryTool's datFile, while the
                    // sampling copy below uses its own datFile. Both receive the same globals and
                    // the same two 0.01 arguments.
                    deviceCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, 0.01, 0.01, out coefficientError);
                }

                if (samplingCalibrationInfo != null)
                {
                    samplingCalibrationInfo.toolPolyCal = new polyCal(samplingCalibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, 0.01, 0.01, out coefficientError);
                }
            }

            if (myCalibrationsForm != null)
            {
                // The calibrations form is refreshed only after the polyCal rebuild above, so it
                // runs against the updated objects.
                myCalibrationsForm.update();
            }
        }

        public void updateSettings()
        {
            // Forwards a refresh to the settings subform and does nothing when that form is null.
            if (mySettingsForm != null)
            {
                mySettingsForm.update();
            }
        }

        public void updateSampling()
        {
            // Hands the shared currentDataSample object to the sampling subform without converting
            // anything, so that form shows whatever updateMain last left in the sample.
            if (mySamplingForm != null)
            {
                mySamplingForm.displayDataSample(currentDataSample);
            }
        }



        // * * * * * * * * * * * * * * * * * * * * * * * * * //
        // * * * * * * * * * * * * * * * * * * * * * * * * * //
        #endregion End of Set/Get Methods used for modifying forms
    }
}
