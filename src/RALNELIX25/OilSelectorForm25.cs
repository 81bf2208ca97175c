using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;
using Ralnelix.Properties;
using Serial.Devices;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Oil step of the sensor wizards: the oil picked from the database becomes the sensor's
    /// oil targets, then the write page follows with the kit state handed on.
    /// </summary>
    public partial class OilSelectorForm25 : Main25
    {
        public bool ConfigureDisplayExpressAlso;
        public bool ConfigureGatewayAlso;
        public int SensorsToConfigure = 1;
        public int SensorsConfigured;

        /// <summary>
        /// Serial numbers of the sensors configured earlier in this kit.
        /// </summary>
        public List<string> SensorsConfiguredAlready { get; set; } = new List<string>();

        private readonly Sensor sensor;

        public OilSelectorForm25(Sensor sensor)
        {
            InitializeComponent();

            this.sensor = sensor ?? throw new ArgumentNullException(nameof(sensor));

            this.lblSelectOil.Text = Resources.StrSelectOil;
            this.lblSelectedOil.Text = Resources.StrSelectedOil;
            this.lblWarning.Text = Resources.StrOilNeedsReprofiling;
            this.olblFullOilName.Text = Resources.StrUnknownOil;
        }

        private void OilSelectorForm25_Load(object sender, EventArgs e)
        {
            this.lblHeader.Text = this.PageHeaderText;
            if (this.SensorsToConfigure > 1)
            {
                this.lblSensorCounter.Visible = true;
                this.lblSensorCounter.Text = "Sensor " + (this.SensorsConfigured + 1) + " of " + this.SensorsToConfigure;
            }
        }

        private void OilSelectorForm25_Shown(object sender, EventArgs e)
        {
            // The sensor's profile type picks the oils shown and, with them, the Gen1 or Gen2
            // database.
            this.oilSelector.ProfileType = this.sensor.GetOilProfileType();

            // Without table or polynomial support the oil cannot be set, so the selector and oil
            // rows are hidden.
            if (!this.sensor.OilTable.IsSupported && !this.sensor.OilPolynomial.IsSupported)
            {
                this.oilSelector.Visible = false;
                this.lblSelectOil.Visible = false;
                this.lblSelectedOil.Visible = false;
                this.olblFullOilName.Visible = false;
            }
        }

        private void OilSelector_SelectedOilChanged(object sender, EventArgs e)
        {
            OilInfo selection = this.oilSelector.SelectedOil;

            // A null selection resets every oil target, so the sensor keeps its stored oil.
            if (selection == null)
            {
                this.olblFullOilName.Text = Resources.StrUnknownOil;
                this.sensor.OilNumber.Clear();
                this.sensor.OilPolynomial.Clear();
                this.sensor.OilTable.Clear();
                this.lblWarning.Visible = false;
                return;
            }

            this.olblFullOilName.Text = selection.ToString();
            this.sensor.OilNumber.Target = selection.OilSerial;

            // When writing, a polynomial profile is used if supported; a table is the alternative.
            if (this.sensor.OilPolynomial.IsSupported)
            {
                this.sensor.OilPolynomial.Target = selection.Profile;
            }
            else if (this.sensor.OilTable.IsSupported)
            {
                this.sensor.OilTable.Target = selection.Profile;
            }
            this.sensor.OilName = selection.OilName;

            // A profile made more than a year ago is flagged for re-profiling.
            this.lblWarning.Visible = selection.DateProfiled < DateTime.Now.AddYears(-1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.StrDlgLastConfigPage, Resources.StrConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // The write page receives the same sensor, so the targets set here and on the earlier
            // pages are written together; the kit state goes with it.
            var page = new WriteDeviceForm25<Sensor>(this.sensor)
            {
                TotalPages25 = this.TotalPages25,
                CurrentPage25 = this.CurrentPage25 + 1,
                PageHeaderText = this.PageHeaderText,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                ConfigureDisplayExpressAlso = this.ConfigureDisplayExpressAlso,
                ConfigureGatewayAlso = this.ConfigureGatewayAlso,
                SensorsToConfigure = this.SensorsToConfigure,
                SensorsConfigured = this.SensorsConfigured,
                SensorsConfiguredAlready = this.SensorsConfiguredAlready
            };
            this.RequestPageChange(page);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action<object, EventArgs>(this.btnHome_Click), sender, e);
                return;
            }
            if (MessageBox.Show(Resources.StrNavHomeConfirmation, Resources.StrConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            this.RequestPageChange(new Home25());
        }
    }
}
