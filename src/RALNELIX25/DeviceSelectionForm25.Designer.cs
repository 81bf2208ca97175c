namespace Ralnelix.RALNELIX25
{
    partial class DeviceSelectionForm25
    {
        /// <summary>
        /// The required designer variable
        /// 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btnDisplayExpressOnly;
        private System.Windows.Forms.PictureBox btnGatewayOnly;
        private System.Windows.Forms.PictureBox btnSensorKit;
        private System.Windows.Forms.PictureBox btnDisplayKit;
        private System.Windows.Forms.PictureBox btnGatewayKit;
        private Button25 btnHome;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25 btnBack;
        private System.Windows.Forms.PictureBox pctSense1;
        private System.Windows.Forms.PictureBox pctSense2;
        private System.Windows.Forms.PictureBox pctSense3;
        private System.Windows.Forms.PictureBox btnSensorOnly;
        private System.Windows.Forms.Label label3;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBox3 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnDisplayExpressOnly = new System.Windows.Forms.PictureBox();
            btnGatewayOnly = new System.Windows.Forms.PictureBox();
            btnSensorKit = new System.Windows.Forms.PictureBox();
            btnDisplayKit = new System.Windows.Forms.PictureBox();
            btnGatewayKit = new System.Windows.Forms.PictureBox();
            btnHome = new Button25();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            btnBack = new Button25();
            pctSense1 = new System.Windows.Forms.PictureBox();
            pctSense2 = new System.Windows.Forms.PictureBox();
            pctSense3 = new System.Windows.Forms.PictureBox();
            btnSensorOnly = new System.Windows.Forms.PictureBox();
            label3 = new System.Windows.Forms.Label();
            pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDisplayExpressOnly).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnGatewayOnly).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSensorKit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDisplayKit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnGatewayKit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctSense1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctSense2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctSense3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSensorOnly).BeginInit();
            SuspendLayout();
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(btnHome);
            pnlLeft.Controls.Add(pictureBox4);
            pnlLeft.Controls.Add(btnBack);
            pnlLeft.Controls.SetChildIndex(btnBack, 0);
            pnlLeft.Controls.SetChildIndex(pictureBox4, 0);
            pnlLeft.Controls.SetChildIndex(btnHome, 0);
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.Sub_Heading___Configuration__icon_only_;
            pictureBox3.Location = new System.Drawing.Point(306, 22);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(69, 64);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            label1.Location = new System.Drawing.Point(381, 36);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(258, 34);
            label1.TabIndex = 4;
            label1.Text = "Device Configuration";
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            label2.Location = new System.Drawing.Point(401, 94);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(495, 34);
            label2.TabIndex = 5;
            label2.Text = "Select your kit or device to configure";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDisplayExpressOnly
            // 
            btnDisplayExpressOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDisplayExpressOnly.Image = Properties.Resources.Configuration_Selector___OQDe_Display_Express_only;
            btnDisplayExpressOnly.Location = new System.Drawing.Point(414, 437);
            btnDisplayExpressOnly.Name = "btnDisplayExpressOnly";
            btnDisplayExpressOnly.Size = new System.Drawing.Size(470, 74);
            btnDisplayExpressOnly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            btnDisplayExpressOnly.TabIndex = 7;
            btnDisplayExpressOnly.TabStop = false;
            btnDisplayExpressOnly.Click += btnDisplayExpressOnly_Click;
            // 
            // btnGatewayOnly
            // 
            btnGatewayOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            btnGatewayOnly.Image = Properties.Resources.Configuration_Selector___OQTg_Gateway_only;
            btnGatewayOnly.Location = new System.Drawing.Point(414, 517);
            btnGatewayOnly.Name = "btnGatewayOnly";
            btnGatewayOnly.Size = new System.Drawing.Size(470, 74);
            btnGatewayOnly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            btnGatewayOnly.TabIndex = 8;
            btnGatewayOnly.TabStop = false;
            btnGatewayOnly.Click += btnGatewayOnly_Click;
            // 
            // btnSensorKit
            // 
            btnSensorKit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSensorKit.Image = Properties.Resources.Configuration_Selector___SENSE1_Sensor_Kit;
            btnSensorKit.Location = new System.Drawing.Point(414, 134);
            btnSensorKit.Name = "btnSensorKit";
            btnSensorKit.Size = new System.Drawing.Size(470, 74);
            btnSensorKit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            btnSensorKit.TabIndex = 9;
            btnSensorKit.TabStop = false;
            btnSensorKit.Click += btnSensorKit_Click;
            // 
            // btnDisplayKit
            // 
            btnDisplayKit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDisplayKit.Image = Properties.Resources.Configuration_Selector___SENSE2_Display_Kit;
            btnDisplayKit.Location = new System.Drawing.Point(414, 214);
            btnDisplayKit.Name = "btnDisplayKit";
            btnDisplayKit.Size = new System.Drawing.Size(470, 74);
            btnDisplayKit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            btnDisplayKit.TabIndex = 10;
            btnDisplayKit.TabStop = false;
            btnDisplayKit.Click += btnDisplayKit_Click;
            // 
            // btnGatewayKit
            // 
            btnGatewayKit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnGatewayKit.Image = Properties.Resources.Configuration_Selector___SENSE3_Gateway_Kit;
            btnGatewayKit.Location = new System.Drawing.Point(414, 294);
            btnGatewayKit.Name = "btnGatewayKit";
            btnGatewayKit.Size = new System.Drawing.Size(470, 74);
            btnGatewayKit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            btnGatewayKit.TabIndex = 11;
            btnGatewayKit.TabStop = false;
            btnGatewayKit.Click += btnGatewayKit_Click;
            // 
            // btnHome
            // 
            btnHome.ButtonImage = Properties.Resources.Menu___Home__icon_only_1;
            btnHome.LabelText = "Home";
            btnHome.Location = new System.Drawing.Point(35, 248);
            btnHome.Name = "btnHome";
            btnHome.Size = new System.Drawing.Size(184, 52);
            btnHome.TabIndex = 12;
            btnHome.Click += btnHome_Click;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.Menu___Device_Configuration_OFF__icon_only_;
            pictureBox4.Location = new System.Drawing.Point(45, 164);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(100, 64);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 11;
            pictureBox4.TabStop = false;
            // 
            // btnBack
            // 
            btnBack.ButtonImage = Properties.Resources.Menu___Back__icon_only_1;
            btnBack.LabelText = "Back";
            btnBack.Location = new System.Drawing.Point(35, 306);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(184, 52);
            btnBack.TabIndex = 10;
            btnBack.Visible = false;
            btnBack.Click += btnBack_Click;
            // 
            // pctSense1
            // 
            pctSense1.Cursor = System.Windows.Forms.Cursors.Hand;
            pctSense1.Image = Properties.Resources.Button___Play_ON2;
            pctSense1.Location = new System.Drawing.Point(890, 134);
            pctSense1.Name = "pctSense1";
            pctSense1.Size = new System.Drawing.Size(74, 74);
            pctSense1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pctSense1.TabIndex = 12;
            pctSense1.TabStop = false;
            pctSense1.Click += pctSense1_Click;
            // 
            // pctSense2
            // 
            pctSense2.Cursor = System.Windows.Forms.Cursors.Hand;
            pctSense2.Image = Properties.Resources.Button___Play_ON2;
            pctSense2.Location = new System.Drawing.Point(890, 214);
            pctSense2.Name = "pctSense2";
            pctSense2.Size = new System.Drawing.Size(74, 74);
            pctSense2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pctSense2.TabIndex = 13;
            pctSense2.TabStop = false;
            pctSense2.Click += pctSense2_Click;
            // 
            // pctSense3
            // 
            pctSense3.Cursor = System.Windows.Forms.Cursors.Hand;
            pctSense3.Image = Properties.Resources.Button___Play_ON2;
            pctSense3.Location = new System.Drawing.Point(890, 294);
            pctSense3.Name = "pctSense3";
            pctSense3.Size = new System.Drawing.Size(74, 74);
            pctSense3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pctSense3.TabIndex = 14;
            pctSense3.TabStop = false;
            pctSense3.Click += pctSense3_Click;
            // 
            // btnSensorOnly
            // 
            btnSensorOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSensorOnly.Image = Properties.Resources.Configuration_Selector___OQSxG2_Sensor_only1;
            btnSensorOnly.Location = new System.Drawing.Point(414, 597);
            btnSensorOnly.Name = "btnSensorOnly";
            btnSensorOnly.Size = new System.Drawing.Size(470, 74);
            btnSensorOnly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            btnSensorOnly.TabIndex = 17;
            btnSensorOnly.TabStop = false;
            btnSensorOnly.Click += btnSensorOnly_Click;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            label3.Location = new System.Drawing.Point(885, 97);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(117, 34);
            label3.TabIndex = 19;
            label3.Text = "Tutorials";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSelectionForm25
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1027, 748);
            Controls.Add(label3);
            Controls.Add(btnSensorOnly);
            Controls.Add(pctSense3);
            Controls.Add(pctSense2);
            Controls.Add(pctSense1);
            Controls.Add(btnGatewayKit);
            Controls.Add(btnDisplayKit);
            Controls.Add(btnSensorKit);
            Controls.Add(btnGatewayOnly);
            Controls.Add(btnDisplayExpressOnly);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pictureBox3);
            Name = "DeviceSelectionForm25";
            ShowPageCounter = true;
            ShowPageCounter25 = true;
            Text = "DeviceSelectionForm25";
            Controls.SetChildIndex(pnlLeft, 0);
            Controls.SetChildIndex(pageCounter, 0);
            Controls.SetChildIndex(pictureBox3, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(btnDisplayExpressOnly, 0);
            Controls.SetChildIndex(btnGatewayOnly, 0);
            Controls.SetChildIndex(btnSensorKit, 0);
            Controls.SetChildIndex(btnDisplayKit, 0);
            Controls.SetChildIndex(btnGatewayKit, 0);
            Controls.SetChildIndex(pctSense1, 0);
            Controls.SetChildIndex(pctSense2, 0);
            Controls.SetChildIndex(pctSense3, 0);
            Controls.SetChildIndex(btnSensorOnly, 0);
            Controls.SetChildIndex(label3, 0);
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDisplayExpressOnly).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnGatewayOnly).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSensorKit).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDisplayKit).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnGatewayKit).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctSense1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctSense2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctSense3).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSensorOnly).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
