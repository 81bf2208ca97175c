using System;
using System.Windows.Forms;

namespace Ralnelix.Forms
{
    /// <summary>
    /// Asks whether the display's datalogs come over Wi-Fi or the cable. The choice is raised
    /// through OnResponseChosen while ShowDialog still blocks, then the dialog closes; closing it
    /// without a choice raises nothing.
    /// </summary>
    public partial class OQDeConnectionOptions : Form
    {
        public enum OQDEOptionResponse { Wifi, Cable }

        public event Action<OQDEOptionResponse> OnResponseChosen;

        public OQDeConnectionOptions()
        {
            InitializeComponent();
            this.Icon = Branding.Icon;
            this.Text = Properties.Resources.StrDownloadDatalogs;
            this.lblPrompt.Text = string.Format("How is the {0} connected to this computer?", Branding.StrOqdeShort);
        }

        private void BtnWifi_Click(object sender, EventArgs e) => Choose(OQDEOptionResponse.Wifi);

        private void BtnCable_Click(object sender, EventArgs e) => Choose(OQDEOptionResponse.Cable);

        private void Choose(OQDEOptionResponse response)
        {
            OnResponseChosen?.Invoke(response);
            this.DialogResult = DialogResult.OK;
        }
    }
}
