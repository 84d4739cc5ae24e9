/*
 * Defines typed DataTable and DataRow classes, nested in the dsMB data set, for the
 * RelativeLocation, ItemPrice and TemporaryItemLocation tables, plus the table class for
 * TemplateItemLocation. Each table constructor fills in its columns from the schema. Each table
 * keeps a lazily built FAccessor that holds its columns looked up by name, and drops that accessor
 * whenever the Columns collection changes. Each row has its own FAccessor that reads cells through
 * the table's accessor and converts them, via the matching Schema.T column's EffectiveType, into
 * CLR types such as Guid, string, int or decimal. Parent and child rows are reached through
 * relations exposed by Path.T, and new rows are made through the DataSet's DB object rather than
 * NewRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Resources;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// The Database and DataSet for the application.
	/// &lt;p&gt;
	/// The layout of the database is defined symbolically in the <see cref="Schema"/>
	///  class. The database contains all the tables and views required by TelvaLix; it can be materialized
	/// onto a real database server as described in the <see cref="Schema"/> class.
	/// &lt;p&gt;
	/// The DataSet should hold all the rows you might need from the database server. It is a representation
	/// of the tables and rows in a convenient client-side form. There are special methods for transferring
	///  data from the database server to the DataSet and back again, committing changes.
	/// </summary>
	public partial class dsMB:
		Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		#region Typed Data Table classes for each table in the data base
		/// <summary>
		/// Phantom type <see cref="Path.T.RelativeLocation"/> relates RelativeLocation objects to the
		///  database and DataSet.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class RelativeLocationDataTable : DBIDataTable {
			/// <summary>
			/// Cache of column references for this table. It is built on the first read of F and
			/// set back to null whenever Columns changes, so it never points at removed columns or
			/// misses added ones.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// The base constructor runs first and Schema.InitColumns then creates the columns.
			/// FAccessor can only find a column by name after that step, which is why F is built
			/// lazily instead of here.
			/// </summary>
			internal RelativeLocationDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Any change to Columns clears the cache, and the next read of F looks every
				// column up by name again. Without this handler, cells would be read through stale
				// DBIDataColumn objects.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>_F = null;
			}
			/// <summary>
			/// Row accessors go through this property on every cell read, so a cache reset here is
			/// seen by all rows of the table at once.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable calls CreateInstance when it clones or copies itself. Returning this
			/// derived type, built from the same Schema and Server, keeps copies typed; the base
			/// version would produce a plain DataTable.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RelativeLocationDataTable(Schema, Server);
			}
			/// <summary>
			/// Browsable(false) hides Count from property grids and designers. The value is
			/// Rows.Count, which also includes rows marked Deleted that have not yet been accepted.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// The cast holds because NewRowFromBuilder only builds RelativeLocationRow objects. An
			/// index outside 0 to Count-1 makes Rows throw IndexOutOfRangeException.
			/// </summary>
			public RelativeLocationRow this[int index] {
				get {
					return ((RelativeLocationRow)(Rows[index]));
				}
			}
			/// <summary>
			/// Adds a row that is already built. Rows.Add throws if the row belongs to another
			/// table or breaks a constraint.
			/// </summary>
			public void AddRelativeLocationRow(RelativeLocationRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Makes the row through the DB object of the containing DBDataSet, passing the
			/// schema's RelativeLocation table, and casts the result back. The table must already
			/// sit in a DBDataSet. With a null DataSet the ".DB" access throws
			/// NullReferenceException, and a DataSet of another type makes the cast throw
			/// InvalidCastException.
			/// </summary>
			public RelativeLocationRow AddNewRelativeLocationRow() {
				return (RelativeLocationRow) ((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.RelativeLocation);
			}
			/// <summary>
			/// DataTable calls this whenever it builds a row, including in NewRow and while loading
			/// data. That is what makes every row in this table a RelativeLocationRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RelativeLocationRow(builder);
			}
			/// <summary>
			/// Tells DataTable which class to use when it creates arrays of rows, so row arrays
			/// from this table can be typed as RelativeLocationRow.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(RelativeLocationRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the collection outright. Unlike DataRow.Delete, it
			/// leaves no row in the Deleted state behind.
			/// </summary>
			public void RemoveRelativeLocationRow(RelativeLocationRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Holds one DBIDataColumn per column, found by name when the accessor is built. Each
			/// name must match a column made by Schema.InitColumns. The string indexer of
			/// DataColumnCollection returns null for an unknown name, so a mismatch leaves a null
			/// field that fails only when used. A column of another class makes the cast throw
			/// InvalidCastException.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContainingLocationID;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn ExternalTag;
				public readonly DBIDataColumn LocationID;
				public readonly DBIDataColumn PermanentStorageID;
				public readonly DBIDataColumn PlainRelativeLocationID;
				public readonly DBIDataColumn UnitID;
				public FAccessor(RelativeLocationDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					ContainingLocationID = (DBIDataColumn)(t.Columns["ContainingLocationID"]);
					Code = (DBIDataColumn)(t.Columns["Code"]);
					Hidden = (DBIDataColumn)(t.Columns["Hidden"]);
					ExternalTag = (DBIDataColumn)(t.Columns["ExternalTag"]);
					LocationID = (DBIDataColumn)(t.Columns["LocationID"]);
					PermanentStorageID = (DBIDataColumn)(t.Columns["PermanentStorageID"]);
					PlainRelativeLocationID = (DBIDataColumn)(t.Columns["PlainRelativeLocationID"]);
					UnitID = (DBIDataColumn)(t.Columns["UnitID"]);
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class RelativeLocationRow : System.Data.DataRow {
			#region Column Accessor
			/// <summary>
			/// Per-row cache, which nothing resets. It holds only the row and its table, and it
			/// reaches columns through the table's F on every access, so column changes are still
			/// picked up.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly RelativeLocationDataTable this_table;
				private readonly RelativeLocationRow this_row;
				/// <summary>
				/// The table is read and cast once, here. DataRow.Table is the table that built the
				/// row, even before the row is added, so the cast holds for rows made by
				/// NewRowFromBuilder.
				/// </summary>
				public FAccessor(RelativeLocationRow this_row) {
					this_table = (RelativeLocationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has only a getter, so it cannot be set through F. The same holds for
				/// LocationID and the three nullable IDs below.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.RelativeLocation.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				/// <summary>
				/// Guid is non-nullable, so the cast needs a value. If the conversion yields null,
				/// unboxing throws NullReferenceException.
				/// </summary>
				public System.Guid ContainingLocationID {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.RelativeLocation.F.ContainingLocationID)).EffectiveType.GenericAsNativeType(this_table.F.ContainingLocationID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ContainingLocationID[this_row] = value;
					}
				}
				public string Code {
					get {
						return (string)(((TypedObject) (Schema.T.RelativeLocation.F.Code)).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				/// <summary>
				/// The getter can return null here, and the setter accepts null.
				/// </summary>
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)(((TypedObject) (Schema.T.RelativeLocation.F.Hidden)).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>)));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string ExternalTag {
					get {
						return (string)(((TypedObject) (Schema.T.RelativeLocation.F.ExternalTag)).EffectiveType.GenericAsNativeType(this_table.F.ExternalTag[this_row], typeof(string)));
					}
					set {
						this_table.F.ExternalTag[this_row] = value;
					}
				}
				public System.Guid LocationID {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.RelativeLocation.F.LocationID)).EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row], typeof(System.Guid)));
					}
				}
				/// <summary>
				/// Because the target type is Guid?, a null from the conversion comes back as null
				/// instead of throwing.
				/// </summary>
				public System.Nullable<System.Guid> PermanentStorageID {
					get {
						return (System.Nullable<System.Guid>)(((TypedObject) (Schema.T.RelativeLocation.F.PermanentStorageID)).EffectiveType.GenericAsNativeType(this_table.F.PermanentStorageID[this_row], typeof(System.Nullable<System.Guid>)));
					}
				}
				public System.Nullable<System.Guid> PlainRelativeLocationID {
					get {
						return (System.Nullable<System.Guid>)(((TypedObject) (Schema.T.RelativeLocation.F.PlainRelativeLocationID)).EffectiveType.GenericAsNativeType(this_table.F.PlainRelativeLocationID[this_row], typeof(System.Nullable<System.Guid>)));
					}
				}
				public System.Nullable<System.Guid> UnitID {
					get {
						return (System.Nullable<System.Guid>)(((TypedObject) (Schema.T.RelativeLocation.F.UnitID)).EffectiveType.GenericAsNativeType(this_table.F.UnitID[this_row], typeof(System.Nullable<System.Guid>)));
					}
				}
			}
			#endregion
			internal RelativeLocationRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// The parent is found through the relation that
			/// Path.T.RelativeLocation.F.ContainingLocationID describes. The result is cast to
			/// LocationRow, so it must be of that type or null.
			/// </summary>
			public LocationRow ContainingLocationIDParentRow {
				get {
					return ((LocationRow)(Path.T.RelativeLocation.F.ContainingLocationID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// LocationID and ContainingLocationID both lead into the Location table, so one row
			/// can reach two different Location parents.
			/// </summary>
			public LocationRow LocationIDParentRow {
				get {
					return ((LocationRow)(Path.T.RelativeLocation.F.LocationID.GetParentRow(this)));
				}
			}
			public PermanentStorageRow PermanentStorageIDParentRow {
				get {
					return ((PermanentStorageRow)(Path.T.RelativeLocation.F.PermanentStorageID.GetParentRow(this)));
				}
			}
			public PlainRelativeLocationRow PlainRelativeLocationIDParentRow {
				get {
					return ((PlainRelativeLocationRow)(Path.T.RelativeLocation.F.PlainRelativeLocationID.GetParentRow(this)));
				}
			}
			public UnitRow UnitIDParentRow {
				get {
					return ((UnitRow)(Path.T.RelativeLocation.F.UnitID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Child lookups run the other way. The relation belongs to the child table's column,
			/// here PermanentStorage.RelativeLocationID. The array cast succeeds only if the
			/// returned array is typed as PermanentStorageRow[] or a derived type.
			/// </summary>
			public PermanentStorageRow[] GetPermanentStorageRelativeLocationIDChildRows() {
				return ((PermanentStorageRow[])(Path.T.PermanentStorage.F.RelativeLocationID.GetChildRows(this)));
			}
			public PlainRelativeLocationRow[] GetPlainRelativeLocationRelativeLocationIDChildRows() {
				return ((PlainRelativeLocationRow[])(Path.T.PlainRelativeLocation.F.RelativeLocationID.GetChildRows(this)));
			}
			public UnitRow[] GetUnitRelativeLocationIDChildRows() {
				return ((UnitRow[])(Path.T.Unit.F.RelativeLocationID.GetChildRows(this)));
			}
			/// <summary>
			/// Location rows can refer back to this row through their RelativeLocationID, while
			/// this row refers to Locations through LocationID and ContainingLocationID.
			/// </summary>
			public LocationRow[] GetLocationRelativeLocationIDChildRows() {
				return ((LocationRow[])(Path.T.Location.F.RelativeLocationID.GetChildRows(this)));
			}
		}
		/// <summary>
		/// Phantom type <see cref="Path.T.ItemPrice"/> relates ItemPrice objects to the
		///  database and DataSet.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ItemPriceDataTable : DBIDataTable {
			/// <summary>
			/// Same lazy column cache as the RelativeLocation table, cleared by the
			/// CollectionChanged handler below.
			/// </summary>
			private FAccessor _F;
			internal ItemPriceDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// InitColumns must run before the first read of F, or no ItemPrice column can be
				// found by name.
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>_F = null;
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps clones and copies typed as ItemPriceDataTable.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ItemPriceDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Cast is safe for the same reason as in the other tables: NewRowFromBuilder builds
			/// only ItemPriceRow objects.
			/// </summary>
			public ItemPriceRow this[int index] {
				get {
					return ((ItemPriceRow)(Rows[index]));
				}
			}
			public void AddItemPriceRow(ItemPriceRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Same creation path as for RelativeLocation, here with Schema.T.ItemPrice as the
			/// table to add.
			/// </summary>
			public ItemPriceRow AddNewItemPriceRow() {
				return (ItemPriceRow) ((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemPrice);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ItemPriceRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(ItemPriceRow);
			}
			public void RemoveItemPriceRow(ItemPriceRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Eight columns, each looked up by name. A name missing from the table leaves that
			/// field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn EffectiveDate;
				public readonly DBIDataColumn ItemID;
				public readonly DBIDataColumn VendorID;
				public readonly DBIDataColumn PurchaseOrderText;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn Cost;
				public readonly DBIDataColumn UnitCost;
				public FAccessor(ItemPriceDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					EffectiveDate = (DBIDataColumn)(t.Columns["EffectiveDate"]);
					ItemID = (DBIDataColumn)(t.Columns["ItemID"]);
					VendorID = (DBIDataColumn)(t.Columns["VendorID"]);
					PurchaseOrderText = (DBIDataColumn)(t.Columns["PurchaseOrderText"]);
					Quantity = (DBIDataColumn)(t.Columns["Quantity"]);
					Cost = (DBIDataColumn)(t.Columns["Cost"]);
					UnitCost = (DBIDataColumn)(t.Columns["UnitCost"]);
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ItemPriceRow : System.Data.DataRow {
			#region Column Accessor
			private FAccessor _F;
			/// <summary>
			/// Lazily built per row. It reads through the table's F, so it stays correct after the
			/// table's cache is cleared.
			/// </summary>
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly ItemPriceDataTable this_table;
				private readonly ItemPriceRow this_row;
				public FAccessor(ItemPriceRow this_row) {
					this_table = (ItemPriceDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Id is read-only through F; the converted value is unboxed to a
						// non-nullable Guid.
						return (System.Guid)(((TypedObject) (Schema.T.ItemPrice.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				/// <summary>
				/// Nullable DateTime: an empty date comes back as null rather than throwing.
				/// </summary>
				public System.Nullable<System.DateTime> EffectiveDate {
					get {
						return (System.Nullable<System.DateTime>)(((TypedObject) (Schema.T.ItemPrice.F.EffectiveDate)).EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row], typeof(System.Nullable<System.DateTime>)));
					}
					set {
						this_table.F.EffectiveDate[this_row] = value;
					}
				}
				public System.Guid ItemID {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.ItemPrice.F.ItemID)).EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ItemID[this_row] = value;
					}
				}
				public System.Guid VendorID {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.ItemPrice.F.VendorID)).EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
				public string PurchaseOrderText {
					get {
						return (string)(((TypedObject) (Schema.T.ItemPrice.F.PurchaseOrderText)).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row], typeof(string)));
					}
					set {
						this_table.F.PurchaseOrderText[this_row] = value;
					}
				}
				/// <summary>
				/// Quantity comes back as int and Cost, below, as decimal. Both are non-nullable,
				/// so each cell must convert to a value or the unboxing cast throws.
				/// </summary>
				public int Quantity {
					get {
						return (int)(((TypedObject) (Schema.T.ItemPrice.F.Quantity)).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int)));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public decimal Cost {
					get {
						return (decimal)(((TypedObject) (Schema.T.ItemPrice.F.Cost)).EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal)));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
				/// <summary>
				/// UnitCost has no setter, unlike Quantity and Cost, and it may return null.
				/// </summary>
				public System.Nullable<decimal> UnitCost {
					get {
						return (System.Nullable<decimal>)(((TypedObject) (Schema.T.ItemPrice.F.UnitCost)).EffectiveType.GenericAsNativeType(this_table.F.UnitCost[this_row], typeof(System.Nullable<decimal>)));
					}
				}
			}
			#endregion
			internal ItemPriceRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Both parents come from this table's own ItemID and VendorID columns. Each is cast to
			/// its row class, or null.
			/// </summary>
			public ItemRow ItemIDParentRow {
				get {
					return ((ItemRow)(Path.T.ItemPrice.F.ItemID.GetParentRow(this)));
				}
			}
			public VendorRow VendorIDParentRow {
				get {
					return ((VendorRow)(Path.T.ItemPrice.F.VendorID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Four child tables refer to an item price through a column named ItemPriceID. Each
			/// method returns that child table's rows, cast to its typed array.
			/// </summary>
			public ItemLocationRow[] GetItemLocationItemPriceIDChildRows() {
				return ((ItemLocationRow[])(Path.T.ItemLocation.F.ItemPriceID.GetChildRows(this)));
			}
			public ItemPricingRow[] GetItemPricingItemPriceIDChildRows() {
				return ((ItemPricingRow[])(Path.T.ItemPricing.F.ItemPriceID.GetChildRows(this)));
			}
			public ItemRestockingRow[] GetItemRestockingItemPriceIDChildRows() {
				return ((ItemRestockingRow[])(Path.T.ItemRestocking.F.ItemPriceID.GetChildRows(this)));
			}
			public ItemRestockingReportRow[] GetItemRestockingReportItemPriceIDChildRows() {
				return ((ItemRestockingReportRow[])(Path.T.ItemRestockingReport.F.ItemPriceID.GetChildRows(this)));
			}
		}
		/// <summary>
		/// Phantom type <see cref="Path.T.TemporaryItemLocation"/> relates TemporaryItemLocation objects to the
		///  database and DataSet.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class TemporaryItemLocationDataTable : DBIDataTable {
			/// <summary>
			/// Same cache-and-reset pattern as the other tables.
			/// </summary>
			private FAccessor _F;
			internal TemporaryItemLocationDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>_F = null;
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new TemporaryItemLocationDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public TemporaryItemLocationRow this[int index] {
				get {
					return ((TemporaryItemLocationRow)(Rows[index]));
				}
			}
			public void AddTemporaryItemLocationRow(TemporaryItemLocationRow row) {
				Rows.Add(row);
			}
			public TemporaryItemLocationRow AddNewTemporaryItemLocationRow() {
				// Creates the row through the DBDataSet's DB object with
				// Schema.T.TemporaryItemLocation. This needs the table to be inside a DBDataSet.
				return (TemporaryItemLocationRow) ((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.TemporaryItemLocation);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new TemporaryItemLocationRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(TemporaryItemLocationRow);
			}
			public void RemoveTemporaryItemLocationRow(TemporaryItemLocationRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Only three columns: Id, ActualItemLocationID and WorkOrderID.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ActualItemLocationID;
				public readonly DBIDataColumn WorkOrderID;
				public FAccessor(TemporaryItemLocationDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					ActualItemLocationID = (DBIDataColumn)(t.Columns["ActualItemLocationID"]);
					WorkOrderID = (DBIDataColumn)(t.Columns["WorkOrderID"]);
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class TemporaryItemLocationRow : System.Data.DataRow {
			#region Column Accessor
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly TemporaryItemLocationDataTable this_table;
				private readonly TemporaryItemLocationRow this_row;
				public FAccessor(TemporaryItemLocationRow this_row) {
					this_table = (TemporaryItemLocationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.TemporaryItemLocation.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				/// <summary>
				/// ActualItemLocationID is read-only through F, while WorkOrderID below can be set.
				/// </summary>
				public System.Guid ActualItemLocationID {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.TemporaryItemLocation.F.ActualItemLocationID)).EffectiveType.GenericAsNativeType(this_table.F.ActualItemLocationID[this_row], typeof(System.Guid)));
					}
				}
				public System.Guid WorkOrderID {
					get {
						return (System.Guid)(((TypedObject) (Schema.T.TemporaryItemLocation.F.WorkOrderID)).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
			}
			#endregion
			internal TemporaryItemLocationRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// The relation with ActualItemLocation runs both ways. This row's ActualItemLocationID
			/// names a parent. GetActualItemLocationTemporaryItemLocationIDChildRows finds the
			/// ActualItemLocation rows whose TemporaryItemLocationID names this row.
			/// </summary>
			public ActualItemLocationRow ActualItemLocationIDParentRow {
				get {
					return ((ActualItemLocationRow)(Path.T.TemporaryItemLocation.F.ActualItemLocationID.GetParentRow(this)));
				}
			}
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return ((WorkOrderRow)(Path.T.TemporaryItemLocation.F.WorkOrderID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Returns the ItemLocationReport rows whose TemporaryItemLocationID refers to this
			/// row.
			/// </summary>
			public ItemLocationReportRow[] GetItemLocationReportTemporaryItemLocationIDChildRows() {
				return ((ItemLocationReportRow[])(Path.T.ItemLocationReport.F.TemporaryItemLocationID.GetChildRows(this)));
			}
			public ActualItemLocationRow[] GetActualItemLocationTemporaryItemLocationIDChildRows() {
				return ((ActualItemLocationRow[])(Path.T.ActualItemLocation.F.TemporaryItemLocationID.GetChildRows(this)));
			}
		}
		/// <summary>
		/// Phantom type <see cref="Path.T.TemplateItemLocation"/> relates TemplateItemLocation objects to the
		///  database and DataSet.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public partial class TemplateItemLocationDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Same construction order as the other tables: the base constructor runs, then
			/// InitColumns, and the accessor is built only on first use.
			/// </summary>
			internal TemplateItemLocationDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clears the cached accessor on every column change, so F rebuilds its column
				// references.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>_F = null;
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps clones and copies typed as TemplateItemLocationDataTable, with the same Schema
			/// and Server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new TemplateItemLocationDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts each stored row to TemplateItemLocationRow, which NewRowFromBuilder
			/// guarantees.
			/// </summary>
			public TemplateItemLocationRow this[int index] {
				get {
					return ((TemplateItemLocationRow)(Rows[index]));
				}
			}
			public void AddTemplateItemLocationRow(TemplateItemLocationRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Creation goes through the DB object of the DBDataSet with
			/// Schema.T.TemplateItemLocation. A table that is not in a DBDataSet makes this throw.
			/// </summary>
			public TemplateItemLocationRow AddNewTemplateItemLocationRow() {
				return (TemplateItemLocationRow) ((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.TemplateItemLocation);
			}
			/// <summary>
			/// Every row DataTable builds for this table is a TemplateItemLocationRow, which keeps
			/// the indexer's cast valid.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new TemplateItemLocationRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(TemplateItemLocationRow);
			}
			/// <summary>
			/// Removes the row from the collection outright rather than marking it Deleted.
			/// </summary>
			public void RemoveTemplateItemLocationRow(TemplateItemLocationRow row) {
				Rows.Remove(row);
			}
		}
		#endregion
	}
}
