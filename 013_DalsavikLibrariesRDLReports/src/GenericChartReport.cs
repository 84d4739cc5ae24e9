/*
 * Provides the chart builders that subclasses call from MakeChartTemplates: bar charts of an
 * aggregated value, status charts of average time spent per primary record, and stacked timeline
 * charts per primary record. Each builder creates a StandardChart and a category axis, adds series
 * and data, then registers the no-data message. Date/time category groupings are bucketed by
 * database functions named by the two nested callees, with the bucket width taken from the chart
 * interval setting. A status chart also records a count column, which ModifyGroupHeader adds to
 * every group header row.
 */
using System;
using System.Drawing;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.ReportViewLogic;
using Dalsavik.Libraries.RDL2010;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// Base class for a ChartReport of the generic type where each query output row is a chart sample. Handles
	/// concepts such as per-category bar charts, and a special form for multi-stage time-line status per one object
	/// (defined by a unique primary key involved in every row). Don't use this for "raw" charting of arbitrary query
	/// results, or when the distinct values are not contained in one object!
	/// </summary>
	public abstract class GenericChartReport : ChartReport {
		/// <summary>
		/// Set only by MakeStatusChart; while it is null, group headers get no record count.
		/// </summary>
		TblColumnNode RecordCountLayoutNode;

		public GenericChartReport(Report r, ReportViewLogic logic, DBI_Path primaryPath) : base(r, logic, primaryPath) {
		}
		/// <summary>
		/// An ungrouped chart shows only at the innermost level; a grouped chart shows at every
		/// level and its title reads "X grouped by Y".
		/// </summary>
		StandardChart MakeChart(SearchValueWithData<GroupingValueExtraData> categoryGrouping, Key ungroupedTitle) {
			if (categoryGrouping == null)
				return new StandardChart(this, ungroupedTitle, ChartsShowWhere.InGroups);
			else
				return new StandardChart(this, new ComposedKey(KB.K("{0} grouped by {1}"), ungroupedTitle, categoryGrouping.Key), ChartsShowWhere.InDetail|ChartsShowWhere.InGroups);
		}
		/// <summary>
		/// A null grouping yields a plain category. A non-date grouping is sorted on its raw value.
		/// A date grouping is bucketed, for example Weeks gives a 7-day TimeSpan for
		/// ClassifyDateByTime and Quarters gives MonthSpan(3) for ClassifyDateByMonth; a date
		/// grouping without a valid interval setting throws.
		/// </summary>
		StandardChartCategoryAxis MakeCategoryAxis(StandardChart chart, SearchValueWithData<GroupingValueExtraData> categoryGrouping) {
			if (categoryGrouping == null)
				return chart.AddCategory();
			Object scale = null;
			if (categoryGrouping.TypeInfo is DateTimeTypeInfo) {
				switch (Logic.ChartIntervalSetting) {
				case IntervalSettings.Hours:
					scale = new TimeSpan(1, 0, 0);
					break;
				case IntervalSettings.Days:
					scale = new TimeSpan(1, 0, 0, 0);
					break;
				case IntervalSettings.Weeks:
					scale = new TimeSpan(7, 0, 0, 0);
					break;
				case IntervalSettings.Months:
					scale = new MonthSpan(1);
					break;
				case IntervalSettings.Quarters:
					scale = new MonthSpan(3);
					break;
				case IntervalSettings.Years:
					scale = new MonthSpan(12);
					break;
				default:
					throw new ArgumentException(I("Cannot ScaleDateTime with invalid IntervalSetting"));
				}
			}
			SqlExpression se;
			// The runtime type of scale selects the classifier: no scale keeps the raw value, a
			// TimeSpan buckets by time and a MonthSpan buckets by calendar months.
			if (scale == null)
				se = SqlExpression.CustomLeafNode(categoryGrouping);
			else if (scale is TimeSpan) {
				se = SqlExpression.Call(DateTimeTimeClassifier, SqlExpression.CustomLeafNode(categoryGrouping), SqlExpression.Constant(scale));
			}
			else {
				se = SqlExpression.Call(DateTimeMonthlyClassifier, SqlExpression.CustomLeafNode(categoryGrouping), SqlExpression.Constant(scale));
			}
			return chart.AddCategory(this, new SortingGrouping(se, SortingGrouping.Orderings.Ascending, false, false, false, false, false, false, false));
		}
		/// <summary>
		/// One segment of a timeline bar, made of a label, a duration and an optional colour; a
		/// null colour is passed on to AddData unchanged.
		/// </summary>
		protected struct TimelineStage {
			public readonly Expression LabelExpr;
			public readonly TimeSpanExpr DurationExpr;
			public readonly System.Nullable<System.Drawing.Color> Color;
			public TimelineStage(Expression labelExpr, TimeSpanExpr durationExpr, System.Nullable<System.Drawing.Color> color = null) {
				LabelExpr=labelExpr;
				DurationExpr=durationExpr;
				Color=color;
			}
		}
		/// <summary>
		/// Makes one ascending category per primary record, shown only at outer header levels. A
		/// first stacked series plots the start value in a transparent colour, so the visible stage
		/// bars, measured in days, begin at the start date and stack in the order the stages are
		/// given.
		/// </summary>
		protected void MakeTimelineChart(Dalsavik.Libraries.RDL2010.DateTimeExpr startExpr, Key objectName, Key legendTitle, params TimelineStage[] stages) {
			StringExpr xColumnTitle=(StringExpr)KB.K("Date");
			StringExpr title= new ComposedKey(KB.K("{0} lifetime"), objectName);
			var chart=new StandardChart(this, title, ChartsShowWhere.InDetail);
			chart.AddLegend(legendTitle);
			var category=chart.AddCategory(this, new SortingGrouping(SqlExpression.CustomLeafNode(MakeSearchValueFromPath(PrimaryPath)), SortingGrouping.Orderings.Ascending, false, false, false, false, false, false, false));

			// This transparent series is the offset that positions the visible stages.
			new StandardChartData(chart, category, chart.AddSeries(null, xColumnTitle, T(" "), Expression.Min(startExpr, null), null), ChartType.Bar, ChartSubtype.Stacked).AddData(startExpr, null, null, null, null, null, null, null, null, null, Color.Transparent);

			foreach (var s in stages) {
				new StandardChartData(chart, category, chart.AddSeries(null, xColumnTitle, s.LabelExpr, null, null), ChartType.Bar, ChartSubtype.Stacked).AddData(GetIntervalAsDays(s.DurationExpr), null, null, null, null, null, null, null, null, null, s.Color);
			}
			// The message is hidden as soon as any start value is counted.
			noDataMessage(startExpr);
		}

		/// <summary>
		/// Computes average time per primary record. It integer-divides the summed interval ticks
		/// by the distinct primary-key count, then scales the result to the interval unit. For
		/// example, 3 records totalling 9 days with Days gives 9*TicksPerDay/3, which becomes 3.
		/// The chart is titled without the unit, and the series title carries it.
		/// </summary>
		protected void MakeStatusChart(SearchValueWithData<GroupingValueExtraData> statusGroupingValue, TblQueryExpression intervalCalculation) {
			Key intervalTitle=new ComposedKey(KB.K("Average time spent per {0}"), PrimaryPath.ReferencedRowTableKey());
			var chartTitle= TitleWithIntervalName(intervalTitle);
			var chart=MakeChart(statusGroupingValue, intervalTitle);
			var primaryCount=Expression.CountDistinct(Field(PrimaryPath), MainRecordBody.Group);			// Do NOT use count(*)!!! Because of null-tracking in group by clauses! (it will yield 1 with zero inputs). Primary-key always is non-null. 
			var percentInStatus=ScaleDuration(Expression.Sum(GetIntervalAsTicks(TimeSpanField(intervalCalculation)), null).IntegerDivide(primaryCount));
			new StandardChartData(chart, MakeCategoryAxis(chart, statusGroupingValue), chart.AddSeries(chartTitle, null, RDLReport.QuantityFormatCode), ChartType.Bar, ChartSubtype.Plain).AddData(percentInStatus, null, null, null, null, null, null,null,null, null, null);
			
			noDataMessage(PrimaryPath);
			
			// This has to come last or else the NodeShouldBeVisibleInDetails will affect the output of other columns up above.
			RecordCountLayoutNode=TblColumnNode.New(ReferencedRowCount(PrimaryPath),
							   PrimaryPath,	// path nominally indicating chain of objects being counted & validation for that chain
							   RFmt.SetValueMapper(
						e => Expression.CountDistinct(e, MainRecordBody.Group), ty => IntegralTypeInfo.Universe));
			// Registered only after the chart's own columns, as the preceding comment requires.
			PreAnalyzeColumn(RecordCountLayoutNode);
		}
		static Key ReferencedRowCount(DBI_Path path) => new ComposedKey(KB.K("Number of {0}"), path.ReferencedRowTableKey());
		#region Overrides of DetailReport
		protected override void ModifyGroupHeader(TableRow headerRow) {
			base.ModifyGroupHeader(headerRow);
			// The count is added as a label/value pair with width 30 beside the charts.
			if (RecordCountLayoutNode!=null)
				addLabelValuePair(headerRow, RecordCountLayoutNode, 30);
		}
		#endregion
		/// <summary>
		/// With no y node, the aggregate runs over a primary-path column with integer format. An
		/// interval column is aggregated, scaled to the chart unit and given quantity format. Any
		/// other column keeps its analysed unformatted format. Series are split by valueGrouping in
		/// ascending order.
		/// </summary>
		protected void MakeBarChart(TblLeafNode yValueNode, Expression.Function aggregateFunction, SearchValueWithData<GroupingValueExtraData> valueGrouping, SearchValueWithData<GroupingValueExtraData> categoryGrouping=null, bool neverStackBars=false) {
			var intervalTitle=Expression.FunctionPhrase(aggregateFunction, yValueNode==null ? PrimaryPath.ReferencedRowTableKey() : yValueNode.Label);
			var chartTitle= yValueNode!=null && yValueNode.ReferencedType is IntervalTypeInfo ? TitleWithIntervalName(intervalTitle) : intervalTitle;
			var chart=MakeChart(categoryGrouping, intervalTitle);
			Expression valueExpr;
			string format;
			QueryColumnManager.QueryColumn columnPath;
			if (yValueNode==null) {
				// Create a column that determines how we can know the column value's actually non-null and appears to pass any constraints placed on the primary path object
				columnPath=ColumnManager.NewColumn(PrimaryPath, null);
				valueExpr=Expression.Func(aggregateFunction, Field(columnPath), null);
				format=RDLReport.IntegerFormatCode;
			} else {
				PreAnalyzeColumn(yValueNode, out columnPath, out QueryColumnManager.QueryColumn formatPath);
				ColumnFormatInformation formatInfo=GetAnalyzedColumnInformation(yValueNode, out Expression _, false);
				if (yValueNode.ReferencedType is Dalsavik.Libraries.TypeInfo.IntervalTypeInfo) {
					valueExpr=ScaleDuration(Expression.Func(aggregateFunction, TimeSpanField(columnPath), null));
					format=RDLReport.QuantityFormatCode;
				} else {
					valueExpr=Expression.Func(aggregateFunction, Field(columnPath), null);
					format=formatInfo.FormatPictureForUnformattedValue;
				}
			}
			new StandardChartData(chart, MakeCategoryAxis(chart, categoryGrouping), chart.AddSeries(chartTitle, new groupingToApply(this, (new SortingGrouping(SqlExpression.CustomLeafNode(valueGrouping), SortingGrouping.Orderings.Ascending, false, false, false, false, false, false, false)), null), format),
				ChartType.Bar, !neverStackBars && Expression.FunctionIsAssociativeWithAddition(aggregateFunction) ? ChartSubtype.Stacked : (ChartSubtype)14).AddData(valueExpr, null, null, null, null, null, null, null, null, null, null);
			// The no-data message depends on the aggregated value column, so it shows when that
			// column has no non-null values.
			noDataMessage(Field(columnPath));
		}
		// Use DBI-defined functions to break down continuous dates into time "buckets" for classification and thus discrete graph results. Helps find most frequently occurring
		// dates (i.e. only classifies when things occur).
		static readonly SqlExpression.ICallable DateTimeMonthlyClassifier = new ClassifyDateByMonthCallee();
		static readonly SqlExpression.ICallable DateTimeTimeClassifier = new ClassifyDateByTimeCallee();
		/// <summary>
		/// Result type of the monthly bucket call: a DateTimeTypeInfo whose step is the MonthSpan
		/// constant in the second operand. It keeps the source's date limits and nullability, and
		/// the limits are null when the source is not a DateTimeTypeInfo.
		/// </summary>
		sealed class ClassifyDateByMonthCallee : SqlExpression.INamedCallable, DBILibrary.SqlExpression.ICallableOperandBasedResultType {
			#region Implementation of ICallableOperandBasedResultType
			public TypeInfo.TypeInfo GetResultType(SqlExpression[] operands) {
				var ti=operands[0].ResultType as Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo;
				var minDate=ti?.NativeMinLimit(null);
				var maxDate=ti?.NativeMaxLimit(null);
				return new Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo((MonthSpan)operands[1].Evaluate(), minDate, maxDate, operands[0].ResultType.AllowNull);
			}
			#endregion
			#region Implementation of ISqlExpressionCallable
			/// <summary>
			/// The returned name is what the SQL expression calls, so it must match the database
			/// function.
			/// </summary>
			public string Name { get { return StaticName; } }
			#endregion
			public readonly static string StaticName=I("dbo.ClassifyDateByMonth");
		}
		/// <summary>
		/// Same as the monthly callee, except the second operand is evaluated as a TimeSpan,
		/// matching the Hours, Days and Weeks scales chosen in MakeCategoryAxis.
		/// </summary>
		sealed class ClassifyDateByTimeCallee : SqlExpression.INamedCallable, DBILibrary.SqlExpression.ICallableOperandBasedResultType {
			#region Implementation of Callable
			public Dalsavik.Libraries.TypeInfo.TypeInfo GetResultType(SqlExpression[] operands) {
				var ti=operands[0].ResultType as Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo;
				var minDate=ti?.NativeMinLimit(null);
				var maxDate=ti?.NativeMaxLimit(null);
				return new Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo((TimeSpan)operands[1].Evaluate(), minDate, maxDate, operands[0].ResultType.AllowNull);
			}
			#endregion
			#region Implementation of INamedCallable
			public string Name { get { return StaticName; } }
			#endregion
		public readonly static string StaticName=I("dbo.ClassifyDateByTime");
	}
}
}
