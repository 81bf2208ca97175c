/*
 * A wizard page that keeps scanning serial ports, probes each opened port for a display, lists the
 * displays it finds, and loads the chosen one before handing it to a page built by a factory.
 * Private events drive the work. Showing the page starts a port scan, and each newly opened port
 * raises PortFound, which records the port, lists it and starts a display probe. Every port scan
 * ends in PortScanComplete, which starts another scan. A display probe ends in
 * DisplayScanComplete, which probes the same port again, so both loops run until the shared
 * cancellation source is cancelled. knownPorts and knownDisplays are shared between worker threads
 * and the UI thread and are guarded by locking on themselves, while pendingIo lets cancellation
 * wait for running I/O to finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Serial.Devices;

using Ralnelix.Properties;
using Common;


namespace Ralnelix.Pages
{
    public class FindDisplays : Page
    {
        #region Constants

        /// <summary>
        /// Pause before each port scan and between checks of pendingIo while cancelling; it sets
        /// the pace of the endless port scan loop.
        /// </summary>
        private const int LoopDelayMs = 200;

        #endregion Constants

        #region Events

        /// <summary>
        /// Raised from the SelectedDevice setter only when the selection actually changes.
        /// </summary>
        public event EventHandler SelectedDeviceChanged;

        /// <summary>
        /// These events are raised from worker threads as well as the UI thread, so every handler
        /// that touches controls first checks InvokeRequired.
        /// </summary>
        private event EventHandler<SerialPort> PortFound;
        private event EventHandler<SerialPort> PortLost;
        private event EventHandler PortScanComplete;
        private event EventHandler<SerialPort> DisplayScanComplete;
        private event EventHandler<Display> DisplayFound;
        private event EventHandler<Display> DisplayLost;
        private event EventHandler DeviceLoad;
        /// <summary>
        /// Carries any exception from reading the device other than cancellation.
        /// </summary>
        private event EventHandler<Exception> DeviceLoadError;
        private event EventHandler DeviceLoadSuccess;

        #endregion Events
        #region Fields

        /// <summary>
        /// One source serves all scan and load I/O. Cancelling it stops the loops, because their
        /// handlers check IsCancellationRequested before starting more work. It is then replaced,
        /// except when the form closes.
        /// </summary>
        private CancellationTokenSource srcCancelIo;
        
        private Display selectedDevice;

        /// <summary>
        /// Ports opened by the scan, keyed by the SerialPort object. The value picks the display
        /// type for the next probe of an unknown display and is flipped on each such probe. For
        /// example, a port added as false is first tried as DisplayExpress and stored as true, so
        /// if that fails the next probe tries DisplayESP.
        /// </summary>
        private Dictionary<SerialPort, bool> knownPorts;
        /// <summary>
        /// Displays that initialized successfully. They are re-probed in place and used to map list
        /// selections back to Display objects.
        /// </summary>
        private List<Display> knownDisplays;

        /// <summary>
        /// Tasks started through RunIoAsync that have not finished yet; cancellation polls this
        /// list until it is empty.
        /// </summary>
        private List<Task> pendingIo;

        // Settings for the Connecting images

        private readonly Image imagePortSearchingConnected;
        private readonly Image imagePortSearchingDisconnected;

        private Image imageDeviceConnected;
        private Image imageDeviceDisconnected;

        /// <summary>
        /// Frame counter for the arrow animation, kept in range by taking it modulo
        /// imagesArrows.Length.
        /// </summary>
        private int indexCurrentImage;

        /// <summary>
        /// The first frame is the still image, and the last frame is shown while the page is
        /// disabled.
        /// </summary>
        private readonly Image[] imagesArrows;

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
        /// <summary>
        /// Ticks every 500 ms and is enabled from the start, as set in InitializeComponent.
        /// </summary>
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

        #endregion Fields
        #region Properties

        [DefaultValue(null)]
        public Display SelectedDevice
        {
            get
            {
                return selectedDevice;
            }

            // On a change, Next is enabled only when a device is set, and the list selection is
            // moved to that device's key, or cleared with -1. Setting SelectedIndex raises the
            // list handler, which calls back into this setter. The Equals check ends that re-entry
            // when the handler resolves the same device.
            set
            {
                Display oldDev = SelectedDevice;
                selectedDevice = value;

                if (!Equals(SelectedDevice, oldDev))
                {
                    bool devSelected = null != SelectedDevice;

                    menuBar.BtnNextEnabled = devSelected;

                    int selectedIndex = -1;
                    if (devSelected)
                    {
                        selectedIndex = listDevices.Items.IndexOf(GenerateDeviceKey(SelectedDevice));
                    }

                    listDevices.SelectedIndex = selectedIndex;

                    SelectedDeviceChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Builds the next page from the loaded display. An exception from it is shown as an error,
        /// and scanning then resumes.
        /// </summary>
        private Func<Display, Page> PageFactory { get; }

        #endregion Properties
        #region Construction and Destruction

        public FindDisplays(Func<Display, Page> pageFactory)
        {
            srcCancelIo = new CancellationTokenSource();

            knownPorts = new Dictionary<SerialPort, bool>();
            knownDisplays = new List<Display>();

            pendingIo = new List<Task>();

            imagePortSearchingConnected = Properties.Resources.ImgCfgCable;
            imagePortSearchingDisconnected = Properties.Resources.ImgCfgCableUnplugged;

            imageDeviceConnected = Branding.ImgOqde;
            imageDeviceDisconnected = Branding.ImgOqdeUnplugged;

            imagesArrows = new[] { Branding.Arrow0, Branding.Arrow1, Branding.Arrow2, Branding.Arrow3 };

            // Rejects a null factory before any controls are created.
            PageFactory = pageFactory ?? throw new ArgumentNullException(nameof(pageFactory));

            // Creates the controls, so it must run before the texts, images and handlers below are
            // attached to them.
            InitializeComponent();

            // ok, this is a mess.
            // since the branding could change at run time we have to
            // get all the text and images for the MenuBar in here.
            menuBar.Text = string.Format(Properties.Resources.StrFmtSelectDevice, Branding.StrOqdeLong);
            menuBar.Image = Branding.ImgOqde;

            lblIntro.Text = Properties.Resources.StrSearchingForDevices;
            lblSelectDevice.Text = Properties.Resources.StrSelectDevice;

            lblMachineName.Text = Properties.Resources.StrThisComputer;
            lblAvailablePorts.Text = Properties.Resources.StrAvailablePorts;
            lblAvailableDevices.Text = Properties.Resources.StrAvailableDevices;

            imgDevice.Image = imageDeviceDisconnected;

            imgArrowPort.Image = imagesArrows.First();
            imgArrowDevice.Image = imagesArrows.First();

            // Scanning starts only once the page is shown, not at construction.
            Shown += OnShown_ScanForPorts;

            menuBar.HomeClicked += OnMenuBarHomeClicked_GoHome;
            // Prev is wired to the same handler as Home.
            menuBar.PrevClicked += OnMenuBarHomeClicked_GoHome;
            menuBar.NextClicked += OnMenuBarNextClicked_LoadDevice;

            listDevices.SelectedIndexChanged += OnListDevicesSelectedIndexChanged_UpdateSelectedDevice;
            listDevices.MouseDoubleClick += OnListDevicesMouseDoubleClick_LoadDevice;

            tmrAnimate.Tick += OnTmrAnimateTick_UpdateArrows;

            // setup the events.
            PortFound += OnPortFound_UpdateList;
            PortFound += OnPortFound_UpdateUi;
            PortLost += OnPortLost_UpdateList;
            PortLost += OnPortLost_UpdateUi;

            // Multicast handlers run in subscription order, so the port is already in knownPorts
            // when the display probe reads its type flag. The probe does that read synchronously,
            // before its first await.
            PortFound += OnPortFound_ScanForDisplay;
            // These two handlers turn each completed scan into the next one, which forms the port
            // loop and the per-port display loops.
            PortScanComplete += OnPortScanComplete_ScanForPorts;
            DisplayScanComplete += OnDisplayScanComplete_ScanForDisplay;
            DisplayFound += OnDisplayFound_UpdateList;
            DisplayFound += OnDisplayFound_UpdateUi;
            DisplayLost += OnDisplayLost_UpdateList;
            DisplayLost += OnDisplayLost_UpdateUi;

            // A load first cancels all scanning, then reads the device, while the UI handler
            // disables the page.
            DeviceLoad += OnDeviceLoad_LoadDevice;
            DeviceLoad += OnDeviceLoad_UpdateUi;
            DeviceLoadError += OnDeviceLoadError_ShowDialog;
            DeviceLoadSuccess += OnDeviceLoadComplete_LoadPage;

            // Closing cancels all I/O and disposes the open ports.
            FormClosing += OnClosing_CancelAndDispose;
        }

        /// <summary>
        /// components holds the animation timer, which InitializeComponent creates with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Construction and Destruction
        #region Methods

        /// <summary>
        /// Starts runMe while holding the lock and registers its task, so CancelIoAndWaitAsync
        /// cannot miss it. Any synchronous work runMe does before its first await also runs under
        /// the lock. The finally block removes the task whether it completes, faults or is
        /// cancelled, and exceptions still reach the caller.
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
                await task.ConfigureAwait(false);
            }
            finally
            {
                lock (pendingIo)
                {
                    pendingIo.Remove(task);
                }
            }
        }

        /// <summary>
        /// Waits at least one delay even when nothing is pending, then polls every 200 ms until
        /// pendingIo is empty. It therefore returns only once each tracked task has reacted to the
        /// token and finished.
        /// </summary>
        private async Task CancelIoAndWaitAsync(bool renewCancelToken = true)
        {
            // notify the worker loop to stop what they're doing
            // and return.
            srcCancelIo.Cancel();

            bool isIoInProgress;
            do
            {
                await Task.Delay(LoopDelayMs)
                          .ConfigureAwait(false);

                lock (pendingIo)
                {
                    isIoInProgress = pendingIo.Count > 0;
                }
            } while (isIoInProgress);

            // still using this object somewhere
            if (renewCancelToken)
            {
                // A fresh source keeps later scans and loads from being cancelled at once. Closing
                // passes false, so the cancelled source stays in place and the loop handlers stop.
                srcCancelIo = new CancellationTokenSource();
            }
        }

        /// <summary>
        /// Opens only ports not already held, reports each one through PortFound, and always ends
        /// with PortScanComplete to start the next pass.
        /// </summary>
        private async Task ScanPortsAsync()
        {
            await RunIoAsync(async () =>
            {
                await Task.Delay(LoopDelayMs)
                          .ConfigureAwait(false);

                string[] scanPorts;
                // Chooses between every port name the system reports and the list returned by
                // Serial.Common.GetPorts.
                if (App.GlobalSettings.AllowThirdPartyPorts)
                {
                    scanPorts = SerialPort.GetPortNames();
                }
                else
                {
                    scanPorts = Serial.Common.GetPorts().ToArray();
                }

                lock (knownPorts)
                {
                    // Names are compared, because the keys are port objects. For example, if the
                    // system reports COM3 and COM4 and COM3 is already known, only COM4 is opened.
                    scanPorts = scanPorts.Except(knownPorts.Keys.Select(p => p.PortName)).ToArray();
                }

                foreach (string portName in scanPorts)
                {
                    SerialPort port;
                    try
                    {
                        port = new SerialPort(portName, 115200);
                        port.Open();
                    }
                    catch
                    {
                        // couldn't open the port, what could the user do with it anyway?
                        continue;
                    }

                    // Raised synchronously on this worker thread; its handlers add the port to
                    // knownPorts before the next pass filters by name.
                    PortFound?.Invoke(this, port);
                }

                PortScanComplete?.Invoke(this, EventArgs.Empty);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Re-initializes the display already found on this port, or builds a new one of the type
        /// chosen by the port's flag. It then reports found, lost or port-lost, and it continues
        /// the loop unless the scan was cancelled or the port closed.
        /// </summary>
        private async Task ScanDisplayAsync(SerialPort port)
        {
            Display display = null;
            // already seen this port before?
            lock (knownDisplays)
            {
                // Ports are matched by reference, so a display is reused only for the same
                // SerialPort object.
                foreach (Display known in knownDisplays)
                {
                    if (known.Port == port)
                    {
                        display = known;
                        break;
                    }
                }
            }

            bool isKnown = null != display;
            try
            {
                if (!isKnown)
                {
                    bool isEspPort;
                    lock (knownPorts)
                    {
                        // TryGetValue yields false for a port no longer in knownPorts, so such a
                        // port is tried as DisplayExpress and no flag is written.
                        if (knownPorts.TryGetValue(port, out isEspPort))
                        {
                            knownPorts[port] = !isEspPort;
                        }
                    }

                    display = isEspPort
                              ? (Display)new DisplayESP(port)
                              : new DisplayExpress(port);
                }

                await RunIoAsync(async () =>
                {
                    await display.InitializeAsync(srcCancelIo.Token).ConfigureAwait(false);
                }).ConfigureAwait(false);

                // Only a new display is announced; a known display that initializes again is left
                // in the lists as it is.
                if (!isKnown)
                {
                    DisplayFound?.Invoke(this, display);
                }
            }
            catch (OperationCanceledException) // shutdown
            {
                // Cancellation ends this port's loop without raising DisplayScanComplete;
                // ScanKnownPorts restarts it later.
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

                // A display that had worked before and now fails is removed from the lists.
                if (isKnown)
                {
                    DisplayLost?.Invoke(this, display);
                }

                // A closed port ends the loop and is dropped. An open one falls through and is
                // probed again, alternating types for an unknown display.
                if (!port.IsOpen)
                {
                    PortLost?.Invoke(this, port);

                    return;
                }
            }

            DisplayScanComplete?.Invoke(this, port);
        }

        /// <summary>
        /// Reads the device with progress reporting. It returns false on cancellation or on an
        /// error, which is routed to DeviceLoadError, and true after raising DeviceLoadSuccess.
        /// </summary>
        private async Task<bool> LoadDeviceAsync(Display activeDev)
        {
            if (null == activeDev)
            {
                throw new ArgumentNullException(nameof(activeDev));
            }

            // The progress handler checks InvokeRequired itself, so reports raised on any thread
            // reach the progress bar.
            var progress = new Progress<double>();
            progress.ProgressChanged += OnDeviceLoad_ReportProgress;

            try
            {
                await RunIoAsync(async () =>
                {
                    await activeDev.ReadAsync(srcCancelIo.Token, progress).ConfigureAwait(false);
                }).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception ex)
            {
                DeviceLoadError?.Invoke(this, ex);

                return false;
            }

            progress.ProgressChanged -= OnDeviceLoad_ReportProgress;

            DeviceLoadSuccess?.Invoke(this, EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// The cancel before a load ends the display scan of every known port, and the port scan
        /// skips known ports, so scanning resumes by starting each known port's display scan again.
        /// </summary>
        private void ScanKnownPorts()
        {
            SerialPort[] ports;
            lock (knownPorts)
            {
                // Takes a snapshot under the lock, so the events below and their handlers run
                // while the dictionary is not being enumerated.
                ports = knownPorts.Keys.ToArray();
            }

            foreach (SerialPort port in ports)
            {
                DisplayScanComplete?.Invoke(this, port);
            }
        }

        /// <summary>
        /// Builds the list text from the seven-digit zero-padded serial, a "v" firmware version, an
        /// optional parenthesised WiFi IPv4 address and "@" with the port name; for example, serial
        /// 42 on COM5 begins "0000042 v". The selection handler parses the text before the first
        /// space as the serial, so the serial must stay first. Lists find and remove items by this
        /// text, so it must be the same for the same display.
        /// </summary>
        protected string GenerateDeviceKey(Display device)
        {
            if (Equals(device, null))
            {
                throw new ArgumentNullException(nameof(device));
            }

            var sb = new StringBuilder();

            sb.AppendFormat("{0:0000000} v{1}", device.SerialNumber.Actual, device.FwVersion.Actual.ToString(2));

            if (device is IHaveWiFi wifiDevice)
            {
                sb.AppendFormat(" ({0})", wifiDevice.WiFiIpv4Address.Actual.ToString());
            }

            sb.AppendFormat(" @{0}", device.Port.PortName);

            return sb.ToString();
        }

        /// <summary>
        /// Returns the error image when the timer is stopped or there are fewer than two frames.
        /// Otherwise it returns the current frame, wrapped by the modulo.
        /// </summary>
        protected Image GetAnimatedArrowImage()
        {
            if (!tmrAnimate.Enabled || imagesArrows.Length <= 1)
            {
                return Resources.ImgError;
            }
            else
            {
                return imagesArrows[indexCurrentImage % imagesArrows.Length];
            }
        }

        /// <summary>
        /// Lays the page out on a nine-column, four-row table, in three groups of narrow, wide and
        /// narrow columns. The computer, port and device images sit in the middle groups, the lists
        /// below them and the labels above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            menuBar = new MenuBar();
            progBar = new ProgressBar();
            lblSelectDevice = new Label();
            tblLayout = new TableLayoutPanel();
            imgComputer = new PictureBox();
            imgPort = new PictureBox();
            imgDevice = new PictureBox();
            lblMachineName = new Label();
            lblAvailablePorts = new Label();
            lblAvailableDevices = new Label();
            imgArrowPort = new PictureBox();
            imgArrowDevice = new PictureBox();
            lblIntro = new Label();
            pnlPorts = new Panel();
            listPorts = new ListBox();
            pnlPortsImagePnl = new Panel();
            pictureBox1 = new PictureBox();
            pnlDevices = new Panel();
            listDevices = new ListBox();
            pnlDevicesImagePnl = new Panel();
            pictureBox2 = new PictureBox();
            tmrAnimate = new System.Windows.Forms.Timer(components);
            tblLayout.SuspendLayout();
            ((ISupportInitialize)imgComputer).BeginInit();
            ((ISupportInitialize)imgPort).BeginInit();
            ((ISupportInitialize)imgDevice).BeginInit();
            ((ISupportInitialize)imgArrowPort).BeginInit();
            ((ISupportInitialize)imgArrowDevice).BeginInit();
            pnlPorts.SuspendLayout();
            pnlPortsImagePnl.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            pnlDevices.SuspendLayout();
            pnlDevicesImagePnl.SuspendLayout();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            //
            // pageCounter
            //
            pageCounter.Location = new Point(0, 570);
            pageCounter.Size = new Size(800, 15);
            pageCounter.TabIndex = 2;
            pageCounter.TotalPages = 10;
            //
            // menuBar
            //
            menuBar.BorderStyle = BorderStyle.FixedSingle;
            menuBar.BtnHomeEnabled = true;
            menuBar.BtnNextEnabled = false;
            menuBar.BtnPrevEnabled = true;
            menuBar.Dock = DockStyle.Top;
            menuBar.Font = new Font("Aptos", 12.375f);
            menuBar.ForeColor = Color.Black;
            menuBar.Image = null;
            menuBar.Location = new Point(0, 0);
            menuBar.Name = "menuBar";
            menuBar.ShowHome = true;
            menuBar.ShowNavigation = true;
            menuBar.Size = new Size(800, 30);
            menuBar.TabIndex = 0;
            //
            // progBar
            //
            progBar.Dock = DockStyle.Bottom;
            progBar.Location = new Point(0, 585);
            progBar.Name = "progBar";
            progBar.Size = new Size(800, 15);
            progBar.Step = 1;
            progBar.Style = ProgressBarStyle.Continuous;
            progBar.TabIndex = 3;
            progBar.Visible = false;
            //
            // lblSelectDevice
            //
            lblSelectDevice.AutoSize = true;
            tblLayout.SetColumnSpan(lblSelectDevice, 3);
            lblSelectDevice.Dock = DockStyle.Fill;
            lblSelectDevice.Location = new Point(3, 293);
            lblSelectDevice.Name = "lblSelectDevice";
            lblSelectDevice.Size = new Size(260, 247);
            lblSelectDevice.TabIndex = 4;
            lblSelectDevice.Text = "lblSelectDevice";
            //
            // tblLayout
            //
            tblLayout.ColumnCount = 9;
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33193f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33193f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33193f));
            tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.0007f));
            tblLayout.Controls.Add(imgComputer, 1, 2);
            tblLayout.Controls.Add(imgPort, 4, 2);
            tblLayout.Controls.Add(imgDevice, 7, 2);
            tblLayout.Controls.Add(lblMachineName, 0, 1);
            tblLayout.Controls.Add(lblAvailablePorts, 3, 1);
            tblLayout.Controls.Add(lblAvailableDevices, 6, 1);
            tblLayout.Controls.Add(imgArrowPort, 2, 2);
            tblLayout.Controls.Add(imgArrowDevice, 5, 2);
            tblLayout.Controls.Add(lblSelectDevice, 0, 3);
            tblLayout.Controls.Add(lblIntro, 0, 0);
            tblLayout.Controls.Add(pnlPorts, 3, 3);
            tblLayout.Controls.Add(pnlDevices, 6, 3);
            tblLayout.Dock = DockStyle.Fill;
            tblLayout.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tblLayout.Location = new Point(0, 30);
            tblLayout.Name = "tblLayout";
            tblLayout.RowCount = 4;
            tblLayout.RowStyles.Add(new RowStyle());
            tblLayout.RowStyles.Add(new RowStyle());
            tblLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tblLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tblLayout.Size = new Size(800, 540);
            tblLayout.TabIndex = 1;
            //
            // imgComputer
            //
            imgComputer.Dock = DockStyle.Fill;
            imgComputer.Image = Properties.Resources.ImgComputer;
            imgComputer.Location = new Point(59, 49);
            imgComputer.Name = "imgComputer";
            imgComputer.Size = new Size(148, 241);
            imgComputer.SizeMode = PictureBoxSizeMode.Zoom;
            imgComputer.TabIndex = 3;
            imgComputer.TabStop = false;
            //
            // imgPort
            //
            imgPort.Dock = DockStyle.Fill;
            imgPort.Image = Properties.Resources.ImgCfgCableUnplugged;
            imgPort.Location = new Point(325, 49);
            imgPort.Name = "imgPort";
            imgPort.Size = new Size(148, 241);
            imgPort.SizeMode = PictureBoxSizeMode.Zoom;
            imgPort.TabIndex = 3;
            imgPort.TabStop = false;
            //
            // imgDevice
            //
            imgDevice.Dock = DockStyle.Fill;
            imgDevice.Image = Properties.Resources.ImgError;
            imgDevice.Location = new Point(591, 49);
            imgDevice.Name = "imgDevice";
            imgDevice.Size = new Size(148, 241);
            imgDevice.SizeMode = PictureBoxSizeMode.Zoom;
            imgDevice.TabIndex = 3;
            imgDevice.TabStop = false;
            //
            // lblMachineName
            //
            lblMachineName.AutoSize = true;
            tblLayout.SetColumnSpan(lblMachineName, 3);
            lblMachineName.Dock = DockStyle.Fill;
            lblMachineName.Location = new Point(3, 33);
            lblMachineName.Name = "lblMachineName";
            lblMachineName.Size = new Size(260, 13);
            lblMachineName.TabIndex = 1;
            lblMachineName.Text = "olblMachineName";
            lblMachineName.TextAlign = ContentAlignment.BottomCenter;
            //
            // lblAvailablePorts
            //
            lblAvailablePorts.AutoSize = true;
            tblLayout.SetColumnSpan(lblAvailablePorts, 3);
            lblAvailablePorts.Dock = DockStyle.Fill;
            lblAvailablePorts.Location = new Point(269, 33);
            lblAvailablePorts.Name = "lblAvailablePorts";
            lblAvailablePorts.Size = new Size(260, 13);
            lblAvailablePorts.TabIndex = 2;
            lblAvailablePorts.Text = "lblPorts";
            lblAvailablePorts.TextAlign = ContentAlignment.BottomCenter;
            //
            // lblAvailableDevices
            //
            lblAvailableDevices.AutoSize = true;
            tblLayout.SetColumnSpan(lblAvailableDevices, 3);
            lblAvailableDevices.Dock = DockStyle.Fill;
            lblAvailableDevices.Location = new Point(535, 33);
            lblAvailableDevices.Name = "lblAvailableDevices";
            lblAvailableDevices.Size = new Size(262, 13);
            lblAvailableDevices.TabIndex = 3;
            lblAvailableDevices.Text = "lblDevices";
            lblAvailableDevices.TextAlign = ContentAlignment.BottomCenter;
            //
            // imgArrowPort
            //
            tblLayout.SetColumnSpan(imgArrowPort, 2);
            imgArrowPort.Dock = DockStyle.Fill;
            imgArrowPort.Location = new Point(213, 49);
            imgArrowPort.Name = "imgArrowPort";
            imgArrowPort.Size = new Size(106, 241);
            imgArrowPort.SizeMode = PictureBoxSizeMode.Zoom;
            imgArrowPort.TabIndex = 6;
            imgArrowPort.TabStop = false;
            //
            // imgArrowDevice
            //
            tblLayout.SetColumnSpan(imgArrowDevice, 2);
            imgArrowDevice.Dock = DockStyle.Fill;
            imgArrowDevice.Location = new Point(479, 49);
            imgArrowDevice.Name = "imgArrowDevice";
            imgArrowDevice.Size = new Size(106, 241);
            imgArrowDevice.SizeMode = PictureBoxSizeMode.Zoom;
            imgArrowDevice.TabIndex = 6;
            imgArrowDevice.TabStop = false;
            //
            // lblIntro
            //
            lblIntro.AutoSize = true;
            tblLayout.SetColumnSpan(lblIntro, 5);
            lblIntro.Dock = DockStyle.Fill;
            lblIntro.Location = new Point(0, 10);
            lblIntro.Margin = new Padding(0, 10, 0, 10);
            lblIntro.Name = "lblIntro";
            lblIntro.Size = new Size(476, 13);
            lblIntro.TabIndex = 0;
            lblIntro.Text = "lblIntro";
            //
            // pnlPorts
            //
            pnlPorts.BackColor = Color.Silver;
            pnlPorts.BorderStyle = BorderStyle.FixedSingle;
            tblLayout.SetColumnSpan(pnlPorts, 3);
            pnlPorts.Controls.Add(listPorts);
            pnlPorts.Controls.Add(pnlPortsImagePnl);
            pnlPorts.Dock = DockStyle.Fill;
            pnlPorts.Location = new Point(269, 296);
            pnlPorts.Name = "pnlPorts";
            pnlPorts.Size = new Size(260, 241);
            pnlPorts.TabIndex = 5;
            //
            // listPorts
            //
            listPorts.BackColor = Color.Silver;
            listPorts.BorderStyle = BorderStyle.None;
            listPorts.Dock = DockStyle.Fill;
            listPorts.FormattingEnabled = true;
            listPorts.Location = new Point(0, 25);
            listPorts.Name = "listPorts";
            listPorts.SelectionMode = SelectionMode.None;
            listPorts.Size = new Size(258, 214);
            listPorts.Sorted = true;
            listPorts.TabIndex = 1;
            listPorts.TabStop = false;
            //
            // pnlPortsImagePnl
            //
            pnlPortsImagePnl.Controls.Add(pictureBox1);
            pnlPortsImagePnl.Dock = DockStyle.Top;
            pnlPortsImagePnl.Location = new Point(0, 0);
            pnlPortsImagePnl.Name = "pnlPortsImagePnl";
            pnlPortsImagePnl.Size = new Size(258, 25);
            pnlPortsImagePnl.TabIndex = 0;
            //
            // pictureBox1
            //
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = Branding.Finger;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(25, 25);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            //
            // pnlDevices
            //
            pnlDevices.BackColor = SystemColors.Window;
            pnlDevices.BorderStyle = BorderStyle.FixedSingle;
            tblLayout.SetColumnSpan(pnlDevices, 3);
            pnlDevices.Controls.Add(listDevices);
            pnlDevices.Controls.Add(pnlDevicesImagePnl);
            pnlDevices.Dock = DockStyle.Fill;
            pnlDevices.Location = new Point(535, 296);
            pnlDevices.Name = "pnlDevices";
            pnlDevices.Size = new Size(262, 241);
            pnlDevices.TabIndex = 6;
            //
            // listDevices
            //
            listDevices.BorderStyle = BorderStyle.None;
            listDevices.Dock = DockStyle.Fill;
            listDevices.FormattingEnabled = true;
            listDevices.Location = new Point(0, 25);
            listDevices.Name = "listDevices";
            listDevices.Size = new Size(260, 214);
            listDevices.Sorted = true;
            listDevices.TabIndex = 1;
            //
            // pnlDevicesImagePnl
            //
            pnlDevicesImagePnl.Controls.Add(pictureBox2);
            pnlDevicesImagePnl.Dock = DockStyle.Top;
            pnlDevicesImagePnl.Location = new Point(0, 0);
            pnlDevicesImagePnl.Name = "pnlDevicesImagePnl";
            pnlDevicesImagePnl.Size = new Size(260, 25);
            pnlDevicesImagePnl.TabIndex = 0;
            //
            // pictureBox2
            //
            pictureBox2.Dock = DockStyle.Left;
            pictureBox2.Image = Branding.Finger;
            pictureBox2.Location = new Point(0, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(25, 25);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 2;
            pictureBox2.TabStop = false;
            //
            // tmrAnimate
            //
            tmrAnimate.Enabled = true;
            tmrAnimate.Interval = 500;
            //
            // FindDisplays
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(tblLayout);
            Controls.Add(menuBar);
            Controls.Add(progBar);
            Name = "FindDisplays";
            ShowPageCounter = true;
            TotalPages = 10;
            Controls.SetChildIndex(progBar, 0);
            Controls.SetChildIndex(pageCounter, 0);
            Controls.SetChildIndex(menuBar, 0);
            Controls.SetChildIndex(tblLayout, 0);
            tblLayout.ResumeLayout(false);
            tblLayout.PerformLayout();
            ((ISupportInitialize)imgComputer).EndInit();
            ((ISupportInitialize)imgPort).EndInit();
            ((ISupportInitialize)imgDevice).EndInit();
            ((ISupportInitialize)imgArrowPort).EndInit();
            ((ISupportInitialize)imgArrowDevice).EndInit();
            pnlPorts.ResumeLayout(false);
            pnlPortsImagePnl.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            pnlDevices.ResumeLayout(false);
            pnlDevicesImagePnl.ResumeLayout(false);
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Methods
        #region Callbacks

        /// <summary>
        /// The source was cancelled if the page was left earlier, so it is renewed before the first
        /// scan. After that the loop keeps itself going through PortScanComplete.
        /// </summary>
        private async void OnShown_ScanForPorts(object sender, EventArgs e)
        {
            // renew the CancellationTokenSource since the last run it will have been canceled.
            srcCancelIo = new CancellationTokenSource();

            await ScanPortsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Blocking on the UI thread works here because CancelIoAndWaitAsync resumes with
        /// ConfigureAwait(false), not on this thread.
        /// </summary>
        private void OnClosing_CancelAndDispose(object sender, EventArgs e)
        {
            // notify the worker loop to stop what they're doing
            // and return.
            CancelIoAndWaitAsync(false).Wait();

            // knownPorts is locked first and knownDisplays inside it. Only open ports are
            // disposed, and both collections end up empty.
            lock (knownPorts)
            {
                lock (knownDisplays)
                {
                    knownDisplays.Clear();
                }

                foreach (SerialPort port in knownPorts.Keys)
                {
                    if (port.IsOpen)
                    {
                        port.Dispose();
                    }
                }
                knownPorts.Clear();
            }
        }

        /// <summary>
        /// Every port starts as false, so its first probe uses DisplayExpress.
        /// </summary>
        private void OnPortFound_UpdateList(object sender, SerialPort port)
        {
            lock (knownPorts)
            {
                knownPorts.Add(port, false);
            }
        }

        /// <summary>
        /// Off the UI thread, it passes the same arguments to PostInvoke and returns. The Contains
        /// check keeps a name from being listed twice, and any listed port switches the image to
        /// connected.
        /// </summary>
        private void OnPortFound_UpdateUi(object sender, SerialPort port)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, SerialPort>(OnPortFound_UpdateUi), sender, port);
                
                return;
            }

            if (!listPorts.Items.Contains(port.PortName))
            {
                listPorts.Items.Add(port.PortName);

                imgPort.Image = imagePortSearchingConnected;
            }
        }

        /// <summary>
        /// An event raised during cancellation must not start a new probe.
        /// </summary>
        private async void OnPortFound_ScanForDisplay(object sender, SerialPort port)
        {
            if (srcCancelIo.IsCancellationRequested)
            {
                return;
            }

            await ScanDisplayAsync(port).ConfigureAwait(false);
        }

        /// <summary>
        /// Displays are collected under the lock and reported afterwards. DisplayLost handlers
        /// remove from knownDisplays, which would break a running enumeration. The port is then
        /// dropped, so a later scan can open its name again.
        /// </summary>
        private void OnPortLost_UpdateList(object sender, SerialPort port)
        {
            var lostDisplays = new List<Display>();

            lock (knownDisplays)
            {
                foreach (Display display in knownDisplays)
                {
                    if (display.Port == port)
                    {
                        lostDisplays.Add(display);
                    }
                }
            }

            foreach (Display display in lostDisplays)
            {
                DisplayLost?.Invoke(this, display);
            }

            lock (knownPorts)
            {
                knownPorts.Remove(port);
            }
        }

        /// <summary>
        /// The disconnected image returns only when no port is left in the list.
        /// </summary>
        private void OnPortLost_UpdateUi(object sender, SerialPort port)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, SerialPort>(OnPortLost_UpdateUi), sender, port);

                return;
            }

            listPorts.Items.Remove(port.PortName);

            if (listPorts.Items.Count == 0)
            {
                imgPort.Image = imagePortSearchingDisconnected;
            }
        }

        /// <summary>
        /// Continues the port loop until the source is cancelled.
        /// </summary>
        private async void OnPortScanComplete_ScanForPorts(object sender, EventArgs e)
        {
            if (srcCancelIo.IsCancellationRequested)
            {
                return;
            }
            
            await ScanPortsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Continues this port's display loop until the source is cancelled.
        /// </summary>
        private async void OnDisplayScanComplete_ScanForDisplay(object sender, SerialPort port)
        {
            if (srcCancelIo.IsCancellationRequested)
            {
                return;
            }

            await ScanDisplayAsync(port).ConfigureAwait(false);
        }

        private void OnDisplayFound_UpdateList(object sender, Display display)
        {
            lock (knownDisplays)
            {
                knownDisplays.Add(display);
            }
        }

        /// <summary>
        /// The first item added is selected, and that selection sets SelectedDevice and enables
        /// Next. The list handler finds the display because UpdateList, subscribed earlier, has
        /// already added it to knownDisplays.
        /// </summary>
        private void OnDisplayFound_UpdateUi(object sender, Display display)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Display>(OnDisplayFound_UpdateUi), sender, display);

                return;
            }

            string devKey = GenerateDeviceKey(display);

            if (!listDevices.Items.Contains(devKey))
            {
                listDevices.Items.Add(devKey);

                if (listDevices.Items.Count == 1)
                {
                    listDevices.SelectedIndex = 0;
                }

                imgDevice.Image = imageDeviceConnected;
            }
        }

        private void OnDisplayLost_UpdateList(object sender, Display display)
        {
            lock (knownDisplays)
            {
                knownDisplays.Remove(display);
            }
        }

        /// <summary>
        /// Removes the item by rebuilding its key text. The disconnected image returns once no
        /// device is left in the list.
        /// </summary>
        private void OnDisplayLost_UpdateUi(object sender, Display display)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Display>(OnDisplayLost_UpdateUi), sender, display);

                return;
            }

            string devKey = GenerateDeviceKey(display);
            
            listDevices.Items.Remove(devKey);

            if (listDevices.Items.Count == 0)
            {
                imgDevice.Image = imageDeviceDisconnected;
            }
        }

        /// <summary>
        /// Scanning is cancelled and drained first, so no probe uses the port while the device is
        /// read.
        /// </summary>
        private async void OnDeviceLoad_LoadDevice(object sender, EventArgs e)
        {
            await CancelIoAndWaitAsync().ConfigureAwait(false);

            await LoadDeviceAsync(SelectedDevice).ConfigureAwait(false);
        }

        /// <summary>
        /// Disabling the page also freezes the arrows, because the timer handler checks Enabled.
        /// </summary>
        private void OnDeviceLoad_UpdateUi(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(OnDeviceLoad_UpdateUi), sender, e);

                return;
            }

            Enabled = false;

            progBar.Value = 0;
            progBar.Visible = true;
        }

        /// <summary>
        /// Progress is scaled to the bar's percent range; for example, 0.37 becomes 37.
        /// </summary>
        private void OnDeviceLoad_ReportProgress(object sender, double progress)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, double>(OnDeviceLoad_ReportProgress), sender, progress);

                return;
            }

            progBar.Value = (int)(progress * 100);
        }

        /// <summary>
        /// An open port offers Retry or Cancel, while a closed port offers only OK and is dropped
        /// through PortLost. Retry reloads at once and keeps the page disabled. The other outcomes
        /// re-enable the page, renew the source, restart each known port's display loop and start a
        /// new port scan.
        /// </summary>
        private async void OnDeviceLoadError_ShowDialog(object sender, Exception ex)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, Exception>(OnDeviceLoadError_ShowDialog), sender, ex);

                return;
            }

            SerialPort port = SelectedDevice.Port;
            bool isPortOpen = port.IsOpen;
            MessageBoxButtons btns = isPortOpen ? MessageBoxButtons.RetryCancel : MessageBoxButtons.OK;

            string msg = string.Format(Properties.Resources.StrDeviceReadFail, Branding.StrOqdeShort, ex.Message);

            var dlgRes = MessageBox.Show(this, msg, Properties.Resources.StrFailed, btns, MessageBoxIcon.Error);

            if (isPortOpen)
            {
               if(dlgRes == DialogResult.Retry)
               {
                        await LoadDeviceAsync(SelectedDevice)
                                    .ConfigureAwait(false);
                        return;
                   
               }
                

              
            }
            else
            {
                PortLost?.Invoke(this, port);
            }
            progBar.Visible = false;
            Enabled = true;

            await CancelIoAndWaitAsync().ConfigureAwait(false);

            ScanKnownPorts();
            await ScanPortsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// On success, the device and its port leave both collections, so closing this page does
        /// not dispose the port handed to the next page. The new page continues the page count.
        /// </summary>
        private async void OnDeviceLoadComplete_LoadPage(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(OnDeviceLoadComplete_LoadPage), sender, e);

                return;
            }

            lock (knownDisplays)
            {
                knownDisplays.Remove(SelectedDevice);
            }

            lock (knownPorts)
            {
                knownPorts.Remove(SelectedDevice.Port);
            }

            try
            {
                var page = PageFactory(SelectedDevice);
                page.TotalPages = TotalPages;
                page.CurrentPage = CurrentPage + 1;
                RequestPageChange(page);
            }
            catch (Exception exPageFactory)
            {
                MessageBox.Show(this, exPageFactory.Message, Resources.StrErrNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Error);

                progBar.Visible = false;
                Enabled = true;

                lock (knownPorts)
                {
                    // Puts the device back with a flag equal to its own type, so if it is later
                    // lost, its next probe tries the same type first. Scanning then restarts as
                    // after a load error.
                    knownPorts.Add(SelectedDevice.Port, SelectedDevice is DisplayESP);
                }
                lock (knownDisplays)
                {
                    knownDisplays.Add(SelectedDevice);
                }

                await CancelIoAndWaitAsync().ConfigureAwait(false);

                ScanKnownPorts();
                await ScanPortsAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Cancels and drains all I/O before switching to the Home page.
        /// </summary>
        private async void OnMenuBarHomeClicked_GoHome(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(OnMenuBarHomeClicked_GoHome), sender, e);

                return;
            }
            
            var page = new Home();

            await CancelIoAndWaitAsync().ConfigureAwait(false);

            RequestPageChange(page);
        }

        /// <summary>
        /// Next loads the selected device through the same event as a double click.
        /// </summary>
        private void OnMenuBarNextClicked_LoadDevice(object sender, EventArgs e)
        {
            DeviceLoad?.Invoke(sender, e);
        }

        [SuppressMessage("ReSharper", "LocalizableElement",
                         Justification = "Hardcoded strings are OK here.")]
        private void OnTmrAnimateTick_UpdateArrows(object sender, EventArgs e)
        {
            // While the page is disabled, both arrows show the last frame and the animation
            // restarts from frame 0.
            if (!Enabled)
            {
                var lastImage = imagesArrows[imagesArrows.Length - 1];

                imgArrowPort.Image = lastImage;
                imgArrowDevice.Image = lastImage;

                // jump back to the first image
                indexCurrentImage = 0;

                return;
            }

            var stillImage = imagesArrows[0];
            var animateImage = GetAnimatedArrowImage();
            
            imgArrowPort.Image = animateImage;
            // The device arrow animates only while at least one port is listed. The index steps 0,
            // 1, 2, 3 and back to 0.
            imgArrowDevice.Image = (listPorts.Items.Count == 0 ? stillImage : animateImage);

            indexCurrentImage = (1 + indexCurrentImage) % imagesArrows.Length;
        }

        private void OnListDevicesSelectedIndexChanged_UpdateSelectedDevice(object sender, EventArgs e)
        {
            Display selectedDev = null;

            if (0 <= listDevices.SelectedIndex && listDevices.SelectedIndex < listDevices.Items.Count)
            {
                // Takes the text before the first space as the serial; for example, "0000042 v…"
                // parses to 42. If the index is out of range or no known display has that serial,
                // the selection becomes null, and when serials repeat the first match wins.
                if (long.TryParse(listDevices.SelectedItem.ToString().Split(' ')[0], out long serial))
                {
                    lock (knownDisplays)
                    {
                        selectedDev = knownDisplays.Find(d => d.SerialNumber.Actual == serial);
                    }
                }
            }

            SelectedDevice = selectedDev;
        }

        private void OnListDevicesMouseDoubleClick_LoadDevice(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns a negative value off the items, so the range check ignores
            // double clicks on empty space. Selecting the item first makes the load use it.
            int itemIndex = listDevices.IndexFromPoint(e.Location);
            if (0 <= itemIndex && itemIndex < listDevices.Items.Count)
            {
                listDevices.SelectedIndex = itemIndex;

                DeviceLoad?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion Callbacks
    }
}
