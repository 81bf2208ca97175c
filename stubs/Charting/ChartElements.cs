// Stand-in for the chart parts of System.Windows.Forms.DataVisualization (areas, axes, legends, series, points) that the log pages use.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// These enums hold only some of the library's members, and SeriesChartType's numbers do not
	/// match the library's.
	/// </summary>
	public enum SeriesChartType { Line, FastLine }
	public enum ChartValueType { Auto, Double, DateTime, Time }
	public enum AxisType { Primary, Secondary }
	public enum ChartDashStyle { NotSet, Dash, Dot, Solid }
	public enum MarkerStyle { None, Circle }
	public enum Docking { Top, Right, Bottom, Left }

	/// <summary>A part of a chart; a change to it redraws the chart it belongs to.</summary>
	public abstract class ChartElement
	{
		internal Chart Owner;

		internal virtual void SetOwner(Chart chart) => Owner = chart;

		protected void Changed() => Owner?.Invalidate();

		protected void Set<T>(ref T field, T value)
		{
			field = value;
			Changed();
		}
	}

	/// <summary>
	/// Items are found by index only; the library's chart collections also look items up by name
	/// and refuse a duplicate name.
	/// </summary>
	public class ChartElementCollection<T> : Collection<T> where T : ChartElement
	{
		private readonly Chart chart;

		internal ChartElementCollection(Chart chart) => this.chart = chart;

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			item.SetOwner(chart);
			chart.Invalidate();
		}
	}

	public class Grid : ChartElement
	{
		private ChartDashStyle lineDashStyle = ChartDashStyle.Solid;
		public ChartDashStyle LineDashStyle { get => lineDashStyle; set => Set(ref lineDashStyle, value); }
	}

	public class Axis : ChartElement
	{
		private double minimum = double.NaN, maximum = double.NaN, interval = double.NaN;
		private string title = "";
		private int lineWidth = 1;

		public Axis() => MajorGrid = new Grid();

		/// <summary>NaN (the default) lets the chart take the limit from the data.</summary>
		public double Minimum { get => minimum; set => Set(ref minimum, value); }
		public double Maximum { get => maximum; set => Set(ref maximum, value); }
		/// <summary>NaN (the default) lets the chart choose the step between labels and grid lines.</summary>
		public double Interval { get => interval; set => Set(ref interval, value); }
		public string Title { get => title; set => Set(ref title, value ?? ""); }
		public int LineWidth { get => lineWidth; set => Set(ref lineWidth, value); }
		public Grid MajorGrid { get; }

		internal override void SetOwner(Chart chart)
		{
			base.SetOwner(chart);
			MajorGrid.SetOwner(chart);
		}
	}

	public class ChartArea : ChartElement
	{
		private Color backColor = Color.Empty;

		public ChartArea()
		{
			AxisX = new Axis();
			AxisX2 = new Axis();
			AxisY = new Axis();
			AxisY2 = new Axis();
		}

		public string Name { get; set; }
		public Color BackColor { get => backColor; set => Set(ref backColor, value); }
		public Axis AxisX { get; }
		public Axis AxisX2 { get; }
		public Axis AxisY { get; }
		public Axis AxisY2 { get; }

		internal override void SetOwner(Chart chart)
		{
			base.SetOwner(chart);
			foreach (Axis axis in new[] { AxisX, AxisX2, AxisY, AxisY2 })
				axis.SetOwner(chart);
		}
	}

	public class Legend : ChartElement
	{
		private StringAlignment alignment = StringAlignment.Near;
		private Color backColor = Color.Empty;
		private Docking docking = Docking.Right;

		public string Name { get; set; }
		public StringAlignment Alignment { get => alignment; set => Set(ref alignment, value); }
		public Color BackColor { get => backColor; set => Set(ref backColor, value); }
		public Docking Docking { get => docking; set => Set(ref docking, value); }
	}

	/// <summary>Looks shared by the points of a series; also the style of its empty points.</summary>
	public class DataPointCustomProperties : ChartElement
	{
		private Color color = Color.Empty;
		private ChartDashStyle borderDashStyle = ChartDashStyle.Solid;

		public Color Color { get => color; set => Set(ref color, value); }
		public ChartDashStyle BorderDashStyle { get => borderDashStyle; set => Set(ref borderDashStyle, value); }
	}

	public class DataPoint : DataPointCustomProperties
	{
		/// <summary>
		/// The library exposes XValue and a YValues array publicly; here only the chart can read
		/// them.
		/// </summary>
		internal double XValue, YValue;

		public void SetValueY(double value)
		{
			YValue = value;
			Changed();
		}
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		private readonly Series series;
		private int suspended;

		internal DataPointCollection(Series series) => this.series = series;

		/// <summary>Adds a point; a DateTime X value is stored as an OLE automation date, as the chart does.</summary>
		public int AddXY(object xValue, double yValue)
		{
			double x = xValue is DateTime time ? time.ToOADate() : Convert.ToDouble(xValue);
			Add(new DataPoint { XValue = x, YValue = yValue });
			return Count - 1;
		}

		public void SuspendUpdates() => suspended++;

		public void ResumeUpdates()
		{
			if (suspended > 0 && --suspended == 0)
				series.Owner?.Invalidate();
		}

		protected override void InsertItem(int index, DataPoint item)
		{
			base.InsertItem(index, item);
			item.SetOwner(series.Owner);
			Redraw();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Redraw();
		}

		private void Redraw()
		{
			if (suspended == 0)
				series.Owner?.Invalidate();
		}
	}

	public class Series : DataPointCustomProperties
	{
		private SeriesChartType chartType = SeriesChartType.Line;
		private int borderWidth = 1;
		private MarkerStyle markerStyle = MarkerStyle.None;
		private ChartValueType xValueType = ChartValueType.Auto;
		private AxisType yAxisType = AxisType.Primary;
		private string legendText = "";

		public Series()
		{
			Points = new DataPointCollection(this);
			EmptyPointStyle = new DataPointCustomProperties();
		}

		public string Name { get; set; }
		public string ChartArea { get; set; }
		public string Legend { get; set; }
		public string ToolTip { get; set; }
		public SeriesChartType ChartType { get => chartType; set => Set(ref chartType, value); }
		public int BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
		public MarkerStyle MarkerStyle { get => markerStyle; set => Set(ref markerStyle, value); }
		public ChartValueType XValueType { get => xValueType; set => Set(ref xValueType, value); }
		public ChartValueType YValueType { get; set; }
		public AxisType YAxisType { get => yAxisType; set => Set(ref yAxisType, value); }
		/// <summary>The legend shows the series name while this is empty.</summary>
		public string LegendText { get => legendText; set => Set(ref legendText, value ?? ""); }
		public DataPointCustomProperties EmptyPointStyle { get; }
		public DataPointCollection Points { get; }

		internal override void SetOwner(Chart chart)
		{
			base.SetOwner(chart);
			EmptyPointStyle.SetOwner(chart);
			foreach (DataPoint point in Points)
				point.SetOwner(chart);
		}
	}
}
