using System;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Management.Instrumentation;
using Gateway;

using System.Resources;


namespace Gateway
{
    public partial class mainForm : Form
    {
        #region Form methods

        /// <summary>
        /// Downloads every job on the connected gauge into one folder the user picks, applying
        /// calibration from the gauge or from a local file. Returns false when the user cancels or
        /// any step fails. It also returns true when the job list is empty or the device check
        /// reports false without an error, because success starts true and only failures clear it.
        /// </summary>
        public Boolean downloadAllJobs()
        {
            Boolean result = false;
            string reason;
            Boolean success = true;
            String downloadFolder = "";
            String parentFolderName = "";
            String chosenName = "";
            String currentFolderString = "";
            Boolean okToDownload = true;
            System.DateTime jobStartTimestamp = System.DateTime.FromOADate(0);
            Double jobStartTime = 0;
            Boolean doNotDownloadToolHistoryInformation = true;

            dataFileSettings myDataFileSettings;

            Stopwatch stopwatch = new Stopwatch();

            // validateDevice returning false means a communication problem, reported through
            // reason. A true return with result false means the device is reachable but not
            // usable, and nothing is shown to the user.
            if (validateDevice(out result, false, out reason))
            {
                if (result)
                {
                    // With no jobs recorded, no dialog opens and the method falls through to the
                    // cleanup at the end.
                    if (connectedMemoryTool.JobList.Count > 0)
                    {
                        // open file save dialog
                        // initialize to the last used directory and remember the user's selection when a folder is created

                        initializeDataFileSettings(out myDataFileSettings);

                        Boolean isCoeffPresent = false;

                        saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
                        saveFileDialog.Filter = "";   // all files *.*
                        saveFileDialog.DefaultExt = "";
                        saveFileDialog.Title = languageResource.str_SelectFolderDownload;
                        saveFileDialog.OverwritePrompt = false;
                        // The proposed name is only a folder name. The dialog has no filter, no
                        // extension and no overwrite prompt, so an existing folder can be chosen
                        // without a warning.
                        saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_DataFiles;

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            if (saveFileDialog.FileName != "")
                            {
                                downloadFolder = saveFileDialog.FileName;
                                currentFolderString = Path.GetDirectoryName(saveFileDialog.FileName);
                                // chosenName is the last segment of the full path. parentFolderName
                                // is the last segment of its parent folder.
                                chosenName = new DirectoryInfo(downloadFolder).Name;
                                parentFolderName = new DirectoryInfo(currentFolderString).Name;

                                // If the typed name equals its containing folder's name, the user
                                // has already navigated into that folder, e.g.
                                // C:\Data\SN1_DataFiles\SN1_DataFiles. In that case the parent
                                // folder is used instead of creating a nested copy.
                                if (chosenName == parentFolderName)
                                {
                                    downloadFolder = Path.GetDirectoryName(saveFileDialog.FileName);
                                }
                                
                                if (!Directory.Exists(downloadFolder))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(downloadFolder);
                                        DirectoryInfo parentDirectoryInfo = Directory.GetParent(downloadFolder);
                                        // The remembered directory is updated only when a new
                                        // folder is created here. Picking an existing folder
                                        // leaves the setting unchanged.
                                        Properties.Settings.Default.settings_currentDirectory = downloadFolder;
                                        Properties.Settings.Default.Save();
                                    }
                                    catch
                                    {
                                        // Any exception from creating the folder stops the
                                        // download. A status message is shown to the user, but the
                                        // exception detail is not.
                                        success = false;
                                        okToDownload = false;
                                        showMessageBox(languageResource.str_FolderCreationFailed, messageBoxIcons.Error);
                                    }
                                }
                            }
                            else
                            {
                                okToDownload = false;
                                success = false;
                            }
                        }
                        else
                        {
                            okToDownload = false;
                            success = false;
                        }

                        // get what time should the download referenced to...
                        if (okToDownload)
                        {
                            // The flag is cleared so that only a valid confirmed timestamp can
                            // re-enable the download.
                            okToDownload = false;
                            dateTimeForm myDateTimeFormForm = new dateTimeForm(this);

                            try
                            {
                                // Only the first job's start time seeds the prompt. A null or
                                // empty list leaves jobStartTime at 0.
                                if (connectedMemoryTool.JobStartTimeList != null)
                                {
                                    if (connectedMemoryTool.JobStartTimeList.Count > 0)
                                    {
                                        jobStartTime = connectedMemoryTool.JobStartTimeList[0];
                                    }
                                }
                                else
                                {
                                    jobStartTime = 0;
                                }
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                jobStartTime = 0;
                            }

                            // An OLE date of 0 is treated as "no start time recorded", so the
                            // projected start date and then the current time are tried instead.
                            if (jobStartTime != 0)
                            {
                                try
                                {
                                    jobStartTimestamp = myDateTimeFormForm.showForm(System.DateTime.FromOADate(jobStartTime),this);
                                }
                                catch
                                {
                                    // DateTime.FromOADate throws for values outside the OLE date
                                    // range. A corrupt stored start time then falls back to the
                                    // current time rather than aborting.
                                    jobStartTimestamp = myDateTimeFormForm.showForm(System.DateTime.Now, this);
                                }
                            }
                            else
                            { // try projected device start date
                                if (connectedMemoryTool.deviceSettings.projectedStartDate != System.DateTime.FromOADate(0))
                                {
                                    jobStartTimestamp = myDateTimeFormForm.showForm(connectedMemoryTool.deviceSettings.projectedStartDate, this);
                                }
                                else
                                { // use current time as a place holder
                                    jobStartTimestamp = myDateTimeFormForm.showForm(System.DateTime.Now, this);
                                }
                            }

                            // if cancel is requested, jobStartTimestamp will be set to 0
                            if (jobStartTimestamp.ToOADate() <= 0)
                            {
                                // A timestamp of 0 or earlier also counts as a cancel, so no
                                // download is started with an undefined reference time.
                                okToDownload = false;
                                success = false;
                            }
                            else
                            {
                                okToDownload = true;
                            }
                        }

                        // get calibrations from the gauge if they are present
                        if (okToDownload)
                        {
                            // The flag stays false when there is no calibration file on the gauge
                            // or the gauge read fails. Both cases then land in the else branch,
                            // which tries local calibration files.
                            okToDownload = false;

                            toolStripStatusLabel.Text = languageResource.str_ReadingCalibrationFiles;

                            if ( calibrationFileOnGauge)
                            {
                                okToDownload = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
                            }

                            // Calibration from the gauge is used only when it read correctly and
                            // is not blank. Otherwise the local .dat or coefficient file path is
                            // taken.
                            if (okToDownload && connectedMemoryTool.calibrationInfo.calibrationsOk && !connectedMemoryTool.calibrationInfo.calibrationsBlank)
                            {
                                // this is a hard overwrite
                                if (connectedMemoryTool.calibrationInfo != null)
                                {
                                    deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();

                                    //  Special case for in-field running iterative Nelder-Mead polynominal calculation
                                    if (!connectedMemoryTool.CoefficientLock)
                                    {
                                        // Without a coefficient lock, the polynomial calibration
                                        // is rebuilt from the gauge's dat file using the global
                                        // pressure and temperature orders and a tolerance of 0.01
                                        // for each. isCoeffPresent reports whether coefficients
                                        // resulted.
                                        deviceCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, 0.01, 0.01, out isCoeffPresent);
                                        if (!isCoeffPresent)
                                        {
                                            okToDownload = false;
                                            success = false;
                                            showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The download proceeds even when neither file type is compatible.
                                // In that case deviceCalibrationInfo keeps whatever it held before
                                // this call.
                                okToDownload = true;
                                // The .dat format takes priority, and the coefficient file is
                                // tried only when the .dat format is not compatible.
                                if ( connectedMemoryTool.DatFileCompatible)
                                {
                                    if (!loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref deviceCalibrationInfo, ref isCoeffPresent))
                                    {
                                        okToDownload = false;
                                        success = false;

                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                                else if (connectedMemoryTool.CoefficientFileCompatible )
                                {
                                    if (!loadCoefficientFile( ref deviceCalibrationInfo, ref isCoeffPresent))
                                    {
                                        okToDownload = false;
                                        success = false;

                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                            }
                        }

                        // The status text is cleared here because every path above may have set it
                        // to the calibration message.
                        toolStripStatusLabel.Text = "";

                        // Download the data only if the file save dialog didn't get cancelled

                        if (okToDownload)
                        {
                            // Timing starts only after all dialogs are closed, so the reported
                            // time covers the transfer alone and not user think time.
                            stopwatch.Reset();
                            stopwatch.Start();

                            // Non-super users always pass true. Super users pass
                            // enableWriteToolHistory, so tool history is refreshed after a
                            // successful download only when that flag is true.
                            if (superUser)
                            {
                                doNotDownloadToolHistoryInformation = enableWriteToolHistory;
                            }
                            else
                            {
                                doNotDownloadToolHistoryInformation = true;
                            }

                            if (connectedMemoryTool.downloadAllJobs(globalComPortNumber, downloadFolder, jobStartTimestamp, deviceCalibrationInfo, myDataFileSettings, doNotDownloadToolHistoryInformation))
                            {
                                // Tool history is updated only after a successful download, never
                                // after a failed one.
                                if (doNotDownloadToolHistoryInformation)
                                {
                                    updateToolHistory();
                                }
                                
                                stopwatch.Stop();
                                updateDiagnostics();

                                // Runs over 60 seconds are reported in minutes with three
                                // decimals, e.g. 90 s shows "1.500". Shorter runs are shown in
                                // seconds, e.g. 42.1234 s shows "42.123". Each pair of char 13
                                // inserts a blank line before the completion time.
                                if ( stopwatch.Elapsed.TotalSeconds > 60)
                                {
                                    showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_CompletionTime + " : " + String.Format("{0:F3}", stopwatch.Elapsed.TotalMinutes) + " " + languageResource.str_Minutes, messageBoxIcons.Correct);
                                }
                                else
                                {
                                    showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_CompletionTime + " : " + String.Format("{0:F3}", stopwatch.Elapsed.TotalSeconds) + " " + languageResource.str_Seconds, messageBoxIcons.Correct);
                                }
                            }
                            else
                            {
                                success = false;
                                // The tool's last communication failure text is shown instead of a
                                // generic message.
                                setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                            }
                        }
                    }
                }
            }
            else
            {
                setCommunicationErrorStatus(reason);
            }

            // These steps run on every exit path, including cancel and validation failure.
            // Stopping an already stopped Stopwatch has no effect.
            stopwatch.Stop();
            resetMainProgressBar();

            toolStripStatusLabel.Text = "";

            return success;
        }

