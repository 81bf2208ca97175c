/*
 * Modal dialog for the display units of temperature and oil condition, for allowing third-party
 * serial ports, and for replacing the user oil databases from a file. Load builds one radio button
 * per available unit and checks the current global one. Update Database only loads the chosen file
 * and remembers it by generation, so nothing is applied until Save. Save applies any pending
 * database files, copies the chosen units and the port option into the globals and
 * App.GlobalSettings, writes the settings, and closes with OK. Discard closes with Cancel and
 * saves nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralnelix.Properties;

namespace Ralnelix.Forms
{
    public class Settings : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblDialogButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDiscard;
        private System.Windows.Forms.Panel pnlScroller;
        private System.Windows.Forms.Label olblDatabase;
        private System.Windows.Forms.Button btnUpdateDatabase;
        private System.Windows.Forms.GroupBox grpUnitsTemp;
        private System.Windows.Forms.GroupBox grpDatabase;
        private System.Windows.Forms.GroupBox grpUnitsCond;
        private System.Windows.Forms.GroupBox grpComms;
        private System.Windows.Forms.CheckBox chkAllowThirdPartyPorts;

        public Settings()
        {
            InitializeComponent();

            this.Icon = Branding.Icon;
            this.Text = Branding.StrSoftwareName;
            btnSave.Text = Resources.StrSave;
            btnDiscard.Text = Resources.StrDiscardChanged;
            btnUpdateDatabase.Text = Resources.StrUpdateFromFile;
            grpUnitsTemp.Text = Resources.StrSelectUnitsTemp;
            grpUnitsCond.Text = Resources.StrSelectUnitsCond;
            grpDatabase.Text = Resources.StrDatabase;
            olblDatabase.Text = string.Format(Resources.StrOutDbVersion, OilDatabase.UserDatabaseGen1.Version, OilDatabase.UserDatabaseGen2.Version);
        }
        /// <summary>
        /// Used only for the version label. They start as the current user databases and are
        /// replaced by a file's contents when it is loaded.
        /// </summary>
        private OilDatabase TempDatabaseGen1 { get; set; } = OilDatabase.UserDatabaseGen1;
        private OilDatabase TempDatabaseGen2 { get; set; } = OilDatabase.UserDatabaseGen2;
        /// <summary>
        /// Null means no new file was picked for that generation, so Save skips it.
        /// </summary>
        private FileInfo DatabaseFileGen1 { get; set; } = null;
        private FileInfo DatabaseFileGen2 { get; set; } = null;
        private void WndSettings_Load(object sender, EventArgs e)
        {
            foreach (var unit in Common.Units.Temperature.AvailableUnits)
            {
                var rbUnit = new StyledRadioButton() { Text = unit.Word, Dock = DockStyle.Top, AutoSize = true };
                grpUnitsTemp.Controls.Add(rbUnit);
                // Set after Add, so the button is checked inside its group.
                rbUnit.Checked = unit == Common.Units.Temperature.GlobalUnit;
            }
            foreach (var unit in Common.Units.OilCondition.AvailableUnits)
            {
                var rbUnit = new StyledRadioButton() { Text = unit.Word, Dock = DockStyle.Top, AutoSize = true };
                grpUnitsCond.Controls.Add(rbUnit);
                rbUnit.Checked = unit == Common.Units.OilCondition.GlobalUnit;
            }
            chkAllowThirdPartyPorts.Checked = App.GlobalSettings.AllowThirdPartyPorts;
        }
        /// <summary>
        /// Every failure, including a missing file or an unsupported version, ends in the catch
        /// below, so an exception never leaves this async void method. Earlier selections are then
        /// kept.
        /// </summary>
        private async void BtnUpdateDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dlg = new OpenFileDialog
                {
                    Title = Resources.StrDlgUpdateDatabase,
                    Filter = "Oil Database File|*.oils| Comma Separated Values|*.csv|All Files|*.*",
                    FilterIndex = 0,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    RestoreDirectory = true
                })
                {
                    // Cancelling leaves every pending selection as it was.
                    if (dlg.ShowDialog() == DialogResult.Cancel) { return; }
                    var dbFile = new FileInfo(dlg.FileName);
                    if (!dbFile.Exists) { throw new FileNotFoundException(string.Format(Resources.StrFmtFileNotFound, dbFile.Name)); }
                    var tempDatabase = await OilDatabase.LoadAsync(dbFile);
                    // The major version picks the slot: 4.x goes to the first generation and 5.x
                    // to the second, so loading a 5.2 file replaces only the second. Picking a
                    // second file of the same generation replaces the first choice.
                    if (tempDatabase.Version.Major == 4)
                    {
                        DatabaseFileGen1 = dbFile;
                        TempDatabaseGen1 = tempDatabase;
                    }
                    else if (tempDatabase.Version.Major == 5)
                    {
                        DatabaseFileGen2 = dbFile;
                        TempDatabaseGen2 = tempDatabase;
                    }
                    else
                    {
                        throw new NotSupportedException("The selected database version is not supportd by this software");
                    }
                    // Shows both versions: the newly loaded one and, for the other generation,
                    // either its pending file or the current database.
                    olblDatabase.Text = string.Format(Resources.StrOutDbVersion, TempDatabaseGen1.Version, TempDatabaseGen2.Version);
                }
            }
            catch (Exception ex) { MessageBox.Show(string.Format(Resources.StrFmtDlgDatabaseUpdateFail, ex.Message), Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private async void BtnSave_Click(object sender, EventArgs e)
        {
            // If called off the UI thread, it runs again through Invoke and this call returns.
            if (this.InvokeRequired) { this.Invoke(new Action<object, EventArgs>(BtnSave_Click), sender, e); return; }
            // Each generation is applied and reported on its own. A failure in one still lets the
            // other and the unit settings go ahead.
            if (DatabaseFileGen1 != null)
            {
                try
                {
                    await OilDatabase.UpdateUserDatabaseAsync(DatabaseFileGen1);
                    MessageBox.Show(this, Resources.StrDlgDatabaseUpdateSuccess, Resources.StrDlgUpdateDatabase, MessageBoxButtons.OK);
                }
                catch (Exception ex) { MessageBox.Show(this, string.Format(Resources.StrFmtDlgDatabaseUpdateFail, ex.Message), Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            if (DatabaseFileGen2 != null)
            {
                try
                {
                    await OilDatabase.UpdateUserDatabaseAsync(DatabaseFileGen2);
                    MessageBox.Show(this, Resources.StrDlgDatabaseUpdateSuccess, Resources.StrDlgUpdateDatabase, MessageBoxButtons.OK);
                }
                catch (Exception ex) { MessageBox.Show(this, string.Format(Resources.StrFmtDlgDatabaseUpdateFail, ex.Message), Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            {
                // The checked radio button's text is mapped back to the unit whose Word matches
                // it.
                string txtUnit = grpUnitsTemp.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked)?.Text;
                Common.Units.Temperature.GlobalUnit = Common.Units.Temperature.AvailableUnits.FirstOrDefault(u => u.Word == txtUnit);
            }
            // Stored by its Word, the same text used to match it above.
            App.GlobalSettings.TemperatureUnit = Common.Units.Temperature.GlobalUnit.Word;

            {
                string txtUnit = grpUnitsCond.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked)?.Text;
                Common.Units.OilCondition.GlobalUnit = Common.Units.OilCondition.AvailableUnits.FirstOrDefault(u => u.Word == txtUnit);
            }
            App.GlobalSettings.ConditionUnit = Common.Units.OilCondition.GlobalUnit.Word;

            App.GlobalSettings.AllowThirdPartyPorts = chkAllowThirdPartyPorts.Checked;

            // A failed write is reported and keeps the dialog open, so Save can be tried again.
            try
            {
                await App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting DialogResult closes the modal dialog. It is reached only after the settings
            // file has been written.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The scrolling panel fills the space above the two-button row at the bottom. Save is the
        /// Enter button, Discard is the Escape button, and with ControlBox off those two buttons
        /// are the way to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblDialogButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDiscard = new System.Windows.Forms.Button();
            this.pnlScroller = new System.Windows.Forms.Panel();
            this.grpDatabase = new System.Windows.Forms.GroupBox();
            this.olblDatabase = new System.Windows.Forms.Label();
            this.btnUpdateDatabase = new System.Windows.Forms.Button();
            this.grpComms = new System.Windows.Forms.GroupBox();
            this.chkAllowThirdPartyPorts = new System.Windows.Forms.CheckBox();
            this.grpUnitsCond = new System.Windows.Forms.GroupBox();
            this.grpUnitsTemp = new System.Windows.Forms.GroupBox();
            this.tblDialogButtons.SuspendLayout();
            this.pnlScroller.SuspendLayout();
            this.grpDatabase.SuspendLayout();
            this.grpComms.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblDialogButtons
            // 
            this.tblDialogButtons.AutoSize = true;
            this.tblDialogButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblDialogButtons.ColumnCount = 2;
            this.tblDialogButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDialogButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDialogButtons.Controls.Add(this.btnSave, 0, 0);
            this.tblDialogButtons.Controls.Add(this.btnDiscard, 1, 0);
            this.tblDialogButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblDialogButtons.Location = new System.Drawing.Point(0, 422);
            this.tblDialogButtons.Name = "tblDialogButtons";
            this.tblDialogButtons.RowCount = 1;
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tblDialogButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tblDialogButtons.Size = new System.Drawing.Size(384, 39);
            this.tblDialogButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(186, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnDiscard
            // 
            this.btnDiscard.AutoSize = true;
            this.btnDiscard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDiscard.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDiscard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDiscard.Location = new System.Drawing.Point(195, 3);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(186, 33);
            this.btnDiscard.TabIndex = 1;
            this.btnDiscard.Text = "Discard";
            this.btnDiscard.UseVisualStyleBackColor = true;
            // 
            // pnlScroller
            // 
            this.pnlScroller.AutoScroll = true;
            this.pnlScroller.Controls.Add(this.grpDatabase);
            this.pnlScroller.Controls.Add(this.grpComms);
            this.pnlScroller.Controls.Add(this.grpUnitsCond);
            this.pnlScroller.Controls.Add(this.grpUnitsTemp);
            this.pnlScroller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScroller.Location = new System.Drawing.Point(0, 0);
            this.pnlScroller.Name = "pnlScroller";
            this.pnlScroller.Padding = new System.Windows.Forms.Padding(3);
            this.pnlScroller.Size = new System.Drawing.Size(384, 422);
            this.pnlScroller.TabIndex = 0;
            // 
            // grpDatabase
            // 
            this.grpDatabase.AutoSize = true;
            this.grpDatabase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpDatabase.Controls.Add(this.olblDatabase);
            this.grpDatabase.Controls.Add(this.btnUpdateDatabase);
            this.grpDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDatabase.Location = new System.Drawing.Point(3, 65);
            this.grpDatabase.Name = "grpDatabase";
            this.grpDatabase.Size = new System.Drawing.Size(378, 81);
            this.grpDatabase.TabIndex = 5;
            this.grpDatabase.TabStop = false;
            this.grpDatabase.Text = "grpDatabase";
            // 
            // olblDatabase
            // 
            this.olblDatabase.AutoSize = true;
            this.olblDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblDatabase.Location = new System.Drawing.Point(3, 22);
            this.olblDatabase.Name = "olblDatabase";
            this.olblDatabase.Size = new System.Drawing.Size(95, 23);
            this.olblDatabase.TabIndex = 0;
            this.olblDatabase.Text = "olblDatabase";
            this.olblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUpdateDatabase
            // 
            this.btnUpdateDatabase.AutoSize = true;
            this.btnUpdateDatabase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUpdateDatabase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnUpdateDatabase.Location = new System.Drawing.Point(3, 45);
            this.btnUpdateDatabase.Name = "btnUpdateDatabase";
            this.btnUpdateDatabase.Size = new System.Drawing.Size(372, 33);
            this.btnUpdateDatabase.TabIndex = 0;
            this.btnUpdateDatabase.Text = "btnUpdateDatabase";
            this.btnUpdateDatabase.UseVisualStyleBackColor = true;
            this.btnUpdateDatabase.Click += new System.EventHandler(this.BtnUpdateDatabase_Click);
            // 
            // grpComms
            // 
            this.grpComms.AutoSize = true;
            this.grpComms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpComms.Controls.Add(this.chkAllowThirdPartyPorts);
            this.grpComms.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpComms.Location = new System.Drawing.Point(3, 13);
            this.grpComms.Name = "grpComms";
            this.grpComms.Size = new System.Drawing.Size(378, 52);
            this.grpComms.TabIndex = 7;
            this.grpComms.TabStop = false;
            this.grpComms.Text = "Communications";
            // 
            // chkAllowThirdPartyPorts
            // 
            this.chkAllowThirdPartyPorts.AutoSize = true;
            this.chkAllowThirdPartyPorts.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAllowThirdPartyPorts.Location = new System.Drawing.Point(3, 22);
            this.chkAllowThirdPartyPorts.Name = "chkAllowThirdPartyPorts";
            this.chkAllowThirdPartyPorts.Size = new System.Drawing.Size(372, 27);
            this.chkAllowThirdPartyPorts.TabIndex = 0;
            this.chkAllowThirdPartyPorts.Text = "Allow Third Party Serial Ports";
            this.chkAllowThirdPartyPorts.UseVisualStyleBackColor = true;
            // 
            // grpUnitsCond
            // 
            this.grpUnitsCond.AutoSize = true;
            this.grpUnitsCond.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpUnitsCond.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpUnitsCond.Location = new System.Drawing.Point(3, 8);
            this.grpUnitsCond.Name = "grpUnitsCond";
            this.grpUnitsCond.Size = new System.Drawing.Size(378, 5);
            this.grpUnitsCond.TabIndex = 6;
            this.grpUnitsCond.TabStop = false;
            this.grpUnitsCond.Text = "grpSelectUnitsCond";
            // 
            // grpUnitsTemp
            // 
            this.grpUnitsTemp.AutoSize = true;
            this.grpUnitsTemp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpUnitsTemp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpUnitsTemp.Location = new System.Drawing.Point(3, 3);
            this.grpUnitsTemp.Name = "grpUnitsTemp";
            this.grpUnitsTemp.Size = new System.Drawing.Size(378, 5);
            this.grpUnitsTemp.TabIndex = 3;
            this.grpUnitsTemp.TabStop = false;
            this.grpUnitsTemp.Text = "grpSelectUnitsTemp";
            // 
            // Settings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDiscard;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.ControlBox = false;
            this.Controls.Add(this.pnlScroller);
            this.Controls.Add(this.tblDialogButtons);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Gill Sans MT", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(300, 400);
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.WndSettings_Load);
            this.tblDialogButtons.ResumeLayout(false);
            this.tblDialogButtons.PerformLayout();
            this.pnlScroller.ResumeLayout(false);
            this.pnlScroller.PerformLayout();
            this.grpDatabase.ResumeLayout(false);
            this.grpDatabase.PerformLayout();
            this.grpComms.ResumeLayout(false);
            this.grpComms.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
