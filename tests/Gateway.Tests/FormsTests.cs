using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Gateway.Tests
{
    public class FormsTests
    {
        static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        static object call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, arguments);
        }

        static object field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        static IEnumerable<Control> allControls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in allControls(child)) { yield return grandChild; }
            }
        }

        // Answers the program's file dialogs, in order, with the given files, the way a user types
        // a name and presses Open (Mono's dialog). Any other window that pops up (a message box)
        // is closed and its text kept, and the dialogs after it are cancelled, so a failing step
        // shows instead of hanging the test.
        static System.Windows.Forms.Timer answerFileDialogs(Queue<string> files, List<string> unexpected)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                List<Control> controls = allControls(dialog).ToList();
                Button open = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                Button cancel = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Cancel");
                if (open != null && files.Count > 0 && unexpected.Count == 0)
                {
                    controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = files.Dequeue();
                    dialog.BeginInvoke(new Action(open.PerformClick));
                }
                else if (open != null && cancel != null)
                {
                    dialog.BeginInvoke(new Action(cancel.PerformClick));
                }
                else
                {
                    unexpected.Add(dialog.Text + ": " + string.Join(" ", controls.Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void CalibrationsWindowOpensDatFileAndCoefficientFilesAndShowsTheirValues()
        {
            string folder = Path.Combine(Path.GetTempPath(), "formsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The dialogs open in the folder last used; the setting is put back afterwards.
            string lastFolder = Properties.Settings.Default.settings_currentDirectory;
            try
            {
                // A .dat table (real P, real T, raw P, raw T) with 1x1 fit orders, and the
                // coefficient files the program's polynomial fit of it writes.
                datFileObject datFile = new datFileObject();
                datFile.serialNumber = "54321";
                datFile.calibrationDate = new DateTime(2024, 3, 5);
                datFile.setHeaderLines(new List<string> { "", "Pressure, Temperature, Raw Press, Raw Temp", "CFF_NT:1, CFF_NP:1, CFT_NT:1, CFT_NP:1", "psiA, degC, counts, counts" });
                double[,] rows = { { 0, 25, 2400000, 750000 }, { 5000, 25, 2900000, 750000 }, { 10000, 25, 3400000, 750000 },
                                   { 0, 75, 2450000, 1250000 }, { 5000, 75, 2950000, 1250000 }, { 10000, 75, 3450000, 1250000 } };
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    datFile.realPressureArray.Add(rows[i, 0]);
                    datFile.realTemperatureArray.Add(rows[i, 1]);
                    datFile.rawPressureArray.Add(rows[i, 2]);
                    datFile.rawTemperatureArray.Add(rows[i, 3]);
                }
                string datFileName = Path.Combine(folder, "54321.dat");
                datFile.saveDatFile(datFileName);
                bool fitted;
                polyCal fit = new polyCal(datFile, 1, 1, 1, 1, 0.01, 0.01, out fitted);
                string cff = Path.Combine(folder, "54321.cff");
                string cft = Path.Combine(folder, "54321.cft");
                fit.saveCoefficientFile(cff, cft);

                UiThread.run(() =>
                {
                    Properties.Settings.Default.settings_currentDirectory = folder;
                    mainForm main = new mainForm();
                    calibrationsForm calibrations = new calibrationsForm(main, main.connectedMemoryTool.calibrationInfo);
                    calibrations.Show();
                    List<string> unexpected = new List<string>();
                    System.Windows.Forms.Timer answers = answerFileDialogs(new Queue<string>(new[] { datFileName, cff, cft }), unexpected);
                    DataGridView datFileGrid = find<DataGridView>(calibrations, "datFileGrid");
                    DataGridView coefficientsGrid = find<DataGridView>(calibrations, "coefficientsGrid");

                    find<Button>(calibrations, "openDatFileBtn").PerformClick();

                    Assert.Empty(unexpected);
                    Assert.Equal("54321", find<Label>(calibrations, "serialNumberLbl2").Text);
                    Assert.Equal(10000.0, Convert.ToDouble(find<Label>(calibrations, "maximumPressureLbl2").Text));
                    Assert.Equal(6, datFileGrid.RowCount);
                    Assert.Equal(new object[] { 5000.0, 75.0, 2950000.0, 1250000.0 }, datFileGrid.Rows[4].Cells.Cast<DataGridViewCell>().Select(c => (object)Convert.ToDouble(c.Value)).ToArray());

                    find<Button>(calibrations, "openCoefficientFileBtn").PerformClick();
                    answers.Stop();

                    Assert.Empty(unexpected);
                    Assert.Equal(0, datFileGrid.RowCount);
                    Assert.Equal(4, coefficientsGrid.RowCount);
                    for (int i = 0; i < 4; i++)
                    {
                        Assert.Equal(fit.PressureCoefficients.coefficients[i], Convert.ToDouble(coefficientsGrid.Rows[i].Cells[1].Value), 9);
                        Assert.Equal(fit.TemperatureCoefficients.coefficients[i], Convert.ToDouble(coefficientsGrid.Rows[i].Cells[2].Value), 9);
                    }
                });
            }
            finally
            {
                Properties.Settings.Default.settings_currentDirectory = lastFolder;
                Properties.Settings.Default.Save();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SimpleModeWindowShowsItsButtonsAndEachOpensItsStep()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                simpleModeMainForm simple = new simpleModeMainForm(main);
                simple.Show();
                Application.DoEvents();
                Func<string, bool> shown = name => find<Control>(simple, name).Visible;
                Action<string> click = name => find<Button>(simple, name).PerformClick();

                // Home: the connect button, and no step panel in front of it.
                Assert.True(shown("connectBtn"));
                Assert.False(shown("operationsPanel") || shown("utilitiesPanel") || shown("setupPanel"));

                click("utilitiesBtn");
                Assert.True(shown("utilitiesPanel"));
                click("diagnosticsBtn");
                Assert.True(shown("diagnosticsPanel"));

                // What a connect leads to: the device screen with its three steps.
                call(simple, "updateMenu", 1, 0);
                Assert.True(shown("operationsPanel"));
                click("downloadBtn");
                Assert.True(shown("downloadPanel") && shown("downloadJobsPanel"));
                click("menuBtn");
                click("samplingBtn");
                Assert.True(shown("samplingPanel") && shown("startSamplingBtn"));
                click("menuBtn");
                click("setupBtn");
                Assert.True(shown("setupPanel"));
                click("programBtn");
                Assert.True(shown("programPanel") && shown("programStepsDataGrid"));
                click("menuBtn");
                click("calibrationsBtn");
                Assert.True(shown("calibrationsPanel") && shown("readCalibrationsBtn") && shown("writeCalibrationsBtn"));
                click("menuBtn");
                click("unitsOfMeasureBtn");
                Assert.True(shown("unitsOfMeasurePanel") && shown("selectPressureUnitsPanel"));
                click("selectPressureUnitsNextBtn");
                Assert.True(shown("selectPressureTypePanel"));
                click("selectPressureTypeNextBtn");
                Assert.True(shown("selectTemperatureUnitsPanel"));
                click("selectTemperatureUnitsNextBtn");
                Assert.True(shown("setupPanel"));
            });
        }

        [Fact]
        public void CommunicationWindowLogsEachLineAndClears()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                main.EnableDebugWindow = true;

                main.setDebugText("first");
                main.setDebugText("second");
                TextBox log = find<TextBox>((communicationWindowForm)field(main, "myCommunicationWindowForm"), "outputTextBox");
                Assert.Equal(new[] { "first", "second" }, log.Lines.Where(l => l != "").ToArray());

                main.setDebugText();
                Assert.Equal("", log.Text);
            });
        }

        [Fact]
        public void PortListReportsTheChosenPortNumberToTheMainWindow()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                portListForm portList = (portListForm)field(main, "myPortListForm");
                portList.refreshPortList(new List<string> { "Communications Port (COM1)", "USB Serial Port (COM7)" });
                portList.Show();
                ListBox ports = find<ListBox>(portList, "portListBox");

                ports.SelectedIndex = 1;
                find<Button>(portList, "okBtn").PerformClick();

                Assert.Equal(7m, main.comPortEdit.Value);
            });
        }

        [Fact]
        public void SecondaryProgressBarFollowsTheMainProgressBar()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                main.Show();
                main.DisplaySecondaryProgressBar = true;

                main.setMainProgressBarMaximum(200);
                main.setProgressBarValue(50);

                ProgressBar bar = find<ProgressBar>(main.myProgressBarForm, "progressBar");
                Assert.Equal(200, bar.Maximum);
                Assert.Equal(50, bar.Value);
            });
        }

        [Fact]
        public void DateTimeWindowReturnsTheConfirmedTimeOrZeroOnCancel()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                DateTime start = new DateTime(2024, 3, 5, 14, 30, 15);
                string pressed = "okBtn";
                System.Windows.Forms.Timer press = new System.Windows.Forms.Timer { Interval = 200 };
                press.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is dateTimeForm && f.Visible);
                    if (dialog != null) { find<Button>(dialog, pressed).PerformClick(); }
                };
                press.Start();

                Assert.Equal(start, new dateTimeForm(main).showForm(start, main));
                pressed = "cancelBtn";
                Assert.Equal(0.0, new dateTimeForm(main).showForm(start, main).ToOADate());
                press.Stop();
            });
        }
    }
}
