/*
 * Keeps the main form's controls in step with a memory tool: it safely reads and sets control
 * state from any thread, starts and stops live sampling, connects to a device, and refreshes the
 * COM port list when ports come and go. The thread-safe wrappers at the top are what the sampling
 * and connection code call for control updates. connectMemoryDevice builds connectedMemoryTool,
 * the shared device object. startDataSampling, stopDataSampling and the closing handler then use
 * that object. samplingOn is set only after the tool reports that sampling started, and the
 * closing handler reads it to decide whether sampling must be stopped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;

using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Media;
using System.Windows.Forms.DataVisualization.Charting;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        #region Form Delegates

        /// <summary>
        /// Every wrapper in this region works the same way. When called off the control's thread,
        /// Invoke runs the same method again on the UI thread and waits for it to finish. On that
        /// second pass InvokeRequired is false, so the else branch changes the property. A
        /// background callback can therefore call any of these wrappers directly.
        /// </summary>
        private void setFWDatePanelVisibleState(bool visible)
        {

            if (this.fwDatePanel.InvokeRequired)
            {
                fwDatePanel.Invoke(new Action<bool>(setFWDatePanelVisibleState), new object[] { visible });
            }
            else
            {
                this.fwDatePanel.Visible = visible;
            }
        }
        private void setMemoryModePanelVisibleState(bool visible)
        {
            if (this.memoryModePanel.InvokeRequired)
            {
                memoryModePanel.Invoke(new Action<bool>(setMemoryModePanelVisibleState), new object[] { visible });
            }
            else
            {
                this.memoryModePanel.Visible = visible;
            }
        }
        private void setDeviceInformationGroupBoxVisibleState(bool visible)
        {
            if (this.deviceInformationGroupBox.InvokeRequired)
            {
                deviceInformationGroupBox.Invoke(new Action<bool>(setDeviceInformationGroupBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.deviceInformationGroupBox.Visible = visible;
            }
        }
        private void setMemoryInformationGroupBoxVisibleState(bool visible)
        {
            if (memoryInformationGroupBox.InvokeRequired)
            {
                memoryInformationGroupBox.Invoke(new Action<bool>(setMemoryInformationGroupBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.memoryInformationGroupBox.Visible = visible;
            }
        }
        /// <summary>
        /// These wrappers touch only the Visible property, so a hidden group box keeps its other
        /// state and shows it again when made visible.
        /// </summary>
        private void setCalibrationsGroupBoxVisibleState(bool visible)
        {
            if (this.calibrationsGroupBox.InvokeRequired)
            {
                calibrationsGroupBox.Invoke(new Action<bool>(setCalibrationsGroupBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.calibrationsGroupBox.Visible = visible;
            }
        }
        private void setDataSamplingGroupBoxVisibleState(bool visible)
        {
            if (this.dataSamplingGroupBox.InvokeRequired)
            {
                dataSamplingGroupBox.Invoke(new Action<bool>(setDataSamplingGroupBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.dataSamplingGroupBox.Visible = visible;
            }
        }
        private void setRealPressureLabelVisibleState(bool visible)
        {
            if (this.realPressureLbl.InvokeRequired)
            {
                realPressureLbl.Invoke(new Action<bool>(setRealPressureLabelVisibleState), new object[] { visible });
            }
            else
            {
                this.realPressureLbl.Visible = visible;
            }
        }
        private void setRealTempertatureLabelVisibleState(bool visible)
        {
            if (this.realTempertatureLbl.InvokeRequired)
            {
                realTempertatureLbl.Invoke(new Action<bool>(setRealTempertatureLabelVisibleState), new object[] { visible });
            }
            else
            {
                this.realTempertatureLbl.Visible = visible;
            }
        }
        private void setElapsedTimeTextBoxVisibleState(bool visible)
        {
            if (this.elapsedTimeTextBox.InvokeRequired)
            {
                elapsedTimeTextBox.Invoke(new Action<bool>(setElapsedTimeTextBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.elapsedTimeTextBox.Visible = visible;
            }
        }
        private void setToolElapsedTimeTextboxVisibleState(bool visible)
        {
            if (this.toolElapsedTimeTextbox.InvokeRequired)
            {
                toolElapsedTimeTextbox.Invoke(new Action<bool>(setToolElapsedTimeTextboxVisibleState), new object[] { visible });
            }
            else
            {
                this.toolElapsedTimeTextbox.Visible = visible;
            }
        }
        private void setPressureRealTextBoxVisibleState(bool visible)
        {
            if (this.pressureRealTextBox.InvokeRequired)
            {
                pressureRealTextBox.Invoke(new Action<bool>(setPressureRealTextBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.pressureRealTextBox.Visible = visible;
            }
        }
        private void setTemperatureRealTextBoxVisibleState(bool visible)
        {
            if (this.temperatureRealTextBox.InvokeRequired)
            {
                temperatureRealTextBox.Invoke(new Action<bool>(setTemperatureRealTextBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.temperatureRealTextBox.Visible = visible;
            }
        }
        /// <summary>
        /// The checked-state setters follow the same Invoke pattern. Setting Checked this way still
        /// raises the control's own change events on the UI thread.
        /// </summary>
        private void setEnableSoundCheckBoxCheckedState(bool isChecked)
        {
            if (this.enableSoundCheckBox.InvokeRequired)
            {
                enableSoundCheckBox.Invoke(new Action<bool>(setEnableSoundCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                this.enableSoundCheckBox.Checked = isChecked;
            }
        }
        /// <summary>
        /// The getters use Func&lt;bool&gt; because Invoke returns the delegate's result as an
        /// object, which is then unboxed to bool. This gives a background caller the live checkbox
        /// value without touching the control from the wrong thread.
        /// </summary>
        private bool getEnableSoundCheckBoxCheckedState()
        {
            if (this.enableSoundCheckBox.InvokeRequired)
            {
                return (bool)this.enableSoundCheckBox.Invoke(new Func<bool>(getEnableSoundCheckBoxCheckedState));
            }
            else
            {
                return this.enableSoundCheckBox.Checked;
            }
        }
        private void setSaveSamplesCheckBoxCheckedState(bool isChecked)
        {
            if (this.saveSamplesCheckBox.InvokeRequired)
            {
                saveSamplesCheckBox.Invoke(new Action<bool>(setSaveSamplesCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                this.saveSamplesCheckBox.Checked = isChecked;
            }
        }
        private bool getSaveSamplesCheckBoxCheckedState()
        {
            if (this.saveSamplesCheckBox.InvokeRequired)
            {
                return (bool)this.saveSamplesCheckBox.Invoke(new Func<bool>(getSaveSamplesCheckBoxCheckedState));
            }
            else
            {
                return this.saveSamplesCheckBox.Checked;
            }
        }
        /// <summary>
        /// Radio-button getters and setters exist so that code running on the sampling or
        /// connection threads can query or switch the COM port mode. They never touch the control
        /// directly from those threads.
        /// </summary>
        private void setAutoComPortRadioButtonCheckedState(bool isChecked)
        {
            if (this.autoComPortRadioButton.InvokeRequired)
            {
                autoComPortRadioButton.Invoke(new Action<bool>(setAutoComPortRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                this.autoComPortRadioButton.Checked = isChecked;
            }
        }
        private bool getAutoComPortRadioButtonCheckedState()
        {
            if (this.autoComPortRadioButton.InvokeRequired)
            {
                return (bool)this.autoComPortRadioButton.Invoke(new Func<bool>(getAutoComPortRadioButtonCheckedState));
            }
            else
            {
                return this.autoComPortRadioButton.Checked;
            }
        }
        private void setManualComPortRadioButtonCheckedState(bool isChecked)
        {
            if (this.manualComPortRadioButton.InvokeRequired)
            {
                manualComPortRadioButton.Invoke(new Action<bool>(setManualComPortRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                this.manualComPortRadioButton.Checked = isChecked;
            }
        }
        private bool getManualComPortRadioButtonCheckedState()
        {
            if (this.manualComPortRadioButton.InvokeRequired)
            {
                return (bool)this.manualComPortRadioButton.Invoke(new Func<bool>(getManualComPortRadioButtonCheckedState));
            }
            else
            {
                return this.manualComPortRadioButton.Checked;
            }
        }
        private void setQuickConnectCheckBoxCheckedState(bool isChecked)
        {
            if (this.quickConnectCheckBox.InvokeRequired)
            {
                quickConnectCheckBox.Invoke(new Action<bool>(setQuickConnectCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                this.quickConnectCheckBox.Checked = isChecked;
            }
        }
        private bool getQuickConnectCheckBoxCheckedState()
        {
            if (this.quickConnectCheckBox.InvokeRequired)
            {
                return (bool)this.quickConnectCheckBox.Invoke(new Func<bool>(getQuickConnectCheckBoxCheckedState));
            }
            else
            {
                return this.quickConnectCheckBox.Checked;
            }
        }

        /// <summary>
        /// Turns a TimeSpan into whole seconds plus a singular or plural unit word and shows it in
        /// the elapsed-time box. The full TimeSpan is also forwarded to the sampling sub-form when
        /// one is open.
        /// </summary>
        public void updateSamplingElapsedTime(TimeSpan elapsedTime)
        {
            var newElapsedTime = "";
            // Fractions are dropped before the singular test, so 1.9 s shows "1" with the singular
            // word. Both 0.4 s and 2.5 s fall to the plural branch, shown as "0" and "2".
            if (Math.Truncate(elapsedTime.TotalSeconds) == 1)
                newElapsedTime = Convert.ToString(Math.Truncate(elapsedTime.TotalSeconds)) + " " + languageResource.str_Second;
            else
                newElapsedTime = Convert.ToString(Math.Truncate(elapsedTime.TotalSeconds)) + " " + languageResource.str_Seconds;

            // Goes through the text-box wrapper because the sampling timer may call this method
            // from off the UI thread.
            setElapsedTimeTextBoxText(newElapsedTime);

            // The sampling form gets the untruncated TimeSpan, so it can format the time in its
            // own way.
            if (mySamplingForm != null)
                mySamplingForm.updateSamplingElapsedTime(elapsedTime);
        }

        #endregion

        #region Sampling Routines
        /// <summary>
        /// Starts live sampling from the connected tool. It first validates the device, then gets
        /// calibration data from the gauge or from a host file, then optionally asks for an output
        /// file, and only then asks the tool to start. Status text and the save dialog are used
        /// directly, without the Invoke wrappers, so this method expects to run on the UI thread.
        /// Every branch that does not start sampling re-enables the controls.
        /// </summary>
        public void startDataSampling()
        {
            var csvOutput = false;
            string filename;
            dataFileSettings settings;
            string sampleFileName = "";
            samplingCalibrationInfo = null;
            var isRawCounts = false;
            var calibInfoInitialized = false;

            //initialize and check for device
            disableCommunicationControls();
            // Disabling both control sets first stops the user from starting a second connection
            // or sampling run while this one sets up. Each failure branch below undoes this.
            disableControls();

            // When validation fails, the string returned through filename is what the status bar
            // shows as the communication error.
            if (validateDevice(out csvOutput, true, out filename))
            {
                // When validation passes but csvOutput is false, nothing is sampled and the
                // controls simply come back.
                if (csvOutput == true)
                {
                    toolStripStatusLabel.Text = languageResource.str_ReadingCalibrationFiles;
                    // Calibration is read from the gauge only when the device holds a calibration
                    // file that reports OK and not blank. Otherwise the code falls back to a
                    // host-side .dat or coefficient file.
                    if (calibrationFileOnGauge && connectedMemoryTool.calibrationInfo.calibrationsOk && !connectedMemoryTool.calibrationInfo.calibrationsBlank)
                    {
                        if (connectedMemoryTool.readCalibrationsFile(globalComPortNumber))
                        {
                            // If the read succeeds but calibrationInfo is null,
                            // calibInfoInitialized stays false and the run ends quietly further
                            // down.
                            if (connectedMemoryTool.calibrationInfo != null)
                            {
                                // A deep copy lets sampling swap in a new polyCal without changing
                                // the calibration the connected tool keeps for itself.
                                samplingCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();
                                // When coefficients are unlocked, the compensation polynomial is
                                // rebuilt from the tool's .dat data and the current global NP/NT
                                // settings. The constructor reports through its out flag whether
                                // that worked. When coefficients are locked, the copied values are
                                // used as they are.
                                if (!connectedMemoryTool.CoefficientLock)
                                {
                                    //re-calculation of the TRC compensation coefficients
                                    samplingCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, 0.01, 0.01, out calibInfoInitialized);
                                }
                                else
                                {
                                    calibInfoInitialized = true;
                                }
                            }
                        }
                        else
                        {

                            // A failed gauge read leaves calibInfoInitialized false, so after this
                            // message the method only re-enables controls.
                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }
                    }
                    else
                    {

                        // The host file type follows the tool's compatibility flags, with .dat
                        // checked first. If neither flag is set, no file is loaded and sampling
                        // does not start.
                        if (connectedMemoryTool.DatFileCompatible)
                        {
                            if (this.loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref samplingCalibrationInfo, ref isRawCounts))
                            {
                                calibInfoInitialized = true;
                            }
                            else
                            {

                                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                            }
                        }
                        else if (connectedMemoryTool.CoefficientFileCompatible)
                        {
                            // Like loadDatFile, this fills samplingCalibrationInfo and isRawCounts
                            // by reference. isRawCounts later decides whether samples are shown as
                            // raw counts.
                            if (this.loadCoefficientFile(ref samplingCalibrationInfo, ref isRawCounts))
                            {
                                calibInfoInitialized = true;
                            }
                            else
                            {

                                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                            }
                        }
                    }

                    // Clears the reading-calibration status on every path, whether or not a
                    // calibration was found.
                    toolStripStatusLabel.Text = "";

                    // Everything from here on needs a usable calibration. Without one the else
                    // branch just restores the controls.
                    if (calibInfoInitialized)
                    {
                        initializeDataFileSettings(out settings);

                        // The save dialog opens in the last used folder and suggests the device
                        // serial number as the file name, with the data file extension from
                        // settings.
                        if (writeDataSampleToFile)
                        {
                            saveFileDialog.InitialDirectory = Gateway.Properties.Settings.Default.settings_currentDirectory;
                            saveFileDialog.Title = languageResource.str_SaveDataFile;

                            string filter = $"{languageResource.str_JobFile} (*{settings.DataFileExtension})|*{settings.DataFileExtension}|{languageResource.str_AnyFile} (*.*)|*.*";
                            saveFileDialog.Filter = filter;
                            saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
                            saveFileDialog.OverwritePrompt = true;
                            // If the dialog is cancelled or returns an empty name, saving is
                            // turned off through setEnableSaveSamples, but sampling still starts
                            // with sampleFileName left empty.
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                if (saveFileDialog.FileName != "")
                                {
                                    // A failure to remember the chosen folder is swallowed so that
                                    // it cannot stop the sampling run.
                                    try
                                    {

                                        Gateway.Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
                                        Gateway.Properties.Settings.Default.Save();
                                    }
                                    catch
                                    { }
                                    sampleFileName = saveFileDialog.FileName;
                                }
                                else
                                {
                                    setEnableSaveSamples(false);
                                }
                            }
                            else
                            {
                                setEnableSaveSamples(false);
                            }
                        }

                        // The sampling controls are switched to their running state before the
                        // tool is asked to start. If startSampling then fails, stopDataSampling
                        // below puts them back.
                        dataSamplingGroupBox.Enabled = true;
                        setStopSamplingButtonEnabledState(true);
                        setStartSamplingButtonEnabledState(false);
                        if (mySamplingForm != null)
                            mySamplingForm.setStopSamplingButtonEnabled(true);
                        resetSamplingVariables();

                        toolStripStatusLabel.Text = languageResource.str_Sampling;

                        progressTimer.Enabled = true;
                        // samplingRealCounts is the inverse of isRawCounts. A calibration loaded
                        // as raw counts makes it false, and every other case makes it true.
                        if (isRawCounts)
                            samplingRealCounts = false;
                        else
                            samplingRealCounts = true;
                        // Runs after samplingRealCounts is set, so an open graph form retitles its
                        // axes for the mode just chosen.
                        if (mySamplingGraphForm != null)
                            mySamplingGraphForm.updateAxisTitles();

                        // The tool gets the COM port, the output file name (possibly empty), the
                        // copied calibration, the file settings and the raw-data flags. samplingOn
                        // and the timers change only when it reports success.
                        if (connectedMemoryTool.startSampling(globalComPortNumber, sampleFileName, samplingCalibrationInfo, settings, writeDataSampleToFile, enableRawData))
                        {
                            samplingOn = true;
                            samplingTimer.Enabled = true;
                            // Reset before Start makes the elapsed time count from zero for this
                            // run instead of adding to an earlier one.
                            elapsedTimeStopwatch.Reset();
                            elapsedTimeStopwatch.Start();
                        }
                        else
                        {
                            // On a failed start, stopDataSampling clears the half-started state
                            // (timers, buttons, tool) before the error message is shown.
                            stopDataSampling();
                            resetMainProgressBar();
                            enableCommunicationControls();

                            enableControls();
                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }
                    }
                    else
                    {
                        // This path is reached when no calibration could be set up. Any message
                        // has already been shown above, so only the controls are restored.
                        enableCommunicationControls();
                        enableControls();
                    }
                }
                else
                {
                    enableCommunicationControls();
                    enableControls();
                }
            }
            else
            {
                // A device that fails validation leaves all sampling state untouched, and the
                // reason text comes from validateDevice.
                enableCommunicationControls();
                enableControls();

                setCommunicationErrorStatus(filename);
            }
        }
        /// <summary>
        /// Ends a sampling run and returns the form to its idle state. It is called by the user, by
        /// the closing handler, and after a failed start. It calls connectedMemoryTool without a
        /// null check, so a tool must already exist.
        /// </summary>
        public void stopDataSampling()
        {
            // samplingOn is cleared first, so code that checks it stops treating incoming data as
            // part of a run before the tool itself is stopped.
            samplingOn = false;

            samplingTimer.Enabled = false;
            elapsedTimeStopwatch.Stop();
            toolStripStatusLabel.Text = "";

            progressTimer.Enabled = false;
            // The timers and stopwatch are halted before the tool stops, so no further tick
            // arrives while the tool shuts down.
            connectedMemoryTool.stopSampling();

            // Button states are mirrored on the sampling sub-form when it is open, so both windows
            // agree that sampling has ended.
            setStopSamplingButtonEnabledState(false);
            setStartSamplingButtonEnabledState(true);
            if (mySamplingForm != null)
                mySamplingForm.setStopSamplingButtonEnabled(false);
            resetMainProgressBar();
            enableCommunicationControls();

            enableControls();
        }

        #endregion
        #region Device Connection
        /// <summary>
        /// Connects to a memory device. It builds a new genericMemoryTool wired to the form's
        /// callbacks, lets it find the device and COM port, and then connects. After that it copies
        /// the calibration globals, refreshes the UI, and warns about nearly full memory or
        /// self-diagnostic failures. If identification or connection fails, every information field
        /// shows the error string instead.
        /// </summary>
        private void connectMemoryDevice()
        {
            bool isUnknownDevice = false;
            bool proceedWithConnection = false;

            double dblMemoryMarker;
            // The 0.75 factor sets the memory warning at 75 percent of sample capacity.
            double dblMemoryMarkerPercent = .75;
            UInt64 totalSamplesInDeviceMemory;
            double memCapPercent = 0;

            // While a format is running, the user must confirm before a new connection replaces
            // the tool. Declining leaves everything as it was.
            if (formatInProgress)
            {
                // Convert.ToChar(13) inserts carriage returns, so each pair separates the message
                // parts with a blank line.
                if (showMessageBox_PromptResponse(languageResource.str_DeviceFormattingMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_DeviceFormattingMessage2 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_DoYouWishToContinue, messageBoxMessageIndex.showQuestion))
                {
                    proceedWithConnection = true;
                }
            }
            else
                proceedWithConnection = true;

            if (proceedWithConnection)
            {
                // Cleared before anything else, so the form reports no connected device until a
                // connect succeeds below.
                memoryDeviceConnected = false;

                // File.Create truncates or creates the log and is disposed at once. AppendText
                // then writes a header, so each connection starts a fresh log next to the
                // executable.
                if (writeDebugTextFile && superUser)
                {
                    debugFilename = Path.GetDirectoryName(Application.ExecutablePath) + @"\CommunicationsLog.txt";
                    using (FileStream fs = File.Create(debugFilename))
                    { }
                    using (StreamWriter outputFile = File.AppendText(debugFilename))
                    {
                        outputFile.WriteLine("COMMUNICATIONS LOG");
                        outputFile.WriteLine(DateTime.Now.ToString(generalResource.standardLongOutputDateFormat));
                        outputFile.WriteLine("---------------------------------------------");
                        outputFile.WriteLine("");
                    }
                }

                disableCommunicationControls();
                // The controls stay disabled during identification and connection.
                // enableCommunicationControls at the end of the method runs on every path that got
                // this far.
                disableControls();

                //initialize device
                connectedMemoryTool = new genericMemoryTool(new Action<string>(setTextCallBack), new Action<string, int>(messageBoxShowCallBack), new Func<string, int, bool>(messageBoxShow_PromptResponseCallBack), new Action<string, int>(setToolStripStatusCallBack), new Action<int>(updateProgressBarCallBack), new Action<job>(updateDownloadFormJobListDataGrid), new Action(updateDiagnosticsTestsDataGrid), new Action<sample>(dataSampleReceivedCallBack), new Action(stopSamplingCallBack), maxMessageRetries, responseWaitTime, 5);

                // In auto mode the tool searches for the device. globalComPortNumber and
                // communicationBaudRate are passed by reference, so they may come back changed to
                // the port and rate actually found.
                if (connectedMemoryTool.identifyConnectedDevice(autoComPortRadioButton.Checked, ref globalComPortNumber, ref communicationBaudRate))
                {
                    // If assigning the detected port number throws, the edit box falls back to the
                    // saved port setting.
                    try
                    {
                        comPortEdit.Value = globalComPortNumber;
                    }
                    catch
                    {
                        comPortEdit.Value = Gateway.Properties.Settings.Default.settings_mainComPortValue;
                    }

                    // Uses the identified ID, model and firmware date encoding to configure the
                    // tool by reference, and sets isUnknownDevice when no known configuration
                    // matches.
                    initializeMemoryDevice(ref connectedMemoryTool, connectedMemoryTool.DeviceID, connectedMemoryTool.Model, connectedMemoryTool.FirmwareDateEncoding, ref isUnknownDevice);

                    setDebugText("Detected Device: " + connectedMemoryTool.BoardType);
                    setDebugText("");

                    // An unknown device takes a separate setup path and skips connect and all the
                    // checks after it. Only communication controls are re-enabled at the end.
                    if (isUnknownDevice)
                        initializeUnknownDevice();
                    else
                    {
                        setDebugText("CONNECTING TO DEVICE");
                        //initialize connection with device
                        if (connectedMemoryTool.connect(globalComPortNumber))
                        {
                            // Any calibration left over from an earlier sampling run is dropped,
                            // so the next startDataSampling builds one for this device.
                            samplingCalibrationInfo = null;
                            // A deep copy keeps a snapshot of the device calibration that later
                            // edits to the tool's own copy do not change.
                            deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();
                            globalPressureNP = connectedMemoryTool.calibrationInfo.pressureNP;
                            globalPressureNT = connectedMemoryTool.calibrationInfo.pressureNT;
                            globalTemperatureNP = connectedMemoryTool.calibrationInfo.temperatureNP;
                            globalTemperatureNT = connectedMemoryTool.calibrationInfo.temperatureNT;
                            // The backup fields hold the NP/NT values read at connection time,
                            // separate from the globals that sampling later passes to polyCal.
                            globalPressureNP_backup = globalPressureNP;
                            globalPressureNT_backup = globalPressureNT;
                            globalTemperatureNP_backup = globalTemperatureNP;
                            globalTemperatureNT_backup = globalTemperatureNT;
                            setToolStripStatusLabel("");

                            resetMainProgressBar();
                            // Set before updateAll, so the refresh sees a connected device.
                            memoryDeviceConnected = true;

                            updateAll();
                            closeUnsupportedSubforms();

                            //"Memory has nearly been filled." message
                            totalSamplesInDeviceMemory = (System.Convert.ToUInt64(connectedMemoryTool.TotalJobBlocks) * System.Convert.ToUInt64(connectedMemoryTool.TotalSamplesPerBlock));
                            // The stored-sample count above is the product of job blocks and
                            // samples per block. Both values are compared against the sample
                            // capacity reported by the tool. Devices that are neither contiguous
                            // nor redundant get no memory warning.
                            dblMemoryMarker = System.Convert.ToDouble(connectedMemoryTool.getSampleCapacity(false));
                            // Contiguous example: capacity 1,000,000 and 800,000 stored samples
                            // give 80%. The threshold is Truncate(750,000), so a warning showing
                            // 80% appears. Values above 100 are clamped. Math.Round with zero
                            // digits rounds midpoints to even.
                            if (connectedMemoryTool.deviceSettings.IsContiguous)
                            {
                                memCapPercent = Math.Round((((double)totalSamplesInDeviceMemory / dblMemoryMarker) * 100), 0);
                                if (memCapPercent > 100)
                                {
                                    memCapPercent = 100;
                                }

                                if (totalSamplesInDeviceMemory >= Math.Truncate(dblMemoryMarker * dblMemoryMarkerPercent))
                                    showMessageBox(languageResource.str_MemoryAlmostFull + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_MemoryUsage + ": " + Convert.ToString(memCapPercent) + "%", messageBoxIcons.Warning);
                            }
                            else if (connectedMemoryTool.deviceSettings.IsRedundant)
                            {
                                // Redundant mode scales the stored count by the backup divider for
                                // the percentage and divides capacity by it for the threshold.
                                // With a divider of 2, capacity 1,000,000 and 400,000 samples,
                                // usage is 80% and the threshold is 375,000, so the warning
                                // appears.
                                memCapPercent = Math.Round((((double)(totalSamplesInDeviceMemory * (UInt64)connectedMemoryTool.MemoryCapacityDivider_Backup) / dblMemoryMarker) * 100), 0);
                                if (memCapPercent > 100)
                                {
                                    memCapPercent = 100;
                                }

                                if (totalSamplesInDeviceMemory >= Math.Truncate((dblMemoryMarker / connectedMemoryTool.MemoryCapacityDivider_Backup * dblMemoryMarkerPercent)))
                                    showMessageBox(languageResource.str_MemoryAlmostFull + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_MemoryUsage + ": " + Convert.ToString(memCapPercent) + "%", messageBoxIcons.Warning);
                            }


                            //Self Diagnostic Failure message
                            if (connectedMemoryTool.BackupChipSet.Count > 0)
                            {
                                // With a backup chip set, each block must pass on both chips and
                                // be mirrored, and the calibrations EEPROM is checked as well. The
                                // else-if chain shows at most one warning and opens the
                                // diagnostics form once, for the first failure in this order.
                                if (!connectedMemoryTool.BadBlockTableBackupOK || !connectedMemoryTool.BadBlockTablePrimaryOK || !connectedMemoryTool.BadBlockTableMirrored)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.CalibrationBlockBackupOK || !connectedMemoryTool.CalibrationBlockPrimaryOK || !connectedMemoryTool.CalibrationBlockMirrored)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.ProgramBlockBackupOK || !connectedMemoryTool.ProgramBlockPrimaryOK || !connectedMemoryTool.ProgramBlockMirrored)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.DeviceInformationBlockBackupOK || !connectedMemoryTool.DeviceInformationBlockPrimaryOK || !connectedMemoryTool.DeviceInformationBlockMirrored)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.CalibrationsEEPROMOK)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                            }
                            else
                            {
                                // Without backup chips, only the primary copy of each of the four
                                // blocks is checked, in the same order and with the same single
                                // warning.
                                if (!connectedMemoryTool.BadBlockTablePrimaryOK)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.CalibrationBlockPrimaryOK)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.ProgramBlockPrimaryOK)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                                else if (!connectedMemoryTool.DeviceInformationBlockPrimaryOK)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                    displayDiagnosticsForm();
                                }
                            }

                            if (isUnknownDevice)
                            {
                                resetMainProgressBar();
                                enableCommunicationControls();

                                controlsDisabled = true;
                            }
                            else
                            {
                                // Any open job graph form is closed before the refresh, then the
                                // sub-forms that fit this device are shown.
                                if (myJobGraphForm != null)
                                    myJobGraphForm.Close();
                                updateAll();
                                displaySubForms();
                                enableCommunicationControls();

                                enableControls();
                            }

                            //reset device panels
                            setPressureRawTextBoxText("");
                            setTemperatureRawTextBoxText("");
                            setPressureRealTextBoxText("");
                            setTemperatureRealTextBoxText("");
                            setElapsedTimeTextBoxText("");
                            setToolElapsedTimeTextboxText("");
                            if (mySamplingForm != null)
                                mySamplingForm.initialize();
                            // Clearing the diagnostics grid and re-initialising the sampling form
                            // keeps results from an earlier device out of view.
                            updateDiagnosticsTestsDataGrid();

                            // The live-value boxes are set back to black, presumably the idle
                            // colour that sampling or diagnostics display may change.
                            toolElapsedTimeTextbox.BackColor = Color.Black;
                            pressureRawTextBox.BackColor = Color.Black;
                            temperatureRawTextBox.BackColor = Color.Black;
                        }
                        else
                        {
                            // A failed connect marks every device, memory and live-value field
                            // with the error string, so no values from an earlier device stay on
                            // screen.
                            setSerialNumberLabel2Text(languageResource.str_Error);
                            setToolTypeLabel2Text(languageResource.str_Error);
                            setFWDateLabel2Text(languageResource.str_Error);
                            setBoardTypeLabel2Text(languageResource.str_Error);
                            setCalibrationDateLabel2Text(languageResource.str_Error);
                            setCalibrationDateDeviceLabel2Text(languageResource.str_Error);
                            setHousingMaterialLabel2Text(languageResource.str_Error);
                            setTransducerMaterialLabel2Text(languageResource.str_Error);
                            setPressureRatingLabel2Text(languageResource.str_Error);
                            setTemperatureRatingLabel2Text(languageResource.str_Error);
                            setMemoryModeLabel2Text(languageResource.str_Error);
                            setTotalJobsLabel2Text(languageResource.str_Error);
                            setTotalHoursLabelText(languageResource.str_Error);
                            setTotalSamplesLabelText(languageResource.str_Error);
                            setPressureRawTextBoxText(languageResource.str_Error);
                            setTemperatureRawTextBoxText(languageResource.str_Error);
                            setPressureRealTextBoxText(languageResource.str_Error);
                            setTemperatureRealTextBoxText(languageResource.str_Error);
                            setElapsedTimeTextBoxText(languageResource.str_Error);
                            setToolElapsedTimeTextboxText(languageResource.str_Error);

                            // Controls are re-enabled before the error status is set, and
                            // controlsDisabled is then set to true for this failed state.
                            enableControls();
                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);

                            controlsDisabled = true;
                        }
                    }
                }
                else
                {
                    // Same error display as a failed connect, used here when no device could be
                    // identified on any port.
                    setSerialNumberLabel2Text(languageResource.str_Error);
                    setToolTypeLabel2Text(languageResource.str_Error);
                    setFWDateLabel2Text(languageResource.str_Error);
                    setBoardTypeLabel2Text(languageResource.str_Error);
                    setCalibrationDateLabel2Text(languageResource.str_Error);
                    setCalibrationDateDeviceLabel2Text(languageResource.str_Error);
                    setHousingMaterialLabel2Text(languageResource.str_Error);
                    setTransducerMaterialLabel2Text(languageResource.str_Error);
                    setPressureRatingLabel2Text(languageResource.str_Error);
                    setTemperatureRatingLabel2Text(languageResource.str_Error);
                    setMemoryModeLabel2Text(languageResource.str_Error);
                    setTotalJobsLabel2Text(languageResource.str_Error);
                    setTotalHoursLabelText(languageResource.str_Error);
                    setTotalSamplesLabelText(languageResource.str_Error);
                    setPressureRawTextBoxText(languageResource.str_Error);
                    setTemperatureRawTextBoxText(languageResource.str_Error);
                    setPressureRealTextBoxText(languageResource.str_Error);
                    setTemperatureRealTextBoxText(languageResource.str_Error);
                    setElapsedTimeTextBoxText(languageResource.str_Error);
                    setToolElapsedTimeTextboxText(languageResource.str_Error);


                    enableControls();
                    setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);

                    controlsDisabled = true;
                }

                // Runs on every path that passed the format prompt, so the user can always pick
                // another port and try again.
                enableCommunicationControls();
            }
        }
        #endregion

        #region Device Detection
        //detection of a USB device arrival and removal
        protected override void WndProc(ref Message m)
        {
            // Every exception is swallowed, so nothing thrown while handling a message can escape
            // into the window's message loop.
            try

            {
                base.WndProc(ref m);
                Int32 info;

                // These cases run after base.WndProc, so default processing always happens first.
                // The first case starts the arrival callback and the second the removal callback.
                // ReadInt32(LParam, 4) reads the second 32-bit field of the structure LParam
                // points to, and only a port (DBT_DEVTYP_PORT) triggers a port list refresh.
                switch (m.Msg == WM_DEVICECHANGE ? m.WParam.ToInt32() : 0)
                {
                    case DBT_DEVICEARRIVAL:
                        info = System.Runtime.InteropServices.Marshal.ReadInt32(m.LParam, 4);

                        //verify event is a serial port change type
                        if (info == DBT_DEVTYP_PORT)
                        {
                            // BeginInvoke on the delegate runs getFriendlyNameList on a
                            // thread-pool thread, so the WMI query does not block message
                            // handling. The delegate is kept in a field so that the callback can
                            // call EndInvoke on it.
                            mDelegUSBArival = new getFriendlyNameListDelegate(getFriendlyNameList);
                            AsyncCallback callback = getFriendlyNameListArivalCallback;
                            mDelegUSBArival.BeginInvoke(callback, new object());
                        }
                        break;
                    case DBT_DEVICEREMOVECOMPLETE:
                        info = System.Runtime.InteropServices.Marshal.ReadInt32(m.LParam, 4);

                        //verify event is a serial port change type
                        if (info == DBT_DEVTYP_PORT)
                        {
                            // Removal uses its own delegate field and callback, so a removal does
                            // not overwrite the arrival delegate.
                            mDelegUSBRemoval = new getFriendlyNameListDelegate(getFriendlyNameList);
                            AsyncCallback callback = getFriendlyNameListRemovalCallback;
                            mDelegUSBRemoval.BeginInvoke(callback, new object());
                        }
                        break;
                }

                //detection of system restore after minimize
                if (m.Msg == 274)
                {
                    // Only for this message and these two WParam values are the sub-forms restored
                    // alongside the main form.
                    if (m.WParam == new IntPtr(61488) || m.WParam == new IntPtr(61728))
                    {
                        restoreSubForms();
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Runs on the worker thread that performed the query, not on the UI thread. EndInvoke
        /// returns the port names, or rethrows what the query threw. That exception is swallowed,
        /// and the port list form is then left unchanged.
        /// </summary>
        private void getFriendlyNameListArivalCallback(IAsyncResult ar)
        {
            try
            {
                List<string> friendlyPortNameList = mDelegUSBArival.EndInvoke(ar);
                myPortListForm.refreshPortList(friendlyPortNameList);
            }
            catch
            { }
        }
        /// <summary>
        /// Mirrors the arrival callback, so after a removal the port list form is refreshed with
        /// the names that remain.
        /// </summary>
        private void getFriendlyNameListRemovalCallback(IAsyncResult ar)
        {
            try
            {
                List<string> friendlyPortNameList = mDelegUSBRemoval.EndInvoke(ar);
                myPortListForm.refreshPortList(friendlyPortNameList);
            }
            catch
            { }
        }

        //generation of a list of the computer's COM ports
        public List<string> getFriendlyNameList()
        {
            // Queries WMI for Plug and Play devices with no configuration error and keeps those
            // whose Name contains "(COM". The result is a sorted list of port names, or an empty
            // list if none match.
            var pnpDeviceNames = new List<string>();

            // ConfigManagerErrorCode = 0 limits the result to devices reporting no problem, so
            // disabled or failing ports are not listed.
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_PnpEntity WHERE ConfigManagerErrorCode = 0");

            try
            {
                foreach (System.Management.ManagementObject pnpDevice in searcher.Get())
                {
                    string deviceName = pnpDevice.GetPropertyValue("Name").ToString();
                    // A name such as "USB Serial Port (COM3)" is kept and other devices are
                    // skipped. The full name is stored, not just the port number.
                    if (deviceName.Contains("(COM"))
                    {
                        pnpDeviceNames.Add(deviceName);
                    }
                }
                
                searcher.Dispose();
                // This is a plain string sort, so "(COM10)" sorts before "(COM3)" because '1'
                // comes before '3'.
                pnpDeviceNames.Sort();
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException, for example a device whose Name is null, ends the
                // scan. The names collected so far are returned unsorted, and any other exception
                // goes to the caller.
                return pnpDeviceNames;
            }

            return pnpDeviceNames;

        }

        #endregion

        #region Form Closing and Menu Item Selected

        /// <summary>
        /// Saves settings and clears the sample buffer, then stops sampling only if a run is
        /// active. Calling stopDataSampling without a run would use connectedMemoryTool even when
        /// no device was ever connected.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();

            samplesList.Clear();
            if (samplingOn)
                stopDataSampling();
            // Skipped when the close came from Application.Exit, so the exit call is not repeated
            // while it is already running.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        /// <summary>
        /// The selected flags make a repeated click on the mode that is already active do nothing.
        /// The two handlers swap the flags.
        /// </summary>
        private void autoComPortRadioButton_Click(object sender, EventArgs e)
        {
            if (!autoComPortRadioButtonSelected)
            {
                comPortDetectCheck();
                try
                {
                    // The auto radio button's checked state is what gets stored as the detection
                    // setting, read through the thread-safe getter.
                    Gateway.Properties.Settings.Default.settings_mainComPortDetection = getAutoComPortRadioButtonCheckedState();
                    Gateway.Properties.Settings.Default.Save();
                }
                catch
                { }

                autoComPortRadioButtonSelected = true;
                manualComPortRadioButtonSelected = false;
            }
        }

        /// <summary>
        /// Switches to manual port selection. It stores the mode like the auto handler, then
        /// prepares the port list form and shows it as a dialog.
        /// </summary>
        private void manualComPortRadioButton_Click(object sender, EventArgs e)
        {
            if (!manualComPortRadioButtonSelected)
            {
                int id = 0;

                comPortDetectCheck();
                try
                {
                    // Both handlers save the auto radio button's state, so after a manual click
                    // the saved detection setting reflects that auto is no longer selected.
                    Gateway.Properties.Settings.Default.settings_mainComPortDetection = getAutoComPortRadioButtonCheckedState();
                    Gateway.Properties.Settings.Default.Save();
                }
                catch
                { }

                // The port list form is placed at a fixed offset from the main form's top-left
                // corner and takes the theme colour before it is shown.
                myPortListForm.setFormLocation(this.Left + 95, this.Top + 155);
                myPortListForm.setFriendlyName(ref id);
                myPortListForm.applyTheme(debugNumericEditBoxColor);

                // setFriendlyName sets id by reference, and the dialog opens only for a positive
                // value. With id 0 the mode still switches to manual without showing the list.
                if (id > 0)
                {
                    myPortListForm.ShowDialog();
                }

                autoComPortRadioButtonSelected = false;
                manualComPortRadioButtonSelected = true;
            }
        }

        #endregion
    }
}
