/*
 * Wizard page where the user picks an oil profile and, where supported, an end-of-life
 * oil-condition threshold for a sensor before the device is written. Choices are stored as Target
 * values on the sensor's settings, not sent right away. The page listens for TargetChanged on
 * those settings and reloads its controls when they change. The constructor fills in the static
 * texts, while the Shown handler chooses which settings to watch, hides sections the sensor lacks
 * and loads the current values. Dispose detaches those handlers.
 */
using Common;
using Common.Units;
using Serial.Devices;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralnelix.Properties;

namespace Ralnelix.Pages
{
    public class WizSensorOilSelect : Page
    {
        /// <summary>
        /// Assigned once in the constructor and used by every handler; Home disposes it, while Prev
        /// and Next pass it on to the next page.
        /// </summary>
        private readonly Sensor sensor = null;

        private System.ComponentModel.IContainer components = null;
        private MenuBar menuBar;
        private System.Windows.Forms.TableLayoutPanel tableOils;
        private System.Windows.Forms.Label lblSelectedOil;
        private System.Windows.Forms.Label olblFullOilName;
        private Ralnelix.OilSelector oilSelector;
        private System.Windows.Forms.Label lblSelectOil;
        private System.Windows.Forms.Button btnRestoreOil;
        private System.Windows.Forms.Label lblWarning;
        private Ralnelix.DeviceInfo deviceInfo;
        private System.Windows.Forms.TableLayoutPanel tblOil;
        private System.Windows.Forms.TableLayoutPanel tblEndOfLife;
        private System.Windows.Forms.Label lblEndOfLife;
        private System.Windows.Forms.NumericUpDown numEndOfLife;

        public WizSensorOilSelect(Sensor DeviceSensor)
        {
            InitializeComponent();

            // The designer controls must exist before deviceInfo is bound, so InitializeComponent
            // runs first; a null sensor throws before any control is touched.
            sensor = DeviceSensor ?? throw new ArgumentNullException(nameof(DeviceSensor));
            deviceInfo.Device = sensor;

            menuBar.Text = string.Format(Resources.StrFmtConfigureDevice, Branding.StrOqsxLong);
            // Firmware 3.9 gets the resource image; 4.0 and later get the branding image.
            menuBar.Image = sensor.FwVersion < new Version(4, 0) ? Resources.ImgOqsx : Branding.ImgOqsx2;
            menuBar.BtnNextImages = StyledButtonImages.Buttons.Upload;

            lblSelectOil.Text = Resources.StrSelectOil;
            lblSelectedOil.Text = Resources.StrSelectedOil;
            lblWarning.Text = Resources.StrOilNeedsReprofiling;
            btnRestoreOil.Text = Resources.StrRestoreOil;

            Refresh();
        }

        private void WizSensorOilSelect_Shown(object sender, EventArgs e)
        {
            lblWarning.Font = new Font(Font, FontStyle.Bold);
            olblFullOilName.Text = Resources.StrUnknownOil;

            // Subscriptions happen before the Load calls below, so changes made while loading also
            // reach the handlers.
            oilSelector.ProfileType = sensor.GetOilProfileType();

            if (sensor.EndOfLife.IsSupported)
            {
                sensor.EndOfLife.TargetChanged += SensorEndOfLife_TargetChanged;
            }

            // Only one oil setting is watched: the table if the sensor supports it, otherwise the
            // polynomial.
            if (sensor.OilTable.IsSupported)
            {
                sensor.OilTable.TargetChanged += SensorOil_TargetChanged;
            }
            else if (sensor.OilPolynomial.IsSupported)
            {
                sensor.OilPolynomial.TargetChanged += SensorOil_TargetChanged;
            }
            else
            {
                // With neither oil format supported, the selector and its labels are hidden, but
                // LoadSensorOil still runs and checks OilNumber on its own.
                oilSelector.Visible = tblOil.Visible = false;
            }

            tblEndOfLife.Visible = sensor.EndOfLife.IsSupported;

            // LoadUnitsOilCond must run before LoadSensorEndOfLife, because the clamp there relies
            // on the Minimum and Maximum set here.
            LoadUnitsOilCond();
            LoadSensorEndOfLife();
            LoadSensorOil();
        }

