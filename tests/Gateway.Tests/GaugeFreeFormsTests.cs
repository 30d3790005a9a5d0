using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Gateway.Tests
{
    public class GaugeFreeFormsTests
    {
        // The main window's menu items are private fields; a click on one goes through its own handler.
        static void clickMenuItem(mainForm main, string name)
        {
            ((ToolStripMenuItem)typeof(mainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
        }

        static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        // The converter lists react to Click, as a mouse click raises it.
        static void click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static void onUiThread(Action body)
        {
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
                finally { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); } }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Assert.True(failure == null, failure?.ToString());
        }

        static batteryCalculatorForm openBatteryCalculator(out DataGridView grid)
        {
            mainForm main = new mainForm();
            batteryCalculatorForm form = new batteryCalculatorForm(main, main.connectedMemoryTool, false);
            form.Show();
            form.temperatureUnitsComboBox.SelectedIndex = 0;
            form.getCurrentDrawFile("QM200");
            grid = (DataGridView)form.Controls.Find("programStepsDataGrid", true)[0];
            return form;
        }

        // Quartz table (Time 0.5 s, Sampling 1.5 s, Transmitting 2 s): the fixed opening step (1 s for 30 s) is on
        // 0.75 s of each second, a 10 s rate is on 2 s of each 10. At 20 C (13.86 / 0.083 mA):
        // (30 * (0.75*13.86 + 0.25*0.083) + 8640 * (2*13.86 + 8*0.083)) / 3600 / 1000 = 0.0682 Ah;
        // at 60 C (14.98 / 0.165 mA) the same program takes 0.0752 Ah; at 125 C, between the 120 and 130 C rows,
        // the table's 125 C row (16.80 / 0.509 mA) gives 0.0905 Ah.
        [Fact]
        public void BatteryCalculatorEstimatesAQuartzProgramFromItsCurrentDrawTable()
        {
            onUiThread(() =>
            {
                batteryCalculatorForm form = openBatteryCalculator(out DataGridView grid);
                grid.Rows[0].Cells[1].Value = "10";
                grid.Rows[0].Cells[2].Value = "24";

                form.jobTemperatureEdit.Value = 20;
                form.calculateBtn.PerformClick();
                Assert.StartsWith("0.0682 ", form.batteryUsageLbl.Text);

                form.jobTemperatureEdit.Value = 60;
                form.calculateBtn.PerformClick();
                Assert.StartsWith("0.0752 ", form.batteryUsageLbl.Text);

                form.jobTemperatureEdit.Value = 125;
                form.calculateBtn.PerformClick();
                Assert.StartsWith("0.0905 ", form.batteryUsageLbl.Text);
            });
        }

        [Fact]
        public void BatteryCalculatorClearsANonNumericSampleRate()
        {
            onUiThread(() =>
            {
                batteryCalculatorForm form = openBatteryCalculator(out DataGridView grid);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "abc";
                grid.EndEdit();

                Assert.Equal("", grid.Rows[0].Cells[1].Value);
                Assert.Equal("", grid.Rows[0].Cells[3].Value);
            });
        }

        // mainForm re-initializes an open battery calculator (theme, font); the tool list must not grow.
        [Fact]
        public void BatteryCalculatorToolListStaysTheSameWhenInitializedAgain()
        {
            onUiThread(() =>
            {
                batteryCalculatorForm form = openBatteryCalculator(out DataGridView grid);
                ComboBox tools = (ComboBox)form.Controls.Find("toolTypeComboBox", true)[0];
                object[] before = tools.Items.Cast<object>().ToArray();

                form.initialize(false);

                Assert.Equal(before, tools.Items.Cast<object>().ToArray());
            });
        }

        [Fact]
        public void JobGraphPlotsADownloadedJobsPressureAndTemperatureAgainstHours()
        {
            onUiThread(() =>
            {
                mainForm main = new mainForm();
                job downloaded = new job();
                downloaded.jobDownloaded = true;
                downloaded.jobStartTime = new DateTime(2026, 1, 1);
                for (int i = 0; i < 3; i++)
                {
                    sample s = new sample(0);
                    s.timeStamp_Seconds = i * 1800;
                    s.realPressure = s.rawPressure = (uint)(1000 + i);
                    s.realTemperature = s.rawTemperature = (uint)(20 + i);
                    downloaded.samples.Add(s);
                }

                main.displayJobGraphForm(downloaded);

                jobGraphForm graph = Application.OpenForms.OfType<jobGraphForm>().Single();
                Chart chart = (Chart)graph.Controls.Find("dataChart", true)[0];
                Assert.Equal(new[] { 0, 0.5, 1.0 }, chart.Series[0].Points.Select(p => p.XValue));
                Assert.Equal(new[] { 1000.0, 1001, 1002 }, chart.Series[0].Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 20.0, 21, 22 }, chart.Series[1].Points.Select(p => p.YValues[0]));

                // A job with no samples still opens its (empty) graph.
                graph.Close();
                new mainForm().displayJobGraphForm(new job());
                Assert.Single(Application.OpenForms.OfType<jobGraphForm>());
            });
        }

        [Fact]
        public void UnitConverterConvertsTemperatureFromFahrenheitAndBackFromCelsius()
        {
            onUiThread(() =>
            {
                mainForm main = new mainForm();
                clickMenuItem(main, "unitConverterStartMenuItem");
                unitConverterForm converter = Application.OpenForms.OfType<unitConverterForm>().Single();
                ListBox categories = find<ListBox>(converter, "catagorylistBox");
                ListBox units = find<ListBox>(converter, "unitslistBox");
                NumericUpDown value = find<NumericUpDown>(converter, "valueEdit");
                RichTextBox conversion = find<RichTextBox>(converter, "conversionRichTextBox");
                categories.SelectedIndex = 1;   // temperature
                click(categories);

                units.SelectedIndex = 1;        // Fahrenheit
                click(units);
                value.Value = 212;
                Assert.Equal(languageResource.str_Celsius + " ( 100 )", conversion.Lines[0]);

                units.SelectedIndex = 0;        // Celsius
                click(units);
                value.Value = 100;
                Assert.Equal(languageResource.str_Fahrenheit + " ( 212 )", conversion.Lines[1]);
            });
        }

        [Fact]
        public void AboutWindowShowsTheProgramAndItsVersionAndOkClosesIt()
        {
            onUiThread(() =>
            {
                mainForm main = new mainForm();
                clickMenuItem(main, "aboutStartMenuItem");
                aboutForm about = Application.OpenForms.OfType<aboutForm>().Single();
                Assert.Equal(generalResource.application_title, find<Label>(about, "softwareNameLbl").Text);
                Assert.StartsWith(generalResource.version_number, find<Label>(about, "versionLbl").Text);

                find<Button>(about, "okBtn").PerformClick();
                Assert.Empty(Application.OpenForms.OfType<aboutForm>());

                // Closing let the main window go of it, so the menu opens a new one.
                clickMenuItem(main, "aboutStartMenuItem");
                Assert.Single(Application.OpenForms.OfType<aboutForm>());
            });
        }

        [Fact]
        public void ShowAllOpensTheWindowsAndCloseAllClosesThem()
        {
            onUiThread(() =>
            {
                Type[] windows = { typeof(deviceInfoForm), typeof(debugForm), typeof(calibrationsForm), typeof(settingsForm), typeof(samplingForm),
                                   typeof(programForm), typeof(downloadForm), typeof(batteryCalculatorForm), typeof(unitConverterForm),
                                   typeof(diagnosticsForm), typeof(toolHistoryForm), typeof(samplingGraphForm) };
                mainForm main = new mainForm();
                main.Show();

                clickMenuItem(main, "showAllStartMenuItem");
                Assert.All(windows, w => Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.GetType() == w && f.Visible));

                clickMenuItem(main, "closeAllStartMenuItem");
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => windows.Contains(f.GetType()));
                Assert.True(main.Visible);
            });
        }

        [Fact]
        public void SimpleViewTakesThePlaceOfTheMainWindowAndFullViewBringsItBack()
        {
            bool before = Properties.Settings.Default.settings_enableSimpleMode;
            try
            {
                onUiThread(() =>
                {
                    mainForm main = new mainForm();
                    main.Show();

                    clickMenuItem(main, "simpleModeToolStripMenuItem");
                    Application.DoEvents();
                    simpleModeMainForm simple = Application.OpenForms.OfType<simpleModeMainForm>().Single();
                    Assert.True(simple.Visible);
                    Assert.False(main.Visible);
                    Assert.True(new Properties.Settings().settings_enableSimpleMode);

                    find<Button>(simple, "fullModeBtn").PerformClick();
                    Application.DoEvents();
                    Assert.True(main.Visible);
                    Assert.False(simple.Visible);
                    Assert.False(new Properties.Settings().settings_enableSimpleMode);
                });
            }
            finally
            {
                Properties.Settings.Default.settings_enableSimpleMode = before;
                Properties.Settings.Default.Save();
            }
        }
    }
}
