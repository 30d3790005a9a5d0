using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.ComponentModel;
using System.Drawing;

namespace Gateway
{
    public class aboutForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main form this dialog reads theme values, the version state and the close callback from;
        /// it is set once in the constructor.
        /// </summary>
        mainForm mainFormInstance;

        private System.Windows.Forms.Label softwareNameLbl;
        private System.Windows.Forms.Label versionLbl;
        private System.Windows.Forms.Label copywriteLbl;
        private System.Windows.Forms.PictureBox companyLogoPictureBox;
        private System.Windows.Forms.Button okBtn;
        public System.Windows.Forms.RichTextBox contactTextbox;
        private System.Windows.Forms.Label contactInfoLbl;
        private System.Windows.Forms.PictureBox softwareLogoPictureBox;
        private System.ComponentModel.IContainer components = null;

        public aboutForm(mainForm mainFormInstance)
        {
            // Must run first, because every later step sets properties on controls that this call
            // creates.
            this.InitializeComponent();
            
            this.mainFormInstance = mainFormInstance;
            this.Owner = mainFormInstance;

            this.applyLanguageText();
            // The restored Left/Top take effect because the designer sets StartPosition to Manual.
            this.getSettings();
            this.initialize();
        }

        // apply language text to all GUI objects on the form
        public void applyLanguageText()
        {
            this.Text = languageResource.str_About + " " + generalResource.application_title;
            this.okBtn.Text = languageResource.str_OK;
            
            this.contactInfoLbl.Text = languageResource.str_ContactInformation + ":";
        }

        // apply theme to the form GUI objects
        public void applyTheme()
        {
            // Theme values are read from the main form on each call, so calling this again
            // re-applies a changed theme.
            BackgroundImage = mainFormInstance.DebugFormBackground;
            copywriteLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            softwareNameLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            versionLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            contactInfoLbl.ForeColor = mainFormInstance.DebugLabelTextColor;

            okBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            okBtn.ForeColor = mainFormInstance.DebugButtonTextColor;

            contactTextbox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
        }

        // apply font to the form GUI objects
        public void applyFont()
        {
            
        }

        public void initialize()
        {
            this.applyTheme();
            this.applyFont();

            this.softwareNameLbl.Text = generalResource.application_title;

            // A super user gets the plain version plus the suffix. Otherwise the unlock code is
            // appended only when it is nonzero. For example, a code of "1A" converts to 26 and
            // gives "<version>-0X1A", while "0" or "00" converts to 0 and leaves only the version.
            if (mainFormInstance.SuperUser)
            {
                versionLbl.Text = generalResource.version_number + " " + generalResource.str_Plus;
            }
            else
            {
                string unlockFeaturesCodeHex = mainFormInstance.generateUnlockedFeaturesCode();
                if (mainFormInstance.myTypeConversion.hexToInt(unlockFeaturesCodeHex) == 0)
                {
                    versionLbl.Text = generalResource.version_number;
                }
                else
                {
                    versionLbl.Text = generalResource.version_number + "-0X" + unlockFeaturesCodeHex;
                }
            }
            
            this.copywriteLbl.Text = (char)169 + " " + DateTime.Now.Year + " " + generalResource.companyName + ".";
            // Clearing drops the designer's placeholder text. Each AppendText call then adds one
            // line ending in '\n'.
            this.contactTextbox.Clear();
            this.contactTextbox.AppendText(generalResource.companyName + '\n');
            this.contactTextbox.AppendText("#100 123 Sample Street" + '\n');
            this.contactTextbox.AppendText("Sampletown, Province" + '\n');
            this.contactTextbox.AppendText("Country, A1A 1A1" + '\n');
            this.contactTextbox.AppendText(" " + '\n');
            this.contactTextbox.AppendText(languageResource.str_Telephone + ": 1 555.010-0100" + '\n');
            this.contactTextbox.AppendText(languageResource.str_Fax + ": 1 555.010-0101" + '\n');
            this.contactTextbox.AppendText(languageResource.str_Email + ": info@company.example" + '\n');
        }

        public void getSettings()
        {
            // Discards a saved position that would put the dialog off screen and falls back to
            // 0,0. A negative Left is still accepted while the right edge stays visible: with a
            // width of 340, Left -300 is kept, but Left -400 gives -60 < 0 and is reset.
            if (Properties.Settings.Default.settings_aboutFormLeft + this.Width < 0 ||
                Properties.Settings.Default.settings_aboutFormTop < 0 ||
                (Properties.Settings.Default.settings_aboutFormLeft >= SystemInformation.VirtualScreen.Width) ||
                Properties.Settings.Default.settings_aboutFormTop >= SystemInformation.VirtualScreen.Height)
            {
                Left = 0;
                Top = 0;
            }
            else
            {
                Left = Properties.Settings.Default.settings_aboutFormLeft;
                Top = Properties.Settings.Default.settings_aboutFormTop;
            }
        }

        private void saveSettings()
        {
            try
            {
                // Applies the same bounds test as getSettings before storing, so an off-screen
                // position is saved as 0,0 instead.
                if (this.Left + this.Width < 0 ||
                    this.Top < 0 ||
                    (this.Left >= SystemInformation.VirtualScreen.Width) ||
                    this.Top >= SystemInformation.VirtualScreen.Height)
                {
                    Properties.Settings.Default.settings_aboutFormLeft = 0;
                    Properties.Settings.Default.settings_aboutFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_aboutFormLeft = this.Left;
                    Properties.Settings.Default.settings_aboutFormTop = this.Top;
                }

                // Writes the user settings. Any exception from the save is caught and ignored, so
                // closing still continues.
                Properties.Settings.Default.Save();
            }
            catch
            {

            }
        }

