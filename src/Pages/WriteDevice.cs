/*
 * Writes a device's configuration over its port and shows the progress as a row of arrow images.
 * The constructor fills the serial and firmware labels and picks names and pictures by whether the
 * device is a Sensor or an IDisplay. When the page is shown, a retry loop opens the port, checks
 * that the serial number is unchanged, then writes while a Progress<double> drives the arrow
 * colouring. The Home button starts disabled and is enabled only after that loop ends; closing is
 * refused while it stays disabled.
 */
using Serial.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralnelix.Pages
{
    /// <summary>
    /// Only Sensor and IDisplay devices get their own name and picture; any other DeviceBase type
    /// shows the error title and image.
    /// </summary>
    public class WriteDevice<T> : Page where T : DeviceBase
    {
        private readonly T device;
        /// <summary>
        /// The long name goes into the menu title; the short name goes into the write-failure text
        /// of the retry dialog.
        /// </summary>
        private string deviceNameLong;
        private string deviceNameShort;

        private IContainer components = null;

        private MenuBar menuBar;
        private TableLayoutPanel tblLayout;
        private ToolTip tip;
        private PictureBox imgComputer;
        private Label lblWriting;
        private Label lblSerial;
        private Label lblFwVersion;
        private Label olblFwVersion;
        private Label olblSerial;
        private TableLayoutPanel tblInfo;
        private PictureBox imgDevice;
        private PictureBox imgArrow0;
        private PictureBox imgArrow1;
        private PictureBox imgArrow2;
        private PictureBox imgArrow3;
        private PictureBox imgArrow4;
        private PictureBox imgArrow5;
        private PictureBox imgArrow6;
        private PictureBox imgArrow7;
        private PictureBox imgArrowDot;

        public WriteDevice(T Device)
        {
            InitializeComponent();

            device = Device ?? throw new ArgumentNullException("Device");

            lblSerial.Text = Properties.Resources.StrSerialNumber;
            lblFwVersion.Text = Properties.Resources.StrFwVersion;

            olblSerial.Text = string.Format(Properties.Resources.StrSerialNumberFormat, device.SerialNumber.Actual);
            olblFwVersion.Text = device.FwVersion.Actual.ToString(2);

            bool error = false;
            if (device is Sensor sensor)
            {
                deviceNameLong = Branding.StrOqsxLong;
                deviceNameShort = Branding.StrOqsxShort;
                menuBar.Text = string.Format(Properties.Resources.StrFmtConfigureDevice, Branding.StrOqsxLong);
                // Firmware below 4.0 selects the older sensor picture, 4.0 and above the newer
                // one; the menu bar and the device picture get the same image.
                menuBar.Image = imgDevice.Image = sensor.FwVersion < new Version(4, 0) ? Properties.Resources.ImgOqsx : Branding.ImgOqsx2;
            }
            else if (device is IDisplay)
            {
                deviceNameLong = Branding.StrOqdeLong;
                deviceNameShort = Branding.StrOqdeShort;
                menuBar.Text = string.Format(Properties.Resources.StrFmtConfigureDevice, Branding.StrOqdeLong);
                menuBar.Image = imgDevice.Image = Branding.ImgOqde;
            }
            else
            {
                error = true;
            }

            if (error)
            {
                deviceNameLong = Branding.StrCompany + " device";
                deviceNameShort = "device";
                menuBar.Text = Properties.Resources.StrErrorOccured;
                menuBar.Image = imgDevice.Image = Properties.Resources.ImgError;
            }
            else
            {
                menuBar.Text = string.Format(Properties.Resources.StrFmtConfigureDevice, deviceNameLong);
            }

            lblWriting.Text = Properties.Resources.StrWritingToDevice;
        }

        private async void WriteDevice_Shown(object sender, EventArgs e)
        {
            var progress = new Progress<double>();
            progress.ProgressChanged += new EventHandler<double>(Progress_ProgressUpdated);

            bool success = false;
            bool cancelled = false;
            do
            {
                try
                {
                    if (!device.Port.IsOpen)
                        device.Port.Open();

                    // The cached serial is kept before it is read again from the hardware; a
                    // different value means another unit is attached, so the loop stops without
                    // writing.
                    long prevSerialNumber = device.SerialNumber.Actual;
                    await device.SerialNumber.ReadValue(System.Threading.CancellationToken.None).ConfigureAwait(true);
                    if ((long)device.SerialNumber != prevSerialNumber)
                    {
                        lblWriting.Text = Properties.Resources.StrFailed;
                        MessageBox.Show(ParentForm, Properties.Resources.StrDeviceChanged, Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Another device is attached: nothing is written to it.
                        break;
                    }

                    // ConfigureAwait(true) resumes on the UI thread, which the label and
                    // MessageBox calls after it need.
                    await device.WriteAsync(System.Threading.CancellationToken.None, false, progress).ConfigureAwait(true);

                    lblWriting.Text = Properties.Resources.StrDeviceWriteSuccess;
                    success = true;

                    MessageBox.Show(ParentForm, Properties.Resources.StrDlgDeviceWriteSuccess, Properties.Resources.StrConfigurationSuccessful, MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                catch (Exception ex)
                {
                    // Any exception from opening, reading or writing ends up here; Retry runs the
                    // whole sequence again, serial check included, and Cancel ends the loop with
                    // success still false.
                    if (MessageBox.Show(ParentForm, string.Format(Properties.Resources.StrDeviceWriteFail, deviceNameShort, ex.Message), Properties.Resources.StrFailed, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                        cancelled = true;
                }
            }
            while (!success && !cancelled);

            // Home is enabled on success, cancel and serial mismatch alike, and that is what lets
            // WriteDevice_FormClosing allow closing again.
            menuBar.BtnHomeEnabled = true;

            // A new delegate for the same method and target compares equal, so this removes the
            // handler added above.
            progress.ProgressChanged -= new EventHandler<double>(Progress_ProgressUpdated);
        }

        private void WriteDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!menuBar.BtnHomeEnabled)
            {
                e.Cancel = true;
                MessageBox.Show(Properties.Resources.StrDlgCannotCloseWhileWriting, Properties.Resources.StrFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Action on the change of the progess.<br/>
        /// Colours the arrow images according to the progress.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="progress">The progress, from 0 to 1.</param>
        private void Progress_ProgressUpdated(object sender, double progress)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, double>(Progress_ProgressUpdated), sender, progress);
                return;
            }

            const string nameFormat = "imgArrow{0}";
            // Looks up imgArrow0, imgArrow1, ... in order until a name is missing, so imgArrowDot
            // is never included; the keys count only the matches that are PictureBoxes.
            var arrows = new SortedDictionary<int, PictureBox>();
            {
                int i = 0, ridx = 0;
                while (true)
                {
                    string name = string.Format(nameFormat, ridx);
                    if (tblLayout.Controls.IndexOfKey(name) < 0)
                        break;

                    if (tblLayout.Controls[name] is PictureBox pb)
                        arrows.Add(i++, pb);

                    ridx++;
                }
            }

            var head = arrows.Last();
            var rest = arrows.Take(arrows.Count() - 1);

            // With the eight designer arrows, imgArrow7 is the head and keys 0 to 6 are dashes.
            // Progress 0.5 gives position 4, so dashes 0 to 4 are coloured and 5 and 6 stay gray.
            // Dash 0 is coloured even at progress 0, because 0 < 0 is false.
            double position = arrows.Count * progress;

            foreach (var kvp in rest)
                kvp.Value.Image = position < kvp.Key ? Branding.ArrowDashGray : Branding.ArrowDash;

            // The head turns coloured only once progress reaches 1.0.
            head.Value.Image = progress < 1.0 ? Branding.ArrowHeadGray : Branding.ArrowHead;
        }

        private void MenuBar_HomeClicked(object sender, EventArgs e)
        {
            device.Dispose();
            RequestPageChange(new Home());
        }

        #region IDisposable

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable
        /// <summary>
        /// The arrow controls must keep their imgArrow{n} names for Progress_ProgressUpdated to
        /// find them. The Home button starts disabled here, and the closing guard relies on that
        /// until the write loop finishes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuBar = new Ralnelix.MenuBar();
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.imgComputer = new System.Windows.Forms.PictureBox();
            this.lblWriting = new System.Windows.Forms.Label();
            this.tblInfo = new System.Windows.Forms.TableLayoutPanel();
            this.olblFwVersion = new System.Windows.Forms.Label();
            this.olblSerial = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblFwVersion = new System.Windows.Forms.Label();
            this.imgDevice = new System.Windows.Forms.PictureBox();
            this.imgArrow0 = new System.Windows.Forms.PictureBox();
            this.imgArrow1 = new System.Windows.Forms.PictureBox();
            this.imgArrow2 = new System.Windows.Forms.PictureBox();
            this.imgArrow3 = new System.Windows.Forms.PictureBox();
            this.imgArrow4 = new System.Windows.Forms.PictureBox();
            this.imgArrow5 = new System.Windows.Forms.PictureBox();
            this.imgArrow6 = new System.Windows.Forms.PictureBox();
            this.imgArrow7 = new System.Windows.Forms.PictureBox();
            this.imgArrowDot = new System.Windows.Forms.PictureBox();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.tblLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgComputer)).BeginInit();
            this.tblInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrowDot)).BeginInit();
            this.SuspendLayout();
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(0, 733);
            this.pageCounter.Size = new System.Drawing.Size(1027, 15);
            this.pageCounter.TotalPages = 10;
            this.pageCounter.Visible = true;
            // 
            // menuBar
            // 
            this.menuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuBar.BtnHomeEnabled = false;
            this.menuBar.BtnNextEnabled = false;
            this.menuBar.BtnPrevEnabled = false;
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuBar.ForeColor = System.Drawing.Color.White;
            this.menuBar.Image = null;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.ShowHome = true;
            this.menuBar.ShowNavigation = false;
            this.menuBar.Size = new System.Drawing.Size(1027, 30);
            this.menuBar.TabIndex = 0;
            this.menuBar.HomeClicked += new System.EventHandler(this.MenuBar_HomeClicked);
            // 
            // tblLayout
            // 
            this.tblLayout.AutoSize = true;
            this.tblLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLayout.ColumnCount = 11;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.7F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.4F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblLayout.Controls.Add(this.imgComputer, 0, 1);
            this.tblLayout.Controls.Add(this.lblWriting, 0, 0);
            this.tblLayout.Controls.Add(this.tblInfo, 0, 6);
            this.tblLayout.Controls.Add(this.imgDevice, 10, 1);
            this.tblLayout.Controls.Add(this.imgArrow0, 2, 3);
            this.tblLayout.Controls.Add(this.imgArrow1, 3, 3);
            this.tblLayout.Controls.Add(this.imgArrow2, 4, 3);
            this.tblLayout.Controls.Add(this.imgArrow3, 5, 3);
            this.tblLayout.Controls.Add(this.imgArrow4, 6, 3);
            this.tblLayout.Controls.Add(this.imgArrow5, 7, 3);
            this.tblLayout.Controls.Add(this.imgArrow6, 8, 3);
            this.tblLayout.Controls.Add(this.imgArrow7, 9, 2);
            this.tblLayout.Controls.Add(this.imgArrowDot, 1, 3);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayout.Location = new System.Drawing.Point(0, 30);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.Padding = new System.Windows.Forms.Padding(5);
            this.tblLayout.RowCount = 7;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayout.Size = new System.Drawing.Size(1027, 718);
            this.tblLayout.TabIndex = 1;
            // 
            // imgComputer
            // 
            this.imgComputer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgComputer.Image = global::Ralnelix.Properties.Resources.ImgComputer;
            this.imgComputer.Location = new System.Drawing.Point(8, 114);
            this.imgComputer.Name = "imgComputer";
            this.tblLayout.SetRowSpan(this.imgComputer, 5);
            this.imgComputer.Size = new System.Drawing.Size(248, 239);
            this.imgComputer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgComputer.TabIndex = 1;
            this.imgComputer.TabStop = false;
            // 
            // lblWriting
            // 
            this.lblWriting.AutoSize = true;
            this.tblLayout.SetColumnSpan(this.lblWriting, 11);
            this.lblWriting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWriting.Location = new System.Drawing.Point(8, 5);
            this.lblWriting.Name = "lblWriting";
            this.lblWriting.Size = new System.Drawing.Size(1011, 106);
            this.lblWriting.TabIndex = 3;
            this.lblWriting.Text = "lblWriting";
            this.lblWriting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tblInfo
            // 
            this.tblInfo.AutoSize = true;
            this.tblInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblInfo.ColumnCount = 2;
            this.tblLayout.SetColumnSpan(this.tblInfo, 11);
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInfo.Controls.Add(this.olblFwVersion, 1, 1);
            this.tblInfo.Controls.Add(this.olblSerial, 1, 0);
            this.tblInfo.Controls.Add(this.lblSerial, 0, 0);
            this.tblInfo.Controls.Add(this.lblFwVersion, 0, 1);
            this.tblInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.tblInfo.Location = new System.Drawing.Point(869, 359);
            this.tblInfo.Name = "tblInfo";
            this.tblInfo.RowCount = 3;
            this.tblInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInfo.Size = new System.Drawing.Size(150, 351);
            this.tblInfo.TabIndex = 4;
            // 
            // olblFwVersion
            // 
            this.olblFwVersion.AutoSize = true;
            this.olblFwVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblFwVersion.Location = new System.Drawing.Point(75, 13);
            this.olblFwVersion.Name = "olblFwVersion";
            this.olblFwVersion.Size = new System.Drawing.Size(72, 13);
            this.olblFwVersion.TabIndex = 0;
            this.olblFwVersion.Text = "olblFwVersion";
            this.olblFwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olblSerial
            // 
            this.olblSerial.AutoSize = true;
            this.olblSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblSerial.Location = new System.Drawing.Point(75, 0);
            this.olblSerial.Name = "olblSerial";
            this.olblSerial.Size = new System.Drawing.Size(72, 13);
            this.olblSerial.TabIndex = 0;
            this.olblSerial.Text = "olblSerial";
            this.olblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerial.Location = new System.Drawing.Point(3, 0);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(66, 13);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.Text = "lblSerial";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFwVersion
            // 
            this.lblFwVersion.AutoSize = true;
            this.lblFwVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFwVersion.Location = new System.Drawing.Point(3, 13);
            this.lblFwVersion.Name = "lblFwVersion";
            this.lblFwVersion.Size = new System.Drawing.Size(66, 13);
            this.lblFwVersion.TabIndex = 0;
            this.lblFwVersion.Text = "lblFwVersion";
            this.lblFwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgDevice
            // 
            this.imgDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgDevice.Location = new System.Drawing.Point(764, 114);
            this.imgDevice.Name = "imgDevice";
            this.tblLayout.SetRowSpan(this.imgDevice, 5);
            this.imgDevice.Size = new System.Drawing.Size(255, 239);
            this.imgDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgDevice.TabIndex = 5;
            this.imgDevice.TabStop = false;
            // 
            // imgArrow0
            // 
            this.imgArrow0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow0.Image = Branding.ArrowDashGray;
            this.imgArrow0.Location = new System.Drawing.Point(306, 209);
            this.imgArrow0.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow0.Name = "imgArrow0";
            this.imgArrow0.Size = new System.Drawing.Size(47, 42);
            this.imgArrow0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow0.TabIndex = 6;
            this.imgArrow0.TabStop = false;
            // 
            // imgArrow1
            // 
            this.imgArrow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow1.Image = Branding.ArrowDashGray;
            this.imgArrow1.Location = new System.Drawing.Point(353, 209);
            this.imgArrow1.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow1.Name = "imgArrow1";
            this.imgArrow1.Size = new System.Drawing.Size(47, 42);
            this.imgArrow1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow1.TabIndex = 6;
            this.imgArrow1.TabStop = false;
            // 
            // imgArrow2
            // 
            this.imgArrow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow2.Image = Branding.ArrowDashGray;
            this.imgArrow2.Location = new System.Drawing.Point(400, 209);
            this.imgArrow2.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow2.Name = "imgArrow2";
            this.imgArrow2.Size = new System.Drawing.Size(47, 42);
            this.imgArrow2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow2.TabIndex = 6;
            this.imgArrow2.TabStop = false;
            // 
            // imgArrow3
            // 
            this.imgArrow3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow3.Image = Branding.ArrowDashGray;
            this.imgArrow3.Location = new System.Drawing.Point(447, 209);
            this.imgArrow3.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow3.Name = "imgArrow3";
            this.imgArrow3.Size = new System.Drawing.Size(47, 42);
            this.imgArrow3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow3.TabIndex = 6;
            this.imgArrow3.TabStop = false;
            // 
            // imgArrow4
            // 
            this.imgArrow4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow4.Image = Branding.ArrowDashGray;
            this.imgArrow4.Location = new System.Drawing.Point(494, 209);
            this.imgArrow4.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow4.Name = "imgArrow4";
            this.imgArrow4.Size = new System.Drawing.Size(47, 42);
            this.imgArrow4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow4.TabIndex = 6;
            this.imgArrow4.TabStop = false;
            // 
            // imgArrow5
            // 
            this.imgArrow5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow5.Image = Branding.ArrowDashGray;
            this.imgArrow5.Location = new System.Drawing.Point(541, 209);
            this.imgArrow5.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow5.Name = "imgArrow5";
            this.imgArrow5.Size = new System.Drawing.Size(47, 42);
            this.imgArrow5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow5.TabIndex = 6;
            this.imgArrow5.TabStop = false;
            // 
            // imgArrow6
            // 
            this.imgArrow6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow6.Image = Branding.ArrowDashGray;
            this.imgArrow6.Location = new System.Drawing.Point(588, 209);
            this.imgArrow6.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow6.Name = "imgArrow6";
            this.imgArrow6.Size = new System.Drawing.Size(47, 42);
            this.imgArrow6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow6.TabIndex = 6;
            this.imgArrow6.TabStop = false;
            // 
            // imgArrow7
            // 
            this.imgArrow7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrow7.Image = Branding.ArrowHeadGray;
            this.imgArrow7.Location = new System.Drawing.Point(635, 146);
            this.imgArrow7.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrow7.Name = "imgArrow7";
            this.tblLayout.SetRowSpan(this.imgArrow7, 3);
            this.imgArrow7.Size = new System.Drawing.Size(126, 168);
            this.imgArrow7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrow7.TabIndex = 6;
            this.imgArrow7.TabStop = false;
            // 
            // imgArrowDot
            // 
            this.imgArrowDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgArrowDot.Image = Branding.ArrowDot;
            this.imgArrowDot.Location = new System.Drawing.Point(259, 209);
            this.imgArrowDot.Margin = new System.Windows.Forms.Padding(0);
            this.imgArrowDot.Name = "imgArrowDot";
            this.imgArrowDot.Size = new System.Drawing.Size(47, 42);
            this.imgArrowDot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgArrowDot.TabIndex = 7;
            this.imgArrowDot.TabStop = false;
            // 
            // WriteDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.tblLayout);
            this.Controls.Add(this.menuBar);
            this.Name = "WriteDevice";
            this.ShowPageCounter = true;
            this.TotalPages = 10;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WriteDevice_FormClosing);
            this.Shown += new System.EventHandler(this.WriteDevice_Shown);
            this.Controls.SetChildIndex(this.menuBar, 0);
            this.Controls.SetChildIndex(this.tblLayout, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgComputer)).EndInit();
            this.tblInfo.ResumeLayout(false);
            this.tblInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrowDot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
