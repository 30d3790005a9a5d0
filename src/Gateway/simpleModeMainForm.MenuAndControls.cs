/*
 * Drives the simple-mode form's menu navigation and control state. updateMenu stores the requested
 * main and sub menu indices, shows the panels for that position and sets the navigation buttons.
 * On the download path it also pre-fills the job start time and runs the download. Callback
 * methods take messages, progress, sampling events and job updates from elsewhere in the program
 * and pass them to the form or to mainFormInstance. getSettings and saveSettings restore and
 * persist the window position and the unit and file-format choices through Properties.Settings.
 * getSettings and atmosphereValueCheck share pressureUnitsMulitplier, which must always match the
 * unit the atmosphere field is currently shown in. The Set...State helpers re-invoke themselves on
 * the UI thread, so worker threads can call them directly.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Media;

namespace Gateway
{
    public partial class simpleModeMainForm : Form
    {
        /// <summary>
        /// Saves the two indices in fields, then switches on the main index. Each main case hides
        /// the content panels that do not belong to it and sets the menu, home and utilities
        /// buttons. The sub index is checked only for download, setup, utilities and units of
        /// measure. An unknown main index leaves every control as it was, and only the stored
        /// indices change.
        /// </summary>
        private void updateMenu(int mainMenuIndex, int subMenuIndex)
        {
            // The indices are stored before the switch, so code that reads mainMenuSystemIndex or
            // subMenuSystemIndex sees the new position even when no case matches.
            mainMenuSystemIndex = mainMenuIndex;
            subMenuSystemIndex = subMenuIndex;

            DateTime projectedDateTime;
            double startJobTime;

            switch (mainMenuSystemIndex)
            {
                case (int)mainMenuEnum.home:
                    // On the home screen the menu button is available only while a memory device
                    // is connected. Home is disabled because the form is already there.
                    if (memoryDeviceConnected)
                    {
                        setMenuButtonEnabledState(true);
                    }
                    else
                    {
                        setMenuButtonEnabledState(false);
                    }
                    setHomeButtonEnabledState(false);
                    setUtlitliesButtonEnabledState(true);
                    operationsPanel.Visible = false;
                    downloadPanel.Visible = false;
                    samplingPanel.Visible = false;
                    setupPanel.Visible = false;
                    utilitiesPanel.Visible = false;
                    diagnosticsPanel.Visible = false;
                    programPanel.Visible = false;
                    calibrationsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = false;
                    break;
                case (int)mainMenuEnum.operations:
                    // The operations screen disables the menu button but enables home and
                    // utilities.
                    setMenuButtonEnabledState(false);
                    setHomeButtonEnabledState(true);
                    setUtlitliesButtonEnabledState(true);
                    operationsPanel.Visible = true;
                    downloadPanel.Visible = false;
                    samplingPanel.Visible = false;
                    setupPanel.Visible = false;
                    utilitiesPanel.Visible = false;
                    diagnosticsPanel.Visible = false;
                    programPanel.Visible = false;
                    calibrationsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = false;
                    break;
                case (int)mainMenuEnum.download:
                    setMenuButtonEnabledState(true);
                    setHomeButtonEnabledState(true);
                    setUtlitliesButtonEnabledState(true);
                    operationsPanel.Visible = false;
                    downloadPanel.Visible = true;
                    samplingPanel.Visible = false;
                    setupPanel.Visible = false;
                    utilitiesPanel.Visible = false;
                    diagnosticsPanel.Visible = false;
                    programPanel.Visible = false;
                    calibrationsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = false;
                    // downloadPanel stays visible while this inner switch swaps its step panels.
                    // The pressure and temperature step panels are always hidden on this path.
                    switch (subMenuSystemIndex)
                    {
                        case (int)downloadMenuSystemEnum.downloadJobs:
                            downloadTextBox.Text = languageResource.str_Download;
                            downloadJobsPanel.Visible = true;
                            selectJobStartTimePanel.Visible = false;
                            selectTimeFormatPanel.Visible = false;
                            selectPressureTypePanel.Visible = false;
                            selectPressureUnitsPanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = false;
                            selectFileFormatPanel.Visible = false;
                            break;
                        case (int)downloadMenuSystemEnum.selectJobStartTime:
                            downloadTextBox.Text = languageResource.str_EnterStartDateAndTime;
                            // The job number is shown 1-based. For example, a downloadJobIndex of
                            // 0 displays "Job: " followed by 1.
                            jobNumberTextBox.Text = languageResource.str_Job + ": " + Convert.ToString(downloadJobIndex + 1);
                            downloadJobsPanel.Visible = false;
                            selectJobStartTimePanel.Visible = true;
                            selectTimeFormatPanel.Visible = false;
                            selectPressureTypePanel.Visible = false;
                            selectPressureUnitsPanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = false;
                            selectFileFormatPanel.Visible = false;
                            // Zero is the OLE Automation base date, and the code treats it as "no
                            // recorded start time".
                            startJobTime = 0;
                            projectedDateTime = DateTime.FromOADate(startJobTime);
                            try
                            {
                                // The job's own start time is read only when the list exists and
                                // holds an entry at downloadJobIndex. Otherwise startJobTime stays
                                // 0. An out-of-range lookup that still throws is also mapped to 0
                                // by the catch.
                                if (connectedMemoryTool.JobStartTimeList != null)
                                {
                                    if (connectedMemoryTool.JobStartTimeList.Count > downloadJobIndex)
                                    {
                                        startJobTime = connectedMemoryTool.JobStartTimeList[downloadJobIndex];
                                    }
                                }
                                else
                                {
                                    startJobTime = 0;
                                }
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                startJobTime = 0;
                            }
                            // The pickers are pre-filled in this order: the job's recorded start
                            // time if it is non-zero, then the device's projected start date if
                            // that differs from the zero OA date, then the current time. For
                            // example, with two stored times and downloadJobIndex 3, the Count
                            // check fails and the projected start date is used.
                            if (startJobTime != 0)
                            {
                                projectedDateTime = DateTime.FromOADate(startJobTime);
                            }
                            else if (connectedMemoryTool.deviceSettings.projectedStartDate != DateTime.FromOADate(0))
                            {
                                projectedDateTime = connectedMemoryTool.deviceSettings.projectedStartDate;
                            }
                            else
                            {
                                projectedDateTime = DateTime.Now;
                            }
                            // Both pickers receive the same DateTime value.
                            startDateDateTimePicker.Value = projectedDateTime;
                            startTimeDateTimePicker.Value = projectedDateTime;
                            break;
                        case (int)downloadMenuSystemEnum.selectTimeFormat:
                            downloadTextBox.Text = languageResource.str_SelectTimeFormat;
                            downloadJobsPanel.Visible = false;
                            selectJobStartTimePanel.Visible = false;
                            selectTimeFormatPanel.Visible = true;
                            selectPressureTypePanel.Visible = false;
                            selectPressureUnitsPanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = false;
                            selectFileFormatPanel.Visible = false;
                            break;
                        case (int)downloadMenuSystemEnum.selectFileFormat:
                            downloadTextBox.Text = languageResource.str_SelectFileFormat;
                            downloadJobsPanel.Visible = false;
                            selectJobStartTimePanel.Visible = false;
                            selectTimeFormatPanel.Visible = false;
                            selectPressureTypePanel.Visible = false;
                            selectPressureUnitsPanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = false;
                            selectFileFormatPanel.Visible = true;
                            break;
                        // This final step goes back to the job list panel and starts the download
                        // from inside this call. update() runs only when the download method
                        // returns true.
                        case (int)downloadMenuSystemEnum.downloadSettings:
                            downloadTextBox.Text = languageResource.str_Download;
                            downloadJobsPanel.Visible = true;
                            selectJobStartTimePanel.Visible = false;
                            selectTimeFormatPanel.Visible = false;
                            selectPressureTypePanel.Visible = false;
                            selectPressureUnitsPanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = false;
                            selectFileFormatPanel.Visible = false;
                            // The start time passed to the download is taken from
                            // startDateDateTimePicker.Value.
                            projectedDateTime = startDateDateTimePicker.Value;
                            // downloadingAllJobs decides between downloading every job and
                            // downloading only the job at downloadJobIndex.
                            if (downloadingAllJobs)
                            {
                                if (downloadAllJobs(projectedDateTime))
                                {
                                    update();
                                }
                            }
                            else
                            {
                                if (downloadSingleJob(downloadJobIndex, projectedDateTime))
                                {
                                    update();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)mainMenuEnum.setup:
                    // Setup leaves setupPanel, programPanel and calibrationsPanel to the sub
                    // switch. A sub index outside the enum leaves those three as they were.
                    setMenuButtonEnabledState(true);
                    setHomeButtonEnabledState(true);
                    setUtlitliesButtonEnabledState(true);
                    operationsPanel.Visible = false;
                    downloadPanel.Visible = false;
                    samplingPanel.Visible = false;
                    utilitiesPanel.Visible = false;
                    diagnosticsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = false;
                    switch (subMenuSystemIndex)
                    {
                        case (int)setupMenuSystemEnum.setup:
                            setupPanel.Visible = true;
                            programPanel.Visible = false;
                            calibrationsPanel.Visible = false;
                            break;
                        case (int)setupMenuSystemEnum.program:
                            setupPanel.Visible = false;
                            programPanel.Visible = true;
                            calibrationsPanel.Visible = false;
                            break;
                        case (int)setupMenuSystemEnum.calibrations:
                            setupPanel.Visible = false;
                            programPanel.Visible = false;
                            calibrationsPanel.Visible = true;
                            break;
                        // The reset step hides all three setup sub-panels, so none of the setup
                        // content panels remains visible.
                        case (int)setupMenuSystemEnum.reset:
                            setupPanel.Visible = false;
                            programPanel.Visible = false;
                            calibrationsPanel.Visible = false;
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)mainMenuEnum.sampling:
                    // Sampling shows only samplingPanel and enables all three navigation buttons.
                    setMenuButtonEnabledState(true);
                    setHomeButtonEnabledState(true);
                    setUtlitliesButtonEnabledState(true);
                    operationsPanel.Visible = false;
                    downloadPanel.Visible = false;
                    samplingPanel.Visible = true;
                    setupPanel.Visible = false;
                    utilitiesPanel.Visible = false;
                    diagnosticsPanel.Visible = false;
                    programPanel.Visible = false;
                    calibrationsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = false;
                    break;
                case (int)mainMenuEnum.utilities:
                    // The utilities case does not touch the home button, so it keeps whatever
                    // state the previous screen gave it. The utilities button is disabled while
                    // its own screen is open.
                    setMenuButtonEnabledState(true);
                    setUtlitliesButtonEnabledState(false);
                    operationsPanel.Visible = false;
                    downloadPanel.Visible = false;
                    samplingPanel.Visible = false;
                    setupPanel.Visible = false;
                    utilitiesPanel.Visible = true;
                    diagnosticsPanel.Visible = false;
                    programPanel.Visible = false;
                    calibrationsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = false;
                    switch (subMenuSystemIndex)
                    {
                        case (int)utilitiesMenuSystemEnum.myQLogger:
                            utilitiesPanel.Visible = true;
                            diagnosticsPanel.Visible = false;
                            break;
                        case (int)utilitiesMenuSystemEnum.diagnostics:
                            utilitiesPanel.Visible = false;
                            diagnosticsPanel.Visible = true;
                            break;
                        // The battery calculator and the unit converter keep the utilities panel
                        // visible and open a separate form through mainFormInstance. The
                        // calculator also receives the connected tool and the connection flag.
                        case (int)utilitiesMenuSystemEnum.batteryLifeCalculator:
                            utilitiesPanel.Visible = true;
                            diagnosticsPanel.Visible = false;
                            mainFormInstance.displayBatteryCalculatorForm(connectedMemoryTool, memoryDeviceConnected);
                            break;
                        case (int)utilitiesMenuSystemEnum.displayUnitConverter:
                            utilitiesPanel.Visible = true;
                            diagnosticsPanel.Visible = false;
                            mainFormInstance.displayUnitConverterForm();
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)mainMenuEnum.unitsOfMeasure:
                    // Units of measure disables the utilities button and enables menu and home.
                    setMenuButtonEnabledState(true);
                    setHomeButtonEnabledState(true);
                    setUtlitliesButtonEnabledState(false);
                    operationsPanel.Visible = false;
                    downloadPanel.Visible = false;
                    samplingPanel.Visible = false;
                    setupPanel.Visible = false;
                    utilitiesPanel.Visible = false;
                    diagnosticsPanel.Visible = false;
                    programPanel.Visible = false;
                    calibrationsPanel.Visible = false;
                    unitsOfMeasurePanel.Visible = true;
                    switch (subMenuSystemIndex)
                    {
                        case (int)unitsOfMeasureMenuSystemEnum.pressureUnits:
                            unitsOfMeasureTextBox.Text = languageResource.str_SelectPressureUnits;
                            selectPressureUnitsPanel.Visible = true;
                            selectPressureTypePanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = false;
                            break;
                        // atmosphereValueCheck runs each time the pressure reference step is
                        // shown, so the atmosphere label, field state and multiplier follow the
                        // current radio selections.
                        case (int)unitsOfMeasureMenuSystemEnum.pressureType:
                            unitsOfMeasureTextBox.Text = languageResource.str_SelectPressureReference;
                            selectPressureUnitsPanel.Visible = false;
                            selectPressureTypePanel.Visible = true;
                            selectTemperatureUnitsPanel.Visible = false;
                            atmosphereValueCheck();
                            break;
                        case (int)unitsOfMeasureMenuSystemEnum.temperatureUnits:
                            unitsOfMeasureTextBox.Text = languageResource.str_SelectTemperatureUnits;
                            selectPressureUnitsPanel.Visible = false;
                            selectPressureTypePanel.Visible = false;
                            selectTemperatureUnitsPanel.Visible = true;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Converts the atmosphere field to the newly chosen pressure unit. The field value is
        /// divided by the old multiplier to get an unscaled value, and the new multiplier is looked
        /// up from the selected unit and reference. The result is the unscaled value times the new
        /// multiplier. For example, a field holding 29.4 with an old multiplier of 2 gives 14.7,
        /// and with a new multiplier of 0.5 the field becomes 7.35.
        /// </summary>
        private void atmosphereValueCheck()
        {
            var currentDefaultUnits = pressureUnitsMulitplier;
            // If pressureUnitsMulitplier is 0, this division yields infinity or NaN.
            // Convert.ToDecimal then throws, and the catch below applies.
            var currentValue = Convert.ToDouble(atmosphereEdit.Value) / currentDefaultUnits;
            // This dataFileSettings instance is used here only to look up the multiplier for a
            // unit index.
            dataFileSettings guessDataFileSettings = new dataFileSettings(0, 0, 0, 0, 0);
            int newPressureUnitsIndex;

            if (psiRadioButton.Checked)
            {
                atmosphereUnitsLbl.Text = languageResource.str_psi;
                newPressureUnitsIndex = (int)pressureUnitsEnum.psiAbsolute;
            }
            else if (kPaRadioButton.Checked)
            {
                atmosphereUnitsLbl.Text = languageResource.str_kPa;
                newPressureUnitsIndex = (int)pressureUnitsEnum.kPaAbsolute;
            }
            else if (barRadioButton.Checked)
            {
                atmosphereUnitsLbl.Text = languageResource.str_Bar;
                newPressureUnitsIndex = (int)pressureUnitsEnum.barAbsolute;
            }
            else if (MPaRadioButton.Checked)
            {
                atmosphereUnitsLbl.Text = languageResource.str_MPa;
                newPressureUnitsIndex = (int)pressureUnitsEnum.MPaAbsolute;
            }
            else if (kgcm2RadioButton.Checked)
            {
                atmosphereUnitsLbl.Text = languageResource.str_kgcm;
                newPressureUnitsIndex = (int)pressureUnitsEnum.kgcmAbsolute;
            }
            else
            {
                atmosphereUnitsLbl.Text = languageResource.str_psi;
                newPressureUnitsIndex = (int)pressureUnitsEnum.psiAbsolute;
            }

            // Absolute pressure disables the atmosphere label and field. Gauge pressure enables
            // them and adds 1 to the index. This relies on each gauge entry directly following its
            // absolute entry in pressureUnitsEnum, which is the same even/odd layout getSettings
            // uses. If neither reference button is checked, the absolute index is used and the
            // enabled state is left unchanged.
            if (absolutePressureRadioButton.Checked)
            {
                atmosphereLbl.Enabled = false;
                atmosphereEdit.Enabled = false;
            }
            else if (gaugePressureRadioButton.Checked)
            {
                atmosphereLbl.Enabled = true;
                atmosphereEdit.Enabled = true;
                newPressureUnitsIndex = newPressureUnitsIndex + 1;
            }

            // The shared multiplier is replaced before the conversion, so the next call divides by
            // this new value.
            pressureUnitsMulitplier = guessDataFileSettings.getPressureUnitsMultiplier(newPressureUnitsIndex);
            try
            {
                atmosphereEdit.Value = Convert.ToDecimal(currentValue * pressureUnitsMulitplier);
            }
            catch
            {
                // If the converted value cannot be set, because it overflowed decimal or fell
                // outside the field's range, the field is set to 14.7 scaled by the new
                // multiplier.
                atmosphereEdit.Value = Convert.ToDecimal(14.7 * pressureUnitsMulitplier);
            }
        }
        /// <summary>
        /// Passes debug text straight to the main form.
        /// </summary>
        private void setTextCallBack(string text)
        {
            mainFormInstance.setDebugText(text);
        }
        /// <summary>
        /// Shows an OK-only message box whose caption and icon come from messageTypeIndex. Each
        /// case creates a new TopMost Form and passes it as the owner window. An index outside the
        /// three known types shows nothing.
        /// </summary>
        private void messageBoxShowCallBack(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case (int)softwareMessageBoxEnum.error:
                    System.Windows.Forms.Form messageBoxOverlayForm = new System.Windows.Forms.Form();
                    messageBoxOverlayForm.TopMost = true;
                    MessageBox.Show(messageBoxOverlayForm, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case (int)softwareMessageBoxEnum.warning:
                    System.Windows.Forms.Form messageBoxOverlayForm2 = new System.Windows.Forms.Form();
                    messageBoxOverlayForm2.TopMost = true;
                    MessageBox.Show(messageBoxOverlayForm2, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case (int)softwareMessageBoxEnum.success:
                    System.Windows.Forms.Form messageBoxOverlayForm3 = new System.Windows.Forms.Form();
                    messageBoxOverlayForm3.TopMost = true;
                    MessageBox.Show(messageBoxOverlayForm3, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows a warning prompt and returns true only when the user picks OK, Yes or Retry,
        /// depending on messageTypeIndex. Cancel, No, closing the box, or an unknown type index all
        /// return false.
        /// </summary>
        private bool messageBoxShow_PromptResponseCallBack(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case (int)promptResponseMessageBoxEnum.warningOKCancel:
                    System.Windows.Forms.Form messageBoxOverlayForm = new System.Windows.Forms.Form();
                    messageBoxOverlayForm.TopMost = true;
                    if (MessageBox.Show(messageBoxOverlayForm, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                case (int)promptResponseMessageBoxEnum.warningYesNo:
                    System.Windows.Forms.Form messageBoxOverlayForm2 = new System.Windows.Forms.Form();
                    messageBoxOverlayForm2.TopMost = true;
                    if (MessageBox.Show(messageBoxOverlayForm2, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                case (int)promptResponseMessageBoxEnum.warningRetryCancel:
                    System.Windows.Forms.Form messageBoxOverlayForm3 = new System.Windows.Forms.Form();
                    messageBoxOverlayForm3.TopMost = true;
                    if (MessageBox.Show(messageBoxOverlayForm3, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }

        }
        private void setToolStripStatusCallBack(string toolStripLabelText, int toolStripLabelColorIndex)
        {
        }
        /// <summary>
        /// Passes progress values to setProgressBarValue, which clamps them to the bar's range and
        /// switches to the UI thread if needed.
        /// </summary>
        private void updateProgressBarCallBack(int progressBarValue)
        {
            setProgressBarValue(progressBarValue);
        }
        /// <summary>
        /// Swaps the start and stop sampling buttons and resets the sampling variables before
        /// samplingOn becomes true.
        /// </summary>
        private void startSamplingCallBack()
        {
            setStopSamplingButtonEnabledState(true);
            setStartSamplingButtonEnabledState(false);
            resetSamplingVariables();
            samplingOn = true;
        }
        /// <summary>
        /// Ignores null samples. Otherwise it stores dataSample.deepCopy() as currentDataSample,
        /// beeps when the main form's EnableDataSamplingSound is set, and passes the received
        /// object to displayDataSample.
        /// </summary>
        private void dataSampleReceivedCallBack(sample dataSample)
        {
            if (dataSample != null)
            {
                sample sample = dataSample.deepCopy();
                if (dataSample != null)
                {
                    currentDataSample = dataSample.deepCopy();
                }
                if (mainFormInstance.EnableDataSamplingSound)
                {
                    SystemSounds.Beep.Play();
                }
                displayDataSample(dataSample);
            }
        }
        /// <summary>
        /// Sends the stop request to stopDataSampling.
        /// </summary>
        private void stopSamplingCallBack()
        {
            stopDataSampling();
        }
        /// <summary>
        /// Passes a job update from the download logic to updateJobListDataGrid.
        /// </summary>
        private void updateDownloadFormJobListDataGrid(job myJob)
        {
            updateJobListDataGrid(myJob);
        }
        private void updateDiagnosticsTestsDataGrid()
        {

        }

        /// <summary>
        /// Restores the form from saved settings. A saved Left or Top below -100, or at or beyond
        /// the virtual screen's width or height, puts the form at 0,0. Both coordinates are reset
        /// even if only one is out of range. For example, a saved Left of 3000 on a virtual screen
        /// 2560 wide places the form at the origin.
        /// </summary>
        private void getSettings()
        {
            if ((Properties.Settings.Default.settings_simpleMainFormLeft < -100) || (Properties.Settings.Default.settings_simpleMainFormTop < -100) || (Properties.Settings.Default.settings_simpleMainFormLeft >= SystemInformation.VirtualScreen.Width) || (Properties.Settings.Default.settings_simpleMainFormTop >= SystemInformation.VirtualScreen.Height))
            {
                Left = 0;
                Top = 0;
            }
            else
            {
                Left = Properties.Settings.Default.settings_simpleMainFormLeft;
                Top = Properties.Settings.Default.settings_simpleMainFormTop;
            }

            //timeUnitsIndex
            switch (Properties.Settings.Default.settings_timeFormatIndex)
            {
                // An unknown saved time format selects elapsed time.
                case (int)timeFormatEnum.elapsedTime:
                    elapsedTimeRadioButton.Checked = true;
                    break;
                case (int)timeFormatEnum.realTime:
                    realTimeRadioButton.Checked = true;
                    break;
                case (int)timeFormatEnum.realAndElapsedTime:
                    realAndElapsedTimeRadioButton.Checked = true;
                    break;
                default:
                    elapsedTimeRadioButton.Checked = true; //default
                    break;
            }

            //atmosphere
            pressureUnitsMulitplier = Properties.Settings.Default.settings_atmosphereMultiplier;
            // The saved multiplier is loaded first, so atmosphereValueCheck divides by the
            // multiplier the field was saved with. An even unit index selects absolute and an odd
            // one selects gauge. A unit index that matches no case leaves the unit radio buttons
            // as they were.
            if ((Properties.Settings.Default.settings_pressureUnitsIndex % 2) == 0)
            {
                absolutePressureRadioButton.Checked = true;
                switch (Properties.Settings.Default.settings_pressureUnitsIndex)
                {
                    case (int)pressureUnitsEnum.psiAbsolute:
                        psiRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.kPaAbsolute:
                        kPaRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.barAbsolute:
                        barRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.MPaAbsolute:
                        MPaRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.kgcmAbsolute:
                        kgcm2RadioButton.Checked = true;
                        break;
                }
            }
            else
            {
                gaugePressureRadioButton.Checked = true;
                switch (Properties.Settings.Default.settings_pressureUnitsIndex)
                {
                    case (int)pressureUnitsEnum.psiGauge:
                        psiRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.kPaGauge:
                        kPaRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.barGauge:
                        barRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.MPaGauge:
                        MPaRadioButton.Checked = true;
                        break;
                    case (int)pressureUnitsEnum.kgcmGauge:
                        kgcm2RadioButton.Checked = true;
                        break;
                }
            }
            // Sets the unit label, the field's enabled state and pressureUnitsMulitplier from the
            // radio buttons just checked. The field value it converts is then overwritten by the
            // saved atmosphere value below.
            atmosphereValueCheck();

            // A stored infinity or NaN sets the field to 0. If 0 is outside the field's range, the
            // field gets its Minimum. A finite saved value outside the range also falls back to
            // Minimum.
            if ((double.IsInfinity(Properties.Settings.Default.settings_atmosphereValue) || double.IsNaN(Properties.Settings.Default.settings_atmosphereValue)))
            {
                try
                {
                    atmosphereEdit.Value = 0;
                }
                catch (ArgumentOutOfRangeException)
                {
                    atmosphereEdit.Value = atmosphereEdit.Minimum;
                }
            }
            else
            {
                try
                {
                    atmosphereEdit.Value = Convert.ToDecimal(Properties.Settings.Default.settings_atmosphereValue);
                }
                catch (ArgumentOutOfRangeException)
                {
                    atmosphereEdit.Value = atmosphereEdit.Minimum;
                }
            }

            //temperatureUnitsIndex
            switch (Properties.Settings.Default.settings_temperatureUnitsIndex)
            {
                // An unknown temperature index selects Celsius.
                case (int)temperatureUnitsEnum.celsius:
                    celsiusRadioButton.Checked = true;
                    break;
                case (int)temperatureUnitsEnum.fahrenheit:
                    fahrenheitRadioButton.Checked = true;
                    break;
                case (int)temperatureUnitsEnum.kelvin:
                    kelvinRadioButton.Checked = true;
                    break;
                default:
                    celsiusRadioButton.Checked = true;
                    break;
            }

            //fileFormatIndex
            switch (Properties.Settings.Default.settings_fileFormatIndex)
            {
                // An unknown file format index selects dotRec.
                case (int)fileFormatEnum.dotRec:
                    dotRecRadioButton.Checked = true;
                    break;
                case (int)fileFormatEnum.dotTxt:
                    dotTxtRadioButton.Checked = true;
                    break;
                case (int)fileFormatEnum.dotCsv:
                    dotCsvRadioButton.Checked = true;
                    break;
                case (int)fileFormatEnum.dotRecOld:
                    dotRecOldRadioButton.Checked = true;
                    break;
                default:
                    dotRecRadioButton.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Restores the normal window state before reading Left and Top. A maximized or minimized
        /// form reports a position that is not its normal-window location. The same off-screen
        /// bounds check as in getSettings then applies. Save() persists every value currently held
        /// in Properties.Settings.Default, not only the position written here.
        /// </summary>
        private void saveSettings()
        {
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            if ((Left < -100) || (Top < -100) || (Left >= SystemInformation.VirtualScreen.Width) || (Top >= SystemInformation.VirtualScreen.Height))
            {
                Properties.Settings.Default.settings_simpleMainFormLeft = 0;
                Properties.Settings.Default.settings_simpleMainFormTop = 0;
            }
            else
            {
                Properties.Settings.Default.settings_simpleMainFormLeft = Left;
                Properties.Settings.Default.settings_simpleMainFormTop = Top;
            }

            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Clears the progress bar and shows an error box. A non-empty message is added on a new
        /// line after the generic communication error text. An empty message shows only the generic
        /// text. The message must not be null, because its Length is read.
        /// </summary>
        public void setCommunicationErrorStatus(string communicationFailureMessage)
        {
            resetMainProgressBar();
            if (communicationFailureMessage.Length <= 0)
            {
                showMessageBox(languageResource.str_CommunicationError, (int)softwareMessageBoxEnum.error);
            }
            else
            {
                showMessageBox(languageResource.str_CommunicationError + "\n" + communicationFailureMessage, (int)softwareMessageBoxEnum.error);
            }
        }
        /// <summary>
        /// Sets controlsDisabled and disables every action control, and makes the program steps
        /// grid read-only. The connect button is not changed here; disableCommunicationControls and
        /// enableCommunicationControls handle it.
        /// </summary>
        private void disableControls()
        {
            controlsDisabled = true;
            setMenuButtonEnabledState(false);
            setHomeButtonEnabledState(false);
            setUtlitliesButtonEnabledState(false);
            setFullModeButtonEnabledState(false);
            setReadCalibrationsButtonEnabledState(false);
            setWriteCalibrationsButtonEnabledState(false);
            setDownloadSingleJobButtonEnabledState(false);
            setDownloadAllButtonEnabledState(false);
            setDeleteAllJobsButtonEnabledState(false);
            setWriteProgramButtonEnabledState(false);
            setStartSamplingButtonEnabledState(false);
            setStopSamplingButtonEnabledState(false);
            setProgramStepsDataGridReadOnlyState(true);
            setSROModeCheckBoxEnabledState(false);
            setFastSamplingModeCheckBoxEnabledState(false);
        }
        /// <summary>
        /// Reverses disableControls, with some exceptions. The stop sampling button stays disabled,
        /// because only startSamplingCallBack enables it. The SRO and fast-sampling check boxes are
        /// enabled only when connectedMemoryTool reports support, so connectedMemoryTool must be
        /// set when this runs.
        /// </summary>
        private void enableControls()
        {
            controlsDisabled = false;
            setMenuButtonEnabledState(true);
            setHomeButtonEnabledState(true);
            setUtlitliesButtonEnabledState(true);
            setFullModeButtonEnabledState(true);
            setReadCalibrationsButtonEnabledState(true);
            setWriteCalibrationsButtonEnabledState(true);
            setDownloadSingleJobButtonEnabledState(true);
            setDownloadAllButtonEnabledState(true);
            setDeleteAllJobsButtonEnabledState(true);
            setWriteProgramButtonEnabledState(true);
            setStartSamplingButtonEnabledState(true);
            setStopSamplingButtonEnabledState(false);
            setProgramStepsDataGridReadOnlyState(false);
            if (connectedMemoryTool.SROFlag)
            {
                setSROModeCheckBoxEnabledState(true);
            }
            else
            {
                setSROModeCheckBoxEnabledState(false);
            }
            // When variable sampling is supported, the fast-sampling box shows the device's
            // enableFastSamplingMode setting. When it is not supported, the box is also unchecked.
            if (connectedMemoryTool.VariableSamplingFlag)
            {
                setFastSamplingModeCheckBoxEnabledState(true);
                setFastSamplingModeCheckBoxCheckedState(connectedMemoryTool.deviceSettings.enableFastSamplingMode);
            }
            else
            {
                setFastSamplingModeCheckBoxEnabledState(false);
                setFastSamplingModeCheckBoxCheckedState(false);
            }
        }
        public void disableCommunicationControls()
        {
            setConnectButtonEnabledState(false);
        }
        /// <summary>
        /// The connect button is enabled only while mainFormInstance.EnableConnect is true.
        /// </summary>
        public void enableCommunicationControls()
        {
            if (mainFormInstance.EnableConnect)
            {
                setConnectButtonEnabledState(true);
            }
            else
            {
                setConnectButtonEnabledState(false);
            }
        }
        /// <summary>
        /// When called from a non-UI thread, this re-invokes itself through Control.Invoke. Invoke
        /// blocks the caller until the second call has set the value on the UI thread.
        /// </summary>
        private void setToolStripProgressBarValue(int value)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action<int>(setToolStripProgressBarValue), value);
            }
            else
            {
                progressBar.Value = value;
            }
        }
        /// <summary>
        /// Clamps the value into the bar's range before setting it. For example, with a range of 0
        /// to 100, a value of 150 sets 100 and -5 sets 0. If setting the value still throws
        /// ArgumentOutOfRangeException, the bar is set to Maximum.
        /// </summary>
        public void setProgressBarValue(int value)
        {
            try
            {
                if (value < progressBar.Minimum)
                {
                    setToolStripProgressBarValue(progressBar.Minimum);
                }
                else if (value > progressBar.Maximum)
                {
                    setToolStripProgressBarValue(progressBar.Maximum);
                }
                else
                {
                    setToolStripProgressBarValue(value);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                setToolStripProgressBarValue(progressBar.Maximum);
            }
            catch
            {
                //do nothing, other places handle errors
            }
        }
        /// <summary>
        /// Zero is clamped by setProgressBarValue, so a bar whose Minimum is above 0 resets to that
        /// Minimum.
        /// </summary>
        public void resetMainProgressBar()
        {
            setProgressBarValue(0);
        }

        /// <summary>
        /// Each setter below uses the same pattern. If the control needs a different thread, the
        /// method re-invokes itself through the control's Invoke, and that second call runs on the
        /// UI thread and takes the else branch. This makes every setter callable from any thread.
        /// </summary>
        private void setConnectButtonEnabledState(bool enabled)
        {
            if (connectBtn.InvokeRequired)
            {
                connectBtn.Invoke(new Action<bool>(setConnectButtonEnabledState), enabled);
            }
            else
            {
                connectBtn.Enabled = enabled;
            }
        }
        /// <summary>
        /// updateMenu and the enable and disable methods use this helper to set the menu button.
        /// </summary>
        private void setMenuButtonEnabledState(bool enabled)
        {
            if (menuBtn.InvokeRequired)
            {
                menuBtn.Invoke(new Action<bool>(setMenuButtonEnabledState), enabled);
            }
            else
            {
                menuBtn.Enabled = enabled;
            }
        }
        private void setHomeButtonEnabledState(bool enabled)
        {
            if (homeBtn.InvokeRequired)
            {
                homeBtn.Invoke(new Action<bool>(setHomeButtonEnabledState), enabled);
            }
            else
            {
                homeBtn.Enabled = enabled;
            }
        }
        private void setFullModeButtonEnabledState(bool enabled)
        {
            if (fullModeBtn.InvokeRequired)
            {
                fullModeBtn.Invoke(new Action<bool>(setFullModeButtonEnabledState), enabled);
            }
            else
            {
                fullModeBtn.Enabled = enabled;
            }
        }
        private void setReadCalibrationsButtonEnabledState(bool enabled)
        {
            if (readCalibrationsBtn.InvokeRequired)
            {
                readCalibrationsBtn.Invoke(new Action<bool>(setReadCalibrationsButtonEnabledState), enabled);
            }
            else
            {
                readCalibrationsBtn.Enabled = enabled;
            }
        }
        private void setWriteCalibrationsButtonEnabledState(bool enabled)
        {
            if (writeCalibrationsBtn.InvokeRequired)
            {
                writeCalibrationsBtn.Invoke(new Action<bool>(setWriteCalibrationsButtonEnabledState), enabled);
            }
            else
            {
                writeCalibrationsBtn.Enabled = enabled;
            }
        }
        private void setDownloadSingleJobButtonEnabledState(bool enabled)
        {
            if (downloadSingleJobBtn.InvokeRequired)
            {
                downloadSingleJobBtn.Invoke(new Action<bool>(setDownloadSingleJobButtonEnabledState), enabled);
            }
            else
            {
                downloadSingleJobBtn.Enabled = enabled;
            }
        }
        private void setDownloadAllButtonEnabledState(bool enabled)
        {
            if (downloadAllBtn.InvokeRequired)
            {
                downloadAllBtn.Invoke(new Action<bool>(setDownloadAllButtonEnabledState), enabled);
            }
            else
            {
                downloadAllBtn.Enabled = enabled;
            }
        }
        private void setDeleteAllJobsButtonEnabledState(bool enabled)
        {
            if (deleteAllJobsBtn.InvokeRequired)
            {
                deleteAllJobsBtn.Invoke(new Action<bool>(setDeleteAllJobsButtonEnabledState), enabled);
            }
            else
            {
                deleteAllJobsBtn.Enabled = enabled;
            }
        }
        /// <summary>
        /// Controls the utilities button, which updateMenu disables while the utilities or
        /// units-of-measure screen is shown.
        /// </summary>
        private void setUtlitliesButtonEnabledState(bool enabled)
        {
            if (utilitiesBtn.InvokeRequired)
            {
                utilitiesBtn.Invoke(new Action<bool>(setUtlitliesButtonEnabledState), enabled);
            }
            else
            {
                utilitiesBtn.Enabled = enabled;
            }
        }
        private void setWriteProgramButtonEnabledState(bool enabled)
        {
            if (writeProgramBtn.InvokeRequired)
            {
                writeProgramBtn.Invoke(new Action<bool>(setWriteProgramButtonEnabledState), enabled);
            }
            else
            {
                writeProgramBtn.Enabled = enabled;
            }
        }
        /// <summary>
        /// The start and stop sampling buttons are set separately. startSamplingCallBack sets them
        /// to opposite states, and disableControls turns both off.
        /// </summary>
        private void setStartSamplingButtonEnabledState(bool enabled)
        {
            if (startSamplingBtn.InvokeRequired)
            {
                startSamplingBtn.Invoke(new Action<bool>(setStartSamplingButtonEnabledState), enabled);
            }
            else
            {
                startSamplingBtn.Enabled = enabled;
            }
        }
        private void setStopSamplingButtonEnabledState(bool enabled)
        {
            if (stopSamplingBtn.InvokeRequired)
            {
                stopSamplingBtn.Invoke(new Action<bool>(setStopSamplingButtonEnabledState), enabled);
            }
            else
            {
                stopSamplingBtn.Enabled = enabled;
            }
        }
        /// <summary>
        /// Label text setters for the serial number and the firmware date use the same thread check
        /// as the button setters.
        /// </summary>
        private void setSerialNumberLabelText(string text)
        {
            if (serialNumberLbl.InvokeRequired)
            {
                serialNumberLbl.Invoke(new Action<string>(setSerialNumberLabelText), text);
            }
            else
            {
                serialNumberLbl.Text = text;
            }
        }
        private void setFWDateLabelText(string text)
        {
            if (firmwareDateLbl.InvokeRequired)
            {
                firmwareDateLbl.Invoke(new Action<string>(setFWDateLabelText), text);
            }
            else
            {
                firmwareDateLbl.Text = text;
            }
        }
        /// <summary>
        /// The Enabled and Visible setters for summaryNumberPanel both act on the same panel
        /// through their own Invoke checks.
        /// </summary>
        private void setSummaryNumberPanelEnabledState(bool enabled)
        {
            if (summaryNumberPanel.InvokeRequired)
            {
                summaryNumberPanel.Invoke(new Action<bool>(setSummaryNumberPanelEnabledState), enabled);
            }
            else
            {
                summaryNumberPanel.Enabled = enabled;
            }
        }
        private void setSummaryNumberPanelVisibleState(bool visible)
        {
            if (summaryNumberPanel.InvokeRequired)
            {
                summaryNumberPanel.Invoke(new Action<bool>(setSummaryNumberPanelVisibleState), visible);
            }
            else
            {
                summaryNumberPanel.Visible = visible;
            }
        }
        /// <summary>
        /// disableControls makes the program steps grid read-only, and enableControls makes it
        /// editable again.
        /// </summary>
        private void setProgramStepsDataGridReadOnlyState(bool readOnly)
        {
            if (programStepsDataGrid.InvokeRequired)
            {
                programStepsDataGrid.Invoke(new Action<bool>(setProgramStepsDataGridReadOnlyState), readOnly);
            }
            else
            {
                programStepsDataGrid.ReadOnly = readOnly;
            }
        }
    }
}
