namespace Ralnelix.Forms
{
    partial class OQDeConnectionOptions
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Button btnWifi;
        private System.Windows.Forms.Button btnCable;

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
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnWifi = new System.Windows.Forms.Button();
            this.btnCable = new System.Windows.Forms.Button();
            this.tblLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblLayout
            // 
            this.tblLayout.ColumnCount = 2;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.Controls.Add(this.lblPrompt, 0, 0);
            this.tblLayout.Controls.Add(this.btnWifi, 0, 1);
            this.tblLayout.Controls.Add(this.btnCable, 1, 1);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayout.Location = new System.Drawing.Point(0, 0);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.Padding = new System.Windows.Forms.Padding(6);
            this.tblLayout.RowCount = 2;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblLayout.Size = new System.Drawing.Size(424, 161);
            this.tblLayout.TabIndex = 0;
            // 
            // lblPrompt
            // 
            this.tblLayout.SetColumnSpan(this.lblPrompt, 2);
            this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrompt.Location = new System.Drawing.Point(9, 6);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(406, 89);
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWifi
            // 
            this.btnWifi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWifi.Location = new System.Drawing.Point(9, 98);
            this.btnWifi.Name = "btnWifi";
            this.btnWifi.Size = new System.Drawing.Size(197, 54);
            this.btnWifi.TabIndex = 0;
            this.btnWifi.Text = "Wi-Fi";
            this.btnWifi.UseVisualStyleBackColor = true;
            this.btnWifi.Click += new System.EventHandler(this.BtnWifi_Click);
            // 
            // btnCable
            // 
            this.btnCable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCable.Location = new System.Drawing.Point(212, 98);
            this.btnCable.Name = "btnCable";
            this.btnCable.Size = new System.Drawing.Size(203, 54);
            this.btnCable.TabIndex = 1;
            this.btnCable.Text = "Cable";
            this.btnCable.UseVisualStyleBackColor = true;
            this.btnCable.Click += new System.EventHandler(this.BtnCable_Click);
            // 
            // OQDeConnectionOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 161);
            this.Controls.Add(this.tblLayout);
            this.Font = new System.Drawing.Font("Gill Sans MT", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OQDeConnectionOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tblLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
