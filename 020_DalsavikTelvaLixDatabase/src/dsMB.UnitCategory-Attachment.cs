namespace Dalsavik.TelvaLix.Database {
    using System;

    public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
        public partial class UnitCategoryRow : System.Data.DataRow {
            public partial class FAccessor {
                /// <summary> The value of the corresponding column </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.UnitCategory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.UnitCategory.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public DateTime? Hidden {
                    get {
                        return (DateTime?)dsMB.Schema.T.UnitCategory.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Desc {
                    get {
                        return (string)dsMB.Schema.T.UnitCategory.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.UnitCategory.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            } // class FAccessor
        } // class UnitCategoryRow

        /// <summary>   The database table "Ownership". </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class OwnershipDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender", Justification = "Generated tables")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ea", Justification = "Generated tables")]
            internal OwnershipDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null; // Invalidate this cache
                };
            }

            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            internal FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>   Creates a new table of the same type as this one for use in the CloneEmpty method. </summary>
            ///
            /// <returns>   The newly created table instance. </returns>
            protected override System.Data.DataTable CreateInstance() {
                return new OwnershipDataTable(Schema, Server);
            }

            /// <summary> The number of rows in the data table</summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary> Return a specific row by index  </summary>
            public OwnershipRow this[int index] {
                get {
                    return ((OwnershipRow)(this.Rows[index]));
                }
            }

            /// <summary> Add a given row to the table (which the row does not presently belong to)  </summary>
            public void AddOwnershipRow(OwnershipRow row) {
                this.Rows.Add(row);
            }

            /// <summary> Add and return a new row in the table (and also to the underlying storage managed by this table's DataSet)  </summary>
            public OwnershipRow AddNewOwnershipRow() {
                return (OwnershipRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.Ownership));
            }

            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new OwnershipRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(OwnershipRow);
            }

            /// <summary> Detach a given row from the table but leave it intact  </summary>
            public void RemoveOwnershipRow(OwnershipRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>   System-defined column accessors for table Ownership. </summary>
            internal class FAccessor {
                /// <summary> Accessor for column Id </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                /// <summary> Accessor for column Code </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                /// <summary> Accessor for column Hidden </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                /// <summary> Accessor for column Desc </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                /// <summary> Accessor for column Comment </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public FAccessor(OwnershipDataTable t) {
                    Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Id"]);
                    Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Code"]);
                    Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Hidden"]);
                    Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Desc"]);
                    Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Comment"]);
                }
            } // class FAccessor
        } // class OwnershipDataTable

        /// <summary>   Logically represents the contents of a single row in the Ownership table. </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class OwnershipRow : System.Data.DataRow {
            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            public FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            internal OwnershipRow(System.Data.DataRowBuilder rb) : base(rb) { }
            /// <summary>   All the child rows in the table Unit for the given PK, according to the given table's related id column. </summary>
            ///
            /// <returns>   The child rows. </returns>
            public UnitRow[] GetUnitOwnershipIDChildRows() {
                return (UnitRow[])(Path.T.Unit.F.OwnershipID.GetChildRows(this));
            }

            /// <summary>   Provides simple convenient assessor/modifier methods for the columns of the dataset. </summary>
            [global::Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.OwnershipDataTable this_table;
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.OwnershipRow this_row;
                public FAccessor(OwnershipRow this_row) {
                    this_table = (dsMB.OwnershipDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary> The value of the corresponding column </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.Ownership.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.Ownership.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public DateTime? Hidden {
                    get {
                        return (DateTime?)dsMB.Schema.T.Ownership.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Desc {
                    get {
                        return (string)dsMB.Schema.T.Ownership.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.Ownership.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            } // class FAccessor
        } // class OwnershipRow

        /// <summary>   The database table "AssetCode". </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class AssetCodeDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender", Justification = "Generated tables")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ea", Justification = "Generated tables")]
            internal AssetCodeDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null; // Invalidate this cache
                };
            }

            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            internal FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>   Creates a new table of the same type as this one for use in the CloneEmpty method. </summary>
            ///
            /// <returns>   The newly created table instance. </returns>
            protected override System.Data.DataTable CreateInstance() {
                return new AssetCodeDataTable(Schema, Server);
            }

            /// <summary> The number of rows in the data table</summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary> Return a specific row by index  </summary>
            public AssetCodeRow this[int index] {
                get {
                    return ((AssetCodeRow)(this.Rows[index]));
                }
            }

            /// <summary> Add a given row to the table (which the row does not presently belong to)  </summary>
            public void AddAssetCodeRow(AssetCodeRow row) {
                this.Rows.Add(row);
            }

            /// <summary> Add and return a new row in the table (and also to the underlying storage managed by this table's DataSet)  </summary>
            public AssetCodeRow AddNewAssetCodeRow() {
                return (AssetCodeRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.AssetCode));
            }

            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new AssetCodeRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(AssetCodeRow);
            }

            /// <summary> Detach a given row from the table but leave it intact  </summary>
            public void RemoveAssetCodeRow(AssetCodeRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>   System-defined column accessors for table AssetCode. </summary>
            internal class FAccessor {
                /// <summary> Accessor for column Id </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                /// <summary> Accessor for column Code </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                /// <summary> Accessor for column Hidden </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                /// <summary> Accessor for column Desc </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                /// <summary> Accessor for column Comment </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public FAccessor(AssetCodeDataTable t) {
                    Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Id"]);
                    Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Code"]);
                    Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Hidden"]);
                    Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Desc"]);
                    Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Comment"]);
                }
            } // class FAccessor
        } // class AssetCodeDataTable

        /// <summary>   Logically represents the contents of a single row in the AssetCode table. </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class AssetCodeRow : System.Data.DataRow {
            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            public FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            internal AssetCodeRow(System.Data.DataRowBuilder rb) : base(rb) { }
            /// <summary>   All the child rows in the table Unit for the given PK, according to the given table's related id column. </summary>
            ///
            /// <returns>   The child rows. </returns>
            public UnitRow[] GetUnitAssetCodeIDChildRows() {
                return (UnitRow[])(Path.T.Unit.F.AssetCodeID.GetChildRows(this));
            }

            /// <summary>   Provides simple convenient assessor/modifier methods for the columns of the dataset. </summary>
            [global::Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.AssetCodeDataTable this_table;
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.AssetCodeRow this_row;
                public FAccessor(AssetCodeRow this_row) {
                    this_table = (dsMB.AssetCodeDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary> The value of the corresponding column </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.AssetCode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.AssetCode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public DateTime? Hidden {
                    get {
                        return (DateTime?)dsMB.Schema.T.AssetCode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Desc {
                    get {
                        return (string)dsMB.Schema.T.AssetCode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.AssetCode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            } // class FAccessor
        } // class AssetCodeRow

        /// <summary>   The database table "SystemCode". </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class SystemCodeDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender", Justification = "Generated tables")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ea", Justification = "Generated tables")]
            internal SystemCodeDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null; // Invalidate this cache
                };
            }

            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            internal FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>   Creates a new table of the same type as this one for use in the CloneEmpty method. </summary>
            ///
            /// <returns>   The newly created table instance. </returns>
            protected override System.Data.DataTable CreateInstance() {
                return new SystemCodeDataTable(Schema, Server);
            }

            /// <summary> The number of rows in the data table</summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary> Return a specific row by index  </summary>
            public SystemCodeRow this[int index] {
                get {
                    return ((SystemCodeRow)(this.Rows[index]));
                }
            }

            /// <summary> Add a given row to the table (which the row does not presently belong to)  </summary>
            public void AddSystemCodeRow(SystemCodeRow row) {
                this.Rows.Add(row);
            }

            /// <summary> Add and return a new row in the table (and also to the underlying storage managed by this table's DataSet)  </summary>
            public SystemCodeRow AddNewSystemCodeRow() {
                return (SystemCodeRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.SystemCode));
            }

            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new SystemCodeRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(SystemCodeRow);
            }

            /// <summary> Detach a given row from the table but leave it intact  </summary>
            public void RemoveSystemCodeRow(SystemCodeRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>   System-defined column accessors for table SystemCode. </summary>
            internal class FAccessor {
                /// <summary> Accessor for column Id </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                /// <summary> Accessor for column Code </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                /// <summary> Accessor for column Hidden </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                /// <summary> Accessor for column Desc </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                /// <summary> Accessor for column Comment </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public FAccessor(SystemCodeDataTable t) {
                    Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Id"]);
                    Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Code"]);
                    Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Hidden"]);
                    Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Desc"]);
                    Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Comment"]);
                }
            } // class FAccessor
        } // class SystemCodeDataTable

        /// <summary>   Logically represents the contents of a single row in the SystemCode table. </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class SystemCodeRow : System.Data.DataRow {
            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            public FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            internal SystemCodeRow(System.Data.DataRowBuilder rb) : base(rb) { }
            /// <summary>   All the child rows in the table Unit for the given PK, according to the given table's related id column. </summary>
            ///
            /// <returns>   The child rows. </returns>
            public UnitRow[] GetUnitSystemCodeIDChildRows() {
                return (UnitRow[])(Path.T.Unit.F.SystemCodeID.GetChildRows(this));
            }

            /// <summary>   Provides simple convenient assessor/modifier methods for the columns of the dataset. </summary>
            [global::Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.SystemCodeDataTable this_table;
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.SystemCodeRow this_row;
                public FAccessor(SystemCodeRow this_row) {
                    this_table = (dsMB.SystemCodeDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary> The value of the corresponding column </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.SystemCode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.SystemCode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public DateTime? Hidden {
                    get {
                        return (DateTime?)dsMB.Schema.T.SystemCode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Desc {
                    get {
                        return (string)dsMB.Schema.T.SystemCode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.SystemCode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            } // class FAccessor
        } // class SystemCodeRow

        /// <summary>   The database table "UnitUsage". </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class UnitUsageDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender", Justification = "Generated tables")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ea", Justification = "Generated tables")]
            internal UnitUsageDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null; // Invalidate this cache
                };
            }

            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            internal FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>   Creates a new table of the same type as this one for use in the CloneEmpty method. </summary>
            ///
            /// <returns>   The newly created table instance. </returns>
            protected override System.Data.DataTable CreateInstance() {
                return new UnitUsageDataTable(Schema, Server);
            }

            /// <summary> The number of rows in the data table</summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary> Return a specific row by index  </summary>
            public UnitUsageRow this[int index] {
                get {
                    return ((UnitUsageRow)(this.Rows[index]));
                }
            }

            /// <summary> Add a given row to the table (which the row does not presently belong to)  </summary>
            public void AddUnitUsageRow(UnitUsageRow row) {
                this.Rows.Add(row);
            }

            /// <summary> Add and return a new row in the table (and also to the underlying storage managed by this table's DataSet)  </summary>
            public UnitUsageRow AddNewUnitUsageRow() {
                return (UnitUsageRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.UnitUsage));
            }

            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new UnitUsageRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(UnitUsageRow);
            }

            /// <summary> Detach a given row from the table but leave it intact  </summary>
            public void RemoveUnitUsageRow(UnitUsageRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>   System-defined column accessors for table UnitUsage. </summary>
            internal class FAccessor {
                /// <summary> Accessor for column Id </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                /// <summary> Accessor for column Code </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                /// <summary> Accessor for column Hidden </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                /// <summary> Accessor for column Desc </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                /// <summary> Accessor for column Comment </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public FAccessor(UnitUsageDataTable t) {
                    Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Id"]);
                    Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Code"]);
                    Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Hidden"]);
                    Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Desc"]);
                    Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)(((System.Data.DataTable)t).Columns["Comment"]);
                }
            } // class FAccessor
        } // class UnitUsageDataTable

        /// <summary>   Logically represents the contents of a single row in the UnitUsage table. </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public class UnitUsageRow : System.Data.DataRow {
            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            public FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            internal UnitUsageRow(System.Data.DataRowBuilder rb) : base(rb) { }
            /// <summary>   All the child rows in the table Unit for the given PK, according to the given table's related id column. </summary>
            ///
            /// <returns>   The child rows. </returns>
            public UnitRow[] GetUnitUnitUsageIDChildRows() {
                return (UnitRow[])(Path.T.Unit.F.UnitUsageID.GetChildRows(this));
            }

            /// <summary>   Provides simple convenient assessor/modifier methods for the columns of the dataset. </summary>
            [global::Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.UnitUsageDataTable this_table;
                /// <summary>   All the access to a column must go through the _this_table_, to support multithreading simultaneous operations. </summary>
                private readonly dsMB.UnitUsageRow this_row;
                public FAccessor(UnitUsageRow this_row) {
                    this_table = (dsMB.UnitUsageDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary> The value of the corresponding column </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.UnitUsage.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.UnitUsage.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public DateTime? Hidden {
                    get {
                        return (DateTime?)dsMB.Schema.T.UnitUsage.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Desc {
                    get {
                        return (string)dsMB.Schema.T.UnitUsage.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                /// <summary> The value of the corresponding column </summary>
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.UnitUsage.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            } // class FAccessor
        } // class UnitUsageRow

        /// <summary>   The database table "Attachment". </summary>
        [global::Dalsavik.Libraries.Translation.Invariant]
        public partial class AttachmentDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender", Justification = "Generated tables")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ea", Justification = "Generated tables")]
            internal AttachmentDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null; // Invalidate this cache
                };
            }

            private FAccessor _F;
            /// <summary>   Provides simple convenient accessor/modifier methods for the columns of the dataset. </summary>
            internal FAccessor F {
                get {
                    if (this._F == null) {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>   Creates a new table of the same type as this one for use in the CloneEmpty method. </summary>
            ///
            /// <returns>   The newly created table instance. </returns>
            protected override System.Data.DataTable CreateInstance() {
                return new AttachmentDataTable(Schema, Server);
            }

            /// <summary> The number of rows in the data table</summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary> Return a specific row by index  </summary>
            public AttachmentRow this[int index] {
                get {
                    return ((AttachmentRow)(this.Rows[index]));
                }
            }

            /// <summary> Add a given row to the table (which the row does not presently belong to)  </summary>
            public void AddAttachmentRow(AttachmentRow row) {
                this.Rows.Add(row);
            }

            /// <summary> Add and return a new row in the table (and also to the underlying storage managed by this table's DataSet)  </summary>
            public AttachmentRow AddNewAttachmentRow() {
                return (AttachmentRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.Attachment));
            }

            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new AttachmentRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(AttachmentRow);
            }
        } // class AttachmentDataTable
    }
}
