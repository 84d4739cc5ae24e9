/*
 * Typed ADO.NET wrappers for four tables of the dsMB dataset: each table gets a DBIDataTable
 * subclass that makes, counts, indexes, adds and removes its own row type, and a DataRow subclass
 * that reads and writes columns as native values and follows references to related rows. Each
 * table caches a table-level FAccessor that holds its DBIDataColumn objects, looked up by name,
 * and drops it whenever the column collection changes. Each row lazily builds a row-level
 * FAccessor that goes back through the table's accessor on every read and write, converting stored
 * values through the schema column's effective type. Parent and child lookups go through Path.T
 * column definitions, not through the cached columns.
 */
using System;
using System.ComponentModel;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	[Invariant]
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Typed table for DemandWorkOrderExpenseModelEntry; its columns come from the schema it is
		/// given, and NewRowFromBuilder makes every row it creates a
		/// DemandWorkOrderExpenseModelEntryRow.
		/// </summary>
		[Invariant]
		public class DemandWorkOrderExpenseModelEntryDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cached column lookup: null until F is first read, and reset to null whenever the
			/// column collection changes, so it is never left holding columns that were removed or
			/// replaced.
			/// </summary>
			internal FAccessor _F;
			#region Constructor
			/// <summary>
			/// Internal, so only dsMB code that can supply the table schema and server builds
			/// these; CreateInstance passes the same two values back to make a matching empty
			/// table.
			/// </summary>
			internal DemandWorkOrderExpenseModelEntryDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema,s) {
				// Columns are created here from the schema before any caller can read F; the
				// FAccessor later finds them by name, so a name the schema does not create leaves
				// a null field there.
				Schema.InitColumns(this);
				// Subscribed after InitColumns, and _F is still null at that point, so the handler
				// only matters for later column adds, removes or clears, each of which forces the
				// next F read to look the columns up again.
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null; // Discard any FAccessors created on demand
					};
				}
			#endregion Constructor
			#region F
			/// <summary>
			/// Builds the column accessor on first use and reuses it until a column change clears
			/// _F; every row-level FAccessor property goes through this getter on each read and
			/// write.
			/// </summary>
			internal FAccessor F {
				get { if (null == _F) _F = new FAccessor(this); return _F; }
				}
			#endregion F
			#region CreateInstance
			/// <summary>
			/// DataTable calls this when it needs a new table of the same kind, as in Clone or
			/// Copy, so the copy is again this typed table, bound to the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new DemandWorkOrderExpenseModelEntryDataTable(Schema, Server);
				}
			#endregion CreateInstance
			#region Count
			/// <summary>
			/// Hidden from property browsers and designers; it reports Rows.Count, which still
			/// counts rows marked deleted until their changes are accepted.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
					}
				}
			#endregion Count
			#region this[int index]
			/// <summary>
			/// Casts the row at that position to the typed row; the row collection throws for an
			/// index below zero or at or past Count.
			/// </summary>
			public DemandWorkOrderExpenseModelEntryRow this[int index] {
				get {
					return ((DemandWorkOrderExpenseModelEntryRow)(this.Rows[index]));
					}
				}
			#endregion this[int index]
			#region AddDemandWorkOrderExpenseModelEntryRow(DemandWorkOrderExpenseModelEntryRow row)
			/// <summary>
			/// Appends a row already built for this table, for example by NewRow; the row
			/// collection rejects a row that belongs to another table or is already in this one.
			/// </summary>
			public void AddDemandWorkOrderExpenseModelEntryRow(DemandWorkOrderExpenseModelEntryRow row) {
				this.Rows.Add(row);
				}
			#endregion AddDemandWorkOrderExpenseModelEntryRow(DemandWorkOrderExpenseModelEntryRow row)
			#region AddNewDemandWorkOrderExpenseModelEntryRow()
			/// <summary>
			/// Creates the row through the owning DBDataSet's DB rather than by NewRow and
			/// Rows.Add, so the table must sit in a DBDataSet: with no DataSet the cast gives null
			/// and reading DB throws, and another dataset type fails the cast.
			/// </summary>
			public DemandWorkOrderExpenseModelEntryRow AddNewDemandWorkOrderExpenseModelEntryRow() {
				return (DemandWorkOrderExpenseModelEntryRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandWorkOrderExpenseModelEntry);
				}
			#endregion AddNewDemandWorkOrderExpenseModelEntryRow()
			#region NewRowFromBuilder(System.Data.DataRowBuilder builder)
			/// <summary>
			/// DataTable calls this from NewRow and while loading data, which is how each row of
			/// this table ends up as a DemandWorkOrderExpenseModelEntryRow.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new DemandWorkOrderExpenseModelEntryRow(builder);
				}
			#endregion NewRowFromBuilder(System.Data.DataRowBuilder builder)
			#region GetRowType()
			/// <summary>
			/// Tells the base DataTable the row class, which it uses when it creates typed row
			/// arrays.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(DemandWorkOrderExpenseModelEntryRow);
				}
			#endregion GetRowType()
			#region RemoveDemandWorkOrderExpenseModelEntryRow(DemandWorkOrderExpenseModelEntryRow row)
			/// <summary>
			/// Rows.Remove takes the row out entirely instead of marking it deleted, so no pending
			/// deletion is left behind for a later update.
			/// </summary>
			public void RemoveDemandWorkOrderExpenseModelEntryRow(DemandWorkOrderExpenseModelEntryRow row) {
				this.Rows.Remove(row);
				}
			#endregion RemoveDemandWorkOrderExpenseModelEntryRow(DemandWorkOrderExpenseModelEntryRow row)
			#region FAccessor
			/// <summary>
			/// Table-level accessor with one DBIDataColumn per known column; its fields are
			/// readonly, so a changed column set needs a new instance, which the reset of _F brings
			/// about.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn DerivedDemandID;
				public readonly DBIDataColumn WorkOrderExpenseModelEntryID;
				/// <summary>
				/// Each lookup is by column name with a cast to DBIDataColumn: a missing name
				/// yields a null field, and a column of any other class makes the cast throw.
				/// </summary>
				public FAccessor(DemandWorkOrderExpenseModelEntryDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					DerivedDemandID = (DBIDataColumn)t.Columns["DerivedDemandID"];
					WorkOrderExpenseModelEntryID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
					}
				} // End of Class
			#endregion FAccessor
			}

		/// <summary>
		/// Typed row for DemandWorkOrderExpenseModelEntry; its F property gives native-typed access
		/// to the Id, DerivedDemandID and WorkOrderExpenseModelEntryID columns.
		/// </summary>
		[Invariant]
		public class DemandWorkOrderExpenseModelEntryRow : System.Data.DataRow {
			#region BasedOn_DemandWorkOrderExpenseModelEntry
			/// <summary>
			/// Row-level accessor, created on first use and then kept for the life of the row.
			/// </summary>
			FAccessor _F;
			#region F
			/// <summary>
			/// The accessor remembers the table the row had when it was made; it keeps working
			/// across column changes because it goes through the table's F each time.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
					}
				}
			#endregion F
			#region Constructor
			/// <summary>
			/// Internal, so rows are only made by the table's NewRowFromBuilder from the builder
			/// DataTable supplies.
			/// </summary>
			internal DemandWorkOrderExpenseModelEntryRow(System.Data.DataRowBuilder rb)
				: base(rb) {
				}
			#endregion Constructor
			#region WorkOrderExpenseModelEntryIDParentRow
			/// <summary>
			/// Follows WorkOrderExpenseModelEntryID through the Path column definition and casts
			/// the result to the typed WorkOrderExpenseModelEntry row.
			/// </summary>
			public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow {
				get { return (WorkOrderExpenseModelEntryRow)Path.T.DemandWorkOrderExpenseModelEntry.F.WorkOrderExpenseModelEntryID.GetParentRow(this); }
				}
			#endregion WorkOrderExpenseModelEntryIDParentRow
			#region FAccessor
			/// <summary>
			/// Typed view over one row: each getter reads the raw stored value and converts it
			/// through the schema, and each setter writes the value straight into the column.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Taken from the row at construction; the cast requires the row to come from a
				/// DemandWorkOrderExpenseModelEntryDataTable.
				/// </summary>
				readonly DemandWorkOrderExpenseModelEntryDataTable this_table;
				readonly DemandWorkOrderExpenseModelEntryRow this_row;
				/// <summary>
				/// Only keeps references; no column is looked up until a property is used.
				/// </summary>
				public FAccessor(DemandWorkOrderExpenseModelEntryRow this_row) {
					this.this_table = (DemandWorkOrderExpenseModelEntryDataTable)this_row.Table;
					this.this_row = this_row;
					}

				#region Id
				/// <summary>
				/// Read-only: the raw Id value is converted by the schema column's effective type
				/// to Guid and then unboxed, and that unboxing cast throws if the conversion yields
				/// null.
				/// </summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.DemandWorkOrderExpenseModelEntry.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
					}
				#endregion Id
				#region DerivedDemandID
				/// <summary>
				/// Declared Guid?, so a stored value that the conversion turns into null comes back
				/// as null instead of throwing.
				/// </summary>
				public System.Guid? DerivedDemandID {
					get { return (System.Guid?)Schema.T.DemandWorkOrderExpenseModelEntry.F.DerivedDemandID.EffectiveType.GenericAsNativeType(this_table.F.DerivedDemandID[this_row], typeof(System.Guid?)); }
					// Writes skip the schema conversion and store the Guid? as given; a null Guid?
					// boxes to a null reference.
					set { this_table.F.DerivedDemandID[this_row] = value; }
					}
				#endregion DerivedDemandID
				#region WorkOrderExpenseModelEntryID
				/// <summary>
				/// Same pattern as DerivedDemandID: reads convert through the schema type, writes
				/// go straight into the table's WorkOrderExpenseModelEntryID column.
				/// </summary>
				public System.Guid? WorkOrderExpenseModelEntryID {
					get { return (System.Guid?)Schema.T.DemandWorkOrderExpenseModelEntry.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkOrderExpenseModelEntryID[this_row] = value; }
					}
				#endregion WorkOrderExpenseModelEntryID
				} // End of Class
			#endregion FAccessor
			#endregion BasedOn_DemandWorkOrderExpenseModelEntry
			} // End of "Data Row" Class

		/// <summary>
		/// Typed row for DemandLaborOutsideActivity, laid out like
		/// DemandWorkOrderExpenseModelEntryRow, with three reference columns that the properties
		/// below follow to parent rows.
		/// </summary>
		[Invariant]
		public class DemandLaborOutsideActivityRow : System.Data.DataRow {
			#region BasedOn_DemandLaborOutsideActivity
			/// <summary>
			/// Lazily created row accessor, reused for the life of the row.
			/// </summary>
			FAccessor _F;
			#region F
			/// <summary>
			/// The first read binds a new accessor to this row and to the table it belongs to at
			/// that moment.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
					}
				}
			#endregion F
			#region Constructor
			internal DemandLaborOutsideActivityRow(System.Data.DataRowBuilder rb)
				: base(rb) {
				}
			#endregion Constructor
			#region AccountingTransactionIDParentRow
			/// <summary>
			/// Resolves AccountingTransactionID through the Path column definition and casts the
			/// result to AccountingTransactionRow.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get { return (AccountingTransactionRow)Path.T.DemandLaborOutsideActivity.F.AccountingTransactionID.GetParentRow(this); }
				}
			#endregion AccountingTransactionIDParentRow
			#region POLineIDParentRow
			/// <summary>
			/// Resolves POLineID to its POLine row the same way.
			/// </summary>
			public POLineRow POLineIDParentRow {
				get { return (POLineRow)Path.T.DemandLaborOutsideActivity.F.POLineID.GetParentRow(this); }
				}
			#endregion POLineIDParentRow
			#region DemandLaborOutsideIDParentRow
			/// <summary>
			/// DemandLaborOutsideID is the one reference here that the accessor types as a plain
			/// Guid rather than Guid?.
			/// </summary>
			public DemandLaborOutsideRow DemandLaborOutsideIDParentRow {
				get { return (DemandLaborOutsideRow)Path.T.DemandLaborOutsideActivity.F.DemandLaborOutsideID.GetParentRow(this); }
				}
			#endregion DemandLaborOutsideIDParentRow
			#region FAccessor
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Fixed at construction; the cast requires the row to belong to a
				/// DemandLaborOutsideActivityDataTable.
				/// </summary>
				readonly DemandLaborOutsideActivityDataTable this_table;
				readonly DemandLaborOutsideActivityRow this_row;
				public FAccessor(DemandLaborOutsideActivityRow this_row) {
					this.this_table = (DemandLaborOutsideActivityDataTable)this_row.Table;
					this.this_row = this_row;
					}

				#region Id
				/// <summary>
				/// Read-only; converted to Guid and unboxed, so a null conversion result makes the
				/// cast throw.
				/// </summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.DemandLaborOutsideActivity.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
					}
				#endregion Id
				#region AccountingTransactionID
				/// <summary>
				/// Nullable reference; reads convert through the schema, writes store the given
				/// Guid? directly.
				/// </summary>
				public System.Guid? AccountingTransactionID {
					get { return (System.Guid?)Schema.T.DemandLaborOutsideActivity.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid?)); }
					set { this_table.F.AccountingTransactionID[this_row] = value; }
					}
				#endregion AccountingTransactionID
				#region POLineID
				/// <summary>
				/// Same nullable pattern for the POLine reference.
				/// </summary>
				public System.Guid? POLineID {
					get { return (System.Guid?)Schema.T.DemandLaborOutsideActivity.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid?)); }
					set { this_table.F.POLineID[this_row] = value; }
					}
				#endregion POLineID
				#region DemandLaborOutsideID
				/// <summary>
				/// Non-nullable, so the getter's unboxing cast throws if the stored value converts
				/// to null; the setter boxes a Guid and can never store null.
				/// </summary>
				public System.Guid DemandLaborOutsideID {
					get { return (System.Guid)Schema.T.DemandLaborOutsideActivity.F.DemandLaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandLaborOutsideID[this_row], typeof(System.Guid)); }
					set { this_table.F.DemandLaborOutsideID[this_row] = value; }
					}
				#endregion DemandLaborOutsideID
				} // End of Class
			#endregion FAccessor
			#endregion BasedOn_DemandLaborOutsideActivity
			} // End of "Data Row" Class

		/// <summary>
		/// Typed table for DemandLaborOutsideActivity with the same caching, cloning and
		/// row-handling behaviour as the DemandWorkOrderExpenseModelEntry table.
		/// </summary>
		[Invariant]
		public class DemandLaborOutsideActivityDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Null until first needed, and cleared whenever the column set changes.
			/// </summary>
			internal FAccessor _F;
			#region Constructor
			internal DemandLaborOutsideActivityDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema,s) {
				// Columns must exist before FAccessor looks them up by name, which is why they are
				// created in the constructor.
				Schema.InitColumns(this);
				// Any later column add, remove or clear drops the cached lookup so stale column
				// objects are never used.
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null; // Discard any FAccessors created on demand
					};
				}
			#endregion Constructor
			#region F
			/// <summary>
			/// Lazily rebuilt column lookup used by every DemandLaborOutsideActivityRow accessor.
			/// </summary>
			internal FAccessor F {
				get { if (null == _F) _F = new FAccessor(this); return _F; }
				}
			#endregion F
			#region CreateInstance
			protected override System.Data.DataTable CreateInstance() {
				// Used by DataTable copying, so a clone keeps this type, schema and server.
				return new DemandLaborOutsideActivityDataTable(Schema, Server);
				}
			#endregion CreateInstance
			#region Count
			[Browsable(false)]
			public int Count {
				get {
					// Includes rows marked deleted but not yet accepted.
					return this.Rows.Count;
					}
				}
			#endregion Count
			#region this[int index]
			public DemandLaborOutsideActivityRow this[int index] {
				get {
					// The row collection throws for an out-of-range index.
					return ((DemandLaborOutsideActivityRow)(this.Rows[index]));
					}
				}
			#endregion this[int index]
			#region AddDemandLaborOutsideActivityRow(DemandLaborOutsideActivityRow row)
			public void AddDemandLaborOutsideActivityRow(DemandLaborOutsideActivityRow row) {
				// Only accepts rows not already in a table.
				this.Rows.Add(row);
				}
			#endregion AddDemandLaborOutsideActivityRow(DemandLaborOutsideActivityRow row)
			#region AddNewDemandLaborOutsideActivityRow()
			public DemandLaborOutsideActivityRow AddNewDemandLaborOutsideActivityRow() {
				// Goes through the DBDataSet's DB, so the table must be held by a DBDataSet.
				return (DemandLaborOutsideActivityRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandLaborOutsideActivity);
				}
			#endregion AddNewDemandLaborOutsideActivityRow()
			#region NewRowFromBuilder(System.Data.DataRowBuilder builder)
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new DemandLaborOutsideActivityRow(builder);
				}
			#endregion NewRowFromBuilder(System.Data.DataRowBuilder builder)
			#region GetRowType()
			protected override global::System.Type GetRowType() {
				return typeof(DemandLaborOutsideActivityRow);
				}
			#endregion GetRowType()
			#region RemoveDemandLaborOutsideActivityRow(DemandLaborOutsideActivityRow row)
			public void RemoveDemandLaborOutsideActivityRow(DemandLaborOutsideActivityRow row) {
				// Detaches the row without recording a deletion.
				this.Rows.Remove(row);
				}
			#endregion RemoveDemandLaborOutsideActivityRow(DemandLaborOutsideActivityRow row)
			#region FAccessor
			/// <summary>
			/// Four columns, matching the four properties of the row accessor.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn POLineID;
				public readonly DBIDataColumn DemandLaborOutsideID;
				public FAccessor(DemandLaborOutsideActivityDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					POLineID = (DBIDataColumn)t.Columns["POLineID"];
					DemandLaborOutsideID = (DBIDataColumn)t.Columns["DemandLaborOutsideID"];
					}
				} // End of Class
			#endregion FAccessor
			}

		/// <summary>
		/// Typed row for DemandOtherWorkOutsideActivity; its structure mirrors
		/// DemandLaborOutsideActivityRow, with DemandOtherWorkOutsideID as the required reference.
		/// </summary>
		[Invariant]
		public class DemandOtherWorkOutsideActivityRow : System.Data.DataRow {
			#region BasedOn_DemandOtherWorkOutsideActivity
			FAccessor _F;
			#region F
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
					}
				}
			#endregion F
			#region Constructor
			internal DemandOtherWorkOutsideActivityRow(System.Data.DataRowBuilder rb)
				: base(rb) {
				}
			#endregion Constructor
			#region AccountingTransactionIDParentRow
			/// <summary>
			/// Resolves AccountingTransactionID through Path.T and casts to the typed row.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get { return (AccountingTransactionRow)Path.T.DemandOtherWorkOutsideActivity.F.AccountingTransactionID.GetParentRow(this); }
				}
			#endregion AccountingTransactionIDParentRow
			#region POLineIDParentRow
			/// <summary>
			/// Resolves POLineID through Path.T to its POLine row.
			/// </summary>
			public POLineRow POLineIDParentRow {
				get { return (POLineRow)Path.T.DemandOtherWorkOutsideActivity.F.POLineID.GetParentRow(this); }
				}
			#endregion POLineIDParentRow
			#region DemandOtherWorkOutsideIDParentRow
			/// <summary>
			/// Resolves DemandOtherWorkOutsideID, the reference this row's accessor types as a
			/// plain Guid.
			/// </summary>
			public DemandOtherWorkOutsideRow DemandOtherWorkOutsideIDParentRow {
				get { return (DemandOtherWorkOutsideRow)Path.T.DemandOtherWorkOutsideActivity.F.DemandOtherWorkOutsideID.GetParentRow(this); }
				}
			#endregion DemandOtherWorkOutsideIDParentRow
			#region FAccessor
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// The cast requires the row to belong to a
				/// DemandOtherWorkOutsideActivityDataTable.
				/// </summary>
				readonly DemandOtherWorkOutsideActivityDataTable this_table;
				readonly DemandOtherWorkOutsideActivityRow this_row;
				public FAccessor(DemandOtherWorkOutsideActivityRow this_row) {
					this.this_table = (DemandOtherWorkOutsideActivityDataTable)this_row.Table;
					this.this_row = this_row;
					}

				#region Id
				public System.Guid Id {
					// Read-only Id, unboxed to Guid after conversion.
					get { return (System.Guid)Schema.T.DemandOtherWorkOutsideActivity.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
					}
				#endregion Id
				#region AccountingTransactionID
				public System.Guid? AccountingTransactionID {
					// Nullable; a null conversion result is returned as null.
					get { return (System.Guid?)Schema.T.DemandOtherWorkOutsideActivity.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid?)); }
					set { this_table.F.AccountingTransactionID[this_row] = value; }
					}
				#endregion AccountingTransactionID
				#region POLineID
				public System.Guid? POLineID {
					// Nullable; the setter stores the value without conversion.
					get { return (System.Guid?)Schema.T.DemandOtherWorkOutsideActivity.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid?)); }
					set { this_table.F.POLineID[this_row] = value; }
					}
				#endregion POLineID
				#region DemandOtherWorkOutsideID
				public System.Guid DemandOtherWorkOutsideID {
					// Non-nullable: a null converted value makes the getter's cast throw.
					get { return (System.Guid)Schema.T.DemandOtherWorkOutsideActivity.F.DemandOtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkOutsideID[this_row], typeof(System.Guid)); }
					set { this_table.F.DemandOtherWorkOutsideID[this_row] = value; }
					}
				#endregion DemandOtherWorkOutsideID
				} // End of Class
			#endregion FAccessor
			#endregion BasedOn_DemandOtherWorkOutsideActivity
			} // End of "Data Row" Class

		[Invariant]
		public class DemandOtherWorkOutsideActivityDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal FAccessor _F;
			#region Constructor
			internal DemandOtherWorkOutsideActivityDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema,s) {
				Schema.InitColumns(this);
				// Keeps the cached column lookup in step with the column collection.
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null; // Discard any FAccessors created on demand
					};
				}
			#endregion Constructor
			#region F
			internal FAccessor F {
				get { if (null == _F) _F = new FAccessor(this); return _F; }
				}
			#endregion F
			#region CreateInstance
			protected override System.Data.DataTable CreateInstance() {
				// Keeps clones of this table typed and bound to the same schema and server.
				return new DemandOtherWorkOutsideActivityDataTable(Schema, Server);
				}
			#endregion CreateInstance
			#region Count
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
					}
				}
			#endregion Count
			#region this[int index]
			public DemandOtherWorkOutsideActivityRow this[int index] {
				get {
					return ((DemandOtherWorkOutsideActivityRow)(this.Rows[index]));
					}
				}
			#endregion this[int index]
			#region AddDemandOtherWorkOutsideActivityRow(DemandOtherWorkOutsideActivityRow row)
			public void AddDemandOtherWorkOutsideActivityRow(DemandOtherWorkOutsideActivityRow row) {
				this.Rows.Add(row);
				}
			#endregion AddDemandOtherWorkOutsideActivityRow(DemandOtherWorkOutsideActivityRow row)
			#region AddNewDemandOtherWorkOutsideActivityRow()
			public DemandOtherWorkOutsideActivityRow AddNewDemandOtherWorkOutsideActivityRow() {
				// Needs the table to be inside a DBDataSet for the DB call.
				return (DemandOtherWorkOutsideActivityRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandOtherWorkOutsideActivity);
				}
			#endregion AddNewDemandOtherWorkOutsideActivityRow()
			#region NewRowFromBuilder(System.Data.DataRowBuilder builder)
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new DemandOtherWorkOutsideActivityRow(builder);
				}
			#endregion NewRowFromBuilder(System.Data.DataRowBuilder builder)
			#region GetRowType()
			protected override global::System.Type GetRowType() {
				return typeof(DemandOtherWorkOutsideActivityRow);
				}
			#endregion GetRowType()
			#region RemoveDemandOtherWorkOutsideActivityRow(DemandOtherWorkOutsideActivityRow row)
			public void RemoveDemandOtherWorkOutsideActivityRow(DemandOtherWorkOutsideActivityRow row) {
				// Removes the row outright rather than marking it deleted.
				this.Rows.Remove(row);
				}
			#endregion RemoveDemandOtherWorkOutsideActivityRow(DemandOtherWorkOutsideActivityRow row)
			#region FAccessor
			/// <summary>
			/// One field per column, each looked up by name and left null when the name is absent.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn POLineID;
				public readonly DBIDataColumn DemandOtherWorkOutsideID;
				public FAccessor(DemandOtherWorkOutsideActivityDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					POLineID = (DBIDataColumn)t.Columns["POLineID"];
					DemandOtherWorkOutsideID = (DBIDataColumn)t.Columns["DemandOtherWorkOutsideID"];
					}
				} // End of Class
			#endregion FAccessor
			}

		[Invariant]
		public partial class WorkOrderInsideRow : System.Data.DataRow {
			#region BasedOn_WorkOrderInside
			/// <summary>
			/// Row accessor, built on first use and kept for the life of the row.
			/// </summary>
			FAccessor _F;
			#region F
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
					}
				}
			#endregion F
			#region Constructor
			internal WorkOrderInsideRow(System.Data.DataRowBuilder rb)
				: base(rb) {
				}
			#endregion Constructor
			#region TradeIDParentRow
			/// <summary>
			/// Resolves TradeID through Path.T to its Trade row.
			/// </summary>
			public TradeRow TradeIDParentRow {
				get { return (TradeRow)Path.T.WorkOrderInside.F.TradeID.GetParentRow(this); }
				}
			#endregion TradeIDParentRow
			#region DemandIDParentRow
			/// <summary>
			/// Resolves DemandID through Path.T to its Demand row.
			/// </summary>
			public DemandRow DemandIDParentRow {
				get { return (DemandRow)Path.T.WorkOrderInside.F.DemandID.GetParentRow(this); }
				}
			#endregion DemandIDParentRow
			#region WorkOrderExpenseModelEntryIDParentRow
			/// <summary>
			/// Resolves WorkOrderExpenseModelEntryID through Path.T to its
			/// WorkOrderExpenseModelEntry row.
			/// </summary>
			public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow {
				get { return (WorkOrderExpenseModelEntryRow)Path.T.WorkOrderInside.F.WorkOrderExpenseModelEntryID.GetParentRow(this); }
				}
			#endregion WorkOrderExpenseModelEntryIDParentRow
			#region ParentIDParentRow
			/// <summary>
			/// ParentID refers to another row of this same table, so rows form a hierarchy; this
			/// returns the row one level up.
			/// </summary>
			public WorkOrderInsideRow ParentIDParentRow {
				get { return (WorkOrderInsideRow)Path.T.WorkOrderInside.F.ParentID.GetParentRow(this); }
				}
			#endregion ParentIDParentRow
			#region GetWorkOrderInsideParentIDChildRows()
			/// <summary>
			/// The opposite direction: the rows whose ParentID refers to this row; the array cast
			/// works only when the returned array's runtime element type is WorkOrderInsideRow or a
			/// subclass.
			/// </summary>
			public WorkOrderInsideRow[] GetWorkOrderInsideParentIDChildRows() {
				return (WorkOrderInsideRow[])Path.T.WorkOrderInside.F.ParentID.GetChildRows(this);
				}
			#endregion GetWorkOrderInsideParentIDChildRows()
			#region GetWorkOrderInsideTreeViewFilterIDChildRows()
			/// <summary>
			/// Rows of WorkOrderInsideTreeView whose FilterID refers to this row.
			/// </summary>
			public WorkOrderInsideTreeViewRow[] GetWorkOrderInsideTreeViewFilterIDChildRows() {
				return (WorkOrderInsideTreeViewRow[])Path.T.WorkOrderInsideTreeView.F.FilterID.GetChildRows(this);
				}
			#endregion GetWorkOrderInsideTreeViewFilterIDChildRows()
			#region GetWorkOrderInsideTreeViewDisplayIDChildRows()
			/// <summary>
			/// Same lookup matched on DisplayID, so the two methods can return different sets of
			/// tree-view rows.
			/// </summary>
			public WorkOrderInsideTreeViewRow[] GetWorkOrderInsideTreeViewDisplayIDChildRows() {
				return (WorkOrderInsideTreeViewRow[])Path.T.WorkOrderInsideTreeView.F.DisplayID.GetChildRows(this);
				}
			#endregion GetWorkOrderInsideTreeViewDisplayIDChildRows()
			#region FAccessor
			[Invariant]
			public partial class FAccessor {
				/// <summary>
				/// Fixed at construction; the cast requires the row to belong to a
				/// WorkOrderInsideDataTable.
				/// </summary>
				readonly WorkOrderInsideDataTable this_table;
				readonly WorkOrderInsideRow this_row;
				public FAccessor(WorkOrderInsideRow this_row) {
					this.this_table = (WorkOrderInsideDataTable)this_row.Table;
					this.this_row = this_row;
					}

				#region Id
				/// <summary>
				/// Read-only; converted to Guid and unboxed.
				/// </summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.WorkOrderInside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
					}
				#endregion Id
				#region TableEnum
				/// <summary>
				/// Unboxing to sbyte needs the conversion to return a boxed sbyte exactly; the
				/// setter stores the sbyte boxed as given.
				/// </summary>
				public sbyte TableEnum {
					get { return (sbyte)Schema.T.WorkOrderInside.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte)); }
					set { this_table.F.TableEnum[this_row] = value; }
					}
				#endregion TableEnum
				#region TradeID
				/// <summary>
				/// Nullable reference; reads convert through the schema, writes go straight into
				/// the TradeID column.
				/// </summary>
				public System.Guid? TradeID {
					get { return (System.Guid?)Schema.T.WorkOrderInside.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Guid?)); }
					set { this_table.F.TradeID[this_row] = value; }
					}
				#endregion TradeID
				#region DemandID
				/// <summary>
				/// Same nullable pattern for DemandID.
				/// </summary>
				public System.Guid? DemandID {
					get { return (System.Guid?)Schema.T.WorkOrderInside.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid?)); }
					set { this_table.F.DemandID[this_row] = value; }
					}
				#endregion DemandID
				} // End of Class
			#endregion FAccessor
			#endregion BasedOn_WorkOrderInside
			} // End of "Data Row" Class

		/// <summary>
		/// Typed table for WorkOrderInside, set up like the other tables, with a column set that
		/// includes the self-reference ParentID.
		/// </summary>
		[Invariant]
		public class WorkOrderInsideDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal FAccessor _F;
			#region Constructor
			internal WorkOrderInsideDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema,s) {
				// Creates the schema's columns before any FAccessor can look them up.
				Schema.InitColumns(this);
				// Clears the cached lookup whenever the column collection changes after
				// construction.
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null; // Discard any FAccessors created on demand
					};
				}
			#endregion Constructor
			#region F
			/// <summary>
			/// Rebuilt on demand after any column change.
			/// </summary>
			internal FAccessor F {
				get { if (null == _F) _F = new FAccessor(this); return _F; }
				}
			#endregion F
			#region CreateInstance
			protected override System.Data.DataTable CreateInstance() {
				// Clones keep the WorkOrderInsideDataTable type, schema and server.
				return new WorkOrderInsideDataTable(Schema, Server);
				}
			#endregion CreateInstance
			#region Count
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
					}
				}
			#endregion Count
			#region this[int index]
			public WorkOrderInsideRow this[int index] {
				get {
					return ((WorkOrderInsideRow)(this.Rows[index]));
					}
				}
			#endregion this[int index]
			#region AddWorkOrderInsideRow(WorkOrderInsideRow row)
			public void AddWorkOrderInsideRow(WorkOrderInsideRow row) {
				this.Rows.Add(row);
				}
			#endregion AddWorkOrderInsideRow(WorkOrderInsideRow row)
			#region AddNewWorkOrderInsideRow()
			/// <summary>
			/// Row creation goes through the DBDataSet's DB, so the table must be held by a
			/// DBDataSet.
			/// </summary>
			public WorkOrderInsideRow AddNewWorkOrderInsideRow() {
				return (WorkOrderInsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderInside);
				}
			#endregion AddNewWorkOrderInsideRow()
			#region NewRowFromBuilder(System.Data.DataRowBuilder builder)
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Makes every row of this table a WorkOrderInsideRow.
				return new WorkOrderInsideRow(builder);
				}
			#endregion NewRowFromBuilder(System.Data.DataRowBuilder builder)
			#region GetRowType()
			protected override global::System.Type GetRowType() {
				return typeof(WorkOrderInsideRow);
				}
			#endregion GetRowType()
			#region RemoveWorkOrderInsideRow(WorkOrderInsideRow row)
			public void RemoveWorkOrderInsideRow(WorkOrderInsideRow row) {
				// Detaches the row without leaving a pending deletion.
				this.Rows.Remove(row);
				}
			#endregion RemoveWorkOrderInsideRow(WorkOrderInsideRow row)
			#region FAccessor
			/// <summary>
			/// Six columns; WorkOrderExpenseModelEntryID and ParentID are listed here, while the
			/// row's parent and child lookups for them go through Path.T.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn TableEnum;
				public readonly DBIDataColumn TradeID;
				public readonly DBIDataColumn DemandID;
				public readonly DBIDataColumn WorkOrderExpenseModelEntryID;
				public readonly DBIDataColumn ParentID;
				/// <summary>
				/// Each name lookup yields null when the collection has no column of that name.
				/// </summary>
				public FAccessor(WorkOrderInsideDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
					TradeID = (DBIDataColumn)t.Columns["TradeID"];
					DemandID = (DBIDataColumn)t.Columns["DemandID"];
					WorkOrderExpenseModelEntryID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
					ParentID = (DBIDataColumn)t.Columns["ParentID"];
					}
				} // End of Class
			#endregion FAccessor
			}
		}
	}
