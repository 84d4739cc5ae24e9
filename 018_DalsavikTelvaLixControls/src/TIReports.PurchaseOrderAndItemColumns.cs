using System;
using System.Drawing;
using System.Drawing.Printing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.TelvaLix.Database;
using System.IO;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;

#pragma warning disable CA1062
// The current Exception Recovery and design guidelines say outer-most external-facing functions must not throw exceptions
// anywhere but in documented situations. Normally this means making a complete pass over the code, adding code to detect and
// handle/wrap exceptions some future maintainer might add without updating this code (see IOException). But the CA1062 rule seems to
// be asserting an artificial rule (from a shared-development perspective) that is stronger than "public methods don't throw exceptions"
// so we exempt these files from the checking by that rule.
namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Constants to be interpreted by TableControls in FieldSelect options to indicate visibility of fields
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
		#region Table definitions and helper functions
		#region Table definitions
		#region PurchaseOrderStateHistory
		/// <summary>
		/// Return a column set for a PurchaseOrderStateHistory table.
		/// </summary>
		/// <param name="pathToRow">The path to the row defining the PurchaseOrderStateHistory, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the PurchaseOrderStateHistory or null if pathToRow is null.</returns>
		private static ColumnBuilder PurchaseOrderStateHistoryColumns(dsMB.PathClass.PathToPurchaseOrderStateHistoryRow pathToRow, FieldSelect effect = null)
			=> ColumnBuilder.New(pathToRow,
					  DateHHMMColumnNode(pathToRow.F.EffectiveDate, FieldSelectMethods.ShowIfOneOf(effect, ShowStateHistory, ShowXID)),
					  CodeDescColumnBuilder.New(pathToRow.F.PurchaseOrderStateID, FieldSelectMethods.XIDIfOneOf(effect, ShowStateHistory, ShowXIDAndCurrentStateHistoryState)),
					  CodeDescColumnBuilder.New(pathToRow.F.PurchaseOrderStateHistoryStatusID, FieldSelectMethods.XIDIfOneOf(effect, ShowStateHistory)),
					  DateHHMMColumnNode(pathToRow.F.EntryDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
					  TblColumnNode.New(pathToRow.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
					  UserColumns(pathToRow.F.UserID)
				 );
		/// <summary>
		/// Adds two derived columns to the base state history set, which is always built with
		/// ShowStateHistory whatever effect is passed; the effect argument here is ignored. The end
		/// date is read through the report row's link to the next state history record, so a record
		/// that is still current has no end date. The duration column's value comes from
		/// CommonExpressions.PurchaseOrderStateHistoryDuration rather than a stored field. It is
		/// shown in details by default, formatted as days, hours and minutes, while the end date is
		/// hidden by default and shown as a date only. Both keys are placed in the same key context
		/// as the row, so their labels read as belonging to that state history.
		/// </summary>
		private static ColumnBuilder PurchaseOrderStateHistoryAndExtraColumns(dsMB.PathClass.PathToPurchaseOrderStateHistoryRow pathToRow, FieldSelect effect = null)
			=> ColumnBuilder.New(pathToRow,
					  PurchaseOrderStateHistoryColumns(pathToRow, ShowStateHistory),
					  // Only the Report view and Analysis should see this one
					  TblColumnNode.New(SameKeyContextAs.K(KB.K("End Date"), pathToRow),
						   pathToRow.F.Id.L.PurchaseOrderStateHistoryReport.PreviousPurchaseOrderStateHistoryID.F.PurchaseOrderStateHistoryID.F.EffectiveDate,
						   DefaultShowInDetailsCol.Hide(),
						   RDLReport.DateOnlyFmt
					  ),
					  TblQueryValueNode.New(SameKeyContextAs.K(KB.K("State Duration"), pathToRow),
						   new TblQueryExpression(CommonExpressions.PurchaseOrderStateHistoryDuration(pathToRow.F)),
						   DefaultShowInDetailsCol.Show(),
						   RDLReport.DHMFmt
					  )
				 );
		#endregion
		#region PurchaseOrder
		/// <summary>
		/// Return a column set for a PurchaseOrder table.
		/// </summary>
		/// <param name="purchaseOrder">The path to the row defining the PurchaseOrder, or null if none is available.</param>
		/// <param name="purchaseOrderReport">The path to the row containing the corresponding report for this purchase order.</param>
		/// <param name="purchaseOrderFormReport">The path to the row defining additional information about the purchase order that is only relevant for printing a form.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the PurchaseOrder or null if pathToRow is null.</returns>
		private static ColumnBuilder PurchaseOrderColumns(dsMB.PathClass.PathToPurchaseOrderLink purchaseOrder, dsMB.PathClass.PathToPurchaseOrderExtrasRow purchaseOrderReport, dsMB.PathClass.PathToPurchaseOrderFormReportRow purchaseOrderFormReport = null, FieldSelect effect = null)
			=> PurchaseOrderColumns(purchaseOrder.PathToReferencedRow, purchaseOrderReport, purchaseOrderFormReport, effect);
		/// <summary>
		/// The invoice contact comes only from the form report row. When purchaseOrderFormReport is
		/// null that entry is null, and the contact columns are left out rather than pointing at a
		/// row that is not joined. Most fields from PurchaseOrderExtras are ShowNever: they exist
		/// so reports and analysis can pick them, not for default display.
		/// </summary>
		private static ColumnBuilder PurchaseOrderColumns(dsMB.PathClass.PathToPurchaseOrderRow purchaseOrder, dsMB.PathClass.PathToPurchaseOrderExtrasRow purchaseOrderReport, dsMB.PathClass.PathToPurchaseOrderFormReportRow purchaseOrderFormReport = null, FieldSelect effect = null) {
			// Filter passed down to the vendor and invoice-contact columns. The purchase order
			// form asks for the vendor's sales contact with business phone and email; the summary
			// view asks for only the vendor's identifying code. Any other effect leaves it null,
			// which gives the vendor columns their default visibility.
			FieldSelect s = null;
			// Compared by reference against the shared FieldSelect instances, so only those exact
			// objects select these variants. An equivalent FieldSelect built elsewhere falls
			// through and leaves s null.
			if (effect == ShowForPurchaseOrder)
				s = ShowSalesContactBusPhoneEmail;
			else if (effect == ShowForPurchaseOrderSummary)
				s = ShowXID;

			// Columns are grouped into the report's layout sections in this order: number first,
			// vendor and terms on the left, dates, state and shipping on the right, then an empty
			// list-value section, then the multi-line text fields. The two purchase totals are
			// appended last, outside any section, and are summed in the footer. They are never
			// shown in detail, so they appear only as aggregates or where a report asks for them.
			return ColumnBuilder.New(purchaseOrder,
					 TblColumnNode.New(purchaseOrder.F.Number, FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowAll, ShowForPurchaseOrderSummary))
					 )
					 .ColumnSection(TabularReport.LeftColumnFmtId,
						 VendorColumns(purchaseOrder.F.VendorID, s),
						 CodeDescColumnBuilder.New(purchaseOrder.F.PurchaseOrderCategoryID),
						 CodeDescColumnBuilder.New(purchaseOrder.F.PaymentTermID, FieldSelectMethods.XIDIfOneOf(effect, ShowForPurchaseOrder))
						  )
					 .ColumnSection(TabularReport.RightColumnFmtId,
						  TblColumnNode.New(purchaseOrder.F.RequiredByDate, RDLReport.DateOnlyFmt, FieldSelectMethods.ShowIfOneOf(effect, ShowForPurchaseOrder)),
						  PurchaseOrderStateHistoryColumns(purchaseOrder.F.CurrentPurchaseOrderStateHistoryID),
						  CodeDescColumnBuilder.New(purchaseOrder.F.ShippingModeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForPurchaseOrder)),
						  TblQueryValueNode.New(
							   purchaseOrder.F.ShipToLocationID.Key(),
							   LocationDetailExpression(purchaseOrder.F.ShipToLocationID.PathToReferencedRow, true),
							   Fmt.SetFontStyle(FontStyle.Bold),
							   FieldSelectMethods.ShowIfOneOf(effect, ShowForPurchaseOrder)
						  ),

						  CodeDescColumnBuilder.New(purchaseOrder.F.ProjectID),
						  (purchaseOrderFormReport == null) ? null : ContactColumns(purchaseOrderFormReport.F.InvoiceContactID, (effect == ShowForPurchaseOrder) ? ShowContactBusPhoneEmail : ShowXID),
						  // Extra items from the xxxReport PurchaseOrderExtras version of the table.
						  TblColumnNode.New(purchaseOrderReport.F.PurchaseOrderAssigneesAsText, FieldSelectMethods.ShowIfOneOf(effect, ShowForPurchaseOrder)),
						  TblColumnNode.New(purchaseOrderReport.F.CreatedDate, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.IssuedDate, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.EndedDateIfEnded, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.EarliestIssuedDate, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.EarliestEndDate, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.InNewDuration, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.InIssuedDuration, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.Lifetime, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.CompletedNormally, FieldSelect.ShowNever),
						  TblColumnNode.New(purchaseOrderReport.F.VarianceInReceiveTime, FieldSelect.ShowNever),
						  // Extra items from the Report PurchaseOrder table.
						  TblColumnNode.New(purchaseOrder.F.SelectPrintFlag, FieldSelect.ShowNever)
						  )
					 .ColumnSection(TabularReport.LVPRowsFmtId)
					 .ColumnSection(TabularReport.MultiLineRowsFmtId,
						 TblColumnNode.New(purchaseOrder.F.Subject, Fmt.SetFontStyle(FontStyle.Bold), FieldSelectMethods.ShowIfOneOf(effect, ShowForPurchaseOrder, ShowForPurchaseOrderSummary)),
						 TblColumnNode.New(purchaseOrder.F.CommentToVendor, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowForPurchaseOrder)),
						 TblColumnNode.New(purchaseOrder.F.Comment, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowForPurchaseOrder))
						  )
					  .Concat(
						 TblColumnNode.New(purchaseOrder.F.TotalPurchase, FooterAggregateCol.Sum(), FieldSelect.ShowNever),
						 TblColumnNode.New(purchaseOrder.F.TotalReceive, FooterAggregateCol.Sum(), FieldSelect.ShowNever)
					);
		}
		#endregion
		#region Receipt
		/// <summary>
		/// Return a column set for a Receipt table.
		/// </summary>
		/// <param name="receipt">The path to the row defining the Receipt, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the Receipt or null if pathToRow is null.</returns>
		private static ColumnBuilder ReceiptColumns(dsMB.PathClass.PathToReceiptLink receipt, FieldSelect effect = null)
			=> ColumnBuilder.New(receipt.PathToReferencedRow,
						  TblColumnNode.New(receipt.F.Waybill, FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowAll)),
						  DateHHMMColumnNode(receipt.F.EntryDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(receipt.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(receipt.F.Reference, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(receipt.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowAll))
				 );
		#endregion
		#region ItemIssueCode
		/// <summary>
		/// Return a column set for a ItemIssueCode table.
		/// </summary>
		/// <param name="ItemIssueCode">The path to the row defining the ItemIssueCode, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the ItemIssueCode or null if pathToRow is null.</returns>
		private static ColumnBuilder ItemIssueCodeColumns(dsMB.PathClass.PathToItemIssueCodeLink ItemIssueCode, FieldSelect effect = null)
			=> ItemIssueCodeColumns(ItemIssueCode.PathToReferencedRow, effect);
		/// <summary>
		/// The effect is passed straight to the code/description builder, so a caller's filter
		/// controls only the code itself. The cost center columns always use their own defaults.
		/// </summary>
		private static ColumnBuilder ItemIssueCodeColumns(dsMB.PathClass.PathToItemIssueCodeRow ItemIssueCode, FieldSelect effect = null)
			=> ColumnBuilder.New(ItemIssueCode,
						  CodeDescColumnBuilder.New(ItemIssueCode, effect),
						  CostCenterColumns(ItemIssueCode.F.CostCenterID)
				 );
		#endregion
		#region ItemAdjustmentCode
		/// <summary>
		/// Return a column set for a ItemAdjustmentCode table.
		/// </summary>
		/// <param name="ItemAdjustmentCode">The path to the row defining the ItemAdjustmentCode, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the ItemAdjustmentCode or null if pathToRow is null.</returns>
		private static ColumnBuilder ItemAdjustmentCodeColumns(dsMB.PathClass.PathToItemAdjustmentCodeLink ItemAdjustmentCode, FieldSelect effect = null)
			=> ItemAdjustmentCodeColumns(ItemAdjustmentCode.PathToReferencedRow, effect);
		/// <summary>
		/// Same shape as the issue code set: the effect applies to the code and description only,
		/// and the cost center columns ignore it.
		/// </summary>
		private static ColumnBuilder ItemAdjustmentCodeColumns(dsMB.PathClass.PathToItemAdjustmentCodeRow ItemAdjustmentCode, FieldSelect effect = null)
			=> ColumnBuilder.New(ItemAdjustmentCode,
						  CodeDescColumnBuilder.New(ItemAdjustmentCode, effect),
						  CostCenterColumns(ItemAdjustmentCode.F.CostCenterID)
				 );
		#endregion
		#region Item
		/// <summary>
		/// Return a column set for a Item table.
		/// </summary>
		/// <param name="item">The path to the row defining the Item, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the Item or null if pathToRow is null.</returns>
		private static ColumnBuilder ItemColumns(dsMB.PathClass.PathToItemLink item, FieldSelect effect = null)
			=> ItemColumns(item.PathToReferencedRow, effect);
		/// <summary>
		/// The stock and cost quantities are each tied to a feature group, so each column exists
		/// only when its group is enabled. On-order needs purchasing and inventory, on-hand and
		/// on-reserve need the storeroom group, and available and unit cost need storeroom or item
		/// resources. ShowAvailable is meant for pickers that need availability, unit of measure
		/// and unit cost but not the other stock figures.
		/// </summary>
		private static ColumnBuilder ItemColumns(dsMB.PathClass.PathToItemRow item, FieldSelect effect = null)
			=> ColumnBuilder.New(item,
						  CodeDescColumnBuilder.New(item, FieldSelectMethods.XIDIfOneOf(effect, ShowForItem, ShowXID, ShowXIDAndUOM)),
						  CodeDescColumnBuilder.New(item.F.ItemCategoryID, FieldSelectMethods.XIDIfOneOf(effect, ShowForItem)),
						  TblColumnNode.New(item.F.OnHand, new FeatureGroupArg(xyzzy.StoreroomGroup), FieldSelectMethods.ShowIfOneOf(effect, ShowForItem)),
						  TblColumnNode.New(item.F.OnReserve, new FeatureGroupArg(xyzzy.StoreroomGroup), FieldSelectMethods.ShowIfOneOf(effect, ShowForItem)),
						  TblColumnNode.New(item.F.OnOrder, new FeatureGroupArg(xyzzy.PurchasingAndInventoryGroup), FieldSelectMethods.ShowIfOneOf(effect, ShowForItem)),
						  TblColumnNode.New(item.F.Available, new FeatureGroupArg(xyzzy.StoreroomOrItemResourcesGroup), FieldSelectMethods.ShowIfOneOf(effect, ShowAvailable, ShowForItem)),
						  CodeDescColumnBuilder.New(item.F.UnitOfMeasureID, FieldSelectMethods.XIDIfOneOf(effect, ShowForItem, ShowXIDAndUOM, ShowAvailable)),
						  TblColumnNode.New(item.F.UnitCost, new FeatureGroupArg(xyzzy.StoreroomOrItemResourcesGroup), FieldSelectMethods.ShowIfOneOf(effect, ShowAvailable, ShowForItem)),
						  TblColumnNode.New(item.F.TotalCost, FooterAggregateCol.Sum(), FieldSelectMethods.ShowIfOneOf(effect, ShowForItem))
				 );
		#endregion
		#region ActualItemLocation
		/// <summary>
		/// Return a column set for a ActualItemLocation table.
		/// </summary>
		/// <param name="actualItemLocation">The path to the row defining the ActualItemLocation, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <param name="locationPickerTbl">The location picker to be used. May be left null if the caller wants not control for this, which is normal.</param>
		/// <returns>Columns for the ActualItemLocation or null if pathToRow is null.</returns>
		private static ColumnBuilder ActualItemLocationColumns(dsMB.PathClass.PathToActualItemLocationLink actualItemLocation, FieldSelect effect = null, DelayedCreateTbl locationPickerTbl = null)
			=> ActualItemLocationColumns(actualItemLocation.PathToReferencedRow, effect, locationPickerTbl);
		/// <summary>
		/// The item and location columns come first so that sorting and grouping by location code
		/// apply before the quantity columns. ShowXIDAndOnHand shows the on-hand quantity and the
		/// unit and total costs without the minimum, maximum and reserve figures. Total cost gets a
		/// footer aggregate built from the default value rather than an explicit Sum.
		/// </summary>
		private static ColumnBuilder ActualItemLocationColumns(dsMB.PathClass.PathToActualItemLocationRow actualItemLocation, FieldSelect effect = null, DelayedCreateTbl locationPickerTbl = null)
			=> ColumnBuilder.New(actualItemLocation,
						  ItemLocationColumns(actualItemLocation.F.ItemLocationID, effect, locationPickerTbl),
						  TblColumnNode.New(actualItemLocation.F.EffectiveMinimum, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(actualItemLocation.F.EffectiveMaximum, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(actualItemLocation.F.OnHand, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndOnHand)),
						  TblColumnNode.New(actualItemLocation.F.OnOrder, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(actualItemLocation.F.OnReserve, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(actualItemLocation.F.Available, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
						  TblColumnNode.New(actualItemLocation.F.UnitCost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndOnHand)),
						  TblColumnNode.New(actualItemLocation.F.TotalCost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndOnHand), new FooterAggregateCol(default))
				 );
		/// <summary>
		/// Return a column set for the referenced ItemLocation.
		/// </summary>
		/// <param name="itemLocation">The path to the row defining the ItemLocation, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <param name="locationPickerTbl">The location picker to be used. May be left null if the caller wants not control for this, which is normal.</param>
		/// <returns>Columns for the ItemLocation or null if pathToRow is null.</returns>

		private static ColumnBuilder ItemLocationColumns(dsMB.PathClass.PathToItemLocationLink itemLocation, FieldSelect effect = null, DelayedCreateTbl locationPickerTbl = null)
			=> ColumnBuilder.New(itemLocation.PathToReferencedRow,
						  TblColumnNode.New(itemLocation.F.LocationID,
							   Fmt.SetPickFrom(locationPickerTbl ?? TILocations.AllStorageBrowseTblCreator),
							   new AllowShowInDetailsChangeCol(false),
							   DefaultShowInDetailsCol.Hide()
				 ),
						  TblColumnNode.New(itemLocation.F.LocationID.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowXID), new MapSortCol(new Expression.Map(RDLReport.LocationSort))
				 ),
			ItemPriceColumns(itemLocation.F.ItemPriceID, effect)
			);

		/// <summary>
		/// Return a column set for a ItemPrice table.
		/// </summary>
		/// <param name="itemPriceID">The path to the row defining the ItemPrice, or null if none is available.</param>
		/// <param name="effect">True to include normally hidden column, false to not.</param>
		/// <returns>Columns for the ItemPrice or null if pathToRow is null.</returns>
		private static ColumnBuilder ItemPriceColumns(dsMB.PathClass.PathToItemPriceLink itemPriceID, FieldSelect effect = null)
			=> ItemPriceColumns(itemPriceID.PathToReferencedRow, effect);
		#endregion
		#endregion
		#endregion
	}
}
