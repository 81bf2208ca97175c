/*
 * Walks the setup kits of DeviceSelectionForm25 page by page against simulated devices on fixed
 * serial ports, then reopens the devices to check what was written. Next clicks a page's handler
 * and waits for the following page of the expected type. ConfigureSensor and Written chain these
 * to take a found sensor through oil selection and writing, and require the write to succeed on
 * the first try. GatewayList reads the sensor serial numbers a gateway holds, so they can be
 * compared before and after a run.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ralnelix.RALNELIX25;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    /// <summary>The kits of DeviceSelectionForm25 run through their pages against the simulated devices.</summary>
    public class KitTests
    {
        /// <summary>
        /// A page has found its device once its selectedDevice field is non-null.
        /// </summary>
        private static bool Found(Page page) => Ui.Field(page, "selectedDevice") != null;

        /// <summary>
        /// btnNext_Click is the default; kits that start from other buttons pass their own handler
        /// name.
        /// </summary>
        private static T Next<T>(Ui ui, Page page, string handler = "btnNext_Click") where T : Page
        {
            Ui.Click(page, handler);
            return ui.WaitFor<T>();
        }

        /// <summary>Waits for the write page to end and checks that it succeeded at the first try.</summary>
        private static void Written(Ui ui, Main25 write)
        {
            // The write counts as finished when the writing flag is false and Home is enabled,
            // within 60 seconds.
            Ui.PumpUntil(() => !(bool)Ui.Field(write, "writing") && ((Control)Ui.Field(write, "btnHome")).Enabled, 60000);
            // Next shows only after a successful write. On failure, the status label's text
            // becomes the assertion message.
            Assert.True(((Control)Ui.Field(write, "btnNext")).Visible, ((Control)Ui.Field(write, "lblWriting")).Text);
            Assert.DoesNotContain(ui.Messages, m => m.Contains("Failed to write"));
        }

        /// <summary>Runs a found sensor through the oil and write pages of a kit.</summary>
        private static WriteDeviceForm25<Sensor> ConfigureSensor(Ui ui, FindSensor25 find)
        {
            Ui.PumpUntil(() => Found(find));
            var write = Next<WriteDeviceForm25<Sensor>>(ui, Next<OilSelectorForm25>(ui, find));
            // The counter moves exactly two pages, one for the oil page and one for the write.
            Assert.Equal(find.CurrentPage25 + 2, write.CurrentPage25);
            Written(ui, write);
            return write;
        }

        /// <summary>
        /// make builds the device on a 9600-baud port, which is opened before initialisation. The
        /// caller disposes the device.
        /// </summary>
        private static T Open<T>(string port, Func<SerialPort, T> make) where T : DeviceBase
        {
            var device = make(new SerialPort(port, 9600));
            device.Port.Open();
            device.InitializeAsync(CancellationToken.None).GetAwaiter().GetResult();
            return device;
        }

        /// <summary>
        /// Blocks the calling thread until the read completes.
        /// </summary>
        private static T Read<T>(Param<T> setting) => setting.ReadValue().GetAwaiter().GetResult();

        private static uint[] GatewayList()
        {
            // The gateway is opened and disposed around one read of its sensor list.
            using (var gateway = Open("/dev/ttyUSB4", p => new Gateway(p)))
                return Read(gateway.SensorSerialNumbers);
        }

        [Fact]
        public void Sense2WritesTheSensorInDisplayModeThenTheDisplay()
        {
            App.AppSettings.PromptSettings = false;
            string port;
            using (var ui = new Ui())
            {
                var find = Next<FindSensor25>(ui, ui.Show(new DeviceSelectionForm25()), "btnDisplayKit_Click");
                var write = ConfigureSensor(ui, find);
                // The port name is kept so the sensor can be reopened after the UI is disposed.
                port = ((Sensor)Ui.Field(write, "device")).Port.PortName;
                // The search is page 1, so with the two steps above the write lands on page 3.
                Assert.Equal(3, write.CurrentPage25);

                var findDisplay = Next<FindDisplayExpress25>(ui, write);
                Assert.Equal(4, findDisplay.CurrentPage25);
                Ui.PumpUntil(() => Found(findDisplay));
                var writeDisplay = Next<WriteDeviceForm25<Display>>(ui, Next<DisplayExpressConfig25>(ui, findDisplay), "Menu_NextClicked");
                Written(ui, writeDisplay);
                Assert.Equal(7, writeDisplay.CurrentPage25);
                Next<Home25>(ui, writeDisplay);
            }
            using (var sensor = Open(port, p => new Sensor(p)))
            {
                // Both settings are read from the device itself, not from the page.
                Assert.Equal(Sensor.ESerialType.Sense1DisplayExpress, Read(sensor.SerialType));
                Assert.Equal(Sensor.EBaudRateRs485.Baud19k2, Read(sensor.BaudRateRs485));
            }
        }

        [Fact]
        public void Sense3RefusesASensorTwiceAndGivesBothToTheGateway()
        {
            App.AppSettings.PromptSettings = false;
            using (var ui = new Ui())
            {
                // The kit's handler, run off the UI thread, posts itself to it.
                var selection = ui.Show(new DeviceSelectionForm25());
                System.Threading.Tasks.Task.Run(() => Ui.Click(selection, "btnGatewayKit_Click")).Wait();
                var amount = ui.WaitFor<DeviceAmountSelectForm>();
                // Calls btnSensor_Click with the button25Yellow2 control as sender, as a click on
                // that button would.
                Ui.Call(amount, "btnSensor_Click", Ui.Field(amount, "button25Yellow2"), EventArgs.Empty);
                var find = ui.WaitFor<FindSensor25>();
                // In this kit the sensor search is page 2 of 10.
                Assert.Equal(new[] { 2, 10 }, new[] { find.CurrentPage25, find.TotalPages25 });
                var first = ((Sensor)Ui.Field(ConfigureSensor(ui, find), "device")).SerialNumber.Actual;

                // Both sensors stay plugged in: the one written is refused, the other is taken.
                var second = Next<FindSensor25>(ui, ui.Current);
                // Page 5 is the second search: the first search is 2, oil 3 and write 4. One
                // sensor is already counted.
                Assert.Equal(new[] { 5, 1 }, new[] { second.CurrentPage25, second.SensorsConfigured });
                // Waits both for a found device and for the message refusing the sensor already
                // written.
                Ui.PumpUntil(() => Found(second) && ui.Messages.Any(m => m.Contains("already been configured")));
                var write = ConfigureSensor(ui, second);
                var serials = new[] { first, ((Sensor)Ui.Field(write, "device")).SerialNumber.Actual };
                Assert.NotEqual(serials[0], serials[1]);

                var findGateway = Next<FindGateway25>(ui, write);
                // The gateway search follows the second write, which is on page 7.
                Assert.Equal(8, findGateway.CurrentPage25);
                Ui.PumpUntil(() => Found(findGateway));
                var writeGateway = Next<WriteDeviceForm25<Gateway>>(ui, findGateway);
                Written(ui, writeGateway);
                Assert.Equal(10, writeGateway.CurrentPage25);
                Next<Home25>(ui, writeGateway);
                // The gateway holds exactly the two serials, in the order they were configured.
                Assert.Equal(serials, GatewayList());
            }
        }

        [Fact]
        public void GatewayOnlyShowsAndWritesTheListItHolds()
        {
            App.AppSettings.PromptSettings = false;
            // Read before the UI touches the gateway, so the run can be shown to write back the
            // same list.
            var held = GatewayList();
            using (var ui = new Ui())
            {
                var find = Next<FindGateway25>(ui, ui.Show(new DeviceSelectionForm25()), "btnGatewayOnly_Click");
                Ui.PumpUntil(() => Found(find));
                var write = Next<WriteDeviceForm25<Gateway>>(ui, find);
                // The write page lists the held serials, separated by commas.
                Assert.Equal("Sensor Serial Numbers: " + string.Join(", ", held), ((Control)Ui.Field(write, "lblSensorList")).Text);
                Written(ui, write);
                // The gateway-only kit has two pages, and the write page is the last one.
                Assert.Equal(new[] { 2, 2 }, new[] { write.CurrentPage25, write.TotalPages25 });
                Next<Home25>(ui, write);
            }
            Assert.Equal(held, GatewayList());
        }
    }
}
