using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gateway
{
    /// <summary>
    /// The secondary progress bar window. It mirrors the main window's progress bar (maximum, step
    /// and value) and sits just below the main window.
    /// </summary>
    public partial class progressBarForm : Form
    {
        private mainForm mainFormInstance;

        public progressBarForm(mainForm mainFormInstance)
        {
            InitializeComponent();
            this.mainFormInstance = mainFormInstance;
            // As an owned window it stays above the main form and is minimised along with it.
            this.Owner = mainFormInstance;
            this.Text = languageResource.str_Progress;
            initialize();
        }

        //
        // Initialize - places the window below the main window and sets the theme and font.
        //
        public void initialize()
        {
            this.Left = mainFormInstance.Left;
            this.Top = mainFormInstance.Top + mainFormInstance.Height;
            this.Width = mainFormInstance.Width;
            applyTheme();
            applyFont();
        }

        public void applyTheme()
        {
            this.BackgroundImage = mainFormInstance.MainBackground;
            progressLbl.ForeColor = mainFormInstance.LabelTextColor;
        }

        public void applyFont()
        {
            progressLbl.Font = mainFormInstance.LabelFont;
        }

        public void setProgressBarMaximum(int maximum)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action<int>(setProgressBarMaximum), maximum);
            }
            else
            {
                progressBar.Maximum = maximum;
                showPercent();
            }
        }

        public void setProgressBarStep(int step)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action<int>(setProgressBarStep), step);
            }
            else
            {
                progressBar.Step = step;
            }
        }

        public void setProgressBarValue(int value)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action<int>(setProgressBarValue), value);
            }
            else
            {
                progressBar.Value = value;
                showPercent();
            }
        }

        private void showPercent()
        {
            if (progressBar.Maximum > progressBar.Minimum)
            {
                progressLbl.Text = Convert.ToString((100 * (progressBar.Value - progressBar.Minimum)) / (progressBar.Maximum - progressBar.Minimum)) + " %";
            }
            else
            {
                progressLbl.Text = "";
            }
        }

        private void progressBarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main window drops its reference, so the next use creates a new window.
            mainFormInstance.closeProgressBarForm();
        }
    }
}
