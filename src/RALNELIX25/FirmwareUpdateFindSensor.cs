using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Serial;
using Serial.Devices;

using WelvoZa.Logging;

using System.Net.NetworkInformation;
using static Serial.Devices.DeviceBase;
using Ralnelix.Settings;
using WelvoZa;

namespace Ralnelix.RALNELIX25
{
    /*
     * FirmwareUpdateFindSensor --
     * --------------------------
     * This class provides a background search-task through a
     * single functional loop that reschedules itself each
     * time it exits.
     */

    /// <summary>
    /// Wizard-page for detecting connected sensors.
    /// </summary>
    /// <Remarks>
    /// The ScanPortsAsync() and ScanSensorAsync() methods facilitate the automatic discovery of sensors, so
    /// that the firmware of a found sensor can be updated.
    /// </Remarks>

    public partial class FirmwareUpdateFindSensor : Main25
    {
        // Cancellation handling
        CancellationTokenSource srcCancelIo = null;

        // Backing field for the user-selected device
        Sensor selectedDevice;

        public bool ConfigureDisplayExpressAlso;

        public bool ConfigureGatewayAlso;

        public bool LogDataOnly;

        public int SensorsConfigured;

        // Context of the UI thread
        SynchronizationContext uiCtx;

        #region Sensor Scanning properties
        // Ports that have been seen before
        List<SerialPort> knownPorts = new List<SerialPort>();

        // Sensors that have been seen before
        List<Sensor> knownSensors = new List<Sensor>();

        // Images for the selected th iimage box based on the port search status
        readonly Image imagePortSearchingConnected = Ralnelix.Properties.Resources.ImgCfgCable;
        readonly Image imagePortSearchingDisconnected = Ralnelix.Properties.Resources.ImgCfgCableUnplugged;
        readonly Image imageDeviceConnected = Branding.ImgOqsx2;
        readonly Image imageDeviceDisconnected = Branding.ImgOqsx2Unplugged;

        // Background-Tasks
        List<Task> pendingIo = new List<Task>();

        // Loop configuration
        const int LoopDelayMs = 200;

        // Search start time, used to time out after 25 seconds;
        DateTime TimeSearchStarted { get; set; }

        #endregion

        #region Sensor Scanning events

        /// <summary>
        /// A single port has been found.
        /// </summary>
        /// <remarks>
        /// EventArgs is the open <see cref="SerialPort"/>.
        /// </remarks>
        private event EventHandler<SerialPort> PortFound;

        /// <summary>
        /// A single port has been found that is no longer available for use.
        /// </summary>
        /// <remarks>
        /// EventArgs is the locked <see cref="SerialPort"/>.
        /// </remarks>
        private event EventHandler<SerialPort> PortLost;

        /// <summary>
        /// Port scan has completed.
        /// </summary>
        private event EventHandler PortScanComplete;

        /// <summary>
        /// Sensor scan has completed.
        /// </summary>
        /// <remarks>
        /// EventArgs is the busy <see cref="SerialPort"/> the found <see cref="Sensor"/> was on
        /// before polling.
        /// </remarks>
        private event EventHandler<SerialPort> SensorScanComplete;

        /// <summary>
        /// A new sensor has been discovered.
        /// </summary>
        /// <remarks>
        /// EventArgs is the discovered <see cref="Sensor"/>.
        /// </remarks>
        private event EventHandler<Sensor> SensorFound;

        /// <summary>
        /// A discovered <see cref="Sensor"/> has been lost.
        /// </summary>
        /// <remarks>
        /// EventArgs is the lost <see cref="Sensor"/>.
        /// </remarks>
        private event EventHandler<Sensor> SensorLost;

        #endregion

        #region DeviceLoad Events

        /// <summary>
        /// Device data should be loaded from a user selected <see cref="Sensor"/>.
        /// </summary>
        private event EventHandler DeviceLoad;

