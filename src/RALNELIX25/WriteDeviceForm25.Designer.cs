namespace Ralnelix.RALNELIX25
{
    partial class WriteDeviceForm25<T>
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
            this.lblSensorCounter = new System.Windows.Forms.Label();
            this.lblWriting = new System.Windows.Forms.Label();
            this.pctWriting = new System.Windows.Forms.PictureBox();
            this.pctComplete = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblSensorList = new System.Windows.Forms.Label();
            this.btnNext = new Ralnelix.RALNELIX25.Button25Yellow();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctWriting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctComplete)).BeginInit();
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
            this.pictureBox3.Location = new System.Drawing.Point(274, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(69, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblHeader.Location = new System.Drawing.Point(349, 36);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(344, 43);
            this.lblHeader.TabIndex = 4;
            this.lblHeader.Text = "SENSE1 Configuration";
            // 
            // btnHome
            // 
            this.btnHome.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Home__icon_only_1;
            this.btnHome.LabelText = "Home";
            this.btnHome.Location = new System.Drawing.Point(25, 241);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(184, 52);
            this.btnHome.TabIndex = 7;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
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
            // btnBack
            // 
            this.btnBack.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Back__icon_only_1;
            this.btnBack.LabelText = "Back";
            this.btnBack.Location = new System.Drawing.Point(25, 299);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(184, 52);
            this.btnBack.TabIndex = 5;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // lblSensorCounter
            // 
            this.lblSensorCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensorCounter.AutoSize = true;
            this.lblSensorCounter.Location = new System.Drawing.Point(935, 9);
            this.lblSensorCounter.Name = "lblSensorCounter";
            this.lblSensorCounter.Size = new System.Drawing.Size(86, 18);
            this.lblSensorCounter.TabIndex = 8;
            this.lblSensorCounter.Text = "Sensor 1 of 1";
            this.lblSensorCounter.Visible = false;
            // 
            // lblWriting
            // 
            this.lblWriting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWriting.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWriting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblWriting.Location = new System.Drawing.Point(281, 100);
            this.lblWriting.Name = "lblWriting";
            this.lblWriting.Size = new System.Drawing.Size(730, 70);
            this.lblWriting.TabIndex = 9;
            this.lblWriting.Text = "lblWriting";
            this.lblWriting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctWriting
            // 
            this.pctWriting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctWriting.Location = new System.Drawing.Point(384, 180);
            this.pctWriting.Name = "pctWriting";
            this.pctWriting.Size = new System.Drawing.Size(536, 150);
            this.pctWriting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctWriting.TabIndex = 10;
            this.pctWriting.TabStop = false;
            // 
            // pctComplete
            // 
            this.pctComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctComplete.Image = global::Ralnelix.Properties.Resources.Tick___Green;
            this.pctComplete.Location = new System.Drawing.Point(384, 180);
            this.pctComplete.Name = "pctComplete";
            this.pctComplete.Size = new System.Drawing.Size(536, 150);
            this.pctComplete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctComplete.TabIndex = 11;
            this.pctComplete.TabStop = false;
            this.pctComplete.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(400, 345);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(504, 30);
            this.progressBar.TabIndex = 12;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSerialNumber.Location = new System.Drawing.Point(281, 395);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(730, 26);
            this.lblSerialNumber.TabIndex = 13;
            this.lblSerialNumber.Text = "Serial Number:";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblFirmwareVersion.Location = new System.Drawing.Point(281, 425);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(730, 26);
            this.lblFirmwareVersion.TabIndex = 14;
            this.lblFirmwareVersion.Text = "Firmware Version:";
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSensorList
            // 
            this.lblSensorList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensorList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSensorList.Location = new System.Drawing.Point(281, 455);
            this.lblSensorList.Name = "lblSensorList";
            this.lblSensorList.Size = new System.Drawing.Size(730, 78);
            this.lblSensorList.TabIndex = 15;
            this.lblSensorList.Text = "Sensor Serial Numbers:";
            this.lblSensorList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSensorList.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.BackgroundImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext.ButtonImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnNext.LabelText = "Next   >";
            this.btnNext.Location = new System.Drawing.Point(549, 649);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(212, 52);
            this.btnNext.TabIndex = 16;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // WriteDeviceForm25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblSensorList);
            this.Controls.Add(this.lblFirmwareVersion);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.pctComplete);
            this.Controls.Add(this.pctWriting);
            this.Controls.Add(this.lblWriting);
            this.Controls.Add(this.lblSensorCounter);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pictureBox3);
            this.Name = "WriteDeviceForm25";
            this.ShowPageCounter = false;
            this.ShowPageCounter25 = true;
            this.Text = "WriteDeviceForm25";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WriteDeviceForm25_FormClosing);
            this.Load += new System.EventHandler(this.WriteDeviceForm25_Load);
            this.Shown += new System.EventHandler(this.WriteDeviceForm25_Shown);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblSensorCounter, 0);
            this.Controls.SetChildIndex(this.lblWriting, 0);
            this.Controls.SetChildIndex(this.pctWriting, 0);
            this.Controls.SetChildIndex(this.pctComplete, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.lblSerialNumber, 0);
            this.Controls.SetChildIndex(this.lblFirmwareVersion, 0);
            this.Controls.SetChildIndex(this.lblSensorList, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctWriting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctComplete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblHeader;
        private Button25 btnHome;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25 btnBack;
        private System.Windows.Forms.Label lblSensorCounter;
        private System.Windows.Forms.Label lblWriting;
        private System.Windows.Forms.PictureBox pctWriting;
        private System.Windows.Forms.PictureBox pctComplete;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.Label lblSensorList;
        private Button25Yellow btnNext;
    }
}