        /// <summary>
        /// Erases the gauge memory after an optional backup. Returns true when the format function
        /// is disabled, when the backup is cancelled, or when the device check reports false. A
        /// completed or failed format and a communication error all return false.
        /// </summary>
        public Boolean formatFlash()
        {
            bool result = false;
            string reason;

            Boolean isError = false;
            Boolean backupDeviceInformationFailed = false;

            if (enableFormatFunction)
            {
                // do not destroy data
                if (MessageBox.Show(this, languageResource.str_BackupRecomendMessage + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_doYouWishToProceed, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // backupDeviceInformation uses this flag as its cancelRequested output. It is
                    // set true only when its save dialog is cancelled or a backup file cannot be
                    // written.
                    backupDeviceInformation(ref backupDeviceInformationFailed);
                }

                if (!backupDeviceInformationFailed)
                {
                    // Controls are disabled before validating so the user cannot start another
                    // operation during the format.
                    disableCommunicationControls();
                    disableControls();

                    if (validateDevice(out result, true, out reason))
                    {
                        if ((result))
                        {
                               // announce that this device is not on-line
                            memoryDeviceConnected = false;
                            formatInProgress = true;

                            // The same variable is passed by ref to the tool's formatFlash. If
                            // that call sets it true, the completion message below is skipped.
                            backupDeviceInformationFailed = false;
                            applyTheme(themeSelectionIndex);

                            setFormatDeviceStatus();
                            if (connectedMemoryTool.formatFlash(globalComPortNumber, ref backupDeviceInformationFailed))
                            {

                                // Both outcomes restore the flags and re-run initialize, so the
                                // form reflects the gauge state after the erase attempt.
                                formatInProgress = false;
                                memoryDeviceConnected = true;

                                resetMainProgressBar();

                                initialize();
                                enableCommunicationControls();
                                enableControls();

                                if (!backupDeviceInformationFailed)
                                {
                                    messageBoxShowCallBack(languageResource.str_FormatComplete + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_UnplugDevice, messageBoxIcons.Correct);
                                }
                            }
                            else
                            {
                                formatInProgress = false;
                                memoryDeviceConnected = true;

                                resetMainProgressBar();

                                initialize();
                                enableCommunicationControls();
                                enableControls();

                                messageBoxShowCallBack(languageResource.str_FormatFail, messageBoxIcons.Error);
                            }
                        }
                        else
                        {
                            isError = true;
                            enableCommunicationControls();
                            enableControls();
                            resetMainProgressBar();
                        }
                    }
                    else
                    {
                        setCommunicationErrorStatus(reason);

                        enableCommunicationControls();
                        enableControls();
                        resetMainProgressBar();

                    }
                }
                else
                {
                    isError = true;
                }
            }
            else
            {
                return true;
            }

            return isError;
        }

        /// <summary>
        /// Saves device information to a folder the user picks. cancelRequested becomes true only
        /// when the save dialog is cancelled or a backup file cannot be written. An empty file name
        /// or a failed folder creation skips the backup but leaves cancelRequested false, so a
        /// caller such as formatFlash carries on.
        /// </summary>
        public void backupDeviceInformation(ref  Boolean cancelRequested)
        {
            bool result = false;
            string reason;

            Boolean okToDownload = true;
            String backupFolder = "";
            String chosenName = "";
            String parentFolderName = "";
            String currentFolderString = "";
            String serialNumberString = "";

            toolStripStatusLabel.Text = languageResource.str_BackingUpDeviceInformation;

            // When validation fails, cancelRequested is forced to false and nothing is written.
            if (validateDevice(out result, true, out reason))
            {
                cancelRequested = false;

                if (result)
                {
                    // open file save dialog
                    // initialize to the last used directory and remember the user's selection at the end
                    saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
                    saveFileDialog.Filter = "";   // all files *.*
                    saveFileDialog.DefaultExt = "";
                    saveFileDialog.Title = languageResource.str_SelectFolderBackup;
                    saveFileDialog.OverwritePrompt = false;
                    // An empty serial number gets the placeholder, so the proposed name never
                    // starts with the "_" separator.
                    if (connectedMemoryTool.deviceInfo.serialNumber == "")
                    {
                        serialNumberString = "myTool";
                    }
                    else
                    {
                        serialNumberString = connectedMemoryTool.deviceInfo.serialNumber;
                    }
                    saveFileDialog.FileName = serialNumberString + "_" + languageResource.str_Backup;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (saveFileDialog.FileName != "")
                        {
                            backupFolder = saveFileDialog.FileName;
                            
                            currentFolderString = Path.GetDirectoryName(saveFileDialog.FileName);
                            // As in downloadAllJobs, parentFolderName is the parent folder's
                            // name and chosenName is the chosen name, set here in the reverse
                            // order. The equality test has the same effect.
                            parentFolderName = new DirectoryInfo(currentFolderString).Name;
                            chosenName = new DirectoryInfo(backupFolder).Name;

                            if (parentFolderName == chosenName)
                            {
                                backupFolder = Path.GetDirectoryName(saveFileDialog.FileName);
                            }

                            if (!Directory.Exists(backupFolder))
                            {
                                try
                                {
                                    Directory.CreateDirectory(backupFolder);
                                }
                                catch
                                {
                                    okToDownload = false;
                                    showMessageBox(languageResource.str_FolderCreationFailed, messageBoxIcons.Error);
                                }
                            }
                        }
                        else
                        {
                            okToDownload = false;
                        }
                    }
                    else
                    {
                        okToDownload = false;
                        cancelRequested = true;
                    }

                    if (okToDownload)
                    {
                        try
                        {
                            // A failure to save the setting is ignored, so it never blocks the
                            // backup.
                            Properties.Settings.Default.settings_currentDirectory = currentFolderString;
                            Properties.Settings.Default.Save();
                        }
                        catch
                        {

                        }

                        try
                        {
                            connectedMemoryTool.backupDeviceInformation(backupFolder);
                        }
                        catch (Exception fileError)
                        {
                            cancelRequested = true;
                            showMessageBox(languageResource.str_Error_Saving_File + " " + fileError.Message, messageBoxIcons.Error);
                        }

                    }
                }
            }
            else
            {
                cancelRequested = false;
            }

            toolStripStatusLabel.Text = "";
        }

