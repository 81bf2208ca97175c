/*
 * Searches the computer's serial ports for sensors, shows what it finds and hands a chosen sensor
 * to the next page. The work runs as self-repeating event loops. A port scan tries to open every
 * newly listed port at 9600 baud, raises PortFound for each one, then raises PortScanComplete,
 * which starts the next scan. Each found port starts a probe, and that probe's SensorScanComplete
 * starts the next probe of the same port. knownPorts, knownSensors and pendingIo are shared across
 * threads and each is locked on itself; I/O is tracked in pendingIo and tied to srcCancelIo, so
 * cancel-and-wait halts the loops before a device is read or the page is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralnelix.Properties;
using Serial;
using Serial.Devices;

namespace Ralnelix.Pages
{
    public class FindSensors : Page
    {
        /// <summary>
        /// Used both as the pause before each port scan pass and as the poll interval of
        /// CancelIoAndWaitAsync, so ports are rescanned roughly every 200 ms plus the time a pass
        /// takes.
        /// </summary>
        private const int LoopDelayMs = 200;

        private Sensor selectedDevice;
        /// <summary>
        /// Created in OnShown and replaced after each cancel-and-wait; loop handlers check
        /// IsCancellationRequested on it to decide whether to go on, and I/O calls take its Token
        /// when they start.
        /// </summary>
        private CancellationTokenSource srcCancelIo;
        /// <summary>
        /// Ports this page has opened; the port scan skips their names, and closing the page
        /// disposes the open ones still listed, so removing a port here hands it off.
        /// </summary>
        private List<SerialPort> knownPorts;
        /// <summary>
        /// Sensors that initialized on a known port; list entries are mapped back to these by
        /// serial number.
        /// </summary>
        private List<Sensor> knownSensors;
        /// <summary>
        /// Tasks started through RunIoAsync that have not ended yet; CancelIoAndWaitAsync polls
        /// this until it is empty.
        /// </summary>
        private List<Task> pendingIo;

        private readonly Image imagePortSearchingConnected;
        private readonly Image imagePortSearchingDisconnected;
        private readonly Image imageDeviceConnected;
        private readonly Image imageDeviceDisconnected;
        /// <summary>
        /// Arrow animation frame, kept in 0..3 by the tick handler and reset to 0 while the page is
        /// disabled.
        /// </summary>
        private int indexCurrentImage;
        private readonly Image[] imagesArrows;

        #region Events

        /// <summary>
        /// These private events chain the steps; handlers are wired in the constructor and run in
        /// subscription order, and several are raised from worker threads after
        /// ConfigureAwait(false) awaits.
        /// </summary>
        private event EventHandler<SerialPort> PortFound;
        private event EventHandler<SerialPort> PortLost;
        private event EventHandler PortScanComplete;
        private event EventHandler<SerialPort> SensorScanComplete;
        private event EventHandler<Sensor> SensorFound;
        private event EventHandler<Sensor> SensorLost;
        private event EventHandler DeviceLoad;
        private event EventHandler<Exception> DeviceLoadError;
        private event EventHandler DeviceLoadSuccess;
        public event EventHandler SelectedDeviceChanged;

        #endregion Events

        #region Properties

        [DefaultValue(null)]
        public Sensor SelectedDevice
        {
            get => this.selectedDevice;

            set {
                // The getter is read before the assignment, so this compares old and new values;
                // returning on no change also stops the round trip between this setter and the
                // SelectedIndexChanged handler.
                if (Equals(this.SelectedDevice, (this.selectedDevice = value)))
                    return;

                bool deviceSelected = this.SelectedDevice != null;
                // Next is enabled only while a device is selected.
                this.menuBar.BtnNextEnabled = deviceSelected;

                var index = -1;
                if (deviceSelected) {
                    var key = this.GenerateDeviceKey(this.SelectedDevice);
                    // The list is sorted, so the position is looked up by key; -1 clears the
                    // selection when the key is missing.
                    index = this.listDevices.Items.IndexOf(key);
                }
                this.listDevices.SelectedIndex = index;

                this.SelectedDeviceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private Func<Sensor, Page> PageFactory { get; }

        #endregion Properties

        /// <summary>
        /// Creates the controls before filling their texts, then wires the handlers; nothing scans
        /// until the page is shown.
        /// </summary>
        public FindSensors(Func<Sensor, Page> pageFactory)
        {
            this.knownPorts = new List<SerialPort>();
            this.knownSensors = new List<Sensor>();
            this.pendingIo = new List<Task>();

            this.imagePortSearchingConnected = Resources.ImgCfgCable;
            this.imagePortSearchingDisconnected = Resources.ImgCfgCableUnplugged;
            this.imageDeviceConnected = Branding.ImgOqsx2;
            this.imageDeviceDisconnected = Branding.ImgOqsx2Unplugged;
            this.imagesArrows = new Bitmap[] {
                Branding.Arrow0,
                Branding.Arrow1,
                Branding.Arrow2,
                Branding.Arrow3
            };

            this.PageFactory = pageFactory ?? throw new ArgumentNullException(nameof(pageFactory));

            this.InitializeComponent();
            this.menuBar.Text = String.Format(Resources.StrFmtSelectDevice, Branding.StrOqsxLong);
            this.menuBar.Image = Branding.ImgOqsx2;
            this.lblIntro.Text = Resources.StrSearchingForDevices;
            this.lblSelectDevice.Text = Resources.StrSelectDevice;
            this.lblMachineName.Text = Resources.StrThisComputer;
            this.lblAvailablePorts.Text = Resources.StrAvailablePorts;
            this.lblAvailableDevices.Text = Resources.StrAvailableDevices;
            this.imgDevice.Image = this.imageDeviceDisconnected;
            this.imgArrowPort.Image = this.imagesArrows.First();
            this.imgArrowDevice.Image = this.imagesArrows.First();

            // Scanning starts on Shown, where srcCancelIo is also created.
            this.Shown += this.OnShown_ScanForPorts;

            this.menuBar.HomeClicked += this.OnMenuBarHomeClicked_GoHome;
            this.menuBar.PrevClicked += this.OnMenuBarHomeClicked_GoHome;
            this.menuBar.NextClicked += this.OnMenuBarNextClicked_LoadDevice;

            this.listDevices.SelectedIndexChanged += this.OnListDevicesSelectedIndexChanged_UpdateSelectedDevice;
            this.listDevices.MouseDoubleClick += this.OnListDevicesMouseDoubleClick_LoadDevice;

            this.tmrAnimate.Tick += this.OnTmrAnimateTick_UpdateArrows;

            // UpdateList is subscribed first so the port is in knownPorts before its probe starts
            // and before the next scan pass could pick its name again.
            this.PortFound += this.OnPortFound_UpdateList;
            this.PortFound += this.OnPortFound_UpdateUi;
            this.PortFound += this.OnPortFound_ScanForSensor;

            this.PortLost += this.OnPortLost_UpdateList;
            this.PortLost += this.OnPortLost_UpdateUi;

            // Each finished scan starts the next, so the port scan loops until the token is
            // cancelled.
            this.PortScanComplete += this.OnPortScanComplete_ScanForPorts;

            this.SensorScanComplete += this.OnSensorScanComplete_ScanForSensor;

            // The list is updated before the UI handler, which may select the new entry and needs
            // the sensor already in knownSensors to resolve it.
            this.SensorFound += this.OnSensorFound_UpdateList;
            this.SensorFound += this.OnSensorFound_UpdateUi;

            this.SensorLost += this.OnSensorLost_UpdateList;
            this.SensorLost += this.OnSensorLost_UpdateUi;

            // LoadDevice runs first and cancels the token synchronously, before the page is
            // disabled.
            this.DeviceLoad += this.OnDeviceLoad_LoadDevice;
            this.DeviceLoad += this.OnDeviceLoad_UpdateUi;

            this.DeviceLoadError += this.OnDeviceLoadError_ShowDialog;

            this.DeviceLoadSuccess += this.OnDeviceLoadComplete_LoadPage;

            this.FormClosing += this.OnClosing_CancelAndDispose;
        }

        #region PendingTasks

        /// <summary>
        /// Keeps the task in pendingIo until it ends, faulted or not, so CancelIoAndWaitAsync can
        /// wait for it; runMe is invoked inside the lock, and a fault surfaces to the caller only
        /// after removal.
        /// </summary>
        async Task RunIoAsync(Func<Task> runMe)
        {
            Task myRun;

            lock (this.pendingIo)
                this.pendingIo.Add(myRun = runMe());

            try {
                await myRun.ConfigureAwait(false);
            }
            finally {
                lock (this.pendingIo)
                    this.pendingIo.Remove(myRun);
            }
        }


        /// <summary>
        /// Cancels, then polls pendingIo every LoopDelayMs until empty, so it always takes at least
        /// one delay. The new source is made only after the wait, so a port scan still in pendingIo
        /// raises its completion while the old token is cancelled and does not restart; closing
        /// passes false since nothing follows.
        /// </summary>
        async Task CancelIoAndWaitAsync(bool renewCancelToken = true)
        {
            // signal cancelation of all interruptable I/O
            this.srcCancelIo.Cancel();

            // wait for all current I/O tasks to end
            // note: even if running tasks don't think they will honor cancellation,
            // since we are awaiting the completion here, all currently known tasks
            // will have returned (or thrown).
            // any I/O operations that are started no longer know about the current
            // cancel token, and so will not proceed if they started after the current
            // point.
            for (bool loop = true; loop;) {
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);
                lock(this.pendingIo)
                    loop = this.pendingIo.Count > 0;
            }

            // create new cancelation token for later use
            if(renewCancelToken)
                this.srcCancelIo = new CancellationTokenSource();
        }

        #endregion PendingTasks

        #region Operations

        /// <summary>
        /// One pass lists port names: all system ports, or only those from Serial.Common.GetPorts,
        /// depending on the setting. It drops the names already known and tries to open the rest at
        /// 9600 baud. With COM3 known and COM3 and COM4 listed, only COM4 is opened; a port that
        /// fails to open is skipped and retried next pass, since it never entered knownPorts.
        /// </summary>
        private async Task ScanPortsAsync()
        {
            await this.RunIoAsync(async () => {
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);

                String[] portNames;
                if (App.GlobalSettings.AllowThirdPartyPorts)
                    portNames = SerialPort.GetPortNames();
                else
                    portNames = Serial.Common.GetPorts().ToArray();

                lock (this.knownPorts)
                    portNames = portNames.Except(this.knownPorts.Select(p => p.PortName)).ToArray();
                foreach (var name in portNames) {
                    SerialPort port;
                    try {
                        port = new SerialPort(name, 9600);
                        port.Open();
                    }
                    catch {
                        continue;
                    }

                    this.PortFound?.Invoke(this, port);
                }

                // Raised inside the tracked task, so it fires before this task leaves pendingIo.
                this.PortScanComplete?.Invoke(this, EventArgs.Empty);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Probes one port: reuses the known sensor on it, matched by reference, or creates a new
        /// one, then initializes it under the current token. A new sensor that succeeds raises
        /// SensorFound; on failure a known sensor is reported lost, and a closed port raises
        /// PortLost and ends that port's loop. Cancellation returns without SensorScanComplete,
        /// which also ends the loop; any other outcome raises it to probe again.
        /// </summary>
        private async Task ScanSensorAsync(SerialPort port)
        {
            Sensor sensor = null;
            lock (this.knownSensors) {
                foreach (var x in this.knownSensors) {
                    if (x.Port != port)
                        continue;
                    sensor = x;
                    break;
                }
            }

            bool isKnown = sensor != null;
            try {
                if (!isKnown)
                    sensor = new Sensor(port);

                await RunIoAsync(async () =>
                {
                    await sensor.InitializeAsync(this.srcCancelIo.Token).ConfigureAwait(false);
                }).ConfigureAwait(false);

                if(!isKnown)
                    this.SensorFound?.Invoke(this, sensor);
            }
            catch(OperationCanceledException) {
                return;
            }
            catch(Exception ex) {
                if(ex is TimeoutException)
                    Console.Error.WriteLine("sensor.InitializeAsync() timed out");
                else
                    Console.Error.WriteLine("sensor.InitializeAsync() failed with: {0}", ex.Message);

                if(isKnown)
                    this.SensorLost?.Invoke(this, sensor);

                if(!port.IsOpen) {
                    this.PortLost?.Invoke(this, port);
                    return;
                }
            }

            this.SensorScanComplete?.Invoke(this, port);
        }

        /// <summary>
        /// The cancel before a load ends the probe loop of every known port, and the port scan
        /// skips known ports, so scanning resumes by probing each known port again.
        /// </summary>
        private void ScanKnownPorts()
        {
            // A snapshot is taken under the lock so the handlers, which may remove ports, run
            // without the lock held and without enumerating the live list.
            SerialPort[] ports;
            lock (this.knownPorts)
                ports = this.knownPorts.ToArray();
            foreach (var port in ports)
                this.SensorScanComplete?.Invoke(this, port);
        }

        /// <summary>
        /// Returns false with no event on cancellation, raises DeviceLoadError and returns false on
        /// any other failure, and raises DeviceLoadSuccess and returns true when the read
        /// completes.
        /// </summary>
        private async Task<bool> LoadDeviceAsync(Sensor activeDev)
        {
            if (activeDev is null)
                throw new ArgumentNullException(nameof(activeDev));

            // Progress<T> raises ProgressChanged through the context current at construction,
            // which may not be the UI thread, so the report handler checks InvokeRequired.
            var progress = new Progress<double>();
            progress.ProgressChanged += this.OnDeviceLoad_ReportProgress;
            try {
                await this.RunIoAsync(async () =>
                {
                    await activeDev.ReadAsync(this.srcCancelIo.Token, progress).ConfigureAwait(false);
                }).ConfigureAwait(false);
            }
            catch(OperationCanceledException) {
                return false;
            }
            catch(Exception ex) {
                this.DeviceLoadError?.Invoke(this, ex);
                return false;
            }

            progress.ProgressChanged -= this.OnDeviceLoad_ReportProgress;
            this.DeviceLoadSuccess?.Invoke(this, EventArgs.Empty);
            return true;
        }

        #endregion Operations

        #region Helpers

        protected string GenerateDeviceKey(Sensor sensor)
        {
            if (Equals(sensor, null))
                throw new ArgumentNullException(nameof(sensor));

            return $@"{sensor.SerialNumber.Actual:0000000} v{sensor.FwVersion.Actual.ToString(2)} @{sensor.Port.PortName}";
        }

        /// <summary>
        /// Picks frame indexCurrentImage modulo the frame count, so index 5 of 4 frames gives frame
        /// 1; returns the error image when the timer is stopped or there is only one frame.
        /// </summary>
        protected Image GetAnimatedArrowImage() => this.tmrAnimate.Enabled && this.imagesArrows.Length > 1
            ? this.imagesArrows[this.indexCurrentImage % this.imagesArrows.Length]
            : Resources.ImgError;

        #endregion Helpers

        #region Form Events

        /// <summary>
        /// The first token must exist before any loop handler checks it.
        /// </summary>
        private async void OnShown_ScanForPorts(object sender, EventArgs e)
        {
            this.srcCancelIo = new CancellationTokenSource();

            await this.ScanPortsAsync().ConfigureAwait(false);
        }

        private void OnClosing_CancelAndDispose(object sender, EventArgs e)
        {
            // Blocks until pendingIo is empty, without a new token since the page is going away;
            // the awaits inside CancelIoAndWaitAsync do not resume on this thread, which Wait
            // blocks.
            this.CancelIoAndWaitAsync(false).Wait();

            // Only ports still in knownPorts are disposed, so a port handed to the next page stays
            // open; knownPorts is locked outside knownSensors here.
            lock (this.knownPorts) {
                lock (this.knownSensors) {
                    this.knownSensors.Clear();
                }

                foreach (var port in this.knownPorts) {
                    if(port.IsOpen)
                        port.Dispose();
                }
                this.knownPorts.Clear();
            }
        }

        #endregion Form Events

        #region Port Find/Lost

        private void OnPortFound_UpdateList(object sender, SerialPort port)
        {
            lock(this.knownPorts)
                this.knownPorts.Add(port);
        }

        private void OnPortFound_UpdateUi(object sender, SerialPort port)
        {
            // When called off the UI thread, the handler reposts itself with the same arguments
            // via PostInvoke and returns; the reposted call does the work.
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnPortFound_UpdateUi, sender, port);
                return;
            }

            // A name is listed once; the connected image shows as soon as any port is listed.
            if (!this.listPorts.Items.Contains(port.PortName)) {
                this.listPorts.Items.Add(port.PortName);
                this.imgPort.Image = this.imagePortSearchingConnected;
            }
        }

        private async void OnPortFound_ScanForSensor(object sender, SerialPort port)
        {
            // No new probe starts once a load, page change or close has cancelled the token.
            if (this.srcCancelIo.IsCancellationRequested)
                return;

            await this.ScanSensorAsync(port).ConfigureAwait(false);
        }

        private void OnPortLost_UpdateList(object sender, SerialPort port)
        {
            // Sensors on the port are collected first and reported outside the lock, since
            // SensorLost handlers remove them from knownSensors, which would break an enumeration
            // of that list.
            var sensors = new List<Sensor>();
            lock (this.knownSensors) {
                foreach (var x in this.knownSensors) {
                    if (x.Port == port)
                        sensors.Add(x);
                }
            }
            foreach (var x in sensors)
                this.SensorLost?.Invoke(this, x);

            // Leaving knownPorts lets a later scan reopen the same name.
            lock(this.knownPorts)
                this.knownPorts.Remove(port);
        }

        private void OnPortLost_UpdateUi(object sender, SerialPort port)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnPortLost_UpdateUi, sender, port);
                return;
            }

            this.listPorts.Items.Remove(port.PortName);
            // The unplugged image returns only when no port is listed.
            if (this.listPorts.Items.Count == 0)
                this.imgPort.Image = this.imagePortSearchingDisconnected;
        }

        private async void OnPortScanComplete_ScanForPorts(object sender, EventArgs e)
        {
            if (this.srcCancelIo.IsCancellationRequested)
                return;

            await this.ScanPortsAsync().ConfigureAwait(false);
        }

        #endregion Port Find/Lost

        #region Sensor Find/Lost

        private async void OnSensorScanComplete_ScanForSensor(object sender, SerialPort port)
        {
            if (this.srcCancelIo.IsCancellationRequested)
                return;

            await this.ScanSensorAsync(port).ConfigureAwait(false);
        }

        private void OnSensorFound_UpdateList(object sender, Sensor sensor)
        {
            lock(this.knownSensors)
                this.knownSensors.Add(sensor);
        }

        private void OnSensorFound_UpdateUi(object sender, Sensor sensor)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnSensorFound_UpdateUi, sensor, sensor);
                return;
            }

            var key = this.GenerateDeviceKey(sensor);
            // The first entry added to an empty list is selected, which through
            // SelectedIndexChanged sets SelectedDevice and enables Next.
            if (!this.listDevices.Items.Contains(key)) {
                this.listDevices.Items.Add(key);
                if (this.listDevices.Items.Count == 1)
                    this.listDevices.SelectedIndex = 0;
                this.imgDevice.Image = this.imageDeviceConnected;
            }
        }

        private void OnSensorLost_UpdateList(object sender, Sensor sensor)
        {
            lock(this.knownSensors)
                this.knownSensors.Remove(sensor);
        }

        private void OnSensorLost_UpdateUi(object sender, Sensor sensor)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnSensorLost_UpdateUi, sender, sensor);
                return;
            }

            // The key is rebuilt from the sensor, so it must match the text from when the sensor
            // was added.
            var key = this.GenerateDeviceKey(sensor);
            this.listDevices.Items.Remove(key);
            if (this.listDevices.Items.Count == 0)
                this.imgDevice.Image = this.imageDeviceDisconnected;
        }

        #endregion Sensor Find/Lost

        #region Device Load

        /// <summary>
        /// Stops every probe and scan, waits for them and renews the token, so the read runs with
        /// no other tracked I/O in flight.
        /// </summary>
        private async void OnDeviceLoad_LoadDevice(object sender, EventArgs e)
        {
            await this.CancelIoAndWaitAsync().ConfigureAwait(false);
            await this.LoadDeviceAsync(this.SelectedDevice).ConfigureAwait(false);
        }

        private void OnDeviceLoad_UpdateUi(object sender, EventArgs e)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnDeviceLoad_UpdateUi, sender, e);
                return;
            }

            // Disabling blocks input during the read and makes the tick handler freeze both arrows
            // on the last frame.
            this.Enabled = false;
            this.progBar.Value = 0;
            this.progBar.Visible = true;
        }

        private void OnDeviceLoad_ReportProgress(object sender, double progress)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnDeviceLoad_ReportProgress, sender, progress);
                return;
            }

            // Progress is a fraction: 0.42 becomes 42 on the bar, whose maximum stays at the
            // default 100.
            this.progBar.Value = (int)(progress * 100);
        }

        /// <summary>
        /// Offers Retry only while the port is open, and Retry reads again with the page still
        /// disabled. Otherwise a closed port is reported lost, the page is re-enabled, I/O is
        /// drained with a fresh token, and the probe loops and the port loop restart.
        /// </summary>
        private async void OnDeviceLoadError_ShowDialog(object sender, Exception ex)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnDeviceLoadError_ShowDialog, sender, ex);
                return;
            }

            var port = this.selectedDevice.Port;
            bool isOpen = port.IsOpen;

            MessageBoxButtons btns = isOpen ? MessageBoxButtons.RetryCancel : MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(this, string.Format(Ralnelix.Properties.Resources.StrDeviceReadFail, Branding.StrOqsxShort, ex.Message), Ralnelix.Properties.Resources.StrFailed, btns, MessageBoxIcon.Error);

            if (isOpen) {
                if (result == DialogResult.Retry) {
                    await this.LoadDeviceAsync(this.SelectedDevice).ConfigureAwait(false);
                    return;
                }
            }
            else
                this.PortLost?.Invoke(this, port);

            this.progBar.Visible = false;
            this.Enabled = true;

            await this.CancelIoAndWaitAsync().ConfigureAwait(false);

            this.ScanKnownPorts();
            await this.ScanPortsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the next page and numbers it after this one. The sensor and its port leave the
        /// known lists before the change, so closing this page does not dispose the port the new
        /// page uses.
        /// </summary>
        private async void OnDeviceLoadComplete_LoadPage(object sender, EventArgs e)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnDeviceLoadComplete_LoadPage, sender, e);
                return;
            }

            try {
                var page = this.PageFactory.Invoke(this.SelectedDevice);
                page.TotalPages = this.TotalPages;
                page.CurrentPage = this.CurrentPage + 1;

                lock (this.knownSensors)
                    this.knownSensors.Remove(this.SelectedDevice);
                lock (this.knownPorts)
                    this.knownPorts.Remove(this.SelectedDevice.Port);

                this.RequestPageChange(page);
            }
            catch (Exception ex) {
                MessageBox.Show(this, ex.Message, Resources.StrErrNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // delay before scanning to account for the event loop to get temporarily
                // unblocked while the message box is handled, otherwise we could already
                // be leaving this page again as we scan!
                await this.CancelIoAndWaitAsync().ConfigureAwait(false);

                // restore connection to currently selected device since we still/maybe haven't switched to its context yet
                // The factory may have thrown before they were removed, so each is added only if missing.
                lock (this.knownPorts)
                    if (!this.knownPorts.Contains(this.SelectedDevice.Port))
                        this.knownPorts.Add(this.SelectedDevice.Port);
                lock (this.knownSensors)
                    if (!this.knownSensors.Contains(this.SelectedDevice))
                        this.knownSensors.Add(this.SelectedDevice);

                // scan for more ports if available
                this.ScanKnownPorts();
                await this.ScanPortsAsync().ConfigureAwait(false);
            }
        }

        #endregion Device Load

        #region MenuBar

        /// <summary>
        /// Prev and Home both lead here; I/O is stopped and drained before Home is requested.
        /// </summary>
        private async void OnMenuBarHomeClicked_GoHome(object sender, EventArgs e)
        {
            if (this.InvokeRequired) {
                this.PostInvoke(this.OnMenuBarHomeClicked_GoHome, sender, e);
                return;
            }

            var page = new Home();
            await this.CancelIoAndWaitAsync().ConfigureAwait(false);
            this.RequestPageChange(page);
        }

        /// <summary>
        /// DeviceLoad reads SelectedDevice, which the button can only reach while a device is
        /// selected.
        /// </summary>
        private void OnMenuBarNextClicked_LoadDevice(object sender, EventArgs e) => this.DeviceLoad?.Invoke(sender, e);

        #endregion MenuBar

        #region Animation

        /// <summary>
        /// Each 500 ms tick advances the port arrow; the device arrow stays on the first frame
        /// while no port is listed, and the counter runs 0, 1, 2, 3, 0.
        /// </summary>
        private void OnTmrAnimateTick_UpdateArrows(object sender, EventArgs e)
        {
            if (!this.Enabled) {
                var finalImage = this.imagesArrows[this.imagesArrows.Length - 1];
                this.imgArrowPort.Image = finalImage;
                this.imgArrowDevice.Image = finalImage;
                this.indexCurrentImage = 0;
                return;
            }

            var first = this.imagesArrows[0];
            var current = this.GetAnimatedArrowImage();
            this.imgArrowPort.Image = current;
            this.imgArrowDevice.Image = this.listPorts.Items.Count == 0 ? first : current;
            this.indexCurrentImage = (this.indexCurrentImage + 1) % this.imagesArrows.Length;
        }

        #endregion Animation

        #region UI Events

        /// <summary>
        /// Parses the first token of the selected text, so "0004521 v..." gives 4521; no selection,
        /// a parse failure or no matching sensor leaves null, which disables Next.
        /// </summary>
        private void OnListDevicesSelectedIndexChanged_UpdateSelectedDevice(object sender, EventArgs e)
        {
            Sensor sensor = null;

            if (0 <= this.listDevices.SelectedIndex
            &&  this.listDevices.SelectedIndex < this.listDevices.Items.Count) {
                if (long.TryParse(this.listDevices.SelectedItem.ToString().Split(' ')[0], out var serial)) {
                    lock (this.knownSensors)
                        sensor = this.knownSensors.Find(d => d.SerialNumber.Actual == serial);
                }
            }

            this.SelectedDevice = sensor;
        }

        private void OnListDevicesMouseDoubleClick_LoadDevice(object sender, MouseEventArgs e)
        {
            // Only a double-click on an item counts; setting SelectedIndex first updates
            // SelectedDevice through SelectedIndexChanged before the load starts.
            var index = this.listDevices.IndexFromPoint(e.Location);
            if (0 <= index && index < this.listDevices.Items.Count) {
                this.listDevices.SelectedIndex = index;
                this.DeviceLoad?.Invoke(sender, EventArgs.Empty);
            }
        }

        #endregion UI Events

        #region Designer

        private IContainer components;
        private MenuBar menuBar;
        private ProgressBar progBar;
        private Label lblSelectDevice;
        private TableLayoutPanel tblLayout;
        private PictureBox imgComputer;
        private PictureBox imgPort;
        private PictureBox imgDevice;
        private ListBox listPorts;
        private ListBox listDevices;
        private Label lblMachineName;
        private Label lblAvailablePorts;
        private Label lblAvailableDevices;
        private System.Windows.Forms.Timer tmrAnimate;
        private PictureBox imgArrowPort;
        private PictureBox imgArrowDevice;
        private Label lblIntro;
        private Panel pnlPorts;
        private Panel pnlDevices;
        private PictureBox pictureBox1;
        private Panel pnlPortsImagePnl;
        private Panel pnlDevicesImagePnl;
        private PictureBox pictureBox2;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays controls in a 9-column, 4-row table: intro, headings, then computer, arrows, port
        /// and device images, then the select label and both lists. Both lists are sorted, the port
        /// list allows no selection, and the timer starts enabled at 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuBar = new MenuBar();
            this.progBar = new ProgressBar();
            this.lblSelectDevice = new Label();
            this.tblLayout = new TableLayoutPanel();
            this.imgComputer = new PictureBox();
            this.imgPort = new PictureBox();
            this.imgDevice = new PictureBox();
            this.lblMachineName = new Label();
            this.lblAvailablePorts = new Label();
            this.lblAvailableDevices = new Label();
            this.imgArrowPort = new PictureBox();
            this.imgArrowDevice = new PictureBox();
            this.lblIntro = new Label();
            this.pnlPorts = new Panel();
            this.listPorts = new ListBox();
            this.pnlPortsImagePnl = new Panel();
            this.pictureBox1 = new PictureBox();
            this.pnlDevices = new Panel();
            this.listDevices = new ListBox();
            this.pnlDevicesImagePnl = new Panel();
            this.pictureBox2 = new PictureBox();
            this.tmrAnimate = new System.Windows.Forms.Timer(this.components);
            this.tblLayout.SuspendLayout();
            ((ISupportInitialize)this.imgComputer).BeginInit();
            ((ISupportInitialize)this.imgPort).BeginInit();
            ((ISupportInitialize)this.imgDevice).BeginInit();
            ((ISupportInitialize)this.imgArrowPort).BeginInit();
            ((ISupportInitialize)this.imgArrowDevice).BeginInit();
            this.pnlPorts.SuspendLayout();
            this.pnlPortsImagePnl.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.pnlDevices.SuspendLayout();
            this.pnlDevicesImagePnl.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.SuspendLayout();
            //
            // pageCounter
            //
            this.pageCounter.Location = new Point(0, 715);
            this.pageCounter.Size = new Size(1027, 18);
            this.pageCounter.TabIndex = 2;
            this.pageCounter.TotalPages = 10;
            //
            // menuBar
            //
            this.menuBar.BorderStyle = BorderStyle.FixedSingle;
            this.menuBar.BtnHomeEnabled = true;
            this.menuBar.BtnNextEnabled = false;
            this.menuBar.BtnPrevEnabled = true;
            this.menuBar.Dock = DockStyle.Top;
            this.menuBar.Font = new Font("Aptos", 12.375f);
            this.menuBar.ForeColor = Color.Black;
            this.menuBar.Image = null;
            this.menuBar.Location = new Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.ShowHome = true;
            this.menuBar.ShowNavigation = true;
            this.menuBar.Size = new Size(1027, 30);
            this.menuBar.TabIndex = 0;
            //
            // progBar
            //
            this.progBar.Dock = DockStyle.Bottom;
            this.progBar.Location = new Point(0, 733);
            this.progBar.Name = "progBar";
            this.progBar.Size = new Size(1027, 15);
            this.progBar.Step = 1;
            this.progBar.Style = ProgressBarStyle.Continuous;
            this.progBar.TabIndex = 3;
            this.progBar.Visible = false;
            //
            // lblSelectDevice
            //
            this.lblSelectDevice.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.lblSelectDevice, 3);
            this.lblSelectDevice.Dock = DockStyle.Fill;
            this.lblSelectDevice.Location = new Point(3, 377);
            this.lblSelectDevice.Name = "lblSelectDevice";
            this.lblSelectDevice.Size = new Size(334, 326);
            this.lblSelectDevice.TabIndex = 4;
            this.lblSelectDevice.Text = "lblSelectDevice";
            //
            // tblLayout
            //
            this.tblLayout.ColumnCount = 9;
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33193f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33193f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33193f));
            this.tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            this.tblLayout.Controls.Add(this.imgComputer, 1, 2);
            this.tblLayout.Controls.Add(this.imgPort, 4, 2);
            this.tblLayout.Controls.Add(this.imgDevice, 7, 2);
            this.tblLayout.Controls.Add(this.lblMachineName, 0, 1);
            this.tblLayout.Controls.Add(this.lblAvailablePorts, 3, 1);
            this.tblLayout.Controls.Add(this.lblAvailableDevices, 6, 1);
            this.tblLayout.Controls.Add(this.imgArrowPort, 2, 2);
            this.tblLayout.Controls.Add(this.imgArrowDevice, 5, 2);
            this.tblLayout.Controls.Add(this.lblSelectDevice, 0, 3);
            this.tblLayout.Controls.Add(this.lblIntro, 0, 0);
            this.tblLayout.Controls.Add(this.pnlPorts, 3, 3);
            this.tblLayout.Controls.Add(this.pnlDevices, 6, 3);
            this.tblLayout.Dock = DockStyle.Fill;
            this.tblLayout.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.tblLayout.Location = new Point(0, 30);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.RowCount = 4;
            this.tblLayout.RowStyles.Add(new RowStyle());
            this.tblLayout.RowStyles.Add(new RowStyle());
            this.tblLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tblLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tblLayout.Size = new Size(1027, 703);
            this.tblLayout.TabIndex = 1;
            //
            // imgComputer
            //
            this.imgComputer.Dock = DockStyle.Fill;
            this.imgComputer.Image = Resources.ImgComputer;
            this.imgComputer.Location = new Point(74, 55);
            this.imgComputer.Name = "imgComputer";
            this.imgComputer.Size = new Size(192, 319);
            this.imgComputer.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgComputer.TabIndex = 3;
            this.imgComputer.TabStop = false;
            //
            // imgPort
            //
            this.imgPort.Dock = DockStyle.Fill;
            this.imgPort.Image = Resources.ImgCfgCableUnplugged;
            this.imgPort.Location = new Point(414, 55);
            this.imgPort.Name = "imgPort";
            this.imgPort.Size = new Size(192, 319);
            this.imgPort.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgPort.TabIndex = 3;
            this.imgPort.TabStop = false;
            //
            // imgDevice
            //
            this.imgDevice.Dock = DockStyle.Fill;
            this.imgDevice.Image = Resources.ImgError;
            this.imgDevice.Location = new Point(754, 55);
            this.imgDevice.Name = "imgDevice";
            this.imgDevice.Size = new Size(192, 319);
            this.imgDevice.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgDevice.TabIndex = 3;
            this.imgDevice.TabStop = false;
            //
            // lblMachineName
            //
            this.lblMachineName.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.lblMachineName, 3);
            this.lblMachineName.Dock = DockStyle.Fill;
            this.lblMachineName.Location = new Point(3, 36);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new Size(334, 16);
            this.lblMachineName.TabIndex = 1;
            this.lblMachineName.Text = "olblMachineName";
            this.lblMachineName.TextAlign = ContentAlignment.BottomCenter;
            //
            // lblAvailablePorts
            //
            this.lblAvailablePorts.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.lblAvailablePorts, 3);
            this.lblAvailablePorts.Dock = DockStyle.Fill;
            this.lblAvailablePorts.Location = new Point(343, 36);
            this.lblAvailablePorts.Name = "lblAvailablePorts";
            this.lblAvailablePorts.Size = new Size(334, 16);
            this.lblAvailablePorts.TabIndex = 2;
            this.lblAvailablePorts.Text = "lblPorts";
            this.lblAvailablePorts.TextAlign = ContentAlignment.BottomCenter;
            //
            // lblAvailableDevices
            //
            this.lblAvailableDevices.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.lblAvailableDevices, 3);
            this.lblAvailableDevices.Dock = DockStyle.Fill;
            this.lblAvailableDevices.Location = new Point(683, 36);
            this.lblAvailableDevices.Name = "lblAvailableDevices";
            this.lblAvailableDevices.Size = new Size(341, 16);
            this.lblAvailableDevices.TabIndex = 3;
            this.lblAvailableDevices.Text = "lblDevices";
            this.lblAvailableDevices.TextAlign = ContentAlignment.BottomCenter;
            //
            // imgArrowPort
            //
            this.tblLayout.SetColumnSpan(this.imgArrowPort, 2);
            this.imgArrowPort.Dock = DockStyle.Fill;
            this.imgArrowPort.Location = new Point(272, 55);
            this.imgArrowPort.Name = "imgArrowPort";
            this.imgArrowPort.Size = new Size(136, 319);
            this.imgArrowPort.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgArrowPort.TabIndex = 6;
            this.imgArrowPort.TabStop = false;
            //
            // imgArrowDevice
            //
            this.tblLayout.SetColumnSpan(this.imgArrowDevice, 2);
            this.imgArrowDevice.Dock = DockStyle.Fill;
            this.imgArrowDevice.Location = new Point(612, 55);
            this.imgArrowDevice.Name = "imgArrowDevice";
            this.imgArrowDevice.Size = new Size(136, 319);
            this.imgArrowDevice.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgArrowDevice.TabIndex = 6;
            this.imgArrowDevice.TabStop = false;
            //
            // lblIntro
            //
            this.lblIntro.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.lblIntro, 5);
            this.lblIntro.Dock = DockStyle.Fill;
            this.lblIntro.Location = new Point(0, 10);
            this.lblIntro.Margin = new Padding(0, 10, 0, 10);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new Size(609, 16);
            this.lblIntro.TabIndex = 0;
            this.lblIntro.Text = "lblIntro";
            //
            // pnlPorts
            //
            this.pnlPorts.BackColor = Color.Silver;
            this.pnlPorts.BorderStyle = BorderStyle.FixedSingle;
            this.tblLayout.SetColumnSpan(this.pnlPorts, 3);
            this.pnlPorts.Controls.Add(this.listPorts);
            this.pnlPorts.Controls.Add(this.pnlPortsImagePnl);
            this.pnlPorts.Dock = DockStyle.Fill;
            this.pnlPorts.Location = new Point(343, 380);
            this.pnlPorts.Name = "pnlPorts";
            this.pnlPorts.Size = new Size(334, 320);
            this.pnlPorts.TabIndex = 5;
            //
            // listPorts
            //
            this.listPorts.BackColor = Color.Silver;
            this.listPorts.BorderStyle = BorderStyle.None;
            this.listPorts.Dock = DockStyle.Fill;
            this.listPorts.FormattingEnabled = true;
            this.listPorts.Location = new Point(0, 25);
            this.listPorts.Name = "listPorts";
            this.listPorts.SelectionMode = SelectionMode.None;
            this.listPorts.Size = new Size(332, 293);
            this.listPorts.Sorted = true;
            this.listPorts.TabIndex = 1;
            this.listPorts.TabStop = false;
            //
            // pnlPortsImagePnl
            //
            this.pnlPortsImagePnl.Controls.Add(this.pictureBox1);
            this.pnlPortsImagePnl.Dock = DockStyle.Top;
            this.pnlPortsImagePnl.Location = new Point(0, 0);
            this.pnlPortsImagePnl.Name = "pnlPortsImagePnl";
            this.pnlPortsImagePnl.Size = new Size(332, 25);
            this.pnlPortsImagePnl.TabIndex = 0;
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Image = Branding.Finger;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(25, 25);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            //
            // pnlDevices
            //
            this.pnlDevices.BackColor = SystemColors.Window;
            this.pnlDevices.BorderStyle = BorderStyle.FixedSingle;
            this.tblLayout.SetColumnSpan(this.pnlDevices, 3);
            this.pnlDevices.Controls.Add(this.listDevices);
            this.pnlDevices.Controls.Add(this.pnlDevicesImagePnl);
            this.pnlDevices.Dock = DockStyle.Fill;
            this.pnlDevices.Location = new Point(683, 380);
            this.pnlDevices.Name = "pnlDevices";
            this.pnlDevices.Size = new Size(341, 320);
            this.pnlDevices.TabIndex = 6;
            //
            // listDevices
            //
            this.listDevices.BorderStyle = BorderStyle.None;
            this.listDevices.Dock = DockStyle.Fill;
            this.listDevices.FormattingEnabled = true;
            this.listDevices.Location = new Point(0, 25);
            this.listDevices.Name = "listDevices";
            this.listDevices.Size = new Size(339, 293);
            this.listDevices.Sorted = true;
            this.listDevices.TabIndex = 1;
            //
            // pnlDevicesImagePnl
            //
            this.pnlDevicesImagePnl.Controls.Add(this.pictureBox2);
            this.pnlDevicesImagePnl.Dock = DockStyle.Top;
            this.pnlDevicesImagePnl.Location = new Point(0, 0);
            this.pnlDevicesImagePnl.Name = "pnlDevicesImagePnl";
            this.pnlDevicesImagePnl.Size = new Size(339, 25);
            this.pnlDevicesImagePnl.TabIndex = 0;
            //
            // pictureBox2
            //
            this.pictureBox2.Dock = DockStyle.Left;
            this.pictureBox2.Image = Branding.Finger;
            this.pictureBox2.Location = new Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(25, 25);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            //
            // tmrAnimate
            //
            this.tmrAnimate.Enabled = true;
            this.tmrAnimate.Interval = 500;
            //
            // FindSensors
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1027, 748);
            this.Controls.Add(this.tblLayout);
            this.Controls.Add(this.menuBar);
            this.Controls.Add(this.progBar);
            this.Name = "FindSensors";
            this.ShowPageCounter = true;
            this.TotalPages = 10;
            this.Controls.SetChildIndex(this.progBar, 0);
            this.Controls.SetChildIndex(this.menuBar, 0);
            this.Controls.SetChildIndex(this.tblLayout, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            ((ISupportInitialize)this.imgComputer).EndInit();
            ((ISupportInitialize)this.imgPort).EndInit();
            ((ISupportInitialize)this.imgDevice).EndInit();
            ((ISupportInitialize)this.imgArrowPort).EndInit();
            ((ISupportInitialize)this.imgArrowDevice).EndInit();
            this.pnlPorts.ResumeLayout(false);
            this.pnlPortsImagePnl.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.pnlDevices.ResumeLayout(false);
            this.pnlDevicesImagePnl.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
