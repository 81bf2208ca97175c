using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Common;

namespace Ralnelix
{
    /// <summary>
    /// Represents the menu bar shown at the top of the configuration apps
    /// </summary>
    public class MenuBar : UserControl
    {
        /// <summary>
        /// Tracks the parent control to ensure proper handling of parent changes
        /// </summary>
        private Control previousParent;

        /// <summary>
        /// The factor to use when constructing the font for this control.
        /// </summary>
        private const float fontScale = 1.5f;

        #region constructors

        /// <summary>
        /// Creates a new menu bar
        /// </summary>
        public MenuBar()
        {
            // This must run before the lines below. Setting Dock can raise Resize, and that
            // handler reads the child buttons, which exist only after this call.
            InitializeComponent();

            Dock = DockStyle.Top;
            BackColor = Style.MenuBarBackColor;
            // This is set after BackColor because the text color is computed from the background.
            ForeColor = Style.CalculateTextColor(BackColor);

            Refresh();
        }
        #endregion

        #region properties

        /// <summary>
        /// Background color of the main control. Not allowed to be changed.
        /// 
        /// Children controls should be used to control the display.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get => base.BackColor; set => base.BackColor = value; }

        //controls will be sized relative to the main menu form on which they are placed
        private void UpdateFont()
        {
            // The size is derived from the parent, so with no parent there is nothing to scale
            // from. In design mode the font is left as the designer has it.
            if (DesignMode || Parent == null)
                return;

            // The size comes only from the parent's font, never from this control's own font.
            // Setting Font raises FontChanged, which calls back in here. The repeat call therefore
            // gives the same size instead of growing by 1.5 each time, and is skipped, because a
            // new Font of that size may still raise FontChanged again (Mono). For example, a
            // parent at 8pt gives 12pt on every pass.
            if (Font.Size != Parent.Font.Size * fontScale)
                Font = new Font(Font.FontFamily, Parent.Font.Size * fontScale, Font.Style);            
        }

        /// <summary>
        /// Updates font as needed when the main control is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuBar_Load(object sender, EventArgs e)
        {
            UpdateFont();
        }

        /// <summary>
        /// Resizes child controls that need to maintain square asepect ratios when the menu bar is resized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuBar_Resize(object sender, EventArgs e)
        {
            // The buttons and image are docked left or right, so their height follows the bar.
            // Setting the width to that height keeps them square, e.g. a 30px tall bar gives 30x30
            // buttons.
            btnHome.Width = Height;
            imgPageImage.Width = Height;
            btnPrev.Width = Height;
            btnNext.Width = Height;
        }

        /// <summary>
        /// Attaches FontChanged events of parent controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuBar_ParentChanged(object sender, EventArgs e)
        {
            // Parent already holds the new value when this runs, so the old parent is only
            // reachable through previousParent. Without the unsubscribe, a former parent would
            // keep this bar referenced and keep rescaling it.
            if (previousParent != null)
                previousParent.FontChanged -= Parent_FontChanged;

            if (Parent != null)
                //make sure to change size when the parent font is changed
                Parent.FontChanged += Parent_FontChanged;

            // This must be updated last, after both handler changes, so that the next parent
            // change detaches from the right control.
            previousParent = Parent;
        }

        /// <summary>
        /// Changes the size of the font when the menu bar font is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuBar_FontChanged(object sender, EventArgs e)
        {
            UpdateFont();
        }
        /// <summary>
        /// Changes the font size when parent font is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parent_FontChanged(object sender, EventArgs e)
        {
            UpdateFont();
        }

        /// <summary>
        /// Hides base font control to disable designer access
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Font Font { get => base.Font; set => base.Font = value; }
        
        /// <summary>
        /// Title image of the control. Used and displayed in place of the public Text property.
        /// </summary>
        [Category(nameof(Appearance))]
        [Description("The image to be used for the title image")]
        public Image Image
        {
            get => imgPageImage.Image;
            set
            {
                imgPageImage.Image = value;
                // Hiding the picture box when the image is null lets the Fill-docked title label
                // take its space.
                imgPageImage.Visible = value != null;
            }
        }

