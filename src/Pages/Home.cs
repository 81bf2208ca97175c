using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ralnelix.Pages
{
	public partial class Home : Page
	{
		#region Constructors

		public Home()
		{
			InitializeComponent();
			olblVersion.Text = String.Format(Properties.Resources.StrOutSwVersion, App.Version);
			// A WinForms label treats a single & as a mnemonic marker, so every ampersand in the
			// company name is doubled to display literally.
			olblCopyright.Text = String.Format(Properties.Resources.StrOutCopyright, Branding.StrCompany).Replace("&", "&&");
			olblDatabase.Text = String.Format(Properties.Resources.StrOutDbVersion, OilDatabase.UserDatabaseGen1.Version, OilDatabase.UserDatabaseGen2.Version);
			btnContact.Images = StyledButtonImages.Buttons.Contact;
			btnSettings.Images = StyledButtonImages.Buttons.Settings;
			Color pageBackColor = Style.HomeColorAccent0;
			Color buttonBackColor = Color.White;
			Color panelBackColor = Style.HomeColorAccent1;
			if (buttonBackColor == Color.Transparent) { buttonBackColor = this.BackColor; }
			this.BackColor = pageBackColor;
			btnCfgOQSx.BackColor = buttonBackColor;
			btnCfgOQDe.BackColor = buttonBackColor;
            btnLogOQSx.BackColor = buttonBackColor;
            btnGatewayConfig.BackColor = buttonBackColor;
            btnLogOQDeDownload.BackColor = buttonBackColor;
			btnLogGraph.BackColor = buttonBackColor;
			pnlCfgOQSx.BackColor = panelBackColor;
			pnlCfgOQDe.BackColor = panelBackColor;
			pnlLogOQSx.BackColor = panelBackColor;
			pnlLogOQDeDownload.BackColor = panelBackColor;
			pnlLogGraph.BackColor = panelBackColor;
			pnlGatewayConfig.BackColor = panelBackColor;
			// The tiles show only their background images, so the placeholder text set by the
			// designer is cleared here.
			btnCfgOQSx.Text = string.Empty;
			btnCfgOQDe.Text = string.Empty;
			btnLogOQSx.Text = string.Empty;
			btnLogOQDeDownload.Text = string.Empty;
            btnGatewayConfig.Text = string.Empty;
			btnLogGraph.Text = string.Empty;
			lblSettings.Text = Properties.Resources.StrApplicationSettings;
			lblContact.Text = Properties.Resources.StrContactUs;
			// The whole contact row, label and button, is hidden when Forms.Contact reports no
			// contact information.
			tblContact.Visible = Forms.Contact.IsInfoAvailable;
		}

		#endregion

		#region Home Event Handlers

		private async void Home_Shown(object sender, EventArgs e)
		{
			// The flag is cleared and saved before the dialog opens, so the prompt is not repeated
			// later even if the settings dialog is cancelled or the app closes while it is open.
			if (App.AppSettings.PromptSettings)
			{
				App.AppSettings.PromptSettings = false;
				await App.AppSettings.SaveAsync(App.AppSettingsSaveFile);
				BtnSettings_Click(btnSettings, EventArgs.Empty);
			}
		}

		private void BtnCfgOQSx_Click(object sender, EventArgs e)
		{
            RequestPageChange(new Ralnelix.RALNELIX25.FindSensor25());
        }

		private void BtnLogOQSx_Click(object sender, EventArgs e)
		{
            // FindSensors receives a factory that turns the chosen sensor into a LogSensor page;
            // the counter values place the search one page after this one, in a two-page sequence.
            FindSensors form = new FindSensors(new Func<Serial.Devices.Sensor, Page>(sensor => { return new LogSensor(sensor); })) { TotalPages = 2, CurrentPage = CurrentPage + 1 };
            RequestPageChange(form);
        }

		private void BtnCfgOQDe_Click(object sender, EventArgs e)
		{
			// The display wizard runs as a three-page sequence, with WizDisplay built from the
			// chosen display.
			FindDisplays form = new FindDisplays(new Func<Serial.Devices.Display, Page>(dev => { return new WizDisplay(dev); })) { TotalPages = 3, CurrentPage = CurrentPage + 1 };
			RequestPageChange(form);
		}

		private void BtnLogOQDeDownload_Click(object sender, EventArgs e)
		{
			using (var choice = new Forms.OQDeConnectionOptions())
			{
				// The handler must be attached before ShowDialog, because the response is raised
				// while the modal dialog is open.
				choice.OnResponseChosen += OQDeConnectionOptions_OnResponseChosen;
				choice.ShowDialog();
			}
        }

		/// <summary>
		/// Wifi opens a modal download dialog and stays on this page; Cable moves to a display
		/// search whose factory builds LogDownload. Any other response does nothing.
		/// </summary>
		private void OQDeConnectionOptions_OnResponseChosen(Forms.OQDeConnectionOptions.OQDEOptionResponse response)
		{
			switch (response)
			{
				case Forms.OQDeConnectionOptions.OQDEOptionResponse.Wifi:
					using (var wifiDownload = new WifiDownloadDisplayExpress())
					{
						wifiDownload.ShowDialog();
					}
					break;
				case Forms.OQDeConnectionOptions.OQDEOptionResponse.Cable:
					FindDisplays form = new FindDisplays(new Func<Serial.Devices.Display, Page>(dev => { return new LogDownload(dev); })) { TotalPages = 2, CurrentPage = CurrentPage + 1 };
					RequestPageChange(form);
					break;
			}
		}

		private void BtnLogGraph_Click(object sender, EventArgs e)
		{
			DialogResult result = dlgOpen.ShowDialog();
			// A cancelled dialog, or a file that no longer exists, leaves the home page unchanged.
			if (result == DialogResult.OK)
			{
				FileInfo fileInfo = new FileInfo(dlgOpen.FileName);
				if (fileInfo.Exists)
				{
					LogViewer view = new LogViewer(fileInfo) { TotalPages = 1, CurrentPage = CurrentPage + 1 };
					RequestPageChange(view);
				}
			}
		}

		private void BtnContact_Click(object sender, EventArgs e)
		{
			using(Forms.Contact form = new Forms.Contact())
				form.ShowDialog();
		}

		private void BtnSettings_Click(object sender, EventArgs e)
		{
			using(Forms.Settings form = new Forms.Settings()) {
				form.ShowDialog();
				// Refreshed after the dialog closes so the label shows the database versions in
				// effect at that point.
				olblDatabase.Text = String.Format(Properties.Resources.StrOutDbVersion, OilDatabase.UserDatabaseGen1.Version, OilDatabase.UserDatabaseGen2.Version);
			}
		}

        private void btnGatewayConfig_Click(object sender, EventArgs e)
        {
            // The gateway on its own, as the device selection's gateway-only entry opens it.
            RequestPageChange(new Ralnelix.RALNELIX25.FindGateway25()
            {
                TotalPages25 = 2,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                PageHeaderText = "Gateway Configuration"
            });
        }

        #endregion

        #region Helper Methods

        private void CloseWpfApp()
		{
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
		}

		#endregion
	}
}
