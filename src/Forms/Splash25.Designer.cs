namespace Ralnelix.Forms
{
    partial class Splash25
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pctSplash;
        private System.Windows.Forms.Label lblOilDatabaseVersion;
        private System.Windows.Forms.Label lblVersion;
        private wyDay.Controls.AutomaticUpdater autoUpdater;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash25));
            this.lblOilDatabaseVersion = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pctSplash = new System.Windows.Forms.PictureBox();
            this.autoUpdater = new wyDay.Controls.AutomaticUpdater();
            ((System.ComponentModel.ISupportInitialize)(this.pctSplash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdater)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOilDatabaseVersion
            // 
            this.lblOilDatabaseVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOilDatabaseVersion.AutoSize = true;
            this.lblOilDatabaseVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lblOilDatabaseVersion.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOilDatabaseVersion.ForeColor = System.Drawing.Color.Black;
            this.lblOilDatabaseVersion.Location = new System.Drawing.Point(360, 417);
            this.lblOilDatabaseVersion.Name = "lblOilDatabaseVersion";
            this.lblOilDatabaseVersion.Size = new System.Drawing.Size(42, 17);
            this.lblOilDatabaseVersion.TabIndex = 6;
            this.lblOilDatabaseVersion.Text = "label1";
            this.lblOilDatabaseVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lblVersion.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(360, 447);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 17);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "label1";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctSplash
            // 
            this.pctSplash.ErrorImage = null;
            this.pctSplash.Image = global::Ralnelix.Properties.Resources.TD_Config_Splash_Screen;
            this.pctSplash.Location = new System.Drawing.Point(0, 0);
            this.pctSplash.Name = "pctSplash";
            this.pctSplash.Size = new System.Drawing.Size(969, 533);
            this.pctSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctSplash.TabIndex = 7;
            this.pctSplash.TabStop = false;
            // 
            // autoUpdater
            // 
            this.autoUpdater.ContainerForm = this;
            ((System.Windows.Forms.Control)this.autoUpdater).Location = new System.Drawing.Point(12, 12);
            ((System.Windows.Forms.Control)this.autoUpdater).Name = "autoUpdater";
            this.autoUpdater.Size = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.autoUpdater).TabIndex = 0;
            ((System.Windows.Forms.Control)this.autoUpdater).TabStop = false;
            this.autoUpdater.wyUpdateCommandline = null;
            // 
            // Splash25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(969, 533);
            this.ControlBox = false;
            this.Controls.Add(this.lblOilDatabaseVersion);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pctSplash);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Gill Sans MT", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Splash25";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TD Config";
            this.Load += new System.EventHandler(this.Splash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctSplash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdater)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