        /// <summary>
        /// Appends a sample and trims the list to the chart history window, measured in minutes
        /// against the current clock. A null sample is ignored.
        /// </summary>
        public void insertChartDataSamples(sample dataSample)
        {
            if (dataSample != null)
            {
                samplesList.Add(dataSample);

                // This assumes samplesList is ordered oldest first by realTimeStamp, so only the
                // front is ever checked.
                System.DateTime oldestTimeStamp = samplesList[0].realTimeStamp;
                TimeSpan age = System.DateTime.Now - oldestTimeStamp;

                // keep only the samples inside the chart history window
                while (age.TotalMinutes > chartHistoryWindow)
                {
                    samplesList.RemoveAt(0);
                    oldestTimeStamp = samplesList[0].realTimeStamp;
                    age = System.DateTime.Now - oldestTimeStamp;
                }
            }
        }

        /// <summary>
        /// Stops sampling and discards chart history so that the next session starts with an empty
        /// window.
        /// </summary>
        public void resetSamplingVariables()
        {
            samplingOn = false;
            currentDataSample = new sample(5);
            samplesList.Clear();
        }

        public void setDownloadFormSuperUserMode()
        {
            if (myDownloadForm != null)
            {
                myDownloadForm.setSuperUserMode();
            }
        }

        /// <summary>
        /// Shows one live sample. It may run off the UI thread, so every control update goes
        /// through the Invoke-aware setters below.
        /// </summary>
        public void displayDataSample(sample dataSample)
        {
            if (connectedMemoryTool.DeviceSamplingRunTimeFlag)
            {
                // The singular unit is used only for exactly 1. For example, 0 and 2 both show the
                // plural.
                if (dataSample.timeCountSample != 1)
                {
                    setToolElapsedTimeTextboxText(Convert.ToString(dataSample.timeCountSample) + " " + languageResource.str_Seconds);
                }
                else
                {
                    setToolElapsedTimeTextboxText(Convert.ToString(dataSample.timeCountSample) + " " + languageResource.str_Second);
                }

                // A repeated run-time sample turns the field maroon to warn that the counter did
                // not advance.
                if (dataSample.duplicateDeviceRunTimeSample)
                {
                    setToolElapsedTimeTextboxColor(Color.Maroon);
                }
                else
                {
                    setToolElapsedTimeTextboxColor(Color.Black);
                }
            }
            else
            {
                // Without the device run-time flag, the tool field mirrors the host elapsed-time
                // box.
                setToolElapsedTimeTextboxText(getElapsedTimeTextBoxText());
            }

            if (enableRawData)
            {
                // Repeated raw readings are shown as red on maroon. Fresh readings are shown in
                // the normal input colour on black.
                if (dataSample.duplicateRawPressureSample)
                {
                    setPressureRawTextBoxBackColor(Color.Maroon);
                    setPressureRawTextBoxForeColor(Color.Red);
                }
                else
                {
                    setPressureRawTextBoxBackColor(Color.Black);
                    setPressureRawTextBoxForeColor(textBoxInputColor);
                }

                if (dataSample.duplicateRawTemperatureSample)
                {
                    setTemperatureRawTextBoxBackColor(Color.Maroon);
                    setTemperatureRawTextBoxForeColor(Color.Red);
                }
                else
                {
                    setTemperatureRawTextBoxBackColor(Color.Black);
                    setTemperatureRawTextBoxForeColor(textBoxInputColor);
                }

                setPressureRawTextBoxText(Convert.ToString(dataSample.rawPressure));
                setTemperatureRawTextBoxText(Convert.ToString(dataSample.rawTemperature));
            }
            else
            {
                // Hiding raw data resets only the background colours and blanks the text. The
                // foreground colours keep their last values.
                setPressureRawTextBoxBackColor(Color.Black);
                setTemperatureRawTextBoxBackColor(Color.Black);
                setPressureRawTextBoxText("");
                setTemperatureRawTextBoxText("");
            }

            // NaN means no calibrated value is available, and the localized "none" text is shown
            // instead of "NaN".
            if (Double.IsNaN(dataSample.realPressure))
            {
                setPressureRealTextBoxText(languageResource.str_None);
            }
            else
            {
                // The low-pressure text replaces the number only for non-super users with the
                // indicator enabled. Super users always see the numeric value.
                if (!superUser && !disable_LowPressureIndicator && dataSample.realPressure < LowPressureLimit)
                {
                    setPressureRealTextBoxText(languageResource.str_LowPressure);
                }
                else
                {
                    // decimalPlaces builds the format string at run time. For example, 3 gives
                    // "{0:F3}", so 12.34567 shows as "12.346".
                    setPressureRealTextBoxText(String.Format("{0:F" + decimalPlaces + "}", dataSample.realPressure) + " " + pressureUnits);
                }
            }

            if (Double.IsNaN(dataSample.realTemperature))
            {
                setTemperatureRealTextBoxText(languageResource.str_None);
            }
            else
            {
                setTemperatureRealTextBoxText(String.Format("{0:F" + decimalPlaces + "}", dataSample.realTemperature) + " " + temperatureUnitsAbbriviated);
            }
        }

