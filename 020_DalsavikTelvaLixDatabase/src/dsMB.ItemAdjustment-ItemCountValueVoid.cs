/*
 * Typed tables and rows for item adjustments, adjustment codes, item count values and their voids,
 * built on the DBILibrary table and System.Data row classes. The table classes keep an accessor
 * that holds their column objects, looked up once by name and cached. Each row's accessor reads a
 * raw column value through that cached column and converts it with the schema column's
 * EffectiveType.GenericAsNativeType before casting it to the property's type. Setters store values
 * straight into the column. Parent and child navigation goes through the dsMB.Path relation
 * objects, and new rows with their bases are made by the DB object of the owning DBDataSet.
 */
using System;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB
	{
		public partial class ItemAdjustmentDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			/// <summary>
			/// The cast relies on NewRowFromBuilder below, which makes every row of this table an
			/// ItemAdjustmentRow; an index outside 0..Rows.Count-1 throws from the row collection.
			/// </summary>
			public ItemAdjustmentRow this[int index] {
				get {
					return ((ItemAdjustmentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// System.Data refuses a row that already belongs to a table or was made by a different
			/// table, so pass rows that this table created.
			/// </summary>
			public void AddItemAdjustmentRow(ItemAdjustmentRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// The table must sit in a DBDataSet: with no DataSet the cast gives null and reading
			/// DB throws NullReferenceException. The returned row is cast to the typed row, so the
			/// schema table passed must be ItemAdjustment.
			/// </summary>
			public ItemAdjustmentRow AddNewItemAdjustmentRow() {
				return ((ItemAdjustmentRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ItemAdjustment)));
			}

			/// <summary>
			/// DataTable calls this for every new row, which is why each row in this table can be
			/// cast to ItemAdjustmentRow.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ItemAdjustmentRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(ItemAdjustmentRow);
			}

			/// <summary>
			/// DataRowCollection.Remove takes the row out at once, unlike DataRow.Delete, so the
			/// removal is not kept as a pending deleted row.
			/// </summary>
			public void RemoveItemAdjustmentRow(ItemAdjustmentRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds the table's column objects, fetched by name once. The string indexer of
			/// DataColumnCollection returns null for an unknown name, so a renamed column leaves
			/// its field null rather than failing here.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemAdjustmentCodeID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalQuantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalCost;
				internal FAccessor(dsMB.ItemAdjustmentDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.ItemLocationID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"];
					this.ItemAdjustmentCodeID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemAdjustmentCodeID"];
					this.Quantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					this.TotalQuantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalQuantity"];
					this.TotalCost = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalCost"];
				}
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemAdjustmentRow : global::System.Data.DataRow
		{
			private FAccessor _F;
			/// <summary>
			/// Created on first use and reused afterwards, so the row's accessor is built only once
			/// per row object.
			/// </summary>
			public FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }

			internal ItemAdjustmentRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Looks up the AccountingTransaction row that this row's AccountingTransactionID
			/// refers to, through the relation defined in dsMB.Path, and casts it to the typed row.
			/// </summary>
			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (dsMB.AccountingTransactionRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemAdjustment.F.AccountingTransactionID.GetParentRow(this);
				}
			}

			public dsMB.ItemLocationRow ItemLocationIDParentRow {
				get {
					return (dsMB.ItemLocationRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemAdjustment.F.ItemLocationID.GetParentRow(this);
				}
			}

			public dsMB.ItemAdjustmentCodeRow ItemAdjustmentCodeIDParentRow {
				get {
					return (dsMB.ItemAdjustmentCodeRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemAdjustment.F.ItemAdjustmentCodeID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Goes the other way from the parent properties: returns the AccountingTransaction
			/// rows whose ItemAdjustmentID refers to this row.
			/// </summary>
			public dsMB.AccountingTransactionRow[] GetAccountingTransactionItemAdjustmentIDChildRows() {
				return (dsMB.AccountingTransactionRow[])dsMB.Path.T.AccountingTransaction.F.ItemAdjustmentID.GetChildRows(this);
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly dsMB.ItemAdjustmentDataTable this_table;
				private readonly dsMB.ItemAdjustmentRow this_row;
				/// <summary>
				/// Keeps the row's table, cast to the typed table, so every getter and setter can
				/// reach the table's cached column objects.
				/// </summary>
				public FAccessor(dsMB.ItemAdjustmentRow this_row) {
					this_table = (dsMB.ItemAdjustmentDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Each getter reads the raw value through the table's column object, converts it
				/// with that schema column's EffectiveType to the requested native type, then
				/// unboxes it; Id and AccountingTransactionID have no setter here.
				/// </summary>
				public global::System.Guid Id { get { return (global::System.Guid)dsMB.Schema.T.ItemAdjustment.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); } }
				public global::System.Guid AccountingTransactionID { get { return (global::System.Guid)dsMB.Schema.T.ItemAdjustment.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(global::System.Guid)); } }
				public global::System.Guid ItemLocationID { 
					get { return (global::System.Guid)dsMB.Schema.T.ItemAdjustment.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(global::System.Guid)); } 
					// Setters store the Guid directly, with no conversion through the schema type.
					set { this_table.F.ItemLocationID[this_row] = value; }
				}
				public global::System.Guid ItemAdjustmentCodeID { 
					get { return (global::System.Guid)dsMB.Schema.T.ItemAdjustment.F.ItemAdjustmentCodeID.EffectiveType.GenericAsNativeType(this_table.F.ItemAdjustmentCodeID[this_row], typeof(global::System.Guid)); } 
					set { this_table.F.ItemAdjustmentCodeID[this_row] = value; }
				}
				/// <summary>
				/// Quantity is the only integer field in this accessor that can be written;
				/// TotalQuantity and TotalCost below are read-only.
				/// </summary>
				public int Quantity { 
					get { return (int)dsMB.Schema.T.ItemAdjustment.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int)); } 
					set { this_table.F.Quantity[this_row] = value; }
				}
				/// <summary>
				/// If the converted value is not a boxed int or decimal, for example a missing
				/// value, the unboxing cast throws InvalidCastException or NullReferenceException.
				/// </summary>
				public int TotalQuantity { get { return (int)dsMB.Schema.T.ItemAdjustment.F.TotalQuantity.EffectiveType.GenericAsNativeType(this_table.F.TotalQuantity[this_row], typeof(int)); } }
				public decimal TotalCost { get { return (decimal)dsMB.Schema.T.ItemAdjustment.F.TotalCost.EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal)); } }
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemAdjustmentCodeDataTable: global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			private FAccessor _F;
			/// <summary>
			/// The cached column accessor is built on first use and cleared by the
			/// CollectionChanged handler in the constructor.
			/// </summary>
			internal FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }  //lint !e539
			
			internal ItemAdjustmentCodeDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns are set up from the schema before the handler is attached, so this setup
				// does not fire it; after that, any add or remove of a column drops the cached
				// accessor, and the next read of F looks every column up again by name.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => _F = null);
			}
			/// <summary>
			/// DataTable.Clone and Copy create the new table through this, so the copy is the same
			/// typed table with the same schema and server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new ItemAdjustmentCodeDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Browsable(false) keeps this count out of designer property grids; it is just the row
			/// count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public ItemAdjustmentCodeRow this[int index] {
				get {
					return ((ItemAdjustmentCodeRow)(this.Rows[index]));
				}
			}

			public void AddItemAdjustmentCodeRow(ItemAdjustmentCodeRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Same pattern as AddNewItemAdjustmentRow, but with the ItemAdjustmentCode schema
			/// table; this needs a DBDataSet owner in the same way.
			/// </summary>
			public ItemAdjustmentCodeRow AddNewItemAdjustmentCodeRow() {
				return ((ItemAdjustmentCodeRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ItemAdjustmentCode)));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ItemAdjustmentCodeRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(ItemAdjustmentCodeRow);
			}

			/// <summary>
			/// Removes the row outright instead of marking it deleted.
			/// </summary>
			public void RemoveItemAdjustmentCodeRow(ItemAdjustmentCodeRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for the code table, looked up once by name; an unknown name leaves
			/// the field null.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CostCenterID;
				internal FAccessor(dsMB.ItemAdjustmentCodeDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					this.Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					this.Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					this.Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					this.CostCenterID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostCenterID"];
				}
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemAdjustmentCodeRow : global::System.Data.DataRow
		{
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }

			internal ItemAdjustmentCodeRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Resolves the CostCenter row named by CostCenterID through the dsMB.Path relation.
			/// </summary>
			public dsMB.CostCenterRow CostCenterIDParentRow {
				get {
					return (dsMB.CostCenterRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemAdjustmentCode.F.CostCenterID.GetParentRow(this);
				}
			}

			/// <summary>
			/// A code is referenced from two tables: item adjustments here and item count values in
			/// the next method.
			/// </summary>
			public dsMB.ItemAdjustmentRow[] GetItemAdjustmentItemAdjustmentCodeIDChildRows() {
				return (dsMB.ItemAdjustmentRow[])dsMB.Path.T.ItemAdjustment.F.ItemAdjustmentCodeID.GetChildRows(this);
			}
			public dsMB.ItemCountValueRow[] GetItemCountValueItemAdjustmentCodeIDChildRows() {
				return (dsMB.ItemCountValueRow[])dsMB.Path.T.ItemCountValue.F.ItemAdjustmentCodeID.GetChildRows(this);
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly dsMB.ItemAdjustmentCodeDataTable this_table;
				private readonly dsMB.ItemAdjustmentCodeRow this_row;
				public FAccessor(dsMB.ItemAdjustmentCodeRow this_row) {
					this_table = (dsMB.ItemAdjustmentCodeDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id { get { return (global::System.Guid)dsMB.Schema.T.ItemAdjustmentCode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); } }
				public string Code { 
					get { return (string)dsMB.Schema.T.ItemAdjustmentCode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)); } 
					set { this_table.F.Code[this_row] = value; }
				}
				/// <summary>
				/// Unboxing to Nullable&lt;DateTime&gt; turns a null result from the conversion
				/// into a null value instead of throwing.
				/// </summary>
				public global::System.Nullable<global::System.DateTime> Hidden { 
					get { return (global::System.Nullable<global::System.DateTime>)dsMB.Schema.T.ItemAdjustmentCode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.Nullable<global::System.DateTime>)); } 
					// A null value boxes to a null reference before it is stored in the column.
					set { this_table.F.Hidden[this_row] = value; }
				}
				public string Desc { 
					get { return (string)dsMB.Schema.T.ItemAdjustmentCode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)); } 
					set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment { 
					get { return (string)dsMB.Schema.T.ItemAdjustmentCode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); } 
					set { this_table.F.Comment[this_row] = value; }
				}
				public global::System.Guid CostCenterID { 
					get { return (global::System.Guid)dsMB.Schema.T.ItemAdjustmentCode.F.CostCenterID.EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row], typeof(global::System.Guid)); } 
					set { this_table.F.CostCenterID[this_row] = value; }
				}
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemCountValueDataTable: global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			private FAccessor _F;
			/// <summary>
			/// Same lazy cache as in the code table, reset whenever the column collection changes.
			/// </summary>
			internal FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }  //lint !e539
			
			internal ItemCountValueDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Column setup comes before the handler is attached; later column changes force
				// the cached accessor to be rebuilt.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => _F = null);
			}
			protected override global::System.Data.DataTable CreateInstance() {
				// Gives Clone and Copy a table of this typed class, sharing the schema and server.
				return new ItemCountValueDataTable(this.Schema, this.Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public ItemCountValueRow this[int index] {
				get {
					return ((ItemCountValueRow)(this.Rows[index]));
				}
			}

			public void AddItemCountValueRow(ItemCountValueRow row) {
				this.Rows.Add(row);
			}

			public ItemCountValueRow AddNewItemCountValueRow() {
				// Needs the table to sit in a DBDataSet, because the new row and its bases are
				// made by that dataset's DB object.
				return ((ItemCountValueRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ItemCountValue)));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ItemCountValueRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(ItemCountValueRow);
			}

			public void RemoveItemCountValueRow(ItemCountValueRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for item count values, including the link to the void that cancels a
			/// value.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Cost;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemAdjustmentCodeID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn VoidingItemCountValueVoidID;
				internal FAccessor(dsMB.ItemCountValueDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.ItemLocationID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"];
					this.Quantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					this.Cost = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Cost"];
					this.ItemAdjustmentCodeID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemAdjustmentCodeID"];
					// Looked up by name like the others; if the column is absent the field stays
					// null.
					this.VoidingItemCountValueVoidID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VoidingItemCountValueVoidID"];
				}
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemCountValueRow : global::System.Data.DataRow
		{
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }

			internal ItemCountValueRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (dsMB.AccountingTransactionRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemCountValue.F.AccountingTransactionID.GetParentRow(this);
				}
			}

			public dsMB.ItemLocationRow ItemLocationIDParentRow {
				get {
					return (dsMB.ItemLocationRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemCountValue.F.ItemLocationID.GetParentRow(this);
				}
			}

			public dsMB.ItemAdjustmentCodeRow ItemAdjustmentCodeIDParentRow {
				get {
					return (dsMB.ItemAdjustmentCodeRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemCountValue.F.ItemAdjustmentCodeID.GetParentRow(this);
				}
			}

			/// <summary>
			/// A value points to its void through VoidingItemCountValueVoidID, while void rows
			/// point back through VoidedItemCountValueID; this follows the first link.
			/// </summary>
			public dsMB.ItemCountValueVoidRow VoidingItemCountValueVoidIDParentRow {
				get {
					return (dsMB.ItemCountValueVoidRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemCountValue.F.VoidingItemCountValueVoidID.GetParentRow(this);
				}
			}

			/// <summary>
			/// The reverse link: void rows whose VoidedItemCountValueID refers to this value.
			/// </summary>
			public dsMB.ItemCountValueVoidRow[] GetItemCountValueVoidVoidedItemCountValueIDChildRows() {
				return (dsMB.ItemCountValueVoidRow[])dsMB.Path.T.ItemCountValueVoid.F.VoidedItemCountValueID.GetChildRows(this);
			}
			/// <summary>
			/// PermanentItemLocation rows whose CurrentItemCountValueID refers to this value.
			/// </summary>
			public dsMB.PermanentItemLocationRow[] GetPermanentItemLocationCurrentItemCountValueIDChildRows() {
				return (dsMB.PermanentItemLocationRow[])dsMB.Path.T.PermanentItemLocation.F.CurrentItemCountValueID.GetChildRows(this);
			}
			/// <summary>
			/// AccountingTransaction rows whose ItemCountValueID refers to this value.
			/// </summary>
			public dsMB.AccountingTransactionRow[] GetAccountingTransactionItemCountValueIDChildRows() {
				return (dsMB.AccountingTransactionRow[])dsMB.Path.T.AccountingTransaction.F.ItemCountValueID.GetChildRows(this);
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly dsMB.ItemCountValueDataTable this_table;
				private readonly dsMB.ItemCountValueRow this_row;
				/// <summary>
				/// Keeps the typed table so the property accessors can reach its cached column
				/// objects.
				/// </summary>
				public FAccessor(dsMB.ItemCountValueRow this_row) {
					this_table = (dsMB.ItemCountValueDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id { get { return (global::System.Guid)dsMB.Schema.T.ItemCountValue.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); } }
				public global::System.Guid AccountingTransactionID { get { return (global::System.Guid)dsMB.Schema.T.ItemCountValue.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(global::System.Guid)); } }
				public global::System.Guid ItemLocationID { 
					get { return (global::System.Guid)dsMB.Schema.T.ItemCountValue.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(global::System.Guid)); } 
					set { this_table.F.ItemLocationID[this_row] = value; }
				}
				public int Quantity { 
					get { return (int)dsMB.Schema.T.ItemCountValue.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int)); } 
					set { this_table.F.Quantity[this_row] = value; }
				}
				/// <summary>
				/// Cost is converted to decimal through the schema type on reads, but stored as
				/// given on writes.
				/// </summary>
				public decimal Cost { 
					get { return (decimal)dsMB.Schema.T.ItemCountValue.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal)); } 
					set { this_table.F.Cost[this_row] = value; }
				}
				public global::System.Guid ItemAdjustmentCodeID { 
					get { return (global::System.Guid)dsMB.Schema.T.ItemCountValue.F.ItemAdjustmentCodeID.EffectiveType.GenericAsNativeType(this_table.F.ItemAdjustmentCodeID[this_row], typeof(global::System.Guid)); } 
					set { this_table.F.ItemAdjustmentCodeID[this_row] = value; }
				}
				/// <summary>
				/// Read-only; unboxing to Nullable&lt;Guid&gt; yields null when the conversion
				/// returns null, so a value with no void reads as null.
				/// </summary>
				public global::System.Nullable<Guid> VoidingItemCountValueVoidID { get { return (global::System.Nullable<Guid>)dsMB.Schema.T.ItemCountValue.F.VoidingItemCountValueVoidID.EffectiveType.GenericAsNativeType(this_table.F.VoidingItemCountValueVoidID[this_row], typeof(global::System.Nullable<Guid>)); } }
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemCountValueVoidDataTable: global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			private FAccessor _F;
			internal FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }  //lint !e539
			
			internal ItemCountValueVoidDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => _F = null);
			}
			/// <summary>
			/// Clone and Copy produce a typed void table with the same schema and server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new ItemCountValueVoidDataTable(this.Schema, this.Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public ItemCountValueVoidRow this[int index] {
				get {
					return ((ItemCountValueVoidRow)(this.Rows[index]));
				}
			}

			public void AddItemCountValueVoidRow(ItemCountValueVoidRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// The returned row is cast to ItemCountValueVoidRow, so the schema table passed must
			/// be ItemCountValueVoid.
			/// </summary>
			public ItemCountValueVoidRow AddNewItemCountValueVoidRow() {
				return ((ItemCountValueVoidRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ItemCountValueVoid)));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ItemCountValueVoidRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(ItemCountValueVoidRow);
			}

			public void RemoveItemCountValueVoidRow(ItemCountValueVoidRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for voids: the voided value, the void code and the accounting
			/// transaction.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn VoidCodeID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn VoidedItemCountValueID;
				internal FAccessor(dsMB.ItemCountValueVoidDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.VoidCodeID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VoidCodeID"];
					this.VoidedItemCountValueID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VoidedItemCountValueID"];
				}
			}
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ItemCountValueVoidRow : global::System.Data.DataRow
		{
			private FAccessor _F;
			/// <summary>
			/// Built on first use and kept for the life of this row object.
			/// </summary>
			public FAccessor F { get { if (_F == null) { _F = new FAccessor(this); } return _F; } }

			internal ItemCountValueVoidRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
		}
	}
}
