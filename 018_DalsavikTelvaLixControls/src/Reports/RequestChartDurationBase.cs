/*
 * Builds a bar chart over requests whose Y value and aggregate function both come from the caller.
 * CountOfLinkedWorkOrders from RequestExtras is the chart's search value, and the request Id path
 * goes to the base class.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class RequestChartDurationBase : GenericChartReport {
		private readonly TblLeafNode YValueNode;
		private readonly Expression.Function AggregateFunction;
		public RequestChartDurationBase(Report r, ReportViewLogic logic, TblLeafNode yValueNode, Expression.Function aggregateFunction) : base(r, logic, dsMB.Path.T.Request.F.Id) {
			YValueNode = yValueNode;
			AggregateFunction = aggregateFunction;
		}

		protected override void MakeChartTemplates() {
			// The grouping argument is always null here, so the only variation between instances
			// is the stored Y node and aggregate.
			MakeBarChart(YValueNode, AggregateFunction, TabularReport.MakeSearchValueFromPath(dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID.F.CountOfLinkedWorkOrders), null, false);
		}
	}
}
