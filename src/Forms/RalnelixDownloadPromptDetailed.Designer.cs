namespace Ralnelix.Forms
{
    partial class RalnelixDownloadPromptDetailed
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private Ralnelix.StyledRadioButton rbAll;
        private Ralnelix.StyledRadioButton rbByDate;
        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.TableLayoutPanel tblRange;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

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
            this.rbAll = new Ralnelix.StyledRadioButton();
            this.rbByDate = new Ralnelix.StyledRadioButton();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.tblRange = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tblLayout.SuspendLayout();
            this.grpRange.SuspendLayout();
            this.tblRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblLayout
            // 
            this.tblLayout.ColumnCount = 2;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.Controls.Add(this.rbAll, 0, 0);
            this.tblLayout.Controls.Add(this.rbByDate, 0, 1);
            this.tblLayout.Controls.Add(this.grpRange, 0, 2);
            this.tblLayout.Controls.Add(this.btnOk, 0, 3);
            this.tblLayout.Controls.Add(this.btnCancel, 1, 3);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayout.Location = new System.Drawing.Point(0, 0);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.Padding = new System.Windows.Forms.Padding(6);
            this.tblLayout.RowCount = 4;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tblLayout.Size = new System.Drawing.Size(444, 281);
            this.tblLayout.TabIndex = 0;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.tblLayout.SetColumnSpan(this.rbAll, 2);
            this.rbAll.Location = new System.Drawing.Point(9, 9);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(120, 27);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // rbByDate
            // 
            this.rbByDate.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.rbByDate, 2);
            this.rbByDate.Location = new System.Drawing.Point(9, 42);
            this.rbByDate.Name = "rbByDate";
            this.rbByDate.Size = new System.Drawing.Size(160, 27);
            this.rbByDate.TabIndex = 1;
            this.rbByDate.UseVisualStyleBackColor = true;
            this.rbByDate.CheckedChanged += new System.EventHandler(this.RbByDate_CheckedChanged);
            // 
            // grpRange
            // 
            this.tblLayout.SetColumnSpan(this.grpRange, 2);
            this.grpRange.Controls.Add(this.tblRange);
            this.grpRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRange.Location = new System.Drawing.Point(9, 75);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(426, 151);
            this.grpRange.TabIndex = 2;
            this.grpRange.TabStop = false;
            // 
            // tblRange
            // 
            this.tblRange.ColumnCount = 2;
            this.tblRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRange.Controls.Add(this.lblFrom, 0, 0);
            this.tblRange.Controls.Add(this.dtpStart, 1, 0);
            this.tblRange.Controls.Add(this.lblTo, 0, 1);
            this.tblRange.Controls.Add(this.dtpEnd, 1, 1);
            this.tblRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRange.Location = new System.Drawing.Point(3, 26);
            this.tblRange.Name = "tblRange";
            this.tblRange.RowCount = 2;
            this.tblRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRange.Size = new System.Drawing.Size(420, 122);
            this.tblRange.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(3, 19);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(90, 23);
            this.lblFrom.TabIndex = 2;
            // 
            // dtpStart
            // 
            this.dtpStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(99, 15);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(318, 30);
            this.dtpStart.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(3, 80);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(70, 23);
            this.lblTo.TabIndex = 3;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(99, 76);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(318, 30);
            this.dtpEnd.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk.Location = new System.Drawing.Point(9, 232);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(210, 40);
            this.btnOk.TabIndex = 3;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(225, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(210, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RalnelixDownloadPromptDetailed
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 281);
            this.Controls.Add(this.tblLayout);
            this.Font = new System.Drawing.Font("Gill Sans MT", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RalnelixDownloadPromptDetailed";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.RalnelixDownloadPromptDetailed_Load);
            this.tblRange.ResumeLayout(false);
            this.tblRange.PerformLayout();
            this.grpRange.ResumeLayout(false);
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
