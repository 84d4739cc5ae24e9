/*
 * Builds a bar chart over purchase orders that counts rows, using the CompletedNormally flag
 * reached through PurchaseOrderExtras as the chart's search value. An optional grouping path from
 * the caller adds a second search value, and the base class receives the purchase order Id path.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class POChartCountBase : GenericChartReport {
		private readonly DBI_Path GroupingPath;
		public POChartCountBase(Report r, ReportViewLogic logic, DBI_Path groupingPath) : base(r, logic, dsMB.Path.T.PurchaseOrder.F.Id) {
			GroupingPath = groupingPath;
		}

		protected override void MakeChartTemplates() {
			MakeBarChart(null, Expression.Function.Count,
				TabularReport.MakeSearchValueFromPath(dsMB.Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID.F.CompletedNormally),
				GroupingPath == null ? null : TabularReport.MakeSearchValueFromPath(GroupingPath), false);
		}
	}
}
