/*
 * A settings page that shows the oil database and software versions, lets the user pick
 * temperature and oil-condition units, and loads a replacement oil database from a file. On load
 * it sets the radio buttons from the global units. Any later radio change writes both global
 * units, copies their names into the app settings and saves them to file. The database button
 * reads the chosen file, stores it in the major-4 or major-5 slot by its version, and passes the
 * major-5 file to the user-database update. Home, Back and firmware buttons replace this page
 * through RequestPageChange.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Common.Units;

namespace Ralnelix.RALNELIX25
{
    public class SettingsForm25 : Main25
    {
        private System.ComponentModel.IContainer components = null;
        private Button25 btnHome;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Button25 btnBack;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbCelsius;
        private System.Windows.Forms.Label transparentLabel1;
        private System.Windows.Forms.RadioButton rdbFahrenheit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbLossFactor;
        private System.Windows.Forms.RadioButton rdbTDN;
        private System.Windows.Forms.Label transparentLabel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label transparentLabel3;
        private System.Windows.Forms.Label lblOilDatabase;
        private Button25Yellow btnUpdateOilDatabase;
        private System.Windows.Forms.Panel panel4;
        private Button25Yellow btnDownloadLatestRALNELIX;
        private System.Windows.Forms.Label lblSoftwareVersion;
        private System.Windows.Forms.Label transparentLabel4;
        private Button25Yellow btnFirmwareUpdate;

        /// <summary>
        /// Stays true while Load sets the radio buttons, so the CheckedChanged handlers do not
        /// rewrite or save the settings during setup.
        /// </summary>
        private bool FormLoading = true;
        /// <summary>
        /// Both start as the current user databases and are replaced only by a loaded file of the
        /// matching major version; the database label reads both.
        /// </summary>
        private OilDatabase TempDatabaseGen1 { get; set; } = OilDatabase.UserDatabaseGen1;
        private OilDatabase TempDatabaseGen2 { get; set; } = OilDatabase.UserDatabaseGen2;
        /// <summary>
        /// Null until a file of that generation is chosen on this form; a non-null DatabaseFileGen2
        /// is what triggers the database update.
        /// </summary>
        private FileInfo DatabaseFileGen1 { get; set; }
        private FileInfo DatabaseFileGen2 { get; set; }

        public SettingsForm25()
        {
            InitializeComponent();
        }

        private void SettingsForm25_Load(object sender, EventArgs e)
        {
            // Set again here because Load can fire after the initializer, and the Checked
            // assignments below raise CheckedChanged.
            FormLoading = true;
            lblOilDatabase.Text = "Current Version: " + OilDatabase.UserDatabaseGen2.Version;
            lblSoftwareVersion.Text = string.Format(Properties.Resources.StrOutSwVersion, App.Version);

            var currentTempUnit = Temperature.GlobalUnit;
            var currentCondUnit = OilCondition.GlobalUnit;

            // Units are matched by their Word text, so any temperature unit other than "Celsius"
            // checks Fahrenheit, and any condition unit other than "Tan Delta Number" checks Loss
            // Factor.
            var isTemperatureCelsius = currentTempUnit.Word == "Celsius";
            var isConditionTan = currentCondUnit.Word == "Tan Delta Number";

            rdbCelsius.Checked = isTemperatureCelsius;
            rdbFahrenheit.Checked = !isTemperatureCelsius;
            rdbTDN.Checked = isConditionTan;
            rdbLossFactor.Checked = !isConditionTan;

            FormLoading = false;

            // In a 64-bit process the firmware update button is hidden, so its page cannot be
            // reached from here.
            if (Environment.Is64BitProcess)
            {
                btnFirmwareUpdate.Visible = false;
            }
        }

        private async void btnUpdateOilDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dlg = new OpenFileDialog
                {
                    Title = Properties.Resources.StrDlgUpdateDatabase,
                    Filter = "Oil Database File|*.oils| Comma Separated Values|*.csv|All Files|*.*",
                    FilterIndex = 0,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    RestoreDirectory = true
                })
                {
                    // Cancel leaves every slot and label unchanged; any other result goes on to
                    // load the file.
                    if (dlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    var dbFile = new FileInfo(dlg.FileName);

                    // A missing file becomes a FileNotFoundException, which the outer catch shows
                    // as a failed update.
                    if (!dbFile.Exists)
                    {
                        throw new FileNotFoundException(string.Format(Properties.Resources.StrFmtFileNotFound, dbFile.Name));
                    }

                    var newDb = await OilDatabase.LoadAsync(dbFile);

                    // Major 4 fills the Gen1 slot and major 5 the Gen2 slot; any other major, such
                    // as 6, throws before either slot changes, so no update runs.
                    if (newDb.Version.Major == 4)
                    {
                        DatabaseFileGen1 = dbFile;
                        TempDatabaseGen1 = newDb;
                    }
                    else if (newDb.Version.Major == 5)
                    {
                        DatabaseFileGen2 = dbFile;
                        TempDatabaseGen2 = newDb;
                    }
                    else
                    {
                        throw new NotSupportedException("The selected database version is not supportd by this software");
                    }

                    // Runs whenever a major-5 file has been chosen on this form, so loading a
                    // major-4 file after a major-5 one repeats the update with the earlier major-5
                    // file; a major-4 file alone only fills its slot.
                    if (DatabaseFileGen2 != null)
                    {
                        // A failed update is reported here, and the label below is still
                        // refreshed.
                        try
                        {
                            await OilDatabase.UpdateUserDatabaseAsync(DatabaseFileGen2);
                            MessageBox.Show(this,
                                Properties.Resources.StrDlgDatabaseUpdateSuccess,
                                Properties.Resources.StrDlgUpdateDatabase, MessageBoxButtons.OK);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this,
                                string.Format(Properties.Resources.StrFmtDlgDatabaseUpdateFail, ex.Message),
                                Properties.Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Shows the versions of the two slot databases, not those of the user
                        // database shown at load.
                        lblOilDatabase.Text = string.Format(Properties.Resources.StrOutDbVersion, TempDatabaseGen1.Version, TempDatabaseGen2.Version);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Properties.Resources.StrFmtDlgDatabaseUpdateFail, ex.Message),
                    Properties.Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rdbCelsius_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSettingsFromRadioButtons();
        }

        private void rdbFahrenheit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSettingsFromRadioButtons();
        }

        private void rdbTDN_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSettingsFromRadioButtons();
        }

        private void rdbLossFactor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSettingsFromRadioButtons();
        }

        /// <summary>
        /// Both units are rebuilt from the current radio states, so it does not matter which button
        /// changed. One click fires CheckedChanged on the button leaving and the one entering the
        /// check, so this can run, and save, twice per click.
        /// </summary>
        private async void UpdateSettingsFromRadioButtons()
        {
            if (FormLoading)
            {
                return;
            }

            if (rdbTDN.Checked)
            {
                // The unit is looked up by the same Word text that Load compares against.
                OilCondition.GlobalUnit = OilCondition.AvailableUnits.Where(x => x.Word == "Tan Delta Number").FirstOrDefault();
            }
            else
            {
                OilCondition.GlobalUnit = OilCondition.AvailableUnits.Where(x => x.Word == "Loss Factor").FirstOrDefault();
            }

            if (rdbCelsius.Checked)
            {
                Temperature.GlobalUnit = Temperature.AvailableUnits.Where(x => x.Word == "Celsius").FirstOrDefault();
            }
            else
            {
                Temperature.GlobalUnit = Temperature.AvailableUnits.Where(x => x.Word == "Fahrenheit").FirstOrDefault();
            }

            // The settings hold the unit names rather than unit objects.
            App.GlobalSettings.TemperatureUnit = Temperature.GlobalUnit.Word;
            App.GlobalSettings.ConditionUnit = OilCondition.GlobalUnit.Word;

            // A failed save shows its message; the global units already chosen above stay set.
            try
            {
                await App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile);
            }
            catch (Exception ex)
            {
                // A settings file that cannot be written is reported; the chosen units stay in use.
                MessageBox.Show(ex.Message, Properties.Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Off the UI thread the call is reposted to the UI thread with the same arguments and
            // this pass returns.
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(btnHome_Click), sender, e);
                return;
            }

            var homePage = new Home25();
            RequestPageChange(homePage);
        }

        /// <summary>
        /// Back is hidden by the layout and leads to the same home page as Home; off the UI thread
        /// it reposts btnHome_Click.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(btnHome_Click), sender, e);
                return;
            }

            var homePage = new Home25();
            RequestPageChange(homePage);
        }

        private void btnFirmwareUpdate_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                PostInvoke(new Action<object, EventArgs>(btnFirmwareUpdate_Click), sender, e);
                return;
            }

            // The firmware page is opened with its page counter turned off.
            var firmwarePage = new FirmwareUpdateFindSensor() { ShowPageCounter25 = false };
            RequestPageChange(firmwarePage);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the click, CheckedChanged and Load handlers; pnlLeft and
        /// pageCounter come from Main25. Panel4 and the Back button start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHome = new Ralnelix.RALNELIX25.Button25();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnBack = new Ralnelix.RALNELIX25.Button25();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbFahrenheit = new System.Windows.Forms.RadioButton();
            this.rdbCelsius = new System.Windows.Forms.RadioButton();
            this.transparentLabel1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbLossFactor = new System.Windows.Forms.RadioButton();
            this.rdbTDN = new System.Windows.Forms.RadioButton();
            this.transparentLabel2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUpdateOilDatabase = new Ralnelix.RALNELIX25.Button25Yellow();
            this.lblOilDatabase = new System.Windows.Forms.Label();
            this.transparentLabel3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDownloadLatestRALNELIX = new Ralnelix.RALNELIX25.Button25Yellow();
            this.lblSoftwareVersion = new System.Windows.Forms.Label();
            this.transparentLabel4 = new System.Windows.Forms.Label();
            this.btnFirmwareUpdate = new Ralnelix.RALNELIX25.Button25Yellow();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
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
            // btnHome
            // 
            this.btnHome.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Home__icon_only_2;
            this.btnHome.LabelText = "Home";
            this.btnHome.Location = new System.Drawing.Point(35, 233);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(184, 52);
            this.btnHome.TabIndex = 14;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Ralnelix.Properties.Resources.Menu___Settings_OFF__icon_only_;
            this.pictureBox4.Location = new System.Drawing.Point(45, 149);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 13;
            this.pictureBox4.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.ButtonImage = global::Ralnelix.Properties.Resources.Menu___Back__icon_only_2;
            this.btnBack.LabelText = "Back";
            this.btnBack.Location = new System.Drawing.Point(35, 291);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(184, 52);
            this.btnBack.TabIndex = 12;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Ralnelix.Properties.Resources.Sub_Heading___Settings__icon_only_;
            this.pictureBox3.Location = new System.Drawing.Point(293, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(69, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 14;
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Aptos", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.label1.Location = new System.Drawing.Point(368, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 48);
            this.label1.TabIndex = 15;
            this.label1.Text = "Settings";            
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.rdbFahrenheit);
            this.panel1.Controls.Add(this.rdbCelsius);
            this.panel1.Controls.Add(this.transparentLabel1);
            this.panel1.Location = new System.Drawing.Point(354, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 121);
            this.panel1.TabIndex = 16;
            // 
            // rdbFahrenheit
            // 
            this.rdbFahrenheit.AutoSize = true;
            this.rdbFahrenheit.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFahrenheit.Location = new System.Drawing.Point(9, 83);
            this.rdbFahrenheit.Name = "rdbFahrenheit";
            this.rdbFahrenheit.Size = new System.Drawing.Size(101, 24);
            this.rdbFahrenheit.TabIndex = 18;
            this.rdbFahrenheit.TabStop = true;
            this.rdbFahrenheit.Text = "Fahrenheit";
            this.rdbFahrenheit.UseVisualStyleBackColor = true;
            this.rdbFahrenheit.CheckedChanged += new System.EventHandler(this.rdbFahrenheit_CheckedChanged);
            // 
            // rdbCelsius
            // 
            this.rdbCelsius.AutoSize = true;
            this.rdbCelsius.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCelsius.Location = new System.Drawing.Point(9, 43);
            this.rdbCelsius.Name = "rdbCelsius";
            this.rdbCelsius.Size = new System.Drawing.Size(79, 24);
            this.rdbCelsius.TabIndex = 17;
            this.rdbCelsius.TabStop = true;
            this.rdbCelsius.Text = "Celsius";
            this.rdbCelsius.UseVisualStyleBackColor = true;
            this.rdbCelsius.CheckedChanged += new System.EventHandler(this.rdbCelsius_CheckedChanged);
            // 
            // transparentLabel1
            // 
            this.transparentLabel1.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transparentLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.transparentLabel1.Location = new System.Drawing.Point(3, 3);
            this.transparentLabel1.Name = "transparentLabel1";
            this.transparentLabel1.Size = new System.Drawing.Size(258, 37);
            this.transparentLabel1.TabIndex = 16;
            this.transparentLabel1.Text = "Temperature units";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.rdbLossFactor);
            this.panel2.Controls.Add(this.rdbTDN);
            this.panel2.Controls.Add(this.transparentLabel2);
            this.panel2.Location = new System.Drawing.Point(354, 253);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(519, 121);
            this.panel2.TabIndex = 17;
            // 
            // rdbLossFactor
            // 
            this.rdbLossFactor.AutoSize = true;
            this.rdbLossFactor.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbLossFactor.Location = new System.Drawing.Point(19, 74);
            this.rdbLossFactor.Name = "rdbLossFactor";
            this.rdbLossFactor.Size = new System.Drawing.Size(107, 24);
            this.rdbLossFactor.TabIndex = 18;
            this.rdbLossFactor.TabStop = true;
            this.rdbLossFactor.Text = "Loss Factor";
            this.rdbLossFactor.UseVisualStyleBackColor = true;
            this.rdbLossFactor.CheckedChanged += new System.EventHandler(this.rdbLossFactor_CheckedChanged);
            // 
            // rdbTDN
            // 
            this.rdbTDN.AutoSize = true;
            this.rdbTDN.Font = new System.Drawing.Font("Aptos", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbTDN.Location = new System.Drawing.Point(19, 34);
            this.rdbTDN.Name = "rdbTDN";
            this.rdbTDN.Size = new System.Drawing.Size(151, 24);
            this.rdbTDN.TabIndex = 17;
            this.rdbTDN.TabStop = true;
            this.rdbTDN.Text = "Tan Delta Number";
            this.rdbTDN.UseVisualStyleBackColor = true;
            this.rdbTDN.CheckedChanged += new System.EventHandler(this.rdbTDN_CheckedChanged);
            // 
            // transparentLabel2
            // 
            this.transparentLabel2.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transparentLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.transparentLabel2.Location = new System.Drawing.Point(3, 3);
            this.transparentLabel2.Name = "transparentLabel2";
            this.transparentLabel2.Size = new System.Drawing.Size(258, 27);
            this.transparentLabel2.TabIndex = 16;
            this.transparentLabel2.Text = "Oil condition units";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnUpdateOilDatabase);
            this.panel3.Controls.Add(this.lblOilDatabase);
            this.panel3.Controls.Add(this.transparentLabel3);
            this.panel3.Location = new System.Drawing.Point(354, 391);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(519, 121);
            this.panel3.TabIndex = 18;
            // 
            // btnUpdateOilDatabase
            // 
            this.btnUpdateOilDatabase.BackgroundImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnUpdateOilDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpdateOilDatabase.ButtonImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnUpdateOilDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnUpdateOilDatabase.LabelText = "Update Database From File";
            this.btnUpdateOilDatabase.Location = new System.Drawing.Point(222, 33);
            this.btnUpdateOilDatabase.Name = "btnUpdateOilDatabase";
            this.btnUpdateOilDatabase.Size = new System.Drawing.Size(290, 71);
            this.btnUpdateOilDatabase.TabIndex = 18;
            this.btnUpdateOilDatabase.Click += new System.EventHandler(this.btnUpdateOilDatabase_Click);
            // 
            // lblOilDatabase
            // 
            this.lblOilDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOilDatabase.Font = new System.Drawing.Font("Aptos", 12F);
            this.lblOilDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblOilDatabase.Location = new System.Drawing.Point(14, 33);
            this.lblOilDatabase.Name = "lblOilDatabase";
            this.lblOilDatabase.Size = new System.Drawing.Size(202, 71);
            this.lblOilDatabase.TabIndex = 17;
            this.lblOilDatabase.Text = "label1";
            this.lblOilDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentLabel3
            // 
            this.transparentLabel3.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transparentLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.transparentLabel3.Location = new System.Drawing.Point(3, 3);
            this.transparentLabel3.Name = "transparentLabel3";
            this.transparentLabel3.Size = new System.Drawing.Size(258, 27);
            this.transparentLabel3.TabIndex = 16;
            this.transparentLabel3.Text = "Oil Database";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.btnDownloadLatestRALNELIX);
            this.panel4.Controls.Add(this.lblSoftwareVersion);
            this.panel4.Controls.Add(this.transparentLabel4);
            this.panel4.Location = new System.Drawing.Point(354, 528);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(519, 121);
            this.panel4.TabIndex = 19;
            this.panel4.Visible = false;
            // 
            // btnDownloadLatestRALNELIX
            // 
            this.btnDownloadLatestRALNELIX.BackgroundImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnDownloadLatestRALNELIX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDownloadLatestRALNELIX.ButtonImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnDownloadLatestRALNELIX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnDownloadLatestRALNELIX.LabelText = "Update Database From File";
            this.btnDownloadLatestRALNELIX.Location = new System.Drawing.Point(222, 21);
            this.btnDownloadLatestRALNELIX.Name = "btnDownloadLatestRALNELIX";
            this.btnDownloadLatestRALNELIX.Size = new System.Drawing.Size(290, 71);
            this.btnDownloadLatestRALNELIX.TabIndex = 18;
            // 
            // lblSoftwareVersion
            // 
            this.lblSoftwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSoftwareVersion.Font = new System.Drawing.Font("Aptos", 12F);
            this.lblSoftwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.lblSoftwareVersion.Location = new System.Drawing.Point(14, 46);
            this.lblSoftwareVersion.Name = "lblSoftwareVersion";
            this.lblSoftwareVersion.Size = new System.Drawing.Size(194, 55);
            this.lblSoftwareVersion.TabIndex = 17;
            this.lblSoftwareVersion.Text = "label1";
            // 
            // transparentLabel4
            // 
            this.transparentLabel4.Font = new System.Drawing.Font("Aptos", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transparentLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.transparentLabel4.Location = new System.Drawing.Point(3, 3);
            this.transparentLabel4.Name = "transparentLabel4";
            this.transparentLabel4.Size = new System.Drawing.Size(258, 27);
            this.transparentLabel4.TabIndex = 16;
            this.transparentLabel4.Text = "Oil Database";
            // 
            // btnFirmwareUpdate
            // 
            this.btnFirmwareUpdate.BackgroundImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnFirmwareUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFirmwareUpdate.ButtonImage = global::Ralnelix.Properties.Resources.Button_Blank___ON;
            this.btnFirmwareUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(28)))), ((int)(((byte)(52)))));
            this.btnFirmwareUpdate.LabelText = "Update Sensor Firmware";
            this.btnFirmwareUpdate.Location = new System.Drawing.Point(547, 660);
            this.btnFirmwareUpdate.Name = "btnFirmwareUpdate";
            this.btnFirmwareUpdate.Size = new System.Drawing.Size(237, 52);
            this.btnFirmwareUpdate.TabIndex = 20;
            this.btnFirmwareUpdate.Click += new System.EventHandler(this.btnFirmwareUpdate_Click);
            // 
            // SettingsForm25
            // 

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.btnFirmwareUpdate);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox3);
            this.Name = "SettingsForm25";
            this.ShowPageCounter = true;
            this.ShowPageCounter25 = true;
            this.Text = "SettingsForm25";
            this.Load += new System.EventHandler(this.SettingsForm25_Load);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.btnFirmwareUpdate, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
