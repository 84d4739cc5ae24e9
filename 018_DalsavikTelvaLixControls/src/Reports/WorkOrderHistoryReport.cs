/*
 * Builds a statistics report over work order form rows, keyed by work order number. The
 * constructor declares three boolean report parameters and then runs BasicRDLLayout.
 * BasicRDLLayout fills a header info table, adds the work order header and resource sections,
 * records a grouping per work order, and adds two stacked cost charts split into Demand and Actual
 * series. It ends with an element grouping on the same work order number field. Both charts drop
 * rows whose resource category is null or whose cost is null or zero.
 */
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// A report of Work Order History
	/// </summary>
	public class WorkOrderHistoryReport : Dalsavik.Libraries.RDLReports.StatisticsReport {
		/// <summary>
		/// These three fields are assigned once in the constructor and are then handed, with
		/// SuppressCosts, to WorkOrderResource during layout.
		/// </summary>
		public readonly Libraries.RDL2010.ReportParameter<bool> showTransactions;
		public readonly Libraries.RDL2010.ReportParameter<bool> showDurationEstimates;
		public readonly Libraries.RDL2010.ReportParameter<bool> showResources;
		public WorkOrderHistoryReport(Libraries.RDL2010.Report r, Libraries.Presentation.ReportViewLogic logic)
			: base(r, logic, dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber) {
			// showSubGroupCharts comes from the base class, so only its prompt is replaced here,
			// and it gets translated text rather than a key.
			showSubGroupCharts.SetPrompt(KB.K("Show summary chart for each Work Order").Translate());
			// Each new parameter has a fixed default and is not nullable, so it cannot be left
			// empty when the report runs.
			showDurationEstimates = new Libraries.RDL2010.ReportParameter<bool>(Report, "showDurationEstimate").SetPrompt(KB.K("Show Duration Estimates")).SetDefaultValue(true).SetNullable(false);
			showTransactions = new Libraries.RDL2010.ReportParameter<bool>(Report, "showTransactions").SetPrompt(KB.K("Show Transactions")).SetDefaultValue(false).SetNullable(false);
			showResources = new Libraries.RDL2010.ReportParameter<bool>(Report, "showResouces").SetPrompt(KB.K("Show Resources")).SetDefaultValue(true).SetNullable(false);
			// Layout must follow the three assignments above, because WorkOrderResource receives
			// these fields and readonly fields are still null until assigned.
			BasicRDLLayout();
			// Set after layout has built the groups, including the Resources section.
			IgnoreUntilGroup = KB.K("Resources");
		}

		/// <summary>
		/// Overrride of the standard RDLReport method to create an RDL with the chart data in it according to the correct layout
		/// </summary>
		public override void BasicRDLLayout() {
			// Create the info table for the document header
			createInfoTable(InnerGrouping.Header);
			// Fills the left and right info tables that createInfoTable has just created.
			WorkOrderFormReport.WorkOrderHeader(this, leftInfoTable, rightInfoTable, true);
			WorkOrderFormReport.WorkOrderResource(this, showResources, showTransactions, SuppressCosts, showDurationEstimates);
			// This named local only labels the positional flag in the next call.
			bool bGroupReallyHasNoHeader = true;
			// Each work order becomes an inner group headed "Work Order", on the same field that
			// was passed to the base constructor.
			RecordInnerGrouping(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber, null, KB.K("Work Order"), null, null, null, true, bGroupReallyHasNoHeader, null, false, null);
			// Show the Resource Types against Costs charts
			AddChart(
				new Dalsavik.Libraries.RDLReports.StandardChart(KB.K("Costs by Resource Type"), Libraries.RDL2010.ChartType.Column, Libraries.RDL2010.ChartSubtype.Stacked)
					.SetCategory(KB.K("Resource Types"), dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory,
						WorkOrderFormReport.ResourceCategoryNames(Libraries.RDLReports.XAFReport.Field<Libraries.RDL2010.Expression>(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory)), null)
					.AddSeries(KB.K("Costs"), dsMB.Schema.T.WorkOrderFormReport.F.IsDemand,
						Libraries.RDLReports.XAFReport.Field<Libraries.RDL2010.BoolExpr>(dsMB.Schema.T.WorkOrderFormReport.F.IsDemand).Query<Libraries.RDL2010.StringExpr>(KB.K("Demand"), KB.K("Actual")), null)
					.AddDataSum(dsMB.Schema.T.WorkOrderFormReport.F.Cost).AddLegend(KB.K("Resource Type"))
					.AddFilter(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory, Libraries.RDL2010.Relation.NotEqual, Libraries.RDL2010.Expression.Null)
					.AddFilter(dsMB.Schema.T.WorkOrderFormReport.F.Cost, Libraries.RDL2010.Relation.NotEqual, Libraries.RDL2010.Expression.Null)
					.AddFilter(dsMB.Schema.T.WorkOrderFormReport.F.Cost, Libraries.RDL2010.Relation.NotEqual, 0L),
				50D);
			// Show the grouping against Costs charts
			AddChart(
				new Dalsavik.Libraries.RDLReports.StandardChart(KB.K("Costs by Grouping"), Libraries.RDL2010.ChartType.Bar, Libraries.RDL2010.ChartSubtype.Stacked)
					.SetGroupAsCategory(Libraries.RDLReports.ChartsShowWhere.AllSummaryChartsIfAndOnlyIfWorkOrderSummaryCharts)
					.AddSeries(KB.K("Costs"), dsMB.Schema.T.WorkOrderFormReport.F.IsDemand,
						Libraries.RDLReports.XAFReport.Field<Libraries.RDL2010.BoolExpr>(dsMB.Schema.T.WorkOrderFormReport.F.IsDemand).Query<Libraries.RDL2010.StringExpr>(KB.K("Demand"), KB.K("Actual")), null)
					.AddDataSum(dsMB.Schema.T.WorkOrderFormReport.F.Cost).AddLegend(KB.K("Resource Type"))
					.AddFilter(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory, Libraries.RDL2010.Relation.NotEqual, Libraries.RDL2010.Expression.Null)
					.AddFilter(dsMB.Schema.T.WorkOrderFormReport.F.Cost, Libraries.RDL2010.Relation.NotEqual, Libraries.RDL2010.Expression.Null)
					.AddFilter(dsMB.Schema.T.WorkOrderFormReport.F.Cost, Libraries.RDL2010.Relation.NotEqual, 0L),
				100D);
			// Closes the layout with an element grouping on that same work order number field.
			RecordElementGrouping(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber, null, null, null, null, null, true, true, null, false, null);
		}
	}
}
