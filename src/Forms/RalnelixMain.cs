/*
 * Main window that shows one page at a time, filling its client area, and keeps the window's size
 * and place between runs. Load shows the first page, and after that each page asks for its
 * successor through its ChangePage event, which ShowNextPage handles by adding the new page and
 * closing the old one. Shown restores the saved bounds, and FormClosing closes the current page
 * first, then saves the bounds only if that page is disposed. While the window runs, every control
 * added at any depth is hooked so that its text colour follows its back colour.
 */
using Ralnelix.RALNELIX25;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Ralnelix.Forms
{
    public class RalnelixMain : Form
    {
        /// <summary>
        /// Page now on screen; null until Load shows the first one, and FormClosing uses it without
        /// a null check.
        /// </summary>
        Page currentPage;
        private System.ComponentModel.IContainer components = null;
        public RalnelixMain()
        {
            InitializeComponent();
            this.Icon = Branding.Icon;
            this.Text = Branding.StrCompany + " - TD Config";
            this.BackColor = Style.PageBackColor;
            this.ForeColor = Common.Style.CalculateTextColor(this.BackColor);
        }
        private void WndMain_Load(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, EventArgs>(WndMain_Load), sender, e);
            }
            else
            {
                ShowNextPage(new Home25());
            }
        }
        private void WndMain_Shown(object sender, EventArgs e)
        {
            // Saved bounds: a negative size means maximize, so this pairs with the (-1, -1) that
            // FormClosing stores.
            Size size = App.AppSettings.ScreenLocation.Size;
            Point location = App.AppSettings.ScreenLocation.Location;
            if (size.Height >= 0 && size.Width >= 0)
            {
                // The saved size is never smaller than MinimumSize, so an 800x600 minimum turns a
                // saved 700x500 into 800x600.
                Width = Math.Max(size.Width, MinimumSize.Width);
                Height = Math.Max(size.Height, MinimumSize.Height);
                // Restored if either coordinate is non-negative, and clamped to the primary
                // working area. With a 1920x1040 area and a 1185x762 window, room is 735x278, so a
                // saved (900, 100) becomes (735, 100) and (-20, 50) becomes (0, 50).
                if (location.X >= 0 || location.Y >= 0)
                {
                    Size availableScreenSize = Screen.PrimaryScreen.WorkingArea.Size - this.Size;
                    int x = Math.Max(Math.Min(location.X, availableScreenSize.Width), 0);
                    int y = Math.Max(Math.Min(location.Y, availableScreenSize.Height), 0);
                    this.Location = new Point(x, y);
                }
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        private void WndMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the page is still not disposed after Close, the window stays open and nothing is
            // saved.
            currentPage.Close();
            if (!currentPage.IsDisposed)
            {
                e.Cancel = true;
            }
            else
            {
                // Maximized is stored as size (-1, -1), which Shown reads as "maximize"; a minimized
                // window stores its normal place and size.
                Rectangle bounds = WindowState == FormWindowState.Minimized ? RestoreBounds : Bounds;
                App.AppSettings.ScreenLocation = new Rectangle(bounds.Location, WindowState == FormWindowState.Maximized ? new Size(-1, -1) : bounds.Size);
                // Waited for here, so the process does not end before the file is written.
                App.AppSettings.SaveAsync(App.AppSettingsSaveFile).Wait();
            }
        }
        private void ShowNextPage(Page nextPage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Page>(ShowNextPage), nextPage);
            }
            else
            {
                // The old page is kept so it is removed only after its successor is in place.
                Page currentPreviousPage = currentPage;
                // A null page throws before the assignment, so the current page is left unchanged.
                currentPage = nextPage ?? throw new ArgumentNullException(nameof(nextPage));
                nextPage.Location = new Point(0, 0);
                nextPage.Dock = DockStyle.Fill;
                // The page asks for its successor through this event. It is hooked, and the page
                // added, before the page is shown: Mono raises Shown inside Visible, and a page may
                // ask from there.
                nextPage.ChangePage += CurrentPage_ChangePage;
                // Adding raises ControlAdded, which hooks the colour handlers on the page and its
                // children.
                this.Controls.Add(currentPage);
                nextPage.Visible = true;
                nextPage.BringToFront();

                // On the first call there is no previous page.
                if (currentPreviousPage != null)
                {
                    // Removing raises ControlRemoved, which unhooks the colour handlers from the
                    // old page.
                    this.Controls.Remove(currentPreviousPage);
                    // Mono does not close a disabled form, as a search page is while it reads the
                    // device it hands on, and only closing frees the page's other ports.
                    currentPreviousPage.Enabled = true;
                    currentPreviousPage.Close();
                }
            }
        }
        private void CurrentPage_ChangePage(object sender, Page.ChangePageEventArgs e)
        {
            ShowNextPage(e.NextPage);
        }

        /// <summary>
        /// Hooks the new control and every control already under it. Because each one's own
        /// ControlAdded is hooked too, controls added later at any depth come through here as well.
        /// </summary>
        private void Controls_ControlAdded(object sender, ControlEventArgs e)
        {
            var newControls = new List<Control> { e.Control };
            newControls = newControls.Concat(ScanControls(e.Control)).ToList();
            foreach (Control c in newControls)
            {
                c.ControlAdded += new ControlEventHandler(Controls_ControlAdded);
                c.BackColorChanged += new EventHandler(Controls_BackColorChanged);
                c.ForeColor = Common.Style.CalculateTextColor(c.BackColor);
            }
        }
        /// <summary>
        /// Mirrors the handler above; -= with a new delegate for the same method removes one
        /// matching subscription.
        /// </summary>
        private void Controls_ControlRemoved(object sender, ControlEventArgs e)
        {
            var removedControls = new List<Control> { e.Control };
            removedControls = removedControls.Concat(ScanControls(e.Control)).ToList();
            foreach (Control c in removedControls)
            {
                c.ControlAdded -= new ControlEventHandler(Controls_ControlAdded);
                c.BackColorChanged -= new EventHandler(Controls_BackColorChanged);
                c.ForeColor = Common.Style.CalculateTextColor(c.BackColor);
            }
        }
        private void Controls_BackColorChanged(object sender, EventArgs e)
        {
            if (sender is Control control) //  handle addressing the CHANGED item
            {
                control.ForeColor = Common.Style.CalculateTextColor(control.BackColor);
            }
        }
        /// <summary>
        /// Returns all descendants, depth first, with each parent before its children. A panel that
        /// holds a button and a group, where the group holds a label, gives [button, group, label];
        /// the panel itself is not included.
        /// </summary>
        private List<Control> ScanControls(Control Control)
        {
            var list = new List<Control>();
            foreach (Control c in Control.Controls)
            {
                list.Add(c);
                list = list.Concat(ScanControls(c)).ToList();
            }
            return list;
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
        /// The MinimumSize set here is the one Shown uses as its floor, and Shown may replace the
        /// Maximized state set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalnelixMain));
            this.SuspendLayout();
            // 
            // RalnelixMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 762);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Gill Sans MT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "RalnelixMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WndMain_FormClosing);
            this.Load += new System.EventHandler(this.WndMain_Load);
            this.Shown += new System.EventHandler(this.WndMain_Shown);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.Controls_ControlAdded);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Controls_ControlRemoved);
            this.ResumeLayout(false);
        }
    }
}
