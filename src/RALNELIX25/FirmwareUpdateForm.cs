/*
 * Drives a firmware rewrite of a connected sensor over its serial port through the ds30 loader,
 * then writes a few settings back to the sensor. When the page is shown, the sensor's reported
 * version and the downgrade flag pick a hex file and the button label, and the loader is
 * initialised. Pressing the button starts a one-second timer whose ticks call StartSearch until a
 * write succeeds. Loader events are marshalled onto the UI thread, where they drive the progress
 * bar and the failure screen and are logged into txtInfo. After a successful write,
 * ProcessComplete waits ten seconds, runs SetFTC, closes and disposes the sensor and shows the
 * completion screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Common;
using ds30Loader;
using System.Diagnostics;
using Ralnelix.Properties;
using Serial.Devices;

namespace Ralnelix.RALNELIX25
{
    public partial class FirmwareUpdateForm : Main25
    {
        /// <summary>
        /// Set by the main constructor. Its port name feeds the loader settings, and
        /// ProcessComplete closes and disposes both the port and the sensor after a successful
        /// update.
        /// </summary>
        private Sensor sensor;
        /// <summary>
        /// Hex file name chosen in FirmwareUpdateForm_Shown. StartSearch looks it up under
        /// Resources/FirmwareVersions in the application base directory.
        /// </summary>
        string firmwareFileToUse = "";

        const string fwVersion451 = "602-0007-4.051 - OQSx-G2 Firmware Updater.hex";
        const string fwVersion452 = "602-0007-4.052 - OQSx-G2 Firmware Updater.hex";
        const string fwVersion453 = "602-0007-4.053 - OQSx-G2 Firmware Updater.hex";
        const string fwVersion461 = "602-0007-4.061 - OQSx-G2 Firmware Updater.hex";
        const string fwVersion462 = "602-0007-4.062 - OQSx-G2 Firmware Updater.hex";
        const string fwVersion463 = "602-0007-4.063 - OQSx-G2 Firmware Updater.hex";
        /// <summary>
        /// The main constructor replaces this with its argument, which defaults to false. True
        /// selects the older file in each version family.
        /// </summary>
        bool _downgrade = true;
        public long newSerialNumber = 0;
        /// <summary>
        /// Set by the loader's STARTED event and never cleared. It decides whether a FAILED event
        /// shows the failure screen.
        /// </summary>
        bool processStarted = false;
        System.Threading.CancellationToken cancellationToken;

        /// <summary>
        /// Progress sink handed to WriteAsync in SetFTC.
        /// </summary>
        System.IProgress<double> ftcProgress = new System.Progress<double>();

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Off the UI thread, this re-posts itself with the same arguments, so the page change
            // always happens on the form's thread.
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action<object, EventArgs>(btnHome_Click), sender, e);
                return;
            }

            var home = new Home25();
            this.RequestPageChange(home);
        }

        #region Constructors and Form Handlers

        public FirmwareUpdateForm()
        {
            InitializeComponent();
        }

        // FUNCTION: instantiate the Firmware Update Form.
        public FirmwareUpdateForm(Sensor sensor, bool downgrade = false, long newSerialNumber = 0)
        {
            _downgrade = downgrade;
            this.sensor = sensor;
            InitializeComponent();

            // Subscribes for the form's lifetime; FormClosing removes the same handler.
            ds30Loader.clsds30Events.ds30Event += new ds30Loader.clsds30Events.ds30EventDelegate(
                          ds30LoaderEventHandler);

            this.newSerialNumber = newSerialNumber;
        }
        #endregion

        #region DS30 events

        private delegate void ds30WritingDelegate(object obj, ds30Loader.clsds30EventArgs e);

        private void ds30LoaderEventHandler(object obj, ds30Loader.clsds30EventArgs e)
        {
            // Events raised off the UI thread are queued with BeginInvoke and run later without
            // blocking the raiser. Events already on the UI thread are handled inline.
            if (txtInfo.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                ds30WritingDelegate d = new ds30WritingDelegate(ds30LoaderEventHandler2);
                this.BeginInvoke(d, new object[] { obj, e });
                return;
            }
            ds30LoaderEventHandler2(obj, e);
        }

        private void ds30LoaderEventHandler2(object obj, ds30Loader.clsds30EventArgs e)
        {
            // Each status updates the UI as needed and then leaves the switch, so every message
            // still reaches AddInfoText at the end. An unknown status adds an extra note first.
            switch (e.status)
            {
                case clsds30EventArgs.StatusType.VERIFIED:
                    {
                        if (e.operation == clsds30EventArgs.OperationType.WRITE)
                        {
                            bool writeOK = (bool)e.data1;
                            bool expectedResponse = (bool)e.data2;
                            clsds30Hex hex = (clsds30Hex)e.data3;
                            break;
                        }
                        else if (e.data1 is bool)
                        {
                            bool writeOK = (bool)e.data1;
                            break;
                        }
                        break;
                    }
                case clsds30EventArgs.StatusType.FAILED:
                    {
                        // Write failures that come before any STARTED are ignored. This lets the
                        // one-second timer keep retrying StartSearch while the sensor is still
                        // being replugged. The failure screen only appears once a write has
                        // actually begun, or when the hex file cannot be parsed.
                        if (processStarted || e.operation == clsds30EventArgs.OperationType.PARSE)
                        {
                            lblFailed.Visible = true;
                            btnTryAgain.Visible = true;
                            progressBar.Visible = false;
                            txtInfo.Visible = false;
                        }
                        break;
                    }
                case clsds30EventArgs.StatusType.PROGRESS:
                    {
                        // data1 is the current position and must lie within the Minimum and
                        // Maximum set by the STARTED event.
                        int progress = (int)e.data1;
                        progressBar.Value = progress;
                        break;
                    }
                case clsds30EventArgs.StatusType.STARTED:
                    {
                        // Swaps the searching animation for the progress bar and changes the label
                        // text. data1 and data2 give the start and end of the range that later
                        // PROGRESS values fall in.
                        UpdateStartedUpdateLabels();
                        int progress = (int)e.data1;
                        int progressEnd = (int)e.data2;
                        progressBar.Value = 0;
                        progressBar.Minimum = progress;
                        progressBar.Maximum = progressEnd;
                        progressBar.Visible = true;

                        processStarted = true;
                        break;
                    }
                case clsds30EventArgs.StatusType.SUCCEEDED:
                    {
                        break;
                    }
                case clsds30EventArgs.StatusType.BL_MTD_CHANGED:
                    {
                        break;
                    }
                case clsds30EventArgs.StatusType.AUTODETECT_IN_PROGRESS:
                    {
                        break;
                    }
                case clsds30EventArgs.StatusType.AUTODETECT_FINISHED:
                    {
                        break;
                    }
                case clsds30EventArgs.StatusType.AUTODETECT_FAILED:
                    {
                        break;
                    }
                default:
                    txtInfo.Text += "Unhandled event status" + Environment.NewLine;
                    break;
            }
            // With tabLevel 2 the message starts on a new line with eight spaces in front. A
            // negative tabLevel appends it to the current line without indentation.
            AddInfoText(e.message, e.tabLevel);
        }

        /// <summary>
        /// Makes one full attempt: it looks up the device definition, parses the chosen hex file
        /// and writes it to the sensor's port. Each failure path logs a line, restores the cursor
        /// and returns false, so retryTimer_Tick restarts the timer for another try a second later.
        /// Returning true leads to ProcessComplete.
        /// </summary>
        private bool StartSearch()
        {
            this.Cursor = Cursors.WaitCursor;

            // A null result means the loader's device database has no entry under this name.
            clsds30Device deviceToWpc = clsds30DeviceDb.DeviceGet("PIC18F26K80");

            if (deviceToWpc == null)
            {
                AddInfoText("Unknown device, write aborted.", 0);
                this.Cursor = Cursors.Default;
                return false;
            }

            //create new hex file
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string strFile = Path.Combine(dir, "Resources", "FirmwareVersions", firmwareFileToUse);
            clsds30Hex hexToWpc = new clsds30Hex(strFile);

            //parse hex file
            clsds30ParseSettings ds30ParseSettings = new clsds30ParseSettings();
            ds30ParseSettings.device = deviceToWpc;
            ds30ParseSettings.addChecksum = false;
            ds30ParseSettings.allowBlOverwrite = false;
            ds30ParseSettings.dontWriteEmptyPages = false;
            ds30ParseSettings.noGotoBl = false;
            ds30ParseSettings.noGotoUserApp = false;
            ds30ParseSettings.writeConfigs = false;
            ds30ParseSettings.blPlacementP = 1;
            ds30ParseSettings.blSizeP = 1;

            bool readOk = false;
            // The outcome comes back through the ref flag readOk, which the next line checks
            // before any write is tried.
            hexToWpc.ParseHexFile(ds30ParseSettings, false, 0, ref readOk);
            if (!readOk)
            {
                AddInfoText("Parse of hex file failed, write aborted.", 0);
                this.Cursor = Cursors.Default;
                return false;
            }

            //write to device
            bool writeOK = false;
            clsds30Settings ds30Settings = new clsds30Settings();
            Setupds30Settings(ref ds30Settings, sensor.Port.PortName);


            // The timer tick that calls this runs on the UI thread, so the form stays busy until
            // WriteDevice returns. The wait cursor covers that time.
            clsds30Loader.separateThread = false; //write on main thread

            clsds30Loader.WriteDevice(deviceToWpc, hexToWpc, ds30Settings, 0, ref writeOK);
            if (!writeOK)
            {
                AddInfoText("Write failed", 0);
                this.Cursor = Cursors.Default;
                return false;
            }

            AddInfoText("Write completed successfully", 0);

            this.Cursor = Cursors.Default;

            return true;
        }

        /// <summary>
        /// Only the port, the speed and flash writing are set; every other loader setting keeps its
        /// default.
        /// </summary>
        void Setupds30Settings(ref clsds30Settings ds30Settings, string comport)
        {
            ds30Settings.portName = comport;
            ds30Settings.baudRate = 38400;
            ds30Settings.writeFlash = true;
        }

        private void FirmwareUpdateForm_Shown(object sender, EventArgs e)
        {
            // Runs first, so the apply button becomes visible before any version check.
            FTCIsSetUpdateUI();

            // Worked example: a sensor reporting 4.052 gets 4.051 when downgrading and 4.053 when
            // updating. A sensor on 4.060 can be updated to 4.063 but not downgraded. Any version
            // outside these lists shows a message and returns to the find page before the loader
            // is touched.
            if(_downgrade)
            {
                if (sensor.TDVersion == "4.053" || sensor.TDVersion == "4.052")
                {
                    firmwareFileToUse = fwVersion451;
                    btnNext.LabelText = "Downgrade to Firmware Version 4.051";
                }
                else if (sensor.TDVersion == "4.063" || sensor.TDVersion == "4.062")
                {
                    firmwareFileToUse = fwVersion461;
                    btnNext.LabelText = "Downgrade to Firmware Version 4.061";
                }
                else
                {
                    MessageBox.Show("Firmware version not supported.");
                    GoBackToStart();
                    return;
                }
            }
            else
            {
                if (sensor.TDVersion == "4.050" || sensor.TDVersion == "4.051" || sensor.TDVersion == "4.052")
                {
                    firmwareFileToUse = fwVersion453;
                    btnNext.LabelText = "Update to Firmware Version 4.053";
                }
                else if (sensor.TDVersion == "4.060" || sensor.TDVersion == "4.061" || sensor.TDVersion == "4.062")
                {
                    firmwareFileToUse = fwVersion463;
                    btnNext.LabelText = "Update to Firmware Version 4.063";
                }
                else
                {
                    MessageBox.Show("Firmware version not supported.");
                    GoBackToStart();
                    return;
                }
            }


            //initialize ds30 loader
            string exeDir = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

            bool initOk = false;
            try
            {
                // Any exception from Initialize is caught here and leaves initOk false, which
                // leads to the warning below.
                clsds30Loader.Initialize(exeDir, 0, ref initOk);
            }
            catch{ }

            if (!initOk)
            {
                MessageBox.Show("Failed to initialize ds30 Loader.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }

            //fill supported devices list
            object[] name2Add = clsds30DeviceDb.DeviceFamiliesGetNameList();
            // Logs every device of every family the loader knows into txtInfo, one line each with
            // no indentation.
            foreach (object obj in name2Add)
            {
                ChipFamily chipFamily = clsds30DeviceDb.DeviceFamilyGet((string)obj);
                SortedList<string, clsds30Device> devices = chipFamily.DevicesGet();
                foreach (clsds30Device dev in devices.Values)
                {
                    AddInfoText("Supported device: " + dev.name, 0);
                }
            }
        }

        private void FTCIsSetUpdateUI()
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action(FTCIsSetUpdateUI));
                return;
            }

            pctWritingFTC.Visible = false;
            btnNext.Visible = true;
        }

        /// <summary>
        /// Opens the port if it is closed, reads the three values from the sensor, sets new targets
        /// for them and sends all of them in one WriteAsync call. Convert.ToUInt32 throws
        /// OverflowException if newSerialNumber is negative or above uint.MaxValue. Like any other
        /// exception, it still passes through the finally block that closes the port.
        /// </summary>
        private async Task SetFTC(Sensor sensor)
        {
            if (!sensor.Port.IsOpen)
                sensor.Port.Open();

            try
            {
                await sensor.FilterRollingAvg.ReadValue(cancellationToken).ConfigureAwait(true);
                await sensor.CalGain.ReadValue(cancellationToken).ConfigureAwait(true);
                await sensor.SerialNumberWritable.ReadValue(cancellationToken).ConfigureAwait(true);


                sensor.FilterRollingAvg.Target = 1;
                sensor.CalGain.Target = 343.175f;
                sensor.SerialNumberWritable.Target = Convert.ToUInt32(newSerialNumber);
                await sensor.WriteAsync(cancellationToken, false, ftcProgress).ConfigureAwait(true);
            }
            finally
            {
                // Closed on failure too, so a later attempt can open the port again.
                sensor.Port.Close();
            }
        }

        #endregion

        private void btnTryAgain_Click(object sender, EventArgs e)
        {
            GoBackToStart();
        }

        /// <summary>
        /// Used by Try Again (labelled "Update Another Sensor" after a success), by Back and by the
        /// unsupported-version path. It starts over on a new sensor-finding page with the page
        /// counter hidden, re-posting itself first when called off the UI thread.
        /// </summary>
        private void GoBackToStart()
        {
            if (this.InvokeRequired)
            {
                this.PostInvoke(new Action(GoBackToStart));
                return;
            }

            FirmwareUpdateFindSensor firmwareUpdateStartForm = new FirmwareUpdateFindSensor();
            firmwareUpdateStartForm.ShowPageCounter25 = false;
            this.RequestPageChange(firmwareUpdateStartForm);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            GoBackToStart();
        }

        private void FirmwareUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopped first so that no further tick calls StartSearch after the page closes.
            retryTimer.Stop();
            // The loader's event is static, so a closed page stops taking it.
            ds30Loader.clsds30Events.ds30Event -= new ds30Loader.clsds30Events.ds30EventDelegate(
                          ds30LoaderEventHandler);
        }
    }
}
