/*
 * Typed ADO.NET table and row classes, nested in the dsMB dataset, for four tables: a tree-view
 * table over WorkOrderTemplateOutside rows, WorkOrderTemplateMiscellaneous, a tree-view table over
 * WorkOrderTemplateMiscellaneous rows, and DemandMiscellaneousWorkOrderCostTemplate. Each full
 * table class builds its columns from its schema object and caches by-name column lookups in an
 * internal FAccessor, which it drops whenever its column collection changes. It hands DataTable
 * typed rows through NewRowFromBuilder. Each row class lazily builds its own FAccessor, whose
 * getters read a cell through that table cache and convert it with the schema column's
 * EffectiveType. Parent and child navigation goes through the Path relation objects, and AddNew
 * methods ask the owning DBDataSet's DB to create rows.
 */
namespace Dalsavik.TelvaLix.Database {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Data;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.XAF.Database.Layout;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.Translation;

    public partial class dsMB : XAFDataSet {
        public partial class WorkOrderTemplateOutsideTreeViewDataTable : DBIDataTable {
            /// <summary>
            /// DataRowCollection.Remove takes the row out of the table at once instead of marking
            /// it Deleted, so the row does not stay behind as a pending deletion.
            /// </summary>
            public void RemoveWorkOrderTemplateOutsideTreeViewRow(WorkOrderTemplateOutsideTreeViewRow row) {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Looks up each column once by name and keeps the reference, so cell access avoids a
            /// string lookup each time; a name not in the table leaves that field null, because the
            /// string indexer returns null and casting null succeeds.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(WorkOrderTemplateOutsideTreeViewDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.FilterID = (DBIDataColumn)t.Columns["FilterID"];
                    this.DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
                    this.IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
                }
            }
        }

