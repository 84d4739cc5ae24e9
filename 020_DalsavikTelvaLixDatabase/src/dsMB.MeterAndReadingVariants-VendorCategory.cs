using System.Diagnostics.CodeAnalysis;

namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    /// Summary description for dsMB.
    /// </summary>
    public partial class dsMB : Libraries.DBAccess.XAFDataSet {
        #region MeterAndReadingVariants
        /// <summary>
        /// Represents strongly named typed DataRow class.
        /// </summary>
        public partial class MeterAndReadingVariantsRow :System.Data.DataRow {
            /// <summary>
            /// Provides faithful access to get and set as the native (.NET) type of every field.
            /// </summary>
            [Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly MeterAndReadingVariantsDataTable this_table;
                private readonly MeterAndReadingVariantsRow this_row;
                /// <summary>
                /// Captures the row's current table; the cast throws if the row is detached or
                /// belongs to a table of another type.
                /// </summary>
                public FAccessor(MeterAndReadingVariantsRow this_row) {
                    this_table=(MeterAndReadingVariantsDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                #region Id
                /// <summary>
                /// Gets the value of Id as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may not be null.
                /// </summary>
                public global::System.Guid Id {
                    get {
                        // The stored column value goes through the schema's effective type
                        // conversion rather than a direct cast, so the value here has the form the
                        // schema defines, not necessarily the raw column value. Id has no setter.
                        return (global::System.Guid)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.MeterAndReadingVariants.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
                    }
                }
                #endregion Id
                #region TableEnum
                /// <summary>
                /// Gets and sets the value of TableEnum as the native .NET value.
                /// The db type is TinyInt, the associated .NET type is <see cref="System.SByte"/> and may not be null.
                /// </summary>
                public sbyte TableEnum {
                    get {
                        return (sbyte)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.MeterAndReadingVariants.F.TableEnum).EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
                    }
                    set {
                        this_table.F.TableEnum[this_row]=value;
                    }
                }
                #endregion TableEnum
                #region Code
                /// <summary>
                /// Gets and sets the value of Code as the native .NET value.
                /// The db type is VarChar(32), the associated .NET type is <see cref="System.String"/> and may not be null.
                /// </summary>
                public string Code {
                    get {
                        return (string)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.MeterAndReadingVariants.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row]=value;
                    }
                }
                #endregion Code
                #region ParentID
                /// <summary>
                /// Gets and sets the value of ParentID as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may be null (DBNull.Value).
                /// </summary>
                public global::System.Guid? ParentID {
                    get {
                        // Nullable result: a DBNull column value is expected to come back as null
                        // rather than throwing.
                        return (global::System.Guid?)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.MeterAndReadingVariants.F.ParentID).EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(global::System.Guid?));
                    }
                    set {
                        this_table.F.ParentID[this_row]=value;
                    }
                }
                #endregion ParentID
                #region MeterID
                /// <summary>
                /// Gets and sets the value of MeterID as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may be null (DBNull.Value).
                /// </summary>
                public global::System.Guid? MeterID {
                    get {
                        return (global::System.Guid?)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.MeterAndReadingVariants.F.MeterID).EffectiveType.GenericAsNativeType(this_table.F.MeterID[this_row], typeof(global::System.Guid?));
                    }
                    set {
                        this_table.F.MeterID[this_row]=value;
                    }
                }
                #endregion MeterID
                #region MeterReadingID
                /// <summary>
                /// Gets and sets the value of MeterReadingID as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may be null (DBNull.Value).
                /// </summary>
                public global::System.Guid? MeterReadingID {
                    get {
                        return (global::System.Guid?)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.MeterAndReadingVariants.F.MeterReadingID).EffectiveType.GenericAsNativeType(this_table.F.MeterReadingID[this_row], typeof(global::System.Guid?));
                    }
                    set {
                        this_table.F.MeterReadingID[this_row]=value;
                    }
                }
                #endregion MeterReadingID
            }
            #region FromParent
            /// <summary>
            /// Returns the child rows in the relation DisplayIDRelation
            /// </summary>
            /// <returns></returns>
            public WorkOrderMeterTreeViewRow[] GetWorkOrderMeterTreeViewDisplayIDChildRows() {
                // Returns every tree view row whose DisplayID refers to this row; the result may
                // be empty but the cast requires the relation to yield a WorkOrderMeterTreeViewRow
                // array.
                return (WorkOrderMeterTreeViewRow[])(Path.T.WorkOrderMeterTreeView.F.DisplayID.GetChildRows(this));
            }
            /// <summary>
            /// Returns the child rows in the relation FilterIDRelation
            /// </summary>
            /// <returns></returns>
            public WorkOrderMeterTreeViewRow[] GetWorkOrderMeterTreeViewFilterIDChildRows() {
                // Same as above, but follows the FilterID link, which may point to a different set
                // of tree view rows than DisplayID.
                return (WorkOrderMeterTreeViewRow[])(Path.T.WorkOrderMeterTreeView.F.FilterID.GetChildRows(this));
            }
            #endregion FromParent
        }
        #endregion MeterAndReadingVariants
        #region WorkOrderMeterTreeView
        /// <summary>
        /// Represents the strongly typed DataTable.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class WorkOrderMeterTreeViewDataTable : Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// Columns are set up from the schema before the change handler is attached, so filling
            /// the columns at first does not clear the accessor.
            /// </summary>
            internal WorkOrderMeterTreeViewDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Cached column accessor holds direct references to column objects; any add or
                // remove of a column clears it so the next access of F rebuilds it from the
                // current Columns collection instead of using a removed or replaced column.
                Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
                    _F=null;
                };
            }
            /// <summary>
            /// Built lazily on first use and reused until the column collection changes, so
            /// repeated field access does not repeat the name lookups.
            /// </summary>
            internal FAccessor F {
                get {
                    if(_F==null)
                        _F=new FAccessor(this);
                    return _F;
                }
            }
            private FAccessor _F;
            internal sealed class FAccessor {
                public readonly Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Libraries.DBILibrary.DBIDataColumn DisplayID;
                public readonly Libraries.DBILibrary.DBIDataColumn FilterID;
                public readonly Libraries.DBILibrary.DBIDataColumn IsPrimary;
                /// <summary>
                /// Columns are looked up by name once per accessor instance; a name missing from
                /// the table yields a null field here, and the failure only shows when that field
                /// is first indexed.
                /// </summary>
                public FAccessor(WorkOrderMeterTreeViewDataTable t) {
                    Id=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    DisplayID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
                    FilterID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
                    IsPrimary=(Libraries.DBILibrary.DBIDataColumn)t.Columns["IsPrimary"];
                }
            }
            /// <summary>
            /// Returns the count of DataRow-derived instances. This property preempts the Item[index] accessor that is defined as the ItemArray for targeted column data.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                // Counts all rows in the collection, including rows whose state is Deleted.
                get {
                    return Rows.Count;
                }
            }
            /// <summary>
            /// Accesses the row at the specified index as a strongly typed DataRow-derived instance.
            /// Use this instead of the DataRow versions Item or Row.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public WorkOrderMeterTreeViewRow this[int index] {
                get {
                    // Throws for an index outside 0 to Count minus 1.
                    return (WorkOrderMeterTreeViewRow)Rows[index];
                }
            }
            /// <summary>
            /// Adds the row represented by the DataRow-derived parameter.
            /// </summary>
            /// <param name="row"></param>
            public void AddWorkOrderMeterTreeViewRow(WorkOrderMeterTreeViewRow row) {
                // Throws if the row already belongs to a table, including this one.
                Rows.Add(row);
            }
            /// <summary>
            /// Create a new, uninitialized <see cref="WorkOrderMeterTreeViewRow"/> that is added to this table.
            /// </summary>
            /// <returns></returns>
            public WorkOrderMeterTreeViewRow AddNewWorkOrderMeterTreeViewRow() {
                #pragma warning disable format // Fix inconsistent Resharper output format
                // The row is created through the owning data set's DB object so that any
                // base-table rows are created along with it; this requires the table to belong to
                // a DBDataSet, otherwise the cast fails.
                return (WorkOrderMeterTreeViewRow)(
                    ((Libraries.DBAccess.DBDataSet)DataSet)
                    .DB.AddNewRowAndBases(((Libraries.DBAccess.DBDataSet)DataSet),
                        (Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.WorkOrderMeterTreeView)
               );
                #pragma warning restore format
            }
            /// <summary>
            /// Returns a new <see cref="WorkOrderMeterTreeViewRow">DataRow</see> created from the builder.
            /// </summary>
            /// <param name="builder"></param>
            /// <returns></returns>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                // DataTable calls this for every new row, so rows of this table are always
                // WorkOrderMeterTreeViewRow and the casts in the indexer and relation accessors
                // hold.
                return new WorkOrderMeterTreeViewRow(builder);
            }
            /// <summary>
            /// Gets the typed DataRow type associated with this strongly typed DataTable.
            /// </summary>
            /// <returns></returns>
            protected override global::System.Type GetRowType() {
                // Tells DataTable which row class this table produces; must match the type built
                // in NewRowFromBuilder.
                return typeof(WorkOrderMeterTreeViewRow);
            }
            /// <summary>
            /// Removes the specified <see cref="WorkOrderMeterTreeViewRow"/> from the collection.
            /// </summary>
            /// <param name="row"></param>
            public void RemoveWorkOrderMeterTreeViewRow(WorkOrderMeterTreeViewRow row) {
                // Removes the row from the collection outright rather than marking it deleted, so
                // no deletion is recorded for this row when changes are saved.
                Rows.Remove(row);
            }
            protected override System.Data.DataTable CreateInstance() {
                // Clone and Copy create the new table through this method, so it passes the same
                // schema and server so that the copy gets the same columns via InitColumns.
                return new WorkOrderMeterTreeViewDataTable(Schema, Server);
            }
        }
        /// <summary>
        /// Represents strongly named typed DataRow class.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class WorkOrderMeterTreeViewRow :System.Data.DataRow {
            /// <summary>
            /// Internal so that rows are only made by the table through NewRowFromBuilder.
            /// </summary>
            internal WorkOrderMeterTreeViewRow(global::System.Data.DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Provides faithful access to get and set as the native (.NET) type of every field.
            /// </summary>
            [Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly WorkOrderMeterTreeViewDataTable this_table;
                private readonly WorkOrderMeterTreeViewRow this_row;
                public FAccessor(WorkOrderMeterTreeViewRow this_row) {
                    // Captures the row's table when the accessor is created; the cast throws
                    // unless the row belongs to a WorkOrderMeterTreeViewDataTable.
                    this_table=(WorkOrderMeterTreeViewDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                #region Id
                /// <summary>
                /// Gets the value of Id as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may not be null.
                /// </summary>
                public global::System.Guid Id {
                    get {
                        return (global::System.Guid)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderMeterTreeView.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
                    }
                }
                #endregion Id
                #region DisplayID
                /// <summary>
                /// Gets and sets the value of DisplayID as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may be null (DBNull.Value).
                /// </summary>
                public global::System.Guid? DisplayID {
                    get {
                        return (global::System.Guid?)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderMeterTreeView.F.DisplayID).EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(global::System.Guid?));
                    }
                    set {
                        // Assigning null is expected to store it as a missing value, because the
                        // column allows null.
                        this_table.F.DisplayID[this_row]=value;
                    }
                }
                #endregion DisplayID
                #region FilterID
                /// <summary>
                /// Gets and sets the value of FilterID as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may be null (DBNull.Value).
                /// </summary>
                public global::System.Guid? FilterID {
                    get {
                        return (global::System.Guid?)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderMeterTreeView.F.FilterID).EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(global::System.Guid?));
                    }
                    set {
                        this_table.F.FilterID[this_row]=value;
                    }
                }
                #endregion FilterID
                #region IsPrimary
                /// <summary>
                /// Gets and sets the value of IsPrimary as the native .NET value.
                /// The db type is Boolean, the associated .NET type is <see cref="System.Boolean"/> and may not be null.
                /// </summary>
                public bool IsPrimary {
                    get {
                        return (bool)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderMeterTreeView.F.IsPrimary).EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row]=value;
                    }
                }
                #endregion IsPrimary
            }
            /// <summary>
            /// Created on first use and kept for the row's lifetime; the accessor captures this
            /// row's table at that moment, so the row must already belong to a
            /// WorkOrderMeterTreeViewDataTable.
            /// </summary>
            public FAccessor F {
                get {
                    if(_F==null)
                        _F=new FAccessor(this);
                    return _F;
                }
            }
            private FAccessor _F;
            #region ToParent
            /// <summary>
            /// Returns the parent row in the relation DisplayIDRelation
            /// </summary>
            /// <value></value>
            public MeterAndReadingVariantsRow DisplayIDParentRow {
                get {
                    // Null when DisplayID is null or refers to no row loaded in the data set.
                    return (MeterAndReadingVariantsRow)(Path.T.WorkOrderMeterTreeView.F.DisplayID.GetParentRow(this));
                }
            }
            /// <summary>
            /// Returns the parent row in the relation FilterIDRelation
            /// </summary>
            /// <value></value>
            public MeterAndReadingVariantsRow FilterIDParentRow {
                get {
                    // Null when FilterID is null or refers to no row loaded in the data set.
                    return (MeterAndReadingVariantsRow)(Path.T.WorkOrderMeterTreeView.F.FilterID.GetParentRow(this));
                }
            }
            #endregion ToParent
        }
        #endregion WorkOrderMeterTreeView
        #region VendorCategory
        /// <summary>
        /// Represents the strongly typed DataTable.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class VendorCategoryDataTable : Libraries.DBILibrary.DBIDataTable {
            internal VendorCategoryDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Same reset rule as the tree view table: column changes drop the cached accessor
                // so it cannot keep references to removed columns.
                Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
                    _F=null;
                };
            }
            internal FAccessor F {
                get {
                    if(_F==null)
                        _F=new FAccessor(this);
                    return _F;
                }
            }
            private FAccessor _F;
            internal sealed class FAccessor {
                public readonly Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Libraries.DBILibrary.DBIDataColumn Code;
                public readonly Libraries.DBILibrary.DBIDataColumn Hidden;
                public readonly Libraries.DBILibrary.DBIDataColumn Desc;
                public readonly Libraries.DBILibrary.DBIDataColumn Comment;
                public FAccessor(VendorCategoryDataTable t) {
                    Id=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    Code=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
                    Hidden=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
                    Desc=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
                    Comment=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
                }
            }
            /// <summary>
            /// Returns the count of DataRow-derived instances. This property preempts the Item[index] accessor that is defined as the ItemArray for targeted column data.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            /// <summary>
            /// Accesses the row at the specified index as a strongly typed DataRow-derived instance.
            /// Use this instead of the DataRow versions Item or Row.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public VendorCategoryRow this[int index] {
                get {
                    return (VendorCategoryRow)Rows[index];
                }
            }
            /// <summary>
            /// Adds the row represented by the DataRow-derived parameter.
            /// </summary>
            /// <param name="row"></param>
            public void AddVendorCategoryRow(VendorCategoryRow row) {
                Rows.Add(row);
            }
            /// <summary>
            /// Create a new, uninitialized <see cref="VendorCategoryRow"/> that is added to this table.
            /// </summary>
            /// <returns></returns>
            public VendorCategoryRow AddNewVendorCategoryRow() {
                #pragma warning disable format // Fix inconsistent Resharper output format
                // Created through the data set's DB object so base rows are added too; the table
                // must belong to a DBDataSet.
                return (VendorCategoryRow)(
                    ((Libraries.DBAccess.DBDataSet)DataSet)
                    .DB.AddNewRowAndBases(((Libraries.DBAccess.DBDataSet)DataSet),
                        (Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.VendorCategory)
               );
                #pragma warning restore format
            }
            /// <summary>
            /// Returns a new <see cref="VendorCategoryRow">DataRow</see> created from the builder.
            /// </summary>
            /// <param name="builder"></param>
            /// <returns></returns>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                // Makes every row of this table a VendorCategoryRow, which the indexer casts
                // depend on.
                return new VendorCategoryRow(builder);
            }
            /// <summary>
            /// Gets the typed DataRow type associated with this strongly typed DataTable.
            /// </summary>
            /// <returns></returns>
            protected override global::System.Type GetRowType() {
                return typeof(VendorCategoryRow);
            }
            /// <summary>
            /// Removes the specified <see cref="VendorCategoryRow"/> from the collection.
            /// </summary>
            /// <param name="row"></param>
            public void RemoveVendorCategoryRow(VendorCategoryRow row) {
                Rows.Remove(row);
            }
            protected override System.Data.DataTable CreateInstance() {
                // Keeps schema and server so Clone and Copy produce a table with the same columns.
                return new VendorCategoryDataTable(Schema, Server);
            }
        }
        /// <summary>
        /// Represents strongly named typed DataRow class.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class VendorCategoryRow :System.Data.DataRow {
            internal VendorCategoryRow(global::System.Data.DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Provides faithful access to get and set as the native (.NET) type of every field.
            /// </summary>
            [Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly VendorCategoryDataTable this_table;
                private readonly VendorCategoryRow this_row;
                public FAccessor(VendorCategoryRow this_row) {
                    // Captures the row's table; the cast throws unless the row belongs to a
                    // VendorCategoryDataTable.
                    this_table=(VendorCategoryDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                #region Id
                /// <summary>
                /// Gets the value of Id as the native .NET value.
                /// The db type is Guid, the associated .NET type is <see cref="System.Guid"/> and may not be null.
                /// </summary>
                public global::System.Guid Id {
                    get {
                        return (global::System.Guid)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.VendorCategory.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
                    }
                }
                #endregion Id
                #region Code
                /// <summary>
                /// Gets and sets the value of Code as the native .NET value.
                /// The db type is VarChar(16), the associated .NET type is <see cref="System.String"/> and may not be null.
                /// </summary>
                public string Code {
                    get {
                        // Code may not be null and is limited to 16 characters by its VarChar(16)
                        // type.
                        return (string)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.VendorCategory.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row]=value;
                    }
                }
                #endregion Code
                #region Hidden
                /// <summary>
                /// Gets and sets the value of Hidden as the native .NET value.
                /// The db type is DateTime, the associated .NET type is <see cref="System.DateTime"/> and may be null (DBNull.Value).
                /// </summary>
                public global::System.DateTime? Hidden {
                    get {
                        // Null means the column holds no value; a date means a date value is
                        // stored.
                        return (global::System.DateTime?)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.VendorCategory.F.Hidden).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row]=value;
                    }
                }
                #endregion Hidden
                #region Desc
                /// <summary>
                /// Gets and sets the value of Desc as the native .NET value.
                /// The db type is VarChar(32), the associated .NET type is <see cref="System.String"/> and may not be null.
                /// </summary>
                public string Desc {
                    get {
                        return (string)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.VendorCategory.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row]=value;
                    }
                }
                #endregion Desc
                #region Comment
                /// <summary>
                /// Gets and sets the value of Comment as the native .NET value.
                /// The db type is Text, the associated .NET type is <see cref="System.String"/> and may be null (DBNull.Value).
                /// </summary>
                public string Comment {
                    get {
                        // Comment may be null; a missing value comes back as null.
                        return (string)((Libraries.XAF.Database.Layout.TypedObject)Schema.T.VendorCategory.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row]=value;
                    }
                }
                #endregion Comment
            }
            /// <summary>
            /// Created once per row and reused; it captures the row's table at first use.
            /// </summary>
            public FAccessor F {
                get {
                    if(_F==null)
                        _F=new FAccessor(this);
                    return _F;
                }
            }
            private FAccessor _F;
            #region FromParent
            /// <summary>
            /// Returns the child rows in the relation VendorVendorCategoryIDRelation
            /// </summary>
            /// <returns></returns>
            public VendorRow[] GetVendorVendorCategoryIDChildRows() {
                // Vendors whose VendorCategoryID refers to this category; empty when none refer to
                // it.
                return (VendorRow[])(Path.T.Vendor.F.VendorCategoryID.GetChildRows(this));
            }
            #endregion FromParent
        }
        #endregion VendorCategory
    }
}