        private void Menu_HomeClicked(object sender, EventArgs e)
        {
            if
            (
                MessageBox.Show
                (
                    Resources.StrNavHomeConfirmation,
                    Resources.StrConfirm,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question
                ) == DialogResult.OK
            )
            {
                // The sensor is disposed only after the user presses OK; Cancel leaves the page
                // and sensor untouched.
                sensor.Dispose();
                RequestPageChange(new Home());
            }
        }

        private void Menu_NextClicked(object sender, EventArgs e)
        {
            // The age warning only asks when the selected oil was profiled more than a year ago;
            // Cancel on either dialog keeps the user on this page.
            if (ShowOldOilWarning && DialogResult.OK != MessageBox.Show(Resources.StrDlgOilOldText, Resources.StrDlgOilOldTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
            {
                return;
            }

            if
            (
                MessageBox.Show
                (
                    Resources.StrDlgLastConfigPage,
                    Resources.StrConfirm,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question
                ) == DialogResult.OK
            )
            {
                // The page count carries over and the index advances by one; the write page
                // receives the sensor with its pending targets.
                WriteDevice<Sensor> nextPage = new WriteDevice<Sensor>(sensor)
                {
                    TotalPages = TotalPages,
                    CurrentPage = CurrentPage + 1,
                };

                RequestPageChange(nextPage);
            }
        }

        private void Menu_PrevClicked(object sender, EventArgs e)
        {
            // Going back asks for no confirmation and keeps the sensor and its targets.
            WizSensorInterface prevPage = new WizSensorInterface(sensor)
            {
                TotalPages = TotalPages,
                CurrentPage = CurrentPage - 1,
            };

            RequestPageChange(prevPage);
        }

        private void NumEndOfLife_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every Value change, including the ones made by the Load methods, so loading
            // also writes the target back.
            sensor.EndOfLife.Target = new OilCondition((double)numEndOfLife.Value);
        }

        private void OilSelector_SelectedOilChanged(object sender, EventArgs e)
        {
            OilInfo selection = oilSelector.SelectedOil;

            // A null selection clears the oil number and both profile formats, so no stale profile
            // stays pending.
            if (selection == null)
            {
                olblFullOilName.Text = Resources.StrUnknownOil;
                sensor.OilNumber.Clear();
                sensor.OilPolynomial.Clear();
                sensor.OilTable.Clear();
                lblWarning.Visible = false;
                return;
            }

            olblFullOilName.Text = selection.ToString();
            sensor.OilNumber.Target = selection.OilSerial;

            // When both formats are supported the polynomial is written, although Shown watches
            // the table in that case.
            if (sensor.OilPolynomial.IsSupported)
            {
                sensor.OilPolynomial.Target = selection.Profile;
            }
            else if (sensor.OilTable.IsSupported)
            {
                sensor.OilTable.Target = selection.Profile;
            }

            lblWarning.Visible = ShowOldOilWarning;
        }

        private void BtnRestoreOil_Click(object sender, EventArgs e)
        {
            sensor.OilNumber.Clear();
            sensor.OilPolynomial.Clear();
            sensor.OilTable.Clear();
        }

        private void SensorEndOfLife_TargetChanged(object sender, EventArgs e)
        {
            LoadSensorEndOfLife();
        }

        private void SensorOil_TargetChanged(object sender, EventArgs e)
        {
            LoadSensorOil();
        }

        private void LoadUnitsOilCond()
        {
            if (sensor.EndOfLife.IsSupported)
            {
                lblEndOfLife.Text = string.Format(Resources.StrFmtEndOfLife, OilCondition.GlobalUnit.Symbol);

                double value = sensor.EndOfLife.Target.Value;

                // Taking Min and Max of the two limits keeps the range valid even if MinValue is
                // the larger one in the current unit.
                numEndOfLife.Minimum = (decimal)Math.Min(OilCondition.MinValue.Value, OilCondition.MaxValue.Value);
                numEndOfLife.Maximum = (decimal)Math.Max(OilCondition.MinValue.Value, OilCondition.MaxValue.Value);
                // NumericUpDown throws if Value is outside Minimum..Maximum, so the sensor's
                // target end-of-life value is clamped into range first. Setting Value raises
                // ValueChanged, which writes the clamped number back as the Target.
                numEndOfLife.Value = Math.Min(numEndOfLife.Maximum, Math.Max(numEndOfLife.Minimum, (decimal)value));
            }
        }

        private void LoadSensorEndOfLife()
        {
            if (sensor.EndOfLife.IsSupported)
            {
                // With a range of 0 to 100, a target of 150 shows as 100 and -5 shows as 0.
                numEndOfLife.Value = Math.Min(numEndOfLife.Maximum, Math.Max(numEndOfLife.Minimum, (decimal)sensor.EndOfLife.Target.Value));
            }
        }

        private void LoadSensorOil()
        {
            if (sensor.OilNumber.IsSupported)
            {
                // Oils are matched by serial with Equals, so null serials compare safely. No match
                // yields null and clears the selection; with duplicate serials the first one wins.
                var selections = from oil in oilSelector.AvailableOils where Equals(oil.OilSerial, sensor.OilNumber.Target) select oil;
                oilSelector.SelectedOil = selections.FirstOrDefault();
            }
        }

        private bool ShowOldOilWarning
        {
            get
            {
                var oil = oilSelector.SelectedOil;
                // The comparison is strict against now minus one year. An oil profiled 13 months
                // ago warns, one profiled 11 months ago does not, and no selection never warns.
                return oil != null && oil.DateProfiled < DateTime.Now.AddYears(-1);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The sensor outlives this page, so the handlers attached when shown are detached.
                sensor.EndOfLife.TargetChanged -= SensorEndOfLife_TargetChanged;
                sensor.OilTable.TargetChanged -= SensorOil_TargetChanged;
                sensor.OilPolynomial.TargetChanged -= SensorOil_TargetChanged;
                // components may be null, since InitializeComponent never assigns it.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableOils = new System.Windows.Forms.TableLayoutPanel();
            this.tblOil = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectOil = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblSelectedOil = new System.Windows.Forms.Label();
            this.btnRestoreOil = new System.Windows.Forms.Button();
            this.olblFullOilName = new System.Windows.Forms.Label();
            this.deviceInfo = new Ralnelix.DeviceInfo();
            this.tblEndOfLife = new System.Windows.Forms.TableLayoutPanel();
            this.lblEndOfLife = new System.Windows.Forms.Label();
            this.numEndOfLife = new System.Windows.Forms.NumericUpDown();
            this.oilSelector = new Ralnelix.OilSelector();
            this.menuBar = new MenuBar();
            this.tableOils.SuspendLayout();
            this.tblOil.SuspendLayout();
            this.tblEndOfLife.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndOfLife)).BeginInit();
            this.SuspendLayout();
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(0, 730);
            this.pageCounter.Size = new System.Drawing.Size(1027, 18);
            this.pageCounter.TotalPages = 10;
            this.pageCounter.Visible = true;

            // 
            // tableOils
            // 
            this.tableOils.AutoSize = true;
            this.tableOils.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableOils.ColumnCount = 2;
            this.tableOils.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableOils.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOils.Controls.Add(this.tblOil, 0, 1);
            this.tableOils.Controls.Add(this.deviceInfo, 1, 0);
            this.tableOils.Controls.Add(this.tblEndOfLife, 0, 0);
            this.tableOils.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableOils.Location = new System.Drawing.Point(0, 30);
            this.tableOils.Name = "tableOils";
            this.tableOils.RowCount = 2;
            this.tableOils.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOils.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOils.Size = new System.Drawing.Size(1027, 110);
            this.tableOils.TabIndex = 11;
            // 
            // tblOil
            // 
            this.tblOil.AutoSize = true;
            this.tblOil.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblOil.ColumnCount = 3;
            this.tblOil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblOil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblOil.Controls.Add(this.lblSelectOil, 0, 0);
            this.tblOil.Controls.Add(this.lblWarning, 0, 2);
            this.tblOil.Controls.Add(this.lblSelectedOil, 0, 1);
            this.tblOil.Controls.Add(this.btnRestoreOil, 2, 1);
            this.tblOil.Controls.Add(this.olblFullOilName, 1, 1);
            this.tblOil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOil.Location = new System.Drawing.Point(3, 37);
            this.tblOil.Name = "tblOil";
            this.tblOil.RowCount = 3;
            this.tblOil.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblOil.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblOil.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblOil.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblOil.Size = new System.Drawing.Size(872, 70);
            this.tblOil.TabIndex = 22;
            // 
            // lblSelectOil
            // 
            this.lblSelectOil.AutoSize = true;
            this.tblOil.SetColumnSpan(this.lblSelectOil, 3);
            this.lblSelectOil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectOil.Location = new System.Drawing.Point(3, 3);
            this.lblSelectOil.Margin = new System.Windows.Forms.Padding(3);
            this.lblSelectOil.Name = "lblSelectOil";
            this.lblSelectOil.Size = new System.Drawing.Size(866, 16);
            this.lblSelectOil.TabIndex = 22;
            this.lblSelectOil.Text = "lblSelectOil";
            this.lblSelectOil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.tblOil.SetColumnSpan(this.lblWarning, 3);
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarning.Location = new System.Drawing.Point(3, 54);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(866, 16);
            this.lblWarning.TabIndex = 24;
            this.lblWarning.Text = "lblWarning";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWarning.Visible = false;
            // 
            // lblSelectedOil
            // 
            this.lblSelectedOil.AutoSize = true;
            this.lblSelectedOil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedOil.Location = new System.Drawing.Point(3, 22);
            this.lblSelectedOil.Name = "lblSelectedOil";
            this.lblSelectedOil.Size = new System.Drawing.Size(91, 32);
            this.lblSelectedOil.TabIndex = 10;
            this.lblSelectedOil.Text = "lblSelectedOil";
            this.lblSelectedOil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRestoreOil
            // 
            this.btnRestoreOil.AutoSize = true;
            this.btnRestoreOil.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRestoreOil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestoreOil.Location = new System.Drawing.Point(770, 25);
            this.btnRestoreOil.Name = "btnRestoreOil";
            this.btnRestoreOil.Size = new System.Drawing.Size(99, 26);
            this.btnRestoreOil.TabIndex = 23;
            this.btnRestoreOil.Text = "btnRestoreOil";
            this.btnRestoreOil.UseVisualStyleBackColor = true;
            this.btnRestoreOil.Click += new System.EventHandler(this.BtnRestoreOil_Click);
            // 
            // olblFullOilName
            // 
            this.olblFullOilName.AutoSize = true;
            this.olblFullOilName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblFullOilName.Location = new System.Drawing.Point(100, 22);
            this.olblFullOilName.Name = "olblFullOilName";
            this.olblFullOilName.Size = new System.Drawing.Size(664, 32);
            this.olblFullOilName.TabIndex = 10;
            this.olblFullOilName.Text = "-";
            this.olblFullOilName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceInfo
            // 
            this.deviceInfo.AutoSize = true;
            this.deviceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceInfo.Location = new System.Drawing.Point(882, 4);
            this.deviceInfo.Margin = new System.Windows.Forms.Padding(4);
            this.deviceInfo.Name = "deviceInfo";
            this.tableOils.SetRowSpan(this.deviceInfo, 2);
            this.deviceInfo.Size = new System.Drawing.Size(141, 102);
            this.deviceInfo.TabIndex = 25;
            // 
            // tblEndOfLife
            // 
            this.tblEndOfLife.AutoSize = true;
            this.tblEndOfLife.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblEndOfLife.ColumnCount = 2;
            this.tblEndOfLife.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEndOfLife.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblEndOfLife.Controls.Add(this.lblEndOfLife, 0, 0);
            this.tblEndOfLife.Controls.Add(this.numEndOfLife, 1, 0);
            this.tblEndOfLife.Dock = System.Windows.Forms.DockStyle.Left;
            this.tblEndOfLife.Location = new System.Drawing.Point(0, 3);
            this.tblEndOfLife.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tblEndOfLife.Name = "tblEndOfLife";
            this.tblEndOfLife.RowCount = 1;
            this.tblEndOfLife.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEndOfLife.Size = new System.Drawing.Size(185, 28);
            this.tblEndOfLife.TabIndex = 26;
            this.tblEndOfLife.Visible = false;
            // 
            // lblEndOfLife
            // 
            this.lblEndOfLife.AutoSize = true;
            this.lblEndOfLife.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndOfLife.Location = new System.Drawing.Point(3, 0);
            this.lblEndOfLife.Name = "lblEndOfLife";
            this.lblEndOfLife.Size = new System.Drawing.Size(79, 28);
            this.lblEndOfLife.TabIndex = 0;
            this.lblEndOfLife.Text = "lblEndOfLife";
            this.lblEndOfLife.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numEndOfLife
            // 
            this.numEndOfLife.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numEndOfLife.Location = new System.Drawing.Point(88, 3);
            this.numEndOfLife.Name = "numEndOfLife";
            this.numEndOfLife.Size = new System.Drawing.Size(94, 22);
            this.numEndOfLife.TabIndex = 1;
            this.numEndOfLife.ValueChanged += new System.EventHandler(this.NumEndOfLife_ValueChanged);
            // 
            // oilSelector
            // 
            this.oilSelector.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.oilSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oilSelector.Location = new System.Drawing.Point(0, 140);
            this.oilSelector.Name = "oilSelector";
            this.oilSelector.SelectedOil = null;
            this.oilSelector.Size = new System.Drawing.Size(1027, 590);
            this.oilSelector.TabIndex = 21;
            this.oilSelector.SelectedOilChanged += new System.EventHandler(this.OilSelector_SelectedOilChanged);
            // 
            // menuBar
            // 
            this.menuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuBar.BtnHomeEnabled = true;
            this.menuBar.BtnNextEnabled = true;
            this.menuBar.BtnPrevEnabled = true;
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuBar.ForeColor = System.Drawing.Color.White;
            this.menuBar.Image = null;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.ShowHome = true;
            this.menuBar.ShowNavigation = true;
            this.menuBar.Size = new System.Drawing.Size(1027, 30);
            this.menuBar.TabIndex = 0;
            this.menuBar.HomeClicked += new System.EventHandler(this.Menu_HomeClicked);
            this.menuBar.PrevClicked += new System.EventHandler(this.Menu_PrevClicked);
            this.menuBar.NextClicked += new System.EventHandler(this.Menu_NextClicked);
            // 
            // WizSensorOilSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.oilSelector);
            this.Controls.Add(this.tableOils);
            this.Controls.Add(this.menuBar);
            this.Name = "WizSensorOilSelect";
            this.ShowPageCounter = true;
            this.TotalPages = 10;
            this.Shown += new System.EventHandler(this.WizSensorOilSelect_Shown);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.menuBar, 0);
            this.Controls.SetChildIndex(this.tableOils, 0);
            this.Controls.SetChildIndex(this.oilSelector, 0);
            this.tableOils.ResumeLayout(false);
            this.tableOils.PerformLayout();
            this.tblOil.ResumeLayout(false);
            this.tblOil.PerformLayout();
            this.tblEndOfLife.ResumeLayout(false);
            this.tblEndOfLife.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndOfLife)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
