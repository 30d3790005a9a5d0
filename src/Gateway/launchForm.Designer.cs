namespace Gateway
{
    partial class launchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(launchForm));
            this.okBtn = new System.Windows.Forms.Button();
            this.fullModePictureBox = new System.Windows.Forms.PictureBox();
            this.simpleModePictureBox = new System.Windows.Forms.PictureBox();
            this.fullModeRadioButton = new System.Windows.Forms.RadioButton();
            this.simpleModeRadioButton = new System.Windows.Forms.RadioButton();
            this.selectViewTextBox = new System.Windows.Forms.TextBox();
            this.fullModeRichTextBox = new System.Windows.Forms.RichTextBox();
            this.simpleModeRichTextBox = new System.Windows.Forms.RichTextBox();
            this.fullModeSelectedPictureBox = new System.Windows.Forms.PictureBox();
            this.simpleModeSelectedPictureBox = new System.Windows.Forms.PictureBox();
            this.viewSelectComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.fullModePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleModePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fullModeSelectedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleModeSelectedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.Location = new System.Drawing.Point(437, 453);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(100, 27);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // fullModePictureBox
            // 
            this.fullModePictureBox.BackgroundImage = generalResource.ScreenCap_FullMode;
            this.fullModePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fullModePictureBox.Location = new System.Drawing.Point(337, 272);
            this.fullModePictureBox.Name = "fullModePictureBox";
            this.fullModePictureBox.Size = new System.Drawing.Size(200, 150);
            this.fullModePictureBox.TabIndex = 1;
            this.fullModePictureBox.TabStop = false;
            this.fullModePictureBox.Click += new System.EventHandler(this.fullModePictureBox_Click);
            // 
            // simpleModePictureBox
            // 
            this.simpleModePictureBox.BackgroundImage = generalResource.ScreenCap_SimpleMode;
            this.simpleModePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.simpleModePictureBox.Location = new System.Drawing.Point(337, 82);
            this.simpleModePictureBox.Name = "simpleModePictureBox";
            this.simpleModePictureBox.Size = new System.Drawing.Size(200, 150);
            this.simpleModePictureBox.TabIndex = 2;
            this.simpleModePictureBox.TabStop = false;
            this.simpleModePictureBox.Click += new System.EventHandler(this.simpleModePictureBox_Click);
            // 
            // fullModeRadioButton
            // 
            this.fullModeRadioButton.AutoSize = true;
            this.fullModeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fullModeRadioButton.Location = new System.Drawing.Point(12, 238);
            this.fullModeRadioButton.Name = "fullModeRadioButton";
            this.fullModeRadioButton.Size = new System.Drawing.Size(59, 28);
            this.fullModeRadioButton.TabIndex = 3;
            this.fullModeRadioButton.TabStop = true;
            this.fullModeRadioButton.Text = "Full";
            this.fullModeRadioButton.UseVisualStyleBackColor = true;
            this.fullModeRadioButton.CheckedChanged += new System.EventHandler(this.fullModeRadioButton_CheckedChanged);
            // 
            // simpleModeRadioButton
            // 
            this.simpleModeRadioButton.AutoSize = true;
            this.simpleModeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleModeRadioButton.Location = new System.Drawing.Point(12, 48);
            this.simpleModeRadioButton.Name = "simpleModeRadioButton";
            this.simpleModeRadioButton.Size = new System.Drawing.Size(86, 28);
            this.simpleModeRadioButton.TabIndex = 4;
            this.simpleModeRadioButton.TabStop = true;
            this.simpleModeRadioButton.Text = "Simple";
            this.simpleModeRadioButton.UseVisualStyleBackColor = true;
            this.simpleModeRadioButton.CheckedChanged += new System.EventHandler(this.simpleModeRadioButton_CheckedChanged);
            // 
            // selectViewTextBox
            // 
            this.selectViewTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.selectViewTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.selectViewTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.selectViewTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectViewTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.selectViewTextBox.Location = new System.Drawing.Point(12, 5);
            this.selectViewTextBox.Name = "selectViewTextBox";
            this.selectViewTextBox.ReadOnly = true;
            this.selectViewTextBox.Size = new System.Drawing.Size(525, 37);
            this.selectViewTextBox.TabIndex = 5;
            this.selectViewTextBox.TabStop = false;
            this.selectViewTextBox.Text = "Select View";
            this.selectViewTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fullModeRichTextBox
            // 
            this.fullModeRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fullModeRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fullModeRichTextBox.Location = new System.Drawing.Point(12, 272);
            this.fullModeRichTextBox.Name = "fullModeRichTextBox";
            this.fullModeRichTextBox.ReadOnly = true;
            this.fullModeRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.fullModeRichTextBox.Size = new System.Drawing.Size(316, 150);
            this.fullModeRichTextBox.TabIndex = 6;
            this.fullModeRichTextBox.Text = "Full Mode Description";
            this.fullModeRichTextBox.Click += new System.EventHandler(this.fullModeRichTextBox_Click);
            // 
            // simpleModeRichTextBox
            // 
            this.simpleModeRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.simpleModeRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleModeRichTextBox.Location = new System.Drawing.Point(12, 82);
            this.simpleModeRichTextBox.Name = "simpleModeRichTextBox";
            this.simpleModeRichTextBox.ReadOnly = true;
            this.simpleModeRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.simpleModeRichTextBox.Size = new System.Drawing.Size(316, 150);
            this.simpleModeRichTextBox.TabIndex = 7;
            this.simpleModeRichTextBox.Text = "Simple Mode Description";
            this.simpleModeRichTextBox.Click += new System.EventHandler(this.simpleModeRichTextBox_Click);
            // 
            // fullModeSelectedPictureBox
            // 
            this.fullModeSelectedPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.fullModeSelectedPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.fullModeSelectedPictureBox.Image = generalResource.checkmark;
            this.fullModeSelectedPictureBox.Location = new System.Drawing.Point(416, 326);
            this.fullModeSelectedPictureBox.Name = "fullModeSelectedPictureBox";
            this.fullModeSelectedPictureBox.Size = new System.Drawing.Size(38, 38);
            this.fullModeSelectedPictureBox.TabIndex = 8;
            this.fullModeSelectedPictureBox.TabStop = false;
            // 
            // simpleModeSelectedPictureBox
            // 
            this.simpleModeSelectedPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.simpleModeSelectedPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.simpleModeSelectedPictureBox.Image = generalResource.checkmark;
            this.simpleModeSelectedPictureBox.Location = new System.Drawing.Point(416, 135);
            this.simpleModeSelectedPictureBox.Name = "simpleModeSelectedPictureBox";
            this.simpleModeSelectedPictureBox.Size = new System.Drawing.Size(38, 38);
            this.simpleModeSelectedPictureBox.TabIndex = 9;
            this.simpleModeSelectedPictureBox.TabStop = false;
            // 
            // viewSelectComboBox
            // 
            this.viewSelectComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.viewSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewSelectComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewSelectComboBox.FormattingEnabled = true;
            this.viewSelectComboBox.Location = new System.Drawing.Point(12, 456);
            this.viewSelectComboBox.Name = "viewSelectComboBox";
            this.viewSelectComboBox.Size = new System.Drawing.Size(419, 24);
            this.viewSelectComboBox.TabIndex = 10;
            // 
            // launchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(549, 492);
            this.Controls.Add(this.viewSelectComboBox);
            this.Controls.Add(this.simpleModeSelectedPictureBox);
            this.Controls.Add(this.fullModeSelectedPictureBox);
            this.Controls.Add(this.simpleModeRichTextBox);
            this.Controls.Add(this.fullModeRichTextBox);
            this.Controls.Add(this.selectViewTextBox);
            this.Controls.Add(this.simpleModeRadioButton);
            this.Controls.Add(this.fullModeRadioButton);
            this.Controls.Add(this.simpleModePictureBox);
            this.Controls.Add(this.fullModePictureBox);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "launchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "launchForm";
            this.Load += new System.EventHandler(this.launchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fullModePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleModePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fullModeSelectedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleModeSelectedPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.PictureBox fullModePictureBox;
        private System.Windows.Forms.PictureBox simpleModePictureBox;
        private System.Windows.Forms.RadioButton fullModeRadioButton;
        private System.Windows.Forms.RadioButton simpleModeRadioButton;
        private System.Windows.Forms.TextBox selectViewTextBox;
        private System.Windows.Forms.RichTextBox fullModeRichTextBox;
        private System.Windows.Forms.RichTextBox simpleModeRichTextBox;
        private System.Windows.Forms.PictureBox fullModeSelectedPictureBox;
        private System.Windows.Forms.PictureBox simpleModeSelectedPictureBox;
        private System.Windows.Forms.ComboBox viewSelectComboBox;
    }
}