        #region callback functions

        // These Functions are called back from functions running on the other threads

        private void setDownloadPrimaryButtonBackgroundImage(Image pic)
        {
            if (downloadPrimaryBtn.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                // Invoke blocks until the UI thread runs this same method. There InvokeRequired is
                // false, so the else branch does the assignment. The same pattern holds for every
                // setter in this region.
                downloadPrimaryBtn.Invoke(new Action<Image>(setDownloadPrimaryButtonBackgroundImage), new object[] { pic });
            }
            else
            {//object accessing this control in from the same thread
                downloadPrimaryBtn.BackgroundImage = pic;
            }
        }

        private void setReadCalibrationsButtonBackgroundImage(Image pic)
        {
            if (readCalibrationsBtn.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                readCalibrationsBtn.Invoke(new Action<Image>(setReadCalibrationsButtonBackgroundImage), new object[] { pic });
            }
            else
            {//object accessing this control in from the same thread
                readCalibrationsBtn.BackgroundImage = pic;
            }
        }

        private void setWriteCalibrationsButtonBackgroundImage(Image pic)
        {
            if (writeCalibrationsBtn.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                writeCalibrationsBtn.Invoke(new Action<Image>(setWriteCalibrationsButtonBackgroundImage), new object[] { pic });
            }
            else
            {//object accessing this control in from the same thread
                writeCalibrationsBtn.BackgroundImage = pic;
            }
        }

