/*
 * Loads a binary memory image, splits it into fixed-size blocks and lists the jobs it finds in a
 * grid; it can also save a snapshot of a connected memory device to a file. Pressing Open Image
 * picks a board-specific genericMemoryTool from the board-type combo box, reads the file into
 * blockList, then parseJobs walks the blocks and fills the grid from the tool's JobList. imageTool
 * and blockList are the state shared by loading, parsing and the row double-click handler. The
 * board type and window position are restored at construction and saved when the form closes.
 * Snapshot button state is set through a helper that can be called from any thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    /// <summary>
    /// Tool window owned by the main form, from which it reads device state, the shared file
    /// dialogs, theme colours and button images, so it cannot work without a mainForm instance.
    /// </summary>
    public class memorySnapshotForm : Form
    {
        private Button snapshotBtn;
        public ComboBox boardTypeComboBox;
        private Label boardTypeLbl;
        private Button loadImageBtn;
        /// <summary>
        /// Read-only grid with one row per parsed job: job number, approximate size in samples, and
        /// start and end positions written as chip:sector:block.
        /// </summary>
        public DataGridView jobListDataGrid;

        private DataGridViewTextBoxColumn jobColumn;
        private DataGridViewTextBoxColumn jobSizeColumn;
        private DataGridViewTextBoxColumn startLocationColumn;
        private DataGridViewTextBoxColumn endLocationColumn;
        

        //Dependent
        private mainForm mainFormInstance;
        private typeConversion myTypeConversion;

        //Variables
        private List<byte[]> blockList;
        /// <summary>
        /// Board-specific parser chosen in loadImageFromFile; parseJobs fills its JobList and the
        /// double-click handler reads from it. Null until the first load attempt.
        /// </summary>
        private genericMemoryTool imageTool;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.snapshotBtn = new System.Windows.Forms.Button();
            this.boardTypeComboBox = new System.Windows.Forms.ComboBox();
            this.boardTypeLbl = new System.Windows.Forms.Label();
            this.loadImageBtn = new System.Windows.Forms.Button();
            this.jobListDataGrid = new System.Windows.Forms.DataGridView();
            this.jobColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startLocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endLocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.jobListDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // snapshotBtn
            // 
            this.snapshotBtn.BackColor = System.Drawing.Color.Transparent;
            this.snapshotBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.snapshotBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.snapshotBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.snapshotBtn.ForeColor = System.Drawing.Color.Black;
            this.snapshotBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.snapshotBtn.Location = new System.Drawing.Point(12, 281);
            this.snapshotBtn.Name = "snapshotBtn";
            this.snapshotBtn.Size = new System.Drawing.Size(100, 27);
            this.snapshotBtn.TabIndex = 14;
            this.snapshotBtn.Text = "Snapshot";
            this.snapshotBtn.UseVisualStyleBackColor = false;
            this.snapshotBtn.Click += new System.EventHandler(this.snapshotBtn_Click);
            this.snapshotBtn.MouseEnter += new System.EventHandler(this.snapshotBtn_MouseEnter);
            this.snapshotBtn.MouseLeave += new System.EventHandler(this.snapshotBtn_MouseLeave);
            // 
            // boardTypeComboBox
            // 
            this.boardTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boardTypeComboBox.ForeColor = System.Drawing.Color.Maroon;
            this.boardTypeComboBox.FormattingEnabled = true;
            this.boardTypeComboBox.Location = new System.Drawing.Point(12, 25);
            this.boardTypeComboBox.Name = "boardTypeComboBox";
            this.boardTypeComboBox.Size = new System.Drawing.Size(145, 21);
            this.boardTypeComboBox.Sorted = true;
            this.boardTypeComboBox.TabIndex = 15;
            // 
            // boardTypeLbl
            // 
            this.boardTypeLbl.AutoSize = true;
            this.boardTypeLbl.BackColor = System.Drawing.Color.Transparent;
            this.boardTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.boardTypeLbl.Location = new System.Drawing.Point(12, 9);
            this.boardTypeLbl.Name = "boardTypeLbl";
            this.boardTypeLbl.Size = new System.Drawing.Size(76, 13);
            this.boardTypeLbl.TabIndex = 92;
            this.boardTypeLbl.Text = "Board Type:";
            // 
            // loadImageBtn
            // 
            this.loadImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.loadImageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loadImageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.loadImageBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.loadImageBtn.ForeColor = System.Drawing.Color.Black;
            this.loadImageBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.loadImageBtn.Location = new System.Drawing.Point(12, 52);
            this.loadImageBtn.Name = "loadImageBtn";
            this.loadImageBtn.Size = new System.Drawing.Size(100, 27);
            this.loadImageBtn.TabIndex = 93;
            this.loadImageBtn.Text = "Open Image";
            this.loadImageBtn.UseVisualStyleBackColor = false;
            this.loadImageBtn.Click += new System.EventHandler(this.loadImageBtn_Click);
            this.loadImageBtn.MouseEnter += new System.EventHandler(this.loadImageBtn_MouseEnter);
            this.loadImageBtn.MouseLeave += new System.EventHandler(this.loadImageBtn_MouseLeave);
            // 
            // jobListDataGrid
            // 
            this.jobListDataGrid.AllowUserToAddRows = false;
            this.jobListDataGrid.AllowUserToDeleteRows = false;
            this.jobListDataGrid.AllowUserToResizeRows = false;
            this.jobListDataGrid.BackgroundColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jobListDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jobListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobListDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.jobColumn,
            this.jobSizeColumn,
            this.startLocationColumn,
            this.endLocationColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jobListDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.jobListDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.jobListDataGrid.Location = new System.Drawing.Point(12, 85);
            this.jobListDataGrid.MultiSelect = false;
            this.jobListDataGrid.Name = "jobListDataGrid";
            this.jobListDataGrid.ReadOnly = true;
            this.jobListDataGrid.RowHeadersVisible = false;
            this.jobListDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.jobListDataGrid.RowTemplate.ReadOnly = true;
            this.jobListDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jobListDataGrid.Size = new System.Drawing.Size(370, 190);
            this.jobListDataGrid.TabIndex = 146;
            this.jobListDataGrid.TabStop = false;
            this.jobListDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jobListDataGrid_CellDoubleClick);
            // 
            // jobColumn
            // 
            this.jobColumn.Frozen = true;
            this.jobColumn.HeaderText = "Job";
            this.jobColumn.Name = "jobColumn";
            this.jobColumn.ReadOnly = true;
            this.jobColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.jobColumn.Width = 50;
            // 
            // jobSizeColumn
            // 
            this.jobSizeColumn.HeaderText = "Approximate Size";
            this.jobSizeColumn.Name = "jobSizeColumn";
            this.jobSizeColumn.ReadOnly = true;
            this.jobSizeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.jobSizeColumn.Width = 85;
            // 
            // startLocationColumn
            // 
            this.startLocationColumn.HeaderText = "Start Location";
            this.startLocationColumn.Name = "startLocationColumn";
            this.startLocationColumn.ReadOnly = true;
            this.startLocationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.startLocationColumn.Width = 70;
            // 
            // endLocationColumn
            // 
            this.endLocationColumn.HeaderText = "End Location";
            this.endLocationColumn.Name = "endLocationColumn";
            this.endLocationColumn.ReadOnly = true;
            this.endLocationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.endLocationColumn.Width = 70;
            // 
            // memorySnapshotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(394, 376);
            this.Controls.Add(this.jobListDataGrid);
            this.Controls.Add(this.loadImageBtn);
            this.Controls.Add(this.boardTypeLbl);
            this.Controls.Add(this.boardTypeComboBox);
            this.Controls.Add(this.snapshotBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "memorySnapshotForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "memorySnapshotForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.memorySnapshotForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.jobListDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        #region Initialization
               
        /// <summary>
        /// Order matters: controls must exist before anything touches them, mainFormInstance must
        /// be set before the language and theme code reads from it, and initialize must fill the
        /// combo box before getSettings restores its SelectedIndex.
        /// </summary>
        public memorySnapshotForm(mainForm mainFormInstance)
        {
            InitializeComponent();
         
            myTypeConversion = new typeConversion();
           
            //Initialize the calling forms
            this.mainFormInstance = mainFormInstance;
            // Making the main form the owner keeps this window above it and minimizes and closes
            // it along with it.
            this.Owner = (Form)mainFormInstance;
          
            //Handle language conversions
            applyLanguageText();

            //Everything else
            initialize();

            //Retrieve settings 
            getSettings();
        }

        public void applyLanguageText()
        {
            this.Text = languageResource.str_MemorySnapshot;
            boardTypeLbl.Text = languageResource.str_BoardType+":";
            boardTypeComboBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
        }

        /// <summary>
        /// The same colours go into the default, alternating-row and row styles, because the row
        /// and alternating-row styles override DefaultCellStyle and would otherwise show the
        /// designer colours.
        /// </summary>
        public void applyTheme()
        {
            this.BackgroundImage = mainFormInstance.CalibrationFormBackground;
            boardTypeLbl.ForeColor = mainFormInstance.LabelTextColor;
            loadImageBtn.BackgroundImage = mainFormInstance.ButtonImage;
            snapshotBtn.BackgroundImage = mainFormInstance.ButtonImage;
            loadImageBtn.ForeColor = mainFormInstance.ButtonTextColor;
            snapshotBtn.ForeColor = mainFormInstance.ButtonTextColor;
            jobListDataGrid.DefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            jobListDataGrid.DefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
            jobListDataGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            jobListDataGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            jobListDataGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
            jobListDataGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TableTextColor;
            jobListDataGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            jobListDataGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            jobListDataGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
            boardTypeComboBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
        }

        public void applyFont()
        {

        }

        /// <summary>
        /// Applies the theme, sets the snapshot button from the current connection state, clears
        /// and styles the grid, and fills the board-type list.
        /// </summary>
        public void initialize()
        {
            //Handle visual control
            #region Visual control
            applyTheme();
            applyFont();
            
            if (!mainFormInstance.MemoryDeviceConnected)
            {
                setSnapshotButtonEnabledState(false);
            }
            else
            {
                setSnapshotButtonEnabledState(true);
            }
            #endregion

            //Handle job list construction
            #region joblist construction
            jobListDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(jobListDataGrid.Font, FontStyle.Regular);
            jobListDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            jobListDataGrid.DefaultCellStyle.Font = new Font(jobListDataGrid.Font, FontStyle.Regular);
            
            DataGridViewCellStyle myStyle = new DataGridViewCellStyle();
            myStyle.BackColor = Color.Gainsboro;
            // Gives the job-number column its own light background so it stands apart from the
            // themed data columns.
            jobListDataGrid.Columns[0].DefaultCellStyle = myStyle;
            jobListDataGrid.RowCount = 0;
            #endregion
            
            // The combo box is Sorted in the designer, so items appear alphabetically rather than
            // in this order, and any saved index refers to the sorted position. The 128-bit
            // entries are the base name plus a suffix, and loadImageFromFile compares against that
            // exact text.
            boardTypeComboBox.Items.Add(deviceResource.hades);
            boardTypeComboBox.Items.Add(deviceResource.halfInch);
            boardTypeComboBox.Items.Add(deviceResource.laf8);
            boardTypeComboBox.Items.Add(deviceResource.megaQuartz);
            boardTypeComboBox.Items.Add(deviceResource.megaQuartz+" (128 bit)");
            boardTypeComboBox.Items.Add(deviceResource.quartz200C);
            boardTypeComboBox.Items.Add(deviceResource.quartz200C + " (128 bit)");
            
            // Default selection so SelectedItem is never empty after construction; getSettings may
            // replace it.
            boardTypeComboBox.SelectedIndex = 0;
        }

        public void getSettings()
        {
            //Get the form size and location
            #region Form size and location
            int vTop;
            int vLeft;

            vLeft = Properties.Settings.Default.settings_memorySnapshotFormLeft;
            vTop = Properties.Settings.Default.settings_memorySnapshotFormTop;
            // Falls back to 0,0 when the saved position would put the form off the virtual screen.
            // Example: left -500 with width 400 gives -100, which is below zero, so the form goes
            // to the top-left corner. The designer's Manual start position lets these values take
            // effect.
            if (((vLeft + this.Width) < 0) || (vTop) < 0 || (vLeft >= SystemInformation.VirtualScreen.Width) ||
                (vTop >= SystemInformation.VirtualScreen.Height))
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = vLeft;
                this.Top = vTop;
            }
            #endregion

            // A stored index beyond the seven items, for example 9, makes the setter throw
            // ArgumentOutOfRangeException, and the first sorted item is used instead.
            try
            {
                 boardTypeComboBox.SelectedIndex = Properties.Settings.Default.settings_memorySnapshotBoardTypeSelectedIndex;
            }
            catch (ArgumentOutOfRangeException)
            {
                //User has upgraded from prior version
                boardTypeComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stores the position, using the same off-screen test as getSettings, together with the
        /// board-type index. Any error is ignored so closing the form is never blocked.
        /// </summary>
        private void saveSettings()
        {
            //Save this windows form properties
            try
            {
                #region Form size and location
                if (((this.Left + this.Width) < 0) || ((this.Top) < 0) || (this.Left >= SystemInformation.VirtualScreen.Width)
                    || (this.Top >= SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_memorySnapshotFormLeft = 0;
                    Properties.Settings.Default.settings_memorySnapshotFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_memorySnapshotFormLeft = this.Left;
                    Properties.Settings.Default.settings_memorySnapshotFormTop = this.Top;
                }
                #endregion

                Properties.Settings.Default.settings_memorySnapshotBoardTypeSelectedIndex = boardTypeComboBox.SelectedIndex;

                Properties.Settings.Default.Save();
            }
            catch
            {

            }
        }
        #endregion

        #region Control manipulation
        /// <summary>
        /// Refreshes the snapshot button from the main form's connection flag; it is the only
        /// control on this form that depends on the device.
        /// </summary>
        public void update()
        {
            if (!mainFormInstance.MemoryDeviceConnected)
            {
                setSnapshotButtonEnabledState(false);
            }
            else
            {
                setSnapshotButtonEnabledState(true);
            }
        }

        public void disableControls()
        {
            setSnapshotButtonEnabledState(false);
        }

        public void enableControls()
        {
            setSnapshotButtonEnabledState(true);
        }

        public void setUserLevelControls()
        {
            if (!mainFormInstance.CommunicationBusy)
            {

            }
        }
        #endregion

        #region Load From File
        /// <summary>
        /// Builds a new parsing tool for the selected board type, lets the user choose a .bin image
        /// through the main form's shared open dialog, remembers its folder and splits it into
        /// blocks. The tool is replaced even when the dialog is cancelled.
        /// </summary>
        private void loadImageFromFile()
        {
            //Get the correct tool
            if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.hades)
            {
                // Each board type maps to a tool class with its own constructor arguments; the
                // 128-bit variants reuse the base board's class with different arguments.
                imageTool = new HadesTool(0, 22, 0, 0, 0, 0, 0);
            }
            else if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.halfInch)
            {
                imageTool = new HalfInchTool(0, 22, 0, 0, 0, 0, 0);
            }
            else if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.laf8)
            {
                imageTool = new Laf8Tool(0, 0, 0, 0, 0, 0, 0);
            }
            else if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.megaQuartz)
            {
                imageTool = new MegaQuartzTool(0, 134, 0, 0, 0, 0, 0);
            }
            else if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.megaQuartz+" (128 bit)")
            {
                imageTool = new MegaQuartzTool(0, 136, 0, 0, 0, 0, 0);
            }
            else if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.quartz200C)
            {
                imageTool = new QM200Tool(0, 22, 0, 0, 0, 0, 0);
            }
            else if (boardTypeComboBox.SelectedItem.ToString() == deviceResource.quartz200C + " (128 bit)")
            {
                imageTool = new QM200Tool(178, 24, 0, 0, 0, 0, 0);
            }
            
            // The dialog is shared with the main form, so its folder, title, filter and file name
            // are all reset here rather than left from the last use.
            mainFormInstance.openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.openFileDialog.Title = languageResource.str_OpenImageFile;
            mainFormInstance.openFileDialog.Filter = languageResource.str_ImageFile + " (*.bin)|*.bin|" + languageResource.str_AnyFile + " (*.*)|*.*";
            mainFormInstance.openFileDialog.FileName = "";
            if (mainFormInstance.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (mainFormInstance.openFileDialog.FileName != "")
                {
                    //Save the directory
                    try
                    {
                        // The folder is saved before parsing; a failure to save settings is
                        // ignored and does not stop the load.
                        Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.openFileDialog.FileName);
                        Properties.Settings.Default.Save();
                    }
                    catch
                    {

                    }

                    parseImageFile(mainFormInstance.openFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Splits the file into consecutive blocks of imageTool.BlockSize bytes and stores them in
        /// blockList. The last block is padded with 0xFF. Example: a 10-byte file with BlockSize 4
        /// gives blocks of bytes 0-3, 4-7, and 8-9 followed by two 0xFF bytes.
        /// </summary>
        private void parseImageFile(string filename)
        {
            byte[] readBytes;
            byte[] myBlock;
            // The list is replaced before reading, so if reading fails, which the outer catch
            // swallows, the result is an empty list rather than the previous image.
            blockList = new List<byte[]>();
            
            try
            {
                readBytes = File.ReadAllBytes(filename);
                int byteIndex = 0; // current place in the file
               
                //read while there is data left in the file
                while ( byteIndex < readBytes.Length) 
                {   
                    myBlock = new byte[imageTool.BlockSize]; //blocks are always the correct byte size
                    for (int i = 0; i < myBlock.Length; i++) //initialize array to 0xFF
                    {
                        myBlock[i]= 0xFF;
                    }
                    //fill the block up
                    try
                    {

                        for (int i = 0; i < imageTool.BlockSize; i++) //blockSize is dependent on the type of board
                        {
                            // Once the data is used up, the post-increment still advances
                            // byteIndex past the end before the read throws. The exception ends
                            // the fill, and the outer while loop then stops.
                            myBlock[i] = readBytes[byteIndex++];
                           
                        
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                        //this happens when data left to fill the byte array with runs out
                    }
                    //Add the block into our block list. output will be a 2-d array where [n][] goes to nth block, [][n] goes to nth byte within the block
                    blockList.Add(myBlock);

                }
                
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// Runs over the blocks from DataStartBlock onward, passing each block's header line and
        /// its computed chip, sector and block position to imageTool.parseJobHeader, which builds
        /// JobList. It then writes one grid row per job.
        /// </summary>
        private void parseJobs()
        {
            byte[] queryBlock;
            byte[] processingLine = new byte[imageTool.LineSize];
            bool inJob = true;
            int readIndex = 0;
            job myJob;
            int chipIndex = 0;
            int sectIndex = 0;
            int blckIndex = imageTool.DataStartBlock;
            // blockList stays null until a file has been parsed, for example when the first Open
            // Image dialog is cancelled.
            if (blockList != null)
            {
                if (blockList.Count >= imageTool.DataStartBlock)
                {
                    for (int j = imageTool.DataStartBlock; j < blockList.Count; j++) //Go through each block
                    {
                        queryBlock = blockList[j];
                            // Copies only the first LineSize bytes of each block, so LineSize must
                            // not exceed BlockSize.
                            for (int q = 0; q < processingLine.Length; q++) //stage the data so we can read the header
                            {
                                processingLine[q] = queryBlock[q];
                            }
                        // parseJobHeader clears inJob through the ref parameter to signal the end
                        // of the job data, which ends the walk below.
                        imageTool.parseJobHeader(processingLine, ref inJob, chipIndex, sectIndex, blckIndex);
                        blckIndex++; //increment the block index counter
                        // The block counter wraps only after it exceeds NumberOfBlocks, so it
                        // takes NumberOfBlocks+1 values per sector. With NumberOfBlocks 3 the
                        // sequence is 0,1,2,3, then the sector increments and the block returns to
                        // 0. Sectors wrap into chips the same way.
                        if (blckIndex > imageTool.NumberOfBlocks) //reset increments when we're at the end of the sector
                        {
                            sectIndex++;
                            blckIndex = 0;
                        }
                        if (sectIndex > imageTool.NumberOfSectors) //increment sector
                        {
                            sectIndex = 0;
                            chipIndex++;
                        }
                        if (!inJob) //break out of the loop if we're done with the job, processing is over
                        {
                            break;
                        }
                    }
                    
                    // once we've processed the data, we need to populate the job list for user view

                    jobListDataGrid.RowCount = imageTool.JobList.Count;
                    // Rows are sized to JobList before any are filled. Column 0 shows the 1-based
                    // job number.
                    for (int i = 0; i < imageTool.JobList.Count; i++)
                    {
                        myJob = imageTool.JobList[i];
                        jobListDataGrid.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                        if (myJob.jobDownloaded)
                        {
                            jobListDataGrid.Rows[i].Cells[1].Value = myJob.sampleCounter;
                            readIndex = readIndex + myJob.sampleCounter;

                        }
                        else
                        {
                         
                                // Jobs not yet downloaded have no sample count, so the size is
                                // estimated from whole blocks; for example 5 blocks at 100 samples
                                // per block shows 500.
                                jobListDataGrid.Rows[i].Cells[1].Value = myJob.totalBlocks * imageTool.TotalSamplesPerBlock;
                                readIndex = readIndex + (myJob.totalBlocks * imageTool.TotalSamplesPerBlock);
                           
                          
                           
                        }
                        // The location cells are addressed by myJob.jobIndex rather than by the
                        // loop index, so each jobIndex must fall within the rows just created.
                        jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = string.Format("{0:F0}",myJob.startChip) + ":" + string.Format("{0:F0}",myJob.startSector) + ":" +  string.Format("{0:F0}",myJob.startBlock);
                        jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = string.Format("{0:F0}",myJob.endChip) + ":" + string.Format("{0:F0}",myJob.endSector) + ":" + string.Format("{0:F0}",myJob.endBlock);

                    }
                }

            }
          



        }

        /// <summary>
        /// Turns the job's start and end chip:sector:block positions into flat indices into
        /// blockList and visits the blocks from start up to, but not including, end. Example: with
        /// NumberOfSectors 16 and NumberOfBlocks 64, chip 1, sector 2, block 3 gives 1*16 + 2*64 +
        /// 3 = 147.
        /// </summary>
        private void readJob(ref job myJob)
        {
            byte[] myBlock; //we use the block process to go through the sectors.
            int startIndex = 0;
            int endIndex = 0;
            startIndex = myJob.startChip * imageTool.NumberOfSectors + myJob.startSector * imageTool.NumberOfBlocks + myJob.startBlock;
            endIndex = myJob.endChip * imageTool.NumberOfSectors + myJob.endSector * imageTool.NumberOfBlocks + myJob.endBlock;
            for (int i = startIndex; i < endIndex; i++)
            {
                myBlock = blockList[i];
            }


        }

        #endregion

        #region For control thread delegation
        /// <summary>
        /// When called from a non-UI thread, the call is re-posted to the button's thread through a
        /// blocking Invoke and returns, so the property is only ever set on the UI thread.
        /// </summary>
        private void setSnapshotButtonEnabledState(bool enabled)
        {
            if (snapshotBtn.InvokeRequired)
            {
                snapshotBtn.Invoke(new Action<bool>(setSnapshotButtonEnabledState), new object[] { enabled });
                return;
            }
            snapshotBtn.Enabled = enabled;
        }

        /// <summary>
        /// Same thread marshalling as the enabled-state helper, applied to visibility.
        /// </summary>
        private void setSnapshotButtonVisibleState(bool visible)
        {
            if (snapshotBtn.InvokeRequired)
            {
                snapshotBtn.Invoke(new Action<bool>(setSnapshotButtonVisibleState), new object[] { visible });
                return;
            }
            snapshotBtn.Visible = visible;
        }
        #endregion

        #region Events

        /// <summary>
        /// Saves settings before telling the main form this window is closing.
        /// </summary>
        private void memorySnapshotForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeMemorySnapshotForm();
        }

        #endregion

        /// <summary>
        /// The order is required: loading sets imageTool and blockList, which parseJobs then reads.
        /// parseJobs runs even if no file was chosen.
        /// </summary>
        private void loadImageBtn_Click(object sender, EventArgs e)
        {
            //parse the image file
            loadImageFromFile();
            //build the list of jobs
            parseJobs();
        }

        /// <summary>
        /// Ignores header clicks (row -1), clicks before any load, and rows outside JobList.
        /// </summary>
        private void jobListDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (imageTool == null || e.RowIndex < 0 || e.RowIndex >= imageTool.JobList.Count)
            {
                return;
            }
            job myJob = imageTool.JobList[e.RowIndex];
            readJob(ref myJob);
        }

        /// <summary>
        /// Disables the main form's controls while the device is in use, asks for a target file,
        /// validates the device, and only then captures memory to that file. The controls are
        /// re-enabled at the end on every return path of the dialog.
        /// </summary>
        private void snapshotBtn_Click(object sender, EventArgs e)
        {
            bool validated = false;
            mainFormInstance.disableControls();
            mainFormInstance.disableCommunicationControls();
            mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.saveFileDialog.Title = languageResource.str_SaveImageFile;
            mainFormInstance.saveFileDialog.Filter = languageResource.str_ImageFile + " (*.bin)|*.bin|" + languageResource.str_AnyFile + " (*.*)|*.*";
            // The default file name is read from connectedMemoryTool before the dialog opens, so a
            // connected tool is needed even to show it.
            mainFormInstance.saveFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_Image;
            if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (mainFormInstance.saveFileDialog.FileName != "")
                {
                    //Save the directory
                    try
                    {
                        Properties.Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                        Properties.Settings.Default.Save();
                    }
                    catch
                    {

                    }
                    string statusMsg;
                    // A false return shows statusMsg as a communication error. A true return with
                    // validated false does nothing, and no snapshot is taken.
                    if (mainFormInstance.validateDevice(out validated, false, out statusMsg))
                    {
                        if (validated)
                        {
                            mainFormInstance.connectedMemoryTool.snapshotMemory(mainFormInstance.GlobalComPortNumber, mainFormInstance.saveFileDialog.FileName);
                        }
                    }
                    else
                    {
                        mainFormInstance.setCommunicationErrorStatus(statusMsg);
                    }
                }
            }
            mainFormInstance.enableCommunicationControls();
            mainFormInstance.enableControls();
        }


        /// <summary>
        /// The hover handlers swap between the mouse-over and normal button images supplied by the
        /// main form's theme.
        /// </summary>
        private void loadImageBtn_MouseEnter(object sender, EventArgs e)
        {
            loadImageBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
        }

        private void loadImageBtn_MouseLeave(object sender, EventArgs e)
        {
            loadImageBtn.BackgroundImage = mainFormInstance.ButtonImage;
        }

        private void snapshotBtn_MouseEnter(object sender, EventArgs e)
        {
            snapshotBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
        }

        private void snapshotBtn_MouseLeave(object sender, EventArgs e)
        {
            snapshotBtn.BackgroundImage = mainFormInstance.ButtonImage;
        }


    }
}
