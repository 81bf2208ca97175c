/*
 * Shows the oils of one profile type in a read-only grid, with four text filters above it and
 * clickable header labels that sort it. Setting ProfileType reloads the rows from AvailableOils,
 * resets the filter texts and runs Filter. Filter hides rows that don't match and rebuilds each
 * combo box's item list from the rows still visible. A cell click maps its row back to an OilInfo
 * by the row's four values and assigns SelectedOil. That setter checks the oil against
 * AvailableOils, selects the matching row and then raises SelectedOilChanged. The sort state lives
 * in the grid itself, and the labels mirror it with a colour and an arrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Ralnelix.Properties;
using System.ComponentModel;
using System.Drawing;

namespace Ralnelix
{
    public partial class OilSelector : UserControl
    {
        #region Fields
        /// <summary>
        /// Backing field for SelectedOil; it is written only through the property setter, so the
        /// grid selection and SelectedOilChanged stay in step with it.
        /// </summary>
        private OilInfo selectedOil;
        /// <summary>
        /// Backing field for ProfileType; it decides which database ActiveDatabase returns and
        /// which oils AvailableOils yields.
        /// </summary>
        private OilInfo.EProfileType profileType;

        // Holds the extra padding in-between the arrow and the text in the headers.
        string arrowPadding = "      ";

        // These are the 2 arrow strings being displayed in the column headers.
        string downArrowString = "▼", upArrowString = "▲";
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the selected oil in the grid. Setting of this object must coincide with an element in AvailbleOils.
        /// </summary>
        public OilInfo SelectedOil
        {
            get => this.selectedOil;
            set
            {
                // Null is always accepted and clears the selection; any other value must be found
                // in the current AvailableOils, so an oil of another profile type is rejected with
                // ArgumentException.
                if (value is not null && !this.AvailableOils.Contains(value))
                    throw new ArgumentException("Is not an oil contained within AvailableOils.", nameof(this.SelectedOil));

                // The change path runs only when the value differs, so reassigning the current oil
                // neither reselects its row nor raises SelectedOilChanged.
                if (value != this.selectedOil)
                {
                    this.selectedOil = value;
                    this.OnSelectedOilChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the active Database this object is using based on the ProfileType
        /// </summary>
        public OilDatabase ActiveDatabase =>
            this.profileType == OilInfo.EProfileType.GEN2
            ? OilDatabase.UserDatabaseGen2
            : OilDatabase.UserDatabaseGen1;

        /// <summary>
        /// Returns all the available oils filtered by profile type
        /// </summary>
        /// <remarks>
        /// This property will always return a new object therefore it is recommended to copy this one to avoid multiple calls
        /// </remarks>
        public IEnumerable<OilInfo> AvailableOils =>
            this.ProfileType == OilInfo.EProfileType.NOTSET || ActiveDatabase is null
                ? Array.Empty<OilInfo>()
                : ActiveDatabase.Oils.Where(oil => oil.ProfileType == ProfileType);

        /// <summary>
        /// Gets or sets the Profile Type to display oils for
        /// </summary>
        [Category("Behaviour")]
        [DefaultValue(OilInfo.EProfileType.NOTSET)]
        public OilInfo.EProfileType ProfileType
        {
            get => this.profileType;
            set
            {
                // Rejects integers cast to the enum that name no defined member; the check walks
                // every defined value on each set.
                if (Enum.GetValues(typeof(OilInfo.EProfileType)).Cast<OilInfo.EProfileType>().Contains(value))
                {
                    // The old value is captured so that OnProfileTypeChanged, and with it the grid
                    // reload, runs only on a real change; setting the same type leaves rows,
                    // filters and selection as they are.
                    var old = this.ProfileType;
                    this.profileType = value;
                    if (this.ProfileType != old)
                        this.OnProfileTypeChanged(EventArgs.Empty);
                }
                else
                    throw new ArgumentException("Must be a valid profile type");
            }
        }

        #endregion

        #region Constructors
        public OilSelector()
        {
            this.InitializeComponent();
            // Each header label gets its resource text, the padding and a down arrow; later code
            // swaps only the arrow character, so these texts must keep containing one of the two
            // arrow strings.
            this.lblManufacturer.Text = $"{Resources.StrManufacturer}{this.arrowPadding}{this.downArrowString}";
            this.lblOilName.Text = $"{Resources.StrOilName}{this.arrowPadding}{this.downArrowString}";
            this.lblViscosity.Text = $"{Resources.StrViscosity}{this.arrowPadding}{this.downArrowString}";
            this.lblApplication.Text = $"{Resources.StrApplication}{this.arrowPadding}{this.downArrowString}";
        }

        private void OilSelector_Loaded(object sender, EventArgs e)
        {
            this.SetFont();

            // Set the last filter column to a small padded zone to fit the arrows for the gridOils headers
            this.tblFilters.ColumnStyles[4].SizeType = SizeType.Absolute;
            this.tblFilters.ColumnStyles[4].Width = 15f;

            // Unless the grid is already sorted ascending by manufacturer, this sorts it
            // ascending; only the grid is sorted here, and no header label is highlighted.
            this.gridOils.Sort(this.gridOilsColManufacturer,
                this.gridOils.SortedColumn == this.gridOilsColManufacturer
                && this.gridOils.SortOrder == SortOrder.Ascending
                    ? ListSortDirection.Descending
                    : ListSortDirection.Ascending);
        }

        /// <summary>
        /// Rebuilding the bold label font on FontChanged lets the labels follow font changes made
        /// after load; the combo boxes keep their designer font.
        /// </summary>
        private void OilSelector_FontChanged(object sender, EventArgs e) => this.SetFont();
        #endregion

        #region Events/Delegates

        /// <summary>
        /// Raised after the grid row for the new oil has been selected, or the grid selection
        /// cleared for null.
        /// </summary>
        public event EventHandler SelectedOilChanged;

        /// <summary>
        /// Raised after the grid has been reloaded and any selection from the old profile type has
        /// been cleared.
        /// </summary>
        public event EventHandler ProfileTypeChanged;
        #endregion

        #region OnEvent Methods        
        /// <summary>
        /// If overriden, you must call the base method to ensure the SelectedOilChanged event is raised
        /// </summary>
        protected virtual void OnSelectedOilChanged(EventArgs e)
        {
            if (this.SelectedOil is null)
            {
                this.gridOils.ClearSelection();
            }
            else
            {
                // The oil is looked up again in AvailableOils, and then the rows are compared on
                // all four displayed values; the first row with the same manufacturer, oil name,
                // viscosity and application is selected, and if none matches this loop selects
                // nothing.
                var available = this.AvailableOils.FirstOrDefault(oil => oil == this.SelectedOil);
                foreach (DataGridViewRow row in this.gridOils.Rows)
                {
                    if (available.Manufacturer == (string)row.Cells["gridOilsColManufacturer"].Value
                        && available.OilName == (string)row.Cells["gridOilsColOilName"].Value
                        && available.Viscosity == (Viscosity)row.Cells["gridOilsColViscosity"].Value
                        && available.Application == (string)row.Cells["gridOilsColApplication"].Value)
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }

            // Raised in both branches, after the grid has been updated, so handlers see the grid
            // already matching SelectedOil.
            this.SelectedOilChanged?.Invoke(this, e);
        }

        /// <summary>
        /// If overriden, you must call the base method to ensure the ProfileTypeChanged event is raised
        /// </summary>
        protected virtual void OnProfileTypeChanged(EventArgs e)
        {
            // Reloading first makes the Contains check below use the new profile type; clearing
            // the oil then raises SelectedOilChanged before ProfileTypeChanged.
            this.LoadDatabase();
            // An oil of the other generation is no longer in AvailableOils, so it is deselected.
            if (this.SelectedOil is not null && !this.AvailableOils.Contains(this.SelectedOil))
                this.SelectedOil = null;
            this.ProfileTypeChanged?.Invoke(this, e);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Loads the data onto the datagrid based on the profile type
        /// </summary>
        private void LoadDatabase()
        {
            // Rows are cleared even for NOTSET, which leaves an empty grid and, after Filter,
            // empty combo box lists.
            this.gridOils.Rows.Clear();

            if (this.ProfileType != OilInfo.EProfileType.NOTSET)
                foreach (var oil in this.AvailableOils)
                {
                    if (oil.ProfileType == this.ProfileType)
                        this.gridOils.Rows.Add(oil.Manufacturer, oil.OilName, oil.Viscosity, oil.Application);
                }

            // Clearing the filter texts can raise TextChanged and run Filter; the explicit call
            // below still rebuilds the lists when the texts were already empty.
            this.cmbManufacturer.Text = string.Empty;
            this.cmbOilName.Text = string.Empty;
            this.cmbViscosity.Text = string.Empty;
            this.cmbApplication.Text = string.Empty;

            // Filter clears and fills all filter combo boxes
            this.Filter();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Allows selecting an oil in the grid
        /// </summary>
        private void GridOils_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports RowIndex -1 and a row-header click reports ColumnIndex -1;
            // both are ignored, so only data cells pick an oil.
            if (sender is not DataGridView) return;
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            var row = this.gridOils.Rows[e.RowIndex];
            // The row holds copies of four values, not the OilInfo, so the oil is found by
            // matching all four under the current profile type; the setter then selects that row
            // and raises SelectedOilChanged.
            this.SelectedOil = this.AvailableOils.First(
                oil => oil.ProfileType != OilInfo.EProfileType.NOTSET
                && oil.ProfileType == ProfileType
                && oil.Manufacturer == (string)row.Cells["gridOilsColManufacturer"].Value
                && oil.OilName == (string)row.Cells["gridOilsColOilName"].Value
                && oil.Viscosity == (Viscosity)row.Cells["gridOilsColViscosity"].Value
                && oil.Application == (string)row.Cells["gridOilsColApplication"].Value);
        }

        /// <summary>
        /// Simple method that removes the color and arrow indicating ascending/descending from the 
        /// gridOils headers
        /// </summary>
        private void RemoveSortingColor()
        {
            // Resetting every label to the down arrow and white text leaves only the label the
            // caller marks afterwards showing as the sort column.
            this.lblApplication.Text = this.lblApplication.Text.Replace(this.upArrowString, this.downArrowString);
            this.lblManufacturer.Text = this.lblManufacturer.Text.Replace(this.upArrowString, this.downArrowString);
            this.lblOilName.Text = this.lblOilName.Text.Replace(this.upArrowString, this.downArrowString);
            this.lblViscosity.Text = this.lblViscosity.Text.Replace(this.upArrowString, this.downArrowString);

            this.lblApplication.ForeColor = Color.White;
            this.lblManufacturer.ForeColor = Color.White;
            this.lblOilName.ForeColor = Color.White;
            this.lblViscosity.ForeColor = Color.White;
        }

        /// <summary>
        /// Allows sorting of the grid when the the label/header is clicked
        /// </summary>
        private void LblManufacturer_Click(object sender, EventArgs e)
        {
            // Clicking a column already sorted ascending gives descending; any other state,
            // including descending or a different sorted column, gives ascending.
            ListSortDirection sortType =
                this.gridOils.SortedColumn == this.gridOilsColManufacturer
                && this.gridOils.SortOrder == SortOrder.Ascending
                    ? ListSortDirection.Descending
                    : ListSortDirection.Ascending;

            this.gridOils.Sort(this.gridOilsColManufacturer, sortType);

            this.RemoveSortingColor();
            // Yellow marks the active sort column, and a descending sort flips its arrow up; after
            // load the grid is ascending by manufacturer, so the first click here gives descending
            // with the up arrow, and the next click returns to ascending with the down arrow.
            this.lblManufacturer.ForeColor = Color.FromArgb(255, 230, 4);

            if (sortType != ListSortDirection.Ascending)
                this.lblManufacturer.Text = this.lblManufacturer.Text.Replace(this.downArrowString, this.upArrowString);
        }

        /// <summary>
        /// Allows sorting of the grid when the the label/header is clicked
        /// </summary>
        private void LblOilName_Click(object sender, EventArgs e)
        {
            // Same toggle as the manufacturer header, applied to the oil name column.
            ListSortDirection sortType =
                this.gridOils.SortedColumn == this.gridOilsColOilName
                && this.gridOils.SortOrder == SortOrder.Ascending
                    ? ListSortDirection.Descending
                    : ListSortDirection.Ascending;

            this.gridOils.Sort(this.gridOilsColOilName, sortType);

            this.RemoveSortingColor();
            this.lblOilName.ForeColor = Color.FromArgb(255, 230, 4);

            if (sortType != ListSortDirection.Ascending)
                this.lblOilName.Text = this.lblOilName.Text.Replace(this.downArrowString, this.upArrowString);
        }

        /// <summary>
        /// Allows sorting of the grid when the the label/header is clicked
        /// </summary>
        private void LblViscosity_Click(object sender, EventArgs e)
        {
            // Same toggle, applied to the viscosity column; the order follows the grid's
            // comparison of the Viscosity cell values.
            ListSortDirection sortType =
                this.gridOils.SortedColumn == this.gridOilsColViscosity
                && this.gridOils.SortOrder == SortOrder.Ascending
                    ? ListSortDirection.Descending
                    : ListSortDirection.Ascending;

            this.gridOils.Sort(this.gridOilsColViscosity, sortType);

            this.RemoveSortingColor();
            this.lblViscosity.ForeColor = Color.FromArgb(255, 230, 4);

            if (sortType != ListSortDirection.Ascending)
                this.lblViscosity.Text = this.lblViscosity.Text.Replace(this.downArrowString, this.upArrowString);
        }

        /// <summary>
        /// Allows sorting of the grid when the the label/header is clicked
        /// </summary>
        private void LblApplication_Click(object sender, EventArgs e)
        {
            // Same toggle, applied to the application column.
            ListSortDirection sortType =
                this.gridOils.SortedColumn == this.gridOilsColApplication
                && this.gridOils.SortOrder == SortOrder.Ascending
                    ? ListSortDirection.Descending
                    : ListSortDirection.Ascending;

            this.gridOils.Sort(this.gridOilsColApplication, sortType);

            this.RemoveSortingColor();
            this.lblApplication.ForeColor = Color.FromArgb(255, 230, 4);

            if (sortType != ListSortDirection.Ascending)
                this.lblApplication.Text = this.lblApplication.Text.Replace(this.downArrowString, this.upArrowString);
        }

        private void LblMinTemp_Click(object sender, EventArgs e)
        {

        }

        private void LblMaxTemp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every edit or selection in any of the four combo boxes re-runs the whole filter over all
        /// rows.
        /// </summary>
        private void Cmb_TextChanged(object sender, EventArgs e) => this.Filter();
        #endregion

        #region Helper Methods
        /// <summary>
        /// Filters what is displayed in the datagrid and handles dynamic showing combo box items.
        /// </summary>
        private void Filter()
        {
            // These lists collect the distinct values of the rows that stay visible; they become
            // the combo box items, so each box offers only choices that still fit the other
            // filters.
            List<string> manufacturer = new();
            List<string> oilName = new();
            List<Viscosity> viscosity = new();
            List<string> application = new();

            foreach (DataGridViewRow row in this.gridOils.Rows)
            {
                var man = (string)row.Cells["gridOilsColManufacturer"].Value;
                var oil = (string)row.Cells["gridOilsColOilName"].Value;
                var vis = (Viscosity)row.Cells["gridOilsColViscosity"].Value;
                var app = (string)row.Cells["gridOilsColApplication"].Value;

                // Each filter is a case-insensitive substring test, an empty box matches every
                // row, and all four must match; for example, typing "w-4" in the viscosity box
                // keeps a row whose Viscosity.Value is "5W-40".
                row.Visible = man.ToLower().Contains(this.cmbManufacturer.Text.ToLower())
                    && oil.ToLower().Contains(this.cmbOilName.Text.ToLower())
                    && vis.Value.ToLower().Contains(this.cmbViscosity.Text.ToLower())
                    && app.ToLower().Contains(this.cmbApplication.Text.ToLower());

                StringComparer comparer = StringComparer.InvariantCultureIgnoreCase;
                if (row.Visible)
                {
                    // The string lists skip values that differ only in case, so of "Alpha" and
                    // "alpha" only the one met first is offered; viscosities are compared with
                    // their own equality.
                    if (!manufacturer.Contains(man, comparer)) manufacturer.Add(man);
                    if (!oilName.Contains(oil, comparer)) oilName.Add(oil);
                    if (!viscosity.Contains(vis)) viscosity.Add(vis);
                    if (!application.Contains(app, comparer)) application.Add(app);
                }
            }

            // Manufacturer
            var arrayMan = new object[this.cmbManufacturer.Items.Count];
            // Items are copied to an array first because removing from Items while enumerating it
            // directly would throw.
            this.cmbManufacturer.Items.CopyTo(arrayMan, 0);
            foreach (var i in arrayMan)
                if (!manufacturer.Contains(i))
                    this.cmbManufacturer.Items.Remove(i);

            // Missing values are appended, and the box is Sorted so they land in order; items
            // already present are left in place rather than cleared and re-added.
            foreach (var man in manufacturer)
                if (!this.cmbManufacturer.Items.Contains(man))
                    this.cmbManufacturer.Items.Add(man);

            // OilName
            var arrayName = new object[this.cmbOilName.Items.Count];
            this.cmbOilName.Items.CopyTo(arrayName, 0);
            foreach (var i in arrayName)
                if (!oilName.Contains(i))
                    this.cmbOilName.Items.Remove(i);

            foreach (var name in oilName)
                if (!this.cmbOilName.Items.Contains(name))
                    this.cmbOilName.Items.Add(name);

            //Viscosity
            var arrayVis = new object[this.cmbViscosity.Items.Count];
            // Viscosity items are Viscosity objects, so the removal and addition checks use that
            // type's equality rather than text.
            this.cmbViscosity.Items.CopyTo(arrayVis, 0);
            foreach (var i in arrayVis)
                if (!viscosity.Contains(i))
                    this.cmbViscosity.Items.Remove(i);

            foreach (var vis in viscosity)
                if (!this.cmbViscosity.Items.Contains(vis))
                    this.cmbViscosity.Items.Add(vis);

            //Application
            var arrayApp = new object[this.cmbApplication.Items.Count];
            this.cmbApplication.Items.CopyTo(arrayApp, 0);
            foreach (var i in arrayApp)
                if (!application.Contains(i))
                    this.cmbApplication.Items.Remove(i);

            foreach (var app in application)
                if (!this.cmbApplication.Items.Contains(app))
                    this.cmbApplication.Items.Add(app);
        }

        private void SetFont()
        {
            // One bold Font built from the control's current font is shared by all four header
            // labels.
            Font newFont = new(this.Font, FontStyle.Bold);
            this.lblManufacturer.Font = newFont;
            this.lblOilName.Font = newFont;
            this.lblViscosity.Font = newFont;
            this.lblApplication.Font = newFont;
        }
        #endregion

    }
}
