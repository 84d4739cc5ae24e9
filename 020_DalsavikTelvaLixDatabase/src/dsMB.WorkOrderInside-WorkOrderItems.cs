/*
 * Typed table and row classes let the dsMB data set work with the WorkOrderInside,
 * WorkOrderInsideTreeView, WorkOrderExpenseModel and WorkOrderItems tables without casting by
 * hand. Each table class finds its columns by name and caches the handles in a table-level
 * FAccessor, which is dropped whenever the column collection changes. Each row class has its own
 * lazily built FAccessor. Its getters read a cell through the table's handle and convert it with
 * the schema field's effective type, while its setters write the value straight into the column.
 * New rows are made through NewRowFromBuilder or the data set's DB object, and links between
 * tables are followed through Path field objects.
 */
using System;
using System.Data;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    ///		Represent a strongly typed in-memory cache of data.
    /// </summary>
    public partial class dsMB : XAFDataSet {
        public partial class WorkOrderInsideRow : global::System.Data.DataRow {
            public partial class FAccessor {
                /// <summary>
                /// The getter reads the raw cell through the table's column handle for this row and
                /// passes it to the schema field's effective type, which converts it to
                /// Nullable&lt;Guid&gt; before the cast. The setter skips that conversion and
                /// stores value directly in the column, so reads and writes take different paths.
                /// </summary>
                public global::System.Nullable<global::System.Guid> WorkOrderExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderInside.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.WorkOrderExpenseModelEntryID[this_row] = value; }
                }
                /// <summary>
                /// ParentID uses the same read-convert and raw-write pattern as the property above.
                /// Both properties rely on this_table and this_row already being set on this
                /// accessor.
                /// </summary>
                public global::System.Nullable<global::System.Guid> ParentID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderInside.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.ParentID[this_row] = value; }
                }
            }
        }

        /// <summary>
        /// This typed table holds tree-view rows. Each row carries an Id, two optional links into
        /// WorkOrderInside (FilterID and DisplayID) and an IsPrimary flag.
        /// </summary>
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderInsideTreeViewDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// The cached column handles stay null until F is first read. They are reset to null
            /// whenever the column collection changes, so they are never reused across a change in
            /// columns.
            /// </summary>
            FAccessor _F;
            /// <summary>
            /// Schema.InitColumns builds the columns before the change handler is attached, so the
            /// first filling of Columns does not fire the reset. _F is still null at that point
            /// anyway.
            /// </summary>
            internal WorkOrderInsideTreeViewDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
                :
                base(tableSchema, s) {
                Schema.InitColumns(this);
                // Dropping the cache on any column add or remove makes the next F read look the
                // columns up by name again. Without this, an accessor built earlier could hold
                // null or outdated handles, because looking up a missing column by name returns
                // null.
                this.Columns.CollectionChanged += (sender, ea) => {
                    _F = null; //	The SQLDataSetGenerator creates a pre-declared instance of this class in the SQLDataSet - notification of Load messes things up therein.
                };
            }
            /// <summary>
            /// The accessor is built on first use and reused until the next column change. Row
            /// accessors go through this property on every read and write, so the by-name lookups
            /// run once per column layout, not once per cell.
            /// </summary>
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// DataTable calls this when it needs an empty table of the same type, as in Clone or
            /// Copy. Passing the same Schema and Server keeps the new table bound to the same
            /// schema entry and server.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderInsideTreeViewDataTable(Schema, Server);
            }

            /// <summary>
            /// This count equals Rows.Count, which still includes rows in the Deleted state until
            /// their changes are accepted. The Browsable attribute keeps it out of property
            /// browsers.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast always holds because NewRowFromBuilder makes every row of this table a
            /// WorkOrderInsideTreeViewRow. An index outside 0 to Count-1 throws from the underlying
            /// row collection.
            /// </summary>
            public WorkOrderInsideTreeViewRow this[int index] {
                get {
                    return ((WorkOrderInsideTreeViewRow) (this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row that was made for this table, for example by NewRow. The row
            /// collection rejects a row that belongs to another table or has already been added.
            /// </summary>
            public void AddWorkOrderInsideTreeViewRow(WorkOrderInsideTreeViewRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates and attaches a row through the owning data set's DB object, passing it the
            /// data set and this table's schema entry. The table must belong to a DBDataSet. With
            /// no data set, the null passes the cast and the .DB access throws
            /// NullReferenceException. With a plain DataSet, the cast throws InvalidCastException.
            /// </summary>
            public WorkOrderInsideTreeViewRow AddNewWorkOrderInsideTreeViewRow() {
                return (WorkOrderInsideTreeViewRow) ((DBDataSet) this.DataSet).DB.AddNewRowAndBases((DBDataSet) this.DataSet, dsMB.Schema.T.WorkOrderInsideTreeView);
            }

            /// <summary>
            /// DataTable calls this hook from NewRow and while loading rows. It is what makes every
            /// row in Rows the typed class.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrderInsideTreeViewRow(builder);
            }

            /// <summary>
            /// Tells DataTable which typed row class to use when it builds row arrays internally.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(WorkOrderInsideTreeViewRow);
            }

            /// <summary>
            /// Takes the row out of Rows entirely. By contrast, DataRow.Delete leaves the row in
            /// place with RowState Deleted, so a removed row no longer shows a pending change in
            /// this table.
            /// </summary>
            public void RemoveWorkOrderInsideTreeViewRow(WorkOrderInsideTreeViewRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// The column handles are resolved once by name when this accessor is built. A name not
            /// present in Columns leaves its field null, which is why the table throws the accessor
            /// away whenever the columns change.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(WorkOrderInsideTreeViewDataTable t) {
                    Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["Id"];
                    FilterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["FilterID"];
                    DisplayID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DisplayID"];
                    IsPrimary = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["IsPrimary"];
                }
            }
        }

        /// <summary>
        /// This typed tree-view row reads and writes its fields through F. Its two parent
        /// properties resolve to WorkOrderInside rows.
        /// </summary>
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderInsideTreeViewRow : global::System.Data.DataRow {
            /// <summary>
            /// This cache belongs to one row and, unlike the table's cache, is never reset. It
            /// keeps the table it captured when it was first built.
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
            /// The constructor is internal, so rows come only from the table's NewRowFromBuilder,
            /// which supplies the builder.
            /// </summary>
            internal WorkOrderInsideTreeViewRow(DataRowBuilder rb) : base(rb) {}
            /// <summary>
            /// Both parent properties resolve through the Path field objects for FilterID and
            /// DisplayID, and both point into WorkOrderInside. One tree-view row can therefore name
            /// two different WorkOrderInside rows, one for each link.
            /// </summary>
            public WorkOrderInsideRow FilterIDParentRow {
                get { return (WorkOrderInsideRow) Path.T.WorkOrderInsideTreeView.F.FilterID.GetParentRow(this); }
            }
            public WorkOrderInsideRow DisplayIDParentRow {
                get { return (WorkOrderInsideRow) Path.T.WorkOrderInsideTreeView.F.DisplayID.GetParentRow(this); }
            }
            [Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                /// <summary>
                /// The table is taken from this_row.Table at construction. Each property fetches
                /// the column handle from this table's F on every access, so later reads see a
                /// column change on the table.
                /// </summary>
                private readonly WorkOrderInsideTreeViewDataTable this_table;
                private readonly WorkOrderInsideTreeViewRow this_row;
                public FAccessor(WorkOrderInsideTreeViewRow this_row) {
                    this_table = (WorkOrderInsideTreeViewDataTable) this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Id has only a getter, so F cannot assign it. The converted value is unboxed to a
                /// non-nullable Guid, so a conversion that returns null throws
                /// NullReferenceException.
                /// </summary>
                public global::System.Guid Id {
                    get { return (global::System.Guid) Schema.T.WorkOrderInsideTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
                }
                /// <summary>
                /// FilterID and DisplayID are nullable, so a missing link can come back as null.
                /// The setter stores the value in the column without converting it.
                /// </summary>
                public global::System.Nullable<global::System.Guid> FilterID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderInsideTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.FilterID[this_row] = value; }
                }
                public global::System.Nullable<global::System.Guid> DisplayID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderInsideTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DisplayID[this_row] = value; }
                }
                /// <summary>
                /// IsPrimary is unboxed to a non-nullable bool, like Id, so a null from the
                /// conversion throws on read.
                /// </summary>
                public bool IsPrimary {
                    get { return (bool) Schema.T.WorkOrderInsideTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool)); }
                    set { this_table.F.IsPrimary[this_row] = value; }
                }
            }
        }

        /// <summary>
        /// This typed table holds work-order expense models. Each row has an identity, a code, a
        /// nullable Hidden timestamp, a description and comment, a non-nullable cost-center link
        /// and six optional default-entry links.
        /// </summary>
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderExpenseModelDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// This cache of column handles is built lazily and reset on column changes, the same
            /// way as in the tree-view table.
            /// </summary>
            FAccessor _F;
            /// <summary>
            /// The constructor creates the columns before attaching the reset handler, in the same
            /// order and for the same reason as the tree-view table's constructor.
            /// </summary>
            internal WorkOrderExpenseModelDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
                :
                base(tableSchema, s) {
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += (sender, ea) => {
                    _F = null; //	The SQLDataSetGenerator creates a pre-declared instance of this class in the SQLDataSet - notification of Load messes things up therein.
                };
            }
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Keeps clones of this table on the same schema entry and server.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderExpenseModelDataTable(Schema, Server);
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below is the only way this table makes
            /// rows.
            /// </summary>
            public WorkOrderExpenseModelRow this[int index] {
                get {
                    return ((WorkOrderExpenseModelRow) (this.Rows[index]));
                }
            }

            public void AddWorkOrderExpenseModelRow(WorkOrderExpenseModelRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// This table must belong to a DBDataSet, as with the tree-view table. The cast assumes
            /// the DB object returns the row it created for the WorkOrderExpenseModel schema entry.
            /// </summary>
            public WorkOrderExpenseModelRow AddNewWorkOrderExpenseModelRow() {
                return (WorkOrderExpenseModelRow) ((DBDataSet) this.DataSet).DB.AddNewRowAndBases((DBDataSet) this.DataSet, dsMB.Schema.T.WorkOrderExpenseModel);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrderExpenseModelRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(WorkOrderExpenseModelRow);
            }

            /// <summary>
            /// Removes the row outright instead of marking it Deleted.
            /// </summary>
            public void RemoveWorkOrderExpenseModelRow(WorkOrderExpenseModelRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Holds twelve handles, one for each name looked up in the constructor. Each string
            /// must match a column that Schema.InitColumns created. Otherwise the field stays null,
            /// and the first row access through it throws NullReferenceException.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn NonStockItemHoldingCostCenterID;
                public readonly DBIDataColumn DefaultItemExpenseModelEntryID;
                public readonly DBIDataColumn DefaultHourlyInsideExpenseModelEntryID;
                public readonly DBIDataColumn DefaultHourlyOutsideExpenseModelEntryID;
                public readonly DBIDataColumn DefaultPerJobInsideExpenseModelEntryID;
                public readonly DBIDataColumn DefaultPerJobOutsideExpenseModelEntryID;
                public readonly DBIDataColumn DefaultMiscellaneousExpenseModelEntryID;
                public FAccessor(WorkOrderExpenseModelDataTable t) {
                    Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["Id"];
                    Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["Code"];
                    Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["Hidden"];
                    Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["Desc"];
                    Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["Comment"];
                    NonStockItemHoldingCostCenterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["NonStockItemHoldingCostCenterID"];
                    DefaultItemExpenseModelEntryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DefaultItemExpenseModelEntryID"];
                    DefaultHourlyInsideExpenseModelEntryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DefaultHourlyInsideExpenseModelEntryID"];
                    DefaultHourlyOutsideExpenseModelEntryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DefaultHourlyOutsideExpenseModelEntryID"];
                    DefaultPerJobInsideExpenseModelEntryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DefaultPerJobInsideExpenseModelEntryID"];
                    DefaultPerJobOutsideExpenseModelEntryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DefaultPerJobOutsideExpenseModelEntryID"];
                    DefaultMiscellaneousExpenseModelEntryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn) t.Columns["DefaultMiscellaneousExpenseModelEntryID"];
                }
            }
        }

        /// <summary>
        /// This typed expense-model row has seven parent links and seven child-row queries, all
        /// resolved through Path field objects.
        /// </summary>
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderExpenseModelRow : global::System.Data.DataRow {
            FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal WorkOrderExpenseModelRow(DataRowBuilder rb) : base(rb) {}
            /// <summary>
            /// This is the only parent link that resolves to a cost-center row. The six below all
            /// resolve into WorkOrderExpenseModelEntry, one per default category, each through its
            /// own Path field.
            /// </summary>
            public CostCenterRow NonStockItemHoldingCostCenterIDParentRow {
                get { return (CostCenterRow) Path.T.WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID.GetParentRow(this); }
            }
            public WorkOrderExpenseModelEntryRow DefaultItemExpenseModelEntryIDParentRow {
                get { return (WorkOrderExpenseModelEntryRow) Path.T.WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID.GetParentRow(this); }
            }
            public WorkOrderExpenseModelEntryRow DefaultHourlyInsideExpenseModelEntryIDParentRow {
                get { return (WorkOrderExpenseModelEntryRow) Path.T.WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID.GetParentRow(this); }
            }
            public WorkOrderExpenseModelEntryRow DefaultHourlyOutsideExpenseModelEntryIDParentRow {
                get { return (WorkOrderExpenseModelEntryRow) Path.T.WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID.GetParentRow(this); }
            }
            public WorkOrderExpenseModelEntryRow DefaultPerJobInsideExpenseModelEntryIDParentRow {
                get { return (WorkOrderExpenseModelEntryRow) Path.T.WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID.GetParentRow(this); }
            }
            public WorkOrderExpenseModelEntryRow DefaultPerJobOutsideExpenseModelEntryIDParentRow {
                get { return (WorkOrderExpenseModelEntryRow) Path.T.WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID.GetParentRow(this); }
            }
            public WorkOrderExpenseModelEntryRow DefaultMiscellaneousExpenseModelEntryIDParentRow {
                get { return (WorkOrderExpenseModelEntryRow) Path.T.WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID.GetParentRow(this); }
            }
            /// <summary>
            /// The child queries work in the other direction. Each one asks a child table's
            /// WorkOrderExpenseModelID field for the rows that point at this model, then casts the
            /// array to that table's row type. Work orders, templates, resolved templates, units,
            /// the two forecast tables and this model's own entries are all reached this way.
            /// </summary>
            public WorkOrderRow[] GetWorkOrderWorkOrderExpenseModelIDChildRows() {
                return (WorkOrderRow[]) Path.T.WorkOrder.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            /// <summary>
            /// WorkOrderExpenseModelEntry points at this model here and is also the target of the
            /// six default-entry links above, so the relation runs both ways between the two
            /// tables.
            /// </summary>
            public WorkOrderExpenseModelEntryRow[] GetWorkOrderExpenseModelEntryWorkOrderExpenseModelIDChildRows() {
                return (WorkOrderExpenseModelEntryRow[]) Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            public WorkOrderTemplateRow[] GetWorkOrderTemplateWorkOrderExpenseModelIDChildRows() {
                return (WorkOrderTemplateRow[]) Path.T.WorkOrderTemplate.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            public MaintenanceForecastReportRow[] GetMaintenanceForecastReportWorkOrderExpenseModelIDChildRows() {
                return (MaintenanceForecastReportRow[]) Path.T.MaintenanceForecastReport.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesWorkOrderExpenseModelIDChildRows() {
                return (ExistingAndForecastResourcesRow[]) Path.T.ExistingAndForecastResources.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            public ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateWorkOrderExpenseModelIDChildRows() {
                return (ResolvedWorkOrderTemplateRow[]) Path.T.ResolvedWorkOrderTemplate.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            public UnitRow[] GetUnitWorkOrderExpenseModelIDChildRows() {
                return (UnitRow[]) Path.T.Unit.F.WorkOrderExpenseModelID.GetChildRows(this);
            }
            [Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly WorkOrderExpenseModelDataTable this_table;
                /// <summary>
                /// Like the tree-view row's accessor, this one captures the row and its table once
                /// and reads column handles from the table on each access.
                /// </summary>
                private readonly WorkOrderExpenseModelRow this_row;
                public FAccessor(WorkOrderExpenseModelRow this_row) {
                    this_table = (WorkOrderExpenseModelDataTable) this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Id is read-only through F and is unboxed to Guid, so a null from the conversion
                /// throws on read.
                /// </summary>
                public global::System.Guid Id {
                    get { return (global::System.Guid) Schema.T.WorkOrderExpenseModel.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
                }
                /// <summary>
                /// String fields are cast, not unboxed, so a null from the conversion comes through
                /// as a null string instead of throwing.
                /// </summary>
                public string Code {
                    get { return (string) Schema.T.WorkOrderExpenseModel.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)); }
                    set { this_table.F.Code[this_row] = value; }
                }
                /// <summary>
                /// Hidden is a nullable DateTime, so a null from the conversion comes back as null
                /// instead of throwing.
                /// </summary>
                public global::System.Nullable<global::System.DateTime> Hidden {
                    get { return (global::System.Nullable<global::System.DateTime>) Schema.T.WorkOrderExpenseModel.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.Nullable<global::System.DateTime>)); }
                    set { this_table.F.Hidden[this_row] = value; }
                }
                public string Desc {
                    get { return (string) Schema.T.WorkOrderExpenseModel.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)); }
                    set { this_table.F.Desc[this_row] = value; }
                }
                public string Comment {
                    get { return (string) Schema.T.WorkOrderExpenseModel.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); }
                    set { this_table.F.Comment[this_row] = value; }
                }
                /// <summary>
                /// Unlike the six default-entry links, this cost-center link is a non-nullable
                /// Guid, so reading it throws if the conversion returns null. Its setter still
                /// stores whatever value it is given.
                /// </summary>
                public global::System.Guid NonStockItemHoldingCostCenterID {
                    get { return (global::System.Guid) Schema.T.WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID.EffectiveType.GenericAsNativeType(this_table.F.NonStockItemHoldingCostCenterID[this_row], typeof(global::System.Guid)); }
                    set { this_table.F.NonStockItemHoldingCostCenterID[this_row] = value; }
                }
                /// <summary>
                /// The six optional default-entry links start here. Each can be read as null, and
                /// each matches one of the IDParentRow properties above.
                /// </summary>
                public global::System.Nullable<global::System.Guid> DefaultItemExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.DefaultItemExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DefaultItemExpenseModelEntryID[this_row] = value; }
                }
                public global::System.Nullable<global::System.Guid> DefaultHourlyInsideExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.DefaultHourlyInsideExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DefaultHourlyInsideExpenseModelEntryID[this_row] = value; }
                }
                public global::System.Nullable<global::System.Guid> DefaultHourlyOutsideExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.DefaultHourlyOutsideExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DefaultHourlyOutsideExpenseModelEntryID[this_row] = value; }
                }
                public global::System.Nullable<global::System.Guid> DefaultPerJobInsideExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.DefaultPerJobInsideExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DefaultPerJobInsideExpenseModelEntryID[this_row] = value; }
                }
                public global::System.Nullable<global::System.Guid> DefaultPerJobOutsideExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.DefaultPerJobOutsideExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DefaultPerJobOutsideExpenseModelEntryID[this_row] = value; }
                }
                public global::System.Nullable<global::System.Guid> DefaultMiscellaneousExpenseModelEntryID {
                    get { return (global::System.Nullable<global::System.Guid>) Schema.T.WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.DefaultMiscellaneousExpenseModelEntryID[this_row], typeof(global::System.Nullable<global::System.Guid>)); }
                    set { this_table.F.DefaultMiscellaneousExpenseModelEntryID[this_row] = value; }
                }
            }
        }

        [Dalsavik.Libraries.Translation.Invariant]
        public partial class WorkOrderItemsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// This cache of column handles for WorkOrderItems is built on first use and reset on
            /// column changes, the same way as in the other two tables.
            /// </summary>
            FAccessor _F;
            /// <summary>
            /// As in the other tables, the columns are built first and the reset handler is
            /// attached afterwards.
            /// </summary>
            internal WorkOrderItemsDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
                :
                base(tableSchema, s) {
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += (sender, ea) => {
                    _F = null; //	The SQLDataSetGenerator creates a pre-declared instance of this class in the SQLDataSet - notification of Load messes things up therein.
                };
            }
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Keeps clones on the same schema entry and server as this table.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderItemsDataTable(Schema, Server);
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast relies on NewRowFromBuilder making every row a WorkOrderItemsRow.
            /// </summary>
            public WorkOrderItemsRow this[int index] {
                get {
                    return ((WorkOrderItemsRow) (this.Rows[index]));
                }
            }

            public void AddWorkOrderItemsRow(WorkOrderItemsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates the row through the DB object with the WorkOrderItems schema entry. The same
            /// DBDataSet requirement applies as for the other tables.
            /// </summary>
            public WorkOrderItemsRow AddNewWorkOrderItemsRow() {
                return (WorkOrderItemsRow) ((DBDataSet) this.DataSet).DB.AddNewRowAndBases((DBDataSet) this.DataSet, dsMB.Schema.T.WorkOrderItems);
            }

            /// <summary>
            /// Makes every row created by this table, through NewRow or during loading, the typed
            /// WorkOrderItemsRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrderItemsRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(WorkOrderItemsRow);
            }

            /// <summary>
            /// Removes the row outright, so no Deleted row is left behind.
            /// </summary>
            public void RemoveWorkOrderItemsRow(WorkOrderItemsRow row) {
                this.Rows.Remove(row);
            }

            internal partial class FAccessor {
                /// <summary>
                /// Handles for the five WorkOrderItems columns. They are readonly, so they are
                /// fixed once the accessor exists, and a column change discards the whole accessor
                /// instead of updating these fields.
                /// </summary>
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn TableEnum;
                public readonly DBIDataColumn ItemID;
                public readonly DBIDataColumn DemandID;
                /// <summary>
                /// The WorkOrderInside row accessor uses the same column name, but each accessor
                /// reads only through its own table's handle.
                /// </summary>
                public readonly DBIDataColumn WorkOrderExpenseModelEntryID;
            }
        }
    }
}
