namespace Ralnelix.Forms
{
    partial class Eula
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private System.Windows.Forms.Button btnDecline;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.RichTextBox rtfEula;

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
            this.btnDecline = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.rtfEula = new System.Windows.Forms.RichTextBox();
            this.tblLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblLayout
            // 
            this.tblLayout.ColumnCount = 2;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.Controls.Add(this.btnDecline, 0, 1);
            this.tblLayout.Controls.Add(this.btnAccept, 1, 1);
            this.tblLayout.Controls.Add(this.rtfEula, 0, 0);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayout.Location = new System.Drawing.Point(0, 0);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.RowCount = 2;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.Size = new System.Drawing.Size(584, 561);
            this.tblLayout.TabIndex = 0;
            // 
            // btnDecline
            // 
            this.btnDecline.AutoSize = true;
            this.btnDecline.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDecline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDecline.Location = new System.Drawing.Point(3, 552);
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new System.Drawing.Size(286, 6);
            this.btnDecline.TabIndex = 2;
            this.btnDecline.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            this.btnAccept.AutoSize = true;
            this.btnAccept.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAccept.Location = new System.Drawing.Point(295, 552);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(286, 6);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // 
            // rtfEula
            // 
            this.rtfEula.BackColor = System.Drawing.SystemColors.Window;
            this.tblLayout.SetColumnSpan(this.rtfEula, 2);
            this.rtfEula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfEula.Location = new System.Drawing.Point(3, 3);
            this.rtfEula.Name = "rtfEula";
            this.rtfEula.ReadOnly = true;
            this.rtfEula.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtfEula.Size = new System.Drawing.Size(578, 543);
            this.rtfEula.TabIndex = 0;
            this.rtfEula.Text = "";
            // 
            // Eula
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDecline;
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.ControlBox = false;
            this.Controls.Add(this.tblLayout);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Gill Sans MT", 12F);
            this.MinimumSize = new System.Drawing.Size(400, 500);
            this.Name = "WndEula";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
