using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Ralnelix.Properties;
using Serial.Devices;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Write step of the RALNELIX25 wizards: writes the targets set on the earlier pages to the
    /// device, then carries a kit on to its next device.
    /// </summary>
    public partial class WriteDeviceForm25<T> : Main25 where T : IDevice
    {
        public bool ConfigureDisplayExpressAlso;
        public bool ConfigureGatewayAlso;
        public int SensorsToConfigure = 1;

        /// <summary>
        /// Sensors of the kit written before this one.
        /// </summary>
        public int SensorsConfigured;

        /// <summary>
        /// Serial numbers of the sensors of the kit written before this one.
        /// </summary>
        public List<string> SensorsConfiguredAlready { get; set; } = new List<string>();

        private readonly T device;

        /// <summary>
        /// The device's port and write, which every device class has from its base.
        /// </summary>
        private readonly DeviceBase deviceBase;

        private readonly string deviceNameShort;

        /// <summary>
        /// True while the write runs; the page cannot be left or closed then.
        /// </summary>
        private bool writing;

        public WriteDeviceForm25(T device)
        {
            InitializeComponent();

            if (device == null)
                throw new ArgumentNullException(nameof(device));
            this.device = device;
            this.deviceBase = device as DeviceBase;

            this.lblSerialNumber.Text = "Serial Number: " + device.SerialNumber.Actual.ToString();
            this.lblFirmwareVersion.Text = "Firmware Version: " + device.FwVersion.Actual.ToString();

            if (device is Sensor)
            {
                this.deviceNameShort = Branding.StrOqsxShort;
                this.pctWriting.Image = Resources.Config_Data_to_Sensor_animation_v1;
            }
            else if (device is IDisplay)
            {
                this.deviceNameShort = Branding.StrOqdeShort;
                this.pctWriting.Image = Resources.Config_Data_to_OQDe_animation_v1;
            }
            else if (device is Gateway gateway)
            {
                this.deviceNameShort = Branding.StrOqtgLong;
                this.pctWriting.Image = Resources.Gateway_Front_View_lineart;
                // The gateway's one setting is shown: the sensors it will poll.
                this.lblSensorList.Text = "Sensor Serial Numbers: " + string.Join(", ", gateway.SensorSerialNumbers.Target);
                this.lblSensorList.Visible = true;
            }

            this.lblWriting.Text = Resources.StrWritingToDevice;
        }

        private void WriteDeviceForm25_Load(object sender, EventArgs e)
        {
            this.lblHeader.Text = this.PageHeaderText;
            if (this.device is Sensor && this.SensorsToConfigure > 1)
            {
                this.lblSensorCounter.Visible = true;
                this.lblSensorCounter.Text = "Sensor " + (this.SensorsConfigured + 1) + " of " + this.SensorsToConfigure;
            }
        }

        private async void WriteDeviceForm25_Shown(object sender, EventArgs e)
        {
            var progress = new Progress<double>();
            progress.ProgressChanged += this.Progress_ProgressChanged;

            this.writing = true;
            this.btnHome.Enabled = false;

            bool success = false;
            bool cancelled = false;
            do
            {
                try
                {
                    // The search page let go of the port, so it is opened here and closed again
                    // once the write is over.
                    if (!this.deviceBase.Port.IsOpen)
                        this.deviceBase.Port.Open();

                    // A different serial number means another device was plugged in since the
                    // search; the user is told, and nothing is written to it, as on the older write
                    // page.
                    uint prevSerialNumber = this.device.SerialNumber.Actual;
                    await this.device.SerialNumber.ReadValue(CancellationToken.None).ConfigureAwait(true);
                    if (this.device.SerialNumber.Actual != prevSerialNumber)
                    {
                        this.lblWriting.Text = Resources.StrFailed;
                        MessageBox.Show(this.ParentForm, Resources.StrDeviceChanged, Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    await this.deviceBase.WriteAsync(CancellationToken.None, false, progress).ConfigureAwait(true);

                    success = true;
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show(this.ParentForm, string.Format(Resources.StrDeviceWriteFail, this.deviceNameShort, ex.Message), Resources.StrFailed, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                        cancelled = true;
                }
                finally
                {
                    this.deviceBase.Port.Close();
                }
            }
            while (!success && !cancelled);

            progress.ProgressChanged -= this.Progress_ProgressChanged;
            this.writing = false;
            this.btnHome.Enabled = true;
            this.pctWriting.Visible = false;

            if (success)
            {
                this.lblWriting.Text = Resources.StrDeviceWriteSuccess;
                this.progressBar.Value = this.progressBar.Maximum;
                this.pctComplete.Visible = true;
                this.btnNext.Visible = true;
                // The last write of a kit is its last page.
                if (this.EndsKit)
                    this.CurrentPage25 = this.TotalPages25;
            }
            else
            {
                this.lblWriting.Text = Resources.StrFailed;
            }
        }

        /// <summary>
        /// Progress runs from 0 to 1.
        /// </summary>
        private void Progress_ProgressChanged(object sender, double progress)
        {
            this.progressBar.Value = (int)(progress * this.progressBar.Maximum);
        }

        /// <summary>
        /// True when no device of the kit follows this one.
        /// </summary>
        private bool EndsKit => !(this.device is Sensor)
            || (this.SensorsConfigured + 1 >= this.SensorsToConfigure && !this.ConfigureDisplayExpressAlso && !this.ConfigureGatewayAlso);

        /// <summary>
        /// The page after a successful write. A written sensor carries the kit on: the next
        /// sensor while the kit has more, then its display or gateway, then home. A display or
        /// gateway ends the kit.
        /// </summary>
        internal Page NextPage()
        {
            if (!(this.device is Sensor))
                return new Home25();

            int sensorsConfigured = this.SensorsConfigured + 1;
            var sensorsConfiguredAlready = new List<string>(this.SensorsConfiguredAlready)
            {
                this.device.SerialNumber.Actual.ToString()
            };

            if (sensorsConfigured < this.SensorsToConfigure)
            {
                return new FindSensor25()
                {
                    TotalPages25 = this.TotalPages25,
                    CurrentPage25 = this.CurrentPage25 + 1,
                    PageHeaderText = this.PageHeaderText,
                    ShowPageCounter = false,
                    ShowPageCounter25 = true,
                    ConfigureDisplayExpressAlso = this.ConfigureDisplayExpressAlso,
                    ConfigureGatewayAlso = this.ConfigureGatewayAlso,
                    SensorsToConfigure = this.SensorsToConfigure,
                    SensorsConfigured = sensorsConfigured,
                    SensorsConfiguredAlready = sensorsConfiguredAlready
                };
            }

            if (this.ConfigureDisplayExpressAlso)
            {
                return new FindDisplayExpress25()
                {
                    TotalPages25 = this.TotalPages25,
                    CurrentPage25 = this.CurrentPage25 + 1,
                    PageHeaderText = this.PageHeaderText,
                    ShowPageCounter = false,
                    ShowPageCounter25 = true,
                    ConfigureDisplayExpressAlso = this.ConfigureDisplayExpressAlso,
                    ConfigureGatewayAlso = this.ConfigureGatewayAlso,
                    SensorsToConfigure = this.SensorsToConfigure,
                    SensorsConfigured = sensorsConfigured
                };
            }

            if (this.ConfigureGatewayAlso)
            {
                // The gateway is given the serial numbers of every sensor of the kit to poll.
                return new FindGateway25()
                {
                    TotalPages25 = this.TotalPages25,
                    CurrentPage25 = this.CurrentPage25 + 1,
                    PageHeaderText = this.PageHeaderText,
                    ShowPageCounter = false,
                    ShowPageCounter25 = true,
                    SensorsConfiguredAlready = sensorsConfiguredAlready
                };
            }

            return new Home25();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.RequestPageChange(this.NextPage());
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action<object, EventArgs>(this.btnHome_Click), sender, e);
                return;
            }
            this.RequestPageChange(new Home25());
        }

        private void WriteDeviceForm25_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.writing)
            {
                e.Cancel = true;
                MessageBox.Show(Resources.StrDlgCannotCloseWhileWriting, Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
