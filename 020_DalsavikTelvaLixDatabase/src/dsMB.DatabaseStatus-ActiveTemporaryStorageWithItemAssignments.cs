namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    /// A strongly-typed XAF DataSet (really a collection of DataTables undr one class object). 
    /// </summary>
    public partial class dsMB : Libraries.DBAccess.XAFDataSet {
        #region Nested classes for tables and rows
        /// <summary>
        /// A typed row type with shortcuts for the data fields
        /// </summary>
        public partial class DatabaseStatusRow : global::System.Data.DataRow {
            #region Nested class for Row Accesssors
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            public partial class FAccessor {
                /// <summary>
                ///  Accessor for the NumUnAssignedIssuedPurchaseOrders field.
                /// </summary>
                public System.Int32? NumUnAssignedIssuedPurchaseOrders {
                    // Reads go through the schema's effective type conversion rather than a direct
                    // cast of the stored value.
                    get { return (System.Int32?)Schema.T.DatabaseStatus.F.NumUnAssignedIssuedPurchaseOrders.EffectiveType.GenericAsNativeType((this_table.F.NumUnAssignedIssuedPurchaseOrders[this_row]), typeof(System.Int32?)); }
                    // Null is stored as given.
                    set { this_table.F.NumUnAssignedIssuedPurchaseOrders[this_row] = value; }
                }
                /// <summary>
                ///  Accessor for the NumEmailNeedingManualProcessing field.
                /// </summary>
                public System.Int32? NumEmailNeedingManualProcessing {
                    get { return (System.Int32?)Schema.T.DatabaseStatus.F.NumEmailNeedingManualProcessing.EffectiveType.GenericAsNativeType((this_table.F.NumEmailNeedingManualProcessing[this_row]), typeof(System.Int32?)); }
                    set { this_table.F.NumEmailNeedingManualProcessing[this_row] = value; }
                }
                /// <summary>
                ///  Accessor for the LastGenerationEntryDate field.
                /// </summary>
                public System.DateTime? LastGenerationEntryDate {
                    get { return (System.DateTime?)Schema.T.DatabaseStatus.F.LastGenerationEntryDate.EffectiveType.GenericAsNativeType((this_table.F.LastGenerationEntryDate[this_row]), typeof(System.DateTime?)); }
                    set { this_table.F.LastGenerationEntryDate[this_row] = value; }
                }
                /// <summary>
                ///  Accessor for the LatestGenerationEndDate field.
                /// </summary>
                public System.DateTime? LatestGenerationEndDate {
                    get { return (System.DateTime?)Schema.T.DatabaseStatus.F.LatestGenerationEndDate.EffectiveType.GenericAsNativeType((this_table.F.LatestGenerationEndDate[this_row]), typeof(System.DateTime?)); }
                    set { this_table.F.LatestGenerationEndDate[this_row] = value; }
                }
                /// <summary>
                ///  Accessor for the LastBackupDate field.
                /// </summary>
                public System.DateTime? LastBackupDate {
                    get { return (System.DateTime?)Schema.T.DatabaseStatus.F.LastBackupDate.EffectiveType.GenericAsNativeType((this_table.F.LastBackupDate[this_row]), typeof(System.DateTime?)); }
                    set { this_table.F.LastBackupDate[this_row] = value; }
                }
                /// <summary>
                ///  Accessor for the LastBackupFileName field.
                /// </summary>
                public System.String LastBackupFileName {
                    // The getter returns a String converted through the schema type.
                    get { return (System.String)Schema.T.DatabaseStatus.F.LastBackupFileName.EffectiveType.GenericAsNativeType((this_table.F.LastBackupFileName[this_row]), typeof(System.String)); }
                    set { this_table.F.LastBackupFileName[this_row] = value; }
                }
            }
            #endregion
        }
        /// <summary>
        /// A typed DataTable type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class LocationReportDataTable : Libraries.DBILibrary.DBIDataTable {
            #region Internal constructor/factory function for schema and data access
            /// <summary>
            /// Columns are set up from the schema before the change handler is attached, so
            /// building them does not itself trigger a reset.
            /// </summary>
            internal LocationReportDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                this.Schema.InitColumns(this);
                // Structural changes to the column collection (add, remove or rename) drop the
                // cached column accessor so the next use of F looks up the current column objects.
                // A stale FAccessor would index rows with column objects that no longer belong to
                // this table.
                this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }
            /// <summary>
            /// Null means "rebuild on next use". It is cleared whenever the column collection
            /// changes.
            /// </summary>
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            /// <remarks>
            /// For efficiency, avoid presenting these accessors directly in portions of the design/code exposed to
            /// the end user. They are good for convenient coding where the environment knows we don't modify columns.
            /// </remarks>
            internal FAccessor F { get {
                    // The _F object doesn't need to be recreated for each use, but it is necessity to recreate it upon
                    // a structural change to our column collection, or coding errors could occur.
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            /// <summary>
            /// Create a LocationReportDataTable clone structure of the base XAFDataTable
            /// </summary>
            /// <returns>LocationReportDataTable</returns>
            protected override global::System.Data.DataTable CreateInstance() {
                // Clone and Copy call this, so a copy gets the same typed table class bound to the
                // same schema and server rather than a plain DataTable.
                return new LocationReportDataTable(Schema, Server);
            }
            #endregion
            #region Accessors for the table's rows (and interfaces for DataSet to implement direct properties)
            /// <summary>
            /// Count of rows in this table
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Access a row object by index
            /// </summary>
            /// <param name="index">0-based index in collection to find the row</param>
            /// <returns>The typed LocationReport at the given row index</returns>
            public LocationReportRow this[int index] {
                get {
                    // The cast holds because rows are created by NewRowFromBuilder, which always
                    // builds a LocationReportRow. An index outside 0..Count-1 throws from the Rows
                    // collection.
                    return (LocationReportRow)(Rows[index]);
                }
            }
            /// <summary>
            /// Create a new LocationReportRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            /// <remarks>
            /// Consider using the AddNew set of functions which includes the capability of adding base class rows from parallel
            /// tables.
            /// </remarks>
            /// <param name="row">The typed LocationReport to insert into the collection. Must not be null.</param>
            public void AddLocationReportRow(LocationReportRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Create a new LocationReportRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            public LocationReportRow AddNewLocationReportRow() {
                // Requires the table to belong to a DBDataSet, or the cast throws. Unlike
                // AddLocationReportRow, this creates the row through the database layer, which can
                // add matching rows in base tables as well.
                return (LocationReportRow)((Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.LocationReport);
            }
            #endregion
            #region Internal implementation
            /// <summary>
            /// Implementation to provide a typed row
            /// </summary>
            /// <param name="builder"></param>
            /// <returns>A new LocationReportRow</returns>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row in this table is created here, which is what makes the casts to
                // LocationReportRow elsewhere valid.
                return new LocationReportRow(builder);
            }
            /// <summary>
            /// Implementation to identify the most derived row type
            /// </summary>
            /// <returns>typeof(LocationReportRow)</returns>
            protected override global::System.Type GetRowType() {
                return typeof(LocationReportRow);
            }
            /// <summary>
            /// Remove a row based on its type. This must be the specific LocationReportRow
            /// created in a call to NewRow or one of the helpers that calls this.NewRow.
            /// </summary>
            /// <param name="row">Must not be null</param>
            public void RemoveLocationReportRow(LocationReportRow row) {
                this.Rows.Remove(row);
            }
            #endregion
            #region Nested classes for field accessors
            /// <summary>
            /// The actual class holding the columns referenced by the typed functions above. This is usually only used internally to help
            /// generate a slightly more efficient accessor that references the column objects without searching by name each time.
            /// This is only ever accessed within the class as instance F so the class name itself can't be referenced and thus is
            /// hidden inside the LocationReportDataTable.
            /// </summary>
            /// <remarks>
            /// The object value of a row in a typed DataTable does NOT need to be saved because the fetch of the column object
            /// ignores the actual data table passed in and finds it in the parent of that passed in! dataRow. Thus it will NOT
            /// work to pass a reference containing older columns after those columns have been removed from a data table. This means that
            /// we must recreate F if our row array is updated (casued by adding, removing, or renaming a column after the table was created).
            /// </remarks>
            internal class FAccessor {
                /// <summary>
                /// Constructor: initialize member variable fields.
                /// </summary>
                /// <param name="t">The table object</param>
                public FAccessor(LocationReportDataTable t) {
                    // These assignments store the column object instances (once) for the lifetime of FAccessor
                    this.Id= (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    // Columns looked up by name give null when the name is absent, so a missing
                    // column leaves the field null and fails only when it is used.
                    this.LocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationID"];
                    this.Hidden= (Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
                    this.LocationType= (Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationType"];
                    this.ContainingLocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["ContainingLocationID"];
                    this.LocationCode= (Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationCode"];
                    this.LocationDetail= (Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationDetail"];
                    this.OrderByRank= (Libraries.DBILibrary.DBIDataColumn)t.Columns["OrderByRank"];
                }
                /// <summary>
                /// Accessors to allow simpler and less error-prone writing of indexers on DataRow for specific columns.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ Id;
                /// <summary>
                /// The comment on each field names the native type that the matching row accessor
                /// converts values to.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ LocationID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<DateTime?> */ Hidden;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<SByte> */ LocationType;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ ContainingLocationID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<String> */ LocationCode;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<String> */ LocationDetail;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<String> */ OrderByRank;
            }
            #endregion
        }
        /// <summary>
        /// A typed row type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class LocationReportRow : global::System.Data.DataRow {
            #region Typed field accessor
            /// <summary>
            /// Created on first use and then kept. It caches the owning table and this row, not
            /// column objects, so it stays valid when the table rebuilds its own column accessor.
            /// </summary>
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            public FAccessor F { get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            #endregion
            #region Internal constructor for schema and data access
            internal LocationReportRow(global::System.Data.DataRowBuilder rb) : base(rb) {}
            #endregion
            #region Typed accessors of parent rows based on the parent relation
            // We only provide the capability through typed parent accessors (no table, name, or int index accessor functions).
            /// <summary>
            /// Return a typed parent row of the Parent type related to this row by the LocationIDFK relation.
            /// </summary>
            /// <returns>The typed LocationRow that is (maybe indirectly) the parent of this row.</returns>
            public LocationRow LocationIDParentRow { get {
                    // The relation is resolved through Path.T rather than Schema.T. The result is
                    // null when no parent row is related.
                    return (LocationRow)Path.T.LocationReport.F.LocationID.GetParentRow(this);
                } }
            /// <summary>
            /// Uses the same parent table as LocationIDParentRow but follows ContainingLocationID.
            /// This column is nullable, so expect a null result when it holds no value.
            /// </summary>
            public LocationRow ContainingLocationIDParentRow { get {
                    return (LocationRow)Path.T.LocationReport.F.ContainingLocationID.GetParentRow(this);
                } }
            #endregion
            #region Nested class for Row Accesssors
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            [Libraries.Translation.Invariant]
            public  class FAccessor {
                private readonly LocationReportDataTable this_table;
                 private readonly LocationReportRow this_row;
                /// <summary>
                /// Constructor for the FAccessor class to initialize this_row and this_table
                /// </summary>
                /// <param name="this_row">The row object</param>
                public FAccessor(LocationReportRow this_row) {
                    // A row keeps the table it was built for, so caching the table here does not
                    // go stale. The cast relies on the row having been created by
                    // LocationReportDataTable.
                    this.this_table = (LocationReportDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                ///  Accessor for the Id field.
                /// </summary>
                public System.Guid Id {
                    // Values are read through the table's column cache and converted by the
                    // schema's effective type, not cast directly from the stored object. Id has no
                    // setter, so it is read-only through this accessor.
                    get { return (System.Guid)Schema.T.LocationReport.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(System.Guid)); }
                }
                /// <summary>
                ///  Accessor for the LocationID field.
                /// </summary>
                public System.Guid LocationID {
                    // The setter stores the value as given; the getter converts it back through
                    // the schema type.
                    get { return (System.Guid)Schema.T.LocationReport.F.LocationID.EffectiveType.GenericAsNativeType((this_table.F.LocationID[this_row]), typeof(System.Guid)); }
                    set { this_table.F.LocationID[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the Hidden field.
                /// </summary>
                public System.DateTime? Hidden {
                    get { return (System.DateTime?)Schema.T.LocationReport.F.Hidden.EffectiveType.GenericAsNativeType((this_table.F.Hidden[this_row]), typeof(System.DateTime?)); }
                    set { this_table.F.Hidden[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the LocationType field.
                /// </summary>
                public System.SByte LocationType {
                    // LocationType is stored as SByte; the getter returns it through the same
                    // schema conversion as the other fields.
                    get { return (System.SByte)Schema.T.LocationReport.F.LocationType.EffectiveType.GenericAsNativeType((this_table.F.LocationType[this_row]), typeof(System.SByte)); }
                    set { this_table.F.LocationType[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the ContainingLocationID field.
                /// </summary>
                public System.Guid? ContainingLocationID {
                    // Nullable, unlike LocationID; callers must handle a missing containing
                    // location.
                    get { return (System.Guid?)Schema.T.LocationReport.F.ContainingLocationID.EffectiveType.GenericAsNativeType((this_table.F.ContainingLocationID[this_row]), typeof(System.Guid?)); }
                    set { this_table.F.ContainingLocationID[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the LocationCode field.
                /// </summary>
                public System.String LocationCode {
                    get { return (System.String)Schema.T.LocationReport.F.LocationCode.EffectiveType.GenericAsNativeType((this_table.F.LocationCode[this_row]), typeof(System.String)); }
                    set { this_table.F.LocationCode[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the LocationDetail field.
                /// </summary>
                public System.String LocationDetail {
                    get { return (System.String)Schema.T.LocationReport.F.LocationDetail.EffectiveType.GenericAsNativeType((this_table.F.LocationDetail[this_row]), typeof(System.String)); }
                    set { this_table.F.LocationDetail[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the OrderByRank field.
                /// </summary>
                public System.String OrderByRank {
                    get { return (System.String)Schema.T.LocationReport.F.OrderByRank.EffectiveType.GenericAsNativeType((this_table.F.OrderByRank[this_row]), typeof(System.String)); }
                    set { this_table.F.OrderByRank[this_row] = value;
}
                }
            }
            #endregion
        }
        /// <summary>
        /// A typed DataTable type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class LocationDerivationsDataTable : Libraries.DBILibrary.DBIDataTable {
            #region Internal constructor/factory function for schema and data access
            internal LocationDerivationsDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                // Columns are set up from the schema before the change handler is attached, so
                // building them does not itself trigger a reset.
                this.Schema.InitColumns(this);
                // Drops the cached column accessor on any column add, remove or rename, so F never
                // hands out columns that have left this table.
                this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            /// <remarks>
            /// For efficiency, avoid presenting these accessors directly in portions of the design/code exposed to
            /// the end user. They are good for convenient coding where the environment knows we don't modify columns.
            /// </remarks>
            internal FAccessor F { get {
                    // The _F object doesn't need to be recreated for each use, but it is necessity to recreate it upon
                    // a structural change to our column collection, or coding errors could occur.
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            /// <summary>
            /// Create a LocationDerivationsDataTable clone structure of the base XAFDataTable
            /// </summary>
            /// <returns>LocationDerivationsDataTable</returns>
            protected override global::System.Data.DataTable CreateInstance() {
                // Used by Clone and Copy so the copy stays a typed LocationDerivationsDataTable
                // with the same schema and server.
                return new LocationDerivationsDataTable(Schema, Server);
            }
            #endregion
            #region Accessors for the table's rows (and interfaces for DataSet to implement direct properties)
            /// <summary>
            /// Count of rows in this table
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Access a row object by index
            /// </summary>
            /// <param name="index">0-based index in collection to find the row</param>
            /// <returns>The typed LocationDerivations at the given row index</returns>
            public LocationDerivationsRow this[int index] {
                get {
                    // Valid because NewRowFromBuilder only creates LocationDerivationsRow objects.
                    return (LocationDerivationsRow)(Rows[index]);
                }
            }
            /// <summary>
            /// Create a new LocationDerivationsRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            /// <remarks>
            /// Consider using the AddNew set of functions which includes the capability of adding base class rows from parallel
            /// tables.
            /// </remarks>
            /// <param name="row">The typed LocationDerivations to insert into the collection. Must not be null.</param>
            public void AddLocationDerivationsRow(LocationDerivationsRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Create a new LocationDerivationsRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            public LocationDerivationsRow AddNewLocationDerivationsRow() {
                // Requires the owning DataSet to be a DBDataSet, or the cast throws. May also add
                // rows to base tables through the database layer.
                return (LocationDerivationsRow)((Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.LocationDerivations);
            }
            #endregion
            #region Internal implementation
            /// <summary>
            /// Implementation to provide a typed row
            /// </summary>
            /// <param name="builder"></param>
            /// <returns>A new LocationDerivationsRow</returns>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // The single place rows for this table are built, which the typed casts depend on.
                return new LocationDerivationsRow(builder);
            }
            /// <summary>
            /// Implementation to identify the most derived row type
            /// </summary>
            /// <returns>typeof(LocationDerivationsRow)</returns>
            protected override global::System.Type GetRowType() {
                return typeof(LocationDerivationsRow);
            }
            /// <summary>
            /// Remove a row based on its type. This must be the specific LocationDerivationsRow
            /// created in a call to NewRow or one of the helpers that calls this.NewRow.
            /// </summary>
            /// <param name="row">Must not be null</param>
            public void RemoveLocationDerivationsRow(LocationDerivationsRow row) {
                this.Rows.Remove(row);
            }
            #endregion
            #region Nested classes for field accessors
            /// <summary>
            /// The actual class holding the columns referenced by the typed functions above. This is usually only used internally to help
            /// generate a slightly more efficient accessor that references the column objects without searching by name each time.
            /// This is only ever accessed within the class as instance F so the class name itself can't be referenced and thus is
            /// hidden inside the LocationDerivationsDataTable.
            /// </summary>
            /// <remarks>
            /// The object value of a row in a typed DataTable does NOT need to be saved because the fetch of the column object
            /// ignores the actual data table passed in and finds it in the parent of that passed in! dataRow. Thus it will NOT
            /// work to pass a reference containing older columns after those columns have been removed from a data table. This means that
            /// we must recreate F if our row array is updated (casued by adding, removing, or renaming a column after the table was created).
            /// </remarks>
            internal class FAccessor {
                /// <summary>
                /// Constructor: initialize member variable fields.
                /// </summary>
                /// <param name="t">The table object</param>
                public FAccessor(LocationDerivationsDataTable t) {
                    // These assignments store the column object instances (once) for the lifetime of FAccessor
                    this.Id= (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    // A column name that is missing gives a null field here rather than an error.
                    this.TableEnum= (Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
                    this.ContainingLocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["ContainingLocationID"];
                    this.LocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationID"];
                }
                /// <summary>
                /// Accessors to allow simpler and less error-prone writing of indexers on DataRow for specific columns.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ Id;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<SByte> */ TableEnum;
                /// <summary>
                /// ContainingLocationID is nullable while LocationID is not.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ ContainingLocationID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ LocationID;
            }
            #endregion
        }
        /// <summary>
        /// A typed row type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class LocationDerivationsRow : global::System.Data.DataRow {
            #region Typed field accessor
            /// <summary>
            /// Caches the owning table and this row only; column objects are always fetched fresh
            /// through the table's F.
            /// </summary>
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            public FAccessor F { get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            #endregion
            #region Internal constructor for schema and data access
            internal LocationDerivationsRow(global::System.Data.DataRowBuilder rb) : base(rb) {}
            #endregion
            #region Typed accessors of parent rows based on the parent relation
            // We only provide the capability through typed parent accessors (no table, name, or int index accessor functions).
            /// <summary>
            /// Return a typed parent row of the Parent type related to this row by the LocationIDFK relation.
            /// </summary>
            /// <returns>The typed LocationRow that is (maybe indirectly) the parent of this row.</returns>
            public LocationRow ContainingLocationIDParentRow { get {
                    // The result is null when ContainingLocationID has no value or no related row
                    // is loaded.
                    return (LocationRow)Path.T.LocationDerivations.F.ContainingLocationID.GetParentRow(this);
                } }
            /// <summary>
            /// Return a typed parent row of the Parent type related to this row by the LocationIDFK1 relation.
            /// </summary>
            /// <returns>The typed LocationRow that is (maybe indirectly) the parent of this row.</returns>
            public LocationRow LocationIDParentRow { get {
                    // The result is null when the related location row is not present in the
                    // DataSet.
                    return (LocationRow)Path.T.LocationDerivations.F.LocationID.GetParentRow(this);
                } }
            #endregion
            #region Typed access to child lists based on a child relation
            // We only provide the capability through a typed child accessor (no table, name, or int index accessor functions).
            /// <summary>
            /// Return a collection of typed child rows of the given Parent type related to this row by the LocationDerivationsFilter relation.
            /// The return value is never null, but it may be an empty list.
            /// </summary>
            /// <returns>The child rows</returns>
            public LocationAndContainersRow[] GetLocationAndContainersFilterIDChildRows() {
                // Rows in LocationAndContainers whose FilterID points at this row. The result may
                // be empty.
                return (LocationAndContainersRow[])Path.T.LocationAndContainers.F.FilterID.GetChildRows(this);
            }
            /// <summary>
            /// Return a collection of typed child rows of the given Parent type related to this row by the LocationDerivationDisplay relation.
            /// The return value is never null, but it may be an empty list.
            /// </summary>
            /// <returns>The child rows</returns>
            public LocationAndContainersRow[] GetLocationAndContainersDisplayIDChildRows() {
                // Same child table as the FilterID list but linked through DisplayID, so the two
                // lists can differ for one row.
                return (LocationAndContainersRow[])Path.T.LocationAndContainers.F.DisplayID.GetChildRows(this);
            }
            #endregion
            #region Nested class for Row Accesssors
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            [Libraries.Translation.Invariant]
            public  class FAccessor {
                private readonly LocationDerivationsDataTable this_table;
                 private readonly LocationDerivationsRow this_row;
                /// <summary>
                /// Constructor for the FAccessor class to initialize this_row and this_table
                /// </summary>
                /// <param name="this_row">The row object</param>
                public FAccessor(LocationDerivationsRow this_row) {
                    // The cast relies on the row having been created by
                    // LocationDerivationsDataTable.
                    this.this_table = (LocationDerivationsDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                ///  Accessor for the Id field.
                /// </summary>
                public System.Guid Id {
                    // Id has only a getter, so it cannot be changed through this accessor.
                    get { return (System.Guid)Schema.T.LocationDerivations.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(System.Guid)); }
                }
                /// <summary>
                ///  Accessor for the TableEnum field.
                /// </summary>
                public System.SByte TableEnum {
                    // TableEnum is SByte here but SByte? in
                    // ActiveTemporaryStorageWithItemAssignments.
                    get { return (System.SByte)Schema.T.LocationDerivations.F.TableEnum.EffectiveType.GenericAsNativeType((this_table.F.TableEnum[this_row]), typeof(System.SByte)); }
                    set { this_table.F.TableEnum[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the ContainingLocationID field.
                /// </summary>
                public System.Guid? ContainingLocationID {
                    get { return (System.Guid?)Schema.T.LocationDerivations.F.ContainingLocationID.EffectiveType.GenericAsNativeType((this_table.F.ContainingLocationID[this_row]), typeof(System.Guid?)); }
                    set { this_table.F.ContainingLocationID[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the LocationID field.
                /// </summary>
                public System.Guid LocationID {
                    get { return (System.Guid)Schema.T.LocationDerivations.F.LocationID.EffectiveType.GenericAsNativeType((this_table.F.LocationID[this_row]), typeof(System.Guid)); }
                    set { this_table.F.LocationID[this_row] = value;
}
                }
            }
            #endregion
        }
        /// <summary>
        /// A typed DataTable type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class LocationAndContainersDataTable : Libraries.DBILibrary.DBIDataTable {
            #region Internal constructor/factory function for schema and data access
            internal LocationAndContainersDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                // Columns are set up from the schema before the change handler is attached.
                this.Schema.InitColumns(this);
                // Clears the cached column accessor when the column collection changes, so lookups
                // never use removed columns.
                this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            /// <remarks>
            /// For efficiency, avoid presenting these accessors directly in portions of the design/code exposed to
            /// the end user. They are good for convenient coding where the environment knows we don't modify columns.
            /// </remarks>
            internal FAccessor F { get {
                    // The _F object doesn't need to be recreated for each use, but it is necessity to recreate it upon
                    // a structural change to our column collection, or coding errors could occur.
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            /// <summary>
            /// Create a LocationAndContainersDataTable clone structure of the base XAFDataTable
            /// </summary>
            /// <returns>LocationAndContainersDataTable</returns>
            protected override global::System.Data.DataTable CreateInstance() {
                // Keeps clones typed and bound to the same schema and server.
                return new LocationAndContainersDataTable(Schema, Server);
            }
            #endregion
            #region Accessors for the table's rows (and interfaces for DataSet to implement direct properties)
            /// <summary>
            /// Count of rows in this table
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Access a row object by index
            /// </summary>
            /// <param name="index">0-based index in collection to find the row</param>
            /// <returns>The typed LocationAndContainers at the given row index</returns>
            public LocationAndContainersRow this[int index] {
                get {
                    // Valid because this table only builds LocationAndContainersRow objects.
                    return (LocationAndContainersRow)(Rows[index]);
                }
            }
            /// <summary>
            /// Create a new LocationAndContainersRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            /// <remarks>
            /// Consider using the AddNew set of functions which includes the capability of adding base class rows from parallel
            /// tables.
            /// </remarks>
            /// <param name="row">The typed LocationAndContainers to insert into the collection. Must not be null.</param>
            public void AddLocationAndContainersRow(LocationAndContainersRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Create a new LocationAndContainersRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            public LocationAndContainersRow AddNewLocationAndContainersRow() {
                // Requires a DBDataSet owner, or the cast throws. May also add rows to base
                // tables.
                return (LocationAndContainersRow)((Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.LocationAndContainers);
            }
            #endregion
            #region Internal implementation
            /// <summary>
            /// Implementation to provide a typed row
            /// </summary>
            /// <param name="builder"></param>
            /// <returns>A new LocationAndContainersRow</returns>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LocationAndContainersRow(builder);
            }
            /// <summary>
            /// Implementation to identify the most derived row type
            /// </summary>
            /// <returns>typeof(LocationAndContainersRow)</returns>
            protected override global::System.Type GetRowType() {
                return typeof(LocationAndContainersRow);
            }
            /// <summary>
            /// Remove a row based on its type. This must be the specific LocationAndContainersRow
            /// created in a call to NewRow or one of the helpers that calls this.NewRow.
            /// </summary>
            /// <param name="row">Must not be null</param>
            public void RemoveLocationAndContainersRow(LocationAndContainersRow row) {
                this.Rows.Remove(row);
            }
            #endregion
            #region Nested classes for field accessors
            /// <summary>
            /// The actual class holding the columns referenced by the typed functions above. This is usually only used internally to help
            /// generate a slightly more efficient accessor that references the column objects without searching by name each time.
            /// This is only ever accessed within the class as instance F so the class name itself can't be referenced and thus is
            /// hidden inside the LocationAndContainersDataTable.
            /// </summary>
            /// <remarks>
            /// The object value of a row in a typed DataTable does NOT need to be saved because the fetch of the column object
            /// ignores the actual data table passed in and finds it in the parent of that passed in! dataRow. Thus it will NOT
            /// work to pass a reference containing older columns after those columns have been removed from a data table. This means that
            /// we must recreate F if our row array is updated (casued by adding, removing, or renaming a column after the table was created).
            /// </remarks>
            internal class FAccessor {
                /// <summary>
                /// Constructor: initialize member variable fields.
                /// </summary>
                /// <param name="t">The table object</param>
                public FAccessor(LocationAndContainersDataTable t) {
                    // These assignments store the column object instances (once) for the lifetime of FAccessor
                    this.Id= (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    // FilterID and DisplayID are both non-nullable links to LocationDerivations.
                    this.FilterID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
                    this.DisplayID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
                    this.IsPrimary= (Libraries.DBILibrary.DBIDataColumn)t.Columns["IsPrimary"];
                }
                /// <summary>
                /// Accessors to allow simpler and less error-prone writing of indexers on DataRow for specific columns.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ Id;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ FilterID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid> */ DisplayID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Boolean> */ IsPrimary;
            }
            #endregion
        }
        /// <summary>
        /// A typed row type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class LocationAndContainersRow : global::System.Data.DataRow {
            #region Typed field accessor
            /// <summary>
            /// Caches the owning table and this row; column objects come from the table's F on each
            /// access.
            /// </summary>
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            public FAccessor F { get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            #endregion
            #region Internal constructor for schema and data access
            internal LocationAndContainersRow(global::System.Data.DataRowBuilder rb) : base(rb) {}
            #endregion
            #region Typed accessors of parent rows based on the parent relation
            // We only provide the capability through typed parent accessors (no table, name, or int index accessor functions).
            /// <summary>
            /// Return a typed parent row of the Parent type related to this row by the LocationDerivationsFilter relation.
            /// </summary>
            /// <returns>The typed LocationDerivationsRow that is (maybe indirectly) the parent of this row.</returns>
            public LocationDerivationsRow FilterIDParentRow { get {
                    // Follows FilterID to LocationDerivations. The result is null when the parent
                    // row is not loaded.
                    return (LocationDerivationsRow)Path.T.LocationAndContainers.F.FilterID.GetParentRow(this);
                } }
            /// <summary>
            /// Return a typed parent row of the Parent type related to this row by the LocationDerivationDisplay relation.
            /// </summary>
            /// <returns>The typed LocationDerivationsRow that is (maybe indirectly) the parent of this row.</returns>
            public LocationDerivationsRow DisplayIDParentRow { get {
                    // Follows DisplayID to the same parent table as FilterIDParentRow, so both may
                    // return the same row.
                    return (LocationDerivationsRow)Path.T.LocationAndContainers.F.DisplayID.GetParentRow(this);
                } }
            #endregion
            #region Nested class for Row Accesssors
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            [Libraries.Translation.Invariant]
            public  class FAccessor {
                private readonly LocationAndContainersDataTable this_table;
                 private readonly LocationAndContainersRow this_row;
                /// <summary>
                /// Constructor for the FAccessor class to initialize this_row and this_table
                /// </summary>
                /// <param name="this_row">The row object</param>
                public FAccessor(LocationAndContainersRow this_row) {
                    // The cast relies on the row having been created by
                    // LocationAndContainersDataTable.
                    this.this_table = (LocationAndContainersDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                ///  Accessor for the Id field.
                /// </summary>
                public System.Guid Id {
                    get { return (System.Guid)Schema.T.LocationAndContainers.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(System.Guid)); }
                }
                /// <summary>
                ///  Accessor for the FilterID field.
                /// </summary>
                public System.Guid FilterID {
                    get { return (System.Guid)Schema.T.LocationAndContainers.F.FilterID.EffectiveType.GenericAsNativeType((this_table.F.FilterID[this_row]), typeof(System.Guid)); }
                    set { this_table.F.FilterID[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the DisplayID field.
                /// </summary>
                public System.Guid DisplayID {
                    get { return (System.Guid)Schema.T.LocationAndContainers.F.DisplayID.EffectiveType.GenericAsNativeType((this_table.F.DisplayID[this_row]), typeof(System.Guid)); }
                    set { this_table.F.DisplayID[this_row] = value;
}
                }
                /// <summary>
                ///  Accessor for the IsPrimary field.
                /// </summary>
                public System.Boolean IsPrimary {
                    // IsPrimary is non-nullable Boolean, converted through the schema type like
                    // the other fields.
                    get { return (System.Boolean)Schema.T.LocationAndContainers.F.IsPrimary.EffectiveType.GenericAsNativeType((this_table.F.IsPrimary[this_row]), typeof(System.Boolean)); }
                    set { this_table.F.IsPrimary[this_row] = value;
}
                }
            }
            #endregion
        }
        /// <summary>
        /// A typed DataTable type with shortcuts for the data fields and helper functions for the parent and child relation access.
        /// </summary>
        [Libraries.Translation.Invariant]
        public class ActiveTemporaryStorageWithItemAssignmentsDataTable : Libraries.DBILibrary.DBIDataTable {
            #region Internal constructor/factory function for schema and data access
            internal ActiveTemporaryStorageWithItemAssignmentsDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                // Columns are set up from the schema before the change handler is attached.
                this.Schema.InitColumns(this);
                // Drops the cached column accessor on column changes so it is rebuilt against the
                // current columns.
                this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }
            private FAccessor _F = null;
            /// <summary>
            /// Accessor for field data with typed get/set methods for descriptive naming of the schema columns.
            /// </summary>
            /// <remarks>
            /// For efficiency, avoid presenting these accessors directly in portions of the design/code exposed to
            /// the end user. They are good for convenient coding where the environment knows we don't modify columns.
            /// </remarks>
            internal FAccessor F { get {
                    // The _F object doesn't need to be recreated for each use, but it is necessity to recreate it upon
                    // a structural change to our column collection, or coding errors could occur.
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                } }
            /// <summary>
            /// Create a ActiveTemporaryStorageWithItemAssignmentsDataTable clone structure of the base XAFDataTable
            /// </summary>
            /// <returns>ActiveTemporaryStorageWithItemAssignmentsDataTable</returns>
            protected override global::System.Data.DataTable CreateInstance() {
                // Keeps clones typed and bound to the same schema and server.
                return new ActiveTemporaryStorageWithItemAssignmentsDataTable(Schema, Server);
            }
            #endregion
            #region Accessors for the table's rows (and interfaces for DataSet to implement direct properties)
            /// <summary>
            /// Count of rows in this table
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Access a row object by index
            /// </summary>
            /// <param name="index">0-based index in collection to find the row</param>
            /// <returns>The typed ActiveTemporaryStorageWithItemAssignments at the given row index</returns>
            public ActiveTemporaryStorageWithItemAssignmentsRow this[int index] {
                get {
                    // Valid because this table only builds
                    // ActiveTemporaryStorageWithItemAssignmentsRow objects.
                    return (ActiveTemporaryStorageWithItemAssignmentsRow)(Rows[index]);
                }
            }
            /// <summary>
            /// Create a new ActiveTemporaryStorageWithItemAssignmentsRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            /// <remarks>
            /// Consider using the AddNew set of functions which includes the capability of adding base class rows from parallel
            /// tables.
            /// </remarks>
            /// <param name="row">The typed ActiveTemporaryStorageWithItemAssignments to insert into the collection. Must not be null.</param>
            public void AddActiveTemporaryStorageWithItemAssignmentsRow(ActiveTemporaryStorageWithItemAssignmentsRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Create a new ActiveTemporaryStorageWithItemAssignmentsRow object and add it to this table as if this were an ordinary DataTable.
            /// </summary>
            public ActiveTemporaryStorageWithItemAssignmentsRow AddNewActiveTemporaryStorageWithItemAssignmentsRow() {
                // Requires a DBDataSet owner, or the cast throws. May also add rows to base
                // tables.
                return (ActiveTemporaryStorageWithItemAssignmentsRow)((Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments);
            }
            #endregion
            #region Internal implementation
            /// <summary>
            /// Implementation to provide a typed row
            /// </summary>
            /// <param name="builder"></param>
            /// <returns>A new ActiveTemporaryStorageWithItemAssignmentsRow</returns>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ActiveTemporaryStorageWithItemAssignmentsRow(builder);
            }
            /// <summary>
            /// Implementation to identify the most derived row type
            /// </summary>
            /// <returns>typeof(ActiveTemporaryStorageWithItemAssignmentsRow)</returns>
            protected override global::System.Type GetRowType() {
                return typeof(ActiveTemporaryStorageWithItemAssignmentsRow);
            }
            /// <summary>
            /// Remove a row based on its type. This must be the specific ActiveTemporaryStorageWithItemAssignmentsRow
            /// created in a call to NewRow or one of the helpers that calls this.NewRow.
            /// </summary>
            /// <param name="row">Must not be null</param>
            public void RemoveActiveTemporaryStorageWithItemAssignmentsRow(ActiveTemporaryStorageWithItemAssignmentsRow row) {
                this.Rows.Remove(row);
            }
            #endregion
            #region Nested classes for field accessors
            /// <summary>
            /// The actual class holding the columns referenced by the typed functions above. This is usually only used internally to help
            /// generate a slightly more efficient accessor that references the column objects without searching by name each time.
            /// This is only ever accessed within the class as instance F so the class name itself can't be referenced and thus is
            /// hidden inside the ActiveTemporaryStorageWithItemAssignmentsDataTable.
            /// </summary>
            /// <remarks>
            /// The object value of a row in a typed DataTable does NOT need to be saved because the fetch of the column object
            /// ignores the actual data table passed in and finds it in the parent of that passed in! dataRow. Thus it will NOT
            /// work to pass a reference containing older columns after those columns have been removed from a data table. This means that
            /// we must recreate F if our row array is updated (casued by adding, removing, or renaming a column after the table was created).
            /// </remarks>
            internal class FAccessor {
                /// <summary>
                /// Constructor: initialize member variable fields.
                /// </summary>
                /// <param name="t">The table object</param>
                public FAccessor(ActiveTemporaryStorageWithItemAssignmentsDataTable t) {
                    // These assignments store the column object instances (once) for the lifetime of FAccessor
                    this.Id= (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    // A column name that is missing gives a null field here.
                    this.TableEnum= (Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
                    this.LocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationID"];
                    this.ItemLocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"];
                    this.ContainingLocationID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["ContainingLocationID"];
                    this.ParentID= (Libraries.DBILibrary.DBIDataColumn)t.Columns["ParentID"];
                }
                /// <summary>
                /// Accessors to allow simpler and less error-prone writing of indexers on DataRow for specific columns.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ Id;
                /// <summary>
                /// Every column in this table, including Id, is declared nullable, unlike the other
                /// tables here.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<SByte?> */ TableEnum;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ LocationID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ ItemLocationID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ ContainingLocationID;
                public readonly Libraries.DBILibrary.DBIDataColumn /* DataColumn<Guid?> */ ParentID;
            }
            #endregion
        }
        #endregion
    }
}
