using Ralnelix.Properties;
using Serial;
using Serial.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelvoZa.Logging;

namespace Ralnelix.RALNELIX25
{
    public class FindSensor25 : Main25
    {
        public bool ConfigureDisplayExpressAlso = false;
        public bool ConfigureGatewayAlso = false;
        public bool LogDataOnly = false;
        public int SensorsConfigured = 0;

        /// <summary>
        /// Source for IO async cancellation.
        /// </summary>
        private CancellationTokenSource srcCancelIo;

        /// <summary>
        /// Selected device.
        /// </summary>
        private Sensor selectedDevice;

        /// <summary>
        /// Time in milliseconds between retrial attempts.
        /// </summary>
        private const int LoopDelayMs = 200;

        /// <summary>
        /// The sensors to configure
        /// </summary>
        public int SensorsToConfigure = 1;

        /// <summary>
        /// A list of sensors that have been configured in this launch
        /// </summary>
        public List<string> SensorsConfiguredAlready { get; set; } = new List<string>();

        /// <summary>
        /// Event subscription synchronization context to ensure event handler activation in main UI thread.
        /// </summary>
        private SynchronizationContext uiCtx;

        /// <summary>
        /// Detected serial ports.
        /// </summary>
        private List<SerialPort> knownPorts = new List<SerialPort>();

        /// <summary>
        /// Detected sensor ports.
        /// </summary>
        private List<Sensor> knownSensors = new List<Sensor>();

        /// <summary>
        /// List of pending IO tasks.
        /// </summary>
        private List<Task> pendingIo = new List<Task>();

        /// <summary>
        /// Image when searching for serial ports connected.
        /// </summary>
        private readonly Image imagePortSearchingConnected = Resources.ImgCfgCable;

        /// <summary>
        /// Image when searching for serial ports disconnected.
        /// </summary>
        private readonly Image imagePortSearchingDisconnected = Resources.ImgCfgCableUnplugged;

        /// <summary>
        /// Image when device connected.
        /// </summary>
        private readonly Image imageDeviceConnected = Branding.ImgOqsx2;

        /// <summary>
        /// Image when device disconnected.
        /// </summary>
        private readonly Image imageDeviceDisconnected = Branding.ImgOqsx2Unplugged;

        #region Properties

        /// <summary>
        /// When the sensor search was started.
        /// </summary>
        private DateTime TimeSearchStarted { get; set; }

        #endregion Properties

        /// <summary>
        /// Gets or sets the serial number of the device.
        /// </summary>
        /// <value>The serial number of the device.</value>
        [DefaultValue(null)]
        public Sensor SelectedDevice
        {
            get => selectedDevice;
            set
            {
                selectedDevice = value;

            }
        }

        #region Methods

        public FindSensor25()
        {
            InitializeComponent();
            TimeSearchStarted = DateTime.Now;
            notFoundTimer.Start();
            // grab our synchronization object
            if (uiCtx == null)
                uiCtx = SynchronizationContext.Current;

            // controller initialization
            this.Shown += this.OnShown_ScanForPorts;
            this.PortFound += this.OnPortFound_UpdateList;
            this.PortFound += this.OnPortFound_UpdateUi;
            this.PortFound += this.OnPortFound_ScanForSensor;
            this.PortScanComplete += this.OnPortScanComplete_ScanForPorts;
            this.SensorScanComplete += this.OnSensorScanComplete_ScanForSensor;
            this.SensorFound += this.OnSensorFound_UpdateList;
            this.SensorFound += this.OnSensorFound_UpdateUi;
            this.SensorLost += this.OnSensorLost_UpdateList;
            this.SensorLost += this.OnSensorLost_UpdateUi;
            this.DeviceLoad += this.OnDeviceLoad_LoadDevice;
            this.DeviceLoad += this.OnDeviceLoad_UpdateUi;
            this.FormClosing += this.OnClosing_CancelAndDispose;
        }

        /// <summary>
        /// Called after the form and controls have been loaded and displayed.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event arguments.</param>
        private async void OnShown_ScanForPorts(object sender, EventArgs e)
        {
            // Initialize cancellation
            this.srcCancelIo = new CancellationTokenSource();

            // The scan loop starts only once the form is shown, because the cancellation source it
            // checks is created on the line above.
            await this.ScanPortsAsync().ConfigureAwait(false);
        }

        #region IO Task Management

