/*
 * Shows a window that plots pressure and temperature samples against time on a two-axis chart, and
 * shows the latest point and the minimum and maximum of each quantity in read-only boxes. The
 * owning main form supplies units, language, theme, user rights and the sample list, and it calls
 * back into this form through its public methods. Construction restores the window size, position,
 * history length, data selection and zoom from application settings and then builds the chart;
 * closing the window writes those values back. Each updateGraph call rebuilds both series from a
 * full list and stores the ranges in fields, which updateAxis then turns into axis bounds. Chart
 * and control access goes through small helpers that marshal to the UI thread, so updates may come
 * from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gateway
{
    /// <summary>
    /// Points live in the chart series. Apart from the owner reference, the only state kept between
    /// calls is the four range fields and the control values read back through the helpers.
    /// </summary>
    public class samplingGraphForm : Form
    {
        /// <summary>
        /// Owner passed to the constructor. Every theme, font, unit, permission and threshold read
        /// here comes from it, and closing the window and user actions call back into it, so it
        /// must be set before any handler can fire.
        /// </summary>
        private mainForm mainFormInstance;

        /// <summary>
        /// These range fields are written by updateGraph and read by updateAxis, including later
        /// reads triggered by the zoom check box. Each update first sets the minimums to
        /// Double.MaxValue and the maximums to Double.MinValue. A field that still holds its start
        /// value afterwards means no point was plotted.
        /// </summary>
        private double minimumPressure;
        private double minimumTemperature;
        private double maximumPressure;
        private double maximumTemperature;
        
        private GroupBox graphControlGroupBox;
        private Label historyLbl;
        private Label dataLbl;
        public NumericUpDown graphHistoryEdit;
        private ComboBox graphDataComboBox;
        private System.Windows.Forms.DataVisualization.Charting.Chart dataSampleChart;
        private CheckBox zoomCheckBox;
        private GroupBox temperatureGroupBox;
        private Label maximumPressureLbl;
        private Label maximumTemperatureLbl;
        private TextBox maximumTemperatureTextBox;
        private TextBox maximumPressureTextBox;
        private GroupBox PressureGroupBox;
        private Label minimumPressureLbl;
        private Label minimumTemperatureLbl;
        private TextBox minimumPressureTextBox;
        private TextBox minimumTemperatureTextBox;
        private GroupBox pointGroupBox;
        private Label timelbl;
        private TextBox timeTextBox;
        private Label temperatureLbl;
        private Label pressureLbl;
        private TextBox pressureTextBox;
        private TextBox temperatureTextBox;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The call order matters. Controls must exist before anything touches them. The owner must
        /// be set before getSettings, because setting the history value raises ValueChanged, whose
        /// handler writes to the main form. The saved data selection must be in place before
        /// applyLanguageText, which keeps the index across its item rebuild, and before
        /// initializeGraph chooses axis titles from it.
        /// </summary>
        public samplingGraphForm(mainForm mainFormInstance)
        {
            InitializeComponent();
            
            this.mainFormInstance = mainFormInstance;

            // Making the main form the owner ties this window to it: it is minimized and closed
            // with the owner and stays in front of it.
            this.Owner = mainFormInstance;

            getSettings();

            applyLanguageText();

            initialize();

            refreshSamplingGraph();
        }

        public void applyLanguageText()
        {
            // Clearing the items resets the selection to -1, so the index is read first and
            // written back after the two localized items are re-added. Index 0 stays raw and index
            // 1 stays real in every language.
            int selectedIndex = getGraphDataComboBoxSelectedIndex();
            
            this.Text = languageResource.str_Graph;
            graphControlGroupBox.Text = languageResource.str_GraphControl;
            PressureGroupBox.Text = languageResource.str_Pressure;
            temperatureGroupBox.Text = languageResource.str_Temperature;
            pointGroupBox.Text = languageResource.str_Point;
            timelbl.Text = languageResource.str_Time;
            pressureLbl.Text = languageResource.str_Pressure;
            temperatureLbl.Text = languageResource.str_Temperature;
            dataLbl.Text = languageResource.str_Data + ":";
            historyLbl.Text = languageResource.str_History + " (" + languageResource.str_Minutes + ") :";
            minimumPressureLbl.Text = languageResource.str_Minimum + ":";
            minimumTemperatureLbl.Text = languageResource.str_Minimum + ":";
            maximumPressureLbl.Text = languageResource.str_Maximum + ":";
            maximumTemperatureLbl.Text = languageResource.str_Maximum + ":";
            graphDataComboBox.Items.Clear();
            graphDataComboBox.Items.Add(languageResource.str_Raw);
            graphDataComboBox.Items.Add(languageResource.str_Real);
            // Restoring the index from code does not raise SelectionChangeCommitted, so a language
            // change does not by itself ask the main form for a graph update.
            setGraphDataComboBoxSelectedIndex(selectedIndex);
            zoomCheckBox.Text = languageResource.str_BestFit;
        }

        /// <summary>
        /// Colors and the background image are read from the main form's current theme properties
        /// each time and are not cached, so calling this again after a theme change recolors the
        /// open window in place.
        /// </summary>
        public void applyTheme()
        {
            this.BackgroundImage = mainFormInstance.SamplingGraphFormBackground;
            pointGroupBox.ForeColor = mainFormInstance.LabelTextColor;

            timelbl.ForeColor = mainFormInstance.LabelTextColor;
            pressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            temperatureLbl.ForeColor = mainFormInstance.LabelTextColor;
            graphControlGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            PressureGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            temperatureGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            dataLbl.ForeColor = mainFormInstance.LabelTextColor;
            historyLbl.ForeColor = mainFormInstance.LabelTextColor;
            graphDataComboBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;

            minimumPressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            minimumTemperatureLbl.ForeColor = mainFormInstance.LabelTextColor;
            maximumPressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            maximumTemperatureLbl.ForeColor = mainFormInstance.LabelTextColor;

            graphHistoryEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            zoomCheckBox.ForeColor = mainFormInstance.LabelTextColor;

            timeTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            pressureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            temperatureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            minimumPressureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            minimumTemperatureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            maximumPressureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            maximumTemperatureTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            graphHistoryEdit.BackColor = mainFormInstance.NumericUpDownBackColor;
            graphHistoryEdit.ForeColor = mainFormInstance.NumericUpDownColor;
        }

        /// <summary>
        /// Only the value displays, the data selector and the history box get the main form's font;
        /// labels and group captions keep their designer fonts.
        /// </summary>
        public void applyFont()
        {
            timeTextBox.Font = mainFormInstance.LabelFont;
            pressureTextBox.Font = mainFormInstance.LabelFont;
            temperatureTextBox.Font = mainFormInstance.LabelFont;
            
            minimumPressureTextBox.Font = mainFormInstance.LabelFont;
            maximumPressureTextBox.Font = mainFormInstance.LabelFont;
            minimumTemperatureTextBox.Font = mainFormInstance.LabelFont;
            maximumTemperatureTextBox.Font = mainFormInstance.LabelFont;

            graphDataComboBox.Font = mainFormInstance.LabelFont;
            graphHistoryEdit.Font = mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Resets the window to a blank state for the current settings. The seven value boxes are
        /// emptied (until then they show designer placeholder text), the control state follows the
        /// main form's ControlsDisabled flag, and the chart is rebuilt. initializeGraph discards
        /// the old series and their points, so nothing is plotted until the next updateGraph.
        /// </summary>
        public void initialize()
        {
            this.applyTheme();

            this.applyFont();

            timeTextBox.Clear();
            pressureTextBox.Clear();
            temperatureTextBox.Clear();
            minimumPressureTextBox.Clear();
            minimumTemperatureTextBox.Clear();
            maximumPressureTextBox.Clear();
            maximumTemperatureTextBox.Clear();

            if (mainFormInstance.ControlsDisabled)
            {
                disableControls();
            }
            else
            {
                enableControls();
            }

            initializeGraph();

            // This runs last, so the data selector's enabled state and any forced real selection
            // apply on both the enabled and the disabled path.
            setUserLevelControls();
        }

        /// <summary>
        /// Discards and recreates the legend and both series, so any plotted points are lost. The
        /// series are created under the localized pressure and temperature names current at this
        /// call, and every later helper looks them up by the same languageResource properties.
        /// After a language change this must run again before updateGraph, or the lookups will not
        /// find the series.
        /// </summary>
        public void initializeGraph()
        {
            string pressureAbbr = "";
            string temperatureAbbr = "";

            // Pressure unit indexes 0 to 9 map to the abbreviations in pairs, absolute then gauge
            // for each unit. An index outside that range leaves the abbreviation empty, so the
            // axis title ends in empty parentheses.
            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                case 0:
                    pressureAbbr = languageResource.str_psiA;
                    break;
                case 1:
                    pressureAbbr = languageResource.str_psiG;
                    break;
                case 2:
                    pressureAbbr = languageResource.str_kPaA;
                    break;
                case 3:
                    pressureAbbr = languageResource.str_kPaG;
                    break;
                case 4:
                    pressureAbbr = languageResource.str_BarA;
                    break;
                case 5:
                    pressureAbbr = languageResource.str_BarG;
                    break;
                case 6:
                    pressureAbbr = languageResource.str_MPaA;
                    break;
                case 7:
                    pressureAbbr = languageResource.str_MPaG;
                    break;
                case 8:
                    pressureAbbr = languageResource.str_kgcm2A;
                    break;
                case 9:
                    pressureAbbr = languageResource.str_kgcm2G;
                    break;
            }

            // Temperature indexes 0 to 2 select Celsius, Fahrenheit and Kelvin; any other value
            // leaves the unit text empty.
            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                case 0:
                    temperatureAbbr = languageResource.str_CelsiusAbbr;
                    break;
                case 1:
                    temperatureAbbr = languageResource.str_FahrenheitAbbr;
                    break;
                case 2:
                    temperatureAbbr = languageResource.str_KelvinAbbr;
                    break;
            }

            // Every exception in this block is swallowed. A failure partway, such as a missing
            // title or chart area, leaves the chart partly configured and reports no error.
            try
            {
                dataSampleChart.Legends.Clear();
                dataSampleChart.Series.Clear();

                // The legend is named "Legend" so that both series can attach to it by that name
                // further down.
                dataSampleChart.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("Legend"));
                dataSampleChart.Legends["Legend"].Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                dataSampleChart.Legends["Legend"].Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
                dataSampleChart.Legends["Legend"].BackColor = System.Drawing.Color.White;
                dataSampleChart.Legends["Legend"].BackColor = Color.LightCyan;
                dataSampleChart.Legends["Legend"].BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
                dataSampleChart.Legends["Legend"].BorderWidth = 1;
                dataSampleChart.Legends["Legend"].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                dataSampleChart.Legends["Legend"].BorderColor = Color.Black;
                dataSampleChart.Legends["Legend"].ShadowOffset = 3;

                // Titles[0] and ChartAreas[0] are the single title and chart area added in
                // InitializeComponent; this code depends on both existing.
                dataSampleChart.Titles[0].Text = languageResource.str_SamplingChartTitle;

                //setup chart's series
                dataSampleChart.Series.Add(languageResource.str_Pressure);

                dataSampleChart.Series.Add(languageResource.str_Temperature);

                dataSampleChart.ChartAreas[0].AxisX.Title = languageResource.str_Time + " (" + languageResource.str_RealTime + ")";
                dataSampleChart.ChartAreas[0].AxisY.TitleForeColor = Color.Navy;
                dataSampleChart.ChartAreas[0].AxisY2.TitleForeColor = Color.Maroon;
                dataSampleChart.ChartAreas[0].AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                dataSampleChart.ChartAreas[0].AxisY2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                dataSampleChart.ChartAreas[0].AxisY.LineWidth = 2;
                dataSampleChart.ChartAreas[0].AxisY2.LineWidth = 2;

                // With raw selected but raw data disabled, neither axis title is written here, so
                // both keep their previous text.
                if (getGraphDataComboBoxSelectedIndex() == 0)
                {
                    if (mainFormInstance.EnableRawData)
                    {
                        setDataSampleChartAxisYTitle(languageResource.str_RawPressure);
                        setDataSampleChartAxisY2Title(languageResource.str_RawTemperature);
                    }
                }
                else if (getGraphDataComboBoxSelectedIndex() == 1)
                {
                    setDataSampleChartAxisYTitle(languageResource.str_Pressure + " (" + pressureAbbr + ")");
                    setDataSampleChartAxisY2Title(languageResource.str_Temperature + " (" + temperatureAbbr + ")");
                }

                dataSampleChart.Series[languageResource.str_Pressure].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                dataSampleChart.Series[languageResource.str_Temperature].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                dataSampleChart.Series[languageResource.str_Pressure].BorderWidth = 3;
                dataSampleChart.Series[languageResource.str_Temperature].BorderWidth = 3;
                dataSampleChart.Series[languageResource.str_Pressure].ShadowOffset = 0;
                dataSampleChart.Series[languageResource.str_Temperature].ShadowOffset = 0;
                dataSampleChart.Series[languageResource.str_Pressure].Color = Color.RoyalBlue;
                dataSampleChart.Series[languageResource.str_Temperature].Color = Color.Firebrick;
                // Time X values make the series treat each DateTime as a time of day, which
                // matches the H:mm:ss axis labels set below.
                dataSampleChart.Series[languageResource.str_Pressure].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
                dataSampleChart.Series[languageResource.str_Temperature].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;

                dataSampleChart.Series[languageResource.str_Pressure].Points.Dispose();
                dataSampleChart.Series[languageResource.str_Temperature].Points.Dispose();

                dataSampleChart.Series[languageResource.str_Pressure].Legend = "Legend";
                dataSampleChart.Series[languageResource.str_Temperature].Legend = "Legend";
                dataSampleChart.Series[languageResource.str_Pressure].IsVisibleInLegend = true;
                dataSampleChart.Series[languageResource.str_Temperature].IsVisibleInLegend = true;

                //assign y axis to the data series
                dataSampleChart.Series[languageResource.str_Pressure].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                // Pressure uses the left axis (AxisY) and temperature the right axis (AxisY2).
                // That is why the Y titles and bounds everywhere in this form follow pressure and
                // the Y2 ones follow temperature.
                dataSampleChart.Series[languageResource.str_Temperature].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;

                dataSampleChart.ChartAreas[0].AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
                dataSampleChart.ChartAreas[0].AxisX.LabelStyle.Format = "{H:mm:ss}";
            }
            catch
            { }
        }

        public void disableControls()
        {

        }

        public void enableControls()
        {
            setUserLevelControls();
        }

        /// <summary>
        /// Does nothing while the main form reports CommunicationBusy, leaving the selector as it
        /// was. Otherwise the selector is usable only when raw data is enabled and a memory device
        /// is connected. With raw data enabled but no device, it is locked and keeps its current
        /// choice, which may still be raw. With raw data disabled it is locked and forced to index
        /// 1 (real). That code change does not raise SelectionChangeCommitted, so it does not
        /// request a graph update by itself.
        /// </summary>
        public void setUserLevelControls()
        {
            if (!mainFormInstance.CommunicationBusy)
            {
                if (mainFormInstance.EnableRawData)
                {
                    if (mainFormInstance.MemoryDeviceConnected)
                    {
                        setGraphDataComboBoxEnabledState(true);
                    }
                    else
                    {
                        setGraphDataComboBoxEnabledState(false);
                    }
                }
                else
                {
                    setGraphDataComboBoxEnabledState(false);
                    setGraphDataComboBoxSelectedIndex(1);
                }
            }
        }

        /// <summary>
        /// Restores the geometry and control values that saveSettings stored. A saved size is used
        /// only when both sides are at least the minimum size (665 by 440) and smaller than the
        /// virtual screen; otherwise the minimum size is used. Sizing comes before placement
        /// because the position check uses the new width.
        /// </summary>
        public void getSettings()
        {
            if ((Properties.Settings.Default.settings_samplingGraphFormWidth >= this.MinimumSize.Width)&&
                (Properties.Settings.Default.settings_samplingGraphFormHeight >= this.MinimumSize.Height)&&
                (Properties.Settings.Default.settings_samplingGraphFormWidth < System.Windows.Forms.SystemInformation.VirtualScreen.Width) && 
                (Properties.Settings.Default.settings_samplingGraphFormHeight < System.Windows.Forms.SystemInformation.VirtualScreen.Height))
            {
                this.Width = Properties.Settings.Default.settings_samplingGraphFormWidth;
                this.Height = Properties.Settings.Default.settings_samplingGraphFormHeight;    
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;    
            }

            // The form is moved to 0,0 if it would lie wholly left of the origin, if its top is
            // negative, or if it starts beyond the virtual screen's width or height. With a width
            // of 665, a saved left of -700 gives -35 and is reset, while -600 gives 65 and is
            // kept. The tests compare against VirtualScreen's width and height, not its bounds.
            if ((Properties.Settings.Default.settings_samplingGraphFormLeft + this.Width < 0)
                || (Properties.Settings.Default.settings_samplingGraphFormTop < 0)
                || (Properties.Settings.Default.settings_samplingGraphFormLeft >= System.Windows.Forms.SystemInformation.VirtualScreen.Width)
                || (Properties.Settings.Default.settings_samplingGraphFormTop >= System.Windows.Forms.SystemInformation.VirtualScreen.Height))
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_samplingGraphFormLeft;
                this.Top = Properties.Settings.Default.settings_samplingGraphFormTop; 
            }

            try
            {
                // The history box accepts 1 to 15. Any saved value outside that range, including 0
                // or a negative value, throws ArgumentOutOfRangeException and falls back to the
                // maximum, 15. A value that differs from the current one raises ValueChanged,
                // which copies it to the main form's ChartHistoryWindow.
                graphHistoryEdit.Value = (decimal)Properties.Settings.Default.settings_graphHistoryValue;
            }
            catch (ArgumentOutOfRangeException)
            {
                graphHistoryEdit.Value = graphHistoryEdit.Maximum;
            }

            try
            {
                // The selector still holds its two designer items here, so the valid indexes are 0
                // and 1. A negative saved index selects raw (0). Any other failure, such as an
                // index past the last item, also falls back to raw through the catch.
                if (Properties.Settings.Default.settings_graphDataSelectionIndex < 0)
                {
                    setGraphDataComboBoxSelectedIndex(0);
                }
                else
                {
                    setGraphDataComboBoxSelectedIndex(Properties.Settings.Default.settings_graphDataSelectionIndex);
                }
            }
            catch
            {
                setGraphDataComboBoxSelectedIndex(0);
            }

            // Setting Checked from code does not raise the Click event, so updateAxis is not
            // called here; the restored zoom state takes effect at the next updateGraph.
            setZoomCheckBoxChecked(Properties.Settings.Default.settings_samplingChartZoom);
        }

        /// <summary>
        /// Writes back the values getSettings reads, using the same size and position checks, so a
        /// window of invalid size is stored at the minimum size and an off-screen one at 0,0. Any
        /// exception, including one from Save, is swallowed, so a failed save goes unreported.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                if ((this.Width >= this.MinimumSize.Width)&&
                    (this.Height >= this.MinimumSize.Height)&&
                    (this.Width < System.Windows.Forms.SystemInformation.VirtualScreen.Width) && 
                    (this.Height < System.Windows.Forms.SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_samplingGraphFormWidth = this.Width;
                    Properties.Settings.Default.settings_samplingGraphFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_samplingGraphFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_samplingGraphFormHeight = this.MinimumSize.Height;    
                }

                if ((this.Left + this.Width < 0)
                    || (this.Top < 0)
                    || (this.Left >= System.Windows.Forms.SystemInformation.VirtualScreen.Width)
                    || (this.Top >= System.Windows.Forms.SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_samplingGraphFormLeft = 0;
                    Properties.Settings.Default.settings_samplingGraphFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_samplingGraphFormLeft = this.Left;
                    Properties.Settings.Default.settings_samplingGraphFormTop = this.Top; 
                }

                // The history value is at most 15, so the Int16 conversion cannot overflow.
                Properties.Settings.Default.settings_graphHistoryValue = Convert.ToInt16(graphHistoryEdit.Value);
                Properties.Settings.Default.settings_graphDataSelectionIndex = getGraphDataComboBoxSelectedIndex();
                Properties.Settings.Default.settings_samplingChartZoom = zoomCheckBox.Checked;

                Properties.Settings.Default.Save();
            }
            catch { }
        }

        public void refreshSamplingGraph()
        {
        }

        /// <summary>
        /// Rebuilds both series from the full sample list instead of appending. It then refreshes
        /// the latest-point boxes, the axis bounds and the min and max boxes, in that order.
        /// updateAxis must follow the plotting loop because it reads the range fields the loop
        /// fills. The list is read on the calling thread, while each chart or control access is
        /// marshalled through Invoke, so this can be called from a worker thread.
        /// </summary>
        public void updateGraph(List<sample> samplesList)
        {
            double pressureValue = 0;
            double temperatureValue = 0;
            double pressureValueAxis = 0;
            double temperatureValueAxis = 0;
            // Holds the X value of the point being added. Each loop pass overwrites it before use,
            // so the initial date is never plotted.
            DateTime timeStampValue = new DateTime(1899,12,30);//arbitrary date
            bool graphRawSelected = false;

            //Initialize Variable
            minimumPressure = Double.MaxValue;
            minimumTemperature = Double.MaxValue;
            maximumPressure = Double.MinValue;
            maximumTemperature = Double.MinValue;

            // Index 0 means raw. Any other index, including -1 when nothing is selected, is
            // treated as real.
            if (getGraphDataComboBoxSelectedIndex() == 0)
            {
                graphRawSelected = true;
            }
            else
            {
                graphRawSelected = false;
            }

            //Suspend Chart Updates
            setDataSampleChartSuspendUpdates(languageResource.str_Pressure);
            setDataSampleChartSuspendUpdates(languageResource.str_Temperature);
            // Points are removed one at a time from the end of each series while updates are
            // suspended. When both series hold the same count, a single loop empties them
            // together; otherwise each series is emptied in its own loop.
            if (getDataSampleChartPointsCount(languageResource.str_Pressure) == getDataSampleChartPointsCount(languageResource.str_Temperature))
            {
                while (getDataSampleChartPointsCount(languageResource.str_Pressure) > 0)
                {
                    setDataSampleChartPointsRemoveAt(languageResource.str_Pressure);
                    setDataSampleChartPointsRemoveAt(languageResource.str_Temperature);
                }
            }
            else
            {
                while (getDataSampleChartPointsCount(languageResource.str_Pressure) > 0)
                {
                    setDataSampleChartPointsRemoveAt(languageResource.str_Pressure);
                }

                while (getDataSampleChartPointsCount(languageResource.str_Temperature) > 0)
                {
                    setDataSampleChartPointsRemoveAt(languageResource.str_Temperature);
                }
            }
            // Each suspend above is paired with a resume here; leaving one unmatched would keep
            // the chart from redrawing that series.
            setDataSampleChartResumeUpdates(languageResource.str_Pressure);
            setDataSampleChartResumeUpdates(languageResource.str_Temperature);

            setDataSampleChartPointsClear(languageResource.str_Pressure);
            setDataSampleChartPointsClear(languageResource.str_Temperature);

            // Both point collections and the series collection stay suspended for the whole
            // refill, so the chart does not repaint after each added point. The matching resumes
            // come after the loop.
            setDataSampleChartSuspendUpdates(languageResource.str_Pressure);
            setDataSampleChartSuspendUpdates(languageResource.str_Temperature);
            setDataSampleChartSuspendUpdates();

            // The latest-point boxes show only the last sample in the list. In raw mode the values
            // are printed with no decimals, so 1234.6 becomes "1235". If raw data is disabled, the
            // pressure and temperature boxes are emptied while the time box keeps its old text.
            if (graphRawSelected)
            {
                if (mainFormInstance.EnableRawData)
                {
                    // An empty list leaves all three latest-point boxes with their previous text.
                    if (samplesList.Count > 0)
                    {
                        setPressureTextBox(string.Format("{0:F0}", samplesList[samplesList.Count - 1].rawPressure));
                        setTemperatureTextBox(string.Format("{0:F0}", samplesList[samplesList.Count - 1].rawTemperature));
                        setTimeTextBox(samplesList[samplesList.Count - 1].realTimeStamp.ToString("H:mm:ss"));
                    }
                }
                else
                {
                    setPressureTextBox("");
                    setTemperatureTextBox("");
                }
            }
            else if (!graphRawSelected)
            {
                // In real mode nothing is shown or plotted unless the main form's
                // SamplingRealCounts flag is set.
                if (mainFormInstance.SamplingRealCounts)
                {
                    if (samplesList.Count > 0)
                    {
                        // The low-pressure rule used throughout this form: for a user who is not a
                        // super user, with the indicator not disabled, a real pressure below
                        // LowPressureLimit is shown as the localized low-pressure text instead of
                        // a number.
                        if ((!mainFormInstance.SuperUser)
                            && (!mainFormInstance.Disable_LowPressureIndicator)
                            && (samplesList[samplesList.Count - 1].realPressure < mainFormInstance.LowPressureLimit))
                        {
                            setPressureTextBox(languageResource.str_LowPressure);
                        }
                        else
                        {
                            // The format string is built from DecimalPlaces. With 2 it becomes
                            // "{0:F2}", so 14.696 is shown as "14.70".
                            setPressureTextBox(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", samplesList[samplesList.Count - 1].realPressure));
                        }

                        setTemperatureTextBox(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", samplesList[samplesList.Count - 1].realTemperature));
                        setTimeTextBox(samplesList[samplesList.Count - 1].realTimeStamp.ToString("H:mm:ss"));
                    }
                }
            }

            // Each sample adds one point to each series at its realTimeStamp, or adds to neither.
            // The two series therefore leave this loop with equal counts, which lets the next call
            // take the paired removal path.
            for (int i = 0; i < samplesList.Count; i++)
            {
                timeStampValue = samplesList[i].realTimeStamp;
                if (graphRawSelected)
                {
                    if (mainFormInstance.EnableRawData)
                    {
                        pressureValue = samplesList[i].rawPressure;
                        temperatureValue = samplesList[i].rawTemperature;

                        // In raw mode the minimums and maximums are taken from the plotted values
                        // themselves.
                        if (minimumPressure > pressureValue)
                        {
                            minimumPressure = pressureValue;
                        }

                        if (maximumPressure < pressureValue)
                        {
                            maximumPressure = pressureValue;
                        }

                        if (minimumTemperature > temperatureValue)
                        {
                            minimumTemperature = temperatureValue;
                        }

                        if (maximumTemperature < temperatureValue)
                        {
                            maximumTemperature = temperatureValue;
                        }

                        setDataSampleChartPointsAddXY(languageResource.str_Pressure, timeStampValue, pressureValue);
                        setDataSampleChartPointsAddXY(languageResource.str_Temperature, timeStampValue, temperatureValue);
                    }
                }
                else if (!graphRawSelected)
                {
                    if (mainFormInstance.SamplingRealCounts)
                    {
                        if ((!mainFormInstance.SuperUser)
                            && (!mainFormInstance.Disable_LowPressureIndicator)
                            && (samplesList[i].realPressure < mainFormInstance.LowPressureLimit))
                        {
                            // A low reading is plotted at 0 instead of its value. The range fields
                            // below still use the real pressure, so the recorded minimum can sit
                            // above the plotted line.
                            pressureValueAxis = 0;
                        }
                        else
                        {
                            pressureValueAxis = samplesList[i].realPressure;
                        }
                        temperatureValueAxis = samplesList[i].realTemperature;

                        // Uses the unmodified real pressure, so low readings still count toward
                        // the minimum and the maximum.
                        if (minimumPressure > samplesList[i].realPressure)
                        {
                            minimumPressure = samplesList[i].realPressure;
                        }

                        if (maximumPressure < samplesList[i].realPressure)
                        {
                            maximumPressure = samplesList[i].realPressure;
                        }

                        if (minimumTemperature > temperatureValueAxis)
                        {
                            minimumTemperature = temperatureValueAxis;
                        }

                        if (maximumTemperature < temperatureValueAxis)
                        {
                            maximumTemperature = temperatureValueAxis;
                        }

                        setDataSampleChartPointsAddXY(languageResource.str_Pressure, timeStampValue, pressureValueAxis);
                        setDataSampleChartPointsAddXY(languageResource.str_Temperature, timeStampValue, temperatureValueAxis);
                    }
                }
            }

            //Resume Chart Updates
            setDataSampleChartResumeUpdates(languageResource.str_Pressure);
            setDataSampleChartResumeUpdates(languageResource.str_Temperature);
            setDataSampleChartResumeUpdates();

            // Runs before the min and max boxes are written. It depends only on the range fields,
            // not on what those boxes show.
            updateAxis();

            // A minimum still at Double.MaxValue means no sample was plotted, and the box is
            // blanked. This happens for an empty list, for raw mode with raw data disabled, and
            // for real mode without SamplingRealCounts.
            if ((minimumPressure == Double.MaxValue) || (minimumPressure == Double.MinValue))
            {
                setMinimumPressureTextBox("");
            }
            else
            {
                if (graphRawSelected)
                {
                    if (mainFormInstance.EnableRawData)
                    {
                        setMinimumPressureTextBox(string.Format("{0:F0}", minimumPressure));
                    }
                }
                else if (!graphRawSelected)
                {
                    // Applies the low-pressure rule to the smallest reading. With a limit of 1.0
                    // and readings 0.4 and 12, the minimum box shows the low-pressure text and the
                    // maximum box shows "12.00" at two decimals.
                    if ((!mainFormInstance.SuperUser)
                        && (!mainFormInstance.Disable_LowPressureIndicator)
                        && (minimumPressure < mainFormInstance.LowPressureLimit))
                    {
                        setMinimumPressureTextBox(languageResource.str_LowPressure);
                    }
                    else
                    {
                        setMinimumPressureTextBox(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumPressure));
                    }
                }
            }

            if ((minimumTemperature == Double.MaxValue) || (minimumTemperature == Double.MinValue))
            {
                setMinimumTemperatureTextBox("");
            }
            else
            {
                if (graphRawSelected)
                {
                    if (mainFormInstance.EnableRawData)
                    {
                        setMinimumTemperatureTextBox(string.Format("{0:F0}", minimumTemperature));
                    }
                }
                else if (!graphRawSelected)
                {
                    // Temperature has no low-value rule, so its boxes always show the number with
                    // DecimalPlaces digits.
                    setMinimumTemperatureTextBox(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", minimumTemperature));
                }
            }

            if ((maximumPressure == Double.MaxValue) || (maximumPressure == Double.MinValue))
            {
                setMaximumPressureTextBox("");
            }
            else
            {
                if (graphRawSelected)
                {
                    if (mainFormInstance.EnableRawData)
                    {
                        setMaximumPressureTextBox(string.Format("{0:F0}", maximumPressure));
                    }
                }
                else if (!graphRawSelected)
                {
                    // The maximum box shows the low-pressure text only when every reading was
                    // below the limit, because the maximum is the largest reading.
                    if ((!mainFormInstance.SuperUser)
                        && (!mainFormInstance.Disable_LowPressureIndicator)
                        && (maximumPressure < mainFormInstance.LowPressureLimit))
                    {
                        setMaximumPressureTextBox(languageResource.str_LowPressure);
                    }
                    else
                    {
                        setMaximumPressureTextBox(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumPressure));
                    }
                }
            }

            if ((maximumTemperature == Double.MaxValue) || (maximumTemperature == Double.MinValue))
            {
                setMaximumTemperatureTextBox("");
            }
            else
            {
                if (graphRawSelected)
                {
                    if (mainFormInstance.EnableRawData)
                    {
                        setMaximumTemperatureTextBox(string.Format("{0:F0}", maximumTemperature));
                    }
                }
                else if (!graphRawSelected)
                {
                    setMaximumTemperatureTextBox(string.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", maximumTemperature));
                }
            }
        }

        /// <summary>
        /// Returns the fraction of a value used as axis padding. The exponent is the ceiling of the
        /// base-50 logarithm of the value's size, raised to at least 1, and the result is
        /// scalingFactor divided by 10 to that power. With a factor of 1, 100 gives a log of 1.18,
        /// exponent 2 and fraction 0.01, and 3000 gives 2.05, exponent 3 and fraction 0.001. Every
        /// value up to 50 in size gets 0.1.
        /// </summary>
        private double axisScaler(double value, double scalingFactor)
        {
            int exponent = 0;
            double multiplier = 0;

            // Math.Log of zero is negative infinity, and Convert.ToInt16 throws OverflowException
            // for infinity or NaN, so this step cannot handle a zero value.
            exponent = Convert.ToInt16(Math.Ceiling(Math.Log(Math.Abs(value), 50)));//Logarithm to base of 50

            // Values of 50 or less in size land here, including fractions whose logarithm is
            // negative, and use exponent 1.
            if (exponent <= 0)
            {
                exponent = 1;
            }

            multiplier = scalingFactor / (Math.Pow(10, exponent));

            return multiplier;
        }

        /// <summary>
        /// Sets the Y and Y2 bounds from the ranges computed in the last updateGraph, so it must
        /// run after it. It leaves a bound automatic (NaN) for best fit, for a zero value, for a
        /// range still at its start value (nothing plotted), and for low pressure.
        /// </summary>
        private void updateAxis()
        {
            bool graphRawSelected = false;
            // Math.Round below accepts 0 to 15 digits, so DecimalPlaces must lie in that range.
            int decimalPlaces = Convert.ToInt32(mainFormInstance.DecimalPlaces);

            if (getGraphDataComboBoxSelectedIndex() == 0)
            {
                graphRawSelected = true;
            }
            else
            {
                graphRawSelected = false;
            }   

            // When raw is selected but raw data is disabled, all four bounds are left as they
            // were.
            if ((mainFormInstance.EnableRawData) || (!graphRawSelected))
            {
                // Best fit hands all four bounds back to the chart's automatic scaling; NaN is the
                // Chart control's value for an automatic bound.
                if (getZoomCheckBoxChecked())
                {
                    setChartAreasAxisYMinimum(double.NaN);
                    setChartAreasAxisY2Minimum(double.NaN);

                    setChartAreasAxisYMaximum(double.NaN);
                    setChartAreasAxisY2Maximum(double.NaN);
                }
                else
                {
                    //update axis
                    if ((!graphRawSelected) 
                        && (!mainFormInstance.SuperUser)
                        && (!mainFormInstance.Disable_LowPressureIndicator)
                        && (minimumPressure < mainFormInstance.LowPressureLimit))
                    {
                        // In real mode a minimum below the limit was plotted at 0, which a bound
                        // derived from the real minimum would cut off. For example, a real minimum
                        // of 0.5 would give a bound of 0.45. So this bound stays automatic.
                        setChartAreasAxisYMinimum(double.NaN);    
                    }
                    else 
                    {
                        // Zero must not reach axisScaler (see its exponent step), so an exact zero,
                        // like a range with nothing plotted, leaves this bound automatic instead.
                        if ((minimumPressure == 0) || (minimumPressure == Double.MaxValue))
                        {
                            setChartAreasAxisYMinimum(double.NaN);
                        }
                        else
                        {
                            // Moves the bound outward by the axisScaler fraction and rounds it. A
                            // minimum of 14.7 with 2 decimals gives 14.7 - 1.47 = 13.23. For a
                            // negative minimum the Abs keeps the shift downward, so -20 gives -22.
                            setChartAreasAxisYMinimum(Math.Round(minimumPressure - Math.Abs(minimumPressure * axisScaler(minimumPressure, 1)), decimalPlaces));
                        }
                    }

                    // Temperature has no low-value case; only zero and the no-data start value
                    // leave this bound automatic.
                    if ((minimumTemperature == 0) || (minimumTemperature == Double.MaxValue))
                    {
                        setChartAreasAxisY2Minimum(double.NaN);
                    }
                    else
                    {
                        setChartAreasAxisY2Minimum(Math.Round(minimumTemperature - Math.Abs(minimumTemperature * axisScaler(minimumTemperature, 1)), decimalPlaces));
                    }

                    if ((!graphRawSelected)       
                        && (!mainFormInstance.SuperUser)
                        && (!mainFormInstance.Disable_LowPressureIndicator)
                        && (maximumPressure < mainFormInstance.LowPressureLimit))
                    {
                        // If even the largest reading is below the limit, every plotted pressure
                        // is 0, so the top bound is left automatic as well.
                        setChartAreasAxisYMaximum(double.NaN);
                    }
                    else
                    {
                        if ((maximumPressure == 0) || (maximumPressure == Double.MinValue))
                        {
                            setChartAreasAxisYMaximum(double.NaN);
                        }
                        else
                        {
                            // The same outward padding as the minimum, upward: a maximum of 14.7
                            // gives 16.17, and a maximum of 100 gives 100 + 1 = 101.
                            setChartAreasAxisYMaximum(Math.Round(maximumPressure + Math.Abs(maximumPressure * axisScaler(maximumPressure, 1)), decimalPlaces));
                        }
                    }

                    if ((maximumTemperature == 0) || (maximumTemperature == Double.MinValue))
                    {
                        setChartAreasAxisY2Maximum(double.NaN);
                    }
                    else
                    {
                        setChartAreasAxisY2Maximum(Math.Round(maximumTemperature + Math.Abs(maximumTemperature * axisScaler(maximumTemperature, 1)), decimalPlaces));
                    }
                }
            }
        }

        /// <summary>
        /// Sets both axis titles and label formats for the current data selection and units, using
        /// the same unit mapping as initializeGraph. Raw labels use no decimals, and real labels
        /// always use two, regardless of DecimalPlaces. With raw selected and raw data disabled,
        /// nothing changes.
        /// </summary>
        public void updateAxisTitles()
        {
            string pressureAbbr = "";
            string temperatureAbbr = "";

            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                case 0:
                    pressureAbbr = languageResource.str_psiA;
                    break;
                case 1:
                    pressureAbbr = languageResource.str_psiG;
                    break;
                case 2:
                    pressureAbbr = languageResource.str_kPaA;
                    break;
                case 3:
                    pressureAbbr = languageResource.str_kPaG;
                    break;
                case 4:
                    pressureAbbr = languageResource.str_BarA;
                    break;
                case 5:
                    pressureAbbr = languageResource.str_BarG;
                    break;
                case 6:
                    pressureAbbr = languageResource.str_MPaA;
                    break;
                case 7:
                    pressureAbbr = languageResource.str_MPaG;
                    break;
                case 8:
                    pressureAbbr = languageResource.str_kgcm2A;
                    break;
                case 9:
                    pressureAbbr = languageResource.str_kgcm2G;
                    break;
            }

            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                case 0:
                    temperatureAbbr = languageResource.str_CelsiusAbbr;
                    break;
                case 1:
                    temperatureAbbr = languageResource.str_FahrenheitAbbr;
                    break;
                case 2:
                    temperatureAbbr = languageResource.str_KelvinAbbr;
                    break;
            }

            if (getGraphDataComboBoxSelectedIndex() == 0)
            {
                if (mainFormInstance.EnableRawData)
                {
                    setDataSampleChartAxisYTitle(languageResource.str_RawPressure);
                    setDataSampleChartAxisY2Title(languageResource.str_RawTemperature);
                    setDataSampleChartAxisYLabelFormat("{0:F0}");
                    setDataSampleChartAxisY2LabelFormat("{0:F0}");
                }
            }
            else if (getGraphDataComboBoxSelectedIndex() == 1)
            {
                setDataSampleChartAxisYTitle(languageResource.str_Pressure + " (" + pressureAbbr + ")");
                setDataSampleChartAxisY2Title(languageResource.str_Temperature + " (" + temperatureAbbr + ")");
                setDataSampleChartAxisYLabelFormat("{0:F2}");
                setDataSampleChartAxisY2LabelFormat("{0:F2}");
            }
        }

        /// <summary>
        /// Each setter and getter below follows one pattern. When called off the UI thread it
        /// re-invokes itself through Control.Invoke, which waits until the UI thread has run it, so
        /// a written value is in place and a read value is current when the call returns.
        /// </summary>
        private void setDataSampleChartAxisYTitle(string title)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartAxisYTitle), title);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY.Title = title;
            }
        }

        private void setDataSampleChartAxisY2Title(string title)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartAxisY2Title), title);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY2.Title = title;
            }
        }

        private void setDataSampleChartAxisYLabelFormat(string format)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartAxisYLabelFormat), format);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY.LabelStyle.Format = format;
            }
        }

        private void setDataSampleChartAxisY2LabelFormat(string format)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartAxisY2LabelFormat), format);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY2.LabelStyle.Format = format;
            }
        }

        /// <summary>
        /// Resumes updates on one series' point collection and balances
        /// setDataSampleChartSuspendUpdates with the same series name.
        /// </summary>
        private void setDataSampleChartResumeUpdates(string series)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartResumeUpdates), series);
            }
            else
            {
                dataSampleChart.Series[series].Points.ResumeUpdates();
            }
        }

        /// <summary>
        /// This overload has no series name and acts on the whole series collection; it balances
        /// the parameterless suspend.
        /// </summary>
        private void setDataSampleChartResumeUpdates()
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action(setDataSampleChartResumeUpdates));
            }
            else
            {
                dataSampleChart.Series.ResumeUpdates();
            }
        }

        private void setDataSampleChartSuspendUpdates(string series)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartSuspendUpdates), series);
            }
            else
            {
                dataSampleChart.Series[series].Points.SuspendUpdates();
            }
        }

        private void setDataSampleChartSuspendUpdates()
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action(setDataSampleChartSuspendUpdates));
            }
            else
            {
                dataSampleChart.Series.SuspendUpdates();
            }
        }

        /// <summary>
        /// Empties the named series' point collection on the UI thread.
        /// </summary>
        private void setDataSampleChartPointsClear(string series)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartPointsClear), series);
            }
            else
            {
                dataSampleChart.Series[series].Points.Clear();
            }
        }

        /// <summary>
        /// Uses a Func so the count comes back through Invoke; Invoke returns it boxed as object,
        /// hence the cast.
        /// </summary>
        private int getDataSampleChartPointsCount(string series)
        {
            if (dataSampleChart.InvokeRequired)
            {
                return (int)dataSampleChart.Invoke(new Func<string, int>(getDataSampleChartPointsCount), series);
            }
            else
            {
                return dataSampleChart.Series[series].Points.Count;
            }
        }

        /// <summary>
        /// Removes the last point. The count is read directly because this branch already runs on
        /// the UI thread. An empty series would give index -1 and throw, so updateGraph calls this
        /// only while the count is above zero.
        /// </summary>
        private void setDataSampleChartPointsRemoveAt(string series)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string>(setDataSampleChartPointsRemoveAt), series);
            }
            else
            {
                dataSampleChart.Series[series].Points.RemoveAt(getDataSampleChartPointsCount(series) - 1);
            }
        }

        /// <summary>
        /// The cast to object selects the AddXY overload that takes object X values, which accepts
        /// the DateTime as the point's X value.
        /// </summary>
        private void setDataSampleChartPointsAddXY(string series, DateTime timeStamp, double value)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<string, DateTime, double>(setDataSampleChartPointsAddXY), series, timeStamp, value);
            }
            else
            {
                dataSampleChart.Series[series].Points.AddXY((object)timeStamp, value);
            }
        }

        /// <summary>
        /// Receives NaN to make the bound automatic, as updateAxis does for best fit and missing
        /// data.
        /// </summary>
        private void setChartAreasAxisYMinimum(double minimum)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<double>(setChartAreasAxisYMinimum), minimum);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY.Minimum = minimum;
            }
        }

        /// <summary>
        /// Same as the Y minimum setter, but for the temperature axis.
        /// </summary>
        private void setChartAreasAxisY2Minimum(double minimum)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<double>(setChartAreasAxisY2Minimum), minimum);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY2.Minimum = minimum;
            }
        }

        /// <summary>
        /// Receives NaN to make the top of the pressure axis automatic.
        /// </summary>
        private void setChartAreasAxisYMaximum(double maximum)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<double>(setChartAreasAxisYMaximum), maximum);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY.Maximum = maximum;
            }
        }

        private void setChartAreasAxisY2Maximum(double maximum)
        {
            if (dataSampleChart.InvokeRequired)
            {
                dataSampleChart.Invoke(new Action<double>(setChartAreasAxisY2Maximum), maximum);
            }
            else
            {
                dataSampleChart.ChartAreas[0].AxisY2.Maximum = maximum;
            }
        }

        /// <summary>
        /// Returns -1 when nothing is selected, which every caller here treats as real.
        /// </summary>
        private int getGraphDataComboBoxSelectedIndex()
        {
            if (graphDataComboBox.InvokeRequired)
            {
                return (int)graphDataComboBox.Invoke(new Func<int>(getGraphDataComboBoxSelectedIndex));
            }
            else
            {
                return graphDataComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// An out-of-range index throws ArgumentOutOfRangeException, which getSettings catches and
        /// turns into index 0.
        /// </summary>
        private void setGraphDataComboBoxSelectedIndex(int index)
        {
            if (graphDataComboBox.InvokeRequired)
            {
                graphDataComboBox.Invoke(new Action<int>(setGraphDataComboBoxSelectedIndex), index);
            }
            else
            {
                graphDataComboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// These text box setters are how updateGraph writes the boxes from any thread; each one
        /// marshals to its own box.
        /// </summary>
        private void setTimeTextBox(string text)
        {
            if (timeTextBox.InvokeRequired)
            {
                timeTextBox.Invoke(new Action<string>(setTimeTextBox), text);
            }
            else
            {
                timeTextBox.Text = text;
            }
        }

        private void setPressureTextBox(string text)
        {
            if (pressureTextBox.InvokeRequired)
            {
                pressureTextBox.Invoke(new Action<string>(setPressureTextBox), text);
            }
            else
            {
                pressureTextBox.Text = text;
            }
        }

        private void setTemperatureTextBox(string text)
        {
            if (temperatureTextBox.InvokeRequired)
            {
                temperatureTextBox.Invoke(new Action<string>(setTemperatureTextBox), text);
            }
            else
            {
                temperatureTextBox.Text = text;
            }
        }

        private void setMinimumPressureTextBox(string text)
        {
            if (minimumPressureTextBox.InvokeRequired)
            {
                minimumPressureTextBox.Invoke(new Action<string>(setMinimumPressureTextBox), text);
            }
            else
            {
                minimumPressureTextBox.Text = text;
            }
        }

        private void setMaximumPressureTextBox(string text)
        {
            if (maximumPressureTextBox.InvokeRequired)
            {
                maximumPressureTextBox.Invoke(new Action<string>(setMaximumPressureTextBox), text);
            }
            else
            {
                maximumPressureTextBox.Text = text;
            }
        }

        private void setMinimumTemperatureTextBox(string text)
        {
            if (minimumTemperatureTextBox.InvokeRequired)
            {
                minimumTemperatureTextBox.Invoke(new Action<string>(setMinimumTemperatureTextBox), text);
            }
            else
            {
                minimumTemperatureTextBox.Text = text;
            }
        }

        private void setMaximumTemperatureTextBox(string text)
        {
            if (maximumTemperatureTextBox.InvokeRequired)
            {
                maximumTemperatureTextBox.Invoke(new Action<string>(setMaximumTemperatureTextBox), text);
            }
            else
            {
                maximumTemperatureTextBox.Text = text;
            }
        }

        /// <summary>
        /// Used by setUserLevelControls to lock or unlock the data selector.
        /// </summary>
        private void setGraphDataComboBoxEnabledState(bool enabled)
        {
            if (graphDataComboBox.InvokeRequired)
            {
                graphDataComboBox.Invoke(new Action<bool>(setGraphDataComboBoxEnabledState), enabled);
            }
            else
            {
                graphDataComboBox.Enabled = enabled;
            }
        }

        private void setGraphDataComboBoxVisibleState(bool visible)
        {
            if (graphDataComboBox.InvokeRequired)
            {
                graphDataComboBox.Invoke(new Action<bool>(setGraphDataComboBoxVisibleState), visible);
            }
            else
            {
                graphDataComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// Read by updateAxis, which can run on a worker thread when updateGraph calls it.
        /// </summary>
        private bool getZoomCheckBoxChecked()
        {
            if (zoomCheckBox.InvokeRequired)
            {
                return (bool)zoomCheckBox.Invoke(new Func<bool>(getZoomCheckBoxChecked));
            }
            else
            {
                return zoomCheckBox.Checked;
            }
        }

        private void setZoomCheckBoxChecked(bool enabled)
        {
            if (zoomCheckBox.InvokeRequired)
            {
                zoomCheckBox.Invoke(new Action<bool>(setZoomCheckBoxChecked), enabled);
            }
            else
            {
                zoomCheckBox.Checked = enabled;
            }
        }

        /// <summary>
        /// Settings are saved before the main form is told the window is closing. The close is
        /// never cancelled here.
        /// </summary>
        private void samplingGraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();

            mainFormInstance.closeSamplingGraphForm();
        }

        /// <summary>
        /// The box is limited to 1 to 15, so the Int16 conversion cannot overflow. The main form
        /// holds the history window; this form only edits it.
        /// </summary>
        private void graphHistoryEdit_ValueChanged(object sender, EventArgs e)
        {
            mainFormInstance.ChartHistoryWindow = Convert.ToInt16(graphHistoryEdit.Value);
        }

        /// <summary>
        /// Fires only when the user picks an item, not when code sets SelectedIndex. The main
        /// form's updateSamplingGraph is then asked to refresh.
        /// </summary>
        private void graphDataComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mainFormInstance.updateSamplingGraph();
        }

        /// <summary>
        /// Only the axis bounds change. The points stay as plotted, and the bounds come from the
        /// ranges recorded by the last updateGraph.
        /// </summary>
        private void zoomCheckBox_Click(object sender, EventArgs e)
        {
            updateAxis();
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This disposes only the designer component container; the controls added to the form
            // are released by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.graphControlGroupBox = new System.Windows.Forms.GroupBox();
            this.zoomCheckBox = new System.Windows.Forms.CheckBox();
            this.historyLbl = new System.Windows.Forms.Label();
            this.dataLbl = new System.Windows.Forms.Label();
            this.graphHistoryEdit = new System.Windows.Forms.NumericUpDown();
            this.graphDataComboBox = new System.Windows.Forms.ComboBox();
            this.dataSampleChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
            this.maximumTemperatureLbl = new System.Windows.Forms.Label();
            this.minimumTemperatureLbl = new System.Windows.Forms.Label();
            this.maximumTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.minimumTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.maximumPressureLbl = new System.Windows.Forms.Label();
            this.maximumPressureTextBox = new System.Windows.Forms.TextBox();
            this.PressureGroupBox = new System.Windows.Forms.GroupBox();
            this.minimumPressureLbl = new System.Windows.Forms.Label();
            this.minimumPressureTextBox = new System.Windows.Forms.TextBox();
            this.pointGroupBox = new System.Windows.Forms.GroupBox();
            this.timelbl = new System.Windows.Forms.Label();
            this.timeTextBox = new System.Windows.Forms.TextBox();
            this.temperatureLbl = new System.Windows.Forms.Label();
            this.pressureLbl = new System.Windows.Forms.Label();
            this.pressureTextBox = new System.Windows.Forms.TextBox();
            this.temperatureTextBox = new System.Windows.Forms.TextBox();
            this.graphControlGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphHistoryEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSampleChart)).BeginInit();
            this.temperatureGroupBox.SuspendLayout();
            this.PressureGroupBox.SuspendLayout();
            this.pointGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphControlGroupBox
            // 
            this.graphControlGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.graphControlGroupBox.Controls.Add(this.zoomCheckBox);
            this.graphControlGroupBox.Controls.Add(this.historyLbl);
            this.graphControlGroupBox.Controls.Add(this.dataLbl);
            this.graphControlGroupBox.Controls.Add(this.graphHistoryEdit);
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
            // zoomCheckBox
            // 
            this.zoomCheckBox.AutoSize = true;
            this.zoomCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoomCheckBox.Location = new System.Drawing.Point(248, 39);
            this.zoomCheckBox.Name = "zoomCheckBox";
            this.zoomCheckBox.Size = new System.Drawing.Size(53, 17);
            this.zoomCheckBox.TabIndex = 2;
            this.zoomCheckBox.Text = "Zoom";
            this.zoomCheckBox.UseVisualStyleBackColor = true;
            this.zoomCheckBox.Click += new System.EventHandler(this.zoomCheckBox_Click);
            // 
            // historyLbl
            // 
            this.historyLbl.AutoSize = true;
            this.historyLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.historyLbl.ForeColor = System.Drawing.Color.Maroon;
            this.historyLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.historyLbl.Location = new System.Drawing.Point(159, 19);
            this.historyLbl.Name = "historyLbl";
            this.historyLbl.Size = new System.Drawing.Size(88, 13);
            this.historyLbl.TabIndex = 9;
            this.historyLbl.Text = "History (Minutes):";
            // 
            // dataLbl
            // 
            this.dataLbl.AutoSize = true;
            this.dataLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataLbl.ForeColor = System.Drawing.Color.Maroon;
            this.dataLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataLbl.Location = new System.Drawing.Point(8, 19);
            this.dataLbl.Name = "dataLbl";
            this.dataLbl.Size = new System.Drawing.Size(33, 13);
            this.dataLbl.TabIndex = 8;
            this.dataLbl.Text = "Data:";
            // 
            // graphHistoryEdit
            // 
            this.graphHistoryEdit.BackColor = System.Drawing.Color.White;
            this.graphHistoryEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.graphHistoryEdit.Location = new System.Drawing.Point(162, 36);
            this.graphHistoryEdit.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.graphHistoryEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.graphHistoryEdit.Name = "graphHistoryEdit";
            this.graphHistoryEdit.Size = new System.Drawing.Size(45, 20);
            this.graphHistoryEdit.TabIndex = 5;
            this.graphHistoryEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.graphHistoryEdit.ValueChanged += new System.EventHandler(this.graphHistoryEdit_ValueChanged);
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
            // 
            // dataSampleChart
            // 
            this.dataSampleChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSampleChart.BackColor = System.Drawing.Color.Silver;
            this.dataSampleChart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.dataSampleChart.BackSecondaryColor = System.Drawing.Color.White;
            this.dataSampleChart.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.dataSampleChart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 10;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.WallWidth = 10;
            chartArea1.AxisX.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "{0:0.00}";
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY.LogarithmBase = 2D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.Blue;
            chartArea1.AxisY2.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.Format = "{0:0.00}";
            chartArea1.AxisY2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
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
            chartArea1.Name = "myChartArea";
            chartArea1.ShadowOffset = 5;
            this.dataSampleChart.ChartAreas.Add(chartArea1);
            this.dataSampleChart.Location = new System.Drawing.Point(183, 88);
            this.dataSampleChart.Name = "dataSampleChart";
            this.dataSampleChart.Size = new System.Drawing.Size(454, 314);
            this.dataSampleChart.TabIndex = 1;
            this.dataSampleChart.Text = "Data Sample";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "chartTitle";
            title1.Text = "Pressure";
            this.dataSampleChart.Titles.Add(title1);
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
            this.temperatureGroupBox.TabIndex = 31;
            this.temperatureGroupBox.TabStop = false;
            this.temperatureGroupBox.Text = "Temperature";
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
            // PressureGroupBox
            // 
            this.PressureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.PressureGroupBox.Controls.Add(this.maximumPressureLbl);
            this.PressureGroupBox.Controls.Add(this.minimumPressureLbl);
            this.PressureGroupBox.Controls.Add(this.minimumPressureTextBox);
            this.PressureGroupBox.Controls.Add(this.maximumPressureTextBox);
            this.PressureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PressureGroupBox.ForeColor = System.Drawing.Color.Maroon;
            this.PressureGroupBox.Location = new System.Drawing.Point(12, 168);
            this.PressureGroupBox.Name = "PressureGroupBox";
            this.PressureGroupBox.Size = new System.Drawing.Size(165, 107);
            this.PressureGroupBox.TabIndex = 30;
            this.PressureGroupBox.TabStop = false;
            this.PressureGroupBox.Text = "Pressure";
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
            this.pointGroupBox.TabIndex = 32;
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
            // samplingGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(649, 406);
            this.Controls.Add(this.pointGroupBox);
            this.Controls.Add(this.temperatureGroupBox);
            this.Controls.Add(this.PressureGroupBox);
            this.Controls.Add(this.dataSampleChart);
            this.Controls.Add(this.graphControlGroupBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(665, 440);
            this.Name = "samplingGraphForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "samplingGraphForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.samplingGraphForm_FormClosing);
            this.graphControlGroupBox.ResumeLayout(false);
            this.graphControlGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphHistoryEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSampleChart)).EndInit();
            this.temperatureGroupBox.ResumeLayout(false);
            this.temperatureGroupBox.PerformLayout();
            this.PressureGroupBox.ResumeLayout(false);
            this.PressureGroupBox.PerformLayout();
            this.pointGroupBox.ResumeLayout(false);
            this.pointGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