        /// <summary>
        /// Controls the visibility of the Home button
        /// </summary>
        [Category("Behavior")]
        [Description("Shows or hides the home button")]
        public bool ShowHome
        { 
            get => btnHome.Visible; 
            set => btnHome.Visible = value; 
        }

        /// <summary>
        /// Controls the visibility of the Previous and Next navigation buttons. These are linked by design.
        /// </summary>
        [Category("Behavior")]
        [Description("Shows or hides the previous and next navigation buttons")]
        public bool ShowNavigation
        {
            // This reads true if either button is visible. Setting it always gives both buttons
            // the same value.
            get => btnPrev.Visible || btnNext.Visible;
            set => btnPrev.Visible = btnNext.Visible = value;
        }

        /// <summary>
        /// Controls the enabled status of the Home button's click functionality
        /// </summary>
        [Category("Behavior")]
        [Description("Enabled or disabled the functionality of the Home button")]
        public bool BtnHomeEnabled { get => btnHome.Enabled; set => btnHome.Enabled = value; }
        /// <summary>
        /// Controls the enabled status of the Previous button's click functionality
        /// </summary>
        [Category("Behavior")]
        [Description("Enabled or disabled the functionality of the Previous button")]
        public bool BtnPrevEnabled { get => btnPrev.Enabled; set => btnPrev.Enabled = value; }
        /// <summary>
        /// Controls the enabled status of the Next button's click functionality
        /// </summary>
        [Category("Behavior")]
        [Description("Enabled or disabled the functionality of the Next button")]
        public bool BtnNextEnabled { get => btnNext.Enabled; set => btnNext.Enabled = value; }

        /// <summary>
        /// Controls which images are shown on the Prev button
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        [Description("Images to be shown on the `Prev` button.")]
        public StyledButtonImages BtnPrevImages
        {
            get => btnPrev.Images;
            set => btnPrev.Images = value;
        }

        /// <summary>
        /// Controls which images are shown on the Next button
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        [Description("Images to be shown on the `Next` button.")]
        public StyledButtonImages BtnNextImages
        {
            get => btnNext.Images;
            set => btnNext.Images = value;
        }

        /// <summary>
        /// Title string of the control. Sets the child page title control.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get => base.Text;
            // The same string goes to the label that is displayed and to base.Text, so the getter
            // returns what is shown.
            set => base.Text = lblPageTitle.Text = value;
        }
        #endregion

        #region events

