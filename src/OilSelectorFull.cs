/*
 * Shows the oils of one profile type in a grid that can be sorted and filtered, and lets the user
 * pick one of them. Setting ProfileType reloads the grid from the database chosen for that type.
 * It then clears the filter boxes, reruns Filter and drops a selected oil that no longer belongs.
 * Typing in a filter box hides rows that don't match and rebuilds each box's item list from the
 * rows still shown. Clicking a row looks up the oil by its eight cell values and assigns it to
 * SelectedOil, whose setter selects the matching row and raises SelectedOilChanged; clicking a
 * header label sorts by that column and marks the label.
 */
using Common;
using Common.Units;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralnelix
{
    /// <summary>
    /// The grid's own column headers are hidden, so the row of labels in tblFilters acts as the
    /// header, with a filter box under each label in the same left-to-right order as the grid
    /// columns.
    /// </summary>
    public class OilSelectorFull : UserControl
    {
        /// <summary>
        /// Each header label's text is its caption, then this padding, then one arrow. The sort
        /// handlers swap arrows with string Replace, so a caption must not itself contain either
        /// arrow character.
        /// </summary>
        private string arrowPadding = "      ";
        /// <summary>
        /// Marks a label whose column is unsorted or sorted ascending.
        /// </summary>
        private string downArrowString = "▼";
        /// <summary>
        /// Marks the one label whose column is sorted descending.
        /// </summary>
        private string upArrowString = "▲";
        /// <summary>
        /// Captions are set after InitializeComponent, replacing the control names that
        /// SetUpHeaderLabel used as placeholder text. Every label starts with the down arrow and
        /// white text; the sort done on Load does not change them.
        /// </summary>
        public OilSelectorFull()
        {
            InitializeComponent();
            // Four captions come from resources and four are literal strings.
            lblManufacturer.Text = Properties.Resources.StrManufacturer + arrowPadding + downArrowString;
            lblOilName.Text = Properties.Resources.StrOilName + arrowPadding + downArrowString;
            lblViscosity.Text = Properties.Resources.StrViscosity + arrowPadding + downArrowString;
            lblApplication.Text = Properties.Resources.StrApplication + arrowPadding + downArrowString;
            lblOilType.Text = "Oil Type" + arrowPadding + downArrowString;
            lblMinTemp.Text = "Min Temp" + arrowPadding + downArrowString;
            lblMaxTemp.Text = "Max Temp" + arrowPadding + downArrowString;
            lblLastUpdated.Text = "Last Updated" + arrowPadding + downArrowString;

        }

        /// <summary>
        /// Null means no oil is selected; only the SelectedOil setter writes this, after checking
        /// membership in AvailableOils.
        /// </summary>
        private Common.OilInfo selectedOil;
        /// <summary>
        /// Decides both which database ActiveDatabase returns and which of its oils are listed;
        /// written only through the ProfileType setter.
        /// </summary>
        private OilInfo.EProfileType profileType;

        /// <summary>
        /// Raised after the grid highlight has been updated to the new value, including when a
        /// profile change resets the selection to null.
        /// </summary>
        public event System.EventHandler SelectedOilChanged;

        /// <summary>
        /// Raised only after the grid has been reloaded and any oil outside the new profile has
        /// been deselected.
        /// </summary>
        public event System.EventHandler ProfileTypeChanged;

        /// <summary>
        /// Wired to Load in InitializeComponent.
        /// </summary>
        private void OilSelectorFull_Loaded(object sender, System.EventArgs e)
        {

            // Applies bold header fonts before first display; FontChanged reapplies them later.
            SetFont();
            // Column 8 holds pnlCover. This replaces its equal percentage width from
            // InitializeComponent with a fixed 15 pixels, so the eight field columns share the
            // remaining width.
            tblFilters.ColumnStyles[8].SizeType = SizeType.Absolute;
            tblFilters.ColumnStyles[8].Width = 15;

            // Initialize the grid to be sorting by manufacturer
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColManufacturer && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            // Uses the same toggle as LblManufacturer_Click, so the sort is ascending unless the
            // grid is already sorted ascending by manufacturer. Unlike the click handler, it
            // leaves label colours and arrows unchanged.
            gridOils.Sort(gridOilsColManufacturer, sortDirection);
        }
        private void OilSelectorFull_FontChanged(object sender, System.EventArgs e)
        {
            SetFont();
        }

        public OilInfo SelectedOil
        {
            get => selectedOil;

            // Null is accepted and clears the selection. A non-null oil must be in AvailableOils
            // for the current ProfileType, or ArgumentException is thrown before any state
            // changes.
            set
            {
                // The type test is false for null, so only non-null values are checked. Contains
                // enumerates the database query again on each call.
                if (value is OilInfo && !AvailableOils.Contains(value))
                {
                    throw new ArgumentException(
                        $"Is not an oil contained within {nameof(AvailableOils)}.",
                        nameof(SelectedOil)
                    );
                }

                // Assigning the oil that is already selected raises no event and leaves the grid
                // selection alone.
                if (value != selectedOil)
                {
                    selectedOil = value;
                    OnSelectedOilChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the database that matches the current profile type
        /// </summary>
        public OilDatabase ActiveDatabase
        {
            // Only Gen2UserProfile maps to the Gen2 database; every other value, None included,
            // maps to Gen1.
            get => profileType == OilInfo.EProfileType.Gen2UserProfile ?
                OilDatabase.UserDatabaseGen2 :
                OilDatabase.UserDatabaseGen1;
        }

        public IEnumerable<Common.OilInfo> AvailableOils
        {
            // Empty when ProfileType is None or the chosen database is null. Otherwise this is a
            // deferred Where, so each enumeration rereads ActiveDatabase.Oils and sees its current
            // contents.
            get => ProfileType == OilInfo.EProfileType.None || ActiveDatabase == null ?
                Array.Empty<OilInfo>() :
                ActiveDatabase.Oils.Where(oil => oil.ProfileType == ProfileType);
        }

        /// <summary>
        /// DefaultValue only tells the designer which value not to serialise; it does not
        /// initialise the field.
        /// </summary>
        [DefaultValue(OilInfo.EProfileType.None)]
        [Category("Behaviour")]
        public OilInfo.EProfileType ProfileType
        {
            get => profileType;
            set
            {
                // Rejects values that are not declared members of the enum, such as an
                // out-of-range integer cast to it. A declared value passes even when it equals the
                // current one.
                if (Enum.GetValues(typeof(OilInfo.EProfileType)).Cast<OilInfo.EProfileType>().Contains(value))
                {
                    // Keeping the old value means the change event, and with it the grid reload,
                    // fires only when the type actually differs.
                    OilInfo.EProfileType oldProfileType = ProfileType;
                    profileType = value;
                    if (ProfileType != oldProfileType)
                        OnProfileTypeChanged(EventArgs.Empty);
                }
                else
                    throw new ArgumentException(
                        "Must be a valid profile type"
                    );
            }
        }

        /// <param name="e"></param>
        protected virtual void OnSelectedOilChanged(System.EventArgs e)
        {
            // Rows hold the oil's field values, not the OilInfo object, so the row is found by
            // comparing cells. A null selection only clears the highlight.
            if (SelectedOil == null)
                gridOils.ClearSelection();
            else
            {
                // Looked up with ==; the setter has already ensured the oil is in AvailableOils.
                OilInfo testOil = AvailableOils.FirstOrDefault(oil => oil == SelectedOil);

                // Scans rows in their current display order, including rows that Filter has
                // hidden.
                foreach (DataGridViewRow row in gridOils.Rows)
                {
                    // All eight cells must match. Cells are read by column Name, which
                    // SetUpGridColumn sets to the same text these nameof expressions produce.
                    if (
                        testOil.Manufacturer == (string)row.Cells[nameof(gridOilsColManufacturer)].Value &&
                        testOil.OilName == (string)row.Cells[nameof(gridOilsColOilName)].Value &&
                        testOil.Viscosity == (Viscosity)row.Cells[nameof(gridOilsColViscosity)].Value &&
                        testOil.Application == (string)row.Cells[nameof(gridOilsColApplication)].Value &&
                        testOil.OilType.ToString() == (string)row.Cells[nameof(gridOilsColOilType)].Value &&
                        testOil.MinTemp == (Temperature)row.Cells[nameof(gridOilsColMinTemp)].Value &&
                        testOil.MaxTemp == (Temperature)row.Cells[nameof(gridOilsColMaxTemp)].Value &&
                        testOil.DateProfiled == (System.DateTime)row.Cells[nameof(gridOilsColLastUpdated)].Value)
                    {
                        row.Selected = true;
                        // Only the first matching row is selected, so two oils with identical
                        // field values map to whichever row comes first.
                        break;
                    }
                }
            }

            // Raise the SelectedOilChanged event.
            SelectedOilChanged?.Invoke(this, e);
        }

        /// <param name="e"></param>
        protected virtual void OnProfileTypeChanged(System.EventArgs e)
        {
            // Reloading first means the grid, the filter lists and AvailableOils all reflect the
            // new type before the selection check. Resetting SelectedOil to null here raises
            // SelectedOilChanged before ProfileTypeChanged.
            LoadDatabase();
            // An oil of the other type is no longer in AvailableOils, so it is deselected.
            if (SelectedOil != null && !AvailableOils.Contains(SelectedOil))
                SelectedOil = null;

            // Raise the ProfileTypeChanged event.
            ProfileTypeChanged?.Invoke(this, e);
        }
        /// <summary>
        /// Called only from OnProfileTypeChanged. With ProfileType None the grid stays empty, and
        /// Filter then leaves every filter box with no items.
        /// </summary>
        private void LoadDatabase()
        {
            // Clear and reload all of the records from the ActiveDatabase
            gridOils.Rows.Clear();

            if (ProfileType != OilInfo.EProfileType.None)
            {
                foreach (OilInfo oil in AvailableOils)
                {
                    if (oil.ProfileType == ProfileType)
                    {
                        // Value order must match the column order added in InitializeComponent:
                        // manufacturer, oil name, viscosity, application, oil type, min temp, max
                        // temp, last updated. Filter and both row matchers cast these cells to
                        // fixed types.
                        gridOils.Rows.Add(new object[]
                        {
                            oil.Manufacturer,
                            oil.OilName,
                            oil.Viscosity,
                            oil.Application,
                            oil.OilType,
                            oil.MinTemp,
                            oil.MaxTemp,
                            oil.DateProfiled
                        });
                    }
                }
            }

            // Clear filter boxes and refresh filters
            cmbManufacturer.Text = string.Empty;
            cmbOilName.Text = string.Empty;
            cmbViscosity.Text = string.Empty;
            cmbApplication.Text = string.Empty;
            cmbOilType.Text = string.Empty;
            cmbMinTemp.Text = string.Empty;
            cmbMaxTemp.Text = string.Empty;
            cmbLastUpdated.Text = string.Empty;
            // Clearing a box's text may already run Filter through TextChanged. The explicit call
            // makes sure rows and item lists are refreshed even when no box text changed.
            Filter();
        }
        private void GridOils_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Header cells report -1 for the row or column and are skipped. First throws
            // InvalidOperationException if no oil in AvailableOils matches the row, so the grid
            // must hold only rows loaded for the current ProfileType. When oils are duplicated,
            // the first in database order wins.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // extract the values from the cells in order to correspond it against the
                // values of the stored profiles.
                DataGridViewRow row = gridOils.Rows[e.RowIndex];

                // This identifies a positive match by finding the first list item that can be
                // mapped to the same profile the user has selected.
                SelectedOil = AvailableOils.First(oil =>
                    oil.ProfileType != OilInfo.EProfileType.None &&
                    oil.ProfileType == ProfileType &&
                    oil.Manufacturer == (string)row.Cells[nameof(gridOilsColManufacturer)].Value &&
                    oil.OilName == (string)row.Cells[nameof(gridOilsColOilName)].Value &&
                    oil.Viscosity == (Viscosity)row.Cells[nameof(gridOilsColViscosity)].Value &&
                    oil.Application == (string)row.Cells[nameof(gridOilsColApplication)].Value &&
                    oil.OilType.ToString() == (string)row.Cells[nameof(gridOilsColOilType)].Value &&
                    oil.MinTemp == (Temperature)row.Cells[nameof(gridOilsColMinTemp)].Value &&
                    oil.MaxTemp == (Temperature)row.Cells[nameof(gridOilsColMaxTemp)].Value &&
                    oil.DateProfiled == (System.DateTime)row.Cells[nameof(gridOilsColLastUpdated)].Value
                );
            }
        }

        /// <summary>
        /// Resets every header label to white text with the down arrow. Each sort handler calls
        /// this before marking its own label, so only the label clicked last is highlighted.
        /// </summary>
        private void RemoveSortingColor()
        {
            lblApplication.Text = lblApplication.Text.Replace(upArrowString, downArrowString);
            lblManufacturer.Text = lblManufacturer.Text.Replace(upArrowString, downArrowString);
            lblOilName.Text = lblOilName.Text.Replace(upArrowString, downArrowString);
            lblViscosity.Text = lblViscosity.Text.Replace(upArrowString, downArrowString);
            lblOilType.Text = lblOilType.Text.Replace(upArrowString, downArrowString);
            lblMinTemp.Text = lblMinTemp.Text.Replace(upArrowString, downArrowString);
            lblMaxTemp.Text = lblMaxTemp.Text.Replace(upArrowString, downArrowString);
            lblLastUpdated.Text = lblLastUpdated.Text.Replace(upArrowString, downArrowString);
            lblApplication.ForeColor = Color.White;
            lblManufacturer.ForeColor = Color.White;
            lblOilName.ForeColor = Color.White;
            lblViscosity.ForeColor = Color.White;
            lblOilType.ForeColor = Color.White;
            lblMinTemp.ForeColor = Color.White;
            lblMaxTemp.ForeColor = Color.White;
            lblLastUpdated.ForeColor = Color.White;


        }
        /// <summary>
        /// Repeated clicks alternate: the first click sorts ascending, the second (while ascending)
        /// descending, the third ascending again. Clicking a different column always starts at
        /// ascending.
        /// </summary>
        private void LblManufacturer_Click(object sender, EventArgs e)
        {
            // Ascending is chosen whenever the grid is sorted by another column, or by this one
            // descending; descending only when this column is already ascending.
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColManufacturer && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColManufacturer, sortDirection);
            // Must run before the highlight below, or it would undo it.
            RemoveSortingColor();
            lblManufacturer.ForeColor = System.Drawing.Color.FromArgb(255, 230, 4);
            // Ascending keeps the down arrow left by RemoveSortingColor; only descending swaps in
            // the up arrow.
            if (sortDirection != ListSortDirection.Ascending)
                lblManufacturer.Text = lblManufacturer.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same toggle and highlight steps as LblManufacturer_Click, for the oil name column.
        /// </summary>
        private void LblOilName_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColOilName && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColOilName, sortDirection);
            RemoveSortingColor();
            lblOilName.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblOilName.Text = lblOilName.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same steps for viscosity; ordering follows how the grid compares Viscosity cell values.
        /// </summary>
        private void LblViscosity_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColViscosity && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColViscosity, sortDirection);
            RemoveSortingColor();
            lblViscosity.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblViscosity.Text = lblViscosity.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same steps for the application column.
        /// </summary>
        private void LblApplication_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColApplication && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColApplication, sortDirection);
            RemoveSortingColor();
            lblApplication.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblApplication.Text = lblApplication.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same steps for the minimum temperature column.
        /// </summary>
        private void LblMinTemp_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColMinTemp && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColMinTemp, sortDirection);
            RemoveSortingColor();
            lblMinTemp.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblMinTemp.Text = lblMinTemp.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same steps for the maximum temperature column.
        /// </summary>
        private void LblMaxTemp_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColMaxTemp && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColMaxTemp, sortDirection);
            RemoveSortingColor();
            lblMaxTemp.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblMaxTemp.Text = lblMaxTemp.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same steps for the last-updated column, which has no working filter box.
        /// </summary>
        private void LblLastUpdated_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColLastUpdated && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColLastUpdated, sortDirection);
            RemoveSortingColor();
            lblLastUpdated.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblLastUpdated.Text = lblLastUpdated.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Same steps for the oil type column.
        /// </summary>
        private void LblOilType_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ListSortDirection sortDirection = (gridOils.SortedColumn == gridOilsColOilType && gridOils.SortOrder == SortOrder.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
            gridOils.Sort(gridOilsColOilType, sortDirection);
            RemoveSortingColor();
            lblOilType.ForeColor = Color.FromArgb(255, 230, 4);
            if (sortDirection != ListSortDirection.Ascending)
                lblOilType.Text = lblOilType.Text.Replace(downArrowString, upArrowString);
        }

        /// <summary>
        /// Use the Cmb as follows.
        /// Show every row in the Grd to start.
        /// As the text in each Cmb changes, do the following.
        /// For each row in the Grd, if the row does not match the new filter setting, hide the row.
        /// Then go through each Cmb.
        /// For each Cmb, ask what list items are used by the visible rows in the Grd.
        /// Remove any list items not so used, and include any that should be there but are currently
        /// hidden.
        ///</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_TextChanged(object sender, EventArgs e)
        {
            // Every filter box's TextChanged, the hidden cmbLastUpdated included, runs the full
            // Filter, although Filter never reads cmbLastUpdated's text.
            Filter();
        }

        /// <summary>
        /// Makes one pass over the rows to set visibility and collect distinct values from the
        /// shown rows. It then makes one remove-then-add pass per filter box so that each box
        /// offers only values still on screen.
        /// </summary>
        private void Filter()
        {
            // One list per filterable field; last updated has none.
            List<string> manufacturers = new List<string>();
            List<string> oilNames = new List<string>();
            List<Viscosity> viscosities = new List<Viscosity>();
            List<string> applications = new List<string>();
            List<double> minTemps = new List<double>();
            List<double> maxTemps = new List<double>();
            List<string> oilTypes = new List<string>();
            // Covers all rows, including those hidden by an earlier run, so loosening a filter
            // brings rows back.
            foreach (DataGridViewRow candidate in gridOils.Rows)
            {
                string candidateManufacturer = (string)candidate.Cells[nameof(gridOilsColManufacturer)].Value;
                string candidateOilName = (string)candidate.Cells[nameof(gridOilsColOilName)].Value;
                Viscosity candidateViscosity = (Viscosity)candidate.Cells[nameof(gridOilsColViscosity)].Value;
                string candidateApplication = (string)candidate.Cells[nameof(gridOilsColApplication)].Value;
                Temperature candidateMinTemp = (Temperature)candidate.Cells[nameof(gridOilsColMinTemp)].Value;
                Temperature candidateMaxTemp = (Temperature)candidate.Cells[nameof(gridOilsColMaxTemp)].Value;
                string typeCandidate = (string)candidate.Cells[nameof(gridOilsColOilType)].Value;
                // Text fields match as lowercase substrings, so "syn" matches "Synthetic". A row
                // passes the temperature boxes when its MinTemp is at or below the typed number
                // and its MaxTemp at or above. For example, a min box of -20 keeps an oil rated to
                // -30 and hides one rated to -10. Text that does not parse becomes an infinity
                // that every value passes.
                candidate.Visible =
                    candidateManufacturer.ToLower().Contains(cmbManufacturer.Text.ToLower()) &&
                    candidateOilName.ToLower().Contains(cmbOilName.Text.ToLower()) &&
                    candidateViscosity.Value.ToLower().Contains(cmbViscosity.Text.ToLower()) &&
                    candidateApplication.ToLower().Contains(cmbApplication.Text.ToLower()) &&
                    candidateMinTemp.Value <= (double.TryParse(cmbMinTemp.Text, out double minTempValue) ? minTempValue : double.PositiveInfinity) &&
                    candidateMaxTemp.Value >= (double.TryParse(cmbMaxTemp.Text, out double maxTempValue) ? maxTempValue : double.NegativeInfinity) &&
                    typeCandidate.ToLower().Contains(cmbOilType.Text.ToLower());
                if (candidate.Visible)
                {
                    // Manufacturer, oil name and application lists ignore case, so two spellings
                    // that differ only in case collapse to the one seen first. Viscosity uses its
                    // type's own equality, temperatures compare as doubles and oil types compare
                    // case-sensitively.
                    StringComparer comparer = StringComparer.InvariantCultureIgnoreCase;
                    if (!manufacturers.Contains(candidateManufacturer, comparer))
                        manufacturers.Add(candidateManufacturer);
                    if (!oilNames.Contains(candidateOilName, comparer))
                        oilNames.Add(candidateOilName);
                    if (!viscosities.Contains(candidateViscosity))
                        viscosities.Add(candidateViscosity);
                    if (!applications.Contains(candidateApplication, comparer))
                        applications.Add(candidateApplication);
                    if (!minTemps.Contains((double)candidateMinTemp))
                        minTemps.Add((double)candidateMinTemp);
                    if (!maxTemps.Contains((double)candidateMaxTemp))
                        maxTemps.Add((double)candidateMaxTemp);
                    if (!oilTypes.Contains(typeCandidate))
                        oilTypes.Add(typeCandidate);
                }
            }
            // The loop removes from Items, so it walks a snapshot array instead of the live
            // collection. Values no longer used by a shown row are dropped, then missing values
            // are added.
            object[] manufacturerItems = new object[cmbManufacturer.Items.Count];
            cmbManufacturer.Items.CopyTo(manufacturerItems, 0);
            foreach (object item in manufacturerItems)
            {
                // Compares the box's items with default string equality, which is case-sensitive.
                if (!manufacturers.Contains(item))
                    cmbManufacturer.Items.Remove(item);
            }
            // Added items are placed in order by the box's Sorted setting.
            foreach (string mConsider in manufacturers)
            {
                if (!cmbManufacturer.Items.Contains(mConsider))
                    cmbManufacturer.Items.Add(mConsider);
            }
            // Same remove-then-add pass for oil names.
            object[] oilNameItems = new object[cmbOilName.Items.Count];
            cmbOilName.Items.CopyTo(oilNameItems, 0);
            foreach (object item in oilNameItems)
            {
                if (!oilNames.Contains(item))
                    cmbOilName.Items.Remove(item);
            }
            foreach (string oConsider in oilNames)
            {
                if (!cmbOilName.Items.Contains(oConsider))
                    cmbOilName.Items.Add(oConsider);
            }
            // For viscosities, both the list and Items rely on the Viscosity type's equality.
            object[] viscosityItems = new object[cmbViscosity.Items.Count];
            cmbViscosity.Items.CopyTo(viscosityItems, 0);
            foreach (object item in viscosityItems)
            {
                if (!viscosities.Contains(item))
                    cmbViscosity.Items.Remove(item);
            }
            foreach (Viscosity vConsider in viscosities)
            {
                if (!cmbViscosity.Items.Contains(vConsider))
                    cmbViscosity.Items.Add(vConsider);
            }
            // Same pass for applications.
            object[] applicationItems = new object[cmbApplication.Items.Count];
            cmbApplication.Items.CopyTo(applicationItems, 0);
            foreach (object item in applicationItems)
            {
                if (!applications.Contains(item))
                    cmbApplication.Items.Remove(item);
            }
            foreach (string aConsider in applications)
            {
                if (!cmbApplication.Items.Contains(aConsider))
                    cmbApplication.Items.Add(aConsider);
            }
            // Items are boxed doubles. The unboxing cast needs every item to be a double, which
            // holds while this method is the only one adding items.
            object[] minTempItems = new object[cmbMinTemp.Items.Count];
            cmbMinTemp.Items.CopyTo(minTempItems, 0);
            foreach (object item in minTempItems)
            {
                if (!minTemps.Contains((double)item))
                    cmbMinTemp.Items.Remove(item);
            }
            foreach (double mnConsider in minTemps)
            {
                if (!cmbMinTemp.Items.Contains(mnConsider))
                    cmbMinTemp.Items.Add(mnConsider);
            }
            // Same pass for maximum temperatures.
            object[] maxTempItems = new object[cmbMaxTemp.Items.Count];
            cmbMaxTemp.Items.CopyTo(maxTempItems, 0);
            foreach (object item in maxTempItems)
            {
                if (!maxTemps.Contains((double)item))
                    cmbMaxTemp.Items.Remove(item);
            }
            foreach (double mxConsider in maxTemps)
            {
                if (!cmbMaxTemp.Items.Contains(mxConsider))
                    cmbMaxTemp.Items.Add(mxConsider);
            }
            // Same pass for oil types.
            object[] oilTypeItems = new object[cmbOilType.Items.Count];
            cmbOilType.Items.CopyTo(oilTypeItems, 0);
            foreach (object item in oilTypeItems)
            {
                if (!oilTypes.Contains(item))
                    cmbOilType.Items.Remove(item);
            }
            foreach (string tConsider in oilTypes)
            {
                if (!cmbOilType.Items.Contains(tConsider))
                    cmbOilType.Items.Add(tConsider);
            }

        }

        /// <summary>
        /// Gives all eight header labels a bold copy of the control's current font, so they follow
        /// its family and size instead of the font set in SetUpHeaderLabel. The filter boxes keep
        /// their own font.
        /// </summary>
        private void SetFont()
        {
            // One Font object is shared by all eight labels, and a new one is made on every call.
            Font bold = new Font(Font, FontStyle.Bold);
            lblManufacturer.Font = bold;
            lblOilName.Font = bold;
            lblViscosity.Font = bold;
            lblApplication.Font = bold;
            lblOilType.Font = bold;
            lblMinTemp.Font = bold;
            lblMaxTemp.Font = bold;
            lblLastUpdated.Font = bold;
        }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null; Dispose allows for that with a
        /// null-conditional call.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tblFilters;
        private DataGridView gridOils;
        private Label lblManufacturer;
        private Label lblOilName;
        private Label lblViscosity;
        private Label lblApplication;
        private Label lblOilType;
        private Label lblMinTemp;
        private Label lblMaxTemp;
        private Label lblLastUpdated;
        private ComboBox cmbManufacturer;
        private ComboBox cmbViscosity;
        private ComboBox cmbOilName;
        private ComboBox cmbApplication;
        private ComboBox cmbOilType;
        private ComboBox cmbMinTemp;
        private ComboBox cmbMaxTemp;
        /// <summary>
        /// Hidden at setup, and Filter ignores its text.
        /// </summary>
        private ComboBox cmbLastUpdated;
        /// <summary>
        /// Fills table column 8 across both rows, to the right of the label and filter columns;
        /// Load narrows that column to 15 pixels.
        /// </summary>
        private Panel pnlCover;
        /// <summary>
        /// Each grid column's Name equals its field name, which the nameof cell lookups depend on.
        /// </summary>
        private DataGridViewTextBoxColumn gridOilsColManufacturer;
        private DataGridViewTextBoxColumn gridOilsColOilName;
        private DataGridViewTextBoxColumn gridOilsColViscosity;
        private DataGridViewTextBoxColumn gridOilsColApplication;
        private DataGridViewTextBoxColumn gridOilsColOilType;
        private DataGridViewTextBoxColumn gridOilsColMinTemp;
        private DataGridViewTextBoxColumn gridOilsColMaxTemp;
        private DataGridViewTextBoxColumn gridOilsColLastUpdated;

        /// <summary>
        /// Managed parts are disposed only on an explicit Dispose, not from a finalizer. The base
        /// class disposes the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every header label the same look and attaches its sort handler. The text set here
        /// is the control name, which the constructor replaces; Location and Size are superseded by
        /// Dock Fill inside the table.
        /// </summary>
        private static void SetUpHeaderLabel(Label label, string name, int left, EventHandler click)
        {
            label.AutoSize = true;
            label.BackColor = Color.FromArgb(69, 68, 68);
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Dock = DockStyle.Fill;
            // Replaced by SetFont on Load and on every font change of the control.
            label.Font = new Font("Aptos", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.ForeColor = Color.White;
            label.Location = new Point(left, 3);
            label.Margin = new Padding(0, 3, 0, 1);
            label.Name = name;
            label.Size = new Size(64, 26);
            label.TabIndex = 0;
            label.Text = name;
            label.TextAlign = ContentAlignment.MiddleCenter;
            // Each call adds another handler, so the helper must run once per label.
            label.Click += click;
        }

        /// <summary>
        /// Not static because it attaches this instance's Cmb_TextChanged.
        /// </summary>
        private void SetUpFilterBox(ComboBox combo, string name, int left, int tabIndex)
        {
            // Suggestions come from the item list Filter maintains, so they offer only values
            // found in currently shown rows.
            combo.AutoCompleteMode = AutoCompleteMode.Suggest;
            combo.AutoCompleteSource = AutoCompleteSource.ListItems;
            combo.Dock = DockStyle.Fill;
            combo.FlatStyle = FlatStyle.Flat;
            combo.Font = new Font("Aptos", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            combo.FormattingEnabled = true;
            combo.Location = new Point(left, 30);
            combo.Margin = new Padding(0);
            combo.Name = name;
            combo.Size = new Size(64, 22);
            // Items that Filter adds later are kept ordered by their displayed text.
            combo.Sorted = true;
            combo.TabIndex = tabIndex;
            // Every text change, typed or chosen from the list, reruns Filter over all rows.
            combo.TextChanged += Cmb_TextChanged;
        }

        /// <summary>
        /// The Name set here must equal the field name used in the nameof cell lookups.
        /// </summary>
        private static void SetUpGridColumn(DataGridViewTextBoxColumn column, string name, string headerText)
        {
            // Columns share the grid width. ReadOnly here and on the grid keeps cells from being
            // edited.
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.HeaderText = headerText;
            column.MinimumWidth = 6;
            column.Name = name;
            column.ReadOnly = true;
        }

        /// <summary>
        /// Builds a table docked at the top with 9 columns and 2 rows: labels in row 0, filter
        /// boxes in row 1, and column 8 held by pnlCover across both rows. The grid sits just below
        /// at y 53 and is anchored on all four sides. Layout is suspended during setup and resumed
        /// at the end. The method wires Load, FontChanged and CellClick, and must run before the
        /// constructor sets the label captions.
        /// </summary>
        private void InitializeComponent()
        {
            tblFilters = new TableLayoutPanel();
            lblManufacturer = new Label();
            lblOilName = new Label();
            lblViscosity = new Label();
            lblApplication = new Label();
            lblOilType = new Label();
            lblMinTemp = new Label();
            lblMaxTemp = new Label();
            lblLastUpdated = new Label();
            pnlCover = new Panel();
            cmbManufacturer = new ComboBox();
            cmbViscosity = new ComboBox();
            cmbOilName = new ComboBox();
            cmbApplication = new ComboBox();
            cmbOilType = new ComboBox();
            cmbMinTemp = new ComboBox();
            cmbMaxTemp = new ComboBox();
            cmbLastUpdated = new ComboBox();
            gridOils = new DataGridView();
            gridOilsColManufacturer = new DataGridViewTextBoxColumn();
            gridOilsColOilName = new DataGridViewTextBoxColumn();
            gridOilsColViscosity = new DataGridViewTextBoxColumn();
            gridOilsColApplication = new DataGridViewTextBoxColumn();
            gridOilsColOilType = new DataGridViewTextBoxColumn();
            gridOilsColMinTemp = new DataGridViewTextBoxColumn();
            gridOilsColMaxTemp = new DataGridViewTextBoxColumn();
            gridOilsColLastUpdated = new DataGridViewTextBoxColumn();
            tblFilters.SuspendLayout();
            ((ISupportInitialize)gridOils).BeginInit();
            SuspendLayout();

            // tblFilters
            tblFilters.AutoSize = true;
            tblFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tblFilters.ColumnCount = 9;
            for (int column = 0; column < 9; column++)
                tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
            tblFilters.Controls.Add(lblManufacturer, 0, 0);
            tblFilters.Controls.Add(lblOilName, 1, 0);
            tblFilters.Controls.Add(lblViscosity, 2, 0);
            tblFilters.Controls.Add(lblApplication, 3, 0);
            tblFilters.Controls.Add(lblOilType, 4, 0);
            tblFilters.Controls.Add(lblMinTemp, 5, 0);
            tblFilters.Controls.Add(lblMaxTemp, 6, 0);
            tblFilters.Controls.Add(lblLastUpdated, 7, 0);
            tblFilters.Controls.Add(pnlCover, 8, 0);
            tblFilters.Controls.Add(cmbManufacturer, 0, 1);
            tblFilters.Controls.Add(cmbViscosity, 2, 1);
            tblFilters.Controls.Add(cmbOilName, 1, 1);
            tblFilters.Controls.Add(cmbApplication, 3, 1);
            tblFilters.Controls.Add(cmbOilType, 4, 1);
            tblFilters.Controls.Add(cmbMinTemp, 5, 1);
            tblFilters.Controls.Add(cmbMaxTemp, 6, 1);
            tblFilters.Controls.Add(cmbLastUpdated, 7, 1);
            tblFilters.Dock = DockStyle.Top;
            tblFilters.Location = new Point(0, 0);
            tblFilters.Name = "tblFilters";
            tblFilters.RowCount = 2;
            tblFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblFilters.RowStyles.Add(new RowStyle());
            tblFilters.Size = new Size(584, 52);
            tblFilters.TabIndex = 12;

            // column header labels
            SetUpHeaderLabel(lblManufacturer, "lblManufacturer", 0, LblManufacturer_Click);
            SetUpHeaderLabel(lblOilName, "lblOilName", 64, LblOilName_Click);
            SetUpHeaderLabel(lblViscosity, "lblViscosity", 128, LblViscosity_Click);
            SetUpHeaderLabel(lblApplication, "lblApplication", 192, LblApplication_Click);
            SetUpHeaderLabel(lblOilType, "lblOilType", 256, LblOilType_Click);
            SetUpHeaderLabel(lblMinTemp, "lblMinTemp", 320, LblMinTemp_Click);
            SetUpHeaderLabel(lblMaxTemp, "lblMaxTemp", 384, LblMaxTemp_Click);
            SetUpHeaderLabel(lblLastUpdated, "lblLastUpdated", 448, LblLastUpdated_Click);

            // pnlCover
            pnlCover.AutoScroll = true;
            pnlCover.AutoSize = true;
            pnlCover.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlCover.Dock = DockStyle.Fill;
            pnlCover.Location = new Point(512, 0);
            pnlCover.Margin = new Padding(0);
            pnlCover.Name = "pnlCover";
            tblFilters.SetRowSpan(pnlCover, 2);
            pnlCover.Size = new Size(72, 52);
            pnlCover.TabIndex = 8;

            // filter boxes
            SetUpFilterBox(cmbManufacturer, "cmbManufacturer", 0, 1);
            SetUpFilterBox(cmbViscosity, "cmbViscosity", 128, 2);
            SetUpFilterBox(cmbOilName, "cmbOilName", 64, 3);
            SetUpFilterBox(cmbApplication, "cmbApplication", 192, 4);
            SetUpFilterBox(cmbOilType, "cmbOilType", 256, 5);
            SetUpFilterBox(cmbMinTemp, "cmbMinTemp", 320, 6);
            SetUpFilterBox(cmbMaxTemp, "cmbMaxTemp", 384, 7);
            SetUpFilterBox(cmbLastUpdated, "cmbLastUpdated", 448, 8);
            cmbLastUpdated.Visible = false;

            // gridOils
            gridOils.AllowUserToAddRows = false;
            gridOils.AllowUserToDeleteRows = false;
            gridOils.AllowUserToResizeColumns = false;
            gridOils.AllowUserToResizeRows = false;
            gridOils.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridOils.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            gridOils.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gridOils.BorderStyle = BorderStyle.None;
            gridOils.ColumnHeadersHeight = 29;
            gridOils.ColumnHeadersVisible = false;
            gridOils.Columns.AddRange(new DataGridViewColumn[]
            {
                gridOilsColManufacturer,
                gridOilsColOilName,
                gridOilsColViscosity,
                gridOilsColApplication,
                gridOilsColOilType,
                gridOilsColMinTemp,
                gridOilsColMaxTemp,
                gridOilsColLastUpdated
            });
            gridOils.Location = new Point(0, 53);
            gridOils.Margin = new Padding(0);
            gridOils.MultiSelect = false;
            gridOils.Name = "gridOils";
            gridOils.ReadOnly = true;
            gridOils.RowHeadersVisible = false;
            gridOils.RowHeadersWidth = 51;
            gridOils.RowTemplate.DefaultCellStyle.Padding = new Padding(0, 2, 0, 2);
            gridOils.ScrollBars = ScrollBars.Vertical;
            gridOils.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridOils.Size = new Size(584, 365);
            gridOils.TabIndex = 7;
            gridOils.CellClick += GridOils_CellClick;

            // grid columns
            SetUpGridColumn(gridOilsColManufacturer, "gridOilsColManufacturer", "Manufacturer");
            SetUpGridColumn(gridOilsColOilName, "gridOilsColOilName", "Oil Name");
            SetUpGridColumn(gridOilsColViscosity, "gridOilsColViscosity", "Viscosity");
            SetUpGridColumn(gridOilsColApplication, "gridOilsColApplication", "Application");
            SetUpGridColumn(gridOilsColOilType, "gridOilsColOilType", "OilType");
            SetUpGridColumn(gridOilsColMinTemp, "gridOilsColMinTemp", "MinTemp");
            SetUpGridColumn(gridOilsColMaxTemp, "gridOilsColMaxTemp", "MaxTemp");
            SetUpGridColumn(gridOilsColLastUpdated, "gridOilsColLastUpdated", "LastUpdated");

            // OilSelectorFull
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tblFilters);
            Controls.Add(gridOils);
            DoubleBuffered = true;
            Name = "OilSelectorFull";
            Size = new Size(584, 418);
            Load += OilSelectorFull_Loaded;
            FontChanged += OilSelectorFull_FontChanged;
            tblFilters.ResumeLayout(false);
            tblFilters.PerformLayout();
            ((ISupportInitialize)gridOils).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
