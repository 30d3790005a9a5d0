/*
 * Shows the jobs stored on the connected memory tool in a grid, with per-job sample counts, memory
 * locations, duration and calibrated pressure and temperature ranges, plus summary totals and a
 * memory-usage bar. It also lets the user download, delete, preview and open the files of those
 * jobs. Nearly all state lives on the owning mainForm: this form reads the tool's JobList and
 * ChipSetList, the display settings and the theme, and hands download, delete and graph requests
 * back to it. refreshDownload rebuilds the whole grid and the chip combo from that state, while
 * updateJobListDataGrid rewrites a single row. Each control getter and setter marshals onto the UI
 * thread through Invoke, so worker threads can call it.
 */
namespace Gateway
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// The public methods (update, updateJobListDataGrid, initialize, enableControls,
    /// disableControls, setUserLevelControls, setSuperUserMode and the apply methods) are the entry
    /// points for outside callers. The private ones run from this form's own events or from those
    /// entry points.
    /// </summary>
    public class downloadForm : Form
    {

        private Button deleteAllJobsBtn;
        private Panel memoryModePanel;
        private Label memoryModeLbl2;
        private Button downloadAllJobsBtn;
        /// <summary>
        /// Read-only grid with single, full-row selection. In the preview and open handlers, the
        /// selected row's index is used directly as the JobList index. Its nine columns are job
        /// number, size, start location, end location, duration, minimum and maximum pressure, and
        /// minimum and maximum temperature, in that order. That order is the cell numbering 0 to 8
        /// that every grid write in this form relies on.
        /// </summary>
        public DataGridView jobListDataGrid;
        private Panel summaryPanel;
        private Label totalJobsLbl;
        private Label totalSamplesLbl;
        private Label summaryLbl;
        private GroupBox jobsGroupBox;
        private Label memoryModeLbl;
        private DataGridViewTextBoxColumn jobColumn;
        private DataGridViewTextBoxColumn jobSizeColumn;
        private DataGridViewTextBoxColumn startLocationColumn;
        private DataGridViewTextBoxColumn endLocationColumn;
        private DataGridViewTextBoxColumn durationColumn;
        private DataGridViewTextBoxColumn minPressureColumn;
        private DataGridViewTextBoxColumn maxPressureColumn;
        private DataGridViewTextBoxColumn minTemperatureColumn;
        private DataGridViewTextBoxColumn maxTemperatureColumn;
        /// <summary>
        /// Its Click is wired to showGraphBtn_Click, not to a handler named after the button.
        /// </summary>
        private Button previewGraphBtn;
        private Label totalHoursLbl;
        private Button openRealFileBtn;
        private Button openRawFileBtn;
        private Label memoryUsageLbl;
        /// <summary>
        /// Minimum and Maximum are not set in InitializeComponent, so they keep the ProgressBar
        /// defaults of 0 and 100. setMemoryUsageProgressBarValue clamps into that range.
        /// </summary>
        public ProgressBar memoryUsageProgressBar;
        /// <summary>
        /// A DropDownList with one item per chip entry in ChipSetList. It reacts through
        /// SelectionChangeCommitted, which WinForms raises only for a choice made by the user.
        /// Because of that, refreshDownload can set SelectedIndex without setting off another read
        /// of the job list.
        /// </summary>
        public ComboBox chipSelectComboBox;
        private Label chipSelectLbl;

        /// <summary>
        /// The owning form. It supplies the connected tool, the settings flags, the theme images
        /// and colours, and the download, delete and graph operations. The constructor stores it
        /// before anything reads it.
        /// </summary>
        private mainForm mainFormInstance;
        /// <summary>
        /// Used only for the two-second wait after a file is handed to explorer.exe.
        /// </summary>
        private commonUtils myCommonUtils;

        /// <summary>
        /// Standard designer dispose. It disposes the components container when disposing is true,
        /// then lets the Form base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, wires the event handlers and loads the panel background
        /// images from the form's resources. The Text values set here are placeholders that
        /// applyLanguageText replaces. The colours set here are replaced by applyTheme. The column
        /// order added to the grid fixes the cell indices used elsewhere. Layout is suspended at
        /// the start and resumed at the end, so the controls are positioned only once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(downloadForm));
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();

            this.deleteAllJobsBtn = new Button();
            this.memoryModePanel = new Panel();
            this.memoryModeLbl2 = new Label();
            this.downloadAllJobsBtn = new Button();
            this.jobListDataGrid = new DataGridView();
            this.jobColumn = new DataGridViewTextBoxColumn();
            this.jobSizeColumn = new DataGridViewTextBoxColumn();
            this.startLocationColumn = new DataGridViewTextBoxColumn();
            this.endLocationColumn = new DataGridViewTextBoxColumn();
            this.durationColumn = new DataGridViewTextBoxColumn();
            this.minPressureColumn = new DataGridViewTextBoxColumn();
            this.maxPressureColumn = new DataGridViewTextBoxColumn();
            this.minTemperatureColumn = new DataGridViewTextBoxColumn();
            this.maxTemperatureColumn = new DataGridViewTextBoxColumn();
            this.summaryPanel = new Panel();
            this.memoryUsageProgressBar = new ProgressBar();
            this.memoryUsageLbl = new Label();
            this.totalHoursLbl = new Label();
            this.totalJobsLbl = new Label();
            this.totalSamplesLbl = new Label();
            this.summaryLbl = new Label();
            this.jobsGroupBox = new GroupBox();
            this.memoryModeLbl = new Label();
            this.previewGraphBtn = new Button();
            this.openRealFileBtn = new Button();
            this.openRawFileBtn = new Button();
            this.chipSelectComboBox = new ComboBox();
            this.chipSelectLbl = new Label();

            this.memoryModePanel.SuspendLayout();
            ((ISupportInitialize)(this.jobListDataGrid)).BeginInit();
            this.summaryPanel.SuspendLayout();
            this.jobsGroupBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // deleteAllJobsBtn
            // 
            this.deleteAllJobsBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.deleteAllJobsBtn.BackColor = Color.Transparent;
            this.deleteAllJobsBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.deleteAllJobsBtn.FlatStyle = FlatStyle.Popup;
            this.deleteAllJobsBtn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.deleteAllJobsBtn.ForeColor = Color.Black;
            this.deleteAllJobsBtn.Location = new Point(123, 320);
            this.deleteAllJobsBtn.Name = "deleteAllJobsBtn";
            this.deleteAllJobsBtn.Size = new Size(105, 27);
            this.deleteAllJobsBtn.TabIndex = 5;
            this.deleteAllJobsBtn.Text = "Delete All";
            this.deleteAllJobsBtn.UseVisualStyleBackColor = false;
            this.deleteAllJobsBtn.Click += new EventHandler(this.deleteAllJobsBtn_Click);
            this.deleteAllJobsBtn.MouseEnter += new EventHandler(this.deleteAllJobsBtn_MouseEnter);
            this.deleteAllJobsBtn.MouseLeave += new EventHandler(this.deleteAllJobsBtn_MouseLeave);

            // 
            // memoryModePanel
            // 
            this.memoryModePanel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.memoryModePanel.BackColor = Color.Black;
            this.memoryModePanel.BackgroundImage = (Image)resources.GetObject("memoryModePanel.BackgroundImage");
            this.memoryModePanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.memoryModePanel.BorderStyle = BorderStyle.FixedSingle;
            this.memoryModePanel.Controls.Add(this.memoryModeLbl2);
            this.memoryModePanel.Location = new Point(459, 237);
            this.memoryModePanel.Name = "memoryModePanel";
            this.memoryModePanel.Size = new Size(173, 20);
            this.memoryModePanel.TabIndex = 141;

            // 
            // memoryModeLbl2
            // 
            this.memoryModeLbl2.AutoSize = true;
            this.memoryModeLbl2.BackColor = Color.Transparent;
            this.memoryModeLbl2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.memoryModeLbl2.ForeColor = Color.Yellow;
            this.memoryModeLbl2.ImeMode = ImeMode.NoControl;
            this.memoryModeLbl2.Location = new Point(1, 3);
            this.memoryModeLbl2.Name = "memoryModeLbl2";
            this.memoryModeLbl2.Size = new Size(85, 13);
            this.memoryModeLbl2.TabIndex = 96;
            this.memoryModeLbl2.Text = "Memory Mode";

            // 
            // downloadAllJobsBtn
            // 
            this.downloadAllJobsBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.downloadAllJobsBtn.BackColor = Color.Transparent;
            this.downloadAllJobsBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.downloadAllJobsBtn.FlatStyle = FlatStyle.Popup;
            this.downloadAllJobsBtn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.downloadAllJobsBtn.ForeColor = Color.Black;
            this.downloadAllJobsBtn.Location = new Point(12, 237);
            this.downloadAllJobsBtn.Name = "downloadAllJobsBtn";
            this.downloadAllJobsBtn.Size = new Size(105, 27);
            this.downloadAllJobsBtn.TabIndex = 1;
            this.downloadAllJobsBtn.Text = "Download All";
            this.downloadAllJobsBtn.UseVisualStyleBackColor = false;
            this.downloadAllJobsBtn.Click += new EventHandler(this.downloadAllJobsBtn_Click);
            this.downloadAllJobsBtn.MouseEnter += new EventHandler(this.downloadAllJobsBtn_MouseEnter);
            this.downloadAllJobsBtn.MouseLeave += new EventHandler(this.downloadAllJobsBtn_MouseLeave);

            // 
            // jobListDataGrid
            // 
            this.jobListDataGrid.AllowUserToAddRows = false;
            this.jobListDataGrid.AllowUserToDeleteRows = false;
            this.jobListDataGrid.AllowUserToResizeRows = false;
            this.jobListDataGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.jobListDataGrid.BackgroundColor = Color.DimGray;
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle1.BackColor = SystemColors.Control;
            cellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cellStyle1.ForeColor = Color.Black;
            cellStyle1.SelectionBackColor = Color.Maroon;
            cellStyle1.SelectionForeColor = SystemColors.HighlightText;
            cellStyle1.WrapMode = DataGridViewTriState.True;
            this.jobListDataGrid.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.jobListDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobListDataGrid.Columns.AddRange(new DataGridViewColumn[] { this.jobColumn, this.jobSizeColumn, this.startLocationColumn, this.endLocationColumn, this.durationColumn, this.minPressureColumn, this.maxPressureColumn, this.minTemperatureColumn, this.maxTemperatureColumn });

            defaultCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle1.BackColor = SystemColors.Window;
            defaultCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle1.ForeColor = Color.White;
            defaultCellStyle1.SelectionBackColor = Color.Maroon;
            defaultCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle1.WrapMode = DataGridViewTriState.False;
            this.jobListDataGrid.DefaultCellStyle = defaultCellStyle1;
            this.jobListDataGrid.ImeMode = ImeMode.NoControl;
            this.jobListDataGrid.Location = new Point(10, 22);
            this.jobListDataGrid.MultiSelect = false;
            this.jobListDataGrid.Name = "jobListDataGrid";
            this.jobListDataGrid.ReadOnly = true;
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle2.BackColor = SystemColors.Control;
            cellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cellStyle2.ForeColor = SystemColors.WindowText;
            cellStyle2.SelectionBackColor = SystemColors.Highlight;
            cellStyle2.SelectionForeColor = SystemColors.HighlightText;
            cellStyle2.WrapMode = DataGridViewTriState.True;
            this.jobListDataGrid.RowHeadersDefaultCellStyle = cellStyle2;
            this.jobListDataGrid.RowHeadersVisible = false;
            this.jobListDataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.jobListDataGrid.RowTemplate.ReadOnly = true;
            this.jobListDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.jobListDataGrid.Size = new Size(600, 165);
            this.jobListDataGrid.TabIndex = 0;
            this.jobListDataGrid.TabStop = false;
            this.jobListDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.jobListDataGrid_CellDoubleClick);


            // 
            // jobColumn
            // 
            this.jobColumn.Frozen = true;
            this.jobColumn.HeaderText = "Job";
            this.jobColumn.Name = "jobColumn";
            this.jobColumn.ReadOnly = true;
            this.jobColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.jobColumn.Width = 50;

            // 
            // jobSizeColumn
            // 
            this.jobSizeColumn.HeaderText = "Approximate Size";
            this.jobSizeColumn.Name = "jobSizeColumn";
            this.jobSizeColumn.ReadOnly = true;
            this.jobSizeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.jobSizeColumn.Width = 85;

            // 
            // startLocationColumn
            // 
            this.startLocationColumn.HeaderText = "Start Location";
            this.startLocationColumn.Name = "startLocationColumn";
            this.startLocationColumn.ReadOnly = true;
            this.startLocationColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.startLocationColumn.Width = 70;

            // 
            // endLocationColumn
            // 
            this.endLocationColumn.HeaderText = "End Location";
            this.endLocationColumn.Name = "endLocationColumn";
            this.endLocationColumn.ReadOnly = true;
            this.endLocationColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.endLocationColumn.Width = 70;

            // 
            // durationColumn
            // 
            this.durationColumn.HeaderText = "Duration";
            this.durationColumn.Name = "durationColumn";
            this.durationColumn.ReadOnly = true;
            this.durationColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.durationColumn.Width = 60;

            // 
            // minPressureColumn
            // 
            this.minPressureColumn.HeaderText = "Minimum Pressure";
            this.minPressureColumn.Name = "minPressureColumn";
            this.minPressureColumn.ReadOnly = true;
            this.minPressureColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.minPressureColumn.Width = 95;

            // 
            // maxPressureColumn
            // 
            this.maxPressureColumn.HeaderText = "Maximum Pressure";
            this.maxPressureColumn.Name = "maxPressureColumn";
            this.maxPressureColumn.ReadOnly = true;
            this.maxPressureColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.maxPressureColumn.Width = 95;

            // 
            // minTemperatureColumn
            // 
            this.minTemperatureColumn.HeaderText = "Minimum Temperature";
            this.minTemperatureColumn.Name = "minTemperatureColumn";
            this.minTemperatureColumn.ReadOnly = true;
            this.minTemperatureColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.minTemperatureColumn.Width = 95;

            // 
            // maxTemperatureColumn
            // 
            this.maxTemperatureColumn.HeaderText = "Maximum Temperature";
            this.maxTemperatureColumn.Name = "maxTemperatureColumn";
            this.maxTemperatureColumn.ReadOnly = true;
            this.maxTemperatureColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.maxTemperatureColumn.Width = 95;

            // 
            // summaryPanel
            // 
            this.summaryPanel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.summaryPanel.BackColor = Color.Black;
            this.summaryPanel.BackgroundImage = (Image)resources.GetObject("summaryPanel.BackgroundImage");
            this.summaryPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.summaryPanel.BorderStyle = BorderStyle.FixedSingle;
            this.summaryPanel.Controls.Add(this.memoryUsageProgressBar);
            this.summaryPanel.Controls.Add(this.memoryUsageLbl);
            this.summaryPanel.Controls.Add(this.totalHoursLbl);
            this.summaryPanel.Controls.Add(this.totalJobsLbl);
            this.summaryPanel.Controls.Add(this.totalSamplesLbl);
            this.summaryPanel.Location = new Point(237, 237);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new Size(216, 110);
            this.summaryPanel.TabIndex = 147;

            // 
            // memoryUsageProgressBar
            // 
            this.memoryUsageProgressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.memoryUsageProgressBar.Location = new Point(4, 87);
            this.memoryUsageProgressBar.Name = "memoryUsageProgressBar";
            this.memoryUsageProgressBar.Size = new Size(207, 16);
            this.memoryUsageProgressBar.Style = ProgressBarStyle.Continuous;
            this.memoryUsageProgressBar.TabIndex = 144;

            // 
            // memoryUsageLbl
            // 
            this.memoryUsageLbl.AutoSize = true;
            this.memoryUsageLbl.BackColor = Color.Transparent;
            this.memoryUsageLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.memoryUsageLbl.ForeColor = Color.Yellow;
            this.memoryUsageLbl.Location = new Point(1, 69);
            this.memoryUsageLbl.Name = "memoryUsageLbl";
            this.memoryUsageLbl.Size = new Size(90, 13);
            this.memoryUsageLbl.TabIndex = 143;
            this.memoryUsageLbl.Text = "Memory Usage";

            // 
            // totalHoursLbl
            // 
            this.totalHoursLbl.AutoSize = true;
            this.totalHoursLbl.BackColor = Color.Transparent;
            this.totalHoursLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.totalHoursLbl.ForeColor = Color.Yellow;
            this.totalHoursLbl.Location = new Point(1, 25);
            this.totalHoursLbl.Name = "totalHoursLbl";
            this.totalHoursLbl.Size = new Size(73, 13);
            this.totalHoursLbl.TabIndex = 142;
            this.totalHoursLbl.Text = "Total Hours";

            // 
            // totalJobsLbl
            // 
            this.totalJobsLbl.AutoSize = true;
            this.totalJobsLbl.BackColor = Color.Transparent;
            this.totalJobsLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.totalJobsLbl.ForeColor = Color.Yellow;
            this.totalJobsLbl.Location = new Point(1, 3);
            this.totalJobsLbl.Name = "totalJobsLbl";
            this.totalJobsLbl.Size = new Size(66, 13);
            this.totalJobsLbl.TabIndex = 140;
            this.totalJobsLbl.Text = "Total Jobs";

            // 
            // totalSamplesLbl
            // 
            this.totalSamplesLbl.AutoSize = true;
            this.totalSamplesLbl.BackColor = Color.Transparent;
            this.totalSamplesLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.totalSamplesLbl.ForeColor = Color.Yellow;
            this.totalSamplesLbl.Location = new Point(1, 47);
            this.totalSamplesLbl.Name = "totalSamplesLbl";
            this.totalSamplesLbl.Size = new Size(87, 13);
            this.totalSamplesLbl.TabIndex = 141;
            this.totalSamplesLbl.Text = "Total Samples";

            // 
            // summaryLbl
            // 
            this.summaryLbl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.summaryLbl.AutoSize = true;
            this.summaryLbl.BackColor = Color.Transparent;
            this.summaryLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.summaryLbl.ForeColor = Color.White;
            this.summaryLbl.Location = new Point(234, 218);
            this.summaryLbl.Name = "summaryLbl";
            this.summaryLbl.Size = new Size(61, 13);
            this.summaryLbl.TabIndex = 146;
            this.summaryLbl.Text = "Summary:";

            // 
            // jobsGroupBox
            // 
            this.jobsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.jobsGroupBox.BackColor = Color.Transparent;
            this.jobsGroupBox.Controls.Add(this.jobListDataGrid);
            this.jobsGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.jobsGroupBox.ForeColor = Color.White;
            this.jobsGroupBox.Location = new Point(12, 12);
            this.jobsGroupBox.Name = "jobsGroupBox";
            this.jobsGroupBox.Size = new Size(620, 200);
            this.jobsGroupBox.TabIndex = 0;
            this.jobsGroupBox.TabStop = false;
            this.jobsGroupBox.Text = "Jobs";

            // 
            // memoryModeLbl
            // 
            this.memoryModeLbl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.memoryModeLbl.AutoSize = true;
            this.memoryModeLbl.BackColor = Color.Transparent;
            this.memoryModeLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.memoryModeLbl.ForeColor = Color.White;
            this.memoryModeLbl.Location = new Point(456, 218);
            this.memoryModeLbl.Name = "memoryModeLbl";
            this.memoryModeLbl.Size = new Size(89, 13);
            this.memoryModeLbl.TabIndex = 149;
            this.memoryModeLbl.Text = "Memory Mode:";

            // 
            // previewGraphBtn
            // 
            this.previewGraphBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.previewGraphBtn.BackColor = Color.Transparent;
            this.previewGraphBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.previewGraphBtn.FlatStyle = FlatStyle.Popup;
            this.previewGraphBtn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.previewGraphBtn.ForeColor = Color.Black;
            this.previewGraphBtn.Location = new Point(12, 270);
            this.previewGraphBtn.Name = "previewGraphBtn";
            this.previewGraphBtn.Size = new Size(105, 27);
            this.previewGraphBtn.TabIndex = 3;
            this.previewGraphBtn.Text = "Preview Graph";
            this.previewGraphBtn.UseVisualStyleBackColor = false;
            this.previewGraphBtn.Click += new EventHandler(this.showGraphBtn_Click);
            this.previewGraphBtn.MouseEnter += new EventHandler(this.previewGraphBtn_MouseEnter);
            this.previewGraphBtn.MouseLeave += new EventHandler(this.previewGraphBtn_MouseLeave);

            // 
            // openRealFileBtn
            // 
            this.openRealFileBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.openRealFileBtn.BackColor = Color.Transparent;
            this.openRealFileBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.openRealFileBtn.FlatStyle = FlatStyle.Popup;
            this.openRealFileBtn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.openRealFileBtn.ForeColor = Color.Black;
            this.openRealFileBtn.Location = new Point(123, 270);
            this.openRealFileBtn.Name = "openRealFileBtn";
            this.openRealFileBtn.Size = new Size(105, 27);
            this.openRealFileBtn.TabIndex = 4;
            this.openRealFileBtn.Text = "Open Real File";
            this.openRealFileBtn.UseVisualStyleBackColor = false;
            this.openRealFileBtn.Click += new EventHandler(this.openRealFileBtn_Click);
            this.openRealFileBtn.MouseEnter += new EventHandler(this.openRealFileBtn_MouseEnter);
            this.openRealFileBtn.MouseLeave += new EventHandler(this.openRealFileBtn_MouseLeave);

            // 
            // openRawFileBtn
            // 
            this.openRawFileBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.openRawFileBtn.BackColor = Color.Transparent;
            this.openRawFileBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.openRawFileBtn.FlatStyle = FlatStyle.Popup;
            this.openRawFileBtn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.openRawFileBtn.ForeColor = Color.Black;
            this.openRawFileBtn.Location = new Point(123, 237);
            this.openRawFileBtn.Name = "openRawFileBtn";
            this.openRawFileBtn.Size = new Size(105, 27);
            this.openRawFileBtn.TabIndex = 2;
            this.openRawFileBtn.Text = "Open Raw File";
            this.openRawFileBtn.UseVisualStyleBackColor = false;
            this.openRawFileBtn.Click += new EventHandler(this.openRawFileBtn_Click);
            this.openRawFileBtn.MouseEnter += new EventHandler(this.openRawFileBtn_MouseEnter);
            this.openRawFileBtn.MouseLeave += new EventHandler(this.openRawFileBtn_MouseLeave);

            // 
            // chipSelectComboBox
            // 
            this.chipSelectComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.chipSelectComboBox.BackColor = Color.White;
            this.chipSelectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chipSelectComboBox.ForeColor = Color.Maroon;
            this.chipSelectComboBox.FormattingEnabled = true;
            this.chipSelectComboBox.Location = new Point(459, 277);
            this.chipSelectComboBox.MaxDropDownItems = 10;
            this.chipSelectComboBox.Name = "chipSelectComboBox";
            this.chipSelectComboBox.Size = new Size(173, 21);
            this.chipSelectComboBox.TabIndex = 151;
            this.chipSelectComboBox.SelectionChangeCommitted += new EventHandler(this.chipSelectComboBox_SelectionChangeCommitted);

            // 
            // chipSelectLbl
            // 
            this.chipSelectLbl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.chipSelectLbl.AutoSize = true;
            this.chipSelectLbl.BackColor = Color.Transparent;
            this.chipSelectLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chipSelectLbl.ForeColor = Color.White;
            this.chipSelectLbl.Location = new Point(456, 263);
            this.chipSelectLbl.Name = "chipSelectLbl";
            this.chipSelectLbl.Size = new Size(94, 13);
            this.chipSelectLbl.TabIndex = 152;
            this.chipSelectLbl.Text = "Memory Select:";

            // 
            // downloadForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkGray;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(644, 361);
            this.Controls.Add(this.chipSelectLbl);
            this.Controls.Add(this.chipSelectComboBox);
            this.Controls.Add(this.openRealFileBtn);
            this.Controls.Add(this.openRawFileBtn);
            this.Controls.Add(this.previewGraphBtn);
            this.Controls.Add(this.memoryModePanel);
            this.Controls.Add(this.memoryModeLbl);
            this.Controls.Add(this.jobsGroupBox);
            this.Controls.Add(this.summaryPanel);
            this.Controls.Add(this.summaryLbl);
            this.Controls.Add(this.downloadAllJobsBtn);
            this.Controls.Add(this.deleteAllJobsBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(660, 395);
            this.Name = "downloadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "downloadForm";
            this.FormClosing += new FormClosingEventHandler(this.downloadForm_FormClosing);
            this.memoryModePanel.ResumeLayout(false);
            this.memoryModePanel.PerformLayout();
            ((ISupportInitialize)(this.jobListDataGrid)).EndInit();
            this.summaryPanel.ResumeLayout(false);
            this.summaryPanel.PerformLayout();
            this.jobsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        /// <summary>
        /// Converts calibrated psi and Celsius values into the pressure and temperature units the
        /// main form has selected, before they are written to the grid.
        /// </summary>
        private unitConversion myUnitConversion = new unitConversion();

        /// <summary>
        /// Set by disableControls and cleared by enableControls, but only when a device is
        /// connected and the main form's controls are enabled. The grid double-click handler checks
        /// it before starting a single-job download.
        /// </summary>
        private Boolean controlsDisabled = false;
        /// <summary>
        /// Shared by both open-file handlers. While one of them is running, a click on either
        /// button does nothing, because both check and set the same flag.
        /// </summary>
        private Boolean openFileSemophore = false;

        /// <summary>
        /// The order matters. InitializeComponent must create the controls, and mainFormInstance
        /// must be stored, before applyLanguageText, initialize and refreshDownload touch the
        /// controls and read the main form. Setting Owner keeps this window tied to the main form,
        /// following the usual WinForms owned-window behaviour. getSettings restores the saved size
        /// and position. refreshDownload then fills the grid that initialize left empty.
        /// </summary>
        public downloadForm(mainForm mainFormInstance)
        {
            this.InitializeComponent();
            this.myCommonUtils = new commonUtils();
            this.mainFormInstance = mainFormInstance;
            this.Owner = this.mainFormInstance;

            this.applyLanguageText();
            this.getSettings();
            this.initialize();
            this.refreshDownload();
        }

        /// <summary>
        /// Shows a modal OK box titled and iconed by index: 0 gives an error, 1 a warning and 2
        /// information. Any other index shows nothing and returns quietly.
        /// </summary>
        private void showMessageBox(String text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0: //Error
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 1: //Warning
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 2: //Success
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }
        /// <summary>
        /// Returns true only when the user presses the affirmative button. Index 0 shows OK/Cancel
        /// and needs OK. Index 1 shows Yes/No and needs Yes. Index 2 shows Retry/Cancel and needs
        /// Retry. All three use the warning title and icon. Any other index shows no box and
        /// returns false, which callers treat as a refusal.
        /// </summary>
        private Boolean showMessageBox_PromptResponse(String text, int messageTypeIndex)
        {
            switch (messageTypeIndex)
            {
                case 0: //Error
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    { return true; }
                    else { return false; }
                case 1: //Warning
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    { return true; }
                    else { return false; }
                case 2: //Success
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    { return true; }
                    else { return false; }
                default:
                    return false;
            }
        }
        /// <summary>
        /// Sets every user-visible caption from languageResource. It can be called again after a
        /// language change without rebuilding the form. Labels that introduce a value get a
        /// trailing colon. The duration header is built as the duration string followed by the
        /// hours string in parentheses, and the size column's header comes from the
        /// approximate-samples string.
        /// </summary>
        public void applyLanguageText()
        {
            this.Text = languageResource.str_Download;

            this.jobsGroupBox.Text = languageResource.str_Jobs;
            this.deleteAllJobsBtn.Text = languageResource.str_DeleteAll;
            this.downloadAllJobsBtn.Text = languageResource.str_DownloadAll;
            this.previewGraphBtn.Text = languageResource.str_Preview;
            this.openRawFileBtn.Text = languageResource.str_OpenRawFile;
            this.openRealFileBtn.Text = languageResource.str_OpenRealFile;
            this.chipSelectLbl.Text = languageResource.str_MemorySelect + ":";
            this.summaryLbl.Text = languageResource.str_Summary + ":";
            this.memoryModeLbl.Text = languageResource.str_MemoryMode + ":";

            this.jobColumn.HeaderText = languageResource.str_Job;
            this.jobSizeColumn.HeaderText = languageResource.str_ApproximateSamples;
            this.durationColumn.HeaderText = languageResource.str_Duration + " (" + languageResource.str_Hours + ")";
            this.startLocationColumn.HeaderText = languageResource.str_StartLocation;
            this.endLocationColumn.HeaderText = languageResource.str_EndLocation;
            this.minPressureColumn.HeaderText = languageResource.str_MinPressure;
            this.maxPressureColumn.HeaderText = languageResource.str_MaxPressure;
            this.minTemperatureColumn.HeaderText = languageResource.str_MinTemperature;
            this.maxTemperatureColumn.HeaderText = languageResource.str_MaxTemperature;
        }
        /// <summary>
        /// Applies the main form's theme. It sets the background, label colours, combo colours and
        /// the summary output labels. For the grid, the default, alternating and rows cell styles
        /// are all set to the same colours, so alternate rows do not keep a different look. Each
        /// button's image is chosen from its current Enabled state, so re-theming a disabled button
        /// keeps the disabled image.
        /// </summary>
        public void applyTheme()
        {
            this.BackgroundImage = this.mainFormInstance.DownloadFormBackground;

            this.jobsGroupBox.ForeColor = this.mainFormInstance.LabelTextColor;
            this.summaryLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.memoryModeLbl.ForeColor = this.mainFormInstance.LabelTextColor;
            this.chipSelectLbl.ForeColor = this.mainFormInstance.LabelTextColor;

            this.chipSelectComboBox.ForeColor = this.mainFormInstance.NumericUpDownColor;
            this.chipSelectComboBox.BackColor = this.mainFormInstance.NumericUpDownBackColor;

            this.totalJobsLbl.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.totalSamplesLbl.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.totalHoursLbl.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.memoryModeLbl2.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;
            this.memoryUsageLbl.ForeColor = this.mainFormInstance.TextBoxOutputReadOnlyColor;

            this.jobListDataGrid.DefaultCellStyle.ForeColor = this.mainFormInstance.TableTextColor;
            this.jobListDataGrid.DefaultCellStyle.BackColor = this.mainFormInstance.TableBackgroundColor;
            this.jobListDataGrid.DefaultCellStyle.SelectionBackColor = this.mainFormInstance.TableSelectionBackColor;
            this.jobListDataGrid.DefaultCellStyle.SelectionForeColor = this.mainFormInstance.TableSelectionForeColor;
            this.jobListDataGrid.AlternatingRowsDefaultCellStyle.ForeColor = this.mainFormInstance.TableTextColor;
            this.jobListDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = this.mainFormInstance.TableSelectionBackColor;
            this.jobListDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = this.mainFormInstance.TableSelectionForeColor;
            this.jobListDataGrid.AlternatingRowsDefaultCellStyle.BackColor = this.mainFormInstance.TableBackgroundColor;
            this.jobListDataGrid.RowsDefaultCellStyle.ForeColor = this.mainFormInstance.TableTextColor;
            this.jobListDataGrid.RowsDefaultCellStyle.SelectionBackColor = this.mainFormInstance.TableSelectionBackColor;
            this.jobListDataGrid.RowsDefaultCellStyle.SelectionForeColor = this.mainFormInstance.TableSelectionForeColor;
            this.jobListDataGrid.RowsDefaultCellStyle.BackColor = this.mainFormInstance.TableBackgroundColor;

            if (this.getDownloadAllJobsButtonEnabledState()) { this.downloadAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
            else { this.downloadAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            this.downloadAllJobsBtn.ForeColor = this.mainFormInstance.ButtonTextColor;
            if (this.getDeleteAllJobsButtonEnabledState()) { this.deleteAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
            else { this.deleteAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            this.deleteAllJobsBtn.ForeColor = this.mainFormInstance.ButtonTextColor;
            if (this.getPreviewGraphButtonEnabledState()) { this.previewGraphBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
            else { this.previewGraphBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            this.previewGraphBtn.ForeColor = this.mainFormInstance.ButtonTextColor;
            if (this.getOpenRawFileButtonEnabledState()) { this.openRawFileBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
            else { this.openRawFileBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            this.openRawFileBtn.ForeColor = this.mainFormInstance.ButtonTextColor;
            if (this.getOpenRealFileButtonEnabledState()) { this.openRealFileBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
            else { this.openRealFileBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            this.openRealFileBtn.ForeColor = this.mainFormInstance.ButtonTextColor;
        }
        /// <summary>
        /// Gives the summary values, the memory mode value and the chip combo the main form's label
        /// font. Captions and buttons keep the fonts set in InitializeComponent.
        /// </summary>
        public void applyFont()
        {
            this.totalJobsLbl.Font = this.mainFormInstance.LabelFont;
            this.totalHoursLbl.Font = this.mainFormInstance.LabelFont;
            this.totalSamplesLbl.Font = this.mainFormInstance.LabelFont;
            this.memoryUsageLbl.Font = this.mainFormInstance.LabelFont;
            this.memoryModeLbl2.Font = this.mainFormInstance.LabelFont;
            this.chipSelectComboBox.Font = this.mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Resets the form to a known empty state before the first refresh. It applies the theme
        /// and font, blanks the summary labels and sets the bar to 0. It switches the header and
        /// cell fonts to the regular weight of the grid font, gives the job-number column a
        /// Gainsboro background and empties the grid. It then shows or hides the location columns.
        /// Finally it enables or disables the buttons to match the main form's ControlsDisabled
        /// flag and applies the user-level rules on top.
        /// </summary>
        public void initialize()
        {
            this.applyTheme();
            this.applyFont();

            this.initializeMemoryMode();
            this.setTotalJobsLabelText("");
            this.setTotalSamplesLabelText("");
            this.setTotalHoursLabelText("");
            this.setMemoryUsageLabelText("");
            this.setMemoryUsageProgressBarValue(0);

            // new Font(font, style) keeps the grid's family and size and drops the bold set in
            // InitializeComponent.
            this.jobListDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(this.jobListDataGrid.Font, FontStyle.Regular);
            this.jobListDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            this.jobListDataGrid.DefaultCellStyle.Font = new Font(this.jobListDataGrid.Font, FontStyle.Regular);

            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.BackColor = Color.Gainsboro;
            this.jobListDataGrid.Columns[0].DefaultCellStyle = cellStyle;
            // The grid is left with no rows here. refreshDownload, called next from the
            // constructor, fills it.
            this.setJobListDataGridRowCount(0);
            this.setSuperUserMode();

            if (this.mainFormInstance.ControlsDisabled) { this.disableControls(); }
            else { this.enableControls(); }
            this.setUserLevelControls();
        }
        /// <summary>
        /// Public refresh hook. It rebuilds the grid, chip combo and summary from the main form's
        /// current job list.
        /// </summary>
        public void update()
        {
            this.refreshDownload();
        }

        /// <summary>
        /// Disables all five buttons and the chip combo and records the state in controlsDisabled.
        /// Visibility is not changed, so hidden buttons stay hidden.
        /// </summary>
        public void disableControls()
        {
            this.controlsDisabled = true;

            this.setDeleteAllJobsButtonEnabledState(false);
            this.setDownloadAllJobsButtonEnabledState(false);
            this.setPreviewGraphButtonEnabledState(false);
            this.setOpenRawFileButtonEnabledState(false);
            this.setOpenRealFileButtonEnabledState(false);
            this.setChipSelectComboBoxEnabledState(false);
        }
        /// <summary>
        /// Acts only when a memory device is connected and the main form has not disabled controls.
        /// Otherwise every enabled state stays as it was, and only setUserLevelControls runs.
        /// Delete All needs only a non-quick-connect session. The other four controls also need at
        /// least one job in JobList.
        /// </summary>
        public void enableControls()
        {
            if ((this.mainFormInstance.MemoryDeviceConnected == true) && (this.mainFormInstance.ControlsDisabled == false))
            {
                this.controlsDisabled = false;

                if (this.mainFormInstance.EnableQuickConnect == true) { this.setDeleteAllJobsButtonEnabledState(false); }
                else { this.setDeleteAllJobsButtonEnabledState(true); }

                if ((this.mainFormInstance.connectedMemoryTool.JobList.Count > 0) && (this.mainFormInstance.EnableQuickConnect == false))
                {
                    this.setDownloadAllJobsButtonEnabledState(true);
                    this.setPreviewGraphButtonEnabledState(true);
                    this.setOpenRealFileButtonEnabledState(true);
                    this.setOpenRawFileButtonEnabledState(true);
                    this.setChipSelectComboBoxEnabledState(true);
                }
                else
                {
                    this.setDownloadAllJobsButtonEnabledState(false);
                    this.setPreviewGraphButtonEnabledState(false);
                    this.setOpenRealFileButtonEnabledState(false);
                    this.setOpenRawFileButtonEnabledState(false);
                    this.setChipSelectComboBoxEnabledState(false);
                }
                // Runs after the job-count rule above, so its choice for the chip combo wins. In
                // redundant mode the combo is enabled outside quick connect even when JobList is
                // empty. In contiguous mode it is always disabled.
                this.initializeMemoryMode();
            }

            // Runs whether or not the block above ran, so the raw-file and delete permissions are
            // always reapplied last.
            this.setUserLevelControls();
        }
        /// <summary>
        /// Applies the main form's permission flags to the raw-file and delete buttons, and does
        /// nothing while CommunicationBusy is true. When a flag is off, the button is both disabled
        /// and hidden. When a flag is on, the button is made visible. It is enabled only if the
        /// device conditions hold and the main form's controls are enabled. If the conditions hold
        /// but controls are disabled, the enabled state is left untouched rather than forced off.
        /// </summary>
        public void setUserLevelControls()
        {
            if (this.mainFormInstance.CommunicationBusy == false)
            {
                if (this.mainFormInstance.EnableRawData == true)
                {
                    if ((this.mainFormInstance.MemoryDeviceConnected == true) && (this.mainFormInstance.connectedMemoryTool.JobList.Count > 0))
                    {
                        if (this.mainFormInstance.ControlsDisabled == false) { this.setOpenRawFileButtonEnabledState(true); }
                    }
                    else { this.setOpenRawFileButtonEnabledState(false); }
                    this.setOpenRawFileButtonVisibleState(true);
                }
                else
                {
                    this.setOpenRawFileButtonEnabledState(false);
                    this.setOpenRawFileButtonVisibleState(false);
                }

                if (this.mainFormInstance.EnableDeleteJobs == true)
                {
                    if ((this.mainFormInstance.MemoryDeviceConnected == true) && (this.mainFormInstance.EnableQuickConnect == false))
                    {
                        if (this.mainFormInstance.ControlsDisabled == false) { this.setDeleteAllJobsButtonEnabledState(true); }
                    }
                    else { this.setDeleteAllJobsButtonEnabledState(false); }
                    this.setDeleteAllJobsButtonVisibleState(true);
                }
                else
                {
                    this.setDeleteAllJobsButtonEnabledState(false);
                    this.setDeleteAllJobsButtonVisibleState(false);
                }
            }
        }

        /// <summary>
        /// Sets the memory mode label and the chip combo's enabled state from the connected tool's
        /// device settings. Contiguous takes precedence when checked first. With no device
        /// connected, the label is blanked and the combo is left as it is. A connected tool that is
        /// neither contiguous nor redundant changes nothing.
        /// </summary>
        private void initializeMemoryMode()
        {
            if (this.mainFormInstance.MemoryDeviceConnected == true)
            {
                if (this.mainFormInstance.connectedMemoryTool.deviceSettings.IsContiguous)
                {
                    this.memoryModeLbl2.Text = languageResource.str_Contiguous;
                    this.setChipSelectComboBoxEnabledState(false);
                }
                else if (this.mainFormInstance.connectedMemoryTool.deviceSettings.IsRedundant)
                {
                    this.memoryModeLbl2.Text = languageResource.str_Redundant;
                    if (this.mainFormInstance.EnableQuickConnect == false) { this.setChipSelectComboBoxEnabledState(true); }
                    else { this.setChipSelectComboBoxEnabledState(false); }
                }
            }
            else { this.memoryModeLbl2.Text = ""; }
        }
        /// <summary>
        /// Restores the saved window size only if both saved dimensions are at least MinimumSize
        /// and smaller than the virtual screen; otherwise the minimum size is used. The position is
        /// reset to 0,0 when the window would lie wholly off the virtual screen. For example, a
        /// saved left of -800 with a width of 700 gives -100, which is below 0, so the window moves
        /// to the origin.
        /// </summary>
        public void getSettings()
        {
            if ((Properties.Settings.Default.settings_downloadFormWidth >= this.MinimumSize.Width) && (Properties.Settings.Default.settings_downloadFormHeight >= this.MinimumSize.Height) && (Properties.Settings.Default.settings_downloadFormWidth < SystemInformation.VirtualScreen.Width) && (Properties.Settings.Default.settings_downloadFormHeight < SystemInformation.VirtualScreen.Height))
            {
                this.Width = Properties.Settings.Default.settings_downloadFormWidth;
                this.Height = Properties.Settings.Default.settings_downloadFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }
            if ((Properties.Settings.Default.settings_downloadFormLeft + this.Width < 0) || (Properties.Settings.Default.settings_downloadFormTop < 0) || (Properties.Settings.Default.settings_downloadFormLeft >= SystemInformation.VirtualScreen.Width) || (Properties.Settings.Default.settings_downloadFormTop >= SystemInformation.VirtualScreen.Height))
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_downloadFormLeft;
                this.Top = Properties.Settings.Default.settings_downloadFormTop;
            }
        }
        /// <summary>
        /// Mirrors getSettings when writing. An out-of-range size is stored as MinimumSize, and an
        /// off-screen position is stored as 0,0, so the next getSettings call starts from valid
        /// values. Any exception while saving is swallowed, so a failed save cannot stop the
        /// closing that called it.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                if ((this.Width >= this.MinimumSize.Width) && (this.Height >= this.MinimumSize.Height) && (this.Width < SystemInformation.VirtualScreen.Width) && (this.Height < SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_downloadFormWidth = this.Width;
                    Properties.Settings.Default.settings_downloadFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_downloadFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_downloadFormHeight = this.MinimumSize.Height;
                }
                if ((this.Left + this.Width < 0) || (this.Top < 0) || (this.Left > SystemInformation.VirtualScreen.Width) || (this.Top > SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_downloadFormLeft = 0;
                    Properties.Settings.Default.settings_downloadFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_downloadFormLeft = this.Left;
                    Properties.Settings.Default.settings_downloadFormTop = this.Top;
                }

                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds everything shown from the main form's state. In quick connect mode it writes
        /// placeholder text only. Otherwise it fills the chip combo, restores the combo and row
        /// selections, and writes one row per job. Calibrated statistics are computed only for jobs
        /// already downloaded. It then writes the job, sample and hour totals and the memory usage.
        /// The combo is cleared first in both modes, so in quick connect mode it ends up empty.
        /// </summary>
        private void refreshDownload()
        {
            this.chipSelectComboBox.Items.Clear();

            int totalSamples = 0;
            int totalBlocksAvailable = 0;
            int totalBlocksUsed = 0;
            int selectedRowIndex = 0;
            double totalHours = 0;
            // This integer copy of DecimalPlaces is used for Math.Round, which accepts only 0 to
            // 15 digits. The format strings below concatenate DecimalPlaces itself into "{0:F…}".
            int decimalPlaces = System.Convert.ToInt32(this.mainFormInstance.DecimalPlaces);

            // These extreme values act as "not computed" markers. A statistic still equal to
            // double.MinValue or double.MaxValue when its cell is written is shown as an empty
            // string.
            double minPressure = double.MinValue;
            double minTemperature = double.MinValue;
            double maxPressure = double.MaxValue;
            double maxTemperature = double.MaxValue;
            double minPressureVoltageCount = double.MinValue;
            double minTemperatureVoltageCount = double.MinValue;
            double maxPressureVoltageCount = double.MaxValue;
            double maxTemperatureVoltageCount = double.MaxValue;
            double tempPressure = 0;
            double tempTemperature = 0;

            int jobIndex;

            // In quick connect mode there is no job list to show. A single row gets the
            // quick-connect text in every column, and the summary labels get the same text.
            if (this.mainFormInstance.EnableQuickConnect == true)
            {
                this.setJobListDataGridRowCount(1);
                for (jobIndex = 0; jobIndex < this.getJobListDataGridColumnCount(); jobIndex++)
                {
                    this.jobListDataGrid.Rows[0].Cells[jobIndex].Value = languageResource.str_QuickConnect;
                }
                this.setTotalJobsLabelText(languageResource.str_QuickConnect);
                this.setTotalSamplesLabelText(languageResource.str_QuickConnect);
                this.setTotalHoursLabelText(languageResource.str_QuickConnect);
                this.setMemoryUsageLabelText(languageResource.str_QuickConnect);
                this.setMemoryUsageProgressBarValue(0);
            }
            else
            {
                // This loop walks ChipSetList, not JobList, despite its counter's name. Each chip
                // of set 0 is added as a Primary item and each chip of a later set as a Backup
                // item, so combo positions follow ChipSetList order. For example, sets [[0,1],[2]]
                // give "Primary: 0", "Primary: 1", "Backup: 2".
                for (jobIndex = 0; jobIndex < this.mainFormInstance.connectedMemoryTool.ChipSetList.Count; jobIndex++)
                {
                    int chipSetIndex;
                    if (jobIndex > 0)
                    {
                        for (chipSetIndex = 0; chipSetIndex < this.mainFormInstance.connectedMemoryTool.ChipSetList[jobIndex].Count; chipSetIndex++) { this.chipSelectComboBox.Items.Add(languageResource.str_Backup + ": " + System.Convert.ToString(this.mainFormInstance.connectedMemoryTool.ChipSetList[jobIndex][chipSetIndex])); }
                    }
                    else
                    {
                        for (chipSetIndex = 0; chipSetIndex < this.mainFormInstance.connectedMemoryTool.ChipSetList[jobIndex].Count; chipSetIndex++) { this.chipSelectComboBox.Items.Add(languageResource.str_Primary + ": " + System.Convert.ToString(this.mainFormInstance.connectedMemoryTool.ChipSetList[jobIndex][chipSetIndex])); }
                    }
                }
                // Selects the first item of the stored chip set, clamped into the range of the
                // combo items.
                int firstItemOfSet = 0;
                // firstItemOfSet is the number of combo items in all sets before ChipSelectIndex.
                // With set sizes 2, 2 and 1 and ChipSelectIndex 2, it becomes 2 + 2 = 4, the first
                // item of the third set.
                for (int setIndex = 0; setIndex < this.mainFormInstance.connectedMemoryTool.ChipSelectIndex; setIndex++) { firstItemOfSet += this.mainFormInstance.connectedMemoryTool.ChipSetList[setIndex].Count; }
                // With no items, Count - 1 is -1 and any firstItemOfSet is larger, so
                // SelectedIndex becomes -1, which clears the selection instead of throwing.
                if (firstItemOfSet > (this.chipSelectComboBox.Items.Count - 1)) { this.chipSelectComboBox.SelectedIndex = (this.chipSelectComboBox.Items.Count - 1); }
                else { this.chipSelectComboBox.SelectedIndex = firstItemOfSet; }

                // The selection is read before the rows are rebuilt, because resetting the row
                // count drops it. With no selected row the indexer throws, and row 0 is used
                // instead.
                try { selectedRowIndex = this.jobListDataGrid.SelectedRows[0].Index; }
                catch { selectedRowIndex = 0; }

                if (this.mainFormInstance.connectedMemoryTool.JobList.Count > 0)
                {
                    // Dropping to zero rows first means every row is rebuilt with empty cells. A
                    // job that is not downloaded therefore shows nothing in columns 4 to 8 instead
                    // of a value left from an earlier refresh.
                    this.setJobListDataGridRowCount(0);
                    this.setJobListDataGridRowCount(this.mainFormInstance.connectedMemoryTool.JobList.Count);
                    for (jobIndex = 0; jobIndex < this.mainFormInstance.connectedMemoryTool.JobList.Count; jobIndex++)
                    {
                        job myJob = this.mainFormInstance.connectedMemoryTool.JobList[jobIndex];
                        // Job numbers shown to the user are 1-based, so JobList[0] appears as job
                        // 1.
                        this.jobListDataGrid.Rows[jobIndex].Cells[0].Value = System.Convert.ToString(jobIndex + 1);
                        // A downloaded job shows its real sample count and adds its duration to
                        // the hours total. Any other job shows an estimate of totalBlocks times
                        // TotalSamplesPerBlock, for example 10 blocks at 512 samples per block
                        // gives 5120, and adds nothing to the hours.
                        if (myJob.jobDownloaded == true)
                        {
                            this.jobListDataGrid.Rows[jobIndex].Cells[1].Value = myJob.sampleCounter;
                            totalSamples += myJob.sampleCounter;
                            totalHours += myJob.jobDuration_Seconds / 3600d;

                        }
                        else
                        {
                            this.jobListDataGrid.Rows[jobIndex].Cells[1].Value = myJob.totalBlocks * this.mainFormInstance.connectedMemoryTool.TotalSamplesPerBlock;
                            totalSamples += myJob.totalBlocks * this.mainFormInstance.connectedMemoryTool.TotalSamplesPerBlock;
                        }
                        // Blocks used are counted for every job, downloaded or not, because the
                        // memory usage figure depends on what is stored, not on what has been read
                        // back.
                        totalBlocksUsed += myJob.totalBlocks;

                        // From here on, cells are addressed by myJob.jobIndex rather than by the
                        // loop position. myJob.jobIndex must therefore be a row index below
                        // JobList.Count. Locations are written as chip:sector:block with no
                        // decimals, for example 0:3:17.
                        this.jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = System.String.Format("{0:F0}", myJob.startChip) + ":" + System.String.Format("{0:F0}", myJob.startSector) + ":" + System.String.Format("{0:F0}", myJob.startBlock);
                        this.jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = System.String.Format("{0:F0}", myJob.endChip) + ":" + System.String.Format("{0:F0}", myJob.endSector) + ":" + System.String.Format("{0:F0}", myJob.endBlock);

                        if (myJob.jobDownloaded == true)
                        {
                            // Duration in hours to the configured decimal places, for example 5400
                            // seconds at 2 places gives "1.50". If the built format string is
                            // rejected, the catch leaves the cell blank.
                            try { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", (myJob.jobDuration_Seconds / 3600d)); }
                            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = ""; }

                            // Index 1 selects the wave calibration, and every other index,
                            // including 0, the polynomial one. Each call converts one recorded
                            // pressure-count and temperature-count pair and writes both results
                            // through ref. Only the wanted result is kept; the other lands in the
                            // tempTemperature or tempPressure scratch variable.
                            switch (this.mainFormInstance.AlgorithmSelectionIndex)
                            {
                                case 0: //Polynomial
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref tempTemperature); //Find Minimum Pressure
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref tempTemperature); //Find Maximum Pressure
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref tempPressure, ref minTemperature); //Find Minimum Temperature
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref tempPressure, ref maxTemperature); //Find Maximum Temperature
                                    break;
                                case 1: //Wave
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref tempTemperature); //Find Minimum Pressure
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref tempTemperature); //Find Maximum Pressure
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref tempPressure, ref minTemperature); //Find Minimum Temperature
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref tempPressure, ref maxTemperature); //Find Maximum Temperature
                                    break;
                                default: //Polynomial
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref tempTemperature); //Find Minimum Pressure
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref tempTemperature); //Find Maximum Pressure
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref tempPressure, ref minTemperature); //Find Minimum Temperature
                                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref tempPressure, ref maxTemperature); //Find Maximum Temperature
                                    break;
                            }
                            // The counts recorded for the minimum and maximum may convert to
                            // values in the opposite order. Swapping keeps the minimum no greater
                            // than the maximum in the grid; for example 120 and 80 become 80 and
                            // 120.
                            if (maxPressure < minPressure)
                            {
                                tempPressure = minPressure;
                                minPressure = maxPressure;
                                maxPressure = tempPressure;
                            }
                            if (maxTemperature < minTemperature)
                            {
                                tempTemperature = minTemperature;
                                minTemperature = maxTemperature;
                                maxTemperature = tempTemperature;
                            }
                            // Values are rounded in psi and Celsius before unit conversion, so the
                            // converted figures come from the rounded values and are formatted
                            // again below.
                            minPressure = System.Math.Round(minPressure, decimalPlaces);
                            maxPressure = System.Math.Round(maxPressure, decimalPlaces);
                            minTemperature = System.Math.Round(minTemperature, decimalPlaces);
                            maxTemperature = System.Math.Round(maxTemperature, decimalPlaces);

                            // Index 1 converts to Fahrenheit, index 2 to Kelvin, and any other
                            // index keeps Celsius. The results go into the …VoltageCount
                            // variables, which from here on hold the values to display.
                            if (this.mainFormInstance.TemperatureUnitsSelectionIndex == 1)
                            {
                                minTemperatureVoltageCount = this.myUnitConversion.CelsiusToFahrenheit(minTemperature);
                                maxTemperatureVoltageCount = this.myUnitConversion.CelsiusToFahrenheit(maxTemperature);
                            }
                            else if (this.mainFormInstance.TemperatureUnitsSelectionIndex == 2)
                            {
                                minTemperatureVoltageCount = this.myUnitConversion.CelsiusToKelvin(minTemperature);
                                maxTemperatureVoltageCount = this.myUnitConversion.CelsiusToKelvin(maxTemperature);
                            }
                            else
                            {
                                minTemperatureVoltageCount = minTemperature;
                                maxTemperatureVoltageCount = maxTemperature;
                            }
                            // For indices 1, 3, 5, 7 and 9, AtmosphericValue is subtracted after
                            // conversion, so it has to be in the same unit as the converted
                            // reading. Index 1 subtracts it straight from psi, and any index not
                            // listed shows psi.
                            if (this.mainFormInstance.PressureUnitsSelectionIndex == 1)
                            {
                                // For example, a pressure of 50 with an AtmosphericValue of 10 is
                                // shown as 40.
                                minPressureVoltageCount = minPressure - this.mainFormInstance.AtmosphericValue;
                                maxPressureVoltageCount = maxPressure - this.mainFormInstance.AtmosphericValue;
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 2)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToKpa(minPressure);
                                maxPressureVoltageCount = this.myUnitConversion.psiToKpa(maxPressure);
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 3)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToKpa(minPressure) - this.mainFormInstance.AtmosphericValue;
                                maxPressureVoltageCount = this.myUnitConversion.psiToKpa(maxPressure) - this.mainFormInstance.AtmosphericValue;
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 4)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToBar(minPressure);
                                maxPressureVoltageCount = this.myUnitConversion.psiToBar(maxPressure);
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 5)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToBar(minPressure) - this.mainFormInstance.AtmosphericValue;
                                maxPressureVoltageCount = this.myUnitConversion.psiToBar(maxPressure) - this.mainFormInstance.AtmosphericValue;
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 6)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToMpa(minPressure);
                                maxPressureVoltageCount = this.myUnitConversion.psiToMpa(maxPressure);
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 7)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToMpa(minPressure) - this.mainFormInstance.AtmosphericValue;
                                maxPressureVoltageCount = this.myUnitConversion.psiToMpa(maxPressure) - this.mainFormInstance.AtmosphericValue;
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 8)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToKgCm2(minPressure);
                                maxPressureVoltageCount = this.myUnitConversion.psiToKgCm2(maxPressure);
                            }
                            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 9)
                            {
                                minPressureVoltageCount = this.myUnitConversion.psiToKgCm2(minPressure) - this.mainFormInstance.AtmosphericValue;
                                maxPressureVoltageCount = this.myUnitConversion.psiToKgCm2(maxPressure) - this.mainFormInstance.AtmosphericValue;
                            }
                            else
                            {
                                minPressureVoltageCount = minPressure;
                                maxPressureVoltageCount = maxPressure;
                            }

                            // The marker check is made on the psi value before conversion, but the
                            // converted value is what gets written. A formatting exception also
                            // leaves the cell blank instead of aborting the refresh.
                            try
                            {
                                if ((minPressure != double.MinValue) && (minPressure != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", minPressureVoltageCount); }
                                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = ""; }
                            }
                            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = ""; }

                            try
                            {
                                if ((maxPressure != double.MinValue) && (maxPressure != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", maxPressureVoltageCount); }
                                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = ""; }
                            }
                            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = ""; }

                            try
                            {
                                if ((minTemperature != double.MinValue) && (minTemperature != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", minTemperatureVoltageCount); }
                                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = ""; }
                            }
                            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = ""; }

                            try
                            {
                                if ((maxTemperature != double.MinValue) && (maxTemperature != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", maxTemperatureVoltageCount); }
                                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = ""; }
                            }
                            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = ""; }
                        }
                    }

                    // Reapplies the row selection captured before the rebuild. If the list has
                    // shrunk so that the index no longer exists, the exception is swallowed and no
                    // row is selected.
                    try { this.jobListDataGrid.Rows[selectedRowIndex].Selected = true; }
                    catch { }

                    // Chooses the singular resource string only for exactly one, for example "1
                    // Job" but "3 Jobs"; the same rule follows for samples.
                    if (this.mainFormInstance.connectedMemoryTool.JobList.Count == 1) { this.setTotalJobsLabelText(System.Convert.ToString(this.mainFormInstance.connectedMemoryTool.JobList.Count) + " " + languageResource.str_Job); }
                    else { this.setTotalJobsLabelText(System.Convert.ToString(this.mainFormInstance.connectedMemoryTool.JobList.Count) + " " + languageResource.str_Jobs); }

                    if (totalSamples == 1) { this.setTotalSamplesLabelText(System.Convert.ToString(totalSamples) + " " + languageResource.str_Sample); }
                    else { this.setTotalSamplesLabelText(System.Convert.ToString(totalSamples) + " " + languageResource.str_Samples); }

                    // The hours label compares the unrounded total with exactly 1, so only a total
                    // of exactly 3600 seconds gets the singular "Hour". A total such as 1.004
                    // hours printed as "1.00" still gets the plural.
                    if (totalHours == 1) { this.setTotalHoursLabelText(System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", System.Math.Round(totalHours, decimalPlaces)) + " " + languageResource.str_Hour); }
                    else { this.setTotalHoursLabelText(System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", System.Math.Round(totalHours, decimalPlaces)) + " " + languageResource.str_Hours); }

                    // Capacity in blocks is chips × sectors × blocks, minus DataStartBlock for
                    // every chip. For example, 2 chips × 16 sectors × 256 blocks = 8192, and with
                    // DataStartBlock 4 that becomes 8192 − 8 = 8184 usable blocks.
                    totalBlocksAvailable = (this.mainFormInstance.connectedMemoryTool.NumberOfChips * this.mainFormInstance.connectedMemoryTool.NumberOfSectors * this.mainFormInstance.connectedMemoryTool.NumberOfBlocks) - (this.mainFormInstance.connectedMemoryTool.NumberOfChips * this.mainFormInstance.connectedMemoryTool.DataStartBlock);
                    if (this.mainFormInstance.connectedMemoryTool.deviceSettings.IsContiguous)
                    {
                        // Contiguous usage is used / available as a percentage with two decimals.
                        // The progress bar gets the same figure rounded to a whole number; for
                        // example 2046 of 8184 gives "25.00%" and 25.
                        this.setMemoryUsageLabelText(System.String.Format("{0:F2}", (((double)totalBlocksUsed / (double)totalBlocksAvailable) * 100)) + "% " + languageResource.str_MemoryUsed);
                        this.setMemoryUsageProgressBarValue(System.Convert.ToInt16(((float)totalBlocksUsed / (float)totalBlocksAvailable) * 100));
                    }
                    else if (this.mainFormInstance.connectedMemoryTool.deviceSettings.IsRedundant)
                    {
                        // In redundant mode the capacity is divided by
                        // MemoryCapacityDivider_Backup before the percentage is taken. For
                        // example, 8184 blocks with a divider of 2 leaves 4092, so 1023 used
                        // blocks gives 25.00%. If the tool is neither contiguous nor redundant,
                        // the usage label and bar keep their previous values.
                        this.setMemoryUsageLabelText(System.String.Format("{0:F2}", ((totalBlocksUsed / ((double)totalBlocksAvailable / (double)this.mainFormInstance.connectedMemoryTool.MemoryCapacityDivider_Backup)) * 100)) + "% " + languageResource.str_MemoryUsed);
                        this.setMemoryUsageProgressBarValue(System.Convert.ToInt16((totalBlocksUsed / ((float)totalBlocksAvailable / (float)this.mainFormInstance.connectedMemoryTool.MemoryCapacityDivider_Backup)) * 100));
                    }
                }
                else
                {
                    // An empty job list still gets explicit zero labels, so the summary never
                    // keeps totals from a previous tool or read.
                    this.setJobListDataGridRowCount(0);
                    this.setTotalJobsLabelText("0 " + languageResource.str_Jobs);
                    this.setTotalSamplesLabelText("0 " + languageResource.str_Samples);
                    this.setTotalHoursLabelText(System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", 0) + " " + languageResource.str_Hours);
                    this.setMemoryUsageLabelText(System.String.Format("{0:F2}", 0) + "% " + languageResource.str_MemoryUsed);
                    this.setMemoryUsageProgressBarValue(0);
                }
            }
        }
        /// <summary>
        /// Rewrites one row, the one at myJob.jobIndex, and selects it. It uses the same
        /// calibration, swap, rounding and unit steps as refreshDownload, but it reads
        /// sampleCounter and duration without checking jobDownloaded. The row must already exist.
        /// The sample and hour totals are then recomputed over the whole JobList, while the job
        /// count and memory usage labels are left unchanged.
        /// </summary>
        public void updateJobListDataGrid(job myJob)
        {
            int totalSamples;
            double totalHours;

            int decimalPlaces = System.Convert.ToInt32(this.mainFormInstance.DecimalPlaces);

            double minPressure = double.MinValue;
            double minTemperature = double.MinValue;
            double maxPressure = double.MaxValue;
            double maxTemperature = double.MaxValue;
            double minPressureVoltageCount = double.MinValue;
            double minTemperatureVoltageCount = double.MinValue;
            double maxPressureVoltageCount = double.MaxValue;
            double maxTemperatureVoltageCount = double.MaxValue;
            double tempPressure = 0;
            double tempTemperature = 0;

            // Selecting the row as soon as its data arrives keeps the grid's selection on the job
            // just updated.
            this.jobListDataGrid.Rows[myJob.jobIndex].Selected = true;
            this.jobListDataGrid.Rows[myJob.jobIndex].Cells[1].Value = myJob.sampleCounter;

            // Unlike refreshDownload, these location and duration writes are each wrapped so that
            // one bad value blanks only its own cell.
            try { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = System.String.Format("{0:F0}", myJob.startChip) + ":" + System.String.Format("{0:F0}", myJob.startSector) + ":" + System.String.Format("{0:F0}", myJob.startBlock); }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = ""; }
            try { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = System.String.Format("{0:F0}", myJob.endChip) + ":" + System.String.Format("{0:F0}", myJob.endSector) + ":" + System.String.Format("{0:F0}", myJob.endBlock); }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = ""; }
            try { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", (myJob.jobDuration_Seconds / 3600d)); }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = ""; }

            switch (this.mainFormInstance.AlgorithmSelectionIndex)
            {
                case 0: //Polynomial
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref tempTemperature); //Find Minimum Pressure
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref tempTemperature); //Find Maximum Pressure
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref tempPressure, ref minTemperature); //Find Minimum Temperature
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref tempPressure, ref maxTemperature); //Find Maximum Temperature
                    break;
                case 1: //Wave
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref tempTemperature); //Find Minimum Pressure
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref tempTemperature); //Find Maximum Pressure
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref tempPressure, ref minTemperature); //Find Minimum Temperature
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_WaveCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref tempPressure, ref maxTemperature); //Find Maximum Temperature
                    break;
                default: //Polynomial
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref tempTemperature); //Find Minimum Pressure
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref tempTemperature); //Find Maximum Pressure
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref tempPressure, ref minTemperature); //Find Minimum Temperature
                    this.mainFormInstance.DeviceCalibrationInfo.calculate_PolyCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref tempPressure, ref maxTemperature); //Find Maximum Temperature
                    break;
            }
            if (maxPressure < minPressure)
            {
                tempPressure = minPressure;
                minPressure = maxPressure;
                maxPressure = tempPressure;
            }
            if (maxTemperature < minTemperature)
            {
                tempTemperature = minTemperature;
                minTemperature = maxTemperature;
                maxTemperature = tempTemperature;
            }
            minPressure = System.Math.Round(minPressure, decimalPlaces);
            maxPressure = System.Math.Round(maxPressure, decimalPlaces);
            minTemperature = System.Math.Round(minTemperature, decimalPlaces);
            maxTemperature = System.Math.Round(maxTemperature, decimalPlaces);

            if (this.mainFormInstance.TemperatureUnitsSelectionIndex == 1) //Convert from Celsius to Fahrenheit
            {
                minTemperatureVoltageCount = this.myUnitConversion.CelsiusToFahrenheit(minTemperature);
                maxTemperatureVoltageCount = this.myUnitConversion.CelsiusToFahrenheit(maxTemperature);
            }
            else if (this.mainFormInstance.TemperatureUnitsSelectionIndex == 2) //Convert from Celsius to Kelvin
            {
                minTemperatureVoltageCount = this.myUnitConversion.CelsiusToKelvin(minTemperature);
                maxTemperatureVoltageCount = this.myUnitConversion.CelsiusToKelvin(maxTemperature);
            }
            else //Use Celsius
            {
                minTemperatureVoltageCount = minTemperature;
                maxTemperatureVoltageCount = maxTemperature;
            }

            if (this.mainFormInstance.PressureUnitsSelectionIndex == 1) //ATM (Atmosphere)
            {
                minPressureVoltageCount = minPressure - this.mainFormInstance.AtmosphericValue;
                maxPressureVoltageCount = maxPressure - this.mainFormInstance.AtmosphericValue;
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 2) //kPa (Kilopascals)
            {
                minPressureVoltageCount = this.myUnitConversion.psiToKpa(minPressure);
                maxPressureVoltageCount = this.myUnitConversion.psiToKpa(maxPressure);
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 3) //gkPa (Gauge Kilopascals)
            {
                minPressureVoltageCount = this.myUnitConversion.psiToKpa(minPressure) - this.mainFormInstance.AtmosphericValue;
                maxPressureVoltageCount = this.myUnitConversion.psiToKpa(maxPressure) - this.mainFormInstance.AtmosphericValue;
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 4) //Bar
            {
                minPressureVoltageCount = this.myUnitConversion.psiToBar(minPressure);
                maxPressureVoltageCount = this.myUnitConversion.psiToBar(maxPressure);
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 5) //gBar (Gauge Bar)
            {
                minPressureVoltageCount = this.myUnitConversion.psiToBar(minPressure) - this.mainFormInstance.AtmosphericValue;
                maxPressureVoltageCount = this.myUnitConversion.psiToBar(maxPressure) - this.mainFormInstance.AtmosphericValue;
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 6) //mPa
            {
                minPressureVoltageCount = this.myUnitConversion.psiToMpa(minPressure);
                maxPressureVoltageCount = this.myUnitConversion.psiToMpa(maxPressure);
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 7) //gmPa (Gauge)
            {
                minPressureVoltageCount = this.myUnitConversion.psiToMpa(minPressure) - this.mainFormInstance.AtmosphericValue;
                maxPressureVoltageCount = this.myUnitConversion.psiToMpa(maxPressure) - this.mainFormInstance.AtmosphericValue;
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 8) //kgcm² (Kilogram per square centimeter)
            {
                minPressureVoltageCount = this.myUnitConversion.psiToKgCm2(minPressure);
                maxPressureVoltageCount = this.myUnitConversion.psiToKgCm2(maxPressure);
            }
            else if (this.mainFormInstance.PressureUnitsSelectionIndex == 9) //kgcm² (Gauge)
            {
                minPressureVoltageCount = this.myUnitConversion.psiToKgCm2(minPressure) - this.mainFormInstance.AtmosphericValue;
                maxPressureVoltageCount = this.myUnitConversion.psiToKgCm2(maxPressure) - this.mainFormInstance.AtmosphericValue;
            }
            else //Use psi
            {
                minPressureVoltageCount = minPressure;
                maxPressureVoltageCount = maxPressure;
            }

            try //Minimum Pressure
            {
                if ((minPressure != double.MinValue) && (minPressure != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", minPressureVoltageCount); }
                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = ""; }
            }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = ""; }

            try //Maximum Pressure
            {
                if ((maxPressure != double.MinValue) && (maxPressure != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", maxPressureVoltageCount); }
                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = ""; }
            }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = ""; }

            try //Minimum Temperature
            {
                if ((minTemperature != double.MinValue) && (minTemperature != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", minTemperatureVoltageCount); }
                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = ""; }
            }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = ""; }

            try //Maximum Temperature
            {
                if ((maxTemperature != double.MinValue) && (maxTemperature != double.MaxValue)) { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", maxTemperatureVoltageCount); }
                else { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = ""; }
            }
            catch { this.jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = ""; }

            // getTotalSamples also rewrites column 1 of every row as it sums, so rows of jobs that
            // are not downloaded are refreshed to their block estimate too.
            totalSamples = this.getTotalSamples();
            totalHours = this.getTotalHours();

            if (totalSamples == 1) { this.setTotalSamplesLabelText(System.Convert.ToString(totalSamples) + " " + languageResource.str_Sample); }
            else { this.setTotalSamplesLabelText(System.Convert.ToString(totalSamples) + " " + languageResource.str_Samples); }

            if (totalHours == 1) { this.setTotalHoursLabelText(System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", System.Math.Round(totalHours, decimalPlaces)) + " " + languageResource.str_Hour); }
            else { this.setTotalHoursLabelText(System.String.Format("{0:F" + this.mainFormInstance.DecimalPlaces + "}", System.Math.Round(totalHours, decimalPlaces)) + " " + languageResource.str_Hours); }
        }
        /// <summary>
        /// Sums the same per-job sample figure that refreshDownload shows: the real count for
        /// downloaded jobs and totalBlocks × TotalSamplesPerBlock for the rest. It also writes that
        /// figure into each row's column 1. The grid must have at least JobList.Count rows, or the
        /// row indexer throws.
        /// </summary>
        private int getTotalSamples()
        {
            int totalSamples = 0;

            for (int jobIndex = 0; jobIndex < this.mainFormInstance.connectedMemoryTool.JobList.Count; jobIndex++)
            {
                job myJob = this.mainFormInstance.connectedMemoryTool.JobList[jobIndex];
                if (myJob.jobDownloaded == true)
                {
                    this.jobListDataGrid.Rows[jobIndex].Cells[1].Value = myJob.sampleCounter;
                    totalSamples += myJob.sampleCounter;
                }
                else
                {
                    this.jobListDataGrid.Rows[jobIndex].Cells[1].Value = myJob.totalBlocks * this.mainFormInstance.connectedMemoryTool.TotalSamplesPerBlock;
                    totalSamples += myJob.totalBlocks * this.mainFormInstance.connectedMemoryTool.TotalSamplesPerBlock;
                }
            }

            return totalSamples;
        }
        /// <summary>
        /// Adds the durations, in hours, of downloaded jobs only. For example, jobs of 1800 and
        /// 5400 seconds give 0.5 + 1.5 = 2.0, and a job not yet downloaded contributes nothing.
        /// </summary>
        private double getTotalHours()
        {
            double totalHours = 0;

            for (int jobIndex = 0; jobIndex < this.mainFormInstance.connectedMemoryTool.JobList.Count; jobIndex++)
            {
                job myJob = this.mainFormInstance.connectedMemoryTool.JobList[jobIndex];
                if (myJob.jobDownloaded == true)
                {
                    totalHours += myJob.jobDuration_Seconds / 3600d;
                }
            }

            return totalHours;
        }
        /// <summary>
        /// The start and end location columns appear only when the main form is in super user mode
        /// and job memory locations are enabled. Their cells are filled either way.
        /// </summary>
        public void setSuperUserMode()
        {
            if (this.mainFormInstance.SuperUser == true && this.mainFormInstance.ShowJobMemoryLocation == true)
            {
                this.startLocationColumn.Visible = true;
                this.endLocationColumn.Visible = true;
            }
            else
            {
                this.startLocationColumn.Visible = false;
                this.endLocationColumn.Visible = false;
            }
        }

        /// <summary>
        /// Each getter and setter below follows one pattern. Off the UI thread, InvokeRequired is
        /// true, and the method re-calls itself through the control's synchronous Invoke, then
        /// returns. On the UI thread it reads or writes the property directly. The cast unboxes the
        /// object that Invoke returns.
        /// </summary>
        private int getJobListDataGridRowCount()
        {
            if (this.jobListDataGrid.InvokeRequired)
            {
                return (int)this.jobListDataGrid.Invoke(new Func<int>(this.getJobListDataGridRowCount));
            }
            else
            {
                return (int)this.jobListDataGrid.RowCount;
            }
        }
        /// <summary>
        /// Setting RowCount to 0 removes all rows. Raising it appends new rows with empty cells,
        /// which refreshDownload relies on when it resets to 0 before setting the job count.
        /// </summary>
        private void setJobListDataGridRowCount(int value)
        {
            if (this.jobListDataGrid.InvokeRequired)
            {
                this.jobListDataGrid.Invoke(new Action<int>(this.setJobListDataGridRowCount), value);
            }
            else
            {
                this.jobListDataGrid.RowCount = value;
            }
        }
        private void setMemoryUsageLabelText(String text)
        {
            if (this.memoryUsageLbl.InvokeRequired)
            {
                this.memoryUsageLbl.Invoke(new Action<String>(this.setMemoryUsageLabelText), text);
            }
            else
            {
                this.memoryUsageLbl.Text = text;
            }
        }
        /// <summary>
        /// Clamps into the bar's range rather than letting ProgressBar.Value throw. For example,
        /// 104 shows as Maximum (100 by default), and -3 shows as Minimum (0).
        /// </summary>
        private void setMemoryUsageProgressBarValue(int value)
        {
            if (this.memoryUsageProgressBar.InvokeRequired)
            {
                this.memoryUsageProgressBar.Invoke(new Action<int>(this.setMemoryUsageProgressBarValue), value);
            }
            else
            {
                if (value < this.memoryUsageProgressBar.Minimum) { this.memoryUsageProgressBar.Value = this.memoryUsageProgressBar.Minimum; }
                else if (value > this.memoryUsageProgressBar.Maximum) { this.memoryUsageProgressBar.Value = this.memoryUsageProgressBar.Maximum; }
                else { this.memoryUsageProgressBar.Value = value; }
            }
        }
        private void setTotalJobsLabelText(String text)
        {
            if (this.totalJobsLbl.InvokeRequired)
            {
                this.totalJobsLbl.Invoke(new Action<String>(this.setTotalJobsLabelText), text);
            }
            else
            {
                this.totalJobsLbl.Text = text;
            }
        }
        private void setTotalHoursLabelText(String text)
        {
            if (this.totalHoursLbl.InvokeRequired)
            {
                this.totalHoursLbl.Invoke(new Action<String>(this.setTotalHoursLabelText), text);
            }
            else
            {
                this.totalHoursLbl.Text = text;
            }
        }
        private void setTotalSamplesLabelText(String text)
        {
            if (this.totalSamplesLbl.InvokeRequired)
            {
                this.totalSamplesLbl.Invoke(new Action<String>(this.setTotalSamplesLabelText), text);
            }
            else
            {
                this.totalSamplesLbl.Text = text;
            }
        }
        private int getJobListDataGridColumnCount()
        {
            if (this.jobListDataGrid.InvokeRequired)
            {
                return (int)this.jobListDataGrid.Invoke(new Func<int>(this.getJobListDataGridColumnCount));
            }
            else
            {
                return (int)this.jobListDataGrid.ColumnCount;
            }
        }
        /// <summary>
        /// Marshalled like the other setters. Changing ColumnCount adds or removes columns at the
        /// end, which would shift the 0 to 8 cell layout the rest of the form assumes.
        /// </summary>
        private void setJobListDataGridColumnCount(int value)
        {
            if (this.jobListDataGrid.InvokeRequired)
            {
                this.jobListDataGrid.Invoke(new Action<int>(this.setJobListDataGridColumnCount), value);
            }
            else
            {
                this.jobListDataGrid.ColumnCount = value;
            }
        }

        private bool getDeleteAllJobsButtonEnabledState()
        {
            if (this.deleteAllJobsBtn.InvokeRequired)
            {
                return (bool)this.deleteAllJobsBtn.Invoke(new Func<bool>(this.getDeleteAllJobsButtonEnabledState));
            }
            else
            {
                return (bool)this.deleteAllJobsBtn.Enabled;
            }
        }
        /// <summary>
        /// Enabling or disabling also swaps the background image, so the button's look always
        /// matches its Enabled state. The hover handlers check that same state.
        /// </summary>
        private void setDeleteAllJobsButtonEnabledState(bool enabled)
        {
            if (this.deleteAllJobsBtn.InvokeRequired)
            {
                this.deleteAllJobsBtn.Invoke(new Action<bool>(this.setDeleteAllJobsButtonEnabledState), enabled);
            }
            else
            {
                this.deleteAllJobsBtn.Enabled = enabled;
                if (enabled) { this.deleteAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
                else { this.deleteAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            }
        }
        private void setDeleteAllJobsButtonVisibleState(bool visible)
        {
            if (this.deleteAllJobsBtn.InvokeRequired)
            {
                this.deleteAllJobsBtn.Invoke(new Action<bool>(this.setDeleteAllJobsButtonVisibleState), visible);
            }
            else
            {
                this.deleteAllJobsBtn.Visible = visible;
            }
        }

        private bool getDownloadAllJobsButtonEnabledState()
        {
            if (this.downloadAllJobsBtn.InvokeRequired)
            {
                return (bool)this.downloadAllJobsBtn.Invoke(new Func<bool>(this.getDownloadAllJobsButtonEnabledState));
            }
            else
            {
                return (bool)this.downloadAllJobsBtn.Enabled;
            }
        }
        /// <summary>
        /// Same pairing of Enabled and image as the other button setters. disableControls and
        /// enableControls go through this method, never through Enabled directly.
        /// </summary>
        private void setDownloadAllJobsButtonEnabledState(bool enabled)
        {
            if (this.downloadAllJobsBtn.InvokeRequired)
            {
                this.downloadAllJobsBtn.Invoke(new Action<bool>(this.setDownloadAllJobsButtonEnabledState), enabled);
            }
            else
            {
                this.downloadAllJobsBtn.Enabled = enabled;
                if (enabled) { this.downloadAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
                else { this.downloadAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            }
        }
        private void setDownloadAllJobsButtonVisibleState(bool visible)
        {
            if (this.downloadAllJobsBtn.InvokeRequired)
            {
                this.downloadAllJobsBtn.Invoke(new Action<bool>(this.setDownloadAllJobsButtonVisibleState), visible);
            }
            else
            {
                this.downloadAllJobsBtn.Visible = visible;
            }
        }

        private bool getPreviewGraphButtonEnabledState()
        {
            if (this.previewGraphBtn.InvokeRequired)
            {
                return (bool)this.previewGraphBtn.Invoke(new Func<bool>(this.getPreviewGraphButtonEnabledState));
            }
            else
            {
                return (bool)this.previewGraphBtn.Enabled;
            }
        }
        private void setPreviewGraphButtonEnabledState(bool enabled)
        {
            if (this.previewGraphBtn.InvokeRequired)
            {
                this.previewGraphBtn.Invoke(new Action<bool>(this.setPreviewGraphButtonEnabledState), enabled);
            }
            else
            {
                this.previewGraphBtn.Enabled = enabled;
                if (enabled) { this.previewGraphBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
                else { this.previewGraphBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            }
        }
        private void setPreviewGraphButtonVisibleState(bool visible)
        {
            if (this.previewGraphBtn.InvokeRequired)
            {
                this.previewGraphBtn.Invoke(new Action<bool>(this.setPreviewGraphButtonVisibleState), visible);
            }
            else
            {
                this.previewGraphBtn.Visible = visible;
            }
        }

        private bool getOpenRawFileButtonEnabledState()
        {
            if (this.openRawFileBtn.InvokeRequired)
            {
                return (bool)this.openRawFileBtn.Invoke(new Func<bool>(this.getOpenRawFileButtonEnabledState));
            }
            else
            {
                return (bool)this.openRawFileBtn.Enabled;
            }
        }
        private void setOpenRawFileButtonEnabledState(bool enabled)
        {
            if (this.openRawFileBtn.InvokeRequired)
            {
                this.openRawFileBtn.Invoke(new Action<bool>(this.setOpenRawFileButtonEnabledState), enabled);
            }
            else
            {
                this.openRawFileBtn.Enabled = enabled;
                if (enabled) { this.openRawFileBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
                else { this.openRawFileBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            }
        }
        private void setOpenRawFileButtonVisibleState(bool visible)
        {
            if (this.openRawFileBtn.InvokeRequired)
            {
                this.openRawFileBtn.Invoke(new Action<bool>(this.setOpenRawFileButtonVisibleState), visible);
            }
            else
            {
                this.openRawFileBtn.Visible = visible;
            }
        }

        private bool getOpenRealFileButtonEnabledState()
        {
            if (this.openRealFileBtn.InvokeRequired)
            {
                return (bool)this.openRealFileBtn.Invoke(new Func<bool>(this.getOpenRealFileButtonEnabledState));
            }
            else
            {
                return (bool)this.openRealFileBtn.Enabled;
            }
        }
        private void setOpenRealFileButtonEnabledState(bool enabled)
        {
            if (this.openRealFileBtn.InvokeRequired)
            {
                this.openRealFileBtn.Invoke(new Action<bool>(this.setOpenRealFileButtonEnabledState), enabled);
            }
            else
            {
                this.openRealFileBtn.Enabled = enabled;
                if (enabled) { this.openRealFileBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
                else { this.openRealFileBtn.BackgroundImage = this.mainFormInstance.ButtonImageDisabled; }
            }
        }
        private void setOpenRealFileButtonVisibleState(bool visible)
        {
            if (this.openRealFileBtn.InvokeRequired)
            {
                this.openRealFileBtn.Invoke(new Action<bool>(this.setOpenRealFileButtonVisibleState), visible);
            }
            else
            {
                this.openRealFileBtn.Visible = visible;
            }
        }

        /// <summary>
        /// The combo has no themed image, so only Enabled changes here.
        /// </summary>
        private void setChipSelectComboBoxEnabledState(bool enabled)
        {
            if (this.chipSelectComboBox.InvokeRequired)
            {
                this.chipSelectComboBox.Invoke(new Action<bool>(this.setChipSelectComboBoxEnabledState), enabled);
            }
            else
            {
                this.chipSelectComboBox.Enabled = enabled;
            }
        }
        private void setChipSelectComboBoxVisibleState(bool visible)
        {
            if (this.chipSelectComboBox.InvokeRequired)
            {
                this.chipSelectComboBox.Invoke(new Action<bool>(this.setChipSelectComboBoxVisibleState), visible);
            }
            else
            {
                this.chipSelectComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// Saving first writes the current bounds before the form goes away. The main form is then
        /// told to drop its reference. Closing is never cancelled here.
        /// </summary>
        private void downloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.saveSettings();
            this.mainFormInstance.closeDownloadForm();
        }

        /// <summary>
        /// Runs only outside quick connect, with delete permission, and after the user confirms.
        /// While the tool works, the form's close box is hidden and the main form's controls are
        /// disabled. On success, both forms are refreshed from the now empty tool. On failure, the
        /// error goes to the status strip and a message box. The controls are restored on either
        /// path.
        /// </summary>
        private void deleteAllJobsBtn_Click(object sender, EventArgs e)
        {
            if (this.mainFormInstance.EnableQuickConnect == false)
            {
                if (this.mainFormInstance.EnableDeleteJobs == true)
                {
                    if (this.showMessageBox_PromptResponse(languageResource.str_DeleteAllJobsOnTool, messageBoxMessageIndex.showQuestion))
                    {
                        this.ControlBox = false;
                        this.mainFormInstance.disableCommunicationControls();
                        this.mainFormInstance.disableControls();

                        // The result of deleteAllJobs alone decides between the success refresh
                        // and the error report.
                        if (this.mainFormInstance.connectedMemoryTool.deleteAllJobs(this.mainFormInstance.GlobalComPortNumber))
                        {
                            this.mainFormInstance.updateMain();
                            this.mainFormInstance.updateDownload();
                            this.showMessageBox(languageResource.str_DeleteAllJobsComplete, messageBoxIcons.Correct);
                        }
                        else
                        {
                            this.mainFormInstance.setToolStripStatusLabel(languageResource.str_ErrorDeleteAllJobs);
                            this.showMessageBox(languageResource.str_ErrorDeleteAllJobs, messageBoxIcons.Error);
                        }

                        this.ControlBox = true;
                        this.mainFormInstance.resetMainProgressBar();
                        this.mainFormInstance.enableCommunicationControls();
                        this.mainFormInstance.enableControls();
                    }
                }
            }
        }
        /// <summary>
        /// Hands the work to the main form's downloadAllJobs. The close box and controls stay
        /// disabled until that call returns, so the form cannot be closed in the middle of it.
        /// </summary>
        private void downloadAllJobsBtn_Click(object sender, EventArgs e)
        {
            if (this.mainFormInstance.EnableQuickConnect == false)
            {
                this.ControlBox = false;
                this.mainFormInstance.disableCommunicationControls();
                this.mainFormInstance.disableControls();

                this.mainFormInstance.downloadAllJobs();

                this.ControlBox = true;
                this.mainFormInstance.resetMainProgressBar();
                this.mainFormInstance.enableCommunicationControls();
                this.mainFormInstance.enableControls();
            }
        }
        /// <summary>
        /// Double-clicking any cell downloads that row's job through the main form, using the row
        /// index as the job position. It is blocked in quick connect mode and while this form's
        /// controlsDisabled flag is set.
        /// </summary>
        private void jobListDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.mainFormInstance.EnableQuickConnect == false)
            {
                if (this.controlsDisabled == false)
                {
                    this.ControlBox = false;
                    this.mainFormInstance.disableCommunicationControls();
                    this.mainFormInstance.disableControls();

                    this.mainFormInstance.downloadSingleJob(e.RowIndex);

                    this.ControlBox = true;
                    this.mainFormInstance.resetMainProgressBar();
                    this.mainFormInstance.enableCommunicationControls();
                    this.mainFormInstance.enableControls();
                }
            }
        }

        /// <summary>
        /// Reached only from a user choice, not from refreshDownload setting SelectedIndex. That
        /// keeps a refresh from starting another read.
        /// </summary>
        private void chipSelectComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.readJobsListClick();
        }

        /// <summary>
        /// Stores the chip set of the chosen item on the tool before reading, so later refreshes
        /// select that set's first item.
        /// </summary>
        private void readJobsListClick()
        {
            // The controls are disabled before the tool is touched, so no other request can start
            // while the chip set is being read.
            this.ControlBox = false;
            this.mainFormInstance.disableControls();
            this.mainFormInstance.disableCommunicationControls();

            this.mainFormInstance.connectedMemoryTool.ChipSelectIndex = this.getChipSetIndex(this.chipSelectComboBox.SelectedIndex);

            // The combo position is mapped to the chip set holding the chosen chip, since the
            // combo holds one item per chip, in ChipSetList order. A failed read still falls
            // through to refreshDownload, so the grid shows whatever JobList holds afterwards.
            if (!this.mainFormInstance.connectedMemoryTool.readMemoryChipJobList(this.mainFormInstance.GlobalComPortNumber, this.mainFormInstance.connectedMemoryTool.ChipSetList[this.mainFormInstance.connectedMemoryTool.ChipSelectIndex])) { this.showMessageBox(languageResource.str_ErrorReadingJobs, messageBoxIcons.Error); }

            // refreshDownload rebuilds the combo and selects the first item of the stored set.
            // Choosing "Primary: 1" in a two-chip primary set therefore shows "Primary: 0" after
            // the read.
            this.refreshDownload();

            this.ControlBox = true;
            this.mainFormInstance.resetMainProgressBar();
            this.mainFormInstance.enableCommunicationControls();
            this.mainFormInstance.enableControls();
        }

        /// <summary>
        /// Maps a flat combo position to the index of the set that contains it by subtracting set
        /// sizes. With set sizes 2, 2 and 1, position 3 passes set 0 (3 − 2 = 1) and stops at set
        /// 1. The result never exceeds Count − 1. A position of -1, or an empty ChipSetList, gives
        /// 0.
        /// </summary>
        private int getChipSetIndex(int comboIndex)
        {
            int setIndex = 0;
            while ((setIndex < this.mainFormInstance.connectedMemoryTool.ChipSetList.Count - 1) && (comboIndex >= this.mainFormInstance.connectedMemoryTool.ChipSetList[setIndex].Count))
            {
                comboIndex -= this.mainFormInstance.connectedMemoryTool.ChipSetList[setIndex].Count;
                setIndex++;
            }
            return setIndex;
        }

        /// <summary>
        /// Opens the graph form only for a downloaded job, and warns for one that is not
        /// downloaded. An ArgumentOutOfRangeException from either index, such as when no row is
        /// selected, is swallowed, so the click simply does nothing.
        /// </summary>
        private void showGraphBtn_Click(object sender, EventArgs e)
        {
            if (this.mainFormInstance.connectedMemoryTool.JobList.Count > 0)
            {
                try
                {
                    job myJob = this.mainFormInstance.connectedMemoryTool.JobList[this.jobListDataGrid.SelectedRows[0].Index];
                    if (myJob.jobDownloaded == true) { this.mainFormInstance.displayJobGraphForm(myJob); }
                    else { this.showMessageBox(languageResource.str_downloadGraphMessage, messageBoxIcons.Warning); }
                }
                catch (ArgumentOutOfRangeException) { }
            }
        }
        /// <summary>
        /// Requires raw data to be enabled, at least one job, a selected row and a downloaded job
        /// whose raw values file exists. The quoted path is passed to explorer.exe, which opens the
        /// file with its associated program. The button is disabled and the shared flag held during
        /// the two-second wait. Afterwards the button is re-enabled and the flag cleared, whatever
        /// the outcome.
        /// </summary>
        private void openRawFileBtn_Click(object sender, EventArgs e)
        {
            if (this.openFileSemophore == false)
            {
                this.setOpenRawFileButtonEnabledState(false);
                openFileSemophore = true;
                if (this.mainFormInstance.EnableRawData == true)
                {
                    if ((this.mainFormInstance.connectedMemoryTool.JobList.Count > 0) && (this.jobListDataGrid.SelectedRows.Count > 0))
                    {
                        job myJob = this.mainFormInstance.connectedMemoryTool.JobList[this.jobListDataGrid.SelectedRows[0].Index];
                        if (myJob.jobDownloaded == true)
                        {
                            if (File.Exists(myJob.rawValuesFileName))
                            {
                                // Quoting the path keeps file names that contain spaces as a
                                // single argument.
                                Process.Start("explorer.exe", "\"" + myJob.rawValuesFileName + "\"");
                                this.myCommonUtils.timeOutSeconds(2);
                            }
                            else { this.showMessageBox(languageResource.str_RawCountsNotDownloaded, messageBoxIcons.Warning); }
                        }
                        else { this.showMessageBox(languageResource.str_openRecFileMessage, messageBoxIcons.Warning); }
                    }
                }
                this.setOpenRawFileButtonEnabledState(true);
                openFileSemophore = false;
            }
        }
        /// <summary>
        /// Same flow as the raw-file handler, but it has no raw-data permission check and opens
        /// realValuesFileName. Both handlers share openFileSemophore, so either one blocks the
        /// other until it finishes.
        /// </summary>
        private void openRealFileBtn_Click(object sender, EventArgs e)
        {
            if (this.openFileSemophore == false)
            {
                this.setOpenRealFileButtonEnabledState(false);
                openFileSemophore = true;
                if ((this.mainFormInstance.connectedMemoryTool.JobList.Count > 0) && (this.jobListDataGrid.SelectedRows.Count > 0))
                {
                    job myJob = this.mainFormInstance.connectedMemoryTool.JobList[this.jobListDataGrid.SelectedRows[0].Index];
                    if (myJob.jobDownloaded == true)
                    {
                        if (File.Exists(myJob.realValuesFileName))
                        {
                            Process.Start("explorer.exe", "\"" + myJob.realValuesFileName + "\"");
                            this.myCommonUtils.timeOutSeconds(2);
                        }
                        else { this.showMessageBox(languageResource.str_RealCountsNotDownloaded, messageBoxIcons.Warning); }
                    }
                    else { this.showMessageBox(languageResource.str_openRecFileMessage, messageBoxIcons.Warning); }
                }
                this.setOpenRealFileButtonEnabledState(true);
                openFileSemophore = false;
            }
        }

        /// <summary>
        /// The hover handlers swap to the mouse-over image, and back to the normal one on leave,
        /// only while the button is enabled. This leaves the disabled image alone.
        /// </summary>
        private void downloadAllJobsBtn_MouseEnter(object sender, EventArgs e)
        {
            if (this.getDownloadAllJobsButtonEnabledState()) { this.downloadAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImageMouseOver; }
        }
        private void downloadAllJobsBtn_MouseLeave(object sender, EventArgs e)
        {
            if (this.getDownloadAllJobsButtonEnabledState()) { this.downloadAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
        }
        /// <summary>
        /// Same hover rule for the preview button.
        /// </summary>
        private void previewGraphBtn_MouseEnter(object sender, EventArgs e)
        {
            if (this.getPreviewGraphButtonEnabledState()) { this.previewGraphBtn.BackgroundImage = this.mainFormInstance.ButtonImageMouseOver; }
        }
        private void previewGraphBtn_MouseLeave(object sender, EventArgs e)
        {
            if (this.getPreviewGraphButtonEnabledState()) { this.previewGraphBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
        }
        /// <summary>
        /// Same hover rule for the raw-file button. When setUserLevelControls hides the button, it
        /// gets no mouse events.
        /// </summary>
        private void openRawFileBtn_MouseEnter(object sender, EventArgs e)
        {
            if (this.getOpenRawFileButtonEnabledState()) { this.openRawFileBtn.BackgroundImage = this.mainFormInstance.ButtonImageMouseOver; }
        }
        private void openRawFileBtn_MouseLeave(object sender, EventArgs e)
        {
            if (this.getOpenRawFileButtonEnabledState()) { this.openRawFileBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
        }
        /// <summary>
        /// Same hover rule for the real-file button.
        /// </summary>
        private void openRealFileBtn_MouseEnter(object sender, EventArgs e)
        {
            if (this.getOpenRealFileButtonEnabledState()) { this.openRealFileBtn.BackgroundImage = this.mainFormInstance.ButtonImageMouseOver; }
        }
        private void openRealFileBtn_MouseLeave(object sender, EventArgs e)
        {
            if (this.getOpenRealFileButtonEnabledState()) { this.openRealFileBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
        }
        /// <summary>
        /// Same hover rule for the delete button. When delete permission is off, the button is
        /// hidden and gets no mouse events.
        /// </summary>
        private void deleteAllJobsBtn_MouseEnter(object sender, EventArgs e)
        {
            if (this.getDeleteAllJobsButtonEnabledState()) { this.deleteAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImageMouseOver; }
        }
        private void deleteAllJobsBtn_MouseLeave(object sender, EventArgs e)
        {
            if (this.getDeleteAllJobsButtonEnabledState()) { this.deleteAllJobsBtn.BackgroundImage = this.mainFormInstance.ButtonImage; }
        }
    }
}
