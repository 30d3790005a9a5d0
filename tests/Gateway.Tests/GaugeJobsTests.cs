using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Gateway.Tests
{
    // Each gauge job as the user runs it: mainForm made as the program's start makes it, the port
    // set to manual and the COM number of stubs/gaugeStandIn (a blank Hades gauge, device 208,
    // model 21, on a pseudo-terminal linked as COM48), then the handlers the clicks call.
    public class GaugeJobsTests : IDisposable
    {
        private const int port = 48;
        private readonly string folder = Directory.GetCurrentDirectory();
        private readonly string image = Path.Combine(Path.GetTempPath(), "gaugeJobsTest-" + Guid.NewGuid().ToString("N") + ".bin");
        private readonly string files = Path.Combine(Path.GetTempPath(), "gaugeJobsTest-" + Guid.NewGuid().ToString("N"));
        private Process gauge;
        // Message boxes shown during a test (their text), answered with OK/Yes.
        private readonly List<string> messages = new List<string>();
        // What the user types into the next file dialogs, in turn.
        private readonly Queue<string> fileAnswers = new Queue<string>();
        private mainForm main;

        public GaugeJobsTests()
        {
            Directory.CreateDirectory(files);
        }

        // The stand-in gauge, blank or (job > 0) holding one logged job of that many samples.
        private void startGauge(int job = 0)
        {
            string script = Path.Combine(Path.GetDirectoryName(thisFile()), "../../stubs/gaugeStandIn/gaugeStandIn.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" \"" + image + "\" --port " + port + " --folder \"" + folder + "\" --job " + job);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            gauge = Process.Start(start);
            gauge.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            if (gauge != null)
            {
                gauge.Kill();
                gauge.WaitForExit();
            }
            File.Delete(Path.Combine(folder, "COM" + port));
            File.Delete(image);
            Directory.Delete(files, true);
        }

        private static string thisFile([CallerFilePath] string path = "")
        {
            return path;
        }

        // Runs the test on its own STA thread, as the program's start does, with mainForm made as
        // Main makes it; fails if the test does not end within the time given.
        private void withMainForm(Action<mainForm> test, int job = 0, int seconds = 120)
        {
            startGauge(job);
            Exception failure = null;
            Properties.Settings settings = Properties.Settings.Default;
            bool upgrade = settings.UpgradeRequired, detection = settings.settings_mainComPortDetection, simple = settings.settings_enableSimpleMode;
            int number = settings.settings_mainComPortValue, level = settings.settings_userLevelSelectIndex;
            string directory = settings.settings_currentDirectory;
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) => answerDialogs();
                try
                {
                    answer.Start();
                    // As the user sets them, past the first start (which takes the settings of an
                    // earlier install): manual detection and the stand-in's COM number, the Super
                    // user level (which may write device information and calibrations), the folder.
                    settings.UpgradeRequired = false;
                    settings.settings_mainComPortDetection = false;
                    settings.settings_mainComPortValue = port;
                    settings.settings_userLevelSelectIndex = 2;
                    settings.settings_currentDirectory = files;
                    main = new mainForm();
                    main.Show();
                    Application.DoEvents();
                    test(main);
                }
                catch (Exception e) { failure = e; }
                finally
                {
                    answer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
                    settings.UpgradeRequired = upgrade;
                    settings.settings_mainComPortDetection = detection;
                    settings.settings_mainComPortValue = number;
                    settings.settings_userLevelSelectIndex = level;
                    settings.settings_currentDirectory = directory;
                    settings.settings_enableSimpleMode = simple;
                    settings.Save();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(seconds)), "the job did not end within " + seconds + " s; messages: " + string.Join(" | ", messages));
            Assert.True(failure == null, failure?.ToString() + "\nmessages: " + string.Join(" | ", messages));
        }

        // Answers what opens modally, as the user would: a file dialog gets the next name in
        // fileAnswers, the start time prompt its OK, a message box (Mono's MessageBoxForm; its text
        // is recorded) its first button, which is OK, Yes or Retry.
        private void answerDialogs()
        {
            if (main != null && fileAnswers.Count > 0)
            {
                foreach (FileDialog dialog in new FileDialog[] { main.openFileDialog, main.saveFileDialog })
                {
                    Form form = (Form)field(dialog, typeof(CommonDialog), "form");
                    if (form != null && form.Visible)
                    {
                        ((ComboBox)field(dialog, typeof(FileDialog), "fileNameComboBox")).Text = fileAnswers.Dequeue();
                        // Clicked after this tick returns, so a prompt the click opens (replace the file?) is answered by the next tick.
                        Button save = (Button)field(dialog, typeof(FileDialog), "openSaveButton");
                        save.BeginInvoke((Action)save.PerformClick);
                        return;
                    }
                }
            }
            foreach (dateTimeForm f in Application.OpenForms.OfType<dateTimeForm>().Where(f => f.Visible).ToList())
            {
                control<Button>(f, "okBtn").PerformClick();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                messages.Add((string)field(f, f.GetType(), "msgbox_text"));
                ((Button[])field(f, f.GetType(), "buttons")).First(b => b != null).PerformClick();
            }
        }

        private static T control<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        private static object field(object o, Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Calls a handler as the click does.
        private static void click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
            Application.DoEvents();
        }

        private static string text(Control root, string name)
        {
            return control<Control>(root, name).Text;
        }

        // Pumps the UI thread for the given time, or until done holds.
        private static void waitFor(Func<bool> done, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // A .dat calibration table as the project writes it, two temperature plateaus of three
        // pressure points, real values linear in the raw counts:
        //   realT = (rawT - 0x600000) / 0x10000 + 25 degC
        //   realP = (rawP - 0x200000 - (rawT - 0x600000) / 0x100) / 0x100 psi
        private string datFile(string name)
        {
            datFileObject dat = new datFileObject();
            dat.serialNumber = "SN4711";
            dat.calibrationDate = new DateTime(2024, 3, 5);
            dat.setHeaderLines(new List<string> { "", "Pressure, Temperature, Raw Press, Raw Temp", "CFF_NT:1, CFF_NP:1, CFT_NT:1, CFT_NP:1", "psiA, degC, counts, counts" });
            foreach (double t in new double[] { 0x500000, 0x700000 })
            {
                foreach (double p in new double[] { 0x200000, 0x400000, 0x600000 })
                {
                    dat.rawPressureArray.Add(p + (t - 0x600000) / 0x100);
                    dat.rawTemperatureArray.Add(t);
                    dat.realPressureArray.Add((p - 0x200000) / 0x100);
                    dat.realTemperatureArray.Add((t - 0x600000) / 0x10000 + 25);
                }
            }
            string path = Path.Combine(files, name);
            dat.saveDatFile(path);
            return path;
        }

        private static string words(string line)
        {
            return string.Join(" ", line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ConnectShowsTheStandInsDeviceInformation()
        {
            withMainForm(main =>
            {
                click(main, "connectBtn_Click");

                Assert.Equal(208, main.connectedMemoryTool.DeviceID);
                Assert.Equal(new DateTime(2021, 7, 15).ToString(generalResource.standardOutputDateFormat), text(main, "fwDateLbl2"));
                Assert.NotEqual("", text(main, "boardTypeLbl2"));
                Assert.Equal(main.connectedMemoryTool.BoardType, text(main, "boardTypeLbl2"));
                Assert.Equal("0", text(main, "totalJobsLbl2"));
            });
        }

        [Fact]
        public void DeviceInformationWrittenIsReadBackOnTheNextConnect()
        {
            withMainForm(main =>
            {
                click(main, "connectBtn_Click");
                click(main, "toolInfoToolStripButton_Click");
                deviceInfoForm info = Application.OpenForms.OfType<deviceInfoForm>().Single();
                info.serialNumberTextbox.Text = "SN4711";
                info.toolTypeTextbox.Text = "Memory gauge";
                info.pressureRatingTextbox.Text = "10000";
                info.commentsTextbox.Text = "written by a test";
                click(info, "saveToolInfoBtn_Click");

                // Cleared on screen, then read from the gauge on a new connection.
                info.serialNumberTextbox.Text = info.pressureRatingTextbox.Text = info.commentsTextbox.Text = "";
                click(main, "connectBtn_Click");

                Assert.Equal("SN4711", text(main, "serialNumberLbl2"));
                Assert.Equal("Memory gauge", text(main, "toolTypeLbl2"));
                Assert.Equal("SN4711", info.serialNumberTextbox.Text);
                Assert.Equal("10000", info.pressureRatingTextbox.Text);
                Assert.Equal("written by a test", info.commentsTextbox.Text);
            });
        }

        [Fact]
        public void ProgramWrittenIsReadBack()
        {
            withMainForm(main =>
            {
                click(main, "connectBtn_Click");
                click(main, "programToolStripButton_Click");
                programForm program = Application.OpenForms.OfType<programForm>().Single();
                DataGridView steps = control<DataGridView>(program, "programStepsDataGrid");
                // Two steps as the user types them: 2 s for 1.5 h, then 10 s for 2 h.
                steps.Rows[0].Cells[1].Value = "2";
                steps.Rows[0].Cells[3].Value = "1.5";
                steps.Rows[1].Cells[1].Value = "10";
                steps.Rows[1].Cells[3].Value = "2";
                control<TextBox>(program, "jobNumberTextbox").Text = "J-17";
                click(program, "saveProgram_Click");

                // Cleared on screen, then read from the gauge on a new connection.
                steps.Rows[0].Cells[1].Value = steps.Rows[1].Cells[1].Value = "";
                control<TextBox>(program, "jobNumberTextbox").Text = "";
                click(main, "connectBtn_Click");
                click(program, "readProgramBtn_Click");

                Assert.Equal(new[] { "2", "1.5", "2700" }, new[] { 1, 3, 5 }.Select(c => Convert.ToString(steps.Rows[0].Cells[c].Value)));
                Assert.Equal(new[] { "10", "2", "720" }, new[] { 1, 3, 5 }.Select(c => Convert.ToString(steps.Rows[1].Cells[c].Value)));
                Assert.Equal("J-17", control<TextBox>(program, "jobNumberTextbox").Text);

                // An export into a file that another program holds open reports the error, not success.
                string exported = Path.Combine(files, "program.prg");
                using (new FileStream(exported, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    fileAnswers.Enqueue(exported);
                    click(program, "exportProgramBtn_Click");
                }
                Assert.Contains(messages, m => m.StartsWith(languageResource.str_Error_Saving_File));
                Assert.DoesNotContain(languageResource.str_ProgramInformationExportSuccess, messages);
                // So does a backup whose program file cannot be written (a folder stands at its name).
                string backup = Path.Combine(files, "backup");
                Directory.CreateDirectory(Path.Combine(backup, "myTool.prg"));
                bool failed = false;
                fileAnswers.Enqueue(Path.Combine(backup, "backup"));
                main.backupDeviceInformation(ref failed);
                Assert.True(failed);
            });
        }

        [Fact]
        public void SimpleModeWritesTheProgramOnItsOwnPort()
        {
            withMainForm(main =>
            {
                // The main window does not connect and keeps a new user's COM1; the simple window finds the gauge itself.
                control<NumericUpDown>(main, "comPortEdit").Value = 1;
                click(main, "simpleModeToolStripMenuItem_Click");
                simpleModeMainForm simple = Application.OpenForms.OfType<simpleModeMainForm>().Single();
                click(simple, "connectBtn_Click");
                click(simple, "programBtn_Click");
                DataGridView steps = control<DataGridView>(simple, "programStepsDataGrid");
                steps.Rows[0].Cells[1].Value = "2";
                steps.Rows[0].Cells[2].Value = "1.5";
                steps.Rows[1].Cells[1].Value = "10";
                steps.Rows[1].Cells[2].Value = "2";
                click(simple, "writeProgramBtn_Click");
                Assert.Contains(languageResource.str_ProgramSuccess, messages);

                // Cleared on screen, then read from the gauge on a new connection.
                steps.Rows[0].Cells[1].Value = steps.Rows[1].Cells[1].Value = "";
                click(simple, "connectBtn_Click");

                Assert.Equal(new[] { "2", "1.5", "2700" }, new[] { 1, 2, 3 }.Select(c => Convert.ToString(steps.Rows[0].Cells[c].Value)));
                Assert.Equal(new[] { "10", "2", "720" }, new[] { 1, 2, 3 }.Select(c => Convert.ToString(steps.Rows[1].Cells[c].Value)));
            });
        }

        [Fact]
        public void CalibrationsWrittenAreReadBack()
        {
            withMainForm(main =>
            {
                string written = datFile("written.dat"), read = Path.Combine(files, "read.dat");
                click(main, "connectBtn_Click");
                click(main, "calibrationsToolStripButton_Click");
                calibrationsForm calibrations = Application.OpenForms.OfType<calibrationsForm>().Single();

                fileAnswers.Enqueue(written);
                click(calibrations, "writeCalibrationsBtn_Click");
                fileAnswers.Enqueue(read);
                click(calibrations, "readCalibrationsBtn_Click");

                Assert.Equal(File.ReadAllText(written), File.ReadAllText(read));
            });
        }

        [Fact]
        public void JobInTheGaugeDownloadsIntoFiles()
        {
            withMainForm(main =>
            {
                string folderName = Path.Combine(files, "download");
                click(main, "connectBtn_Click");
                Assert.Equal("1", text(main, "totalJobsLbl2"));
                click(main, "downloadToolStripButton_Click");
                downloadForm download = Application.OpenForms.OfType<downloadForm>().Single();
                fileAnswers.Enqueue(folderName);
                fileAnswers.Enqueue(datFile("download.dat"));
                click(download, "downloadAllJobsBtn_Click");

                // The stand-in's samples, a second apart: raw counts as logged, real values from the table.
                string[] raw = File.ReadAllLines(Path.Combine(folderName, "_Job1_Raw.rec"));
                string[] real = File.ReadAllLines(Path.Combine(folderName, "_Job1.rec"));
                Assert.Equal(1500, raw.Count(l => l.StartsWith("0.") || l.StartsWith("1.")));
                Assert.Contains("0.00027778 4246710 6295824", raw.Select(words));
                Assert.Contains("0.00027778 8396.644 25.067", real.Select(words));

                // With the gauge gone, a single job's download fails at the device check.
                gauge.Kill();
                gauge.WaitForExit();
                gauge = null;
                Assert.False(main.downloadSingleJob(0));
            }, job: 1500);
        }

        [Fact]
        public void JobFileThatCannotBeWrittenEndsTheDownloadWithAnError()
        {
            withMainForm(main =>
            {
                string folderName = Path.Combine(files, "download");
                // A folder stands where the job's file would be written.
                Directory.CreateDirectory(Path.Combine(folderName, "_Job1.rec"));
                click(main, "connectBtn_Click");
                click(main, "downloadToolStripButton_Click");
                downloadForm download = Application.OpenForms.OfType<downloadForm>().Single();
                fileAnswers.Enqueue(folderName);
                fileAnswers.Enqueue(datFile("download.dat"));
                click(download, "downloadAllJobsBtn_Click");

                Assert.Contains(messages, m => m.StartsWith(languageResource.str_Error_Saving_File));
            }, job: 10);
        }

        [Fact]
        public void SamplingShowsLiveSamples()
        {
            withMainForm(main =>
            {
                string samples = Path.Combine(files, "live.rec");
                click(main, "connectBtn_Click");
                click(main, "graphToolStripMenuItem_Click");
                control<CheckBox>(main, "saveSamplesCheckBox").Checked = true;
                click(main, "saveSamplesCheckBox_Click");
                fileAnswers.Enqueue(datFile("sampling.dat"));
                fileAnswers.Enqueue(samples);
                click(main, "startSamplingBtn_Click");
                waitFor(() => text(main, "pressureRawTextBox") != "", 10);
                string first = text(main, "pressureRawTextBox");
                waitFor(() => text(main, "pressureRawTextBox") != first, 10);
                string second = text(main, "pressureRawTextBox");
                // A sample that cannot be written, the file being held by another program, is reported.
                using (new FileStream(samples, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    waitFor(() => messages.Any(m => m.StartsWith(languageResource.str_Error_Saving_File)), 10);
                }
                click(main, "stopSamplingBtn_Click");

                Assert.NotEqual("", first);
                Assert.NotEqual(first, second);
                Assert.NotEqual("", text(main, "pressureRealTextBox"));
                Assert.NotEqual("", text(main, "temperatureRealTextBox"));
                Assert.Contains(messages, m => m.StartsWith(languageResource.str_Error_Saving_File));

                // Redrawn after a change to kPa, as the settings window does, the averages are converted once however often that happens.
                main.PressureUnitsSelectionIndex = 2;
                main.updateSamplingGraph();
                sample last = ((List<sample>)field(main, typeof(mainForm), "samplesList")).Last();
                double average = last.pressureRealAverage;
                main.updateSamplingGraph();
                Assert.Equal(average, last.pressureRealAverage, 6);

                // Started again with the data file held, the save error shows and sampling goes on without the file.
                int errors = messages.Count(m => m.StartsWith(languageResource.str_Error_Saving_File));
                using (new FileStream(samples, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    fileAnswers.Enqueue(datFile("sampling.dat"));
                    fileAnswers.Enqueue(samples);
                    click(main, "startSamplingBtn_Click");
                }
                string third = text(main, "pressureRawTextBox");
                waitFor(() => text(main, "pressureRawTextBox") != third, 10);
                Assert.NotEqual(third, text(main, "pressureRawTextBox"));
                click(main, "stopSamplingBtn_Click");
                Assert.Equal(errors + 1, messages.Count(m => m.StartsWith(languageResource.str_Error_Saving_File)));
            });
        }

        [Fact]
        public void DiagnosticsRunTheirTests()
        {
            withMainForm(main =>
            {
                click(main, "connectBtn_Click");
                click(main, "diagnosticsToolStripMenuItem_Click");
                diagnosticsForm diagnostics = Application.OpenForms.OfType<diagnosticsForm>().Single();
                click(diagnostics, "startBtn_Click");
                // Memory read, erase and write on both chips, the real-time clock and the A/D converter.
                DataGridView grid = diagnostics.diagnosticsTestGrid;
                Assert.Equal(8, grid.RowCount);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(languageResource.str_Pass, r.Cells[2].Value));
                Assert.Equal("Real Time Clock", grid.Rows[6].Cells[0].Value);
            });
        }

        [Fact]
        public void MemorySnapshotReadsTheGaugesMemoryAndOpenImageListsItsJob()
        {
            withMainForm(main =>
            {
                string snapshot = Path.Combine(files, "snapshot.bin");
                click(main, "connectBtn_Click");
                click(main, "memorySnapshotToolStripMenuItem_Click");
                memorySnapshotForm form = Application.OpenForms.OfType<memorySnapshotForm>().Single();
                fileAnswers.Enqueue(snapshot);
                click(form, "snapshotBtn_Click");
                // The whole flash, as the stand-in keeps it in the image file (flash first, then EEPROM).
                byte[] flash = File.ReadAllBytes(image);
                Assert.Equal(flash.Take(flash.Length - 256), File.ReadAllBytes(snapshot));

                // Open Image of that file as the stand-in's board: the job fills blocks 8 and 9 of chip 0, sector 0.
                form.boardTypeComboBox.SelectedItem = Gateway.Device_Classes.Memory_Tools.deviceResource.hades;
                fileAnswers.Enqueue(snapshot);
                click(form, "loadImageBtn_Click");
                DataGridView jobs = form.jobListDataGrid;
                Assert.Equal(1, jobs.RowCount);
                Assert.Equal(new[] { "1", "2046", "0:0:8", "0:0:9" }, new[] { 0, 1, 2, 3 }.Select(c => Convert.ToString(jobs.Rows[0].Cells[c].Value)));
            }, job: 1500);
        }

        [Fact]
        public void ToolHistoryReadsTheDownloadedJobsRecord()
        {
            withMainForm(main =>
            {
                click(main, "connectBtn_Click");
                fileAnswers.Enqueue(Path.Combine(files, "download"));
                fileAnswers.Enqueue(datFile("download.dat"));
                click(main, "downloadPrimaryBtn_Click");

                click(main, "connectBtn_Click");
                click(main, "toolHistoryToolStripMenuItem_Click");
                toolHistoryForm history = Application.OpenForms.OfType<toolHistoryForm>().Single();
                DataGridView grid = history.toolHistoryGrid;
                // One record: the job's 1500 samples over 1499 s (0.416 h).
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("0.416", Convert.ToString(grid.Rows[0].Cells[6].Value));
                Assert.Equal("1500", Convert.ToString(grid.Rows[0].Cells[7].Value));
            }, job: 1500);
        }
    }
}
