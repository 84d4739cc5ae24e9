using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Query expressions several screens and reports share.
	/// </summary>
	public static class CommonExpressions {
		/// <summary>
		/// True for a work order that has not ended and whose estimated end has passed (see the WorkOrderExtras view).
		/// </summary>
		public static readonly SqlExpression OverdueWorkOrderExpression = new SqlExpression(dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.EndedDateIfEnded).IsNull()
			.And(new SqlExpression(dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.EarliestEndDate).Gt(new SqlExpression(dsMB.Path.T.WorkOrder.F.EndDateEstimate)));
		/// <summary>
		/// The interval from original to revised (two dates or two intervals).
		/// </summary>
		public static SqlExpression IntervalDifferenceSqlExpression(SqlExpression original, SqlExpression revised) {
			return revised.Minus(original);
		}
		/// <summary>
		/// The time a state history entry was in force: up to the effective date of the entry that follows it, or now.
		/// </summary>
		static SqlExpression StateHistoryDuration(DBI_Path effectiveDate, DBI_Path nextEffectiveDate) {
			return IntervalDifferenceSqlExpression(new SqlExpression(effectiveDate), SqlExpression.Coalesce(new SqlExpression(nextEffectiveDate), SqlExpression.Now(nextEffectiveDate.ReferencedColumn.EffectiveType)));
		}
		public static SqlExpression WorkOrderStateHistoryDuration(dsMB.PathClass.PathToWorkOrderStateHistoryRow.FAccessor h) {
			return StateHistoryDuration(h.EffectiveDate, h.Id.L.WorkOrderStateHistoryReport.PreviousWorkOrderStateHistoryID.F.WorkOrderStateHistoryID.F.EffectiveDate);
		}
		public static SqlExpression RequestStateHistoryDuration(dsMB.PathClass.PathToRequestStateHistoryRow.FAccessor h) {
			return StateHistoryDuration(h.EffectiveDate, h.Id.L.RequestStateHistoryReport.PreviousRequestStateHistoryID.F.RequestStateHistoryID.F.EffectiveDate);
		}
		public static SqlExpression PurchaseOrderStateHistoryDuration(dsMB.PathClass.PathToPurchaseOrderStateHistoryRow.FAccessor h) {
			return StateHistoryDuration(h.EffectiveDate, h.Id.L.PurchaseOrderStateHistoryReport.PreviousPurchaseOrderStateHistoryID.F.PurchaseOrderStateHistoryID.F.EffectiveDate);
		}
	}
}
