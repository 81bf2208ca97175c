namespace Ralnelix.Pages
{
    partial class LogSensor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuBar = new Ralnelix.MenuBar();
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblPollFrequency = new System.Windows.Forms.Label();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.btnStart = new Ralnelix.StyledButton();
            this.btnStop = new Ralnelix.StyledButton();
            this.deviceInfo = new Ralnelix.DeviceInfo();
            this.graph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.tabData = new System.Windows.Forms.TabPage();
            this.txtData = new System.Windows.Forms.TextBox();
            this.tmrPoll = new System.Windows.Forms.Timer(this.components);
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.tblControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).BeginInit();
            this.tabs.SuspendLayout();
            this.tabGraph.SuspendLayout();
            this.tabData.SuspendLayout();
            this.tblLayout.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(0, 730);
            this.pageCounter.Size = new System.Drawing.Size(1027, 18);
            this.pageCounter.TabIndex = 3;
            this.pageCounter.TotalPages = 10;
            // 
            // menuBar
            // 
            this.menuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuBar.BtnHomeEnabled = true;
            this.menuBar.BtnNextEnabled = false;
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
            this.menuBar.PrevClicked += new System.EventHandler(this.Menu_HomeClicked);
            this.menuBar.NextClicked += new System.EventHandler(this.Menu_NextClicked);
            // 
            // tblControls
            // 
            this.tblControls.AutoSize = true;
            this.tblControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblControls.ColumnCount = 4;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblControls.Controls.Add(this.lblPollFrequency, 0, 0);
            this.tblControls.Controls.Add(this.cmbPeriod, 0, 1);
            this.tblControls.Controls.Add(this.btnStart, 2, 0);
            this.tblControls.Controls.Add(this.btnStop, 3, 0);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Location = new System.Drawing.Point(0, 0);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 2;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblControls.Size = new System.Drawing.Size(870, 46);
            this.tblControls.TabIndex = 0;
            this.tblControls.Resize += new System.EventHandler(this.TblControls_Resize);
            // 
            // lblPollFrequency
            // 
            this.lblPollFrequency.AutoSize = true;
            this.lblPollFrequency.Location = new System.Drawing.Point(3, 0);
            this.lblPollFrequency.Name = "lblPollFrequency";
            this.lblPollFrequency.Size = new System.Drawing.Size(112, 16);
            this.lblPollFrequency.TabIndex = 0;
            this.lblPollFrequency.Text = "lblPolLFrequency";
            this.lblPollFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(3, 19);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(150, 24);
            this.cmbPeriod.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.DisabledImage = global::Ralnelix.Branding.Start_Disabled;
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStart.Location = new System.Drawing.Point(801, 3);
            this.btnStart.MainImage = global::Ralnelix.Branding.Start;
            this.btnStart.MouseDownImage = global::Ralnelix.Branding.Start_MouseDown;
            this.btnStart.MouseOverImage = global::Ralnelix.Branding.Start_MouseOver;
            this.btnStart.Name = "btnStart";
            this.tblControls.SetRowSpan(this.btnStart, 2);
            this.btnStart.Size = new System.Drawing.Size(30, 40);
            this.btnStart.TabIndex = 2;
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            this.btnStart.Resize += new System.EventHandler(this.BtnStart_Resize);
            // 
            // btnStop
            // 
            this.btnStop.DisabledImage = global::Ralnelix.Branding.Stop_Disabled;
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(837, 3);
            this.btnStop.MainImage = global::Ralnelix.Branding.Stop;
            this.btnStop.MouseDownImage = global::Ralnelix.Branding.Stop_MouseDown;
            this.btnStop.MouseOverImage = global::Ralnelix.Branding.Stop_MouseOver;
            this.btnStop.Name = "btnStop";
            this.tblControls.SetRowSpan(this.btnStop, 2);
            this.btnStop.Size = new System.Drawing.Size(30, 40);
            this.btnStop.TabIndex = 3;
            this.btnStop.Click += new System.EventHandler(this.BtnStop_Click);
            this.btnStop.Resize += new System.EventHandler(this.BtnStop_Resize);
            // 
            // deviceInfo
            // 
            this.deviceInfo.AutoSize = true;
            this.deviceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceInfo.Location = new System.Drawing.Point(882, 4);
            this.deviceInfo.Margin = new System.Windows.Forms.Padding(4);
            this.deviceInfo.Name = "deviceInfo";
            this.deviceInfo.Size = new System.Drawing.Size(141, 46);
            this.deviceInfo.TabIndex = 1;
            this.deviceInfo.TabStop = false;
            // 
            // graph
            // 
            this.graph.BackColor = System.Drawing.Color.Transparent;
            this.graph.BorderlineColor = System.Drawing.Color.Empty;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.Name = "ChartArea1";
            this.graph.ChartAreas.Add(chartArea1);
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.graph.Legends.Add(legend1);
            this.graph.Location = new System.Drawing.Point(3, 3);
            this.graph.Margin = new System.Windows.Forms.Padding(0);
            this.graph.Name = "graph";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Lime;
            series1.Legend = "Legend1";
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "seriesCond";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Blue;
            series2.Legend = "Legend1";
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series2.Name = "seriesTemp";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.graph.Series.Add(series1);
            this.graph.Series.Add(series2);
            this.graph.Size = new System.Drawing.Size(1009, 607);
            this.graph.TabIndex = 0;
            this.graph.TabStop = false;
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabGraph);
            this.tabs.Controls.Add(this.tabData);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 84);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(1027, 646);
            this.tabs.TabIndex = 2;
            // 
            // tabGraph
            // 
            this.tabGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabGraph.Controls.Add(this.graph);
            this.tabGraph.Location = new System.Drawing.Point(4, 25);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraph.Size = new System.Drawing.Size(1019, 617);
            this.tabGraph.TabIndex = 0;
            this.tabGraph.Text = "tabGraph";
            // 
            // tabData
            // 
            this.tabData.BackColor = System.Drawing.Color.Silver;
            this.tabData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabData.Controls.Add(this.txtData);
            this.tabData.Location = new System.Drawing.Point(4, 25);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(3);
            this.tabData.Size = new System.Drawing.Size(1019, 617);
            this.tabData.TabIndex = 1;
            this.tabData.Text = "tabData";
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.Silver;
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtData.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtData.Location = new System.Drawing.Point(3, 3);
            this.txtData.Margin = new System.Windows.Forms.Padding(0);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(1009, 607);
            this.txtData.TabIndex = 0;
            this.txtData.TabStop = false;
            // 
            // tmrPoll
            // 
            this.tmrPoll.Interval = 1000;
            this.tmrPoll.Tick += new System.EventHandler(this.TmrPoll_Tick);
            // 
            // tblLayout
            // 
            this.tblLayout.AutoSize = true;
            this.tblLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLayout.ColumnCount = 2;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayout.Controls.Add(this.pnlControls, 0, 0);
            this.tblLayout.Controls.Add(this.deviceInfo, 1, 0);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblLayout.Location = new System.Drawing.Point(0, 30);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.RowCount = 1;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.Size = new System.Drawing.Size(1027, 54);
            this.tblLayout.TabIndex = 1;
            // 
            // pnlControls
            // 
            this.pnlControls.AutoSize = true;
            this.pnlControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlControls.Controls.Add(this.tblControls);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControls.Location = new System.Drawing.Point(3, 3);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(872, 48);
            this.pnlControls.TabIndex = 3;
            // 
            // LogSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 748);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.tblLayout);
            this.Controls.Add(this.menuBar);
            this.Name = "LogSensor";
            this.ShowPageCounter = true;
            this.TotalPages = 10;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogSensor_FormClosing);
            this.Load += new System.EventHandler(this.LogSensor_Load);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.Controls.SetChildIndex(this.menuBar, 0);
            this.Controls.SetChildIndex(this.tblLayout, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.tblControls.ResumeLayout(false);
            this.tblControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).EndInit();
            this.tabs.ResumeLayout(false);
            this.tabGraph.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.tabData.PerformLayout();
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuBar menuBar;
        private System.Windows.Forms.TableLayoutPanel tblControls;
        private System.Windows.Forms.Label lblPollFrequency;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private StyledButton btnStart;
        private System.Windows.Forms.DataVisualization.Charting.Chart graph;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabGraph;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.TextBox txtData;
        private StyledButton btnStop;
        private System.Windows.Forms.Timer tmrPoll;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private DeviceInfo deviceInfo;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private System.Windows.Forms.Panel pnlControls;
    }
}
