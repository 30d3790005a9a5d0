/*
 * Resets the settings dialog and the main form to default values and keeps the two in step. It
 * also provides helpers that show, hide, enable or disable single panels and controls from any
 * thread. commitUserLevel hands the chosen user level to the main form, then copies the main
 * form's access flags back into the user-access checked list so the list shows what that level
 * grants. setDefaults writes defaults into this form's controls and selection fields, into
 * main-form properties and into Properties.Settings.Default. Only when the main form reports a
 * super user does it also switch on every quick-panel option and apply user level 2. It then saves
 * and asks the main form to refresh its views. Each set...State helper tests InvokeRequired and,
 * off the UI thread, re-enters itself through Control.Invoke so the property write happens on the
 * control's owning thread.
 */
namespace Gateway
{
    using System;
    using System.Windows.Forms;

    public partial class settingsForm : Form
    {
        /// <summary>
        /// The level goes to the main form first because the Enable... flags read below are the
        /// values the main form holds after setUserLevelSettings; reversing the order would show
        /// the flags of the previous level. For example, with SelectedIndex 2,
        /// setUserLevelSettings(2) runs, then each of the 16 rows is checked or unchecked to match
        /// the flag now on the main form.
        /// </summary>
        private void commitUserLevel()
        {
            this.mainFormInstance.setUserLevelSettings(this.userLevelComboBox.SelectedIndex);
            // Row positions 0 to 15 are fixed by this mapping, so the item order in
            // userAccessFunctionsCheckedListBox must match it. SetItemChecked throws
            // ArgumentOutOfRangeException if the list holds fewer than 16 items.
            this.userAccessFunctionsCheckedListBox.SetItemChecked(0, this.mainFormInstance.EnableMainDataSmoothing);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(1, this.mainFormInstance.EnableDeviceDriverInstallation);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(2, this.mainFormInstance.EnableDiagnosticsTests);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(3, this.mainFormInstance.EnableWriteCalibrations);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(4, this.mainFormInstance.EnableWriteDeviceInfomration);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(5, this.mainFormInstance.EnableWriteProgramInformation);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(6, this.mainFormInstance.EnableRawData);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(7, this.mainFormInstance.EnableFormatFunction);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(8, this.mainFormInstance.EnableDeleteJobs);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(9, this.mainFormInstance.EnableMemoryDebug);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(10, this.mainFormInstance.EnableMemoryMainMode);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(11, this.mainFormInstance.EnableCoefficientOrder);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(12, this.mainFormInstance.EnableMainSROMode);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(13, this.mainFormInstance.EnableThreshold);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(14, this.mainFormInstance.EnableMainTimeFilter);
            this.userAccessFunctionsCheckedListBox.SetItemChecked(15, this.mainFormInstance.EnableEncodeDataFile);
            // These two calls run only after all 16 rows are set, so anything they read from the
            // list already reflects the new level.
            this.setUserAccessFunctions();
            this.userLevelSelectCheck();
        }

