/*
 * Shows the connected memory tool's recording program as an editable grid of steps, together with
 * its job details, auto start thresholds and memory and sampling modes, and writes an edited
 * program back to the tool. refreshProgram loads the main form's
 * connectedMemoryTool.deviceSettings into the grid and controls. While the user edits,
 * checkProgramInput and calculateProgramSummary validate rows and update the hour and sample
 * totals. gatherProgramSteps and gatherProgramDetails turn the form back into a fresh
 * deviceSettings object, which is then written, exported or printed. Pressure and temperature are
 * kept on the device in psi absolute and Celsius and are converted to and from the units selected
 * on the main form. Most control changes go through get/set helpers that marshal onto the UI
 * thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Timers;
using System.Linq;

namespace Gateway
{
    /// <summary>
    /// Program Form
    /// </summary>
    public class programForm : Form
    {
        ///
        /// Properties -------------------------------------------------------------------------------
        ///

        private const int programStepColumnIndex = 0;

        /// <summary>
        /// Column positions in programStepsDataGrid, in the same order as the six columns that
        /// InitializeComponent adds: step, sample rate, exit type, exit value, units and total
        /// samples. Cells are reached by these indexes rather than by column name.
        /// initializeProgramGrid and the CellValueChanged handler also use the literal indexes 0
        /// and 2, so if columns are moved those places must change as well.
        /// </summary>
        private const int samplingRateColumnIndex = 1;

        /// <summary>
        /// The exit type column is a combo box. Its items are the keys of the tool's
        /// TriggerTypesDictionary, and the position of an item is used throughout as the trigger
        /// type number. Item 0 is the one that is treated as a time (duration) step.
        /// </summary>
        private const int exitTypeColumnIndex = 2;

        /// <summary>
        /// For time steps the exit value cell holds hours, truncated to two decimals, while the
        /// device stores seconds. For any other exit type it holds the raw threshold with no
        /// conversion.
        /// </summary>
        private const int exitThresholdColumnIndex = 3;

        /// <summary>
        /// Read-only column. It is filled from getTriggerTypeUnits each time a row's exit type is
        /// set or changed.
        /// </summary>
        private const int exitTypeUnitsColumnIndex = 4;

        /// <summary>
        /// Total samples are filled in only for time steps and are left blank for every other type.
        /// insertProgramRow reads a blank value in the last row as meaning that the row is free.
        /// </summary>
        private const int totalSamplesColumnIndex = 5;

        ///
        /// Private Variables ------------------------------------------------------------------------
        ///

        private System.ComponentModel.IContainer components = null;

        private GroupBox programDetailsGroupBox;

        private Button insertProgramStepBtn;
        private Button deleteProgramStepBtn;

        private CheckBox sroModeCheckBox;

        private GroupBox jobDetailsGroupBox;
        private Label ticketNumberLbl;
        private Label jobNumberLbl;
        private Label batterySerialLbl;

        private Label totalSamplesLbl;
        private Label totalHoursLbl;

        private Panel summaryNumberPanel;

        /// <summary>
        /// The owning main form. It provides the connected tool whose deviceSettings this form
        /// reads and writes. It also supplies theme colours, button images and fonts, the unit
        /// selections and atmospheric value, the shared file and print dialogs, and the permission
        /// and connection flags that decide which controls are enabled.
        /// </summary>
        private mainForm mainFormInstance;



        private GroupBox memoryModeGroupBox;
        private RadioButton redundantRadioButton;
        private RadioButton contiguousRadioButton;

        private CheckBox projectedStartDateCheckbox;
        private DateTimePicker dateTimePickerTime;
        private DateTimePicker dateTimePickerDate;
        private TextBox ticketNumberTextbox;
        private TextBox jobNumberTextbox;
        private TextBox batterySerialTextbox;

        private Button exportProgramBtn;
        private Button importProgramBtn;
        private Button saveProgramBtn;

        private Button readProgramBtn;
        
        private Label samplesRemainingLbl;
        private CheckBox fastSamplingModeCheckBox;
        private Button printProgramBtn;
        /// <summary>
        /// Text to be printed. sendProgramToPrinter builds it, and printDocument_PrintPage consumes
        /// it page by page, so it is empty once a print job has finished.
        /// </summary>
        private string stringToPrint;
        private PrintDocument printDocument;
        private GroupBox extendedModesGroupBox;
        private GroupBox controlButtonsGroupBox;
        private GroupBox thresholdGroupBox;
        private Label autoStartPressureThresholdLbl;
        private NumericUpDown autoStartPressureThresholdEdit;
        private NumericUpDown autoStartTemperatureThresholdEdit;
        private Label autoStartTemperatureThresholdLbl;
        private CheckBox enabledAutoStartCheckBox;
        /// <summary>
        /// Converts between the device's native psi and Celsius values and the display units chosen
        /// on the main form, in both directions.
        /// </summary>
        private unitConversion myUnitConversion;
        private Label autoStartSampleRateLbl;
        private NumericUpDown preAutoStartSampleRateEdit;
        /// <summary>
        /// The grid's current text editing control. A key filter is attached to it so that only
        /// numeric input reaches the sample rate and exit value cells.
        /// </summary>
        private TextBox dataGridtextEdit;
        private DataGridView programStepsDataGrid;
        private Button editProgramStepBtn;
        private ToolTip insertProgramStepToolTip;
        private ToolTip deleteProgramStepToolTip;
        private ToolTip editProgramStepToolTip;
        private DataGridViewTextBoxColumn intervalNumberColumn;
        private DataGridViewTextBoxColumn sampleRateColumn;
        private DataGridViewComboBoxColumn triggerTypeColumn;
        private DataGridViewTextBoxColumn exitValueColumn;
        private DataGridViewTextBoxColumn unitsColumn;
        private DataGridViewTextBoxColumn totalSamplesColumn;
        /// <summary>
        /// Stays false until the constructor has finished. programStepsDataGrid_CellValueChanged
        /// ignores every change made while the form is being filled during construction.
        /// </summary>
        private bool formLoaded = false;
        /// <summary>
        /// Records which memory mode was last applied. The radio button click handlers compare
        /// against these flags so that they recalculate only when the mode actually changes.
        /// refreshProgram resets both flags from the device settings.
        /// </summary>
        private bool contiguousRadioButtonSelected = true;
        private bool redundantRadioButtonSelected = true;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the three tooltips, which InitializeComponent creates with the
            // container. Disposing the container releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(programForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.programDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.editProgramStepBtn = new System.Windows.Forms.Button();
            this.summaryNumberPanel = new System.Windows.Forms.Panel();
            this.samplesRemainingLbl = new System.Windows.Forms.Label();
            this.totalHoursLbl = new System.Windows.Forms.Label();
            this.totalSamplesLbl = new System.Windows.Forms.Label();
            this.deleteProgramStepBtn = new System.Windows.Forms.Button();
            this.insertProgramStepBtn = new System.Windows.Forms.Button();
            this.programStepsDataGrid = new System.Windows.Forms.DataGridView();
            this.intervalNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sampleRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.triggerTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.exitValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalSamplesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thresholdGroupBox = new System.Windows.Forms.GroupBox();
            this.autoStartPressureThresholdLbl = new System.Windows.Forms.Label();
            this.autoStartPressureThresholdEdit = new System.Windows.Forms.NumericUpDown();
            this.autoStartTemperatureThresholdEdit = new System.Windows.Forms.NumericUpDown();
            this.autoStartTemperatureThresholdLbl = new System.Windows.Forms.Label();
            this.enabledAutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartSampleRateLbl = new System.Windows.Forms.Label();
            this.preAutoStartSampleRateEdit = new System.Windows.Forms.NumericUpDown();
            this.memoryModeGroupBox = new System.Windows.Forms.GroupBox();
            this.redundantRadioButton = new System.Windows.Forms.RadioButton();
            this.contiguousRadioButton = new System.Windows.Forms.RadioButton();
            this.sroModeCheckBox = new System.Windows.Forms.CheckBox();
            this.jobDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.projectedStartDateCheckbox = new System.Windows.Forms.CheckBox();
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.ticketNumberTextbox = new System.Windows.Forms.TextBox();
            this.ticketNumberLbl = new System.Windows.Forms.Label();
            this.jobNumberTextbox = new System.Windows.Forms.TextBox();
            this.jobNumberLbl = new System.Windows.Forms.Label();
            this.batterySerialTextbox = new System.Windows.Forms.TextBox();
            this.batterySerialLbl = new System.Windows.Forms.Label();
            this.exportProgramBtn = new System.Windows.Forms.Button();
            this.importProgramBtn = new System.Windows.Forms.Button();
            this.saveProgramBtn = new System.Windows.Forms.Button();
            this.readProgramBtn = new System.Windows.Forms.Button();
            this.fastSamplingModeCheckBox = new System.Windows.Forms.CheckBox();
            this.printProgramBtn = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.extendedModesGroupBox = new System.Windows.Forms.GroupBox();
            this.controlButtonsGroupBox = new System.Windows.Forms.GroupBox();
            this.insertProgramStepToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deleteProgramStepToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.editProgramStepToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.programDetailsGroupBox.SuspendLayout();
            this.summaryNumberPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programStepsDataGrid)).BeginInit();
            this.thresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartPressureThresholdEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartTemperatureThresholdEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preAutoStartSampleRateEdit)).BeginInit();
            this.memoryModeGroupBox.SuspendLayout();
            this.jobDetailsGroupBox.SuspendLayout();
            this.extendedModesGroupBox.SuspendLayout();
            this.controlButtonsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // programDetailsGroupBox
            // 
            this.programDetailsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.programDetailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.programDetailsGroupBox.Controls.Add(this.editProgramStepBtn);
            this.programDetailsGroupBox.Controls.Add(this.summaryNumberPanel);
            this.programDetailsGroupBox.Controls.Add(this.deleteProgramStepBtn);
            this.programDetailsGroupBox.Controls.Add(this.insertProgramStepBtn);
            this.programDetailsGroupBox.Controls.Add(this.programStepsDataGrid);
            this.programDetailsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programDetailsGroupBox.ForeColor = System.Drawing.Color.White;
            this.programDetailsGroupBox.Location = new System.Drawing.Point(14, 78);
            this.programDetailsGroupBox.Name = "programDetailsGroupBox";
            this.programDetailsGroupBox.Size = new System.Drawing.Size(497, 220);
            this.programDetailsGroupBox.TabIndex = 3;
            this.programDetailsGroupBox.TabStop = false;
            this.programDetailsGroupBox.Text = "Program Details";
            // 
            // editProgramStepBtn
            // 
            this.editProgramStepBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editProgramStepBtn.BackColor = System.Drawing.Color.Transparent;
            this.editProgramStepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.editProgramStepBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.editProgramStepBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editProgramStepBtn.ForeColor = System.Drawing.Color.Black;
            this.editProgramStepBtn.Location = new System.Drawing.Point(52, 146);
            this.editProgramStepBtn.Name = "editProgramStepBtn";
            this.editProgramStepBtn.Size = new System.Drawing.Size(36, 36);
            this.editProgramStepBtn.TabIndex = 143;
            this.editProgramStepBtn.UseVisualStyleBackColor = false;
            this.editProgramStepBtn.Visible = false;
            this.editProgramStepBtn.Click += new System.EventHandler(this.editProgramStepBtn_Click);
            this.editProgramStepBtn.MouseEnter += new System.EventHandler(this.editProgramStepBtn_MouseEnter);
            this.editProgramStepBtn.MouseLeave += new System.EventHandler(this.editProgramStepBtn_MouseLeave);
            // 
            // summaryNumberPanel
            // 
            this.summaryNumberPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryNumberPanel.BackColor = System.Drawing.Color.Black;
            this.summaryNumberPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("summaryNumberPanel.BackgroundImage")));
            this.summaryNumberPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.summaryNumberPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.summaryNumberPanel.Controls.Add(this.samplesRemainingLbl);
            this.summaryNumberPanel.Controls.Add(this.totalHoursLbl);
            this.summaryNumberPanel.Controls.Add(this.totalSamplesLbl);
            this.summaryNumberPanel.Location = new System.Drawing.Point(94, 150);
            this.summaryNumberPanel.Name = "summaryNumberPanel";
            this.summaryNumberPanel.Size = new System.Drawing.Size(393, 60);
            this.summaryNumberPanel.TabIndex = 142;
            // 
            // samplesRemainingLbl
            // 
            this.samplesRemainingLbl.AutoSize = true;
            this.samplesRemainingLbl.BackColor = System.Drawing.Color.Transparent;
            this.samplesRemainingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.samplesRemainingLbl.ForeColor = System.Drawing.Color.Yellow;
            this.samplesRemainingLbl.Location = new System.Drawing.Point(1, 37);
            this.samplesRemainingLbl.Name = "samplesRemainingLbl";
            this.samplesRemainingLbl.Size = new System.Drawing.Size(117, 13);
            this.samplesRemainingLbl.TabIndex = 142;
            this.samplesRemainingLbl.Text = "Samples Remaining";
            // 
            // totalHoursLbl
            // 
            this.totalHoursLbl.AutoSize = true;
            this.totalHoursLbl.BackColor = System.Drawing.Color.Transparent;
            this.totalHoursLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalHoursLbl.ForeColor = System.Drawing.Color.Yellow;
            this.totalHoursLbl.Location = new System.Drawing.Point(1, 3);
            this.totalHoursLbl.Name = "totalHoursLbl";
            this.totalHoursLbl.Size = new System.Drawing.Size(40, 13);
            this.totalHoursLbl.TabIndex = 140;
            this.totalHoursLbl.Text = "Hours";
            // 
            // totalSamplesLbl
            // 
            this.totalSamplesLbl.AutoSize = true;
            this.totalSamplesLbl.BackColor = System.Drawing.Color.Transparent;
            this.totalSamplesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSamplesLbl.ForeColor = System.Drawing.Color.Yellow;
            this.totalSamplesLbl.Location = new System.Drawing.Point(1, 20);
            this.totalSamplesLbl.Name = "totalSamplesLbl";
            this.totalSamplesLbl.Size = new System.Drawing.Size(54, 13);
            this.totalSamplesLbl.TabIndex = 141;
            this.totalSamplesLbl.Text = "Samples";
            // 
            // deleteProgramStepBtn
            // 
            this.deleteProgramStepBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteProgramStepBtn.BackColor = System.Drawing.Color.Transparent;
            this.deleteProgramStepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteProgramStepBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.deleteProgramStepBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteProgramStepBtn.ForeColor = System.Drawing.Color.Black;
            this.deleteProgramStepBtn.Location = new System.Drawing.Point(52, 174);
            this.deleteProgramStepBtn.Name = "deleteProgramStepBtn";
            this.deleteProgramStepBtn.Size = new System.Drawing.Size(36, 36);
            this.deleteProgramStepBtn.TabIndex = 2;
            this.deleteProgramStepBtn.UseVisualStyleBackColor = false;
            this.deleteProgramStepBtn.Click += new System.EventHandler(this.deleteProgramStepBtn_Click);
            this.deleteProgramStepBtn.MouseEnter += new System.EventHandler(this.deleteProgramStepBtn_MouseEnter);
            this.deleteProgramStepBtn.MouseLeave += new System.EventHandler(this.deleteProgramStepBtn_MouseLeave);
            // 
            // insertProgramStepBtn
            // 
            this.insertProgramStepBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.insertProgramStepBtn.BackColor = System.Drawing.Color.Transparent;
            this.insertProgramStepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.insertProgramStepBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.insertProgramStepBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.insertProgramStepBtn.ForeColor = System.Drawing.Color.Black;
            this.insertProgramStepBtn.Location = new System.Drawing.Point(10, 174);
            this.insertProgramStepBtn.Name = "insertProgramStepBtn";
            this.insertProgramStepBtn.Size = new System.Drawing.Size(36, 36);
            this.insertProgramStepBtn.TabIndex = 1;
            this.insertProgramStepBtn.UseVisualStyleBackColor = false;
            this.insertProgramStepBtn.Click += new System.EventHandler(this.insertProgramStepBtn_Click);
            this.insertProgramStepBtn.MouseEnter += new System.EventHandler(this.insertProgramStepBtn_MouseEnter);
            this.insertProgramStepBtn.MouseLeave += new System.EventHandler(this.insertProgramStepBtn_MouseLeave);
            // 
            // programStepsDataGrid
            // 
            this.programStepsDataGrid.AllowUserToAddRows = false;
            this.programStepsDataGrid.AllowUserToDeleteRows = false;
            this.programStepsDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programStepsDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.programStepsDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.programStepsDataGrid.BackgroundColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.programStepsDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.programStepsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.programStepsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.intervalNumberColumn,
            this.sampleRateColumn,
            this.triggerTypeColumn,
            this.exitValueColumn,
            this.unitsColumn,
            this.totalSamplesColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.programStepsDataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.programStepsDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.programStepsDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.programStepsDataGrid.Location = new System.Drawing.Point(10, 19);
            this.programStepsDataGrid.MultiSelect = false;
            this.programStepsDataGrid.Name = "programStepsDataGrid";
            this.programStepsDataGrid.RowHeadersVisible = false;
            this.programStepsDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programStepsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.programStepsDataGrid.Size = new System.Drawing.Size(477, 121);
            this.programStepsDataGrid.TabIndex = 0;
            this.programStepsDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.programStepsDataGrid_CellEndEdit);
            this.programStepsDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.programStepsDataGrid_CellValueChanged);
            this.programStepsDataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.programStepsDataGrid_CurrentCellDirtyStateChanged);
            this.programStepsDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.programStepsDataGrid_EditingControlShowing);
            this.programStepsDataGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.programStepsDataGrid_MouseClick);
            // 
            // intervalNumberColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.intervalNumberColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.intervalNumberColumn.Frozen = true;
            this.intervalNumberColumn.HeaderText = "Step";
            this.intervalNumberColumn.Name = "intervalNumberColumn";
            this.intervalNumberColumn.ReadOnly = true;
            this.intervalNumberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.intervalNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.intervalNumberColumn.Width = 40;
            // 
            // sampleRateColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sampleRateColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.sampleRateColumn.HeaderText = "Sample Rate";
            this.sampleRateColumn.Name = "sampleRateColumn";
            this.sampleRateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sampleRateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sampleRateColumn.Width = 85;
            // 
            // triggerTypeColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.triggerTypeColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.triggerTypeColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.triggerTypeColumn.HeaderText = "Exit Type";
            this.triggerTypeColumn.Name = "triggerTypeColumn";
            this.triggerTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // exitValueColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exitValueColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.exitValueColumn.HeaderText = "Exit Value";
            this.exitValueColumn.Name = "exitValueColumn";
            this.exitValueColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.exitValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exitValueColumn.Width = 85;
            // 
            // unitsColumn
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitsColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.unitsColumn.HeaderText = "Units";
            this.unitsColumn.Name = "unitsColumn";
            this.unitsColumn.ReadOnly = true;
            this.unitsColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.unitsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.unitsColumn.Width = 60;
            // 
            // totalSamplesColumn
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.totalSamplesColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.totalSamplesColumn.HeaderText = "Total Samples";
            this.totalSamplesColumn.Name = "totalSamplesColumn";
            this.totalSamplesColumn.ReadOnly = true;
            this.totalSamplesColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.totalSamplesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.totalSamplesColumn.Width = 85;
            // 
            // thresholdGroupBox
            // 
            this.thresholdGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thresholdGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.thresholdGroupBox.Controls.Add(this.autoStartPressureThresholdLbl);
            this.thresholdGroupBox.Controls.Add(this.autoStartPressureThresholdEdit);
            this.thresholdGroupBox.Controls.Add(this.autoStartTemperatureThresholdEdit);
            this.thresholdGroupBox.Controls.Add(this.autoStartTemperatureThresholdLbl);
            this.thresholdGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thresholdGroupBox.ForeColor = System.Drawing.Color.White;
            this.thresholdGroupBox.Location = new System.Drawing.Point(175, 12);
            this.thresholdGroupBox.Name = "thresholdGroupBox";
            this.thresholdGroupBox.Size = new System.Drawing.Size(336, 65);
            this.thresholdGroupBox.TabIndex = 2;
            this.thresholdGroupBox.TabStop = false;
            this.thresholdGroupBox.Text = "Threshold";
            // 
            // autoStartPressureThresholdLbl
            // 
            this.autoStartPressureThresholdLbl.AutoSize = true;
            this.autoStartPressureThresholdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoStartPressureThresholdLbl.Location = new System.Drawing.Point(8, 16);
            this.autoStartPressureThresholdLbl.Name = "autoStartPressureThresholdLbl";
            this.autoStartPressureThresholdLbl.Size = new System.Drawing.Size(105, 13);
            this.autoStartPressureThresholdLbl.TabIndex = 11;
            this.autoStartPressureThresholdLbl.Text = "Pressure (Kg/cm2 A)";
            // 
            // autoStartPressureThresholdEdit
            // 
            this.autoStartPressureThresholdEdit.BackColor = System.Drawing.Color.White;
            this.autoStartPressureThresholdEdit.DecimalPlaces = 2;
            this.autoStartPressureThresholdEdit.ForeColor = System.Drawing.Color.Maroon;
            this.autoStartPressureThresholdEdit.Location = new System.Drawing.Point(11, 32);
            this.autoStartPressureThresholdEdit.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.autoStartPressureThresholdEdit.Name = "autoStartPressureThresholdEdit";
            this.autoStartPressureThresholdEdit.Size = new System.Drawing.Size(65, 20);
            this.autoStartPressureThresholdEdit.TabIndex = 0;
            this.autoStartPressureThresholdEdit.ValueChanged += new System.EventHandler(this.autoStartPressureThresholdEdit_ValueChanged);
            // 
            // autoStartTemperatureThresholdEdit
            // 
            this.autoStartTemperatureThresholdEdit.BackColor = System.Drawing.Color.White;
            this.autoStartTemperatureThresholdEdit.DecimalPlaces = 2;
            this.autoStartTemperatureThresholdEdit.ForeColor = System.Drawing.Color.Maroon;
            this.autoStartTemperatureThresholdEdit.Location = new System.Drawing.Point(122, 32);
            this.autoStartTemperatureThresholdEdit.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.autoStartTemperatureThresholdEdit.Name = "autoStartTemperatureThresholdEdit";
            this.autoStartTemperatureThresholdEdit.Size = new System.Drawing.Size(65, 20);
            this.autoStartTemperatureThresholdEdit.TabIndex = 1;
            this.autoStartTemperatureThresholdEdit.ValueChanged += new System.EventHandler(this.autoStartTemperatureThresholdEdit_ValueChanged);
            // 
            // autoStartTemperatureThresholdLbl
            // 
            this.autoStartTemperatureThresholdLbl.AutoSize = true;
            this.autoStartTemperatureThresholdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoStartTemperatureThresholdLbl.Location = new System.Drawing.Point(119, 16);
            this.autoStartTemperatureThresholdLbl.Name = "autoStartTemperatureThresholdLbl";
            this.autoStartTemperatureThresholdLbl.Size = new System.Drawing.Size(83, 13);
            this.autoStartTemperatureThresholdLbl.TabIndex = 13;
            this.autoStartTemperatureThresholdLbl.Text = "Temperature (C)";
            // 
            // enabledAutoStartCheckBox
            // 
            this.enabledAutoStartCheckBox.AutoSize = true;
            this.enabledAutoStartCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enabledAutoStartCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enabledAutoStartCheckBox.ForeColor = System.Drawing.Color.White;
            this.enabledAutoStartCheckBox.Location = new System.Drawing.Point(14, 12);
            this.enabledAutoStartCheckBox.Name = "enabledAutoStartCheckBox";
            this.enabledAutoStartCheckBox.Size = new System.Drawing.Size(109, 17);
            this.enabledAutoStartCheckBox.TabIndex = 0;
            this.enabledAutoStartCheckBox.Text = "Enable Auto Start";
            this.enabledAutoStartCheckBox.UseVisualStyleBackColor = false;
            this.enabledAutoStartCheckBox.Click += new System.EventHandler(this.enabledAutoStartCheckBox_Click);
            // 
            // autoStartSampleRateLbl
            // 
            this.autoStartSampleRateLbl.AutoSize = true;
            this.autoStartSampleRateLbl.BackColor = System.Drawing.Color.Transparent;
            this.autoStartSampleRateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoStartSampleRateLbl.Location = new System.Drawing.Point(11, 28);
            this.autoStartSampleRateLbl.Name = "autoStartSampleRateLbl";
            this.autoStartSampleRateLbl.Size = new System.Drawing.Size(94, 13);
            this.autoStartSampleRateLbl.TabIndex = 18;
            this.autoStartSampleRateLbl.Text = "Sample Rate (sec)";
            // 
            // preAutoStartSampleRateEdit
            // 
            this.preAutoStartSampleRateEdit.BackColor = System.Drawing.Color.White;
            this.preAutoStartSampleRateEdit.ForeColor = System.Drawing.Color.Maroon;
            this.preAutoStartSampleRateEdit.Location = new System.Drawing.Point(14, 44);
            this.preAutoStartSampleRateEdit.Maximum = new decimal(new int[] {
            131070,
            0,
            0,
            0});
            this.preAutoStartSampleRateEdit.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.preAutoStartSampleRateEdit.Name = "preAutoStartSampleRateEdit";
            this.preAutoStartSampleRateEdit.Size = new System.Drawing.Size(55, 20);
            this.preAutoStartSampleRateEdit.TabIndex = 1;
            this.preAutoStartSampleRateEdit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // memoryModeGroupBox
            // 
            this.memoryModeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.memoryModeGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.memoryModeGroupBox.Controls.Add(this.redundantRadioButton);
            this.memoryModeGroupBox.Controls.Add(this.contiguousRadioButton);
            this.memoryModeGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoryModeGroupBox.ForeColor = System.Drawing.Color.White;
            this.memoryModeGroupBox.Location = new System.Drawing.Point(517, 238);
            this.memoryModeGroupBox.Name = "memoryModeGroupBox";
            this.memoryModeGroupBox.Size = new System.Drawing.Size(125, 60);
            this.memoryModeGroupBox.TabIndex = 5;
            this.memoryModeGroupBox.TabStop = false;
            this.memoryModeGroupBox.Text = "Memory Mode";
            // 
            // redundantRadioButton
            // 
            this.redundantRadioButton.AutoSize = true;
            this.redundantRadioButton.Location = new System.Drawing.Point(8, 35);
            this.redundantRadioButton.Name = "redundantRadioButton";
            this.redundantRadioButton.Size = new System.Drawing.Size(78, 17);
            this.redundantRadioButton.TabIndex = 1;
            this.redundantRadioButton.Text = "Redundant";
            this.redundantRadioButton.UseVisualStyleBackColor = true;
            this.redundantRadioButton.Click += new System.EventHandler(this.redundantRadioButton_Click);
            // 
            // contiguousRadioButton
            // 
            this.contiguousRadioButton.AutoSize = true;
            this.contiguousRadioButton.Checked = true;
            this.contiguousRadioButton.Location = new System.Drawing.Point(8, 16);
            this.contiguousRadioButton.Name = "contiguousRadioButton";
            this.contiguousRadioButton.Size = new System.Drawing.Size(78, 17);
            this.contiguousRadioButton.TabIndex = 0;
            this.contiguousRadioButton.TabStop = true;
            this.contiguousRadioButton.Text = "Contiguous";
            this.contiguousRadioButton.UseVisualStyleBackColor = true;
            this.contiguousRadioButton.Click += new System.EventHandler(this.contiguousRadioButton_Click);
            // 
            // sroModeCheckBox
            // 
            this.sroModeCheckBox.AutoSize = true;
            this.sroModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sroModeCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sroModeCheckBox.ForeColor = System.Drawing.Color.White;
            this.sroModeCheckBox.Location = new System.Drawing.Point(8, 16);
            this.sroModeCheckBox.Name = "sroModeCheckBox";
            this.sroModeCheckBox.Size = new System.Drawing.Size(79, 17);
            this.sroModeCheckBox.TabIndex = 0;
            this.sroModeCheckBox.Text = "SRO Mode";
            this.sroModeCheckBox.UseVisualStyleBackColor = false;
            // 
            // jobDetailsGroupBox
            // 
            this.jobDetailsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jobDetailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.jobDetailsGroupBox.Controls.Add(this.projectedStartDateCheckbox);
            this.jobDetailsGroupBox.Controls.Add(this.dateTimePickerTime);
            this.jobDetailsGroupBox.Controls.Add(this.dateTimePickerDate);
            this.jobDetailsGroupBox.Controls.Add(this.ticketNumberTextbox);
            this.jobDetailsGroupBox.Controls.Add(this.ticketNumberLbl);
            this.jobDetailsGroupBox.Controls.Add(this.jobNumberTextbox);
            this.jobDetailsGroupBox.Controls.Add(this.jobNumberLbl);
            this.jobDetailsGroupBox.Controls.Add(this.batterySerialTextbox);
            this.jobDetailsGroupBox.Controls.Add(this.batterySerialLbl);
            this.jobDetailsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobDetailsGroupBox.ForeColor = System.Drawing.Color.White;
            this.jobDetailsGroupBox.Location = new System.Drawing.Point(517, 12);
            this.jobDetailsGroupBox.Name = "jobDetailsGroupBox";
            this.jobDetailsGroupBox.Size = new System.Drawing.Size(125, 220);
            this.jobDetailsGroupBox.TabIndex = 4;
            this.jobDetailsGroupBox.TabStop = false;
            this.jobDetailsGroupBox.Text = "Job Details";
            // 
            // projectedStartDateCheckbox
            // 
            this.projectedStartDateCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.projectedStartDateCheckbox.AutoSize = true;
            this.projectedStartDateCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.projectedStartDateCheckbox.Location = new System.Drawing.Point(11, 136);
            this.projectedStartDateCheckbox.Name = "projectedStartDateCheckbox";
            this.projectedStartDateCheckbox.Size = new System.Drawing.Size(74, 17);
            this.projectedStartDateCheckbox.TabIndex = 3;
            this.projectedStartDateCheckbox.Text = "Start Time";
            this.projectedStartDateCheckbox.UseVisualStyleBackColor = true;
            this.projectedStartDateCheckbox.Click += new System.EventHandler(this.projectedStartDateCheckbox_Click);
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerTime.Enabled = false;
            this.dateTimePickerTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerTime.Location = new System.Drawing.Point(11, 185);
            this.dateTimePickerTime.MinDate = new System.DateTime(1899, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerTime.TabIndex = 5;
            this.dateTimePickerTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerTime.ValueChanged += new System.EventHandler(this.dateTimePickerTime_ValueChanged);
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerDate.Enabled = false;
            this.dateTimePickerDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerDate.Location = new System.Drawing.Point(11, 159);
            this.dateTimePickerDate.MinDate = new System.DateTime(1899, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerDate.TabIndex = 4;
            this.dateTimePickerDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDate.ValueChanged += new System.EventHandler(this.dateTimePickerDate_ValueChanged);
            // 
            // ticketNumberTextbox
            // 
            this.ticketNumberTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ticketNumberTextbox.BackColor = System.Drawing.Color.Black;
            this.ticketNumberTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ticketNumberTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ticketNumberTextbox.ForeColor = System.Drawing.Color.Lime;
            this.ticketNumberTextbox.Location = new System.Drawing.Point(11, 110);
            this.ticketNumberTextbox.Name = "ticketNumberTextbox";
            this.ticketNumberTextbox.Size = new System.Drawing.Size(100, 20);
            this.ticketNumberTextbox.TabIndex = 2;
            this.ticketNumberTextbox.Text = "Ticket Number";
            // 
            // ticketNumberLbl
            // 
            this.ticketNumberLbl.AutoSize = true;
            this.ticketNumberLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ticketNumberLbl.Location = new System.Drawing.Point(8, 94);
            this.ticketNumberLbl.Name = "ticketNumberLbl";
            this.ticketNumberLbl.Size = new System.Drawing.Size(77, 13);
            this.ticketNumberLbl.TabIndex = 121;
            this.ticketNumberLbl.Text = "Ticket Number";
            // 
            // jobNumberTextbox
            // 
            this.jobNumberTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.jobNumberTextbox.BackColor = System.Drawing.Color.Black;
            this.jobNumberTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jobNumberTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobNumberTextbox.ForeColor = System.Drawing.Color.Lime;
            this.jobNumberTextbox.Location = new System.Drawing.Point(11, 71);
            this.jobNumberTextbox.Name = "jobNumberTextbox";
            this.jobNumberTextbox.Size = new System.Drawing.Size(100, 20);
            this.jobNumberTextbox.TabIndex = 1;
            this.jobNumberTextbox.Text = "Job Number";
            // 
            // jobNumberLbl
            // 
            this.jobNumberLbl.AutoSize = true;
            this.jobNumberLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobNumberLbl.Location = new System.Drawing.Point(8, 55);
            this.jobNumberLbl.Name = "jobNumberLbl";
            this.jobNumberLbl.Size = new System.Drawing.Size(64, 13);
            this.jobNumberLbl.TabIndex = 119;
            this.jobNumberLbl.Text = "Job Number";
            // 
            // batterySerialTextbox
            // 
            this.batterySerialTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.batterySerialTextbox.BackColor = System.Drawing.Color.Black;
            this.batterySerialTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.batterySerialTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batterySerialTextbox.ForeColor = System.Drawing.Color.Lime;
            this.batterySerialTextbox.Location = new System.Drawing.Point(11, 32);
            this.batterySerialTextbox.Name = "batterySerialTextbox";
            this.batterySerialTextbox.Size = new System.Drawing.Size(100, 20);
            this.batterySerialTextbox.TabIndex = 0;
            this.batterySerialTextbox.Text = "Serial Number";
            // 
            // batterySerialLbl
            // 
            this.batterySerialLbl.AutoSize = true;
            this.batterySerialLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batterySerialLbl.Location = new System.Drawing.Point(8, 16);
            this.batterySerialLbl.Name = "batterySerialLbl";
            this.batterySerialLbl.Size = new System.Drawing.Size(109, 13);
            this.batterySerialLbl.TabIndex = 117;
            this.batterySerialLbl.Text = "Battery Serial Number";
            // 
            // exportProgramBtn
            // 
            this.exportProgramBtn.BackColor = System.Drawing.Color.Transparent;
            this.exportProgramBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exportProgramBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportProgramBtn.ForeColor = System.Drawing.Color.Black;
            this.exportProgramBtn.Location = new System.Drawing.Point(116, 16);
            this.exportProgramBtn.Name = "exportProgramBtn";
            this.exportProgramBtn.Size = new System.Drawing.Size(100, 27);
            this.exportProgramBtn.TabIndex = 5;
            this.exportProgramBtn.Text = "Export Program";
            this.exportProgramBtn.UseVisualStyleBackColor = false;
            this.exportProgramBtn.Click += new System.EventHandler(this.exportProgramBtn_Click);
            this.exportProgramBtn.MouseEnter += new System.EventHandler(this.exportProgramBtn_MouseEnter);
            this.exportProgramBtn.MouseLeave += new System.EventHandler(this.exportProgramBtn_MouseLeave);
            // 
            // importProgramBtn
            // 
            this.importProgramBtn.BackColor = System.Drawing.Color.Transparent;
            this.importProgramBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.importProgramBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.importProgramBtn.ForeColor = System.Drawing.Color.Black;
            this.importProgramBtn.Location = new System.Drawing.Point(10, 16);
            this.importProgramBtn.Name = "importProgramBtn";
            this.importProgramBtn.Size = new System.Drawing.Size(100, 27);
            this.importProgramBtn.TabIndex = 4;
            this.importProgramBtn.Text = "Import Program";
            this.importProgramBtn.UseVisualStyleBackColor = false;
            this.importProgramBtn.Click += new System.EventHandler(this.importProgramBtn_Click);
            this.importProgramBtn.MouseEnter += new System.EventHandler(this.importProgramBtn_MouseEnter);
            this.importProgramBtn.MouseLeave += new System.EventHandler(this.importProgramBtn_MouseLeave);
            // 
            // saveProgramBtn
            // 
            this.saveProgramBtn.BackColor = System.Drawing.Color.Transparent;
            this.saveProgramBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveProgramBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.saveProgramBtn.ForeColor = System.Drawing.Color.Black;
            this.saveProgramBtn.Location = new System.Drawing.Point(116, 49);
            this.saveProgramBtn.Name = "saveProgramBtn";
            this.saveProgramBtn.Size = new System.Drawing.Size(100, 27);
            this.saveProgramBtn.TabIndex = 8;
            this.saveProgramBtn.Text = "Save Program";
            this.saveProgramBtn.UseVisualStyleBackColor = false;
            this.saveProgramBtn.Click += new System.EventHandler(this.saveProgram_Click);
            this.saveProgramBtn.MouseEnter += new System.EventHandler(this.saveProgramBtn_MouseEnter);
            this.saveProgramBtn.MouseLeave += new System.EventHandler(this.saveProgramBtn_MouseLeave);
            // 
            // readProgramBtn
            // 
            this.readProgramBtn.BackColor = System.Drawing.Color.Transparent;
            this.readProgramBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readProgramBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readProgramBtn.ForeColor = System.Drawing.Color.Black;
            this.readProgramBtn.Location = new System.Drawing.Point(10, 49);
            this.readProgramBtn.Name = "readProgramBtn";
            this.readProgramBtn.Size = new System.Drawing.Size(100, 27);
            this.readProgramBtn.TabIndex = 7;
            this.readProgramBtn.Text = "Read Program";
            this.readProgramBtn.UseVisualStyleBackColor = false;
            this.readProgramBtn.Click += new System.EventHandler(this.readProgramBtn_Click);
            this.readProgramBtn.MouseEnter += new System.EventHandler(this.readProgramBtn_MouseEnter);
            this.readProgramBtn.MouseLeave += new System.EventHandler(this.readProgramBtn_MouseLeave);
            // 
            // fastSamplingModeCheckBox
            // 
            this.fastSamplingModeCheckBox.AutoSize = true;
            this.fastSamplingModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.fastSamplingModeCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fastSamplingModeCheckBox.ForeColor = System.Drawing.Color.White;
            this.fastSamplingModeCheckBox.Location = new System.Drawing.Point(8, 35);
            this.fastSamplingModeCheckBox.Name = "fastSamplingModeCheckBox";
            this.fastSamplingModeCheckBox.Size = new System.Drawing.Size(92, 17);
            this.fastSamplingModeCheckBox.TabIndex = 1;
            this.fastSamplingModeCheckBox.Text = "Fast Sampling";
            this.fastSamplingModeCheckBox.UseVisualStyleBackColor = false;
            this.fastSamplingModeCheckBox.Click += new System.EventHandler(this.fastSamplingModeCheckBox_Click);
            // 
            // printProgramBtn
            // 
            this.printProgramBtn.BackColor = System.Drawing.Color.Transparent;
            this.printProgramBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.printProgramBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.printProgramBtn.ForeColor = System.Drawing.Color.Black;
            this.printProgramBtn.Location = new System.Drawing.Point(222, 16);
            this.printProgramBtn.Name = "printProgramBtn";
            this.printProgramBtn.Size = new System.Drawing.Size(100, 27);
            this.printProgramBtn.TabIndex = 6;
            this.printProgramBtn.Text = "Print Program";
            this.printProgramBtn.UseVisualStyleBackColor = false;
            this.printProgramBtn.Click += new System.EventHandler(this.testBtn_Click);
            this.printProgramBtn.MouseEnter += new System.EventHandler(this.printProgramBtn_MouseEnter);
            this.printProgramBtn.MouseLeave += new System.EventHandler(this.printProgramBtn_MouseLeave);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // extendedModesGroupBox
            // 
            this.extendedModesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedModesGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.extendedModesGroupBox.Controls.Add(this.sroModeCheckBox);
            this.extendedModesGroupBox.Controls.Add(this.fastSamplingModeCheckBox);
            this.extendedModesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedModesGroupBox.ForeColor = System.Drawing.Color.White;
            this.extendedModesGroupBox.Location = new System.Drawing.Point(517, 302);
            this.extendedModesGroupBox.Name = "extendedModesGroupBox";
            this.extendedModesGroupBox.Size = new System.Drawing.Size(125, 84);
            this.extendedModesGroupBox.TabIndex = 6;
            this.extendedModesGroupBox.TabStop = false;
            this.extendedModesGroupBox.Text = "Extended Modes";
            // 
            // controlButtonsGroupBox
            // 
            this.controlButtonsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.controlButtonsGroupBox.Controls.Add(this.importProgramBtn);
            this.controlButtonsGroupBox.Controls.Add(this.exportProgramBtn);
            this.controlButtonsGroupBox.Controls.Add(this.printProgramBtn);
            this.controlButtonsGroupBox.Controls.Add(this.readProgramBtn);
            this.controlButtonsGroupBox.Controls.Add(this.saveProgramBtn);
            this.controlButtonsGroupBox.Location = new System.Drawing.Point(14, 301);
            this.controlButtonsGroupBox.Name = "controlButtonsGroupBox";
            this.controlButtonsGroupBox.Size = new System.Drawing.Size(497, 85);
            this.controlButtonsGroupBox.TabIndex = 7;
            this.controlButtonsGroupBox.TabStop = false;
            // 
            // insertProgramStepToolTip
            // 
            this.insertProgramStepToolTip.AutoPopDelay = 5000;
            this.insertProgramStepToolTip.InitialDelay = 500;
            this.insertProgramStepToolTip.ReshowDelay = 100;
            this.insertProgramStepToolTip.ShowAlways = true;
            // 
            // deleteProgramStepToolTip
            // 
            this.deleteProgramStepToolTip.AutoPopDelay = 5000;
            this.deleteProgramStepToolTip.InitialDelay = 500;
            this.deleteProgramStepToolTip.ReshowDelay = 100;
            this.deleteProgramStepToolTip.ShowAlways = true;
            // 
            // editProgramStepToolTip
            // 
            this.editProgramStepToolTip.AutoPopDelay = 5000;
            this.editProgramStepToolTip.InitialDelay = 500;
            this.editProgramStepToolTip.ReshowDelay = 100;
            this.editProgramStepToolTip.ShowAlways = true;
            // 
            // programForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(654, 396);
            this.Controls.Add(this.enabledAutoStartCheckBox);
            this.Controls.Add(this.thresholdGroupBox);
            this.Controls.Add(this.controlButtonsGroupBox);
            this.Controls.Add(this.autoStartSampleRateLbl);
            this.Controls.Add(this.extendedModesGroupBox);
            this.Controls.Add(this.preAutoStartSampleRateEdit);
            this.Controls.Add(this.memoryModeGroupBox);
            this.Controls.Add(this.jobDetailsGroupBox);
            this.Controls.Add(this.programDetailsGroupBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(670, 435);
            this.Name = "programForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "programForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.programForm_FormClosing);
            this.programDetailsGroupBox.ResumeLayout(false);
            this.summaryNumberPanel.ResumeLayout(false);
            this.summaryNumberPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programStepsDataGrid)).EndInit();
            this.thresholdGroupBox.ResumeLayout(false);
            this.thresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartPressureThresholdEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartTemperatureThresholdEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preAutoStartSampleRateEdit)).EndInit();
            this.memoryModeGroupBox.ResumeLayout(false);
            this.memoryModeGroupBox.PerformLayout();
            this.jobDetailsGroupBox.ResumeLayout(false);
            this.jobDetailsGroupBox.PerformLayout();
            this.extendedModesGroupBox.ResumeLayout(false);
            this.extendedModesGroupBox.PerformLayout();
            this.controlButtonsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //
        // Constructors-----------------------------------------------------------------------------
        //

        /// <summary>
        /// form constructor; initialize components; initialize variables; display data on the form.
        /// </summary>
        /// <param name="mainFormInstance">a reference to the main form instance</param>
        public programForm(mainForm mainFormInstance)
        {
            // The designer controls must exist before any of the calls below read or write them.
            InitializeComponent();

            // Created before applyLanguageText because that method calls
            // updateAutoStartUnits_Display, which converts units through this object.
            myUnitConversion = new unitConversion();

            // make copy of the reference to the mainFormInstance
            this.mainFormInstance = mainFormInstance;
            // Making the main form the Owner keeps this window above it and ties the two windows
            // together. The reference is stored before any of the calls below use
            // mainFormInstance.
            this.Owner = mainFormInstance;

            //--set the language specific text on the form
            applyLanguageText();

            //--restore previous settings
            getSettings();
            
            //--initialize the form and update form display
            initialize();
            
            // initialize has already built an empty grid. refreshProgram rebuilds it and fills the
            // grid and the other controls from the connected tool's current settings.
            refreshProgram();

            // The custom date format is applied once, after the pickers have been filled; the time
            // picker keeps its designer Time format.
            dateTimePickerDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerDate.CustomFormat = "MMM d yyyy";

            // From this point on, grid value changes update the units column. Every grid write
            // made during construction was ignored.
            formLoaded = true;

        }

        ///
        /// Methods ----------------------------------------------------------------------------------
        ///


        /// <summary>
        /// Displays message box with text; type selects (error, alert or success).
        /// </summary>
        /// <param name="text">string text to be displayed in message box</param>
        /// <param name="messageTypeIndex">message selection integer</param>
        private void showMessageBox(string text, int messageTypeIndex)
        {
            // Callers pass messageBoxIcons constants. A value outside 0 to 2 matches no case, and
            // no box is shown.
            switch (messageTypeIndex)
            {
                case 0:
                    //--error
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 1:
                    //--warning
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 2:
                    //--success
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            };
        }


        /// <summary>
        /// Displays message box with response text; type selects the buttons shown.
        /// </summary>
        /// <param name="text">string text to be displayed in message box</param>
        /// <param name="messageTypeIndex">message selection integer representing message buttons</param>
        /// <returns>a Boolean indicating the yes or no test</returns>
        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            // Returns true only for the affirmative button of the chosen button set: OK, Yes or
            // Retry. Closing the box, any other button, or an unknown messageTypeIndex all give
            // false.
            switch (messageTypeIndex)
            {
                case 0:
                    //--initializing dialog
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 1:
                    //--writing program(YesNo)
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 2:
                    //--writing program(RetryCancel)
                    if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Retry)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Applies the language specific text
        /// </summary>
        public void applyLanguageText()
        {
            //--groupboxes
            this.Text = languageResource.str_ProgramInformation;
            // Group box captions come from languageResource, so switching language only requires
            // calling this method again.
            programDetailsGroupBox.Text = languageResource.str_ProgramDetails;
            jobDetailsGroupBox.Text = languageResource.str_JobDetails;
            memoryModeGroupBox.Text = languageResource.str_MemoryMode;
            extendedModesGroupBox.Text = languageResource.str_ExtendedModes;
            thresholdGroupBox.Text = languageResource.str_Threshold;

            //--CheckBox
            contiguousRadioButton.Text = languageResource.str_Contiguous;
            redundantRadioButton.Text = languageResource.str_Redundant;

            //Job details area

            batterySerialLbl.Text = languageResource.str_BatterySerialNumber;
            jobNumberLbl.Text = languageResource.str_JobNumber;
            ticketNumberLbl.Text = languageResource.str_TicketNumber;

            //Auto Start Threshold
            autoStartSampleRateLbl.Text = languageResource.str_SampleRate + " (" + languageResource.str_secondsAbbr+")";
            // Besides relabelling the threshold units, this call reloads the threshold ranges and
            // values from the device settings. It therefore needs mainFormInstance and
            // myUnitConversion to be set already.
            updateAutoStartUnits_Display();

            //--CheckBoxes
            
            projectedStartDateCheckbox.Text = languageResource.str_StartTime;
            // The checkbox captions are replaced here, so the designer texts never reach the user.
            sroModeCheckBox.Text = languageResource.str_EnableSROMode;
            fastSamplingModeCheckBox.Text = languageResource.str_FastSamplingMode;

            //--Buttons

            importProgramBtn.Text = languageResource.str_Import;
            exportProgramBtn.Text = languageResource.str_Export;
            readProgramBtn.Text = languageResource.str_Read;
            // The save button is labelled with the Write string because it writes the program to
            // the tool.
            saveProgramBtn.Text = languageResource.str_Write;
            printProgramBtn.Text = languageResource.str_Print;

            //--Tooltips
            insertProgramStepToolTip.SetToolTip(insertProgramStepBtn, languageResource.str_InsertRow);
            // Each of the three step buttons has its own ToolTip instance with the same delays.
            deleteProgramStepToolTip.SetToolTip(deleteProgramStepBtn, languageResource.str_DeleteRow);
            editProgramStepToolTip.SetToolTip(editProgramStepBtn, languageResource.str_EditRow);

        }

        /// <summary>
        /// Applies the theme of the form
        /// This will be useful when devising the update all function
        /// </summary>
        public void applyTheme()
        {
            // All colours and images are read from the main form, so a theme change only needs
            // this method to run again.
            this.BackgroundImage = mainFormInstance.ProgramFormBackground;

            //--GroupBox
            programDetailsGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            jobDetailsGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            
            batterySerialLbl.ForeColor = mainFormInstance.LabelTextColor;
            jobNumberLbl.ForeColor = mainFormInstance.LabelTextColor;
            ticketNumberLbl.ForeColor = mainFormInstance.LabelTextColor;

            projectedStartDateCheckbox.ForeColor = mainFormInstance.LabelTextColor;

            memoryModeGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            contiguousRadioButton.ForeColor = mainFormInstance.LabelTextColor;
            redundantRadioButton.ForeColor = mainFormInstance.LabelTextColor;

            sroModeCheckBox.ForeColor = mainFormInstance.LabelTextColor;
            fastSamplingModeCheckBox.ForeColor = mainFormInstance.LabelTextColor;

            thresholdGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            autoStartPressureThresholdLbl.ForeColor = mainFormInstance.LabelTextColor;
            autoStartTemperatureThresholdLbl.ForeColor = mainFormInstance.LabelTextColor;
            extendedModesGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            autoStartSampleRateLbl.ForeColor = mainFormInstance.LabelTextColor;
            //--TextBox

            //--Output (normal output, read-only text box)
            totalHoursLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            // The summary labels use the read-only output colour, and the job text boxes below use
            // the input colour.
            totalSamplesLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            samplesRemainingLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            //--Input (normal input, editable setting text box)
            batterySerialTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            jobNumberTextbox.ForeColor = mainFormInstance.TextBoxInputColor;
            ticketNumberTextbox.ForeColor = mainFormInstance.TextBoxInputColor;

            //--Numericupdown
            autoStartPressureThresholdEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            // The numeric edits take the main form's debug numeric colour.
            autoStartTemperatureThresholdEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            preAutoStartSampleRateEdit.ForeColor = mainFormInstance.DebugNumericUpDownColor;

            //--DataGrid

            programStepsDataGrid.DefaultCellStyle.ForeColor = mainFormInstance.TextBoxInputColor;
            // The default, alternating and row styles all receive the same colours, so alternating
            // rows look the same as the others.
            programStepsDataGrid.DefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;
            programStepsDataGrid.DefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            programStepsDataGrid.DefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;

            programStepsDataGrid.AlternatingRowsDefaultCellStyle.ForeColor = mainFormInstance.TextBoxInputColor;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            programStepsDataGrid.AlternatingRowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;

            programStepsDataGrid.RowsDefaultCellStyle.ForeColor = mainFormInstance.TextBoxInputColor;
            programStepsDataGrid.RowsDefaultCellStyle.SelectionBackColor = mainFormInstance.TableSelectionBackColor;
            programStepsDataGrid.RowsDefaultCellStyle.SelectionForeColor = mainFormInstance.TableSelectionForeColor;
            programStepsDataGrid.RowsDefaultCellStyle.BackColor = mainFormInstance.TableBackgroundColor;

            //--Buttons
            if (getInsertProgramStepButtonEnabledState())
            {
                // Each button's image follows its current Enabled state. The set...EnabledState
                // helpers swap the same images, so whichever path ran last, image and state agree.
                insertProgramStepBtn.BackgroundImage = mainFormInstance.InsertProgramStepButtonImageEnabled;
            }
            else
            {
                insertProgramStepBtn.BackgroundImage = mainFormInstance.InsertProgramStepButtonImageDisabled;
            }

            insertProgramStepBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getDeleteProgramStepButtonEnabledState())
            {
                deleteProgramStepBtn.BackgroundImage = mainFormInstance.DeleteProgramStepButtonImageEnabled;
            }
            else
            {
                deleteProgramStepBtn.BackgroundImage = mainFormInstance.DeleteProgramStepButtonImageDisabled;
            }

            deleteProgramStepBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getEditProgramStepButtonEnabledState())
            {
                editProgramStepBtn.BackgroundImage = mainFormInstance.EditProgramStepButtonImageEnabled;
            }
            else
            {
                editProgramStepBtn.BackgroundImage = mainFormInstance.EditProgramStepButtonImageDisabled;
            }

            editProgramStepBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getReadProgramButtonEnabledState())
            {
                // The read, save, import, export and print buttons share one enabled image and one
                // disabled image.
                readProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                readProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            readProgramBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getSaveProgramButtonEnabledState())
            {
                saveProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                saveProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            saveProgramBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getImportProgramButtonEnabledState())
            {
                importProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                importProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            importProgramBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getExportProgramButtonEnabledState())
            {
                exportProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                exportProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            exportProgramBtn.ForeColor = mainFormInstance.ButtonTextColor;

            if (getPrintProgramButtonEnabledState())
            {
                printProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
            else
            {
                printProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
            printProgramBtn.ForeColor = mainFormInstance.ButtonTextColor;

        }

        /// <summary>
        /// Applies the Font Family ,Size, and Style
        /// </summary>
        public void applyFont()
        {
            //--TextBox
            //--Output (normal output, read-only text box)
            batterySerialTextbox.Font = mainFormInstance.LabelFont;
            // The job text boxes and summary labels take the main form's label font.
            jobNumberTextbox.Font = mainFormInstance.LabelFont;
            ticketNumberTextbox.Font = mainFormInstance.LabelFont;
            totalHoursLbl.Font = mainFormInstance.LabelFont;
            totalSamplesLbl.Font = mainFormInstance.LabelFont;
            samplesRemainingLbl.Font = mainFormInstance.LabelFont;

            //--Input (normal input, editable setting text box)
            preAutoStartSampleRateEdit.Font = mainFormInstance.LabelFont;
            autoStartPressureThresholdEdit.Font = mainFormInstance.LabelFont;
            autoStartTemperatureThresholdEdit.Font = mainFormInstance.LabelFont;


            // The date and time pickers use the same label font as the text fields.
            dateTimePickerDate.Font = mainFormInstance.LabelFont;
            dateTimePickerTime.Font = mainFormInstance.LabelFont;

        }

        /// <summary>
        /// Initializes the form: theme, font, cleared fields, program grid and control states
        /// </summary>
        public void initialize()
        {
            // Theme and font are applied first, so the controls the later steps enable or disable
            // already have their images and colours.
            applyTheme();
            applyFont();

            // Job fields and totals are cleared, and refreshProgram fills them again from the
            // device.
            batterySerialTextbox.Clear();
            jobNumberTextbox.Clear();
            ticketNumberTextbox.Clear();

            totalHoursLbl.Text = "";
            totalSamplesLbl.Text = "";
            samplesRemainingLbl.Text = "";

            // The grid is rebuilt with one empty row for each editable step the tool supports.
            initializeProgramGrid();

            // When the main form has its controls disabled, every input here is switched off.
            // Otherwise enableControls switches on what the connection allows.
            if (mainFormInstance.ControlsDisabled)
            {
                disableControls();
            }
            else
            {
                enableControls();
            }

            // Runs last so that the permission-based states win over the blanket enable or disable
            // above.
            setUserLevelControls();
        }

        /// <summary>
        /// Updates the form display from the connected device
        /// </summary>
        public void update()
        {
            // Re-reads everything from the connected tool's current settings. The device is not
            // queried here.
            refreshProgram();
        }

        /// <summary>
        /// Disables controls on the mainform
        /// </summary>
        public void disableControls()
        {
            //--Button
            setProgramStepsDataGridReadOnlyState(true);
            // Switches off every input and action on the form. enableControls and
            // setUserLevelControls switch them back on according to the connection and
            // permissions.
            setInsertProgramStepButtonEnabledState(false);
            setDeleteProgramStepButtonEnabledState(false);
            setEditProgramStepButtonEnabledState(false);
            setSummaryNumberPanelEnabledState(false);
            
            setThresholdGroupBoxEnabledState(false);
            setMemoryModeGroupBoxEnabledState(false);
            setSROModeCheckBoxEnabledState(false);
            setImportProgramButtonEnabledState(false);
            setExportProgramButtonEnabledState(false);
            setReadProgramButtonEnabledState(false);
            setSaveProgramButtonEnabledState(false);
            setPrintProgramButtonEnabledState(false);

            //--TextBox
            setBatterySerialTextboxEnabledState(false);
            setJobNumberTextboxEnabledState(false);
            setTicketNumberTextboxEnabledState(false);

            // The start time checkbox and both pickers are disabled as well, whatever their
            // checked state.
            setProjectedStartDateCheckboxEnabledState(false);
            setDateTimePickerDateEnabledState(false);
            setDateTimePickerTimeEnabledState(false);

            // The fast sampling checkbox and the pre-start sample rate edit are included too, so
            // auto start settings cannot change while controls are off.
            setFastSamplingModeCheckBoxEnabledState(false);
            setPreAutoStartSampleRateEditEnabledState(false);
        }

        /// <summary>
        /// Enables controls on the mainform
        /// This also should seth the SRo mode and memory mode groupboxes to the correct state
        /// </summary>
        public void enableControls()
        {
            

            // Does nothing unless a tool is connected and the main form has controls enabled, so
            // in any other case the controls stay as disableControls left them.
            if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
            {
                
               // Export, read and print need only a connection. Import, save and the grid editing
               // buttons also depend on the write permission handled in setUserLevelControls.
               setSummaryNumberPanelEnabledState(true);

               setExportProgramButtonEnabledState(true);
               setReadProgramButtonEnabledState(true);
               setPrintProgramButtonEnabledState(true);

                //--custom highlighting
                
                projectedStartDateCheck();
                // The date pickers follow the start time checkbox, and the permission rules are
                // then reapplied on top.
                setUserLevelControls();

                // Fast sampling is offered only for tools with variable sampling, and it shows the
                // device's current setting. For other tools it is disabled and unchecked, so
                // gatherProgramDetails writes it as off.
                if (mainFormInstance.connectedMemoryTool.VariableSamplingFlag)
                {
                    setFastSamplingModeCheckBoxEnabledState(true);
                    setFastSamplingModeCheckBoxCheckedState(mainFormInstance.connectedMemoryTool.deviceSettings.enableFastSamplingMode);
                }
                else
                {
                    setFastSamplingModeCheckBoxEnabledState(false);
                    setFastSamplingModeCheckBoxCheckedState(false);
                }

                if (mainFormInstance.connectedMemoryTool.AutoStartFlag)
                {
                    setThresholdGroupBoxEnabledState(true);
                    setPreAutoStartSampleRateEditEnabledState(true);
                    // The threshold group is enabled for auto start tools. autoStartThresholdCheck
                    // then enables or disables the inner controls according to the auto start
                    // checkbox.
                    autoStartThresholdCheck();
                }
            }
        }

        /// <summary>
        /// Sets the user level input control availability to help prevent conflicting settings
        /// </summary>
        public void setUserLevelControls()
        {
            //if there are communication functions in progress this function will not run.
            if (!mainFormInstance.CommunicationBusy)
            {
                //sro mode
                //if it is an SRO mode tool
                if (mainFormInstance.connectedMemoryTool.SROFlag)
                {
                    //if the "SRO Functionality" checkbox is checked
                    if (mainFormInstance.EnableMainSROMode)
                    {
                        //if a device is connected, enable the panel, otherwise disable the panel
                        if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
                        {
                            // The SRO checkbox is enabled only when the tool has the SRO flag, the
                            // main form's SRO feature is on, a tool is connected and controls are
                            // not disabled. In every other case it is disabled.
                            setSROModeCheckBoxEnabledState(true);
                        }
                        else
                        {
                            setSROModeCheckBoxEnabledState(false);
                        }
                    }
                    else
                    {
                        //hide the panel
                        setSROModeCheckBoxEnabledState(false);
                    }
                }
                else
                {
                    //hide the panel
                    setSROModeCheckBoxEnabledState(false);
                    // For tools without SRO support the checkbox is also cleared, so a program
                    // gathered afterwards carries SRO mode off.
                    setSROModeCheckBoxCheckedState(false);
                }

                //memory mode
                //if it is a memory mode tool
                if (mainFormInstance.connectedMemoryTool.MemoryModeFlag)
                {
                    //if the memory mode functionality is enabled
                    if (mainFormInstance.EnableMemoryMainMode)
                    {
                        //if a device is connected, enable the panel, otherwise disable the panel
                        if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
                        {
                            // The memory mode group follows the same rule as SRO: tool flag, main
                            // form feature, connection and controls enabled. Its radio buttons
                            // keep their checked state when it is disabled.
                            setMemoryModeGroupBoxEnabledState(true);
                        }
                        else
                        {
                            setMemoryModeGroupBoxEnabledState(false);
                        }
                    }
                    else
                    {
                        //hide the panel
                        setMemoryModeGroupBoxEnabledState(false);
                    }
                }
                else
                {
                    //hide the panel
                    setMemoryModeGroupBoxEnabledState(false);
                }
                // The write permission governs every input that can change the program. With
                // permission and a live connection they are enabled; with permission but no
                // connection they stay visible but disabled; without permission the edit buttons
                // are hidden.
                if (mainFormInstance.EnableWriteProgramInformation)
                {
                    //If we have a device connected and we are not disabling controls
                    if (mainFormInstance.MemoryDeviceConnected && !mainFormInstance.ControlsDisabled)
                    {
                        setProgramStepsDataGridReadOnlyState(false);
                        // The step number column stays read-only even while the rest of the grid
                        // is editable.
                        setIntervalNumberColumnReadOnlyState(true);
                        setInsertProgramStepButtonEnabledState(true);
                        setDeleteProgramStepButtonEnabledState(true);
                        setEditProgramStepButtonEnabledState(true);
                        setSaveProgramButtonEnabledState(true);
                        setImportProgramButtonEnabledState(true);

                        setBatterySerialTextboxEnabledState(true);
                        setJobNumberTextboxEnabledState(true);
                        setTicketNumberTextboxEnabledState(true);
                        setProjectedStartDateCheckboxEnabledState(true);

                        setBatterySerialLabelEnabledState(true);
                        setJobNumberLabelEnabledState(true);
                        setTicketNumberLabelEnabledState(true);
                    }
                    else
                    {
                        // Permission is granted but the tool is unavailable, so everything is
                        // greyed out while remaining visible.
                        setProgramStepsDataGridReadOnlyState(true);
                        setInsertProgramStepButtonEnabledState(false);
                        setDeleteProgramStepButtonEnabledState(false);
                        setEditProgramStepButtonEnabledState(false);
                        setSaveProgramButtonEnabledState(false);
                        setImportProgramButtonEnabledState(false);

                        setBatterySerialTextboxEnabledState(false);
                        setJobNumberTextboxEnabledState(false);
                        setTicketNumberTextboxEnabledState(false);
                        setProjectedStartDateCheckboxEnabledState(false);
                        
                        setBatterySerialLabelEnabledState(false);
                        setJobNumberLabelEnabledState(false);
                        setTicketNumberLabelEnabledState(false);
                    }
                    // Visible only under write permission; the edit step button's visibility is
                    // not touched here.
                    setInsertProgramStepButtonVisibleState(true);
                    setDeleteProgramStepButtonVisibleState(true);
                    setSaveProgramButtonVisibleState(true);
                    setImportProgramButtonVisibleState(true);
                }
                else //write program information is disabled
                {
                    // Without write permission the grid becomes read-only, and the insert, delete,
                    // save and import buttons are hidden below.
                    setProgramStepsDataGridReadOnlyState(true);
                    setInsertProgramStepButtonEnabledState(false);
                    setDeleteProgramStepButtonEnabledState(false);
                    setEditProgramStepButtonEnabledState(false);
                    setSaveProgramButtonEnabledState(false);
                    setImportProgramButtonEnabledState(false);

                    setBatterySerialTextboxEnabledState(false);
                    setJobNumberTextboxEnabledState(false);
                    setTicketNumberTextboxEnabledState(false);
                    setProjectedStartDateCheckboxEnabledState(false);

                    setBatterySerialLabelEnabledState(false);
                    setJobNumberLabelEnabledState(false);
                    setTicketNumberLabelEnabledState(false);

                    // Hiding these buttons leaves the edit step button as it is; it starts out
                    // invisible from the designer.
                    setInsertProgramStepButtonVisibleState(false);
                    setDeleteProgramStepButtonVisibleState(false);
                    setSaveProgramButtonVisibleState(false);
                    setImportProgramButtonVisibleState(false);
                }
            }
        }


        /// <summary>
        /// Restores the window size and position saved by saveSettings and falls back to safe
        /// values whenever the saved ones would put the window out of reach.
        /// </summary>
        public void getSettings()
        {
            // The saved size is used only if it is at least the minimum size and smaller than the
            // whole virtual screen. For example, 800x600 on a 1920x1080 desktop is kept, while a
            // saved width of 500 is below the 670 minimum and falls back to 670x435.
            if (Properties.Settings.Default.settings_programFormWidth >= this.MinimumSize.Width && Properties.Settings.Default.settings_programFormHeight >= this.MinimumSize.Height && Properties.Settings.Default.settings_programFormWidth < SystemInformation.VirtualScreen.Width && Properties.Settings.Default.settings_programFormHeight < SystemInformation.VirtualScreen.Height)
            {
                this.Width = Properties.Settings.Default.settings_programFormWidth;
                this.Height = Properties.Settings.Default.settings_programFormHeight;
            }
            else
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            // The window moves to the top-left corner when it would lie entirely to the left of
            // the screen, above the top edge, or start beyond the right or bottom edge. For
            // example, Left -900 with a width of 670 ends at -230, which is below 0, so the window
            // is reset.
            if (Properties.Settings.Default.settings_programFormLeft + this.Width < 0 || Properties.Settings.Default.settings_programFormTop < 0 || Properties.Settings.Default.settings_programFormLeft >= SystemInformation.VirtualScreen.Width || Properties.Settings.Default.settings_programFormTop >= SystemInformation.VirtualScreen.Height)
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Properties.Settings.Default.settings_programFormLeft;
                this.Top = Properties.Settings.Default.settings_programFormTop;
            }
        }

        /// <summary>
        /// Method that executes when the form closes to save user settings.
        /// </summary>
        private void saveSettings()
        {
            // Applies the same size and position rules as getSettings before storing, so the
            // values saved here always pass those checks on the next load.
            try
            {
                // A size outside the allowed range is stored as the minimum size.
                if (this.Width >= this.MinimumSize.Width && this.Height >= this.MinimumSize.Height && this.Width < SystemInformation.VirtualScreen.Width && this.Height < SystemInformation.VirtualScreen.Height)
                {
                    Properties.Settings.Default.settings_programFormWidth = this.Width;
                    Properties.Settings.Default.settings_programFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_programFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_programFormHeight = this.MinimumSize.Height;
                }

                // An off-screen position is stored as 0,0.
                if (this.Left + this.Width < 0 || this.Top < 0 || this.Left >= SystemInformation.VirtualScreen.Width || this.Top >= SystemInformation.VirtualScreen.Height)
                {
                    Properties.Settings.Default.settings_programFormLeft = 0;
                    Properties.Settings.Default.settings_programFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_programFormLeft = this.Left;
                    Properties.Settings.Default.settings_programFormTop = this.Top;
                }

                // Save persists the user settings. Any failure is swallowed so that closing the
                // form never fails because of settings.
                Properties.Settings.Default.Save();
            }
            catch
            {
                //--do nothing
            }
        }

        private double calculateTotalHours()
        {
            double totalHours = 0;
            for (int i = 0; i < programStepsDataGrid.Rows.Count; i++)
            {
                try
                {
                    totalHours += Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[exitThresholdColumnIndex].Value);
                }
                catch (FormatException ex)
                {
                }
            }
            return totalHours;

        }

        /// <summary>
        /// Sets the minimum and maximum of the two threshold edits from the tool's calibration
        /// range, converted into the display units chosen on the main form.
        /// </summary>
        private void updateAutoStartThresholdRange()
        {
            // These stay at 0 unless the calibration data is usable.
            double minimumDisplayPressureValue = 0;
            double maximumDisplayPressureValue = 0;
            double minimumDisplayTemperatureValue = 0;
            double maximumDisplayTemperatureValue = 0;

            // The range is taken only from calibration data that is marked OK and is not blank;
            // otherwise the else branch below runs.
            if (mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationsOk && !mainFormInstance.connectedMemoryTool.calibrationInfo.calibrationsBlank)
            {
                // The minimum is rounded half away from zero, and the maximum uses the default
                // round-half-to-even, before both become whole numbers. For example, a minimum of
                // 14.5 becomes 15 and a maximum of 10000.5 becomes 10000.
                minimumDisplayPressureValue = Convert.ToInt32(Math.Round(mainFormInstance.connectedMemoryTool.calibrationInfo.minimumPressure, MidpointRounding.AwayFromZero));
                maximumDisplayPressureValue = Convert.ToInt32(Math.Round(mainFormInstance.connectedMemoryTool.calibrationInfo.maximumPressure));
                minimumDisplayTemperatureValue = Convert.ToInt32(Math.Round(mainFormInstance.connectedMemoryTool.calibrationInfo.minimumTemperature, MidpointRounding.AwayFromZero));
                maximumDisplayTemperatureValue = Convert.ToInt32(Math.Round(mainFormInstance.connectedMemoryTool.calibrationInfo.maximumTemperature));

                //these are to use the newly displayed values to determine what the maximums are
                //switch the units based on the units selected in the unit menu drop down
                switch (mainFormInstance.PressureUnitsSelectionIndex)
                {
                    case 0:
                        //--psi(A) (1 - raw psi(A) - the data stored on the device as Pressure (no unit conversion)
                        break;
                    // Index 0 keeps psi absolute. Gauge psi subtracts AtmosphericValue directly in
                    // psi.
                    case 1:
                        //--psi(G) (2)
                        minimumDisplayPressureValue -= mainFormInstance.AtmosphericValue;
                        maximumDisplayPressureValue -= mainFormInstance.AtmosphericValue;
                        break;
                    // Absolute units are plain conversions from psi.
                    case 2:
                        //--KPa(A) (3) - the data stored on the device as Pressure ( N m^-2 ) then converted
                        minimumDisplayPressureValue = myUnitConversion.psiToKpa(minimumDisplayPressureValue);
                        maximumDisplayPressureValue = myUnitConversion.psiToKpa(maximumDisplayPressureValue);
                        break;
                    case 3:
                        //--KPa(G) (4)
                        minimumDisplayPressureValue = myUnitConversion.psiToKpa(minimumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        // For the gauge variants, AtmosphericValue is subtracted after the
                        // conversion, so it is taken in the selected unit.
                        // updateAutoStartUnits_Native adds it back before converting the other
                        // way.
                        maximumDisplayPressureValue = myUnitConversion.psiToKpa(maximumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        break;
                    case 4:
                        //--Bar(A) (5)
                        minimumDisplayPressureValue = myUnitConversion.psiToBar(minimumDisplayPressureValue);
                        maximumDisplayPressureValue = myUnitConversion.psiToBar(maximumDisplayPressureValue);
                        break;
                    case 5:
                        //--Bar(G) (6)
                        minimumDisplayPressureValue = myUnitConversion.psiToBar(minimumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        maximumDisplayPressureValue = myUnitConversion.psiToBar(maximumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        break;
                    case 6:
                        //Mpa(A) (7)
                        minimumDisplayPressureValue = myUnitConversion.psiToMpa(minimumDisplayPressureValue);
                        maximumDisplayPressureValue = myUnitConversion.psiToMpa(maximumDisplayPressureValue);
                        break;
                    case 7:
                        //Mpa(G) (8)
                        minimumDisplayPressureValue = myUnitConversion.psiToMpa(minimumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        maximumDisplayPressureValue = myUnitConversion.psiToMpa(maximumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        break;
                    case 8:
                        //kgcm2(A) (9)
                        minimumDisplayPressureValue = myUnitConversion.psiToKgCm2(minimumDisplayPressureValue);
                        maximumDisplayPressureValue = myUnitConversion.psiToKgCm2(maximumDisplayPressureValue);
                        break;
                    case 9:
                        //kgcm2(G) (10)
                        minimumDisplayPressureValue = myUnitConversion.psiToKgCm2(minimumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        maximumDisplayPressureValue = myUnitConversion.psiToKgCm2(maximumDisplayPressureValue) - mainFormInstance.AtmosphericValue;
                        break;
                }

                // Temperature is stored in Celsius. Only Fahrenheit and Kelvin need converting,
                // and Celsius passes through unchanged.
                switch (mainFormInstance.TemperatureUnitsSelectionIndex)
                {
                    //fahrenheit needs conversion
                    //--Celsius (0) - the data stored on the device as temperature is the *Celsius* value
                    case 0:
                        break;
                    case 1:
                        //--Fahrenheit (1)
                        minimumDisplayTemperatureValue = myUnitConversion.CelsiusToFahrenheit(minimumDisplayTemperatureValue);
                        maximumDisplayTemperatureValue = myUnitConversion.CelsiusToFahrenheit(maximumDisplayTemperatureValue);
                        break;
                    case 2:
                        //--Kelvin (2)
                        minimumDisplayTemperatureValue = myUnitConversion.CelsiusToKelvin(minimumDisplayTemperatureValue);
                        maximumDisplayTemperatureValue = myUnitConversion.CelsiusToKelvin(maximumDisplayTemperatureValue);
                        break;
                }

                //use the new range values
                autoStartPressureThresholdEdit.Minimum = Convert.ToDecimal(minimumDisplayPressureValue);
                // The minimum is assigned first. Assigning a new range can pull the edit's Value
                // inside the limits; if the value changes, ValueChanged runs
                // updateAutoStartUnits_Native and the stored threshold is rewritten.
                autoStartPressureThresholdEdit.Maximum = Convert.ToDecimal(maximumDisplayPressureValue);
                autoStartTemperatureThresholdEdit.Minimum = Convert.ToDecimal(minimumDisplayTemperatureValue);
                autoStartTemperatureThresholdEdit.Maximum = Convert.ToDecimal(maximumDisplayTemperatureValue);

                
            }
            else
            {
                //there is a problem we are going to set both values, which should prevent the range from being updated.
                autoStartPressureThresholdEdit.Minimum = 0;
                // The pressure range collapses to 0..0, and the temperature edit keeps whatever
                // range it already had.
                autoStartPressureThresholdEdit.Maximum = 0;



            }
        }

        /// <summary>
        /// Updates the selected units for automatic start threshold (pressure)
        /// converts the combobox selected units displayed to native unit on the device.
        /// </summary>
        private void updateAutoStartUnits_Native()
        {
            // Converts both displayed thresholds back to psi absolute and Celsius and stores them
            // in the connected tool's device settings. It runs from both edits' ValueChanged
            // handlers, so any change to either edit, including a change made by code, rewrites
            // both stored thresholds.
            double newValue = 0;
            double newTempValue = 0;
            //--get displayed edit value
            double currentPressure = Convert.ToDouble(autoStartPressureThresholdEdit.Value);
            // Both edits are read each time, so a change to one edit also re-stores the other
            // edit's current value.
            double currentTemp = Convert.ToDouble(autoStartTemperatureThresholdEdit.Value);

            //switch the units based on the units selected in the unit menu drop down
            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                case 0:
                    //--psi(A) (1 - raw psi(A) - the data stored on the device as Pressure (no unit conversion)
                    newValue = currentPressure;
                    break;
                // Gauge psi example: with an AtmosphericValue of 14.7, a displayed 85.3 is stored
                // as 100 psi absolute.
                case 1:
                    //--psi(G) (2)
                    newValue = currentPressure + mainFormInstance.AtmosphericValue;
                    break;
                case 2:
                    //--KPa(A) (3) - the data stored on the device as Pressure ( N m^-2 ) then converted
                    newValue = myUnitConversion.kpaToPsi(currentPressure);
                    break;
                // For gauge units, AtmosphericValue is added in the displayed unit before
                // converting to psi, which reverses the display path. Only indexes 0 to 9 are
                // handled; any other index leaves newValue at 0.
                case 3:
                    //--KPa(G) (4)
                    newValue = myUnitConversion.kpaToPsi(currentPressure + mainFormInstance.AtmosphericValue);
                    break;
                case 4:
                    //--Bar(A) (5)
                    newValue = myUnitConversion.barToPsi(currentPressure);
                    break;
                case 5:
                    //--Bar(G) (6)
                    newValue = myUnitConversion.barToPsi(currentPressure + mainFormInstance.AtmosphericValue);
                    break;
                case 6:
                    //Mpa(A) (7)
                    newValue = myUnitConversion.mpaToPsi(currentPressure);
                    break;
                case 7:
                    //Mpa(G) (8)
                    newValue = myUnitConversion.mpaToPsi(currentPressure + mainFormInstance.AtmosphericValue);
                    break;
                case 8:
                    //kgcm2(A) (9)
                    newValue = myUnitConversion.kgCm2ToPsi(currentPressure);
                    break;
                case 9:
                    //kgcm2(G) (10)
                    newValue = myUnitConversion.kgCm2ToPsi(currentPressure + mainFormInstance.AtmosphericValue);
                    break;
            }

            //switch the units based on the units selected in the unit menu drop down
            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                //--Celsius (0) - the data stored on the device as temperature is the *Celsius* value
                case 0:
                    // Celsius is already native. Fahrenheit and Kelvin convert back to Celsius,
                    // and an unhandled index leaves 0.
                    newTempValue = currentTemp;
                    break;
                case 1:
                    //--Fahrenheit (1)
                    newTempValue = myUnitConversion.fahrenheitToCelsius(currentTemp);
                    break;
                case 2:
                    //--Kelvin (2)
                    newTempValue = myUnitConversion.KelvinToCelsius(currentTemp);
                    break;
            }


            //store the new values in the device settings
            mainFormInstance.connectedMemoryTool.deviceSettings.pressureAutoStartThreshold = newValue;
            // The results go straight into the connected tool's settings object that the rest of
            // the program reads, not into a copy.
            mainFormInstance.connectedMemoryTool.deviceSettings.temperatureAutoStartThreshold= newTempValue;
            
        }

        /// <summary>
        /// Relabels the threshold edits with the current units, resets their ranges from
        /// calibration, and shows the stored native thresholds converted into those units.
        /// </summary>
        public void updateAutoStartUnits_Display()
        {
            
            // The starting values are the stored native values in psi absolute and Celsius.
            double dispPressure = mainFormInstance.connectedMemoryTool.deviceSettings.pressureAutoStartThreshold;
            double dispTemp = mainFormInstance.connectedMemoryTool.deviceSettings.temperatureAutoStartThreshold;

            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                // Each pressure unit index gets its own label text; these indexes match the
                // conversion switches elsewhere in the file.
                case 0:
                    //--Native
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_psiA + ")";
                    break;
                case 1:
                    //--psiG
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_psiG + ")";
                    break;
                case 2:
                    //KpaA
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_kPaA + ")";
                    break;
                case 3:
                    //KpaG
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_kPaG + ")";
                    break;
                case 4:
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_BarA + ")";
                    break;
                case 5:
                    //BarG
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_BarG + ")";
                    break;
                case 6:
                    //MPaA
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_MPaA + ")";
                    break;
                case 7:
                    //MPaG
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_MPaG + ")";
                    break;
                case 8:
                    //kgcm2A
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_kgcm2A + ")";
                    break;
                case 9:
                    //kgcm2G
                    autoStartPressureThresholdLbl.Text = languageResource.str_Pressure + " (" + languageResource.str_kgcm2G + ")";
                    break;
            }

            // Temperature labels follow the same index order: Celsius, Fahrenheit, Kelvin.
            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                case 0:
                    //Celsius
                    autoStartTemperatureThresholdLbl.Text = languageResource.str_Temperature + " (" + languageResource.str_CelsiusAbbr + ")";
                    break;
                case 1:
                    //Fahrenheit
                    autoStartTemperatureThresholdLbl.Text = languageResource.str_Temperature + " (" + languageResource.str_FahrenheitAbbr + ")";
                    break;  
                case 2:
                    //Kelvin
                    autoStartTemperatureThresholdLbl.Text = languageResource.str_Temperature + " (" + languageResource.str_KelvinAbbr + ")";
                    break;        

            }            

            // The range is updated before the values are assigned, so each assignment is checked
            // against the new limits.
            updateAutoStartThresholdRange();

            //each unit selected in the main menu converts the new value to suit
            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                case 0:
                    //--Native - no conversion
                    break;
                // Gauge psi example: a stored 100 psi absolute with an AtmosphericValue of 14.7 is
                // shown as 85.3.
                case 1:
                    //Relative to Atmosphere bias
                    dispPressure -= mainFormInstance.AtmosphericValue;
                    break;
                case 2:
                    //KpaA
                    dispPressure = myUnitConversion.psiToKpa(dispPressure);
                    break;
                // Gauge units convert first and then subtract AtmosphericValue in the displayed
                // unit, which mirrors updateAutoStartThresholdRange.
                case 3:
                    //KpaG
                    dispPressure = myUnitConversion.psiToKpa(dispPressure)-mainFormInstance.AtmosphericValue;
                    break;
                case 4:
                    //BarA
                    dispPressure = myUnitConversion.psiToBar(dispPressure);
                    break;
                case 5:
                    //BarG
                    dispPressure = myUnitConversion.psiToBar(dispPressure) - mainFormInstance.AtmosphericValue;
                    break;
                case 6:
                    //MPaA
                    dispPressure = myUnitConversion.psiToMpa(dispPressure);
                    break;
                case 7:
                    //MPaG
                    dispPressure = myUnitConversion.psiToMpa(dispPressure) - mainFormInstance.AtmosphericValue;
                    break;
                case 8:
                    //kgcm2A
                    dispPressure = myUnitConversion.psiToKgCm2(dispPressure);
                    break;
                case 9:
                    //kgcm2G
                    dispPressure = myUnitConversion.psiToKgCm2(dispPressure) - mainFormInstance.AtmosphericValue;
                    break;
            }

            // Celsius passes through unchanged; Fahrenheit and Kelvin are converted from the
            // stored Celsius value.
            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                case 0:
                    //CelP
                    break;
                case 1:
                    //FarP
                    dispTemp = myUnitConversion.CelsiusToFahrenheit(dispTemp);
                    break;
                case 2:
                    //KelP
                    dispTemp = myUnitConversion.CelsiusToKelvin(dispTemp);
                    break;
            }

            //use the new values in the displays
            try
            {
                // A value outside the edit's range throws, and the edit falls back to its Minimum.
                // Either way, a change in Value fires ValueChanged, which stores the shown value
                // back through updateAutoStartUnits_Native.
                autoStartPressureThresholdEdit.Value = Convert.ToDecimal(dispPressure);
            }
            catch
            {
                // After this fallback, the stored pressure threshold becomes the converted
                // minimum.
                autoStartPressureThresholdEdit.Value = autoStartPressureThresholdEdit.Minimum;
            }

            try
            {
                // Temperature follows the same rule as pressure and falls back to its Minimum when
                // out of range.
                autoStartTemperatureThresholdEdit.Value = Convert.ToDecimal(dispTemp);
            }
            catch
            {
                autoStartTemperatureThresholdEdit.Value = autoStartTemperatureThresholdEdit.Minimum;
            }
        }

        /// <summary>
        /// Rebuilds the whole form from the connected tool's deviceSettings: grid rows, totals,
        /// memory and extended modes, auto start values, job fields and the projected start time.
        /// It is called after construction, after reading the program and after a successful write.
        /// </summary>
        private void refreshProgram()
        {
                // The next grid row to fill. It advances only when a device step is actually
                // shown.
                int dataGridRowIndex = 0; //the dataGridView has 0 based indexing Rows[0]
                double totalHours = 0;
                // Sums only the sample counts of time steps, which feed the totals and the
                // remaining capacity.
                double cumulativeSamples = 0;
                // Assigned in both branches of the memory mode check below and then clamped at 0.
                double availableSamples;

                // The text boxes are emptied first, so a device field that is empty leaves its box
                // blank.
                batterySerialTextbox.Clear();
                jobNumberTextbox.Clear();
                ticketNumberTextbox.Clear();

                totalHoursLbl.Text = "";
                totalSamplesLbl.Text = "";
                samplesRemainingLbl.Text ="";

                // The grid is rebuilt empty, with step numbers and the default exit type, before
                // the device steps are copied into it.
                initializeProgramGrid();

                //turn these on and off depending on device capabilities
                if (mainFormInstance.connectedMemoryTool.AutoStartFlag)
                {
                    // The auto start controls are shown only for tools that support auto start,
                    // and the program details box is moved to fit.
                    setThresholdGroupBoxVisibleState(true);
                    setEnabledAutoStartCheckBoxVisibleState(true);
                    setAutoStartSampleRateLabelVisibleState(true);
                    setPreAutoStartSampleRateEditVisibleState(true);

                    // The top is set to 78 so that the box sits below the threshold group.
                    programDetailsGroupBox.Top = 78;
                    // The formula reduces to controlButtonsGroupBox.Location.Y minus Top, so the
                    // box ends exactly where the button group begins. For example, 301 - 78 gives
                    // a height of 223.
                    programDetailsGroupBox.Height = this.Height - controlButtonsGroupBox.Height - programDetailsGroupBox.Top - (this.Height - controlButtonsGroupBox.Location.Y - controlButtonsGroupBox.Height);
                }
                else
                {
                    setThresholdGroupBoxVisibleState(false);
                    setEnabledAutoStartCheckBoxVisibleState(false);
                    setAutoStartSampleRateLabelVisibleState(false);
                    setPreAutoStartSampleRateEditVisibleState(false);

                    // Without auto start the box moves up to 12, and its height becomes 301 - 12 =
                    // 289 with the designer layout.
                    programDetailsGroupBox.Top = 12;
                    programDetailsGroupBox.Height = this.Height - controlButtonsGroupBox.Height - programDetailsGroupBox.Top - (this.Height - controlButtonsGroupBox.Location.Y - controlButtonsGroupBox.Height);
                }

                //only for rows with data
                if (mainFormInstance.connectedMemoryTool.deviceSettings.programSteps.Count > 0)
                {
                    //go through each of the Preset number of steps that the device supports, then see if there is data. If there is data update, or else exit
                    for (int programStepIndex = 1; programStepIndex < mainFormInstance.connectedMemoryTool.deviceSettings.programSteps.Count; programStepIndex++)
                    {
                        // The loop starts at index 1 because index 0 is the initial default step
                        // that gatherProgramSteps puts in front and the grid never shows.
                        programStep ps = new programStep();

                        ps = mainFormInstance.connectedMemoryTool.deviceSettings.programSteps[programStepIndex];

                        // A last step with a sample rate of 30 and a Duration first trigger is
                        // treated as the closing step and is not shown.
                        if (programStepIndex == (mainFormInstance.connectedMemoryTool.deviceSettings.programSteps.Count - 1) && ps.sampleRate == 30 && ps.searchTrigger(0).type == (int)triggerTypes.Duration)
                        {
                            break;
                        }

                        //handle exit type and threshold
                        try
                        {
                            // Steps without triggers are skipped and do not use a grid row. If an
                            // index is out of range, the exception is caught and that step is
                            // dropped.
                            if (ps.triggerList.Count > 0)
                            {
                                // The sample rate is copied unchanged from the device step.
                                programStepsDataGrid.Rows[dataGridRowIndex].Cells[samplingRateColumnIndex].Value = ps.sampleRate;
                                // The trigger type number is used directly as an index into the
                                // combo items, so type numbers must match the order of the
                                // TriggerTypesDictionary keys.
                                programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeColumnIndex].Value = triggerTypeColumn.Items[ps.triggerList[0].type];
                                
                                // Duration thresholds are stored in seconds and shown as hours
                                // truncated to two decimals. For example, 4000 s is 1.1111 h;
                                // times 100 gives 111.11, truncated to 111, so 1.11 is shown.
                                switch (ps.triggerList[0].type)
                                {
                                    //--time
                                    case (int)triggerTypes.Duration:
                                        //--threshold value (duration)
                                        programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value = (Math.Truncate(ps.triggerList[0].exitThreshold / 3600 * 100) / 100);
                                        programStepsDataGrid.Rows[dataGridRowIndex].Cells[totalSamplesColumnIndex].Value = ps.totalSamples;
                                        // Time steps add their shown hours and the device's sample
                                        // count to the running totals.
                                        totalHours += Convert.ToDouble(programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value);
                                        cumulativeSamples += Convert.ToUInt64(programStepsDataGrid.Rows[dataGridRowIndex].Cells[totalSamplesColumnIndex].Value);
                                        break;
                                    // Other exit types show their raw threshold, leave total
                                    // samples blank and add nothing to the totals.
                                    default:
                                        //--threshold value (no units)
                                        programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value = ps.triggerList[0].exitThreshold;
                                        programStepsDataGrid.Rows[dataGridRowIndex].Cells[totalSamplesColumnIndex].Value = "";
                                        break;
                                }

                                // The units cell is looked up from the same trigger type number.
                                programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeUnitsColumnIndex].Value = mainFormInstance.connectedMemoryTool.getTriggerTypeUnits(ps.triggerList[0].type);

                                // The row index moves on only after a step has been written, so
                                // skipped device steps leave no gaps in the grid.
                                dataGridRowIndex++;
                            }
                        }
                        catch (ArgumentOutOfRangeException ex)
                        {
                        }
                    }
                }

                // The memory mode decides which capacity the remaining count is taken from. It
                // also sets the radio button and both tracking flags, so the next click on the
                // other mode recalculates.
                if (mainFormInstance.connectedMemoryTool.deviceSettings.IsContiguous)
                {
                    // Example: a contiguous capacity of 100000 with 720 programmed samples leaves
                    // 99280.
                    availableSamples = (mainFormInstance.connectedMemoryTool.getSampleCapacity(false)) - cumulativeSamples;
                    setContiguousRadioButtonCheckedState(true);
                    contiguousRadioButtonSelected = true;
                    redundantRadioButtonSelected = false;
                }
                else
                {
                    // Redundant mode asks the tool for its capacity with true and contiguous mode
                    // with false.
                    availableSamples = (mainFormInstance.connectedMemoryTool.getSampleCapacity(true)) - cumulativeSamples;
                    setRedundantRadioButtonCheckedState(true);
                    contiguousRadioButtonSelected = false;
                    redundantRadioButtonSelected = true;
                }

                // When the program asks for more samples than the capacity, 0 remaining is shown
                // instead of a negative number.
                if (availableSamples < 0)
                {
                    availableSamples = 0;
                }

                

                // The SRO checkbox mirrors the device only for SRO tools. For other tools
                // setUserLevelControls clears it.
                if (mainFormInstance.connectedMemoryTool.SROFlag)
                {
                    setSROModeCheckBoxCheckedState(mainFormInstance.connectedMemoryTool.deviceSettings.enableSROMode);
                }

                // For variable sampling tools, the fast sampling checkbox shows the device value
                // and is editable unless controls are disabled. For other tools it is unchecked
                // and disabled.
                if (mainFormInstance.connectedMemoryTool.VariableSamplingFlag)
                {
                    if (!mainFormInstance.ControlsDisabled)
                    {
                        setFastSamplingModeCheckBoxEnabledState(true);
                    }
                    else
                    {
                        setFastSamplingModeCheckBoxEnabledState(false);
                    }
                    setFastSamplingModeCheckBoxCheckedState(mainFormInstance.connectedMemoryTool.deviceSettings.enableFastSamplingMode);
                }
                else
                {
                    setFastSamplingModeCheckBoxEnabledState(false);
                    setFastSamplingModeCheckBoxCheckedState(false);
                }

                if (mainFormInstance.connectedMemoryTool.AutoStartFlag)
                {
                    // Auto start tools: the checkbox, the pre-start rate range and value, and the
                    // threshold ranges, values and enabled states are loaded in that order.
                    setEnabledAutoStartCheckBoxCheckedState(mainFormInstance.connectedMemoryTool.deviceSettings.enableAutoStartMode);

                    //set the range of the displayed individually, since the calibrationview will change based on units selection
                    //pressure and temp range

                    updatePreAutoStartSamplingRange();
                    try
                    {
                        // updatePreAutoStartSamplingRange has just capped the edit, so normally
                        // the device's pre-start rate is loaded. A device value outside the edit's
                        // range throws and is replaced by the Minimum.
                        if (preAutoStartSampleRateEdit.Value > Convert.ToDecimal(mainFormInstance.connectedMemoryTool.MaximumPreAutoStartSampleRate))
                        {
                            preAutoStartSampleRateEdit.Value = Convert.ToDecimal(mainFormInstance.connectedMemoryTool.MaximumPreAutoStartSampleRate);
                        }
                        else
                        {
                            preAutoStartSampleRateEdit.Value = Convert.ToDecimal(mainFormInstance.connectedMemoryTool.deviceSettings.preAutoStatSampleRate);
                        }
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        // ArgumentOutOfRangeException is what a NumericUpDown throws for a value
                        // outside Minimum..Maximum.
                        preAutoStartSampleRateEdit.Value = preAutoStartSampleRateEdit.Minimum;
                    }


                    // The range goes before the displayed values. Setting Checked by code does not
                    // raise Click, so autoStartThresholdCheck has to be called here to match the
                    // inner controls to the checkbox.
                    updateAutoStartThresholdRange();
                    updateAutoStartUnits_Display();
                    autoStartThresholdCheck();
                }
                else
                {
                    // For tools without auto start, the checkbox is cleared and the pre-start rate
                    // returns to its Minimum.
                    setEnabledAutoStartCheckBoxCheckedState(false);
                    preAutoStartSampleRateEdit.Value = preAutoStartSampleRateEdit.Minimum;
                }

                // The singular unit word is used only when the value is exactly 1; hours are shown
                // rounded to three decimals.
                if (totalHours == 1)
                { 
                    totalHoursLbl.Text = Math.Round(totalHours, 3).ToString() + " " + languageResource.str_Hour;
                }
                else
                {
                    totalHoursLbl.Text = Math.Round(totalHours, 3).ToString() + " " + languageResource.str_Hours;
                }

                // The total sample count uses the same singular and plural rule.
                if (cumulativeSamples == 1)
                {
                    totalSamplesLbl.Text = cumulativeSamples.ToString() + " " + languageResource.str_Sample;
                }
                else
                {
                    totalSamplesLbl.Text = cumulativeSamples.ToString() + " " + languageResource.str_Samples;
                }

                // The remaining sample count uses the same rule.
                if (availableSamples == 1)
                { 
                    samplesRemainingLbl.Text = availableSamples.ToString() + " " + languageResource.str_SampleRemaining;
                }
                else
                {
                    samplesRemainingLbl.Text = availableSamples.ToString() + " " + languageResource.str_SamplesRemaining; 
                }

            // MaxLength limits what the user can type to the lengths the device can store.
            batterySerialTextbox.MaxLength = mainFormInstance.connectedMemoryTool.deviceSettings.BatterySerialStringLength;
            jobNumberTextbox.MaxLength = mainFormInstance.connectedMemoryTool.deviceSettings.JobNumberStringLength;
            ticketNumberTextbox.MaxLength = mainFormInstance.connectedMemoryTool.deviceSettings.TicketNumberStringLength;
            // Only non-empty device strings are copied; empty ones leave the boxes as cleared at
            // the start.
            if (mainFormInstance.connectedMemoryTool.deviceSettings.batterySerialNumber != "")
            {
                try
                {
                    batterySerialTextbox.Text = mainFormInstance.connectedMemoryTool.deviceSettings.batterySerialNumber;
                }
                catch
                {
                    batterySerialTextbox.Text = "";
                }
            }

            if (mainFormInstance.connectedMemoryTool.deviceSettings.jobNumber != "")
            {
                try
                {
                    jobNumberTextbox.Text = mainFormInstance.connectedMemoryTool.deviceSettings.jobNumber;
                }
                catch
                {
                    jobNumberTextbox.Text = "";
                }
            }

            if (mainFormInstance.connectedMemoryTool.deviceSettings.ticketNumber != "")
            {
                try
                {
                    ticketNumberTextbox.Text = mainFormInstance.connectedMemoryTool.deviceSettings.ticketNumber;
                }
                catch
                {
                    ticketNumberTextbox.Text = "";
                }
            }

            // DateTime.FromOADate(0) stands for "no projected start" throughout this form. Any
            // other value checks the Start Time box and loads both pickers.
            if (mainFormInstance.connectedMemoryTool.deviceSettings.projectedStartDate != DateTime.FromOADate(0))
            {
                setProjectedStartDateCheckboxCheckedState(true);

                try
                {
                    try
                    {
                        // A value before a picker's MinDate throws ArgumentOutOfRangeException,
                        // and that picker shows its MinDate instead.
                        dateTimePickerDate.Value = mainFormInstance.connectedMemoryTool.deviceSettings.projectedStartDate;
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        dateTimePickerDate.Value = dateTimePickerDate.MinDate;
                    }
                    try
                    {
                        dateTimePickerTime.Value = mainFormInstance.connectedMemoryTool.deviceSettings.projectedStartDate;
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        dateTimePickerTime.Value = dateTimePickerTime.MinDate;
                    }
                }
                catch
                {
                    // Any other failure unchecks the box and resets both pickers to the "no start"
                    // value.
                    setProjectedStartDateCheckboxCheckedState(false);
                    dateTimePickerDate.Value = DateTime.FromOADate(0);
                    dateTimePickerTime.Value = DateTime.FromOADate(0);
                }
            }
            else
            {
                // Without a projected start, the checkbox is cleared and both pickers get the "no
                // start" value.
                setProjectedStartDateCheckboxCheckedState(false);
                dateTimePickerDate.Value = DateTime.FromOADate(0);
                dateTimePickerTime.Value = DateTime.FromOADate(0);
            }




            // Setting Checked by code does not raise Click, so the pickers' enabled state is
            // synced to the checkbox here.
            projectedStartDateCheck();



        } 

        /// <summary>
        /// Initializes the program grid
        /// This is seperated out so that when the memory functions like import and read program are used
        /// they can reset the grid the same as during application start up
        /// </summary>
        public void initializeProgramGrid()
        {
            // Setting RowCount to 0 removes every row and value before the grid is rebuilt.
            programStepsDataGrid.RowCount = 0;
            //--try to handle erroneous values that may come from devices that underreport 
            try
            {
                // The first and last device steps are never shown, so a tool with 12 steps gets 10
                // rows. A count below 2 gives an empty grid.
                if ((mainFormInstance.connectedMemoryTool.NumberOfProgramSteps - 2) >= 0)          //end step doesnt not need to be in the UI
                {
                    programStepsDataGrid.RowCount = (mainFormInstance.connectedMemoryTool.NumberOfProgramSteps - 2);
                }
                else
                {
                    programStepsDataGrid.RowCount = 0;
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // An out-of-range row count from the tool also leaves the grid empty.
                programStepsDataGrid.RowCount = 0;   
            }
            

            // Header and cell fonts are reset to regular weight, replacing the bold set in the
            // designer styles.
            programStepsDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(this.programStepsDataGrid.Font, FontStyle.Regular);
            programStepsDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            programStepsDataGrid.DefaultCellStyle.Font = new Font(this.programStepsDataGrid.Font, FontStyle.Regular);
            //setup list of exittype options and rows with default exit type.
            triggerTypeColumn.Items.Clear();
            // The exit type items are the dictionary keys in enumeration order. That position is
            // the trigger type number used by refreshProgram, checkProgramInput and
            // gatherProgramSteps.
            for (int triggeTypesIndex = 0; triggeTypesIndex < mainFormInstance.connectedMemoryTool.TriggerTypesDictionary.Count; triggeTypesIndex++)
            {
                //fill the list of triggers from the device
                triggerTypeColumn.Items.Add(mainFormInstance.connectedMemoryTool.TriggerTypesDictionary.Keys.ElementAt(triggeTypesIndex));


            }

            //default trigger to timer and labels
            for (int rowIndex = 1; rowIndex <= programStepsDataGrid.RowCount; rowIndex++)
            {
                // Rows are numbered from 1. Each row starts with exit type item 0, the time type,
                // when the tool reports any types.
                programStepsDataGrid.Rows[rowIndex - 1].Cells[0].Value = rowIndex.ToString();
                // If the tool reports no trigger types, the exit type cells stay empty.
                if (triggerTypeColumn.Items.Count>0)
                {
                    programStepsDataGrid.Rows[rowIndex - 1].Cells[2].Value = triggerTypeColumn.Items[0];
                }
                
            }

            // Column headers are reapplied from languageResource whenever the grid is rebuilt.
            intervalNumberColumn.HeaderText = languageResource.str_IntervalNumber;
            sampleRateColumn.HeaderText = languageResource.str_SampleRateSecs;
            triggerTypeColumn.HeaderText = languageResource.str_StepType;
            exitValueColumn.HeaderText = languageResource.str_Threshold;
            totalSamplesColumn.HeaderText = languageResource.str_TotalSamples;

        }

        private void autoStartThresholdCheck()
        {
            // All six auto start inputs follow the auto start checkbox. The checked state is read
            // through its helper once for each control.
            setAutoStartPressureThresholdLabelEnabledState(getEnabledAutoStartCheckBoxCheckedState());
            setAutoStartPressureThresholdEditEnabledState(getEnabledAutoStartCheckBoxCheckedState());
            setAutoStartTemperatureThresholdLabelEnabledState(getEnabledAutoStartCheckBoxCheckedState());
            setAutoStartTemperatureThresholdEditEnabledState(getEnabledAutoStartCheckBoxCheckedState());
            setPreAutoStartSampleRateEditEnabledState(getEnabledAutoStartCheckBoxCheckedState());
            setAutoStartSampleRateLabelEnabledState(getEnabledAutoStartCheckBoxCheckedState());
        }

        private void projectedStartDateCheck()
        {
            // Both pickers can be edited only while the Start Time box is checked.
            setDateTimePickerDateEnabledState(getProjectedStartDateCheckboxCheckedState());
            setDateTimePickerTimeEnabledState(getProjectedStartDateCheckboxCheckedState());
        }

        /// <summary>
        /// Checks Program variable and updates some interface fields
        /// </summary>
        private void checkProgram()
        {
            // Brings the whole grid back in line with the tool's rules after a mode change or an
            // import: time setting, pre-start rate limit, then each row, then the totals.
            if (mainFormInstance.connectedMemoryTool.VariableSamplingFlag)
            {

                // Fast sampling passes 0 to setTimeSetting and normal sampling passes 1, before
                // the rows are checked.
                if (getFastSamplingModeCheckBoxCheckedState())
                {
                    mainFormInstance.connectedMemoryTool.setTimeSetting(0);
                }
                else
                {
                    mainFormInstance.connectedMemoryTool.setTimeSetting(1);
                }
            }

            // The pre-start sample rate is re-capped only for auto start tools.
            if (mainFormInstance.connectedMemoryTool.AutoStartFlag)
            {
                updatePreAutoStartSamplingRange();
            }

            // Each row is checked in turn. A row's duration check counts the rows already
            // corrected above it.
            for (int rowIndex = 0; rowIndex < programStepsDataGrid.RowCount; rowIndex++)
            {
                checkProgramInput(rowIndex);
            }

            // The totals are recalculated once, after every row has been checked.
            calculateProgramSummary();

        }

        /// <summary>
        /// Checks trigger sample rate input
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string checkTriggerSampleRateInput(string input)
        {

            try
            {
                Convert.ToDouble(input);
                if (input == null)
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
            double value = Convert.ToDouble(input);
            if (value < 0)
            {
                value = 0;
            }
            
                
            //--get adjusted value
            value = mainFormInstance.connectedMemoryTool.checkAcceptableSampleRate_Program(value);

            return Convert.ToString(value);
        }

        /// <summary>
        /// Checks primary trigger input; checks trigger input and outputs to the other inputs
        /// </summary>
        /// <param name="rowIndex"></param>
        private void checkProgramInput(int rowIndex)
        {
            // Validates one grid row. It blanks invalid numbers, clamps negatives to 0, lets the
            // tool adjust the sample rate and duration, truncates the threshold to two decimals,
            // and fills in units and total samples.
            double exitThreshold;
            double sampleRate;
            double totalIntervalDuration = 0;
            // Stays -1 when the row has no exit type, and -1 is what gets passed to
            // checkAcceptableIntervalDuration.
            int exitType = -1;

            // check that sample rate data is valid
            try
            {
                Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value);
                if (programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value == null)
                {
                    programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value = "";
                    programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = "";
                    return;
                }
            }
            catch
            {
                programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value = "";
                programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = "";
                return;
            }
            // check that exit threshold data is valid

            try
            {
                // The exit threshold gets the same check. An invalid threshold blanks the
                // threshold and total samples but keeps the sample rate.
                Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value);
                if (programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value == null)
                {
                    programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = "";
                    programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value = "";
                    return;
                }
            }
            catch
            {
                programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = "";
                programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value = "";
                return;
            }

            // Negative sample rates are raised to 0 before the tool adjusts them.
            sampleRate = Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value);
            if (sampleRate < 0)
            {
                sampleRate = 0;
            }

            // Negative thresholds are clamped to 0 the same way.
            exitThreshold = Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value);
            if (exitThreshold < 0)
            {
                exitThreshold = 0;
            }

            // The tool returns the nearest sample rate it accepts, and that value is written back
            // to the cell below.
            sampleRate = mainFormInstance.connectedMemoryTool.checkAcceptableSampleRate_Program(sampleRate);

            //--the calculation is based on the total duration of the steps, rather than the start and stop
            //--check total duration
            for (int count = 0; count < programStepsDataGrid.RowCount; count++)
            {
                // Sums the hour values of every other row that has both cells filled and exit type
                // item 0; the row being checked is left out. For example, rows of 2 h and 3 h give
                // 5 for a third row.
                if (count != rowIndex)
                {
                    if (programStepsDataGrid.Rows[count].Cells[samplingRateColumnIndex].Value != null
                        && programStepsDataGrid.Rows[count].Cells[exitThresholdColumnIndex].Value != null)
                    {
                        if (Convert.ToString(programStepsDataGrid.Rows[count].Cells[samplingRateColumnIndex].Value) != ""
                            && Convert.ToString(programStepsDataGrid.Rows[count].Cells[exitThresholdColumnIndex].Value) != "")
                        {
                            if (programStepsDataGrid.Rows[count].Cells[exitTypeColumnIndex].Value != null)
                            {
                                try
                                {
                                    // Rows whose values cannot be converted are skipped by the
                                    // empty catch.
                                    if (triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[count].Cells[exitTypeColumnIndex].Value) == 0)
                                    {
                                        //threshold day accumulator
                                        if (Convert.ToString(programStepsDataGrid.Rows[count].Cells[exitThresholdColumnIndex].Value) !="")
                                        {
                                            totalIntervalDuration += Convert.ToDouble(programStepsDataGrid.Rows[count].Cells[exitThresholdColumnIndex].Value);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }

            // A fixed 0.008333333333333333 is added to the accumulated duration before the tool's
            // limit check.
            totalIntervalDuration += 0.008333333333333333;

            // The row's own exit type number is taken from the position of its combo value.
            if (programStepsDataGrid.Rows[rowIndex].Cells[exitTypeColumnIndex].Value != null)
            {
                exitType = triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[rowIndex].Cells[exitTypeColumnIndex].Value);
            }

            //--check value of duration input
            exitThreshold = mainFormInstance.connectedMemoryTool.checkAcceptableIntervalDuration(exitType,exitThreshold,totalIntervalDuration);
            // After the tool's duration check, the threshold is truncated, not rounded, to two
            // decimals. For example, 1.239 becomes 1.23.
            exitThreshold = Math.Truncate(exitThreshold * 100) / 100;
            // The sample rate is written back as text and the threshold as a number. Both writes
            // raise CellValueChanged.
            programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value = sampleRate.ToString();
            programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = exitThreshold;

            // The units cell is refreshed from the row's current exit type.
            programStepsDataGrid.Rows[rowIndex].Cells[exitTypeUnitsColumnIndex].Value = mainFormInstance.connectedMemoryTool.getTriggerTypeUnits(triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[rowIndex].Cells[exitTypeColumnIndex].Value));

            // For time steps, samples = hours × 3600 / rate, rounded. For example, 2 h at 10 s
            // gives 720, and 2 h at 7 s gives 1028.57, rounded to 1029.
            if (exitType == 0)//time threshold (hours)
            {
                double totalSamples = (exitThreshold) / ((sampleRate) / 3600);
                totalSamples = Math.Round(totalSamples);
                programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value = totalSamples.ToString();
            }
            else
            {
                // Other exit types have no sample count.
                programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value = "";
            }
        }

        /// <summary>
        /// This reprograms the maximum sample rate for the pre-auto start based on the program output
        /// </summary>
        private void updatePreAutoStartSamplingRange()
        {            
            // Caps the pre-start sample rate edit at the tool's MaximumPreAutoStartSampleRate. The
            // value is lowered first, then the Maximum is set.
            if (mainFormInstance.connectedMemoryTool.AutoStartFlag)
            { 
                if (preAutoStartSampleRateEdit.Value > Convert.ToDecimal(mainFormInstance.connectedMemoryTool.MaximumPreAutoStartSampleRate))
                {
                    preAutoStartSampleRateEdit.Value = Convert.ToDecimal(mainFormInstance.connectedMemoryTool.MaximumPreAutoStartSampleRate);
                }
                // The Maximum is set after the value has been brought within it.
                preAutoStartSampleRateEdit.Maximum = Convert.ToDecimal(mainFormInstance.connectedMemoryTool.MaximumPreAutoStartSampleRate);
            }
        }

        /// <summary>
        /// Calculates program summary, duration
        /// </summary>
        private void calculateProgramSummary()
        {
            // Recomputes the three summary labels from the grid as it stands, without validating
            // any row.
            double cumulativeSamples = 0;
            double totalHours = 0;
            double availableSamples = 0;

            // Scans every row. Only rows of exit type item 0 with both cells non-null add hours
            // and samples.
            for (int rowIndex = 0; rowIndex < programStepsDataGrid.RowCount; rowIndex++)
            {
                if (programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value != null
                    && programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value != null)
                {
                    try
                    {
                        // An empty or unparsable cell throws, and the empty catch leaves that row
                        // out of both totals.
                        if (triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[rowIndex].Cells[exitTypeColumnIndex].Value) == 0)
                        {
                            totalHours += Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value);
                            // Sample counts are truncated to whole numbers before they are added.
                            cumulativeSamples += Convert.ToUInt64(Math.Truncate(Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value)));
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // The capacity follows the radio button currently checked on the form, not the device
            // setting.
            if (getRedundantRadioButtonCheckedState())
            {
                availableSamples = mainFormInstance.connectedMemoryTool.getSampleCapacity(true) - cumulativeSamples;
            }
            else
            {
                availableSamples = mainFormInstance.connectedMemoryTool.getSampleCapacity(false) - cumulativeSamples;
            }

            // The remaining count never goes below 0.
            if (availableSamples < 0)
            {
                availableSamples = 0;
            }


            // The labels use the same singular and plural rules as refreshProgram.
            if (totalHours == 1)
            {
                totalHoursLbl.Text = Math.Round(totalHours, 3).ToString() + " " + languageResource.str_Hour;
            }
            else
            {
                totalHoursLbl.Text = Math.Round(totalHours, 3).ToString() + " " + languageResource.str_Hours;
            }

            // The sample total follows the same rule.
            if (cumulativeSamples == 1)
            {
                totalSamplesLbl.Text = cumulativeSamples.ToString() + " " + languageResource.str_Sample;

            }
            else
            {
                totalSamplesLbl.Text = cumulativeSamples.ToString() + " " + languageResource.str_Samples;
            }
            

            if (availableSamples == 1)
            { 
                samplesRemainingLbl.Text = availableSamples.ToString() + " " + languageResource.str_SampleRemaining;
            }
            else
            {
                samplesRemainingLbl.Text = availableSamples.ToString() + " " + languageResource.str_SamplesRemaining;
            }
        }

        /// <summary>
        /// Imports program settings.
        /// </summary>
        public bool importProgram()
        {
            // Loads a .prg program file into the grid and controls without touching the device.
            // The first line must be "Program". Legacy rows "rate,value" follow until
            // "ProgramDetails" (then serial, job and ticket lines), and then the markers
            // ProjectedStartTime, FastSamplingMode, SROMode, MemoryMode, AutoStart and Program+ in
            // that order, each followed by its values. It returns false only when the first line
            // is wrong.
            bool successfulCompletion = true;

            // A default path next to the executable. It is replaced by the file chosen in the
            // dialog before anything is read.
            string programInfoPath = Application.StartupPath + Convert.ToChar(0x5C) + "programInfo.prg";

            string programLine = "";
            string[] items;
            string[] fieldParts;
            string numberFormatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string delimiter;

            string exitSampleRate = "";
            string exitValue = "";
            string exitType = "";

            //--declare columns where items are to be placed
            int exitTypeColumn = 0;
            int exitTypeIndex = -1;
            int dataGridRowIndex = 0;

            // The open dialog is shared with the main form, so its title, folder, file name and
            // filter are all set again here. The file name defaults to the tool's serial number.
            mainFormInstance.openFileDialog.Title = languageResource.str_ImportProgramInfo;
            mainFormInstance.openFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.openFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber;
            mainFormInstance.openFileDialog.Filter = languageResource.str_ProgramFile + " (*.prg)|*.prg|" + languageResource.str_AnyFile + " (*.*)|*.*";
            mainFormInstance.openFileDialog.DefaultExt = ".prg";
            // If the dialog is cancelled or returns an empty file name, nothing changes and the
            // method returns true.
            if (mainFormInstance.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // An empty file name also skips the import, and the method still returns true.
                if (mainFormInstance.openFileDialog.FileName != "")
                {
                    //--set current directory
                    try
                    {
                        // The chosen folder is remembered for the next file dialog; failures are
                        // ignored.
                        Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.openFileDialog.FileName);
                        Properties.Settings.Default.Save();
                    }
                    catch
                    {
                        //use local resource
                    }

                    //--reset program grid
                    initializeProgramGrid();

                    //--reset program details
                    batterySerialTextbox.Text = "";
                    // The grid and job fields are reset before reading, so nothing from the
                    // previous program survives a partial file.
                    jobNumberTextbox.Text = "";
                    ticketNumberTextbox.Text = "";

                    // From here on, the path the user picked replaces the default path.
                    programInfoPath = mainFormInstance.openFileDialog.FileName;

                    try
                    {
                        // The using block closes the reader, even when a read throws into the
                        // outer catch.
                        using (StreamReader programInfoReader = File.OpenText(programInfoPath))
                        {
                            // Reads the first line, which must be "Program"; any other first line
                            // gives the invalid file message.
                            programLine = programInfoReader.ReadLine();

                            //--file is a program file
                            if (programLine == "Program")
                            {
                                //set delimiter
                                delimiter = ",";

                                //--read first line
                                programLine = programInfoReader.ReadLine();

                                // Legacy rows fill the grid from the top.
                                dataGridRowIndex = 0;

                                // Each legacy line is handled only while more text follows it, up
                                // to NumberOfProgramSteps lines, and the loop stops at the
                                // ProgramDetails marker.
                                while (programInfoReader.Peek() > -1 && dataGridRowIndex < mainFormInstance.connectedMemoryTool.NumberOfProgramSteps && programLine != "ProgramDetails")
                                {
                                    // A line holding only a comma leaves its row empty, but the
                                    // row still counts.
                                    if (programLine != delimiter)
                                    {
                                        // The line is split at its first comma into the sample
                                        // rate and the exit value.
                                        exitTypeIndex = programLine.IndexOf(delimiter);
                                        if (exitTypeIndex > -1)
                                        {
                                            exitSampleRate = programLine.Substring(0, exitTypeIndex);
                                            exitValue = programLine.Substring(exitTypeIndex + 1, (programLine.Length - (exitTypeIndex + 1)));

                                            try
                                            {
                                                // Values are stored as raw text; checkProgram
                                                // validates them at the end.
                                                programStepsDataGrid.Rows[dataGridRowIndex].Cells[samplingRateColumnIndex].Value = exitSampleRate;

                                                programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value = exitValue;
                                            }
                                            catch (ArgumentOutOfRangeException ex)
                                            {
                                                //if there is an error we don't care, since we will just leave that value unchanged
                                            }
                                        }
                                    }

                                    // The row index advances for every line read, whether or not
                                    // it held values.
                                    dataGridRowIndex++;
                                    programLine = programInfoReader.ReadLine();
                                }

                                //--program details block
                                if (programInfoReader.Peek() > -1)
                                {
                                    // Each section is found by reading forward from the current
                                    // line. A marker that appears before the previous section in
                                    // the file is therefore never found.
                                    while (programInfoReader.Peek() > -1 && programLine != "ProgramDetails")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }

                                    // A section's values are read only while more lines follow the
                                    // marker.
                                    if (programInfoReader.Peek() > -1)
                                    {
                                        programLine = programInfoReader.ReadLine();
                                        // The three lines after ProgramDetails are the battery
                                        // serial, job number and ticket number, copied as typed.
                                        batterySerialTextbox.Text = programLine;

                                        if (programInfoReader.Peek() > -1)
                                        {
                                            programLine = programInfoReader.ReadLine();
                                            jobNumberTextbox.Text = programLine;
                                        }

                                        if (programInfoReader.Peek() > -1)
                                        {
                                            programLine = programInfoReader.ReadLine();
                                            ticketNumberTextbox.Text = programLine;
                                        }
                                    }
                                }

                                //--program date
                                if (programInfoReader.Peek() > -1)
                                {
                                    // ProjectedStartTime is followed by a date in OLE Automation
                                    // number form.
                                    while (programInfoReader.Peek() > -1 && programLine != "ProjectedStartTime")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }

                                    if (programInfoReader.Peek() > -1)
                                    {
                                        programLine = programInfoReader.ReadLine();
                                        try
                                        {
                                            // The number is parsed with the current culture. A
                                            // value above 0 checks the box and loads both pickers.
                                            // A non-numeric value, or 0 and below, leaves the box
                                            // unchecked.
                                            double dateInNumeric = Convert.ToDouble(programLine);
                                            if (dateInNumeric > 0)
                                            {
                                                setProjectedStartDateCheckboxCheckedState(true);
                                                try
                                                {
                                                    setProjectedStartDateCheckboxCheckedState(true);
                                                    // A date the picker rejects unchecks the box again
                                                    // and resets the picker.
                                                    dateTimePickerDate.Value = DateTime.FromOADate(dateInNumeric);
                                                }
                                                catch
                                                {
                                                    setProjectedStartDateCheckboxCheckedState(false);
                                                    dateTimePickerDate.Value = DateTime.FromOADate(0);
                                                }
                                                try
                                                {
                                                    dateTimePickerTime.Value = DateTime.FromOADate(dateInNumeric);
                                                }
                                                catch
                                                {
                                                    setProjectedStartDateCheckboxCheckedState(false);
                                                    dateTimePickerTime.Value = DateTime.FromOADate(0);
                                                }
                                            }
                                            else
                                            {
                                                setProjectedStartDateCheckboxCheckedState(false);
                                            }
                                        }
                                        catch (FormatException ex)
                                        {
                                            setProjectedStartDateCheckboxCheckedState(false);
                                        }
                                    }
                                }

                                //--fast mode
                                setFastSamplingModeCheckBoxCheckedState(false);
                                // Fast sampling defaults to off and is turned on only by "on", in
                                // any letter case, for tools with variable sampling.
                                if (programInfoReader.Peek() > -1)
                                {
                                    while (programInfoReader.Peek() > -1 && programLine != "FastSamplingMode")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }

                                    if (programInfoReader.Peek() > -1)
                                    {
                                        programLine = programInfoReader.ReadLine();
                                        // The comparison ignores letter case.
                                        if (programLine.ToLower() == "on" && mainFormInstance.connectedMemoryTool.VariableSamplingFlag)
                                        {
                                            setFastSamplingModeCheckBoxCheckedState(true);
                                        }
                                    }
                                }

                                //--sro mode
                                setSROModeCheckBoxCheckedState(false);
                                // SRO mode follows the same rule and needs the tool's SRO flag.
                                if (programInfoReader.Peek() > -1)
                                {
                                    while (programInfoReader.Peek() > -1 && programLine != "SROMode")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }

                                    if (programInfoReader.Peek() > -1)
                                    {
                                        programLine = programInfoReader.ReadLine();
                                        // SRO is turned on only for tools that report the SRO
                                        // flag.
                                        if (programLine.ToLower() == "on" && mainFormInstance.connectedMemoryTool.SROFlag)
                                        {
                                            setSROModeCheckBoxCheckedState(true);
                                        }
                                    }
                                }

                                //--sample mode
                                setContiguousRadioButtonCheckedState(true);
                                // The memory mode defaults to contiguous. "redundant" switches it,
                                // and any other word keeps contiguous.
                                if (programInfoReader.Peek() > -1)
                                {
                                    while (programInfoReader.Peek() > -1 && programLine != "MemoryMode")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }

                                    if (programInfoReader.Peek() > -1)
                                    {
                                        programLine = programInfoReader.ReadLine();
                                        // Checking one radio button clears the other in the same
                                        // group box.
                                        if (programLine.ToLower() == "contiguous")
                                        {
                                            setContiguousRadioButtonCheckedState(true);
                                        }
                                        else if (programLine.ToLower() == "redundant")
                                        {
                                            setRedundantRadioButtonCheckedState(true);
                                        }
                                    }
                                }

                                //--auto start
                                setEnabledAutoStartCheckBoxCheckedState(false);
                                // AutoStart "on", on an auto start tool, is followed by three
                                // lines: the pre-start sample rate, then the pressure and
                                // temperature thresholds in the current display units.
                                if (programInfoReader.Peek() > -1)
                                {
                                    while (programInfoReader.Peek() > -1 && programLine != "AutoStart")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }
                                    if (programInfoReader.Peek() > -1)
                                    {

                                        programLine = programInfoReader.ReadLine();
                                        // Without "on" or without tool support, the auto start
                                        // checkbox stays cleared.
                                        if (programLine.ToLower() == "on" && mainFormInstance.connectedMemoryTool.AutoStartFlag)
                                        {
                                            setEnabledAutoStartCheckBoxCheckedState(true);
                                            if (programInfoReader.Peek() > -1)
                                            {
                                                programLine = programInfoReader.ReadLine();
                                                try
                                                {
                                                    // Non-numeric or out-of-range values fall back to
                                                    // the edit's Minimum.
                                                    preAutoStartSampleRateEdit.Value = Convert.ToDecimal(programLine);
                                                }
                                                catch (FormatException ex)
                                                {
                                                    preAutoStartSampleRateEdit.Value = preAutoStartSampleRateEdit.Minimum;
                                                }
                                                catch (ArgumentOutOfRangeException ex)
                                                {
                                                    preAutoStartSampleRateEdit.Value = preAutoStartSampleRateEdit.Minimum;
                                                }
                                                if (programInfoReader.Peek() > -1)
                                                {

                                                    if (programInfoReader.Peek() > -1)
                                                    {
                                                        programLine = programInfoReader.ReadLine();
                                                        try
                                                        {
                                                            // Assigning a threshold raises ValueChanged, which
                                                            // converts it and stores it in the connected tool's
                                                            // device settings straight away.
                                                            autoStartPressureThresholdEdit.Value = Convert.ToDecimal(programLine);
                                                        }
                                                        catch (FormatException ex)
                                                        {
                                                            autoStartPressureThresholdEdit.Value = autoStartPressureThresholdEdit.Minimum;
                                                        }
                                                        catch (ArgumentOutOfRangeException ex)
                                                        {
                                                            autoStartPressureThresholdEdit.Value = autoStartPressureThresholdEdit.Minimum;
                                                        }
                                                        if (programInfoReader.Peek() > -1)
                                                        {
                                                            programLine = programInfoReader.ReadLine();
                                                            try
                                                            {
                                                                autoStartTemperatureThresholdEdit.Value = Convert.ToDecimal(programLine);
                                                            }
                                                            catch (FormatException ex)
                                                            {
                                                                autoStartTemperatureThresholdEdit.Value = autoStartTemperatureThresholdEdit.Minimum;
                                                            }
                                                            catch (ArgumentOutOfRangeException ex)
                                                            {
                                                                autoStartTemperatureThresholdEdit.Value = autoStartTemperatureThresholdEdit.Minimum;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //--program
                                if (programInfoReader.Peek() > -1)
                                {
                                    // The Program+ section replaces any legacy rows: the grid is
                                    // reset when the marker is found and is refilled from the top.
                                    while (programInfoReader.Peek() > -1 && programLine != "Program+")
                                    {
                                        programLine = programInfoReader.ReadLine();
                                    }

                                    dataGridRowIndex = 0;
                                    // The grid is reset only when the marker was actually found.
                                    if (programLine == "Program+")
                                    {
                                        initializeProgramGrid();
                                    }

                                    // One line per grid row, up to NumberOfProgramSteps lines,
                                    // while text remains.
                                    while (programInfoReader.Peek() > -1 && dataGridRowIndex < mainFormInstance.connectedMemoryTool.NumberOfProgramSteps)
                                    {
                                        programLine = programInfoReader.ReadLine();
                                        // Line layout: "rate|type,value[,more]|...". Empty fields
                                        // between bars are dropped.
                                        items = programLine.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        if (items.Length > 0)
                                        {
                                            exitSampleRate = items[0];
                                            // The first field is always the sample rate.
                                            programStepsDataGrid.Rows[dataGridRowIndex].Cells[samplingRateColumnIndex].Value = exitSampleRate;

                                            for (int columnIndex = 1; columnIndex < items.Length; columnIndex++)
                                            {
                                                // Only the first MaximumTriggersPerStep trigger
                                                // fields are read. Each one overwrites the same type
                                                // and value cells, so the last valid field is what
                                                // the row shows.
                                                if (columnIndex <= mainFormInstance.connectedMemoryTool.MaximumTriggersPerStep)
                                                {
                                                    fieldParts = items[columnIndex].Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
                                                    if (fieldParts.Length > 0)
                                                    {
                                                        try
                                                        {
                                                        // A non-numeric type number reads as 0, which is the
                                                        // first exit type.
                                                        exitTypeColumn = Convert.ToInt16(fieldParts[0]);
                                                        }
                                                        catch (FormatException ex)
                                                        {
                                                        exitTypeColumn = 0;
                                                        }

                                                        // A type number with no matching combo item skips
                                                        // the whole field, including its value.
                                                        if (exitTypeColumn >= 0 && exitTypeColumn < triggerTypeColumn.Items.Count)
                                                        {
                                                            programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeColumnIndex].Value = triggerTypeColumn.Items[exitTypeColumn];
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }

                                                    if (fieldParts.Length > 1)
                                                    {
                                                        exitValue = fieldParts[1];
                                                        programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value = exitValue;
                                                    }
                                                    // Units follow the exit type set just above.
                                                    programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeUnitsColumnIndex].Value = mainFormInstance.connectedMemoryTool.getTriggerTypeUnits(triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeColumnIndex].Value));
                                                    if (fieldParts.Length > 2)
                                                    {
                                                        exitType = fieldParts[2];
                                                    }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        // Every line uses up a row, even a line that turned out
                                        // empty.
                                        dataGridRowIndex++;

                                    }
                                }

                                //--check imported data
                                checkProgram();
                            }
                                //--file is not a program file
                            else
                            {
                                // The file is not a program file: an error message is shown and
                                // false is returned.
                                showMessageBox(languageResource.str_InvalidFile, messageBoxIcons.Error);
                                successfulCompletion = false;
                            }
                        }
                    }
                    catch
                    {
                        //--user elected to continue with default import or a previous selected import.
                        checkProgram();
                    }
                }
            }
            // Also true when the dialog was cancelled or when a read error was caught. In that
            // case checkProgram has run over whatever was loaded.
            return successfulCompletion;
        }


        /// <summary>
        /// Inserts an empty row at the selected row and moves the following rows down,
        /// provided the last row is empty.
        /// </summary>
        /// <param name="selectedRow">the index of the currently selected row</param>
        private void insertProgramRow(int selectedRow)
        {
            // Inserts an empty row at selectedRow by shifting the rows below it down one place.
            // This happens only when the last row is free, so no step is pushed off the end.
            int lastRowIndex = programStepsDataGrid.RowCount - 1;

            // The last row counts as free when its Total Samples cell is null or empty.
            if (programStepsDataGrid.Rows[lastRowIndex].Cells[totalSamplesColumnIndex].Value == null
                || Convert.ToString(programStepsDataGrid.Rows[lastRowIndex].Cells[totalSamplesColumnIndex].Value) == "")
            {
                // The shift runs from the bottom up, so each row is copied before it is
                // overwritten.
                for (int rowIndex = lastRowIndex; rowIndex >= selectedRow; rowIndex--)
                {
                    // Row 0 has no row above it, so the shift stops there.
                    if (rowIndex == 0)
                    {
                        break;
                    }

                    programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value = programStepsDataGrid.Rows[rowIndex - 1].Cells[samplingRateColumnIndex].Value;
                    programStepsDataGrid.Rows[rowIndex].Cells[exitTypeColumnIndex].Value = programStepsDataGrid.Rows[rowIndex - 1].Cells[exitTypeColumnIndex].Value;
                    programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = programStepsDataGrid.Rows[rowIndex - 1].Cells[exitThresholdColumnIndex].Value;
                    programStepsDataGrid.Rows[rowIndex].Cells[exitTypeUnitsColumnIndex].Value = programStepsDataGrid.Rows[rowIndex - 1].Cells[exitTypeUnitsColumnIndex].Value;
                    programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value = programStepsDataGrid.Rows[rowIndex - 1].Cells[totalSamplesColumnIndex].Value;
                }

                // The freed row gets blank values and exit type item 0. The summary is not
                // recalculated, because the totals do not change.
                programStepsDataGrid.Rows[selectedRow].Cells[samplingRateColumnIndex].Value = "";
                programStepsDataGrid.Rows[selectedRow].Cells[exitTypeColumnIndex].Value = triggerTypeColumn.Items[0];
                programStepsDataGrid.Rows[selectedRow].Cells[exitThresholdColumnIndex].Value = "";
                programStepsDataGrid.Rows[selectedRow].Cells[exitTypeUnitsColumnIndex].Value = "";
                programStepsDataGrid.Rows[selectedRow].Cells[totalSamplesColumnIndex].Value = "";
            }
        }

        /// <summary>
        /// Deletes the selected row, moves the following rows up and clears the last row.
        /// Disables the Delete Row button while working and updates the program summary.
        /// </summary>
        /// <param name="selectedRow">the index of the currently selected row</param>
        private void deleteProgramRow(int selectedRow)
        {
            // The Delete button stays disabled while the rows shift and is enabled again at the
            // end.
            setDeleteProgramStepButtonEnabledState(false);

            // Runs top-down, copying each following row into the current one, so the selected
            // row's values are dropped.
            for (int rowIndex = selectedRow; rowIndex < programStepsDataGrid.RowCount - 1; rowIndex++)
            {
                programStepsDataGrid.Rows[rowIndex].Cells[samplingRateColumnIndex].Value = programStepsDataGrid.Rows[rowIndex + 1].Cells[samplingRateColumnIndex].Value;
                programStepsDataGrid.Rows[rowIndex].Cells[exitTypeColumnIndex].Value = programStepsDataGrid.Rows[rowIndex + 1].Cells[exitTypeColumnIndex].Value;
                programStepsDataGrid.Rows[rowIndex].Cells[exitThresholdColumnIndex].Value = programStepsDataGrid.Rows[rowIndex + 1].Cells[exitThresholdColumnIndex].Value;
                programStepsDataGrid.Rows[rowIndex].Cells[exitTypeUnitsColumnIndex].Value = programStepsDataGrid.Rows[rowIndex + 1].Cells[exitTypeUnitsColumnIndex].Value;
                programStepsDataGrid.Rows[rowIndex].Cells[totalSamplesColumnIndex].Value = programStepsDataGrid.Rows[rowIndex + 1].Cells[totalSamplesColumnIndex].Value;
            }

            // The last row is cleared, with exit type item 0, so the row count stays the same.
            programStepsDataGrid.Rows[programStepsDataGrid.RowCount - 1].Cells[samplingRateColumnIndex].Value = "";
            programStepsDataGrid.Rows[programStepsDataGrid.RowCount - 1].Cells[exitTypeColumnIndex].Value = triggerTypeColumn.Items[0];
            programStepsDataGrid.Rows[programStepsDataGrid.RowCount - 1].Cells[exitThresholdColumnIndex].Value = "";
            programStepsDataGrid.Rows[programStepsDataGrid.RowCount - 1].Cells[exitTypeUnitsColumnIndex].Value = "";
            programStepsDataGrid.Rows[programStepsDataGrid.RowCount - 1].Cells[totalSamplesColumnIndex].Value = "";

            // The totals are recalculated because a time step may have been removed.
            calculateProgramSummary();

            setDeleteProgramStepButtonEnabledState(true);
        }

        /// <summary>
        /// Edits the program row. Currently has no effect.
        /// </summary>
        /// <param name="selectedRow">selected (active) row index</param>
        private void editProgramRow(int selectedRow)
        {
        }


        /// <summary>
        /// Gathers the program steps and auto start settings from the form into the device settings
        /// </summary>
        /// <param name="program">a program reference</param>
        private void gatherProgramSteps(ref deviceSettings program)
        {
            // Builds a device program from the form. It converts the auto start thresholds to psi
            // absolute and Celsius, then adds the tool's default initial step, one step per valid
            // grid row and the tool's default final step, and stores the list in
            // program.programSteps.
            int dataGridRowIndex;
            int programStepIndex;
            int exitType;

            List<programStep> programSteps = new List<programStep>();
            programStep nextProgramStep = new programStep();
            programStep.SchedulerTrigger tempTigger;

            //get the autostart values
            double pressureThreshold = Convert.ToDouble(autoStartPressureThresholdEdit.Value);
            double temperatureThreshold = Convert.ToDouble(autoStartTemperatureThresholdEdit.Value);

            // The auto start flag and pre-start rate are copied as shown; the pre-start rate needs
            // no unit conversion.
            program.enableAutoStartMode = getEnabledAutoStartCheckBoxCheckedState();
            program.preAutoStatSampleRate = Convert.ToDouble(preAutoStartSampleRateEdit.Value);

            // The same conversions as updateAutoStartUnits_Native. Gauge units add
            // AtmosphericValue in the displayed unit before converting to psi.
            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                //--Native
                case 0:
                    break;
                case 1:
                    //--psi(G) (2)
                    pressureThreshold += mainFormInstance.AtmosphericValue;
                    break;
                case 2:
                    //--Kpa(A) (3)
                    pressureThreshold = myUnitConversion.kpaToPsi(pressureThreshold);
                    break;
                case 3:
                    //--Kpa(G) (4)
                    pressureThreshold = myUnitConversion.kpaToPsi(pressureThreshold + mainFormInstance.AtmosphericValue);
                    break;
                case 4:
                    //--Bar(A) (5)
                    pressureThreshold = myUnitConversion.barToPsi(pressureThreshold);
                    break;
                case 5:
                    //--Bar(G) (6)
                    pressureThreshold = myUnitConversion.barToPsi(pressureThreshold + mainFormInstance.AtmosphericValue);
                    break;
                case 6:
                    //Mpa(A) (7)
                    pressureThreshold = myUnitConversion.mpaToPsi(pressureThreshold);
                    break;
                case 7:
                    //Mpa(G) (8)
                    pressureThreshold = myUnitConversion.mpaToPsi(pressureThreshold + mainFormInstance.AtmosphericValue);
                    break;
                case 8:
                    //kgcm2(A) (9)
                    pressureThreshold = myUnitConversion.kgCm2ToPsi(pressureThreshold);
                    break;
                case 9:
                    //kgcm2(G) (10)
                    pressureThreshold = myUnitConversion.kgCm2ToPsi(pressureThreshold + mainFormInstance.AtmosphericValue);
                    break;
            }

            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                //--Celsius (0) - the data stored on the device as temperature is the *Celsius* value
                case 0:
                    break;
                case 1:
                    //--Fahrenheit (1)
                    temperatureThreshold = myUnitConversion.fahrenheitToCelsius(temperatureThreshold);
                    break;
                case 2:
                    //--Kelvin (2)
                    temperatureThreshold = myUnitConversion.KelvinToCelsius(temperatureThreshold);
                    break;
            }

            // Native pressure and temperature thresholds go into the settings being built.
            program.pressureAutoStartThreshold = pressureThreshold;
            program.temperatureAutoStartThreshold = temperatureThreshold;

            //--fill initial row
            programSteps.Add(mainFormInstance.connectedMemoryTool.getInitialDefaultProgramStep());

            // Grid rows are walked from the top. programStepIndex starts at 2, goes up by one for
            // each step that is added, and is passed to that step's trigger.
            dataGridRowIndex = 0;
            programStepIndex = 2;
            for (; dataGridRowIndex < programStepsDataGrid.RowCount; dataGridRowIndex++)
            {

                // Each row gets a fresh step object, so no trigger list carries over from the
                // previous row.
                nextProgramStep = new programStep();

                //--try to get program values for the actual row
                try
                {
                    // Rows with no sample rate or no exit type are left out. A value that cannot
                    // be converted throws, and the catch skips the row as well.
                    if (programStepsDataGrid.Rows[dataGridRowIndex].Cells[samplingRateColumnIndex].Value != null && Convert.ToString(programStepsDataGrid.Rows[dataGridRowIndex].Cells[samplingRateColumnIndex].Value) != "")
                    {
                        if (programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeColumnIndex].Value != null)
                        {
                            nextProgramStep.sampleRate = Convert.ToDouble(programStepsDataGrid.Rows[dataGridRowIndex].Cells[samplingRateColumnIndex].Value);
                            nextProgramStep.sampleRate = mainFormInstance.connectedMemoryTool.checkAcceptableSampleRate_Program(nextProgramStep.sampleRate);
                            // The exit type number is the combo item's position. A value not found
                            // in the items gives -1, and the row is skipped.
                            exitType = triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitTypeColumnIndex].Value);

                            if (exitType > -1)
                            {
                                switch (exitType)
                                {
                                    // Time steps convert hours to seconds, and samples =
                                    // truncate(seconds / rate). For example, 1.5 h at 10 s gives
                                    // 5400 s and 540 samples.
                                    case 0:  // Timer
                                        tempTigger = new programStep.SchedulerTrigger(exitType, Convert.ToDouble(programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value) * 3600, programStepIndex);
                                        nextProgramStep.triggerList.Add(tempTigger);


                                        nextProgramStep.totalSamples = Convert.ToUInt64(Math.Truncate(tempTigger.exitThreshold / nextProgramStep.sampleRate));
                                        break;
                                    // Other types keep the raw threshold and report 0 samples.
                                    default:
                                        tempTigger = new programStep.SchedulerTrigger(exitType, Convert.ToDouble(programStepsDataGrid.Rows[dataGridRowIndex].Cells[exitThresholdColumnIndex].Value), programStepIndex);
                                        nextProgramStep.triggerList.Add(tempTigger);

                                        nextProgramStep.totalSamples = 0;
                                        break;
                                }
                                // Only valid rows become steps, so empty rows in the middle of the
                                // grid are dropped from the device program.
                                programSteps.Add(nextProgramStep);
                                programStepIndex++;

                            }
                        }
                    }
                }
                catch
                {
                    // there were no values to read
                }
            }

            //--fill final row
            programSteps.Add(mainFormInstance.connectedMemoryTool.getFinalDefaultProgramStep(programSteps.Count));

            //load final values into device
            program.programSteps = programSteps;

        }

        /// <summary>
        /// Gathers program details.
        /// </summary>
        /// <param name="program">a program reference</param>
        public void gatherProgramDetails(ref deviceSettings program)
        {
            //add filling of logged Cumulative Samples field 
            program.cumulativeSamples = program.getCumulativeSamples();

            //--write program details
            program.batterySerialNumber = batterySerialTextbox.Text;
            // The job fields are copied exactly as typed.
            program.jobNumber = jobNumberTextbox.Text;
            program.ticketNumber = ticketNumberTextbox.Text;
            // Stamped with the local time at the moment the program is gathered.
            program.dateProgrammed = DateTime.Now;

            // The time picker holds the full date and time, because the two ValueChanged handlers
            // keep both pickers on the same value.
            if (getProjectedStartDateCheckboxCheckedState())
            {
                program.projectedStartDate = dateTimePickerTime.Value;
            }
            else
            {
                // The "no projected start" value, matching the check in refreshProgram.
                program.projectedStartDate = DateTime.FromOADate(0);
            }

            //--sro mode
            program.enableSROMode = getSROModeCheckBoxCheckedState();
            //--Sample mode
            program.IsContiguous = getContiguousRadioButtonCheckedState();

            //--Variablerate mode
            program.enableFastSamplingMode = getFastSamplingModeCheckBoxCheckedState();
        }

        /// <summary>
        /// Writes the program from the local program display to the device.
        /// This function is optimized so that it only executes one command
        /// </summary>
        private void saveProgram()
        {
            // Writes the program currently shown on the form to the tool in one write command,
            // after checking that the connected device is valid.
            bool deviceValid = false;
            string replyText;
            deviceSettings tempDeviceSettings = new deviceSettings();
            bool customMemoryText = false;
            
            // Steps are gathered before details. Every caller in this form uses this order.
            gatherProgramSteps(ref tempDeviceSettings);
            gatherProgramDetails(ref tempDeviceSettings);

            ulong cumulativeSamples = tempDeviceSettings.cumulativeSamples;

            // If validation fails, the reply text is shown as a communication error. If the device
            // is reachable but not valid, nothing is written and no error is reported here.
            if (mainFormInstance.validateDevice(out deviceValid, true,out replyText))
            {
                if (deviceValid)
                {
                    // writeDeviceSettings sets customMemoryText through the ref argument. A failed
                    // write reports the tool's most recent communication failure message.
                    if (mainFormInstance.connectedMemoryTool.writeDeviceSettings(mainFormInstance.GlobalComPortNumber, tempDeviceSettings, ref customMemoryText))
                        {
                            // Unless customMemoryText was set, the form and the main form's
                            // device, battery and diagnostic views are refreshed from the newly
                            // written settings.
                            if (!customMemoryText)
                            {
                                refreshProgram();
                                mainFormInstance.updateDeviceInfomation();
                               mainFormInstance.updateBatteryCalculator(mainFormInstance.connectedMemoryTool, mainFormInstance.MemoryDeviceConnected);
                                mainFormInstance.updateDiagnostics();
                            }


                        }
                        else
                        {
                            //--feedback that the program write was not properly completed.
                            mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }
                    // The main and download views are refreshed whenever the device was valid,
                    // whether or not the write succeeded.
                    mainFormInstance.updateMain();
                    mainFormInstance.updateDownload();
                }
            }
            else
            {
                //--feedback that the program write was not properly completed.
                mainFormInstance.setCommunicationErrorStatus(replyText);
            }
        }
        /// <summary>
        /// Sends the program currently shown on the form to the printer.
        /// </summary>
        private void sendProgramToPrinter()
        {

            // Prints the program as it currently stands on the form, including unsaved edits, as
            // the main form's text export.
            deviceSettings currentDeviceSettings = new deviceSettings();



            // Used only as the print document's name: the serial number, the device information
            // text and .txt.
            string filename = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_DeviceInformation + ".txt";

            // The same gathering order as saveProgram, into a throwaway settings object.
            gatherProgramSteps(ref currentDeviceSettings);
            gatherProgramDetails(ref currentDeviceSettings);


            //--resource, string to be printed
            
            stringToPrint = mainFormInstance.exportAllInformationString(currentDeviceSettings, mainFormInstance.connectedMemoryTool);
           
            //actual printing
            
            printDocument.DocumentName = filename;

            
            // The shared print dialog is pointed at this form's document before it is shown.
            mainFormInstance.printDialog.Document = printDocument;

            if (mainFormInstance.printDialog.ShowDialog() == DialogResult.OK)
            {
                // Print raises PrintPage until the text runs out.
                printDocument.Print();
            }
            
        }

        /// <summary>
        /// Every get and set helper below follows this pattern: when called off the UI thread, it
        /// re-enters itself through Invoke on the control's thread; otherwise it touches the
        /// property directly.
        /// </summary>
        private void setBatterySerialLabelEnabledState(Boolean enabled)
        {
            if (batterySerialLbl.InvokeRequired)
            {
                batterySerialLbl.Invoke(new Action<Boolean>(setBatterySerialLabelEnabledState), new object[] { enabled });
            }
            else
            {
                // Disabling a label greys its caption.
                batterySerialLbl.Enabled = enabled;
            }
        }

        private void setBatterySerialLabelVisibleState(Boolean enabled)
        {
            if (batterySerialLbl.InvokeRequired)
            {
                batterySerialLbl.Invoke(new Action<Boolean>(setBatterySerialLabelVisibleState), new object[] { enabled });
            }
            else
            {
                batterySerialLbl.Visible = enabled;
            }
        }

        private void setJobNumberLabelEnabledState(Boolean enabled)
        {
            if (jobNumberLbl.InvokeRequired)
            {
                jobNumberLbl.Invoke(new Action<Boolean>(setJobNumberLabelEnabledState), new object[] { enabled });
            }
            else
            {
                jobNumberLbl.Enabled = enabled;
            }
        }

        private void setJobNumberLabelVisibleState(Boolean enabled)
        {
            if (jobNumberLbl.InvokeRequired)
            {
                jobNumberLbl.Invoke(new Action<Boolean>(setJobNumberLabelVisibleState), new object[] { enabled });
            }
            else
            {
                jobNumberLbl.Visible = enabled;
            }
        }

        private void setTicketNumberLabelEnabledState(Boolean enabled)
        {
            if (ticketNumberLbl.InvokeRequired)
            {
                ticketNumberLbl.Invoke(new Action<Boolean>(setTicketNumberLabelEnabledState), new object[] { enabled });
            }
            else
            {
                ticketNumberLbl.Enabled = enabled;
            }
        }

        private void setTicketNumberLabelVisibleState(Boolean enabled)
        {
            if (ticketNumberLbl.InvokeRequired)
            {
                ticketNumberLbl.Invoke(new Action<Boolean>(setTicketNumberLabelVisibleState), new object[] { enabled });
            }
            else
            {
                ticketNumberLbl.Visible = enabled;
            }
        }

        private void setAutoStartPressureThresholdLabelEnabledState(Boolean enabled)
        {
            if (autoStartPressureThresholdLbl.InvokeRequired)
            {
                autoStartPressureThresholdLbl.Invoke(new Action<Boolean>(setAutoStartPressureThresholdLabelEnabledState), new object[] { enabled });
            }
            else
            {
                autoStartPressureThresholdLbl.Enabled = enabled;
            }
        }

        private void setAutoStartPressureThresholdLabelVisibleState(Boolean enabled)
        {
            if (autoStartPressureThresholdLbl.InvokeRequired)
            {
                autoStartPressureThresholdLbl.Invoke(new Action<Boolean>(setAutoStartPressureThresholdLabelVisibleState), new object[] { enabled });
            }
            else
            {
                autoStartPressureThresholdLbl.Visible = enabled;
            }
        }

        private void setAutoStartPressureThresholdEditEnabledState(Boolean enabled)
        {
            if (autoStartPressureThresholdEdit.InvokeRequired)
            {
                autoStartPressureThresholdEdit.Invoke(new Action<Boolean>(setAutoStartPressureThresholdEditEnabledState), new object[] { enabled });
            }
            else
            {
                autoStartPressureThresholdEdit.Enabled = enabled;
            }
        }

        private void setAutoStartPressureThresholdEditVisibleState(Boolean enabled)
        {
            if (autoStartPressureThresholdEdit.InvokeRequired)
            {
                autoStartPressureThresholdEdit.Invoke(new Action<Boolean>(setAutoStartPressureThresholdEditVisibleState), new object[] { enabled });
            }
            else
            {
                autoStartPressureThresholdEdit.Visible = enabled;
            }
        }

        private void setAutoStartTemperatureThresholdLabelEnabledState(Boolean enabled)
        {
            if (autoStartTemperatureThresholdLbl.InvokeRequired)
            {
                autoStartTemperatureThresholdLbl.Invoke(new Action<Boolean>(setAutoStartTemperatureThresholdLabelEnabledState), new object[] { enabled });
            }
            else
            {
                autoStartTemperatureThresholdLbl.Enabled = enabled;
            }
        }

        private void setAutoStartTemperatureThresholdLabelVisibleState(Boolean enabled)
        {
            if (autoStartTemperatureThresholdLbl.InvokeRequired)
            {
                autoStartTemperatureThresholdLbl.Invoke(new Action<Boolean>(setAutoStartTemperatureThresholdLabelVisibleState), new object[] { enabled });
            }
            else
            {
                autoStartTemperatureThresholdLbl.Visible = enabled;
            }
        }

        private void setAutoStartTemperatureThresholdEditEnabledState(Boolean enabled)
        {
            if (autoStartTemperatureThresholdEdit.InvokeRequired)
            {
                autoStartTemperatureThresholdEdit.Invoke(new Action<Boolean>(setAutoStartTemperatureThresholdEditEnabledState), new object[] { enabled });
            }
            else
            {
                autoStartTemperatureThresholdEdit.Enabled = enabled;
            }
        }

        private void setAutoStartTemperatureThresholdEditVisibleState(Boolean enabled)
        {
            if (autoStartTemperatureThresholdEdit.InvokeRequired)
            {
                autoStartTemperatureThresholdEdit.Invoke(new Action<Boolean>(setAutoStartTemperatureThresholdEditVisibleState), new object[] { enabled });
            }
            else
            {
                autoStartTemperatureThresholdEdit.Visible = enabled;
            }
        }

        private void setAutoStartSampleRateLabelEnabledState(Boolean enabled)
        {
            if (autoStartSampleRateLbl.InvokeRequired)
            {
                autoStartSampleRateLbl.Invoke(new Action<Boolean>(setAutoStartSampleRateLabelEnabledState), new object[] { enabled });
            }
            else
            {
                autoStartSampleRateLbl.Enabled = enabled;
            }
        }

        private void setAutoStartSampleRateLabelVisibleState(Boolean enabled)
        {
            if (autoStartSampleRateLbl.InvokeRequired)
            {
                autoStartSampleRateLbl.Invoke(new Action<Boolean>(setAutoStartSampleRateLabelVisibleState), new object[] { enabled });
            }
            else
            {
                autoStartSampleRateLbl.Visible = enabled;
            }
        }
        
        /// <summary>
        /// Getters return through a Func delegate and cast the boxed result back to Boolean.
        /// </summary>
        private Boolean getInsertProgramStepButtonEnabledState()
        {
            if (insertProgramStepBtn.InvokeRequired)
            {
                return (Boolean)insertProgramStepBtn.Invoke(new Func<Boolean>(getInsertProgramStepButtonEnabledState));
            }
            else
            {
                return insertProgramStepBtn.Enabled;
            }
        }

        /// <summary>
        /// Besides Enabled, this setter swaps the button image to the enabled or disabled picture.
        /// </summary>
        private void setInsertProgramStepButtonEnabledState(Boolean enabled)
        {
            if (insertProgramStepBtn.InvokeRequired)
            {
                insertProgramStepBtn.Invoke(new Action<Boolean>(setInsertProgramStepButtonEnabledState), new object[] { enabled});
            }
            else
            {
                insertProgramStepBtn.Enabled = enabled;
                // The image swap keeps the look in line with the state set just above.
                if (enabled)
                {
                    insertProgramStepBtn.BackgroundImage = mainFormInstance.InsertProgramStepButtonImageEnabled;
                }
                else
                {
                    insertProgramStepBtn.BackgroundImage = mainFormInstance.InsertProgramStepButtonImageDisabled;
                }
            }
        }

        private void setInsertProgramStepButtonVisibleState(Boolean visible)
        {
            if (insertProgramStepBtn.InvokeRequired)
            {
                insertProgramStepBtn.Invoke(new Action<Boolean>(setInsertProgramStepButtonVisibleState), new object[] { visible });
            }
            else
            {
                insertProgramStepBtn.Visible = visible;
            }
        }

        private Boolean getDeleteProgramStepButtonEnabledState()
        {
            if (deleteProgramStepBtn.InvokeRequired)
            {
                return (Boolean)deleteProgramStepBtn.Invoke(new Func<Boolean>(getDeleteProgramStepButtonEnabledState));
            }
            else
            {
                return deleteProgramStepBtn.Enabled;
            }
        }

        private void setDeleteProgramStepButtonEnabledState(Boolean enabled)
        {
            if (deleteProgramStepBtn.InvokeRequired)
            {
                deleteProgramStepBtn.Invoke(new Action<Boolean>(setDeleteProgramStepButtonEnabledState), new object[] { enabled });
            }
            else
            {
                deleteProgramStepBtn.Enabled = enabled;
                if (enabled)
                {
                    deleteProgramStepBtn.BackgroundImage = mainFormInstance.DeleteProgramStepButtonImageEnabled;
                }
                else
                {
                    deleteProgramStepBtn.BackgroundImage = mainFormInstance.DeleteProgramStepButtonImageDisabled;
                }
            }
        }

        private void setDeleteProgramStepButtonVisibleState(Boolean visible)
        {
            if (deleteProgramStepBtn.InvokeRequired)
            {
                deleteProgramStepBtn.Invoke(new Action<Boolean>(setDeleteProgramStepButtonVisibleState), new object[] { visible });
            }
            else
            {
                deleteProgramStepBtn.Visible = visible;
            }
        }


        private Boolean getEditProgramStepButtonEnabledState()
        {
            if (editProgramStepBtn.InvokeRequired)
            {
                return (Boolean)editProgramStepBtn.Invoke(new Func<Boolean>(getEditProgramStepButtonEnabledState));
            }
            else
            {
                return editProgramStepBtn.Enabled;
            }
        }

        private void setEditProgramStepButtonEnabledState(Boolean enabled)
        {
            if (editProgramStepBtn.InvokeRequired)
            {
                editProgramStepBtn.Invoke(new Action<Boolean>(setEditProgramStepButtonEnabledState), new object[] { enabled });
            }
            else
            {
                editProgramStepBtn.Enabled = enabled;
                if (enabled)
                {
                    editProgramStepBtn.BackgroundImage = mainFormInstance.EditProgramStepButtonImageEnabled;
                }
                else
                {
                    editProgramStepBtn.BackgroundImage = mainFormInstance.EditProgramStepButtonImageDisabled;
                }
            }
        }

        private void setEditProgramStepButtonVisibleState(Boolean visible)
        {
            if (deleteProgramStepBtn.InvokeRequired)
            {
                editProgramStepBtn.Invoke(new Action<Boolean>(setEditProgramStepButtonVisibleState), new object[] { visible });
            }
            else
            {
                editProgramStepBtn.Visible = visible;
            }
        }

        private Boolean getImportProgramButtonEnabledState()
        {
            if (importProgramBtn.InvokeRequired)
            {
                return (Boolean)importProgramBtn.Invoke(new Func<Boolean>(getImportProgramButtonEnabledState));
            }
            else
            {
                return importProgramBtn.Enabled;
            }
        }

        /// <summary>
        /// The text buttons share one enabled image and one disabled image from the main form.
        /// </summary>
        private void setImportProgramButtonEnabledState(Boolean enabled)
        {
            if (importProgramBtn.InvokeRequired)
            {
                importProgramBtn.Invoke(new Action<Boolean>(setImportProgramButtonEnabledState), new object[] { enabled });
            }
            else
            {
                importProgramBtn.Enabled = enabled;
                if (enabled)
                {
                    importProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    importProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setImportProgramButtonVisibleState(Boolean enabled)
        {
            if (importProgramBtn.InvokeRequired)
            {
                importProgramBtn.Invoke(new Action<Boolean>(setImportProgramButtonVisibleState), new object[] { enabled });
            }
            else
            {
                importProgramBtn.Visible = enabled;
            }
        }

        private Boolean getExportProgramButtonEnabledState()
        {
            if (exportProgramBtn.InvokeRequired)
            {
                return (Boolean)exportProgramBtn.Invoke(new Func<Boolean>(getExportProgramButtonEnabledState));
            }
            else
            {
                return exportProgramBtn.Enabled;
            }
        }

        private void setExportProgramButtonEnabledState(Boolean enabled)
        {
            if (exportProgramBtn.InvokeRequired)
            {
                exportProgramBtn.Invoke(new Action<Boolean>(setExportProgramButtonEnabledState), new object[] { enabled });
            }
            else
            {
                exportProgramBtn.Enabled = enabled;
                if (enabled)
                {
                    exportProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    exportProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setExportProgramButtonVisibleState(Boolean enabled)
        {
            if (exportProgramBtn.InvokeRequired)
            {
                exportProgramBtn.Invoke(new Action<Boolean>(setExportProgramButtonVisibleState), new object[] { enabled });
            }
            else
            {
                exportProgramBtn.Visible = enabled;
            }
        }

        private Boolean getReadProgramButtonEnabledState()
        {
            if (readProgramBtn.InvokeRequired)
            {
                return (Boolean)readProgramBtn.Invoke(new Func<Boolean>(getReadProgramButtonEnabledState));
            }
            else
            {
                return readProgramBtn.Enabled;
            }
        }

        private void setReadProgramButtonEnabledState(Boolean enabled)
        {
            if (readProgramBtn.InvokeRequired)
            {
                readProgramBtn.Invoke(new Action<Boolean>(setReadProgramButtonEnabledState), new object[] { enabled });
            }
            else
            {
                readProgramBtn.Enabled = enabled;
                if (enabled)
                {
                    readProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    readProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setReadProgramButtonVisibleState(Boolean enabled)
        {
            if (readProgramBtn.InvokeRequired)
            {
                readProgramBtn.Invoke(new Action<Boolean>(setReadProgramButtonVisibleState), new object[] { enabled });
            }
            else
            {
                readProgramBtn.Visible = enabled;
            }
        }

        private Boolean getSaveProgramButtonEnabledState()
        {
            if (saveProgramBtn.InvokeRequired)
            {
                return (Boolean)saveProgramBtn.Invoke(new Func<Boolean>(getSaveProgramButtonEnabledState));
            }
            else
            {
                return saveProgramBtn.Enabled;
            }
        }

        private void setSaveProgramButtonEnabledState(Boolean enabled)
        {
            if (saveProgramBtn.InvokeRequired)
            {
                saveProgramBtn.Invoke(new Action<Boolean>(setSaveProgramButtonEnabledState), new object[] { enabled });
            }
            else
            {
                saveProgramBtn.Enabled = enabled;
                if (enabled)
                {
                    saveProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    saveProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setSaveProgramButtonVisibleState(Boolean enabled)
        {
            if (saveProgramBtn.InvokeRequired)
            {
                saveProgramBtn.Invoke(new Action<Boolean>(setSaveProgramButtonVisibleState), new object[] { enabled });
            }
            else
            {
                saveProgramBtn.Visible = enabled;
            }
        }

        private Boolean getPrintProgramButtonEnabledState()
        {
            if (printProgramBtn.InvokeRequired)
            {
                return (Boolean)printProgramBtn.Invoke(new Func<Boolean>(getPrintProgramButtonEnabledState));
            }
            else
            {
                return printProgramBtn.Enabled;
            }
        }

        private void setPrintProgramButtonEnabledState(Boolean enabled)
        {
            if (printProgramBtn.InvokeRequired)
            {
                printProgramBtn.Invoke(new Action<Boolean>(setPrintProgramButtonEnabledState), new object[] { enabled });
            }
            else
            {
                printProgramBtn.Enabled = enabled;
                if (enabled)
                {
                    printProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
                }
                else
                {
                    printProgramBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
                }
            }
        }

        private void setPrintProgramButtonVisibleState(Boolean enabled)
        {
            if (printProgramBtn.InvokeRequired)
            {
                printProgramBtn.Invoke(new Action<Boolean>(setPrintProgramButtonVisibleState), new object[] { enabled });
            }
            else
            {
                printProgramBtn.Visible = enabled;
            }
        }

        /// <summary>
        /// Disabling the group box disables every control inside it at once.
        /// </summary>
        private void setThresholdGroupBoxEnabledState(Boolean enabled)
        {
            if (thresholdGroupBox.InvokeRequired)
            {
                thresholdGroupBox.Invoke(new Action<Boolean>(setThresholdGroupBoxEnabledState), new object[] { enabled});
            }
            else
            {
                thresholdGroupBox.Enabled = enabled;
            }
        }

        private void setThresholdGroupBoxVisibleState(Boolean enabled)
        {
            if (thresholdGroupBox.InvokeRequired)
            {
                thresholdGroupBox.Invoke(new Action<Boolean>(setThresholdGroupBoxVisibleState), new object[] { enabled });
            }
            else
            {
                thresholdGroupBox.Visible = enabled;
            }
        }

        private void setMemoryModeGroupBoxEnabledState(Boolean enabled)
        {
            if (memoryModeGroupBox.InvokeRequired)
            {
                memoryModeGroupBox.Invoke(new Action<Boolean>(setMemoryModeGroupBoxEnabledState), new object[] { enabled });
            }
            else
            {
                memoryModeGroupBox.Enabled = enabled;
            }
        }

        private void setMemoryModeGroupBoxVisibleState(Boolean enabled)
        {
            if (memoryModeGroupBox.InvokeRequired)
            {
                memoryModeGroupBox.Invoke(new Action<Boolean>(setMemoryModeGroupBoxVisibleState), new object[] { enabled });
            }
            else
            {
                memoryModeGroupBox.Visible = enabled;
            }
        }

        private void setEnabledAutoStartCheckBoxEnabledState(Boolean enabled)
        {
            if (enabledAutoStartCheckBox.InvokeRequired)
            {
                enabledAutoStartCheckBox.Invoke(new Action<Boolean>(setEnabledAutoStartCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
               enabledAutoStartCheckBox.Enabled = enabled;
            }
        }

        private void setEnabledAutoStartCheckBoxVisibleState(Boolean enabled)
        {
            if (enabledAutoStartCheckBox.InvokeRequired)
            {
                enabledAutoStartCheckBox.Invoke(new Action<Boolean>(setEnabledAutoStartCheckBoxVisibleState), new object[] { enabled });
            }
            else
            {
                enabledAutoStartCheckBox.Visible = enabled;
            }
        }

        private void setSROModeCheckBoxEnabledState(Boolean enabled)
        {
            if (sroModeCheckBox.InvokeRequired)
            {
                sroModeCheckBox.Invoke(new Action<Boolean>(setSROModeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                sroModeCheckBox.Enabled = enabled;
            }
        }

        private void setSROModeCheckBoxVisibleState(Boolean enabled)
        {
            if (sroModeCheckBox.InvokeRequired)
            {
                sroModeCheckBox.Invoke(new Action<Boolean>(setSROModeCheckBoxVisibleState), new object[] { enabled });
            }
            else
            {
                sroModeCheckBox.Visible = enabled;
            }
        }

        private void setBatterySerialTextboxEnabledState(Boolean enabled)
        {
            if (batterySerialTextbox.InvokeRequired)
            {
                batterySerialTextbox.Invoke(new Action<Boolean>(setBatterySerialTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                batterySerialTextbox.Enabled = enabled;
            }
        }

        private void setBatterySerialTextboxVisibleState(Boolean enabled)
        {
            if (batterySerialTextbox.InvokeRequired)
            {
                batterySerialTextbox.Invoke(new Action<Boolean>(setBatterySerialTextboxVisibleState), new object[] { enabled });
            }
            else
            {
                batterySerialTextbox.Visible = enabled;
            }
        }

        private void setJobNumberTextboxEnabledState(Boolean enabled)
        {
            if (jobNumberTextbox.InvokeRequired)
            {
                jobNumberTextbox.Invoke(new Action<Boolean>(setJobNumberTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                jobNumberTextbox.Enabled = enabled;
            }
        }

        private void setJobNumberTextboxVisibleState(Boolean enabled)
        {
            if (jobNumberTextbox.InvokeRequired)
            {
                jobNumberTextbox.Invoke(new Action<Boolean>(setJobNumberTextboxVisibleState), new object[] { enabled });
            }
            else
            {
                jobNumberTextbox.Visible = enabled;
            }
        }

        private void setTicketNumberTextboxEnabledState(Boolean enabled)
        {
            if (ticketNumberTextbox.InvokeRequired)
            {
                ticketNumberTextbox.Invoke(new Action<Boolean>(setTicketNumberTextboxEnabledState), new object[] { enabled });
            }
            else
            {
                ticketNumberTextbox.Enabled = enabled;
            }
        }

        private void setTicketNumberTextboxVisibleState(Boolean enabled)
        {
            if (ticketNumberTextbox.InvokeRequired)
            {
                ticketNumberTextbox.Invoke(new Action<Boolean>(setTicketNumberTextboxVisibleState), new object[] { enabled });
            }
            else
            {
                ticketNumberTextbox.Visible = enabled;
            }
        }

        private void setProjectedStartDateCheckboxEnabledState(Boolean enabled)
        {
            if (projectedStartDateCheckbox.InvokeRequired)
            {
                projectedStartDateCheckbox.Invoke(new Action<Boolean>(setProjectedStartDateCheckboxEnabledState), new object[] { enabled });
            }
            else
            {
                projectedStartDateCheckbox.Enabled = enabled;
            }
        }

        private void setProjectedStartDateCheckboxVisibleState(Boolean enabled)
        {
            if (projectedStartDateCheckbox.InvokeRequired)
            {
                projectedStartDateCheckbox.Invoke(new Action<Boolean>(setProjectedStartDateCheckboxVisibleState), new object[] { enabled });
            }
            else
            {
                projectedStartDateCheckbox.Visible = enabled;
            }
        }

        private void setFastSamplingModeCheckBoxEnabledState(Boolean enabled)
        {
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                fastSamplingModeCheckBox.Invoke(new Action<Boolean>(setFastSamplingModeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                fastSamplingModeCheckBox.Enabled = enabled;
            }
        }

        private void setFastSamplingModeCheckBoxVisibleState(Boolean enabled)
        {
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                fastSamplingModeCheckBox.Invoke(new Action<Boolean>(setFastSamplingModeCheckBoxVisibleState), new object[] { enabled });
            }
            else
            {
                fastSamplingModeCheckBox.Visible = enabled;
            }
        }

        private void setDateTimePickerDateEnabledState(Boolean enabled)
        {
            if (dateTimePickerDate.InvokeRequired)
            {
                dateTimePickerDate.Invoke(new Action<Boolean>(setDateTimePickerDateEnabledState), new object[] { enabled });
            }
            else
            {
                dateTimePickerDate.Enabled = enabled;
            }
        }

        private void setDateTimePickerDateVisibleState(Boolean enabled)
        {
            if (dateTimePickerDate.InvokeRequired)
            {
                dateTimePickerDate.Invoke(new Action<Boolean>(setDateTimePickerDateVisibleState), new object[] { enabled });
            }
            else
            {
                dateTimePickerDate.Visible = enabled;
            }
        }

        private void setDateTimePickerTimeEnabledState(Boolean enabled)
        {
            if (dateTimePickerTime.InvokeRequired)
            {
                dateTimePickerTime.Invoke(new Action<Boolean>(setDateTimePickerTimeEnabledState), new object[] { enabled });
            }
            else
            {
                dateTimePickerTime.Enabled = enabled;
            }
        }

        private void setDateTimePickerTimeVisibleState(Boolean enabled)
        {
            if (dateTimePickerTime.InvokeRequired)
            {
                dateTimePickerTime.Invoke(new Action<Boolean>(setDateTimePickerTimeVisibleState), new object[] { enabled });
            }
            else
            {
                dateTimePickerTime.Visible = enabled;
            }
        }

        private void setPreAutoStartSampleRateEditEnabledState(Boolean enabled)
        {
            if (preAutoStartSampleRateEdit.InvokeRequired)
            {
                preAutoStartSampleRateEdit.Invoke(new Action<Boolean>(setPreAutoStartSampleRateEditEnabledState), new object[] { enabled });
            }
            else
            {
                preAutoStartSampleRateEdit.Enabled = enabled;
            }
        }

        private void setPreAutoStartSampleRateEditVisibleState(Boolean enabled)
        {
            if (preAutoStartSampleRateEdit.InvokeRequired)
            {
                preAutoStartSampleRateEdit.Invoke(new Action<Boolean>(setPreAutoStartSampleRateEditVisibleState), new object[] { enabled });
            }
            else
            {
                preAutoStartSampleRateEdit.Visible = enabled;
            }
        }

        private void setSummaryNumberPanelEnabledState(Boolean enabled)
        {
            if (summaryNumberPanel.InvokeRequired)
            {
                summaryNumberPanel.Invoke(new Action<Boolean>(setSummaryNumberPanelEnabledState), new object[] { enabled });
            }
            else
            {
                summaryNumberPanel.Enabled = enabled;
            }
        }

        private void setSummaryNumberPanelVisibleState(Boolean enabled)
        {
            if (summaryNumberPanel.InvokeRequired)
            {
                summaryNumberPanel.Invoke(new Action<Boolean>(setSummaryNumberPanelVisibleState), new object[] { enabled });
            }
            else
            {
                summaryNumberPanel.Visible = enabled;
            }
        }

        /// <summary>
        /// The parameter is the ReadOnly value, so true makes the whole grid read-only.
        /// </summary>
        private void setProgramStepsDataGridReadOnlyState(Boolean enabled)
        {
            if (programStepsDataGrid.InvokeRequired)
            {
                programStepsDataGrid.Invoke(new Action<Boolean>(setProgramStepsDataGridReadOnlyState), new object[] { enabled });
            }
            else
            {
                programStepsDataGrid.ReadOnly = enabled;
            }
        }

        private Boolean getProgramStepsDataGridReadOnlyState()
        {
            if (programStepsDataGrid.InvokeRequired)
            {
                return (Boolean)programStepsDataGrid.Invoke(new Func<Boolean>(getProgramStepsDataGridReadOnlyState));
            }
            else
            {
                return programStepsDataGrid.ReadOnly;
            }
        }

        /// <summary>
        /// Sets only the step number column; setUserLevelControls keeps it read-only.
        /// </summary>
        private void setIntervalNumberColumnReadOnlyState(Boolean enabled)
        {
            if (programStepsDataGrid.InvokeRequired)
            {
                programStepsDataGrid.Invoke(new Action<Boolean>(setIntervalNumberColumnReadOnlyState), new object[] { enabled });
            }
            else
            {
                intervalNumberColumn.ReadOnly = enabled;
            }
        }

        private Boolean getIntervalNumberColumnReadOnlyState()
        {
            if (programStepsDataGrid.InvokeRequired)
            {
                return (Boolean)programStepsDataGrid.Invoke(new Func<Boolean>(getIntervalNumberColumnReadOnlyState));
            }
            else
            {
                return intervalNumberColumn.ReadOnly;
            }
        }

        /// <summary>
        /// Setting Checked by code does not raise Click, so fastSamplingModeCheckBox_Click and its
        /// checkProgram do not run.
        /// </summary>
        private void setFastSamplingModeCheckBoxCheckedState(Boolean enabled)
        {
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                fastSamplingModeCheckBox.Invoke(new Action<Boolean>(setFastSamplingModeCheckBoxCheckedState), new object[] { enabled });
            }
            else
            {
                fastSamplingModeCheckBox.Checked = enabled;
            }
        }

        private Boolean getFastSamplingModeCheckBoxCheckedState()
        {
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                return (Boolean)fastSamplingModeCheckBox.Invoke(new Func<Boolean>(getFastSamplingModeCheckBoxCheckedState));
            }
            else
            {
                return fastSamplingModeCheckBox.Checked;
            }
        }

        private void setSROModeCheckBoxCheckedState(Boolean enabled)
        {
            if (sroModeCheckBox.InvokeRequired)
            {
                sroModeCheckBox.Invoke(new Action<Boolean>(setSROModeCheckBoxCheckedState), new object[] { enabled });
            }
            else
            {
                sroModeCheckBox.Checked = enabled;
            }
        }

        private Boolean getSROModeCheckBoxCheckedState()
        {
            if (sroModeCheckBox.InvokeRequired)
            {
                return (Boolean)sroModeCheckBox.Invoke(new Func<Boolean>(getSROModeCheckBoxCheckedState));
            }
            else
            {
                return sroModeCheckBox.Checked;
            }
        }

        /// <summary>
        /// Checking one radio button clears the other in the same group box, so setting either one
        /// to true is enough to switch the memory mode.
        /// </summary>
        private void setContiguousRadioButtonCheckedState(Boolean enabled)
        {
            if (contiguousRadioButton.InvokeRequired)
            {
                contiguousRadioButton.Invoke(new Action<Boolean>(setContiguousRadioButtonCheckedState), new object[] { enabled });
            }
            else
            {
                // A programmatic change does not update contiguousRadioButtonSelected;
                // refreshProgram sets that flag itself.
                contiguousRadioButton.Checked = enabled;
            }
        }

        private Boolean getContiguousRadioButtonCheckedState()
        {
            if (contiguousRadioButton.InvokeRequired)
            {
                return (Boolean)contiguousRadioButton.Invoke(new Func<Boolean>(getContiguousRadioButtonCheckedState));
            }
            else
            {
                return contiguousRadioButton.Checked;
            }
        }

        private void setRedundantRadioButtonCheckedState(Boolean enabled)
        {
            if (redundantRadioButton.InvokeRequired)
            {
                redundantRadioButton.Invoke(new Action<Boolean>(setRedundantRadioButtonCheckedState), new object[] { enabled });
            }
            else
            {
                redundantRadioButton.Checked = enabled;
            }
        }

        private Boolean getRedundantRadioButtonCheckedState()
        {
            if (redundantRadioButton.InvokeRequired)
            {
                return (Boolean)redundantRadioButton.Invoke(new Func<Boolean>(getRedundantRadioButtonCheckedState));
            }
            else
            {
                return redundantRadioButton.Checked;
            }
        }

        /// <summary>
        /// A programmatic change does not raise Click, so callers run autoStartThresholdCheck
        /// themselves when the inner controls must follow.
        /// </summary>
        private void setEnabledAutoStartCheckBoxCheckedState(Boolean enabled)
        {
            if (enabledAutoStartCheckBox.InvokeRequired)
            {
                enabledAutoStartCheckBox.Invoke(new Action<Boolean>(setEnabledAutoStartCheckBoxCheckedState), new object[] { enabled });
            }
            else
            {
                enabledAutoStartCheckBox.Checked = enabled;
            }
        }

        private Boolean getEnabledAutoStartCheckBoxCheckedState()
        {
            if (enabledAutoStartCheckBox.InvokeRequired)
            {
                return (Boolean)enabledAutoStartCheckBox.Invoke(new Func<Boolean>(getEnabledAutoStartCheckBoxCheckedState));
            }
            else
            {
                return enabledAutoStartCheckBox.Checked;
            }
        }

        /// <summary>
        /// The pickers' enabled state does not follow automatically; refreshProgram calls
        /// projectedStartDateCheck after setting this.
        /// </summary>
        private void setProjectedStartDateCheckboxCheckedState(Boolean enabled)
        {
            if (projectedStartDateCheckbox.InvokeRequired)
            {
                projectedStartDateCheckbox.Invoke(new Action<Boolean>(setProjectedStartDateCheckboxCheckedState), new object[] { enabled });
            }
            else
            {
                projectedStartDateCheckbox.Checked = enabled;
            }
        }

        private Boolean getProjectedStartDateCheckboxCheckedState()
        {
            if (projectedStartDateCheckbox.InvokeRequired)
            {
                return (Boolean)projectedStartDateCheckbox.Invoke(new Func<Boolean>(getProjectedStartDateCheckboxCheckedState));
            }
            else
            {
                return projectedStartDateCheckbox.Checked;
            }
        }

        ///
        /// -----------------------------------------------------------------------------------
        ///

        /// <summary>
        /// Program form closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Window size and position are saved before the main form is told that this form is
            // closing.
            saveSettings();
            mainFormInstance.closeProgramForm();
        }

        /// <summary>
        /// Handles event: projectedStartDateCheckbox is clicked. When checked, enables the pickers and
        /// shows the device's projected start date, or the current time if the device has none;
        /// when unchecked, disables the pickers and sets them to their earliest date.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void projectedStartDateCheckbox_Click(object sender, System.EventArgs e)
        {
            // Checked already holds the new state when Click fires.
            if (projectedStartDateCheckbox.Checked)
            {
                setDateTimePickerDateEnabledState(true);
                setDateTimePickerTimeEnabledState(true);

                // When checked, the pickers show the device's projected start if it has one;
                // otherwise they show the current time.
                if (mainFormInstance.connectedMemoryTool.deviceSettings.projectedStartDate != DateTime.FromOADate(0))
                {
                    dateTimePickerDate.Value = mainFormInstance.connectedMemoryTool.deviceSettings.projectedStartDate;
                    dateTimePickerTime.Value = mainFormInstance.connectedMemoryTool.deviceSettings.projectedStartDate;
                }
                else
                {
                    dateTimePickerDate.Value = DateTime.Now;
                    dateTimePickerTime.Value = DateTime.Now;
                }
            }
            else
            {
                // When unchecked, both pickers are disabled and reset to their MinDate.
                setDateTimePickerDateEnabledState(false);
                setDateTimePickerTimeEnabledState(false);
                
                // Each assignment also runs the mirroring ValueChanged handlers, so both pickers
                // end on the same value.
                dateTimePickerDate.Value = dateTimePickerDate.MinDate;
                dateTimePickerTime.Value = dateTimePickerTime.MinDate;
            }
        }

        /// <summary>
        /// Handles event: a data grid cell is selected.
        /// Determines index of active row and looks up the matching device program step.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programStepsDataGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int editRowIndex = programStepsDataGrid.SelectedRows[0].Index + 1;

            programStep editProgramStep = null;

            if (editRowIndex > 0 && editRowIndex < mainFormInstance.connectedMemoryTool.deviceSettings.programSteps.Count - 1)
            {
                editProgramStep = mainFormInstance.connectedMemoryTool.deviceSettings.programSteps[editRowIndex];
            }
        }

        /// <summary>
        /// Runs check program input when cell is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programStepsDataGrid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Runs when the user leaves an edited cell: the row is validated against the tool's
            // rules and the totals are refreshed.
            checkProgramInput(e.RowIndex);
            calculateProgramSummary();
        }

        /// <summary>
        /// Handles event: an editable text box is raised for dataGridtextEdit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The current culture's decimal separator is always allowed. Digits and a few control
            // codes, listed by value, pass as well, and every other key is suppressed by setting
            // Handled.
            if (e.KeyChar == Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                return;
            }
            else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && Convert.ToInt32(e.KeyChar) != 3 && Convert.ToInt32(e.KeyChar) != 0x18 && Convert.ToInt32(e.KeyChar) != 0x1A)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Handles event: an editable text box is raised for programStepsDataGrid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programStepsDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Column 2 is the exit type combo box. Every other editable column uses a TextBox
                // editor, which gets the numeric key filter.
                if (programStepsDataGrid.CurrentCell.ColumnIndex != 2)   // 0 = column 1, 2 = column 3
                {
                    // The as cast yields null for a non-TextBox editor, and the catch below
                    // swallows the resulting exception.
                    dataGridtextEdit = e.Control as TextBox;

                    dataGridtextEdit.KeyPress += new KeyPressEventHandler(dataGridTextEdit_KeyPress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles event: commit program grid changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programStepsDataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commit the current item for checkChanged event as it check on the value of the cell on value changed event.
            if (programStepsDataGrid.IsCurrentCellDirty)
            {
                // Committing straight away makes a combo selection raise CellValueChanged at once,
                // instead of waiting until the cell loses focus.
                programStepsDataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Handles event: programStepsDataGrid cell value changed. 
        /// </summary>
        private void programStepsDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignored until construction finishes, so the grid filling done in the constructor
                // does not trigger lookups.
                if (formLoaded)
                {
                    // Only a change of exit type refreshes the units cell of that row.
                    if (programStepsDataGrid.CurrentCell.ColumnIndex == 2)
                    {
                        if (programStepsDataGrid.Rows[e.RowIndex].Cells[2].Value != null)
                        {
                            programStepsDataGrid.Rows[programStepsDataGrid.CurrentCell.RowIndex].Cells[exitTypeUnitsColumnIndex].Value = mainFormInstance.connectedMemoryTool.getTriggerTypeUnits(triggerTypeColumn.Items.IndexOf(programStepsDataGrid.Rows[e.RowIndex].Cells[2].Value));
                            // The grid is repainted so that the new units show at once.
                            programStepsDataGrid.Invalidate();
                        }
                    }
                }
            }
            catch
            {
                // if no checkbox values returns nothing.
            }
        }

        /// <summary>
        /// Handles event: the editing control in the trigger condition data grid is shown.
        /// </summary>
        private void triggerConditionDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                dataGridtextEdit = e.Control as TextBox;

                dataGridtextEdit.KeyPress += new KeyPressEventHandler(dataGridTextEdit_KeyPress);
            }
            catch
            {
            }
        }

        /// <summary>  
        /// Handles event: Insert Row button is clicked.
        /// Calls insertProgramRow function using the row which is currently selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insertProgramStepBtn_Click(object sender, EventArgs e)
        {
            // These buttons act only under write permission. The row is taken from the first
            // selected cell, since the grid selects one full row at a time.
            if (mainFormInstance.EnableWriteProgramInformation)
            {
                insertProgramRow(programStepsDataGrid.SelectedCells[0].RowIndex);
            }
        }

        /// <summary>
        /// Handles event: Delete Row button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteProgramStepBtn_Click(object sender, EventArgs e)
        {

            // Same permission check as insert, acting on the selected row.
            if (mainFormInstance.EnableWriteProgramInformation)
            {
                deleteProgramRow(programStepsDataGrid.SelectedCells[0].RowIndex);
            }
        }

        /// <summary>
        /// Handles event: edit program button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editProgramStepBtn_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableWriteProgramInformation)
            {

                editProgramRow(programStepsDataGrid.SelectedCells[0].RowIndex);
            }
        }

        /// <summary>
        /// Handles event: "Import Program" button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importProgramBtn_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableWriteProgramInformation)
            {
                // The form's controls are off while the import dialog and file reading run, and
                // enableControls then reapplies the connection and permission rules.
                disableControls();

                importProgram();

                enableControls();
            }
        }

        /// <summary>
        /// Exports gateway program to Windows file system.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportProgramBtn_Click(object sender, EventArgs e)
        {
            // Exports the program as it stands on the form, including unsaved edits, to a .prg
            // file chosen through the main form's shared save dialog.
            mainFormInstance.saveFileDialog.Title = languageResource.str_ExportProgramInfo;
            mainFormInstance.saveFileDialog.FileName = mainFormInstance.connectedMemoryTool.deviceInfo.serialNumber;
            mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
            mainFormInstance.saveFileDialog.Filter = languageResource.str_ProgramFile + " (*.prg)|*.prg|" + languageResource.str_AnyFile + " (*.*)|*.*";
            mainFormInstance.saveFileDialog.DefaultExt = "prg";
            // The user is asked before an existing file is replaced.
            mainFormInstance.saveFileDialog.OverwritePrompt = true;
            if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The controls stay off while the file is written.
                disableControls();

                //--set default directory
                try
                {
                    // The folder is remembered for the next dialog, and failures are ignored.
                    Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }

                // The program is gathered from the form into a fresh settings object, in the same
                // order as saving.
                deviceSettings tempDeviceSettings = new deviceSettings();

                 
                gatherProgramSteps(ref tempDeviceSettings);
                gatherProgramDetails(ref tempDeviceSettings);

                try
                {
                    // exportUserProgram writes the file. Any exception is shown to the user
                    // together with its message.
                    mainFormInstance.connectedMemoryTool.exportUserProgram(mainFormInstance.saveFileDialog.FileName, tempDeviceSettings, 1);

                    showMessageBox(languageResource.str_ProgramInformationExportSuccess, messageBoxIcons.Correct);
                }
                catch (Exception fileError)
                {
                    showMessageBox(languageResource.str_Error_Saving_File + " " + fileError.Message, messageBoxIcons.Error);
                }

                // The controls come back on by the same rules as after import.
                enableControls();
            }
        }

        /// <summary>
        /// Handles event: the "Read Program" button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void readProgramBtn_Click(object sender, EventArgs e)
        {
            
            // validateDevice sets deviceValid and replyText through out parameters.
            bool deviceValid = false;
            string replyText;
            ControlBox = false; //disable form closing while readprogram is in progress

            // Main form communication and controls stay off for the whole read.
            mainFormInstance.disableCommunicationControls();
            mainFormInstance.disableControls();

            // A validation failure shows the reply text; an invalid but reachable device does
            // nothing.
            if (mainFormInstance.validateDevice(out deviceValid, true, out replyText))
            {
                if (deviceValid)
                {

                    mainFormInstance.setToolStripStatusLabel(languageResource.str_ReadingProgram);

                    // After a successful read, the battery calculator and this form are refreshed
                    // from the new settings, and the status text is cleared.
                    if (mainFormInstance.connectedMemoryTool.readDeviceSettings(mainFormInstance.GlobalComPortNumber))
                    {
                        // --refresh battery countdown.
                        mainFormInstance.updateBatteryCalculator(mainFormInstance.connectedMemoryTool, mainFormInstance.MemoryDeviceConnected);
                        
                        refreshProgram();

                        mainFormInstance.setToolStripStatusLabel("");
                    }
                    else
                    {
                        //--feedback that the program read was not properly completed.
                        mainFormInstance.setCommunicationErrorStatus(mainFormInstance.connectedMemoryTool.MostRecentCommunicationFailureMessage);
                    }
                }
            }
            else
            {
                // The validation failure is reported through the main form's status.
                mainFormInstance.setCommunicationErrorStatus(replyText);
            }
            // The close button returns on every path through this handler.
            ControlBox = true;

            // The progress bar is reset and the main form's controls come back; this form is then
            // raised above the main form again.
            mainFormInstance.resetMainProgressBar();
            mainFormInstance.enableCommunicationControls();
            mainFormInstance.enableControls();
            this.BringToFront();
        }

        /// <summary>
        /// Handles event: "Save Program" button is clicked; save user's program selection to 
        /// connected device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveProgram_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableWriteProgramInformation)
            {
                // The close button is hidden and the main form is locked while the write runs, and
                // both are restored afterwards.
                ControlBox = false;

                mainFormInstance.disableCommunicationControls();
                mainFormInstance.disableControls();

                // saveProgram reports its own failures through the main form's status.
                saveProgram();

                ControlBox = true;

                mainFormInstance.resetMainProgressBar();
                mainFormInstance.enableCommunicationControls();
                mainFormInstance.enableControls();
                this.BringToFront();
            }
        }

        private void dateTimePickerDate_ValueChanged(object sender, EventArgs e)
        {
            // The two pickers mirror each other, so both always hold the same full date and time.
            // The echo back ends because the returning value is already equal.
            dateTimePickerTime.Value = dateTimePickerDate.Value;
        }

        private void dateTimePickerTime_ValueChanged(object sender, EventArgs e)
        {
            // The reverse mirror, so a time edit also updates the date picker's value.
            dateTimePickerDate.Value = dateTimePickerTime.Value;
        }

        //sample mode 

        private void contiguousRadioButton_Click(object sender, EventArgs e)
        {
            // Clicking the mode that is already selected does nothing. A real switch recalculates
            // the remaining samples only when the main form's memory mode feature is on, though
            // the flags are updated regardless.
            if (contiguousRadioButtonSelected == false)
            {
                if (mainFormInstance.EnableMemoryMainMode)
                {
                    //--provides dynamic feedback
                    calculateProgramSummary();
                }

                contiguousRadioButtonSelected = true;
                redundantRadioButtonSelected = false;
            }
        }

        private void redundantRadioButton_Click(object sender, EventArgs e)
        {
            // The same rule for the redundant mode.
            if (redundantRadioButtonSelected == false)
            {
                if (mainFormInstance.EnableMemoryMainMode)
                {
                    calculateProgramSummary();
                }

                contiguousRadioButtonSelected = false;
                redundantRadioButtonSelected = true;
            }
        }

        /// <summary>
        /// Recalculates the programming time at the current programmed rate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fastSamplingModeCheckBox_Click(object sender, EventArgs e)
        {
            // Every row is re-checked, because the fast sampling setting is passed to the tool
            // before the rates and durations are checked.
            checkProgram();
        }

        private void testBtn_Click(object sender, EventArgs e)
        {
            // Wired to the Print Program button.
            sendProgramToPrinter();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int numberOfCharactersPrinted, linesPerPage;

            // Each page is drawn in 10 pt Arial inside the page margins.
            Font myFont = new Font("Arial", 10);

            // Measures how many characters of the remaining text fit within the margins.
            e.Graphics.MeasureString(stringToPrint, myFont, e.MarginBounds.Size, StringFormat.GenericTypographic, out numberOfCharactersPrinted, out linesPerPage);
            e.Graphics.DrawString(stringToPrint, myFont, System.Drawing.Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            // The printed part is removed. For example, 5000 characters of which 3000 fit leave
            // 2000 for the next page.
            stringToPrint = stringToPrint.Substring(numberOfCharactersPrinted);

            // Another page is requested only while text remains.
            e.HasMorePages = (stringToPrint.Length > 0);

        }
        #region Buttons test Code To Highlight)
        private void insertProgramStepBtn_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is shown only on enabled buttons, so a disabled button keeps its
            // disabled look.
            if (getInsertProgramStepButtonEnabledState())
            {
                this.insertProgramStepBtn.BackgroundImage = mainFormInstance.InsertProgramStepButtonImageEnabledMouseOver;
            }
        }

        private void insertProgramStepBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getInsertProgramStepButtonEnabledState())
            {
                this.insertProgramStepBtn.BackgroundImage = mainFormInstance.InsertProgramStepButtonImageEnabled;
            }
        }

        private void deleteProgramStepBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getDeleteProgramStepButtonEnabledState())
            {
                this.deleteProgramStepBtn.BackgroundImage = mainFormInstance.DeleteProgramStepButtonImageEnabledMouseOver;
            }
        }

        private void deleteProgramStepBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getDeleteProgramStepButtonEnabledState())
            {
                this.deleteProgramStepBtn.BackgroundImage = mainFormInstance.DeleteProgramStepButtonImageEnabled;
            }
        }

        private void editProgramStepBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getEditProgramStepButtonEnabledState())
            {
                this.editProgramStepBtn.BackgroundImage = mainFormInstance.EditProgramStepButtonImageEnabledMouseOver;
            }
        }

        private void editProgramStepBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getEditProgramStepButtonEnabledState())
            {
                this.editProgramStepBtn.BackgroundImage = mainFormInstance.EditProgramStepButtonImageEnabled;
            }
        }

        private void readProgramBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getReadProgramButtonEnabledState())
            {
                this.readProgramBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void readProgramBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getReadProgramButtonEnabledState())
            {
                this.readProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void saveProgramBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getSaveProgramButtonEnabledState())
            {
                this.saveProgramBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void saveProgramBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getSaveProgramButtonEnabledState())
            {
                this.saveProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void printProgramBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getPrintProgramButtonEnabledState())
            {
                this.printProgramBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void printProgramBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getPrintProgramButtonEnabledState())
            {
                this.printProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void importProgramBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getImportProgramButtonEnabledState())
            {
                this.importProgramBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void importProgramBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getImportProgramButtonEnabledState())
            {
                this.importProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }

        private void exportProgramBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getExportProgramButtonEnabledState())
            {
                this.exportProgramBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
            }
        }

        private void exportProgramBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getExportProgramButtonEnabledState())
            {
                this.exportProgramBtn.BackgroundImage = mainFormInstance.ButtonImage;
            }
        }
        #endregion

        private void autoStartTriggerComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //when the value is changed
            updateAutoStartThresholdRange();
        }

        private void enabledAutoStartCheckBox_Click(object sender, EventArgs e)
        {
            // Enables or disables the threshold and pre-start inputs to match the auto start
            // checkbox after a user click.
            autoStartThresholdCheck();
        }

        private void autoStartPressureThresholdEdit_ValueChanged(object sender, EventArgs e)
        {
            // Either edit's change converts and stores both thresholds in the device settings.
            updateAutoStartUnits_Native();
        }

        private void autoStartTemperatureThresholdEdit_ValueChanged(object sender, EventArgs e)
        {
            // Same as the pressure handler.
            updateAutoStartUnits_Native();
        }
    }
}
