using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gateway.Device_Classes.Memory_Tools;
using Xunit;

namespace Gateway.Tests
{
    public class LiveFormsTests
    {
        static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        static sample realSample(DateTime time, double pressure, double temperature)
        {
            sample s = new sample(0);
            s.realTimeStamp = time;
            s.realPressure = pressure;
            s.realTemperature = temperature;
            return s;
        }

        [Fact]
        public void SamplingGraphPlotsRealSamplesAndPadsEachAxisByTheSizeOfItsValues()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                // Without raw data the graph is locked to real values.
                main.EnableRawData = false;
                main.DecimalPlaces = 2;
                samplingGraphForm graph = new samplingGraphForm(main);
                graph.Show();
                find<CheckBox>(graph, "zoomCheckBox").Checked = false;
                DateTime start = new DateTime(2024, 3, 5, 9, 5, 7);

                graph.updateGraph(new List<sample> { realSample(start, 120, 30), realSample(start.AddSeconds(1), 130, 60) });

                Chart chart = find<Chart>(graph, "dataSampleChart");
                Assert.Equal(new[] { 120.0, 130.0 }, chart.Series[languageResource.str_Pressure].Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 30.0, 60.0 }, chart.Series[languageResource.str_Temperature].Points.Select(p => p.YValues[0]));
                // Padding is 10% below 50, 1% from 50 to 2500: 120 -> 118.8, 130 -> 131.3, 30 -> 27, 60 -> 60.6.
                Assert.Equal(118.8, chart.ChartAreas[0].AxisY.Minimum, 6);
                Assert.Equal(131.3, chart.ChartAreas[0].AxisY.Maximum, 6);
                Assert.Equal(27.0, chart.ChartAreas[0].AxisY2.Minimum, 6);
                Assert.Equal(60.6, chart.ChartAreas[0].AxisY2.Maximum, 6);
                Assert.Equal(string.Format("{0:F2}", 130.0), find<TextBox>(graph, "pressureTextBox").Text);
                Assert.Equal(string.Format("{0:F2}", 120.0), find<TextBox>(graph, "minimumPressureTextBox").Text);
                Assert.Equal("9:05:08", find<TextBox>(graph, "timeTextBox").Text);

                // With nothing to plot, the bounds are left automatic.
                graph.updateGraph(new List<sample>());
                Assert.True(double.IsNaN(chart.ChartAreas[0].AxisY.Minimum) && double.IsNaN(chart.ChartAreas[0].AxisY2.Maximum));
            });
        }

        [Fact]
        public void DiagnosticsWindowShowsEachTestResultByItsStatus()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                diagnosticsForm diagnostics = new diagnosticsForm(main);
                diagnostics.Show();

                diagnostics.updateDiagnosticTests(new List<diagnosticObject>
                {
                    new diagnosticObject("Clock", "Done", deviceConst.ConditionPass),
                    new diagnosticObject("A/D", "Done", deviceConst.ConditionFail),
                    new diagnosticObject("Battery", "Done", deviceConst.ConditionWarning),
                    new diagnosticObject("Flash", "", -1),
                });

                DataGridView grid = find<DataGridView>(diagnostics, "diagnosticsTestGrid");
                Assert.Equal(4, grid.RowCount);
                Assert.Equal(new object[] { languageResource.str_Pass, languageResource.str_Fail, languageResource.str_Warning, "" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
                Assert.Equal(new[] { Color.Green, Color.Maroon, Color.Olive, Color.Black },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Style.BackColor).ToArray());
                Assert.Equal("A/D", grid.Rows[1].Cells[0].Value);
            });
        }
    }
}
