using System;
using System.Windows.Forms;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Hub of the RALNELIX25 pages: the page the main window opens first and every RALNELIX25
    /// page returns to, with one entry per task.
    /// </summary>
    public partial class Home25 : Main25
    {
        public Home25()
        {
            InitializeComponent();
            this.lblHeader.Text = Branding.StrSoftwareName;
            // The support entry is hidden when no contact details are available, as on the older
            // hub.
            this.pctSupport.Visible = this.lblSupport.Visible = Forms.Contact.IsInfoAvailable;
        }

        private void btnDeviceConfiguration_Click(object sender, EventArgs e)
        {
            RequestPageChange(new DeviceSelectionForm25());
        }

        private void btnDataLogging_Click(object sender, EventArgs e)
        {
            // Logging is the sensor search followed by the log page, so two pages in all.
            var page = new FindSensor25()
            {
                TotalPages25 = 2,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                LogDataOnly = true,
                PageHeaderText = "Data Logging"
            };
            RequestPageChange(page);
        }

        private void btnDataManagement_Click(object sender, EventArgs e)
        {
            // The older hub holds the display wizard, the datalog download and the log viewer.
            RequestPageChange(new Pages.Home());
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            RequestPageChange(new SettingsForm25());
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {
            using (Forms.Contact form = new Forms.Contact())
                form.ShowDialog();
        }
    }
}