        /// <summary>
        /// Runs process to enumerate serial port connections.
        /// </summary>
        /// <returns>Runs process to enumerate serial port connections.</returns>
        private async Task ScanPortsAsync()
        {
            // Launch port IO task
            await this.RunIoAsync(async () =>
            {
                // Any failure during a pass is logged and still falls through to PortScanComplete,
                // so one bad pass does not stop the loop.
                try
                {
                    // Wait briefly
                    await Task.Delay(LoopDelayMs).ConfigureAwait(false);


                    // Get all available serial port connections
                    var portNames = App.GlobalSettings.AllowThirdPartyPorts ?
                    SerialPort.GetPortNames().ToArray() : Serial.Common.GetPorts().ToArray();

                    // Iterate all ports
                    foreach (var portName in portNames)
                    {
                        SerialPort port;

                        // Access port
                        try
                        {
                            // Ports are opened at 9600 baud. A port that cannot be opened, for
                            // example one already in use, is skipped for this pass and tried again
                            // on the next one.
                            port = new SerialPort(portName, 9600);         // Try to init the port
                            port.Open();
                        }
                        catch
                        {
                            // Inaccessible at this time
                            continue;
                        }

                        // Notify port has been detected
                        this.PortFound?.Invoke(this, port);
                    }
                }
                catch (Exception error)
                {
                    ErrorLog.LogError("Port Scan error", error);
                }

                // Notify port scan has completed
                PortScanComplete?.Invoke(this, EventArgs.Empty);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs a task added to the running IO task list.
        /// </summary>
        /// <param name="runMe">Task to run.</param>
        /// <returns>Task to run.</returns>
        private async Task RunIoAsync(Func<Task> runMe)
        {
            // Make a thread safe reference to the running task list
            var pendingIo = this.pendingIo;
            // The delegate is invoked while the lock is held. Its synchronous part therefore runs
            // before the task is added to the list, and the task is always added before the
            // removal in the finally block can run.
            Task task;
            try
            {
                // Lock the task list
                Monitor.Enter(pendingIo);

                // Run the Task
                task = runMe.Invoke();

                // Add the task to the task list
                this.pendingIo.Add(task);
            }
            finally
            {
                // Unlock the task list
                Monitor.Exit(pendingIo);
            }

            // The task is removed even if it faults or is cancelled. Otherwise the exception would
            // still pass to the caller, but the count would never reach zero and
            // CancelIoAndWaitAsync would loop forever.
            try
            {
                // After the task completes
                await task.ConfigureAwait(false);
            }
            finally
            {
                // Make a thread safe reference to the pending IO list
                var tasks = this.pendingIo;
                try
                {
                    // Lock the task list
                    Monitor.Enter(tasks);

                    // Remove the task from the task list
                    this.pendingIo.Remove(task);
                }
                finally
                {
                    // Unlock the task list
                    Monitor.Exit(tasks);
                }
            }
        }

        #endregion

        /// <summary>
        /// Called when a serial port is detected.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="port">Serial port detected.</param>
        private void OnPortFound_UpdateList(object sender, SerialPort port)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, SerialPort>(this.OnPortFound_UpdateList), sender, port);

                // Done for now
                return;
            }

            // A pass still running when the page closed posts its ports after the closing
            // handler has disposed the list, so such a port is let go here.
            if (this.srcCancelIo.IsCancellationRequested)
            {
                port.Dispose();
                return;
            }

            // Lock access to the list so it isn't changed while we iterate
            lblComportDetected.Visible = true;
            // Ports are added once they are found and are never removed here. The closing handler
            // disposes all of them except the one Next hands on.
            lock (this.knownPorts)
            {
                // Add port to list of known ports
                this.knownPorts.Add(port);
            }
        }
        /// <summary>
        /// Called when a serial port is detected.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="port">Serial port detected.</param>
        private void OnPortFound_UpdateUi(object sender, SerialPort port)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, SerialPort>(this.OnPortFound_UpdateUi), sender, port);

