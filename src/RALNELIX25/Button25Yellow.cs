/*
 * Draws a custom button: a gold pill-shaped face, an optional image zoomed over it and a centred
 * label on top. When the control is disabled, the face turns ControlDark and the text GrayText.
 * Each property setter and each Enabled change triggers a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Accent button of the RALNELIX25 pages: a yellow face carrying the button art, the label
    /// centred on it.
    /// </summary>
    public class Button25Yellow : Control
    {
        private static readonly Color faceColor = Color.Gold;

        private string labelText = string.Empty;
        private Image buttonImage;

        public Button25Yellow()
        {
            // These styles let OnPaint draw everything, double-buffered. ResizeRedraw repaints on
            // resize so the pill follows the new size.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Aptos", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ForeColor = Color.FromArgb(23, 28, 52);
            this.Size = new Size(212, 52);
        }

        [Category("Appearance")]
        [DefaultValue("")]
        public string LabelText
        {
            get => labelText;
            set
            {
                // A null label is stored as empty, so the paint code always has a string to draw.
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
            // Subtracting one from each side keeps the antialiased outline inside the client area.
            var face = new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            // Radius is half the shorter side: the default 212x52 gives a 211x51 face and radius
            // 25. A control too small for a radius gets no face.
            int radius = Math.Min(face.Height, face.Width) / 2;
            if (radius > 0)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (var path = new GraphicsPath())
                using (var brush = new SolidBrush(this.Enabled ? faceColor : SystemColors.ControlDark))
                {
                    // The left arc runs from 90° to 270° and the right arc from 270° through 90°.
                    // CloseFigure then joins them with straight top and bottom edges.
                    path.AddArc(face.X, face.Y, radius * 2, face.Height, 90, 180);
                    path.AddArc(face.Right - radius * 2, face.Y, radius * 2, face.Height, 270, 180);
                    path.CloseFigure();
                    e.Graphics.FillPath(brush, path);
                }
            }

            // The button art lies over the face, as the designers set it for both images.
            if (this.buttonImage != null)
                Button25.DrawZoomed(e.Graphics, this.buttonImage, this.ClientRectangle);

            // Drawn last so the label lies over the image; text too wide for the control ends in
            // an ellipsis.
            TextRenderer.DrawText(e.Graphics, this.labelText, this.Font, this.ClientRectangle, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The face and text colours depend on Enabled, so a change needs a repaint.
            this.Invalidate();
        }
    }
}
