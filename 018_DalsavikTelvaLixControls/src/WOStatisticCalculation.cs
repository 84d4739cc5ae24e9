using Dalsavik.Libraries.DBILibrary;
using WorkOrderRow = Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderRow;
using ExtrasRow = Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderExtrasRow;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Work order timing statistics as intervals, from the work order's estimated start and end dates and the dates its
	/// WorkOrderExtras row derives from the state history. The Earliest* dates stand for a work order that has not yet
	/// opened or ended: its estimate when in the future, else now. The early/late figures are null where the difference
	/// goes the other way.
	/// </summary>
	public static class WOStatisticCalculation {
		static SqlExpression E(DBI_Path p) => new SqlExpression(p);
		static SqlExpression IfPositive(SqlExpression later, SqlExpression earlier) => SqlExpression.Select(later.Gt(earlier), later.Minus(earlier));

		public static SqlExpression EstimatedDuration(WorkOrderRow WO) => E(WO.F.EndDateEstimate).Minus(E(WO.F.StartDateEstimate));
		public static SqlExpression ActualDuration(ExtrasRow x) => E(x.F.EndedDateIfEnded).Minus(E(x.F.FirstOpenedDate));
		public static SqlExpression MinimumDuration(ExtrasRow x) => E(x.F.EarliestEndDate).Minus(E(x.F.EarliestOpenDate));
		public static SqlExpression Lifetime(ExtrasRow x) => E(x.F.EndedDateIfEnded).Minus(E(x.F.CreatedDate));
		public static SqlExpression MinimumLifetime(ExtrasRow x) => E(x.F.EarliestEndDate).Minus(E(x.F.CreatedDate));

		public static SqlExpression StartEarly(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(WO.F.StartDateEstimate), E(x.F.FirstOpenedDate));
		public static SqlExpression StartEarlyEstimate(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(WO.F.StartDateEstimate), E(x.F.EarliestOpenDate));
		public static SqlExpression StartLate(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(x.F.FirstOpenedDate), E(WO.F.StartDateEstimate));
		public static SqlExpression StartLateEstimate(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(x.F.EarliestOpenDate), E(WO.F.StartDateEstimate));
		public static SqlExpression EndEarly(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(WO.F.EndDateEstimate), E(x.F.EndedDateIfEnded));
		public static SqlExpression EndEarlyEstimate(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(WO.F.EndDateEstimate), E(x.F.EarliestEndDate));
		public static SqlExpression EndLate(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(x.F.EndedDateIfEnded), E(WO.F.EndDateEstimate));
		public static SqlExpression EndLateEstimate(WorkOrderRow WO, ExtrasRow x) => IfPositive(E(x.F.EarliestEndDate), E(WO.F.EndDateEstimate));
		/// <summary>
		/// How long a work order that has not ended is past its estimated end; null for an ended or not yet due one.
		/// </summary>
		public static SqlExpression Overdue(WorkOrderRow WO, ExtrasRow x) => SqlExpression.Select(E(x.F.EndedDateIfEnded).IsNull().And(E(x.F.EarliestEndDate).Gt(E(WO.F.EndDateEstimate))), E(x.F.EarliestEndDate).Minus(E(WO.F.EndDateEstimate)));
		/// <summary>
		/// Signed delays against the estimates: of creation and of opening against the estimated start, of ending against the estimated end.
		/// </summary>
		public static SqlExpression CreatedDelay(WorkOrderRow WO, ExtrasRow x) => E(x.F.CreatedDate).Minus(E(WO.F.StartDateEstimate));
		public static SqlExpression OpeningDelay(WorkOrderRow WO, ExtrasRow x) => E(x.F.EarliestOpenDate).Minus(E(WO.F.StartDateEstimate));
		public static SqlExpression EndingDelay(WorkOrderRow WO, ExtrasRow x) => E(x.F.EarliestEndDate).Minus(E(WO.F.EndDateEstimate));
	}
}
