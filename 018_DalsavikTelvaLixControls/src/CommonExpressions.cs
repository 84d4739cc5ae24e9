using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// SQL expressions over the TelvaLix schema that several screens and reports share.
	/// </summary>
	public static partial class CommonExpressions {
		/// <summary>
		/// A work order is overdue while its state counts as open and its estimated end date has passed.
		/// </summary>
		public static readonly SqlExpression OverdueWorkOrderExpression =
			new SqlExpression(dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsOpen).IsTrue()
				.And(new SqlExpression(dsMB.Path.T.WorkOrder.F.EndDateEstimate).Lt(SqlExpression.Now(dsMB.Path.T.WorkOrder.F.EndDateEstimate.ReferencedColumn.EffectiveType)));
	}
}
