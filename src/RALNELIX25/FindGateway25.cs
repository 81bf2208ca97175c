/*
 * Searches the serial ports for a gateway and, on Next, reads the gateway's sensor list before
 * handing it to the write page. ScanPortsAsync opens newly listed ports on each pass and starts
 * one ScanGatewayAsync probe per port. Each probe posts its first success and its later failures
 * to OnGatewayFound and OnGatewayLost, and only the first gateway found is kept in selectedDevice.
 * Every scan and probe step runs through RunIoAsync, which tracks it in pendingIo.
 * CancelIoAndWaitAsync can therefore cancel the shared token and wait for all IO to end, and Next,
 * Home and closing each do this before they touch a port.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Ralnelix.Properties;
using Serial.Devices;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Gateway search of the RALNELIX25 wizards. Every port is probed for a gateway; Next reads
    /// the list of sensors the gateway polls, sets it to the sensors of the kit when there is a
    /// kit, and goes on to the write page.
    /// </summary>
    public class FindGateway25 : Main25
    {
        /// <summary>
        /// Serial numbers of the sensors the kit configured, handed on by the write page. Null
        /// when the gateway is configured alone; the gateway then keeps the list it holds.
        /// </summary>
        public List<string> SensorsConfiguredAlready;

        /// <summary>
        /// Pause before each port scan pass and each probe, and the polling interval of
        /// CancelIoAndWaitAsync.
        /// </summary>
        private const int LoopDelayMs = 200;

        /// <summary>
        /// One token shared by the scan loop, every probe and their delays; it is never reassigned
        /// here, so once cancelled the page does no more scanning.
        /// </summary>
        private CancellationTokenSource srcCancelIo = new CancellationTokenSource();
        /// <summary>
        /// Ports opened by the scan and not yet lost or handed to the write page; locked because
        /// scan passes, probes and UI handlers all change it.
        /// </summary>
        private readonly List<SerialPort> knownPorts = new List<SerialPort>();

        /// <summary>
        /// Tasks now inside RunIoAsync; an empty list is what CancelIoAndWaitAsync takes as all IO
        /// stopped.
        /// </summary>
        private readonly List<Task> pendingIo = new List<Task>();

        /// <summary>
        /// Set by OnGatewayFound, cleared by OnGatewayLost, and read by Next.
        /// </summary>
        private Gateway selectedDevice;

        /// <summary>
        /// When the search was started; the not-found panel shows 25 seconds later.
        /// </summary>
        private readonly DateTime timeSearchStarted;

        public FindGateway25()
        {
            InitializeComponent();
            this.timeSearchStarted = DateTime.Now;
            // The timer starts at construction, so the 25 seconds count from here rather than from
            // when the page is shown.
            this.notFoundTimer.Start();

            // Scanning starts only once the page is shown; closing cancels and frees the ports.
            this.Shown += this.OnShown_ScanForPorts;
            this.FormClosing += this.OnClosing_CancelAndDispose;
        }

        private async void OnShown_ScanForPorts(object sender, EventArgs e)
        {
            // ScanPortsAsync catches every exception inside its loop, so none reaches this async
            // void handler.
            await this.ScanPortsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Opens every port not yet held, at 9600 baud, and starts a gateway probe on each, pass
        /// after pass until the IO is cancelled.
        /// </summary>
        private async Task ScanPortsAsync()
        {
            while (!this.srcCancelIo.IsCancellationRequested)
            {
                try
                {
                    await this.RunIoAsync(async () =>
                    {
                        // A cancel during this delay throws OperationCanceledException, which ends
                        // the loop below.
                        await Task.Delay(LoopDelayMs, this.srcCancelIo.Token).ConfigureAwait(false);

                        // The setting chooses between every port name the system lists and the
                        // list from Serial.Common.GetPorts.
                        var portNames = App.GlobalSettings.AllowThirdPartyPorts ?
                            SerialPort.GetPortNames().ToArray() : Serial.Common.GetPorts().ToArray();

                        // Ports already held open are skipped by name, so a port is opened at most
                        // once until it is lost.
                        lock (this.knownPorts)
                        {
                            portNames = portNames.Except(this.knownPorts.Select(p => p.PortName)).ToArray();
                        }

                        foreach (var portName in portNames)
                        {
                            SerialPort port;
                            try
                            {
                                // Only the baud rate is set; the other line settings keep the
                                // SerialPort defaults.
                                port = new SerialPort(portName, 9600);
                                port.Open();
                            }
                            catch
                            {
                                // Inaccessible at this time; tried again on the next pass
                                continue;
                            }

                            lock (this.knownPorts)
                            {
                                this.knownPorts.Add(port);
                            }
                            // The probe is not awaited, so the pass opens the next port at once;
                            // the probe's IO is tracked through RunIoAsync.
                            _ = this.ScanGatewayAsync(port);
                        }
                    }).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation ends the scan for good, since the token is not renewed.
                    return;
                }
                catch (Exception error)
                {
                    // A failed pass is logged and the next pass goes on.
                    Console.Error.WriteLine("Port scan failed with: {0}", error.Message);
                }
            }
        }

        /// <summary>
        /// Probes one port for a gateway again and again. The first success shows the gateway; a
        /// failure after that reports it lost; a closed port ends the probe and frees the name.
        /// </summary>
        private async Task ScanGatewayAsync(SerialPort port)
        {
            // One Gateway object serves the whole probe, so found and lost report the same
            // instance, which OnGatewayLost compares by reference.
            var gateway = new Gateway(port);
            var found = false;

            while (!this.srcCancelIo.IsCancellationRequested)
            {
                try
                {
                    await this.RunIoAsync(async () =>
                    {
                        await Task.Delay(LoopDelayMs, this.srcCancelIo.Token).ConfigureAwait(false);
                        // A successful InitializeAsync counts as the gateway answering; it repeats
                        // about every 200 ms plus the time the call itself takes.
                        await gateway.InitializeAsync(this.srcCancelIo.Token).ConfigureAwait(false);
                    }).ConfigureAwait(false);

                    if (!found)
                    {
                        found = true;
                        // The flag posts only changes. For example, success, success, failure,
                        // success posts Found, Lost, Found.
                        this.PostInvoke(new Action<Gateway>(this.OnGatewayFound), gateway);
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception error)
                {
                    Console.Error.WriteLine("gateway.InitializeAsync() failed with: {0}", error.Message);

                    if (found)
                    {
                        found = false;
                        this.PostInvoke(new Action<Gateway>(this.OnGatewayLost), gateway);
                    }

                    // A failure on a port that is still open is retried on the next loop. A closed
                    // port ends the probe, and removing it lets a later scan pass reopen the name
                    // if it is listed again.
                    if (!port.IsOpen)
                    {
                        lock (this.knownPorts)
                        {
                            this.knownPorts.Remove(port);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs one IO step and keeps its task in pendingIo until it succeeds, fails or is
        /// cancelled; after removal, the exception passes on to the caller.
        /// </summary>
        private async Task RunIoAsync(Func<Task> runMe)
        {
            Task task;

            // The task is started and registered under the same lock that CancelIoAndWaitAsync
            // reads, so a running task is always seen by the wait.
            lock (this.pendingIo)
            {
                task = runMe();
                this.pendingIo.Add(task);
            }

            try
            {
                await task.ConfigureAwait(false);
            }
            finally
            {
                lock (this.pendingIo)
                {
                    this.pendingIo.Remove(task);
                }
            }
        }

        /// <summary>
        /// Cancels the IO and waits until no tracked IO task is left. The token is not renewed,
        /// so the scan loops stay stopped.
        /// </summary>
        private async Task CancelIoAndWaitAsync()
        {
            // Cancelling wakes every delay and InitializeAsync call that holds the token, and the
            // loops stop starting new steps.
            this.srcCancelIo.Cancel();

            var inOperation = true;
            do
            {
                // No token here, since the token is already cancelled and would throw at once. If
                // the last step ends 450 ms after Cancel, the checks at about 200 and 400 ms see
                // it and the one at about 600 ms returns.
                await Task.Delay(LoopDelayMs).ConfigureAwait(false);
                lock (this.pendingIo)
                {
                    inOperation = this.pendingIo.Count > 0;
                }
            } while (inOperation);
        }

        private void OnGatewayFound(Gateway gateway)
        {
            // The first gateway found is the one configured.
            if (this.selectedDevice != null)
                return;

            this.selectedDevice = gateway;
            this.lblFirmwareVersion.Text = "Firmware Version: " + gateway.FwVersion.Actual.ToString();
            this.lblSerialNumber.Text = "Serial Number: " + gateway.SerialNumber.Actual.ToString();
            this.pctLoadingIcon.Visible = false;
            this.lblInstruction1.Visible = false;
            this.pnlNoDeviceFound.Visible = false;
            this.pnlDeviceInfo.Visible = true;
            // Same green as the designer default, as the other search pages set it.
            this.lblDeviceFound.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            // With the timer stopped, the not-found panel cannot appear again, even if the gateway
            // is later lost.
            this.notFoundTimer.Stop();
        }

        private void OnGatewayLost(Gateway gateway)
        {
            // Losses reported for other gateways are ignored. After the selected gateway is lost,
            // the next one found on any port becomes the selection.
            if (!ReferenceEquals(this.selectedDevice, gateway))
                return;

            this.selectedDevice = null;
            this.pnlDeviceInfo.Visible = false;
            this.pctLoadingIcon.Visible = true;
            this.lblInstruction1.Visible = true;
        }

        private async void btnNext_Click(object sender, EventArgs e)
        {
            // Next does nothing until a gateway has been found.
            if (this.selectedDevice is null)
                return;

            var gateway = this.selectedDevice;
            // Disabled so a second click cannot start a second read during the awaits; it is
            // enabled again only on failure.
            this.btnNext.Enabled = false;

            // The probes must stop before the read, so that none shares the port with it.
            await this.CancelIoAndWaitAsync().ConfigureAwait(true);

            // The write page takes the port over and opens it when shown, before this page is
            // closed, so the closing of this page must leave it alone.
            lock (this.knownPorts)
            {
                this.knownPorts.Remove(gateway.Port);
            }

            try
            {
                // Opened only when closed, since Open on an already open SerialPort throws.
                if (!gateway.Port.IsOpen)
                    gateway.Port.Open();

                await gateway.SensorSerialNumbers.ReadValue().ConfigureAwait(true);

                // A kit hands its sensors over; a gateway configured alone keeps its own list.
                if (this.SensorsConfiguredAlready != null)
                    gateway.SensorSerialNumbers.Target = this.SensorsConfiguredAlready.Select(uint.Parse).ToArray();
            }
            catch (Exception ex)
            {
                // The scan stays cancelled and the port is out of knownPorts, so the page does not
                // search again. selectedDevice is kept, so a new click on Next retries the same
                // gateway.
                MessageBox.Show(this, ex.Message, Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnNext.Enabled = true;
                return;
            }
            finally
            {
                // The write page opens the port again.
                gateway.Port.Close();
            }

            // The write page receives the gateway together with any Target list set above, one
            // page further on.
            var page = new WriteDeviceForm25<Gateway>(gateway)
            {
                TotalPages25 = this.TotalPages25,
                CurrentPage25 = this.CurrentPage25 + 1,
                PageHeaderText = this.PageHeaderText,
                ShowPageCounter = false,
                ShowPageCounter25 = true
            };
            this.RequestPageChange(page);
        }

        /// <summary>
        /// Also handles the hidden Back button, as wired in the designer code.
        /// </summary>
        private async void btnHome_Click(object sender, EventArgs e)
        {
            // All port and gateway IO is stopped before leaving the page.
            await this.CancelIoAndWaitAsync().ConfigureAwait(true);
            this.RequestPageChange(new Home25());
        }

        private void notFoundTimer_Tick(object sender, EventArgs e)
        {
            // More than 25 seconds without a gateway shows the not-found panel once.
            if (!this.pnlDeviceInfo.Visible && this.timeSearchStarted < DateTime.Now.AddSeconds(-25))
            {
                this.pnlNoDeviceFound.Visible = true;
                this.notFoundTimer.Stop();
            }
        }

        private void FindGateway25_Load(object sender, EventArgs e)
        {
            // Replaces the designer's default header with the text the wizard passed in.
            this.lblHeader.Text = this.PageHeaderText;
        }

        private void OnClosing_CancelAndDispose(object sender, EventArgs e)
        {
            // Blocks until every tracked IO task has ended, so no task still uses a port when it
            // is disposed below.
            if (!this.srcCancelIo.IsCancellationRequested)
                this.CancelIoAndWaitAsync().Wait();

            lock (this.knownPorts)
            {
                // Only ports still open are disposed; the gateway's port is no longer in the list
                // once the write page has it.
                foreach (var port in this.knownPorts)
                    if (port.IsOpen)
                        port.Dispose();

                this.knownPorts.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the not-found timer, so the timer is released here; the ports are
            // handled in the closing handler.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both panels start hidden, and the Back button starts hidden but calls the Home handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnBack = new Ralnelix.RALNELIX25.Button25();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnHome = new Ralnelix.RALNELIX25.Button25();
            this.lblInstruction1 = new System.Windows.Forms.Label();
            this.pctLoadingIcon = new System.Windows.Forms.PictureBox();
            this.pnlDeviceInfo = new System.Windows.Forms.Panel();
            this.lblDeviceFound = new System.Windows.Forms.Label();
            this.pctDeviceFound = new System.Windows.Forms.PictureBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.btnNext = new Ralnelix.RALNELIX25.Button25Yellow();
            this.pnlNoDeviceFound = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.notFoundTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).BeginInit();
            this.pnlDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDeviceFound)).BeginInit();
            this.pnlNoDeviceFound.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnHome);
            this.pnlLeft.Controls.Add(this.pictureBox4);
            this.pnlLeft.Controls.Add(this.btnBack);
            this.pnlLeft.Controls.SetChildIndex(this.btnBack, 0);
            this.pnlLeft.Controls.SetChildIndex(this.pictureBox4, 0);
            this.pnlLeft.Controls.SetChildIndex(this.btnHome, 0);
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
            this.lblHeader.Text = "Gateway Configuration";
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
            this.btnBack.Click += new System.EventHandler(this.btnHome_Click);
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
            this.lblInstruction1.Text = "Please plug the gateway into your computer using the cable provided";
            this.lblInstruction1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctLoadingIcon
            // 
            this.pctLoadingIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctLoadingIcon.Image = global::Ralnelix.Properties.Resources.Gateway_Front_View_lineart;
            this.pctLoadingIcon.Location = new System.Drawing.Point(384, 199);
            this.pctLoadingIcon.Name = "pctLoadingIcon";
            this.pctLoadingIcon.Size = new System.Drawing.Size(536, 105);
            this.pctLoadingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLoadingIcon.TabIndex = 26;
            this.pctLoadingIcon.TabStop = false;
            // 
            // pnlDeviceInfo
            // 
            this.pnlDeviceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDeviceInfo.Controls.Add(this.lblDeviceFound);
            this.pnlDeviceInfo.Controls.Add(this.pctDeviceFound);
            this.pnlDeviceInfo.Controls.Add(this.lblSerialNumber);
            this.pnlDeviceInfo.Controls.Add(this.lblFirmwareVersion);
            this.pnlDeviceInfo.Controls.Add(this.btnNext);
            this.pnlDeviceInfo.Location = new System.Drawing.Point(384, 199);
            this.pnlDeviceInfo.Name = "pnlDeviceInfo";
            this.pnlDeviceInfo.Size = new System.Drawing.Size(536, 493);
            this.pnlDeviceInfo.TabIndex = 15;
            this.pnlDeviceInfo.Visible = false;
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
            this.lblDeviceFound.Text = "Gateway Found";
            this.lblDeviceFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctDeviceFound
            // 
            this.pctDeviceFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctDeviceFound.Image = global::Ralnelix.Properties.Resources.Tick___Green;
            this.pctDeviceFound.Location = new System.Drawing.Point(225, 80);
            this.pctDeviceFound.Name = "pctDeviceFound";
            this.pctDeviceFound.Size = new System.Drawing.Size(83, 76);
            this.pctDeviceFound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctDeviceFound.TabIndex = 9;
            this.pctDeviceFound.TabStop = false;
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
            this.lblSerialNumber.Text = "Serial Number:";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lblFirmwareVersion.Text = "Firmware Version:";
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.BackgroundImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext.ButtonImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnNext.LabelText = "Next   >";
            this.btnNext.Location = new System.Drawing.Point(162, 428);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(212, 52);
            this.btnNext.TabIndex = 4;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlNoDeviceFound
            // 
            this.pnlNoDeviceFound.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoDeviceFound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pnlNoDeviceFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNoDeviceFound.Controls.Add(this.label1);
            this.pnlNoDeviceFound.Location = new System.Drawing.Point(355, 319);
            this.pnlNoDeviceFound.Name = "pnlNoDeviceFound";
            this.pnlNoDeviceFound.Size = new System.Drawing.Size(590, 177);
            this.pnlNoDeviceFound.TabIndex = 28;
            this.pnlNoDeviceFound.Visible = false;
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
            this.label1.Text = "No gateway has been detected. Please ensure the gateway and cable are connected via USB. If they're both connected, try disconnecting and reconnecting the USB.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // notFoundTimer
            // 
            this.notFoundTimer.Interval = 1000;
            this.notFoundTimer.Tick += new System.EventHandler(this.notFoundTimer_Tick);
            // 
            // FindGateway25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.pnlNoDeviceFound);
            this.Controls.Add(this.pnlDeviceInfo);
            this.Controls.Add(this.pctLoadingIcon);
            this.Controls.Add(this.lblInstruction1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblHeader);
            this.Name = "FindGateway25";
            this.ShowPageCounter = false;
            this.ShowPageCounter25 = true;
            this.Load += new System.EventHandler(this.FindGateway25_Load);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.lblInstruction1, 0);
            this.Controls.SetChildIndex(this.pctLoadingIcon, 0);
            this.Controls.SetChildIndex(this.pnlDeviceInfo, 0);
            this.Controls.SetChildIndex(this.pnlNoDeviceFound, 0);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLoadingIcon)).EndInit();
            this.pnlDeviceInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDeviceFound)).EndInit();
            this.pnlNoDeviceFound.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container that the designer code creates and hands to the not-found timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Button25 btnBack;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25 btnHome;
        private System.Windows.Forms.Label lblInstruction1;
        private System.Windows.Forms.PictureBox pctLoadingIcon;
        private System.Windows.Forms.Panel pnlDeviceInfo;
        private System.Windows.Forms.Label lblDeviceFound;
        private System.Windows.Forms.PictureBox pctDeviceFound;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private Button25Yellow btnNext;
        private System.Windows.Forms.Panel pnlNoDeviceFound;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Ticks every 1000 ms from construction until a gateway is found or the not-found panel is
        /// shown.
        /// </summary>
        private System.Windows.Forms.Timer notFoundTimer;
    }
}