        /// <summary>
        /// Restores defaults in four places: this form's controls, its tracking fields, the main
        /// form's properties and the settings store. It then saves and triggers the main form's
        /// refresh calls, and every step overwrites, so calling it twice gives the same result.
        /// </summary>
        private void setDefaults()
        {
            // The radio button and the three tracking booleans are set by hand in the same step.
            // Afterwards exactly one of elapsed, real and real-and-elapsed is true.
            this.setElapsedTimeRadioButtonCheckedState(true);
            this.elapsedTimeRadioButtonSelected = true;
            this.realTimeRadioButtonSelected = false;
            this.realAndElapsedTimeRadioButtonSelected = false;
            // Setting SelectedIndex to 0 needs at least one item in the combo box, otherwise the
            // ComboBox throws ArgumentOutOfRangeException.
            this.timeFilterSelectComboBox.SelectedIndex = 0;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the new value lies
            // outside Minimum..Maximum, and the catch then falls back to Minimum. For example, if
            // Minimum were 1, assigning 0 throws and the control ends at 1.
            try
            {
                this.secondsTimeFilterToleranceEdit.Value = new decimal(0);
            }
            catch (ArgumentOutOfRangeException)
            {
                this.secondsTimeFilterToleranceEdit.Value = this.secondsTimeFilterToleranceEdit.Minimum;
            }
            // The same fallback guards the default of 1. A default above Maximum also lands on
            // Minimum, not Maximum.
            try
            {
                this.secondsTimeFilterEdit.Value = new decimal(1);
            }
            catch (ArgumentOutOfRangeException)
            {
                this.secondsTimeFilterEdit.Value = this.secondsTimeFilterEdit.Minimum;
            }
            // With a range such as 0..2, the value 3 throws and the edit ends at its Minimum of 0
            // rather than at the nearest allowed value of 2.
            try
            {
                this.decimalPlacesEdit.Value = new decimal(3);
            }
            catch (ArgumentOutOfRangeException)
            {
                this.decimalPlacesEdit.Value = this.decimalPlacesEdit.Minimum;
            }
            // The smoothing check box is cleared only when the main form's access flag for
            // smoothing is on. When that flag is off, the box keeps whatever state it had.
            if (this.mainFormInstance.EnableMainDataSmoothing)
            {
                this.setDataSmoothingCheckBoxCheckedState(false);
            }
            // The encode check box follows the same rule, keyed on the EnableEncodeDataFile access
            // flag.
            if (this.mainFormInstance.EnableEncodeDataFile)
            {
                this.setEncodeDataFileCheckBoxCheckedState(false);
            }
            // Index 0 is written to both unit combo boxes and to the matching main-form indexes,
            // so the dialog and the main form agree on units.
            this.pressureUnitsComboBox.SelectedIndex = 0;
            // The decimal constructor takes low, mid and high 32-bit parts, a sign and a scale, so
            // 0x93 = 147 at scale 1 gives 14.7. That is the same number written to
            // AtmosphericValue two lines below as a double; keep the two in step when changing
            // either.
            this.atmosphereEdit.Value = new decimal(0x93, 0, 0, false, 1);
            this.temperatureUnitsComboBox.SelectedIndex = 0;
            this.mainFormInstance.PressureUnitsSelectionIndex = 0;
            this.mainFormInstance.TemperatureUnitsSelectionIndex = 0;
            this.mainFormInstance.AtmosphericValue = 14.7;
            // atmosphereValueCheck runs only after both the edit and the main form hold 14.7.
            this.atmosphereValueCheck();
            // The multiplier goes back to 1.0 in the field and is copied into the settings store
            // under settings_atmosphereMultiplier.
            this.pressureUnitsMulitplier = 1.0;
            Properties.Settings.Default.settings_atmosphereMultiplier = this.pressureUnitsMulitplier;
            // The file-format choice resets to the rec radio button. Its four tracking booleans
            // and the main form's FileFormatSelectionIndex of 0 are set alongside, so all three
            // views agree.
            this.setRecRadioButtonCheckedState(true);
            this.recRadioButtonSelected = true;
            this.recOldRadioButtonSelected = false;
            this.txtRadioButtonSelected = false;
            this.csvRadioButtonSelected = false;
            this.mainFormInstance.FileFormatSelectionIndex = 0;
            // The main form's time-filter values are reset only when EnableTimeFilter is true.
            // Otherwise the main form keeps its earlier time format and filter values, while this
            // form's controls already show the defaults. The values 0 and 1 match the numeric
            // edits above unless those fell back to Minimum.
            if (this.mainFormInstance.EnableTimeFilter)
            {
                this.mainFormInstance.TimeFormatSelectionIndex = 0;
                this.mainFormInstance.TimeFilterSelectionIndex = 0;
                this.mainFormInstance.TimeFilterToleranceSecondsValue = 0;
                this.mainFormInstance.TimeFilterSecondsValue = 1;
            }
            // Each property is written only when it is currently true. A property that is already
            // false is left untouched, and no setter call is made.
            if (this.mainFormInstance.EnableDataSmoothing)
            {
                this.mainFormInstance.EnableDataSmoothing = false;
            }
            if (this.mainFormInstance.EncodeDataFile)
            {
                this.mainFormInstance.EncodeDataFile = false;
            }
            // Pressure defaults to full-scale percent and temperature to absolute value. The four
            // tracking booleans are set to match the radio buttons.
            this.setPressureFullScalePercentRadioButtonCheckedState(true);
            this.setPressureAbsoluteValueRadioButtonCheckedState(false);
            this.pressureFullScalePercentRadioButtonSelected = true;
            this.pressureAbsoluteValueRadioButtonSelected = false;
            this.setTemperatureFullScalePercentRadioButtonCheckedState(false);
            this.setTemperatureAbsoluteValueRadioButtonCheckedState(true);
            this.temperatureFullScalePercentRadioButtonSelected = false;
            this.temperatureAbsoluteValueRadioButtonSelected = true;
            // The stored settings are read back through the getters rather than written as
            // literals, so the settings record what the radio buttons actually hold after the set
            // calls.
            Properties.Settings.Default.settings_pressureFullScalePercentage = this.getPressureFullScalePercentRadioButtonCheckedState();
            Properties.Settings.Default.settings_pressureAbsoluteValue = this.getPressureAbsoluteValueRadioButtonCheckedState();
            Properties.Settings.Default.settings_temperatureFullScalePercentage = this.getTemperatureFullScalePercentRadioButtonCheckedState();
            Properties.Settings.Default.settings_temperatureAbsoluteValue = this.getTemperatureAbsoluteValueRadioButtonCheckedState();
            // Both factor checks run after the radio states and their settings are stored.
            this.pressureFactorCheck();
            this.temperatureFactorCheck();
            // Convert.ToDecimal(0.05) yields 0.05m. The settings store then takes each edit's
            // Value as it stands after assignment.
            this.pressureErrorTolleranceEdit.Value = Convert.ToDecimal(0.05);
            this.temperatureErrorTolleranceEdit.Value = new decimal(1);
            Properties.Settings.Default.settings_pressureErrorTollerance = this.pressureErrorTolleranceEdit.Value;
            Properties.Settings.Default.settings_temperatureErrorTollerance = this.temperatureErrorTolleranceEdit.Value;
            // 0x16d is 365. If 365 lies outside the edit's range, the catch sets it to Minimum
            // instead.
            try
            {
                this.calibrationExpiryEdit.Value = new decimal(0x16d);
            }
            catch (ArgumentOutOfRangeException)
            {
                this.calibrationExpiryEdit.Value = this.calibrationExpiryEdit.Minimum;
            }
            // This block runs only for a super user. A user who is not a super user keeps the
            // current quick-panel choices, user level, job-location, tool-history and verification
            // settings.
            if (this.mainFormInstance.SuperUser)
            {
                // Each quick-panel check box and its Properties.Settings.Default key are set to
                // true, so the saved settings and the visible boxes match.
                this.setDeviceInfomationQuickPanelCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_displayDeviceInformationQuickPanel = true;
                this.setMemoryInfomationQuickPanelCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_displayMemoryInformationQuickPanel = true;
                this.setAdvancedCommunicationsCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_advancedCommunications = true;
                this.setDataSamplingQuickPanelCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_displayDataSamplingQuickPanel = true;
                this.setCalibrationsQuickPanelCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_displayCalibrationsQuickPanel = true;
                Properties.Settings.Default.settings_serialNumberQuickPanel = true;
                this.setSerialNumberCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_toolTypeQuickPanel = true;
                this.setToolTypeCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_boardTypeQuickPanel = true;
                this.setBoardTypeCheckBoxCheckedState(true);
                // From here the settings keys and check-box setters are interleaved rather than
                // paired line by line. Every key and box in this run ends true, so the order does
                // not change the result.
                Properties.Settings.Default.settings_pressureRatingQuickPanel = true;
                this.setCalibrationDateCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_calibrationDateQuickPanel = true;
                this.setPressureRatingCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_temperatureRatingQuickPanel = true;
                this.setTemperatureRatingCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_memoryModeQuickPanel = true;
                this.setMemoryModeCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_housingMaterialQuickPanel = true;
                this.setHousingMaterialCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_transducerMaterialQuickPanel = true;
                this.setTransducerMaterialCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_firmwareDateQuickPanel = true;
                this.setFirmwareDateCheckBoxCheckedState(true);
                this.setElapsedTimeCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_elapsedTimeQuickPanel = true;
                this.setDeviceRunTimeCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_deviceRunTimeQuickPanel = true;
                this.setRawPressureCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_rawPressureQuickPanel = true;
                this.setRawTemperatureCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_rawTemperatureQuickPanel = true;
                this.setRealPressureCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_realPressureQuickPanel = true;
                this.setRealTemperatureCheckBoxCheckedState(true);
                Properties.Settings.Default.settings_realTemperatureQuickPanel = true;
                // Selecting index 2 needs at least three items in userLevelComboBox.
                // commitUserLevel then pushes level 2 to the main form and refreshes the access
                // list from it.
                this.userLevelComboBox.SelectedIndex = 2;
                this.commitUserLevel();
                // Job location is turned off, the download form is put into super-user mode, and
                // tool-history writing and device verification are turned on. Each setting is
                // applied to both this form's check box and the main form.
                this.setShowJobLocationCheckBoxCheckedState(false);
                this.mainFormInstance.ShowJobMemoryLocation = false;
                this.mainFormInstance.setDownloadFormSuperUserMode();
                this.setWriteToolHistoryCheckBoxCheckedState(true);
                this.mainFormInstance.EnableWriteToolHistory = true;
                this.setDeviceVerificationCheckBoxCheckedState(true);
                this.mainFormInstance.EnableDeviceVerification = true;
            }
            // This tail runs for every user. Panel and sampling checks come first, then
            // saveSettings persists the store, and only then do the main form's update calls run.
            // The views are therefore refreshed after every default is in place.
            this.mainFormInstance.quickPanelSettings();
            this.deviceInformationCheck();
            this.dataSamplingCheck();
            this.saveSettings();
            this.mainFormInstance.updateDownload();
            this.mainFormInstance.updateToolHistory();
            this.mainFormInstance.updateDiagnostics();
            this.mainFormInstance.updateMain();
            this.mainFormInstance.updateSampling();
            this.mainFormInstance.updateSamplingGraph();
        }

