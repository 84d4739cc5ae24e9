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
		public static readonly Key ClosedCode = Dalsavik.TelvaLix.Controls.KB.K("Closed");
		public static readonly Key VoidCode = Dalsavik.TelvaLix.Controls.KB.K("Void");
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
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// A chargeback line's activity (the -1 "Not Specified" of TIWorkOrder.ChargebackActivityValues is none of these).
	/// </summary>
	public static class ChargebackAudit {
		public enum Activities { Chargeback, Correction }
	}
	/// <summary>
	/// How a work order is linked to a purchase order: the TableEnum of the WorkOrderPurchaseOrderLinkage view.
	/// </summary>
	public enum WorkOrderPurchaseOrderLinkage {
		Explicit, AuthorizedForHourlyDemandFromParts, AuthorizedForPerJobDemandFromParts, AuthorizedForPurchaseToTempStorage, AuthorizedForReceiveToTempStorage
	}
	/// <summary>
	/// The TableEnum of WorkOrderPurchaseOrderView: the linkages (same values) and the work order and purchase order rows.
	/// </summary>
	public enum WorkOrderPurchaseOrderView {
		Explicit, AuthorizedForHourlyDemandFromParts, AuthorizedForPerJobDemandFromParts, AuthorizedForPurchaseToTempStorage, AuthorizedForReceiveToTempStorage,
		WorkOrder, PurchaseOrder
	}
	/// <summary>
	/// How a task is linked to a purchase order template: the TableEnum of the WorkOrderTemplatePurchaseOrderTemplateLinkage view.
	/// </summary>
	public enum WorkOrderTemplatePurchaseOrderTemplateLinkage {
		Explicit, AuthorizedForTaskHourlyDemand, AuthorizedForTaskPerJobDemand, AuthorizedToTemplateStorage
	}
	/// <summary>
	/// The TableEnum of WorkOrderTemplatePurchaseOrderTemplateView: the linkages (same values) and the task and template rows.
	/// </summary>
	public enum WorkOrderTemplatePurchaseOrderTemplateView {
		Explicit, AuthorizedForTaskHourlyDemand, AuthorizedForTaskPerJobDemand, AuthorizedToTemplateStorage,
		WorkOrderTemplate, PurchaseOrderTemplate
	}
	/// <summary>
	/// Where a prospective work order assignee comes from: the TableEnum of the WorkOrderAssigneeProspect view.
	/// </summary>
	public enum WorkOrderAssigneeProspect {
		Employee, VendorService, Requestor, UnitContact, CurrentAssignees, VendorSales, VendorPayables, BillableRequestor
	}
}
