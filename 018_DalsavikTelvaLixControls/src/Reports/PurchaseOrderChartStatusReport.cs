/*
 * Builds a status chart over purchase order state history rows, passing the purchase order ID path
 * to the base class. The history status ID defines the series, and the X value is the time each
 * history row's state lasted, measured against a linked history row.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class PurchaseOrderChartStatusReport : GenericChartReport {
		public PurchaseOrderChartStatusReport(Libraries.RDL2010.Report r, Libraries.Presentation.ReportViewLogic logic) : base(r, logic, dsMB.Path.T.PurchaseOrderStateHistory.F.PurchaseOrderID) { }
		protected override void MakeChartTemplates() {
			// Holds the EffectiveDate of the history row reached through
			// PreviousPurchaseOrderStateHistoryID in the history report view.
			var previousHistory = dsMB.Path.T.PurchaseOrderStateHistory.F.Id.L.PurchaseOrderStateHistoryReport.PreviousPurchaseOrderStateHistoryID.F.PurchaseOrderStateHistoryID.F.EffectiveDate;
			// The interval runs from this row's EffectiveDate to the linked row's EffectiveDate.
			// Coalesce substitutes the current time, typed to match that column, when there is no
			// linked row, so a state that is still open is measured up to now.
			MakeStatusChart(
				statusGroupingValue: TabularReport.MakeSearchValueFromPath(dsMB.Path.T.PurchaseOrderStateHistory.F.PurchaseOrderStateHistoryStatusID), // Defines the Series that will be plotted on the Chart
				intervalCalculation: TIReports.IntervalDifferenceQueryExpression(new SqlExpression(dsMB.Path.T.PurchaseOrderStateHistory.F.EffectiveDate), SqlExpression.Coalesce(new SqlExpression(previousHistory), SqlExpression.Now(previousHistory.ReferencedColumn.EffectiveType))) // Defines the X-Axis
			);
		}
	}
}
