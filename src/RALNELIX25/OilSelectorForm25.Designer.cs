namespace Ralnelix.RALNELIX25
{
    partial class OilSelectorForm25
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
            this.lblSelectOil = new System.Windows.Forms.Label();
            this.oilSelector = new Ralnelix.OilSelectorFull();
            this.lblSelectedOil = new System.Windows.Forms.Label();
            this.olblFullOilName = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnNext = new Ralnelix.RALNELIX25.Button25Yellow();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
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
            // lblSelectOil
            // 
            this.lblSelectOil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectOil.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectOil.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSelectOil.Location = new System.Drawing.Point(281, 100);
            this.lblSelectOil.Name = "lblSelectOil";
            this.lblSelectOil.Size = new System.Drawing.Size(730, 34);
            this.lblSelectOil.TabIndex = 9;
            this.lblSelectOil.Text = "Select Oil";
            this.lblSelectOil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oilSelector
            // 
            this.oilSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oilSelector.Location = new System.Drawing.Point(281, 140);
            this.oilSelector.Name = "oilSelector";
            this.oilSelector.Size = new System.Drawing.Size(730, 420);
            this.oilSelector.TabIndex = 10;
            this.oilSelector.SelectedOilChanged += new System.EventHandler(this.OilSelector_SelectedOilChanged);
            // 
            // lblSelectedOil
            // 
            this.lblSelectedOil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectedOil.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedOil.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSelectedOil.Location = new System.Drawing.Point(281, 570);
            this.lblSelectedOil.Name = "lblSelectedOil";
            this.lblSelectedOil.Size = new System.Drawing.Size(160, 26);
            this.lblSelectedOil.TabIndex = 11;
            this.lblSelectedOil.Text = "Selected Oil";
            this.lblSelectedOil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olblFullOilName
            // 
            this.olblFullOilName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olblFullOilName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.olblFullOilName.Location = new System.Drawing.Point(447, 570);
            this.olblFullOilName.Name = "olblFullOilName";
            this.olblFullOilName.Size = new System.Drawing.Size(564, 26);
            this.olblFullOilName.TabIndex = 12;
            this.olblFullOilName.Text = "olblFullOilName";
            this.olblFullOilName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarning.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblWarning.Location = new System.Drawing.Point(281, 602);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(730, 26);
            this.lblWarning.TabIndex = 13;
            this.lblWarning.Text = "lblWarning";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWarning.Visible = false;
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
            this.btnNext.TabIndex = 14;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // OilSelectorForm25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.olblFullOilName);
            this.Controls.Add(this.lblSelectedOil);
            this.Controls.Add(this.oilSelector);
            this.Controls.Add(this.lblSelectOil);
            this.Controls.Add(this.lblSensorCounter);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pictureBox3);
            this.Name = "OilSelectorForm25";
            this.ShowPageCounter = false;
            this.ShowPageCounter25 = true;
            this.Text = "OilSelectorForm25";
            this.Load += new System.EventHandler(this.OilSelectorForm25_Load);
            this.Shown += new System.EventHandler(this.OilSelectorForm25_Shown);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblSensorCounter, 0);
            this.Controls.SetChildIndex(this.lblSelectOil, 0);
            this.Controls.SetChildIndex(this.oilSelector, 0);
            this.Controls.SetChildIndex(this.lblSelectedOil, 0);
            this.Controls.SetChildIndex(this.olblFullOilName, 0);
            this.Controls.SetChildIndex(this.lblWarning, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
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
        private System.Windows.Forms.Label lblSelectOil;
        private Ralnelix.OilSelectorFull oilSelector;
        private System.Windows.Forms.Label lblSelectedOil;
        private System.Windows.Forms.Label olblFullOilName;
        private System.Windows.Forms.Label lblWarning;
        private Button25Yellow btnNext;
    }
}
