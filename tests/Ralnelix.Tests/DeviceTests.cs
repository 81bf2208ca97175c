/*
 * Integration tests that drive the Sensor and DisplayExpress classes over real serial ports. The
 * shared ports /dev/ttyUSB1 (a sensor at 9600 baud) and /dev/ttyUSB2 (a display at 115200 baud)
 * must already be served, and stubs/devices/start.sh must be able to restart them. Tests that need
 * a fault of their own start a private socat pseudo-terminal, running devsim or a silent sink, and
 * stop it in a finally block. Open and Identify retry for a while, because ports and restarted
 * devices come up late; the assertions then check identity, reads and writes, restarts and failure
 * modes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Common.Exceptions;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Repository root, found once per run by walking up from the test binaries' folder to the
        /// first directory that holds stubs/devices/start.sh; the tests need that tree to reach
        /// devsim and the restart script.
        /// </summary>
        static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// TrimEnd('/') matters: GetDirectoryName("/a/b/") gives "/a/b", the same folder, so
        /// without it a trailing slash would not move up a level.
        /// </summary>
        static string FindRoot(string dir) =>
            File.Exists(Path.Combine(dir, "stubs", "devices", "start.sh")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));

        static Process Run(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // The child starts without whatever library LD_PRELOAD names in the test process.
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            var p = Process.Start(psi);
            // Both pipes are drained asynchronously with no handler, so a chatty child cannot
            // block on a full pipe.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>A private device behind its own socat pty (devsim arguments, or null for a pty nothing answers on).</summary>
        static Process StartPrivate(string link, string devsimArgs)
        {
            // With no devsim arguments the pty's other end is cat into /dev/null, which swallows
            // every request and never answers.
            string exec = devsimArgs == null ? "cat >/dev/null" : $"mono {Root}/stubs/devsim/bin/Release/net48/devsim.exe {devsimArgs}";
            // socat makes a raw pty without echo, symlinks it at link and wires it to the
            // command's standard input and output.
            var p = Run("socat", $"pty,link={link},raw,echo=0 \"SYSTEM:{exec}\"");
            // Waits up to 50 × 100 ms = 5 s for the symlink and returns either way, so a link that
            // never appears only shows up later, when Open fails.
            for (int i = 0; i < 50 && !File.Exists(link); i++)
                Thread.Sleep(100);
            return p;
        }

        static void Stop(Process p)
        {
            // May be called on a process that has already exited; then it only waits, as happens
            // in the finally block of DeviceVanishing.
            if (!p.HasExited)
                p.Kill();
            p.WaitForExit(5000);
        }

        // A page of an earlier test may still be letting go of the port.
        static SerialPort Open(string name, int baud)
        {
            // Up to 31 attempts 200 ms apart (about 6 s): the filter swallows only the first 30
            // IOExceptions, so the 31st reaches the test, and any other exception type surfaces at
            // once.
            for (int i = 0; ; i++)
            {
                try
                {
                    var port = new SerialPort(name, baud);
                    port.Open();
                    return port;
                }
                catch (IOException) when (i < 30)
                {
                    Thread.Sleep(200);
                }
            }
        }

        // A (re)started stand-in needs a moment before it answers.
        static async Task Identify(DeviceBase device)
        {
            // Retries only timeouts, up to 30 of them, with no pause but the timeout itself; the
            // 31st timeout and any other exception, such as CrcException, go straight to the
            // caller.
            for (int i = 0; ; i++)
            {
                try
                {
                    await device.InitializeAsync(CancellationToken.None);
                    return;
                }
                catch (TimeoutException) when (i < 30)
                {
                }
            }
        }

        [Fact]
        public async Task Sensor_IdentifiesReadsWritesAndKeepsTheValueOverARestart()
        {
            Assert.Contains("/dev/ttyUSB1", Serial.Common.GetPorts());
            byte node;
            using (var sensor = new Sensor(Open("/dev/ttyUSB1", 9600)))
            {
                await sensor.InitializeAsync(CancellationToken.None);
                // The expected identity is what the device on ttyUSB1 is set up to report.
                Assert.Equal(1234568u, sensor.SerialNumber.Actual);
                Assert.Equal(new Version(4, 7, 1), sensor.FwVersion.Actual);
                Assert.Equal("4.052", sensor.TDVersion);
                var progress = new List<double>();
                // Because each report is recorded before ReadAsync returns, the last value seen is
                // the completion value 1.0.
                await sensor.ReadAsync(CancellationToken.None, new SyncProgress(progress));
                Assert.Equal(1.0, progress.Last());
                Assert.True(sensor.MaxOilTemp.IsSupported);
                Assert.Equal(343.175f, sensor.CalGain.Actual);

                // This value always differs from the current one, so the read after the restart
                // proves the write. For example, 42 gives 49, and x % 100 + 7 equals x for no x;
                // the result stays within 7..106, inside a byte.
                node = (byte)(sensor.NodeId.Actual % 100 + 7);
                sensor.NodeId.Target = node;
                sensor.SensorName.Target = "Gearbox " + node;
                await sensor.WriteAsync(CancellationToken.None, false, null);
                CheckReading(await sensor.Measurement.ReadValue());
            }

            // Restarts the ttyUSB1 device through the script and waits for the script to exit; the
            // second session then reads back what the device kept.
            Run("bash", $"{Root}/stubs/devices/start.sh restart ttyUSB1").WaitForExit();
            using (var sensor = new Sensor(Open("/dev/ttyUSB1", 9600)))
            {
                // Identify rather than InitializeAsync, since the restarted device may time out at
                // first.
                await Identify(sensor);
                await sensor.ReadAsync(CancellationToken.None, null);
                Assert.Equal(node, sensor.NodeId.Actual);
                Assert.Equal("Gearbox " + node, sensor.SensorName.Actual);
            }
        }

        static void CheckReading(Common.Reading reading)
        {
            // The oil temperature must lie between 40 and 90 °C; the condition and alert state
            // only need to be present.
            Assert.InRange(reading.OilTemp.ValueAs(Common.Units.Temperature.Celsius), 40, 90);
            Assert.NotNull(reading.OilCond);
            Assert.NotNull(reading.AlertState);
        }

        [Fact]
        public async Task DisplayLogs_StreamedByDate_AreExactlyTheRecordsOfTheRange()
        {
            using (var display = new DisplayExpress(Open("/dev/ttyUSB2", 115200)))
            {
                await display.InitializeAsync(CancellationToken.None);
                var logs = (ILogStreamDownloader)display.GetLogDownloader();
                await logs.InitializeAsync(CancellationToken.None);
                // The display on ttyUSB2 holds 300 records, all downloaded by index here to serve
                // as the reference.
                Assert.Equal(300u, logs.LogCount);
                var all = new List<IDisplayLog>();
                await foreach (var log in logs.DownloadLogsAsync(CancellationToken.None, 0, logs.LogCount, null))
                    all.Add(log);

                // The stand-in's glitches (stamps years off) must not hide records of the range.
                DateTime first = (await logs.GetFirstRecordAsync()).DateTime, last = (await logs.GetLastRecordAsync()).DateTime;
                // The range starts 2.5 h after the first record and ends 3 h before the last, so
                // records at both ends fall outside it.
                DateTime start = first.AddHours(2.5), end = last.AddHours(-3);
                var streamed = new List<DateTime>();
                await foreach (var log in logs.StreamLogsAsync(CancellationToken.None, start, end, null))
                    streamed.Add(log.DateTime);
                // The streamed times must equal, in the same order, the downloaded times inside
                // the inclusive range; the count above 200 guards against a range that happens to
                // be almost empty.
                Assert.Equal(all.Select(l => l.DateTime).Where(t => t >= start && t <= end), streamed);
                Assert.True(streamed.Count > 200);
            }
        }

        [Fact]
        public async Task NothingAnswering_IsATimeout()
        {
            // The process id keeps the link name apart from other test runs on the same machine.
            string link = $"/tmp/ralnelix-silent-{Process.GetCurrentProcess().Id}";
            var socat = StartPrivate(link, null);
            try
            {
                // With nothing answering, initialization must end in a TimeoutException rather
                // than hang or fail in another way.
                using (var sensor = new Sensor(Open(link, 9600)))
                    await Assert.ThrowsAsync<TimeoutException>(() => sensor.InitializeAsync(CancellationToken.None));
            }
            finally
            {
                Stop(socat);
            }
        }

        [Fact]
        public async Task DeviceVanishing_ClosesThePort()
        {
            string link = $"/tmp/ralnelix-vanish-{Process.GetCurrentProcess().Id}";
            var socat = StartPrivate(link, "--kind sensor --serial 7000001");
            try
            {
                var port = Open(link, 9600);
                using (var sensor = new Sensor(port))
                {
                    await Identify(sensor);
                    // Killing socat removes the pty under the open port; the next read must throw
                    // IOException and leave the port closed.
                    Stop(socat);
                    await Assert.ThrowsAsync<IOException>(() => sensor.Measurement.ReadValue());
                    Assert.False(port.IsOpen);
                }
            }
            finally
            {
                // This covers failures before the kill; on an exited process it only waits.
                Stop(socat);
            }
        }

        [Fact]
        public async Task WrongDeviceKind_IsRefused()
        {
            // ttyUSB2 carries the display, so a Sensor identifying there must be refused with
            // WrongDeviceException.
            using (var sensor = new Sensor(Open("/dev/ttyUSB2", 9600)))
                await Assert.ThrowsAsync<WrongDeviceException>(() => sensor.InitializeAsync(CancellationToken.None));
        }

        [Fact]
        public async Task CrcErrors_AreRetriedThenReported()
        {
            string link = $"/tmp/ralnelix-crc-{Process.GetCurrentProcess().Id}";
            // The two devices differ only in their CRC fault setting (2 and 1) and in their serial
            // numbers, so each result can be tied to its device.
            var every2nd = StartPrivate(link + "2", "--kind sensor --serial 7000002 --fault-crc 2");
            var all = StartPrivate(link + "1", "--kind sensor --serial 7000003 --fault-crc 1");
            try
            {
                using (var sensor = new Sensor(Open(link + "2", 9600)))
                {
                    // With the lighter fault, the sensor's own retries get through and the serial
                    // number reads back.
                    await Identify(sensor);
                    await sensor.ReadAsync(CancellationToken.None, null);
                    Assert.Equal(7000002u, sensor.SerialNumberWritable.Actual);
                }
                using (var sensor = new Sensor(Open(link + "1", 9600)))
                    await Assert.ThrowsAsync<CrcException>(() => Identify(sensor));
            }
            finally
            {
                Stop(every2nd);
                Stop(all);
            }
        }

        /// <summary>Progress that records at once (Progress&lt;T&gt; posts to a context).</summary>
        class SyncProgress : IProgress<double>
        {
            readonly List<double> values;
            public SyncProgress(List<double> values) => this.values = values;
            public void Report(double value) => values.Add(value);
        }
    }
}
