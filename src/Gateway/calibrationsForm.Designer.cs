namespace Gateway
{
    partial class calibrationsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.serialNumberLbl = new System.Windows.Forms.Label();
            this.serialNumberLbl2 = new System.Windows.Forms.Label();
            this.calibrationDateLbl = new System.Windows.Forms.Label();
            this.calibrationDateLbl2 = new System.Windows.Forms.Label();
            this.minimumPressureLbl = new System.Windows.Forms.Label();
            this.minimumPressureLbl2 = new System.Windows.Forms.Label();
            this.maximumPressureLbl = new System.Windows.Forms.Label();
            this.maximumPressureLbl2 = new System.Windows.Forms.Label();
            this.minimumTemperatureLbl = new System.Windows.Forms.Label();
            this.minimumTemperatureLbl2 = new System.Windows.Forms.Label();
            this.maximumTemperatureLbl = new System.Windows.Forms.Label();
            this.maximumTemperatureLbl2 = new System.Windows.Forms.Label();
            this.readCalibrationsBtn = new System.Windows.Forms.Button();
            this.writeCalibrationsBtn = new System.Windows.Forms.Button();
            this.openDatFileBtn = new System.Windows.Forms.Button();
            this.openCoefficientFileBtn = new System.Windows.Forms.Button();
            this.calibrationsTabControl = new System.Windows.Forms.TabControl();
            this.datFileTabPage = new System.Windows.Forms.TabPage();
            this.coefficientsTabPage = new System.Windows.Forms.TabPage();
            this.datFileGrid = new System.Windows.Forms.DataGridView();
            this.coefficientsGrid = new System.Windows.Forms.DataGridView();
            this.realPressureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawPressureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coefficientIndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pressureCoefficientColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temperatureCoefficientColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.datFileGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coefficientsGrid)).BeginInit();
            this.calibrationsTabControl.SuspendLayout();
            this.datFileTabPage.SuspendLayout();
            this.coefficientsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialNumberLbl
            // 
            this.serialNumberLbl.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLbl.Location = new System.Drawing.Point(12, 12);
            this.serialNumberLbl.Name = "serialNumberLbl";
            this.serialNumberLbl.Size = new System.Drawing.Size(150, 15);
            this.serialNumberLbl.TabIndex = 0;
            this.serialNumberLbl.Text = "Serial Number:";
            // 
            // serialNumberLbl2
            // 
            this.serialNumberLbl2.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLbl2.Location = new System.Drawing.Point(164, 12);
            this.serialNumberLbl2.Name = "serialNumberLbl2";
            this.serialNumberLbl2.Size = new System.Drawing.Size(300, 15);
            this.serialNumberLbl2.TabIndex = 1;
            this.serialNumberLbl2.Text = "";
            // 
            // calibrationDateLbl
            // 
            this.calibrationDateLbl.BackColor = System.Drawing.Color.Transparent;
            this.calibrationDateLbl.Location = new System.Drawing.Point(12, 34);
            this.calibrationDateLbl.Name = "calibrationDateLbl";
            this.calibrationDateLbl.Size = new System.Drawing.Size(150, 15);
            this.calibrationDateLbl.TabIndex = 2;
            this.calibrationDateLbl.Text = "Calibration Date:";
            // 
            // calibrationDateLbl2
            // 
            this.calibrationDateLbl2.BackColor = System.Drawing.Color.Transparent;
            this.calibrationDateLbl2.Location = new System.Drawing.Point(164, 34);
            this.calibrationDateLbl2.Name = "calibrationDateLbl2";
            this.calibrationDateLbl2.Size = new System.Drawing.Size(300, 15);
            this.calibrationDateLbl2.TabIndex = 3;
            this.calibrationDateLbl2.Text = "";
            // 
            // minimumPressureLbl
            // 
            this.minimumPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.minimumPressureLbl.Location = new System.Drawing.Point(12, 56);
            this.minimumPressureLbl.Name = "minimumPressureLbl";
            this.minimumPressureLbl.Size = new System.Drawing.Size(150, 15);
            this.minimumPressureLbl.TabIndex = 4;
            this.minimumPressureLbl.Text = "Min Pressure:";
            // 
            // minimumPressureLbl2
            // 
            this.minimumPressureLbl2.BackColor = System.Drawing.Color.Transparent;
            this.minimumPressureLbl2.Location = new System.Drawing.Point(164, 56);
            this.minimumPressureLbl2.Name = "minimumPressureLbl2";
            this.minimumPressureLbl2.Size = new System.Drawing.Size(120, 15);
            this.minimumPressureLbl2.TabIndex = 5;
            this.minimumPressureLbl2.Text = "";
            // 
            // maximumPressureLbl
            // 
            this.maximumPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.maximumPressureLbl.Location = new System.Drawing.Point(12, 78);
            this.maximumPressureLbl.Name = "maximumPressureLbl";
            this.maximumPressureLbl.Size = new System.Drawing.Size(150, 15);
            this.maximumPressureLbl.TabIndex = 6;
            this.maximumPressureLbl.Text = "Max Pressure:";
            // 
            // maximumPressureLbl2
            // 
            this.maximumPressureLbl2.BackColor = System.Drawing.Color.Transparent;
            this.maximumPressureLbl2.Location = new System.Drawing.Point(164, 78);
            this.maximumPressureLbl2.Name = "maximumPressureLbl2";
            this.maximumPressureLbl2.Size = new System.Drawing.Size(120, 15);
            this.maximumPressureLbl2.TabIndex = 7;
            this.maximumPressureLbl2.Text = "";
            // 
            // minimumTemperatureLbl
            // 
            this.minimumTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.minimumTemperatureLbl.Location = new System.Drawing.Point(290, 56);
            this.minimumTemperatureLbl.Name = "minimumTemperatureLbl";
            this.minimumTemperatureLbl.Size = new System.Drawing.Size(150, 15);
            this.minimumTemperatureLbl.TabIndex = 8;
            this.minimumTemperatureLbl.Text = "Min Temperature:";
            // 
            // minimumTemperatureLbl2
            // 
            this.minimumTemperatureLbl2.BackColor = System.Drawing.Color.Transparent;
            this.minimumTemperatureLbl2.Location = new System.Drawing.Point(442, 56);
            this.minimumTemperatureLbl2.Name = "minimumTemperatureLbl2";
            this.minimumTemperatureLbl2.Size = new System.Drawing.Size(110, 15);
            this.minimumTemperatureLbl2.TabIndex = 9;
            this.minimumTemperatureLbl2.Text = "";
            // 
            // maximumTemperatureLbl
            // 
            this.maximumTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.maximumTemperatureLbl.Location = new System.Drawing.Point(290, 78);
            this.maximumTemperatureLbl.Name = "maximumTemperatureLbl";
            this.maximumTemperatureLbl.Size = new System.Drawing.Size(150, 15);
            this.maximumTemperatureLbl.TabIndex = 10;
            this.maximumTemperatureLbl.Text = "Max Temperature:";
            // 
            // maximumTemperatureLbl2
            // 
            this.maximumTemperatureLbl2.BackColor = System.Drawing.Color.Transparent;
            this.maximumTemperatureLbl2.Location = new System.Drawing.Point(442, 78);
            this.maximumTemperatureLbl2.Name = "maximumTemperatureLbl2";
            this.maximumTemperatureLbl2.Size = new System.Drawing.Size(110, 15);
            this.maximumTemperatureLbl2.TabIndex = 11;
            this.maximumTemperatureLbl2.Text = "";
            // 
            // readCalibrationsBtn
            // 
            this.readCalibrationsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.readCalibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readCalibrationsBtn.Location = new System.Drawing.Point(12, 443);
            this.readCalibrationsBtn.Name = "readCalibrationsBtn";
            this.readCalibrationsBtn.Size = new System.Drawing.Size(100, 27);
            this.readCalibrationsBtn.TabIndex = 12;
            this.readCalibrationsBtn.Text = "Read";
            this.readCalibrationsBtn.UseVisualStyleBackColor = false;
            this.readCalibrationsBtn.Click += new System.EventHandler(this.readCalibrationsBtn_Click);
            // 
            // writeCalibrationsBtn
            // 
            this.writeCalibrationsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.writeCalibrationsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.writeCalibrationsBtn.Location = new System.Drawing.Point(118, 443);
            this.writeCalibrationsBtn.Name = "writeCalibrationsBtn";
            this.writeCalibrationsBtn.Size = new System.Drawing.Size(100, 27);
            this.writeCalibrationsBtn.TabIndex = 13;
            this.writeCalibrationsBtn.Text = "Write";
            this.writeCalibrationsBtn.UseVisualStyleBackColor = false;
            this.writeCalibrationsBtn.Click += new System.EventHandler(this.writeCalibrationsBtn_Click);
            // 
            // openDatFileBtn
            // 
            this.openDatFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.openDatFileBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.openDatFileBtn.Location = new System.Drawing.Point(224, 443);
            this.openDatFileBtn.Name = "openDatFileBtn";
            this.openDatFileBtn.Size = new System.Drawing.Size(100, 27);
            this.openDatFileBtn.TabIndex = 14;
            this.openDatFileBtn.Text = "Open .dat";
            this.openDatFileBtn.UseVisualStyleBackColor = false;
            this.openDatFileBtn.Click += new System.EventHandler(this.openDatFileBtn_Click);
            // 
            // openCoefficientFileBtn
            // 
            this.openCoefficientFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.openCoefficientFileBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.openCoefficientFileBtn.Location = new System.Drawing.Point(330, 443);
            this.openCoefficientFileBtn.Name = "openCoefficientFileBtn";
            this.openCoefficientFileBtn.Size = new System.Drawing.Size(100, 27);
            this.openCoefficientFileBtn.TabIndex = 15;
            this.openCoefficientFileBtn.Text = "Open Coefficients";
            this.openCoefficientFileBtn.UseVisualStyleBackColor = false;
            this.openCoefficientFileBtn.Click += new System.EventHandler(this.openCoefficientFileBtn_Click);
            // 
            // calibrationsTabControl
            // 
            this.calibrationsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calibrationsTabControl.Controls.Add(this.datFileTabPage);
            this.calibrationsTabControl.Controls.Add(this.coefficientsTabPage);
            this.calibrationsTabControl.Location = new System.Drawing.Point(12, 102);
            this.calibrationsTabControl.Name = "calibrationsTabControl";
            this.calibrationsTabControl.SelectedIndex = 0;
            this.calibrationsTabControl.Size = new System.Drawing.Size(536, 333);
            this.calibrationsTabControl.TabIndex = 16;
            // 
            // datFileTabPage
            // 
            this.datFileTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.datFileTabPage.Controls.Add(this.datFileGrid);
            this.datFileTabPage.Location = new System.Drawing.Point(4, 22);
            this.datFileTabPage.Name = "datFileTabPage";
            this.datFileTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.datFileTabPage.Size = new System.Drawing.Size(528, 307);
            this.datFileTabPage.TabIndex = 0;
            this.datFileTabPage.Text = "datFile";
            // 
            // datFileGrid
            // 
            this.datFileGrid.AllowUserToAddRows = false;
            this.datFileGrid.AllowUserToDeleteRows = false;
            this.datFileGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.datFileGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datFileGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.realPressureColumn,
            this.realTemperatureColumn,
            this.rawPressureColumn,
            this.rawTemperatureColumn});
            this.datFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datFileGrid.Location = new System.Drawing.Point(3, 3);
            this.datFileGrid.Name = "datFileGrid";
            this.datFileGrid.ReadOnly = true;
            this.datFileGrid.RowHeadersVisible = false;
            this.datFileGrid.Size = new System.Drawing.Size(522, 301);
            this.datFileGrid.TabIndex = 0;
            // 
            // realPressureColumn
            // 
            this.realPressureColumn.HeaderText = "Real Pressure";
            this.realPressureColumn.Name = "realPressureColumn";
            this.realPressureColumn.ReadOnly = true;
            this.realPressureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // realTemperatureColumn
            // 
            this.realTemperatureColumn.HeaderText = "Real Temperature";
            this.realTemperatureColumn.Name = "realTemperatureColumn";
            this.realTemperatureColumn.ReadOnly = true;
            this.realTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rawPressureColumn
            // 
            this.rawPressureColumn.HeaderText = "Raw Pressure";
            this.rawPressureColumn.Name = "rawPressureColumn";
            this.rawPressureColumn.ReadOnly = true;
            this.rawPressureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rawTemperatureColumn
            // 
            this.rawTemperatureColumn.HeaderText = "Raw Temperature";
            this.rawTemperatureColumn.Name = "rawTemperatureColumn";
            this.rawTemperatureColumn.ReadOnly = true;
            this.rawTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coefficientsTabPage
            // 
            this.coefficientsTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.coefficientsTabPage.Controls.Add(this.coefficientsGrid);
            this.coefficientsTabPage.Location = new System.Drawing.Point(4, 22);
            this.coefficientsTabPage.Name = "coefficientsTabPage";
            this.coefficientsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.coefficientsTabPage.Size = new System.Drawing.Size(528, 307);
            this.coefficientsTabPage.TabIndex = 0;
            this.coefficientsTabPage.Text = "coefficients";
            // 
            // coefficientsGrid
            // 
            this.coefficientsGrid.AllowUserToAddRows = false;
            this.coefficientsGrid.AllowUserToDeleteRows = false;
            this.coefficientsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.coefficientsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.coefficientsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coefficientIndexColumn,
            this.pressureCoefficientColumn,
            this.temperatureCoefficientColumn});
            this.coefficientsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coefficientsGrid.Location = new System.Drawing.Point(3, 3);
            this.coefficientsGrid.Name = "coefficientsGrid";
            this.coefficientsGrid.ReadOnly = true;
            this.coefficientsGrid.RowHeadersVisible = false;
            this.coefficientsGrid.Size = new System.Drawing.Size(522, 301);
            this.coefficientsGrid.TabIndex = 0;
            // 
            // coefficientIndexColumn
            // 
            this.coefficientIndexColumn.HeaderText = "#";
            this.coefficientIndexColumn.Name = "coefficientIndexColumn";
            this.coefficientIndexColumn.ReadOnly = true;
            this.coefficientIndexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pressureCoefficientColumn
            // 
            this.pressureCoefficientColumn.HeaderText = "Pressure Coefficients";
            this.pressureCoefficientColumn.Name = "pressureCoefficientColumn";
            this.pressureCoefficientColumn.ReadOnly = true;
            this.pressureCoefficientColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // temperatureCoefficientColumn
            // 
            this.temperatureCoefficientColumn.HeaderText = "Temperature Coefficients";
            this.temperatureCoefficientColumn.Name = "temperatureCoefficientColumn";
            this.temperatureCoefficientColumn.ReadOnly = true;
            this.temperatureCoefficientColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // calibrationsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.Controls.Add(this.calibrationsTabControl);
            this.Controls.Add(this.openCoefficientFileBtn);
            this.Controls.Add(this.openDatFileBtn);
            this.Controls.Add(this.writeCalibrationsBtn);
            this.Controls.Add(this.readCalibrationsBtn);
            this.Controls.Add(this.maximumTemperatureLbl2);
            this.Controls.Add(this.maximumTemperatureLbl);
            this.Controls.Add(this.minimumTemperatureLbl2);
            this.Controls.Add(this.minimumTemperatureLbl);
            this.Controls.Add(this.maximumPressureLbl2);
            this.Controls.Add(this.maximumPressureLbl);
            this.Controls.Add(this.minimumPressureLbl2);
            this.Controls.Add(this.minimumPressureLbl);
            this.Controls.Add(this.calibrationDateLbl2);
            this.Controls.Add(this.calibrationDateLbl);
            this.Controls.Add(this.serialNumberLbl2);
            this.Controls.Add(this.serialNumberLbl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(576, 519);
            this.Name = "calibrationsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "calibrationsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.calibrationsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.datFileGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coefficientsGrid)).EndInit();
            this.calibrationsTabControl.ResumeLayout(false);
            this.datFileTabPage.ResumeLayout(false);
            this.coefficientsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label serialNumberLbl;
        private System.Windows.Forms.Label serialNumberLbl2;
        private System.Windows.Forms.Label calibrationDateLbl;
        private System.Windows.Forms.Label calibrationDateLbl2;
        private System.Windows.Forms.Label minimumPressureLbl;
        private System.Windows.Forms.Label minimumPressureLbl2;
        private System.Windows.Forms.Label maximumPressureLbl;
        private System.Windows.Forms.Label maximumPressureLbl2;
        private System.Windows.Forms.Label minimumTemperatureLbl;
        private System.Windows.Forms.Label minimumTemperatureLbl2;
        private System.Windows.Forms.Label maximumTemperatureLbl;
        private System.Windows.Forms.Label maximumTemperatureLbl2;
        private System.Windows.Forms.Button readCalibrationsBtn;
        private System.Windows.Forms.Button writeCalibrationsBtn;
        private System.Windows.Forms.Button openDatFileBtn;
        private System.Windows.Forms.Button openCoefficientFileBtn;
        private System.Windows.Forms.TabControl calibrationsTabControl;
        private System.Windows.Forms.TabPage datFileTabPage;
        private System.Windows.Forms.TabPage coefficientsTabPage;
        private System.Windows.Forms.DataGridView datFileGrid;
        private System.Windows.Forms.DataGridView coefficientsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn realPressureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn realTemperatureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawPressureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawTemperatureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn coefficientIndexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pressureCoefficientColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn temperatureCoefficientColumn;
    }
}
