using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gateway
{
    /// <summary>
    /// The calibrations window: shows a gauge's calibrations (serial number, date, limits, the .dat
    /// table and the polynomial coefficients), reads them from the gauge to a file, writes a file to
    /// the gauge, and opens a .dat file or a pair of coefficient files to show their values.
    /// </summary>
    public partial class calibrationsForm : Form
    {
        private mainForm mainFormInstance;
        // The calibrations shown: the connected tool's, or those of the file last opened.
        private calibrationObject calibrationInfo;

        public calibrationsForm(mainForm mainFormInstance, calibrationObject calibrationInfo)
        {
            InitializeComponent();
            this.mainFormInstance = mainFormInstance;
            this.calibrationInfo = calibrationInfo;
            // As an owned window it stays above the main form and is minimised along with it.
            this.Owner = mainFormInstance;
            applyLanguageText();
            getSettings();
            initialize();
        }

        private void showMessageBox(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0:
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 1:
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 2:
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    break;
            }
        }

        public void applyLanguageText()
        {
            this.Text = languageResource.str_Calibrations;
            readCalibrationsBtn.Text = languageResource.str_Read;
            writeCalibrationsBtn.Text = languageResource.str_Write;
            openDatFileBtn.Text = languageResource.str_Open + " " + languageResource.str_DatFile;
            openCoefficientFileBtn.Text = languageResource.str_Open + " " + languageResource.str_Coefficients;
            serialNumberLbl.Text = languageResource.str_CalibrationsSerialNumber + ":";
            calibrationDateLbl.Text = languageResource.str_CalibrationDate + ":";
            minimumPressureLbl.Text = languageResource.str_MinPressure + ":";
            maximumPressureLbl.Text = languageResource.str_MaxPressure + ":";
            minimumTemperatureLbl.Text = languageResource.str_MinTemperature + ":";
            maximumTemperatureLbl.Text = languageResource.str_MaxTemperature + ":";
            datFileTabPage.Text = languageResource.str_DatFile;
            coefficientsTabPage.Text = languageResource.str_Coefficients;
            realPressureColumn.HeaderText = languageResource.str_RealPressure;
            realTemperatureColumn.HeaderText = languageResource.str_RealTemperature;
            rawPressureColumn.HeaderText = languageResource.str_RawPressure;
            rawTemperatureColumn.HeaderText = languageResource.str_RawTemperature;
            pressureCoefficientColumn.HeaderText = languageResource.str_PressureCoefficients;
            temperatureCoefficientColumn.HeaderText = languageResource.str_TemperatureCoefficients;
        }

        public void applyTheme()
        {
            this.BackgroundImage = mainFormInstance.CalibrationFormBackground;
            this.datFileTabPage.BackgroundImage = mainFormInstance.CalibrationFormBackground;
            this.coefficientsTabPage.BackgroundImage = mainFormInstance.CalibrationFormBackground;

            foreach (Label label in new Label[] { serialNumberLbl, serialNumberLbl2, calibrationDateLbl, calibrationDateLbl2,
                minimumPressureLbl, minimumPressureLbl2, maximumPressureLbl, maximumPressureLbl2,
                minimumTemperatureLbl, minimumTemperatureLbl2, maximumTemperatureLbl, maximumTemperatureLbl2 })
            {
                label.ForeColor = mainFormInstance.LabelTextColor;
            }
            foreach (Button button in new Button[] { readCalibrationsBtn, writeCalibrationsBtn, openDatFileBtn, openCoefficientFileBtn })
            {
                button.ForeColor = mainFormInstance.ButtonTextColor;
            }
            foreach (DataGridView grid in new DataGridView[] { datFileGrid, coefficientsGrid })
            {
                grid.ColumnHeadersDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
                grid.DefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
                grid.DefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
                grid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
                grid.DefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            }
        }

        public void applyFont()
        {
            serialNumberLbl2.Font = mainFormInstance.LabelFont;
            calibrationDateLbl2.Font = mainFormInstance.LabelFont;
            minimumPressureLbl2.Font = mainFormInstance.LabelFont;
            maximumPressureLbl2.Font = mainFormInstance.LabelFont;
            minimumTemperatureLbl2.Font = mainFormInstance.LabelFont;
            maximumTemperatureLbl2.Font = mainFormInstance.LabelFont;
        }

        //
        // Initialize - sets the theme, the control states and shows the calibrations.
        //
        public void initialize()
        {
            applyTheme();
            applyFont();
            if (mainFormInstance.ControlsDisabled == true)
                disableControls();
            else
                enableControls();
            setUserLevelControls();
            showCalibrations();
        }

        //
        // Update - shows the connected tool's calibrations (after a read, a write or a connect).
        //
        public void update()
        {
            if (mainFormInstance.connectedMemoryTool != null)
            {
                calibrationInfo = mainFormInstance.connectedMemoryTool.calibrationInfo;
            }
            showCalibrations();
        }

        private void showCalibrations()
        {
            serialNumberLbl2.Text = "";
            calibrationDateLbl2.Text = "";
            minimumPressureLbl2.Text = "";
            maximumPressureLbl2.Text = "";
            minimumTemperatureLbl2.Text = "";
            maximumTemperatureLbl2.Text = "";
            datFileGrid.Rows.Clear();
            coefficientsGrid.Rows.Clear();

            // Blank or invalid calibrations show nothing.
            if (calibrationInfo == null || !calibrationInfo.calibrationsOk)
            {
                return;
            }

            serialNumberLbl2.Text = calibrationInfo.serialNumber;
            calibrationDateLbl2.Text = calibrationInfo.calibrationDate.ToString(generalResource.standardShortDateFormat);
            minimumPressureLbl2.Text = Convert.ToString(calibrationInfo.minimumPressure);
            maximumPressureLbl2.Text = Convert.ToString(calibrationInfo.maximumPressure);
            minimumTemperatureLbl2.Text = Convert.ToString(calibrationInfo.minimumTemperature);
            maximumTemperatureLbl2.Text = Convert.ToString(calibrationInfo.maximumTemperature);

            if (calibrationInfo.datFile != null)
            {
                for (int i = 0; i < calibrationInfo.datFile.rawPressureArray.Count; i++)
                {
                    datFileGrid.Rows.Add(calibrationInfo.datFile.realPressureArray[i], calibrationInfo.datFile.realTemperatureArray[i],
                        calibrationInfo.datFile.rawPressureArray[i], calibrationInfo.datFile.rawTemperatureArray[i]);
                }
            }

            if (calibrationInfo.toolPolyCal != null)
            {
                double[] pressureCoefficients = calibrationInfo.toolPolyCal.PressureCoefficients.coefficients;
                double[] temperatureCoefficients = calibrationInfo.toolPolyCal.TemperatureCoefficients.coefficients;
                int count = Math.Max(pressureCoefficients == null ? 0 : pressureCoefficients.Length, temperatureCoefficients == null ? 0 : temperatureCoefficients.Length);
                for (int i = 0; i < count; i++)
                {
                    coefficientsGrid.Rows.Add(i,
                        (pressureCoefficients != null && i < pressureCoefficients.Length) ? (object)pressureCoefficients[i] : "",
                        (temperatureCoefficients != null && i < temperatureCoefficients.Length) ? (object)temperatureCoefficients[i] : "");
                }
            }
        }

        public void disableControls()
        {
            setButtonEnabledState(readCalibrationsBtn, false);
            setButtonEnabledState(writeCalibrationsBtn, false);
            setButtonEnabledState(openDatFileBtn, false);
            setButtonEnabledState(openCoefficientFileBtn, false);
        }

        public void enableControls()
        {
            // Files can be opened without a gauge; reading needs one, and writing is left to
            // setUserLevelControls.
            setButtonEnabledState(openDatFileBtn, true);
            setButtonEnabledState(openCoefficientFileBtn, true);
            setButtonEnabledState(readCalibrationsBtn, mainFormInstance.MemoryDeviceConnected);
            setUserLevelControls();
        }

        public void setUserLevelControls()
        {
            if (mainFormInstance.EnableWriteCalibrations)
            {
                setButtonEnabledState(writeCalibrationsBtn, mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled);
                setButtonVisibleState(writeCalibrationsBtn, true);
            }
            else
            {
                setButtonEnabledState(writeCalibrationsBtn, false);
                setButtonVisibleState(writeCalibrationsBtn, false);
            }
        }

        private void setButtonEnabledState(Button button, bool enabled)
        {
            if (button.InvokeRequired)
            {
                button.Invoke(new Action<Button, bool>(setButtonEnabledState), button, enabled);
            }
            else
            {
                button.Enabled = enabled;
            }
        }

        private void setButtonVisibleState(Button button, bool visible)
        {
            if (button.InvokeRequired)
            {
                button.Invoke(new Action<Button, bool>(setButtonVisibleState), button, visible);
            }
            else
            {
                button.Visible = visible;
            }
        }

        //
        // Get Settings - restores the window's size and location from the last session.
        //
        public void getSettings()
        {
            if ((Properties.Settings.Default.settings_calibrationsFormWidth >= this.MinimumSize.Width) &&
                 (Properties.Settings.Default.settings_calibrationsFormHeight >= this.MinimumSize.Height) &&
                 (Properties.Settings.Default.settings_calibrationsFormWidth < SystemInformation.VirtualScreen.Width) &&
                 (Properties.Settings.Default.settings_calibrationsFormHeight < SystemInformation.VirtualScreen.Height)
               )
            {
                this.Width = Properties.Settings.Default.settings_calibrationsFormWidth;
                this.Height = Properties.Settings.Default.settings_calibrationsFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            if ((Properties.Settings.Default.settings_calibrationsFormLeft + this.Width < 0) ||
                 (Properties.Settings.Default.settings_calibrationsFormTop < 0) ||
                 (Properties.Settings.Default.settings_calibrationsFormLeft >= SystemInformation.VirtualScreen.Width) ||
                 (Properties.Settings.Default.settings_calibrationsFormTop >= SystemInformation.VirtualScreen.Height)
               )
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_calibrationsFormLeft;
                this.Top = Properties.Settings.Default.settings_calibrationsFormTop;
            }
        }

        //
        // Save Settings - saves the window's size and location for the next session.
        //
        private void saveSettings()
        {
            try
            {
                if ((this.Width >= this.MinimumSize.Width) &&
                    (this.Height >= this.MinimumSize.Height) &&
                    (this.Width < SystemInformation.VirtualScreen.Width) &&
                    (this.Height < SystemInformation.VirtualScreen.Height)
                    )
                {
                    Properties.Settings.Default.settings_calibrationsFormWidth = this.Width;
                    Properties.Settings.Default.settings_calibrationsFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_calibrationsFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_calibrationsFormHeight = this.MinimumSize.Height;
                }

                if ((this.Left + this.Width < 0) ||
                     (this.Top < 0) ||
                     (this.Left >= SystemInformation.VirtualScreen.Width) ||
                     (this.Top >= SystemInformation.VirtualScreen.Height)
                   )
                {
                    Properties.Settings.Default.settings_calibrationsFormLeft = 0;
                    Properties.Settings.Default.settings_calibrationsFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_calibrationsFormLeft = this.Left;
                    Properties.Settings.Default.settings_calibrationsFormTop = this.Top;
                }

                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        //
        // Read and write go through the main window's buttons' own handlers, which refresh this
        // window when they are done.
        //
        private void readCalibrationsBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.readCalibrationsBtn_Click(sender, e);
        }

        private void writeCalibrationsBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.writeCalibrationsBtn_Click(sender, e);
        }

        //
        // Open a .dat file and show its values.
        //
        private void openDatFileBtn_Click(object sender, EventArgs e)
        {
            calibrationObject fileCalibrations = new calibrationObject();
            bool cancelled = false;
            if (mainFormInstance.loadDatFile(mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber, ref fileCalibrations, ref cancelled))
            {
                if (!cancelled)
                {
                    calibrationInfo = fileCalibrations;
                    showCalibrations();
                }
            }
            else
            {
                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
            }
        }

        //
        // Open a pair of coefficient files (.cff and .cft) and show their values.
        //
        private void openCoefficientFileBtn_Click(object sender, EventArgs e)
        {
            calibrationObject fileCalibrations = new calibrationObject();
            bool cancelled = false;
            if (mainFormInstance.loadCoefficientFile(ref fileCalibrations, ref cancelled))
            {
                if (!cancelled)
                {
                    calibrationInfo = fileCalibrations;
                    showCalibrations();
                }
            }
            else
            {
                showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
            }
        }

        private void calibrationsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            // The main window drops its reference, so the next open creates a new window.
            mainFormInstance.closeCalibrationsForm();
        }
    }
}
