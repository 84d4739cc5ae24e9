/*
 * Builds a bar chart over requests that counts rows, using CountOfLinkedWorkOrders from
 * RequestExtras as the chart's search value. An optional caller-supplied grouping path adds a
 * second search value, and the base class receives the request Id path.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class RequestChartCountBase : GenericChartReport {
		private readonly DBI_Path GroupingPath;
		public RequestChartCountBase(Report r, ReportViewLogic logic, DBI_Path groupingPath) : base(r, logic, dsMB.Path.T.Request.F.Id) {
			GroupingPath = groupingPath;
		}

		protected override void MakeChartTemplates() {
			// A null grouping path stays null, so MakeSearchValueFromPath is never handed a null
			// path.
			MakeBarChart(null, Expression.Function.Count, TabularReport.MakeSearchValueFromPath(dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID.F.CountOfLinkedWorkOrders), GroupingPath == null ? null : TabularReport.MakeSearchValueFromPath(GroupingPath), false);
		}
	}
}
