using System;
using System.Windows.Forms;

namespace Ralnelix.Forms
{
    /// <summary>
    /// Lets the user download every datalog or only those between two dates, picked within
    /// MinDate..MaxDate. The choice is read back after OK through DownloadMode, StartDate and EndDate.
    /// </summary>
    public partial class RalnelixDownloadPromptDetailed : Form
    {
        public enum EDownloadMode { All, RangeByDate }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public EDownloadMode DownloadMode { get; private set; } = EDownloadMode.All;

        public RalnelixDownloadPromptDetailed()
        {
            InitializeComponent();
            this.Icon = Branding.Icon;
            this.Text = Properties.Resources.StrDownloadDatalogs;
            this.rbAll.Text = Properties.Resources.StrDownloadAll;
            this.rbByDate.Text = Properties.Resources.StrDownloadByDate;
            this.grpRange.Text = Properties.Resources.StrSelectDateRange;
            this.lblFrom.Text = Properties.Resources.StrDateFrom;
            this.lblTo.Text = Properties.Resources.StrDateTo;
            this.btnOk.Text = Properties.Resources.StrDownloadDatalogs;
            this.btnCancel.Text = Properties.Resources.StrCancel;
        }

        private void RalnelixDownloadPromptDetailed_Load(object sender, EventArgs e)
        {
            // The bounds go on before the values, which the pickers would reject outside them.
            this.dtpStart.MinDate = this.dtpEnd.MinDate = MinDate;
            this.dtpStart.MaxDate = this.dtpEnd.MaxDate = MaxDate;
            this.dtpStart.Value = StartDate;
            this.dtpEnd.Value = EndDate;
            this.grpRange.Enabled = this.rbByDate.Checked;
        }

        private void RbByDate_CheckedChanged(object sender, EventArgs e)
        {
            this.grpRange.Enabled = this.rbByDate.Checked;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            DownloadMode = this.rbByDate.Checked ? EDownloadMode.RangeByDate : EDownloadMode.All;
            StartDate = this.dtpStart.Value;
            EndDate = this.dtpEnd.Value;
        }
    }
}
