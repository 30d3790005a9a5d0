namespace Gateway
{
    partial class debugForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.debugTextbox = new System.Windows.Forms.RichTextBox();
            this.memoryAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.readLineBtn = new System.Windows.Forms.Button();
            this.readPageBtn = new System.Windows.Forms.Button();
            this.sectorEdit = new System.Windows.Forms.NumericUpDown();
            this.readBlockBtn = new System.Windows.Forms.Button();
            this.blockEdit = new System.Windows.Forms.NumericUpDown();
            this.pageEdit = new System.Windows.Forms.NumericUpDown();
            this.lineEdit = new System.Windows.Forms.NumericUpDown();
            this.sectorLbl = new System.Windows.Forms.Label();
            this.blockLbl = new System.Windows.Forms.Label();
            this.pageLbl = new System.Windows.Forms.Label();
            this.lineLbl = new System.Windows.Forms.Label();
            this.chipEdit = new System.Windows.Forms.NumericUpDown();
            this.chipLbl = new System.Windows.Forms.Label();
            this.readBadBlockTableBtn = new System.Windows.Forms.Button();
            this.eraseBlockBtn = new System.Windows.Forms.Button();
            this.testBtn = new System.Windows.Forms.Button();
            this.columnNumbersTextbox = new System.Windows.Forms.RichTextBox();
            this.bytesPerLineEdit = new System.Windows.Forms.NumericUpDown();
            this.bytesPerLineLbl = new System.Windows.Forms.Label();
            this.myToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.readEEPROMBtn = new System.Windows.Forms.Button();
            this.lineNumbers_For_RichTextBox = new LineNumbers.LineNumbers_For_RichTextBox();
            this.memoryAddressGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sectorEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chipEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bytesPerLineEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // debugTextbox
            // 
            this.debugTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.debugTextbox.BackColor = System.Drawing.Color.Black;
            this.debugTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.debugTextbox.ForeColor = System.Drawing.Color.Red;
            this.debugTextbox.Location = new System.Drawing.Point(46, 36);
            this.debugTextbox.Name = "debugTextbox";
            this.debugTextbox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.debugTextbox.Size = new System.Drawing.Size(292, 247);
            this.debugTextbox.TabIndex = 1;
            this.debugTextbox.Text = "Texty\nText\nBlasty\nBlast\n";
            // 
            // memoryAddressGroupBox
            // 
            this.memoryAddressGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.memoryAddressGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.memoryAddressGroupBox.Controls.Add(this.readLineBtn);
            this.memoryAddressGroupBox.Controls.Add(this.readPageBtn);
            this.memoryAddressGroupBox.Controls.Add(this.sectorEdit);
            this.memoryAddressGroupBox.Controls.Add(this.readBlockBtn);
            this.memoryAddressGroupBox.Controls.Add(this.blockEdit);
            this.memoryAddressGroupBox.Controls.Add(this.pageEdit);
            this.memoryAddressGroupBox.Controls.Add(this.lineEdit);
            this.memoryAddressGroupBox.Controls.Add(this.sectorLbl);
            this.memoryAddressGroupBox.Controls.Add(this.blockLbl);
            this.memoryAddressGroupBox.Controls.Add(this.pageLbl);
            this.memoryAddressGroupBox.Controls.Add(this.lineLbl);
            this.memoryAddressGroupBox.Controls.Add(this.chipEdit);
            this.memoryAddressGroupBox.Controls.Add(this.chipLbl);
            this.memoryAddressGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoryAddressGroupBox.ForeColor = System.Drawing.Color.Black;
            this.memoryAddressGroupBox.Location = new System.Drawing.Point(12, 289);
            this.memoryAddressGroupBox.Name = "memoryAddressGroupBox";
            this.memoryAddressGroupBox.Size = new System.Drawing.Size(220, 140);
            this.memoryAddressGroupBox.TabIndex = 2;
            this.memoryAddressGroupBox.TabStop = false;
            this.memoryAddressGroupBox.Text = "Memory Address";
            // 
            // readLineBtn
            // 
            this.readLineBtn.BackColor = System.Drawing.Color.Transparent;
            this.readLineBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readLineBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readLineBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readLineBtn.ForeColor = System.Drawing.Color.Black;
            this.readLineBtn.Location = new System.Drawing.Point(145, 97);
            this.readLineBtn.Name = "readLineBtn";
            this.readLineBtn.Size = new System.Drawing.Size(60, 27);
            this.readLineBtn.TabIndex = 7;
            this.readLineBtn.Text = "Read";
            this.readLineBtn.UseVisualStyleBackColor = false;
            this.readLineBtn.Click += new System.EventHandler(this.readLineBtn_Click);
            this.readLineBtn.MouseEnter += new System.EventHandler(this.readLineBtn_MouseEnter);
            this.readLineBtn.MouseLeave += new System.EventHandler(this.readLineBtn_MouseLeave);
            // 
            // readPageBtn
            // 
            this.readPageBtn.BackColor = System.Drawing.Color.Transparent;
            this.readPageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readPageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readPageBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readPageBtn.ForeColor = System.Drawing.Color.Black;
            this.readPageBtn.Location = new System.Drawing.Point(79, 97);
            this.readPageBtn.Name = "readPageBtn";
            this.readPageBtn.Size = new System.Drawing.Size(60, 27);
            this.readPageBtn.TabIndex = 6;
            this.readPageBtn.Text = "Read";
            this.readPageBtn.UseVisualStyleBackColor = false;
            this.readPageBtn.Click += new System.EventHandler(this.readPageBtn_Click);
            this.readPageBtn.MouseEnter += new System.EventHandler(this.readPageBtn_MouseEnter);
            this.readPageBtn.MouseLeave += new System.EventHandler(this.readPageBtn_MouseLeave);
            // 
            // sectorEdit
            // 
            this.sectorEdit.BackColor = System.Drawing.Color.White;
            this.sectorEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectorEdit.ForeColor = System.Drawing.Color.Maroon;
            this.sectorEdit.Location = new System.Drawing.Point(79, 32);
            this.sectorEdit.Name = "sectorEdit";
            this.sectorEdit.Size = new System.Drawing.Size(60, 20);
            this.sectorEdit.TabIndex = 1;
            // 
            // readBlockBtn
            // 
            this.readBlockBtn.BackColor = System.Drawing.Color.Transparent;
            this.readBlockBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readBlockBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readBlockBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readBlockBtn.ForeColor = System.Drawing.Color.Black;
            this.readBlockBtn.Location = new System.Drawing.Point(13, 97);
            this.readBlockBtn.Name = "readBlockBtn";
            this.readBlockBtn.Size = new System.Drawing.Size(60, 27);
            this.readBlockBtn.TabIndex = 5;
            this.readBlockBtn.Text = "Read";
            this.readBlockBtn.UseVisualStyleBackColor = false;
            this.readBlockBtn.Click += new System.EventHandler(this.readBlockBtn_Click);
            this.readBlockBtn.MouseEnter += new System.EventHandler(this.readBlockBtn_MouseEnter);
            this.readBlockBtn.MouseLeave += new System.EventHandler(this.readBlockBtn_MouseLeave);
            // 
            // blockEdit
            // 
            this.blockEdit.BackColor = System.Drawing.Color.White;
            this.blockEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockEdit.ForeColor = System.Drawing.Color.Maroon;
            this.blockEdit.Location = new System.Drawing.Point(13, 71);
            this.blockEdit.Name = "blockEdit";
            this.blockEdit.Size = new System.Drawing.Size(60, 20);
            this.blockEdit.TabIndex = 2;
            // 
            // pageEdit
            // 
            this.pageEdit.BackColor = System.Drawing.Color.White;
            this.pageEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageEdit.ForeColor = System.Drawing.Color.Maroon;
            this.pageEdit.Location = new System.Drawing.Point(79, 71);
            this.pageEdit.Name = "pageEdit";
            this.pageEdit.Size = new System.Drawing.Size(60, 20);
            this.pageEdit.TabIndex = 3;
            // 
            // lineEdit
            // 
            this.lineEdit.BackColor = System.Drawing.Color.White;
            this.lineEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineEdit.ForeColor = System.Drawing.Color.Maroon;
            this.lineEdit.Location = new System.Drawing.Point(145, 71);
            this.lineEdit.Name = "lineEdit";
            this.lineEdit.Size = new System.Drawing.Size(60, 20);
            this.lineEdit.TabIndex = 4;
            // 
            // sectorLbl
            // 
            this.sectorLbl.AutoSize = true;
            this.sectorLbl.BackColor = System.Drawing.Color.Transparent;
            this.sectorLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectorLbl.Location = new System.Drawing.Point(76, 16);
            this.sectorLbl.Name = "sectorLbl";
            this.sectorLbl.Size = new System.Drawing.Size(38, 13);
            this.sectorLbl.TabIndex = 92;
            this.sectorLbl.Text = "Sector";
            // 
            // blockLbl
            // 
            this.blockLbl.AutoSize = true;
            this.blockLbl.BackColor = System.Drawing.Color.Transparent;
            this.blockLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockLbl.Location = new System.Drawing.Point(10, 55);
            this.blockLbl.Name = "blockLbl";
            this.blockLbl.Size = new System.Drawing.Size(34, 13);
            this.blockLbl.TabIndex = 93;
            this.blockLbl.Text = "Block";
            // 
            // pageLbl
            // 
            this.pageLbl.AutoSize = true;
            this.pageLbl.BackColor = System.Drawing.Color.Transparent;
            this.pageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageLbl.Location = new System.Drawing.Point(76, 55);
            this.pageLbl.Name = "pageLbl";
            this.pageLbl.Size = new System.Drawing.Size(32, 13);
            this.pageLbl.TabIndex = 94;
            this.pageLbl.Text = "Page";
            // 
            // lineLbl
            // 
            this.lineLbl.AutoSize = true;
            this.lineLbl.BackColor = System.Drawing.Color.Transparent;
            this.lineLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineLbl.Location = new System.Drawing.Point(142, 55);
            this.lineLbl.Name = "lineLbl";
            this.lineLbl.Size = new System.Drawing.Size(27, 13);
            this.lineLbl.TabIndex = 95;
            this.lineLbl.Text = "Line";
            // 
            // chipEdit
            // 
            this.chipEdit.BackColor = System.Drawing.Color.White;
            this.chipEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipEdit.ForeColor = System.Drawing.Color.Maroon;
            this.chipEdit.Location = new System.Drawing.Point(13, 32);
            this.chipEdit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.chipEdit.Name = "chipEdit";
            this.chipEdit.Size = new System.Drawing.Size(60, 20);
            this.chipEdit.TabIndex = 0;
            // 
            // chipLbl
            // 
            this.chipLbl.AutoSize = true;
            this.chipLbl.BackColor = System.Drawing.Color.Transparent;
            this.chipLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipLbl.Location = new System.Drawing.Point(10, 16);
            this.chipLbl.Name = "chipLbl";
            this.chipLbl.Size = new System.Drawing.Size(28, 13);
            this.chipLbl.TabIndex = 96;
            this.chipLbl.Text = "Chip";
            // 
            // readBadBlockTableBtn
            // 
            this.readBadBlockTableBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.readBadBlockTableBtn.BackColor = System.Drawing.Color.Transparent;
            this.readBadBlockTableBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readBadBlockTableBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readBadBlockTableBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readBadBlockTableBtn.ForeColor = System.Drawing.Color.Black;
            this.readBadBlockTableBtn.Location = new System.Drawing.Point(238, 369);
            this.readBadBlockTableBtn.Name = "readBadBlockTableBtn";
            this.readBadBlockTableBtn.Size = new System.Drawing.Size(100, 27);
            this.readBadBlockTableBtn.TabIndex = 5;
            this.readBadBlockTableBtn.Text = "Read BBT";
            this.readBadBlockTableBtn.UseVisualStyleBackColor = false;
            this.readBadBlockTableBtn.Click += new System.EventHandler(this.readBadBlockTableBtn_Click);
            this.readBadBlockTableBtn.MouseEnter += new System.EventHandler(this.readBadBlockTableBtn_MouseEnter);
            this.readBadBlockTableBtn.MouseLeave += new System.EventHandler(this.readBadBlockTableBtn_MouseLeave);
            // 
            // eraseBlockBtn
            // 
            this.eraseBlockBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.eraseBlockBtn.BackColor = System.Drawing.Color.Transparent;
            this.eraseBlockBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eraseBlockBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.eraseBlockBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eraseBlockBtn.ForeColor = System.Drawing.Color.Black;
            this.eraseBlockBtn.Location = new System.Drawing.Point(238, 337);
            this.eraseBlockBtn.Name = "eraseBlockBtn";
            this.eraseBlockBtn.Size = new System.Drawing.Size(100, 27);
            this.eraseBlockBtn.TabIndex = 4;
            this.eraseBlockBtn.Text = "Erase Block";
            this.eraseBlockBtn.UseVisualStyleBackColor = false;
            this.eraseBlockBtn.Click += new System.EventHandler(this.eraseBlockBtn_Click);
            this.eraseBlockBtn.MouseEnter += new System.EventHandler(this.eraseBlockBtn_MouseEnter);
            this.eraseBlockBtn.MouseLeave += new System.EventHandler(this.eraseBlockBtn_MouseLeave);
            // 
            // testBtn
            // 
            this.testBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.testBtn.BackColor = System.Drawing.Color.Transparent;
            this.testBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.testBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.testBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testBtn.ForeColor = System.Drawing.Color.Black;
            this.testBtn.Location = new System.Drawing.Point(238, 233);
            this.testBtn.Name = "testBtn";
            this.testBtn.Size = new System.Drawing.Size(100, 27);
            this.testBtn.TabIndex = 11;
            this.testBtn.TabStop = false;
            this.testBtn.Text = "Test";
            this.testBtn.UseVisualStyleBackColor = false;
            this.testBtn.Visible = false;
            this.testBtn.Click += new System.EventHandler(this.testBtn_Click);
            // 
            // columnNumbersTextbox
            // 
            this.columnNumbersTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.columnNumbersTextbox.BackColor = System.Drawing.Color.Black;
            this.columnNumbersTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.columnNumbersTextbox.ForeColor = System.Drawing.Color.Red;
            this.columnNumbersTextbox.Location = new System.Drawing.Point(46, 12);
            this.columnNumbersTextbox.Name = "columnNumbersTextbox";
            this.columnNumbersTextbox.ReadOnly = true;
            this.columnNumbersTextbox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.columnNumbersTextbox.Size = new System.Drawing.Size(273, 18);
            this.columnNumbersTextbox.TabIndex = 12;
            this.columnNumbersTextbox.TabStop = false;
            this.columnNumbersTextbox.Text = "00 01 02 03 04 05 06 07 08 09 10 11 12 13";
            // 
            // bytesPerLineEdit
            // 
            this.bytesPerLineEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bytesPerLineEdit.BackColor = System.Drawing.Color.White;
            this.bytesPerLineEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bytesPerLineEdit.ForeColor = System.Drawing.Color.Maroon;
            this.bytesPerLineEdit.Location = new System.Drawing.Point(238, 305);
            this.bytesPerLineEdit.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.bytesPerLineEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bytesPerLineEdit.Name = "bytesPerLineEdit";
            this.bytesPerLineEdit.Size = new System.Drawing.Size(60, 20);
            this.bytesPerLineEdit.TabIndex = 3;
            this.bytesPerLineEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bytesPerLineEdit.ValueChanged += new System.EventHandler(this.bytesPerLineEdit_ValueChanged);
            // 
            // bytesPerLineLbl
            // 
            this.bytesPerLineLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bytesPerLineLbl.AutoSize = true;
            this.bytesPerLineLbl.BackColor = System.Drawing.Color.Transparent;
            this.bytesPerLineLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bytesPerLineLbl.Location = new System.Drawing.Point(235, 289);
            this.bytesPerLineLbl.Name = "bytesPerLineLbl";
            this.bytesPerLineLbl.Size = new System.Drawing.Size(74, 13);
            this.bytesPerLineLbl.TabIndex = 94;
            this.bytesPerLineLbl.Text = "Bytes per Line";
            // 
            // myToolTip
            // 
            this.myToolTip.AutoPopDelay = 5000;
            this.myToolTip.InitialDelay = 500;
            this.myToolTip.ReshowDelay = 100;
            this.myToolTip.ShowAlways = true;
            // 
            // readEEPROMBtn
            // 
            this.readEEPROMBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.readEEPROMBtn.BackColor = System.Drawing.Color.Transparent;
            this.readEEPROMBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.readEEPROMBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.readEEPROMBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readEEPROMBtn.ForeColor = System.Drawing.Color.Black;
            this.readEEPROMBtn.Location = new System.Drawing.Point(238, 402);
            this.readEEPROMBtn.Name = "readEEPROMBtn";
            this.readEEPROMBtn.Size = new System.Drawing.Size(100, 27);
            this.readEEPROMBtn.TabIndex = 95;
            this.readEEPROMBtn.Text = "Read EEPROM";
            this.readEEPROMBtn.UseVisualStyleBackColor = false;
            this.readEEPROMBtn.Click += new System.EventHandler(this.readEEPROMBtn_Click);
            this.readEEPROMBtn.MouseEnter += new System.EventHandler(this.readEEPROMBtn_MouseEnter);
            this.readEEPROMBtn.MouseLeave += new System.EventHandler(this.readEEPROMBtn_MouseLeave);
            // 
            // lineNumbers_For_RichTextBox
            // 
            this.lineNumbers_For_RichTextBox._SeeThroughMode_ = false;
            this.lineNumbers_For_RichTextBox.AutoSizing = true;
            this.lineNumbers_For_RichTextBox.BackColor = System.Drawing.Color.Black;
            this.lineNumbers_For_RichTextBox.BackgroundGradient_AlphaColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lineNumbers_For_RichTextBox.BackgroundGradient_BetaColor = System.Drawing.Color.Black;
            this.lineNumbers_For_RichTextBox.BackgroundGradient_Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lineNumbers_For_RichTextBox.BorderLines_Color = System.Drawing.Color.SlateGray;
            this.lineNumbers_For_RichTextBox.BorderLines_Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.lineNumbers_For_RichTextBox.BorderLines_Thickness = 1F;
            this.lineNumbers_For_RichTextBox.DockSide = LineNumbers.LineNumbers_For_RichTextBox.LineNumberDockSide.Left;
            this.lineNumbers_For_RichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineNumbers_For_RichTextBox.ForeColor = System.Drawing.Color.White;
            this.lineNumbers_For_RichTextBox.GridLines_Color = System.Drawing.Color.SlateGray;
            this.lineNumbers_For_RichTextBox.GridLines_Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.lineNumbers_For_RichTextBox.GridLines_Thickness = 1F;
            this.lineNumbers_For_RichTextBox.LineNrs_Alignment = System.Drawing.ContentAlignment.TopRight;
            this.lineNumbers_For_RichTextBox.LineNrs_AntiAlias = true;
            this.lineNumbers_For_RichTextBox.LineNrs_AsHexadecimal = false;
            this.lineNumbers_For_RichTextBox.LineNrs_ClippedByItemRectangle = true;
            this.lineNumbers_For_RichTextBox.LineNrs_LeadingZeroes = false;
            this.lineNumbers_For_RichTextBox.LineNrs_Offset = new System.Drawing.Size(0, 0);
            this.lineNumbers_For_RichTextBox.Location = new System.Drawing.Point(26, 36);
            this.lineNumbers_For_RichTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.lineNumbers_For_RichTextBox.MarginLines_Color = System.Drawing.Color.SlateGray;
            this.lineNumbers_For_RichTextBox.MarginLines_Side = LineNumbers.LineNumbers_For_RichTextBox.LineNumberDockSide.Right;
            this.lineNumbers_For_RichTextBox.MarginLines_Style = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineNumbers_For_RichTextBox.MarginLines_Thickness = 1F;
            this.lineNumbers_For_RichTextBox.Name = "lineNumbers_For_RichTextBox";
            this.lineNumbers_For_RichTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.lineNumbers_For_RichTextBox.ParentRichTextBox = this.debugTextbox;
            this.lineNumbers_For_RichTextBox.Show_BackgroundGradient = true;
            this.lineNumbers_For_RichTextBox.Show_BorderLines = true;
            this.lineNumbers_For_RichTextBox.Show_GridLines = true;
            this.lineNumbers_For_RichTextBox.Show_LineNrs = true;
            this.lineNumbers_For_RichTextBox.Show_MarginLines = true;
            this.lineNumbers_For_RichTextBox.Size = new System.Drawing.Size(19, 247);
            this.lineNumbers_For_RichTextBox.TabIndex = 14;
            // 
            // debugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(354, 441);
            this.Controls.Add(this.readEEPROMBtn);
            this.Controls.Add(this.bytesPerLineEdit);
            this.Controls.Add(this.bytesPerLineLbl);
            this.Controls.Add(this.lineNumbers_For_RichTextBox);
            this.Controls.Add(this.columnNumbersTextbox);
            this.Controls.Add(this.testBtn);
            this.Controls.Add(this.eraseBlockBtn);
            this.Controls.Add(this.readBadBlockTableBtn);
            this.Controls.Add(this.memoryAddressGroupBox);
            this.Controls.Add(this.debugTextbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(125, 325);
            this.Name = "debugForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "debugForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.debugForm_FormClosing);
            this.memoryAddressGroupBox.ResumeLayout(false);
            this.memoryAddressGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sectorEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chipEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bytesPerLineEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox memoryAddressGroupBox;
        public System.Windows.Forms.NumericUpDown sectorEdit;
        public System.Windows.Forms.NumericUpDown blockEdit;
        public System.Windows.Forms.NumericUpDown pageEdit;
        public System.Windows.Forms.NumericUpDown lineEdit;
        private System.Windows.Forms.Label sectorLbl;
        private System.Windows.Forms.Label blockLbl;
        private System.Windows.Forms.Label pageLbl;
        private System.Windows.Forms.Label lineLbl;
        public System.Windows.Forms.NumericUpDown chipEdit;
        private System.Windows.Forms.Label chipLbl;
        public System.Windows.Forms.Button readBlockBtn;
        public System.Windows.Forms.Button readLineBtn;
        public System.Windows.Forms.Button readPageBtn;
        public System.Windows.Forms.Button readBadBlockTableBtn;
        public System.Windows.Forms.Button eraseBlockBtn;
        public System.Windows.Forms.Button testBtn;
        private System.Windows.Forms.RichTextBox columnNumbersTextbox;
        private System.Windows.Forms.RichTextBox debugTextbox;
        private LineNumbers.LineNumbers_For_RichTextBox lineNumbers_For_RichTextBox;
        public System.Windows.Forms.NumericUpDown bytesPerLineEdit;
        private System.Windows.Forms.Label bytesPerLineLbl;
        public System.Windows.Forms.ToolTip myToolTip;
        public System.Windows.Forms.Button readEEPROMBtn;
    }
}
