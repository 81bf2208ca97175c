namespace Ralnelix.RALNELIX25
{
    partial class Home25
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
            this.pctDeviceConfiguration = new System.Windows.Forms.PictureBox();
            this.lblDeviceConfiguration = new System.Windows.Forms.Label();
            this.pctDataLogging = new System.Windows.Forms.PictureBox();
            this.lblDataLogging = new System.Windows.Forms.Label();
            this.pctDataManagement = new System.Windows.Forms.PictureBox();
            this.lblDataManagement = new System.Windows.Forms.Label();
            this.pctSettings = new System.Windows.Forms.PictureBox();
            this.lblSettings = new System.Windows.Forms.Label();
            this.pctSupport = new System.Windows.Forms.PictureBox();
            this.lblSupport = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDeviceConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDataLogging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDataManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSupport)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Ralnelix.Properties.Resources.homescreen;
            this.pictureBox3.Location = new System.Drawing.Point(281, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(69, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblHeader.Location = new System.Drawing.Point(356, 31);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(111, 34);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Home";
            // 
            // pctDeviceConfiguration
            // 
            this.pctDeviceConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctDeviceConfiguration.Image = global::Ralnelix.Properties.Resources.Menu___Device_Configuration;
            this.pctDeviceConfiguration.Location = new System.Drawing.Point(300, 130);
            this.pctDeviceConfiguration.Name = "pctDeviceConfiguration";
            this.pctDeviceConfiguration.Size = new System.Drawing.Size(220, 200);
            this.pctDeviceConfiguration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctDeviceConfiguration.TabIndex = 3;
            this.pctDeviceConfiguration.TabStop = false;
            this.pctDeviceConfiguration.Click += new System.EventHandler(this.btnDeviceConfiguration_Click);
            // 
            // lblDeviceConfiguration
            // 
            this.lblDeviceConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDeviceConfiguration.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblDeviceConfiguration.Location = new System.Drawing.Point(300, 335);
            this.lblDeviceConfiguration.Name = "lblDeviceConfiguration";
            this.lblDeviceConfiguration.Size = new System.Drawing.Size(220, 60);
            this.lblDeviceConfiguration.TabIndex = 4;
            this.lblDeviceConfiguration.Text = "Device Configuration";
            this.lblDeviceConfiguration.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDeviceConfiguration.Click += new System.EventHandler(this.btnDeviceConfiguration_Click);
            // 
            // pctDataLogging
            // 
            this.pctDataLogging.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctDataLogging.Image = global::Ralnelix.Properties.Resources.Menu___Data_Logging;
            this.pctDataLogging.Location = new System.Drawing.Point(540, 130);
            this.pctDataLogging.Name = "pctDataLogging";
            this.pctDataLogging.Size = new System.Drawing.Size(220, 200);
            this.pctDataLogging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctDataLogging.TabIndex = 5;
            this.pctDataLogging.TabStop = false;
            this.pctDataLogging.Click += new System.EventHandler(this.btnDataLogging_Click);
            // 
            // lblDataLogging
            // 
            this.lblDataLogging.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDataLogging.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataLogging.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblDataLogging.Location = new System.Drawing.Point(540, 335);
            this.lblDataLogging.Name = "lblDataLogging";
            this.lblDataLogging.Size = new System.Drawing.Size(220, 60);
            this.lblDataLogging.TabIndex = 6;
            this.lblDataLogging.Text = "Data Logging";
            this.lblDataLogging.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDataLogging.Click += new System.EventHandler(this.btnDataLogging_Click);
            // 
            // pctDataManagement
            // 
            this.pctDataManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctDataManagement.Image = global::Ralnelix.Properties.Resources.Menu___Data_Management;
            this.pctDataManagement.Location = new System.Drawing.Point(780, 130);
            this.pctDataManagement.Name = "pctDataManagement";
            this.pctDataManagement.Size = new System.Drawing.Size(220, 200);
            this.pctDataManagement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctDataManagement.TabIndex = 7;
            this.pctDataManagement.TabStop = false;
            this.pctDataManagement.Click += new System.EventHandler(this.btnDataManagement_Click);
            // 
            // lblDataManagement
            // 
            this.lblDataManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDataManagement.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataManagement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblDataManagement.Location = new System.Drawing.Point(780, 335);
            this.lblDataManagement.Name = "lblDataManagement";
            this.lblDataManagement.Size = new System.Drawing.Size(220, 60);
            this.lblDataManagement.TabIndex = 8;
            this.lblDataManagement.Text = "Data Management";
            this.lblDataManagement.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDataManagement.Click += new System.EventHandler(this.btnDataManagement_Click);
            // 
            // pctSettings
            // 
            this.pctSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctSettings.Image = global::Ralnelix.Properties.Resources.Menu___Settings;
            this.pctSettings.Location = new System.Drawing.Point(420, 400);
            this.pctSettings.Name = "pctSettings";
            this.pctSettings.Size = new System.Drawing.Size(220, 200);
            this.pctSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctSettings.TabIndex = 9;
            this.pctSettings.TabStop = false;
            this.pctSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // lblSettings
            // 
            this.lblSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSettings.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblSettings.Location = new System.Drawing.Point(420, 605);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(220, 60);
            this.lblSettings.TabIndex = 10;
            this.lblSettings.Text = "Settings";
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // pctSupport
            // 
            this.pctSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctSupport.Image = global::Ralnelix.Properties.Resources.Menu___Support;
            this.pctSupport.Location = new System.Drawing.Point(660, 400);
            this.pctSupport.Name = "pctSupport";
            this.pctSupport.Size = new System.Drawing.Size(220, 200);
            this.pctSupport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctSupport.TabIndex = 11;
            this.pctSupport.TabStop = false;
            this.pctSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // lblSupport
            // 
            this.lblSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSupport.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblSupport.Location = new System.Drawing.Point(660, 605);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(220, 60);
            this.lblSupport.TabIndex = 12;
            this.lblSupport.Text = "Support";
            this.lblSupport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // Home25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.lblDeviceConfiguration);
            this.Controls.Add(this.pctDeviceConfiguration);
            this.Controls.Add(this.lblDataLogging);
            this.Controls.Add(this.pctDataLogging);
            this.Controls.Add(this.lblDataManagement);
            this.Controls.Add(this.pctDataManagement);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.pctSettings);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.pctSupport);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pictureBox3);
            this.Name = "Home25";
            this.Text = "Home25";
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.pctDeviceConfiguration, 0);
            this.Controls.SetChildIndex(this.lblDeviceConfiguration, 0);
            this.Controls.SetChildIndex(this.pctDataLogging, 0);
            this.Controls.SetChildIndex(this.lblDataLogging, 0);
            this.Controls.SetChildIndex(this.pctDataManagement, 0);
            this.Controls.SetChildIndex(this.lblDataManagement, 0);
            this.Controls.SetChildIndex(this.pctSettings, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.pctSupport, 0);
            this.Controls.SetChildIndex(this.lblSupport, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDeviceConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDataLogging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDataManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSupport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.PictureBox pctDeviceConfiguration;
        private System.Windows.Forms.Label lblDeviceConfiguration;
        private System.Windows.Forms.PictureBox pctDataLogging;
        private System.Windows.Forms.Label lblDataLogging;
        private System.Windows.Forms.PictureBox pctDataManagement;
        private System.Windows.Forms.Label lblDataManagement;
        private System.Windows.Forms.PictureBox pctSettings;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.PictureBox pctSupport;
        private System.Windows.Forms.Label lblSupport;
    }
}
