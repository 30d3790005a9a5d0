/*
 * Lays out the main form's quick panel from the saved user settings, drives the status-strip
 * progress bar and its optional secondary window, and switches controls on and off across the main
 * form and every open child form. quickPanelSettings shows or hides the group boxes and rows,
 * calls deviceInformationSettingsLocation and dataSamplingSettingsLocation to stack the visible
 * rows and size their boxes, then calls flexPanelLocation to position the boxes from those
 * heights. setUserLevelSettings only writes the enable* flags for a user level;
 * setUserLevelControls applies them and ends by rebuilding the quick panel, so a level change
 * needs a controls call afterwards. The communicationBusy flag, set and cleared by the
 * communication enable/disable pair, stops both user-level control methods from doing anything.
 * The file also writes the embedded user manual to disk and opens it.
 */
using System;
using System.Windows.Forms;

namespace Gateway
{
    public partial class mainForm : Form
    {
        //===============================================================
        //Quick Panel Settings
        //===============================================================

        //Set panel settings
        public void quickPanelSettings()
        {
            //Device Informaiton group box
            setDeviceInformationGroupBoxVisibleState(Properties.Settings.Default.settings_displayDeviceInformationQuickPanel);

            //Communication settings
            if (Properties.Settings.Default.settings_advancedCommunications)//Advanced
            {
                // Advanced mode shows the port detection group box, the port label and the port
                // edit box so the user can choose the detection mode and type a port.
                setComPortDetectGroupBoxVisibleState(true);
                setComPortLabelVisibleState(true);
                setComPortEditVisibleState(true);
                // The saved detection setting selects automatic when true. The radio button and
                // both Selected flags are set together so they always agree.
                if (Properties.Settings.Default.settings_mainComPortDetection)//Automatic
                {
                    setAutoComPortRadioButtonCheckedState(true);
                    autoComPortRadioButtonSelected = true;
                    manualComPortRadioButtonSelected = false;
                }
                else//Manual
                {
                    setManualComPortRadioButtonCheckedState(true);
                    autoComPortRadioButtonSelected = false;
                    manualComPortRadioButtonSelected = true;
                }
                // Must run after the radio button is set, because comPortDetectCheck reads the
                // checked state to enable or disable the port label and edit box.
                comPortDetectCheck();

                // The quick-connect check box and the connect button are both placed 32 pixels
                // below the port edit box, on its left edge.
                quickConnectCheckBox.Top = comPortEdit.Top + 32;
                quickConnectCheckBox.Left = comPortEdit.Left;

                connectBtn.Top = comPortEdit.Top + 32;
                connectBtn.Left = comPortEdit.Left;

                // The group box ends 40 pixels below the connect button's top. For example, an
                // edit box at Top 50 puts the button at 82 and makes the box 122 high.
                communicationGroupBox.Height = connectBtn.Top + 40;
            }
            else//Simple
            {
                // Simple mode hides the port controls and forces automatic detection, whatever the
                // saved detection setting says.
                setComPortDetectGroupBoxVisibleState(false);
                setComPortLabelVisibleState(false);
                setComPortEditVisibleState(false);
                setAutoComPortRadioButtonCheckedState(true);
                autoComPortRadioButtonSelected = true;
                manualComPortRadioButtonSelected = false;
                // With automatic detection forced, this leaves the hidden port label and edit box
                // disabled as well.
                comPortDetectCheck();

                // The port edit box is hidden, so fixed coordinates are used instead. The button
                // sits at Top 32, giving a group box height of 72.
                quickConnectCheckBox.Top = 32;
                quickConnectCheckBox.Left = 10;

                connectBtn.Top = 32;
                connectBtn.Left = 10;

                communicationGroupBox.Height = connectBtn.Top + 40;
            }

            //Device Information group box
            if (Properties.Settings.Default.settings_displayDeviceInformationQuickPanel)
            {
                //Set up labels
                deviceInformationSettingsLocation();

                //set labels
                setSerialNumberLabelVisibleState(Properties.Settings.Default.settings_serialNumberQuickPanel);
                setToolTypeLabelVisibleState(Properties.Settings.Default.settings_toolTypeQuickPanel);
                setBoardTypeLabelVisibleState(Properties.Settings.Default.settings_boardTypeQuickPanel);
                setCalibrationDateDeviceLabelVisibleState(Properties.Settings.Default.settings_calibrationDateQuickPanel);
                setPressureRatingLabelVisibleState(Properties.Settings.Default.settings_pressureRatingQuickPanel);
                setTemperatureRatingLabelVisibleState(Properties.Settings.Default.settings_temperatureRatingQuickPanel);
                setHousingMaterialLabelVisibleState(Properties.Settings.Default.settings_housingMaterialQuickPanel);
                setTransducerMaterialLabelVisibleState(Properties.Settings.Default.settings_transducerMaterialQuickPanel);
                setFWDateLabelVisibleState(Properties.Settings.Default.settings_firmwareDateQuickPanel);
                setMemoryModeLabelVisibleState(Properties.Settings.Default.settings_memoryModeQuickPanel);

                //set panels
                setSerialNumberPanelVisibleState(Properties.Settings.Default.settings_serialNumberQuickPanel);
                // Each panel uses the same setting as its label, so a row's caption and value box
                // are always shown or hidden together.
                setToolTypePanelVisibleState(Properties.Settings.Default.settings_toolTypeQuickPanel);
                setBoardTypePanelVisibleState(Properties.Settings.Default.settings_boardTypeQuickPanel);
                setCalibrationDateDevicePanelVisibleState(Properties.Settings.Default.settings_calibrationDateQuickPanel);
                setPressureRatingPanelVisibleState(Properties.Settings.Default.settings_pressureRatingQuickPanel);
                setTemperatureRatingPanelVisibleState(Properties.Settings.Default.settings_temperatureRatingQuickPanel);
                setHousingMaterialPanelVisibleState(Properties.Settings.Default.settings_housingMaterialQuickPanel);
                setTransducerMaterialPanelVisibleState(Properties.Settings.Default.settings_transducerMaterialQuickPanel);
                setFWDatePanelVisibleState(Properties.Settings.Default.settings_firmwareDateQuickPanel);
                setMemoryModePanelVisibleState(Properties.Settings.Default.settings_memoryModeQuickPanel);
            }

            //Memory Information group box
            setMemoryInformationGroupBoxVisibleState(Properties.Settings.Default.settings_displayMemoryInformationQuickPanel);

            //Calibrations group box
           setCalibrationsGroupBoxVisibleState(Properties.Settings.Default.settings_displayCalibrationsQuickPanel);

            //Data Sampling group box
            setDataSamplingGroupBoxVisibleState(Properties.Settings.Default.settings_displayDataSamplingQuickPanel);
            // Row positions are computed only when the data sampling box is shown; a hidden box
            // keeps whatever layout it had.
            if (Properties.Settings.Default.settings_displayDataSamplingQuickPanel)
            {
                //Set up labels
                dataSamplingSettingsLocation();

                //set labels
                setTimeElaspsedLabelVisibleState(Properties.Settings.Default.settings_elapsedTimeQuickPanel);
                setDeviceTimeElaspsedLabelVisibleState(Properties.Settings.Default.settings_deviceRunTimeQuickPanel);                
                // Raw pressure and temperature rows need both the user-level flag enableRawData
                // and their own setting. Without the flag they are hidden whatever the settings
                // say.
                if (enableRawData)
                {
                    setPressureRawLabelVisibleState(Properties.Settings.Default.settings_rawPressureQuickPanel);
                    setTemperatureRawLabelVisibleState(Properties.Settings.Default.settings_rawTemperatureQuickPanel);
                    setPressureRawTextBoxVisibleState(Properties.Settings.Default.settings_rawPressureQuickPanel);
                    setTemperatureRawTextBoxVisibleState(Properties.Settings.Default.settings_rawTemperatureQuickPanel);
                }
                else
                {
                    setPressureRawLabelVisibleState(false);
                    setTemperatureRawLabelVisibleState(false);
                    setPressureRawTextBoxVisibleState(false);
                    setTemperatureRawTextBoxVisibleState(false);
                }
                // The real pressure and temperature rows follow their settings alone, with no
                // user-level check.
                setRealPressureLabelVisibleState(Properties.Settings.Default.settings_realPressureQuickPanel);
                setRealTempertatureLabelVisibleState(Properties.Settings.Default.settings_realTemperatureQuickPanel);

                //set panels
                setElapsedTimeTextBoxVisibleState(Properties.Settings.Default.settings_elapsedTimeQuickPanel);
                // Panel visibility uses the same settings as the labels above, so each label and
                // value box pair always appears together.
                setToolElapsedTimeTextboxVisibleState(Properties.Settings.Default.settings_deviceRunTimeQuickPanel);
                setPressureRealTextBoxVisibleState(Properties.Settings.Default.settings_realPressureQuickPanel);
                setTemperatureRealTextBoxVisibleState(Properties.Settings.Default.settings_realTemperatureQuickPanel);
            }
            
            // Runs last because it reads the group box heights that were just computed above.
            flexPanelLocation();
        }

