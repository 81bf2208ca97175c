using Ralnelix.Properties;

namespace Ralnelix.RALNELIX25
{
    partial class DeviceAmountSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAmountSelectForm));
            btn1Sensor = new Button25Yellow();
            label1 = new System.Windows.Forms.Label();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            button25Yellow2 = new Button25Yellow();
            button25Yellow3 = new Button25Yellow();
            button25Yellow4 = new Button25Yellow();
            button25Yellow5 = new Button25Yellow();
            button25Yellow6 = new Button25Yellow();
            button25Yellow7 = new Button25Yellow();
            button25Yellow8 = new Button25Yellow();
            button25Yellow9 = new Button25Yellow();
            button25Yellow10 = new Button25Yellow();
            button25Yellow11 = new Button25Yellow();
            button25Yellow12 = new Button25Yellow();
            btnHome = new Button25();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            btnBack = new Button25();
            button25Yellow1 = new Button25Yellow();
            button25Yellow13 = new Button25Yellow();
            button25Yellow14 = new Button25Yellow();
            button25Yellow15 = new Button25Yellow();
            pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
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
            // btn1Sensor
            // 
            btn1Sensor.BackgroundImage = (System.Drawing.Image)resources.GetObject("btn1Sensor.BackgroundImage");
            btn1Sensor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btn1Sensor.ButtonImage = (System.Drawing.Image)resources.GetObject("btn1Sensor.ButtonImage");
            btn1Sensor.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            btn1Sensor.LabelText = "1 Sensor";
            btn1Sensor.Location = new System.Drawing.Point(289, 167);
            btn1Sensor.Name = "btn1Sensor";
            btn1Sensor.Size = new System.Drawing.Size(184, 52);
            btn1Sensor.TabIndex = 2;
            btn1Sensor.Click += btnSensor_Click;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            label1.Location = new System.Drawing.Point(364, 31);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(505, 34);
            label1.TabIndex = 6;
            label1.Text = "SENSE3 Configuration";
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Resources.Sub_Heading___Configuration__icon_only_;
            pictureBox3.Location = new System.Drawing.Point(289, 17);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(69, 64);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 5;
            pictureBox3.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(285, 121);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(350, 31);
            label2.TabIndex = 7;
            label2.Text = "How many sensors do you have?";
            // 
            // button25Yellow2
            // 
            button25Yellow2.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow2.BackgroundImage");
            button25Yellow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow2.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow2.ButtonImage");
            button25Yellow2.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow2.LabelText = "2 Sensors";
            button25Yellow2.Location = new System.Drawing.Point(289, 225);
            button25Yellow2.Name = "button25Yellow2";
            button25Yellow2.Size = new System.Drawing.Size(184, 52);
            button25Yellow2.TabIndex = 8;
            button25Yellow2.Click += btnSensor_Click;
            // 
            // button25Yellow3
            // 
            button25Yellow3.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow3.BackgroundImage");
            button25Yellow3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow3.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow3.ButtonImage");
            button25Yellow3.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow3.LabelText = "3 Sensors";
            button25Yellow3.Location = new System.Drawing.Point(289, 283);
            button25Yellow3.Name = "button25Yellow3";
            button25Yellow3.Size = new System.Drawing.Size(184, 52);
            button25Yellow3.TabIndex = 9;
            button25Yellow3.Click += btnSensor_Click;
            // 
            // button25Yellow4
            // 
            button25Yellow4.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow4.BackgroundImage");
            button25Yellow4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow4.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow4.ButtonImage");
            button25Yellow4.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow4.LabelText = "4 Sensors";
            button25Yellow4.Location = new System.Drawing.Point(289, 341);
            button25Yellow4.Name = "button25Yellow4";
            button25Yellow4.Size = new System.Drawing.Size(184, 52);
            button25Yellow4.TabIndex = 10;
            button25Yellow4.Click += btnSensor_Click;
            // 
            // button25Yellow5
            // 
            button25Yellow5.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow5.BackgroundImage");
            button25Yellow5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow5.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow5.ButtonImage");
            button25Yellow5.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow5.LabelText = "5 Sensors";
            button25Yellow5.Location = new System.Drawing.Point(289, 399);
            button25Yellow5.Name = "button25Yellow5";
            button25Yellow5.Size = new System.Drawing.Size(184, 52);
            button25Yellow5.TabIndex = 11;
            button25Yellow5.Click += btnSensor_Click;
            // 
            // button25Yellow6
            // 
            button25Yellow6.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow6.BackgroundImage");
            button25Yellow6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow6.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow6.ButtonImage");
            button25Yellow6.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow6.LabelText = "6 Sensors";
            button25Yellow6.Location = new System.Drawing.Point(289, 457);
            button25Yellow6.Name = "button25Yellow6";
            button25Yellow6.Size = new System.Drawing.Size(184, 52);
            button25Yellow6.TabIndex = 12;
            button25Yellow6.Click += btnSensor_Click;
            // 
            // button25Yellow7
            // 
            button25Yellow7.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow7.BackgroundImage");
            button25Yellow7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow7.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow7.ButtonImage");
            button25Yellow7.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow7.LabelText = "12 Sensors";
            button25Yellow7.Location = new System.Drawing.Point(479, 341);
            button25Yellow7.Name = "button25Yellow7";
            button25Yellow7.Size = new System.Drawing.Size(184, 52);
            button25Yellow7.TabIndex = 18;
            button25Yellow7.Click += btnSensor_Click;
            // 
            // button25Yellow8
            // 
            button25Yellow8.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow8.BackgroundImage");
            button25Yellow8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow8.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow8.ButtonImage");
            button25Yellow8.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow8.LabelText = "11 Sensors";
            button25Yellow8.Location = new System.Drawing.Point(479, 283);
            button25Yellow8.Name = "button25Yellow8";
            button25Yellow8.Size = new System.Drawing.Size(184, 52);
            button25Yellow8.TabIndex = 17;
            button25Yellow8.Click += btnSensor_Click;
            // 
            // button25Yellow9
            // 
            button25Yellow9.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow9.BackgroundImage");
            button25Yellow9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow9.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow9.ButtonImage");
            button25Yellow9.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow9.LabelText = "10 Sensors";
            button25Yellow9.Location = new System.Drawing.Point(479, 225);
            button25Yellow9.Name = "button25Yellow9";
            button25Yellow9.Size = new System.Drawing.Size(184, 52);
            button25Yellow9.TabIndex = 16;
            button25Yellow9.Click += btnSensor_Click;
            // 
            // button25Yellow10
            // 
            button25Yellow10.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow10.BackgroundImage");
            button25Yellow10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow10.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow10.ButtonImage");
            button25Yellow10.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow10.LabelText = "9 Sensors";
            button25Yellow10.Location = new System.Drawing.Point(479, 167);
            button25Yellow10.Name = "button25Yellow10";
            button25Yellow10.Size = new System.Drawing.Size(184, 52);
            button25Yellow10.TabIndex = 15;
            button25Yellow10.Click += btnSensor_Click;
            // 
            // button25Yellow11
            // 
            button25Yellow11.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow11.BackgroundImage");
            button25Yellow11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow11.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow11.ButtonImage");
            button25Yellow11.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow11.LabelText = "8 Sensors";
            button25Yellow11.Location = new System.Drawing.Point(289, 576);
            button25Yellow11.Name = "button25Yellow11";
            button25Yellow11.Size = new System.Drawing.Size(184, 52);
            button25Yellow11.TabIndex = 14;
            button25Yellow11.Click += btnSensor_Click;
            // 
            // button25Yellow12
            // 
            button25Yellow12.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow12.BackgroundImage");
            button25Yellow12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow12.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow12.ButtonImage");
            button25Yellow12.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow12.LabelText = "7 Sensors";
            button25Yellow12.Location = new System.Drawing.Point(289, 518);
            button25Yellow12.Name = "button25Yellow12";
            button25Yellow12.Size = new System.Drawing.Size(184, 52);
            button25Yellow12.TabIndex = 13;
            button25Yellow12.Click += btnSensor_Click;
            // 
            // btnHome
            // 
            btnHome.ButtonImage = Resources.Menu___Home__icon_only_1;
            btnHome.LabelText = "Home";
            btnHome.Location = new System.Drawing.Point(25, 251);
            btnHome.Name = "btnHome";
            btnHome.Size = new System.Drawing.Size(184, 52);
            btnHome.TabIndex = 15;
            btnHome.Click += btnHome_Click;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Resources.Menu___Device_Configuration_OFF__icon_only_;
            pictureBox4.Location = new System.Drawing.Point(35, 167);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(100, 64);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 14;
            pictureBox4.TabStop = false;
            // 
            // btnBack
            // 
            btnBack.ButtonImage = Resources.Menu___Back__icon_only_1;
            btnBack.LabelText = "Back";
            btnBack.Location = new System.Drawing.Point(25, 309);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(184, 52);
            btnBack.TabIndex = 13;
            btnBack.Visible = false;
            btnBack.Click += btnHome_Click;
            // 
            // button25Yellow1
            // 
            button25Yellow1.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow1.BackgroundImage");
            button25Yellow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow1.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow1.ButtonImage");
            button25Yellow1.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow1.LabelText = "16 Sensors";
            button25Yellow1.Location = new System.Drawing.Point(479, 573);
            button25Yellow1.Name = "button25Yellow1";
            button25Yellow1.Size = new System.Drawing.Size(184, 52);
            button25Yellow1.TabIndex = 22;
            button25Yellow1.Click += btnSensor_Click;
            // 
            // button25Yellow13
            // 
            button25Yellow13.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow13.BackgroundImage");
            button25Yellow13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow13.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow13.ButtonImage");
            button25Yellow13.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow13.LabelText = "15 Sensors";
            button25Yellow13.Location = new System.Drawing.Point(479, 515);
            button25Yellow13.Name = "button25Yellow13";
            button25Yellow13.Size = new System.Drawing.Size(184, 52);
            button25Yellow13.TabIndex = 21;
            button25Yellow13.Click += btnSensor_Click;
            // 
            // button25Yellow14
            // 
            button25Yellow14.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow14.BackgroundImage");
            button25Yellow14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow14.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow14.ButtonImage");
            button25Yellow14.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow14.LabelText = "14 Sensors";
            button25Yellow14.Location = new System.Drawing.Point(479, 457);
            button25Yellow14.Name = "button25Yellow14";
            button25Yellow14.Size = new System.Drawing.Size(184, 52);
            button25Yellow14.TabIndex = 20;
            button25Yellow14.Click += btnSensor_Click;
            // 
            // button25Yellow15
            // 
            button25Yellow15.BackgroundImage = (System.Drawing.Image)resources.GetObject("button25Yellow15.BackgroundImage");
            button25Yellow15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button25Yellow15.ButtonImage = (System.Drawing.Image)resources.GetObject("button25Yellow15.ButtonImage");
            button25Yellow15.ForeColor = System.Drawing.Color.FromArgb(23, 28, 52);
            button25Yellow15.LabelText = "13 Sensors";
            button25Yellow15.Location = new System.Drawing.Point(479, 399);
            button25Yellow15.Name = "button25Yellow15";
            button25Yellow15.Size = new System.Drawing.Size(184, 52);
            button25Yellow15.TabIndex = 19;
            button25Yellow15.Click += btnSensor_Click;
            // 
            // DeviceAmountSelectForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1027, 748);
            Controls.Add(button25Yellow1);
            Controls.Add(button25Yellow13);
            Controls.Add(button25Yellow14);
            Controls.Add(button25Yellow15);
            Controls.Add(button25Yellow7);
            Controls.Add(button25Yellow8);
            Controls.Add(button25Yellow9);
            Controls.Add(button25Yellow10);
            Controls.Add(button25Yellow11);
            Controls.Add(button25Yellow12);
            Controls.Add(button25Yellow6);
            Controls.Add(button25Yellow5);
            Controls.Add(button25Yellow4);
            Controls.Add(button25Yellow3);
            Controls.Add(button25Yellow2);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pictureBox3);
            Controls.Add(btn1Sensor);
            Name = "DeviceAmountSelectForm";
            ShowPageCounter = true;
            ShowPageCounter25 = true;
            Text = "DeviceAmountSelectForm";
            Controls.SetChildIndex(pnlLeft, 0);
            Controls.SetChildIndex(pageCounter, 0);
            Controls.SetChildIndex(btn1Sensor, 0);
            Controls.SetChildIndex(pictureBox3, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(button25Yellow2, 0);
            Controls.SetChildIndex(button25Yellow3, 0);
            Controls.SetChildIndex(button25Yellow4, 0);
            Controls.SetChildIndex(button25Yellow5, 0);
            Controls.SetChildIndex(button25Yellow6, 0);
            Controls.SetChildIndex(button25Yellow12, 0);
            Controls.SetChildIndex(button25Yellow11, 0);
            Controls.SetChildIndex(button25Yellow10, 0);
            Controls.SetChildIndex(button25Yellow9, 0);
            Controls.SetChildIndex(button25Yellow8, 0);
            Controls.SetChildIndex(button25Yellow7, 0);
            Controls.SetChildIndex(button25Yellow15, 0);
            Controls.SetChildIndex(button25Yellow14, 0);
            Controls.SetChildIndex(button25Yellow13, 0);
            Controls.SetChildIndex(button25Yellow1, 0);
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Button25Yellow btn1Sensor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
        private Button25Yellow button25Yellow2;
        private Button25Yellow button25Yellow3;
        private Button25Yellow button25Yellow4;
        private Button25Yellow button25Yellow5;
        private Button25Yellow button25Yellow6;
        private Button25Yellow button25Yellow7;
        private Button25Yellow button25Yellow8;
        private Button25Yellow button25Yellow9;
        private Button25Yellow button25Yellow10;
        private Button25Yellow button25Yellow11;
        private Button25Yellow button25Yellow12;
        private Button25 btnHome;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25 btnBack;
        private Button25Yellow button25Yellow1;
        private Button25Yellow button25Yellow13;
        private Button25Yellow button25Yellow14;
        private Button25Yellow button25Yellow15;
    }
}
