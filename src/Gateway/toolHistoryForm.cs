/*
 * Displays the connected memory tool's stored history records in a grid with a summary panel,
 * writes the same records to a tab-separated text file, and can erase the history from the device.
 * All data comes through the main form: the record list from connectedMemoryTool.ToolHistoryList,
 * raw counts turned into psia and Celsius by DeviceCalibrationInfo, then converted into the unit
 * indexes the main form holds. The constructor must run language text, saved settings, theming and
 * grid filling in that order, because the grid filler reads the duplicate check box that
 * getSettings restores. Exported and displayed values share the same calculate, swap, round and
 * convert steps, but each method repeats them independently. Window size, position and the
 * duplicate choice are saved when the form closes, and the tool's pressure and temperature
 * exceeded flags are rewritten each time the grid is filled from a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class toolHistoryForm : Form
    {
        /// <summary>
        /// Every value this form shows or writes is read through this reference: the connected
        /// tool, calibration data, unit and decimal settings, theme colours and images, permissions
        /// and the shared save dialog.
        /// </summary>
        private mainForm mainFormInstance;

        /// <summary>
        /// Used for every conversion out of psia and Celsius, both per entry and for the summary
        /// extremes, in the grid and in the export.
        /// </summary>
        private unitConversion myUnitConversion;

        /// <summary>
        /// The connected tool handed in here is not stored; every later read of the tool goes
        /// through the main form's connectedMemoryTool instead.
        /// </summary>
        public toolHistoryForm(mainForm mainFormInstance, genericMemoryTool connectedTool)
        {
            // Creates the designer controls; every call below touches them, so it has to come
            // first.
            InitializeComponent();

            // Created before update runs, since filling the grid converts units through it.
            myUnitConversion = new unitConversion();

            // Stored before the calls below, which all read theme, unit and tool state from the
            // main form.
            this.mainFormInstance = mainFormInstance;

            // Making the main form the owner keeps this window in front of it and ties its
            // minimize and close to the owner, as WinForms does for owned forms.
            Owner = mainFormInstance;

            // Sets the static captions; the unit-suffixed column headers are applied later when
            // the grid is filled.
            applyLanguageText();
            // Restores size, position and the duplicate check box before update reads that check
            // box.
            getSettings();
            // Applies theme and font, clears the summary boxes and sets the buttons' enabled and
            // visible states from the main form's flags.
            initialize();
            // Fills the grid and summary from the tool's current history list.
            update();
        }

        #region Event Methods
        /// <summary>
        /// Export handler: the two action buttons are disabled while the save dialog and file write
        /// run, then enableControls re-derives their state from the main form rather than simply
        /// switching them back on.
        /// </summary>
        private void saveToFileBtn_Click(object sender, EventArgs e)
        {
            // Disable controls
            disableControls();

            // Export tool history and report success only if a file was written
            if (exportToolHistory(mainFormInstance.connectedMemoryTool.ToolHistoryList))
            {
                // Only reached when a file was actually written; a cancelled dialog, a file that
                // could not be opened or an unsupported tool shows no success box.
                showMessageBox(languageResource.str_ToolHistyoryExportSuccess, messageBoxIcons.Correct);
            }

            // Enable controls
            enableControls();
        }

        /// <summary>
        /// Erases the history on the device; the same permission test that controls the button's
        /// visibility is applied again here before anything is done.
        /// </summary>
        private void deleteToolHistory_Click(object sender, EventArgs e)
        {
            // Without super user rights or the erase unlock, the click does nothing.
            if (mainFormInstance.SuperUser || mainFormInstance.Unlock_EraseToolHistory)
            {
                // Hiding the control box removes the close button so this form cannot be closed
                // while the erase and its follow-up refreshes are running.
                ControlBox = false;

                // Disable app controls
                mainFormInstance.disableCommunicationControls();
                // Communication and general controls on the main form stay disabled for the whole
                // erase so no other command can be started from there at the same time.
                mainFormInstance.disableControls();

                // Delete the tool history
                if (deleteToolHistory())
                {
                    // Update the tool history form
                    initialize();
                }

                // Restored after the erase whether it succeeded, failed or was declined.
                ControlBox = true;

                // Restore main form controls
                mainFormInstance.resetMainProgressBar();
                // Controls are re-enabled in the reverse of the disabling order, after the
                // progress bar has been reset.
                mainFormInstance.enableCommunicationControls();
                // This also runs after a failed validation or failed erase, so the main form is
                // usable again in every case.
                mainFormInstance.enableControls();

                // The main form's refreshes and message boxes run in between, so this form is
                // raised again once the work is done.
                this.BringToFront();
            }
        }

        /// <summary>
        /// For a check box WinForms toggles Checked before raising Click, so update reads the new
        /// choice and redraws with or without duplicate rows.
        /// </summary>
        private void showDuplicateEntriesCheckBox_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole grid and summary; nothing is filtered in place.
            update();
        }

        /// <summary>
        /// Hover images are swapped only while the button is enabled, so a disabled button keeps
        /// its disabled image.
        /// </summary>
        private void exportHistoryBtn_MouseEnter(object sender, EventArgs e)
        {
            // Reads Enabled through the thread-safe getter.
            if (getExportHistoryButtonEnabledState())
            {
                // The mouse-over image comes from the main form's current theme.
                exportHistoryBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        /// <summary>
        /// Restores the normal image on leave, again only for an enabled button.
        /// </summary>
        private void exportHistoryBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getExportHistoryButtonEnabledState())
            {
                // The same normal image that setExportHistoryButtonEnabledState applies when the
                // button is enabled.
                exportHistoryBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        /// <summary>
        /// Same hover rule as the export button, applied to the delete button.
        /// </summary>
        private void deleteToolHistoryBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getDeleteToolHistoryButtonEnabledState())
            {
                // Uses the theme's mouse-over image.
                deleteToolHistoryBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        /// <summary>
        /// Puts the normal image back when the pointer leaves an enabled delete button.
        /// </summary>
        private void deleteToolHistoryBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getDeleteToolHistoryButtonEnabledState())
            {
                // Matches the image set by setDeleteToolHistoryButtonEnabledState for the enabled
                // case.
                deleteToolHistoryBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }
        #endregion

        #region Common Methods

        // Language
        public void applyLanguageText()
        {
            // Form text
            Text = languageResource.str_ToolHistory;

            // Summary group
            summaryGroupBox.Text = languageResource.str_Summary;
            // Summary labels get a trailing colon added here, while the grid headers below use the
            // bare strings.
            minimumPressureLbl.Text = languageResource.str_MinPressure + ":";
            maximumPressureLbl.Text = languageResource.str_MaxPressure + ":";
            minimumTemperatureLbl.Text = languageResource.str_MinTemperature + ":";
            maximumTemperatureLbl.Text = languageResource.str_MaxTemperature + ":";
            // The run time label takes the total run time string, replacing the designer text.
            totalRunTimeLbl.Text = languageResource.str_TotalRunTime + ":";
            totalSamplesLbl.Text = languageResource.str_TotalSamples + ":";

            // Table columns
            entryNumberColumn.HeaderText = languageResource.str_Entry;
            // These header texts hold only until the grid is populated from a non-null list, which
            // replaces the date, pressure, temperature and duration headers with versions carrying
            // a format or unit suffix.
            downloadDateColumn.HeaderText = languageResource.str_DownloadDate;
            // The pressure and temperature headers are set in a different order than the columns
            // appear; each assignment targets its own column by field, so order has no effect.
            minimumPressureColumn.HeaderText = languageResource.str_MinPressure;
            minimumTemperatureColumn.HeaderText = languageResource.str_MinTemperature;
            maximumPressureColumn.HeaderText = languageResource.str_MaxPressure;
            maximumTemperatureColumn.HeaderText = languageResource.str_MaxTemperature;
            durationColumn.HeaderText = languageResource.str_Duration;
            // The samples header is set again, unchanged, when the grid is filled.
            totalSamplesColumn.HeaderText = languageResource.str_TotalSamples;

            // Buttons and check boxes
            showDuplicateEntriesCheckBox.Text = languageResource.str_ShowDuplicateEntries;
            // Button captions come from the shared language resource.
            exportHistoryBtn.Text = languageResource.str_Export;
            deleteToolHistoryBtn.Text = languageResource.str_Delete;
        }

        // Theme
        public void applyTheme()
        {
            // The background image comes from the main form's theme.
            BackgroundImage = mainFormInstance.ToolHistoryFormBackground;

            // Text boxes
            summaryGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            // Labels use the theme's label colour and the summary box texts the read-only output
            // colour.
            minimumPressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            maximumPressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            minimumTemperatureLbl.ForeColor = mainFormInstance.LabelTextColor;
            maximumTemperatureLbl.ForeColor = mainFormInstance.LabelTextColor;
            totalRunTimeLbl.ForeColor = mainFormInstance.LabelTextColor;
            totalSamplesLbl.ForeColor = mainFormInstance.LabelTextColor;

            // The read-only output colour replaces the yellow set in the designer.
            minimumPressureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            maximumPressureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            minimumTemperatureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            maximumTemperatureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            totalRunTimeTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            totalSamplesTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            // History table
            toolHistoryGrid.DefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            // Background for all non-alternating cells.
            toolHistoryGrid.DefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
            // Selection colours equal the normal colours, so a selected cell looks the same as an
            // unselected one.
            toolHistoryGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.TableBackgroundColor;
            toolHistoryGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;

            // Alternating rows get the same theme colours as ordinary rows, so the grid shows no
            // striping.
            toolHistoryGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            toolHistoryGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableBackgroundColor;
            toolHistoryGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            toolHistoryGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;

            // RowsDefaultCellStyle takes precedence over DefaultCellStyle in WinForms, so these
            // are the values ordinary rows actually show; per-cell styles set while filling the
            // grid still override them.
            toolHistoryGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            toolHistoryGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableBackgroundColor;
            toolHistoryGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            toolHistoryGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;

            // Check boxes
            showDuplicateEntriesCheckBox.ForeColor = mainFormInstance.LabelTextColor;

            // Buttons
            if (getExportHistoryButtonEnabledState())
            {
                // Enabled export button uses the normal image.
                exportHistoryBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                // Disabled export button keeps the disabled image.
                exportHistoryBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }

            // Same rule for the delete button.
            if (getDeleteToolHistoryButtonEnabledState())
            {
                // Enabled delete button uses the normal image.
                deleteToolHistoryBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                // Disabled delete button uses the disabled image.
                deleteToolHistoryBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }

            // Button text colour comes from the theme for both buttons.
            exportHistoryBtn.ForeColor = mainFormInstance.ButtonTextColor;
            deleteToolHistoryBtn.ForeColor = mainFormInstance.ButtonTextColor;
        }

        // Font
        public void applyFont()
        {
            // Only the six summary output boxes take the main form's label font; labels, buttons
            // and grid keep their designer fonts.
            minimumPressureTextBox.Font = mainFormInstance.LabelFont;
            maximumPressureTextBox.Font = mainFormInstance.LabelFont;
            minimumTemperatureTextBox.Font = mainFormInstance.LabelFont;
            maximumTemperatureTextBox.Font = mainFormInstance.LabelFont;
            totalRunTimeTextBox.Font = mainFormInstance.LabelFont;
            totalSamplesTextBox.Font = mainFormInstance.LabelFont;
        }

        // Initialize
        public void initialize()
        {
            // Theme and font are reapplied each time this runs, including after an erase, so the
            // form follows the current theme.
            applyTheme();
            // The font is applied to the summary output boxes only.
            applyFont();

            // Empties the six summary boxes; update fills them again.
            setMinimumPressureTextBoxText("");
            setMaximumPressureTextBoxText("");
            setMinimumTemperatureTextBoxText("");
            setMaximumTemperatureTextBoxText("");
            setTotalRunTimeTextBoxText("");
            setTotalSamplesTextBoxText("");

            // Disable all controls
            if (mainFormInstance.ControlsDisabled)
            {
                // disableControls does not touch the check box, so the next line disables it
                // separately.
                disableControls();

                // Keeps the duplicate filter from being changed while the main form is disabled.
                setShowDuplicateEntriesCheckBoxEnabledState(false);
            }
            // Enable valid controls
            else
            {
                // The tool's history support flag decides whether all three controls are usable.
                if (mainFormInstance.connectedMemoryTool.ToolHistoryFlag)
                {
                    // Supported history enables delete, export and the duplicate filter together.
                    setDeleteToolHistoryButtonEnabledState(true);
                    setExportHistoryButtonEnabledState(true);
                    setShowDuplicateEntriesCheckBoxEnabledState(true);
                }
                else
                {
                    // Unsupported history disables delete, export and the duplicate filter
                    // together.
                    setDeleteToolHistoryButtonEnabledState(false);
                    setExportHistoryButtonEnabledState(false);
                    setShowDuplicateEntriesCheckBoxEnabledState(false);
                }
            }

            // Set visible state of erase tool history button based on users
            if (mainFormInstance.SuperUser || mainFormInstance.Unlock_EraseToolHistory)
            {
                // Shown to super users or when the erase unlock is on.
                setDeleteToolHistoryButtonVisibleState(true);
            }
            else
            {
                // Hidden for every other user.
                setDeleteToolHistoryButtonVisibleState(false);
            }       
        }

        // Update
        public void update()
        {
            // Clear all fields
            setMinimumPressureTextBoxText("");
            // Clears the maximum pressure box.
            setMaximumPressureTextBoxText("");
            // Clears the minimum temperature box.
            setMinimumTemperatureTextBoxText("");
            // Clears the maximum temperature box.
            setMaximumTemperatureTextBoxText("");
            // Clears the run time box.
            setTotalRunTimeTextBoxText("");
            // Clears the samples box.
            setTotalSamplesTextBoxText("");

            // Grab the tool history list
            populateToolHistoryDataGrid(mainFormInstance.connectedMemoryTool.ToolHistoryList);
        }
        #endregion

        #region Control methods
        /// <summary>
        /// Turns off only the two buttons; the duplicate check box and the delete button's
        /// visibility are left as they are.
        /// </summary>
        public void disableControls()
        {
            // Also switches the export image to the disabled image.
            setExportHistoryButtonEnabledState(false);
            // Also switches the delete image to the disabled image.
            setDeleteToolHistoryButtonEnabledState(false);
        }

        /// <summary>
        /// Re-enables only when a memory device is connected and the main form's controls are not
        /// disabled; otherwise the current states are kept as they are.
        /// </summary>
        public void enableControls()
        {
            // Both conditions must hold; a disconnected device leaves the buttons disabled after
            // an export.
            if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
            {
                // The history support flag then decides all three controls together, as in
                // initialize.
                if (mainFormInstance.connectedMemoryTool.ToolHistoryFlag)
                {
                    // Supported history enables delete, export and the duplicate filter.
                    setDeleteToolHistoryButtonEnabledState(true);
                    setExportHistoryButtonEnabledState(true);
                    setShowDuplicateEntriesCheckBoxEnabledState(true);
                }
                else
                {
                    // Unsupported history disables delete, export and the duplicate filter.
                    setDeleteToolHistoryButtonEnabledState(false);
                    setExportHistoryButtonEnabledState(false);
                    setShowDuplicateEntriesCheckBoxEnabledState(false);
                }
            }
        }

        /// <summary>
        /// Has no body, so calling it changes nothing on this form.
        /// </summary>
        public void setUserLevelControls()
        {
        }
        #endregion

        #region Settings
        // This method grabs the values of the save properties and populates the controls on the form
        public void getSettings()
        {
            // Use save settings if valid, otherwise, use defaults
            int width = Properties.Settings.Default.settings_toolHistoryFormWidth;
            // Height is read from its own saved setting.
            int height = Properties.Settings.Default.settings_toolHistoryFormHeight;
            // Top is read from its own saved setting.
            int top = Properties.Settings.Default.settings_toolHistoryFormTop;
            // Left is read from its own saved setting.
            int left = Properties.Settings.Default.settings_toolHistoryFormLeft;

            // Check if our save settings are too small or too large
            if (width >= MinimumSize.Width && height >= MinimumSize.Height && width < SystemInformation.VirtualScreen.Width
                && height < SystemInformation.VirtualScreen.Height)
            {
                // Saved sizes are used only when at least the minimum size and smaller than the
                // virtual screen in both directions.
                Width = width;
                Height = height;
            }
            else
            {
                // Fallback is the designer's minimum size of 705 by 400.
                Width = MinimumSize.Width;
                Height = MinimumSize.Height;
            }

            // Check if the form's upper left corner is out of the bounds of the virtual screen
            if (left + Width < 0 || top < 0 || left >= SystemInformation.VirtualScreen.Width
                || top >= SystemInformation.VirtualScreen.Height)
            {
                // Example: a saved left of -800 with a width of 705 gives -95, entirely off the
                // left edge, so the form moves to 0,0; a left of -300 gives 405 and is kept,
                // partly off screen.
                Left = 0;
                Top = 0;
            }
            else
            {
                // Applying Left and Top here takes effect because the designer sets StartPosition
                // to Manual.
                Left = left;
                Top = top;
            }

            // Check the saved setting for the checkbox and act appropriately
            setShowDuplicateEntriesCheckBoxCheckedState(Properties.Settings.Default.settings_showDuplicateToolHistoryEntries);
        }

        // This method saves the current values of the controls on the form
        private void saveSettings()
        {
            // Any exception while reading bounds or saving is swallowed, so closing the form is
            // never blocked by a settings failure.
            try
            {
                // Check if our current form size is within the allowed bounds
                if (Width >= MinimumSize.Width && Height >= MinimumSize.Height && Width < SystemInformation.VirtualScreen.Width
                    && Height < SystemInformation.VirtualScreen.Height)
                {
                    // The current size is stored only when it passes the same bounds test used
                    // when loading.
                    Properties.Settings.Default.settings_toolHistoryFormWidth = Width;
                    // Height is stored alongside width.
                    Properties.Settings.Default.settings_toolHistoryFormHeight = Height;
                }
                else
                {
                    // An out-of-range size is saved as the minimum size instead.
                    Properties.Settings.Default.settings_toolHistoryFormWidth = MinimumSize.Width;
                    // The minimum height is stored with the minimum width.
                    Properties.Settings.Default.settings_toolHistoryFormHeight = MinimumSize.Height;
                }

                // Check if our form's upper left corner is out of the bounds of the virtual screen
                if (Left + Width < 0 || Top < 0 || Left >= SystemInformation.VirtualScreen.Width
                    || Top >= SystemInformation.VirtualScreen.Height)
                {
                    // A position entirely off the left edge, above the top, or beyond the right or
                    // bottom of the virtual screen is saved as 0,0.
                    Properties.Settings.Default.settings_toolHistoryFormLeft = 0;
                    Properties.Settings.Default.settings_toolHistoryFormTop = 0;
                }
                else
                {
                    // Otherwise the current position is stored as is.
                    Properties.Settings.Default.settings_toolHistoryFormLeft = Left;
                    // Top is stored with left.
                    Properties.Settings.Default.settings_toolHistoryFormTop = Top;
                }

                // Stores the duplicate choice so the next form opens with the same filter.
                Properties.Settings.Default.settings_showDuplicateToolHistoryEntries = getShowDuplicateEntriesCheckBoxCheckedState();
                // Writes all user settings to disk, including the export directory that
                // exportToolHistory changes in memory.
                Properties.Settings.Default.Save();
            }
            catch
            {
                // Do nothing
            }
        }
        #endregion

        #region Geometry
        // This method sets the properties for the table objects
        private void populateToolHistoryDataGrid(List<historyEntry> toolHistoryList)
        {
            // Get access to the history list for convenience
            historyEntry historyEntryInstance;

            // Variables used to calibrate temperature and pressure values and compare against fullscales
            double temperatureInCelsius = 0;
            // Scratch outputs: each calculate call yields both a pressure and a temperature, and
            // the one not wanted from a given call is written here.
            double pressureInPsia = 0;

            // Variables used to calibrate temperature and pressure maximums and minimums and compare against fullscales
            double minimumTemperatureInCelsius = double.MinValue;
            // These receive each entry's minimum values through ref arguments to the calculate
            // calls.
            double minimumPressureInPsia = double.MinValue;

            // These receive each entry's maximum values through ref arguments to the calculate
            // calls.
            double maximumTemperatureInCelsius = double.MaxValue;
            // Maximum pressure in psia for the current entry.
            double maximumPressureInPsia = double.MaxValue;

            // Per-entry values after conversion into the selected display units; these are what
            // the grid cells show.
            double minimumTemperature = double.MinValue;
            // Minimum pressure in the display unit.
            double minimumPressure = double.MinValue;

            // Maximum temperature in the display unit.
            double maximumTemperature = double.MaxValue;
            // Maximum pressure in the display unit.
            double maximumPressure = double.MaxValue;

            // Tolerances added to the fullscales
            double pressureToleranceField = 0;
            // Both tolerances are added to the calibrated maxima before the exceeded checks; they
            // stay zero when calibration is not used.
            double temperatureToleranceField = 0;

            // Variables used to show tool history maximums and minimums
            double totalToolHistoryRunTime = 0;
            // Totals over non-duplicate entries only, whatever the check box says.
            int totalToolHistorySamples = 0;

            // Running extremes start at the opposite end of the double range so the first entry
            // always replaces them, for example a first minimum of 14.7 is below double.MaxValue.
            double minimumToolHistoryTemperature = double.MaxValue;
            // Starts at the largest double so any real minimum pressure replaces it.
            double minimumToolHistoryPressure = double.MaxValue;

            // Maxima start at the lowest double for the same reason.
            double maximumToolHistoryTemperature = double.MinValue;
            // Starts at the lowest double so any real maximum pressure replaces it.
            double maximumToolHistoryPressure = double.MinValue;

            // Keep track of how many valid entries we show
            int validToolHistoryEntries = 0;

            // Strings used for the headers
            string pressureUnitsString = "";
            // Both unit strings stay empty when the main form's unit index matches no case below.
            string temperatureUnitsString = "";

            // Row to reselect once the grid is refilled.
            int lastSelectedRowIndex;

            // If no whole row is selected, SelectedRows is empty and indexing it throws, so the
            // catch falls back to the first row.
            try
            {
                // Record the current row selected in the tool history grid
                lastSelectedRowIndex = toolHistoryGrid.SelectedRows[0].Index;
            }
            catch
            {
                // Select the first row
                lastSelectedRowIndex = 0;
            }

            // Reset the tool history data grid
            toolHistoryGrid.RowCount = 0;

            // If no entries exist, get out of here
            if (toolHistoryList == null)
            {
                // A null list leaves the grid empty and keeps the previous column headers and
                // exceeded flags untouched.
                return;
            }

            // Get the strings for the pressure and temperature headers
            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                // Even indexes map to absolute units and odd ones to gauge units, the same pairing
                // the export's gauge flag uses.
                case 0:
                    // Index 0 is psia.
                    pressureUnitsString = languageResource.str_psiA;
                    break;
                case 1:
                    // Index 1 is psig.
                    pressureUnitsString = languageResource.str_psiG;
                    break;
                case 2:
                    // Index 2 is kPa absolute.
                    pressureUnitsString = languageResource.str_kPaA;
                    break;
                case 3:
                    // Index 3 is kPa gauge.
                    pressureUnitsString = languageResource.str_kPaG;
                    break;
                case 4:
                    // Index 4 is bar absolute.
                    pressureUnitsString = languageResource.str_BarA;
                    break;
                case 5:
                    // Index 5 is bar gauge.
                    pressureUnitsString = languageResource.str_BarG;
                    break;
                case 6:
                    // Index 6 is MPa absolute.
                    pressureUnitsString = languageResource.str_MPaA;
                    break;
                case 7:
                    // Index 7 is MPa gauge.
                    pressureUnitsString = languageResource.str_MPaG;
                    break;
                case 8:
                    // Index 8 is kg/cm2 absolute.
                    pressureUnitsString = languageResource.str_kgcm2A;
                    break;
                case 9:
                    // Index 9 is kg/cm2 gauge.
                    pressureUnitsString = languageResource.str_kgcm2G;
                    break;
            }

            // Get the strings for the temperature header
            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                // Temperature index 0 is Celsius.
                case 0:
                    temperatureUnitsString = languageResource.str_Celsius;
                    break;
                // Temperature index 1 is Fahrenheit.
                case 1:
                    temperatureUnitsString = languageResource.str_Fahrenheit;
                    break;
                // Temperature index 2 is Kelvin.
                case 2:
                    temperatureUnitsString = languageResource.str_Kelvin;
                    break;
            }

            // The date header shows the same short date format used to print each date cell below.
            downloadDateColumn.HeaderText = languageResource.str_DownloadDate + " (" + generalResource.standardShortDateFormat + ")";
            // Example: with Celsius selected the header reads the min temperature text followed by
            // the Celsius label in parentheses.
            minimumTemperatureColumn.HeaderText = languageResource.str_MinTemperature + " (" + temperatureUnitsString + ")";
            // Same unit suffix on the maximum temperature header.
            maximumTemperatureColumn.HeaderText = languageResource.str_MaxTemperature + " (" + temperatureUnitsString + ")";
            // Pressure headers carry the chosen pressure unit label.
            minimumPressureColumn.HeaderText = languageResource.str_MinPressure + " (" + pressureUnitsString + ")";
            // Same pressure unit suffix on the maximum pressure header.
            maximumPressureColumn.HeaderText = languageResource.str_MaxPressure + " (" + pressureUnitsString + ")";

            // Duration header
            durationColumn.HeaderText = languageResource.str_Duration + " (" + languageResource.str_Hours + ")";

            // Total samples header
            totalSamplesColumn.HeaderText = languageResource.str_TotalSamples;

            // Number of valid entries to show
            int numberOfEntries = 0;

            // Check if the calibration information is valid for calculations
            bool calibrateEntries = false;
            // Pressure and temperature values are computed only when calibration info exists, is
            // reported valid and is not blank; otherwise those four columns and the four min and
            // max summary boxes stay empty.
            if (mainFormInstance.DeviceCalibrationInfo != null)
            {
                // Both the ok and not-blank conditions are needed to use the coefficients.
                if (mainFormInstance.DeviceCalibrationInfo.calibrationsOk && !mainFormInstance.DeviceCalibrationInfo.calibrationsBlank)
                {
                    // Only this assignment turns calibration on for the fill.
                    calibrateEntries = true;
                }
            }

            // An empty list leaves the grid empty, keeps the exceeded flags as they were and
            // leaves the summary boxes blank.
            if (toolHistoryList.Count > 0)
            {
                // The tool's exceeded flags are cleared before scanning so they reflect only this
                // pass; any out-of-range cell below sets them again.
                mainFormInstance.connectedMemoryTool.maxPressureExceeded = false;
                // The temperature flag is cleared alongside the pressure flag.
                mainFormInstance.connectedMemoryTool.maxTemperatureExceeded = false;

                // Count the valid entries
                if (getShowDuplicateEntriesCheckBoxCheckedState())
                {
                    // With duplicates shown, every list entry gets a row.
                    numberOfEntries = toolHistoryList.Count;
                }
                else
                {
                    // Otherwise only non-duplicates are counted; example: 5 entries of which 2 are
                    // duplicates gives 3 rows.
                    for (int i = 0; i < toolHistoryList.Count; i++)
                    {
                        // Reads each entry only to test its duplicate flag.
                        historyEntryInstance = toolHistoryList[i];
                        if (!historyEntryInstance.duplicateEntry)
                        {
                            // Counts one row per non-duplicate entry.
                            numberOfEntries++;
                        }
                    }
                }

                // Reset the number of rows in the tool history table
                toolHistoryGrid.RowCount = numberOfEntries;

                // Reset the valid tool history entries to show
                validToolHistoryEntries = 0;

                // Every entry is visited, including hidden duplicates, because the summary
                // extremes include them.
                for (int i = 0; i < toolHistoryList.Count; i++)
                {
                    // The list entry whose four pressure and temperature count pairs are converted
                    // below.
                    historyEntryInstance = toolHistoryList[i];    // Pull the history entries out of the list

                    // All conversion work for this entry is skipped when calibration is off,
                    // leaving the four value cells empty.
                    if (calibrateEntries)
                    {
                        // Calculate process for temperature and pressure given the calibration coefficients
                        switch (mainFormInstance.AlgorithmSelectionIndex)
                        {
                            // Algorithm index 0 and any index other than 1 use the polynomial
                            // calculation; index 1 uses WaveCal. Each call turns a pressure and
                            // temperature count pair into psia and Celsius.
                            case 0:
                                // Calculate for the minimum pressures
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumPressure_PressureCount, historyEntryInstance.minimumPressure_TemperatureCount, ref minimumPressureInPsia, ref temperatureInCelsius);
                                // The maximum pressure's temperature output goes into the scratch
                                // temperature variable.
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumPressure_PressureCount, historyEntryInstance.maximumPressure_TemperatureCount, ref maximumPressureInPsia, ref temperatureInCelsius);

                                // Calculate for the minimum temperatures
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumTemperature_PressureCount, historyEntryInstance.minimumTemperature_TemperatureCount, ref pressureInPsia, ref minimumTemperatureInCelsius);
                                // For temperature extremes the pressure output is discarded into
                                // the scratch pressure variable.
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumTemperature_PressureCount, historyEntryInstance.maximumTemperature_TemperatureCount, ref pressureInPsia, ref maximumTemperatureInCelsius);
                                // Ends the polynomial branch.
                                break;
                            // Index 1 selects the WaveCal calculation for the same four count
                            // pairs.
                            case 1:
                                // Calculate for the minimum pressures
                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.minimumPressure_PressureCount, historyEntryInstance.minimumPressure_TemperatureCount, ref minimumPressureInPsia, ref temperatureInCelsius);
                                // The maximum pressure from the WaveCal calculation.
                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.maximumPressure_PressureCount, historyEntryInstance.maximumPressure_TemperatureCount, ref maximumPressureInPsia, ref temperatureInCelsius);

                                // Calculate for the minimum temperatures
                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.minimumTemperature_PressureCount, historyEntryInstance.minimumTemperature_TemperatureCount, ref pressureInPsia, ref minimumTemperatureInCelsius);
                                // The maximum temperature from the WaveCal calculation.
                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.maximumTemperature_PressureCount, historyEntryInstance.maximumTemperature_TemperatureCount, ref pressureInPsia, ref maximumTemperatureInCelsius);
                                // Ends the WaveCal branch.
                                break;
                            // Any other algorithm index falls back to the polynomial calculation.
                            default:
                                // Calculate for the minimum pressures
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumPressure_PressureCount, historyEntryInstance.minimumPressure_TemperatureCount, ref minimumPressureInPsia, ref temperatureInCelsius);
                                // Same as index 0 for the maximum pressure.
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumPressure_PressureCount, historyEntryInstance.maximumPressure_TemperatureCount, ref maximumPressureInPsia, ref temperatureInCelsius);

                                // Calculate for the minimum temperatures
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumTemperature_PressureCount, historyEntryInstance.minimumTemperature_TemperatureCount, ref pressureInPsia, ref minimumTemperatureInCelsius);
                                // Same as index 0 for the maximum temperature.
                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumTemperature_PressureCount, historyEntryInstance.maximumTemperature_TemperatureCount, ref pressureInPsia, ref maximumTemperatureInCelsius);
                                // Ends the fallback branch.
                                break;
                        }

                        // Ensure a negative gauge pressure appears correctly
                        if ((maximumPressureInPsia < minimumPressureInPsia))
                        {
                            // Swaps the pair through the scratch variable so min is never above
                            // max; example: min 20.5 and max 18.2 become min 18.2 and max 20.5.
                            pressureInPsia = minimumPressureInPsia;
                            // Moves the smaller value into the minimum.
                            minimumPressureInPsia = maximumPressureInPsia;
                            // Moves the saved larger value into the maximum.
                            maximumPressureInPsia = pressureInPsia;
                        }

                        // Ensure a negative gauge temperature appears correctly
                        if ((maximumTemperatureInCelsius < minimumTemperatureInCelsius))
                        {
                            // Same swap for temperature, using the scratch temperature variable as
                            // the holder.
                            temperatureInCelsius = minimumTemperatureInCelsius;
                            // Moves the smaller temperature into the minimum.
                            minimumTemperatureInCelsius = maximumTemperatureInCelsius;
                            // Moves the saved larger temperature into the maximum.
                            maximumTemperatureInCelsius = temperatureInCelsius;
                        }

                        // Round the current pressure and temperature fields
                        int decimalPlaces = Convert.ToInt32(mainFormInstance.DecimalPlaces);
                        // Rounded minimum pressure in psia.
                        minimumPressureInPsia = Math.Round(minimumPressureInPsia, decimalPlaces);
                        // Rounded maximum pressure in psia.
                        maximumPressureInPsia = Math.Round(maximumPressureInPsia, decimalPlaces);
                        // Rounded minimum temperature in Celsius.
                        minimumTemperatureInCelsius = Math.Round(minimumTemperatureInCelsius, decimalPlaces);
                        // Rounded maximum temperature in Celsius.
                        maximumTemperatureInCelsius = Math.Round(maximumTemperatureInCelsius, decimalPlaces);

                        // Determine the minimum temperature and pressure reading that exhibit valid fullscale statuses
                        if (minimumPressureInPsia < minimumToolHistoryPressure)
                        {
                            // Extremes are tracked in psia and Celsius and converted once after
                            // the loop.
                            minimumToolHistoryPressure = minimumPressureInPsia;
                        }

                        // Tracks the lowest temperature seen across all entries.
                        if (minimumTemperatureInCelsius < minimumToolHistoryTemperature)
                        {
                            // Updates the minimum temperature extreme.
                            minimumToolHistoryTemperature = minimumTemperatureInCelsius;
                        }

                        // Determine the maximum temperature and pressure reading that exhibit valid fullscale statuses
                        if (maximumPressureInPsia > maximumToolHistoryPressure)
                        {
                            // Tracks the highest pressure across all entries, duplicates included.
                            maximumToolHistoryPressure = maximumPressureInPsia;
                        }

                        // Tracks the highest temperature across all entries.
                        if (maximumTemperatureInCelsius > maximumToolHistoryTemperature)
                        {
                            // Updates the maximum temperature extreme.
                            maximumToolHistoryTemperature = maximumTemperatureInCelsius;
                        }

                        // Get the tolerance factor for the temperature and pressure reading
                        if (mainFormInstance.PressureFullScalePercent)
                        {
                            // Percent mode: example factor 2 with a calibrated maximum of 10000
                            // psia gives 200, so values above 10200 psia are flagged.
                            pressureToleranceField = ((double)mainFormInstance.PressureToleranceFactor / 100.0) * mainFormInstance.connectedMemoryTool.calibrationInfo.maximumPressure;
                        }
                        else
                        {
                            // Absolute mode uses the factor directly as psia.
                            pressureToleranceField = (double)mainFormInstance.PressureToleranceFactor; // Already in psia
                        }

                        if (mainFormInstance.TemperatureFullScalePercent)
                        {
                            // Percent mode for temperature: example factor 5 with a calibrated
                            // maximum of 150 gives 7.5, so values above 157.5 Celsius are flagged.
                            temperatureToleranceField = ((double)mainFormInstance.TemperatureToleranceFactor / 100.0) * mainFormInstance.connectedMemoryTool.calibrationInfo.maximumTemperature;
                        }
                        else
                        {
                            // Absolute mode uses the factor directly as Celsius.
                            temperatureToleranceField = (double)mainFormInstance.TemperatureToleranceFactor; // Already in Celsius
                        }

                        // Set the cooresponding themometer display
                        if (mainFormInstance.TemperatureUnitsSelectionIndex == 1)
                        {
                            // Fahrenheit
                            minimumTemperature = myUnitConversion.CelsiusToFahrenheit(minimumTemperatureInCelsius);
                            // Only the display copies are converted; the Celsius values stay as
                            // they are for the limit checks below.
                            maximumTemperature = myUnitConversion.CelsiusToFahrenheit(maximumTemperatureInCelsius);
                        }
                        else if (mainFormInstance.TemperatureUnitsSelectionIndex == 2)
                        {
                            // Kelvin
                            minimumTemperature = myUnitConversion.CelsiusToKelvin(minimumTemperatureInCelsius);
                            // Kelvin conversion of the maximum temperature.
                            maximumTemperature = myUnitConversion.CelsiusToKelvin(maximumTemperatureInCelsius);
                        }
                        else
                        {
                            // Celsius
                            minimumTemperature = minimumTemperatureInCelsius;
                            // Index 0 and any unmatched index show Celsius unchanged.
                            maximumTemperature = maximumTemperatureInCelsius;
                        }

                        // Set the cooresponding barometer display
                        if (mainFormInstance.PressureUnitsSelectionIndex == 1)
                        {
                            // psig
                            minimumPressure = minimumPressureInPsia - mainFormInstance.AtmosphericValue;
                            // Gauge units subtract the atmospheric value after conversion into the
                            // target unit, so that value is taken as already expressed in the
                            // chosen unit; example: psig with 14.7 turns 100 psia into 85.3.
                            maximumPressure = maximumPressureInPsia - mainFormInstance.AtmosphericValue;
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 2)
                        {
                            // kPaa
                            minimumPressure = myUnitConversion.psiToKpa(minimumPressureInPsia);
                            // Absolute kPa is a plain conversion.
                            maximumPressure = myUnitConversion.psiToKpa(maximumPressureInPsia);
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 3)
                        {
                            // kPag
                            minimumPressure = myUnitConversion.psiToKpa(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                            // kPa gauge subtracts the atmospheric value after converting to kPa.
                            maximumPressure = myUnitConversion.psiToKpa(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 4)
                        {
                            // barA
                            minimumPressure = myUnitConversion.psiToBar(minimumPressureInPsia);
                            // Absolute bar is a plain conversion.
                            maximumPressure = myUnitConversion.psiToBar(maximumPressureInPsia);
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 5)
                        {
                            // barG
                            minimumPressure = myUnitConversion.psiToBar(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                            // Bar gauge subtracts the atmospheric value after converting to bar.
                            maximumPressure = myUnitConversion.psiToBar(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 6)
                        {
                            // MPaA
                            minimumPressure = myUnitConversion.psiToMpa(minimumPressureInPsia);
                            // Absolute MPa is a plain conversion.
                            maximumPressure = myUnitConversion.psiToMpa(maximumPressureInPsia);
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 7)
                        {
                            // MPaG
                            minimumPressure = myUnitConversion.psiToMpa(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                            // MPa gauge subtracts the atmospheric value after converting to MPa.
                            maximumPressure = myUnitConversion.psiToMpa(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 8)
                        {
                            // kg/cm2A
                            minimumPressure = myUnitConversion.psiToKgCm2(minimumPressureInPsia);
                            // Absolute kg/cm2 is a plain conversion.
                            maximumPressure = myUnitConversion.psiToKgCm2(maximumPressureInPsia);
                        }
                        else if (mainFormInstance.PressureUnitsSelectionIndex == 9)
                        {
                            // kg/cm2G
                            minimumPressure = myUnitConversion.psiToKgCm2(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                            // kg/cm2 gauge subtracts the atmospheric value after converting.
                            maximumPressure = myUnitConversion.psiToKgCm2(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                        }
                        else
                        {
                            // psiA
                            minimumPressure = minimumPressureInPsia;
                            // Index 0 and any unmatched index show psia unchanged.
                            maximumPressure = maximumPressureInPsia;
                        }
                    }

                    // Duplicates never add to the run time or sample totals, even when they are
                    // shown in the grid.
                    if (!historyEntryInstance.duplicateEntry)
                    {
                        // Adds this entry's hours to the total run time.
                        totalToolHistoryRunTime = totalToolHistoryRunTime + historyEntryInstance.jobDuration_Hours;
                        // Adds this entry's samples to the total.
                        totalToolHistorySamples = totalToolHistorySamples + historyEntryInstance.totalSamples;
                    }

                    // Only show valid alarm records
                    if (!historyEntryInstance.duplicateEntry)
                    {
                        // Limits are checked on the psia and Celsius values, not on the display
                        // values, so changing units does not change which cells are flagged.
                        if (calibrateEntries)
                        {
                            // Add fullscale and temperature exceed check here 
                            if (minimumPressureInPsia > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumPressure + pressureToleranceField || minimumPressureInPsia < 0)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[2].Style.ForeColor = System.Drawing.Color.White;
                                // Per-cell style overrides the row and default styles set by the
                                // theme.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[2].Style.BackColor = System.Drawing.Color.Maroon;

                                // The flag is written back to the shared tool object, so other
                                // forms reading it see the result of this pass.
                                mainFormInstance.connectedMemoryTool.maxPressureExceeded = true;
                            }

                            // Temperature limit is the calibrated maximum plus tolerance on the
                            // high side and -40 Celsius on the low side; column 4 is minimum
                            // temperature.
                            if (minimumTemperatureInCelsius > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumTemperature + temperatureToleranceField || minimumTemperatureInCelsius < -40)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[4].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the minimum temperature cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[4].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the tool's shared temperature flag.
                                mainFormInstance.connectedMemoryTool.maxTemperatureExceeded = true;
                            }

                            // Column 3 is maximum pressure, checked against the same limits.
                            if (maximumPressureInPsia > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumPressure + pressureToleranceField || maximumPressureInPsia < 0)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[3].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the maximum pressure cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[3].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the tool's shared pressure flag.
                                mainFormInstance.connectedMemoryTool.maxPressureExceeded = true;
                            }

                            // Column 5 is maximum temperature, checked against the same limits.
                            if (maximumTemperatureInCelsius > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumTemperature + temperatureToleranceField || maximumTemperatureInCelsius < -40)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[5].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the maximum temperature cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[5].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the tool's shared temperature flag.
                                mainFormInstance.connectedMemoryTool.maxTemperatureExceeded = true;
                            }

                            // Print the temperature and pressure numbers
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[2].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumPressure);
                            // Maximum pressure in display units.
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[3].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumPressure);
                            // Minimum temperature in display units.
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[4].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumTemperature);
                            // Maximum temperature in display units.
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[5].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumTemperature);
                        }

                        // Entry number
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[0].Value = validToolHistoryEntries + 1;

                        // Download date
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[1].Value = historyEntryInstance.downloadDate.ToString(generalResource.standardShortDateFormat);     

                        // Display time that apply regardless if we are calibrating or not
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[6].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", historyEntryInstance.jobDuration_Hours);
                        // Samples are stored as the raw integer value.
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[7].Value = historyEntryInstance.totalSamples;

                        // Moves on to the next grid row.
                        validToolHistoryEntries++;
                    }
                    else if (getShowDuplicateEntriesCheckBoxCheckedState())
                    {
                        // Duplicate rows are written only when the check box is on, matching the
                        // row count computed above.
                        if (calibrateEntries)
                        {
                            // Add fullscale and temperature exceed check here 
                            if (minimumPressureInPsia > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumPressure + pressureToleranceField || minimumPressureInPsia < 0)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[2].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the minimum pressure cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[2].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the shared pressure flag.
                                mainFormInstance.connectedMemoryTool.maxPressureExceeded = true;
                            }

                            // Same minimum temperature test as above.
                            if (minimumTemperatureInCelsius > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumTemperature + temperatureToleranceField || minimumTemperatureInCelsius < -40)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[4].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the minimum temperature cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[4].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the shared temperature flag.
                                mainFormInstance.connectedMemoryTool.maxTemperatureExceeded = true;
                            }

                            // Same maximum pressure test as above.
                            if (maximumPressureInPsia > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumPressure + pressureToleranceField || maximumPressureInPsia < 0)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[3].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the maximum pressure cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[3].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the shared pressure flag.
                                mainFormInstance.connectedMemoryTool.maxPressureExceeded = true;
                            }

                            // Same maximum temperature test as above.
                            if (maximumTemperatureInCelsius > mainFormInstance.connectedMemoryTool.calibrationInfo.maximumTemperature + temperatureToleranceField || maximumTemperatureInCelsius < -40)
                            {
                                // Indicate that we are at fullscale
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[5].Style.ForeColor = System.Drawing.Color.White;
                                // Marks the maximum temperature cell maroon.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[5].Style.BackColor = System.Drawing.Color.Maroon;

                                // Sets the shared temperature flag.
                                mainFormInstance.connectedMemoryTool.maxTemperatureExceeded = true;
                            }

                            // Every cell of a duplicate row is then repainted yellow on olive,
                            // which covers the maroon colours set just above; the exceeded flags
                            // set there stay set.
                            for (int j = 0; j < toolHistoryGrid.ColumnCount; j++)
                            {
                                // Yellow text marks the duplicate row.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[j].Style.ForeColor = System.Drawing.Color.Yellow;
                                // Olive background marks the duplicate row.
                                toolHistoryGrid.Rows[validToolHistoryEntries].Cells[j].Style.BackColor = System.Drawing.Color.Olive;
                            }

                            // Print the temperature and pressure numbers
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[2].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumPressure);
                            // Maximum pressure in display units.
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[3].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumPressure);
                            // Minimum temperature in display units.
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[4].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumTemperature);
                            // Maximum temperature in display units.
                            toolHistoryGrid.Rows[validToolHistoryEntries].Cells[5].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumTemperature);
                        }

                        // Entry number
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[0].Value = validToolHistoryEntries + 1;

                        // Download date
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[1].Value = historyEntryInstance.downloadDate.ToString(generalResource.standardShortDateFormat);

                        // Display time that apply regardless if we are calibrating or not
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[6].Value = string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", historyEntryInstance.jobDuration_Hours);
                        // Raw sample count for the duplicate entry.
                        toolHistoryGrid.Rows[validToolHistoryEntries].Cells[7].Value = historyEntryInstance.totalSamples;

                        // Advances the shared row index past the duplicate row.
                        validToolHistoryEntries++;
                    }
                }

                // Try to set the selected row back to the same point in the history list before the tool history grid gets updated
                try
                {
                    // If the list now has fewer rows than the saved index, the indexer throws and
                    // the catch leaves nothing selected.
                    toolHistoryGrid.Rows[lastSelectedRowIndex].Selected = true;
                }
                catch
                {
                    // Do Nothing
                }

                // Check if alarms are valid
                if (calibrateEntries)
                {
                    // Set the minimum and maximum headers
                    if (mainFormInstance.PressureUnitsSelectionIndex == 1)
                    {
                        // psig
                        minimumToolHistoryPressure = minimumToolHistoryPressure - mainFormInstance.AtmosphericValue;
                        // The summary extremes, still in psia, get the same unit conversion as
                        // each row; index 0 leaves them in psia.
                        maximumToolHistoryPressure = maximumToolHistoryPressure - mainFormInstance.AtmosphericValue;
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 2)
                    {
                        // kPaa
                        minimumToolHistoryPressure = myUnitConversion.psiToKpa(minimumToolHistoryPressure);
                        // kPa absolute for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToKpa(maximumToolHistoryPressure);
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 3)
                    {
                        // kPag
                        minimumToolHistoryPressure = myUnitConversion.psiToKpa(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                        // kPa gauge for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToKpa(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 4)
                    {
                        // barA
                        minimumToolHistoryPressure = myUnitConversion.psiToBar(minimumToolHistoryPressure);
                        // Bar absolute for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToBar(maximumToolHistoryPressure);
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 5)
                    {
                        // barG
                        minimumToolHistoryPressure = myUnitConversion.psiToBar(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                        // Bar gauge for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToBar(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 6)
                    {
                        // MPaA
                        minimumToolHistoryPressure = myUnitConversion.psiToMpa(minimumToolHistoryPressure);
                        // MPa absolute for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToMpa(maximumToolHistoryPressure);
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 7)
                    {
                        // MPaG
                        minimumToolHistoryPressure = myUnitConversion.psiToMpa(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                        // MPa gauge for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToMpa(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 8)
                    {
                        // kg/cm2A
                        minimumToolHistoryPressure = myUnitConversion.psiToKgCm2(minimumToolHistoryPressure);
                        // kg/cm2 absolute for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToKgCm2(maximumToolHistoryPressure);
                    }
                    else if (mainFormInstance.PressureUnitsSelectionIndex == 9)
                    {
                        // kg/cm2G
                        minimumToolHistoryPressure = myUnitConversion.psiToKgCm2(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                        // kg/cm2 gauge for the summary extremes.
                        maximumToolHistoryPressure = myUnitConversion.psiToKgCm2(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                    }

                    // Set the minimum and maximum thermometer displays
                    if (mainFormInstance.TemperatureUnitsSelectionIndex == 1)
                    {
                        // Fahrenheit
                        minimumToolHistoryTemperature = myUnitConversion.CelsiusToFahrenheit(minimumToolHistoryTemperature);
                        // Celsius extremes converted to Fahrenheit; any other index leaves them in
                        // Celsius.
                        maximumToolHistoryTemperature = myUnitConversion.CelsiusToFahrenheit(maximumToolHistoryTemperature);
                    }
                    else if (mainFormInstance.TemperatureUnitsSelectionIndex == 2)
                    {
                        // Kelvin
                        minimumToolHistoryTemperature = myUnitConversion.CelsiusToKelvin(minimumToolHistoryTemperature);
                        // Celsius extremes converted to Kelvin.
                        maximumToolHistoryTemperature = myUnitConversion.CelsiusToKelvin(maximumToolHistoryTemperature);
                    }
                }

                // The summary boxes are filled only in this block, so empty or null lists keep
                // them cleared.
                if (toolHistoryList.Count > 0)
                {
                    // Check if alarms are valid
                    if (calibrateEntries)
                    {
                        // Min and max summaries appear only with calibration and include duplicate
                        // entries, since extremes were tracked over every list entry.
                        setMinimumPressureTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumToolHistoryPressure));
                        // Maximum pressure summary in display units.
                        setMaximumPressureTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumToolHistoryPressure));
                        // Minimum temperature summary in display units.
                        setMinimumTemperatureTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumToolHistoryTemperature));
                        // Maximum temperature summary in display units.
                        setMaximumTemperatureTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumToolHistoryTemperature));
                    }

                    // Total run time uses the same decimal setting as the duration column.
                    setTotalRunTimeTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", totalToolHistoryRunTime));
                    // F0 prints the integer sample total with no decimals.
                    setTotalSamplesTextBoxText(string.Format("{0:F0}", totalToolHistorySamples));
                }
            }
        }
        
        // This method exports a file containing the tool history saved in the memory tool unit
        private bool exportToolHistory(List<historyEntry> toolHistoryList)
        {
            // Local declarations
            historyEntry historyEntryInstance;
            // Scratch outputs for the unwanted half of each calculate call, as in the grid filler.
            double temperatureInCelsius = 0;
            // Scratch pressure output and swap holder.
            double pressureInPsia = 0;
            // Receive each entry's converted values through ref; after conversion below they hold
            // display units despite their names.
            double minimumTemperatureInCelsius = double.MinValue;
            // Minimum pressure for the current entry.
            double minimumPressureInPsia = double.MinValue;
            // Maximum temperature for the current entry.
            double maximumTemperatureInCelsius = double.MaxValue;
            // Maximum pressure for the current entry.
            double maximumPressureInPsia = double.MaxValue;
            // Running extremes start at the opposite end of the double range so the first entry
            // replaces them.
            double minimumToolHistoryTemperature = double.MaxValue;
            // Running minimum pressure in psia.
            double minimumToolHistoryPressure = double.MaxValue;
            // Running maximum temperature starts at the lowest double.
            double maximumToolHistoryTemperature = double.MinValue;
            // Running maximum pressure starts at the lowest double.
            double maximumToolHistoryPressure = double.MinValue;
            // Totals count non-duplicate entries only.
            double totalToolHistoryRunTime = 0;
            // Total sample count over non-duplicates.
            int totalToolHistorySamples = 0;

            // Unit labels written into the column header line and the summary.
            string pressureUnitsString = "";
            // Temperature unit label for the file.
            string temperatureUnitsString = "";
            // One data line, rebuilt for each entry.
            string outputString = "";
            // Set for the odd, gauge pressure indexes so the atmospheric value used is recorded in
            // the file header.
            bool gaugeModeFlag = false;
            // Becomes true only after the file has been fully written and closed.
            bool exported = false;

            // Set the path for the export file dialog
            mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;

            // Open up a file save dialog for the file save box
            mainFormInstance.saveFileDialog.Title = languageResource.str_SaveToolHistoryFile;
            // Suggested name is the tool serial number, an underscore and the localized tool
            // history text.
            mainFormInstance.saveFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_ToolHistory;
            // The filter offers only .txt files.
            mainFormInstance.saveFileDialog.Filter = languageResource.str_TextFile + " (*.txt)|*.txt";
            // Adds .txt when the user types a name without an extension.
            mainFormInstance.saveFileDialog.DefaultExt = "txt";

            // Function for check if the device supports exporting the tool history
            if (mainFormInstance.connectedMemoryTool.ToolHistoryFlag)
            {
                // Cancelling the dialog writes nothing and returns false without a message.
                if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Reset the startup path for the file save box
                    Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);

                    // Write the contents of the file to disk
                    System.IO.StreamWriter streamWriterInstance;
                    // Only IO and access errors from opening the file are caught; each shows its
                    // message and returns false.
                    try
                    {
                        // Creates or overwrites the chosen file.
                        streamWriterInstance = new System.IO.StreamWriter(mainFormInstance.saveFileDialog.FileName);
                    }
                    catch (System.IO.IOException ex)
                    {
                        // IO failure when opening, reported with the exception message.
                        showMessageBox(ex.Message, messageBoxIcons.Error);
                        // Nothing has been written, so export reports failure.
                        return false;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        // Access failure when opening, reported with the exception message.
                        showMessageBox(ex.Message, messageBoxIcons.Error);
                        // Nothing has been written, so export reports failure.
                        return false;
                    }

                    // Create a line separator
                    string separatorString = System.Convert.ToChar(9).ToString();

                    // The finally block disposes the writer even if a write throws; such an
                    // exception still leaves the method and exported stays false.
                    try
                    {
                        // Get the strings for the pressure and temperature headers
                        switch (mainFormInstance.PressureUnitsSelectionIndex)
                        {
                            // Unlike the grid filler, this switch has a default that clears the
                            // unit and gauge flag for unknown indexes.
                            case 0:
                                // psia, absolute.
                                pressureUnitsString = languageResource.str_psiA;
                                gaugeModeFlag = false;
                                break;
                            case 1:
                                // psig, gauge.
                                pressureUnitsString = languageResource.str_psiG;
                                gaugeModeFlag = true;
                                break;
                            case 2:
                                // kPa absolute.
                                pressureUnitsString = languageResource.str_kPaA;
                                gaugeModeFlag = false;
                                break;
                            case 3:
                                // kPa gauge.
                                pressureUnitsString = languageResource.str_kPaG;
                                gaugeModeFlag = true;
                                break;
                            case 4:
                                // Bar absolute.
                                pressureUnitsString = languageResource.str_BarA;
                                gaugeModeFlag = false;
                                break;
                            case 5:
                                // Bar gauge.
                                pressureUnitsString = languageResource.str_BarG;
                                gaugeModeFlag = true;
                                break;
                            case 6:
                                // MPa absolute.
                                pressureUnitsString = languageResource.str_MPaA;
                                gaugeModeFlag = false;
                                break;
                            case 7:
                                // MPa gauge.
                                pressureUnitsString = languageResource.str_MPaG;
                                gaugeModeFlag = true;
                                break;
                            case 8:
                                // kg/cm2 absolute.
                                pressureUnitsString = languageResource.str_kgcm2A;
                                gaugeModeFlag = false;
                                break;
                            case 9:
                                // kg/cm2 gauge.
                                pressureUnitsString = languageResource.str_kgcm2G;
                                gaugeModeFlag = true;
                                break;
                            default:
                                // Unknown index leaves an empty unit label.
                                pressureUnitsString = "";
                                gaugeModeFlag = false;
                                break;
                        }

                        // Get the strings for the temperature header
                        switch (mainFormInstance.TemperatureUnitsSelectionIndex)
                        {
                            case 0:
                                // Celsius label.
                                temperatureUnitsString = languageResource.str_Celsius;
                                break;
                            case 1:
                                // Fahrenheit label.
                                temperatureUnitsString = languageResource.str_Fahrenheit;
                                break;
                            case 2:
                                // Kelvin label.
                                temperatureUnitsString = languageResource.str_Kelvin;
                                break;
                            default:
                                // Unknown index leaves an empty temperature label.
                                temperatureUnitsString = "";
                                break;
                        }

                        // Write file header
                        streamWriterInstance.WriteLine(languageResource.str_Serial_Number + ": " + mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber);
                        // Tool type.
                        streamWriterInstance.WriteLine(languageResource.str_ToolType + ": " + mainFormInstance.connectedMemoryTool.deviceInfo.toolType);
                        // Board type.
                        streamWriterInstance.WriteLine(languageResource.str_BoardType + ": " + mainFormInstance.connectedMemoryTool.BoardType);
                        // Device ID.
                        streamWriterInstance.WriteLine(languageResource.str_DeviceID + ": " + mainFormInstance.connectedMemoryTool.DeviceID);
                        // Model.
                        streamWriterInstance.WriteLine(languageResource.str_Model + ": " + mainFormInstance.connectedMemoryTool.Model);
                        // Firmware date in the shared short date format.
                        streamWriterInstance.WriteLine(languageResource.str_FirmwareDate + ": " + mainFormInstance.connectedMemoryTool.FirmwareDate.ToString(generalResource.standardShortDateFormat));

                        // The memory mode is valid
                        if (mainFormInstance.connectedMemoryTool.MemoryModeFlag)
                        {
                            // Contiguous is tested first.
                            if (mainFormInstance.connectedMemoryTool.deviceSettings.IsContiguous)
                            {
                                // Contiguous mode line.
                                streamWriterInstance.WriteLine(languageResource.str_MemoryMode + ": " + languageResource.str_Contiguous);
                            }
                            else if (mainFormInstance.connectedMemoryTool.deviceSettings.IsRedundant)
                            {
                                // Redundant mode line.
                                streamWriterInstance.WriteLine(languageResource.str_MemoryMode + ": " + languageResource.str_Redundant);
                            }
                        }

                        // Write the SRO mode state
                        if (mainFormInstance.connectedMemoryTool.SROFlag)
                        {
                            // On when the device setting enables it.
                            if (mainFormInstance.connectedMemoryTool.deviceSettings.enableSROMode)
                            {
                                // SRO On line.
                                streamWriterInstance.WriteLine(languageResource.str_SROMode + ": " + languageResource.str_On);
                            }
                            else
                            {
                                // SRO Off line.
                                streamWriterInstance.WriteLine(languageResource.str_SROMode + ": " + languageResource.str_Off);
                            }
                        }

                        // Write the calibration serial number and calibration date
                        if (mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationsOk && !mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationsBlank)
                        {
                            // Calibration serial number.
                            streamWriterInstance.WriteLine(languageResource.str_CalibrationsSerialNumber + ": " + mainFormInstance.connectedMemoryTool.calibrationInfo.serialNumber);
                            // Calibration date in the shared short date format.
                            streamWriterInstance.WriteLine(languageResource.str_CalibrationDate + ": " + mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationDate.ToString(generalResource.standardShortDateFormat));
                        }
                        else
                        {
                            // Invalid or blank calibration prints None for both fields.
                            streamWriterInstance.WriteLine(languageResource.str_CalibrationsSerialNumber + ": " + languageResource.str_None);
                            // Calibration date shown as None.
                            streamWriterInstance.WriteLine(languageResource.str_CalibrationDate + ": " + languageResource.str_None);
                        }
                        
                        // Write the algorithm type
                        switch (mainFormInstance.AlgorithmSelectionIndex)
                        {
                            // Index 0 and any unmatched index describe the coefficient method with
                            // its pressure and temperature grid sizes printed as NT x NP.
                            case 0:
                                // Coefficient method line with both grid sizes.
                                streamWriterInstance.WriteLine(languageResource.str_CalculationMethod + ": " + languageResource.str_Coefficients + " (" + languageResource.str_Pressure + " "+ Convert.ToString(mainFormInstance.globalPressureNT) + "x" + Convert.ToString(mainFormInstance.globalPressureNP) + ", " + languageResource.str_Temperature + " " + Convert.ToString(mainFormInstance.globalTemperatureNT) + "x" + Convert.ToString(mainFormInstance.globalTemperatureNP) + ")");
                                break;
                            // Index 1 describes WaveCal.
                            case 1:
                                // WaveCal method line.
                                streamWriterInstance.WriteLine(languageResource.str_CalculationMethod + ": " + languageResource.str_WaveCal);
                                break;
                            default:
                                // Fallback describes the coefficient method, matching the
                                // calculation fallback below.
                                streamWriterInstance.WriteLine(languageResource.str_CalculationMethod + ": " + languageResource.str_Coefficients + " (" + languageResource.str_Pressure + " "+ Convert.ToString(mainFormInstance.globalPressureNT) + "x" + Convert.ToString(mainFormInstance.globalPressureNP) + ", " + languageResource.str_Temperature + " "+ Convert.ToString(mainFormInstance.globalTemperatureNT) + "x" + Convert.ToString(mainFormInstance.globalTemperatureNP) + ")");
                                break;
                        }

                        // Write the pressure smoothing state
                        if (mainFormInstance.EnableDataSmoothing)
                        {
                            // Records whether the main form's data smoothing is on.
                            streamWriterInstance.WriteLine(languageResource.str_PressureSmoothing + ": " + languageResource.str_On);
                        }
                        else
                        {
                            // Smoothing Off line.
                            streamWriterInstance.WriteLine(languageResource.str_PressureSmoothing + ": " + languageResource.str_Off);
                        }
                        
                        // Check if we are running in gauge mode
                        if (gaugeModeFlag)
                        {
                            // Echo the atmosphere value
                            streamWriterInstance.WriteLine(languageResource.str_Atmosphere + ": " + string.Format("{0:F3}", mainFormInstance.AtmosphericValue));
                        }

                        // Write the software version
                        streamWriterInstance.WriteLine(languageResource.str_SoftwareVersion + ": " + mainFormInstance.getApplicationTitle());

                        // Write the record column header line
                        streamWriterInstance.WriteLine();
                        // Column names are single-tab separated; the data lines use two or three
                        // tabs per field instead.
                        streamWriterInstance.WriteLine(languageResource.str_DownloadDate + separatorString + languageResource.str_MinPressure + separatorString + languageResource.str_MaxPressure + separatorString + languageResource.str_MinTemperature + separatorString + languageResource.str_MaxTemperature + separatorString + languageResource.str_Duration + separatorString + languageResource.str_TotalSamples);
                        // The unit line pads with extra tabs so each unit lands under its column
                        // in the wider data layout.
                        streamWriterInstance.WriteLine("(" + generalResource.standardShortDateFormat + ")" + separatorString + "(" + pressureUnitsString + ")" + separatorString + separatorString + separatorString + "(" + pressureUnitsString + ")" + separatorString + separatorString + separatorString + "(" + temperatureUnitsString + ")" + separatorString + separatorString + "(" + temperatureUnitsString + ")" + separatorString + separatorString + "(" + languageResource.str_Hours + ")");
                        // Blank line before the data lines.
                        streamWriterInstance.WriteLine();

                        // Continue on if the list exists
                        if (toolHistoryList != null)
                        {
                            if (toolHistoryList.Count > 0)
                            {
                                // Check if the current calibration information is valid for calculations
                                if (mainFormInstance.DeviceCalibrationInfo != null)
                                {
                                    // Run the calculations on the history values retreiving both the temperature and pressure
                                    for (int i = 0; i < toolHistoryList.Count; i++)
                                    {
                                        // The entry whose count pairs are converted for this line.
                                        historyEntryInstance = toolHistoryList[i];

                                        // Calculate process for temperature and pressure given the calibration coefficients
                                        switch (mainFormInstance.AlgorithmSelectionIndex)
                                        {
                                            // Same algorithm choice as the grid: index 1 uses
                                            // WaveCal, any other index uses the polynomial
                                            // calculation.
                                            case 0:
                                                // Calculate for the minimum pressures
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumPressure_PressureCount, historyEntryInstance.minimumPressure_TemperatureCount, ref minimumPressureInPsia, ref temperatureInCelsius);
                                                // Maximum pressure from the polynomial calculation.
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumPressure_PressureCount, historyEntryInstance.maximumPressure_TemperatureCount, ref maximumPressureInPsia, ref temperatureInCelsius);

                                                // Calculate for the minimum temperatures
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumTemperature_PressureCount, historyEntryInstance.minimumTemperature_TemperatureCount, ref pressureInPsia, ref minimumTemperatureInCelsius);
                                                // Maximum temperature; pressure output discarded
                                                // into the scratch variable.
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumTemperature_PressureCount, historyEntryInstance.maximumTemperature_TemperatureCount, ref pressureInPsia, ref maximumTemperatureInCelsius);
                                                // Ends the polynomial branch.
                                                break;
                                            // WaveCal branch.
                                            case 1:
                                                // Calculate for the minimum pressures
                                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.minimumPressure_PressureCount, historyEntryInstance.minimumPressure_TemperatureCount, ref minimumPressureInPsia, ref temperatureInCelsius);
                                                // Maximum pressure from WaveCal.
                                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.maximumPressure_PressureCount, historyEntryInstance.maximumPressure_TemperatureCount, ref maximumPressureInPsia, ref temperatureInCelsius);

                                                // Calculate for the minimum temperatures
                                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.minimumTemperature_PressureCount, historyEntryInstance.minimumTemperature_TemperatureCount, ref pressureInPsia, ref minimumTemperatureInCelsius);
                                                // Maximum temperature from WaveCal.
                                                mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(historyEntryInstance.maximumTemperature_PressureCount, historyEntryInstance.maximumTemperature_TemperatureCount, ref pressureInPsia, ref maximumTemperatureInCelsius);
                                                // Ends the WaveCal branch.
                                                break;
                                            // Fallback to the polynomial calculation.
                                            default:
                                                // Calculate for the minimum pressures
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumPressure_PressureCount, historyEntryInstance.minimumPressure_TemperatureCount, ref minimumPressureInPsia, ref temperatureInCelsius);
                                                // Maximum pressure from the fallback.
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumPressure_PressureCount, historyEntryInstance.maximumPressure_TemperatureCount, ref maximumPressureInPsia, ref temperatureInCelsius);

                                                // Calculate for the minimum temperatures
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.minimumTemperature_PressureCount, historyEntryInstance.minimumTemperature_TemperatureCount, ref pressureInPsia, ref minimumTemperatureInCelsius);
                                                // Maximum temperature from the fallback.
                                                mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(historyEntryInstance.maximumTemperature_PressureCount, historyEntryInstance.maximumTemperature_TemperatureCount, ref pressureInPsia, ref maximumTemperatureInCelsius);
                                                // Ends the fallback branch.
                                                break;
                                        }

                                        // Ensure a negative gauge pressure appears correctly
                                        if ((maximumPressureInPsia < minimumPressureInPsia))
                                        {
                                            // Same min and max swap as the grid, through the
                                            // scratch pressure variable.
                                            pressureInPsia = minimumPressureInPsia;
                                            // Smaller value becomes the minimum.
                                            minimumPressureInPsia = maximumPressureInPsia;
                                            // Saved larger value becomes the maximum.
                                            maximumPressureInPsia = pressureInPsia;
                                        }

                                        // Ensure a negative gauge temperature appears correctly
                                        if ((maximumTemperatureInCelsius < minimumTemperatureInCelsius))
                                        {
                                            // Same swap for temperature.
                                            temperatureInCelsius = minimumTemperatureInCelsius;
                                            // Smaller temperature becomes the minimum.
                                            minimumTemperatureInCelsius = maximumTemperatureInCelsius;
                                            // Saved larger temperature becomes the maximum.
                                            maximumTemperatureInCelsius = temperatureInCelsius;
                                        }

                                        // Round the current pressure and temperature fields
                                        int decimalPlaces = Convert.ToInt32(mainFormInstance.DecimalPlaces);
                                        // Rounded minimum pressure.
                                        minimumPressureInPsia = Math.Round(minimumPressureInPsia, decimalPlaces);
                                        // Rounded maximum pressure.
                                        maximumPressureInPsia = Math.Round(maximumPressureInPsia, decimalPlaces);
                                        // Rounded minimum temperature.
                                        minimumTemperatureInCelsius = Math.Round(minimumTemperatureInCelsius, decimalPlaces);
                                        // Rounded maximum temperature.
                                        maximumTemperatureInCelsius = Math.Round(maximumTemperatureInCelsius, decimalPlaces);

                                        // Determine the minimum temperature and pressure reading that exhibit valid fullscale statuses
                                        if (minimumPressureInPsia < minimumToolHistoryPressure)
                                        {
                                            // Extremes are taken before the in-place unit
                                            // conversion below, so they stay in psia and Celsius
                                            // until after the loop.
                                            minimumToolHistoryPressure = minimumPressureInPsia;
                                        }

                                        // Running minimum temperature.
                                        if (minimumTemperatureInCelsius < minimumToolHistoryTemperature)
                                        {
                                            // Updates the minimum temperature extreme.
                                            minimumToolHistoryTemperature = minimumTemperatureInCelsius;
                                        }

                                        // Determine the maximum temperature and pressure reading that exhibit valid fullscale statuses
                                        if (maximumPressureInPsia > maximumToolHistoryPressure)
                                        {
                                            // Running maximum pressure across all entries.
                                            maximumToolHistoryPressure = maximumPressureInPsia;
                                        }

                                        // Running maximum temperature across all entries.
                                        if (maximumTemperatureInCelsius > maximumToolHistoryTemperature)
                                        {
                                            // Updates the maximum temperature extreme.
                                            maximumToolHistoryTemperature = maximumTemperatureInCelsius;
                                        }

                                        // Set the cooresponding themometer display
                                        if (mainFormInstance.TemperatureUnitsSelectionIndex == 1)
                                        {
                                            // Fahrenheit
                                            minimumTemperatureInCelsius = myUnitConversion.CelsiusToFahrenheit(minimumTemperatureInCelsius);
                                            // Converts in place, so from here these variables hold
                                            // the display unit.
                                            maximumTemperatureInCelsius = myUnitConversion.CelsiusToFahrenheit(maximumTemperatureInCelsius);
                                        }
                                        else if (mainFormInstance.TemperatureUnitsSelectionIndex == 2)
                                        {
                                            // Kelvin
                                            minimumTemperatureInCelsius = myUnitConversion.CelsiusToKelvin(minimumTemperatureInCelsius);
                                            // Kelvin conversion in place.
                                            maximumTemperatureInCelsius = myUnitConversion.CelsiusToKelvin(maximumTemperatureInCelsius);
                                        }

                                        // Set the cooresponding barometer display
                                        if (mainFormInstance.PressureUnitsSelectionIndex == 1)
                                        {
                                            // psig
                                            minimumPressureInPsia = minimumPressureInPsia - mainFormInstance.AtmosphericValue;
                                            // Gauge subtracts the atmospheric value after
                                            // conversion, as in the grid.
                                            maximumPressureInPsia = maximumPressureInPsia - mainFormInstance.AtmosphericValue;
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 2)
                                        {
                                            // kPaa
                                            minimumPressureInPsia = myUnitConversion.psiToKpa(minimumPressureInPsia);
                                            // kPa absolute in place.
                                            maximumPressureInPsia = myUnitConversion.psiToKpa(maximumPressureInPsia);
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 3)
                                        {
                                            // kPag
                                            minimumPressureInPsia = myUnitConversion.psiToKpa(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                            // kPa gauge in place.
                                            maximumPressureInPsia = myUnitConversion.psiToKpa(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 4)
                                        {
                                            // barA
                                            minimumPressureInPsia = myUnitConversion.psiToBar(minimumPressureInPsia);
                                            // Bar absolute in place.
                                            maximumPressureInPsia = myUnitConversion.psiToBar(maximumPressureInPsia);
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 5)
                                        {
                                            // barG
                                            minimumPressureInPsia = myUnitConversion.psiToBar(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                            // Bar gauge in place.
                                            maximumPressureInPsia = myUnitConversion.psiToBar(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 6)
                                        {
                                            // MPaA
                                            minimumPressureInPsia = myUnitConversion.psiToMpa(minimumPressureInPsia);
                                            // MPa absolute in place.
                                            maximumPressureInPsia = myUnitConversion.psiToMpa(maximumPressureInPsia);
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 7)
                                        {
                                            // MPaG
                                            minimumPressureInPsia = myUnitConversion.psiToMpa(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                            // MPa gauge in place.
                                            maximumPressureInPsia = myUnitConversion.psiToMpa(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 8)
                                        {
                                            // kg/cm2A
                                            minimumPressureInPsia = myUnitConversion.psiToKgCm2(minimumPressureInPsia);
                                            // kg/cm2 absolute in place.
                                            maximumPressureInPsia = myUnitConversion.psiToKgCm2(maximumPressureInPsia);
                                        }
                                        else if (mainFormInstance.PressureUnitsSelectionIndex == 9)
                                        {
                                            // kg/cm2G
                                            minimumPressureInPsia = myUnitConversion.psiToKgCm2(minimumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                            // kg/cm2 gauge in place.
                                            maximumPressureInPsia = myUnitConversion.psiToKgCm2(maximumPressureInPsia) - mainFormInstance.AtmosphericValue;
                                        }

                                        // Totals skip duplicates, matching the grid's totals.
                                        if (!historyEntryInstance.duplicateEntry)
                                        {
                                            // Adds this entry's hours.
                                            totalToolHistoryRunTime = totalToolHistoryRunTime + historyEntryInstance.jobDuration_Hours;
                                            // Adds this entry's samples.
                                            totalToolHistorySamples = totalToolHistorySamples + historyEntryInstance.totalSamples;
                                        }

                                        if (historyEntryInstance.duplicateEntry)
                                        {
                                            // Duplicates are marked with an asterisk after the
                                            // date; the note written after the data explains the
                                            // mark.
                                            outputString = historyEntryInstance.downloadDate.ToString(generalResource.standardShortDateFormat) + "*" + System.Convert.ToChar(9);
                                        }
                                        else
                                        {
                                            // Non-duplicates get the plain date and one tab.
                                            outputString = historyEntryInstance.downloadDate.ToString(generalResource.standardShortDateFormat) + System.Convert.ToChar(9);
                                        }

                                        // Values strictly between -100 and 1000 get three tabs and
                                        // others two, so a longer number uses one tab fewer;
                                        // example: 85.30 gets three tabs, 1234.50 gets two.
                                        if (minimumPressureInPsia < 1000 && minimumPressureInPsia > -100)
                                        {
                                            // Narrow minimum pressure, three tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumPressureInPsia) + System.Convert.ToChar(9) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }
                                        else
                                        {
                                            // Wide minimum pressure, two tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumPressureInPsia) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }

                                        // Same width rule for maximum pressure.
                                        if (maximumPressureInPsia < 1000 && maximumPressureInPsia > -100)
                                        {
                                            // Narrow maximum pressure, three tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumPressureInPsia) + System.Convert.ToChar(9) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }
                                        else
                                        {
                                            // Wide maximum pressure, two tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumPressureInPsia) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }

                                        // Same width rule for minimum temperature, now in display
                                        // units.
                                        if (minimumTemperatureInCelsius < 1000 && minimumTemperatureInCelsius > -100)
                                        {
                                            // Narrow minimum temperature, three tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumTemperatureInCelsius) + System.Convert.ToChar(9) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }
                                        else
                                        {
                                            // Wide minimum temperature, two tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumTemperatureInCelsius) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }

                                        // Same width rule for maximum temperature.
                                        if (maximumTemperatureInCelsius < 1000 && maximumTemperatureInCelsius > -100)
                                        {
                                            // Narrow maximum temperature, three tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumTemperatureInCelsius) + System.Convert.ToChar(9) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }
                                        else
                                        {
                                            // Wide maximum temperature, two tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumTemperatureInCelsius) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }

                                        // Duration uses the same range test but one tab fewer, two
                                        // or one.
                                        if (historyEntryInstance.jobDuration_Hours < 1000 && historyEntryInstance.jobDuration_Hours > -100)
                                        {
                                            // Narrow duration, two tabs.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", historyEntryInstance.jobDuration_Hours) + System.Convert.ToChar(9) + System.Convert.ToChar(9);
                                        }
                                        else
                                        {
                                            // Wide duration, one tab.
                                            outputString = outputString + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", historyEntryInstance.jobDuration_Hours) + System.Convert.ToChar(9);
                                        }

                                        // Samples end the line with no trailing tab.
                                        outputString = outputString + System.Convert.ToString(historyEntryInstance.totalSamples);

                                        // One line per list entry.
                                        streamWriterInstance.WriteLine(outputString);
                                    }

                                    // Set the minimum and maximum thermometer displays
                                    if (mainFormInstance.TemperatureUnitsSelectionIndex == 1)
                                    {
                                        // Fahrenheit
                                        minimumToolHistoryTemperature = myUnitConversion.CelsiusToFahrenheit(minimumToolHistoryTemperature);
                                        // Summary extremes are converted once, after the loop.
                                        maximumToolHistoryTemperature = myUnitConversion.CelsiusToFahrenheit(maximumToolHistoryTemperature);
                                    }
                                    else if (mainFormInstance.TemperatureUnitsSelectionIndex == 2)
                                    {
                                        // Kelvin
                                        minimumToolHistoryTemperature = myUnitConversion.CelsiusToKelvin(minimumToolHistoryTemperature);
                                        // Kelvin for the summary extremes.
                                        maximumToolHistoryTemperature = myUnitConversion.CelsiusToKelvin(maximumToolHistoryTemperature);
                                    }

                                    // Set the minimum and maximum headers
                                    if (mainFormInstance.PressureUnitsSelectionIndex == 1)
                                    {
                                        // psig
                                        minimumToolHistoryPressure = minimumToolHistoryPressure - mainFormInstance.AtmosphericValue;
                                        // Gauge summary subtracts the atmospheric value after
                                        // conversion.
                                        maximumToolHistoryPressure = maximumToolHistoryPressure - mainFormInstance.AtmosphericValue;
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 2)
                                    {
                                        // kPaa
                                        minimumToolHistoryPressure = myUnitConversion.psiToKpa(minimumToolHistoryPressure);
                                        // kPa absolute summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToKpa(maximumToolHistoryPressure);
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 3)
                                    {
                                        // kPag
                                        minimumToolHistoryPressure = myUnitConversion.psiToKpa(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                        // kPa gauge summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToKpa(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 4)
                                    {
                                        // barA
                                        minimumToolHistoryPressure = myUnitConversion.psiToBar(minimumToolHistoryPressure);
                                        // Bar absolute summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToBar(maximumToolHistoryPressure);
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 5)
                                    {
                                        // barG
                                        minimumToolHistoryPressure = myUnitConversion.psiToBar(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                        // Bar gauge summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToBar(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 6)
                                    {
                                        // MPaA
                                        minimumToolHistoryPressure = myUnitConversion.psiToMpa(minimumToolHistoryPressure);
                                        // MPa absolute summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToMpa(maximumToolHistoryPressure);
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 7)
                                    {
                                        // MPaG
                                        minimumToolHistoryPressure = myUnitConversion.psiToMpa(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                        // MPa gauge summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToMpa(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 8)
                                    {
                                        // kg/cm2A
                                        minimumToolHistoryPressure = myUnitConversion.psiToKgCm2(minimumToolHistoryPressure);
                                        // kg/cm2 absolute summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToKgCm2(maximumToolHistoryPressure);
                                    }
                                    else if (mainFormInstance.PressureUnitsSelectionIndex == 9)
                                    {
                                        // kg/cm2G
                                        minimumToolHistoryPressure = myUnitConversion.psiToKgCm2(minimumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                        // kg/cm2 gauge summary.
                                        maximumToolHistoryPressure = myUnitConversion.psiToKgCm2(maximumToolHistoryPressure) - mainFormInstance.AtmosphericValue;
                                    }

                                    // Write the summary
                                    streamWriterInstance.WriteLine();
                                    streamWriterInstance.WriteLine();
                                    // Explains the asterisk used on duplicate dates.
                                    streamWriterInstance.WriteLine(languageResource.str_Note + ": *" + languageResource.str_DuplicateEntry);
                                    streamWriterInstance.WriteLine();
                                    // Summary heading followed by a dashed rule.
                                    streamWriterInstance.WriteLine(languageResource.str_Summary);
                                    // Dashed rule under the heading.
                                    streamWriterInstance.WriteLine("----------------------------------------");
                                    streamWriterInstance.WriteLine();
                                    
                                    if (toolHistoryList.Count > 0)
                                    {
                                        // Each summary value sits on its own line under a label
                                        // with its unit in parentheses.
                                        streamWriterInstance.WriteLine(languageResource.str_MinPressure + " (" + pressureUnitsString + "):");
                                        // Lowest pressure across every entry, duplicates included.
                                        streamWriterInstance.WriteLine(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumToolHistoryPressure));
                                        streamWriterInstance.WriteLine();

                                        // Maximum pressure label.
                                        streamWriterInstance.WriteLine(languageResource.str_MaxPressure + " (" + pressureUnitsString + "):");
                                        // Highest pressure across every entry.
                                        streamWriterInstance.WriteLine(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumToolHistoryPressure));
                                        streamWriterInstance.WriteLine();

                                        // Minimum temperature label.
                                        streamWriterInstance.WriteLine(languageResource.str_MinTemperature + " (" + temperatureUnitsString + "):");
                                        // Lowest temperature across every entry.
                                        streamWriterInstance.WriteLine(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumToolHistoryTemperature));
                                        streamWriterInstance.WriteLine();

                                        // Maximum temperature label.
                                        streamWriterInstance.WriteLine(languageResource.str_MaxTemperature + " (" + temperatureUnitsString + "):");
                                        // Highest temperature across every entry.
                                        streamWriterInstance.WriteLine(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumToolHistoryTemperature));
                                        streamWriterInstance.WriteLine();

                                        // Run time label in hours.
                                        streamWriterInstance.WriteLine(languageResource.str_TotalRunTime + " (" + languageResource.str_Hours + "):");
                                        // Hours from non-duplicate entries only.
                                        streamWriterInstance.WriteLine(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", totalToolHistoryRunTime));
                                        streamWriterInstance.WriteLine();

                                        // Samples label.
                                        streamWriterInstance.WriteLine(languageResource.str_TotalSamples + ":");
                                        // Integer sample total, no decimals.
                                        streamWriterInstance.WriteLine(string.Format("{0:F0}", totalToolHistorySamples));
                                        streamWriterInstance.WriteLine();

                                        // Closing dashed rule.
                                        streamWriterInstance.WriteLine("----------------------------------------");
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Dispose of the stream writer instance
                        if (streamWriterInstance != null)
                        {
                            // Disposing flushes buffered text and closes the file.
                            streamWriterInstance.Dispose();
                        }
                    }

                    // Reached only when no exception left the try block.
                    exported = true;
                }
            }
            else
            {
                // Failure - tool history not supported
                showMessageBox(languageResource.str_ToolHistoryUnsupported, messageBoxIcons.Error);
            }

            // False when the dialog was cancelled, the file could not be opened, or the tool reports
            // no history support. The caller shows success only on true.
            return exported;
        }

        /// <summary>
        /// Returns true when this form should be reinitialized: after a successful erase, a
        /// declined prompt, an unsupported tool or missing permission; it returns false when
        /// validation, the device check or the erase itself fails.
        /// </summary>
        private bool deleteToolHistory()
        {
            // Whether or not to update the tool history form
            bool updateToolHistoryForm = false;

            // Whether the connected memory tool was validated
            bool validMemoryTool = false;

            // User can access this function - start communication
            if (mainFormInstance.SuperUser || mainFormInstance.Unlock_EraseToolHistory)
            {
                // Check if there's a tool history
                if (mainFormInstance.connectedMemoryTool.ToolHistoryFlag)
                {
                    // Get confirmation from the user
                    if (showMessageBox_PromptResponse(languageResource.str_ConfirmEraseToolHistory, messageBoxMessageIndex.showQuestion))
                    {
                        // Filled by validateDevice with the text shown when communication fails.
                        string comFailureMessage;
                        // Validate the current memory tool
                        if (mainFormInstance.validateDevice(out validMemoryTool, true, out comFailureMessage))
                        {
                            // Check if the memory tool is valid
                            if (validMemoryTool)
                            {
                                // The status bar shows the erasing text while the device command
                                // runs.
                                mainFormInstance.setToolStripStatusLabel(languageResource.str_ErasingToolHistory);
                                // Sends the erase command on the main form's current COM port; the
                                // result decides between success and error reporting.
                                if (mainFormInstance.connectedMemoryTool.deleteToolHistory(mainFormInstance.GlobalComPortNumber))
                                {
                                    // Success is the only path through the device command that
                                    // returns true.
                                    updateToolHistoryForm = true;
                                    // Status bar shows the erased text.
                                    mainFormInstance.setToolStripStatusLabel(languageResource.str_ToolHistoryErased);
                                    // A success box confirms the erase.
                                    showMessageBox(languageResource.str_ToolHistoryErased, messageBoxIcons.Correct);
                                }
                                else
                                {
                                    // A failed erase shows the tool's most recent communication
                                    // failure in the main form's status.
                                    mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                                }

                                // Update the application
                                mainFormInstance.updateMain();  // Done to grab the last tool history date item

                                // Refresh the tool history page
                                mainFormInstance.updateToolHistory();

                                // Refresh the alarm log page
                                mainFormInstance.updateDiagnostics();
                            }
                        }
                        else
                        {
                            // Validation failure reports the message returned by validateDevice
                            // and erases nothing.
                            mainFormInstance.setCommunicationErrorStatus(comFailureMessage);
                        }
                    }
                    else
                    {
                        // Declining the prompt erases nothing but still asks for a refresh.
                        updateToolHistoryForm = true;
                    }
                }
                else
                {
                    // Unsupported tool: an error box is shown and the form still refreshes.
                    updateToolHistoryForm = true;
                    // Tells the user the tool does not support history.
                    showMessageBox(languageResource.str_ToolHistoryUnsupported, messageBoxIcons.Error);
                }
            }
            else
            {
                // Without permission nothing is done, but the caller still refreshes.
                updateToolHistoryForm = true;
            }

            // The caller runs initialize only when this is true.
            return updateToolHistoryForm;
        }
        #endregion

        #region Thread Safe Controls

        // Settings
        private void setMinimumPressureTextBoxText(string text)
        {
            // When called off the UI thread, the setter re-invokes itself through Control.Invoke,
            // which waits until the UI thread has run it; on the UI thread it assigns directly.
            // All accessors below follow this pattern.
            if (minimumPressureTextBox.InvokeRequired)
            {
                // Re-invokes on the box's thread with the same text.
                minimumPressureTextBox.Invoke(new Action<string>(setMinimumPressureTextBoxText), text);
            }
            else
            {
                // Direct assignment on the UI thread.
                minimumPressureTextBox.Text = text;
            }
        }

        private void setMaximumPressureTextBoxText(string text)
        {
            // Same thread check for the maximum pressure box.
            if (maximumPressureTextBox.InvokeRequired)
            {
                // Re-invokes on the UI thread.
                maximumPressureTextBox.Invoke(new Action<string>(setMaximumPressureTextBoxText), text);
            }
            else
            {
                // Direct assignment.
                maximumPressureTextBox.Text = text;
            }
        }

        private void setMinimumTemperatureTextBoxText(string text)
        {
            // Same thread check for the minimum temperature box.
            if (minimumTemperatureTextBox.InvokeRequired)
            {
                // Re-invokes on the UI thread.
                minimumTemperatureTextBox.Invoke(new Action<string>(setMinimumTemperatureTextBoxText), text);
            }
            else
            {
                // Direct assignment.
                minimumTemperatureTextBox.Text = text;
            }
        }

        private void setMaximumTemperatureTextBoxText(string text)
        {
            // Same thread check for the maximum temperature box.
            if (maximumTemperatureTextBox.InvokeRequired)
            {
                // Re-invokes on the UI thread.
                maximumTemperatureTextBox.Invoke(new Action<string>(setMaximumTemperatureTextBoxText), text);
            }
            else
            {
                // Direct assignment.
                maximumTemperatureTextBox.Text = text;
            }
        }

        private void setTotalRunTimeTextBoxText(string text)
        {
            // Same thread check for the run time box.
            if (totalRunTimeTextBox.InvokeRequired)
            {
                // Re-invokes on the UI thread.
                totalRunTimeTextBox.Invoke(new Action<string>(setTotalRunTimeTextBoxText), text);
            }
            else
            {
                // Direct assignment.
                totalRunTimeTextBox.Text = text;
            }
        }

        private void setTotalSamplesTextBoxText(string text)
        {
            // Same thread check for the samples box.
            if (totalSamplesTextBox.InvokeRequired)
            {
                // Re-invokes on the UI thread.
                totalSamplesTextBox.Invoke(new Action<string>(setTotalSamplesTextBoxText), text);
            }
            else
            {
                // Direct assignment.
                totalSamplesTextBox.Text = text;
            }
        }

        private void setShowDuplicateEntriesCheckBoxEnabledState(bool enabled)
        {
            // Same thread check for the check box's enabled state.
            if (showDuplicateEntriesCheckBox.InvokeRequired)
            {
                // Re-invokes with the same flag.
                showDuplicateEntriesCheckBox.Invoke(new Action<bool>(setShowDuplicateEntriesCheckBoxEnabledState), enabled);
            }
            else
            {
                // Enabled is changed only here, from initialize and enableControls.
                showDuplicateEntriesCheckBox.Enabled = enabled;
            }
        }

        private void setShowDuplicateEntriesCheckBoxVisibleState(bool visible)
        {
            // Same thread check for the check box's visibility.
            if (showDuplicateEntriesCheckBox.InvokeRequired)
            {
                // Re-invokes with the same flag.
                showDuplicateEntriesCheckBox.Invoke(new Action<bool>(setShowDuplicateEntriesCheckBoxVisibleState), visible);
            }
            else
            {
                // Direct visibility change.
                showDuplicateEntriesCheckBox.Visible = visible;
            }
        }

        private bool getDeleteToolHistoryButtonEnabledState()
        {
            // Getters marshal with Func<bool>; Invoke returns object, so the result is cast back
            // to bool.
            if (deleteToolHistoryBtn.InvokeRequired)
            {
                // Runs the getter on the UI thread and returns its result.
                return (bool)deleteToolHistoryBtn.Invoke(new Func<bool>(getDeleteToolHistoryButtonEnabledState));
            }
            else
            {
                // Enabled is what the hover handlers and applyTheme test before swapping images.
                return deleteToolHistoryBtn.Enabled;
            }
        }

        private void setDeleteToolHistoryButtonEnabledState(bool enabled)
        {
            // Same thread check for the delete button.
            if (deleteToolHistoryBtn.InvokeRequired)
            {
                // Re-invokes with the same flag.
                deleteToolHistoryBtn.Invoke(new Action<bool>(setDeleteToolHistoryButtonEnabledState), enabled);
            }
            else
            {
                // Enabled state and image change together so the button's look always follows its
                // state.
                deleteToolHistoryBtn.Enabled = enabled;

                // Enabled uses the normal theme image.
                if (enabled)
                {
                    // Normal image for the enabled delete button.
                    deleteToolHistoryBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    // Disabled image for the disabled delete button.
                    deleteToolHistoryBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setDeleteToolHistoryButtonVisibleState(bool visible)
        {
            // Same thread check for the delete button's visibility.
            if (deleteToolHistoryBtn.InvokeRequired)
            {
                // Re-invokes with the same flag.
                deleteToolHistoryBtn.Invoke(new Action<bool>(setDeleteToolHistoryButtonVisibleState), visible);
            }
            else
            {
                // Set by initialize according to user permission.
                deleteToolHistoryBtn.Visible = visible;
            }
        }

        private bool getExportHistoryButtonEnabledState()
        {
            // Same marshalled getter for the export button.
            if (exportHistoryBtn.InvokeRequired)
            {
                // Runs the getter on the UI thread and casts the result.
                return (bool)exportHistoryBtn.Invoke(new Func<bool>(getExportHistoryButtonEnabledState));
            }
            else
            {
                // Read by the hover handlers and applyTheme.
                return exportHistoryBtn.Enabled;
            }
        }

        private void setExportHistoryButtonEnabledState(bool enabled)
        {
            // Same thread check for the export button.
            if (exportHistoryBtn.InvokeRequired)
            {
                // Re-invokes with the same flag.
                exportHistoryBtn.Invoke(new Action<bool>(setExportHistoryButtonEnabledState), enabled);
            }
            else
            {
                // Enabled state and image change together, as for the delete button.
                exportHistoryBtn.Enabled = enabled;

                // Enabled uses the normal theme image.
                if (enabled)
                {
                    // Normal image for the enabled export button.
                    exportHistoryBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    // Disabled image for the disabled export button.
                    exportHistoryBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setExportHistoryButtonVisibleState(bool visible)
        {
            // Same thread check for the export button's visibility.
            if (exportHistoryBtn.InvokeRequired)
            {
                // Re-invokes with the same flag.
                exportHistoryBtn.Invoke(new Action<bool>(setExportHistoryButtonVisibleState), visible);
            }
            else
            {
                // Direct visibility change.
                exportHistoryBtn.Visible = visible;
            }
        }

        private void setShowDuplicateEntriesCheckBoxCheckedState(bool isChecked)
        {
            // Same thread check for the check box's checked state.
            if (showDuplicateEntriesCheckBox.InvokeRequired)
            {
                // Re-invokes with the same flag.
                showDuplicateEntriesCheckBox.Invoke(new Action<bool>(setShowDuplicateEntriesCheckBoxCheckedState), isChecked);
            }
            else
            {
                // Setting Checked in code raises CheckedChanged, not Click, so no grid refresh
                // follows from this.
                showDuplicateEntriesCheckBox.Checked = isChecked;
            }
        }

        private bool getShowDuplicateEntriesCheckBoxCheckedState()
        {
            // Read by the grid filler and saveSettings, marshalled like the other getters.
            if (showDuplicateEntriesCheckBox.InvokeRequired)
            {
                // Runs the getter on the UI thread and casts the result.
                return (bool)showDuplicateEntriesCheckBox.Invoke(new Func<bool>(getShowDuplicateEntriesCheckBoxCheckedState));
            }
            else
            {
                // The current duplicate filter choice.
                return (showDuplicateEntriesCheckBox.Checked);
            }
        }
        #endregion

        #region Message Box Methods
        private void showMessageBox(string text, int messageTypeIndex)
        {
            // Index 0 shows an error box, 1 a warning and 2 an information box titled success; any
            // other index shows nothing.
            switch (messageTypeIndex)
            {
                // Error box with the error title.
                case 0:
                    // Passing this form as owner keeps the box modal to it and in front.
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Warning box.
                case 1:
                    // Warning title and icon.
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                // Success case.
                case 2:
                    // Information icon under the success title.
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            // Returns true only for OK, Yes or Retry depending on the button set; any index other
            // than 0, 1 or 2 returns false without showing a box, which makes a delete prompt
            // count as declined.
            switch (messageTypeIndex)
            {
                // Index 0 shows OK and Cancel.
                case 0:
                    // True only when OK is pressed.
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // OK pressed.
                        return true;
                    }
                    else
                    {
                        // Cancel or closing the box.
                        return false;
                    }
                // Index 1 shows Yes and No.
                case 1:
                    // True only when Yes is pressed.
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Yes pressed.
                        return true;
                    }
                    else
                    {
                        // No pressed.
                        return false;
                    }
                // Index 2 shows Retry and Cancel.
                case 2:
                    // True only when Retry is pressed.
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    {
                        // Retry pressed.
                        return true;
                    }
                    else
                    {
                        // Cancel pressed.
                        return false;
                    }
                // Unknown index.
                default:
                    // No box shown; treated as a refusal.
                    return false;
            }
        }
        #endregion

        #region Form Event Methods
        // Form closing
        private void toolHistoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save settings
            saveSettings();
            // Settings are saved before the main form is told, and the close is never cancelled
            // here.
            mainFormInstance.closeToolHistoryForm();
        }
        #endregion
    }
}
