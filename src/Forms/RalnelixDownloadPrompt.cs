using Serial.Devices;
using System.Windows.Forms;

namespace Ralnelix.Forms
{
    /// <summary>
    /// Asks before the datalogs are read: Yes closes with OK, No (or closing) with Cancel.
    /// </summary>
    public partial class RalnelixDownloadPrompt : Form
    {
        public RalnelixDownloadPrompt(ILogDownloader downloader)
        {
            InitializeComponent();
            this.Icon = Branding.Icon;
            this.Text = Properties.Resources.StrDownloadDatalogs;
            this.btnOk.Text = Properties.Resources.StrYes;
            this.btnCancel.Text = Properties.Resources.StrNo;
            // The log count goes in as {0} for texts that show it; the default text has no placeholder.
            this.lblPrompt.Text = string.Format(Properties.Resources.StrFmtDlgDatalogPrompt, downloader.LogCount);
        }
    }
}
