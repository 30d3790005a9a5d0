/*
 * Builds and runs the preferences dialog for the main form. The constructor places the eight
 * category panels at one shared position. It then calls setSize, applyLanguageText, initialize,
 * getSettings and displaySettings in that order. applyLanguageText fills the category list, every
 * caption and every combo and checked list box from languageResource, so it runs before any saved
 * values are shown. It reads the main form's SuperUser flag to decide whether the Debug category
 * and the job-location option appear. Two helpers map an integer index to a message box style, and
 * one of them turns the user's button choice into a bool.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Gateway
{
    public partial class settingsForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The owning main form, kept for later use. applyLanguageText reads its SuperUser flag, so
        /// this field must be set before that method runs.
        /// </summary>
        private mainForm mainFormInstance;
        private double pressureUnitsMulitplier;

        private System.Windows.Forms.ListBox settingslistBox;
        private System.Windows.Forms.Panel filePanel;
        private System.Windows.Forms.GroupBox fileGroupBox;
        /// <summary>
        /// Unlike most controls here, this one is declared public, so code outside the form can
        /// read or change it directly.
        /// </summary>
        public System.Windows.Forms.GroupBox timeFilterGroupBox;
        public System.Windows.Forms.GroupBox timeFormatGroupBox;
        private System.Windows.Forms.Panel unitsPanel;
        private System.Windows.Forms.GroupBox unitsGroupBox;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button testBtn;
        private System.Windows.Forms.Button defaultsBtn;
        public System.Windows.Forms.NumericUpDown secondsTimeFilterEdit;
        private System.Windows.Forms.CheckBox dataSmoothingCheckBox;
        private System.Windows.Forms.GroupBox temperatureUnitsGroupBox;
        public System.Windows.Forms.ComboBox temperatureUnitsComboBox;
        private System.Windows.Forms.Label temperatureUnitsLbl;
        private System.Windows.Forms.GroupBox pressureUnitsGroupBox;
        private System.Windows.Forms.NumericUpDown atmosphereEdit;
        private System.Windows.Forms.Label atmosphereLbl;
        public System.Windows.Forms.ComboBox pressureUnitsComboBox;
        private System.Windows.Forms.Label pressureUnitsLbl;
        private System.Windows.Forms.Panel advancedPanel;
        private System.Windows.Forms.GroupBox advancedGroupBox;
        private System.Windows.Forms.Button formatBtn;
        private System.Windows.Forms.Panel debugPanel;
        private System.Windows.Forms.GroupBox debugGroupBox;
        private System.Windows.Forms.CheckBox communicationWindowCheckBox;
        private System.Windows.Forms.CheckBox showJobLocationCheckBox;
        private System.Windows.Forms.CheckBox writeToolHistoryCheckBox;
        private System.Windows.Forms.Panel appearancePanel;
        private System.Windows.Forms.GroupBox appearanceGroupBox;
        private System.Windows.Forms.CheckBox deviceInfomationQuickPanelCheckBox;
        private System.Windows.Forms.CheckBox dataSamplingQuickPanelCheckBox;
        private System.Windows.Forms.CheckBox memoryInfomationQuickPanelCheckBox;
        private System.Windows.Forms.GroupBox deviceInformationGroupBox;
        private System.Windows.Forms.CheckBox firmwareDateCheckBox;
        private System.Windows.Forms.CheckBox transducerMaterialCheckBox;
        private System.Windows.Forms.CheckBox housingMaterialCheckBox;
        private System.Windows.Forms.CheckBox temperatureRatingCheckBox;
        private System.Windows.Forms.CheckBox pressureRatingCheckBox;
        private System.Windows.Forms.CheckBox boardTypeCheckBox;
        private System.Windows.Forms.CheckBox toolTypeCheckBox;
        private System.Windows.Forms.CheckBox serialNumberCheckBox;
        public System.Windows.Forms.ComboBox themeComboBox;
        private System.Windows.Forms.Label themeLbl;
        private System.Windows.Forms.CheckBox calibrationsQuickPanelCheckBox;
        private System.Windows.Forms.CheckBox deviceVerificationCheckBox;
        private System.Windows.Forms.GroupBox toolHistoryErrorToleranceGroupBox;
        private System.Windows.Forms.GroupBox temperatureCalculationFactorGroupBox;
        private System.Windows.Forms.RadioButton temperatureAbsoluteValueRadioButton;
        private System.Windows.Forms.RadioButton temperatureFullScalePercentRadioButton;
        private System.Windows.Forms.GroupBox pressureCalculationFactorGroupBox;
        private System.Windows.Forms.RadioButton pressureAbsoluteValueRadioButton;
        private System.Windows.Forms.RadioButton pressureFullScalePercentRadioButton;
        private System.Windows.Forms.NumericUpDown temperatureErrorTolleranceEdit;
        private System.Windows.Forms.NumericUpDown pressureErrorTolleranceEdit;
        private System.Windows.Forms.Label temperatureErrorToleranceLbl;
        private System.Windows.Forms.Label pressureErrorToleranceLbl;
        private System.Windows.Forms.CheckBox boldFontCheckBox;
        private System.Windows.Forms.NumericUpDown calibrationExpiryEdit;
        private System.Windows.Forms.Label calibrationExpiryLbl;
        private System.Windows.Forms.Label daysLbl;
        private System.Windows.Forms.Panel quickPanelsPanel;
        private System.Windows.Forms.GroupBox quickPanelsGroupBox;
        private System.Windows.Forms.GroupBox dataSamplingGroupBox;
        private System.Windows.Forms.CheckBox realTemperatureCheckBox;
        private System.Windows.Forms.CheckBox rawTemperatureCheckBox;
        private System.Windows.Forms.CheckBox deviceRunTimeCheckBox;
        private System.Windows.Forms.CheckBox realPressureCheckBox;
        private System.Windows.Forms.CheckBox rawPressureCheckBox;
        private System.Windows.Forms.CheckBox elapsedTimeCheckBox;
        private System.Windows.Forms.Panel startUpWindowsPanel;
        private System.Windows.Forms.GroupBox startupWindowsGroupBox;
        private System.Windows.Forms.CheckBox downloadStartupCheckBox;
        private System.Windows.Forms.CheckBox programStartupCheckBox;
        private System.Windows.Forms.CheckBox calibrationsStartupCheckBox;
        private System.Windows.Forms.CheckBox deviceInformationStartupCheckBox;
        private System.Windows.Forms.CheckBox batteryCalculatorStartupCheckBox;
        private System.Windows.Forms.CheckBox unitConverterStartupCheckBox;
        private System.Windows.Forms.CheckBox settingsStartupCheckBox;
        private System.Windows.Forms.CheckBox debugStartupCheckBox;
        private System.Windows.Forms.CheckBox graphStartupCheckBox;
        private System.Windows.Forms.CheckBox diagnosticsStartupCheckBox;
        private System.Windows.Forms.CheckBox toolHistoryStartupCheckBox;
        private System.Windows.Forms.CheckBox samplingStartupCheckBox;
        private System.Windows.Forms.Panel userAccessPanel;
        private System.Windows.Forms.GroupBox userAccessGroupBox;
        private System.Windows.Forms.CheckedListBox userAccessFunctionsCheckedListBox;
        private System.Windows.Forms.Label accessFunctionsLbl;
        private System.Windows.Forms.Label userLevelLbl;
        public System.Windows.Forms.ComboBox userLevelComboBox;
        private System.Windows.Forms.Button backupBtn;
        private System.Windows.Forms.CheckBox displaySecondaryBarCheckBox;

        private bool elapsedTimeRadioButtonSelected = true;
        private bool realTimeRadioButtonSelected = true;
        private bool realAndElapsedTimeRadioButtonSelected = true;
        private bool recRadioButtonSelected = true;
        private bool recOldRadioButtonSelected = true;
        private bool txtRadioButtonSelected = true;
        private bool csvRadioButtonSelected = true;
        private bool pressureFullScalePercentRadioButtonSelected = true;
        private bool pressureAbsoluteValueRadioButtonSelected = true;
        private bool temperatureFullScalePercentRadioButtonSelected = true;
        private bool temperatureAbsoluteValueRadioButtonSelected = true;
        private bool memoryRadioButtonSelected = true;
        private bool SRORadioButtonSelected = true;
        public GroupBox fileFormatgroupBox;
        private Button exportSettingsBtn;
        private Button importSettingsBtn;
        private RadioButton elapsedTimeRadioButton;
        private RadioButton realTimeRadioButton;
        private RadioButton txtRadioButton;
        private RadioButton recRadioButton;
        private Label languageLbl;
        public ComboBox languageComboBox;
        private CheckBox expandToolbarCheckBox;
        private RadioButton realAndElapsedTimeRadioButton;
        private RadioButton csvRadioButton;
        private CheckBox memoryModeCheckBox;
        private CheckBox calibrationDateCheckBox;
        private CheckBox advancedCommunicationsCheckBox;
        private Button browseBtn;
        private TextBox customLogoPathTextBox;
        private CheckBox useCustomLogoCheckBox;
        private RadioButton recOldRadioButton;
        private CheckBox encodeDataFilesCheckBox;
        private CheckBox viewSelectCheckBox;
        public ComboBox toolbarStyleComboBox;
        private Label toolBarStyleLbl;
        private Label decimalPlacesLbl;
        public NumericUpDown decimalPlacesEdit;
        public ComboBox timeFilterSelectComboBox;
        private Label timeFilterToleranceLbl;
        private Label timeFilterLbl;
        public NumericUpDown secondsTimeFilterToleranceEdit;
        
        /// <summary>
        /// The constructor's steps depend on their order. The main form reference must be stored
        /// before applyLanguageText reads it. Captions and list items must exist before saved
        /// settings are loaded and shown on the controls.
        /// </summary>
        public settingsForm(mainForm mainFormInstance)
        {
            InitializeComponent();

            // Set before applyLanguageText runs, because that method reads
            // mainFormInstance.SuperUser. If the two were swapped, that read would hit a null
            // reference.
            this.mainFormInstance = mainFormInstance;
            // Making the main form the Owner means Windows Forms keeps this dialog above the main
            // form and minimises and closes it along with the main form.
            this.Owner = mainFormInstance;

            // All eight category panels are given the same top and left coordinates, so they
            // overlap in one area of the form.
            quickPanelsPanel.Top = 0;
            appearancePanel.Top = 0;
            filePanel.Top = 0;
            unitsPanel.Top = 0;
            advancedPanel.Top = 0;
            debugPanel.Top = 0;
            startUpWindowsPanel.Top = 0;
            userAccessPanel.Top = 0;

            // Every panel uses the same horizontal offset, 163, so any one of them lines up in the
            // same spot as the others.
            quickPanelsPanel.Left = 163;
            appearancePanel.Left = 163;
            filePanel.Left = 163;
            unitsPanel.Left = 163;
            advancedPanel.Left = 163;
            debugPanel.Left = 163;
            startUpWindowsPanel.Left = 163;
            userAccessPanel.Left = 163;
                        
            // applyLanguageText clears the combo boxes and sets the pressure and temperature units
            // back to index 0. displaySettings therefore has to come after it, or the values it
            // shows would be overwritten with the first entry.
            setSize();
            applyLanguageText();
            initialize();
            getSettings();
            displaySettings();
        }

        /// <summary>
        /// The Load handler is empty. All setup happens in the constructor.
        /// </summary>
        private void settingsForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows a one-button message box owned by this form. Index 0 gives an Error caption and
        /// icon, 1 gives Warning, and 2 gives Success with the Information icon. Any other index
        /// shows nothing and returns quietly.
        /// </summary>
        private void showMessageBox(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0:
                    System.Windows.Forms.MessageBox.Show(this, text, languageResource.str_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;

                case 1:
                    System.Windows.Forms.MessageBox.Show(this, text, languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    break;

                case 2:
                    System.Windows.Forms.MessageBox.Show(this, text, languageResource.str_Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// Asks the user a question and returns true only for the affirmative button. Index 0 uses
        /// OK/Cancel and is true on OK, 1 uses Yes/No and is true on Yes, and 2 uses Retry/Cancel
        /// and is true on Retry. Every case uses the Warning caption and icon. Any other index
        /// returns false without showing a dialog, so a caller passing 3 always gets false. Closing
        /// an OK/Cancel box with the title bar button returns Cancel, which also gives false.
        /// </summary>
        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                // Example: a caller passes 0 and the user clicks Cancel. Show returns
                // DialogResult.Cancel, the comparison with OK fails, and the method returns false.
                case 0:
                    if (System.Windows.Forms.MessageBox.Show(this, text, languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                        return true;
                    else
                        return false;

                case 1:
                    if (System.Windows.Forms.MessageBox.Show(this, text, languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        return true;
                    else
                        return false;

                case 2:
                    if (System.Windows.Forms.MessageBox.Show(this, text, languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Retry)
                        return true;
                    else
                        return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads every caption and list entry again from languageResource. Calling it a second time
        /// refreshes all visible text, but it also clears the combo boxes and the checked list box,
        /// and resets the pressure and temperature unit selections. Any saved selections have to be
        /// applied again afterwards.
        /// </summary>
        public void applyLanguageText()
        {
            this.Text = languageResource.str_Preferences;

            // Clearing first stops the categories from being added twice if this method runs more
            // than once.
            settingslistBox.Items.Clear();

            // Category order matters to anything that reads the list box by index. File is 0,
            // units of measure 1, Advanced 2, User Access 3, Appearance 4, Quick Panels 5 and
            // Startup Windows 6.
            settingslistBox.Items.Add(languageResource.str_File);
            settingslistBox.Items.Add(languageResource.str_unitsOfMeasure);
            settingslistBox.Items.Add(languageResource.str_Advanced);
            settingslistBox.Items.Add(languageResource.str_UserAccess);
            settingslistBox.Items.Add(languageResource.str_Appearance);
            settingslistBox.Items.Add(languageResource.str_QuickPanels);
            settingslistBox.Items.Add(languageResource.str_StartupWindows);

            // Only super users get the Debug category, added last at index 7. The list therefore
            // has eight entries for them and seven for everyone else. The same flag decides
            // whether the job-location check box is visible.
            if (mainFormInstance.SuperUser == true)
            {
                settingslistBox.Items.Add(languageResource.str_Debug);
                setShowJobLocationCheckBoxVisibleState(true);
            }
            else
            {
                setShowJobLocationCheckBoxVisibleState(false);
            }
           
            //Group boxes
            appearanceGroupBox.Text = languageResource.str_Appearance;
            fileGroupBox.Text = languageResource.str_File;
            unitsGroupBox.Text = languageResource.str_unitsOfMeasure;
            advancedGroupBox.Text = languageResource.str_Advanced;
            timeFormatGroupBox.Text = languageResource.str_TimeFormat;
            timeFilterGroupBox.Text = languageResource.str_TimeFilter;
            pressureUnitsGroupBox.Text = languageResource.str_Pressure;
            temperatureUnitsGroupBox.Text = languageResource.str_Temperature;
            debugGroupBox.Text = languageResource.str_Debug;
            deviceInformationGroupBox.Text = languageResource.str_DeviceInformation;
            quickPanelsGroupBox.Text = languageResource.str_QuickPanels;
            toolHistoryErrorToleranceGroupBox.Text = languageResource.str_ToolHistoryErrorTolerance;
            pressureCalculationFactorGroupBox.Text = languageResource.str_CalculationFactor;
            temperatureCalculationFactorGroupBox.Text = languageResource.str_CalculationFactor;
            dataSamplingGroupBox.Text = languageResource.str_DataSampling;
            userAccessGroupBox.Text = languageResource.str_UserAccess;
            fileFormatgroupBox.Text = languageResource.str_FileFormat;
            startupWindowsGroupBox.Text = languageResource.str_StartupWindows;

            //Labels
            pressureUnitsLbl.Text = languageResource.str_Units + ":";
            temperatureUnitsLbl.Text = languageResource.str_Units + ":";
            atmosphereLbl.Text = languageResource.str_Atmosphere + ":";
            themeLbl.Text = languageResource.str_Theme + ":";
            pressureErrorToleranceLbl.Text = languageResource.str_Pressure + ":";
            temperatureErrorToleranceLbl.Text = languageResource.str_Temperature + ":";
            calibrationExpiryLbl.Text = languageResource.str_CalibrationExpiry + ":";
            // The days label puts the translated word inside parentheses instead of ending it with
            // a colon like the other labels.
            daysLbl.Text = "(" + languageResource.str_Days + ")";
            accessFunctionsLbl.Text = languageResource.str_AccessFunctions + ":";
            userLevelLbl.Text = languageResource.str_UserLevel + ":";
            languageLbl.Text = languageResource.str_Language + ":";
            toolBarStyleLbl.Text = languageResource.str_ToolbarStyle + ":";
            decimalPlacesLbl.Text = languageResource.str_DecimalPlaces + ":";

            // The time-format choices come from three radio buttons. These two get their own
            // captions, and the combined option is labelled "Both" further down.
            elapsedTimeRadioButton.Text = languageResource.str_ElaspsedTime;
            realTimeRadioButton.Text = languageResource.str_RealTime;

            // The full-scale choice is the translated phrase followed by " %", and the same text
            // is used for both the pressure and temperature groups.
            pressureFullScalePercentRadioButton.Text = languageResource.str_FullScale + " %";
            temperatureFullScalePercentRadioButton.Text = languageResource.str_FullScale + " %";
            pressureAbsoluteValueRadioButton.Text = languageResource.str_AbsoluteValue;
            temperatureAbsoluteValueRadioButton.Text = languageResource.str_AbsoluteValue;

            // The file-format radio buttons get their captions from the language resource.
            recRadioButton.Text = languageResource.str_DotRec;
            recOldRadioButton.Text = languageResource.str_DotRecOld;
            txtRadioButton.Text = languageResource.str_DotTxt;
            realAndElapsedTimeRadioButton.Text = languageResource.str_Both;

            // Check box captions are set one by one. Several captions are shared with list entries
            // elsewhere, for example Device Information and Calibrations, which appear both as
            // quick panels and as startup windows.
            dataSmoothingCheckBox.Text = languageResource.str_EnableDataSmoothing;
            encodeDataFilesCheckBox.Text = languageResource.str_EncodeDataFiles;
            showJobLocationCheckBox.Text = languageResource.str_ShowJobMemoryLocation;
            communicationWindowCheckBox.Text = languageResource.str_CommunicationWindow;
            writeToolHistoryCheckBox.Text = languageResource.str_RecordKeeping;
            deviceInfomationQuickPanelCheckBox.Text = languageResource.str_DeviceInformation;
            memoryInfomationQuickPanelCheckBox.Text = languageResource.str_MemoryInformation;
            dataSamplingQuickPanelCheckBox.Text = languageResource.str_DataSampling;
            serialNumberCheckBox.Text = languageResource.str_Serial_Number;
            toolTypeCheckBox.Text = languageResource.str_ToolType;
            boardTypeCheckBox.Text = languageResource.str_BoardType;
            calibrationDateCheckBox.Text = languageResource.str_CalibrationDate;
            pressureRatingCheckBox.Text = languageResource.str_PressureRating;
            memoryModeCheckBox.Text = languageResource.str_MemoryMode;
            temperatureRatingCheckBox.Text = languageResource.str_TemperatureRating;
            housingMaterialCheckBox.Text = languageResource.str_HousingMaterial;
            transducerMaterialCheckBox.Text = languageResource.str_TransducerMaterial;
            firmwareDateCheckBox.Text = languageResource.str_FirmwareDate;
            calibrationsQuickPanelCheckBox.Text = languageResource.str_Calibrations;
            deviceVerificationCheckBox.Text = languageResource.str_EnableDeviceVerification;
            boldFontCheckBox.Text = languageResource.str_BoldFont;
            useCustomLogoCheckBox.Text = languageResource.str_UseCustomLogo;
            displaySecondaryBarCheckBox.Text = languageResource.str_DisplaySecondaryProgressBar;

            // These captions belong to the data sampling group, one per sampled quantity.
            elapsedTimeCheckBox.Text = languageResource.str_ElaspsedTime;
            deviceRunTimeCheckBox.Text = languageResource.str_deviceRunTime;
            rawPressureCheckBox.Text = languageResource.str_RawPressure;
            rawTemperatureCheckBox.Text = languageResource.str_RawTemperature;
            realPressureCheckBox.Text = languageResource.str_RealPressure;
            realTemperatureCheckBox.Text = languageResource.str_RealTemperature;

            expandToolbarCheckBox.Text = languageResource.str_ExpandToolbar;
            advancedCommunicationsCheckBox.Text = languageResource.str_AdvancedCommunications;
            viewSelectCheckBox.Text = languageResource.str_ViewSelectStartup;

            // The startup window check boxes reuse the main captions of each window, including
            // Preferences for this dialog itself.
            deviceInformationStartupCheckBox.Text = languageResource.str_DeviceInformation;
            downloadStartupCheckBox.Text = languageResource.str_Download;
            programStartupCheckBox.Text = languageResource.str_ProgramInformation;
            calibrationsStartupCheckBox.Text = languageResource.str_Calibrations;
            samplingStartupCheckBox.Text = languageResource.str_Sampling;
            graphStartupCheckBox.Text = languageResource.str_Graph;
            diagnosticsStartupCheckBox.Text = languageResource.str_Diagnostics;
            toolHistoryStartupCheckBox.Text = languageResource.str_ToolHistory;
            debugStartupCheckBox.Text = languageResource.str_Debug;
            batteryCalculatorStartupCheckBox.Text = languageResource.str_BatteryEstimator;
            unitConverterStartupCheckBox.Text = languageResource.str_UnitConverter;
            settingsStartupCheckBox.Text = languageResource.str_Preferences;

            //buttons
            defaultsBtn.Text = languageResource.str_SetDefaults;
            okBtn.Text = languageResource.str_OK;
            formatBtn.Text = languageResource.str_Format;
            backupBtn.Text = languageResource.str_Backup;
            browseBtn.Text = languageResource.str_Browse;
            importSettingsBtn.Text = languageResource.str_Import;
            exportSettingsBtn.Text = languageResource.str_Export;

            //combo boxes
            pressureUnitsComboBox.Items.Clear();
            pressureUnitsComboBox.Items.Add(languageResource.str_psiA);
            pressureUnitsComboBox.Items.Add(languageResource.str_psiG);
            pressureUnitsComboBox.Items.Add(languageResource.str_kPaA);
            pressureUnitsComboBox.Items.Add(languageResource.str_kPaG);
            pressureUnitsComboBox.Items.Add(languageResource.str_BarA);
            pressureUnitsComboBox.Items.Add(languageResource.str_BarG);
            pressureUnitsComboBox.Items.Add(languageResource.str_MPaA);
            pressureUnitsComboBox.Items.Add(languageResource.str_MPaG);
            pressureUnitsComboBox.Items.Add(languageResource.str_kgcm2A);
            pressureUnitsComboBox.Items.Add(languageResource.str_kgcm2G);
            // This selects psiA. Setting SelectedIndex raises SelectedIndexChanged if a handler is
            // attached, and any earlier choice is lost until the settings are shown again.
            pressureUnitsComboBox.SelectedIndex = 0;
            
            // The temperature units are Celsius at 0, Fahrenheit at 1 and Kelvin at 2, and the
            // selection is reset to Celsius.
            temperatureUnitsComboBox.Items.Clear();
            temperatureUnitsComboBox.Items.Add(languageResource.str_Celsius);
            temperatureUnitsComboBox.Items.Add(languageResource.str_Fahrenheit);
            temperatureUnitsComboBox.Items.Add(languageResource.str_Kelvin);
            temperatureUnitsComboBox.SelectedIndex = 0;

            // Language names come from generalResource, not languageResource. No selection is set
            // here, so after Clear the index stays at -1 until something else sets it. The order
            // is English 0, Russian 1, Chinese 2, Spanish 3 and German 4.
            languageComboBox.Items.Clear();
            languageComboBox.Items.Add(generalResource.String_English);
            languageComboBox.Items.Add(generalResource.String_Russian);
            languageComboBox.Items.Add(generalResource.String_Chinese);
            languageComboBox.Items.Add(generalResource.String_Spanish);
            languageComboBox.Items.Add(generalResource.String_German);

            // The user levels are Beginner 0, Intermediate 1, Advanced 2 and Custom 3. No
            // selection is made, so SelectedIndex stays at -1 after Clear.
            userLevelComboBox.Items.Clear();
            userLevelComboBox.Items.Add(languageResource.str_Beginner);
            userLevelComboBox.Items.Add(languageResource.str_Itermediate);
            userLevelComboBox.Items.Add(languageResource.str_Advanced);
            userLevelComboBox.Items.Add(languageResource.str_Custom);

            // Sixteen access functions are added. Clearing also removes every check mark, so the
            // checked state has to be restored after this method runs. Indexes follow the add
            // order; for example, Format Device is at 7 and Encode Data Files is last at 15.
            userAccessFunctionsCheckedListBox.Items.Clear();
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_DataSmoothing);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_DeviceDriverInstallation);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_DiagnosticTests);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_EditCalibrations);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_EditDeviceInformation);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_EditProgramInformation);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_EnableRawData);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_FormatDevice);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_JobDeletion);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_MemoryDebug);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_MemoryMode);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_SelectCoefficientOrder);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_SROMode);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_SetThreshold);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_TimeFilter);
            userAccessFunctionsCheckedListBox.Items.Add(languageResource.str_EncodeDataFiles);
            
            // The toolbar styles are Image Only 0, Text Only 1 and Image And Text 2, with no
            // selection set here.
            toolbarStyleComboBox.Items.Clear();
            toolbarStyleComboBox.Items.Add(languageResource.str_ImageOnly);
            toolbarStyleComboBox.Items.Add(languageResource.str_TextOnly);
            toolbarStyleComboBox.Items.Add(languageResource.str_ImageAndText);

            // The time-filter choices are None 0, Minutes 1 and Seconds 2. They sit next to the
            // seconds-based numeric fields declared above, and no entry is preselected.
            timeFilterSelectComboBox.Items.Clear();
            timeFilterSelectComboBox.Items.Add(languageResource.str_None);
            timeFilterSelectComboBox.Items.Add(languageResource.str_Minutes);
            timeFilterSelectComboBox.Items.Add(languageResource.str_Seconds);
        }
        
    }
}
