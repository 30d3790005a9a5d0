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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okBtn = new System.Windows.Forms.Button();
            this.defaultsBtn = new System.Windows.Forms.Button();
            this.exportSettingsBtn = new System.Windows.Forms.Button();
            this.importSettingsBtn = new System.Windows.Forms.Button();
            this.settingslistBox = new System.Windows.Forms.ListBox();
            this.filePanel = new System.Windows.Forms.Panel();
            this.fileGroupBox = new System.Windows.Forms.GroupBox();
            this.unitsPanel = new System.Windows.Forms.Panel();
            this.unitsGroupBox = new System.Windows.Forms.GroupBox();
            this.advancedPanel = new System.Windows.Forms.Panel();
            this.advancedGroupBox = new System.Windows.Forms.GroupBox();
            this.userAccessPanel = new System.Windows.Forms.Panel();
            this.userAccessGroupBox = new System.Windows.Forms.GroupBox();
            this.appearancePanel = new System.Windows.Forms.Panel();
            this.appearanceGroupBox = new System.Windows.Forms.GroupBox();
            this.quickPanelsPanel = new System.Windows.Forms.Panel();
            this.quickPanelsGroupBox = new System.Windows.Forms.GroupBox();
            this.startUpWindowsPanel = new System.Windows.Forms.Panel();
            this.startupWindowsGroupBox = new System.Windows.Forms.GroupBox();
            this.debugPanel = new System.Windows.Forms.Panel();
            this.debugGroupBox = new System.Windows.Forms.GroupBox();
            this.fileFormatgroupBox = new System.Windows.Forms.GroupBox();
            this.recRadioButton = new System.Windows.Forms.RadioButton();
            this.recOldRadioButton = new System.Windows.Forms.RadioButton();
            this.txtRadioButton = new System.Windows.Forms.RadioButton();
            this.csvRadioButton = new System.Windows.Forms.RadioButton();
            this.timeFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.elapsedTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.realTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.realAndElapsedTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.timeFilterGroupBox = new System.Windows.Forms.GroupBox();
            this.timeFilterSelectComboBox = new System.Windows.Forms.ComboBox();
            this.timeFilterLbl = new System.Windows.Forms.Label();
            this.secondsTimeFilterEdit = new System.Windows.Forms.NumericUpDown();
            this.timeFilterToleranceLbl = new System.Windows.Forms.Label();
            this.secondsTimeFilterToleranceEdit = new System.Windows.Forms.NumericUpDown();
            this.dataSmoothingCheckBox = new System.Windows.Forms.CheckBox();
            this.encodeDataFilesCheckBox = new System.Windows.Forms.CheckBox();
            this.decimalPlacesLbl = new System.Windows.Forms.Label();
            this.decimalPlacesEdit = new System.Windows.Forms.NumericUpDown();
            this.pressureUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.pressureUnitsLbl = new System.Windows.Forms.Label();
            this.pressureUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.atmosphereLbl = new System.Windows.Forms.Label();
            this.atmosphereEdit = new System.Windows.Forms.NumericUpDown();
            this.temperatureUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.temperatureUnitsLbl = new System.Windows.Forms.Label();
            this.temperatureUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.toolHistoryErrorToleranceGroupBox = new System.Windows.Forms.GroupBox();
            this.pressureErrorToleranceLbl = new System.Windows.Forms.Label();
            this.pressureErrorTolleranceEdit = new System.Windows.Forms.NumericUpDown();
            this.temperatureErrorToleranceLbl = new System.Windows.Forms.Label();
            this.temperatureErrorTolleranceEdit = new System.Windows.Forms.NumericUpDown();
            this.pressureCalculationFactorGroupBox = new System.Windows.Forms.GroupBox();
            this.pressureFullScalePercentRadioButton = new System.Windows.Forms.RadioButton();
            this.pressureAbsoluteValueRadioButton = new System.Windows.Forms.RadioButton();
            this.temperatureCalculationFactorGroupBox = new System.Windows.Forms.GroupBox();
            this.temperatureFullScalePercentRadioButton = new System.Windows.Forms.RadioButton();
            this.temperatureAbsoluteValueRadioButton = new System.Windows.Forms.RadioButton();
            this.calibrationExpiryLbl = new System.Windows.Forms.Label();
            this.calibrationExpiryEdit = new System.Windows.Forms.NumericUpDown();
            this.daysLbl = new System.Windows.Forms.Label();
            this.advancedCommunicationsCheckBox = new System.Windows.Forms.CheckBox();
            this.backupBtn = new System.Windows.Forms.Button();
            this.formatBtn = new System.Windows.Forms.Button();
            this.userLevelLbl = new System.Windows.Forms.Label();
            this.userLevelComboBox = new System.Windows.Forms.ComboBox();
            this.accessFunctionsLbl = new System.Windows.Forms.Label();
            this.userAccessFunctionsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.themeLbl = new System.Windows.Forms.Label();
            this.themeComboBox = new System.Windows.Forms.ComboBox();
            this.languageLbl = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.toolBarStyleLbl = new System.Windows.Forms.Label();
            this.toolbarStyleComboBox = new System.Windows.Forms.ComboBox();
            this.boldFontCheckBox = new System.Windows.Forms.CheckBox();
            this.expandToolbarCheckBox = new System.Windows.Forms.CheckBox();
            this.displaySecondaryBarCheckBox = new System.Windows.Forms.CheckBox();
            this.viewSelectCheckBox = new System.Windows.Forms.CheckBox();
            this.useCustomLogoCheckBox = new System.Windows.Forms.CheckBox();
            this.customLogoPathTextBox = new System.Windows.Forms.TextBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.deviceInfomationQuickPanelCheckBox = new System.Windows.Forms.CheckBox();
            this.memoryInfomationQuickPanelCheckBox = new System.Windows.Forms.CheckBox();
            this.dataSamplingQuickPanelCheckBox = new System.Windows.Forms.CheckBox();
            this.calibrationsQuickPanelCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceInformationGroupBox = new System.Windows.Forms.GroupBox();
            this.serialNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.boardTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.calibrationDateCheckBox = new System.Windows.Forms.CheckBox();
            this.pressureRatingCheckBox = new System.Windows.Forms.CheckBox();
            this.temperatureRatingCheckBox = new System.Windows.Forms.CheckBox();
            this.memoryModeCheckBox = new System.Windows.Forms.CheckBox();
            this.housingMaterialCheckBox = new System.Windows.Forms.CheckBox();
            this.transducerMaterialCheckBox = new System.Windows.Forms.CheckBox();
            this.firmwareDateCheckBox = new System.Windows.Forms.CheckBox();
            this.dataSamplingGroupBox = new System.Windows.Forms.GroupBox();
            this.elapsedTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceRunTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.rawPressureCheckBox = new System.Windows.Forms.CheckBox();
            this.rawTemperatureCheckBox = new System.Windows.Forms.CheckBox();
            this.realPressureCheckBox = new System.Windows.Forms.CheckBox();
            this.realTemperatureCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceInformationStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.downloadStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.programStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.calibrationsStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.samplingStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.graphStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.diagnosticsStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.toolHistoryStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.debugStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.batteryCalculatorStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.unitConverterStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.settingsStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.communicationWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.showJobLocationCheckBox = new System.Windows.Forms.CheckBox();
            this.writeToolHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceVerificationCheckBox = new System.Windows.Forms.CheckBox();
            this.testBtn = new System.Windows.Forms.Button();
            this.filePanel.SuspendLayout();
            this.fileGroupBox.SuspendLayout();
            this.unitsPanel.SuspendLayout();
            this.unitsGroupBox.SuspendLayout();
            this.advancedPanel.SuspendLayout();
            this.advancedGroupBox.SuspendLayout();
            this.userAccessPanel.SuspendLayout();
            this.userAccessGroupBox.SuspendLayout();
            this.appearancePanel.SuspendLayout();
            this.appearanceGroupBox.SuspendLayout();
            this.quickPanelsPanel.SuspendLayout();
            this.quickPanelsGroupBox.SuspendLayout();
            this.startUpWindowsPanel.SuspendLayout();
            this.startupWindowsGroupBox.SuspendLayout();
            this.debugPanel.SuspendLayout();
            this.debugGroupBox.SuspendLayout();
            this.fileFormatgroupBox.SuspendLayout();
            this.timeFormatGroupBox.SuspendLayout();
            this.timeFilterGroupBox.SuspendLayout();
            this.pressureUnitsGroupBox.SuspendLayout();
            this.temperatureUnitsGroupBox.SuspendLayout();
            this.toolHistoryErrorToleranceGroupBox.SuspendLayout();
            this.pressureCalculationFactorGroupBox.SuspendLayout();
            this.temperatureCalculationFactorGroupBox.SuspendLayout();
            this.deviceInformationGroupBox.SuspendLayout();
            this.dataSamplingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondsTimeFilterEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondsTimeFilterToleranceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPlacesEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atmosphereEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureErrorTolleranceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureErrorTolleranceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationExpiryEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.BackColor = System.Drawing.Color.Transparent;
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.okBtn.ForeColor = System.Drawing.Color.Black;
            this.okBtn.Location = new System.Drawing.Point(0, 372);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(90, 23);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.okBtn.MouseEnter += new System.EventHandler(this.okBtn_MouseEnter);
            this.okBtn.MouseLeave += new System.EventHandler(this.okBtn_MouseLeave);
            // 
            // defaultsBtn
            // 
            this.defaultsBtn.BackColor = System.Drawing.Color.Transparent;
            this.defaultsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.defaultsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.defaultsBtn.ForeColor = System.Drawing.Color.Black;
            this.defaultsBtn.Location = new System.Drawing.Point(0, 372);
            this.defaultsBtn.Name = "defaultsBtn";
            this.defaultsBtn.Size = new System.Drawing.Size(90, 23);
            this.defaultsBtn.TabIndex = 1;
            this.defaultsBtn.Text = "Defaults";
            this.defaultsBtn.UseVisualStyleBackColor = false;
            this.defaultsBtn.MouseEnter += new System.EventHandler(this.defaultsBtn_MouseEnter);
            this.defaultsBtn.MouseLeave += new System.EventHandler(this.defaultsBtn_MouseLeave);
            this.defaultsBtn.Click += new System.EventHandler(this.setDefaultsBtn_Click);
            // 
            // exportSettingsBtn
            // 
            this.exportSettingsBtn.BackColor = System.Drawing.Color.Transparent;
            this.exportSettingsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exportSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportSettingsBtn.ForeColor = System.Drawing.Color.Black;
            this.exportSettingsBtn.Location = new System.Drawing.Point(0, 372);
            this.exportSettingsBtn.Name = "exportSettingsBtn";
            this.exportSettingsBtn.Size = new System.Drawing.Size(90, 23);
            this.exportSettingsBtn.TabIndex = 2;
            this.exportSettingsBtn.Text = "Export";
            this.exportSettingsBtn.UseVisualStyleBackColor = false;
            this.exportSettingsBtn.Click += new System.EventHandler(this.exportSettingsBtn_Click);
            this.exportSettingsBtn.MouseEnter += new System.EventHandler(this.exportSettingsBtn_MouseEnter);
            this.exportSettingsBtn.MouseLeave += new System.EventHandler(this.exportSettingsBtn_MouseLeave);
            // 
            // importSettingsBtn
            // 
            this.importSettingsBtn.BackColor = System.Drawing.Color.Transparent;
            this.importSettingsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.importSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.importSettingsBtn.ForeColor = System.Drawing.Color.Black;
            this.importSettingsBtn.Location = new System.Drawing.Point(0, 372);
            this.importSettingsBtn.Name = "importSettingsBtn";
            this.importSettingsBtn.Size = new System.Drawing.Size(90, 23);
            this.importSettingsBtn.TabIndex = 3;
            this.importSettingsBtn.Text = "Import";
            this.importSettingsBtn.UseVisualStyleBackColor = false;
            this.importSettingsBtn.Click += new System.EventHandler(this.importSettingsBtn_Click);
            this.importSettingsBtn.MouseEnter += new System.EventHandler(this.importSettingsBtn_MouseEnter);
            this.importSettingsBtn.MouseLeave += new System.EventHandler(this.importSettingsBtn_MouseLeave);
            // 
            // settingslistBox
            // 
            this.settingslistBox.FormattingEnabled = true;
            this.settingslistBox.Location = new System.Drawing.Point(8, 8);
            this.settingslistBox.Name = "settingslistBox";
            this.settingslistBox.Size = new System.Drawing.Size(150, 362);
            this.settingslistBox.TabIndex = 4;
            this.settingslistBox.SelectedIndexChanged += new System.EventHandler(this.settingslistBox_SelectedIndexChanged);
            // 
            // filePanel
            // 
            this.filePanel.BackColor = System.Drawing.Color.Transparent;
            this.filePanel.Controls.Add(this.fileGroupBox);
            this.filePanel.Location = new System.Drawing.Point(163, 0);
            this.filePanel.Name = "filePanel";
            this.filePanel.Size = new System.Drawing.Size(440, 370);
            this.filePanel.TabIndex = 5;
            // 
            // fileGroupBox
            // 
            this.fileGroupBox.Controls.Add(this.fileFormatgroupBox);
            this.fileGroupBox.Controls.Add(this.timeFormatGroupBox);
            this.fileGroupBox.Controls.Add(this.timeFilterGroupBox);
            this.fileGroupBox.Controls.Add(this.dataSmoothingCheckBox);
            this.fileGroupBox.Controls.Add(this.encodeDataFilesCheckBox);
            this.fileGroupBox.Controls.Add(this.decimalPlacesLbl);
            this.fileGroupBox.Controls.Add(this.decimalPlacesEdit);
            this.fileGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.fileGroupBox.Location = new System.Drawing.Point(3, 3);
            this.fileGroupBox.Name = "fileGroupBox";
            this.fileGroupBox.Size = new System.Drawing.Size(434, 364);
            this.fileGroupBox.TabIndex = 0;
            this.fileGroupBox.Text = "File";
            // 
            // unitsPanel
            // 
            this.unitsPanel.BackColor = System.Drawing.Color.Transparent;
            this.unitsPanel.Controls.Add(this.unitsGroupBox);
            this.unitsPanel.Location = new System.Drawing.Point(163, 0);
            this.unitsPanel.Name = "unitsPanel";
            this.unitsPanel.Size = new System.Drawing.Size(440, 370);
            this.unitsPanel.TabIndex = 6;
            this.unitsPanel.Visible = false;
            // 
            // unitsGroupBox
            // 
            this.unitsGroupBox.Controls.Add(this.pressureUnitsGroupBox);
            this.unitsGroupBox.Controls.Add(this.temperatureUnitsGroupBox);
            this.unitsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.unitsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.unitsGroupBox.Name = "unitsGroupBox";
            this.unitsGroupBox.Size = new System.Drawing.Size(434, 364);
            this.unitsGroupBox.TabIndex = 0;
            this.unitsGroupBox.Text = "Units of Measure";
            // 
            // advancedPanel
            // 
            this.advancedPanel.BackColor = System.Drawing.Color.Transparent;
            this.advancedPanel.Controls.Add(this.advancedGroupBox);
            this.advancedPanel.Location = new System.Drawing.Point(163, 0);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(440, 370);
            this.advancedPanel.TabIndex = 7;
            this.advancedPanel.Visible = false;
            // 
            // advancedGroupBox
            // 
            this.advancedGroupBox.Controls.Add(this.toolHistoryErrorToleranceGroupBox);
            this.advancedGroupBox.Controls.Add(this.calibrationExpiryLbl);
            this.advancedGroupBox.Controls.Add(this.calibrationExpiryEdit);
            this.advancedGroupBox.Controls.Add(this.daysLbl);
            this.advancedGroupBox.Controls.Add(this.advancedCommunicationsCheckBox);
            this.advancedGroupBox.Controls.Add(this.backupBtn);
            this.advancedGroupBox.Controls.Add(this.formatBtn);
            this.advancedGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.advancedGroupBox.Location = new System.Drawing.Point(3, 3);
            this.advancedGroupBox.Name = "advancedGroupBox";
            this.advancedGroupBox.Size = new System.Drawing.Size(434, 364);
            this.advancedGroupBox.TabIndex = 0;
            this.advancedGroupBox.Text = "Advanced";
            // 
            // userAccessPanel
            // 
            this.userAccessPanel.BackColor = System.Drawing.Color.Transparent;
            this.userAccessPanel.Controls.Add(this.userAccessGroupBox);
            this.userAccessPanel.Location = new System.Drawing.Point(163, 0);
            this.userAccessPanel.Name = "userAccessPanel";
            this.userAccessPanel.Size = new System.Drawing.Size(440, 370);
            this.userAccessPanel.TabIndex = 8;
            this.userAccessPanel.Visible = false;
            // 
            // userAccessGroupBox
            // 
            this.userAccessGroupBox.Controls.Add(this.userLevelLbl);
            this.userAccessGroupBox.Controls.Add(this.userLevelComboBox);
            this.userAccessGroupBox.Controls.Add(this.accessFunctionsLbl);
            this.userAccessGroupBox.Controls.Add(this.userAccessFunctionsCheckedListBox);
            this.userAccessGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.userAccessGroupBox.Location = new System.Drawing.Point(3, 3);
            this.userAccessGroupBox.Name = "userAccessGroupBox";
            this.userAccessGroupBox.Size = new System.Drawing.Size(434, 364);
            this.userAccessGroupBox.TabIndex = 0;
            this.userAccessGroupBox.Text = "User Access";
            // 
            // appearancePanel
            // 
            this.appearancePanel.BackColor = System.Drawing.Color.Transparent;
            this.appearancePanel.Controls.Add(this.appearanceGroupBox);
            this.appearancePanel.Location = new System.Drawing.Point(163, 0);
            this.appearancePanel.Name = "appearancePanel";
            this.appearancePanel.Size = new System.Drawing.Size(440, 370);
            this.appearancePanel.TabIndex = 9;
            this.appearancePanel.Visible = false;
            // 
            // appearanceGroupBox
            // 
            this.appearanceGroupBox.Controls.Add(this.themeLbl);
            this.appearanceGroupBox.Controls.Add(this.themeComboBox);
            this.appearanceGroupBox.Controls.Add(this.languageLbl);
            this.appearanceGroupBox.Controls.Add(this.languageComboBox);
            this.appearanceGroupBox.Controls.Add(this.toolBarStyleLbl);
            this.appearanceGroupBox.Controls.Add(this.toolbarStyleComboBox);
            this.appearanceGroupBox.Controls.Add(this.boldFontCheckBox);
            this.appearanceGroupBox.Controls.Add(this.expandToolbarCheckBox);
            this.appearanceGroupBox.Controls.Add(this.displaySecondaryBarCheckBox);
            this.appearanceGroupBox.Controls.Add(this.viewSelectCheckBox);
            this.appearanceGroupBox.Controls.Add(this.useCustomLogoCheckBox);
            this.appearanceGroupBox.Controls.Add(this.customLogoPathTextBox);
            this.appearanceGroupBox.Controls.Add(this.browseBtn);
            this.appearanceGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.appearanceGroupBox.Location = new System.Drawing.Point(3, 3);
            this.appearanceGroupBox.Name = "appearanceGroupBox";
            this.appearanceGroupBox.Size = new System.Drawing.Size(434, 364);
            this.appearanceGroupBox.TabIndex = 0;
            this.appearanceGroupBox.Text = "Appearance";
            // 
            // quickPanelsPanel
            // 
            this.quickPanelsPanel.BackColor = System.Drawing.Color.Transparent;
            this.quickPanelsPanel.Controls.Add(this.quickPanelsGroupBox);
            this.quickPanelsPanel.Location = new System.Drawing.Point(163, 0);
            this.quickPanelsPanel.Name = "quickPanelsPanel";
            this.quickPanelsPanel.Size = new System.Drawing.Size(440, 370);
            this.quickPanelsPanel.TabIndex = 10;
            this.quickPanelsPanel.Visible = false;
            // 
            // quickPanelsGroupBox
            // 
            this.quickPanelsGroupBox.Controls.Add(this.deviceInfomationQuickPanelCheckBox);
            this.quickPanelsGroupBox.Controls.Add(this.memoryInfomationQuickPanelCheckBox);
            this.quickPanelsGroupBox.Controls.Add(this.dataSamplingQuickPanelCheckBox);
            this.quickPanelsGroupBox.Controls.Add(this.calibrationsQuickPanelCheckBox);
            this.quickPanelsGroupBox.Controls.Add(this.deviceInformationGroupBox);
            this.quickPanelsGroupBox.Controls.Add(this.dataSamplingGroupBox);
            this.quickPanelsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.quickPanelsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.quickPanelsGroupBox.Name = "quickPanelsGroupBox";
            this.quickPanelsGroupBox.Size = new System.Drawing.Size(434, 364);
            this.quickPanelsGroupBox.TabIndex = 0;
            this.quickPanelsGroupBox.Text = "Quick Panels";
            // 
            // startUpWindowsPanel
            // 
            this.startUpWindowsPanel.BackColor = System.Drawing.Color.Transparent;
            this.startUpWindowsPanel.Controls.Add(this.startupWindowsGroupBox);
            this.startUpWindowsPanel.Location = new System.Drawing.Point(163, 0);
            this.startUpWindowsPanel.Name = "startUpWindowsPanel";
            this.startUpWindowsPanel.Size = new System.Drawing.Size(440, 370);
            this.startUpWindowsPanel.TabIndex = 11;
            this.startUpWindowsPanel.Visible = false;
            // 
            // startupWindowsGroupBox
            // 
            this.startupWindowsGroupBox.Controls.Add(this.deviceInformationStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.downloadStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.programStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.calibrationsStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.samplingStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.graphStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.diagnosticsStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.toolHistoryStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.debugStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.batteryCalculatorStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.unitConverterStartupCheckBox);
            this.startupWindowsGroupBox.Controls.Add(this.settingsStartupCheckBox);
            this.startupWindowsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.startupWindowsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.startupWindowsGroupBox.Name = "startupWindowsGroupBox";
            this.startupWindowsGroupBox.Size = new System.Drawing.Size(434, 364);
            this.startupWindowsGroupBox.TabIndex = 0;
            this.startupWindowsGroupBox.Text = "Startup Windows";
            // 
            // debugPanel
            // 
            this.debugPanel.BackColor = System.Drawing.Color.Transparent;
            this.debugPanel.Controls.Add(this.debugGroupBox);
            this.debugPanel.Location = new System.Drawing.Point(163, 0);
            this.debugPanel.Name = "debugPanel";
            this.debugPanel.Size = new System.Drawing.Size(440, 370);
            this.debugPanel.TabIndex = 12;
            this.debugPanel.Visible = false;
            // 
            // debugGroupBox
            // 
            this.debugGroupBox.Controls.Add(this.communicationWindowCheckBox);
            this.debugGroupBox.Controls.Add(this.showJobLocationCheckBox);
            this.debugGroupBox.Controls.Add(this.writeToolHistoryCheckBox);
            this.debugGroupBox.Controls.Add(this.deviceVerificationCheckBox);
            this.debugGroupBox.Controls.Add(this.testBtn);
            this.debugGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.debugGroupBox.Location = new System.Drawing.Point(3, 3);
            this.debugGroupBox.Name = "debugGroupBox";
            this.debugGroupBox.Size = new System.Drawing.Size(434, 364);
            this.debugGroupBox.TabIndex = 0;
            this.debugGroupBox.Text = "Debug";
            // 
            // fileFormatgroupBox
            // 
            this.fileFormatgroupBox.Controls.Add(this.recRadioButton);
            this.fileFormatgroupBox.Controls.Add(this.recOldRadioButton);
            this.fileFormatgroupBox.Controls.Add(this.txtRadioButton);
            this.fileFormatgroupBox.Controls.Add(this.csvRadioButton);
            this.fileFormatgroupBox.BackColor = System.Drawing.Color.Transparent;
            this.fileFormatgroupBox.Location = new System.Drawing.Point(10, 20);
            this.fileFormatgroupBox.Name = "fileFormatgroupBox";
            this.fileFormatgroupBox.Size = new System.Drawing.Size(200, 120);
            this.fileFormatgroupBox.TabIndex = 0;
            this.fileFormatgroupBox.Text = "File Format";
            // 
            // recRadioButton
            // 
            this.recRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.recRadioButton.AutoSize = true;
            this.recRadioButton.Location = new System.Drawing.Point(10, 20);
            this.recRadioButton.Name = "recRadioButton";
            this.recRadioButton.TabIndex = 0;
            this.recRadioButton.Text = ".rec";
            this.recRadioButton.UseVisualStyleBackColor = true;
            this.recRadioButton.Click += new System.EventHandler(this.recRadioButton_Click);
            // 
            // recOldRadioButton
            // 
            this.recOldRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.recOldRadioButton.AutoSize = true;
            this.recOldRadioButton.Location = new System.Drawing.Point(10, 44);
            this.recOldRadioButton.Name = "recOldRadioButton";
            this.recOldRadioButton.TabIndex = 1;
            this.recOldRadioButton.Text = ".rec (old)";
            this.recOldRadioButton.UseVisualStyleBackColor = true;
            this.recOldRadioButton.Click += new System.EventHandler(this.recOldRadioButton_Click);
            // 
            // txtRadioButton
            // 
            this.txtRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.txtRadioButton.AutoSize = true;
            this.txtRadioButton.Location = new System.Drawing.Point(10, 68);
            this.txtRadioButton.Name = "txtRadioButton";
            this.txtRadioButton.TabIndex = 2;
            this.txtRadioButton.Text = ".txt";
            this.txtRadioButton.UseVisualStyleBackColor = true;
            this.txtRadioButton.Click += new System.EventHandler(this.txtRadioButton_Click);
            // 
            // csvRadioButton
            // 
            this.csvRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.csvRadioButton.AutoSize = true;
            this.csvRadioButton.Location = new System.Drawing.Point(10, 92);
            this.csvRadioButton.Name = "csvRadioButton";
            this.csvRadioButton.TabIndex = 3;
            this.csvRadioButton.Text = ".csv";
            this.csvRadioButton.UseVisualStyleBackColor = true;
            this.csvRadioButton.Click += new System.EventHandler(this.csvRadioButton_Click);
            // 
            // timeFormatGroupBox
            // 
            this.timeFormatGroupBox.Controls.Add(this.elapsedTimeRadioButton);
            this.timeFormatGroupBox.Controls.Add(this.realTimeRadioButton);
            this.timeFormatGroupBox.Controls.Add(this.realAndElapsedTimeRadioButton);
            this.timeFormatGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.timeFormatGroupBox.Location = new System.Drawing.Point(220, 20);
            this.timeFormatGroupBox.Name = "timeFormatGroupBox";
            this.timeFormatGroupBox.Size = new System.Drawing.Size(200, 120);
            this.timeFormatGroupBox.TabIndex = 1;
            this.timeFormatGroupBox.Text = "Time Format";
            // 
            // elapsedTimeRadioButton
            // 
            this.elapsedTimeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.elapsedTimeRadioButton.AutoSize = true;
            this.elapsedTimeRadioButton.Location = new System.Drawing.Point(10, 20);
            this.elapsedTimeRadioButton.Name = "elapsedTimeRadioButton";
            this.elapsedTimeRadioButton.TabIndex = 0;
            this.elapsedTimeRadioButton.Text = "Elapsed Time";
            this.elapsedTimeRadioButton.UseVisualStyleBackColor = true;
            this.elapsedTimeRadioButton.Click += new System.EventHandler(this.elapsedTimeRadioButton_Click);
            // 
            // realTimeRadioButton
            // 
            this.realTimeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.realTimeRadioButton.AutoSize = true;
            this.realTimeRadioButton.Location = new System.Drawing.Point(10, 44);
            this.realTimeRadioButton.Name = "realTimeRadioButton";
            this.realTimeRadioButton.TabIndex = 1;
            this.realTimeRadioButton.Text = "Real Time";
            this.realTimeRadioButton.UseVisualStyleBackColor = true;
            this.realTimeRadioButton.Click += new System.EventHandler(this.realTimeRadioButton_Click);
            // 
            // realAndElapsedTimeRadioButton
            // 
            this.realAndElapsedTimeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.realAndElapsedTimeRadioButton.AutoSize = true;
            this.realAndElapsedTimeRadioButton.Location = new System.Drawing.Point(10, 68);
            this.realAndElapsedTimeRadioButton.Name = "realAndElapsedTimeRadioButton";
            this.realAndElapsedTimeRadioButton.TabIndex = 2;
            this.realAndElapsedTimeRadioButton.Text = "Both";
            this.realAndElapsedTimeRadioButton.UseVisualStyleBackColor = true;
            this.realAndElapsedTimeRadioButton.Click += new System.EventHandler(this.realAndElapsedTimeRadioButton_Click);
            // 
            // timeFilterGroupBox
            // 
            this.timeFilterGroupBox.Controls.Add(this.timeFilterSelectComboBox);
            this.timeFilterGroupBox.Controls.Add(this.timeFilterLbl);
            this.timeFilterGroupBox.Controls.Add(this.secondsTimeFilterEdit);
            this.timeFilterGroupBox.Controls.Add(this.timeFilterToleranceLbl);
            this.timeFilterGroupBox.Controls.Add(this.secondsTimeFilterToleranceEdit);
            this.timeFilterGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.timeFilterGroupBox.Location = new System.Drawing.Point(10, 150);
            this.timeFilterGroupBox.Name = "timeFilterGroupBox";
            this.timeFilterGroupBox.Size = new System.Drawing.Size(410, 90);
            this.timeFilterGroupBox.TabIndex = 2;
            this.timeFilterGroupBox.Text = "Time Filter";
            // 
            // timeFilterSelectComboBox
            // 
            this.timeFilterSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeFilterSelectComboBox.FormattingEnabled = true;
            this.timeFilterSelectComboBox.Location = new System.Drawing.Point(10, 24);
            this.timeFilterSelectComboBox.Name = "timeFilterSelectComboBox";
            this.timeFilterSelectComboBox.Size = new System.Drawing.Size(120, 21);
            this.timeFilterSelectComboBox.TabIndex = 0;
            this.timeFilterSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.timeFilterSelectComboBox_SelectedIndexChanged);
            // 
            // timeFilterLbl
            // 
            this.timeFilterLbl.BackColor = System.Drawing.Color.Transparent;
            this.timeFilterLbl.AutoSize = true;
            this.timeFilterLbl.Location = new System.Drawing.Point(150, 27);
            this.timeFilterLbl.Name = "timeFilterLbl";
            this.timeFilterLbl.TabIndex = 1;
            this.timeFilterLbl.Text = "Time Filter:";
            // 
            // secondsTimeFilterEdit
            // 
            this.secondsTimeFilterEdit.Location = new System.Drawing.Point(300, 24);
            this.secondsTimeFilterEdit.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.secondsTimeFilterEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.secondsTimeFilterEdit.Name = "secondsTimeFilterEdit";
            this.secondsTimeFilterEdit.Size = new System.Drawing.Size(100, 20);
            this.secondsTimeFilterEdit.TabIndex = 2;
            this.secondsTimeFilterEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.secondsTimeFilterEdit.ValueChanged += new System.EventHandler(this.secondsTimeFilterEdit_ValueChanged);
            // 
            // timeFilterToleranceLbl
            // 
            this.timeFilterToleranceLbl.BackColor = System.Drawing.Color.Transparent;
            this.timeFilterToleranceLbl.AutoSize = true;
            this.timeFilterToleranceLbl.Location = new System.Drawing.Point(150, 57);
            this.timeFilterToleranceLbl.Name = "timeFilterToleranceLbl";
            this.timeFilterToleranceLbl.TabIndex = 3;
            this.timeFilterToleranceLbl.Text = "Tolerance:";
            // 
            // secondsTimeFilterToleranceEdit
            // 
            this.secondsTimeFilterToleranceEdit.Location = new System.Drawing.Point(300, 54);
            this.secondsTimeFilterToleranceEdit.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.secondsTimeFilterToleranceEdit.Name = "secondsTimeFilterToleranceEdit";
            this.secondsTimeFilterToleranceEdit.Size = new System.Drawing.Size(100, 20);
            this.secondsTimeFilterToleranceEdit.TabIndex = 4;
            this.secondsTimeFilterToleranceEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.secondsTimeFilterToleranceEdit.ValueChanged += new System.EventHandler(this.secondsTimeFilterToleranceEdit_ValueChanged);
            // 
            // dataSmoothingCheckBox
            // 
            this.dataSmoothingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.dataSmoothingCheckBox.AutoSize = true;
            this.dataSmoothingCheckBox.Location = new System.Drawing.Point(20, 252);
            this.dataSmoothingCheckBox.Name = "dataSmoothingCheckBox";
            this.dataSmoothingCheckBox.TabIndex = 3;
            this.dataSmoothingCheckBox.Text = "Enable Data Smoothing";
            this.dataSmoothingCheckBox.UseVisualStyleBackColor = true;
            this.dataSmoothingCheckBox.Click += new System.EventHandler(this.dataSmoothingCheckBox_Click);
            // 
            // encodeDataFilesCheckBox
            // 
            this.encodeDataFilesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.encodeDataFilesCheckBox.AutoSize = true;
            this.encodeDataFilesCheckBox.Location = new System.Drawing.Point(20, 277);
            this.encodeDataFilesCheckBox.Name = "encodeDataFilesCheckBox";
            this.encodeDataFilesCheckBox.TabIndex = 4;
            this.encodeDataFilesCheckBox.Text = "Encode Data Files";
            this.encodeDataFilesCheckBox.UseVisualStyleBackColor = true;
            this.encodeDataFilesCheckBox.Click += new System.EventHandler(this.encodeDataFileCheckBox_Click);
            // 
            // decimalPlacesLbl
            // 
            this.decimalPlacesLbl.BackColor = System.Drawing.Color.Transparent;
            this.decimalPlacesLbl.AutoSize = true;
            this.decimalPlacesLbl.Location = new System.Drawing.Point(20, 310);
            this.decimalPlacesLbl.Name = "decimalPlacesLbl";
            this.decimalPlacesLbl.TabIndex = 5;
            this.decimalPlacesLbl.Text = "Decimal Places:";
            // 
            // decimalPlacesEdit
            // 
            this.decimalPlacesEdit.Location = new System.Drawing.Point(150, 308);
            this.decimalPlacesEdit.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.decimalPlacesEdit.Name = "decimalPlacesEdit";
            this.decimalPlacesEdit.Size = new System.Drawing.Size(60, 20);
            this.decimalPlacesEdit.TabIndex = 6;
            this.decimalPlacesEdit.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.decimalPlacesEdit.ValueChanged += new System.EventHandler(this.decimalPlacesEdit_ValueChanged);
            // 
            // pressureUnitsGroupBox
            // 
            this.pressureUnitsGroupBox.Controls.Add(this.pressureUnitsLbl);
            this.pressureUnitsGroupBox.Controls.Add(this.pressureUnitsComboBox);
            this.pressureUnitsGroupBox.Controls.Add(this.atmosphereLbl);
            this.pressureUnitsGroupBox.Controls.Add(this.atmosphereEdit);
            this.pressureUnitsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.pressureUnitsGroupBox.Location = new System.Drawing.Point(10, 20);
            this.pressureUnitsGroupBox.Name = "pressureUnitsGroupBox";
            this.pressureUnitsGroupBox.Size = new System.Drawing.Size(410, 90);
            this.pressureUnitsGroupBox.TabIndex = 0;
            this.pressureUnitsGroupBox.Text = "Pressure";
            // 
            // pressureUnitsLbl
            // 
            this.pressureUnitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureUnitsLbl.AutoSize = true;
            this.pressureUnitsLbl.Location = new System.Drawing.Point(10, 28);
            this.pressureUnitsLbl.Name = "pressureUnitsLbl";
            this.pressureUnitsLbl.TabIndex = 0;
            this.pressureUnitsLbl.Text = "Units:";
            // 
            // pressureUnitsComboBox
            // 
            this.pressureUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pressureUnitsComboBox.FormattingEnabled = true;
            this.pressureUnitsComboBox.Location = new System.Drawing.Point(110, 25);
            this.pressureUnitsComboBox.Name = "pressureUnitsComboBox";
            this.pressureUnitsComboBox.Size = new System.Drawing.Size(150, 21);
            this.pressureUnitsComboBox.TabIndex = 1;
            this.pressureUnitsComboBox.SelectionChangeCommitted += new System.EventHandler(this.pressureUnitsComboBox_SelectionChangeCommitted);
            // 
            // atmosphereLbl
            // 
            this.atmosphereLbl.BackColor = System.Drawing.Color.Transparent;
            this.atmosphereLbl.AutoSize = true;
            this.atmosphereLbl.Location = new System.Drawing.Point(10, 58);
            this.atmosphereLbl.Name = "atmosphereLbl";
            this.atmosphereLbl.TabIndex = 2;
            this.atmosphereLbl.Text = "Atmosphere:";
            // 
            // atmosphereEdit
            // 
            this.atmosphereEdit.DecimalPlaces = 3;
            this.atmosphereEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.atmosphereEdit.Location = new System.Drawing.Point(110, 55);
            this.atmosphereEdit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.atmosphereEdit.Name = "atmosphereEdit";
            this.atmosphereEdit.Size = new System.Drawing.Size(100, 20);
            this.atmosphereEdit.TabIndex = 3;
            this.atmosphereEdit.Value = new decimal(new int[] {
            147,
            0,
            0,
            65536});
            this.atmosphereEdit.Validated += new System.EventHandler(this.atmosphereEdit_Validated);
            this.atmosphereEdit.ValueChanged += new System.EventHandler(this.atmosphereEdit_ValueChanged);
            // 
            // temperatureUnitsGroupBox
            // 
            this.temperatureUnitsGroupBox.Controls.Add(this.temperatureUnitsLbl);
            this.temperatureUnitsGroupBox.Controls.Add(this.temperatureUnitsComboBox);
            this.temperatureUnitsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.temperatureUnitsGroupBox.Location = new System.Drawing.Point(10, 120);
            this.temperatureUnitsGroupBox.Name = "temperatureUnitsGroupBox";
            this.temperatureUnitsGroupBox.Size = new System.Drawing.Size(410, 60);
            this.temperatureUnitsGroupBox.TabIndex = 1;
            this.temperatureUnitsGroupBox.Text = "Temperature";
            // 
            // temperatureUnitsLbl
            // 
            this.temperatureUnitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureUnitsLbl.AutoSize = true;
            this.temperatureUnitsLbl.Location = new System.Drawing.Point(10, 28);
            this.temperatureUnitsLbl.Name = "temperatureUnitsLbl";
            this.temperatureUnitsLbl.TabIndex = 0;
            this.temperatureUnitsLbl.Text = "Units:";
            // 
            // temperatureUnitsComboBox
            // 
            this.temperatureUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.temperatureUnitsComboBox.FormattingEnabled = true;
            this.temperatureUnitsComboBox.Location = new System.Drawing.Point(110, 25);
            this.temperatureUnitsComboBox.Name = "temperatureUnitsComboBox";
            this.temperatureUnitsComboBox.Size = new System.Drawing.Size(150, 21);
            this.temperatureUnitsComboBox.TabIndex = 1;
            this.temperatureUnitsComboBox.SelectionChangeCommitted += new System.EventHandler(this.temperatureUnitsComboBox_SelectionChangeCommitted);
            // 
            // toolHistoryErrorToleranceGroupBox
            // 
            this.toolHistoryErrorToleranceGroupBox.Controls.Add(this.pressureErrorToleranceLbl);
            this.toolHistoryErrorToleranceGroupBox.Controls.Add(this.pressureErrorTolleranceEdit);
            this.toolHistoryErrorToleranceGroupBox.Controls.Add(this.temperatureErrorToleranceLbl);
            this.toolHistoryErrorToleranceGroupBox.Controls.Add(this.temperatureErrorTolleranceEdit);
            this.toolHistoryErrorToleranceGroupBox.Controls.Add(this.pressureCalculationFactorGroupBox);
            this.toolHistoryErrorToleranceGroupBox.Controls.Add(this.temperatureCalculationFactorGroupBox);
            this.toolHistoryErrorToleranceGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.toolHistoryErrorToleranceGroupBox.Location = new System.Drawing.Point(10, 20);
            this.toolHistoryErrorToleranceGroupBox.Name = "toolHistoryErrorToleranceGroupBox";
            this.toolHistoryErrorToleranceGroupBox.Size = new System.Drawing.Size(410, 150);
            this.toolHistoryErrorToleranceGroupBox.TabIndex = 0;
            this.toolHistoryErrorToleranceGroupBox.Text = "Tool History Error Tolerance";
            // 
            // pressureErrorToleranceLbl
            // 
            this.pressureErrorToleranceLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureErrorToleranceLbl.AutoSize = true;
            this.pressureErrorToleranceLbl.Location = new System.Drawing.Point(10, 28);
            this.pressureErrorToleranceLbl.Name = "pressureErrorToleranceLbl";
            this.pressureErrorToleranceLbl.TabIndex = 0;
            this.pressureErrorToleranceLbl.Text = "Pressure:";
            // 
            // pressureErrorTolleranceEdit
            // 
            this.pressureErrorTolleranceEdit.DecimalPlaces = 2;
            this.pressureErrorTolleranceEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.pressureErrorTolleranceEdit.Location = new System.Drawing.Point(110, 25);
            this.pressureErrorTolleranceEdit.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.pressureErrorTolleranceEdit.Name = "pressureErrorTolleranceEdit";
            this.pressureErrorTolleranceEdit.Size = new System.Drawing.Size(80, 20);
            this.pressureErrorTolleranceEdit.TabIndex = 1;
            this.pressureErrorTolleranceEdit.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.pressureErrorTolleranceEdit.ValueChanged += new System.EventHandler(this.pressureErrorTolleranceEdit_ValueChanged);
            // 
            // temperatureErrorToleranceLbl
            // 
            this.temperatureErrorToleranceLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureErrorToleranceLbl.AutoSize = true;
            this.temperatureErrorToleranceLbl.Location = new System.Drawing.Point(10, 88);
            this.temperatureErrorToleranceLbl.Name = "temperatureErrorToleranceLbl";
            this.temperatureErrorToleranceLbl.TabIndex = 2;
            this.temperatureErrorToleranceLbl.Text = "Temperature:";
            // 
            // temperatureErrorTolleranceEdit
            // 
            this.temperatureErrorTolleranceEdit.DecimalPlaces = 2;
            this.temperatureErrorTolleranceEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.temperatureErrorTolleranceEdit.Location = new System.Drawing.Point(110, 85);
            this.temperatureErrorTolleranceEdit.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.temperatureErrorTolleranceEdit.Name = "temperatureErrorTolleranceEdit";
            this.temperatureErrorTolleranceEdit.Size = new System.Drawing.Size(80, 20);
            this.temperatureErrorTolleranceEdit.TabIndex = 3;
            this.temperatureErrorTolleranceEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.temperatureErrorTolleranceEdit.ValueChanged += new System.EventHandler(this.temperatureErrorTolleranceEdit_ValueChanged);
            // 
            // pressureCalculationFactorGroupBox
            // 
            this.pressureCalculationFactorGroupBox.Controls.Add(this.pressureFullScalePercentRadioButton);
            this.pressureCalculationFactorGroupBox.Controls.Add(this.pressureAbsoluteValueRadioButton);
            this.pressureCalculationFactorGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.pressureCalculationFactorGroupBox.Location = new System.Drawing.Point(200, 12);
            this.pressureCalculationFactorGroupBox.Name = "pressureCalculationFactorGroupBox";
            this.pressureCalculationFactorGroupBox.Size = new System.Drawing.Size(200, 65);
            this.pressureCalculationFactorGroupBox.TabIndex = 4;
            this.pressureCalculationFactorGroupBox.Text = "Calculation Factor";
            // 
            // pressureFullScalePercentRadioButton
            // 
            this.pressureFullScalePercentRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.pressureFullScalePercentRadioButton.AutoSize = true;
            this.pressureFullScalePercentRadioButton.Location = new System.Drawing.Point(10, 18);
            this.pressureFullScalePercentRadioButton.Name = "pressureFullScalePercentRadioButton";
            this.pressureFullScalePercentRadioButton.TabIndex = 0;
            this.pressureFullScalePercentRadioButton.Text = "Full Scale %";
            this.pressureFullScalePercentRadioButton.UseVisualStyleBackColor = true;
            this.pressureFullScalePercentRadioButton.Click += new System.EventHandler(this.pressureFullScalePercentRadioButton_Click);
            // 
            // pressureAbsoluteValueRadioButton
            // 
            this.pressureAbsoluteValueRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.pressureAbsoluteValueRadioButton.AutoSize = true;
            this.pressureAbsoluteValueRadioButton.Location = new System.Drawing.Point(10, 40);
            this.pressureAbsoluteValueRadioButton.Name = "pressureAbsoluteValueRadioButton";
            this.pressureAbsoluteValueRadioButton.TabIndex = 1;
            this.pressureAbsoluteValueRadioButton.Text = "Absolute Value";
            this.pressureAbsoluteValueRadioButton.UseVisualStyleBackColor = true;
            this.pressureAbsoluteValueRadioButton.Click += new System.EventHandler(this.pressureAbsoluteValueRadioButton_Click);
            // 
            // temperatureCalculationFactorGroupBox
            // 
            this.temperatureCalculationFactorGroupBox.Controls.Add(this.temperatureFullScalePercentRadioButton);
            this.temperatureCalculationFactorGroupBox.Controls.Add(this.temperatureAbsoluteValueRadioButton);
            this.temperatureCalculationFactorGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.temperatureCalculationFactorGroupBox.Location = new System.Drawing.Point(200, 78);
            this.temperatureCalculationFactorGroupBox.Name = "temperatureCalculationFactorGroupBox";
            this.temperatureCalculationFactorGroupBox.Size = new System.Drawing.Size(200, 65);
            this.temperatureCalculationFactorGroupBox.TabIndex = 5;
            this.temperatureCalculationFactorGroupBox.Text = "Calculation Factor";
            // 
            // temperatureFullScalePercentRadioButton
            // 
            this.temperatureFullScalePercentRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.temperatureFullScalePercentRadioButton.AutoSize = true;
            this.temperatureFullScalePercentRadioButton.Location = new System.Drawing.Point(10, 18);
            this.temperatureFullScalePercentRadioButton.Name = "temperatureFullScalePercentRadioButton";
            this.temperatureFullScalePercentRadioButton.TabIndex = 0;
            this.temperatureFullScalePercentRadioButton.Text = "Full Scale %";
            this.temperatureFullScalePercentRadioButton.UseVisualStyleBackColor = true;
            this.temperatureFullScalePercentRadioButton.Click += new System.EventHandler(this.temperatureFullScalePercentRadioButton_Click);
            // 
            // temperatureAbsoluteValueRadioButton
            // 
            this.temperatureAbsoluteValueRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.temperatureAbsoluteValueRadioButton.AutoSize = true;
            this.temperatureAbsoluteValueRadioButton.Location = new System.Drawing.Point(10, 40);
            this.temperatureAbsoluteValueRadioButton.Name = "temperatureAbsoluteValueRadioButton";
            this.temperatureAbsoluteValueRadioButton.TabIndex = 1;
            this.temperatureAbsoluteValueRadioButton.Text = "Absolute Value";
            this.temperatureAbsoluteValueRadioButton.UseVisualStyleBackColor = true;
            this.temperatureAbsoluteValueRadioButton.Click += new System.EventHandler(this.temperatureAbsoluteValueRadioButton_Click);
            // 
            // calibrationExpiryLbl
            // 
            this.calibrationExpiryLbl.BackColor = System.Drawing.Color.Transparent;
            this.calibrationExpiryLbl.AutoSize = true;
            this.calibrationExpiryLbl.Location = new System.Drawing.Point(10, 187);
            this.calibrationExpiryLbl.Name = "calibrationExpiryLbl";
            this.calibrationExpiryLbl.TabIndex = 1;
            this.calibrationExpiryLbl.Text = "Calibration Expiry:";
            // 
            // calibrationExpiryEdit
            // 
            this.calibrationExpiryEdit.Location = new System.Drawing.Point(160, 185);
            this.calibrationExpiryEdit.Maximum = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.calibrationExpiryEdit.Name = "calibrationExpiryEdit";
            this.calibrationExpiryEdit.Size = new System.Drawing.Size(70, 20);
            this.calibrationExpiryEdit.TabIndex = 2;
            this.calibrationExpiryEdit.Value = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.calibrationExpiryEdit.ValueChanged += new System.EventHandler(this.calibrationExpiryEdit_ValueChanged);
            // 
            // daysLbl
            // 
            this.daysLbl.BackColor = System.Drawing.Color.Transparent;
            this.daysLbl.AutoSize = true;
            this.daysLbl.Location = new System.Drawing.Point(235, 187);
            this.daysLbl.Name = "daysLbl";
            this.daysLbl.TabIndex = 3;
            this.daysLbl.Text = "(Days)";
            // 
            // advancedCommunicationsCheckBox
            // 
            this.advancedCommunicationsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.advancedCommunicationsCheckBox.AutoSize = true;
            this.advancedCommunicationsCheckBox.Location = new System.Drawing.Point(10, 217);
            this.advancedCommunicationsCheckBox.Name = "advancedCommunicationsCheckBox";
            this.advancedCommunicationsCheckBox.TabIndex = 4;
            this.advancedCommunicationsCheckBox.Text = "Advanced Communications";
            this.advancedCommunicationsCheckBox.UseVisualStyleBackColor = true;
            this.advancedCommunicationsCheckBox.Click += new System.EventHandler(this.advancedCommunicationsCheckBox_Click);
            // 
            // backupBtn
            // 
            this.backupBtn.BackColor = System.Drawing.Color.Transparent;
            this.backupBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backupBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.backupBtn.ForeColor = System.Drawing.Color.Black;
            this.backupBtn.Location = new System.Drawing.Point(10, 250);
            this.backupBtn.Name = "backupBtn";
            this.backupBtn.Size = new System.Drawing.Size(100, 27);
            this.backupBtn.TabIndex = 5;
            this.backupBtn.Text = "Backup";
            this.backupBtn.UseVisualStyleBackColor = false;
            this.backupBtn.Click += new System.EventHandler(this.backupBtn_Click);
            this.backupBtn.MouseEnter += new System.EventHandler(this.backupBtn_MouseEnter);
            this.backupBtn.MouseLeave += new System.EventHandler(this.backupBtn_MouseLeave);
            // 
            // formatBtn
            // 
            this.formatBtn.BackColor = System.Drawing.Color.Transparent;
            this.formatBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.formatBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.formatBtn.ForeColor = System.Drawing.Color.Black;
            this.formatBtn.Location = new System.Drawing.Point(120, 250);
            this.formatBtn.Name = "formatBtn";
            this.formatBtn.Size = new System.Drawing.Size(100, 27);
            this.formatBtn.TabIndex = 6;
            this.formatBtn.Text = "Format";
            this.formatBtn.UseVisualStyleBackColor = false;
            this.formatBtn.Click += new System.EventHandler(this.formatBtn_Click);
            this.formatBtn.MouseEnter += new System.EventHandler(this.formatBtn_MouseEnter);
            this.formatBtn.MouseLeave += new System.EventHandler(this.formatBtn_MouseLeave);
            // 
            // userLevelLbl
            // 
            this.userLevelLbl.BackColor = System.Drawing.Color.Transparent;
            this.userLevelLbl.AutoSize = true;
            this.userLevelLbl.Location = new System.Drawing.Point(10, 28);
            this.userLevelLbl.Name = "userLevelLbl";
            this.userLevelLbl.TabIndex = 0;
            this.userLevelLbl.Text = "User Level:";
            // 
            // userLevelComboBox
            // 
            this.userLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userLevelComboBox.FormattingEnabled = true;
            this.userLevelComboBox.Location = new System.Drawing.Point(130, 25);
            this.userLevelComboBox.Name = "userLevelComboBox";
            this.userLevelComboBox.Size = new System.Drawing.Size(150, 21);
            this.userLevelComboBox.TabIndex = 1;
            this.userLevelComboBox.SelectionChangeCommitted += new System.EventHandler(this.userLevelComboBox_SelectionChangeCommitted);
            // 
            // accessFunctionsLbl
            // 
            this.accessFunctionsLbl.BackColor = System.Drawing.Color.Transparent;
            this.accessFunctionsLbl.AutoSize = true;
            this.accessFunctionsLbl.Location = new System.Drawing.Point(10, 60);
            this.accessFunctionsLbl.Name = "accessFunctionsLbl";
            this.accessFunctionsLbl.TabIndex = 2;
            this.accessFunctionsLbl.Text = "Access Functions:";
            // 
            // userAccessFunctionsCheckedListBox
            // 
            this.userAccessFunctionsCheckedListBox.CheckOnClick = true;
            this.userAccessFunctionsCheckedListBox.FormattingEnabled = true;
            this.userAccessFunctionsCheckedListBox.Location = new System.Drawing.Point(10, 80);
            this.userAccessFunctionsCheckedListBox.Name = "userAccessFunctionsCheckedListBox";
            this.userAccessFunctionsCheckedListBox.Size = new System.Drawing.Size(410, 274);
            this.userAccessFunctionsCheckedListBox.TabIndex = 3;
            this.userAccessFunctionsCheckedListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.userAccessFunctionsCheckedListBox_MouseUp);
            // 
            // themeLbl
            // 
            this.themeLbl.BackColor = System.Drawing.Color.Transparent;
            this.themeLbl.AutoSize = true;
            this.themeLbl.Location = new System.Drawing.Point(10, 28);
            this.themeLbl.Name = "themeLbl";
            this.themeLbl.TabIndex = 0;
            this.themeLbl.Text = "Theme:";
            // 
            // themeComboBox
            // 
            this.themeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.themeComboBox.FormattingEnabled = true;
            this.themeComboBox.Location = new System.Drawing.Point(130, 25);
            this.themeComboBox.Name = "themeComboBox";
            this.themeComboBox.Size = new System.Drawing.Size(200, 21);
            this.themeComboBox.TabIndex = 1;
            this.themeComboBox.SelectionChangeCommitted += new System.EventHandler(this.themeComboBox_SelectionChangeCommitted);
            // 
            // languageLbl
            // 
            this.languageLbl.BackColor = System.Drawing.Color.Transparent;
            this.languageLbl.AutoSize = true;
            this.languageLbl.Location = new System.Drawing.Point(10, 58);
            this.languageLbl.Name = "languageLbl";
            this.languageLbl.TabIndex = 2;
            this.languageLbl.Text = "Language:";
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Location = new System.Drawing.Point(130, 55);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(200, 21);
            this.languageComboBox.TabIndex = 3;
            this.languageComboBox.SelectionChangeCommitted += new System.EventHandler(this.languageComboBox_SelectionChangeCommitted);
            // 
            // toolBarStyleLbl
            // 
            this.toolBarStyleLbl.BackColor = System.Drawing.Color.Transparent;
            this.toolBarStyleLbl.AutoSize = true;
            this.toolBarStyleLbl.Location = new System.Drawing.Point(10, 88);
            this.toolBarStyleLbl.Name = "toolBarStyleLbl";
            this.toolBarStyleLbl.TabIndex = 4;
            this.toolBarStyleLbl.Text = "Toolbar Style:";
            // 
            // toolbarStyleComboBox
            // 
            this.toolbarStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolbarStyleComboBox.FormattingEnabled = true;
            this.toolbarStyleComboBox.Location = new System.Drawing.Point(130, 85);
            this.toolbarStyleComboBox.Name = "toolbarStyleComboBox";
            this.toolbarStyleComboBox.Size = new System.Drawing.Size(200, 21);
            this.toolbarStyleComboBox.TabIndex = 5;
            this.toolbarStyleComboBox.SelectionChangeCommitted += new System.EventHandler(this.toolbarStyleComboBox_SelectionChangeCommitted);
            // 
            // boldFontCheckBox
            // 
            this.boldFontCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.boldFontCheckBox.AutoSize = true;
            this.boldFontCheckBox.Location = new System.Drawing.Point(10, 120);
            this.boldFontCheckBox.Name = "boldFontCheckBox";
            this.boldFontCheckBox.TabIndex = 6;
            this.boldFontCheckBox.Text = "Bold Font";
            this.boldFontCheckBox.UseVisualStyleBackColor = true;
            this.boldFontCheckBox.Click += new System.EventHandler(this.boldFontCheckBox_Click);
            // 
            // expandToolbarCheckBox
            // 
            this.expandToolbarCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.expandToolbarCheckBox.AutoSize = true;
            this.expandToolbarCheckBox.Location = new System.Drawing.Point(10, 145);
            this.expandToolbarCheckBox.Name = "expandToolbarCheckBox";
            this.expandToolbarCheckBox.TabIndex = 7;
            this.expandToolbarCheckBox.Text = "Expand Toolbar";
            this.expandToolbarCheckBox.UseVisualStyleBackColor = true;
            this.expandToolbarCheckBox.Click += new System.EventHandler(this.expandToolbarCheckBox_Click);
            // 
            // displaySecondaryBarCheckBox
            // 
            this.displaySecondaryBarCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.displaySecondaryBarCheckBox.AutoSize = true;
            this.displaySecondaryBarCheckBox.Location = new System.Drawing.Point(10, 170);
            this.displaySecondaryBarCheckBox.Name = "displaySecondaryBarCheckBox";
            this.displaySecondaryBarCheckBox.TabIndex = 8;
            this.displaySecondaryBarCheckBox.Text = "Display Secondary Progress Bar";
            this.displaySecondaryBarCheckBox.UseVisualStyleBackColor = true;
            this.displaySecondaryBarCheckBox.Click += new System.EventHandler(this.displaySecondaryBarCheckBox_Click);
            // 
            // viewSelectCheckBox
            // 
            this.viewSelectCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.viewSelectCheckBox.AutoSize = true;
            this.viewSelectCheckBox.Location = new System.Drawing.Point(10, 195);
            this.viewSelectCheckBox.Name = "viewSelectCheckBox";
            this.viewSelectCheckBox.TabIndex = 9;
            this.viewSelectCheckBox.Text = "View Select Startup";
            this.viewSelectCheckBox.UseVisualStyleBackColor = true;
            // 
            // useCustomLogoCheckBox
            // 
            this.useCustomLogoCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.useCustomLogoCheckBox.AutoSize = true;
            this.useCustomLogoCheckBox.Location = new System.Drawing.Point(10, 220);
            this.useCustomLogoCheckBox.Name = "useCustomLogoCheckBox";
            this.useCustomLogoCheckBox.TabIndex = 10;
            this.useCustomLogoCheckBox.Text = "Use Custom Logo";
            this.useCustomLogoCheckBox.UseVisualStyleBackColor = true;
            this.useCustomLogoCheckBox.Click += new System.EventHandler(this.useCustomLogoCheckBox_Click);
            // 
            // customLogoPathTextBox
            // 
            this.customLogoPathTextBox.Location = new System.Drawing.Point(10, 250);
            this.customLogoPathTextBox.Name = "customLogoPathTextBox";
            this.customLogoPathTextBox.Size = new System.Drawing.Size(320, 20);
            this.customLogoPathTextBox.TabIndex = 11;
            // 
            // browseBtn
            // 
            this.browseBtn.BackColor = System.Drawing.Color.Transparent;
            this.browseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.browseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.browseBtn.ForeColor = System.Drawing.Color.Black;
            this.browseBtn.Location = new System.Drawing.Point(340, 247);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(80, 27);
            this.browseBtn.TabIndex = 12;
            this.browseBtn.Text = "Browse";
            this.browseBtn.UseVisualStyleBackColor = false;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            this.browseBtn.MouseEnter += new System.EventHandler(this.browseBtn_MouseEnter);
            this.browseBtn.MouseLeave += new System.EventHandler(this.browseBtn_MouseLeave);
            // 
            // deviceInfomationQuickPanelCheckBox
            // 
            this.deviceInfomationQuickPanelCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceInfomationQuickPanelCheckBox.AutoSize = true;
            this.deviceInfomationQuickPanelCheckBox.Location = new System.Drawing.Point(10, 20);
            this.deviceInfomationQuickPanelCheckBox.Name = "deviceInfomationQuickPanelCheckBox";
            this.deviceInfomationQuickPanelCheckBox.TabIndex = 0;
            this.deviceInfomationQuickPanelCheckBox.Text = "Device Information";
            this.deviceInfomationQuickPanelCheckBox.UseVisualStyleBackColor = true;
            this.deviceInfomationQuickPanelCheckBox.Click += new System.EventHandler(this.deviceInfomationQuickPanelCheckBox_Click);
            // 
            // memoryInfomationQuickPanelCheckBox
            // 
            this.memoryInfomationQuickPanelCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.memoryInfomationQuickPanelCheckBox.AutoSize = true;
            this.memoryInfomationQuickPanelCheckBox.Location = new System.Drawing.Point(10, 45);
            this.memoryInfomationQuickPanelCheckBox.Name = "memoryInfomationQuickPanelCheckBox";
            this.memoryInfomationQuickPanelCheckBox.TabIndex = 1;
            this.memoryInfomationQuickPanelCheckBox.Text = "Memory Information";
            this.memoryInfomationQuickPanelCheckBox.UseVisualStyleBackColor = true;
            this.memoryInfomationQuickPanelCheckBox.Click += new System.EventHandler(this.memoryInfomationQuickPanelCheckBox_Click);
            // 
            // dataSamplingQuickPanelCheckBox
            // 
            this.dataSamplingQuickPanelCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.dataSamplingQuickPanelCheckBox.AutoSize = true;
            this.dataSamplingQuickPanelCheckBox.Location = new System.Drawing.Point(220, 20);
            this.dataSamplingQuickPanelCheckBox.Name = "dataSamplingQuickPanelCheckBox";
            this.dataSamplingQuickPanelCheckBox.TabIndex = 2;
            this.dataSamplingQuickPanelCheckBox.Text = "Data Sampling";
            this.dataSamplingQuickPanelCheckBox.UseVisualStyleBackColor = true;
            this.dataSamplingQuickPanelCheckBox.Click += new System.EventHandler(this.dataSamplingQuickPanelCheckBox_Click);
            // 
            // calibrationsQuickPanelCheckBox
            // 
            this.calibrationsQuickPanelCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.calibrationsQuickPanelCheckBox.AutoSize = true;
            this.calibrationsQuickPanelCheckBox.Location = new System.Drawing.Point(220, 45);
            this.calibrationsQuickPanelCheckBox.Name = "calibrationsQuickPanelCheckBox";
            this.calibrationsQuickPanelCheckBox.TabIndex = 3;
            this.calibrationsQuickPanelCheckBox.Text = "Calibrations";
            this.calibrationsQuickPanelCheckBox.UseVisualStyleBackColor = true;
            this.calibrationsQuickPanelCheckBox.Click += new System.EventHandler(this.calibrationsQuickPanelCheckBox_Click);
            // 
            // deviceInformationGroupBox
            // 
            this.deviceInformationGroupBox.Controls.Add(this.serialNumberCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.toolTypeCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.boardTypeCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.calibrationDateCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.pressureRatingCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.temperatureRatingCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.memoryModeCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.housingMaterialCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.transducerMaterialCheckBox);
            this.deviceInformationGroupBox.Controls.Add(this.firmwareDateCheckBox);
            this.deviceInformationGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceInformationGroupBox.Location = new System.Drawing.Point(10, 72);
            this.deviceInformationGroupBox.Name = "deviceInformationGroupBox";
            this.deviceInformationGroupBox.Size = new System.Drawing.Size(200, 280);
            this.deviceInformationGroupBox.TabIndex = 4;
            this.deviceInformationGroupBox.Text = "Device Information";
            // 
            // serialNumberCheckBox
            // 
            this.serialNumberCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberCheckBox.AutoSize = true;
            this.serialNumberCheckBox.Location = new System.Drawing.Point(10, 20);
            this.serialNumberCheckBox.Name = "serialNumberCheckBox";
            this.serialNumberCheckBox.TabIndex = 0;
            this.serialNumberCheckBox.Text = "Serial Number";
            this.serialNumberCheckBox.UseVisualStyleBackColor = true;
            this.serialNumberCheckBox.Click += new System.EventHandler(this.serialNumberCheckBox_Click);
            // 
            // toolTypeCheckBox
            // 
            this.toolTypeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.toolTypeCheckBox.AutoSize = true;
            this.toolTypeCheckBox.Location = new System.Drawing.Point(10, 45);
            this.toolTypeCheckBox.Name = "toolTypeCheckBox";
            this.toolTypeCheckBox.TabIndex = 1;
            this.toolTypeCheckBox.Text = "Tool Type";
            this.toolTypeCheckBox.UseVisualStyleBackColor = true;
            this.toolTypeCheckBox.Click += new System.EventHandler(this.toolTypeCheckBox_Click);
            // 
            // boardTypeCheckBox
            // 
            this.boardTypeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.boardTypeCheckBox.AutoSize = true;
            this.boardTypeCheckBox.Location = new System.Drawing.Point(10, 70);
            this.boardTypeCheckBox.Name = "boardTypeCheckBox";
            this.boardTypeCheckBox.TabIndex = 2;
            this.boardTypeCheckBox.Text = "Board Type";
            this.boardTypeCheckBox.UseVisualStyleBackColor = true;
            this.boardTypeCheckBox.Click += new System.EventHandler(this.boardTypeCheckBox_Click);
            // 
            // calibrationDateCheckBox
            // 
            this.calibrationDateCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.calibrationDateCheckBox.AutoSize = true;
            this.calibrationDateCheckBox.Location = new System.Drawing.Point(10, 95);
            this.calibrationDateCheckBox.Name = "calibrationDateCheckBox";
            this.calibrationDateCheckBox.TabIndex = 3;
            this.calibrationDateCheckBox.Text = "Calibration Date";
            this.calibrationDateCheckBox.UseVisualStyleBackColor = true;
            this.calibrationDateCheckBox.Click += new System.EventHandler(this.calibrationDateCheckBox_Click);
            // 
            // pressureRatingCheckBox
            // 
            this.pressureRatingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.pressureRatingCheckBox.AutoSize = true;
            this.pressureRatingCheckBox.Location = new System.Drawing.Point(10, 120);
            this.pressureRatingCheckBox.Name = "pressureRatingCheckBox";
            this.pressureRatingCheckBox.TabIndex = 4;
            this.pressureRatingCheckBox.Text = "Pressure Rating";
            this.pressureRatingCheckBox.UseVisualStyleBackColor = true;
            this.pressureRatingCheckBox.Click += new System.EventHandler(this.pressureRatingCheckBox_Click);
            // 
            // temperatureRatingCheckBox
            // 
            this.temperatureRatingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.temperatureRatingCheckBox.AutoSize = true;
            this.temperatureRatingCheckBox.Location = new System.Drawing.Point(10, 145);
            this.temperatureRatingCheckBox.Name = "temperatureRatingCheckBox";
            this.temperatureRatingCheckBox.TabIndex = 5;
            this.temperatureRatingCheckBox.Text = "Temperature Rating";
            this.temperatureRatingCheckBox.UseVisualStyleBackColor = true;
            this.temperatureRatingCheckBox.Click += new System.EventHandler(this.temperatureRatingCheckBox_Click);
            // 
            // memoryModeCheckBox
            // 
            this.memoryModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.memoryModeCheckBox.AutoSize = true;
            this.memoryModeCheckBox.Location = new System.Drawing.Point(10, 170);
            this.memoryModeCheckBox.Name = "memoryModeCheckBox";
            this.memoryModeCheckBox.TabIndex = 6;
            this.memoryModeCheckBox.Text = "Memory Mode";
            this.memoryModeCheckBox.UseVisualStyleBackColor = true;
            this.memoryModeCheckBox.Click += new System.EventHandler(this.memoryModeCheckBox_Click);
            // 
            // housingMaterialCheckBox
            // 
            this.housingMaterialCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.housingMaterialCheckBox.AutoSize = true;
            this.housingMaterialCheckBox.Location = new System.Drawing.Point(10, 195);
            this.housingMaterialCheckBox.Name = "housingMaterialCheckBox";
            this.housingMaterialCheckBox.TabIndex = 7;
            this.housingMaterialCheckBox.Text = "Housing Material";
            this.housingMaterialCheckBox.UseVisualStyleBackColor = true;
            this.housingMaterialCheckBox.Click += new System.EventHandler(this.housingMaterialCheckBox_Click);
            // 
            // transducerMaterialCheckBox
            // 
            this.transducerMaterialCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.transducerMaterialCheckBox.AutoSize = true;
            this.transducerMaterialCheckBox.Location = new System.Drawing.Point(10, 220);
            this.transducerMaterialCheckBox.Name = "transducerMaterialCheckBox";
            this.transducerMaterialCheckBox.TabIndex = 8;
            this.transducerMaterialCheckBox.Text = "Transducer Material";
            this.transducerMaterialCheckBox.UseVisualStyleBackColor = true;
            this.transducerMaterialCheckBox.Click += new System.EventHandler(this.transducerMaterialCheckBox_Click);
            // 
            // firmwareDateCheckBox
            // 
            this.firmwareDateCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.firmwareDateCheckBox.AutoSize = true;
            this.firmwareDateCheckBox.Location = new System.Drawing.Point(10, 245);
            this.firmwareDateCheckBox.Name = "firmwareDateCheckBox";
            this.firmwareDateCheckBox.TabIndex = 9;
            this.firmwareDateCheckBox.Text = "Firmware Date";
            this.firmwareDateCheckBox.UseVisualStyleBackColor = true;
            this.firmwareDateCheckBox.Click += new System.EventHandler(this.firmwareDateCheckBox_Click);
            // 
            // dataSamplingGroupBox
            // 
            this.dataSamplingGroupBox.Controls.Add(this.elapsedTimeCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.deviceRunTimeCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.rawPressureCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.rawTemperatureCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.realPressureCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.realTemperatureCheckBox);
            this.dataSamplingGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.dataSamplingGroupBox.Location = new System.Drawing.Point(220, 72);
            this.dataSamplingGroupBox.Name = "dataSamplingGroupBox";
            this.dataSamplingGroupBox.Size = new System.Drawing.Size(200, 180);
            this.dataSamplingGroupBox.TabIndex = 5;
            this.dataSamplingGroupBox.Text = "Data Sampling";
            // 
            // elapsedTimeCheckBox
            // 
            this.elapsedTimeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.elapsedTimeCheckBox.AutoSize = true;
            this.elapsedTimeCheckBox.Location = new System.Drawing.Point(10, 20);
            this.elapsedTimeCheckBox.Name = "elapsedTimeCheckBox";
            this.elapsedTimeCheckBox.TabIndex = 0;
            this.elapsedTimeCheckBox.Text = "Elapsed Time";
            this.elapsedTimeCheckBox.UseVisualStyleBackColor = true;
            this.elapsedTimeCheckBox.Click += new System.EventHandler(this.elapsedTimeCheckBox_Click);
            // 
            // deviceRunTimeCheckBox
            // 
            this.deviceRunTimeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceRunTimeCheckBox.AutoSize = true;
            this.deviceRunTimeCheckBox.Location = new System.Drawing.Point(10, 45);
            this.deviceRunTimeCheckBox.Name = "deviceRunTimeCheckBox";
            this.deviceRunTimeCheckBox.TabIndex = 1;
            this.deviceRunTimeCheckBox.Text = "Device Run Time";
            this.deviceRunTimeCheckBox.UseVisualStyleBackColor = true;
            this.deviceRunTimeCheckBox.Click += new System.EventHandler(this.deviceRunTimeCheckBox_Click);
            // 
            // rawPressureCheckBox
            // 
            this.rawPressureCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.rawPressureCheckBox.AutoSize = true;
            this.rawPressureCheckBox.Location = new System.Drawing.Point(10, 70);
            this.rawPressureCheckBox.Name = "rawPressureCheckBox";
            this.rawPressureCheckBox.TabIndex = 2;
            this.rawPressureCheckBox.Text = "Raw Pressure";
            this.rawPressureCheckBox.UseVisualStyleBackColor = true;
            this.rawPressureCheckBox.Click += new System.EventHandler(this.rawPressureCheckBox_Click);
            // 
            // rawTemperatureCheckBox
            // 
            this.rawTemperatureCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.rawTemperatureCheckBox.AutoSize = true;
            this.rawTemperatureCheckBox.Location = new System.Drawing.Point(10, 95);
            this.rawTemperatureCheckBox.Name = "rawTemperatureCheckBox";
            this.rawTemperatureCheckBox.TabIndex = 3;
            this.rawTemperatureCheckBox.Text = "Raw Temperature";
            this.rawTemperatureCheckBox.UseVisualStyleBackColor = true;
            this.rawTemperatureCheckBox.Click += new System.EventHandler(this.rawTemperatureCheckBox_Click);
            // 
            // realPressureCheckBox
            // 
            this.realPressureCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.realPressureCheckBox.AutoSize = true;
            this.realPressureCheckBox.Location = new System.Drawing.Point(10, 120);
            this.realPressureCheckBox.Name = "realPressureCheckBox";
            this.realPressureCheckBox.TabIndex = 4;
            this.realPressureCheckBox.Text = "Real Pressure";
            this.realPressureCheckBox.UseVisualStyleBackColor = true;
            this.realPressureCheckBox.Click += new System.EventHandler(this.realPressureCheckBox_Click);
            // 
            // realTemperatureCheckBox
            // 
            this.realTemperatureCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.realTemperatureCheckBox.AutoSize = true;
            this.realTemperatureCheckBox.Location = new System.Drawing.Point(10, 145);
            this.realTemperatureCheckBox.Name = "realTemperatureCheckBox";
            this.realTemperatureCheckBox.TabIndex = 5;
            this.realTemperatureCheckBox.Text = "Real Temperature";
            this.realTemperatureCheckBox.UseVisualStyleBackColor = true;
            this.realTemperatureCheckBox.Click += new System.EventHandler(this.realTemperatureCheckBox_Click);
            // 
            // deviceInformationStartupCheckBox
            // 
            this.deviceInformationStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceInformationStartupCheckBox.AutoSize = true;
            this.deviceInformationStartupCheckBox.Location = new System.Drawing.Point(10, 25);
            this.deviceInformationStartupCheckBox.Name = "deviceInformationStartupCheckBox";
            this.deviceInformationStartupCheckBox.TabIndex = 0;
            this.deviceInformationStartupCheckBox.Text = "Device Information";
            this.deviceInformationStartupCheckBox.UseVisualStyleBackColor = true;
            this.deviceInformationStartupCheckBox.Click += new System.EventHandler(this.deviceInformationStartupCheckBox_Click);
            // 
            // downloadStartupCheckBox
            // 
            this.downloadStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.downloadStartupCheckBox.AutoSize = true;
            this.downloadStartupCheckBox.Location = new System.Drawing.Point(10, 50);
            this.downloadStartupCheckBox.Name = "downloadStartupCheckBox";
            this.downloadStartupCheckBox.TabIndex = 1;
            this.downloadStartupCheckBox.Text = "Download";
            this.downloadStartupCheckBox.UseVisualStyleBackColor = true;
            this.downloadStartupCheckBox.Click += new System.EventHandler(this.downloadStartupCheckBox_Click);
            // 
            // programStartupCheckBox
            // 
            this.programStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.programStartupCheckBox.AutoSize = true;
            this.programStartupCheckBox.Location = new System.Drawing.Point(10, 75);
            this.programStartupCheckBox.Name = "programStartupCheckBox";
            this.programStartupCheckBox.TabIndex = 2;
            this.programStartupCheckBox.Text = "Program Information";
            this.programStartupCheckBox.UseVisualStyleBackColor = true;
            this.programStartupCheckBox.Click += new System.EventHandler(this.programStartupCheckBox_Click);
            // 
            // calibrationsStartupCheckBox
            // 
            this.calibrationsStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.calibrationsStartupCheckBox.AutoSize = true;
            this.calibrationsStartupCheckBox.Location = new System.Drawing.Point(10, 100);
            this.calibrationsStartupCheckBox.Name = "calibrationsStartupCheckBox";
            this.calibrationsStartupCheckBox.TabIndex = 3;
            this.calibrationsStartupCheckBox.Text = "Calibrations";
            this.calibrationsStartupCheckBox.UseVisualStyleBackColor = true;
            this.calibrationsStartupCheckBox.Click += new System.EventHandler(this.calibrationsStartupCheckBox_Click);
            // 
            // samplingStartupCheckBox
            // 
            this.samplingStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.samplingStartupCheckBox.AutoSize = true;
            this.samplingStartupCheckBox.Location = new System.Drawing.Point(10, 125);
            this.samplingStartupCheckBox.Name = "samplingStartupCheckBox";
            this.samplingStartupCheckBox.TabIndex = 4;
            this.samplingStartupCheckBox.Text = "Sampling";
            this.samplingStartupCheckBox.UseVisualStyleBackColor = true;
            this.samplingStartupCheckBox.Click += new System.EventHandler(this.samplingStartupCheckBox_Click);
            // 
            // graphStartupCheckBox
            // 
            this.graphStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.graphStartupCheckBox.AutoSize = true;
            this.graphStartupCheckBox.Location = new System.Drawing.Point(10, 150);
            this.graphStartupCheckBox.Name = "graphStartupCheckBox";
            this.graphStartupCheckBox.TabIndex = 5;
            this.graphStartupCheckBox.Text = "Graph";
            this.graphStartupCheckBox.UseVisualStyleBackColor = true;
            this.graphStartupCheckBox.Click += new System.EventHandler(this.graphStartupCheckBox_Click);
            // 
            // diagnosticsStartupCheckBox
            // 
            this.diagnosticsStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.diagnosticsStartupCheckBox.AutoSize = true;
            this.diagnosticsStartupCheckBox.Location = new System.Drawing.Point(220, 25);
            this.diagnosticsStartupCheckBox.Name = "diagnosticsStartupCheckBox";
            this.diagnosticsStartupCheckBox.TabIndex = 6;
            this.diagnosticsStartupCheckBox.Text = "Diagnostics";
            this.diagnosticsStartupCheckBox.UseVisualStyleBackColor = true;
            this.diagnosticsStartupCheckBox.Click += new System.EventHandler(this.diagnosticsStartupCheckBox_Click);
            // 
            // toolHistoryStartupCheckBox
            // 
            this.toolHistoryStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.toolHistoryStartupCheckBox.AutoSize = true;
            this.toolHistoryStartupCheckBox.Location = new System.Drawing.Point(220, 50);
            this.toolHistoryStartupCheckBox.Name = "toolHistoryStartupCheckBox";
            this.toolHistoryStartupCheckBox.TabIndex = 7;
            this.toolHistoryStartupCheckBox.Text = "Tool History";
            this.toolHistoryStartupCheckBox.UseVisualStyleBackColor = true;
            this.toolHistoryStartupCheckBox.Click += new System.EventHandler(this.toolHistoryStartupCheckBox_Click);
            // 
            // debugStartupCheckBox
            // 
            this.debugStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.debugStartupCheckBox.AutoSize = true;
            this.debugStartupCheckBox.Location = new System.Drawing.Point(220, 75);
            this.debugStartupCheckBox.Name = "debugStartupCheckBox";
            this.debugStartupCheckBox.TabIndex = 8;
            this.debugStartupCheckBox.Text = "Debug";
            this.debugStartupCheckBox.UseVisualStyleBackColor = true;
            this.debugStartupCheckBox.Click += new System.EventHandler(this.debugStartupCheckBox_Click);
            // 
            // batteryCalculatorStartupCheckBox
            // 
            this.batteryCalculatorStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.batteryCalculatorStartupCheckBox.AutoSize = true;
            this.batteryCalculatorStartupCheckBox.Location = new System.Drawing.Point(220, 100);
            this.batteryCalculatorStartupCheckBox.Name = "batteryCalculatorStartupCheckBox";
            this.batteryCalculatorStartupCheckBox.TabIndex = 9;
            this.batteryCalculatorStartupCheckBox.Text = "Battery Estimator";
            this.batteryCalculatorStartupCheckBox.UseVisualStyleBackColor = true;
            this.batteryCalculatorStartupCheckBox.Click += new System.EventHandler(this.batteryCalculatorStartupCheckBox_Click);
            // 
            // unitConverterStartupCheckBox
            // 
            this.unitConverterStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.unitConverterStartupCheckBox.AutoSize = true;
            this.unitConverterStartupCheckBox.Location = new System.Drawing.Point(220, 125);
            this.unitConverterStartupCheckBox.Name = "unitConverterStartupCheckBox";
            this.unitConverterStartupCheckBox.TabIndex = 10;
            this.unitConverterStartupCheckBox.Text = "Unit Converter";
            this.unitConverterStartupCheckBox.UseVisualStyleBackColor = true;
            this.unitConverterStartupCheckBox.Click += new System.EventHandler(this.unitConverterStartupCheckBox_Click);
            // 
            // settingsStartupCheckBox
            // 
            this.settingsStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.settingsStartupCheckBox.AutoSize = true;
            this.settingsStartupCheckBox.Location = new System.Drawing.Point(220, 150);
            this.settingsStartupCheckBox.Name = "settingsStartupCheckBox";
            this.settingsStartupCheckBox.TabIndex = 11;
            this.settingsStartupCheckBox.Text = "Preferences";
            this.settingsStartupCheckBox.UseVisualStyleBackColor = true;
            this.settingsStartupCheckBox.Click += new System.EventHandler(this.settingsStartupCheckBox_Click);
            // 
            // communicationWindowCheckBox
            // 
            this.communicationWindowCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.communicationWindowCheckBox.AutoSize = true;
            this.communicationWindowCheckBox.Location = new System.Drawing.Point(10, 25);
            this.communicationWindowCheckBox.Name = "communicationWindowCheckBox";
            this.communicationWindowCheckBox.TabIndex = 0;
            this.communicationWindowCheckBox.Text = "Communication Window";
            this.communicationWindowCheckBox.UseVisualStyleBackColor = true;
            this.communicationWindowCheckBox.Click += new System.EventHandler(this.debugWindowCheckBox_Click);
            // 
            // showJobLocationCheckBox
            // 
            this.showJobLocationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.showJobLocationCheckBox.AutoSize = true;
            this.showJobLocationCheckBox.Location = new System.Drawing.Point(10, 50);
            this.showJobLocationCheckBox.Name = "showJobLocationCheckBox";
            this.showJobLocationCheckBox.TabIndex = 1;
            this.showJobLocationCheckBox.Text = "Show Job Memory Location";
            this.showJobLocationCheckBox.UseVisualStyleBackColor = true;
            this.showJobLocationCheckBox.Click += new System.EventHandler(this.showJobLocationCheckBox_Click);
            // 
            // writeToolHistoryCheckBox
            // 
            this.writeToolHistoryCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.writeToolHistoryCheckBox.AutoSize = true;
            this.writeToolHistoryCheckBox.Location = new System.Drawing.Point(10, 75);
            this.writeToolHistoryCheckBox.Name = "writeToolHistoryCheckBox";
            this.writeToolHistoryCheckBox.TabIndex = 2;
            this.writeToolHistoryCheckBox.Text = "Record Keeping";
            this.writeToolHistoryCheckBox.UseVisualStyleBackColor = true;
            this.writeToolHistoryCheckBox.Click += new System.EventHandler(this.writeToolHistoryCheckBox_Click);
            // 
            // deviceVerificationCheckBox
            // 
            this.deviceVerificationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceVerificationCheckBox.AutoSize = true;
            this.deviceVerificationCheckBox.Location = new System.Drawing.Point(10, 100);
            this.deviceVerificationCheckBox.Name = "deviceVerificationCheckBox";
            this.deviceVerificationCheckBox.TabIndex = 3;
            this.deviceVerificationCheckBox.Text = "Enable Device Verification";
            this.deviceVerificationCheckBox.UseVisualStyleBackColor = true;
            this.deviceVerificationCheckBox.Click += new System.EventHandler(this.deviceVerificationCheckBox_Click);
            // 
            // testBtn
            // 
            this.testBtn.BackColor = System.Drawing.Color.Transparent;
            this.testBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.testBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.testBtn.ForeColor = System.Drawing.Color.Black;
            this.testBtn.Location = new System.Drawing.Point(10, 135);
            this.testBtn.Name = "testBtn";
            this.testBtn.Size = new System.Drawing.Size(100, 27);
            this.testBtn.TabIndex = 4;
            this.testBtn.Text = "Test";
            this.testBtn.UseVisualStyleBackColor = false;
            this.testBtn.Click += new System.EventHandler(this.testBtn_Click);
            // 
            // settingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(613, 400);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.defaultsBtn);
            this.Controls.Add(this.exportSettingsBtn);
            this.Controls.Add(this.importSettingsBtn);
            this.Controls.Add(this.settingslistBox);
            this.Controls.Add(this.filePanel);
            this.Controls.Add(this.unitsPanel);
            this.Controls.Add(this.advancedPanel);
            this.Controls.Add(this.userAccessPanel);
            this.Controls.Add(this.appearancePanel);
            this.Controls.Add(this.quickPanelsPanel);
            this.Controls.Add(this.startUpWindowsPanel);
            this.Controls.Add(this.debugPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Preferences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settingsForm_FormClosing);
            this.Load += new System.EventHandler(this.settingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.secondsTimeFilterEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondsTimeFilterToleranceEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPlacesEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atmosphereEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureErrorTolleranceEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureErrorTolleranceEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationExpiryEdit)).EndInit();
            this.filePanel.ResumeLayout(false);
            this.fileGroupBox.ResumeLayout(false);
            this.fileGroupBox.PerformLayout();
            this.unitsPanel.ResumeLayout(false);
            this.unitsGroupBox.ResumeLayout(false);
            this.unitsGroupBox.PerformLayout();
            this.advancedPanel.ResumeLayout(false);
            this.advancedGroupBox.ResumeLayout(false);
            this.advancedGroupBox.PerformLayout();
            this.userAccessPanel.ResumeLayout(false);
            this.userAccessGroupBox.ResumeLayout(false);
            this.userAccessGroupBox.PerformLayout();
            this.appearancePanel.ResumeLayout(false);
            this.appearanceGroupBox.ResumeLayout(false);
            this.appearanceGroupBox.PerformLayout();
            this.quickPanelsPanel.ResumeLayout(false);
            this.quickPanelsGroupBox.ResumeLayout(false);
            this.quickPanelsGroupBox.PerformLayout();
            this.startUpWindowsPanel.ResumeLayout(false);
            this.startupWindowsGroupBox.ResumeLayout(false);
            this.startupWindowsGroupBox.PerformLayout();
            this.debugPanel.ResumeLayout(false);
            this.debugGroupBox.ResumeLayout(false);
            this.debugGroupBox.PerformLayout();
            this.fileFormatgroupBox.ResumeLayout(false);
            this.fileFormatgroupBox.PerformLayout();
            this.timeFormatGroupBox.ResumeLayout(false);
            this.timeFormatGroupBox.PerformLayout();
            this.timeFilterGroupBox.ResumeLayout(false);
            this.timeFilterGroupBox.PerformLayout();
            this.pressureUnitsGroupBox.ResumeLayout(false);
            this.pressureUnitsGroupBox.PerformLayout();
            this.temperatureUnitsGroupBox.ResumeLayout(false);
            this.temperatureUnitsGroupBox.PerformLayout();
            this.toolHistoryErrorToleranceGroupBox.ResumeLayout(false);
            this.toolHistoryErrorToleranceGroupBox.PerformLayout();
            this.pressureCalculationFactorGroupBox.ResumeLayout(false);
            this.pressureCalculationFactorGroupBox.PerformLayout();
            this.temperatureCalculationFactorGroupBox.ResumeLayout(false);
            this.temperatureCalculationFactorGroupBox.PerformLayout();
            this.deviceInformationGroupBox.ResumeLayout(false);
            this.deviceInformationGroupBox.PerformLayout();
            this.dataSamplingGroupBox.ResumeLayout(false);
            this.dataSamplingGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
