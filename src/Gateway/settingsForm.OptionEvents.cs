/*
 * Handles the settings form's option controls. Most handlers copy a control's new value into
 * properties on mainFormInstance and then ask that instance to redraw the affected views. The
 * quick-panel and startup checkboxes instead write their state straight into the application's
 * saved settings and then call quickPanelSettings. The radio-button helpers at the top read or
 * write a button's Checked state from any thread by moving the call onto the control's UI thread.
 * The click handlers for pairs and triples of radio buttons use the form's per-button "Selected"
 * flags, so a click on a button that is already selected does nothing. The time-filter handlers
 * convert between a minutes view and a seconds view of the same stored values.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

namespace Gateway
{
    //----------------------------------------------------------------------------------------settingsForm
    public partial class settingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the pressure full-scale-percent radio button safely from any thread. From a worker
        /// thread, InvokeRequired is true, so the method calls itself again through Invoke on the
        /// control's thread and waits for it. That second call sees InvokeRequired as false and
        /// returns Checked directly. Invoke returns the result boxed as object, which the cast
        /// turns back into bool.
        /// </summary>
        private bool getPressureFullScalePercentRadioButtonCheckedState()
        {
            if (pressureFullScalePercentRadioButton.InvokeRequired)
            {
                return (bool)(pressureFullScalePercentRadioButton.Invoke(new Func<bool>(getPressureFullScalePercentRadioButtonCheckedState)));
            }
            else
            {
                return pressureFullScalePercentRadioButton.Checked;
            }
        }

        /// <summary>
        /// Sets the pressure absolute-value radio button from any thread. Off the UI thread it
        /// re-enters itself through Invoke and passes isChecked along, so the assignment to Checked
        /// always happens on the thread that owns the control.
        /// </summary>
        private void setPressureAbsoluteValueRadioButtonCheckedState(bool isChecked)
        {
            if (pressureAbsoluteValueRadioButton.InvokeRequired)
            {
                pressureAbsoluteValueRadioButton.Invoke(new Action<bool>(setPressureAbsoluteValueRadioButtonCheckedState), isChecked);
            }
            else
            {
                pressureAbsoluteValueRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// Thread-safe read of the pressure absolute-value radio button, using the same
        /// re-invoke-then-read pattern as the full-scale getter.
        /// </summary>
        private bool getPressureAbsoluteValueRadioButtonCheckedState()
        {
            if (pressureAbsoluteValueRadioButton.InvokeRequired)
            {
                return (bool)(pressureAbsoluteValueRadioButton.Invoke(new Func<bool>(getPressureAbsoluteValueRadioButtonCheckedState)));
            }
            else
            {
                return pressureAbsoluteValueRadioButton.Checked;
            }
        }

        /// <summary>
        /// Thread-safe write of the temperature full-scale-percent radio button. A call from a
        /// worker thread is marshalled to the UI thread with isChecked as its argument.
        /// </summary>
        private void setTemperatureFullScalePercentRadioButtonCheckedState(bool isChecked)
        {
            if (temperatureFullScalePercentRadioButton.InvokeRequired)
            {
                temperatureFullScalePercentRadioButton.Invoke(new Action<bool>(setTemperatureFullScalePercentRadioButtonCheckedState), isChecked);
            }
            else
            {
                temperatureFullScalePercentRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// Thread-safe read of the temperature full-scale-percent radio button. The bool comes back
        /// boxed from Invoke when the call was marshalled.
        /// </summary>
        private bool getTemperatureFullScalePercentRadioButtonCheckedState()
        {
            if (temperatureFullScalePercentRadioButton.InvokeRequired)
            {
                return (bool)(temperatureFullScalePercentRadioButton.Invoke(new Func<bool>(getTemperatureFullScalePercentRadioButtonCheckedState)));
            }
            else
            {
                return temperatureFullScalePercentRadioButton.Checked;
            }
        }

        /// <summary>
        /// Thread-safe write of the temperature absolute-value radio button, following the same
        /// pattern as the other setters.
        /// </summary>
        private void setTemperatureAbsoluteValueRadioButtonCheckedState(bool isChecked)
        {
            if (temperatureAbsoluteValueRadioButton.InvokeRequired)
            {
                temperatureAbsoluteValueRadioButton.Invoke(new Action<bool>(setTemperatureAbsoluteValueRadioButtonCheckedState), isChecked);
            }
            else
            {
                temperatureAbsoluteValueRadioButton.Checked = isChecked;
            }
        }


        /// <summary>
        /// Thread-safe read of the temperature absolute-value radio button.
        /// </summary>
        private bool getTemperatureAbsoluteValueRadioButtonCheckedState()
        {
            if (temperatureAbsoluteValueRadioButton.InvokeRequired)
            {
                return (bool)(temperatureAbsoluteValueRadioButton.Invoke(new Func<bool>(getTemperatureAbsoluteValueRadioButtonCheckedState)));
            }
            else
            {
                return temperatureAbsoluteValueRadioButton.Checked;
            }
        }

        /// <summary>
        /// Every way of closing the form passes through here, including okBtn_Click calling Close.
        /// Settings are saved first, then the main form is told the settings form is closing.
        /// </summary>
        private void settingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeSettingsForm();
        }

        /// <summary>
        /// Choosing another entry in the settings list redraws the option controls for that entry.
        /// </summary>
        private void settingslistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            displaySettings();
        }

        /// <summary>
        /// The new filter mode is stored on the main form before the switch. This matters because
        /// the ValueChanged handlers that fire when the switch assigns edit values read the combo's
        /// SelectedIndex, and they must convert using the new mode.
        /// </summary>
        private void timeFilterSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainFormInstance.TimeFilterSelectionIndex = timeFilterSelectComboBox.SelectedIndex;

            // Index 0 leaves both edits alone. Index 1 shows the values in minutes. Index 2 shows
            // them in seconds.
            switch (timeFilterSelectComboBox.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    // The edit still holds seconds here, so dividing by 60 and rounding gives
                    // whole minutes. Math.Round on a decimal with no mode rounds halves to even.
                    // For example, 150 s gives 2.5, which rounds to 2, while 90 s gives 1.5, which
                    // also rounds to 2.
                    decimal minutes = Math.Round((secondsTimeFilterEdit.Value / 60), 0);
                    decimal toleranceMinutes = Math.Round((secondsTimeFilterToleranceEdit.Value / 60), 0);
                    // The value is clamped to the edit's Minimum and Maximum before it is
                    // assigned, because a NumericUpDown throws ArgumentOutOfRangeException for a
                    // Value outside that range. Assigning Value fires
                    // secondsTimeFilterEdit_ValueChanged, which writes minutes × 60 back to
                    // TimeFilterSecondsValue. So 150 s is stored as 120 s after switching to
                    // minutes.
                    if (minutes < secondsTimeFilterEdit.Minimum)
                    {
                        secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Minimum;
                    }
                    else if (minutes > secondsTimeFilterEdit.Maximum)
                    {
                        secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Maximum;
                    }
                    else
                    {
                        secondsTimeFilterEdit.Value = minutes;
                    }

                    // The tolerance is clamped the same way. Its ValueChanged handler likewise
                    // stores the rounded minutes × 60 as the tolerance in seconds.
                    if (toleranceMinutes < secondsTimeFilterToleranceEdit.Minimum)
                    {
                        secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Minimum;
                    }
                    else if (toleranceMinutes > secondsTimeFilterToleranceEdit.Maximum)
                    {
                        secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Maximum;
                    }
                    else
                    {
                        secondsTimeFilterToleranceEdit.Value = toleranceMinutes;
                    }

                    break;
                case 2:
                    // In seconds mode the edit is refilled from the main form's stored seconds,
                    // not from the edit's current contents, and clamped to the edit's range. The
                    // value's own ValueChanged handler then stores it back unchanged, unless
                    // clamping altered it.
                    if ((Decimal)mainFormInstance.TimeFilterSecondsValue < secondsTimeFilterEdit.Minimum)
                    {
                        secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Minimum;
                    }
                    else if ((Decimal)mainFormInstance.TimeFilterSecondsValue > secondsTimeFilterEdit.Maximum)
                    {
                        secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Maximum;
                    }
                    else
                    {
                        secondsTimeFilterEdit.Value = (Decimal)mainFormInstance.TimeFilterSecondsValue;
                    }

                    // The tolerance is restored from the main form's stored tolerance seconds with
                    // the same clamping.
                    if ((Decimal)mainFormInstance.TimeFilterToleranceSecondsValue < secondsTimeFilterToleranceEdit.Minimum)
                    {
                        secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Minimum;
                    }
                    else if ((Decimal)mainFormInstance.TimeFilterToleranceSecondsValue > secondsTimeFilterToleranceEdit.Maximum)
                    {
                        secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Maximum;
                    }
                    else
                    {
                        secondsTimeFilterToleranceEdit.Value = (Decimal)mainFormInstance.TimeFilterToleranceSecondsValue;
                    }
                    break;
            }
            // Runs after both edits hold values in the new unit, so the check sees the final
            // state.
            timeFilterCheck();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item, not when SelectedIndex
        /// is set in code. The atmospheric value is re-read from atmosphereEdit alongside the new
        /// unit index, and atmosphereValueCheck runs before any view refreshes. Every dependent
        /// window is then redrawn in the new units.
        /// </summary>
        private void pressureUnitsComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mainFormInstance.PressureUnitsSelectionIndex = pressureUnitsComboBox.SelectedIndex;
            mainFormInstance.AtmosphericValue = Convert.ToDouble(atmosphereEdit.Value);
            atmosphereValueCheck();
            mainFormInstance.updateMain();
            mainFormInstance.updateDownload();
            mainFormInstance.updateProgram_Units();
            mainFormInstance.updateToolHistory();
            mainFormInstance.updateDiagnostics();
            mainFormInstance.updateSampling();
            mainFormInstance.updateSamplingGraph();
        }

        /// <summary>
        /// Closing here goes through settingsForm_FormClosing, which saves the settings.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns the three time-format radio buttons into the main form's TimeFormatSelectionIndex:
        /// elapsed time gives 0, real time gives 1, and both together give 2. If none reads as
        /// checked, the index falls back to 0.
        /// </summary>
        private void timeFormatClick()
        {
            if (getElapsedTimeRadioButtonCheckedState())
            {
                mainFormInstance.TimeFormatSelectionIndex = 0;
            }
            else if (getRealTimeRadioButtonCheckedState())
            {
                mainFormInstance.TimeFormatSelectionIndex = 1;
            }
            else if (getRealAndElapsedTimeRadioButtonCheckedState())
            {
                mainFormInstance.TimeFormatSelectionIndex = 2;
            }
            else
            {
                mainFormInstance.TimeFormatSelectionIndex = 0;
            }
        }

        /// <summary>
        /// The Selected flags stop a click on the already-chosen format from recomputing the index.
        /// After recording the choice, the three flags are set so exactly one of them is true.
        /// </summary>
        private void elapsedTimeRadioButton_Click(object sender, EventArgs e)
        {
            if (!elapsedTimeRadioButtonSelected)
            {
                timeFormatClick();
                elapsedTimeRadioButtonSelected = true;
                realTimeRadioButtonSelected = false;
                realAndElapsedTimeRadioButtonSelected = false;
            }
        }

        /// <summary>
        /// Same guard as the elapsed-time button. Only a change to real time updates the main
        /// form's format index and the flags.
        /// </summary>
        private void realTimeRadioButton_Click(object sender, EventArgs e)
        {
            if (!realTimeRadioButtonSelected)
            {
                timeFormatClick();
                elapsedTimeRadioButtonSelected = false;
                realTimeRadioButtonSelected = true;
                realAndElapsedTimeRadioButtonSelected = false;
            }
        }

        /// <summary>
        /// Same guard for the combined real-and-elapsed format. Its flag becomes the only one set.
        /// </summary>
        private void realAndElapsedTimeRadioButton_Click(object sender, EventArgs e)
        {
            if (!realAndElapsedTimeRadioButtonSelected)
            {
                timeFormatClick();
                elapsedTimeRadioButtonSelected = false;
                realTimeRadioButtonSelected = false;
                realAndElapsedTimeRadioButtonSelected = true;
            }
        }

        /// <summary>
        /// The edit's decimal value is converted to an unsigned integer; Convert rounds a
        /// fractional value to the nearest even whole number. Only the views that display formatted
        /// readings are redrawn. The program-units and diagnostics refreshes are not called here.
        /// </summary>
        private void decimalPlacesEdit_ValueChanged(object sender, EventArgs e)
        {
            mainFormInstance.DecimalPlaces = Convert.ToUInt32(decimalPlacesEdit.Value);
            mainFormInstance.updateMain();
            mainFormInstance.updateDownload();
            mainFormInstance.updateToolHistory();
            mainFormInstance.updateSampling();
            mainFormInstance.updateSamplingGraph();
        }

        /// <summary>
        /// Converts the displayed value back to seconds for storage. In minutes mode (index 1), 3
        /// becomes 180. In seconds mode (index 2), the value is stored as shown. In mode 0, nothing
        /// is stored.
        /// </summary>
        private void secondsTimeFilterEdit_ValueChanged(object sender, EventArgs e)
        {
            switch (timeFilterSelectComboBox.SelectedIndex)
            {
                case 0:
                    // no mins or secs
                    break;
                case 1:
                    mainFormInstance.TimeFilterSecondsValue = Convert.ToInt32(secondsTimeFilterEdit.Value * 60);
                    break;
                case 2:
                    mainFormInstance.TimeFilterSecondsValue = Convert.ToInt32(secondsTimeFilterEdit.Value);
                    break;
            }
        }

        /// <summary>
        /// Handles the tolerance the same way as the filter value. The main form always keeps the
        /// tolerance in seconds, whatever unit the edit is showing.
        /// </summary>
        private void secondsTimeFilterToleranceEdit_ValueChanged(object sender, EventArgs e)
        {
            switch (timeFilterSelectComboBox.SelectedIndex)
            {
                case 0:
                    // no mins or secs
                    break;
                case 1:
                    mainFormInstance.TimeFilterToleranceSecondsValue = Convert.ToInt32(secondsTimeFilterToleranceEdit.Value * 60);
                    break;
                case 2:
                    mainFormInstance.TimeFilterToleranceSecondsValue = Convert.ToInt32(secondsTimeFilterToleranceEdit.Value);
                    break;
            }
        }

        /// <summary>
        /// Stores the new temperature unit and redraws every dependent view. Unlike the pressure
        /// handler, there is no atmospheric step. Like that handler, it fires only on a choice made
        /// by the user.
        /// </summary>
        private void temperatureUnitsComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mainFormInstance.TemperatureUnitsSelectionIndex = temperatureUnitsComboBox.SelectedIndex;
            mainFormInstance.updateDownload();
            mainFormInstance.updateProgram_Units();
            mainFormInstance.updateToolHistory();
            mainFormInstance.updateDiagnostics();
            mainFormInstance.updateMain();
            mainFormInstance.updateSampling();
            mainFormInstance.updateSamplingGraph();
        }

        /// <summary>
        /// The click takes effect only while the main data-smoothing access function is on.
        /// Otherwise the checkbox state is not passed to the main form.
        /// </summary>
        private void dataSmoothingCheckBox_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableMainDataSmoothing)
            {
                mainFormInstance.setEnableSmoothing(getDataSmoothingCheckBoxCheckedState());
            }
        }

        /// <summary>
        /// The encode-data-file choice reaches the main form only while the EnableEncodeDataFile
        /// access function is set.
        /// </summary>
        private void encodeDataFileCheckBox_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableEncodeDataFile)
            {
                mainFormInstance.EncodeDataFile = getEncodeDataFileCheckBoxCheckedState();
            }
        }

        /// <summary>
        /// Resets the form's options through setDefaults.
        /// </summary>
        private void setDefaultsBtn_Click(object sender, EventArgs e)
        {
            setDefaults();
        }

        /// <summary>
        /// Passes the request straight to the main form's formatFlash. The settings form does no
        /// confirmation or state change of its own.
        /// </summary>
        private void formatBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.formatFlash();
        }

        /// <summary>
        /// Stores the state of the communication window checkbox as the debug window flag, then
        /// asks the main form to show the debug window based on that flag.
        /// </summary>
        private void debugWindowCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.EnableDebugWindow = getCommunicationWindowCheckBoxCheckedState();
            mainFormInstance.showDebugWindow();
        }

        /// <summary>
        /// The flag is stored before setDownloadFormSuperUserMode runs, so the download form sees
        /// the new value.
        /// </summary>
        private void showJobLocationCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.ShowJobMemoryLocation = getShowJobLocationCheckBoxCheckedState();
            mainFormInstance.setDownloadFormSuperUserMode();
        }

        /// <summary>
        /// Stores the tool history write option directly. No view is refreshed.
        /// </summary>
        private void writeToolHistoryCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.EnableWriteToolHistory = getWriteToolHistoryCheckBoxCheckedState();
        }

        /// <summary>
        /// Stores the device verification option directly on the main form.
        /// </summary>
        private void deviceVerificationCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.EnableDeviceVerification = getDeviceVerificationCheckBoxCheckedState();
        }

        /// <summary>
        /// Quick-panel handlers follow one pattern: assign the named user setting, call Save to
        /// persist it, and swallow any exception so that a failed save still lets
        /// quickPanelSettings redraw the panel. This one also runs deviceInformationCheck to update
        /// the controls that depend on the device-information panel.
        /// </summary>
        private void deviceInfomationQuickPanelCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_displayDeviceInformationQuickPanel = getDeviceInfomationQuickPanelCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
            deviceInformationCheck();
        }

        /// <summary>
        /// The memory-information panel follows the same persist-then-refresh pattern, without any
        /// extra dependent check.
        /// </summary>
        private void memoryInfomationQuickPanelCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_displayMemoryInformationQuickPanel = getMemoryInfomationQuickPanelCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// After saving and refreshing, dataSamplingCheck updates the controls that depend on the
        /// data-sampling panel.
        /// </summary>
        private void dataSamplingQuickPanelCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_displayDataSamplingQuickPanel = getDataSamplingQuickPanelCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
            dataSamplingCheck();
        }

        /// <summary>
        /// Persists the calibrations panel choice, then redraws the quick panel.
        /// </summary>
        private void calibrationsQuickPanelCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_displayCalibrationsQuickPanel = getCalibrationsQuickPanelCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// From here on, each checkbox saves the flag for one quick-panel field in its own setting,
        /// then redraws the panel.
        /// </summary>
        private void serialNumberCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_serialNumberQuickPanel = getSerialNumberCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the tool-type field flag, then redraws the panel.
        /// </summary>
        private void toolTypeCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_toolTypeQuickPanel = getToolTypeCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the board-type field flag, then redraws the panel.
        /// </summary>
        private void boardTypeCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_boardTypeQuickPanel = getBoardTypeCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the calibration-date field flag, then redraws the panel.
        /// </summary>
        private void calibrationDateCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_calibrationDateQuickPanel = getCalibrationDateCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the pressure-rating field flag, then redraws the panel.
        /// </summary>
        private void pressureRatingCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_pressureRatingQuickPanel = getPressureRatingCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the temperature-rating field flag, then redraws the panel.
        /// </summary>
        private void temperatureRatingCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_temperatureRatingQuickPanel = getTemperatureRatingCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the housing-material field flag, then redraws the panel.
        /// </summary>
        private void housingMaterialCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_housingMaterialQuickPanel = getHousingMaterialCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the transducer-material field flag, then redraws the panel.
        /// </summary>
        private void transducerMaterialCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_transducerMaterialQuickPanel = getTransducerMaterialCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the firmware-date field flag, then redraws the panel.
        /// </summary>
        private void firmwareDateCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_firmwareDateQuickPanel = getFirmwareDateCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the memory-mode field flag, then redraws the panel.
        /// </summary>
        private void memoryModeCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_memoryModeQuickPanel = getMemoryModeCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the elapsed-time field flag, then redraws the panel.
        /// </summary>
        private void elapsedTimeCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_elapsedTimeQuickPanel = getElapsedTimeCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the device run-time field flag, then redraws the panel.
        /// </summary>
        private void deviceRunTimeCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_deviceRunTimeQuickPanel = getDeviceRunTimeCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the raw-pressure field flag, then redraws the panel.
        /// </summary>
        private void rawPressureCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_rawPressureQuickPanel = getRawPressureCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the raw-temperature field flag, then redraws the panel.
        /// </summary>
        private void rawTemperatureCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_rawTemperatureQuickPanel = getRawTemperatureCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the real-pressure field flag, then redraws the panel.
        /// </summary>
        private void realPressureCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_realPressureQuickPanel = getRealPressureCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Saves the real-temperature field flag, then redraws the panel.
        /// </summary>
        private void realTemperatureCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_realTemperatureQuickPanel = getRealTemperatureCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// The startup checkboxes each save their state in a separate settings_…FormOpen setting,
        /// one per window. Each then calls quickPanelSettings, as the panel handlers do.
        /// </summary>
        private void deviceInformationStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_deviceInfoFormOpen = getDeviceInformationStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the download window's startup flag.
        /// </summary>
        private void downloadStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_downloadFormOpen = getDownloadStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the program window's startup flag.
        /// </summary>
        private void programStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_programFormOpen = getProgramStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the calibrations window's startup flag.
        /// </summary>
        private void calibrationsStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_calibrationsFormOpen = getCalibrationsStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the sampling window's startup flag.
        /// </summary>
        private void samplingStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_samplingFormOpen = getSamplingStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the sampling graph window's startup flag.
        /// </summary>
        private void graphStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_samplingGraphFormOpen = getGraphStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the diagnostics window's startup flag.
        /// </summary>
        private void diagnosticsStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_diagnosticsFormOpen = getDiagnosticsStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the tool history window's startup flag.
        /// </summary>
        private void toolHistoryStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_toolHistoryFormOpen = getToolHistoryStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the debug window's startup flag.
        /// </summary>
        private void debugStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_debugFormOpen = getDebugStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the battery calculator window's startup flag.
        /// </summary>
        private void batteryCalculatorStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_batteryCalculatorFormOpen = getBatteryCalculatorStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the unit converter window's startup flag.
        /// </summary>
        private void unitConverterStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_unitConverterFormOpen = getUnitConverterStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// Persists the settings window's own startup flag.
        /// </summary>
        private void settingsStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_settingsFormOpen = getSettingsStartupCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// The combo index is stored as is, but applyTheme receives it minus one. Combo entry 1
        /// becomes theme 0, and entry 0 is passed as -1.
        /// </summary>
        private void themeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mainFormInstance.ThemeSelectionIndex = themeComboBox.SelectedIndex;
            mainFormInstance.applyTheme((themeComboBox.SelectedIndex - 1));
        }

        /// <summary>
        /// When the pressure tolerance mode changes, pressureFactorCheck runs first so that
        /// diagnostics and tool history are redrawn under the new mode. The flags then record which
        /// button is selected, so a repeat click is ignored.
        /// </summary>
        private void pressureFullScalePercentRadioButton_Click(object sender, EventArgs e)
        {
            if (!pressureFullScalePercentRadioButtonSelected)
            {
                pressureFactorCheck();
                mainFormInstance.updateDiagnostics();
                mainFormInstance.updateToolHistory();
                pressureFullScalePercentRadioButtonSelected = true;
                pressureAbsoluteValueRadioButtonSelected = false;
            }
        }

        /// <summary>
        /// Mirrors the full-scale handler. Only a switch to absolute values triggers the check and
        /// the refreshes.
        /// </summary>
        private void pressureAbsoluteValueRadioButton_Click(object sender, EventArgs e)
        {
            if (!pressureAbsoluteValueRadioButtonSelected)
            {
                pressureFactorCheck();
                mainFormInstance.updateDiagnostics();
                mainFormInstance.updateToolHistory();
                pressureFullScalePercentRadioButtonSelected = false;
                pressureAbsoluteValueRadioButtonSelected = true;
            }
        }

        /// <summary>
        /// Temperature counterpart of the pressure mode switch. temperatureFactorCheck runs before
        /// the two views are redrawn.
        /// </summary>
        private void temperatureFullScalePercentRadioButton_Click(object sender, EventArgs e)
        {
            if (!temperatureFullScalePercentRadioButtonSelected)
            {
                temperatureFactorCheck();
                mainFormInstance.updateDiagnostics();
                mainFormInstance.updateToolHistory();
                temperatureFullScalePercentRadioButtonSelected = true;
                temperatureAbsoluteValueRadioButtonSelected = false;
            }
        }

        /// <summary>
        /// Selects absolute temperature tolerance. A repeated click on this button is ignored by
        /// the flag guard.
        /// </summary>
        private void temperatureAbsoluteValueRadioButton_Click(object sender, EventArgs e)
        {
            if (!temperatureAbsoluteValueRadioButtonSelected)
            {
                temperatureFactorCheck();
                mainFormInstance.updateDiagnostics();
                mainFormInstance.updateToolHistory();
                temperatureFullScalePercentRadioButtonSelected = false;
                temperatureAbsoluteValueRadioButtonSelected = true;
            }
        }

        /// <summary>
        /// Every step of the edit pushes the new tolerance into the main form and redraws
        /// diagnostics and tool history. No rounding or unit conversion is applied.
        /// </summary>
        private void pressureErrorTolleranceEdit_ValueChanged(object sender, EventArgs e)
        {
            mainFormInstance.PressureToleranceFactor = pressureErrorTolleranceEdit.Value;
            mainFormInstance.updateDiagnostics();
            mainFormInstance.updateToolHistory();
        }

        /// <summary>
        /// Temperature tolerance is pushed and redrawn the same way as pressure.
        /// </summary>
        private void temperatureErrorTolleranceEdit_ValueChanged(object sender, EventArgs e)
        {
            mainFormInstance.TemperatureToleranceFactor = temperatureErrorTolleranceEdit.Value;
            mainFormInstance.updateDiagnostics();
            mainFormInstance.updateToolHistory();
        }

        /// <summary>
        /// The flag is stored before applyFont so that the font is rebuilt with the new bold
        /// setting.
        /// </summary>
        private void boldFontCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.EnableBoldFont = getBoldFontCheckBoxCheckedState();
            mainFormInstance.applyFont();
        }

        /// <summary>
        /// toolbarStyleCheck runs before the flag is stored. The toolbar is then rebuilt with the
        /// main form's current style index, so only the expanded or compact choice changes.
        /// </summary>
        private void expandToolbarCheckBox_Click(object sender, EventArgs e)
        {
            toolbarStyleCheck();
            mainFormInstance.UseExpandedToolBar = getExpandToolbarCheckBoxCheckedState();
            mainFormInstance.initializeMainToolbar(mainFormInstance.ToolbarStyleIndex);
        }

        /// <summary>
        /// Uses the same save-and-refresh pattern as the quick-panel checkboxes, for the advanced
        /// communications option.
        /// </summary>
        private void advancedCommunicationsCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Gateway.Properties.Settings.Default.settings_advancedCommunications = getAdvancedCommunicationsCheckBoxCheckedState();
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
            mainFormInstance.quickPanelSettings();
        }

        /// <summary>
        /// The setting is assigned without calling Save here. It is written out the next time Save
        /// is called on Settings.Default. The same day count also goes to the main form before
        /// diagnostics are redrawn.
        /// </summary>
        private void calibrationExpiryEdit_ValueChanged(object sender, EventArgs e)
        {
            Gateway.Properties.Settings.Default.settings_calibrationExpirationDays = Convert.ToInt32(calibrationExpiryEdit.Value);
            mainFormInstance.CalibrationExpirationDays = Convert.ToInt32(calibrationExpiryEdit.Value);
            mainFormInstance.updateDiagnostics();
        }

        /// <summary>
        /// customLogoCheck runs before the flag is stored and the logo is reapplied on the main
        /// form.
        /// </summary>
        private void useCustomLogoCheckBox_Click(object sender, EventArgs e)
        {
            customLogoCheck();
            mainFormInstance.UseCustomLogo = getUseCustomLogoCheckBoxCheckedState();
            mainFormInstance.applyApplicationLogo();
        }

        /// <summary>
        /// The selections of six list and combo controls are captured before setLanguage and
        /// reassigned afterwards, so these controls show the same choices in the new language.
        /// Setting SelectedIndex in code does not raise SelectionChangeCommitted. Restoring the
        /// unit combos therefore does not re-store units or refresh the views.
        /// </summary>
        private void languageComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int savedsettingslistBoxIndex = settingslistBox.SelectedIndex;
            int savedthemeComboBoxIndex = themeComboBox.SelectedIndex;
            int savedpressureUnitsComboBoxIndex = pressureUnitsComboBox.SelectedIndex;
            int savedtemperatureUnitsComboBoxIndex = temperatureUnitsComboBox.SelectedIndex;
            int savedUserLevelComboBoxIndex = userLevelComboBox.SelectedIndex;
            int savedLanguageComboBoxIndex = languageComboBox.SelectedIndex;

            mainFormInstance.setLanguage(languageComboBox.Text);

            settingslistBox.SelectedIndex = savedsettingslistBoxIndex;
            themeComboBox.SelectedIndex = savedthemeComboBoxIndex;
            languageComboBox.SelectedIndex = savedLanguageComboBoxIndex;
            pressureUnitsComboBox.SelectedIndex = savedpressureUnitsComboBoxIndex;
            // Runs straight after the pressure unit is restored, so the atmospheric check sees the
            // restored unit.
            atmosphereValueCheck();
            temperatureUnitsComboBox.SelectedIndex = savedtemperatureUnitsComboBoxIndex;
            userLevelComboBox.SelectedIndex = savedUserLevelComboBoxIndex;

            // The checked list is refilled by position from the main form's access flags. Items 0
            // to 15 must stay in this order to match the list's items. Reordering either side
            // would map a check mark to the wrong function.
            userAccessFunctionsCheckedListBox.SetItemChecked(0, mainFormInstance.EnableMainDataSmoothing);
            userAccessFunctionsCheckedListBox.SetItemChecked(1, mainFormInstance.EnableDeviceDriverInstallation);
            userAccessFunctionsCheckedListBox.SetItemChecked(2, mainFormInstance.EnableDiagnosticsTests);
            userAccessFunctionsCheckedListBox.SetItemChecked(3, mainFormInstance.EnableWriteCalibrations);
            userAccessFunctionsCheckedListBox.SetItemChecked(4, mainFormInstance.EnableWriteDeviceInfomration);
            userAccessFunctionsCheckedListBox.SetItemChecked(5, mainFormInstance.EnableWriteProgramInformation); //Write Program Information
            userAccessFunctionsCheckedListBox.SetItemChecked(6, mainFormInstance.EnableRawData);
            userAccessFunctionsCheckedListBox.SetItemChecked(7, mainFormInstance.EnableFormatFunction);
            userAccessFunctionsCheckedListBox.SetItemChecked(8, mainFormInstance.EnableDeleteJobs);
            userAccessFunctionsCheckedListBox.SetItemChecked(9, mainFormInstance.EnableMemoryDebug);
            userAccessFunctionsCheckedListBox.SetItemChecked(10, mainFormInstance.EnableMemoryMainMode);
            userAccessFunctionsCheckedListBox.SetItemChecked(11, mainFormInstance.EnableCoefficientOrder);
            userAccessFunctionsCheckedListBox.SetItemChecked(12, mainFormInstance.EnableMainSROMode);
            userAccessFunctionsCheckedListBox.SetItemChecked(13, mainFormInstance.EnableThreshold);
            userAccessFunctionsCheckedListBox.SetItemChecked(14, mainFormInstance.EnableMainTimeFilter);
            userAccessFunctionsCheckedListBox.SetItemChecked(15, mainFormInstance.EnableEncodeDataFile);

            // After the check marks are rebuilt, setUserAccessFunctions and then
            // userLevelSelectCheck are called.
            setUserAccessFunctions();
            userLevelSelectCheck();

            try
            {
                // The stored language is the two-letter ISO code of the current UI culture as it
                // stands after setLanguage. A failed save is ignored.
                Gateway.Properties.Settings.Default.settings_language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            { }
        }

        /// <summary>
        /// The combo index is passed straight through as the main toolbar's style index.
        /// </summary>
        private void toolbarStyleComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mainFormInstance.initializeMainToolbar(toolbarStyleComboBox.SelectedIndex);
        }

        /// <summary>
        /// Calls setUserAccessFunctions on every mouse release over the list, whether or not a
        /// check mark changed.
        /// </summary>
        private void userAccessFunctionsCheckedListBox_MouseUp(object sender, MouseEventArgs e)
        {
            setUserAccessFunctions();
        }

        /// <summary>
        /// A user-level choice made by the user is applied through commitUserLevel.
        /// </summary>
        private void userLevelComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            commitUserLevel();
        }

        /// <summary>
        /// Communication and other controls are disabled while backupDeviceInformation runs. The
        /// backup reports failure through tmpError. The success message appears only when no error
        /// was flagged. The controls are re-enabled whether or not the backup succeeded.
        /// </summary>
        private void backupBtn_Click(object sender, EventArgs e)
        {
            bool tmpError = false;
            mainFormInstance.disableCommunicationControls();
            mainFormInstance.disableControls();
            mainFormInstance.backupDeviceInformation(ref tmpError);
            if (!tmpError)
            {
                showMessageBox(languageResource.str_BackupComplete, messageBoxIcons.Correct);
            }
            mainFormInstance.enableCommunicationControls();
            mainFormInstance.enableControls();
        }

        /// <summary>
        /// The flag is stored before anything else. Unchecking closes the secondary progress bar
        /// form. Checking creates it again only when the main progress bar already shows progress
        /// above zero, so an idle main bar opens nothing. Any exception, such as a
        /// NullReferenceException when myProgressBarForm is null, is swallowed.
        /// </summary>
        private void displaySecondaryBarCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.DisplaySecondaryProgressBar = getDisplaySecondaryBarCheckBoxCheckedState();
            try
            {
                if (!getDisplaySecondaryBarCheckBoxCheckedState())
                {
                    mainFormInstance.myProgressBarForm.Close();
                }
                else
                {
                    if (mainFormInstance.getMainProgressBarValue() > 0)
                    {
                        mainFormInstance.initializeSecondaryProgressBar();
                    }
                }
            }
            catch { }
        }
    }
}
