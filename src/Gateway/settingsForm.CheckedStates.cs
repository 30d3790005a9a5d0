using System;

namespace Gateway
{
    partial class settingsForm
    {
        private void setDataSamplingQuickPanelCheckBoxCheckedState(bool isChecked) {
            if (this.dataSamplingQuickPanelCheckBox.InvokeRequired) {
                this.dataSamplingQuickPanelCheckBox.Invoke(new Action<bool>(setDataSamplingQuickPanelCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            this.dataSamplingQuickPanelCheckBox.Checked = isChecked;
        }

        private bool getDataSamplingQuickPanelCheckBoxCheckedState()
        {
            if (this.dataSamplingQuickPanelCheckBox.InvokeRequired)
            {
                return (bool)this.dataSamplingQuickPanelCheckBox.Invoke(new Func<bool>(getDataSamplingQuickPanelCheckBoxCheckedState));
            }
            return this.dataSamplingQuickPanelCheckBox.Checked;
        }

        private void setCalibrationsQuickPanelCheckBoxCheckedState(bool isChecked) {
            if (this.calibrationsQuickPanelCheckBox.InvokeRequired) {
                this.calibrationsQuickPanelCheckBox.Invoke(new Action<bool>(setCalibrationsQuickPanelCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            this.calibrationsQuickPanelCheckBox.Checked = isChecked;
        }

        private bool getCalibrationsQuickPanelCheckBoxCheckedState()
        {
            if (this.calibrationsQuickPanelCheckBox.InvokeRequired)
            {
                return (bool)this.calibrationsQuickPanelCheckBox.Invoke(new Func<bool>(getCalibrationsQuickPanelCheckBoxCheckedState));
            }
            return this.calibrationsQuickPanelCheckBox.Checked;
        }

        private void setAdvancedCommunicationsCheckBoxCheckedState(bool isChecked)
        {
            if (this.advancedCommunicationsCheckBox.InvokeRequired)
            {
                this.advancedCommunicationsCheckBox.Invoke(new Action<bool>(setAdvancedCommunicationsCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            this.advancedCommunicationsCheckBox.Checked = isChecked;
        }

        private bool getAdvancedCommunicationsCheckBoxCheckedState()
        {
            if (this.advancedCommunicationsCheckBox.InvokeRequired)
            {
                return (bool)this.advancedCommunicationsCheckBox.Invoke(new Func<bool>(getAdvancedCommunicationsCheckBoxCheckedState));
            }
            return this.advancedCommunicationsCheckBox.Checked;
        }

        private void setSerialNumberCheckBoxCheckedState(bool isChecked)
        {
            if (serialNumberCheckBox.InvokeRequired)
            {
                serialNumberCheckBox.Invoke(new Action<bool>(setSerialNumberCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            serialNumberCheckBox.Checked = isChecked;
        }

        private bool getSerialNumberCheckBoxCheckedState() {
            if (serialNumberCheckBox.InvokeRequired) {
                return (bool)serialNumberCheckBox.Invoke(new Func<bool>(getSerialNumberCheckBoxCheckedState));
            }
            return serialNumberCheckBox.Checked;
        }

        private void setToolTypeCheckBoxCheckedState(bool isChecked) {
            if (toolTypeCheckBox.InvokeRequired) {
                toolTypeCheckBox.Invoke(new Action<bool>(setToolTypeCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            toolTypeCheckBox.Checked = isChecked;
        }

        private bool getToolTypeCheckBoxCheckedState() {
            if (toolTypeCheckBox.InvokeRequired) {
                return (bool)toolTypeCheckBox.Invoke(new Func<bool>(getToolTypeCheckBoxCheckedState));
            }
            return toolTypeCheckBox.Checked;
        }

        private void setBoardTypeCheckBoxCheckedState(bool isChecked) {
            if (boardTypeCheckBox.InvokeRequired) {
                boardTypeCheckBox.Invoke(new Action<bool>(setBoardTypeCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            boardTypeCheckBox.Checked = isChecked;
        }

        private bool getBoardTypeCheckBoxCheckedState() {
            if (boardTypeCheckBox.InvokeRequired) {
                return (bool)boardTypeCheckBox.Invoke(new Func<bool>(getBoardTypeCheckBoxCheckedState));
            }
            return boardTypeCheckBox.Checked;
        }

        private void setCalibrationDateCheckBoxCheckedState(bool isChecked) {
            if (calibrationDateCheckBox.InvokeRequired) {
                calibrationDateCheckBox.Invoke(new Action<bool>(setCalibrationDateCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            calibrationDateCheckBox.Checked = isChecked;
        }

        private bool getCalibrationDateCheckBoxCheckedState() {
            if (calibrationDateCheckBox.InvokeRequired) {
                return (bool)calibrationDateCheckBox.Invoke(new Func<bool>(getCalibrationDateCheckBoxCheckedState));
            }
            return calibrationDateCheckBox.Checked;
        }

        private void setPressureRatingCheckBoxCheckedState(bool isChecked) {
            if (pressureRatingCheckBox.InvokeRequired) {
                pressureRatingCheckBox.Invoke(new Action<bool>(setPressureRatingCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            pressureRatingCheckBox.Checked = isChecked;
        }

        private bool getPressureRatingCheckBoxCheckedState() {
            if (pressureRatingCheckBox.InvokeRequired) {
                return (bool)pressureRatingCheckBox.Invoke(new Func<bool>(getPressureRatingCheckBoxCheckedState));
            }
            return pressureRatingCheckBox.Checked;
        }

        private void setTemperatureRatingCheckBoxCheckedState(bool isChecked) {
            if (temperatureRatingCheckBox.InvokeRequired) {
                temperatureRatingCheckBox.Invoke(new Action<bool>(setTemperatureRatingCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            temperatureRatingCheckBox.Checked = isChecked;
        }

        private bool getTemperatureRatingCheckBoxCheckedState() {
            if (temperatureRatingCheckBox.InvokeRequired) {
                return (bool)temperatureRatingCheckBox.Invoke(new Func<bool>(getTemperatureRatingCheckBoxCheckedState));
            }
            return temperatureRatingCheckBox.Checked;
        }

        private void setHousingMaterialCheckBoxCheckedState(bool isChecked) {
            if (housingMaterialCheckBox.InvokeRequired) {
                housingMaterialCheckBox.Invoke(new Action<bool>(setHousingMaterialCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            housingMaterialCheckBox.Checked = isChecked;
        }

        private bool getHousingMaterialCheckBoxCheckedState() {
            if (housingMaterialCheckBox.InvokeRequired) {
                return (bool)housingMaterialCheckBox.Invoke(new Func<bool>(getHousingMaterialCheckBoxCheckedState));
            }
            return housingMaterialCheckBox.Checked;
        }

        private void setTransducerMaterialCheckBoxCheckedState(bool isChecked) {
            if (transducerMaterialCheckBox.InvokeRequired) {
                transducerMaterialCheckBox.Invoke(new Action<bool>(setTransducerMaterialCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            transducerMaterialCheckBox.Checked = isChecked;
        }

        private bool getTransducerMaterialCheckBoxCheckedState() {
            if (transducerMaterialCheckBox.InvokeRequired) {
                return (bool)transducerMaterialCheckBox.Invoke(new Func<bool>(getTransducerMaterialCheckBoxCheckedState));
            }
            return transducerMaterialCheckBox.Checked;
        }

        private void setFirmwareDateCheckBoxCheckedState(bool isChecked) {
            if (firmwareDateCheckBox.InvokeRequired) {
                firmwareDateCheckBox.Invoke(new Action<bool>(setFirmwareDateCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            firmwareDateCheckBox.Checked = isChecked;
        }

        private bool getFirmwareDateCheckBoxCheckedState() {
            if (firmwareDateCheckBox.InvokeRequired) {
                return (bool)firmwareDateCheckBox.Invoke(new Func<bool>(getFirmwareDateCheckBoxCheckedState));
            }
            return firmwareDateCheckBox.Checked;
        }

        private void setMemoryModeCheckBoxCheckedState(bool isChecked) {
            if (memoryModeCheckBox.InvokeRequired) {
                memoryModeCheckBox.Invoke(new Action<bool>(setMemoryModeCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            memoryModeCheckBox.Checked = isChecked;
        }

        private bool getMemoryModeCheckBoxCheckedState() {
            if (memoryModeCheckBox.InvokeRequired) {
                return (bool)memoryModeCheckBox.Invoke(new Func<bool>(getMemoryModeCheckBoxCheckedState));
            }
            return memoryModeCheckBox.Checked;
        }

        private void setElapsedTimeCheckBoxCheckedState(bool isChecked) {
            if (elapsedTimeCheckBox.InvokeRequired) {
                elapsedTimeCheckBox.Invoke(new Action<bool>(setElapsedTimeCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            elapsedTimeCheckBox.Checked = isChecked;
        }

        private bool getElapsedTimeCheckBoxCheckedState() {
            if (elapsedTimeCheckBox.InvokeRequired) {
                return (bool)elapsedTimeCheckBox.Invoke(new Func<bool>(getElapsedTimeCheckBoxCheckedState));
            }
            return elapsedTimeCheckBox.Checked;
        }

        private void setDeviceRunTimeCheckBoxCheckedState(bool isChecked) {
            if (deviceRunTimeCheckBox.InvokeRequired) {
                deviceRunTimeCheckBox.Invoke(new Action<bool>(setDeviceRunTimeCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            deviceRunTimeCheckBox.Checked = isChecked;
        }

        private bool getDeviceRunTimeCheckBoxCheckedState() {
            if (deviceRunTimeCheckBox.InvokeRequired) {
                return (bool)deviceRunTimeCheckBox.Invoke(new Func<bool>(getDeviceRunTimeCheckBoxCheckedState));
            }
            return deviceRunTimeCheckBox.Checked;
        }

        private void setRawPressureCheckBoxCheckedState(bool isChecked) {
            if (rawPressureCheckBox.InvokeRequired) {
                rawPressureCheckBox.Invoke(new Action<bool>(setRawPressureCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            rawPressureCheckBox.Checked = isChecked;
        }

        private bool getRawPressureCheckBoxCheckedState() {
            if (rawPressureCheckBox.InvokeRequired) {
                return (bool)rawPressureCheckBox.Invoke(new Func<bool>(getRawPressureCheckBoxCheckedState));
            }
            return rawPressureCheckBox.Checked;
        }

        private void setRawTemperatureCheckBoxCheckedState(bool isChecked) {
            if (rawTemperatureCheckBox.InvokeRequired) {
                rawTemperatureCheckBox.Invoke(new Action<bool>(setRawTemperatureCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            rawTemperatureCheckBox.Checked = isChecked;
        }

        private bool getRawTemperatureCheckBoxCheckedState() {
            if (rawTemperatureCheckBox.InvokeRequired) {
                return (bool)rawTemperatureCheckBox.Invoke(new Func<bool>(getRawTemperatureCheckBoxCheckedState));
            }
            return rawTemperatureCheckBox.Checked;
        }

        private void setRealPressureCheckBoxCheckedState(bool isChecked) {
            if (realPressureCheckBox.InvokeRequired) {
                realPressureCheckBox.Invoke(new Action<bool>(setRealPressureCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            realPressureCheckBox.Checked = isChecked;
        }

        private bool getRealPressureCheckBoxCheckedState() {
            if (realPressureCheckBox.InvokeRequired) {
                return (bool)realPressureCheckBox.Invoke(new Func<bool>(getRealPressureCheckBoxCheckedState));
            }
            return (realPressureCheckBox.Checked);
        }

        private void setRealTemperatureCheckBoxCheckedState(bool isChecked) {
            if (realTemperatureCheckBox.InvokeRequired) {
                realTemperatureCheckBox.Invoke(new Action<bool>(setRealTemperatureCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            realTemperatureCheckBox.Checked = isChecked;
        }

        private bool getRealTemperatureCheckBoxCheckedState() {
            if (realTemperatureCheckBox.InvokeRequired) {
                return (bool)realTemperatureCheckBox.Invoke(new Func<bool>(getRealTemperatureCheckBoxCheckedState));
            }
            return realTemperatureCheckBox.Checked;
        }

        private void setDeviceInformationStartupCheckBoxCheckedState(bool isChecked) {
            if (deviceInformationStartupCheckBox.InvokeRequired) {
                deviceInformationStartupCheckBox.Invoke(new Action<bool>(setDeviceInformationStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            deviceInformationStartupCheckBox.Checked = isChecked;
        }

        private bool getDeviceInformationStartupCheckBoxCheckedState() {
            if (deviceInformationStartupCheckBox.InvokeRequired) {
                return (bool)deviceInformationStartupCheckBox.Invoke(new Func<bool>(getDeviceInformationStartupCheckBoxCheckedState));
            }
            return deviceInformationStartupCheckBox.Checked;
        }

        private void setDownloadStartupCheckBoxCheckedState(bool isChecked) {
            if (downloadStartupCheckBox.InvokeRequired) {
                downloadStartupCheckBox.Invoke(new Action<bool>(setDownloadStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            downloadStartupCheckBox.Checked = isChecked;
        }

        private bool getDownloadStartupCheckBoxCheckedState() {
            if (downloadStartupCheckBox.InvokeRequired) {
                return (bool)downloadStartupCheckBox.Invoke(new Func<bool>(getDownloadStartupCheckBoxCheckedState));
            }
            return downloadStartupCheckBox.Checked;
        }

        private void setProgramStartupCheckBoxCheckedState(bool isChecked) {
            if (programStartupCheckBox.InvokeRequired) {
                programStartupCheckBox.Invoke(new Action<bool>(setProgramStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            programStartupCheckBox.Checked = isChecked;
        }

        private bool getProgramStartupCheckBoxCheckedState() {
            if (programStartupCheckBox.InvokeRequired) {
                return (bool)programStartupCheckBox.Invoke(new Func<bool>(getProgramStartupCheckBoxCheckedState));
            }
            return programStartupCheckBox.Checked;
        }

        private void setCalibrationsStartupCheckBoxCheckedState(bool isChecked) {
            if (calibrationsStartupCheckBox.InvokeRequired) {
                calibrationsStartupCheckBox.Invoke(new Action<bool>(setCalibrationsStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            calibrationsStartupCheckBox.Checked = isChecked;
        }

        private bool getCalibrationsStartupCheckBoxCheckedState() {
            if (calibrationsStartupCheckBox.InvokeRequired) {
                return (bool)calibrationsStartupCheckBox.Invoke(new Func<bool>(getCalibrationsStartupCheckBoxCheckedState));
            }
            return calibrationsStartupCheckBox.Checked;
        }

        private void setSamplingStartupCheckBoxCheckedState(bool isChecked) {
            if (samplingStartupCheckBox.InvokeRequired) {
                samplingStartupCheckBox.Invoke(new Action<bool>(setSamplingStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            samplingStartupCheckBox.Checked = isChecked;
        }

        private bool getSamplingStartupCheckBoxCheckedState() {
            if (samplingStartupCheckBox.InvokeRequired) {
                return (bool)samplingStartupCheckBox.Invoke(new Func<bool>(getSamplingStartupCheckBoxCheckedState));
            }
            return samplingStartupCheckBox.Checked;
        }

        private void setGraphStartupCheckBoxCheckedState(bool isChecked) {
            if (graphStartupCheckBox.InvokeRequired) {
                graphStartupCheckBox.Invoke(new Action<bool>(setGraphStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            graphStartupCheckBox.Checked = isChecked;
        }

        private bool getGraphStartupCheckBoxCheckedState() {
            if (graphStartupCheckBox.InvokeRequired) {
                return (bool)graphStartupCheckBox.Invoke(new Func<bool>(getGraphStartupCheckBoxCheckedState));
            }
            return graphStartupCheckBox.Checked;
        }

        private void setDiagnosticsStartupCheckBoxCheckedState(bool isChecked) {
            if (diagnosticsStartupCheckBox.InvokeRequired) {
                diagnosticsStartupCheckBox.Invoke(new Action<bool>(setDiagnosticsStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            diagnosticsStartupCheckBox.Checked = isChecked;
        }

        private bool getDiagnosticsStartupCheckBoxCheckedState() {
            if (diagnosticsStartupCheckBox.InvokeRequired) {
                return (bool)diagnosticsStartupCheckBox.Invoke(new Func<bool>(getDiagnosticsStartupCheckBoxCheckedState));
            }
            return diagnosticsStartupCheckBox.Checked;
        }

        private void setToolHistoryStartupCheckBoxCheckedState(bool isChecked) {
            if (toolHistoryStartupCheckBox.InvokeRequired) {
                toolHistoryStartupCheckBox.Invoke(new Action<bool>(setToolHistoryStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            toolHistoryStartupCheckBox.Checked = isChecked;
        }

        private bool getToolHistoryStartupCheckBoxCheckedState() {
            if (toolHistoryStartupCheckBox.InvokeRequired) {
                return (bool)toolHistoryStartupCheckBox.Invoke(new Func<bool>(getToolHistoryStartupCheckBoxCheckedState));
            }
            return toolHistoryStartupCheckBox.Checked;
        }

        private void setDebugStartupCheckBoxCheckedState(bool isChecked) {
            if (debugStartupCheckBox.InvokeRequired) {
                debugStartupCheckBox.Invoke(new Action<bool>(setDebugStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            debugStartupCheckBox.Checked = isChecked;
        }

        private bool getDebugStartupCheckBoxCheckedState() {
            if (debugStartupCheckBox.InvokeRequired) {
                return (bool)debugStartupCheckBox.Invoke(new Func<bool>(getDebugStartupCheckBoxCheckedState));
            }
            return debugStartupCheckBox.Checked;
        }

        private void setBatteryCalculatorStartupCheckBoxCheckedState(bool isChecked) {
            if (batteryCalculatorStartupCheckBox.InvokeRequired) {
                batteryCalculatorStartupCheckBox.Invoke(new Action<bool>(setBatteryCalculatorStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            batteryCalculatorStartupCheckBox.Checked = isChecked;
        }

        private bool getBatteryCalculatorStartupCheckBoxCheckedState() {
            if (batteryCalculatorStartupCheckBox.InvokeRequired) {
                return (bool)batteryCalculatorStartupCheckBox.Invoke(new Func<bool>(getBatteryCalculatorStartupCheckBoxCheckedState));
            }
            return batteryCalculatorStartupCheckBox.Checked;
        }

        private void setUnitConverterStartupCheckBoxCheckedState(bool isChecked) {
            if (unitConverterStartupCheckBox.InvokeRequired) {
                unitConverterStartupCheckBox.Invoke(new Action<bool>(setUnitConverterStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            unitConverterStartupCheckBox.Checked = isChecked;
        }

        private bool getUnitConverterStartupCheckBoxCheckedState() {
            if (unitConverterStartupCheckBox.InvokeRequired) {
                return (bool)unitConverterStartupCheckBox.Invoke(new Func<bool>(getUnitConverterStartupCheckBoxCheckedState));
            }
            return unitConverterStartupCheckBox.Checked;
        }

        private void setSettingsStartupCheckBoxCheckedState(bool isChecked) {
            if (settingsStartupCheckBox.InvokeRequired) {
                settingsStartupCheckBox.Invoke(new Action<bool>(setSettingsStartupCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            settingsStartupCheckBox.Checked = isChecked;
        }

        private bool getSettingsStartupCheckBoxCheckedState() {
            if (settingsStartupCheckBox.InvokeRequired) {
                return (bool)settingsStartupCheckBox.Invoke(new Func<bool>(getSettingsStartupCheckBoxCheckedState));
            }
            return settingsStartupCheckBox.Checked;
        }

        private void setBoldFontCheckBoxCheckedState(bool isChecked) {
            if (boldFontCheckBox.InvokeRequired) {
                boldFontCheckBox.Invoke(new Action<bool>(setBoldFontCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            boldFontCheckBox.Checked = isChecked;
        }

        private bool getBoldFontCheckBoxCheckedState() {
            if (boldFontCheckBox.InvokeRequired) {
                return (bool)boldFontCheckBox.Invoke(new Func<bool>(getBoldFontCheckBoxCheckedState));
            }
            return boldFontCheckBox.Checked;
        }

        private void setUseCustomLogoCheckBoxCheckedState(bool isChecked) {
            if (useCustomLogoCheckBox.InvokeRequired) {
                useCustomLogoCheckBox.Invoke(new Action<bool>(setUseCustomLogoCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            useCustomLogoCheckBox.Checked = isChecked;
        }

        private bool getUseCustomLogoCheckBoxCheckedState() {
            if (useCustomLogoCheckBox.InvokeRequired) {
                return (bool)useCustomLogoCheckBox.Invoke(new Func<bool>(getUseCustomLogoCheckBoxCheckedState));
            }
            return useCustomLogoCheckBox.Checked;
        }

        private void setDisplaySecondaryBarCheckBoxCheckedState(bool isChecked) {
            if (displaySecondaryBarCheckBox.InvokeRequired) {
                displaySecondaryBarCheckBox.Invoke(new Action<bool>(setDisplaySecondaryBarCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            displaySecondaryBarCheckBox.Checked = isChecked;
        }

        private bool getDisplaySecondaryBarCheckBoxCheckedState() {
            if (displaySecondaryBarCheckBox.InvokeRequired) {
                return (bool)displaySecondaryBarCheckBox.Invoke(new Func<bool>(getDisplaySecondaryBarCheckBoxCheckedState));
            }
            return displaySecondaryBarCheckBox.Checked;
        }

        private void setExpandToolbarCheckBoxCheckedState(bool isChecked) {
            if (expandToolbarCheckBox.InvokeRequired) {
                expandToolbarCheckBox.Invoke(new Action<bool>(setExpandToolbarCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            expandToolbarCheckBox.Checked = isChecked;
        }

        private bool getExpandToolbarCheckBoxCheckedState() {
            if (expandToolbarCheckBox.InvokeRequired) {
                return (bool)expandToolbarCheckBox.Invoke(new Func<bool>(getExpandToolbarCheckBoxCheckedState));
            }
            return expandToolbarCheckBox.Checked;
        }

        private void setViewSelectCheckBoxCheckedState(bool isChecked) {
            if (viewSelectCheckBox.InvokeRequired) {
                viewSelectCheckBox.Invoke(new Action<bool>(setViewSelectCheckBoxCheckedState), new object[] { isChecked });
                return;
            }
            viewSelectCheckBox.Checked = isChecked;
        }

        private bool getViewSelectCheckBoxCheckedState() {
            if (viewSelectCheckBox.InvokeRequired) {
                return (bool)viewSelectCheckBox.Invoke(new Func<bool>(getViewSelectCheckBoxCheckedState));
            }
            return viewSelectCheckBox.Checked;
        }

        private void setPressureFullScalePercentRadioButtonCheckedState(bool isChecked) {
            if (pressureFullScalePercentRadioButton.InvokeRequired) {
                pressureFullScalePercentRadioButton.Invoke(new Action<bool>(setPressureFullScalePercentRadioButtonCheckedState), new object[] { isChecked });
                return;
            }
            pressureFullScalePercentRadioButton.Checked = isChecked;
        }
    }
}