        /// <summary>
        /// From a worker thread, InvokeRequired is true and the method calls itself through
        /// Control.Invoke with the same argument. On the UI thread that second call sees
        /// InvokeRequired as false and sets Visible, so the recursion is at most one level deep.
        /// </summary>
        private void setQuickPanelsPanelVisibleState(bool visible)
        {
            if (this.quickPanelsPanel.InvokeRequired)
            {
                this.quickPanelsPanel.Invoke(new Action<bool>(this.setQuickPanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.quickPanelsPanel.Visible = visible;
            }
        }

        /// <summary>
        /// new object[] { visible } is the argument array Invoke passes to the Action&lt;bool&gt;.
        /// Its single element must be a bool, or Invoke fails when it binds the argument to the
        /// delegate.
        /// </summary>
        private void setAppearancePanelsPanelVisibleState(bool visible)
        {
            if (this.appearancePanel.InvokeRequired)
            {
                this.appearancePanel.Invoke(new Action<bool>(this.setAppearancePanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.appearancePanel.Visible = visible;
            }
        }

        /// <summary>
        /// Hiding a panel also hides every child control it contains. The children keep their own
        /// Visible setting and reappear when the panel is shown again.
        /// </summary>
        private void setFilePanelsPanelVisibleState(bool visible)
        {
            if (this.filePanel.InvokeRequired)
            {
                this.filePanel.Invoke(new Action<bool>(this.setFilePanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.filePanel.Visible = visible;
            }
        }

        /// <summary>
        /// Writing the value the panel already has leaves it as it is, so callers need not check
        /// the current state first.
        /// </summary>
        private void setUnitsPanelsPanelVisibleState(bool visible)
        {
            if (this.unitsPanel.InvokeRequired)
            {
                this.unitsPanel.Invoke(new Action<bool>(this.setUnitsPanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.unitsPanel.Visible = visible;
            }
        }

        /// <summary>
        /// Control.Invoke is synchronous: the calling thread waits until the UI thread has run the
        /// delegate. A caller holding something the UI thread is waiting for will therefore block.
        /// </summary>
        private void setAdvancedPanelsPanelVisibleState(bool visible)
        {
            if (this.advancedPanel.InvokeRequired)
            {
                this.advancedPanel.Invoke(new Action<bool>(this.setAdvancedPanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.advancedPanel.Visible = visible;
            }
        }

        /// <summary>
        /// An exception thrown while the UI thread runs the delegate comes back out of Invoke on
        /// the calling thread. A worker that calls this helper sees that exception itself.
        /// </summary>
        private void setDebugPanelsPanelVisibleState(bool visible)
        {
            if (this.debugPanel.InvokeRequired)
            {
                this.debugPanel.Invoke(new Action<bool>(this.setDebugPanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.debugPanel.Visible = visible;
            }
        }

        /// <summary>
        /// The start-up windows panel uses the same marshal-then-set pattern on the
        /// startUpWindowsPanel control.
        /// </summary>
        private void setStartUpWindowsPanelsPanelVisibleState(bool visible)
        {
            if (this.startUpWindowsPanel.InvokeRequired)
            {
                this.startUpWindowsPanel.Invoke(new Action<bool>(this.setStartUpWindowsPanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.startUpWindowsPanel.Visible = visible;
            }
        }

        /// <summary>
        /// Showing or hiding the user-access panel has no effect on the checked list's item states.
        /// Those are set only through commitUserLevel.
        /// </summary>
        private void setUserAccessPanelsPanelVisibleState(bool visible)
        {
            if (this.userAccessPanel.InvokeRequired)
            {
                this.userAccessPanel.Invoke(new Action<bool>(this.setUserAccessPanelsPanelVisibleState), new object[] { visible });
            }
            else
            {
                this.userAccessPanel.Visible = visible;
            }
        }

        /// <summary>
        /// Enabled set to false leaves the tolerance edit visible but greyed out and closed to
        /// input. Its Value stays readable and settable from code, as setDefaults does.
        /// </summary>
        private void setSecondsTimeFilterToleranceEditEnabledState(bool enabled)
        {
            if (this.secondsTimeFilterToleranceEdit.InvokeRequired)
            {
                this.secondsTimeFilterToleranceEdit.Invoke(new Action<bool>(this.setSecondsTimeFilterToleranceEditEnabledState), new object[] { enabled });
            }
            else
            {
                this.secondsTimeFilterToleranceEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// Visibility is independent of Enabled, so a hidden edit can still be enabled and an
        /// enabled edit can still be hidden. Callers set both when they need a definite state.
        /// </summary>
        private void setSecondsTimeFilterToleranceEditVisibleState(bool visible)
        {
            if (this.secondsTimeFilterToleranceEdit.InvokeRequired)
            {
                this.secondsTimeFilterToleranceEdit.Invoke(new Action<bool>(this.setSecondsTimeFilterToleranceEditVisibleState), new object[] { visible });
            }
            else
            {
                this.secondsTimeFilterToleranceEdit.Visible = visible;
            }
        }

        /// <summary>
        /// This helper changes only the seconds edit's Enabled state. Its Value and range limits
        /// stay as they were.
        /// </summary>
        private void setSecondsTimeFilterEditEnabledState(bool enabled)
        {
            if (this.secondsTimeFilterEdit.InvokeRequired)
            {
                this.secondsTimeFilterEdit.Invoke(new Action<bool>(this.setSecondsTimeFilterEditEnabledState), new object[] { enabled });
            }
            else
            {
                this.secondsTimeFilterEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// Hiding the seconds edit does not reset its Value, so a later setDefaults call or a read
        /// from the edit still sees the last number.
        /// </summary>
        private void setSecondsTimeFilterEditVisibleState(bool visible)
        {
            if (this.secondsTimeFilterEdit.InvokeRequired)
            {
                this.secondsTimeFilterEdit.Invoke(new Action<bool>(this.setSecondsTimeFilterEditVisibleState), new object[] { visible });
            }
            else
            {
                this.secondsTimeFilterEdit.Visible = visible;
            }
        }

        /// <summary>
        /// Each quick-panel check box has an Enabled helper and a Visible helper with the same
        /// marshal-then-set shape. Disabling a box leaves its Checked state as it was, so a
        /// disabled box still reports its check.
        /// </summary>
        private void setSerialNumberCheckBoxEnabledState(bool enabled)
        {
            if (this.serialNumberCheckBox.InvokeRequired)
            {
                this.serialNumberCheckBox.Invoke(new Action<bool>(this.setSerialNumberCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.serialNumberCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// A hidden check box also keeps its Checked state. Visibility alone does not change what
        /// the box reports.
        /// </summary>
        private void setSerialNumberCheckBoxVisibleState(bool visible)
        {
            if (this.serialNumberCheckBox.InvokeRequired)
            {
                this.serialNumberCheckBox.Invoke(new Action<bool>(this.setSerialNumberCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.serialNumberCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// The tool-type box is marshalled the same way. InvokeRequired is asked of the box itself,
        /// which runs on the thread that owns it.
        /// </summary>
        private void setToolTypeCheckBoxEnabledState(bool enabled)
        {
            if (this.toolTypeCheckBox.InvokeRequired)
            {
                this.toolTypeCheckBox.Invoke(new Action<bool>(this.setToolTypeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.toolTypeCheckBox.Enabled = enabled;
            }
        }

        private void setToolTypeCheckBoxVisibleState(bool visible)
        {
            if (this.toolTypeCheckBox.InvokeRequired)
            {
                this.toolTypeCheckBox.Invoke(new Action<bool>(this.setToolTypeCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.toolTypeCheckBox.Visible = visible;
            }
        }

        private void setBoardTypeCheckBoxEnabledState(bool enabled)
        {
            if (this.boardTypeCheckBox.InvokeRequired)
            {
                this.boardTypeCheckBox.Invoke(new Action<bool>(this.setBoardTypeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.boardTypeCheckBox.Enabled = enabled;
            }
        }

        private void setBoardTypeCheckBoxVisibleState(bool visible)
        {
            if (this.boardTypeCheckBox.InvokeRequired)
            {
                this.boardTypeCheckBox.Invoke(new Action<bool>(this.setBoardTypeCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.boardTypeCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Used together, the Enabled and Visible helpers give three states: shown and usable,
        /// shown but greyed, or hidden.
        /// </summary>
        private void setCalibrationDateCheckBoxEnabledState(bool enabled)
        {
            if (this.calibrationDateCheckBox.InvokeRequired)
            {
                this.calibrationDateCheckBox.Invoke(new Action<bool>(this.setCalibrationDateCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.calibrationDateCheckBox.Enabled = enabled;
            }
        }

        private void setCalibrationDateCheckBoxVisibleState(bool visible)
        {
            if (this.calibrationDateCheckBox.InvokeRequired)
            {
                this.calibrationDateCheckBox.Invoke(new Action<bool>(this.setCalibrationDateCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.calibrationDateCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// The argument array again holds the single bool passed on by Invoke.
        /// </summary>
        private void setPressureRatingCheckBoxEnabledState(bool enabled)
        {
            if (this.pressureRatingCheckBox.InvokeRequired)
            {
                this.pressureRatingCheckBox.Invoke(new Action<bool>(this.setPressureRatingCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.pressureRatingCheckBox.Enabled = enabled;
            }
        }

        private void setPressureRatingCheckBoxVisibleState(bool visible)
        {
            if (this.pressureRatingCheckBox.InvokeRequired)
            {
                this.pressureRatingCheckBox.Invoke(new Action<bool>(this.setPressureRatingCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.pressureRatingCheckBox.Visible = visible;
            }
        }

        private void setTemperatureRatingCheckBoxEnabledState(bool enabled)
        {
            if (this.temperatureRatingCheckBox.InvokeRequired)
            {
                this.temperatureRatingCheckBox.Invoke(new Action<bool>(this.setTemperatureRatingCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.temperatureRatingCheckBox.Enabled = enabled;
            }
        }

        private void setTemperatureRatingCheckBoxVisibleState(bool visible)
        {
            if (this.temperatureRatingCheckBox.InvokeRequired)
            {
                this.temperatureRatingCheckBox.Invoke(new Action<bool>(this.setTemperatureRatingCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.temperatureRatingCheckBox.Visible = visible;
            }
        }

        private void setHousingMaterialCheckBoxEnabledState(bool enabled)
        {
            if (this.housingMaterialCheckBox.InvokeRequired)
            {
                this.housingMaterialCheckBox.Invoke(new Action<bool>(this.setHousingMaterialCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.housingMaterialCheckBox.Enabled = enabled;
            }
        }

        private void setHousingMaterialCheckBoxVisibleState(bool visible)
        {
            if (this.housingMaterialCheckBox.InvokeRequired)
            {
                this.housingMaterialCheckBox.Invoke(new Action<bool>(this.setHousingMaterialCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.housingMaterialCheckBox.Visible = visible;
            }
        }

        private void setTransducerMaterialCheckBoxEnabledState(bool enabled)
        {
            if (this.transducerMaterialCheckBox.InvokeRequired)
            {
                this.transducerMaterialCheckBox.Invoke(new Action<bool>(this.setTransducerMaterialCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.transducerMaterialCheckBox.Enabled = enabled;
            }
        }

        private void setTransducerMaterialCheckBoxVisibleState(bool visible)
        {
            if (this.transducerMaterialCheckBox.InvokeRequired)
            {
                this.transducerMaterialCheckBox.Invoke(new Action<bool>(this.setTransducerMaterialCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.transducerMaterialCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Invoke returns only after the UI thread has applied the firmware-date change, so code
        /// after the call sees the new Enabled value.
        /// </summary>
        private void setFirmwareDateCheckBoxEnabledState(bool enabled)
        {
            if (this.firmwareDateCheckBox.InvokeRequired)
            {
                this.firmwareDateCheckBox.Invoke(new Action<bool>(this.setFirmwareDateCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.firmwareDateCheckBox.Enabled = enabled;
            }
        }

        private void setFirmwareDateCheckBoxVisibleState(bool visible)
        {
            if (this.firmwareDateCheckBox.InvokeRequired)
            {
                this.firmwareDateCheckBox.Invoke(new Action<bool>(this.setFirmwareDateCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.firmwareDateCheckBox.Visible = visible;
            }
        }

        private void setMemoryModeCheckBoxEnabledState(bool enabled)
        {
            if (this.memoryModeCheckBox.InvokeRequired)
            {
                this.memoryModeCheckBox.Invoke(new Action<bool>(this.setMemoryModeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.memoryModeCheckBox.Enabled = enabled;
            }
        }

        private void setMemoryModeCheckBoxVisibleState(bool visible)
        {
            if (this.memoryModeCheckBox.InvokeRequired)
            {
                this.memoryModeCheckBox.Invoke(new Action<bool>(this.setMemoryModeCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.memoryModeCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// The elapsed-time check box here is separate from the elapsed-time radio button that
        /// setDefaults selects. Changing one does not change the other.
        /// </summary>
        private void setElapsedTimeCheckBoxEnabledState(bool enabled)
        {
            if (this.elapsedTimeCheckBox.InvokeRequired)
            {
                this.elapsedTimeCheckBox.Invoke(new Action<bool>(this.setElapsedTimeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.elapsedTimeCheckBox.Enabled = enabled;
            }
        }

        private void setElapsedTimeCheckBoxVisibleState(bool visible)
        {
            if (this.elapsedTimeCheckBox.InvokeRequired)
            {
                this.elapsedTimeCheckBox.Invoke(new Action<bool>(this.setElapsedTimeCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.elapsedTimeCheckBox.Visible = visible;
            }
        }

        private void setDeviceRunTimeCheckBoxEnabledState(bool enabled)
        {
            if (this.deviceRunTimeCheckBox.InvokeRequired)
            {
                this.deviceRunTimeCheckBox.Invoke(new Action<bool>(this.setDeviceRunTimeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.deviceRunTimeCheckBox.Enabled = enabled;
            }
        }

        private void setDeviceRunTimeCheckBoxVisibleState(bool visible)
        {
            if (this.deviceRunTimeCheckBox.InvokeRequired)
            {
                this.deviceRunTimeCheckBox.Invoke(new Action<bool>(this.setDeviceRunTimeCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.deviceRunTimeCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// The raw pressure and raw temperature boxes each have their own pair of helpers, so one
        /// can be greyed out while the other stays usable.
        /// </summary>
        private void setRawPressureCheckBoxEnabledState(bool enabled)
        {
            if (this.rawPressureCheckBox.InvokeRequired)
            {
                this.rawPressureCheckBox.Invoke(new Action<bool>(this.setRawPressureCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.rawPressureCheckBox.Enabled = enabled;
            }
        }

        private void setRawPressureCheckBoxVisibleState(bool visible)
        {
            if (this.rawPressureCheckBox.InvokeRequired)
            {
                this.rawPressureCheckBox.Invoke(new Action<bool>(this.setRawPressureCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.rawPressureCheckBox.Visible = visible;
            }
        }

        private void setRawTemperatureCheckBoxEnabledState(bool enabled)
        {
            if (this.rawTemperatureCheckBox.InvokeRequired)
            {
                this.rawTemperatureCheckBox.Invoke(new Action<bool>(this.setRawTemperatureCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.rawTemperatureCheckBox.Enabled = enabled;
            }
        }

        private void setRawTemperatureCheckBoxVisibleState(bool visible)
        {
            if (this.rawTemperatureCheckBox.InvokeRequired)
            {
                this.rawTemperatureCheckBox.Invoke(new Action<bool>(this.setRawTemperatureCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.rawTemperatureCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// The real pressure and raw pressure boxes are separate controls. Changing one leaves the
        /// other as it was.
        /// </summary>
        private void setRealPressureCheckBoxEnabledState(bool enabled)
        {
            if (this.realPressureCheckBox.InvokeRequired)
            {
                this.realPressureCheckBox.Invoke(new Action<bool>(this.setRealPressureCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.realPressureCheckBox.Enabled = enabled;
            }
        }

        private void setRealPressureCheckBoxVisibleState(bool visible)
        {
            if (this.realPressureCheckBox.InvokeRequired)
            {
                this.realPressureCheckBox.Invoke(new Action<bool>(this.setRealPressureCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.realPressureCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// This last helper follows the same pattern as the others. Marshal the call when off the
        /// UI thread, otherwise set Enabled on realTemperatureCheckBox directly.
        /// </summary>
        private void setRealTemperatureCheckBoxEnabledState(bool enabled)
        {
            if (this.realTemperatureCheckBox.InvokeRequired)
            {
                this.realTemperatureCheckBox.Invoke(new Action<bool>(this.setRealTemperatureCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.realTemperatureCheckBox.Enabled = enabled;
            }
        }
    }
}
