/*
 * Turns a tabular report into one whose group headers carry charts instead of per-record rows.
 * Schema generation fixes the primary record path and its static sorting, then calls the
 * subclass's MakeChartTemplates to fill Charts. Once any chart needs categories, it requires a
 * grouping level with a header after the first. Layout adds one full-width column, and each group
 * header gets a summary row holding the charts meant for that level, followed by whatever
 * ModifyGroupHeader adds.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.ReportViewLogic;
using Dalsavik.Libraries.RDL2010;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;
using Dalsavik.Libraries.XAF.Database.Layout;
using Size = Dalsavik.Libraries.RDL2010.Size;
namespace Dalsavik.Libraries.RDLReports {
	public abstract class ChartReport : TabularReport {
		/// <summary>
		/// Filled by MakeChartTemplates during StartDataSchemaGeneration and emptied by
		/// CleanUpForReuse; each entry's NeedsGroup and ShowThis decide header suppression and
		/// where the chart is placed.
		/// </summary>
		public readonly List<StandardChart> Charts = new List<StandardChart>();
		BooleanOption ShowGroupCharts;
		BooleanOption ShowReportCharts;
		protected readonly DBI_Path PrimaryPath;
		public ChartReport(Report r, ReportViewLogic logic, DBI_Path primaryPath) :base(r, logic) {
			PrimaryPath=primaryPath;
		}
		public override bool IsChartReport { get { return true; } }
		#region Overrides of TabularReport

		public override void CleanUpForReuse() {
			base.CleanUpForReuse();
			Charts.Clear();
		}
		
		/// <summary>
		/// Create any and all parameters relevant to the "Report" for the user display, for the output.
		/// </summary>
		public override void CreateReportParameters() {
			// Both options are created before the base parameters and default to true.
			ShowGroupCharts=Logic.GetShowClassOption(KB.K("Summary charts for each group"), true);
			ShowReportCharts=Logic.GetShowClassOption(KB.K("Summary charts for the report"), true);
			base.CreateReportParameters();
		}

		public override void StartDataSchemaGeneration(IEnumerable<SortingGrouping> grouping) {
			base.StartDataSchemaGeneration(grouping);
			SetPrimaryRecordPath(PrimaryPath);
			setStaticSorting(PrimaryPath, null, null);
			MakeChartTemplates();
			// The check must follow MakeChartTemplates because NeedsGroup is only known once the
			// charts exist; Skip(1) ignores the first grouping entry, so some later entry must
			// have a header.
			if (Charts.Any(e=>e.NeedsGroup) && !grouping.Skip(1).Any(g=>g.Header))
				throw new GeneralException(KB.K("At least one level of grouping must be selected to establish the chart categories"));
		}
		protected abstract void MakeChartTemplates();
		public override void FinishDataSchemaGeneration() {
			base.FinishDataSchemaGeneration();
		}

		public override void StartLayoutGeneration() {
			base.StartLayoutGeneration();
			table.AddColumn(100.0, null);		// To contain the chart and anything else we want to place there.
		}
		public override void FinishLayoutGeneration() {
			base.FinishLayoutGeneration();
		}

		protected override void GenerateSchemaForGroupHeader(int level, groupingToApply g) {
			// The same test is repeated in CreateGroupHeader so the schema and the layout skip the
			// same level.
			if (Charts.Any(e=>e.NeedsGroup) && level==NHeaderLevels)
				return;	// Do not output headers for the center level when there is a category-chart
			base.GenerateSchemaForGroupHeader(level, g);
		}

		protected override void CreateGroupHeader(int level, groupingToApply[] groupings, int outerGroupingIndex, int currentGroupingIndex, int innerGroupingIndex) {
			if (Charts.Any(e=>e.NeedsGroup) && level==NHeaderLevels)
				return;	// Do not output headers for the center level when there is a category-chart
			var summaryRow=new TableRow();
			// The innermost header level shows charts flagged InGroups and outer levels show those
			// flagged InDetail; a chart made with InDetail|InGroups appears at every level.
			ChartsShowWhere where = level==NHeaderLevels ? ChartsShowWhere.InGroups : ChartsShowWhere.InDetail;
			foreach (var i in Charts) {
				if ((i.ShowThis&where)!=0) {
					i.GenerateChart(this, groupings, outerGroupingIndex, currentGroupingIndex, innerGroupingIndex);
					HorizontalList filterContainer=null;
					// A chart with filters is wrapped in a full-width HorizontalList that carries
					// the StandardChart's Filters, and the wrapper becomes the cell content
					// instead of the bare chart.
					if (i.Chart.Filters!=null) {
						filterContainer=new HorizontalList(100);
						filterContainer.Filters=i.Filters;
						filterContainer.AddReportItem(i.Chart, 100);
					}
					var t=new TableRow(summaryRow, new TablixCell(filterContainer !=null ? filterContainer : i.Chart, -1));
					// The row copies the chart's hidden expression so a hidden chart leaves no
					// empty row, and KeepTogether keeps a chart from splitting across pages.
					t.Visibility.Hidden=i.Chart.Visibility.Hidden;
					t.KeepTogether=true;
				}
			}
			ModifyGroupHeader(summaryRow);
			// Inserting at index 0 places the charts ahead of every other row in the group body.
			groupings[currentGroupingIndex].where.Body.InsertChild(0, summaryRow);
		}

		protected virtual void ModifyGroupHeader(TableRow headerRow) {
		}
		/// <summary>
		/// Converts a tick count to the chart interval unit by integer division, using fixed
		/// lengths of 30 days per month, 91 per quarter and 365 per year. For example, 45 days with
		/// Months gives 45*TicksPerDay/(30*TicksPerDay) = 1. A null setting reaches the default
		/// case and throws.
		/// </summary>
		protected LongExpr ScaleDuration(LongExpr duration) {
			switch (Logic.ChartIntervalSetting) {
			case IntervalSettings.Hours:
				return duration/TimeSpan.TicksPerHour;
			case IntervalSettings.Days:
				return duration/TimeSpan.TicksPerDay;
			case IntervalSettings.Weeks:
				return duration/(TimeSpan.TicksPerDay*7);
			case IntervalSettings.Months:
				return duration/(TimeSpan.TicksPerDay*30);
			case IntervalSettings.Quarters:
				return duration/(TimeSpan.TicksPerDay*91);
			case IntervalSettings.Years:
				return duration/(TimeSpan.TicksPerDay*365);
			default:
				throw new ArgumentException(I("Cannot ScaleDuration with invalid IntervalSetting"));
			}
		}
		protected LongExpr ScaleDuration(TimeSpanExpr duration) {
			return ScaleDuration(GetIntervalAsTicks(duration));
		}
		protected Key TitleWithIntervalName(Key title) {
			// Without an interval setting the title is returned unchanged; otherwise the unit
			// label is appended in parentheses.
			if (Logic.ChartIntervalSetting==null)
				return title;
			return new ComposedKey(KB.K("{0} (in units of {1})"), title, IntervalSettingsTextProvider.GetLabel(Logic.ChartIntervalSetting.Value, IntervalSettingsTypeInfo));
		}
		#endregion
		protected void noDataMessage(params DBI_Path[] values) {
			noDataMessage(values.Select(e => Field(e)).ToArray());
		}
		/// <summary>
		/// Adds a 1 cm message row after the outer group footer. Each value ORs a non-zero count
		/// into Hidden, so the message shows only when every given expression counts zero.
		/// </summary>
		protected void noDataMessage(params Dalsavik.Libraries.RDL2010.Expression[] values) {
			TableRow m;
			m=new TableRow(OuterGrouping.AfterGroupFooter, new Size(1, Size.Units.Centimeters), new[] { new TablixCell(new Textbox(KB.K("There is no data for chart generation")).SetHeight(new Size(1, Size.Units.Centimeters))) });
			foreach (var c in values)
				m.Visibility.Hidden|=Expression.Count(c).IsNotZero;
		}

		/// <summary>
		/// Per-record rows are left empty, so the report body consists of the charts and the group
		/// structure.
		/// </summary>
		protected override void CreateMainRecordContent() { }
		protected override bool NodeShouldBeVisibleInFinalLayoutDetails(TblLayoutNode node) {
			return true;
		}
	}
}
