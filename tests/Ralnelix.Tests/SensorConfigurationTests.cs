/*
 * Drives the sensor configuration pages, old and new, against a real sensor on a serial port.
 * Private controls are read and set by field name through Get, so a renamed designer field breaks
 * these tests at run time rather than at compile time. Found builds a sensor the way a search page
 * hands one on. The tests check a write by reading the device back through a second Found, never
 * through the object that was written. LoadDatabases must run before any page or selector that
 * lists oils, and each UI test switches settings prompts off before creating the harness.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Ralnelix.Pages;
using Ralnelix.RALNELIX25;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    public class SensorConfigurationTests
    {
        /// <summary>
        /// Casts whatever Ui.Field returns, so asking for the wrong control type throws
        /// InvalidCastException instead of returning null.
        /// </summary>
        private static T Get<T>(object page, string field) => (T)Ui.Field(page, field);

        /// <summary>A sensor as a search page hands it on: identified and read, its port closed.</summary>
        private static Sensor Found(string portName)
        {
            // Each call builds a new Sensor on a new SerialPort at 9600 baud. A read-back after a
            // write therefore reports what the device holds, not targets left in the earlier
            // object.
            var sensor = new Sensor(new SerialPort(portName, 9600));
            sensor.Port.Open();
            // Initialisation runs before the read, and both are blocked on because the tests are
            // synchronous.
            sensor.InitializeAsync(CancellationToken.None).GetAwaiter().GetResult();
            sensor.ReadAsync(CancellationToken.None, null).GetAwaiter().GetResult();
            sensor.Port.Close();
            return sensor;
        }

        private static void LoadDatabases() => OilDatabase.InitializeAsync().GetAwaiter().GetResult();

        private static Sense1ConfigAdditionalSettings ShowSettings(Ui ui, Sensor sensor)
        {
            var page = ui.Show(new Sense1ConfigAdditionalSettings(sensor));
            // The settings page enables Next only once it has loaded, so callers get a page that
            // is ready to edit.
            Ui.PumpUntil(() => Get<Button>(page, "btnNext").Enabled);
            return page;
        }

        [Fact]
        public void SensorOnlyWizardWritesCommunicationAndOil()
        {
            App.AppSettings.PromptSettings = false;
            Sensor sensor;
            OilInfo oil;
            using (var ui = new Ui())
            {
                Ui.Click(ui.Show(new DeviceSelectionForm25()), "btnSensorOnly_Click");
                var find = ui.WaitFor<FindSensor25>();
                // The info panel turns visible once the search has found and read a sensor.
                // SelectedDevice is only taken after that.
                Ui.PumpUntil(() => Get<Panel>(find, "pnlSensorInfo").Visible);
                sensor = find.SelectedDevice;
                Ui.Click(find, "btnNext_Click");

                var settings = ui.WaitFor<Sense1ConfigAdditionalSettings>();
                Ui.PumpUntil(() => Get<Button>(settings, "btnNext").Enabled);
                Get<RadioButton>(settings, "rdbCanOpen").Checked = true;
                // The combo holds the page's own enum value, k250. The read-back asserts Kbps250
                // on the sensor, which shows that the page maps one spelling onto the other.
                Get<ComboBox>(settings, "cmbBaud").SelectedValue = Sensor.EBaudRateCanbus.k250;
                Get<NumericUpDown>(settings, "txtNodeID").Value = 5;
                Get<NumericUpDown>(settings, "txtExpectedOilLife").Value = 400;
                // Without a profile type chosen here, the page is expected to offer the Gen2 user
                // database.
                Assert.Same(OilDatabase.UserDatabaseGen2, settings.ActiveDatabase);
                Ui.Click(settings, "btnNext_Click");

                var oils = ui.WaitFor<OilSelectorForm25>();
                var selector = Get<OilSelectorFull>(oils, "oilSelector");
                // Any listed oil would serve; the last one is taken and kept so its flavor and
                // profile can be compared after the write.
                oil = selector.AvailableOils.Last();
                selector.SelectedOil = oil;
                Ui.Click(oils, "btnNext_Click");

                var write = ui.WaitFor<WriteDeviceForm25<Sensor>>();
                // Next only becomes visible when the write has finished, and the label then tells
                // success from failure.
                Ui.PumpUntil(() => Get<Control>(write, "btnNext").Visible);
                Assert.Equal(Properties.Resources.StrDeviceWriteSuccess, Get<Label>(write, "lblWriting").Text);
                Ui.Click(write, "btnNext_Click");
                ui.WaitFor<Home25>();
            }

            // The harness is disposed first, so no page still holds the port when it is reopened
            // for the read-back.
            var check = Found(sensor.Port.PortName);
            Assert.Equal(Sensor.ESerialType.CanOpen, check.SerialType.Actual);
            Assert.Equal(Sensor.EBaudRateCanbus.Kbps250, check.BaudRateCanbus.Actual);
            Assert.Equal(5, check.NodeId.Actual);
            Assert.Equal(400f, check.OilLifeDays.Actual);
            // Only the flavor part of the oil number is compared with the chosen oil, not the
            // whole value.
            Assert.Equal(oil.OilSerial.Flavor, check.OilNumber.Actual.Flavor);
            Assert.Equal(oil.Profile, check.OilPolynomial.Actual);
        }

        [Fact]
        public void SerialTypeAndBitRateMapAlikeInBothSpellings()
        {
            App.AppSettings.PromptSettings = false;
            var sensor = Found("/dev/ttyUSB1");
            using (var ui = new Ui())
            {
                var page = ShowSettings(ui, sensor);
                var baud = Get<ComboBox>(page, "cmbBaud");
                Get<RadioButton>(page, "rdbJ1939").Checked = true;
                // J1939 offers exactly two baud rates in the combo, so switching the radio button
                // must have refilled the list.
                Assert.Equal(2, baud.Items.Count);
                baud.SelectedValue = Sensor.EBaudRateJ1939.k500;
                // Setting the combo alone must already change the sensor's targets. No Next is
                // clicked before these asserts.
                Assert.Equal(Sensor.ESerialType.J1939, sensor.SerialType.Target);
                Assert.Equal(Sensor.EBaudRateCanbus.Kbps500, sensor.BaudRateCanbus.Target);
                Get<RadioButton>(page, "rdbModbus").Checked = true;
                baud.SelectedValue = Sensor.EBaudRateRs485.k19200;
                Assert.Equal(Sensor.EBaudRateRs485.Kbps19_2, sensor.BaudRateRs485.Target);

                // The older page reads the same targets under its own names and writes the
                // self-start flag under the other.
                var older = ui.Show(new WizSensorInterface(sensor));
                Assert.True(Get<RadioButton>(older, "radCommsModbus").Checked);
                // The older page shows the same RS-485 target under its own enum name, Baud19k2,
                // where the sensor's is Kbps19_2.
                Assert.Equal(Sensor.EBaudRateRs485.Baud19k2, Get<ComboBox>(older, "cmbBaud").SelectedValue);
                Get<CheckBox>(older, "chkCommsSelfStart").Checked = true;
                Get<RadioButton>(older, "radCommsCanOpen").Checked = true;
                // Self-start was ticked before CAN was chosen, and the target ends up as both
                // flags ORed together.
                Assert.Equal(Sensor.ESerialType.Canbus | Sensor.ESerialType.CanSelfStart, sensor.SerialType.Target);
            }
        }

        [Fact]
        public void NodeIdStaysWithinItsLimits()
        {
            App.AppSettings.PromptSettings = false;
            var sensor = Found("/dev/ttyUSB1");
            using (var ui = new Ui())
            {
                var node = Get<NumericUpDown>(ShowSettings(ui, sensor), "txtNodeID");
                // The lower limit is 1. Typing 300 and forcing validation clamps the node ID to
                // 255, the top of the byte the sensor stores.
                Assert.Equal(1m, node.Minimum);
                node.Text = "300";
                Ui.Call(node, "ValidateEditText");
                Assert.Equal(255, sensor.NodeId.Target);

                // The gateway partner offers nodes 1 to 10 only: node 255 leaves none chosen and
                // Next off until one is.
                var older = ui.Show(new WizSensorInterface(sensor));
                // Choosing the gateway partner limits the node to the ten buttons, so the 255
                // target matches none of them.
                Get<RadioButton>(older, "radDevOqtg").Checked = true;
                var menu = Get<MenuBar>(older, "menuBar");
                Assert.False(menu.BtnNextEnabled);
                var nodes = Get<StyledRadioButton[]>(older, "radNodes");
                Assert.Equal(10, nodes.Length);
                // The tenth button stands for node 10, and checking it both sets the target and
                // enables Next.
                nodes[9].Checked = true;
                Assert.Equal(10, sensor.NodeId.Target);
                Assert.True(menu.BtnNextEnabled);
            }
        }

        [Fact]
        public void OlderWizardOpensOnItsPresetKeepsTheTargetsAndLetsGoOfTheSensor()
        {
            App.AppSettings.PromptSettings = false;
            LoadDatabases();
            var sensor = Found("/dev/ttyUSB1");
            // These targets differ from what the older wizard would offer by itself. They must
            // survive a trip forward and back through its pages unchanged.
            sensor.SerialType.Target = Sensor.ESerialType.CanOpen | Sensor.ESerialType.ArbitraryAddressCapable;
            sensor.BaudRateCanbus.Target = Sensor.EBaudRateCanbus.Kbps125;
            sensor.NodeId.Target = 3;
            // The end-of-life target is set 5 above the value read from the device. After Next and
            // Prev, the target must still equal that figure to three decimals.
            double endOfLife = sensor.EndOfLife.Actual.Value + 5;
            sensor.EndOfLife.Target = new Common.Units.OilCondition(endOfLife);
            using (var ui = new Ui())
            {
                var page = ui.Show(new WizSensorInterface(sensor));
                Assert.True(Get<RadioButton>(page, "radDevOqtg").Checked);
                // A pasted name past 32 bytes is cut to fit with one message.
                Get<TextBox>(page, "txtSensorName").Text = new string('a', 40);
                Assert.Equal(32, Get<TextBox>(page, "txtSensorName").TextLength);
                // The 40 'a's exceed the 32-byte limit, so the text is cut to 32 and exactly one
                // message is shown.
                Assert.Single(ui.Messages);

                Ui.Click(page, "Menu_NextClicked");
                Ui.Click(ui.WaitFor<WizSensorOilSelect>(), "Menu_PrevClicked");
                ui.WaitFor<WizSensorInterface>();
                Assert.Equal(endOfLife, sensor.EndOfLife.Target.Value, 3);
                // The pages left behind are no longer called when the sensor changes.
                var handlers = typeof(Sensor).GetProperties().Select(p => p.GetValue(sensor))
                    .Where(v => v != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(Param<>))
                    .SelectMany(v => ((Delegate)Ui.Field(v, "TargetChanged"))?.GetInvocationList() ?? new Delegate[0]);
                Assert.DoesNotContain(handlers, h => h.Target is Form form && form.IsDisposed);
            }
        }

        [Fact]
        public void WritePagesWriteNothingToAnotherDevice()
        {
            App.AppSettings.PromptSettings = false;
            // Both write pages, older first, get the same check, each with its own fresh sensor
            // and harness.
            foreach (bool older in new[] { true, false })
            {
                var sensor = Found("/dev/ttyUSB1");
                byte node = sensor.NodeId.Actual;
                // The node target is set to differ from the actual value so that a write would be
                // visible: an actual 7 gets target 8, any other value gets 7.
                sensor.NodeId.Target = (byte)(node == 7 ? 8 : 7);
                // The page was reached with another sensor, whose serial number it shows.
                sensor.SerialNumber.SetActual(7654321, null);
                using (var ui = new Ui())
                {
                    Page page = older ? ui.Show(new WriteDevice<Sensor>(sensor)) : ui.Show(new WriteDeviceForm25<Sensor>(sensor));
                    // The failure is only complete when a message has appeared and the page lets
                    // the user go home again. Which control shows that depends on the page.
                    Ui.PumpUntil(() => ui.Messages.Count > 0 && (older ? Get<MenuBar>(page, "menuBar").BtnHomeEnabled : Get<Control>(page, "btnHome").Enabled));
                    Assert.Equal(Properties.Resources.StrFailed, Get<Label>(page, "lblWriting").Text);
                    Assert.Contains(Properties.Resources.StrDeviceChanged, Assert.Single(ui.Messages));
                }
                sensor.Dispose();
                // The sensor is disposed and a new one is read, proving the node ID on the device
                // is still the original.
                Assert.Equal(node, Found("/dev/ttyUSB1").NodeId.Actual);
            }
        }

        [Fact]
        public void LimitsNeedFirmware47()
        {
            // As these asserts show, 4.7 and 5.0 meet a 4.7 requirement while 4.6 and 3.9 do not.
            Assert.True(VersionHelper.IsVersionAtLeast(4, 7, 4, 7));
            Assert.True(VersionHelper.IsVersionAtLeast(5, 0, 4, 7));
            Assert.False(VersionHelper.IsVersionAtLeast(4, 6, 4, 7));
            Assert.False(VersionHelper.IsVersionAtLeast(3, 9, 4, 7));

            App.AppSettings.PromptSettings = false;
            var sensor = Found("/dev/ttyUSB1");
            // Firmware 4.6.3 is below 4.7, so the advanced box stays hidden. The upper temperature
            // typed on the page must not reach the MaxOilTemp target.
            sensor.FwVersion.SetActual(new Version(4, 6, 3), null);
            float maxOilTemp = sensor.MaxOilTemp.Target;
            using (var ui = new Ui())
            {
                var page = ShowSettings(ui, sensor);
                Assert.False(Get<CheckBox>(page, "chkAdvancedConfiguration").Visible);
                Get<NumericUpDown>(page, "txtUpperOperatingTemperature").Value = 90;
                Ui.Click(page, "btnNext_Click");
                ui.WaitFor<OilSelectorForm25>();
            }
            Assert.Equal(maxOilTemp, sensor.MaxOilTemp.Target);
        }

        [Fact]
        public void ProfileTypeChoosesTheOilDatabase()
        {
            LoadDatabases();
            // OilSelectorFull is used without a form. Setting ProfileType alone switches the
            // database and the list it offers.
            var full = new OilSelectorFull { ProfileType = OilInfo.EProfileType.Gen1 };
            Assert.Same(OilDatabase.UserDatabaseGen1, full.ActiveDatabase);
            Assert.NotEmpty(full.AvailableOils);
            Assert.All(full.AvailableOils, o => Assert.Equal(OilInfo.EProfileType.Gen1, o.ProfileType));
            full.ProfileType = OilInfo.EProfileType.Gen2UserProfile;
            Assert.Same(OilDatabase.UserDatabaseGen2, full.ActiveDatabase);
            // An oil chosen before the other generation is shown is no longer selected.
            full.SelectedOil = full.AvailableOils.First();
            full.ProfileType = OilInfo.EProfileType.Gen1;
            // Switching back to Gen1 drops the Gen2 oil picked just before, rather than keeping a
            // selection the list no longer holds.
            Assert.Null(full.SelectedOil);

            var older = new OilSelector { ProfileType = OilInfo.EProfileType.GEN2 };
            Assert.Same(OilDatabase.UserDatabaseGen2, older.ActiveDatabase);
            Assert.All(older.AvailableOils, o => Assert.Equal(OilInfo.EProfileType.GEN2, o.ProfileType));
            older.SelectedOil = older.AvailableOils.First();
            // On the older selector, NOTSET empties the list and clears the selection as well.
            older.ProfileType = OilInfo.EProfileType.NOTSET;
            Assert.Empty(older.AvailableOils);
            Assert.Null(older.SelectedOil);
        }
    }
}
