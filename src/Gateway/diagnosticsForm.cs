/*
 * A resizable tool window that shows the connected memory tool's condition list and diagnostic
 * test results in two grids, runs the tests on demand and exports both grids plus device details
 * to a text file. The constructor applies language text, restores the saved size and position,
 * then calls initialize, which themes the controls, sets button states and fills both grids.
 * Nearly every method reads shared state from the owning main form: connection and busy flags, the
 * user-level switch, theme images and colours, and the connected tool's lists. Button state goes
 * through getter and setter helpers that marshal to the UI thread, and the enabled state also
 * picks which background image a button shows. Closing saves the window geometry before telling
 * the main form the window has closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.IO;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class diagnosticsForm : Form
    {
        /// <summary>
        /// Owning main form; the source of the connected memory tool, the connection, busy and
        /// disabled flags, theme images and colours, the COM port number and the shared save
        /// dialog.
        /// </summary>
        private mainForm mainFormInstance;
        private commonUtils myCommonUtils;

        /// <summary>
        /// Expects a main form whose connectedMemoryTool is set, because initialize reads its
        /// DiagnosticsTestsList without checking the connection flag.
        /// </summary>
        public diagnosticsForm(mainForm mainFormInstance)
        {
            // Must run first: it creates the buttons, columns and tabs that applyLanguageText and
            // the later calls write to.
            InitializeComponent();
            // Assigned before applyLanguageText, which ends in refreshDiagnostics and reads
            // mainFormInstance.
            this.mainFormInstance = mainFormInstance;
            this.myCommonUtils = new commonUtils();
            // Making the main form the owner keeps this window above it and lets it minimize and
            // close with it.
            this.Owner = mainFormInstance;
            applyLanguageText();
            // Geometry is restored before initialize so the window already has its final size when
            // the grids are filled.
            getSettings();
            initialize();
        }

        //
        // Utility Functions
        //
        #region
        //
        // Show message box with user selected language text.
        // 
        // input:   text ( text to be displayed in message box)
        //          messageTypeIndex ( 0 = Error, 1 = Warning, 2 = Success)
        //
        private void showMessageBox(string text, int messageTypeIndex)
        {
            // Index 0 shows an error box, 1 a warning box and 2 an information box titled Success;
            // any other index shows nothing and returns at once.
            switch (messageTypeIndex)
            {
                case 0:
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 1:
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 2:
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    break;
            }
        }

        //
        // Show prompt message box with user selected language text.
        // 
        // input:   text ( text to be displayed in message box)
        //          messageTypeIndex ( 0 = OK/Cancel, 1 = Yes/No, 2 = Retry/Cancel)
        //
        // return:  response (true: 0 = OK Pressed, 1 = Yes Pressed, 2 = Retry Pressed)
        //          response (false: 0 = Cancel Pressed , 1 = No Pressed, 2 = Cancel Pressed)
        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            // Every prompt uses the Warning caption and icon; only the button pair changes with
            // the index.
            switch (messageTypeIndex)
            {
                case 0:
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // True only for the affirmative button of the chosen pair; any other
                        // result, including the box being dismissed, gives false.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 1:
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 2:
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    // An unknown index shows no box and reads as a negative answer.
                    return false;
            }
        }
        #endregion

        //
        // Apply Language - Applies the selected language text.
        //
        //
        public void applyLanguageText()
        {
            // Only the form caption, buttons, column headers and tab captions are translated here;
            // Pass, Fail and Warning texts already in the test grid keep the language they had
            // when updateDiagnosticTests last ran.
            this.Text = languageResource.str_Diagnostics;
            startBtn.Text = languageResource.str_Start;
            exportDiagnosticBtn.Text = languageResource.str_Export;
            testDescriptionColumn.HeaderText = languageResource.str_TestDescription;
            testProgressColumn.HeaderText = languageResource.str_Progress;
            testResultColumn.HeaderText = languageResource.str_Result;
            conditionColumn.HeaderText = languageResource.str_Condition;
            conditionStatusColumn.HeaderText = languageResource.str_Status;
            conditionsTabPage.Text = languageResource.str_Conditions;
            testsTabPage.Text = languageResource.str_Tests;

            // Rewrites the condition rows so they carry the current name and status texts from the
            // tool.
            refreshDiagnostics();
        }

        //
        // Apply Theme - Sets the control theme.
        //
        //
        public void applyTheme()
        {
            // Form Background Image.
            this.BackgroundImage = mainFormInstance.DiagnosticsFormBackground;
            // The same background image goes on both tab pages so the grids sit on the themed
            // background, not on the default page colour.
            this.conditionsTabPage.BackgroundImage = mainFormInstance.DiagnosticsFormBackground;
            this.testsTabPage.BackgroundImage = mainFormInstance.DiagnosticsFormBackground;

            //Setup foreground colors.
            this.diagnosticsTestGrid.ColumnHeadersDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            // Each default style level (header, default, row and alternating row) gets the themed
            // text colour, including selection text, so selected cells don't fall back to the
            // designer's yellow. Result and status cells keep the colours set on their own cell
            // Style, because a cell's own style overrides these defaults.
            this.diagnosticsTestGrid.DefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.diagnosticsTestGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            this.diagnosticsTestGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.diagnosticsTestGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            this.diagnosticsTestGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.diagnosticsTestGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            //Setup foreground colors.
            this.conditionsGrid.ColumnHeadersDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.conditionsGrid.DefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.conditionsGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            this.conditionsGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.conditionsGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            this.conditionsGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            this.conditionsGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;

            // The background image follows the current enabled state, so a theme change doesn't
            // show the normal image on a disabled Start button.
            if (getStartSamplingButtonEnabledState() == true)
                startBtn.BackgroundImage = mainFormInstance.ButtonImage;
            else
                startBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            // Text colour is applied in both states; only the image marks a disabled button.
            this.startBtn.ForeColor = mainFormInstance.ButtonTextColor;

            // Same rule as Start: the export button's image matches whether it is enabled right
            // now.
            if (getExportDiagnosticButtonEnabledState() == true)
                exportDiagnosticBtn.BackgroundImage = mainFormInstance.ButtonImage;
            else
                exportDiagnosticBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            this.exportDiagnosticBtn.ForeColor = mainFormInstance.ButtonTextColor;

            // Rewrites the condition rows so their per-cell status colours are set again after the
            // theme change.
            refreshDiagnostics();
        }

        //
        // Apply Font - Sets the control fonts.
        //
        //
        public void applyFont()
        {
            
        }

        //
        // Initialize - Initializes the control contents and sets the theme.
        //
        //
        public void initialize()
        {
            // Theme is applied first so the enable and disable helpers below overwrite the button
            // images with the ones that match the final state.
            applyTheme();
            applyFont();
            // Header fonts are rebuilt from each grid's font with a regular style, keeping the
            // grid's face and size for the column headers.
            this.diagnosticsTestGrid.ColumnHeadersDefaultCellStyle.Font = new Font(this.diagnosticsTestGrid.Font, FontStyle.Regular);
            this.conditionsGrid.ColumnHeadersDefaultCellStyle.Font = new Font(this.conditionsGrid.Font, FontStyle.Regular);

            // With ControlsDisabled set both buttons are turned off; otherwise enableControls may
            // turn on Export and Start.
            if (mainFormInstance.ControlsDisabled == true)
                disableControls();
            else
                enableControls();
            // Called in both branches to apply the visibility rule; because it also needs
            // ControlsDisabled to be false before enabling Start, it can't re-enable Start after
            // disableControls.
            setUserLevelControls();

            refreshDiagnostics();
            // The test grid starts with the tool's last stored results, so results from an earlier
            // run show without pressing Start again.
            updateDiagnosticTests(mainFormInstance.connectedMemoryTool.DiagnosticsTestsList);
        }

        //
        // Update Diagnostic Tests - Update the Diagnostic tests.
        //
        //
        public void updateDiagnosticTests(List<diagnosticObject> diagnosticsTestList)
        {
            // Clearing to zero rows drops every old row and its per-cell colours before the list
            // is written again; a null list leaves the grid empty.
            diagnosticsTestGrid.RowCount = 0;

            if (diagnosticsTestList != null)
            {
                // Rows are added one at a time so Rows[x] exists before its cells are set; column
                // 0 holds the name, column 1 the progress text and column 2 the result.
                for (int x = 0; x < diagnosticsTestList.Count; x++)
                {
                    diagnosticsTestGrid.RowCount++;
                    diagnosticsTestGrid.Rows[x].Cells[0].Value = diagnosticsTestList[x].name;
                    diagnosticsTestGrid.Rows[x].Cells[1].Value = diagnosticsTestList[x].status;
                    // The result cell's text and colours come from statusEnumeration, not from the
                    // status text. For example, a three-item list whose second item is
                    // ConditionPass gives row 1 a Pass result in lime on green; a status outside
                    // the three known values leaves the result blank on black with the themed text
                    // colour.
                    switch (diagnosticsTestList[x].statusEnumeration)
                    {
                        // The export looks for green-on-lime here to tell a passed test from the
                        // rest, so these colour pairs and the export check must change together.
                        case deviceConst.ConditionFail:
                            diagnosticsTestGrid.Rows[x].Cells[2].Value = languageResource.str_Fail;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.ForeColor = Color.White;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.BackColor = Color.Maroon;
                            break;
                        case deviceConst.ConditionPass:
                            diagnosticsTestGrid.Rows[x].Cells[2].Value = languageResource.str_Pass;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.ForeColor = Color.Lime;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.BackColor = Color.Green;
                            break;
                        case deviceConst.ConditionWarning:
                            diagnosticsTestGrid.Rows[x].Cells[2].Value = languageResource.str_Warning;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.ForeColor = Color.Yellow;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.BackColor = Color.Olive;
                            break;
                        default:
                            // Blank result with default colours; the export still treats this row
                            // as not passed, since its colours aren't green and lime.
                            diagnosticsTestGrid.Rows[x].Cells[2].Value = "";
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.ForeColor = mainFormInstance.TableTextColor;
                            diagnosticsTestGrid.Rows[x].Cells[2].Style.BackColor = Color.Black;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the condition grid is refreshed here; the test grid changes only through
        /// updateDiagnosticTests.
        /// </summary>
        public void update()
        {
            refreshDiagnostics();
        }

        //
        // Disable Controls.
        //
        //
        public void disableControls()
        {
            // Only the enabled state is changed, so hidden controls stay hidden and visible ones
            // stay visible.
            setStartSamplingButtonEnabledState(false);
            setExportDiagnosticButtonEnabledState(false);
        }

        //
        // Enable Controls.
        //
        //
        public void enableControls()
        {
            // Export is enabled only with a device connected and controls not disabled; if either
            // check fails, Export keeps whatever state it had before, and this method does not
            // turn it off.
            if ((mainFormInstance.MemoryDeviceConnected == true) && (mainFormInstance.ControlsDisabled == false))
            {
                setExportDiagnosticButtonEnabledState(true);
            }
            // Start follows the user-level rule instead of being enabled here directly.
            setUserLevelControls();
        }

        //
        // Set User Level Controls.
        //
        //
        public void setUserLevelControls()
        {
            // While communication is busy nothing changes, so Start keeps its current enabled and
            // visible state until a later call.
            if (mainFormInstance.CommunicationBusy == false)
            {
                //Set based on user access level
                if (mainFormInstance.EnableDiagnosticsTests == true)
                {
                    // Even for a user allowed to run tests, Start is enabled only with a device
                    // connected and controls not disabled.
                    if ((mainFormInstance.MemoryDeviceConnected == true) && (mainFormInstance.ControlsDisabled == false))
                    {
                        setStartSamplingButtonEnabledState(true);
                    }
                    else
                    {
                        setStartSamplingButtonEnabledState(false);
                    }

                    // Start and the test grid are shown whenever tests are allowed for the user,
                    // even when Start is disabled.
                    setStartSamplingButtonVisibleState(true);
                    setDiagnosticsTestGridVisibleState(true);
                }
                else
                {
                    // Users without test access don't see the Start button or the test grid; the
                    // Tests tab itself stays in place.
                    setStartSamplingButtonEnabledState(false);
                    setStartSamplingButtonVisibleState(false);
                    setDiagnosticsTestGridVisibleState(false);
                }
            }
        }

        //
        // Get Settings - Gets settings from saved location.
        //
        //
        public void getSettings()
        {

            // A saved size is used only if it is at least the minimum size (550 by 570) and
            // smaller than the virtual screen in both directions; otherwise the form opens at the
            // minimum size. The designer sets StartPosition to Manual, so the Left and Top set
            // here are kept when the form is shown.
            if ((Properties.Settings.Default.settings_diagnosticsFormWidth >= this.MinimumSize.Width) &&
                 (Properties.Settings.Default.settings_diagnosticsFormHeight >= this.MinimumSize.Height) &&
                 (Properties.Settings.Default.settings_diagnosticsFormWidth < SystemInformation.VirtualScreen.Width) &&
                 (Properties.Settings.Default.settings_diagnosticsFormHeight < SystemInformation.VirtualScreen.Height)
               )
            {
                    this.Width = Properties.Settings.Default.settings_diagnosticsFormWidth;
                    this.Height = Properties.Settings.Default.settings_diagnosticsFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            // The position is checked against the final width: a saved Left of -600 with a width
            // of 550 ends at -50 and is rejected, while -500 ends at 50 and is kept with part of
            // the form off the left edge. Any rejection puts the form at 0, 0.
            if ((Properties.Settings.Default.settings_diagnosticsFormLeft + this.Width < 0) ||  //The form can't be completely off the left side of the screen
                 (Properties.Settings.Default.settings_diagnosticsFormTop < 0) ||  //The top can't be above the top of the screen
                 (Properties.Settings.Default.settings_diagnosticsFormLeft >= SystemInformation.VirtualScreen.Width) ||  //Allow any part of the form to be within the right of the screen
                 (Properties.Settings.Default.settings_diagnosticsFormTop >= SystemInformation.VirtualScreen.Height)    //Allow any part of the form to be within the bottom of the screen
               )	
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_diagnosticsFormLeft;
                this.Top = Properties.Settings.Default.settings_diagnosticsFormTop;
            }
        }

        //
        // Save Settings - Saves settings from current session.
        //
        //
        private void saveSettings()
        {
            try
            {
                    // Uses the same size and position rules as getSettings, so values written here
                    // pass those checks at the next start.
                    if ((this.Width >= this.MinimumSize.Width) &&
                        (this.Height >= this.MinimumSize.Height) &&
                        (this.Width < SystemInformation.VirtualScreen.Width) &&
                        (this.Height < SystemInformation.VirtualScreen.Height)
                        )
                    {

                        Properties.Settings.Default.settings_diagnosticsFormWidth = this.Width;
                        Properties.Settings.Default.settings_diagnosticsFormHeight = this.Height;
                    }
                    else
                    {
                        Properties.Settings.Default.settings_diagnosticsFormWidth = this.MinimumSize.Width;
                        Properties.Settings.Default.settings_diagnosticsFormHeight = this.MinimumSize.Height;
                    }

                    if ((this.Left + this.Width < 0) ||  //The form can't be completely off the left side of the screen
                         (this.Top < 0) ||  //The top can't be above the top of the screen
                         (this.Left >= SystemInformation.VirtualScreen.Width) ||  //Allow any part of the form to be within the right of the screen
                         (this.Top >= SystemInformation.VirtualScreen.Height)    //Allow any part of the form to be within the bottom of the screen
                       )
                    {
                        Properties.Settings.Default.settings_diagnosticsFormLeft = 0;
                        Properties.Settings.Default.settings_diagnosticsFormTop = 0;
                    }
                    else
                    {
                        Properties.Settings.Default.settings_diagnosticsFormLeft = this.Left;
                        Properties.Settings.Default.settings_diagnosticsFormTop = this.Top;
                    }

                // Writes every changed user setting, including the export directory stored by
                // exportDiagnostics.
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        //
        // Refresh diagnostics with the current diagnostics list information.
        //
        //
        private void refreshDiagnostics()
        {
            // Without a connected device the grid is left alone, so rows from an earlier device
            // stay on screen.
            if (mainFormInstance.MemoryDeviceConnected == true)
            {
                // RowCount is set only when the count differs; setting it adds or removes rows at
                // the end, and rows that remain are overwritten by the loop below.
                if (conditionsGrid.RowCount != mainFormInstance.connectedMemoryTool.DiagnosticsList.Count)
                {
                    conditionsGrid.RowCount = mainFormInstance.connectedMemoryTool.DiagnosticsList.Count;
                }
               
                for (int x = 0; x < mainFormInstance.connectedMemoryTool.DiagnosticsList.Count; x++)
                {
                    // The name goes in column 0 and the status text in column 1; only column 1 is
                    // coloured.
                    conditionsGrid.Rows[x].Cells[0].Value = mainFormInstance.connectedMemoryTool.DiagnosticsList[x].name;
                    conditionsGrid.Rows[x].Cells[1].Value = mainFormInstance.connectedMemoryTool.DiagnosticsList[x].status;

                    // Colour marks the condition state, and the export reads these same colours to
                    // decide whether a condition passed.
                    switch (mainFormInstance.connectedMemoryTool.DiagnosticsList[x].statusEnumeration)
                    {
                        case deviceConst.ConditionFail:
                            conditionsGrid.Rows[x].Cells[1].Style.ForeColor = Color.White;
                            conditionsGrid.Rows[x].Cells[1].Style.BackColor = Color.Maroon;
                            break;
                        case deviceConst.ConditionPass:
                            conditionsGrid.Rows[x].Cells[1].Style.ForeColor = Color.Lime;
                            conditionsGrid.Rows[x].Cells[1].Style.BackColor = Color.Green;
                            break;
                        case deviceConst.ConditionWarning:
                            conditionsGrid.Rows[x].Cells[1].Style.ForeColor = Color.Yellow;
                            conditionsGrid.Rows[x].Cells[1].Style.BackColor = Color.Olive;
                            break;
                        default:
                            conditionsGrid.Rows[x].Cells[1].Style.ForeColor = mainFormInstance.TableTextColor;
                            conditionsGrid.Rows[x].Cells[1].Style.BackColor = Color.Black;
                            break;
                    }
                }
            }
        }

        //
        // Export Diagnostics to a text document.
        //
        //
        private void exportDiagnostics()
        {
            // The main form's save dialog is reused, so the title, name, filter and extension are
            // all set again each time instead of relying on what it held before.
            mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.saveFileDialog.Title = languageResource.str_SaveDiagnostics;
            // Default name is the device serial number, an underscore and the translated word for
            // Diagnostics, saved as a .txt file.
            mainFormInstance.saveFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_Diagnostics;
            mainFormInstance.saveFileDialog.Filter = languageResource.str_TextFile + " (*.txt)|*.txt";
            mainFormInstance.saveFileDialog.DefaultExt = "txt";

            if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder is stored before the write is attempted, so it is kept even if
                // the write fails; it is written to disk when saveSettings calls Save on closing.
                Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                try
                {
                // The writer is disposed at the end of this block, so the file is closed before
                // the success message appears.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(mainFormInstance.saveFileDialog.FileName))
                {
                    //Add serial number.
                    file.WriteLine(languageResource.str_Serial_Number + ": " + mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber);
                    //Add device type. Example IntelliBean / IntelliVue
                    file.WriteLine(languageResource.str_ToolType + ": " + mainFormInstance.connectedMemoryTool.deviceInfo.toolType);
                    //Add board type. Example IntelliBean Standard / IntelliBean Experimental
                    file.WriteLine(languageResource.str_BoardType + ": " + mainFormInstance.connectedMemoryTool.BoardType);
                    //Add device ID. Factory assigned device Identification number.
                    file.WriteLine(languageResource.str_DeviceID + ": " + mainFormInstance.connectedMemoryTool.DeviceID);
                    //Add model number.
                    file.WriteLine(languageResource.str_Model + ": " + mainFormInstance.connectedMemoryTool.Model);
                    //Add Firmware version date.
                    file.WriteLine(languageResource.str_FirmwareDate + ": " + mainFormInstance.connectedMemoryTool.FirmwareDate.ToString(generalResource.standardShortDateFormat));

                    //Add memory mode setting.
                    if (mainFormInstance.connectedMemoryTool.MemoryModeFlag == true)
                    {
                        // Contiguous is checked before redundant; if neither flag is set, no
                        // memory mode line is written.
                        if (mainFormInstance.connectedMemoryTool.deviceSettings.IsContiguous == true)
                        {
                            file.WriteLine(languageResource.str_MemoryMode + ": " + languageResource.str_Contiguous);
                        }
                        else if (mainFormInstance.connectedMemoryTool.deviceSettings.IsRedundant == true)
                        {
                            file.WriteLine(languageResource.str_MemoryMode + ": " + languageResource.str_Redundant);
                        }
                    }

                    //Add SRO mode flag. This flag indicated if the SRO setting is supported and how to interpret.
                    if (mainFormInstance.connectedMemoryTool.SROFlag == true)
                    {
                        // The SRO line is written only when SROFlag is set, and then reads On or
                        // Off from enableSROMode.
                        if (mainFormInstance.connectedMemoryTool.deviceSettings.enableSROMode == true)
                        {
                             file.WriteLine(languageResource.str_SROMode + ": " + languageResource.str_On);
                        }
                        else
                        {
                            file.WriteLine(languageResource.str_SROMode + ": " + languageResource.str_Off);
                        }  
                    }

                    //Add calibration serial number.
                    if ((mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationsOk == true) &&
                        (mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationsBlank == false))
                    {
                        // Calibration serial and date are written only when calibrations are OK
                        // and not blank; any other case writes None for both lines.
                        file.WriteLine(languageResource.str_CalibrationsSerialNumber + ": " + mainFormInstance.connectedMemoryTool.calibrationInfo.serialNumber);
                        //Add calibration date. Date of calibrations.
                        file.WriteLine(languageResource.str_CalibrationDate + ": " + mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationDate.ToString(generalResource.standardShortDateFormat));
                    }
                    else
                    {
                        file.WriteLine(languageResource.str_CalibrationsSerialNumber + ": " + languageResource.str_None);
                        //Add calibration date. Date of calibrations.
                        file.WriteLine(languageResource.str_CalibrationDate + ": " + languageResource.str_None);
                    }
                    //Add software version. GUI software version information.
                    file.WriteLine(languageResource.str_SoftwareVersion + ": " + mainFormInstance.getApplicationTitle());

                    file.WriteLine();

                    file.WriteLine(languageResource.str_Conditions);
                    file.WriteLine("----------------------------------------");
                    // Conditions are read back from the grid as displayed, not from the tool's
                    // list, so the file matches what the user sees on screen.
                    for (int x = 0; x < conditionsGrid.RowCount; x++)
                    {
                        file.WriteLine(conditionsGrid.Rows[x].Cells[0].Value + ":");
                        // A condition counts as passed only when its status cell is lime on green,
                        // as set by refreshDiagnostics for ConditionPass; fail, warning and
                        // unknown states are all wrapped in exclamation marks to stand out.
                        if ((Color.Green.Equals(conditionsGrid.Rows[x].Cells[1].Style.BackColor) == true) && //Condition PASS
                            (Color.Lime.Equals(conditionsGrid.Rows[x].Cells[1].Style.ForeColor) == true))
                        {
                            file.WriteLine(conditionsGrid.Rows[x].Cells[1].Value);
                        }
                        else
                        {
                            file.WriteLine("!!!!!! " + conditionsGrid.Rows[x].Cells[1].Value + " !!!!!!"); //Error and Warning
                        }

                        file.WriteLine();
                    }
                    
                    file.WriteLine();
                    file.WriteLine(languageResource.str_Tests);
                    file.WriteLine("----------------------------------------");
                    // Tests are also read from the grid, so an empty grid writes only the Tests
                    // heading and its rule line.
                    for (int x = 0; x < diagnosticsTestGrid.RowCount; x++)
                    {
                        file.WriteLine(diagnosticsTestGrid.Rows[x].Cells[0].Value + ":");
                        // A null progress cell is written as not tested, without checking the
                        // result cell.
                        if (diagnosticsTestGrid.Rows[x].Cells[1].Value == null) //Not Tested
                        {
                            file.WriteLine(languageResource.str_NotTested);
                        }
                        else
                        {
                            if ((Color.Green.Equals(diagnosticsTestGrid.Rows[x].Cells[2].Style.BackColor) == true) && //Condition PASS
                                 (Color.Lime.Equals(diagnosticsTestGrid.Rows[x].Cells[2].Style.ForeColor) == true))
                            {
                                // A passed test prints its result text followed by its progress
                                // text on one line.
                                file.WriteLine(diagnosticsTestGrid.Rows[x].Cells[2].Value + " " + diagnosticsTestGrid.Rows[x].Cells[1].Value);
                            }
                            else
                            {
                                file.WriteLine("!!!!!! " + diagnosticsTestGrid.Rows[x].Cells[2].Value + " " + diagnosticsTestGrid.Rows[x].Cells[1].Value + " !!!!!!"); //Error and Warning
                            }
                        }

                        file.WriteLine();
                    }
                }
                // Shown only when the whole file was written; other exception types are not caught
                // here and pass to the caller.
                showMessageBox(languageResource.str_DiagnosticsExportSuccess, messageBoxIcons.Correct);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Access and I/O failures show the system message in an error box; a partly
                    // written file may be left on disk.
                    showMessageBox(ex.Message, messageBoxIcons.Error);
                }
                catch (IOException ex)
                {
                    showMessageBox(ex.Message, messageBoxIcons.Error);
                }
            }
        }

        //
        // Get Start Sampling Button Enabled - Structured so it can be accessed from any thread.
        //
        //
        private bool getStartSamplingButtonEnabledState()
        {
            // Called from another thread, this runs itself again on the UI thread through Invoke
            // and waits for the value.
            if (this.startBtn.InvokeRequired)
            {
                return (bool)this.startBtn.Invoke((Func<bool>)getStartSamplingButtonEnabledState);
            }
            else
            {
                return this.startBtn.Enabled;
            }
        }

        //
        // Set Start Sampling Button Enabled - Structured so it can be accessed from any thread.
        //
        //
        private void setStartSamplingButtonEnabledState(bool enabled)
        {
            if (this.startBtn.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has applied the change.
                this.startBtn.Invoke(new Action<bool>(setStartSamplingButtonEnabledState), enabled);
            }
            else
            {
                this.startBtn.Enabled = enabled;

                // The image marks the state: the normal image when enabled and the disabled image
                // when not, so the image and Enabled always change together.
                if (enabled == true)
                    startBtn.BackgroundImage = mainFormInstance.ButtonImage;
                else
                    startBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        //
        // Set Start Sampling Button Visible State - Structured so it can be accessed from any thread.
        //
        //
        private void setStartSamplingButtonVisibleState(bool visible)
        {
            if (this.startBtn.InvokeRequired)
            {
                // Changes only visibility; the enabled state and image are left as they are.
                this.startBtn.Invoke(new Action<bool>(setStartSamplingButtonVisibleState), visible);
            }
            else
            {
                this.startBtn.Visible = visible;
            }
        }

        //
        // Get Export Diagnostic Button Enabled State- Structured so it can be accessed from any thread.
        //
        //
        private bool getExportDiagnosticButtonEnabledState()
        {
            if (this.exportDiagnosticBtn.InvokeRequired)
            {
                // Same marshalling as the Start getter, used by the theme and mouse-over handlers.
                return (bool)this.exportDiagnosticBtn.Invoke((Func<bool>)getExportDiagnosticButtonEnabledState);
            }
            else
            {
                return this.exportDiagnosticBtn.Enabled;
            }
        }

        //
        // Set Export Diagnostic Button Enabled State - Structured so it can be accessed from any thread.
        //
        //
        private void setExportDiagnosticButtonEnabledState(bool enabled)
        {
            if (this.exportDiagnosticBtn.InvokeRequired)
            {
                // Like the Start setter, this sets the export button's Enabled state and its image
                // together on the UI thread.
                this.exportDiagnosticBtn.Invoke(new Action<bool>(setExportDiagnosticButtonEnabledState), enabled);
            }
            else
            {
                this.exportDiagnosticBtn.Enabled = enabled;

                if (enabled == true)
                    exportDiagnosticBtn.BackgroundImage = mainFormInstance.ButtonImage;
                else
                    exportDiagnosticBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        //
        // Set Export Diagnostic Button Visible State - Structured so it can be accessed from any thread.
        // 
        //
        private void setExportDiagnosticButtonVisibleState(bool visible)
        {
            if (this.exportDiagnosticBtn.InvokeRequired)
            {
                this.exportDiagnosticBtn.Invoke(new Action<bool>(setExportDiagnosticButtonVisibleState), visible);
            }
            else
            {
                this.exportDiagnosticBtn.Visible = visible;
            }
        }

        //
        // Set Diagnostics Test Grid Enabled State - Structured so it can be accessed from any thread.
        // 
        //
        private void setDiagnosticsTestGridEnabledState(bool enabled)
        {
            if (this.diagnosticsTestGrid.InvokeRequired)
            {
                this.diagnosticsTestGrid.Invoke(new Action<bool>(setDiagnosticsTestGridEnabledState), enabled);
            }
            else
            {
                this.diagnosticsTestGrid.Enabled = enabled;
            }
        }

        //
        // Set Diagnostics Test Grid Visible State - Structured so it can be accessed from any thread.
        // 
        //
        private void setDiagnosticsTestGridVisibleState(bool visible)
        {
            if (this.diagnosticsTestGrid.InvokeRequired)
            {
                this.diagnosticsTestGrid.Invoke(new Action<bool>(setDiagnosticsTestGridVisibleState), visible);
            }
            else
            {
                this.diagnosticsTestGrid.Visible = visible;
            }
        }

        //
        // Form Event Configurations below
        // 
        //
        private void diagnosticsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Geometry is saved while the form's size and position are still valid, before the
            // main form is told to release it.
            saveSettings();
            mainFormInstance.closeDiagnosticsForm();
        }

        private void startBtn_Click(object sender, EventArgs e)
        {
            // Runs the tests on the main form's current COM port, then rebuilds the test grid from
            // the tool's results once the call returns.
            mainFormInstance.connectedMemoryTool.runDiagnosticTests(mainFormInstance.GlobalComPortNumber);
            updateDiagnosticTests(mainFormInstance.connectedMemoryTool.DiagnosticsTestsList);
        }
        private void exportDiagnosticBtn_Click(object sender, EventArgs e)
        {
            // Both buttons are turned off during the export and turned back on afterwards by the
            // usual rules, so Start stays off if the device was disconnected or controls were
            // disabled meanwhile.
            disableControls();
            exportDiagnostics();
            enableControls();
        }

        private void exportDiagnosticBtn_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is shown only on an enabled button, so a disabled button keeps its
            // disabled image.
            if (getExportDiagnosticButtonEnabledState() == true)
            {
                exportDiagnosticBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }
        private void exportDiagnosticBtn_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the normal image on leave, again only while enabled, to match the rule in
            // the enabled-state setter.
            if (getExportDiagnosticButtonEnabledState() == true)
            {
                exportDiagnosticBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void startBtn_MouseEnter(object sender, EventArgs e)
        {
            // Same hover rule as the export button, applied to Start.
            if (getStartSamplingButtonEnabledState() == true)
            {
                startBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }
        private void startBtn_MouseLeave(object sender, EventArgs e)
        {
            // Puts the normal Start image back when the pointer leaves, only while the button is
            // enabled.
            if (getStartSamplingButtonEnabledState() == true)
            {
                startBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }
    }
}
