using System;

namespace Gateway
{
    partial class settingsForm
    {
        private void setDataSamplingQuickPanelCheckBoxCheckedState(bool enabled) {
            if (this.dataSamplingQuickPanelCheckBox.InvokeRequired) {
                this.dataSamplingQuickPanelCheckBox.Invoke(new Action<bool>(setDataSamplingQuickPanelCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            this.dataSamplingQuickPanelCheckBox.Checked = enabled;
        }

        private bool getDataSamplingQuickPanelCheckBoxCheckedState()
        {
            if (this.dataSamplingQuickPanelCheckBox.InvokeRequired)
            {
                return (bool)this.dataSamplingQuickPanelCheckBox.Invoke(new Func<bool>(getDataSamplingQuickPanelCheckBoxCheckedState));
            }
            return this.dataSamplingQuickPanelCheckBox.Checked;
        }

        private void setCalibrationsQuickPanelCheckBoxCheckedState(bool enabled) {
            if (this.calibrationsQuickPanelCheckBox.InvokeRequired) {
                this.calibrationsQuickPanelCheckBox.Invoke(new Action<bool>(setCalibrationsQuickPanelCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            this.calibrationsQuickPanelCheckBox.Checked = enabled;
        }

        private bool getCalibrationsQuickPanelCheckBoxCheckedState()
        {
            if (this.calibrationsQuickPanelCheckBox.InvokeRequired)
            {
                return (bool)this.calibrationsQuickPanelCheckBox.Invoke(new Func<bool>(getCalibrationsQuickPanelCheckBoxCheckedState));
            }
            return this.calibrationsQuickPanelCheckBox.Checked;
        }

        private void setAdvancedCommunicationsCheckBoxCheckedState(bool enabled)
        {
            if (this.advancedCommunicationsCheckBox.InvokeRequired)
            {
                this.advancedCommunicationsCheckBox.Invoke(new Action<bool>(setAdvancedCommunicationsCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            this.advancedCommunicationsCheckBox.Checked = enabled;
        }

        private bool getAdvancedCommunicationsCheckBoxCheckedState()
        {
            if (this.advancedCommunicationsCheckBox.InvokeRequired)
            {
                return (bool)this.advancedCommunicationsCheckBox.Invoke(new Func<bool>(getAdvancedCommunicationsCheckBoxCheckedState));
            }
            return this.advancedCommunicationsCheckBox.Checked;
        }

        private void setSerialNumberCheckBoxCheckedState(bool enabled)
        {
            if (serialNumberCheckBox.InvokeRequired)
            {
                serialNumberCheckBox.Invoke(new Action<bool>(setSerialNumberCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            serialNumberCheckBox.Checked = enabled;
        }

        private bool getSerialNumberCheckBoxCheckedState() {
            if (serialNumberCheckBox.InvokeRequired) {
                return (bool)serialNumberCheckBox.Invoke(new Func<bool>(getSerialNumberCheckBoxCheckedState));
            }
            return serialNumberCheckBox.Checked;
        }

        private void setToolTypeCheckBoxCheckedState(bool enabled) {
            if (toolTypeCheckBox.InvokeRequired) {
                toolTypeCheckBox.Invoke(new Action<bool>(setToolTypeCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            toolTypeCheckBox.Checked = enabled;
        }

        private bool getToolTypeCheckBoxCheckedState() {
            if (toolTypeCheckBox.InvokeRequired) {
                return (bool)toolTypeCheckBox.Invoke(new Func<bool>(getToolTypeCheckBoxCheckedState));
            }
            return toolTypeCheckBox.Checked;
        }

        private void setBoardTypeCheckBoxCheckedState(bool enabled) {
            if (boardTypeCheckBox.InvokeRequired) {
                boardTypeCheckBox.Invoke(new Action<bool>(setBoardTypeCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            boardTypeCheckBox.Checked = enabled;
        }

        private bool getBoardTypeCheckBoxCheckedState() {
            if (boardTypeCheckBox.InvokeRequired) {
                return (bool)boardTypeCheckBox.Invoke(new Func<bool>(getBoardTypeCheckBoxCheckedState));
            }
            return boardTypeCheckBox.Checked;
        }

        private void setCalibrationDateCheckBoxCheckedState(bool enabled) {
            if (calibrationDateCheckBox.InvokeRequired) {
                calibrationDateCheckBox.Invoke(new Action<bool>(setCalibrationDateCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            calibrationDateCheckBox.Checked = enabled;
        }

        private bool getCalibrationDateCheckBoxCheckedState() {
            if (calibrationDateCheckBox.InvokeRequired) {
                return (bool)calibrationDateCheckBox.Invoke(new Func<bool>(getCalibrationDateCheckBoxCheckedState));
            }
            return calibrationDateCheckBox.Checked;
        }

        private void setPressureRatingCheckBoxCheckedState(bool enabled) {
            if (pressureRatingCheckBox.InvokeRequired) {
                pressureRatingCheckBox.Invoke(new Action<bool>(setPressureRatingCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            pressureRatingCheckBox.Checked = enabled;
        }

        private bool getPressureRatingCheckBoxCheckedState() {
            if (pressureRatingCheckBox.InvokeRequired) {
                return (bool)pressureRatingCheckBox.Invoke(new Func<bool>(getPressureRatingCheckBoxCheckedState));
            }
            return pressureRatingCheckBox.Checked;
        }

        private void setTemperatureRatingCheckBoxCheckedState(bool enabled) {
            if (temperatureRatingCheckBox.InvokeRequired) {
                temperatureRatingCheckBox.Invoke(new Action<bool>(setTemperatureRatingCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            temperatureRatingCheckBox.Checked = enabled;
        }

        private bool getTemperatureRatingCheckBoxCheckedState() {
            if (temperatureRatingCheckBox.InvokeRequired) {
                return (bool)temperatureRatingCheckBox.Invoke(new Func<bool>(getTemperatureRatingCheckBoxCheckedState));
            }
            return temperatureRatingCheckBox.Checked;
        }

        private void setHousingMaterialCheckBoxCheckedState(bool enabled) {
            if (housingMaterialCheckBox.InvokeRequired) {
                housingMaterialCheckBox.Invoke(new Action<bool>(setHousingMaterialCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            housingMaterialCheckBox.Checked = enabled;
        }

        private bool getHousingMaterialCheckBoxCheckedState() {
            if (housingMaterialCheckBox.InvokeRequired) {
                return (bool)housingMaterialCheckBox.Invoke(new Func<bool>(getHousingMaterialCheckBoxCheckedState));
            }
            return housingMaterialCheckBox.Checked;
        }

        private void setTransducerMaterialCheckBoxCheckedState(bool enabled) {
            if (transducerMaterialCheckBox.InvokeRequired) {
                transducerMaterialCheckBox.Invoke(new Action<bool>(setTransducerMaterialCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            transducerMaterialCheckBox.Checked = enabled;
        }

        private bool getTransducerMaterialCheckBoxCheckedState() {
            if (transducerMaterialCheckBox.InvokeRequired) {
                return (bool)transducerMaterialCheckBox.Invoke(new Func<bool>(getTransducerMaterialCheckBoxCheckedState));
            }
            return transducerMaterialCheckBox.Checked;
        }

        private void setFirmwareDateCheckBoxCheckedState(bool enabled) {
            if (firmwareDateCheckBox.InvokeRequired) {
                firmwareDateCheckBox.Invoke(new Action<bool>(setFirmwareDateCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            firmwareDateCheckBox.Checked = enabled;
        }

        private bool getFirmwareDateCheckBoxCheckedState() {
            if (firmwareDateCheckBox.InvokeRequired) {
                return (bool)firmwareDateCheckBox.Invoke(new Func<bool>(getFirmwareDateCheckBoxCheckedState));
            }
            return firmwareDateCheckBox.Checked;
        }

        private void setMemoryModeCheckBoxCheckedState(bool enabled) {
            if (memoryModeCheckBox.InvokeRequired) {
                memoryModeCheckBox.Invoke(new Action<bool>(setMemoryModeCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            memoryModeCheckBox.Checked = enabled;
        }

        private bool getMemoryModeCheckBoxCheckedState() {
            if (memoryModeCheckBox.InvokeRequired) {
                return (bool)memoryModeCheckBox.Invoke(new Func<bool>(getMemoryModeCheckBoxCheckedState));
            }
            return memoryModeCheckBox.Checked;
        }

        private void setElapsedTimeCheckBoxCheckedState(bool enabled) {
            if (elapsedTimeCheckBox.InvokeRequired) {
                elapsedTimeCheckBox.Invoke(new Action<bool>(setElapsedTimeCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            elapsedTimeCheckBox.Checked = enabled;
        }

        private bool getElapsedTimeCheckBoxCheckedState() {
            if (elapsedTimeCheckBox.InvokeRequired) {
                return (bool)elapsedTimeCheckBox.Invoke(new Func<bool>(getElapsedTimeCheckBoxCheckedState));
            }
            return elapsedTimeCheckBox.Checked;
        }

        private void setDeviceRunTimeCheckBoxCheckedState(bool enabled) {
            if (deviceRunTimeCheckBox.InvokeRequired) {
                deviceRunTimeCheckBox.Invoke(new Action<bool>(setDeviceRunTimeCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            deviceRunTimeCheckBox.Checked = enabled;
        }

        private bool getDeviceRunTimeCheckBoxCheckedState() {
            if (deviceRunTimeCheckBox.InvokeRequired) {
                return (bool)deviceRunTimeCheckBox.Invoke(new Func<bool>(getDeviceRunTimeCheckBoxCheckedState));
            }
            return deviceRunTimeCheckBox.Checked;
        }

        private void setRawPressureCheckBoxCheckedState(bool enabled) {
            if (rawPressureCheckBox.InvokeRequired) {
                rawPressureCheckBox.Invoke(new Action<bool>(setRawPressureCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            rawPressureCheckBox.Checked = enabled;
        }

        private bool getRawPressureCheckBoxCheckedState() {
            if (rawPressureCheckBox.InvokeRequired) {
                return (bool)rawPressureCheckBox.Invoke(new Func<bool>(getRawPressureCheckBoxCheckedState));
            }
            return rawPressureCheckBox.Checked;
        }

        private void setRawTemperatureCheckBoxCheckedState(bool enabled) {
            if (rawTemperatureCheckBox.InvokeRequired) {
                rawTemperatureCheckBox.Invoke(new Action<bool>(setRawTemperatureCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            rawTemperatureCheckBox.Checked = enabled;
        }

        private bool getRawTemperatureCheckBoxCheckedState() {
            if (rawTemperatureCheckBox.InvokeRequired) {
                return (bool)rawTemperatureCheckBox.Invoke(new Func<bool>(getRawTemperatureCheckBoxCheckedState));
            }
            return rawTemperatureCheckBox.Checked;
        }

        private void setRealPressureCheckBoxCheckedState(bool enabled) {
            if (realPressureCheckBox.InvokeRequired) {
                realPressureCheckBox.Invoke(new Action<bool>(setRealPressureCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            realPressureCheckBox.Checked = enabled;
        }

        private bool getRealPressureCheckBoxCheckedState() {
            if (realPressureCheckBox.InvokeRequired) {
                return (bool)realPressureCheckBox.Invoke(new Func<bool>(getRealPressureCheckBoxCheckedState));
            }
            return (realPressureCheckBox.Checked);
        }

        private void setRealTemperatureCheckBoxCheckedState(bool enabled) {
            if (realTemperatureCheckBox.InvokeRequired) {
                realTemperatureCheckBox.Invoke(new Action<bool>(setRealTemperatureCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            realTemperatureCheckBox.Checked = enabled;
        }

        private bool getRealTemperatureCheckBoxCheckedState() {
            if (realTemperatureCheckBox.InvokeRequired) {
                return (bool)realTemperatureCheckBox.Invoke(new Func<bool>(getRealTemperatureCheckBoxCheckedState));
            }
            return realTemperatureCheckBox.Checked;
        }

        private void setDeviceInformationStartupCheckBoxCheckedState(bool enabled) {
            if (deviceInformationStartupCheckBox.InvokeRequired) {
                deviceInformationStartupCheckBox.Invoke(new Action<bool>(setDeviceInformationStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            deviceInformationStartupCheckBox.Checked = enabled;
        }

        private bool getDeviceInformationStartupCheckBoxCheckedState() {
            if (deviceInformationStartupCheckBox.InvokeRequired) {
                return (bool)deviceInformationStartupCheckBox.Invoke(new Func<bool>(getDeviceInformationStartupCheckBoxCheckedState));
            }
            return deviceInformationStartupCheckBox.Checked;
        }

        private void setDownloadStartupCheckBoxCheckedState(bool enabled) {
            if (downloadStartupCheckBox.InvokeRequired) {
                downloadStartupCheckBox.Invoke(new Action<bool>(setDownloadStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            downloadStartupCheckBox.Checked = enabled;
        }

        private bool getDownloadStartupCheckBoxCheckedState() {
            if (downloadStartupCheckBox.InvokeRequired) {
                return (bool)downloadStartupCheckBox.Invoke(new Func<bool>(getDownloadStartupCheckBoxCheckedState));
            }
            return downloadStartupCheckBox.Checked;
        }

        private void setProgramStartupCheckBoxCheckedState(bool enabled) {
            if (programStartupCheckBox.InvokeRequired) {
                programStartupCheckBox.Invoke(new Action<bool>(setProgramStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            programStartupCheckBox.Checked = enabled;
        }

        private bool getProgramStartupCheckBoxCheckedState() {
            if (programStartupCheckBox.InvokeRequired) {
                return (bool)programStartupCheckBox.Invoke(new Func<bool>(getProgramStartupCheckBoxCheckedState));
            }
            return programStartupCheckBox.Checked;
        }

        private void setCalibrationsStartupCheckBoxCheckedState(bool enabled) {
            if (calibrationsStartupCheckBox.InvokeRequired) {
                calibrationsStartupCheckBox.Invoke(new Action<bool>(setCalibrationsStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            calibrationsStartupCheckBox.Checked = enabled;
        }

        private bool getCalibrationsStartupCheckBoxCheckedState() {
            if (calibrationsStartupCheckBox.InvokeRequired) {
                return (bool)calibrationsStartupCheckBox.Invoke(new Func<bool>(getCalibrationsStartupCheckBoxCheckedState));
            }
            return calibrationsStartupCheckBox.Checked;
        }

        private void setSamplingStartupCheckBoxCheckedState(bool enabled) {
            if (samplingStartupCheckBox.InvokeRequired) {
                samplingStartupCheckBox.Invoke(new Action<bool>(setSamplingStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            samplingStartupCheckBox.Checked = enabled;
        }

        private bool getSamplingStartupCheckBoxCheckedState() {
            if (samplingStartupCheckBox.InvokeRequired) {
                return (bool)samplingStartupCheckBox.Invoke(new Func<bool>(getSamplingStartupCheckBoxCheckedState));
            }
            return samplingStartupCheckBox.Checked;
        }

        private void setGraphStartupCheckBoxCheckedState(bool enabled) {
            if (graphStartupCheckBox.InvokeRequired) {
                graphStartupCheckBox.Invoke(new Action<bool>(setGraphStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            graphStartupCheckBox.Checked = enabled;
        }

        private bool getGraphStartupCheckBoxCheckedState() {
            if (graphStartupCheckBox.InvokeRequired) {
                return (bool)graphStartupCheckBox.Invoke(new Func<bool>(getGraphStartupCheckBoxCheckedState));
            }
            return graphStartupCheckBox.Checked;
        }

        private void setDiagnosticsStartupCheckBoxCheckedState(bool enabled) {
            if (diagnosticsStartupCheckBox.InvokeRequired) {
                diagnosticsStartupCheckBox.Invoke(new Action<bool>(setDiagnosticsStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            diagnosticsStartupCheckBox.Checked = enabled;
        }

        private bool getDiagnosticsStartupCheckBoxCheckedState() {
            if (diagnosticsStartupCheckBox.InvokeRequired) {
                return (bool)diagnosticsStartupCheckBox.Invoke(new Func<bool>(getDiagnosticsStartupCheckBoxCheckedState));
            }
            return diagnosticsStartupCheckBox.Checked;
        }

        private void setToolHistoryStartupCheckBoxCheckedState(bool enabled) {
            if (toolHistoryStartupCheckBox.InvokeRequired) {
                toolHistoryStartupCheckBox.Invoke(new Action<bool>(setToolHistoryStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            toolHistoryStartupCheckBox.Checked = enabled;
        }

        private bool getToolHistoryStartupCheckBoxCheckedState() {
            if (toolHistoryStartupCheckBox.InvokeRequired) {
                return (bool)toolHistoryStartupCheckBox.Invoke(new Func<bool>(getToolHistoryStartupCheckBoxCheckedState));
            }
            return toolHistoryStartupCheckBox.Checked;
        }

        private void setDebugStartupCheckBoxCheckedState(bool enabled) {
            if (debugStartupCheckBox.InvokeRequired) {
                debugStartupCheckBox.Invoke(new Action<bool>(setDebugStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            debugStartupCheckBox.Checked = enabled;
        }

        private bool getDebugStartupCheckBoxCheckedState() {
            if (debugStartupCheckBox.InvokeRequired) {
                return (bool)debugStartupCheckBox.Invoke(new Func<bool>(getDebugStartupCheckBoxCheckedState));
            }
            return debugStartupCheckBox.Checked;
        }

        private void setBatteryCalculatorStartupCheckBoxCheckedState(bool enabled) {
            if (batteryCalculatorStartupCheckBox.InvokeRequired) {
                batteryCalculatorStartupCheckBox.Invoke(new Action<bool>(setBatteryCalculatorStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            batteryCalculatorStartupCheckBox.Checked = enabled;
        }

        private bool getBatteryCalculatorStartupCheckBoxCheckedState() {
            if (batteryCalculatorStartupCheckBox.InvokeRequired) {
                return (bool)batteryCalculatorStartupCheckBox.Invoke(new Func<bool>(getBatteryCalculatorStartupCheckBoxCheckedState));
            }
            return batteryCalculatorStartupCheckBox.Checked;
        }

        private void setUnitConverterStartupCheckBoxCheckedState(bool enabled) {
            if (unitConverterStartupCheckBox.InvokeRequired) {
                unitConverterStartupCheckBox.Invoke(new Action<bool>(setUnitConverterStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            unitConverterStartupCheckBox.Checked = enabled;
        }

        private bool getUnitConverterStartupCheckBoxCheckedState() {
            if (unitConverterStartupCheckBox.InvokeRequired) {
                return (bool)unitConverterStartupCheckBox.Invoke(new Func<bool>(getUnitConverterStartupCheckBoxCheckedState));
            }
            return unitConverterStartupCheckBox.Checked;
        }

        private void setSettingsStartupCheckBoxCheckedState(bool enabled) {
            if (settingsStartupCheckBox.InvokeRequired) {
                settingsStartupCheckBox.Invoke(new Action<bool>(setSettingsStartupCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            settingsStartupCheckBox.Checked = enabled;
        }

        private bool getSettingsStartupCheckBoxCheckedState() {
            if (settingsStartupCheckBox.InvokeRequired) {
                return (bool)settingsStartupCheckBox.Invoke(new Func<bool>(getSettingsStartupCheckBoxCheckedState));
            }
            return settingsStartupCheckBox.Checked;
        }

        private void setBoldFontCheckBoxCheckedState(bool enabled) {
            if (boldFontCheckBox.InvokeRequired) {
                boldFontCheckBox.Invoke(new Action<bool>(setBoldFontCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            boldFontCheckBox.Checked = enabled;
        }

        private bool getBoldFontCheckBoxCheckedState() {
            if (boldFontCheckBox.InvokeRequired) {
                return (bool)boldFontCheckBox.Invoke(new Func<bool>(getBoldFontCheckBoxCheckedState));
            }
            return boldFontCheckBox.Checked;
        }

        private void setUseCustomLogoCheckBoxCheckedState(bool enabled) {
            if (useCustomLogoCheckBox.InvokeRequired) {
                useCustomLogoCheckBox.Invoke(new Action<bool>(setUseCustomLogoCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            useCustomLogoCheckBox.Checked = enabled;
        }

        private bool getUseCustomLogoCheckBoxCheckedState() {
            if (useCustomLogoCheckBox.InvokeRequired) {
                return (bool)useCustomLogoCheckBox.Invoke(new Func<bool>(getUseCustomLogoCheckBoxCheckedState));
            }
            return useCustomLogoCheckBox.Checked;
        }

        private void setDisplaySecondaryBarCheckBoxCheckedState(bool enabled) {
            if (displaySecondaryBarCheckBox.InvokeRequired) {
                displaySecondaryBarCheckBox.Invoke(new Action<bool>(setDisplaySecondaryBarCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            displaySecondaryBarCheckBox.Checked = enabled;
        }

        private bool getDisplaySecondaryBarCheckBoxCheckedState() {
            if (displaySecondaryBarCheckBox.InvokeRequired) {
                return (bool)displaySecondaryBarCheckBox.Invoke(new Func<bool>(getDisplaySecondaryBarCheckBoxCheckedState));
            }
            return displaySecondaryBarCheckBox.Checked;
        }

        private void setExpandToolbarCheckBoxCheckedState(bool enabled) {
            if (expandToolbarCheckBox.InvokeRequired) {
                expandToolbarCheckBox.Invoke(new Action<bool>(setExpandToolbarCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            expandToolbarCheckBox.Checked = enabled;
        }

        private bool getExpandToolbarCheckBoxCheckedState() {
            if (expandToolbarCheckBox.InvokeRequired) {
                return (bool)expandToolbarCheckBox.Invoke(new Func<bool>(getExpandToolbarCheckBoxCheckedState));
            }
            return expandToolbarCheckBox.Checked;
        }

        private void setViewSelectCheckBoxCheckedState(bool enabled) {
            if (viewSelectCheckBox.InvokeRequired) {
                viewSelectCheckBox.Invoke(new Action<bool>(setViewSelectCheckBoxCheckedState), new object[] { enabled });
                return;
            }
            viewSelectCheckBox.Checked = enabled;
        }

        private bool getViewSelectCheckBoxCheckedState() {
            if (viewSelectCheckBox.InvokeRequired) {
                return (bool)viewSelectCheckBox.Invoke(new Func<bool>(getViewSelectCheckBoxCheckedState));
            }
            return viewSelectCheckBox.Checked;
        }

        private void setPressureFullScalePercentRadioButtonCheckedState(bool enabled) {
            if (pressureFullScalePercentRadioButton.InvokeRequired) {
                pressureFullScalePercentRadioButton.Invoke(new Action<bool>(setPressureFullScalePercentRadioButtonCheckedState), new object[] { enabled });
                return;
            }
            pressureFullScalePercentRadioButton.Checked = enabled;
        }
    }
}
