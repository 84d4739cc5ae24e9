/*
 * Builds reusable column layouts for tabular reports on item prices, task templates, vendors,
 * accounting transactions, work order expense categories, models and entries, employees, trades,
 * and inside and outside labor and other work. Each Link overload follows PathToReferencedRow and
 * hands off to its Row overload, which puts column nodes and nested builders into a ColumnBuilder.
 * An optional FieldSelect "effect" goes down into the builders, and FieldSelectMethods decides per
 * column whether it shows, or shows only its code (XID), for the listed selectors. Some methods
 * translate the effect before passing it to a nested group, and some pass null where a nested
 * group is switched off.
 */
using System.Drawing;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB.PathClass;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Contains a wide range of functions and static fields that return column layouts that can be used in reports
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
		#region ItemPriceReport
		/// <summary>
		/// The item group is built only when effect is exactly ShowForItemPrice, and then only as
		/// its XID; with any other effect that slot is null. With ShowForItemPrice the output is
		/// the effective date, vendor XID, item XID, purchase order text, quantity, unit cost and
		/// cost. PurchaseOrderText carries no FieldSelect, so it does not depend on effect.
		/// </summary>
		private static ColumnBuilder ItemPriceColumns(PathToItemPriceRow ItemPrice, FieldSelect effect = null) {
			return ColumnBuilder.New(ItemPrice,
				DateHHMMColumnNode(ItemPrice.F.EffectiveDate, FieldSelectMethods.ShowIfOneOf(effect, ShowForItemPrice)),
				VendorColumns(ItemPrice.F.VendorID, FieldSelectMethods.XIDIfOneOf(effect, ShowForItemPrice)),
				effect == ShowForItemPrice ? ItemColumns(ItemPrice.F.ItemID, ShowXID) : null,
				TblColumnNode.New(ItemPrice.F.PurchaseOrderText),
				TblColumnNode.New(ItemPrice.F.Quantity, FieldSelectMethods.ShowIfOneOf(effect, ShowForItemPrice)),
				TblColumnNode.New(ItemPrice.F.UnitCost, FieldSelectMethods.ShowIfOneOf(effect, ShowForItemPrice)),
				TblColumnNode.New(ItemPrice.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowForItemPrice))
			);
		}
		#endregion

		#region WorkOrderTemplateList
		/// <summary>
		/// These are the columns that are really WorkOrderTemplate.* columns.
		/// </summary>
		/// <param name="workOrderTemplateID"></param>
		/// <param name="effect"></param>
		/// <returns></returns>
		private static ColumnBuilder TaskColumns(PathToWorkOrderTemplateLink workOrderTemplateID, FieldSelect effect = null) {
			// Resolves the template link to its row so both overloads produce the same layout.
			return TaskColumns(workOrderTemplateID.PathToReferencedRow, effect);
		}
		/// <summary>
		/// Lays out three sections: identity and classification on the left, timing and counts on
		/// the right, and long text as multi-line rows. Code is shown for the widest set of
		/// selectors, including ShowForWorkOrderSummary, so summaries can still name the template.
		/// The expense model is built with showEntry false, so its six default-entry groups are
		/// left out here.
		/// </summary>
		private static ColumnBuilder TaskColumns(PathToWorkOrderTemplateRow WorkOrderTemplate, FieldSelect effect = null) {
			return ColumnBuilder.New(WorkOrderTemplate)
				.ColumnSection(
					TabularReport.LeftColumnFmtId,
					TblColumnNode.New(WorkOrderTemplate.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowForTask, ShowForTaskSummary, ShowForWorkOrderSummary)),
					TblColumnNode.New(WorkOrderTemplate.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask)),
					CodeDescColumnBuilder.New(WorkOrderTemplate.F.WorkCategoryID, FieldSelectMethods.XIDIfOneOf(effect, ShowForTask)),
					CodeDescColumnBuilder.New(WorkOrderTemplate.F.AccessCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForTask)),
					CodeDescColumnBuilder.New(WorkOrderTemplate.F.ProjectID, FieldSelectMethods.XIDIfOneOf(effect, ShowForTask)),
					CodeDescColumnBuilder.New(WorkOrderTemplate.F.WorkOrderPriorityID, FieldSelectMethods.XIDIfOneOf(effect, ShowForTask)),
					CodeDescColumnBuilder.New(WorkOrderTemplate.F.CloseCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForTask)),
					WorkOrderExpenseModelColumns(WorkOrderTemplate.F.WorkOrderExpenseModelID, FieldSelectMethods.XIDIfOneOf(effect, ShowForTask), false)
				)
				.ColumnSection(
					TabularReport.RightColumnFmtId,
					TblColumnNode.New(WorkOrderTemplate.F.ContainingWorkOrderTemplateID.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask)),
					TblColumnNode.New(WorkOrderTemplate.F.GenerateLeadTime, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask)),
					TblColumnNode.New(SameKeyContextAs.K(KB.K("Max Generate Lead Time"), WorkOrderTemplate.F.GenerateLeadTime), WorkOrderTemplate.F.Id.L.ResolvedWorkOrderTemplate.WorkOrderTemplateID.F.GenerateLeadTime, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask)),
					TblColumnNode.New(WorkOrderTemplate.F.Duration, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask, ShowForTaskSummary)),
					TblColumnNode.New(SameKeyContextAs.K(KB.K("Total Duration"), WorkOrderTemplate.F.Duration), WorkOrderTemplate.F.Id.L.ResolvedWorkOrderTemplate.WorkOrderTemplateID.F.Duration, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask, ShowForTaskSummary)),
					TblColumnNode.New(WorkOrderTemplate.F.Downtime, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask)),
					TblColumnNode.New(WorkOrderTemplate.F.DemandCount, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask)),
					TblColumnNode.New(WorkOrderTemplate.F.SelectPrintFlag, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask))
				).ColumnSection(
				  TabularReport.MultiLineRowsFmtId,
					TblColumnNode.New(WorkOrderTemplate.F.Subject, Fmt.SetFontStyle(FontStyle.Bold), FieldSelectMethods.ShowIfOneOf(effect, ShowForTask, ShowForTaskSummary)),
					TblColumnNode.New(WorkOrderTemplate.F.Description, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask), Fmt.SetMonospace(true)),
					TblColumnNode.New(WorkOrderTemplate.F.ClosingComment, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask), Fmt.SetMonospace(true)),
					TblColumnNode.New(WorkOrderTemplate.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowForTask), Fmt.SetMonospace(true))
				);
		}
		#endregion

		#region VendorList
		/// <summary>
		/// These are the columns that are really Vendor.* columns.
		/// </summary>
		/// <param name="Vendor"></param>
		/// <param name="effect"></param>
		/// <returns></returns>
		private static ColumnBuilder VendorColumns(PathToVendorLink Vendor, FieldSelect effect = null) {
			// Resolves the vendor link to its row and keeps the same effect.
			return VendorColumns(Vendor.PathToReferencedRow, effect);
		}
		/// <summary>
		/// The vendor's own code/desc collapses to XID under ShowForVendor, ShowXID and each of the
		/// three contact-phone selectors. Each contact gets ShowContactBusPhoneEmail only when
		/// effect names that contact. For example, with ShowServiceContactBusPhoneEmail the service
		/// contact gets it and the sales and payables contacts get null. The payables cost center
		/// is built with no effect.
		/// </summary>
		private static ColumnBuilder VendorColumns(PathToVendorRow Vendor, FieldSelect effect = null) {
			return ColumnBuilder.New(Vendor,
				CodeDescColumnBuilder.New(Vendor, FieldSelectMethods.XIDIfOneOf(effect, ShowForVendor, ShowXID, ShowSalesContactBusPhoneEmail, ShowServiceContactBusPhoneEmail, ShowPayablesContactBusPhoneEmail)),
				CodeDescColumnBuilder.New(Vendor.F.VendorCategoryID, FieldSelectMethods.XIDIfOneOf(effect, ShowForVendor)),
				ContactColumns(Vendor.F.SalesContactID, effect == ShowSalesContactBusPhoneEmail ? ShowContactBusPhoneEmail : null),
				TblColumnNode.New(Vendor.F.AccountNumber, FieldSelectMethods.ShowIfOneOf(effect, ShowForVendor)),
				ContactColumns(Vendor.F.ServiceContactID, effect == ShowServiceContactBusPhoneEmail ? ShowContactBusPhoneEmail : null),
				ContactColumns(Vendor.F.PayablesContactID, effect == ShowPayablesContactBusPhoneEmail ? ShowContactBusPhoneEmail : null),
				CodeDescColumnBuilder.New(Vendor.F.PaymentTermID, FieldSelectMethods.XIDIfOneOf(effect, ShowForVendor)),
				CostCenterColumns(Vendor.F.AccountsPayableCostCenterID)
			);
		}
		#endregion

		#region AccountingTransactionReport/InventoryVisitsReport
		/// <summary>
		/// Resolves the transaction link and passes the caller's quantity and cost nodes through
		/// unchanged.
		/// </summary>
		private static ColumnBuilder AccountingTransactionColumns(PathToAccountingTransactionLink accountingTransaction, FieldSelect effect = null, Dalsavik.Libraries.Presentation.TblLayoutNode quantityToShow = null, Dalsavik.Libraries.Presentation.TblLayoutNode costToShow = null) {
			return AccountingTransactionColumns(accountingTransaction.PathToReferencedRow, effect, quantityToShow, costToShow);
		}
		/// <summary>
		/// quantityToShow goes right after the two dates and may be null. costToShow replaces the
		/// default cost column, which sums into the footer and uses ShowAlways. The From and To
		/// cost centers are added with no effect. IsCorrection is read through the linked
		/// AccountingTransactionVariants row.
		/// </summary>
		private static ColumnBuilder AccountingTransactionColumns(PathToAccountingTransactionRow accountingTransaction, FieldSelect effect = null, Dalsavik.Libraries.Presentation.TblLayoutNode quantityToShow = null, Dalsavik.Libraries.Presentation.TblLayoutNode costToShow = null) {
			return ColumnBuilder.New(accountingTransaction,
				DateHHMMColumnNode(accountingTransaction.F.EntryDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
				DateHHMMColumnNode(accountingTransaction.F.EffectiveDate, FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowAll)),
				quantityToShow,
				// Note: Report elements/columns that are conditionally visible cannot take footer control (since we filter before costing)
				costToShow ?? TblColumnNode.New(accountingTransaction.F.Cost, FooterAggregateCol.Sum(), FieldSelect.ShowAlways),
				CostCenterColumns(accountingTransaction.F.FromCostCenterID),
				CostCenterColumns(accountingTransaction.F.ToCostCenterID),
				TblColumnNode.New(accountingTransaction.F.Id.L.AccountingTransactionVariants.AccountingTransactionID.F.IsCorrection),
				TblColumnNode.New(accountingTransaction.F.AccountingSystemTransactionID, FieldSelectMethods.ShowIfOneOf(effect, ShowAll))
			);
		}

		/// <summary>
		/// Construct the Code/Desc/(GL Account) Columns for a CostCenterColumns
		/// </summary>
		/// <param name="effect"></param>
		/// <returns></returns>
		private static ColumnBuilder CostCenterColumns(PathToCostCenterLink CostCenter, FieldSelect effect = null) {
			// Both the code/desc columns and the general ledger account column carry
			// AccountingFeatureArg. The account column additionally needs effect to be ShowAll.
			// Every caller in this file passes no effect here.
			return CodeDescColumnBuilder.New(CostCenter, effect, AccountingFeatureArg)
				.Concat(
					TblColumnNode.New(CostCenter.F.GeneralLedgerAccount, AccountingFeatureArg, FieldSelectMethods.ShowIfOneOf(effect, ShowAll))
				);
		}
		#endregion

		#region WorkOrderExpense
		/// <summary>
		/// The builder is rooted at the referenced row, while code/desc is given the link itself.
		/// The three FilterAs flags have no FieldSelect, so they are independent of effect.
		/// </summary>
		private static ColumnBuilder WorkOrderExpenseCategoryColumns(PathToWorkOrderExpenseCategoryLink WorkOrderExpenseCategory, FieldSelect effect = null) {
			return ColumnBuilder.New(WorkOrderExpenseCategory.PathToReferencedRow,
					CodeDescColumnBuilder.New(WorkOrderExpenseCategory, effect, TIGeneralMB3.AccountingFeatureArg),
					TblColumnNode.New(WorkOrderExpenseCategory.F.FilterAsItem),
					TblColumnNode.New(WorkOrderExpenseCategory.F.FilterAsLabor),
					TblColumnNode.New(WorkOrderExpenseCategory.F.FilterAsMiscellaneous)
				);
		}
		/// <summary>
		/// Resolves the entry link to its row and forwards showModel.
		/// </summary>
		private static ColumnBuilder WorkOrderExpenseModelEntryColumns(PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntry, FieldSelect effect = null, bool showModel = true) {
			return WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModelEntry.PathToReferencedRow, effect, showModel);
		}
		/// <summary>
		/// When showModel is true, the model columns are built with showEntry false, so a model
		/// nested inside an entry does not list its entries again. ShowAll is narrowed to ShowXID
		/// for the category, so a full entry listing shows only the category's identity. Any other
		/// effect is passed through unchanged.
		/// </summary>
		private static ColumnBuilder WorkOrderExpenseModelEntryColumns(PathToWorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntry, FieldSelect effect = null, bool showModel = true) {
			return ColumnBuilder.New(WorkOrderExpenseModelEntry,
				showModel ? WorkOrderExpenseModelColumns(WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID, effect, false) : null,
				WorkOrderExpenseCategoryColumns(WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID, effect == ShowAll ? ShowXID : effect),
				CostCenterColumns(WorkOrderExpenseModelEntry.F.CostCenterID)
			);
		}
		/// <summary>
		/// Resolves the model link to its row and forwards showEntry.
		/// </summary>
		private static ColumnBuilder WorkOrderExpenseModelColumns(PathToWorkOrderExpenseModelLink WorkOrderExpenseModel, FieldSelect effect = null, bool showEntry = true) {
			return WorkOrderExpenseModelColumns(WorkOrderExpenseModel.PathToReferencedRow, effect, showEntry);
		}
		/// <summary>
		/// When showEntry is true, each of the six default entries is built with showModel left at
		/// true. Each entry therefore repeats the model's columns once, with showEntry false.
		/// Trace: model(showEntry true) → entry(showModel true) → model(showEntry false), which
		/// stops. Without the false arguments the two methods would call each other without end.
		/// </summary>
		private static ColumnBuilder WorkOrderExpenseModelColumns(PathToWorkOrderExpenseModelRow WorkOrderExpenseModel, FieldSelect effect = null, bool showEntry = true) {
			return ColumnBuilder.New(WorkOrderExpenseModel,
					CodeDescColumnBuilder.New(WorkOrderExpenseModel, effect, TIGeneralMB3.AccountingFeatureArg),
					CostCenterColumns(WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID),
					showEntry ? WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID, effect) : null,
					showEntry ? WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID, effect) : null,
					showEntry ? WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID, effect) : null,
					showEntry ? WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID, effect) : null,
					showEntry ? WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID, effect) : null,
					showEntry ? WorkOrderExpenseModelEntryColumns(WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID, effect) : null
				);
		}
		#endregion

		#region LaborWorkorder
		#region TradeList
		/// <summary>
		/// These are the columns that are really Employee.* columns.
		/// </summary>
		/// <param name="effect"></param>
		/// <returns></returns>
		private static ColumnBuilder EmployeeColumns(PathToEmployeeLink employee, FieldSelect effect = null) {
			// Resolves the employee link to its row.
			return EmployeeColumns(employee.PathToReferencedRow, effect);
		}
		/// <summary>
		/// The code column comes from the employee's related contact row, not from the employee.
		/// ShowXID shows only that code, while ShowAll also adds the description and the comment.
		/// </summary>
		private static ColumnBuilder EmployeeColumns(PathToEmployeeRow employee, FieldSelect effect = null) {
			return ColumnBuilder.New(employee,
				TblColumnNode.New(employee.F.ContactID.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXID)),
				TblColumnNode.New(employee.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
				TblColumnNode.New(employee.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowAll))
			);
		}
		#endregion
		/// <summary>
		/// These are the columns that are really Trade.* columns.
		/// </summary>
		/// <param name="effect"></param>
		/// <returns></returns>
		private static ColumnBuilder TradeColumns(PathToTradeLink trade, FieldSelect effect = null) {
			// A trade contributes only its code/desc columns, shaped by effect.
			return CodeDescColumnBuilder.New(trade, effect);
		}

		#region LaborInsideList
		/// <summary>
		/// Resolves the inside labor link to its row.
		/// </summary>
		private static ColumnBuilder LaborInsideColumns(PathToLaborInsideLink item, FieldSelect effect = null) {
			return LaborInsideColumns(item.PathToReferencedRow, effect);
		}
		private static ColumnBuilder LaborInsideColumns(PathToLaborInsideRow item, FieldSelect effect = null) {
			// Cost shows for ShowAll or ShowXIDAndCost, so a caller can ask for identity plus cost
			// without the rest. The nested cost center, employee and trade groups get no effect.
			return ColumnBuilder.New(item,
				CodeDescColumnBuilder.New(item, effect),
				TblColumnNode.New(item.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndCost)),
				CostCenterColumns(item.F.CostCenterID),
				EmployeeColumns(item.F.EmployeeID),
				TradeColumns(item.F.TradeID)
			);
		}
		#endregion

		#region LaborOutsideList
		/// <summary>
		/// Resolves the outside labor link to its row.
		/// </summary>
		private static ColumnBuilder LaborOutsideColumns(PathToLaborOutsideLink item, FieldSelect effect = null) {
			return LaborOutsideColumns(item.PathToReferencedRow, effect);
		}
		/// <summary>
		/// Outside labor names a vendor instead of an employee and cost center, and adds purchase
		/// order text, which shows only for ShowAll. Cost follows the same rule as inside labor.
		/// </summary>
		private static ColumnBuilder LaborOutsideColumns(PathToLaborOutsideRow item, FieldSelect effect = null) {
			return ColumnBuilder.New(item,
				CodeDescColumnBuilder.New(item, effect),
				TblColumnNode.New(item.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndCost)),
				TblColumnNode.New(item.F.PurchaseOrderText, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
				VendorColumns(item.F.VendorID),
				TradeColumns(item.F.TradeID)
				);
		}
		#endregion
		#endregion

		#region OtherWorkorder
		#region OtherWorkInsideList
		/// <summary>
		/// Resolves the inside other-work link to its row.
		/// </summary>
		private static ColumnBuilder OtherWorkInsideColumns(PathToOtherWorkInsideLink item, FieldSelect effect = null) {
			return OtherWorkInsideColumns(item.PathToReferencedRow, effect);
		}
		/// <summary>
		/// Uses the same column shape as inside labor: cost under ShowAll or ShowXIDAndCost, then
		/// cost center, employee and trade with no effect.
		/// </summary>
		private static ColumnBuilder OtherWorkInsideColumns(PathToOtherWorkInsideRow item, FieldSelect effect = null) {
			return ColumnBuilder.New(item,
				CodeDescColumnBuilder.New(item, effect),
				TblColumnNode.New(item.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndCost)),
				CostCenterColumns(item.F.CostCenterID),
				EmployeeColumns(item.F.EmployeeID),
				TradeColumns(item.F.TradeID)
			);
		}
		#endregion

		#region OtherWorkOutsideList
		/// <summary>
		/// Resolves the outside other-work link to its row.
		/// </summary>
		private static ColumnBuilder OtherWorkOutsideColumns(PathToOtherWorkOutsideLink item, FieldSelect effect = null) {
			return OtherWorkOutsideColumns(item.PathToReferencedRow, effect);
		}
		/// <summary>
		/// Uses the same column shape as outside labor: cost, purchase order text under ShowAll
		/// only, then vendor and trade groups with no effect.
		/// </summary>
		private static ColumnBuilder OtherWorkOutsideColumns(PathToOtherWorkOutsideRow item, FieldSelect effect = null) {
			return ColumnBuilder.New(item,
				CodeDescColumnBuilder.New(item, effect),
				TblColumnNode.New(item.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndCost)),
				TblColumnNode.New(item.F.PurchaseOrderText, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
				VendorColumns(item.F.VendorID),
				TradeColumns(item.F.TradeID)
				);
		}
		#endregion
		#endregion
	}
}
