// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (Mono's throws): draws line series, axes, titles and legend with GDI+.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Chart : Control, ISupportInitialize
	{
		private struct AxisScale { public double min, max, step; }

		private static readonly double[] timeSteps =
		{
			1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200,
			86400, 2 * 86400, 7 * 86400, 14 * 86400, 30 * 86400, 91 * 86400, 182 * 86400, 365 * 86400,
		};

		public Chart()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			ChartAreas = new ChartElementCollection<ChartArea>(this);
			Legends = new ChartElementCollection<Legend>(this);
			Series = new ChartElementCollection<Series>(this);
		}

		public ChartElementCollection<ChartArea> ChartAreas { get; }
		public ChartElementCollection<Legend> Legends { get; }
		public ChartElementCollection<Series> Series { get; }
		/// <summary>
		/// Stored only, and no border is ever drawn; the library draws a border in this colour once
		/// BorderlineDashStyle is set.
		/// </summary>
		public Color BorderlineColor { get; set; }

		public void BeginInit() { }

		public void EndInit() => Invalidate();

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ChartAreas.Count == 0)
				return;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Only the first chart area is laid out and drawn; the library draws every area in the
			// collection.
			ChartArea area = ChartAreas[0];
			var series = Series.Where(s => s.ChartArea == null || s.ChartArea == area.Name).ToList();
			bool hasY2 = series.Any(s => s.YAxisType == AxisType.Secondary);
			bool isTime = series.Count > 0 && (series[0].XValueType == ChartValueType.DateTime || series[0].XValueType == ChartValueType.Time);
			int lineHeight = Font.Height;
			Rectangle rect = ClientRectangle;
			rect.Inflate(-6, -6);

			// Legend first: it takes its strip from the docked side.
			if (Legends.Count > 0 && series.Count > 0)
				rect = DrawLegend(g, Legends[0], series, rect);

			// Axis ranges and steps decide the margins the labels need.
			var sx = Scale(area.AxisX, series.SelectMany(s => s.Points).Select(p => p.XValue), isTime);
			var sy = Scale(area.AxisY, series.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValue), false);
			var sy2 = Scale(area.AxisY2, series.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValue), false);
			string xFormat = !isTime ? "G" : series[0].XValueType == ChartValueType.Time ? (sx.step >= 60 / 86400.0 ? "t" : "T") : (sx.step >= 1 ? "d" : sx.step >= 60 / 86400.0 ? "g" : "G");
			Func<double, string> xLabel = v => isTime ? DateTime.FromOADate(v).ToString(xFormat) : FormatNumber(v);
			int left = LabelWidth(g, sy) + (area.AxisY.Title.Length > 0 ? lineHeight + 4 : 0) + 6;
			int right = hasY2 ? LabelWidth(g, sy2) + (area.AxisY2.Title.Length > 0 ? lineHeight + 4 : 0) + 6 : (int)g.MeasureString(xLabel(sx.max), Font).Width / 2;
			int bottom = lineHeight + 6 + (area.AxisX.Title.Length > 0 ? lineHeight + 4 : 0);
			var plot = new Rectangle(rect.Left + left, rect.Top + lineHeight / 2, Math.Max(1, rect.Width - left - right), Math.Max(1, rect.Height - bottom - lineHeight / 2));

			if (!area.BackColor.IsEmpty)
				using (var b = new SolidBrush(area.BackColor))
					g.FillRectangle(b, plot);

			using (var text = new SolidBrush(ForeColor))
			using (var grid = new Pen(Color.FromArgb(200, 200, 200)))
			{
				var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
				var rightAlign = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
				var leftAlign = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
				foreach (double v in Ticks(sx, isTime))
				{
					float x = MapX(plot, sx, v);
					SetDash(grid, area.AxisX.MajorGrid.LineDashStyle);
					g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
					g.DrawString(xLabel(v), Font, text, new PointF(x, plot.Bottom + 3 + lineHeight / 2), center);
				}
				foreach (double v in Ticks(sy, false))
				{
					float y = MapY(plot, sy, v);
					SetDash(grid, area.AxisY.MajorGrid.LineDashStyle);
					g.DrawLine(grid, plot.Left, y, plot.Right, y);
					g.DrawString(FormatNumber(v), Font, text, new PointF(plot.Left - 3, y), rightAlign);
				}
				if (hasY2)
					foreach (double v in Ticks(sy2, false))
					{
						float y = MapY(plot, sy2, v);
						SetDash(grid, area.AxisY2.MajorGrid.LineDashStyle);
						g.DrawLine(grid, plot.Left, y, plot.Right, y);
						g.DrawString(FormatNumber(v), Font, text, new PointF(plot.Right + 3, y), leftAlign);
					}

				if (area.AxisX.Title.Length > 0)
					g.DrawString(area.AxisX.Title, Font, text, new PointF(plot.Left + plot.Width / 2f, rect.Bottom - lineHeight / 2f), center);
				DrawVertical(g, area.AxisY.Title, text, rect.Left + lineHeight / 2f, plot.Top + plot.Height / 2f, -90);
				if (hasY2)
					DrawVertical(g, area.AxisY2.Title, text, rect.Right - lineHeight / 2f, plot.Top + plot.Height / 2f, 90);
			}

			// Series, clipped to the plot; each segment takes the colour of the point it ends at.
			GraphicsState state = g.Save();
			g.SetClip(Rectangle.Inflate(plot, 1, 1));
			foreach (Series s in series)
			{
				var scale = s.YAxisType == AxisType.Secondary ? sy2 : sy;
				PointF? last = null;
				using (var pen = new Pen(SeriesColor(s), s.BorderWidth))
				{
					SetDash(pen, s.BorderDashStyle);
					foreach (DataPoint p in s.Points)
					{
						if (double.IsNaN(p.YValue))
						{
							last = null;
							continue;
						}
						var pt = new PointF(MapX(plot, sx, p.XValue), MapY(plot, scale, p.YValue));
						pen.Color = p.Color.IsEmpty ? SeriesColor(s) : p.Color;
						if (last.HasValue)
							g.DrawLine(pen, last.Value, pt);
						// Circle is the only marker drawn, always 6 pixels wide; the library draws
						// other marker styles and sizes markers by MarkerSize.
						if (s.MarkerStyle == MarkerStyle.Circle)
							using (var marker = new SolidBrush(pen.Color))
								g.FillEllipse(marker, pt.X - 3, pt.Y - 3, 6, 6);
						last = pt;
					}
				}
			}
			g.Restore(state);

			using (var axisPen = new Pen(Color.Black, area.AxisX.LineWidth))
			{
				g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				axisPen.Width = area.AxisY.LineWidth;
				g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
				if (hasY2)
				{
					axisPen.Width = area.AxisY2.LineWidth;
					g.DrawLine(axisPen, plot.Right, plot.Top, plot.Right, plot.Bottom);
				}
			}
		}

		/// <summary>
		/// Only the first legend is drawn, and it lists every series of the area whatever the
		/// series' Legend name says; the library draws every legend, each with the series that name
		/// it.
		/// </summary>
		private Rectangle DrawLegend(Graphics g, Legend legend, List<Series> series, Rectangle rect)
		{
			const int swatch = 24;
			int lineHeight = Font.Height;
			var names = series.Select(s => s.LegendText.Length > 0 ? s.LegendText : s.Name ?? "").ToList();
			var widths = names.Select(n => swatch + 6 + (int)Math.Ceiling(g.MeasureString(n, Font).Width) + 12).ToList();
			bool row = legend.Docking == Docking.Top || legend.Docking == Docking.Bottom;
			int width = row ? widths.Sum() : widths.Max();
			int height = row ? lineHeight + 6 : names.Count * (lineHeight + 4) + 2;
			int along = row ? rect.Width - width : rect.Height - height;
			int offset = legend.Alignment == StringAlignment.Near ? 0 : legend.Alignment == StringAlignment.Center ? along / 2 : along;
			Rectangle box;
			switch (legend.Docking)
			{
				case Docking.Top: box = new Rectangle(rect.Left + offset, rect.Top, width, height); rect.Y += height + 4; rect.Height -= height + 4; break;
				case Docking.Bottom: box = new Rectangle(rect.Left + offset, rect.Bottom - height, width, height); rect.Height -= height + 4; break;
				case Docking.Left: box = new Rectangle(rect.Left, rect.Top + offset, width, height); rect.X += width + 4; rect.Width -= width + 4; break;
				default: box = new Rectangle(rect.Right - width, rect.Top + offset, width, height); rect.Width -= width + 4; break;
			}
			if (!legend.BackColor.IsEmpty && legend.BackColor.A > 0)
				using (var b = new SolidBrush(legend.BackColor))
					g.FillRectangle(b, box);
			int x = box.Left, y = box.Top + 3;
			using (var text = new SolidBrush(ForeColor))
				for (int i = 0; i < series.Count; i++)
				{
					float mid = y + lineHeight / 2f;
					using (var pen = new Pen(SeriesColor(series[i]), series[i].BorderWidth))
					{
						SetDash(pen, series[i].BorderDashStyle);
						g.DrawLine(pen, x + 2, mid, x + swatch, mid);
						if (series[i].MarkerStyle == MarkerStyle.Circle)
							using (var marker = new SolidBrush(pen.Color))
								g.FillEllipse(marker, x + 2 + (swatch - 2) / 2f - 3, mid - 3, 6, 6);
					}
					g.DrawString(names[i], Font, text, x + swatch + 6, y);
					if (row)
						x += widths[i];
					else
						y += lineHeight + 4;
				}
			return rect;
		}

		/// <summary>Axis range and step: the set limits, else the data's rounded out to the step.</summary>
		private static AxisScale Scale(Axis axis, IEnumerable<double> values, bool isTime)
		{
			var data = values.Where(v => !double.IsNaN(v)).ToList();
			double min = axis.Minimum, max = axis.Maximum;
			double lo = data.Count > 0 ? data.Min() : isTime ? DateTime.Today.ToOADate() : 0;
			double hi = data.Count > 0 ? data.Max() : isTime ? lo + 1 : 1;
			if (double.IsNaN(min))
				min = double.IsNaN(max) ? lo : Math.Min(lo, max);
			if (double.IsNaN(max))
				max = Math.Max(hi, min);
			if (max <= min)
			{
				double pad = isTime ? 1 / 1440.0 : Math.Max(Math.Abs(min) * 0.1, 1);
				if (double.IsNaN(axis.Minimum)) min -= pad;
				if (double.IsNaN(axis.Maximum) || max <= min) max = min + 2 * pad;
			}
			double step = axis.Interval;
			if (double.IsNaN(step) || step <= 0)
				step = isTime ? TimeStep((max - min) / 6) : NiceStep((max - min) / 5);
			if (!isTime)
			{
				if (double.IsNaN(axis.Minimum))
					min = Math.Floor(min / step) * step;
				if (double.IsNaN(axis.Maximum))
					max = Math.Ceiling(max / step) * step;
			}
			return new AxisScale { min = min, max = max, step = step };
		}

		private static double NiceStep(double rough)
		{
			double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
			double f = rough / magnitude;
			return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * magnitude;
		}

		private static double TimeStep(double roughDays)
		{
			foreach (double seconds in timeSteps)
				if (seconds / 86400 >= roughDays)
					return seconds / 86400;
			return NiceStep(roughDays / 365) * 365;
		}

		/// <summary>Numbers tick from the axis minimum; times from the first whole step inside the range.</summary>
		private static IEnumerable<double> Ticks(AxisScale s, bool isTime)
		{
			double first = isTime ? Math.Ceiling(s.min / s.step - 1e-9) * s.step : s.min;
			for (int i = 0; i < 1000; i++)
			{
				double v = first + i * s.step;
				if (v > s.max + s.step * 1e-9)
					break;
				yield return v;
			}
		}

		private static float MapX(Rectangle plot, AxisScale s, double v)
			=> (float)(plot.Left + (v - s.min) / (s.max - s.min) * plot.Width);

		private static float MapY(Rectangle plot, AxisScale s, double v)
			=> (float)(plot.Bottom - (v - s.min) / (s.max - s.min) * plot.Height);

		private int LabelWidth(Graphics g, AxisScale s)
			=> Ticks(s, false).Select(v => (int)Math.Ceiling(g.MeasureString(FormatNumber(v), Font).Width)).DefaultIfEmpty(0).Max();

		private static string FormatNumber(double v) => Math.Round(v, 9).ToString("G");

		private static Color SeriesColor(Series s) => s.Color.IsEmpty ? Color.FromArgb(65, 140, 240) : s.Color;

		private static void SetDash(Pen pen, ChartDashStyle style)
		{
			pen.DashStyle = style == ChartDashStyle.Dash ? DashStyle.Dash : style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
		}

		private void DrawVertical(Graphics g, string title, Brush brush, float x, float y, float angle)
		{
			if (title.Length == 0)
				return;
			GraphicsState state = g.Save();
			g.TranslateTransform(x, y);
			g.RotateTransform(angle);
			g.DrawString(title, Font, brush, 0, 0, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
			g.Restore(state);
		}
	}
}