        // Close Progress Bar Form

        private void closeProgressBarWindow()
        {
            if (myProgressBarForm.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                serialNumberLbl2.Invoke(new Action(closeProgressBarWindow));
            }
            else
            {//object accessing this control in from the same thread
                myProgressBarForm.Close();
            }
        }

        // Top Section

        private void setSerialNumberLabel2Text(String text)
        {
            if (serialNumberLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                serialNumberLbl2.Invoke(new Action<String>(setSerialNumberLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                serialNumberLbl2.Text = text;
            }
        }

        private void setToolTypeLabel2Text(String text)
        {
            if (toolTypeLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                toolTypeLbl2.Invoke(new Action<String>(setToolTypeLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                toolTypeLbl2.Text = text;
            }
        }

        private void setFWDateLabel2Text(String text)
        {
            if (fwDateLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                fwDateLbl2.Invoke(new Action<String>(setFWDateLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                fwDateLbl2.Text = text;
            }
        }

         private void setBoardTypeLabel2Text(String text)
        {
            if (boardTypeLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                boardTypeLbl2.Invoke(new Action<String>(setBoardTypeLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                boardTypeLbl2.Text = text;
            }
        }

        private void setCalibrationDateLabel2Text(String text)
        {
            if (calibrationDateLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                calibrationDateLbl2.Invoke(new Action<String>(setCalibrationDateLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                calibrationDateLbl2.Text = text;
            }
        }

        private void setCalibrationDateDeviceLabel2Text(String text)
        {
            if (calibrationDateDeviceLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                calibrationDateDeviceLbl2.Invoke(new Action<String>(setCalibrationDateDeviceLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                calibrationDateDeviceLbl2.Text = text;
            }
        }

        private void setPressureRatingLabel2Text(String text)
        {
            if (pressureRatingLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                pressureRatingLbl2.Invoke(new Action<String>(setPressureRatingLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                pressureRatingLbl2.Text = text;
            }
        }

        private void setTemperatureRatingLabel2Text(String text)
        {
            if (temperatureRatingLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                temperatureRatingLbl2.Invoke(new Action<String>(setTemperatureRatingLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                temperatureRatingLbl2.Text = text;
            }
        }

        private void setHousingMaterialLabel2Text(String text)
        {
            if (housingMaterialLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                housingMaterialLbl2.Invoke(new Action<String>(setHousingMaterialLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                housingMaterialLbl2.Text = text;
            }
        }

        private void setTransducerMaterialLabel2Text(String text)
        {
            if (transducerMaterialLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                transducerMaterialLbl2.Invoke(new Action<String>(setTransducerMaterialLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                transducerMaterialLbl2.Text = text;
            }
        }

        private void setMemoryModeLabel2Text(String text)
        {
            if (memoryModeLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                memoryModeLbl2.Invoke(new Action<String>(setMemoryModeLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                memoryModeLbl2.Text = text;
            }
        }

        private void setTotalJobsLabel2Text(String text)
        {
            if (totalJobsLbl2.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                totalJobsLbl2.Invoke(new Action<String>(setTotalJobsLabel2Text), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                totalJobsLbl2.Text = text;
            }
        }

        // Bottom Section

        private void setTotalHoursLabelText(String text)
        {
            if (totalHoursLbl.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                totalHoursLbl.Invoke(new Action<String>(setTotalHoursLabelText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                totalHoursLbl.Text = text;
            }
        }

        private void setTotalSamplesLabelText(String text)
        {
            if (totalSamplesLbl.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                totalSamplesLbl.Invoke(new Action<String>(setTotalSamplesLabelText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                totalSamplesLbl.Text = text;
            }
        }

        // Real Time Section

        private string getElapsedTimeTextBoxText()
        {
            if (elapsedTimeTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                // Invoke returns the delegate's result as object, so it is cast back to string.
                // The caller waits for the UI thread to read the text.
                return (string)elapsedTimeTextBox.Invoke(new Func<string>(getElapsedTimeTextBoxText));
            }
            else
            {//object accessing this control in from the same thread
                return elapsedTimeTextBox.Text;
            }
        }

        private void setElapsedTimeTextBoxText(String text)
        {
            if (elapsedTimeTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                elapsedTimeTextBox.Invoke(new Action<String>(setElapsedTimeTextBoxText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                elapsedTimeTextBox.Text = text;
            }
        }

        // Real Time Section ( Tool Info and Display Raw Values

        private void setToolElapsedTimeTextboxText(String text)
        {
            if (toolElapsedTimeTextbox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                toolElapsedTimeTextbox.Invoke(new Action<String>(setToolElapsedTimeTextboxText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                toolElapsedTimeTextbox.Text = text;
            }
        }

        private void setToolElapsedTimeTextboxColor(Color backColor)
        {
            if (toolElapsedTimeTextbox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                toolElapsedTimeTextbox.Invoke(new Action<Color>(setToolElapsedTimeTextboxColor), new object[] { backColor });
            }
            else
            {//object accessing this control in from the same thread
                toolElapsedTimeTextbox.BackColor = backColor;
            }
        }

        // Real Time Section ( Right Side - Duplicate Check)

        private void setPressureRawTextBoxText(String text)
        {
            if (pressureRawTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                pressureRawTextBox.Invoke(new Action<String>(setPressureRawTextBoxText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                pressureRawTextBox.Text = text;
            }
        }

        private void setPressureRawTextBoxBackColor(Color backColor)
        {
            if (pressureRawTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                pressureRawTextBox.Invoke(new Action<Color>(setPressureRawTextBoxBackColor), new object[] { backColor });
            }
            else
            {//object accessing this control in from the same thread
                pressureRawTextBox.BackColor = backColor;
            }
        }

        private void setPressureRawTextBoxForeColor(Color foreColor)
        {
            if (pressureRawTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                pressureRawTextBox.Invoke(new Action<Color>(setPressureRawTextBoxForeColor), new object[] { foreColor });
            }
            else
            {//object accessing this control in from the same thread
                pressureRawTextBox.ForeColor = foreColor;
            }
        }

        private void setTemperatureRawTextBoxText(String text)
        {
            if (temperatureRawTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                temperatureRawTextBox.Invoke(new Action<String>(setTemperatureRawTextBoxText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                temperatureRawTextBox.Text = text;
            }
        }

        private void setTemperatureRawTextBoxBackColor(Color backColor)
        {
            if (temperatureRawTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                temperatureRawTextBox.Invoke(new Action<Color>(setTemperatureRawTextBoxBackColor), new object[] { backColor });
            }
            else
            {//object accessing this control in from the same thread
                temperatureRawTextBox.BackColor = backColor;
            }
        }

        private void setTemperatureRawTextBoxForeColor(Color foreColor)
        {
            if (temperatureRawTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                temperatureRawTextBox.Invoke(new Action<Color>(setTemperatureRawTextBoxForeColor), new object[] { foreColor });
            }
            else
            {//object accessing this control in from the same thread
                temperatureRawTextBox.ForeColor = foreColor;
            }
        }

        // Real Time Section ( Right Side - Calibrated Values

        private void setPressureRealTextBoxText(String text)
        {
            if (pressureRealTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                pressureRealTextBox.Invoke(new Action<String>(setPressureRealTextBoxText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                pressureRealTextBox.Text = text;
            }
        }

        private void setTemperatureRealTextBoxText(String text)
        {
            if (temperatureRealTextBox.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                temperatureRealTextBox.Invoke(new Action<String>(setTemperatureRealTextBoxText), new object[] { text });
            }
            else
            {//object accessing this control in from the same thread
                temperatureRealTextBox.Text = text;
            }
        }

        // Device Information

        private void setDeviceInfomrationContextMenuItemEnabledState(Boolean enabled)
        {
            // ToolStripMenuItem is not a Control and has no InvokeRequired, so the owning
            // contextMenuStrip decides which thread must update the item.
            if (contextMenuStrip.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                contextMenuStrip.Invoke(new Action<Boolean>(setDeviceInfomrationContextMenuItemEnabledState), new object[] { enabled });
            }
            else
            {//object accessing this control in from the same thread
                deviceInformationContextMenuItem.Enabled = enabled;
            }
        }

        /// <summary>
        /// The parameter named enabled sets Visible here, not Enabled.
        /// </summary>
        private void setDeviceInfomrationContextMenuItemVisibleState(Boolean enabled)
        {
            if (contextMenuStrip.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                contextMenuStrip.Invoke(new Action<Boolean>(setDeviceInfomrationContextMenuItemVisibleState), new object[] { enabled });
            }
            else
            {//object accessing this control in from the same thread
                deviceInformationContextMenuItem.Visible = enabled;
            }
        }

        // Download

        private void setDownloadContextMenuItemEnabledState(Boolean enabled)
        {
            if (contextMenuStrip.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                contextMenuStrip.Invoke(new Action<Boolean>(setDownloadContextMenuItemEnabledState), new object[] { enabled });
            }
            else
            {//object accessing this control in from the same thread
                downloadContextMenuItem.Enabled = enabled;
            }
        }

        private void setDownloadContextMenuItemVisibleState(Boolean enabled)
        {
            if (contextMenuStrip.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                contextMenuStrip.Invoke(new Action<Boolean>(setDownloadContextMenuItemVisibleState), new object[] { enabled });
            }
            else
            {//object accessing this control in from the same thread
                downloadContextMenuItem.Visible = enabled;
            }
        }

        private void setProgramContextMenuItemEnabledState(Boolean enabled)
        {
            if (contextMenuStrip.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                contextMenuStrip.Invoke(new Action<Boolean>(setProgramContextMenuItemEnabledState), new object[] { enabled });
            }
            else
            {//object accessing this control in from the same thread
                programContextMenuItem.Enabled = enabled;
            }
        }

        private void setProgramContextMenuItemVisibleState(Boolean enabled)
        {
            if (contextMenuStrip.InvokeRequired)
            {//object accessing this control in invoked from another thread,
                contextMenuStrip.Invoke(new Action<Boolean>(setProgramContextMenuItemVisibleState), new object[] { enabled });
            }
            else
            {//object accessing this control in from the same thread
                programContextMenuItem.Visible = enabled;
            }
        }

        #endregion

        #endregion

    }
}
