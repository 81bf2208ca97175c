namespace Ralnelix
{
    partial class Sense1ConfigAdditionalSettings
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
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnHome = new Ralnelix.RALNELIX25.Button25();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnBack = new Ralnelix.RALNELIX25.Button25();
            this.pnlCommunication = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNodeID = new System.Windows.Forms.NumericUpDown();
            this.chkSelfStarting = new System.Windows.Forms.CheckBox();
            this.rdbCanOpen = new System.Windows.Forms.RadioButton();
            this.rdbJ1939 = new System.Windows.Forms.RadioButton();
            this.rdbModbus = new System.Windows.Forms.RadioButton();
            this.rdbPeltaren = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.pctLoading = new System.Windows.Forms.PictureBox();
            this.chkAdvancedConfiguration = new System.Windows.Forms.CheckBox();
            this.pnlAdvancedConfiguration = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtExpectedOilLife = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtExpectedEndOfLife = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUpperOperatingTemperature = new System.Windows.Forms.NumericUpDown();
            this.cbxCustomerConfiguration = new System.Windows.Forms.ComboBox();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlCommunication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNodeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoading)).BeginInit();
            this.pnlAdvancedConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedOilLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedEndOfLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperOperatingTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnHome);
            this.pnlLeft.Controls.Add(this.pictureBox4);
            this.pnlLeft.Controls.Add(this.btnBack);
            this.pnlLeft.Controls.SetChildIndex(this.btnBack, 0);
            this.pnlLeft.Controls.SetChildIndex(this.pictureBox4, 0);
            this.pnlLeft.Controls.SetChildIndex(this.btnHome, 0);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Ralnelix.Properties.Resources.settingsicon;
            this.pictureBox3.Location = new System.Drawing.Point(281, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(69, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblHeader.Location = new System.Drawing.Point(356, 31);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(344, 43);
            this.lblHeader.TabIndex = 6;
            this.lblHeader.Text = "SENSE1 Configuration";
            // 
            // btnHome
            // 
            this.btnHome.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Home__icon_only_1;
            this.btnHome.LabelText = "Home";
            this.btnHome.Location = new System.Drawing.Point(25, 239);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(184, 52);
            this.btnHome.TabIndex = 12;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Ralnelix.Properties.Resources.Menu___Device_Configuration_OFF__icon_only_;
            this.pictureBox4.Location = new System.Drawing.Point(35, 155);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Back__icon_only_1;
            this.btnBack.LabelText = "Back";
            this.btnBack.Location = new System.Drawing.Point(25, 297);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(184, 52);
            this.btnBack.TabIndex = 10;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pnlCommunication
            // 
            this.pnlCommunication.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCommunication.Controls.Add(this.label3);
            this.pnlCommunication.Controls.Add(this.cmbBaud);
            this.pnlCommunication.Controls.Add(this.label2);
            this.pnlCommunication.Controls.Add(this.label1);
            this.pnlCommunication.Controls.Add(this.txtNodeID);
            this.pnlCommunication.Controls.Add(this.chkSelfStarting);
            this.pnlCommunication.Controls.Add(this.rdbCanOpen);
            this.pnlCommunication.Controls.Add(this.rdbJ1939);
            this.pnlCommunication.Controls.Add(this.rdbModbus);
            this.pnlCommunication.Controls.Add(this.rdbPeltaren);
            this.pnlCommunication.Enabled = false;
            this.pnlCommunication.Location = new System.Drawing.Point(281, 128);
            this.pnlCommunication.Name = "pnlCommunication";
            this.pnlCommunication.Size = new System.Drawing.Size(734, 221);
            this.pnlCommunication.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Aptos", 12F);
            this.label3.Location = new System.Drawing.Point(497, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 25);
            this.label3.TabIndex = 15;
            this.label3.Text = "Bit Rate";
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Location = new System.Drawing.Point(568, 70);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(121, 28);
            this.cmbBaud.TabIndex = 14;
            this.cmbBaud.SelectedValueChanged += new System.EventHandler(this.cmbBaud_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Aptos", 12F);
            this.label2.Location = new System.Drawing.Point(564, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 25);
            this.label2.TabIndex = 13;
            this.label2.Text = "Address and Timings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Aptos", 12F);
            this.label1.Location = new System.Drawing.Point(497, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 25);
            this.label1.TabIndex = 12;
            this.label1.Text = "Node ID";
            // 
            // txtNodeID
            // 
            this.txtNodeID.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.txtNodeID.Location = new System.Drawing.Point(567, 41);
            this.txtNodeID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtNodeID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNodeID.Name = "txtNodeID";
            this.txtNodeID.Size = new System.Drawing.Size(120, 27);
            this.txtNodeID.TabIndex = 11;
            this.txtNodeID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNodeID.ValueChanged += new System.EventHandler(this.txtNodeID_ValueChanged);
            // 
            // chkSelfStarting
            // 
            this.chkSelfStarting.AutoSize = true;
            this.chkSelfStarting.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.chkSelfStarting.Location = new System.Drawing.Point(245, 155);
            this.chkSelfStarting.Name = "chkSelfStarting";
            this.chkSelfStarting.Size = new System.Drawing.Size(119, 26);
            this.chkSelfStarting.TabIndex = 10;
            this.chkSelfStarting.Text = "Self Starting";
            this.chkSelfStarting.UseVisualStyleBackColor = true;
            this.chkSelfStarting.CheckedChanged += new System.EventHandler(this.chkSelfStarting_CheckedChanged);
            // 
            // rdbCanOpen
            // 
            this.rdbCanOpen.AutoSize = true;
            this.rdbCanOpen.Font = new System.Drawing.Font("Aptos", 12F);
            this.rdbCanOpen.Location = new System.Drawing.Point(33, 149);
            this.rdbCanOpen.Name = "rdbCanOpen";
            this.rdbCanOpen.Size = new System.Drawing.Size(235, 29);
            this.rdbCanOpen.TabIndex = 9;
            this.rdbCanOpen.TabStop = true;
            this.rdbCanOpen.Text = "CANopen over CANbus";
            this.rdbCanOpen.UseVisualStyleBackColor = true;
            this.rdbCanOpen.CheckedChanged += new System.EventHandler(this.rdbCanOpen_CheckedChanged);
            // 
            // rdbJ1939
            // 
            this.rdbJ1939.AutoSize = true;
            this.rdbJ1939.Font = new System.Drawing.Font("Aptos", 12F);
            this.rdbJ1939.Location = new System.Drawing.Point(33, 109);
            this.rdbJ1939.Name = "rdbJ1939";
            this.rdbJ1939.Size = new System.Drawing.Size(202, 29);
            this.rdbJ1939.TabIndex = 8;
            this.rdbJ1939.TabStop = true;
            this.rdbJ1939.Text = "J1939 over CANbus";
            this.rdbJ1939.UseVisualStyleBackColor = true;
            this.rdbJ1939.CheckedChanged += new System.EventHandler(this.rdbJ1939_CheckedChanged);
            // 
            // rdbModbus
            // 
            this.rdbModbus.AutoSize = true;
            this.rdbModbus.Font = new System.Drawing.Font("Aptos", 12F);
            this.rdbModbus.Location = new System.Drawing.Point(33, 65);
            this.rdbModbus.Name = "rdbModbus";
            this.rdbModbus.Size = new System.Drawing.Size(245, 29);
            this.rdbModbus.TabIndex = 7;
            this.rdbModbus.TabStop = true;
            this.rdbModbus.Text = "Modbus RTU over RS485";
            this.rdbModbus.UseVisualStyleBackColor = true;
            this.rdbModbus.CheckedChanged += new System.EventHandler(this.rdbModbus_CheckedChanged);
            // 
            // rdbPeltaren
            // 
            this.rdbPeltaren.AutoSize = true;
            this.rdbPeltaren.Font = new System.Drawing.Font("Aptos", 12F);
            this.rdbPeltaren.Location = new System.Drawing.Point(33, 25);
            this.rdbPeltaren.Name = "rdbPeltaren";
            this.rdbPeltaren.Size = new System.Drawing.Size(212, 29);
            this.rdbPeltaren.TabIndex = 6;
            this.rdbPeltaren.TabStop = true;
            this.rdbPeltaren.Text = "PeltaRen over RS485";
            this.rdbPeltaren.UseVisualStyleBackColor = true;
            this.rdbPeltaren.CheckedChanged += new System.EventHandler(this.rdbPeltaren_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Gold;
            this.btnNext.Enabled = false;
            this.btnNext.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(528, 645);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(295, 47);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pctLoading
            // 
            this.pctLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctLoading.Image = global::Ralnelix.Properties.Resources.Updating_Icon___animated_v21;
            this.pctLoading.Location = new System.Drawing.Point(633, 211);
            this.pctLoading.Name = "pctLoading";
            this.pctLoading.Size = new System.Drawing.Size(100, 100);
            this.pctLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLoading.TabIndex = 9;
            this.pctLoading.TabStop = false;
            // 
            // chkAdvancedConfiguration
            // 
            this.chkAdvancedConfiguration.AutoSize = true;
            this.chkAdvancedConfiguration.Enabled = false;
            this.chkAdvancedConfiguration.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.chkAdvancedConfiguration.Location = new System.Drawing.Point(281, 368);
            this.chkAdvancedConfiguration.Name = "chkAdvancedConfiguration";
            this.chkAdvancedConfiguration.Size = new System.Drawing.Size(206, 26);
            this.chkAdvancedConfiguration.TabIndex = 11;
            this.chkAdvancedConfiguration.Text = "Advanced Configuration";
            this.chkAdvancedConfiguration.UseVisualStyleBackColor = true;
            this.chkAdvancedConfiguration.CheckedChanged += new System.EventHandler(this.chkAdvancedConfiguration_CheckedChanged);
            // 
            // pnlAdvancedConfiguration
            // 
            this.pnlAdvancedConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAdvancedConfiguration.Controls.Add(this.label7);
            this.pnlAdvancedConfiguration.Controls.Add(this.txtExpectedOilLife);
            this.pnlAdvancedConfiguration.Controls.Add(this.label6);
            this.pnlAdvancedConfiguration.Controls.Add(this.txtExpectedEndOfLife);
            this.pnlAdvancedConfiguration.Controls.Add(this.label4);
            this.pnlAdvancedConfiguration.Controls.Add(this.txtUpperOperatingTemperature);
            this.pnlAdvancedConfiguration.Location = new System.Drawing.Point(281, 395);
            this.pnlAdvancedConfiguration.Name = "pnlAdvancedConfiguration";
            this.pnlAdvancedConfiguration.Size = new System.Drawing.Size(734, 121);
            this.pnlAdvancedConfiguration.TabIndex = 12;
            this.pnlAdvancedConfiguration.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Aptos", 12F);
            this.label7.Location = new System.Drawing.Point(13, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 25);
            this.label7.TabIndex = 20;
            this.label7.Text = "Expected Oil Life";
            // 
            // txtExpectedOilLife
            // 
            this.txtExpectedOilLife.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.txtExpectedOilLife.Location = new System.Drawing.Point(245, 75);
            this.txtExpectedOilLife.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtExpectedOilLife.Name = "txtExpectedOilLife";
            this.txtExpectedOilLife.Size = new System.Drawing.Size(120, 27);
            this.txtExpectedOilLife.TabIndex = 19;
            this.txtExpectedOilLife.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Aptos", 12F);
            this.label6.Location = new System.Drawing.Point(13, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(215, 25);
            this.label6.TabIndex = 18;
            this.label6.Text = "Expected Oil End of Life";
            // 
            // txtExpectedEndOfLife
            // 
            this.txtExpectedEndOfLife.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.txtExpectedEndOfLife.Location = new System.Drawing.Point(245, 46);
            this.txtExpectedEndOfLife.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtExpectedEndOfLife.Name = "txtExpectedEndOfLife";
            this.txtExpectedEndOfLife.Size = new System.Drawing.Size(120, 27);
            this.txtExpectedEndOfLife.TabIndex = 17;
            this.txtExpectedEndOfLife.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Aptos", 12F);
            this.label4.Location = new System.Drawing.Point(13, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(270, 25);
            this.label4.TabIndex = 14;
            this.label4.Text = "Upper Operating Temperature";
            // 
            // txtUpperOperatingTemperature
            // 
            this.txtUpperOperatingTemperature.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.txtUpperOperatingTemperature.Location = new System.Drawing.Point(245, 17);
            this.txtUpperOperatingTemperature.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtUpperOperatingTemperature.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.txtUpperOperatingTemperature.Name = "txtUpperOperatingTemperature";
            this.txtUpperOperatingTemperature.Size = new System.Drawing.Size(120, 27);
            this.txtUpperOperatingTemperature.TabIndex = 13;
            this.txtUpperOperatingTemperature.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            // 
            // cbxCustomerConfiguration
            // 
            this.cbxCustomerConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCustomerConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCustomerConfiguration.Font = new System.Drawing.Font("Aptos", 9.75F);
            this.cbxCustomerConfiguration.FormattingEnabled = true;
            this.cbxCustomerConfiguration.Items.AddRange(new object[] {
            "-- Please Select --",
            "Standard Production",
            "Brarinor",
            "Fenvovex - S5N",
            "Fenvovex - S6N",
            "Other"});
            this.cbxCustomerConfiguration.Location = new System.Drawing.Point(528, 607);
            this.cbxCustomerConfiguration.Name = "cbxCustomerConfiguration";
            this.cbxCustomerConfiguration.Size = new System.Drawing.Size(295, 28);
            this.cbxCustomerConfiguration.TabIndex = 13;
            this.cbxCustomerConfiguration.Visible = false;
            // 
            // Sense1ConfigAdditionalSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.cbxCustomerConfiguration);
            this.Controls.Add(this.pnlAdvancedConfiguration);
            this.Controls.Add(this.chkAdvancedConfiguration);
            this.Controls.Add(this.pctLoading);
            this.Controls.Add(this.pnlCommunication);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnNext);
            this.Name = "Sense1ConfigAdditionalSettings";
            this.ShowPageCounter = true;
            this.ShowPageCounter25 = true;
            this.Text = "Sense1ConfigAdditionalSettings";
            this.Shown += new System.EventHandler(this.Sense1ConfigAdditionalSettings_Shown);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.pnlCommunication, 0);
            this.Controls.SetChildIndex(this.pctLoading, 0);
            this.Controls.SetChildIndex(this.chkAdvancedConfiguration, 0);
            this.Controls.SetChildIndex(this.pnlAdvancedConfiguration, 0);
            this.Controls.SetChildIndex(this.cbxCustomerConfiguration, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlCommunication.ResumeLayout(false);
            this.pnlCommunication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNodeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoading)).EndInit();
            this.pnlAdvancedConfiguration.ResumeLayout(false);
            this.pnlAdvancedConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedOilLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedEndOfLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperOperatingTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblHeader;
        private RALNELIX25.Button25 btnHome;
        private System.Windows.Forms.PictureBox pictureBox4;
        private RALNELIX25.Button25 btnBack;
        private System.Windows.Forms.Panel pnlCommunication;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RadioButton rdbCanOpen;
        private System.Windows.Forms.RadioButton rdbJ1939;
        private System.Windows.Forms.RadioButton rdbModbus;
        private System.Windows.Forms.RadioButton rdbPeltaren;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown txtNodeID;
        private System.Windows.Forms.CheckBox chkSelfStarting;
        private System.Windows.Forms.PictureBox pctLoading;
        private System.Windows.Forms.CheckBox chkAdvancedConfiguration;
        private System.Windows.Forms.Panel pnlAdvancedConfiguration;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown txtUpperOperatingTemperature;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown txtExpectedOilLife;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown txtExpectedEndOfLife;
        private System.Windows.Forms.ComboBox cbxCustomerConfiguration;
    }
}
