/*
 * Paints a navigation control entirely by itself. An icon is scaled into a square as tall as the
 * control on the left, and the label is drawn after a 6-pixel gap, greyed when the control is
 * disabled and cut with an ellipsis when too long. Setting LabelText or ButtonImage, or changing
 * Enabled, invalidates the control so the next paint shows the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Navigation button of the RALNELIX25 pages: the icon drawn square on the left, the label
    /// beside it, clickable as a whole.
    /// </summary>
    public class Button25 : Control
    {
        private string labelText = string.Empty;
        private Image buttonImage;

        public Button25()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw
            // everything without flicker; ResizeRedraw repaints on every resize because the icon
            // square follows the height.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Aptos", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Size = new Size(184, 52);
        }

        [Category("Appearance")]
        [DefaultValue("")]
        public string LabelText
        {
            get => labelText;
            set
            {
                // Null is stored as empty, so OnPaint always has a string to draw.
                labelText = value ?? string.Empty;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [DefaultValue(null)]
        public Image ButtonImage
        {
            get => buttonImage;
            set
            {
                buttonImage = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The icon takes a square of the control's height; the label fills the rest.
            int iconSize = this.ClientSize.Height;
            if (this.buttonImage != null)
                DrawZoomed(e.Graphics, this.buttonImage, new Rectangle(0, 0, iconSize, iconSize));

            // Example: a 184x52 client gives the icon 0..52 and the text a box from x 58, 126
            // wide. Max keeps the width at zero when the control is narrower than its height plus
            // 6.
            var textBounds = new Rectangle(iconSize + 6, 0, Math.Max(0, this.ClientSize.Width - iconSize - 6), this.ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, this.labelText, this.Font, textBounds, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Needed because the text colour depends on Enabled.
            this.Invalidate();
        }

        /// <summary>
        /// Draws the image as large as fits in the bounds, keeping its aspect ratio, centred.
        /// </summary>
        internal static void DrawZoomed(Graphics graphics, Image image, Rectangle bounds)
        {
            // Avoids dividing by a zero image size and drawing into an empty box.
            if (image.Width <= 0 || image.Height <= 0 || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            // Example: a 100x50 image in a 52x52 square takes scale min(0.52, 1.04) = 0.52, so it
            // is drawn 52x26 at y offset 13.
            float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            graphics.DrawImage(image, bounds.X + (bounds.Width - width) / 2, bounds.Y + (bounds.Height - height) / 2, width, height);
        }
    }
}
