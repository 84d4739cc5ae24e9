/*
 * Typed table and row classes sit on a schema-driven data layer. Each table holds an FAccessor
 * that looks up its columns by name once and caches them. The table drops that cache whenever its
 * column collection changes. Each row's FAccessor reads the raw value through the table's current
 * column accessor and converts it with the schema field's EffectiveType into the declared .NET
 * type. Setters store the given value unconverted. Related rows are reached through dsMB.Path
 * column objects. New rows must be created through the owning DBDataSet's DB, so a table has to
 * belong to such a data set before AddNew… is called.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using System.Collections.Generic;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class TemplateItemLocationDataTable {
			/// <summary>
			/// Resolves each column by name when constructed; DataColumnCollection's string indexer
			/// returns null for an unknown name, so a missing column leaves its field null and only
			/// fails where that field is later used.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ItemLocationID;
				public FAccessor(dsMB.TemplateItemLocationDataTable t) {
							Id = (DBIDataColumn)t.Columns["Id"];
							ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
				}
			}
		}
		/// <summary>
		/// Typed row with read-only Id and ItemLocationID, plus navigation up to the referenced
		/// ItemLocation and down to ItemLocation rows that point back through their
		/// TemplateItemLocationID.
		/// </summary>
		[Invariant()]
		public class TemplateItemLocationRow : DataRow {
			[Invariant()]
			public class FAccessor {
				private readonly dsMB.TemplateItemLocationDataTable this_table;
				private readonly dsMB.TemplateItemLocationRow this_row;
				/// <summary>
				/// The cast of this_row.Table requires the row to live in a
				/// TemplateItemLocationDataTable; a detached row whose Table is some other type
				/// throws InvalidCastException here.
				/// </summary>
				public FAccessor(dsMB.TemplateItemLocationRow this_row) {
							this_table = (dsMB.TemplateItemLocationDataTable)this_row.Table;
							this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Reads the stored value through the table's current column accessor, then
						// lets the schema field's EffectiveType convert it to Guid; because the
						// cast target is non-nullable, a null conversion result throws
						// NullReferenceException when unboxed instead of yielding Guid.Empty.
						return (System.Guid)(((TypedObject)dsMB.Schema.T.TemplateItemLocation.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				public System.Guid ItemLocationID {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.TemplateItemLocation.F.ItemLocationID).EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid)));
					}
				}
			}
			/// <summary>
			/// Parent lookup is delegated to the path object for this table's ItemLocationID
			/// column; the cast assumes that path's parent table produces ItemLocationRow
			/// instances.
			/// </summary>
			public ItemLocationRow ItemLocationIDParentRow { get { return (ItemLocationRow)dsMB.Path.T.TemplateItemLocation.F.ItemLocationID.GetParentRow(this); } }
			/// <summary>
			/// An array cast only succeeds if the returned array's runtime element type is
			/// ItemLocationRow or derived from it, not merely if every element is one.
			/// </summary>
			public ItemLocationRow[] GetItemLocationTemplateItemLocationIDChildRows() { return (ItemLocationRow[])dsMB.Path.T.ItemLocation.F.TemplateItemLocationID.GetChildRows(this); }
			private FAccessor _F;
			/// <summary>
			/// Built on first use and kept for the row's lifetime; it holds no column references
			/// itself, so column changes on the table need no reset here.
			/// </summary>
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal TemplateItemLocationRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// Typed table for TemporaryStorage rows, each linking a location, a containing location
		/// and a work order, with typed add, remove, index and count helpers over the plain
		/// DataTable row collection.
		/// </summary>
		[Invariant()]
		public class TemporaryStorageDataTable : DBIDataTable {
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContainingLocationID;
				public readonly DBIDataColumn LocationID;
				public readonly DBIDataColumn WorkOrderID;
				public FAccessor(dsMB.TemporaryStorageDataTable t) {
							Id = (DBIDataColumn)t.Columns["Id"];
							ContainingLocationID = (DBIDataColumn)t.Columns["ContainingLocationID"];
							LocationID = (DBIDataColumn)t.Columns["LocationID"];
							WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
				}
			}
			internal TemporaryStorageDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are set up before the CollectionChanged handler is attached, so building
				// them does not touch _F, which is still null at that point anyway.
				Schema.InitColumns(this);
				// Any column added or removed invalidates the cached accessor, so the next F
				// access re-resolves every column by name rather than keeping a reference to a
				// removed column.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable uses this override when it needs a fresh instance of the same class, for
			/// example in Clone or Copy; passing Schema and Server gives the new table the same
			/// schema and server as this one.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new dsMB.TemporaryStorageDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from designers and property grids; it simply mirrors Rows.Count, so it is 0
			/// for an empty table.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.TemporaryStorageRow this[int index] {
				get {
					// An index outside 0..Count-1 throws from the row collection; the cast cannot
					// fail for rows made through NewRowFromBuilder, which always builds
					// TemporaryStorageRow.
					return (dsMB.TemporaryStorageRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// DataRowCollection.Add rejects a row that already belongs to this or another table,
			/// so only rows newly created for this table can be added.
			/// </summary>
			public void AddTemporaryStorageRow(dsMB.TemporaryStorageRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// The table must be attached to a DBDataSet: with no DataSet the .DB access throws
			/// NullReferenceException, and with some other DataSet type the cast throws. Row
			/// creation is left to that data set's DB.
			/// </summary>
			public dsMB.TemporaryStorageRow AddNewTemporaryStorageRow() {
							return (dsMB.TemporaryStorageRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.TemporaryStorage));
			}
			/// <summary>
			/// Both overrides make DataTable's row factory produce TemporaryStorageRow, which the
			/// typed indexer and the row FAccessor casts depend on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.TemporaryStorageRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(dsMB.TemporaryStorageRow);
			}
			/// <summary>
			/// Remove drops the row from the collection outright instead of marking it Deleted, so
			/// it leaves no pending deletion in the table's change tracking.
			/// </summary>
			public void RemoveTemporaryStorageRow(dsMB.TemporaryStorageRow row) {
				Rows.Remove(row);
			}
		}
		/// <summary>
		/// Typed row for TemporaryStorage; Id and LocationID are read-only through F, while
		/// ContainingLocationID and WorkOrderID can be assigned.
		/// </summary>
		[Invariant()]
		public class TemporaryStorageRow : DataRow {
			[Invariant()]
			public class FAccessor {
				private readonly dsMB.TemporaryStorageDataTable this_table;
				private readonly dsMB.TemporaryStorageRow this_row;
				public FAccessor(dsMB.TemporaryStorageRow this_row) {
							this_table = (dsMB.TemporaryStorageDataTable)this_row.Table;
							this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.TemporaryStorage.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				public System.Guid ContainingLocationID {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.TemporaryStorage.F.ContainingLocationID).EffectiveType.GenericAsNativeType(this_table.F.ContainingLocationID[this_row], typeof(System.Guid)));
					}
					set {
						// The value is written unconverted; conversion through EffectiveType
						// happens only when reading, so what a getter returns may differ in
						// representation from what was stored.
						this_table.F.ContainingLocationID[this_row] = value;
					}
				}
				public System.Guid LocationID {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.TemporaryStorage.F.LocationID).EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row], typeof(System.Guid)));
					}
				}
				public System.Guid WorkOrderID {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.TemporaryStorage.F.WorkOrderID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
			}
			/// <summary>
			/// Two properties return LocationRow, one following LocationID and one following
			/// ContainingLocationID, so both links into the Location table stay distinct.
			/// </summary>
			public LocationRow LocationIDParentRow { get { return (LocationRow)dsMB.Path.T.TemporaryStorage.F.LocationID.GetParentRow(this); } }
			public LocationRow ContainingLocationIDParentRow { get { return (LocationRow)dsMB.Path.T.TemporaryStorage.F.ContainingLocationID.GetParentRow(this); } }
			public WorkOrderRow WorkOrderIDParentRow { get { return (WorkOrderRow)dsMB.Path.T.TemporaryStorage.F.WorkOrderID.GetParentRow(this); } }
			/// <summary>
			/// Returns Location rows whose TemporaryStorageID refers to this row; an array with no
			/// elements stands for no such rows, depending on what the path returns.
			/// </summary>
			public LocationRow[] GetLocationTemporaryStorageIDChildRows() { return (LocationRow[])dsMB.Path.T.Location.F.TemporaryStorageID.GetChildRows(this); }
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal TemporaryStorageRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// Typed table for RationalizedInventoryActivityDeltas rows; it is built the same way as
		/// TemporaryStorageDataTable, with nine columns resolved by name.
		/// </summary>
		[Invariant()]
		public class RationalizedInventoryActivityDeltasDataTable : DBIDataTable {
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn EffectiveDate;
				public readonly DBIDataColumn EntryDate;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn Cost;
				public readonly DBIDataColumn TotalQuantity;
				public readonly DBIDataColumn TotalCost;
				public FAccessor(dsMB.RationalizedInventoryActivityDeltasDataTable t) {
							Id = (DBIDataColumn)t.Columns["Id"];
							AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
							ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
							EffectiveDate = (DBIDataColumn)t.Columns["EffectiveDate"];
							EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
							Quantity = (DBIDataColumn)t.Columns["Quantity"];
							Cost = (DBIDataColumn)t.Columns["Cost"];
							TotalQuantity = (DBIDataColumn)t.Columns["TotalQuantity"];
							TotalCost = (DBIDataColumn)t.Columns["TotalCost"];
				}
			}
			internal RationalizedInventoryActivityDeltasDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// The same rule as the other tables applies: a column collection change clears _F
				// so stale column references are never reused.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new dsMB.RationalizedInventoryActivityDeltasDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.RationalizedInventoryActivityDeltasRow this[int index] {
				get {
					return (dsMB.RationalizedInventoryActivityDeltasRow)(this.Rows[index]);
				}
			}
			public void AddRationalizedInventoryActivityDeltasRow(dsMB.RationalizedInventoryActivityDeltasRow row) {
				Rows.Add(row);
			}
			public dsMB.RationalizedInventoryActivityDeltasRow AddNewRationalizedInventoryActivityDeltasRow() {
							// The same precondition as the other AddNew methods applies: the table
							// must belong to a DBDataSet, and the DB must return a
							// RationalizedInventoryActivityDeltasRow.
							return (dsMB.RationalizedInventoryActivityDeltasRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.RationalizedInventoryActivityDeltas));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.RationalizedInventoryActivityDeltasRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(dsMB.RationalizedInventoryActivityDeltasRow);
			}
			public void RemoveRationalizedInventoryActivityDeltasRow(dsMB.RationalizedInventoryActivityDeltasRow row) {
				Rows.Remove(row);
			}
		}
		/// <summary>
		/// Typed row carrying one activity's Quantity and Cost plus TotalQuantity and TotalCost;
		/// every field except Id has a setter.
		/// </summary>
		[Invariant()]
		public class RationalizedInventoryActivityDeltasRow : DataRow {
			[Invariant()]
			public class FAccessor {
				private readonly dsMB.RationalizedInventoryActivityDeltasDataTable this_table;
				private readonly dsMB.RationalizedInventoryActivityDeltasRow this_row;
				public FAccessor(dsMB.RationalizedInventoryActivityDeltasRow this_row) {
							this_table = (dsMB.RationalizedInventoryActivityDeltasDataTable)this_row.Table;
							this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.AccountingTransactionID).EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				public System.Guid ItemLocationID {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.ItemLocationID).EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
				public System.DateTime EffectiveDate {
					get {
						return (System.DateTime)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.EffectiveDate).EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row], typeof(System.DateTime)));
					}
					set {
						this_table.F.EffectiveDate[this_row] = value;
					}
				}
				public System.DateTime EntryDate {
					get {
						return (System.DateTime)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.EntryDate).EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime)));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable on purpose: a conversion that yields null comes back as null here,
				/// while TotalQuantity and TotalCost use non-nullable casts that throw on null.
				/// </summary>
				public System.Int32? Quantity {
					get {
						return (System.Int32?)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Int32?)));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				/// <summary>
				/// Decimal? mirrors Quantity, so either per-activity amount can be absent while the
				/// totals cannot.
				/// </summary>
				public System.Decimal? Cost {
					get {
						return (System.Decimal?)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Cost).EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(System.Decimal?)));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
				/// <summary>
				/// Cast to non-nullable Int32, so the stored value must convert to a real integer;
				/// for example, a null value would throw when unboxed rather than read as 0.
				/// </summary>
				public System.Int32 TotalQuantity {
					get {
						return (System.Int32)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.TotalQuantity).EffectiveType.GenericAsNativeType(this_table.F.TotalQuantity[this_row], typeof(System.Int32)));
					}
					set {
						this_table.F.TotalQuantity[this_row] = value;
					}
				}
				public System.Decimal TotalCost {
					get {
						return (System.Decimal)(((TypedObject)dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.TotalCost).EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(System.Decimal)));
					}
					set {
						this_table.F.TotalCost[this_row] = value;
					}
				}
			}
			/// <summary>
			/// Both parents come from the path objects for this table's foreign key columns, each
			/// cast to the row class of the table it references.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow { get { return (AccountingTransactionRow)dsMB.Path.T.RationalizedInventoryActivityDeltas.F.AccountingTransactionID.GetParentRow(this); } }
			public ItemLocationRow ItemLocationIDParentRow { get { return (ItemLocationRow)dsMB.Path.T.RationalizedInventoryActivityDeltas.F.ItemLocationID.GetParentRow(this); } }
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal RationalizedInventoryActivityDeltasRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// Typed table for ItemCategory, a coded lookup with Code, Desc, Comment and a nullable
		/// Hidden timestamp; its members behave as in the other typed tables.
		/// </summary>
		[Invariant()]
		public class ItemCategoryDataTable : DBIDataTable {
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public FAccessor(dsMB.ItemCategoryDataTable t) {
							Id = (DBIDataColumn)t.Columns["Id"];
							Code = (DBIDataColumn)t.Columns["Code"];
							Hidden = (DBIDataColumn)t.Columns["Hidden"];
							Desc = (DBIDataColumn)t.Columns["Desc"];
							Comment = (DBIDataColumn)t.Columns["Comment"];
				}
			}
			internal ItemCategoryDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clearing _F here only affects the table's accessor; row accessors read
				// this_table.F on every access, so they see the rebuilt columns too.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new dsMB.ItemCategoryDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.ItemCategoryRow this[int index] {
				get {
					return (dsMB.ItemCategoryRow)(this.Rows[index]);
				}
			}
			public void AddItemCategoryRow(dsMB.ItemCategoryRow row) {
				Rows.Add(row);
			}
			public dsMB.ItemCategoryRow AddNewItemCategoryRow() {
							return (dsMB.ItemCategoryRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemCategory));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.ItemCategoryRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(dsMB.ItemCategoryRow);
			}
			public void RemoveItemCategoryRow(dsMB.ItemCategoryRow row) {
				Rows.Remove(row);
			}
		}
		[Invariant()]
		public class ItemCategoryRow : DataRow {
			[Invariant()]
			public class FAccessor {
				/// <summary>
				/// The row accessor stores only the owning table and the row, and it looks up
				/// column objects through the table each time.
				/// </summary>
				private readonly dsMB.ItemCategoryDataTable this_table;
				private readonly dsMB.ItemCategoryRow this_row;
				public FAccessor(dsMB.ItemCategoryRow this_row) {
							this_table = (dsMB.ItemCategoryDataTable)this_row.Table;
							this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)(((TypedObject)dsMB.Schema.T.ItemCategory.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				public string Code {
					get {
						return (string)(((TypedObject)dsMB.Schema.T.ItemCategory.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				/// <summary>
				/// Hidden is DateTime?, so a row whose converted value is null reads back as null;
				/// setting null stores null unconverted.
				/// </summary>
				public System.DateTime? Hidden {
					get {
						return (System.DateTime?)(((TypedObject)dsMB.Schema.T.ItemCategory.F.Hidden).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?)));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				/// <summary>
				/// Strings are reference types, so a null conversion result passes the cast and is
				/// returned as null rather than throwing.
				/// </summary>
				public string Desc {
					get {
						return (string)(((TypedObject)dsMB.Schema.T.ItemCategory.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)(((TypedObject)dsMB.Schema.T.ItemCategory.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
			/// <summary>
			/// Returns Item rows whose ItemCategoryID refers to this category, through the Item
			/// table's path object.
			/// </summary>
			public ItemRow[] GetItemItemCategoryIDChildRows() { return (ItemRow[])dsMB.Path.T.Item.F.ItemCategoryID.GetChildRows(this); }
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal ItemCategoryRow(DataRowBuilder rb) : base(rb) {
			}
		}
		[Invariant()]
		public partial class UnitOfMeasureDataTable : DBIDataTable {
			internal partial class FAccessor {
				/// <summary>
				/// Resolves UnitOfMeasure columns by name; the fields match ItemCategory's accessor
				/// one for one, and a missing name again leaves its field null.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public FAccessor(dsMB.UnitOfMeasureDataTable t) {
							Id = (DBIDataColumn)t.Columns["Id"];
							Code = (DBIDataColumn)t.Columns["Code"];
							Hidden = (DBIDataColumn)t.Columns["Hidden"];
							Desc = (DBIDataColumn)t.Columns["Desc"];
							Comment = (DBIDataColumn)t.Columns["Comment"];
				}
			}
			/// <summary>
			/// The order matches the other tables: columns are set up first, then the handler that
			/// clears the cached accessor on column changes is attached.
			/// </summary>
			internal UnitOfMeasureDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new dsMB.UnitOfMeasureDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.UnitOfMeasureRow this[int index] {
				get {
					return (dsMB.UnitOfMeasureRow)(this.Rows[index]);
				}
			}
			public void AddUnitOfMeasureRow(dsMB.UnitOfMeasureRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// The row comes from the owning DBDataSet's DB for the UnitOfMeasure schema table, so
			/// the same DBDataSet precondition applies.
			/// </summary>
			public dsMB.UnitOfMeasureRow AddNewUnitOfMeasureRow() {
							return (dsMB.UnitOfMeasureRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UnitOfMeasure));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.UnitOfMeasureRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(dsMB.UnitOfMeasureRow);
			}
			/// <summary>
			/// Like the other Remove helpers, the row leaves the collection outright and no deleted
			/// row stays behind in change tracking.
			/// </summary>
			public void RemoveUnitOfMeasureRow(dsMB.UnitOfMeasureRow row) {
				Rows.Remove(row);
			}
		}
	}
}
