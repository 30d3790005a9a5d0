namespace Gateway
{
    public partial class mainForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.comPortEdit = new System.Windows.Forms.NumericUpDown();
            this.comPortLbl = new System.Windows.Forms.Label();
            this.communicationGroupBox = new System.Windows.Forms.GroupBox();
            this.quickConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.getOADateBtn = new System.Windows.Forms.Button();
            this.connectBtn = new System.Windows.Forms.Button();
            this.comPortDetectGroupBox = new System.Windows.Forms.GroupBox();
            this.manualComPortRadioButton = new System.Windows.Forms.RadioButton();
            this.autoComPortRadioButton = new System.Windows.Forms.RadioButton();
            this.testBtn = new System.Windows.Forms.Button();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.deviceInformationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.downloadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.programToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.utilitiesToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.diagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugPlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memorySnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batteryCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceDriverInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialNumberLbl = new System.Windows.Forms.Label();
            this.fwDateLbl = new System.Windows.Forms.Label();
            this.toolTypeLbl = new System.Windows.Forms.Label();
            this.fwDatePanel = new System.Windows.Forms.Panel();
            this.fwDateLbl2 = new System.Windows.Forms.Label();
            this.toolTypePanel = new System.Windows.Forms.Panel();
            this.toolTypeLbl2 = new System.Windows.Forms.Label();
            this.serialNumberPanel = new System.Windows.Forms.Panel();
            this.serialNumberLbl2 = new System.Windows.Forms.Label();
            this.deviceInformationGroupBox = new System.Windows.Forms.GroupBox();
            this.calibrationDateDeviceLbl = new System.Windows.Forms.Label();
            this.calibrationDateDevicePanel = new System.Windows.Forms.Panel();
            this.calibrationDateDeviceLbl2 = new System.Windows.Forms.Label();
            this.temperatureRatingLbl = new System.Windows.Forms.Label();
            this.pressureRatingLbl = new System.Windows.Forms.Label();
            this.temperatureRatingPanel = new System.Windows.Forms.Panel();
            this.temperatureRatingLbl2 = new System.Windows.Forms.Label();
            this.pressureRatingPanel = new System.Windows.Forms.Panel();
            this.pressureRatingLbl2 = new System.Windows.Forms.Label();
            this.memoryModeLbl = new System.Windows.Forms.Label();
            this.memoryModePanel = new System.Windows.Forms.Panel();
            this.memoryModeLbl2 = new System.Windows.Forms.Label();
            this.transducerMaterialPanel = new System.Windows.Forms.Panel();
            this.transducerMaterialLbl2 = new System.Windows.Forms.Label();
            this.housingMaterialPanel = new System.Windows.Forms.Panel();
            this.housingMaterialLbl2 = new System.Windows.Forms.Label();
            this.transducerMaterialLbl = new System.Windows.Forms.Label();
            this.housingMaterialLbl = new System.Windows.Forms.Label();
            this.boardTypePanel = new System.Windows.Forms.Panel();
            this.boardTypeLbl2 = new System.Windows.Forms.Label();
            this.boardTypeLbl = new System.Windows.Forms.Label();
            this.calibrationDatePanel = new System.Windows.Forms.Panel();
            this.calibrationDateLbl2 = new System.Windows.Forms.Label();
            this.calibrationDateLbl = new System.Windows.Forms.Label();
            this.leftContainerPanel = new System.Windows.Forms.Panel();
            this.memoryInformationGroupBox = new System.Windows.Forms.GroupBox();
            this.totalSamplesPanel = new System.Windows.Forms.Panel();
            this.totalSamplesLbl = new System.Windows.Forms.Label();
            this.downloadPrimaryBtn = new System.Windows.Forms.Button();
            this.ApproximateSampleslbl = new System.Windows.Forms.Label();
            this.totalJobsPrimaryPanel = new System.Windows.Forms.Panel();
            this.totalJobsLbl2 = new System.Windows.Forms.Label();
            this.totalHoursPanel = new System.Windows.Forms.Panel();
            this.totalHoursLbl = new System.Windows.Forms.Label();
            this.totalJobsLbl = new System.Windows.Forms.Label();
            this.ApproximateHourslbl = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.rightContainerPanel = new System.Windows.Forms.Panel();
            this.calibrationsGroupBox = new System.Windows.Forms.GroupBox();
            this.writeCalibrationsBtn = new System.Windows.Forms.Button();
            this.readCalibrationsBtn = new System.Windows.Forms.Button();
            this.dataSamplingGroupBox = new System.Windows.Forms.GroupBox();
            this.saveSamplesCheckBox = new System.Windows.Forms.CheckBox();
            this.enableSoundCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceTimeElaspsedLbl = new System.Windows.Forms.Label();
            this.timeElaspsedLbl = new System.Windows.Forms.Label();
            this.toolElapsedTimeTextbox = new System.Windows.Forms.TextBox();
            this.elapsedTimeTextBox = new System.Windows.Forms.TextBox();
            this.realTempertatureLbl = new System.Windows.Forms.Label();
            this.realPressureLbl = new System.Windows.Forms.Label();
            this.temperatureRawLbl = new System.Windows.Forms.Label();
            this.pressureRawLbl = new System.Windows.Forms.Label();
            this.stopSamplingBtn = new System.Windows.Forms.Button();
            this.startsamplingBtn = new System.Windows.Forms.Button();
            this.temperatureRealTextBox = new System.Windows.Forms.TextBox();
            this.temperatureRawTextBox = new System.Windows.Forms.TextBox();
            this.pressureRealTextBox = new System.Windows.Forms.TextBox();
            this.pressureRawTextBox = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.progressTimer = new System.Timers.Timer();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.startToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.deviceInformationStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationsStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingStartMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingStartMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.graphStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolHistoryStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugPlusStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memorySnapshotStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batteryCalculatorStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitConverterStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootloaderStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceDriverInstallationStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceManagerStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.simpleModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareHelpStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.samplingDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.samplingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.simpleModeToolStripDropDownButton = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.softwareHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deviceInformationContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingContextMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingContextMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.graphContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolHistoryContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugPlusContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memorySnapshotContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batteryCalculatorContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitConverterContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootloaderContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceDriverInstallationContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceManagerContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.simpleModeContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareHelpContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.downloadAllJobsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.readCalibrationsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.writeCalibrationsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.samplingTimer = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.comPortEdit)).BeginInit();
            this.communicationGroupBox.SuspendLayout();
            this.comPortDetectGroupBox.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.fwDatePanel.SuspendLayout();
            this.toolTypePanel.SuspendLayout();
            this.serialNumberPanel.SuspendLayout();
            this.deviceInformationGroupBox.SuspendLayout();
            this.calibrationDateDevicePanel.SuspendLayout();
            this.temperatureRatingPanel.SuspendLayout();
            this.pressureRatingPanel.SuspendLayout();
            this.memoryModePanel.SuspendLayout();
            this.transducerMaterialPanel.SuspendLayout();
            this.housingMaterialPanel.SuspendLayout();
            this.boardTypePanel.SuspendLayout();
            this.calibrationDatePanel.SuspendLayout();
            this.leftContainerPanel.SuspendLayout();
            this.memoryInformationGroupBox.SuspendLayout();
            this.totalSamplesPanel.SuspendLayout();
            this.totalJobsPrimaryPanel.SuspendLayout();
            this.totalHoursPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.rightContainerPanel.SuspendLayout();
            this.calibrationsGroupBox.SuspendLayout();
            this.dataSamplingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressTimer)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplingTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // comPortEdit
            // 
            this.comPortEdit.BackColor = System.Drawing.Color.White;
            this.comPortEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPortEdit.ForeColor = System.Drawing.Color.Maroon;
            this.comPortEdit.Location = new System.Drawing.Point(10, 121);
            this.comPortEdit.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.comPortEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comPortEdit.Name = "comPortEdit";
            this.comPortEdit.Size = new System.Drawing.Size(44, 20);
            this.comPortEdit.TabIndex = 2;
            this.comPortEdit.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.comPortEdit.ValueChanged += new System.EventHandler(this.comPortEdit_ValueChanged);
            // 
            // comPortLbl
            // 
            this.comPortLbl.AutoSize = true;
            this.comPortLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPortLbl.ForeColor = System.Drawing.Color.White;
            this.comPortLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comPortLbl.Location = new System.Drawing.Point(7, 105);
            this.comPortLbl.Name = "comPortLbl";
            this.comPortLbl.Size = new System.Drawing.Size(62, 13);
            this.comPortLbl.TabIndex = 12;
            this.comPortLbl.Text = "Com Port:";
            this.comPortLbl.DoubleClick += new System.EventHandler(this.comPortLbl_DoubleClick);
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.communicationGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.communicationGroupBox.Controls.Add(this.quickConnectCheckBox);
            this.communicationGroupBox.Controls.Add(this.getOADateBtn);
            this.communicationGroupBox.Controls.Add(this.comPortEdit);
            this.communicationGroupBox.Controls.Add(this.comPortLbl);
            this.communicationGroupBox.Controls.Add(this.connectBtn);
            this.communicationGroupBox.Controls.Add(this.comPortDetectGroupBox);
            this.communicationGroupBox.Controls.Add(this.testBtn);
            this.communicationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.communicationGroupBox.ForeColor = System.Drawing.Color.White;
            this.communicationGroupBox.Location = new System.Drawing.Point(12, 10);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(150, 210);
            this.communicationGroupBox.TabIndex = 21;
            this.communicationGroupBox.TabStop = false;
            this.communicationGroupBox.Text = "Communication";
            // 
            // quickConnectCheckBox
            // 
            this.quickConnectCheckBox.AutoSize = true;
            this.quickConnectCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.quickConnectCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.quickConnectCheckBox.ForeColor = System.Drawing.Color.White;
            this.quickConnectCheckBox.Location = new System.Drawing.Point(10, 180);
            this.quickConnectCheckBox.Name = "quickConnectCheckBox";
            this.quickConnectCheckBox.Size = new System.Drawing.Size(97, 17);
            this.quickConnectCheckBox.TabIndex = 3;
            this.quickConnectCheckBox.Text = "Quick Connect";
            this.quickConnectCheckBox.UseVisualStyleBackColor = false;
            this.quickConnectCheckBox.Visible = false;
            this.quickConnectCheckBox.Click += new System.EventHandler(this.quickConnectCheckBox_Click);
            // 
            // getOADateBtn
            // 
            this.getOADateBtn.BackColor = System.Drawing.Color.Transparent;
            this.getOADateBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.getOADateBtn.FlatAppearance.BorderSize = 0;
            this.getOADateBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.getOADateBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getOADateBtn.ForeColor = System.Drawing.Color.Black;
            this.getOADateBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.getOADateBtn.Location = new System.Drawing.Point(63, 147);
            this.getOADateBtn.Name = "getOADateBtn";
            this.getOADateBtn.Size = new System.Drawing.Size(100, 27);
            this.getOADateBtn.TabIndex = 119;
            this.getOADateBtn.TabStop = false;
            this.getOADateBtn.Text = "Get OADate";
            this.getOADateBtn.UseVisualStyleBackColor = false;
            this.getOADateBtn.Visible = false;
            this.getOADateBtn.Click += new System.EventHandler(this.getOADateBtn_Click);
            // 
            // connectBtn
            // 
            this.connectBtn.BackColor = System.Drawing.Color.Transparent;
            this.connectBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.connectBtn.FlatAppearance.BorderSize = 0;
            this.connectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.connectBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectBtn.ForeColor = System.Drawing.Color.Black;
            this.connectBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.connectBtn.Location = new System.Drawing.Point(9, 147);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(100, 27);
            this.connectBtn.TabIndex = 4;
            this.connectBtn.Text = "Connect";
            this.connectBtn.UseVisualStyleBackColor = false;
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            this.connectBtn.MouseEnter += new System.EventHandler(this.connectBtn_MouseEnter);
            this.connectBtn.MouseLeave += new System.EventHandler(this.connectBtn_MouseLeave);
            // 
            // comPortDetectGroupBox
            // 
            this.comPortDetectGroupBox.Controls.Add(this.manualComPortRadioButton);
            this.comPortDetectGroupBox.Controls.Add(this.autoComPortRadioButton);
            this.comPortDetectGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPortDetectGroupBox.ForeColor = System.Drawing.Color.White;
            this.comPortDetectGroupBox.Location = new System.Drawing.Point(10, 32);
            this.comPortDetectGroupBox.Name = "comPortDetectGroupBox";
            this.comPortDetectGroupBox.Size = new System.Drawing.Size(130, 70);
            this.comPortDetectGroupBox.TabIndex = 0;
            this.comPortDetectGroupBox.TabStop = false;
            this.comPortDetectGroupBox.Text = "Detection";
            // 
            // manualComPortRadioButton
            // 
            this.manualComPortRadioButton.AutoSize = true;
            this.manualComPortRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.manualComPortRadioButton.Location = new System.Drawing.Point(8, 41);
            this.manualComPortRadioButton.Name = "manualComPortRadioButton";
            this.manualComPortRadioButton.Size = new System.Drawing.Size(60, 17);
            this.manualComPortRadioButton.TabIndex = 1;
            this.manualComPortRadioButton.Text = "Manual";
            this.manualComPortRadioButton.UseVisualStyleBackColor = true;
            this.manualComPortRadioButton.Click += new System.EventHandler(this.manualComPortRadioButton_Click);
            // 
            // autoComPortRadioButton
            // 
            this.autoComPortRadioButton.AutoSize = true;
            this.autoComPortRadioButton.Checked = true;
            this.autoComPortRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.autoComPortRadioButton.Location = new System.Drawing.Point(8, 19);
            this.autoComPortRadioButton.Name = "autoComPortRadioButton";
            this.autoComPortRadioButton.Size = new System.Drawing.Size(47, 17);
            this.autoComPortRadioButton.TabIndex = 0;
            this.autoComPortRadioButton.TabStop = true;
            this.autoComPortRadioButton.Text = "Auto";
            this.autoComPortRadioButton.UseVisualStyleBackColor = true;
            this.autoComPortRadioButton.Click += new System.EventHandler(this.autoComPortRadioButton_Click);
            // 
            // testBtn
            // 
            this.testBtn.BackColor = System.Drawing.Color.Transparent;
            this.testBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.testBtn.FlatAppearance.BorderSize = 0;
            this.testBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.testBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testBtn.ForeColor = System.Drawing.Color.Black;
            this.testBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.testBtn.Location = new System.Drawing.Point(63, 114);
            this.testBtn.Name = "testBtn";
            this.testBtn.Size = new System.Drawing.Size(100, 27);
            this.testBtn.TabIndex = 15;
            this.testBtn.TabStop = false;
            this.testBtn.Text = "Test";
            this.testBtn.UseVisualStyleBackColor = false;
            this.testBtn.Visible = false;
            this.testBtn.Click += new System.EventHandler(this.testBtn_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.BackgroundImage = global::Gateway.generalResource.buttonGradient000;
            this.mainStatusStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 704);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.Size = new System.Drawing.Size(1008, 26);
            this.mainStatusStrip.SizingGrip = false;
            this.mainStatusStrip.TabIndex = 22;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AutoSize = false;
            this.toolStripStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(641, 21);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(350, 20);
            // 
            // deviceInformationToolStripButton
            // 
            this.deviceInformationToolStripButton.BackColor = System.Drawing.Color.Transparent;
            this.deviceInformationToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deviceInformationToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deviceInformationToolStripButton.Image = global::Gateway.generalResource.deviceInformationIcon;
            this.deviceInformationToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deviceInformationToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deviceInformationToolStripButton.Name = "deviceInformationToolStripButton";
            this.deviceInformationToolStripButton.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.deviceInformationToolStripButton.Size = new System.Drawing.Size(37, 40);
            this.deviceInformationToolStripButton.Text = "Device Info";
            this.deviceInformationToolStripButton.Click += new System.EventHandler(this.toolInfoToolStripButton_Click);
            this.deviceInformationToolStripButton.MouseEnter += new System.EventHandler(this.deviceInformationToolStripButton_MouseEnter);
            this.deviceInformationToolStripButton.MouseLeave += new System.EventHandler(this.deviceInformationToolStripButton_MouseLeave);
            // 
            // downloadToolStripButton
            // 
            this.downloadToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.downloadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downloadToolStripButton.Image = global::Gateway.generalResource.downloadIcon;
            this.downloadToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.downloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downloadToolStripButton.Name = "downloadToolStripButton";
            this.downloadToolStripButton.Size = new System.Drawing.Size(32, 40);
            this.downloadToolStripButton.Text = "Download";
            this.downloadToolStripButton.Click += new System.EventHandler(this.downloadToolStripButton_Click);
            this.downloadToolStripButton.MouseEnter += new System.EventHandler(this.downloadToolStripButton_MouseEnter);
            this.downloadToolStripButton.MouseLeave += new System.EventHandler(this.downloadToolStripButton_MouseLeave);
            // 
            // programToolStripButton
            // 
            this.programToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.programToolStripButton.Image = global::Gateway.generalResource.programIcon;
            this.programToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.programToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.programToolStripButton.Name = "programToolStripButton";
            this.programToolStripButton.Size = new System.Drawing.Size(32, 40);
            this.programToolStripButton.Text = "Program";
            this.programToolStripButton.Click += new System.EventHandler(this.programToolStripButton_Click);
            this.programToolStripButton.MouseEnter += new System.EventHandler(this.programToolStripButton_MouseEnter);
            this.programToolStripButton.MouseLeave += new System.EventHandler(this.programToolStripButton_MouseLeave);
            // 
            // utilitiesToolStripDropDownButton
            // 
            this.utilitiesToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.utilitiesToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticsToolStripMenuItem,
            this.toolHistoryToolStripMenuItem,
            this.debugToolStripMenuItem,
            this.debugPlusToolStripMenuItem,
            this.memorySnapshotToolStripMenuItem,
            this.batteryCalculatorToolStripMenuItem,
            this.unitConverterToolStripMenuItem,
            this.bootloaderToolStripMenuItem,
            this.deviceDriverInstallationToolStripMenuItem,
            this.deviceManagerToolStripMenuItem});
            this.utilitiesToolStripDropDownButton.Image = global::Gateway.generalResource.utilitiesIcon;
            this.utilitiesToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.utilitiesToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.utilitiesToolStripDropDownButton.Name = "utilitiesToolStripDropDownButton";
            this.utilitiesToolStripDropDownButton.Size = new System.Drawing.Size(41, 40);
            this.utilitiesToolStripDropDownButton.Text = "Utilities";
            this.utilitiesToolStripDropDownButton.MouseEnter += new System.EventHandler(this.utilitiesToolStripDropDownButton_MouseEnter);
            this.utilitiesToolStripDropDownButton.MouseLeave += new System.EventHandler(this.utilitiesToolStripDropDownButton_MouseLeave);
            // 
            // diagnosticsToolStripMenuItem
            // 
            this.diagnosticsToolStripMenuItem.Image = global::Gateway.generalResource.diagnosticsIcon;
            this.diagnosticsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.diagnosticsToolStripMenuItem.Name = "diagnosticsToolStripMenuItem";
            this.diagnosticsToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.diagnosticsToolStripMenuItem.Text = "Diagnostics";
            this.diagnosticsToolStripMenuItem.Click += new System.EventHandler(this.diagnosticsToolStripMenuItem_Click);
            this.diagnosticsToolStripMenuItem.MouseEnter += new System.EventHandler(this.diagnosticsToolStripMenuItem_MouseEnter);
            this.diagnosticsToolStripMenuItem.MouseLeave += new System.EventHandler(this.diagnosticsToolStripMenuItem_MouseLeave);
            // 
            // toolHistoryToolStripMenuItem
            // 
            this.toolHistoryToolStripMenuItem.Image = global::Gateway.generalResource.historyIcon;
            this.toolHistoryToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolHistoryToolStripMenuItem.Name = "toolHistoryToolStripMenuItem";
            this.toolHistoryToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.toolHistoryToolStripMenuItem.Text = "Tool History";
            this.toolHistoryToolStripMenuItem.Click += new System.EventHandler(this.toolHistoryToolStripMenuItem_Click);
            this.toolHistoryToolStripMenuItem.MouseEnter += new System.EventHandler(this.toolHistoryToolStripMenuItem_MouseEnter);
            this.toolHistoryToolStripMenuItem.MouseLeave += new System.EventHandler(this.toolHistoryToolStripMenuItem_MouseLeave);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.debugToolStripMenuItem.Image = global::Gateway.generalResource.rubiksCubeIcon;
            this.debugToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Click += new System.EventHandler(this.debugToolStripMenuItem_Click);
            this.debugToolStripMenuItem.MouseEnter += new System.EventHandler(this.debugToolStripMenuItem_MouseEnter);
            this.debugToolStripMenuItem.MouseLeave += new System.EventHandler(this.debugToolStripMenuItem_MouseLeave);
            // 
            // debugPlusToolStripMenuItem
            // 
            this.debugPlusToolStripMenuItem.Image = global::Gateway.generalResource.rubiksCubeIcon;
            this.debugPlusToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.debugPlusToolStripMenuItem.Name = "debugPlusToolStripMenuItem";
            this.debugPlusToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.debugPlusToolStripMenuItem.Text = "Debug+";
            this.debugPlusToolStripMenuItem.Click += new System.EventHandler(this.debugPlusToolStripMenuItem_Click);
            this.debugPlusToolStripMenuItem.MouseEnter += new System.EventHandler(this.debugPlusToolStripMenuItem_MouseEnter);
            this.debugPlusToolStripMenuItem.MouseLeave += new System.EventHandler(this.debugPlusToolStripMenuItem_MouseLeave);
            // 
            // memorySnapshotToolStripMenuItem
            // 
            this.memorySnapshotToolStripMenuItem.Image = global::Gateway.generalResource.cameraIcon;
            this.memorySnapshotToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.memorySnapshotToolStripMenuItem.Name = "memorySnapshotToolStripMenuItem";
            this.memorySnapshotToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.memorySnapshotToolStripMenuItem.Text = "Memory Snapshot";
            this.memorySnapshotToolStripMenuItem.Visible = false;
            this.memorySnapshotToolStripMenuItem.Click += new System.EventHandler(this.memorySnapshotToolStripMenuItem_Click);
            this.memorySnapshotToolStripMenuItem.MouseEnter += new System.EventHandler(this.memorySnapshotToolStripMenuItem_MouseEnter);
            this.memorySnapshotToolStripMenuItem.MouseLeave += new System.EventHandler(this.memorySnapshotToolStripMenuItem_MouseLeave);
            // 
            // batteryCalculatorToolStripMenuItem
            // 
            this.batteryCalculatorToolStripMenuItem.Image = global::Gateway.generalResource.batteryIcon;
            this.batteryCalculatorToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batteryCalculatorToolStripMenuItem.Name = "batteryCalculatorToolStripMenuItem";
            this.batteryCalculatorToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.batteryCalculatorToolStripMenuItem.Text = "Battery Calculator";
            this.batteryCalculatorToolStripMenuItem.Click += new System.EventHandler(this.batteryCalculatorToolStripMenuItem_Click);
            this.batteryCalculatorToolStripMenuItem.MouseEnter += new System.EventHandler(this.batteryCalculatorToolStripMenuItem_MouseEnter);
            this.batteryCalculatorToolStripMenuItem.MouseLeave += new System.EventHandler(this.batteryCalculatorToolStripMenuItem_MouseLeave);
            // 
            // unitConverterToolStripMenuItem
            // 
            this.unitConverterToolStripMenuItem.Image = global::Gateway.generalResource.unitConverterIcon;
            this.unitConverterToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.unitConverterToolStripMenuItem.Name = "unitConverterToolStripMenuItem";
            this.unitConverterToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.unitConverterToolStripMenuItem.Text = "Unit Converter";
            this.unitConverterToolStripMenuItem.Click += new System.EventHandler(this.unitConverterToolStripMenuItem_Click);
            this.unitConverterToolStripMenuItem.MouseEnter += new System.EventHandler(this.unitConverterToolStripMenuItem_MouseEnter);
            this.unitConverterToolStripMenuItem.MouseLeave += new System.EventHandler(this.unitConverterToolStripMenuItem_MouseLeave);
            // 
            // bootloaderToolStripMenuItem
            // 
            this.bootloaderToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bootloaderToolStripMenuItem.Name = "bootloaderToolStripMenuItem";
            this.bootloaderToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.bootloaderToolStripMenuItem.Text = "Bootloader";
            this.bootloaderToolStripMenuItem.Visible = false;
            this.bootloaderToolStripMenuItem.Click += new System.EventHandler(this.bootloaderToolStripMenuItem_Click);
            this.bootloaderToolStripMenuItem.MouseEnter += new System.EventHandler(this.bootloaderToolStripMenuItem_MouseEnter);
            this.bootloaderToolStripMenuItem.MouseLeave += new System.EventHandler(this.bootloaderToolStripMenuItem_MouseLeave);
            // 
            // deviceDriverInstallationToolStripMenuItem
            // 
            this.deviceDriverInstallationToolStripMenuItem.Image = global::Gateway.generalResource.USBIcon;
            this.deviceDriverInstallationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deviceDriverInstallationToolStripMenuItem.Name = "deviceDriverInstallationToolStripMenuItem";
            this.deviceDriverInstallationToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.deviceDriverInstallationToolStripMenuItem.Text = "Device Driver Installation";
            this.deviceDriverInstallationToolStripMenuItem.Click += new System.EventHandler(this.deviceDriverInstallationToolStripMenuItem_Click);
            this.deviceDriverInstallationToolStripMenuItem.MouseEnter += new System.EventHandler(this.deviceDriverInstallationToolStripMenuItem_MouseEnter);
            this.deviceDriverInstallationToolStripMenuItem.MouseLeave += new System.EventHandler(this.deviceDriverInstallationToolStripMenuItem_MouseLeave);
            // 
            // deviceManagerToolStripMenuItem
            // 
            this.deviceManagerToolStripMenuItem.Name = "deviceManagerToolStripMenuItem";
            this.deviceManagerToolStripMenuItem.Size = new System.Drawing.Size(216, 34);
            this.deviceManagerToolStripMenuItem.Text = "Device Manager";
            this.deviceManagerToolStripMenuItem.Click += new System.EventHandler(this.deviceManagerToolStripMenuItem_Click);
            // 
            // serialNumberLbl
            // 
            this.serialNumberLbl.AutoSize = true;
            this.serialNumberLbl.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.serialNumberLbl.Location = new System.Drawing.Point(7, 32);
            this.serialNumberLbl.Name = "serialNumberLbl";
            this.serialNumberLbl.Size = new System.Drawing.Size(76, 13);
            this.serialNumberLbl.TabIndex = 109;
            this.serialNumberLbl.Text = "Serial Number:";
            // 
            // fwDateLbl
            // 
            this.fwDateLbl.AutoSize = true;
            this.fwDateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fwDateLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fwDateLbl.Location = new System.Drawing.Point(7, 154);
            this.fwDateLbl.Name = "fwDateLbl";
            this.fwDateLbl.Size = new System.Drawing.Size(78, 13);
            this.fwDateLbl.TabIndex = 110;
            this.fwDateLbl.Text = "Firmware Date:";
            // 
            // toolTypeLbl
            // 
            this.toolTypeLbl.AutoSize = true;
            this.toolTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolTypeLbl.Location = new System.Drawing.Point(7, 71);
            this.toolTypeLbl.Name = "toolTypeLbl";
            this.toolTypeLbl.Size = new System.Drawing.Size(58, 13);
            this.toolTypeLbl.TabIndex = 112;
            this.toolTypeLbl.Text = "Tool Type:";
            // 
            // fwDatePanel
            // 
            this.fwDatePanel.BackColor = System.Drawing.Color.Black;
            this.fwDatePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fwDatePanel.BackgroundImage")));
            this.fwDatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fwDatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fwDatePanel.Controls.Add(this.fwDateLbl2);
            this.fwDatePanel.Location = new System.Drawing.Point(10, 170);
            this.fwDatePanel.Name = "fwDatePanel";
            this.fwDatePanel.Size = new System.Drawing.Size(130, 20);
            this.fwDatePanel.TabIndex = 111;
            // 
            // fwDateLbl2
            // 
            this.fwDateLbl2.AutoSize = true;
            this.fwDateLbl2.BackColor = System.Drawing.Color.Transparent;
            this.fwDateLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fwDateLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.fwDateLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fwDateLbl2.Location = new System.Drawing.Point(1, 3);
            this.fwDateLbl2.Name = "fwDateLbl2";
            this.fwDateLbl2.Size = new System.Drawing.Size(88, 13);
            this.fwDateLbl2.TabIndex = 96;
            this.fwDateLbl2.Text = "Firmware Date";
            // 
            // toolTypePanel
            // 
            this.toolTypePanel.BackColor = System.Drawing.Color.Black;
            this.toolTypePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolTypePanel.BackgroundImage")));
            this.toolTypePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolTypePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolTypePanel.Controls.Add(this.toolTypeLbl2);
            this.toolTypePanel.Location = new System.Drawing.Point(10, 87);
            this.toolTypePanel.Name = "toolTypePanel";
            this.toolTypePanel.Size = new System.Drawing.Size(130, 20);
            this.toolTypePanel.TabIndex = 113;
            // 
            // toolTypeLbl2
            // 
            this.toolTypeLbl2.AutoSize = true;
            this.toolTypeLbl2.BackColor = System.Drawing.Color.Transparent;
            this.toolTypeLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTypeLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.toolTypeLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolTypeLbl2.Location = new System.Drawing.Point(1, 3);
            this.toolTypeLbl2.Name = "toolTypeLbl2";
            this.toolTypeLbl2.Size = new System.Drawing.Size(64, 13);
            this.toolTypeLbl2.TabIndex = 96;
            this.toolTypeLbl2.Text = "Tool Type";
            // 
            // serialNumberPanel
            // 
            this.serialNumberPanel.BackColor = System.Drawing.Color.Black;
            this.serialNumberPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("serialNumberPanel.BackgroundImage")));
            this.serialNumberPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.serialNumberPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serialNumberPanel.Controls.Add(this.serialNumberLbl2);
            this.serialNumberPanel.Location = new System.Drawing.Point(10, 48);
            this.serialNumberPanel.Name = "serialNumberPanel";
            this.serialNumberPanel.Size = new System.Drawing.Size(130, 20);
            this.serialNumberPanel.TabIndex = 114;
            // 
            // serialNumberLbl2
            // 
            this.serialNumberLbl2.AutoSize = true;
            this.serialNumberLbl2.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.serialNumberLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.serialNumberLbl2.Location = new System.Drawing.Point(1, 3);
            this.serialNumberLbl2.Name = "serialNumberLbl2";
            this.serialNumberLbl2.Size = new System.Drawing.Size(86, 13);
            this.serialNumberLbl2.TabIndex = 96;
            this.serialNumberLbl2.Text = "Serial Number";
            // 
            // deviceInformationGroupBox
            // 
            this.deviceInformationGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceInformationGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.deviceInformationGroupBox.Controls.Add(this.calibrationDateDeviceLbl);
            this.deviceInformationGroupBox.Controls.Add(this.calibrationDateDevicePanel);
            this.deviceInformationGroupBox.Controls.Add(this.temperatureRatingLbl);
            this.deviceInformationGroupBox.Controls.Add(this.pressureRatingLbl);
            this.deviceInformationGroupBox.Controls.Add(this.temperatureRatingPanel);
            this.deviceInformationGroupBox.Controls.Add(this.pressureRatingPanel);
            this.deviceInformationGroupBox.Controls.Add(this.memoryModeLbl);
            this.deviceInformationGroupBox.Controls.Add(this.fwDateLbl);
            this.deviceInformationGroupBox.Controls.Add(this.fwDatePanel);
            this.deviceInformationGroupBox.Controls.Add(this.memoryModePanel);
            this.deviceInformationGroupBox.Controls.Add(this.transducerMaterialPanel);
            this.deviceInformationGroupBox.Controls.Add(this.housingMaterialPanel);
            this.deviceInformationGroupBox.Controls.Add(this.transducerMaterialLbl);
            this.deviceInformationGroupBox.Controls.Add(this.housingMaterialLbl);
            this.deviceInformationGroupBox.Controls.Add(this.boardTypePanel);
            this.deviceInformationGroupBox.Controls.Add(this.boardTypeLbl);
            this.deviceInformationGroupBox.Controls.Add(this.serialNumberLbl);
            this.deviceInformationGroupBox.Controls.Add(this.toolTypePanel);
            this.deviceInformationGroupBox.Controls.Add(this.serialNumberPanel);
            this.deviceInformationGroupBox.Controls.Add(this.toolTypeLbl);
            this.deviceInformationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceInformationGroupBox.ForeColor = System.Drawing.Color.White;
            this.deviceInformationGroupBox.Location = new System.Drawing.Point(12, 226);
            this.deviceInformationGroupBox.Name = "deviceInformationGroupBox";
            this.deviceInformationGroupBox.Size = new System.Drawing.Size(150, 434);
            this.deviceInformationGroupBox.TabIndex = 115;
            this.deviceInformationGroupBox.TabStop = false;
            this.deviceInformationGroupBox.Text = "Device Information";
            // 
            // calibrationDateDeviceLbl
            // 
            this.calibrationDateDeviceLbl.AutoSize = true;
            this.calibrationDateDeviceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationDateDeviceLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.calibrationDateDeviceLbl.Location = new System.Drawing.Point(7, 194);
            this.calibrationDateDeviceLbl.Name = "calibrationDateDeviceLbl";
            this.calibrationDateDeviceLbl.Size = new System.Drawing.Size(85, 13);
            this.calibrationDateDeviceLbl.TabIndex = 133;
            this.calibrationDateDeviceLbl.Text = "Calibration Date:";
            // 
            // calibrationDateDevicePanel
            // 
            this.calibrationDateDevicePanel.BackColor = System.Drawing.Color.Black;
            this.calibrationDateDevicePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("calibrationDateDevicePanel.BackgroundImage")));
            this.calibrationDateDevicePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calibrationDateDevicePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.calibrationDateDevicePanel.Controls.Add(this.calibrationDateDeviceLbl2);
            this.calibrationDateDevicePanel.Location = new System.Drawing.Point(9, 210);
            this.calibrationDateDevicePanel.Name = "calibrationDateDevicePanel";
            this.calibrationDateDevicePanel.Size = new System.Drawing.Size(130, 20);
            this.calibrationDateDevicePanel.TabIndex = 134;
            // 
            // calibrationDateDeviceLbl2
            // 
            this.calibrationDateDeviceLbl2.AutoSize = true;
            this.calibrationDateDeviceLbl2.BackColor = System.Drawing.Color.Transparent;
            this.calibrationDateDeviceLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationDateDeviceLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.calibrationDateDeviceLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.calibrationDateDeviceLbl2.Location = new System.Drawing.Point(1, 3);
            this.calibrationDateDeviceLbl2.Name = "calibrationDateDeviceLbl2";
            this.calibrationDateDeviceLbl2.Size = new System.Drawing.Size(98, 13);
            this.calibrationDateDeviceLbl2.TabIndex = 96;
            this.calibrationDateDeviceLbl2.Text = "Calibration Date";
            // 
            // temperatureRatingLbl
            // 
            this.temperatureRatingLbl.AutoSize = true;
            this.temperatureRatingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRatingLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.temperatureRatingLbl.Location = new System.Drawing.Point(7, 273);
            this.temperatureRatingLbl.Name = "temperatureRatingLbl";
            this.temperatureRatingLbl.Size = new System.Drawing.Size(104, 13);
            this.temperatureRatingLbl.TabIndex = 132;
            this.temperatureRatingLbl.Text = "Temperature Rating:";
            // 
            // pressureRatingLbl
            // 
            this.pressureRatingLbl.AutoSize = true;
            this.pressureRatingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRatingLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureRatingLbl.Location = new System.Drawing.Point(7, 234);
            this.pressureRatingLbl.Name = "pressureRatingLbl";
            this.pressureRatingLbl.Size = new System.Drawing.Size(85, 13);
            this.pressureRatingLbl.TabIndex = 129;
            this.pressureRatingLbl.Text = "Pressure Rating:";
            // 
            // temperatureRatingPanel
            // 
            this.temperatureRatingPanel.BackColor = System.Drawing.Color.Black;
            this.temperatureRatingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("temperatureRatingPanel.BackgroundImage")));
            this.temperatureRatingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.temperatureRatingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRatingPanel.Controls.Add(this.temperatureRatingLbl2);
            this.temperatureRatingPanel.Location = new System.Drawing.Point(10, 289);
            this.temperatureRatingPanel.Name = "temperatureRatingPanel";
            this.temperatureRatingPanel.Size = new System.Drawing.Size(130, 20);
            this.temperatureRatingPanel.TabIndex = 131;
            // 
            // temperatureRatingLbl2
            // 
            this.temperatureRatingLbl2.AutoSize = true;
            this.temperatureRatingLbl2.BackColor = System.Drawing.Color.Transparent;
            this.temperatureRatingLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRatingLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureRatingLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.temperatureRatingLbl2.Location = new System.Drawing.Point(1, 3);
            this.temperatureRatingLbl2.Name = "temperatureRatingLbl2";
            this.temperatureRatingLbl2.Size = new System.Drawing.Size(119, 13);
            this.temperatureRatingLbl2.TabIndex = 96;
            this.temperatureRatingLbl2.Text = "Temperature Rating";
            // 
            // pressureRatingPanel
            // 
            this.pressureRatingPanel.BackColor = System.Drawing.Color.Black;
            this.pressureRatingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pressureRatingPanel.BackgroundImage")));
            this.pressureRatingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pressureRatingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRatingPanel.Controls.Add(this.pressureRatingLbl2);
            this.pressureRatingPanel.Location = new System.Drawing.Point(10, 250);
            this.pressureRatingPanel.Name = "pressureRatingPanel";
            this.pressureRatingPanel.Size = new System.Drawing.Size(130, 20);
            this.pressureRatingPanel.TabIndex = 130;
            // 
            // pressureRatingLbl2
            // 
            this.pressureRatingLbl2.AutoSize = true;
            this.pressureRatingLbl2.BackColor = System.Drawing.Color.Transparent;
            this.pressureRatingLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRatingLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.pressureRatingLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureRatingLbl2.Location = new System.Drawing.Point(1, 3);
            this.pressureRatingLbl2.Name = "pressureRatingLbl2";
            this.pressureRatingLbl2.Size = new System.Drawing.Size(97, 13);
            this.pressureRatingLbl2.TabIndex = 96;
            this.pressureRatingLbl2.Text = "Pressure Rating";
            // 
            // memoryModeLbl
            // 
            this.memoryModeLbl.AutoSize = true;
            this.memoryModeLbl.BackColor = System.Drawing.Color.Transparent;
            this.memoryModeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoryModeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.memoryModeLbl.Location = new System.Drawing.Point(7, 389);
            this.memoryModeLbl.Name = "memoryModeLbl";
            this.memoryModeLbl.Size = new System.Drawing.Size(77, 13);
            this.memoryModeLbl.TabIndex = 109;
            this.memoryModeLbl.Text = "Memory Mode:";
            // 
            // memoryModePanel
            // 
            this.memoryModePanel.BackColor = System.Drawing.Color.Black;
            this.memoryModePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("memoryModePanel.BackgroundImage")));
            this.memoryModePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.memoryModePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memoryModePanel.Controls.Add(this.memoryModeLbl2);
            this.memoryModePanel.Location = new System.Drawing.Point(10, 405);
            this.memoryModePanel.Name = "memoryModePanel";
            this.memoryModePanel.Size = new System.Drawing.Size(130, 20);
            this.memoryModePanel.TabIndex = 114;
            // 
            // memoryModeLbl2
            // 
            this.memoryModeLbl2.AutoSize = true;
            this.memoryModeLbl2.BackColor = System.Drawing.Color.Transparent;
            this.memoryModeLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoryModeLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.memoryModeLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.memoryModeLbl2.Location = new System.Drawing.Point(1, 3);
            this.memoryModeLbl2.Name = "memoryModeLbl2";
            this.memoryModeLbl2.Size = new System.Drawing.Size(85, 13);
            this.memoryModeLbl2.TabIndex = 96;
            this.memoryModeLbl2.Text = "Memory Mode";
            // 
            // transducerMaterialPanel
            // 
            this.transducerMaterialPanel.BackColor = System.Drawing.Color.Black;
            this.transducerMaterialPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("transducerMaterialPanel.BackgroundImage")));
            this.transducerMaterialPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.transducerMaterialPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.transducerMaterialPanel.Controls.Add(this.transducerMaterialLbl2);
            this.transducerMaterialPanel.Location = new System.Drawing.Point(10, 367);
            this.transducerMaterialPanel.Name = "transducerMaterialPanel";
            this.transducerMaterialPanel.Size = new System.Drawing.Size(130, 20);
            this.transducerMaterialPanel.TabIndex = 123;
            // 
            // transducerMaterialLbl2
            // 
            this.transducerMaterialLbl2.AutoSize = true;
            this.transducerMaterialLbl2.BackColor = System.Drawing.Color.Transparent;
            this.transducerMaterialLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transducerMaterialLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.transducerMaterialLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.transducerMaterialLbl2.Location = new System.Drawing.Point(1, 3);
            this.transducerMaterialLbl2.Name = "transducerMaterialLbl2";
            this.transducerMaterialLbl2.Size = new System.Drawing.Size(120, 13);
            this.transducerMaterialLbl2.TabIndex = 96;
            this.transducerMaterialLbl2.Text = "Transducer Material";
            // 
            // housingMaterialPanel
            // 
            this.housingMaterialPanel.BackColor = System.Drawing.Color.Black;
            this.housingMaterialPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("housingMaterialPanel.BackgroundImage")));
            this.housingMaterialPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.housingMaterialPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.housingMaterialPanel.Controls.Add(this.housingMaterialLbl2);
            this.housingMaterialPanel.Location = new System.Drawing.Point(10, 328);
            this.housingMaterialPanel.Name = "housingMaterialPanel";
            this.housingMaterialPanel.Size = new System.Drawing.Size(130, 20);
            this.housingMaterialPanel.TabIndex = 119;
            // 
            // housingMaterialLbl2
            // 
            this.housingMaterialLbl2.AutoSize = true;
            this.housingMaterialLbl2.BackColor = System.Drawing.Color.Transparent;
            this.housingMaterialLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingMaterialLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.housingMaterialLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.housingMaterialLbl2.Location = new System.Drawing.Point(1, 3);
            this.housingMaterialLbl2.Name = "housingMaterialLbl2";
            this.housingMaterialLbl2.Size = new System.Drawing.Size(102, 13);
            this.housingMaterialLbl2.TabIndex = 96;
            this.housingMaterialLbl2.Text = "Housing Material";
            // 
            // transducerMaterialLbl
            // 
            this.transducerMaterialLbl.AutoSize = true;
            this.transducerMaterialLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transducerMaterialLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.transducerMaterialLbl.Location = new System.Drawing.Point(7, 351);
            this.transducerMaterialLbl.Name = "transducerMaterialLbl";
            this.transducerMaterialLbl.Size = new System.Drawing.Size(104, 13);
            this.transducerMaterialLbl.TabIndex = 122;
            this.transducerMaterialLbl.Text = "Transducer Material:";
            // 
            // housingMaterialLbl
            // 
            this.housingMaterialLbl.AutoSize = true;
            this.housingMaterialLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingMaterialLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.housingMaterialLbl.Location = new System.Drawing.Point(7, 312);
            this.housingMaterialLbl.Name = "housingMaterialLbl";
            this.housingMaterialLbl.Size = new System.Drawing.Size(89, 13);
            this.housingMaterialLbl.TabIndex = 121;
            this.housingMaterialLbl.Text = "Housing Material:";
            // 
            // boardTypePanel
            // 
            this.boardTypePanel.BackColor = System.Drawing.Color.Black;
            this.boardTypePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("boardTypePanel.BackgroundImage")));
            this.boardTypePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.boardTypePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boardTypePanel.Controls.Add(this.boardTypeLbl2);
            this.boardTypePanel.Location = new System.Drawing.Point(10, 126);
            this.boardTypePanel.Name = "boardTypePanel";
            this.boardTypePanel.Size = new System.Drawing.Size(130, 20);
            this.boardTypePanel.TabIndex = 116;
            // 
            // boardTypeLbl2
            // 
            this.boardTypeLbl2.AutoSize = true;
            this.boardTypeLbl2.BackColor = System.Drawing.Color.Transparent;
            this.boardTypeLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTypeLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.boardTypeLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.boardTypeLbl2.Location = new System.Drawing.Point(1, 3);
            this.boardTypeLbl2.Name = "boardTypeLbl2";
            this.boardTypeLbl2.Size = new System.Drawing.Size(72, 13);
            this.boardTypeLbl2.TabIndex = 96;
            this.boardTypeLbl2.Text = "Board Type";
            // 
            // boardTypeLbl
            // 
            this.boardTypeLbl.AutoSize = true;
            this.boardTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.boardTypeLbl.Location = new System.Drawing.Point(7, 110);
            this.boardTypeLbl.Name = "boardTypeLbl";
            this.boardTypeLbl.Size = new System.Drawing.Size(65, 13);
            this.boardTypeLbl.TabIndex = 115;
            this.boardTypeLbl.Text = "Board Type:";
            // 
            // calibrationDatePanel
            // 
            this.calibrationDatePanel.BackColor = System.Drawing.Color.Black;
            this.calibrationDatePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("calibrationDatePanel.BackgroundImage")));
            this.calibrationDatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calibrationDatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.calibrationDatePanel.Controls.Add(this.calibrationDateLbl2);
            this.calibrationDatePanel.Location = new System.Drawing.Point(9, 48);
            this.calibrationDatePanel.Name = "calibrationDatePanel";
            this.calibrationDatePanel.Size = new System.Drawing.Size(130, 20);
            this.calibrationDatePanel.TabIndex = 118;
            // 
            // calibrationDateLbl2
            // 
            this.calibrationDateLbl2.AutoSize = true;
            this.calibrationDateLbl2.BackColor = System.Drawing.Color.Transparent;
            this.calibrationDateLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationDateLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.calibrationDateLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.calibrationDateLbl2.Location = new System.Drawing.Point(1, 3);
            this.calibrationDateLbl2.Name = "calibrationDateLbl2";
            this.calibrationDateLbl2.Size = new System.Drawing.Size(98, 13);
            this.calibrationDateLbl2.TabIndex = 96;
            this.calibrationDateLbl2.Text = "Calibration Date";
            // 
            // calibrationDateLbl
            // 
            this.calibrationDateLbl.AutoSize = true;
            this.calibrationDateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationDateLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.calibrationDateLbl.Location = new System.Drawing.Point(7, 32);
            this.calibrationDateLbl.Name = "calibrationDateLbl";
            this.calibrationDateLbl.Size = new System.Drawing.Size(85, 13);
            this.calibrationDateLbl.TabIndex = 117;
            this.calibrationDateLbl.Text = "Calibration Date:";
            // 
            // leftContainerPanel
            // 
            this.leftContainerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.leftContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.leftContainerPanel.Controls.Add(this.communicationGroupBox);
            this.leftContainerPanel.Controls.Add(this.deviceInformationGroupBox);
            this.leftContainerPanel.Location = new System.Drawing.Point(0, 42);
            this.leftContainerPanel.Name = "leftContainerPanel";
            this.leftContainerPanel.Size = new System.Drawing.Size(175, 662);
            this.leftContainerPanel.TabIndex = 116;
            this.leftContainerPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainContainerPanel_MouseClick);
            // 
            // memoryInformationGroupBox
            // 
            this.memoryInformationGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.memoryInformationGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.memoryInformationGroupBox.Controls.Add(this.totalSamplesPanel);
            this.memoryInformationGroupBox.Controls.Add(this.downloadPrimaryBtn);
            this.memoryInformationGroupBox.Controls.Add(this.ApproximateSampleslbl);
            this.memoryInformationGroupBox.Controls.Add(this.totalJobsPrimaryPanel);
            this.memoryInformationGroupBox.Controls.Add(this.totalHoursPanel);
            this.memoryInformationGroupBox.Controls.Add(this.totalJobsLbl);
            this.memoryInformationGroupBox.Controls.Add(this.ApproximateHourslbl);
            this.memoryInformationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoryInformationGroupBox.ForeColor = System.Drawing.Color.White;
            this.memoryInformationGroupBox.Location = new System.Drawing.Point(12, 10);
            this.memoryInformationGroupBox.Name = "memoryInformationGroupBox";
            this.memoryInformationGroupBox.Size = new System.Drawing.Size(150, 160);
            this.memoryInformationGroupBox.TabIndex = 116;
            this.memoryInformationGroupBox.TabStop = false;
            this.memoryInformationGroupBox.Text = "Memory Information";
            // 
            // totalSamplesPanel
            // 
            this.totalSamplesPanel.BackColor = System.Drawing.Color.Black;
            this.totalSamplesPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalSamplesPanel.BackgroundImage")));
            this.totalSamplesPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalSamplesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalSamplesPanel.Controls.Add(this.totalSamplesLbl);
            this.totalSamplesPanel.Location = new System.Drawing.Point(10, 126);
            this.totalSamplesPanel.Name = "totalSamplesPanel";
            this.totalSamplesPanel.Size = new System.Drawing.Size(104, 20);
            this.totalSamplesPanel.TabIndex = 122;
            // 
            // totalSamplesLbl
            // 
            this.totalSamplesLbl.AutoSize = true;
            this.totalSamplesLbl.BackColor = System.Drawing.Color.Transparent;
            this.totalSamplesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSamplesLbl.ForeColor = System.Drawing.Color.Yellow;
            this.totalSamplesLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalSamplesLbl.Location = new System.Drawing.Point(1, 3);
            this.totalSamplesLbl.Name = "totalSamplesLbl";
            this.totalSamplesLbl.Size = new System.Drawing.Size(87, 13);
            this.totalSamplesLbl.TabIndex = 96;
            this.totalSamplesLbl.Text = "Total Samples";
            // 
            // downloadPrimaryBtn
            // 
            this.downloadPrimaryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.downloadPrimaryBtn.BackColor = System.Drawing.Color.Transparent;
            this.downloadPrimaryBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.downloadPrimaryBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.downloadPrimaryBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadPrimaryBtn.ForeColor = System.Drawing.Color.Black;
            this.downloadPrimaryBtn.Location = new System.Drawing.Point(119, 48);
            this.downloadPrimaryBtn.Name = "downloadPrimaryBtn";
            this.downloadPrimaryBtn.Size = new System.Drawing.Size(20, 20);
            this.downloadPrimaryBtn.TabIndex = 5;
            this.downloadPrimaryBtn.UseVisualStyleBackColor = false;
            this.downloadPrimaryBtn.Click += new System.EventHandler(this.downloadPrimaryBtn_Click);
            this.downloadPrimaryBtn.MouseEnter += new System.EventHandler(this.downloadPrimaryBtn_MouseEnter);
            this.downloadPrimaryBtn.MouseLeave += new System.EventHandler(this.downloadPrimaryBtn_MouseLeave);
            // 
            // ApproximateSampleslbl
            // 
            this.ApproximateSampleslbl.AutoSize = true;
            this.ApproximateSampleslbl.BackColor = System.Drawing.Color.Transparent;
            this.ApproximateSampleslbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApproximateSampleslbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ApproximateSampleslbl.Location = new System.Drawing.Point(7, 110);
            this.ApproximateSampleslbl.Name = "ApproximateSampleslbl";
            this.ApproximateSampleslbl.Size = new System.Drawing.Size(111, 13);
            this.ApproximateSampleslbl.TabIndex = 121;
            this.ApproximateSampleslbl.Text = "Approximate Samples:";
            // 
            // totalJobsPrimaryPanel
            // 
            this.totalJobsPrimaryPanel.BackColor = System.Drawing.Color.Black;
            this.totalJobsPrimaryPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalJobsPrimaryPanel.BackgroundImage")));
            this.totalJobsPrimaryPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalJobsPrimaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalJobsPrimaryPanel.Controls.Add(this.totalJobsLbl2);
            this.totalJobsPrimaryPanel.Location = new System.Drawing.Point(10, 48);
            this.totalJobsPrimaryPanel.Name = "totalJobsPrimaryPanel";
            this.totalJobsPrimaryPanel.Size = new System.Drawing.Size(104, 20);
            this.totalJobsPrimaryPanel.TabIndex = 113;
            // 
            // totalJobsLbl2
            // 
            this.totalJobsLbl2.AutoSize = true;
            this.totalJobsLbl2.BackColor = System.Drawing.Color.Transparent;
            this.totalJobsLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalJobsLbl2.ForeColor = System.Drawing.Color.Yellow;
            this.totalJobsLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalJobsLbl2.Location = new System.Drawing.Point(1, 3);
            this.totalJobsLbl2.Name = "totalJobsLbl2";
            this.totalJobsLbl2.Size = new System.Drawing.Size(66, 13);
            this.totalJobsLbl2.TabIndex = 96;
            this.totalJobsLbl2.Text = "Total Jobs";
            // 
            // totalHoursPanel
            // 
            this.totalHoursPanel.BackColor = System.Drawing.Color.Black;
            this.totalHoursPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalHoursPanel.BackgroundImage")));
            this.totalHoursPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalHoursPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalHoursPanel.Controls.Add(this.totalHoursLbl);
            this.totalHoursPanel.Location = new System.Drawing.Point(10, 87);
            this.totalHoursPanel.Name = "totalHoursPanel";
            this.totalHoursPanel.Size = new System.Drawing.Size(104, 20);
            this.totalHoursPanel.TabIndex = 120;
            // 
            // totalHoursLbl
            // 
            this.totalHoursLbl.AutoSize = true;
            this.totalHoursLbl.BackColor = System.Drawing.Color.Transparent;
            this.totalHoursLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalHoursLbl.ForeColor = System.Drawing.Color.Yellow;
            this.totalHoursLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalHoursLbl.Location = new System.Drawing.Point(1, 3);
            this.totalHoursLbl.Name = "totalHoursLbl";
            this.totalHoursLbl.Size = new System.Drawing.Size(73, 13);
            this.totalHoursLbl.TabIndex = 96;
            this.totalHoursLbl.Text = "Total Hours";
            // 
            // totalJobsLbl
            // 
            this.totalJobsLbl.AutoSize = true;
            this.totalJobsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalJobsLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalJobsLbl.Location = new System.Drawing.Point(7, 32);
            this.totalJobsLbl.Name = "totalJobsLbl";
            this.totalJobsLbl.Size = new System.Drawing.Size(59, 13);
            this.totalJobsLbl.TabIndex = 112;
            this.totalJobsLbl.Text = "Total Jobs:";
            // 
            // ApproximateHourslbl
            // 
            this.ApproximateHourslbl.AutoSize = true;
            this.ApproximateHourslbl.BackColor = System.Drawing.Color.Transparent;
            this.ApproximateHourslbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApproximateHourslbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ApproximateHourslbl.Location = new System.Drawing.Point(7, 71);
            this.ApproximateHourslbl.Name = "ApproximateHourslbl";
            this.ApproximateHourslbl.Size = new System.Drawing.Size(99, 13);
            this.ApproximateHourslbl.TabIndex = 119;
            this.ApproximateHourslbl.Text = "Approximate Hours:";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.logoPictureBox.Location = new System.Drawing.Point(175, 44);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(658, 658);
            this.logoPictureBox.TabIndex = 117;
            this.logoPictureBox.TabStop = false;
            this.logoPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.logoPictureBox_MouseDown);
            // 
            // rightContainerPanel
            // 
            this.rightContainerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.rightContainerPanel.Controls.Add(this.calibrationsGroupBox);
            this.rightContainerPanel.Controls.Add(this.dataSamplingGroupBox);
            this.rightContainerPanel.Controls.Add(this.memoryInformationGroupBox);
            this.rightContainerPanel.Location = new System.Drawing.Point(833, 42);
            this.rightContainerPanel.Name = "rightContainerPanel";
            this.rightContainerPanel.Size = new System.Drawing.Size(175, 662);
            this.rightContainerPanel.TabIndex = 118;
            this.rightContainerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.supportContainerPanel_MouseDown);
            // 
            // calibrationsGroupBox
            // 
            this.calibrationsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.calibrationsGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.calibrationsGroupBox.Controls.Add(this.writeCalibrationsBtn);
            this.calibrationsGroupBox.Controls.Add(this.readCalibrationsBtn);
            this.calibrationsGroupBox.Controls.Add(this.calibrationDateLbl);
            this.calibrationsGroupBox.Controls.Add(this.calibrationDatePanel);
            this.calibrationsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationsGroupBox.ForeColor = System.Drawing.Color.White;
            this.calibrationsGroupBox.Location = new System.Drawing.Point(13, 538);
            this.calibrationsGroupBox.Name = "calibrationsGroupBox";
            this.calibrationsGroupBox.Size = new System.Drawing.Size(150, 115);
            this.calibrationsGroupBox.TabIndex = 118;
            this.calibrationsGroupBox.TabStop = false;
            this.calibrationsGroupBox.Text = "Calibrations";
            // 
            // writeCalibrationsBtn
            // 
            this.writeCalibrationsBtn.BackColor = System.Drawing.Color.Transparent;
            this.writeCalibrationsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.writeCalibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.writeCalibrationsBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.writeCalibrationsBtn.ForeColor = System.Drawing.Color.Black;
            this.writeCalibrationsBtn.Location = new System.Drawing.Point(43, 78);
            this.writeCalibrationsBtn.Name = "writeCalibrationsBtn";
            this.writeCalibrationsBtn.Size = new System.Drawing.Size(27, 27);
            this.writeCalibrationsBtn.TabIndex = 10;
            this.writeCalibrationsBtn.UseVisualStyleBackColor = false;
            this.writeCalibrationsBtn.Click += new System.EventHandler(this.writeCalibrationsBtn_Click);
            this.writeCalibrationsBtn.MouseEnter += new System.EventHandler(this.writeCalibrationsBtn_MouseEnter);
            this.writeCalibrationsBtn.MouseLeave += new System.EventHandler(this.writeCalibrationsBtn_MouseLeave);
            // 
            // readCalibrationsBtn
            // 
            this.readCalibrationsBtn.BackColor = System.Drawing.Color.Transparent;
            this.readCalibrationsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readCalibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readCalibrationsBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readCalibrationsBtn.ForeColor = System.Drawing.Color.Black;
            this.readCalibrationsBtn.Location = new System.Drawing.Point(9, 78);
            this.readCalibrationsBtn.Name = "readCalibrationsBtn";
            this.readCalibrationsBtn.Size = new System.Drawing.Size(27, 27);
            this.readCalibrationsBtn.TabIndex = 9;
            this.readCalibrationsBtn.UseVisualStyleBackColor = false;
            this.readCalibrationsBtn.Click += new System.EventHandler(this.readCalibrationsBtn_Click);
            this.readCalibrationsBtn.MouseEnter += new System.EventHandler(this.readCalibrationsBtn_MouseEnter);
            this.readCalibrationsBtn.MouseLeave += new System.EventHandler(this.readCalibrationsBtn_MouseLeave);
            // 
            // dataSamplingGroupBox
            // 
            this.dataSamplingGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.dataSamplingGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dataSamplingGroupBox.Controls.Add(this.saveSamplesCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.enableSoundCheckBox);
            this.dataSamplingGroupBox.Controls.Add(this.deviceTimeElaspsedLbl);
            this.dataSamplingGroupBox.Controls.Add(this.timeElaspsedLbl);
            this.dataSamplingGroupBox.Controls.Add(this.toolElapsedTimeTextbox);
            this.dataSamplingGroupBox.Controls.Add(this.elapsedTimeTextBox);
            this.dataSamplingGroupBox.Controls.Add(this.realTempertatureLbl);
            this.dataSamplingGroupBox.Controls.Add(this.realPressureLbl);
            this.dataSamplingGroupBox.Controls.Add(this.temperatureRawLbl);
            this.dataSamplingGroupBox.Controls.Add(this.pressureRawLbl);
            this.dataSamplingGroupBox.Controls.Add(this.stopSamplingBtn);
            this.dataSamplingGroupBox.Controls.Add(this.startsamplingBtn);
            this.dataSamplingGroupBox.Controls.Add(this.temperatureRealTextBox);
            this.dataSamplingGroupBox.Controls.Add(this.temperatureRawTextBox);
            this.dataSamplingGroupBox.Controls.Add(this.pressureRealTextBox);
            this.dataSamplingGroupBox.Controls.Add(this.pressureRawTextBox);
            this.dataSamplingGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSamplingGroupBox.ForeColor = System.Drawing.Color.White;
            this.dataSamplingGroupBox.Location = new System.Drawing.Point(13, 176);
            this.dataSamplingGroupBox.Name = "dataSamplingGroupBox";
            this.dataSamplingGroupBox.Size = new System.Drawing.Size(150, 359);
            this.dataSamplingGroupBox.TabIndex = 117;
            this.dataSamplingGroupBox.TabStop = false;
            this.dataSamplingGroupBox.Text = "Data Sampling";
            // 
            // saveSamplesCheckBox
            // 
            this.saveSamplesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveSamplesCheckBox.AutoSize = true;
            this.saveSamplesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.saveSamplesCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveSamplesCheckBox.ForeColor = System.Drawing.Color.White;
            this.saveSamplesCheckBox.Location = new System.Drawing.Point(9, 313);
            this.saveSamplesCheckBox.Name = "saveSamplesCheckBox";
            this.saveSamplesCheckBox.Size = new System.Drawing.Size(94, 17);
            this.saveSamplesCheckBox.TabIndex = 134;
            this.saveSamplesCheckBox.Text = "Save Samples";
            this.saveSamplesCheckBox.UseVisualStyleBackColor = false;
            this.saveSamplesCheckBox.Click += new System.EventHandler(this.saveSamplesCheckBox_Click);
            // 
            // enableSoundCheckBox
            // 
            this.enableSoundCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.enableSoundCheckBox.AutoSize = true;
            this.enableSoundCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enableSoundCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableSoundCheckBox.ForeColor = System.Drawing.Color.White;
            this.enableSoundCheckBox.Location = new System.Drawing.Point(9, 333);
            this.enableSoundCheckBox.Name = "enableSoundCheckBox";
            this.enableSoundCheckBox.Size = new System.Drawing.Size(93, 17);
            this.enableSoundCheckBox.TabIndex = 8;
            this.enableSoundCheckBox.Text = "Enable Sound";
            this.enableSoundCheckBox.UseVisualStyleBackColor = false;
            this.enableSoundCheckBox.Click += new System.EventHandler(this.enableSoundCheckBox_Click);
            // 
            // deviceTimeElaspsedLbl
            // 
            this.deviceTimeElaspsedLbl.AutoSize = true;
            this.deviceTimeElaspsedLbl.BackColor = System.Drawing.Color.Transparent;
            this.deviceTimeElaspsedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTimeElaspsedLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceTimeElaspsedLbl.Location = new System.Drawing.Point(6, 74);
            this.deviceTimeElaspsedLbl.Name = "deviceTimeElaspsedLbl";
            this.deviceTimeElaspsedLbl.Size = new System.Drawing.Size(93, 13);
            this.deviceTimeElaspsedLbl.TabIndex = 133;
            this.deviceTimeElaspsedLbl.Text = "Device Run Time:";
            // 
            // timeElaspsedLbl
            // 
            this.timeElaspsedLbl.AutoSize = true;
            this.timeElaspsedLbl.BackColor = System.Drawing.Color.Transparent;
            this.timeElaspsedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeElaspsedLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timeElaspsedLbl.Location = new System.Drawing.Point(6, 32);
            this.timeElaspsedLbl.Name = "timeElaspsedLbl";
            this.timeElaspsedLbl.Size = new System.Drawing.Size(74, 13);
            this.timeElaspsedLbl.TabIndex = 132;
            this.timeElaspsedLbl.Text = "Elapsed Time:";
            // 
            // toolElapsedTimeTextbox
            // 
            this.toolElapsedTimeTextbox.BackColor = System.Drawing.Color.Black;
            this.toolElapsedTimeTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolElapsedTimeTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolElapsedTimeTextbox.ForeColor = System.Drawing.Color.Yellow;
            this.toolElapsedTimeTextbox.Location = new System.Drawing.Point(9, 90);
            this.toolElapsedTimeTextbox.Name = "toolElapsedTimeTextbox";
            this.toolElapsedTimeTextbox.ReadOnly = true;
            this.toolElapsedTimeTextbox.Size = new System.Drawing.Size(126, 21);
            this.toolElapsedTimeTextbox.TabIndex = 131;
            this.toolElapsedTimeTextbox.TabStop = false;
            this.toolElapsedTimeTextbox.Text = "Device Run Time";
            // 
            // elapsedTimeTextBox
            // 
            this.elapsedTimeTextBox.BackColor = System.Drawing.Color.Black;
            this.elapsedTimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.elapsedTimeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elapsedTimeTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.elapsedTimeTextBox.Location = new System.Drawing.Point(9, 50);
            this.elapsedTimeTextBox.Name = "elapsedTimeTextBox";
            this.elapsedTimeTextBox.ReadOnly = true;
            this.elapsedTimeTextBox.Size = new System.Drawing.Size(126, 21);
            this.elapsedTimeTextBox.TabIndex = 130;
            this.elapsedTimeTextBox.TabStop = false;
            this.elapsedTimeTextBox.Text = "Elapsed Time";
            // 
            // realTempertatureLbl
            // 
            this.realTempertatureLbl.AutoSize = true;
            this.realTempertatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.realTempertatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realTempertatureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.realTempertatureLbl.Location = new System.Drawing.Point(6, 154);
            this.realTempertatureLbl.Name = "realTempertatureLbl";
            this.realTempertatureLbl.Size = new System.Drawing.Size(95, 13);
            this.realTempertatureLbl.TabIndex = 129;
            this.realTempertatureLbl.Text = "Real Temperature:";
            // 
            // realPressureLbl
            // 
            this.realPressureLbl.AutoSize = true;
            this.realPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.realPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realPressureLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.realPressureLbl.Location = new System.Drawing.Point(6, 114);
            this.realPressureLbl.Name = "realPressureLbl";
            this.realPressureLbl.Size = new System.Drawing.Size(76, 13);
            this.realPressureLbl.TabIndex = 128;
            this.realPressureLbl.Text = "Real Pressure:";
            // 
            // temperatureRawLbl
            // 
            this.temperatureRawLbl.AutoSize = true;
            this.temperatureRawLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureRawLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRawLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.temperatureRawLbl.Location = new System.Drawing.Point(6, 234);
            this.temperatureRawLbl.Name = "temperatureRawLbl";
            this.temperatureRawLbl.Size = new System.Drawing.Size(95, 13);
            this.temperatureRawLbl.TabIndex = 127;
            this.temperatureRawLbl.Text = "Raw Temperature:";
            // 
            // pressureRawLbl
            // 
            this.pressureRawLbl.AutoSize = true;
            this.pressureRawLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureRawLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRawLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureRawLbl.Location = new System.Drawing.Point(6, 194);
            this.pressureRawLbl.Name = "pressureRawLbl";
            this.pressureRawLbl.Size = new System.Drawing.Size(76, 13);
            this.pressureRawLbl.TabIndex = 126;
            this.pressureRawLbl.Text = "Raw Pressure:";
            // 
            // stopSamplingBtn
            // 
            this.stopSamplingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stopSamplingBtn.BackColor = System.Drawing.Color.Transparent;
            this.stopSamplingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stopSamplingBtn.Enabled = false;
            this.stopSamplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.stopSamplingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopSamplingBtn.ForeColor = System.Drawing.Color.Black;
            this.stopSamplingBtn.Location = new System.Drawing.Point(75, 280);
            this.stopSamplingBtn.Name = "stopSamplingBtn";
            this.stopSamplingBtn.Size = new System.Drawing.Size(60, 27);
            this.stopSamplingBtn.TabIndex = 7;
            this.stopSamplingBtn.Text = "Stop";
            this.stopSamplingBtn.UseVisualStyleBackColor = false;
            this.stopSamplingBtn.Click += new System.EventHandler(this.stopSamplingBtn_Click);
            this.stopSamplingBtn.MouseEnter += new System.EventHandler(this.stopSamplingBtn_MouseEnter);
            this.stopSamplingBtn.MouseLeave += new System.EventHandler(this.stopSamplingBtn_MouseLeave);
            // 
            // startsamplingBtn
            // 
            this.startsamplingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startsamplingBtn.BackColor = System.Drawing.Color.Transparent;
            this.startsamplingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startsamplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.startsamplingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startsamplingBtn.ForeColor = System.Drawing.Color.Black;
            this.startsamplingBtn.Location = new System.Drawing.Point(9, 280);
            this.startsamplingBtn.Name = "startsamplingBtn";
            this.startsamplingBtn.Size = new System.Drawing.Size(60, 27);
            this.startsamplingBtn.TabIndex = 6;
            this.startsamplingBtn.Text = "Start";
            this.startsamplingBtn.UseVisualStyleBackColor = false;
            this.startsamplingBtn.Click += new System.EventHandler(this.startSamplingBtn_Click);
            this.startsamplingBtn.MouseEnter += new System.EventHandler(this.startSamplingBtn_MouseEnter);
            this.startsamplingBtn.MouseLeave += new System.EventHandler(this.startSamplingBtn_MouseLeave);
            // 
            // temperatureRealTextBox
            // 
            this.temperatureRealTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureRealTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRealTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRealTextBox.ForeColor = System.Drawing.Color.Lime;
            this.temperatureRealTextBox.Location = new System.Drawing.Point(9, 170);
            this.temperatureRealTextBox.Name = "temperatureRealTextBox";
            this.temperatureRealTextBox.ReadOnly = true;
            this.temperatureRealTextBox.Size = new System.Drawing.Size(126, 21);
            this.temperatureRealTextBox.TabIndex = 123;
            this.temperatureRealTextBox.TabStop = false;
            this.temperatureRealTextBox.Text = "Temperature Real";
            // 
            // temperatureRawTextBox
            // 
            this.temperatureRawTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureRawTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRawTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRawTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureRawTextBox.Location = new System.Drawing.Point(9, 250);
            this.temperatureRawTextBox.Name = "temperatureRawTextBox";
            this.temperatureRawTextBox.ReadOnly = true;
            this.temperatureRawTextBox.Size = new System.Drawing.Size(126, 21);
            this.temperatureRawTextBox.TabIndex = 122;
            this.temperatureRawTextBox.TabStop = false;
            this.temperatureRawTextBox.Text = "Temperature Raw";
            // 
            // pressureRealTextBox
            // 
            this.pressureRealTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureRealTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRealTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRealTextBox.ForeColor = System.Drawing.Color.Lime;
            this.pressureRealTextBox.Location = new System.Drawing.Point(9, 130);
            this.pressureRealTextBox.Name = "pressureRealTextBox";
            this.pressureRealTextBox.ReadOnly = true;
            this.pressureRealTextBox.Size = new System.Drawing.Size(126, 21);
            this.pressureRealTextBox.TabIndex = 121;
            this.pressureRealTextBox.TabStop = false;
            this.pressureRealTextBox.Text = "Pressure Real";
            // 
            // pressureRawTextBox
            // 
            this.pressureRawTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureRawTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRawTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRawTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.pressureRawTextBox.Location = new System.Drawing.Point(9, 210);
            this.pressureRawTextBox.Name = "pressureRawTextBox";
            this.pressureRawTextBox.ReadOnly = true;
            this.pressureRawTextBox.Size = new System.Drawing.Size(126, 21);
            this.pressureRawTextBox.TabIndex = 120;
            this.pressureRawTextBox.TabStop = false;
            this.pressureRawTextBox.Text = "Pressure Raw";
            // 
            // progressTimer
            // 
            this.progressTimer.Interval = 75;
            this.progressTimer.SynchronizingObject = this;
            this.progressTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.progressTimer_Elapsed);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.AutoSize = false;
            this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripDropDownButton,
            this.deviceInformationToolStripButton,
            this.downloadToolStripButton,
            this.programToolStripButton,
            this.calibrationsToolStripButton,
            this.samplingDropDownButton,
            this.utilitiesToolStripDropDownButton,
            this.windowToolStripDropDownButton,
            this.settingsToolStripButton,
            this.simpleModeToolStripDropDownButton,
            this.helpToolStripDropDownButton});
            this.mainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(1008, 43);
            this.mainToolStrip.TabIndex = 23;
            this.mainToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainToolStrip_MouseDown);
            // 
            // startToolStripDropDownButton
            // 
            this.startToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceInformationStartMenuItem,
            this.downloadStartMenuItem,
            this.programStartMenuItem,
            this.calibrationsStartMenuItem,
            this.samplingStartMenuItem1,
            this.utilitiesStartMenuItem,
            this.windowStartMenuItem,
            this.settingsStartMenuItem,
            this.toolStripSeparator1,
            this.simpleModeToolStripMenuItem,
            this.helpStartMenuItem});
            this.startToolStripDropDownButton.Image = global::Gateway.generalResource.startIcon;
            this.startToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.startToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startToolStripDropDownButton.Name = "startToolStripDropDownButton";
            this.startToolStripDropDownButton.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.startToolStripDropDownButton.Size = new System.Drawing.Size(81, 40);
            this.startToolStripDropDownButton.MouseEnter += new System.EventHandler(this.startToolStripDropDownButton_MouseEnter);
            this.startToolStripDropDownButton.MouseLeave += new System.EventHandler(this.startToolStripDropDownButton_MouseLeave);
            // 
            // deviceInformationStartMenuItem
            // 
            this.deviceInformationStartMenuItem.Image = global::Gateway.generalResource.deviceInformationIcon;
            this.deviceInformationStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deviceInformationStartMenuItem.Name = "deviceInformationStartMenuItem";
            this.deviceInformationStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.deviceInformationStartMenuItem.Text = "Device Information";
            this.deviceInformationStartMenuItem.Click += new System.EventHandler(this.deviceInformationStartMenuItem_Click);
            this.deviceInformationStartMenuItem.MouseEnter += new System.EventHandler(this.deviceInformationStartMenuItem_MouseEnter);
            this.deviceInformationStartMenuItem.MouseLeave += new System.EventHandler(this.deviceInformationStartMenuItem_MouseLeave);
            // 
            // downloadStartMenuItem
            // 
            this.downloadStartMenuItem.Image = global::Gateway.generalResource.downloadIcon;
            this.downloadStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.downloadStartMenuItem.Name = "downloadStartMenuItem";
            this.downloadStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.downloadStartMenuItem.Text = "Download";
            this.downloadStartMenuItem.Click += new System.EventHandler(this.downloadStartMenuItem_Click);
            this.downloadStartMenuItem.MouseEnter += new System.EventHandler(this.downloadStartMenuItem_MouseEnter);
            this.downloadStartMenuItem.MouseLeave += new System.EventHandler(this.downloadStartMenuItem_MouseLeave);
            // 
            // programStartMenuItem
            // 
            this.programStartMenuItem.Image = global::Gateway.generalResource.programIcon;
            this.programStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.programStartMenuItem.Name = "programStartMenuItem";
            this.programStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.programStartMenuItem.Text = "Program";
            this.programStartMenuItem.Click += new System.EventHandler(this.programStartMenuItem_Click);
            this.programStartMenuItem.MouseEnter += new System.EventHandler(this.programStartMenuItem_MouseEnter);
            this.programStartMenuItem.MouseLeave += new System.EventHandler(this.programStartMenuItem_MouseLeave);
            // 
            // calibrationsStartMenuItem
            // 
            this.calibrationsStartMenuItem.Image = global::Gateway.generalResource.calibrationsIcon;
            this.calibrationsStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.calibrationsStartMenuItem.Name = "calibrationsStartMenuItem";
            this.calibrationsStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.calibrationsStartMenuItem.Text = "Calibrations";
            this.calibrationsStartMenuItem.Click += new System.EventHandler(this.calibrationsStartMenuItem_Click);
            this.calibrationsStartMenuItem.MouseEnter += new System.EventHandler(this.calibrationsStartMenuItem_MouseEnter);
            this.calibrationsStartMenuItem.MouseLeave += new System.EventHandler(this.calibrationsStartMenuItem_MouseLeave);
            // 
            // samplingStartMenuItem1
            // 
            this.samplingStartMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.samplingStartMenuItem2,
            this.graphStartMenuItem});
            this.samplingStartMenuItem1.Image = global::Gateway.generalResource.samplingIcon;
            this.samplingStartMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.samplingStartMenuItem1.Name = "samplingStartMenuItem1";
            this.samplingStartMenuItem1.Size = new System.Drawing.Size(187, 34);
            this.samplingStartMenuItem1.Text = "Sampling";
            this.samplingStartMenuItem1.MouseEnter += new System.EventHandler(this.samplingStartMenuItem_MouseEnter);
            this.samplingStartMenuItem1.MouseLeave += new System.EventHandler(this.samplingStartMenuItem_MouseLeave);
            // 
            // samplingStartMenuItem2
            // 
            this.samplingStartMenuItem2.Image = global::Gateway.generalResource.samplingIcon;
            this.samplingStartMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.samplingStartMenuItem2.Name = "samplingStartMenuItem2";
            this.samplingStartMenuItem2.Size = new System.Drawing.Size(136, 34);
            this.samplingStartMenuItem2.Text = "Sampling";
            this.samplingStartMenuItem2.Click += new System.EventHandler(this.samplingStartMenuItem2_Click);
            this.samplingStartMenuItem2.MouseEnter += new System.EventHandler(this.samplingStartMenuItem2_MouseEnter);
            this.samplingStartMenuItem2.MouseLeave += new System.EventHandler(this.samplingStartMenuItem2_MouseLeave);
            // 
            // graphStartMenuItem
            // 
            this.graphStartMenuItem.Image = global::Gateway.generalResource.chartIcon;
            this.graphStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphStartMenuItem.Name = "graphStartMenuItem";
            this.graphStartMenuItem.Size = new System.Drawing.Size(136, 34);
            this.graphStartMenuItem.Text = "Graph";
            this.graphStartMenuItem.Click += new System.EventHandler(this.graphStartMenuItem_Click);
            this.graphStartMenuItem.MouseEnter += new System.EventHandler(this.graphStartMenuItem_MouseEnter);
            this.graphStartMenuItem.MouseLeave += new System.EventHandler(this.graphStartMenuItem_MouseLeave);
            // 
            // utilitiesStartMenuItem
            // 
            this.utilitiesStartMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticsStartMenuItem,
            this.toolHistoryStartMenuItem,
            this.debugStartMenuItem,
            this.debugPlusStartMenuItem,
            this.memorySnapshotStartMenuItem,
            this.batteryCalculatorStartMenuItem,
            this.unitConverterStartMenuItem,
            this.bootloaderStartMenuItem,
            this.deviceDriverInstallationStartMenuItem,
            this.deviceManagerStartMenuItem});
            this.utilitiesStartMenuItem.Image = global::Gateway.generalResource.utilitiesIcon;
            this.utilitiesStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.utilitiesStartMenuItem.Name = "utilitiesStartMenuItem";
            this.utilitiesStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.utilitiesStartMenuItem.Text = "Utilities";
            this.utilitiesStartMenuItem.MouseEnter += new System.EventHandler(this.utilitiesStartMenuItem_MouseEnter);
            this.utilitiesStartMenuItem.MouseLeave += new System.EventHandler(this.utilitiesStartMenuItem_MouseLeave);
            // 
            // diagnosticsStartMenuItem
            // 
            this.diagnosticsStartMenuItem.Image = global::Gateway.generalResource.diagnosticsIcon;
            this.diagnosticsStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.diagnosticsStartMenuItem.Name = "diagnosticsStartMenuItem";
            this.diagnosticsStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.diagnosticsStartMenuItem.Text = "Diagnostics";
            this.diagnosticsStartMenuItem.Click += new System.EventHandler(this.diagnosticsStartMenuItem_Click);
            this.diagnosticsStartMenuItem.MouseEnter += new System.EventHandler(this.diagnosticsStartMenuItem_MouseEnter);
            this.diagnosticsStartMenuItem.MouseLeave += new System.EventHandler(this.diagnosticsStartMenuItem_MouseLeave);
            // 
            // toolHistoryStartMenuItem
            // 
            this.toolHistoryStartMenuItem.Image = global::Gateway.generalResource.historyIcon;
            this.toolHistoryStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolHistoryStartMenuItem.Name = "toolHistoryStartMenuItem";
            this.toolHistoryStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.toolHistoryStartMenuItem.Text = "Tool History";
            this.toolHistoryStartMenuItem.Click += new System.EventHandler(this.toolHistoryStartMenuItem_Click);
            this.toolHistoryStartMenuItem.MouseEnter += new System.EventHandler(this.toolHistoryStartMenuItem_MouseEnter);
            this.toolHistoryStartMenuItem.MouseLeave += new System.EventHandler(this.toolHistoryStartMenuItem_MouseLeave);
            // 
            // debugStartMenuItem
            // 
            this.debugStartMenuItem.Image = global::Gateway.generalResource.rubiksCubeIcon;
            this.debugStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.debugStartMenuItem.Name = "debugStartMenuItem";
            this.debugStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.debugStartMenuItem.Text = "Debug";
            this.debugStartMenuItem.Click += new System.EventHandler(this.debugStartMenuItem_Click);
            this.debugStartMenuItem.MouseEnter += new System.EventHandler(this.debugStartMenuItem_MouseEnter);
            this.debugStartMenuItem.MouseLeave += new System.EventHandler(this.debugStartMenuItem_MouseLeave);
            // 
            // debugPlusStartMenuItem
            // 
            this.debugPlusStartMenuItem.Image = global::Gateway.generalResource.rubiksCubeIcon;
            this.debugPlusStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.debugPlusStartMenuItem.Name = "debugPlusStartMenuItem";
            this.debugPlusStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.debugPlusStartMenuItem.Text = "Debug+";
            this.debugPlusStartMenuItem.Click += new System.EventHandler(this.debugPlusStartMenuItem_Click);
            this.debugPlusStartMenuItem.MouseEnter += new System.EventHandler(this.debugPlusStartMenuItem_MouseEnter);
            this.debugPlusStartMenuItem.MouseLeave += new System.EventHandler(this.debugPlusStartMenuItem_MouseLeave);
            // 
            // memorySnapshotStartMenuItem
            // 
            this.memorySnapshotStartMenuItem.Image = global::Gateway.generalResource.cameraIcon;
            this.memorySnapshotStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.memorySnapshotStartMenuItem.Name = "memorySnapshotStartMenuItem";
            this.memorySnapshotStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.memorySnapshotStartMenuItem.Text = "Memory Snapshot";
            this.memorySnapshotStartMenuItem.Visible = false;
            this.memorySnapshotStartMenuItem.Click += new System.EventHandler(this.memorySnapshotStartMenuItem_Click);
            this.memorySnapshotStartMenuItem.MouseEnter += new System.EventHandler(this.memorySnapshotStartMenuItem_MouseEnter);
            this.memorySnapshotStartMenuItem.MouseLeave += new System.EventHandler(this.memorySnapshotStartMenuItem_MouseLeave);
            // 
            // batteryCalculatorStartMenuItem
            // 
            this.batteryCalculatorStartMenuItem.Image = global::Gateway.generalResource.batteryIcon;
            this.batteryCalculatorStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batteryCalculatorStartMenuItem.Name = "batteryCalculatorStartMenuItem";
            this.batteryCalculatorStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.batteryCalculatorStartMenuItem.Text = "Battery Calculator";
            this.batteryCalculatorStartMenuItem.Click += new System.EventHandler(this.batteryCalculatorStartMenuItem_Click);
            this.batteryCalculatorStartMenuItem.MouseEnter += new System.EventHandler(this.batteryCalculatorStartMenuItem_MouseEnter);
            this.batteryCalculatorStartMenuItem.MouseLeave += new System.EventHandler(this.batteryCalculatorStartMenuItem_MouseLeave);
            // 
            // unitConverterStartMenuItem
            // 
            this.unitConverterStartMenuItem.Image = global::Gateway.generalResource.unitConverterIcon;
            this.unitConverterStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.unitConverterStartMenuItem.Name = "unitConverterStartMenuItem";
            this.unitConverterStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.unitConverterStartMenuItem.Text = "Unit Converter";
            this.unitConverterStartMenuItem.Click += new System.EventHandler(this.unitConverterStartMenuItem_Click);
            this.unitConverterStartMenuItem.MouseEnter += new System.EventHandler(this.unitConverterStartMenuItem_MouseEnter);
            this.unitConverterStartMenuItem.MouseLeave += new System.EventHandler(this.unitConverterStartMenuItem_MouseLeave);
            // 
            // bootloaderStartMenuItem
            // 
            this.bootloaderStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bootloaderStartMenuItem.Name = "bootloaderStartMenuItem";
            this.bootloaderStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.bootloaderStartMenuItem.Text = "Bootloader";
            this.bootloaderStartMenuItem.Visible = false;
            this.bootloaderStartMenuItem.Click += new System.EventHandler(this.bootloaderStartMenuItem_Click);
            this.bootloaderStartMenuItem.MouseEnter += new System.EventHandler(this.bootloaderStartMenuItem_MouseEnter);
            this.bootloaderStartMenuItem.MouseLeave += new System.EventHandler(this.bootloaderStartMenuItem_MouseLeave);
            // 
            // deviceDriverInstallationStartMenuItem
            // 
            this.deviceDriverInstallationStartMenuItem.Image = global::Gateway.generalResource.USBIcon;
            this.deviceDriverInstallationStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deviceDriverInstallationStartMenuItem.Name = "deviceDriverInstallationStartMenuItem";
            this.deviceDriverInstallationStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.deviceDriverInstallationStartMenuItem.Text = "Device Driver Installation";
            this.deviceDriverInstallationStartMenuItem.Click += new System.EventHandler(this.deviceDriverInstallationStartMenuItem_Click);
            this.deviceDriverInstallationStartMenuItem.MouseEnter += new System.EventHandler(this.deviceDriverInstallationStartMenuItem_MouseEnter);
            this.deviceDriverInstallationStartMenuItem.MouseLeave += new System.EventHandler(this.deviceDriverInstallationStartMenuItem_MouseLeave);
            // 
            // deviceManagerStartMenuItem
            // 
            this.deviceManagerStartMenuItem.Name = "deviceManagerStartMenuItem";
            this.deviceManagerStartMenuItem.Size = new System.Drawing.Size(216, 34);
            this.deviceManagerStartMenuItem.Text = "Device Manager";
            this.deviceManagerStartMenuItem.Click += new System.EventHandler(this.deviceManagerStartMenuItem_Click);
            // 
            // windowStartMenuItem
            // 
            this.windowStartMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllStartMenuItem,
            this.closeAllStartMenuItem});
            this.windowStartMenuItem.Image = global::Gateway.generalResource.monitorIcon;
            this.windowStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.windowStartMenuItem.Name = "windowStartMenuItem";
            this.windowStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.windowStartMenuItem.Text = "Window";
            this.windowStartMenuItem.MouseEnter += new System.EventHandler(this.windowStartMenuItem_MouseEnter);
            this.windowStartMenuItem.MouseLeave += new System.EventHandler(this.windowStartMenuItem_MouseLeave);
            // 
            // showAllStartMenuItem
            // 
            this.showAllStartMenuItem.Image = global::Gateway.generalResource.showAllIcon;
            this.showAllStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showAllStartMenuItem.Name = "showAllStartMenuItem";
            this.showAllStartMenuItem.Size = new System.Drawing.Size(132, 34);
            this.showAllStartMenuItem.Text = "Show All";
            this.showAllStartMenuItem.Click += new System.EventHandler(this.showAllStartMenuItem_Click);
            this.showAllStartMenuItem.MouseEnter += new System.EventHandler(this.showAllStartMenuItem_MouseEnter);
            this.showAllStartMenuItem.MouseLeave += new System.EventHandler(this.showAllStartMenuItem_MouseLeave);
            // 
            // closeAllStartMenuItem
            // 
            this.closeAllStartMenuItem.Image = global::Gateway.generalResource.closeAllIcon;
            this.closeAllStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeAllStartMenuItem.Name = "closeAllStartMenuItem";
            this.closeAllStartMenuItem.Size = new System.Drawing.Size(132, 34);
            this.closeAllStartMenuItem.Text = "Close All";
            this.closeAllStartMenuItem.Click += new System.EventHandler(this.closeAllStartMenuItem_Click);
            this.closeAllStartMenuItem.MouseEnter += new System.EventHandler(this.closeAllStartMenuItem_MouseEnter);
            this.closeAllStartMenuItem.MouseLeave += new System.EventHandler(this.closeAllStartMenuItem_MouseLeave);
            // 
            // settingsStartMenuItem
            // 
            this.settingsStartMenuItem.Image = global::Gateway.generalResource.configIcon;
            this.settingsStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsStartMenuItem.Name = "settingsStartMenuItem";
            this.settingsStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.settingsStartMenuItem.Text = "Settings";
            this.settingsStartMenuItem.Click += new System.EventHandler(this.settingsStartMenuItem_Click);
            this.settingsStartMenuItem.MouseEnter += new System.EventHandler(this.settingsStartMenuItem_MouseEnter);
            this.settingsStartMenuItem.MouseLeave += new System.EventHandler(this.settingsStartMenuItem_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // simpleModeToolStripMenuItem
            // 
            this.simpleModeToolStripMenuItem.Image = global::Gateway.generalResource.SimpleModeIcon;
            this.simpleModeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.simpleModeToolStripMenuItem.Name = "simpleModeToolStripMenuItem";
            this.simpleModeToolStripMenuItem.Size = new System.Drawing.Size(187, 34);
            this.simpleModeToolStripMenuItem.Text = "Simple Mode";
            this.simpleModeToolStripMenuItem.Click += new System.EventHandler(this.simpleModeToolStripMenuItem_Click);
            this.simpleModeToolStripMenuItem.MouseEnter += new System.EventHandler(this.simpleModeToolStripMenuItem_MouseEnter);
            this.simpleModeToolStripMenuItem.MouseLeave += new System.EventHandler(this.simpleModeToolStripMenuItem_MouseLeave);
            // 
            // helpStartMenuItem
            // 
            this.helpStartMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.softwareHelpStartMenuItem,
            this.aboutStartMenuItem});
            this.helpStartMenuItem.Image = global::Gateway.generalResource.questionMarkIcon;
            this.helpStartMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpStartMenuItem.Name = "helpStartMenuItem";
            this.helpStartMenuItem.Size = new System.Drawing.Size(187, 34);
            this.helpStartMenuItem.Text = "Help";
            this.helpStartMenuItem.MouseEnter += new System.EventHandler(this.helpStartMenuItem_MouseEnter);
            this.helpStartMenuItem.MouseLeave += new System.EventHandler(this.helpStartMenuItem_MouseLeave);
            // 
            // softwareHelpStartMenuItem
            // 
            this.softwareHelpStartMenuItem.Name = "softwareHelpStartMenuItem";
            this.softwareHelpStartMenuItem.Size = new System.Drawing.Size(148, 22);
            this.softwareHelpStartMenuItem.Text = "Software Help";
            this.softwareHelpStartMenuItem.Click += new System.EventHandler(this.softwareHelpStartMenuItem_Click);
            // 
            // aboutStartMenuItem
            // 
            this.aboutStartMenuItem.Name = "aboutStartMenuItem";
            this.aboutStartMenuItem.Size = new System.Drawing.Size(148, 22);
            this.aboutStartMenuItem.Text = "About";
            this.aboutStartMenuItem.Click += new System.EventHandler(this.aboutStartMenuItem_Click);
            // 
            // calibrationsToolStripButton
            // 
            this.calibrationsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.calibrationsToolStripButton.Image = global::Gateway.generalResource.calibrationsIcon;
            this.calibrationsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.calibrationsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.calibrationsToolStripButton.Name = "calibrationsToolStripButton";
            this.calibrationsToolStripButton.Size = new System.Drawing.Size(32, 40);
            this.calibrationsToolStripButton.Text = "Calibrations";
            this.calibrationsToolStripButton.Click += new System.EventHandler(this.calibrationsToolStripButton_Click);
            this.calibrationsToolStripButton.MouseEnter += new System.EventHandler(this.calibrationsToolStripButton_MouseEnter);
            this.calibrationsToolStripButton.MouseLeave += new System.EventHandler(this.calibrationsToolStripButton_MouseLeave);
            // 
            // samplingDropDownButton
            // 
            this.samplingDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.samplingDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.samplingToolStripMenuItem,
            this.graphToolStripMenuItem});
            this.samplingDropDownButton.Image = global::Gateway.generalResource.samplingIcon;
            this.samplingDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.samplingDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.samplingDropDownButton.Name = "samplingDropDownButton";
            this.samplingDropDownButton.Size = new System.Drawing.Size(41, 40);
            this.samplingDropDownButton.Text = "toolStripDropDownButton1";
            this.samplingDropDownButton.MouseEnter += new System.EventHandler(this.samplingDropDownButton_MouseEnter);
            this.samplingDropDownButton.MouseLeave += new System.EventHandler(this.samplingDropDownButton_MouseLeave);
            // 
            // samplingToolStripMenuItem
            // 
            this.samplingToolStripMenuItem.Image = global::Gateway.generalResource.samplingIcon;
            this.samplingToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.samplingToolStripMenuItem.Name = "samplingToolStripMenuItem";
            this.samplingToolStripMenuItem.Size = new System.Drawing.Size(136, 34);
            this.samplingToolStripMenuItem.Text = "Sampling";
            this.samplingToolStripMenuItem.Click += new System.EventHandler(this.samplingToolStripMenuItem_Click);
            this.samplingToolStripMenuItem.MouseEnter += new System.EventHandler(this.samplingToolStripMenuItem_MouseEnter);
            this.samplingToolStripMenuItem.MouseLeave += new System.EventHandler(this.samplingToolStripMenuItem_MouseLeave);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = global::Gateway.generalResource.chartIcon;
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(136, 34);
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            this.graphToolStripMenuItem.MouseEnter += new System.EventHandler(this.graphToolStripMenuItem_MouseEnter);
            this.graphToolStripMenuItem.MouseLeave += new System.EventHandler(this.graphToolStripMenuItem_MouseLeave);
            // 
            // windowToolStripDropDownButton
            // 
            this.windowToolStripDropDownButton.BackColor = System.Drawing.Color.Transparent;
            this.windowToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.windowToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllToolStripMenuItem,
            this.closeAllToolStripMenuItem});
            this.windowToolStripDropDownButton.Image = global::Gateway.generalResource.monitorIcon;
            this.windowToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.windowToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.windowToolStripDropDownButton.Name = "windowToolStripDropDownButton";
            this.windowToolStripDropDownButton.Size = new System.Drawing.Size(41, 40);
            this.windowToolStripDropDownButton.Text = "Window";
            this.windowToolStripDropDownButton.MouseEnter += new System.EventHandler(this.windowToolStripDropDownButton_MouseEnter);
            this.windowToolStripDropDownButton.MouseLeave += new System.EventHandler(this.windowToolStripDropDownButton_MouseLeave);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Image = global::Gateway.generalResource.showAllIcon;
            this.showAllToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(132, 34);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.openAllToolStripMenuItem_Click);
            this.showAllToolStripMenuItem.MouseEnter += new System.EventHandler(this.showAllToolStripMenuItem_MouseEnter);
            this.showAllToolStripMenuItem.MouseLeave += new System.EventHandler(this.showAllToolStripMenuItem_MouseLeave);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Image = global::Gateway.generalResource.closeAllIcon;
            this.closeAllToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(132, 34);
            this.closeAllToolStripMenuItem.Text = "Close All";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            this.closeAllToolStripMenuItem.MouseEnter += new System.EventHandler(this.closeAllToolStripMenuItem_MouseEnter);
            this.closeAllToolStripMenuItem.MouseLeave += new System.EventHandler(this.closeAllToolStripMenuItem_MouseLeave);
            // 
            // settingsToolStripButton
            // 
            this.settingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingsToolStripButton.Image = global::Gateway.generalResource.configIcon;
            this.settingsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsToolStripButton.Name = "settingsToolStripButton";
            this.settingsToolStripButton.Size = new System.Drawing.Size(32, 40);
            this.settingsToolStripButton.Text = "Settings";
            this.settingsToolStripButton.Click += new System.EventHandler(this.settingsToolStripButton_Click);
            this.settingsToolStripButton.MouseEnter += new System.EventHandler(this.settingsToolStripButton_MouseEnter);
            this.settingsToolStripButton.MouseLeave += new System.EventHandler(this.settingsToolStripButton_MouseLeave);
            // 
            // simpleModeToolStripDropDownButton
            // 
            this.simpleModeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.simpleModeToolStripDropDownButton.Image = global::Gateway.generalResource.SimpleModeIcon;
            this.simpleModeToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.simpleModeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.simpleModeToolStripDropDownButton.Name = "simpleModeToolStripDropDownButton";
            this.simpleModeToolStripDropDownButton.Size = new System.Drawing.Size(32, 40);
            this.simpleModeToolStripDropDownButton.Text = "Simple Mode";
            this.simpleModeToolStripDropDownButton.Click += new System.EventHandler(this.simpleModeToolStripDropDownButton_Click);
            this.simpleModeToolStripDropDownButton.MouseEnter += new System.EventHandler(this.simpleModeToolStripDropDownButton_MouseEnter);
            this.simpleModeToolStripDropDownButton.MouseLeave += new System.EventHandler(this.simpleModeToolStripDropDownButton_MouseLeave);
            // 
            // helpToolStripDropDownButton
            // 
            this.helpToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.softwareHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripDropDownButton.Image = global::Gateway.generalResource.questionMarkIcon;
            this.helpToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripDropDownButton.Name = "helpToolStripDropDownButton";
            this.helpToolStripDropDownButton.Size = new System.Drawing.Size(41, 40);
            this.helpToolStripDropDownButton.Text = "Help";
            this.helpToolStripDropDownButton.MouseEnter += new System.EventHandler(this.helpToolStripDropDownButton_MouseEnter);
            this.helpToolStripDropDownButton.MouseLeave += new System.EventHandler(this.helpToolStripDropDownButton_MouseLeave);
            // 
            // softwareHelpToolStripMenuItem
            // 
            this.softwareHelpToolStripMenuItem.Name = "softwareHelpToolStripMenuItem";
            this.softwareHelpToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.softwareHelpToolStripMenuItem.Text = "Software Help";
            this.softwareHelpToolStripMenuItem.Click += new System.EventHandler(this.softwareHelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.contextMenuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceInformationContextMenuItem,
            this.downloadContextMenuItem,
            this.programContextMenuItem,
            this.calibrationsContextMenuItem,
            this.samplingContextMenuItem1,
            this.utilitiesContextMenuItem,
            this.windowContextMenuItem,
            this.settingsContextMenuItem,
            this.toolStripSeparator2,
            this.simpleModeContextMenuItem,
            this.helpContextMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(176, 230);
            // 
            // deviceInformationContextMenuItem
            // 
            this.deviceInformationContextMenuItem.Name = "deviceInformationContextMenuItem";
            this.deviceInformationContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.deviceInformationContextMenuItem.Text = "Device Infomration";
            this.deviceInformationContextMenuItem.Click += new System.EventHandler(this.deviceInfomrationToolStripMenuItem_Click);
            this.deviceInformationContextMenuItem.MouseEnter += new System.EventHandler(this.deviceInfomrationToolStripMenuItem_MouseEnter);
            this.deviceInformationContextMenuItem.MouseLeave += new System.EventHandler(this.deviceInfomrationToolStripMenuItem_MouseLeave);
            // 
            // downloadContextMenuItem
            // 
            this.downloadContextMenuItem.Name = "downloadContextMenuItem";
            this.downloadContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.downloadContextMenuItem.Text = "Download";
            this.downloadContextMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            this.downloadContextMenuItem.MouseEnter += new System.EventHandler(this.downloadToolStripMenuItem_MouseEnter);
            this.downloadContextMenuItem.MouseLeave += new System.EventHandler(this.downloadToolStripMenuItem_MouseLeave);
            // 
            // programContextMenuItem
            // 
            this.programContextMenuItem.Name = "programContextMenuItem";
            this.programContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.programContextMenuItem.Text = "Program";
            this.programContextMenuItem.Click += new System.EventHandler(this.programToolStripMenuItem_Click);
            this.programContextMenuItem.MouseEnter += new System.EventHandler(this.programToolStripMenuItem_MouseEnter);
            this.programContextMenuItem.MouseLeave += new System.EventHandler(this.programToolStripMenuItem_MouseLeave);
            // 
            // calibrationsContextMenuItem
            // 
            this.calibrationsContextMenuItem.Name = "calibrationsContextMenuItem";
            this.calibrationsContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.calibrationsContextMenuItem.Text = "Calibrations";
            this.calibrationsContextMenuItem.Click += new System.EventHandler(this.calibrationsToolStripMenuItem_Click);
            this.calibrationsContextMenuItem.MouseEnter += new System.EventHandler(this.calibrationsToolStripMenuItem_MouseEnter);
            this.calibrationsContextMenuItem.MouseLeave += new System.EventHandler(this.calibrationsToolStripMenuItem_MouseLeave);
            // 
            // samplingContextMenuItem1
            // 
            this.samplingContextMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.samplingContextMenuItem2,
            this.graphContextMenuItem});
            this.samplingContextMenuItem1.Name = "samplingContextMenuItem1";
            this.samplingContextMenuItem1.Size = new System.Drawing.Size(175, 22);
            this.samplingContextMenuItem1.Text = "Sampling";
            this.samplingContextMenuItem1.MouseEnter += new System.EventHandler(this.samplingToolStripMenuItem1_MouseEnter);
            this.samplingContextMenuItem1.MouseLeave += new System.EventHandler(this.samplingToolStripMenuItem1_MouseLeave);
            // 
            // samplingContextMenuItem2
            // 
            this.samplingContextMenuItem2.Name = "samplingContextMenuItem2";
            this.samplingContextMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.samplingContextMenuItem2.Text = "Sampling";
            this.samplingContextMenuItem2.Click += new System.EventHandler(this.samplingToolStripMenuItem2_Click);
            this.samplingContextMenuItem2.MouseEnter += new System.EventHandler(this.samplingToolStripMenuItem2_MouseEnter);
            this.samplingContextMenuItem2.MouseLeave += new System.EventHandler(this.samplingToolStripMenuItem2_MouseLeave);
            // 
            // graphContextMenuItem
            // 
            this.graphContextMenuItem.Name = "graphContextMenuItem";
            this.graphContextMenuItem.Size = new System.Drawing.Size(124, 22);
            this.graphContextMenuItem.Text = "Graph";
            this.graphContextMenuItem.Click += new System.EventHandler(this.graphContextMenuItem_Click);
            this.graphContextMenuItem.MouseEnter += new System.EventHandler(this.graphContextMenuItem_MouseEnter);
            this.graphContextMenuItem.MouseLeave += new System.EventHandler(this.graphContextMenuItem_MouseLeave);
            // 
            // utilitiesContextMenuItem
            // 
            this.utilitiesContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticsContextMenuItem,
            this.toolHistoryContextMenuItem,
            this.debugContextMenuItem,
            this.debugPlusContextMenuItem,
            this.memorySnapshotContextMenuItem,
            this.batteryCalculatorContextMenuItem,
            this.unitConverterContextMenuItem,
            this.bootloaderContextMenuItem,
            this.deviceDriverInstallationContextMenuItem,
            this.deviceManagerContextMenuItem});
            this.utilitiesContextMenuItem.Name = "utilitiesContextMenuItem";
            this.utilitiesContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.utilitiesContextMenuItem.Text = "Utilities";
            this.utilitiesContextMenuItem.MouseEnter += new System.EventHandler(this.utilitiesToolStripMenuItem_MouseEnter);
            this.utilitiesContextMenuItem.MouseLeave += new System.EventHandler(this.utilitiesToolStripMenuItem_MouseLeave);
            // 
            // diagnosticsContextMenuItem
            // 
            this.diagnosticsContextMenuItem.Name = "diagnosticsContextMenuItem";
            this.diagnosticsContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.diagnosticsContextMenuItem.Text = "Diagnostics";
            this.diagnosticsContextMenuItem.Click += new System.EventHandler(this.diagnosticsContextMenuItem_Click);
            this.diagnosticsContextMenuItem.MouseEnter += new System.EventHandler(this.diagnosticsContextMenuItem_MouseEnter);
            this.diagnosticsContextMenuItem.MouseLeave += new System.EventHandler(this.diagnosticsContextMenuItem_MouseLeave);
            // 
            // toolHistoryContextMenuItem
            // 
            this.toolHistoryContextMenuItem.Name = "toolHistoryContextMenuItem";
            this.toolHistoryContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.toolHistoryContextMenuItem.Text = "Tool History";
            this.toolHistoryContextMenuItem.Click += new System.EventHandler(this.toolHistoryContextMenuItem_Click);
            this.toolHistoryContextMenuItem.MouseEnter += new System.EventHandler(this.toolHistoryContextMenuItem_MouseEnter);
            this.toolHistoryContextMenuItem.MouseLeave += new System.EventHandler(this.toolHistoryContextMenuItem_MouseLeave);
            // 
            // debugContextMenuItem
            // 
            this.debugContextMenuItem.Name = "debugContextMenuItem";
            this.debugContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.debugContextMenuItem.Text = "Debug";
            this.debugContextMenuItem.Click += new System.EventHandler(this.debugContextMenuItem_Click);
            this.debugContextMenuItem.MouseEnter += new System.EventHandler(this.debugContextMenuItem_MouseEnter);
            this.debugContextMenuItem.MouseLeave += new System.EventHandler(this.debugContextMenuItem_MouseLeave);
            // 
            // debugPlusContextMenuItem
            // 
            this.debugPlusContextMenuItem.Name = "debugPlusContextMenuItem";
            this.debugPlusContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.debugPlusContextMenuItem.Text = "Debug+";
            this.debugPlusContextMenuItem.Click += new System.EventHandler(this.debugPlusContextMenuItem_Click);
            this.debugPlusContextMenuItem.MouseEnter += new System.EventHandler(this.debugPlusContextMenuItem_MouseEnter);
            this.debugPlusContextMenuItem.MouseLeave += new System.EventHandler(this.debugPlusContextMenuItem_MouseLeave);
            // 
            // memorySnapshotContextMenuItem
            // 
            this.memorySnapshotContextMenuItem.Name = "memorySnapshotContextMenuItem";
            this.memorySnapshotContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.memorySnapshotContextMenuItem.Text = "Memory Snapshot";
            this.memorySnapshotContextMenuItem.Visible = false;
            this.memorySnapshotContextMenuItem.Click += new System.EventHandler(this.memorySnapshotContextMenuItem_Click);
            this.memorySnapshotContextMenuItem.MouseEnter += new System.EventHandler(this.memorySnapshotContextMenuItem_MouseEnter);
            this.memorySnapshotContextMenuItem.MouseLeave += new System.EventHandler(this.memorySnapshotContextMenuItem_MouseLeave);
            // 
            // batteryCalculatorContextMenuItem
            // 
            this.batteryCalculatorContextMenuItem.Name = "batteryCalculatorContextMenuItem";
            this.batteryCalculatorContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.batteryCalculatorContextMenuItem.Text = "Battery Calculator";
            this.batteryCalculatorContextMenuItem.Click += new System.EventHandler(this.batteryCalculatorContextMenuItem_Click);
            this.batteryCalculatorContextMenuItem.MouseEnter += new System.EventHandler(this.batteryCalculatorContextMenuItem_MouseEnter);
            this.batteryCalculatorContextMenuItem.MouseLeave += new System.EventHandler(this.batteryCalculatorContextMenuItem_MouseLeave);
            // 
            // unitConverterContextMenuItem
            // 
            this.unitConverterContextMenuItem.Name = "unitConverterContextMenuItem";
            this.unitConverterContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.unitConverterContextMenuItem.Text = "Unit Converter";
            this.unitConverterContextMenuItem.Click += new System.EventHandler(this.unitConverterContextMenuItem_Click);
            this.unitConverterContextMenuItem.MouseEnter += new System.EventHandler(this.unitConverterContextMenuItem_MouseEnter);
            this.unitConverterContextMenuItem.MouseLeave += new System.EventHandler(this.unitConverterContextMenuItem_MouseLeave);
            // 
            // bootloaderContextMenuItem
            // 
            this.bootloaderContextMenuItem.Name = "bootloaderContextMenuItem";
            this.bootloaderContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.bootloaderContextMenuItem.Text = "Bootloader";
            this.bootloaderContextMenuItem.Visible = false;
            this.bootloaderContextMenuItem.Click += new System.EventHandler(this.bootloaderContextMenuItem_Click);
            this.bootloaderContextMenuItem.MouseEnter += new System.EventHandler(this.bootloaderContextMenuItem_MouseEnter);
            this.bootloaderContextMenuItem.MouseLeave += new System.EventHandler(this.bootloaderContextMenuItem_MouseLeave);
            // 
            // deviceDriverInstallationContextMenuItem
            // 
            this.deviceDriverInstallationContextMenuItem.Name = "deviceDriverInstallationContextMenuItem";
            this.deviceDriverInstallationContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.deviceDriverInstallationContextMenuItem.Text = "Device Driver Installation";
            this.deviceDriverInstallationContextMenuItem.Click += new System.EventHandler(this.deviceDriverInstallationContextMenuItem_Click);
            this.deviceDriverInstallationContextMenuItem.MouseEnter += new System.EventHandler(this.deviceDriverInstallationContextMenuItem_MouseEnter);
            this.deviceDriverInstallationContextMenuItem.MouseLeave += new System.EventHandler(this.deviceDriverInstallationContextMenuItem_MouseLeave);
            // 
            // deviceManagerContextMenuItem
            // 
            this.deviceManagerContextMenuItem.Name = "deviceManagerContextMenuItem";
            this.deviceManagerContextMenuItem.Size = new System.Drawing.Size(204, 22);
            this.deviceManagerContextMenuItem.Text = "Device Manager";
            this.deviceManagerContextMenuItem.Click += new System.EventHandler(this.deviceManagerContextMenuItem_Click);
            // 
            // windowContextMenuItem
            // 
            this.windowContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllContextMenuItem,
            this.closeAllContextMenuItem});
            this.windowContextMenuItem.Name = "windowContextMenuItem";
            this.windowContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.windowContextMenuItem.Text = "Window";
            this.windowContextMenuItem.MouseEnter += new System.EventHandler(this.windowToolStripMenuItem_MouseEnter);
            this.windowContextMenuItem.MouseLeave += new System.EventHandler(this.windowToolStripMenuItem_MouseLeave);
            // 
            // showAllContextMenuItem
            // 
            this.showAllContextMenuItem.Name = "showAllContextMenuItem";
            this.showAllContextMenuItem.Size = new System.Drawing.Size(120, 22);
            this.showAllContextMenuItem.Text = "Show All";
            this.showAllContextMenuItem.Click += new System.EventHandler(this.showAllContextMenuItem_Click);
            this.showAllContextMenuItem.MouseEnter += new System.EventHandler(this.showAllContextMenuItem_MouseEnter);
            this.showAllContextMenuItem.MouseLeave += new System.EventHandler(this.showAllContextMenuItem_MouseLeave);
            // 
            // closeAllContextMenuItem
            // 
            this.closeAllContextMenuItem.Name = "closeAllContextMenuItem";
            this.closeAllContextMenuItem.Size = new System.Drawing.Size(120, 22);
            this.closeAllContextMenuItem.Text = "Close All";
            this.closeAllContextMenuItem.Click += new System.EventHandler(this.closeAllContextMenuItem_Click);
            this.closeAllContextMenuItem.MouseEnter += new System.EventHandler(this.closeAllContextMenuItem_MouseEnter);
            this.closeAllContextMenuItem.MouseLeave += new System.EventHandler(this.closeAllContextMenuItem_MouseLeave);
            // 
            // settingsContextMenuItem
            // 
            this.settingsContextMenuItem.Name = "settingsContextMenuItem";
            this.settingsContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.settingsContextMenuItem.Text = "Settings";
            this.settingsContextMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            this.settingsContextMenuItem.MouseEnter += new System.EventHandler(this.settingsToolStripMenuItem_MouseEnter);
            this.settingsContextMenuItem.MouseLeave += new System.EventHandler(this.settingsToolStripMenuItem_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // simpleModeContextMenuItem
            // 
            this.simpleModeContextMenuItem.Name = "simpleModeContextMenuItem";
            this.simpleModeContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.simpleModeContextMenuItem.Text = "Simple Mode";
            this.simpleModeContextMenuItem.Click += new System.EventHandler(this.simpleModeContextMenuItem_Click);
            this.simpleModeContextMenuItem.MouseEnter += new System.EventHandler(this.simpleModeContextMenuItem_MouseEnter);
            this.simpleModeContextMenuItem.MouseLeave += new System.EventHandler(this.simpleModeContextMenuItem_MouseLeave);
            // 
            // helpContextMenuItem
            // 
            this.helpContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.softwareHelpContextMenuItem,
            this.aboutContextMenuItem});
            this.helpContextMenuItem.Name = "helpContextMenuItem";
            this.helpContextMenuItem.Size = new System.Drawing.Size(175, 22);
            this.helpContextMenuItem.Text = "Help";
            this.helpContextMenuItem.MouseEnter += new System.EventHandler(this.helpToolStripMenuItem_MouseEnter);
            this.helpContextMenuItem.MouseLeave += new System.EventHandler(this.helpToolStripMenuItem_MouseLeave);
            // 
            // softwareHelpContextMenuItem
            // 
            this.softwareHelpContextMenuItem.Name = "softwareHelpContextMenuItem";
            this.softwareHelpContextMenuItem.Size = new System.Drawing.Size(148, 22);
            this.softwareHelpContextMenuItem.Text = "Software Help";
            this.softwareHelpContextMenuItem.Click += new System.EventHandler(this.softwareHelpContextMenuItem_Click);
            // 
            // aboutContextMenuItem
            // 
            this.aboutContextMenuItem.Name = "aboutContextMenuItem";
            this.aboutContextMenuItem.Size = new System.Drawing.Size(148, 22);
            this.aboutContextMenuItem.Text = "About";
            this.aboutContextMenuItem.Click += new System.EventHandler(this.aboutContextMenuItem_Click);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // downloadAllJobsToolTip
            // 
            this.downloadAllJobsToolTip.AutoPopDelay = 5000;
            this.downloadAllJobsToolTip.InitialDelay = 500;
            this.downloadAllJobsToolTip.ReshowDelay = 100;
            this.downloadAllJobsToolTip.ShowAlways = true;
            // 
            // readCalibrationsToolTip
            // 
            this.readCalibrationsToolTip.AutoPopDelay = 5000;
            this.readCalibrationsToolTip.InitialDelay = 500;
            this.readCalibrationsToolTip.ReshowDelay = 100;
            this.readCalibrationsToolTip.ShowAlways = true;
            // 
            // writeCalibrationsToolTip
            // 
            this.writeCalibrationsToolTip.AutoPopDelay = 5000;
            this.writeCalibrationsToolTip.InitialDelay = 500;
            this.writeCalibrationsToolTip.ReshowDelay = 100;
            this.writeCalibrationsToolTip.ShowAlways = true;
            // 
            // samplingTimer
            // 
            this.samplingTimer.Interval = 1000;
            this.samplingTimer.SynchronizingObject = this;
            this.samplingTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.samplingTimer_Elapsed);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.rightContainerPanel);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.leftContainerPanel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "mainForm";
            this.Opacity = 0D;
            this.Text = "Main Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.ResizeEnd += new System.EventHandler(this.mainForm_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.mainForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.mainForm_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseDown);
            this.Resize += new System.EventHandler(this.mainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.comPortEdit)).EndInit();
            this.communicationGroupBox.ResumeLayout(false);
            this.communicationGroupBox.PerformLayout();
            this.comPortDetectGroupBox.ResumeLayout(false);
            this.comPortDetectGroupBox.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.fwDatePanel.ResumeLayout(false);
            this.fwDatePanel.PerformLayout();
            this.toolTypePanel.ResumeLayout(false);
            this.toolTypePanel.PerformLayout();
            this.serialNumberPanel.ResumeLayout(false);
            this.serialNumberPanel.PerformLayout();
            this.deviceInformationGroupBox.ResumeLayout(false);
            this.deviceInformationGroupBox.PerformLayout();
            this.calibrationDateDevicePanel.ResumeLayout(false);
            this.calibrationDateDevicePanel.PerformLayout();
            this.temperatureRatingPanel.ResumeLayout(false);
            this.temperatureRatingPanel.PerformLayout();
            this.pressureRatingPanel.ResumeLayout(false);
            this.pressureRatingPanel.PerformLayout();
            this.memoryModePanel.ResumeLayout(false);
            this.memoryModePanel.PerformLayout();
            this.transducerMaterialPanel.ResumeLayout(false);
            this.transducerMaterialPanel.PerformLayout();
            this.housingMaterialPanel.ResumeLayout(false);
            this.housingMaterialPanel.PerformLayout();
            this.boardTypePanel.ResumeLayout(false);
            this.boardTypePanel.PerformLayout();
            this.calibrationDatePanel.ResumeLayout(false);
            this.calibrationDatePanel.PerformLayout();
            this.leftContainerPanel.ResumeLayout(false);
            this.memoryInformationGroupBox.ResumeLayout(false);
            this.memoryInformationGroupBox.PerformLayout();
            this.totalSamplesPanel.ResumeLayout(false);
            this.totalSamplesPanel.PerformLayout();
            this.totalJobsPrimaryPanel.ResumeLayout(false);
            this.totalJobsPrimaryPanel.PerformLayout();
            this.totalHoursPanel.ResumeLayout(false);
            this.totalHoursPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.rightContainerPanel.ResumeLayout(false);
            this.calibrationsGroupBox.ResumeLayout(false);
            this.calibrationsGroupBox.PerformLayout();
            this.dataSamplingGroupBox.ResumeLayout(false);
            this.dataSamplingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressTimer)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.samplingTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
