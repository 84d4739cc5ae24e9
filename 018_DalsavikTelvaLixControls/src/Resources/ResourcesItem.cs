using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls.Resources {
	public static class ResourcesItem {
		/// <summary>
		/// The report layout options (groups of columns shown or hidden together) the report field selectors name.
		/// </summary>
		public static class Keys {
			public static readonly Key ID = KB.K("ID"), AllDetails = KB.K("All Details"), Cost = KB.K("Cost"), UOM = KB.K("Unit of Measure"), OnHand = KB.K("On Hand"), Available = KB.K("Available"),
				Unit = KB.K("Unit"), UnitAddress = KB.K("Unit Address"), ContainingUnit = KB.K("Containing Unit"), UnitSummary = KB.K("Unit Summary"),
				Contact = KB.K("Contact"), BusinessPhone = KB.K("Business Phone"), Email = KB.K("Email"),
				SalesContact = KB.K("Sales Contact"), SalesBusinessPhone = KB.K("Sales Business Phone"), SalesEmail = KB.K("Sales Email"),
				ServiceContact = KB.K("Service Contact"), ServiceBusinessPhone = KB.K("Service Business Phone"), ServiceEmail = KB.K("Service Email"),
				PayablesContact = KB.K("Payables Contact"), PayablesBusinessPhone = KB.K("Payables Business Phone"), PayablesEmail = KB.K("Payables Email"),
				CurrentStateHistoryState = KB.K("Current State"), NewState = KB.K("New State"), CreationDate = KB.K("Creation Date"), ChangeDate = KB.K("Change Date"),
				WorkOrder = KB.K("Work Order"), WorkOrderSummary = KB.K("Work Order Summary"), WorkOrderOverdue = KB.K("Overdue Work Order"), WOResource = KB.K("Work Order Resource"),
				Task = KB.K("Task"), TaskSummary = KB.K("Task Summary"), Request = KB.K("Request"), RequestSummary = KB.K("Request Summary"),
				Chargeback = KB.K("Chargeback"), ChargebackSummary = KB.K("Chargeback Summary"), PO = KB.K("Purchase Order"), POSummary = KB.K("Purchase Order Summary"),
				Vendor = KB.K("Vendor"), VendorHourly = KB.K("Vendor Hourly"), VendorPerJob = KB.K("Vendor Per Job"), TradeHourly = KB.K("Trade Hourly"), TradePerJob = KB.K("Trade Per Job"),
				EmployeeHourly = KB.K("Employee Hourly"), EmployeePerJob = KB.K("Employee Per Job"), ServiceContract = KB.K("Service Contract"), ServiceContractSummary = KB.K("Service Contract Summary"),
				MaintenanceTiming = KB.K("Maintenance Timing"), MaintenanceHistory = KB.K("Maintenance History"), Reading = KB.K("Reading"),
				Item = KB.K("Item"), ItemPrice = KB.K("Item Price"), ItemCost = KB.K("Item Cost"), Restock = KB.K("Restock"), Receipt = KB.K("Receipt"),
				InvUse = KB.K("Inventory Use"), InvTransfer = KB.K("Inventory Transfer"), InvAdjust = KB.K("Inventory Adjustment");
		}
	}
}
