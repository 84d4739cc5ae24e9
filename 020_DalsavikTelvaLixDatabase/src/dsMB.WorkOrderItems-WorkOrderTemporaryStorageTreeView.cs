/*
 * Typed DataTable and DataRow wrappers for the WorkOrderItems, WorkOrderItemsTreeView,
 * WorkOrderTemporaryStorage and WorkOrderTemporaryStorageTreeView tables, all nested in the dsMB
 * dataset class. Each table class caches a table-level FAccessor that holds its DBIDataColumn
 * objects, looked up by name. A handler drops that cache whenever the table's column collection
 * changes, so the next access looks the columns up again. Each row class has its own lazily built
 * FAccessor that reads through the table's current column cache and converts each stored value to
 * a native type through the matching dsMB.Schema column's EffectiveType. Parent and child
 * navigation goes through the dsMB.Path relation objects rather than through DataRelation names.
 */
using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database
{
    public partial class dsMB
    {
        public partial class WorkOrderItemsDataTable : DBIDataTable
        {
            internal partial class FAccessor
            {
                /// <summary>
                /// Looks up each WorkOrderItems column by name from the live column collection.
                /// DataColumnCollection returns null for a name it does not hold, so that field
                /// would stay null until first use. A column that exists but is not a DBIDataColumn
                /// makes the cast throw InvalidCastException here.
                /// </summary>
                public FAccessor(WorkOrderItemsDataTable t)
                {
                    Id = (DBIDataColumn)(t.Columns["Id"]);
                    TableEnum = (DBIDataColumn)(t.Columns["TableEnum"]);
                    ItemID = (DBIDataColumn)(t.Columns["ItemID"]);
                    DemandID = (DBIDataColumn)(t.Columns["DemandID"]);
                    WorkOrderExpenseModelEntryID = (DBIDataColumn)(t.Columns["WorkOrderExpenseModelEntryID"]);
                }
            }
        }
        [Invariant]
        public class WorkOrderItemsRow : DataRow
        {
            /// <summary>
            /// Built on first read of F and kept for the row's lifetime. It holds only the row and
            /// its table, never column objects, so it does not go stale when columns change; each
            /// property reads the table's F afresh.
            /// </summary>
            private WorkOrderItemsRow.FAccessor _F;
            public WorkOrderItemsRow.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderItemsRow.FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Rows are built from a DataRowBuilder, which only the DataTable row-creation
            /// machinery supplies. Code outside the assembly therefore gets rows from the table,
            /// not by constructing them.
            /// </summary>
            internal WorkOrderItemsRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each parent property asks the relation path for the row that this row's foreign-key
            /// column refers to, then casts that row to the referenced table's row type.
            /// </summary>
            public ItemRow ItemIDParentRow { get { return (ItemRow)(dsMB.Path.T.WorkOrderItems.F.ItemID.GetParentRow(this)); } }
            public DemandRow DemandIDParentRow { get { return (DemandRow)(dsMB.Path.T.WorkOrderItems.F.DemandID.GetParentRow(this)); } }
            public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow { get { return (WorkOrderExpenseModelEntryRow)(dsMB.Path.T.WorkOrderItems.F.WorkOrderExpenseModelEntryID.GetParentRow(this)); } }

            /// <summary>
            /// Returns the tree-view rows whose FilterID refers to this row. The array cast
            /// succeeds only if the path returns an array whose runtime element type is
            /// WorkOrderItemsTreeViewRow. A plain DataRow[] would throw InvalidCastException even
            /// if every element were of the right type.
            /// </summary>
            public WorkOrderItemsTreeViewRow[] GetWorkOrderItemsTreeViewFilterIDChildRows()
            {
                return (WorkOrderItemsTreeViewRow[])(dsMB.Path.T.WorkOrderItemsTreeView.F.FilterID.GetChildRows(this));
            }
            /// <summary>
            /// Same as the FilterID lookup, but over the DisplayID relation. The same
            /// WorkOrderItems row can therefore appear on either side of tree-view rows.
            /// </summary>
            public WorkOrderItemsTreeViewRow[] GetWorkOrderItemsTreeViewDisplayIDChildRows()
            {
                return (WorkOrderItemsTreeViewRow[])(dsMB.Path.T.WorkOrderItemsTreeView.F.DisplayID.GetChildRows(this));
            }
            [Invariant]
            public class FAccessor
            {
                /// <summary>
                /// Captured once at construction from the row's Table. DataRow.Table is set even
                /// before the row is added to the table's Rows.
                /// </summary>
                private readonly WorkOrderItemsDataTable this_table;
                private readonly WorkOrderItemsRow this_row;
                public FAccessor(WorkOrderItemsRow this_row)
                {
                    this_table = (WorkOrderItemsDataTable)(this_row.Table);
                    this.this_row = this_row;
                }

                /// <summary>
                /// Reads the raw value through the table's cached column, then converts it with the
                /// schema column's EffectiveType to Guid. There is no setter, so Id cannot be
                /// written through this accessor. If the conversion yields null, unboxing to the
                /// non-nullable Guid throws NullReferenceException.
                /// </summary>
                public System.Guid Id { get { return (System.Guid)((dsMB.Schema.T.WorkOrderItems.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); } }
                /// <summary>
                /// The getter converts on read, but the setter stores the sbyte into the column as
                /// given, with no EffectiveType step.
                /// </summary>
                public sbyte TableEnum { get { return (sbyte)((dsMB.Schema.T.WorkOrderItems.F.TableEnum).EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte))); } set { this_table.F.TableEnum[this_row] = value; } }
                /// <summary>
                /// Casting a null result to Guid? gives null rather than throwing, so an empty
                /// foreign key reads back as null. Assigning null passes a null reference to the
                /// column indexer.
                /// </summary>
                public System.Guid? ItemID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderItems.F.ItemID).EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(System.Guid?)))); } set { this_table.F.ItemID[this_row] = value; } }
                public System.Guid? DemandID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderItems.F.DemandID).EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid?)))); } set { this_table.F.DemandID[this_row] = value; } }
                public System.Guid? WorkOrderExpenseModelEntryID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderItems.F.WorkOrderExpenseModelEntryID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(System.Guid?)))); } set { this_table.F.WorkOrderExpenseModelEntryID[this_row] = value; } }
            }
        }
        [Invariant]
        public class WorkOrderItemsTreeViewDataTable : DBIDataTable
        {
            /// <summary>
            /// Column-object cache for this table. It is reset to null by the CollectionChanged
            /// handler and rebuilt on the next read of F.
            /// </summary>
            private WorkOrderItemsTreeViewDataTable.FAccessor _F;
            /// <summary>
            /// Columns are created from the schema first, and only then is the reset handler
            /// attached. Without the handler, F would keep references to removed columns after the
            /// column set changed.
            /// </summary>
            internal WorkOrderItemsTreeViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s)
            {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
            }
            internal WorkOrderItemsTreeViewDataTable.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderItemsTreeViewDataTable.FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// DataTable calls this when it needs a new empty table of the same kind, for example
            /// during Clone or Copy. Passing the same schema and server lets InitColumns give the
            /// new table an identical column set.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new WorkOrderItemsTreeViewDataTable(base.Schema, base.Server);
            }
            /// <summary>
            /// Hides an inherited Count member; Browsable(false) keeps it out of designer property
            /// grids. Rows.Count includes rows marked Deleted until AcceptChanges removes them. For
            /// example, three rows with one deleted still report 3.
            /// </summary>
            [Browsable(false)]
            public new int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// DataRowCollection throws IndexOutOfRangeException for an index outside 0 to Count
            /// minus 1.
            /// </summary>
            public WorkOrderItemsTreeViewRow this[int index]
            {
                get
                {
                    return ((WorkOrderItemsTreeViewRow)(this.Rows[index]));
                }
            }
            /// <summary>
            /// DataRowCollection.Add throws ArgumentException if the row already belongs to this or
            /// another table. A row must come from this table's NewRow and must not have been added
            /// yet.
            /// </summary>
            public void AddWorkOrderItemsTreeViewRow(WorkOrderItemsTreeViewRow row)
            {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Creation is handed to the owning dataset's DB object together with this table's
            /// schema. The table must therefore sit inside a DBDataSet: another DataSet type fails
            /// the cast, and a table with no DataSet fails when DB is read.
            /// </summary>
            public WorkOrderItemsTreeViewRow AddNewWorkOrderItemsTreeViewRow()
            {
                return ((WorkOrderItemsTreeViewRow)(((DBDataSet)(this.DataSet)).DB.AddNewRowAndBases((DBDataSet)(this.DataSet), dsMB.Schema.T.WorkOrderItemsTreeView)));
            }

            /// <summary>
            /// DataTable.NewRow and the loading paths call this, so every row this table creates is
            /// a WorkOrderItemsTreeViewRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WorkOrderItemsTreeViewRow(builder);
            }

            /// <summary>
            /// DataTable uses this type when it builds typed row arrays, such as those returned by
            /// Select.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(WorkOrderItemsTreeViewRow);
            }
            /// <summary>
            /// DataRowCollection.Remove takes the row out at once instead of marking it Deleted. No
            /// pending delete is left for a later update to send.
            /// </summary>
            public void RemoveWorkOrderItemsTreeViewRow(WorkOrderItemsTreeViewRow row)
            {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Holds the four column objects so that row accessors index columns directly instead
            /// of looking up names on every read.
            /// </summary>
            internal class FAccessor
            {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;

                public FAccessor(WorkOrderItemsTreeViewDataTable t)
                {
                    Id = (DBIDataColumn)(t.Columns["Id"]);
                    FilterID = (DBIDataColumn)(t.Columns["FilterID"]);
                    DisplayID = (DBIDataColumn)(t.Columns["DisplayID"]);
                    IsPrimary = (DBIDataColumn)(t.Columns["IsPrimary"]);
                }
            }
        }
        [Invariant]
        public class WorkOrderItemsTreeViewRow : DataRow
        {
            private WorkOrderItemsTreeViewRow.FAccessor _F;
            /// <summary>
            /// Lazily built per row, like the WorkOrderItems row accessor. It reads columns through
            /// the table's F, which is rebuilt after column changes.
            /// </summary>
            public WorkOrderItemsTreeViewRow.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderItemsTreeViewRow.FAccessor(this);
                    return _F;
                }
            }
            internal WorkOrderItemsTreeViewRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Both parents are WorkOrderItems rows. A tree-view row pairs the row named by
            /// FilterID with the row named by DisplayID, and both may be the same row.
            /// </summary>
            public WorkOrderItemsRow FilterIDParentRow { get { return (WorkOrderItemsRow)(dsMB.Path.T.WorkOrderItemsTreeView.F.FilterID.GetParentRow(this)); } }
            public WorkOrderItemsRow DisplayIDParentRow { get { return (WorkOrderItemsRow)(dsMB.Path.T.WorkOrderItemsTreeView.F.DisplayID.GetParentRow(this)); } }
            [Invariant]
            public class FAccessor
            {
                private readonly WorkOrderItemsTreeViewDataTable this_table;
                private readonly WorkOrderItemsTreeViewRow this_row;
                public FAccessor(WorkOrderItemsTreeViewRow this_row)
                {
                    this_table = (WorkOrderItemsTreeViewDataTable)(this_row.Table);
                    this.this_row = this_row;
                }

                /// <summary>
                /// Read-only key. A null conversion result makes the unboxing to Guid throw
                /// NullReferenceException.
                /// </summary>
                public System.Guid Id { get { return (System.Guid)((dsMB.Schema.T.WorkOrderItemsTreeView.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); } }
                public System.Guid? FilterID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderItemsTreeView.F.FilterID).EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid?)))); } set { this_table.F.FilterID[this_row] = value; } }
                public System.Guid? DisplayID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderItemsTreeView.F.DisplayID).EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid?)))); } set { this_table.F.DisplayID[this_row] = value; } }
                /// <summary>
                /// IsPrimary is read as a non-nullable bool, so a value that converts to null
                /// throws on unboxing. The setter stores the bool as given.
                /// </summary>
                public System.Boolean IsPrimary { get { return (System.Boolean)((dsMB.Schema.T.WorkOrderItemsTreeView.F.IsPrimary).EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(System.Boolean))); } set { this_table.F.IsPrimary[this_row] = value; } }
            }
        }
        [Invariant]
        public class WorkOrderTemporaryStorageDataTable : DBIDataTable
        {
            /// <summary>
            /// Cached column objects for this table, reset by the handler attached in the
            /// constructor.
            /// </summary>
            private WorkOrderTemporaryStorageDataTable.FAccessor _F;
            /// <summary>
            /// InitColumns builds the columns from the schema before the reset handler is attached.
            /// Any later add or remove of a column clears the cached accessor.
            /// </summary>
            internal WorkOrderTemporaryStorageDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s)
            {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
            }
            internal WorkOrderTemporaryStorageDataTable.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderTemporaryStorageDataTable.FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Keeps Clone and Copy producing a WorkOrderTemporaryStorageDataTable with the same
            /// schema and server rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new WorkOrderTemporaryStorageDataTable(base.Schema, base.Server);
            }
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted but not yet accepted.
            /// </summary>
            [Browsable(false)]
            public new int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            public WorkOrderTemporaryStorageRow this[int index]
            {
                get
                {
                    return ((WorkOrderTemporaryStorageRow)(this.Rows[index]));
                }
            }
            /// <summary>
            /// Throws ArgumentException if the row is already in this table or belongs to another
            /// one.
            /// </summary>
            public void AddWorkOrderTemporaryStorageRow(WorkOrderTemporaryStorageRow row)
            {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Requires the table to be inside a DBDataSet. The new row comes back typed because
            /// the DB object is asked for this table's schema.
            /// </summary>
            public WorkOrderTemporaryStorageRow AddNewWorkOrderTemporaryStorageRow()
            {
                return ((WorkOrderTemporaryStorageRow)(((DBDataSet)(this.DataSet)).DB.AddNewRowAndBases((DBDataSet)(this.DataSet), dsMB.Schema.T.WorkOrderTemporaryStorage)));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WorkOrderTemporaryStorageRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(WorkOrderTemporaryStorageRow);
            }
            /// <summary>
            /// Removes the row immediately rather than marking it Deleted, so no delete remains for
            /// the next update.
            /// </summary>
            public void RemoveWorkOrderTemporaryStorageRow(WorkOrderTemporaryStorageRow row)
            {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Column objects for this table, looked up once per rebuild of the cache. A name
            /// absent from the table leaves its field null.
            /// </summary>
            internal class FAccessor
            {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn TableEnum;
                public readonly DBIDataColumn LocationID;
                public readonly DBIDataColumn ItemLocationID;
                public readonly DBIDataColumn WorkOrderID;
                public readonly DBIDataColumn ParentID;

                public FAccessor(WorkOrderTemporaryStorageDataTable t)
                {
                    Id = (DBIDataColumn)(t.Columns["Id"]);
                    TableEnum = (DBIDataColumn)(t.Columns["TableEnum"]);
                    LocationID = (DBIDataColumn)(t.Columns["LocationID"]);
                    ItemLocationID = (DBIDataColumn)(t.Columns["ItemLocationID"]);
                    WorkOrderID = (DBIDataColumn)(t.Columns["WorkOrderID"]);
                    ParentID = (DBIDataColumn)(t.Columns["ParentID"]);
                }
            }
        }
        [Invariant]
        public class WorkOrderTemporaryStorageRow : DataRow
        {
            private WorkOrderTemporaryStorageRow.FAccessor _F;
            /// <summary>
            /// Created on first use and kept for the row's life. It always goes through the table's
            /// current column cache.
            /// </summary>
            public WorkOrderTemporaryStorageRow.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderTemporaryStorageRow.FAccessor(this);
                    return _F;
                }
            }
            internal WorkOrderTemporaryStorageRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Navigation to the referenced Location, ItemLocation and WorkOrder rows goes through
            /// the dsMB.Path relation for each foreign-key column.
            /// </summary>
            public LocationRow LocationIDParentRow { get { return (LocationRow)(dsMB.Path.T.WorkOrderTemporaryStorage.F.LocationID.GetParentRow(this)); } }
            public ItemLocationRow ItemLocationIDParentRow { get { return (ItemLocationRow)(dsMB.Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.GetParentRow(this)); } }
            public WorkOrderRow WorkOrderIDParentRow { get { return (WorkOrderRow)(dsMB.Path.T.WorkOrderTemporaryStorage.F.WorkOrderID.GetParentRow(this)); } }
            /// <summary>
            /// ParentID refers to another row of this same table, so calling ParentIDParentRow
            /// repeatedly climbs the storage hierarchy. This code does not check for a chain that
            /// returns to the starting row.
            /// </summary>
            public WorkOrderTemporaryStorageRow ParentIDParentRow { get { return (WorkOrderTemporaryStorageRow)(dsMB.Path.T.WorkOrderTemporaryStorage.F.ParentID.GetParentRow(this)); } }

            /// <summary>
            /// Reverse of ParentIDParentRow: returns the rows whose ParentID names this row. The
            /// result must be typed as WorkOrderTemporaryStorageRow[] for the array cast to
            /// succeed.
            /// </summary>
            public WorkOrderTemporaryStorageRow[] GetWorkOrderTemporaryStorageParentIDChildRows()
            {
                return (WorkOrderTemporaryStorageRow[])(dsMB.Path.T.WorkOrderTemporaryStorage.F.ParentID.GetChildRows(this));
            }
            /// <summary>
            /// Returns the tree-view rows whose FilterID names this storage row. A separate getter
            /// covers the DisplayID side.
            /// </summary>
            public WorkOrderTemporaryStorageTreeViewRow[] GetWorkOrderTemporaryStorageTreeViewFilterIDChildRows()
            {
                return (WorkOrderTemporaryStorageTreeViewRow[])(dsMB.Path.T.WorkOrderTemporaryStorageTreeView.F.FilterID.GetChildRows(this));
            }
            public WorkOrderTemporaryStorageTreeViewRow[] GetWorkOrderTemporaryStorageTreeViewDisplayIDChildRows()
            {
                return (WorkOrderTemporaryStorageTreeViewRow[])(dsMB.Path.T.WorkOrderTemporaryStorageTreeView.F.DisplayID.GetChildRows(this));
            }
            [Invariant]
            public class FAccessor
            {
                private readonly WorkOrderTemporaryStorageDataTable this_table;
                private readonly WorkOrderTemporaryStorageRow this_row;
                public FAccessor(WorkOrderTemporaryStorageRow this_row)
                {
                    // The table is fixed at construction, so this accessor always reads columns of
                    // the table the row was created in.
                    this_table = (WorkOrderTemporaryStorageDataTable)(this_row.Table);
                    this.this_row = this_row;
                }

                /// <summary>
                /// Read-only key converted through the schema type. A null conversion result throws
                /// when it is unboxed to Guid.
                /// </summary>
                public System.Guid Id { get { return (System.Guid)((dsMB.Schema.T.WorkOrderTemporaryStorage.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); } }
                /// <summary>
                /// Reads convert through EffectiveType, while writes store the sbyte unchanged.
                /// </summary>
                public sbyte TableEnum { get { return (sbyte)((dsMB.Schema.T.WorkOrderTemporaryStorage.F.TableEnum).EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte))); } set { this_table.F.TableEnum[this_row] = value; } }
                /// <summary>
                /// Each nullable foreign key reads back as null when the conversion yields null.
                /// Assigning null hands a null reference to the column indexer.
                /// </summary>
                public System.Guid? LocationID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderTemporaryStorage.F.LocationID).EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row], typeof(System.Guid?)))); } set { this_table.F.LocationID[this_row] = value; } }
                public System.Guid? ItemLocationID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderTemporaryStorage.F.ItemLocationID).EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid?)))); } set { this_table.F.ItemLocationID[this_row] = value; } }
                public System.Guid? WorkOrderID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderTemporaryStorage.F.WorkOrderID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid?)))); } set { this_table.F.WorkOrderID[this_row] = value; } }
                /// <summary>
                /// Writing ParentID changes which row ParentIDParentRow returns and which rows list
                /// this one as a child. No other check is made here.
                /// </summary>
                public System.Guid? ParentID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderTemporaryStorage.F.ParentID).EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?)))); } set { this_table.F.ParentID[this_row] = value; } }
            }
        }
        [Invariant]
        public class WorkOrderTemporaryStorageTreeViewDataTable : DBIDataTable
        {
            /// <summary>
            /// Column cache for this tree-view table, cleared whenever a column is added or
            /// removed.
            /// </summary>
            private WorkOrderTemporaryStorageTreeViewDataTable.FAccessor _F;
            /// <summary>
            /// Columns come from the schema first; the handler attached afterwards keeps the cached
            /// accessor from pointing at removed columns.
            /// </summary>
            internal WorkOrderTemporaryStorageTreeViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s)
            {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
            }
            internal WorkOrderTemporaryStorageTreeViewDataTable.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderTemporaryStorageTreeViewDataTable.FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Gives Clone and Copy a table of this type with the same schema and server, so
            /// InitColumns recreates the same columns.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new WorkOrderTemporaryStorageTreeViewDataTable(base.Schema, base.Server);
            }
            /// <summary>
            /// Counts all entries in Rows, including Deleted rows until AcceptChanges.
            /// </summary>
            [Browsable(false)]
            public new int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            public WorkOrderTemporaryStorageTreeViewRow this[int index]
            {
                get
                {
                    return ((WorkOrderTemporaryStorageTreeViewRow)(this.Rows[index]));
                }
            }
            /// <summary>
            /// Adding a row that is already in this table, or belongs to another table, throws
            /// ArgumentException.
            /// </summary>
            public void AddWorkOrderTemporaryStorageTreeViewRow(WorkOrderTemporaryStorageTreeViewRow row)
            {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Creation goes through the owning DBDataSet's DB object with this table's schema. A
            /// table outside a DBDataSet cannot use it.
            /// </summary>
            public WorkOrderTemporaryStorageTreeViewRow AddNewWorkOrderTemporaryStorageTreeViewRow()
            {
                return ((WorkOrderTemporaryStorageTreeViewRow)(((DBDataSet)(this.DataSet)).DB.AddNewRowAndBases((DBDataSet)(this.DataSet), dsMB.Schema.T.WorkOrderTemporaryStorageTreeView)));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WorkOrderTemporaryStorageTreeViewRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(WorkOrderTemporaryStorageTreeViewRow);
            }
            /// <summary>
            /// Removes the row outright rather than marking it Deleted.
            /// </summary>
            public void RemoveWorkOrderTemporaryStorageTreeViewRow(WorkOrderTemporaryStorageTreeViewRow row)
            {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Column objects for the tree-view table, used by each row accessor instead of name
            /// lookups.
            /// </summary>
            internal class FAccessor
            {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;

                public FAccessor(WorkOrderTemporaryStorageTreeViewDataTable t)
                {
                    Id = (DBIDataColumn)(t.Columns["Id"]);
                    FilterID = (DBIDataColumn)(t.Columns["FilterID"]);
                    DisplayID = (DBIDataColumn)(t.Columns["DisplayID"]);
                    IsPrimary = (DBIDataColumn)(t.Columns["IsPrimary"]);
                }
            }
        }
        [Invariant]
        public class WorkOrderTemporaryStorageTreeViewRow : DataRow
        {
            private WorkOrderTemporaryStorageTreeViewRow.FAccessor _F;
            /// <summary>
            /// Built once per row on first access. Reads always go through the table's current
            /// column cache.
            /// </summary>
            public WorkOrderTemporaryStorageTreeViewRow.FAccessor F
            {
                get
                {
                    if (_F == null)
                        _F = new WorkOrderTemporaryStorageTreeViewRow.FAccessor(this);
                    return _F;
                }
            }
            internal WorkOrderTemporaryStorageTreeViewRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Both parents are WorkOrderTemporaryStorage rows, one reached through FilterID and
            /// one through DisplayID. They mirror the child-row getters on
            /// WorkOrderTemporaryStorageRow.
            /// </summary>
            public WorkOrderTemporaryStorageRow FilterIDParentRow { get { return (WorkOrderTemporaryStorageRow)(dsMB.Path.T.WorkOrderTemporaryStorageTreeView.F.FilterID.GetParentRow(this)); } }
            public WorkOrderTemporaryStorageRow DisplayIDParentRow { get { return (WorkOrderTemporaryStorageRow)(dsMB.Path.T.WorkOrderTemporaryStorageTreeView.F.DisplayID.GetParentRow(this)); } }
            [Invariant]
            public class FAccessor
            {
                private readonly WorkOrderTemporaryStorageTreeViewDataTable this_table;
                private readonly WorkOrderTemporaryStorageTreeViewRow this_row;
                public FAccessor(WorkOrderTemporaryStorageTreeViewRow this_row)
                {
                    this_table = (WorkOrderTemporaryStorageTreeViewDataTable)(this_row.Table);
                    this.this_row = this_row;
                }

                /// <summary>
                /// Read-only key. Unboxing a null conversion result to Guid throws
                /// NullReferenceException.
                /// </summary>
                public System.Guid Id { get { return (System.Guid)((dsMB.Schema.T.WorkOrderTemporaryStorageTreeView.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); } }
                /// <summary>
                /// A null conversion result reads back as null. The setter writes the value to the
                /// column without conversion.
                /// </summary>
                public System.Guid? FilterID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderTemporaryStorageTreeView.F.FilterID).EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid?)))); } set { this_table.F.FilterID[this_row] = value; } }
                public System.Guid? DisplayID { get { return ((System.Guid?)((dsMB.Schema.T.WorkOrderTemporaryStorageTreeView.F.DisplayID).EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid?)))); } set { this_table.F.DisplayID[this_row] = value; } }
                /// <summary>
                /// IsPrimary is a non-nullable bool, so a value that converts to null throws on
                /// read. The setter stores the given bool.
                /// </summary>
                public System.Boolean IsPrimary { get { return (System.Boolean)((dsMB.Schema.T.WorkOrderTemporaryStorageTreeView.F.IsPrimary).EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(System.Boolean))); } set { this_table.F.IsPrimary[this_row] = value; } }
            }
        }
    }
}
