/*
 * Shows a small tool window where the user enters a pressure and a temperature value, runs a test
 * on the connected memory tool, and reads back raw output, real output and a triggered flag for
 * each into a two-row grid. The constructor applies language text, restores saved size and
 * position, then calls initialize, which applies theme and font, sets the enabled state of the
 * controls, and builds the grid rows. The enabled state of the Test button is shared by theme,
 * hover and enable logic: its background image is chosen from it, so every change of Enabled goes
 * through setTestButtonEnabledState. Window geometry is written back to user settings when the
 * form closes, and the main form is told the form is closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class debugPlusForm : Form
    {
        // Delegate for cross thread call to SetText
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Owning main form, the source of theme images, colours, fonts, connection flags, the COM
        /// port number and the connected memory tool.
        /// </summary>
        private mainForm mainFormInstance;
        private typeConversion myTypeConversion;

        /// <summary>
        /// The main form is required, since nearly every method reads from it; a null argument
        /// would fail in initialize through applyTheme.
        /// </summary>
        public debugPlusForm(mainForm mainFormInstance)
        {
            InitializeComponent();
            // Stored before the calls below, because applyTheme, getSettings-independent
            // initialize and the control setters all read mainFormInstance.
            this.mainFormInstance = mainFormInstance;
            this.Owner = mainFormInstance;
            myTypeConversion = new typeConversion();
            // Order matters: text comes first, getSettings sizes the window against the
            // MinimumSize set by InitializeComponent, and initialize needs the grid columns to
            // exist before it fills rows.
            applyLanguageText();
            getSettings();
            initialize();
        }

        /// <summary>
        /// Shows a message based on an index
        /// </summary>
        /// <param name="text">The message to be displayed</param>
        /// <param name="messageTypeIndex">The index of message type</param>
        private void showMessageBox(String text, int messageTypeIndex)
        {
            // Index 0 gives an error box, 1 a warning box, 2 a success box; any other index falls
            // through the switch and shows nothing.
            switch (messageTypeIndex)
            {
                case 0: MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK,
                            MessageBoxIcon.Error); break;
                case 1: MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning); break;
                case 2: MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK,
                            MessageBoxIcon.Information); break;
            }
        }

        /// <summary>
        /// Shows a confirmation box based on an index
        /// </summary>
        /// <param name="text">The body of the prompt</param>
        /// <param name="messageTypeIndex">The index of prompt type</param>
        /// <returns>true if affirmative button was selected, false if negative</returns>
        private bool showMessageBox_PromptResponse(String text, int messageTypeIndex)
        {
            // Returns true only for the affirmative button of the chosen layout: OK for 0, Yes for
            // 1, Retry for 2.
            switch (messageTypeIndex)
            {
                case 0:
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        return true;
                    }
                    break;
                case 1:
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        return true;
                    }
                    break;
                case 2:
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Warning) == DialogResult.Retry)
                    {
                        return true;
                    }
                    break;
            }
            // Reached when the user picks the negative button or closes the box, and also for any
            // index outside 0 to 2, which shows no box at all.
            return false;
        }

        /// <summary>
        /// Apply the language text for this form object
        /// </summary>
        public void applyLanguageText()
        {
            // Title becomes the localized debug word with a plus appended, matching the form's
            // Debug+ role.
            this.Text = languageResource.str_Debug + "+";
            testBtn.Text = languageResource.str_Test;
            measurmentColum.HeaderText = languageResource.str_Measurement;
            rawOutputColumn.HeaderText = languageResource.str_RawOutput;
            realOutputColumn.HeaderText = languageResource.str_RealOutput;
            // Column headers are replaced here, so the header text set in the designer only shows
            // if this method is not called.
            triggerColumn.HeaderText = languageResource.str_TriggeringCondition;
            pressureLbl.Text = languageResource.str_Pressure + ":";
            // A colon is appended to each localized label text, e.g. a pressure string becomes
            // "Pressure:".
            temperatureLbl.Text = languageResource.str_Temperature + ":";
            summaryLbl.Text = languageResource.str_Summary + ":";
        }

        /// <summary>
        /// Apply the theme for this form object
        /// </summary>
        public void applyTheme()
        {
            // All theme values are read from the main form on each call, so calling this again
            // after the main form changes theme restyles this form.
            this.BackgroundImage = mainFormInstance.DebugFormBackground;

            pressureLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            temperatureLbl.ForeColor = mainFormInstance.DebugLabelTextColor;

            pressureTestValueEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            temperatureTestValueEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;

            // The button image follows the current Enabled state so a disabled button keeps the
            // disabled image after a theme change.
            if (getTestButtonEnabledState())
            {
                testBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            }
            else
            {
                testBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            // Text colour is set in both cases, unlike the image.
            testBtn.ForeColor = mainFormInstance.DebugButtonTextColor;

            // Every cell style that can show text, selected or not, is given the same colour so
            // selection never changes the visible text colour.
            diagnosticsTestGrid.ColumnHeadersDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            diagnosticsTestGrid.DefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            diagnosticsTestGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            diagnosticsTestGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            diagnosticsTestGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
            diagnosticsTestGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            diagnosticsTestGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableTextColor;
        }

        /// <summary>
        /// Apply the font for this form object
        /// </summary>
        public void applyFont()
        {
            // Only the two numeric edits get the main form font; labels and grid keep their
            // designer fonts.
            pressureTestValueEdit.Font = mainFormInstance.LabelFont;
            temperatureTestValueEdit.Font = mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Sets up initial form object state
        /// </summary>
        public void initialize()
        {
            // Theme runs first; at construction testBtn is still enabled from the designer, so it
            // gets the normal image until the enable or disable call below sets the image again.
            applyTheme();
            applyFont();

            //controls
            if (mainFormInstance.ControlsDisabled)
            {
                // If the main form has its controls locked, the edits, button and grid are all
                // disabled.
                disableControls();
            }
            else
            {
                // enableControls changes nothing when no memory device is connected, so in that
                // case the controls keep the state they already have.
                enableControls();
            }

            // Data gridview //

            // set the row count
            this.diagnosticsTestGrid.RowCount = 2;

            // set the content of the rows
            for (int i = 1; i < this.diagnosticsTestGrid.ColumnCount; i++)
            {
                // Outer loop starts at column 1, so only the three result columns are blanked;
                // with four columns and two rows that clears six cells and leaves column 0 for the
                // row titles.
                for (int j = 0; j < this.diagnosticsTestGrid.RowCount; j++)
                {
                    // Empty strings rather than null, so the cells show blank until a test writes
                    // results.
                    this.diagnosticsTestGrid.Rows[j].Cells[i].Value = "";
                }
            }

            // new row title //
            this.diagnosticsTestGrid.Rows[0].Cells[0].Value = languageResource.str_Pressure;

            // new row title //
            this.diagnosticsTestGrid.Rows[1].Cells[0].Value = languageResource.str_Temperature;
        }

        /// <summary>
        /// Update the device values on the form
        /// </summary>
        public void update()
        {
        }

        /// <summary>
        /// Disables the controls on the form object
        /// </summary>
        public void disableControls()
        {
            // Each setter marshals to the UI thread itself, so this method can be called from a
            // background thread.
            setPressureTestValueEditEnabledState(false);
            setTemperatureTestValueEditEnabledState(false);
            setTestButtonEnabledState(false);
            // The button setter also swaps its background image to the disabled one.
            setDiagnosticsTestGridEnabledState(false);
        }

        /// <summary>
        /// Enables the controls on the form object
        /// </summary>
        public void enableControls()
        {
            // Both conditions must hold: a memory device connected and the main form not locking
            // controls; otherwise no control is touched.
            if (mainFormInstance.MemoryDeviceConnected)
            {
                if (!mainFormInstance.ControlsDisabled)
                {
                    setPressureTestValueEditEnabledState(true);
                    setTemperatureTestValueEditEnabledState(true);
                    // Also restores the normal button image through setTestButtonEnabledState.
                    setTestButtonEnabledState(true);
                    setDiagnosticsTestGridEnabledState(true);
                }
            }
        }

        /// <summary>
        /// Loads the user settings
        /// </summary>
        public void getSettings()
        {
            // Stored width and height are used only when each is at least the minimum size and
            // smaller than the virtual screen; e.g. a stored width of 300 against a minimum of 440
            // fails, and the form falls back to 440 by 245.
            if (Properties.Settings.Default.settings_debugPlusFormWidth >= this.MinimumSize.Width &&
                Properties.Settings.Default.settings_debugPlusFormHeight >= this.MinimumSize.Height &&
                Properties.Settings.Default.settings_debugPlusFormWidth < SystemInformation.VirtualScreen.Width &&
                Properties.Settings.Default.settings_debugPlusFormHeight < SystemInformation.VirtualScreen.Height)
            {
                // Width and height are both taken or both rejected together; one bad value resets
                // both to the minimum.
                this.Width = Properties.Settings.Default.settings_debugPlusFormWidth;
                this.Height = Properties.Settings.Default.settings_debugPlusFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }
            // Uses the width just chosen above: a stored left of -100 with width 440 gives 340,
            // which is at least 0, so a form partly off the left edge is still accepted; top must
            // not be negative.
            if ((Properties.Settings.Default.settings_debugPlusFormLeft + this.Width >= 0) && 
                (Properties.Settings.Default.settings_debugPlusFormTop >= 0) && 
                (Properties.Settings.Default.settings_debugPlusFormLeft < SystemInformation.VirtualScreen.Width) &&
                (Properties.Settings.Default.settings_debugPlusFormTop < SystemInformation.VirtualScreen.Height))
            {
                // Applied as given because the designer sets StartPosition to Manual, so Windows
                // does not move the form on show.
                this.Left = Properties.Settings.Default.settings_debugPlusFormLeft;
                this.Top = Properties.Settings.Default.settings_debugPlusFormTop;
            }
            else
            {
                // Any rejected coordinate sends the form to the top left corner of the screen.
                this.Left = 0;
                this.Top = 0;
            }
        }

        /// <summary>
        /// Writes the current size and position to user settings, using the same bounds as
        /// getSettings so a value saved here is accepted on the next load.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                // A size outside the allowed range is saved as the minimum size instead of the
                // current one.
                if (this.Width >= this.MinimumSize.Width &&
                    this.Height >= this.MinimumSize.Height &&
                    this.Width < SystemInformation.VirtualScreen.Width &&
                    this.Height < SystemInformation.VirtualScreen.Height)
                {
                    Properties.Settings.Default.settings_debugPlusFormWidth = this.Width;
                    Properties.Settings.Default.settings_debugPlusFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_debugPlusFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_debugPlusFormHeight = this.MinimumSize.Height;
                }
                // Same position rule as getSettings: left plus width must be at least 0, top at
                // least 0, and both below the virtual screen extent.
                if ((this.Left + this.Width >= 0) &&
                   (this.Top >= 0) &&
                   (this.Left < SystemInformation.VirtualScreen.Width) &&
                   (this.Top < SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_debugPlusFormLeft = this.Left;
                    Properties.Settings.Default.settings_debugPlusFormTop = this.Top;
                }
                else
                {
                    Properties.Settings.Default.settings_debugPlusFormLeft = 0;
                    Properties.Settings.Default.settings_debugPlusFormTop = 0;                    
                }
                // Persists all user settings, not only the four values written above.
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            {
                //do nothing
            }
        }

        #region Multi safe thread code

        /// <summary>
        /// Enables or disables the pressureLabel
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setPressureLabelEnabledState(bool enabled)
        {
            // Each setter in this region follows one pattern: when called off the UI thread it
            // re-invokes itself on the control's thread with the same argument, and Invoke blocks
            // until that call finishes.
            if (pressureLbl.InvokeRequired == true)
            {
                // The argument is packed in an object array to match the Delegate.Invoke
                // signature; the re-invoked call then takes the else branch.
                pressureLbl.Invoke(new Action<bool>(setPressureLabelEnabledState), new object[] { enabled });
            }
            else
            {
                pressureLbl.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the pressureLabel
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setPressureLabelVisibleState(bool visible)
        {
            if (pressureLbl.InvokeRequired == true)
            {
                pressureLbl.Invoke(new Action<bool>(setPressureLabelVisibleState), new object[] { visible });
            }
            else
            {
                pressureLbl.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the temperatureLabel
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setTemperatureLabelEnabledState(bool enabled)
        {
            if (temperatureLbl.InvokeRequired == true)
            {
                temperatureLbl.Invoke(new Action<bool>(setTemperatureLabelEnabledState), new object[] { enabled });
            }
            else
            {
                temperatureLbl.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the temperatureLabel
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setTemperatureLabelVisibleState(bool visible)
        {
            if (temperatureLbl.InvokeRequired == true)
            {
                temperatureLbl.Invoke(new Action<bool>(setTemperatureLabelVisibleState), new object[] { visible });
            }
            else
            {
                temperatureLbl.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the summaryLbl
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setSummaryLabelEnabledState(bool enabled)
        {
            if (summaryLbl.InvokeRequired == true)
            {
                summaryLbl.Invoke(new Action<bool>(setSummaryLabelEnabledState), new object[] { enabled });
            }
            else
            {
                summaryLbl.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the summaryLbl
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setSummaryLabelVisibleState(bool visible)
        {
            if (summaryLbl.InvokeRequired == true)
            {
                summaryLbl.Invoke(new Action<bool>(setSummaryLabelVisibleState), new object[] { visible });
            }
            else
            {
                summaryLbl.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the pressureTestValueEdit
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setPressureTestValueEditEnabledState(bool enabled)
        {
            // Used by disableControls and enableControls so their callers need not be on the UI
            // thread.
            if (pressureTestValueEdit.InvokeRequired == true)
            {
                pressureTestValueEdit.Invoke(new Action<bool>(setPressureTestValueEditEnabledState), new object[] { enabled });
            }
            else
            {
                pressureTestValueEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the pressureTestValueEdit
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setPressureTestValueEditVisibleState(bool visible)
        {
            if (pressureTestValueEdit.InvokeRequired == true)
            {
                pressureTestValueEdit.Invoke(new Action<bool>(setPressureTestValueEditVisibleState), new object[] { visible });
            }
            else
            {
                pressureTestValueEdit.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the temperatureTestValueEdit
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setTemperatureTestValueEditEnabledState(bool enabled)
        {
            if (temperatureTestValueEdit.InvokeRequired == true)
            {
                temperatureTestValueEdit.Invoke(new Action<bool>(setTemperatureTestValueEditEnabledState), new object[] { enabled });
            }
            else
            {
                temperatureTestValueEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the temperatureTestValueEdit
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setTemperatureTestValueEditVisibleState(bool visible)
        {
            if (temperatureTestValueEdit.InvokeRequired == true)
            {
                temperatureTestValueEdit.Invoke(new Action<bool>(setTemperatureTestValueEditVisibleState), new object[] { visible });
            }
            else
            {
                temperatureTestValueEdit.Visible = visible;
            }
        }

        /// <summary>
        /// Retrieves the testBtn enabled state
        /// </summary>
        private bool getTestButtonEnabledState()
        {
            // Reading Enabled from another thread is also marshalled; the boxed result of Invoke
            // is cast back to bool.
            if (testBtn.InvokeRequired == true)
            {
                return (bool)(testBtn.Invoke(new Func<bool>(getTestButtonEnabledState)));
            }
            else
            {
                return testBtn.Enabled;
            }
        }

        /// <summary>
        /// Enables or disables the testBtn
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setTestButtonEnabledState(bool enabled)
        {
            // The thread check uses temperatureTestValueEdit; all controls are created together in
            // InitializeComponent on the form's thread, so the answer matches what testBtn would
            // give.
            if (temperatureTestValueEdit.InvokeRequired == true)
            {
                testBtn.Invoke(new Action<bool>(setTestButtonEnabledState), new object[] { enabled });
            }
            else
            {
                // Enabled and the background image are set together here, since applyTheme and the
                // mouse handlers pick the image from Enabled alone.
                testBtn.Enabled = enabled;
                //changes the background image to match
                if (enabled)
                {
                    testBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                }
                else
                {
                    testBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        /// <summary>
        /// Shows or hides the testBtn
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setTestButtonVisibleState(bool visible)
        {
            // Same pattern as above, checking temperatureTestValueEdit's thread before touching
            // testBtn.
            if (temperatureTestValueEdit.InvokeRequired == true)
            {
                testBtn.Invoke(new Action<bool>(setTestButtonVisibleState), new object[] { visible });
            }
            else
            {
                testBtn.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the diagnosticsTestGrid
        /// </summary>
        /// <param name="enabled">true or false</param>
        private void setDiagnosticsTestGridEnabledState(bool enabled)
        {
            // Same thread check via temperatureTestValueEdit; the grid is created on the same
            // thread.
            if (temperatureTestValueEdit.InvokeRequired == true)
            {
                diagnosticsTestGrid.Invoke(new Action<bool>(setDiagnosticsTestGridEnabledState), new object[] { enabled });
            }
            else
            {
                diagnosticsTestGrid.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the diagnosticsTestGrid
        /// </summary>
        /// <param name="visible">true or false</param>
        private void setDiagnosticsTestGridVisibleState(bool visible)
        {
            if (temperatureTestValueEdit.InvokeRequired == true)
            {
                diagnosticsTestGrid.Invoke(new Action<bool>(setDiagnosticsTestGridVisibleState), new object[] { visible });
            }
            else
            {
                diagnosticsTestGrid.Visible = visible;
            }
        }

        #endregion Multi safe thread code

        #region Control and Form events

        /// <summary>
        /// Runs one test on the connected memory tool and writes the results into the grid; row 0
        /// holds pressure and row 1 temperature, with columns 1, 2 and 3 for raw output, real
        /// output and triggered.
        /// </summary>
        private void testBtn_Click(object sender, EventArgs e)
        {
            //Debug+
            UInt32 pressureRawOutput = 0;
            // Results start at zero or false, so a value the tool call does not set shows as 0 or
            // No.
            UInt32 temperatureRawOutput = 0;
            Double pressureRealOutput = 0;
            Double temperatureRealOutput = 0;

            bool pressureTriggerCondition = false;
            bool temperatureTriggerCondition = false;

            // Tools that do not report support for auto start skip the test entirely and only get
            // a warning box.
            if (mainFormInstance.connectedMemoryTool.TestAutoStartFlag)
            {
                // Communication and other main form controls are disabled for the duration of the
                // call, which runs on the UI thread and blocks until the tool returns.
                mainFormInstance.disableCommunicationControls();
                mainFormInstance.disableControls();
                // Both edits hold decimals between 0 and 30000 with three decimal places; they are
                // converted to double before being passed with the COM port number, and the eight
                // results come back through the ref arguments.
                mainFormInstance.connectedMemoryTool.testAutoStart(
                    mainFormInstance.GlobalComPortNumber,
                    Convert.ToDouble(pressureTestValueEdit.Value),
                    Convert.ToDouble(temperatureTestValueEdit.Value),
                    ref pressureRawOutput,
                    ref temperatureRawOutput,
                    ref pressureRealOutput,
                    ref temperatureRealOutput,
                    ref pressureTriggerCondition,
                    ref temperatureTriggerCondition);

                // Raw value is stored as a number, so the grid shows it with default formatting.
                diagnosticsTestGrid.Rows[0].Cells[1].Value = pressureRawOutput;
                // Real output is formatted to three decimals, e.g. 12.5 becomes "12.500", matching
                // the precision of the input edits.
                diagnosticsTestGrid.Rows[0].Cells[2].Value = string.Format("{0:F3}", pressureRealOutput);
                // The triggered column shows localized Yes or No rather than the boolean.
                if (pressureTriggerCondition)
                {
                    diagnosticsTestGrid.Rows[0].Cells[3].Value = languageResource.str_Yes;
                }
                else
                {
                    diagnosticsTestGrid.Rows[0].Cells[3].Value = languageResource.str_No;
                }

                // Temperature results fill row 1 the same way, in the same three columns.
                diagnosticsTestGrid.Rows[1].Cells[1].Value = temperatureRawOutput;
                diagnosticsTestGrid.Rows[1].Cells[2].Value = string.Format("{0:F3}", temperatureRealOutput);
                if (temperatureTriggerCondition)
                {
                    diagnosticsTestGrid.Rows[1].Cells[3].Value = languageResource.str_Yes;
                }
                else
                {
                    diagnosticsTestGrid.Rows[1].Cells[3].Value = languageResource.str_No;
                }
                // Main form controls are re-enabled only after both rows are written.
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
            }
            else
            {
                // The messageBoxIcons.Warning value selects the case in showMessageBox, so the box
                // it shows depends on that constant's index.
                showMessageBox(languageResource.str_UnsupportedDeviceFeature, messageBoxIcons.Warning);
            }
        }

        /// <summary>
        /// Hover image is applied only while the button is enabled, so a disabled button keeps its
        /// disabled image.
        /// </summary>
        private void testBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getTestButtonEnabledState())
            {
                testBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
            }
        }

        private void testBtn_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the normal image, again only when enabled, so the disabled image
            // set by setTestButtonEnabledState is not overwritten.
            if (getTestButtonEnabledState())
            {
                testBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            }
        }

        /// <summary>
        /// Saves the settings and notifies the main form before closing.
        /// </summary>
        private void debugPlusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the main form is notified, so geometry is captured while
            // the form still has its size and position.
            saveSettings();
            mainFormInstance.closeDebugPlusForm();
        }

        #endregion
    }
}
