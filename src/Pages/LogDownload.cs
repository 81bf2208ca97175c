/*
 * Downloads data logs from a connected display device, charts oil condition and oil temperature
 * while they arrive, and saves them to a log file on request. When the page is shown, the
 * downloader is initialised, a prompt is confirmed, and ChooseLogsAsync picks either a date-range
 * stream or a download of every log. Each record that passes IsPlausible goes into the shared
 * results list and widens the chart's X range. A UI timer redraws the chart from that list under
 * the same lock the download loop uses, and the progress callback signals it through evtUpdate.
 * When the stream ends, older firmware gets its timestamps repaired, and the menu is enabled so
 * the results can be saved.
 */
using Ralnelix.Forms;

using Common;
using Common.Debug;
using Common.Exceptions;
using Common.Units;
using Serial.Devices;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ralnelix.Pages
{
    public class LogDownload : Page
    {
        /// <summary>
        /// Cancelled by the Stop button and by Dispose; its token goes to the log stream, so either
        /// ends the download loop with OperationCanceledException.
        /// </summary>
        private readonly CancellationTokenSource srcCancel = new CancellationTokenSource();
        /// <summary>
        /// Set by each progress report and once when the download ends; a tick redraws only when it
        /// can take this auto-reset signal, so ticks with no new progress skip the redraw.
        /// </summary>
        private readonly AutoResetEvent evtUpdate = new AutoResetEvent(false);
        /// <summary>
        /// Starts signalled, is taken at the start of a tick's redraw and set again at its end, so
        /// Dispose can wait for a running tick to finish.
        /// </summary>
        private readonly AutoResetEvent evtUpdateSafe = new AutoResetEvent(true);
        /// <summary>
        /// Signalled while no download runs; it is reset before the stream is read and set in the
        /// loop's finally block, and Dispose waits on it.
        /// </summary>
        private readonly ManualResetEvent evtCompleted = new ManualResetEvent(true);

        /// <summary>
        /// The page disposes the device before each navigation back to Home.
        /// </summary>
        private readonly Display display;
        private readonly ILogDownloader downloader;

        /// <summary>
        /// Neighbours taken on each side of a reading by ValidateTimestamps, giving windows of up
        /// to seven readings.
        /// </summary>
        private const uint validateWidth = 3;

        /// <summary>
        /// Null until a download starts; the download loop adds to it and the timer tick reads it,
        /// both under a lock on the list itself.
        /// </summary>
        private List<IDisplayLog> results = null;
        /// <summary>
        /// OLE Automation dates of the earliest and latest plausible readings, both NaN until the
        /// first such reading arrives.
        /// </summary>
        private double graphMinX = double.NaN;
        private double graphMaxX = double.NaN;
        /// <summary>
        /// Set when streaming begins; the progress handler measures elapsed time and the finish
        /// estimate from it.
        /// </summary>
        private DateTime startTime;

        private CancellationToken CancelToken { get => srcCancel.Token; }

        /// <summary>
        /// Throws ArgumentNullException for a null device and NotSupportedException when the device
        /// gives no log downloader, so the page is not built without one.
        /// </summary>
        public LogDownload(Display device)
        {
            InitializeComponent();

            this.display = device ?? throw new ArgumentNullException(nameof(device));
            this.downloader = display.GetLogDownloader() ?? throw new NotSupportedException(string.Format("This {0} does not support datalog downloads via RALNELIX.\nTo download datalogs, connect to the {0} via WiFi and go to Insight via your web browser.\nSee User Manual for more details.", Branding.StrOqdeShort));
            deviceInfo.Device = this.display;

            this.menuBar.Text = string.Format(Properties.Resources.StrFmtDownloadOqde, Branding.StrOqdeShort);
            this.menuBar.BtnNextImages = StyledButtonImages.Buttons.Save;
            this.btnCancel.Text = Properties.Resources.StrStop;
            this.dlgSave.Title = Properties.Resources.StrDlgSaveLogsDialog;
            this.dlgSave.Filter = Properties.Resources.StrDlgSaveLogsFilter;

            // Sets axis titles and ranges from the current units; results is still null here, so
            // no points are rescaled.
            LoadUnitsOilCondition();
            LoadUnitsTemperature();
        }

        /// <summary>
        /// Runs the whole download from the Shown event: initialise, prompt, choose the logs,
        /// stream them into results, then tidy up. Each early exit disposes the device and returns
        /// to Home.
        /// </summary>
        private async void LogDownload_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!downloader.IsInitialized)
                {
                    // Uses CancellationToken.None, so the Stop button cannot end initialisation.
                    await downloader.InitializeAsync(CancellationToken.None);
                }
            }
            catch (Exception reason)
            {
                // A failure here would escape this async void handler and end the program.
                DefaultLogger.Log("Failed to initialise the Oqde log download, reason=" + reason.Message);
                MessageBox.Show(this, Properties.Resources.StrDeviceCommsFail, Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                display.Dispose();
                RequestPageChange(new Home());
                return;
            }
            // The prompt is given the downloader; only OK carries on to the download.
            using (var wndPrompt = new RalnelixDownloadPrompt(downloader))
            {
                if (wndPrompt.ShowDialog() != DialogResult.OK)
                {
                    display.Dispose();

                    RequestPageChange(new Home()); // navigate back to Home page
                    return;
                }
                // 2023-09-07: IndexOutOfRange if OQDE has zero logs of data to be downloaded
                int count = (int)Math.Min(downloader.LogCount, int.MaxValue);

                // LogCount is clamped to int.MaxValue before the cast, so the capacity and the
                // progress maximum stay non-negative; a count of zero gives an empty list and a
                // bar from 0 to 0.
                results = new List<IDisplayLog>(count);

                // Progress<T> is built here on the UI thread, so it posts its reports to that
                // thread's context.
                Progress<double> prog = new Progress<double>();
                prog.ProgressChanged += Progress_ProgressChanged;

                // Progress fractions are scaled onto this 0 to count range in the progress
                // handler.
                progBar.Minimum = 0;
                progBar.Maximum = count; // 2023-09-08: Fix index out of bounds exception when OQDE has zero logs made

                IAsyncEnumerable<IDisplayLog> logStream = null;
                try
                {
                    // Returns null when the date prompt is cancelled; that case and a failure both
                    // reach the null check below.
                    logStream = await ChooseLogsAsync(downloader, count, CancelToken, prog);
                }
                catch (Exception reason)
                {
                    // A failed read of the first or last record leaves no logs to fetch, so the
                    // page goes home as after a cancelled prompt.
                    DefaultLogger.Log("Failed to read the Oqde log range, reason=" + reason.Message);
                    MessageBox.Show(this, Properties.Resources.StrDeviceCommsFail, Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (logStream == null)
                {
                    display.Dispose();
                    RequestPageChange(new Home());
                    return;
                }

                // Taken just before streaming, so elapsed time in progress reports leaves out the
                // prompts.
                startTime = DateTime.Now;

                // Reset before the timer starts, so from here Dispose waits for the finally block
                // below.
                evtCompleted.Reset();
                // The first tick comes after the designer's 1000 ms interval; each tick then sets
                // its own next interval.
                tmrUpdate.Start();
                try
                {
                    // 2023-09-07: Use IAsyncEnumerable to support the new wired USB logging method! NOTE: Slight slowdown due to new eventargs
                    await foreach (IDisplayLog log in logStream.ConfigureAwait(false))
                    {
                        // Readings outside the plausible range are neither charted, saved nor
                        // used to set the X-axis range.
                        if (IsPlausible(log))
                        {
                            // ToOADate gives the double the chart uses on its DateTime X axis; the
                            // first plausible reading sets both bounds, since they start as NaN.
                            if (double.IsNaN(graphMinX) || log.DateTime.ToOADate() < graphMinX)
                            {
                                graphMinX = log.DateTime.ToOADate();
                            }
                            if (double.IsNaN(graphMaxX) || log.DateTime.ToOADate() > graphMaxX)
                            {
                                graphMaxX = log.DateTime.ToOADate();
                            }
                            // Locked because TmrUpdate_Tick reads the list on the UI thread while
                            // this loop, after ConfigureAwait(false), may run on a pool thread.
                            lock (results)
                            {
                                results.Add(log);
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Do nothing...
                }
                catch(Exception reason)
                {
                    // After ConfigureAwait(false) this catch may run off the UI thread, so the
                    // message box is shown through Invoke, which blocks until it is closed.
                    DefaultLogger.Log("Failed to download logs from Oqde, reason=" + reason.Message);
                    this.Invoke(new Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(MessageBox.Show), this, Properties.Resources.StrDeviceCommsFail, Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Controls are left alone once the page is disposing, but evtCompleted is
                    // still set below, which releases a Dispose waiting on it.
                    if (!Disposing && !IsDisposed)
                    {
                        // Only firmware older than 3.30 has its timestamps repaired, under the
                        // same lock as the loop above.
                        if (display.FwVersion < new Version(3, 30))
                        {
                            lock (results)
                            {
                                ValidateTimestamps(results);
                            }
                        }

                        // A last signal, so the next tick redraws the complete list, including any
                        // repaired timestamps.
                        evtUpdate.Set();

                        // Marshalled to the UI thread because this may run on a pool thread;
                        // hiding the progress row and enabling the menu lets the user save or
                        // leave.
                        this.BeginInvoke(new Action(() =>
                        {
                            tblProgress.Visible = false;
                            menuBar.BtnHomeEnabled = true;
                            menuBar.BtnNextEnabled = true;
                            menuBar.BtnPrevEnabled = true;
                        }));
                    }
                    evtCompleted.Set();
                }
            }
        }

        /// <summary>
        /// Also wired to the Previous button; after confirmation it disposes the device and returns
        /// to Home without saving.
        /// </summary>
        private void Menu_HomeClicked(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StrNavHomeConfirmation, Properties.Resources.StrConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            display.Dispose();

            RequestPageChange(new Home());
        }

        /// <summary>
        /// The Next button starts disabled and is enabled only when the download ends, by which
        /// time results has been created.
        /// </summary>
        private void Menu_NextClicked(object sender, EventArgs e)
        {
            var dateTime = DateTime.Now;
            // The serial is built into the custom format as literal digits, so a serial of 42
            // gives the yyyyMMddTHHmm timestamp followed by _42.
            dlgSave.FileName = dateTime.ToString(string.Format("yyyyMMdd'T'HHmm_{0}", display.SerialNumber.Actual));
            if (dlgSave.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The same dateTime goes into the file header, so the file name and header date agree.
            Save(dlgSave.FileName, dateTime, display.SerialNumber.Actual, results);
        }

        /// <summary>
        /// The logs to download: a date range when the downloader can stream by date and one is
        /// chosen, otherwise every log; null when the date prompt is cancelled.
        /// </summary>
        internal static async Task<IAsyncEnumerable<IDisplayLog>> ChooseLogsAsync(ILogDownloader downloader, int count, CancellationToken token, IProgress<double> prog)
        {
            // 2023-09-08: Platform should implement ILogStreamDownloader. If target platform doesn't support it, fall back on the old method
            if (downloader is ILogStreamDownloader streamer && count > 0)
            {
                // Only reached with at least one log, so a first and last record exist; their
                // dates bound the date dialog.
                DateTime firstLogDate = (await streamer.GetFirstRecordAsync()).DateTime;
                DateTime lastLogDate = (await streamer.GetLastRecordAsync()).DateTime; // this may not be safe
                if (firstLogDate > lastLogDate) // swap dates if first log is secretly the last one
                {
                    (firstLogDate, lastLogDate) = (lastLogDate, firstLogDate);
                }
                using var promptDetailedDialog = new RalnelixDownloadPromptDetailed()
                {
                    StartDate = firstLogDate, // Use the first log date as the prompt start date
                    EndDate = lastLogDate,    // Use the last log data as the prompt end date
                    MinDate = firstLogDate,   // Set the minimum bounds of the date range (1st datalog made)
                    MaxDate = lastLogDate     // Set the maximum bounds of the date range (last datalog made)
                };
                if (promptDetailedDialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                // Any other mode falls through to the download of every log below.
                if (promptDetailedDialog.DownloadMode == RalnelixDownloadPromptDetailed.EDownloadMode.RangeByDate)
                {
                    return streamer.StreamLogsAsync(token, promptDetailedDialog.StartDate, promptDetailedDialog.EndDate, prog);
                }
            }
            // Reached when the downloader cannot stream by date, there are no logs, or a mode
            // other than by-date is picked; it asks from 0 for the full count.
            return downloader.DownloadLogsAsync(token, 0, (uint)count, prog);
        }

        /// <summary>Readings dated before 2010 or more than a year after the current time are dropped.</summary>
        internal static bool IsPlausible(IDisplayLog log) => log.DateTime.Year >= 2010 && DateTime.Now.AddYears(1) >= log.DateTime;

        /// <summary>
        /// Writes a header with the file date and the serial padded to seven digits, so 42 becomes
        /// 0000042, then one Reading per result in list order.
        /// </summary>
        internal static void Save(string path, DateTime dateTime, uint serial, List<IDisplayLog> results)
        {
            var type = LogFileInfo.EFileType.LogOqde;
            var info = new Dictionary<LogFileInfo.EParams, IEnumerable<string>> {
                        {
                            LogFileInfo.EParams.FileDate, new string[] {
                                dateTime.ToString("yyyy-MM-dd")
                            }
                        }, {
                            LogFileInfo.EParams.DeviceSerial, new string[] {
                                serial.ToString().PadLeft(7, '0')
                            }
                        }
                        };
            // AutoFlush is off, so lines are buffered and the single Flush before disposal writes
            // out what remains.
            using (var file = new LogFileWriter(path, new LogFileInfo(type, info), false)
            {
                AutoFlush = false
            })
            {
                foreach (var read in results)
                {
                    file.WriteLine(new Reading
                    {
                        Time = read.DateTime,
                        OilTemp = read.OilTemperature,
                        AmbTemp = read.AmbTemperature,
                        OilCond = read.OilCondition
                    });
                }
                file.Flush();
            }
        }

        /// <summary>
        /// The download loop then ends through OperationCanceledException, and its finally block
        /// still repairs timestamps and enables the menu, keeping what was received.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            srcCancel.Cancel();
        }

        /// <summary>
        /// Takes the fraction of the whole download done and updates the time estimate, the
        /// progress bar and the redraw signal; exceptions are logged, not rethrown.
        /// </summary>
        private void Progress_ProgressChanged(object sender, double progressFraction)
        {
            try
            {
                // 2023-09-07: Wrapped progress callback in its own BeginInvoke as it technically accesses the winforms thread.
                if (InvokeRequired)
                {
                    // The handler runs again on the UI thread, where InvokeRequired is false,
                    // and so it goes on to the update below. A control's BeginInvoke needs no
                    // EndInvoke.
                    BeginInvoke(new Action(() => Progress_ProgressChanged(sender, progressFraction)));
                    return;
                }

                // Skipped at zero, where dividing the elapsed time by the fraction gives no finish
                // time.
                if (progressFraction > 0)
                {
                    var timePassed = DateTime.Now - startTime;

                    // progressFraction is a fraction of the whole download. The estimate scales the
                    // elapsed time by it: for example, 0.25 done after 2 minutes gives an end time
                    // 8 minutes after the start.
                    lblSpeedInfo.Text = string.Format(Properties.Resources.StrFmtDownloadInfo, progressFraction, timePassed, startTime.AddMinutes(timePassed.TotalMinutes / progressFraction));
                }

                // For example, 200 logs at a fraction of 0.4 put the bar at 80; the clamp below
                // keeps values outside 0 to 1 on the bar.
                var logCount = (int)((progBar.Maximum - progBar.Minimum) * progressFraction);
                progBar.Value = Math.Min(progBar.Maximum, Math.Max(progBar.Minimum, logCount)); // restrict value between [0, LogCount]

                // Lets the next timer tick redraw the chart.
                evtUpdate.Set();
            }
            catch (Exception fail)
            {
                DefaultLogger.Log("Corrupt data, Exception: " + fail.Message);
            }
        }

        /// <summary>
        /// Rebuilds both series from results when evtUpdate has been signalled, then reschedules
        /// itself.
        /// </summary>
        private void TmrUpdate_Tick(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => TmrUpdate_Tick(sender, e)));
                return;
            }

            // Takes the auto-reset signal without waiting; while a redraw holds it, the tick does
            // nothing.
            if (evtUpdateSafe.WaitOne(0))
            {
                var timeStamp = DateTime.Now;

                // Stopped during the redraw and restarted in the finally block with a new
                // interval.
                tmrUpdate.Stop();
                try
                {
                    if (!Equals(results, null) && evtUpdate.WaitOne(0))
                    {
                        evtCompleted.WaitOne(0);

                        // Updates are suspended while both series are cleared and rebuilt, and
                        // resumed only after the axis range is set.
                        graph.Series[0].Points.SuspendUpdates();
                        graph.Series[0].Points.Clear();
                        graph.Series[1].Points.SuspendUpdates();
                        graph.Series[1].Points.Clear();

                        // Min and Max allow the unit limits in either order, so bounds given as
                        // 100 and 0 still give 0 to 100.
                        double clampCondMin = Math.Min(OilCondition.MinValue, OilCondition.MaxValue), clampCondMax = Math.Max(OilCondition.MinValue, OilCondition.MaxValue);
                        double clampTempMin = Math.Min(Temperature.MinValue, Temperature.MaxValue), clampTempMax = Math.Max(Temperature.MinValue, Temperature.MaxValue);

                        // The list is read here while the download thread may still be adding to
                        // it, so it is locked as the download thread locks it.
                        lock (results)
                        {
                            for (int i = 0; i < results.Count; i++)
                            {
                                // NaN values are left out of a series; the rest are clamped into
                                // the axis range, so each point lies on the chart.
                                if (!double.IsNaN(results[i].OilCondition.Value))
                                {
                                    double oilCond = Math.Max(clampCondMin, Math.Min(clampCondMax, results[i].OilCondition.Value));
                                    graph.Series[0].Points.AddXY(results[i].DateTime.ToOADate(), oilCond);
                                }
                                if (!double.IsNaN(results[i].OilTemperature.Value))
                                {
                                    double oilTemp = Math.Max(clampTempMin, Math.Min(clampTempMax, results[i].OilTemperature.Value));
                                    graph.Series[1].Points.AddXY(results[i].DateTime.ToOADate(), oilTemp);
                                }
                            }
                        }

                        // The bounds come only from plausible readings, which are the only ones in
                        // results.
                        graph.ChartAreas[0].AxisX.Minimum = graphMinX;
                        graph.ChartAreas[0].AxisX.Maximum = graphMaxX;

                        graph.Series[0].Points.ResumeUpdates();
                        graph.Series[1].Points.ResumeUpdates();
                    }
                }
                catch (Exception fail)
                {
                    DefaultLogger.Log("Corrupt data, Exception: " + fail.Message);
                }
                finally
                {
                    // The next interval is the redraw time rounded up to the next whole second:
                    // 250 ms gives 1000 ms, and exactly 1000 ms gives 2000 ms.
                    var duration = DateTime.Now - timeStamp;

                    int dt_ms = (int)duration.TotalMilliseconds;
                    dt_ms += (1000 - (dt_ms % 1000)); // Pad trailing msecs to be to nearest second elapsed
                    tmrUpdate.Interval = dt_ms;     // Delay until more data is available for safe update

                    tmrUpdate.Start();

                    // Released last, after the timer restarts, so a Dispose waiting on it resumes
                    // only once the tick is done.
                    evtUpdateSafe.Set(); // indicate thread safety updates can resume
                }
            }
        }

        /// <summary>
        /// Each reading is checked against up to validateWidth readings on each side, seven in all.
        /// The whole-minute gaps between neighbouring peers are tallied, and any positive gap that
        /// occurs most often is taken as valid. If the reading is not one valid gap away from the
        /// reading before or after it, it is moved to the previous reading plus the smallest such gap. For
        /// example, with gaps of 10, 10, 10 and 37 minutes, a reading 37 minutes after its
        /// predecessor is moved to 10 minutes after it.
        /// </summary>
        internal static void ValidateTimestamps(List<IDisplayLog> results)
        {
            // Validate each download stamp against its peers to ensure integrity.
            for (int i = 0; i < results.Count; i++)
            {
                // The window is clipped at the list ends, so the first reading has only itself and
                // up to three after it.
                List<IDisplayLog> peers = new List<IDisplayLog>();
                for (int d = -(int)validateWidth; d <= validateWidth; d++)
                {
                    if (0 <= (i + d) && (i + d) < results.Count)
                    {
                        peers.Add(results[i + d]);
                    }
                }
                // create a list of frequency of each timestamp offset
                Dictionary<int, uint> data = new Dictionary<int, uint>();
                // Gaps are taken between neighbours in the window, skipping the pair that ends at
                // the reading itself, so its gap from the one before does not vote while its gap
                // to the next does.
                for (int peer = 1; peer < peers.Count; peer++)
                {
                    if (!Equals(peers[peer], results[i]))
                    {
                        TimeSpan diffTime = peers[peer].DateTime - peers[peer - 1].DateTime;
                        // Rounded to the nearest minute with halves away from zero, so gaps of 9.5
                        // and 10.4 minutes both count as 10.
                        int diffMinutes = (int)Math.Round(diffTime.TotalMinutes, MidpointRounding.AwayFromZero);
                        if (!data.ContainsKey(diffMinutes))
                        {
                            data[diffMinutes] = 0;
                        }
                        data[diffMinutes]++;
                    }
                }
                // select what is considered to be a valid and positive timestamp difference of highest frequency
                uint highestFreq = 0;
                try
                {
                    // With no positive gap, Max on the empty sequence throws
                    // InvalidOperationException and the reading is left as it is.
                    highestFreq = data
                        .Where(pair => pair.Key > 0)
                        .OrderByDescending(pair => pair.Value)
                        .Max(pair => pair.Value);
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                // select all positive timestamp differences of highest frequency
                List<int> validDiffs = data
                    .Where(pair => pair.Key > 0 && pair.Value == highestFreq)
                    .OrderBy(pair => pair.Key)
                    .Select(pair => pair.Key)
                    .ToList();
                // validate whether the current diff is of invalid constant
                bool invalid = true;
                // A reading is accepted when any valid gap exactly equals its distance from the
                // reading before or after it, seconds and ticks included.
                for (int diff = 0; invalid && diff < validDiffs.Count; diff++)
                {
                    if (!(
                        (0 <= i - 1 && results[i - 1].DateTime.AddMinutes(validDiffs[diff]) == results[i].DateTime) ||
                        (results.Count > i + 1 && results[i].DateTime.AddMinutes(validDiffs[diff]) == results[i + 1].DateTime)
                        ))
                    {
                        continue;
                    }
                    invalid = false;
                }
                // convert the invalid stamps into a valid one
                if (invalid)
                {
                    try
                    {
                        // A reading with a predecessor is moved after it by the smallest valid
                        // gap, otherwise before its successor; repairs run front to back, so a
                        // moved reading becomes the reference for the next one.
                        if (0 <= i - 1)
                        {
                            results[i].DateTime = results[i - 1].DateTime.AddMinutes(validDiffs[0]);
                        }
                        else if(i + 1 <= results.Count)
                        {
                            results[i].DateTime = results[i + 1].DateTime.AddMinutes(-validDiffs[0]);
                        }
                        else
                        {
                            throw new ApplicationException();
                        }
                    }
                    catch (ArgumentOutOfRangeException reason)
                    {
                        // A date that AddMinutes cannot represent is logged and that reading left
                        // unchanged.
                        Console.Error.WriteLine("Failed to fix datalog timestamp, reason: {0}", reason.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Clamps existing oil condition points into the current unit's range and sets the legend,
        /// primary Y-axis title and range.
        /// </summary>
        private void LoadUnitsOilCondition()
        {
            var s = graph.Series[0];
            var axis = graph.ChartAreas[0].AxisY;

            double clampMin = Math.Min(OilCondition.MinValue, OilCondition.MaxValue);
            double clampMax = Math.Max(OilCondition.MinValue, OilCondition.MaxValue);

            s.Points.SuspendUpdates();
            if (!Equals(results, null))
            {
                for (int i = 0; i < results.Count && i < s.Points.Count; i++)
                {
                    s.Points[i].SetValueY(Math.Max(clampMin, Math.Min(clampMax, results[i].OilCondition.Value)));
                }
            }

            s.LegendText = string.Format(Properties.Resources.StrFmtOilCondition, OilCondition.GlobalUnit.Symbol);
            axis.Title = graph.Series[0].LegendText;
            axis.Minimum = clampMin;
            axis.Maximum = clampMax;
            s.Points.ResumeUpdates();
        }

        /// <summary>
        /// Same as LoadUnitsOilCondition, for oil temperature on the secondary Y axis.
        /// </summary>
        private void LoadUnitsTemperature()
        {
            var s = graph.Series[1];
            var axis = graph.ChartAreas[0].AxisY2;

            double clampMin = Math.Min(Temperature.MinValue, Temperature.MaxValue);
            double clampMax = Math.Max(Temperature.MinValue, Temperature.MaxValue);

            s.Points.SuspendUpdates();
            if (!Equals(results, null))
            {
                for (int i = 0; i < results.Count && i < s.Points.Count; i++)
                {
                    s.Points[i].SetValueY(Math.Max(clampMin, Math.Min(clampMax, results[i].OilTemperature.Value)));
                }
            }
            s.LegendText = string.Format(Properties.Resources.StrFmtOilTemperature, Temperature.GlobalUnit.Symbol);
            axis.Title = graph.Series[1].LegendText;
            axis.Minimum = clampMin;
            axis.Maximum = clampMax;
            s.Points.ResumeUpdates();
        }

        /// <summary>
        /// Order matters: wait for any running tick, cancel the download, then wait for its finally
        /// block, before disposing the events they use.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                evtUpdateSafe.WaitOne();
                evtUpdateSafe.Dispose();

                srcCancel.Cancel();
                srcCancel.Dispose();

                evtCompleted.WaitOne();
                evtCompleted.Dispose();

                evtUpdate.Dispose();

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Builds a chart with a condition series on the primary Y axis and a temperature series on
        /// the secondary, a progress row with the Stop button, and a menu whose Home, Previous and
        /// Next buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDownload));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series seriesCond = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series seriesTemp = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuBar = new Ralnelix.MenuBar();
            this.graph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.tblProgress = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.deviceInfo = new Ralnelix.DeviceInfo();
            this.tblInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblSpeedInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).BeginInit();
            this.tblProgress.SuspendLayout();
            this.tblInfo.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.pageCounter, "pageCounter");
            this.pageCounter.TotalPages = 10;
            this.menuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuBar.BtnHomeEnabled = false;
            this.menuBar.BtnNextEnabled = false;
            this.menuBar.BtnPrevEnabled = false;
            resources.ApplyResources(this.menuBar, "menuBar");
            this.menuBar.ForeColor = System.Drawing.Color.White;
            this.menuBar.Image = global::Ralnelix.Branding.ImgOqde;
            this.menuBar.Name = "menuBar";
            this.menuBar.ShowHome = true;
            this.menuBar.ShowNavigation = true;
            this.menuBar.HomeClicked += new System.EventHandler(this.Menu_HomeClicked);
            this.menuBar.PrevClicked += new System.EventHandler(this.Menu_HomeClicked);
            this.menuBar.NextClicked += new System.EventHandler(this.Menu_NextClicked);
            // 
            // graph
            // 
            chartArea1.AxisX.LineWidth = 2;
            chartArea1.AxisX2.LineWidth = 2;
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY2.LineWidth = 2;
            chartArea1.Name = "chartArea1";
            this.graph.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.graph, "graph");
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.graph.Legends.Add(legend1);
            this.graph.Name = "graph";
            seriesCond.BorderWidth = 2;
            seriesCond.ChartArea = "chartArea1";
            seriesCond.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            seriesCond.Color = System.Drawing.Color.Blue;
            seriesCond.EmptyPointStyle.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            seriesCond.EmptyPointStyle.Color = System.Drawing.Color.Blue;
            seriesCond.Legend = "Legend1";
            seriesCond.Name = "seriesCond";
            seriesCond.ToolTip = "#VALX{yyyy-MM-dd HH:mm} #VAL{G0}";
            seriesCond.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            seriesCond.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            seriesTemp.BorderWidth = 2;
            seriesTemp.ChartArea = "chartArea1";
            seriesTemp.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            seriesTemp.Color = System.Drawing.Color.Red;
            seriesTemp.EmptyPointStyle.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            seriesTemp.EmptyPointStyle.Color = System.Drawing.Color.Red;
            seriesTemp.Legend = "Legend1";
            seriesTemp.Name = "seriesTemp";
            seriesTemp.ToolTip = "#VALX{yyyy-MM-dd HH:mm} #VAL{G1}";
            seriesTemp.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            seriesTemp.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            seriesTemp.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.graph.Series.Add(seriesCond);
            this.graph.Series.Add(seriesTemp);
            // 
            // progBar
            // 
            resources.ApplyResources(this.progBar, "progBar");
            this.progBar.Name = "progBar";
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.TmrUpdate_Tick);
            // 
            // tblProgress
            // 
            resources.ApplyResources(this.tblProgress, "tblProgress");
            this.tblProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblProgress.Controls.Add(this.progBar, 0, 0);
            this.tblProgress.Controls.Add(this.btnCancel, 1, 0);
            this.tblProgress.Name = "tblProgress";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // deviceInfo
            // 
            resources.ApplyResources(this.deviceInfo, "deviceInfo");
            this.deviceInfo.Name = "deviceInfo";
            // 
            // tblInfo
            // 
            resources.ApplyResources(this.tblInfo, "tblInfo");
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInfo.Controls.Add(this.deviceInfo, 1, 0);
            this.tblInfo.Controls.Add(this.lblSpeedInfo, 0, 0);
            this.tblInfo.Name = "tblInfo";
            // 
            // lblSpeedInfo
            // 
            resources.ApplyResources(this.lblSpeedInfo, "lblSpeedInfo");
            this.lblSpeedInfo.Name = "lblSpeedInfo";
            // 
            // LogDownload
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graph);
            this.Controls.Add(this.tblInfo);
            this.Controls.Add(this.menuBar);
            this.Controls.Add(this.tblProgress);
            this.Name = "LogDownload";
            this.ShowPageCounter = true;
            this.TotalPages = 10;
            this.Shown += new System.EventHandler(this.LogDownload_Shown);
            this.Controls.SetChildIndex(this.tblProgress, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.menuBar, 0);
            this.Controls.SetChildIndex(this.tblInfo, 0);
            this.Controls.SetChildIndex(this.graph, 0);
            ((System.ComponentModel.ISupportInitialize)(this.graph)).EndInit();
            this.tblProgress.ResumeLayout(false);
            this.tblProgress.PerformLayout();
            this.tblInfo.ResumeLayout(false);
            this.tblInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private MenuBar menuBar;

        private System.Windows.Forms.DataVisualization.Charting.Chart graph;
        private System.Windows.Forms.ProgressBar progBar;
        /// <summary>
        /// A Windows Forms timer, so it ticks on the UI thread; its interval is reset after every
        /// redraw.
        /// </summary>
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.TableLayoutPanel tblProgress;
        private System.Windows.Forms.Button btnCancel;

        private DeviceInfo deviceInfo;
        private System.Windows.Forms.TableLayoutPanel tblInfo;
        private System.Windows.Forms.Label lblSpeedInfo;
        private System.ComponentModel.IContainer components;
    }
}
