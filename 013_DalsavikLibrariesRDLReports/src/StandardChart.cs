/*
 * Builds an RDL chart for a tabular report from a fluent description. A StandardChart registers
 * itself with its ChartReport, AddCategory, AddSeries, AddLegend and SetColors record axis and
 * legend settings, and each StandardChartData registers itself and collects points. GenerateChart
 * turns this into a Chart. It composes the title from enclosing groupings, creates a value axis
 * and member per series entry and a category axis and member per category entry, then has each
 * StandardChartData emit its series and sizes the chart. AddChartData reads the ChartAxis objects
 * that GenerateChart stored on the axis entries, so it must run afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.RDLReports {
	// This generates the RDL Chart element based on supplied parameters.
	public class StandardChart {
		/// <summary>
		/// Set from the ChartReport given to the constructor; its Logic supplies the font and text
		/// size used for styling and the height estimate.
		/// </summary>
		public readonly RDLReport report;
		public readonly ChartsShowWhere ShowThis;
		protected readonly StringExpr chartTitle;
		public Chart Chart;
		public ChartArea Area;
		protected StringExpr legendTitle;
		protected ChartType chartType;
		protected ChartSubtype chartSubtype;
		public List<Filter> Filters;
		private List<ColorExpr> Colors;
		private List<StandardChartCategoryAxis> CategoryGrouping = new List<StandardChartCategoryAxis>();
		private List<StandardChartValueAxis> SeriesGrouping = new List<StandardChartValueAxis>();
		public List<StandardChartData> ChartData = new List<StandardChartData>();

		public bool NeedsGroup {
			get { return CategoryGrouping.Any(e => e.NeedsGroup) || SeriesGrouping.Any(e => e.NeedsGroup); }
		}
		public Size MaxHeight { get; set; }
		/// <summary>
		/// Adding itself to report.Charts at construction means creating the chart is enough to
		/// register it with the report.
		/// </summary>
		public StandardChart(ChartReport report, StringExpr chartTitle, ChartsShowWhere showWhere) {
			this.report = report;
			this.chartTitle = chartTitle;
			ShowThis = showWhere;
			report.Charts.Add(this);
		}
		public StandardChart AddLegend(StringExpr title) {
			legendTitle = title;
			return this;
		}
		public StandardChart AddLegend() {
			return AddLegend(Expression.NullT<StringExpr>());
		}
		/// <summary>
		/// Colors accumulate across calls, and the list is created on first use; GenerateChart
		/// copies it into the custom palette only when it exists.
		/// </summary>
		public StandardChart SetColors(params ColorExpr[] colors) {
			if (Colors == null)
				Colors = new List<ColorExpr>();
			Colors.AddRange(colors);
			return this;
		}
		/// <summary>
		/// The title uses groupings after outerGroupingIndex up to currentGroupingIndex, and the
		/// default category axis uses those after currentGroupingIndex up to innerGroupingIndex.
		/// Series are built first, then categories, legend, data series and finally height, with
		/// each member appended in the order its entry was added.
		/// </summary>
		public Chart GenerateChart(TabularReport tabularReport, TabularReport.groupingToApply[] groupings, int outerGroupingIndex, int currentGroupingIndex, int innerGroupingIndex) {
			Chart = new Chart();
			Area = Chart.AddArea();
			if (Colors != null) {
				Chart.ChartCustomPaletteColors.AddRange(Colors);
			}
			Chart.ChartNoDataMessage = new ChartNoDataMessage(KB.K("No Data Available"));
			// Need to create Title from outer/current groupings.
			List<Expression> chartTitleParts = new List<Expression>();
			// Counts title text lines for the height estimate: 1 for chartTitle plus one per
			// grouping that starts its own line.
			int numTitles = 1;
			chartTitleParts.Add(chartTitle);
			for (int i = outerGroupingIndex + 1; i <= currentGroupingIndex; ++i) {
				var grouping = groupings[i];
				if (grouping == null || grouping.GroupHeaderValueFullyFormattedText == null)
					continue;
				// An overall grouping's value joins the current line after a dash and adds no
				// line; any other grouping needs a title and starts a new line as "Title: value"
				// plus any deleted annotation.
				if (grouping.IsOverallGrouping) {
					chartTitleParts.Add(" - ");
					chartTitleParts.Add(grouping.GroupHeaderValueFullyFormattedText);
				} else if (grouping.Title != null) {
					chartTitleParts.Add(Environment.NewLine);
					++numTitles;
					chartTitleParts.Add(grouping.Title);
					chartTitleParts.Add(KB.I(": "));
					chartTitleParts.Add(grouping.GroupHeaderValueFullyFormattedText);
					StringExpr annotation = grouping.GroupHeaderValueDeletedAnnotation(" ");
					if (annotation != null) {
						chartTitleParts.Add(annotation);
					}
				}
			}
			var title = new ChartTitle(Expression.Concat(chartTitleParts.ToArray()));
			RDLReport.SetStyleFromFont(title, report.Logic.ProportionalFont, forceBold: true);
			Chart.ChartTitles.Add(title);


			ChartMember byThis = null;
			// Two more text lines are reserved in the height estimate beyond the title lines.
			numTitles += 2;
			foreach (var seriesGroup in SeriesGrouping) {
				seriesGroup.Axis = new ChartAxis(seriesGroup.Title);

				if (seriesGroup.IsScalar) {
					seriesGroup.Axis.Style.Format = seriesGroup.LabelFormat;
				}
				else {
					seriesGroup.Axis.LabelInterval = 1;
				}
				seriesGroup.Axis.Scalar = seriesGroup.IsScalar;
				if (seriesGroup.Minimum != null) {
					seriesGroup.Axis.Minimum = seriesGroup.Minimum;
				}
				if (seriesGroup.Maximum != null) {
					seriesGroup.Axis.Maximum = seriesGroup.Maximum;
				}
				// A preset grouping sets the legend title to its search value key, replacing any
				// title given through AddLegend.
				if (seriesGroup.PresetGrouping != null) {
					this.AddLegend(seriesGroup.PresetGrouping.SearchValue.Key);
					if (seriesGroup.PresetGrouping.Node.ReferencedType is OrderedTypeInfo && Fmt.GetEnumText(seriesGroup.PresetGrouping.SearchValue.ParameterFmt) == null) {
						// spring the date-sorting option for groups by value, even if we're displaying formattged values in group headers.
						byThis = new ChartMember(seriesGroup.PresetGrouping.GroupHeaderValueUnformatted, seriesGroup.PresetGrouping.CloneForChartGrouping, seriesGroup.PresetGrouping.Sort);
					}
					else {
						byThis = new ChartMember(seriesGroup.PresetGrouping.GroupHeaderValueFullyFormattedText, seriesGroup.PresetGrouping.CloneForChartGrouping, seriesGroup.PresetGrouping.Sort);
					}
				}
				else if (seriesGroup.GroupLabel != null) {
					// Without a preset, GroupLabel makes a member that groups, labels and sorts on
					// the same expression; with neither, the series is a single static member
					// labelled by its title.
					byThis = new ChartMember(seriesGroup.GroupLabel, new Group(seriesGroup.GroupLabel, seriesGroup.GroupOn), new List<SortExpression> { new SortExpression(seriesGroup.GroupOn, null) });
				}
				else {
					byThis = new ChartMember(seriesGroup.Title, null, null);
				}
				if (seriesGroup.Variables != null) {
					byThis.Group.Variables = seriesGroup.Variables;
				}
				RDLReport.SetStyleFromFont(seriesGroup.Axis.ChartAxisTitle, report.Logic.ProportionalFont, false);
				RDLReport.SetStyleFromFont(seriesGroup.Axis, report.Logic.ProportionalFont, false);
				seriesGroup.Axis.Style.Border.Style = BorderStyle.Solid;
				// Axis and member are added in the same step, so value axes and series members
				// stay in matching order.
				Area.ChartValueAxes.Add(seriesGroup.Axis);
				Chart.ChartSeriesHierarchy.ChartMembers.Add(byThis);
			}
			// Becomes a report expression for the largest count among category axes, used below to
			// size the chart.
			LongExpr maxrows = null;
			foreach (var categoryGroup in CategoryGrouping) {
				LongExpr myCount = null;
				if (categoryGroup.Title == null) {
					// Untitled categories take the report groupings after currentGroupingIndex up
					// to innerGroupingIndex, or with a preset list every grouping in it (start -1,
					// end the last index).
					var grps = groupings;
					var start = currentGroupingIndex;
					var end = innerGroupingIndex;
					if (categoryGroup.PresetGrouping != null) {
						grps = categoryGroup.PresetGrouping.ToArray();
						start = -1;
						end = grps.Length - 1;
					}
					// When exactly one grouping is selected (end is start + 1) and it is ordered
					// without enum text, the axis is scalar on the unformatted value, so points
					// are placed and sorted by value instead of label text.
					if (end == start + 1 && grps[end].Node.ReferencedType is OrderedTypeInfo && Fmt.GetEnumText(grps[end].SearchValue.ParameterFmt) == null) {
						TabularReport.groupingToApply theGroup = grps[end];
						categoryGroup.Axis = new ChartAxis(theGroup.Title);
						byThis = new ChartMember(theGroup.GroupHeaderValueUnformatted, theGroup.CloneForChartGrouping, theGroup.Sort);
						categoryGroup.Axis.Style.Format = theGroup.GroupHeaderValueFormatPictureForUnformattedValue;
						categoryGroup.Axis.Scalar = true;
						// Each data set's first point gets the unformatted value as X, so every
						// StandardChartData needs at least one AddData call before GenerateChart.
						foreach (var sch in ChartData) {
							sch.datapoints[0].X = theGroup.GroupHeaderValueUnformatted;
						}
						if (theGroup.SortingGrouping.KeyExpression.ResultType is DateTimeTypeInfo) {
							// if we're not showing a label value (e.g., by the week number) then the the Group.GroupHeaderValueUnformatted() will be something really nonsensible like 00 day 01, so make sure the minimum on the X axis is accurate.
							categoryGroup.Axis.Minimum = Expression.Min(theGroup.GroupHeaderValueUnformatted);
						}
						myCount = Expression.CountDistinct(theGroup.GroupExpressions[0]);
					}
					else {
						// Selects groupings start+1 through end; e.g. start 1 and end 3 skip two
						// and take two, giving indices 2 and 3.
						IEnumerable<TabularReport.groupingToApply> grptoplay = grps.Skip(start + 1).Take(end - start);
						categoryGroup.Axis = new ChartAxis(grptoplay.Where(g => g.Title != null).Select(g => g.Title.Translate()).Aggregate((agg, curr) => agg + KB.I(" / ") + curr));
						// The group uses the group expressions of all selected groupings together,
						// and its label joins their formatted header values with " / " as
						// delimiter.
						Group CategoryGrouping = new Group(null, grptoplay.SelectMany(g => g.GroupExpressions));
						var groupLabel = report.Call<StringExpr>(RDLReport.ConcatenateWithDelimiter, new[] { new StringExpr(" / ") }.Concat(grptoplay.Select(g => g.GroupHeaderValueFullyFormattedText)).ToArray());
						byThis = new ChartMember(groupLabel, CategoryGrouping, grptoplay.Select(g => g.Sort));
						categoryGroup.Axis.LabelInterval = 1;
						categoryGroup.Axis.Scalar = false;
						foreach (var sch in ChartData) {
							// A non-scalar axis places points by category, so X on each first
							// point is cleared.
							sch.datapoints[0].X = null;
						}
						myCount = Expression.CountDistinct(groupLabel);
					}
				}
				else {
					// A titled category is one static member without grouping, so its count is the
					// number of rows.
					byThis = new ChartMember(categoryGroup.Title, null, null);
					categoryGroup.Axis = new ChartAxis(categoryGroup.Title);
					categoryGroup.Axis.LabelInterval = 1;
					categoryGroup.Axis.Scalar = false;
					myCount = Expression.CountRows();
				}
				RDLReport.SetStyleFromFont(categoryGroup.Axis.ChartAxisTitle, report.Logic.ProportionalFont, false);
				RDLReport.SetStyleFromFont(categoryGroup.Axis, report.Logic.ProportionalFont, false);
				categoryGroup.Axis.Style.Border.Style = BorderStyle.Solid;
				Area.ChartCategoryAxes.Add(categoryGroup.Axis);
				Chart.ChartCategoryHierarchy.ChartMembers.Add(byThis);
				if (maxrows == null)
					maxrows = myCount;
				else if (myCount != null)
					maxrows = (maxrows > myCount).Query<LongExpr>(maxrows, myCount);
			}
			if (legendTitle != null) {
				var legend = new ChartLegend(legendTitle, null);
				RDLReport.SetStyleFromFont(legend, report.Logic.ProportionalFont, false);
				RDLReport.SetStyleFromFont(legend.ChartLegendTitle, report.Logic.ProportionalFont, forceBold: true);
				Chart.ChartLegends.Add(legend);
			}
			// Each AddChartData reads the Axis set on its category and series entries above, so
			// this must follow both axis loops.
			foreach (var chartdata in ChartData) {
				chartdata.AddChartData();
			}
			// Starts at one inch; only when the last section is taller is a dynamic height
			// computed.
			Chart.Height = new Size(1, Size.Units.Inch);
			if (Chart.Height < report.Report.LastSection.Height) {
				// Inches, taking text size in points divided by 72: one and a half lines per
				// category plus two, and one line per title line. E.g. 10 points, 8 categories,
				// numTitles 3: 10 × 15/72 ≈ 2.08 plus 30/72 ≈ 0.42 gives 2.5.
				var axisHeight = ((DoubleExpr)maxrows + 2.0) * (1.5 * report.Logic.ProportionalTextSizePoints / 72.0) + numTitles * (report.Logic.ProportionalTextSizePoints / 72.0);
				var lsHeight = report.Report.LastSection.Height.Value - .25;
				// Picks the smaller of the estimate and the last section height less a quarter: a
				// negative difference means the estimate is larger, so lsHeight is used.
				Chart.DynamicHeight = new SizeExpr((lsHeight - axisHeight).IsNegative.Query(lsHeight, axisHeight));
			}
			Chart.Visibility.Hidden = Hide;
			return Chart;
		}
		/// <summary>
		/// With neither title nor preset, the axis reports NeedsGroup and takes its groupings from
		/// the indices passed to GenerateChart.
		/// </summary>
		public StandardChartCategoryAxis AddCategory() {
			var axis = new StandardChartCategoryAxis();
			CategoryGrouping.Add(axis);
			return axis;
		}
		/// <summary>
		/// Expands the preset into one groupingToApply per grouping and generates the schema for
		/// each header value, so GenerateChart can use their header value expressions.
		/// </summary>
		public StandardChartCategoryAxis AddCategory(TabularReport tabularReport, SortingGrouping presetGrouping) {
			var grps = tabularReport.ExpandGroupingXIDs(presetGrouping).Select(g => new TabularReport.groupingToApply(tabularReport, g, null)).ToList();
			var axis = new StandardChartCategoryAxis(grps.ToList());
			foreach (var gr in grps) {
				gr.GenerateSchemaForGroupHeaderValue();
			}
			CategoryGrouping.Add(axis);
			return axis;
		}

		public StandardChartCategoryAxis AddCategory(StringExpr title) {
			var axis = new StandardChartCategoryAxis(title);
			CategoryGrouping.Add(axis);
			return axis;
		}
		/// <summary>
		/// For a series without a preset, groupOn is both its grouping and its label; minimum
		/// becomes the value axis minimum.
		/// </summary>
		public StandardChartValueAxis AddSeries(TabularReport.groupingToApply presetGrouping, StringExpr title, Expression groupOn, Expression minimum = null, string labelFormat = null) {
			var series = new StandardChartValueAxis(presetGrouping, title, groupOn, minimum, labelFormat);
			SeriesGrouping.Add(series);
			return series;
		}

		/// <summary>
		/// Without groupOn, a series with no preset is one static member labelled by its title.
		/// </summary>
		public StandardChartValueAxis AddSeries(StringExpr title, TabularReport.groupingToApply presetGrouping, string labelFormat = null) {
			var series = new StandardChartValueAxis(presetGrouping, title, labelFormat);
			SeriesGrouping.Add(series);
			return series;
		}
		/// <summary>
		/// Combines with &amp;= the Hide of each data set that has one; since
		/// StandardChartData.Hide returns null, the filter leaves nothing and the result is null.
		/// </summary>
		public BoolExpr Hide {
			get {
				BoolExpr hiding = null;
				foreach (var data in ChartData.Where(p => p.Hide != null)) {
					hiding &= data.Hide;
				}
				return hiding;
			}
		}
	}

	/// <summary>
	/// Settings for one value axis and its series member; Axis is filled in by GenerateChart and
	/// later read by StandardChartData.AddChartData.
	/// </summary>
	public class StandardChartValueAxis {
		public readonly TabularReport.groupingToApply PresetGrouping;
		public readonly StringExpr Title;
		public readonly Expression GroupOn;
		public readonly Expression GroupLabel;
		public readonly Expression Minimum;
		public readonly Expression Maximum;
		public readonly bool IsScalar;
		public readonly bool NeedsGroup;
		public readonly Variables Variables;
		public readonly string LabelFormat;
		public ChartAxis Axis;

		public StandardChartValueAxis(TabularReport.groupingToApply presetGrouping, StringExpr title, string labelFormat = null) {
			PresetGrouping = presetGrouping;
			Title = title;
			IsScalar = true;
			Minimum = null;
			Maximum = null;
			LabelFormat = labelFormat;
		}
		public StandardChartValueAxis(TabularReport.groupingToApply presetGrouping, StringExpr title, Expression groupOn, Expression minimum = null, string labelFormat = null) {
			PresetGrouping = presetGrouping;
			Title = title;
			GroupOn = groupOn;
			GroupLabel = groupOn;
			IsScalar = true;
			Minimum = minimum;
			Maximum = null;
			LabelFormat = labelFormat;
		}
	}

	/// <summary>
	/// Settings for one category axis, in three modes: titled static member, preset grouping list,
	/// or report groupings chosen by index; Axis is filled in by GenerateChart.
	/// </summary>
	public class StandardChartCategoryAxis {
		// presetGrouping can be a list if by creation order and by a value is different but can only be used as a category.
		public readonly List<TabularReport.groupingToApply> PresetGrouping;
		public readonly StringExpr Title;
		public ChartAxis Axis;
		public bool NeedsGroup { get { return Title == null && PresetGrouping == null; } }
		public StandardChartCategoryAxis() {
			PresetGrouping = null;
			Title = null;
		}

		public StandardChartCategoryAxis(List<TabularReport.groupingToApply> presetGrouping) {
			PresetGrouping = presetGrouping;
			Title = null;
		}

		public StandardChartCategoryAxis(StringExpr title) {
			PresetGrouping = null;
			Title = title;
		}
	}

	/// <summary>
	/// One chart series: it registers itself with the chart when constructed, collects points
	/// through AddData, and AddChartData turns them into a ChartSeries on the category and value
	/// axes it was built with.
	/// </summary>
	public class StandardChartData {
		public StandardChart StandardChart;
		protected ChartArea area;
		protected StringExpr legendTitle;
		protected ChartType chartType;
		protected ChartSubtype chartSubtype;
		// So that the hide works correctly; we'll assume only ever have 1 of each axis (though we could support any number in the future too)
		private StandardChartCategoryAxis CategoryGrouping;
		private StandardChartValueAxis SeriesGrouping;
		public List<DataPointValues> datapoints = new List<DataPointValues>();

		public StandardChartData(StandardChart standardChart, StandardChartCategoryAxis categoryGrouping, StandardChartValueAxis seriesGrouping, ChartType chartType = default(ChartType), ChartSubtype chartSubtype = default(ChartSubtype)) {
			this.StandardChart = standardChart;
			CategoryGrouping = categoryGrouping;
			SeriesGrouping = seriesGrouping;
			this.StandardChart.ChartData.Add(this);
			this.chartType = chartType;
			this.chartSubtype = chartSubtype;
		}

		/// <summary>
		/// Each call appends one point, and points keep call order.
		/// </summary>
		public StandardChartData AddData(
			Expression Y = null,
			Expression X = null,
			Expression Size = null,
			Expression High = null,
			Expression Low = null,
			Expression Start = null,
			Expression End = null,
			Expression Mean = null,
			Expression Median = null,
			Expression secondary = null,
			System.Drawing.Color? color = null
			) {
			datapoints.Add(new DataPointValues { Y = Y, X = X, Size = Size, High = High, Low = Low, Start = Start, End = End, Mean = Mean, Median = Median, color = color });
			return this;
		}
		/// <summary>
		/// Only X, Y and the optional color are carried into each ChartDataPoint; the other stored
		/// values are not used here.
		/// </summary>
		protected List<ChartDataPoint> chartDataPoints() {
			var chartSeriesList = new List<ChartDataPoint>();

			foreach (var point in datapoints) {
				ChartDataPoint chartSeries = new ChartDataPoint();
				if (point.color != null)
					chartSeries.Style.Color = point.color;
				chartSeries.ChartDataPointValues = new ChartDataPointValues();
				chartSeries.ChartDataPointValues.X = point.X;
				chartSeries.ChartDataPointValues.Y = point.Y;
				chartSeriesList.Add(chartSeries);
			}
			return chartSeriesList;
		}
		public BoolExpr Hide {
			get {
				return null;
			}
		}
		public void AddChartData() {
			// Needs GenerateChart to have created StandardChart.Chart and both axes first.
			var cht = new ChartSeries(CategoryGrouping.Axis, SeriesGrouping.Axis, chartType, chartSubtype, chartDataPoints());
			cht.Style.Border.Style = BorderStyle.Solid;
			StandardChart.Chart.ChartData.AddSeries(cht);
		}
	}
}
