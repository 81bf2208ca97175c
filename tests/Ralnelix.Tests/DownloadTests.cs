/*
 * Drives the display-log download end to end: from a cable-attached display through the
 * LogDownload page, over Wi-Fi through its dialog, and with a display whose port fails before the
 * download starts. It also checks LogDownload's timestamp repair and its plausibility window
 * directly. Answer starts a UI-thread timer that clicks through the download prompts and fills the
 * save dialog with this instance's temp path. Each test that saves must keep that timer in a using
 * block while the page runs. AssertSaved then reads the file back, compares its minute-rounded
 * times with the in-memory results, and deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralnelix.Forms;
using Ralnelix.Pages;
using Serial.Devices;
using Xunit;

namespace Ralnelix.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own file name and no
        /// two runs read each other's log.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "download_" + Guid.NewGuid().ToString("N") + ".log");

        /// <summary>Answers the download dialogs as a user would: Yes on the prompt, the detailed
        /// prompt after <paramref name="detailed"/> has set it, and the save dialog with the test's path.</summary>
        private Timer Answer(Action<RalnelixDownloadPromptDetailed> detailed = null)
        {
            // The 100 ms WinForms timer ticks on the UI thread whenever messages are pumped,
            // including inside a modal dialog's loop, so it can answer dialogs that block the
            // page's own code.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because clicking OK closes the form while OpenForms is
                // being walked. Hidden forms are skipped and are answered on a later tick once
                // they show.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // The callback sees the detailed prompt before OK is clicked, so the choices
                    // it sets are the ones that get submitted.
                    if (form is RalnelixDownloadPromptDetailed d)
                        detailed?.Invoke(d);
                    if (form is RalnelixDownloadPrompt || form is RalnelixDownloadPromptDetailed)
                        ((Button)Ui.Field(form, "btnOk")).PerformClick();
                }
                // The save dialog is found through its owner. Every open form is probed for a
                // non-public dlgSave field, and FileDialog's own non-public form field tells
                // whether the dialog is on screen.
                foreach (Form owner in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (owner.GetType().GetField("dlgSave", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(owner) is SaveFileDialog dlg
                        && typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg) is Form f && f.Visible)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).Text = path;
                        // Typing the path into the name box and invoking the Save button's handler
                        // accepts the dialog as a click would. The null and EventArgs.Empty
                        // arguments fill the handler's sender and args.
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens the display's serial port at 115200 baud and blocks until initialisation ends. The
        /// caller owns the returned display and its open port, and disposes them.
        /// </summary>
        private static DisplayExpress Cable()
        {
            var port = new SerialPort("/dev/ttyUSB2", 115200);
            port.Open();
            var display = new DisplayExpress(port);
            display.InitializeAsync(default).GetAwaiter().GetResult();
            return display;
        }

        /// <summary>
        /// Both sides are formatted to the minute, so only each record's minute and the order must
        /// match. The file is deleted only after the comparison passes.
        /// </summary>
        private static void AssertSaved(string file, List<IDisplayLog> results)
        {
            using (var reader = new LogFileReader(file))
            {
                Assert.Equal(results.Select(r => r.DateTime.ToString("yyyy-MM-dd HH:mm")), reader.ReadToEnd().Select(r => r.Time.ToString("yyyy-MM-dd HH:mm")));
            }
            File.Delete(file);
        }

        [Fact]
        public void CableDownloadsAllChartsAndSaves()
        {
            // The Answer timer stays active for the whole block, so both the prompts and the save
            // dialog opened later by Menu_NextClicked get answered.
            using (var display = Cable())
            using (var ui = new Ui())
            using (Answer())
            {
                var page = ui.Show(new LogDownload(display));
                var menu = (MenuBar)Ui.Field(page, "menuBar");
                // Waits for Next to enable, then pumps another 1500 ms so queued UI work runs
                // before the results and the chart are compared.
                Ui.PumpUntil(() => menu.BtnNextEnabled);
                Ui.Pump(1500);
                var results = (List<IDisplayLog>)Ui.Field(page, "results");
                // The display's glitches (clock resets to 2000..2004, stamps years ahead) are dropped.
                Assert.InRange(results.Count, 250, 299);
                // Every record kept lies in the same window that
                // OnlyRecordsFrom2010ToAYearAheadArePlausible checks on IsPlausible.
                Assert.All(results, r => Assert.InRange(r.DateTime, new DateTime(2010, 1, 1), DateTime.Now.AddYears(1)));
                var graph = (System.Windows.Forms.DataVisualization.Charting.Chart)Ui.Field(page, "graph");
                // The chart's first series holds one point per kept record.
                Assert.Equal(results.Count, graph.Series[0].Points.Count);
                Ui.Click(page, "Menu_NextClicked");
                AssertSaved(path, results);
                // No message box came up during the download or the save.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void CableDateRangeKeepsOnlyRecordsInsideIt()
        {
            // Set by the callback on the UI thread during a timer tick, and read after the page
            // has finished.
            DateTime start = default, end = default;
            using (var display = Cable())
            using (var ui = new Ui())
            using (Answer(d =>
            {
                // The pickers are bounded by the first and last record.
                Assert.True(d.MinDate < d.MaxDate);
                Assert.Equal(d.MinDate, ((DateTimePicker)Ui.Field(d, "dtpStart")).MinDate);
                // The window starts two hours after the first record and lasts two hours.
                // Expecting 15 to 25 records in those 120 minutes means roughly one record every 5
                // to 8 minutes.
                start = d.MinDate.AddHours(2);
                end = start.AddHours(2);
                ((RadioButton)Ui.Field(d, "rbByDate")).Checked = true;
                ((DateTimePicker)Ui.Field(d, "dtpStart")).Value = start;
                ((DateTimePicker)Ui.Field(d, "dtpEnd")).Value = end;
            }))
            {
                var page = ui.Show(new LogDownload(display));
                Ui.PumpUntil(() => ((MenuBar)Ui.Field(page, "menuBar")).BtnNextEnabled);
                var results = (List<IDisplayLog>)Ui.Field(page, "results");
                Assert.InRange(results.Count, 15, 25);
                // Assert.InRange is inclusive, so records stamped exactly at start or end are
                // allowed.
                Assert.All(results, r => Assert.InRange(r.DateTime, start, end));
            }
        }

        [Fact]
        public void WifiDownloadsAndSaves()
        {
            using (var ui = new Ui())
            using (Answer())
            using (var dialog = new WifiDownloadDisplayExpress())
            {
                // Show is modeless, so the test goes on to fill the address and start the
                // download.
                dialog.Show();
                ((TextBox)Ui.Field(dialog, "txtAddress")).Text = "127.0.0.1:1502";
                Ui.Click(dialog, "BtnDownload_Click");
                var save = (Button)Ui.Field(dialog, "btnSave");
                // The Save button enables once the download has finished.
                Ui.PumpUntil(() => save.Enabled);
                var results = (List<IDisplayLog>)Ui.Field(dialog, "results");
                Assert.InRange(results.Count, 250, 300);
                Ui.Click(dialog, "BtnSave_Click");
                AssertSaved(path, results);
            }
        }

        [Fact]
        public void TimestampsOffTheUsualIntervalAreMovedOntoIt()
        {
            var t = new DateTime(2024, 5, 1, 12, 0, 0);
            // Builds one log per minute offset from t, lets ValidateTimestamps change them in
            // place, and returns the offsets that result.
            IEnumerable<int> Validated(params int[] minutes)
            {
                var logs = minutes.Select(m => (IDisplayLog)new DisplayLog { DateTime = t.AddMinutes(m) }).ToList();
                LogDownload.ValidateTimestamps(logs);
                return logs.Select(l => (int)(l.DateTime - t).TotalMinutes);
            }
            // In the first series the steady gap is 10 minutes, and the stray 57 between 20 and 40
            // comes back as 30. In the second series the last stamp, 27 minutes after 30, comes
            // back as 40.
            Assert.Equal(new[] { 0, 10, 20, 30, 40, 50, 60 }, Validated(0, 10, 20, 57, 40, 50, 60));
            // Repeated stamps make a zero gap as frequent as the usual one; only the usual one moves a reading.
            Assert.Equal(new[] { 0, 10, 10, 20, 20, 30, 40 }, Validated(0, 10, 10, 20, 20, 30, 57));
        }

        [Fact]
        public void ADisplayThatFailsBeforeTheDownloadLeadsHomeWithAMessage()
        {
            // AppSettings is process-wide, so this change also holds for the tests that run after
            // this one.
            App.AppSettings.PromptSettings = false;
            using (var display = Cable())
            using (var ui = new Ui())
            {
                // The port is closed after initialisation, so the page's first exchange with the
                // display fails.
                display.Port.Close();
                // The failure may come while the main window is still showing the page.
                Ui.Call(ui.Main, "ShowNextPage", new LogDownload(display));
                ui.WaitFor<Home>();
                // Exactly one message is expected, and it carries the device-communication failure
                // text.
                Assert.Contains(Properties.Resources.StrDeviceCommsFail, Assert.Single(ui.Messages));
            }
        }

        [Fact]
        public void OnlyRecordsFrom2010ToAYearAheadArePlausible()
        {
            // The lower bound is probed one minute outside and exactly on the bound, which counts
            // as plausible.
            Assert.False(LogDownload.IsPlausible(new DisplayLog { DateTime = new DateTime(2009, 12, 31, 23, 59, 0) }));
            Assert.True(LogDownload.IsPlausible(new DisplayLog { DateTime = new DateTime(2010, 1, 1) }));
            // The upper bound is probed one minute on either side of a year from now.
            Assert.True(LogDownload.IsPlausible(new DisplayLog { DateTime = DateTime.Now.AddYears(1).AddMinutes(-1) }));
            Assert.False(LogDownload.IsPlausible(new DisplayLog { DateTime = DateTime.Now.AddYears(1).AddMinutes(1) }));
        }
    }
}
