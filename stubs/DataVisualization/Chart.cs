// Stand-in for System.Windows.Forms.DataVisualization.Charting (the WinForms chart control of .NET Framework), which Mono
// ships only as a shell whose collections throw NotImplementedException on insert: only the members TelvaLix calls. A Chart
// holds chart areas, legends and series of data points and draws its visible series (those in a chart area) as stacked
// columns or stacked bars, one category a point index, labelled by the point's axis label or X value, with a legend of
// the series' legend texts; it does not do chart types, axes styles, scrolling or printing beyond that.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting {
	public enum SeriesChartType { StackedBar = 12, StackedColumn = 13 }
	public enum ChartValueType { Auto, Int64, String, DateTime, Date }
	public enum Docking { Top, Right }

	public abstract class ChartNamedElement {
		internal Chart Chart;
		public string Name { get; set; }
		internal void Invalidate() => Chart?.Invalidate();
	}
	public class Axis {
		public double Crossing { get; set; } = double.NaN;
	}
	public class ChartArea : ChartNamedElement {
		public Axis AxisX { get; } = new Axis();
	}
	public class Legend : ChartNamedElement {
		public Docking Docking { get; set; } = Docking.Right;
	}
	public class DataPoint {
		internal Series Series;
		double x;
		string label = "";
		public DataPoint() { }
		public DataPoint(double xValue, double yValue) { x = xValue; YValues[0] = yValue; }
		public double XValue { get => x; set { x = value; Series?.Invalidate(); } }
		public double[] YValues { get; set; } = new double[1];
		public string AxisLabel { get => label; set { label = value ?? ""; Series?.Invalidate(); } }
	}
	public class DataPointCollection : Collection<DataPoint> {
		readonly Series Series;
		internal DataPointCollection(Series series) { Series = series; }
		public int AddXY(double xValue, double yValue) {
			Add(new DataPoint(xValue, yValue));
			return Count - 1;
		}
		protected override void InsertItem(int index, DataPoint item) { item.Series = Series; base.InsertItem(index, item); Series.Invalidate(); }
		protected override void SetItem(int index, DataPoint item) { item.Series = Series; base.SetItem(index, item); Series.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Series.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); Series.Invalidate(); }
	}
	public class Series : ChartNamedElement {
		string area = "";
		public Series() { Points = new DataPointCollection(this); }
		public DataPointCollection Points { get; }
		/// <summary>The chart area the series is drawn in; a series in none is not drawn.</summary>
		public string ChartArea { get => area; set { area = value ?? ""; Invalidate(); } }
		public string Legend { get; set; } = "";
		public string LegendText { get; set; } = "";
		public SeriesChartType ChartType { get; set; } = SeriesChartType.StackedColumn;
		public ChartValueType XValueType { get; set; }
		public ChartValueType YValueType { get; set; }
	}
	/// <summary>
	/// The chart's areas, legends or series: an element added without a name gets the next free one of its kind
	/// (ChartArea1, Legend1, Series1...), and a series added outside any chart area goes into the first one.
	/// </summary>
	public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement {
		readonly Chart Chart;
		readonly string Prefix;
		internal ChartNamedElementCollection(Chart chart, string prefix) { Chart = chart; Prefix = prefix; }
		string NextUniqueName() {
			for (int i = 1; ; ++i)
				if (this.All(e => e.Name != Prefix + i))
					return Prefix + i;
		}
		protected override void InsertItem(int index, T item) {
			if (string.IsNullOrEmpty(item.Name))
				item.Name = NextUniqueName();
			if (item is Series s && s.ChartArea == "" && Chart.ChartAreas.Count > 0)
				s.ChartArea = Chart.ChartAreas[0].Name;
			item.Chart = Chart;
			base.InsertItem(index, item);
			Chart.Invalidate();
		}
		protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); Chart.Invalidate(); }
	}
	public class Chart : Control {
		static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.Sienna, Color.Gold, Color.Teal };
		public Chart() {
			ChartAreas = new ChartNamedElementCollection<ChartArea>(this, "ChartArea");
			Legends = new ChartNamedElementCollection<Legend>(this, "Legend");
			Series = new ChartNamedElementCollection<Series>(this, "Series");
			BackColor = Color.White;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}
		public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
		public ChartNamedElementCollection<Legend> Legends { get; }
		public ChartNamedElementCollection<Series> Series { get; }

		/// <summary>The text of a category: the axis label of its point in the first series, else its X value as the series' X type says.</summary>
		static string CategoryText(Series s, DataPoint p) {
			if (p.AxisLabel != "")
				return p.AxisLabel;
			if (s.XValueType == ChartValueType.Date || s.XValueType == ChartValueType.DateTime)
				return p.XValue == 0 ? "" : DateTime.FromOADate(p.XValue).ToString(s.XValueType == ChartValueType.Date ? "d" : "g");
			return p.XValue.ToString();
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			var g = e.Graphics;
			var shown = Series.Where(s => s.ChartArea != "").ToList();
			var plot = new Rectangle(ClientRectangle.Left + 4, ClientRectangle.Top + 4, ClientSize.Width - 8, ClientSize.Height - 8);
			using (var text = new SolidBrush(ForeColor)) {
				// The legend: a coloured square and the legend text of each shown series, in a row at the top or a column at the right.
				var legend = Legends.FirstOrDefault();
				if (legend != null) {
					int lx = legend.Docking == Docking.Top ? plot.Left : plot.Right - 120, ly = plot.Top;
					for (int i = 0; i < shown.Count; ++i) {
						var caption = shown[i].LegendText != "" ? shown[i].LegendText : shown[i].Name;
						using (var b = new SolidBrush(Palette[Series.IndexOf(shown[i]) % Palette.Length]))
							g.FillRectangle(b, lx, ly + 3, 10, 10);
						g.DrawString(caption, Font, text, lx + 14, ly);
						if (legend.Docking == Docking.Top)
							lx += 24 + (int)g.MeasureString(caption, Font).Width;
						else
							ly += Font.Height + 2;
					}
					if (legend.Docking == Docking.Top)
						plot = Rectangle.FromLTRB(plot.Left, plot.Top + Font.Height + 6, plot.Right, plot.Bottom);
					else
						plot = Rectangle.FromLTRB(plot.Left, plot.Top, plot.Right - 124, plot.Bottom);
				}
				int n = shown.Count == 0 ? 0 : shown.Max(s => s.Points.Count);
				double max = 1;
				for (int i = 0; i < n; ++i)
					max = Math.Max(max, shown.Sum(s => i < s.Points.Count ? Math.Max(0, s.Points[i].YValues[0]) : 0));
				bool bars = shown.Count > 0 && shown[0].ChartType == SeriesChartType.StackedBar;
				// Room for the category labels (below columns, left of bars) and the value scale (left of columns, below bars).
				int labelRoom = bars ? Math.Min(plot.Width / 3, 100) : Font.Height + 4, scaleRoom = bars ? Font.Height + 4 : (int)g.MeasureString(max.ToString(), Font).Width + 6;
				plot = bars ? Rectangle.FromLTRB(plot.Left + labelRoom, plot.Top, plot.Right, plot.Bottom - scaleRoom)
					: Rectangle.FromLTRB(plot.Left + scaleRoom, plot.Top, plot.Right, plot.Bottom - labelRoom);
				if (plot.Width <= 0 || plot.Height <= 0)
					return;
				g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
				g.DrawString("0", Font, text, bars ? plot.Left : plot.Left - scaleRoom, bars ? plot.Bottom + 2 : plot.Bottom - Font.Height);
				g.DrawString(max.ToString(), Font, text, bars ? plot.Right - g.MeasureString(max.ToString(), Font).Width : plot.Left - scaleRoom, bars ? plot.Bottom + 2 : plot.Top);
				if (n == 0)
					return;
				float slot = (bars ? plot.Height : plot.Width) / (float)n, scale = (float)((bars ? plot.Width : plot.Height) / max);
				for (int i = 0; i < n; ++i) {
					float from = 0, at = (bars ? plot.Top : plot.Left) + i * slot + slot / 8, thick = slot * 3 / 4;
					foreach (var s in shown.Where(s => i < s.Points.Count)) {
						float length = (float)Math.Max(0, s.Points[i].YValues[0]) * scale;
						using (var b = new SolidBrush(Palette[Series.IndexOf(s) % Palette.Length]))
							if (bars)
								g.FillRectangle(b, plot.Left + from, at, length, thick);
							else
								g.FillRectangle(b, at, plot.Bottom - from - length, thick, length);
						from += length;
					}
					var first = shown.First(s => i < s.Points.Count);
					var category = CategoryText(first, first.Points[i]);
					if (bars)
						g.DrawString(category, Font, text, new RectangleF(plot.Left - labelRoom, at, labelRoom - 2, thick), new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
					else
						g.DrawString(category, Font, text, new RectangleF(at - slot / 8, plot.Bottom + 2, slot, Font.Height + 2), new StringFormat { Alignment = StringAlignment.Center });
				}
			}
		}
	}
}
