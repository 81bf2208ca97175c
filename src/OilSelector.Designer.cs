using System.ComponentModel;
using System.Windows.Forms;

namespace Ralnelix
{
    partial class OilSelector
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblFilters = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCover = new System.Windows.Forms.Panel();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblOilName = new System.Windows.Forms.Label();
            this.lblViscosity = new System.Windows.Forms.Label();
            this.lblApplication = new System.Windows.Forms.Label();
            this.cmbManufacturer = new System.Windows.Forms.ComboBox();
            this.cmbViscosity = new System.Windows.Forms.ComboBox();
            this.cmbOilName = new System.Windows.Forms.ComboBox();
            this.cmbApplication = new System.Windows.Forms.ComboBox();
            this.gridOils = new System.Windows.Forms.DataGridView();
            this.gridOilsColManufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridOilsColOilName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridOilsColViscosity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridOilsColApplication = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOils)).BeginInit();
            this.SuspendLayout();
            // 
            // tblFilters
            // 
            this.tblFilters.AutoSize = true;
            this.tblFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblFilters.ColumnCount = 5;
            this.tblFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFilters.Controls.Add(this.pnlCover, 4, 0);
            this.tblFilters.Controls.Add(this.lblManufacturer, 0, 0);
            this.tblFilters.Controls.Add(this.lblOilName, 1, 0);
            this.tblFilters.Controls.Add(this.lblViscosity, 2, 0);
            this.tblFilters.Controls.Add(this.lblApplication, 3, 0);
            this.tblFilters.Controls.Add(this.cmbManufacturer, 0, 1);
            this.tblFilters.Controls.Add(this.cmbViscosity, 2, 1);
            this.tblFilters.Controls.Add(this.cmbOilName, 1, 1);
            this.tblFilters.Controls.Add(this.cmbApplication, 3, 1);
            this.tblFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblFilters.Location = new System.Drawing.Point(0, 0);
            this.tblFilters.Name = "tblFilters";
            this.tblFilters.RowCount = 2;
            this.tblFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblFilters.Size = new System.Drawing.Size(731, 52);
            this.tblFilters.TabIndex = 12;
            // 
            // pnlCover
            // 
            this.pnlCover.AutoScroll = true;
            this.pnlCover.AutoSize = true;
            this.pnlCover.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCover.Location = new System.Drawing.Point(584, 0);
            this.pnlCover.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCover.Name = "pnlCover";
            this.tblFilters.SetRowSpan(this.pnlCover, 2);
            this.pnlCover.Size = new System.Drawing.Size(147, 52);
            this.pnlCover.TabIndex = 8;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblManufacturer.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManufacturer.ForeColor = System.Drawing.Color.White;
            this.lblManufacturer.Location = new System.Drawing.Point(0, 3);
            this.lblManufacturer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(146, 26);
            this.lblManufacturer.TabIndex = 0;
            this.lblManufacturer.Text = "lblManufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblManufacturer.Click += new System.EventHandler(this.LblManufacturer_Click);
            // 
            // lblOilName
            // 
            this.lblOilName.AutoSize = true;
            this.lblOilName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblOilName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOilName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOilName.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOilName.ForeColor = System.Drawing.Color.White;
            this.lblOilName.Location = new System.Drawing.Point(146, 3);
            this.lblOilName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.lblOilName.Name = "lblOilName";
            this.lblOilName.Size = new System.Drawing.Size(146, 26);
            this.lblOilName.TabIndex = 0;
            this.lblOilName.Text = "lblOilName";
            this.lblOilName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOilName.Click += new System.EventHandler(this.LblOilName_Click);
            // 
            // lblViscosity
            // 
            this.lblViscosity.AutoSize = true;
            this.lblViscosity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblViscosity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblViscosity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblViscosity.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViscosity.ForeColor = System.Drawing.Color.White;
            this.lblViscosity.Location = new System.Drawing.Point(292, 3);
            this.lblViscosity.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.lblViscosity.Name = "lblViscosity";
            this.lblViscosity.Size = new System.Drawing.Size(146, 26);
            this.lblViscosity.TabIndex = 0;
            this.lblViscosity.Text = "lblViscosity";
            this.lblViscosity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblViscosity.Click += new System.EventHandler(this.LblViscosity_Click);
            // 
            // lblApplication
            // 
            this.lblApplication.AutoSize = true;
            this.lblApplication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblApplication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApplication.Font = new System.Drawing.Font("Aptos", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplication.ForeColor = System.Drawing.Color.White;
            this.lblApplication.Location = new System.Drawing.Point(438, 3);
            this.lblApplication.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.Size = new System.Drawing.Size(146, 26);
            this.lblApplication.TabIndex = 0;
            this.lblApplication.Text = "lblApplication";
            this.lblApplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblApplication.Click += new System.EventHandler(this.LblApplication_Click);
            // 
            // cmbManufacturer
            // 
            this.cmbManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbManufacturer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbManufacturer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbManufacturer.Font = new System.Drawing.Font("Aptos", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbManufacturer.FormattingEnabled = true;
            this.cmbManufacturer.Location = new System.Drawing.Point(0, 30);
            this.cmbManufacturer.Margin = new System.Windows.Forms.Padding(0);
            this.cmbManufacturer.Name = "cmbManufacturer";
            this.cmbManufacturer.Size = new System.Drawing.Size(146, 22);
            this.cmbManufacturer.Sorted = true;
            this.cmbManufacturer.TabIndex = 1;
            this.cmbManufacturer.TextChanged += new System.EventHandler(this.Cmb_TextChanged);
            // 
            // cmbViscosity
            // 
            this.cmbViscosity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbViscosity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbViscosity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbViscosity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbViscosity.Font = new System.Drawing.Font("Aptos", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbViscosity.FormattingEnabled = true;
            this.cmbViscosity.Location = new System.Drawing.Point(292, 30);
            this.cmbViscosity.Margin = new System.Windows.Forms.Padding(0);
            this.cmbViscosity.Name = "cmbViscosity";
            this.cmbViscosity.Size = new System.Drawing.Size(146, 22);
            this.cmbViscosity.Sorted = true;
            this.cmbViscosity.TabIndex = 3;
            this.cmbViscosity.TextChanged += new System.EventHandler(this.Cmb_TextChanged);
            // 
            // cmbOilName
            // 
            this.cmbOilName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbOilName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOilName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbOilName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbOilName.Font = new System.Drawing.Font("Aptos", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOilName.FormattingEnabled = true;
            this.cmbOilName.Location = new System.Drawing.Point(146, 30);
            this.cmbOilName.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOilName.Name = "cmbOilName";
            this.cmbOilName.Size = new System.Drawing.Size(146, 22);
            this.cmbOilName.Sorted = true;
            this.cmbOilName.TabIndex = 2;
            this.cmbOilName.TextChanged += new System.EventHandler(this.Cmb_TextChanged);
            // 
            // cmbApplication
            // 
            this.cmbApplication.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbApplication.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbApplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbApplication.Font = new System.Drawing.Font("Aptos", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbApplication.FormattingEnabled = true;
            this.cmbApplication.Location = new System.Drawing.Point(438, 30);
            this.cmbApplication.Margin = new System.Windows.Forms.Padding(0);
            this.cmbApplication.Name = "cmbApplication";
            this.cmbApplication.Size = new System.Drawing.Size(146, 22);
            this.cmbApplication.Sorted = true;
            this.cmbApplication.TabIndex = 4;
            this.cmbApplication.TextChanged += new System.EventHandler(this.Cmb_TextChanged);
            // 
            // gridOils
            // 
            this.gridOils.AllowUserToAddRows = false;
            this.gridOils.AllowUserToDeleteRows = false;
            this.gridOils.AllowUserToResizeColumns = false;
            this.gridOils.AllowUserToResizeRows = false;
            this.gridOils.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridOils.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridOils.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridOils.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridOils.ColumnHeadersHeight = 29;
            this.gridOils.ColumnHeadersVisible = false;
            this.gridOils.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridOilsColManufacturer,
            this.gridOilsColOilName,
            this.gridOilsColViscosity,
            this.gridOilsColApplication});
            this.gridOils.Location = new System.Drawing.Point(0, 53);
            this.gridOils.Margin = new System.Windows.Forms.Padding(0);
            this.gridOils.MultiSelect = false;
            this.gridOils.Name = "gridOils";
            this.gridOils.ReadOnly = true;
            this.gridOils.RowHeadersVisible = false;
            this.gridOils.RowHeadersWidth = 51;
            this.gridOils.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.gridOils.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridOils.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOils.Size = new System.Drawing.Size(731, 470);
            this.gridOils.TabIndex = 7;
            this.gridOils.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridOils_CellClick);
            // 
            // gridOilsColManufacturer
            // 
            this.gridOilsColManufacturer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridOilsColManufacturer.HeaderText = "Manufacturer";
            this.gridOilsColManufacturer.MinimumWidth = 6;
            this.gridOilsColManufacturer.Name = "gridOilsColManufacturer";
            this.gridOilsColManufacturer.ReadOnly = true;
            // 
            // gridOilsColOilName
            // 
            this.gridOilsColOilName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridOilsColOilName.HeaderText = "Oil Name";
            this.gridOilsColOilName.MinimumWidth = 6;
            this.gridOilsColOilName.Name = "gridOilsColOilName";
            this.gridOilsColOilName.ReadOnly = true;
            // 
            // gridOilsColViscosity
            // 
            this.gridOilsColViscosity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridOilsColViscosity.HeaderText = "Viscosity";
            this.gridOilsColViscosity.MinimumWidth = 6;
            this.gridOilsColViscosity.Name = "gridOilsColViscosity";
            this.gridOilsColViscosity.ReadOnly = true;
            // 
            // gridOilsColApplication
            // 
            this.gridOilsColApplication.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridOilsColApplication.HeaderText = "Application";
            this.gridOilsColApplication.MinimumWidth = 6;
            this.gridOilsColApplication.Name = "gridOilsColApplication";
            this.gridOilsColApplication.ReadOnly = true;
            // 
            // OilSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridOils);
            this.Controls.Add(this.tblFilters);
            this.DoubleBuffered = true;
            this.Name = "OilSelector";
            this.Size = new System.Drawing.Size(731, 523);
            this.Load += new System.EventHandler(this.OilSelector_Loaded);
            this.FontChanged += new System.EventHandler(this.OilSelector_FontChanged);
            this.tblFilters.ResumeLayout(false);
            this.tblFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOils)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private TableLayoutPanel tblFilters;
        private DataGridView gridOils;
        private Label lblManufacturer;
        private Label lblOilName;
        private Label lblViscosity;
        private Label lblApplication;
        private ComboBox cmbManufacturer;
        private ComboBox cmbViscosity;
        private ComboBox cmbOilName;
        private ComboBox cmbApplication;
        private DataGridViewTextBoxColumn gridOilsColManufacturer;
        private DataGridViewTextBoxColumn gridOilsColOilName;
        private DataGridViewTextBoxColumn gridOilsColViscosity;
        private DataGridViewTextBoxColumn gridOilsColApplication;
        private Panel pnlCover;
    }
}
