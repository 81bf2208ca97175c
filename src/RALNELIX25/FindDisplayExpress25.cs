/*
 * Searches the computer's serial ports for a display and, once one answers, shows its serial
 * number and firmware version and lets the user go on to the configuration page. Scanning is a
 * chain of events: Shown starts a port enumeration, each newly opened port raises PortFound, which
 * starts a probe loop for that port, and each finished enumeration raises PortScanComplete, which
 * starts the next one. Port and display state lives in knownPorts and knownDisplays, each guarded
 * by its own lock, and the I/O tasks started here are tracked in pendingIo through RunIoAsync.
 * CancelIoAndWaitAsync cancels the shared token and waits for pendingIo to drain; the loops stop
 * because each handler checks the token before starting new work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Ralnelix.Properties;
using Serial;
using Serial.Devices;

namespace Ralnelix.RALNELIX25
{    
    public class FindDisplayExpress25 : Main25
   {
        private Serial.Devices.Display selectedDevice;
        /// <summary>
        /// Set by OnDisplayFound_UpdateUi to the most recently found display, and read by the load,
        /// error and Next handlers.
        /// </summary>
        [DefaultValue(null)]
        public Serial.Devices.Display SelectedDevice
        {
            get => selectedDevice;
            set
            {
                selectedDevice = value;
            }
        }

        public bool ConfigureDisplayExpressAlso;
        public bool ConfigureGatewayAlso;
        public int SensorsConfigured;

        /// <summary>
        /// Pause before each port enumeration, which sets the polling rate of the scan loop, and
        /// also the poll interval CancelIoAndWaitAsync uses while waiting for pendingIo to empty.
        /// </summary>
        const int LoopDelayMs = 200;        

        private readonly System.Drawing.Image imagePortSearchingConnected = Resources.ImgCfgCable;
        private readonly System.Drawing.Image imagePortSearchingDisconnected = Resources.ImgCfgCableUnplugged;
        private readonly System.Drawing.Image imageDeviceConnected = Branding.ImgOqsx2;
        private readonly System.Drawing.Image imageDeviceDisconnected = Branding.ImgOqsx2Unplugged;       

        /// <summary>
        /// Replaced with a fresh source after a cancel when renewCancelToken is true; operations
        /// read srcCancelIo.Token when they start, so renewing gives later work a token that is not
        /// already cancelled.
        /// </summary>
        private CancellationTokenSource srcCancelIo = new CancellationTokenSource();
        /// <summary>
        /// Keyed by the opened SerialPort object; the bool is the probe toggle used by
        /// ScanDisplayAsync to alternate between display types. Removing a port here makes the next
        /// enumeration treat its name as new and open it again.
        /// </summary>
        private readonly Dictionary<SerialPort, bool> knownPorts = new Dictionary<SerialPort, bool>();
        /// <summary>
        /// Displays that have initialised on some port; ScanDisplayAsync matches them by port
        /// reference to decide whether a pass is a re-check or a fresh probe.
        /// </summary>
        private readonly List<Serial.Devices.Display> knownDisplays = new List<Serial.Devices.Display>();
        /// <summary>
        /// Tasks still running under RunIoAsync; CancelIoAndWaitAsync waits until this list is
        /// empty.
        /// </summary>
        private readonly List<Task> pendingIo = new List<Task>();

        /// <summary>
        /// Event occurs when a new serial port is hotplugged/appears in the system
        /// </summary>
        private event EventHandler<SerialPort> PortFound;
        /// <summary>
        /// Event occurs when a serial port is unplugged/disappears from the system
        /// </summary>
        private event EventHandler<SerialPort> PortLost;
        /// <summary>
        /// Event occurs when an enumeration of system SerialPorts is complete
        /// </summary>
        private event EventHandler PortScanComplete;
        /// <summary>
        /// Event occurs when a specific port has been checked for a display
        /// </summary>
        private event EventHandler<SerialPort> DisplayScanComplete;
        /// <summary>
        /// Event occurs when a new display is found and initialised by one of the SerialPorts
        /// </summary>
        private event EventHandler<Serial.Devices.Display> DisplayFound;
        /// <summary>
        /// Event occurs when a previously found display is no longer detected by one of the SerialPorts
        /// </summary>
        private event EventHandler<Serial.Devices.Display> DisplayLost;
        /// <summary>
        /// Event occurs when an expclit request is issued to load settings from the selected device
        /// </summary>
        private event EventHandler DeviceLoad;
        /// <summary>
        /// Event occurs when loading device data fails
        /// </summary>
        private event EventHandler<Exception> DeviceLoadError;
        /// <summary>
        /// Event occurs when device data is loaded successfully 
        /// </summary>
        private event EventHandler DeviceLoadSuccess;

        public int SensorsToConfigure = 1;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public FindDisplayExpress25()
        {
            InitializeComponent();

            // Captures the context of the thread building the form, normally the UI thread, so
            // PostInvoke can marshal callbacks raised from thread-pool continuations.
            if (uiCtx == null)
            {
                uiCtx = SynchronizationContext.Current;
            }

            Shown += OnShown_ScanForPorts;

            // Order matters: the port is added to knownPorts before the probe starts, so
            // ScanDisplayAsync finds its toggle entry.
            PortFound += OnPortFound_UpdateList;
            PortFound += OnPortFound_UpdateUi;
            PortFound += OnPortFound_ScanForDisplay;

            PortLost += OnPortLost_UpdateList;
            PortLost += OnPortLost_UpdateUi;

            // Each finished enumeration starts another, giving a continuous poll for newly plugged
            // ports until the token is cancelled.
            PortScanComplete += OnPortScanComplete_ScanForPorts;

            // Each finished probe of a port starts another on the same port, so a found display
            // keeps being re-initialised, which is how its loss is noticed.
            DisplayScanComplete += OnDisplayScanComplete_ScanForDisplay;

            DisplayFound += OnDisplayFound_UpdateList;
            DisplayFound += OnDisplayFound_UpdateUi;

            DisplayLost += OnDisplayLost_UpdateList;
            DisplayLost += OnDisplayLost_UpdateUi;

            DeviceLoad += OnDeviceLoad_LoadDevice;
            DeviceLoad += OnDeviceLoad_UpdateUi;

            DeviceLoadError += OnDeviceLoadError_ShowDialog;
            DeviceLoadSuccess += OnDeviceLoadComplete_LoadPage;

            // Runs at close to stop every loop and release the open ports.
            FormClosing += OnClosing_CancelAndDispose;
        }

        /// <summary>
        /// Async void, so exceptions escaping the awaited calls are not observed by any caller.
        /// </summary>
        private async void OnDeviceLoadError_ShowDialog(object sender, Exception ex)
        {
            // Handlers fired from background continuations re-post themselves to the UI context
            // and return; the posted call then sees InvokeRequired false and runs the body.
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Exception>(OnDeviceLoadError_ShowDialog), sender, ex);
                return;
            }

            var serialPort = SelectedDevice.Port;
            var portConnected = serialPort.IsOpen;

            // Retry is only offered while the port is still open; with a closed port only OK is
            // shown and the result is never Retry.
            var buttons = portConnected ? MessageBoxButtons.RetryCancel : MessageBoxButtons.OK;
            var retry = MessageBox.Show(this,
                                        string.Format(Resources.StrDeviceReadFail, Branding.StrOqdeShort, ex.Message),
                                        Resources.StrFailed,
                                        buttons,
                                        MessageBoxIcon.Error) == DialogResult.Retry;
            if (portConnected)
            {
                if (retry)
                {
                    // A retry leaves the form disabled and skips the rescan; if it fails again
                    // DeviceLoadError fires once more and this dialog repeats.
                    await LoadDeviceAsync(this.SelectedDevice).ConfigureAwait(continueOnCapturedContext: false);
                    return;
                }
            }
            else
            {
                // Fire off a port lost condition so our device gets marked as lost shortly
                PortLost?.Invoke(this, serialPort);
            }

            // Re-enables the form disabled by OnDeviceLoad_UpdateUi, stops any remaining I/O with
            // a renewed token, then restarts port scanning from scratch.
            Enabled = true;
            await CancelIoAndWaitAsync(renewCancelToken: true).ConfigureAwait(continueOnCapturedContext: false);
            await ScanPortsAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        private void OnDisplayFound_UpdateList(object sender, Serial.Devices.Display display)
        {
            lock (knownDisplays)
            {
                knownDisplays.Add(display);
            }
        }

        /// <summary>
        /// True when the last found display reports firmware below 4.4; passed on to the
        /// configuration page by btnNext_Click.
        /// </summary>
        private bool OldVersion;

        private void OnDisplayFound_UpdateUi(object sender, Serial.Devices.Display display)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Serial.Devices.Display>(OnDisplayFound_UpdateUi), sender, display);
                return;
            }

            // For example firmware 4.3.9 compares below 4.4 and sets OldVersion true, while 4.4 or
            // 4.5.1 sets it false.
            if (display.FwVersion.Actual >= new Version(4, 4))
            {
                OldVersion = false;
            }
            else
            {
                OldVersion = true;
            }

            // Print some header text
            lblFirmwareVersion.Text = "Firmware Version: " + display.FwVersion.Actual;
            lblSerialNumber.Text = "Serial Number: " + display.SerialNumber.Actual;

            pnlSensorInfo.Visible = true;

            lblInstruction1.Visible = false;

            pctDeviceFound.Visible = true;
            pctLoadingIcon.Visible = false;

            // Update the device and cache it on the Display
            SelectedDevice = display;

            lblDeviceFound.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
        }

        protected string GenerateDeviceKey(Serial.Devices.Display device)
        {
            if (object.Equals(device, null))
            {
                throw new ArgumentNullException("device");
            }

            var devName = new StringBuilder();
            // The format pads the serial to seven digits and ToString(2) keeps only major and
            // minor of the firmware version.
            devName.AppendFormat("{0:0000000} v{1}", device.SerialNumber.Actual, device.FwVersion.Actual.ToString(2));

            var hasWiFi = device as Serial.Devices.IHaveWiFi;
            if (!object.ReferenceEquals(hasWiFi, null))
            {
                var address = hasWiFi.WiFiIpv4Address.Actual.ToString();
                devName.AppendFormat(" ({0})", address);
            }

            devName.AppendFormat(" @{0}", device.Port.PortName);

            return devName.ToString();
        }

        private void OnDisplayLost_UpdateList(object sender, Serial.Devices.Display display)
        {
            lock (knownDisplays)
            {
                knownDisplays.Remove(display);
            }
        }

        private void OnDisplayLost_UpdateUi(object sender, Serial.Devices.Display display)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Serial.Devices.Display>(OnDisplayLost_UpdateUi), sender, display);
                return;
            }
        }

        /// <summary>
        /// One probe pass over a port: re-initialise a known display, or build and initialise a new
        /// one of the alternating type, then raise DisplayScanComplete so the next pass starts. A
        /// cancelled pass and a failure on a closed port end the loop for that port instead.
        /// </summary>
        private async Task ScanDisplayAsync(SerialPort port)
        {
            // Check if our port is a re-found port
            Serial.Devices.Display display = null;
            lock (knownDisplays)
            {
                foreach (var knownDevice in knownDisplays)
                {
                    // Matched by reference, since each port is the SerialPort object opened in
                    // ScanPortsAsync.
                    if (ReferenceEquals(knownDevice.Port, port))
                    {
                        display = knownDevice;
                        break;
                    }
                }
            }
            var isKnown = display != null;

            // Attempt to initialise a device out of the SerialPort
            try
            {
                if (!isKnown)
                {
                    var probeDisplayEsp = false;

                    // The flag flips on every pass over an unknown port, so the probe type
                    // alternates. A new port is stored as false, so the first pass builds a
                    // DisplayExpress, the second a DisplayESP, the third a DisplayExpress again,
                    // and so on until one of them initialises. A port missing from the dictionary
                    // leaves probeDisplayEsp false and is always probed as DisplayExpress.
                    lock (knownPorts)
                    {
                        if (knownPorts.TryGetValue(port, out probeDisplayEsp))
                        {
                            knownPorts[port] = !probeDisplayEsp;
                        }
                    }

                    if (probeDisplayEsp)
                    {
                        display = new DisplayESP(port);
                    }
                    else
                    {
                        display = new DisplayExpress(port);
                    }
                }

                // Run through RunIoAsync so CancelIoAndWaitAsync can wait for it; cancelling the
                // token ends the loop because the cancel path below returns without raising
                // DisplayScanComplete.
                await RunIoAsync(async () => await display.InitializeAsync(srcCancelIo.Token).ConfigureAwait(false)).ConfigureAwait(false);

                // Fire off a new device found condition
                if (!isKnown)
                {
                    // Only new displays are announced; a known one passing initialisation stays in
                    // the list unchanged.
                    DisplayFound?.Invoke(this, display);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancelled - do nothing further
                return;
            }
            catch (Exception ex)
            {
                if (ex is TimeoutException)
                {
                    Console.Error.WriteLine("display.InitialiseAsync() timed out");
                }
                else
                {
                    Console.Error.WriteLine("display.InitialiseAsync() failed with: {0}", ex.Message);
                }

                if (isKnown)
                {
                    // A known display that fails re-initialisation is dropped from knownDisplays,
                    // so the next pass on the port treats it as unknown and probes again.
                    DisplayLost?.Invoke(this, display);
                }

                // A closed port ends the loop here and is reported lost, which removes it from
                // knownPorts so a later enumeration can reopen it; an open port keeps looping.
                if (!port.IsOpen)
                {
                    PortLost?.Invoke(this, port);
                    return;
                }
            }

            DisplayScanComplete?.Invoke(this, port);
        }

        /// <summary>
        /// Async void chain link: the token check here is what ends a port's loop after
        /// cancellation.
        /// </summary>
        private async void OnDisplayScanComplete_ScanForDisplay(object sender, SerialPort port)
        {
            // Check if we don't want to continue
            if (srcCancelIo.IsCancellationRequested)
            {
                // Don't allow any new operations
                return;
            }

            await ScanDisplayAsync(port).ConfigureAwait(false);
        }

        private async void OnPortFound_ScanForDisplay(object sender, SerialPort port)
        {
            // Check if we don't want to continue
            if (srcCancelIo.IsCancellationRequested)
            {
                // Don't allow any new operations
                return;
            }

            await ScanDisplayAsync(port).ConfigureAwait(false);
        }
        private void OnPortLost_UpdateList(object sender, SerialPort port)
        {
            // Displays on the port are collected first and DisplayLost is raised outside the loop,
            // because its handler removes from knownDisplays and changing the list while
            // enumerating it would throw.
            var removed = new List<Serial.Devices.Display>();
            lock (knownDisplays)
            {
                foreach (var knownDevice in knownDisplays)
                {                    
                    if (object.ReferenceEquals(knownDevice.Port, port))
                    {
                        removed.Add(knownDevice);
                    }
                }
            }

            foreach(var knownDevice in removed)
            {
                DisplayLost?.Invoke(this, knownDevice);
            }

            lock (knownPorts)
            {
                // The SerialPort object is only forgotten here, not disposed.
                knownPorts.Remove(port);
            }
        }

        private void OnPortLost_UpdateUi(object sender, SerialPort port)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, SerialPort>(OnPortLost_UpdateUi), sender, port);
                return;
            }
        }

        /// <summary>
        /// A new token source is made on each Shown so a page shown again does not start with a
        /// cancelled token.
        /// </summary>
        private async void OnShown_ScanForPorts(object sender, EventArgs e)
        {
            srcCancelIo = new CancellationTokenSource();
            await ScanPortsAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task ScanPortsAsync()
        {
            await RunIoAsync(async () =>
            {
                // The delay is not given the token, so after cancellation an in-flight pass still
                // finishes its wait before pendingIo drains.
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);
                string[] portNames = null;
                // With third-party ports allowed every system port name is tried; otherwise only
                // the names returned by Serial.Common.GetPorts.
                if (App.GlobalSettings.AllowThirdPartyPorts)
                {
                    portNames = SerialPort.GetPortNames();
                }
                else
                {
                    portNames = Serial.Common.GetPorts().ToArray();
                }

                lock (knownPorts)
                {
                    // Names of ports already open are skipped by name, so each physical port is
                    // opened once while it stays in knownPorts.
                    portNames = portNames.Except(knownPorts.Keys.Select(p => p.PortName)).ToArray();
                }

                foreach (var portName in portNames)
                {
                    SerialPort port;

                    try
                    {
                        // Ports are opened at 115200 baud before any display probe runs on them.
                        port = new SerialPort(portName, 115200);
                        // A port that fails to open, for example one in use elsewhere, is not
                        // added to knownPorts and is tried again on the next enumeration.
                        port.Open();
                    }
                    catch
                    {
                        // We don't care if this port fails to open - just move on to the next one
                        continue;
                    }


                    // A new port has been detected
                    PortFound?.Invoke(this, port);
                }

                // Fire off a scan complete event - listeners should continue to operate but should be aware no new ports/connections will be 'found'
                PortScanComplete?.Invoke(this, EventArgs.Empty);
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// runMe is started and registered inside the same lock that CancelIoAndWaitAsync uses to
        /// read the count, so a waiter cannot see an empty list between a task starting and being
        /// added. The finally removes the task whether it succeeds, fails or is cancelled, and
        /// exceptions still reach the caller.
        /// </summary>
        private async Task RunIoAsync(Func<Task> runMe)
        {
            Task task;

            lock (pendingIo)
            {
                task = runMe();
                pendingIo.Add(task);
            }

            try
            {
                await task.ConfigureAwait(continueOnCapturedContext: false);
            }
            finally
            {
                lock (pendingIo)
                {
                    pendingIo.Remove(task);
                }
            }
        }
        private void OnPortFound_UpdateList(object sender, SerialPort port)
        {
            lock (knownPorts)
            {
                // Every new port starts with toggle false, so its first probe builds a
                // DisplayExpress.
                knownPorts.Add(port, false);
            }
        }

        private void OnPortFound_UpdateUi(object sender, SerialPort port)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, SerialPort>(OnPortFound_UpdateUi), sender, port);
                return;
            }


        }
        /// <summary>
        /// Post is asynchronous, so the caller continues without waiting for func to run on the UI
        /// context; the arguments travel as one object array and are unpacked by DynamicInvoke.
        /// </summary>
        protected void PostInvoke(System.Delegate func, params object[] args)
        {
            uiCtx.Post(innerArgs => func.DynamicInvoke(innerArgs as object[]), args);
        }

        private async void OnPortScanComplete_ScanForPorts(object sender, EventArgs e)
        {            
            // Check if we don't want to continue
            if (srcCancelIo.IsCancellationRequested)
            {
                // Don't allow any new operations
                return;
            }

            await ScanPortsAsync().ConfigureAwait(false);
        }

        private async void OnDeviceLoad_LoadDevice(object sender, EventArgs e)
        {            
            await CancelIoAndWaitAsync(renewCancelToken: true).ConfigureAwait(continueOnCapturedContext: false);
            await LoadDeviceAsync(this.SelectedDevice).ConfigureAwait(continueOnCapturedContext: false);
        }        

        /// <summary>
        /// Reads the device's data under the shared token; returns true on success, false on
        /// cancellation or failure, and on failure raises DeviceLoadError instead of throwing. A
        /// null device throws before any I/O starts.
        /// </summary>
        private async Task<bool> LoadDeviceAsync(Serial.Devices.Display activeDev)
        {
            if (object.Equals(activeDev, null))
            {
                throw new ArgumentNullException("activeDev");
            }

            var progress = new Progress<double>();
            progress.ProgressChanged += OnDeviceLoad_ReportProgress;

            try
            {                
                await RunIoAsync(async () => await activeDev.ReadAsync(srcCancelIo.Token, progress).ConfigureAwait(false)).ConfigureAwait(false);               
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception e)
            {
                DeviceLoadError?.Invoke(this, e);                
                return false;
            }

            // The progress handler is unhooked before DeviceLoadSuccess so no late report reaches
            // the page after it moves on.
            progress.ProgressChanged -= OnDeviceLoad_ReportProgress;
            DeviceLoadSuccess?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void OnDeviceLoad_UpdateUi(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(OnDeviceLoad_UpdateUi), sender, e);
                return;
            }
            // Disables the whole form while the device is read; OnDeviceLoadError_ShowDialog
            // re-enables it.
            Enabled = false;
        }

        private void OnDeviceLoad_ReportProgress(object sender, double progress)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, double>(OnDeviceLoad_ReportProgress), sender, progress);
                return;
            }          
        }        

        private async void OnDeviceLoadComplete_LoadPage(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(OnDeviceLoadComplete_LoadPage), sender, e);
                return;
            }
           
            try
            {
            }
            catch (Exception ex)
            {                
                MessageBox.Show(this, ex.Message, Resources.StrErrNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnClosing_CancelAndDispose(object sender, EventArgs e)
        {
            // Blocks the UI thread until all tracked I/O has ended; the awaits inside
            // CancelIoAndWaitAsync use ConfigureAwait(false), so its own continuations do not need
            // this thread. The token is not renewed because nothing should start after closing.
            CancelIoAndWaitAsync(false).Wait();

            // knownPorts is taken before knownDisplays here; any code that holds both locks must
            // take them in this order.
            lock (knownPorts)
            {
                lock (knownDisplays)
                {
                    knownDisplays.Clear();
                }

                foreach (var knownPort in knownPorts.Keys)
                {
                    // Only ports still open are disposed; the port handed to the next page was
                    // removed from knownPorts by btnNext_Click and is left open.
                    if (knownPort.IsOpen)
                    {
                        knownPort.Dispose();
                    }
                }
                knownPorts.Clear();
            }
        }

        /// <summary>
        /// Cancels the shared token, then polls pendingIo every LoopDelayMs until it is empty, so
        /// it always waits at least one delay even when nothing is running. It only finishes once
        /// the scan loops have stopped re-adding work, which relies on their handlers checking the
        /// token.
        /// </summary>
        private async Task CancelIoAndWaitAsync(bool renewCancelToken = true)
        {
            srcCancelIo.Cancel();

            var inOperation = true;
            do
            {
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);
                lock (pendingIo)
                {
                    inOperation = pendingIo.Count > 0;
                }
            } while (inOperation);

            if (renewCancelToken)
            {
                srcCancelIo = new CancellationTokenSource();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!(selectedDevice is null))
            {
                // The next page uses the display's port as soon as it is shown, before this page
                // is closed, so the closing of this page must leave that port alone.
                lock (knownPorts)
                {
                    knownPorts.Remove(selectedDevice.Port);
                }
                // The next page gets the selected display, the next page number and the firmware
                // flag from the last found display.
                DisplayExpressConfig25 displayConfig = new DisplayExpressConfig25(selectedDevice) { TotalPages25 = TotalPages25, CurrentPage25 = CurrentPage25 + 1, PageHeaderText = PageHeaderText, ShowPageCounter = false, ShowPageCounter25 = true, OldVersion = OldVersion};

                RequestPageChange(displayConfig);
            }
        }

        /// <summary>
        /// Cancels all scanning and renews the token before leaving for the home page.
        /// </summary>
        private async void btnBack_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(btnBack_Click), sender, e);
                return;
            }
            Home25 HomePage = new Home25();
            await CancelIoAndWaitAsync().ConfigureAwait(continueOnCapturedContext: false);
            RequestPageChange(HomePage);
        }

        private void FindDisplayExpress25_Load(object sender, EventArgs e)
        {
            lblHeader.Text = PageHeaderText;
        }

        private async void btnHome_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // The marshalled call goes to btnBack_Click, which does the same work as this
                // handler.
                PostInvoke(new Action<object, EventArgs>(btnBack_Click), sender, e);
                return;
            }
            Home25 HomePage = new Home25();
            await CancelIoAndWaitAsync().ConfigureAwait(continueOnCapturedContext: false);
            RequestPageChange(HomePage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FindDisplayExpress25));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnBack = new Ralnelix.RALNELIX25.Button25();
            this.lblInstruction1 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnHome = new Ralnelix.RALNELIX25.Button25();
            this.pnlSensorInfo = new System.Windows.Forms.Panel();
            this.lblDeviceFound = new System.Windows.Forms.Label();
            this.pctDeviceFound = new System.Windows.Forms.PictureBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.pctLoadingIcon = new System.Windows.Forms.PictureBox();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlSensorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDeviceFound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).BeginInit();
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
            this.lblHeader.Location = new System.Drawing.Point(345, 31);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(457, 43);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Display Express Configuration";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Gold;
            this.btnNext.Font = new System.Drawing.Font("Aptos", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(121, 319);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(299, 47);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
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
            this.btnBack.Location = new System.Drawing.Point(25, 308);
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
            this.lblInstruction1.Location = new System.Drawing.Point(335, 99);
            this.lblInstruction1.Name = "lblInstruction1";
            this.lblInstruction1.Size = new System.Drawing.Size(637, 95);
            this.lblInstruction1.TabIndex = 8;
            this.lblInstruction1.Text = "Please plug the Display Express into your computer using the cable provided";
            this.lblInstruction1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Ralnelix.Properties.Resources.Menu___Device_Configuration_OFF__icon_only_1;
            this.pictureBox4.Location = new System.Drawing.Point(35, 166);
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
            this.btnHome.Location = new System.Drawing.Point(25, 250);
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
            this.pnlSensorInfo.Controls.Add(this.lblDeviceFound);
            this.pnlSensorInfo.Controls.Add(this.pctDeviceFound);
            this.pnlSensorInfo.Controls.Add(this.lblFirmwareVersion);
            this.pnlSensorInfo.Controls.Add(this.lblSerialNumber);
            this.pnlSensorInfo.Controls.Add(this.btnNext);
            this.pnlSensorInfo.Location = new System.Drawing.Point(384, 308);
            this.pnlSensorInfo.Name = "pnlSensorInfo";
            this.pnlSensorInfo.Size = new System.Drawing.Size(536, 384);
            this.pnlSensorInfo.TabIndex = 15;
            this.pnlSensorInfo.Visible = false;
            // 
            // lblDeviceFound
            // 
            this.lblDeviceFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeviceFound.Font = new System.Drawing.Font("Aptos", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblDeviceFound.Location = new System.Drawing.Point(3, 26);
            this.lblDeviceFound.Name = "lblDeviceFound";
            this.lblDeviceFound.Size = new System.Drawing.Size(530, 38);
            this.lblDeviceFound.TabIndex = 10;
            this.lblDeviceFound.Text = "Display Express Found";
            this.lblDeviceFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctDeviceFound
            // 
            this.pctDeviceFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctDeviceFound.Image = global::Ralnelix.Properties.Resources.Tick___Green;
            this.pctDeviceFound.Location = new System.Drawing.Point(239, 101);
            this.pctDeviceFound.Name = "pctDeviceFound";
            this.pctDeviceFound.Size = new System.Drawing.Size(83, 76);
            this.pctDeviceFound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctDeviceFound.TabIndex = 9;
            this.pctDeviceFound.TabStop = false;
            this.pctDeviceFound.Visible = false;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirmwareVersion.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblFirmwareVersion.Location = new System.Drawing.Point(149, 216);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(257, 20);
            this.lblFirmwareVersion.TabIndex = 7;
            this.lblFirmwareVersion.Text = "Display Express Found";
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSerialNumber.Location = new System.Drawing.Point(149, 180);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(257, 20);
            this.lblSerialNumber.TabIndex = 6;
            this.lblSerialNumber.Text = "Display Express Found";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctLoadingIcon
            // 
            this.pctLoadingIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctLoadingIcon.Image = global::Ralnelix.Properties.Resources.Config_OQDe_animation_v1;
            this.pctLoadingIcon.Location = new System.Drawing.Point(384, 197);
            this.pctLoadingIcon.Name = "pctLoadingIcon";
            this.pctLoadingIcon.Size = new System.Drawing.Size(536, 105);
            this.pctLoadingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLoadingIcon.TabIndex = 26;
            this.pctLoadingIcon.TabStop = false;
            // 
            // FindDisplayExpress25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.pctLoadingIcon);
            this.Controls.Add(this.pnlSensorInfo);
            this.Controls.Add(this.lblInstruction1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FindDisplayExpress25";
            this.ShowPageCounter = true;
            this.ShowPageCounter25 = true;
            this.Load += new System.EventHandler(this.FindDisplayExpress25_Load);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblInstruction1, 0);
            this.Controls.SetChildIndex(this.pnlSensorInfo, 0);
            this.Controls.SetChildIndex(this.pctLoadingIcon, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlSensorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDeviceFound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Set once in the constructor; PostInvoke depends on it being the UI thread's context.
        /// </summary>
        private SynchronizationContext uiCtx;

       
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
        private System.Windows.Forms.PictureBox pctLoadingIcon;
        private System.Windows.Forms.PictureBox pctDeviceFound;
        private System.Windows.Forms.Label lblDeviceFound;
    }
}