                // Done for now
                return;
            }




        }

        /// <summary>
        /// Called when a port has been found.
        /// Checks for a sensor on the detected port.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="port">Serial port detected.</param>
        private async void OnPortFound_ScanForSensor(object sender, SerialPort port)
        {
            // A null check is not needed here, because PortFound is raised only from the scan
            // started in OnShown, after the source exists.
            if (this.srcCancelIo.IsCancellationRequested)
                // Early termination
                return;

            // Scan for sensors on the detected port
            await this.ScanSensorAsync(port).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts the event to be invoked from the main UI.
        /// </summary>
        /// <param name="func">Function to run on the main UI context.</param>
        /// <param name="args">Arguments to pass to the function.</param>
        protected void PostInvoke(Delegate func, params object[] args)
        {
            // Post queues the call and returns at once. The handler that posted it has already
            // returned before the UI work runs, and a later handler can run before it.
            this.uiCtx.Post(innerArgs => func.DynamicInvoke(innerArgs as object[]), args);
        }

        /// <summary>
        /// Checks for a device on the specified serial port.
        /// </summary>
        /// <param name="port">Serial port to check for device.</param>
        /// <returns>Task with checks for a device on the specified serial port..</returns>
        private async Task ScanSensorAsync(SerialPort port)
        {
            // Track device here
            Sensor sensor = null;

            lock (this.knownSensors)
            {
                // Check for known sensor
                foreach (var currSensor in this.knownSensors)
                {
                    // A sensor is matched to a port by Equals on the SerialPort object. A port
                    // that is reopened as a new object is treated as a new sensor.
                    if (Equals(currSensor.Port, port))
                    {
                        // This sensor is already known
                        sensor = currSensor;
                        break;
                    }
                }
            }

            // Was a device matching this port found?
            var isKnown = !Object.Equals(sensor, null);

            // SensorFound is raised only the first time a port initializes. Later passes on the
            // same port just confirm it is still there.
            try
            {
                // Need a new device object?
                if (!isKnown)
                    // Create sensor object for this port
                    sensor = new Sensor(port);

                // Launch IO task
                await this.RunIoAsync(async () =>
                {
                    // Initialize the sensor
                    await sensor.InitializeAsync(this.srcCancelIo.Token).ConfigureAwait(false);
                }).ConfigureAwait(false);

                // Was this sensor known before?
                if (!isKnown)
                    // Notify UI of sensor
                    this.SensorFound?.Invoke(this, sensor);
            }
            // Cancelled IO
            catch (OperationCanceledException)
            {
                // Early termination
                return;
            }
            // Any number of issues could obstruct data retrieval from a sensor
            catch (Exception error)
            {
                // Timeout is a relatively typical error
                if (error is TimeoutException)
                    Console.Error.WriteLine("sensor.InitializeAsync() timed out");

                // But this is almost always a serious error
                else
                    Console.Error.WriteLine("sensor.InitializeAsync() failed with: {0}", error.Message);

                // Sensor was already known?
                if (isKnown)
                    this.SensorLost?.Invoke(this, sensor);

                // Port closed?
                if (!port.IsOpen)
                {
                    // Notify port was lost
                    this.PortLost?.Invoke(this, port);
                    // A closed port ends this port's loop without SensorScanComplete. It is picked
                    // up again only if a later port scan reopens it.
                    return;
                }
            }

            // Notify sensor scan has completed
            this.SensorScanComplete?.Invoke(this, port);
        }

        /// <summary>
        /// Called after port scan has been completed.
        /// Scan for ports again.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event arguments.</param>
        private async void OnPortScanComplete_ScanForPorts(object sender, EventArgs e)
        {
            // Once cancellation is requested, the next completed pass does not start another, and
            // the port loop ends.
            if (this.srcCancelIo.IsCancellationRequested)
                // Early termination
                return;

            // Scan for more ports
            await this.ScanPortsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Called after sensor scan has been completed.
        /// Scan for sensor again.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="port">Serial port scanned.</param>
        private async void OnSensorScanComplete_ScanForSensor(object sender, SerialPort port)
        {
            // A cancelled token also stops the per-port sensor loop here, even if the scan itself
            // finished without throwing.
            if (this.srcCancelIo.IsCancellationRequested)
                // Early termination
                return;

            // Scan for more sensors on the port
            await this.ScanSensorAsync(port).ConfigureAwait(false);
        }

        /// <summary>
        /// Called when a sensor is detected.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="sensor">Detected sensor.</param>
        private void OnSensorFound_UpdateList(object sender, Sensor sensor)
        {
            // This handler runs on the IO thread, before the UI update is posted. The sensor is
            // therefore in the list before the next scan of its port checks for it.
            lock (this.knownSensors)
                // Add sensor to list of known sensors
                this.knownSensors.Add(sensor);
        }
        /// <summary>
        /// Called when a sensor is detected.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="sensor">Detected sensor.</param>
        private void OnSensorFound_UpdateUi(object sender, Sensor sensor)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, Sensor>(this.OnSensorFound_UpdateUi), sensor, sensor);

                // Done for now
                return;
            }

            // The serial number is compared as a string against those configured earlier in this
            // launch. When it matches, the search UI stays as it is and the timer keeps running.
            if (SensorsConfiguredAlready.Where(x => x == sensor.SerialNumber.Actual.ToString()).Any())
            {
                MessageBox.Show($"A sensor with this serial number has already been configured. Please disconnect it and connect sensor {SensorsConfigured + 1}");
                return;
            }

            // Generate a key for this device
            GenerateDeviceKey(sensor);

            // Showing the sensor info panel also stops notFoundTimer_Tick from showing the
            // not-found panel, because that check tests pnlSensorInfo.Visible.
            pctLoadingIcon.Visible = false;
            selectedDevice = sensor;
            lblFirmwareVersion.Text = "Firmware Version: " + sensor.FwVersion.Actual.ToString();
            lblSerialNumber.Text = "Serial Number: " + sensor.SerialNumber.Actual.ToString();
            pnlSensorInfo.Visible = true;
            pnlSensorInfo.Enabled = true;
            btnNext.Visible = true;
            btnNext.Enabled = true;
            lblInstruction1.Visible = false;
            lblComportDetected.Visible = false;
            // Same green as the designer default: 0, 192, 0.
            lblSensorFound.ForeColor = Color.FromArgb(0, 192, 0);
            pnlNoSensorFound.Visible = false;
            notFoundTimer.Stop();
        }

        /// <summary>
        /// Generates a unique key for any application device object.
        /// </summary>
        /// <param name="sensor">Sensor object contains key.</param>
        /// <returns>Key for device object.</returns>
        protected string GenerateDeviceKey(Sensor sensor)
        {
            // Check for null
            if (Object.Equals(sensor, null))
                throw new ArgumentNullException("sensor");

            // Generate device key
            return string.Format("{0:0000000} v{1} @{2}",
                sensor.SerialNumber.Actual,
                sensor.FwVersion.Actual.ToString(2),
                sensor.Port.PortName);
        }

        /// <summary>
        /// Called when a sensor is lost.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="sensor">Lost sensor.</param>
        private void OnSensorLost_UpdateList(object sender, Sensor sensor)
        {
            // Removing the lost sensor lets the next successful scan of its port create a new
            // Sensor and raise SensorFound again.
            lock (this.knownSensors)
                // Remove sensor from list of known sensors
                this.knownSensors.Remove(sensor);
        }

        /// <summary>
        /// Called when a sensor is lost.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="sensor">Lost sensor.</param>
        private void OnSensorLost_UpdateUi(object sender, Sensor sensor)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, Sensor>(this.OnSensorLost_UpdateUi), sender, sensor);

                // Done for now
                return;
            }
        }

        /// <summary>
        /// Setup a device to download data and store the data into
        /// the project database.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event arguments.</param>
        private async void OnDeviceLoad_LoadDevice(object sender, EventArgs e)
        {
            // Stop other IO tasks first
            await this.CancelIoAndWaitAsync().ConfigureAwait(false);

            // Load and initialize device
            await this.LoadDeviceAsync(this.SelectedDevice).ConfigureAwait(false);
        }

        /// <summary>
        /// Load full configuration from a device.
        /// </summary>
        /// <param name="activeDev">Device to load configurations from.</param>
        /// <returns>Is load device successful?</returns>
        private async Task<Boolean> LoadDeviceAsync(Sensor activeDev)
        {
            // Check for null
            if (activeDev is null)
                throw new ArgumentNullException("activeDev");

            // Initialize async progress delegate
            var progress = new Progress<double>();
            // The handler is detached only on success. On the error and cancel paths the Progress
            // object keeps its subscriber.
            progress.ProgressChanged += this.OnDeviceLoad_ReportProgress;

            try
            {
                // Read and store full configuration from device
                await this.RunIoAsync(async () =>
                {
                    await activeDev.ReadAsync(this.srcCancelIo.Token, progress).ConfigureAwait(false);
                }).ConfigureAwait(false);
            }
            // Cancelled IO
            catch (OperationCanceledException)
            {
                // Early termination
                return false;
            }
            //unexpected issue during load operation
            catch (Exception e)
            {
                // On failure, DeviceLoadError is raised and false is returned. DeviceLoadSuccess
                // is raised only when the read completes.
                this.DeviceLoadError?.Invoke(this, e);
                return false;
            }

            // Remove reporter
            progress.ProgressChanged -= this.OnDeviceLoad_ReportProgress;

            // Notify user interface
            this.DeviceLoadSuccess?.Invoke(this, EventArgs.Empty);

            // Done
            return true;
        }

        /// <summary>
        /// Updates user interface as device load operation progresses.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnDeviceLoad_UpdateUi(object sender, EventArgs e)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, EventArgs>(this.OnDeviceLoad_UpdateUi), sender, e);


                // Done for now
                return;
            }
        }

        /// <summary>
        /// Updates user interface as device load operation progresses.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="progress">0.0% to 100.0% progress complete.</param>
        private void OnDeviceLoad_ReportProgress(object sender, double progress)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, double>(this.OnDeviceLoad_ReportProgress), sender, progress);

                // Done for now
                return;
            }
        }

        #region Integration

        #region Close

        /// <summary>
        /// Called when the form is closing.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnClosing_CancelAndDispose(object sender, EventArgs e)
        {
            // Cancel all IO and wait to complete
            this.CancelIoAndWaitAsync(false).Wait();

            // Locks are taken in the order knownPorts, then knownSensors. Any other code that
            // needs both should take them in the same order.
            lock (this.knownPorts)
            {
                lock (this.knownSensors)
                    // Clear all sensors
                    this.knownSensors.Clear();

                // Check all serial ports
                foreach (var port in this.knownPorts)
                    if (port.IsOpen)
                        // Force dispose
                        port.Dispose();

                // Clear all ports
                this.knownPorts.Clear();
            }
        }

        /// <summary>
        /// Cancels any running AsyncIO task and waits for all to complete.
        /// </summary>
        /// <param name="renewCancelToken">True to renew cancel token; otherwise, false.</param>
        /// <returns>Task to wait on any running async IO.</returns>
        private async Task CancelIoAndWaitAsync(Boolean renewCancelToken = true)
        {
            // Cancel io
            this.srcCancelIo.Cancel();

            // Wait for all ports and sensors to close
            var waiting = true;
            // Polls every LoopDelayMs until no tracked IO task remains. Loops that have not yet
            // started a new RunIoAsync stop at their IsCancellationRequested checks.
            do
            {
                // Wait for awhile
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);

                lock (this.pendingIo)
                    // Check for waiting
                    waiting = this.pendingIo.Count > 0;
            }
            while (waiting);

            // Need another cancellation token?
            if (renewCancelToken)
                // Initialize cancellation
                this.srcCancelIo = new CancellationTokenSource();
        }

        #endregion Close

        #endregion Integration

        #endregion Methods

        /// <summary>
        /// Does nothing until a sensor has been shown, because selectedDevice is set only in
        /// OnSensorFound_UpdateUi.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (selectedDevice != null)
            {
                // The next page goes on with the sensor's port, so the closing handler must not
                // dispose it (it may run after that page has started using it).
                lock (this.knownPorts)
                    this.knownPorts.Remove(selectedDevice.Port);

                // With LogDataOnly set, the page goes straight to logging. The other flags and the
                // sensor counters are not passed on.
                if (LogDataOnly)
                {
                    Pages.LogSensor sensorConfigPage = new Pages.LogSensor(selectedDevice)
                    {
                        TotalPages = TotalPages25,
                        CurrentPage = CurrentPage25 + 1,
                        ShowPageCounter = true
                    };
                    RequestPageChange(sensorConfigPage);
                }
                else
                {
                    // Without the display or gateway options, the next page is the extra settings
                    // page. SensorsConfiguredAlready is not passed to that page.
                    if (!ConfigureDisplayExpressAlso && !ConfigureGatewayAlso)
                    {
                        Sense1ConfigAdditionalSettings sensorConfigPage = new Sense1ConfigAdditionalSettings(selectedDevice)
                        {
                            TotalPages25 = TotalPages25,
                            CurrentPage25 = CurrentPage25 + 1,
                            PageHeaderText = PageHeaderText,
                            ShowPageCounter = false,
                            ShowPageCounter25 = true,
                            ConfigureDisplayExpressAlso = ConfigureDisplayExpressAlso,
                            ConfigureGatewayAlso = ConfigureGatewayAlso,
                            SensorsToConfigure = SensorsToConfigure,
                            SensorsConfigured = SensorsConfigured
                        };
                        RequestPageChange(sensorConfigPage);
                    }

                    else
                    {
                        // When both flags are set, the second assignment wins and the target
                        // becomes Sense1DisplayExpress.
                        if (ConfigureGatewayAlso)
                        {
                            selectedDevice.SerialType.Target = Sensor.ESerialType.Sense1Gateway;
                        }
                        if (ConfigureDisplayExpressAlso)
                        {
                            selectedDevice.SerialType.Target = Sensor.ESerialType.Sense1DisplayExpress;
                        }
                        // Both the gateway and the display paths set the RS485 target to 19k2
                        // before oil selection.
                        selectedDevice.BaudRateRs485.Target = Sensor.EBaudRateRs485.Baud19k2;
                        OilSelectorForm25 sensorConfigPage = new OilSelectorForm25(selectedDevice)
                        {
                            TotalPages25 = TotalPages25,
                            CurrentPage25 = CurrentPage25 + 1,
                            PageHeaderText = PageHeaderText,
                            ShowPageCounter = false,
                            ShowPageCounter25 = true,
                            ConfigureDisplayExpressAlso = ConfigureDisplayExpressAlso,
                            ConfigureGatewayAlso = ConfigureGatewayAlso,
                            SensorsToConfigure = SensorsToConfigure,
                            SensorsConfigured = SensorsConfigured,
                            SensorsConfiguredAlready = SensorsConfiguredAlready
                        };
                        RequestPageChange(sensorConfigPage);
                    }
                }
            }
        }

        /// <summary>
        /// All IO is cancelled, and the wait for it to finish completes, before the page change is
        /// requested.
        /// </summary>
        private async void btnBack_Click(object sender, EventArgs e)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, EventArgs>(this.btnBack_Click), sender, e);


                // Done for now
                return;
            }
            Home25 homePage = new Home25();
            // Cancel all IO and wait to complete
            await this.CancelIoAndWaitAsync().ConfigureAwait(false);
            RequestPageChange(homePage);
        }

        /// <summary>
        /// Shows the counter only for multi-sensor runs. For example, with SensorsConfigured = 1
        /// and SensorsToConfigure = 3, it shows "Sensor 2 of 3".
        /// </summary>
        private void FindSensor25_Load(object sender, EventArgs e)
        {
            lblHeader.Text = PageHeaderText;
            if (SensorsToConfigure > 1)
            {
                lblSensorCounter.Visible = true;
                lblSensorCounter.Text = "Sensor " + (SensorsConfigured + 1) + " of " + SensorsToConfigure;
            }
        }

        /// <summary>
        /// Behaves like the back button: the cross-thread path posts btnBack_Click, and the direct
        /// path does the same steps.
        /// </summary>
        private async void btnHome_Click(object sender, EventArgs e)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, EventArgs>(this.btnBack_Click), sender, e);


                // Done for now
                return;
            }
            Home25 homePage = new Home25();
            // Cancel all IO and wait to complete
            await this.CancelIoAndWaitAsync().ConfigureAwait(false);
            RequestPageChange(homePage);
        }

        /// <summary>
        /// Ticks every 1000 ms. The 25-second limit is measured from construction, not from when
        /// the form is shown.
        /// </summary>
        private void notFoundTimer_Tick(object sender, EventArgs e)
        {
            // Check if UI access required
            if (this.InvokeRequired)
            {
                // Request to be called from UI thread
                this.PostInvoke(new Action<object, EventArgs>(this.notFoundTimer_Tick), sender, e);


                // Done for now
                return;
            }

            if (!pnlSensorInfo.Visible)
            {
                // After more than 25 seconds without a sensor panel, the not-found panel is shown
                // once and the timer stops.
                if (TimeSearchStarted < DateTime.Now.AddSeconds(-25))
                {
                    pnlNoSensorFound.Visible = true;
                    notFoundTimer.Stop();
                }
            }
            else
            {
                notFoundTimer.Stop();
            }
        }

        // Events

        private event EventHandler<SerialPort> PortFound;
        /// <summary>
        /// Raised by ScanSensorAsync when a port is found closed. No handler is attached in the
        /// constructor.
        /// </summary>
        private event EventHandler<SerialPort> PortLost;
        private event EventHandler PortScanComplete;
        /// <summary>
        /// This event carries the scanned port, so its handler can scan that same port again.
        /// </summary>
        private event EventHandler<SerialPort> SensorScanComplete;
        private event EventHandler<Sensor> SensorFound;
        private event EventHandler<Sensor> SensorLost;
        private event EventHandler DeviceLoad;
        private event EventHandler<Exception> DeviceLoadError;
        private event EventHandler DeviceLoadSuccess;

        /// <summary>
        /// Disposes only the designer container. The open serial ports are disposed in the closing
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing&&( this.components != null )) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ralnelix.RALNELIX25.FindSensor25));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnBack = new Ralnelix.RALNELIX25.Button25();
            this.lblInstruction1 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnHome = new Ralnelix.RALNELIX25.Button25();
            this.pnlSensorInfo = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblSensorFound = new System.Windows.Forms.Label();
            this.pctLoadingIcon = new System.Windows.Forms.PictureBox();
            this.lblSensorCounter = new System.Windows.Forms.Label();
            this.pnlNoSensorFound = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.notFoundTimer = new System.Windows.Forms.Timer(this.components);
            this.lblComportDetected = new System.Windows.Forms.Label();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlSensorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).BeginInit();
            this.pnlNoSensorFound.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnHome);
            this.pnlLeft.Controls.Add(this.pictureBox4);
            this.pnlLeft.Controls.Add(this.btnBack);
            this.pnlLeft.Size = new System.Drawing.Size(259, 748);
            this.pnlLeft.Controls.SetChildIndex(this.btnBack, 0);
            this.pnlLeft.Controls.SetChildIndex(this.pictureBox4, 0);
            this.pnlLeft.Controls.SetChildIndex(this.btnHome, 0);
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(259, 748);
            this.pageCounter.Size = new System.Drawing.Size(768, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Ralnelix.Properties.Resources.datalogging;
            this.pictureBox1.Location = new System.Drawing.Point(271, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 85);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.lblHeader.Location = new System.Drawing.Point(349, 36);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(344, 43);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "SENSE1 Configuration";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Gold;
            this.btnNext.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(93, 319);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(299, 47);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Ralnelix.Properties.Resources.settingsicon;
            this.pictureBox3.Location = new System.Drawing.Point(274, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(69, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Back__icon_only_1;
            this.btnBack.LabelText = "Back";
            this.btnBack.Location = new System.Drawing.Point(25, 299);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(184, 52);
            this.btnBack.TabIndex = 5;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblInstruction1
            // 
            this.lblInstruction1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction1.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblInstruction1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblInstruction1.Location = new System.Drawing.Point(321, 91);
            this.lblInstruction1.Name = "lblInstruction1";
            this.lblInstruction1.Size = new System.Drawing.Size(624, 105);
            this.lblInstruction1.TabIndex = 8;
            this.lblInstruction1.Text = "Plug the sensor into your laptop using the Cable J provided";
            this.lblInstruction1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Ralnelix.Properties.Resources.Menu___Device_Configuration_OFF__icon_only_;
            this.pictureBox4.Location = new System.Drawing.Point(35, 157);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            // 
            // btnHome
            // 
            this.btnHome.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Home__icon_only_1;
            this.btnHome.LabelText = "Home";
            this.btnHome.Location = new System.Drawing.Point(25, 241);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(184, 52);
            this.btnHome.TabIndex = 7;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pnlSensorInfo
            // 
            this.pnlSensorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSensorInfo.Controls.Add(this.pictureBox10);
            this.pnlSensorInfo.Controls.Add(this.lblFirmwareVersion);
            this.pnlSensorInfo.Controls.Add(this.lblSerialNumber);
            this.pnlSensorInfo.Controls.Add(this.lblSensorFound);
            this.pnlSensorInfo.Controls.Add(this.btnNext);
            this.pnlSensorInfo.Location = new System.Drawing.Point(384, 310);
            this.pnlSensorInfo.Name = "pnlSensorInfo";
            this.pnlSensorInfo.Size = new System.Drawing.Size(536, 382);
            this.pnlSensorInfo.TabIndex = 15;
            this.pnlSensorInfo.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox10.Image = global::Ralnelix.Properties.Resources.Tick___Green;
            this.pictureBox10.Location = new System.Drawing.Point(220, 91);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(83, 76);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox10.TabIndex = 8;
            this.pictureBox10.TabStop = false;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirmwareVersion.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblFirmwareVersion.Location = new System.Drawing.Point(3, 222);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(530, 52);
            this.lblFirmwareVersion.TabIndex = 7;
            this.lblFirmwareVersion.Text = "Sensor Found";
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblSerialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSerialNumber.Location = new System.Drawing.Point(3, 170);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(530, 52);
            this.lblSerialNumber.TabIndex = 6;
            this.lblSerialNumber.Text = "Sensor Found";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSensorFound
            // 
            this.lblSensorFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensorFound.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.lblSensorFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblSensorFound.Location = new System.Drawing.Point(3, 34);
            this.lblSensorFound.Name = "lblSensorFound";
            this.lblSensorFound.Size = new System.Drawing.Size(530, 38);
            this.lblSensorFound.TabIndex = 5;
            this.lblSensorFound.Text = "Sensor Found";
            this.lblSensorFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctLoadingIcon
            // 
            this.pctLoadingIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctLoadingIcon.Image = global::Ralnelix.Properties.Resources.Config_sensor_animation_v4;
            this.pctLoadingIcon.Location = new System.Drawing.Point(384, 199);
            this.pctLoadingIcon.Name = "pctLoadingIcon";
            this.pctLoadingIcon.Size = new System.Drawing.Size(536, 105);
            this.pctLoadingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLoadingIcon.TabIndex = 26;
            this.pctLoadingIcon.TabStop = false;
            // 
            // lblSensorCounter
            // 
            this.lblSensorCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensorCounter.AutoSize = true;
            this.lblSensorCounter.Location = new System.Drawing.Point(935, 9);
            this.lblSensorCounter.Name = "lblSensorCounter";
            this.lblSensorCounter.Size = new System.Drawing.Size(86, 18);
            this.lblSensorCounter.TabIndex = 27;
            this.lblSensorCounter.Text = "Sensor 1 of 1";
            this.lblSensorCounter.Visible = false;
            // 
            // pnlNoSensorFound
            // 
            this.pnlNoSensorFound.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoSensorFound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pnlNoSensorFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNoSensorFound.Controls.Add(this.label1);
            this.pnlNoSensorFound.Location = new System.Drawing.Point(355, 319);
            this.pnlNoSensorFound.Name = "pnlNoSensorFound";
            this.pnlNoSensorFound.Size = new System.Drawing.Size(590, 177);
            this.pnlNoSensorFound.TabIndex = 28;
            this.pnlNoSensorFound.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Aptos", 20.25F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(547, 155);
            this.label1.TabIndex = 9;
            this.label1.Text = "No sensor has been detected. Please ensure the sensor and cable are connected via USB. If they're both connected, try disconnecting and reconnecting the USB.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // notFoundTimer
            // 
            this.notFoundTimer.Interval = 1000;
            this.notFoundTimer.Tick += new System.EventHandler(this.notFoundTimer_Tick);
            // 
            // lblComportDetected
            // 
            this.lblComportDetected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComportDetected.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComportDetected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblComportDetected.Location = new System.Drawing.Point(583, 280);
            this.lblComportDetected.Name = "lblComportDetected";
            this.lblComportDetected.Size = new System.Drawing.Size(141, 21);
            this.lblComportDetected.TabIndex = 29;
            this.lblComportDetected.Text = "COM port detected";
            this.lblComportDetected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComportDetected.Visible = false;
            // 
            // FindSensor25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.lblComportDetected);
            this.Controls.Add(this.pnlNoSensorFound);
            this.Controls.Add(this.lblSensorCounter);
            this.Controls.Add(this.pctLoadingIcon);
            this.Controls.Add(this.pnlSensorInfo);
            this.Controls.Add(this.lblInstruction1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FindSensor25";
            this.ShowPageCounter = true;
            this.ShowPageCounter25 = true;
            this.Load += new System.EventHandler(this.FindSensor25_Load);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblInstruction1, 0);
            this.Controls.SetChildIndex(this.pnlSensorInfo, 0);
            this.Controls.SetChildIndex(this.pctLoadingIcon, 0);
            this.Controls.SetChildIndex(this.lblSensorCounter, 0);
            this.Controls.SetChildIndex(this.pnlNoSensorFound, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.lblComportDetected, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlSensorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).EndInit();
            this.pnlNoSensorFound.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Button25 btnBack;
        private System.Windows.Forms.Label lblInstruction1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25 btnHome;
        private System.Windows.Forms.Panel pnlSensorInfo;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblSensorFound;
        private System.Windows.Forms.PictureBox pctLoadingIcon;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lblSensorCounter;
        private System.Windows.Forms.Panel pnlNoSensorFound;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer notFoundTimer;
        private System.Windows.Forms.Label lblComportDetected;

    }
}
