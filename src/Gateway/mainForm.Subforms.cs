using System.Management;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Linq;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class mainForm : Form
    {
        /*****************************************************************************************
        * @name    updateSamplingGraph
        * @brief   Used to set properties of sampling graph .   
        * @param   None
        * @retval  None
        *****************************************************************************************/

        public void updateSamplingGraph()
        {
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.initializeGraph();

                // The settings are read once per call, before the loop, so every sample uses the
                // same units and atmospheric value.
                dataFileSettings myDataFileSettings;
                initializeDataFileSettings(out myDataFileSettings);

                //calculated based on current device settings all samples which have been loaded in Sample graph
                for (int m = 0; m < samplesList.Count; m++)
                {
                    // realPressure and realTemperature are rebuilt from the raw counts on every
                    // call. The conversions below take these results as psi and Celsius, going by
                    // the methods they feed. Index 0 selects the polynomial calculation and 1 the
                    // wave one. Any other value falls back to polynomial, so a new algorithm needs
                    // its own case here.
                    switch (AlgorithmSelectionIndex)
                    {
                        case 0:
                            // The list element fields are passed by ref, which compiles only when
                            // sample is a class. The results are written into the list items
                            // themselves, so updateGraph at the end sees them without any copy
                            // back.
                            samplingCalibrationInfo.calculate_PolyCal(samplesList[m].rawPressure, samplesList[m].rawTemperature, ref samplesList[m].realPressure, ref samplesList[m].realTemperature);
                            break;

                        case 1:
                            samplingCalibrationInfo.calculate_WaveCal(samplesList[m].rawPressure, samplesList[m].rawTemperature, ref samplesList[m].realPressure, ref samplesList[m].realTemperature);
                            break;

                        default:
                            samplingCalibrationInfo.calculate_PolyCal(samplesList[m].rawPressure, samplesList[m].rawTemperature, ref samplesList[m].realPressure, ref samplesList[m].realTemperature);
                            break;
                    }
                    // The averages are rebuilt too, from the sample's own buffers of calculated
                    // values, so the conversions below never apply twice to them.
                    samplesList[m].pressureRealAverage = samplesList[m].samplingPressureRealBufferArray.Average();
                    samplesList[m].temperatureRealAverage = samplesList[m].samplingTemperatureRealBufferArray.Average();
                    // A unit value with no case here is left as the calculation produced it. The
                    // psi case subtracts atmosphericValue directly. The gauge cases subtract it
                    // after converting, so atmosphericValue must be in the selected unit.
                    switch (myDataFileSettings.PressureUnitsEnumeration)
                    {
                        case (int)unitConversion.pressureUnits.counts:
                            break;

                        case (int)unitConversion.pressureUnits.psi:
                            samplesList[m].realPressure -= myDataFileSettings.atmosphericValue;
                            samplesList[m].pressureRealAverage -= myDataFileSettings.atmosphericValue;
                            break;

                        case (int)unitConversion.pressureUnits.kPa:
                            samplesList[m].realPressure = myUnitConversion.psiToKpa(samplesList[m].realPressure);
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToKpa(samplesList[m].pressureRealAverage);
                            break;

                        case (int)unitConversion.pressureUnits.gaugekPa:
                            // Example: a converted value of 790.8 with atmosphericValue 101.3 is
                            // stored as 689.5.
                            samplesList[m].realPressure = myUnitConversion.psiToKpa(samplesList[m].realPressure) - myDataFileSettings.atmosphericValue;
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToKpa(samplesList[m].pressureRealAverage) - myDataFileSettings.atmosphericValue;
                            break;

                        case (int)unitConversion.pressureUnits.bar:
                            samplesList[m].realPressure = myUnitConversion.psiToBar(samplesList[m].realPressure);
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToBar(samplesList[m].pressureRealAverage);
                            break;

                        case (int)unitConversion.pressureUnits.gaugebar:
                            samplesList[m].realPressure = myUnitConversion.psiToBar(samplesList[m].realPressure) - myDataFileSettings.atmosphericValue;
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToBar(samplesList[m].pressureRealAverage) - myDataFileSettings.atmosphericValue;
                            break;

                        case (int)unitConversion.pressureUnits.mPa:
                            samplesList[m].realPressure = myUnitConversion.psiToMpa(samplesList[m].realPressure);
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToMpa(samplesList[m].pressureRealAverage);
                            break;

                        case (int)unitConversion.pressureUnits.gaugemPa:
                            samplesList[m].realPressure = myUnitConversion.psiToMpa(samplesList[m].realPressure) - myDataFileSettings.atmosphericValue;
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToMpa(samplesList[m].pressureRealAverage) - myDataFileSettings.atmosphericValue;
                            break;

                        case (int)unitConversion.pressureUnits.kgcm2:
                            samplesList[m].realPressure = myUnitConversion.psiToKgCm2(samplesList[m].realPressure);
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToKgCm2(samplesList[m].pressureRealAverage);
                            break;

                        case (int)unitConversion.pressureUnits.gaugekgcm2:
                            samplesList[m].realPressure = myUnitConversion.psiToKgCm2(samplesList[m].realPressure) - myDataFileSettings.atmosphericValue;
                            samplesList[m].pressureRealAverage = myUnitConversion.psiToKgCm2(samplesList[m].pressureRealAverage) - myDataFileSettings.atmosphericValue;
                            break;
                    }

                    // Counts and any unit without a case, Celsius included, leave the calculated
                    // temperature unchanged.
                    switch (myDataFileSettings.TemperatureUnitsEnumeration)
                    {
                        case (int)unitConversion.temperatureUnits.counts:
                            break;

                        case (int)unitConversion.temperatureUnits.Fahrenheit:
                            samplesList[m].realTemperature = myUnitConversion.CelsiusToFahrenheit(samplesList[m].realTemperature);
                            samplesList[m].temperatureRealAverage = myUnitConversion.CelsiusToFahrenheit(samplesList[m].temperatureRealAverage);
                            break;

                        case (int)unitConversion.temperatureUnits.Kelvin:
                            samplesList[m].realTemperature = myUnitConversion.CelsiusToKelvin(samplesList[m].realTemperature);
                            samplesList[m].temperatureRealAverage = myUnitConversion.CelsiusToKelvin(samplesList[m].temperatureRealAverage);
                            break;
                    }
                }
                // The whole list is passed after conversion.
                mySamplingGraphForm.updateGraph(samplesList);
            }
        }

        /*****************************************************************************************
        * @name    update program job group forms
        * @brief   Used to manualy update program job group forms .   
        *          Useful when language changes on the run.
        * @param   None
        * @retval  None
        *****************************************************************************************/

        public void updateProgram()
        {
            if (myProgramForm != null)
            {
                myProgramForm.update();
            }
        }

        public void updateProgram_Units()
        {
            if (myProgramForm != null)
            {
                myProgramForm.updateAutoStartUnits_Display();
            }
        }

        public void updateDownload()//update download job group forms
        {
            if (myDownloadForm != null)
            {
                myDownloadForm.update();
            }
        }

        public void updateBatteryCalculator(genericMemoryTool memoryTool, bool memoryDeviceConnected)
        {
            // No-op while the battery window is closed.
            if (mybatteryCalculatorForm != null)
            {
                mybatteryCalculatorForm.update(memoryTool, memoryDeviceConnected);
            }
        }

        #region Main Related Function ONLY 
        public void updateToolHistory()
        {
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.update();
            }
        }

        public void updateDiagnostics()
        {
            // This runs before the window check, so the tool's diagnostics are refreshed even with
            // no diagnostics window open. connectedMemoryTool must not be null. updateAll and
            // displayToolHistoryForm both reach this call.
            connectedMemoryTool.updateDiagnostics();

            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.update();
            }
        }
        #endregion

        #region Restore Related Function ONLY        
        public void updateMemorySnapshot()
        {
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.update();
            }
        }
        #endregion



        /*****************************************************************************************
        * @name    updateAll
        * @brief   Used to manualy update all forms, useful when language changes on the run.
        * @param   None
        * @retval  None
        *****************************************************************************************/

        public void updateAll()
        {
            //update all forms
            updateMain();
            updateDeviceInfomation();
            updateDebug();
            updateCalibrations();
            updateSettings();
            updateSampling();
            updateProgram();
            updateDownload();
            // The current tool object is passed on each call, so the battery window follows a
            // replaced tool.
            updateBatteryCalculator(connectedMemoryTool, memoryDeviceConnected);
            updateToolHistory();
            // Also refreshes the tool's own diagnostics, not just the window, so
            // connectedMemoryTool must be set.
            updateDiagnostics();
            updateMemorySnapshot();
        }//end updateAll


        /*****************************************************************************************
        * @name    closeAllSubfroms
        * @brief   Used to close all forms
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void closeAllSubfroms()//closes all forms   
        {
            //close all forms if they are opened
            if (myDeviceInfoForm != null) { myDeviceInfoForm.Close(); }
            // Close only asks each window to close; this method does not clear the fields. The
            // close...Form methods below do that. Progress bar and about windows are not in this
            // list.
            if (myDebugForm != null) { myDebugForm.Close(); }
            if (myDebugPlusForm != null) { myDebugPlusForm.Close(); }
            if (myCalibrationsForm != null) { myCalibrationsForm.Close(); }
            if (mySettingsForm != null) { mySettingsForm.Close(); }
            if (mySamplingForm != null) { mySamplingForm.Close(); }
            if (myProgramForm != null) { myProgramForm.Close(); }
            if (myDownloadForm != null) { myDownloadForm.Close(); }
            if (myDiagnosticsForm != null) { myDiagnosticsForm.Close(); }
            if (myToolHistoryForm != null) { myToolHistoryForm.Close(); }
            if (mybatteryCalculatorForm != null) { mybatteryCalculatorForm.Close(); }
            if (mySamplingGraphForm != null) { mySamplingGraphForm.Close(); }
            if (myJobGraphForm != null) { myJobGraphForm.Close(); }
            if (myUnitConverterForm != null) { myUnitConverterForm.Close(); }
            if (myMemorySnapshotForm != null) { myMemorySnapshotForm.Close(); }


        }//end closeAllSubfroms


        /*****************************************************************************************
        * @name    openAllSubforms
        * @brief   Used to set open all forms
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void openAllSubforms()//opens all forms
        {
            displayDeviceInfoForm();
            displayDebugForm();
            // connectedMemoryTool.calibrationInfo is evaluated here, outside
            // displayCalibrationsForm's try. A null connectedMemoryTool therefore throws out of
            // this method and stops the remaining opens.
            displayCalibrationsForm(connectedMemoryTool.calibrationInfo);
            displaySettingsForm();
            displaySamplingForm();
            displayProgramForm();
            displayDownloadForm();
            displayBatteryCalculatorForm(connectedMemoryTool, memoryDeviceConnected);
            displayUnitConverterForm();
            // displayDiagnosticsForm and displayToolHistoryForm have no try/catch. A failure in
            // either reaches the caller and skips the windows after it. Debug plus, memory
            // snapshot, job graph, progress bar and about are not opened here.
            displayDiagnosticsForm();
            displayToolHistoryForm();
            displaySamplingGraphForm();
        }//end openAllSubforms

        /****************************************************************************************
        * @name    closeUnsupportedSubforms
        * @brief   Used to close forms which are not supported by the devices 
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void closeUnsupportedSubforms()//close forms which are not supported by devices 
        {
            // Closed only when the tool lacks the feature and the window is open.
            if (!connectedMemoryTool.DiagnotisticsFlag && myDiagnosticsForm != null)
            {
                myDiagnosticsForm.Close();
            }

            if (!connectedMemoryTool.ToolHistoryFlag && myToolHistoryForm != null)
            {
                // The tool history window is kept open and reinitialized rather than closed.
                myToolHistoryForm.initialize();
            }
        }


        /*****************************************************************************************
        * @name    closeDeviceInfoForm
        * @brief   Used to close device info form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeDeviceInfoForm()
        {

            // This only drops the reference; the window is not closed here. With the field null,
            // displayDeviceInfoForm builds a new window next time instead of restoring this one.
            myDeviceInfoForm = null;
        }


        /*****************************************************************************************
        * @name    closeDebugForm
        * @brief   Used to close developer tools form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/

        public void closeDebugForm()
        {

            // Only drops the reference, so the next displayDebugForm creates a new window.
            myDebugForm = null;
        }


        /*****************************************************************************************
        * @name    closeDebugPlusForm
        * @brief   Used to close debug + form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeDebugPlusForm()
        {

            // Only drops the reference, so the next displayDebugPlusForm creates a new window.
            myDebugPlusForm = null;
        }


        /*****************************************************************************************
        * @name    closeSamplingForm
        * @brief   Used to close sampling form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeSamplingForm()
        {

            // Only drops the reference. The smoothing, sound and save sample setters then skip
            // this window.
            mySamplingForm = null;
        }

        /*****************************************************************************************
        * @name    closeDiagnosticsForm
        * @brief   Used to close diagnostics form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeDiagnosticsForm()
        {

            // Only drops the reference. updateDiagnostics still refreshes the tool but skips the
            // window.
            myDiagnosticsForm = null;
        }


        /*****************************************************************************************
        * @name    closeToolHistoryForm
        * @brief   Used to closetool history form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeToolHistoryForm()
        {

            // Only drops the reference. The next open builds a new window with the current tool.
            myToolHistoryForm = null;
        }

        /*****************************************************************************************
        * @name    closeDownloadForm
        * @brief   Used to close download form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeDownloadForm()
        {

            // Only drops the reference. updateDownload becomes a no-op until the window is
            // reopened.
            myDownloadForm = null;
        }

        /*****************************************************************************************
        * @name    closeSettingsForm
        * @brief   Used to close settings form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeSettingsForm()
        {

            // Only drops the reference. setEnableSmoothing then skips this window.
            mySettingsForm = null;
        }

        /*****************************************************************************************
        * @name    closeProgramForm
        * @brief   Used to close program form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeProgramForm()
        {

            // Only drops the reference. updateProgram and updateProgram_Units become no-ops.
            myProgramForm = null;
        }


        /*****************************************************************************************
        * @name    closeCalibrationsForm
        * @brief   Used to close calibrations form by setting the object to null  
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeCalibrationsForm()
        {

            // Only drops the reference. The next open passes calibrationInfo afresh.
            myCalibrationsForm = null;
        }


        /*****************************************************************************************
        * @name    closeSamplingGraphForm
        * @brief   Used to close sampling graph form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeSamplingGraphForm()
        {

            // Only drops the reference. updateSamplingGraph does nothing while it is null.
            mySamplingGraphForm = null;
        }


        /*****************************************************************************************
        * @name    closeJobGraphForm
        * @brief   Used to close job graph form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeJobGraphForm()
        {

            // Only drops the reference. The next displayJobGraphForm reads the serial number
            // again.
            myJobGraphForm = null;
        }


        /*****************************************************************************************
        * @name    closeBatteryCalculatorForm
        * @brief   Used to close battery calculator form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeBatteryCalculatorForm()
        {

            // Only drops the reference. updateBatteryCalculator becomes a no-op.
            mybatteryCalculatorForm = null;
        }


        /*****************************************************************************************
        * @name    closeUnitConverterForm
        * @brief   Used to close unit converter form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeUnitConverterForm()
        {

            // Only drops the reference, so the next open creates a new window.
            myUnitConverterForm = null;
        }


        /*****************************************************************************************
        * @name    closeMemorySnapshotForm
        * @brief   Used to close memory snapshot form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeMemorySnapshotForm()
        {

            // Only drops the reference. updateMemorySnapshot becomes a no-op.
            myMemorySnapshotForm = null;
        }


        /*****************************************************************************************
        * @name    closeProgressBarForm
        * @brief   Used to close progress bar form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeProgressBarForm()
        {

            // Only drops the reference, so the next displayProgressBarForm creates a new window.
            myProgressBarForm = null;
        }


        /*****************************************************************************************
        * @name    closeAboutForm
        * @brief   Used to close about form by setting the object to null   
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void closeAboutForm()
        {

            // Only drops the reference, so the next displayAboutForm creates a new window.
            myAboutForm = null;
        }


        /*****************************************************************************************
        * @name    setEnableSmoothing
        * @brief   Used to manualy set the whether the algorithm will enable data smoothing
        * @param   state - Sets whether enable data smoothing
        * @retval  None
        *****************************************************************************************/
        public void setEnableSmoothing(bool state)
        {
            if (mySamplingForm != null)
            {
                mySamplingForm.setEnableSmoothing(state);//call samping form sets the sampling check box checked state 
            }

            if (mySettingsForm != null)
            {
                mySettingsForm.setEnableSmoothing(state);//call settings form sets the sampling check box checked state 
            }

            // The sub form check boxes are set first. The field is stored before updateMain and
            // updateSampling so both read the new state.
            enableDataSmoothing = state;//saves the state of data smoothing
            updateMain();//updates the main density and depth textbox
            updateSampling();//updates the sampling pressure and temperature textboxes
        }

        /*****************************************************************************************
        * @name    setEnableSamplingSound
        * @brief   Used to set whether the device notifies the user with sound when a new sample is received
        * @param   state - Sets whether device will enable sample received sound
        * @retval  None
        *****************************************************************************************/
        public void setEnableSamplingSound(bool state)
        {
            // Main check box, then the field, then the sampling window; the field holds the state
            // used afterwards.
            setEnableSoundCheckBoxCheckedState(state);
            enableDataSamplingSound = state;

            if (mySamplingForm != null)
            {
                mySamplingForm.setEnableSound(state);
            }
        }


        /*****************************************************************************************
        * @name    setEnableSaveSamples
        * @brief   Used to manualy set whether the device should save samples
        * @param   state - Sets whether devices will save samples
        * @retval  None
        *****************************************************************************************/

        public void setEnableSaveSamples(bool state)
        {
            // Same order as the sound setting: main check box, field, then the sampling window.
            setSaveSamplesCheckBoxCheckedState(state);
            writeDataSampleToFile = state;

            if (mySamplingForm != null)
            {
                mySamplingForm.setEnableSaveSamples(state);
            }
        }

        private void enterSimpleMode()
        {
            // The flag is saved at once, so the choice persists across runs.
            Gateway.Properties.Settings.Default.settings_enableSimpleMode = true;
            Gateway.Properties.Settings.Default.Save();

            // An existing simple mode window is reused rather than rebuilt.
            if (mySimpleModeForm == null)
                mySimpleModeForm = new simpleModeMainForm(this);

            // Progress bar, about and communication windows are not in the close list and are left
            // as they are.
            closeAllSubfroms();
            // BeginInvoke posts the hide to the message loop, so it runs after this method returns
            // and after the simple mode window is shown below. Opacity 0 keeps the main window
            // invisible until then.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.Opacity = 0;
                this.Hide();
            }));
            mySimpleModeForm.Show();
        }

        public void exitSimpleMode()
        {
            Gateway.Properties.Settings.Default.settings_enableSimpleMode = false;
            Gateway.Properties.Settings.Default.Save();

            // The samples and the connected flag are cleared because a new memory tool object
            // replaces the old one below.
            samplesList = new List<sample>();
            memoryDeviceConnected = false;

            // The battery calculator was built with the old tool object. Closing it means a later
            // open builds it with the new one.
            if (mybatteryCalculatorForm != null)
            {
                mybatteryCalculatorForm.Close();
            }

            if (myUnitConverterForm != null)
            {
                myUnitConverterForm.Close();
            }
            // The new tool gets the same callbacks as before. The retry count, wait time and last
            // value are passed through unchanged.
            connectedMemoryTool = new genericMemoryTool(setTextCallBack,
                         messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                         setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid,
                         updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack, stopSamplingCallBack,
                         maxMessageRetries, responseWaitTime, 5);

            // Runs after the new tool is assigned, so it works with the fresh instance.
            initialize();
            mySimpleModeForm.Hide();
            // The show is deferred in the same way, so the main window reappears only after the
            // simple mode window has been hidden.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.Show();
                // Form.Opacity takes 0.0 to 1.0, and Windows Forms clamps larger values, so 100
                // acts as fully opaque.
                this.Opacity = 100;
            }));
            // The simple mode window is only hidden. Dropping the reference makes enterSimpleMode
            // build a new one next time.
            mySimpleModeForm = null;
        }



        /*****************************************************************************************
        * @name    displayDeviceInfoForm
        * @brief   Used to open device information form
        * @param   None 
        * @retval  None
        *****************************************************************************************/

        private void displayDeviceInfoForm()
        {
            // If the constructor throws, the field stays null, since assignment happens after
            // construction, and the empty catch hides the error. If Show throws, the field keeps
            // the new window. Setting Normal also leaves a maximized window unmaximized.
            try
            {
                if (myDeviceInfoForm == null)//sets myDeviceInfoForm if it is not initilaized
                {
                    myDeviceInfoForm = new deviceInfoForm(this);
                    myDeviceInfoForm.Show();
                }
                else //The Form is shown and not minimized bring it to the front and expand it
                {
                    myDeviceInfoForm.WindowState = FormWindowState.Normal;
                    myDeviceInfoForm.BringToFront();
                }
            }
            catch { }
        }//end displayDeviceInfoForm


        /*****************************************************************************************
        * @name    displayDebugForm
        * @brief   Used to open debug form
        * @param   None
        * @retval  None
        *****************************************************************************************/

        private void displayDebugForm()
        {
            try
            {
                if (myDebugForm == null)//sets openDebugForm if it is not initilaized
                {
                    myDebugForm = new debugForm(this);
                    myDebugForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myDebugForm.WindowState = FormWindowState.Normal;
                    myDebugForm.BringToFront();
                }
            }
            catch { }
        }//end displayDebugForm


        /*****************************************************************************************
        * @name    displayDebugPlusForm
        * @brief   Used to open the debug plus window.
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displayDebugPlusForm()
        {
            try
            {
                if (myDebugPlusForm == null)//sets openDebugForm if it is not initilaized
                {
                    myDebugPlusForm = new debugPlusForm(this);
                    myDebugPlusForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myDebugPlusForm.WindowState = FormWindowState.Normal;
                    myDebugPlusForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayCalibrationsForm
        * @brief   Used to display calibrations form
        * @param   None
        * @retval  None
        *****************************************************************************************/

        private void displayCalibrationsForm(calibrationObject calibrationInfo)
        {
            try
            {
                if (myCalibrationsForm == null)//sets openCalibrationsForm if it is not initilaized
                {
                    // calibrationInfo is passed only when the window is created. An existing
                    // window keeps the object it was built with.
                    myCalibrationsForm = new calibrationsForm(this, calibrationInfo);
                    myCalibrationsForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myCalibrationsForm.WindowState = FormWindowState.Normal;
                    myCalibrationsForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displaySettingsForm
        * @brief   Used to open Settings Form
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displaySettingsForm()
        {
            try
            {
                if (mySettingsForm == null)//sets openSettingsForm if it is not initilaized
                {
                    mySettingsForm = new settingsForm(this);
                    mySettingsForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    mySettingsForm.WindowState = FormWindowState.Normal;
                    mySettingsForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displaySamplingForm
        * @brief   Used to open Sampling Form
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displaySamplingForm()
        {
            try
            {
                if (mySamplingForm == null)//sets openSamplingInfoForm if it is not initilaized
                {
                    mySamplingForm = new samplingForm(this, connectedMemoryTool);
                    mySamplingForm.Show();

                    /*Set the state of the stop sampling button to the current status*/
                    mySamplingForm.setStopSamplingButtonEnabled(samplingOn);


                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    mySamplingForm.WindowState = FormWindowState.Normal;
                    mySamplingForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayProgramForm
        * @brief   Used to open Program Form
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displayProgramForm()
        {
            try
            {
                if (myProgramForm == null)//sets openProgramForm if it is not initilaized
                {
                    myProgramForm = new programForm(this);
                    myProgramForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myProgramForm.WindowState = FormWindowState.Normal;
                    myProgramForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayDownloadForm
        * @brief   Used to open download form
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displayDownloadForm()
        {
            try
            {
                if (myDownloadForm == null)//sets openDownloadForm if it is not initilaized
                {
                    myDownloadForm = new downloadForm(this);
                    myDownloadForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myDownloadForm.WindowState = FormWindowState.Normal;
                    myDownloadForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayBatteryCalculatorForm
        * @brief   Used to open battery calculator form
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void displayBatteryCalculatorForm(genericMemoryTool memoryTool, bool memoryDeviceConnected)//opens the battery life calculator window
        {
            try
            {
                if (mybatteryCalculatorForm == null)//sets openBatteryCalculatorForm if it is not initilaized
                {
                    // The tool and connected flag are passed only at creation. Later changes reach
                    // the window through updateBatteryCalculator.
                    mybatteryCalculatorForm = new batteryCalculatorForm(this, memoryTool, memoryDeviceConnected);
                    mybatteryCalculatorForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    mybatteryCalculatorForm.WindowState = FormWindowState.Normal;
                    mybatteryCalculatorForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayUnitConverterForm
        * @brief   Used to open unit converter form
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void displayUnitConverterForm()
        {
            try
            {
                if (myUnitConverterForm == null)//sets openUnitConverterForm if it is not initilaized
                {
                    myUnitConverterForm = new unitConverterForm(this);
                    myUnitConverterForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myUnitConverterForm.WindowState = FormWindowState.Normal;
                    myUnitConverterForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayMemorySnapshotForm
        * @brief   Used to open the memory snapshot form or bring it to the front of all other forms
        * @param   None
        * @retval  None
        *****************************************************************************************/

        private void displayMemorySnapshotForm()
        {
            try
            {
                if (myMemorySnapshotForm == null)//sets openMemorySnapshotForm if it is not initilaized
                {
                    myMemorySnapshotForm = new memorySnapshotForm(this);
                    myMemorySnapshotForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myMemorySnapshotForm.WindowState = FormWindowState.Normal;
                    myMemorySnapshotForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayDiagnosticsForm
        * @brief   Used to open diagnostics form which displayes the total hours, total job, and total 
        *          number of samples of accumulated usage of the connected device.
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displayDiagnosticsForm()
        {
            // Unlike the other display methods, this one has no try/catch, so exceptions go to the
            // caller.
            if (myDiagnosticsForm == null)//sets openDiagnosticsForm if it is not initilaized
            {
                myDiagnosticsForm = new diagnosticsForm(this);
                myDiagnosticsForm.Show();
            }
            else//The Form is shown and not minimized bring it to the front and expand it
            {
                myDiagnosticsForm.WindowState = FormWindowState.Normal;
                myDiagnosticsForm.BringToFront();
            }
        }//end displayDiagnosticsForm


        /*****************************************************************************************
        * @name    displayToolHistoryForm
        * @brief   Used to open tool history form for the user which displayes the historical data 
        *          of all jobs involving the connected device.
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displayToolHistoryForm()
        {
            if (myToolHistoryForm == null)//sets openToolHistoryForm if it is not initilaized
            {
                myToolHistoryForm = new toolHistoryForm(this, connectedMemoryTool);
                // Refreshes the tool's diagnostics after the window is built and before it is
                // shown. This also updates an open diagnostics window, and connectedMemoryTool
                // must not be null.
                updateDiagnostics();
                myToolHistoryForm.Show();
            }
            else//The Form is shown and not minimized bring it to the front and expand it
            {
                myToolHistoryForm.WindowState = FormWindowState.Normal;
                myToolHistoryForm.BringToFront();
            }
        }


        /*****************************************************************************************
        * @name    displaySamplingGraphForm
        * @brief   Used to open samping graph form for the user which displayes the sample data of 
        *          the connected device.
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displaySamplingGraphForm()
        {
            try
            {
                if (mySamplingGraphForm == null)//sets openSamplingGraphForm if it is not initilaized
                {
                    mySamplingGraphForm = new samplingGraphForm(this);
                    mySamplingGraphForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    mySamplingGraphForm.WindowState = FormWindowState.Normal;
                    mySamplingGraphForm.BringToFront();
                }

                // Redraws in both branches with samplesList as it stands. Unlike
                // updateSamplingGraph, it does not recalculate calibration or units.
                mySamplingGraphForm.updateGraph(samplesList);
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayJobGraphForm
        * @brief   Used to open job graph form or bring it to the front of the all other forms
        * @param   None
        * @retval  None
        *****************************************************************************************/ 
        public void displayJobGraphForm(job myJob)
        {
            try
            {
                if (myJobGraphForm == null)//sets openJobGraphForm if it is not initilaized
                {
                    // The serial number is read only when the window is created. An existing
                    // window only receives the new job through refreshJobGraph. A null deviceInfo
                    // throws inside the try and is swallowed.
                    myJobGraphForm = new jobGraphForm(this, myJob, connectedMemoryTool.deviceInfo.serialNumber);
                    myJobGraphForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myJobGraphForm.refreshJobGraph(myJob);
                    myJobGraphForm.WindowState = FormWindowState.Normal;
                    myJobGraphForm.BringToFront();
                }

                // Runs in both branches, after the job has been set, so reopening also redraws.
                myJobGraphForm.updateGraph();
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displayProgressBarForm
        * @brief   Used to open progress bar form or bring it to the front of the all other forms
        * @param   None
        * @retval  None
        *****************************************************************************************/

        private void displayProgressBarForm()
        {
            try
            {
                if (myProgressBarForm == null)//sets openProgressBarForm if it is not initilaized
                {
                    myProgressBarForm = new progressBarForm(this);
                    myProgressBarForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myProgressBarForm.WindowState = FormWindowState.Normal;
                    myProgressBarForm.BringToFront();
                }
            }
            catch { }
        }//end displayProgressBarForm


        /*****************************************************************************************
        * @name    displayAboutForm
        * @brief   Used to open about form or bring it to the front of the all other 
        *          forms
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displayAboutForm()
        {
            try
            {
                if (myAboutForm == null)//sets openAboutForm if it is not initilaized
                {
                    myAboutForm = new aboutForm(this);
                    myAboutForm.Show();
                }
                else//The Form is shown and not minimized bring it to the front and expand it
                {
                    myAboutForm.WindowState = FormWindowState.Normal;
                    myAboutForm.BringToFront();
                }
            }
            catch { }
        }


        /*****************************************************************************************
        * @name    displaySubForms
        * @brief   Used to load stored forms based on the user's previous sessions
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void displaySubForms()
        {
            // Reopens the windows whose open flag is saved in settings. Debug plus, memory
            // snapshot, job graph, progress bar and about are never restored.
            if (Gateway.Properties.Settings.Default.settings_deviceInfoFormOpen) { displayDeviceInfoForm(); }
            if (Gateway.Properties.Settings.Default.settings_downloadFormOpen) { displayDownloadForm(); }
            if (Gateway.Properties.Settings.Default.settings_programFormOpen) { displayProgramForm(); }
            // The argument is evaluated outside displayCalibrationsForm's try, so a null
            // connectedMemoryTool throws here.
            if (Gateway.Properties.Settings.Default.settings_calibrationsFormOpen) { displayCalibrationsForm(connectedMemoryTool.calibrationInfo); }
            if (Gateway.Properties.Settings.Default.settings_samplingFormOpen) { displaySamplingForm(); }
            if (Gateway.Properties.Settings.Default.settings_samplingGraphFormOpen) { displaySamplingGraphForm(); }
            // The diagnostics and tool history display methods have no try/catch, so a failure
            // here ends the restore before the later windows.
            if (Gateway.Properties.Settings.Default.settings_diagnosticsFormOpen) { displayDiagnosticsForm(); }
            if (Gateway.Properties.Settings.Default.settings_toolHistoryFormOpen) { displayToolHistoryForm(); }
            if (Gateway.Properties.Settings.Default.settings_debugFormOpen) { displayDebugForm(); }
            if (Gateway.Properties.Settings.Default.settings_batteryCalculatorFormOpen) { displayBatteryCalculatorForm(connectedMemoryTool, memoryDeviceConnected); }
            if (Gateway.Properties.Settings.Default.settings_settingsFormOpen) { displaySettingsForm(); }
            if (Gateway.Properties.Settings.Default.settings_unitConverterFormOpen) { displayUnitConverterForm(); }

        }


        /*****************************************************************************************
        * @name    minimizeSubForms
        * @brief   Used to minimize all opened only forms
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void minimizeSubForms()//hide all opened subforms
        {
            //fucntion which hides all subforms when minimizing from fullscreen on main form is startup
            //hide all forms if they are opened
            if (myDeviceInfoForm != null) { myDeviceInfoForm.Hide(); }
            // Windows are hidden, not minimized, and their fields stay set so restoreSubForms can
            // show them again. Debug plus and the progress bar are not hidden.
            if (myDebugForm != null) { myDebugForm.Hide(); }
            if (myCalibrationsForm != null) { myCalibrationsForm.Hide(); }
            if (mySettingsForm != null) { mySettingsForm.Hide(); }
            if (mySamplingForm != null) { mySamplingForm.Hide(); }
            if (myProgramForm != null) { myProgramForm.Hide(); }
            if (myDownloadForm != null) { myDownloadForm.Hide(); }
            if (mybatteryCalculatorForm != null) { mybatteryCalculatorForm.Hide(); }
            if (myDiagnosticsForm != null) { myDiagnosticsForm.Hide(); }
            if (myToolHistoryForm != null) { myToolHistoryForm.Hide(); }
            if (mySamplingGraphForm != null) { mySamplingGraphForm.Hide(); }
            if (myJobGraphForm != null) { myJobGraphForm.Hide(); }
            if (myUnitConverterForm != null) { myUnitConverterForm.Hide(); }
            if (myMemorySnapshotForm != null) { myMemorySnapshotForm.Hide(); }
            if (myAboutForm != null) { myAboutForm.Hide(); }
        }//end minimizeSubForms


        /*****************************************************************************************
        * @name    restoreSubForms
        * @brief   Used to restore all opened subforms onto the display
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void restoreSubForms()//restore all minimized subforms
        {
            //fucntion which restorers all subforms when returning to fullscreen from minimized

            //restore all forms if they are opened
            if (myDeviceInfoForm != null) { myDeviceInfoForm.WindowState = FormWindowState.Normal; myDeviceInfoForm.Show(); myDeviceInfoForm.BringToFront(); }
            // Normal is set before Show, so a window the user minimized on its own also comes back
            // normal. Debug plus and the progress bar are skipped, as in minimizeSubForms.
            if (myDebugForm != null) { myDebugForm.WindowState = FormWindowState.Normal; myDebugForm.Show(); myDebugForm.BringToFront(); }
            if (myCalibrationsForm != null) { myCalibrationsForm.WindowState = FormWindowState.Normal; myCalibrationsForm.Show(); myCalibrationsForm.BringToFront(); }
            if (mySettingsForm != null) { mySettingsForm.WindowState = FormWindowState.Normal; mySettingsForm.Show(); mySettingsForm.BringToFront(); }
            if (mySamplingForm != null) { mySamplingForm.WindowState = FormWindowState.Normal; mySamplingForm.Show(); mySamplingForm.BringToFront(); }
            if (myProgramForm != null) { myProgramForm.WindowState = FormWindowState.Normal; myProgramForm.Show(); myProgramForm.BringToFront(); }
            if (myDownloadForm != null) { myDownloadForm.WindowState = FormWindowState.Normal; myDownloadForm.Show(); myDownloadForm.BringToFront(); }
            if (mybatteryCalculatorForm != null) { mybatteryCalculatorForm.WindowState = FormWindowState.Normal; mybatteryCalculatorForm.Show(); mybatteryCalculatorForm.BringToFront(); }
            if (myDiagnosticsForm != null) { myDiagnosticsForm.WindowState = FormWindowState.Normal; myDiagnosticsForm.Show(); myDiagnosticsForm.BringToFront(); }
            if (myToolHistoryForm != null) { myToolHistoryForm.WindowState = FormWindowState.Normal; myToolHistoryForm.Show(); myToolHistoryForm.BringToFront(); }
            if (mySamplingGraphForm != null) { mySamplingGraphForm.WindowState = FormWindowState.Normal; mySamplingGraphForm.Show(); mySamplingGraphForm.BringToFront(); }
            if (myJobGraphForm != null) { myJobGraphForm.WindowState = FormWindowState.Normal; myJobGraphForm.Show(); myJobGraphForm.BringToFront(); }
            if (myUnitConverterForm != null) { myUnitConverterForm.WindowState = FormWindowState.Normal; myUnitConverterForm.Show(); myUnitConverterForm.BringToFront(); }
            if (myMemorySnapshotForm != null) { myMemorySnapshotForm.WindowState = FormWindowState.Normal; myMemorySnapshotForm.Show(); myMemorySnapshotForm.BringToFront(); }
            if (myAboutForm != null) { myAboutForm.WindowState = FormWindowState.Normal; myAboutForm.Show(); myAboutForm.BringToFront(); }
        }//end restoreSubForms



        #region setText Related Function ONLY
        /*****************************************************************************************
        * @name   setCommunicationErrorStatus
        * @brief   Used to set the communcation error status and communicate it to the user 
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void setCommunicationErrorStatus(string communicationFailureMessage)//run if there was a communication error with the attached device
        {
            resetMainProgressBar();
            toolStripStatusLabel.Text = languageResource.str_CommunicationError;

            // communicationFailureMessage must not be null, because reading Length would throw. An
            // empty string shows only the generic error text.
            if (communicationFailureMessage.Length > 0)
            {
                showMessageBox(languageResource.str_CommunicationError + "\n" + communicationFailureMessage, (int)messageBoxTypes.showMessageOnly);
            }
            else
            {
                showMessageBox(languageResource.str_CommunicationError, (int)messageBoxTypes.showMessageOnly);
            }
        }//end setCommunicationErrorStatus
        #endregion


        /*****************************************************************************************
        * @name    setUnknownDeviceStatus
        * @brief   Used to set the attached device as unknown 
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void setUnknownDeviceStatus()//set device and forms as unknown device
        {
            // Every device label and sampling text box is overwritten. The status strip and
            // progress bar are reset at the end.
            setSerialNumberLabel2Text(languageResource.str_Unknown);
            setToolTypeLabel2Text(languageResource.str_Unknown);
            setFWDateLabel2Text(languageResource.str_Unknown);
            setBoardTypeLabel2Text(languageResource.str_Unknown);
            setCalibrationDateLabel2Text(languageResource.str_Unknown);
            setCalibrationDateDeviceLabel2Text(languageResource.str_Unknown);
            setHousingMaterialLabel2Text(languageResource.str_Unknown);
            setTransducerMaterialLabel2Text(languageResource.str_Unknown);
            setPressureRatingLabel2Text(languageResource.str_Unknown);
            setTemperatureRatingLabel2Text(languageResource.str_Unknown);
            setMemoryModeLabel2Text(languageResource.str_Unknown);
            setTotalJobsLabel2Text(languageResource.str_Unknown);
            setTotalHoursLabelText(languageResource.str_Unknown);
            setTotalSamplesLabelText(languageResource.str_Unknown);

            /*Set information on the Sampling Form Display*/
            setPressureRawTextBoxText(languageResource.str_Unknown);
            setTemperatureRawTextBoxText(languageResource.str_Unknown);
            setPressureRealTextBoxText(languageResource.str_Unknown);
            setTemperatureRealTextBoxText(languageResource.str_Unknown);
            setElapsedTimeTextBoxText(languageResource.str_Unknown);
            setToolElapsedTimeTextboxText(languageResource.str_Unknown);

            toolStripStatusLabel.Text = languageResource.str_UnknownDevice;
            resetMainProgressBar();
        }//end setUnknownDeviceStatus


        /*****************************************************************************************
        * @name    setFormatDeviceStatus
        * @brief   Used to set the status as forrmating when the user formats the device
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void setFormatDeviceStatus()
        {
            // Unlike setUnknownDeviceStatus, this leaves the status strip and the progress bar
            // unchanged.
            setSerialNumberLabel2Text(languageResource.str_Formatting);
            setToolTypeLabel2Text(languageResource.str_Formatting);
            setFWDateLabel2Text(languageResource.str_Formatting);
            setBoardTypeLabel2Text(languageResource.str_Formatting);
            setCalibrationDateLabel2Text(languageResource.str_Formatting);
            setCalibrationDateDeviceLabel2Text(languageResource.str_Formatting);
            setHousingMaterialLabel2Text(languageResource.str_Formatting);
            setTransducerMaterialLabel2Text(languageResource.str_Formatting);
            setPressureRatingLabel2Text(languageResource.str_Formatting);
            setTemperatureRatingLabel2Text(languageResource.str_Formatting);
            setMemoryModeLabel2Text(languageResource.str_Formatting);
            setTotalJobsLabel2Text(languageResource.str_Formatting);
            setTotalHoursLabelText(languageResource.str_Formatting);
            setTotalSamplesLabelText(languageResource.str_Formatting);

            /*Set information on the Sampling Form Display*/
            setPressureRawTextBoxText(languageResource.str_Formatting);
            setTemperatureRawTextBoxText(languageResource.str_Formatting);
            setPressureRealTextBoxText(languageResource.str_Formatting);
            setTemperatureRealTextBoxText(languageResource.str_Formatting);
            setElapsedTimeTextBoxText(languageResource.str_Formatting);
            setToolElapsedTimeTextboxText(languageResource.str_Formatting);
        }


        /*****************************************************************************************
        * @name    setDebugTextToFile
        * @brief   Used to write the communcation between the device and the gateway software to a 
        *          file in the .txt format.
        * @param   None
        * @retval  None
        *****************************************************************************************/
        private void setDebugTextToFile(string filename, string text)//save communication to a text file
        {
            try
            {
                // Each call opens the file, writes one line and closes it, so the text is on disk
                // after every call. Any I/O failure is ignored, so logging never interrupts device
                // communication.
                if (System.IO.File.Exists(filename))//checks to see if the text file exist
                {
                    using (StreamWriter w = File.AppendText(filename))//if it exist then it appends it to the text file
                    {
                        w.WriteLine(text);
                    }
                }
                else//else it creates a new file and appends it 
                {
                    using (StreamWriter w = new StreamWriter(filename))
                    {
                        w.WriteLine(text);
                    }
                }
            }
            catch { }
        }//end setDebugTextToFile


        /*****************************************************************************************
        * @name    setDebugText
        * @brief   Used to update the communication between the device and the gateway software to 
        *          the gateway software display
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void setDebugText(string text)//set text to text files and raw window
        {
            // myCommunicationWindowForm is read before enableDebugWindow is checked, so the field
            // must never be null, even while the debug window is turned off. isShown is set to
            // true before the disposal check. A window that still exists but is hidden is
            // therefore not shown again here; only a disposed one is rebuilt and shown.
            if (!myCommunicationWindowForm.isShown && enableDebugWindow)//check if the communication window is not shown
            {
                myCommunicationWindowForm.isShown = true;

                if (myCommunicationWindowForm.IsDisposed)//check to see if it is disposed
                {
                    myCommunicationWindowForm = new communicationWindowForm(this);//initilize the object
                    myCommunicationWindowForm.Show();//show the communication window
                }
            }

            if (enableDebugWindow)
            {
                myCommunicationWindowForm.setOutputText(text);//sets the communnication
            }

            // File logging is independent of the window. It needs both writeDebugTextFile and
            // superUser.
            if (writeDebugTextFile && superUser)
            {
                setDebugTextToFile(debugFilename, text);//fucntion which save communication to a text file
            }
        }


        /*****************************************************************************************
        * @name    setDebugText
        * @brief   Used to clear updated communication between the device and the gateway software
        * @param   None
        * @retval  None
        *****************************************************************************************/
        public void setDebugText()//clears the raw text window
        {
            // Same rule as the other overload: the field must not be null, because isShown is read
            // first.
            if (!myCommunicationWindowForm.isShown && enableDebugWindow)//check if the communication window is not shown
            {
                myCommunicationWindowForm.isShown = true;

                if (myCommunicationWindowForm.IsDisposed)//check to see if it is disposed
                {
                    myCommunicationWindowForm = new communicationWindowForm(this);//initilize the object
                    myCommunicationWindowForm.Show();//show the communication window
                }
            }
            if (enableDebugWindow)
            {
                // Clears only the window log; the debug text file is left untouched.
                myCommunicationWindowForm.clearLog();//clears the communnication
            }
        }//end setDebugText

    }
}
