using System;

namespace Ralnelix.Pages
{
    partial class WizDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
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
            this.menuBar = new Ralnelix.MenuBar();
            this.tblDateTime = new System.Windows.Forms.TableLayoutPanel();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.chkSystemTime = new System.Windows.Forms.CheckBox();
            this.dtpDateTime = new System.Windows.Forms.DateTimePicker();
            this.radBtEnabled = new Ralnelix.StyledRadioButton();
            this.radBtDisabled = new Ralnelix.StyledRadioButton();
            this.lblBluetooth = new System.Windows.Forms.Label();
            this.tblApplication = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectApplication = new System.Windows.Forms.Label();
            this.radOilAppEngine = new Ralnelix.StyledRadioButton();
            this.radOilAppGear = new Ralnelix.StyledRadioButton();
            this.radOilAppHydraulic = new Ralnelix.StyledRadioButton();
            this.radOilAppCompressor = new Ralnelix.StyledRadioButton();
            this.radOilAppTransformer = new Ralnelix.StyledRadioButton();
            this.radOilAppCustom = new Ralnelix.StyledRadioButton();
            this.tblCustomAlarms = new System.Windows.Forms.TableLayoutPanel();
            this.lblPosCond = new System.Windows.Forms.Label();
            this.lblNegCond = new System.Windows.Forms.Label();
            this.lblPosTemp = new System.Windows.Forms.Label();
            this.lblNegTemp = new System.Windows.Forms.Label();
            this.lblPosRate = new System.Windows.Forms.Label();
            this.lblNegRate = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.numPosCondWarning = new System.Windows.Forms.NumericUpDown();
            this.numNegCondWarning = new System.Windows.Forms.NumericUpDown();
            this.numPosTempWarning = new System.Windows.Forms.NumericUpDown();
            this.numNegTempWarning = new System.Windows.Forms.NumericUpDown();
            this.numPosRateWarning = new System.Windows.Forms.NumericUpDown();
            this.numNegRateWarning = new System.Windows.Forms.NumericUpDown();
            this.numNegRateAlarm = new System.Windows.Forms.NumericUpDown();
            this.numPosRateAlarm = new System.Windows.Forms.NumericUpDown();
            this.numNegTempAlarm = new System.Windows.Forms.NumericUpDown();
            this.numPosTempAlarm = new System.Windows.Forms.NumericUpDown();
            this.numNegCondAlarm = new System.Windows.Forms.NumericUpDown();
            this.numPosCondAlarm = new System.Windows.Forms.NumericUpDown();
            this.cmbRocPeriod = new System.Windows.Forms.ComboBox();
            this.lblRatePeriod = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Timers.Timer();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlBluetooth = new System.Windows.Forms.Panel();
            this.tblBluetooth = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCustomAlarms = new System.Windows.Forms.Panel();
            this.pnlApplication = new System.Windows.Forms.Panel();
            this.tblInfo = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.deviceInfo = new Ralnelix.DeviceInfo();
            this.tblDateTime.SuspendLayout();
            this.tblApplication.SuspendLayout();
            this.tblCustomAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPosCondWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegCondWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosTempWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegTempWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosRateWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegRateWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegRateAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosRateAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegTempAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosTempAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegCondAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosCondAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrUpdate)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.pnlBluetooth.SuspendLayout();
            this.tblBluetooth.SuspendLayout();
            this.pnlCustomAlarms.SuspendLayout();
            this.pnlApplication.SuspendLayout();
            this.tblInfo.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(0, 585);
            this.pageCounter.Size = new System.Drawing.Size(800, 15);
            this.pageCounter.TabIndex = 2;
            this.pageCounter.TotalPages = 10;
            this.pageCounter.Visible = true;
            // 
            // menuBar
            // 
            this.menuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuBar.BtnHomeEnabled = true;
            this.menuBar.BtnNextEnabled = false;
            this.menuBar.BtnPrevEnabled = true;
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuBar.ForeColor = System.Drawing.Color.White;
            this.menuBar.Image = Branding.ImgOqde;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.ShowHome = true;
            this.menuBar.ShowNavigation = true;
            this.menuBar.Size = new System.Drawing.Size(800, 30);
            this.menuBar.TabIndex = 0;
            this.menuBar.HomeClicked += new System.EventHandler(this.Menu_HomeClicked);
            this.menuBar.PrevClicked += new System.EventHandler(this.Menu_HomeClicked);
            this.menuBar.NextClicked += new System.EventHandler(this.Menu_NextClicked);
            // 
            // tblDateTime
            // 
            this.tblDateTime.AutoSize = true;
            this.tblDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblDateTime.ColumnCount = 2;
            this.tblDateTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDateTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDateTime.Controls.Add(this.lblDateTime, 0, 0);
            this.tblDateTime.Controls.Add(this.chkSystemTime, 0, 1);
            this.tblDateTime.Controls.Add(this.dtpDateTime, 0, 2);
            this.tblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDateTime.Location = new System.Drawing.Point(0, 0);
            this.tblDateTime.Name = "tblDateTime";
            this.tblDateTime.RowCount = 4;
            this.tblDateTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDateTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDateTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDateTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDateTime.Size = new System.Drawing.Size(674, 74);
            this.tblDateTime.TabIndex = 0;
            this.tblDateTime.TabStop = true;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.tblDateTime.SetColumnSpan(this.lblDateTime, 2);
            this.lblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateTime.Location = new System.Drawing.Point(3, 0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Padding = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.lblDateTime.Size = new System.Drawing.Size(668, 28);
            this.lblDateTime.TabIndex = 0;
            this.lblDateTime.Text = "lblDateTime";
            // 
            // chkSystemTime
            // 
            this.chkSystemTime.AutoSize = true;
            this.chkSystemTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSystemTime.Location = new System.Drawing.Point(3, 31);
            this.chkSystemTime.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkSystemTime.Name = "chkSystemTime";
            this.chkSystemTime.Size = new System.Drawing.Size(200, 17);
            this.chkSystemTime.TabIndex = 1;
            this.chkSystemTime.Text = "chkSystemTime";
            this.chkSystemTime.UseVisualStyleBackColor = true;
            this.chkSystemTime.CheckedChanged += new System.EventHandler(this.ChkSystemTime_CheckedChanged);
            // 
            // dtpDateTime
            // 
            this.dtpDateTime.CustomFormat = "dd MMM yyyy - HH:mm:ss";
            this.dtpDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateTime.Location = new System.Drawing.Point(3, 51);
            this.dtpDateTime.MaxDate = new System.DateTime(2049, 12, 31, 23, 59, 0, 0);
            this.dtpDateTime.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtpDateTime.Name = "dtpDateTime";
            this.dtpDateTime.Size = new System.Drawing.Size(200, 20);
            this.dtpDateTime.TabIndex = 2;
            this.dtpDateTime.Enter += new System.EventHandler(this.DtpDateTime_Enter);
            this.dtpDateTime.Leave += new System.EventHandler(this.DtpDateTime_Leave);
            // 
            // radBtEnabled
            // 
            this.radBtEnabled.AutoSize = true;
            this.radBtEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radBtEnabled.Location = new System.Drawing.Point(3, 13);
            this.radBtEnabled.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radBtEnabled.Name = "radBtEnabled";
            this.radBtEnabled.Size = new System.Drawing.Size(91, 16);
            this.radBtEnabled.TabIndex = 1;
            this.radBtEnabled.TabStop = true;
            this.radBtEnabled.Text = "radBtEnabled";
            this.radBtEnabled.UseVisualStyleBackColor = true;
            this.radBtEnabled.CheckedChanged += new System.EventHandler(this.RadConfig_CheckedChanged);
            // 
            // radBtDisabled
            // 
            this.radBtDisabled.AutoSize = true;
            this.radBtDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radBtDisabled.Location = new System.Drawing.Point(3, 29);
            this.radBtDisabled.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radBtDisabled.Name = "radBtDisabled";
            this.radBtDisabled.Size = new System.Drawing.Size(91, 16);
            this.radBtDisabled.TabIndex = 2;
            this.radBtDisabled.TabStop = true;
            this.radBtDisabled.Text = "radBtDisabled";
            this.radBtDisabled.UseVisualStyleBackColor = true;
            this.radBtDisabled.CheckedChanged += new System.EventHandler(this.RadConfig_CheckedChanged);
            // 
            // lblBluetooth
            // 
            this.lblBluetooth.AutoSize = true;
            this.tblBluetooth.SetColumnSpan(this.lblBluetooth, 2);
            this.lblBluetooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBluetooth.Location = new System.Drawing.Point(3, 0);
            this.lblBluetooth.Name = "lblBluetooth";
            this.lblBluetooth.Size = new System.Drawing.Size(786, 13);
            this.lblBluetooth.TabIndex = 0;
            this.lblBluetooth.Text = "lblBluetooth";
            // 
            // tblApplication
            // 
            this.tblApplication.AutoSize = true;
            this.tblApplication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblApplication.ColumnCount = 2;
            this.tblApplication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblApplication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblApplication.Controls.Add(this.lblSelectApplication, 0, 0);
            this.tblApplication.Controls.Add(this.radOilAppEngine, 0, 1);
            this.tblApplication.Controls.Add(this.radOilAppGear, 0, 2);
            this.tblApplication.Controls.Add(this.radOilAppHydraulic, 0, 3);
            this.tblApplication.Controls.Add(this.radOilAppCompressor, 0, 4);
            this.tblApplication.Controls.Add(this.radOilAppTransformer, 0, 5);
            this.tblApplication.Controls.Add(this.radOilAppCustom, 0, 6);
            this.tblApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblApplication.Location = new System.Drawing.Point(0, 0);
            this.tblApplication.Name = "tblApplication";
            this.tblApplication.RowCount = 7;
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApplication.Size = new System.Drawing.Size(792, 124);
            this.tblApplication.TabIndex = 0;
            // 
            // lblSelectApplication
            // 
            this.lblSelectApplication.AutoSize = true;
            this.tblApplication.SetColumnSpan(this.lblSelectApplication, 2);
            this.lblSelectApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectApplication.Location = new System.Drawing.Point(3, 0);
            this.lblSelectApplication.Name = "lblSelectApplication";
            this.lblSelectApplication.Padding = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.lblSelectApplication.Size = new System.Drawing.Size(786, 28);
            this.lblSelectApplication.TabIndex = 0;
            this.lblSelectApplication.Text = "lblSelectApplication";
            this.lblSelectApplication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radOilAppEngine
            // 
            this.radOilAppEngine.AutoSize = true;
            this.radOilAppEngine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radOilAppEngine.Location = new System.Drawing.Point(3, 28);
            this.radOilAppEngine.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radOilAppEngine.Name = "radOilAppEngine";
            this.radOilAppEngine.Size = new System.Drawing.Size(132, 16);
            this.radOilAppEngine.TabIndex = 1;
            this.radOilAppEngine.TabStop = true;
            this.radOilAppEngine.Text = "radOilAppEngine";
            this.radOilAppEngine.UseVisualStyleBackColor = true;
            this.radOilAppEngine.CheckedChanged += new System.EventHandler(this.RadOilApp_CheckedChanged);
            // 
            // radOilAppGear
            // 
            this.radOilAppGear.AutoSize = true;
            this.radOilAppGear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radOilAppGear.Location = new System.Drawing.Point(3, 44);
            this.radOilAppGear.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radOilAppGear.Name = "radOilAppGear";
            this.radOilAppGear.Size = new System.Drawing.Size(132, 16);
            this.radOilAppGear.TabIndex = 2;
            this.radOilAppGear.TabStop = true;
            this.radOilAppGear.Text = "radOilAppGear";
            this.radOilAppGear.UseVisualStyleBackColor = true;
            this.radOilAppGear.CheckedChanged += new System.EventHandler(this.RadOilApp_CheckedChanged);
            // 
            // radOilAppHydraulic
            // 
            this.radOilAppHydraulic.AutoSize = true;
            this.radOilAppHydraulic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radOilAppHydraulic.Location = new System.Drawing.Point(3, 60);
            this.radOilAppHydraulic.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radOilAppHydraulic.Name = "radOilAppHydraulic";
            this.radOilAppHydraulic.Size = new System.Drawing.Size(132, 16);
            this.radOilAppHydraulic.TabIndex = 3;
            this.radOilAppHydraulic.TabStop = true;
            this.radOilAppHydraulic.Text = "radOilAppHydraulic";
            this.radOilAppHydraulic.UseVisualStyleBackColor = true;
            this.radOilAppHydraulic.CheckedChanged += new System.EventHandler(this.RadOilApp_CheckedChanged);
            // 
            // radOilAppCompressor
            // 
            this.radOilAppCompressor.AutoSize = true;
            this.radOilAppCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radOilAppCompressor.Location = new System.Drawing.Point(3, 76);
            this.radOilAppCompressor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radOilAppCompressor.Name = "radOilAppCompressor";
            this.radOilAppCompressor.Size = new System.Drawing.Size(132, 16);
            this.radOilAppCompressor.TabIndex = 4;
            this.radOilAppCompressor.TabStop = true;
            this.radOilAppCompressor.Text = "radOilAppCompressor";
            this.radOilAppCompressor.UseVisualStyleBackColor = true;
            this.radOilAppCompressor.CheckedChanged += new System.EventHandler(this.RadOilApp_CheckedChanged);
            // 
            // radOilAppTransformer
            // 
            this.radOilAppTransformer.AutoSize = true;
            this.radOilAppTransformer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radOilAppTransformer.Location = new System.Drawing.Point(3, 92);
            this.radOilAppTransformer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radOilAppTransformer.Name = "radOilAppTransformer";
            this.radOilAppTransformer.Size = new System.Drawing.Size(132, 16);
            this.radOilAppTransformer.TabIndex = 5;
            this.radOilAppTransformer.TabStop = true;
            this.radOilAppTransformer.Text = "radOilAppTransformer";
            this.radOilAppTransformer.UseVisualStyleBackColor = true;
            this.radOilAppTransformer.CheckedChanged += new System.EventHandler(this.RadOilApp_CheckedChanged);
            // 
            // radOilAppCustom
            // 
            this.radOilAppCustom.AutoSize = true;
            this.radOilAppCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radOilAppCustom.Location = new System.Drawing.Point(3, 108);
            this.radOilAppCustom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radOilAppCustom.Name = "radOilAppCustom";
            this.radOilAppCustom.Size = new System.Drawing.Size(132, 16);
            this.radOilAppCustom.TabIndex = 6;
            this.radOilAppCustom.TabStop = true;
            this.radOilAppCustom.Text = "radOilAppCustom";
            this.radOilAppCustom.UseVisualStyleBackColor = true;
            this.radOilAppCustom.CheckedChanged += new System.EventHandler(this.RadOilApp_CheckedChanged);
            // 
            // tblCustomAlarms
            // 
            this.tblCustomAlarms.AutoSize = true;
            this.tblCustomAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblCustomAlarms.ColumnCount = 3;
            this.tblCustomAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCustomAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCustomAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCustomAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCustomAlarms.Controls.Add(this.lblPosCond, 0, 2);
            this.tblCustomAlarms.Controls.Add(this.lblNegCond, 0, 3);
            this.tblCustomAlarms.Controls.Add(this.lblPosTemp, 0, 4);
            this.tblCustomAlarms.Controls.Add(this.lblNegTemp, 0, 5);
            this.tblCustomAlarms.Controls.Add(this.lblPosRate, 0, 6);
            this.tblCustomAlarms.Controls.Add(this.lblNegRate, 0, 7);
            this.tblCustomAlarms.Controls.Add(this.lblWarning, 1, 1);
            this.tblCustomAlarms.Controls.Add(this.lblAlarm, 2, 1);
            this.tblCustomAlarms.Controls.Add(this.numPosCondWarning, 1, 2);
            this.tblCustomAlarms.Controls.Add(this.numNegCondWarning, 1, 3);
            this.tblCustomAlarms.Controls.Add(this.numPosTempWarning, 1, 4);
            this.tblCustomAlarms.Controls.Add(this.numNegTempWarning, 1, 5);
            this.tblCustomAlarms.Controls.Add(this.numPosRateWarning, 1, 6);
            this.tblCustomAlarms.Controls.Add(this.numNegRateWarning, 1, 7);
            this.tblCustomAlarms.Controls.Add(this.numNegRateAlarm, 2, 7);
            this.tblCustomAlarms.Controls.Add(this.numPosRateAlarm, 2, 6);
            this.tblCustomAlarms.Controls.Add(this.numNegTempAlarm, 2, 5);
            this.tblCustomAlarms.Controls.Add(this.numPosTempAlarm, 2, 4);
            this.tblCustomAlarms.Controls.Add(this.numNegCondAlarm, 2, 3);
            this.tblCustomAlarms.Controls.Add(this.numPosCondAlarm, 2, 2);
            this.tblCustomAlarms.Controls.Add(this.cmbRocPeriod, 1, 0);
            this.tblCustomAlarms.Controls.Add(this.lblRatePeriod, 0, 0);
            this.tblCustomAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomAlarms.Location = new System.Drawing.Point(0, 0);
            this.tblCustomAlarms.Name = "tblCustomAlarms";
            this.tblCustomAlarms.RowCount = 8;
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCustomAlarms.Size = new System.Drawing.Size(792, 172);
            this.tblCustomAlarms.TabIndex = 0;
            // 
            // lblPosCond
            // 
            this.lblPosCond.AutoSize = true;
            this.lblPosCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosCond.Location = new System.Drawing.Point(3, 40);
            this.lblPosCond.Name = "lblPosCond";
            this.lblPosCond.Size = new System.Drawing.Size(70, 22);
            this.lblPosCond.TabIndex = 4;
            this.lblPosCond.Text = "lblPosCond";
            this.lblPosCond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNegCond
            // 
            this.lblNegCond.AutoSize = true;
            this.lblNegCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNegCond.Location = new System.Drawing.Point(3, 62);
            this.lblNegCond.Name = "lblNegCond";
            this.lblNegCond.Size = new System.Drawing.Size(70, 22);
            this.lblNegCond.TabIndex = 7;
            this.lblNegCond.Text = "lblNegCond";
            this.lblNegCond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPosTemp
            // 
            this.lblPosTemp.AutoSize = true;
            this.lblPosTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosTemp.Location = new System.Drawing.Point(3, 84);
            this.lblPosTemp.Name = "lblPosTemp";
            this.lblPosTemp.Size = new System.Drawing.Size(70, 22);
            this.lblPosTemp.TabIndex = 10;
            this.lblPosTemp.Text = "lblPosTemp";
            this.lblPosTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNegTemp
            // 
            this.lblNegTemp.AutoSize = true;
            this.lblNegTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNegTemp.Location = new System.Drawing.Point(3, 106);
            this.lblNegTemp.Name = "lblNegTemp";
            this.lblNegTemp.Size = new System.Drawing.Size(70, 22);
            this.lblNegTemp.TabIndex = 13;
            this.lblNegTemp.Text = "lblNegTemp";
            this.lblNegTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPosRate
            // 
            this.lblPosRate.AutoSize = true;
            this.lblPosRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosRate.Location = new System.Drawing.Point(3, 128);
            this.lblPosRate.Name = "lblPosRate";
            this.lblPosRate.Size = new System.Drawing.Size(70, 22);
            this.lblPosRate.TabIndex = 16;
            this.lblPosRate.Text = "lblPosRate";
            this.lblPosRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNegRate
            // 
            this.lblNegRate.AutoSize = true;
            this.lblNegRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNegRate.Location = new System.Drawing.Point(3, 150);
            this.lblNegRate.Name = "lblNegRate";
            this.lblNegRate.Size = new System.Drawing.Size(70, 22);
            this.lblNegRate.TabIndex = 19;
            this.lblNegRate.Text = "lblNegRate";
            this.lblNegRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarning.Location = new System.Drawing.Point(79, 27);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(352, 13);
            this.lblWarning.TabIndex = 2;
            this.lblWarning.Text = "lblWarning";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlarm
            // 
            this.lblAlarm.AutoSize = true;
            this.lblAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAlarm.Location = new System.Drawing.Point(437, 27);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(352, 13);
            this.lblAlarm.TabIndex = 3;
            this.lblAlarm.Text = "lblAlarm";
            this.lblAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numPosCondWarning
            // 
            this.numPosCondWarning.AutoSize = true;
            this.numPosCondWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numPosCondWarning.Location = new System.Drawing.Point(78, 41);
            this.numPosCondWarning.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numPosCondWarning.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numPosCondWarning.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numPosCondWarning.Name = "numPosCondWarning";
            this.numPosCondWarning.Size = new System.Drawing.Size(354, 20);
            this.numPosCondWarning.TabIndex = 5;
            this.numPosCondWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosCondWarning.ValueChanged += new System.EventHandler(this.NumPosCondWarning_ValueChanged);
            // 
            // numNegCondWarning
            // 
            this.numNegCondWarning.AutoSize = true;
            this.numNegCondWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numNegCondWarning.Location = new System.Drawing.Point(78, 63);
            this.numNegCondWarning.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numNegCondWarning.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numNegCondWarning.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numNegCondWarning.Name = "numNegCondWarning";
            this.numNegCondWarning.Size = new System.Drawing.Size(354, 20);
            this.numNegCondWarning.TabIndex = 8;
            this.numNegCondWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegCondWarning.ValueChanged += new System.EventHandler(this.NumNegCondWarning_ValueChanged);
            // 
            // numPosTempWarning
            // 
            this.numPosTempWarning.AutoSize = true;
            this.numPosTempWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numPosTempWarning.Location = new System.Drawing.Point(78, 85);
            this.numPosTempWarning.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numPosTempWarning.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numPosTempWarning.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numPosTempWarning.Name = "numPosTempWarning";
            this.numPosTempWarning.Size = new System.Drawing.Size(354, 20);
            this.numPosTempWarning.TabIndex = 11;
            this.numPosTempWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosTempWarning.ValueChanged += new System.EventHandler(this.NumPosTempWarning_ValueChanged);
            // 
            // numNegTempWarning
            // 
            this.numNegTempWarning.AutoSize = true;
            this.numNegTempWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numNegTempWarning.Location = new System.Drawing.Point(78, 107);
            this.numNegTempWarning.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numNegTempWarning.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numNegTempWarning.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numNegTempWarning.Name = "numNegTempWarning";
            this.numNegTempWarning.Size = new System.Drawing.Size(354, 20);
            this.numNegTempWarning.TabIndex = 14;
            this.numNegTempWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegTempWarning.ValueChanged += new System.EventHandler(this.NumNegTempWarning_ValueChanged);
            // 
            // numPosRateWarning
            // 
            this.numPosRateWarning.AutoSize = true;
            this.numPosRateWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numPosRateWarning.Location = new System.Drawing.Point(78, 129);
            this.numPosRateWarning.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numPosRateWarning.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numPosRateWarning.Name = "numPosRateWarning";
            this.numPosRateWarning.Size = new System.Drawing.Size(354, 20);
            this.numPosRateWarning.TabIndex = 17;
            this.numPosRateWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosRateWarning.ValueChanged += new System.EventHandler(this.NumPosRateWarning_ValueChanged);
            // 
            // numNegRateWarning
            // 
            this.numNegRateWarning.AutoSize = true;
            this.numNegRateWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numNegRateWarning.Location = new System.Drawing.Point(78, 151);
            this.numNegRateWarning.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numNegRateWarning.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numNegRateWarning.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.numNegRateWarning.Name = "numNegRateWarning";
            this.numNegRateWarning.Size = new System.Drawing.Size(354, 20);
            this.numNegRateWarning.TabIndex = 20;
            this.numNegRateWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegRateWarning.ValueChanged += new System.EventHandler(this.NumNegRateWarning_ValueChanged);
            // 
            // numNegRateAlarm
            // 
            this.numNegRateAlarm.AutoSize = true;
            this.numNegRateAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numNegRateAlarm.Location = new System.Drawing.Point(436, 151);
            this.numNegRateAlarm.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numNegRateAlarm.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numNegRateAlarm.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.numNegRateAlarm.Name = "numNegRateAlarm";
            this.numNegRateAlarm.Size = new System.Drawing.Size(354, 20);
            this.numNegRateAlarm.TabIndex = 21;
            this.numNegRateAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegRateAlarm.ValueChanged += new System.EventHandler(this.NumNegRateAlarm_ValueChanged);
            // 
            // numPosRateAlarm
            // 
            this.numPosRateAlarm.AutoSize = true;
            this.numPosRateAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numPosRateAlarm.Location = new System.Drawing.Point(436, 129);
            this.numPosRateAlarm.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numPosRateAlarm.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numPosRateAlarm.Name = "numPosRateAlarm";
            this.numPosRateAlarm.Size = new System.Drawing.Size(354, 20);
            this.numPosRateAlarm.TabIndex = 18;
            this.numPosRateAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosRateAlarm.ValueChanged += new System.EventHandler(this.NumPosRateAlarm_ValueChanged);
            // 
            // numNegTempAlarm
            // 
            this.numNegTempAlarm.AutoSize = true;
            this.numNegTempAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numNegTempAlarm.Location = new System.Drawing.Point(436, 107);
            this.numNegTempAlarm.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numNegTempAlarm.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numNegTempAlarm.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numNegTempAlarm.Name = "numNegTempAlarm";
            this.numNegTempAlarm.Size = new System.Drawing.Size(354, 20);
            this.numNegTempAlarm.TabIndex = 15;
            this.numNegTempAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegTempAlarm.ValueChanged += new System.EventHandler(this.NumNegTempAlarm_ValueChanged);
            // 
            // numPosTempAlarm
            // 
            this.numPosTempAlarm.AutoSize = true;
            this.numPosTempAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numPosTempAlarm.Location = new System.Drawing.Point(436, 85);
            this.numPosTempAlarm.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numPosTempAlarm.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numPosTempAlarm.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numPosTempAlarm.Name = "numPosTempAlarm";
            this.numPosTempAlarm.Size = new System.Drawing.Size(354, 20);
            this.numPosTempAlarm.TabIndex = 12;
            this.numPosTempAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosTempAlarm.ValueChanged += new System.EventHandler(this.NumPosTempAlarm_ValueChanged);
            // 
            // numNegCondAlarm
            // 
            this.numNegCondAlarm.AutoSize = true;
            this.numNegCondAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numNegCondAlarm.Location = new System.Drawing.Point(436, 63);
            this.numNegCondAlarm.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numNegCondAlarm.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numNegCondAlarm.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numNegCondAlarm.Name = "numNegCondAlarm";
            this.numNegCondAlarm.Size = new System.Drawing.Size(354, 20);
            this.numNegCondAlarm.TabIndex = 9;
            this.numNegCondAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegCondAlarm.ValueChanged += new System.EventHandler(this.NumNegCondAlarm_ValueChanged);
            // 
            // numPosCondAlarm
            // 
            this.numPosCondAlarm.AutoSize = true;
            this.numPosCondAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numPosCondAlarm.Location = new System.Drawing.Point(436, 41);
            this.numPosCondAlarm.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.numPosCondAlarm.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numPosCondAlarm.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numPosCondAlarm.Name = "numPosCondAlarm";
            this.numPosCondAlarm.Size = new System.Drawing.Size(354, 20);
            this.numPosCondAlarm.TabIndex = 6;
            this.numPosCondAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosCondAlarm.ValueChanged += new System.EventHandler(this.NumPosCondAlarm_ValueChanged);
            // 
            // cmbRocPeriod
            // 
            this.cmbRocPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRocPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRocPeriod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbRocPeriod.FormattingEnabled = true;
            this.cmbRocPeriod.Location = new System.Drawing.Point(79, 3);
            this.cmbRocPeriod.Name = "cmbRocPeriod";
            this.cmbRocPeriod.Size = new System.Drawing.Size(352, 21);
            this.cmbRocPeriod.TabIndex = 1;
            this.cmbRocPeriod.Visible = false;
            this.cmbRocPeriod.SelectedIndexChanged += new System.EventHandler(this.CmbRatePeriod_SelectedIndexChanged);
            // 
            // lblRatePeriod
            // 
            this.lblRatePeriod.AutoSize = true;
            this.lblRatePeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRatePeriod.Location = new System.Drawing.Point(3, 0);
            this.lblRatePeriod.Name = "lblRatePeriod";
            this.lblRatePeriod.Size = new System.Drawing.Size(70, 27);
            this.lblRatePeriod.TabIndex = 0;
            this.lblRatePeriod.Text = "lblRatePeriod";
            this.lblRatePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRatePeriod.Visible = false;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 250D;
            this.tmrUpdate.SynchronizingObject = this;
            this.tmrUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.TmrUpdate_Elapsed);
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Controls.Add(this.pnlBluetooth);
            this.pnlContent.Controls.Add(this.pnlCustomAlarms);
            this.pnlContent.Controls.Add(this.pnlApplication);
            this.pnlContent.Controls.Add(this.tblInfo);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 30);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(3);
            this.pnlContent.Size = new System.Drawing.Size(800, 555);
            this.pnlContent.TabIndex = 1;
            // 
            // pnlBluetooth
            // 
            this.pnlBluetooth.AutoSize = true;
            this.pnlBluetooth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBluetooth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBluetooth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBluetooth.Controls.Add(this.tblBluetooth);
            this.pnlBluetooth.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBluetooth.Location = new System.Drawing.Point(3, 379);
            this.pnlBluetooth.Name = "pnlBluetooth";
            this.pnlBluetooth.Size = new System.Drawing.Size(794, 47);
            this.pnlBluetooth.TabIndex = 3;
            // 
            // tblBluetooth
            // 
            this.tblBluetooth.AutoSize = true;
            this.tblBluetooth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblBluetooth.ColumnCount = 2;
            this.tblBluetooth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblBluetooth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBluetooth.Controls.Add(this.radBtEnabled, 0, 1);
            this.tblBluetooth.Controls.Add(this.radBtDisabled, 0, 2);
            this.tblBluetooth.Controls.Add(this.lblBluetooth, 0, 0);
            this.tblBluetooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBluetooth.Location = new System.Drawing.Point(0, 0);
            this.tblBluetooth.Name = "tblBluetooth";
            this.tblBluetooth.RowCount = 3;
            this.tblBluetooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBluetooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBluetooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBluetooth.Size = new System.Drawing.Size(792, 45);
            this.tblBluetooth.TabIndex = 0;
            // 
            // pnlCustomAlarms
            // 
            this.pnlCustomAlarms.AutoSize = true;
            this.pnlCustomAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCustomAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlCustomAlarms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCustomAlarms.Controls.Add(this.tblCustomAlarms);
            this.pnlCustomAlarms.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCustomAlarms.Location = new System.Drawing.Point(3, 205);
            this.pnlCustomAlarms.Name = "pnlCustomAlarms";
            this.pnlCustomAlarms.Size = new System.Drawing.Size(794, 174);
            this.pnlCustomAlarms.TabIndex = 2;
            this.pnlCustomAlarms.Visible = false;
            // 
            // pnlApplication
            // 
            this.pnlApplication.AutoSize = true;
            this.pnlApplication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlApplication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlApplication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlApplication.Controls.Add(this.tblApplication);
            this.pnlApplication.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlApplication.Location = new System.Drawing.Point(3, 79);
            this.pnlApplication.Name = "pnlApplication";
            this.pnlApplication.Size = new System.Drawing.Size(794, 126);
            this.pnlApplication.TabIndex = 1;
            // 
            // tblInfo
            // 
            this.tblInfo.AutoSize = true;
            this.tblInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblInfo.ColumnCount = 2;
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInfo.Controls.Add(this.pnlTime, 0, 0);
            this.tblInfo.Controls.Add(this.deviceInfo, 1, 0);
            this.tblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblInfo.Location = new System.Drawing.Point(3, 3);
            this.tblInfo.Name = "tblInfo";
            this.tblInfo.RowCount = 1;
            this.tblInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInfo.Size = new System.Drawing.Size(794, 76);
            this.tblInfo.TabIndex = 0;
            // 
            // pnlTime
            // 
            this.pnlTime.AutoSize = true;
            this.pnlTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTime.Controls.Add(this.tblDateTime);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(0, 0);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(676, 76);
            this.pnlTime.TabIndex = 0;
            this.pnlTime.TabStop = true;
            // 
            // deviceInfo
            // 
            this.deviceInfo.AutoSize = true;
            this.deviceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceInfo.Location = new System.Drawing.Point(679, 3);
            this.deviceInfo.Name = "deviceInfo";
            this.deviceInfo.Size = new System.Drawing.Size(112, 70);
            this.deviceInfo.TabIndex = 1;
            this.deviceInfo.TabStop = false;
            // 
            // WizDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.menuBar);
            this.Name = "WizDisplay";
            this.ShowPageCounter = true;
            this.TotalPages = 10;
            this.Load += new System.EventHandler(this.WizDisplay_Load);
            this.Shown += new System.EventHandler(this.WizDisplay_Shown);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.menuBar, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.tblDateTime.ResumeLayout(false);
            this.tblDateTime.PerformLayout();
            this.tblApplication.ResumeLayout(false);
            this.tblApplication.PerformLayout();
            this.tblCustomAlarms.ResumeLayout(false);
            this.tblCustomAlarms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPosCondWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegCondWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosTempWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegTempWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosRateWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegRateWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegRateAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosRateAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegTempAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosTempAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegCondAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosCondAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrUpdate)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlBluetooth.ResumeLayout(false);
            this.pnlBluetooth.PerformLayout();
            this.tblBluetooth.ResumeLayout(false);
            this.tblBluetooth.PerformLayout();
            this.pnlCustomAlarms.ResumeLayout(false);
            this.pnlCustomAlarms.PerformLayout();
            this.pnlApplication.ResumeLayout(false);
            this.pnlApplication.PerformLayout();
            this.tblInfo.ResumeLayout(false);
            this.tblInfo.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuBar menuBar;
        private System.Windows.Forms.Label lblSelectApplication;
        private System.Windows.Forms.Label lblBluetooth;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.DateTimePicker dtpDateTime;
        private System.Windows.Forms.CheckBox chkSystemTime;
        private System.Timers.Timer tmrUpdate;
        private StyledRadioButton radBtDisabled;
        private StyledRadioButton radBtEnabled;
        private System.Windows.Forms.TableLayoutPanel tblApplication;
        private System.Windows.Forms.TableLayoutPanel tblDateTime;
        private StyledRadioButton radOilAppEngine;
        private StyledRadioButton radOilAppGear;
        private StyledRadioButton radOilAppHydraulic;
        private StyledRadioButton radOilAppCompressor;
        private StyledRadioButton radOilAppTransformer;
        private System.Windows.Forms.TableLayoutPanel tblCustomAlarms;
        private System.Windows.Forms.Label lblPosCond;
        private System.Windows.Forms.Label lblNegCond;
        private System.Windows.Forms.Label lblPosTemp;
        private System.Windows.Forms.Label lblNegTemp;
        private System.Windows.Forms.Label lblPosRate;
        private System.Windows.Forms.Label lblNegRate;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.NumericUpDown numPosCondWarning;
        private System.Windows.Forms.NumericUpDown numNegCondWarning;
        private System.Windows.Forms.NumericUpDown numPosTempWarning;
        private System.Windows.Forms.NumericUpDown numNegTempWarning;
        private System.Windows.Forms.NumericUpDown numPosRateWarning;
        private System.Windows.Forms.NumericUpDown numNegRateWarning;
        private System.Windows.Forms.NumericUpDown numNegRateAlarm;
        private System.Windows.Forms.NumericUpDown numPosRateAlarm;
        private System.Windows.Forms.NumericUpDown numNegTempAlarm;
        private System.Windows.Forms.NumericUpDown numPosTempAlarm;
        private System.Windows.Forms.NumericUpDown numNegCondAlarm;
        private System.Windows.Forms.NumericUpDown numPosCondAlarm;
        private StyledRadioButton radOilAppCustom;
        private System.Windows.Forms.ComboBox cmbRocPeriod;
        private System.Windows.Forms.Label lblRatePeriod;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlBluetooth;
        private System.Windows.Forms.TableLayoutPanel tblBluetooth;
        private System.Windows.Forms.Panel pnlCustomAlarms;
        private System.Windows.Forms.Panel pnlTime;
        private Ralnelix.DeviceInfo deviceInfo;
        private System.Windows.Forms.Panel pnlApplication;
        private System.Windows.Forms.TableLayoutPanel tblInfo;
    }
}
