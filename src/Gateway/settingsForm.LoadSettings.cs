/*
 * Loads the saved user settings and some flags held by the main form into the settings form's
 * controls, so the form opens showing the stored choices. Out-of-range stored indexes and numbers
 * are not passed through: they are clamped, or fall back to item 0 or to the control's Minimum,
 * often by catching the ArgumentOutOfRangeException the control throws. Next to the controls, the
 * method sets the private ...Selected flags that mirror each radio group, and it leaves exactly
 * one flag true in each group. Several check methods run only after the values they read have been
 * loaded. The chosen user level is passed to the main form before the access-function list is
 * filled from the main form's flags.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Threading;
using System.Timers;

namespace Gateway
{
    public partial class settingsForm : Form
    {
        /// <summary>
        /// retrieve user settings from properties settings file
        /// </summary>
        public void getSettings()
        {
            // Stored page 7 is restored only for a super user. Any other user who last viewed page
            // 7 opens on page 6 instead, and every other stored page is restored as it is.
            if (Properties.Settings.Default.settings_settingsSelectionIndex == 7)
            {
                if (mainFormInstance.SuperUser)
                {
                    try
                    {
                        // ListBox.SelectedIndex throws ArgumentOutOfRangeException for values
                        // below -1 or at or above the item count, so a stored page that the list
                        // does not hold falls back to the first page.
                        settingslistBox.SelectedIndex = Properties.Settings.Default.settings_settingsSelectionIndex;
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        settingslistBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    try
                    {
                        // If the list has six or fewer items, page 6 does not exist, and the catch
                        // below selects page 0 instead.
                        settingslistBox.SelectedIndex = 6;
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        settingslistBox.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                try
                {
                    // A stored value of -1 is a legal index for a list box, so it is accepted
                    // without an exception and leaves no page selected.
                    settingslistBox.SelectedIndex = Properties.Settings.Default.settings_settingsSelectionIndex;
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    settingslistBox.SelectedIndex = 0;
                }
            }

            // The language box is set from the thread's current UI culture, not from a stored
            // setting. Each item is found by its localized display name, and any culture not
            // listed shows English. If no item's text matches exactly, FindStringExact returns -1
            // and the box is left with no selection.
            switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "en": languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_English); break;
                case "ru": languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_Russian); break;
                case "de": languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_German); break;
                case "es": languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_Spanish); break;
                case "zh": languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_Chinese); break;
                case "fr": languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_French); break;
                default: languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_English); break;
            }

            try
            {
                // The bare catch sends any failure, not only an out-of-range index, to the first
                // toolbar style.
                toolbarStyleComboBox.SelectedIndex = Properties.Settings.Default.settings_toolbarStyelIndex;
            }
            catch
            {
                toolbarStyleComboBox.SelectedIndex = 0;
            }

            // The saved position is rejected if the form would lie wholly left of the screen (Left
            // + Width < 0), if Top is negative, or if Left or Top reaches the virtual screen's
            // width or height. For example, Left = -900 with Width 800 gives -100 and resets the
            // form to 0,0, while Left = -500 gives 300 and is kept.
            if ((Properties.Settings.Default.settings_settingsFormLeft + this.Width < 0) || (Properties.Settings.Default.settings_settingsFormTop < 0) || (Properties.Settings.Default.settings_settingsFormLeft >= SystemInformation.VirtualScreen.Width || Properties.Settings.Default.settings_settingsFormTop >= SystemInformation.VirtualScreen.Height))
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_settingsFormLeft;
                this.Top = Properties.Settings.Default.settings_settingsFormTop;
            }

            // Any stored time-format number outside the three enum values falls to the default
            // branch, which is elapsed time. The three flags are always written together, so
            // exactly one is true.
            switch (Properties.Settings.Default.settings_timeFormatIndex)
            {
                case (int)timeFormatEnum.elapsedTime: setElapsedTimeRadioButtonCheckedState(true); elapsedTimeRadioButtonSelected = true; realTimeRadioButtonSelected = false; realAndElapsedTimeRadioButtonSelected = false; break;
                case (int)timeFormatEnum.realTime: setRealTimeRadioButtonCheckedState(true); elapsedTimeRadioButtonSelected = false; realTimeRadioButtonSelected = true; realAndElapsedTimeRadioButtonSelected = false; break;
                case (int)timeFormatEnum.realAndElapsedTime: setRealAndElapsedTimeRadioButtonCheckedState(true); elapsedTimeRadioButtonSelected = false; realTimeRadioButtonSelected = false; realAndElapsedTimeRadioButtonSelected = true; break;
                default: setElapsedTimeRadioButtonCheckedState(true); elapsedTimeRadioButtonSelected = true; realTimeRadioButtonSelected = false; realAndElapsedTimeRadioButtonSelected = false; break;
            }
            
            // The filter choice comes from the main form, not from saved settings, and it is
            // clamped into 0..Count-1. For example, with three items a stored index of 5 selects
            // item 2. When the time filter is disabled, the first item is always shown.
            if (mainFormInstance.EnableTimeFilter)
            {
                if (mainFormInstance.TimeFilterSelectionIndex < 0)
                {
                    timeFilterSelectComboBox.SelectedIndex = 0;
                }
                else if (mainFormInstance.TimeFilterSelectionIndex > timeFilterSelectComboBox.Items.Count - 1)
                {
                    timeFilterSelectComboBox.SelectedIndex = timeFilterSelectComboBox.Items.Count - 1;
                }
                else
                {
                    timeFilterSelectComboBox.SelectedIndex = mainFormInstance.TimeFilterSelectionIndex;
                }
            }
            else
            {
                timeFilterSelectComboBox.SelectedIndex = 0;
            }

            // Same pattern as the time format: an unknown stored number selects the rec format,
            // and exactly one of the four format flags is left true.
            switch (Properties.Settings.Default.settings_fileFormatIndex)
            {
                case (int)fileFormatEnum.dotRec: setRecRadioButtonCheckedState(true); recRadioButtonSelected = true; recOldRadioButtonSelected = false; txtRadioButtonSelected = false; csvRadioButtonSelected = false; break;
                case (int)fileFormatEnum.dotTxt: setTxtRadioButtonCheckedState(true); recRadioButtonSelected = false; recOldRadioButtonSelected = false; txtRadioButtonSelected = true; csvRadioButtonSelected = false; break;
                case (int)fileFormatEnum.dotCsv: setCsvRadioButtonCheckedState(true); recRadioButtonSelected = false; recOldRadioButtonSelected = false; txtRadioButtonSelected = false; csvRadioButtonSelected = true; break;
                case (int)fileFormatEnum.dotRecOld: setRecOldRadioButtonCheckedState(true); recRadioButtonSelected = false; recOldRadioButtonSelected = true; txtRadioButtonSelected = false; csvRadioButtonSelected = false; break;
                default: setRecRadioButtonCheckedState(true); recRadioButtonSelected = true; recOldRadioButtonSelected = false; txtRadioButtonSelected = false; csvRadioButtonSelected = false; break;
            }
            
            // NumericUpDown.Value throws if it is given a value outside Minimum..Maximum, so the
            // stored seconds are clamped to the control's range before they are assigned.
            if ((decimal)(Properties.Settings.Default.settings_timeFilterSeconds) < secondsTimeFilterEdit.Minimum)
            {
                secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Minimum;
            }
            else if ((decimal)(Properties.Settings.Default.settings_timeFilterSeconds) > secondsTimeFilterEdit.Maximum)
            {
                secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Maximum;
            }
            else
            {
                secondsTimeFilterEdit.Value = Convert.ToDecimal(Properties.Settings.Default.settings_timeFilterSeconds);
            }
            
            // The tolerance value is clamped in the same way, against its own control's range.
            if ((decimal)(Properties.Settings.Default.settings_timeFilterToleranceSeconds) < secondsTimeFilterToleranceEdit.Minimum)
            {
                secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Minimum;
            }
            else if ((decimal)(Properties.Settings.Default.settings_timeFilterToleranceSeconds) > secondsTimeFilterToleranceEdit.Maximum)
            {
                secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Maximum;
            }
            else
            {
                secondsTimeFilterToleranceEdit.Value = Convert.ToDecimal(Properties.Settings.Default.settings_timeFilterToleranceSeconds);
            }
            
            // This runs after both numbers and the filter index are set. Only index 1 changes the
            // values: indexes 0 and 2, and any other index, keep the seconds as loaded.
            switch (timeFilterSelectComboBox.SelectedIndex)
            {
                case 0: break;
                case 1:
                    // Math.Round on a decimal with no mode uses round-half-to-even. So 90 / 60 =
                    // 1.5 gives 2, 150 / 60 = 2.5 also gives 2, and 29 / 60 gives 0.
                    decimal minutesTimeFilterDecimalValue = Math.Round(secondsTimeFilterEdit.Value / 60, 0);
                    decimal minutesTimeFilterDecimalToleranceValue = Math.Round(secondsTimeFilterToleranceEdit.Value / 60, 0);
                    
                    // Each result is clamped again to the same control's Minimum..Maximum, because
                    // dividing by 60 can drop a value below the Minimum. For example, 29 gives 0
                    // and is raised to the Minimum if that is above 0.
                    if (minutesTimeFilterDecimalValue < secondsTimeFilterEdit.Minimum)
                    {
                        secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Minimum;
                    }
                    else if (minutesTimeFilterDecimalValue > secondsTimeFilterEdit.Maximum)
                    {
                        secondsTimeFilterEdit.Value = secondsTimeFilterEdit.Maximum;
                    }
                    else
                    {
                        secondsTimeFilterEdit.Value = minutesTimeFilterDecimalValue;
                    }
                    
                    // The tolerance is checked the same way, so both values for index 1 are
                    // divided by 60 before they are shown.
                    if (minutesTimeFilterDecimalToleranceValue < secondsTimeFilterToleranceEdit.Minimum)
                    {
                        secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Minimum;
                    }
                    else if (minutesTimeFilterDecimalToleranceValue > secondsTimeFilterToleranceEdit.Maximum)
                    {
                        secondsTimeFilterToleranceEdit.Value = secondsTimeFilterToleranceEdit.Maximum;
                    }
                    else
                    {
                        secondsTimeFilterToleranceEdit.Value = minutesTimeFilterDecimalToleranceValue;
                    }
                    break;
                case 2: break;
            }
            try
            {
                // Only the control's own range rejection is caught, and it sends both too-small
                // and too-large stored values to the Minimum.
                decimalPlacesEdit.Value = Convert.ToDecimal(Properties.Settings.Default.settings_decimalPlaces);
            }
            catch (System.ArgumentOutOfRangeException)
            {
                decimalPlacesEdit.Value = decimalPlacesEdit.Minimum;
            }
            
            // Runs after the filter index and both values are final, so it sees the loaded state,
            // not a partial one.
            timeFilterCheck();

            // Smoothing can show as checked only while the main-level permission allows it.
            // Otherwise it is forced off, whatever EnableDataSmoothing holds. The permission is
            // read before setUserLevelSettings runs further down.
            if (mainFormInstance.EnableMainDataSmoothing)
            {
                setDataSmoothingCheckBoxCheckedState(mainFormInstance.EnableDataSmoothing);
            }
            else
            {
                setDataSmoothingCheckBoxCheckedState(false);
            }

            // The same rule applies to file encoding: it is shown as on only when the
            // EnableEncodeDataFile permission is on.
            if (mainFormInstance.EnableEncodeDataFile)
            {
                setEncodeDataFileCheckBoxCheckedState(mainFormInstance.EncodeDataFile);
            }
            else
            {
                setEncodeDataFileCheckBoxCheckedState(false);
            }
            
            try
            {
                // A negative index is mapped to 0 here, because ComboBox accepts -1 and would
                // otherwise show no unit. An index past the last item throws and falls back to 0
                // in the catch.
                if (Properties.Settings.Default.settings_pressureUnitsIndex < 0)
                {
                    pressureUnitsComboBox.SelectedIndex = 0;
                }
                else
                {
                    pressureUnitsComboBox.SelectedIndex = Properties.Settings.Default.settings_pressureUnitsIndex;
                }
            }
            catch
            {
                pressureUnitsComboBox.SelectedIndex = 0;
            }

            // Convert.ToDecimal throws OverflowException for NaN or infinity, which the catch
            // below would not handle, so these values are turned into 0 first. If 0 is outside the
            // control's range, the Minimum is used.
            if (Double.IsInfinity(Properties.Settings.Default.settings_atmosphereValue) || Double.IsNaN(Properties.Settings.Default.settings_atmosphereValue))
            {
                try
                {
                    atmosphereEdit.Value = 0;
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    atmosphereEdit.Value = atmosphereEdit.Minimum;
                }
            }
            else
            {
                try
                {
                    // A finite stored value that the control rejects as out of range is replaced
                    // by the Minimum.
                    atmosphereEdit.Value = Convert.ToDecimal(Properties.Settings.Default.settings_atmosphereValue);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    atmosphereEdit.Value = atmosphereEdit.Minimum;
                }
            }

            // The multiplier is loaded before atmosphereValueCheck so that the check runs with the
            // stored multiplier and the loaded atmosphere value.
            pressureUnitsMulitplier = Properties.Settings.Default.settings_atmosphereMultiplier;

            atmosphereValueCheck();

            try
            {
                // Same guard as for the pressure units: a negative index becomes 0, and an index
                // that is too large falls back to 0 in the catch.
                if (Properties.Settings.Default.settings_temperatureUnitsIndex < 0)
                {
                    temperatureUnitsComboBox.SelectedIndex = 0;
                }
                else
                {
                    temperatureUnitsComboBox.SelectedIndex = Properties.Settings.Default.settings_temperatureUnitsIndex;
                }
            }
            catch
            {
                temperatureUnitsComboBox.SelectedIndex = 0;
            }
            
            // The following boolean settings are copied straight into their checkboxes through the
            // set...CheckedState helpers, without any range checks.
            setShowJobLocationCheckBoxCheckedState(Properties.Settings.Default.settings_showJobLocation);

            setCommunicationWindowCheckBoxCheckedState(Properties.Settings.Default.settings_enableCommunicationWindow);

            setWriteToolHistoryCheckBoxCheckedState(Properties.Settings.Default.settings_enableWriteToolHistory);

            setDeviceVerificationCheckBoxCheckedState(Properties.Settings.Default.settings_enableDeviceVerification);

            // Only the two mode flags are set here, with no checkbox or radio helper call. Any
            // stored number other than 1 means memory mode.
            switch (Properties.Settings.Default.settings_modeSelectIndex)
            {
                case 0: memoryRadioButtonSelected = true; SRORadioButtonSelected = false; break;
                case 1: memoryRadioButtonSelected = false; SRORadioButtonSelected = true; break;
                default: memoryRadioButtonSelected = true; SRORadioButtonSelected = false; break;
            }

            setDeviceInfomationQuickPanelCheckBoxCheckedState(Properties.Settings.Default.settings_displayDeviceInformationQuickPanel);
            setMemoryInfomationQuickPanelCheckBoxCheckedState(Properties.Settings.Default.settings_displayMemoryInformationQuickPanel);
            setDataSamplingQuickPanelCheckBoxCheckedState(Properties.Settings.Default.settings_displayDataSamplingQuickPanel);
            setCalibrationsQuickPanelCheckBoxCheckedState(Properties.Settings.Default.settings_displayCalibrationsQuickPanel);

            setAdvancedCommunicationsCheckBoxCheckedState(Properties.Settings.Default.settings_advancedCommunications);

            setSerialNumberCheckBoxCheckedState(Properties.Settings.Default.settings_serialNumberQuickPanel);
            setToolTypeCheckBoxCheckedState(Properties.Settings.Default.settings_toolTypeQuickPanel);
            setBoardTypeCheckBoxCheckedState(Properties.Settings.Default.settings_boardTypeQuickPanel);
            setCalibrationDateCheckBoxCheckedState(Properties.Settings.Default.settings_calibrationDateQuickPanel);
            setPressureRatingCheckBoxCheckedState(Properties.Settings.Default.settings_pressureRatingQuickPanel);
            setTemperatureRatingCheckBoxCheckedState(Properties.Settings.Default.settings_temperatureRatingQuickPanel);
            setHousingMaterialCheckBoxCheckedState(Properties.Settings.Default.settings_housingMaterialQuickPanel);
            setTransducerMaterialCheckBoxCheckedState(Properties.Settings.Default.settings_transducerMaterialQuickPanel);
            setFirmwareDateCheckBoxCheckedState(Properties.Settings.Default.settings_firmwareDateQuickPanel);

            setMemoryModeCheckBoxCheckedState(Properties.Settings.Default.settings_memoryModeQuickPanel);
            setElapsedTimeCheckBoxCheckedState(Properties.Settings.Default.settings_elapsedTimeQuickPanel);
            setDeviceRunTimeCheckBoxCheckedState(Properties.Settings.Default.settings_deviceRunTimeQuickPanel);

            setRawPressureCheckBoxCheckedState(Properties.Settings.Default.settings_rawPressureQuickPanel);
            setRawTemperatureCheckBoxCheckedState(Properties.Settings.Default.settings_rawTemperatureQuickPanel);
            setRealPressureCheckBoxCheckedState(Properties.Settings.Default.settings_realPressureQuickPanel);
            setRealTemperatureCheckBoxCheckedState(Properties.Settings.Default.settings_realTemperatureQuickPanel);

            setDeviceInformationStartupCheckBoxCheckedState(Properties.Settings.Default.settings_deviceInfoFormOpen);
            setDownloadStartupCheckBoxCheckedState(Properties.Settings.Default.settings_downloadFormOpen);
            setProgramStartupCheckBoxCheckedState(Properties.Settings.Default.settings_programFormOpen);
            setCalibrationsStartupCheckBoxCheckedState(Properties.Settings.Default.settings_calibrationsFormOpen);
            setSamplingStartupCheckBoxCheckedState(Properties.Settings.Default.settings_samplingFormOpen);
            setGraphStartupCheckBoxCheckedState(Properties.Settings.Default.settings_samplingGraphFormOpen);
            setDiagnosticsStartupCheckBoxCheckedState(Properties.Settings.Default.settings_diagnosticsFormOpen);
            setToolHistoryStartupCheckBoxCheckedState(Properties.Settings.Default.settings_toolHistoryFormOpen);
            setDebugStartupCheckBoxCheckedState(Properties.Settings.Default.settings_debugFormOpen);
            
            setBatteryCalculatorStartupCheckBoxCheckedState(Properties.Settings.Default.settings_batteryCalculatorFormOpen);
            setUnitConverterStartupCheckBoxCheckedState(Properties.Settings.Default.settings_unitConverterFormOpen);
            setSettingsStartupCheckBoxCheckedState(Properties.Settings.Default.settings_settingsFormOpen);

            // The list is cleared first so that repeated calls do not add duplicate entries. Item
            // 0 is always the default entry, and item n is the folder name of the n-th entry in
            // SkinsDirectoryList, in array order.
            themeComboBox.Items.Clear();
            themeComboBox.Items.Add("<" + languageResource.str_Default + ">");

            if (mainFormInstance.SkinsDirectoryList != null)
            {
                for (int z = 0; z < mainFormInstance.SkinsDirectoryList.Length; z++)
                {
                    // Path.GetFileName returns the last segment of each skin directory path, and
                    // that segment is what the user sees.
                    themeComboBox.Items.Add(Path.GetFileName(mainFormInstance.SkinsDirectoryList[z]));
                }
            }

            try
            {
                // A stored theme index counts positions in the list just built. If
                // SkinsDirectoryList is null or shorter than before, a higher index throws and
                // falls back to the default entry.
                if (Properties.Settings.Default.settings_themeSelectIndex < 0)
                {
                    themeComboBox.SelectedIndex = 0;
                }
                else
                {
                    themeComboBox.SelectedIndex = Properties.Settings.Default.settings_themeSelectIndex;
                }
            }
            catch
            {
                themeComboBox.SelectedIndex = 0;
            }

            setBoldFontCheckBoxCheckedState(Properties.Settings.Default.settings_enableBoldFont);

            setUseCustomLogoCheckBoxCheckedState(Properties.Settings.Default.settings_useCustomLogo);
            // customLogoCheck runs once after the checkbox state is set and again after the saved
            // path is put in the text box, so the second run sees both values.
            customLogoCheck();
            customLogoPathTextBox.Text = Properties.Settings.Default.settings_customLogoPath;
            customLogoCheck();
            setDisplaySecondaryBarCheckBoxCheckedState(Properties.Settings.Default.settings_displaySecondaryProgressBar);
            setExpandToolbarCheckBoxCheckedState(Properties.Settings.Default.settings_expandToolbar);
            // Called after the expand-toolbar checkbox is set, so it works from the loaded toolbar
            // state.
            toolbarStyleCheck();

            setViewSelectCheckBoxCheckedState(Properties.Settings.Default.viewSelect);

            // The full-scale and absolute settings are read separately, and the absolute block
            // below runs second, so it decides the final pair of flags. For example, if both are
            // true, the flags end as absolute = true and full-scale = false; if both are false,
            // they end as full-scale = true.
            if (Properties.Settings.Default.settings_pressureFullScalePercentage)
            {
                setPressureFullScalePercentRadioButtonCheckedState(true);
                pressureFullScalePercentRadioButtonSelected = true;
                pressureAbsoluteValueRadioButtonSelected = false;
            }
            else
            {
                setPressureFullScalePercentRadioButtonCheckedState(false);
                pressureFullScalePercentRadioButtonSelected = false;
                pressureAbsoluteValueRadioButtonSelected = true;
            }

            if (Properties.Settings.Default.settings_pressureAbsoluteValue)
            {
                setPressureAbsoluteValueRadioButtonCheckedState(true);
                pressureFullScalePercentRadioButtonSelected = false;
                pressureAbsoluteValueRadioButtonSelected = true;
            }
            else
            {
                setPressureAbsoluteValueRadioButtonCheckedState(false);
                pressureFullScalePercentRadioButtonSelected = true;
                pressureAbsoluteValueRadioButtonSelected = false;
            }

            // Temperature uses the same two-step logic, and its absolute setting, applied second,
            // decides the final flags.
            if (Properties.Settings.Default.settings_temperatureFullScalePercentage)
            {
                setTemperatureFullScalePercentRadioButtonCheckedState(true);
                temperatureFullScalePercentRadioButtonSelected = true;
                temperatureAbsoluteValueRadioButtonSelected = false;
            }
            else
            {
                setTemperatureFullScalePercentRadioButtonCheckedState(false);
                temperatureFullScalePercentRadioButtonSelected = false;
                temperatureAbsoluteValueRadioButtonSelected = true;
            }

            if (Properties.Settings.Default.settings_temperatureAbsoluteValue)
            {
                setTemperatureAbsoluteValueRadioButtonCheckedState(true);
                temperatureFullScalePercentRadioButtonSelected = false;
                temperatureAbsoluteValueRadioButtonSelected = true;
            }
            else
            {
                setTemperatureAbsoluteValueRadioButtonCheckedState(false);
                temperatureFullScalePercentRadioButtonSelected = true;
                temperatureAbsoluteValueRadioButtonSelected = false;
            }

            // The factor checks run only after both radio pairs and their flags are final.
            pressureFactorCheck();
            temperatureFactorCheck();

            try
            {
                // The stored tolerance is assigned to the control as it is. A value the control
                // rejects is replaced by its Minimum, whether it was too small or too large.
                pressureErrorTolleranceEdit.Value = Properties.Settings.Default.settings_pressureErrorTollerance;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                pressureErrorTolleranceEdit.Value = pressureErrorTolleranceEdit.Minimum;
            }

            try
            {
                temperatureErrorTolleranceEdit.Value = Properties.Settings.Default.settings_temperatureErrorTollerance;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                temperatureErrorTolleranceEdit.Value = temperatureErrorTolleranceEdit.Minimum;
            }

            try
            {
                // A negative stored level becomes 0, and a level past the last item falls back to
                // 0 in the catch, so setUserLevelSettings always receives a valid index.
                if (Properties.Settings.Default.settings_userLevelSelectIndex < 0)
                {
                    userLevelComboBox.SelectedIndex = 0;
                }
                else
                {
                    userLevelComboBox.SelectedIndex = Properties.Settings.Default.settings_userLevelSelectIndex;
                }
            }
            catch
            {
                userLevelComboBox.SelectedIndex = 0;
            }

            // The resolved level is sent to the main form before its Enable flags are read below,
            // so the list shows the flags as they stand after this call.
            mainFormInstance.setUserLevelSettings(userLevelComboBox.SelectedIndex);
            
            userLevelSelectCheck();

            // Items 0 to 15 are matched to permissions by position, so the list must hold at least
            // 16 items in this order. SetItemChecked throws ArgumentOutOfRangeException for a
            // missing index, and nothing here catches it.
            userAccessFunctionsCheckedListBox.SetItemChecked(0, mainFormInstance.EnableMainDataSmoothing);
            userAccessFunctionsCheckedListBox.SetItemChecked(1, mainFormInstance.EnableDeviceDriverInstallation);
            userAccessFunctionsCheckedListBox.SetItemChecked(2, mainFormInstance.EnableDiagnosticsTests);
            userAccessFunctionsCheckedListBox.SetItemChecked(3, mainFormInstance.EnableWriteCalibrations);
            userAccessFunctionsCheckedListBox.SetItemChecked(4, mainFormInstance.EnableWriteDeviceInfomration);
            userAccessFunctionsCheckedListBox.SetItemChecked(5, mainFormInstance.EnableWriteProgramInformation);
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

            // Runs after the user level and the access-function list are loaded, so it sees the
            // final permission state.
            deviceInformationCheck();

            try
            {
                // A stored day count that the control rejects, whether too small or too large,
                // makes the expiry field show its Minimum.
                calibrationExpiryEdit.Value = (decimal)(Properties.Settings.Default.settings_calibrationExpirationDays);
            }
            catch (System.ArgumentOutOfRangeException)
            {
                calibrationExpiryEdit.Value = calibrationExpiryEdit.Minimum;
            }

        }
    }
}
