/*
 * Typed table and row classes for four tables inside the partial class dsMB: a work-order
 * miscellaneous table, an outside-work table, and a tree-view link table for each. Every table
 * class caches its columns by name in a lazily built FAccessor and drops that cache whenever its
 * column collection changes. Every row class has its own FAccessor that reads a column's raw value
 * through the schema's EffectiveType.GenericAsNativeType conversion and writes values straight
 * into the column. Parent and child rows are found through the relation paths in Path.T. New rows
 * are created through DB.AddNewRowAndBases on the owning DBDataSet, so the table must first belong
 * to one.
 */
using System;
using Dalsavik.Libraries.Translation;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
public partial class dsMB {
/// <summary>
/// Typed table for WorkOrderMiscellaneous rows, bound to a DBI_Table schema and an IServer that are
/// handed on to clones.
/// </summary>
[Invariant]
public class WorkOrderMiscellaneousDataTable: DBILibrary.DBIDataTable {
	/// <summary>
	/// Cached column accessor. It stays null until F is first read and is cleared whenever a column
	/// is added or removed.
	/// </summary>
	FAccessor _F;
	/// <summary>
	/// Columns are created from the schema before the change handler is attached, so building the
	/// initial columns never fires the cache reset.
	/// </summary>
	internal WorkOrderMiscellaneousDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base(tableSchema, s) {
		Schema.InitColumns(this);
		// Clearing the cache forces the next read of F to look every column up by name again;
		// otherwise the accessor would keep references to columns that were removed or replaced.
		this.Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
	}
	internal FAccessor F {
		get {
			// The accessor is built only on first use, after the column set is in place.
			if (_F == null)
				_F = new FAccessor(this);
			return _F;
		}
	}
	/// <summary>
	/// Holds one DBIDataColumn reference per schema column, so row accessors don't repeat the
	/// string lookup on each read.
	/// </summary>
	internal class FAccessor {
		public readonly DBIDataColumn Id;
		public readonly DBIDataColumn TableEnum;
		public readonly DBIDataColumn DemandID;
		public readonly DBIDataColumn MiscellaneousWorkOrderCostID;
		public readonly DBIDataColumn WorkOrderExpenseModelEntryID;
		public readonly DBIDataColumn WorkOrderID;
		public readonly DBIDataColumn ParentID;
		/// <summary>
		/// Each lookup is by column name. A name that isn't in the collection gives a null field,
		/// and a column of another class throws InvalidCastException on the cast.
		/// </summary>
		public FAccessor(WorkOrderMiscellaneousDataTable t) {
			Id = (DBIDataColumn)t.Columns["Id"];
			TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
			DemandID = (DBIDataColumn)t.Columns["DemandID"];
			MiscellaneousWorkOrderCostID = (DBIDataColumn)t.Columns["MiscellaneousWorkOrderCostID"];
			WorkOrderExpenseModelEntryID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
			WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
			ParentID = (DBIDataColumn)t.Columns["ParentID"];
		}
	}
	/// <summary>
	/// DataTable.Clone and Copy call this to build the empty target. Passing the same Schema and
	/// Server keeps the copy tied to the same table definition.
	/// </summary>
	protected override System.Data.DataTable CreateInstance() {
		return new WorkOrderMiscellaneousDataTable(Schema, Server);
	}
	/// <summary>
	/// Hidden from designer property grids. It is the same value as Rows.Count.
	/// </summary>
	[Browsable(false)]
	public int Count { get { return Rows.Count; } }
	/// <summary>
	/// The cast holds because NewRowFromBuilder makes every row in this table a
	/// WorkOrderMiscellaneousRow.
	/// </summary>
	public WorkOrderMiscellaneousRow this[int index] { get { return (WorkOrderMiscellaneousRow)Rows[index]; } }
	public void AddWorkOrderMiscellaneousRow(WorkOrderMiscellaneousRow row) { Rows.Add(row); }
	/// <summary>
	/// The table must sit in a DBDataSet, whose DB creates the row together with its base rows and
	/// returns it. If the table has no DataSet, DataSet is null and reading .DB throws.
	/// </summary>
	public WorkOrderMiscellaneousRow AddNewWorkOrderMiscellaneousRow() { return (WorkOrderMiscellaneousRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderMiscellaneous); }
	/// <summary>
	/// DataTable.NewRow calls this, so every row this table builds is of the typed row class.
	/// </summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
		return new WorkOrderMiscellaneousRow(builder);
	}
	/// <summary>
	/// Reports the typed row class so the DataTable machinery can match it.
	/// </summary>
	protected override Type GetRowType() {
		return typeof(WorkOrderMiscellaneousRow);
	}
	public void RemoveWorkOrderMiscellaneousRow(WorkOrderMiscellaneousRow row) { Rows.Remove(row); }
}
/// <summary>
/// Typed row for WorkOrderMiscellaneous. Values are reached through F, and related rows through the
/// ParentRow and Get...ChildRows members.
/// </summary>
[Invariant]
public class WorkOrderMiscellaneousRow : DataRow {
	/// <summary>
	/// Built once per row and never reset. It still sees column changes because each property goes
	/// through this_table.F, which is rebuilt when the columns change.
	/// </summary>
	FAccessor _F;
	public FAccessor F {
		get {
			if (_F == null)
				_F = new FAccessor(this);
			return _F;
		}
	}
	/// <summary>
	/// Internal -- Use AddNewRowAndBases() to create new rows.
	/// </summary>
	internal WorkOrderMiscellaneousRow(System.Data.DataRowBuilder rb) : base(rb) {}
	[Invariant]
	public class FAccessor {
		private readonly WorkOrderMiscellaneousDataTable this_table;
		private readonly WorkOrderMiscellaneousRow this_row;
		/// <summary>
		/// The row's Table is cast to the typed table, which holds as long as the row was made by
		/// WorkOrderMiscellaneousDataTable.
		/// </summary>
		public FAccessor(WorkOrderMiscellaneousRow this_row) {
			this_table = (WorkOrderMiscellaneousDataTable)this_row.Table;
			this.this_row = this_row;
		}
		public System.Guid Id {
			get {
				// Reads the raw stored value, then has the schema column's effective type convert
				// it to Guid. There is no setter, so the accessor can't change Id.
				return (System.Guid)Schema.T.WorkOrderMiscellaneous.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
			}
		}
		/// <summary>
		/// Same read path, converted to SByte. The setter stores the value in the column without
		/// conversion.
		/// </summary>
		public SByte TableEnum {
			get {
				return (SByte)Schema.T.WorkOrderMiscellaneous.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(SByte));
			}
			set {
				this_table.F.TableEnum[this_row] = value;
			}
		}
		/// <summary>
		/// Nullable reference to a Demand row. It is read through the schema conversion as Guid?
		/// and written directly.
		/// </summary>
		public System.Nullable<System.Guid> DemandID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderMiscellaneous.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.DemandID[this_row] = value;
			}
		}
		public System.Nullable<System.Guid> MiscellaneousWorkOrderCostID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderMiscellaneous.F.MiscellaneousWorkOrderCostID.EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousWorkOrderCostID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.MiscellaneousWorkOrderCostID[this_row] = value;
			}
		}
		public System.Nullable<System.Guid> WorkOrderExpenseModelEntryID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderMiscellaneous.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.WorkOrderExpenseModelEntryID[this_row] = value;
			}
		}
		/// <summary>
		/// WorkOrderID is read as a plain Guid, not Guid?, unlike the other reference columns of
		/// this row.
		/// </summary>
		public System.Guid WorkOrderID {
			get {
				return (System.Guid)Schema.T.WorkOrderMiscellaneous.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid));
			}
			set {
				this_table.F.WorkOrderID[this_row] = value;
			}
		}
		/// <summary>
		/// Self-reference to another WorkOrderMiscellaneous row. ParentIDParentRow and
		/// GetWorkOrderMiscellaneousParentIDChildRows walk up and down this hierarchy.
		/// </summary>
		public System.Nullable<System.Guid> ParentID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderMiscellaneous.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.ParentID[this_row] = value;
			}
		}
	}
	/// <summary>
	/// Each ParentRow property asks the matching Path.T relation for the row this column points at
	/// and casts it to that table's row class.
	/// </summary>
	public DemandRow DemandIDParentRow { get { return (DemandRow)Path.T.WorkOrderMiscellaneous.F.DemandID.GetParentRow(this); } }
	public MiscellaneousWorkOrderCostRow MiscellaneousWorkOrderCostIDParentRow { get { return (MiscellaneousWorkOrderCostRow)Path.T.WorkOrderMiscellaneous.F.MiscellaneousWorkOrderCostID.GetParentRow(this); } }
	public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow { get { return (WorkOrderExpenseModelEntryRow)Path.T.WorkOrderMiscellaneous.F.WorkOrderExpenseModelEntryID.GetParentRow(this); } }
	public WorkOrderRow WorkOrderIDParentRow { get { return (WorkOrderRow)Path.T.WorkOrderMiscellaneous.F.WorkOrderID.GetParentRow(this); } }
	public WorkOrderMiscellaneousRow ParentIDParentRow { get { return (WorkOrderMiscellaneousRow)Path.T.WorkOrderMiscellaneous.F.ParentID.GetParentRow(this); } }
	/// <summary>
	/// Rows of this same table whose ParentID points at this row.
	/// </summary>
	public WorkOrderMiscellaneousRow[] GetWorkOrderMiscellaneousParentIDChildRows() {
		return (WorkOrderMiscellaneousRow[])Path.T.WorkOrderMiscellaneous.F.ParentID.GetChildRows(this);
	}
	/// <summary>
	/// Tree-view rows whose FilterID refers to this row.
	/// </summary>
	public WorkOrderMiscellaneousTreeViewRow[] GetWorkOrderMiscellaneousTreeViewFilterIDChildRows() {
		return (WorkOrderMiscellaneousTreeViewRow[])Path.T.WorkOrderMiscellaneousTreeView.F.FilterID.GetChildRows(this);
	}
	/// <summary>
	/// Tree-view rows whose DisplayID refers to this row. Together with the FilterID list, it gives
	/// both ends of the links that involve this row.
	/// </summary>
	public WorkOrderMiscellaneousTreeViewRow[] GetWorkOrderMiscellaneousTreeViewDisplayIDChildRows() {
		return (WorkOrderMiscellaneousTreeViewRow[])Path.T.WorkOrderMiscellaneousTreeView.F.DisplayID.GetChildRows(this);
	}
}
/// <summary>
/// Typed table for the tree-view links between WorkOrderMiscellaneous rows. It follows the same
/// caching and row-creation pattern as WorkOrderMiscellaneousDataTable.
/// </summary>
[Invariant]
public class WorkOrderMiscellaneousTreeViewDataTable: DBILibrary.DBIDataTable {
	/// <summary>
	/// Cleared whenever the column collection changes and rebuilt on the next read of F.
	/// </summary>
	FAccessor _F;
	internal WorkOrderMiscellaneousTreeViewDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base(tableSchema, s) {
		Schema.InitColumns(this);
		// Drops cached column references so the next F lookup matches the current column set.
		this.Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
	}
	internal FAccessor F {
		get {
			if (_F == null)
				_F = new FAccessor(this);
			return _F;
		}
	}
	/// <summary>
	/// The cached columns are Id, the two link columns and IsPrimary.
	/// </summary>
	internal class FAccessor {
		public readonly DBIDataColumn Id;
		public readonly DBIDataColumn FilterID;
		public readonly DBIDataColumn DisplayID;
		public readonly DBIDataColumn IsPrimary;
		public FAccessor(WorkOrderMiscellaneousTreeViewDataTable t) {
			Id = (DBIDataColumn)t.Columns["Id"];
			FilterID = (DBIDataColumn)t.Columns["FilterID"];
			DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
			IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
		}
	}
	/// <summary>
	/// Keeps clones bound to the same schema and server.
	/// </summary>
	protected override System.Data.DataTable CreateInstance() {
		return new WorkOrderMiscellaneousTreeViewDataTable(Schema, Server);
	}
	[Browsable(false)]
	public int Count { get { return Rows.Count; } }
	public WorkOrderMiscellaneousTreeViewRow this[int index] { get { return (WorkOrderMiscellaneousTreeViewRow)Rows[index]; } }
	public void AddWorkOrderMiscellaneousTreeViewRow(WorkOrderMiscellaneousTreeViewRow row) { Rows.Add(row); }
	/// <summary>
	/// Requires the table to belong to a DBDataSet. Its DB adds the row and its base rows.
	/// </summary>
	public WorkOrderMiscellaneousTreeViewRow AddNewWorkOrderMiscellaneousTreeViewRow() { return (WorkOrderMiscellaneousTreeViewRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderMiscellaneousTreeView); }
	/// <summary>
	/// Ensures NewRow yields WorkOrderMiscellaneousTreeViewRow, which the indexer's cast relies on.
	/// </summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
		return new WorkOrderMiscellaneousTreeViewRow(builder);
	}
	protected override Type GetRowType() {
		return typeof(WorkOrderMiscellaneousTreeViewRow);
	}
	public void RemoveWorkOrderMiscellaneousTreeViewRow(WorkOrderMiscellaneousTreeViewRow row) { Rows.Remove(row); }
}
/// <summary>
/// Typed row for one tree-view link, which pairs a filter row and a display row from
/// WorkOrderMiscellaneous.
/// </summary>
[Invariant]
public class WorkOrderMiscellaneousTreeViewRow : DataRow {
	/// <summary>
	/// Per-row accessor created on first use. Column references are fetched fresh from the table's
	/// F on each access.
	/// </summary>
	FAccessor _F;
	public FAccessor F {
		get {
			if (_F == null)
				_F = new FAccessor(this);
			return _F;
		}
	}
	/// <summary>
	/// Internal -- Use AddNewRowAndBases() to create new rows.
	/// </summary>
	internal WorkOrderMiscellaneousTreeViewRow(System.Data.DataRowBuilder rb) : base(rb) {}
	[Invariant]
	public class FAccessor {
		private readonly WorkOrderMiscellaneousTreeViewDataTable this_table;
		private readonly WorkOrderMiscellaneousTreeViewRow this_row;
		/// <summary>
		/// Takes the owning table from the row, so the row must come from
		/// WorkOrderMiscellaneousTreeViewDataTable.
		/// </summary>
		public FAccessor(WorkOrderMiscellaneousTreeViewRow this_row) {
			this_table = (WorkOrderMiscellaneousTreeViewDataTable)this_row.Table;
			this.this_row = this_row;
		}
		/// <summary>
		/// Read-only Id, converted from the stored value by the schema column's effective type.
		/// </summary>
		public System.Guid Id {
			get {
				return (System.Guid)Schema.T.WorkOrderMiscellaneousTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
			}
		}
		/// <summary>
		/// Nullable link to the WorkOrderMiscellaneous row this entry filters on. The setter writes
		/// the Guid? straight into the column.
		/// </summary>
		public System.Nullable<System.Guid> FilterID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderMiscellaneousTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.FilterID[this_row] = value;
			}
		}
		/// <summary>
		/// Nullable link to the WorkOrderMiscellaneous row this entry displays.
		/// </summary>
		public System.Nullable<System.Guid> DisplayID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderMiscellaneousTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.DisplayID[this_row] = value;
			}
		}
		/// <summary>
		/// Converted to bool on read. A stored value the schema type can't turn into a bool makes
		/// the cast fail.
		/// </summary>
		public bool IsPrimary {
			get {
				return (bool)Schema.T.WorkOrderMiscellaneousTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
			}
			set {
				this_table.F.IsPrimary[this_row] = value;
			}
		}
	}
	/// <summary>
	/// Resolves FilterID to its WorkOrderMiscellaneous row through the Path.T relation.
	/// </summary>
	public WorkOrderMiscellaneousRow FilterIDParentRow { get { return (WorkOrderMiscellaneousRow)Path.T.WorkOrderMiscellaneousTreeView.F.FilterID.GetParentRow(this); } }
	/// <summary>
	/// Resolves DisplayID to its WorkOrderMiscellaneous row through the Path.T relation.
	/// </summary>
	public WorkOrderMiscellaneousRow DisplayIDParentRow { get { return (WorkOrderMiscellaneousRow)Path.T.WorkOrderMiscellaneousTreeView.F.DisplayID.GetParentRow(this); } }
}
/// <summary>
/// Typed table for WorkOrderOutside rows. Its columns differ from the miscellaneous table: TradeID
/// and POLineID take the place of MiscellaneousWorkOrderCostID and WorkOrderID.
/// </summary>
[Invariant]
public class WorkOrderOutsideDataTable: DBILibrary.DBIDataTable {
	/// <summary>
	/// Lazily built column cache, cleared when the column set changes.
	/// </summary>
	FAccessor _F;
	internal WorkOrderOutsideDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base(tableSchema, s) {
		Schema.InitColumns(this);
		// Resets the cache on any column collection change.
		this.Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
	}
	internal FAccessor F {
		get {
			if (_F == null)
				_F = new FAccessor(this);
			return _F;
		}
	}
	/// <summary>
	/// Column references looked up by name when the accessor is built.
	/// </summary>
	internal class FAccessor {
		public readonly DBIDataColumn Id;
		public readonly DBIDataColumn TableEnum;
		public readonly DBIDataColumn TradeID;
		public readonly DBIDataColumn DemandID;
		public readonly DBIDataColumn POLineID;
		public readonly DBIDataColumn WorkOrderExpenseModelEntryID;
		public readonly DBIDataColumn ParentID;
		public FAccessor(WorkOrderOutsideDataTable t) {
			Id = (DBIDataColumn)t.Columns["Id"];
			TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
			TradeID = (DBIDataColumn)t.Columns["TradeID"];
			DemandID = (DBIDataColumn)t.Columns["DemandID"];
			POLineID = (DBIDataColumn)t.Columns["POLineID"];
			WorkOrderExpenseModelEntryID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
			ParentID = (DBIDataColumn)t.Columns["ParentID"];
		}
	}
	/// <summary>
	/// Clone and Copy create their target through this, with the same schema and server.
	/// </summary>
	protected override System.Data.DataTable CreateInstance() {
		return new WorkOrderOutsideDataTable(Schema, Server);
	}
	[Browsable(false)]
	public int Count { get { return Rows.Count; } }
	public WorkOrderOutsideRow this[int index] { get { return (WorkOrderOutsideRow)Rows[index]; } }
	public void AddWorkOrderOutsideRow(WorkOrderOutsideRow row) { Rows.Add(row); }
	/// <summary>
	/// Creation goes through the owning DBDataSet's DB so base rows are added as well. The table
	/// must already be in a DBDataSet.
	/// </summary>
	public WorkOrderOutsideRow AddNewWorkOrderOutsideRow() { return (WorkOrderOutsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderOutside); }
	/// <summary>
	/// Makes every new row a WorkOrderOutsideRow so the indexer's cast holds.
	/// </summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
		return new WorkOrderOutsideRow(builder);
	}
	protected override Type GetRowType() {
		return typeof(WorkOrderOutsideRow);
	}
	public void RemoveWorkOrderOutsideRow(WorkOrderOutsideRow row) { Rows.Remove(row); }
}
/// <summary>
/// Typed row for WorkOrderOutside, with value access through F and navigation to Trade, Demand,
/// POLine, expense-model entry and parent rows.
/// </summary>
[Invariant]
public class WorkOrderOutsideRow : DataRow {
	/// <summary>
	/// Created on first access and kept for the row's lifetime.
	/// </summary>
	FAccessor _F;
	public FAccessor F {
		get {
			if (_F == null)
				_F = new FAccessor(this);
			return _F;
		}
	}
	/// <summary>
	/// Internal -- Use AddNewRowAndBases() to create new rows.
	/// </summary>
	internal WorkOrderOutsideRow(System.Data.DataRowBuilder rb) : base(rb) {}
	[Invariant]
	public class FAccessor {
		private readonly WorkOrderOutsideDataTable this_table;
		private readonly WorkOrderOutsideRow this_row;
		/// <summary>
		/// The owning table is cast to WorkOrderOutsideDataTable, so the row must belong to that
		/// table.
		/// </summary>
		public FAccessor(WorkOrderOutsideRow this_row) {
			this_table = (WorkOrderOutsideDataTable)this_row.Table;
			this.this_row = this_row;
		}
		/// <summary>
		/// Read-only Id, converted by the schema column's effective type.
		/// </summary>
		public System.Guid Id {
			get {
				return (System.Guid)Schema.T.WorkOrderOutside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
			}
		}
		/// <summary>
		/// SByte column that is converted on read and written raw.
		/// </summary>
		public SByte TableEnum {
			get {
				return (SByte)Schema.T.WorkOrderOutside.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(SByte));
			}
			set {
				this_table.F.TableEnum[this_row] = value;
			}
		}
		/// <summary>
		/// Nullable reference to a Trade row, read as Guid?.
		/// </summary>
		public System.Nullable<System.Guid> TradeID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderOutside.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.TradeID[this_row] = value;
			}
		}
		public System.Nullable<System.Guid> DemandID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderOutside.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.DemandID[this_row] = value;
			}
		}
		/// <summary>
		/// Nullable reference to a POLine row, resolved by POLineIDParentRow.
		/// </summary>
		public System.Nullable<System.Guid> POLineID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderOutside.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.POLineID[this_row] = value;
			}
		}
		public System.Nullable<System.Guid> WorkOrderExpenseModelEntryID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderOutside.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.WorkOrderExpenseModelEntryID[this_row] = value;
			}
		}
		/// <summary>
		/// Self-reference that forms the outside-work hierarchy walked by ParentIDParentRow and
		/// GetWorkOrderOutsideParentIDChildRows.
		/// </summary>
		public System.Nullable<System.Guid> ParentID {
			get {
				return (System.Nullable<System.Guid>)Schema.T.WorkOrderOutside.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Nullable<System.Guid>));
			}
			set {
				this_table.F.ParentID[this_row] = value;
			}
		}
	}
	/// <summary>
	/// Each ParentRow property follows one Path.T relation from this row's column to the referenced
	/// row and casts the result.
	/// </summary>
	public TradeRow TradeIDParentRow { get { return (TradeRow)Path.T.WorkOrderOutside.F.TradeID.GetParentRow(this); } }
	public DemandRow DemandIDParentRow { get { return (DemandRow)Path.T.WorkOrderOutside.F.DemandID.GetParentRow(this); } }
	public POLineRow POLineIDParentRow { get { return (POLineRow)Path.T.WorkOrderOutside.F.POLineID.GetParentRow(this); } }
	public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow { get { return (WorkOrderExpenseModelEntryRow)Path.T.WorkOrderOutside.F.WorkOrderExpenseModelEntryID.GetParentRow(this); } }
	public WorkOrderOutsideRow ParentIDParentRow { get { return (WorkOrderOutsideRow)Path.T.WorkOrderOutside.F.ParentID.GetParentRow(this); } }
	/// <summary>
	/// Rows of this table whose ParentID points at this row.
	/// </summary>
	public WorkOrderOutsideRow[] GetWorkOrderOutsideParentIDChildRows() {
		return (WorkOrderOutsideRow[])Path.T.WorkOrderOutside.F.ParentID.GetChildRows(this);
	}
	/// <summary>
	/// Tree-view rows whose FilterID refers to this row.
	/// </summary>
	public WorkOrderOutsideTreeViewRow[] GetWorkOrderOutsideTreeViewFilterIDChildRows() {
		return (WorkOrderOutsideTreeViewRow[])Path.T.WorkOrderOutsideTreeView.F.FilterID.GetChildRows(this);
	}
	/// <summary>
	/// Tree-view rows whose DisplayID refers to this row.
	/// </summary>
	public WorkOrderOutsideTreeViewRow[] GetWorkOrderOutsideTreeViewDisplayIDChildRows() {
		return (WorkOrderOutsideTreeViewRow[])Path.T.WorkOrderOutsideTreeView.F.DisplayID.GetChildRows(this);
	}
}
[Invariant]
public partial class WorkOrderOutsideTreeViewDataTable: DBILibrary.DBIDataTable {
	/// <summary>
	/// Column cache, cleared by the handler attached in the constructor.
	/// </summary>
	FAccessor _F;
	/// <summary>
	/// Columns are created from the schema first, then the handler clears the cache on any later
	/// column change.
	/// </summary>
	internal WorkOrderOutsideTreeViewDataTable(DBI_Table tableSchema, DBILibrary.IServer s) : base(tableSchema, s) {
		Schema.InitColumns(this);
		this.Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
	}
}
}
}
