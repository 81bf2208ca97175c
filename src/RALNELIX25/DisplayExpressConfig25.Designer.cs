namespace Ralnelix.RALNELIX25
{
    partial class DisplayExpressConfig25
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayExpressConfig25));
            pictureBox3 = new System.Windows.Forms.PictureBox();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            lblHeader = new System.Windows.Forms.Label();
            EngineRadioButton = new System.Windows.Forms.RadioButton();
            panel1 = new System.Windows.Forms.Panel();
            OtherRadioButton = new System.Windows.Forms.RadioButton();
            GearboxRadioButton = new System.Windows.Forms.RadioButton();
            HydraulicsRadioButton = new System.Windows.Forms.RadioButton();
            CompressorRadioButton = new System.Windows.Forms.RadioButton();
            TransformerRadioButton = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            btnNext = new Button25Yellow();
            panel2 = new System.Windows.Forms.Panel();
            dtpDateTime = new System.Windows.Forms.DateTimePicker();
            chkSystemTime = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            pnlAdvancedSettings = new System.Windows.Forms.Panel();
            txtLowerOperatingTemp = new System.Windows.Forms.NumericUpDown();
            label7 = new System.Windows.Forms.Label();
            txtUpperOperatingTemp = new System.Windows.Forms.NumericUpDown();
            label6 = new System.Windows.Forms.Label();
            txtExpectedOilLife = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            txtOilLifeTDN = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            chkShowAdvanced = new System.Windows.Forms.CheckBox();
            tmrUpdate = new System.Windows.Forms.Timer(components);
            btnHome = new Button25();
            pictureBox5 = new System.Windows.Forms.PictureBox();
            btnBack = new Button25();
            pnlAdvancedSettingsOldRALNELIX = new System.Windows.Forms.Panel();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            txtOilQualNegDegRateAlarm = new System.Windows.Forms.NumericUpDown();
            txtOilQualHighDegRateAlarm = new System.Windows.Forms.NumericUpDown();
            txtUnderTempAlarm = new System.Windows.Forms.NumericUpDown();
            txtOverOpTempAlarm = new System.Windows.Forms.NumericUpDown();
            txtNegDegradationAlarm = new System.Windows.Forms.NumericUpDown();
            txtEOLAlarm = new System.Windows.Forms.NumericUpDown();
            txtOilQualNegDegRateWarn = new System.Windows.Forms.NumericUpDown();
            label11 = new System.Windows.Forms.Label();
            txtOilQualHighDegRateWarn = new System.Windows.Forms.NumericUpDown();
            label12 = new System.Windows.Forms.Label();
            txtUnderTempWarn = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            txtOverTempWarn = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            txtNegDegradationWarn = new System.Windows.Forms.NumericUpDown();
            label9 = new System.Windows.Forms.Label();
            txtEOLWarn = new System.Windows.Forms.NumericUpDown();
            label10 = new System.Windows.Forms.Label();
            pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            pnlAdvancedSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtLowerOperatingTemp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUpperOperatingTemp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtExpectedOilLife).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOilLifeTDN).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            pnlAdvancedSettingsOldRALNELIX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtOilQualNegDegRateAlarm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOilQualHighDegRateAlarm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUnderTempAlarm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOverOpTempAlarm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNegDegradationAlarm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEOLAlarm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOilQualNegDegRateWarn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOilQualHighDegRateWarn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUnderTempWarn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOverTempWarn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNegDegradationWarn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEOLWarn).BeginInit();
            SuspendLayout();
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(btnHome);
            pnlLeft.Controls.Add(pictureBox5);
            pnlLeft.Controls.Add(btnBack);
            pnlLeft.Controls.SetChildIndex(btnBack, 0);
            pnlLeft.Controls.SetChildIndex(pictureBox5, 0);
            pnlLeft.Controls.SetChildIndex(btnHome, 0);
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.OQDe_G2_Front_View_simple_lineart;
            pictureBox3.Location = new System.Drawing.Point(863, 94);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(151, 68);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.settingsicon;
            pictureBox4.Location = new System.Drawing.Point(288, 19);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(69, 64);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 7;
            pictureBox4.TabStop = false;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHeader.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            lblHeader.Location = new System.Drawing.Point(363, 35);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(361, 34);
            lblHeader.TabIndex = 6;
            lblHeader.Text = "Display Express Configuration";
            // 
            // EngineRadioButton
            // 
            EngineRadioButton.AutoSize = true;
            EngineRadioButton.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            EngineRadioButton.Location = new System.Drawing.Point(17, 16);
            EngineRadioButton.Name = "rdbEngine";
            EngineRadioButton.Size = new System.Drawing.Size(74, 24);
            EngineRadioButton.TabIndex = 8;
            EngineRadioButton.TabStop = true;
            EngineRadioButton.Text = "Engine";
            EngineRadioButton.UseVisualStyleBackColor = true;
            EngineRadioButton.CheckedChanged += RadOilApp_CheckedChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(OtherRadioButton);
            panel1.Controls.Add(GearboxRadioButton);
            panel1.Controls.Add(HydraulicsRadioButton);
            panel1.Controls.Add(CompressorRadioButton);
            panel1.Controls.Add(TransformerRadioButton);
            panel1.Controls.Add(EngineRadioButton);
            panel1.Location = new System.Drawing.Point(313, 198);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(251, 195);
            panel1.TabIndex = 9;
            // 
            // OtherRadioButton
            // 
            OtherRadioButton.AutoSize = true;
            OtherRadioButton.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            OtherRadioButton.Location = new System.Drawing.Point(17, 166);
            OtherRadioButton.Name = "rdbOther";
            OtherRadioButton.Size = new System.Drawing.Size(66, 24);
            OtherRadioButton.TabIndex = 13;
            OtherRadioButton.TabStop = true;
            OtherRadioButton.Text = "Other";
            OtherRadioButton.UseVisualStyleBackColor = true;
            OtherRadioButton.CheckedChanged += RadOilApp_CheckedChanged;
            // 
            // GearboxRadioButton
            // 
            GearboxRadioButton.AutoSize = true;
            GearboxRadioButton.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            GearboxRadioButton.Location = new System.Drawing.Point(17, 136);
            GearboxRadioButton.Name = "rdbGearbox";
            GearboxRadioButton.Size = new System.Drawing.Size(85, 24);
            GearboxRadioButton.TabIndex = 12;
            GearboxRadioButton.TabStop = true;
            GearboxRadioButton.Text = "Gearbox";
            GearboxRadioButton.UseVisualStyleBackColor = true;
            GearboxRadioButton.CheckedChanged += RadOilApp_CheckedChanged;
            // 
            // HydraulicsRadioButton
            // 
            HydraulicsRadioButton.AutoSize = true;
            HydraulicsRadioButton.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            HydraulicsRadioButton.Location = new System.Drawing.Point(17, 106);
            HydraulicsRadioButton.Name = "rdbHydraulics";
            HydraulicsRadioButton.Size = new System.Drawing.Size(101, 24);
            HydraulicsRadioButton.TabIndex = 11;
            HydraulicsRadioButton.TabStop = true;
            HydraulicsRadioButton.Text = "Hydraulics";
            HydraulicsRadioButton.UseVisualStyleBackColor = true;
            HydraulicsRadioButton.CheckedChanged += RadOilApp_CheckedChanged;
            // 
            // CompressorRadioButton
            // 
            CompressorRadioButton.AutoSize = true;
            CompressorRadioButton.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CompressorRadioButton.Location = new System.Drawing.Point(17, 76);
            CompressorRadioButton.Name = "rdbCompressor";
            CompressorRadioButton.Size = new System.Drawing.Size(113, 24);
            CompressorRadioButton.TabIndex = 10;
            CompressorRadioButton.TabStop = true;
            CompressorRadioButton.Text = "Compressor";
            CompressorRadioButton.UseVisualStyleBackColor = true;
            CompressorRadioButton.CheckedChanged += RadOilApp_CheckedChanged;
            // 
            // TransformerRadioButton
            // 
            TransformerRadioButton.AutoSize = true;
            TransformerRadioButton.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TransformerRadioButton.Location = new System.Drawing.Point(17, 46);
            TransformerRadioButton.Name = "rdbTransformer";
            TransformerRadioButton.Size = new System.Drawing.Size(111, 24);
            TransformerRadioButton.TabIndex = 9;
            TransformerRadioButton.TabStop = true;
            TransformerRadioButton.Text = "Transformer";
            TransformerRadioButton.UseVisualStyleBackColor = true;
            TransformerRadioButton.CheckedChanged += RadOilApp_CheckedChanged;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            label2.Location = new System.Drawing.Point(307, 128);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(550, 68);
            label2.TabIndex = 10;
            label2.Text = "Select the application that the device will be used with:";
            // 
            // btnNext
            // 
            btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnNext.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnNext.BackgroundImage");
            btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnNext.ButtonImage = (System.Drawing.Image)resources.GetObject("btnNext.ButtonImage");
            btnNext.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            btnNext.LabelText = "Next   >";
            btnNext.Location = new System.Drawing.Point(549, 649);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(212, 52);
            btnNext.TabIndex = 11;
            btnNext.Click += Menu_NextClicked;
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(dtpDateTime);
            panel2.Controls.Add(chkSystemTime);
            panel2.Controls.Add(label3);
            panel2.Location = new System.Drawing.Point(610, 198);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(349, 108);
            panel2.TabIndex = 17;
            // 
            // dtpDateTime
            // 
            dtpDateTime.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            dtpDateTime.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpDateTime.Location = new System.Drawing.Point(7, 71);
            dtpDateTime.Name = "dtpDateTime";
            dtpDateTime.Size = new System.Drawing.Size(331, 27);
            dtpDateTime.TabIndex = 22;
            dtpDateTime.Enter += DtpDateTime_Enter;
            dtpDateTime.Leave += DtpDateTime_Leave;
            // 
            // chkSystemTime
            // 
            chkSystemTime.AutoSize = true;
            chkSystemTime.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkSystemTime.Location = new System.Drawing.Point(7, 44);
            chkSystemTime.Name = "chkSystemTime";
            chkSystemTime.Size = new System.Drawing.Size(120, 21);
            chkSystemTime.TabIndex = 20;
            chkSystemTime.Text = "Use system time";
            chkSystemTime.UseVisualStyleBackColor = true;
            chkSystemTime.CheckedChanged += chkUseSystemTime_CheckedChanged;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            label3.Location = new System.Drawing.Point(3, 11);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(311, 33);
            label3.TabIndex = 11;
            label3.Text = "Device timestamp:";
            // 
            // pnlAdvancedSettings
            // 
            pnlAdvancedSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlAdvancedSettings.Controls.Add(txtLowerOperatingTemp);
            pnlAdvancedSettings.Controls.Add(label7);
            pnlAdvancedSettings.Controls.Add(txtUpperOperatingTemp);
            pnlAdvancedSettings.Controls.Add(label6);
            pnlAdvancedSettings.Controls.Add(txtExpectedOilLife);
            pnlAdvancedSettings.Controls.Add(label5);
            pnlAdvancedSettings.Controls.Add(txtOilLifeTDN);
            pnlAdvancedSettings.Controls.Add(label4);
            pnlAdvancedSettings.Location = new System.Drawing.Point(312, 427);
            pnlAdvancedSettings.Name = "pnlAdvancedSettings";
            pnlAdvancedSettings.Size = new System.Drawing.Size(449, 143);
            pnlAdvancedSettings.TabIndex = 18;
            pnlAdvancedSettings.Visible = false;
            // 
            // txtLowerOperatingTemp
            // 
            txtLowerOperatingTemp.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtLowerOperatingTemp.Location = new System.Drawing.Point(250, 100);
            txtLowerOperatingTemp.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtLowerOperatingTemp.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtLowerOperatingTemp.Name = "txtLowerOperatingTemp";
            txtLowerOperatingTemp.Size = new System.Drawing.Size(174, 23);
            txtLowerOperatingTemp.TabIndex = 7;
            txtLowerOperatingTemp.ValueChanged += TxtLowerOperatingTemp_ValueChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(32, 106);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(192, 17);
            label7.TabIndex = 6;
            label7.Text = "Lower Operating Temperature (C)";
            // 
            // txtUpperOperatingTemp
            // 
            txtUpperOperatingTemp.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtUpperOperatingTemp.Location = new System.Drawing.Point(250, 71);
            txtUpperOperatingTemp.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtUpperOperatingTemp.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtUpperOperatingTemp.Name = "txtUpperOperatingTemp";
            txtUpperOperatingTemp.Size = new System.Drawing.Size(174, 23);
            txtUpperOperatingTemp.TabIndex = 5;
            txtUpperOperatingTemp.ValueChanged += TxtUpperOperatingTemp_ValueChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(32, 77);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(193, 17);
            label6.TabIndex = 4;
            label6.Text = "Upper Operating Temperature (C)";
            // 
            // txtExpectedOilLife
            // 
            txtExpectedOilLife.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtExpectedOilLife.Location = new System.Drawing.Point(250, 42);
            txtExpectedOilLife.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtExpectedOilLife.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtExpectedOilLife.Name = "txtExpectedOilLife";
            txtExpectedOilLife.Size = new System.Drawing.Size(174, 23);
            txtExpectedOilLife.TabIndex = 3;
            txtExpectedOilLife.ValueChanged += TxtExpectedOilLife_ValueChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(32, 48);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(204, 17);
            label5.TabIndex = 2;
            label5.Text = "Expected Oil Life (Operating Hours)";
            // 
            // txtOilLifeTDN
            // 
            txtOilLifeTDN.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOilLifeTDN.Location = new System.Drawing.Point(250, 13);
            txtOilLifeTDN.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOilLifeTDN.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOilLifeTDN.Name = "txtOilLifeTDN";
            txtOilLifeTDN.Size = new System.Drawing.Size(174, 23);
            txtOilLifeTDN.TabIndex = 1;
            txtOilLifeTDN.ValueChanged += TxtOilLifeTDN_ValueChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(32, 19);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(120, 17);
            label4.TabIndex = 0;
            label4.Text = "Oil End of Life (TDN)";
            // 
            // chkShowAdvanced
            // 
            chkShowAdvanced.AutoSize = true;
            chkShowAdvanced.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkShowAdvanced.Location = new System.Drawing.Point(312, 400);
            chkShowAdvanced.Name = "chkShowAdvanced";
            chkShowAdvanced.Size = new System.Drawing.Size(184, 21);
            chkShowAdvanced.TabIndex = 19;
            chkShowAdvanced.Text = "Show Advanced Parameters";
            chkShowAdvanced.UseVisualStyleBackColor = true;
            chkShowAdvanced.CheckedChanged += chkShowAdvanced_CheckedChanged;
            // 
            // tmrUpdate
            // 
            tmrUpdate.Enabled = true;
            tmrUpdate.Interval = 250;
            tmrUpdate.Tick += TmrUpdate_Tick;
            // 
            // btnHome
            // 
            btnHome.ButtonImage = Properties.Resources.Menu___Home__icon_only_1;
            btnHome.LabelText = "Home";
            btnHome.Location = new System.Drawing.Point(25, 254);
            btnHome.Name = "btnHome";
            btnHome.Size = new System.Drawing.Size(184, 52);
            btnHome.TabIndex = 15;
            btnHome.Click += btnHome_Click;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Properties.Resources.Menu___Device_Configuration_OFF__icon_only_;
            pictureBox5.Location = new System.Drawing.Point(35, 170);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(100, 64);
            pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox5.TabIndex = 14;
            pictureBox5.TabStop = false;
            // 
            // btnBack
            // 
            btnBack.ButtonImage = Properties.Resources.Menu___Back__icon_only_1;
            btnBack.LabelText = "Back";
            btnBack.Location = new System.Drawing.Point(25, 312);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(184, 52);
            btnBack.TabIndex = 13;
            btnBack.Visible = false;
            btnBack.Click += btnHome_Click;
            // 
            // pnlAdvancedSettingsOldRALNELIX
            // 
            pnlAdvancedSettingsOldRALNELIX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlAdvancedSettingsOldRALNELIX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label14);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label13);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtOilQualNegDegRateAlarm);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtOilQualHighDegRateAlarm);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtUnderTempAlarm);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtOverOpTempAlarm);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtNegDegradationAlarm);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtEOLAlarm);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtOilQualNegDegRateWarn);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label11);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtOilQualHighDegRateWarn);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label12);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtUnderTempWarn);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label1);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtOverTempWarn);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label8);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtNegDegradationWarn);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label9);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(txtEOLWarn);
            pnlAdvancedSettingsOldRALNELIX.Controls.Add(label10);
            pnlAdvancedSettingsOldRALNELIX.Location = new System.Drawing.Point(610, 334);
            pnlAdvancedSettingsOldRALNELIX.Name = "pnlAdvancedSettingsOldRALNELIX";
            pnlAdvancedSettingsOldRALNELIX.Size = new System.Drawing.Size(647, 205);
            pnlAdvancedSettingsOldRALNELIX.TabIndex = 20;
            pnlAdvancedSettingsOldRALNELIX.Visible = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label14.Location = new System.Drawing.Point(480, 2);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(73, 17);
            label14.TabIndex = 19;
            label14.Text = "Alarm Level";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(291, 2);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(85, 17);
            label13.TabIndex = 18;
            label13.Text = "Warning Level";
            // 
            // txtOilQualNegDegRateAlarm
            // 
            txtOilQualNegDegRateAlarm.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOilQualNegDegRateAlarm.Location = new System.Drawing.Point(433, 167);
            txtOilQualNegDegRateAlarm.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOilQualNegDegRateAlarm.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOilQualNegDegRateAlarm.Name = "txtOilQualNegDegRateAlarm";
            txtOilQualNegDegRateAlarm.Size = new System.Drawing.Size(174, 23);
            txtOilQualNegDegRateAlarm.TabIndex = 17;
            txtOilQualNegDegRateAlarm.ValueChanged += txtOilQualNegDegRateAlarm_ValueChanged;
            // 
            // txtOilQualHighDegRateAlarm
            // 
            txtOilQualHighDegRateAlarm.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOilQualHighDegRateAlarm.Location = new System.Drawing.Point(433, 138);
            txtOilQualHighDegRateAlarm.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOilQualHighDegRateAlarm.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOilQualHighDegRateAlarm.Name = "txtOilQualHighDegRateAlarm";
            txtOilQualHighDegRateAlarm.Size = new System.Drawing.Size(174, 23);
            txtOilQualHighDegRateAlarm.TabIndex = 16;
            txtOilQualHighDegRateAlarm.ValueChanged += txtOilQualHighDegRateAlarm_ValueChanged;
            // 
            // txtUnderTempAlarm
            // 
            txtUnderTempAlarm.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtUnderTempAlarm.Location = new System.Drawing.Point(433, 109);
            txtUnderTempAlarm.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtUnderTempAlarm.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtUnderTempAlarm.Name = "txtUnderTempAlarm";
            txtUnderTempAlarm.Size = new System.Drawing.Size(174, 23);
            txtUnderTempAlarm.TabIndex = 15;
            txtUnderTempAlarm.ValueChanged += txtUnderTempAlarm_ValueChanged;
            // 
            // txtOverOpTempAlarm
            // 
            txtOverOpTempAlarm.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOverOpTempAlarm.Location = new System.Drawing.Point(433, 80);
            txtOverOpTempAlarm.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOverOpTempAlarm.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOverOpTempAlarm.Name = "txtOverOpTempAlarm";
            txtOverOpTempAlarm.Size = new System.Drawing.Size(174, 23);
            txtOverOpTempAlarm.TabIndex = 14;
            txtOverOpTempAlarm.ValueChanged += txtOverOpTempAlarm_ValueChanged;
            // 
            // txtNegDegradationAlarm
            // 
            txtNegDegradationAlarm.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtNegDegradationAlarm.Location = new System.Drawing.Point(433, 51);
            txtNegDegradationAlarm.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtNegDegradationAlarm.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtNegDegradationAlarm.Name = "txtNegDegradationAlarm";
            txtNegDegradationAlarm.Size = new System.Drawing.Size(174, 23);
            txtNegDegradationAlarm.TabIndex = 13;
            txtNegDegradationAlarm.ValueChanged += txtNegDegradationAlarm_ValueChanged;
            // 
            // txtEOLAlarm
            // 
            txtEOLAlarm.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEOLAlarm.Location = new System.Drawing.Point(433, 22);
            txtEOLAlarm.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtEOLAlarm.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtEOLAlarm.Name = "txtEOLAlarm";
            txtEOLAlarm.Size = new System.Drawing.Size(174, 23);
            txtEOLAlarm.TabIndex = 12;
            txtEOLAlarm.ValueChanged += txtEOLAlarm_ValueChanged;
            // 
            // txtOilQualNegDegRateWarn
            // 
            txtOilQualNegDegRateWarn.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOilQualNegDegRateWarn.Location = new System.Drawing.Point(245, 167);
            txtOilQualNegDegRateWarn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOilQualNegDegRateWarn.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOilQualNegDegRateWarn.Name = "txtOilQualNegDegRateWarn";
            txtOilQualNegDegRateWarn.Size = new System.Drawing.Size(174, 23);
            txtOilQualNegDegRateWarn.TabIndex = 11;
            txtOilQualNegDegRateWarn.ValueChanged += txtOilQualNegDegRateWarn_ValueChanged;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(11, 173);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(219, 17);
            label11.TabIndex = 10;
            label11.Text = "Oil Quality Negative Degredation Rate";
            // 
            // txtOilQualHighDegRateWarn
            // 
            txtOilQualHighDegRateWarn.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOilQualHighDegRateWarn.Location = new System.Drawing.Point(245, 138);
            txtOilQualHighDegRateWarn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOilQualHighDegRateWarn.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOilQualHighDegRateWarn.Name = "txtOilQualHighDegRateWarn";
            txtOilQualHighDegRateWarn.Size = new System.Drawing.Size(174, 23);
            txtOilQualHighDegRateWarn.TabIndex = 9;
            txtOilQualHighDegRateWarn.ValueChanged += txtOilQualHighDegRateWarn_ValueChanged;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label12.Location = new System.Drawing.Point(11, 144);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(195, 17);
            label12.TabIndex = 8;
            label12.Text = "Oil Quality High Degredation Rate";
            // 
            // txtUnderTempWarn
            // 
            txtUnderTempWarn.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtUnderTempWarn.Location = new System.Drawing.Point(245, 109);
            txtUnderTempWarn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtUnderTempWarn.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtUnderTempWarn.Name = "txtUnderTempWarn";
            txtUnderTempWarn.Size = new System.Drawing.Size(174, 23);
            txtUnderTempWarn.TabIndex = 7;
            txtUnderTempWarn.ValueChanged += txtUnderTempWarn_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(11, 115);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(135, 17);
            label1.TabIndex = 6;
            label1.Text = "Under Temperature (C)";
            // 
            // txtOverTempWarn
            // 
            txtOverTempWarn.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOverTempWarn.Location = new System.Drawing.Point(245, 80);
            txtOverTempWarn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtOverTempWarn.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtOverTempWarn.Name = "txtOverTempWarn";
            txtOverTempWarn.Size = new System.Drawing.Size(174, 23);
            txtOverTempWarn.TabIndex = 5;
            txtOverTempWarn.ValueChanged += txtOverTempWarn_ValueChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(11, 86);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(128, 17);
            label8.TabIndex = 4;
            label8.Text = "Over Temperature (C)";
            // 
            // txtNegDegradationWarn
            // 
            txtNegDegradationWarn.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtNegDegradationWarn.Location = new System.Drawing.Point(245, 51);
            txtNegDegradationWarn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtNegDegradationWarn.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtNegDegradationWarn.Name = "txtNegDegradationWarn";
            txtNegDegradationWarn.Size = new System.Drawing.Size(174, 23);
            txtNegDegradationWarn.TabIndex = 3;
            txtNegDegradationWarn.ValueChanged += txtNegDegradationWarn_ValueChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(11, 57);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(225, 17);
            label9.TabIndex = 2;
            label9.Text = "Oil Quality Negative Degredation (TDN)";
            // 
            // txtEOLWarn
            // 
            txtEOLWarn.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEOLWarn.Location = new System.Drawing.Point(245, 22);
            txtEOLWarn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtEOLWarn.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtEOLWarn.Name = "txtEOLWarn";
            txtEOLWarn.Size = new System.Drawing.Size(174, 23);
            txtEOLWarn.TabIndex = 1;
            txtEOLWarn.ValueChanged += txtEOLWarn_ValueChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(11, 28);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(163, 17);
            label10.TabIndex = 0;
            label10.Text = "Oil Quality End of Life (TDN)";
            // 
            // DisplayExpressConfig25
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1027, 748);
            Controls.Add(pnlAdvancedSettingsOldRALNELIX);
            Controls.Add(chkShowAdvanced);
            Controls.Add(pnlAdvancedSettings);
            Controls.Add(panel2);
            Controls.Add(btnNext);
            Controls.Add(label2);
            Controls.Add(panel1);
            Controls.Add(pictureBox4);
            Controls.Add(lblHeader);
            Controls.Add(pictureBox3);
            Name = "DisplayExpressConfig25";
            ShowPageCounter = true;
            ShowPageCounter25 = true;
            Text = "Select the application that the device will be used with:";
            Load += DisplayExpressConfig25_Load;
            Shown += DisplayExpressConfig25_Shown;
            Controls.SetChildIndex(pictureBox3, 0);
            Controls.SetChildIndex(lblHeader, 0);
            Controls.SetChildIndex(pictureBox4, 0);
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(btnNext, 0);
            Controls.SetChildIndex(panel2, 0);
            Controls.SetChildIndex(pnlAdvancedSettings, 0);
            Controls.SetChildIndex(chkShowAdvanced, 0);
            Controls.SetChildIndex(pnlLeft, 0);
            Controls.SetChildIndex(pageCounter, 0);
            Controls.SetChildIndex(pnlAdvancedSettingsOldRALNELIX, 0);
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            pnlAdvancedSettings.ResumeLayout(false);
            pnlAdvancedSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtLowerOperatingTemp).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUpperOperatingTemp).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtExpectedOilLife).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOilLifeTDN).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            pnlAdvancedSettingsOldRALNELIX.ResumeLayout(false);
            pnlAdvancedSettingsOldRALNELIX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtOilQualNegDegRateAlarm).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOilQualHighDegRateAlarm).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUnderTempAlarm).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOverOpTempAlarm).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNegDegradationAlarm).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEOLAlarm).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOilQualNegDegRateWarn).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOilQualHighDegRateWarn).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUnderTempWarn).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOverTempWarn).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNegDegradationWarn).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEOLWarn).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private enum EAlert
        {
            PosConditionWarning,
            PosConditionAlarm,
            NegConditionWarning,
            NegConditionAlarm,
            PosTemperatureWarning,
            PosTemperatureAlarm,
            NegTemperatureWarning,
            NegTemperatureAlarm,
            PosRateOfCondWarning,
            PosRateOfCondAlarm,
            NegRateOfCondWarning,
            NegRateOfCondAlarm,
        }
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.RadioButton EngineRadioButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton GearboxRadioButton;
        private System.Windows.Forms.RadioButton HydraulicsRadioButton;
        private System.Windows.Forms.RadioButton CompressorRadioButton;
        private System.Windows.Forms.RadioButton TransformerRadioButton;
        private System.Windows.Forms.Label label2;
        private Button25Yellow btnNext;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlAdvancedSettings;
        private System.Windows.Forms.CheckBox chkShowAdvanced;
        private System.Windows.Forms.CheckBox chkSystemTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpDateTime;
        private System.Windows.Forms.NumericUpDown txtLowerOperatingTemp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown txtUpperOperatingTemp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown txtExpectedOilLife;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown txtOilLifeTDN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer tmrUpdate;
        private Button25 btnHome;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Button25 btnBack;
        private System.Windows.Forms.RadioButton OtherRadioButton;
        private System.Windows.Forms.Panel pnlAdvancedSettingsOldRALNELIX;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown txtOilQualNegDegRateAlarm;
        private System.Windows.Forms.NumericUpDown txtOilQualHighDegRateAlarm;
        private System.Windows.Forms.NumericUpDown txtUnderTempAlarm;
        private System.Windows.Forms.NumericUpDown txtOverOpTempAlarm;
        private System.Windows.Forms.NumericUpDown txtNegDegradationAlarm;
        private System.Windows.Forms.NumericUpDown txtEOLAlarm;
        private System.Windows.Forms.NumericUpDown txtOilQualNegDegRateWarn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown txtOilQualHighDegRateWarn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown txtUnderTempWarn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown txtOverTempWarn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown txtNegDegradationWarn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown txtEOLWarn;
        private System.Windows.Forms.Label label10;
    }
}