        /// <summary>
        /// Device data load has failed.
        /// </summary>
        /// <remarks>
        /// EventArgs is teh <see cref="Exception"/> that was raised.
        /// </remarks>
        private event EventHandler<Exception> DeviceLoadError;

        /// <summary>
        /// Device data load has completed.
        /// </summary>
        private event EventHandler DeviceLoadSuccess;

        #endregion

        // Public hook for user-selected device
        [DefaultValue(null)]
        public Sensor SelectedDevice
        {
            get
            {
                return selectedDevice;
            }

            set
            {
                selectedDevice = value;
            }
        }

        public int SensorsToConfigure = 1;

        public List<string> SensorsConfiguredAlready { get; set; } = new List<string>();
        #region Constructor
        public FirmwareUpdateFindSensor()
        {
            InitializeComponent();
            // Starts the clock for the 25 s no-sensor warning handled in notFoundTimer_Tick.
            TimeSearchStarted = DateTime.Now;
            notFoundTimer.Start();

            // The constructor runs on the UI thread, so Current here is the WinForms context that
            // PostInvoke later posts to.
            if (null == uiCtx)
            {
                uiCtx = SynchronizationContext.Current;
            }
            Shown += OnShown_ScanForPorts;
            PortFound += OnPortFound_UpdateList;
            PortFound += OnPortFound_UpdateUi;
            PortFound += OnPortFound_ScanForSensor;
            PortScanComplete += OnPortScanComplete_ScanForPorts;
            SensorScanComplete += OnSensorScanComplete_ScanForSensor;
            SensorFound += OnSensorFound_UpdateList;
            SensorFound += OnSensorFound_UpdateUi;
            SensorLost += OnSensorLost_UpdateList;
            SensorLost += OnSensorLost_UpdateUi;
            DeviceLoad += OnDeviceLoad_LoadDevice;
            DeviceLoad += OnDeviceLoad_UpdateUi;
            FormClosing += OnClosing_CancelAndDispose;
        }
        #endregion

        #region Port/Sensor Scan Methods
        private async void OnShown_ScanForPorts(object sender, EventArgs e)
        {
            // Create a new cancellation token source
            srcCancelIo = new CancellationTokenSource();

            // This is the seed of the "eternal" search loop
            await ScanPortsAsync().ConfigureAwait(false);
        }

