/*
 * Turns a sensor-count button press into the next configuration page, a FindSensor25 seeded with
 * that count, a fresh progress state and this form's three flags; Home and Back confirm before
 * discarding changes and opening Home25.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralnelix.RALNELIX25
{
    public partial class DeviceAmountSelectForm : Main25
    {
        /// <summary>
        /// Callers set these flags before the user clicks; they are copied to the next page only
        /// when a count is chosen.
        /// </summary>
        public bool ConfigureDisplayExpressAlso = false;
        public bool ConfigureGatewayAlso = false;
        public bool LogDataOnly = false;
        public DeviceAmountSelectForm()
        {
            InitializeComponent();
        }

        private void btnSensor_Click(object sender, EventArgs e)
        {
            // The count comes from the label's first two characters: "12 Sensors" gives "12" and
            // so 12, while "1 Sensor" gives "1 " and, trimmed, 1.
            var sensorsToConfigure = Convert.ToInt32(((Button25Yellow)sender).LabelText.Substring(0, 2).Trim());
            FindSensor25 managedSensorForm = new FindSensor25();
            // Four pages plus three per sensor, so 5 sensors gives 19 pages.
            managedSensorForm.TotalPages25 = 4 + (sensorsToConfigure * 3);
            managedSensorForm.CurrentPage25 = CurrentPage25 + 1;
            managedSensorForm.ShowPageCounter = false;
            managedSensorForm.ShowPageCounter25 = true;
            managedSensorForm.PageHeaderText = "SENSE3 Configuration";
            managedSensorForm.SensorsConfigured = 0;
            managedSensorForm.SensorsToConfigure = sensorsToConfigure;
            managedSensorForm.ConfigureDisplayExpressAlso = ConfigureDisplayExpressAlso;
            managedSensorForm.ConfigureGatewayAlso = ConfigureGatewayAlso;
            managedSensorForm.LogDataOnly = LogDataOnly;
            managedSensorForm.SensorsConfiguredAlready = new List<string>();
            RequestPageChange(managedSensorForm);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Reruns on the UI thread first, since a message box is shown.
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(btnHome_Click), sender, e);
            }
            else
            {
                const string message = "Are you sure you want to exit? Please note: You will lose your changes.";
                const string caption = "Changes will be lost.";
                
                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                RequestPageChange(new Home25());
            }
        }
    }
}
