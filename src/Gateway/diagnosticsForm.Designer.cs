namespace Gateway
{
    partial class diagnosticsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.startBtn = new System.Windows.Forms.Button();
            this.diagnosticsTestGrid = new System.Windows.Forms.DataGridView();
            this.testDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testProgressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testResultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conditionsGrid = new System.Windows.Forms.DataGridView();
            this.conditionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conditionStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diagnosticsTabControl = new System.Windows.Forms.TabControl();
            this.conditionsTabPage = new System.Windows.Forms.TabPage();
            this.testsTabPage = new System.Windows.Forms.TabPage();
            this.exportDiagnosticBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosticsTestGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionsGrid)).BeginInit();
            this.diagnosticsTabControl.SuspendLayout();
            this.conditionsTabPage.SuspendLayout();
            this.testsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // startBtn
            // 
            this.startBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startBtn.BackColor = System.Drawing.Color.Transparent;
            this.startBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.startBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.startBtn.ForeColor = System.Drawing.Color.Black;
            this.startBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.startBtn.Location = new System.Drawing.Point(10, 260);
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(100, 27);
            this.startBtn.TabIndex = 1;
            this.startBtn.Text = "Start";
            this.startBtn.UseVisualStyleBackColor = false;
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            this.startBtn.MouseEnter += new System.EventHandler(this.startBtn_MouseEnter);
            this.startBtn.MouseLeave += new System.EventHandler(this.startBtn_MouseLeave);
            // 
            // diagnosticsTestGrid
            // 
            this.diagnosticsTestGrid.AllowUserToAddRows = false;
            this.diagnosticsTestGrid.AllowUserToDeleteRows = false;
            this.diagnosticsTestGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.diagnosticsTestGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.diagnosticsTestGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diagnosticsTestGrid.BackgroundColor = System.Drawing.Color.Black;
            this.diagnosticsTestGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(171)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.diagnosticsTestGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.diagnosticsTestGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.diagnosticsTestGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.testDescriptionColumn,
            this.testProgressColumn,
            this.testResultColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.diagnosticsTestGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.diagnosticsTestGrid.GridColor = System.Drawing.Color.DarkGray;
            this.diagnosticsTestGrid.Location = new System.Drawing.Point(10, 19);
            this.diagnosticsTestGrid.Margin = new System.Windows.Forms.Padding(0);
            this.diagnosticsTestGrid.MultiSelect = false;
            this.diagnosticsTestGrid.Name = "diagnosticsTestGrid";
            this.diagnosticsTestGrid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.diagnosticsTestGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.diagnosticsTestGrid.RowHeadersVisible = false;
            this.diagnosticsTestGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Yellow;
            this.diagnosticsTestGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.diagnosticsTestGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.diagnosticsTestGrid.ShowCellErrors = false;
            this.diagnosticsTestGrid.ShowCellToolTips = false;
            this.diagnosticsTestGrid.ShowEditingIcon = false;
            this.diagnosticsTestGrid.ShowRowErrors = false;
            this.diagnosticsTestGrid.Size = new System.Drawing.Size(480, 225);
            this.diagnosticsTestGrid.TabIndex = 52;
            this.diagnosticsTestGrid.TabStop = false;
            // 
            // testDescriptionColumn
            // 
            this.testDescriptionColumn.HeaderText = "Test Description";
            this.testDescriptionColumn.Name = "testDescriptionColumn";
            this.testDescriptionColumn.ReadOnly = true;
            this.testDescriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.testDescriptionColumn.Width = 265;
            // 
            // testProgressColumn
            // 
            this.testProgressColumn.HeaderText = "Progress";
            this.testProgressColumn.Name = "testProgressColumn";
            this.testProgressColumn.ReadOnly = true;
            this.testProgressColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.testProgressColumn.Width = 95;
            // 
            // testResultColumn
            // 
            this.testResultColumn.HeaderText = "Result";
            this.testResultColumn.Name = "testResultColumn";
            this.testResultColumn.ReadOnly = true;
            this.testResultColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.testResultColumn.Width = 95;
            // 
            // conditionsGrid
            // 
            this.conditionsGrid.AllowUserToAddRows = false;
            this.conditionsGrid.AllowUserToDeleteRows = false;
            this.conditionsGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.conditionsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.conditionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionsGrid.BackgroundColor = System.Drawing.Color.Black;
            this.conditionsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(171)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.conditionsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.conditionsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.conditionsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.conditionColumn,
            this.conditionStatusColumn});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.conditionsGrid.DefaultCellStyle = dataGridViewCellStyle8;
            this.conditionsGrid.GridColor = System.Drawing.Color.DarkGray;
            this.conditionsGrid.Location = new System.Drawing.Point(10, 19);
            this.conditionsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.conditionsGrid.MultiSelect = false;
            this.conditionsGrid.Name = "conditionsGrid";
            this.conditionsGrid.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.conditionsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.conditionsGrid.RowHeadersVisible = false;
            this.conditionsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Yellow;
            this.conditionsGrid.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.conditionsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.conditionsGrid.ShowCellErrors = false;
            this.conditionsGrid.ShowCellToolTips = false;
            this.conditionsGrid.ShowEditingIcon = false;
            this.conditionsGrid.ShowRowErrors = false;
            this.conditionsGrid.Size = new System.Drawing.Size(480, 420);
            this.conditionsGrid.TabIndex = 53;
            this.conditionsGrid.TabStop = false;
            // 
            // conditionColumn
            // 
            this.conditionColumn.HeaderText = "Condition";
            this.conditionColumn.Name = "conditionColumn";
            this.conditionColumn.ReadOnly = true;
            this.conditionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.conditionColumn.Width = 285;
            // 
            // conditionStatusColumn
            // 
            this.conditionStatusColumn.HeaderText = "Status";
            this.conditionStatusColumn.Name = "conditionStatusColumn";
            this.conditionStatusColumn.ReadOnly = true;
            this.conditionStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.conditionStatusColumn.Width = 170;
            // 
            // diagnosticsTabControl
            // 
            this.diagnosticsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diagnosticsTabControl.Controls.Add(this.conditionsTabPage);
            this.diagnosticsTabControl.Controls.Add(this.testsTabPage);
            this.diagnosticsTabControl.Location = new System.Drawing.Point(12, 12);
            this.diagnosticsTabControl.Name = "diagnosticsTabControl";
            this.diagnosticsTabControl.SelectedIndex = 0;
            this.diagnosticsTabControl.Size = new System.Drawing.Size(510, 480);
            this.diagnosticsTabControl.TabIndex = 0;
            // 
            // conditionsTabPage
            // 
            this.conditionsTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.conditionsTabPage.Controls.Add(this.conditionsGrid);
            this.conditionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.conditionsTabPage.Name = "conditionsTabPage";
            this.conditionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.conditionsTabPage.Size = new System.Drawing.Size(502, 454);
            this.conditionsTabPage.TabIndex = 0;
            this.conditionsTabPage.Text = "Conditions";
            this.conditionsTabPage.UseVisualStyleBackColor = true;
            // 
            // testsTabPage
            // 
            this.testsTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.testsTabPage.Controls.Add(this.diagnosticsTestGrid);
            this.testsTabPage.Controls.Add(this.startBtn);
            this.testsTabPage.Location = new System.Drawing.Point(4, 22);
            this.testsTabPage.Name = "testsTabPage";
            this.testsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.testsTabPage.Size = new System.Drawing.Size(502, 454);
            this.testsTabPage.TabIndex = 1;
            this.testsTabPage.Text = "Tests";
            this.testsTabPage.UseVisualStyleBackColor = true;
            // 
            // exportDiagnosticBtn
            // 
            this.exportDiagnosticBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exportDiagnosticBtn.BackColor = System.Drawing.Color.Transparent;
            this.exportDiagnosticBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exportDiagnosticBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportDiagnosticBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.exportDiagnosticBtn.ForeColor = System.Drawing.Color.Black;
            this.exportDiagnosticBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportDiagnosticBtn.Location = new System.Drawing.Point(12, 498);
            this.exportDiagnosticBtn.Name = "exportDiagnosticBtn";
            this.exportDiagnosticBtn.Size = new System.Drawing.Size(100, 27);
            this.exportDiagnosticBtn.TabIndex = 1;
            this.exportDiagnosticBtn.Text = "Export";
            this.exportDiagnosticBtn.UseVisualStyleBackColor = false;
            this.exportDiagnosticBtn.Click += new System.EventHandler(this.exportDiagnosticBtn_Click);
            this.exportDiagnosticBtn.MouseEnter += new System.EventHandler(this.exportDiagnosticBtn_MouseEnter);
            this.exportDiagnosticBtn.MouseLeave += new System.EventHandler(this.exportDiagnosticBtn_MouseLeave);
            // 
            // diagnosticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(534, 536);
            this.Controls.Add(this.exportDiagnosticBtn);
            this.Controls.Add(this.diagnosticsTabControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 570);
            this.Name = "diagnosticsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "diagnosticsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.diagnosticsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.diagnosticsTestGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionsGrid)).EndInit();
            this.diagnosticsTabControl.ResumeLayout(false);
            this.conditionsTabPage.ResumeLayout(false);
            this.testsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button startBtn;
        public System.Windows.Forms.DataGridView diagnosticsTestGrid;
        public System.Windows.Forms.DataGridView conditionsGrid;
        private System.Windows.Forms.TabControl diagnosticsTabControl;
        private System.Windows.Forms.TabPage conditionsTabPage;
        private System.Windows.Forms.TabPage testsTabPage;
        private System.Windows.Forms.Button exportDiagnosticBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testDescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testProgressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testResultColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn conditionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn conditionStatusColumn;
    }
}
