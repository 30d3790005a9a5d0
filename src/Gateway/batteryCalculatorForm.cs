/*
 * Estimates battery use for a logging program. The user enters the program as rows of sample rate
 * in seconds and duration in hours, picks either a tool type or the connected tool, and gives a
 * job temperature and an optional battery capacity; the form then shows the amp-hours used and the
 * share of capacity consumed. A program exists in two shapes, grid rows and a list of programStep
 * objects. The grid shows only the middle steps: gatherProgramSteps wraps the rows in a fixed
 * first step and, when asked, a closing step, and refreshProgram skips a list's first and last
 * entries. getCurrentDrawFile (tool type chosen by hand) or useConnectedToolCheck (connected tool)
 * sets the draw file and tool that the temperature labels, sample-rate checks and the estimate all
 * rely on. UI setters marshal through Invoke when called off the UI thread, and window size,
 * position, units and capacity are saved to application settings on close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Media;
using Microsoft.Win32;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway
{
    /// <summary>
    /// Owned by the main form, which supplies theme colours, fonts and images and is told when this
    /// window closes.
    /// </summary>
    public class batteryCalculatorForm : Form
    {
        /// <summary>
        /// Source of theme colours, fonts and button images, and owner of this window; read on
        /// every applyTheme and applyFont call.
        /// </summary>
        private mainForm mainFormInstance;

        /// <summary>
        /// Holds what deepCopy returned for the tool passed to the constructor or to update.
        /// Connected-tool mode reads its draw file, step count and settings, and the estimate is
        /// always computed through its calculateBatteryUsage, even when the tool type was picked by
        /// hand.
        /// </summary>
        private genericMemoryTool memoryTool;
        /// <summary>
        /// Last connection state given to the constructor or update; a checkbox click replays it
        /// into refreshBatteryCalucaltor.
        /// </summary>
        private bool memoryDeviceConnected;
        /// <summary>
        /// Tool whose checkAcceptableSampleRate_BatteryEstimator vets grid sample rates and whose
        /// getMaximumProgramDuration sizes the closing step. It is set by getCurrentDrawFile from
        /// the board type or from memoryTool in connected mode, and it is null until one of those
        /// runs.
        /// </summary>
        private genericMemoryTool currentDrawTool;
        /// <summary>
        /// Keeps the hand-entered steps while the grid shows the connected tool, so unticking the
        /// checkbox can put them back through refreshProgram.
        /// </summary>
        private deviceSettings currentDrawProgram;
        /// <summary>
        /// Draw files searched by the tool-type list and by getCurrentDrawFile; taken from the
        /// constructor's tool and not replaced by update.
        /// </summary>
        private ArrayList currentDrawFilesList;

        /// <summary>
        /// Text box of the cell being edited, captured so the key filter can be attached to it.
        /// </summary>
        private TextBox txtEdit;

        public System.Windows.Forms.Label toolTypeLbl;
        public System.Windows.Forms.Label temperatureRatingLbl;
        private System.Windows.Forms.Panel panelBatteryCalculation;
        public System.Windows.Forms.Label totalBatteryUsageLbl;
        public System.Windows.Forms.Label batteryUsageLbl;
        public System.Windows.Forms.Label batteryLifeRemainingLbl;
        public System.Windows.Forms.ProgressBar batteryLifeRemainingProgressBar;
        public System.Windows.Forms.Label batteryLifeRemainingLbl2;
        private System.Windows.Forms.Panel minMaxTemperaturePanel;
        public System.Windows.Forms.Label minTemperatureLbl;
        public System.Windows.Forms.Label maxTemperatureLbl;
        public System.Windows.Forms.Label maxLbl;
        public System.Windows.Forms.Label minLbl;
        public System.Windows.Forms.Button calculateBtn;
        public System.Windows.Forms.CheckBox includeBatteryCapacityCheckbox;
        public System.Windows.Forms.Label ampHoursLbl;
        /// <summary>
        /// Capacity in amp-hours that is always passed to the estimate, whether or not the include
        /// checkbox is ticked.
        /// </summary>
        public System.Windows.Forms.NumericUpDown batteryCapacityEdit;
        private System.Windows.Forms.GroupBox temperatureGroupBox;
        /// <summary>
        /// Job temperature in the units chosen in temperatureUnitsComboBox; calculateBtn_Click
        /// converts it before the estimate.
        /// </summary>
        public System.Windows.Forms.NumericUpDown jobTemperatureEdit;
        private System.Windows.Forms.Label programLbl;
        private System.Windows.Forms.Panel serialNumberPanel;
        private System.Windows.Forms.Label intervalDurationLbl;
        private System.Windows.Forms.Label samplesLbl;
        private System.Windows.Forms.Label summaryLbl;
        public System.Windows.Forms.ComboBox temperatureUnitsComboBox;
        private System.Windows.Forms.Label temperatureUnitsLbl;
        private System.Windows.Forms.CheckBox useConnectedToolCheckBox;
        private System.Windows.Forms.ComboBox toolTypeComboBox;
        /// <summary>
        /// Columns by index: 0 is the interval number (read-only), 1 the sample rate in seconds, 2
        /// the duration in hours and 3 the total samples. Code throughout addresses cells by these
        /// numbers.
        /// </summary>
        private System.Windows.Forms.DataGridView programStepsDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn intervalNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sampleRateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn intervalDurationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalSamplesColumn;

        private unitConversion myUnitConversion = new unitConversion();
        private commonUtils myCommonUtils = new commonUtils();
        /// <summary>
        /// Draw file for the selected tool. It supplies the minimum and maximum temperatures shown
        /// and is passed to the estimate. It is null until a tool is resolved, which
        /// temperatureUnitsCheck guards against.
        /// </summary>
        private genericCurrentDrawFile myCurrentDrawFile = null;

        private System.ComponentModel.IContainer components = null;

        public batteryCalculatorForm(mainForm mainFormInstance, genericMemoryTool memoryTool, bool memoryDeviceConnected)
        {
            // The controls must exist before any of the calls below touch them.
            InitializeComponent();

            this.mainFormInstance = mainFormInstance;
            // memoryTool keeps what deepCopy returns, while the draw-file list is read from the
            // argument itself.
            this.memoryTool = memoryTool.deepCopy();
            this.currentDrawFilesList = memoryTool.CurrentDrawFilesList;
            this.currentDrawProgram = new deviceSettings();
            this.memoryDeviceConnected = memoryDeviceConnected;

            this.Owner = mainFormInstance;

            // Order matters. Language text refills the units list and selects index 0, then
            // getSettings restores the saved units and capacity, initialize applies the theme and
            // fills the tool list, and the refresh loads the grid for the current checkbox state.
            applyLanguageText();
            getSettings();
            initialize(memoryDeviceConnected);
            // The designer leaves the checkbox unticked, so this first pass takes the hand-entry
            // branch of useConnectedToolCheck.
            refreshBatteryCalucaltor(memoryDeviceConnected);
        }

        public void applyLanguageText()
        {
            this.Text = languageResource.str_BatteryEstimator + " (" + languageResource.str_ForEstimationOnly + ")";
            temperatureGroupBox.Text = languageResource.str_Temperature;
            toolTypeLbl.Text = languageResource.str_ToolType + ":";
            temperatureRatingLbl.Text = languageResource.str_TemperatureRating + ":";
            programLbl.Text = languageResource.str_ToolProgram + ":";
            minLbl.Text = languageResource.str_Minimum + ":";
            maxLbl.Text = languageResource.str_Maximum + ":";
            ampHoursLbl.Text = "(" + languageResource.str_AmpHours + ")";
            totalBatteryUsageLbl.Text = languageResource.str_TotalPowerUsed + ":";
            batteryLifeRemainingLbl.Text = languageResource.str_BatteryLifeConsumed + ":";
            summaryLbl.Text = languageResource.str_Summary;
            temperatureUnitsLbl.Text = languageResource.str_Units;
            // Refilling the list replaces the designer's items. Selecting index 0 raises
            // SelectedIndexChanged, so once a draw file is set, the temperature labels are redrawn
            // with index 0's units.
            temperatureUnitsComboBox.Items.Clear();
            temperatureUnitsComboBox.Items.Add(languageResource.str_Celsius);
            temperatureUnitsComboBox.Items.Add(languageResource.str_Fahrenheit);
            temperatureUnitsComboBox.Items.Add(languageResource.str_Kelvin);
            temperatureUnitsComboBox.SelectedIndex = 0;
            includeBatteryCapacityCheckbox.Text = languageResource.str_IncludeBatteryCapacity;
            useConnectedToolCheckBox.Text = languageResource.str_UseConnectedTool;
            calculateBtn.Text = languageResource.str_Estimate;
        }

        public void applyTheme()
        {

            // The main form's colours fall into three roles: label text, input text and read-only
            // output. The grid's default, alternating and row styles all get the same table
            // colours, so alternate rows look alike.
            this.BackgroundImage = mainFormInstance.BatteryCalculatorFormBackground;

            toolTypeLbl.ForeColor = mainFormInstance.LabelTextColor;
            useConnectedToolCheckBox.ForeColor = mainFormInstance.LabelTextColor;
            temperatureRatingLbl.ForeColor = mainFormInstance.LabelTextColor;
            temperatureGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            temperatureUnitsLbl.ForeColor = mainFormInstance.LabelTextColor;
            includeBatteryCapacityCheckbox.ForeColor = mainFormInstance.LabelTextColor;
            ampHoursLbl.ForeColor = mainFormInstance.LabelTextColor;
            programLbl.ForeColor = mainFormInstance.LabelTextColor;
            summaryLbl.ForeColor = mainFormInstance.LabelTextColor;

            minLbl.ForeColor = mainFormInstance.TextBoxInputColor;
            maxLbl.ForeColor = mainFormInstance.TextBoxInputColor;
            totalBatteryUsageLbl.ForeColor = mainFormInstance.TextBoxInputColor;
            batteryLifeRemainingLbl.ForeColor = mainFormInstance.TextBoxInputColor;

            // Output labels that the program summary and the estimate fill use the read-only
            // colour; displayBatteryUsage later overrides batteryLifeRemainingLbl2's colour by
            // warning level.
            minTemperatureLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            maxTemperatureLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            intervalDurationLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            samplesLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            batteryUsageLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            batteryLifeRemainingLbl2.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            programStepsDataGrid.DefaultCellStyle.ForeColor = mainFormInstance.TextBoxInputColor;
            programStepsDataGrid.DefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
            programStepsDataGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            programStepsDataGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;

            programStepsDataGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TextBoxInputColor;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;

            programStepsDataGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TextBoxInputColor;
            programStepsDataGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            programStepsDataGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            programStepsDataGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;

            batteryCapacityEdit.ForeColor = mainFormInstance.NumericUpDownColor;
            jobTemperatureEdit.ForeColor = mainFormInstance.NumericUpDownColor;
            batteryCapacityEdit.BackColor = mainFormInstance.NumericUpDownBackColor;
            jobTemperatureEdit.BackColor = mainFormInstance.NumericUpDownBackColor;

            toolTypeComboBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            temperatureUnitsComboBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;

            calculateBtn.BackgroundImage = mainFormInstance.ButtonImage;
            calculateBtn.ForeColor = mainFormInstance.ButtonTextColor;
        }

        public void applyFont()
        {
            // Values, editable fields and the min/max and usage captions get the main form's label
            // font; toolTypeLbl, programLbl and summaryLbl keep their designer fonts.
            minLbl.Font = mainFormInstance.LabelFont;
            minTemperatureLbl.Font = mainFormInstance.LabelFont;
            maxLbl.Font = mainFormInstance.LabelFont;
            maxTemperatureLbl.Font = mainFormInstance.LabelFont;
            intervalDurationLbl.Font = mainFormInstance.LabelFont;
            samplesLbl.Font = mainFormInstance.LabelFont;
            totalBatteryUsageLbl.Font = mainFormInstance.LabelFont;
            batteryUsageLbl.Font = mainFormInstance.LabelFont;
            batteryLifeRemainingLbl.Font = mainFormInstance.LabelFont;
            batteryLifeRemainingLbl2.Font = mainFormInstance.LabelFont;
            toolTypeComboBox.Font = mainFormInstance.LabelFont;
            jobTemperatureEdit.Font = mainFormInstance.LabelFont;
            temperatureUnitsComboBox.Font = mainFormInstance.LabelFont;
        }

        public void initialize(bool memoryDeviceConnected)
        {
            applyTheme();
            applyFont();

            // Clears every output so no result from an earlier tool lingers.
            minTemperatureLbl.Text = "";
            maxTemperatureLbl.Text = "";
            batteryUsageLbl.Text = "";
            batteryLifeRemainingLbl2.Text = "";
            intervalDurationLbl.Text = "";
            samplesLbl.Text = "";
            jobTemperatureEdit.Value = 0;

            batteryLifeRemainingProgressBar.Value = batteryLifeRemainingProgressBar.Minimum;

            // The tool list must be filled before the not-connected branch reads its selected
            // item.
            refreshToolTypeComboBox();

            // When connected, the checkbox is offered and the grid is sized to the tool's step
            // count less its first and last steps. When not connected, a tool type must be picked,
            // so the list is enabled and the grid gets 28 editable rows (30 steps less the two
            // fixed ones).
            if (memoryDeviceConnected)
            {
                setUseConnectedToolCheckBoxEnabledState(true);
                initializeProgramGrid(memoryTool.NumberOfProgramSteps);
            }
            else
            {
                setUseConnectedToolCheckBoxEnabledState(false);
                setToolTypeLabelEnabledState(true);
                setToolTypeComboBoxEnabledState(true);
                // Needs the list to hold at least one tool type; refreshToolTypeComboBox selects
                // the first sorted entry whenever it adds any.
                getCurrentDrawFile((string)toolTypeComboBox.Items[toolTypeComboBox.SelectedIndex]);
                initializeProgramGrid(30);
            }
        }

        public void update(genericMemoryTool memoryTool, bool memoryDeviceConnected)
        {
            // Only the tool and the connection flag are replaced; the draw-file list and the
            // tool-type entries stay as they were at construction.
            this.memoryTool = memoryTool.deepCopy();
            this.memoryDeviceConnected = memoryDeviceConnected;

            // If connected mode is ticked, the refresh first stores the current grid rows into
            // currentDrawProgram and then reloads the grid from the new tool.
            refreshBatteryCalucaltor(memoryDeviceConnected);
        }

        public void disableControls()
        {
            // Only the connected-tool checkbox is disabled; the grid and the other inputs stay
            // usable.
            setUseConnectedToolCheckBoxEnabledState(false);
        }

        public void enableControls(bool memoryDeviceConnected)
        {
            // Re-enables the checkbox only when a device is connected and the main form is not
            // holding controls disabled.
            if (memoryDeviceConnected && !mainFormInstance.ControlsDisabled)
            {
                setUseConnectedToolCheckBoxEnabledState(true);
            }
        }

        public void setUserLevelControls()
        {

        }

        public void getSettings()
        {
            // A saved size is used only if it is at least the minimum size and smaller than the
            // virtual screen; otherwise the minimum is used. For example, a saved width of 300
            // against the 370 minimum falls back to 370 by 590.
            if (
                (Properties.Settings.Default.settings_batteryCalculatorFormWidth >= this.MinimumSize.Width) &&
                (Properties.Settings.Default.settings_batteryCalculatorFormHeight >= this.MinimumSize.Height) &&
                (Properties.Settings.Default.settings_batteryCalculatorFormWidth < SystemInformation.VirtualScreen.Width) &&
                (Properties.Settings.Default.settings_batteryCalculatorFormHeight < SystemInformation.VirtualScreen.Height)
                )
            {
                this.Width = Properties.Settings.Default.settings_batteryCalculatorFormWidth;
                this.Height = Properties.Settings.Default.settings_batteryCalculatorFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            // The saved position is reset to the top-left corner if the window would lie wholly
            // left of the screen (Left + Width < 0), if Top is negative, or if it starts past the
            // screen's right or bottom edge. For example, Left −500 with Width 370 gives −130 and
            // resets.
            if ((Properties.Settings.Default.settings_batteryCalculatorFormLeft + this.Width < 0) ||
                (Properties.Settings.Default.settings_batteryCalculatorFormTop < 0) ||
                (Properties.Settings.Default.settings_batteryCalculatorFormLeft >= SystemInformation.VirtualScreen.Width) ||
                (Properties.Settings.Default.settings_batteryCalculatorFormTop >= SystemInformation.VirtualScreen.Height)
                )
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_batteryCalculatorFormLeft;
                this.Top = Properties.Settings.Default.settings_batteryCalculatorFormTop;
            }

            // Setting SelectedIndex outside the list's range throws, so a bad saved index falls
            // back to the first unit.
            try
            {
                temperatureUnitsComboBox.SelectedIndex = Properties.Settings.Default.settings_batteryCalculatorTemperatureUnitsIndex;
            }
            catch
            {
                temperatureUnitsComboBox.SelectedIndex = 0;
            }

            // Setting Checked in code raises no Click event, so includeBatteryCapacityCheck is
            // called directly to match the capacity controls to the restored state.
            setIncludeBatteryCapacityCheckboxCheckedState(Properties.Settings.Default.settings_includeBatteryCapacity);
            includeBatteryCapacityCheck();

            try
            {
                // NumericUpDown throws for a value outside its Minimum and Maximum, and Convert
                // throws for non-finite doubles; either way the capacity falls back to the
                // minimum.
                batteryCapacityEdit.Value = Convert.ToDecimal(Properties.Settings.Default.settings_batteryCapacityAmpHours); 
            }
            catch
            {
                batteryCapacityEdit.Value = batteryCapacityEdit.Minimum;
            }
        }

        private void saveSettings()
        {
            try
            {
                // Applies the same size and position limits as getSettings before storing, so a
                // window shrunk below its minimum or moved off screen is stored at minimum size or
                // at the corner.
                if (
                    (this.Width >= this.MinimumSize.Width) &&
                    (this.Height >= this.MinimumSize.Height) &&
                    //Make sure valid width and height
                    (this.Width < SystemInformation.VirtualScreen.Width) &&
                    (this.Height < SystemInformation.VirtualScreen.Height)
                    )
                {
                    Properties.Settings.Default.settings_batteryCalculatorFormWidth = this.Width;
                    Properties.Settings.Default.settings_batteryCalculatorFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_batteryCalculatorFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_batteryCalculatorFormHeight = this.MinimumSize.Height;
                }

                if ((this.Left + this.Width < 0) ||
                    (this.Top < 0) ||
                    (this.Left >= SystemInformation.VirtualScreen.Width) ||
                    (this.Top >= SystemInformation.VirtualScreen.Height)
                    )
                {
                    Properties.Settings.Default.settings_batteryCalculatorFormLeft = 0;
                    Properties.Settings.Default.settings_batteryCalculatorFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_batteryCalculatorFormLeft = this.Left;
                    Properties.Settings.Default.settings_batteryCalculatorFormTop = this.Top;
                }

                Properties.Settings.Default.settings_batteryCalculatorTemperatureUnitsIndex = temperatureUnitsComboBox.SelectedIndex;
                Properties.Settings.Default.settings_includeBatteryCapacity = getIncludeBatteryCapacityCheckboxCheckedState();
                Properties.Settings.Default.settings_batteryCapacityAmpHours = Convert.ToDouble(batteryCapacityEdit.Value);

                // Any failure while storing or saving is swallowed by the surrounding catch, so
                // saveSettings itself never throws.
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        private void refreshBatteryCalucaltor(bool memoryDeviceConnected)
        {
            // This runs after the checkbox has toggled. When it is now ticked, the hand-entered
            // rows are saved without the closing step before the grid is replaced by the connected
            // tool's program. gatherProgramSteps still uses the hand-picked tool's rate check,
            // because currentDrawTool is reassigned only afterwards.
            if (getUseConnectedToolCheckBoxCheckedState())
            {
                currentDrawProgram.programSteps = gatherProgramSteps(false);
            }
            useConnectedToolCheck(memoryDeviceConnected);
        }

        public void refreshToolTypeComboBox()
        {
            int count = 0;

            // Removing item 0 once for each original item empties the list.
            if (toolTypeComboBox.Items.Count > 0)
            {
                count = toolTypeComboBox.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    toolTypeComboBox.Items.RemoveAt(0);
                }
            }

            // Each draw file of a listed type contributes its SupportedTools names. Entries of any
            // other type add nothing, and a name listed by two files appears twice.
            for (int i = 0; i < currentDrawFilesList.Count; i++)
            {
                if (currentDrawFilesList[i] is Quartz200CurrentDrawFile)
                {
                    Quartz200CurrentDrawFile cdf = (Quartz200CurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
                else if (currentDrawFilesList[i] is HadesCurrentDrawFile)
                {
                    HadesCurrentDrawFile cdf = (HadesCurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
                else if (currentDrawFilesList[i] is CustomPulseCurrentDrawFile)
                {
                    CustomPulseCurrentDrawFile cdf = (CustomPulseCurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
                else if (currentDrawFilesList[i] is HalfInchCurrentDrawFile)
                {
                    HalfInchCurrentDrawFile cdf = (HalfInchCurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
                else if (currentDrawFilesList[i] is Laf6CurrentDrawFile)
                {
                    Laf6CurrentDrawFile cdf = (Laf6CurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
                else if (currentDrawFilesList[i] is Laf8CurrentDrawFile)
                {
                    Laf8CurrentDrawFile cdf = (Laf8CurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
                else if (currentDrawFilesList[i] is Hades2CurrentDrawFile)
                {
                    Hades2CurrentDrawFile cdf = (Hades2CurrentDrawFile)currentDrawFilesList[i];
                    for (int j = 0; j < cdf.SupportedTools.Count; j++)
                    {
                        toolTypeComboBox.Items.Add(cdf.SupportedTools[j]);
                    }
                }
            }

            // The list is Sorted, so index 0 is the alphabetically first name, not the first
            // file's first tool. Nothing is selected when no names were added.
            if (toolTypeComboBox.Items.Count > 0)
            {
                toolTypeComboBox.SelectedIndex = 0;
            }
        }

        private void resetCalculationLabels()
        {
            // Clears only the estimate outputs; the temperature range and the program totals are
            // left to the caller.
            batteryUsageLbl.Text = "";
            batteryLifeRemainingLbl2.Text = "";
            batteryLifeRemainingProgressBar.Value = batteryLifeRemainingProgressBar.Minimum;
        }

        public void initializeProgramGrid(int totalProgramSteps)
        {
            // Dropping to zero rows first discards old cell values, so the grid comes back empty
            // apart from interval numbers. For example, 30 steps gives rows numbered 1 to 28.
            programStepsDataGrid.RowCount = 0;
            try
            {
                // Fewer than two steps gives an empty grid rather than a negative row count.
                if ((totalProgramSteps - 2) >= 0)
                {
                    programStepsDataGrid.RowCount = (totalProgramSteps - 2);//We want to take off the first and last steps because the desired user programs are only the middle steps.
                }
                else
                {
                    programStepsDataGrid.RowCount = 0;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                programStepsDataGrid.RowCount = 0;
            }

            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
            dgvStyle.BackColor = Color.Gainsboro;
            programStepsDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(programStepsDataGrid.Font, FontStyle.Regular);
            programStepsDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            programStepsDataGrid.DefaultCellStyle.Font = new Font(programStepsDataGrid.Font, FontStyle.Regular);

            // Column 0 numbers the rows from 1 and is read-only, so these labels cannot be edited.
            for (int i = 1; i <= programStepsDataGrid.RowCount; i++)
            {
                programStepsDataGrid.Rows[i - 1].Cells[0].Value = (i).ToString();
            }

            // Headers are re-read from the language resources on every call, so a language change
            // shows up the next time the grid is rebuilt.
            intervalNumberColumn.HeaderText = languageResource.str_IntervalNumber;
            sampleRateColumn.HeaderText = languageResource.str_SampleRateSecs;
            intervalDurationColumn.HeaderText = languageResource.str_IntervalDuration + " (" + languageResource.str_Hours + ")";
            totalSamplesColumn.HeaderText = languageResource.str_TotalSamples;
        }

        public void getCurrentDrawFile(string tooltype)
        {
            // Walks the draw files in list order and stops at the first whose SupportedTools
            // contains the exact name. If none does, myCurrentDrawFile is left at whatever the
            // last entry set (null for an unlisted type), currentDrawTool keeps its previous
            // value, and no row check runs.
            for (int i = 0; i < currentDrawFilesList.Count; i++)
            {
                if (currentDrawFilesList[i] is Quartz200CurrentDrawFile)
                {
                    myCurrentDrawFile = (Quartz200CurrentDrawFile)currentDrawFilesList[i];
                }
                else if (currentDrawFilesList[i] is HadesCurrentDrawFile)
                {
                    myCurrentDrawFile = (HadesCurrentDrawFile)currentDrawFilesList[i];
                }
                else if (currentDrawFilesList[i] is CustomPulseCurrentDrawFile)
                {
                    myCurrentDrawFile = (CustomPulseCurrentDrawFile)currentDrawFilesList[i];
                }
                else if (currentDrawFilesList[i] is HalfInchCurrentDrawFile)
                {
                    myCurrentDrawFile = (HalfInchCurrentDrawFile)currentDrawFilesList[i];
                }
                else if (currentDrawFilesList[i] is Laf6CurrentDrawFile)
                {
                    myCurrentDrawFile = (Laf6CurrentDrawFile)currentDrawFilesList[i];
                }
                else if (currentDrawFilesList[i] is Laf8CurrentDrawFile)
                {
                    myCurrentDrawFile = (Laf8CurrentDrawFile)currentDrawFilesList[i];
                }
                else if (currentDrawFilesList[i] is Hades2CurrentDrawFile)
                {
                    myCurrentDrawFile = (Hades2CurrentDrawFile)currentDrawFilesList[i];
                }
                else
                {
                    myCurrentDrawFile = null;
                }

                // Tool names are compared with C# string equality, which is ordinal and
                // case-sensitive.
                if (myCurrentDrawFile != null)
                {
                    for (int j = 0; j < myCurrentDrawFile.SupportedTools.Count; j++)
                    {
                        if (tooltype == myCurrentDrawFile.SupportedTools[j])
                        {
                            // The board type decides which tool object is built, with constructor
                            // arguments as they stand. A board type matching none of these
                            // branches leaves currentDrawTool unchanged but still re-validates the
                            // grid.
                            if (myCurrentDrawFile.BoardType == deviceResource.laf8)
                            {
                                currentDrawTool = new Laf8Tool(129, 0, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.laf6)
                            {
                                currentDrawTool = new Laf8Tool(129, 0, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.hades)
                            {
                                currentDrawTool = new HadesTool(208, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.halfInch)
                            {
                                currentDrawTool = new HalfInchTool(139, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.pulse)
                            {
                                currentDrawTool = new Laf8Tool(185, 0, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.quartz200C)
                            {
                                currentDrawTool = new QM200Tool(178, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.QM200Slim)
                            {
                                currentDrawTool = new QM200Tool(186, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.hades2_212)
                            {
                                currentDrawTool = new Hades2Tool(212, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.hades2_213)
                            {
                                currentDrawTool = new Hades2Tool(213, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.hades2_214)
                            {
                                currentDrawTool = new Hades2Tool(214, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.hades2_215)
                            {
                                currentDrawTool = new Hades2Tool(215, 22, 0, 0, 0, 0, 0);
                            }
                            else if (myCurrentDrawFile.BoardType == deviceResource.hades2)
                            {
                                currentDrawTool = new Hades2Tool(212, 22, 0, 0, 0, 0, 0);
                            }

                            // Once the tool is known, every grid row is re-checked against its
                            // rate rules and the totals are recomputed, then the search ends.
                            checkProgram();
                            return;
                        }
                    }
                }
            }
        }

        private void includeBatteryCapacityCheck()
        {
            // When unticked, capacity entry is disabled and the consumed-capacity caption, text
            // and bar are hidden, while the amp-hour total stays shown.
            if (getIncludeBatteryCapacityCheckboxCheckedState())
            {
                setBatteryCapacityEditEnabledState(true);
                setAmpHoursLabelEnabledState(true);
                setBatteryLifeRemainingLabelVisibleState(true);
                setBatteryLifeRemainingLabel2VisibleState(true);
                setBatteryLifeRemainingProgressBarVisibleState(true);
            }
            else
            {
                setBatteryCapacityEditEnabledState(false);
                setAmpHoursLabelEnabledState(false);
                setBatteryLifeRemainingLabelVisibleState(false);
                setBatteryLifeRemainingLabel2VisibleState(false);
                setBatteryLifeRemainingProgressBarVisibleState(false);
            }
        }

        private void temperatureUnitsCheck()
        {
            // The Celsius case shows the draw file's values unconverted, so the limits are held in
            // Celsius. For example, a maximum of 150 shows as 150.00 with the Celsius
            // abbreviation, always to two decimals. Any index other than 0, 1 or 2, such as −1 for
            // no selection, leaves the labels unchanged.
            if (myCurrentDrawFile != null)
            {
                switch (temperatureUnitsComboBox.SelectedIndex)
                {
                    //Celsius
                    case 0:
                        minTemperatureLbl.Text = String.Format("{0:F2}", myCurrentDrawFile.MinTemperature) + " " + languageResource.str_CelsiusAbbr;
                        maxTemperatureLbl.Text = String.Format("{0:F2}", myCurrentDrawFile.MaxTemperature) + " " + languageResource.str_CelsiusAbbr;
                        break;

                    //Fahrenheit
                    case 1:
                        minTemperatureLbl.Text = String.Format("{0:F2}", myUnitConversion.CelsiusToFahrenheit(myCurrentDrawFile.MinTemperature)) + " " + languageResource.str_FahrenheitAbbr;
                        maxTemperatureLbl.Text = String.Format("{0:F2}", myUnitConversion.CelsiusToFahrenheit(myCurrentDrawFile.MaxTemperature)) + " " + languageResource.str_FahrenheitAbbr;
                        break;

                    //Kelvin
                    case 2:
                        minTemperatureLbl.Text = String.Format("{0:F2}", myUnitConversion.CelsiusToKelvin(myCurrentDrawFile.MinTemperature)) + " " + languageResource.str_KelvinAbbr;
                        maxTemperatureLbl.Text = String.Format("{0:F2}", myUnitConversion.CelsiusToKelvin(myCurrentDrawFile.MaxTemperature)) + " " + languageResource.str_KelvinAbbr;
                        break;
                }
            }
        }

        private void useConnectedToolCheck(bool memoryDeviceConnected)
        {
            // When ticked, the connected tool's draw file and a deepCopy of memoryTool become
            // current, the tool-type list is locked, and the tool's stored settings fill the grid.
            // When unticked, the list is unlocked, the saved hand-entered program is restored, and
            // the selected tool type is looked up again.
            if (getUseConnectedToolCheckBoxCheckedState())
            {
                setToolTypeLabelEnabledState(false);
                setToolTypeComboBoxEnabledState(false);
                myCurrentDrawFile = memoryTool.currentDrawFile;
                currentDrawTool = memoryTool.deepCopy();
                temperatureUnitsCheck();
                initializeProgramGrid(memoryTool.NumberOfProgramSteps);
                refreshProgram(currentDrawTool.deviceSettings, memoryDeviceConnected);
            }
            else
            {
                setToolTypeLabelEnabledState(true);
                setToolTypeComboBoxEnabledState(true);
                initializeProgramGrid(30);
                refreshProgram(currentDrawProgram, memoryDeviceConnected);
                // Looking up the tool type after refreshProgram makes checkProgram re-validate the
                // restored rows against that tool.
                getCurrentDrawFile((string)toolTypeComboBox.Items[toolTypeComboBox.SelectedIndex]);
                temperatureUnitsCheck();
            }
        }

        private void refreshProgram(deviceSettings program, bool memoryDeviceConnected)
        {
            int counter = 0;
            double durationSum = 0;
            double samplesSum = 0;

            // Clears the estimate and totals first, so a null program leaves them blank.
            batteryUsageLbl.Text = "";
            batteryLifeRemainingLbl2.Text = "";
            intervalDurationLbl.Text = "";
            samplesLbl.Text = "";
            batteryLifeRemainingProgressBar.Value = batteryLifeRemainingProgressBar.Minimum;

            // Re-sizes the grid by connection state, overriding the size the caller chose.
            // Connected uses the tool's step count; otherwise the tool type is looked up again and
            // the grid gets 28 rows.
            if (memoryDeviceConnected)
            {
                setUseConnectedToolCheckBoxEnabledState(true);
                initializeProgramGrid(memoryTool.NumberOfProgramSteps);
            }
            else
            {
                setUseConnectedToolCheckBoxEnabledState(false);
                setToolTypeLabelEnabledState(true);
                setToolTypeComboBoxEnabledState(true);
                getCurrentDrawFile((string)toolTypeComboBox.Items[toolTypeComboBox.SelectedIndex]);
                initializeProgramGrid(30);
            }

            if (program != null)
            {
                if (program.programSteps != null)
                {
                    programStep.SchedulerTrigger currentTrigger;
                    programStep currentStep;

                    // Skips the list's first and last steps, which matches the rows
                    // initializeProgramGrid leaves out. Only steps whose trigger from
                    // searchTrigger(0) is a duration trigger take a row, filled from row 0 upward.
                    for (int i = 1; i < (program.programSteps.Count - 1); i++)
                    {
                        currentStep = program.programSteps[i];
                        currentTrigger = currentStep.searchTrigger(0);

                        if (currentTrigger.type == (int)triggerTypes.Duration)
                        {
                            // When there are more duration steps than rows, the row index throws
                            // and the extra steps are dropped without counting toward the totals.
                            try
                            {
                                programStepsDataGrid.Rows[counter].Cells[1].Value = currentStep.sampleRate;
                                // Trigger thresholds are in seconds and the grid shows hours; for
                                // example, 5400 becomes 1.5.
                                programStepsDataGrid.Rows[counter].Cells[2].Value = (currentTrigger.exitThreshold / 3600d);
                                programStepsDataGrid.Rows[counter].Cells[3].Value = currentStep.totalSamples;

                                durationSum = durationSum + Convert.ToDouble(programStepsDataGrid.Rows[counter].Cells[2].Value);
                                samplesSum = samplesSum + Convert.ToUInt64(programStepsDataGrid.Rows[counter].Cells[3].Value);

                                counter++;
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                            }
                        }
                    }

                    //Fill additional grid info
                    if (durationSum == 1)
                    {
                        // Exactly 1 takes the singular word; 0 and fractions such as 0.5 take the
                        // plural.
                        intervalDurationLbl.Text = durationSum + " " + languageResource.str_Hour;
                    }
                    else
                    {
                        intervalDurationLbl.Text = durationSum + " " + languageResource.str_Hours;
                    }
                    if (samplesSum == 1)
                    {
                        samplesLbl.Text = samplesSum + " " + languageResource.str_Sample;
                    }
                    else
                    {
                        samplesLbl.Text = samplesSum + " " + languageResource.str_Samples;
                    }
                }
            }
        }

        private List<programStep> gatherProgramSteps(bool includeDefaultSteps)
        {
            programStep currentStep;

            List<programStep> programSteps = new List<programStep>();

            //First step
            currentStep = new programStep();
            // A fixed opening step always leads the list: samples every 1 second for a 30-second
            // threshold, giving 30 samples.
            currentStep.sampleRate = 1.0;
            programStep.SchedulerTrigger currentTrigger = new programStep.SchedulerTrigger(0, 30.0, 1);
            currentStep.triggerList.Add(currentTrigger);
            currentStep.totalSamples = 30;
            programSteps.Add(currentStep);
            currentStep = null;

            // Each row with a non-empty sample rate becomes a step. Rows with a blank rate are
            // skipped, and a row whose values fail to convert is dropped by the empty catch.
            for (int i = 0; i < programStepsDataGrid.RowCount; i++)
            {
                currentStep = new programStep();
                try
                {
                    if ((programStepsDataGrid.Rows[i].Cells[1].Value != null) && (Convert.ToString(programStepsDataGrid.Rows[i].Cells[1].Value) != ""))
                    {
                        currentStep.sampleRate = Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[1].Value);
                        // The rate is passed through the current tool's check before samples are
                        // counted from it. For example, 2 hours at 30 s gives a 7200 s threshold
                        // and 240 samples.
                        currentStep.sampleRate = currentDrawTool.checkAcceptableSampleRate_BatteryEstimator(currentStep.sampleRate);
                        currentTrigger = new programStep.SchedulerTrigger(0, Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[2].Value) * 3600, (i + 1));
                        currentStep.triggerList.Add(currentTrigger);
                        // Truncation drops a partial final sample: 1 hour at 7 s gives 3600 / 7 ≈
                        // 514.3, stored as 514.
                        currentStep.totalSamples = Convert.ToUInt64(Math.Truncate(currentTrigger.exitThreshold / currentStep.sampleRate));
                        programSteps.Add(currentStep);
                    }
                }
                catch
                {
                }
            }

            // Only the estimate asks for the closing step: 30-second samples over the tool's
            // maximum program duration. That call needs currentDrawTool to be set.
            if (includeDefaultSteps)
            {
                //Last step
                currentStep = new programStep();
                currentStep.sampleRate = 30.0;
                currentTrigger = new programStep.SchedulerTrigger(0, currentDrawTool.getMaximumProgramDuration(), 31);
                currentStep.triggerList.Add(currentTrigger);
                currentStep.totalSamples = Convert.ToUInt64(Math.Truncate(currentTrigger.exitThreshold / currentStep.sampleRate));
                programSteps.Add(currentStep);
                currentStep = null;
            }

            return programSteps;
        }

        private void calculateProgramSummary()
        {
            long totalSamples = 0;
            double totalDuration = 0;

            // Totals read back what the grid shows rather than recomputing it, and count only rows
            // whose rate and duration cells are non-null. Conversion failures end a row's
            // contribution at the failing cell; since duration is added first, a row with a valid
            // duration but an unreadable sample count still adds its hours.
            for (int i = 0; i < programStepsDataGrid.RowCount; i++)
            {
                if ((programStepsDataGrid.Rows[i].Cells[1].Value != null) && (programStepsDataGrid.Rows[i].Cells[2].Value != null))
                {
                    try
                    {
                        totalDuration = totalDuration + Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[2].Value);
                        // Samples are truncated and converted with ToInt32, so a row count beyond
                        // int range throws and that row adds no samples.
                        totalSamples = totalSamples + Convert.ToInt32(Math.Truncate(Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[3].Value)));
                    }
                    catch { }
                }
            }

            //Fill additional grid info
            if (totalDuration == 1)
            {
                intervalDurationLbl.Text = totalDuration + " " + languageResource.str_Hour;
            }
            else
            {
                intervalDurationLbl.Text = totalDuration + " " + languageResource.str_Hours;
            }
            if (totalSamples == 1)
            {
                samplesLbl.Text = totalSamples + " " + languageResource.str_Sample;
            }
            else
            {
                samplesLbl.Text = totalSamples + " " + languageResource.str_Samples;
            }
        }

        private void checkProgramGridInput(int rowIndex)
        {
            try
            {
                // The conversion only tests the sample-rate cell. Non-numeric text throws, and the
                // catch blanks the rate and the sample count. A null cell converts to 0 without
                // throwing, so the null check catches it separately.
                Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[1].Value);

                if (programStepsDataGrid.Rows[rowIndex].Cells[1].Value == null)
                {
                    programStepsDataGrid.Rows[rowIndex].Cells[1].Value = "";
                    programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
                    return;
                }
            }
            catch
            {
                programStepsDataGrid.Rows[rowIndex].Cells[1].Value = "";
                programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
                return;
            }

            try
            {
                // Same test for the duration cell; a failure here blanks the duration and the
                // sample count but leaves the rate as entered.
                Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[2].Value);

                if (programStepsDataGrid.Rows[rowIndex].Cells[2].Value == null)
                {
                    programStepsDataGrid.Rows[rowIndex].Cells[2].Value = "";
                    programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
                    return;
                }
            }
            catch
            {
                programStepsDataGrid.Rows[rowIndex].Cells[2].Value = "";
                programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
                return;
            }

            double sampleRate = Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[1].Value);
            double duration;
            // Negative rates and durations are clamped to 0 before the tool's rate check.
            if (sampleRate < 0)
            {
                sampleRate = 0;
            }

            duration = Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[2].Value);

            if (duration < 0) duration = 0;

            // The grid then shows the rate the tool's check returned, not necessarily the one
            // typed.
            sampleRate = currentDrawTool.checkAcceptableSampleRate_BatteryEstimator(sampleRate);

            programStepsDataGrid.Rows[rowIndex].Cells[1].Value = sampleRate.ToString();
            programStepsDataGrid.Rows[rowIndex].Cells[2].Value = duration;

            // Dividing the duration in hours by the rate in hours gives the count. For example, 2
            // h at 45 s gives 2 / (45 / 3600) = 160 samples.
            double totalSamples = duration / (sampleRate / 3600);
            totalSamples = Math.Truncate(totalSamples);
            programStepsDataGrid.Rows[rowIndex].Cells[3].Value = totalSamples.ToString();
        }

        private void checkProgram()
        {
            // Runs the row check over every row and then recomputes the totals; called after a
            // tool change so existing rows meet the new tool's rules.
            for (int i = 0; i < programStepsDataGrid.RowCount; i++)
            {
                checkProgramGridInput(i);
            }

            calculateProgramSummary();
        }

        private void displayBatteryUsage(double batteryUsage, double batteryRemianing)
        {
            // batteryRemianing is the percentage left, and the labels show its complement as
            // consumed. Usage below 1 Ah gets four decimals and otherwise three; for example,
            // 0.04567 shows as 0.0457 and 2.5 as 2.500.
            double batteryLevelWarning = 10.0;
            if (batteryUsage < 1.0)
                batteryUsageLbl.Text = String.Format("{0:F4}", Math.Round(batteryUsage, 4)) + " " + languageResource.str_AmpHours;
            else
                batteryUsageLbl.Text = String.Format("{0:F3}", Math.Round(batteryUsage, 3)) + " " + languageResource.str_AmpHours;

            // With more than 10% left, the text is plain lime; for example, 63.4 left shows 36.60%
            // and a bar value of 37.
            if (batteryRemianing > batteryLevelWarning)
            {
                batteryLifeRemainingLbl2.Text = String.Format("{0:F2}", (100.0 - batteryRemianing)) + "%";
                batteryLifeRemainingLbl2.ForeColor = Color.Lime;
                batteryLifeRemainingProgressBar.Value = Convert.ToInt16(Math.Round((100.0 - batteryRemianing)));
            }
            else if ((batteryRemianing <= batteryLevelWarning) && (batteryRemianing > 0.0))
            {
                // With more than 0% and at most 10% left, the text is a yellow warning; for
                // example, 4.2 left shows 95.80% and a bar value of 96.
                batteryLifeRemainingLbl2.Text = languageResource.str_BatteryCloseToDeathMessage + " (" + (String.Format("{0:F2}", (100.0 - batteryRemianing)) + "%") + ")";
                batteryLifeRemainingLbl2.ForeColor = Color.Yellow;
                batteryLifeRemainingProgressBar.Value = Convert.ToInt16(Math.Round((100.0 - batteryRemianing)));
            }
            else
            {
                // With zero or less left, the text is a red insufficient-capacity message with the
                // raw complement, which can exceed 100%: −20 left reads 120.00%. The bar is pinned
                // at its maximum instead of being set from that value.
                batteryLifeRemainingLbl2.Text = languageResource.str_InsufficientBatteryCapacity + " (" + (String.Format("{0:F2}", (100.0 - batteryRemianing)) + "%") + ")";
                batteryLifeRemainingLbl2.ForeColor = Color.Red;
                batteryLifeRemainingProgressBar.Value = batteryLifeRemainingProgressBar.Maximum;
            }
        }

        /***************************
                Accessors
         ***************************/

        private void setUseConnectedToolCheckBoxEnabledState(bool enabled)
        {
            // Every accessor below follows this pattern. Called off the UI thread, it re-invokes
            // itself on the control's thread with the same argument and blocks until that runs; on
            // the UI thread it sets the property directly.
            if (useConnectedToolCheckBox.InvokeRequired)
            {
                useConnectedToolCheckBox.Invoke(new Action<bool>(setUseConnectedToolCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                useConnectedToolCheckBox.Enabled = enabled;
            }
        }
        
        private void setUseConnectedToolCheckBoxVisibleState(bool visible)
        {
            if (useConnectedToolCheckBox.InvokeRequired)
            {
                useConnectedToolCheckBox.Invoke(new Action<bool>(setUseConnectedToolCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                useConnectedToolCheckBox.Visible = visible;
            }
        }
        
        private void setToolTypeComboBoxEnabledState(bool enabled)
        {
            if (toolTypeComboBox.InvokeRequired)
            {
                toolTypeComboBox.Invoke(new Action<bool>(setToolTypeComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                toolTypeComboBox.Enabled = enabled;
            }
        }
        
        private void settoolTypeComboBoxVisibleState(bool visible)
        {
            if (toolTypeComboBox.InvokeRequired)
            {
                toolTypeComboBox.Invoke(new Action<bool>(settoolTypeComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                toolTypeComboBox.Visible = visible;
            }
        }
        
        private void setBatteryCapacityEditEnabledState(bool enabled)
        {
            if (batteryCapacityEdit.InvokeRequired)
            {
                batteryCapacityEdit.Invoke(new Action<bool>(setBatteryCapacityEditEnabledState), new object[] { enabled });
            }
            else
            {
                batteryCapacityEdit.Enabled = enabled;
            }
        }
        
        private void setBatteryCapacityEditVisibleState(bool visible)
        {
            if (batteryCapacityEdit.InvokeRequired)
            {
                batteryCapacityEdit.Invoke(new Action<bool>(setBatteryCapacityEditVisibleState), new object[] { visible });
            }
            else
            {
                batteryCapacityEdit.Visible = visible;
            }
        }
        
        private void setBatteryLifeRemainingProgressBarEnabledState(bool enabled)
        {
            if (batteryLifeRemainingProgressBar.InvokeRequired)
            {
                batteryLifeRemainingProgressBar.Invoke(new Action<bool>(setBatteryLifeRemainingProgressBarEnabledState), new object[] { enabled });
            }
            else
            {
                batteryLifeRemainingProgressBar.Enabled = enabled;
            }
        }
        
        private void setBatteryLifeRemainingProgressBarVisibleState(bool visible)
        {
            if (batteryLifeRemainingProgressBar.InvokeRequired)
            {
                batteryLifeRemainingProgressBar.Invoke(new Action<bool>(setBatteryLifeRemainingProgressBarVisibleState), new object[] { visible });
            }
            else
            {
                batteryLifeRemainingProgressBar.Visible = visible;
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
        
        private void setAmpHoursLabelEnabledState(bool enabled)
        {
            if (ampHoursLbl.InvokeRequired)
            {
                ampHoursLbl.Invoke(new Action<bool>(setAmpHoursLabelEnabledState), new object[] { enabled });
            }
            else
            {
                ampHoursLbl.Enabled = enabled;
            }
        }
        
        private void setAmpHoursLabelVisibleState(bool visible)
        {
            if (ampHoursLbl.InvokeRequired)
            {
                ampHoursLbl.Invoke(new Action<bool>(setAmpHoursLabelVisibleState), new object[] { visible });
            }
            else
            {
                ampHoursLbl.Visible = visible;
            }
        }
        
        private void setBatteryLifeRemainingLabelEnabledState(bool enabled)
        {
            if (batteryLifeRemainingLbl.InvokeRequired)
            {
                batteryLifeRemainingLbl.Invoke(new Action<bool>(setBatteryLifeRemainingLabelEnabledState), new object[] { enabled });
            }
            else
            {
                batteryLifeRemainingLbl.Enabled = enabled;
            }
        }
        
        private void setBatteryLifeRemainingLabelVisibleState(bool visible)
        {
            if (batteryLifeRemainingLbl.InvokeRequired)
            {
                batteryLifeRemainingLbl.Invoke(new Action<bool>(setBatteryLifeRemainingLabelVisibleState), new object[] { visible });
            }
            else
            {
                batteryLifeRemainingLbl.Visible = visible;
            }
        }
        
        private void setBatteryLifeRemainingLabel2EnabledState(bool enabled)
        {
            if (batteryLifeRemainingLbl2.InvokeRequired)
            {
                batteryLifeRemainingLbl2.Invoke(new Action<bool>(setBatteryLifeRemainingLabel2EnabledState), new object[] { enabled });
            }
            else
            {
                batteryLifeRemainingLbl2.Enabled = enabled;
            }
        }
        
        private void setBatteryLifeRemainingLabel2VisibleState(bool visible)
        {
            if (batteryLifeRemainingLbl2.InvokeRequired)
            {
                batteryLifeRemainingLbl2.Invoke(new Action<bool>(setBatteryLifeRemainingLabel2VisibleState), new object[] { visible });
            }
            else
            {
                batteryLifeRemainingLbl2.Visible = visible;
            }
        }
        
        private void setIncludeBatteryCapacityCheckboxCheckedState(bool isChecked)
        {
            if (includeBatteryCapacityCheckbox.InvokeRequired)
            {
                includeBatteryCapacityCheckbox.Invoke(new Action<bool>(setIncludeBatteryCapacityCheckboxCheckedState), new object[] { isChecked });
            }
            else
            {
                includeBatteryCapacityCheckbox.Checked = isChecked;
            }
        }
        
        private bool getIncludeBatteryCapacityCheckboxCheckedState()
        {
            if (includeBatteryCapacityCheckbox.InvokeRequired)
            {
                // Getters use a Func<bool>, so the state read on the UI thread comes back from
                // Invoke as an object and is unboxed for the caller.
                return (bool)includeBatteryCapacityCheckbox.Invoke(new Func<bool>(getIncludeBatteryCapacityCheckboxCheckedState));
            }
            else
            {
                return includeBatteryCapacityCheckbox.Checked;
            }
        }

        private void setUseConnectedToolCheckBoxCheckedState(bool isChecked)
        {
            if (useConnectedToolCheckBox.InvokeRequired)
            {
                useConnectedToolCheckBox.Invoke(new Action<bool>(setUseConnectedToolCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                useConnectedToolCheckBox.Checked = isChecked;
            }
        }

        private bool getUseConnectedToolCheckBoxCheckedState()
        {
            if (useConnectedToolCheckBox.InvokeRequired)
            {
                return (bool)useConnectedToolCheckBox.Invoke(new Func<bool>(getUseConnectedToolCheckBoxCheckedState));
            }
            else
            {
                return useConnectedToolCheckBox.Checked;
            }
        }

        /***********************
                Events
        ***********************/
        private void includeBatteryCapacityCheckbox_Click(object sender, EventArgs e)
        {
            // Click fires after the checkbox has toggled, so the capacity controls follow the new
            // state.
            includeBatteryCapacityCheck();
        }

        private void batteryCapacityEdit_Click(object sender, EventArgs e)
        {
        }

        private void calculateBtn_Click(object sender, EventArgs e)
        {
            double batteryUsage = 0.0;
            double batteryRemaining = 0.0;

            // The estimate uses the full program: the fixed opening step, the grid rows and the
            // closing step sized by the current tool.
            List<programStep> programSteps = gatherProgramSteps(true);
            double temperature = (double)jobTemperatureEdit.Value;
            double capacity = (double)batteryCapacityEdit.Value;

            // Fahrenheit and Kelvin entries go through the unit converter and are rounded to a
            // whole number. Celsius values are passed unrounded, so 21.75 stays 21.75.
            if (temperatureUnitsComboBox.SelectedIndex == 1)
            {
                temperature = Math.Round(myUnitConversion.fahrenheitToCelsius(temperature));
            }
            else if (temperatureUnitsComboBox.SelectedIndex == 2)
            {
                temperature = Math.Round(myUnitConversion.KelvinToCelsius(temperature));
            }

            // Results come back through the two ref arguments. Both start at 0, so a call that
            // sets neither shows 0 usage and the insufficient-capacity message.
            memoryTool.calculateBatteryUsage(myCurrentDrawFile, programSteps, temperature, capacity, ref batteryUsage, ref batteryRemaining);

            displayBatteryUsage(batteryUsage, batteryRemaining);
        }

        private void toolTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised for user choices, not for SelectedIndex set in
            // code, so refilling the list does not trigger a lookup. The old estimate is cleared
            // because it belonged to the previous tool.
            getCurrentDrawFile((string)toolTypeComboBox.Items[toolTypeComboBox.SelectedIndex]);
            temperatureUnitsCheck();
            resetCalculationLabels();
        }

        private void useConnectedToolCheckBox_Click(object sender, EventArgs e)
        {
            // Click arrives after Checked has toggled, so the refresh sees the new mode.
            refreshBatteryCalucaltor(memoryDeviceConnected);
        }

        private void temperatureUnitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when the units are set in code; temperatureUnitsCheck does nothing until
            // a draw file exists.
            temperatureUnitsCheck();
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts the current culture's decimal separator, digits and a few control characters
            // given by code; everything else is swallowed by setting Handled. A minus sign cannot
            // be typed, and checkProgramGridInput clamps any negative that reaches a cell.
            if (e.KeyChar == Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                //Accept
            }
            else if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToInt32(e.KeyChar) != 3) && (Convert.ToInt32(e.KeyChar) != 24) && (Convert.ToInt32(e.KeyChar) != 26))
            {
                e.Handled = true;
            }
        }

        private void programStepsDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the key filter to the editing text box each time a cell enters edit mode,
            // so it applies to every editable column.
            txtEdit = e.Control as TextBox;
            txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
        }

        private void programStepsDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After an edit, only that row is re-validated and its sample count recomputed, then
            // the totals are rebuilt from all rows.
            checkProgramGridInput(e.RowIndex);
            calculateProgramSummary();
        }

        private void batteryCalculatorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are stored before the main form is notified.
            saveSettings();
            mainFormInstance.closeBatteryCalculatorForm();
        }

        private void calculateBtn_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is swapped in here and restored on MouseLeave.
            calculateBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
        }

        private void calculateBtn_MouseLeave(object sender, EventArgs e)
        {
            calculateBtn.BackgroundImage = mainFormInstance.ButtonImage;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components on explicit disposal, then lets the base form
            // free its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It creates the controls, sets their positions, anchors,
        /// limits and default colours, and wires the event handlers used above. applyTheme and
        /// applyFont later override many of these colours and fonts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(batteryCalculatorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTypeComboBox = new System.Windows.Forms.ComboBox();
            this.toolTypeLbl = new System.Windows.Forms.Label();
            this.temperatureRatingLbl = new System.Windows.Forms.Label();
            this.panelBatteryCalculation = new System.Windows.Forms.Panel();
            this.totalBatteryUsageLbl = new System.Windows.Forms.Label();
            this.batteryUsageLbl = new System.Windows.Forms.Label();
            this.batteryLifeRemainingLbl = new System.Windows.Forms.Label();
            this.batteryLifeRemainingProgressBar = new System.Windows.Forms.ProgressBar();
            this.batteryLifeRemainingLbl2 = new System.Windows.Forms.Label();
            this.minMaxTemperaturePanel = new System.Windows.Forms.Panel();
            this.minTemperatureLbl = new System.Windows.Forms.Label();
            this.maxTemperatureLbl = new System.Windows.Forms.Label();
            this.maxLbl = new System.Windows.Forms.Label();
            this.minLbl = new System.Windows.Forms.Label();
            this.calculateBtn = new System.Windows.Forms.Button();
            this.includeBatteryCapacityCheckbox = new System.Windows.Forms.CheckBox();
            this.ampHoursLbl = new System.Windows.Forms.Label();
            this.batteryCapacityEdit = new System.Windows.Forms.NumericUpDown();
            this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
            this.temperatureUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.temperatureUnitsLbl = new System.Windows.Forms.Label();
            this.jobTemperatureEdit = new System.Windows.Forms.NumericUpDown();
            this.programLbl = new System.Windows.Forms.Label();
            this.useConnectedToolCheckBox = new System.Windows.Forms.CheckBox();
            this.serialNumberPanel = new System.Windows.Forms.Panel();
            this.intervalDurationLbl = new System.Windows.Forms.Label();
            this.samplesLbl = new System.Windows.Forms.Label();
            this.summaryLbl = new System.Windows.Forms.Label();
            this.programStepsDataGrid = new System.Windows.Forms.DataGridView();
            this.intervalNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sampleRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intervalDurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalSamplesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBatteryCalculation.SuspendLayout();
            this.minMaxTemperaturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryCapacityEdit)).BeginInit();
            this.temperatureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobTemperatureEdit)).BeginInit();
            this.serialNumberPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programStepsDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTypeComboBox
            // 
            this.toolTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolTypeComboBox.ForeColor = System.Drawing.Color.Maroon;
            this.toolTypeComboBox.FormattingEnabled = true;
            this.toolTypeComboBox.Location = new System.Drawing.Point(15, 25);
            this.toolTypeComboBox.Name = "toolTypeComboBox";
            this.toolTypeComboBox.Size = new System.Drawing.Size(145, 21);
            this.toolTypeComboBox.Sorted = true;
            this.toolTypeComboBox.TabIndex = 0;
            this.toolTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.toolTypeComboBox_SelectionChangeCommitted);
            // 
            // toolTypeLbl
            // 
            this.toolTypeLbl.AutoSize = true;
            this.toolTypeLbl.BackColor = System.Drawing.Color.Transparent;
            this.toolTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTypeLbl.ForeColor = System.Drawing.Color.White;
            this.toolTypeLbl.Location = new System.Drawing.Point(12, 9);
            this.toolTypeLbl.Name = "toolTypeLbl";
            this.toolTypeLbl.Size = new System.Drawing.Size(64, 13);
            this.toolTypeLbl.TabIndex = 8;
            this.toolTypeLbl.Text = "Tool Type";
            // 
            // temperatureRatingLbl
            // 
            this.temperatureRatingLbl.AutoSize = true;
            this.temperatureRatingLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureRatingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRatingLbl.ForeColor = System.Drawing.Color.White;
            this.temperatureRatingLbl.Location = new System.Drawing.Point(164, 52);
            this.temperatureRatingLbl.Name = "temperatureRatingLbl";
            this.temperatureRatingLbl.Size = new System.Drawing.Size(119, 13);
            this.temperatureRatingLbl.TabIndex = 128;
            this.temperatureRatingLbl.Text = "Temperature Rating";
            // 
            // panelBatteryCalculation
            // 
            this.panelBatteryCalculation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBatteryCalculation.BackColor = System.Drawing.Color.Black;
            this.panelBatteryCalculation.BackgroundImage = global::Gateway.generalResource.blackGradient;
            this.panelBatteryCalculation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBatteryCalculation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBatteryCalculation.Controls.Add(this.totalBatteryUsageLbl);
            this.panelBatteryCalculation.Controls.Add(this.batteryUsageLbl);
            this.panelBatteryCalculation.Controls.Add(this.batteryLifeRemainingLbl);
            this.panelBatteryCalculation.Controls.Add(this.batteryLifeRemainingProgressBar);
            this.panelBatteryCalculation.Controls.Add(this.batteryLifeRemainingLbl2);
            this.panelBatteryCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelBatteryCalculation.Location = new System.Drawing.Point(15, 443);
            this.panelBatteryCalculation.Name = "panelBatteryCalculation";
            this.panelBatteryCalculation.Size = new System.Drawing.Size(325, 99);
            this.panelBatteryCalculation.TabIndex = 127;
            // 
            // totalBatteryUsageLbl
            // 
            this.totalBatteryUsageLbl.AutoSize = true;
            this.totalBatteryUsageLbl.BackColor = System.Drawing.Color.Transparent;
            this.totalBatteryUsageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalBatteryUsageLbl.ForeColor = System.Drawing.Color.Olive;
            this.totalBatteryUsageLbl.Location = new System.Drawing.Point(4, 4);
            this.totalBatteryUsageLbl.Name = "totalBatteryUsageLbl";
            this.totalBatteryUsageLbl.Size = new System.Drawing.Size(109, 13);
            this.totalBatteryUsageLbl.TabIndex = 15;
            this.totalBatteryUsageLbl.Text = "Total power used:";
            // 
            // batteryUsageLbl
            // 
            this.batteryUsageLbl.AutoSize = true;
            this.batteryUsageLbl.BackColor = System.Drawing.Color.Transparent;
            this.batteryUsageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batteryUsageLbl.ForeColor = System.Drawing.Color.Yellow;
            this.batteryUsageLbl.Location = new System.Drawing.Point(4, 17);
            this.batteryUsageLbl.Name = "batteryUsageLbl";
            this.batteryUsageLbl.Size = new System.Drawing.Size(109, 13);
            this.batteryUsageLbl.TabIndex = 16;
            this.batteryUsageLbl.Text = "Total power used:";
            // 
            // batteryLifeRemainingLbl
            // 
            this.batteryLifeRemainingLbl.AutoSize = true;
            this.batteryLifeRemainingLbl.BackColor = System.Drawing.Color.Transparent;
            this.batteryLifeRemainingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batteryLifeRemainingLbl.ForeColor = System.Drawing.Color.Olive;
            this.batteryLifeRemainingLbl.Location = new System.Drawing.Point(4, 33);
            this.batteryLifeRemainingLbl.Name = "batteryLifeRemainingLbl";
            this.batteryLifeRemainingLbl.Size = new System.Drawing.Size(139, 13);
            this.batteryLifeRemainingLbl.TabIndex = 17;
            this.batteryLifeRemainingLbl.Text = "Battery Life Remaining:";
            // 
            // batteryLifeRemainingProgressBar
            // 
            this.batteryLifeRemainingProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.batteryLifeRemainingProgressBar.Location = new System.Drawing.Point(7, 62);
            this.batteryLifeRemainingProgressBar.Name = "batteryLifeRemainingProgressBar";
            this.batteryLifeRemainingProgressBar.Size = new System.Drawing.Size(305, 23);
            this.batteryLifeRemainingProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.batteryLifeRemainingProgressBar.TabIndex = 19;
            // 
            // batteryLifeRemainingLbl2
            // 
            this.batteryLifeRemainingLbl2.AutoSize = true;
            this.batteryLifeRemainingLbl2.BackColor = System.Drawing.Color.Transparent;
            this.batteryLifeRemainingLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batteryLifeRemainingLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.batteryLifeRemainingLbl2.Location = new System.Drawing.Point(4, 46);
            this.batteryLifeRemainingLbl2.Name = "batteryLifeRemainingLbl2";
            this.batteryLifeRemainingLbl2.Size = new System.Drawing.Size(139, 13);
            this.batteryLifeRemainingLbl2.TabIndex = 18;
            this.batteryLifeRemainingLbl2.Text = "Battery Life Remaining:";
            // 
            // minMaxTemperaturePanel
            // 
            this.minMaxTemperaturePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minMaxTemperaturePanel.BackColor = System.Drawing.Color.Black;
            this.minMaxTemperaturePanel.BackgroundImage = global::Gateway.generalResource.blackGradient;
            this.minMaxTemperaturePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.minMaxTemperaturePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.minMaxTemperaturePanel.Controls.Add(this.minTemperatureLbl);
            this.minMaxTemperaturePanel.Controls.Add(this.maxTemperatureLbl);
            this.minMaxTemperaturePanel.Controls.Add(this.maxLbl);
            this.minMaxTemperaturePanel.Controls.Add(this.minLbl);
            this.minMaxTemperaturePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minMaxTemperaturePanel.Location = new System.Drawing.Point(167, 68);
            this.minMaxTemperaturePanel.Name = "minMaxTemperaturePanel";
            this.minMaxTemperaturePanel.Size = new System.Drawing.Size(175, 76);
            this.minMaxTemperaturePanel.TabIndex = 126;
            // 
            // minTemperatureLbl
            // 
            this.minTemperatureLbl.AutoSize = true;
            this.minTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.minTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minTemperatureLbl.ForeColor = System.Drawing.Color.Yellow;
            this.minTemperatureLbl.Location = new System.Drawing.Point(4, 17);
            this.minTemperatureLbl.Name = "minTemperatureLbl";
            this.minTemperatureLbl.Size = new System.Drawing.Size(27, 13);
            this.minTemperatureLbl.TabIndex = 5;
            this.minTemperatureLbl.Text = "Min";
            // 
            // maxTemperatureLbl
            // 
            this.maxTemperatureLbl.AutoSize = true;
            this.maxTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.maxTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxTemperatureLbl.ForeColor = System.Drawing.Color.Yellow;
            this.maxTemperatureLbl.Location = new System.Drawing.Point(4, 48);
            this.maxTemperatureLbl.Name = "maxTemperatureLbl";
            this.maxTemperatureLbl.Size = new System.Drawing.Size(30, 13);
            this.maxTemperatureLbl.TabIndex = 6;
            this.maxTemperatureLbl.Text = "Max";
            // 
            // maxLbl
            // 
            this.maxLbl.AutoSize = true;
            this.maxLbl.BackColor = System.Drawing.Color.Transparent;
            this.maxLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxLbl.ForeColor = System.Drawing.Color.Olive;
            this.maxLbl.Location = new System.Drawing.Point(4, 35);
            this.maxLbl.Name = "maxLbl";
            this.maxLbl.Size = new System.Drawing.Size(62, 13);
            this.maxLbl.TabIndex = 4;
            this.maxLbl.Text = "Maximum:";
            // 
            // minLbl
            // 
            this.minLbl.AutoSize = true;
            this.minLbl.BackColor = System.Drawing.Color.Transparent;
            this.minLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minLbl.ForeColor = System.Drawing.Color.Olive;
            this.minLbl.Location = new System.Drawing.Point(4, 4);
            this.minLbl.Name = "minLbl";
            this.minLbl.Size = new System.Drawing.Size(59, 13);
            this.minLbl.TabIndex = 3;
            this.minLbl.Text = "Minimum:";
            // 
            // calculateBtn
            // 
            this.calculateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.calculateBtn.BackColor = System.Drawing.Color.Transparent;
            this.calculateBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calculateBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.calculateBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculateBtn.ForeColor = System.Drawing.Color.Black;
            this.calculateBtn.Location = new System.Drawing.Point(250, 410);
            this.calculateBtn.Name = "calculateBtn";
            this.calculateBtn.Size = new System.Drawing.Size(90, 27);
            this.calculateBtn.TabIndex = 8;
            this.calculateBtn.Text = "Calculate";
            this.calculateBtn.UseVisualStyleBackColor = false;
            this.calculateBtn.Click += new System.EventHandler(this.calculateBtn_Click);
            this.calculateBtn.MouseEnter += new System.EventHandler(this.calculateBtn_MouseEnter);
            this.calculateBtn.MouseLeave += new System.EventHandler(this.calculateBtn_MouseLeave);
            // 
            // includeBatteryCapacityCheckbox
            // 
            this.includeBatteryCapacityCheckbox.AutoSize = true;
            this.includeBatteryCapacityCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.includeBatteryCapacityCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.includeBatteryCapacityCheckbox.ForeColor = System.Drawing.Color.White;
            this.includeBatteryCapacityCheckbox.Location = new System.Drawing.Point(167, 150);
            this.includeBatteryCapacityCheckbox.Name = "includeBatteryCapacityCheckbox";
            this.includeBatteryCapacityCheckbox.Size = new System.Drawing.Size(141, 17);
            this.includeBatteryCapacityCheckbox.TabIndex = 5;
            this.includeBatteryCapacityCheckbox.Text = "Include Battery Capacity";
            this.includeBatteryCapacityCheckbox.UseVisualStyleBackColor = false;
            this.includeBatteryCapacityCheckbox.Click += new System.EventHandler(this.includeBatteryCapacityCheckbox_Click);
            // 
            // ampHoursLbl
            // 
            this.ampHoursLbl.AutoSize = true;
            this.ampHoursLbl.BackColor = System.Drawing.Color.Transparent;
            this.ampHoursLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ampHoursLbl.ForeColor = System.Drawing.Color.White;
            this.ampHoursLbl.Location = new System.Drawing.Point(228, 180);
            this.ampHoursLbl.Name = "ampHoursLbl";
            this.ampHoursLbl.Size = new System.Drawing.Size(65, 13);
            this.ampHoursLbl.TabIndex = 125;
            this.ampHoursLbl.Text = "(Amp Hours)";
            // 
            // batteryCapacityEdit
            // 
            this.batteryCapacityEdit.BackColor = System.Drawing.Color.White;
            this.batteryCapacityEdit.DecimalPlaces = 2;
            this.batteryCapacityEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batteryCapacityEdit.ForeColor = System.Drawing.Color.Maroon;
            this.batteryCapacityEdit.Location = new System.Drawing.Point(167, 173);
            this.batteryCapacityEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.batteryCapacityEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.batteryCapacityEdit.Name = "batteryCapacityEdit";
            this.batteryCapacityEdit.Size = new System.Drawing.Size(55, 20);
            this.batteryCapacityEdit.TabIndex = 6;
            this.batteryCapacityEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.batteryCapacityEdit.Click += new System.EventHandler(this.batteryCapacityEdit_Click);
            // 
            // temperatureGroupBox
            // 
            this.temperatureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.temperatureGroupBox.Controls.Add(this.temperatureUnitsComboBox);
            this.temperatureGroupBox.Controls.Add(this.temperatureUnitsLbl);
            this.temperatureGroupBox.Controls.Add(this.jobTemperatureEdit);
            this.temperatureGroupBox.ForeColor = System.Drawing.Color.White;
            this.temperatureGroupBox.Location = new System.Drawing.Point(15, 52);
            this.temperatureGroupBox.Name = "temperatureGroupBox";
            this.temperatureGroupBox.Size = new System.Drawing.Size(142, 141);
            this.temperatureGroupBox.TabIndex = 2;
            this.temperatureGroupBox.TabStop = false;
            this.temperatureGroupBox.Text = "Temperature";
            // 
            // temperatureUnitsComboBox
            // 
            this.temperatureUnitsComboBox.BackColor = System.Drawing.Color.White;
            this.temperatureUnitsComboBox.ForeColor = System.Drawing.Color.Maroon;
            this.temperatureUnitsComboBox.FormattingEnabled = true;
            this.temperatureUnitsComboBox.Items.AddRange(new object[] {
            "Celsius",
            "Fahrenheit",
            "Kelvin"});
            this.temperatureUnitsComboBox.Location = new System.Drawing.Point(15, 58);
            this.temperatureUnitsComboBox.Name = "temperatureUnitsComboBox";
            this.temperatureUnitsComboBox.Size = new System.Drawing.Size(110, 21);
            this.temperatureUnitsComboBox.TabIndex = 1;
            this.temperatureUnitsComboBox.SelectedIndexChanged += new System.EventHandler(this.temperatureUnitsComboBox_SelectedIndexChanged);
            // 
            // temperatureUnitsLbl
            // 
            this.temperatureUnitsLbl.AutoSize = true;
            this.temperatureUnitsLbl.Location = new System.Drawing.Point(12, 42);
            this.temperatureUnitsLbl.Name = "temperatureUnitsLbl";
            this.temperatureUnitsLbl.Size = new System.Drawing.Size(34, 13);
            this.temperatureUnitsLbl.TabIndex = 122;
            this.temperatureUnitsLbl.Text = "Units:";
            // 
            // jobTemperatureEdit
            // 
            this.jobTemperatureEdit.BackColor = System.Drawing.Color.White;
            this.jobTemperatureEdit.DecimalPlaces = 2;
            this.jobTemperatureEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobTemperatureEdit.ForeColor = System.Drawing.Color.Maroon;
            this.jobTemperatureEdit.Location = new System.Drawing.Point(15, 19);
            this.jobTemperatureEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.jobTemperatureEdit.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.jobTemperatureEdit.Name = "jobTemperatureEdit";
            this.jobTemperatureEdit.Size = new System.Drawing.Size(65, 20);
            this.jobTemperatureEdit.TabIndex = 0;
            // 
            // programLbl
            // 
            this.programLbl.AutoSize = true;
            this.programLbl.BackColor = System.Drawing.Color.Transparent;
            this.programLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programLbl.ForeColor = System.Drawing.Color.White;
            this.programLbl.Location = new System.Drawing.Point(12, 196);
            this.programLbl.Name = "programLbl";
            this.programLbl.Size = new System.Drawing.Size(82, 13);
            this.programLbl.TabIndex = 133;
            this.programLbl.Text = "Tool Program";
            // 
            // useConnectedToolCheckBox
            // 
            this.useConnectedToolCheckBox.AutoSize = true;
            this.useConnectedToolCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.useConnectedToolCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.useConnectedToolCheckBox.ForeColor = System.Drawing.Color.White;
            this.useConnectedToolCheckBox.Location = new System.Drawing.Point(167, 29);
            this.useConnectedToolCheckBox.Name = "useConnectedToolCheckBox";
            this.useConnectedToolCheckBox.Size = new System.Drawing.Size(124, 17);
            this.useConnectedToolCheckBox.TabIndex = 1;
            this.useConnectedToolCheckBox.Text = "Use Connected Tool";
            this.useConnectedToolCheckBox.UseVisualStyleBackColor = false;
            this.useConnectedToolCheckBox.Click += new System.EventHandler(this.useConnectedToolCheckBox_Click);
            // 
            // serialNumberPanel
            // 
            this.serialNumberPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberPanel.BackColor = System.Drawing.Color.Black;
            this.serialNumberPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("serialNumberPanel.BackgroundImage")));
            this.serialNumberPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.serialNumberPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serialNumberPanel.Controls.Add(this.intervalDurationLbl);
            this.serialNumberPanel.Controls.Add(this.samplesLbl);
            this.serialNumberPanel.Location = new System.Drawing.Point(15, 391);
            this.serialNumberPanel.Name = "serialNumberPanel";
            this.serialNumberPanel.Size = new System.Drawing.Size(229, 46);
            this.serialNumberPanel.TabIndex = 144;
            // 
            // intervalDurationLbl
            // 
            this.intervalDurationLbl.AutoSize = true;
            this.intervalDurationLbl.BackColor = System.Drawing.Color.Transparent;
            this.intervalDurationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalDurationLbl.ForeColor = System.Drawing.Color.Yellow;
            this.intervalDurationLbl.Location = new System.Drawing.Point(4, 4);
            this.intervalDurationLbl.Name = "intervalDurationLbl";
            this.intervalDurationLbl.Size = new System.Drawing.Size(40, 13);
            this.intervalDurationLbl.TabIndex = 140;
            this.intervalDurationLbl.Text = "Hours";
            // 
            // samplesLbl
            // 
            this.samplesLbl.AutoSize = true;
            this.samplesLbl.BackColor = System.Drawing.Color.Transparent;
            this.samplesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.samplesLbl.ForeColor = System.Drawing.Color.Yellow;
            this.samplesLbl.Location = new System.Drawing.Point(4, 25);
            this.samplesLbl.Name = "samplesLbl";
            this.samplesLbl.Size = new System.Drawing.Size(54, 13);
            this.samplesLbl.TabIndex = 141;
            this.samplesLbl.Text = "Samples";
            // 
            // summaryLbl
            // 
            this.summaryLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.summaryLbl.AutoSize = true;
            this.summaryLbl.BackColor = System.Drawing.Color.Transparent;
            this.summaryLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryLbl.ForeColor = System.Drawing.Color.White;
            this.summaryLbl.Location = new System.Drawing.Point(12, 375);
            this.summaryLbl.Name = "summaryLbl";
            this.summaryLbl.Size = new System.Drawing.Size(46, 13);
            this.summaryLbl.TabIndex = 143;
            this.summaryLbl.Text = "Totals:";
            // 
            // programStepsDataGrid
            // 
            this.programStepsDataGrid.AllowUserToAddRows = false;
            this.programStepsDataGrid.AllowUserToDeleteRows = false;
            this.programStepsDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programStepsDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.programStepsDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.programStepsDataGrid.BackgroundColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.programStepsDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.programStepsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.programStepsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.intervalNumberColumn,
            this.sampleRateColumn,
            this.intervalDurationColumn,
            this.totalSamplesColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.programStepsDataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.programStepsDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.programStepsDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.programStepsDataGrid.Location = new System.Drawing.Point(15, 212);
            this.programStepsDataGrid.MultiSelect = false;
            this.programStepsDataGrid.Name = "programStepsDataGrid";
            this.programStepsDataGrid.RowHeadersVisible = false;
            this.programStepsDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programStepsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.programStepsDataGrid.Size = new System.Drawing.Size(325, 160);
            this.programStepsDataGrid.TabIndex = 145;
            this.programStepsDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.programStepsDataGrid_CellEndEdit);
            this.programStepsDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.programStepsDataGrid_EditingControlShowing);
            // 
            // intervalNumberColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.intervalNumberColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.intervalNumberColumn.Frozen = true;
            this.intervalNumberColumn.HeaderText = "Interval Number";
            this.intervalNumberColumn.Name = "intervalNumberColumn";
            this.intervalNumberColumn.ReadOnly = true;
            this.intervalNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.intervalNumberColumn.Width = 50;
            // 
            // sampleRateColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sampleRateColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.sampleRateColumn.HeaderText = "Sample Rate";
            this.sampleRateColumn.Name = "sampleRateColumn";
            this.sampleRateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sampleRateColumn.Width = 85;
            // 
            // intervalDurationColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.intervalDurationColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.intervalDurationColumn.HeaderText = "Interval Duration";
            this.intervalDurationColumn.Name = "intervalDurationColumn";
            this.intervalDurationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.intervalDurationColumn.Width = 85;
            // 
            // totalSamplesColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.totalSamplesColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.totalSamplesColumn.HeaderText = "Total Samples";
            this.totalSamplesColumn.Name = "totalSamplesColumn";
            this.totalSamplesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.totalSamplesColumn.Width = 85;
            // 
            // batteryCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(354, 556);
            this.Controls.Add(this.programStepsDataGrid);
            this.Controls.Add(this.serialNumberPanel);
            this.Controls.Add(this.summaryLbl);
            this.Controls.Add(this.useConnectedToolCheckBox);
            this.Controls.Add(this.programLbl);
            this.Controls.Add(this.temperatureGroupBox);
            this.Controls.Add(this.calculateBtn);
            this.Controls.Add(this.temperatureRatingLbl);
            this.Controls.Add(this.panelBatteryCalculation);
            this.Controls.Add(this.minMaxTemperaturePanel);
            this.Controls.Add(this.includeBatteryCapacityCheckbox);
            this.Controls.Add(this.ampHoursLbl);
            this.Controls.Add(this.batteryCapacityEdit);
            this.Controls.Add(this.toolTypeLbl);
            this.Controls.Add(this.toolTypeComboBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(370, 590);
            this.Name = "batteryCalculatorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "batteryCalculatorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.batteryCalculatorForm_FormClosing);
            this.panelBatteryCalculation.ResumeLayout(false);
            this.panelBatteryCalculation.PerformLayout();
            this.minMaxTemperaturePanel.ResumeLayout(false);
            this.minMaxTemperaturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryCapacityEdit)).EndInit();
            this.temperatureGroupBox.ResumeLayout(false);
            this.temperatureGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobTemperatureEdit)).EndInit();
            this.serialNumberPanel.ResumeLayout(false);
            this.serialNumberPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programStepsDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
