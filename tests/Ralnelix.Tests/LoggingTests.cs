/*
 * Checks sensor data logging and log viewing. The tests cover a live logging run that sets the
 * sensor's hysteresis filter to 0 while logging and restores it afterwards, and leaving or
 * disposing a logging page mid-read. They also cover the viewer's units, its end-of-oil-life
 * default and alert-state handling, and the log file format. AnswerFileDialogs answers file
 * dialogs with a UI-thread timer that types a path and presses the dialog's button. Write makes
 * small two-reading log files, and Readings reads a page's non-public list to compare with files
 * and charts. Tests that change the global units put back Celsius and TanDeltaNumber in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common;
using Common.Units;
using Ralnelix.Pages;
using Ralnelix.Properties;
using Ralnelix.RALNELIX25;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// The directory is created when the class is first used. Files in it are overwritten by
        /// name and never removed.
        /// </summary>
        private static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ralnelix-logging-tests")).FullName;

        [Fact]
        public void DataLogging_LogsWithSmoothingOffAndSavesAFileThatReadsBack()
        {
            App.AppSettings.PromptSettings = false;
            string path = Path.Combine(Dir, "run.log");
            using (var ui = new Ui())
            using (AnswerFileDialogs(path))
            {
                // Starts on the sensor search in data-logging mode, as page 1 of 2.
                var find = ui.Show(new FindSensor25 { LogDataOnly = true, TotalPages25 = 2, CurrentPage25 = 1 });
                Ui.PumpUntil(() => Ui.Field(find, "selectedDevice") != null);
                Ui.Click(find, "btnNext_Click");
                var page = ui.WaitFor<LogSensor>();
                var sensor = (Sensor)Ui.Field(page, "sensor");

                // The search page closed the port and read nothing: the page opens it and reads the smoothing.
                Ui.PumpUntil(() => (float)Ui.Field(page, "sensorFilterValue") == 3.6f);
                Assert.Equal(sensor.SerialNumber.Actual.ToString(), ((Label)Ui.Field(Ui.Field(page, "deviceInfo"), "olblSerialNumber")).Text);
                Ui.Click(page, "BtnStart_Click");
                Ui.PumpUntil(() => Readings(page).Count >= 2);
                // While logging runs, the sensor's FilterHysteresis reads 0.
                Assert.Equal(0f, Read(sensor.FilterHysteresis));
                Ui.Click(page, "BtnStop_Click");
                // Stopping is complete once the page is enabled again and its poll timer has
                // stopped.
                Ui.PumpUntil(() => page.Enabled && !((Timer)Ui.Field(page, "tmrPoll")).Enabled);
                // After Stop the filter is back to the 3.6 read when the page opened.
                Assert.Equal(3.6f, Read(sensor.FilterHysteresis));
                // Series 1 holds one point per logged reading.
                Assert.Equal(Readings(page).Count, ((Chart)Ui.Field(page, "graph")).Series[1].Points.Count);

                Ui.Click(page, "Menu_NextClicked");
                using (var reader = new LogFileReader(path))
                {
                    Assert.Equal(LogFileInfo.EFileType.LogOqsx, reader.LogFileInfo.FileType);
                    // The header pads the serial to seven digits, so 1234 would appear as 0001234.
                    Assert.Equal(sensor.SerialNumber.Actual.ToString("0000000"), reader.LogFileInfo.Parameters[LogFileInfo.EParams.DeviceSerial].Single());
                    // Both sides are compared in Row's form: whole seconds and one decimal place.
                    Assert.Equal(Readings(page).Select(Row), reader.ReadToEnd().Select(Row));
                }

                Ui.Click(page, "Menu_HomeClicked");
                ui.WaitFor<Home>();
            }
        }

        [Fact]
        public void LogSensor_LeavingOrDisposingWhileAReadIsPendingDoesNotHang()
        {
            App.AppSettings.PromptSettings = false;
            using (var ui = new Ui())
            {
                // Runs once leaving the page for Home and once disposing the page directly.
                foreach (bool leave in new[] { true, false })
                {
                    var sensor = new Sensor(new SerialPort("/dev/ttyUSB1", 9600));
                    sensor.Port.Open();
                    sensor.InitializeAsync(default).GetAwaiter().GetResult();
                    var page = ui.Show(new LogSensor(sensor));
                    Ui.PumpUntil(() => sensor.Port.IsOpen && page.Enabled);
                    Ui.Click(page, "BtnStart_Click");
                    Ui.PumpUntil(() => Readings(page).Count >= 1);
                    // The gate is taken while a tick awaits the sensor's reply.
                    var gate = (System.Threading.AutoResetEvent)Ui.Field(page, "evtPollReady");
                    // Loops until the gate is found taken. If WaitOne(0) succeeds the gate was
                    // free, and Set puts it back and returns true, so polling goes on undisturbed.
                    Ui.PumpUntil(() => !gate.WaitOne(0) || !gate.Set());
                    bool hung = false;
                    // After 10 seconds this watchdog records a hang and releases the gate, so a
                    // blocked leave or dispose still returns instead of stalling the test.
                    using (new System.Threading.Timer(_ => { hung = true; gate.Set(); }, null, 10000, System.Threading.Timeout.Infinite))
                    {
                        if (leave)
                            ui.Show(new Home());
                        else
                            page.Dispose();
                    }
                    Assert.False(hung);
                    sensor.Dispose();
                }
            }
        }

        [Fact]
        public void ViewLog_ChartsConditionAndTemperatureInTheChosenUnits()
        {
            App.AppSettings.PromptSettings = false;
            // The two readings are 5 seconds apart, with an end of oil life of 40.
            string path = Write("view.log", LogFileInfo.EFileType.LogOqsx, "40", 5);
            Temperature.GlobalUnit = Temperature.Fahrenheit;
            OilCondition.GlobalUnit = OilCondition.LossFactor;
            try
            {
                using (var ui = new Ui())
                using (AnswerFileDialogs(path))
                {
                    Ui.Click(ui.Show(new Home()), "BtnLogGraph_Click");
                    var viewer = ui.WaitFor<LogViewer>();
                    var graph = (Chart)Ui.Field(viewer, "graph");
                    // Waits until both readings are on the temperature series.
                    Ui.PumpUntil(() => graph.Series[1].Points.Count == 2);

                    Assert.Equal(40f, (float)Ui.Field(viewer, "endOfLife"));
                    Assert.False((bool)Ui.Field(viewer, "plotAlertState"));
                    Assert.Contains("°F", graph.ChartAreas[0].AxisY2.Title);
                    Assert.Contains("LF", graph.ChartAreas[0].AxisY.Title);
                    // Compared to 3 decimal places against the same values converted through
                    // Temperature and OilCondition.
                    Assert.Equal(new Temperature(61, Temperature.Celsius).Value, Y(graph.Series[1].Points[1]), 3);
                    Assert.Equal(new OilCondition(11, OilCondition.BaseUnit).Value, Y(graph.Series[0].Points[1]), 3);
                }
            }
            finally
            {
                // Puts back the units the other tests expect.
                Temperature.GlobalUnit = Temperature.Celsius;
                OilCondition.GlobalUnit = OilCondition.TanDeltaNumber;
            }
        }

        [Fact]
        public void LogFile_HeaderTypeIsHexAndAFileThatIsNotALogIsRefusedByTheViewer()
        {
            string path = Path.Combine(Dir, "header.log");
            // Header lines are tab-separated name and value pairs, ended by a blank line. The type
            // 0010 is read as hex, which is 16, and the unknown SomethingElse entry is dropped.
            File.WriteAllText(path, "FileType\t0010\nDeviceSerial\t0001234\nSomethingElse\tx\n\n");
            using (var reader = new LogFileReader(path))
            {
                Assert.Equal(LogFileInfo.EFileType.LogProduction, reader.LogFileInfo.FileType);
                Assert.Equal(LogFileInfo.EParams.DeviceSerial, Assert.Single(reader.LogFileInfo.Parameters.Keys));
                Assert.Equal("0001234", reader.LogFileInfo.Parameters[LogFileInfo.EParams.DeviceSerial].Single());
            }
            // An unknown file type makes the reader throw NotSupportedException.
            File.WriteAllText(path, "FileType\t0003\n\n");
            Assert.Throws<NotSupportedException>(() => new LogFileReader(path));

            string notALog = Path.Combine(Dir, "notes.txt");
            File.WriteAllText(notALog, "just some notes\n");
            // Text with no header makes the reader throw FormatException.
            Assert.Throws<FormatException>(() => new LogFileReader(notALog));
            App.AppSettings.PromptSettings = false;
            using (var ui = new Ui())
            using (AnswerFileDialogs(notALog))
            {
                var hub = ui.Show(new Home());
                Ui.Click(hub, "BtnLogGraph_Click");
                // The viewer refuses the file and leads to a new Home page, not the one shown
                // first.
                Ui.PumpUntil(() => ui.Current is Home && ui.Current != hub);
                Assert.Contains("Invalid file header", Assert.Single(ui.Messages));
            }
        }

        [Fact]
        public void LogFile_ColumnsHoldFixedUnitsWhateverTheChosenOnes()
        {
            OilCondition.GlobalUnit = OilCondition.OilQualityIndex;
            Temperature.GlobalUnit = Temperature.Fahrenheit;
            try
            {
                // lines[4] is the column header line and lines[5] the first reading. Skip(2) drops
                // its first two columns, and the rest must match whatever units were chosen above.
                string[] lines = File.ReadAllLines(Write("units.log", LogFileInfo.EFileType.LogOqsx, null, 60));
                Assert.Equal(Branding.StrLogColumnHeadersWithAlert, lines[4]);
                Assert.Equal(new[] { "60.0", "140.0", "10.0", "1.0", "90.0", "1" }, lines[5].Split('\t').Skip(2));
            }
            finally
            {
                Temperature.GlobalUnit = Temperature.Celsius;
                OilCondition.GlobalUnit = OilCondition.TanDeltaNumber;
            }
        }

        [Fact]
        public void LogViewer_EndOfOilLifeDefaultsTo30WhenMissingOrNotPositive()
        {
            App.AppSettings.PromptSettings = false;
            using (var ui = new Ui())
            {
                foreach (string endOfLife in new[] { null, "0" })
                {
                    // An Oqde file with readings 60 seconds apart, written once with no
                    // end-of-life parameter and once with 0.
                    var viewer = ui.Show(new LogViewer(new FileInfo(Write("eol.log", LogFileInfo.EFileType.LogOqde, endOfLife, 60))));
                    Ui.PumpUntil(() => ((Chart)Ui.Field(viewer, "graph")).Series[0].Points.Count == 2);
                    Assert.Equal(30f, (float)Ui.Field(viewer, "endOfLife"));
                }
            }
        }

        [Fact]
        public void SensorWithoutCondition_IsLoggedAndViewedAsAlertState()
        {
            App.AppSettings.PromptSettings = false;
            string link = Path.Combine(Dir, "ttyNoCond"), path = Path.Combine(Dir, "alert.log");
            // This sensor runs in a process of its own, reporting no oil condition.
            Process device = StartSensor(link, "--no-oil-cond");
            try
            {
                using (var ui = new Ui())
                using (AnswerFileDialogs(path))
                {
                    var port = new SerialPort(link, 9600);
                    port.Open();
                    var sensor = new Sensor(port);
                    // Initialisation is awaited by pumping. The port is then closed, so LogSensor
                    // has to open it itself.
                    var init = sensor.InitializeAsync(default);
                    Ui.PumpUntil(() => init.IsCompleted);
                    port.Close();

                    var page = ui.Show(new LogSensor(sensor));
                    Ui.PumpUntil(() => port.IsOpen && page.Enabled);
                    Ui.Click(page, "BtnStart_Click");
                    Ui.PumpUntil(() => Readings(page).Count >= 1);
                    Ui.Click(page, "BtnStop_Click");
                    Ui.PumpUntil(() => page.Enabled);
                    var graph = (Chart)Ui.Field(page, "graph");
                    Assert.True((bool)Ui.Field(page, "plotAlertState"));
                    Assert.Equal(Resources.StrAlertState, graph.Series[0].LegendText);
                    // The alert-state axis tops out at 5.
                    Assert.Equal(5, graph.ChartAreas[0].AxisY.Maximum);
                    // Saves to path through AnswerFileDialogs, so the viewer below can reopen the
                    // same file.
                    Ui.Click(page, "Menu_NextClicked");
                    sensor.Dispose();

                    var viewer = ui.Show(new LogViewer(new FileInfo(path)));
                    // The viewer must plot as many points as the page logged.
                    Ui.PumpUntil(() => ((Chart)Ui.Field(viewer, "graph")).Series[0].Points.Count == Readings(page).Count);
                    Assert.True((bool)Ui.Field(viewer, "plotAlertState"));
                }
            }
            finally
            {
                // Only the process started here is killed.
                device.Kill();
            }
        }

        [Fact]
        public void MotEntry_AReadingWithoutAlertStateCountsAsInAir()
        {
            // The reading has only its time set. WorstCondition stays at the Warning passed in.
            var entry = new MotEntry("Oil", 0.5, new Reading { Time = DateTime.Now }, (int)MotEntry.ECond.Warning);
            Assert.Equal((int)MotEntry.ECond.Warning, entry.WorstCondition);
        }

        /// <summary>Answers every file dialog with the given path and OK while the result is not disposed.</summary>
        private static IDisposable AnswerFileDialogs(string path)
        {
            // Ticks every 200 ms on the UI thread, including while a modal dialog is running.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms whose type is named DialogForm are answered. Their owner field
                // holds the FileDialog whose name box and button are used.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "DialogForm").ToList())
                {
                    var dialog = (FileDialog)Ui.Field(form, "owner");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>A simulated sensor of its own on a pty at link, started as stubs/devices/start.sh starts one.</summary>
        private static Process StartSensor(string link, string options)
        {
            // devsim.exe is found five directory levels up from the test binary.
            string devsim = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/devsim/bin/Release/net48/devsim.exe"));
            // socat creates a pty linked at link and runs devsim under mono on its other end.
            var info = new ProcessStartInfo("socat", $"pty,link={link},raw,echo=0 \"EXEC:mono {devsim} --kind sensor --serial 1234569 --fw 4.7.1 --td 4.052 {options}\"") { UseShellExecute = false };
            // LD_PRELOAD is removed from the child's environment, so whatever it names is not
            // loaded into socat or devsim.
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            var process = Process.Start(info);
            // Waits up to 10 seconds for the link to appear before the test opens it.
            Ui.PumpUntil(() => File.Exists(link), 10000);
            return process;
        }

        /// <summary>
        /// Reads LogSensor's non-public Readings property.
        /// </summary>
        private static List<Reading> Readings(LogSensor page) =>
            (List<Reading>)typeof(LogSensor).GetProperty("Readings", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

        /// <summary>A reading as the log file keeps it: whole seconds, one decimal.</summary>
        private static string Row(Reading r) =>
            $"{r.Time:yyyy-MM-dd HH:mm:ss} {r.OilTemp.ValueAs(Temperature.Celsius):F1} {r.OilCond?.BaseValue:F1} {r.AlertState}";

        /// <summary>
        /// Reads the chart point's non-public YValue field.
        /// </summary>
        private static double Y(DataPoint point) => (double)typeof(DataPoint).GetField("YValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(point);

        /// <summary>
        /// Pumps messages while waiting instead of blocking, so the read can complete on the UI
        /// thread.
        /// </summary>
        private static T Read<T>(Param<T> param)
        {
            var task = param.ReadValue();
            Ui.PumpUntil(() => task.IsCompleted);
            return task.Result;
        }

        /// <summary>Writes two readings (oil at 60 and 61 °C, condition 10 and 11 TDN, alert 1) a given number of seconds apart.</summary>
        private static string Write(string name, LogFileInfo.EFileType type, string endOfLife, int seconds)
        {
            // The file is overwritten if a file of that name already exists.
            string path = Path.Combine(Dir, name);
            var parameters = new Dictionary<LogFileInfo.EParams, IEnumerable<string>> { [LogFileInfo.EParams.DeviceSerial] = new[] { "1234567" } };
            // A null endOfLife leaves the parameter out of the header entirely.
            if (endOfLife != null)
                parameters[LogFileInfo.EParams.Sensor_EndOfOilLife] = new[] { endOfLife };
            using (var writer = new LogFileWriter(path, new LogFileInfo(type, parameters), false))
                for (int i = 0; i < 2; i++)
                    writer.WriteLine(new Reading
                    {
                        Time = new DateTime(2024, 5, 1, 10, 0, 0).AddSeconds(i * seconds),
                        OilTemp = new Temperature(60 + i, Temperature.Celsius),
                        OilCond = new OilCondition(10 + i, OilCondition.BaseUnit),
                        AlertState = 1,
                    });
            // Returns the full path inside the shared test directory.
            return path;
        }
    }
}
