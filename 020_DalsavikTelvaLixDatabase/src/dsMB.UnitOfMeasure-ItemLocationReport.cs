/*
 * Typed wrappers over ADO.NET tables and rows for unit-of-measure, item activity, item activity
 * report and item location report data inside dsMB. Each table class fills its columns from its
 * schema and lazily caches a table-level FAccessor holding DBIDataColumn objects looked up once by
 * name. Each row class lazily caches a row-level FAccessor whose properties read a cell through
 * that table accessor and convert it with the schema column's EffectiveType. For example, reading
 * row.F.Quantity goes to table.F.Quantity, indexes it with the row, then casts
 * GenericAsNativeType's result to Nullable<Int32>. Relation navigation goes through Path.T column
 * paths, casting their parent or child results to the typed row classes.
 */
using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		#region UnitOfMeasure
		
		public partial class UnitOfMeasureDataTable : DBIDataTable {
		} // class UnitOfMeasureDataTable

		/// <summary>
		/// Unit-of-measure row that lets callers go from one unit of measure to the rows in three
		/// tables that point at it through a UnitOfMeasureID column.
		/// </summary>
		[Invariant]
		public class UnitOfMeasureRow : DataRow {
			/// <summary>
			/// Per-row accessor cache; it stays null until F is first read.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					// The first read creates the accessor and later reads reuse it, so each row
					// keeps at most one accessor for its lifetime.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Constructor

			internal UnitOfMeasureRow(DataRowBuilder rb)
				: base(rb) {
			} // constructor

			#endregion Constructor

			#region Methods

			/// <summary>
			/// Asks the Item UnitOfMeasureID relation path for the children of this row and casts
			/// the result to ItemRow[], so that path must return an array of that exact element
			/// type or the cast throws.
			/// </summary>
			public ItemRow[] GetItemUnitOfMeasureIDChildRows() {
				return (ItemRow[])Path.T.Item.F.UnitOfMeasureID.GetChildRows(this);
			} // method GetItemUnitOfMeasureIDChildRows
			/// <summary>
			/// Same lookup as for items, but through the PurchaseOrderTemplateReport
			/// UnitOfMeasureID relation.
			/// </summary>
			public PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportUnitOfMeasureIDChildRows() {
				return (PurchaseOrderTemplateReportRow[])Path.T.PurchaseOrderTemplateReport.F.UnitOfMeasureID.GetChildRows(this);
			} // method GetPurchaseOrderTemplateReportUnitOfMeasureIDChildRows
			/// <summary>
			/// Same lookup again, through the MeterClass UnitOfMeasureID relation.
			/// </summary>
			public MeterClassRow[] GetMeterClassUnitOfMeasureIDChildRows() {
				return (MeterClassRow[])Path.T.MeterClass.F.UnitOfMeasureID.GetChildRows(this);
			} // method GetMeterClassUnitOfMeasureIDChildRows

			#endregion Methods
			/// <summary>
			/// Row-level column view: each property pairs the cached table column with this row to
			/// read or write one cell, so callers work with CLR types instead of raw cell objects.
			/// </summary>
			[Invariant]
			public class FAccessor {
				#region Constructors

				public FAccessor(UnitOfMeasureRow this_row) {
					// The cast needs the row to belong to a UnitOfMeasureDataTable; a row in any
					// other table makes construction throw InvalidCastException. The table is
					// captured once here.
					this_table = (UnitOfMeasureDataTable)this_row.Table;
					this.this_row = this_row;
				}

				#endregion
				#region Columns
				/// <summary>
				/// Read-only: with no setter, the key cannot be changed through this accessor.
				/// </summary>
				public Guid Id {
					// The raw cell is passed to the schema column's EffectiveType, which converts
					// it to the requested native type, and the result is then cast to Guid.
					get { return (Guid)Schema.T.UnitOfMeasure.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}

				public String Code {
					get { return (String)Schema.T.UnitOfMeasure.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(String)); }
					// Writes store the value as given in the cell; unlike reads, they do not pass
					// through EffectiveType.
					set { this_table.F.Code[this_row] = value; }
				}

				/// <summary>
				/// A nullable DateTime, so the getter's cast accepts a null result from the
				/// conversion as well as a date.
				/// </summary>
				public Nullable<DateTime> Hidden {
					get { return (Nullable<DateTime>)Schema.T.UnitOfMeasure.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(Nullable<DateTime>)); }
					set { this_table.F.Hidden[this_row] = value; }
				}

				public String Desc {
					get { return (String)Schema.T.UnitOfMeasure.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(String)); }
					set { this_table.F.Desc[this_row] = value; }
				}

				public String Comment {
					get { return (String)Schema.T.UnitOfMeasure.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(String)); }
					set { this_table.F.Comment[this_row] = value; }
				}

				#endregion
				/// <summary>
				/// Both references are set only by the constructor, so an accessor always reads
				/// from and writes to the same row and table.
				/// </summary>
				private readonly UnitOfMeasureDataTable this_table;
				private readonly UnitOfMeasureRow this_row;
			}
		} // class UnitOfMeasureRow
		#endregion UnitOfMeasure

		#region ItemActivity
		
		/// <summary>
		/// Typed table for item activity rows: it builds its own columns, creates ItemActivityRow
		/// objects, and exposes typed add, remove and index operations over its Rows.
		/// </summary>
		[Invariant]
		public class ItemActivityDataTable : DBIDataTable {
			#region Constructor

			internal ItemActivityDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns must exist before F is first read, because the table accessor resolves
				// every column by name when it is built.
				Schema.InitColumns(this);
				// Make sure the accessor is rebuilt if anything is changed here.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						// The accessor keeps column objects captured at build time. After any add
						// or remove in Columns those references could be stale, so the cache is
						// dropped and the next read of F rebuilds it.
						_F = null; // Column set has changed, invalidate the accessor
					};
			} // constructor

			#endregion Constructor
			#region Methods
			// We define the type-specific FAccessor here rather than defining it in the TableSchema to avoid circularity
			// problems in the definition order of the TableSchema object initializations. This permits possible other
			// projects built on TelvaLix to add columns to the FAccessor and still have the standard TelvaLix code be
			// directly compiled against the extended column set.
			private FAccessor _F;
			/// <summary>
			/// Lazily built like the row accessor, and rebuilt after each column change because the
			/// constructor's handler resets the cache.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region CreateInstance

			/// <summary>
			/// DataTable calls this when it needs a fresh instance of the same type, for example
			/// from Clone. Passing the same Schema and Server gives the copy the same column setup.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ItemActivityDataTable(Schema, Server);
			} // method CreateInstance

			#endregion CreateInstance

			#region Access to contents

			/// <summary>
			/// Hidden from designers and property grids.
			/// </summary>
			[Browsable(false)]
			public int Count {
				// Counts every entry in Rows, which includes rows marked deleted but not yet
				// accepted.
				get { return Rows.Count; }
			} // property Count

			/// <summary>
			/// Casts the stored row to the typed class; that cast holds because NewRowFromBuilder
			/// creates every row of this table as an ItemActivityRow. An out-of-range index throws
			/// from the Rows collection.
			/// </summary>
			public ItemActivityRow this[int index] {
				get {
					return (ItemActivityRow)this.Rows[index];
				} // property this
			} // indexer

			/// <summary>
			/// Adds a row that already exists; Rows.Add throws if the row is already in this table
			/// or belongs to another one.
			/// </summary>
			public void AddItemActivityRow(ItemActivityRow row) {
				this.Rows.Add(row); // DataTable.Rows.Add
			} // method AddItemActivityRow

			public ItemActivityRow AddNewItemActivityRow() {
				// Needs the table to sit inside a DBDataSet. Row creation goes to that data set's
				// DB.AddNewRowAndBases with this table's schema entry, and the returned row is
				// cast back to ItemActivityRow. If the table has no DataSet, the null cast passes
				// and reading DB throws NullReferenceException.
				return (ItemActivityRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemActivity);
			} // method AddNewItemActivityRow

			#endregion Access to contents

			/// <summary>
			/// NewRow and row loading come through this override, so every row this table makes is
			/// an ItemActivityRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ItemActivityRow(builder);
			} // method NewRowFromBuilder

			/// <summary>
			/// Tells DataTable which row class to use when it builds typed row arrays.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(ItemActivityRow);
			} // method GetRowType

			/// <summary>
			/// Rows.Remove takes the row out at once instead of only marking it deleted, so the
			/// removal is not left as a pending change.
			/// </summary>
			public void RemoveItemActivityRow(ItemActivityRow row) {
				this.Rows.Remove(row); // DataTable.Rows.Remove
			} // method RemoveItemActivityRow

			#endregion Methods
			/// <summary>
			/// Table-level column set: eight column objects fetched once so that row accessors do
			/// not repeat name lookups for every cell they read.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn TableEnum;
				public readonly DBIDataColumn ParentID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn Cost;
				public readonly DBIDataColumn UnitCost;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn AccountingTransactionID;
				public FAccessor(ItemActivityDataTable t) {
					// A name that is absent from Columns makes the indexer return null, and that
					// null field only fails later, when a row property uses it.
					Id = (DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
					ParentID = (DBIDataColumn)t.Columns["ParentID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					Cost = (DBIDataColumn)t.Columns["Cost"];
					UnitCost = (DBIDataColumn)t.Columns["UnitCost"];
					ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
				}
			}
		} // class ItemActivityDataTable

		/// <summary>
		/// Item activity row that can walk a ParentID chain within its own table, up to its parent
		/// and down to its children, and reach its item location and accounting transaction.
		/// </summary>
		[Invariant]
		public class ItemActivityRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Constructor

			internal ItemActivityRow(DataRowBuilder rb)
				: base(rb) {
			} // constructor

			#endregion Constructor

			#region Methods

			/// <summary>
			/// Get the Parent Row in the ParentID relation
			/// </summary>
			public ItemActivityRow ParentIDParentRow {
				get {
					// ParentID links ItemActivity to itself, so the parent is another
					// ItemActivityRow reached through the table's own relation path.
					return (ItemActivityRow)Path.T.ItemActivity.F.ParentID.GetParentRow(this);
				} // getter
			} // property ParentIDParentRow
			/// <summary>
			/// Get the Parent Row in the ItemLocationID relation
			/// </summary>
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					// Looks up the ItemLocation row that this row's ItemLocationID refers to.
					return (ItemLocationRow)Path.T.ItemActivity.F.ItemLocationID.GetParentRow(this);
				} // getter
			} // property ItemLocationIDParentRow
			/// <summary>
			/// Get the Parent Row in the AccountingTransactionID relation
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					// Looks up the AccountingTransaction row that this row's
					// AccountingTransactionID refers to.
					return (AccountingTransactionRow)Path.T.ItemActivity.F.AccountingTransactionID.GetParentRow(this);
				} // getter
			} // property AccountingTransactionIDParentRow
			/// <summary>
			/// Reverse of ParentIDParentRow: returns the activity rows whose ParentID names this
			/// row, so the pair allows walking the chain both ways.
			/// </summary>
			public ItemActivityRow[] GetItemActivityParentIDChildRows() {
				return (ItemActivityRow[])Path.T.ItemActivity.F.ParentID.GetChildRows(this);
			} // method GetItemActivityParentIDChildRows
			
			#region Define the LookAhead methods for this table type

			#endregion Define LookAheadMethods

			#endregion Methods
			/// <summary>
			/// Row-level accessor for item activity; it follows the same read-convert and write-raw
			/// pattern as the unit-of-measure accessor.
			/// </summary>
			[Invariant]
			public class FAccessor {
				#region Constructors

				public FAccessor(ItemActivityRow this_row) {
					// Construction throws InvalidCastException unless the row belongs to an
					// ItemActivityDataTable.
					this_table = (ItemActivityDataTable)this_row.Table;
					this.this_row = this_row;
				}

				#endregion
				#region Columns
				public Guid Id {
					// Read-only key, converted to Guid through the schema column type.
					get { return (Guid)Schema.T.ItemActivity.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}

				public SByte TableEnum {
					// A signed byte, so the value set written and read here must fit from -128 to
					// 127.
					get { return (SByte)Schema.T.ItemActivity.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(SByte)); }
					set { this_table.F.TableEnum[this_row] = value; }
				}

				public Nullable<Guid> ParentID {
					// Nullable, unlike ItemLocationID and AccountingTransactionID, so a row may
					// have no parent; this is the value the ParentID relation matches on.
					get { return (Nullable<Guid>)Schema.T.ItemActivity.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(Nullable<Guid>)); }
					set { this_table.F.ParentID[this_row] = value; }
				}

				public Nullable<Int32> Quantity {
					// Nullable whole number, so a missing quantity reads as null instead of zero.
					get { return (Nullable<Int32>)Schema.T.ItemActivity.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(Nullable<Int32>)); }
					set { this_table.F.Quantity[this_row] = value; }
				}

				public Nullable<Decimal> Cost {
					// Total cost, beside the separate per-unit figure below; this code does not
					// derive one from the other, so setting one does not change the other.
					get { return (Nullable<Decimal>)Schema.T.ItemActivity.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(Nullable<Decimal>)); }
					set { this_table.F.Cost[this_row] = value; }
				}

				public Nullable<Decimal> UnitCost {
					get { return (Nullable<Decimal>)Schema.T.ItemActivity.F.UnitCost.EffectiveType.GenericAsNativeType(this_table.F.UnitCost[this_row], typeof(Nullable<Decimal>)); }
					set { this_table.F.UnitCost[this_row] = value; }
				}

				public Guid ItemLocationID {
					// A non-nullable Guid, so the conversion must give a value; the cast fails if
					// it returns null.
					get { return (Guid)Schema.T.ItemActivity.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(Guid)); }
					set { this_table.F.ItemLocationID[this_row] = value; }
				}

				public Guid AccountingTransactionID {
					get { return (Guid)Schema.T.ItemActivity.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid)); }
					set { this_table.F.AccountingTransactionID[this_row] = value; }
				}

				#endregion
				/// <summary>
				/// Fixed at construction, like the unit-of-measure accessor's fields.
				/// </summary>
				private readonly ItemActivityDataTable this_table;
				private readonly ItemActivityRow this_row;
			}
		} // class ItemActivityRow
		#endregion ItemActivity

		#region ItemActivityReport
		
		/// <summary>
		/// Typed table for item activity report rows. It follows the same pattern as
		/// ItemActivityDataTable, with its own nine-column accessor and its own row class.
		/// </summary>
		[Invariant]
		public class ItemActivityReportDataTable : DBIDataTable {
			#region Constructor

			internal ItemActivityReportDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns must be filled before F is first read, because the accessor resolves
				// them by name.
				Schema.InitColumns(this);
				// Make sure the accessor is rebuilt if anything is changed here.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						// Drops the cached column set after any column change so that the next
						// read rebuilds it.
						_F = null; // Column set has changed, invalidate the accessor
					};
			} // constructor

			#endregion Constructor
			#region Methods
			// We define the type-specific FAccessor here rather than defining it in the TableSchema to avoid circularity
			// problems in the definition order of the TableSchema object initializations. This permits possible other
			// projects built on TelvaLix to add columns to the FAccessor and still have the standard TelvaLix code be
			// directly compiled against the extended column set.
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region CreateInstance

			/// <summary>
			/// Copies made through CreateInstance reuse this table's Schema and Server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ItemActivityReportDataTable(Schema, Server);
			} // method CreateInstance

			#endregion CreateInstance

			#region Access to contents

			[Browsable(false)]
			public int Count {
				get { return Rows.Count; }
			} // property Count

			public ItemActivityReportRow this[int index] {
				get {
					return (ItemActivityReportRow)this.Rows[index];
				} // property this
			} // indexer

			public void AddItemActivityReportRow(ItemActivityReportRow row) {
				this.Rows.Add(row); // DataTable.Rows.Add
			} // method AddItemActivityReportRow

			public ItemActivityReportRow AddNewItemActivityReportRow() {
				// Needs a DBDataSet owner. Creation goes through its DB.AddNewRowAndBases with
				// this table's schema entry, and the result is cast back to the typed row.
				return (ItemActivityReportRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemActivityReport);
			} // method AddNewItemActivityReportRow

			#endregion Access to contents

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ItemActivityReportRow(builder);
			} // method NewRowFromBuilder

			protected override Type GetRowType() {
				return typeof(ItemActivityReportRow);
			} // method GetRowType

			public void RemoveItemActivityReportRow(ItemActivityReportRow row) {
				// Takes the row out of Rows at once instead of only marking it deleted.
				this.Rows.Remove(row); // DataTable.Rows.Remove
			} // method RemoveItemActivityReportRow

			#endregion Methods
			/// <summary>
			/// Nine columns, each looked up once by name; a missing name leaves that field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ActivityType;
				public readonly DBIDataColumn IsCorrection;
				public readonly DBIDataColumn QuantityChange;
				public readonly DBIDataColumn CostChange;
				public readonly DBIDataColumn ResultingQuantity;
				public readonly DBIDataColumn ResultingCost;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn AccountingTransactionID;
				public FAccessor(ItemActivityReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ActivityType = (DBIDataColumn)t.Columns["ActivityType"];
					IsCorrection = (DBIDataColumn)t.Columns["IsCorrection"];
					QuantityChange = (DBIDataColumn)t.Columns["QuantityChange"];
					CostChange = (DBIDataColumn)t.Columns["CostChange"];
					ResultingQuantity = (DBIDataColumn)t.Columns["ResultingQuantity"];
					ResultingCost = (DBIDataColumn)t.Columns["ResultingCost"];
					ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
				}
			}
		} // class ItemActivityReportDataTable

		/// <summary>
		/// Item activity report row with links to the item location and the accounting transaction
		/// but, unlike ItemActivityRow, no ParentID self-link.
		/// </summary>
		[Invariant]
		public class ItemActivityReportRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Constructor

			internal ItemActivityReportRow(DataRowBuilder rb)
				: base(rb) {
			} // constructor

			#endregion Constructor

			#region Methods

			/// <summary>
			/// Get the Parent Row in the ItemLocationID relation
			/// </summary>
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					// Uses the ItemActivityReport ItemLocationID path, not the ItemActivity path,
					// even though the parent table is the same.
					return (ItemLocationRow)Path.T.ItemActivityReport.F.ItemLocationID.GetParentRow(this);
				} // getter
			} // property ItemLocationIDParentRow
			/// <summary>
			/// Get the Parent Row in the AccountingTransactionID relation
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)Path.T.ItemActivityReport.F.AccountingTransactionID.GetParentRow(this);
				} // getter
			} // property AccountingTransactionIDParentRow
			
			#region Define the LookAhead methods for this table type

			#endregion Define LookAheadMethods

			#endregion Methods
			[Invariant]
			public class FAccessor {
				#region Constructors

				/// <summary>
				/// Throws InvalidCastException unless the row belongs to an
				/// ItemActivityReportDataTable.
				/// </summary>
				public FAccessor(ItemActivityReportRow this_row) {
					this_table = (ItemActivityReportDataTable)this_row.Table;
					this.this_row = this_row;
				}

				#endregion
				#region Columns
				/// <summary>
				/// The key here is a byte array, not a Guid as in ItemActivity, and it is
				/// read-only.
				/// </summary>
				public Byte[] Id {
					get { return (Byte[])Schema.T.ItemActivityReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Byte[])); }
				}

				public SByte ActivityType {
					// Signed byte, holding values from -128 to 127.
					get { return (SByte)Schema.T.ItemActivityReport.F.ActivityType.EffectiveType.GenericAsNativeType(this_table.F.ActivityType[this_row], typeof(SByte)); }
					set { this_table.F.ActivityType[this_row] = value; }
				}

				public Nullable<Boolean> IsCorrection {
					// Nullable flag, so a row can be marked true, false, or left unset.
					get { return (Nullable<Boolean>)Schema.T.ItemActivityReport.F.IsCorrection.EffectiveType.GenericAsNativeType(this_table.F.IsCorrection[this_row], typeof(Nullable<Boolean>)); }
					set { this_table.F.IsCorrection[this_row] = value; }
				}

				public Nullable<Int32> QuantityChange {
					// The change columns and the Resulting columns are stored independently;
					// nothing in this accessor computes one pair from the other.
					get { return (Nullable<Int32>)Schema.T.ItemActivityReport.F.QuantityChange.EffectiveType.GenericAsNativeType(this_table.F.QuantityChange[this_row], typeof(Nullable<Int32>)); }
					set { this_table.F.QuantityChange[this_row] = value; }
				}

				public Nullable<Decimal> CostChange {
					get { return (Nullable<Decimal>)Schema.T.ItemActivityReport.F.CostChange.EffectiveType.GenericAsNativeType(this_table.F.CostChange[this_row], typeof(Nullable<Decimal>)); }
					set { this_table.F.CostChange[this_row] = value; }
				}

				public Nullable<Int32> ResultingQuantity {
					// Nullable, so a row may carry no resulting quantity.
					get { return (Nullable<Int32>)Schema.T.ItemActivityReport.F.ResultingQuantity.EffectiveType.GenericAsNativeType(this_table.F.ResultingQuantity[this_row], typeof(Nullable<Int32>)); }
					set { this_table.F.ResultingQuantity[this_row] = value; }
				}

				public Nullable<Decimal> ResultingCost {
					get { return (Nullable<Decimal>)Schema.T.ItemActivityReport.F.ResultingCost.EffectiveType.GenericAsNativeType(this_table.F.ResultingCost[this_row], typeof(Nullable<Decimal>)); }
					set { this_table.F.ResultingCost[this_row] = value; }
				}

				public Guid ItemLocationID {
					// Non-nullable Guid; the cast fails if the conversion returns null.
					get { return (Guid)Schema.T.ItemActivityReport.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(Guid)); }
					set { this_table.F.ItemLocationID[this_row] = value; }
				}

				public Guid AccountingTransactionID {
					get { return (Guid)Schema.T.ItemActivityReport.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid)); }
					set { this_table.F.AccountingTransactionID[this_row] = value; }
				}

				#endregion
				/// <summary>
				/// Set once by the constructor and never reassigned.
				/// </summary>
				private readonly ItemActivityReportDataTable this_table;
				private readonly ItemActivityReportRow this_row;
			}
		} // class ItemActivityReportRow
		#endregion ItemActivityReport

		#region ItemLocationReport
		
		/// <summary>
		/// Typed table for item location report rows, built on the same lazy, self-invalidating
		/// column accessor as the other tables here.
		/// </summary>
		[Invariant]
		public class ItemLocationReportDataTable : DBIDataTable {
			#region Constructor

			internal ItemLocationReportDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns must exist before the accessor resolves them by name.
				Schema.InitColumns(this);
				// Make sure the accessor is rebuilt if anything is changed here.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						// Resets the cached column set whenever Columns changes.
						_F = null; // Column set has changed, invalidate the accessor
					};
			} // constructor

			#endregion Constructor
			#region Methods
			// We define the type-specific FAccessor here rather than defining it in the TableSchema to avoid circularity
			// problems in the definition order of the TableSchema object initializations. This permits possible other
			// projects built on TelvaLix to add columns to the FAccessor and still have the standard TelvaLix code be
			// directly compiled against the extended column set.
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region CreateInstance

			protected override DataTable CreateInstance() {
				// Copies share this table's Schema and Server.
				return new ItemLocationReportDataTable(Schema, Server);
			} // method CreateInstance

			#endregion CreateInstance

			#region Access to contents

			[Browsable(false)]
			public int Count {
				get { return Rows.Count; }
			} // property Count

			public ItemLocationReportRow this[int index] {
				get {
					return (ItemLocationReportRow)this.Rows[index];
				} // property this
			} // indexer

			public void AddItemLocationReportRow(ItemLocationReportRow row) {
				this.Rows.Add(row); // DataTable.Rows.Add
			} // method AddItemLocationReportRow

			public ItemLocationReportRow AddNewItemLocationReportRow() {
				// Needs a DBDataSet owner; the new row comes from its DB and is cast to
				// ItemLocationReportRow.
				return (ItemLocationReportRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemLocationReport);
			} // method AddNewItemLocationReportRow

			#endregion Access to contents

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ItemLocationReportRow(builder);
			} // method NewRowFromBuilder

			protected override Type GetRowType() {
				return typeof(ItemLocationReportRow);
			} // method GetRowType

			public void RemoveItemLocationReportRow(ItemLocationReportRow row) {
				// Removes the row outright rather than marking it deleted.
				this.Rows.Remove(row); // DataTable.Rows.Remove
			} // method RemoveItemLocationReportRow

			#endregion Methods
			/// <summary>
			/// Nine columns resolved once by name, including three item-location links and two
			/// quantity figures.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn ActualItemLocationID;
				public readonly DBIDataColumn ItemID;
				public readonly DBIDataColumn PermanentItemLocationID;
				public readonly DBIDataColumn TemporaryItemLocationID;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn SuggestedRestockingQTY;
				public readonly DBIDataColumn AboveMinimumQTY;
				public FAccessor(ItemLocationReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					ActualItemLocationID = (DBIDataColumn)t.Columns["ActualItemLocationID"];
					ItemID = (DBIDataColumn)t.Columns["ItemID"];
					PermanentItemLocationID = (DBIDataColumn)t.Columns["PermanentItemLocationID"];
					TemporaryItemLocationID = (DBIDataColumn)t.Columns["TemporaryItemLocationID"];
					WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
					SuggestedRestockingQTY = (DBIDataColumn)t.Columns["SuggestedRestockingQTY"];
					AboveMinimumQTY = (DBIDataColumn)t.Columns["AboveMinimumQTY"];
				}
			}
		} // class ItemLocationReportDataTable

		[Invariant]
		public partial class ItemLocationReportRow : DataRow {
			/// <summary>
			/// Per-row accessor cache, filled on the first read of F and reused afterwards.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Constructor

			internal ItemLocationReportRow(DataRowBuilder rb)
				: base(rb) {
			} // constructor

			#endregion Constructor

			#region Methods

			/// <summary>
			/// Get the Parent Row in the ItemLocationID relation
			/// </summary>
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					// The only relation navigation on this row type; it follows the
					// ItemLocationReport ItemLocationID path to the ItemLocation row.
					return (ItemLocationRow)Path.T.ItemLocationReport.F.ItemLocationID.GetParentRow(this);
				} // getter
			} // property ItemLocationIDParentRow
			
			#region Define the LookAhead methods for this table type

			#endregion Define LookAheadMethods

			#endregion Methods
		} // class ItemLocationReportRow
		#endregion ItemLocationReport
	}
}
#pragma warning restore 1591 // Ignore missing comments for public members; this code is generated
