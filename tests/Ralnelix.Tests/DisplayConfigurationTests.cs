/*
 * UI tests that drive the configuration wizards through the Ui helper. Pages are shown, their
 * private handlers clicked or called by name, the message loop pumped until a condition holds, and
 * private controls read by field name. Some tests run against the served displays and check what a
 * finished write left in devsim's saved state file. Others use a display whose port is never
 * opened and check only what a page does to the display's Target values. Temperature and oil
 * condition units are process-wide statics, so the constructor resets them for every test and the
 * test that changes them restores them.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Common.Units;
using Newtonsoft.Json.Linq;
using Ralnelix.Pages;
using Ralnelix.RALNELIX25;
using Serial;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    public class DisplayConfigurationTests
    {
        public DisplayConfigurationTests()
        {
            App.AppSettings.PromptSettings = false;
            // The pages copy these units into DisplayUnits, so the saved Celsius|TanDelta checks
            // depend on them.
            Temperature.GlobalUnit = Temperature.Celsius;
            OilCondition.GlobalUnit = OilCondition.TanDeltaNumber;
        }

        /// <summary>
        /// Reads the JSON that devsim keeps for a port, in DEVSIM_STATE or else /tmp/devsim, named
        /// after the port's last path part: /dev/ttyUSB2 gives ttyUSB2.json. Only its settings
        /// object is returned, and a missing file throws here.
        /// </summary>
        private static JToken Settings(Display display) => JObject.Parse(File.ReadAllText(Path.Combine(
            Environment.GetEnvironmentVariable("DEVSIM_STATE") ?? "/tmp/devsim", Path.GetFileName(display.Port.PortName) + ".json")))["settings"];

        /// <summary>
        /// Casts the private field to T, so a field of the wrong type throws InvalidCastException
        /// instead of giving null.
        /// </summary>
        private static T Get<T>(object page, string name) => (T)Ui.Field(page, name);

        /// <summary>Shows a page and lets its Shown handler run.</summary>
        private static T Show<T>(Ui ui, T page) where T : Page
        {
            ui.Show(page);
            Ui.Pump(500);
            return page;
        }

        /// <summary>A display that is never connected: the older wizard reads nothing itself.</summary>
        private static DisplayExpress Offline() => new DisplayExpress(new SerialPort("/dev/null", 115200));

        [Fact]
        public void DisplayExpressOnlyWritesGearboxWithOneLimitChanged()
        {
            using (var ui = new Ui())
            {
                // The Display Express only path: the selection page opens the search, and the test
                // waits until the search has picked a device by itself.
                Ui.Click(ui.Show(new DeviceSelectionForm25()), "btnDisplayExpressOnly_Click");
                var find = ui.WaitFor<FindDisplayExpress25>();
                Ui.PumpUntil(() => find.SelectedDevice != null);
                var display = find.SelectedDevice;
                Ui.Click(find, "btnNext_Click");

                var config = ui.WaitFor<DisplayExpressConfig25>();
                // The page has read the device when it has set the display's units.
                Ui.PumpUntil(() => ((IHaveUnits)display).DisplayUnits.Target != 0);
                // The device clock shown keeps running.
                var clock = Get<DateTimePicker>(config, "dtpDateTime");
                // The 1.2 s pump spans more than a whole second, so a running clock must show a
                // later value.
                var shownTime = clock.Value;
                Ui.Pump(1200);
                Assert.True(clock.Value > shownTime);

                Get<RadioButton>(config, "GearboxRadioButton").Checked = true;
                var upper = Get<NumericUpDown>(config, "txtUpperOperatingTemp");
                // NumericUpDown throws for a value outside Minimum..Maximum, so 151 lies above the
                // page's upper limit, while 85 is accepted.
                Assert.Throws<ArgumentOutOfRangeException>(() => upper.Value = 151);
                upper.Value = 85;
                Ui.Click(config, "Menu_NextClicked");

                var write = ui.WaitFor<WriteDeviceForm25<Display>>();
                // The test takes a visible Next as the end of the write, after which the saved
                // state can be read.
                Ui.PumpUntil(() => Get<Control>(write, "btnNext").Visible);

                var saved = Settings(display);
                // The Gearbox preset values are kept except the upper temperature alarm, which
                // holds the 85 typed in; the units are the Celsius and TanDelta set in the
                // constructor.
                Assert.Equal("Gearbox", (string)saved["Application"]);
                Assert.Equal(20.0, (double)saved["PosConditionAlarm"]);
                Assert.Equal(10.0, (double)saved["PosConditionWarning"]);
                Assert.Equal(85.0, (double)saved["PosTemperatureAlarm"]);
                Assert.Equal(-20.0, (double)saved["NegTemperatureAlarm"]);
                Assert.Equal((int)(IHaveUnits.EUnits.Celsius | IHaveUnits.EUnits.TanDelta), (int)saved["DisplayUnits"]);
            }
        }

        [Fact]
        public void OlderHubWritesHydraulicWithBluetoothOn()
        {
            using (var ui = new Ui())
            {
                // The older hub: the search lists each display it finds, and the test chooses the
                // one whose entry starts with serial 3000101.
                Ui.Click(ui.Show(new Home()), "BtnCfgOQDe_Click");
                var find = ui.WaitFor<FindDisplays>();
                var list = Get<ListBox>(find, "listDevices");
                // Index of the first entry starting with 3000101, or -1 while none is listed yet.
                int FindEsp() { for (int i = 0; i < list.Items.Count; i++) if (list.Items[i].ToString().StartsWith("3000101")) return i; return -1; }
                Ui.PumpUntil(() => FindEsp() >= 0);
                list.SelectedIndex = FindEsp();
                // The Next handler is called directly with a null sender, in place of a menu bar
                // click.
                Ui.Call(find, "OnMenuBarNextClicked_LoadDevice", null, EventArgs.Empty);

                var wizard = ui.WaitFor<WizDisplay>();
                Ui.Pump(500);
                Get<RadioButton>(wizard, "radOilAppHydraulic").Checked = true;
                Get<RadioButton>(wizard, "radBtEnabled").Checked = true;
                // The page's display is taken from its private field before Next, so its port name
                // can locate the saved state afterwards.
                var display = (Display)Ui.Field(wizard, "display");
                Ui.Click(wizard, "Menu_NextClicked");

                var write = ui.WaitFor<WriteDevice<Display>>();
                // An enabled Home button is taken as the end of the write; the serial label then
                // shows the chosen display.
                Ui.PumpUntil(() => Get<MenuBar>(write, "menuBar").BtnHomeEnabled);
                Assert.Equal("3000101", Get<Label>(write, "olblSerial").Text);

                var saved = Settings(display);
                // Only the low bit of BluetoothConfig is checked; the other bits may hold
                // anything.
                Assert.Equal((int)IHaveBluetooth.EBluetoothConfig.Enabled, (int)saved["BluetoothConfig"] & 1);
                // These are the Hydraulic preset limits as written to the device.
                Assert.Equal(12.0, (double)saved["PosConditionAlarm"]);
                Assert.Equal(-8.0, (double)saved["NegConditionAlarm"]);
                Assert.Equal(80.0, (double)saved["PosTemperatureAlarm"]);
                Assert.Equal(-6.0, (double)saved["NegRateOfCondAlarm"]);

                // Back on the hub the search page has let every port go: each opens again.
                Ui.Click(write, "MenuBar_HomeClicked");
                ui.WaitFor<Home>();
                // Open throws for a port that is still held, so the loop fails on the first port a
                // page kept; using closes each port again before the next one.
                foreach (var name in Serial.Common.GetPorts())
                    using (var port = new SerialPort(name)) port.Open();
            }
        }

        [Fact]
        public void SearchGoesOnWatchingItsDisplaysAfterTheNextPageFails()
        {
            using (var ui = new Ui())
            {
                // The next-page factory always throws, so going on from the search fails every
                // time.
                var find = ui.Show(new FindDisplays(d => throw new NotSupportedException("no page")));
                // Two served displays are expected in the list.
                Ui.PumpUntil(() => Get<ListBox>(find, "listDevices").Items.Count == 2);
                Ui.Call(find, "OnMenuBarNextClicked_LoadDevice", null, EventArgs.Empty);
                // The failure must end as exactly one message, with the search page enabled again.
                Ui.PumpUntil(() => ui.Messages.Count == 1 && find.Enabled);
                // The other display is unplugged afterwards: the search sees it lost.
                var known = Get<System.Collections.Generic.List<Display>>(find, "knownDisplays");
                Display other;
                // The other display is the one that is not SelectedDevice; Single throws unless
                // exactly one such display is known.
                lock (known)
                    other = known.Single(d => d != find.SelectedDevice);
                // Closing the port is how the unplug is made here; the test passes once the
                // display leaves knownDisplays, allowing 10 s.
                other.Port.Close();
                Ui.PumpUntil(() => { lock (known) return !known.Contains(other); }, 10000);
            }
        }

        [Fact]
        public void EachPresetSetsItsLimitsAndRatePeriod()
        {
            // Each radio button applies its preset to the display's Target values as soon as it is
            // checked, without any Next.
            var display = Offline();
            using (var ui = new Ui())
            {
                var wizard = Show(ui, new WizDisplay(display));
                Get<RadioButton>(wizard, "radOilAppEngine").Checked = true;
                // Engine gives rate period StandardTimePeriods[2], a condition alarm of 30 and a
                // rate warning of −3.75, compared to 3 decimal places.
                Assert.Equal(RateOfCondition.StandardTimePeriods[2], display.RateOfCondPeriod.Target);
                Assert.Equal(30, display.PosConditionAlarm.Target.Value, 3);
                Assert.Equal(-3.75, display.NegRateOfCondWarning.Target.Value, 3);

                Get<RadioButton>(wizard, "radOilAppTransformer").Checked = true;
                // Transformer changes the period to StandardTimePeriods[0], with a temperature
                // alarm of 60 and a condition warning of −7.5; once a preset is chosen, Next is
                // enabled.
                Assert.Equal(RateOfCondition.StandardTimePeriods[0], display.RateOfCondPeriod.Target);
                Assert.Equal(60, display.PosTemperatureAlarm.Target.Value, 3);
                Assert.Equal(-7.5, display.NegConditionWarning.Target.Value, 3);
                Assert.True(Get<MenuBar>(wizard, "menuBar").BtnNextEnabled);

                // Custom applies nothing and opens the limits for editing.
                Get<RadioButton>(wizard, "radOilAppCustom").Checked = true;
                // The value is still 60 from the Transformer preset, which shows that Custom left
                // every value alone.
                Assert.Equal(60, display.PosTemperatureAlarm.Target.Value, 3);
                Assert.True(Get<Panel>(wizard, "pnlCustomAlarms").Visible);
            }
        }

        [Fact]
        public void ThePresetShownIsTheOneEqualToTheDisplaysLimits()
        {
            // Limits of the Gear preset, which the page must recognise in a display that carries
            // them.
            var gear = new DisplayAlerts
            {
                PosConditionAlarm = new OilCondition(20), PosConditionWarning = new OilCondition(10),
                NegConditionWarning = new OilCondition(-5), NegConditionAlarm = new OilCondition(-10),
                PosTemperatureAlarm = new Temperature(80), PosTemperatureWarning = new Temperature(70),
                NegTemperatureWarning = new Temperature(-15), NegTemperatureAlarm = new Temperature(-20),
                PosRateOfCondAlarm = new RateOfCondition(6), PosRateOfCondWarning = new RateOfCondition(4),
                NegRateOfCondWarning = new RateOfCondition(-4), NegRateOfCondAlarm = new RateOfCondition(-6),
            };
            var matching = Offline();
            var other = Offline();
            // Both displays get the same limits; then other differs in one value only, a rate
            // alarm of −5.5 instead of −6.
            foreach (var d in new[] { matching, other })
            {
                d.PosConditionAlarm.Target = gear.PosConditionAlarm; d.PosConditionWarning.Target = gear.PosConditionWarning;
                d.NegConditionWarning.Target = gear.NegConditionWarning; d.NegConditionAlarm.Target = gear.NegConditionAlarm;
                d.PosTemperatureAlarm.Target = gear.PosTemperatureAlarm; d.PosTemperatureWarning.Target = gear.PosTemperatureWarning;
                d.NegTemperatureWarning.Target = gear.NegTemperatureWarning; d.NegTemperatureAlarm.Target = gear.NegTemperatureAlarm;
                d.PosRateOfCondAlarm.Target = gear.PosRateOfCondAlarm; d.PosRateOfCondWarning.Target = gear.PosRateOfCondWarning;
                d.NegRateOfCondWarning.Target = gear.NegRateOfCondWarning; d.NegRateOfCondAlarm.Target = gear.NegRateOfCondAlarm;
            }
            other.NegRateOfCondAlarm.Target = new RateOfCondition(-5.5);

            // Equal values make equal sets, whatever the instances.
            Assert.True(matching.ToAlertStructure() == gear);
            Assert.True(other.ToAlertStructure() != gear);

            using (var ui = new Ui())
            {
                // A display whose limits equal a preset opens with that preset checked.
                var shown = Show(ui, new WizDisplay(matching));
                Assert.True(Get<RadioButton>(shown, "radOilAppGear").Checked);

                // A single differing limit leaves every preset unchecked, Custom included, and
                // Next disabled.
                var none = Show(ui, new WizDisplay(other));
                foreach (var name in new[] { "radOilAppEngine", "radOilAppGear", "radOilAppHydraulic", "radOilAppCompressor", "radOilAppTransformer", "radOilAppCustom" })
                    Assert.False(Get<RadioButton>(none, name).Checked);
                Assert.False(Get<MenuBar>(none, "menuBar").BtnNextEnabled);
            }
        }

        [Fact]
        public void UnitsFlagsFollowTheChosenUnitsAndKeepTheOthers()
        {
            // An extra flag, 64, that must come through the update untouched.
            const IHaveUnits.EUnits other = (IHaveUnits.EUnits)64;
            Temperature.GlobalUnit = Temperature.Fahrenheit;
            OilCondition.GlobalUnit = OilCondition.LossFactor;
            try
            {
                // Both wizards are checked the same way, each with a fresh display.
                foreach (Func<Display, Form> page in new Func<Display, Form>[] { d => new WizDisplay(d), d => new DisplayExpressConfig25(d) })
                {
                    var display = Offline();
                    display.DisplayUnits.Target = IHaveUnits.EUnits.Celsius | IHaveUnits.EUnits.TanDelta | other;
                    // SetDisplayUnits is called directly, and the form is disposed at once, since
                    // only the display's Target is checked.
                    using (var form = page(display))
                        Ui.Call(form, "SetDisplayUnits");
                    // The temperature and condition bits follow the globals, so Celsius|TanDelta
                    // becomes Fahrenheit|LossFactor, while 64 stays.
                    Assert.Equal(IHaveUnits.EUnits.Fahrenheit | IHaveUnits.EUnits.LossFactor | other, display.DisplayUnits.Target);
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later code sees the defaults.
                Temperature.GlobalUnit = Temperature.Celsius;
                OilCondition.GlobalUnit = OilCondition.TanDeltaNumber;
            }
        }

        [Fact]
        public void DisplayExpressPageGoesOnWithoutItsPortAndShowsTheClockIn24Hours()
        {
            var display = new DisplayExpress(new SerialPort("/dev/ttyUSB9", 115200));
            using (var ui = new Ui())
            {
                // The port cannot be opened: the page fills its controls from the values it has.
                var page = Show(ui, new DisplayExpressConfig25(display));
                // The units come from the globals set in the constructor even though nothing was
                // read.
                Assert.Equal(IHaveUnits.EUnits.Celsius | IHaveUnits.EUnits.TanDelta, display.DisplayUnits.Target);
                var clock = Get<DateTimePicker>(page, "dtpDateTime");
                // 15.5 hours is 15:30; a 12-hour format would show 03:30 instead of 15:30:00.
                clock.Value = DateTime.Today.AddHours(15.5);
                Assert.Contains(" 15:30:00", clock.Text);
            }
        }

        [Fact]
        public void AnOffsetUnderThirtySecondsMeansSystemTime()
        {
            var near = Offline();
            // 20 s lies below the 30 s threshold and 40 s above it.
            near.TimeOffset.Target = TimeSpan.FromSeconds(20);
            var far = Offline();
            far.TimeOffset.Target = TimeSpan.FromSeconds(40);
            using (var ui = new Ui())
            {
                var page = Show(ui, new WizDisplay(near));
                var systemTime = Get<CheckBox>(page, "chkSystemTime");
                Assert.True(systemTime.Checked);
                // Checking system time for a small offset also resets the offset to zero.
                Assert.Equal(TimeSpan.Zero, near.TimeOffset.Target);

                // Leaving system time takes the picked time minus now, as editing the picker does.
                Get<DateTimePicker>(page, "dtpDateTime").Value = DateTime.Now.AddHours(1);
                systemTime.Checked = false;
                // The picked time is one hour ahead; the 59..61 minute range allows for time
                // passing while the test runs.
                Assert.InRange(near.TimeOffset.Target.TotalMinutes, 59, 61);

                page = Show(ui, new WizDisplay(far));
                Assert.False(Get<CheckBox>(page, "chkSystemTime").Checked);
                // An offset of 40 s is left as it is, and system time stays unchecked.
                Assert.Equal(TimeSpan.FromSeconds(40), far.TimeOffset.Target);
            }
        }
    }
}
