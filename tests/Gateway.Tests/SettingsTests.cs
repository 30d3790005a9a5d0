using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gateway.Device_Classes.Memory_Tools;
using Xunit;

namespace Gateway.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsWindowSavesAChangeThatAFreshSettingsInstanceReadsBack()
        {
            uint before = Properties.Settings.Default.settings_decimalPlaces;
            uint changed = before == 5 ? 4u : 5u;
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    mainForm main = new mainForm();
                    settingsForm settings = new settingsForm(main);
                    settings.Show();
                    ((NumericUpDown)settings.Controls.Find("decimalPlacesEdit", true)[0]).Value = changed;
                    // Closing the window saves its settings.
                    settings.Close();

                    Assert.Equal(changed, main.DecimalPlaces);
                    Assert.Equal(changed, new Properties.Settings().settings_decimalPlaces);
                }
                catch (Exception e) { failure = e; }
                finally
                {
                    Properties.Settings.Default.settings_decimalPlaces = before;
                    Properties.Settings.Default.Save();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Assert.True(failure == null, failure?.ToString());
        }

        [Fact]
        public void ResourcesLoadTheirStringsBitmapsAndCurrentDrawTables()
        {
            Assert.Equal("Connect", languageResource.str_Connect);
            Assert.Equal(32, generalResource.button.Width);

            Hades2CurrentDrawFile table = new Hades2CurrentDrawFile();
            Assert.True(table.ValidCurrentDrawFile);
            Assert.Equal(new[] { 0.25, 0.5, 1.0, 1.5 }, table.SampleDuration);
            Assert.Equal(-40, table.MinTemperature);
            Assert.Equal(180, table.MaxTemperature);
        }
    }
}
