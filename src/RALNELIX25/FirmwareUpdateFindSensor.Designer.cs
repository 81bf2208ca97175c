namespace Ralnelix.RALNELIX25
{
    partial class FirmwareUpdateFindSensor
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateFindSensor));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblInstruction1 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnlSensorInfo = new System.Windows.Forms.Panel();
            this.txtSerialNumber = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblSensorFound = new System.Windows.Forms.Label();
            this.pctLoadingIcon = new System.Windows.Forms.PictureBox();
            this.lblSensorCounter = new System.Windows.Forms.Label();
            this.pnlNoSensorFound = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.notFoundTimer = new System.Windows.Forms.Timer(this.components);
            this.lblComportDetected = new System.Windows.Forms.Label();
            this.btnRestart = new System.Windows.Forms.Button();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlSensorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).BeginInit();
            this.pnlNoSensorFound.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pictureBox4);
            this.pnlLeft.Size = new System.Drawing.Size(259, 748);
            this.pnlLeft.Controls.SetChildIndex(this.pictureBox4, 0);
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(259, 748);
            this.pageCounter.Size = new System.Drawing.Size(768, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Ralnelix.Properties.Resources.datalogging;
            this.pictureBox1.Location = new System.Drawing.Point(271, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 85);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblHeader.Location = new System.Drawing.Point(349, 36);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(272, 34);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "SENSE1 Configuration";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Gold;
            this.btnNext.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(108, 320);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(299, 47);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Ralnelix.Properties.Resources.settingsicon;
            this.pictureBox3.Location = new System.Drawing.Point(274, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(69, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // lblInstruction1
            // 
            this.lblInstruction1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction1.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblInstruction1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblInstruction1.Location = new System.Drawing.Point(321, 91);
            this.lblInstruction1.Name = "lblInstruction1";
            this.lblInstruction1.Size = new System.Drawing.Size(624, 105);
            this.lblInstruction1.TabIndex = 8;
            this.lblInstruction1.Text = "Plug the sensor into your laptop using the Cable J provided";
            this.lblInstruction1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Ralnelix.Properties.Resources.Menu___Device_Configuration_OFF__icon_only_;
            this.pictureBox4.Location = new System.Drawing.Point(35, 157);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            // 
            // pnlSensorInfo
            // 
            this.pnlSensorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSensorInfo.Controls.Add(this.txtSerialNumber);
            this.pnlSensorInfo.Controls.Add(this.label2);
            this.pnlSensorInfo.Controls.Add(this.pictureBox10);
            this.pnlSensorInfo.Controls.Add(this.lblFirmwareVersion);
            this.pnlSensorInfo.Controls.Add(this.lblSerialNumber);
            this.pnlSensorInfo.Controls.Add(this.lblSensorFound);
            this.pnlSensorInfo.Controls.Add(this.btnNext);
            this.pnlSensorInfo.Location = new System.Drawing.Point(384, 310);
            this.pnlSensorInfo.Name = "pnlSensorInfo";
            this.pnlSensorInfo.Size = new System.Drawing.Size(536, 382);
            this.pnlSensorInfo.TabIndex = 15;
            this.pnlSensorInfo.Visible = false;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSerialNumber.Font = new System.Drawing.Font("Aptos", 14.25F);
            this.txtSerialNumber.Location = new System.Drawing.Point(167, 283);
            this.txtSerialNumber.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(200, 31);
            this.txtSerialNumber.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.label2.Location = new System.Drawing.Point(3, 246);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(530, 35);
            this.label2.TabIndex = 10;
            this.label2.Text = "Optional: Set Serial Number";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox10.Image = global::Ralnelix.Properties.Resources.Tick___Green;
            this.pictureBox10.Location = new System.Drawing.Point(220, 91);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(83, 76);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox10.TabIndex = 8;
            this.pictureBox10.TabStop = false;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirmwareVersion.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblFirmwareVersion.Location = new System.Drawing.Point(3, 208);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(530, 38);
            this.lblFirmwareVersion.TabIndex = 7;
            this.lblFirmwareVersion.Text = "Sensor Found";
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblSerialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSerialNumber.Location = new System.Drawing.Point(3, 170);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(530, 36);
            this.lblSerialNumber.TabIndex = 6;
            this.lblSerialNumber.Text = "Sensor Found";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSensorFound
            // 
            this.lblSensorFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensorFound.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblSensorFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblSensorFound.Location = new System.Drawing.Point(3, 34);
            this.lblSensorFound.Name = "lblSensorFound";
            this.lblSensorFound.Size = new System.Drawing.Size(530, 38);
            this.lblSensorFound.TabIndex = 5;
            this.lblSensorFound.Text = "Sensor Found";
            this.lblSensorFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctLoadingIcon
            // 
            this.pctLoadingIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctLoadingIcon.Image = global::Ralnelix.Properties.Resources.Config_sensor_animation_v4;
            this.pctLoadingIcon.Location = new System.Drawing.Point(384, 199);
            this.pctLoadingIcon.Name = "pctLoadingIcon";
            this.pctLoadingIcon.Size = new System.Drawing.Size(536, 105);
            this.pctLoadingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLoadingIcon.TabIndex = 26;
            this.pctLoadingIcon.TabStop = false;
            // 
            // lblSensorCounter
            // 
            this.lblSensorCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensorCounter.AutoSize = true;
            this.lblSensorCounter.Location = new System.Drawing.Point(935, 9);
            this.lblSensorCounter.Name = "lblSensorCounter";
            this.lblSensorCounter.Size = new System.Drawing.Size(67, 14);
            this.lblSensorCounter.TabIndex = 27;
            this.lblSensorCounter.Text = "Sensor 1 of 1";
            this.lblSensorCounter.Visible = false;
            // 
            // pnlNoSensorFound
            // 
            this.pnlNoSensorFound.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoSensorFound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pnlNoSensorFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNoSensorFound.Controls.Add(this.label1);
            this.pnlNoSensorFound.Location = new System.Drawing.Point(355, 319);
            this.pnlNoSensorFound.Name = "pnlNoSensorFound";
            this.pnlNoSensorFound.Size = new System.Drawing.Size(590, 177);
            this.pnlNoSensorFound.TabIndex = 28;
            this.pnlNoSensorFound.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(547, 155);
            this.label1.TabIndex = 9;
            this.label1.Text = "No sensor has been detected. Please ensure the sensor and cable are connected via" +
    " USB. If they\'re both connected, try disconnecting and reconnecting the USB.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // notFoundTimer
            // 
            this.notFoundTimer.Interval = 1000;
            this.notFoundTimer.Tick += new System.EventHandler(this.notFoundTimer_Tick);
            // 
            // lblComportDetected
            // 
            this.lblComportDetected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComportDetected.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComportDetected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblComportDetected.Location = new System.Drawing.Point(583, 280);
            this.lblComportDetected.Name = "lblComportDetected";
            this.lblComportDetected.Size = new System.Drawing.Size(141, 21);
            this.lblComportDetected.TabIndex = 29;
            this.lblComportDetected.Text = "COM port detected";
            this.lblComportDetected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComportDetected.Visible = false;
            // 
            // btnRestart
            // 
            this.btnRestart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestart.BackColor = System.Drawing.Color.Gold;
            this.btnRestart.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestart.Location = new System.Drawing.Point(492, 185);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(299, 47);
            this.btnRestart.TabIndex = 30;
            this.btnRestart.Text = "Restart";
            this.btnRestart.UseVisualStyleBackColor = false;
            this.btnRestart.Visible = false;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // FirmwareUpdateFindSensor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.lblComportDetected);
            this.Controls.Add(this.pnlNoSensorFound);
            this.Controls.Add(this.lblSensorCounter);
            this.Controls.Add(this.pctLoadingIcon);
            this.Controls.Add(this.pnlSensorInfo);
            this.Controls.Add(this.lblInstruction1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirmwareUpdateFindSensor";
            this.ShowPageCounter = true;
            this.ShowPageCounter25 = true;
            this.Load += new System.EventHandler(this.FirmwareUpdateFindSensor_Load);
            this.Shown += new System.EventHandler(this.FirmwareUpdateFindSensor_Shown);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblInstruction1, 0);
            this.Controls.SetChildIndex(this.pnlSensorInfo, 0);
            this.Controls.SetChildIndex(this.pctLoadingIcon, 0);
            this.Controls.SetChildIndex(this.lblSensorCounter, 0);
            this.Controls.SetChildIndex(this.pnlNoSensorFound, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.lblComportDetected, 0);
            this.Controls.SetChildIndex(this.btnRestart, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlSensorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).EndInit();
            this.pnlNoSensorFound.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblInstruction1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnlSensorInfo;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblSensorFound;
        private System.Windows.Forms.PictureBox pctLoadingIcon;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lblSensorCounter;
        private System.Windows.Forms.Panel pnlNoSensorFound;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer notFoundTimer;
        private System.Windows.Forms.Label lblComportDetected;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txtSerialNumber;
    }
}
