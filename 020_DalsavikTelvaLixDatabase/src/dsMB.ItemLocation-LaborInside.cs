/*
 * Typed access layer over data tables for item locations, item transfers and inside labor. Each
 * table class builds a lazily created FAccessor that looks up its columns by name. It drops that
 * FAccessor whenever the column collection changes, so the next access repeats the lookup. Each
 * row class has its own lazily built FAccessor, which reads values through the table's current
 * column cache and converts them with the schema field's EffectiveType. Parent and child
 * navigation goes through dsMB.Path fields, and the results are cast to typed rows or arrays. Rows
 * are created either by DataTable's own NewRow machinery or through the owning DBDataSet's
 * DB.AddNewRowAndBases.
 */
using System;
using System.Data;
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Security.Principal;
using System.Collections.Generic;
namespace Dalsavik.TelvaLix.Database {
public partial class dsMB {
public partial class ItemLocationRow : DataRow {

		/// <summary>
		/// Typed view of one ItemLocation row. Every getter fetches the raw value with the table's
		/// cached column reference, passes it through GenericAsNativeType with the target type, and
		/// casts the result. Only Hidden, ItemID, LocationID and ItemPriceID have setters; Id,
		/// Code, ActualItemLocationID and TemplateItemLocationID can only be read through this
		/// accessor.
		/// </summary>
		[Invariant]
		public class FAccessor {
			/// <summary>
			/// The cast throws InvalidCastException if the row belongs to a table of any other
			/// type, so this accessor can only be built for rows of an ItemLocationDataTable.
			/// </summary>
			public FAccessor(dsMB.ItemLocationRow this_row) {
				this_table = (dsMB.ItemLocationDataTable)this_row.Table;
				this.this_row = this_row;
			}
			/// <summary>
			/// Kept so each getter can reach this_table.F. That property is read afresh on every
			/// access, so a cache rebuilt after a column change is picked up without recreating
			/// this accessor.
			/// </summary>
			private readonly dsMB.ItemLocationDataTable this_table;
			private readonly dsMB.ItemLocationRow this_row;
			public System.Guid Id {
				get {
					// Conversion runs on every read and nothing is cached here, so a value changed
					// in the row is seen on the next get.
					return (System.Guid)dsMB.Schema.T.ItemLocation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
				}
			}
			public System.String Code {
				get {
					return (System.String)dsMB.Schema.T.ItemLocation.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(System.String));
				}
			}
			public System.Nullable<System.DateTime> Hidden {
				get {
					return (System.Nullable<System.DateTime>)dsMB.Schema.T.ItemLocation.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>));
				}
				set {
					// Writes store the value exactly as given, with no EffectiveType conversion;
					// only the getters convert.
					this_table.F.Hidden[this_row] = value ;
				}
			}
			public System.Guid ItemID {
				get {
					return (System.Guid)dsMB.Schema.T.ItemLocation.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row],typeof(System.Guid));
				}
			set {
					this_table.F.ItemID[this_row] = value ;
				}
			}
			public System.Guid LocationID {
				get {
					return (System.Guid)dsMB.Schema.T.ItemLocation.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row],typeof(System.Guid));
				}
			set {
					this_table.F.LocationID[this_row] = value ;
				}
			}
			public System.Nullable<System.Guid> ItemPriceID {
				get {
					return (System.Nullable<System.Guid>)dsMB.Schema.T.ItemLocation.F.ItemPriceID.EffectiveType.GenericAsNativeType(this_table.F.ItemPriceID[this_row],typeof(System.Nullable<System.Guid>));
				}
				set {
					this_table.F.ItemPriceID[this_row] = value ;
				}
			}
			/// <summary>
			/// No setter, so this value cannot be changed through the typed accessor.
			/// </summary>
			public System.Nullable<System.Guid> ActualItemLocationID {
				get {
					return (System.Nullable<System.Guid>)dsMB.Schema.T.ItemLocation.F.ActualItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ActualItemLocationID[this_row],typeof(System.Nullable<System.Guid>));
				}
			}
			public System.Nullable<System.Guid> TemplateItemLocationID {
				get {
					return (System.Nullable<System.Guid>)dsMB.Schema.T.ItemLocation.F.TemplateItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.TemplateItemLocationID[this_row],typeof(System.Nullable<System.Guid>));
				}
			}
		}
		/// <summary>
		/// Each Get…ChildRows method passes this row to one dsMB.Path field's GetChildRows and
		/// casts the returned array to the typed row array. The method name pairs the child table
		/// with the column that refers to this location.
		/// </summary>
		public dsMB.ItemActivityRow[] GetItemActivityItemLocationIDChildRows() {
			return (dsMB.ItemActivityRow[]) (dsMB.Path.T.ItemActivity.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemActivityReportRow[] GetItemActivityReportItemLocationIDChildRows() {
			return (dsMB.ItemActivityReportRow[]) (dsMB.Path.T.ItemActivityReport.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemAdjustmentRow[] GetItemAdjustmentItemLocationIDChildRows() {
			return (dsMB.ItemAdjustmentRow[]) (dsMB.Path.T.ItemAdjustment.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemCountValueRow[] GetItemCountValueItemLocationIDChildRows() {
			return (dsMB.ItemCountValueRow[]) (dsMB.Path.T.ItemCountValue.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemIssueRow[] GetItemIssueItemLocationIDChildRows() {
			return (dsMB.ItemIssueRow[]) (dsMB.Path.T.ItemIssue.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemLocationReportRow[] GetItemLocationReportItemLocationIDChildRows() {
			return (dsMB.ItemLocationReportRow[]) (dsMB.Path.T.ItemLocationReport.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemRestockingRow[] GetItemRestockingItemLocationIDChildRows() {
			return (dsMB.ItemRestockingRow[]) (dsMB.Path.T.ItemRestocking.F.ItemLocationID.GetChildRows(this));
		}
		/// <summary>
		/// ItemRestockingReport refers to a location through two columns. This lookup follows
		/// ShortStockedItemLocationID only; the next method follows SupplyingItemLocationID.
		/// </summary>
		public dsMB.ItemRestockingReportRow[] GetItemRestockingReportShortStockedItemLocationIDChildRows() {
			return (dsMB.ItemRestockingReportRow[]) (dsMB.Path.T.ItemRestockingReport.F.ShortStockedItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemRestockingReportRow[] GetItemRestockingReportSupplyingItemLocationIDChildRows() {
			return (dsMB.ItemRestockingReportRow[]) (dsMB.Path.T.ItemRestockingReport.F.SupplyingItemLocationID.GetChildRows(this));
		}
		/// <summary>
		/// Transfers are looked up separately by source and destination column. This method returns
		/// rows reached through FromItemLocationID, and the next one those reached through
		/// ToItemLocationID.
		/// </summary>
		public dsMB.ItemTransferRow[] GetItemTransferFromItemLocationIDChildRows() {
			return (dsMB.ItemTransferRow[]) (dsMB.Path.T.ItemTransfer.F.FromItemLocationID.GetChildRows(this));
		}
		public dsMB.ItemTransferRow[] GetItemTransferToItemLocationIDChildRows() {
			return (dsMB.ItemTransferRow[]) (dsMB.Path.T.ItemTransfer.F.ToItemLocationID.GetChildRows(this));
		}
		public dsMB.TemplateItemLocationRow[] GetTemplateItemLocationItemLocationIDChildRows() {
			return (dsMB.TemplateItemLocationRow[]) (dsMB.Path.T.TemplateItemLocation.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.LocationDerivationsAndItemLocationsRow[] GetLocationDerivationsAndItemLocationsItemLocationIDChildRows() {
			return (dsMB.LocationDerivationsAndItemLocationsRow[]) (dsMB.Path.T.LocationDerivationsAndItemLocations.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportItemLocationIDChildRows() {
			return (dsMB.PurchaseOrderTemplateReportRow[]) (dsMB.Path.T.PurchaseOrderTemplateReport.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.POLineItemTemplateRow[] GetPOLineItemTemplateItemLocationIDChildRows() {
			return (dsMB.POLineItemTemplateRow[]) (dsMB.Path.T.POLineItemTemplate.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.POLineItemRow[] GetPOLineItemItemLocationIDChildRows() {
			return (dsMB.POLineItemRow[]) (dsMB.Path.T.POLineItem.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ReceiveItemPORow[] GetReceiveItemPOItemLocationIDChildRows() {
			return (dsMB.ReceiveItemPORow[]) (dsMB.Path.T.ReceiveItemPO.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ReceiveItemNonPORow[] GetReceiveItemNonPOItemLocationIDChildRows() {
			return (dsMB.ReceiveItemNonPORow[]) (dsMB.Path.T.ReceiveItemNonPO.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ReceivingReportRow[] GetReceivingReportItemLocationIDChildRows() {
			return (dsMB.ReceivingReportRow[]) (dsMB.Path.T.ReceivingReport.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.DemandItemRow[] GetDemandItemItemLocationIDChildRows() {
			return (dsMB.DemandItemRow[]) (dsMB.Path.T.DemandItem.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.WorkOrderTemporaryStorageRow[] GetWorkOrderTemporaryStorageItemLocationIDChildRows() {
			return (dsMB.WorkOrderTemporaryStorageRow[]) (dsMB.Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.WorkOrderTemplateStorageRow[] GetWorkOrderTemplateStorageItemLocationIDChildRows() {
			return (dsMB.WorkOrderTemplateStorageRow[]) (dsMB.Path.T.WorkOrderTemplateStorage.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.DemandItemTemplateRow[] GetDemandItemTemplateItemLocationIDChildRows() {
			return (dsMB.DemandItemTemplateRow[]) (dsMB.Path.T.DemandItemTemplate.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ActiveTemporaryStorageWithItemAssignmentsRow[] GetActiveTemporaryStorageWithItemAssignmentsItemLocationIDChildRows() {
			return (dsMB.ActiveTemporaryStorageWithItemAssignmentsRow[]) (dsMB.Path.T.ActiveTemporaryStorageWithItemAssignments.F.ItemLocationID.GetChildRows(this));
		}
		public dsMB.ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesItemLocationIDChildRows() {
			return (dsMB.ExistingAndForecastResourcesRow[]) (dsMB.Path.T.ExistingAndForecastResources.F.ItemLocationID.GetChildRows(this));
		}
}
	/// <summary>
	/// Table of ItemTransfer rows, with typed add, remove, index and row-creation overrides layered
	/// on DBIDataTable.
	/// </summary>
	[Invariant]
public class ItemTransferDataTable : DBIDataTable {
		/// <summary>
		/// InitColumns creates the columns from the schema, so the name lookups in FAccessor can
		/// find them. The handler discards the cached FAccessor on every column add or remove; for
		/// example, adding a column after F was read makes the next F read look up all twelve names
		/// again.
		/// </summary>
		internal ItemTransferDataTable(DBI_Table tableSchema,IServer s) : base(tableSchema,s) {
			this.Schema.InitColumns(this);
			this.Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {  _F = null; };
		}
		/// <summary>
		/// Null until F is first read, and reset to null by the column-change handler.
		/// </summary>
		private FAccessor _F;
		internal FAccessor F {
			get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}
		}
		/// <summary>
		/// Holds the twelve ItemTransfer column references, resolved once by name.
		/// DataColumnCollection's string indexer returns null for an unknown name, so a column
		/// absent at build time leaves its field null until the next rebuild.
		/// </summary>
		internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn AccountingTransactionID;
			public readonly DBIDataColumn FromItemLocationID;
			public readonly DBIDataColumn ToItemLocationID;
			public readonly DBIDataColumn Quantity;
			public readonly DBIDataColumn CorrectionID;
			public readonly DBIDataColumn CorrectedQuantity;
			public readonly DBIDataColumn CorrectedCost;
			public readonly DBIDataColumn FromTotalQuantity;
			public readonly DBIDataColumn FromTotalCost;
			public readonly DBIDataColumn ToTotalQuantity;
			public readonly DBIDataColumn ToTotalCost;
			public FAccessor(dsMB.ItemTransferDataTable t) {
				Id = (DBIDataColumn)t.Columns["Id"];
				AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
				FromItemLocationID = (DBIDataColumn)t.Columns["FromItemLocationID"];
				ToItemLocationID = (DBIDataColumn)t.Columns["ToItemLocationID"];
				Quantity = (DBIDataColumn)t.Columns["Quantity"];
				CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
				CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
				CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				FromTotalQuantity = (DBIDataColumn)t.Columns["FromTotalQuantity"];
				FromTotalCost = (DBIDataColumn)t.Columns["FromTotalCost"];
				ToTotalQuantity = (DBIDataColumn)t.Columns["ToTotalQuantity"];
				ToTotalCost = (DBIDataColumn)t.Columns["ToTotalCost"];
			}
		}
		/// <summary>
		/// DataTable.Clone and Copy call this to get an empty table of the same type. Passing the
		/// same Schema and Server makes the new table's constructor run InitColumns against the
		/// same schema.
		/// </summary>
		protected override System.Data.DataTable CreateInstance() {
			return new dsMB.ItemTransferDataTable(this.Schema,this.Server);
		}
		/// <summary>
		/// Hidden from property grids and designers; it simply mirrors Rows.Count and is 0 for an
		/// empty table.
		/// </summary>
		[Browsable(false)]
		public int Count {
			get {
				return this.Rows.Count;
			}
		}
		/// <summary>
		/// With three rows, valid indexes are 0 to 2; index 3 makes DataRowCollection throw
		/// IndexOutOfRangeException.
		/// </summary>
		public dsMB.ItemTransferRow this [int index] {
			get {
				return (dsMB.ItemTransferRow)this.Rows[index];
			}
		}
		/// <summary>
		/// The row must be detached; DataRowCollection.Add throws ArgumentException for a row that
		/// already belongs to a table.
		/// </summary>
		public void AddItemTransferRow(dsMB.ItemTransferRow row) {
			this.Rows.Add(row);
		}
		/// <summary>
		/// Requires the table to sit in a DBDataSet. With no DataSet the cast yields null and the
		/// DB access throws NullReferenceException; any other DataSet type throws
		/// InvalidCastException. The new row comes back from AddNewRowAndBases already added and
		/// cast to ItemTransferRow.
		/// </summary>
		public dsMB.ItemTransferRow AddNewItemTransferRow() {
			return (dsMB.ItemTransferRow) ((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet,dsMB.Schema.T.ItemTransfer);
		}
		/// <summary>
		/// DataTable.NewRow routes here, which is the only place an ItemTransferRow is constructed;
		/// the row constructor is internal for that reason.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new ItemTransferRow(builder);
		}
		/// <summary>
		/// Lets DataTable build arrays typed as ItemTransferRow, so results such as those from
		/// Select can be cast to ItemTransferRow[].
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ItemTransferRow);
		}
		/// <summary>
		/// DataRowCollection.Remove deletes the row and accepts the change, so the row leaves the
		/// table without remaining as a pending deletion.
		/// </summary>
		public void RemoveItemTransferRow(dsMB.ItemTransferRow row) {
			this.Rows.Remove(row);
		}
}
	[Invariant]
public class ItemTransferRow : DataRow {

		/// <summary>
		/// Typed view of one ItemTransfer row. FromItemLocationID, ToItemLocationID, Quantity and
		/// CorrectionID can be set, and every other value is read-only here. CorrectedQuantity and
		/// CorrectedCost are nullable, while the From and To totals are not.
		/// </summary>
		[Invariant]
		public class FAccessor {
			/// <summary>
			/// Throws InvalidCastException if the row's table is not an ItemTransferDataTable.
			/// </summary>
			public FAccessor(dsMB.ItemTransferRow this_row) {
				this_table = (dsMB.ItemTransferDataTable)this_row.Table;
				this.this_row = this_row;
			}
			private readonly dsMB.ItemTransferDataTable this_table;
			private readonly dsMB.ItemTransferRow this_row;
			public System.Guid Id {
				get {
					return (System.Guid)dsMB.Schema.T.ItemTransfer.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
				}
			}
			public System.Guid AccountingTransactionID {
				get {
					return (System.Guid)dsMB.Schema.T.ItemTransfer.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row],typeof(System.Guid));
				}
			}
			public System.Guid FromItemLocationID {
				get {
					return (System.Guid)dsMB.Schema.T.ItemTransfer.F.FromItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.FromItemLocationID[this_row],typeof(System.Guid));
				}
				set {
					this_table.F.FromItemLocationID[this_row] = value ;
				}
			}
			public System.Guid ToItemLocationID {
				get {
					return (System.Guid)dsMB.Schema.T.ItemTransfer.F.ToItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ToItemLocationID[this_row],typeof(System.Guid));
				}
				set {
					this_table.F.ToItemLocationID[this_row] = value ;
				}
			}
			/// <summary>
			/// The converted value is unboxed to int. A null result from GenericAsNativeType would
			/// throw NullReferenceException here, whereas the nullable properties return null
			/// instead.
			/// </summary>
			public System.Int32 Quantity {
				get {
					return (System.Int32)dsMB.Schema.T.ItemTransfer.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row],typeof(System.Int32));
				}
				set {
					this_table.F.Quantity[this_row] = value ;
				}
			}
			public System.Guid CorrectionID {
				get {
					return (System.Guid)dsMB.Schema.T.ItemTransfer.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row],typeof(System.Guid));
				}
				set {
					this_table.F.CorrectionID[this_row] = value ;
				}
			}
			/// <summary>
			/// Nullable, so an empty stored value can come back as null rather than failing the
			/// cast.
			/// </summary>
			public System.Nullable<System.Int32> CorrectedQuantity {
				get {
					return (System.Nullable<System.Int32>)dsMB.Schema.T.ItemTransfer.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row],typeof(System.Nullable<System.Int32>));
				}
			}
			public System.Nullable<System.Decimal> CorrectedCost {
				get {
					return (System.Nullable<System.Decimal>)dsMB.Schema.T.ItemTransfer.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row],typeof(System.Nullable<System.Decimal>));
				}
			}
			/// <summary>
			/// Read-only and non-nullable; like Quantity, it depends on GenericAsNativeType
			/// returning a boxed int.
			/// </summary>
			public System.Int32 FromTotalQuantity {
				get {
					return (System.Int32)dsMB.Schema.T.ItemTransfer.F.FromTotalQuantity.EffectiveType.GenericAsNativeType(this_table.F.FromTotalQuantity[this_row],typeof(System.Int32));
				}
			}
			public System.Decimal FromTotalCost {
				get {
					return (System.Decimal)dsMB.Schema.T.ItemTransfer.F.FromTotalCost.EffectiveType.GenericAsNativeType(this_table.F.FromTotalCost[this_row],typeof(System.Decimal));
				}
			}
			public System.Int32 ToTotalQuantity {
				get {
					return (System.Int32)dsMB.Schema.T.ItemTransfer.F.ToTotalQuantity.EffectiveType.GenericAsNativeType(this_table.F.ToTotalQuantity[this_row],typeof(System.Int32));
				}
			}
			public System.Decimal ToTotalCost {
				get {
					return (System.Decimal)dsMB.Schema.T.ItemTransfer.F.ToTotalCost.EffectiveType.GenericAsNativeType(this_table.F.ToTotalCost[this_row],typeof(System.Decimal));
				}
			}
		}
		/// <summary>
		/// Reached only through ItemTransferDataTable.NewRowFromBuilder.
		/// </summary>
		internal ItemTransferRow(DataRowBuilder rb) : base(rb) {}
		/// <summary>
		/// One accessor per row, built on first use. It can be kept for the row's lifetime because
		/// it reads this_table.F on every get, so column rebuilds still take effect.
		/// </summary>
		private ItemTransferRow.FAccessor _F;
		public ItemTransferRow.FAccessor F {
			get {
				if (_F == null)
					_F = new ItemTransferRow.FAccessor(this);
				return _F;
			}
		}
		/// <summary>
		/// Each …ParentRow property hands this row to one dsMB.Path field's GetParentRow and casts
		/// the result to the typed parent row.
		/// </summary>
		public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
			get {
				return (dsMB.AccountingTransactionRow)(dsMB.Path.T.ItemTransfer.F.AccountingTransactionID.GetParentRow(this));
			}
		}
		public dsMB.ItemLocationRow FromItemLocationIDParentRow {
			get {
				return (dsMB.ItemLocationRow)(dsMB.Path.T.ItemTransfer.F.FromItemLocationID.GetParentRow(this));
			}
		}
		public dsMB.ItemLocationRow ToItemLocationIDParentRow {
			get {
				return (dsMB.ItemLocationRow)(dsMB.Path.T.ItemTransfer.F.ToItemLocationID.GetParentRow(this));
			}
		}
		/// <summary>
		/// The parent here is another ItemTransferRow, so CorrectionID links rows within the same
		/// table.
		/// </summary>
		public dsMB.ItemTransferRow CorrectionIDParentRow {
			get {
				return (dsMB.ItemTransferRow)(dsMB.Path.T.ItemTransfer.F.CorrectionID.GetParentRow(this));
			}
		}
		/// <summary>
		/// Opposite direction of CorrectionIDParentRow: ItemTransfer rows reached from this row
		/// through their CorrectionID.
		/// </summary>
		public dsMB.ItemTransferRow[] GetItemTransferCorrectionIDChildRows() {
			return (dsMB.ItemTransferRow[]) (dsMB.Path.T.ItemTransfer.F.CorrectionID.GetChildRows(this));
		}
		/// <summary>
		/// Follows AccountingTransaction's ItemTransferID column, a separate link from the
		/// AccountingTransactionID column used by AccountingTransactionIDParentRow.
		/// </summary>
		public dsMB.AccountingTransactionRow[] GetAccountingTransactionItemTransferIDChildRows() {
			return (dsMB.AccountingTransactionRow[]) (dsMB.Path.T.AccountingTransaction.F.ItemTransferID.GetChildRows(this));
		}
}
	/// <summary>
	/// Table of LaborInside rows, built the same way as ItemTransferDataTable but over nine
	/// columns.
	/// </summary>
	[Invariant]
public class LaborInsideDataTable : DBIDataTable {
		/// <summary>
		/// As for ItemTransfer, any column add or remove clears _F, so all nine name lookups run
		/// again on the next F read.
		/// </summary>
		internal LaborInsideDataTable(DBI_Table tableSchema,IServer s) : base(tableSchema,s) {
			this.Schema.InitColumns(this);
			this.Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {  _F = null; };
		}
		private FAccessor _F;
		internal FAccessor F {
			get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}
		}
		/// <summary>
		/// Nine LaborInside column references, resolved by name when F is first read; an unknown
		/// name leaves its field null.
		/// </summary>
		internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn Code;
			public readonly DBIDataColumn EmployeeID;
			public readonly DBIDataColumn TradeID;
			public readonly DBIDataColumn Hidden;
			public readonly DBIDataColumn Desc;
			public readonly DBIDataColumn Comment;
			public readonly DBIDataColumn CostCenterID;
			public readonly DBIDataColumn Cost;
			public FAccessor(dsMB.LaborInsideDataTable t) {
				Id = (DBIDataColumn)t.Columns["Id"];
				Code = (DBIDataColumn)t.Columns["Code"];
				EmployeeID = (DBIDataColumn)t.Columns["EmployeeID"];
				TradeID = (DBIDataColumn)t.Columns["TradeID"];
				Hidden = (DBIDataColumn)t.Columns["Hidden"];
				Desc = (DBIDataColumn)t.Columns["Desc"];
				Comment = (DBIDataColumn)t.Columns["Comment"];
				CostCenterID = (DBIDataColumn)t.Columns["CostCenterID"];
				Cost = (DBIDataColumn)t.Columns["Cost"];
			}
		}
		/// <summary>
		/// Used by Clone and Copy; the new table shares this table's Schema and Server.
		/// </summary>
		protected override System.Data.DataTable CreateInstance() {
			return new dsMB.LaborInsideDataTable(this.Schema,this.Server);
		}
		[Browsable(false)]
		public int Count {
			get {
				return this.Rows.Count;
			}
		}
		/// <summary>
		/// Valid indexes run from 0 to Count - 1; anything outside throws IndexOutOfRangeException
		/// from DataRowCollection.
		/// </summary>
		public dsMB.LaborInsideRow this [int index] {
			get {
				return (dsMB.LaborInsideRow)this.Rows[index];
			}
		}
		public void AddLaborInsideRow(dsMB.LaborInsideRow row) {
			this.Rows.Add(row);
		}
		/// <summary>
		/// Same preconditions as AddNewItemTransferRow: the DataSet must be a DBDataSet, and the
		/// row comes back already added.
		/// </summary>
		public dsMB.LaborInsideRow AddNewLaborInsideRow() {
			return (dsMB.LaborInsideRow) ((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet,dsMB.Schema.T.LaborInside);
		}
		/// <summary>
		/// The only place a LaborInsideRow is constructed, reached through DataTable.NewRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new LaborInsideRow(builder);
		}
		protected override Type GetRowType() {
			return typeof(LaborInsideRow);
		}
		/// <summary>
		/// The row is deleted and its change accepted, so it does not remain as a pending deletion.
		/// </summary>
		public void RemoveLaborInsideRow(dsMB.LaborInsideRow row) {
			this.Rows.Remove(row);
		}
}
	[Invariant]
public partial class LaborInsideRow : DataRow {

		[Invariant]
		public partial class FAccessor {
			/// <summary>
			/// Throws InvalidCastException if the row's table is not a LaborInsideDataTable.
			/// </summary>
			public FAccessor(dsMB.LaborInsideRow this_row) {
				this_table = (dsMB.LaborInsideDataTable)this_row.Table;
				this.this_row = this_row;
			}
			/// <summary>
			/// Table and row are captured once so property getters can read through this_table.F
			/// for this_row.
			/// </summary>
			private readonly dsMB.LaborInsideDataTable this_table;
			private readonly dsMB.LaborInsideRow this_row;
		}
		/// <summary>
		/// Reached only through LaborInsideDataTable.NewRowFromBuilder.
		/// </summary>
		internal LaborInsideRow(DataRowBuilder rb) : base(rb) {}
		private LaborInsideRow.FAccessor _F;
		/// <summary>
		/// Built on first use and kept, like ItemTransferRow.F.
		/// </summary>
		public LaborInsideRow.FAccessor F {
			get {
				if (_F == null)
					_F = new LaborInsideRow.FAccessor(this);
				return _F;
			}
		}
		/// <summary>
		/// The employee, trade and cost center parents are each reached through their own dsMB.Path
		/// field and cast to the typed parent row.
		/// </summary>
		public dsMB.EmployeeRow EmployeeIDParentRow {
			get {
				return (dsMB.EmployeeRow)(dsMB.Path.T.LaborInside.F.EmployeeID.GetParentRow(this));
			}
		}
		public dsMB.TradeRow TradeIDParentRow {
			get {
				return (dsMB.TradeRow)(dsMB.Path.T.LaborInside.F.TradeID.GetParentRow(this));
			}
		}
		public dsMB.CostCenterRow CostCenterIDParentRow {
			get {
				return (dsMB.CostCenterRow)(dsMB.Path.T.LaborInside.F.CostCenterID.GetParentRow(this));
			}
		}
		/// <summary>
		/// Child rows from DemandLaborInside, WorkOrderFormReport and DemandLaborInsideTemplate,
		/// each found through that table's LaborInsideID path and cast to its typed array.
		/// </summary>
		public dsMB.DemandLaborInsideRow[] GetDemandLaborInsideLaborInsideIDChildRows() {
			return (dsMB.DemandLaborInsideRow[]) (dsMB.Path.T.DemandLaborInside.F.LaborInsideID.GetChildRows(this));
		}
		public dsMB.WorkOrderFormReportRow[] GetWorkOrderFormReportLaborInsideIDChildRows() {
			return (dsMB.WorkOrderFormReportRow[]) (dsMB.Path.T.WorkOrderFormReport.F.LaborInsideID.GetChildRows(this));
		}
		public dsMB.DemandLaborInsideTemplateRow[] GetDemandLaborInsideTemplateLaborInsideIDChildRows() {
			return (dsMB.DemandLaborInsideTemplateRow[]) (dsMB.Path.T.DemandLaborInsideTemplate.F.LaborInsideID.GetChildRows(this));
		}
}
}
}
