using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class RequestChartStatusReport : GenericChartReport {
		public RequestChartStatusReport(Libraries.RDL2010.Report r, Libraries.Presentation.ReportViewLogic logic) : base(r, logic, dsMB.Path.T.RequestStateHistory.F.RequestID) { }
		protected override void MakeChartTemplates() {
			var previousHistory = dsMB.Path.T.RequestStateHistory.F.Id.L.RequestStateHistoryReport.PreviousRequestStateHistoryID.F.RequestStateHistoryID.F.EffectiveDate;
			// The X value is the interval from this history record's effective date to the
			// next record's. Coalesce uses the current time when no next record exists.
			MakeStatusChart(
				statusGroupingValue: TabularReport.MakeSearchValueFromPath(dsMB.Path.T.RequestStateHistory.F.RequestStateHistoryStatusID), // Defines the Series that will be plotted on the Chart
				intervalCalculation: TIReports.IntervalDifferenceQueryExpression(new SqlExpression(dsMB.Path.T.RequestStateHistory.F.EffectiveDate), SqlExpression.Coalesce(new SqlExpression(previousHistory), SqlExpression.Now(previousHistory.ReferencedColumn.EffectiveType))) // Defines the X-Axis
			);
		}
	}
}
