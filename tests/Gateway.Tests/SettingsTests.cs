using System.IO;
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
            try
            {
                UiThread.run(() =>
                {
                    mainForm main = new mainForm();
                    settingsForm settings = new settingsForm(main);
                    settings.Show();
                    ((NumericUpDown)settings.Controls.Find("decimalPlacesEdit", true)[0]).Value = changed;
                    // Closing the window saves its settings.
                    settings.Close();

                    Assert.Equal(changed, main.DecimalPlaces);
                    Assert.Equal(changed, new Properties.Settings().settings_decimalPlaces);
                });
            }
            finally
            {
                Properties.Settings.Default.settings_decimalPlaces = before;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void SettingsFileExportedThenImportedRestoresTheAtmosphere()
        {
            double value = Properties.Settings.Default.settings_atmosphereValue;
            double multiplier = Properties.Settings.Default.settings_atmosphereMultiplier;
            string logo = Properties.Settings.Default.settings_customLogoPath;
            bool bold = Properties.Settings.Default.settings_enableBoldFont;
            string file = Path.GetTempFileName();
            try
            {
                UiThread.run(() =>
                {
                    mainForm main = new mainForm();
                    // 14.5 psi shown in kPa, as the settings window stores it.
                    Properties.Settings.Default.settings_atmosphereValue = 14.5;
                    Properties.Settings.Default.settings_atmosphereMultiplier = 6.89476;
                    // An empty logo path is written as an empty element, just before the bold font.
                    Properties.Settings.Default.settings_customLogoPath = "";
                    Properties.Settings.Default.settings_enableBoldFont = true;
                    main.saveSettingsXML(file);
                    Properties.Settings.Default.settings_atmosphereValue = 14.7;
                    Properties.Settings.Default.settings_atmosphereMultiplier = 1;
                    Properties.Settings.Default.settings_enableBoldFont = false;

                    main.readSettingsXML(file);

                    Assert.Equal(14.5, Properties.Settings.Default.settings_atmosphereValue);
                    Assert.Equal(6.89476, Properties.Settings.Default.settings_atmosphereMultiplier);
                    Assert.True(Properties.Settings.Default.settings_enableBoldFont);
                });
            }
            finally
            {
                Properties.Settings.Default.settings_atmosphereValue = value;
                Properties.Settings.Default.settings_atmosphereMultiplier = multiplier;
                Properties.Settings.Default.settings_customLogoPath = logo;
                Properties.Settings.Default.settings_enableBoldFont = bold;
                Properties.Settings.Default.Save();
                File.Delete(file);
            }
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
