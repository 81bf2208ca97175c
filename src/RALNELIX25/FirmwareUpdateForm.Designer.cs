using System;

namespace Ralnelix.RALNELIX25
{
    partial class FirmwareUpdateForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateForm));
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnNext = new Ralnelix.RALNELIX25.Button25Yellow();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.pctLoading = new System.Windows.Forms.PictureBox();
            this.lblReplugSensor = new System.Windows.Forms.Label();
            this.lblUpdateComplete = new System.Windows.Forms.Label();
            this.pctUpdateComplete = new System.Windows.Forms.PictureBox();
            this.retryTimer = new System.Windows.Forms.Timer(this.components);
            this.lblFailed = new System.Windows.Forms.Label();
            this.btnTryAgain = new Ralnelix.RALNELIX25.Button25Yellow();
            this.btnBack = new Ralnelix.RALNELIX25.Button25();
            this.pctWritingFTC = new System.Windows.Forms.PictureBox();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctUpdateComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctWritingFTC)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnBack);
            this.pnlLeft.Controls.Add(this.pictureBox4);
            this.pnlLeft.Controls.SetChildIndex(this.pictureBox4, 0);
            this.pnlLeft.Controls.SetChildIndex(this.btnBack, 0);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Ralnelix.Properties.Resources.Menu___Device_Configuration_OFF__icon_only_;
            this.pictureBox4.Location = new System.Drawing.Point(35, 154);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 10;
            this.pictureBox4.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ButtonImage")));
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnNext.LabelText = "Apply Update";
            this.btnNext.Location = new System.Drawing.Point(486, 76);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(332, 52);
            this.btnNext.TabIndex = 12;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(400, 315);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(489, 41);
            this.progressBar.TabIndex = 13;
            this.progressBar.Visible = false;
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfo.Location = new System.Drawing.Point(435, 614);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInfo.Size = new System.Drawing.Size(489, 98);
            this.txtInfo.TabIndex = 14;
            this.txtInfo.Visible = false;
            // 
            // pctLoading
            // 
            this.pctLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctLoading.Image = global::Ralnelix.Properties.Resources.Reboot_sensor_animation_v2;
            this.pctLoading.Location = new System.Drawing.Point(400, 362);
            this.pctLoading.Name = "pctLoading";
            this.pctLoading.Size = new System.Drawing.Size(489, 150);
            this.pctLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLoading.TabIndex = 18;
            this.pctLoading.TabStop = false;
            this.pctLoading.Visible = false;
            // 
            // lblReplugSensor
            // 
            this.lblReplugSensor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReplugSensor.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReplugSensor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblReplugSensor.Location = new System.Drawing.Point(287, 154);
            this.lblReplugSensor.Name = "lblReplugSensor";
            this.lblReplugSensor.Size = new System.Drawing.Size(715, 77);
            this.lblReplugSensor.TabIndex = 19;
            this.lblReplugSensor.Text = "Searching...\r\n\r\nPlease disconnect and reconnect the sensor via the back of the s" +
    "ensor. \r\nNot the USB.";
            this.lblReplugSensor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReplugSensor.Visible = false;
            // 
            // lblUpdateComplete
            // 
            this.lblUpdateComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdateComplete.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateComplete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblUpdateComplete.Location = new System.Drawing.Point(287, 248);
            this.lblUpdateComplete.Name = "lblUpdateComplete";
            this.lblUpdateComplete.Size = new System.Drawing.Size(715, 77);
            this.lblUpdateComplete.TabIndex = 20;
            this.lblUpdateComplete.Text = "Firmware updated successfully. It is now safe to disconnect the sensor.";
            this.lblUpdateComplete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdateComplete.Visible = false;
            // 
            // pctUpdateComplete
            // 
            this.pctUpdateComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctUpdateComplete.Image = global::Ralnelix.Properties.Resources.Tick___Green;
            this.pctUpdateComplete.Location = new System.Drawing.Point(568, 362);
            this.pctUpdateComplete.Name = "pctUpdateComplete";
            this.pctUpdateComplete.Size = new System.Drawing.Size(144, 150);
            this.pctUpdateComplete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctUpdateComplete.TabIndex = 21;
            this.pctUpdateComplete.TabStop = false;
            this.pctUpdateComplete.Visible = false;
            // 
            // retryTimer
            // 
            this.retryTimer.Interval = 1000;
            this.retryTimer.Tick += new System.EventHandler(this.retryTimer_Tick);
            // 
            // lblFailed
            // 
            this.lblFailed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFailed.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFailed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblFailed.Location = new System.Drawing.Point(269, 238);
            this.lblFailed.Name = "lblFailed";
            this.lblFailed.Size = new System.Drawing.Size(715, 77);
            this.lblFailed.TabIndex = 22;
            this.lblFailed.Text = "Failed to update firmware. Please try again.";
            this.lblFailed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFailed.Visible = false;
            // 
            // btnTryAgain
            // 
            this.btnTryAgain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTryAgain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTryAgain.BackgroundImage")));
            this.btnTryAgain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTryAgain.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnTryAgain.ButtonImage")));
            this.btnTryAgain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnTryAgain.LabelText = "Try Again";
            this.btnTryAgain.Location = new System.Drawing.Point(486, 76);
            this.btnTryAgain.Name = "btnTryAgain";
            this.btnTryAgain.Size = new System.Drawing.Size(332, 52);
            this.btnTryAgain.TabIndex = 23;
            this.btnTryAgain.Visible = false;
            this.btnTryAgain.Click += new System.EventHandler(this.btnTryAgain_Click);
            // 
            // btnBack
            // 
            this.btnBack.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Back__icon_only_2;
            this.btnBack.LabelText = "Back";
            this.btnBack.Location = new System.Drawing.Point(35, 238);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(184, 52);
            this.btnBack.TabIndex = 13;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pctWritingFTC
            // 
            this.pctWritingFTC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctWritingFTC.Image = global::Ralnelix.Properties.Resources.Updating_Icon___animated_v2;
            this.pctWritingFTC.Location = new System.Drawing.Point(568, 362);
            this.pctWritingFTC.Name = "pctWritingFTC";
            this.pctWritingFTC.Size = new System.Drawing.Size(150, 150);
            this.pctWritingFTC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctWritingFTC.TabIndex = 24;
            this.pctWritingFTC.TabStop = false;
            // 
            // FirmwareUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.pctWritingFTC);
            this.Controls.Add(this.btnTryAgain);
            this.Controls.Add(this.lblFailed);
            this.Controls.Add(this.pctUpdateComplete);
            this.Controls.Add(this.lblUpdateComplete);
            this.Controls.Add(this.lblReplugSensor);
            this.Controls.Add(this.pctLoading);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnNext);
            this.Name = "FirmwareUpdateForm";
            this.ShowPageCounter = true;
            this.ShowPageCounter25 = true;
            this.Text = "FirmwareUpdateForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpdateForm_FormClosing);
            this.Shown += new System.EventHandler(this.FirmwareUpdateForm_Shown);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.txtInfo, 0);
            this.Controls.SetChildIndex(this.pctLoading, 0);
            this.Controls.SetChildIndex(this.lblReplugSensor, 0);
            this.Controls.SetChildIndex(this.lblUpdateComplete, 0);
            this.Controls.SetChildIndex(this.pctUpdateComplete, 0);
            this.Controls.SetChildIndex(this.lblFailed, 0);
            this.Controls.SetChildIndex(this.btnTryAgain, 0);
            this.Controls.SetChildIndex(this.pctWritingFTC, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctUpdateComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctWritingFTC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25Yellow btnNext;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.PictureBox pctLoading;
        private System.Windows.Forms.Label lblReplugSensor;
        private System.Windows.Forms.Label lblUpdateComplete;
        private System.Windows.Forms.PictureBox pctUpdateComplete;
        private System.Windows.Forms.Timer retryTimer;
        private System.Windows.Forms.Label lblFailed;
        private Button25Yellow btnTryAgain;
        private Button25 btnBack;
        private System.Windows.Forms.PictureBox pctWritingFTC;

        private async void ProcessComplete()
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action(ProcessComplete));
                return;
            }

            await System.Threading.Tasks.Task.Delay(10000).ConfigureAwait(true);
            await SetFTC(sensor).ConfigureAwait(true);

            sensor.Port.Close();
            sensor.Port.Dispose();
            sensor.Dispose();

            progressBar.Value = 0;
            progressBar.Visible = false;
            pctLoading.Visible = false;
            lblReplugSensor.Visible = false;
            btnTryAgain.Visible = true;
            btnTryAgain.LabelText = "Update Another Sensor";

            pctUpdateComplete.Visible = true;
            lblUpdateComplete.Visible = true;
        }

        private void UpdateStartedUpdateLabels()
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action(UpdateStartedUpdateLabels));
                return;
            }

            lblReplugSensor.Text = "Firmware Updating. Please Wait...";
            pctLoading.Visible = false;
            progressBar.Visible = true;
        }

        private void retryTimer_Tick(object sender, EventArgs e)
        {
            retryTimer.Stop();

            if (StartSearch())
            {
                ProcessComplete();
                return;
            }

            retryTimer.Start();
        }

        private void AddInfoText(string strInfo, int iTabLevel)
        {
            if (iTabLevel >= 0)
            {
                if (txtInfo.TextLength > 0)
                {
                    txtInfo.AppendText(Environment.NewLine);
                }

                for (int i = 0; i < iTabLevel; i++)
                {
                    strInfo = "    " + strInfo;
                }
            }

            if (!txtInfo.IsDisposed)
                txtInfo.AppendText(strInfo);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            btnNext.Visible = false;
            pctLoading.Visible = true;
            lblReplugSensor.Visible = true;
            retryTimer.Start();
        }
    }
}
