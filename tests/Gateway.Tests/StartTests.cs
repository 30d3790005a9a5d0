using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono keeps one process-wide state (Application.OpenForms, the X11 driver); test classes that
// open windows must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gateway.Tests
{
    public class StartTests
    {
        [Fact]
        public void LaunchFormOkSavesSimpleChoiceAndOpensMainWindowInSimpleMode()
        {
            try
            {
                UiThread.run(() =>
                {
                    Properties.Settings.Default.settings_enableSimpleMode = false;
                    launchForm launch = new launchForm();
                    launch.Show();
                    ((RadioButton)launch.Controls.Find("simpleModeRadioButton", true)[0]).Checked = true;
                    ((Button)launch.Controls.Find("okBtn", true)[0]).PerformClick();
                    Application.DoEvents();

                    Assert.True(Properties.Settings.Default.settings_enableSimpleMode);
                    Assert.False(launch.Visible);
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is mainForm);
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is simpleModeMainForm && f.Visible);
                });
            }
            finally
            {
                Properties.Settings.Default.settings_enableSimpleMode = false;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProgramAndDisposesTheWindow()
        {
            UiThread.run(() =>
            {
                Properties.Settings.Default.settings_enableSimpleMode = false;
                mainForm main = new mainForm();
                main.Shown += (sender, e) => main.BeginInvoke(new Action(main.Close));
                Application.Run(main);

                Assert.True(main.IsDisposed);
            }, 30000);
        }
    }
}