        private async Task ScanPortsAsync()
        {
            // Use the IO Task queue so that updates occur in a safe manner
            await RunIoAsync(async () =>
            {
                // The whole pass sits in this try, so any error is only logged. PortScanComplete
                // is still raised afterwards, which keeps the port loop alive.
                try
                {
                    // Yield execution back to the caller
                    await Task.Delay(LoopDelayMs).ConfigureAwait(false);

                    // Query the system for serial-ports, filtered if user specified
                    string[] portsAvailable = App.GlobalSettings.AllowThirdPartyPorts ? SerialPort.GetPortNames() : Serial.Common.GetPorts().ToArray();

                    // Evaluate each detected port-path for access
                    foreach (var portName in portsAvailable)
                    {
                        SerialPort port;
                        try
                        {
                            // On Windows a serial port can be open only once. A port that this
                            // page already holds, or another program holds, fails to open and is
                            // skipped. This keeps PortFound from firing again for a port already
                            // being polled. Each port is opened at 9600 baud.
                            port = new SerialPort(portName, 9600);
                            port.Open();
                        }
                        catch
                        {
                            continue;
                        }

                        // OK we have a "port" now it is up to the sensors.
                        PortFound?.Invoke(this, port);
                    }
                }
                catch (Exception e)
                {
                    // Log the error
                    ErrorLog.LogError("Port Scan error", e);
                }

                // Schedule ourselves to search again
                PortScanComplete?.Invoke(this, EventArgs.Empty);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds a synchronous work queue for any handler that performs IO so that these gets
        /// treated as background tasks and don't overlap search/init UI-callbacks.
        /// </summary>
        /// <returns>Task</returns>

        private async Task RunIoAsync(Func<Task> runMe)
        {
            Task pendingTask;

            // The task is started and registered under one lock, so CancelIoAndWaitAsync can never
            // see an empty pendingIo while work has begun but is not yet listed. The start of
            // runMe up to its first await also runs inside this lock.
            lock (pendingIo) { pendingTask = runMe(); pendingIo.Add(pendingTask); }

            try
            {
                // The finally below removes the task even when it faults or is cancelled, so the
                // wait loop in CancelIoAndWaitAsync can still finish.
                await pendingTask.ConfigureAwait(false);
            }

            finally { lock (pendingIo) pendingIo.Remove(pendingTask); }
        }

        /// <summary>
        /// Keeps track of the <see cref="SerialPort"/> objects discovered
        /// by ScanPortsAsync() to prevent multiple events from getting raised
        /// for the same port.
        /// </summary>
        private void OnPortFound_UpdateList(object sender, SerialPort port)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                // Re-runs this handler on the UI thread, because it sets a label's Visible
                // property.
                PostInvoke(new Action<object, SerialPort>(OnPortFound_UpdateList),sender, port);
                return;
            }

            // A pass still running when the page closed posts its ports after the closing
            // handler has disposed the list, so such a port is let go here.
            if (srcCancelIo.IsCancellationRequested)
            {
                port.Dispose();
                return;
            }
            lblComportDetected.Visible = true;

            // Keep track of the port for subsequent updates
            lock (knownPorts) knownPorts.Add(port);
        }

        private void OnPortFound_UpdateUi(object sender, SerialPort port)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, SerialPort>(OnPortFound_UpdateUi), sender, port );
                return;
            }
        }

        private async void OnPortFound_ScanForSensor(object sender, SerialPort port)
        {
            // srcCancelIo is created in OnShown_ScanForPorts, and this check relies on that having
            // run first.
            if (srcCancelIo.IsCancellationRequested) return;
            await ScanSensorAsync(port).ConfigureAwait(false);
        }

        protected void PostInvoke(Delegate func,params object [] args)
        {
            // Post queues the call and returns at once, so a marshalled handler runs later on the
            // UI thread. The object[] is unpacked back into the delegate's parameters.
            uiCtx.Post((innerArgs) => { func.DynamicInvoke(innerArgs as Object[]); }, args);
        }

        private async Task ScanSensorAsync(SerialPort port)
        {
            // Track whether or not this sensor is known by comparing its port
            // against all known ports. This avoids an unnecessary raise of the
            // SensorFound event handler.
            Sensor knownSensor = null;
            lock (knownSensors)
            {
                foreach (var sensor in knownSensors)
                {
                    // This is a reference comparison. A sensor counts as known only if it was
                    // built on this same SerialPort instance.
                    if (port == sensor.Port)
                    {
                        knownSensor = sensor;
                        break;
                    }
                }
            }
            bool isKnown = (null != knownSensor);
            try
            {
                // Create a new instance of sensor if not already known
                var sensor = isKnown ? knownSensor : new Sensor(port);
                await RunIoAsync(async () =>
                {
                    // Cancelling srcCancelIo ends this with OperationCanceledException. The catch
                    // below then returns without raising SensorScanComplete, and the polling loop
                    // for this port stops.
                    await sensor.InitializeAsync(srcCancelIo.Token).ConfigureAwait(false);
                }).ConfigureAwait(false);
                // SensorFound is raised only the first time a sensor answers on a port. Later
                // successful polls just reschedule the loop.
                if (!isKnown) SensorFound?.Invoke(this, sensor);
            }
            catch (OperationCanceledException) { return; }
            catch (Exception e)
            {
                if (e is TimeoutException)
                    Console.Error.WriteLine("sensor.InitializeAsync() timed out");
                else
                    Console.Error.WriteLine("sensor.InitializeAsync() failed with: {0}", e.Message);

                // A sensor that was found before but now fails to initialise is reported lost. If
                // its port is still open, the port is polled again. If the port has closed,
                // PortLost is raised and polling of that port ends.
                if (isKnown) SensorLost?.Invoke(this, knownSensor);
                if (!port.IsOpen)
                {
                    PortLost?.Invoke(this, port);
                    return;
                }
            }
            SensorScanComplete?.Invoke(this, port);
        }

        private async void OnPortScanComplete_ScanForPorts(object sender, EventArgs e)
        {
            if (srcCancelIo.IsCancellationRequested) return;
            await ScanPortsAsync().ConfigureAwait(false);
        }

        private async void OnSensorScanComplete_ScanForSensor(object sender, SerialPort port)
        {
            if (srcCancelIo.IsCancellationRequested) return;
            await ScanSensorAsync(port).ConfigureAwait(false);
        }

        private void OnSensorFound_UpdateList(object sender, Sensor sensor)
        {
            lock (knownSensors) knownSensors.Add(sensor);
        }

        private void OnSensorFound_UpdateUi(object sender, Sensor sensor)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Sensor>(OnSensorFound_UpdateUi), sender, sensor);
                return;
            }
            // Only these exact TDVersion strings are accepted unless downgrade is set. Any other
            // version shows the not-supported message and a Restart button, and returns before
            // SelectedDevice is set.
            if (sensor.TDVersion != "4.050" && sensor.TDVersion != "4.051" && sensor.TDVersion != "4.052" 
              && sensor.TDVersion != "4.060" && sensor.TDVersion != "4.061" && sensor.TDVersion != "4.062" && !downgrade)
            {
                lblInstruction1.Text = "Sensor Firmware Version Not Supported.";
                lblInstruction1.Visible = true;
                btnRestart.Visible = true;
                btnNext.Visible = false;
                lblComportDetected.Visible = false;
                pnlSensorInfo.Visible = false;
                pnlNoSensorFound.Visible = false;
                pctLoadingIcon.Visible = false;
                return;
            }
            // The serial number is compared as its string form. When it matches, only a message is
            // shown: SelectedDevice stays unchanged and the not-found timer keeps running.
            if (SensorsConfiguredAlready.Where(x => x == sensor.SerialNumber.Actual.ToString()).Any())
            {
                // The sensor number shown is 1-based. For example, SensorsConfigured = 2 asks for
                // sensor 3.
                MessageBox.Show("A sensor with this serial number has already been configured. Please disconnect it and connect sensor " + (SensorsConfigured + 1).ToString());
                return;
            }
           
            GenerateDeviceKey(sensor);
            pctLoadingIcon.Visible = false;
            this.SelectedDevice = sensor;
            lblFirmwareVersion.Text = "Firmware Version: " + sensor.TDVersion.ToString();
            lblSerialNumber.Text = "Serial Number: " + sensor.SerialNumber.Actual.ToString();
            txtSerialNumber.Text = sensor.SerialNumber.Actual.ToString();
            pnlSensorInfo.Visible = true;
            pnlSensorInfo.Enabled = true;
            btnNext.Visible = true;
            btnNext.Enabled = true;
            lblInstruction1.Visible = false;
            lblComportDetected.Visible = false;
            // Sets the same green as in the designer, in case the colour was changed before.
            lblSensorFound.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            pnlNoSensorFound.Visible = false;
            // This runs on the UI thread (because of the marshal above), so stopping the WinForms
            // timer here is allowed.
            notFoundTimer.Stop();
        }

        /// <summary>
        /// Combines several values of a sensor into a single key.
        /// </summary>
        protected string GenerateDeviceKey(Sensor sensor)
        {
            // Throws for a null sensor before any member is read.
            if (object.Equals(sensor, null)) throw new ArgumentNullException("sensor");
            // Example: serial 42 on COM3 gives "0000042 v<version> @COM3". The "0000000" format
            // pads to at least seven digits and does not cut longer serials.
            return String.Format(
                "{0:0000000} v{1} @{2}",
                sensor.SerialNumber.Actual,
                sensor.FwVersion.Actual.ToString(2),
                sensor.Port.PortName);
        }

        private void OnSensorLost_UpdateList(object sender, Sensor sensor)
        {
            lock (knownSensors) knownSensors.Remove(sensor);
        }

        private void OnSensorLost_UpdateUi(object sender, Sensor sensor)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Sensor>(OnSensorLost_UpdateUi), sender, sensor);
                return;
            }
        }

        private async void OnDeviceLoad_LoadDevice(object sender, EventArgs e)
        {
            // Stops all scanning and waits for the queued IO to drain before the device is read.
            // This keeps the read from overlapping a sensor poll on the same port.
            await CancelIoAndWaitAsync().ConfigureAwait(false);

            await LoadDeviceAsync(SelectedDevice).ConfigureAwait(false);
        }

        private async Task<bool> LoadDeviceAsync(Sensor activeDev)
        {
            if (null == activeDev) throw new ArgumentNullException("activeDev");

            // Create a new IProgress<double> impl. to report progress
            var progress = new Progress<double>();
            // The handler is detached only after a successful read. On cancel or error it stays
            // attached to this Progress instance.
            progress.ProgressChanged += OnDeviceLoad_ReportProgress;

            try
            {
                await RunIoAsync(async () =>
                {
                    await activeDev.ReadAsync(srcCancelIo.Token, progress).ConfigureAwait(false);
                }).ConfigureAwait(false);
            }
            catch (OperationCanceledException) { return false; }
            catch (Exception e)
            {
                // Cancellation returns false quietly, while any other failure is passed to
                // DeviceLoadError.
                DeviceLoadError?.Invoke(this, e);
                return false;
            }

            // Done
            progress.ProgressChanged -= OnDeviceLoad_ReportProgress;
            DeviceLoadSuccess?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void OnDeviceLoad_UpdateUi(object sender, EventArgs e)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(OnDeviceLoad_UpdateUi), sender, e);
                return;
            }
        }

        private void OnDeviceLoad_ReportProgress(object sender, double progress)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, double>(OnDeviceLoad_ReportProgress), sender, progress);
                return;
            }
        }

        /// <summary>
        /// Blocks the UI thread until IO drains. CancelIoAndWaitAsync resumes with
        /// ConfigureAwait(false), so it does not need the UI thread to finish. The locks are then
        /// taken knownPorts first, then knownSensors, and only ports still open are disposed.
        /// </summary>
        private void OnClosing_CancelAndDispose(object sender, EventArgs e)
        {
            // Clean up any IO Tasks before destroying the form
            CancelIoAndWaitAsync(false).Wait();

            // Iterate over each known port
            lock (knownPorts)
            {
                // Clear all tracked sensors first
                lock (knownSensors) knownSensors.Clear();

                // Clean up open ports
                foreach (var p in knownPorts)
                    if (p.IsOpen)
                        p.Dispose();

                // Clear the newly closed ports
                knownPorts.Clear();
            }
        }

        private async Task CancelIoAndWaitAsync(bool renewCancelToken = true)
        {
            // Cancel IO operations first
            srcCancelIo.Cancel();

            // Wait until pending IO Tasks have completed
            bool shouldWait = false;

            // Polls every LoopDelayMs (200 ms) and always waits at least once, even when nothing
            // is pending. Each scan handler checks the already-cancelled source before
            // rescheduling, so the self-rescheduling loops stop feeding new tasks into pendingIo.
            do
            {
                // Check to see if there are any blocking IO Tasks
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);
                lock (pendingIo) shouldWait = (pendingIo.Count > 0);
            }
            while (shouldWait);

            // Regnerate the cancellation token source?
            if (renewCancelToken)
            {
                // A new source lets later scans and the device load run after the cancel. Closing
                // passes false, so the cancelled source stays in place and no loop restarts.
                srcCancelIo = new CancellationTokenSource();
            }
        }
        #endregion

        #region Event Handlers
        private void btnNext_Click(object sender, EventArgs e)
        {
            var curSensor = SelectedDevice;
            if (curSensor != null)
            {
                // Marshal to the parent control's thread if necessary
                if (InvokeRequired)
                {
                    PostInvoke(new Action<object, EventArgs>(btnNext_Click), sender, e);
                    return;
                }
                // Go to Firmware Update
                if (curSensor != null)
                {
                    // The serial typed in the NumericUpDown is passed on, converted from decimal
                    // to Int64. Its designer maximum is 100000000.
                    var next = new FirmwareUpdateForm(curSensor, downgrade, Convert.ToInt64(txtSerialNumber.Value))
                    { ShowPageCounter25 = false };
                    RequestPageChange(next);
                }
                else
                {
                    MessageBox.Show("Sensor not found.");
                }
            }
        }

        private async void btnBack_Click(object sender, EventArgs e)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(btnBack_Click), sender, e);
                return;
            }

            // Navigate to the previous menu
            var prev = new Home25();

            // Scanning is cancelled and drained before the page change, so no background loop
            // keeps polling ports after this page is replaced.
            await CancelIoAndWaitAsync().ConfigureAwait(false);
            RequestPageChange(prev);
        }
        
        private void FirmwareUpdateFindSensor_Load(object sender, EventArgs e)
        {
            // Branded title text
            lblHeader.Text = PageHeaderText;
            // The counter label appears only for multi-sensor runs. It shows e.g. "Sensor 2 of 3"
            // when SensorsConfigured is 1.
            if (SensorsToConfigure > 1)
            {
                lblSensorCounter.Visible = true;
                lblSensorCounter.Text = "Sensor " + (SensorsConfigured + 1).ToString() + " of " + SensorsToConfigure.ToString();
            }
            
        }

        private async void btnHome_Click(object sender, EventArgs e)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                // This posts btnBack_Click rather than itself; both handlers do the same thing.
                PostInvoke(new Action<object, EventArgs>(btnBack_Click), sender, e);
                return;
            }

            // Navigate to the previous menu
            var prev = new Home25();

            await CancelIoAndWaitAsync().ConfigureAwait(false);
            RequestPageChange(prev);
        }
        #endregion

        private void notFoundTimer_Tick(object sender, EventArgs e)
        {
            // Marshal to the parent control's thread if necessary
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(notFoundTimer_Tick), sender, e);
                return;
            }
            //If sensor cannot be found in 25s stop the timer and display message
            if(!pnlSensorInfo.Visible)
            { 
                // This is checked on each 1000 ms tick. TimeSearchStarted is set in the
                // constructor, so the 25 s count starts when the page is built, not when it is
                // shown.
                if (TimeSearchStarted < DateTime.Now.AddSeconds(-25))
                {
                    pnlNoSensorFound.Visible = true;
                    notFoundTimer.Stop();
                }
            }
            else
            {
                // Once the sensor panel is visible the warning is no longer needed, and the timer
                // stops for good.
                notFoundTimer.Stop();
            }
        }

        bool downgrade = false;

        private void FirmwareUpdateFindSensor_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown while the page is made visible, before the main window adds it, so
            // the title is set from the message loop, once the page has its parent.
            PostInvoke(new Action(() => this.Parent.Text = "BelriMex - Firmware Update Version"));
        }

        private void GoBackToStart()
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action(GoBackToStart));
                return;
            }

            // Restart builds a fresh page with empty port and sensor lists and a new 25 s timer,
            // instead of resetting this one.
            var prev = new FirmwareUpdateFindSensor() { ShowPageCounter25 = false };
            RequestPageChange(prev);
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            GoBackToStart();
        }
    }
}
