/*
 * Lets the user set a sensor's protocol, bit rate, node ID and, on firmware that passes the 4.7
 * check, three advanced oil values, then moves to the next wizard page. When the form is shown it
 * opens the sensor's port, reads the current settings, fills the controls and closes the port
 * again; until then the panels and Next stay disabled. Control handlers write each change straight
 * into the sensor's Target values, and LoadSensorSerialType runs again whenever the serial type
 * target changes. With App.BackdoorEnabled, a preset list replaces the manual panel: a preset
 * writes fixed settings and an oil, then jumps to the write page, while the last entry reveals the
 * manual controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralnelix.RALNELIX25;
using Common;
using static Common.OilInfo;
using Common.Units;
using Newtonsoft.Json.Linq;
using Serial;
using Serial.Devices;

namespace Ralnelix
{
    public partial class Sense1ConfigAdditionalSettings : Main25
    {
        public int SensorsToConfigure = 1;
        public bool ConfigureDisplayExpressAlso;
        public bool ConfigureGatewayAlso;
        public bool LogDataOnly;
        public int SensorsConfigured;
        /// <summary>
        /// Stays null when the parameterless constructor is used; the Shown handler returns early
        /// in that case.
        /// </summary>
        private Sensor sensor;
        /// <summary>
        /// Maps each RS485 rate to its display text; bound to cmbBaud, where Key is the value
        /// member and Value the shown text.
        /// </summary>
        private static readonly Dictionary<Sensor.EBaudRateRs485, string>
                baudsRs485 = new Dictionary<Sensor.EBaudRateRs485, string>
                {
            { Sensor.EBaudRateRs485.k9600, "9.600  kbps" },
            { Sensor.EBaudRateRs485.k19200, "19.20  kbps" },
            { Sensor.EBaudRateRs485.k38400, "38.40  kbps" },
            { Sensor.EBaudRateRs485.k57600, "57.60  kbps" },
            { Sensor.EBaudRateRs485.k115200, "115.2  kbps" },
                };
        private static readonly Dictionary<Sensor.EBaudRateCanbus, string>
                baudsCanOpen = new Dictionary<Sensor.EBaudRateCanbus, string>
                {
            { Sensor.EBaudRateCanbus.k20, "20.00  kbps" },
            { Sensor.EBaudRateCanbus.k50, "50.00  kbps" },
            { Sensor.EBaudRateCanbus.k125, "125.0  kbps" },
            { Sensor.EBaudRateCanbus.k250, "250.0  kbps" },
            { Sensor.EBaudRateCanbus.k500, "500.0  kbps" },
            { Sensor.EBaudRateCanbus.k800, "800.0  kbps" },
            { Sensor.EBaudRateCanbus.k1000, "1.000  Mbps" },
                };
        /// <summary>
        /// J1939 allows only 250 and 500 kbps and reuses the CANopen texts so both lists show the
        /// same labels.
        /// </summary>
        private static readonly Dictionary<Sensor.EBaudRateJ1939, string>
                baudsJ1939 = new Dictionary<Sensor.EBaudRateJ1939, string>
                {
            { Sensor.EBaudRateJ1939.k250, baudsCanOpen[Sensor.EBaudRateCanbus.k250] },
            { Sensor.EBaudRateJ1939.k500, baudsCanOpen[Sensor.EBaudRateCanbus.k500] },
                };

        /// <summary>
        /// Strips the self-start flag so the protocol can be compared directly, e.g. Canbus |
        /// CanSelfStart gives Canbus.
        /// </summary>
        private Sensor.ESerialType BaseSerialType
            => (sensor.SerialType.Target & ~Sensor.ESerialType.CanSelfStart);

        public Sense1ConfigAdditionalSettings()
            => this.InitializeComponent();

        public Sense1ConfigAdditionalSettings(Sensor sensor)
        {
            this.InitializeComponent();

            // Runs before the sensor is assigned, since it touches only controls.
            this.BackdoorVersionCheck();

            this.sensor = sensor;
        }

        /// <summary>
        /// In backdoor mode the manual panel and advanced checkbox are hidden and the preset list
        /// starts on its placeholder entry at index 0.
        /// </summary>
        private void BackdoorVersionCheck()
        {
            if (App.BackdoorEnabled)
            {
                pnlCommunication.Visible = false;
                chkAdvancedConfiguration.Visible = false;
                cbxCustomerConfiguration.Visible = true;
                cbxCustomerConfiguration.SelectedIndex = 0;
            }
            else
            {
                cbxCustomerConfiguration.Visible = false;
            }
        }

        private void SensorSerialType_TargetChanged(object sender, EventArgs e) => this.LoadSensorSerialType();

        /// <summary>
        /// Also handles btnBack. Off the UI thread it reposts itself through PostInvoke and
        /// returns, so the dialog and the page change always run on the UI thread.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action<object, EventArgs>(this.btnHome_Click), sender, e);
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to exit? Please note: You will lose your changes.", "Changes will be lost.", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            Home25 home = new Home25();
            this.RequestPageChange(home);
        }

        /// <summary>
        /// For firmware that fails the 4.7 check the advanced checkbox is hidden and no reads are
        /// made. The three reads run one after another on the same port. A value outside a box's
        /// range (temperature -1000 to 1000, the two lifetimes 0 to 1,000,000) makes the
        /// NumericUpDown setter throw, which the Shown handler catches.
        /// </summary>
        private async Task LoadAdvancedParameters()
        {
            if(!VersionHelper.IsVersionAtLeast(sensor.FwVersion.Actual.Major, sensor.FwVersion.Actual.Minor, 4, 7))
            {
                chkAdvancedConfiguration.Visible = false;
                return;
            }
            await this.sensor.MaxOilTemp.ReadValue().ConfigureAwait(true);
            await this.sensor.EndOfLife.ReadValue().ConfigureAwait(true);
            await this.sensor.OilLifeDays.ReadValue().ConfigureAwait(true);

            txtUpperOperatingTemperature.Value = (decimal)this.sensor.MaxOilTemp.Actual;
            txtExpectedOilLife.Value = (decimal)this.sensor.OilLifeDays.Actual;
            txtExpectedEndOfLife.Value = (decimal)this.sensor.EndOfLife.Actual.Value;
        }

        /// <summary>
        /// Order matters here: the self-start box is set before a radio button is checked, because
        /// checking rdbCanOpen writes SerialType.Target back with the flag taken from that box.
        /// Binding a new DataSource fires SelectedValueChanged with the first entry, so
        /// SelectedValue is set right after to the sensor's own rate.
        /// </summary>
        private void LoadSensorSerialType()
        {
            if (!this.sensor.SerialType.IsSupported)
                return;

            chkSelfStarting.Checked = (this.sensor.SerialType.Target & Sensor.ESerialType.CanSelfStart) != 0;

            switch (this.BaseSerialType)
            {
                case Sensor.ESerialType.Canbus:
                    var baudsCanbusTarget = this.sensor.BaudRateCanbus.Target;
                    // A rate outside the seven listed ones falls back to 125 kbps, so the list
                    // always has a selection.
                    if (!Enum.IsDefined(typeof(Sensor.EBaudRateCanbus), baudsCanbusTarget))
                        baudsCanbusTarget = Sensor.EBaudRateCanbus.k125;

                    rdbCanOpen.Checked = true;
                    this.cmbBaud.DataSource = new BindingSource(baudsCanOpen, null);
                    this.cmbBaud.SelectedValue = baudsCanbusTarget;
                    break;
                case Sensor.ESerialType.Canbus1939:
                    // The CAN bit rate is stored in one register for both CAN protocols; it is
                    // reinterpreted as a J1939 rate, and anything other than 250 or 500 becomes
                    // 250.
                    var baudsJ1939Target = (Sensor.EBaudRateJ1939)this.sensor.BaudRateCanbus.Target;
                    if (!Enum.IsDefined(typeof(Sensor.EBaudRateJ1939), baudsJ1939Target))
                        baudsJ1939Target = Sensor.EBaudRateJ1939.k250;

                    rdbJ1939.Checked = true;
                    this.cmbBaud.DataSource = new BindingSource(baudsJ1939, null);
                    this.cmbBaud.SelectedValue = baudsJ1939Target;
                    break;
                default:
                    var baudsTarget = this.sensor.BaudRateRs485.Target;
                    // Unknown RS485 rates fall back to 9600.
                    if (!Enum.IsDefined(typeof(Sensor.EBaudRateRs485), baudsTarget))
                        baudsTarget = Sensor.EBaudRateRs485.k9600;

                    // Every non-CAN type other than Modbus is shown as PeltaRen.
                    if (this.BaseSerialType == Sensor.ESerialType.Modbus)
                        rdbModbus.Checked = true;
                    else
                        rdbPeltaren.Checked = true;

                    this.cmbBaud.DataSource = new BindingSource(baudsRs485, null);
                    this.cmbBaud.SelectedValue = baudsTarget;
                    break;
            }
        }
        /// <summary>
        /// Picks the second-generation user database when the sensor's profile type is OilProfile,
        /// and the first-generation one for any other type.
        /// </summary>
        public OilDatabase ActiveDatabase
        {
            get
            {
                OilDatabase ret;
                if (this.sensor.GetOilProfileType() == EProfileType.OilProfile)
                {
                    ret = OilDatabase.UserDatabaseGen2;
                }
                else
                {
                    ret = OilDatabase.UserDatabaseGen1;
                }
                return ret;
            }
        }

        /// <summary>
        /// In backdoor mode a hidden manual panel means the preset list is in use. Index 0 is the
        /// placeholder, the last index reveals the manual panel and returns, so the next click
        /// takes the manual path below. Any other index applies a preset and advances two pages,
        /// past the oil selection page that the manual path opens next.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (App.BackdoorEnabled && !pnlCommunication.Visible)
            {
                if (cbxCustomerConfiguration.SelectedIndex == 0)
                {
                    MessageBox.Show("Please select an option from the list above.");
                    return;
                } 
                else if (cbxCustomerConfiguration.SelectedIndex == cbxCustomerConfiguration.Items.Count - 1) 
                {
                    // The node ID is reset to 1 before the manual controls appear, which also
                    // writes it to the sensor through txtNodeID_ValueChanged.
                    txtNodeID.Value = 1;
                    pnlCommunication.Visible = true;
                    chkAdvancedConfiguration.Visible = true;
                    cbxCustomerConfiguration.Visible = false;
                    return;
                }
                else
                {
                    // A preset whose oil the user database lacks is reported, and the page stays.
                    try
                    {
                        NextCustomerConfiguration();
                    }
                    catch (InvalidOperationException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    WriteDeviceForm25<Sensor> writeDeviceForm = new WriteDeviceForm25<Sensor>(sensor)
                    {
                        TotalPages25 = this.TotalPages25,
                        CurrentPage25 = this.CurrentPage25 + 2,
                        PageHeaderText = this.PageHeaderText,
                        ShowPageCounter = false,
                        ShowPageCounter25 = true,
                        SensorsToConfigure = 1,
                    };
                    this.RequestPageChange(writeDeviceForm);
                    return;
                }
            }

            // The advanced values are written from the boxes even when their panel is hidden; the
            // boxes then hold what was read from the sensor or their designer defaults.
            if (VersionHelper.IsVersionAtLeast(sensor.FwVersion.Actual.Major, sensor.FwVersion.Actual.Minor, 4, 7))
            {
                sensor.MaxOilTemp.Target = (float)txtUpperOperatingTemperature.Value;
                sensor.OilLifeDays.Target = (float)txtExpectedOilLife.Value;
                sensor.EndOfLife.Target = new OilCondition((double)txtExpectedEndOfLife.Value);
            }

            OilSelectorForm25 oilSelector25 = new OilSelectorForm25(this.sensor)
            {
                TotalPages25 = this.TotalPages25,
                CurrentPage25 = this.CurrentPage25 + 1,
                PageHeaderText = this.PageHeaderText,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                SensorsToConfigure = 1,
            };
            this.RequestPageChange(oilSelector25);
        }

        /// <summary>
        /// Handles preset indexes 1 to 4 only; 0 and the last entry are handled in btnNext_Click.
        /// Each preset first checks a radio button and sets the combo, whose handlers write their
        /// own targets, and then assigns the serial type, bit rate and node ID explicitly, so those
        /// explicit values are the ones that remain.
        /// </summary>
        private void NextCustomerConfiguration()
        {
            switch (cbxCustomerConfiguration.SelectedIndex)
            {
                case 1:
                    rdbPeltaren.Checked = true;
                    cmbBaud.SelectedValue = Sensor.EBaudRateRs485.k9600;
                    this.sensor.SerialType.Target = Sensor.ESerialType.Peltaren;
                    this.sensor.BaudRateRs485.Target = Sensor.EBaudRateRs485.k9600;
                    this.sensor.NodeId.Target = 1;
                    // This preset clears the oil: the name becomes "None", the oil number is
                    // cleared and set to a SerialNumber with every field zero and ProfileType
                    // NotSelected, and the oil table becomes 380 zero bytes.
                    sensor.OilName = "None";
                    this.sensor.OilNumber.Clear();
                    this.sensor.OilNumber.Target = new SerialNumber
                    {
                        Flags = 0,
                        Flavor = 0,
                        Iteration = 0,
                        Range = 0,
                        Reserved0 = 0,
                        Reserved1 = 0,
                        Reserved2 = 0,
                        Manufacturer = 0,
                        ProfileType = EProfileType.NotSelected,
                        Viscosity = 0
                    };
                    this.sensor.OilTable.Target = new byte[380];

                    break;

                case 2:
                    rdbPeltaren.Checked = true;
                    cmbBaud.SelectedValue = Sensor.EBaudRateCanbus.k125;
                    // This preset uses CAN with the self-start flag set, and the CAN rate register
                    // rather than the RS485 one.
                    this.sensor.SerialType.Target = Sensor.ESerialType.Canbus | Sensor.ESerialType.CanSelfStart;
                    this.sensor.BaudRateCanbus.Target = Sensor.EBaudRateCanbus.k125;
                    this.sensor.NodeId.Target = 1;

                    SetOil("Jenbacher", "N Oil 40", "40");
                    break;

                case 3:
                    rdbPeltaren.Checked = true;
                    cmbBaud.SelectedValue = Sensor.EBaudRateRs485.k9600;
                    this.sensor.SerialType.Target = Sensor.ESerialType.Peltaren;
                    this.sensor.BaudRateRs485.Target = Sensor.EBaudRateRs485.k9600;
                    this.sensor.NodeId.Target = 1;

                    SetOil("Shell", "Mysella S5 N", "40");
                    break;

                case 4:
                    rdbPeltaren.Checked = true;
                    cmbBaud.SelectedValue = Sensor.EBaudRateRs485.k9600;
                    this.sensor.SerialType.Target = Sensor.ESerialType.Peltaren;
                    this.sensor.BaudRateRs485.Target = Sensor.EBaudRateRs485.k9600;
                    this.sensor.NodeId.Target = 1;

                    SetOil("Shell", "Mysella S6 N", "40");
                    break;
            }
        }

        /// <summary>
        /// Takes the first oil in the active database matching all three fields. With no match it
        /// throws InvalidOperationException before touching the sensor, and btnNext_Click shows the
        /// message. The same profile goes to the oil table and, when the sensor supports it, the
        /// oil polynomial.
        /// </summary>
        private void SetOil(string manufacturer, string oilName, string viscosity)
        {
            var oil = this.ActiveDatabase.Oils
                .Where(x => x.OilName == oilName && x.Manufacturer == manufacturer && x.Viscosity.Value == viscosity)
                .FirstOrDefault();
            if (oil == null)
                throw new InvalidOperationException($"{manufacturer} {oilName} {viscosity} is not in the oil database.");
            this.sensor.OilNumber.Target = oil.OilSerial;
            if (this.sensor.OilPolynomial.IsSupported)
            {
                this.sensor.OilPolynomial.Target = oil.Profile;
            }
            sensor.OilName = oilName;
            this.sensor.OilTable.Target = oil.Profile;
        }


        /// <summary>
        /// RadioButton raises CheckedChanged on both the newly checked and the unchecked button, so
        /// each handler writes only when its own button is checked. Picking a non-CANopen protocol
        /// stores the plain type, which drops the self-start flag.
        /// </summary>
        private void rdbPeltaren_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbPeltaren.Checked)
                this.sensor.SerialType.Target = Sensor.ESerialType.Peltaren;
        }

        private void rdbModbus_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbModbus.Checked)
                this.sensor.SerialType.Target = Sensor.ESerialType.Modbus;
        }

        private void rdbJ1939_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbJ1939.Checked)
                this.sensor.SerialType.Target = Sensor.ESerialType.Canbus1939;
        }

        /// <summary>
        /// Builds the CANopen type from the checkbox, e.g. box ticked gives Canbus | CanSelfStart,
        /// box clear gives Canbus. The self-start box is enabled only while CANopen is selected.
        /// </summary>
        private void rdbCanOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCanOpen.Checked)
            {
                this.sensor.SerialType.Target = Sensor.ESerialType.Canbus |
                    (this.chkSelfStarting.Checked ? Sensor.ESerialType.CanSelfStart : 0);

                this.chkSelfStarting.Enabled = true;
            }
            else
            {
                this.chkSelfStarting.Enabled = false;
            }
        }

        /// <summary>
        /// Reuses the CANopen handler so toggling the box rewrites the target with or without the
        /// flag; with CANopen not selected it only keeps the box disabled.
        /// </summary>
        private void chkSelfStarting_CheckedChanged(object sender, EventArgs e) => this.rdbCanOpen_CheckedChanged(sender, e);

        /// <summary>
        /// The box's designer range of 1 to 255 keeps the byte cast from wrapping.
        /// </summary>
        private void txtNodeID_ValueChanged(object sender, EventArgs e)
            => this.sensor.NodeId.Target = (byte)this.txtNodeID.Value;

        /// <summary>
        /// The header text is set before the null check, so it appears even without a sensor.
        /// ConfigureAwait(true) keeps each continuation on the UI thread, which the control updates
        /// after the awaits need. The finally block closes the port and enables the controls on
        /// success and on failure alike, so a failed read still leaves the page usable with
        /// whatever values were loaded.
        /// </summary>
        private async void Sense1ConfigAdditionalSettings_Shown(object sender, EventArgs e)
        {
            this.lblHeader.Text = this.PageHeaderText;

            if (this.sensor == null)
                return;

            try
            {
                if (!this.sensor.Port.IsOpen)
                    this.sensor.Port.Open();

                // The four reads run in sequence; the serial type comes last, just before
                // LoadSensorSerialType uses it.
                await this.sensor.BaudRateCanbus.ReadValue().ConfigureAwait(true);
                await this.sensor.BaudRateRs485.ReadValue().ConfigureAwait(true);
                await this.sensor.NodeId.ReadValue().ConfigureAwait(true);
                await this.sensor.SerialType.ReadValue().ConfigureAwait(true);

                await LoadAdvancedParameters();

                // Setting the box raises ValueChanged, which writes the same value back to
                // NodeId.Target.
                txtNodeID.Value = this.sensor.NodeId.Target;
                // Set before LoadSensorSerialType binds a dictionary, so SelectedValue yields the
                // enum key of the bound key/value pair.
                cmbBaud.ValueMember = "Key";
                cmbBaud.DisplayMember = "Value";

                this.LoadSensorSerialType();
                // Subscribed only after the first load, so changes made by the radio handlers from
                // then on refresh the controls.
                this.sensor.SerialType.TargetChanged += this.SensorSerialType_TargetChanged;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                this.sensor.Port.Close();
                this.pctLoading.Visible = false;
                this.pnlCommunication.Enabled = true;
                this.pnlAdvancedConfiguration.Enabled = true;
                this.chkAdvancedConfiguration.Enabled = true;
                this.btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Casts the selected key to the register type of the active protocol: both CAN protocols
        /// write the CAN rate, and any other type writes the RS485 rate. A null selection, as while
        /// the list is being rebound, writes nothing.
        /// </summary>
        private void cmbBaud_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.BaseSerialType == Sensor.ESerialType.Canbus &&
                cmbBaud.SelectedValue != null)
                this.sensor.BaudRateCanbus.Target = (Sensor.EBaudRateCanbus)cmbBaud.SelectedValue;
            else if (this.BaseSerialType == Sensor.ESerialType.Canbus1939 &&
                cmbBaud.SelectedValue != null)
                this.sensor.BaudRateCanbus.Target = (Sensor.EBaudRateCanbus)cmbBaud.SelectedValue;
            else if (this.BaseSerialType != Sensor.ESerialType.Canbus &&
                cmbBaud.SelectedValue != null)
            {
                this.sensor.BaudRateRs485.Target = (Sensor.EBaudRateRs485)cmbBaud.SelectedValue;
            }
        }

        private void SensorBaud_TargetChanged(object sender, EventArgs e) => this.LoadSensorBaud();

        /// <summary>
        /// A J1939 selection is cast to the J1939 enum so it matches the keys of baudsJ1939.
        /// </summary>
        private void LoadSensorBaud()
        {
            // Selects the bit rate of the current protocol; the list itself is bound by
            // LoadSensorSerialType.
            switch (this.BaseSerialType)
            {
                case Sensor.ESerialType.Canbus:
                    if (this.sensor.BaudRateCanbus.IsSupported)
                        this.cmbBaud.SelectedValue = this.sensor.BaudRateCanbus.Target;
                    break;
                case Sensor.ESerialType.Canbus1939:
                    if (this.sensor.BaudRateCanbus.IsSupported)
                        this.cmbBaud.SelectedValue = (Sensor.EBaudRateJ1939)this.sensor.BaudRateCanbus.Target;
                    break;
                default:
                    if (this.sensor.BaudRateRs485.IsSupported)
                        this.cmbBaud.SelectedValue = this.sensor.BaudRateRs485.Target;
                    break;
            }
        }

        /// <summary>
        /// Only shows or hides the panel; the values in it are written on Next either way.
        /// </summary>
        private void chkAdvancedConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            pnlAdvancedConfiguration.Visible = chkAdvancedConfiguration.Checked;
        }
    }
}
