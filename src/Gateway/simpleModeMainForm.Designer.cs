namespace Gateway
{
    partial class simpleModeMainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.homeBtn = new System.Windows.Forms.Button();
            this.menuBtn = new System.Windows.Forms.Button();
            this.utilitiesBtn = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.fullModeBtn = new System.Windows.Forms.Button();
            this.operationsPanel = new System.Windows.Forms.Panel();
            this.whatDoYouWantTextBox = new System.Windows.Forms.TextBox();
            this.downloadBtn = new System.Windows.Forms.Button();
            this.setupBtn = new System.Windows.Forms.Button();
            this.samplingBtn = new System.Windows.Forms.Button();
            this.setupPanel = new System.Windows.Forms.Panel();
            this.whatToSetupTextBox = new System.Windows.Forms.TextBox();
            this.programBtn = new System.Windows.Forms.Button();
            this.calibrationsBtn = new System.Windows.Forms.Button();
            this.unitsOfMeasureBtn = new System.Windows.Forms.Button();
            this.utilitiesPanel = new System.Windows.Forms.Panel();
            this.utilitiesTextBox = new System.Windows.Forms.TextBox();
            this.diagnosticsBtn = new System.Windows.Forms.Button();
            this.batteryEstimatorBtn = new System.Windows.Forms.Button();
            this.unitConverterBtn = new System.Windows.Forms.Button();
            this.calibrationsPanel = new System.Windows.Forms.Panel();
            this.calibrationsTextBox = new System.Windows.Forms.TextBox();
            this.writeCalibrationsBtn = new System.Windows.Forms.Button();
            this.readCalibrationsBtn = new System.Windows.Forms.Button();
            this.samplingPanel = new System.Windows.Forms.Panel();
            this.samplingTextBox = new System.Windows.Forms.TextBox();
            this.startSamplingBtn = new System.Windows.Forms.Button();
            this.stopSamplingBtn = new System.Windows.Forms.Button();
            this.elapsedTimeTextBox = new System.Windows.Forms.TextBox();
            this.rawGroupBox = new System.Windows.Forms.GroupBox();
            this.rawPressureLbl = new System.Windows.Forms.Label();
            this.pressureRawTextBox = new System.Windows.Forms.TextBox();
            this.rawTemperatureLbl = new System.Windows.Forms.Label();
            this.temperatureRawTextBox = new System.Windows.Forms.TextBox();
            this.realGroupBox = new System.Windows.Forms.GroupBox();
            this.realPressureLbl = new System.Windows.Forms.Label();
            this.pressureRealTextBox = new System.Windows.Forms.TextBox();
            this.realTemperatureLbl = new System.Windows.Forms.Label();
            this.temperatureRealTextBox = new System.Windows.Forms.TextBox();
            this.diagnosticsPanel = new System.Windows.Forms.Panel();
            this.diagnosticsTextBox = new System.Windows.Forms.TextBox();
            this.conditionsGrid = new System.Windows.Forms.DataGridView();
            this.programPanel = new System.Windows.Forms.Panel();
            this.programTextBox = new System.Windows.Forms.TextBox();
            this.programStepsDataGrid = new System.Windows.Forms.DataGridView();
            this.sroModeCheckBox = new System.Windows.Forms.CheckBox();
            this.fastSamplingModeCheckBox = new System.Windows.Forms.CheckBox();
            this.summaryNumberPanel = new System.Windows.Forms.Panel();
            this.samplesLbl = new System.Windows.Forms.Label();
            this.intervalDurationLbl = new System.Windows.Forms.Label();
            this.samplesRemainingLbl = new System.Windows.Forms.Label();
            this.writeProgramBtn = new System.Windows.Forms.Button();
            this.downloadPanel = new System.Windows.Forms.Panel();
            this.downloadTextBox = new System.Windows.Forms.TextBox();
            this.downloadJobsPanel = new System.Windows.Forms.Panel();
            this.jobListDataGrid = new System.Windows.Forms.DataGridView();
            this.downloadSingleJobBtn = new System.Windows.Forms.Button();
            this.downloadAllBtn = new System.Windows.Forms.Button();
            this.deleteAllJobsBtn = new System.Windows.Forms.Button();
            this.selectJobStartTimePanel = new System.Windows.Forms.Panel();
            this.jobNumberTextBox = new System.Windows.Forms.TextBox();
            this.startDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.selectJobStartTimeBackBtn = new System.Windows.Forms.Button();
            this.selectJobStartTimeNextBtn = new System.Windows.Forms.Button();
            this.selectTimeFormatPanel = new System.Windows.Forms.Panel();
            this.elapsedTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.realTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.realAndElapsedTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.selectTimeFormatBackBtn = new System.Windows.Forms.Button();
            this.selectTimeFormatNextBtn = new System.Windows.Forms.Button();
            this.selectFileFormatPanel = new System.Windows.Forms.Panel();
            this.dotRecRadioButton = new System.Windows.Forms.RadioButton();
            this.dotTxtRadioButton = new System.Windows.Forms.RadioButton();
            this.dotCsvRadioButton = new System.Windows.Forms.RadioButton();
            this.dotRecOldRadioButton = new System.Windows.Forms.RadioButton();
            this.selectFileFormatBackBtn = new System.Windows.Forms.Button();
            this.selectFileFormatNextBtn = new System.Windows.Forms.Button();
            this.unitsOfMeasurePanel = new System.Windows.Forms.Panel();
            this.unitsOfMeasureTextBox = new System.Windows.Forms.TextBox();
            this.selectPressureUnitsPanel = new System.Windows.Forms.Panel();
            this.psiRadioButton = new System.Windows.Forms.RadioButton();
            this.kPaRadioButton = new System.Windows.Forms.RadioButton();
            this.barRadioButton = new System.Windows.Forms.RadioButton();
            this.MPaRadioButton = new System.Windows.Forms.RadioButton();
            this.kgcm2RadioButton = new System.Windows.Forms.RadioButton();
            this.selectPressureUnitsNextBtn = new System.Windows.Forms.Button();
            this.selectPressureTypePanel = new System.Windows.Forms.Panel();
            this.absolutePressureRadioButton = new System.Windows.Forms.RadioButton();
            this.gaugePressureRadioButton = new System.Windows.Forms.RadioButton();
            this.atmosphereLbl = new System.Windows.Forms.Label();
            this.atmosphereEdit = new System.Windows.Forms.NumericUpDown();
            this.atmosphereUnitsLbl = new System.Windows.Forms.Label();
            this.selectPressureTypeBackBtn = new System.Windows.Forms.Button();
            this.selectPressureTypeNextBtn = new System.Windows.Forms.Button();
            this.selectTemperatureUnitsPanel = new System.Windows.Forms.Panel();
            this.celsiusRadioButton = new System.Windows.Forms.RadioButton();
            this.fahrenheitRadioButton = new System.Windows.Forms.RadioButton();
            this.kelvinRadioButton = new System.Windows.Forms.RadioButton();
            this.selectTemperatureUnitsBackBtn = new System.Windows.Forms.Button();
            this.selectTemperatureUnitsNextBtn = new System.Windows.Forms.Button();
            this.connectBtn = new System.Windows.Forms.Button();
            this.deviceInfopanel = new System.Windows.Forms.Panel();
            this.serialNumberLbl = new System.Windows.Forms.Label();
            this.firmwareDateLbl = new System.Windows.Forms.Label();
            this.conditionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conditionStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intervalNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sampleRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intervalDurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalSamplesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startLocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endLocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.durationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minPressureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxPressureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.homeToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.utilitiesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.fullModeToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.samplingTimer = new System.Timers.Timer();
            this.operationsPanel.SuspendLayout();
            this.setupPanel.SuspendLayout();
            this.utilitiesPanel.SuspendLayout();
            this.calibrationsPanel.SuspendLayout();
            this.samplingPanel.SuspendLayout();
            this.rawGroupBox.SuspendLayout();
            this.realGroupBox.SuspendLayout();
            this.diagnosticsPanel.SuspendLayout();
            this.programPanel.SuspendLayout();
            this.summaryNumberPanel.SuspendLayout();
            this.downloadPanel.SuspendLayout();
            this.downloadJobsPanel.SuspendLayout();
            this.selectJobStartTimePanel.SuspendLayout();
            this.selectTimeFormatPanel.SuspendLayout();
            this.selectFileFormatPanel.SuspendLayout();
            this.unitsOfMeasurePanel.SuspendLayout();
            this.selectPressureUnitsPanel.SuspendLayout();
            this.selectPressureTypePanel.SuspendLayout();
            this.selectTemperatureUnitsPanel.SuspendLayout();
            this.deviceInfopanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conditionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programStepsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobListDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atmosphereEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.samplingTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // homeBtn
            // 
            this.homeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.homeBtn.Location = new System.Drawing.Point(0, 0);
            this.homeBtn.Name = "homeBtn";
            this.homeBtn.Size = new System.Drawing.Size(40, 30);
            this.homeBtn.TabIndex = 0;
            this.homeBtn.Text = "";
            this.homeBtn.UseVisualStyleBackColor = false;
            this.homeBtn.Click += new System.EventHandler(this.homeBtn_Click);
            // 
            // menuBtn
            // 
            this.menuBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.menuBtn.Location = new System.Drawing.Point(40, 0);
            this.menuBtn.Name = "menuBtn";
            this.menuBtn.Size = new System.Drawing.Size(40, 30);
            this.menuBtn.TabIndex = 1;
            this.menuBtn.Text = "";
            this.menuBtn.UseVisualStyleBackColor = false;
            this.menuBtn.Click += new System.EventHandler(this.backBtn_Click);
            // 
            // utilitiesBtn
            // 
            this.utilitiesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.utilitiesBtn.Location = new System.Drawing.Point(80, 0);
            this.utilitiesBtn.Name = "utilitiesBtn";
            this.utilitiesBtn.Size = new System.Drawing.Size(40, 30);
            this.utilitiesBtn.TabIndex = 2;
            this.utilitiesBtn.Text = "";
            this.utilitiesBtn.UseVisualStyleBackColor = false;
            this.utilitiesBtn.Click += new System.EventHandler(this.utilitiesBtn_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(130, 5);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(444, 20);
            this.progressBar.TabIndex = 3;
            // 
            // fullModeBtn
            // 
            this.fullModeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fullModeBtn.Location = new System.Drawing.Point(584, 0);
            this.fullModeBtn.Name = "fullModeBtn";
            this.fullModeBtn.Size = new System.Drawing.Size(40, 30);
            this.fullModeBtn.TabIndex = 4;
            this.fullModeBtn.Text = "";
            this.fullModeBtn.UseVisualStyleBackColor = false;
            this.fullModeBtn.Click += new System.EventHandler(this.fullModeBtn_Click);
            // 
            // operationsPanel
            // 
            this.operationsPanel.Controls.Add(this.whatDoYouWantTextBox);
            this.operationsPanel.Controls.Add(this.downloadBtn);
            this.operationsPanel.Controls.Add(this.setupBtn);
            this.operationsPanel.Controls.Add(this.samplingBtn);
            this.operationsPanel.Location = new System.Drawing.Point(0, 30);
            this.operationsPanel.Name = "operationsPanel";
            this.operationsPanel.Size = new System.Drawing.Size(624, 360);
            this.operationsPanel.TabIndex = 5;
            // 
            // whatDoYouWantTextBox
            // 
            this.whatDoYouWantTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.whatDoYouWantTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whatDoYouWantTextBox.Location = new System.Drawing.Point(10, 10);
            this.whatDoYouWantTextBox.Name = "whatDoYouWantTextBox";
            this.whatDoYouWantTextBox.ReadOnly = true;
            this.whatDoYouWantTextBox.Size = new System.Drawing.Size(604, 29);
            this.whatDoYouWantTextBox.TabIndex = 0;
            this.whatDoYouWantTextBox.TabStop = false;
            this.whatDoYouWantTextBox.Text = "";
            this.whatDoYouWantTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // downloadBtn
            // 
            this.downloadBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downloadBtn.Location = new System.Drawing.Point(30, 90);
            this.downloadBtn.Name = "downloadBtn";
            this.downloadBtn.Size = new System.Drawing.Size(170, 170);
            this.downloadBtn.TabIndex = 1;
            this.downloadBtn.Text = "Download";
            this.downloadBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.downloadBtn.UseVisualStyleBackColor = false;
            this.downloadBtn.Click += new System.EventHandler(this.downloadBtn_Click);
            // 
            // setupBtn
            // 
            this.setupBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setupBtn.Location = new System.Drawing.Point(227, 90);
            this.setupBtn.Name = "setupBtn";
            this.setupBtn.Size = new System.Drawing.Size(170, 170);
            this.setupBtn.TabIndex = 2;
            this.setupBtn.Text = "Setup";
            this.setupBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.setupBtn.UseVisualStyleBackColor = false;
            this.setupBtn.Click += new System.EventHandler(this.setupBtn_Click);
            // 
            // samplingBtn
            // 
            this.samplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.samplingBtn.Location = new System.Drawing.Point(424, 90);
            this.samplingBtn.Name = "samplingBtn";
            this.samplingBtn.Size = new System.Drawing.Size(170, 170);
            this.samplingBtn.TabIndex = 3;
            this.samplingBtn.Text = "Sampling";
            this.samplingBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.samplingBtn.UseVisualStyleBackColor = false;
            this.samplingBtn.Click += new System.EventHandler(this.samplingBtn_Click);
            // 
            // setupPanel
            // 
            this.setupPanel.Controls.Add(this.whatToSetupTextBox);
            this.setupPanel.Controls.Add(this.programBtn);
            this.setupPanel.Controls.Add(this.calibrationsBtn);
            this.setupPanel.Controls.Add(this.unitsOfMeasureBtn);
            this.setupPanel.Location = new System.Drawing.Point(0, 30);
            this.setupPanel.Name = "setupPanel";
            this.setupPanel.Size = new System.Drawing.Size(624, 360);
            this.setupPanel.TabIndex = 6;
            // 
            // whatToSetupTextBox
            // 
            this.whatToSetupTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.whatToSetupTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whatToSetupTextBox.Location = new System.Drawing.Point(10, 10);
            this.whatToSetupTextBox.Name = "whatToSetupTextBox";
            this.whatToSetupTextBox.ReadOnly = true;
            this.whatToSetupTextBox.Size = new System.Drawing.Size(604, 29);
            this.whatToSetupTextBox.TabIndex = 0;
            this.whatToSetupTextBox.TabStop = false;
            this.whatToSetupTextBox.Text = "";
            this.whatToSetupTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // programBtn
            // 
            this.programBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.programBtn.Location = new System.Drawing.Point(30, 90);
            this.programBtn.Name = "programBtn";
            this.programBtn.Size = new System.Drawing.Size(170, 170);
            this.programBtn.TabIndex = 1;
            this.programBtn.Text = "Program";
            this.programBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.programBtn.UseVisualStyleBackColor = false;
            this.programBtn.Click += new System.EventHandler(this.programBtn_Click);
            // 
            // calibrationsBtn
            // 
            this.calibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.calibrationsBtn.Location = new System.Drawing.Point(227, 90);
            this.calibrationsBtn.Name = "calibrationsBtn";
            this.calibrationsBtn.Size = new System.Drawing.Size(170, 170);
            this.calibrationsBtn.TabIndex = 2;
            this.calibrationsBtn.Text = "Calibrations";
            this.calibrationsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.calibrationsBtn.UseVisualStyleBackColor = false;
            this.calibrationsBtn.Click += new System.EventHandler(this.calibrationsBtn_Click);
            // 
            // unitsOfMeasureBtn
            // 
            this.unitsOfMeasureBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unitsOfMeasureBtn.Location = new System.Drawing.Point(424, 90);
            this.unitsOfMeasureBtn.Name = "unitsOfMeasureBtn";
            this.unitsOfMeasureBtn.Size = new System.Drawing.Size(170, 170);
            this.unitsOfMeasureBtn.TabIndex = 3;
            this.unitsOfMeasureBtn.Text = "Display Units";
            this.unitsOfMeasureBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.unitsOfMeasureBtn.UseVisualStyleBackColor = false;
            this.unitsOfMeasureBtn.Click += new System.EventHandler(this.unitsOfMeasureIcon_Click);
            // 
            // utilitiesPanel
            // 
            this.utilitiesPanel.Controls.Add(this.utilitiesTextBox);
            this.utilitiesPanel.Controls.Add(this.diagnosticsBtn);
            this.utilitiesPanel.Controls.Add(this.batteryEstimatorBtn);
            this.utilitiesPanel.Controls.Add(this.unitConverterBtn);
            this.utilitiesPanel.Location = new System.Drawing.Point(0, 30);
            this.utilitiesPanel.Name = "utilitiesPanel";
            this.utilitiesPanel.Size = new System.Drawing.Size(624, 360);
            this.utilitiesPanel.TabIndex = 7;
            // 
            // utilitiesTextBox
            // 
            this.utilitiesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.utilitiesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.utilitiesTextBox.Location = new System.Drawing.Point(10, 10);
            this.utilitiesTextBox.Name = "utilitiesTextBox";
            this.utilitiesTextBox.ReadOnly = true;
            this.utilitiesTextBox.Size = new System.Drawing.Size(604, 29);
            this.utilitiesTextBox.TabIndex = 0;
            this.utilitiesTextBox.TabStop = false;
            this.utilitiesTextBox.Text = "";
            this.utilitiesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // diagnosticsBtn
            // 
            this.diagnosticsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.diagnosticsBtn.Location = new System.Drawing.Point(30, 90);
            this.diagnosticsBtn.Name = "diagnosticsBtn";
            this.diagnosticsBtn.Size = new System.Drawing.Size(170, 170);
            this.diagnosticsBtn.TabIndex = 1;
            this.diagnosticsBtn.Text = "Diagnostics";
            this.diagnosticsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.diagnosticsBtn.UseVisualStyleBackColor = false;
            this.diagnosticsBtn.Click += new System.EventHandler(this.diagnosticsBtn_Click);
            // 
            // batteryEstimatorBtn
            // 
            this.batteryEstimatorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.batteryEstimatorBtn.Location = new System.Drawing.Point(227, 90);
            this.batteryEstimatorBtn.Name = "batteryEstimatorBtn";
            this.batteryEstimatorBtn.Size = new System.Drawing.Size(170, 170);
            this.batteryEstimatorBtn.TabIndex = 2;
            this.batteryEstimatorBtn.Text = "Battery Estimator";
            this.batteryEstimatorBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.batteryEstimatorBtn.UseVisualStyleBackColor = false;
            this.batteryEstimatorBtn.Click += new System.EventHandler(this.batteryEstimatorBtn_Click);
            // 
            // unitConverterBtn
            // 
            this.unitConverterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unitConverterBtn.Location = new System.Drawing.Point(424, 90);
            this.unitConverterBtn.Name = "unitConverterBtn";
            this.unitConverterBtn.Size = new System.Drawing.Size(170, 170);
            this.unitConverterBtn.TabIndex = 3;
            this.unitConverterBtn.Text = "Unit Converter";
            this.unitConverterBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.unitConverterBtn.UseVisualStyleBackColor = false;
            this.unitConverterBtn.Click += new System.EventHandler(this.unitConverterBtn_Click);
            // 
            // calibrationsPanel
            // 
            this.calibrationsPanel.Controls.Add(this.calibrationsTextBox);
            this.calibrationsPanel.Controls.Add(this.writeCalibrationsBtn);
            this.calibrationsPanel.Controls.Add(this.readCalibrationsBtn);
            this.calibrationsPanel.Location = new System.Drawing.Point(0, 30);
            this.calibrationsPanel.Name = "calibrationsPanel";
            this.calibrationsPanel.Size = new System.Drawing.Size(624, 360);
            this.calibrationsPanel.TabIndex = 8;
            // 
            // calibrationsTextBox
            // 
            this.calibrationsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.calibrationsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationsTextBox.Location = new System.Drawing.Point(10, 10);
            this.calibrationsTextBox.Name = "calibrationsTextBox";
            this.calibrationsTextBox.ReadOnly = true;
            this.calibrationsTextBox.Size = new System.Drawing.Size(604, 29);
            this.calibrationsTextBox.TabIndex = 0;
            this.calibrationsTextBox.TabStop = false;
            this.calibrationsTextBox.Text = "";
            this.calibrationsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // writeCalibrationsBtn
            // 
            this.writeCalibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.writeCalibrationsBtn.Location = new System.Drawing.Point(128, 90);
            this.writeCalibrationsBtn.Name = "writeCalibrationsBtn";
            this.writeCalibrationsBtn.Size = new System.Drawing.Size(170, 170);
            this.writeCalibrationsBtn.TabIndex = 1;
            this.writeCalibrationsBtn.Text = "Import";
            this.writeCalibrationsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.writeCalibrationsBtn.UseVisualStyleBackColor = false;
            this.writeCalibrationsBtn.Click += new System.EventHandler(this.writeCalibrationsBtn_Click);
            // 
            // readCalibrationsBtn
            // 
            this.readCalibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.readCalibrationsBtn.Location = new System.Drawing.Point(326, 90);
            this.readCalibrationsBtn.Name = "readCalibrationsBtn";
            this.readCalibrationsBtn.Size = new System.Drawing.Size(170, 170);
            this.readCalibrationsBtn.TabIndex = 2;
            this.readCalibrationsBtn.Text = "Export";
            this.readCalibrationsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.readCalibrationsBtn.UseVisualStyleBackColor = false;
            this.readCalibrationsBtn.Click += new System.EventHandler(this.readCalibrationsBtn_Click);
            // 
            // samplingPanel
            // 
            this.samplingPanel.Controls.Add(this.samplingTextBox);
            this.samplingPanel.Controls.Add(this.startSamplingBtn);
            this.samplingPanel.Controls.Add(this.stopSamplingBtn);
            this.samplingPanel.Controls.Add(this.elapsedTimeTextBox);
            this.samplingPanel.Controls.Add(this.rawGroupBox);
            this.samplingPanel.Controls.Add(this.realGroupBox);
            this.samplingPanel.Location = new System.Drawing.Point(0, 30);
            this.samplingPanel.Name = "samplingPanel";
            this.samplingPanel.Size = new System.Drawing.Size(624, 360);
            this.samplingPanel.TabIndex = 9;
            // 
            // samplingTextBox
            // 
            this.samplingTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.samplingTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.samplingTextBox.Location = new System.Drawing.Point(10, 10);
            this.samplingTextBox.Name = "samplingTextBox";
            this.samplingTextBox.ReadOnly = true;
            this.samplingTextBox.Size = new System.Drawing.Size(604, 29);
            this.samplingTextBox.TabIndex = 0;
            this.samplingTextBox.TabStop = false;
            this.samplingTextBox.Text = "";
            this.samplingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // startSamplingBtn
            // 
            this.startSamplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startSamplingBtn.Location = new System.Drawing.Point(10, 50);
            this.startSamplingBtn.Name = "startSamplingBtn";
            this.startSamplingBtn.Size = new System.Drawing.Size(120, 60);
            this.startSamplingBtn.TabIndex = 1;
            this.startSamplingBtn.Text = "Start";
            this.startSamplingBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.startSamplingBtn.UseVisualStyleBackColor = false;
            this.startSamplingBtn.Click += new System.EventHandler(this.startSamplingBtn_Click);
            // 
            // stopSamplingBtn
            // 
            this.stopSamplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stopSamplingBtn.Location = new System.Drawing.Point(140, 50);
            this.stopSamplingBtn.Name = "stopSamplingBtn";
            this.stopSamplingBtn.Size = new System.Drawing.Size(120, 60);
            this.stopSamplingBtn.TabIndex = 2;
            this.stopSamplingBtn.Text = "Stop";
            this.stopSamplingBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stopSamplingBtn.UseVisualStyleBackColor = false;
            this.stopSamplingBtn.Click += new System.EventHandler(this.stopSamplingBtn_Click);
            // 
            // elapsedTimeTextBox
            // 
            this.elapsedTimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.elapsedTimeTextBox.Location = new System.Drawing.Point(280, 67);
            this.elapsedTimeTextBox.Name = "elapsedTimeTextBox";
            this.elapsedTimeTextBox.ReadOnly = true;
            this.elapsedTimeTextBox.Size = new System.Drawing.Size(334, 26);
            this.elapsedTimeTextBox.TabIndex = 3;
            this.elapsedTimeTextBox.TabStop = false;
            this.elapsedTimeTextBox.Text = "";
            // 
            // rawGroupBox
            // 
            this.rawGroupBox.Controls.Add(this.rawPressureLbl);
            this.rawGroupBox.Controls.Add(this.pressureRawTextBox);
            this.rawGroupBox.Controls.Add(this.rawTemperatureLbl);
            this.rawGroupBox.Controls.Add(this.temperatureRawTextBox);
            this.rawGroupBox.Location = new System.Drawing.Point(10, 130);
            this.rawGroupBox.Name = "rawGroupBox";
            this.rawGroupBox.Size = new System.Drawing.Size(297, 110);
            this.rawGroupBox.TabIndex = 4;
            this.rawGroupBox.Text = "Raw";
            // 
            // rawPressureLbl
            // 
            this.rawPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.rawPressureLbl.Location = new System.Drawing.Point(10, 30);
            this.rawPressureLbl.Name = "rawPressureLbl";
            this.rawPressureLbl.Size = new System.Drawing.Size(110, 20);
            this.rawPressureLbl.TabIndex = 0;
            this.rawPressureLbl.Text = "Pressure";
            // 
            // pressureRawTextBox
            // 
            this.pressureRawTextBox.Location = new System.Drawing.Point(125, 27);
            this.pressureRawTextBox.Name = "pressureRawTextBox";
            this.pressureRawTextBox.ReadOnly = true;
            this.pressureRawTextBox.Size = new System.Drawing.Size(160, 20);
            this.pressureRawTextBox.TabIndex = 1;
            this.pressureRawTextBox.Text = "";
            // 
            // rawTemperatureLbl
            // 
            this.rawTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.rawTemperatureLbl.Location = new System.Drawing.Point(10, 65);
            this.rawTemperatureLbl.Name = "rawTemperatureLbl";
            this.rawTemperatureLbl.Size = new System.Drawing.Size(110, 20);
            this.rawTemperatureLbl.TabIndex = 2;
            this.rawTemperatureLbl.Text = "Temperature";
            // 
            // temperatureRawTextBox
            // 
            this.temperatureRawTextBox.Location = new System.Drawing.Point(125, 62);
            this.temperatureRawTextBox.Name = "temperatureRawTextBox";
            this.temperatureRawTextBox.ReadOnly = true;
            this.temperatureRawTextBox.Size = new System.Drawing.Size(160, 20);
            this.temperatureRawTextBox.TabIndex = 3;
            this.temperatureRawTextBox.Text = "";
            // 
            // realGroupBox
            // 
            this.realGroupBox.Controls.Add(this.realPressureLbl);
            this.realGroupBox.Controls.Add(this.pressureRealTextBox);
            this.realGroupBox.Controls.Add(this.realTemperatureLbl);
            this.realGroupBox.Controls.Add(this.temperatureRealTextBox);
            this.realGroupBox.Location = new System.Drawing.Point(317, 130);
            this.realGroupBox.Name = "realGroupBox";
            this.realGroupBox.Size = new System.Drawing.Size(297, 110);
            this.realGroupBox.TabIndex = 5;
            this.realGroupBox.Text = "Real";
            // 
            // realPressureLbl
            // 
            this.realPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.realPressureLbl.Location = new System.Drawing.Point(10, 30);
            this.realPressureLbl.Name = "realPressureLbl";
            this.realPressureLbl.Size = new System.Drawing.Size(110, 20);
            this.realPressureLbl.TabIndex = 0;
            this.realPressureLbl.Text = "Pressure";
            // 
            // pressureRealTextBox
            // 
            this.pressureRealTextBox.Location = new System.Drawing.Point(125, 27);
            this.pressureRealTextBox.Name = "pressureRealTextBox";
            this.pressureRealTextBox.ReadOnly = true;
            this.pressureRealTextBox.Size = new System.Drawing.Size(160, 20);
            this.pressureRealTextBox.TabIndex = 1;
            this.pressureRealTextBox.Text = "";
            // 
            // realTemperatureLbl
            // 
            this.realTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.realTemperatureLbl.Location = new System.Drawing.Point(10, 65);
            this.realTemperatureLbl.Name = "realTemperatureLbl";
            this.realTemperatureLbl.Size = new System.Drawing.Size(110, 20);
            this.realTemperatureLbl.TabIndex = 2;
            this.realTemperatureLbl.Text = "Temperature";
            // 
            // temperatureRealTextBox
            // 
            this.temperatureRealTextBox.Location = new System.Drawing.Point(125, 62);
            this.temperatureRealTextBox.Name = "temperatureRealTextBox";
            this.temperatureRealTextBox.ReadOnly = true;
            this.temperatureRealTextBox.Size = new System.Drawing.Size(160, 20);
            this.temperatureRealTextBox.TabIndex = 3;
            this.temperatureRealTextBox.Text = "";
            // 
            // diagnosticsPanel
            // 
            this.diagnosticsPanel.Controls.Add(this.diagnosticsTextBox);
            this.diagnosticsPanel.Controls.Add(this.conditionsGrid);
            this.diagnosticsPanel.Location = new System.Drawing.Point(0, 30);
            this.diagnosticsPanel.Name = "diagnosticsPanel";
            this.diagnosticsPanel.Size = new System.Drawing.Size(624, 360);
            this.diagnosticsPanel.TabIndex = 10;
            // 
            // diagnosticsTextBox
            // 
            this.diagnosticsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.diagnosticsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diagnosticsTextBox.Location = new System.Drawing.Point(10, 10);
            this.diagnosticsTextBox.Name = "diagnosticsTextBox";
            this.diagnosticsTextBox.ReadOnly = true;
            this.diagnosticsTextBox.Size = new System.Drawing.Size(604, 29);
            this.diagnosticsTextBox.TabIndex = 0;
            this.diagnosticsTextBox.TabStop = false;
            this.diagnosticsTextBox.Text = "";
            this.diagnosticsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // conditionsGrid
            // 
            this.conditionsGrid.AllowUserToAddRows = false;
            this.conditionsGrid.AllowUserToDeleteRows = false;
            this.conditionsGrid.AllowUserToResizeRows = false;
            this.conditionsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.conditionsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.conditionsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.conditionColumn,
            this.conditionStatusColumn});
            this.conditionsGrid.Location = new System.Drawing.Point(10, 48);
            this.conditionsGrid.Name = "conditionsGrid";
            this.conditionsGrid.ReadOnly = true;
            this.conditionsGrid.RowHeadersVisible = false;
            this.conditionsGrid.Size = new System.Drawing.Size(604, 302);
            this.conditionsGrid.TabIndex = 1;
            // 
            // programPanel
            // 
            this.programPanel.Controls.Add(this.programTextBox);
            this.programPanel.Controls.Add(this.programStepsDataGrid);
            this.programPanel.Controls.Add(this.sroModeCheckBox);
            this.programPanel.Controls.Add(this.fastSamplingModeCheckBox);
            this.programPanel.Controls.Add(this.summaryNumberPanel);
            this.programPanel.Controls.Add(this.writeProgramBtn);
            this.programPanel.Location = new System.Drawing.Point(0, 30);
            this.programPanel.Name = "programPanel";
            this.programPanel.Size = new System.Drawing.Size(624, 360);
            this.programPanel.TabIndex = 11;
            // 
            // programTextBox
            // 
            this.programTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.programTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programTextBox.Location = new System.Drawing.Point(10, 10);
            this.programTextBox.Name = "programTextBox";
            this.programTextBox.ReadOnly = true;
            this.programTextBox.Size = new System.Drawing.Size(604, 29);
            this.programTextBox.TabIndex = 0;
            this.programTextBox.TabStop = false;
            this.programTextBox.Text = "";
            this.programTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // programStepsDataGrid
            // 
            this.programStepsDataGrid.AllowUserToAddRows = false;
            this.programStepsDataGrid.AllowUserToDeleteRows = false;
            this.programStepsDataGrid.AllowUserToResizeRows = false;
            this.programStepsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.programStepsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.programStepsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.intervalNumberColumn,
            this.sampleRateColumn,
            this.intervalDurationColumn,
            this.totalSamplesColumn});
            this.programStepsDataGrid.Location = new System.Drawing.Point(10, 48);
            this.programStepsDataGrid.Name = "programStepsDataGrid";
            this.programStepsDataGrid.RowHeadersVisible = false;
            this.programStepsDataGrid.Size = new System.Drawing.Size(604, 200);
            this.programStepsDataGrid.TabIndex = 1;
            this.programStepsDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.programStepsDataGrid_CellEndEdit);
            this.programStepsDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.programStepsDataGrid_EditingControlShowing);
            // 
            // sroModeCheckBox
            // 
            this.sroModeCheckBox.Location = new System.Drawing.Point(10, 254);
            this.sroModeCheckBox.Name = "sroModeCheckBox";
            this.sroModeCheckBox.Size = new System.Drawing.Size(200, 24);
            this.sroModeCheckBox.TabIndex = 2;
            this.sroModeCheckBox.Text = "Enable SRO Mode";
            // 
            // fastSamplingModeCheckBox
            // 
            this.fastSamplingModeCheckBox.Location = new System.Drawing.Point(220, 254);
            this.fastSamplingModeCheckBox.Name = "fastSamplingModeCheckBox";
            this.fastSamplingModeCheckBox.Size = new System.Drawing.Size(200, 24);
            this.fastSamplingModeCheckBox.TabIndex = 3;
            this.fastSamplingModeCheckBox.Text = "Fast Sampling Mode";
            this.fastSamplingModeCheckBox.Click += new System.EventHandler(this.fastSamplingModeCheckBox_Click);
            // 
            // summaryNumberPanel
            // 
            this.summaryNumberPanel.Controls.Add(this.samplesLbl);
            this.summaryNumberPanel.Controls.Add(this.intervalDurationLbl);
            this.summaryNumberPanel.Controls.Add(this.samplesRemainingLbl);
            this.summaryNumberPanel.Location = new System.Drawing.Point(10, 282);
            this.summaryNumberPanel.Name = "summaryNumberPanel";
            this.summaryNumberPanel.Size = new System.Drawing.Size(470, 70);
            this.summaryNumberPanel.TabIndex = 4;
            // 
            // samplesLbl
            // 
            this.samplesLbl.BackColor = System.Drawing.Color.Transparent;
            this.samplesLbl.Location = new System.Drawing.Point(0, 0);
            this.samplesLbl.Name = "samplesLbl";
            this.samplesLbl.Size = new System.Drawing.Size(470, 20);
            this.samplesLbl.TabIndex = 0;
            this.samplesLbl.Text = "Samples";
            // 
            // intervalDurationLbl
            // 
            this.intervalDurationLbl.BackColor = System.Drawing.Color.Transparent;
            this.intervalDurationLbl.Location = new System.Drawing.Point(0, 24);
            this.intervalDurationLbl.Name = "intervalDurationLbl";
            this.intervalDurationLbl.Size = new System.Drawing.Size(470, 20);
            this.intervalDurationLbl.TabIndex = 1;
            this.intervalDurationLbl.Text = "Interval Duration";
            // 
            // samplesRemainingLbl
            // 
            this.samplesRemainingLbl.BackColor = System.Drawing.Color.Transparent;
            this.samplesRemainingLbl.Location = new System.Drawing.Point(0, 48);
            this.samplesRemainingLbl.Name = "samplesRemainingLbl";
            this.samplesRemainingLbl.Size = new System.Drawing.Size(470, 20);
            this.samplesRemainingLbl.TabIndex = 2;
            this.samplesRemainingLbl.Text = "Samples Remaining";
            // 
            // writeProgramBtn
            // 
            this.writeProgramBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.writeProgramBtn.Location = new System.Drawing.Point(494, 292);
            this.writeProgramBtn.Name = "writeProgramBtn";
            this.writeProgramBtn.Size = new System.Drawing.Size(120, 60);
            this.writeProgramBtn.TabIndex = 5;
            this.writeProgramBtn.Text = "Finish";
            this.writeProgramBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.writeProgramBtn.UseVisualStyleBackColor = false;
            this.writeProgramBtn.Click += new System.EventHandler(this.writeProgramBtn_Click);
            // 
            // downloadPanel
            // 
            this.downloadPanel.Controls.Add(this.downloadTextBox);
            this.downloadPanel.Controls.Add(this.downloadJobsPanel);
            this.downloadPanel.Controls.Add(this.selectJobStartTimePanel);
            this.downloadPanel.Controls.Add(this.selectTimeFormatPanel);
            this.downloadPanel.Controls.Add(this.selectFileFormatPanel);
            this.downloadPanel.Location = new System.Drawing.Point(0, 30);
            this.downloadPanel.Name = "downloadPanel";
            this.downloadPanel.Size = new System.Drawing.Size(624, 360);
            this.downloadPanel.TabIndex = 12;
            // 
            // downloadTextBox
            // 
            this.downloadTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downloadTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadTextBox.Location = new System.Drawing.Point(10, 10);
            this.downloadTextBox.Name = "downloadTextBox";
            this.downloadTextBox.ReadOnly = true;
            this.downloadTextBox.Size = new System.Drawing.Size(604, 29);
            this.downloadTextBox.TabIndex = 0;
            this.downloadTextBox.TabStop = false;
            this.downloadTextBox.Text = "";
            this.downloadTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // downloadJobsPanel
            // 
            this.downloadJobsPanel.Controls.Add(this.jobListDataGrid);
            this.downloadJobsPanel.Controls.Add(this.downloadSingleJobBtn);
            this.downloadJobsPanel.Controls.Add(this.downloadAllBtn);
            this.downloadJobsPanel.Controls.Add(this.deleteAllJobsBtn);
            this.downloadJobsPanel.Location = new System.Drawing.Point(0, 48);
            this.downloadJobsPanel.Name = "downloadJobsPanel";
            this.downloadJobsPanel.Size = new System.Drawing.Size(624, 312);
            this.downloadJobsPanel.TabIndex = 1;
            // 
            // jobListDataGrid
            // 
            this.jobListDataGrid.AllowUserToAddRows = false;
            this.jobListDataGrid.AllowUserToDeleteRows = false;
            this.jobListDataGrid.AllowUserToResizeRows = false;
            this.jobListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobListDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.jobColumn,
            this.jobSizeColumn,
            this.startLocationColumn,
            this.endLocationColumn,
            this.durationColumn,
            this.minPressureColumn,
            this.maxPressureColumn,
            this.minTemperatureColumn,
            this.maxTemperatureColumn});
            this.jobListDataGrid.Location = new System.Drawing.Point(10, 0);
            this.jobListDataGrid.MultiSelect = false;
            this.jobListDataGrid.Name = "jobListDataGrid";
            this.jobListDataGrid.ReadOnly = true;
            this.jobListDataGrid.RowHeadersVisible = false;
            this.jobListDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jobListDataGrid.Size = new System.Drawing.Size(604, 240);
            this.jobListDataGrid.TabIndex = 0;
            this.jobListDataGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jobListDataGrid_CellMouseDoubleClick);
            // 
            // downloadSingleJobBtn
            // 
            this.downloadSingleJobBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downloadSingleJobBtn.Location = new System.Drawing.Point(10, 250);
            this.downloadSingleJobBtn.Name = "downloadSingleJobBtn";
            this.downloadSingleJobBtn.Size = new System.Drawing.Size(120, 50);
            this.downloadSingleJobBtn.TabIndex = 1;
            this.downloadSingleJobBtn.Text = "Download Job";
            this.downloadSingleJobBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.downloadSingleJobBtn.UseVisualStyleBackColor = false;
            this.downloadSingleJobBtn.Click += new System.EventHandler(this.downloadSingleJobBtn_Click);
            // 
            // downloadAllBtn
            // 
            this.downloadAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downloadAllBtn.Location = new System.Drawing.Point(140, 250);
            this.downloadAllBtn.Name = "downloadAllBtn";
            this.downloadAllBtn.Size = new System.Drawing.Size(120, 50);
            this.downloadAllBtn.TabIndex = 2;
            this.downloadAllBtn.Text = "Download All";
            this.downloadAllBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.downloadAllBtn.UseVisualStyleBackColor = false;
            this.downloadAllBtn.Click += new System.EventHandler(this.downloadAllBtn_Click);
            // 
            // deleteAllJobsBtn
            // 
            this.deleteAllJobsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteAllJobsBtn.Location = new System.Drawing.Point(494, 250);
            this.deleteAllJobsBtn.Name = "deleteAllJobsBtn";
            this.deleteAllJobsBtn.Size = new System.Drawing.Size(120, 50);
            this.deleteAllJobsBtn.TabIndex = 3;
            this.deleteAllJobsBtn.Text = "Delete All";
            this.deleteAllJobsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.deleteAllJobsBtn.UseVisualStyleBackColor = false;
            this.deleteAllJobsBtn.Click += new System.EventHandler(this.deleteAllJobsBtn_Click);
            // 
            // selectJobStartTimePanel
            // 
            this.selectJobStartTimePanel.Controls.Add(this.jobNumberTextBox);
            this.selectJobStartTimePanel.Controls.Add(this.startDateDateTimePicker);
            this.selectJobStartTimePanel.Controls.Add(this.startTimeDateTimePicker);
            this.selectJobStartTimePanel.Controls.Add(this.selectJobStartTimeBackBtn);
            this.selectJobStartTimePanel.Controls.Add(this.selectJobStartTimeNextBtn);
            this.selectJobStartTimePanel.Location = new System.Drawing.Point(0, 48);
            this.selectJobStartTimePanel.Name = "selectJobStartTimePanel";
            this.selectJobStartTimePanel.Size = new System.Drawing.Size(624, 312);
            this.selectJobStartTimePanel.TabIndex = 2;
            // 
            // jobNumberTextBox
            // 
            this.jobNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jobNumberTextBox.Location = new System.Drawing.Point(40, 20);
            this.jobNumberTextBox.Name = "jobNumberTextBox";
            this.jobNumberTextBox.ReadOnly = true;
            this.jobNumberTextBox.Size = new System.Drawing.Size(300, 20);
            this.jobNumberTextBox.TabIndex = 0;
            this.jobNumberTextBox.TabStop = false;
            this.jobNumberTextBox.Text = "";
            // 
            // startDateDateTimePicker
            // 
            this.startDateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.startDateDateTimePicker.Location = new System.Drawing.Point(40, 60);
            this.startDateDateTimePicker.Name = "startDateDateTimePicker";
            this.startDateDateTimePicker.Size = new System.Drawing.Size(220, 20);
            this.startDateDateTimePicker.TabIndex = 1;
            this.startDateDateTimePicker.ValueChanged += new System.EventHandler(this.startDateDateTimePicker_ValueChanged);
            // 
            // startTimeDateTimePicker
            // 
            this.startTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.startTimeDateTimePicker.Location = new System.Drawing.Point(270, 60);
            this.startTimeDateTimePicker.Name = "startTimeDateTimePicker";
            this.startTimeDateTimePicker.ShowUpDown = true;
            this.startTimeDateTimePicker.Size = new System.Drawing.Size(140, 20);
            this.startTimeDateTimePicker.TabIndex = 2;
            this.startTimeDateTimePicker.ValueChanged += new System.EventHandler(this.startTimeDateTimePicker_ValueChanged);
            // 
            // selectJobStartTimeBackBtn
            // 
            this.selectJobStartTimeBackBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectJobStartTimeBackBtn.Location = new System.Drawing.Point(10, 250);
            this.selectJobStartTimeBackBtn.Name = "selectJobStartTimeBackBtn";
            this.selectJobStartTimeBackBtn.Size = new System.Drawing.Size(120, 50);
            this.selectJobStartTimeBackBtn.TabIndex = 3;
            this.selectJobStartTimeBackBtn.Text = "Back";
            this.selectJobStartTimeBackBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectJobStartTimeBackBtn.UseVisualStyleBackColor = false;
            this.selectJobStartTimeBackBtn.Click += new System.EventHandler(this.selectJobStartTimeBackBtn_Click);
            // 
            // selectJobStartTimeNextBtn
            // 
            this.selectJobStartTimeNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectJobStartTimeNextBtn.Location = new System.Drawing.Point(494, 250);
            this.selectJobStartTimeNextBtn.Name = "selectJobStartTimeNextBtn";
            this.selectJobStartTimeNextBtn.Size = new System.Drawing.Size(120, 50);
            this.selectJobStartTimeNextBtn.TabIndex = 4;
            this.selectJobStartTimeNextBtn.Text = "Next";
            this.selectJobStartTimeNextBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectJobStartTimeNextBtn.UseVisualStyleBackColor = false;
            this.selectJobStartTimeNextBtn.Click += new System.EventHandler(this.selectJobStartTimeNextBtn_Click);
            // 
            // selectTimeFormatPanel
            // 
            this.selectTimeFormatPanel.Controls.Add(this.elapsedTimeRadioButton);
            this.selectTimeFormatPanel.Controls.Add(this.realTimeRadioButton);
            this.selectTimeFormatPanel.Controls.Add(this.realAndElapsedTimeRadioButton);
            this.selectTimeFormatPanel.Controls.Add(this.selectTimeFormatBackBtn);
            this.selectTimeFormatPanel.Controls.Add(this.selectTimeFormatNextBtn);
            this.selectTimeFormatPanel.Location = new System.Drawing.Point(0, 48);
            this.selectTimeFormatPanel.Name = "selectTimeFormatPanel";
            this.selectTimeFormatPanel.Size = new System.Drawing.Size(624, 312);
            this.selectTimeFormatPanel.TabIndex = 3;
            // 
            // elapsedTimeRadioButton
            // 
            this.elapsedTimeRadioButton.AutoSize = false;
            this.elapsedTimeRadioButton.Location = new System.Drawing.Point(40, 20);
            this.elapsedTimeRadioButton.Name = "elapsedTimeRadioButton";
            this.elapsedTimeRadioButton.Size = new System.Drawing.Size(300, 24);
            this.elapsedTimeRadioButton.TabIndex = 0;
            this.elapsedTimeRadioButton.Text = "Elapsed Time";
            // 
            // realTimeRadioButton
            // 
            this.realTimeRadioButton.AutoSize = false;
            this.realTimeRadioButton.Location = new System.Drawing.Point(40, 50);
            this.realTimeRadioButton.Name = "realTimeRadioButton";
            this.realTimeRadioButton.Size = new System.Drawing.Size(300, 24);
            this.realTimeRadioButton.TabIndex = 1;
            this.realTimeRadioButton.Text = "Real Time";
            // 
            // realAndElapsedTimeRadioButton
            // 
            this.realAndElapsedTimeRadioButton.AutoSize = false;
            this.realAndElapsedTimeRadioButton.Location = new System.Drawing.Point(40, 80);
            this.realAndElapsedTimeRadioButton.Name = "realAndElapsedTimeRadioButton";
            this.realAndElapsedTimeRadioButton.Size = new System.Drawing.Size(300, 24);
            this.realAndElapsedTimeRadioButton.TabIndex = 2;
            this.realAndElapsedTimeRadioButton.Text = "Both";
            // 
            // selectTimeFormatBackBtn
            // 
            this.selectTimeFormatBackBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectTimeFormatBackBtn.Location = new System.Drawing.Point(10, 250);
            this.selectTimeFormatBackBtn.Name = "selectTimeFormatBackBtn";
            this.selectTimeFormatBackBtn.Size = new System.Drawing.Size(120, 50);
            this.selectTimeFormatBackBtn.TabIndex = 3;
            this.selectTimeFormatBackBtn.Text = "Back";
            this.selectTimeFormatBackBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectTimeFormatBackBtn.UseVisualStyleBackColor = false;
            this.selectTimeFormatBackBtn.Click += new System.EventHandler(this.selectTimeFormatBackBtn_Click);
            // 
            // selectTimeFormatNextBtn
            // 
            this.selectTimeFormatNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectTimeFormatNextBtn.Location = new System.Drawing.Point(494, 250);
            this.selectTimeFormatNextBtn.Name = "selectTimeFormatNextBtn";
            this.selectTimeFormatNextBtn.Size = new System.Drawing.Size(120, 50);
            this.selectTimeFormatNextBtn.TabIndex = 4;
            this.selectTimeFormatNextBtn.Text = "Next";
            this.selectTimeFormatNextBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectTimeFormatNextBtn.UseVisualStyleBackColor = false;
            this.selectTimeFormatNextBtn.Click += new System.EventHandler(this.selectTimeFormatNextBtn_Click);
            // 
            // selectFileFormatPanel
            // 
            this.selectFileFormatPanel.Controls.Add(this.dotRecRadioButton);
            this.selectFileFormatPanel.Controls.Add(this.dotTxtRadioButton);
            this.selectFileFormatPanel.Controls.Add(this.dotCsvRadioButton);
            this.selectFileFormatPanel.Controls.Add(this.dotRecOldRadioButton);
            this.selectFileFormatPanel.Controls.Add(this.selectFileFormatBackBtn);
            this.selectFileFormatPanel.Controls.Add(this.selectFileFormatNextBtn);
            this.selectFileFormatPanel.Location = new System.Drawing.Point(0, 48);
            this.selectFileFormatPanel.Name = "selectFileFormatPanel";
            this.selectFileFormatPanel.Size = new System.Drawing.Size(624, 312);
            this.selectFileFormatPanel.TabIndex = 4;
            // 
            // dotRecRadioButton
            // 
            this.dotRecRadioButton.AutoSize = false;
            this.dotRecRadioButton.Location = new System.Drawing.Point(40, 20);
            this.dotRecRadioButton.Name = "dotRecRadioButton";
            this.dotRecRadioButton.Size = new System.Drawing.Size(300, 24);
            this.dotRecRadioButton.TabIndex = 0;
            this.dotRecRadioButton.Text = ".rec";
            // 
            // dotTxtRadioButton
            // 
            this.dotTxtRadioButton.AutoSize = false;
            this.dotTxtRadioButton.Location = new System.Drawing.Point(40, 50);
            this.dotTxtRadioButton.Name = "dotTxtRadioButton";
            this.dotTxtRadioButton.Size = new System.Drawing.Size(300, 24);
            this.dotTxtRadioButton.TabIndex = 1;
            this.dotTxtRadioButton.Text = ".txt";
            // 
            // dotCsvRadioButton
            // 
            this.dotCsvRadioButton.AutoSize = false;
            this.dotCsvRadioButton.Location = new System.Drawing.Point(40, 80);
            this.dotCsvRadioButton.Name = "dotCsvRadioButton";
            this.dotCsvRadioButton.Size = new System.Drawing.Size(300, 24);
            this.dotCsvRadioButton.TabIndex = 2;
            this.dotCsvRadioButton.Text = ".csv";
            // 
            // dotRecOldRadioButton
            // 
            this.dotRecOldRadioButton.AutoSize = false;
            this.dotRecOldRadioButton.Location = new System.Drawing.Point(40, 110);
            this.dotRecOldRadioButton.Name = "dotRecOldRadioButton";
            this.dotRecOldRadioButton.Size = new System.Drawing.Size(300, 24);
            this.dotRecOldRadioButton.TabIndex = 3;
            this.dotRecOldRadioButton.Text = ".rec (old)";
            // 
            // selectFileFormatBackBtn
            // 
            this.selectFileFormatBackBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectFileFormatBackBtn.Location = new System.Drawing.Point(10, 250);
            this.selectFileFormatBackBtn.Name = "selectFileFormatBackBtn";
            this.selectFileFormatBackBtn.Size = new System.Drawing.Size(120, 50);
            this.selectFileFormatBackBtn.TabIndex = 4;
            this.selectFileFormatBackBtn.Text = "Back";
            this.selectFileFormatBackBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectFileFormatBackBtn.UseVisualStyleBackColor = false;
            this.selectFileFormatBackBtn.Click += new System.EventHandler(this.selectFileFormatBackBtn_Click);
            // 
            // selectFileFormatNextBtn
            // 
            this.selectFileFormatNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectFileFormatNextBtn.Location = new System.Drawing.Point(494, 250);
            this.selectFileFormatNextBtn.Name = "selectFileFormatNextBtn";
            this.selectFileFormatNextBtn.Size = new System.Drawing.Size(120, 50);
            this.selectFileFormatNextBtn.TabIndex = 5;
            this.selectFileFormatNextBtn.Text = "Finish";
            this.selectFileFormatNextBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectFileFormatNextBtn.UseVisualStyleBackColor = false;
            this.selectFileFormatNextBtn.Click += new System.EventHandler(this.selectFileFormatNextBtn_Click);
            // 
            // unitsOfMeasurePanel
            // 
            this.unitsOfMeasurePanel.Controls.Add(this.unitsOfMeasureTextBox);
            this.unitsOfMeasurePanel.Controls.Add(this.selectPressureUnitsPanel);
            this.unitsOfMeasurePanel.Controls.Add(this.selectPressureTypePanel);
            this.unitsOfMeasurePanel.Controls.Add(this.selectTemperatureUnitsPanel);
            this.unitsOfMeasurePanel.Location = new System.Drawing.Point(0, 30);
            this.unitsOfMeasurePanel.Name = "unitsOfMeasurePanel";
            this.unitsOfMeasurePanel.Size = new System.Drawing.Size(624, 360);
            this.unitsOfMeasurePanel.TabIndex = 13;
            // 
            // unitsOfMeasureTextBox
            // 
            this.unitsOfMeasureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.unitsOfMeasureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitsOfMeasureTextBox.Location = new System.Drawing.Point(10, 10);
            this.unitsOfMeasureTextBox.Name = "unitsOfMeasureTextBox";
            this.unitsOfMeasureTextBox.ReadOnly = true;
            this.unitsOfMeasureTextBox.Size = new System.Drawing.Size(604, 29);
            this.unitsOfMeasureTextBox.TabIndex = 0;
            this.unitsOfMeasureTextBox.TabStop = false;
            this.unitsOfMeasureTextBox.Text = "";
            this.unitsOfMeasureTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // selectPressureUnitsPanel
            // 
            this.selectPressureUnitsPanel.Controls.Add(this.psiRadioButton);
            this.selectPressureUnitsPanel.Controls.Add(this.kPaRadioButton);
            this.selectPressureUnitsPanel.Controls.Add(this.barRadioButton);
            this.selectPressureUnitsPanel.Controls.Add(this.MPaRadioButton);
            this.selectPressureUnitsPanel.Controls.Add(this.kgcm2RadioButton);
            this.selectPressureUnitsPanel.Controls.Add(this.selectPressureUnitsNextBtn);
            this.selectPressureUnitsPanel.Location = new System.Drawing.Point(0, 48);
            this.selectPressureUnitsPanel.Name = "selectPressureUnitsPanel";
            this.selectPressureUnitsPanel.Size = new System.Drawing.Size(624, 312);
            this.selectPressureUnitsPanel.TabIndex = 1;
            // 
            // psiRadioButton
            // 
            this.psiRadioButton.AutoSize = false;
            this.psiRadioButton.Location = new System.Drawing.Point(40, 20);
            this.psiRadioButton.Name = "psiRadioButton";
            this.psiRadioButton.Size = new System.Drawing.Size(300, 24);
            this.psiRadioButton.TabIndex = 0;
            this.psiRadioButton.Text = "psi";
            // 
            // kPaRadioButton
            // 
            this.kPaRadioButton.AutoSize = false;
            this.kPaRadioButton.Location = new System.Drawing.Point(40, 50);
            this.kPaRadioButton.Name = "kPaRadioButton";
            this.kPaRadioButton.Size = new System.Drawing.Size(300, 24);
            this.kPaRadioButton.TabIndex = 1;
            this.kPaRadioButton.Text = "kPa";
            // 
            // barRadioButton
            // 
            this.barRadioButton.AutoSize = false;
            this.barRadioButton.Location = new System.Drawing.Point(40, 80);
            this.barRadioButton.Name = "barRadioButton";
            this.barRadioButton.Size = new System.Drawing.Size(300, 24);
            this.barRadioButton.TabIndex = 2;
            this.barRadioButton.Text = "bar";
            // 
            // MPaRadioButton
            // 
            this.MPaRadioButton.AutoSize = false;
            this.MPaRadioButton.Location = new System.Drawing.Point(40, 110);
            this.MPaRadioButton.Name = "MPaRadioButton";
            this.MPaRadioButton.Size = new System.Drawing.Size(300, 24);
            this.MPaRadioButton.TabIndex = 3;
            this.MPaRadioButton.Text = "MPa";
            // 
            // kgcm2RadioButton
            // 
            this.kgcm2RadioButton.AutoSize = false;
            this.kgcm2RadioButton.Location = new System.Drawing.Point(40, 140);
            this.kgcm2RadioButton.Name = "kgcm2RadioButton";
            this.kgcm2RadioButton.Size = new System.Drawing.Size(300, 24);
            this.kgcm2RadioButton.TabIndex = 4;
            this.kgcm2RadioButton.Text = "kg/cm2";
            // 
            // selectPressureUnitsNextBtn
            // 
            this.selectPressureUnitsNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectPressureUnitsNextBtn.Location = new System.Drawing.Point(494, 250);
            this.selectPressureUnitsNextBtn.Name = "selectPressureUnitsNextBtn";
            this.selectPressureUnitsNextBtn.Size = new System.Drawing.Size(120, 50);
            this.selectPressureUnitsNextBtn.TabIndex = 5;
            this.selectPressureUnitsNextBtn.Text = "Next";
            this.selectPressureUnitsNextBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectPressureUnitsNextBtn.UseVisualStyleBackColor = false;
            this.selectPressureUnitsNextBtn.Click += new System.EventHandler(this.selectPressureUnitsNextBtn_Click);
            // 
            // selectPressureTypePanel
            // 
            this.selectPressureTypePanel.Controls.Add(this.absolutePressureRadioButton);
            this.selectPressureTypePanel.Controls.Add(this.gaugePressureRadioButton);
            this.selectPressureTypePanel.Controls.Add(this.atmosphereLbl);
            this.selectPressureTypePanel.Controls.Add(this.atmosphereEdit);
            this.selectPressureTypePanel.Controls.Add(this.atmosphereUnitsLbl);
            this.selectPressureTypePanel.Controls.Add(this.selectPressureTypeBackBtn);
            this.selectPressureTypePanel.Controls.Add(this.selectPressureTypeNextBtn);
            this.selectPressureTypePanel.Location = new System.Drawing.Point(0, 48);
            this.selectPressureTypePanel.Name = "selectPressureTypePanel";
            this.selectPressureTypePanel.Size = new System.Drawing.Size(624, 312);
            this.selectPressureTypePanel.TabIndex = 2;
            // 
            // absolutePressureRadioButton
            // 
            this.absolutePressureRadioButton.AutoSize = false;
            this.absolutePressureRadioButton.Location = new System.Drawing.Point(40, 20);
            this.absolutePressureRadioButton.Name = "absolutePressureRadioButton";
            this.absolutePressureRadioButton.Size = new System.Drawing.Size(300, 24);
            this.absolutePressureRadioButton.TabIndex = 0;
            this.absolutePressureRadioButton.Text = "Absolute";
            this.absolutePressureRadioButton.Click += new System.EventHandler(this.absolutePressureRadioButton_Click);
            // 
            // gaugePressureRadioButton
            // 
            this.gaugePressureRadioButton.AutoSize = false;
            this.gaugePressureRadioButton.Location = new System.Drawing.Point(40, 50);
            this.gaugePressureRadioButton.Name = "gaugePressureRadioButton";
            this.gaugePressureRadioButton.Size = new System.Drawing.Size(300, 24);
            this.gaugePressureRadioButton.TabIndex = 1;
            this.gaugePressureRadioButton.Text = "Gauge";
            this.gaugePressureRadioButton.Click += new System.EventHandler(this.gaugePressureRadioButton_Click);
            // 
            // atmosphereLbl
            // 
            this.atmosphereLbl.BackColor = System.Drawing.Color.Transparent;
            this.atmosphereLbl.Location = new System.Drawing.Point(60, 92);
            this.atmosphereLbl.Name = "atmosphereLbl";
            this.atmosphereLbl.Size = new System.Drawing.Size(120, 20);
            this.atmosphereLbl.TabIndex = 2;
            this.atmosphereLbl.Text = "Atmosphere";
            // 
            // atmosphereEdit
            // 
            this.atmosphereEdit.DecimalPlaces = 3;
            this.atmosphereEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.atmosphereEdit.Location = new System.Drawing.Point(185, 90);
            this.atmosphereEdit.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.atmosphereEdit.Name = "atmosphereEdit";
            this.atmosphereEdit.Size = new System.Drawing.Size(100, 20);
            this.atmosphereEdit.TabIndex = 3;
            // 
            // atmosphereUnitsLbl
            // 
            this.atmosphereUnitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.atmosphereUnitsLbl.Location = new System.Drawing.Point(290, 92);
            this.atmosphereUnitsLbl.Name = "atmosphereUnitsLbl";
            this.atmosphereUnitsLbl.Size = new System.Drawing.Size(80, 20);
            this.atmosphereUnitsLbl.TabIndex = 4;
            this.atmosphereUnitsLbl.Text = "psi";
            // 
            // selectPressureTypeBackBtn
            // 
            this.selectPressureTypeBackBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectPressureTypeBackBtn.Location = new System.Drawing.Point(10, 250);
            this.selectPressureTypeBackBtn.Name = "selectPressureTypeBackBtn";
            this.selectPressureTypeBackBtn.Size = new System.Drawing.Size(120, 50);
            this.selectPressureTypeBackBtn.TabIndex = 5;
            this.selectPressureTypeBackBtn.Text = "Back";
            this.selectPressureTypeBackBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectPressureTypeBackBtn.UseVisualStyleBackColor = false;
            this.selectPressureTypeBackBtn.Click += new System.EventHandler(this.selectPressureTypeBackBtn_Click);
            // 
            // selectPressureTypeNextBtn
            // 
            this.selectPressureTypeNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectPressureTypeNextBtn.Location = new System.Drawing.Point(494, 250);
            this.selectPressureTypeNextBtn.Name = "selectPressureTypeNextBtn";
            this.selectPressureTypeNextBtn.Size = new System.Drawing.Size(120, 50);
            this.selectPressureTypeNextBtn.TabIndex = 6;
            this.selectPressureTypeNextBtn.Text = "Next";
            this.selectPressureTypeNextBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectPressureTypeNextBtn.UseVisualStyleBackColor = false;
            this.selectPressureTypeNextBtn.Click += new System.EventHandler(this.selectPressureTypeNextBtn_Click);
            // 
            // selectTemperatureUnitsPanel
            // 
            this.selectTemperatureUnitsPanel.Controls.Add(this.celsiusRadioButton);
            this.selectTemperatureUnitsPanel.Controls.Add(this.fahrenheitRadioButton);
            this.selectTemperatureUnitsPanel.Controls.Add(this.kelvinRadioButton);
            this.selectTemperatureUnitsPanel.Controls.Add(this.selectTemperatureUnitsBackBtn);
            this.selectTemperatureUnitsPanel.Controls.Add(this.selectTemperatureUnitsNextBtn);
            this.selectTemperatureUnitsPanel.Location = new System.Drawing.Point(0, 48);
            this.selectTemperatureUnitsPanel.Name = "selectTemperatureUnitsPanel";
            this.selectTemperatureUnitsPanel.Size = new System.Drawing.Size(624, 312);
            this.selectTemperatureUnitsPanel.TabIndex = 3;
            // 
            // celsiusRadioButton
            // 
            this.celsiusRadioButton.AutoSize = false;
            this.celsiusRadioButton.Location = new System.Drawing.Point(40, 20);
            this.celsiusRadioButton.Name = "celsiusRadioButton";
            this.celsiusRadioButton.Size = new System.Drawing.Size(300, 24);
            this.celsiusRadioButton.TabIndex = 0;
            this.celsiusRadioButton.Text = "Celsius";
            // 
            // fahrenheitRadioButton
            // 
            this.fahrenheitRadioButton.AutoSize = false;
            this.fahrenheitRadioButton.Location = new System.Drawing.Point(40, 50);
            this.fahrenheitRadioButton.Name = "fahrenheitRadioButton";
            this.fahrenheitRadioButton.Size = new System.Drawing.Size(300, 24);
            this.fahrenheitRadioButton.TabIndex = 1;
            this.fahrenheitRadioButton.Text = "Fahrenheit";
            // 
            // kelvinRadioButton
            // 
            this.kelvinRadioButton.AutoSize = false;
            this.kelvinRadioButton.Location = new System.Drawing.Point(40, 80);
            this.kelvinRadioButton.Name = "kelvinRadioButton";
            this.kelvinRadioButton.Size = new System.Drawing.Size(300, 24);
            this.kelvinRadioButton.TabIndex = 2;
            this.kelvinRadioButton.Text = "Kelvin";
            // 
            // selectTemperatureUnitsBackBtn
            // 
            this.selectTemperatureUnitsBackBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectTemperatureUnitsBackBtn.Location = new System.Drawing.Point(10, 250);
            this.selectTemperatureUnitsBackBtn.Name = "selectTemperatureUnitsBackBtn";
            this.selectTemperatureUnitsBackBtn.Size = new System.Drawing.Size(120, 50);
            this.selectTemperatureUnitsBackBtn.TabIndex = 3;
            this.selectTemperatureUnitsBackBtn.Text = "Back";
            this.selectTemperatureUnitsBackBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectTemperatureUnitsBackBtn.UseVisualStyleBackColor = false;
            this.selectTemperatureUnitsBackBtn.Click += new System.EventHandler(this.selectTemperatureUnitsBackBtn_Click);
            // 
            // selectTemperatureUnitsNextBtn
            // 
            this.selectTemperatureUnitsNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectTemperatureUnitsNextBtn.Location = new System.Drawing.Point(494, 250);
            this.selectTemperatureUnitsNextBtn.Name = "selectTemperatureUnitsNextBtn";
            this.selectTemperatureUnitsNextBtn.Size = new System.Drawing.Size(120, 50);
            this.selectTemperatureUnitsNextBtn.TabIndex = 4;
            this.selectTemperatureUnitsNextBtn.Text = "Finish";
            this.selectTemperatureUnitsNextBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selectTemperatureUnitsNextBtn.UseVisualStyleBackColor = false;
            this.selectTemperatureUnitsNextBtn.Click += new System.EventHandler(this.selectTemperatureUnitsNextBtn_Click);
            // 
            // connectBtn
            // 
            this.connectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectBtn.Location = new System.Drawing.Point(212, 110);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(200, 160);
            this.connectBtn.TabIndex = 14;
            this.connectBtn.Text = "Connect";
            this.connectBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.connectBtn.UseVisualStyleBackColor = false;
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            // 
            // deviceInfopanel
            // 
            this.deviceInfopanel.Controls.Add(this.serialNumberLbl);
            this.deviceInfopanel.Controls.Add(this.firmwareDateLbl);
            this.deviceInfopanel.Location = new System.Drawing.Point(0, 392);
            this.deviceInfopanel.Name = "deviceInfopanel";
            this.deviceInfopanel.Size = new System.Drawing.Size(624, 48);
            this.deviceInfopanel.TabIndex = 15;
            // 
            // serialNumberLbl
            // 
            this.serialNumberLbl.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLbl.Location = new System.Drawing.Point(10, 4);
            this.serialNumberLbl.Name = "serialNumberLbl";
            this.serialNumberLbl.Size = new System.Drawing.Size(604, 20);
            this.serialNumberLbl.TabIndex = 0;
            this.serialNumberLbl.Text = "";
            // 
            // firmwareDateLbl
            // 
            this.firmwareDateLbl.BackColor = System.Drawing.Color.Transparent;
            this.firmwareDateLbl.Location = new System.Drawing.Point(10, 24);
            this.firmwareDateLbl.Name = "firmwareDateLbl";
            this.firmwareDateLbl.Size = new System.Drawing.Size(604, 20);
            this.firmwareDateLbl.TabIndex = 1;
            this.firmwareDateLbl.Text = "";
            // 
            // conditionColumn
            // 
            this.conditionColumn.HeaderText = "Condition";
            this.conditionColumn.Name = "conditionColumn";
            this.conditionColumn.ReadOnly = true;
            this.conditionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // conditionStatusColumn
            // 
            this.conditionStatusColumn.HeaderText = "Status";
            this.conditionStatusColumn.Name = "conditionStatusColumn";
            this.conditionStatusColumn.ReadOnly = true;
            this.conditionStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // intervalNumberColumn
            // 
            this.intervalNumberColumn.HeaderText = "Interval";
            this.intervalNumberColumn.Name = "intervalNumberColumn";
            this.intervalNumberColumn.ReadOnly = true;
            this.intervalNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sampleRateColumn
            // 
            this.sampleRateColumn.HeaderText = "Sample Rate (secs)";
            this.sampleRateColumn.Name = "sampleRateColumn";
            this.sampleRateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // intervalDurationColumn
            // 
            this.intervalDurationColumn.HeaderText = "Interval Duration (hours)";
            this.intervalDurationColumn.Name = "intervalDurationColumn";
            this.intervalDurationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // totalSamplesColumn
            // 
            this.totalSamplesColumn.HeaderText = "Total Samples";
            this.totalSamplesColumn.Name = "totalSamplesColumn";
            this.totalSamplesColumn.ReadOnly = true;
            this.totalSamplesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // jobColumn
            // 
            this.jobColumn.HeaderText = "Job";
            this.jobColumn.Name = "jobColumn";
            this.jobColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // jobSizeColumn
            // 
            this.jobSizeColumn.HeaderText = "Approximate Samples";
            this.jobSizeColumn.Name = "jobSizeColumn";
            this.jobSizeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // startLocationColumn
            // 
            this.startLocationColumn.HeaderText = "Start Location";
            this.startLocationColumn.Name = "startLocationColumn";
            this.startLocationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // endLocationColumn
            // 
            this.endLocationColumn.HeaderText = "End Location";
            this.endLocationColumn.Name = "endLocationColumn";
            this.endLocationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // durationColumn
            // 
            this.durationColumn.HeaderText = "Duration (hours)";
            this.durationColumn.Name = "durationColumn";
            this.durationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // minPressureColumn
            // 
            this.minPressureColumn.HeaderText = "Min Pressure";
            this.minPressureColumn.Name = "minPressureColumn";
            this.minPressureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxPressureColumn
            // 
            this.maxPressureColumn.HeaderText = "Max Pressure";
            this.maxPressureColumn.Name = "maxPressureColumn";
            this.maxPressureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // minTemperatureColumn
            // 
            this.minTemperatureColumn.HeaderText = "Min Temperature";
            this.minTemperatureColumn.Name = "minTemperatureColumn";
            this.minTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxTemperatureColumn
            // 
            this.maxTemperatureColumn.HeaderText = "Max Temperature";
            this.maxTemperatureColumn.Name = "maxTemperatureColumn";
            this.maxTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // samplingTimer
            // 
            this.samplingTimer.Interval = 1000D;
            this.samplingTimer.SynchronizingObject = this;
            this.samplingTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.samplingTimer_Elapsed);
            // 
            // simpleModeMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.operationsPanel);
            this.Controls.Add(this.setupPanel);
            this.Controls.Add(this.utilitiesPanel);
            this.Controls.Add(this.calibrationsPanel);
            this.Controls.Add(this.samplingPanel);
            this.Controls.Add(this.diagnosticsPanel);
            this.Controls.Add(this.programPanel);
            this.Controls.Add(this.downloadPanel);
            this.Controls.Add(this.unitsOfMeasurePanel);
            this.Controls.Add(this.deviceInfopanel);
            this.Controls.Add(this.homeBtn);
            this.Controls.Add(this.menuBtn);
            this.Controls.Add(this.utilitiesBtn);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.fullModeBtn);
            this.Controls.Add(this.connectBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "simpleModeMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "simpleModeMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.simpleModeMainForm_FormClosing);
            this.Load += new System.EventHandler(this.simpleModeMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.conditionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programStepsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobListDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atmosphereEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.samplingTimer)).EndInit();
            this.operationsPanel.ResumeLayout(false);
            this.operationsPanel.PerformLayout();
            this.setupPanel.ResumeLayout(false);
            this.setupPanel.PerformLayout();
            this.utilitiesPanel.ResumeLayout(false);
            this.utilitiesPanel.PerformLayout();
            this.calibrationsPanel.ResumeLayout(false);
            this.calibrationsPanel.PerformLayout();
            this.samplingPanel.ResumeLayout(false);
            this.samplingPanel.PerformLayout();
            this.rawGroupBox.ResumeLayout(false);
            this.rawGroupBox.PerformLayout();
            this.realGroupBox.ResumeLayout(false);
            this.realGroupBox.PerformLayout();
            this.diagnosticsPanel.ResumeLayout(false);
            this.diagnosticsPanel.PerformLayout();
            this.programPanel.ResumeLayout(false);
            this.programPanel.PerformLayout();
            this.summaryNumberPanel.ResumeLayout(false);
            this.summaryNumberPanel.PerformLayout();
            this.downloadPanel.ResumeLayout(false);
            this.downloadPanel.PerformLayout();
            this.downloadJobsPanel.ResumeLayout(false);
            this.downloadJobsPanel.PerformLayout();
            this.selectJobStartTimePanel.ResumeLayout(false);
            this.selectJobStartTimePanel.PerformLayout();
            this.selectTimeFormatPanel.ResumeLayout(false);
            this.selectTimeFormatPanel.PerformLayout();
            this.selectFileFormatPanel.ResumeLayout(false);
            this.selectFileFormatPanel.PerformLayout();
            this.unitsOfMeasurePanel.ResumeLayout(false);
            this.unitsOfMeasurePanel.PerformLayout();
            this.selectPressureUnitsPanel.ResumeLayout(false);
            this.selectPressureUnitsPanel.PerformLayout();
            this.selectPressureTypePanel.ResumeLayout(false);
            this.selectPressureTypePanel.PerformLayout();
            this.selectTemperatureUnitsPanel.ResumeLayout(false);
            this.selectTemperatureUnitsPanel.PerformLayout();
            this.deviceInfopanel.ResumeLayout(false);
            this.deviceInfopanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
