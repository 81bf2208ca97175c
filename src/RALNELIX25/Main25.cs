using System.ComponentModel;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Base of the RALNELIX25 pages: the left navigation panel the pages put their Home and Back
    /// buttons on, the header text the pages show, and a second page counter ("Page 2 of 5")
    /// beside the one of <see cref="Page"/>.
    /// </summary>
    public partial class Main25 : Page
    {
        private bool showPageCounter25;
        private int totalPages25;
        private int currentPage25;

        public Main25()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Title of the wizard the page belongs to; each page shows it in its own header.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        public string PageHeaderText { get; set; }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ShowPageCounter25
        {
            get => this.showPageCounter25;
            set
            {
                this.showPageCounter25 = value;
                this.lblPageCounter25.Visible = value;
            }
        }

        [Category("Appearance")]
        public int TotalPages25
        {
            get => this.totalPages25;
            set
            {
                this.totalPages25 = value;
                this.UpdatePageCounter25();
            }
        }

        [Category("Appearance")]
        public int CurrentPage25
        {
            get => this.currentPage25;
            set
            {
                this.currentPage25 = value;
                this.UpdatePageCounter25();
            }
        }

        private void UpdatePageCounter25()
        {
            // Without a page count there is nothing to show, as with the dot counter.
            this.lblPageCounter25.Text = this.totalPages25 > 0
                ? string.Format("Page {0} of {1}", this.currentPage25, this.totalPages25)
                : string.Empty;
        }
    }
}
