/*
 * Provides a tool window, owned by mainForm, for reading a connected memory tool by chip, sector,
 * block, page and line, reading its EEPROM, drawing its bad block table and erasing a single
 * block, with the bytes shown as hex in a rich text box. Each button handler locks the main form's
 * controls and hides this window's control box, then calls a private access method that validates
 * the device through mainForm, calls connectedMemoryTool and writes the result through
 * setOutputText before the handler restores everything. The last bytes read are kept in
 * displayData so a bytes-per-line change can redraw them without a new read. Enabled and visible
 * states come from mainForm flags such as EnableMemoryDebug, MemoryDeviceConnected,
 * ControlsDisabled and CommunicationBusy, and the per-control setters marshal onto the UI thread.
 * Window size, position and bytes per line are loaded from application settings at construction
 * and saved when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class debugForm : Form
    {
        /// <summary>
        /// Container the designer builds the tooltip into; Dispose releases it together with
        /// everything else it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every device call, theme colour, image and access flag is read through this reference,
        /// so the constructor must set it before initialize runs.
        /// </summary>
        private mainForm mainFormInstance;        // Reference to the mainForm
        /// <summary>
        /// Formats raw byte arrays as hex text for every read path and for the bytes-per-line
        /// redraw.
        /// </summary>
        private typeConversion myTypeConversion;                  // Create an instance of the typeConversion library
        /// <summary>
        /// Last raw bytes from a block, page, line or EEPROM read. It is null until one of those
        /// succeeds, and again once the bad block table is drawn, and is kept so the display can
        /// be re-wrapped at a new width.
        /// </summary>
        private byte[] displayData = null;

        #region Public
        /// <summary>
        /// The call order matters: controls exist only after InitializeComponent, and applyTheme,
        /// applyFont and the range setup inside initialize all read mainFormInstance, which is
        /// assigned first.
        /// </summary>
        public debugForm(mainForm mainFormInstance)
        {
            InitializeComponent();      // Initialize all GUI components

            // Make the mainForm the owner of this form, this will keep this debug form in front of the
            // main form.
            this.mainFormInstance = mainFormInstance;
            // An owned form is also closed and minimized along with its owner.
            this.Owner = mainFormInstance;

            // Must exist before any read or the bytes-per-line handler tries to format output.
            myTypeConversion = new typeConversion();
            applyLanguageText();
            // Restoring bytes per line here raises ValueChanged, but displayData is still null at
            // this point, so the handler draws nothing.
            getSettings();
            // Runs last because it sets the address ranges and enabled states from the current
            // state of the connected tool and of mainForm.
            initialize();
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// then the base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Delegate Declarations

        // Delegate for Set Text
        private delegate void SetTextCallback(string text);

        #endregion

        #region Display User Messages

        /// <summary>
        /// Index 0 shows an error box, 1 a warning and 2 a success box, each parented to this form;
        /// any other index shows nothing at all.
        /// </summary>
        private void showMessageBox(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0: MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error); break;     // Error
                case 1: MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning); break;             // Warning
                case 2: MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information); break;      // Success
            }
        }

        /// <summary>
        /// Returns true only for OK, Yes or Retry; closing the box or choosing the other button
        /// returns false, and an index other than 0 to 2 returns false without showing anything.
        /// </summary>
        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0:
                    // Ok/Cancel
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) return true;
                    else return false;

                case 1:
                    // Yes/No
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) return true;
                    else return false;

                case 2:
                    // Retry/Cancel
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry) return true;
                    else return false;

                default: return false;
            }
        }
        #endregion

        #region Language, Theme, and Initialization Routines

        /// <summary>
        /// Replaces the designer's fixed captions with localized strings; the test button keeps its
        /// designer text, and only the bad block table button gets a tooltip.
        /// </summary>
        public void applyLanguageText()
        {
            this.Text = languageResource.str_Debug;
            this.memoryAddressGroupBox.Text = languageResource.str_MemoryAddress;
            this.chipLbl.Text = languageResource.str_Chip;
            this.sectorLbl.Text = languageResource.str_Sector;
            this.blockLbl.Text = languageResource.str_Block;
            this.pageLbl.Text = languageResource.str_Page;
            this.lineLbl.Text = languageResource.str_Line;
            this.readBlockBtn.Text = languageResource.str_Read;
            this.readPageBtn.Text = languageResource.str_Read;
            this.readLineBtn.Text = languageResource.str_Read;
            this.readBadBlockTableBtn.Text = languageResource.str_ReadBBT;
            this.eraseBlockBtn.Text = languageResource.str_EraseBlock;
            this.readEEPROMBtn.Text = languageResource.str_ReadEEPROM;
            this.myToolTip.SetToolTip(this.readBadBlockTableBtn, languageResource.str_ReadBadBlockTable);
        }

        /// <summary>
        /// Button images follow each button's current Enabled state, so a disabled button keeps the
        /// disabled image after a theme change; the test button always gets the normal image
        /// because its state is not checked.
        /// </summary>
        public void applyTheme()
        {
            this.BackgroundImage = mainFormInstance.DebugFormBackground;
            memoryAddressGroupBox.ForeColor = mainFormInstance.DebugLabelTextColor;
            chipLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            sectorLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            blockLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            pageLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            lineLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            chipEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            sectorEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            blockEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            pageEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            lineEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            bytesPerLineEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            chipEdit.BackColor = mainFormInstance.DebugNumericUpDownBackColor;
            sectorEdit.BackColor = mainFormInstance.DebugNumericUpDownBackColor;
            blockEdit.BackColor = mainFormInstance.DebugNumericUpDownBackColor;
            pageEdit.BackColor = mainFormInstance.DebugNumericUpDownBackColor;
            lineEdit.BackColor = mainFormInstance.DebugNumericUpDownBackColor;
            bytesPerLineEdit.BackColor = mainFormInstance.DebugNumericUpDownBackColor;
            if (getReadBlockButtonEnabledState()) readBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            else readBlockBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            if (getReadPageButtonEnabledState()) readPageBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            else readPageBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            if (getReadLineButtonEnabledState()) readLineBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            else readLineBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            if (getEraseBlockButtonEnabledState()) eraseBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            else eraseBlockBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            if (getReadBadBlockTableButtonEnabledState()) readBadBlockTableBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            else readBadBlockTableBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            if (getReadEEPROMButtonEnabledState()) readEEPROMBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            else readEEPROMBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            testBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            readBlockBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            readPageBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            readLineBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            eraseBlockBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            readBadBlockTableBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            readEEPROMBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            testBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            debugTextbox.ForeColor = mainFormInstance.DebugTextBoxInputColor;
            columnNumbersTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            lineNumbers_For_RichTextBox.ForeColor = mainFormInstance.TextBoxInputColor;
        }

        /// <summary>
        /// Both rich text boxes use Lucida Console, a fixed-width font, so every character cell in
        /// the hex output and the column header has the same width; only the weight follows the
        /// EnableBoldFont setting.
        /// </summary>
        public void applyFont()
        {
            if (mainFormInstance.EnableBoldFont)
            {
                debugTextbox.Font = new Font("Lucida Console", 9, FontStyle.Bold);
                columnNumbersTextbox.Font = new Font("Lucida Console", 9, FontStyle.Bold);
            }
            else
            {
                debugTextbox.Font = new Font("Lucida Console", 9, FontStyle.Regular);
                columnNumbersTextbox.Font = new Font("Lucida Console", 9, FontStyle.Regular);
            }

            // The numeric editors share the main form's label font so they match the rest of the
            // interface.
            bytesPerLineEdit.Font = mainFormInstance.LabelFont;
            chipEdit.Font = mainFormInstance.LabelFont;
            sectorEdit.Font = mainFormInstance.LabelFont;
            blockEdit.Font = mainFormInstance.LabelFont;
            pageEdit.Font = mainFormInstance.LabelFont;
            lineEdit.Font = mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Brings the window to a known state: theme and fonts, cleared output, a fresh column
        /// header, index ranges from the connected tool with every index set to 0, and enabled and
        /// visible states from mainForm's flags.
        /// </summary>
        public void initialize()
        {
            applyTheme();
            applyFont();
            debugTextbox.Clear();
            columnNumbersTextbox.Clear();

            // Writes 01 to 99 three times, 297 cells of two digits plus a space, so each header
            // cell is three characters wide in the fixed-width font.
            for(int i = 0; i <= 2; i++)
            {
                for (int j = 1; j <= 99; j++)
                {
                    columnNumbersTextbox.AppendText(string.Format("{0:00}", j) + " ");
                }
            }

            // Appending leaves the caret at the end of the header; moving it to 0 and scrolling
            // shows the first column again.
            columnNumbersTextbox.SelectionStart = 0;
            columnNumbersTextbox.ScrollToCaret();

            // Each maximum is the count minus one, so indexes run from 0 to N-1: a tool with 4
            // chips gives a range of 0 to 3, and a count of 0 gives 0 instead of -1.
            if ((mainFormInstance.connectedMemoryTool.NumberOfChips - 1) < 0) chipEdit.Maximum = 0;
            else chipEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfChips - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfSectors - 1) < 0) sectorEdit.Maximum = 0;
            else sectorEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfSectors - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfBlocks - 1) < 0) blockEdit.Maximum = 0;
            else blockEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfBlocks - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfPages - 1) < 0) pageEdit.Maximum = 0;
            else pageEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfPages - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfLines - 1) < 0) lineEdit.Maximum = 0;
            else lineEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfLines - 1;

            // Zero is inside every range set above, so resetting here cannot fall outside a
            // maximum.
            chipEdit.Value = 0;
            sectorEdit.Value = 0;
            blockEdit.Value = 0;
            pageEdit.Value = 0;
            lineEdit.Value = 0;

            // Fist determine if erase function should be visible or not
            if (mainFormInstance.SuperUser || mainFormInstance.Unlock_EraseToolHistory) setEraseBlockButtonVisibleState(true);
            else setEraseBlockButtonVisibleState(false);

            // Determine if the controls should be disabled
            if (mainFormInstance.ControlsDisabled)
            {
                // Controls are being forced into a disbled state, asusually during execution of a routine.
                disableControls();
            }
            else
            {
                // Just setup the controls normally, i.e. allow controls to be user accessible.
                enableControls();
            }
            
            // Finnaly, determine the access of the controls, and how they should be treated. Are they hidden
            // altogether, or just not enabled.
            setUserLevelControls();
        }
        
        /// <summary>
        /// Refreshes only the index maxima from the connected tool, using the same count-minus-one
        /// rule as initialize; unlike initialize it does not reset the current values, theme or
        /// enabled states.
        /// </summary>
        public void update()
        {
            // Update maximum values
            if ((mainFormInstance.connectedMemoryTool.NumberOfChips - 1) < 0) chipEdit.Maximum = 0;
            else chipEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfChips - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfSectors - 1) < 0) sectorEdit.Maximum = 0;
            else sectorEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfSectors - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfBlocks - 1) < 0) blockEdit.Maximum = 0;
            else blockEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfBlocks - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfPages - 1) < 0) pageEdit.Maximum = 0;
            else pageEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfPages - 1;

            if ((mainFormInstance.connectedMemoryTool.NumberOfLines - 1) < 0) lineEdit.Maximum = 0;
            else lineEdit.Maximum = mainFormInstance.connectedMemoryTool.NumberOfLines - 1;
        }

        /// <summary>
        /// Disables every editor and button, the test button included, but leaves visibility as it
        /// is, so hidden controls stay hidden and visible ones show as disabled.
        /// </summary>
        public void disableControls()
        {
            setChipEditEnabledState(false);
            setSectorEditEnabledState(false);
            setBlockEditEnabledState(false);
            setPageEditEnabledState(false);
            setLineEditEnabledState(false);
            setBytesPerLineEditEnabledState(false);
            setReadBlockButtonEnabledState(false);
            setReadPageButtonEnabledState(false);
            setReadLineButtonEnabledState(false);
            setReadBadBlockTableButtonEnabledState(false);
            setReadEEPROMButtonEnabledState(false);
            setEraseBlockButtonEnabledState(false);
            setTestButtonEnabledState(false);
        }

        /// <summary>
        /// setUserLevelControls handles the editors and the read, erase and EEPROM buttons; this
        /// method adds only the bad block table and test buttons, and when no device is connected
        /// or controls are locked those two keep whatever state they had.
        /// </summary>
        public void enableControls()
        {
            setUserLevelControls();

            if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
            {
                // The bad block table can be read only when the connected tool reports
                // BadBlockTableFlag.
                if (mainFormInstance.connectedMemoryTool.BadBlockTableFlag) setReadBadBlockTableButtonEnabledState(true);
                else setReadBadBlockTableButtonEnabledState(false);

                setTestButtonEnabledState(true);
            }
        }

        /// <summary>
        /// Nothing changes while CommunicationBusy is set. Otherwise there are three outcomes:
        /// debug on with a device connected and controls unlocked enables the address editors and
        /// the read and erase buttons; debug on without that leaves them visible but disabled;
        /// debug off disables and hides the address group, the bytes-per-line controls, the erase
        /// button and the EEPROM button.
        /// </summary>
        public void setUserLevelControls()
        {
            if (!mainFormInstance.CommunicationBusy)
            {
                if (mainFormInstance.EnableMemoryDebug)
                {
                    // First, determine if memory is connected and the controls are unlocked.  If this is 'true', 
                    // then and only then should the user have the ability to read any memory on the system.
                    if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
                    {
                        // The erase button is enabled here even when its visibility rule below
                        // keeps it hidden.
                        setChipEditEnabledState(true);
                        setSectorEditEnabledState(true);
                        setBlockEditEnabledState(true);
                        setPageEditEnabledState(true);
                        setLineEditEnabledState(true);
                        setBytesPerLineEditEnabledState(true);
                        setReadBlockButtonEnabledState(true);
                        setReadPageButtonEnabledState(true);
                        setReadLineButtonEnabledState(true);
                        setEraseBlockButtonEnabledState(true);
                    }
                    else 
                    {
                        setChipEditEnabledState(false);
                        setSectorEditEnabledState(false);
                        setBlockEditEnabledState(false);
                        setPageEditEnabledState(false);
                        setLineEditEnabledState(false);
                        setBytesPerLineEditEnabledState(false);
                        setReadBlockButtonEnabledState(false);
                        setReadPageButtonEnabledState(false);
                        setReadLineButtonEnabledState(false);
                        setEraseBlockButtonEnabledState(false);  
                    }

                    // This gets set regardless of any device connectivity
                    setMemoryAddressGroupBoxVisibleState(true);
                    // The bytes-per-line label and editor are shown together so the editor never
                    // appears without its caption.
                    setBytesPerLineLabelVisibleState(true);
                    setBytesPerLineEditVisibleState(true);
                    setReadEEPROMButtonVisibleState(true);

                    // This mode is available to both "SuperUser" as well as "non-Superuser" software versions.
                    if (mainFormInstance.SuperUser || mainFormInstance.Unlock_EraseToolHistory)
                    {
                        // In this branch the erase button is only ever made visible and never
                        // hidden; the debug-off branch is where it gets hidden.
                        setEraseBlockButtonVisibleState(true);
                    }

                    // Determine the connectivity of the device as to whether or not the user can interact with the
                    // read EEPROM button.
                    if (mainFormInstance.connectedMemoryTool.AccessiableEEPROM && !mainFormInstance.ControlsDisabled)
                    {
                        // The EEPROM button depends on the tool's AccessiableEEPROM flag and
                        // ControlsDisabled, not on MemoryDeviceConnected, unlike the address
                        // buttons above.
                        setReadEEPROMButtonEnabledState(true);
                    }
                    else setReadEEPROMButtonEnabledState(false);
                }
                else
                {
                    // Debug mode disabled, so disable all the controls.
                    setChipEditEnabledState(false);
                    setSectorEditEnabledState(false);
                    setBlockEditEnabledState(false);
                    setPageEditEnabledState(false);
                    setLineEditEnabledState(false);
                    setBytesPerLineEditEnabledState(false);
                    setReadBlockButtonEnabledState(false);
                    setReadPageButtonEnabledState(false);
                    setReadLineButtonEnabledState(false);
                    setEraseBlockButtonEnabledState(false);           
                    setMemoryAddressGroupBoxVisibleState(false);
                    setBytesPerLineLabelVisibleState(false);
                    setBytesPerLineEditVisibleState(false);
                    setEraseBlockButtonVisibleState(false);
                    setReadEEPROMButtonVisibleState(false);
                    setReadEEPROMButtonEnabledState(false);
                }
            }
        }
        #endregion

        #region Settings

        // This function retrieves the debug form settings from the application configuration file
        public void getSettings()
        {
            // Window Size
            if (Gateway.Properties.Settings.Default.settings_debugFormWidth >= MinimumSize.Width &&      // Debug Window Width
                Gateway.Properties.Settings.Default.settings_debugFormHeight >= MinimumSize.Height &&   // Debug Window Height
                Gateway.Properties.Settings.Default.settings_debugFormWidth < SystemInformation.VirtualScreen.Width &&
                Gateway.Properties.Settings.Default.settings_debugFormHeight < SystemInformation.VirtualScreen.Height)
            {
                // Load Size settings from last time this application ran
                Width = Gateway.Properties.Settings.Default.settings_debugFormWidth;
                // A saved size is accepted only if both dimensions are at least MinimumSize and
                // smaller than the virtual screen.
                Height = Gateway.Properties.Settings.Default.settings_debugFormHeight;
            }
            else
            {
                // Load default size, as no saved size yet
                Width = MinimumSize.Width;
                // Any out-of-range dimension resets both, so a stored width of 100, below the 125
                // minimum, gives a 125 by 325 window.
                Height = MinimumSize.Height;
            }


            // Window Position
            if ((Gateway.Properties.Settings.Default.settings_debugFormLeft + Width >= 0) &&            // Left & Top must fall within the virtual screen area.
                (Gateway.Properties.Settings.Default.settings_debugFormTop >= 0) &&
                (Gateway.Properties.Settings.Default.settings_debugFormLeft < SystemInformation.VirtualScreen.Width) &&
                (Gateway.Properties.Settings.Default.settings_debugFormTop < SystemInformation.VirtualScreen.Height))
            {
                // Load position settings from last time this application ran
                Left = Gateway.Properties.Settings.Default.settings_debugFormLeft;
                // Width is already restored above, so the Left + Width test sees the final width:
                // with Width 354 a saved Left of -300 gives 54, which passes, keeping a window
                // that is partly off the left edge; Top must not be negative.
                Top = Gateway.Properties.Settings.Default.settings_debugFormTop;
            }
            else
            {
                // Load default position, as no saved position yet
                Left = 0;
                // Failing any position test puts the window at the top-left corner of the primary
                // screen's coordinates.
                Top = 0;
            }

            // A stored value outside the editor's 1 to 99 range makes the Value setter throw, and
            // the catch then falls back to the minimum of 1.
            try { bytesPerLineEdit.Value = Convert.ToDecimal(Gateway.Properties.Settings.Default.settings_debugBytesPerLine); }
            catch { bytesPerLineEdit.Value = bytesPerLineEdit.Minimum; }
        }

        // This function saves the debug form settings to the application configuration file
        void saveSettings()
        {
            // Any failure while reading form bounds or writing and saving settings is caught and
            // dropped, so the closing handler always reaches its later steps.
            try
            {
                // The same bounds the load check applies, so a size saved here passes getSettings
                // on the next run as long as the screen area has not shrunk.
                if (Width >= MinimumSize.Width && 
                    Height >= MinimumSize.Height &&
                    Width < SystemInformation.VirtualScreen.Width &&
                    Height < SystemInformation.VirtualScreen.Height)
                {
                    // Save Size settings for next time this application runs
                    Gateway.Properties.Settings.Default.settings_debugFormWidth = Width;
                    Gateway.Properties.Settings.Default.settings_debugFormHeight = Height;
                }
                else
                {
                    // Invalid settings, go with default size on next run
                    Gateway.Properties.Settings.Default.settings_debugFormWidth = MinimumSize.Width;
                    Gateway.Properties.Settings.Default.settings_debugFormHeight = MinimumSize.Height;
                }

                // Mirrors the position test in getSettings, including the Left + Width rule for a
                // window partly off the left edge.
                if ((Left + Width >= 0) &&                                                  // Left & Top must fall within the virtual screen area.
                    (Top >= 0) &&
                    (Left < SystemInformation.VirtualScreen.Width) &&
                    (Top < SystemInformation.VirtualScreen.Height))
                {
                    // Save position settings for next time this application runs
                    Gateway.Properties.Settings.Default.settings_debugFormLeft = Left;
                    Gateway.Properties.Settings.Default.settings_debugFormTop = Top;
                }
                else
                {
                    // Invalid settings, go with default position on next run
                    Gateway.Properties.Settings.Default.settings_debugFormLeft = 0;
                    Gateway.Properties.Settings.Default.settings_debugFormTop = 0;
                }

                // Save Bytes Per Line
                Gateway.Properties.Settings.Default.settings_debugBytesPerLine = Convert.ToInt16(bytesPerLineEdit.Value);
                
                // Writes every changed setting to the user configuration file in one step.
                Gateway.Properties.Settings.Default.Save();
            }
            catch{ }
        }
        #endregion

        #region Debug Message Output

        // This function displays the bad block table in this debug form
        public void displayBadBlockTable(bool[] badBlockTable, genericMemoryTool myTool, bool channelOpen)
        {
            // Holds one sector's row of block markers and is emptied after each row is printed.
            string bufferToPrint = "";
            int x;
            double percentageBad = 0;
            double maxNumberOfBlocks = 0;
            
            // Total block count, used as the denominator of the percentage below; it is computed
            // as a double so the division is not done in integers.
            maxNumberOfBlocks = myTool.NumberOfChips * myTool.NumberOfSectors * mainFormInstance.connectedMemoryTool.NumberOfBlocks;

            // Clearing displayData here keeps a later bytes-per-line change from replacing the
            // table with older hex bytes, because the redraw runs only when displayData is set.
            debugTextbox.Clear();
            displayData = null;

            // A null table shows a warning box instead; the text box has already been cleared, so
            // it stays empty.
            if (badBlockTable != null)
            {
                // The layout is one line per chip, an indented line per sector, then one character
                // per block for that sector, for example "||B||" when block 2 of 5 is bad.
                for (int i = 0; i < myTool.NumberOfChips; i++)
                {
                    setOutputText(languageResource.str_Chip + ": " + Convert.ToString(i));
                    for (int j = 0; j < myTool.NumberOfSectors; j++)
                    {
                        setOutputText(" " + languageResource.str_Sector + ": " + Convert.ToString(j));
                        for (int k = 0; k < myTool.NumberOfBlocks; k++)
                        {
                            // The flat index into the table comes from the tool, so this loop does
                            // not depend on how chips, sectors and blocks are laid out in it.
                            x = myTool.getBadBlockTableIndex(i, j, k);
                            if (badBlockTable[x]) bufferToPrint += "B";
                            else bufferToPrint += "|";
                        }
                        // setOutputText adds its own newline as well, so each row is followed by a
                        // blank line.
                        bufferToPrint += "\n";
                        setOutputText(bufferToPrint);
                        bufferToPrint = "";
                    }
                }

                ulong totalNumberOfBadBlocks = 0;
                ulong totalNumberOfCriticalBadBlocks = 0;

                // The tool fills both totals through out parameters; what counts as critical is
                // decided there.
                mainFormInstance.connectedMemoryTool.summarizeBadBlocks(badBlockTable, out totalNumberOfBadBlocks, out totalNumberOfCriticalBadBlocks);
                // Rounded to two places: 41 bad blocks out of 2 x 4 x 1024 = 8192 gives 0.50048828
                // percent, shown as 0.5.
                percentageBad = Math.Round((((double)totalNumberOfBadBlocks) / maxNumberOfBlocks) * 100.0, 2);
                setOutputText(Convert.ToString(percentageBad) + languageResource.str_PercentageBadBlocks);
                setOutputText(languageResource.str_TotalNumberBadBlocks + ": " + Convert.ToString(totalNumberOfBadBlocks));
                setOutputText(languageResource.str_TotalCriticalBadBlocks + ": " + Convert.ToString(totalNumberOfCriticalBadBlocks));
            }
            else showMessageBox(languageResource.str_NoBBT + Convert.ToChar(13) + languageResource.str_RecomendFormat, messageBoxIcons.Warning);
        }

        #endregion

        #region Memory Access Functions

        /// <summary>
        /// Erases one block after the user confirms, then reads the block back and shows it as hex
        /// so the erased contents can be checked.
        /// </summary>
        private void eraseBlock(int chip, int sector, int block)
        {
            bool deviceConnected = false;
            string errorMessage;
            bool successFlag = false;
            byte[] buffer = null;

            // Cancelling the prompt returns before the device is contacted or the status bar is
            // changed.
            if (showMessageBox_PromptResponse(languageResource.str_ConfirmEraseBlock, messageBoxMessageIndex.showQuestion))
            {
                // A validation failure is reported through mainForm; a validated but unconnected
                // device falls through with no message.
                if (mainFormInstance.validateDevice(out deviceConnected, true, out errorMessage))
                {
                    if (deviceConnected)
                    {
                        mainFormInstance.setToolStripStatusLabel(languageResource.str_ErasingBlock + ": " + Convert.ToString(block));
                        // The status label shows which block is being erased before the call,
                        // which blocks until the tool returns.
                        if (mainFormInstance.connectedMemoryTool.eraseBlock_Single(mainFormInstance.GlobalComPortNumber, chip, sector, block, true))
                        {
                            // Read back the same block, and write it to the debug window for verification
                            if (mainFormInstance.connectedMemoryTool.readBlock(mainFormInstance.GlobalComPortNumber, chip, sector, block, ref buffer))
                            {
                                // The read-back goes into a local buffer, so displayData is not
                                // changed by an erase.
                                if (buffer != null)
                                {
                                    debugTextbox.Clear();
                                    setOutputText(myTypeConversion.ByteArrayToHexString(buffer, " ", Convert.ToInt16(bytesPerLineEdit.Value)));
                                }

                                // Success needs both the erase and the read-back to succeed; a
                                // null buffer after a successful read still counts as success,
                                // with nothing drawn.
                                successFlag = true;
                            }
                        }

                        // On either failure the tool's most recent failure message goes to
                        // mainForm's error status; on success the label shows that the erase
                        // finished.
                        if (!successFlag) mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        else mainFormInstance.setToolStripStatusLabel(languageResource.str_EraseComplete);
                    }
                }
                else mainFormInstance.setCommunicationErrorStatus(errorMessage);
            }

        }

        /// <summary>
        /// Reads one block into displayData and prints it as hex wrapped at the current
        /// bytes-per-line value.
        /// </summary>
        private void readBlock(int chip, int sector, int block)
        {
            bool deviceConnected = false;
            string errorMessage;

            if (mainFormInstance.validateDevice(out deviceConnected, true, out errorMessage))
            {
                if (deviceConnected)
                {
                    mainFormInstance.setToolStripStatusLabel(languageResource.str_ReadingBlock);
                    // displayData is passed by reference, so the array the tool puts there becomes
                    // the data the bytes-per-line handler redraws later.
                    if (mainFormInstance.connectedMemoryTool.readBlock(mainFormInstance.GlobalComPortNumber, chip, sector, block, ref displayData))
                    {
                        // A successful read that leaves displayData null keeps the previous output
                        // on screen and only clears the status label.
                        if (displayData != null)
                        {
                            debugTextbox.Clear();
                            setOutputText(myTypeConversion.ByteArrayToHexString(displayData, " ", Convert.ToInt16(bytesPerLineEdit.Value)));
                        }
                        // An empty status label marks the read as done.
                        mainFormInstance.setToolStripStatusLabel("");                    // Done
                    }
                    else
                    {
                        // The tool keeps the reason for its last failure, and mainForm shows it as
                        // the communication error.
                        mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                    }
                }
            }
            else mainFormInstance.setCommunicationErrorStatus(errorMessage);
        }

        /// <summary>
        /// Same flow as readBlock with a page index added; the page's bytes replace displayData.
        /// </summary>
        private void readPage(int chip, int sector, int block, int page)
        {
            bool deviceConnected = false;
            string errorMessage;

            if (mainFormInstance.validateDevice(out deviceConnected, true, out errorMessage))
            {
                if (deviceConnected)
                {
                    mainFormInstance.setToolStripStatusLabel(languageResource.str_ReadingPage);
                    // On a failed read the status label is not cleared here; the error status set
                    // below replaces it.
                    if (mainFormInstance.connectedMemoryTool.readPage(mainFormInstance.GlobalComPortNumber, chip, sector, block, page, ref displayData))
                    {
                        if (displayData != null)
                        {
                            debugTextbox.Clear();
                            setOutputText(myTypeConversion.ByteArrayToHexString(displayData, " ", Convert.ToInt16(bytesPerLineEdit.Value)));
                        }
                        mainFormInstance.setToolStripStatusLabel("");                    // Done
                    }
                    else
                    {
                        mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                    }
                }
            }
            else mainFormInstance.setCommunicationErrorStatus(errorMessage);
        }

        /// <summary>
        /// Same flow as readBlock with page and line indexes, reading a single line into
        /// displayData.
        /// </summary>
        private void readLine(int chip, int sector, int block, int page, int line)
        {
            bool deviceConnected = false;
            string errorMessage;

            if (mainFormInstance.validateDevice(out deviceConnected, true, out errorMessage))
            {
                if (deviceConnected)
                {
                    mainFormInstance.setToolStripStatusLabel(languageResource.str_ReadingLine);
                    // All five indexes come from the editors, each kept within its maximum by
                    // initialize and update.
                    if (mainFormInstance.connectedMemoryTool.readLine(mainFormInstance.GlobalComPortNumber, chip, sector, block, page, line, ref displayData))
                    {
                        if (displayData != null)
                        {
                            debugTextbox.Clear();
                            setOutputText(myTypeConversion.ByteArrayToHexString(displayData, " ", Convert.ToInt16(bytesPerLineEdit.Value)));
                        }
                        mainFormInstance.setToolStripStatusLabel("");                    // Done
                    }
                    else
                    {
                        mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                    }
                }
            }
            else mainFormInstance.setCommunicationErrorStatus(errorMessage);
        }

        /// <summary>
        /// Reads the whole EEPROM into displayData; when the tool reports no accessible EEPROM the
        /// method returns without any message or status change.
        /// </summary>
        private void readEntireEEPROM()
        {
            bool deviceConnected = false;

            if (mainFormInstance.connectedMemoryTool.AccessiableEEPROM)
            {
                string errorMessage;

                if (mainFormInstance.validateDevice(out deviceConnected, true, out errorMessage))
                {
                    if (deviceConnected)
                    {
                        mainFormInstance.setToolStripStatusLabel(languageResource.str_ReadingEEPROM);
                        // Only the COM port is passed, since the EEPROM is read as a whole rather
                        // than by address.
                        if (mainFormInstance.connectedMemoryTool.readEEPROM(mainFormInstance.GlobalComPortNumber, ref displayData))
                        {
                            if (displayData != null)
                            {
                                debugTextbox.Clear();
                                setOutputText(myTypeConversion.ByteArrayToHexString(displayData, " ", Convert.ToInt16(bytesPerLineEdit.Value)));
                            }
                            mainFormInstance.setToolStripStatusLabel("");                    // Done
                        }
                        else
                        {
                            mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }
                    }
                }
                else mainFormInstance.setCommunicationErrorStatus(errorMessage);
            }
        }

        /// <summary>
        /// Reads the bad block table from the device into the tool, then draws it with
        /// displayBadBlockTable.
        /// </summary>
        private void readBadBlockTable()
        {
            bool deviceConnected = false;
            // The flag is set before validation, so it stays true even when the read fails; the
            // block, page, line and erase handlers set it back to false.
            mainFormInstance.BadBlockTableRead = true;
            string errorMessage;

            if (mainFormInstance.validateDevice(out deviceConnected, true, out errorMessage))
            {
                if (deviceConnected)
                {
                    mainFormInstance.setToolStripStatusLabel(languageResource.str_ReadingBadBlockTable);
                    // The tool stores what it reads in its own MainBadBlockTable, which is the
                    // table drawn on the next line.
                    if (mainFormInstance.connectedMemoryTool.readBadBlockTable(mainFormInstance.GlobalComPortNumber))
                    {
                        // Drawing the table clears displayData, so the bytes-per-line handler
                        // leaves the table alone.
                        displayBadBlockTable(mainFormInstance.connectedMemoryTool.MainBadBlockTable, mainFormInstance.connectedMemoryTool, true);
                        mainFormInstance.setToolStripStatusLabel("");                    // Done
                    }
                    else
                    {
                        mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                    }
                }
            }
            else mainFormInstance.setCommunicationErrorStatus(errorMessage);
        }

        /// <summary>
        /// Returns the tool's result directly; it does no device validation and asks for no
        /// confirmation, and only the test handler calls it.
        /// </summary>
        private bool writeBadBlockTable(bool[] badBlockTable)
        {
            return mainFormInstance.connectedMemoryTool.writeBadBlockTable(mainFormInstance.GlobalComPortNumber, badBlockTable);
        }

        #endregion

        #region Thread Safe

        // Set Output Text in the output textbox
        public void setOutputText(string text)
        {
            // Empty text is ignored, so no blank line is added for it.
            if (text.Length > 0)
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.debugTextbox.InvokeRequired)
                {
                    // Invoke runs this same method on the UI thread and blocks the caller until it
                    // finishes, so lines from a worker thread are appended in call order.
                    SetTextCallback d = new SetTextCallback(setOutputText);
                    this.Invoke(d, new object[] { text });
                }
                else
                {
                    try
                    {
                        // Each call adds one newline after the text, so a caller that ends its
                        // text with a newline leaves a blank line.
                        debugTextbox.AppendText(text + '\n');
                        debugTextbox.SelectionStart = 0;          // Force scroll to first line
                        debugTextbox.ScrollToCaret();
                    }
                    catch (ObjectDisposedException)
                    {
                        // Sometimes the form is closed while it is still awaiting data
                        // to be updated, because the port was busy. This can occur on
                        // the last attempt, and causes a fatal exception.
                    }
                }
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Settings are saved first, while Width, Height, Left and Top still describe this window,
        /// and only then is mainForm told the form is closing.
        /// </summary>
        private void debugForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeDebugForm();
            mainFormInstance.BadBlockTableRead = false;
        }

        /// <summary>
        /// Runs only while memory debug is enabled. The read runs synchronously on the UI thread;
        /// the control box is hidden and the main form's controls are locked for its whole length,
        /// then restored in reverse order.
        /// </summary>
        private void readBlockBtn_Click(object sender, EventArgs e)
        {
            if(mainFormInstance.EnableMemoryDebug)
            {
                mainFormInstance.BadBlockTableRead = false;
                // Hiding the control box removes the close button, so the window cannot be closed
                // in the middle of the read.
                this.ControlBox = false;
                mainFormInstance.disableControls();
                mainFormInstance.disableCommunicationControls();
                // Convert.ToInt16 turns the editors' decimal values into the integer indexes the
                // access methods take.
                readBlock(Convert.ToInt16(chipEdit.Value), Convert.ToInt16(sectorEdit.Value), Convert.ToInt16(blockEdit.Value));
                this.ControlBox = true;
                mainFormInstance.resetMainProgressBar();
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
                // Brings this window back above the main form after the main controls are
                // re-enabled.
                this.BringToFront();
            }
        }

        /// <summary>
        /// Same locking sequence as readBlockBtn_Click, adding the page index from pageEdit.
        /// </summary>
        private void readPageBtn_Click(object sender, EventArgs e)
        {
            if(mainFormInstance.EnableMemoryDebug)
            {
                mainFormInstance.BadBlockTableRead = false;
                this.ControlBox = false;
                mainFormInstance.disableControls();
                mainFormInstance.disableCommunicationControls();
                readPage(Convert.ToInt16(chipEdit.Value), Convert.ToInt16(sectorEdit.Value), Convert.ToInt16(blockEdit.Value), Convert.ToInt16(pageEdit.Value));
                this.ControlBox = true;
                mainFormInstance.resetMainProgressBar();
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
                this.BringToFront();
            }
        }

        /// <summary>
        /// Same locking sequence as readBlockBtn_Click, adding page and line indexes.
        /// </summary>
        private void readLineBtn_Click(object sender, EventArgs e)
        {
            if(mainFormInstance.EnableMemoryDebug)
            {
                mainFormInstance.BadBlockTableRead = false;
                this.ControlBox = false;
                mainFormInstance.disableControls();
                mainFormInstance.disableCommunicationControls();
                readLine(Convert.ToInt16(chipEdit.Value), Convert.ToInt16(sectorEdit.Value), Convert.ToInt16(blockEdit.Value), Convert.ToInt16(pageEdit.Value), Convert.ToInt16(lineEdit.Value));
                this.ControlBox = true;
                mainFormInstance.resetMainProgressBar();
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
                this.BringToFront();
            }
        }

        /// <summary>
        /// Unlike the block, page and line handlers, this one does not check EnableMemoryDebug or
        /// clear BadBlockTableRead; readBadBlockTable sets that flag itself.
        /// </summary>
        private void readBadBlockTableBtn_Click(object sender, EventArgs e)
        {
            this.ControlBox = false;
            mainFormInstance.disableCommunicationControls();
            mainFormInstance.disableControls();
            readBadBlockTable();
            this.ControlBox = true;
            mainFormInstance.resetMainProgressBar();
            mainFormInstance.enableCommunicationControls();
            mainFormInstance.enableControls();
            this.BringToFront();
        }
        /// <summary>
        /// No EnableMemoryDebug check here; readEntireEEPROM does nothing when the tool has no
        /// accessible EEPROM.
        /// </summary>
        private void readEEPROMBtn_Click(object sender, EventArgs e)
        {
            this.ControlBox = false;
            mainFormInstance.disableCommunicationControls();
            mainFormInstance.disableControls();
            readEntireEEPROM();
            this.ControlBox = true;
            mainFormInstance.resetMainProgressBar();
            mainFormInstance.enableCommunicationControls();
            mainFormInstance.enableControls();
            this.BringToFront();
        }
        /// <summary>
        /// Two gates apply: memory debug must be enabled, and the user must be a super user or have
        /// the erase unlock. BadBlockTableRead is cleared once the first gate passes, even when the
        /// second one fails.
        /// </summary>
        private void eraseBlockBtn_Click(object sender, EventArgs e)
        {
            if(mainFormInstance.EnableMemoryDebug)
            {
                mainFormInstance.BadBlockTableRead = false;
                if (mainFormInstance.SuperUser || mainFormInstance.Unlock_EraseToolHistory)
                {
                    this.ControlBox = false;
                    mainFormInstance.disableCommunicationControls();
                    mainFormInstance.disableControls();
                    // Uses Convert.ToInt32 for the indexes, while the read handlers use
                    // Convert.ToInt16.
                    eraseBlock(Convert.ToInt32(chipEdit.Value), Convert.ToInt32(sectorEdit.Value), Convert.ToInt32(blockEdit.Value));
                    this.ControlBox = true;
                    mainFormInstance.resetMainProgressBar();
                    mainFormInstance.enableCommunicationControls();
                    mainFormInstance.enableControls();
                    this.BringToFront();
                }
            }
        }
        /// <summary>
        /// Writes the table returned by makeFakeBadBlockTable to the device with the same locking
        /// sequence, calling writeBadBlockTable directly without the validateDevice step the other
        /// handlers use; a failed write reports the tool's last failure message.
        /// </summary>
        private void testBtn_Click(object sender, EventArgs e)
        {
            this.ControlBox = false;
            mainFormInstance.disableCommunicationControls();
            mainFormInstance.disableControls();
            if (!writeBadBlockTable(mainFormInstance.connectedMemoryTool.makeFakeBadBlockTable())) mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
            this.ControlBox = true;
            mainFormInstance.resetMainProgressBar();
            mainFormInstance.enableCommunicationControls();
            mainFormInstance.enableControls();
            this.BringToFront();
        }

        private void bytesPerLineEdit_ValueChanged(object sender, EventArgs e)
        {
            // Redraw the display
            if (debugTextbox.Lines.Length > 0 && displayData != null)
            {
                // Re-formats displayData at the new width without reading the device; runs only
                // when the box already holds lines and displayData is set.
                debugTextbox.Clear();
                // Uses the same formatting call as the read methods, so the redrawn text matches
                // what a fresh read at this width would show.
                setOutputText(myTypeConversion.ByteArrayToHexString(displayData, " ", Convert.ToInt16(bytesPerLineEdit.Value)));
            }
        }
        #endregion

        #region Thread Safe GUI Component Functions

        /// <summary>
        /// Every setter and getter in this region follows one pattern: when called from a thread
        /// other than the one that created the control, it re-invokes itself on that thread through
        /// Invoke and waits; otherwise it sets the property directly.
        /// </summary>
        private void setChipEditEnabledState(bool enabled)
        {
            if (chipEdit.InvokeRequired) chipEdit.Invoke(new Action<bool>(setChipEditEnabledState), new object[] { enabled });
            else chipEdit.Enabled = enabled;
        }

        /// <summary>
        /// The visible parameter sets Visible.
        /// </summary>
        private void setChipEditVisibleState(bool visible)
        {
            if (chipEdit.InvokeRequired) chipEdit.Invoke(new Action<bool>(setChipEditVisibleState), new object[] { visible });
            else chipEdit.Visible = visible;
        }

        private void setSectorEditEnabledState(bool enabled)
        {
            if (sectorEdit.InvokeRequired) sectorEdit.Invoke(new Action<bool>(setSectorEditEnabledState), new object[] { enabled });
            else sectorEdit.Enabled = enabled;
        }

        private void setSectorEditVisibleState(bool visible)
        {
            if (sectorEdit.InvokeRequired) sectorEdit.Invoke(new Action<bool>(setSectorEditVisibleState), new object[] { visible });
            else sectorEdit.Visible = visible;
        }

        private void setBlockEditEnabledState(bool enabled)
        {
            if (blockEdit.InvokeRequired) blockEdit.Invoke(new Action<bool>(setBlockEditEnabledState), new object[] { enabled });
            else blockEdit.Enabled = enabled;
        }

        private void setBlockEditVisibleState(bool visible)
        {
            if (blockEdit.InvokeRequired) blockEdit.Invoke(new Action<bool>(setBlockEditVisibleState), new object[] { visible });
            else blockEdit.Visible = visible;
        }

        private void setPageEditEnabledState(bool enabled)
        {
            if (pageEdit.InvokeRequired) pageEdit.Invoke(new Action<bool>(setPageEditEnabledState), new object[] { enabled });
            else pageEdit.Enabled = enabled;
        }

        private void setPageEditVisibleState(bool visible)
        {
            if (pageEdit.InvokeRequired) pageEdit.Invoke(new Action<bool>(setPageEditVisibleState), new object[] { visible });
            else pageEdit.Visible = visible;
        }

        private void setLineEditEnabledState(bool enabled)
        {
            if (lineEdit.InvokeRequired) lineEdit.Invoke(new Action<bool>(setLineEditEnabledState), new object[] { enabled });
            else lineEdit.Enabled = enabled;
        }

        private void setLineEditVisibleState(bool visible)
        {
            if (lineEdit.InvokeRequired) lineEdit.Invoke(new Action<bool>(setLineEditVisibleState), new object[] { visible });
            else lineEdit.Visible = visible;
        }

        private void setBytesPerLineEditEnabledState(bool enabled)
        {
            if (bytesPerLineEdit.InvokeRequired) bytesPerLineEdit.Invoke(new Action<bool>(setBytesPerLineEditEnabledState), new object[] { enabled });
            else bytesPerLineEdit.Enabled = enabled;
        }

        private void setBytesPerLineEditVisibleState(bool visible)
        {
            if (bytesPerLineEdit.InvokeRequired) bytesPerLineEdit.Invoke(new Action<bool>(setBytesPerLineEditVisibleState), new object[] { visible });
            else bytesPerLineEdit.Visible = visible;
        }

        private bool getReadBlockButtonEnabledState()
        {
            // Invoke returns object, so the result of the marshalled call is cast back to bool.
            if (readBlockBtn.InvokeRequired) return (bool)readBlockBtn.Invoke(new Func<bool>(getReadBlockButtonEnabledState));
            else return readBlockBtn.Enabled;
        }

        /// <summary>
        /// Besides Enabled, this swaps the background image, so the disabled look always follows
        /// the state; applyTheme and the mouse handlers read Enabled to pick the image again.
        /// </summary>
        private void setReadBlockButtonEnabledState(bool enabled)
        {
            if (readBlockBtn.InvokeRequired) readBlockBtn.Invoke(new Action<bool>(setReadBlockButtonEnabledState), new object[] { enabled });
            else
            {
                readBlockBtn.Enabled = enabled;
                if(enabled) readBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else readBlockBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        private void setReadBlockButtonVisibleState(bool visible)
        {
            if (readBlockBtn.InvokeRequired) readBlockBtn.Invoke(new Action<bool>(setReadBlockButtonVisibleState), new object[] { visible });
            else readBlockBtn.Visible = visible;
        }

        private bool getReadPageButtonEnabledState()
        {
            if (readPageBtn.InvokeRequired) return (bool)readPageBtn.Invoke(new Func<bool>(getReadPageButtonEnabledState));
            else return readPageBtn.Enabled;
        }

        /// <summary>
        /// Same pattern as the read block setter: the Enabled state and the background image are
        /// changed together.
        /// </summary>
        private void setReadPageButtonEnabledState(bool enabled)
        {
            if (readPageBtn.InvokeRequired) readPageBtn.Invoke(new Action<bool>(setReadPageButtonEnabledState), new object[] { enabled });
            else
            {
                readPageBtn.Enabled = enabled;
                if(enabled) readPageBtn.BackgroundImage =mainFormInstance.DebugButtonImage;
                else readPageBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        private void setReadPageButtonVisibleState(bool visible)
        {
            if (readPageBtn.InvokeRequired) readPageBtn.Invoke(new Action<bool>(setReadPageButtonVisibleState), new object[] { visible });
            else readPageBtn.Visible = visible;
        }

        private bool getReadLineButtonEnabledState()
        {
            if (readLineBtn.InvokeRequired) return (bool)readLineBtn.Invoke(new Func<bool>(getReadLineButtonEnabledState));
            else return readLineBtn.Enabled;
        }

        /// <summary>
        /// Enabled state and image are switched together, as in the other read button setters.
        /// </summary>
        private void setReadLineButtonEnabledState(bool enabled)
        {
            if (readLineBtn.InvokeRequired) readLineBtn.Invoke(new Action<bool>(setReadLineButtonEnabledState), new object[] { enabled });
            else
            {
                readLineBtn.Enabled = enabled;
                if(enabled) readLineBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else readLineBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        private void setReadLineButtonVisibleState(bool visible)
        {
            if (readLineBtn.InvokeRequired) readLineBtn.Invoke(new Action<bool>(setReadLineButtonVisibleState), new object[] { visible });
            else readLineBtn.Visible = visible;
        }

        private bool getReadBadBlockTableButtonEnabledState()
        {
            if (readBadBlockTableBtn.InvokeRequired) return (bool)readBadBlockTableBtn.Invoke(new Func<bool>(getReadBadBlockTableButtonEnabledState));
            else return readBadBlockTableBtn.Enabled;
        }

        /// <summary>
        /// Keeps the bad block table button's image in step with its Enabled state, which
        /// enableControls sets from BadBlockTableFlag.
        /// </summary>
        private void setReadBadBlockTableButtonEnabledState(bool enabled)
        {
            if (readBadBlockTableBtn.InvokeRequired) readBadBlockTableBtn.Invoke(new Action<bool>(setReadBadBlockTableButtonEnabledState), new object[] { enabled });
            else
            {
                readBadBlockTableBtn.Enabled = enabled;
                if (enabled) readBadBlockTableBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else readBadBlockTableBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        private void setReadBadBlockTableButtonVisibleState(bool visible)
        {
            if (readBadBlockTableBtn.InvokeRequired) readBadBlockTableBtn.Invoke(new Action<bool>(setReadBadBlockTableButtonVisibleState), new object[] { visible });
            else readBadBlockTableBtn.Visible = visible;
        }
        private bool getReadEEPROMButtonEnabledState()
        {
            if (readEEPROMBtn.InvokeRequired) return (bool)readEEPROMBtn.Invoke(new Func<bool>(getReadEEPROMButtonEnabledState));
            else return readEEPROMBtn.Enabled;
        }

        /// <summary>
        /// Image and Enabled state change together, so a disabled EEPROM button never shows the
        /// hover or normal image.
        /// </summary>
        private void setReadEEPROMButtonEnabledState(bool enabled)
        {
            if (readEEPROMBtn.InvokeRequired) readEEPROMBtn.Invoke(new Action<bool>(setReadEEPROMButtonEnabledState), new object[] { enabled });
            else
            {
                readEEPROMBtn.Enabled = enabled;
                if (enabled) readEEPROMBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else readEEPROMBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        private void setReadEEPROMButtonVisibleState(bool visible)
        {
            if (readEEPROMBtn.InvokeRequired) readEEPROMBtn.Invoke(new Action<bool>(setReadEEPROMButtonVisibleState), new object[] { visible });
            else readEEPROMBtn.Visible = visible;
        }

        private bool getEraseBlockButtonEnabledState()
        {
            if (eraseBlockBtn.InvokeRequired) return (bool)eraseBlockBtn.Invoke(new Func<bool>(getEraseBlockButtonEnabledState));
            else return eraseBlockBtn.Enabled;
        }

        /// <summary>
        /// The erase button's image follows its Enabled state, separate from its Visible state,
        /// which has its own setter.
        /// </summary>
        private void setEraseBlockButtonEnabledState(bool enabled)
        {
            if (eraseBlockBtn.InvokeRequired) eraseBlockBtn.Invoke(new Action<bool>(setEraseBlockButtonEnabledState), new object[] { enabled });
            else
            {
                eraseBlockBtn.Enabled = enabled;
                if (enabled) eraseBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else eraseBlockBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }

        private void setEraseBlockButtonVisibleState(bool visible)
        {
            if (eraseBlockBtn.InvokeRequired) eraseBlockBtn.Invoke(new Action<bool>(setEraseBlockButtonVisibleState), new object[] { visible });
            else eraseBlockBtn.Visible = visible;
        }

        /// <summary>
        /// Unlike the other button setters this one changes only Enabled, so the test button's
        /// image stays as applyTheme set it.
        /// </summary>
        private void setTestButtonEnabledState(bool enabled)
        {
            if (testBtn.InvokeRequired) testBtn.Invoke(new Action<bool>(setTestButtonEnabledState), new object[] { enabled });
            else testBtn.Enabled = enabled;
        }

        private void setTestButtonVisibleState(bool visible)
        {
            if (testBtn.InvokeRequired) testBtn.Invoke(new Action<bool>(setTestButtonVisibleState), new object[] { visible });
            else testBtn.Visible = visible;
        }

        private void setMemoryAddressGroupBoxEnabledState(bool enabled)
        {
            if (memoryAddressGroupBox.InvokeRequired) memoryAddressGroupBox.Invoke(new Action<bool>(setMemoryAddressGroupBoxEnabledState), new object[] { enabled });
            else memoryAddressGroupBox.Enabled = enabled;
        }

        private void setMemoryAddressGroupBoxVisibleState(bool visible)
        {
            if (memoryAddressGroupBox.InvokeRequired) memoryAddressGroupBox.Invoke(new Action<bool>(setMemoryAddressGroupBoxVisibleState), new object[] { visible });
            else memoryAddressGroupBox.Visible = visible;
        }

        private void setBytesPerLineLabelEnabledState(bool enabled)
        {
            if (bytesPerLineLbl.InvokeRequired) bytesPerLineLbl.Invoke(new Action<bool>(setBytesPerLineLabelEnabledState), new object[] { enabled });
            else bytesPerLineLbl.Enabled = enabled;
        }

        private void setBytesPerLineLabelVisibleState(bool visible)
        {
            if (bytesPerLineLbl.InvokeRequired) bytesPerLineLbl.Invoke(new Action<bool>(setBytesPerLineLabelVisibleState), new object[] { visible });
            else bytesPerLineLbl.Visible = visible;
        }

        #endregion

        #region Mouse Over/Leave Event Handlers for Buttons

        /// <summary>
        /// The hover image is applied only to an enabled button, so a disabled button keeps its
        /// disabled image while the mouse is over it.
        /// </summary>
        private void readBlockBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getReadBlockButtonEnabledState()) readBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        /// <summary>
        /// Restores the normal image on leave; if the button was disabled while hovered, its setter
        /// has already applied the disabled image and this leaves it alone.
        /// </summary>
        private void readBlockBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getReadBlockButtonEnabledState()) readBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        private void readPageBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getReadPageButtonEnabledState()) readPageBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void readPageBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getReadPageButtonEnabledState()) readPageBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        private void readLineBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getReadLineButtonEnabledState()) readLineBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void readLineBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getReadLineButtonEnabledState()) readLineBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        /// <summary>
        /// The erase button uses the same hover rule, checking Enabled through the thread-safe
        /// getter.
        /// </summary>
        private void eraseBlockBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getEraseBlockButtonEnabledState()) eraseBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void eraseBlockBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getEraseBlockButtonEnabledState()) eraseBlockBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        /// <summary>
        /// Same hover rule for the bad block table button.
        /// </summary>
        private void readBadBlockTableBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getReadBadBlockTableButtonEnabledState()) readBadBlockTableBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void readBadBlockTableBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getReadBadBlockTableButtonEnabledState()) readBadBlockTableBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        /// <summary>
        /// Same hover rule for the EEPROM button; the test button has no hover handlers.
        /// </summary>
        private void readEEPROMBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getReadEEPROMButtonEnabledState()) readEEPROMBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void readEEPROMBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getReadEEPROMButtonEnabledState()) readEEPROMBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        #endregion
    }
}
