/*
 * A startup dialog where the user picks between a simple and a full view, translated into one of
 * six languages, before the main form opens. The constructor centres a checkmark over each preview
 * picture. On Load, the form sets its title and resolves a language. setLanguage switches the UI
 * culture and calls applyLanguageText to reload every caption. getSettings then restores the saved
 * choices, and it must run after applyLanguageText because the combo box items only exist once
 * that has run. Clicks on either preview or description check the matching radio button, whose
 * CheckedChanged handler calls selectedModeCheck. OK saves both choices and opens mainForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gateway
{
    public partial class launchForm : Form
    {
        #region launchForm_class

        public launchForm()
        {
                InitializeComponent();
                // The checkmark becomes a child of the preview so that its Transparent back colour
                // shows the screenshot behind it rather than the form. Its location is then
                // relative to the preview, so it is recentred: (200/2 - 38/2, 150/2 - 38/2) = (81,
                // 56).
                this.fullModePictureBox.Controls.Add(this.fullModeSelectedPictureBox);
                this.fullModeSelectedPictureBox.Location = new Point((this.fullModePictureBox.Width / 2) - (this.fullModeSelectedPictureBox.Width / 2), (this.fullModePictureBox.Height / 2) - (this.fullModeSelectedPictureBox.Height / 2));
                this.fullModeSelectedPictureBox.Visible = true;
                this.fullModeSelectedPictureBox.BackColor = Color.Transparent;
                this.simpleModePictureBox.Controls.Add(this.simpleModeSelectedPictureBox);
                this.simpleModeSelectedPictureBox.Location = new Point((this.simpleModePictureBox.Width / 2) - (this.simpleModeSelectedPictureBox.Width / 2), (this.simpleModePictureBox.Height / 2) - (this.simpleModeSelectedPictureBox.Height / 2));
                this.simpleModeSelectedPictureBox.Visible = true;
                this.simpleModeSelectedPictureBox.BackColor = Color.Transparent;
         }
 
        //Methods and Actions

        private void launchForm_Load(object sender, EventArgs e)
        {
            // The title is joined from the application title and version resources, with a space
            // between them.
            this.Text = generalResource.application_title + " " + generalResource.version_number;
            // The saved language code wins. Any other value falls through to the thread culture's
            // two-letter name, and a culture outside the six listed, for example Japanese, ends up
            // in English.
            switch (Gateway.Properties.Settings.Default.settings_language)
            {
                case "en":
                    setLanguage(generalResource.String_English);
                    break;
                case "ru":
                    setLanguage(generalResource.String_Russian);
                    break;
                case "de":
                    setLanguage(generalResource.String_German);
                    break;
                case "es":
                    setLanguage(generalResource.String_Spanish);
                    break;
                case "zh":
                    setLanguage(generalResource.String_Chinese);
                    break;
                case "fr":
                    setLanguage(generalResource.String_French);
                    break;
                default:
                    switch (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName)
                    {
                        case "en":
                            setLanguage(generalResource.String_English);
                            break;
                        case "ru":
                            setLanguage(generalResource.String_Russian);
                            break;
                        case "de":
                            setLanguage(generalResource.String_German);
                            break;
                        case "es":
                            setLanguage(generalResource.String_Spanish);
                            break;
                        case "zh":
                            setLanguage(generalResource.String_Chinese);
                            break;
                        case "fr":
                            setLanguage(generalResource.String_French);
                            break;
                        default:
                            setLanguage(generalResource.String_English);
                            break;
                    }
                    break;
            }
            getSettings();
        }

        /// <summary>
        /// Both rich text boxes and the combo box are cleared first, so repeated calls replace
        /// their content instead of appending to it.
        /// </summary>
        public void applyLanguageText()
        {
            this.selectViewTextBox.Text = languageResource.str_SelectView;
            this.fullModeRadioButton.Text = languageResource.str_Full;
            this.simpleModeRadioButton.Text = languageResource.str_Simple;
            this.okBtn.Text = languageResource.str_OK;
            this.simpleModeRichTextBox.Clear();
            this.fullModeRichTextBox.Clear();
            // Each description is written as its first part, a blank line, and then its second
            // part.
            this.simpleModeRichTextBox.AppendText(languageResource.SimpleViewDescription1 + '\n');
            this.simpleModeRichTextBox.AppendText("\n");
            this.simpleModeRichTextBox.AppendText(languageResource.SimpleViewDescription2);
            this.fullModeRichTextBox.AppendText(languageResource.FullViewDescription1 + '\n');
            this.fullModeRichTextBox.AppendText("\n");
            this.fullModeRichTextBox.AppendText(languageResource.FullViewDescription2);
            // Clearing the items also drops the combo box selection, so after a language switch
            // getSettings or the user must select again. The item order matters: index 0 means
            // always show the view selection and index 1 means never, and getSettings and
            // saveSettings both rely on that.
            this.viewSelectComboBox.Items.Clear();
            this.viewSelectComboBox.Items.Add(languageResource.str_AlwaysShowViewSelect);
            this.viewSelectComboBox.Items.Add(languageResource.str_NeverShowViewSelect);
        }

        /// <summary>
        /// The argument is matched against the display names in generalResource, not against
        /// culture codes. Chinese maps to "zh-CHS", and an unknown name maps to English.
        /// </summary>
        public void setLanguage(string language)
        {
            if (language == generalResource.String_English)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            else if (language == generalResource.String_Russian)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
            else if (language == generalResource.String_German)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
            else if (language == generalResource.String_Spanish)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
            else if (language == generalResource.String_Chinese)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CHS");
            else if (language == generalResource.String_French)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
            else
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            // This runs after the culture change so that the languageResource strings are read for
            // the new UI culture.
            this.applyLanguageText();
        }

        private void getSettings()
        {
            if (Gateway.Properties.Settings.Default.settings_enableSimpleMode)
            {
                 // The two radio buttons share one container, so checking one unchecks the other.
                 this.simpleModeRadioButton.Checked = true;
            }
            else
            {
                this.fullModeRadioButton.Checked = true;
            }
            // The checkmarks are synced directly here, without relying on a CheckedChanged event
            // having fired.
            selectedModeCheck();
            // Setting SelectedIndex throws if the combo box has fewer items than the index. The
            // empty catch then leaves the combo box with no selection.
            try
            {
                if (Gateway.Properties.Settings.Default.viewSelect)
                {
                    this.viewSelectComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.viewSelectComboBox.SelectedIndex = 1;
                }
            }
            catch
            {
            }
        }

        private void saveSettings()
        {
            if (this.simpleModeRadioButton.Checked)
            {
                Gateway.Properties.Settings.Default.settings_enableSimpleMode = true;
            }
            else
            {
                Gateway.Properties.Settings.Default.settings_enableSimpleMode = false;
            }
            try
            {
                // Index 0 stores true. Any other index, including -1 when nothing is selected,
                // stores false.
                if (this.viewSelectComboBox.SelectedIndex == 0)
                {
                    Gateway.Properties.Settings.Default.viewSelect = true;
                }
                else
                {
                    Gateway.Properties.Settings.Default.viewSelect = false;
                }
            }
            catch
            {
            }
            // Both values are persisted to the user settings store in one Save call.
            Gateway.Properties.Settings.Default.Save();
        }

        private void selectedModeCheck()
        {
            // Exactly one checkmark is shown. If neither radio button is checked, the simple-mode
            // mark is the one that appears.
            if (this.fullModeRadioButton.Checked)
            {
                this.fullModeSelectedPictureBox.Visible = true;
                this.simpleModeSelectedPictureBox.Visible = false;
            }
            else
            {
                this.fullModeSelectedPictureBox.Visible = false;
                this.simpleModeSelectedPictureBox.Visible = true;
            }
        }

        /// <summary>
        /// The form is hidden first. The choices are then saved before the new mainForm is created
        /// and shown.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            this.Hide();
            saveSettings();
            mainForm runMainForm = new mainForm();
            runMainForm.Show();
        }

        /// <summary>
        /// Moving the selection fires this handler and the full-mode one, one for the button losing
        /// its check and one for the button gaining it. selectedModeCheck reads the current state,
        /// so running it twice does no harm.
        /// </summary>
        private void simpleModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            selectedModeCheck();
        }

        private void fullModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            selectedModeCheck();
        }

        /// <summary>
        /// The click only checks the radio button, and the CheckedChanged handler then moves the
        /// checkmark. The other three click handlers work the same way.
        /// </summary>
        private void fullModePictureBox_Click(object sender, EventArgs e)
        {
            fullModeRadioButton.Checked = true;
        }

        private void simpleModePictureBox_Click(object sender, EventArgs e)
        {
            simpleModeRadioButton.Checked = true;
        }

        private void fullModeRichTextBox_Click(object sender, EventArgs e)
        {
            fullModeRadioButton.Checked = true;
        }

        private void simpleModeRichTextBox_Click(object sender, EventArgs e)
        {
            simpleModeRadioButton.Checked = true;
        }

        #endregion
    }
}
