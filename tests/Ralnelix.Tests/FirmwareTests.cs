/*
 * Tests the sensor firmware update. The first test runs the full flow from the settings page
 * through the sensor search to flashing a simulated sensor that is restarted into its bootloader.
 * Other tests check the image file and button label chosen for a sensor version, and how the hex
 * loader parses or refuses an image. Parse passes lines through a temp file into clsds30Hex and
 * collects FAILED messages from the loader's static event. Replug restarts a device through a
 * shell script in the repository. The update test saves the device's state file first, then
 * restores it and replugs with no boot window in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ds30Loader;
using Ralnelix.RALNELIX25;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// This is the path five directory levels up from the test binary. Replug runs its script
        /// relative to this directory.
        /// </summary>
        private static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        [Fact]
        public void UpdatesTheFoundSensorWhenItIsReplugged()
        {
            App.AppSettings.PromptSettings = false;
            // Each is set as soon as it is known, so the finally block can restore the device even
            // when a later assertion throws. A null device means nothing needs restoring.
            string device = null, before = null;
            try
            {
                using (var ui = new Ui())
                {
                    // Settings hides its button in 64-bit processes; the handler, run off the UI
                    // thread as well, opens the search page.
                    var settings = ui.Show(new SettingsForm25());
                    // Wait blocks the test thread until the handler returns. The page the handler
                    // opens is then found through WaitFor.
                    System.Threading.Tasks.Task.Run(() => Ui.Click(settings, "btnFirmwareUpdate_Click")).Wait();
                    var find = ui.WaitFor<FirmwareUpdateFindSensor>();
                    Ui.PumpUntil(() => find.SelectedDevice != null);
                    Ui.Pump(1000);
                    var sensor = find.SelectedDevice;
                    Assert.Equal("4.052", sensor.TDVersion);
                    device = Path.GetFileName(sensor.Port.PortName);
                    // The DEVSIM_STATE directory holds one JSON file per device name. An empty
                    // before value records that no file existed, so the finally block deletes the
                    // file rather than rewriting it.
                    string state = Path.Combine(Environment.GetEnvironmentVariable("DEVSIM_STATE"), device + ".json");
                    before = File.Exists(state) ? File.ReadAllText(state) : "";
                    ((NumericUpDown)Ui.Field(find, "txtSerialNumber")).Value = 7654321;
                    Ui.Click(find, "btnNext_Click");
                    var page = ui.WaitFor<FirmwareUpdateForm>();

                    // Other values than the factory ones, so that the update has something to set.
                    sensor.Port.Open();
                    // The port is opened only around this write and closed again after it.
                    sensor.CalGain.Target = 300f;
                    sensor.FilterRollingAvg.Target = 4;
                    sensor.WriteAsync(default, false, null).GetAwaiter().GetResult();
                    sensor.Port.Close();

                    Ui.Click(page, "btnNext_Click");
                    Ui.Pump(2000);
                    // The replug comes 2000 ms after Next starts the update, with a 5-second
                    // bootloader window.
                    Replug(device, 5);
                    var bar = (ProgressBar)Ui.Field(page, "progressBar");
                    int top = 0;
                    // top keeps the highest progress value seen. gap keeps the longest time
                    // between two polls, which is how long the UI thread went without pumping.
                    long last = 0, gap = 0;
                    var watch = Stopwatch.StartNew();
                    // The poll runs until the completion label shows, for at most 60 seconds.
                    Ui.PumpUntil(() =>
                    {
                        gap = Math.Max(gap, watch.ElapsedMilliseconds - last);
                        last = watch.ElapsedMilliseconds;
                        top = Math.Max(top, bar.Value);
                        return ((Control)Ui.Field(page, "lblUpdateComplete")).Visible;
                    }, 60000);
                    // The bar must have reached its maximum at some poll, even if it changed
                    // afterwards.
                    Assert.Equal(bar.Maximum, top);
                    // The window keeps answering while the sensor restarts after the flash.
                    Assert.InRange(gap, 0, 8000);
                }
                // A fresh connection, opened after the UI is disposed, reads back what the update
                // left on the device.
                using (var updated = Open("/dev/" + device))
                {
                    updated.ReadAsync(default, null).GetAwaiter().GetResult();
                    Assert.Equal("4.053", updated.TDVersion);
                    Assert.Equal(7654321u, updated.SerialNumber.Actual);
                    // Both values differ from the 300 and 4 written before the update, so the
                    // update replaced them.
                    Assert.Equal(343.175f, updated.CalGain.Actual);
                    Assert.Equal(1, updated.FilterRollingAvg.Actual);
                }
            }
            finally
            {
                if (device != null)
                {
                    string state = Path.Combine(Environment.GetEnvironmentVariable("DEVSIM_STATE"), device + ".json");
                    // Puts the saved state back, or deletes the file if none existed. Replug with
                    // 0 waits for the restart to finish.
                    if (before == "") File.Delete(state); else File.WriteAllText(state, before);
                    Replug(device, 0);
                }
            }
        }

        [Theory]
        [InlineData("4.050", false, "602-0007-4.053 - OQSx-G2 Firmware Updater.hex", "Update to Firmware Version 4.053")]
        [InlineData("4.062", false, "602-0007-4.063 - OQSx-G2 Firmware Updater.hex", "Update to Firmware Version 4.063")]
        [InlineData("4.053", true, "602-0007-4.051 - OQSx-G2 Firmware Updater.hex", "Downgrade to Firmware Version 4.051")]
        [InlineData("4.053", false, "", null)]
        public void PicksTheImageForTheSensorsVersion(string td, bool downgrade, string file, string label)
        {
            // The port is never opened; only the version text matters. It is set through
            // DeviceBase's non-public TDVersionText property.
            var sensor = new Sensor(new SerialPort("/dev/null"));
            typeof(DeviceBase).GetProperty("TDVersionText", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sensor, td);
            FirmwareUpdateForm page;
            using (var ui = new Ui())
            {
                page = new FirmwareUpdateForm(sensor, downgrade) { ShowPageCounter25 = false };
                Ui.Call(ui.Main, "ShowNextPage", page);
                Assert.Equal(file, Ui.Field(page, "firmwareFileToUse"));
                // A null label marks the unsupported case: no file is chosen, a message appears,
                // and the page returns to the search.
                if (label == null)
                {
                    Assert.Contains(ui.Messages, m => m.Contains("Firmware version not supported."));
                    // The page goes back to the sensor search.
                    ui.WaitFor<FirmwareUpdateFindSensor>();
                }
                else
                {
                    Assert.Equal(label, ((Button25Yellow)Ui.Field(page, "btnNext")).LabelText);
                    // The chosen image must ship under Resources/FirmwareVersions beside the test
                    // binary.
                    Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "FirmwareVersions", file)));
                }
            }
            // The loader's event is static: the closed page no longer takes it.
            var handlers = (Delegate)typeof(clsds30Events).GetField("ds30Event", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The ?? covers a null field, which means no handler remains at all.
            Assert.DoesNotContain(page, handlers?.GetInvocationList().Select(h => h.Target) ?? new object[0]);
        }

        [Fact]
        public void ParsesAnImageIntoPagesWithoutTheConfigurationBytes()
        {
            // These records go through the same device and settings that Parse always uses. Item1
            // is the list of blocks.
            var blocks = Parse(":020000040000FA", ":0400000000EF01F01C", ":08010000342E303533000000FD", ":0400100001020304E2",
                ":020000040030CA", ":0E0000005D087F7F008B91000FC00FE00F4066", ":00000001FF").Item1;
            // The keys are the start addresses of the two pages that remain.
            Assert.Equal(new[] { 0x000000, 0x000100 }, blocks.Select(b => b.Key));
            // Gaps inside a page are filled with FF up to the last byte the image holds there.
            Assert.Equal(new byte[] { 0x00, 0xEF, 0x01, 0xF0 }.Concat(Enumerable.Repeat((byte)0xFF, 12)).Concat(new byte[] { 1, 2, 3, 4 }), blocks[0].Value);
            Assert.Equal("4.053", System.Text.Encoding.ASCII.GetString(blocks[1].Value, 0, 5));
        }

        [Theory]
        [InlineData("Line 2: checksum error", ":0400000000EF01F01C", ":08010000342E303533000000FE", ":00000001FF")]
        [InlineData("Line 1: not a valid hex record", ":0400000000EF01F0", ":00000001FF")]
        [InlineData("No end of file record", ":0400000000EF01F01C")]
        [InlineData("The hex file writes over the bootloader at 0x00FFC0", ":02FFC00000EF50", ":00000001FF")]
        [InlineData("Address 0x010000 is outside the device's memory", ":020000040001F9", ":0100000000FF", ":00000001FF")]
        public void RefusesABrokenImage(string message, params string[] lines)
        {
            // A refused image yields null blocks and exactly one FAILED message, prefixed with
            // "Hex file: ".
            var (blocks, messages) = Parse(lines);
            Assert.Null(blocks);
            Assert.Equal(new[] { "Hex file: " + message }, messages);
        }

        /// <summary>
        /// Returns the loader's non-public Blocks list together with every FAILED message raised
        /// while parsing.
        /// </summary>
        private static (List<KeyValuePair<int, byte[]>>, List<string>) Parse(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            var messages = new List<string>();
            // Only FAILED events are collected; the loader's other statuses are ignored.
            clsds30Events.ds30EventDelegate failed = (o, e) => { if (e.status == clsds30EventArgs.StatusType.FAILED) messages.Add(e.message); };
            // ds30Event is static, so the handler is removed in finally. Otherwise it would keep
            // collecting messages from later parses in the same process.
            clsds30Events.ds30Event += failed;
            try
            {
                var hex = new clsds30Hex(file);
                bool ok = false;
                // The assertion requires ok to be true exactly when Blocks is non-null.
                hex.ParseHexFile(new clsds30ParseSettings { device = clsds30DeviceDb.DeviceGet("PIC18F26K80"), blPlacementP = 1, blSizeP = 1 }, false, 0, ref ok);
                var blocks = (List<KeyValuePair<int, byte[]>>)typeof(clsds30Hex).GetProperty("Blocks", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hex);
                Assert.Equal(ok, blocks != null);
                return (blocks, messages);
            }
            finally
            {
                clsds30Events.ds30Event -= failed;
                File.Delete(file);
            }
        }

        /// <summary>
        /// Opens the port at 9600 baud and initialises the sensor before returning it. The caller
        /// disposes it.
        /// </summary>
        private static Sensor Open(string name)
        {
            var port = new SerialPort(name, 9600);
            port.Open();
            var sensor = new Sensor(port);
            sensor.InitializeAsync(default).GetAwaiter().GetResult();
            return sensor;
        }

        // The replug: the stand-in restarts, with its bootloader listening for the given seconds.
        private static void Replug(string device, int bootWindow)
        {
            // bash runs the restart script from the repository root with the device name.
            var start = new ProcessStartInfo("bash", "stubs/devices/start.sh restart " + device) { WorkingDirectory = Repo, UseShellExecute = false };
            // BOOT_WINDOW is set only for a positive number of seconds.
            if (bootWindow > 0)
                start.EnvironmentVariables["BOOT_WINDOW"] = bootWindow.ToString();
            var process = Process.Start(start);
            // With a boot window the process is left running, so the test can go on while the
            // device waits in its bootloader. With 0 the call waits for the restart to finish.
            if (bootWindow == 0)
                process.WaitForExit();
        }
    }
}
