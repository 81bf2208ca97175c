/*
 * Downloads a display's datalogs over the network and lets the user save them. A click on Download
 * parses the typed address, connects a DisplayESP, gets its log downloader and shows the download
 * prompt. It then streams the logs chosen through LogDownload into results, keeping only plausible
 * ones and updating the progress bar and label as they arrive. results, srcCancel and serialNumber
 * carry state from a download to Cancel, form closing and Save. Save is enabled only after a
 * download that kept at least one log.
 */
using Ralnelix.Forms;

using Common;
using Common.Debug;
using Serial.Devices;

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Ralnelix.Pages
{
    /// <summary>
    /// Downloads a display's datalogs over the network (Modbus TCP to the typed address) through the
    /// same log downloader, prompts and record filter as the cable route in LogDownload, and saves
    /// them the same way.
    /// </summary>
    public partial class WifiDownloadDisplayExpress : Form
    {
        /// <summary>
        /// Used when the typed address carries no ":port" part.
        /// </summary>
        private const int DefaultPort = 502;

        /// <summary>
        /// Cleared at the start of each download and filled only with plausible logs. It keeps what
        /// arrived even after a cancel or a failure, and Save writes it.
        /// </summary>
        private readonly List<IDisplayLog> results = new List<IDisplayLog>();
        /// <summary>
        /// Non-null only while a download runs, so Cancel and form closing do nothing at other
        /// times.
        /// </summary>
        private CancellationTokenSource srcCancel;
        /// <summary>
        /// Set once the display is initialized, and used for the save file's name and contents. It
        /// keeps the value from the last download that got that far.
        /// </summary>
        private uint serialNumber;

        public WifiDownloadDisplayExpress()
        {
            InitializeComponent();
            this.Icon = Branding.Icon;
            this.Text = string.Format(Properties.Resources.StrFmtDownloadOqde, Branding.StrOqdeShort);
            this.btnDownload.Text = Properties.Resources.StrDownloadDatalogs;
            this.btnCancel.Text = Properties.Resources.StrCancel;
            this.btnSave.Text = Properties.Resources.StrSave;
            this.dlgSave.Title = Properties.Resources.StrDlgSaveLogsDialog;
            this.dlgSave.Filter = Properties.Resources.StrDlgSaveLogsFilter;
        }

        /// <summary>
        /// Accepts an IPv4 address, optionally followed by ":port"; without a port the Modbus TCP
        /// port 502 is used.
        /// </summary>
        private static bool TryParseAddress(string text, out IPAddress address, out int port)
        {
            address = null;
            port = DefaultPort;
            string[] parts = text.Trim().Split(':');
            if (parts.Length > 2 || !IPAddress.TryParse(parts[0], out address) || address.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            // A port must parse and lie within 1..65535, so ":0" and ":70000" fail. A failed parse
            // leaves port 0, but the method then returns false.
            return parts.Length == 1 || (int.TryParse(parts[1], out port) && port > 0 && port <= ushort.MaxValue);
        }

        private async void BtnDownload_Click(object sender, EventArgs e)
        {
            if (!TryParseAddress(this.txtAddress.Text, out IPAddress address, out int port))
            {
                MessageBox.Show(this, "Enter the display's IPv4 address, for example 192.168.4.1 or 192.168.4.1:502.", Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            results.Clear();
            srcCancel = new CancellationTokenSource();
            CancellationToken token = srcCancel.Token;
            // Disabling the inputs keeps a second download from starting while this one runs.
            this.txtAddress.Enabled = this.btnDownload.Enabled = this.btnSave.Enabled = false;
            this.btnCancel.Enabled = true;
            this.progBar.Value = 0;
            this.lblInfo.Text = string.Empty;
            try
            {
                using (var display = new DisplayESP(address, port))
                {
                    await display.InitializeAsync(token);
                    serialNumber = display.SerialNumber.Actual;
                    // A display without a downloader raises NotSupportedException, whose own
                    // message the catch shows the user.
                    ILogDownloader downloader = display.GetLogDownloader() ?? throw new NotSupportedException(Properties.Resources.StrErrNotSupported);
                    if (!downloader.IsInitialized)
                    {
                        await downloader.InitializeAsync(token);
                    }
                    using (var wndPrompt = new RalnelixDownloadPrompt(downloader))
                    {
                        // Returning here still runs the finally blocks, which dispose the display
                        // and re-enable the controls.
                        if (wndPrompt.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    // The log count is capped at int.MaxValue before the cast, since the progress
                    // text and count below use int.
                    int count = (int)Math.Min(downloader.LogCount, int.MaxValue);
                    // Progress is created on the UI thread, so its callback can set the bar
                    // directly. p is clamped to 0..1 and scaled to Maximum 1000, so 0.4567
                    // truncates to 456.
                    var prog = new Progress<double>(p => this.progBar.Value = (int)(this.progBar.Maximum * Math.Max(0, Math.Min(1, p))));
                    IAsyncEnumerable<IDisplayLog> logStream = await LogDownload.ChooseLogsAsync(downloader, count, token, prog);
                    // A null stream ends the download quietly with nothing kept.
                    if (logStream == null)
                    {
                        return;
                    }
                    try
                    {
                        await foreach (IDisplayLog log in logStream)
                        {
                            // Logs that fail the plausibility check are dropped. The label counts
                            // only the kept ones against count.
                            if (LogDownload.IsPlausible(log))
                            {
                                results.Add(log);
                                this.lblInfo.Text = string.Format(Properties.Resources.StrFmtDownloadInfo, 1, results.Count, count);
                            }
                        }
                    }
                    finally
                    {
                        // This sits in a finally so that timestamp validation runs on the kept
                        // logs even after a cancel or error mid-stream. It runs only for firmware
                        // below 3.30.
                        if (display.FwVersion < new Version(3, 30))
                        {
                            LogDownload.ValidateTimestamps(results);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // What arrived before the cancel is kept and can be saved.
            }
            catch (Exception reason)
            {
                DefaultLogger.Log("Failed to download logs over Wi-Fi from " + address + ":" + port + ", reason=" + reason.Message);
                // A NotSupportedException shows its own text; anything else shows the generic
                // communications failure.
                MessageBox.Show(this, reason is NotSupportedException ? reason.Message : Properties.Resources.StrDeviceCommsFail, Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Nulling the source after disposing it turns later Cancel clicks into no-ops.
                srcCancel.Dispose();
                srcCancel = null;
                this.btnCancel.Enabled = false;
                this.txtAddress.Enabled = this.btnDownload.Enabled = true;
                this.btnSave.Enabled = results.Count > 0;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            srcCancel?.Cancel();
        }

        private void WifiDownloadDisplayExpress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing cancels a running download, but the close itself goes ahead.
            srcCancel?.Cancel();
        }

        /// <summary>
        /// Writes the kept readings as LogDownload's save does: an OQDe log file with the file
        /// date and the display's serial number.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            var dateTime = DateTime.Now;
            // The suggested name is the local time as yyyyMMdd'T'HHmm, an underscore and the
            // serial number.
            this.dlgSave.FileName = dateTime.ToString("yyyyMMdd'T'HHmm") + "_" + serialNumber;
            if (this.dlgSave.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // The same dateTime goes into the file so that the name and contents agree.
                LogDownload.Save(this.dlgSave.FileName, dateTime, serialNumber, results);
            }
            catch (Exception reason)
            {
                DefaultLogger.Log("Failed to save downloaded logs, reason=" + reason.Message);
                MessageBox.Show(this, string.Format(Properties.Resources.StrFmtDlgErrorLogFailed, this.dlgSave.FileName), Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
