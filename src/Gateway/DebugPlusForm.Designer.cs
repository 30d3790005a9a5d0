namespace Gateway
{
    partial class debugPlusForm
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
            this.pressureTestValueEdit = new System.Windows.Forms.NumericUpDown();
            this.testBtn = new System.Windows.Forms.Button();
            this.temperatureTestValueEdit = new System.Windows.Forms.NumericUpDown();
            this.pressureLbl = new System.Windows.Forms.Label();
            this.temperatureLbl = new System.Windows.Forms.Label();
            this.diagnosticsTestGrid = new System.Windows.Forms.DataGridView();
            this.measurmentColum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawOutputColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realOutputColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.triggerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pressureTestValueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureTestValueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosticsTestGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pressureTestValueEdit
            // 
            this.pressureTestValueEdit.BackColor = System.Drawing.Color.White;
            this.pressureTestValueEdit.DecimalPlaces = 3;
            this.pressureTestValueEdit.ForeColor = System.Drawing.Color.Maroon;
            this.pressureTestValueEdit.Location = new System.Drawing.Point(15, 25);
            this.pressureTestValueEdit.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.pressureTestValueEdit.Name = "pressureTestValueEdit";
            this.pressureTestValueEdit.Size = new System.Drawing.Size(85, 20);
            this.pressureTestValueEdit.TabIndex = 2;
            this.pressureTestValueEdit.Value = new decimal(new int[] {
            300000,
            0,
            0,
            65536});
            // 
            // testBtn
            // 
            this.testBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.testBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.testBtn.ForeColor = System.Drawing.Color.Black;
            this.testBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.testBtn.Location = new System.Drawing.Point(15, 51);
            this.testBtn.Name = "testBtn";
            this.testBtn.Size = new System.Drawing.Size(85, 27);
            this.testBtn.TabIndex = 24;
            this.testBtn.TabStop = false;
            this.testBtn.Text = "Test";
            this.testBtn.UseVisualStyleBackColor = true;
            this.testBtn.Click += new System.EventHandler(this.testBtn_Click);
            this.testBtn.MouseEnter += new System.EventHandler(this.testBtn_MouseEnter);
            this.testBtn.MouseLeave += new System.EventHandler(this.testBtn_MouseLeave);
            // 
            // temperatureTestValueEdit
            // 
            this.temperatureTestValueEdit.BackColor = System.Drawing.Color.White;
            this.temperatureTestValueEdit.DecimalPlaces = 3;
            this.temperatureTestValueEdit.ForeColor = System.Drawing.Color.Maroon;
            this.temperatureTestValueEdit.Location = new System.Drawing.Point(106, 25);
            this.temperatureTestValueEdit.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.temperatureTestValueEdit.Name = "temperatureTestValueEdit";
            this.temperatureTestValueEdit.Size = new System.Drawing.Size(85, 20);
            this.temperatureTestValueEdit.TabIndex = 123;
            this.temperatureTestValueEdit.Value = new decimal(new int[] {
            300000,
            0,
            0,
            65536});
            // 
            // pressureLbl
            // 
            this.pressureLbl.AutoSize = true;
            this.pressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureLbl.Location = new System.Drawing.Point(12, 9);
            this.pressureLbl.Name = "pressureLbl";
            this.pressureLbl.Size = new System.Drawing.Size(51, 13);
            this.pressureLbl.TabIndex = 125;
            this.pressureLbl.Text = "Pressure:";
            // 
            // temperatureLbl
            // 
            this.temperatureLbl.AutoSize = true;
            this.temperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureLbl.Location = new System.Drawing.Point(103, 9);
            this.temperatureLbl.Name = "temperatureLbl";
            this.temperatureLbl.Size = new System.Drawing.Size(70, 13);
            this.temperatureLbl.TabIndex = 126;
            this.temperatureLbl.Text = "Temperature:";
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
            this.diagnosticsTestGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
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
            this.measurmentColum,
            this.rawOutputColumn,
            this.realOutputColumn,
            this.triggerColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.diagnosticsTestGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.diagnosticsTestGrid.GridColor = System.Drawing.Color.DarkGray;
            this.diagnosticsTestGrid.Location = new System.Drawing.Point(15, 112);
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
            this.diagnosticsTestGrid.Size = new System.Drawing.Size(395, 85);
            this.diagnosticsTestGrid.TabIndex = 127;
            this.diagnosticsTestGrid.TabStop = false;
            // 
            // measurmentColum
            // 
            this.measurmentColum.Frozen = true;
            this.measurmentColum.HeaderText = "Measurment";
            this.measurmentColum.Name = "measurmentColum";
            this.measurmentColum.ReadOnly = true;
            this.measurmentColum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rawOutputColumn
            // 
            this.rawOutputColumn.HeaderText = "Raw Output";
            this.rawOutputColumn.Name = "rawOutputColumn";
            this.rawOutputColumn.ReadOnly = true;
            this.rawOutputColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rawOutputColumn.Width = 90;
            // 
            // realOutputColumn
            // 
            this.realOutputColumn.HeaderText = "Real Output";
            this.realOutputColumn.Name = "realOutputColumn";
            this.realOutputColumn.ReadOnly = true;
            this.realOutputColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.realOutputColumn.Width = 90;
            // 
            // triggerColumn
            // 
            this.triggerColumn.HeaderText = "Triggered";
            this.triggerColumn.Name = "triggerColumn";
            this.triggerColumn.ReadOnly = true;
            this.triggerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.triggerColumn.Width = 90;
            // 
            // summaryLbl
            // 
            this.summaryLbl.AutoSize = true;
            this.summaryLbl.BackColor = System.Drawing.Color.Transparent;
            this.summaryLbl.Location = new System.Drawing.Point(12, 90);
            this.summaryLbl.Name = "summaryLbl";
            this.summaryLbl.Size = new System.Drawing.Size(53, 13);
            this.summaryLbl.TabIndex = 128;
            this.summaryLbl.Text = "Summary:";
            // 
            // debugPlusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(424, 211);
            this.Controls.Add(this.summaryLbl);
            this.Controls.Add(this.diagnosticsTestGrid);
            this.Controls.Add(this.temperatureLbl);
            this.Controls.Add(this.pressureLbl);
            this.Controls.Add(this.temperatureTestValueEdit);
            this.Controls.Add(this.testBtn);
            this.Controls.Add(this.pressureTestValueEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(440, 245);
            this.Name = "debugPlusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "debugPlusForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.debugPlusForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pressureTestValueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureTestValueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosticsTestGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
       
        private System.Windows.Forms.NumericUpDown pressureTestValueEdit;
        private System.Windows.Forms.Button testBtn;
        private System.Windows.Forms.NumericUpDown temperatureTestValueEdit;
        private System.Windows.Forms.Label pressureLbl;
        private System.Windows.Forms.Label temperatureLbl;
        public System.Windows.Forms.DataGridView diagnosticsTestGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn measurmentColum;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawOutputColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn realOutputColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn triggerColumn;
        private System.Windows.Forms.Label summaryLbl;

    }
}
