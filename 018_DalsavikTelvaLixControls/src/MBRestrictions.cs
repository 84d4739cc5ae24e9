using Dalsavik.Libraries.DBILibrary;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The write restrictions of the TelvaLix schema: the current state of a work order or purchase order decides which of its fields may change.
	/// </summary>
	public static class MBRestrictions {
		static bool Defined;
		/// <summary>
		/// The restrictions attach to the schema's columns, which every application shares, so they are defined once.
		/// </summary>
		public static void DefineRestrictions() {
			if (Defined)
				return;
			Defined = true;
			var wo = dsMB.Path.T.WorkOrder.F;
			var woState = wo.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F;
			DBI_WriteRestriction.RestrictSpecific(woState.CanModifyDefinitionFields, KB.K("The work order's current state does not allow changes to its definition"),
				wo.UnitLocationID, wo.Subject, wo.Description, wo.RequestorID, wo.WorkCategoryID, wo.WorkOrderExpenseModelID, wo.AccessCodeID, wo.ProjectID, wo.WorkOrderPriorityID, wo.StartDateEstimate, wo.EndDateEstimate, wo.WorkDueDate);
			DBI_WriteRestriction.RestrictSpecific(woState.CanModifyOperationalFields, KB.K("The work order's current state does not allow changes to its operational fields"),
				wo.ClosingComment, wo.CloseCodeID, wo.Downtime);
			var po = dsMB.Path.T.PurchaseOrder.F;
			DBI_WriteRestriction.RestrictSpecific(po.CurrentPurchaseOrderStateHistoryID.F.PurchaseOrderStateID.F.CanModifyOrder, KB.K("The purchase order's current state does not allow changes to the order"),
				po.Subject, po.RequiredByDate, po.VendorID, po.ShipToLocationID, po.ShippingModeID, po.PaymentTermID, po.PurchaseOrderCategoryID, po.ProjectID, po.CommentToVendor);
		}
	}
}
