namespace Ralnelix.Pages
{
    partial class Home
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing){components?.Dispose();}
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGatewayConfig = new System.Windows.Forms.Panel();
            this.btnGatewayConfig = new System.Windows.Forms.Button();
            this.olblVersion = new System.Windows.Forms.Label();
            this.olblDatabase = new System.Windows.Forms.Label();
            this.olblCopyright = new System.Windows.Forms.Label();
            this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblSettings = new System.Windows.Forms.Label();
            this.btnSettings = new Ralnelix.StyledButton();
            this.pnlLogOQSx = new System.Windows.Forms.Panel();
            this.btnLogOQSx = new System.Windows.Forms.Button();
            this.pnlLogOQDeDownload = new System.Windows.Forms.Panel();
            this.btnLogOQDeDownload = new System.Windows.Forms.Button();
            this.pnlLogGraph = new System.Windows.Forms.Panel();
            this.btnLogGraph = new System.Windows.Forms.Button();
            this.pnlCfgOQDe = new System.Windows.Forms.Panel();
            this.btnCfgOQDe = new System.Windows.Forms.Button();
            this.pnlCfgOQSx = new System.Windows.Forms.Panel();
            this.btnCfgOQSx = new System.Windows.Forms.Button();
            this.tblContact = new System.Windows.Forms.TableLayoutPanel();
            this.btnContact = new Ralnelix.StyledButton();
            this.lblContact = new System.Windows.Forms.Label();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.table.SuspendLayout();
            this.pnlGatewayConfig.SuspendLayout();
            this.tblSettings.SuspendLayout();
            this.pnlLogOQSx.SuspendLayout();
            this.pnlLogOQDeDownload.SuspendLayout();
            this.pnlLogGraph.SuspendLayout();
            this.pnlCfgOQDe.SuspendLayout();
            this.pnlCfgOQSx.SuspendLayout();
            this.tblContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageCounter
            // 
            this.pageCounter.Location = new System.Drawing.Point(0, 738);
            this.pageCounter.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pageCounter.Size = new System.Drawing.Size(1067, 0);
            // 
            // table
            // 
            this.table.ColumnCount = 6;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.table.Controls.Add(this.pnlGatewayConfig, 4, 0);
            this.table.Controls.Add(this.olblVersion, 0, 3);
            this.table.Controls.Add(this.olblDatabase, 0, 4);
            this.table.Controls.Add(this.olblCopyright, 0, 2);
            this.table.Controls.Add(this.tblSettings, 4, 2);
            this.table.Controls.Add(this.pnlLogOQSx, 0, 1);
            this.table.Controls.Add(this.pnlLogOQDeDownload, 4, 1);
            this.table.Controls.Add(this.pnlLogGraph, 2, 1);
            this.table.Controls.Add(this.pnlCfgOQDe, 2, 0);
            this.table.Controls.Add(this.pnlCfgOQSx, 0, 0);
            this.table.Controls.Add(this.tblContact, 2, 2);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Margin = new System.Windows.Forms.Padding(4);
            this.table.Name = "table";
            this.table.Padding = new System.Windows.Forms.Padding(1);
            this.table.RowCount = 5;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.Size = new System.Drawing.Size(1067, 738);
            this.table.TabIndex = 1;
            // 
            // pnlGatewayConfig
            // 
            this.table.SetColumnSpan(this.pnlGatewayConfig, 2);
            this.pnlGatewayConfig.Controls.Add(this.btnGatewayConfig);
            this.pnlGatewayConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGatewayConfig.Location = new System.Drawing.Point(713, 5);
            this.pnlGatewayConfig.Margin = new System.Windows.Forms.Padding(4);
            this.pnlGatewayConfig.Name = "pnlGatewayConfig";
            this.pnlGatewayConfig.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlGatewayConfig.Size = new System.Drawing.Size(349, 327);
            this.pnlGatewayConfig.TabIndex = 11;
            // 
            // btnGatewayConfig
            // 
            this.btnGatewayConfig.BackgroundImage = global::Ralnelix.Properties.Resources.BtnConfigureGateway;
            this.btnGatewayConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGatewayConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGatewayConfig.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGatewayConfig.FlatAppearance.BorderSize = 3;
            this.btnGatewayConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGatewayConfig.Location = new System.Drawing.Point(3, 2);
            this.btnGatewayConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btnGatewayConfig.Name = "btnGatewayConfig";
            this.btnGatewayConfig.Size = new System.Drawing.Size(343, 323);
            this.btnGatewayConfig.TabIndex = 1;
            this.btnGatewayConfig.Text = "Gateway config";
            this.btnGatewayConfig.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGatewayConfig.UseVisualStyleBackColor = true;
            this.btnGatewayConfig.Click += new System.EventHandler(this.btnGatewayConfig_Click);
            // 
            // olblVersion
            // 
            this.olblVersion.AutoSize = true;
            this.table.SetColumnSpan(this.olblVersion, 2);
            this.olblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblVersion.Location = new System.Drawing.Point(5, 687);
            this.olblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olblVersion.Name = "olblVersion";
            this.olblVersion.Size = new System.Drawing.Size(346, 16);
            this.olblVersion.TabIndex = 7;
            this.olblVersion.Text = "olblVersion";
            this.olblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olblDatabase
            // 
            this.olblDatabase.AutoSize = true;
            this.table.SetColumnSpan(this.olblDatabase, 2);
            this.olblDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblDatabase.Location = new System.Drawing.Point(5, 703);
            this.olblDatabase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.olblDatabase.Name = "olblDatabase";
            this.olblDatabase.Size = new System.Drawing.Size(346, 30);
            this.olblDatabase.TabIndex = 8;
            this.olblDatabase.Text = "olblDatabase";
            this.olblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olblCopyright
            // 
            this.olblCopyright.AutoSize = true;
            this.table.SetColumnSpan(this.olblCopyright, 2);
            this.olblCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olblCopyright.Location = new System.Drawing.Point(5, 671);
            this.olblCopyright.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olblCopyright.Name = "olblCopyright";
            this.olblCopyright.Size = new System.Drawing.Size(346, 16);
            this.olblCopyright.TabIndex = 6;
            this.olblCopyright.Text = "olblCopyright";
            this.olblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblSettings
            // 
            this.tblSettings.AutoSize = true;
            this.tblSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSettings.ColumnCount = 2;
            this.table.SetColumnSpan(this.tblSettings, 2);
            this.tblSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tblSettings.Controls.Add(this.lblSettings, 0, 0);
            this.tblSettings.Controls.Add(this.btnSettings, 1, 0);
            this.tblSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSettings.Location = new System.Drawing.Point(709, 671);
            this.tblSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tblSettings.Name = "tblSettings";
            this.tblSettings.RowCount = 1;
            this.table.SetRowSpan(this.tblSettings, 3);
            this.tblSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSettings.Size = new System.Drawing.Size(357, 66);
            this.tblSettings.TabIndex = 3;
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettings.Location = new System.Drawing.Point(4, 0);
            this.lblSettings.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(282, 66);
            this.lblSettings.TabIndex = 11;
            this.lblSettings.Text = "lblSettings";
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSettings
            // 
            this.btnSettings.DisabledImage = global::Ralnelix.Branding.Settings_Disabled;
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSettings.Location = new System.Drawing.Point(294, 4);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(4);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(59, 58);
            this.btnSettings.TabIndex = 12;
            this.btnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
            // 
            // pnlLogOQSx
            // 
            this.table.SetColumnSpan(this.pnlLogOQSx, 2);
            this.pnlLogOQSx.Controls.Add(this.btnLogOQSx);
            this.pnlLogOQSx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogOQSx.Location = new System.Drawing.Point(5, 340);
            this.pnlLogOQSx.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLogOQSx.Name = "pnlLogOQSx";
            this.pnlLogOQSx.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlLogOQSx.Size = new System.Drawing.Size(346, 327);
            this.pnlLogOQSx.TabIndex = 4;
            // 
            // btnLogOQSx
            // 
            this.btnLogOQSx.BackgroundImage = global::Ralnelix.Branding.ImgLogOqsx;
            this.btnLogOQSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLogOQSx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogOQSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLogOQSx.FlatAppearance.BorderSize = 3;
            this.btnLogOQSx.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogOQSx.Location = new System.Drawing.Point(3, 2);
            this.btnLogOQSx.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogOQSx.Name = "btnLogOQSx";
            this.btnLogOQSx.Size = new System.Drawing.Size(340, 323);
            this.btnLogOQSx.TabIndex = 3;
            this.btnLogOQSx.Text = "btnLogSensor";
            this.btnLogOQSx.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLogOQSx.UseVisualStyleBackColor = true;
            this.btnLogOQSx.Click += new System.EventHandler(this.BtnLogOQSx_Click);
            // 
            // pnlLogOQDeDownload
            // 
            this.table.SetColumnSpan(this.pnlLogOQDeDownload, 2);
            this.pnlLogOQDeDownload.Controls.Add(this.btnLogOQDeDownload);
            this.pnlLogOQDeDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogOQDeDownload.Location = new System.Drawing.Point(713, 340);
            this.pnlLogOQDeDownload.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLogOQDeDownload.Name = "pnlLogOQDeDownload";
            this.pnlLogOQDeDownload.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlLogOQDeDownload.Size = new System.Drawing.Size(349, 327);
            this.pnlLogOQDeDownload.TabIndex = 5;
            // 
            // btnLogOQDeDownload
            // 
            this.btnLogOQDeDownload.BackgroundImage = global::Ralnelix.Branding.ImgLogOqde;
            this.btnLogOQDeDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLogOQDeDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogOQDeDownload.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLogOQDeDownload.FlatAppearance.BorderSize = 3;
            this.btnLogOQDeDownload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogOQDeDownload.Location = new System.Drawing.Point(3, 2);
            this.btnLogOQDeDownload.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogOQDeDownload.Name = "btnLogOQDeDownload";
            this.btnLogOQDeDownload.Size = new System.Drawing.Size(343, 323);
            this.btnLogOQDeDownload.TabIndex = 4;
            this.btnLogOQDeDownload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLogOQDeDownload.UseVisualStyleBackColor = true;
            this.btnLogOQDeDownload.Click += new System.EventHandler(this.BtnLogOQDeDownload_Click);
            // 
            // pnlLogGraph
            // 
            this.table.SetColumnSpan(this.pnlLogGraph, 2);
            this.pnlLogGraph.Controls.Add(this.btnLogGraph);
            this.pnlLogGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogGraph.Location = new System.Drawing.Point(359, 340);
            this.pnlLogGraph.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLogGraph.Name = "pnlLogGraph";
            this.pnlLogGraph.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlLogGraph.Size = new System.Drawing.Size(346, 327);
            this.pnlLogGraph.TabIndex = 6;
            // 
            // btnLogGraph
            // 
            this.btnLogGraph.BackgroundImage = global::Ralnelix.Branding.ImgLogView;
            this.btnLogGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLogGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogGraph.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLogGraph.FlatAppearance.BorderSize = 3;
            this.btnLogGraph.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogGraph.Location = new System.Drawing.Point(3, 2);
            this.btnLogGraph.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogGraph.Name = "btnLogGraph";
            this.btnLogGraph.Size = new System.Drawing.Size(340, 323);
            this.btnLogGraph.TabIndex = 5;
            this.btnLogGraph.Text = "btnLogView";
            this.btnLogGraph.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLogGraph.UseVisualStyleBackColor = true;
            this.btnLogGraph.Click += new System.EventHandler(this.BtnLogGraph_Click);
            // 
            // pnlCfgOQDe
            // 
            this.table.SetColumnSpan(this.pnlCfgOQDe, 2);
            this.pnlCfgOQDe.Controls.Add(this.btnCfgOQDe);
            this.pnlCfgOQDe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCfgOQDe.Location = new System.Drawing.Point(359, 5);
            this.pnlCfgOQDe.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCfgOQDe.Name = "pnlCfgOQDe";
            this.pnlCfgOQDe.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCfgOQDe.Size = new System.Drawing.Size(346, 327);
            this.pnlCfgOQDe.TabIndex = 8;
            // 
            // btnCfgOQDe
            // 
            this.btnCfgOQDe.BackgroundImage = global::Ralnelix.Branding.ImgCfgOqde;
            this.btnCfgOQDe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCfgOQDe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCfgOQDe.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCfgOQDe.FlatAppearance.BorderSize = 3;
            this.btnCfgOQDe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCfgOQDe.Location = new System.Drawing.Point(3, 2);
            this.btnCfgOQDe.Margin = new System.Windows.Forms.Padding(4);
            this.btnCfgOQDe.Name = "btnCfgOQDe";
            this.btnCfgOQDe.Size = new System.Drawing.Size(340, 323);
            this.btnCfgOQDe.TabIndex = 1;
            this.btnCfgOQDe.Text = "btnConfigExpress";
            this.btnCfgOQDe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCfgOQDe.UseVisualStyleBackColor = true;
            this.btnCfgOQDe.Click += new System.EventHandler(this.BtnCfgOQDe_Click);
            // 
            // pnlCfgOQSx
            // 
            this.table.SetColumnSpan(this.pnlCfgOQSx, 2);
            this.pnlCfgOQSx.Controls.Add(this.btnCfgOQSx);
            this.pnlCfgOQSx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCfgOQSx.Location = new System.Drawing.Point(5, 5);
            this.pnlCfgOQSx.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCfgOQSx.Name = "pnlCfgOQSx";
            this.pnlCfgOQSx.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCfgOQSx.Size = new System.Drawing.Size(346, 327);
            this.pnlCfgOQSx.TabIndex = 9;
            // 
            // btnCfgOQSx
            // 
            this.btnCfgOQSx.BackgroundImage = global::Ralnelix.Branding.ImgCfgOqsx;
            this.btnCfgOQSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCfgOQSx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCfgOQSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCfgOQSx.FlatAppearance.BorderSize = 3;
            this.btnCfgOQSx.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCfgOQSx.Location = new System.Drawing.Point(3, 2);
            this.btnCfgOQSx.Margin = new System.Windows.Forms.Padding(4);
            this.btnCfgOQSx.Name = "btnCfgOQSx";
            this.btnCfgOQSx.Size = new System.Drawing.Size(340, 323);
            this.btnCfgOQSx.TabIndex = 0;
            this.btnCfgOQSx.Text = "btnConfigSensor";
            this.btnCfgOQSx.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCfgOQSx.UseVisualStyleBackColor = true;
            this.btnCfgOQSx.Click += new System.EventHandler(this.BtnCfgOQSx_Click);
            // 
            // tblContact
            // 
            this.tblContact.AutoSize = true;
            this.tblContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblContact.ColumnCount = 2;
            this.table.SetColumnSpan(this.tblContact, 2);
            this.tblContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tblContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblContact.Controls.Add(this.btnContact, 1, 0);
            this.tblContact.Controls.Add(this.lblContact, 0, 0);
            this.tblContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContact.Location = new System.Drawing.Point(355, 671);
            this.tblContact.Margin = new System.Windows.Forms.Padding(0);
            this.tblContact.Name = "tblContact";
            this.tblContact.RowCount = 1;
            this.table.SetRowSpan(this.tblContact, 3);
            this.tblContact.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContact.Size = new System.Drawing.Size(354, 66);
            this.tblContact.TabIndex = 10;
            // 
            // btnContact
            // 
            this.btnContact.DisabledImage = global::Ralnelix.Branding.Contact_Disabled;
            this.btnContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnContact.Location = new System.Drawing.Point(291, 4);
            this.btnContact.Margin = new System.Windows.Forms.Padding(4);
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(59, 58);
            this.btnContact.TabIndex = 10;
            this.btnContact.Click += new System.EventHandler(this.BtnContact_Click);
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact.Location = new System.Drawing.Point(4, 0);
            this.lblContact.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(279, 66);
            this.lblContact.TabIndex = 9;
            this.lblContact.Text = "lblContact";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "Logs (*.log)|*.log|Text Files (*.txt)|*.txt|All files (*.*)|*.*";
            this.dlgOpen.RestoreDirectory = true;
            this.dlgOpen.Title = "Open Log File";
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 738);
            this.Controls.Add(this.table);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "Home";
            this.ShowPageCounter = true;
            this.Shown += new System.EventHandler(this.Home_Shown);
            this.Controls.SetChildIndex(this.table, 0);
            this.Controls.SetChildIndex(this.pageCounter, 0);
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.pnlGatewayConfig.ResumeLayout(false);
            this.tblSettings.ResumeLayout(false);
            this.tblSettings.PerformLayout();
            this.pnlLogOQSx.ResumeLayout(false);
            this.pnlLogOQDeDownload.ResumeLayout(false);
            this.pnlLogGraph.ResumeLayout(false);
            this.pnlCfgOQDe.ResumeLayout(false);
            this.pnlCfgOQSx.ResumeLayout(false);
            this.tblContact.ResumeLayout(false);
            this.tblContact.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel table;
        private System.Windows.Forms.Button btnCfgOQSx;
        private System.Windows.Forms.Button btnCfgOQDe;
        private System.Windows.Forms.Button btnLogOQSx;
        private System.Windows.Forms.Button btnLogOQDeDownload;
        private System.Windows.Forms.Button btnLogGraph;
        private System.Windows.Forms.Label olblVersion;
        private System.Windows.Forms.Label olblCopyright;
        private System.Windows.Forms.Label olblDatabase;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.TableLayoutPanel tblSettings;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Panel pnlLogOQSx;
        private System.Windows.Forms.Panel pnlLogOQDeDownload;
        private System.Windows.Forms.Panel pnlLogGraph;
        private System.Windows.Forms.Panel pnlCfgOQDe;
        private System.Windows.Forms.Panel pnlCfgOQSx;
        private StyledButton btnSettings;
        private System.Windows.Forms.TableLayoutPanel tblContact;
        private StyledButton btnContact;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Panel pnlGatewayConfig;
        private System.Windows.Forms.Button btnGatewayConfig;
    }

}
