using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gateway
{
    /// <summary>
    /// The communication log: every line the device layer reports is appended here while the
    /// debug window is enabled.
    /// </summary>
    public partial class communicationWindowForm : Form
    {
        /// <summary>
        /// Set by the main window when it shows this window, cleared when the window closes.
        /// </summary>
        public bool isShown = false;

        public communicationWindowForm(mainForm mainFormInstance)
        {
            InitializeComponent();
            this.Text = languageResource.str_CommunicationWindow;
            getSettings();
        }

        //
        // Appends one line to the log.
        //
        public void setOutputText(string text)
        {
            if (outputTextBox.InvokeRequired)
            {
                outputTextBox.BeginInvoke(new Action<string>(setOutputText), text);
            }
            else
            {
                outputTextBox.AppendText(text + Environment.NewLine);
            }
        }

        public void clearLog()
        {
            if (outputTextBox.InvokeRequired)
            {
                outputTextBox.BeginInvoke(new Action(clearLog));
            }
            else
            {
                outputTextBox.Clear();
            }
        }

        //
        // Get Settings - restores the window's size and location from the last session.
        //
        public void getSettings()
        {
            if ((Properties.Settings.Default.settings_communicationsWindowFormWidth >= this.MinimumSize.Width) &&
                 (Properties.Settings.Default.settings_communicationsWindowFormHeight >= this.MinimumSize.Height) &&
                 (Properties.Settings.Default.settings_communicationsWindowFormWidth < SystemInformation.VirtualScreen.Width) &&
                 (Properties.Settings.Default.settings_communicationsWindowFormHeight < SystemInformation.VirtualScreen.Height)
               )
            {
                this.Width = Properties.Settings.Default.settings_communicationsWindowFormWidth;
                this.Height = Properties.Settings.Default.settings_communicationsWindowFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            if ((Properties.Settings.Default.settings_communicationWindowFormLeft + this.Width < 0) ||
                 (Properties.Settings.Default.settings_communicationWindowFormTop < 0) ||
                 (Properties.Settings.Default.settings_communicationWindowFormLeft >= SystemInformation.VirtualScreen.Width) ||
                 (Properties.Settings.Default.settings_communicationWindowFormTop >= SystemInformation.VirtualScreen.Height)
               )
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_communicationWindowFormLeft;
                this.Top = Properties.Settings.Default.settings_communicationWindowFormTop;
            }
        }

        //
        // Save Settings - saves the window's size and location for the next session.
        //
        private void saveSettings()
        {
            try
            {
                if ((this.Width >= this.MinimumSize.Width) &&
                    (this.Height >= this.MinimumSize.Height) &&
                    (this.Width < SystemInformation.VirtualScreen.Width) &&
                    (this.Height < SystemInformation.VirtualScreen.Height)
                    )
                {
                    Properties.Settings.Default.settings_communicationsWindowFormWidth = this.Width;
                    Properties.Settings.Default.settings_communicationsWindowFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_communicationsWindowFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_communicationsWindowFormHeight = this.MinimumSize.Height;
                }

                if ((this.Left + this.Width < 0) ||
                     (this.Top < 0) ||
                     (this.Left >= SystemInformation.VirtualScreen.Width) ||
                     (this.Top >= SystemInformation.VirtualScreen.Height)
                   )
                {
                    Properties.Settings.Default.settings_communicationWindowFormLeft = 0;
                    Properties.Settings.Default.settings_communicationWindowFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_communicationWindowFormLeft = this.Left;
                    Properties.Settings.Default.settings_communicationWindowFormTop = this.Top;
                }

                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void communicationWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            // The main window rebuilds and shows the window with the next line once it is closed.
            isShown = false;
        }
    }
}
