/*
 * Typed DataTable and DataRow classes for several demand tables, nested inside the dsMB dataset.
 * Each table keeps a lazily built FAccessor that looks up its DBIDataColumn objects by name, and
 * drops it whenever the column collection changes. Each row keeps its own FAccessor, which reads a
 * value through the table's cached column and converts it to a native .NET type with the schema
 * column's EffectiveType.GenericAsNativeType. Some fields also have setters that write straight
 * into the column. Parent and child navigation goes through relation paths under Path.T, and new
 * rows with their base rows come from DB.AddNewRowAndBases.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB:XAFDataSet {
		public partial class DemandLaborInsideRow:DataRow {
			/// <summary>
			/// Builds the row accessor on first use and reuses it after that. The accessor takes
			/// the row's Table when it is built, so it must not be created before the row belongs
			/// to a DemandLaborInsideDataTable, or the cast in its constructor fails.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			/// <summary>
			/// Internal, so rows come only from a DataRowBuilder supplied by the table's row
			/// factory.
			/// </summary>
			internal DemandLaborInsideRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			/// <summary>
			/// Resolves the Demand row this row points to through the DemandID relation path. The
			/// cast requires that path's parent table to produce dsMB.DemandRow instances.
			/// </summary>
			public dsMB.DemandRow DemandIDParentRow {
				get {
					return (dsMB.DemandRow)Path.T.DemandLaborInside.F.DemandID.GetParentRow(this);
				}
			}
			public dsMB.LaborInsideRow LaborInsideIDParentRow {
				get {
					return (dsMB.LaborInsideRow)Path.T.DemandLaborInside.F.LaborInsideID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns every ActualLaborInside row whose DemandLaborInsideID refers to this row, as
			/// a typed array.
			/// </summary>
			public dsMB.ActualLaborInsideRow[] GetActualLaborInsideDemandLaborInsideIDChildRows() {
				return (dsMB.ActualLaborInsideRow[])Path.T.ActualLaborInside.F.DemandLaborInsideID.GetChildRows(this);
			}
			/// <summary>
			/// The reverse link: Demand rows whose DemandLaborInsideID column refers back to this
			/// row, separate from the single parent reached through DemandIDParentRow.
			/// </summary>
			public dsMB.DemandRow[] GetDemandDemandLaborInsideIDChildRows() {
				return (dsMB.DemandRow[])Path.T.Demand.F.DemandLaborInsideID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				/// <summary>
				/// The owning table is captured once, so every getter reads through that table's
				/// current column cache.
				/// </summary>
				private readonly DemandLaborInsideDataTable this_table;
				private readonly DemandLaborInsideRow this_row;
				public FAccessor(DemandLaborInsideRow this_row) {
					this_table = (DemandLaborInsideDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// The raw value read through the table's Id column goes through the schema type's
				/// GenericAsNativeType conversion before unboxing. If that conversion yields null,
				/// the Guid cast throws.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)dsMB.Schema.T.DemandLaborInside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid DemandID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandLaborInside.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The getter converts through the schema type, but the setter stores the Guid
				/// directly in the column without that conversion. Only this foreign key, and not
				/// Id or DemandID, can be reassigned through the accessor.
				/// </summary>
				public System.Guid LaborInsideID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandLaborInside.F.LaborInsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborInsideID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.LaborInsideID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable, so a missing quantity comes back as a TimeSpan? with no value instead
				/// of throwing. The setter passes the nullable value, null included, straight to
				/// the column indexer.
				/// </summary>
				public System.Nullable<System.TimeSpan> Quantity {
					get {
						return (System.Nullable<System.TimeSpan>)dsMB.Schema.T.DemandLaborInside.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<System.TimeSpan>));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				/// <summary>
				/// Read-only and non-nullable, so the conversion must always yield a TimeSpan for
				/// the cast to succeed.
				/// </summary>
				public System.TimeSpan ActualQuantity {
					get {
						return (System.TimeSpan)dsMB.Schema.T.DemandLaborInside.F.ActualQuantity.EffectiveType.GenericAsNativeType(this_table.F.ActualQuantity[this_row], typeof(System.TimeSpan));
					}
				}
			}
		}
		/// <summary>
		/// Typed table for DemandLaborOutside rows. It mirrors the inside-labor table but adds an
		/// OrderQuantity column and more child relations.
		/// </summary>
		[Invariant()]
		public class DemandLaborOutsideDataTable:DBIDataTable {
			/// <summary>
			/// Cached column lookups. They are null until the first use of F and reset to null by
			/// the Columns change handler.
			/// </summary>
			private FAccessor _F;
			internal DemandLaborOutsideDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base (tableSchema, s) {
				// Columns are created from the schema before the handler is attached, so FAccessor
				// can find them by name. If a name is absent, the string indexer of the column
				// collection yields null and that accessor field stays null.
				Schema.InitColumns(this);
				// Any add or remove of a column drops the cache, so the next F access rebuilds the
				// lookups against the current columns instead of holding stale column objects.
				Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) { _F=null;};
			}
			internal dsMB.DemandLaborOutsideDataTable.FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			/// <summary>
			/// DataTable.Clone and Copy call this to create an empty table of the same typed class.
			/// Passing Schema and Server gives the clone the same columns and server binding.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new DemandLaborOutsideDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the given position to the typed row. An index outside 0 to Count-1
			/// throws from the Rows collection.
			/// </summary>
			public dsMB.DemandLaborOutsideRow this[int index] {
				get {
					return ((dsMB.DemandLaborOutsideRow)(Rows[index]));
				}
			}
			/// <summary>
			/// The row must have been created by this table. DataRowCollection.Add rejects rows
			/// that belong to another table.
			/// </summary>
			public void AddDemandLaborOutsideRow(dsMB.DemandLaborOutsideRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Needs the table to sit inside a DBDataSet, because DataSet is cast to DBDataSet
			/// before its DB adds the new row, and any base rows, for this schema table. The
			/// returned row is cast back to the typed row class.
			/// </summary>
			public dsMB.DemandLaborOutsideRow AddNewDemandLaborOutsideRow() {
				return (dsMB.DemandLaborOutsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandLaborOutside);
			}
			/// <summary>
			/// Lets DataTable.NewRow and row loading produce DemandLaborOutsideRow instances, which
			/// the typed indexer and the casts above rely on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.DemandLaborOutsideRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.DemandLaborOutsideRow);
			}
			/// <summary>
			/// Takes the row out of the Rows collection.
			/// </summary>
			public void RemoveDemandLaborOutsideRow(dsMB.DemandLaborOutsideRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// One set of column objects per table, shared by all row accessors. The lookups happen
			/// once, in the constructor below, not on every field read.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn DemandID;
				public readonly DBILibrary.DBIDataColumn LaborOutsideID;
				public readonly DBILibrary.DBIDataColumn Quantity;
				public readonly DBILibrary.DBIDataColumn ActualQuantity;
				/// <summary>
				/// OrderQuantity exists only on the outside-labor table. The row accessor exposes
				/// it read-only.
				/// </summary>
				public readonly DBILibrary.DBIDataColumn OrderQuantity;
				public FAccessor(DemandLaborOutsideDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					DemandID = (DBILibrary.DBIDataColumn)t.Columns["DemandID"];
					LaborOutsideID = (DBILibrary.DBIDataColumn)t.Columns["LaborOutsideID"];
					Quantity = (DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					ActualQuantity = (DBILibrary.DBIDataColumn)t.Columns["ActualQuantity"];
					OrderQuantity = (DBILibrary.DBIDataColumn)t.Columns["OrderQuantity"];
				}
			}
		}
		[Invariant()]
		public class DemandLaborOutsideRow:DataRow {
			private FAccessor _F;
			/// <summary>
			/// Same lazy pattern as the table: the accessor is built on first use, and the row's
			/// Table must be a DemandLaborOutsideDataTable by then.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			internal DemandLaborOutsideRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			public dsMB.DemandRow DemandIDParentRow {
				get {
					return (dsMB.DemandRow)Path.T.DemandLaborOutside.F.DemandID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Parent LaborOutside row, reached through the LaborOutsideID relation path.
			/// </summary>
			public dsMB.LaborOutsideRow LaborOutsideIDParentRow {
				get {
					return (dsMB.LaborOutsideRow)Path.T.DemandLaborOutside.F.LaborOutsideID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Purchase order labor lines that refer to this demand through DemandLaborOutsideID.
			/// </summary>
			public dsMB.POLineLaborRow[] GetPOLineLaborDemandLaborOutsideIDChildRows() {
				return (dsMB.POLineLaborRow[])Path.T.POLineLabor.F.DemandLaborOutsideID.GetChildRows(this);
			}
			/// <summary>
			/// Actual outside labor entries recorded without a purchase order that refer to this
			/// demand.
			/// </summary>
			public dsMB.ActualLaborOutsideNonPORow[] GetActualLaborOutsideNonPODemandLaborOutsideIDChildRows() {
				return (dsMB.ActualLaborOutsideNonPORow[])Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.GetChildRows(this);
			}
			/// <summary>
			/// Activity rows that refer to this demand through DemandLaborOutsideID.
			/// </summary>
			public dsMB.DemandLaborOutsideActivityRow[] GetDemandLaborOutsideActivityDemandLaborOutsideIDChildRows() {
				return (dsMB.DemandLaborOutsideActivityRow[])Path.T.DemandLaborOutsideActivity.F.DemandLaborOutsideID.GetChildRows(this);
			}
			/// <summary>
			/// Demand rows whose DemandLaborOutsideID refers back to this row.
			/// </summary>
			public dsMB.DemandRow[] GetDemandDemandLaborOutsideIDChildRows() {
				return (dsMB.DemandRow[])Path.T.Demand.F.DemandLaborOutsideID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				private readonly DemandLaborOutsideDataTable this_table;
				private readonly DemandLaborOutsideRow this_row;
				public FAccessor(DemandLaborOutsideRow this_row) {
					this_table = (DemandLaborOutsideDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)dsMB.Schema.T.DemandLaborOutside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Read-only, so the link to the parent Demand cannot be changed through this
				/// accessor. It can only be read after schema conversion.
				/// </summary>
				public System.Guid DemandID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandLaborOutside.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The getter converts through the schema type, and the setter writes the raw Guid
				/// into the LaborOutsideID column.
				/// </summary>
				public System.Guid LaborOutsideID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandLaborOutside.F.LaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborOutsideID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.LaborOutsideID[this_row] = value;
					}
				}
				/// <summary>
				/// A null value means no quantity is set. The setter stores the nullable TimeSpan
				/// as given.
				/// </summary>
				public System.Nullable<System.TimeSpan> Quantity {
					get {
						return (System.Nullable<System.TimeSpan>)dsMB.Schema.T.DemandLaborOutside.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<System.TimeSpan>));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				/// <summary>
				/// Read-only TimeSpan. The cast throws if the schema conversion does not produce
				/// one.
				/// </summary>
				public System.TimeSpan ActualQuantity {
					get {
						return (System.TimeSpan)dsMB.Schema.T.DemandLaborOutside.F.ActualQuantity.EffectiveType.GenericAsNativeType(this_table.F.ActualQuantity[this_row], typeof(System.TimeSpan));
					}
				}
				/// <summary>
				/// Read-only like ActualQuantity, and non-nullable, so the column must convert to a
				/// TimeSpan.
				/// </summary>
				public System.TimeSpan OrderQuantity {
					get {
						return (System.TimeSpan)dsMB.Schema.T.DemandLaborOutside.F.OrderQuantity.EffectiveType.GenericAsNativeType(this_table.F.OrderQuantity[this_row], typeof(System.TimeSpan));
					}
				}
			}
		}
		/// <summary>
		/// Typed table for the link between a Demand and a MiscellaneousWorkOrderCost row. It has
		/// only the three Guid columns and no quantities.
		/// </summary>
		[Invariant()]
		public class DemandMiscellaneousWorkOrderCostDataTable:DBIDataTable {
			private FAccessor _F;
			internal DemandMiscellaneousWorkOrderCostDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base (tableSchema, s) {
				Schema.InitColumns(this);
				// Resets the column cache when columns change, as in the other tables.
				Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) { _F=null;};
			}
			internal dsMB.DemandMiscellaneousWorkOrderCostDataTable.FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new DemandMiscellaneousWorkOrderCostDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.DemandMiscellaneousWorkOrderCostRow this[int index] {
				get {
					return ((dsMB.DemandMiscellaneousWorkOrderCostRow)(Rows[index]));
				}
			}
			public void AddDemandMiscellaneousWorkOrderCostRow(dsMB.DemandMiscellaneousWorkOrderCostRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Delegates creation to DB.AddNewRowAndBases for this schema table. The table must
			/// belong to a DBDataSet.
			/// </summary>
			public dsMB.DemandMiscellaneousWorkOrderCostRow AddNewDemandMiscellaneousWorkOrderCostRow() {
				return (dsMB.DemandMiscellaneousWorkOrderCostRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandMiscellaneousWorkOrderCost);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.DemandMiscellaneousWorkOrderCostRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.DemandMiscellaneousWorkOrderCostRow);
			}
			public void RemoveDemandMiscellaneousWorkOrderCostRow(dsMB.DemandMiscellaneousWorkOrderCostRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Holds the three column objects, found by name when first needed.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn DemandID;
				public readonly DBILibrary.DBIDataColumn MiscellaneousWorkOrderCostID;
				public FAccessor(DemandMiscellaneousWorkOrderCostDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					DemandID = (DBILibrary.DBIDataColumn)t.Columns["DemandID"];
					MiscellaneousWorkOrderCostID = (DBILibrary.DBIDataColumn)t.Columns["MiscellaneousWorkOrderCostID"];
				}
			}
		}
		[Invariant()]
		public class DemandMiscellaneousWorkOrderCostRow:DataRow {
			private FAccessor _F;
			/// <summary>
			/// Lazily built row accessor, tied to the row's table at creation.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			internal DemandMiscellaneousWorkOrderCostRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			public dsMB.DemandRow DemandIDParentRow {
				get {
					return (dsMB.DemandRow)Path.T.DemandMiscellaneousWorkOrderCost.F.DemandID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Parent cost row, reached through the MiscellaneousWorkOrderCostID relation path.
			/// </summary>
			public dsMB.MiscellaneousWorkOrderCostRow MiscellaneousWorkOrderCostIDParentRow {
				get {
					return (dsMB.MiscellaneousWorkOrderCostRow)Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Actual cost rows that refer to this demand link through
			/// DemandMiscellaneousWorkOrderCostID.
			/// </summary>
			public dsMB.ActualMiscellaneousWorkOrderCostRow[] GetActualMiscellaneousWorkOrderCostDemandMiscellaneousWorkOrderCostIDChildRows() {
				return (dsMB.ActualMiscellaneousWorkOrderCostRow[])Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.GetChildRows(this);
			}
			/// <summary>
			/// Demand rows whose DemandMiscellaneousWorkOrderCostID refers back to this row.
			/// </summary>
			public dsMB.DemandRow[] GetDemandDemandMiscellaneousWorkOrderCostIDChildRows() {
				return (dsMB.DemandRow[])Path.T.Demand.F.DemandMiscellaneousWorkOrderCostID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				private readonly DemandMiscellaneousWorkOrderCostDataTable this_table;
				private readonly DemandMiscellaneousWorkOrderCostRow this_row;
				public FAccessor(DemandMiscellaneousWorkOrderCostRow this_row) {
					this_table = (DemandMiscellaneousWorkOrderCostDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)dsMB.Schema.T.DemandMiscellaneousWorkOrderCost.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid DemandID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandMiscellaneousWorkOrderCost.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The only writable field on this row. The setter stores the Guid directly, and
				/// the getter converts through the schema type.
				/// </summary>
				public System.Guid MiscellaneousWorkOrderCostID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousWorkOrderCostID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.MiscellaneousWorkOrderCostID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for inside non-labor work demands. Its quantities are whole counts (int),
		/// not TimeSpan durations.
		/// </summary>
		[Invariant()]
		public class DemandOtherWorkInsideDataTable:DBIDataTable {
			private FAccessor _F;
			internal DemandOtherWorkInsideDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base (tableSchema, s) {
				Schema.InitColumns(this);
				// Drops cached column lookups when the column set changes.
				Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) { _F=null;};
			}
			internal dsMB.DemandOtherWorkInsideDataTable.FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new DemandOtherWorkInsideDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.DemandOtherWorkInsideRow this[int index] {
				get {
					return ((dsMB.DemandOtherWorkInsideRow)(Rows[index]));
				}
			}
			public void AddDemandOtherWorkInsideRow(dsMB.DemandOtherWorkInsideRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// New rows and their base rows come from the DBDataSet's DB, not from DataTable.NewRow
			/// alone.
			/// </summary>
			public dsMB.DemandOtherWorkInsideRow AddNewDemandOtherWorkInsideRow() {
				return (dsMB.DemandOtherWorkInsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandOtherWorkInside);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.DemandOtherWorkInsideRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.DemandOtherWorkInsideRow);
			}
			public void RemoveDemandOtherWorkInsideRow(dsMB.DemandOtherWorkInsideRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for the five DemandOtherWorkInside columns, looked up by name.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn DemandID;
				public readonly DBILibrary.DBIDataColumn OtherWorkInsideID;
				public readonly DBILibrary.DBIDataColumn Quantity;
				public readonly DBILibrary.DBIDataColumn ActualQuantity;
				public FAccessor(DemandOtherWorkInsideDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					DemandID = (DBILibrary.DBIDataColumn)t.Columns["DemandID"];
					OtherWorkInsideID = (DBILibrary.DBIDataColumn)t.Columns["OtherWorkInsideID"];
					Quantity = (DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					ActualQuantity = (DBILibrary.DBIDataColumn)t.Columns["ActualQuantity"];
				}
			}
		}
		[Invariant()]
		public class DemandOtherWorkInsideRow:DataRow {
			private FAccessor _F;
			/// <summary>
			/// Builds the row accessor on first use. It captures the table the row belongs to at
			/// that moment.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			internal DemandOtherWorkInsideRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			public dsMB.DemandRow DemandIDParentRow {
				get {
					return (dsMB.DemandRow)Path.T.DemandOtherWorkInside.F.DemandID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Parent OtherWorkInside row, reached through the OtherWorkInsideID relation path.
			/// </summary>
			public dsMB.OtherWorkInsideRow OtherWorkInsideIDParentRow {
				get {
					return (dsMB.OtherWorkInsideRow)Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Actual entries that refer to this demand through DemandOtherWorkInsideID.
			/// </summary>
			public dsMB.ActualOtherWorkInsideRow[] GetActualOtherWorkInsideDemandOtherWorkInsideIDChildRows() {
				return (dsMB.ActualOtherWorkInsideRow[])Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.GetChildRows(this);
			}
			/// <summary>
			/// Demand rows whose DemandOtherWorkInsideID refers back to this row.
			/// </summary>
			public dsMB.DemandRow[] GetDemandDemandOtherWorkInsideIDChildRows() {
				return (dsMB.DemandRow[])Path.T.Demand.F.DemandOtherWorkInsideID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				private readonly DemandOtherWorkInsideDataTable this_table;
				private readonly DemandOtherWorkInsideRow this_row;
				public FAccessor(DemandOtherWorkInsideRow this_row) {
					this_table = (DemandOtherWorkInsideDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)dsMB.Schema.T.DemandOtherWorkInside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid DemandID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandOtherWorkInside.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Writable foreign key. The setter skips the schema conversion that the getter
				/// applies.
				/// </summary>
				public System.Guid OtherWorkInsideID {
					get {
						return (System.Guid)dsMB.Schema.T.DemandOtherWorkInside.F.OtherWorkInsideID.EffectiveType.GenericAsNativeType(this_table.F.OtherWorkInsideID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.OtherWorkInsideID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable count. An unset quantity reads back as int? with no value, and a null
				/// assignment is passed through as is.
				/// </summary>
				public System.Nullable<int> Quantity {
					get {
						return (System.Nullable<int>)dsMB.Schema.T.DemandOtherWorkInside.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<int>));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				/// <summary>
				/// Read-only and non-nullable. The int cast throws if the converted value is null.
				/// </summary>
				public int ActualQuantity {
					get {
						return (int)dsMB.Schema.T.DemandOtherWorkInside.F.ActualQuantity.EffectiveType.GenericAsNativeType(this_table.F.ActualQuantity[this_row], typeof(int));
					}
				}
			}
		}
		[Invariant()]
		public partial class DemandOtherWorkOutsideDataTable:DBIDataTable {
			/// <summary>
			/// Column cache for the DemandOtherWorkOutside table, built and reset in the same way
			/// as in the tables above.
			/// </summary>
			private FAccessor _F;
			internal DemandOtherWorkOutsideDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base (tableSchema, s) {
				Schema.InitColumns(this);
				// Keeps the cache consistent with the current columns by clearing it on every
				// collection change.
				Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) { _F=null;};
			}
			internal dsMB.DemandOtherWorkOutsideDataTable.FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			/// <summary>
			/// Used by Clone and Copy, so copies keep the typed class, the schema and the server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new DemandOtherWorkOutsideDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Typed positional access. It throws for an index outside the row range.
			/// </summary>
			public dsMB.DemandOtherWorkOutsideRow this[int index] {
				get {
					return ((dsMB.DemandOtherWorkOutsideRow)(Rows[index]));
				}
			}
			public void AddDemandOtherWorkOutsideRow(dsMB.DemandOtherWorkOutsideRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Requires the table to be in a DBDataSet. The row and its base rows are added through
			/// DB.AddNewRowAndBases.
			/// </summary>
			public dsMB.DemandOtherWorkOutsideRow AddNewDemandOtherWorkOutsideRow() {
				return (dsMB.DemandOtherWorkOutsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandOtherWorkOutside);
			}
			/// <summary>
			/// Makes rows built for this table DemandOtherWorkOutsideRow instances, which the typed
			/// indexer's cast depends on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new dsMB.DemandOtherWorkOutsideRow(builder);
			}
		}
	}
}
