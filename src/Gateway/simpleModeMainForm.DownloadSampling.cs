/*
 * Runs the simple-mode form's long tool operations and moves between its menu pages. Downloading
 * all jobs and live sampling work the same way: they lock the close button and faceplate controls,
 * validate the connected tool, choose a calibration source, hand the work to connectedMemoryTool,
 * and then restore the controls. The calibration source is either the tool's own calibration with
 * a new polynomial fit, or a dat or coefficient file that the main form loads. A successful
 * sampling start leaves the controls locked until stopDataSampling runs. The samplingOn flag,
 * samplingTimer and elapsedTimeStopwatch are shared by start, stop, the timer tick and form
 * closing. Most event handlers only call updateMenu(main, sub), and one of them saves the
 * output-format radio buttons to the application settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Gateway
{
    public partial class simpleModeMainForm : Form
    {
        //Download All Jobs
        public bool downloadAllJobs(DateTime jobStartTime)
        {
            // Set through the out argument of the polyCal constructor when the tool's own
            // calibration is used. A false value stops the download with the invalid-calibration
            // warning.
            bool atmosphericPressureFactor = false;
            // Filled by validateDevice. When validation fails, this string is shown as the
            // communication error status and is not used as a path.
            string calFileDirectory;

            // The return value is cleared on each failure and on a cancelled or empty save dialog.
            // It stays true when the tool has no jobs or the ref flag from validateDevice comes
            // back false, because those paths skip the download without a message.
            bool result = true;
            string savePath = "";
            string parentPath = "";
            string currentPath = "";
            string subFolderPath = "";
            // Set through the ref argument of validateDevice. Download work runs only when it
            // comes back true.
            bool statusBarStopCondition = false;

            //proceed is cleared when an error occurs so that the download is not started
            bool proceed = true;

            bool enableWriteHistoryOnGauge = true;


            //Data File Settings will store the desired settings for the output file based on user input from the UI.
            dataFileSettings fileSettings = new dataFileSettings(0, 0, 0, 0, 0);

            //This is used to measure the download time of the jobs.
            System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();

            //Disable the close window button in case the user tries to shut down the program while downloading data.
            ControlBox = false;

            //Disable Faceplate Controls for now.
            disableCommunicationControls();
            // The controls stay disabled until the cleanup block at the end of the method, and
            // that block runs on every path, including early failures.
            disableControls();


            //Validate that there is only one tool attached
            if (validateDevice(ref statusBarStopCondition, false, out calFileDirectory))
            {

                progressBar.Visible = true;


                if (statusBarStopCondition)
                {

                    if (connectedMemoryTool.JobList.Count > 0)
                    {
                        // Copies the user's output-format choices into fileSettings. They are then
                        // passed unchanged to connectedMemoryTool.downloadAllJobs.
                        initializeDataFileSettings(ref fileSettings);

                        bool isOverLimits = false;

                        //Call save file prompt
                        mainFormInstance.saveFileDialog.InitialDirectory = Gateway.Properties.Settings.Default.settings_currentDirectory;
                        // The dialog is used to name a folder rather than a file. The filter and
                        // default extension are cleared and the overwrite prompt is off, and the
                        // chosen name becomes the directory that receives the job files.
                        mainFormInstance.saveFileDialog.Filter = "";
                        mainFormInstance.saveFileDialog.DefaultExt = "";
                        mainFormInstance.saveFileDialog.Title = languageResource.str_SelectFolderDownload;
                        mainFormInstance.saveFileDialog.OverwritePrompt = false;

                        // The suggested folder name is the tool's serial number, an underscore,
                        // and the localized data-files label.
                        mainFormInstance.saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_DataFiles;

                        if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // An OK result with an empty name ends the method the same way Cancel
                            // does: no download, and result is false.
                            if ((mainFormInstance.saveFileDialog.FileName != ""))
                            {
                                //Retrieve file path from prompt
                                savePath = mainFormInstance.saveFileDialog.FileName;
                                // currentPath is the folder the dialog was browsing. subFolderPath
                                // is the last segment of the full chosen name, and parentPath is
                                // the last segment of currentPath.
                                currentPath = Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                                subFolderPath = new DirectoryInfo(savePath).Name;

                                parentPath = new DirectoryInfo(currentPath).Name;

                                // Example: the user browses into C:\Data\ABC_Files and accepts the
                                // name ABC_Files, so FileName is C:\Data\ABC_Files\ABC_Files. Both
                                // names are ABC_Files, so savePath falls back to C:\Data\ABC_Files
                                // and no second folder is nested. Accepting the same name from
                                // C:\Data gives C:\Data\ABC_Files, which is created below when it
                                // does not exist.
                                if (subFolderPath == parentPath)
                                {
                                    savePath = Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                                }

                                //Create a folder(directory) with the entered name
                                if (!Directory.Exists(savePath))
                                {
                                    // The remembered start directory is updated only when a new
                                    // folder is created here, so choosing an existing folder
                                    // leaves the setting as it was. Any exception from creating
                                    // the folder or saving the settings shows an error and stops
                                    // the download.
                                    try
                                    {
                                        //If the directory does not exist the path is created.
                                        Directory.CreateDirectory(savePath);

                                        DirectoryInfo dirInfo = Directory.GetParent(savePath);
                                        Properties.Settings.Default.settings_currentDirectory = savePath;
                                        Properties.Settings.Default.Save();
                                    }
                                    catch
                                    {
                                        result = false;
                                        proceed = false;
                                        showMessageBox(languageResource.str_FolderCreationFailed, messageBoxIcons.Error);
                                    }
                                }
                            }
                            else
                            {
                                proceed = false; 
                                result = false;
                            }
                        }
                        else
                        {
                            proceed = false;
                            result = false;
                        }

                        // proceed is reset to false, so it becomes true again only through a
                        // successful read of the gauge's calibration file or through the
                        // file-based branch below.
                        if (proceed)
                        {
                            proceed = false;

                            // When the main form reports no calibration file on the gauge, nothing
                            // is read. proceed stays false, so the else branch below runs.
                            if (mainFormInstance.CalibrationFileOnGauge)
                            {
                                //Read the calibrations file stored on the gauge
                                proceed = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
                            }

                            // The tool's own calibrations are used only when the read succeeded
                            // and the tool reports them as valid and not blank. Any other
                            // combination goes to the dat or coefficient file branch.
                            if (proceed && connectedMemoryTool.calibrationInfo.calibrationsOk && !connectedMemoryTool.calibrationInfo.calibrationsBlank)
                            {

                                if (connectedMemoryTool.calibrationInfo != null)
                                {
                                    //This is a safe deep copy so that no fail safety is needed when instantiating
                                    deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();

                                    // With the coefficient lock off, the polynomial fit is rebuilt
                                    // from the tool's datFile and the global pressure and
                                    // temperature NP and NT settings. With the lock on, the deep
                                    // copy from the tool is used as it is.
                                    if (connectedMemoryTool.CoefficientLock == false)
                                    {
                                        //Instantiate a new polynomial calibration for computation purposes -->Force Field Calibrations Have NOT Been Applied Here
                                        //The conversion to engineereering units will occur in downloadJobsAllJobs
                                        deviceCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile,
                                                                                        globalPressureNP,
                                                                                        globalPressureNT,
                                                                                        globalTemperatureNP,
                                                                                        globalTemperatureNT,
                                                                                        0.01,
                                                                                        0.01,
                                                                                        out atmosphericPressureFactor);
                                        // On false the user is warned and the download is
                                        // abandoned. deviceCalibrationInfo still holds the copy
                                        // taken just above.
                                        if (!atmosphericPressureFactor)
                                        {
                                            proceed = false;
                                            result = false;
                                            showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                        }
                                    }
                                }

                            }
                            else
                            {

                                // proceed is set true again here. So when neither
                                // DatFileCompatible nor CoefficientFileCompatible is set, the
                                // download still runs with whatever deviceCalibrationInfo already
                                // holds. A dat file is tried before a coefficient file.
                                proceed = true;

                                if (connectedMemoryTool.DatFileCompatible)
                                {
                                    // loadDatFile takes the tool's serial number and fills
                                    // deviceCalibrationInfo by ref. A false return warns the user
                                    // and blocks the download.
                                    if (!mainFormInstance.loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref deviceCalibrationInfo, ref isOverLimits))
                                    {
                                        proceed = false;
                                        result = false;
                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                                else if (connectedMemoryTool.CoefficientFileCompatible)
                                {
                                    if (!mainFormInstance.loadCoefficientFile(ref deviceCalibrationInfo, ref isOverLimits))
                                    {
                                        proceed = false;
                                        result = false;
                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }

                            }

                        }

                        if (proceed)
                        {
                            // The stopwatch times only the transfer inside
                            // connectedMemoryTool.downloadAllJobs. The dialog, folder creation and
                            // calibration loading are not included.
                            timer.Reset();
                            timer.Start();

                            // Only super users can turn off writing the download history to the
                            // tool, through EnableWriteToolHistory. For all other users it is
                            // forced on.
                            if (mainFormInstance.SuperUser)
                            {
                                //default is to allow
                                enableWriteHistoryOnGauge = mainFormInstance.EnableWriteToolHistory;
                            }
                            else
                            {
                                //Tool history is always written for other users
                                enableWriteHistoryOnGauge = true;
                            }

                            // The tool object writes the job files into savePath using
                            // jobStartTime, the chosen calibration and fileSettings. On false, its
                            // most recent communication failure message becomes the status and
                            // result is cleared.
                            if (connectedMemoryTool.downloadAllJobs(globalComPortNumber, savePath, jobStartTime, deviceCalibrationInfo, fileSettings, enableWriteHistoryOnGauge))
                            {
                                timer.Stop();
                                // Runs longer than 60 seconds are reported in minutes, shorter
                                // ones in seconds, both with DecimalPlaces digits. Example: with
                                // DecimalPlaces 2 the format becomes {0:F2}, so 90 s shows 1.50
                                // minutes and 45 s shows 45.00 seconds. The two carriage-return
                                // characters put a break between the completion text and the time.
                                if (timer.Elapsed.TotalSeconds > 60)
                                {

                                    showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_CompletionTime + " : " + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", timer.Elapsed.TotalMinutes) + " " + languageResource.str_Minutes, messageBoxIcons.Correct);
                                }
                                else
                                {
                                    showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_CompletionTime + " : " + string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", timer.Elapsed.TotalSeconds) + " " + languageResource.str_Seconds, messageBoxIcons.Correct);
                                }

                            }
                            else
                            {
                                result = false;
                                setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                            }

                        }
                    }


                }
            }
            else
            {
                //Since this was based on a validate Device call on the tool where no Gateway.exe's were even allowed to communicate they should attempt a reconnect with one connected.
                //Note: Lack of Communication is not an issue because Validate Device would've fail'ed out on that action before this point.
                setCommunicationErrorStatus(calFileDirectory);
            }
            //Re-Enable the faceplate controls
            ControlBox = true;
            // Cleanup shared by every outcome: the close button, faceplate controls and progress
            // bar are restored and the stopwatch is stopped, even when no download started.
            enableCommunicationControls();
            enableControls();

            progressBar.Visible = false;

            timer.Stop();
            resetMainProgressBar();
            return result;
        }

        //Delete All Jobs
        private void deleteAllJobs()
        {
            // The tool is touched only when quick connect is off, the main form enables deleting
            // jobs, and the user confirms the warning. Otherwise the method returns and the
            // controls are left as they were.
            if (!mainFormInstance.EnableQuickConnect)
            {
                //Attempt to delete jobs like before for devices rated to Factory mode or below Job capacity
                if (mainFormInstance.EnableDeleteJobs)
                {
                    //Prompt response as to if the user wants to delete all jobs
                    if (showMessageBox_PromptResponse(languageResource.str_DeleteAllJobsOnTool, messageBoxIcons.Warning))
                    {
                        //Disable close window button
                        ControlBox = false;
                        //Disable faceplate controls
                        disableCommunicationControls();
                        disableControls();

                        progressBar.Visible = true;


                        // The window and controls are locked only around this tool call, and the
                        // same restore sequence follows both success and failure.
                        if (connectedMemoryTool.deleteAllJobs(globalComPortNumber))
                        {
                            update(); //forcebly calls the program to update in order to determine if jobs are present - don't want to use buffered knowledge after this procedure
                            showMessageBox(languageResource.str_DeleteAllJobsComplete, messageBoxIcons.Correct);
                        }
                        else
                        {
                            showMessageBox(languageResource.str_ErrorDeleteAllJobs, messageBoxIcons.Error);
                        }

                        progressBar.Visible = false;
                        //re-enable close window button
                        ControlBox = true;

                        resetMainProgressBar();
                        //re-enable faceplate controls
                        enableCommunicationControls();
                        enableControls();
                    }

                }
            }

        }

        //Start Data Sampling
        public void startDataSampling()
        {
            // Passed by ref to loadDatFile and loadCoefficientFile in the file-based branch.
            // Whether sampling starts depends on validCalibration, not on this flag.
            bool atmosphericPressureFactor = false;
            bool validDevice = false;
            string statusMessage;

            //Used for Computation
            calibrationObject samplingCalibrationInfo = null;
            // Assigned only after a calibration has been accepted, just before the tool is asked
            // to start sampling.
            dataFileSettings samplingFileSettings;

            //Controlled Variables
            bool validCalibration = false;

            //This function disables the close window button and all faceplate controls so that data is not corrupted or overwritten
            disableCommunicationControls();
            disableControls();

            // validateDevice is called with true here, while the download passes false, and the
            // ref flag must also come back true. Every failure path below re-enables the controls.
            // A successful start leaves them disabled until stopDataSampling runs.
            if (validateDevice(ref validDevice, true, out statusMessage))
            {
                if (validDevice)
                {


                    //Prepare for Sampling
                    disableCommunicationControls();
                    disableControls();

                    // Unlike the download, the calibration file is always re-read here when the
                    // tool reports valid, non-blank calibrations, whatever CalibrationFileOnGauge
                    // says. A failed read shows the communication error and leaves
                    // validCalibration false.
                    if (connectedMemoryTool.calibrationInfo.calibrationsOk && !connectedMemoryTool.calibrationInfo.calibrationsBlank)
                    {
                        //Make sure we have a recent copy of the calibration info from the tool
                        if (connectedMemoryTool.readCalibrationsFile(globalComPortNumber))
                        {
                            if (connectedMemoryTool.calibrationInfo != null)
                            {
                                samplingCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();

                                // With the coefficient lock off, validity comes from polyCal's out
                                // flag. With the lock on, the copied calibration is accepted
                                // without a new fit.
                                if (connectedMemoryTool.CoefficientLock == false)
                                {
                                    //Create a polynomial calibration with no Force field offset so that the Pressure, Temperature Point Trackers are not updated
                                    samplingCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT,
                                                                                         0.01, 0.01,
                                                                                         out validCalibration);


                                }
                                else
                                {
                                    //Otherwise we can trust the avoid the need for a poly cal since they are computed using splines
                                    validCalibration = true;
                                }

                            }
                        }
                        else
                        {
                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }

                    }
                    else
                    {
                        //Use Dat File and allow changes in polynomial calibrations for "Force Field"
                        if (connectedMemoryTool.DatFileCompatible)
                        {
                            // A dat file is tried first, then a coefficient file. When neither is
                            // compatible, validCalibration stays false and the controls are
                            // re-enabled without a message.
                            if (mainFormInstance.loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref samplingCalibrationInfo, ref atmosphericPressureFactor))
                            {
                                validCalibration = true;
                            }

                            else
                            {
                                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                            }

                        }
                        else if (connectedMemoryTool.CoefficientFileCompatible)
                        {
                            if (mainFormInstance.loadCoefficientFile(ref samplingCalibrationInfo, ref atmosphericPressureFactor))
                            {
                                validCalibration = true;
                            }
                            else
                            {
                                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                            }
                        }
                    }


                    if (validCalibration)
                    {
                        // The integer codes built below match the ones
                        // selectFileFormatNextBtn_Click stores in the settings: file format 0 to
                        // 3, time column 0 to 2 and temperature 0 to 2. Pressure codes are even
                        // for absolute units and odd for gauge units.
                        int fileFormatEquivalance = 0;
                        int timeColumnFormat = 0;
                        int resolution = 0;
                        int pressureUnit = 0;
                        int temperatureMeasurementUnit = 0;

                        //Which file format is selected
                        if (dotRecRadioButton.Checked)
                        {
                            fileFormatEquivalance = 0;
                        }
                        else if (dotTxtRadioButton.Checked)
                        {
                            fileFormatEquivalance = 1;
                        }
                        else if (dotCsvRadioButton.Checked)
                        {
                            fileFormatEquivalance = 2;
                        }
                        else if (dotRecOldRadioButton.Checked)
                        {
                            fileFormatEquivalance = 3;
                        }
                        else
                        {
                            fileFormatEquivalance = 0;
                        }
                        //Which time format is selected
                        if (elapsedTimeRadioButton.Checked)
                        {
                            timeColumnFormat = 0;
                        }
                        else if (realTimeRadioButton.Checked)
                        {
                            timeColumnFormat = 1;
                        }
                        else if (realAndElapsedTimeRadioButton.Checked)
                        {
                            timeColumnFormat = 2;
                        }
                        else
                        {
                            timeColumnFormat = 0;
                        }
                        //Which pressure format is selected
                        if (absolutePressureRadioButton.Checked)
                        {
                            // Pressure code example: absolute bar gives 4 and gauge bar gives 5.
                            // If neither absolute nor gauge is checked, pressureUnit keeps its
                            // starting 0.
                            if (psiRadioButton.Checked)
                            {
                                pressureUnit = 0;
                            }
                            else if (kPaRadioButton.Checked)
                            {
                                pressureUnit = 2;
                            }
                            else if (barRadioButton.Checked)
                            {
                                pressureUnit = 4;
                            }
                            else if (MPaRadioButton.Checked)
                            {
                                pressureUnit = 6;
                            }
                            else if (kgcm2RadioButton.Checked)
                            {
                                pressureUnit = 8;
                            }
                            else
                            {
                                pressureUnit = 0;
                            }
                        }
                        else if (gaugePressureRadioButton.Checked)
                        {
                            if (psiRadioButton.Checked)
                            {
                                pressureUnit = 1;
                            }
                            else if (kPaRadioButton.Checked)
                            {
                                pressureUnit = 3;
                            }
                            else if (barRadioButton.Checked)
                            {
                                pressureUnit = 5;
                            }
                            else if (MPaRadioButton.Checked)
                            {
                                pressureUnit = 7;
                            }
                            else if (kgcm2RadioButton.Checked)
                            {
                                pressureUnit = 9;
                            }
                            else
                            {
                                Gateway.Properties.Settings.Default.settings_pressureUnitsIndex = 1; 
                            }
                        }

                        //Which temperature format is selected
                        if (celsiusRadioButton.Checked)
                        {
                            temperatureMeasurementUnit = 0;
                        }
                        else if (fahrenheitRadioButton.Checked)
                        {
                            temperatureMeasurementUnit = 1;
                        }
                        else if (kelvinRadioButton.Checked)
                        {
                            temperatureMeasurementUnit = 2;
                        }
                        else
                        {
                            temperatureMeasurementUnit = 0;
                        }


                        // Built from the radio buttons at each start, not from the stored
                        // settings, so the current on-screen choice is used even if it was never
                        // saved.
                        samplingFileSettings = new dataFileSettings(fileFormatEquivalance, timeColumnFormat, resolution, pressureUnit, temperatureMeasurementUnit);


                        // The Stop button is enabled and Start disabled before the tool call. If
                        // the start fails, stopDataSampling switches them back.
                        setStopSamplingButtonEnabledState(true);
                        setStartSamplingButtonEnabledState(false);

                        // Clears samplingOn and gives currentDataSample a new buffer before the
                        // tool starts producing samples.
                        resetSamplingVariables();

                        //Start Sampling
                        if (connectedMemoryTool.startSampling(globalComPortNumber, "", samplingCalibrationInfo, samplingFileSettings, false, mainFormInstance.EnableRawData))
                        {
                            // samplingOn tells the form's closing handler that sampling must be
                            // stopped. The periodic timer and the stopwatch start only after the
                            // tool accepted the start, so the displayed time counts from that
                            // moment.
                            samplingOn = true;
                            //reset time
                            samplingTimer.Enabled = true;

                            elapsedTimeStopwatch.Reset();
                            elapsedTimeStopwatch.Start();

                        }
                        else
                        {
                            // On a failed start, the button, timer and stopwatch state set above
                            // is undone, the controls are restored, and then the tool's last
                            // communication failure message is shown.
                            stopDataSampling();
                            resetMainProgressBar();
                            enableCommunicationControls();
                            enableControls();

                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);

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
                    enableCommunicationControls();
                    enableControls();
                }

            }

            else
            {
                enableCommunicationControls();
                enableControls();
                setCommunicationErrorStatus(statusMessage);
            }
        }

        //Stop Data Sampling
        public void stopDataSampling()
        {
            // samplingOn is cleared first, so the closing handler no longer sees an active
            // session. The timer and stopwatch stop before the tool is told to stop, so the
            // elapsed-time display freezes when stop is requested.
            samplingOn = false;

            //stop the sampling timer
            samplingTimer.Enabled = false;

            //Stop the stop watch
            elapsedTimeStopwatch.Stop();

            //Stop the sampling process
            connectedMemoryTool.stopSampling();


            //Set button states
            setStopSamplingButtonEnabledState(false);
            // Re-enables the controls that startDataSampling left disabled for the whole session.
            // After a successful start, this is the place where that happens.
            setStartSamplingButtonEnabledState(true);

            //Reset the mainProgressBar
            resetMainProgressBar();

            //enable all other controls
            enableCommunicationControls();
            enableControls();

        }

        //Sampling Timer
        public void updateSamplingElapsedTime(TimeSpan elapsedTime)
        {
            // Builds the text from the Minutes and Seconds components of the span, choosing the
            // singular or plural label for each. Example: 125 s gives 2 with the plural minutes
            // label and 5 with the plural seconds label. 61 s gives 1 and 1 with both singular
            // labels.
            string minutes = "";
            string seconds = "";

            if (elapsedTime.Minutes == 1)
            {
                minutes = Convert.ToString(elapsedTime.Minutes) + " " + languageResource.str_Minute + " ";
            }
            else
            {
                minutes = Convert.ToString(elapsedTime.Minutes) + " " + languageResource.str_Minutes + " ";
            }

            if (elapsedTime.Seconds == 1)
            {
                seconds = Convert.ToString(elapsedTime.Seconds) + " " + languageResource.str_Second;
            }
            else
            {
                seconds = Convert.ToString(elapsedTime.Seconds) + " " + languageResource.str_Seconds;
            }

            setElapsedTimeTextBoxText(minutes + seconds);
        }

        /// <summary>
        /// Gives currentDataSample a new buffer sized by the main form's SamplingCountBufferSize,
        /// so a new session does not start with the previous session's values.
        /// </summary>
        private void resetSamplingVariables()
        {
            samplingOn = false;

            currentDataSample = new sample(mainFormInstance.SamplingCountBufferSize);

        }
        //This will display the current data sample to the user
        public void displayDataSample(sample dataSample)
        {

            // Raw values are shown only when EnableRawData is set. A sample whose duplicate flag
            // is set for pressure or temperature is shown in red on maroon. Otherwise the box gets
            // the simple-mode colours.
            if (mainFormInstance.EnableRawData)
            {
                if (dataSample.duplicateRawPressureSample)
                {
                    setPressureRawTextBoxBackColor(Color.Maroon);
                    setPressureRawTextBoxForeColor(Color.Red);

                }
                else
                {
                    setPressureRawTextBoxBackColor(mainFormInstance.SimpleModeColor2);
                    setPressureRawTextBoxForeColor(mainFormInstance.SimpleModeColor1);
                }

                if (dataSample.duplicateRawTemperatureSample)
                {
                    setTemperatureRawTextBoxBackColor(Color.Maroon);
                    setTemperatureRawTextBoxForeColor(Color.Red);

                }
                else
                {
                    setTemperatureRawTextBoxBackColor(mainFormInstance.SimpleModeColor2);
                    setTemperatureRawTextBoxForeColor(mainFormInstance.SimpleModeColor1);
                }

                setPressureRawTextBoxText(Convert.ToString(dataSample.rawPressure));
                setTemperatureRawTextBoxText(Convert.ToString(dataSample.rawTemperature));
            }
            else
            {
                // With raw data off, the raw boxes are blanked and given the normal background,
                // and their text colour is left as it was.
                setPressureRawTextBoxBackColor(mainFormInstance.SimpleModeColor2);
                setTemperatureRawTextBoxBackColor(mainFormInstance.SimpleModeColor2);
                setPressureRawTextBoxText("");
                setTemperatureRawTextBoxText("");
            }


            // A NaN real pressure shows the None label instead of a number.
            if (double.IsNaN(dataSample.realPressure))
            {
                setPressureRealTextBoxText(languageResource.str_None);
            }
            else
            {
                // The low-pressure label replaces the number only when the user is not a super
                // user, the indicator is not disabled, and the value is below LowPressureLimit.
                // Otherwise, with DecimalPlaces 2, a pressure of 14.6959 is shown as 14.70
                // followed by pressureUnits.
                if (mainFormInstance.SuperUser == false && mainFormInstance.Disable_LowPressureIndicator == false && dataSample.realPressure < mainFormInstance.LowPressureLimit)
                {
                    setPressureRealTextBoxText(languageResource.str_LowPressure);
                }
                else
                {
                    setPressureRealTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", dataSample.realPressure) + " " + pressureUnits);
                }
            }


            if (double.IsNaN(dataSample.realTemperature))
            {
                setTemperatureRealTextBoxText(languageResource.str_None);
            }
            else
            {
                // Temperature has no low-limit check. A real value is formatted with DecimalPlaces
                // digits and followed by the abbreviated unit label.
                setTemperatureRealTextBoxText(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", dataSample.realTemperature) + " " + temperatureUnitsAbbriviated);
            }



        }

        //Update Units Of Measure
        public void updateMeasurmentUnits()
        {
            //pressure
            if (absolutePressureRadioButton.Checked == true)
            {

                // pressureUnits is chosen from the absolute or gauge group together with the unit
                // buttons. If no unit button is checked it becomes empty. If neither absolute nor
                // gauge is checked, pressureUnits keeps its previous value.
                if (this.psiRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_psiA;
                }
                else if (this.kPaRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_kPaA;
                }
                else if (this.barRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_BarA;
                }
                else if (this.MPaRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_MPaA;
                }
                else if (this.kgcm2RadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_kgcm2A;
                }
                else
                {
                    this.pressureUnits = "";
                }
            }
            else if (gaugePressureRadioButton.Checked == true)
            {
                if (this.psiRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_psiG;
                }
                else if (this.kPaRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_kPaG;
                }
                else if (this.barRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_BarG;
                }
                else if (this.MPaRadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_MPaG;
                }
                else if (this.kgcm2RadioButton.Checked == true)
                {
                    this.pressureUnits = languageResource.str_kgcm2G;
                }
                else
                {
                    this.pressureUnits = "";
                }
            }


            //temperature
            if (this.celsiusRadioButton.Checked == true)
            {
                // Sets both the full temperature name and its abbreviation. displayDataSample uses
                // the abbreviation.
                temperatureUnits = languageResource.str_Celsius;
                this.temperatureUnitsAbbriviated = languageResource.str_CelsiusAbbr;
            }
            else if (this.fahrenheitRadioButton.Checked == true)
            {
                temperatureUnits = languageResource.str_Fahrenheit;
                this.temperatureUnitsAbbriviated = languageResource.str_FahrenheitAbbr;
            }
            else if (this.kelvinRadioButton.Checked == true)
            {
                temperatureUnits = languageResource.str_Kelvin;
                this.temperatureUnitsAbbriviated = languageResource.str_KelvinAbbr;
            }
            else
            {
                this.temperatureUnits = "";
                this.temperatureUnitsAbbriviated = "";
            }
        }






        //-------------------------- Event Methods --------------------------//

        //Full Mode Button
        private void fullModeBtn_Click(object sender, EventArgs e)
        {
            //Safe Close Codes
            saveSettings();

            //Exit Program
            mainFormInstance.exitSimpleMode();
        }//End Full Mode Button

        //Form Closing
        private void simpleModeMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Safe Close Codes


            //If user is sampling 
            if (samplingOn)
            {
                // An active session is stopped through the same path as the Stop button. That path
                // halts the timer and stopwatch, tells the tool to stop, and re-enables the
                // controls before the settings are saved.
                stopDataSampling();
            }

            //Save
            saveSettings();

            //Close Application (Terminate Method: If any Form is closed (or terminated) the application terminates everything it needs to release the handles by itself) Garbage Collector will release the resources
            //As long as the Main Form is the only form affecting the serial port handle, closing the main form
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The main form is closed only when the user closed this form. Closes with any
                // other reason, such as the owner form or the application shutting down, do not
                // call back into the main form.
                mainFormInstance.Close();
            }
        }//End Form Closing

        //Program Steps Grid - validate the edited cell and refresh the summary
        private void programStepsDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks the input of the edited row, then recalculates the program summary from the
            // grid.
            checkProgramGridInput(e.RowIndex);
            calculateProgramSummary();
        }

        //Program Steps Grid - only numbers, the decimal separator, backspace and copy/cut/undo are accepted
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The separator comes from the current thread culture, so where that is a comma a
            // typed period is rejected. char.IsNumber accepts any Unicode numeric character. The
            // codes 8, 3, 24 and 26 are backspace, Ctrl+C, Ctrl+X and Ctrl+Z. Setting Handled
            // swallows every other key.
            if (e.KeyChar != Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                && !char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 3 && e.KeyChar != 24 && e.KeyChar != 26)
            {
                e.Handled = true;
            }
        }

        //Program Steps Grid - attach the key filter to the editing text box
        private void programStepsDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // When the editing control is not a TextBox, the as-cast gives null and attaching
                // the handler throws. The empty catch means that cell gets no key filter.
                txtEdit = e.Control as TextBox;
                txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
            }
            catch
            { }
        }

        //Back Button 
        private void backBtn_Click(object sender, EventArgs e)
        {
            // Back depends on the current main page. From setup sub page 0 it goes to the device
            // screen (1,0), and from other setup sub pages back to setup (3,0). From utilities (5)
            // it goes to (1,0) when a tool is connected, else to the home screen (0,0). From units
            // setup (6) it goes to setup, and from any other page to (1,0).
            switch (this.mainMenuSystemIndex)
            {
                case 3:
                    {
                        switch (this.subMenuSystemIndex)
                        {
                            case 0:
                                {
                                    updateMenu(1, 0);
                                    //Going back to the homescreen... index = 0
                                    break;
                                }
                            default:
                                {
                                    //Going back to the system menu... 
                                    updateMenu(3, 0);
                                    break;
                                }
                        }
                        break;
                    }
                case 5:
                    {
                        if (memoryDeviceConnected)
                        {
                            updateMenu(1, 0);
                            break;
                        }
                        else
                        {
                            updateMenu(0, 0);
                            break;
                        }
                    }
                case 6:
                    {
                        //Goes to the general System Menu
                        updateMenu(3, 0);
                        break;
                    }
                default:
                    {
                        //Goes to the connected Device Screen
                        updateMenu(1, 0);
                        break;
                    }

            }
        }//End Back Button

        //Connect to Gateway
        private void connectBtn_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the main form allows connecting. setDebugText runs before the
            // attempt. A failed connection calls initializeMain so the instrument and job lists
            // start over.
            if (mainFormInstance.EnableConnect)
            {
                mainFormInstance.setDebugText();//This method will set the Debug Text box to the proper error message that resulted in disabling the connection

                if (connectMemoryDevice())
                {
                    updateMenu(1, 0);
                }
                else
                {
                    //The instruments and jobs lists must be reinitialized
                    initializeMain();
                }
            }

        }//End Connect To Gateway

        //Home Button
        private void homeBtn_Click(object sender, System.EventArgs e)
        {
            //Goes to the Homescreen regardless of whether a tool is connected or not
            updateMenu(0, 0);
        }

        //Download Button
        private void downloadBtn_Click(object sender, EventArgs e)
        {
            updateMenu(2, 0);
        }

        //Setup Button 
        private void setupBtn_Click(object sender, EventArgs e)
        {
            updateMenu(3, 0);
        }

        //Program Button 
        private void programBtn_Click(object sender, EventArgs e)
        {
            updateMenu(3, 1);
        }

        //Calibration Button 
        private void calibrationsBtn_Click(object sender, EventArgs e)
        {
            updateMenu(3, 2);
        }

        //Pressure Icon Click
        private void unitsOfMeasureIcon_Click(object sender, EventArgs e)
        {
            updateMenu(6, 0);
        }

        //Sampling Button 
        private void samplingBtn_Click(object sender, EventArgs e)
        {
            updateMenu(4, 0);
        }

        //Utilities Button 
        private void utilitiesBtn_Click(object sender, EventArgs e)
        {
            updateMenu(5, 0);
        }

        //Diagnostics
        private void diagnosticsBtn_Click(object sender, EventArgs e)
        {
            updateMenu(5, 1);
        }

        //Battery Estimator
        private void batteryEstimatorBtn_Click(object sender, EventArgs e)
        {
            updateMenu(5, 2);
        }

        //Pressure Unit Converter 
        private void unitConverterBtn_Click(object sender, EventArgs e)
        {
            updateMenu(5, 3);
        }

        //Download All Jobs 
        private void downloadAllBtn_Click(object sender, EventArgs e)
        {
            // The wizard opens only when the tool holds at least one job. downloadJobIndex is set
            // to 0 and downloadingAllJobs to true before page (2,1) is shown.
            if (connectedMemoryTool.JobList.Count > 0)
            {
                //Covers the use case for connecting to a dirty tool
                downloadJobIndex = 0;
                downloadingAllJobs = true;
                updateMenu(2, 1);
            }
        }

        //Download Single Job
        private void downloadSingleJobBtn_Click(object sender, EventArgs e)
        {
            //Value protected
            if (connectedMemoryTool.JobList.Count > 0 && !controlsDisabled)
            {
                try
                {
                    // SelectedRows[0] throws when no row is selected, and the catch then leaves
                    // the page unchanged.
                    downloadJobIndex = this.jobListDataGrid.SelectedRows[0].Index;
                    downloadingAllJobs = false;
                    updateMenu(2, 1);
                }
                catch
                { }
            }
        }

        //Download Single Job 
        private void jobListDataGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Value Protected
            if (!controlsDisabled && e.RowIndex >= 0)
            {
                // RowIndex is -1 for the column header row, so a double-click on the header is
                // ignored.
                downloadJobIndex = e.RowIndex;
                downloadingAllJobs = false;
                updateMenu(2, 1);
            }
        }

        //Download Page 1 - Select a Job Start Time Back Button 
        private void selectJobStartTimeBackBtn_Click(object sender, EventArgs e)
        {
            // The download wizard runs (2,1) start time, (2,2) time format, (2,3) file format,
            // then (2,4). Each Back or Next button moves exactly one page.
            updateMenu(2, 0);
        }

        //Download Page 1 - Select a Job Start Time Next Button
        private void selectJobStartTimeNextBtn_Click(object sender, EventArgs e)
        {
            updateMenu(2, 2);
        }

        //Download Page 2 - Select Time Format Backup Button 
        private void selectTimeFormatBackBtn_Click(object sender, EventArgs e)
        {
            updateMenu(2, 1);
        }

        //Download Page 2 - Select Time Format Next Button
        private void selectTimeFormatNextBtn_Click(object sender, EventArgs e)
        {
            updateMenu(2, 3);
        }

        //Download Page 3 - Select File Format (also Step 2 of Sampling)
        private void selectFileFormatBackBtn_Click(object sender, EventArgs e)
        {
            updateMenu(2, 2);
        }

        //Download Page 3 - Select File Format (also Step 2 of Sampling)
        private void selectFileFormatNextBtn_Click(object sender, EventArgs e)
        {
            // Moves to page (2,4), then stores every output choice in the application settings
            // using the same codes startDataSampling builds, and saves them all at the end.
            updateMenu(2, 4);

            //Copy User Selections from the UX to the settings object

            //Which time format is selected
            if (elapsedTimeRadioButton.Checked)
            {
                Properties.Settings.Default.settings_timeFormatIndex = 0;
            }
            else if (realTimeRadioButton.Checked)
            {
                Properties.Settings.Default.settings_timeFormatIndex = 1;
            }
            else if (realAndElapsedTimeRadioButton.Checked)
            {
                Properties.Settings.Default.settings_timeFormatIndex = 2;
            }
            else
            {
                Properties.Settings.Default.settings_timeFormatIndex = 0;
            }

            //Which pressure format is selected
            if (absolutePressureRadioButton.Checked)
            {

                if (this.psiRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 0;
                }
                else if (this.kPaRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 2;
                }
                else if (this.barRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 4;
                }
                else if (this.MPaRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 6;
                }
                else if (this.kgcm2RadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 8;
                }
                else
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 0;
                }
            }
            else if (gaugePressureRadioButton.Checked)
            {
                if (this.psiRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 1;
                }
                else if (this.kPaRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 3;
                }
                else if (this.barRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 5;
                }
                else if (this.MPaRadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 7;
                }
                else if (this.kgcm2RadioButton.Checked == true)
                {
                    Properties.Settings.Default.settings_pressureUnitsIndex = 9;
                }
                else
                {
                    // Gauge with no unit checked defaults to code 1, and absolute with no unit
                    // checked defaults to 0. If neither pressure type is checked, the stored index
                    // is left unchanged.
                    Properties.Settings.Default.settings_pressureUnitsIndex = 1;
                }
            }

            try
            {
                // The atmosphere value is divided by pressureUnitsMulitplier before it is stored.
                // For example, an edit value of 20 with a multiplier of 2 stores 10. Any exception
                // while reading or converting stores 14.7 instead.
                Properties.Settings.Default.settings_atmosphereValue = Convert.ToDouble(atmosphereEdit.Value) / pressureUnitsMulitplier;
            }
            catch
            {
                Properties.Settings.Default.settings_atmosphereValue = 14.7;
            }

            //Which temperature format is selected
            if (celsiusRadioButton.Checked)
            {
                Properties.Settings.Default.settings_temperatureUnitsIndex = 0;
            }
            else if (fahrenheitRadioButton.Checked)
            {
                Properties.Settings.Default.settings_temperatureUnitsIndex = 1;
            }
            else if (kelvinRadioButton.Checked)
            {
                Properties.Settings.Default.settings_temperatureUnitsIndex = 2;
            }
            else
            {
                Properties.Settings.Default.settings_temperatureUnitsIndex = 0;
            }

            //Which file format is selected and setup the structure
            if (dotRecRadioButton.Checked)
            {
                Properties.Settings.Default.settings_fileFormatIndex = 0;
            }
            else if (dotTxtRadioButton.Checked)
            {
                Properties.Settings.Default.settings_fileFormatIndex = 1;
            }
            else if (dotCsvRadioButton.Checked)
            {
                Properties.Settings.Default.settings_fileFormatIndex = 2;
            }
            else if (dotRecOldRadioButton.Checked)
            {
                Properties.Settings.Default.settings_fileFormatIndex = 3;
            }
            else
            {
                Properties.Settings.Default.settings_fileFormatIndex = 0;
            }

            // A single Save call writes the four indices and the atmosphere value together.
            Properties.Settings.Default.Save();


        }

        //Setup Page 1 - Select Pressure Units (Pressure Types) 
        private void selectPressureUnitsNextBtn_Click(object sender, EventArgs e)
        {
            // The units setup pages run (6,0), (6,1), (6,2) and then return to setup (3,0). Each
            // step refreshes pressureUnits and the temperature labels from the radio buttons after
            // changing page.
            updateMenu(6, 1);
            updateMeasurmentUnits();
        }

        //Setup Page 2 - Select Pressure Units (Pressure Types) 
        private void selectPressureTypeBackBtn_Click(object sender, EventArgs e)
        {
            updateMenu(6, 0);
            updateMeasurmentUnits();
        }

        //Setup Page 2 - Select Pressure Units (Pressure Types) 
        private void selectPressureTypeNextBtn_Click(object sender, EventArgs e)
        {
            updateMenu(6, 2);
            updateMeasurmentUnits();
        }

        //Setup Page 3 - Select Temperature Units (Update Measurement Units)
        private void selectTemperatureUnitsBackBtn_Click(object sender, EventArgs e)
        {
            updateMenu(6, 1);
            updateMeasurmentUnits();
        }

        //Setup Page 3 - Select Temperature Units (Update Measurement Units)
        private void selectTemperatureUnitsNextBtn_Click(object sender, EventArgs e)
        {
            updateMenu(3, 0);
            updateMeasurmentUnits();
        }

        //Delete All Jobs 
        private void deleteAllJobsBtn_Click(object sender, EventArgs e)
        {
            deleteAllJobs();
        }

        //Program Settings 
        private void absolutePressureRadioButton_Click(object sender, EventArgs e)
        {
            // Both pressure-type buttons run the same atmosphere value check when clicked.
            atmosphereValueCheck();
        }

        //Program Setting 
        private void gaugePressureRadioButton_Click(object sender, EventArgs e)
        {
            atmosphereValueCheck();
        }

        //Read Calibrations
        private void readCalibrationsBtn_Click(object sender, EventArgs e)
        {
            //Disable save as button
            ControlBox = false;
            // The close button and all controls are locked around getCalibrations and restored
            // afterwards. The progress bar is reset before the controls come back.
            disableCommunicationControls();
            disableControls();

            getCalibrations();

            //Enable save as button
            ControlBox = true;
            resetMainProgressBar();
            enableCommunicationControls();
            enableControls();
        }

        //Write Calibrations 
        private void writeCalibrationsBtn_Click(object sender, EventArgs e)
        {
            // Writing calibrations follows the same lock and restore pattern, but only when the
            // main form enables it. Otherwise the click does nothing.
            if (mainFormInstance.EnableWriteCalibrations)
            {
                //Disable save as button
                ControlBox = false;
                disableCommunicationControls();
                disableControls();

                saveCalibrations();

                //Enable save as button
                ControlBox = true;
                resetMainProgressBar();
                enableCommunicationControls();
                enableControls();
            }
        }

        //Write Program 
        private void writeProgramBtn_Click(object sender, EventArgs e)
        {
            // Writing the program follows the same pattern, gated by
            // EnableWriteProgramInformation.
            if (mainFormInstance.EnableWriteProgramInformation)
            {
                //Disable save as button
                ControlBox = false;
                disableCommunicationControls();
                disableControls();

                saveProgram();

                //Enable save as button
                ControlBox = true;
                resetMainProgressBar();
                enableCommunicationControls();
                enableControls();
            }
        }

        //Check Program (Also Download Mode)
        private void fastSamplingModeCheckBox_Click(object sender, EventArgs e)
        {
            // The program is checked again each time the fast sampling checkbox is clicked.
            checkProgram();
        }

        //Start Button For Data Sampling 
        private void startSamplingBtn_Click(object sender, EventArgs e)
        {
            // The unit labels are refreshed before sampling starts, so the live display uses the
            // current selections for the whole session.
            updateMeasurmentUnits();
            startDataSampling();
        }

        //Stop Button For Data Sampling 
        private void stopSamplingBtn_Click(object sender, EventArgs e)
        {
            stopDataSampling();
        }

        //Sampling Timer
        private void samplingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Each tick shows the stopwatch's elapsed time. startDataSampling starts that
            // stopwatch and stopDataSampling stops it.
            updateSamplingElapsedTime(elapsedTimeStopwatch.Elapsed);
        }
        /// <summary>
        /// The time and date pickers mirror each other's Value. Setting a DateTimePicker to the
        /// value it already holds does not raise ValueChanged, so the two handlers stop after one
        /// round.
        /// </summary>
        private void startTimeDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.startDateDateTimePicker.Value = this.startTimeDateTimePicker.Value;
        }

        private void startDateDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.startTimeDateTimePicker.Value = this.startDateDateTimePicker.Value;
        }
    }//End Class: simpleModeMainForm 
}
