/*
 * Defines strongly typed parts of the dsMB data set for purchase-order lines and three tables that
 * hang off them (items, labor and miscellaneous). Table classes build their columns from a schema
 * object and hand out typed rows; row classes give typed field access and navigation to parent and
 * child rows. Each table keeps a lazily built accessor holding its DBIDataColumn objects found by
 * name, and the tables constructed here clear it whenever their column set changes. Each row
 * lazily builds its own accessor, whose getters read the raw stored value and convert it through
 * the schema column's effective type, while setters store values directly. New rows made through
 * the AddNew methods come from the data set's DB object rather than from the table itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using DD = Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory data set.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		#region fields of type POLineDataTable
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class POLineDataTable : DBIDataTable {
			/// <summary>
			/// Provides fieldname.DataColumn accessors for tables with fieldname columns.
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// Construct accessors by extracting the DataColumn references from the given table.
				/// </summary>
				public FAccessor(POLineDataTable t) {
					// Each column is found by its name, so the table must hold DBIDataColumn
					// columns with exactly these names. A name absent from the collection leaves
					// the field null, and a column that is not a DBIDataColumn makes the cast
					// throw.
					Id = (DBIDataColumn)t.Columns[@"Id"];
					PurchaseOrderID = (DBIDataColumn)t.Columns[@"PurchaseOrderID"];
					LineNumber = (DBIDataColumn)t.Columns[@"LineNumber"];
					Cost = (DBIDataColumn)t.Columns[@"Cost"];
					ReceiveCost = (DBIDataColumn)t.Columns[@"ReceiveCost"];
					PurchaseOrderText = (DBIDataColumn)t.Columns[@"PurchaseOrderText"];
					POLineItemID = (DBIDataColumn)t.Columns[@"POLineItemID"];
					POLineLaborID = (DBIDataColumn)t.Columns[@"POLineLaborID"];
					POLineMiscellaneousID = (DBIDataColumn)t.Columns[@"POLineMiscellaneousID"];
					POLineOtherWorkID = (DBIDataColumn)t.Columns[@"POLineOtherWorkID"];
				}
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn Id;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn PurchaseOrderID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn LineNumber;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn Cost;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn ReceiveCost;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn PurchaseOrderText;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn POLineItemID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn POLineLaborID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn POLineMiscellaneousID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn POLineOtherWorkID;
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public class POLineRow : DataRow {
			/// <summary>
			/// Cached per-row accessor, built on the first read of F and kept for the row's
			/// lifetime; unlike the table accessors, nothing here ever clears it.
			/// </summary>
			private POLineRow.FAccessor _F;
			/// <summary>
			/// Get the fieldname.DataColumn accessor instance for instances of this class.
			/// </summary>
			public FAccessor F {
				get {
					// The first read of F creates the accessor and later reads reuse the same
					// instance, so its captured table and row never change.
					if (_F == null)
						_F = new POLineRow.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable supplies the builder when it creates a row, so this constructor only
			/// passes it on; code outside the assembly cannot construct rows directly.
			/// </summary>
			internal POLineRow(DataRowBuilder rb) : base(rb) {}
			/// <summary>
			/// Each parent property asks the relation column found under Path.T for this row's
			/// parent and casts the result to the typed row class, so a parent of any other class
			/// makes the cast throw.
			/// </summary>
			public PurchaseOrderRow PurchaseOrderIDParentRow { get { return (PurchaseOrderRow)Path.T.POLine.F.PurchaseOrderID.GetParentRow((DataRow)this); } }
			public POLineItemRow POLineItemIDParentRow { get { return (POLineItemRow)Path.T.POLine.F.POLineItemID.GetParentRow((DataRow)this); } }
			public POLineLaborRow POLineLaborIDParentRow { get { return (POLineLaborRow)Path.T.POLine.F.POLineLaborID.GetParentRow((DataRow)this); } }
			public POLineMiscellaneousRow POLineMiscellaneousIDParentRow { get { return (POLineMiscellaneousRow)Path.T.POLine.F.POLineMiscellaneousID.GetParentRow((DataRow)this); } }
			public POLineOtherWorkRow POLineOtherWorkIDParentRow { get { return (POLineOtherWorkRow)Path.T.POLine.F.POLineOtherWorkID.GetParentRow((DataRow)this); } }
			/// <summary>
			/// Child lookups ask the child table's POLineID column for rows that refer to this
			/// line. Casting to a typed array works only when the returned array was created with
			/// that element type, which is what GetRowType reports in the tables below.
			/// </summary>
			public AccountingTransactionVariantsRow[] GetAccountingTransactionVariantsPOLineIDChildRows() { return (AccountingTransactionVariantsRow[])Path.T.AccountingTransactionVariants.F.POLineID.GetChildRows((DataRow)this); }
			/// <summary>
			/// POLineItem links both ways: this returns item rows whose POLineID names this line,
			/// while POLineItemIDParentRow follows this line's own POLineItemID to a single item
			/// row. The labor, miscellaneous and other-work pairs follow the same shape.
			/// </summary>
			public POLineItemRow[] GetPOLineItemPOLineIDChildRows() { return (POLineItemRow[])Path.T.POLineItem.F.POLineID.GetChildRows((DataRow)this); }
			public POLineOtherWorkRow[] GetPOLineOtherWorkPOLineIDChildRows() { return (POLineOtherWorkRow[])Path.T.POLineOtherWork.F.POLineID.GetChildRows((DataRow)this); }
			public POLineMiscellaneousRow[] GetPOLineMiscellaneousPOLineIDChildRows() { return (POLineMiscellaneousRow[])Path.T.POLineMiscellaneous.F.POLineID.GetChildRows((DataRow)this); }
			public POLineLaborRow[] GetPOLineLaborPOLineIDChildRows() { return (POLineLaborRow[])Path.T.POLineLabor.F.POLineID.GetChildRows((DataRow)this); }
			public PurchaseOrderLineRow[] GetPurchaseOrderLinePOLineIDChildRows() { return (PurchaseOrderLineRow[])Path.T.PurchaseOrderLine.F.POLineID.GetChildRows((DataRow)this); }
			public PurchaseOrderFormReportRow[] GetPurchaseOrderFormReportPOLineIDChildRows() { return (PurchaseOrderFormReportRow[])Path.T.PurchaseOrderFormReport.F.POLineID.GetChildRows((DataRow)this); }
			public ReceiptActivityRow[] GetReceiptActivityPOLineIDChildRows() { return (ReceiptActivityRow[])Path.T.ReceiptActivity.F.POLineID.GetChildRows((DataRow)this); }
			public ReceivingReportRow[] GetReceivingReportPOLineIDChildRows() { return (ReceivingReportRow[])Path.T.ReceivingReport.F.POLineID.GetChildRows((DataRow)this); }
			public DemandLaborOutsideActivityRow[] GetDemandLaborOutsideActivityPOLineIDChildRows() { return (DemandLaborOutsideActivityRow[])Path.T.DemandLaborOutsideActivity.F.POLineID.GetChildRows((DataRow)this); }
			public DemandOtherWorkOutsideActivityRow[] GetDemandOtherWorkOutsideActivityPOLineIDChildRows() { return (DemandOtherWorkOutsideActivityRow[])Path.T.DemandOtherWorkOutsideActivity.F.POLineID.GetChildRows((DataRow)this); }
			public WorkOrderOutsideRow[] GetWorkOrderOutsidePOLineIDChildRows() { return (WorkOrderOutsideRow[])Path.T.WorkOrderOutside.F.POLineID.GetChildRows((DataRow)this); }
			public WorkOrderPurchaseOrderLinkageRow[] GetWorkOrderPurchaseOrderLinkagePOLineIDChildRows() { return (WorkOrderPurchaseOrderLinkageRow[])Path.T.WorkOrderPurchaseOrderLinkage.F.POLineID.GetChildRows((DataRow)this); }
			public WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewPOLineIDChildRows() { return (WorkOrderPurchaseOrderViewRow[])Path.T.WorkOrderPurchaseOrderView.F.POLineID.GetChildRows((DataRow)this); }
			/// <summary>
			/// Provides <typename>POLine</typename>.<typename>DataRow</typename> access by <fieldname>fieldname</fieldname>
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Table and row are captured once, when the accessor is made. Each getter reads
				/// the raw value through the table accessor's column indexer, converts it with the
				/// schema column's EffectiveType.GenericAsNativeType to the requested native type,
				/// and casts the result. Setters store the value straight into the column with no
				/// conversion. Fields with only a getter, such as Id, ReceiveCost and the four
				/// detail IDs, offer no write path here.
				/// </summary>
				POLineDataTable this_table;
				POLineRow this_row;
				public FAccessor(POLineRow this_row) {
					// The row's Table is cast to the typed table so that its column accessor F can
					// serve every field read and write.
					this_table = (POLineDataTable)this_row.Table;
					this.this_row = this_row;
				}
				///<remarks>fieldname.getter</remarks> 
				public System.Guid Id { get { return (System.Guid)Schema.T.POLine.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				///<remarks>fieldname.setter</remarks> 
				public System.Guid PurchaseOrderID { get { return (System.Guid)Schema.T.POLine.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(System.Guid)); } set { this_table.F.PurchaseOrderID[this_row] = value; } }
				///<remarks>fieldname.setter</remarks> 
				public System.Nullable<short> LineNumber { get { return (System.Nullable<short>)Schema.T.POLine.F.LineNumber.EffectiveType.GenericAsNativeType(this_table.F.LineNumber[this_row], typeof(System.Nullable<short>)); } set { this_table.F.LineNumber[this_row] = value; } }
				///<remarks>fieldname.setter</remarks> 
				public System.Nullable<decimal> Cost { get { return (System.Nullable<decimal>)Schema.T.POLine.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(System.Nullable<decimal>)); } set { this_table.F.Cost[this_row] = value; } }
				///<remarks>fieldname.getter</remarks> 
				public decimal ReceiveCost { get { return (decimal)Schema.T.POLine.F.ReceiveCost.EffectiveType.GenericAsNativeType(this_table.F.ReceiveCost[this_row], typeof(decimal)); } }
				///<remarks>fieldname.setter</remarks> 
				public string PurchaseOrderText { get { return (string)Schema.T.POLine.F.PurchaseOrderText.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row], typeof(string)); } set { this_table.F.PurchaseOrderText[this_row] = value; } }
				///<remarks>fieldname.getter</remarks> 
				public System.Nullable<System.Guid> POLineItemID { get { return (System.Nullable<System.Guid>)Schema.T.POLine.F.POLineItemID.EffectiveType.GenericAsNativeType(this_table.F.POLineItemID[this_row], typeof(System.Nullable<System.Guid>)); } }
				///<remarks>fieldname.getter</remarks> 
				public System.Nullable<System.Guid> POLineLaborID { get { return (System.Nullable<System.Guid>)Schema.T.POLine.F.POLineLaborID.EffectiveType.GenericAsNativeType(this_table.F.POLineLaborID[this_row], typeof(System.Nullable<System.Guid>)); } }
				///<remarks>fieldname.getter</remarks> 
				public System.Nullable<System.Guid> POLineMiscellaneousID { get { return (System.Nullable<System.Guid>)Schema.T.POLine.F.POLineMiscellaneousID.EffectiveType.GenericAsNativeType(this_table.F.POLineMiscellaneousID[this_row], typeof(System.Nullable<System.Guid>)); } }
				///<remarks>fieldname.getter</remarks> 
				public System.Nullable<System.Guid> POLineOtherWorkID { get { return (System.Nullable<System.Guid>)Schema.T.POLine.F.POLineOtherWorkID.EffectiveType.GenericAsNativeType(this_table.F.POLineOtherWorkID[this_row], typeof(System.Nullable<System.Guid>)); } }
			}
		}
		#endregion
		
		#region fields of type POLineItemDataTable
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class POLineItemDataTable : DBIDataTable {
			/// <summary>
			/// InitColumns creates the columns before the change handler is attached, so building
			/// the initial column set does not fire it; _F is still null at that point in any case.
			/// </summary>
			internal POLineItemDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// Adding or removing any column drops the cached accessor, so the next read of F
				// looks the columns up by name again instead of holding references that may no
				// longer belong to the table.
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F=null; };
			}
			/// <summary>
			/// Null until the first read of F, and null again after any column change.
			/// </summary>
			private POLineItemDataTable.FAccessor _F;
			/// <summary>
			/// Internal, so only code in this assembly reaches the raw columns; the row accessors
			/// go through it for every field.
			/// </summary>
			internal POLineItemDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new POLineItemDataTable.FAccessor(this);
					return _F;
				}
			}
			/// <remarks>
			/// This method provides the Clone method a way to construct an instance of the derived class.
			/// </remarks>
			protected override System.Data.DataTable CreateInstance() {
				// DataTable's Clone and Copy call this to get an empty table of the derived type.
				// The new table is built from the same schema and server objects, so its
				// constructor runs InitColumns and attaches its own column-change handler.
				return new POLineItemDataTable(this.Schema, this.Server);
			}
			///<remarks>Count() value member</remarks>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// Mirrors Rows.Count, so the count includes rows still in the collection that
					// are marked deleted but not yet accepted.
					return this.Rows.Count;
				}
			}
			///<remarks>indexed access value member</remarks>
			public POLineItemRow this[int index] {
				get {
					// The index goes straight to Rows, so a value outside 0 to Count-1 throws. The
					// cast relies on every row being a POLineItemRow, which NewRowFromBuilder
					// ensures for rows this table creates.
					return (POLineItemRow)this.Rows[index];
				}
			}
			///<remarks>AddManyToOne() value member</remarks>
			public void AddPOLineItemRow(POLineItemRow row) {
				// Rows.Add throws for a row that is already in this or another table. It does not
				// go through the DB object's AddNewRowAndBases the way AddNewPOLineItemRow does.
				this.Rows.Add(row);
			}
			///<remarks>AddNewManyToOne() value member</remarks>
			public POLineItemRow AddNewPOLineItemRow() {
				// The table must sit in a DBDataSet. With no data set, reading DB throws a
				// NullReferenceException, and a data set of another type makes the cast throw. The
				// DB object receives the data set and the POLineItem schema, and the row it
				// returns is cast to the typed class.
				return (POLineItemRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.POLineItem);
			}
			///<remarks>for CreateNewRow()</remarks>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// DataTable calls this whenever it makes a new row, so every row this table
				// creates is a POLineItemRow.
				return new POLineItemRow(builder);
			}
			///<remarks>for CreateNewRow()</remarks>
			protected override System.Type GetRowType() {
				// DataTable uses the reported type when it creates arrays of rows, which lets
				// typed array casts on those arrays succeed.
				return typeof(POLineItemRow);
			}
			///<remarks>RemoveManyToOne() value member</remarks>
			public void RemovePOLineItemRow(POLineItemRow row) {
				// Rows.Remove takes the row out of the collection rather than only marking it
				// deleted, so the row leaves no pending deletion behind.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Provides fieldname.DataColumn accessors for tables with fieldname columns.
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// Construct accessors by extracting the DataColumn references from the given table.
				/// </summary>
				public FAccessor(POLineItemDataTable t) {
					// Uses the same by-name lookup as the POLine accessor: a missing column leaves
					// its field null, and reads through it then fail.
					Id = (DBIDataColumn)t.Columns[@"Id"];
					Quantity = (DBIDataColumn)t.Columns[@"Quantity"];
					ReceiveQuantity = (DBIDataColumn)t.Columns[@"ReceiveQuantity"];
					POLineID = (DBIDataColumn)t.Columns[@"POLineID"];
					ItemLocationID = (DBIDataColumn)t.Columns[@"ItemLocationID"];
				}
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn Id;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn Quantity;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn ReceiveQuantity;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn POLineID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn ItemLocationID;
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public class POLineItemRow : DataRow {
			/// <summary>
			/// Per-row accessor cache, built on the first read of F and never reset.
			/// </summary>
			private POLineItemRow.FAccessor _F;
			/// <summary>
			/// Get the fieldname.DataColumn accessor instance for instances of this class.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new POLineItemRow.FAccessor(this);
					return _F;
				}
			}
			internal POLineItemRow(DataRowBuilder rb) : base(rb) {}
			/// <summary>
			/// An item line points to its purchase-order line and to an item location; through F,
			/// only ItemLocationID can be written, while POLineID is read-only.
			/// </summary>
			public POLineRow POLineIDParentRow { get { return (POLineRow)Path.T.POLineItem.F.POLineID.GetParentRow((DataRow)this); } }
			public ItemLocationRow ItemLocationIDParentRow { get { return (ItemLocationRow)Path.T.POLineItem.F.ItemLocationID.GetParentRow((DataRow)this); } }
			public ReceiveItemPORow[] GetReceiveItemPOPOLineItemIDChildRows() { return (ReceiveItemPORow[])Path.T.ReceiveItemPO.F.POLineItemID.GetChildRows((DataRow)this); }
			/// <summary>
			/// The reverse of POLineRow.POLineItemIDParentRow: purchase-order lines whose
			/// POLineItemID points at this item row.
			/// </summary>
			public POLineRow[] GetPOLinePOLineItemIDChildRows() { return (POLineRow[])Path.T.POLine.F.POLineItemID.GetChildRows((DataRow)this); }
			/// <summary>
			/// Provides <typename>POLineItem</typename>.<typename>DataRow</typename> access by <fieldname>fieldname</fieldname>
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Uses the same read-convert-cast pattern as POLineRow.FAccessor. Quantity and
				/// ReceiveQuantity are plain int, so if the conversion ever yields null, the
				/// unboxing cast throws.
				/// </summary>
				POLineItemDataTable this_table;
				POLineItemRow this_row;
				public FAccessor(POLineItemRow this_row) {
					// The captured table is the row's table at the time F is first read, and its F
					// column accessor is shared by all field reads and writes.
					this_table = (POLineItemDataTable)this_row.Table;
					this.this_row = this_row;
				}
				///<remarks>fieldname.getter</remarks> 
				public System.Guid Id { get { return (System.Guid)Schema.T.POLineItem.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				///<remarks>fieldname.setter</remarks> 
				public int Quantity { get { return (int)Schema.T.POLineItem.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int)); } set { this_table.F.Quantity[this_row] = value; } }
				///<remarks>fieldname.getter</remarks> 
				public int ReceiveQuantity { get { return (int)Schema.T.POLineItem.F.ReceiveQuantity.EffectiveType.GenericAsNativeType(this_table.F.ReceiveQuantity[this_row], typeof(int)); } }
				///<remarks>fieldname.getter</remarks> 
				public System.Guid POLineID { get { return (System.Guid)Schema.T.POLineItem.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid)); } }
				///<remarks>fieldname.setter</remarks> 
				public System.Guid ItemLocationID { get { return (System.Guid)Schema.T.POLineItem.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid)); } set { this_table.F.ItemLocationID[this_row] = value; } }
			}
		}
		#endregion
		
		#region fields of type POLineLaborDataTable
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class POLineLaborDataTable : DBIDataTable {
			/// <summary>
			/// Uses the same construction order as POLineItemDataTable: columns come from the
			/// schema before the handler that clears _F is attached.
			/// </summary>
			internal POLineLaborDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F=null; };
			}
			/// <summary>
			/// Null until the first read of F, and cleared by the handler above whenever a column
			/// is added or removed.
			/// </summary>
			private POLineLaborDataTable.FAccessor _F;
			internal POLineLaborDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new POLineLaborDataTable.FAccessor(this);
					return _F;
				}
			}
			/// <remarks>
			/// This method provides the Clone method a way to construct an instance of the derived class.
			/// </remarks>
			protected override System.Data.DataTable CreateInstance() {
				// Clone and Copy get a fresh labor table built on the same schema and server.
				return new POLineLaborDataTable(this.Schema, this.Server);
			}
			///<remarks>Count() value member</remarks>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// Includes rows marked deleted but not yet accepted, just as Rows.Count does.
					return this.Rows.Count;
				}
			}
			///<remarks>indexed access value member</remarks>
			public POLineLaborRow this[int index] {
				get {
					// Out-of-range indexes throw, and the cast assumes every row was created by
					// NewRowFromBuilder below.
					return (POLineLaborRow)this.Rows[index];
				}
			}
			///<remarks>AddManyToOne() value member</remarks>
			public void AddPOLineLaborRow(POLineLaborRow row) {
				// Goes straight to the row collection, bypassing the DB object's
				// AddNewRowAndBases.
				this.Rows.Add(row);
			}
			///<remarks>AddNewManyToOne() value member</remarks>
			public POLineLaborRow AddNewPOLineLaborRow() {
				// Requires the table to belong to a DBDataSet; the DB object creates the row from
				// the POLineLabor schema and the result is cast to POLineLaborRow.
				return (POLineLaborRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.POLineLabor);
			}
			///<remarks>for CreateNewRow()</remarks>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Every row created by this table is a POLineLaborRow, which the indexer and the
				// typed casts depend on.
				return new POLineLaborRow(builder);
			}
			///<remarks>for CreateNewRow()</remarks>
			protected override System.Type GetRowType() {
				// DataTable uses this type when it creates row arrays, so arrays of labor rows can
				// be cast to POLineLaborRow[].
				return typeof(POLineLaborRow);
			}
			///<remarks>RemoveManyToOne() value member</remarks>
			public void RemovePOLineLaborRow(POLineLaborRow row) {
				// The row is removed from the collection outright rather than left as a pending
				// deletion.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Provides fieldname.DataColumn accessors for tables with fieldname columns.
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// Construct accessors by extracting the DataColumn references from the given table.
				/// </summary>
				public FAccessor(POLineLaborDataTable t) {
					// Uses the same by-name lookup; a column missing from the table leaves its
					// field null.
					Id = (DBIDataColumn)t.Columns[@"Id"];
					POLineID = (DBIDataColumn)t.Columns[@"POLineID"];
					DemandLaborOutsideID = (DBIDataColumn)t.Columns[@"DemandLaborOutsideID"];
					Quantity = (DBIDataColumn)t.Columns[@"Quantity"];
					ReceiveQuantity = (DBIDataColumn)t.Columns[@"ReceiveQuantity"];
				}
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn Id;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn POLineID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn DemandLaborOutsideID;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn Quantity;
				///<remarks>fieldname</remarks>
				public readonly DBIDataColumn ReceiveQuantity;
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public class POLineLaborRow : DataRow {
			/// <summary>
			/// Per-row accessor cache, built on the first read of F.
			/// </summary>
			private POLineLaborRow.FAccessor _F;
			/// <summary>
			/// Get the fieldname.DataColumn accessor instance for instances of this class.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new POLineLaborRow.FAccessor(this);
					return _F;
				}
			}
			internal POLineLaborRow(DataRowBuilder rb) : base(rb) {}
			/// <summary>
			/// A labor line points to its purchase-order line and to a DemandLaborOutside row, each
			/// resolved through the Path.T relation column and cast to the typed class.
			/// </summary>
			public POLineRow POLineIDParentRow { get { return (POLineRow)Path.T.POLineLabor.F.POLineID.GetParentRow((DataRow)this); } }
			public DemandLaborOutsideRow DemandLaborOutsideIDParentRow { get { return (DemandLaborOutsideRow)Path.T.POLineLabor.F.DemandLaborOutsideID.GetParentRow((DataRow)this); } }
			public ActualLaborOutsidePORow[] GetActualLaborOutsidePOPOLineLaborIDChildRows() { return (ActualLaborOutsidePORow[])Path.T.ActualLaborOutsidePO.F.POLineLaborID.GetChildRows((DataRow)this); }
			/// <summary>
			/// Purchase-order lines whose POLineLaborID points back at this labor row.
			/// </summary>
			public POLineRow[] GetPOLinePOLineLaborIDChildRows() { return (POLineRow[])Path.T.POLine.F.POLineLaborID.GetChildRows((DataRow)this); }
			/// <summary>
			/// Provides <typename>POLineLabor</typename>.<typename>DataRow</typename> access by <fieldname>fieldname</fieldname>
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Quantity and ReceiveQuantity here are TimeSpan values, converted through the
				/// schema type like the other fields. Only DemandLaborOutsideID and Quantity can be
				/// written through this accessor.
				/// </summary>
				POLineLaborDataTable this_table;
				POLineLaborRow this_row;
				public FAccessor(POLineLaborRow this_row) {
					// The row's table is captured once, so later field access always goes through
					// that table's column accessor.
					this_table = (POLineLaborDataTable)this_row.Table;
					this.this_row = this_row;
				}
				///<remarks>fieldname.getter</remarks> 
				public System.Guid Id { get { return (System.Guid)Schema.T.POLineLabor.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				///<remarks>fieldname.getter</remarks> 
				public System.Guid POLineID { get { return (System.Guid)Schema.T.POLineLabor.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid)); } }
				///<remarks>fieldname.setter</remarks> 
				public System.Guid DemandLaborOutsideID { get { return (System.Guid)Schema.T.POLineLabor.F.DemandLaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandLaborOutsideID[this_row], typeof(System.Guid)); } set { this_table.F.DemandLaborOutsideID[this_row] = value; } }
				///<remarks>fieldname.setter</remarks> 
				public System.TimeSpan Quantity { get { return (System.TimeSpan)Schema.T.POLineLabor.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.TimeSpan)); } set { this_table.F.Quantity[this_row] = value; } }
				///<remarks>fieldname.getter</remarks> 
				public System.TimeSpan ReceiveQuantity { get { return (System.TimeSpan)Schema.T.POLineLabor.F.ReceiveQuantity.EffectiveType.GenericAsNativeType(this_table.F.ReceiveQuantity[this_row], typeof(System.TimeSpan)); } }
			}
		}
		#endregion
		
		#region fields of type POLineMiscellaneousDataTable
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class POLineMiscellaneousDataTable : DBIDataTable {
			/// <summary>
			/// Built like the item and labor tables: schema columns first, then the handler that
			/// drops the cached accessor.
			/// </summary>
			internal POLineMiscellaneousDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// Any column change clears _F, so the next read of F looks up the column
				// references by name again.
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F=null; };
			}
			/// <summary>
			/// Null until the first read of F, and reset on every column change.
			/// </summary>
			private POLineMiscellaneousDataTable.FAccessor _F;
			internal POLineMiscellaneousDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new POLineMiscellaneousDataTable.FAccessor(this);
					return _F;
				}
			}
			/// <remarks>
			/// This method provides the Clone method a way to construct an instance of the derived class.
			/// </remarks>
			protected override System.Data.DataTable CreateInstance() {
				// Clone and Copy create the new table from the same schema and server, giving it
				// its own columns and handler.
				return new POLineMiscellaneousDataTable(this.Schema, this.Server);
			}
			///<remarks>Count() value member</remarks>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// Counts every row in the collection, including rows marked deleted but not
					// yet accepted.
					return this.Rows.Count;
				}
			}
			///<remarks>indexed access value member</remarks>
			public POLineMiscellaneousRow this[int index] {
				get {
					// Indexes outside 0 to Count-1 throw; the cast relies on NewRowFromBuilder
					// having made every row.
					return (POLineMiscellaneousRow)this.Rows[index];
				}
			}
			///<remarks>AddManyToOne() value member</remarks>
			public void AddPOLineMiscellaneousRow(POLineMiscellaneousRow row) {
				// Rows.Add throws if the row already belongs to a table, and it skips the DB
				// object's AddNewRowAndBases.
				this.Rows.Add(row);
			}
			///<remarks>AddNewManyToOne() value member</remarks>
			public POLineMiscellaneousRow AddNewPOLineMiscellaneousRow() {
				// Needs a DBDataSet as the containing data set; the DB object builds the row from
				// the POLineMiscellaneous schema and the result is cast to the typed row.
				return (POLineMiscellaneousRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.POLineMiscellaneous);
			}
			///<remarks>for CreateNewRow()</remarks>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Each row this table creates is a POLineMiscellaneousRow, so typed casts on its
				// rows hold.
				return new POLineMiscellaneousRow(builder);
			}
			///<remarks>for CreateNewRow()</remarks>
			protected override System.Type GetRowType() {
				// Tells DataTable which element type to use for the row arrays it creates.
				return typeof(POLineMiscellaneousRow);
			}
			///<remarks>RemoveManyToOne() value member</remarks>
			public void RemovePOLineMiscellaneousRow(POLineMiscellaneousRow row) {
				// Takes the row out of the collection entirely, so no pending deletion remains for
				// it.
				this.Rows.Remove(row);
			}
		}
		#endregion
	}
}
