/*
 * Shows one job's recorded pressure and temperature samples as two line series on a chart window
 * owned by the main form. The constructor applies localized text, theme, fonts and chart styling,
 * then restores saved window geometry and control states. updateGraph is the main path: it clears
 * both series, thins the samples through dataReducer, plots them with drawGraph while collecting
 * minimum and maximum values, sets the Y ranges in updateAxis and fills the read-out boxes.
 * averagedJobData holds the plotted list, and mouse clicks or arrow keys move xAxisIndex through
 * it to drive a dashed strip-line cursor and the point boxes. Window size, position, combo
 * selections and check boxes are read from application settings on open and written back on close.
 */
namespace Gateway
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    /// <summary>
    /// Chart window for a single job; the main form creates it, sets itself as Owner and is
    /// notified through closeJobGraphForm when it closes. Nothing is plotted until updateGraph
    /// runs, and averagedJobData stays null until then.
    /// </summary>
    public class jobGraphForm : Form
    {
        #region Fields

        /// <summary>
        /// Public copy of the shown job's index, -1 until the constructor copies it from the job
        /// and kept in step with myJob by refreshJobGraph.
        /// </summary>
        public Int32 jobIndex = -1;
        /// <summary>
        /// Index into averagedJobData of the selected point. It starts at 0, is changed by chart
        /// clicks and the Left/Right keys, and is reused by updateGraph so the selection survives a
        /// replot; updateDataPoint and updateCursorPosition ignore it when it falls outside the
        /// current list.
        /// </summary>
        private Int32 xAxisIndex = 0;
        /// <summary>
        /// Target number of plotted samples; the constructor derives dataPointLimit from it and
        /// updateGraph compares the reduced count against it.
        /// </summary>
        private const Int32 maximumNumberOfDataPoints = 1000;
        /// <summary>
        /// Threshold handed to dataReducer: job sample lists longer than this are averaged into
        /// buckets, shorter ones are plotted as they are.
        /// </summary>
        private Int32 dataPointLimit = 0;
        private String serialNumber = "";
        private mainForm mainFormInstance = null;
        private job myJob = null;
        private IContainer components = null;
        /// <summary>
        /// The exact list last plotted, in ascending time order when it came from dataReducer.
        /// Click, key and cursor code index into it, so they rely on updateGraph having run at
        /// least once.
        /// </summary>
        private List<sample> averagedJobData = null;
        /// <summary>
        /// The four extremes below are reset by drawGraph to Double.MaxValue for minimums and
        /// Double.MinValue for maximums; a value still at that start value after plotting means no
        /// sample was counted, which updateGraph and updateAxis treat as empty.
        /// </summary>
        private Double minimumPressure = 0;
        private Double minimumTemperature = 0;
        private Double maximumPressure = 0;
        private Double maximumTemperature = 0;
        private Label dataLbl;
        private ComboBox graphDataComboBox;
        private GroupBox graphControlGroupBox;
        private CheckBox zoomCheckBox;
        private Label timeFormatLbl;
        private ComboBox timeFormatComboBox;
        private TextBox maximumTemperatureTextBox;
        private TextBox minimumTemperatureTextBox;
        private TextBox maximumPressureTextBox;
        private TextBox minimumPressureTextBox;
        private Label maximumTemperatureLbl;
        private Label maximumPressureLbl;
        private Label minimumTemperatureLbl;
        private Label minimumPressureLbl;
        private GroupBox pressureGroupBox;
        private GroupBox temperatureGroupBox;
        private CheckBox enableCrosshairsCheckBox;
        private GroupBox pointGroupBox;
        private Label timelbl;
        private TextBox timeTextBox;
        private Label temperatureLbl;
        private Label pressureLbl;
        private TextBox pressureTextBox;
        private TextBox temperatureTextBox;
        private Chart dataChart;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainFormInstance"></param>
        /// <param name="myJob"></param>
        /// <param name="serialNumber"></param>
        public jobGraphForm(mainForm mainFormInstance, job myJob, String serialNumber)
        {
            // Initialize the form.
            this.InitializeComponent();

            // assign properties.
            this.mainFormInstance = mainFormInstance;
            // The job is kept by reference, so later calls read its samples and jobStartTime as
            // they are at that moment. The steps below must stay in this order: language text
            // fills the combo boxes, initialize styles the chart while both combos still have no
            // selection, and only then getSettings restores the saved selections.
            this.myJob = myJob;
            this.serialNumber = serialNumber;
            this.jobIndex = myJob.jobIndex;
            // Owning the form ties its minimize and z-order to the main form, in the usual
            // WinForms way.
            this.Owner = mainFormInstance;

            // Apply language text.
            this.applyLanguageText();

            // Initialize the form.
            this.initialize();

            // Get the saved settings.
            this.getSettings();

            // Get the number of points for the reduction.
            Double reductionFactor = (Double)myJob.samples.Count / (Double)maximumNumberOfDataPoints;
            // Count / (Count / 1000) rounds back to 1000 for any non-empty job: 25,000 samples
            // give reductionFactor = 25 and a limit of 1000.
            this.dataPointLimit = (myJob.samples.Count == 0) ? maximumNumberOfDataPoints : Convert.ToInt16(Math.Round(myJob.samples.Count / reductionFactor));
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Method that applies the language text.
        /// </summary>
        public void applyLanguageText()
        {
            // Clearing a combo box's Items resets its SelectedIndex, so both selections are read
            // first and put back once the localized items are re-added in the same order.
            Int32 graphDataComboBoxSelectedIndex = this.getGraphDataComboBoxSelectedIndex();
            Int32 timeFormatComboBoxSelectedIndex = this.getTimeFormatComboBoxSelectedIndex();

            // Job numbers are shown one-based: jobIndex 0 gives the title "Job 1" in the current
            // language.
            this.Text = languageResource.str_Job + " " + Convert.ToString(this.myJob.jobIndex + 1);

            // Item order is relied on across the form: index 0 means raw counts and index 1 means
            // converted real values, in every branch that tests getGraphDataComboBoxSelectedIndex.
            this.graphDataComboBox.Items.Clear();
            {
                this.graphDataComboBox.Items.Add(languageResource.str_Raw);
                this.graphDataComboBox.Items.Add(languageResource.str_Real);
            }

            // Index 0 is elapsed time plotted in hours and index 1 is wall-clock time from
            // jobStartTime; drawGraph, updateAxis, the cursor and the click handler all branch on
            // these two values.
            this.timeFormatComboBox.Items.Clear();
            {
                this.timeFormatComboBox.Items.Add(languageResource.str_ElaspsedTime);
                this.timeFormatComboBox.Items.Add(languageResource.str_RealTime);
            }

            // Restoring -1 is allowed and simply leaves the box with no selection, which is the
            // state on first construction before getSettings runs.
            this.setGraphDataComboBoxSelectedIndex(graphDataComboBoxSelectedIndex);
            this.setTimeFormatComboBoxSelectedIndex(timeFormatComboBoxSelectedIndex);
            this.graphControlGroupBox.Text = languageResource.str_GraphControl;
            this.pressureGroupBox.Text = languageResource.str_Pressure;
            this.temperatureGroupBox.Text = languageResource.str_Temperature;
            this.zoomCheckBox.Text = languageResource.str_BestFit;
            this.enableCrosshairsCheckBox.Text = languageResource.str_EnableCrosshairs;
            this.pointGroupBox.Text = languageResource.str_Point;
            this.timelbl.Text = languageResource.str_Time;
            this.pressureLbl.Text = languageResource.str_Pressure;
            this.temperatureLbl.Text = languageResource.str_Temperature;
            this.dataLbl.Text = languageResource.str_Data + ":";
            this.timeFormatLbl.Text = languageResource.str_TimeFormat + ":";
            this.dataLbl.Text = languageResource.str_Data + ":";
            this.minimumPressureLbl.Text = languageResource.str_Minimum + ":";
            this.minimumTemperatureLbl.Text = languageResource.str_Minimum + ":";
            this.maximumPressureLbl.Text = languageResource.str_Maximum + ":";
            this.maximumTemperatureLbl.Text = languageResource.str_Maximum + ":";
        }

        /// <summary>
        /// Method that applies the theme to the form.
        /// </summary>
        public void applyTheme()
        {
            // Colors and the background image come from the main form's current theme; editable
            // point boxes use TextBoxInputColor while the min/max boxes use the read-only output
            // color. Calling it again re-applies a changed theme.
            this.BackgroundImage = this.mainFormInstance.SamplingGraphFormBackground;
            this.timelbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.pressureLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.temperatureLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.dataLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.graphDataComboBox.ForeColor = this.mainFormInstance.DebugNumericUpDownColor;
            this.timeFormatComboBox.ForeColor = this.mainFormInstance.DebugNumericUpDownColor;
            this.graphControlGroupBox.ForeColor = this.mainFormInstance.LabelTextColor;
            this.pointGroupBox.ForeColor = this.mainFormInstance.LabelTextColor;
            this.pressureGroupBox.ForeColor = this.mainFormInstance.LabelTextColor;
            this.temperatureGroupBox.ForeColor = this.mainFormInstance.LabelTextColor;
            this.zoomCheckBox.ForeColor = this.mainFormInstance.LabelTextColor;
            this.timeFormatLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.minimumPressureLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.minimumTemperatureLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.maximumPressureLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.maximumTemperatureLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.timeTextBox.ForeColor = this.mainFormInstance.TextBoxInputColor;
            this.pressureTextBox.ForeColor = this.mainFormInstance.TextBoxInputColor;
            this.temperatureTextBox.ForeColor = this.mainFormInstance.TextBoxInputColor;
            this.minimumPressureTextBox.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.minimumTemperatureTextBox.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.maximumPressureTextBox.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.maximumTemperatureTextBox.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
        }

        /// <summary>
        /// Method that applies the font to the form.
        /// </summary>
        public void applyFont()
        {
            // Every value box and both combo boxes take the main form's LabelFont, so a font
            // change there is picked up by calling this again.
            this.timeTextBox.Font = this.mainFormInstance.LabelFont;
            this.pressureTextBox.Font = this.mainFormInstance.LabelFont;
            this.temperatureTextBox.Font = this.mainFormInstance.LabelFont;
            this.minimumPressureTextBox.Font = this.mainFormInstance.LabelFont;
            this.maximumPressureTextBox.Font = this.mainFormInstance.LabelFont;
            this.minimumTemperatureTextBox.Font = this.mainFormInstance.LabelFont;
            this.maximumTemperatureTextBox.Font = this.mainFormInstance.LabelFont;
            this.graphDataComboBox.Font = this.mainFormInstance.LabelFont;
            this.timeFormatComboBox.Font = this.mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Method that initializes the form.
        /// </summary>
        public void initialize()
        {
            // Apply the theme and font.
            this.applyTheme();
            // Runs after the language text so the chart series can be named from languageResource
            // strings; initializeChart clears the chart first, so calling initialize again
            // rebuilds it.
            this.applyFont();

            // Initialize the chart.
            this.initializeChart();

            // Clear all of the textboxes.
            this.timeTextBox.Clear();
            // Clearing removes the designer placeholder text such as "Min Pressure" so empty boxes
            // show until updateGraph fills them.
            this.pressureTextBox.Clear();
            this.temperatureTextBox.Clear();
            this.minimumPressureTextBox.Clear();
            this.minimumTemperatureTextBox.Clear();
            this.maximumPressureTextBox.Clear();
            this.maximumTemperatureTextBox.Clear();

            // Disable the controls to prevent the user from changing things.
            if (this.mainFormInstance.ControlsDisabled == true)
            {
                // When the main form has locked its controls, all graph controls here are
                // disabled, including the data combo box.
                disableControls();
            }
            else
            {
                // enableControls only enables anything when a memory device is connected, so this
                // branch can still leave the controls in their current state.
                enableControls();
            }

            // Applies the raw-data permission last so it wins over the enable/disable step above;
            // on the enable path it has already run once inside enableControls.
            setUserLevelControls();
        }

        /// <summary>
        /// Method that initalizes the chart information in the chartArea.
        /// </summary>
        private void initializeChart()
        {
            // Clear the chart
            this.dataChart.Series.Clear();
            // Series and legends are cleared first so a repeated call does not throw on duplicate
            // names or stack extra legends.
            this.dataChart.Legends.Clear();

            // Initialize the Legend
            this.dataChart.Legends.Add(new Legend("Legend"));
            // The legend is looked up by the name "Legend" here and below; the series are bound to
            // it by the same string, without which their lines would not appear in the legend.
            this.dataChart.Legends["Legend"].Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            this.dataChart.Legends["Legend"].Docking = Docking.Top;
            this.dataChart.Legends["Legend"].BackColor = Color.White;
            this.dataChart.Legends["Legend"].BackColor = Color.LightCyan;
            this.dataChart.Legends["Legend"].BackGradientStyle = GradientStyle.TopBottom;
            this.dataChart.Legends["Legend"].BorderWidth = 1;
            this.dataChart.Legends["Legend"].BorderDashStyle = ChartDashStyle.Solid;
            this.dataChart.Legends["Legend"].BorderColor = Color.Black;
            this.dataChart.Legends["Legend"].ShadowOffset = 3;

            // Set the title.
            this.dataChart.Titles[0].Text = this.serialNumber + " " + languageResource.str_SamplingChartTitle;

            // Add the series.
            this.dataChart.Series.Add(languageResource.str_Pressure);
            // Series are named with the current localized strings, and every later lookup uses
            // languageResource.str_Pressure and str_Temperature, so those lookups depend on the
            // strings matching the ones used when the series were added.
            this.dataChart.Series.Add(languageResource.str_Temperature);

            // Set the axis titles and text color.
            this.dataChart.ChartAreas[0].AxisY.TitleForeColor = Color.Navy;
            // Pressure goes on the primary Y axis and temperature on the secondary Y2 axis, so the
            // axis title colors follow the series colors set below.
            this.dataChart.ChartAreas[0].AxisY2.TitleForeColor = Color.Maroon;

            // Set the axis styles for width and thickness
            this.dataChart.ChartAreas[0].AxisY.LineDashStyle = ChartDashStyle.Solid;
            this.dataChart.ChartAreas[0].AxisY2.LineDashStyle = ChartDashStyle.Solid;
            this.dataChart.ChartAreas[0].AxisY.LineWidth = 2;
            this.dataChart.ChartAreas[0].AxisY2.LineWidth = 2;
            // During construction no item is selected yet, so neither branch runs and the titles
            // are set later by updateGraph.
            if (this.getGraphDataComboBoxSelectedIndex() == 0)
            {
                // Raw titles are shown only when the main form allows raw data; otherwise the
                // titles are left as they are.
                if (this.mainFormInstance.EnableRawData == true)
                {
                    this.dataChart.ChartAreas[0].AxisY.Title = languageResource.str_RawPressure;
                    this.dataChart.ChartAreas[0].AxisY2.Title = languageResource.str_RawTemperature;
                }
            }
            else if (this.getGraphDataComboBoxSelectedIndex() == 1)
            {
                this.dataChart.ChartAreas[0].AxisY.Title = languageResource.str_Pressure + " (" + this.mainFormInstance.PressureUnits + ")";
                this.dataChart.ChartAreas[0].AxisY2.Title = languageResource.str_Temperature + " (" + this.mainFormInstance.TemperatureUnits + ")";
            }
            // FastLine draws plain connected lines without per-point markers, which keeps redraw
            // time low for up to the reduced point count.
            this.dataChart.Series[languageResource.str_Pressure].ChartType = SeriesChartType.FastLine;
            this.dataChart.Series[languageResource.str_Temperature].ChartType = SeriesChartType.FastLine;
            this.dataChart.Series[languageResource.str_Pressure].BorderWidth = 1;
            this.dataChart.Series[languageResource.str_Temperature].BorderWidth = 1;
            this.dataChart.Series[languageResource.str_Pressure].ShadowOffset = 0;
            this.dataChart.Series[languageResource.str_Temperature].ShadowOffset = 0;
            this.dataChart.Series[languageResource.str_Pressure].Color = Color.RoyalBlue;
            this.dataChart.Series[languageResource.str_Temperature].Color = Color.Firebrick;
            this.dataChart.Series[languageResource.str_Pressure].XValueType = ChartValueType.Auto;
            this.dataChart.Series[languageResource.str_Temperature].XValueType = ChartValueType.Auto;

            // Clear the data points.
            this.dataChart.Series[languageResource.str_Pressure].Points.Dispose();
            this.dataChart.Series[languageResource.str_Temperature].Points.Dispose();

            // Assign the series to a legend else it won't show the lines in the legend.
            this.dataChart.Series[languageResource.str_Pressure].Legend = "Legend";
            // Without this binding the series lines would not show in the legend created above.
            this.dataChart.Series[languageResource.str_Temperature].Legend = "Legend";
            this.dataChart.Series[languageResource.str_Pressure].IsVisibleInLegend = true;
            this.dataChart.Series[languageResource.str_Temperature].IsVisibleInLegend = true;
            this.dataChart.Series[languageResource.str_Pressure].YAxisType = AxisType.Primary;
            // Temperature is drawn against Y2, the right-hand axis, so both quantities keep their
            // own scale and the Minimum and Maximum set in updateAxis apply per axis.
            this.dataChart.Series[languageResource.str_Temperature].YAxisType = AxisType.Secondary;

            // Set the cursor style.
            if (Gateway.Properties.Settings.Default.settings_JobChartEnableCrosshairs == true)
            {
                // The saved crosshair setting decides at start-up whether the chart's cursor lines
                // are drawn; width 1 shows them and width 0 hides them, the same rule
                // enableCrosshairsCheckBox_Click applies later.
                this.dataChart.ChartAreas[0].CursorY.LineWidth = 1;
                this.dataChart.ChartAreas[0].CursorX.LineWidth = 1;
            }
            else
            {
                this.dataChart.ChartAreas[0].CursorY.LineWidth = 0;
                this.dataChart.ChartAreas[0].CursorX.LineWidth = 0;
            }
        }

        /// <summary>
        /// Method that gets the settings from the configuration file.
        /// </summary>
        public void getSettings()
        {
            // get the form locations
            if ((Gateway.Properties.Settings.Default.settings_jobGraphFormWidth >= this.MinimumSize.Width) && (Gateway.Properties.Settings.Default.settings_jobGraphFormHeight >= this.MinimumSize.Height) && (Gateway.Properties.Settings.Default.settings_jobGraphFormWidth < SystemInformation.VirtualScreen.Width) && (Gateway.Properties.Settings.Default.settings_jobGraphFormHeight < SystemInformation.VirtualScreen.Height))
            {
                // A saved size is used only when it is at least MinimumSize and smaller than the
                // virtual screen; otherwise the form falls back to MinimumSize. For example a
                // saved width of 300 is below the 665 minimum and gives 665 by 440.
                this.Width = Gateway.Properties.Settings.Default.settings_jobGraphFormWidth;
                this.Height = Gateway.Properties.Settings.Default.settings_jobGraphFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }
            // Size is set before this test because it uses the new Width: the window may hang off
            // the left edge as long as its right edge is on screen, so Left -500 with Width 665 is
            // accepted, but a negative Top is not.
            if (((Gateway.Properties.Settings.Default.settings_jobGraphFormLeft + this.Width) >= 0) && (Gateway.Properties.Settings.Default.settings_jobGraphFormTop >= 0) && (Gateway.Properties.Settings.Default.settings_jobGraphFormLeft < SystemInformation.VirtualScreen.Width) && (Gateway.Properties.Settings.Default.settings_jobGraphFormTop < SystemInformation.VirtualScreen.Height))
            {
                this.Left = Gateway.Properties.Settings.Default.settings_jobGraphFormLeft;
                this.Top = Gateway.Properties.Settings.Default.settings_jobGraphFormTop;
            }
            else
            {
                this.Left = 0;
                this.Top = 0;
            }

            // Get the drop down box indexes.
            try
            {
                // A negative saved index means no selection and is mapped to 0; an index past the
                // item count makes the SelectedIndex setter throw, and the catch also falls back
                // to 0.
                if (Gateway.Properties.Settings.Default.settings_jobGraphDataSelectionIndex < 0)
                {
                    this.setGraphDataComboBoxSelectedIndex(0);
                }
                else
                {
                    this.setGraphDataComboBoxSelectedIndex(Gateway.Properties.Settings.Default.settings_jobGraphDataSelectionIndex);
                }
            }
            catch
            {
                this.setGraphDataComboBoxSelectedIndex(0);
            }
            try
            {
                // Same rule as the data selection: negative or unusable saved indexes become 0,
                // elapsed hours.
                if (Gateway.Properties.Settings.Default.settings_jobGraphTimeFormatSelectionIndex < 0)
                {
                    this.setTimeFormatComboBoxSelectedIndex(0);
                }
                else
                {
                    this.setTimeFormatComboBoxSelectedIndex(Gateway.Properties.Settings.Default.settings_jobGraphTimeFormatSelectionIndex);
                }
            }
            catch
            {
                this.setTimeFormatComboBoxSelectedIndex(0);
            }

            // Get the check box state.
            this.setZoomCheckBoxCheckedState(Gateway.Properties.Settings.Default.settings_JobChartZoom);

            // Get the checkbox state.
            this.setEnableCrosshairsCheckBoxCheckedState(Gateway.Properties.Settings.Default.settings_JobChartEnableCrosshairs);
        }

        /// <summary>
        /// Method that saves the settings in the configuration file.
        /// </summary>
        private void saveSettings()
        {
            // Mirrors the checks in getSettings: an unusable size is stored as MinimumSize and an
            // unusable position as the screen origin, so the next load always finds values that
            // pass. Any exception inside is swallowed so the closing handler still reaches
            // closeJobGraphForm.
            try
            {
                // Save the form locations.
                if ((this.Width >= this.MinimumSize.Width) && (this.Height >= this.MinimumSize.Height) && (this.Width < SystemInformation.VirtualScreen.Width) && (this.Height < SystemInformation.VirtualScreen.Height))
                {
                    Gateway.Properties.Settings.Default.settings_jobGraphFormWidth = this.Width;
                    Gateway.Properties.Settings.Default.settings_jobGraphFormHeight = this.Height;
                }
                else
                {
                    Gateway.Properties.Settings.Default.settings_jobGraphFormWidth = this.MinimumSize.Width;
                    Gateway.Properties.Settings.Default.settings_jobGraphFormHeight = this.MinimumSize.Height;
                }
                if (((this.Left + this.Width) >= 0) && (this.Top >= 0) && (this.Left < SystemInformation.VirtualScreen.Width) && (this.Top < SystemInformation.VirtualScreen.Height))
                {
                    Gateway.Properties.Settings.Default.settings_jobGraphFormLeft = this.Left;
                    Gateway.Properties.Settings.Default.settings_jobGraphFormTop = this.Top;
                }
                else
                {
                    Gateway.Properties.Settings.Default.settings_jobGraphFormLeft = 0;
                    Gateway.Properties.Settings.Default.settings_jobGraphFormTop = 0;
                }
                // Save the graph drop down indexes.
                Gateway.Properties.Settings.Default.settings_jobGraphDataSelectionIndex = this.getGraphDataComboBoxSelectedIndex();
                Gateway.Properties.Settings.Default.settings_jobGraphTimeFormatSelectionIndex = this.getTimeFormatComboBoxSelectedIndex();

                // Save the check box state.
                Gateway.Properties.Settings.Default.settings_JobChartZoom = this.getZoomCheckBoxCheckedState();

                // Save the checkbox state.
                Gateway.Properties.Settings.Default.settings_JobChartEnableCrosshairs = this.getEnableCrosshairsCheckBoxCheckedState();

                // Settings are written to storage only here and in setUserLevelControls;
                // assignments before this call live in memory until it runs.
                Gateway.Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method that refreshes the form.
        /// </summary>
        /// <param name="myJob"></param>
        public void refreshJobGraph(job myJob)
        {
            // Only swaps the job reference, index and title; the chart keeps showing the previous
            // data until updateGraph is called, and dataPointLimit keeps the value computed in the
            // constructor.
            this.Text = languageResource.str_Job + " " + Convert.ToString(myJob.jobIndex + 1);
            this.myJob = myJob;
            this.jobIndex = myJob.jobIndex;
        }

        /// <summary>
        /// Method that  disables the controls on the form.
        /// </summary>
        public void disableControls()
        {
            // Disables every graph control, including the data combo box, whose re-enabling is
            // left to setUserLevelControls.
            this.setDataLabelEnabledState(false);
            this.setTimeFormatLabelEnabledState(false);
            this.setGraphDataComboBoxEnabledState(false);
            this.setTimeFormatComboBoxEnabledState(false);
            this.setZoomCheckBoxEnabledState(false);
            this.setEnableCrosshairsCheckBoxEnabledState(false);
        }

        /// <summary>
        /// Method that enables the controls on the form.
        /// </summary>
        public void enableControls()
        {
            // Dependancies:
            //      This function only depends on the memory device flag and not the usb device flag.
            if (this.mainFormInstance.MemoryDeviceConnected == true && this.mainFormInstance.ControlsDisabled == false)
            {
                // Controls are enabled only when a memory device is connected and the main form
                // has not locked its controls; in any other case they keep whatever state they
                // had.
                this.setDataLabelEnabledState(true);
                this.setTimeFormatLabelEnabledState(true);
                this.setTimeFormatComboBoxEnabledState(true);
                this.setZoomCheckBoxEnabledState(true);
                this.setEnableCrosshairsCheckBoxEnabledState(true);
            }

            // The data combo box is left out above so the raw-data rule below decides it.
            setUserLevelControls();
        }

        /// <summary>
        /// Applies the raw-data permission while the communication thread is idle. With raw data
        /// allowed, the data combo box follows MemoryDeviceConnected; without it, the box is locked
        /// to Real and that choice is saved at once so the next window opens on Real. While
        /// communication is busy nothing changes.
        /// </summary>
        public void setUserLevelControls()
        {
            // Check to see if the comm thread is busy.
            if (this.mainFormInstance.CommunicationBusy == false)
            {
                if (this.mainFormInstance.EnableRawData == true)
                {
                    this.setGraphDataComboBoxEnabledState(this.mainFormInstance.MemoryDeviceConnected);
                }
                else
                {
                    this.setGraphDataComboBoxEnabledState(false);
                    this.setGraphDataComboBoxSelectedIndex(1);
                    try
                    {
                        // A failure to save is ignored; the selection still changes on screen.
                        Gateway.Properties.Settings.Default.settings_jobGraphDataSelectionIndex = this.getGraphDataComboBoxSelectedIndex();
                        Gateway.Properties.Settings.Default.Save();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Method that updates the graph.
        /// </summary>
        public void updateGraph()
        {
            // Disable the controls.
            this.disableControls();

            // Suspend the updates on the pressure and temperature serie points.
            this.dataChart.Series[languageResource.str_Pressure].Points.SuspendUpdates();
            // Suspending updates keeps the chart from repainting after every single point removal
            // below.
            this.dataChart.Series[languageResource.str_Temperature].Points.SuspendUpdates();

            // Clear the current data points.
            if (this.dataChart.Series[languageResource.str_Pressure].Points.Count == this.dataChart.Series[languageResource.str_Temperature].Points.Count)
            {
                // Points are removed from the end of each collection; when both series have the
                // same count they are removed in pairs, otherwise each series is emptied on its
                // own.
                while (this.dataChart.Series[languageResource.str_Pressure].Points.Count > 0)
                {
                    this.dataChart.Series[languageResource.str_Pressure].Points.RemoveAt(this.dataChart.Series[languageResource.str_Pressure].Points.Count - 1);
                    this.dataChart.Series[languageResource.str_Temperature].Points.RemoveAt(this.dataChart.Series[languageResource.str_Temperature].Points.Count - 1);
                }
            }
            else
            {
                while (this.dataChart.Series[languageResource.str_Pressure].Points.Count > 0)
                {
                    this.dataChart.Series[languageResource.str_Pressure].Points.RemoveAt(this.dataChart.Series[languageResource.str_Pressure].Points.Count - 1);
                }
                while (this.dataChart.Series[languageResource.str_Temperature].Points.Count > 0)
                {
                    this.dataChart.Series[languageResource.str_Temperature].Points.RemoveAt(this.dataChart.Series[languageResource.str_Temperature].Points.Count - 1);
                }
            }

            // Resume the updates on the pressure and temperature serie points.
            this.dataChart.Series[languageResource.str_Pressure].Points.ResumeUpdates();
            this.dataChart.Series[languageResource.str_Temperature].Points.ResumeUpdates();

            // Clear the data points.
            this.dataChart.Series[languageResource.str_Pressure].Points.Clear();
            // Both series are empty at this point, so plotting always starts from an empty chart.
            this.dataChart.Series[languageResource.str_Temperature].Points.Clear();

            // Depending upon the graph time type, set the x-axis accordingly.
            if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
            {
                // Elapsed mode labels the X axis in hours, matching drawGraph, which divides
                // seconds by 3600.
                this.dataChart.ChartAreas[0].AxisX.Title = languageResource.str_Time + " (" + languageResource.str_Hours + ")";
            }
            else if (this.getTimeFormatComboBoxSelectedIndex() == 1) // Date Time
            {
                // Real-time mode plots DateTime values, so the title names wall-clock time.
                this.dataChart.ChartAreas[0].AxisX.Title = languageResource.str_Time + " (" + languageResource.str_RealTime + ")";
            }
            // Depending upon the graph data type, set the y-axis accordingly.
            if (this.getGraphDataComboBoxSelectedIndex() == 0) // Raw data
            {
                // With raw data not allowed, nothing in this branch runs and the Y axes keep their
                // previous titles and formats.
                if (this.mainFormInstance.EnableRawData == true)
                {
                    this.dataChart.ChartAreas[0].AxisY.Title = languageResource.str_RawPressure;
                    this.dataChart.ChartAreas[0].AxisY2.Title = languageResource.str_RawTemperature;
                    // Raw values are whole counts, so axis labels use no decimals; real values
                    // below use two.
                    this.dataChart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:F0}";
                    this.dataChart.ChartAreas[0].AxisY2.LabelStyle.Format = "{0:F0}";
                }
            }
            else if (this.getGraphDataComboBoxSelectedIndex() == 1) // Real data
            {
                this.dataChart.ChartAreas[0].AxisY.Title = languageResource.str_Pressure + " (" + this.mainFormInstance.PressureUnits + ")";
                this.dataChart.ChartAreas[0].AxisY2.Title = languageResource.str_Temperature + " (" + this.mainFormInstance.TemperatureUnits + ")";
                this.dataChart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:F2}";
                this.dataChart.ChartAreas[0].AxisY2.LabelStyle.Format = "{0:F2}";
            }

            // Suspends repaint of the whole series collection while drawGraph adds every point,
            // then resumes once below.
            this.dataChart.Series.SuspendUpdates();
            this.dataChart.Series[languageResource.str_Pressure].Points.SuspendUpdates();
            this.dataChart.Series[languageResource.str_Temperature].Points.SuspendUpdates();

            this.averagedJobData = new List<sample>();
            // dataReducer returns the job's own sample list, not a copy, when it is within
            // dataPointLimit, so averagedJobData may refer to the same list as myJob.samples.
            this.averagedJobData = dataReducer(this.myJob.samples, dataPointLimit);
            if (averagedJobData.Count > maximumNumberOfDataPoints)
            {
                this.dataChart.Series[languageResource.str_Pressure].BorderWidth = 2;
                this.dataChart.Series[languageResource.str_Temperature].BorderWidth = 2;
            }
            else
            {
                this.dataChart.Series[languageResource.str_Pressure].BorderWidth = 2;
                this.dataChart.Series[languageResource.str_Temperature].BorderWidth = 2;
            }
            // Anti-aliasing is turned off above 100,000 plotted points to keep drawing fast;
            // 150,000 points draw without smoothing, 90,000 with it.
            if (averagedJobData.Count > 100000)
            {
                this.dataChart.AntiAliasing = AntiAliasingStyles.None;
            }
            else
            {
                this.dataChart.AntiAliasing = AntiAliasingStyles.All;
            }
            // drawGraph also sets the four minimum and maximum fields, which updateAxis and the
            // text boxes below read.
            this.drawGraph(this.averagedJobData);

            this.dataChart.Series[languageResource.str_Pressure].Points.ResumeUpdates();
            this.dataChart.Series[languageResource.str_Temperature].Points.ResumeUpdates();
            this.dataChart.Series.ResumeUpdates();

            // Must run after drawGraph because the Y-axis limits are computed from the extremes it
            // just found.
            updateAxis();

            // Update the min textboxes.
            if (this.minimumPressure == Double.MaxValue || this.minimumPressure == Double.MinValue)
            {
                // A minimum still at its start value means no sample was counted, for example raw
                // view with raw data not allowed or every real sample NaN, so the box is emptied.
                this.minimumPressureTextBox.Clear();
            }
            else
            {
                // In raw view without raw permission the box is not written and keeps its previous
                // text.
                if (this.getGraphDataComboBoxSelectedIndex() == 0)
                {
                    if (this.mainFormInstance.EnableRawData == true)
                    {
                        this.minimumPressureTextBox.Text = String.Format("{0:F0}", this.minimumPressure);
                    }
                }
                else
                {
                    // Real values use the main form's DecimalPlaces: with 3, the format becomes
                    // "{0:F3}" and 101.32541 shows as "101.325".
                    this.minimumPressureTextBox.Text = String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", this.minimumPressure);
                }
            }
            // Same rule as the minimum pressure box: cleared when no temperature was counted,
            // whole counts in raw view, DecimalPlaces in real view.
            if (this.minimumTemperature == Double.MaxValue || this.minimumTemperature == Double.MinValue)
            {
                this.minimumTemperatureTextBox.Clear();
            }
            else
            {
                if (this.getGraphDataComboBoxSelectedIndex() == 0)
                {
                    if (this.mainFormInstance.EnableRawData == true)
                    {
                        this.minimumTemperatureTextBox.Text = String.Format("{0:F0}", this.minimumTemperature);
                    }
                }
                else
                {
                    this.minimumTemperatureTextBox.Text = String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", this.minimumTemperature);
                }
            }

            // Update the max textboxes.
            if (this.maximumPressure == Double.MaxValue || this.maximumPressure == Double.MinValue)
            {
                // Same rule as the minimum boxes, checked against Double.MinValue, the maximum's
                // start value.
                this.maximumPressureTextBox.Clear();
            }
            else
            {
                if (this.getGraphDataComboBoxSelectedIndex() == 0)
                {
                    if (this.mainFormInstance.EnableRawData == true)
                    {
                        this.maximumPressureTextBox.Text = String.Format("{0:F0}", this.maximumPressure);
                    }
                }
                else
                {
                    this.maximumPressureTextBox.Text = String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", this.maximumPressure);
                }
            }
            // Cleared when no temperature was counted; otherwise formatted by the same raw or real
            // rule as the other three boxes.
            if (this.maximumTemperature == Double.MaxValue || this.maximumTemperature == Double.MinValue)
            {
                this.maximumTemperatureTextBox.Clear();
            }
            else
            {
                if (this.getGraphDataComboBoxSelectedIndex() == 0)
                {
                    if (this.mainFormInstance.EnableRawData == true)
                    {
                        this.maximumTemperatureTextBox.Text = String.Format("{0:F0}", this.maximumTemperature);
                    }
                }
                else
                {
                    this.maximumTemperatureTextBox.Text = String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", this.maximumTemperature);
                }
            }

            // Update the data point.
            this.updateDataPoint(this.xAxisIndex);

            // Update the cursors.
            this.updateCursorPosition(this.xAxisIndex);

            // Enable the controls.
            this.enableControls();
        }

        /// <summary>
        /// Method that reduces the data by averaging.
        /// Sample [Start, stop]
        /// Eg. avg. of samples (1, 2, 3, 4) would be 2.5
        /// </summary>
        /// <param name="jobData"> List of samples that need to be reduced.</param>
        /// <param name="maxDataSize"> Number of samples above which the data is reduced.</param>
        /// <returns> Returns a list of samples.</returns>
        private List<sample> dataReducer(List<sample> jobData, Int32 maxDataSize)
        {
            // Averages consecutive samples in buckets of skipValue + 1. Each finished bucket
            // contributes its average sample plus copies of the samples holding its lowest and
            // highest raw pressure and raw temperature, so peaks survive thinning; insertSample
            // drops any entry whose timestamp is already present. The result is then sorted by
            // time. Example: 2,500 samples with a limit of 1,000 give skipValue 2, buckets of 3
            // samples, and up to five entries per bucket.
            List<sample> reducedSamples = new List<sample>();
            sample tempSample;
            sample minPressureSample = null;
            sample maxPressureSample = null;
            sample minTemperatureSample = null;
            sample maxTemperatureSample = null;
            sample latestSampleBeforeSkipping = new sample(0);

            int i = 0;
            int skipValue = 0;
            int numberOfSamples = -1;

            UInt64 sumRawPressure = 0;
            UInt64 sumRawTemperature = 0;

            Double sumRealPressure = 0;
            Double sumRealTemperature = 0;
            Double tempTimeStamp = 0;

            UInt32 tempMinPressure = UInt32.MaxValue;
            UInt32 tempMaxPressure = 0;
            UInt32 tempMinTemperature = UInt32.MaxValue;
            UInt32 tempMaxTemperature = 0;

            // At or below the limit the input list itself is returned, unreduced and unsorted.
            if (jobData.Count > maxDataSize)
            {
                // Integer division: 2,500 / 1,000 gives 2 and 1,999 / 1,000 gives 1, so buckets
                // hold 3 or 2 samples.
                skipValue = jobData.Count / maxDataSize;
                while (i < jobData.Count)
                {
                    numberOfSamples++;
                    latestSampleBeforeSkipping = new sample(0);
                    latestSampleBeforeSkipping = jobData[i];
                    // Raw sums are accumulated in 64 bits, so adding many 32-bit readings does not
                    // overflow before the average is taken.
                    sumRawPressure = sumRawPressure + latestSampleBeforeSkipping.rawPressure;
                    sumRawTemperature = sumRawTemperature + latestSampleBeforeSkipping.rawTemperature;
                    sumRealPressure = sumRealPressure + latestSampleBeforeSkipping.realPressure;
                    sumRealTemperature = sumRealTemperature + latestSampleBeforeSkipping.realTemperature;
                    tempTimeStamp = tempTimeStamp + latestSampleBeforeSkipping.timeStamp_Seconds;

                    // Get the min and max pressures.
                    if (tempMinPressure > latestSampleBeforeSkipping.rawPressure)
                    {
                        // The strict comparison keeps the first sample on ties; the fields are
                        // copied into a new sample so the entry added to the reduced list is a
                        // separate object from the job's sample.
                        tempMinPressure = latestSampleBeforeSkipping.rawPressure;
                        minPressureSample = new sample(0);
                        minPressureSample.rawPressure = latestSampleBeforeSkipping.rawPressure;
                        minPressureSample.rawTemperature = latestSampleBeforeSkipping.rawTemperature;
                        minPressureSample.realPressure = latestSampleBeforeSkipping.realPressure;
                        minPressureSample.realTemperature = latestSampleBeforeSkipping.realTemperature;
                        minPressureSample.timeStamp_Seconds = latestSampleBeforeSkipping.timeStamp_Seconds;
                    }
                    if (tempMaxPressure < latestSampleBeforeSkipping.rawPressure)
                    {
                        tempMaxPressure = latestSampleBeforeSkipping.rawPressure;
                        maxPressureSample = new sample(0);
                        maxPressureSample.rawPressure = latestSampleBeforeSkipping.rawPressure;
                        maxPressureSample.rawTemperature = latestSampleBeforeSkipping.rawTemperature;
                        maxPressureSample.realPressure = latestSampleBeforeSkipping.realPressure;
                        maxPressureSample.realTemperature = latestSampleBeforeSkipping.realTemperature;
                        maxPressureSample.timeStamp_Seconds = latestSampleBeforeSkipping.timeStamp_Seconds;
                    }

                    // Get the min and max temperatures.
                    if (tempMinTemperature > latestSampleBeforeSkipping.rawTemperature)
                    {
                        tempMinTemperature = latestSampleBeforeSkipping.rawTemperature;
                        minTemperatureSample = new sample(0);
                        minTemperatureSample.rawPressure = latestSampleBeforeSkipping.rawPressure;
                        minTemperatureSample.rawTemperature = latestSampleBeforeSkipping.rawTemperature;
                        minTemperatureSample.realPressure = latestSampleBeforeSkipping.realPressure;
                        minTemperatureSample.realTemperature = latestSampleBeforeSkipping.realTemperature;
                        minTemperatureSample.timeStamp_Seconds = latestSampleBeforeSkipping.timeStamp_Seconds;
                    }
                    if (tempMaxTemperature < latestSampleBeforeSkipping.rawTemperature)
                    {
                        tempMaxTemperature = latestSampleBeforeSkipping.rawTemperature;
                        maxTemperatureSample = new sample(0);
                        maxTemperatureSample.rawPressure = latestSampleBeforeSkipping.rawPressure;
                        maxTemperatureSample.rawTemperature = latestSampleBeforeSkipping.rawTemperature;
                        maxTemperatureSample.realPressure = latestSampleBeforeSkipping.realPressure;
                        maxTemperatureSample.realTemperature = latestSampleBeforeSkipping.realTemperature;
                        maxTemperatureSample.timeStamp_Seconds = latestSampleBeforeSkipping.timeStamp_Seconds;
                    }

                    // numberOfSamples starts at -1 and counts from 0, so the bucket closes after
                    // skipValue + 1 samples: with skipValue 2 it closes on the third.
                    if (numberOfSamples >= (skipValue))
                    {
                        // Raw averages use integer division and truncate: readings 10, 11 and 13
                        // sum to 34 and average to 11, while real values and the timestamp keep
                        // fractions.
                        sumRawPressure = sumRawPressure / (UInt32)(numberOfSamples + 1);
                        sumRawTemperature = sumRawTemperature / (UInt32)(numberOfSamples + 1);
                        sumRealPressure = sumRealPressure / (Double)(numberOfSamples + 1);
                        sumRealTemperature = sumRealTemperature / (Double)(numberOfSamples + 1);
                        tempTimeStamp = tempTimeStamp / (Double)(numberOfSamples + 1);

                        tempSample = new sample(0);
                        // The average of 32-bit readings never exceeds the largest of them, so the
                        // conversion back to UInt32 fits.
                        tempSample.rawPressure = Convert.ToUInt32(sumRawPressure);
                        tempSample.rawTemperature = Convert.ToUInt32(sumRawTemperature);
                        tempSample.realPressure = sumRealPressure;
                        tempSample.realTemperature = sumRealTemperature;
                        tempSample.timeStamp_Seconds = tempTimeStamp;
                        // The average is added first, so a min or max sample that shares its
                        // timestamp with it, or with any earlier entry, is dropped.
                        this.insertSample(ref reducedSamples, tempSample);
                        this.insertSample(ref reducedSamples, minPressureSample);
                        this.insertSample(ref reducedSamples, maxPressureSample);
                        this.insertSample(ref reducedSamples, minTemperatureSample);
                        this.insertSample(ref reducedSamples, maxTemperatureSample);

                        // Reinitialize
                        numberOfSamples = -1;
                        // All sums, extremes and captured samples reset so the next bucket starts
                        // empty.
                        sumRawPressure = 0;
                        sumRawTemperature = 0;
                        sumRealPressure = 0;
                        sumRealTemperature = 0;
                        tempTimeStamp = 0;
                        tempMinPressure = UInt32.MaxValue;
                        tempMaxPressure = 0;
                        tempMinTemperature = UInt32.MaxValue;
                        tempMaxTemperature = 0;
                        minPressureSample = null;
                        maxPressureSample = null;
                        minTemperatureSample = null;
                        maxTemperatureSample = null;
                    }

                    i++;
                }

                // Leftover samples after the last full bucket are flushed as a shorter bucket; the
                // test only passes when at least two samples are pending.
                if (numberOfSamples > 0)
                {
                    latestSampleBeforeSkipping = jobData[i - 1];
                    sumRawPressure = sumRawPressure / (UInt32)(numberOfSamples + 1);
                    sumRawTemperature = sumRawTemperature / (UInt32)(numberOfSamples + 1);
                    sumRealPressure = sumRealPressure / (Double)(numberOfSamples + 1);
                    sumRealTemperature = sumRealTemperature / (Double)(numberOfSamples + 1);
                    tempTimeStamp = tempTimeStamp / (Double)(numberOfSamples + 1);

                    tempSample = new sample(0);
                    tempSample.rawPressure = Convert.ToUInt32(sumRawPressure);
                    tempSample.rawTemperature = Convert.ToUInt32(sumRawTemperature);
                    tempSample.realPressure = sumRealPressure;
                    tempSample.realTemperature = sumRealTemperature;
                    tempSample.timeStamp_Seconds = tempTimeStamp;
                    this.insertSample(ref reducedSamples, tempSample);
                    this.insertSample(ref reducedSamples, minPressureSample);
                    this.insertSample(ref reducedSamples, maxPressureSample);
                    this.insertSample(ref reducedSamples, minTemperatureSample);
                    this.insertSample(ref reducedSamples, maxTemperatureSample);
                }

                // Sort
                this.sortTimeStamps(ref reducedSamples);
            }
            else
            {
                // Returns the caller's list unchanged, with no copy and no sort.
                return jobData;
            }

            return reducedSamples;
        }

        /// <summary>
        /// Adds mySample only if no entry already has exactly the same timeStamp_Seconds; the check
        /// is a linear scan with exact double equality, so each insert costs time in proportion to
        /// the list length.
        /// </summary>
        private void insertSample(ref List<sample> tempSampleList, sample mySample)
        {
            sample tempSample;
            for (int i = 0; i < tempSampleList.Count; i++)
            {
                tempSample = tempSampleList[i];
                if (mySample.timeStamp_Seconds == tempSample.timeStamp_Seconds)
                {
                    return;
                }
            }
            tempSampleList.Add(mySample);
        }

        /// <summary>
        /// Method that performs a selection sort of the time stamps.
        /// </summary>
        /// <param name="tempList"></param>
        private void sortTimeStamps(ref List<sample> tempList)
        {
            // Selection sort into ascending timeStamp_Seconds; searchPoint's binary search depends
            // on this order.
            sample min;
            sample temp = new sample(0);
            for (int i = 0; i < tempList.Count - 1; i++)
            {
                min = tempList[i];  // init min to i'th element.
                int indx = i;  // track minimum index.

                for (int j = i + 1; j < tempList.Count; j++)
                {
                    temp = tempList[j];
                    if (temp.timeStamp_Seconds < min.timeStamp_Seconds)
                    {
                        min = tempList[j]; //scan thru list to find minimum item.
                        indx = j;
                    }
                }
                if (indx != i) // compare index to i, not items.
                {
                    // Deep copies are taken before the list is edited so the two samples can be
                    // put back into each other's places.
                    sample first = tempList[i].deepCopy();
                    sample second = tempList[indx].deepCopy();
                    // indx is always greater than i, and each remove is followed by an insert at
                    // the same position, so both indices stay valid. Example [5,3,9] with i 0,
                    // indx 1: remove at 0 gives [3,9], insert 3 at 0 gives [3,3,9], remove at 1
                    // gives [3,9], insert 5 at 1 gives [3,5,9].
                    tempList.RemoveAt(i);
                    tempList.Insert(i, second); // item at i goes at indx.
                    tempList.RemoveAt(indx);
                    tempList.Insert(indx, first);
                }
            }
        }

        /// <summary>
        /// Method that draws the graph.
        /// </summary>
        /// <param name="jobData"> List of samples for the job.</param>
        private void drawGraph(List<sample> jobData)
        {
            // Minimum and maximum values.
            this.minimumPressure = Double.MaxValue;
            // Start values chosen so the first counted sample replaces them; a field that keeps
            // its start value tells callers that nothing was counted.
            this.minimumTemperature = Double.MaxValue;
            this.maximumPressure = Double.MinValue;
            this.maximumTemperature = Double.MinValue;

            // Set the data source.
            if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
            {
                // Both time formats leave the X value type on Auto; AddXY below passes either a
                // number of hours or a DateTime, and the chart stores a DateTime as an OLE
                // Automation date.
                this.dataChart.Series[languageResource.str_Pressure].XValueType = ChartValueType.Auto;
                this.dataChart.Series[languageResource.str_Temperature].XValueType = ChartValueType.Auto;
            }
            else if (this.getTimeFormatComboBoxSelectedIndex() == 1) // Date Time
            {
                this.dataChart.Series[languageResource.str_Pressure].XValueType = ChartValueType.Auto;
                this.dataChart.Series[languageResource.str_Temperature].XValueType = ChartValueType.Auto;
            }

            // Loop through each sample
            DateTime tempDateTime;
            foreach (sample tmpSample in jobData)
            {
                // Wall-clock time is the job start plus the sample's offset in seconds; it is used
                // only when the time format is 1.
                tempDateTime = this.myJob.jobStartTime.AddSeconds(tmpSample.timeStamp_Seconds);

                // Raw points are plotted only with raw permission; otherwise nothing is added and
                // the extremes keep their start values.
                if (this.getGraphDataComboBoxSelectedIndex() == 0) // Raw data
                {
                    if (this.mainFormInstance.EnableRawData == true)
                    {
                        // Get the min and max values.
                        if (this.minimumPressure >= tmpSample.rawPressure)
                        {
                            this.minimumPressure = tmpSample.rawPressure;
                        }
                        if (this.maximumPressure <= tmpSample.rawPressure)
                        {
                            this.maximumPressure = tmpSample.rawPressure;
                        }
                        if (this.minimumTemperature >= tmpSample.rawTemperature)
                        {
                            this.minimumTemperature = tmpSample.rawTemperature;
                        }
                        if (this.maximumTemperature <= tmpSample.rawTemperature)
                        {
                            this.maximumTemperature = tmpSample.rawTemperature;
                        }

                        // Add the points.
                        if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
                        {
                            // timeStamp_Seconds is a double, so the division keeps fractions:
                            // 5,400 seconds plots at 1.5 hours.
                            this.dataChart.Series[languageResource.str_Pressure].Points.AddXY(tmpSample.timeStamp_Seconds / 3600, tmpSample.rawPressure);
                            this.dataChart.Series[languageResource.str_Temperature].Points.AddXY(tmpSample.timeStamp_Seconds / 3600, tmpSample.rawTemperature);
                        }
                        else if (this.getTimeFormatComboBoxSelectedIndex() == 1) // Date Time
                        {
                            this.dataChart.Series[languageResource.str_Pressure].Points.AddXY(tempDateTime, tmpSample.rawPressure);
                            this.dataChart.Series[languageResource.str_Temperature].Points.AddXY(tempDateTime, tmpSample.rawTemperature);
                        }
                    }
                }
                else if (this.getGraphDataComboBoxSelectedIndex() == 1) // Real data
                {
                    // Get the min and max values.
                    if (!Double.IsNaN(tmpSample.realPressure) && !Double.IsNaN(tmpSample.realTemperature))
                    {
                        if (this.minimumPressure >= tmpSample.realPressure)
                        {
                            this.minimumPressure = tmpSample.realPressure;
                        }
                        if (this.maximumPressure <= tmpSample.realPressure)
                        {
                            this.maximumPressure = tmpSample.realPressure;
                        }
                        if (this.minimumTemperature >= tmpSample.realTemperature)
                        {
                            this.minimumTemperature = tmpSample.realTemperature;
                        }
                        if (this.maximumTemperature <= tmpSample.realTemperature)
                        {
                            this.maximumTemperature = tmpSample.realTemperature;
                        }

                        // Add the points.
                        if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
                        {
                            // Same hours conversion as the raw branch; the Date Time case here is
                            // a plain else, so any index other than 0 plots wall-clock time.
                            this.dataChart.Series[languageResource.str_Pressure].Points.AddXY(tmpSample.timeStamp_Seconds / 3600, tmpSample.realPressure);
                            this.dataChart.Series[languageResource.str_Temperature].Points.AddXY(tmpSample.timeStamp_Seconds / 3600, tmpSample.realTemperature);
                        }
                        else // Date Time
                        {
                            this.dataChart.Series[languageResource.str_Pressure].Points.AddXY(tempDateTime, tmpSample.realPressure);
                            this.dataChart.Series[languageResource.str_Temperature].Points.AddXY(tempDateTime, tmpSample.realTemperature);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns scalingFactor / 10^order, where order is the base-50 logarithm of |value|
        /// rounded up and raised to at least 1. Examples: 2,000 gives log 1.94, order 2 and 0.01;
        /// 30 gives order 1 and 0.1; 0.5 gives a negative log, so order 1 and 0.1. A value of 0
        /// makes the logarithm negative infinity, which Convert.ToInt16 cannot convert, so callers
        /// skip 0.
        /// </summary>
        private double axisScaler(double value, double scalingFactor)
        {
            int order = 0;
            double axisScalingFactor = 0;

            // Determine the order.
            order = Convert.ToInt16(Math.Ceiling(Math.Log(Math.Abs(value), 50))); // Log base 50

            // Limit to 1 if not positive.
            if (order <= 0)
            {
                order = 1;
            }

            // Determine the scaling
            axisScalingFactor = (scalingFactor / Math.Pow(10, order));

            return axisScalingFactor;
        }

        private void updateAxis()
        {
            if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
            {
                // Elapsed mode uses numeric intervals and the main form's DecimalPlaces for the
                // hour labels.
                this.dataChart.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Number;
                this.dataChart.ChartAreas[0].AxisX.LabelStyle.Format = "{0:F" + this.mainFormInstance.DecimalPlaces + "}";
            }
            else if (this.getTimeFormatComboBoxSelectedIndex() == 1) // Date Time
            {
                // Wall-clock mode steps the axis in hours and labels it with month, day and time.
                this.dataChart.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Hours;
                this.dataChart.ChartAreas[0].AxisX.LabelStyle.Format = "{MMM/dd H:mm:ss}"; ;
            }

            // In raw view without raw permission nothing was plotted, so the Y limits are left
            // untouched.
            if (mainFormInstance.EnableRawData == true || this.getGraphDataComboBoxSelectedIndex() == 1)
            {
                // When checked, NaN on all four limits lets the chart fit the axes automatically
                // to the data.
                if (this.getZoomCheckBoxCheckedState() == true)
                {
                    this.dataChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
                    this.dataChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
                    this.dataChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
                    this.dataChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;
                }
                else
                {
                    // Exactly 0, or a range still at its start value (no samples), gets automatic
                    // scaling. Padding zero changes nothing, and axisScaler cannot take 0.
                    if ((this.minimumPressure == 0) || (this.minimumPressure == Double.MaxValue))
                    {
                        this.dataChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
                    }
                    else
                    {
                        try
                        {
                            // Pads the lowest pressure downward by its own magnitude times the
                            // axisScaler factor and rounds. Example: 2,000 gives factor 0.01, so
                            // 2,000 - 20 = 1,980. A negative minimum such as -40 gives factor 0.1
                            // and -40 - 4 = -44.
                            this.dataChart.ChartAreas[0].AxisY.Minimum = Math.Round(this.minimumPressure - Math.Abs(this.minimumPressure * axisScaler(this.minimumPressure, 1)));
                        }
                        catch (InvalidOperationException)
                        {
                            // If the chart rejects the limit with InvalidOperationException, the
                            // axis falls back to automatic.
                            this.dataChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
                        }
                    }

                    if ((this.minimumTemperature == 0) || (this.minimumTemperature == Double.MaxValue))
                    {
                        this.dataChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
                    }
                    else
                    {
                        try
                        {
                            // Pads the lowest temperature downward by its magnitude times the
                            // factor axisScaler derives from maximumTemperature.
                            this.dataChart.ChartAreas[0].AxisY2.Minimum = Math.Round(this.minimumTemperature - Math.Abs(this.minimumTemperature * axisScaler(this.maximumTemperature, 1)));
                        }
                        catch (InvalidOperationException)
                        {
                            this.dataChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
                        }
                    }

                    if ((this.maximumPressure == 0) || (this.maximumPressure == Double.MinValue))
                    {
                        this.dataChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
                    }
                    else
                    {
                        try
                        {
                            // Pads upward the same way: a maximum pressure of 2,050 gives factor
                            // 0.01, so 2,050 + 20.5 = 2,070.5, which Math.Round's default
                            // round-half-to-even turns into 2,070.
                            this.dataChart.ChartAreas[0].AxisY.Maximum = Math.Round(this.maximumPressure + Math.Abs(this.maximumPressure * axisScaler(this.maximumPressure, 1)));
                        }
                        catch (InvalidOperationException)
                        {
                            this.dataChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
                        }
                    }

                    if ((this.maximumTemperature == 0) || (this.maximumTemperature == Double.MinValue))
                    {
                        this.dataChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;
                    }
                    else
                    {
                        try
                        {
                            // Any exception here, not just InvalidOperationException, leaves Y2's
                            // maximum on automatic.
                            this.dataChart.ChartAreas[0].AxisY2.Maximum = Math.Round(this.maximumTemperature + Math.Abs(this.maximumTemperature * axisScaler(this.maximumTemperature, 1)));
                        }
                        catch
                        {
                            this.dataChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Method that updates the data point in the textboxes.
        /// </summary>
        private void updateDataPoint(int xAxisIndex)
        {
            // With an empty list or an out-of-range index nothing changes and the point boxes keep
            // their previous text.
            if (this.averagedJobData.Count > 0)
            {
                if (xAxisIndex >= 0 && xAxisIndex < this.averagedJobData.Count)
                {
                    sample tmpSample = this.averagedJobData[xAxisIndex];
                    updateDataPointInfoLabels(tmpSample);
                }
            }
        }

        /// <summary>
        /// Draws the selection cursor as a single dashed strip line on the X axis at the chosen
        /// sample's X value. Any earlier strip line at position 0 is removed first so only one
        /// cursor shows, and every failure is swallowed so cursor trouble never interrupts plotting
        /// or key handling.
        /// </summary>
        private void updateCursorPosition(int xAxisIndex)
        {
            sample tmpSample;
            double cursorX = -1;
            if (this.averagedJobData.Count > 0)
            {
                try
                {
                    if (xAxisIndex >= 0 && xAxisIndex < this.averagedJobData.Count)
                    {
                        tmpSample = this.averagedJobData[xAxisIndex];
                        if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
                        {
                            // Uses the same hours value that drawGraph plotted, so the line lands
                            // on the point.
                            cursorX = tmpSample.timeStamp_Seconds / 3600;
                        }
                        else if (this.getTimeFormatComboBoxSelectedIndex() == 1) // Date Time
                        {
                            // ToOADate gives the same number the chart stores for DateTime X
                            // values, so the cursor matches the plotted point.
                            cursorX = this.myJob.jobStartTime.AddSeconds(tmpSample.timeStamp_Seconds).ToOADate();
                        }

                        // update the cursor.
                        try
                        {
                            if (this.dataChart.ChartAreas[0].AxisX.StripLines.Count > 0)
                            {
                                this.dataChart.ChartAreas[0].AxisX.StripLines.RemoveAt(0);
                            }
                            // cursorX stays -1 when neither time format is selected, and in that
                            // case no new line is added.
                            if (cursorX >= 0)
                            {
                                StripLine stripline = new StripLine();
                                stripline.BorderColor = Color.Black;
                                stripline.BorderDashStyle = ChartDashStyle.Dash;
                                stripline.IntervalOffset = cursorX;
                                this.dataChart.ChartAreas[0].AxisX.StripLines.Add(stripline);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
        }

        private void updateDataPointInfoLabels(sample mySample)
        {
            // update the time text box.
            if (this.getTimeFormatComboBoxSelectedIndex() == 0) // Hours
            {
                // Five decimals of hours resolve to well under a second: 5,400 seconds shows as
                // "1.50000".
                this.timeTextBox.Text = String.Format("{0:F5}", (mySample.timeStamp_Seconds / 3600));
            }
            else // Time Stamp
            {
                // In a .NET custom format "/" is the culture's date separator, so the text shows
                // with the local separator.
                this.timeTextBox.Text = this.myJob.jobStartTime.AddSeconds(mySample.timeStamp_Seconds).ToString("MMM/dd H:mm:ss");
            }

            // update the pressure and temperature text box.
            if (this.getGraphDataComboBoxSelectedIndex() == 0) // Raw
            {
                if (this.mainFormInstance.EnableRawData == true)
                {
                    // Raw values are whole counts and show with no decimals; without raw
                    // permission the boxes keep their previous text.
                    this.pressureTextBox.Text = String.Format("{0:F0}", mySample.rawPressure);
                    this.temperatureTextBox.Text = String.Format("{0:F0}", mySample.rawTemperature);
                }
            }
            else if (this.getGraphDataComboBoxSelectedIndex() == 1) // Real
            {
                // A NaN reading shows as an empty box rather than the text "NaN".
                if (!Double.IsNaN(mySample.realPressure))
                {
                    this.pressureTextBox.Text = String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", mySample.realPressure);
                }
                else
                {
                    this.pressureTextBox.Text = "";
                }

                if (!Double.IsNaN(mySample.realTemperature))
                {
                    this.temperatureTextBox.Text = String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", mySample.realTemperature);
                }
                else
                {
                    this.temperatureTextBox.Text = "";
                }
            }
        }

        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Event handler for when the form is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jobGraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the main form is told the window is closing.
            this.saveSettings();
            this.mainFormInstance.closeJobGraphForm();
        }

        /// <summary>
        /// Event handler for when the zoom checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomCheckBox_Click(object sender, EventArgs e)
        {
            // Only the Y limits change; the plotted points are not rebuilt.
            this.updateAxis();
        }

        /// <summary>
        /// Event handle for when the combo box selection is changed on the graph .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graphDataComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user changes, so code that sets
            // SelectedIndex, as getSettings and setUserLevelControls do, does not trigger a
            // replot.
            this.updateGraph();
        }

        /// <summary>
        /// Event handle for when the combo box selection is changed on the time format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeFormatComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Any committed time-format change replots the whole graph, because the X values
            // themselves differ between hours and DateTime.
            this.updateGraph();
        }

        /// <summary>
        /// Event hanlder for when the mouse moves over the chart.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataChart_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for when the mouse is clicked within the chart.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataChart_MouseClick(object sender, MouseEventArgs e)
        {
            // Turns a click into a sample selection: the pixel is converted to an X axis value,
            // that value is turned into seconds from job start, and searchPoint finds the matching
            // index in averagedJobData.
            TimeSpan timeStamp;
            double XCoordinate = -1;
            // Focus moves to the chart so the Left and Right keys reach dataChart_KeyDown
            // afterwards.
            this.dataChart.Focus();

            // In elapsed mode the result is in hours; in wall-clock mode it is an OLE Automation
            // date.
            XCoordinate = this.dataChart.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
            if (this.getTimeFormatComboBoxSelectedIndex() == 0) // hours
            {
                // A click is accepted from 0 up to the last plotted sample's timeStamp_Seconds
                // value; hours are multiplied by 3,600 before the search.
                if (XCoordinate >= 0 && XCoordinate < this.averagedJobData[this.averagedJobData.Count - 1].timeStamp_Seconds)
                {
                    this.xAxisIndex = searchPoint(XCoordinate * 3600);
                    this.updateDataPoint(this.xAxisIndex);

                    // Update the cursor.
                    this.updateCursorPosition(this.xAxisIndex);
                }
            }
            else if (this.getTimeFormatComboBoxSelectedIndex() == 1) // date time.
            {
                // Subtracting the start time turns the clicked date into elapsed time, and
                // TotalSeconds below gives the search key.
                timeStamp = DateTime.FromOADate(XCoordinate) - this.myJob.jobStartTime;
                if (timeStamp.TotalHours >= 0 && timeStamp.TotalHours < this.averagedJobData[this.averagedJobData.Count - 1].timeStamp_Seconds)
                {
                    this.xAxisIndex = searchPoint(timeStamp.TotalSeconds);
                    this.updateDataPoint(this.xAxisIndex);

                    // Update the cursor.
                    this.updateCursorPosition(this.xAxisIndex);
                }
            }
        }

        /// <summary>
        /// Method that performs a binary search for the specific point.
        /// </summary>
        /// <param name="timeStamp"> Timestamp in seconds.</param>
        /// <returns> Returns the index for the points data.</returns>
        private int searchPoint(double timeStamp)
        {
            // Binary search in ascending averagedJobData. It returns middleIndex from the final
            // pass, which is either the first sample at or after timeStamp or the one just before
            // it. Example with timestamps 0, 10, 20 and 30: 12 and 20 give index 2, 25 gives 3,
            // and 35 gives 3 as well, the last index. An empty list returns -1.
            int index = -1;
            int numberOfElements = this.averagedJobData.Count;
            int lowerIndex = 0;
            int upperIndex = numberOfElements - 1;
            int middleIndex = -1;
            while (lowerIndex <= upperIndex)
            {
                middleIndex = (lowerIndex + upperIndex) / 2;
                sample tempSample = this.averagedJobData[middleIndex];
                // Both sides are rounded to 7 decimals so tiny floating-point differences do not
                // decide the comparison.
                if (Math.Round(tempSample.timeStamp_Seconds, 7) >= Math.Round(timeStamp, 7))  // Restricting the value to 7 to prevent floating point representation error. 
                {
                    upperIndex = middleIndex - 1;
                }
                else
                {
                    lowerIndex = middleIndex + 1;
                }
            }
            index = middleIndex;
            return index;
        }

        /// <summary>
        /// Each get and set helper below follows the same pattern: when called from a thread other
        /// than the control's UI thread it uses Invoke to rerun itself there and waits for the
        /// result; otherwise it touches the control directly.
        /// </summary>
        private Int32 getGraphDataComboBoxSelectedIndex()
        {
            if (this.graphDataComboBox.InvokeRequired == true)
            {
                return (int)this.graphDataComboBox.Invoke(new Func<Int32>(getGraphDataComboBoxSelectedIndex));
            }
            else
            {
                return this.graphDataComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// An index beyond the item count makes the SelectedIndex setter throw
        /// ArgumentOutOfRangeException, which getSettings catches.
        /// </summary>
        private void setGraphDataComboBoxSelectedIndex(Int32 value)
        {
            if (this.graphDataComboBox.InvokeRequired == true)
            {
                this.graphDataComboBox.Invoke(new Action<Int32>(setGraphDataComboBoxSelectedIndex), value);
            }
            else
            {
                this.graphDataComboBox.SelectedIndex = value;
            }
        }

        private Int32 getTimeFormatComboBoxSelectedIndex()
        {
            if (this.timeFormatComboBox.InvokeRequired == true)
            {
                return (int)this.timeFormatComboBox.Invoke(new Func<Int32>(getTimeFormatComboBoxSelectedIndex));
            }
            else
            {
                return this.timeFormatComboBox.SelectedIndex;
            }
        }

        private void setTimeFormatComboBoxSelectedIndex(Int32 value)
        {
            if (this.timeFormatComboBox.InvokeRequired == true)
            {
                this.timeFormatComboBox.Invoke(new Action<Int32>(setTimeFormatComboBoxSelectedIndex), value);
            }
            else
            {
                this.timeFormatComboBox.SelectedIndex = value;
            }
        }

        private void setDataLabelEnabledState(Boolean enabled)
        {
            if (this.dataLbl.InvokeRequired == true)
            {
                this.dataLbl.Invoke(new Action<Boolean>(setDataLabelEnabledState), enabled);
            }
            else
            {
                this.dataLbl.Enabled = enabled;
            }
        }

        private void setDataLabelVisibleState(Boolean enabled)
        {
            if (this.dataLbl.InvokeRequired == true)
            {
                this.dataLbl.Invoke(new Action<Boolean>(setDataLabelVisibleState), enabled);
            }
            else
            {
                this.dataLbl.Visible = enabled;
            }
        }

        private void setTimeFormatLabelEnabledState(Boolean enabled)
        {
            if (this.timeFormatLbl.InvokeRequired == true)
            {
                this.timeFormatLbl.Invoke(new Action<Boolean>(setTimeFormatLabelEnabledState), enabled);
            }
            else
            {
                this.timeFormatLbl.Enabled = enabled;
            }
        }

        private void setTimeFormatLabelVisibleState(Boolean enabled)
        {
            if (this.timeFormatLbl.InvokeRequired == true)
            {
                this.timeFormatLbl.Invoke(new Action<Boolean>(setTimeFormatLabelVisibleState), enabled);
            }
            else
            {
                this.timeFormatLbl.Visible = enabled;
            }
        }

        private void setGraphDataComboBoxEnabledState(Boolean enabled)
        {
            if (this.graphDataComboBox.InvokeRequired == true)
            {
                this.graphDataComboBox.Invoke(new Action<Boolean>(setGraphDataComboBoxEnabledState), enabled);
            }
            else
            {
                this.graphDataComboBox.Enabled = enabled;
            }
        }

        private void setGraphDataComboBoxVisibleState(Boolean enabled)
        {
            if (this.graphDataComboBox.InvokeRequired == true)
            {
                this.graphDataComboBox.Invoke(new Action<Boolean>(setGraphDataComboBoxVisibleState), enabled);
            }
            else
            {
                this.graphDataComboBox.Visible = enabled;
            }
        }

        private void setTimeFormatComboBoxEnabledState(Boolean enabled)
        {
            if (this.timeFormatComboBox.InvokeRequired == true)
            {
                this.timeFormatComboBox.Invoke(new Action<Boolean>(setTimeFormatComboBoxEnabledState), enabled);
            }
            else
            {
                this.timeFormatComboBox.Enabled = enabled;
            }
        }

        private void setTimeFormatComboBoxVisibleState(Boolean enabled)
        {
            if (this.timeFormatComboBox.InvokeRequired == true)
            {
                this.timeFormatComboBox.Invoke(new Action<Boolean>(setTimeFormatComboBoxVisibleState), enabled);
            }
            else
            {
                this.timeFormatComboBox.Visible = enabled;
            }
        }

        private void setZoomCheckBoxEnabledState(Boolean enabled)
        {
            if (this.zoomCheckBox.InvokeRequired == true)
            {
                this.zoomCheckBox.Invoke(new Action<Boolean>(setZoomCheckBoxEnabledState), enabled);
            }
            else
            {
                this.zoomCheckBox.Enabled = enabled;
            }
        }

        private void setZoomCheckBoxVisibleState(Boolean enabled)
        {
            if (this.zoomCheckBox.InvokeRequired == true)
            {
                this.zoomCheckBox.Invoke(new Action<Boolean>(setZoomCheckBoxVisibleState), enabled);
            }
            else
            {
                this.zoomCheckBox.Visible = enabled;
            }
        }

        private void setEnableCrosshairsCheckBoxEnabledState(Boolean enabled)
        {
            if (this.enableCrosshairsCheckBox.InvokeRequired == true)
            {
                this.enableCrosshairsCheckBox.Invoke(new Action<Boolean>(setEnableCrosshairsCheckBoxEnabledState), enabled);
            }
            else
            {
                this.enableCrosshairsCheckBox.Enabled = enabled;
            }
        }

        private void setEnableCrosshairsCheckBoxVisibleState(Boolean enabled)
        {
            if (this.enableCrosshairsCheckBox.InvokeRequired == true)
            {
                this.enableCrosshairsCheckBox.Invoke(new Action<Boolean>(setEnableCrosshairsCheckBoxVisibleState), enabled);
            }
            else
            {
                this.enableCrosshairsCheckBox.Visible = enabled;
            }
        }

        private void setZoomCheckBoxCheckedState(Boolean enabled)
        {
            if (this.zoomCheckBox.InvokeRequired == true)
            {
                this.zoomCheckBox.Invoke(new Action<Boolean>(setZoomCheckBoxCheckedState), enabled);
            }
            else
            {
                this.zoomCheckBox.Checked = enabled;
            }
        }

        /// <summary>
        /// Read by updateAxis and saveSettings, so the zoom state may be checked from any thread.
        /// </summary>
        private Boolean getZoomCheckBoxCheckedState()
        {
            if (this.zoomCheckBox.InvokeRequired == true)
            {
                return (Boolean)this.zoomCheckBox.Invoke(new Func<Boolean>(getZoomCheckBoxCheckedState));
            }
            else
            {
                return this.zoomCheckBox.Checked;
            }
        }

        private void setEnableCrosshairsCheckBoxCheckedState(Boolean enabled)
        {
            if (this.enableCrosshairsCheckBox.InvokeRequired == true)
            {
                this.enableCrosshairsCheckBox.Invoke(new Action<Boolean>(setEnableCrosshairsCheckBoxCheckedState), enabled);
            }
            else
            {
                this.enableCrosshairsCheckBox.Checked = enabled;
            }
        }

        private Boolean getEnableCrosshairsCheckBoxCheckedState()
        {
            if (this.enableCrosshairsCheckBox.InvokeRequired == true)
            {
                return (Boolean)this.enableCrosshairsCheckBox.Invoke(new Func<Boolean>(getEnableCrosshairsCheckBoxCheckedState));
            }
            else
            {
                return this.enableCrosshairsCheckBox.Checked;
            }
        }

        /// <summary>
        /// CheckBox changes Checked before raising Click, so the state read here is the new one. A
        /// cursor line width of 0 hides the chart's crosshair lines and 1 shows them.
        /// </summary>
        private void enableCrosshairsCheckBox_Click(object sender, EventArgs e)
        {
            if (this.getEnableCrosshairsCheckBoxCheckedState() == true)
            {
                this.dataChart.ChartAreas[0].CursorY.LineWidth = 1;
                this.dataChart.ChartAreas[0].CursorX.LineWidth = 1;
            }
            else
            {
                this.dataChart.ChartAreas[0].CursorY.LineWidth = 0;
                this.dataChart.ChartAreas[0].CursorX.LineWidth = 0;
            }
        }

        /// <summary>
        /// Moves the selection one sample with the Left and Right keys, staying between 0 and the
        /// last point of Series[0], the pressure series. Keys are handled only once a cursor strip
        /// line exists, that is after a click or a plot has placed one; the line is removed first
        /// and updateCursorPosition draws the new one.
        /// </summary>
        private void dataChart_KeyDown(object sender, KeyEventArgs e)
        {
            // Initialize
            StripLine stripline = new StripLine();
            stripline.BorderColor = Color.Black;
            stripline.BorderDashStyle = ChartDashStyle.Dash;

            // Guard against null.
            if (this.dataChart.ChartAreas[0].AxisX.StripLines.Count > 0)
            {
                this.dataChart.ChartAreas[0].AxisX.StripLines.RemoveAt(0);
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        if (this.xAxisIndex > 0)
                        {
                            this.xAxisIndex--;
                        }
                        this.updateDataPoint(this.xAxisIndex);
                        this.updateCursorPosition(this.xAxisIndex);
                        break;
                    case Keys.Right:
                        if (this.xAxisIndex < this.dataChart.Series[0].Points.Count - 1)
                        {
                            this.xAxisIndex++;
                        }
                        this.updateDataPoint(this.xAxisIndex);
                        this.updateCursorPosition(this.xAxisIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// Arrow keys are normally used to move focus between controls; marking them as input keys
        /// lets them reach dataChart_KeyDown instead.
        /// </summary>
        private void dataChart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    e.IsInputKey = true;
                    break;
                case Keys.Right:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// Swallows Left and Right so they do not change the combo selection; the same holds for
        /// the time-format box below.
        /// </summary>
        private void graphDataComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    e.Handled = true;
                    break;
                case Keys.Right:
                    e.Handled = true;
                    break;
            }
        }

        private void timeFormatComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    e.Handled = true;
                    break;
                case Keys.Right:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Gives focus back to the chart after a click on the check box so arrow keys keep moving
        /// the cursor.
        /// </summary>
        private void zoomCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            this.dataChart.Focus();
        }

        private void enableCrosshairsCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            this.dataChart.Focus();
        }

        #endregion Event Handlers

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            // components is created only when designer components need it, so it can be null here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.dataChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataLbl = new System.Windows.Forms.Label();
            this.graphDataComboBox = new System.Windows.Forms.ComboBox();
            this.graphControlGroupBox = new System.Windows.Forms.GroupBox();
            this.enableCrosshairsCheckBox = new System.Windows.Forms.CheckBox();
            this.timeFormatLbl = new System.Windows.Forms.Label();
            this.timeFormatComboBox = new System.Windows.Forms.ComboBox();
            this.zoomCheckBox = new System.Windows.Forms.CheckBox();
            this.maximumTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.minimumTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.maximumPressureTextBox = new System.Windows.Forms.TextBox();
            this.minimumPressureTextBox = new System.Windows.Forms.TextBox();
            this.maximumTemperatureLbl = new System.Windows.Forms.Label();
            this.maximumPressureLbl = new System.Windows.Forms.Label();
            this.minimumTemperatureLbl = new System.Windows.Forms.Label();
            this.minimumPressureLbl = new System.Windows.Forms.Label();
            this.pressureGroupBox = new System.Windows.Forms.GroupBox();
            this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
            this.pointGroupBox = new System.Windows.Forms.GroupBox();
            this.timelbl = new System.Windows.Forms.Label();
            this.timeTextBox = new System.Windows.Forms.TextBox();
            this.temperatureLbl = new System.Windows.Forms.Label();
            this.pressureLbl = new System.Windows.Forms.Label();
            this.pressureTextBox = new System.Windows.Forms.TextBox();
            this.temperatureTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataChart)).BeginInit();
            this.graphControlGroupBox.SuspendLayout();
            this.pressureGroupBox.SuspendLayout();
            this.temperatureGroupBox.SuspendLayout();
            this.pointGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataChart
            // 
            this.dataChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataChart.BackColor = System.Drawing.Color.DarkGray;
            this.dataChart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.dataChart.BackSecondaryColor = System.Drawing.Color.White;
            this.dataChart.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.dataChart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 10;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.WallWidth = 10;
            chartArea1.AxisX.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "{0:0.000}";
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY.LogarithmBase = 2D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.Blue;
            chartArea1.AxisY2.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.Format = "{0:0.000}";
            chartArea1.AxisY2.LineWidth = 2;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.Red;
            chartArea1.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
            chartArea1.BackImageTransparentColor = System.Drawing.Color.White;
            chartArea1.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Unscaled;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            chartArea1.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            chartArea1.Name = "myChartArea";
            chartArea1.ShadowOffset = 5;
            this.dataChart.ChartAreas.Add(chartArea1);
            this.dataChart.Location = new System.Drawing.Point(183, 89);
            this.dataChart.Name = "dataChart";
            this.dataChart.Size = new System.Drawing.Size(459, 305);
            this.dataChart.TabIndex = 12;
            this.dataChart.Text = "Job";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "chartTitle";
            title1.Text = "Pressure";
            this.dataChart.Titles.Add(title1);
            this.dataChart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataChart_KeyDown);
            this.dataChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataChart_MouseClick);
            this.dataChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataChart_MouseMove);
            this.dataChart.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataChart_PreviewKeyDown);
            // 
            // dataLbl
            // 
            this.dataLbl.AutoSize = true;
            this.dataLbl.BackColor = System.Drawing.Color.Transparent;
            this.dataLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataLbl.ForeColor = System.Drawing.Color.Maroon;
            this.dataLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataLbl.Location = new System.Drawing.Point(8, 19);
            this.dataLbl.Name = "dataLbl";
            this.dataLbl.Size = new System.Drawing.Size(33, 13);
            this.dataLbl.TabIndex = 14;
            this.dataLbl.Text = "Data:";
            // 
            // graphDataComboBox
            // 
            this.graphDataComboBox.BackColor = System.Drawing.Color.White;
            this.graphDataComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.graphDataComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.graphDataComboBox.ForeColor = System.Drawing.Color.Red;
            this.graphDataComboBox.FormattingEnabled = true;
            this.graphDataComboBox.Items.AddRange(new object[] {
            "Raw",
            "Real"});
            this.graphDataComboBox.Location = new System.Drawing.Point(11, 35);
            this.graphDataComboBox.Name = "graphDataComboBox";
            this.graphDataComboBox.Size = new System.Drawing.Size(145, 21);
            this.graphDataComboBox.TabIndex = 0;
            this.graphDataComboBox.SelectionChangeCommitted += new System.EventHandler(this.graphDataComboBox_SelectionChangeCommitted);
            this.graphDataComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.graphDataComboBox_KeyDown);
            // 
            // graphControlGroupBox
            // 
            this.graphControlGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.graphControlGroupBox.Controls.Add(this.enableCrosshairsCheckBox);
            this.graphControlGroupBox.Controls.Add(this.timeFormatLbl);
            this.graphControlGroupBox.Controls.Add(this.timeFormatComboBox);
            this.graphControlGroupBox.Controls.Add(this.zoomCheckBox);
            this.graphControlGroupBox.Controls.Add(this.dataLbl);
            this.graphControlGroupBox.Controls.Add(this.graphDataComboBox);
            this.graphControlGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.graphControlGroupBox.ForeColor = System.Drawing.Color.Maroon;
            this.graphControlGroupBox.Location = new System.Drawing.Point(183, 12);
            this.graphControlGroupBox.Name = "graphControlGroupBox";
            this.graphControlGroupBox.Size = new System.Drawing.Size(454, 70);
            this.graphControlGroupBox.TabIndex = 0;
            this.graphControlGroupBox.TabStop = false;
            this.graphControlGroupBox.Text = "Graph Control";
            // 
            // enableCrosshairsCheckBox
            // 
            this.enableCrosshairsCheckBox.AutoSize = true;
            this.enableCrosshairsCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableCrosshairsCheckBox.Location = new System.Drawing.Point(313, 39);
            this.enableCrosshairsCheckBox.Name = "enableCrosshairsCheckBox";
            this.enableCrosshairsCheckBox.Size = new System.Drawing.Size(110, 17);
            this.enableCrosshairsCheckBox.TabIndex = 3;
            this.enableCrosshairsCheckBox.Text = "Enable Crosshairs";
            this.enableCrosshairsCheckBox.UseVisualStyleBackColor = true;
            this.enableCrosshairsCheckBox.Visible = false;
            this.enableCrosshairsCheckBox.Click += new System.EventHandler(this.enableCrosshairsCheckBox_Click);
            this.enableCrosshairsCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.enableCrosshairsCheckBox_MouseClick);
            // 
            // timeFormatLbl
            // 
            this.timeFormatLbl.AutoSize = true;
            this.timeFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.timeFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeFormatLbl.ForeColor = System.Drawing.Color.Maroon;
            this.timeFormatLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timeFormatLbl.Location = new System.Drawing.Point(159, 19);
            this.timeFormatLbl.Name = "timeFormatLbl";
            this.timeFormatLbl.Size = new System.Drawing.Size(68, 13);
            this.timeFormatLbl.TabIndex = 17;
            this.timeFormatLbl.Text = "Time Format:";
            // 
            // timeFormatComboBox
            // 
            this.timeFormatComboBox.BackColor = System.Drawing.Color.White;
            this.timeFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeFormatComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.timeFormatComboBox.ForeColor = System.Drawing.Color.Red;
            this.timeFormatComboBox.FormattingEnabled = true;
            this.timeFormatComboBox.Items.AddRange(new object[] {
            "Raw",
            "Real"});
            this.timeFormatComboBox.Location = new System.Drawing.Point(162, 35);
            this.timeFormatComboBox.Name = "timeFormatComboBox";
            this.timeFormatComboBox.Size = new System.Drawing.Size(145, 21);
            this.timeFormatComboBox.TabIndex = 1;
            this.timeFormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.timeFormatComboBox_SelectionChangeCommitted);
            this.timeFormatComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timeFormatComboBox_KeyDown);
            // 
            // zoomCheckBox
            // 
            this.zoomCheckBox.AutoSize = true;
            this.zoomCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoomCheckBox.Location = new System.Drawing.Point(313, 17);
            this.zoomCheckBox.Name = "zoomCheckBox";
            this.zoomCheckBox.Size = new System.Drawing.Size(53, 17);
            this.zoomCheckBox.TabIndex = 2;
            this.zoomCheckBox.Text = "Zoom";
            this.zoomCheckBox.UseVisualStyleBackColor = true;
            this.zoomCheckBox.Click += new System.EventHandler(this.zoomCheckBox_Click);
            this.zoomCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.zoomCheckBox_MouseClick);
            // 
            // maximumTemperatureTextBox
            // 
            this.maximumTemperatureTextBox.BackColor = System.Drawing.Color.Black;
            this.maximumTemperatureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maximumTemperatureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumTemperatureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.maximumTemperatureTextBox.Location = new System.Drawing.Point(11, 72);
            this.maximumTemperatureTextBox.Name = "maximumTemperatureTextBox";
            this.maximumTemperatureTextBox.ReadOnly = true;
            this.maximumTemperatureTextBox.Size = new System.Drawing.Size(145, 21);
            this.maximumTemperatureTextBox.TabIndex = 27;
            this.maximumTemperatureTextBox.TabStop = false;
            this.maximumTemperatureTextBox.Text = "Max Temperature";
            // 
            // minimumTemperatureTextBox
            // 
            this.minimumTemperatureTextBox.BackColor = System.Drawing.Color.Black;
            this.minimumTemperatureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.minimumTemperatureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumTemperatureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.minimumTemperatureTextBox.Location = new System.Drawing.Point(11, 32);
            this.minimumTemperatureTextBox.Name = "minimumTemperatureTextBox";
            this.minimumTemperatureTextBox.ReadOnly = true;
            this.minimumTemperatureTextBox.Size = new System.Drawing.Size(145, 21);
            this.minimumTemperatureTextBox.TabIndex = 26;
            this.minimumTemperatureTextBox.TabStop = false;
            this.minimumTemperatureTextBox.Text = "Min Temperature";
            // 
            // maximumPressureTextBox
            // 
            this.maximumPressureTextBox.BackColor = System.Drawing.Color.Black;
            this.maximumPressureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maximumPressureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumPressureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.maximumPressureTextBox.Location = new System.Drawing.Point(11, 72);
            this.maximumPressureTextBox.Name = "maximumPressureTextBox";
            this.maximumPressureTextBox.ReadOnly = true;
            this.maximumPressureTextBox.Size = new System.Drawing.Size(145, 21);
            this.maximumPressureTextBox.TabIndex = 25;
            this.maximumPressureTextBox.TabStop = false;
            this.maximumPressureTextBox.Text = "Max Pressure";
            // 
            // minimumPressureTextBox
            // 
            this.minimumPressureTextBox.BackColor = System.Drawing.Color.Black;
            this.minimumPressureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.minimumPressureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumPressureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.minimumPressureTextBox.Location = new System.Drawing.Point(11, 32);
            this.minimumPressureTextBox.Name = "minimumPressureTextBox";
            this.minimumPressureTextBox.ReadOnly = true;
            this.minimumPressureTextBox.Size = new System.Drawing.Size(145, 21);
            this.minimumPressureTextBox.TabIndex = 24;
            this.minimumPressureTextBox.TabStop = false;
            this.minimumPressureTextBox.Text = "Min Pressure";
            // 
            // maximumTemperatureLbl
            // 
            this.maximumTemperatureLbl.AutoSize = true;
            this.maximumTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.maximumTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.maximumTemperatureLbl.ForeColor = System.Drawing.Color.Maroon;
            this.maximumTemperatureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.maximumTemperatureLbl.Location = new System.Drawing.Point(8, 56);
            this.maximumTemperatureLbl.Name = "maximumTemperatureLbl";
            this.maximumTemperatureLbl.Size = new System.Drawing.Size(117, 13);
            this.maximumTemperatureLbl.TabIndex = 23;
            this.maximumTemperatureLbl.Text = "Maximum Temperature:";
            // 
            // maximumPressureLbl
            // 
            this.maximumPressureLbl.AutoSize = true;
            this.maximumPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.maximumPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.maximumPressureLbl.ForeColor = System.Drawing.Color.Maroon;
            this.maximumPressureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.maximumPressureLbl.Location = new System.Drawing.Point(8, 56);
            this.maximumPressureLbl.Name = "maximumPressureLbl";
            this.maximumPressureLbl.Size = new System.Drawing.Size(98, 13);
            this.maximumPressureLbl.TabIndex = 22;
            this.maximumPressureLbl.Text = "Maximum Pressure:";
            // 
            // minimumTemperatureLbl
            // 
            this.minimumTemperatureLbl.AutoSize = true;
            this.minimumTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.minimumTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.minimumTemperatureLbl.ForeColor = System.Drawing.Color.Maroon;
            this.minimumTemperatureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.minimumTemperatureLbl.Location = new System.Drawing.Point(8, 16);
            this.minimumTemperatureLbl.Name = "minimumTemperatureLbl";
            this.minimumTemperatureLbl.Size = new System.Drawing.Size(114, 13);
            this.minimumTemperatureLbl.TabIndex = 21;
            this.minimumTemperatureLbl.Text = "Minimum Temperature:";
            // 
            // minimumPressureLbl
            // 
            this.minimumPressureLbl.AutoSize = true;
            this.minimumPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.minimumPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.minimumPressureLbl.ForeColor = System.Drawing.Color.Maroon;
            this.minimumPressureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.minimumPressureLbl.Location = new System.Drawing.Point(8, 16);
            this.minimumPressureLbl.Name = "minimumPressureLbl";
            this.minimumPressureLbl.Size = new System.Drawing.Size(95, 13);
            this.minimumPressureLbl.TabIndex = 20;
            this.minimumPressureLbl.Text = "Minimum Pressure:";
            // 
            // pressureGroupBox
            // 
            this.pressureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.pressureGroupBox.Controls.Add(this.maximumPressureLbl);
            this.pressureGroupBox.Controls.Add(this.minimumPressureLbl);
            this.pressureGroupBox.Controls.Add(this.minimumPressureTextBox);
            this.pressureGroupBox.Controls.Add(this.maximumPressureTextBox);
            this.pressureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureGroupBox.ForeColor = System.Drawing.Color.Maroon;
            this.pressureGroupBox.Location = new System.Drawing.Point(12, 168);
            this.pressureGroupBox.Name = "pressureGroupBox";
            this.pressureGroupBox.Size = new System.Drawing.Size(165, 107);
            this.pressureGroupBox.TabIndex = 28;
            this.pressureGroupBox.TabStop = false;
            this.pressureGroupBox.Text = "Pressure";
            // 
            // temperatureGroupBox
            // 
            this.temperatureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.temperatureGroupBox.Controls.Add(this.maximumTemperatureLbl);
            this.temperatureGroupBox.Controls.Add(this.minimumTemperatureLbl);
            this.temperatureGroupBox.Controls.Add(this.maximumTemperatureTextBox);
            this.temperatureGroupBox.Controls.Add(this.minimumTemperatureTextBox);
            this.temperatureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.temperatureGroupBox.ForeColor = System.Drawing.Color.Maroon;
            this.temperatureGroupBox.Location = new System.Drawing.Point(12, 281);
            this.temperatureGroupBox.Name = "temperatureGroupBox";
            this.temperatureGroupBox.Size = new System.Drawing.Size(165, 107);
            this.temperatureGroupBox.TabIndex = 29;
            this.temperatureGroupBox.TabStop = false;
            this.temperatureGroupBox.Text = "Temperature";
            // 
            // pointGroupBox
            // 
            this.pointGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.pointGroupBox.Controls.Add(this.timelbl);
            this.pointGroupBox.Controls.Add(this.timeTextBox);
            this.pointGroupBox.Controls.Add(this.temperatureLbl);
            this.pointGroupBox.Controls.Add(this.pressureLbl);
            this.pointGroupBox.Controls.Add(this.pressureTextBox);
            this.pointGroupBox.Controls.Add(this.temperatureTextBox);
            this.pointGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.pointGroupBox.ForeColor = System.Drawing.Color.Maroon;
            this.pointGroupBox.Location = new System.Drawing.Point(12, 12);
            this.pointGroupBox.Name = "pointGroupBox";
            this.pointGroupBox.Size = new System.Drawing.Size(165, 150);
            this.pointGroupBox.TabIndex = 29;
            this.pointGroupBox.TabStop = false;
            this.pointGroupBox.Text = "Point";
            // 
            // timelbl
            // 
            this.timelbl.AutoSize = true;
            this.timelbl.BackColor = System.Drawing.Color.Transparent;
            this.timelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.timelbl.ForeColor = System.Drawing.Color.Maroon;
            this.timelbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timelbl.Location = new System.Drawing.Point(8, 16);
            this.timelbl.Name = "timelbl";
            this.timelbl.Size = new System.Drawing.Size(33, 13);
            this.timelbl.TabIndex = 26;
            this.timelbl.Text = "Time:";
            // 
            // timeTextBox
            // 
            this.timeTextBox.BackColor = System.Drawing.Color.Black;
            this.timeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.timeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.timeTextBox.Location = new System.Drawing.Point(11, 32);
            this.timeTextBox.Name = "timeTextBox";
            this.timeTextBox.ReadOnly = true;
            this.timeTextBox.Size = new System.Drawing.Size(145, 21);
            this.timeTextBox.TabIndex = 27;
            this.timeTextBox.TabStop = false;
            this.timeTextBox.Text = "Time";
            // 
            // temperatureLbl
            // 
            this.temperatureLbl.AutoSize = true;
            this.temperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.temperatureLbl.ForeColor = System.Drawing.Color.Maroon;
            this.temperatureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.temperatureLbl.Location = new System.Drawing.Point(8, 98);
            this.temperatureLbl.Name = "temperatureLbl";
            this.temperatureLbl.Size = new System.Drawing.Size(70, 13);
            this.temperatureLbl.TabIndex = 22;
            this.temperatureLbl.Text = "Temperature:";
            // 
            // pressureLbl
            // 
            this.pressureLbl.AutoSize = true;
            this.pressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pressureLbl.ForeColor = System.Drawing.Color.Maroon;
            this.pressureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureLbl.Location = new System.Drawing.Point(8, 58);
            this.pressureLbl.Name = "pressureLbl";
            this.pressureLbl.Size = new System.Drawing.Size(51, 13);
            this.pressureLbl.TabIndex = 20;
            this.pressureLbl.Text = "Pressure:";
            // 
            // pressureTextBox
            // 
            this.pressureTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.pressureTextBox.Location = new System.Drawing.Point(11, 74);
            this.pressureTextBox.Name = "pressureTextBox";
            this.pressureTextBox.ReadOnly = true;
            this.pressureTextBox.Size = new System.Drawing.Size(145, 21);
            this.pressureTextBox.TabIndex = 24;
            this.pressureTextBox.TabStop = false;
            this.pressureTextBox.Text = "Pressure";
            // 
            // temperatureTextBox
            // 
            this.temperatureTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureTextBox.Location = new System.Drawing.Point(11, 114);
            this.temperatureTextBox.Name = "temperatureTextBox";
            this.temperatureTextBox.ReadOnly = true;
            this.temperatureTextBox.Size = new System.Drawing.Size(145, 21);
            this.temperatureTextBox.TabIndex = 25;
            this.temperatureTextBox.TabStop = false;
            this.temperatureTextBox.Text = "Temperature";
            // 
            // jobGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(649, 406);
            this.Controls.Add(this.pointGroupBox);
            this.Controls.Add(this.temperatureGroupBox);
            this.Controls.Add(this.pressureGroupBox);
            this.Controls.Add(this.graphControlGroupBox);
            this.Controls.Add(this.dataChart);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(665, 440);
            this.Name = "jobGraphForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "jobGraphForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.jobGraphForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataChart)).EndInit();
            this.graphControlGroupBox.ResumeLayout(false);
            this.graphControlGroupBox.PerformLayout();
            this.pressureGroupBox.ResumeLayout(false);
            this.pressureGroupBox.PerformLayout();
            this.temperatureGroupBox.ResumeLayout(false);
            this.temperatureGroupBox.PerformLayout();
            this.pointGroupBox.ResumeLayout(false);
            this.pointGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
