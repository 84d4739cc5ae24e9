using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// The state codes of requests, work orders and purchase orders, as column and row labels.
	/// </summary>
	public static class StateContext {
		public static readonly Key DraftCode = Dalsavik.TelvaLix.Controls.KB.K("Draft");
		public static readonly Key NewCode = Dalsavik.TelvaLix.Controls.KB.K("New");
		public static readonly Key InProgressCode = Dalsavik.TelvaLix.Controls.KB.K("In Progress");
		public static readonly Key OpenCode = Dalsavik.TelvaLix.Controls.KB.K("Open");
		public static readonly Key IssuedCode = Dalsavik.TelvaLix.Controls.KB.K("Issued");
		public static readonly Key OverdueCode = Dalsavik.TelvaLix.Controls.KB.K("Overdue");
		public static readonly Key EarlyCode = Dalsavik.TelvaLix.Controls.KB.K("Early");
		public static readonly Key LateCode = Dalsavik.TelvaLix.Controls.KB.K("Late");
		public static readonly Key EndEarlyCode = Dalsavik.TelvaLix.Controls.KB.K("Ended Early");
		public static readonly Key EndLateCode = Dalsavik.TelvaLix.Controls.KB.K("Ended Late");
	}
	/// <summary>
	/// The kinds of work order (and task) expense lines, as the integer values the resource pickers show.
	/// </summary>
	public enum WorkOrderExpenseDisplayType {
		Labor, Trade, Item, Other,
		DemandItem, DemandHourlyInside, DemandPerJobInside, DemandHourlyOutside, DemandPerJobOutside, DemandHourlyViaPO, DemandPerJobViaPO, DemandMiscellaneous,
		TaskDemandItem, TaskDemandHourlyInside, TaskDemandPerJobInside, TaskDemandHourlyOutside, TaskDemandPerJobOutside, TaskDemandMiscellaneous
	}
}
