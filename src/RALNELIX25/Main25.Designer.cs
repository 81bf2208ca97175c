namespace Ralnelix.RALNELIX25
{
    partial class Main25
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
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblPageCounter25 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.ForeColor = System.Drawing.Color.White;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(259, 748);
            this.pnlLeft.TabIndex = 1;
            // 
            // lblPageCounter25
            // 
            this.lblPageCounter25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageCounter25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblPageCounter25.Location = new System.Drawing.Point(817, 714);
            this.lblPageCounter25.Name = "lblPageCounter25";
            this.lblPageCounter25.Size = new System.Drawing.Size(200, 24);
            this.lblPageCounter25.TabIndex = 2;
            this.lblPageCounter25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPageCounter25.Visible = false;
            // 
            // Main25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.lblPageCounter25);
            this.Controls.Add(this.pnlLeft);
            this.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Main25";
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Left navigation panel; the pages add their Home and Back buttons to it.
        /// </summary>
        protected System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label lblPageCounter25;
    }
}