        // closes the form
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every close path, including the OK button, Esc (okBtn is also the CancelButton)
        /// and the title-bar close. The position is saved before the main form is notified.
        /// </summary>
        private void AboutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeAboutForm();
        }

        // button mouse-over effect
        private void okBtn_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image comes from the main form's theme. MouseLeave restores the normal image.
            this.okBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        // button mouse-over effect
        private void okBtn_MouseLeave(object sender, System.EventArgs e)
        {
            this.okBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit dispose, not during
            // finalization.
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
            this.softwareNameLbl = new System.Windows.Forms.Label();
            this.versionLbl = new System.Windows.Forms.Label();
            this.copywriteLbl = new System.Windows.Forms.Label();
            this.companyLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.contactTextbox = new System.Windows.Forms.RichTextBox();
            this.contactInfoLbl = new System.Windows.Forms.Label();
            this.softwareLogoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.softwareLogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // softwareNameLbl
            // 
            this.softwareNameLbl.AutoSize = true;
            this.softwareNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.softwareNameLbl.Location = new System.Drawing.Point(97, 130);
            this.softwareNameLbl.Name = "softwareNameLbl";
            this.softwareNameLbl.Size = new System.Drawing.Size(80, 13);
            this.softwareNameLbl.TabIndex = 0;
            this.softwareNameLbl.Text = "Software Name";
            // 
            // versionLbl
            // 
            this.versionLbl.AutoSize = true;
            this.versionLbl.BackColor = System.Drawing.Color.Transparent;
            this.versionLbl.Location = new System.Drawing.Point(97, 145);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new System.Drawing.Size(42, 13);
            this.versionLbl.TabIndex = 1;
            this.versionLbl.Text = "Version";
            // 
            // copywriteLbl
            // 
            this.copywriteLbl.AutoSize = true;
            this.copywriteLbl.BackColor = System.Drawing.Color.Transparent;
            this.copywriteLbl.Location = new System.Drawing.Point(97, 160);
            this.copywriteLbl.Name = "copywriteLbl";
            this.copywriteLbl.Size = new System.Drawing.Size(53, 13);
            this.copywriteLbl.TabIndex = 2;
            this.copywriteLbl.Text = "Copywrite";
            // 
            // companyLogoPictureBox
            // 
            this.companyLogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.companyLogoPictureBox.BackgroundImage = generalResource.CompanyLogo;
            this.companyLogoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.companyLogoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.companyLogoPictureBox.Name = "companyLogoPictureBox";
            this.companyLogoPictureBox.Size = new System.Drawing.Size(310, 112);
            this.companyLogoPictureBox.TabIndex = 3;
            this.companyLogoPictureBox.TabStop = false;
            // 
            // okBtn
            // 
            this.okBtn.BackColor = System.Drawing.Color.Transparent;
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okBtn.FlatAppearance.BorderSize = 0;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.okBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.okBtn.ForeColor = System.Drawing.Color.Black;
            this.okBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.okBtn.Location = new System.Drawing.Point(232, 335);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(90, 27);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "Ok";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.okBtn.MouseEnter += new System.EventHandler(this.okBtn_MouseEnter);
            this.okBtn.MouseLeave += new System.EventHandler(this.okBtn_MouseLeave);
            // 
            // contactTextbox
            // 
            this.contactTextbox.BackColor = System.Drawing.Color.White;
            this.contactTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contactTextbox.ForeColor = System.Drawing.Color.Maroon;
            this.contactTextbox.Location = new System.Drawing.Point(100, 204);
            this.contactTextbox.Name = "contactTextbox";
            this.contactTextbox.ReadOnly = true;
            this.contactTextbox.Size = new System.Drawing.Size(222, 125);
            this.contactTextbox.TabIndex = 1;
            this.contactTextbox.Text = "Comments";
            // 
            // contactInfoLbl
            // 
            this.contactInfoLbl.AutoSize = true;
            this.contactInfoLbl.BackColor = System.Drawing.Color.Transparent;
            this.contactInfoLbl.Location = new System.Drawing.Point(97, 185);
            this.contactInfoLbl.Name = "contactInfoLbl";
            this.contactInfoLbl.Size = new System.Drawing.Size(102, 13);
            this.contactInfoLbl.TabIndex = 18;
            this.contactInfoLbl.Text = "Contact Information:";
            // 
            // softwareLogoPictureBox
            // 
            this.softwareLogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.softwareLogoPictureBox.BackgroundImage = generalResource.gateway_logo;
            this.softwareLogoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.softwareLogoPictureBox.Location = new System.Drawing.Point(12, 130);
            this.softwareLogoPictureBox.Name = "softwareLogoPictureBox";
            this.softwareLogoPictureBox.Size = new System.Drawing.Size(72, 72);
            this.softwareLogoPictureBox.TabIndex = 19;
            this.softwareLogoPictureBox.TabStop = false;
            // 
            // aboutForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(334, 372);
            this.Controls.Add(this.softwareLogoPictureBox);
            this.Controls.Add(this.contactInfoLbl);
            this.Controls.Add(this.contactTextbox);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.companyLogoPictureBox);
            this.Controls.Add(this.copywriteLbl);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.softwareNameLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "aboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AboutForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AboutForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.companyLogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.softwareLogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
