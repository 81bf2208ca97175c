/*
 * Shows one logging session as a chart with two series. The first plots oil condition or alert
 * state on the primary Y axis, and the second plots oil temperature on the secondary axis. When
 * the page is shown, the log file is read once into `readings`, the end-of-life value and the
 * plotting mode are fixed, the axis limits are set, and then every reading is added as a point.
 * Each point is clamped to its axis limits, and each condition point is coloured by the nearest
 * key in `alertColors`. If loading fails, an error box is shown and the page returns to Home.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Ralnelix;
using Ralnelix.Properties;
using Common;
using Common.Units;

namespace Ralnelix.Pages
{
	/// <summary>
	/// Page for graphical viewing of the logging session.
	/// </summary>
	public class LogViewer: Page
	{
		/// <summary>
		/// Alert levels 1 to 5 run from green to red. `GetColorForCondition` picks the key nearest
		/// to a reading's value, and `LoadUnitsOilCondition` uses the lowest and highest keys as
		/// axis limits.
		/// </summary>
		private readonly SortedDictionary<float, Color> alertColors = new SortedDictionary<float, Color>() {
			{ 1f, Color.FromArgb(0, 255, 0)   },
			{ 2f, Color.FromArgb(128, 255, 0) },
			{ 3f, Color.FromArgb(255, 255, 0) },
			{ 4f, Color.FromArgb(255, 196, 0) },
			{ 5f, Color.FromArgb(255, 0, 0)   }
		};
		private readonly FileInfo logFile;
		private Reading[] readings = new Reading[0];
		private bool plotAlertState = false;
		/// <summary>
		/// Oil condition, in base units, that maps to the top alert key. It is set when the page is
		/// shown.
		/// </summary>
		private float endOfLife = 0;

		public LogViewer(FileInfo LogFile)
		{
			InitializeComponent();
			this.logFile = LogFile ?? throw new ArgumentNullException("LogFile");
			menuBar.Text = Resources.StrGraph + " - '" + logFile.Name + "'";
		}

		private async void LogViewer_Shown(object sender, EventArgs e)
		{
			// Mono raises Shown before the main window hooks this page's page-change requests;
			// yielding lets the page change finish first, so the error path below can leave.
			await System.Threading.Tasks.Task.Yield();
			try
			{
				using (LogFileReader logReader = new LogFileReader(logFile.FullName))
				{
					try
					{
						// The symbol and everything after it are cut off before parsing, so "25"
						// followed by the symbol gives 25. A missing parameter, a parse failure or
						// a non-positive result all fall back to 30.
						string value = logReader.LogFileInfo.Parameters[LogFileInfo.EParams.Sensor_EndOfOilLife].First();
						int index = value.IndexOf(OilCondition.BaseUnit.Symbol);
						if (index >= 0) { value = value.Substring(0, index); }
						endOfLife = float.Parse(value);
						if (endOfLife <= 0) { endOfLife = 30; }
					}
					catch { endOfLife = 30; }
					readings = logReader.ReadToEnd();
					// The first reading decides the mode for the whole file. Alert state is
					// plotted only for LogOqsx files whose first reading has no oil condition.
					plotAlertState = (logReader.LogFileInfo.FileType == LogFileInfo.EFileType.LogOqsx) && (readings.Length > 0) && !readings[0].OilCond.HasValue;
				}
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, Resources.StrErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
				RequestPageChange(new Home());
				return;
			}

			// When the session spans less than a day, the X labels show only the time of day.
			if ((readings.Length >= 2) && ((readings.Last().Time - readings.First().Time).TotalDays < 1))
			{
				foreach (Series series in graph.Series) { series.XValueType = ChartValueType.Time; }
			}

			// These calls must run before points are added, because `AddPointToGraph` clamps
			// against the axis Minimum and Maximum set here.
			LoadUnitsOilCondition();
			LoadUnitsTemperature();

			graph.Series[0].Points.SuspendUpdates();
			graph.Series[1].Points.SuspendUpdates();
			graph.Series[0].Points.Clear();
			graph.Series[1].Points.Clear();
			foreach (Reading reading in readings) { AddPointToGraph(reading); }
			graph.Series[0].Points.ResumeUpdates();
			graph.Series[1].Points.ResumeUpdates();
		}

		private void AddPointToGraph(Reading reading)
		{
			Axis axisCond = graph.ChartAreas[0].AxisY;
			Axis axisAlert = graph.ChartAreas[0].AxisY;
			Axis axisTemp = graph.ChartAreas[0].AxisY2;

			if (plotAlertState)
			{
				// Values are clamped to the axis range, so with limits 1 to 5 a value of 7 is
				// plotted at 5.
				graph.Series[0].Points.AddXY(reading.Time, Math.Max(axisAlert.Minimum, Math.Min(axisAlert.Maximum, reading.AlertState.Value)));
			}
			else
			{
				graph.Series[0].Points.AddXY(reading.Time, Math.Max(axisCond.Minimum, Math.Min(axisCond.Maximum, reading.OilCond.Value.Value)));
			}
			graph.Series[1].Points.AddXY(reading.Time, Math.Max(axisTemp.Minimum, Math.Min(axisTemp.Maximum, reading.OilTemp.Value)));
			graph.Series[0].Points.Last().Color = GetColorForCondition(reading);
		}

		private void Menu_HomeClicked(object sender, EventArgs e)
		{
			RequestPageChange(new Home());
		}

		private void LoadUnitsOilCondition()
		{
			Series series = graph.Series[0];
			Axis axisMain = graph.ChartAreas[0].AxisY;
			Axis axisSec = graph.ChartAreas[0].AxisY2;

			double min, max;
			if (plotAlertState)
			{
				min = alertColors.Keys.Min();
				max = alertColors.Keys.Max();
				series.LegendText = Resources.StrAlertState;
				// With keys 1 to 5, the interval is 4/4 = 1, giving one grid line per level. The
				// temperature axis is split into the same 4 steps so both sets of grid lines
				// align.
				axisMain.Interval = (max - min) / (alertColors.Count - 1);
				axisSec.Interval = (Temperature.MaxValue - Temperature.MinValue) / (double)(alertColors.Count - 1);
			}
			else
			{
				// Ordering the two bounds keeps min no greater than max, whichever limit is
				// larger.
				min = Math.Min(OilCondition.MinValue, OilCondition.MaxValue);
				max = Math.Max(OilCondition.MinValue, OilCondition.MaxValue);
				series.LegendText = string.Format(Resources.StrFmtOilCondition, OilCondition.GlobalUnit.Symbol);
				// NaN sets the interval back to automatic.
				axisMain.Interval = axisSec.Interval = double.NaN;
			}

			series.Points.SuspendUpdates();
			if (this.readings != null)
			{
				// Points that already exist are re-clamped to the new limits. The loop stops at
				// the shorter of the readings and the points.
				for (int i = 0; (i < readings.Length) && (i < series.Points.Count); i++)
				{
					double value = plotAlertState ? readings[i].AlertState.Value : readings[i].OilCond.Value.Value;
					series.Points[i].SetValueY(Math.Min(max, Math.Max(min, value)));
				}
			}
			axisMain.Title = graph.Series[0].LegendText;
			axisMain.Minimum = min;
			axisMain.Maximum = max;
			series.Points.ResumeUpdates();
		}

		private void LoadUnitsTemperature()
		{
			Series series = graph.Series[1];
			Axis axisSec = graph.ChartAreas[0].AxisY2;

			double min = Math.Min(Temperature.MinValue, Temperature.MaxValue);
			double max = Math.Max(Temperature.MinValue, Temperature.MaxValue);

			series.Points.SuspendUpdates();
			if (this.readings != null)
			{
				for (int i = 0; (i < readings.Length) && (i < series.Points.Count); i++)
				{
					series.Points[i].SetValueY(Math.Max(min, Math.Min(max, this.readings[i].OilTemp.Value)));
				}
			}
			series.LegendText = string.Format(Resources.StrFmtOilTemperature, Temperature.GlobalUnit.Symbol);
			axisSec.Title = graph.Series[1].LegendText;
			axisSec.Minimum = min;
			axisSec.Maximum = max;
			series.Points.ResumeUpdates();
		}

		private Color GetColorForCondition(Reading reading)
		{
			float key;

			if (reading.AlertState.HasValue)
			{
				key = reading.AlertState.Value;
			}
			else if (reading.OilCond.HasValue)
			{
				// The value is scaled linearly onto the key range. With endOfLife 30, a base value
				// of 15 gives 0.5 × 4 + 1 = 3, which is yellow. Values beyond endOfLife land above
				// 5, and their nearest key is 5.
				key = (float)((reading.OilCond.Value.BaseValue / endOfLife) * (alertColors.Keys.Max() - alertColors.Keys.Min()) + alertColors.Keys.Min());
			}
			else { throw new ArgumentException(); }

			if (float.IsNaN(key)) { throw new ArgumentOutOfRangeException("AlertState", "Value cannot be NaN."); }
			float bestColorKey = alertColors.Last().Key;
			float minDiff = float.NaN;
			// Because the comparison is strict, a tie keeps the lower key: 2.5 picks 2.
			foreach (float alertKey in alertColors.Keys)
			{
				float diff = Math.Abs(alertKey - key);
				if (float.IsNaN(minDiff) || (diff < minDiff))
				{
					bestColorKey = alertKey;
					minDiff = diff;
				}
			}
			return alertColors[bestColorKey];
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Form Designer

		private System.ComponentModel.IContainer components = null;
		private MenuBar menuBar;
		private System.Windows.Forms.DataVisualization.Charting.Chart graph;

		/// <summary>
		/// `seriesCond` (Line) uses the primary Y axis and `seriesTemp` (FastLine) uses the
		/// secondary axis. `Shown` is wired here to start loading.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.menuBar = new Ralnelix.MenuBar();
			this.graph = new System.Windows.Forms.DataVisualization.Charting.Chart();
			((System.ComponentModel.ISupportInitialize)(this.graph)).BeginInit();
			this.SuspendLayout();
			// 
			// pageCounter
			// 
			this.pageCounter.Size = new System.Drawing.Size(1027, 0);
			// 
			// menuBar
			// 
			this.menuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.menuBar.BtnHomeEnabled = true;
			this.menuBar.BtnNextEnabled = false;
			this.menuBar.BtnPrevEnabled = false;
			this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuBar.ForeColor = System.Drawing.Color.White;
			this.menuBar.Image = global::Ralnelix.Properties.Resources.ImgComputer;
			this.menuBar.Location = new System.Drawing.Point(0, 0);
			this.menuBar.Name = "menuBar";
			this.menuBar.ShowHome = true;
			this.menuBar.ShowNavigation = false;
			this.menuBar.Size = new System.Drawing.Size(1027, 30);
			this.menuBar.TabIndex = 0;
			this.menuBar.HomeClicked += new System.EventHandler(this.Menu_HomeClicked);
			// 
			// graph
			// 
			this.graph.BackColor = System.Drawing.Color.Transparent;
			chartArea1.BackColor = System.Drawing.Color.White;
			chartArea1.Name = "ChartArea1";
			this.graph.ChartAreas.Add(chartArea1);
			this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
			legend1.Alignment = System.Drawing.StringAlignment.Center;
			legend1.BackColor = System.Drawing.Color.Transparent;
			legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			legend1.Name = "legend";
			this.graph.Legends.Add(legend1);
			this.graph.Location = new System.Drawing.Point(0, 30);
			this.graph.Name = "graph";
			series1.BorderWidth = 2;
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series1.Color = System.Drawing.Color.Lime;
			series1.Legend = "legend";
			series1.Name = "seriesCond";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			series2.BorderWidth = 2;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series2.Color = System.Drawing.Color.Blue;
			series2.Legend = "legend";
			series2.Name = "seriesTemp";
			series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			this.graph.Series.Add(series1);
			this.graph.Series.Add(series2);
			this.graph.Size = new System.Drawing.Size(1027, 718);
			this.graph.TabIndex = 1;
			this.graph.TabStop = false;
			this.graph.Text = "Oil Quality && Temperature Against Time";
			// 
			// LogViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(1027, 748);
			this.Controls.Add(this.graph);
			this.Controls.Add(this.menuBar);
			this.Name = "LogViewer";
			this.ShowPageCounter = true;
			this.Shown += new System.EventHandler(this.LogViewer_Shown);
			this.Controls.SetChildIndex(this.menuBar, 0);
			this.Controls.SetChildIndex(this.graph, 0);
			((System.ComponentModel.ISupportInitialize)(this.graph)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
