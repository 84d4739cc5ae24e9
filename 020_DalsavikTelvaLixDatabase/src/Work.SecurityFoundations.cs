using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Each entry is a translation key whose default English text is in the comment above it; the
	/// list order and the key names are what identify each permission.
	/// </summary>
	public static class ActionSecurity {
		public static readonly string[] Names = new string[] {
			/* Name:"GenerateWorkOrders"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Generate work orders>*/
			GeneralKeyBuilder.I("GenerateWorkOrders"),
			/* Name:"ViewAccounting"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<View accounting>*/
			GeneralKeyBuilder.I("ViewAccounting"),
			/* Name:"EditAccounting"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Edit accounting>*/
			GeneralKeyBuilder.I("EditAccounting"),
			/* Name:"CloseWorkRequest"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Close work request>*/
			GeneralKeyBuilder.I("CloseWorkRequest"),
			/* Name:"ReopenWorkRequest"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Reopen work request>*/
			GeneralKeyBuilder.I("ReopenWorkRequest"),
			/* Name:"CreateWorkOrderFromWorkRequest"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Create work order from work request>*/
			GeneralKeyBuilder.I("CreateWorkOrderFromWorkRequest"),
			/* Name:"CloseWorkOrder"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Close work order>*/
			GeneralKeyBuilder.I("CloseWorkOrder"),
			/* Name:"ReopenWorkOrder"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Reopen work order>*/
			GeneralKeyBuilder.I("ReopenWorkOrder"),
			/* Name:"IssuePurchaseOrder"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Issue purchase order>*/
			GeneralKeyBuilder.I("IssuePurchaseOrder"),
			/* Name:"WithdrawPurchaseOrder"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Withdraw purchase order>*/
			GeneralKeyBuilder.I("WithdrawPurchaseOrder"),
			/* Name:"ClosePurchaseOrder"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Close purchase order>*/
			GeneralKeyBuilder.I("ClosePurchaseOrder"),
			/* Name:"ReopenPurchaseOrder"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Reopen purchase order>*/
			GeneralKeyBuilder.I("ReopenPurchaseOrder"),
			/* Name:"UpgradeDatabase"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Upgrade database>*/
			GeneralKeyBuilder.I("UpgradeDatabase")
		};
	}

	/// <summary>
	/// Names of permissions for viewing cost categories, built the same way as ActionSecurity.
	/// </summary>
	public static class ViewCostSecurity {
		public static readonly string[] Names = new string[] {
			/* Name:"WorkOrderMiscellaneous"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Work order: miscellaneous>*/
			GeneralKeyBuilder.I("WorkOrderMiscellaneous"),
			/* Name:"UnitValue"
			* Locale:en
			* Writeable:Auto
			* BaseValue:<Unit value>*/
			GeneralKeyBuilder.I("UnitValue")
		};
	}
}