        //Device Information Location Labels
        private void deviceInformationSettingsLocation()
        {
            // counter is the number of rows placed so far. Each visible row takes slot counter, so
            // hidden rows leave no gap.
            int counter = 0;
            int offset = 4;
            // Every row is spaced using the serial number label and panel heights plus 4 pixels.
            // For example, a 13-pixel label and a 20-pixel panel give a 37-pixel pitch.
            int totalHeight = (serialNumberLbl.Height + serialNumberPanel.Height) + offset;
            
            if (Properties.Settings.Default.settings_serialNumberQuickPanel)
            {
                // Row n goes to labelOffset + n × pitch for the label and panelOffset + n × pitch
                // for the panel. If serial number is hidden, the first visible row, such as tool
                // type, takes slot 0.
                serialNumberLbl.Top = labelOffset + (counter * totalHeight);
                serialNumberPanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_toolTypeQuickPanel)
            {
                toolTypeLbl.Top = labelOffset + (counter * totalHeight);
                toolTypePanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_boardTypeQuickPanel)
            {
                boardTypeLbl.Top = labelOffset + (counter * totalHeight);
                boardTypePanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            // Stacking order here is serial number, tool type, board type, firmware date,
            // calibration date, then the remaining rows. This order decides the on-screen
            // sequence, not the order of the visibility calls.
            if (Properties.Settings.Default.settings_firmwareDateQuickPanel)
            {
                fwDateLbl.Top = labelOffset + (counter * totalHeight);
                fwDatePanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_calibrationDateQuickPanel)
            {
                calibrationDateDeviceLbl.Top = labelOffset + (counter * totalHeight);
                calibrationDateDevicePanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_pressureRatingQuickPanel)
            {
                pressureRatingLbl.Top = labelOffset + (counter * totalHeight);
                pressureRatingPanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_temperatureRatingQuickPanel)
            {
                temperatureRatingLbl.Top = labelOffset + (counter * totalHeight);
                temperatureRatingPanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_housingMaterialQuickPanel)
            {
                housingMaterialLbl.Top = labelOffset + (counter * totalHeight);
                housingMaterialPanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_transducerMaterialQuickPanel)
            {
                transducerMaterialLbl.Top = labelOffset + (counter * totalHeight);
                transducerMaterialPanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_memoryModeQuickPanel)
            {
                memoryModeLbl.Top = labelOffset + (counter * totalHeight);
                memoryModePanel.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            // Height is panelOffset plus one pitch per visible row. For example, a panelOffset of
            // 30, a pitch of 37 and 3 rows give 141. With no rows the height is just panelOffset.
            deviceInformationGroupBox.Height = panelOffset + (totalHeight * counter);
        }

        //Data Sampling Location Labes
        private void dataSamplingSettingsLocation()
        {
            int counter = 0;
            int offset = 4;
            // The pitch for every row is taken from the elapsed-time label and text box heights
            // plus 4 pixels.
            int totalHeight = (timeElaspsedLbl.Height + elapsedTimeTextBox.Height) + offset;

            if (Properties.Settings.Default.settings_elapsedTimeQuickPanel)
            {
                timeElaspsedLbl.Top = labelOffset + (counter * totalHeight);
                elapsedTimeTextBox.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_deviceRunTimeQuickPanel)
            {
                deviceTimeElaspsedLbl.Top = labelOffset + (counter * totalHeight);
                toolElapsedTimeTextbox.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_realPressureQuickPanel)
            {
                realPressureLbl.Top = labelOffset + (counter * totalHeight);
                pressureRealTextBox.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            if (Properties.Settings.Default.settings_realTemperatureQuickPanel)
            {
                realTempertatureLbl.Top = labelOffset + (counter * totalHeight);
                temperatureRealTextBox.Top = panelOffset + (counter * totalHeight);
                counter++;
            }

            // Raw rows are stacked after the real-value rows, and only when enableRawData is set.
            // This matches the visibility check in quickPanelSettings, so hidden raw rows use no
            // space.
            if (enableRawData)
            {
                if (Properties.Settings.Default.settings_rawPressureQuickPanel)
                {
                    pressureRawLbl.Top = labelOffset + (counter * totalHeight);
                    pressureRawTextBox.Top = panelOffset + (counter * totalHeight);
                    counter++;
                }

                if (Properties.Settings.Default.settings_rawTemperatureQuickPanel)
                {
                    temperatureRawLbl.Top = labelOffset + (counter * totalHeight);
                    temperatureRawTextBox.Top = panelOffset + (counter * totalHeight);
                    counter++;
                }
            }
            // Below the rows, room is added for the start sampling button and the sound check box,
            // each with a 2-pixel gap, plus one more check-box height and gap. For example, 30 +
            // 2×40 + (23+2+17+2) + (17+2) = 173.
            dataSamplingGroupBox.Height = panelOffset + (totalHeight * counter) + (startsamplingBtn.Height + 2 + enableSoundCheckBox.Height + 2) + (enableSoundCheckBox.Height + 2);            
        }
        
        //Set group box panel led to y location 
        private void flexPanelLocation()
        {
            // yloc is the next free vertical position. It starts at 12 and advances by each placed
            // box's height plus 5.
            int yloc = 12;
            int offset = 5;
            // The device information box is placed 17 pixels past the communication box's Height
            // value, so that height must already be set.
            deviceInformationGroupBox.Top = communicationGroupBox.Height + 17;
            // Memory information, data sampling and calibrations are stacked in that order from y
            // = 12, and hidden boxes take no space. For example, a memory box 100 high puts data
            // sampling at 117.
            if (Properties.Settings.Default.settings_displayMemoryInformationQuickPanel)
            {
                memoryInformationGroupBox.Top = yloc;
                yloc = yloc + memoryInformationGroupBox.Height + offset;
            }

            if (Properties.Settings.Default.settings_displayDataSamplingQuickPanel)
            {
                dataSamplingGroupBox.Top = yloc;
                yloc = yloc + dataSamplingGroupBox.Height + offset;
            }

            if (Properties.Settings.Default.settings_displayCalibrationsQuickPanel)
            {
                calibrationsGroupBox.Top = yloc;
                yloc = yloc + calibrationsGroupBox.Height + offset;
            }
        }
        //===============================================================
        //Main Form Settings
        //===============================================================
        private void setToolStripProgressBarValue(int value) {
            // When called from a non-UI thread, the call is marshalled back to the UI thread with
            // Invoke, which runs this same method there and takes the else branch. Invoke blocks
            // until the value is set.
            if (mainToolStrip.InvokeRequired) {
                mainToolStrip.Invoke((Action<int>)setToolStripProgressBarValue, new object[] { value });
            } else {
                toolStripProgressBar.Value = value;
            }
        }
        //Set progress bar value 
        public void setProgressBarValue(int value)
        {
            try
            {
                // Out-of-range values are clamped instead of passed on. With Minimum 0 and Maximum
                // 100, −5 becomes 0 and 150 becomes 100.
                if (value < toolStripProgressBar.Minimum)
                {
                    setToolStripProgressBarValue(toolStripProgressBar.Minimum);
                }
                else if (value > toolStripProgressBar.Maximum)
                {
                    setToolStripProgressBarValue(toolStripProgressBar.Maximum);
                }
                else
                {
                    setToolStripProgressBarValue(value);
                }
            }
            catch (ArgumentOutOfRangeException) {
                // An out-of-range error fills the bar to its maximum. Any other exception is
                // ignored, so the bar keeps its previous value.
                setToolStripProgressBarValue(toolStripProgressBar.Maximum);
            }
            catch
            {
            }

            // When the secondary progress window is enabled, it mirrors the main bar's maximum and
            // current value after every update.
            if (displaySecondaryProgressBar)
            {
                // A null reference means the window is not open, so it is opened before the values
                // are copied.
                if (myProgressBarForm == null)//closed
                {
                    displayProgressBarForm();
                    myProgressBarForm.setProgressBarMaximum(toolStripProgressBar.Maximum);
                    myProgressBarForm.setProgressBarValue(toolStripProgressBar.Value);
                }
                else//opened
                {
                    myProgressBarForm.setProgressBarMaximum(toolStripProgressBar.Maximum);
                    myProgressBarForm.setProgressBarValue(toolStripProgressBar.Value);
                }
            }
        }
        //get main progress bar value
        public int getMainProgressBarValue()
        {
            return toolStripProgressBar.Value;
        }
        //set main progress maximum
        public void setMainProgressBarMaximum(int max)
        {
            try
            {
                // An invalid maximum is ignored, leaving the previous maximum in place.
                toolStripProgressBar.Maximum = max;
            }
            catch
            {
            }
        }
        //get main progress bar maximum
        public int getMainProgressBarMaximum()
        {
            return toolStripProgressBar.Maximum;
        }
        //set main progress bar step
        public void setMainProgressBarStep(int step)
        {
            try
            {
                // An invalid step is ignored, leaving the previous step unchanged.
                toolStripProgressBar.Step = step;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the secondary window and copies the main bar's maximum, step and value into it. It
        /// does nothing when the secondary bar is disabled, and any failure is ignored.
        /// </summary>
        public void initializeSecondaryProgressBar()
        {
            try
            {
                if (displaySecondaryProgressBar)
                {
                    displayProgressBarForm();
                    myProgressBarForm.setProgressBarMaximum(toolStripProgressBar.Maximum);
                    myProgressBarForm.setProgressBarStep(toolStripProgressBar.Step);
                    myProgressBarForm.setProgressBarValue(toolStripProgressBar.Value);
                }
            }
            catch
            {
            }
        }
        //Reset main progress bar
        public void resetMainProgressBar()
        {
            // Goes through the clamping path, so the secondary window, if enabled, also receives 0
            // before it is closed.
            setProgressBarValue(0);
            if (displaySecondaryProgressBar)
            {
                try
                {
                    // Failures while closing the progress window are ignored so the reset always
                    // completes.
                    closeProgressBarWindow();
                }
                catch
                {
                }
            }
        }

        //Set main tool strip status label text
        public void setToolStripStatusLabel(string text)
        {
            toolStripStatusLabel.Text = text;
        }

        //Set com port controls based on the detection mode
        private void comPortDetectCheck()
        {           
            // Automatic detection disables the port label and edit box; manual detection enables
            // them. If neither radio button is checked, they keep their current state.
            if (getAutoComPortRadioButtonCheckedState())
            {
                setComPortLabelEnabledState(false);
                setComPortEditEnabledState(false);
            }
            else if (getManualComPortRadioButtonCheckedState())
            {
                setComPortLabelEnabledState(true);
                setComPortEditEnabledState(true);
            }
        }

        //Enable tool strip controls
        public void enableToolbarControls()
        {
            // The same eight commands are enabled in each of the three places: the tool strip, the
            // start menu and the context menu.
            setDeviceInformationToolStripButtonEnabledState(true);
            setSamplingToolStripMenuItemEnabledState(true);
            setDebugToolStripMenuItemEnabledState(true);
            setDebugPlusToolStripMenuItemEnabledState(true);
            setCalibrationsToolStripButtonEnabledState(true);
            setProgramToolStripButtonEnabledState(true);
            setDownloadToolStripButtonEnabledState(true);
            setMemorySnapshotToolStripMenuItemEnabledState(true);

            //start menu item
            setDeviceInfomrationStartMenuItemEnabledState(true);
            setSamplingStartMenuItem1EnabledState(true);
            setDebugStartMenuItemEnabledState(true);
            setDebugPlusStartMenuItemEnabledState(true);
            setCalibrationsStartMenuItemEnabledState(true);
            setProgramStartMenuItemEnabledState(true);
            setDownloadStartMenuItemEnabledState(true);
            setMemorySnapshotStartMenuItemEnabledState(true);

            //Context menu item
            setDeviceInfomrationContextMenuItemEnabledState(true);
            setSamplingContextMenuItem2EnabledState(true);
            setDebugContextMenuItemEnabledState(true);
            setDebugPlusContextMenuItemEnabledState(true);
            setCalibrationsContextMenuItemEnabledState(true);
            setProgramContextMenuItemEnabledState(true);
            setDownloadContextMenuItemEnabledState(true);
            setMemorySnapshotContextMenuItemEnabledState(true);
        }

        //Disable tool strip controls
        public void disableToolbarControls()
        {
            // The set disabled here is not the one enableToolbarControls enables. Tool history,
            // diagnostics and driver installation are turned off here, but sampling, calibrations
            // and memory snapshot are not. The extra items are re-enabled by enableControls and
            // setUserLevelControls from device and user-level flags.
            setDeviceInformationToolStripButtonEnabledState(false);
            setDebugToolStripMenuItemEnabledState(false);
            setDebugPlusToolStripMenuItemEnabledState(false);
            setProgramToolStripButtonEnabledState(false);
            setDownloadToolStripButtonEnabledState(false);
            setToolHistoryToolStripMenuItemEnabledState(false);
            setDiagnosticsToolStripMenuItemEnabledState(false);
            setDeviceDriverInstallationToolStripMenuItemEnabledState(false);

            //start menu item
            setDeviceInfomrationStartMenuItemEnabledState(false);
            setDebugStartMenuItemEnabledState(false);
            setDebugPlusStartMenuItemEnabledState(false);
            setProgramStartMenuItemEnabledState(false);
            setDownloadStartMenuItemEnabledState(false);
            setToolHistoryStartMenuItemEnabledState(false);
            setDiagnosticsStartMenuItemEnabledState(false);
            setDeviceDriverInstallationStartMenuItemEnabledState(false);

            //Context menu item
            setDeviceInfomrationContextMenuItemEnabledState(false);
            setDebugContextMenuItemEnabledState(false);
            setDebugPlusContextMenuItemEnabledState(false);
            setProgramContextMenuItemEnabledState(false);
            setDownloadContextMenuItemEnabledState(false);
            setToolHistoryContextMenuItemEnabledState(false);
            setDiagnosticsContextMenuItemEnabledState(false);
            setDeviceDriverInstallationContextMenuItemEnabledState(false);
        }

        //Disable controls
        public void disableControls()
        {
            // Sets the flag first so that later code can tell the controls are locked.
            controlsDisabled = true;

            // Disables the quick panel action buttons. The download and calibration buttons also
            // get their disabled images, because their look comes from the background image.
            setReadCalibrationsButtonEnabledState(false);
            setWriteCalibrationsButtonEnabledState(false);
            setStopSamplingButtonEnabledState(false);
            setStartSamplingButtonEnabledState(false);
            setSaveSamplesCheckBoxEnabledState(false);
            setDownloadPrimaryButtonEnabledState(false);

            setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
            setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageDisabled);
            setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageDisabled);

            // Each child form reference is null when that form is not open. Every open form is
            // told to lock its own controls.
            if (myDeviceInfoForm != null)
            {
                myDeviceInfoForm.disableControls();
            }
            if (myDebugForm != null)
            {
                myDebugForm.disableControls();
            }
            if (myDebugPlusForm != null)
            {
                myDebugPlusForm.disableControls();
            }
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.disableControls();
            }
            if (mySettingsForm != null)
            {
                mySettingsForm.disableControls();
            }
            if (mySamplingForm != null)
            {
                mySamplingForm.disableControls();
            }
            if (myProgramForm != null)
            {
                myProgramForm.disableControls();
            }
            if (myDownloadForm != null)
            {
                myDownloadForm.disableControls();
            }
            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.disableControls();
            }
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.disableControls();
            }
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.disableControls();
            }
            if (myJobGraphForm != null)
            {
                myJobGraphForm.disableControls();
            }
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.disableControls();
            }
            if (mybatteryCalculatorForm != null)
            {
                mybatteryCalculatorForm.disableControls();
            }
            // Driver installation is disabled in the tool strip and context menu whatever the user
            // level.
            setDeviceDriverInstallationToolStripMenuItemEnabledState(false);
            setDeviceDriverInstallationContextMenuItemEnabledState(false);            
        }

        //Enable controls
        public void enableControls()
        {
            // Clears the lock flag before controls are re-enabled.
            controlsDisabled = false;

            if (MemoryDeviceConnected)
            {
                enableToolbarControls();
                // The write-calibrations image is set to enabled here, but whether the button is
                // enabled and visible is decided later by setUserLevelControls from
                // enableWriteCalibrations.
                setReadCalibrationsButtonEnabledState(true);                
                setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageEnabled);
                setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageEnabled);

                //Set download panel
                if (connectedMemoryTool.JobList.Count > 0)
                {
                    // Quick download is offered only when the connected tool has at least one job
                    // and is not redundant. For example, 3 jobs on a redundant device still leave
                    // the button disabled.
                    if(connectedMemoryTool.deviceSettings.IsRedundant)
                    {
                        setDownloadPrimaryButtonEnabledState(false);
                        setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
                    }
                    else
                    {
                        setDownloadPrimaryButtonEnabledState(true);
                        setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageEnabled);
                    }
                }
                else
                {
                    setDownloadPrimaryButtonEnabledState(false);
                    setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
                }

                // Puts the sampling buttons into the idle state: start is enabled and stop is
                // disabled.
                setStopSamplingButtonEnabledState(false);
                setStartSamplingButtonEnabledState(true);
                setSaveSamplesCheckBoxEnabledState(true);
                // Diagnostics and tool history menu items follow the connected device's own flags.
                // Tool history has no start menu entry in this method.
                if (connectedMemoryTool.DiagnotisticsFlag)
                {
                    setDiagnosticsStartMenuItemEnabledState(true);
                    setDiagnosticsToolStripMenuItemEnabledState(true);
                    setDiagnosticsContextMenuItemEnabledState(true);
                }
                else
                {
                    setDiagnosticsStartMenuItemEnabledState(false);
                    setDiagnosticsToolStripMenuItemEnabledState(false);
                    setDiagnosticsContextMenuItemEnabledState(false);
                }
                if(connectedMemoryTool.ToolHistoryFlag)
                {
                    setToolHistoryToolStripMenuItemEnabledState(true);
                    setToolHistoryContextMenuItemEnabledState(true);
                }
                else
                {
                    setToolHistoryToolStripMenuItemEnabledState(false);
                    setToolHistoryContextMenuItemEnabledState(false);
                }
            }
            else
            {
                // With no device connected, every quick panel action is disabled and shows its
                // disabled image.
                setReadCalibrationsButtonEnabledState(false);
                setDownloadPrimaryButtonEnabledState(false);
                setStopSamplingButtonEnabledState(false);
                setStartSamplingButtonEnabledState(false);
                setSaveSamplesCheckBoxEnabledState(false);

                setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
                setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageDisabled);
                setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageDisabled);
            }
            // Must run after the device-based settings above, because it can hide or disable
            // user-level controls again. It does nothing while communication is busy.
            setUserLevelControls();

            // Each open child form is told to re-enable its own controls, in the same order as
            // disableControls.
            if (myDeviceInfoForm != null)
            {
                myDeviceInfoForm.enableControls();
            }
            if (myDebugForm != null)
            {
                myDebugForm.enableControls();
            }
            if (myDebugPlusForm != null)
            {
                myDebugPlusForm.enableControls();
            }
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.enableControls();
            }
            if (mySettingsForm != null)
            {
                mySettingsForm.enableControls();
            }
            if (mySamplingForm != null)
            {
                mySamplingForm.enableControls();
            }
            if (myProgramForm != null)
            {
                myProgramForm.enableControls();
            }
            if (myDownloadForm != null)
            {
                myDownloadForm.enableControls();
            }
            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.enableControls();
            }
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.enableControls();
            }
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.enableControls();
            }
            if (myJobGraphForm != null)
            {
                myJobGraphForm.enableControls();
            }
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.enableControls();
            }
            if (mybatteryCalculatorForm != null)
            {
                // The battery calculator is passed the connection state read from the
                // memoryDeviceConnected field.
                mybatteryCalculatorForm.enableControls(memoryDeviceConnected);
            }
        }

        //Disable communcation
        public void disableCommunicationControls()
        {
            // Besides locking the connection controls, setting communicationBusy makes
            // setUserLevelControls and setAllUserLevelControls skip their work until
            // enableCommunicationControls clears it.
            communicationBusy = true;

            setComPortDetectGroupBoxEnabledState(false);
            setComPortEditEnabledState(false);
            setQuickConnectCheckBoxEnabledState(false);
            setConnectButtonEnabledState(false);

            //File menu tool strip
            setSimpleModeStartMenuItemEnabledState(false);
            setSimpleModeToolStripButtonEnabledState(false);
            setSimpleModeContextMenuItemEnabledState(false);
        }
        //Enable communcation
        public void enableCommunicationControls()
        {
            // Clears the busy flag so user-level updates run again. The detection box and
            // quick-connect check box are always re-enabled.
            communicationBusy = false;

            setComPortDetectGroupBoxEnabledState(true);
            setQuickConnectCheckBoxEnabledState(true);

            // The connect button follows enableConnect, not simply the end of the busy state.
            if (enableConnect)
            {
                setConnectButtonEnabledState(true);
            }
            else
            {
                setConnectButtonEnabledState(false);
            }

            // The port edit box is restored through the detection check, so it is enabled again
            // only in manual mode.
            comPortDetectCheck();

            //File menu tool strip
            setSimpleModeStartMenuItemEnabledState(true);
            setSimpleModeToolStripButtonEnabledState(true);
            setSimpleModeContextMenuItemEnabledState(true);
        }
        
        /// <summary>
        /// Maps a user level to the sixteen feature flags only; no control changes until
        /// setUserLevelControls or setAllUserLevelControls runs. Index 0 is standard, 1 advanced
        /// and 2 super. Index 3 and any other value leave the flags as they were.
        /// </summary>
        public void setUserLevelSettings(int userLevelIndex)
        {                     
            switch (userLevelIndex)
            {
                    //Blue 
                    //Standard, Advanced, Super
                case 0://Standard
                    // Standard turns off all sixteen features.
                    enableRawData = false;
                    enableWriteDeviceInfomration = false;
                    enableWriteProgramInformation = false;
                    enableWriteCalibrations = false;
                    enableDeleteJobs = false;
                    enableThreshold = false;
                    enableMainTimeFilter = false;            
                    enableMemoryMainMode = false;
                    enableMainSROMode = false;
                    enableCoefficientOrder = false;
                    enableMainDataSmoothing = false;
                    enableDiagnosticsTests = false;
                    enableMemoryDebug = false;
                    enableDeviceDriverInstallation = false;
                    enableFormatFunction = false;
                    enableEncodeDataFile = false;
                    break;                
                case 1://Advanced
                    // Advanced allows writing program information, deleting jobs, the time filter,
                    // memory mode, diagnostics tests and driver installation. The rest stay off.
                    enableRawData = false;
                    enableWriteDeviceInfomration = false;
                    enableWriteProgramInformation = true;
                    enableWriteCalibrations = false;
                    enableDeleteJobs = true;
                    enableThreshold = false;
                    enableMainTimeFilter = true;
                    enableMemoryMainMode = true;
                    enableMainSROMode = false;
                    enableCoefficientOrder = false;
                    enableMainDataSmoothing = false;
                    enableDiagnosticsTests = true;
                    enableMemoryDebug = false;
                    enableDeviceDriverInstallation = true;
                    enableFormatFunction = false;
                    enableEncodeDataFile = false;
                    break;                
                case 2://Super
                    // Super turns on all sixteen features.
                    enableRawData = true;
                    enableWriteDeviceInfomration = true;
                    enableWriteProgramInformation = true;
                    enableWriteCalibrations = true;
                    enableDeleteJobs = true;
                    enableThreshold = true;
                    enableMainTimeFilter = true;                                
                    enableMemoryMainMode = true;
                    enableMainSROMode = true;
                    enableCoefficientOrder = true;
                    enableMainDataSmoothing = true;
                    enableDiagnosticsTests = true;
                    enableMemoryDebug = true;
                    enableDeviceDriverInstallation = true;
                    enableFormatFunction = true;
                    enableEncodeDataFile = true;
                    break;
                // The engineering level changes no flags, so the previous level's permissions
                // remain.
                case 3://engineering
                    break;
            }
        }

        //Set User level Controls based on enableState 
        public void setUserLevelControls()
        {
            // The whole method is skipped while communication is busy, and the skipped update is
            // not queued. It has to be called again later.
            if (!communicationBusy)
            {
                //Raw Data fields
                if (enableRawData)
                {
                    // Raw fields are enabled and shown according to the user level alone. The
                    // quickPanelSettings call at the end can then hide individual raw rows based
                    // on their own settings.
                    setPressureRawLabelEnabledState(true);
                    setTemperatureRawLabelEnabledState(true);
                    setPressureRawTextBoxEnabledState(true);
                    setTemperatureRawTextBoxEnabledState(true);

                    setPressureRawLabelVisibleState(true);
                    setTemperatureRawLabelVisibleState(true);
                    setPressureRawTextBoxVisibleState(true);
                    setTemperatureRawTextBoxVisibleState(true);
                }
                else
                {
                    setPressureRawLabelEnabledState(false);
                    setTemperatureRawLabelEnabledState(false);
                    setPressureRawTextBoxEnabledState(false);
                    setTemperatureRawTextBoxEnabledState(false);

                    setPressureRawLabelVisibleState(false);
                    setTemperatureRawLabelVisibleState(false);
                    setPressureRawTextBoxVisibleState(false);
                    setTemperatureRawTextBoxVisibleState(false);
                }

                //Write Calibration
                if (enableWriteCalibrations)
                {
                    // With write permission, the button is always visible but enabled only when a
                    // device is connected. Without a device, its enabled state is not changed
                    // here.
                    if (MemoryDeviceConnected)                                                
                    {
                        setWriteCalibrationsButtonEnabledState(true);
                    }
                    setWriteCalibrationsButtonVisibleState(true);
                }
                else
                {
                    setWriteCalibrationsButtonEnabledState(false);
                    
                    setWriteCalibrationsButtonVisibleState(false);
                }

                //Device driver installation
                if (enableDeviceDriverInstallation)
                {
                    // Driver installation is enabled and shown in the tool strip, context menu and
                    // start menu together, or disabled and hidden in all three.
                    setDeviceDriverInstallationToolStripMenuItemEnabledState(true);
                    setDeviceDriverInstallationContextMenuItemEnabledState(true);

                    setDeviceDriverInstallationToolStripMenuItemVisibleState(true);
                    setDeviceDriverInstallationContextMenuItemVisibleState(true);

                    setDeviceDriverInstallationStartMenuItemEnabledState(true);
                    setDeviceDriverInstallationStartMenuItemVisibleState(true);
                }
                else 
                {
                    setDeviceDriverInstallationToolStripMenuItemEnabledState(false);
                    setDeviceDriverInstallationContextMenuItemEnabledState(false);

                    setDeviceDriverInstallationToolStripMenuItemVisibleState(false);
                    setDeviceDriverInstallationContextMenuItemVisibleState(false);

                    setDeviceDriverInstallationStartMenuItemEnabledState(false);
                    setDeviceDriverInstallationStartMenuItemVisibleState(false);
                }

                // When a feature is not permitted at this level, its option is forced to a fixed
                // value: automatic threshold on, data smoothing off, data file encoding off. The
                // option is not restored when the level is raised again.
                if (!enableThreshold)
                {
                    autoThreshold = true;
                }

                if (!enableMainDataSmoothing)
                {
                    enableDataSmoothing = false;
                }

                if (!enableEncodeDataFile)
                {
                    encodeDataFile = false;
                }

                // With a device connected, the download, main and sampling views are refreshed so
                // they reflect the new permissions.
                if (MemoryDeviceConnected)
                {
                    updateDownload();
                    updateMain();
                    updateSampling();
                }
                // Rebuilds the quick panel so raw-data rows and group box heights match the new
                // flags and settings.
                quickPanelSettings();
            }
        }

        //Set all user level controls
        public void setAllUserLevelControls()
        {
            // Skipped entirely while communication is busy. Otherwise the main form updates first,
            // then each open child form.
            if (!communicationBusy)
            {
                setUserLevelControls();

                if (myDeviceInfoForm != null)
                {
                    myDeviceInfoForm.setUserLevelControls();
                }
                if (myDebugForm != null)
                {
                    myDebugForm.setUserLevelControls();
                }
                if (myCalibrationsForm != null)
                {
                    myCalibrationsForm.setUserLevelControls();
                }
                if (mySettingsForm != null)
                {
                    mySettingsForm.setUserLevelControls();
                }
                if (mySamplingForm != null)
                {
                    mySamplingForm.setUserLevelControls();
                }
                if (myProgramForm != null)
                {
                    myProgramForm.setUserLevelControls();
                }
                if (myDownloadForm != null)
                {
                    myDownloadForm.setUserLevelControls();
                }
                if (myJobGraphForm != null)
                {
                    myJobGraphForm.setUserLevelControls();
                }
                if (mySamplingGraphForm != null)
                {
                    mySamplingGraphForm.setUserLevelControls();
                }
                if (mybatteryCalculatorForm != null)
                {
                    mybatteryCalculatorForm.setUserLevelControls();
                }
                if (myToolHistoryForm != null)
                {
                    myToolHistoryForm.setUserLevelControls();
                }
                if (myDiagnosticsForm != null)
                {
                    myDiagnosticsForm.setUserLevelControls();
                }
                if (myMemorySnapshotForm != null)
                {
                    myMemorySnapshotForm.setUserLevelControls();
                }
            }
        }

        //Open help file
        private void openHelpFile()
        {
            // The manual is written to the application's base directory under
            // softwareHelpFileName.
            string filetoOpen = AppDomain.CurrentDomain.BaseDirectory + softwareHelpFileName;
            try
            {
                byte[] resourceData;
                // Super users get the Plus manual; everyone else gets the standard manual. Both
                // come from embedded byte resources.
                if (superUser)
                {
                    resourceData = global::Gateway.generalResource.Gateway_Plus_User_Manual;
                }
                else
                {
                    resourceData = global::Gateway.generalResource.Gateway_User_Manual;
                }
                using (System.IO.MemoryStream Stream = new System.IO.MemoryStream(resourceData))
                {
                    // FileMode.Create creates or overwrites the file, so each call replaces the
                    // copy on disk with the embedded manual.
                    using (System.IO.FileStream File = new System.IO.FileStream(filetoOpen, System.IO.FileMode.Create))
                    {
                        Stream.WriteTo(File);
                    }
                }
                // Asks the system to open the written file.
                System.Diagnostics.Process.Start(filetoOpen);
            }
            catch (System.IO.IOException)//user already opened the pdf
            {
                // An IO error while writing, such as a locked file, falls back to starting the
                // copy already on disk. If that also fails, an error message is shown.
                try
                {
                    System.Diagnostics.Process.Start(filetoOpen);
                }
                catch
                {
                    showMessageBox(languageResource.str_CannotOpenHelpFile, messageBoxIcons.Error);
                }
            }
            catch //there is no pdf
            {
                // Any other failure, such as a missing resource or a path that cannot be written,
                // shows the error message and opens nothing.
                showMessageBox(languageResource.str_CannotOpenHelpFile, messageBoxIcons.Error);
            }
        }
    }
}
