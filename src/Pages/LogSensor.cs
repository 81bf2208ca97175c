/*
 * Logs readings from one sensor at a chosen interval, plotting oil condition (or alert state) and
 * temperature on a two-axis chart and adding fixed-width rows to a text table, then saving the
 * readings as a log file. One AutoResetEvent gate serialises sensor access: the poll tick, the
 * smoothing writes made by Start and Stop, and closing each take it before using the sensor and
 * set it again when done. Start writes zero smoothing and then enables the timer, and Stop
 * disables the timer and restores the filter value read at load. The Readings list is the source
 * for both the saved file and the redraw when units change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Linq;
using static System.Math;
using System.Windows.Forms.DataVisualization.Charting;
using Common;
using Common.Units;
using Res = Ralnelix.Properties.Resources;
using Serial.Devices;

namespace Ralnelix.Pages
{
    using Debug = Common.Debug;

    public partial class LogSensor : Page
    {
        // Character width of each column in the data table
        private readonly int columnWidth = 22;
        /// <summary>
        /// Decided once, from the first reading: true when that reading has no oil condition, after
        /// which series 0 and the primary Y axis show the alert state on the 1 to 5 scale of
        /// alertColors.
        /// </summary>
        private bool plotAlertState = false;
        /// <summary>
        /// Cancelled on closing and on disposal so that a pending sensor read or filter write ends
        /// instead of holding the gate.
        /// </summary>
        private readonly CancellationTokenSource srcCancel = new CancellationTokenSource();
        /// <summary>
        /// Filter value read at load and written back when logging stops, because Start sets it to
        /// zero for as long as logging runs; it stays 0 when filtering is unsupported.
        /// </summary>
        private float sensorFilterValue;
        private readonly Sensor sensor;
        /// <summary>
        /// Created signalled, so the first tick or smoothing write takes it at once; each Set lets
        /// exactly one waiter through.
        /// </summary>
        private readonly AutoResetEvent evtPollReady;
        /// <summary>
        /// Sorted by key, so Keys.Min(), Keys.Max() and Last() give the ends of the 1 to 5 range,
        /// which also bound the alert-state axis.
        /// </summary>
        private readonly SortedDictionary<float, Color> alertColors = new SortedDictionary<float, Color>
        {
            [1.0F] = Color.FromArgb(0x00, 0xFF, 0x00),
            [2.0F] = Color.FromArgb(0x80, 0xFF, 0x00),
            [3.0F] = Color.FromArgb(0xFF, 0xFF, 0x00),
            [4.0F] = Color.FromArgb(0xFF, 0xC4, 0x00),
            [5.0F] = Color.FromArgb(0xFF, 0x00, 0x00)
        };

        public LogSensor(Sensor DeviceSensor)
        {
            InitializeComponent();

            if (DeviceSensor is null)
            {
                throw new ArgumentNullException(nameof(DeviceSensor));
            }

            this.sensor = DeviceSensor;
            this.evtPollReady = new AutoResetEvent(true);
            // The capacity of 30 * 60 = 1800 readings covers one hour at the shortest interval of
            // 2 seconds.
            this.Readings = new List<Common.Reading>(30 * 60);

            // The combo box is filled in this order, so cmbPeriod.SelectedIndex indexes this array
            // directly in TmrPoll_Tick.
            this.PollIntervals = new TimeSpan[]
            {
                new TimeSpan(hours: 0, minutes: 0, seconds: 2),
                new TimeSpan(hours: 0, minutes: 0, seconds: 5),
                new TimeSpan(hours: 0, minutes: 0, seconds: 10),
                new TimeSpan(hours: 0, minutes: 0, seconds: 30),
                new TimeSpan(hours: 0, minutes: 1, seconds: 0),
                new TimeSpan(hours: 0, minutes: 2, seconds: 0),
                new TimeSpan(hours: 0, minutes: 5, seconds: 0),
            };

            foreach (TimeSpan item in this.PollIntervals)
            {
                // The mm:ss format shows 2 seconds as "00:02" and five minutes as "05:00".
                this.cmbPeriod.Items.Add(item.ToString(@"mm\:ss"));
            }

            this.cmbPeriod.SelectedIndex = 0;

            deviceInfo.Device = DeviceSensor;
            menuBar.Text = string.Format(Res.StrFmtLogOqsx, Branding.StrOqsxShort);
            // Firmware below 4.0 gets the older image.
            menuBar.Image = (DeviceSensor.FwVersion < new Version(4, 0) ? Res.ImgOqsx : Branding.ImgOqsx2);
            menuBar.BtnNextImages = StyledButtonImages.Buttons.Save;

            this.lblPollFrequency.Text = Res.StrPollingFrequency;
            this.tabGraph.Text = Res.StrGraph;
            this.tabData.Text = Res.StrData;

            // plotAlertState is still false here, so the table gets its header row and both axes
            // get their titles and ranges before any reading exists.
            this.LoadUnitsOilCondition();
            this.LoadUnitsTemperature();

            this.dlgSave.Title = Res.StrDlgSaveLogsDialog;
            this.dlgSave.Filter = Res.StrDlgSaveLogsFilter;

            this.btnStart.Text = string.Empty;
            this.btnStop.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components.Dispose();
                // Cancelling first makes a pending read end quickly, so the wait below does not
                // last the full read.
                this.srcCancel.Cancel();
                // A poll read still pending finishes on the UI thread, so messages are pumped
                // while waiting for it to release the gate.
                while (!this.evtPollReady.WaitOne(10))
                    Application.DoEvents();
                // Disposed only after the gate is free again, so no pending operation still uses
                // them.
                this.srcCancel.Dispose();
                this.evtPollReady.Dispose();
            }
            base.Dispose(disposing);
        }

        private List<Common.Reading> Readings { get; }

        private TimeSpan[] PollIntervals { get; }

        private CancellationToken CancelToken => this.srcCancel.Token;

        private async void LogSensor_Load(object sender, EventArgs e)
        {
            // The RALNELIX25 search page hands the sensor over unread, so the settings are read
            // here (a sensor the older search page has read is read again), opening the port if
            // it was closed. Yielding first lets the page change finish.
            await Task.Yield();
            this.Enabled = false;
            try
            {
                if (!this.sensor.Port.IsOpen)
                    this.sensor.Port.Open();
                await this.sensor.ReadAsync(this.CancelToken, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Re-enabled whether the read succeeded or not, so a failed read leaves the page
            // usable.
            this.Enabled = true;

            // When filtering is unsupported the stored value stays 0, and SetSmoothing returns
            // early anyway.
            if (sensor.FilterHysteresis.IsSupported)
            {
                this.sensorFilterValue = sensor.FilterHysteresis.Actual;
            }
        }

        private void LogSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop new ticks, cancel any read in progress, and wait for it to release the gate,
            // pumping messages because the read finishes on this thread. Setting the gate again
            // afterwards leaves it free, so a later wait during Dispose does not block.
            this.tmrPoll.Enabled = false;
            this.srcCancel.Cancel();
            while (!this.evtPollReady.WaitOne(10))
                Application.DoEvents();
            this.evtPollReady.Set();
        }

        private void Menu_HomeClicked(object sender, EventArgs e)
        {
            // Navigation is ignored while logging runs; Stop must be pressed first.
            if (this.tmrPoll.Enabled)
            {
                return;
            }

            // Confirmation is asked only when readings exist, since leaving the page discards
            // them.
            if (this.Readings.Count > 0)
            {
                if (MessageBox.Show(Res.StrNavHomeConfirmation, Res.StrConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The sensor is disposed before the page change, so the Home page does not reuse this
            // connection.
            this.sensor.Dispose();
            RequestPageChange(new Home());
        }

        private void Menu_NextClicked(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;

            // The name is the date, a literal T, the hour and minute, then an underscore and the
            // serial number.
            this.dlgSave.FileName = now.ToString($@"yyyyMMdd\THHmm_{this.sensor.SerialNumber.Actual}");

            // The conditions short-circuit, so the dialog is shown only when logging is stopped
            // and at least one reading exists.
            if 
            (
                this.tmrPoll.Enabled ||
                this.Readings.Count == 0 ||
                this.dlgSave.ShowDialog() == DialogResult.Cancel
            ) 
            {
                return;
            }

            var logFileSettings = new Dictionary<LogFileInfo.EParams, IEnumerable<string>>
            {
                [LogFileInfo.EParams.FileDate] = new string[] { now.ToString(@"yyyy-MM-dd") },
                [LogFileInfo.EParams.DeviceSerial] = new string[]
                {
                    this.sensor.SerialNumber.Actual.ToString().PadLeft(7, '0')
                }
            };

            // The end-of-oil-life header is included only when the sensor supports it, and is
            // converted to the base unit.
            if (this.sensor.EndOfLife.IsSupported)
            {
                logFileSettings.Add
                (
                    LogFileInfo.EParams.Sensor_EndOfOilLife,
                    new string[] { this.sensor.EndOfLife.Actual.ValueAs(OilCondition.BaseUnit).ToString() }
                );
            }

            var fileInfo = new LogFileInfo
            (
                FileType: LogFileInfo.EFileType.LogOqsx,
                Parameters: logFileSettings
            );

            // AutoFlush is off, so lines are buffered and written with the single Flush after the
            // loop.
            using (var writer = new LogFileWriter(this.dlgSave.FileName, fileInfo, false) { AutoFlush = false })
            {
                foreach (var reading in this.Readings)
                {
                    writer.WriteLine(reading);
                }

                writer.Flush();
            }
        }

        private void TblControls_Resize(object sender, EventArgs e)
        {
            // Shrinking both buttons lets the table lay them out again from the row height; each
            // button's Resize handler then sets its width to match, keeping them square.
            this.btnStart.Height = 0;
            this.btnStop.Height = 0;
        }

        private void BtnStart_Resize(object sender, EventArgs e)
        {
            this.btnStart.Width = this.btnStart.Height;
        }

        private void BtnStop_Resize(object sender, EventArgs e)
        {
            this.btnStop.Width = this.btnStop.Height;
        }

        private async void BtnStart_Click(object sender, EventArgs e)
        {
            // The whole page is disabled while the smoothing write waits for the gate, and the
            // timer is enabled only after that write, so no reading is taken before smoothing is
            // zero.
            this.Enabled = false;
            this.cmbPeriod.Enabled = false;
            this.menuBar.BtnHomeEnabled = false;
            this.menuBar.BtnPrevEnabled = false;
            this.menuBar.BtnNextEnabled = false;
            this.btnStart.Enabled = false;
            this.btnStop.Enabled = true;
            await SetSmoothing(0F);
            this.tmrPoll.Enabled = true;
            this.Enabled = true;
        }

        private async void BtnStop_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.cmbPeriod.Enabled = true;
            this.menuBar.BtnHomeEnabled = true;
            this.menuBar.BtnPrevEnabled = true;
            // Save is enabled only when there is something to save.
            this.menuBar.BtnNextEnabled = this.Readings.Count > 0;
            this.btnStart.Enabled = true;
            this.btnStop.Enabled = false;
            // The timer stops before smoothing is restored; SetSmoothing waits for the gate, so a
            // tick already reading finishes first.
            this.tmrPoll.Enabled = false;
            await SetSmoothing(this.sensorFilterValue);
            this.Enabled = true;
        }

        private async Task SetSmoothing(float value)
        {
            if (!this.sensor.FilterHysteresis.IsSupported)
            {
                return;
            }

            // Waiting on a pool thread keeps the UI thread free, which a pending tick needs
            // because it finishes and sets the gate there.
            await Task.Run(() =>
            {
                return this.evtPollReady.WaitOne();
            })
            .ConfigureAwait(false);

            try
            {
                // With ConfigureAwait(false), the write and the Set after it run off the UI
                // thread; these lines touch no controls.
                await this.sensor.FilterHysteresis.WriteValue(this.srcCancel.Token, value, false)
                    .ConfigureAwait(false);
            }
            finally
            {
                // Set in finally, so the gate is released even when the write throws or is
                // cancelled; the exception still reaches the awaiting click handler.
                this.evtPollReady.Set();
            }
        }

        private async void TmrPoll_Tick(object sender, EventArgs e)
        {
            // A zero timeout tries the gate without blocking the UI thread.
            if (!this.evtPollReady.WaitOne(0 /* msec */))
            {
                return;     // already polling, so just return
            }

            try
            {
                // The timer ticks every second, but a reading is taken only once the selected
                // interval has passed. For example, with 5 s selected and the last reading 3 s old
                // the tick returns, and the finally below still releases the gate.
                TimeSpan sampleRate = this.PollIntervals[this.cmbPeriod.SelectedIndex];

                if (this.Readings.Count > 0)
                {
                    if (DateTime.Now - this.Readings[this.Readings.Count - 1].Time < sampleRate)
                    {
                        return;     // not time yet, so just return
                    }
                }

                double tempLimitMin = Min(Temperature.MinValue, Temperature.MaxValue);
                double tempLimitMax = Max(Temperature.MinValue, Temperature.MaxValue);

                // ConfigureAwait(true) resumes on the UI thread, which the chart and text box
                // updates below require.
                Reading reading = await this.sensor.Measurement.ReadValue(this.CancelToken).ConfigureAwait(true);

                // First point in the series - plot the alert state when no oil condition is reported
                if (this.Readings.Count == 0)
                {
                    // Switching to alert-state mode before the first point is added means
                    // LoadUnitsOilCondition sets the axis and legend, while the empty list leaves
                    // nothing to redraw.
                    this.plotAlertState = !reading.OilCond.HasValue;
                    this.LoadUnitsOilCondition();
                }

                this.Readings.Add(reading);

                // Cond/Alert series

                if (this.plotAlertState)
                {
                    double condLimitMinAlert = this.alertColors.Keys.Min();
                    double condLimitMaxAlert = this.alertColors.Keys.Max();

                    // Values are clamped to the axis range; an alert state of 7 is plotted as 5
                    // and 0 as 1.
                    this.graph.Series[0].Points.AddXY(reading.Time, Min(condLimitMaxAlert, Max(condLimitMinAlert, reading.AlertState.Value)));
                }
                else
                {
                    double condLimitMin = Min(OilCondition.MinValue, OilCondition.MaxValue);
                    double condLimitMax = Max(OilCondition.MinValue, OilCondition.MaxValue);

                    this.graph.Series[0].Points.AddXY(reading.Time, Min(condLimitMax, Max(condLimitMin, reading.OilCond.Value.Value)));
                }

                // Each point gets its own colour from GetColorForCondition, so the line shows the
                // condition level along its length.
                this.graph.Series[0].Points.Last().Color = this.GetColorForCondition(reading);

                // Temperature series
                this.graph.Series[1].Points.AddXY(reading.Time, Min(tempLimitMax, Max(tempLimitMin, reading.OilTemp.Value)));

                this.AddLine(reading);
            }
            catch (Exception ex)
            {
                // Any failure, including an unsupported reading that GetColorForCondition rejects,
                // is logged and the tick ends; later ticks keep polling.
                Debug.DefaultLogger.Log(ex.Message);
            }
            finally
            {
                this.evtPollReady.Set();
            }
        }

        private void AddLine(Reading reading)
        {
            // When called from another thread, the call is marshalled to the UI thread and runs
            // again there.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Reading>(AddLine), reading);
            }
            else
            {
                var line = new System.Text.StringBuilder();

                // Each row has four columns, each right-aligned to columnWidth (22) characters so
                // they line up under the header written by LoadUnitsOilCondition.
                line.Append(reading.Time.ToString(@"HH:mm:ss").PadLeft(this.columnWidth));
                line.Append(
                    reading.OilCond.HasValue ?
                        reading.OilCond.ToString().PadLeft(this.columnWidth) :
                        Res.StrErrNotSupported.PadLeft(this.columnWidth));
                line.Append(reading.OilTemp.ToString().PadLeft(this.columnWidth));
                line.Append(
                    reading.AlertState.HasValue ?
                        reading.AlertState.ToString().PadLeft(this.columnWidth) :
                        Res.StrErrNotSupported.PadLeft(this.columnWidth));
                line.Append(Environment.NewLine);

                this.txtData.AppendText(line.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the header and all table rows, and re-clamps the condition points for the
        /// current mode and unit. Only readings that already have a chart point are listed and
        /// redrawn.
        /// </summary>
        private void LoadUnitsOilCondition()
        {
            Series condSeriesGraph = this.graph.Series[0];
            Axis condAxis = this.graph.ChartAreas[0].AxisY;

            double condLimitMin;
            double condLimitMax;

            if (this.plotAlertState)
            {
                condLimitMin = this.alertColors.Keys.Min();
                condLimitMax = this.alertColors.Keys.Max();
                condSeriesGraph.LegendText = Res.StrAlertState;
            }
            else
            {
                condLimitMin = Min(OilCondition.MinValue, OilCondition.MaxValue);
                condLimitMax = Max(OilCondition.MinValue, OilCondition.MaxValue);
                condSeriesGraph.LegendText = string.Format(Res.StrFmtOilCondition, OilCondition.GlobalUnit.Symbol);
            }

            // SuspendUpdates and ResumeUpdates batch the point changes into a single redraw.
            condSeriesGraph.Points.SuspendUpdates();

            this.txtData.Clear();
            this.txtData.AppendText(Res.StrTime.PadLeft(this.columnWidth));
            this.txtData.AppendText(string.Format(Res.StrFmtOilCondition, OilCondition.GlobalUnit.Symbol).PadLeft(this.columnWidth));
            this.txtData.AppendText(string.Format(Res.StrFmtOilTemperature, Temperature.GlobalUnit.Symbol).PadLeft(this.columnWidth));
            this.txtData.AppendText(Res.StrAlertState.PadLeft(this.columnWidth));
            this.txtData.AppendText(Environment.NewLine);
            for (int index = 0; index < this.Readings.Count; index++)
            {
                if (index < condSeriesGraph.Points.Count)
                {
                    AddLine(this.Readings[index]);

                    // This relies on every stored reading carrying the value the mode chose from
                    // the first reading.
                    double condValue = (this.plotAlertState ? this.Readings[index].AlertState.Value : this.Readings[index].OilCond.Value.Value);

                    condSeriesGraph.Points[index].SetValueY(Min(condLimitMax, Max(condLimitMin, condValue)));
                }
            }

            // The axis title is the legend text chosen above, so the axis and legend always name
            // the same quantity.
            condAxis.Title = this.graph.Series[0].LegendText;
            condAxis.Minimum = condLimitMin;
            condAxis.Maximum = condLimitMax;

            condSeriesGraph.Points.ResumeUpdates();
        }

        /// <summary>
        /// Re-clamps the existing temperature points and sets the secondary axis range and title
        /// for the current temperature unit. It leaves the table alone, because
        /// LoadUnitsOilCondition rebuilds every row.
        /// </summary>
        private void LoadUnitsTemperature()
        {
            Series tempSeriesGraph = this.graph.Series[1];
            Axis tempAxis = this.graph.ChartAreas[0].AxisY2;

            // Taking Min and Max of the two bounds keeps the range ordered whichever bound is
            // larger.
            double tempLimitMin = Min(Temperature.MinValue, Temperature.MaxValue);
            double tempLimitMax = Max(Temperature.MinValue, Temperature.MaxValue);

            tempSeriesGraph.Points.SuspendUpdates();

            for (int index = 0; index < this.Readings.Count; index++)
            {
                if (index < tempSeriesGraph.Points.Count)
                {
                    tempSeriesGraph.Points[index].SetValueY(Min(tempLimitMax, Max(tempLimitMin, this.Readings[index].OilTemp.Value)));
                }
            }

            tempSeriesGraph.LegendText = string.Format(Res.StrFmtOilTemperature, Temperature.GlobalUnit.Symbol);

            tempAxis.Title = this.graph.Series[1].LegendText;
            tempAxis.Minimum = tempLimitMin;
            tempAxis.Maximum = tempLimitMax;

            tempSeriesGraph.Points.ResumeUpdates();
        }

        /// <summary>
        /// Maps a reading onto the 1 to 5 alert scale and returns the colour of the nearest key. An
        /// alert state is used directly. An oil condition is scaled by end of life: a base value of
        /// 15 with the default 30 gives 15 / 30 * 4 + 1 = 3, which is yellow. A value past the
        /// range, such as 45 giving 7, takes the nearest end, 5.
        /// </summary>
        private Color GetColorForCondition(Reading reading)
        {
            float value;
            float leastDifference;

            if (reading.AlertState.HasValue)
            {
                value = reading.AlertState.Value;
            }
            else if (reading.OilCond.HasValue)
            {
                // This default stays in use when end of life is unsupported or reported as zero or
                // less, which also avoids dividing by zero.
                float endOfLife = 30;     // default end of life when the sensor does not report one

                if (this.sensor.EndOfLife.IsSupported)
                {
                    if (this.sensor.EndOfLife.Actual.BaseValue > 0)
                    {
                        endOfLife = (float)this.sensor.EndOfLife.Actual.BaseValue;
                    }
                }

                value = (float)((reading.OilCond.Value.BaseValue / endOfLife) * (this.alertColors.Keys.Max() - this.alertColors.Keys.Min()) + this.alertColors.Keys.Min());
            }
            else
            {
                throw new ArgumentException();
            }

            if (float.IsNaN(value))
            {
                throw new ArgumentOutOfRangeException(nameof(reading.AlertState), $@"Value cannot be {nameof(float.NaN)}.");
            }

            // The starting key is replaced on the first pass, because leastDifference starts as
            // NaN.
            float key = this.alertColors.Last().Key;
            leastDifference = float.NaN;

            foreach (float colorKey in this.alertColors.Keys)
            {
                float difference = Abs(colorKey - value);

                // A strict less-than keeps the lower key on a tie, so 2.5 maps to key 2.
                if (float.IsNaN(leastDifference) || difference < leastDifference)
                {
                    key = colorKey;
                    leastDifference = difference;
                }
            }

            return this.alertColors[key];
        }
    }
}
