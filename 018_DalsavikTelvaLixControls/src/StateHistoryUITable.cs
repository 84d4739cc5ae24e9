namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The state history of a kind of record as its editors and browsers show it (TIWorkOrder.WorkOrderHistoryTable is the
	/// work orders' one, which TIWorkOrder.10.cs builds).
	/// </summary>
	public class StateHistoryUITable {
	}
}
