/*
 * Handles events on the settings form and passes the results to the shared main-form instance.
 * Radio-button clicks record the chosen file format or device mode, and per-button flags keep a
 * repeated click from re-running the work. The import, export and logo-browse buttons reuse the
 * main form's open and save dialogs, remember the folder the user picked, then read or write
 * settings XML or apply a new logo. Changing the atmosphere value pushes the new number to the
 * main form and refreshes its dependent views. Mouse-hover handlers swap button images, but only
 * for enabled buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Gateway
{
    /// <summary>
    /// Class for 'Settings' functionality
    /// </summary>
    public partial class settingsForm : Form
    {
        #region Event handling functions
        /// <summary>
        /// Sets the main form's format index from whichever radio button is checked: rec is 0, txt
        /// is 1, csv is 2 and old rec is 3. The checks run in that order and the first checked one
        /// wins. If none is checked, the index keeps its previous value.
        /// </summary>
        private void fileFormatClick()
        {
            if (getRecRadioButtonCheckedState() == true) { mainFormInstance.FileFormatSelectionIndex = 0; }
            else if (getTxtRadioButtonCheckedState() == true) { mainFormInstance.FileFormatSelectionIndex = 1; }
            else if (getCsvRadioButtonCheckedState() == true) { mainFormInstance.FileFormatSelectionIndex = 2; }
            else if (getRecOldRadioButtonCheckedState() == true) { mainFormInstance.FileFormatSelectionIndex = 3; }
        }
        /// <summary>
        /// Each format handler runs only when its own flag is false, so clicking an already chosen
        /// format does nothing. Otherwise it records the format and then marks itself as the only
        /// selected one.
        /// </summary>
        private void recRadioButton_Click(object sender, EventArgs e)
        {
            if (recRadioButtonSelected == false)
            {
                fileFormatClick();
                // Resets all four flags together so exactly one stays true. This lets a later
                // click on any other format button pass its guard.
                recRadioButtonSelected = true; recOldRadioButtonSelected = false; txtRadioButtonSelected = false; csvRadioButtonSelected = false;
            }
        }
        private void txtRadioButton_Click(object sender, EventArgs e)
        {
            if (txtRadioButtonSelected == false)
            {
                fileFormatClick();
                recRadioButtonSelected = false; recOldRadioButtonSelected = false; txtRadioButtonSelected = true; csvRadioButtonSelected = false;
            }
        }
        private void csvRadioButton_Click(object sender, EventArgs e)
        {
            if (csvRadioButtonSelected == false)
            {
                fileFormatClick();
                recRadioButtonSelected = false; recOldRadioButtonSelected = false; txtRadioButtonSelected = false; csvRadioButtonSelected = true;
            }
        }
        private void recOldRadioButton_Click(object sender, EventArgs e)
        {
            if (recOldRadioButtonSelected == false)
            {
                fileFormatClick();
                recRadioButtonSelected = false; recOldRadioButtonSelected = true; txtRadioButtonSelected = false; csvRadioButtonSelected = false;
            }
        }
        private void testBtn_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The open dialog belongs to the main form and is also used by the logo browse button.
        /// Every property is set here so values left by the other use do not carry over.
        /// </summary>
        private void importSettingsBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.openFileDialog.Title = languageResource.str_ImportSettings;
            mainFormInstance.openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.openFileDialog.FileName = languageResource.str_Settings;
            mainFormInstance.openFileDialog.Filter = languageResource.str_SettingsFile + " (*.xml)|*.xml";
            mainFormInstance.openFileDialog.DefaultExt = "xml";
            // Cancelling the dialog skips everything below, so controls are neither disabled nor
            // re-enabled.
            if (mainFormInstance.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Communication and general controls are disabled while the settings file is read.
                // They are re-enabled afterwards, even when the file name turns out to be empty.
                mainFormInstance.disableCommunicationControls();
                mainFormInstance.disableControls();
                if (mainFormInstance.openFileDialog.FileName != "")
                {
                    //get the directory used and save it for next time 'import settings' is used
                    try
                    {
                        // Failure to store the folder is ignored on purpose, so the settings are
                        // still read from the chosen file.
                        Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.openFileDialog.FileName);
                        Properties.Settings.Default.Save();
                    }
                    catch { }
                    mainFormInstance.readSettingsXML(mainFormInstance.openFileDialog.FileName);
                }
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
            }
        }
        /// <summary>
        /// Export mirrors import but uses the main form's save dialog, starting in the same
        /// remembered folder.
        /// </summary>
        private void exportSettingsBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.saveFileDialog.Title = languageResource.str_ExportSettings;
            mainFormInstance.saveFileDialog.FileName = languageResource.str_Settings;
            mainFormInstance.saveFileDialog.Filter = languageResource.str_SettingsFile + " (*.xml)|*.xml";
            mainFormInstance.saveFileDialog.DefaultExt = "xml";
            // Asks the user to confirm before an existing file with the chosen name is replaced.
            mainFormInstance.saveFileDialog.OverwritePrompt = true;
            if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // saveSettings runs before the XML is written, so whatever it updates is in place
                // when saveSettingsXML writes the file.
                saveSettings();
                //get the directory used and save it for next time 'export settings' is used
                try
                {
                    Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                    Properties.Settings.Default.Save();
                }
                catch { }
                mainFormInstance.saveSettingsXML(mainFormInstance.saveFileDialog.FileName);
            }
        }
        /// <summary>
        /// Shared by both mode buttons. It always re-initializes the main form, but enables
        /// controls and refreshes views only while a memory device is reported connected.
        /// </summary>
        private void modeSwitchClick()
        {
            //re-initialize settings
            mainFormInstance.initialize();
            if (mainFormInstance.MemoryDeviceConnected == true)
            {
                mainFormInstance.enableControls();
                mainFormInstance.updateAll();
            }
        }
        private void memoryRadioButton_Click(object sender, EventArgs e)
        {
            // As with the format buttons, the flag guard stops a second click on the current mode
            // from re-initializing the main form again.
            if (memoryRadioButtonSelected == false)
            {
                modeSwitchClick();
                memoryRadioButtonSelected = true;   //ensures extra changes don't result
                SRORadioButtonSelected = false;
            }
        }
        private void SRORadioButton_Click(object sender, EventArgs e)
        {
            if (SRORadioButtonSelected == false)
            {
                modeSwitchClick();
                memoryRadioButtonSelected = false;  //ensures extra changes don't result
                SRORadioButtonSelected = true;
            }
        }
        private void atmosphereEdit_ValueChanged(object sender, EventArgs e)
        {
            // The control's value is converted to a double before it is stored on the main form.
            // Every refresh below reads that stored value.
            mainFormInstance.AtmosphericValue = Convert.ToDouble(atmosphereEdit.Value);
            //update profiles
            mainFormInstance.updateDownload();
            mainFormInstance.updateProgram_Units();
            mainFormInstance.updateToolHistory();
            mainFormInstance.updateDiagnostics();
            mainFormInstance.updateMain();
            mainFormInstance.updateSampling();
            //update profile graphs
            mainFormInstance.updateSamplingGraph();
        }
        //// Mouse ////
        private void importSettingsBtn_MouseEnter(object sender, EventArgs e)
        {
            // Hover images change only while the button is enabled, so a disabled button keeps its
            // current look. Every hover handler below follows the same enter and leave pattern.
            if (getImportSettingsButtonEnabledState() == true) { importSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void importSettingsBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getImportSettingsButtonEnabledState() == true) { importSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        private void exportSettingsBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getExportSettingsButtonEnabledState() == true) { exportSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void exportSettingsBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getExportSettingsButtonEnabledState() == true) { exportSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        private void defaultsBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getDefaultsButtonEnabledState() == true) { defaultsBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void defaultsBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getDefaultsButtonEnabledState() == true) { defaultsBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        private void okBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getOKButtonEnabledState() == true) { okBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void okBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getOKButtonEnabledState() == true) { okBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        private void backupBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getBackupButtonEnabledState() == true) { backupBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void backupBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getBackupButtonEnabledState() == true) { backupBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        private void formatBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getFormatButtonEnabledState() == true) { formatBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void formatBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getFormatButtonEnabledState() == true) { formatBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        private void browseBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getBrowseButtonEnabledState() == true) { browseBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver; }
        }
        private void browseBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getBrowseButtonEnabledState() == true) { browseBtn.BackgroundImage = mainFormInstance.DebugButtonImage; }
        }
        /// <summary>
        /// Lets the user pick an image file for the custom logo. The logo is stored and applied
        /// only if the file can be opened as an image.
        /// </summary>
        private void browseBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentPicturesDirectory;
            mainFormInstance.openFileDialog.Title = languageResource.str_Open;
            // The filter has five entries: JPEG, PNG, Bitmap, GIF and any file. JPEG is listed
            // first, so it is the filter selected when the dialog opens.
            mainFormInstance.openFileDialog.Filter = "JPEG (*.JPG; *.JPEG; *.JPE)|*.JPG; *.JPEG; *.JPE|PNG (*.PNG)|*.PNG|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif|" + languageResource.str_AnyFile + " (*.*)|*.*";
            // Clears the file name, which the settings import may have filled in on this shared
            // dialog.
            mainFormInstance.openFileDialog.FileName = "";
            if (mainFormInstance.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //get the directory used and save it for next time the branding browse is reapplied
                try
                {
                    // The folder is remembered as soon as the dialog returns OK, even if the
                    // chosen file later fails to load as an image.
                    Properties.Settings.Default.settings_currentPicturesDirectory = Path.GetDirectoryName(mainFormInstance.openFileDialog.FileName);
                    Properties.Settings.Default.Save();
                }
                catch { }
                if (mainFormInstance.openFileDialog.FileName != "")
                {
                    //check the new bitmap file can be loaded
                    try
                    {
                        // Loads the file only to prove it is a readable image. The image is
                        // disposed at once so the file is not kept open.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(mainFormInstance.openFileDialog.FileName);
                        img.Dispose();
                        // The path reaches the main form and the text box only after a successful
                        // load. On failure both keep their old values and an error box is shown
                        // instead.
                        mainFormInstance.CustomLogoPath = mainFormInstance.openFileDialog.FileName;
                        customLogoPathTextBox.Text = mainFormInstance.openFileDialog.FileName;
                        mainFormInstance.applyApplicationLogo();
                    }
                    catch
                    {
                        showMessageBox(languageResource.str_InvalidFile, messageBoxIcons.Error);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// After the atmosphere field is validated, only the program units view is refreshed again.
        /// </summary>
        private void atmosphereEdit_Validated(object sender, EventArgs e)
        {
            mainFormInstance.updateProgram_Units();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose and only if the designer created
            // the container. The base form's cleanup then always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
