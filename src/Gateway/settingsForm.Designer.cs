namespace Gateway
{
    using System;
    using System.Windows.Forms;

    public partial class settingsForm : Form
    {
        private void saveSettings()
		{
			//Save settings from form controls
			try
			{
				//Settings Form properties
				Properties.Settings.Default.settings_settingsSelectionIndex = settingslistBox.SelectedIndex;
			
				//Settings Form Start Location
                if (this.Left + this.Width < 0 ||
                    this.Top < 0 ||
                    this.Left >= SystemInformation.VirtualScreen.Width ||
                    this.Top >= SystemInformation.VirtualScreen.Height)
                {
                    Properties.Settings.Default.settings_settingsFormLeft = 0;
                    Properties.Settings.Default.settings_settingsFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_settingsFormLeft = this.Left;
                    Properties.Settings.Default.settings_settingsFormTop = this.Top;
                }

				//Time format
                if (getElapsedTimeRadioButtonCheckedState() == true)
                {
                    Properties.Settings.Default.settings_timeFormatIndex = 0;
                }
                else if (getRealTimeRadioButtonCheckedState() == true)
                {
                    Properties.Settings.Default.settings_timeFormatIndex = 1;
                }
                else if (getRealAndElapsedTimeRadioButtonCheckedState() == true)
                {
                    Properties.Settings.Default.settings_timeFormatIndex = 2;
                }
                else
                {
                    Properties.Settings.Default.settings_timeFormatIndex = 0; //default
                }
				
				//Time Filter select
                if (mainFormInstance.EnableMainTimeFilter) { Properties.Settings.Default.settings_timeFilterIndex = timeFilterSelectComboBox.SelectedIndex; }

				//File format
                if (getRecRadioButtonCheckedState() == true) { Properties.Settings.Default.settings_fileFormatIndex = 0; }
                else if (getTxtRadioButtonCheckedState() == true) { Properties.Settings.Default.settings_fileFormatIndex = 1; } 
                else if (getCsvRadioButtonCheckedState() == true) { Properties.Settings.Default.settings_fileFormatIndex = 2; } 
                else if (getRecOldRadioButtonCheckedState() == true) { Properties.Settings.Default.settings_fileFormatIndex = 3; }

				//Time Filter
				switch (timeFilterSelectComboBox.SelectedIndex)
                {
                    case 0: //seconds
                        Properties.Settings.Default.settings_timeFilterToleranceSeconds = Convert.ToInt32(secondsTimeFilterToleranceEdit.Value);
                        Properties.Settings.Default.settings_timeFilterSeconds = Convert.ToInt32(secondsTimeFilterEdit.Value);
                        break;

                    case 1: //minutes
                        Properties.Settings.Default.settings_timeFilterToleranceSeconds = Convert.ToInt32(secondsTimeFilterToleranceEdit.Value * 60);
                        Properties.Settings.Default.settings_timeFilterSeconds = Convert.ToInt32(secondsTimeFilterEdit.Value*60); //Entered in minutes, but saved in seconds


                        break;

                    case 2: //MMDD
                        Properties.Settings.Default.settings_timeFilterToleranceSeconds = Convert.ToInt32(secondsTimeFilterToleranceEdit.Value);
                        Properties.Settings.Default.settings_timeFilterSeconds = Convert.ToInt32(secondsTimeFilterEdit.Value);

                        break;
                } 
				
				//Units
                Properties.Settings.Default.settings_decimalPlaces = Convert.ToUInt32(decimalPlacesEdit.Value);
                Properties.Settings.Default.settings_pressureUnitsIndex = pressureUnitsComboBox.SelectedIndex;

                try
                {
                    Properties.Settings.Default.settings_atmosphereValue = Convert.ToDouble(atmosphereEdit.Value) / pressureUnitsMulitplier;
                }
                catch
                {
                    Properties.Settings.Default.settings_atmosphereValue = 14.7;
                }

                Properties.Settings.Default.settings_temperatureUnitsIndex = temperatureUnitsComboBox.SelectedIndex;

				//Advanced
                Properties.Settings.Default.settings_showJobLocation = getShowJobLocationCheckBoxCheckedState();
                Properties.Settings.Default.settings_enableCommunicationWindow = getCommunicationWindowCheckBoxCheckedState();
                Properties.Settings.Default.settings_enableWriteToolHistory = getWriteToolHistoryCheckBoxCheckedState();
                Properties.Settings.Default.settings_enableDeviceVerification = getDeviceVerificationCheckBoxCheckedState();

				//Quickpanel
                Properties.Settings.Default.settings_displayDeviceInformationQuickPanel = getDeviceInfomationQuickPanelCheckBoxCheckedState();
                Properties.Settings.Default.settings_displayMemoryInformationQuickPanel = getMemoryInfomationQuickPanelCheckBoxCheckedState();
                Properties.Settings.Default.settings_displayDataSamplingQuickPanel = getDataSamplingQuickPanelCheckBoxCheckedState();
                Properties.Settings.Default.settings_displayCalibrationsQuickPanel = getCalibrationsQuickPanelCheckBoxCheckedState();
                Properties.Settings.Default.settings_advancedCommunications = getAdvancedCommunicationsCheckBoxCheckedState();

				//Device Information Quickpanel
                Properties.Settings.Default.settings_serialNumberQuickPanel = getSerialNumberCheckBoxCheckedState();
                Properties.Settings.Default.settings_toolTypeQuickPanel = getToolTypeCheckBoxCheckedState();
                Properties.Settings.Default.settings_boardTypeQuickPanel = getBoardTypeCheckBoxCheckedState();
                Properties.Settings.Default.settings_calibrationDateQuickPanel = getCalibrationDateCheckBoxCheckedState();
                Properties.Settings.Default.settings_pressureRatingQuickPanel = getPressureRatingCheckBoxCheckedState();
                Properties.Settings.Default.settings_temperatureRatingQuickPanel = getTemperatureRatingCheckBoxCheckedState();
                Properties.Settings.Default.settings_housingMaterialQuickPanel = getHousingMaterialCheckBoxCheckedState();
                Properties.Settings.Default.settings_transducerMaterialQuickPanel = getTransducerMaterialCheckBoxCheckedState();
                Properties.Settings.Default.settings_firmwareDateQuickPanel = getFirmwareDateCheckBoxCheckedState();
                Properties.Settings.Default.settings_memoryModeQuickPanel = getMemoryModeCheckBoxCheckedState();

				//Data Sampling Quickpanel
                Properties.Settings.Default.settings_elapsedTimeQuickPanel = getElapsedTimeCheckBoxCheckedState();
                Properties.Settings.Default.settings_deviceRunTimeQuickPanel = getDeviceRunTimeCheckBoxCheckedState();
                Properties.Settings.Default.settings_rawPressureQuickPanel = getRawPressureCheckBoxCheckedState();
                Properties.Settings.Default.settings_rawTemperatureQuickPanel = getRawTemperatureCheckBoxCheckedState();
                Properties.Settings.Default.settings_realPressureQuickPanel = getRealPressureCheckBoxCheckedState();
                Properties.Settings.Default.settings_realTemperatureQuickPanel = getRealTemperatureCheckBoxCheckedState();

				
				//Startup Windows
                Properties.Settings.Default.settings_deviceInfoFormOpen = getDeviceInformationStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_downloadFormOpen = getDownloadStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_programFormOpen = getProgramStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_calibrationsFormOpen = getCalibrationsStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_samplingFormOpen = getSamplingStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_samplingGraphFormOpen = getGraphStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_diagnosticsFormOpen = getDiagnosticsStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_toolHistoryFormOpen = getToolHistoryStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_debugFormOpen = getDebugStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_batteryCalculatorFormOpen = getBatteryCalculatorStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_unitConverterFormOpen = getUnitConverterStartupCheckBoxCheckedState();
                Properties.Settings.Default.settings_settingsFormOpen = getSettingsStartupCheckBoxCheckedState();
                
				//Theme
                Properties.Settings.Default.settings_themeSelectIndex = themeComboBox.SelectedIndex;

				//User level
                Properties.Settings.Default.settings_userLevelSelectIndex = userLevelComboBox.SelectedIndex;

				//Miscellaneous appearance
                Properties.Settings.Default.settings_enableBoldFont = getBoldFontCheckBoxCheckedState();
                Properties.Settings.Default.settings_useCustomLogo = getUseCustomLogoCheckBoxCheckedState();
                Properties.Settings.Default.settings_customLogoPath = customLogoPathTextBox.Text;
                Properties.Settings.Default.settings_displaySecondaryProgressBar = getDisplaySecondaryBarCheckBoxCheckedState();
                Properties.Settings.Default.settings_expandToolbar = getExpandToolbarCheckBoxCheckedState();
                Properties.Settings.Default.viewSelect = getViewSelectCheckBoxCheckedState();
                Properties.Settings.Default.settings_toolbarStyelIndex = toolbarStyleComboBox.SelectedIndex;

				//Pressure factors
				Properties.Settings.Default.settings_pressureFullScalePercentage = getPressureFullScalePercentRadioButtonCheckedState();
                Properties.Settings.Default.settings_pressureAbsoluteValue = getPressureAbsoluteValueRadioButtonCheckedState();
				
                //Temperature factors
                Properties.Settings.Default.settings_temperatureFullScalePercentage = getTemperatureFullScalePercentRadioButtonCheckedState();
                Properties.Settings.Default.settings_temperatureAbsoluteValue = getTemperatureAbsoluteValueRadioButtonCheckedState();
                Properties.Settings.Default.settings_pressureErrorTollerance = pressureErrorTolleranceEdit.Value;
                Properties.Settings.Default.settings_temperatureErrorTollerance = temperatureErrorTolleranceEdit.Value;

				//Calibration expiration setting
                Properties.Settings.Default.settings_calibrationExpirationDays = Convert.ToInt32(calibrationExpiryEdit.Value);

				//Save
				Properties.Settings.Default.Save();
			}
			catch { }
		}
		
        private void displaySettings()
		{
			//Displays appropriate control(s) based upon the selected settings category
            switch (settingslistBox.SelectedIndex)
            {
                //File
				case 0:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(true);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(false);
					break;
				//Units
				case 1:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(true);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(false);
					break;
				//Advanced
				case 2:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(true);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(false);
					break;
				//User Access
				case 3:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(true);
					break;
				//Appearance
				case 4:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(true);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(false);
					break;
				//Quickbars
				case 5:
					setQuickPanelsPanelVisibleState(true);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(false);
					break;
				//StartUpWindows
				case 6:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(false);
					setStartUpWindowsPanelsPanelVisibleState(true);
					setUserAccessPanelsPanelVisibleState(false);
					break;
				//Debug Level
				case 7:
					setQuickPanelsPanelVisibleState(false);
					setAppearancePanelsPanelVisibleState(false);
					setFilePanelsPanelVisibleState(false);
					setUnitsPanelsPanelVisibleState(false);
					setAdvancedPanelsPanelVisibleState(false);
					setDebugPanelsPanelVisibleState(true);
					setStartUpWindowsPanelsPanelVisibleState(false);
					setUserAccessPanelsPanelVisibleState(false);
					break;
            }
        }
        public void setEnableSmoothing(bool state)
        {
            setDataSmoothingCheckBoxCheckedState(state);
        }
        private void timeFilterCheck()
        {
            //Enables or disables controls based on applicable time filter selection
            int selection = mainFormInstance.TimeFilterSelectionIndex;
            switch (selection)
            {
                case 0: //no time filter
                    setSecondsTimeFilterToleranceEditEnabledState(false);
                    setSecondsTimeFilterEditEnabledState(false);
                    break;

                default:
                    setSecondsTimeFilterToleranceEditEnabledState(true);
                    setSecondsTimeFilterEditEnabledState(true);
                    break;
            }
        }
        private void deviceInformationCheck()
        {
            //Checks and enables or disables applicable controls
            setSerialNumberCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setToolTypeCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setBoardTypeCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setCalibrationDateCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setPressureRatingCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setTemperatureRatingCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setHousingMaterialCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setTransducerMaterialCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setFirmwareDateCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
            setMemoryModeCheckBoxEnabledState(getDeviceInfomationQuickPanelCheckBoxCheckedState());
        }

        private void dataSamplingCheck()
        {
            //Checks and enables or disables applicable controls
            setElapsedTimeCheckBoxEnabledState(getDataSamplingQuickPanelCheckBoxCheckedState());
            setDeviceRunTimeCheckBoxEnabledState(getDataSamplingQuickPanelCheckBoxCheckedState());
            setRawPressureCheckBoxEnabledState(getDataSamplingQuickPanelCheckBoxCheckedState());
            setRawTemperatureCheckBoxEnabledState(getDataSamplingQuickPanelCheckBoxCheckedState());
            setRealPressureCheckBoxEnabledState(getDataSamplingQuickPanelCheckBoxCheckedState());
            setRealTemperatureCheckBoxEnabledState(getDataSamplingQuickPanelCheckBoxCheckedState());
        }

        private void customLogoCheck()
        {
            //Checks and enables or disables applicable controls
            setCustomLogoPathTextBoxEnabledState(getUseCustomLogoCheckBoxCheckedState());
            setBrowseButtonEnabledState(getUseCustomLogoCheckBoxCheckedState());
        }

        private void atmosphereValueCheck()
        {
            //Disables atmospheric value control if user selects a gauge pressure unit
            double tmpatmosphereMultiplier = pressureUnitsMulitplier;    //temporarily store current pressure units multiplier
            double tmpatmosphereValue = Convert.ToDouble(atmosphereEdit.Value) / tmpatmosphereMultiplier;  //temporarily store current atmosphere value 		
            dataFileSettings tmpDataFileSettings = new dataFileSettings(0, 0, 0, 0, 0); //simple declaration to allow access to multiplier conversion method 

            switch (pressureUnitsComboBox.SelectedIndex)
            {
                case 0: //psia
                    setAtmosphereEditEnabledState(false);
                    break;
                case 1: //psig
                    setAtmosphereEditEnabledState(true);
                    break;
                case 2: //kPa-a 
                    setAtmosphereEditEnabledState(false);
                    break;
                case 3: //kPA-g
                    setAtmosphereEditEnabledState(true);
                    break;
                case 4: //bar-a
                    setAtmosphereEditEnabledState(false);
                    break;
                case 5: //bar-g
                    setAtmosphereEditEnabledState(true);
                    break;
                case 6: //atm-a 
                    setAtmosphereEditEnabledState(false);
                    break;
                case 7: //atm-g
                    setAtmosphereEditEnabledState(true);
                    break;
                case 8: //inHg-a
                    setAtmosphereEditEnabledState(false);
                    break;
                case 9: //inHg-g
                    setAtmosphereEditEnabledState(true);
                    break;
            }

            //maintain the current atmosphere value after changing units
            pressureUnitsMulitplier = tmpDataFileSettings.getPressureUnitsMultiplier(pressureUnitsComboBox.SelectedIndex);
            try
            {
                atmosphereEdit.Value = Convert.ToDecimal(tmpatmosphereValue * pressureUnitsMulitplier);
            }
            catch
            {
                atmosphereEdit.Value = Convert.ToDecimal(14.7 * pressureUnitsMulitplier); //Default atmosphere value
            }
        }

        private void pressureFactorCheck()
        {
            //Checks and enables or disables applicable controls
            if (getPressureFullScalePercentRadioButtonCheckedState() == true)
            {
                pressureErrorTolleranceEdit.Maximum = 100;
                pressureErrorTolleranceEdit.DecimalPlaces = 3;
                mainFormInstance.PressureFullScalePercent = true;
            }
            else if (getPressureAbsoluteValueRadioButtonCheckedState() == true)
            {
                pressureErrorTolleranceEdit.Maximum = 99999;
                pressureErrorTolleranceEdit.DecimalPlaces = 3;
                mainFormInstance.PressureFullScalePercent = false;
            }
        }

        private void temperatureFactorCheck()
        {
            //Checks and enables or disables applicable controls
            if (getTemperatureFullScalePercentRadioButtonCheckedState() == true)
            {
                temperatureErrorTolleranceEdit.Maximum = 100;
                temperatureErrorTolleranceEdit.DecimalPlaces = 3;
                mainFormInstance.TemperatureFullScalePercent = true;
            }
            else if (getTemperatureAbsoluteValueRadioButtonCheckedState() == true)
            {
                temperatureErrorTolleranceEdit.Maximum = 99999;
                temperatureErrorTolleranceEdit.DecimalPlaces = 3;
                mainFormInstance.TemperatureFullScalePercent = false;
            }
        }

        private void userLevelSelectCheck()
        {
            //Checks and adjusts controls based on selected user level
            switch (userLevelComboBox.SelectedIndex)
            {
                case 0: //advanced
                    setUserAccessFunctionsCheckedListBoxEnabledState(false);
                    break;
                case 1: //service
                    setUserAccessFunctionsCheckedListBoxEnabledState(false);
                    break;
                case 2: //engineering
                    setUserAccessFunctionsCheckedListBoxEnabledState(false);
                    break;
                case 3: //user access
                    setUserAccessFunctionsCheckedListBoxEnabledState(true);
                    break;
            }
        }

        private void toolbarStyleCheck()
        {
            //Checks and enables or disables applicable controls
            if (expandToolbarCheckBox.Checked == true) { toolbarStyleComboBox.Enabled = true; }
            else { toolbarStyleComboBox.Enabled = false; }
        }

        public void disableControls()
        {
            //Disables
            setFormatButtonEnabledState(false);
            setBackupButtonEnabledState(false);
            if (mainFormInstance.CommunicationBusy == true)
            {
                setCalibrationExpiryEditEnabledState(false);
                setDeviceVerificationCheckBoxEnabledState(false);
                setWriteToolHistoryCheckBoxEnabledState(false);
                setDefaultsButtonEnabledState(false);
                setImportSettingsButtonEnabledState(false);
                setExportSettingsButtonEnabledState(false);
                setElapsedTimeRadioButtonEnabledState(false);
                setRealTimeRadioButtonEnabledState(false);
                setRealAndElapsedTimeRadioButtonEnabledState(false);
                setDataSmoothingCheckBoxEnabledState(false);
                setEncodeDataFileCheckBoxEnabledState(false);
                setRecRadioButtonEnabledState(false);
                setRecOldRadioButtonEnabledState(false);
                setTxtRadioButtonEnabledState(false);
                setCsvRadioButtonEnabledState(false);
                setTimeFilterSelectComboBoxEnabledState(false);
                setSecondsTimeFilterToleranceEditEnabledState(false);
                setSecondsTimeFilterEditEnabledState(false);

                setPressureUnitsComboBoxEnabledState(false);
                setAtmosphereEditEnabledState(false);
                setTemperatureUnitsComboBoxEnabledState(false);
                setUserLevelComboBoxEnabledState(false);
                setUserAccessFunctionsCheckedListBoxEnabledState(false);

                setDecimalPlacesEditEnabledState(false);

                setPressureFullScalePercentRadioButtonEnabledState(false);
                setPressureAbsoluteValueRadioButtonEnabledState(false);
                setTemperatureFullScalePercentRadioButtonEnabledState(false);
                setTemperatureAbsoluteValueRadioButtonEnabledState(false);
                setPressureErrorTolleranceEditEnabledState(false);
                setTemperatureErrorTolleranceEditEnabledState(false);
            }
            else
            {
                setCalibrationExpiryEditEnabledState(true);
                setDeviceVerificationCheckBoxEnabledState(true);
                setWriteToolHistoryCheckBoxEnabledState(true);
                setDefaultsButtonEnabledState(true);
                setImportSettingsButtonEnabledState(true);
                setExportSettingsButtonEnabledState(true);
                setElapsedTimeRadioButtonEnabledState(true);
                setRealTimeRadioButtonEnabledState(true);
                setRealAndElapsedTimeRadioButtonEnabledState(true);
                setDataSmoothingCheckBoxEnabledState(true);
                setEncodeDataFileCheckBoxEnabledState(true);
                setRecRadioButtonEnabledState(true);
                setRecOldRadioButtonEnabledState(true);
                setTxtRadioButtonEnabledState(true);
                setCsvRadioButtonEnabledState(true);
                setTimeFilterSelectComboBoxEnabledState(true);

                setPressureUnitsComboBoxEnabledState(true);
                setTemperatureUnitsComboBoxEnabledState(true);
                setUserLevelComboBoxEnabledState(true);
                userLevelSelectCheck();

                setDecimalPlacesEditEnabledState(true);

                setPressureFullScalePercentRadioButtonEnabledState(true);
                setPressureAbsoluteValueRadioButtonEnabledState(true);
                setTemperatureFullScalePercentRadioButtonEnabledState(true);
                setTemperatureAbsoluteValueRadioButtonEnabledState(true);
                setPressureErrorTolleranceEditEnabledState(true);
                setTemperatureErrorTolleranceEditEnabledState(true);
            }
        }
        public void enableControls()
        {
            setDeviceInfomationQuickPanelCheckBoxEnabledState(true);
            setMemoryInfomationQuickPanelCheckBoxEnabledState(true);
            setAdvancedCommunicationsCheckBoxEnabledState(true);
            setDeviceInformationStartupCheckBoxEnabledState(true);
            setDiagnosticsStartupCheckBoxEnabledState(true);
            setDownloadStartupCheckBoxEnabledState(true);
            setToolHistoryStartupCheckBoxEnabledState(true);
            setProgramStartupCheckBoxEnabledState(true);
            setDebugStartupCheckBoxEnabledState(true);

            setDecimalPlacesEditEnabledState(true);
            setCalibrationExpiryEditEnabledState(true);

            if ((mainFormInstance.MemoryDeviceConnected == true) && (mainFormInstance.ControlsDisabled == false))
            {
                setBackupButtonEnabledState(true);
            }

            setPressureFullScalePercentRadioButtonEnabledState(true);
            setPressureAbsoluteValueRadioButtonEnabledState(true);
            setTemperatureFullScalePercentRadioButtonEnabledState(true);
            setTemperatureAbsoluteValueRadioButtonEnabledState(true);
            setPressureErrorTolleranceEditEnabledState(true);
            setTemperatureErrorTolleranceEditEnabledState(true);
            setWriteToolHistoryCheckBoxEnabledState(true);
            setDeviceVerificationCheckBoxEnabledState(true);
            setCommunicationWindowCheckBoxEnabledState(true);
            setShowJobLocationCheckBoxEnabledState(true);

            deviceInformationCheck();
            dataSamplingCheck();
            setThemeComboBoxEnabledState(true);
            setRecRadioButtonEnabledState(true);
            setRecOldRadioButtonEnabledState(true);
            setTxtRadioButtonEnabledState(true);
            setCsvRadioButtonEnabledState(true);
            setElapsedTimeRadioButtonEnabledState(true);
            setRealTimeRadioButtonEnabledState(true);
            setRealAndElapsedTimeRadioButtonEnabledState(true);
            setPressureUnitsComboBoxEnabledState(true);
            setTemperatureUnitsComboBoxEnabledState(true);
            atmosphereValueCheck();
            setUserLevelComboBoxEnabledState(true);
            userLevelSelectCheck();
            setDisplaySecondaryBarCheckBoxEnabledState(true);
            setDefaultsButtonEnabledState(true);
            setImportSettingsButtonEnabledState(true);
            setExportSettingsButtonEnabledState(true);
            setLanguageComboBoxEnabledState(true);
            setOKButtonEnabledState(true);
            setUserLevelControls();


        }

        public void setUserLevelControls()
        {
            //Enables or disables controls based on user level
            if (mainFormInstance.EnableMainDataSmoothing == true)
            {
                setDataSmoothingCheckBoxEnabledState(true);
            }
            else
            {
                setDataSmoothingCheckBoxEnabledState(false);
                setDataSmoothingCheckBoxCheckedState(false);
            }

            //Enables or disables controls based on user level
            if (mainFormInstance.EnableEncodeDataFile == true)
            {
                setEncodeDataFileCheckBoxEnabledState(true);
            }
            else
            {
                setEncodeDataFileCheckBoxEnabledState(false);
                setEncodeDataFileCheckBoxCheckedState(false);
            }
            if (mainFormInstance.EnableMainTimeFilter == true)
            { 
                setTimeFilterSelectComboBoxEnabledState(true); 
            }
            else 
            {
                setTimeFilterSelectComboBoxEnabledState(false);
            }
			
			if(mainFormInstance.EnableRawData == true)
			{
                setRawPressureCheckBoxEnabledState(true);
                setRawTemperatureCheckBoxEnabledState(true);
                setRawPressureCheckBoxVisibleState(true);
                setRawTemperatureCheckBoxVisibleState(true);
            }
            else
            {
                setRawPressureCheckBoxEnabledState(false);
                setRawTemperatureCheckBoxEnabledState(false);
                setRawPressureCheckBoxVisibleState(false);
                setRawTemperatureCheckBoxVisibleState(false);
            }

            timeFilterCheck();

            if (mainFormInstance.EnableFormatFunction == true)
            {
                if (mainFormInstance.MemoryDeviceConnected == true)
                {
                    if (mainFormInstance.ControlsDisabled == false)
                    {
                        setFormatButtonEnabledState(true);
                    }
                }
                else
                {
                    setFormatButtonEnabledState(false);
                }
                setFormatButtonVisibleState(true);
                
            }
            else
            {
                setFormatButtonEnabledState(false);
                setFormatButtonVisibleState(false);
            }
        }

        private void setUserAccessFunctions()
        {
            //Sets user level functions on main form based on accessibility selection
            mainFormInstance.EnableMainDataSmoothing = userAccessFunctionsCheckedListBox.GetItemChecked(0);
            mainFormInstance.EnableDeviceDriverInstallation = userAccessFunctionsCheckedListBox.GetItemChecked(1);
            mainFormInstance.EnableDiagnosticsTests = userAccessFunctionsCheckedListBox.GetItemChecked(2);
            mainFormInstance.EnableWriteCalibrations = userAccessFunctionsCheckedListBox.GetItemChecked(3);
            mainFormInstance.EnableWriteDeviceInfomration = userAccessFunctionsCheckedListBox.GetItemChecked(4);
            mainFormInstance.EnableWriteProgramInformation = userAccessFunctionsCheckedListBox.GetItemChecked(5);
            mainFormInstance.EnableRawData = userAccessFunctionsCheckedListBox.GetItemChecked(6);
            mainFormInstance.EnableFormatFunction = userAccessFunctionsCheckedListBox.GetItemChecked(7);
            mainFormInstance.EnableDeleteJobs = userAccessFunctionsCheckedListBox.GetItemChecked(8);
            mainFormInstance.EnableMemoryDebug = userAccessFunctionsCheckedListBox.GetItemChecked(9);
            mainFormInstance.EnableMemoryMainMode = userAccessFunctionsCheckedListBox.GetItemChecked(10);
            mainFormInstance.EnableCoefficientOrder = userAccessFunctionsCheckedListBox.GetItemChecked(11);
            mainFormInstance.EnableMainSROMode = userAccessFunctionsCheckedListBox.GetItemChecked(12);
            mainFormInstance.EnableThreshold = userAccessFunctionsCheckedListBox.GetItemChecked(13);
            mainFormInstance.EnableMainTimeFilter = userAccessFunctionsCheckedListBox.GetItemChecked(14);
            mainFormInstance.EnableEncodeDataFile = userAccessFunctionsCheckedListBox.GetItemChecked(15);

            //Enable or disable all controls that are based on user level
            mainFormInstance.setAllUserLevelControls();
        }
    }
}