        /// <summary>
        /// Typed row of WorkOrderTemplateOutsideTreeView; FilterID and DisplayID are two separate
        /// links to WorkOrderTemplateOutside rows, and IsPrimary is a settable flag.
        /// </summary>
        [Invariant()]
        public class WorkOrderTemplateOutsideTreeViewRow : DataRow {
            /// <summary>
            /// Built on first read of F and then kept for the row's life.
            /// </summary>
            private WorkOrderTemplateOutsideTreeViewRow.FAccessor _F;
            public WorkOrderTemplateOutsideTreeViewRow.FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// DataTable passes the DataRowBuilder when it creates rows; being internal, this
            /// constructor cannot be called from outside the assembly.
            /// </summary>
            internal WorkOrderTemplateOutsideTreeViewRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Follows FilterID through the Path relation object to the referenced row and casts
            /// it, so that relation must return WorkOrderTemplateOutsideRow instances.
            /// </summary>
            public WorkOrderTemplateOutsideRow FilterIDParentRow {
                get {
                    return (WorkOrderTemplateOutsideRow)Path.T.WorkOrderTemplateOutsideTreeView.F.FilterID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Same navigation as FilterIDParentRow but along DisplayID; the two columns are
            /// independent, so they may name different rows.
            /// </summary>
            public WorkOrderTemplateOutsideRow DisplayIDParentRow {
                get {
                    return (WorkOrderTemplateOutsideRow)Path.T.WorkOrderTemplateOutsideTreeView.F.DisplayID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Typed view of one row's cells: each getter reads the raw cell through the table's
            /// cached column and passes it to the schema column's EffectiveType.GenericAsNativeType
            /// along with the wanted CLR type; each setter stores the value as given.
            /// </summary>
            [Invariant()]
            public class FAccessor {
                readonly WorkOrderTemplateOutsideTreeViewDataTable this_table;
                readonly WorkOrderTemplateOutsideTreeViewRow this_row;
                public FAccessor(WorkOrderTemplateOutsideTreeViewRow this_row) {
                    // The cast needs the row to belong to a
                    // WorkOrderTemplateOutsideTreeViewDataTable, or construction throws. Only the
                    // table reference is kept; columns are fetched through this_table.F on every
                    // access, so a rebuilt table cache is still picked up.
                    this.this_table = (WorkOrderTemplateOutsideTreeViewDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Exposed read-only; the other fields of this accessor also have setters.
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.WorkOrderTemplateOutsideTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// Conversion is asked for Guid?, and casting a null result to Guid? yields null
                /// rather than throwing.
                /// </summary>
                public System.Nullable<System.Guid> FilterID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateOutsideTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.FilterID[this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> DisplayID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateOutsideTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.DisplayID[this_row] = value;
                    }
                }
                /// <summary>
                /// Cast to bool after conversion, so a null conversion result would throw here,
                /// unlike the Guid? fields.
                /// </summary>
                public bool IsPrimary {
                    get {
                        return (bool)Schema.T.WorkOrderTemplateOutsideTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Table class for WorkOrderTemplateMiscellaneous: a TableEnum, optional DemandTemplate and
        /// MiscellaneousWorkOrderCost links, a Guid WorkOrderTemplateID, and a ParentID that points
        /// at another row of this same table.
        /// </summary>
        [Invariant()]
        public class WorkOrderTemplateMiscellaneousDataTable : DBIDataTable {
            /// <summary>
            /// Cached column lookups; null means the next read of F rebuilds them.
            /// </summary>
            private FAccessor _F;
            internal WorkOrderTemplateMiscellaneousDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                // Columns must be in place before F is first read, since FAccessor resolves each
                // one by name when it is built.
                Schema.InitColumns(this);
                // Any change to the column collection drops the cache, so the next F rebuilds its
                // references instead of holding removed columns or nulls for columns added later.
                this.Columns.CollectionChanged += (sender, ea) => _F = null;
            }
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// DataTable.Clone and Copy call this to make the empty copy; returning this class with
            /// the same schema and server keeps the copy typed, with its columns built by
            /// InitColumns.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new WorkOrderTemplateMiscellaneousDataTable(this.Schema, this.Server);
            }

            /// <summary>
            /// Hidden from designers and property grids; it just passes Rows.Count through.
            /// </summary>
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed indexer over Rows; an index outside 0 to Count minus 1 throws as
            /// DataRowCollection does, and the cast relies on NewRowFromBuilder having made every
            /// row.
            /// </summary>
            public WorkOrderTemplateMiscellaneousRow this[int index] {
                get {
                    return (WorkOrderTemplateMiscellaneousRow)(this.Rows[index]);
                }
            }

            /// <summary>
            /// Adds a row already made for this table; DataRowCollection.Add throws if the row
            /// belongs to another table or is already in this one.
            /// </summary>
            public void AddWorkOrderTemplateMiscellaneousRow(WorkOrderTemplateMiscellaneousRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Unlike the Add method, this creates the row itself through the owning dataset's
            /// DB.AddNewRowAndBases for this table's schema. The table must sit in a DBDataSet:
            /// another dataset type makes the cast throw, and with no dataset the null reaches .DB
            /// and throws.
            /// </summary>
            public WorkOrderTemplateMiscellaneousRow AddNewWorkOrderTemplateMiscellaneousRow() {
                return (WorkOrderTemplateMiscellaneousRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateMiscellaneous);
            }
            /// <summary>
            /// DataTable calls this hook for NewRow and loading, so every row in Rows is a
            /// WorkOrderTemplateMiscellaneousRow, which the indexer and casts here rely on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderTemplateMiscellaneousRow(builder);
            }
            /// <summary>
            /// Reports the same row type that NewRowFromBuilder builds.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(WorkOrderTemplateMiscellaneousRow);
            }
            public void RemoveWorkOrderTemplateMiscellaneousRow(WorkOrderTemplateMiscellaneousRow row) {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Same by-name caching as the other table accessors, for six columns; ParentID refers
            /// back into this table.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn TableEnum;
                public readonly DBIDataColumn DemandTemplateID;
                public readonly DBIDataColumn MiscellaneousWorkOrderCostID;
                public readonly DBIDataColumn WorkOrderTemplateID;
                public readonly DBIDataColumn ParentID;
                public FAccessor(WorkOrderTemplateMiscellaneousDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
                    this.DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
                    this.MiscellaneousWorkOrderCostID = (DBIDataColumn)t.Columns["MiscellaneousWorkOrderCostID"];
                    this.WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
                    this.ParentID = (DBIDataColumn)t.Columns["ParentID"];
                }
            }
        }

        /// <summary>
        /// Typed row of WorkOrderTemplateMiscellaneous, with navigation to its three referenced
        /// tables, to its parent and children within this table, and to tree-view rows that
        /// reference it.
        /// </summary>
        [Invariant()]
        public class WorkOrderTemplateMiscellaneousRow : DataRow {
            /// <summary>
            /// Built on first read of F and then kept; columns are still looked up through the
            /// table cache on each access.
            /// </summary>
            private WorkOrderTemplateMiscellaneousRow.FAccessor _F;
            public WorkOrderTemplateMiscellaneousRow.FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal WorkOrderTemplateMiscellaneousRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Follows the optional DemandTemplateID link through Path and casts the result to
            /// DemandTemplateRow.
            /// </summary>
            public DemandTemplateRow DemandTemplateIDParentRow {
                get {
                    return (DemandTemplateRow)Path.T.WorkOrderTemplateMiscellaneous.F.DemandTemplateID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Follows MiscellaneousWorkOrderCostID through Path; like DemandTemplateID, this
            /// column is typed Guid? in the accessor.
            /// </summary>
            public MiscellaneousWorkOrderCostRow MiscellaneousWorkOrderCostIDParentRow {
                get {
                    return (MiscellaneousWorkOrderCostRow)Path.T.WorkOrderTemplateMiscellaneous.F.MiscellaneousWorkOrderCostID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Follows WorkOrderTemplateID, which the accessor types as a plain Guid.
            /// </summary>
            public WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
                get {
                    return (WorkOrderTemplateRow)Path.T.WorkOrderTemplateMiscellaneous.F.WorkOrderTemplateID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Self-reference: the ParentID relation's parent side is this same table, so it
            /// returns another WorkOrderTemplateMiscellaneousRow.
            /// </summary>
            public WorkOrderTemplateMiscellaneousRow ParentIDParentRow {
                get {
                    return (WorkOrderTemplateMiscellaneousRow)Path.T.WorkOrderTemplateMiscellaneous.F.ParentID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Inverse of ParentIDParentRow over the same Path column: rows of this table whose
            /// ParentID references this row, which are its direct children.
            /// </summary>
            public WorkOrderTemplateMiscellaneousRow[] GetWorkOrderTemplateMiscellaneousParentIDChildRows() {
                return (WorkOrderTemplateMiscellaneousRow[])Path.T.WorkOrderTemplateMiscellaneous.F.ParentID.GetChildRows(this);
            }
            /// <summary>
            /// Rows of the tree-view table whose FilterID references this row; the relation is read
            /// from the child table's Path entry, not from this table's.
            /// </summary>
            public WorkOrderTemplateMiscellaneousTreeViewRow[] GetWorkOrderTemplateMiscellaneousTreeViewFilterIDChildRows() {
                return (WorkOrderTemplateMiscellaneousTreeViewRow[])Path.T.WorkOrderTemplateMiscellaneousTreeView.F.FilterID.GetChildRows(this);
            }
            /// <summary>
            /// Same as the FilterID lookup but along DisplayID, so the two arrays can differ for
            /// one row.
            /// </summary>
            public WorkOrderTemplateMiscellaneousTreeViewRow[] GetWorkOrderTemplateMiscellaneousTreeViewDisplayIDChildRows() {
                return (WorkOrderTemplateMiscellaneousTreeViewRow[])Path.T.WorkOrderTemplateMiscellaneousTreeView.F.DisplayID.GetChildRows(this);
            }

            /// <summary>
            /// Typed cell access for this row, converting each read through the schema column's
            /// EffectiveType.
            /// </summary>
            [Invariant()]
            public class FAccessor {
                readonly WorkOrderTemplateMiscellaneousDataTable this_table;
                readonly WorkOrderTemplateMiscellaneousRow this_row;
                public FAccessor(WorkOrderTemplateMiscellaneousRow this_row) {
                    // The row must belong to a WorkOrderTemplateMiscellaneousDataTable for this
                    // cast to succeed.
                    this.this_table = (WorkOrderTemplateMiscellaneousDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.WorkOrderTemplateMiscellaneous.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// Stored as a signed byte; the conversion is asked for System.SByte before the
                /// cast, and a null result would make the cast throw.
                /// </summary>
                public sbyte TableEnum {
                    get {
                        return (sbyte)Schema.T.WorkOrderTemplateMiscellaneous.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(System.SByte));
                    }
                    set {
                        this_table.F.TableEnum[this_row] = value;
                    }
                }
                /// <summary>
                /// Optional link: Guid? lets a null conversion result come back as null.
                /// </summary>
                public System.Nullable<System.Guid> DemandTemplateID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateMiscellaneous.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.DemandTemplateID[this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> MiscellaneousWorkOrderCostID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateMiscellaneous.F.MiscellaneousWorkOrderCostID.EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousWorkOrderCostID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.MiscellaneousWorkOrderCostID[this_row] = value;
                    }
                }
                /// <summary>
                /// Typed Guid, not Guid?, so a null conversion result throws in the cast, unlike
                /// the three optional links.
                /// </summary>
                public System.Guid WorkOrderTemplateID {
                    get {
                        return (System.Guid)Schema.T.WorkOrderTemplateMiscellaneous.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.WorkOrderTemplateID[this_row] = value;
                    }
                }
                /// <summary>
                /// Nullable because the ParentID link is optional in this accessor.
                /// </summary>
                public System.Nullable<System.Guid> ParentID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateMiscellaneous.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.ParentID[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Table class for WorkOrderTemplateMiscellaneousTreeView; each row carries FilterID and
        /// DisplayID links to WorkOrderTemplateMiscellaneous rows plus an IsPrimary flag.
        /// </summary>
        [Invariant()]
        public class WorkOrderTemplateMiscellaneousTreeViewDataTable : DBIDataTable {
            /// <summary>
            /// Cached column lookups, cleared by the column-change handler.
            /// </summary>
            private FAccessor _F;
            internal WorkOrderTemplateMiscellaneousTreeViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Drops the cache whenever columns change, so the next F reads fresh references.
                this.Columns.CollectionChanged += (sender, ea) => _F = null;
            }
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Keeps Clone and Copy results typed, with the same schema and server.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new WorkOrderTemplateMiscellaneousTreeViewDataTable(this.Schema, this.Server);
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed indexer over Rows; the cast holds because NewRowFromBuilder makes every row.
            /// </summary>
            public WorkOrderTemplateMiscellaneousTreeViewRow this[int index] {
                get {
                    return (WorkOrderTemplateMiscellaneousTreeViewRow)(this.Rows[index]);
                }
            }

            public void AddWorkOrderTemplateMiscellaneousTreeViewRow(WorkOrderTemplateMiscellaneousTreeViewRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates the row through the dataset's DB.AddNewRowAndBases, so the table must belong
            /// to a DBDataSet.
            /// </summary>
            public WorkOrderTemplateMiscellaneousTreeViewRow AddNewWorkOrderTemplateMiscellaneousTreeViewRow() {
                return (WorkOrderTemplateMiscellaneousTreeViewRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateMiscellaneousTreeView);
            }
            /// <summary>
            /// Gives DataTable the typed row class to build.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderTemplateMiscellaneousTreeViewRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(WorkOrderTemplateMiscellaneousTreeViewRow);
            }
            /// <summary>
            /// Removes the row outright rather than marking it Deleted.
            /// </summary>
            public void RemoveWorkOrderTemplateMiscellaneousTreeViewRow(WorkOrderTemplateMiscellaneousTreeViewRow row) {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Same four cached columns as the outside tree-view accessor.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(WorkOrderTemplateMiscellaneousTreeViewDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.FilterID = (DBIDataColumn)t.Columns["FilterID"];
                    this.DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
                    this.IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
                }
            }
        }

        /// <summary>
        /// Typed row of WorkOrderTemplateMiscellaneousTreeView, navigable to the two
        /// WorkOrderTemplateMiscellaneous rows it references.
        /// </summary>
        [Invariant()]
        public class WorkOrderTemplateMiscellaneousTreeViewRow : DataRow {
            private WorkOrderTemplateMiscellaneousTreeViewRow.FAccessor _F;
            public WorkOrderTemplateMiscellaneousTreeViewRow.FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal WorkOrderTemplateMiscellaneousTreeViewRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Inverse of GetWorkOrderTemplateMiscellaneousTreeViewFilterIDChildRows: returns the
            /// row whose FilterID child list contains this one.
            /// </summary>
            public WorkOrderTemplateMiscellaneousRow FilterIDParentRow {
                get {
                    return (WorkOrderTemplateMiscellaneousRow)Path.T.WorkOrderTemplateMiscellaneousTreeView.F.FilterID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Inverse of the DisplayID child lookup on WorkOrderTemplateMiscellaneousRow.
            /// </summary>
            public WorkOrderTemplateMiscellaneousRow DisplayIDParentRow {
                get {
                    return (WorkOrderTemplateMiscellaneousRow)Path.T.WorkOrderTemplateMiscellaneousTreeView.F.DisplayID.GetParentRow(this);
                }
            }

            [Invariant()]
            public class FAccessor {
                readonly WorkOrderTemplateMiscellaneousTreeViewDataTable this_table;
                readonly WorkOrderTemplateMiscellaneousTreeViewRow this_row;
                /// <summary>
                /// The row must belong to a WorkOrderTemplateMiscellaneousTreeViewDataTable for
                /// this cast to succeed.
                /// </summary>
                public FAccessor(WorkOrderTemplateMiscellaneousTreeViewRow this_row) {
                    this.this_table = (WorkOrderTemplateMiscellaneousTreeViewDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// Conversion target is Guid?, so a null result stays null; the setter stores the
                /// value unchanged.
                /// </summary>
                public System.Nullable<System.Guid> FilterID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.FilterID[this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> DisplayID {
                    get {
                        return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.DisplayID[this_row] = value;
                    }
                }
                /// <summary>
                /// A null conversion result would throw in the cast to bool.
                /// </summary>
                public bool IsPrimary {
                    get {
                        return (bool)Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Table class for DemandMiscellaneousWorkOrderCostTemplate, with Id, DemandTemplateID and
        /// MiscellaneousWorkOrderCostID columns.
        /// </summary>
        [Invariant()]
        public class DemandMiscellaneousWorkOrderCostTemplateDataTable : DBIDataTable {
            private FAccessor _F;
            internal DemandMiscellaneousWorkOrderCostTemplateDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Clears the cached column lookups on any column change.
                this.Columns.CollectionChanged += (sender, ea) => _F = null;
            }
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Keeps Clone and Copy results typed.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new DemandMiscellaneousWorkOrderCostTemplateDataTable(this.Schema, this.Server);
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DemandMiscellaneousWorkOrderCostTemplateRow this[int index] {
                get {
                    return (DemandMiscellaneousWorkOrderCostTemplateRow)(this.Rows[index]);
                }
            }

            public void AddDemandMiscellaneousWorkOrderCostTemplateRow(DemandMiscellaneousWorkOrderCostTemplateRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates the row through the dataset's DB, which requires a DBDataSet owner.
            /// </summary>
            public DemandMiscellaneousWorkOrderCostTemplateRow AddNewDemandMiscellaneousWorkOrderCostTemplateRow() {
                return (DemandMiscellaneousWorkOrderCostTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate);
            }
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DemandMiscellaneousWorkOrderCostTemplateRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(DemandMiscellaneousWorkOrderCostTemplateRow);
            }
            public void RemoveDemandMiscellaneousWorkOrderCostTemplateRow(DemandMiscellaneousWorkOrderCostTemplateRow row) {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Caches the three columns by name; a missing name leaves its field null.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn DemandTemplateID;
                public readonly DBIDataColumn MiscellaneousWorkOrderCostID;
                public FAccessor(DemandMiscellaneousWorkOrderCostTemplateDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
                    this.MiscellaneousWorkOrderCostID = (DBIDataColumn)t.Columns["MiscellaneousWorkOrderCostID"];
                }
            }
        }

        [Invariant()]
        public partial class DemandMiscellaneousWorkOrderCostTemplateRow : DataRow {
            /// <summary>
            /// Built on first read of F and reused after that.
            /// </summary>
            private DemandMiscellaneousWorkOrderCostTemplateRow.FAccessor _F;
            public DemandMiscellaneousWorkOrderCostTemplateRow.FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal DemandMiscellaneousWorkOrderCostTemplateRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Follows DemandTemplateID through Path to the DemandTemplate row.
            /// </summary>
            public DemandTemplateRow DemandTemplateIDParentRow {
                get {
                    return (DemandTemplateRow)Path.T.DemandMiscellaneousWorkOrderCostTemplate.F.DemandTemplateID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Follows MiscellaneousWorkOrderCostID through Path to the referenced cost row.
            /// </summary>
            public MiscellaneousWorkOrderCostRow MiscellaneousWorkOrderCostIDParentRow {
                get {
                    return (MiscellaneousWorkOrderCostRow)Path.T.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID.GetParentRow(this);
                }
            }

            /// <summary>
            /// Looks the other way: DemandTemplate rows whose
            /// DemandMiscellaneousWorkOrderCostTemplateID column references this row, using the
            /// DemandTemplate entry in Path.
            /// </summary>
            public DemandTemplateRow[] GetDemandTemplateDemandMiscellaneousWorkOrderCostTemplateIDChildRows() {
                return (DemandTemplateRow[])Path.T.DemandTemplate.F.DemandMiscellaneousWorkOrderCostTemplateID.GetChildRows(this);
            }

            [Invariant()]
            public partial class FAccessor {
                readonly DemandMiscellaneousWorkOrderCostTemplateDataTable this_table;
                readonly DemandMiscellaneousWorkOrderCostTemplateRow this_row;
                public FAccessor(DemandMiscellaneousWorkOrderCostTemplateRow this_row) {
                    // The row must belong to a DemandMiscellaneousWorkOrderCostTemplateDataTable
                    // for this cast to succeed.
                    this.this_table = (DemandMiscellaneousWorkOrderCostTemplateDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// Read-only and typed Guid, so a null conversion result throws in the cast.
                /// </summary>
                public System.Guid DemandTemplateID {
                    get {
                        return (System.Guid)Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid));
                    }
                }
            }
        }
    }
}
