using System;
using System.IO;
using System.Windows.Forms;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Reads the calibrations from the gauge and saves them to a .dat file, or to a pair of
        /// coefficient files (.cff, .cft) for a coefficient tool.
        /// </summary>
        public void getCalibrations()
        {
            bool deviceFound = false;
            string communicationFailureMessage;
            bool calibrationsRead = false;
            string pressureCoefficientsFile = "";
            if (validateDevice(out deviceFound, true, out communicationFailureMessage))
            {
                if (deviceFound && (connectedMemoryTool.DatFileCompatible || connectedMemoryTool.CoefficientFileCompatible))
                {
                    saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
                    saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
                    saveFileDialog.OverwritePrompt = true;
                    if (connectedMemoryTool.DatFileCompatible)
                    {
                        saveFileDialog.Title = languageResource.str_SaveCalibrations;
                        saveFileDialog.Filter = languageResource.str_DatFile + " (*.dat)|*.dat";
                        saveFileDialog.DefaultExt = "dat";
                    }
                    else
                    {
                        saveFileDialog.Title = languageResource.str_SavePressureCoefficientFile;
                        saveFileDialog.Filter = languageResource.str_PressureCoefficients + " (*.cff)|*.cff|" + languageResource.str_AnyFile + " (*.*)|*.*";
                        saveFileDialog.DefaultExt = "cff";
                    }
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        rememberDirectory(saveFileDialog.FileName);
                        pressureCoefficientsFile = saveFileDialog.FileName;
                        // A coefficient tool asks for the temperature file as well; the gauge is read
                        // only when every file name is given.
                        if (connectedMemoryTool.CoefficientFileCompatible && !connectedMemoryTool.DatFileCompatible)
                        {
                            saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
                            saveFileDialog.Title = languageResource.str_SaveTemperatureCoefficientFile;
                            saveFileDialog.Filter = languageResource.str_TemperatureCoefficients + " (*.cft)|*.cft|" + languageResource.str_AnyFile + " (*.*)|*.*";
                            saveFileDialog.DefaultExt = "cft";
                            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            rememberDirectory(saveFileDialog.FileName);
                        }
                        calibrationsRead = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
                        if (calibrationsRead)
                        {
                            if (connectedMemoryTool.calibrationInfo.calibrationsBlank)
                            {
                                showMessageBox(languageResource.str_NoCalFiles, messageBoxIcons.Warning);
                            }
                            else if (!connectedMemoryTool.calibrationInfo.calibrationsOk)
                            {
                                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                            }
                            else
                            {
                                if (connectedMemoryTool.DatFileCompatible)
                                {
                                    connectedMemoryTool.calibrationInfo.datFile.saveDatFile(pressureCoefficientsFile);
                                }
                                else
                                {
                                    connectedMemoryTool.calibrationInfo.toolPolyCal.saveCoefficientFile(pressureCoefficientsFile, saveFileDialog.FileName);
                                    AlgorithmSelectionIndex = 0;
                                }
                                showMessageBox(languageResource.str_CalibrationsSavedToFile, messageBoxIcons.Correct);
                            }
                        }
                        else
                        {
                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }
                    }
                }
            }
            else
            {
                setCommunicationErrorStatus(communicationFailureMessage);
            }
        }

        /// <summary>
        /// Loads a .dat file (or coefficient files) chosen by the user and writes it to the gauge.
        /// A .dat file whose serial number is not part of the gauge's asks before it is written.
        /// </summary>
        public void saveCalibrations()
        {
            bool deviceFound = false;
            string communicationFailureMessage;
            bool cancelled = false;
            bool validCalibrationSelection = false;
            calibrationObject tmpCalibrationInfo = new calibrationObject();
            if (validateDevice(out deviceFound, true, out communicationFailureMessage))
            {
                if (deviceFound)
                {
                    if (connectedMemoryTool.DatFileCompatible)
                    {
                        if (loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref tmpCalibrationInfo, ref cancelled))
                        {
                            if (!cancelled)
                            {
                                validCalibrationSelection = (connectedMemoryTool.deviceInfo.serialNumber != "" && connectedMemoryTool.deviceInfo.serialNumber.Contains(tmpCalibrationInfo.datFile.serialNumber))
                                    || showMessageBox_PromptResponse(languageResource.str_SerialNumNotMatch + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_ProceedToSaveCalibrations, (int)messageBoxType.okCancel);
                            }
                        }
                        else
                        {
                            showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                        }
                    }
                    else if (connectedMemoryTool.CoefficientFileCompatible)
                    {
                        if (loadCoefficientFile(ref tmpCalibrationInfo, ref cancelled))
                        {
                            validCalibrationSelection = !cancelled;
                        }
                        else
                        {
                            showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                        }
                    }
                    if (validCalibrationSelection)
                    {
                        if (connectedMemoryTool.writeCalibrations(globalComPortNumber, tmpCalibrationInfo))
                        {
                            updateCalibrations();
                        }
                        else
                        {
                            showMessageBox(languageResource.str_Error_Saving_File, messageBoxIcons.Error);
                        }
                    }
                }
            }
            else
            {
                setCommunicationErrorStatus(communicationFailureMessage);
            }
        }

        /// <summary>
        /// Asks for a .dat file and parses it the way the connected tool parses the calibration
        /// block it reads from the gauge. Returns false for a file that does not parse; a cancelled
        /// dialog returns true with cancelled set and calibrationInfo unchanged.
        /// </summary>
        public bool loadDatFile(string serialNumber, ref calibrationObject calibrationInfo, ref bool cancelled)
        {
            bool fileOk = false;
            openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            openFileDialog.Title = languageResource.str_Open + " " + languageResource.str_DatFile;
            openFileDialog.FileName = serialNumber;
            openFileDialog.Filter = languageResource.str_DatFile + " (*.dat)|*.dat|" + languageResource.str_AnyFile + " (*.*)|*.*";
            cancelled = openFileDialog.ShowDialog() != DialogResult.OK;
            if (cancelled)
            {
                return true;
            }
            rememberDirectory(openFileDialog.FileName);

            // The tool's own calibrations are put back after the parse.
            calibrationObject deviceCalibrations = connectedMemoryTool.calibrationInfo;
            connectedMemoryTool.calibrationInfo = new calibrationObject();
            try
            {
                fileOk = connectedMemoryTool.parseCalibrationFileDat(File.ReadAllBytes(openFileDialog.FileName));
                if (fileOk)
                {
                    calibrationInfo = connectedMemoryTool.calibrationInfo;
                }
            }
            catch
            {
                fileOk = false;
            }
            connectedMemoryTool.calibrationInfo = deviceCalibrations;
            return fileOk;
        }

        /// <summary>
        /// Asks for the pressure (.cff) and temperature (.cft) coefficient files and builds the
        /// polynomial calibration from them. Same results as loadDatFile.
        /// </summary>
        public bool loadCoefficientFile(ref calibrationObject calibrationInfo, ref bool cancelled)
        {
            string pressureCoefficientsFile;
            bool cffReady;
            bool cftReady;
            openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            openFileDialog.Title = languageResource.str_Open + " " + languageResource.str_PressureCoefficients;
            openFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
            openFileDialog.Filter = languageResource.str_PressureCoefficients + " (*.cff)|*.cff|" + languageResource.str_AnyFile + " (*.*)|*.*";
            cancelled = openFileDialog.ShowDialog() != DialogResult.OK;
            if (cancelled)
            {
                return true;
            }
            pressureCoefficientsFile = openFileDialog.FileName;
            rememberDirectory(pressureCoefficientsFile);
            openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            openFileDialog.Title = languageResource.str_Open + " " + languageResource.str_TemperatureCoefficients;
            openFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
            openFileDialog.Filter = languageResource.str_TemperatureCoefficients + " (*.cft)|*.cft|" + languageResource.str_AnyFile + " (*.*)|*.*";
            cancelled = openFileDialog.ShowDialog() != DialogResult.OK;
            if (cancelled)
            {
                return true;
            }
            rememberDirectory(openFileDialog.FileName);

            // The record fields are taken as parseCalibrationFileCoefficient takes them from the gauge.
            calibrationObject fileCalibrations = new calibrationObject();
            fileCalibrations.toolPolyCal = new polyCal(pressureCoefficientsFile, openFileDialog.FileName, out cffReady, out cftReady);
            if (cffReady && cftReady)
            {
                fileCalibrations.calibrationsOk = true;
                fileCalibrations.serialNumber = fileCalibrations.toolPolyCal.PressureCoefficients.serialNumber;
                fileCalibrations.calibrationDate = fileCalibrations.toolPolyCal.PressureCoefficients.calibrationDate;
                fileCalibrations.minimumPressure = fileCalibrations.toolPolyCal.PressureCoefficients.PMIN;
                fileCalibrations.minimumTemperature = fileCalibrations.toolPolyCal.TemperatureCoefficients.TMIN;
                fileCalibrations.maximumPressure = fileCalibrations.toolPolyCal.PressureCoefficients.PMAX;
                fileCalibrations.maximumTemperature = fileCalibrations.toolPolyCal.TemperatureCoefficients.TMAX;
                fileCalibrations.pressureNP = fileCalibrations.toolPolyCal.PressureCoefficients.NP;
                fileCalibrations.pressureNT = fileCalibrations.toolPolyCal.PressureCoefficients.NT;
                fileCalibrations.temperatureNP = fileCalibrations.toolPolyCal.TemperatureCoefficients.NP;
                fileCalibrations.temperatureNT = fileCalibrations.toolPolyCal.TemperatureCoefficients.NT;
                calibrationInfo = fileCalibrations;
            }
            return cffReady && cftReady;
        }

        // Remembering the folder is best effort; a settings failure does not stop the file operation.
        private void rememberDirectory(string fileName)
        {
            try
            {
                Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(fileName);
                Properties.Settings.Default.Save();
            }
            catch
            { }
        }
    }
}
