/*
 * Shows and edits the descriptive data of the memory tool held by the owning main form. One side
 * holds read-only identity values: device ID, model, firmware and calibration dates, sample
 * capacity, board type and memory mode. The other holds editable details: serial number, ratings,
 * materials, tool type, smoothing threshold and comments. The constructor links the form to the
 * main form, sets language text, restores saved geometry and the auto-threshold choice, clears and
 * themes the controls, then fills them from connectedMemoryTool. Enabled and visible states come
 * from main-form flags through setUserLevelControls, which also refreshes the threshold. Writing
 * copies the edits into the tool's deviceInfo and sends them over the main form's COM port, while
 * import, export and print use the main form's shared dialogs, and every control setter marshals
 * onto the control's thread with Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;

namespace Gateway
{
    /// <summary>
    /// The purpose of this form is to display information about a tool.
    /// </summary>
    public class deviceInfoForm : Form
    {
        //Objects
        private mainForm mainFormInstance;
        /// <summary>
        /// Sentinel calibration date. A tool whose calibrationInfo.calibrationDate equals this
        /// value is shown as unknown in red, both by applyTheme and by refreshToolInfo.
        /// </summary>
        private DateTime initializationDate = new DateTime(1899, 12, 30);
        /// <summary>
        /// Text still waiting to be printed. sendDeviceInfoToPrinter fills it before Print, and
        /// printDocument_PrintPage cuts off each page's share until it is empty, so it has to be
        /// filled again before every print job.
        /// </summary>
        private string stringToPrint;

        private System.Windows.Forms.GroupBox toolDetailsGroupBox;
        /// <summary>
        /// Public, so code outside this form can reach these controls directly; this form itself
        /// changes their state through the marshalling setters further down.
        /// </summary>
        public System.Windows.Forms.Button exportToolInfoBtn;
        public System.Windows.Forms.Button importToolInfoBtn;
        private System.Windows.Forms.Label commentsLbl;
        public System.Windows.Forms.RichTextBox commentsTextbox;
        public System.Windows.Forms.Button saveToolInfoBtn;
        public System.Windows.Forms.TextBox thresholdTextbox;
        private System.Windows.Forms.Label serialNumberLbl;
        private System.Windows.Forms.Label threshholdLbl;
        private System.Windows.Forms.Label pressureRatingLbl;
        private System.Windows.Forms.Label toolTypeLbl;
        private System.Windows.Forms.Label temperatureRatingLbl;
        public System.Windows.Forms.TextBox toolTypeTextbox;
        public System.Windows.Forms.TextBox serialNumberTextbox;
        public System.Windows.Forms.TextBox transducerMaterialTextbox;
        public System.Windows.Forms.TextBox temperatureRatingTextbox;
        private System.Windows.Forms.Label transducerMaterialLbl;
        public System.Windows.Forms.TextBox pressureRatingTextbox;
        public System.Windows.Forms.TextBox housingMaterialTextbox;
        private System.Windows.Forms.Label housingMaterialLbl;
        private System.Windows.Forms.GroupBox toolInfoGroupBox;
        private System.Windows.Forms.Panel calibrationDatePanel;
        public System.Windows.Forms.Label calibrationDateLbl2;
        private System.Windows.Forms.Panel boardTypePanel;
        private System.Windows.Forms.Label boardTypeLbl2;
        private System.Windows.Forms.Panel sampleCapacityPanel;
        private System.Windows.Forms.Label sampleCapacityLbl2;
        private System.Windows.Forms.Panel fwDatePanel;
        private System.Windows.Forms.Label fwDateLbl2;
        private System.Windows.Forms.Panel modelPanel;
        private System.Windows.Forms.Label modelLbl2;
        private System.Windows.Forms.Panel deviceIDPanel;
        private System.Windows.Forms.Label deviceLbl2;
        private System.Windows.Forms.Label deviceLbl;
        private System.Windows.Forms.Label boardTypeLbl;
        private System.Windows.Forms.Label calibrationDateLbl;
        private System.Windows.Forms.Label fwDateLbl;
        private System.Windows.Forms.Label modelLbl;
        private System.Windows.Forms.Label sampleCapacityLbl;
        private System.Windows.Forms.CheckBox autoThresholdCheckBox;

        private System.Windows.Forms.Button printToolInfoBtn;
        /// <summary>
        /// Print job whose PrintPage handler draws stringToPrint; its DocumentName is set again for
        /// each job from the serial number.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.Label memoryModeLbl;
        private System.Windows.Forms.Panel memoryModePanel;
        private System.Windows.Forms.Label memoryModeLbl2;

        /// <summary>
        /// Holds non-control components and is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public deviceInfoForm(mainForm mainFormInstance)
        {
            // Must come first, because every later call in the constructor touches the controls it
            // creates.
            this.InitializeComponent();

            // The main form supplies theme values, state flags, dialogs and the connected tool to
            // nearly every method here, so it is stored before any of them run.
            this.mainFormInstance = mainFormInstance;
            // Makes this an owned window of the main form, so Windows Forms keeps it in front of
            // its owner and minimizes it along with it.
            this.Owner = mainFormInstance;

            this.applyLanguageText();
            // Restores geometry and the auto-threshold check state before initialize runs, because
            // initialize ends in setUserLevelControls, which reads that check state to decide how
            // to fill the threshold box.
            this.getSettings();
            // Blanks every field and sets the enabled states; refreshToolInfo then refills the
            // fields from the connected tool, so no text from before the form opened can remain.
            this.initialize();
            this.refreshToolInfo();
        }

        /// <summary>
        /// Shows an OK-only message box owned by this form, with title and icon picked by index: 0
        /// is error, 1 warning, 2 success. Any other index shows nothing. Callers pass constants
        /// from messageBoxIcons.
        /// </summary>
        private void showMessageBox(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0:
                    System.Windows.Forms.MessageBox.Show(this, text, Gateway.languageResource.str_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    break;
                case 1:
                    System.Windows.Forms.MessageBox.Show(this, text, Gateway.languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    break;
                case 2:
                    System.Windows.Forms.MessageBox.Show(this, text, Gateway.languageResource.str_Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    break;
            }
        }

        /// <summary>
        /// Asks a warning question and returns true only for the affirmative button: index 0 uses
        /// OK/Cancel, 1 Yes/No and 2 Retry/Cancel. Any other index returns false without showing a
        /// box.
        /// </summary>
        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0:
                    if (System.Windows.Forms.MessageBox.Show(this, text, Gateway.languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 1:
                    if (System.Windows.Forms.MessageBox.Show(this, text, Gateway.languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 2:
                    if (System.Windows.Forms.MessageBox.Show(this, text, Gateway.languageResource.str_Warning, System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Retry)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Update all the language text on this form based on the global language resource.
        /// </summary>
        public void applyLanguageText()
        {
            // Rebuilds every caption from languageResource, so it can be called again after the
            // language changes. Field captions get a trailing colon, and the two rating captions
            // add their unit in parentheses before that colon.
            this.Text = Gateway.languageResource.str_DeviceInformation;

            this.toolInfoGroupBox.Text = Gateway.languageResource.str_ToolInformation;
            this.toolDetailsGroupBox.Text = Gateway.languageResource.str_ToolDetails;

            this.deviceLbl.Text = Gateway.languageResource.str_DeviceID + ":";
            this.modelLbl.Text = Gateway.languageResource.str_Model + ":";
            this.fwDateLbl.Text = Gateway.languageResource.str_FirmwareDate + ":";
            this.calibrationDateLbl.Text = Gateway.languageResource.str_CalibrationDate + ":";
            this.sampleCapacityLbl.Text = Gateway.languageResource.str_SampleCapacity + ":";
            this.boardTypeLbl.Text = Gateway.languageResource.str_BoardType + ":";

            this.serialNumberLbl.Text = Gateway.languageResource.str_Serial_Number + ":";
            this.pressureRatingLbl.Text = Gateway.languageResource.str_PressureRating + " (" + Gateway.languageResource.str_psiA + "):";
            this.temperatureRatingLbl.Text = Gateway.languageResource.str_TemperatureRating + " (" + Gateway.languageResource.str_Celsius + "):";
            this.housingMaterialLbl.Text = Gateway.languageResource.str_HousingMaterial + ":";
            this.transducerMaterialLbl.Text = Gateway.languageResource.str_TransducerMaterial + ":";
            this.toolTypeLbl.Text = Gateway.languageResource.str_ToolType + ":";
            this.threshholdLbl.Text = Gateway.languageResource.str_SmoothingThreshold + ":";
            this.commentsLbl.Text = Gateway.languageResource.str_Comments + ":";

            this.importToolInfoBtn.Text = Gateway.languageResource.str_Import;
            this.exportToolInfoBtn.Text = Gateway.languageResource.str_Export;
            this.saveToolInfoBtn.Text = Gateway.languageResource.str_Write;
            this.printToolInfoBtn.Text = Gateway.languageResource.str_Print;

            this.autoThresholdCheckBox.Text = Gateway.languageResource.str_AutoThreshold;
        }

        /// <summary>
        /// Apply the theme set by the user in the theme form.
        /// </summary>
        public void applyTheme()
        {
            // Every colour, image and font here is read from the main form each time, so calling
            // this again picks up a changed theme without rebuilding the form.
            this.BackgroundImage = mainFormInstance.DeviceInformationFromBackground;

            this.toolInfoGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            this.deviceLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.modelLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.fwDateLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.calibrationDateLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.sampleCapacityLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.boardTypeLbl.ForeColor = mainFormInstance.LabelTextColor;


            this.toolDetailsGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            this.serialNumberLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.pressureRatingLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.temperatureRatingLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.housingMaterialLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.transducerMaterialLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.toolTypeLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.threshholdLbl.ForeColor = mainFormInstance.LabelTextColor;
            this.commentsLbl.ForeColor = mainFormInstance.LabelTextColor;

            this.memoryModeLbl.ForeColor = mainFormInstance.LabelTextColor;

            // The read-only value labels share one colour; calibrationDateLbl2 is handled
            // separately below because an unknown date must stay red.
            this.deviceLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            this.modelLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            this.fwDateLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            this.sampleCapacityLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            this.boardTypeLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            this.memoryModeLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            // Compares against the sentinel date, so re-theming keeps the red warning colour that
            // refreshToolInfo gave an unknown calibration date.
            if (mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationDate == initializationDate)
            {
                this.calibrationDateLbl2.ForeColor = Color.Red;
            }
            else
            {
                this.calibrationDateLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            }

            this.autoThresholdCheckBox.ForeColor = mainFormInstance.LabelTextColor;

            this.serialNumberTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.pressureRatingTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.temperatureRatingTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.housingMaterialTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.transducerMaterialTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.toolTypeTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.thresholdTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            this.commentsTextbox.ForeColor = mainFormInstance.TextBoxInputColor;

            // Each button's image follows its current Enabled state, the same choice its enabled
            // setter makes, so re-theming doesn't make a disabled button look active.
            if (this.getImportToolInfoButtonEnabledState())
            {
                this.importToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                this.importToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            this.importToolInfoBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (this.getExportToolInfoButtonEnabledState())
            {
                this.exportToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                this.exportToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            this.exportToolInfoBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (this.getSaveToolInfoButtonEnabledState())
            {
                this.saveToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                this.saveToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            this.saveToolInfoBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (this.getPrintToolInfoButtonEnabledState())
            {
                this.printToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                this.printToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            this.printToolInfoBtn.ForeColor = mainFormInstance.ButtonTextColor;
        }

        /// <summary>
        /// Apply the text font set by the user in the theme form.
        /// </summary>
        public void applyFont()
        {
            // Only the value labels and the single-line detail boxes take the main form's label
            // font; the captions and commentsTextbox keep the fonts set in InitializeComponent.
            this.deviceLbl2.Font = mainFormInstance.LabelFont;
            this.modelLbl2.Font = mainFormInstance.LabelFont;
            this.fwDateLbl2.Font = mainFormInstance.LabelFont;
            this.calibrationDateLbl2.Font = mainFormInstance.LabelFont;
            this.sampleCapacityLbl2.Font = mainFormInstance.LabelFont;
            this.boardTypeLbl2.Font = mainFormInstance.LabelFont;

            this.serialNumberTextbox.Font = mainFormInstance.LabelFont;
            this.pressureRatingTextbox.Font = mainFormInstance.LabelFont;
            this.temperatureRatingTextbox.Font = mainFormInstance.LabelFont;
            this.housingMaterialTextbox.Font = mainFormInstance.LabelFont;
            this.transducerMaterialTextbox.Font = mainFormInstance.LabelFont;
            this.toolTypeTextbox.Font = mainFormInstance.LabelFont;
            this.thresholdTextbox.Font = mainFormInstance.LabelFont;

            this.memoryModeLbl2.Font = mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Initialize the state of this form.
        /// </summary>
        public void initialize()
        {
            // Theme comes first, so button images match the enabled states as they stand; the
            // enable and disable calls at the end set the images again for any button they change.
            this.applyTheme();
            this.applyFont();

            // Value labels are blanked and edit boxes emptied so nothing from an earlier tool
            // stays on screen; refreshToolInfo fills them again when a tool is connected.
            this.deviceLbl2.Text = "";
            this.modelLbl2.Text = "";
            this.fwDateLbl2.Text = "";
            this.calibrationDateLbl2.Text = "";
            this.sampleCapacityLbl2.Text = "";
            this.boardTypeLbl2.Text = "";

            this.memoryModeLbl2.Text = "";

            this.serialNumberTextbox.Clear();
            this.pressureRatingTextbox.Clear();
            this.temperatureRatingTextbox.Clear();
            this.housingMaterialTextbox.Clear();
            this.transducerMaterialTextbox.Clear();
            this.toolTypeTextbox.Clear();
            this.thresholdTextbox.Clear();
            this.commentsTextbox.Clear();

            // Editing of the single-line boxes is governed by Enabled, so ReadOnly is cleared
            // here; commentsTextbox is governed by ReadOnly instead, through
            // setCommentsTextboxReadOnlyState.
            this.serialNumberTextbox.ReadOnly = false;
            this.pressureRatingTextbox.ReadOnly = false;
            this.temperatureRatingTextbox.ReadOnly = false;
            this.housingMaterialTextbox.ReadOnly = false;
            this.transducerMaterialTextbox.ReadOnly = false;
            this.toolTypeTextbox.ReadOnly = false;
            this.thresholdTextbox.ReadOnly = false;

            // With ControlsDisabled set, everything is switched off first. setUserLevelControls
            // still runs after either branch; its edit fields and write buttons need
            // ControlsDisabled to be false, but the auto-threshold check box only needs a
            // connected tool and EnableThreshold.
            if (mainFormInstance.ControlsDisabled)
            {
                disableControls();
            }
            else
            {
                enableControls();
            }
            this.setUserLevelControls();
        }

        /// <summary>
        /// Refresh the displayed information.
        /// </summary>
        public void update()
        {
            // Called by saveToolInfoBtn_Click after a successful write; only the displayed values
            // are refreshed, not the theme or the enabled states.
            this.refreshToolInfo();
        }

        /// <summary>
        /// Disable all controls.
        /// </summary>
        public void disableControls()
        {
            // The detail boxes and the check box are disabled, while comments are made read-only
            // rather than disabled, so their text can still be scrolled and selected.
            // thresholdTextbox is left alone here; autoThreshold sets its state.
            setSerialNumberTextboxEnabledState(false);
            setPressureRatingTextboxEnabledState(false);
            setTemperatureRatingTextboxEnabledState(false);
            setHousingMaterialTextboxEnabledState(false);
            setTransducerMaterialTextboxEnabledState(false);
            setToolTypeTextboxEnabledState(false);
            setAutoThresholdCheckBoxEnabledState(false);
            setCommentsTextboxReadOnlyState(true);

            // The enabled setters for these four buttons also switch each to the disabled image.
            setImportToolInfoButtonEnabledState(false);
            setExportToolInfoButtonEnabledState(false);
            setSaveToolInfoButtonEnabledState(false);
            setPrintToolInfoButtonEnabledState(false);
        }

        /// <summary>
        /// Enable all controls
        /// </summary>
        public void enableControls()
        {
            // Only export and print are switched on here, and only with a tool connected and
            // controls not disabled; every other control is decided by setUserLevelControls.
            if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
            {
                setExportToolInfoButtonEnabledState(true);
                setPrintToolInfoButtonEnabledState(true);
            }

            this.setUserLevelControls();
        }

        /// <summary>
        /// Set the visible and enabled states of controls on this form based on the user level.
        /// </summary>
        public void setUserLevelControls()
        {
            // While communication is busy the whole method does nothing and leaves every state as
            // it was, so a call made during a transfer can't re-enable the edit fields.
            if (!mainFormInstance.CommunicationBusy)
            {
                // EnableWriteDeviceInfomration decides whether the detail fields, comments, import
                // and write controls can be used at all; without it they are disabled and the
                // import and write buttons are hidden.
                if (mainFormInstance.EnableWriteDeviceInfomration)
                {
                    // Editing needs a connected tool and controls not disabled; then all detail
                    // boxes, their captions, comments, import and write are turned on together.
                    if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
                    {
                        this.setSerialNumberTextboxEnabledState(true);
                        this.setPressureRatingTextboxEnabledState(true);
                        this.setTemperatureRatingTextboxEnabledState(true);
                        this.setHousingMaterialTextboxEnabledState(true);
                        this.setTransducerMaterialTextboxEnabledState(true);
                        this.setToolTypeTextboxEnabledState(true);

                        this.setSaveToolInfoButtonEnabledState(true);

                        this.setCommentsTextboxReadOnlyState(false);

                        this.setImportToolInfoButtonEnabledState(true);

                        this.setSerialNumberLabelEnabledState(true);
                        this.setPressureRatingLabelEnabledState(true);
                        this.setTemperatureRatingLabelEnabledState(true);
                        this.setHousingMaterialLabelEnabledState(true);
                        this.setTransducerMaterialLabelEnabledState(true);
                        this.setToolTypeLabelEnabledState(true);
                        this.setCommentsLabelEnabledState(true);
                    }
                    else
                    {
                        // Without a connected tool, or with controls disabled, the fields and
                        // captions are greyed out and comments made read-only.
                        this.setSerialNumberTextboxEnabledState(false);
                        this.setPressureRatingTextboxEnabledState(false);
                        this.setTemperatureRatingTextboxEnabledState(false);
                        this.setHousingMaterialTextboxEnabledState(false);
                        this.setTransducerMaterialTextboxEnabledState(false);
                        this.setToolTypeTextboxEnabledState(false);

                        this.setCommentsTextboxReadOnlyState(true);

                        this.setImportToolInfoButtonEnabledState(false);
                        this.setImportToolInfoButtonVisibleState(false);
                        this.setSaveToolInfoButtonVisibleState(false);

                        this.setSerialNumberLabelEnabledState(false);
                        this.setPressureRatingLabelEnabledState(false);
                        this.setTemperatureRatingLabelEnabledState(false);
                        this.setHousingMaterialLabelEnabledState(false);
                        this.setTransducerMaterialLabelEnabledState(false);
                        this.setToolTypeLabelEnabledState(false);
                        this.setCommentsLabelEnabledState(false);
                    }

                    // Runs after either branch above, so with write permission the import and
                    // write buttons always end up visible, even right after the else branch hid
                    // them.
                    setImportToolInfoButtonVisibleState(true);
                    setSaveToolInfoButtonVisibleState(true);
                }
                else
                {
                    this.setSerialNumberTextboxEnabledState(false);
                    this.setPressureRatingTextboxEnabledState(false);
                    this.setTemperatureRatingTextboxEnabledState(false);
                    this.setHousingMaterialTextboxEnabledState(false);
                    this.setTransducerMaterialTextboxEnabledState(false);
                    this.setToolTypeTextboxEnabledState(false);

                    this.setCommentsTextboxReadOnlyState(true);

                    this.setImportToolInfoButtonEnabledState(false);
                    this.setSaveToolInfoButtonEnabledState(false);

                    this.setImportToolInfoButtonVisibleState(false);
                    this.setSaveToolInfoButtonVisibleState(false);

                    this.setSerialNumberLabelEnabledState(false);
                    this.setPressureRatingLabelEnabledState(false);
                    this.setTemperatureRatingLabelEnabledState(false);
                    this.setHousingMaterialLabelEnabledState(false);
                    this.setTransducerMaterialLabelEnabledState(false);
                    this.setToolTypeLabelEnabledState(false);
                    this.setCommentsLabelEnabledState(false);
                }

                // The auto-threshold check box can be changed by the user only for a connected
                // tool with EnableThreshold; otherwise it is forced checked, so the threshold is
                // computed from the pressure rating.
                if (mainFormInstance.MemoryDeviceConnected)
                {
                    if (mainFormInstance.EnableThreshold)
                    {
                        this.setAutoThresholdCheckBoxEnabledState(true);
                        this.setThreshholdLabelEnabledState(true);
                    }
                    else
                    {
                        this.setAutoThresholdCheckBoxEnabledState(false);
                        this.setAutoThresholdCheckBoxCheckedState(true);
                        this.setThreshholdLabelEnabledState(false);
                    }
                }
                else
                {
                    this.setAutoThresholdCheckBoxEnabledState(false);
                    this.setAutoThresholdCheckBoxCheckedState(true);
                    this.setThreshholdLabelEnabledState(false);
                }

                // Brings the threshold box in line with the final check state, filling it and
                // setting whether it can be edited.
                this.autoThreshold();
            }
        }

        /// <summary>
        /// Get the settings.
        /// </summary>
        public void getSettings()
        {
            // The saved size is used only if it is at least MinimumSize (660 by 390, set in
            // InitializeComponent) and smaller than the virtual screen. For example, a saved width
            // of 500 fails and the form opens at 660 by 390.
            if (Gateway.Properties.Settings.Default.settings_deviceInfoFormWidth >= this.MinimumSize.Width && Gateway.Properties.Settings.Default.settings_deviceInfoFormHeight >= this.MinimumSize.Height && Gateway.Properties.Settings.Default.settings_deviceInfoFormWidth < System.Windows.Forms.SystemInformation.VirtualScreen.Width && Gateway.Properties.Settings.Default.settings_deviceInfoFormHeight < System.Windows.Forms.SystemInformation.VirtualScreen.Height)
            {
                this.Width = Gateway.Properties.Settings.Default.settings_deviceInfoFormWidth;
                this.Height = Gateway.Properties.Settings.Default.settings_deviceInfoFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            // The position test uses Left plus Width, so a window hanging partly off the left edge
            // is kept: Left -300 with width 660 gives 360, which passes. Top must not be negative,
            // and any failing position resets to 0, 0.
            if (Gateway.Properties.Settings.Default.settings_deviceInfoFormLeft + this.Width >= 0 && Gateway.Properties.Settings.Default.settings_deviceInfoFormTop >= 0 && Gateway.Properties.Settings.Default.settings_deviceInfoFormLeft < System.Windows.Forms.SystemInformation.VirtualScreen.Width && Gateway.Properties.Settings.Default.settings_deviceInfoFormTop < System.Windows.Forms.SystemInformation.VirtualScreen.Height)
            {
                this.Left = Gateway.Properties.Settings.Default.settings_deviceInfoFormLeft;
                this.Top = Gateway.Properties.Settings.Default.settings_deviceInfoFormTop;
            }
            else
            {
                this.Left = 0;
                this.Top = 0;
            }

            // The saved user choice applies only with EnableThreshold; otherwise auto-threshold is
            // forced on.
            if (mainFormInstance.EnableThreshold)
            {
                this.setAutoThresholdCheckBoxCheckedState(mainFormInstance.AutoThreshold);
            }
            else
            {
                this.setAutoThresholdCheckBoxCheckedState(true);
            }
        }

        /// <summary>
        /// Save the settings.
        /// </summary>
        private void saveSettings()
        {
            // Any error while storing or saving settings is swallowed, so the close handler still
            // goes on to notify the main form.
            try
            {
                // Same bounds as getSettings, checked before storing, so an out-of-range size is
                // saved as MinimumSize and the next load starts from a size it will accept.
                if (this.Width >= this.MinimumSize.Width && this.Height >= this.MinimumSize.Height && this.Width < System.Windows.Forms.SystemInformation.VirtualScreen.Width && this.Height < System.Windows.Forms.SystemInformation.VirtualScreen.Height)
                {
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormWidth = this.Width;
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormHeight = this.Height;
                }
                else
                {
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormWidth = this.MinimumSize.Width;
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormHeight = this.MinimumSize.Height;
                }

                if (this.Left + this.Width >= 0 && this.Top >= 0 && this.Left < System.Windows.Forms.SystemInformation.VirtualScreen.Width && this.Top < System.Windows.Forms.SystemInformation.VirtualScreen.Height)
                {
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormLeft = this.Left;
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormTop = this.Top;
                }
                else
                {
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormLeft = 0;
                    Gateway.Properties.Settings.Default.settings_deviceInfoFormTop = 0;
                }

                // The check state is stored only when the user could change it. With
                // EnableThreshold off the box is forced checked, and that forced value is kept out
                // of the settings.
                if (mainFormInstance.EnableThreshold)
                {
                    Gateway.Properties.Settings.Default.settings_autoThreshold = this.getAutoThresholdCheckBoxCheckedState();
                }

                // One Save call persists the four geometry values and the threshold choice
                // together.
                Gateway.Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Fills thresholdTextbox from one of two sources. When checked, the value comes from
        /// calculateDeviceThresholdValue applied to the pressure rating, and the box is disabled.
        /// When unchecked, the stored deviceInfo.threshold string is shown and the box can be
        /// edited. Runs on pressure text changes, check box clicks and every setUserLevelControls
        /// pass.
        /// </summary>
        private void autoThreshold()
        {
            if (getAutoThresholdCheckBoxCheckedState())
            {
                double threshold = 0;
                try
                {
                    threshold = mainFormInstance.connectedMemoryTool.calculateDeviceThresholdValue(Convert.ToDouble(pressureRatingTextbox.Text));
                }
                catch { }
                // Convert.ToString formats with the current culture, so the decimal separator
                // shown follows the system settings.
                thresholdTextbox.Text = Convert.ToString(threshold);

                setThresholdTextboxEnabledState(false);
            }
            else
            {
                // Reads the threshold stored in the tool's deviceInfo, not the user's last typed
                // value, so unchecking the box shows what was last read from or written to the
                // tool.
                thresholdTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.threshold;
                setThresholdTextboxEnabledState(true);
            }
        }

        /// <summary>
        /// Refresh the displayed information.
        /// </summary>
        private void refreshToolInfo()
        {
            // Without a connected tool only the read-only value labels are blanked; the edit boxes
            // keep whatever they held.
            if (mainFormInstance.MemoryDeviceConnected)
            {
                // The comments length limit follows the tool's PageSize and replaces the 6144 set
                // in InitializeComponent.
                commentsTextbox.MaxLength = (int)mainFormInstance.connectedMemoryTool.PageSize;

                this.deviceLbl2.Text = Convert.ToString(mainFormInstance.connectedMemoryTool.DeviceID);
                this.modelLbl2.Text = Convert.ToString(mainFormInstance.connectedMemoryTool.Model);
                // Dates use the shared standardOutputDateFormat, so they match the program's other
                // date output.
                this.fwDateLbl2.Text = mainFormInstance.connectedMemoryTool.FirmwareDate.ToString(Gateway.generalResource.standardOutputDateFormat);
                if (mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationDate == initializationDate)
                {
                    this.calibrationDateLbl2.ForeColor = Color.Red;
                    this.calibrationDateLbl2.Text = Gateway.languageResource.str_Unknown;
                }
                else
                {
                    this.calibrationDateLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
                    this.calibrationDateLbl2.Text = mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationDate.ToString(Gateway.generalResource.standardOutputDateFormat);
                }
                this.sampleCapacityLbl2.Text = Convert.ToString(mainFormInstance.connectedMemoryTool.getSampleCapacity(false));
                this.boardTypeLbl2.Text = mainFormInstance.connectedMemoryTool.BoardType;

                // Redundant is tested first, so a tool reporting both flags shows Redundant; with
                // neither flag set the label keeps its previous text.
                if (mainFormInstance.connectedMemoryTool.deviceSettings.IsRedundant)
                {
                    memoryModeLbl2.Text = Gateway.languageResource.str_Redundant;
                }
                else if (mainFormInstance.connectedMemoryTool.deviceSettings.IsContiguous)
                {
                    memoryModeLbl2.Text = Gateway.languageResource.str_Contiguous;
                }

                this.serialNumberTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber;
                // Setting this text raises TextChanged, which already runs autoThreshold when the
                // value changes; the explicit call below repeats it once every field is filled.
                this.pressureRatingTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.pressureRating;
                this.temperatureRatingTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.temperatureRating;
                this.housingMaterialTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.housingMaterial;
                this.transducerMaterialTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.transducerMaterial;
                this.toolTypeTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.toolType;
                this.commentsTextbox.Text = mainFormInstance.connectedMemoryTool.deviceInfo.comments;

                // Needed even when the pressure text didn't change, so that with auto-threshold
                // off the box shows the newly read deviceInfo.threshold.
                this.autoThreshold();
            }
            else
            {
                this.deviceLbl2.Text = "";
                this.modelLbl2.Text = "";
                this.fwDateLbl2.Text = "";
                this.calibrationDateLbl2.Text = "";
                this.sampleCapacityLbl2.Text = "";
                this.boardTypeLbl2.Text = "";


                this.memoryModeLbl2.Text = "";
            }
        }

        /// <summary>
        /// Copies the edit boxes into the object passed by ref, as strings exactly as typed except
        /// comments, which are trimmed at both ends. toolBox_TimeCorrection has no control on this
        /// form, so it is taken from the connected tool's deviceInfo.
        /// </summary>
        private void getUIToolInfo(ref Gateway.deviceInfoObject toolInfo)
        {
            toolInfo.toolBox_TimeCorrection = mainFormInstance.connectedMemoryTool.deviceInfo.toolBox_TimeCorrection;
            toolInfo.housingMaterial = this.housingMaterialTextbox.Text;
            toolInfo.pressureRating = this.pressureRatingTextbox.Text;
            toolInfo.serialNumber = this.serialNumberTextbox.Text;
            toolInfo.temperatureRating = this.temperatureRatingTextbox.Text;
            toolInfo.threshold = this.thresholdTextbox.Text;
            toolInfo.transducerMaterial = this.transducerMaterialTextbox.Text;
            toolInfo.toolType = this.toolTypeTextbox.Text;
            toolInfo.comments = this.commentsTextbox.Text.Trim();
        }

        /// <summary>
        /// Import the device information.
        /// </summary>
        private void importDeviceInformation()
        {
            // Without write permission the import does nothing, in line with the hidden import
            // button.
            if (mainFormInstance.EnableWriteDeviceInfomration)
            {
                deviceInfoObject importedToolInfo = new deviceInfoObject();
                string openFilePath = System.Windows.Forms.Application.StartupPath + Convert.ToChar(92) + "toolInfo.tool";

                // The main form's shared open dialog is set up again each time: it starts in the
                // last directory used, suggests the tool's serial number as file name and offers
                // .tool files first.
                mainFormInstance.openFileDialog.InitialDirectory = Gateway.Properties.Settings.Default.settings_currentDirectory;
                mainFormInstance.openFileDialog.Title = Gateway.languageResource.str_ImportDeviceInformation;
                mainFormInstance.openFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber;
                mainFormInstance.openFileDialog.Filter = Gateway.languageResource.str_ToolFile + " (*.tool)|*.tool|" + Gateway.languageResource.str_AnyFile + " (*.*)|*.*";
                mainFormInstance.openFileDialog.DefaultExt = "tool";

                if (mainFormInstance.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Guards against an empty file name even after OK.
                    if (mainFormInstance.openFileDialog.FileName != "")
                    {
                        openFilePath = mainFormInstance.openFileDialog.FileName;
                        try
                        {
                            // Remembers the folder for the next dialog; a failure to save it is
                            // ignored and the import still goes ahead.
                            Gateway.Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.openFileDialog.FileName);
                            Gateway.Properties.Settings.Default.Save();
                        }
                        catch { }

                        try
                        {
                            // Reading the file is left to the connected tool class. An exception
                            // from it, or from any step below, shows the import-failed error, and
                            // any field set before the exception keeps its new value.
                            importedToolInfo = mainFormInstance.connectedMemoryTool.importDeviceInformation(openFilePath);

                            // Imported values only go into the edit boxes; nothing reaches the
                            // tool until the write button is used.
                            this.serialNumberTextbox.Text = importedToolInfo.serialNumber;
                            // This assignment raises TextChanged and so autoThreshold, which with
                            // auto-threshold off loads deviceInfo.threshold; the branch below then
                            // replaces that with the imported threshold.
                            this.pressureRatingTextbox.Text = importedToolInfo.pressureRating;
                            this.temperatureRatingTextbox.Text = importedToolInfo.temperatureRating;
                            this.housingMaterialTextbox.Text = importedToolInfo.housingMaterial;
                            this.transducerMaterialTextbox.Text = importedToolInfo.transducerMaterial;
                            this.toolTypeTextbox.Text = importedToolInfo.toolType;
                            // Same choice as autoThreshold, except that with auto-threshold off
                            // the imported threshold is shown instead of the tool's stored one. An
                            // unparsable pressure again leaves 0.
                            if (getAutoThresholdCheckBoxCheckedState())
                            {
                                double threshold = 0;
                                try
                                {
                                    threshold = mainFormInstance.connectedMemoryTool.calculateDeviceThresholdValue(Convert.ToDouble(pressureRatingTextbox.Text));
                                }
                                catch { }
                                thresholdTextbox.Text = Convert.ToString(threshold);

                                setThresholdTextboxEnabledState(false);
                            }
                            else
                            {
                                this.thresholdTextbox.Text = importedToolInfo.threshold;

                                setThresholdTextboxEnabledState(true);
                            }

                            // Comments are shown as imported, without trimming; getUIToolInfo
                            // trims them when they are read back for a write.
                            this.commentsTextbox.Text = importedToolInfo.comments;
                        }
                        catch
                        {
                            showMessageBox(Gateway.languageResource.str_ImportingToolInfoFailed, messageBoxIcons.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Send the device information to the printer.
        /// </summary>
        private void sendDeviceInfoToPrinter()
        {
            // A new settings object collects only the program steps that have at least one
            // trigger, each taken through deepCopy, and is passed with the tool to
            // exportAllInformationString.
            Gateway.deviceSettings tempDeviceSettings = new deviceSettings();
            Gateway.programStep tempStep;
            string textFileName;

            // Steps keep their order; for example, steps with 2, 0 and 1 triggers leave the first
            // and third in that order.
            for (int stepCounter = 0; stepCounter < mainFormInstance.connectedMemoryTool.deviceSettings.programSteps.Count; stepCounter++)
            {
                tempStep = new Gateway.programStep();
                tempStep = mainFormInstance.connectedMemoryTool.deviceSettings.programSteps[stepCounter].deepCopy();

                if (tempStep.triggerList.Count > 0)
                {
                    tempDeviceSettings.programSteps.Add(tempStep);
                }
            }

            // The complete report goes into the stringToPrint field, which printDocument_PrintPage
            // consumes page by page.
            stringToPrint = mainFormInstance.exportAllInformationString(tempDeviceSettings, mainFormInstance.connectedMemoryTool);

            // The print job name is the serial number, an underscore, the localized
            // device-information title and .txt.
            textFileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber + "_" + Gateway.languageResource.str_DeviceInformation + ".txt";
            printDocument.DocumentName = textFileName;
            mainFormInstance.printDialog.Document = printDocument;
            // Printing starts only when the user confirms the shared print dialog; after a cancel,
            // stringToPrint is simply overwritten by the next call.
            if (mainFormInstance.printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// Stores size, position and the threshold choice first, then tells the main form that this
        /// form is closing.
        /// </summary>
        private void toolInfoForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeDeviceInfoForm();
        }

        /// <summary>
        /// Writes the edited details to the tool. The main form's controls and this form's close
        /// button are locked before validation and unlocked again at the end, whether validation or
        /// writing succeeded or not.
        /// </summary>
        private void saveToolInfoBtn_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableWriteDeviceInfomration)
            {
                bool toolConnected = false;
                mainFormInstance.disableCommunicationControls();
                mainFormInstance.disableControls();

                // Hides the title-bar buttons, close included, so the form can't be closed while
                // the write is in progress.
                this.ControlBox = false;

                string communicationErrorString;
                deviceInfoObject toolInfoToWrite = new deviceInfoObject();
                // The edit boxes are read into a new object before validateDevice runs.
                this.getUIToolInfo(ref toolInfoToWrite);

                // validateDevice reports success and, through toolConnected, whether a tool
                // answered. A false result sends its error text to the status display; a true
                // result with no tool does nothing further.
                if (mainFormInstance.validateDevice(out toolConnected, true, out communicationErrorString))
                {
                    if (toolConnected)
                    {
                        double convertedNumber = 0;

                        // Numeric fields are normalised by a round trip through double, so 0100.50
                        // is written as 100.5. Text that doesn't parse is written as typed,
                        // because the exception leaves the field unchanged.
                        try
                        {
                            convertedNumber = Convert.ToDouble(toolInfoToWrite.pressureRating);
                            toolInfoToWrite.pressureRating = Convert.ToString(convertedNumber);
                        }
                        catch { }

                        try
                        {
                            convertedNumber = Convert.ToDouble(toolInfoToWrite.threshold);
                            toolInfoToWrite.threshold = Convert.ToString(convertedNumber);
                        }
                        catch { }

                        // The tool's deviceInfo is updated before the write call, so it holds the
                        // new values even if writeDeviceInformation then returns false.
                        mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber = toolInfoToWrite.serialNumber;
                        mainFormInstance.connectedMemoryTool.deviceInfo.pressureRating = toolInfoToWrite.pressureRating;
                        mainFormInstance.connectedMemoryTool.deviceInfo.temperatureRating = toolInfoToWrite.temperatureRating;
                        mainFormInstance.connectedMemoryTool.deviceInfo.housingMaterial = toolInfoToWrite.housingMaterial;
                        mainFormInstance.connectedMemoryTool.deviceInfo.transducerMaterial = toolInfoToWrite.transducerMaterial;
                        mainFormInstance.connectedMemoryTool.deviceInfo.toolType = toolInfoToWrite.toolType;
                        mainFormInstance.connectedMemoryTool.deviceInfo.threshold = toolInfoToWrite.threshold;
                        mainFormInstance.connectedMemoryTool.deviceInfo.comments = toolInfoToWrite.comments;

                        // Sends the stored deviceInfo through the main form's global COM port.
                        // True refreshes the main, diagnostics and this form; false sets the
                        // communication-error status and shows the save-failed error.
                        if (mainFormInstance.connectedMemoryTool.writeDeviceInformation(mainFormInstance.GlobalComPortNumber))
                        {
                            mainFormInstance.updateMain();
                            mainFormInstance.updateDiagnostics();
                            this.update();
                        }
                        else
                        {
                            mainFormInstance.setToolStripStatusLabel(Gateway.languageResource.str_CommunicationError);
                            showMessageBox(Gateway.languageResource.str_savingToolInfoFailed, messageBoxIcons.Error);
                        }
                    }
                }
                else
                {
                    // Passes validateDevice's error text to the main form's status display;
                    // nothing is written to the tool.
                    mainFormInstance.setCommunicationErrorStatus(communicationErrorString);
                }

                // The close button, the progress bar and the main form's controls are restored in
                // this order, and this form is brought back to the front.
                this.ControlBox = true;

                mainFormInstance.resetMainProgressBar();
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
                this.BringToFront();
            }
        }

        /// <summary>
        /// Exports the connected tool's details to a .tool file picked in the main form's shared
        /// save dialog, which suggests the serial number as file name and asks before overwriting.
        /// </summary>
        private void exportToolInfoBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.saveFileDialog.Title = Gateway.languageResource.str_ExportDeviceInformation;
            mainFormInstance.saveFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber;
            mainFormInstance.saveFileDialog.InitialDirectory = Gateway.Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.saveFileDialog.Filter = Gateway.languageResource.str_ToolFile + " (*.tool)|*.tool";
            mainFormInstance.saveFileDialog.DefaultExt = "tool";
            mainFormInstance.saveFileDialog.OverwritePrompt = true;

            if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Buttons and fields are locked during the export; enableControls afterwards sets
                // them again from the main-form flags, not from how they were before.
                disableControls();

                try
                {
                    Gateway.Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                    Gateway.Properties.Settings.Default.Save();
                }
                catch { }

                // A failed export shows an error message. The success message follows whenever the
                // call returns.
                try
                {
                    // The file is written by the connected tool class, and its exception message
                    // is shown unchanged as the error text.
                    mainFormInstance.connectedMemoryTool.exportDeviceInformation(mainFormInstance.saveFileDialog.FileName);
                    showMessageBox(Gateway.languageResource.str_DeviceInformationExportSuccess, messageBoxIcons.Correct);
                }
                catch (Exception ex)
                {
                    showMessageBox(ex.Message, messageBoxIcons.Error);
                }

                enableControls();
            }
        }

        /// <summary>
        /// Locks the form while the open dialog and import run; enableControls then sets the states
        /// again from the main-form flags.
        /// </summary>
        private void importToolInfoBtn_Click(object sender, EventArgs e)
        {
            disableControls();
            this.importDeviceInformation();
            enableControls();
        }

        /// <summary>
        /// Filters keys typed into the serial number, which also becomes the suggested name in the
        /// import and export dialogs and part of the print job name. Setting Handled drops the key
        /// before it reaches the box.
        /// </summary>
        private void serialNumberTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Printable ASCII, codes 32 to 126, is allowed except the characters tested below; any
            // other code, such as a letter above 127, falls to the else branch.
            if (Convert.ToInt32(e.KeyChar) > 31 && Convert.ToInt32(e.KeyChar) < 127)
            {
                // These nine ASCII codes are / \ : * ? " < > |, the characters Windows does not
                // allow in file names.
                if (Convert.ToInt32(e.KeyChar) == 47 ||
                    Convert.ToInt32(e.KeyChar) == 92 ||
                    Convert.ToInt32(e.KeyChar) == 58 ||
                    Convert.ToInt32(e.KeyChar) == 42 ||
                    Convert.ToInt32(e.KeyChar) == 63 ||
                    Convert.ToInt32(e.KeyChar) == 34 ||
                    Convert.ToInt32(e.KeyChar) == 60 ||
                    Convert.ToInt32(e.KeyChar) == 62 ||
                    Convert.ToInt32(e.KeyChar) == 124)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar != 8 && Convert.ToInt32(e.KeyChar) != 3 && Convert.ToInt32(e.KeyChar) != 24 && Convert.ToInt32(e.KeyChar) != 26)
            {
                // Non-printable keys are dropped except backspace (8) and Ctrl+C, Ctrl+X and
                // Ctrl+Z (3, 24, 26).
                e.Handled = true;
            }
        }

        /// <summary>
        /// Click, not CheckedChanged, is handled, so only user clicks reach here; setting Checked
        /// from code doesn't raise Click. By the time Click is raised the box has already toggled,
        /// so the new state is stored in the main form and applied.
        /// </summary>
        private void autoThresholdCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.AutoThreshold = getAutoThresholdCheckBoxCheckedState();
            this.autoThreshold();
        }

        /// <summary>
        /// Keeps an automatic threshold in step with each pressure edit. With auto-threshold off,
        /// the box is reloaded from the stored threshold, and any value typed there is replaced.
        /// </summary>
        private void pressureRatingTextbox_TextChanged(object sender, EventArgs e)
        {
            this.autoThreshold();
        }

        /// <summary>
        /// Prints one page per call. The remaining text is measured in Arial 10 against the margin
        /// bounds to find how many characters fit, drawn into those bounds, and the fitted part is
        /// cut off. For example, 5000 characters with 3200 fitting leaves 1800 and requests another
        /// page, which starts at character 3201.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {//Called when a page needs to be printed.
            int charactersOnPage = 0;
            int linesPerPage = 0;

            // Sets the value of charactersOnPage to the number of characters 
            // of stringToPrint that will fit within the bounds of the page.
            System.Drawing.Font printFont = new System.Drawing.Font("Arial", 10);
            // MeasureString uses the same text, font, bounds and format as the DrawString call
            // below, so the character count matches what lands on the page.
            e.Graphics.MeasureString(stringToPrint, printFont, e.MarginBounds.Size, StringFormat.GenericTypographic, out charactersOnPage, out linesPerPage);

            // Draws the string within the bounds of the page
            e.Graphics.DrawString(stringToPrint, printFont, System.Drawing.Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);

            // Remove the portion of the string that has been printed.
            stringToPrint = stringToPrint.Substring(charactersOnPage);

            // Check to see if more pages are to be printed.
            e.HasMorePages = (stringToPrint.Length > 0);
        }

        //Thread safe controls
        private void setSerialNumberTextboxEnabledState(bool enabled)
        {
            // Every setter and getter below follows this pattern. From another thread
            // InvokeRequired is true, and the method calls itself again on the control's thread
            // through Invoke, which waits for it to finish; on that thread it sets the property
            // directly.
            if (serialNumberTextbox.InvokeRequired)
            {
                serialNumberTextbox.Invoke(new Action<bool>(setSerialNumberTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                serialNumberTextbox.Enabled = enabled;
            }
        }

        private void setSerialNumberTextboxVisibleState(bool visible)
        {
            if (serialNumberTextbox.InvokeRequired)
            {
                serialNumberTextbox.Invoke(new Action<bool>(setSerialNumberTextboxVisibleState), new object[] { visible });
            }
            else
            {
                serialNumberTextbox.Visible = visible;
            }
        }

        private void setPressureRatingTextboxEnabledState(bool enabled)
        {
            if (pressureRatingTextbox.InvokeRequired)
            {
                pressureRatingTextbox.Invoke(new Action<bool>(setPressureRatingTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                pressureRatingTextbox.Enabled = enabled;
            }
        }

        private void setPressureRatingTextboxVisibleState(bool visible)
        {
            if (pressureRatingTextbox.InvokeRequired)
            {
                pressureRatingTextbox.Invoke(new Action<bool>(setPressureRatingTextboxVisibleState), new object[] { visible });
            }
            else
            {
                pressureRatingTextbox.Visible = visible;
            }
        }

        private void setTemperatureRatingTextboxEnabledState(bool enabled)
        {
            if (temperatureRatingTextbox.InvokeRequired)
            {
                temperatureRatingTextbox.Invoke(new Action<bool>(setTemperatureRatingTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                temperatureRatingTextbox.Enabled = enabled;
            }
        }

        private void setTemperatureRatingTextboxVisibleState(bool visible)
        {
            if (temperatureRatingTextbox.InvokeRequired)
            {
                temperatureRatingTextbox.Invoke(new Action<bool>(setTemperatureRatingTextboxVisibleState), new object[] { visible });
            }
            else
            {
                temperatureRatingTextbox.Visible = visible;
            }
        }

        private void setHousingMaterialTextboxEnabledState(bool enabled)
        {
            if (housingMaterialTextbox.InvokeRequired)
            {
                housingMaterialTextbox.Invoke(new Action<bool>(setHousingMaterialTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                housingMaterialTextbox.Enabled = enabled;
            }
        }

        private void setHousingMaterialTextboxVisibleState(bool visible)
        {
            if (housingMaterialTextbox.InvokeRequired)
            {
                housingMaterialTextbox.Invoke(new Action<bool>(setHousingMaterialTextboxVisibleState), new object[] { visible });
            }
            else
            {
                housingMaterialTextbox.Visible = visible;
            }
        }

        private void setTransducerMaterialTextboxEnabledState(bool enabled)
        {
            if (transducerMaterialTextbox.InvokeRequired)
            {
                transducerMaterialTextbox.Invoke(new Action<bool>(setTransducerMaterialTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                transducerMaterialTextbox.Enabled = enabled;
            }
        }

        private void setTransducerMaterialTextboxVisibleState(bool visible)
        {
            if (transducerMaterialTextbox.InvokeRequired)
            {
                transducerMaterialTextbox.Invoke(new Action<bool>(setTransducerMaterialTextboxVisibleState), new object[] { visible });
            }
            else
            {
                transducerMaterialTextbox.Visible = visible;
            }
        }

        private void setToolTypeTextboxEnabledState(bool enabled)
        {
            if (toolTypeTextbox.InvokeRequired)
            {
                toolTypeTextbox.Invoke(new Action<bool>(setToolTypeTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                toolTypeTextbox.Enabled = enabled;
            }
        }

        private void setToolTypeTextboxVisibleState(bool visible)
        {
            if (toolTypeTextbox.InvokeRequired)
            {
                toolTypeTextbox.Invoke(new Action<bool>(setToolTypeTextboxVisibleState), new object[] { visible });
            }
            else
            {
                toolTypeTextbox.Visible = visible;
            }
        }

        private void setAutoThresholdCheckBoxEnabledState(bool enabled)
        {
            if (autoThresholdCheckBox.InvokeRequired)
            {
                autoThresholdCheckBox.Invoke(new Action<bool>(setAutoThresholdCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                autoThresholdCheckBox.Enabled = enabled;
            }
        }

        private void setAutoThresholdCheckBoxVisibleState(bool visible)
        {
            if (autoThresholdCheckBox.InvokeRequired)
            {
                autoThresholdCheckBox.Invoke(new Action<bool>(setAutoThresholdCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                autoThresholdCheckBox.Visible = visible;
            }
        }

        private void setThresholdTextboxEnabledState(bool enabled)
        {
            if (thresholdTextbox.InvokeRequired)
            {
                thresholdTextbox.Invoke(new Action<bool>(setThresholdTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                // Disabled while auto-threshold is on, so a computed value can't be typed over.
                thresholdTextbox.Enabled = enabled;
            }
        }

        private void setThresholdTextboxVisibleState(bool visible)
        {
            if (thresholdTextbox.InvokeRequired)
            {
                thresholdTextbox.Invoke(new Action<bool>(setThresholdTextboxVisibleState), new object[] { visible });
            }
            else
            {
                thresholdTextbox.Visible = visible;
            }
        }

        private void setCommentsTextboxEnabledState(bool enabled)
        {
            if (commentsTextbox.InvokeRequired)
            {
                commentsTextbox.Invoke(new Action<bool>(setCommentsTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                commentsTextbox.Enabled = enabled;
            }
        }

        private void setCommentsTextboxReadOnlyState(bool readOnly)
        {
            if (commentsTextbox.InvokeRequired)
            {
                commentsTextbox.Invoke(new Action<bool>(setCommentsTextboxReadOnlyState), new object[] { readOnly });
            }
            else
            {
                // Comments use ReadOnly rather than Enabled, so locked comments can still be
                // scrolled and selected.
                commentsTextbox.ReadOnly = readOnly;
            }
        }

        private void setCommentsTextboxVisibleState(bool visible)
        {
            if (commentsTextbox.InvokeRequired)
            {
                commentsTextbox.Invoke(new Action<bool>(setCommentsTextboxVisibleState), new object[] { visible });
            }
            else
            {
                commentsTextbox.Visible = visible;
            }
        }

        private bool getImportToolInfoButtonEnabledState()
        {
            if (importToolInfoBtn.InvokeRequired)
            {
                // Invoke returns the getter's result as an object, hence the cast back to bool.
                return (bool)importToolInfoBtn.Invoke(new Func<bool>(getImportToolInfoButtonEnabledState));
            }
            else
            {
                return importToolInfoBtn.Enabled;
            }
        }

        private void setImportToolInfoButtonEnabledState(bool enabled)
        {
            if (importToolInfoBtn.InvokeRequired)
            {
                importToolInfoBtn.Invoke(new Action<bool>(setImportToolInfoButtonEnabledState), new object[] { enabled });
            }
            else
            {
                importToolInfoBtn.Enabled = enabled;
                // Enabling a button also switches its image between the normal and the disabled
                // picture, so look and state change together; the other button enable setters do
                // the same.
                if (enabled)
                {
                    importToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    importToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setImportToolInfoButtonVisibleState(bool visible)
        {
            if (importToolInfoBtn.InvokeRequired)
            {
                importToolInfoBtn.Invoke(new Action<bool>(setImportToolInfoButtonVisibleState), new object[] { visible });
            }
            else
            {
                importToolInfoBtn.Visible = visible;
            }
        }

        private bool getExportToolInfoButtonEnabledState()
        {
            if (exportToolInfoBtn.InvokeRequired)
            {
                return (bool)exportToolInfoBtn.Invoke(new Func<bool>(getExportToolInfoButtonEnabledState));
            }
            else
            {
                return exportToolInfoBtn.Enabled;
            }
        }

        private void setExportToolInfoButtonEnabledState(bool enabled)
        {
            if (exportToolInfoBtn.InvokeRequired)
            {
                exportToolInfoBtn.Invoke(new Action<bool>(setExportToolInfoButtonEnabledState), new object[] { enabled });
            }
            else
            {
                exportToolInfoBtn.Enabled = enabled;
                if (enabled)
                {
                    exportToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    exportToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setExportToolInfoButtonVisibleState(bool visible)
        {
            if (exportToolInfoBtn.InvokeRequired)
            {
                exportToolInfoBtn.Invoke(new Action<bool>(setExportToolInfoButtonVisibleState), new object[] { visible });
            }
            else
            {
                exportToolInfoBtn.Visible = visible;
            }
        }

        private bool getSaveToolInfoButtonEnabledState()
        {
            if (saveToolInfoBtn.InvokeRequired)
            {
                return (bool)saveToolInfoBtn.Invoke(new Func<bool>(getSaveToolInfoButtonEnabledState));
            }
            else
            {
                return saveToolInfoBtn.Enabled;
            }
        }

        private void setSaveToolInfoButtonEnabledState(bool enabled)
        {
            if (saveToolInfoBtn.InvokeRequired)
            {
                saveToolInfoBtn.Invoke(new Action<bool>(setSaveToolInfoButtonEnabledState), new object[] { enabled });
            }
            else
            {
                saveToolInfoBtn.Enabled = enabled;
                if (enabled)
                {
                    saveToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    saveToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setSaveToolInfoButtonVisibleState(bool visible)
        {
            if (saveToolInfoBtn.InvokeRequired)
            {
                saveToolInfoBtn.Invoke(new Action<bool>(setSaveToolInfoButtonVisibleState), new object[] { visible });
            }
            else
            {
                saveToolInfoBtn.Visible = visible;
            }
        }

        private bool getPrintToolInfoButtonEnabledState()
        {
            if (printToolInfoBtn.InvokeRequired)
            {
                return (bool)printToolInfoBtn.Invoke(new Func<bool>(getPrintToolInfoButtonEnabledState));
            }
            else
            {
                return printToolInfoBtn.Enabled;
            }
        }

        private void setPrintToolInfoButtonEnabledState(bool enabled)
        {
            if (printToolInfoBtn.InvokeRequired)
            {
                printToolInfoBtn.Invoke(new Action<bool>(setPrintToolInfoButtonEnabledState), new object[] { enabled });
            }
            else
            {
                printToolInfoBtn.Enabled = enabled;
                if (enabled)
                {
                    printToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    printToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setPrintToolInfoButtonVisibleState(bool visible)
        {
            if (printToolInfoBtn.InvokeRequired)
            {
                printToolInfoBtn.Invoke(new Action<bool>(setPrintToolInfoButtonVisibleState), new object[] { visible });
            }
            else
            {
                printToolInfoBtn.Visible = visible;
            }
        }

        private void setSerialNumberLabelEnabledState(bool enabled)
        {
            if (serialNumberLbl.InvokeRequired)
            {
                serialNumberLbl.Invoke(new Action<bool>(setSerialNumberLabelEnabledState), new object[] { enabled });
            }
            else
            {
                serialNumberLbl.Enabled = enabled;
            }
        }

        private void setSerialNumberLabelVisibleState(bool visible)
        {
            if (serialNumberLbl.InvokeRequired)
            {
                serialNumberLbl.Invoke(new Action<bool>(setSerialNumberLabelVisibleState), new object[] { visible });
            }
            else
            {
                serialNumberLbl.Visible = visible;
            }
        }

        private void setPressureRatingLabelEnabledState(bool enabled)
        {
            if (pressureRatingLbl.InvokeRequired)
            {
                pressureRatingLbl.Invoke(new Action<bool>(setPressureRatingLabelEnabledState), new object[] { enabled });
            }
            else
            {
                pressureRatingLbl.Enabled = enabled;
            }
        }

        private void setPressureRatingLabelVisibleState(bool visible)
        {
            if (pressureRatingLbl.InvokeRequired)
            {
                pressureRatingLbl.Invoke(new Action<bool>(setPressureRatingLabelVisibleState), new object[] { visible });
            }
            else
            {
                pressureRatingLbl.Visible = visible;
            }
        }

        private void setTemperatureRatingLabelEnabledState(bool enabled)
        {
            if (temperatureRatingLbl.InvokeRequired)
            {
                temperatureRatingLbl.Invoke(new Action<bool>(setTemperatureRatingLabelEnabledState), new object[] { enabled });
            }
            else
            {
                temperatureRatingLbl.Enabled = enabled;
            }
        }

        private void setTemperatureRatingLabelVisibleState(bool visible)
        {
            if (temperatureRatingLbl.InvokeRequired)
            {
                temperatureRatingLbl.Invoke(new Action<bool>(setTemperatureRatingLabelVisibleState), new object[] { visible });
            }
            else
            {
                temperatureRatingLbl.Visible = visible;
            }
        }

        private void setHousingMaterialLabelEnabledState(bool enabled)
        {
            if (housingMaterialLbl.InvokeRequired)
            {
                housingMaterialLbl.Invoke(new Action<bool>(setHousingMaterialLabelEnabledState), new object[] { enabled });
            }
            else
            {
                housingMaterialLbl.Enabled = enabled;
            }
        }

        private void setHousingMaterialLabelVisibleState(bool visible)
        {
            if (housingMaterialLbl.InvokeRequired)
            {
                housingMaterialLbl.Invoke(new Action<bool>(setHousingMaterialLabelVisibleState), new object[] { visible });
            }
            else
            {
                housingMaterialLbl.Visible = visible;
            }
        }

        private void setTransducerMaterialLabelEnabledState(bool enabled)
        {
            if (transducerMaterialLbl.InvokeRequired)
            {
                transducerMaterialLbl.Invoke(new Action<bool>(setTransducerMaterialLabelEnabledState), new object[] { enabled });
            }
            else
            {
                transducerMaterialLbl.Enabled = enabled;
            }
        }

        private void setTransducerMaterialLabelVisibleState(bool visible)
        {
            if (transducerMaterialLbl.InvokeRequired)
            {
                transducerMaterialLbl.Invoke(new Action<bool>(setTransducerMaterialLabelVisibleState), new object[] { visible });
            }
            else
            {
                transducerMaterialLbl.Visible = visible;
            }
        }

        private void setToolTypeLabelEnabledState(bool enabled)
        {
            if (toolTypeLbl.InvokeRequired)
            {
                toolTypeLbl.Invoke(new Action<bool>(setToolTypeLabelEnabledState), new object[] { enabled });
            }
            else
            {
                toolTypeLbl.Enabled = enabled;
            }
        }

        private void setToolTypeLabelVisibleState(bool visible)
        {
            if (toolTypeLbl.InvokeRequired)
            {
                toolTypeLbl.Invoke(new Action<bool>(setToolTypeLabelVisibleState), new object[] { visible });
            }
            else
            {
                toolTypeLbl.Visible = visible;
            }
        }

        private void setCommentsLabelEnabledState(bool enabled)
        {
            if (commentsLbl.InvokeRequired)
            {
                commentsLbl.Invoke(new Action<bool>(setCommentsLabelEnabledState), new object[] { enabled });
            }
            else
            {
                commentsLbl.Enabled = enabled;
            }
        }

        private void setCommentsLabelVisibleState(bool visible)
        {
            if (commentsLbl.InvokeRequired)
            {
                commentsLbl.Invoke(new Action<bool>(setCommentsLabelVisibleState), new object[] { visible });
            }
            else
            {
                commentsLbl.Visible = visible;
            }
        }

        private void setThreshholdLabelEnabledState(bool enabled)
        {
            if (threshholdLbl.InvokeRequired)
            {
                threshholdLbl.Invoke(new Action<bool>(setThreshholdLabelEnabledState), new object[] { enabled });
            }
            else
            {
                threshholdLbl.Enabled = enabled;
            }
        }

        private void setThreshholdLabelVisibleState(bool visible)
        {
            if (threshholdLbl.InvokeRequired)
            {
                threshholdLbl.Invoke(new Action<bool>(setThreshholdLabelVisibleState), new object[] { visible });
            }
            else
            {
                threshholdLbl.Visible = visible;
            }
        }

        private void setAutoThresholdCheckBoxCheckedState(bool isChecked)
        {
            if (autoThresholdCheckBox.InvokeRequired)
            {
                autoThresholdCheckBox.Invoke(new Action<bool>(setAutoThresholdCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                autoThresholdCheckBox.Checked = isChecked;
            }
        }
        private bool getAutoThresholdCheckBoxCheckedState()
        {
            if (autoThresholdCheckBox.InvokeRequired)
            {
                return (bool)autoThresholdCheckBox.Invoke(new Func<bool>(getAutoThresholdCheckBoxCheckedState));
            }
            else
            {
                return autoThresholdCheckBox.Checked;
            }
        }

        private void printToolInfoBtn_Click(object sender, EventArgs e)
        {
            this.sendDeviceInfoToPrinter();
        }

        /// <summary>
        /// The hover image is shown only for an enabled button, so a disabled button keeps its
        /// disabled image as the mouse passes over.
        /// </summary>
        private void importToolInfoBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getImportToolInfoButtonEnabledState())
            {
                this.importToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void importToolInfoBtn_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the normal image, again only for an enabled button, so it never
            // replaces the disabled picture.
            if (getImportToolInfoButtonEnabledState())
            {
                this.importToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void exportToolInfoBtn_MouseEnter(object sender, EventArgs e)
        {
            // Same hover rule as the import button, so the disabled image survives a pass of the
            // mouse.
            if (getExportToolInfoButtonEnabledState())
            {
                this.exportToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void exportToolInfoBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getExportToolInfoButtonEnabledState())
            {
                this.exportToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void saveToolInfoBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getSaveToolInfoButtonEnabledState())
            {
                this.saveToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void saveToolInfoBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getSaveToolInfoButtonEnabledState())
            {
                this.saveToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void printToolInfoBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getPrintToolInfoButtonEnabledState())
            {
                this.printToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void printToolInfoBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getPrintToolInfoButtonEnabledState())
            {
                this.printToolInfoBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true and the container
            // exists; the base class always finishes the disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and connects their events: KeyPress on the serial box,
        /// TextChanged on the pressure box, Click on the check box and buttons, and FormClosing.
        /// Captions and sample texts set here are placeholders, replaced by applyLanguageText,
        /// initialize and refreshToolInfo. MinimumSize 660 by 390 is the floor that getSettings and
        /// saveSettings test against, and each detail box accepts at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(deviceInfoForm));
            this.toolDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.autoThresholdCheckBox = new System.Windows.Forms.CheckBox();
            this.thresholdTextbox = new System.Windows.Forms.TextBox();
            this.serialNumberLbl = new System.Windows.Forms.Label();
            this.threshholdLbl = new System.Windows.Forms.Label();
            this.pressureRatingLbl = new System.Windows.Forms.Label();
            this.toolTypeLbl = new System.Windows.Forms.Label();
            this.temperatureRatingLbl = new System.Windows.Forms.Label();
            this.toolTypeTextbox = new System.Windows.Forms.TextBox();
            this.serialNumberTextbox = new System.Windows.Forms.TextBox();
            this.transducerMaterialTextbox = new System.Windows.Forms.TextBox();
            this.temperatureRatingTextbox = new System.Windows.Forms.TextBox();
            this.transducerMaterialLbl = new System.Windows.Forms.Label();
            this.pressureRatingTextbox = new System.Windows.Forms.TextBox();
            this.housingMaterialTextbox = new System.Windows.Forms.TextBox();
            this.housingMaterialLbl = new System.Windows.Forms.Label();
            this.exportToolInfoBtn = new System.Windows.Forms.Button();
            this.importToolInfoBtn = new System.Windows.Forms.Button();
            this.commentsLbl = new System.Windows.Forms.Label();
            this.commentsTextbox = new System.Windows.Forms.RichTextBox();
            this.saveToolInfoBtn = new System.Windows.Forms.Button();
            this.toolInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.memoryModeLbl = new System.Windows.Forms.Label();
            this.memoryModePanel = new System.Windows.Forms.Panel();
            this.memoryModeLbl2 = new System.Windows.Forms.Label();
            this.calibrationDatePanel = new System.Windows.Forms.Panel();
            this.calibrationDateLbl2 = new System.Windows.Forms.Label();
            this.boardTypePanel = new System.Windows.Forms.Panel();
            this.boardTypeLbl2 = new System.Windows.Forms.Label();
            this.sampleCapacityPanel = new System.Windows.Forms.Panel();
            this.sampleCapacityLbl2 = new System.Windows.Forms.Label();
            this.fwDatePanel = new System.Windows.Forms.Panel();
            this.fwDateLbl2 = new System.Windows.Forms.Label();
            this.modelPanel = new System.Windows.Forms.Panel();
            this.modelLbl2 = new System.Windows.Forms.Label();
            this.deviceIDPanel = new System.Windows.Forms.Panel();
            this.deviceLbl2 = new System.Windows.Forms.Label();
            this.deviceLbl = new System.Windows.Forms.Label();
            this.boardTypeLbl = new System.Windows.Forms.Label();
            this.calibrationDateLbl = new System.Windows.Forms.Label();
            this.fwDateLbl = new System.Windows.Forms.Label();
            this.modelLbl = new System.Windows.Forms.Label();
            this.sampleCapacityLbl = new System.Windows.Forms.Label();
            this.printToolInfoBtn = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.toolDetailsGroupBox.SuspendLayout();
            this.toolInfoGroupBox.SuspendLayout();
            this.memoryModePanel.SuspendLayout();
            this.calibrationDatePanel.SuspendLayout();
            this.boardTypePanel.SuspendLayout();
            this.sampleCapacityPanel.SuspendLayout();
            this.fwDatePanel.SuspendLayout();
            this.modelPanel.SuspendLayout();
            this.deviceIDPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolDetailsGroupBox
            // 
            this.toolDetailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.toolDetailsGroupBox.Controls.Add(this.autoThresholdCheckBox);
            this.toolDetailsGroupBox.Controls.Add(this.thresholdTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.serialNumberLbl);
            this.toolDetailsGroupBox.Controls.Add(this.threshholdLbl);
            this.toolDetailsGroupBox.Controls.Add(this.pressureRatingLbl);
            this.toolDetailsGroupBox.Controls.Add(this.toolTypeLbl);
            this.toolDetailsGroupBox.Controls.Add(this.temperatureRatingLbl);
            this.toolDetailsGroupBox.Controls.Add(this.toolTypeTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.serialNumberTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.transducerMaterialTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.temperatureRatingTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.transducerMaterialLbl);
            this.toolDetailsGroupBox.Controls.Add(this.pressureRatingTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.housingMaterialTextbox);
            this.toolDetailsGroupBox.Controls.Add(this.housingMaterialLbl);
            this.toolDetailsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolDetailsGroupBox.ForeColor = System.Drawing.Color.White;
            this.toolDetailsGroupBox.Location = new System.Drawing.Point(218, 12);
            this.toolDetailsGroupBox.Name = "toolDetailsGroupBox";
            this.toolDetailsGroupBox.Size = new System.Drawing.Size(200, 329);
            this.toolDetailsGroupBox.TabIndex = 0;
            this.toolDetailsGroupBox.TabStop = false;
            this.toolDetailsGroupBox.Text = "Tool Details";
            // 
            // autoThresholdCheckBox
            // 
            this.autoThresholdCheckBox.AutoSize = true;
            this.autoThresholdCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.autoThresholdCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoThresholdCheckBox.ForeColor = System.Drawing.Color.White;
            this.autoThresholdCheckBox.Location = new System.Drawing.Point(13, 299);
            this.autoThresholdCheckBox.Name = "autoThresholdCheckBox";
            this.autoThresholdCheckBox.Size = new System.Drawing.Size(98, 17);
            this.autoThresholdCheckBox.TabIndex = 7;
            this.autoThresholdCheckBox.Text = "Auto Threshold";
            this.autoThresholdCheckBox.UseVisualStyleBackColor = false;
            this.autoThresholdCheckBox.Click += new System.EventHandler(this.autoThresholdCheckBox_Click);
            // 
            // thresholdTextbox
            // 
            this.thresholdTextbox.BackColor = System.Drawing.Color.Black;
            this.thresholdTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thresholdTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thresholdTextbox.ForeColor = System.Drawing.Color.Lime;
            this.thresholdTextbox.Location = new System.Drawing.Point(13, 273);
            this.thresholdTextbox.MaxLength = 20;
            this.thresholdTextbox.Name = "thresholdTextbox";
            this.thresholdTextbox.Size = new System.Drawing.Size(130, 20);
            this.thresholdTextbox.TabIndex = 6;
            this.thresholdTextbox.Text = "Threshold";
            // 
            // serialNumberLbl
            // 
            this.serialNumberLbl.AutoSize = true;
            this.serialNumberLbl.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.serialNumberLbl.Location = new System.Drawing.Point(10, 16);
            this.serialNumberLbl.Name = "serialNumberLbl";
            this.serialNumberLbl.Size = new System.Drawing.Size(76, 13);
            this.serialNumberLbl.TabIndex = 84;
            this.serialNumberLbl.Text = "Serial Number:";
            // 
            // threshholdLbl
            // 
            this.threshholdLbl.AutoSize = true;
            this.threshholdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.threshholdLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.threshholdLbl.Location = new System.Drawing.Point(10, 257);
            this.threshholdLbl.Name = "threshholdLbl";
            this.threshholdLbl.Size = new System.Drawing.Size(110, 13);
            this.threshholdLbl.TabIndex = 109;
            this.threshholdLbl.Text = "Smoothing Threshold:";
            // 
            // pressureRatingLbl
            // 
            this.pressureRatingLbl.AutoSize = true;
            this.pressureRatingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRatingLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureRatingLbl.Location = new System.Drawing.Point(10, 57);
            this.pressureRatingLbl.Name = "pressureRatingLbl";
            this.pressureRatingLbl.Size = new System.Drawing.Size(114, 13);
            this.pressureRatingLbl.TabIndex = 85;
            this.pressureRatingLbl.Text = "Pressure Rating (psiA):";
            // 
            // toolTypeLbl
            // 
            this.toolTypeLbl.AutoSize = true;
            this.toolTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolTypeLbl.Location = new System.Drawing.Point(10, 213);
            this.toolTypeLbl.Name = "toolTypeLbl";
            this.toolTypeLbl.Size = new System.Drawing.Size(58, 13);
            this.toolTypeLbl.TabIndex = 106;
            this.toolTypeLbl.Text = "Tool Type:";
            // 
            // temperatureRatingLbl
            // 
            this.temperatureRatingLbl.AutoSize = true;
            this.temperatureRatingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRatingLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.temperatureRatingLbl.Location = new System.Drawing.Point(10, 96);
            this.temperatureRatingLbl.Name = "temperatureRatingLbl";
            this.temperatureRatingLbl.Size = new System.Drawing.Size(146, 13);
            this.temperatureRatingLbl.TabIndex = 89;
            this.temperatureRatingLbl.Text = "Temperature Rating (Celsius):";
            // 
            // toolTypeTextbox
            // 
            this.toolTypeTextbox.BackColor = System.Drawing.Color.Black;
            this.toolTypeTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolTypeTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTypeTextbox.ForeColor = System.Drawing.Color.Lime;
            this.toolTypeTextbox.Location = new System.Drawing.Point(13, 232);
            this.toolTypeTextbox.MaxLength = 20;
            this.toolTypeTextbox.Name = "toolTypeTextbox";
            this.toolTypeTextbox.Size = new System.Drawing.Size(130, 20);
            this.toolTypeTextbox.TabIndex = 5;
            this.toolTypeTextbox.Text = "Tool Type";
            // 
            // serialNumberTextbox
            // 
            this.serialNumberTextbox.BackColor = System.Drawing.Color.Black;
            this.serialNumberTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serialNumberTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberTextbox.ForeColor = System.Drawing.Color.Lime;
            this.serialNumberTextbox.Location = new System.Drawing.Point(13, 32);
            this.serialNumberTextbox.MaxLength = 20;
            this.serialNumberTextbox.Name = "serialNumberTextbox";
            this.serialNumberTextbox.Size = new System.Drawing.Size(130, 20);
            this.serialNumberTextbox.TabIndex = 0;
            this.serialNumberTextbox.Text = "Serial";
            this.serialNumberTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.serialNumberTextbox_KeyPress);
            // 
            // transducerMaterialTextbox
            // 
            this.transducerMaterialTextbox.BackColor = System.Drawing.Color.Black;
            this.transducerMaterialTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.transducerMaterialTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transducerMaterialTextbox.ForeColor = System.Drawing.Color.Lime;
            this.transducerMaterialTextbox.Location = new System.Drawing.Point(13, 190);
            this.transducerMaterialTextbox.MaxLength = 20;
            this.transducerMaterialTextbox.Name = "transducerMaterialTextbox";
            this.transducerMaterialTextbox.Size = new System.Drawing.Size(130, 20);
            this.transducerMaterialTextbox.TabIndex = 4;
            this.transducerMaterialTextbox.Text = "Material";
            // 
            // temperatureRatingTextbox
            // 
            this.temperatureRatingTextbox.BackColor = System.Drawing.Color.Black;
            this.temperatureRatingTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRatingTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRatingTextbox.ForeColor = System.Drawing.Color.Lime;
            this.temperatureRatingTextbox.Location = new System.Drawing.Point(13, 112);
            this.temperatureRatingTextbox.MaxLength = 20;
            this.temperatureRatingTextbox.Name = "temperatureRatingTextbox";
            this.temperatureRatingTextbox.Size = new System.Drawing.Size(130, 20);
            this.temperatureRatingTextbox.TabIndex = 2;
            this.temperatureRatingTextbox.Text = "Temperature";
            // 
            // transducerMaterialLbl
            // 
            this.transducerMaterialLbl.AutoSize = true;
            this.transducerMaterialLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transducerMaterialLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.transducerMaterialLbl.Location = new System.Drawing.Point(10, 174);
            this.transducerMaterialLbl.Name = "transducerMaterialLbl";
            this.transducerMaterialLbl.Size = new System.Drawing.Size(104, 13);
            this.transducerMaterialLbl.TabIndex = 99;
            this.transducerMaterialLbl.Text = "Transducer Material:";
            // 
            // pressureRatingTextbox
            // 
            this.pressureRatingTextbox.BackColor = System.Drawing.Color.Black;
            this.pressureRatingTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRatingTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRatingTextbox.ForeColor = System.Drawing.Color.Lime;
            this.pressureRatingTextbox.Location = new System.Drawing.Point(13, 73);
            this.pressureRatingTextbox.MaxLength = 20;
            this.pressureRatingTextbox.Name = "pressureRatingTextbox";
            this.pressureRatingTextbox.Size = new System.Drawing.Size(130, 20);
            this.pressureRatingTextbox.TabIndex = 1;
            this.pressureRatingTextbox.Text = "Pressure";
            this.pressureRatingTextbox.TextChanged += new System.EventHandler(this.pressureRatingTextbox_TextChanged);
            // 
            // housingMaterialTextbox
            // 
            this.housingMaterialTextbox.BackColor = System.Drawing.Color.Black;
            this.housingMaterialTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.housingMaterialTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingMaterialTextbox.ForeColor = System.Drawing.Color.Lime;
            this.housingMaterialTextbox.Location = new System.Drawing.Point(13, 151);
            this.housingMaterialTextbox.MaxLength = 20;
            this.housingMaterialTextbox.Name = "housingMaterialTextbox";
            this.housingMaterialTextbox.Size = new System.Drawing.Size(130, 20);
            this.housingMaterialTextbox.TabIndex = 3;
            this.housingMaterialTextbox.Text = "Material";
            // 
            // housingMaterialLbl
            // 
            this.housingMaterialLbl.AutoSize = true;
            this.housingMaterialLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingMaterialLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.housingMaterialLbl.Location = new System.Drawing.Point(10, 135);
            this.housingMaterialLbl.Name = "housingMaterialLbl";
            this.housingMaterialLbl.Size = new System.Drawing.Size(89, 13);
            this.housingMaterialLbl.TabIndex = 97;
            this.housingMaterialLbl.Text = "Housing Material:";
            // 
            // exportToolInfoBtn
            // 
            this.exportToolInfoBtn.BackColor = System.Drawing.Color.Transparent;
            this.exportToolInfoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exportToolInfoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportToolInfoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportToolInfoBtn.ForeColor = System.Drawing.Color.Black;
            this.exportToolInfoBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportToolInfoBtn.Location = new System.Drawing.Point(533, 280);
            this.exportToolInfoBtn.Name = "exportToolInfoBtn";
            this.exportToolInfoBtn.Size = new System.Drawing.Size(100, 27);
            this.exportToolInfoBtn.TabIndex = 3;
            this.exportToolInfoBtn.Text = "Export";
            this.exportToolInfoBtn.UseVisualStyleBackColor = false;
            this.exportToolInfoBtn.Click += new System.EventHandler(this.exportToolInfoBtn_Click);
            this.exportToolInfoBtn.MouseEnter += new System.EventHandler(this.exportToolInfoBtn_MouseEnter);
            this.exportToolInfoBtn.MouseLeave += new System.EventHandler(this.exportToolInfoBtn_MouseLeave);
            // 
            // importToolInfoBtn
            // 
            this.importToolInfoBtn.BackColor = System.Drawing.Color.Transparent;
            this.importToolInfoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.importToolInfoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.importToolInfoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.importToolInfoBtn.ForeColor = System.Drawing.Color.Black;
            this.importToolInfoBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.importToolInfoBtn.Location = new System.Drawing.Point(427, 280);
            this.importToolInfoBtn.Name = "importToolInfoBtn";
            this.importToolInfoBtn.Size = new System.Drawing.Size(100, 27);
            this.importToolInfoBtn.TabIndex = 2;
            this.importToolInfoBtn.Text = "Import";
            this.importToolInfoBtn.UseVisualStyleBackColor = false;
            this.importToolInfoBtn.Click += new System.EventHandler(this.importToolInfoBtn_Click);
            this.importToolInfoBtn.MouseEnter += new System.EventHandler(this.importToolInfoBtn_MouseEnter);
            this.importToolInfoBtn.MouseLeave += new System.EventHandler(this.importToolInfoBtn_MouseLeave);
            // 
            // commentsLbl
            // 
            this.commentsLbl.AutoSize = true;
            this.commentsLbl.BackColor = System.Drawing.Color.Transparent;
            this.commentsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commentsLbl.ForeColor = System.Drawing.Color.White;
            this.commentsLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.commentsLbl.Location = new System.Drawing.Point(424, 12);
            this.commentsLbl.Name = "commentsLbl";
            this.commentsLbl.Size = new System.Drawing.Size(59, 13);
            this.commentsLbl.TabIndex = 116;
            this.commentsLbl.Text = "Comments:";
            // 
            // commentsTextbox
            // 
            this.commentsTextbox.BackColor = System.Drawing.Color.Black;
            this.commentsTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commentsTextbox.ForeColor = System.Drawing.Color.White;
            this.commentsTextbox.Location = new System.Drawing.Point(427, 28);
            this.commentsTextbox.MaxLength = 6144;
            this.commentsTextbox.Name = "commentsTextbox";
            this.commentsTextbox.Size = new System.Drawing.Size(206, 246);
            this.commentsTextbox.TabIndex = 1;
            this.commentsTextbox.Text = "Comments";
            // 
            // saveToolInfoBtn
            // 
            this.saveToolInfoBtn.BackColor = System.Drawing.Color.Transparent;
            this.saveToolInfoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveToolInfoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.saveToolInfoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveToolInfoBtn.ForeColor = System.Drawing.Color.Black;
            this.saveToolInfoBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveToolInfoBtn.Location = new System.Drawing.Point(533, 314);
            this.saveToolInfoBtn.Name = "saveToolInfoBtn";
            this.saveToolInfoBtn.Size = new System.Drawing.Size(100, 27);
            this.saveToolInfoBtn.TabIndex = 5;
            this.saveToolInfoBtn.Text = "Save";
            this.saveToolInfoBtn.UseVisualStyleBackColor = false;
            this.saveToolInfoBtn.Click += new System.EventHandler(this.saveToolInfoBtn_Click);
            this.saveToolInfoBtn.MouseEnter += new System.EventHandler(this.saveToolInfoBtn_MouseEnter);
            this.saveToolInfoBtn.MouseLeave += new System.EventHandler(this.saveToolInfoBtn_MouseLeave);
            // 
            // toolInfoGroupBox
            // 
            this.toolInfoGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.toolInfoGroupBox.Controls.Add(this.memoryModeLbl);
            this.toolInfoGroupBox.Controls.Add(this.memoryModePanel);
            this.toolInfoGroupBox.Controls.Add(this.calibrationDatePanel);
            this.toolInfoGroupBox.Controls.Add(this.boardTypePanel);
            this.toolInfoGroupBox.Controls.Add(this.sampleCapacityPanel);
            this.toolInfoGroupBox.Controls.Add(this.fwDatePanel);
            this.toolInfoGroupBox.Controls.Add(this.modelPanel);
            this.toolInfoGroupBox.Controls.Add(this.deviceIDPanel);
            this.toolInfoGroupBox.Controls.Add(this.deviceLbl);
            this.toolInfoGroupBox.Controls.Add(this.boardTypeLbl);
            this.toolInfoGroupBox.Controls.Add(this.calibrationDateLbl);
            this.toolInfoGroupBox.Controls.Add(this.fwDateLbl);
            this.toolInfoGroupBox.Controls.Add(this.modelLbl);
            this.toolInfoGroupBox.Controls.Add(this.sampleCapacityLbl);
            this.toolInfoGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolInfoGroupBox.ForeColor = System.Drawing.Color.White;
            this.toolInfoGroupBox.Location = new System.Drawing.Point(12, 12);
            this.toolInfoGroupBox.Name = "toolInfoGroupBox";
            this.toolInfoGroupBox.Size = new System.Drawing.Size(200, 329);
            this.toolInfoGroupBox.TabIndex = 121;
            this.toolInfoGroupBox.TabStop = false;
            this.toolInfoGroupBox.Text = "Tool Information";
            // 
            // memoryModeLbl
            // 
            this.memoryModeLbl.AutoSize = true;
            this.memoryModeLbl.BackColor = System.Drawing.Color.Transparent;
            this.memoryModeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoryModeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.memoryModeLbl.Location = new System.Drawing.Point(10, 257);
            this.memoryModeLbl.Name = "memoryModeLbl";
            this.memoryModeLbl.Size = new System.Drawing.Size(77, 13);
            this.memoryModeLbl.TabIndex = 146;
            this.memoryModeLbl.Text = "Memory Mode:";
            // 
            // memoryModePanel
            // 
            this.memoryModePanel.BackColor = System.Drawing.Color.Black;
            this.memoryModePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("memoryModePanel.BackgroundImage")));
            this.memoryModePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.memoryModePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memoryModePanel.Controls.Add(this.memoryModeLbl2);
            this.memoryModePanel.Location = new System.Drawing.Point(13, 273);
            this.memoryModePanel.Name = "memoryModePanel";
            this.memoryModePanel.Size = new System.Drawing.Size(130, 20);
            this.memoryModePanel.TabIndex = 147;
            // 
            // memoryModeLbl2
            // 
            this.memoryModeLbl2.AutoSize = true;
            this.memoryModeLbl2.BackColor = System.Drawing.Color.Transparent;
            this.memoryModeLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.memoryModeLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.memoryModeLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.memoryModeLbl2.Location = new System.Drawing.Point(1, 3);
            this.memoryModeLbl2.Name = "memoryModeLbl2";
            this.memoryModeLbl2.Size = new System.Drawing.Size(85, 13);
            this.memoryModeLbl2.TabIndex = 96;
            this.memoryModeLbl2.Text = "Memory Mode";
            // 
            // calibrationDatePanel
            // 
            this.calibrationDatePanel.BackColor = System.Drawing.Color.Black;
            this.calibrationDatePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("calibrationDatePanel.BackgroundImage")));
            this.calibrationDatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calibrationDatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.calibrationDatePanel.Controls.Add(this.calibrationDateLbl2);
            this.calibrationDatePanel.Location = new System.Drawing.Point(13, 190);
            this.calibrationDatePanel.Name = "calibrationDatePanel";
            this.calibrationDatePanel.Size = new System.Drawing.Size(130, 20);
            this.calibrationDatePanel.TabIndex = 109;
            // 
            // calibrationDateLbl2
            // 
            this.calibrationDateLbl2.AutoSize = true;
            this.calibrationDateLbl2.BackColor = System.Drawing.Color.Transparent;
            this.calibrationDateLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationDateLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.calibrationDateLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.calibrationDateLbl2.Location = new System.Drawing.Point(0, 3);
            this.calibrationDateLbl2.Name = "calibrationDateLbl2";
            this.calibrationDateLbl2.Size = new System.Drawing.Size(56, 13);
            this.calibrationDateLbl2.TabIndex = 96;
            this.calibrationDateLbl2.Text = "Cal Date";
            // 
            // boardTypePanel
            // 
            this.boardTypePanel.BackColor = System.Drawing.Color.Black;
            this.boardTypePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("boardTypePanel.BackgroundImage")));
            this.boardTypePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.boardTypePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boardTypePanel.Controls.Add(this.boardTypeLbl2);
            this.boardTypePanel.Location = new System.Drawing.Point(13, 112);
            this.boardTypePanel.Name = "boardTypePanel";
            this.boardTypePanel.Size = new System.Drawing.Size(130, 20);
            this.boardTypePanel.TabIndex = 100;
            // 
            // boardTypeLbl2
            // 
            this.boardTypeLbl2.AutoSize = true;
            this.boardTypeLbl2.BackColor = System.Drawing.Color.Transparent;
            this.boardTypeLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTypeLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.boardTypeLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.boardTypeLbl2.Location = new System.Drawing.Point(0, 3);
            this.boardTypeLbl2.Name = "boardTypeLbl2";
            this.boardTypeLbl2.Size = new System.Drawing.Size(72, 13);
            this.boardTypeLbl2.TabIndex = 96;
            this.boardTypeLbl2.Text = "Board Type";
            // 
            // sampleCapacityPanel
            // 
            this.sampleCapacityPanel.BackColor = System.Drawing.Color.Black;
            this.sampleCapacityPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sampleCapacityPanel.BackgroundImage")));
            this.sampleCapacityPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sampleCapacityPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sampleCapacityPanel.Controls.Add(this.sampleCapacityLbl2);
            this.sampleCapacityPanel.Location = new System.Drawing.Point(13, 229);
            this.sampleCapacityPanel.Name = "sampleCapacityPanel";
            this.sampleCapacityPanel.Size = new System.Drawing.Size(130, 20);
            this.sampleCapacityPanel.TabIndex = 99;
            // 
            // sampleCapacityLbl2
            // 
            this.sampleCapacityLbl2.AutoSize = true;
            this.sampleCapacityLbl2.BackColor = System.Drawing.Color.Transparent;
            this.sampleCapacityLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleCapacityLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.sampleCapacityLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sampleCapacityLbl2.Location = new System.Drawing.Point(0, 3);
            this.sampleCapacityLbl2.Name = "sampleCapacityLbl2";
            this.sampleCapacityLbl2.Size = new System.Drawing.Size(101, 13);
            this.sampleCapacityLbl2.TabIndex = 96;
            this.sampleCapacityLbl2.Text = "Sample Capacity";
            // 
            // fwDatePanel
            // 
            this.fwDatePanel.BackColor = System.Drawing.Color.Black;
            this.fwDatePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fwDatePanel.BackgroundImage")));
            this.fwDatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fwDatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fwDatePanel.Controls.Add(this.fwDateLbl2);
            this.fwDatePanel.Location = new System.Drawing.Point(13, 151);
            this.fwDatePanel.Name = "fwDatePanel";
            this.fwDatePanel.Size = new System.Drawing.Size(130, 20);
            this.fwDatePanel.TabIndex = 98;
            // 
            // fwDateLbl2
            // 
            this.fwDateLbl2.AutoSize = true;
            this.fwDateLbl2.BackColor = System.Drawing.Color.Transparent;
            this.fwDateLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fwDateLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.fwDateLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fwDateLbl2.Location = new System.Drawing.Point(1, 3);
            this.fwDateLbl2.Name = "fwDateLbl2";
            this.fwDateLbl2.Size = new System.Drawing.Size(88, 13);
            this.fwDateLbl2.TabIndex = 96;
            this.fwDateLbl2.Text = "Firmware Date";
            // 
            // modelPanel
            // 
            this.modelPanel.BackColor = System.Drawing.Color.Black;
            this.modelPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("modelPanel.BackgroundImage")));
            this.modelPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.modelPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modelPanel.Controls.Add(this.modelLbl2);
            this.modelPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelPanel.Location = new System.Drawing.Point(13, 73);
            this.modelPanel.Name = "modelPanel";
            this.modelPanel.Size = new System.Drawing.Size(130, 20);
            this.modelPanel.TabIndex = 97;
            // 
            // modelLbl2
            // 
            this.modelLbl2.AutoSize = true;
            this.modelLbl2.BackColor = System.Drawing.Color.Transparent;
            this.modelLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.modelLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.modelLbl2.Location = new System.Drawing.Point(0, 3);
            this.modelLbl2.Name = "modelLbl2";
            this.modelLbl2.Size = new System.Drawing.Size(41, 13);
            this.modelLbl2.TabIndex = 96;
            this.modelLbl2.Text = "Model";
            // 
            // deviceIDPanel
            // 
            this.deviceIDPanel.BackColor = System.Drawing.Color.Black;
            this.deviceIDPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceIDPanel.BackgroundImage")));
            this.deviceIDPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deviceIDPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deviceIDPanel.Controls.Add(this.deviceLbl2);
            this.deviceIDPanel.Location = new System.Drawing.Point(13, 32);
            this.deviceIDPanel.Name = "deviceIDPanel";
            this.deviceIDPanel.Size = new System.Drawing.Size(130, 20);
            this.deviceIDPanel.TabIndex = 95;
            // 
            // deviceLbl2
            // 
            this.deviceLbl2.AutoSize = true;
            this.deviceLbl2.BackColor = System.Drawing.Color.Transparent;
            this.deviceLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.deviceLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceLbl2.Location = new System.Drawing.Point(0, 4);
            this.deviceLbl2.Name = "deviceLbl2";
            this.deviceLbl2.Size = new System.Drawing.Size(64, 13);
            this.deviceLbl2.TabIndex = 96;
            this.deviceLbl2.Text = "Device ID";
            // 
            // deviceLbl
            // 
            this.deviceLbl.AutoSize = true;
            this.deviceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceLbl.Location = new System.Drawing.Point(10, 16);
            this.deviceLbl.Name = "deviceLbl";
            this.deviceLbl.Size = new System.Drawing.Size(58, 13);
            this.deviceLbl.TabIndex = 86;
            this.deviceLbl.Text = "Device ID:";
            // 
            // boardTypeLbl
            // 
            this.boardTypeLbl.AutoSize = true;
            this.boardTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.boardTypeLbl.Location = new System.Drawing.Point(10, 96);
            this.boardTypeLbl.Name = "boardTypeLbl";
            this.boardTypeLbl.Size = new System.Drawing.Size(65, 13);
            this.boardTypeLbl.TabIndex = 91;
            this.boardTypeLbl.Text = "Board Type:";
            // 
            // calibrationDateLbl
            // 
            this.calibrationDateLbl.AutoSize = true;
            this.calibrationDateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationDateLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.calibrationDateLbl.Location = new System.Drawing.Point(10, 174);
            this.calibrationDateLbl.Name = "calibrationDateLbl";
            this.calibrationDateLbl.Size = new System.Drawing.Size(85, 13);
            this.calibrationDateLbl.TabIndex = 108;
            this.calibrationDateLbl.Text = "Calibration Date:";
            // 
            // fwDateLbl
            // 
            this.fwDateLbl.AutoSize = true;
            this.fwDateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fwDateLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fwDateLbl.Location = new System.Drawing.Point(10, 135);
            this.fwDateLbl.Name = "fwDateLbl";
            this.fwDateLbl.Size = new System.Drawing.Size(78, 13);
            this.fwDateLbl.TabIndex = 88;
            this.fwDateLbl.Text = "Firmware Date:";
            // 
            // modelLbl
            // 
            this.modelLbl.AutoSize = true;
            this.modelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.modelLbl.Location = new System.Drawing.Point(10, 57);
            this.modelLbl.Name = "modelLbl";
            this.modelLbl.Size = new System.Drawing.Size(39, 13);
            this.modelLbl.TabIndex = 87;
            this.modelLbl.Text = "Model:";
            // 
            // sampleCapacityLbl
            // 
            this.sampleCapacityLbl.AutoSize = true;
            this.sampleCapacityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleCapacityLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sampleCapacityLbl.Location = new System.Drawing.Point(10, 213);
            this.sampleCapacityLbl.Name = "sampleCapacityLbl";
            this.sampleCapacityLbl.Size = new System.Drawing.Size(89, 13);
            this.sampleCapacityLbl.TabIndex = 90;
            this.sampleCapacityLbl.Text = "Sample Capacity:";
            // 
            // printToolInfoBtn
            // 
            this.printToolInfoBtn.BackColor = System.Drawing.Color.Transparent;
            this.printToolInfoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.printToolInfoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.printToolInfoBtn.ForeColor = System.Drawing.Color.Black;
            this.printToolInfoBtn.Location = new System.Drawing.Point(427, 314);
            this.printToolInfoBtn.Name = "printToolInfoBtn";
            this.printToolInfoBtn.Size = new System.Drawing.Size(100, 27);
            this.printToolInfoBtn.TabIndex = 4;
            this.printToolInfoBtn.Text = "Print";
            this.printToolInfoBtn.UseVisualStyleBackColor = false;
            this.printToolInfoBtn.Click += new System.EventHandler(this.printToolInfoBtn_Click);
            this.printToolInfoBtn.MouseEnter += new System.EventHandler(this.printToolInfoBtn_MouseEnter);
            this.printToolInfoBtn.MouseLeave += new System.EventHandler(this.printToolInfoBtn_MouseLeave);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // deviceInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(644, 356);
            this.Controls.Add(this.printToolInfoBtn);
            this.Controls.Add(this.exportToolInfoBtn);
            this.Controls.Add(this.toolDetailsGroupBox);
            this.Controls.Add(this.importToolInfoBtn);
            this.Controls.Add(this.toolInfoGroupBox);
            this.Controls.Add(this.commentsLbl);
            this.Controls.Add(this.commentsTextbox);
            this.Controls.Add(this.saveToolInfoBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(660, 390);
            this.Name = "deviceInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "toolInfoForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.toolInfoForm_FormClosing);
            this.toolDetailsGroupBox.ResumeLayout(false);
            this.toolDetailsGroupBox.PerformLayout();
            this.toolInfoGroupBox.ResumeLayout(false);
            this.toolInfoGroupBox.PerformLayout();
            this.memoryModePanel.ResumeLayout(false);
            this.memoryModePanel.PerformLayout();
            this.calibrationDatePanel.ResumeLayout(false);
            this.calibrationDatePanel.PerformLayout();
            this.boardTypePanel.ResumeLayout(false);
            this.boardTypePanel.PerformLayout();
            this.sampleCapacityPanel.ResumeLayout(false);
            this.sampleCapacityPanel.PerformLayout();
            this.fwDatePanel.ResumeLayout(false);
            this.fwDatePanel.PerformLayout();
            this.modelPanel.ResumeLayout(false);
            this.modelPanel.PerformLayout();
            this.deviceIDPanel.ResumeLayout(false);
            this.deviceIDPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
