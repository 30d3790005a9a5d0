namespace Gateway
{
    partial class toolHistoryForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolHistoryGrid = new System.Windows.Forms.DataGridView();
            this.entryNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minimumPressureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maximumPressureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minimumTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maximumTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.durationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalSamplesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryGroupBox = new System.Windows.Forms.GroupBox();
            this.totalSamplesTextBox = new System.Windows.Forms.TextBox();
            this.totalSamplesLbl = new System.Windows.Forms.Label();
            this.totalRunTimeTextBox = new System.Windows.Forms.TextBox();
            this.totalRunTimeLbl = new System.Windows.Forms.Label();
            this.maximumTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.maximumTemperatureLbl = new System.Windows.Forms.Label();
            this.minimumTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.maximumPressureTextBox = new System.Windows.Forms.TextBox();
            this.maximumPressureLbl = new System.Windows.Forms.Label();
            this.minimumPressureTextBox = new System.Windows.Forms.TextBox();
            this.minimumTemperatureLbl = new System.Windows.Forms.Label();
            this.minimumPressureLbl = new System.Windows.Forms.Label();
            this.exportHistoryBtn = new System.Windows.Forms.Button();
            this.deleteToolHistoryBtn = new System.Windows.Forms.Button();
            this.showDuplicateEntriesCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.toolHistoryGrid)).BeginInit();
            this.summaryGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolHistoryGrid
            // 
            this.toolHistoryGrid.AllowUserToAddRows = false;
            this.toolHistoryGrid.AllowUserToDeleteRows = false;
            this.toolHistoryGrid.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.White;
            alternatingRowsCellStyle.ForeColor = System.Drawing.Color.Maroon;
            alternatingRowsCellStyle.SelectionBackColor = System.Drawing.Color.Maroon;
            alternatingRowsCellStyle.SelectionForeColor = System.Drawing.Color.White;
            alternatingRowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.toolHistoryGrid.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.toolHistoryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolHistoryGrid.BackgroundColor = System.Drawing.Color.DimGray;
            this.toolHistoryGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = System.Drawing.Color.FromArgb(120, 171, 248);
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersCellStyle.ForeColor = System.Drawing.Color.Black;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.toolHistoryGrid.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.toolHistoryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.toolHistoryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.entryNumberColumn,
            this.downloadDateColumn,
            this.minimumPressureColumn,
            this.maximumPressureColumn,
            this.minimumTemperatureColumn,
            this.maximumTemperatureColumn,
            this.durationColumn,
            this.totalSamplesColumn});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.Color.Maroon;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.Maroon;
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.toolHistoryGrid.DefaultCellStyle = defaultCellStyle;
            this.toolHistoryGrid.GridColor = System.Drawing.Color.DarkGray;
            this.toolHistoryGrid.Location = new System.Drawing.Point(12, 10);
            this.toolHistoryGrid.Margin = new System.Windows.Forms.Padding(0);
            this.toolHistoryGrid.MultiSelect = false;
            this.toolHistoryGrid.Name = "toolHistoryGrid";
            this.toolHistoryGrid.ReadOnly = true;
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersCellStyle.ForeColor = System.Drawing.Color.Black;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.toolHistoryGrid.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.toolHistoryGrid.RowHeadersVisible = false;
            this.toolHistoryGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowsCellStyle.ForeColor = System.Drawing.Color.Maroon;
            this.toolHistoryGrid.RowsDefaultCellStyle = rowsCellStyle;
            this.toolHistoryGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.toolHistoryGrid.ShowCellErrors = false;
            this.toolHistoryGrid.ShowCellToolTips = false;
            this.toolHistoryGrid.ShowEditingIcon = false;
            this.toolHistoryGrid.ShowRowErrors = false;
            this.toolHistoryGrid.Size = new System.Drawing.Size(670, 178);
            this.toolHistoryGrid.TabIndex = 51;
            this.toolHistoryGrid.TabStop = false;
            // 
            // entryNumberColumn
            // 
            this.entryNumberColumn.Frozen = true;
            this.entryNumberColumn.HeaderText = "Entry";
            this.entryNumberColumn.Name = "entryNumberColumn";
            this.entryNumberColumn.ReadOnly = true;
            this.entryNumberColumn.Width = 50;
            // 
            // downloadDateColumn
            // 
            this.downloadDateColumn.Frozen = true;
            this.downloadDateColumn.HeaderText = "Download Date";
            this.downloadDateColumn.Name = "downloadDateColumn";
            this.downloadDateColumn.ReadOnly = true;
            this.downloadDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.downloadDateColumn.Width = 95;
            // 
            // minimumPressureColumn
            // 
            this.minimumPressureColumn.HeaderText = "Minimum Pressure";
            this.minimumPressureColumn.Name = "minimumPressureColumn";
            this.minimumPressureColumn.ReadOnly = true;
            this.minimumPressureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.minimumPressureColumn.Width = 90;
            // 
            // maximumPressureColumn
            // 
            this.maximumPressureColumn.HeaderText = "Maximum Pressure";
            this.maximumPressureColumn.Name = "maximumPressureColumn";
            this.maximumPressureColumn.ReadOnly = true;
            this.maximumPressureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.maximumPressureColumn.Width = 90;
            // 
            // minimumTemperatureColumn
            // 
            this.minimumTemperatureColumn.HeaderText = "Minimum Temperature";
            this.minimumTemperatureColumn.Name = "minimumTemperatureColumn";
            this.minimumTemperatureColumn.ReadOnly = true;
            this.minimumTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.minimumTemperatureColumn.Width = 90;
            // 
            // maximumTemperatureColumn
            // 
            this.maximumTemperatureColumn.HeaderText = "Maximum Temperature";
            this.maximumTemperatureColumn.Name = "maximumTemperatureColumn";
            this.maximumTemperatureColumn.ReadOnly = true;
            this.maximumTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.maximumTemperatureColumn.Width = 90;
            // 
            // durationColumn
            // 
            this.durationColumn.HeaderText = "Duration";
            this.durationColumn.Name = "durationColumn";
            this.durationColumn.ReadOnly = true;
            this.durationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.durationColumn.Width = 70;
            // 
            // totalSamplesColumn
            // 
            this.totalSamplesColumn.HeaderText = "Total Samples";
            this.totalSamplesColumn.Name = "totalSamplesColumn";
            this.totalSamplesColumn.ReadOnly = true;
            this.totalSamplesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.totalSamplesColumn.Width = 70;
            // 
            // summaryGroupBox
            // 
            this.summaryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.summaryGroupBox.Controls.Add(this.totalSamplesTextBox);
            this.summaryGroupBox.Controls.Add(this.totalSamplesLbl);
            this.summaryGroupBox.Controls.Add(this.totalRunTimeTextBox);
            this.summaryGroupBox.Controls.Add(this.totalRunTimeLbl);
            this.summaryGroupBox.Controls.Add(this.maximumTemperatureTextBox);
            this.summaryGroupBox.Controls.Add(this.maximumTemperatureLbl);
            this.summaryGroupBox.Controls.Add(this.minimumTemperatureTextBox);
            this.summaryGroupBox.Controls.Add(this.maximumPressureTextBox);
            this.summaryGroupBox.Controls.Add(this.maximumPressureLbl);
            this.summaryGroupBox.Controls.Add(this.minimumPressureTextBox);
            this.summaryGroupBox.Controls.Add(this.minimumTemperatureLbl);
            this.summaryGroupBox.Controls.Add(this.minimumPressureLbl);
            this.summaryGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryGroupBox.ForeColor = System.Drawing.Color.White;
            this.summaryGroupBox.Location = new System.Drawing.Point(12, 191);
            this.summaryGroupBox.Name = "summaryGroupBox";
            this.summaryGroupBox.Size = new System.Drawing.Size(670, 105);
            this.summaryGroupBox.TabIndex = 149;
            this.summaryGroupBox.TabStop = false;
            this.summaryGroupBox.Text = "Summary";
            // 
            // totalSamplesTextBox
            // 
            this.totalSamplesTextBox.BackColor = System.Drawing.Color.Black;
            this.totalSamplesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalSamplesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSamplesTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.totalSamplesTextBox.Location = new System.Drawing.Point(410, 72);
            this.totalSamplesTextBox.Name = "totalSamplesTextBox";
            this.totalSamplesTextBox.ReadOnly = true;
            this.totalSamplesTextBox.Size = new System.Drawing.Size(110, 21);
            this.totalSamplesTextBox.TabIndex = 161;
            this.totalSamplesTextBox.TabStop = false;
            this.totalSamplesTextBox.Text = "Samples";
            // 
            // totalSamplesLbl
            // 
            this.totalSamplesLbl.AutoSize = true;
            this.totalSamplesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSamplesLbl.ForeColor = System.Drawing.Color.White;
            this.totalSamplesLbl.Location = new System.Drawing.Point(407, 56);
            this.totalSamplesLbl.Name = "totalSamplesLbl";
            this.totalSamplesLbl.Size = new System.Drawing.Size(91, 13);
            this.totalSamplesLbl.TabIndex = 160;
            this.totalSamplesLbl.Text = "Total Samples:";
            // 
            // totalRunTimeTextBox
            // 
            this.totalRunTimeTextBox.BackColor = System.Drawing.Color.Black;
            this.totalRunTimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalRunTimeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalRunTimeTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.totalRunTimeTextBox.Location = new System.Drawing.Point(410, 32);
            this.totalRunTimeTextBox.Name = "totalRunTimeTextBox";
            this.totalRunTimeTextBox.ReadOnly = true;
            this.totalRunTimeTextBox.Size = new System.Drawing.Size(110, 21);
            this.totalRunTimeTextBox.TabIndex = 159;
            this.totalRunTimeTextBox.TabStop = false;
            this.totalRunTimeTextBox.Text = "Time";
            // 
            // totalRunTimeLbl
            // 
            this.totalRunTimeLbl.AutoSize = true;
            this.totalRunTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalRunTimeLbl.ForeColor = System.Drawing.Color.White;
            this.totalRunTimeLbl.Location = new System.Drawing.Point(407, 16);
            this.totalRunTimeLbl.Name = "totalRunTimeLbl";
            this.totalRunTimeLbl.Size = new System.Drawing.Size(93, 13);
            this.totalRunTimeLbl.TabIndex = 158;
            this.totalRunTimeLbl.Text = "Elaspsed Time:";
            // 
            // maximumTemperatureTextBox
            // 
            this.maximumTemperatureTextBox.BackColor = System.Drawing.Color.Black;
            this.maximumTemperatureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maximumTemperatureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumTemperatureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.maximumTemperatureTextBox.Location = new System.Drawing.Point(210, 72);
            this.maximumTemperatureTextBox.Name = "maximumTemperatureTextBox";
            this.maximumTemperatureTextBox.ReadOnly = true;
            this.maximumTemperatureTextBox.Size = new System.Drawing.Size(110, 21);
            this.maximumTemperatureTextBox.TabIndex = 157;
            this.maximumTemperatureTextBox.TabStop = false;
            this.maximumTemperatureTextBox.Text = "Temperature";
            // 
            // maximumTemperatureLbl
            // 
            this.maximumTemperatureLbl.AutoSize = true;
            this.maximumTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumTemperatureLbl.ForeColor = System.Drawing.Color.White;
            this.maximumTemperatureLbl.Location = new System.Drawing.Point(207, 56);
            this.maximumTemperatureLbl.Name = "maximumTemperatureLbl";
            this.maximumTemperatureLbl.Size = new System.Drawing.Size(137, 13);
            this.maximumTemperatureLbl.TabIndex = 156;
            this.maximumTemperatureLbl.Text = "Maximum Temperature:";
            // 
            // minimumTemperatureTextBox
            // 
            this.minimumTemperatureTextBox.BackColor = System.Drawing.Color.Black;
            this.minimumTemperatureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.minimumTemperatureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumTemperatureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.minimumTemperatureTextBox.Location = new System.Drawing.Point(210, 32);
            this.minimumTemperatureTextBox.Name = "minimumTemperatureTextBox";
            this.minimumTemperatureTextBox.ReadOnly = true;
            this.minimumTemperatureTextBox.Size = new System.Drawing.Size(110, 21);
            this.minimumTemperatureTextBox.TabIndex = 155;
            this.minimumTemperatureTextBox.TabStop = false;
            this.minimumTemperatureTextBox.Text = "Temperature";
            // 
            // maximumPressureTextBox
            // 
            this.maximumPressureTextBox.BackColor = System.Drawing.Color.Black;
            this.maximumPressureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maximumPressureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumPressureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.maximumPressureTextBox.Location = new System.Drawing.Point(10, 72);
            this.maximumPressureTextBox.Name = "maximumPressureTextBox";
            this.maximumPressureTextBox.ReadOnly = true;
            this.maximumPressureTextBox.Size = new System.Drawing.Size(110, 21);
            this.maximumPressureTextBox.TabIndex = 154;
            this.maximumPressureTextBox.TabStop = false;
            this.maximumPressureTextBox.Text = "Pressure";
            // 
            // maximumPressureLbl
            // 
            this.maximumPressureLbl.AutoSize = true;
            this.maximumPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumPressureLbl.ForeColor = System.Drawing.Color.White;
            this.maximumPressureLbl.Location = new System.Drawing.Point(7, 56);
            this.maximumPressureLbl.Name = "maximumPressureLbl";
            this.maximumPressureLbl.Size = new System.Drawing.Size(115, 13);
            this.maximumPressureLbl.TabIndex = 153;
            this.maximumPressureLbl.Text = "Maximum Pressure:";
            // 
            // minimumPressureTextBox
            // 
            this.minimumPressureTextBox.BackColor = System.Drawing.Color.Black;
            this.minimumPressureTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.minimumPressureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumPressureTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.minimumPressureTextBox.Location = new System.Drawing.Point(10, 32);
            this.minimumPressureTextBox.Name = "minimumPressureTextBox";
            this.minimumPressureTextBox.ReadOnly = true;
            this.minimumPressureTextBox.Size = new System.Drawing.Size(110, 21);
            this.minimumPressureTextBox.TabIndex = 152;
            this.minimumPressureTextBox.TabStop = false;
            this.minimumPressureTextBox.Text = "Pressure";
            // 
            // minimumTemperatureLbl
            // 
            this.minimumTemperatureLbl.AutoSize = true;
            this.minimumTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumTemperatureLbl.ForeColor = System.Drawing.Color.White;
            this.minimumTemperatureLbl.Location = new System.Drawing.Point(207, 16);
            this.minimumTemperatureLbl.Name = "minimumTemperatureLbl";
            this.minimumTemperatureLbl.Size = new System.Drawing.Size(134, 13);
            this.minimumTemperatureLbl.TabIndex = 151;
            this.minimumTemperatureLbl.Text = "Minimum Temperature:";
            // 
            // minimumPressureLbl
            // 
            this.minimumPressureLbl.AutoSize = true;
            this.minimumPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumPressureLbl.ForeColor = System.Drawing.Color.White;
            this.minimumPressureLbl.Location = new System.Drawing.Point(7, 16);
            this.minimumPressureLbl.Name = "minimumPressureLbl";
            this.minimumPressureLbl.Size = new System.Drawing.Size(112, 13);
            this.minimumPressureLbl.TabIndex = 149;
            this.minimumPressureLbl.Text = "Minimum Pressure:";
            // 
            // exportHistoryBtn
            // 
            this.exportHistoryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exportHistoryBtn.BackColor = System.Drawing.Color.Transparent;
            this.exportHistoryBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exportHistoryBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportHistoryBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.exportHistoryBtn.ForeColor = System.Drawing.Color.Black;
            this.exportHistoryBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportHistoryBtn.Location = new System.Drawing.Point(12, 325);
            this.exportHistoryBtn.Name = "exportHistoryBtn";
            this.exportHistoryBtn.Size = new System.Drawing.Size(100, 27);
            this.exportHistoryBtn.TabIndex = 1;
            this.exportHistoryBtn.Text = "Export History";
            this.exportHistoryBtn.UseVisualStyleBackColor = false;
            this.exportHistoryBtn.Click += new System.EventHandler(this.saveToFileBtn_Click);
            this.exportHistoryBtn.MouseEnter += new System.EventHandler(this.exportHistoryBtn_MouseEnter);
            this.exportHistoryBtn.MouseLeave += new System.EventHandler(this.exportHistoryBtn_MouseLeave);
            // 
            // deleteToolHistoryBtn
            // 
            this.deleteToolHistoryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteToolHistoryBtn.BackColor = System.Drawing.Color.Transparent;
            this.deleteToolHistoryBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteToolHistoryBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.deleteToolHistoryBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.deleteToolHistoryBtn.ForeColor = System.Drawing.Color.Black;
            this.deleteToolHistoryBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deleteToolHistoryBtn.Location = new System.Drawing.Point(118, 325);
            this.deleteToolHistoryBtn.Name = "deleteToolHistoryBtn";
            this.deleteToolHistoryBtn.Size = new System.Drawing.Size(100, 27);
            this.deleteToolHistoryBtn.TabIndex = 2;
            this.deleteToolHistoryBtn.Text = "Delete History";
            this.deleteToolHistoryBtn.UseVisualStyleBackColor = false;
            this.deleteToolHistoryBtn.Click += new System.EventHandler(this.deleteToolHistory_Click);
            this.deleteToolHistoryBtn.MouseEnter += new System.EventHandler(this.deleteToolHistoryBtn_MouseEnter);
            this.deleteToolHistoryBtn.MouseLeave += new System.EventHandler(this.deleteToolHistoryBtn_MouseLeave);
            // 
            // showDuplicateEntriesCheckBox
            // 
            this.showDuplicateEntriesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.showDuplicateEntriesCheckBox.AutoSize = true;
            this.showDuplicateEntriesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.showDuplicateEntriesCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showDuplicateEntriesCheckBox.ForeColor = System.Drawing.Color.White;
            this.showDuplicateEntriesCheckBox.Location = new System.Drawing.Point(12, 302);
            this.showDuplicateEntriesCheckBox.Name = "showDuplicateEntriesCheckBox";
            this.showDuplicateEntriesCheckBox.Size = new System.Drawing.Size(136, 17);
            this.showDuplicateEntriesCheckBox.TabIndex = 0;
            this.showDuplicateEntriesCheckBox.Text = "Show Duplicate Entries";
            this.showDuplicateEntriesCheckBox.UseVisualStyleBackColor = false;
            this.showDuplicateEntriesCheckBox.Click += new System.EventHandler(this.showDuplicateEntriesCheckBox_Click);
            // 
            // toolHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(694, 366);
            this.Controls.Add(this.showDuplicateEntriesCheckBox);
            this.Controls.Add(this.deleteToolHistoryBtn);
            this.Controls.Add(this.exportHistoryBtn);
            this.Controls.Add(this.summaryGroupBox);
            this.Controls.Add(this.toolHistoryGrid);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(705, 400);
            this.Name = "toolHistoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "toolHistoryForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.toolHistoryForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.toolHistoryGrid)).EndInit();
            this.summaryGroupBox.ResumeLayout(false);
            this.summaryGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.DataGridView toolHistoryGrid;
        private System.Windows.Forms.GroupBox summaryGroupBox;
        private System.Windows.Forms.Label minimumPressureLbl;
        private System.Windows.Forms.Label minimumTemperatureLbl;
        private System.Windows.Forms.TextBox minimumPressureTextBox;
        private System.Windows.Forms.TextBox maximumPressureTextBox;
        private System.Windows.Forms.Label maximumPressureLbl;
        private System.Windows.Forms.TextBox totalSamplesTextBox;
        private System.Windows.Forms.Label totalSamplesLbl;
        private System.Windows.Forms.TextBox totalRunTimeTextBox;
        private System.Windows.Forms.Label totalRunTimeLbl;
        private System.Windows.Forms.TextBox maximumTemperatureTextBox;
        private System.Windows.Forms.Label maximumTemperatureLbl;
        private System.Windows.Forms.TextBox minimumTemperatureTextBox;
        private System.Windows.Forms.Button exportHistoryBtn;
        private System.Windows.Forms.Button deleteToolHistoryBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn downloadDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minimumPressureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maximumPressureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minimumTemperatureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maximumTemperatureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn durationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalSamplesColumn;
        private System.Windows.Forms.CheckBox showDuplicateEntriesCheckBox;
    }
}