        /// <summary>
        /// Defines what happens when the Home button is clicked
        /// </summary>
        [Category(nameof(Action))]
        public event EventHandler HomeClicked;
        /// <summary>
        /// Defines what happens when the Previous button is clicked
        /// </summary>
        [Category(nameof(Action))]
        public event EventHandler PrevClicked;
        /// <summary>
        /// Defines what happens when the Next button is clicked
        /// </summary>
        [Category(nameof(Action))]
        public event EventHandler NextClicked;
        /// <summary>
        /// Raises the HomeClicked event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnHome_Click(object sender, EventArgs e)
        {
            // The event is raised only while the button is enabled.
            if (BtnHomeEnabled)
                OnHomeClicked();
        }
        /// <summary>
        /// Raises the PrevClicked event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // The event is raised only while the button is enabled.
            if (BtnPrevEnabled)
                OnPrevClicked();
        }
        /// <summary>
        /// Raises the NextClicked event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // The event is raised only while the button is enabled.
            if (BtnNextEnabled)
                OnNextClicked();
        }

        /// <summary>
        /// Raises the HomeClicked event handler
        /// </summary>
        protected virtual void OnHomeClicked()
        {
            // With no subscribers the null-conditional does nothing, so a click without handlers
            // is ignored.
            HomeClicked?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Raises the PrevClicked event handler
        /// </summary>
        protected virtual void OnPrevClicked()
        {
            PrevClicked?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Raises the NextClicked event handler
        /// </summary>
        protected virtual void OnNextClicked()
        {
            NextClicked?.Invoke(this, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Disposes of any used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from the finalizer
            // path. The null-conditional covers the case where no container was created.
            if (disposing)
                components?.Dispose();

            base.Dispose(disposing);
        }

        #region component designer code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBox imgPageImage;
        private Label lblPageTitle;
        private StyledButton btnHome;
        private StyledButton btnNext;
        private StyledButton btnPrev;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            imgPageImage = new PictureBox();
            lblPageTitle = new Label();
            btnHome = new StyledButton();
            btnPrev = new StyledButton();
            btnNext = new StyledButton();
            ((ISupportInitialize)imgPageImage).BeginInit();
            SuspendLayout();
            // 
            // imgPageImage
            // 
            imgPageImage.Dock = DockStyle.Left;
            imgPageImage.Location = new Point(30, 0);
            imgPageImage.Margin = new Padding(0);
            imgPageImage.Name = "imgPageImage";
            imgPageImage.Size = new Size(30, 30);
            imgPageImage.SizeMode = PictureBoxSizeMode.Zoom;
            imgPageImage.TabIndex = 0;
            imgPageImage.TabStop = false;
            imgPageImage.Visible = false;
            // 
            // lblPageTitle
            // 
            lblPageTitle.Dock = DockStyle.Fill;
            lblPageTitle.Location = new Point(60, 0);
            lblPageTitle.Name = "lblPageTitle";
            lblPageTitle.Size = new Size(478, 30);
            lblPageTitle.TabIndex = 0;
            lblPageTitle.Text = "Title";
            lblPageTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnHome
            // 
            btnHome.DisabledImage = Branding.NavHome_Disabled;
            btnHome.Dock = DockStyle.Left;
            btnHome.Location = new Point(0, 0);
            btnHome.MainImage = Branding.NavHome;
            btnHome.MouseDownImage = Branding.NavHome_MouseDown;
            btnHome.MouseOverImage = Branding.NavHome_MouseOver;
            btnHome.Name = "btnHome";
            btnHome.Size = new Size(30, 30);
            btnHome.TabIndex = 1;
            btnHome.Click += BtnHome_Click;
            // 
            // btnPrev
            // 
            btnPrev.DisabledImage = Branding.NavPrev_Disabled;
            btnPrev.Dock = DockStyle.Right;
            btnPrev.Location = new Point(538, 0);
            btnPrev.MainImage = Branding.NavPrev;
            btnPrev.MouseDownImage = Branding.NavPrev_MouseDown;
            btnPrev.MouseOverImage = Branding.NavPrev_MouseOver;
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new Size(30, 30);
            btnPrev.TabIndex = 2;
            btnPrev.Click += BtnPrev_Click;
            // 
            // btnNext
            // 
            btnNext.DisabledImage = Branding.NavNext_Disabled;
            btnNext.Dock = DockStyle.Right;
            btnNext.Location = new Point(568, 0);
            btnNext.MainImage = Branding.NavNext;
            btnNext.MouseDownImage = Branding.NavNext_MouseDown;
            btnNext.MouseOverImage = Branding.NavNext_MouseOver;
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(30, 30);
            btnNext.TabIndex = 2;
            btnNext.Click += BtnNext_Click;
            // 
            // MenuBar
            // 
            AutoScaleMode = AutoScaleMode.None;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblPageTitle);
            Controls.Add(imgPageImage);
            Controls.Add(btnHome);
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            DoubleBuffered = true;
            Name = "MenuBar";
            Size = new Size(598, 30);
            Load += MenuBar_Load;
            FontChanged += MenuBar_FontChanged;
            Resize += MenuBar_Resize;
            ParentChanged += MenuBar_ParentChanged;
            ((ISupportInitialize)imgPageImage).EndInit();
            ResumeLayout(false);
        }
        #endregion

    }
}
