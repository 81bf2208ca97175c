/*
 * A gauge control that draws a scaled background image, a vertical marker line at the position of
 * Value between StartValue and EndValue, and a text label for the value beside the marker. OnPaint
 * measures the image and the text and stores both sizes in ImageSize and TextSize, whose setters
 * repaint only when the size changes. GetPreferredSize reuses those cached sizes, so the preferred
 * size is only accurate after at least one paint. Value is stored unclamped so the label can show
 * "<" or ">" for out-of-range input, but changing either bound clamps Value into the new range.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Common;
using Common.Units;

namespace Ralnelix
{
    public class ConditionDisplay : UserControl
    {
        /// <summary>
        /// Raw value shown by the marker; it may lie outside the range, or be NaN or infinite.
        /// </summary>
        private double value = 30;
        private double startValue = 0;
        private double endValue = 100;

        /// <summary>
        /// Image size from the last paint; it stays at zero until an image has been drawn, which
        /// also places the marker at the left edge.
        /// </summary>
        private SizeF imageSize = new SizeF(0, 0);
        private SizeF textSize = new SizeF(0, 0);

        /// <summary>
        /// Fractions of the image width kept empty before and after the scale; at 0.00 the scale
        /// spans the full image width.
        /// </summary>
        private const double frontPorch = 0.00;
        private const double backPorch = 0.00;

        public ConditionDisplay()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            using Matrix transform = new Matrix();
            // Shrinks the drawing so the full control fits inside the padding, e.g. Width 400 with
            // 20 pixels of horizontal padding gives an x scale of 380/400 = 0.95.
            transform.Scale(((float)Width - Padding.Horizontal) / Width, ((float)Height - Padding.Vertical) / Height);
            transform.Translate(Padding.Left, Padding.Top);
            g.Transform = transform;

            if (BackgroundImage != null)
            {
                SizeF backImageSize = BackgroundImage.Size;
                // The image gets the control height less 1.25 font heights, which leaves room for
                // the label and the top of the marker above it.
                SizeF renderAreaSize = new SizeF(Width, this.Height - Font.Height * 1.25F);
                // The smaller ratio keeps the aspect ratio, e.g. a 200x100 image in a 400x80 area
                // gets min(2, 0.8) = 0.8 and is drawn at 160x80.
                float imageScale = Math.Min(renderAreaSize.Width / backImageSize.Width, renderAreaSize.Height / backImageSize.Height);
                ImageSize = new SizeF(backImageSize.Width * imageScale, backImageSize.Height * imageScale);

                // Anchored at the bottom-left so the free band for the label is at the top.
                g.DrawImage(BackgroundImage, ClientRectangle.Left, ClientRectangle.Bottom - ImageSize.Height, ImageSize.Width, ImageSize.Height);
            }

            double fpx = ImageSize.Width * frontPorch;
            double xScale = ImageSize.Width * (1 - frontPorch) - ImageSize.Width * backPorch;

            using (SolidBrush valueBrush = new SolidBrush(ForeColor))
            {
                Pen valuePen = new Pen(Style.ColorFromArgbString(Branding.Str_HomeColor));
                valuePen.StartCap = LineCap.RoundAnchor;
                valuePen.EndCap = LineCap.Round;
                valuePen.Width = 3;

                using (Pen tickPen = valuePen)
                {
                    float valueX = (float)fpx;
                    if (!(double.IsNaN(Value) || double.IsInfinity(Value)))
                    {
                        // Clamps first, then normalises against StartValue, so reversed ranges
                        // also work: Start 100, End 0, Value 30 gives (30-100)/(0-100) = 0.7 of
                        // the width.
                        valueX = (float)(((Math.Max(MinValue, Math.Min(MaxValue, Value)) - StartValue) / (EndValue - StartValue)) * xScale + fpx);
                    }

                    // The marker starts one font height above the image top and runs down to the
                    // bottom edge.
                    float lineTop = ClientRectangle.Bottom - ImageSize.Height - Font.Height;
                    g.DrawLine(tickPen, valueX, lineTop, valueX, ClientRectangle.Bottom);

                    TextSize = g.MeasureString(GetValueText(), Font);
                    // The label goes left of the marker when it fits there, otherwise it stays
                    // right of it, e.g. a 50-pixel label with the marker at x=30 is drawn starting
                    // at 30.
                    if (TextSize.Width < valueX)
                    {
                        valueX -= TextSize.Width;
                    }

                    g.DrawString(GetValueText(), Font, valueBrush, valueX, lineTop);
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Fills only the back colour; the background image is drawn scaled in OnPaint, so the
        /// default image painting is bypassed here.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush backBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(backBrush, ClientRectangle);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (ImageSize.IsEmpty)
            {
                // Without an image, the width allows about ten label widths; the height is 2.25
                // label heights in both cases.
                return new Size((int)Math.Ceiling(TextSize.Width * 10 + Padding.Horizontal), (int)Math.Ceiling(TextSize.Height * 2.25 + Padding.Vertical));
            }
            else
            {
                // Width follows the image aspect ratio at one label height, e.g. a 160x80 image
                // with 13-pixel text gives 2 * 13 = 26 plus padding.
                return new Size((int)Math.Ceiling(ImageSize.Width / ImageSize.Height * TextSize.Height + Padding.Horizontal), (int)Math.Ceiling(TextSize.Height * 2.25 + Padding.Vertical));
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            Invalidate();
            base.OnFontChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            Invalidate();
            base.OnPaddingChanged(e);
        }

        /// <summary>
        /// Out-of-range values show the nearer bound prefixed by "&lt;" or "&gt;" instead of the
        /// raw number.
        /// </summary>
        private string GetValueText()
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
            {
                return Properties.Resources.StrUnknownValue;
            }
            else if (Value < MinValue)
            {
                return "<" + new OilCondition(MinValue).ToString();
            }
            else if (Value > MaxValue)
            {
                return ">" + new OilCondition(MaxValue).ToString();
            }
            else
            {
                return new OilCondition(Value).ToString();
            }
        }

        /// <summary>
        /// Goes through the Value setter so a clamped value also repaints.
        /// </summary>
        private void ClampValue()
        {
            if (Value < MinValue)
            {
                Value = MinValue;
            }
            else if (Value > MaxValue)
            {
                Value = MaxValue;
            }
        }

        [System.ComponentModel.DefaultValue(30d)]
        public double Value
        {
            get => value;
            // No clamping here, so the label can report values beyond the range.
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(0d)]
        public double StartValue
        {
            get => startValue;
            set
            {
                startValue = value;
                ClampValue();
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(100d)]
        public double EndValue
        {
            get => endValue;
            set
            {
                if (double.IsNaN(value) || double.IsInfinity(value))
                {
                    throw new ArgumentOutOfRangeException("EndValue");
                }
                endValue = value;
                ClampValue();
                Invalidate();
            }
        }

        /// <summary>
        /// Min and max are taken because StartValue may be greater than EndValue.
        /// </summary>
        public double MinValue => Math.Min(StartValue, EndValue);

        public double MaxValue => Math.Max(StartValue, EndValue);

        private SizeF ImageSize
        {
            get => imageSize;
            set
            {
                SizeF oldSize = imageSize;
                imageSize = value;
                if (!Equals(oldSize, imageSize))
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Before the first measurement, falls back to a square one font height on each side so
        /// GetPreferredSize has a usable height.
        /// </summary>
        private SizeF TextSize { get => textSize.IsEmpty ? new Size(Font.Height, Font.Height) : textSize; set
            {
                SizeF oldSize = textSize;
                textSize = value;
                if (!Equals(oldSize, textSize))
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConditionDisplay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.AlertsEngine;
            this.BackgroundImageLayout = ImageLayout.None;
            this.DoubleBuffered = true;
            this.Name = "ConditionDisplay";
            this.Size = new Size(400, 100);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
