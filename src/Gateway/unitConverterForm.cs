/*
 * Implements a tool window that converts one value between units of pressure, temperature, length
 * and time, and lists the result in every unit of the chosen group. Picking a group in the left
 * list refills the middle list with that group's units. Clicking a unit, or changing the numeric
 * box, then rewrites the right-hand text box. Each group converts through one base unit (psi,
 * Celsius, kilometers, hours) using a shared unitConversion object. Screen position is restored
 * from application settings at construction and saved on close. The order in which list items are
 * added must match the case numbers in every switch below.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace Gateway
{
    /// <summary>
    /// Tool window owned by mainForm. Its only state is the control selections plus the two
    /// references held below. Each event reads the current selections again instead of caching
    /// them.
    /// </summary>
    public class unitConverterForm : Form
    {
        /// <summary>
        /// Container for non-control components. Nothing in this class assigns it, so Dispose only
        /// releases it if it was filled elsewhere.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Group list. Its SelectedIndex follows the Add order in applyLanguageText (0 pressure, 1
        /// temperature, 2 length, 3 time), and every dispatch switch in the event handlers reads
        /// that index.
        /// </summary>
        private ListBox catagorylistBox;
        private Label valueLbl;
        private Label measurmentLbl;
        private Label unitsLbl;
        /// <summary>
        /// Unit list, refilled whenever a group is chosen. Its SelectedIndex names the input unit
        /// inside each convert method, so its item order must match that method's cases.
        /// </summary>
        private ListBox unitslistBox;
        /// <summary>
        /// Input value, shown with three decimals. Each convert method reads it as decimal and
        /// turns it into double before any conversion call.
        /// </summary>
        private NumericUpDown valueEdit;
        /// <summary>
        /// Output area. Each conversion clears it, then appends one line per unit of the group,
        /// always in the same fixed order.
        /// </summary>
        private RichTextBox conversionRichTextBox;
        private Label conversionLbl;
        /// <summary>
        /// Owning window. It supplies the theme colours, background image and fonts, and its
        /// closeUnitConverterForm is called when this form closes.
        /// </summary>
        private mainForm mainFormInstance;
        /// <summary>
        /// Conversion helper created once in the constructor and shared by all four convert
        /// methods.
        /// </summary>
        private unitConversion myUnitConversion;

        /// <summary>
        /// Standard Form disposal. components is released only on an explicit Dispose (disposing
        /// true), not from a finalizer. base.Dispose then disposes the child controls held in
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires the eight controls; it must run first because every other
        /// method dereferences these fields. StartPosition is Manual, so the Left and Top set later
        /// by getSettings take effect. Width is fixed here through ClientSize, and getSettings
        /// needs it. The BeginInit/EndInit pair around the value box groups its range and decimal
        /// settings into one initialisation.
        /// </summary>
        private void InitializeComponent()
        {
            this.catagorylistBox = new System.Windows.Forms.ListBox();
            this.valueLbl = new System.Windows.Forms.Label();
            this.measurmentLbl = new System.Windows.Forms.Label();
            this.unitsLbl = new System.Windows.Forms.Label();
            this.unitslistBox = new System.Windows.Forms.ListBox();
            this.valueEdit = new System.Windows.Forms.NumericUpDown();
            this.conversionRichTextBox = new System.Windows.Forms.RichTextBox();
            this.conversionLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.valueEdit)).BeginInit();
            this.SuspendLayout();
            //
            // catagorylistBox
            //
            this.catagorylistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.catagorylistBox.BackColor = System.Drawing.Color.White;
            this.catagorylistBox.ForeColor = System.Drawing.Color.Black;
            this.catagorylistBox.FormattingEnabled = true;
            this.catagorylistBox.Location = new System.Drawing.Point(12, 25);
            this.catagorylistBox.Name = "catagorylistBox";
            this.catagorylistBox.Size = new System.Drawing.Size(120, 160);
            this.catagorylistBox.TabIndex = 0;
            this.catagorylistBox.Click += new System.EventHandler(this.catagorylistBox_Click);
            this.catagorylistBox.SelectedIndexChanged += new System.EventHandler(this.catagorylistBox_SelectedIndexChanged);
            //
            // valueLbl
            //
            this.valueLbl.AutoSize = true;
            this.valueLbl.BackColor = System.Drawing.Color.Transparent;
            this.valueLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                         ((byte)(0)));
            this.valueLbl.Location = new System.Drawing.Point(135, 149);
            this.valueLbl.Name = "valueLbl";
            this.valueLbl.Size = new System.Drawing.Size(34, 13);
            this.valueLbl.TabIndex = 9;
            this.valueLbl.Text = "Value";
            //
            // measurmentLbl
            //
            this.measurmentLbl.AutoSize = true;
            this.measurmentLbl.BackColor = System.Drawing.Color.Transparent;
            this.measurmentLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                              ((byte)(0)));
            this.measurmentLbl.Location = new System.Drawing.Point(12, 9);
            this.measurmentLbl.Name = "measurmentLbl";
            this.measurmentLbl.Size = new System.Drawing.Size(71, 13);
            this.measurmentLbl.TabIndex = 10;
            this.measurmentLbl.Text = "Measruement";
            //
            // unitsLbl
            //
            this.unitsLbl.AutoSize = true;
            this.unitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.unitsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                         ((byte)(0)));
            this.unitsLbl.Location = new System.Drawing.Point(135, 9);
            this.unitsLbl.Name = "unitsLbl";
            this.unitsLbl.Size = new System.Drawing.Size(31, 13);
            this.unitsLbl.TabIndex = 11;
            this.unitsLbl.Text = "Units";
            //
            // unitslistBox
            //
            this.unitslistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.unitslistBox.BackColor = System.Drawing.Color.White;
            this.unitslistBox.ForeColor = System.Drawing.Color.Black;
            this.unitslistBox.FormattingEnabled = true;
            this.unitslistBox.Location = new System.Drawing.Point(138, 25);
            this.unitslistBox.Name = "unitslistBox";
            this.unitslistBox.Size = new System.Drawing.Size(120, 121);
            this.unitslistBox.TabIndex = 1;
            this.unitslistBox.Click += new System.EventHandler(this.unitslistBox_Click);
            //
            // valueEdit
            //
            this.valueEdit.DecimalPlaces = 3;
            this.valueEdit.Location = new System.Drawing.Point(138, 165);
            this.valueEdit.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.valueEdit.Minimum = new decimal(new int[] {
            1410065407,
            2,
            0,
            -2147483648});
            this.valueEdit.Name = "valueEdit";
            this.valueEdit.Size = new System.Drawing.Size(120, 20);
            this.valueEdit.TabIndex = 2;
            this.valueEdit.ValueChanged += new System.EventHandler(this.valueEdit_ValueChanged);
            //
            // conversionRichTextBox
            //
            this.conversionRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.conversionRichTextBox.BackColor = System.Drawing.Color.White;
            this.conversionRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.conversionRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                                     System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                                                     ((byte)(0)));
            this.conversionRichTextBox.ForeColor = System.Drawing.Color.Black;
            this.conversionRichTextBox.Location = new System.Drawing.Point(267, 25);
            this.conversionRichTextBox.Name = "conversionRichTextBox";
            this.conversionRichTextBox.Size = new System.Drawing.Size(165, 160);
            this.conversionRichTextBox.TabIndex = 3;
            this.conversionRichTextBox.Text = "";
            //
            // conversionLbl
            //
            this.conversionLbl.AutoSize = true;
            this.conversionLbl.BackColor = System.Drawing.Color.Transparent;
            this.conversionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                              ((byte)(0)));
            this.conversionLbl.Location = new System.Drawing.Point(264, 9);
            this.conversionLbl.Name = "conversionLbl";
            this.conversionLbl.Size = new System.Drawing.Size(60, 13);
            this.conversionLbl.TabIndex = 15;
            this.conversionLbl.Text = "Conversion";
            //
            // unitConverterForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(444, 201);
            this.Controls.Add(this.conversionLbl);
            this.Controls.Add(this.conversionRichTextBox);
            this.Controls.Add(this.valueEdit);
            this.Controls.Add(this.unitslistBox);
            this.Controls.Add(this.unitsLbl);
            this.Controls.Add(this.measurmentLbl);
            this.Controls.Add(this.valueLbl);
            this.Controls.Add(this.catagorylistBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "unitConverterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "unitConverterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.unitConverterForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.valueEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The call order matters. Controls must exist before text is applied. Width must be set
        /// before getSettings tests whether the saved corner leaves the window off screen. Theme
        /// and font follow the position. No group is selected when construction ends, so the unit
        /// list and the output start empty.
        /// </summary>
        public unitConverterForm(mainForm mainFormInstance)
        {
            this.InitializeComponent();

            // Must exist before any unit click or value change can reach a convert method.
            myUnitConversion = new unitConversion();
            this.mainFormInstance = mainFormInstance;
            // Setting Owner makes this an owned WinForms window: it stays above mainForm and
            // minimises along with it.
            this.Owner = mainFormInstance;

            // Text only. Nothing here depends on the position or theme set by the next two calls.
            applyLanguageText();
            getSettings();
            initialize();
            refreshUnitConverter();
        }

        /// <summary>
        /// Sets the window title, the label captions and the four group names from
        /// languageResource. Clearing and re-adding the groups removes any current group selection.
        /// The unit list and the output are not touched here, so after a later call they keep their
        /// current items until a group is picked again. The Add order defines the indexes that
        /// every switch below relies on.
        /// </summary>
        public void applyLanguageText()
        {
            this.Text = languageResource.str_UnitConverter;
            catagorylistBox.Items.Clear();
            catagorylistBox.Items.Add(languageResource.str_Pressure);
            catagorylistBox.Items.Add(languageResource.str_Temperature);
            catagorylistBox.Items.Add(languageResource.str_Length);
            catagorylistBox.Items.Add(languageResource.str_Time);
            measurmentLbl.Text = languageResource.str_Measurement;
            valueLbl.Text = languageResource.str_Value;
            unitsLbl.Text = languageResource.str_Units;
            conversionLbl.Text = languageResource.str_Conversion;
        }

        /// <summary>
        /// Takes all colours and the background image from mainForm properties. Both lists and the
        /// output use DebugNumericUpDownColor for their text, and the four labels use
        /// LabelTextColor. Only the value box gets a new back colour, so the lists and output keep
        /// the white set in InitializeComponent.
        /// </summary>
        public void applyTheme()
        {
            this.BackgroundImage = mainFormInstance.UnitConverterFormBackground;
            catagorylistBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            unitslistBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            measurmentLbl.ForeColor = mainFormInstance.LabelTextColor;
            valueLbl.ForeColor = mainFormInstance.LabelTextColor;
            unitsLbl.ForeColor = mainFormInstance.LabelTextColor;
            conversionLbl.ForeColor = mainFormInstance.LabelTextColor;
            conversionRichTextBox.ForeColor = mainFormInstance.DebugNumericUpDownColor;
            valueEdit.ForeColor = mainFormInstance.NumericUpDownColor;
            valueEdit.BackColor = mainFormInstance.NumericUpDownBackColor;
        }

        /// <summary>
        /// Gives both lists, the output and the value box mainForm's LabelFont, which replaces the
        /// bold output font set in InitializeComponent. The four labels keep their fixed font.
        /// </summary>
        public void applyFont()
        {
            catagorylistBox.Font = mainFormInstance.LabelFont;
            unitslistBox.Font = mainFormInstance.LabelFont;
            conversionRichTextBox.Font = mainFormInstance.LabelFont;
            valueEdit.Font = mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Applies theme first, then font, in one call. The constructor uses it after the window
        /// position has been restored.
        /// </summary>
        public void initialize()
        {
            applyTheme();
            applyFont();
        }

        /// <summary>
        /// Restores the saved top-left corner, falling back to 0,0 whenever the saved position
        /// could leave the window unreachable. The fallback applies when the right edge lies left
        /// of x=0, the top is negative, or the corner is at or past the virtual screen's width or
        /// height. Example: a saved Left of -500 with Width 450 gives -50, which is below 0, so the
        /// window opens at 0,0. A saved Left of -100 gives 350, so that position is kept.
        /// </summary>
        public void getSettings()
        {
            // Left may be negative as long as part of the window stays right of x=0. Top may not
            // be negative, which keeps the top edge, where the title bar sits, from starting above
            // the screen.
            if ((Properties.Settings.Default.settings_unitConverterFormLeft + this.Width) < 0 ||
                Properties.Settings.Default.settings_unitConverterFormTop < 0 ||
                Properties.Settings.Default.settings_unitConverterFormLeft >= SystemInformation.VirtualScreen.Width ||
                Properties.Settings.Default.settings_unitConverterFormTop >= SystemInformation.VirtualScreen.Height)
            {
                // Both coordinates are reset together, even when only one of them failed a check.
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                // Reached only when the saved corner passed all four checks.
                this.Left = Properties.Settings.Default.settings_unitConverterFormLeft;
                this.Top = Properties.Settings.Default.settings_unitConverterFormTop;
            }
        }

        /// <summary>
        /// Applies the same bounds rule as getSettings to the current position: an unreachable
        /// corner is stored as 0,0, otherwise the actual Left and Top are stored. Any exception,
        /// from the checks or from Save, is swallowed, so a settings failure never stops the close
        /// sequence in the FormClosing handler.
        /// </summary>
        void saveSettings()
        {
            try
            {
                if ((this.Left + this.Width) < 0 ||
                this.Top < 0 ||
                this.Left >= SystemInformation.VirtualScreen.Width ||
                this.Top >= SystemInformation.VirtualScreen.Height)
                {
                    Properties.Settings.Default.settings_unitConverterFormLeft = 0;
                    Properties.Settings.Default.settings_unitConverterFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_unitConverterFormLeft = this.Left;
                    Properties.Settings.Default.settings_unitConverterFormTop = this.Top;
                }
                // Save writes every pending change to Properties.Settings.Default, not only these
                // two values.
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        public void refreshUnitConverter()
        {
        }

        /// <summary>
        /// Fills the unit list with the six pressure units. Their positions 0 to 5 must stay in
        /// step with the cases in convertPressure, which map each index to an input unit. Clearing
        /// the list also drops the unit selection. The output is emptied so no result from another
        /// group stays visible.
        /// </summary>
        void initializePressureConversion()
        {
            unitslistBox.Items.Clear();
            conversionRichTextBox.Clear();
            unitslistBox.Items.Add(languageResource.str_psi);
            unitslistBox.Items.Add(languageResource.str_kPa);
            unitslistBox.Items.Add(languageResource.str_Bar);
            unitslistBox.Items.Add(languageResource.str_MPa);
            unitslistBox.Items.Add(languageResource.str_kgcm);
            unitslistBox.Items.Add(languageResource.str_Torr);
        }

        /// <summary>
        /// Four temperature units, at indexes 0 to 3, matching the cases of convertTemperature. The
        /// output is emptied for the same reason as in the pressure list.
        /// </summary>
        void initializeTemperatureConversion()
        {
            unitslistBox.Items.Clear();
            conversionRichTextBox.Clear();
            unitslistBox.Items.Add(languageResource.str_Celsius);
            unitslistBox.Items.Add(languageResource.str_Fahrenheit);
            unitslistBox.Items.Add(languageResource.str_Kelvin);
            unitslistBox.Items.Add(languageResource.str_Rankine);
        }

        /// <summary>
        /// Six length units, at indexes 0 to 5, matching the cases of convertLength. Their order
        /// here is also the order of the output rows.
        /// </summary>
        void initializeLengthConversion()
        {
            unitslistBox.Items.Clear();
            conversionRichTextBox.Clear();
            unitslistBox.Items.Add(languageResource.str_Kilometers);
            unitslistBox.Items.Add(languageResource.str_Meters);
            unitslistBox.Items.Add(languageResource.str_Centimeters);
            unitslistBox.Items.Add(languageResource.str_Miles);
            unitslistBox.Items.Add(languageResource.str_Inches);
            unitslistBox.Items.Add(languageResource.str_Feet);
        }

        /// <summary>
        /// Seven time units, at indexes 0 to 6, matching the cases of convertTime. There is no case
        /// for any other index, so added units need matching cases.
        /// </summary>
        void initializeTimeConversion()
        {
            unitslistBox.Items.Clear();
            conversionRichTextBox.Clear();
            unitslistBox.Items.Add(languageResource.str_Seconds);
            unitslistBox.Items.Add(languageResource.str_Minutes);
            unitslistBox.Items.Add(languageResource.str_Hours);
            unitslistBox.Items.Add(languageResource.str_Days);
            unitslistBox.Items.Add(languageResource.str_Weeks);
            unitslistBox.Items.Add(languageResource.str_Months);
            unitslistBox.Items.Add(languageResource.str_Years);
        }

        /// <summary>
        /// Converts the selected pressure unit to psi, then derives every other unit from that psi
        /// value. The row for the selected unit shows the input itself rather than a round trip
        /// through psi. Rows always come in the order psi, kPa, bar, MPa, kgcm, Torr, and each is
        /// rounded to 4 decimals. Math.Round uses its default to-even rule at midpoints. With no
        /// unit selected (index -1) no case matches, so the box stays empty after Clear.
        /// </summary>
        void convertPressure()
        {
            double convertedValue;
            double inputValue = Convert.ToDouble(valueEdit.Value);
            // Pivot value in psi. Each case sets it before any derived row is computed.
            double inputValInPsi = 0.0;
            conversionRichTextBox.Clear();

            switch (unitslistBox.SelectedIndex)
            {
                // The input already is the pivot, so the psi row needs no conversion call.
                case 0:  // psi
                {
                    inputValInPsi = inputValue;
                    // Math.Round returns a double, and its default string drops trailing zeros:
                    // 2.5 prints as "2.5", not "2.5000", and 3.14159 prints as "3.1416".
                    conversionRichTextBox.AppendText(languageResource.str_psi + " ( " + Math.Round(inputValInPsi, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToBar(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Bar + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToMpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_MPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKgCm2(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kgcm + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToTorr(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Torr + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                // The pivot is computed first because the bar, MPa, kgcm and Torr rows need psi.
                // Example: for 100 kPa, psi is kpaToPsi(100) and the kPa row prints 100. The other
                // four rows come from that psi value, so each depends on two conversion calls.
                case 1: // kPa
                {
                    inputValInPsi = myUnitConversion.kpaToPsi(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_psi + " ( " + Math.Round(inputValInPsi, 4) + " )" + "\n");

                    // The raw input is printed here instead of psiToKpa(kpaToPsi(x)), so the row
                    // the user typed shows no round-trip error.
                    conversionRichTextBox.AppendText(languageResource.str_kPa + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToBar(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Bar + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToMpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_MPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKgCm2(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kgcm + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToTorr(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Torr + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 2: // bar
                {
                    // Same pattern as the kPa case. The bar row, third in the output, prints the
                    // raw input.
                    inputValInPsi = myUnitConversion.barToPsi(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_psi + " ( " + Math.Round(inputValInPsi, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Bar + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToMpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_MPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKgCm2(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kgcm + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToTorr(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Torr + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 3: // MPa
                {
                    inputValInPsi = myUnitConversion.mpaToPsi(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_psi + " ( " + Math.Round(inputValInPsi, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToBar(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Bar + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_MPa + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKgCm2(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kgcm + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToTorr(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Torr + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 4: // kgcm2
                {
                    inputValInPsi = myUnitConversion.kgCm2ToPsi(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_psi + " ( " + Math.Round(inputValInPsi, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToBar(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Bar + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToMpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_MPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_kgcm + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToTorr(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Torr + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                // The Torr row comes last in the output, so the pivot and four derived rows are
                // written before the raw input.
                case 5: // Torr
                {
                    inputValInPsi = myUnitConversion.torrToPsi(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_psi + " ( " + Math.Round(inputValInPsi, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToBar(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_Bar + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToMpa(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_MPa + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.psiToKgCm2(inputValInPsi);
                    conversionRichTextBox.AppendText(languageResource.str_kgcm + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Torr + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same pivot scheme, with Celsius as the base. The selected unit's row prints the
        /// input, and every other row goes through Celsius first. Output order is Celsius,
        /// Fahrenheit, Kelvin, Rankine, all rounded to 4 decimals. An unmatched unit index leaves
        /// the box empty.
        /// </summary>
        void convertTemperature()
        {
            double convertedValue;
            double temperatureValue = Convert.ToDouble(valueEdit.Value);
            double convertValueToCelsius = 0.0;
            conversionRichTextBox.Clear();

            switch (unitslistBox.SelectedIndex)
            {
                case 0: // Celsius
                {
                    convertValueToCelsius = temperatureValue;
                    conversionRichTextBox.AppendText(languageResource.str_Celsius + " ( " + Math.Round(convertValueToCelsius, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToFahrenheit(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Fahrenheit + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToKelvin(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Kelvin + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToRankine(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Rankine + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    break;
                }
                // Example: for 98.6 Fahrenheit, the Celsius row shows fahrenheitToCelsius(98.6)
                // rounded to 4 places and the Fahrenheit row prints 98.6. Kelvin and Rankine are
                // computed from the Celsius value, not from 98.6 directly.
                case 1: // Fahrenheit
                {
                    convertValueToCelsius = myUnitConversion.fahrenheitToCelsius(temperatureValue);
                    conversionRichTextBox.AppendText(languageResource.str_Celsius + " ( " + Math.Round(convertValueToCelsius, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Fahrenheit + " ( " + Math.Round(temperatureValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToKelvin(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Kelvin + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToRankine(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Rankine + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    break;
                }
                case 2: // Kelvin
                {
                    convertValueToCelsius = myUnitConversion.KelvinToCelsius(temperatureValue);
                    conversionRichTextBox.AppendText(languageResource.str_Celsius + " ( " + Math.Round(convertValueToCelsius, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToFahrenheit(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Fahrenheit + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Kelvin + " ( " + Math.Round(temperatureValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToRankine(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Rankine + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    break;
                }
                // The Rankine input is converted to Celsius first, so Fahrenheit and Kelvin each
                // take two conversion steps. The Rankine row is printed last, from the raw input.
                case 3: // Rankine
                {
                    convertValueToCelsius = myUnitConversion.rankineToCelsius(temperatureValue);
                    conversionRichTextBox.AppendText(languageResource.str_Celsius + " ( " + Math.Round(convertValueToCelsius, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToFahrenheit(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Fahrenheit + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.CelsiusToKelvin(convertValueToCelsius);
                    conversionRichTextBox.AppendText(languageResource.str_Kelvin + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Rankine + " ( " + Math.Round(temperatureValue, 4) + " )" + "\n");
                    break;
                }
            }
        }

        /// <summary>
        /// Length uses kilometers as the pivot. Decimal places vary by row. Most rows use 4, but
        /// the miles row uses 5 when the input is meters and 7 when it is centimeters, inches or
        /// feet. The kilometer row uses 5 for feet input. For centimeter or inch input the
        /// kilometer row is written unrounded, in the double's default format.
        /// </summary>
        void convertLength()
        {
            double convertedValue;
            double inputValue = Convert.ToDouble(valueEdit.Value);
            // Pivot in kilometers. Every derived length row is computed from it, never straight
            // from the input.
            double inputValInKilometer = 0.0;
            conversionRichTextBox.Clear();

            switch (unitslistBox.SelectedIndex)
            {
                case 0:  // kilo
                {
                    inputValInKilometer = inputValue;
                    conversionRichTextBox.AppendText(languageResource.str_Kilometers + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Meters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToCentimeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Centimeters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMile(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Miles + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToInch(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Inches + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToFeet(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Feet + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 1: // meter
                {
                    inputValInKilometer = myUnitConversion.meterToKilometer(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_Kilometers + " ( " + Math.Round(inputValInKilometer, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Meters + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToCentimeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Centimeters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMile(inputValInKilometer);
                    // Five places instead of 4. A miles value of 0.000621 keeps its digits as
                    // 0.00062 rather than 0.0006.
                    conversionRichTextBox.AppendText(languageResource.str_Miles + " ( " + Math.Round(convertedValue, 5) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToInch(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Inches + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToFeet(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Feet + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 2: // cm
                {
                    inputValInKilometer = myUnitConversion.centimeterToKilometer(inputValue);
                    // Not rounded. In the default double format a small kilometer figure such as
                    // 0.00001 prints in exponent form, as 1E-05.
                    conversionRichTextBox.AppendText(languageResource.str_Kilometers + " ( " + inputValInKilometer + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Meters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Centimeters + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMile(inputValInKilometer);
                    // Seven places, so small fractions of a mile keep significant digits.
                    // 0.0000062 would round to 0 at 4 places.
                    conversionRichTextBox.AppendText(languageResource.str_Miles + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToInch(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Inches + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToFeet(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Feet + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 3: // miles
                {
                    inputValInKilometer = myUnitConversion.milesToKilometer(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_Kilometers + " ( " + Math.Round(inputValInKilometer, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Meters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToCentimeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Centimeters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Miles + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToInch(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Inches + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToFeet(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Feet + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 4: // inches
                {
                    inputValInKilometer = myUnitConversion.inchToKilometer(inputValue);
                    // Also unrounded, so the kilometer figure for an inch input prints in full
                    // double precision or exponent form.
                    conversionRichTextBox.AppendText(languageResource.str_Kilometers + " ( " + inputValInKilometer + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Meters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToCentimeter(inputValInKilometer);
                    // Centimeters here use 3 decimals, the only 3-place row in the file.
                    conversionRichTextBox.AppendText(languageResource.str_Centimeters + " ( " + Math.Round(convertedValue, 3) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMile(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Miles + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Inches + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToFeet(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Feet + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    break;
                }
                case 5: // feet
                {
                    inputValInKilometer = myUnitConversion.feetToKilometer(inputValue);
                    // Five places for the kilometer row when the input is in feet. The other
                    // feet-derived rows use 4, except miles, which uses 7.
                    conversionRichTextBox.AppendText(languageResource.str_Kilometers + " ( " + Math.Round(inputValInKilometer, 5) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Meters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToCentimeter(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Centimeters + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToMile(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Miles + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.kilometerToInch(inputValInKilometer);
                    conversionRichTextBox.AppendText(languageResource.str_Inches + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Feet + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    break;
                }
            }
        }

        /// <summary>
        /// Time uses hours as the pivot. Unlike the other groups, the pivot row is third, not
        /// first: output order is seconds, minutes, hours, days, weeks, months, years. The row of
        /// the selected unit prints the input. Rounding is set per row, from 4 to 7 places, so
        /// larger units keep small fractions visible. A result of 0.0000317 rounds to 0 at 4 places
        /// but stays 0.0000317 at 7. The lengths of a month and a year come from unitConversion.
        /// </summary>
        void convertTime()
        {
            double convertedValue;
            double inputValue = Convert.ToDouble(valueEdit.Value);
            double valueInHours = 0.0;
            conversionRichTextBox.Clear();

            switch (unitslistBox.SelectedIndex)
            {
                case 0: // sec
                {
                    // Hours is computed before anything is printed, even though the seconds row
                    // comes first. Minutes and every larger unit are derived from hours, not
                    // directly from seconds.
                    valueInHours = myUnitConversion.secondsToHours(inputValue);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMinutes(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    // Seven places here because seconds input gives small hour fractions.
                    // 0.00833333 becomes 0.0083333 at 7 places, but 0.0083 at 4.
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToDays(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToWeeks(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMonths(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToYears(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");
                    break;
                }
                case 1: // min
                {
                    // Seconds is reached through minutes to hours to seconds, so that row depends
                    // on two conversion calls.
                    valueInHours = myUnitConversion.minutesToHours(inputValue);
                    convertedValue = myUnitConversion.hoursToSeconds(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(inputValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToDays(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(convertedValue, 5) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToWeeks(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(convertedValue, 5) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMonths(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToYears(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");
                    break;
                }
                case 2: // hours
                {
                    // The hours input is already the pivot, so no call converts it. The hours row
                    // prints it rounded to 4 places.
                    valueInHours = inputValue;
                    convertedValue = myUnitConversion.hoursToSeconds(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMinutes(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToDays(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToWeeks(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(convertedValue, 5) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMonths(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToYears(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");
                    break;
                }
                case 3: // days
                {
                    // Days go to hours first. The days row, fourth, prints the raw input, and
                    // weeks, months and years come from the hours value.
                    valueInHours = myUnitConversion.daysToHours(inputValue);
                    convertedValue = myUnitConversion.hoursToSeconds(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMinutes(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToWeeks(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMonths(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(convertedValue, 5) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToYears(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(convertedValue, 7) + " )" + "\n");
                    break;
                }
                case 4: // weeks
                {
                    valueInHours = myUnitConversion.weeksToHours(inputValue);
                    convertedValue = myUnitConversion.hoursToSeconds(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMinutes(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToDays(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMonths(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToYears(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(convertedValue, 5) + " )" + "\n");
                    break;
                }
                case 5: // months
                {
                    // Months go to hours through monthsToHours, so every other row depends on the
                    // month length that unitConversion uses.
                    valueInHours = myUnitConversion.monthsToHours(inputValue);
                    convertedValue = myUnitConversion.hoursToSeconds(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMinutes(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToDays(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToWeeks(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(inputValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToYears(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    break;
                }
                case 6: // years
                {
                    // Years go to hours first, and every other row, including months, is derived
                    // from that hours value. The years row is printed last, from the raw input.
                    valueInHours = myUnitConversion.yearsToHours(inputValue);
                    convertedValue = myUnitConversion.hoursToSeconds(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Seconds + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMinutes(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Minutes + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Hours + " ( " + Math.Round(valueInHours, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToDays(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Days + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToWeeks(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Weeks + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");

                    convertedValue = myUnitConversion.hoursToMonths(valueInHours);
                    conversionRichTextBox.AppendText(languageResource.str_Months + " ( " + Math.Round(convertedValue, 4) + " )" + "\n");
                    conversionRichTextBox.AppendText(languageResource.str_Years + " ( " + Math.Round(inputValue, 4) + " )" + "\n");
                    break;
                }
            }
        }

        /// <summary>
        /// Position is saved before mainForm is notified, so the stored settings hold the final
        /// location. e.Cancel is not read, so both steps run on every FormClosing event this form
        /// receives.
        /// </summary>
        private void unitConverterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeUnitConverterForm();
        }

        private void catagorylistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard keeps an index of -1 (selection cleared) from reaching the Click handler,
            // whose default branch would otherwise fill the pressure units.
            if (catagorylistBox.SelectedIndex >= 0)
                catagorylistBox_Click(sender, e);
        }

        /// <summary>
        /// Runs on Click, so it fires on every mouse click, even on the item already selected,
        /// and on SelectedIndexChanged for a selection moved with the arrow keys. Each run
        /// rebuilds the unit list and empties the output.
        /// </summary>
        private void catagorylistBox_Click(object sender, EventArgs e)
        {
            // Index -1 is possible when no group has been picked, for example after a click on an
            // empty part of the list. The default branch then fills the pressure units. This
            // matches the default branches of the two convert dispatchers, so the unit list and
            // the conversion stay in the same group.
            switch (catagorylistBox.SelectedIndex)
            {
                case 0:  // pressure
                {
                    initializePressureConversion();
                    break;
                }
                case 1: // temp
                {
                    initializeTemperatureConversion();
                    break;
                }
                case 2: // length
                {
                    initializeLengthConversion();
                    break;
                }
                case 3: // time
                {
                    initializeTimeConversion();
                    break;
                }
                default:
                {
                    initializePressureConversion();
                    break;
                }
            }
        }

        /// <summary>
        /// Converts on a mouse click only. Moving the unit selection with the arrow keys raises no
        /// handled event, so the output updates at the next click or value change. The group index,
        /// not the unit list's contents, picks the convert method. That relies on the unit list
        /// having been filled by the same group.
        /// </summary>
        private void unitslistBox_Click(object sender, EventArgs e)
        {
            switch (catagorylistBox.SelectedIndex)
            {
                case 0:  // pressure
                {
                    convertPressure();
                    break;
                }
                case 1: // temp
                {
                    convertTemperature();
                    break;
                }
                case 2: // length
                {
                    convertLength();
                    break;
                }
                case 3: // time
                {
                    convertTime();
                    break;
                }
                default:
                {
                    convertPressure();
                    break;
                }
            }
        }

        /// <summary>
        /// Recomputes on every value change, whether from the spin buttons or from committed
        /// typing. If no unit is selected, the chosen convert method only clears the output. An
        /// unselected group (index -1) falls to pressure here, as in the unit handler.
        /// convertPressure then reads the index of whatever unit list is showing.
        /// </summary>
        private void valueEdit_ValueChanged(object sender, EventArgs e)
        {
            switch (catagorylistBox.SelectedIndex)
            {
                case 0:  // pressure
                {
                    convertPressure();
                    break;
                }
                case 1: // temp
                {
                    convertTemperature();
                    break;
                }
                case 2: // length
                {
                    convertLength();
                    break;
                }
                case 3: // time
                {
                    convertTime();
                    break;
                }
                default:
                {
                    convertPressure();
                    break;
                }
            }
        }
    }
}
