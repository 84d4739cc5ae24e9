/*
 * Builds a bar chart over purchase orders whose Y value and aggregate function are both chosen by
 * the caller. The CompletedNormally flag from PurchaseOrderExtras is the chart's search value, and
 * the purchase order Id path goes to the base class.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class POChartDurationBase : GenericChartReport {
		private readonly TblLeafNode YValueNode;
		private readonly Expression.Function AggregateFunction;
		public POChartDurationBase(Report r, ReportViewLogic logic, TblLeafNode yValueNode, Expression.Function aggregateFunction) : base(r, logic, dsMB.Path.T.PurchaseOrder.F.Id) {
			YValueNode = yValueNode;
			AggregateFunction = aggregateFunction;
		}

		protected override void MakeChartTemplates() {
			// Unlike the count chart, the grouping argument here is always null, and the Y node
			// and aggregate are used exactly as the constructor stored them.
			MakeBarChart(YValueNode, AggregateFunction, TabularReport.MakeSearchValueFromPath(dsMB.Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID.F.CompletedNormally), null, false);
		}
	}
}
