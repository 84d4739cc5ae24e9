/*
 * Provides a strongly typed dataset over a fixed layout of ten tables (Principal, Role, UserRole,
 * User, License, DatabaseHistory, Permission, Contact, UserPermission and BackupFileName) and two
 * variables, DBVersion and ManageServerSecurity. One SchemaClass instance is built once and shared
 * through the static Schema field. It creates one table-schema object per table, each carrying a
 * factory delegate for the matching typed DataTable, and then completes itself from a resource in
 * this assembly. Typed tables keep cached column references by name, and typed rows read values by
 * converting the raw column value through the schema column's EffectiveType. The static Path
 * singleton builds column paths that rows use to fetch parent and child rows. Each lazily built
 * accessor cache on the dataset and on the typed tables is cleared when its Tables, DataVariables
 * or Columns collection changes, and is rebuilt on next use.
 */
using System;
using System.Reflection;
using System.Data;
using System.ComponentModel;
using Dalsavik.Libraries;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using DF = Dalsavik.Libraries.DataFlow;
using DBI = Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using XAFS=Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Typed dataset for this schema. DesignerCategory("code") makes the design environment open
	/// the class as code rather than on a designer surface. ToolboxItem(true) lets it appear in the
	/// toolbox, and Serializable marks instances for runtime serialization. Both working
	/// constructors pass the static Schema object to the base, so all such instances share one
	/// schema description instead of each holding its own copy.
	/// </summary>
	[System.ComponentModel.DesignerCategory("code"), System.ComponentModel.ToolboxItem(true), System.Serializable()]
    [Invariant]
    public class dsUpgrade_1_0_4_14_To_1_0_8_1 : XAFDataSet {
        #region DataSet
        /// <summary>
        /// Cache for the variable accessor. It is null until V is first read, and the DataVariables
        /// change handler in CommonCTOR sets it back to null so that the next read rebuilds it.
        /// </summary>
        private VAccessor _V;
        /// <summary>
        /// Cache for the accessor over tables found by their plain names such as Principal. The
        /// Tables change handler in CommonCTOR clears it, because the accessor copies table
        /// references when it is built.
        /// </summary>
        private TAccessor _T;
        /// <summary>
        /// Cache for the accessor over the tables whose names carry the _D prefix. It is cleared
        /// together with _T, since both accessors resolve tables by name at construction and would
        /// otherwise keep stale references.
        /// </summary>
        private DTAccessor _DT;
        /// <summary>
        /// Builds the VAccessor on first use. Building it calls AddDataVariable for both schema
        /// variables, so after a DataVariables change has cleared _V, the next read goes through
        /// AddDataVariable again for DBVersion and ManageServerSecurity. If AddDataVariable itself
        /// changes DataVariables, the handler only nulls _V before the assignment below, so the new
        /// accessor is still stored.
        /// </summary>
        public VAccessor V {
            get {
                if (_V == null)
                    _V = new VAccessor(this);
                return _V;
            }
        }
        /// <summary>
        /// Shared setup for all three constructors. InitClass runs first and the two handlers are
        /// attached afterwards, so table or variable changes made during InitClass do not trigger
        /// them. That is harmless because the caches are still null at that point.
        /// </summary>
        internal void CommonCTOR() {
            InitClass();
            // Both table caches are dropped on any add, remove or refresh of Tables, because
            // TAccessor and DTAccessor copy table references when they are constructed. Example: T
            // is read and resolves ten tables, then Principal is removed. Without this reset,
            // T.Principal would keep returning the removed table. With the reset, the next T read
            // looks the names up again and finds null for Principal.
            Tables.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _T = null; _DT = null; };
            // Same rule for variables. VAccessor holds the DataVariable objects returned by
            // AddDataVariable, so any change to DataVariables forces a rebuild on the next V read.
            DataVariables.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _V = null; };
        }
        /// <summary>
        /// Error-level Obsolete means any direct call fails at compile time, while reflection-based
        /// creation, as DataSet.Clone uses, still reaches this constructor. It passes neither
        /// Schema nor a client or server to the base. A cloned instance therefore starts with
        /// whatever the base default constructor provides.
        /// </summary>
        [System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
        public dsUpgrade_1_0_4_14_To_1_0_8_1() {
            // Attaches the cache-reset handlers to clones as well, so a cloned dataset drops and
            // rebuilds its accessors in the same way as one built with a client or server.
            CommonCTOR();
        }
        /// <summary>
        /// Binds the dataset to an XAFClient. The shared Schema singleton describes the tables and
        /// variables to the base.
        /// </summary>
        public dsUpgrade_1_0_4_14_To_1_0_8_1(XAFClient db) : base(Schema, db) {
            CommonCTOR();
        }
        /// <summary>
        /// Binds the dataset to a DBI server instead of a client. The rest of the setup is the same
        /// as for the client constructor.
        /// </summary>
        public dsUpgrade_1_0_4_14_To_1_0_8_1(DBI.IServer server) : base(Schema, server) {
            CommonCTOR();
        }
        /// <summary>
        /// Names the dataset, clears the XML namespace prefix and turns constraint checking off
        /// before handing over to the base initialisation. The base step therefore runs with these
        /// three values already in place.
        /// </summary>
        protected override void InitClass() {
            DataSetName = "dsUpgrade_1_0_4_14_To_1_0_8_1";
            Prefix = "";
            // With EnforceConstraints false, System.Data does not check unique and foreign-key
            // constraints as rows are added or changed. Related rows can then be loaded in any
            // order, for example Principal rows before the Role rows they reference. Setting it
            // back to true later makes System.Data check the existing data and throw
            // ConstraintException if it breaks a constraint.
            EnforceConstraints = false;
            base.InitClass();
        }
        /// <summary>
        /// Lazily builds the accessor that resolves the ten tables by their plain names. It is
        /// rebuilt after any change to Tables.
        /// </summary>
        public TAccessor T {
            get {
                if (_T == null)
                    _T = new TAccessor(this);
                return _T;
            }
        }
        /// <summary>
        /// Lazily builds the accessor for the tables named with the _D prefix. These use the same
        /// typed classes as the plain-named ones, so when both exist T.Principal and DT.Principal
        /// are two distinct PrincipalDataTable objects.
        /// </summary>
        public DTAccessor DT {
            get {
                if (_DT == null)
                    _DT = new DTAccessor(this);
                return _DT;
            }
        }
        /// <summary>
        /// The ten ShouldSerialize methods follow the System.ComponentModel ShouldSerializeXxx
        /// naming pattern, which designer serialization finds through reflection. Returning false
        /// tells it not to persist the member of the matching name, Principal through
        /// BackupFileName.
        /// </summary>
        private bool ShouldSerializePrincipal() {
            return false;
        }
        private bool ShouldSerializeRole() {
            return false;
        }
        private bool ShouldSerializeUserRole() {
            return false;
        }
        private bool ShouldSerializeUser() {
            return false;
        }
        private bool ShouldSerializeLicense() {
            return false;
        }
        private bool ShouldSerializeDatabaseHistory() {
            return false;
        }
        private bool ShouldSerializePermission() {
            return false;
        }
        private bool ShouldSerializeContact() {
            return false;
        }
        private bool ShouldSerializeUserPermission() {
            return false;
        }
        private bool ShouldSerializeBackupFileName() {
            return false;
        }
        #endregion DataSet
		#region AccessorClasses
        #region AccessorClass VAccessor
        /// <summary>
        /// Typed handles for the two dataset variables. Constructing one registers both variables
        /// with the dataset passed in, and the dataset's V property does this lazily and again
        /// after each DataVariables change.
        /// </summary>
        [Invariant]
        public class VAccessor {
            /// <summary>
            /// String-typed handle that AddDataVariable returns for the DBVersion schema variable.
            /// </summary>
            public readonly StringDataVariable DBVersion;
            /// <summary>
            /// Boolean-typed handle for the ManageServerSecurity schema variable. It is obtained
            /// the same way as DBVersion.
            /// </summary>
            public readonly BooleanDataVariable ManageServerSecurity;
            public VAccessor(dsUpgrade_1_0_4_14_To_1_0_8_1 this_dataset) {
                // The schema variable is cast to a layout Field before it is passed to
                // AddDataVariable, and the returned variable is then cast to the typed variable
                // class. Both are explicit reference casts, so a type mismatch throws
                // InvalidCastException rather than yielding null.
                DBVersion = (StringDataVariable)this_dataset.AddDataVariable((Dalsavik.Libraries.XAF.Database.Layout.Field)Schema.V.DBVersion);
                ManageServerSecurity = (BooleanDataVariable)this_dataset.AddDataVariable((Dalsavik.Libraries.XAF.Database.Layout.Field)Schema.V.ManageServerSecurity);
            }
        }
        #endregion AccessorClass VAccessor
        #region AccessorClass TAccessor
        /// <summary>
        /// Resolves the ten plain-named tables of a dataset into typed fields at construction time.
        /// The fields are readonly snapshots, which is why the dataset discards this accessor
        /// whenever its Tables collection changes.
        /// </summary>
        public class TAccessor {
            public readonly PrincipalDataTable Principal;
            public readonly RoleDataTable Role;
            public readonly UserRoleDataTable UserRole;
            public readonly UserDataTable User;
            public readonly LicenseDataTable License;
            public readonly DatabaseHistoryDataTable DatabaseHistory;
            public readonly PermissionDataTable Permission;
            public readonly ContactDataTable Contact;
            public readonly UserPermissionDataTable UserPermission;
            public readonly BackupFileNameDataTable BackupFileName;
            /// <summary>
            /// Looks each table up with the DataTableCollection name indexer, which ignores case
            /// when only one table matches and returns null when none does. Casting null succeeds,
            /// so a missing table leaves its field null instead of throwing. A table that exists
            /// under the name but is not of the typed class makes the cast throw
            /// InvalidCastException.
            /// </summary>
            public TAccessor(dsUpgrade_1_0_4_14_To_1_0_8_1 this_dataset){
                Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
                Role = (RoleDataTable)this_dataset.Tables["Role"];
                UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
                User = (UserDataTable)this_dataset.Tables["User"];
                License = (LicenseDataTable)this_dataset.Tables["License"];
                DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["DatabaseHistory"];
                Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
                Contact = (ContactDataTable)this_dataset.Tables["Contact"];
                UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
                BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["BackupFileName"];
            }
        }
        #endregion AccessorClass TAccessor
        #region AccessorClass DTAccessor
        /// <summary>
        /// Same shape as TAccessor but bound to the tables whose names start with _D. Both
        /// accessors use the same typed table classes, so their fields differ only in which
        /// DataTable instance they hold.
        /// </summary>
        public class DTAccessor {
            public readonly PrincipalDataTable Principal;
            public readonly RoleDataTable Role;
            public readonly UserRoleDataTable UserRole;
            public readonly UserDataTable User;
            public readonly LicenseDataTable License;
            public readonly DatabaseHistoryDataTable DatabaseHistory;
            public readonly PermissionDataTable Permission;
            public readonly ContactDataTable Contact;
            public readonly UserPermissionDataTable UserPermission;
            public readonly BackupFileNameDataTable BackupFileName;
            /// <summary>
            /// Null and cast rules are the same as in TAccessor: a missing _D table yields a null
            /// field, and a wrongly typed one throws InvalidCastException. Example: a dataset
            /// holding Principal but not _DPrincipal gives a non-null T.Principal and a null
            /// DT.Principal.
            /// </summary>
            public DTAccessor(dsUpgrade_1_0_4_14_To_1_0_8_1 this_dataset){
                Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
                Role = (RoleDataTable)this_dataset.Tables["_DRole"];
                UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
                User = (UserDataTable)this_dataset.Tables["_DUser"];
                License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
                DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["_DDatabaseHistory"];
                Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
                Contact = (ContactDataTable)this_dataset.Tables["_DContact"];
                UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
                BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["_DBackupFileName"];
            }
        }
        #endregion AccessorClass DTAccessor
        #endregion AccessorClasses
		#region TableClasses
        #region TableClass PrincipalDataTable
        /// <summary>
        /// Typed DataTable for Principal, with the five columns Id, Desc, Comment, RoleID and
        /// UserID. The factory delegate of SchemaClass.DBI_Principal creates it, and
        /// NewRowFromBuilder makes the rows it builds PrincipalRow objects.
        /// </summary>
        [Invariant]
        public class PrincipalDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache. It is null until F is read and is cleared whenever Columns
            /// changes, so F does not keep handing out a column that has since been removed or
            /// replaced.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal, so code outside this assembly cannot call it directly; the DBI_Principal
            /// factory delegate and CreateInstance do. Columns are initialised first and the
            /// cache-reset handler is attached afterwards, so the column additions made here do not
            /// fire it.
            /// </summary>
            internal PrincipalDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                // Schema here binds to the table schema inherited from the base, because
                // CreateInstance passes it where a DBI_Table is expected, and not to the outer
                // static Schema. InitColumns receives this table before any column is looked up
                // through F.
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			/// <summary>
			/// Internal, lazily built map from column names to DBIDataColumn objects. The row
			/// accessors go through it on every value read and write, and the Is/Set...Null helpers
			/// use it too.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// System.Data calls CreateInstance when it clones or copies a table, so the copy keeps
            /// this derived type. The copy reuses the same table schema and server as the original.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new PrincipalDataTable(Schema, Server);
            }
            /// <summary>
            /// Hidden from property browsers. It equals Rows.Count, which includes rows marked
            /// Deleted until their changes are accepted.
            /// </summary>
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Returns the row at a position in Rows, cast to PrincipalRow; the cast holds because
            /// NewRowFromBuilder creates PrincipalRow objects. An index out of range throws
            /// IndexOutOfRangeException: with Count 3, indexes 0 to 2 work and 3 throws.
            /// </summary>
            public PrincipalRow this[int index] {
                get {
                    return ((PrincipalRow)(this.Rows[index]));
                }
            }
            /// <summary>
            /// Adds an existing detached row, for example one obtained from NewRow. Rows.Add throws
            /// ArgumentException if the row already belongs to this or another table.
            /// </summary>
            public void AddPrincipalRow(PrincipalRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Creates and adds a row through the DB object of the owning dataset, passing the
            /// Principal schema entry. The table must belong to a DBDataSet: with no dataset the DB
            /// access throws NullReferenceException, and a dataset of another type makes the cast
            /// throw InvalidCastException. The returned row is cast to PrincipalRow.
            /// </summary>
            public PrincipalRow AddNewPrincipalRow() {
                return (PrincipalRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.Principal);
            }
            /// <summary>
            /// System.Data calls this whenever the table builds a row, which is how NewRow,
            /// Rows.Add(values) and loading all end up with PrincipalRow objects.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new PrincipalRow(builder);
            }
            /// <summary>
            /// Tells System.Data which row type to use when it creates arrays of rows for this
            /// table.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(PrincipalRow);
            }
            /// <summary>
            /// Detaches the row from the table at once. Unlike DataRow.Delete, it leaves no row in
            /// the Deleted state behind, so a later update has no deletion to send for it.
            /// </summary>
            public void RemovePrincipalRow(PrincipalRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the five Principal columns by name when it is constructed. A name missing
            /// from Columns yields a null field, because the collection indexer returns null for
            /// unknown names and casting null succeeds.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn RoleID;
                public readonly DBIDataColumn UserID;
                /// <summary>
                /// Runs on the first F read after table construction and again on the first read
                /// after any column change. The resulting field values stay fixed for the life of
                /// this accessor.
                /// </summary>
                public FAccessor(PrincipalDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    Desc = (DBIDataColumn)t.Columns["Desc"];
                    Comment = (DBIDataColumn)t.Columns["Comment"];
                    RoleID = (DBIDataColumn)t.Columns["RoleID"];
                    UserID = (DBIDataColumn)t.Columns["UserID"];
                }
            }
            #endregion
        }
        #endregion PrincipalDataTable
        #region PrincipalDataRow
        /// <summary>
        /// Typed row for Principal. Parent and child navigation goes through the static Path
        /// object, while value access goes through the lazily built F accessor of this row.
        /// </summary>
        [Invariant]
        public class PrincipalRow : DataRow {
            /// <summary>
            /// Per-row value accessor cache. Nothing here resets it, unlike the table-level cache,
            /// so it keeps the table reference captured when it was first built.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor that PrincipalDataTable.NewRowFromBuilder calls. The builder
            /// binds the new row to the table that requested it.
            /// </summary>
            internal PrincipalRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Follows the RoleID column to the Role row it references. A new path object is built
            /// on each call from Path.T.Principal.F.RoleID, and the result of GetParentRow is cast
            /// to RoleRow.
            /// </summary>
            public RoleRow RoleIDParentRow {
                get {
                    return ((RoleRow)Path.T.Principal.F.RoleID.GetParentRow(this));
                }
            }
            /// <summary>
            /// Same navigation for the UserID column, ending at a User row.
            /// </summary>
            public UserRow UserIDParentRow {
                get {
                    return ((UserRow)(Path.T.Principal.F.UserID.GetParentRow(this)));
                }
            }
            /// <summary>
            /// DataRow.IsNull on the Desc column. Check it before reading F.Desc, whose getter
            /// turns an InvalidCastException into StrongTypingException.
            /// </summary>
            public bool IsDescNull() {
                return this.IsNull(((PrincipalDataTable)Table).F.Desc);
            }
            /// <summary>
            /// Writes DBNull into Desc, since Convert.DBNull is DBNull.Value. If the column
            /// disallows nulls, System.Data throws NoNullAllowedException here.
            /// </summary>
            public void SetDescNull() {
                this[((PrincipalDataTable)Table).F.Desc] = System.Convert.DBNull;
            }
            /// <summary>
            /// Same null test for Comment, the other optional text column of Principal.
            /// </summary>
            public bool IsCommentNull() {
                return this.IsNull(((PrincipalDataTable)Table).F.Comment);
            }
            public void SetCommentNull() {
                this[((PrincipalDataTable)Table).F.Comment] = System.Convert.DBNull;
            }
            /// <summary>
            /// RoleID has null helpers, so a Principal row may carry no role reference. Test with
            /// IsRoleIDNull before reading F.RoleID or calling RoleIDParentRow.
            /// </summary>
            public bool IsRoleIDNull() {
                return this.IsNull(((PrincipalDataTable)Table).F.RoleID);
            }
            public void SetRoleIDNull() {
                this[((PrincipalDataTable)Table).F.RoleID] = System.Convert.DBNull;
            }
            /// <summary>
            /// UserID is optional in the same way as RoleID, so a Principal row can reference a
            /// role, a user, both or neither, as far as these helpers go.
            /// </summary>
            public bool IsUserIDNull() {
                return this.IsNull(((PrincipalDataTable)Table).F.UserID);
            }
            public void SetUserIDNull() {
                this[((PrincipalDataTable)Table).F.UserID] = System.Convert.DBNull;
            }
            /// <summary>
            /// Returns the Role rows whose PrincipalID points at this row; the path is rooted at
            /// Role because the link is stored in the Role table. The cast to RoleRow[] needs the
            /// returned array's runtime type to be RoleRow[]. An array created as DataRow[] fails
            /// the cast even when every element is a RoleRow.
            /// </summary>
            public RoleRow[] GetRolePrincipalIDChildRows() {
                return (RoleRow[])Path.T.Role.F.PrincipalID.GetChildRows(this);
            }
            /// <summary>
            /// Permission rows that reference this principal through Permission.PrincipalID. The
            /// same array cast rule applies.
            /// </summary>
            public PermissionRow[] GetPermissionPrincipalIDChildRows() {
                return (PermissionRow[])Path.T.Permission.F.PrincipalID.GetChildRows(this);
            }
            /// <summary>
            /// User rows that reference this principal through User.PrincipalID. With
            /// GetPrincipalUserIDChildRows on UserRow, this makes the link navigable in both
            /// directions.
            /// </summary>
            public UserRow[] GetUserPrincipalIDChildRows() {
                return (UserRow[])Path.T.User.F.PrincipalID.GetChildRows(this);
            }
            /// <summary>
            /// Builds the value accessor on first use, capturing the row's table at that moment.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Reads and writes Principal values for one row. Getters fetch the raw value through
            /// the table column and convert it with the schema column's EffectiveType to the
            /// property type. Setters store the given value through the table column without that
            /// conversion.
            /// </summary>
            [Invariant]
            public class FAccessor {
                /// <summary>
                /// Table captured at construction. A DataRow keeps the table it was built for, so
                /// this reference stays the same for the row's lifetime.
                /// </summary>
                private readonly PrincipalDataTable this_table;
                private readonly PrincipalRow this_row;
                /// <summary>
                /// The cast to PrincipalDataTable holds for rows created by PrincipalDataTable.
                /// </summary>
                public FAccessor(PrincipalRow this_row){
                    this_table = (PrincipalDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only here, so Id can be changed only through the table column itself. There
                /// is no try/catch, so a value that cannot be converted or cast to Guid surfaces as
                /// a plain InvalidCastException.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Optional column. The getter turns an InvalidCastException from the conversion or
                /// the cast into StrongTypingException, keeping the original as the inner
                /// exception.
                /// </summary>
                public string Desc {
                    get {
                        try {
                            return ((string)Schema.T.Principal.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    // Stores the string as given. To clear the column to DBNull, use SetDescNull
                    // on the row.
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                /// <summary>
                /// Same optional pattern as Desc: a failing conversion or cast becomes
                /// StrongTypingException, and IsCommentNull and SetCommentNull handle the null
                /// state.
                /// </summary>
                public string Comment {
                    get {
                        try {
                            return ((string)Schema.T.Principal.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
                /// <summary>
                /// Read-only Guid reference to a Role row. It is wrapped like Desc because RoleID
                /// may be DBNull, and having no setter means the reference is changed through the
                /// table column.
                /// </summary>
                public System.Guid RoleID {
                    get {
                        try {
                            return ((System.Guid)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Guid)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                }
                /// <summary>
                /// Read-only Guid reference to a User row, with the same null wrapping as RoleID.
                /// </summary>
                public System.Guid UserID {
                    get {
                        try {
                            return ((System.Guid)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion PrincipalRow
        #region TableClass RoleDataTable
        /// <summary>
        /// Typed DataTable for Role, with the five columns Id, PrincipalID, Code, Class and
        /// IsBuiltInRole. Its creation, caching, row handling and cloning follow the same rules as
        /// PrincipalDataTable.
        /// </summary>
        [Invariant]
        public class RoleDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache. It is cleared by the Columns change handler so that F
            /// resolves the names again after any column change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_Role factory delegate and
            /// CreateInstance. Columns are set up before the reset handler is attached.
            /// </summary>
            internal RoleDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the derived type when System.Data clones or copies the table, reusing the same
            /// schema and server.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new RoleDataTable(Schema, Server);
            }
            /// <summary>
            /// Rows.Count, counting rows marked Deleted until their changes are accepted.
            /// </summary>
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to RoleRow. An index outside 0 to Count-1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public RoleRow this[int index] {
                get {
                    return ((RoleRow)(this.Rows[index]));
                }
            }
            /// <summary>
            /// Adds a detached row. Rows.Add throws ArgumentException if the row already belongs to
            /// a table.
            /// </summary>
            public void AddRoleRow(RoleRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Creates and adds a Role row through the DB object of the owning DBDataSet. With no
            /// dataset it throws NullReferenceException, and with a non-DBDataSet dataset it throws
            /// InvalidCastException.
            /// </summary>
            public RoleRow AddNewRoleRow() {
                return (RoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.Role);
            }
            /// <summary>
            /// Makes every row this table builds a RoleRow, which the indexer and the Path
            /// navigation casts depend on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new RoleRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(RoleRow);
            }
            /// <summary>
            /// Detaches immediately instead of marking the row Deleted, so no deletion is recorded
            /// for a later update.
            /// </summary>
            public void RemoveRoleRow(RoleRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the five Role columns by name. Missing names give null fields rather than
            /// exceptions.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn PrincipalID;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Class;
                public readonly DBIDataColumn IsBuiltInRole;
                public FAccessor(RoleDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
                    Code = (DBIDataColumn)t.Columns["Code"];
                    Class = (DBIDataColumn)t.Columns["Class"];
                    IsBuiltInRole = (DBIDataColumn)t.Columns["IsBuiltInRole"];
                }
            }
            #endregion
        }
        #endregion RoleDataTable
        #region RoleDataRow
        /// <summary>
        /// Typed row for Role. It has no Is/Set...Null helpers, and none of its getters catch
        /// InvalidCastException, so a value that fails to convert surfaces directly from the
        /// conversion or the cast.
        /// </summary>
        [Invariant]
        public class RoleRow : DataRow {
            private FAccessor _F;
            internal RoleRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Follows Role.PrincipalID to the Principal row it references, building a new path
            /// object on each call.
            /// </summary>
            public PrincipalRow PrincipalIDParentRow {
                get {
                    return ((PrincipalRow)Path.T.Role.F.PrincipalID.GetParentRow(this));
                }
            }
            /// <summary>
            /// UserRole rows whose RoleID points at this role. The cast to UserRoleRow[] needs the
            /// returned array's runtime type to be UserRoleRow[].
            /// </summary>
            public UserRoleRow[] GetUserRoleRoleIDChildRows() {
                return (UserRoleRow[])Path.T.UserRole.F.RoleID.GetChildRows(this);
            }
            /// <summary>
            /// Principal rows whose RoleID points at this role. Together with PrincipalIDParentRow,
            /// Role and Principal reference each other through two separate columns.
            /// </summary>
            public PrincipalRow[] GetPrincipalRoleIDChildRows() {
                return (PrincipalRow[])Path.T.Principal.F.RoleID.GetChildRows(this);
            }
            /// <summary>
            /// Lazily built per-row value accessor. Nothing in this class resets it.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one Role row. Getters convert through the schema column's
            /// EffectiveType, and setters store the given value directly.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly RoleDataTable this_table;
                private readonly RoleRow this_row;
                public FAccessor(RoleRow this_row){
                    this_table = (RoleDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key, converted without a null wrapper.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Read-only reference to the owning Principal. Changing it means writing the table
                /// column directly.
                /// </summary>
                public System.Guid PrincipalID {
                    get {
                        return ((System.Guid)Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Read and write text value. The getter has no null wrapper, so a failed
                /// conversion or cast throws InvalidCastException directly.
                /// </summary>
                public string Code {
                    get {
                        return ((string)Schema.T.Role.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                /// <summary>
                /// Signed byte, range -128 to 127. A caller holding a wider number must cast it:
                /// (sbyte)200 gives -56 in an unchecked context and throws OverflowException in a
                /// checked one, before the setter ever runs.
                /// </summary>
                public System.SByte Class {
                    get {
                        return ((System.SByte)Schema.T.Role.F.Class.EffectiveType.GenericAsNativeType(this_table.F.Class[this_row], typeof(System.SByte)));
                    }
                    set {
                        this_table.F.Class[this_row] = value;
                    }
                }
                /// <summary>
                /// Read-only flag. The cast to bool means a value that does not convert to a
                /// boolean throws InvalidCastException.
                /// </summary>
                public bool IsBuiltInRole {
                    get {
                        return ((bool)Schema.T.Role.F.IsBuiltInRole.EffectiveType.GenericAsNativeType(this_table.F.IsBuiltInRole[this_row], typeof(bool)));
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion RoleDataRow
        #region TableClass UserRoleDataTable
        /// <summary>
        /// Typed DataTable for UserRole, with the three columns Id, RoleID and UserID. Each row
        /// references one Role and one User through those two Guid columns.
        /// </summary>
        [Invariant]
        public class UserRoleDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor used by the DBI_UserRole factory delegate and CreateInstance.
            /// Columns are set up before the handler is attached.
            /// </summary>
            internal UserRoleDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the UserRoleDataTable type across clone and copy.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new UserRoleDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to UserRoleRow, valid for indexes 0 to Count-1.
            /// </summary>
            public UserRoleRow this[int index] {
                get {
                    return ((UserRoleRow)(this.Rows[index]));
                }
            }
            public void AddUserRoleRow(UserRoleRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new UserRole row through the DB object of the owning DBDataSet, with the same
            /// dataset requirements as the other AddNew methods.
            /// </summary>
            public UserRoleRow AddNewUserRoleRow() {
                return (UserRoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.UserRole);
            }
            /// <summary>
            /// Builds UserRoleRow objects for every new row of this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new UserRoleRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(UserRoleRow);
            }
            /// <summary>
            /// Removes and detaches immediately, recording no deletion.
            /// </summary>
            public void RemoveUserRoleRow(UserRoleRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the three UserRole columns by name, giving null for any that are missing.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn RoleID;
                public readonly DBIDataColumn UserID;
                public FAccessor(UserRoleDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    RoleID = (DBIDataColumn)t.Columns["RoleID"];
                    UserID = (DBIDataColumn)t.Columns["UserID"];
                }
            }
            #endregion
        }
        #endregion UserRoleDataTable
        #region UserRoleDataRow
        /// <summary>
        /// Typed row for UserRole. Both of its references point outward, to Role and to User, and
        /// no table navigates to it as a parent from here.
        /// </summary>
        [Invariant]
        public class UserRoleRow : DataRow {
            private FAccessor _F;
            internal UserRoleRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Follows UserRole.RoleID to the referenced Role row.
            /// </summary>
            public RoleRow RoleIDParentRow {
                get {
                    return ((RoleRow)Path.T.UserRole.F.RoleID.GetParentRow(this));
                }
            }
            /// <summary>
            /// Follows UserRole.UserID to the referenced User row.
            /// </summary>
            public UserRow UserIDParentRow {
                get {
                    return ((UserRow)(Path.T.UserRole.F.UserID.GetParentRow(this)));
                }
            }
            /// <summary>
            /// Per-row accessor, built on first use and then kept.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one UserRole row. Unlike the Principal references, both
            /// references here can be written through it.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly UserRoleDataTable this_table;
                private readonly UserRoleRow this_row;
                public FAccessor(UserRoleRow this_row){
                    this_table = (UserRoleDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key with no null wrapper.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.UserRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Settable reference to a Role. The Guid is stored as given, and any check that it
                /// matches an existing Role row is not made here, since EnforceConstraints is off
                /// on the dataset.
                /// </summary>
                public System.Guid RoleID {
                    get {
                        return ((System.Guid)Schema.T.UserRole.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.RoleID[this_row] = value;
                    }
                }
                /// <summary>
                /// Settable reference to a User, stored the same way as RoleID.
                /// </summary>
                public System.Guid UserID {
                    get {
                        return ((System.Guid)Schema.T.UserRole.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.UserID[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion UserRoleDataRow
        #region TableClass UserDataTable
        /// <summary>
        /// Typed DataTable for User, with the six columns Id, PrincipalID, ScopeName, UserName,
        /// ContactID and Hidden. It follows the same creation, caching and row rules as the other
        /// typed tables.
        /// </summary>
        [Invariant]
        public class UserDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared by the Columns change handler.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_User factory delegate and
            /// CreateInstance.
            /// </summary>
            internal UserDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the UserDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new UserDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to UserRow. An index outside 0 to Count-1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public UserRow this[int index] {
                get {
                    return ((UserRow)(this.Rows[index]));
                }
            }
            public void AddUserRow(UserRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new User row through the DB object of the owning DBDataSet. The table must be
            /// inside such a dataset.
            /// </summary>
            public UserRow AddNewUserRow() {
                return (UserRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.User);
            }
            /// <summary>
            /// Makes System.Data build UserRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new UserRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(UserRow);
            }
            /// <summary>
            /// Detaches immediately. Use DataRow.Delete instead when the removal must be recorded
            /// as a deletion.
            /// </summary>
            public void RemoveUserRow(UserRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the six User columns by name, giving null for any that are missing.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn PrincipalID;
                public readonly DBIDataColumn ScopeName;
                public readonly DBIDataColumn UserName;
                public readonly DBIDataColumn ContactID;
                public readonly DBIDataColumn Hidden;
                public FAccessor(UserDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
                    ScopeName = (DBIDataColumn)t.Columns["ScopeName"];
                    UserName = (DBIDataColumn)t.Columns["UserName"];
                    ContactID = (DBIDataColumn)t.Columns["ContactID"];
                    Hidden = (DBIDataColumn)t.Columns["Hidden"];
                }
            }
            #endregion
        }
        #endregion UserDataTable
        #region UserDataRow
        /// <summary>
        /// Typed row for User. It references a Principal and a Contact, and UserRole,
        /// UserPermission and Principal rows can reference it.
        /// </summary>
        [Invariant]
        public class UserRow : DataRow {
            private FAccessor _F;
            internal UserRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Follows User.PrincipalID to the Principal row it references.
            /// </summary>
            public PrincipalRow PrincipalIDParentRow {
                get {
                    return ((PrincipalRow)Path.T.User.F.PrincipalID.GetParentRow(this));
                }
            }
            /// <summary>
            /// Follows User.ContactID to the Contact row it references.
            /// </summary>
            public ContactRow ContactIDParentRow {
                get {
                    return ((ContactRow)Path.T.User.F.ContactID.GetParentRow(this));
                }
            }
            /// <summary>
            /// ScopeName is optional. Test it here before reading F.ScopeName to avoid the
            /// StrongTypingException path.
            /// </summary>
            public bool IsScopeNameNull() {
                return this.IsNull(((UserDataTable)Table).F.ScopeName);
            }
            /// <summary>
            /// Clears ScopeName to DBNull. If the column disallows nulls, System.Data throws
            /// NoNullAllowedException.
            /// </summary>
            public void SetScopeNameNull() {
                this[((UserDataTable)Table).F.ScopeName] = System.Convert.DBNull;
            }
            /// <summary>
            /// Hidden is an optional date. DBNull here means no date is stored, and F.Hidden would
            /// throw StrongTypingException.
            /// </summary>
            public bool IsHiddenNull() {
                return this.IsNull(((UserDataTable)Table).F.Hidden);
            }
            public void SetHiddenNull() {
                this[((UserDataTable)Table).F.Hidden] = System.Convert.DBNull;
            }
            /// <summary>
            /// UserRole rows whose UserID points at this user, cast to UserRoleRow[].
            /// </summary>
            public UserRoleRow[] GetUserRoleUserIDChildRows() {
                return (UserRoleRow[])Path.T.UserRole.F.UserID.GetChildRows(this);
            }
            /// <summary>
            /// UserPermission rows whose UserID points at this user. The cast needs the returned
            /// array's runtime type to be UserPermissionRow[].
            /// </summary>
            public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
                return (UserPermissionRow[])Path.T.UserPermission.F.UserID.GetChildRows(this);
            }
            /// <summary>
            /// Principal rows whose UserID points at this user, the reverse of
            /// PrincipalRow.UserIDParentRow.
            /// </summary>
            public PrincipalRow[] GetPrincipalUserIDChildRows() {
                return (PrincipalRow[])Path.T.Principal.F.UserID.GetChildRows(this);
            }
            /// <summary>
            /// Per-row value accessor, built on first use.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one User row. ScopeName and Hidden are the only properties that
            /// wrap conversion failures as StrongTypingException.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly UserDataTable this_table;
                private readonly UserRow this_row;
                public FAccessor(UserRow this_row){
                    this_table = (UserDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Read-only reference to the owning Principal, with no null wrapper.
                /// </summary>
                public System.Guid PrincipalID {
                    get {
                        return ((System.Guid)Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Optional text. An InvalidCastException from the conversion or cast becomes
                /// StrongTypingException with the original as the inner exception.
                /// </summary>
                public string ScopeName {
                    get {
                        try {
                            return ((string)Schema.T.User.F.ScopeName.EffectiveType.GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    set {
                        this_table.F.ScopeName[this_row] = value;
                    }
                }
                /// <summary>
                /// Required text as far as this accessor goes: there is no null wrapper, so a
                /// failing conversion throws InvalidCastException directly.
                /// </summary>
                public string UserName {
                    get {
                        return ((string)Schema.T.User.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.UserName[this_row] = value;
                    }
                }
                /// <summary>
                /// Settable reference to a Contact row, stored as given.
                /// </summary>
                public System.Guid ContactID {
                    get {
                        return ((System.Guid)Schema.T.User.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.ContactID[this_row] = value;
                    }
                }
                /// <summary>
                /// Optional DateTime. DBNull cannot become a DateTime, and an InvalidCastException
                /// from that is reported as StrongTypingException, so call IsHiddenNull first.
                /// </summary>
                public System.DateTime Hidden {
                    get {
                        try {
                            return ((System.DateTime)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    // Stores the DateTime as given. To clear the column, use SetHiddenNull.
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion UserDataRow
        #region TableClass LicenseDataTable
        /// <summary>
        /// Typed DataTable for License, with eleven columns and no references to other tables in
        /// this schema. Creation, caching and cloning follow the same rules as the other typed
        /// tables.
        /// </summary>
        [Invariant]
        public class LicenseDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_License factory delegate and
            /// CreateInstance.
            /// </summary>
            internal LicenseDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the LicenseDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new LicenseDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to LicenseRow, valid for indexes 0 to Count-1.
            /// </summary>
            public LicenseRow this[int index] {
                get {
                    return ((LicenseRow)(this.Rows[index]));
                }
            }
            public void AddLicenseRow(LicenseRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new License row through the DB object of the owning DBDataSet.
            /// </summary>
            public LicenseRow AddNewLicenseRow() {
                return (LicenseRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.License);
            }
            /// <summary>
            /// Makes System.Data build LicenseRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new LicenseRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(LicenseRow);
            }
            /// <summary>
            /// Detaches immediately, without recording a deletion.
            /// </summary>
            public void RemoveLicenseRow(LicenseRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the eleven License columns by name. One of them is itself named License, so
            /// inside this accessor License means the column and not the table.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn License;
                public readonly DBIDataColumn ApplicationID;
                public readonly DBIDataColumn ApplicationName;
                public readonly DBIDataColumn Expiry;
                public readonly DBIDataColumn ExpiryModel;
                public readonly DBIDataColumn ExpiryModelName;
                public readonly DBIDataColumn LicenseCount;
                public readonly DBIDataColumn LicenseModel;
                public readonly DBIDataColumn LicenseModelName;
                public readonly DBIDataColumn LicenseID;
                /// <summary>
                /// Missing names give null fields. With eleven lookups, a renamed column shows up
                /// only when that field is used.
                /// </summary>
                public FAccessor(LicenseDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    License = (DBIDataColumn)t.Columns["License"];
                    ApplicationID = (DBIDataColumn)t.Columns["ApplicationID"];
                    ApplicationName = (DBIDataColumn)t.Columns["ApplicationName"];
                    Expiry = (DBIDataColumn)t.Columns["Expiry"];
                    ExpiryModel = (DBIDataColumn)t.Columns["ExpiryModel"];
                    ExpiryModelName = (DBIDataColumn)t.Columns["ExpiryModelName"];
                    LicenseCount = (DBIDataColumn)t.Columns["LicenseCount"];
                    LicenseModel = (DBIDataColumn)t.Columns["LicenseModel"];
                    LicenseModelName = (DBIDataColumn)t.Columns["LicenseModelName"];
                    LicenseID = (DBIDataColumn)t.Columns["LicenseID"];
                }
            }
            #endregion
        }
        #endregion LicenseDataTable
        #region LicenseDataRow
        /// <summary>
        /// Typed row for License. Only Expiry has null helpers, and none of the columns link to
        /// another table, so there are no parent or child methods.
        /// </summary>
        [Invariant]
        public class LicenseRow : DataRow {
            private FAccessor _F;
            internal LicenseRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Test this before reading F.Expiry, the only License getter that wraps conversion
            /// failures.
            /// </summary>
            public bool IsExpiryNull() {
                return this.IsNull(((LicenseDataTable)Table).F.Expiry);
            }
            /// <summary>
            /// Clears Expiry to DBNull. If the column disallows nulls, System.Data throws
            /// NoNullAllowedException.
            /// </summary>
            public void SetExpiryNull() {
                this[((LicenseDataTable)Table).F.Expiry] = System.Convert.DBNull;
            }
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one License row. It mixes Guid, string, int, Int16, Int64 and
            /// DateTime columns, and each getter casts to its own type after the EffectiveType
            /// conversion.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly LicenseDataTable this_table;
                private readonly LicenseRow this_row;
                public FAccessor(LicenseRow this_row){
                    this_table = (LicenseDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Text column named like the table. Inside this accessor, this_table.F.License is
                /// the column.
                /// </summary>
                public string License {
                    get {
                        return ((string)Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.License[this_row] = value;
                    }
                }
                /// <summary>
                /// 32-bit integer, range -2147483648 to 2147483647.
                /// </summary>
                public int ApplicationID {
                    get {
                        return ((int)Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(int)));
                    }
                    set {
                        this_table.F.ApplicationID[this_row] = value;
                    }
                }
                public string ApplicationName {
                    get {
                        return ((string)Schema.T.License.F.ApplicationName.EffectiveType.GenericAsNativeType(this_table.F.ApplicationName[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.ApplicationName[this_row] = value;
                    }
                }
                /// <summary>
                /// Optional DateTime. DBNull leads to StrongTypingException through the catch
                /// below, so check IsExpiryNull first.
                /// </summary>
                public System.DateTime Expiry {
                    get {
                        try {
                            return ((System.DateTime)Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row], typeof(System.DateTime)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    set {
                        this_table.F.Expiry[this_row] = value;
                    }
                }
                /// <summary>
                /// 16-bit value, range -32768 to 32767. For example, (short)40000 wraps to -25536
                /// in an unchecked context before it reaches the setter.
                /// </summary>
                public System.Int16 ExpiryModel {
                    get {
                        return ((System.Int16)Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row], typeof(System.Int16)));
                    }
                    set {
                        this_table.F.ExpiryModel[this_row] = value;
                    }
                }
                public string ExpiryModelName {
                    get {
                        return ((string)Schema.T.License.F.ExpiryModelName.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModelName[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.ExpiryModelName[this_row] = value;
                    }
                }
                /// <summary>
                /// 64-bit count. The cast to Int64 requires the conversion to return a boxed long
                /// exactly; a boxed int would throw InvalidCastException on unboxing.
                /// </summary>
                public System.Int64 LicenseCount {
                    get {
                        return ((System.Int64)Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row], typeof(System.Int64)));
                    }
                    set {
                        this_table.F.LicenseCount[this_row] = value;
                    }
                }
                /// <summary>
                /// 16-bit value with the same range and casting rules as ExpiryModel.
                /// </summary>
                public System.Int16 LicenseModel {
                    get {
                        return ((System.Int16)Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row], typeof(System.Int16)));
                    }
                    set {
                        this_table.F.LicenseModel[this_row] = value;
                    }
                }
                public string LicenseModelName {
                    get {
                        return ((string)Schema.T.License.F.LicenseModelName.EffectiveType.GenericAsNativeType(this_table.F.LicenseModelName[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.LicenseModelName[this_row] = value;
                    }
                }
                /// <summary>
                /// 64-bit identifier, stored as given by the setter and read back through the
                /// EffectiveType conversion.
                /// </summary>
                public System.Int64 LicenseID {
                    get {
                        return ((System.Int64)Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row], typeof(System.Int64)));
                    }
                    set {
                        this_table.F.LicenseID[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion LicenseDataRow
        #region TableClass DatabaseHistoryDataTable
        /// <summary>
        /// Typed DataTable for DatabaseHistory, with the four columns Id, EntryDate, Subject and
        /// Description, and no links to other tables.
        /// </summary>
        [Invariant]
        public class DatabaseHistoryDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_DatabaseHistory factory delegate and
            /// CreateInstance.
            /// </summary>
            internal DatabaseHistoryDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the DatabaseHistoryDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new DatabaseHistoryDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to DatabaseHistoryRow.
            /// </summary>
            public DatabaseHistoryRow this[int index] {
                get {
                    return ((DatabaseHistoryRow)(this.Rows[index]));
                }
            }
            public void AddDatabaseHistoryRow(DatabaseHistoryRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new DatabaseHistory row through the DB object of the owning DBDataSet.
            /// </summary>
            public DatabaseHistoryRow AddNewDatabaseHistoryRow() {
                return (DatabaseHistoryRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.DatabaseHistory);
            }
            /// <summary>
            /// Makes System.Data build DatabaseHistoryRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DatabaseHistoryRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(DatabaseHistoryRow);
            }
            /// <summary>
            /// Detaches immediately, recording no deletion.
            /// </summary>
            public void RemoveDatabaseHistoryRow(DatabaseHistoryRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the four DatabaseHistory columns by name, giving null for any that are
            /// missing.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn EntryDate;
                public readonly DBIDataColumn Subject;
                public readonly DBIDataColumn Description;
                public FAccessor(DatabaseHistoryDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
                    Subject = (DBIDataColumn)t.Columns["Subject"];
                    Description = (DBIDataColumn)t.Columns["Description"];
                }
            }
            #endregion
        }
        #endregion DatabaseHistoryDataTable
        #region DatabaseHistoryDataRow
        /// <summary>
        /// Typed row for DatabaseHistory. Description is its only optional column.
        /// </summary>
        [Invariant]
        public class DatabaseHistoryRow : DataRow {
            private FAccessor _F;
            internal DatabaseHistoryRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Test this before reading F.Description to avoid the StrongTypingException path.
            /// </summary>
            public bool IsDescriptionNull() {
                return this.IsNull(((DatabaseHistoryDataTable)Table).F.Description);
            }
            /// <summary>
            /// Clears Description to DBNull, subject to the column's AllowDBNull setting.
            /// </summary>
            public void SetDescriptionNull() {
                this[((DatabaseHistoryDataTable)Table).F.Description] = System.Convert.DBNull;
            }
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one DatabaseHistory row.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly DatabaseHistoryDataTable this_table;
                private readonly DatabaseHistoryRow this_row;
                public FAccessor(DatabaseHistoryRow this_row){
                    this_table = (DatabaseHistoryDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.DatabaseHistory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Required DateTime with no null wrapper, so a DBNull value throws
                /// InvalidCastException directly.
                /// </summary>
                public System.DateTime EntryDate {
                    get {
                        return ((System.DateTime)Schema.T.DatabaseHistory.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime)));
                    }
                    set {
                        this_table.F.EntryDate[this_row] = value;
                    }
                }
                /// <summary>
                /// Required text, read through the EffectiveType conversion and written as given.
                /// </summary>
                public string Subject {
                    get {
                        return ((string)Schema.T.DatabaseHistory.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.Subject[this_row] = value;
                    }
                }
                /// <summary>
                /// Optional text. Conversion failures become StrongTypingException with the
                /// original exception kept inside.
                /// </summary>
                public string Description {
                    get {
                        try {
                            return ((string)Schema.T.DatabaseHistory.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    set {
                        this_table.F.Description[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion DatabaseHistoryDataRow
        #region TableClass PermissionDataTable
        /// <summary>
        /// Typed DataTable for Permission, with the three columns Id, PrincipalID and
        /// PermissionPathPattern. Each row references one Principal.
        /// </summary>
        [Invariant]
        public class PermissionDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_Permission factory delegate and
            /// CreateInstance.
            /// </summary>
            internal PermissionDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the PermissionDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new PermissionDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to PermissionRow.
            /// </summary>
            public PermissionRow this[int index] {
                get {
                    return ((PermissionRow)(this.Rows[index]));
                }
            }
            public void AddPermissionRow(PermissionRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new Permission row through the DB object of the owning DBDataSet.
            /// </summary>
            public PermissionRow AddNewPermissionRow() {
                return (PermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.Permission);
            }
            /// <summary>
            /// Makes System.Data build PermissionRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new PermissionRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(PermissionRow);
            }
            /// <summary>
            /// Detaches immediately, recording no deletion.
            /// </summary>
            public void RemovePermissionRow(PermissionRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the three Permission columns by name, giving null for any that are missing.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn PrincipalID;
                public readonly DBIDataColumn PermissionPathPattern;
                public FAccessor(PermissionDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
                    PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
                }
            }
            #endregion
        }
        #endregion PermissionDataTable
        #region PermissionDataRow
        /// <summary>
        /// Typed row for Permission. It has no optional columns and a single parent reference.
        /// </summary>
        [Invariant]
        public class PermissionRow : DataRow {
            private FAccessor _F;
            internal PermissionRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Follows Permission.PrincipalID to the Principal row, the reverse of
            /// PrincipalRow.GetPermissionPrincipalIDChildRows.
            /// </summary>
            public PrincipalRow PrincipalIDParentRow {
                get {
                    return ((PrincipalRow)Path.T.Permission.F.PrincipalID.GetParentRow(this));
                }
            }
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one Permission row.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly PermissionDataTable this_table;
                private readonly PermissionRow this_row;
                public FAccessor(PermissionRow this_row){
                    this_table = (PermissionDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Settable reference to a Principal, unlike the read-only PrincipalID on Role and
                /// User rows.
                /// </summary>
                public System.Guid PrincipalID {
                    get {
                        return ((System.Guid)Schema.T.Permission.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.PrincipalID[this_row] = value;
                    }
                }
                /// <summary>
                /// Required text pattern, stored and read back as a string without any
                /// interpretation here.
                /// </summary>
                public string PermissionPathPattern {
                    get {
                        return ((string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.PermissionPathPattern[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion PermissionDataRow
        #region TableClass ContactDataTable
        /// <summary>
        /// Typed DataTable for Contact. This schema gives it only the Id column, which User rows
        /// reference through ContactID.
        /// </summary>
        [Invariant]
        public class ContactDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_Contact factory delegate and
            /// CreateInstance.
            /// </summary>
            internal ContactDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the ContactDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new ContactDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to ContactRow.
            /// </summary>
            public ContactRow this[int index] {
                get {
                    return ((ContactRow)(this.Rows[index]));
                }
            }
            public void AddContactRow(ContactRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new Contact row through the DB object of the owning DBDataSet.
            /// </summary>
            public ContactRow AddNewContactRow() {
                return (ContactRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.Contact);
            }
            /// <summary>
            /// Makes System.Data build ContactRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ContactRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(ContactRow);
            }
            /// <summary>
            /// Detaches immediately, recording no deletion.
            /// </summary>
            public void RemoveContactRow(ContactRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the single Id column, which is null if the table has no column of that
            /// name.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public FAccessor(ContactDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                }
            }
            #endregion
        }
        #endregion ContactDataTable
        #region ContactDataRow
        /// <summary>
        /// Typed row for Contact, whose only navigation leads to the User rows that reference it.
        /// </summary>
        [Invariant]
        public class ContactRow : DataRow {
            private FAccessor _F;
            internal ContactRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// User rows whose ContactID points at this contact, cast to UserRow[].
            /// </summary>
            public UserRow[] GetUserContactIDChildRows() {
                return (UserRow[])Path.T.User.F.ContactID.GetChildRows(this);
            }
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one Contact row. It exposes only the read-only key.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly ContactDataTable this_table;
                private readonly ContactRow this_row;
                public FAccessor(ContactRow this_row){
                    this_table = (ContactDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key, converted without a null wrapper.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.Contact.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion ContactDataRow
        #region TableClass UserPermissionDataTable
        /// <summary>
        /// Typed DataTable for UserPermission, with the three columns Id, UserID and
        /// PermissionPathPattern. It mirrors Permission but references a User instead of a
        /// Principal.
        /// </summary>
        [Invariant]
        public class UserPermissionDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_UserPermission factory delegate and
            /// CreateInstance.
            /// </summary>
            internal UserPermissionDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the UserPermissionDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new UserPermissionDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to UserPermissionRow.
            /// </summary>
            public UserPermissionRow this[int index] {
                get {
                    return ((UserPermissionRow)(this.Rows[index]));
                }
            }
            public void AddUserPermissionRow(UserPermissionRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new UserPermission row through the DB object of the owning DBDataSet.
            /// </summary>
            public UserPermissionRow AddNewUserPermissionRow() {
                return (UserPermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.UserPermission);
            }
            /// <summary>
            /// Makes System.Data build UserPermissionRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new UserPermissionRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(UserPermissionRow);
            }
            /// <summary>
            /// Detaches immediately, recording no deletion.
            /// </summary>
            public void RemoveUserPermissionRow(UserPermissionRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the three UserPermission columns by name, giving null for any that are
            /// missing.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn UserID;
                public readonly DBIDataColumn PermissionPathPattern;
                public FAccessor(UserPermissionDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    UserID = (DBIDataColumn)t.Columns["UserID"];
                    PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
                }
            }
            #endregion
        }
        #endregion UserPermissionDataTable
        #region UserPermissionDataRow
        /// <summary>
        /// Typed row for UserPermission, with one parent reference to User and no optional columns.
        /// </summary>
        [Invariant]
        public class UserPermissionRow : DataRow {
            private FAccessor _F;
            internal UserPermissionRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Follows UserPermission.UserID to the referenced User row.
            /// </summary>
            public UserRow UserIDParentRow {
                get {
                    return ((UserRow)(Path.T.UserPermission.F.UserID.GetParentRow(this)));
                }
            }
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one UserPermission row.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly UserPermissionDataTable this_table;
                private readonly UserPermissionRow this_row;
                public FAccessor(UserPermissionRow this_row){
                    this_table = (UserPermissionDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.UserPermission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Settable reference to a User row, stored as given.
                /// </summary>
                public System.Guid UserID {
                    get {
                        return ((System.Guid)Schema.T.UserPermission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.UserID[this_row] = value;
                    }
                }
                /// <summary>
                /// Required text pattern, read through the EffectiveType conversion.
                /// </summary>
                public string PermissionPathPattern {
                    get {
                        return ((string)Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.PermissionPathPattern[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion UserPermissionDataRow
        #region TableClass BackupFileNameDataTable
        /// <summary>
        /// Typed DataTable for BackupFileName, with the four columns Id, LastBackupDate, FileName
        /// and Comment, and no links to other tables.
        /// </summary>
        [Invariant]
        public class BackupFileNameDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache, cleared on any Columns change.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// Internal constructor reached through the DBI_BackupFileName factory delegate and
            /// CreateInstance.
            /// </summary>
            internal BackupFileNameDataTable(DBI_Table tableSchema, DBI.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
            /// <summary>
            /// Keeps the BackupFileNameDataTable type when the table is cloned or copied.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new BackupFileNameDataTable(Schema, Server);
            }
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Position-based access cast to BackupFileNameRow.
            /// </summary>
            public BackupFileNameRow this[int index] {
                get {
                    return ((BackupFileNameRow)(this.Rows[index]));
                }
            }
            public void AddBackupFileNameRow(BackupFileNameRow row) {
                this.Rows.Add(row);
            }
            /// <summary>
            /// Adds a new BackupFileName row through the DB object of the owning DBDataSet.
            /// </summary>
            public BackupFileNameRow AddNewBackupFileNameRow() {
                return (BackupFileNameRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.BackupFileName);
            }
            /// <summary>
            /// Makes System.Data build BackupFileNameRow objects for this table.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new BackupFileNameRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(BackupFileNameRow);
            }
            /// <summary>
            /// Detaches immediately, recording no deletion.
            /// </summary>
            public void RemoveBackupFileNameRow(BackupFileNameRow row) {
                this.Rows.Remove(row);
            }
            #region AccessorClass
            /// <summary>
            /// Resolves the four BackupFileName columns by name, giving null for any that are
            /// missing.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn LastBackupDate;
                public readonly DBIDataColumn FileName;
                public readonly DBIDataColumn Comment;
                public FAccessor(BackupFileNameDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    LastBackupDate = (DBIDataColumn)t.Columns["LastBackupDate"];
                    FileName = (DBIDataColumn)t.Columns["FileName"];
                    Comment = (DBIDataColumn)t.Columns["Comment"];
                }
            }
            #endregion
        }
        #endregion BackupFileNameDataTable
        #region BackupFileNameDataRow
        /// <summary>
        /// Typed row for BackupFileName. LastBackupDate and Comment are its optional columns.
        /// </summary>
        [Invariant]
        public class BackupFileNameRow : DataRow {
            private FAccessor _F;
            internal BackupFileNameRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Test this before reading F.LastBackupDate. DBNull there means no date is stored.
            /// </summary>
            public bool IsLastBackupDateNull() {
                return this.IsNull(((BackupFileNameDataTable)Table).F.LastBackupDate);
            }
            /// <summary>
            /// Clears LastBackupDate to DBNull, subject to the column's AllowDBNull setting.
            /// </summary>
            public void SetLastBackupDateNull() {
                this[((BackupFileNameDataTable)Table).F.LastBackupDate] = System.Convert.DBNull;
            }
            /// <summary>
            /// Null test for Comment. This Comment column belongs to BackupFileName and is
            /// unrelated to the Principal column of the same name.
            /// </summary>
            public bool IsCommentNull() {
                return this.IsNull(((BackupFileNameDataTable)Table).F.Comment);
            }
            public void SetCommentNull() {
                this[((BackupFileNameDataTable)Table).F.Comment] = System.Convert.DBNull;
            }
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #region AccessorClass
            /// <summary>
            /// Value accessor for one BackupFileName row.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly BackupFileNameDataTable this_table;
                private readonly BackupFileNameRow this_row;
                public FAccessor(BackupFileNameRow this_row){
                    this_table = (BackupFileNameDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return ((System.Guid)Schema.T.BackupFileName.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                /// <summary>
                /// Optional DateTime. DBNull ends in StrongTypingException through the catch below.
                /// </summary>
                public System.DateTime LastBackupDate {
                    get {
                        try {
                            return ((System.DateTime)Schema.T.BackupFileName.F.LastBackupDate.EffectiveType.GenericAsNativeType(this_table.F.LastBackupDate[this_row], typeof(System.DateTime)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    set {
                        this_table.F.LastBackupDate[this_row] = value;
                    }
                }
                /// <summary>
                /// Required text with no null wrapper.
                /// </summary>
                public string FileName {
                    get {
                        return ((string)Schema.T.BackupFileName.F.FileName.EffectiveType.GenericAsNativeType(this_table.F.FileName[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.FileName[this_row] = value;
                    }
                }
                /// <summary>
                /// Optional text, wrapped like LastBackupDate.
                /// </summary>
                public string Comment {
                    get {
                        try {
                            return ((string)Schema.T.BackupFileName.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)));
                        } catch (InvalidCastException e) {
                            throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                        }
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            }
            #endregion AccessorClass
        }
        #endregion BackupFileNameDataRow
        #endregion TableClasses
		#region Schema
		/// <summary>
		/// Static entry point to the shared schema. Static field initialisers run in textual order,
		/// so this is set before Path. Path's own initialisers read SchemaClass.Instance as well.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
        /// <summary>
        /// Schema description of the ten tables and two variables. Its only instance is created by
        /// the static Instance field, and it is reached through Schema or SchemaClass.Instance.
        /// </summary>
        [Invariant]
        public class SchemaClass : DBI_Database {
            /// <summary>
            /// One table-schema object per table, assigned once in the constructor and exposed
            /// through the T accessor.
            /// </summary>
            private readonly DBI_Principal __Principal;
            private readonly DBI_Role __Role;
            private readonly DBI_UserRole __UserRole;
            private readonly DBI_User __User;
            private readonly DBI_License __License;
            private readonly DBI_DatabaseHistory __DatabaseHistory;
            private readonly DBI_Permission __Permission;
            private readonly DBI_Contact __Contact;
            private readonly DBI_UserPermission __UserPermission;
            private readonly DBI_BackupFileName __BackupFileName;
            #region AccessorFields
            /// <summary>
            /// Accessor structs that hold only this schema. They read the fields below when their
            /// properties are used, not when they are built.
            /// </summary>
            private readonly TAccessor _T;
            /// <summary>
            /// Variable entries filled from Variables after CompleteDBI has run, exposed through
            /// the V accessor.
            /// </summary>
            private readonly DBI_Variable __VDBVersion;
            private readonly DBI_Variable __VManageServerSecurity;
            private readonly VAccessor vstruct;
            #endregion AccessorFields
            /// <summary>
            /// The order matters. The accessors are created first, the ten tables are then created
            /// and added, CompleteDBI runs, and only after that are the two variables looked up.
            /// Moving the lookups above CompleteDBI would read Variables before that call has acted
            /// on the schema.
            /// </summary>
            private SchemaClass () {
                // Because TAccessor and VAccessor read fields on demand, creating them before the
                // tables and variables are assigned still yields the final values later.
                _T = new TAccessor(this);
                vstruct = new VAccessor(this);
                // Tables are added in a fixed order: Principal, Role, UserRole, User, License,
                // DatabaseHistory, Permission, Contact, UserPermission, BackupFileName. The DBI_
                // constructors are internal, which is why the table schemas are created here.
                __Principal = new DBI_Principal();
                Tables.Add(__Principal);
                __Role = new DBI_Role();
                Tables.Add(__Role);
                __UserRole = new DBI_UserRole();
                Tables.Add(__UserRole);
                __User = new DBI_User();
                Tables.Add(__User);
                __License = new DBI_License();
                Tables.Add(__License);
                __DatabaseHistory = new DBI_DatabaseHistory();
                Tables.Add(__DatabaseHistory);
                __Permission = new DBI_Permission();
                Tables.Add(__Permission);
                __Contact = new DBI_Contact();
                Tables.Add(__Contact);
                __UserPermission = new DBI_UserPermission();
                Tables.Add(__UserPermission);
                __BackupFileName = new DBI_BackupFileName();
                Tables.Add(__BackupFileName);
                // Completes the schema from a resource in the assembly that contains this class,
                // tying it to this dataset type. It runs after all ten tables are in Tables.
                CompleteDBI(Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsUpgrade_1_0_4_14_To_1_0_8_1.xafdb", typeof(dsUpgrade_1_0_4_14_To_1_0_8_1));
                // Variable lookups by name. They come after CompleteDBI so that they read the
                // Variables collection as that call leaves it.
                __VDBVersion = Variables["DBVersion"];
                __VManageServerSecurity = Variables["ManageServerSecurity"];
            }
            #region AccessorProperties
            /// <summary>
            /// Typed access to the ten table schemas, for example Schema.T.Principal.
            /// </summary>
            public TAccessor T {
                get {
                    return _T;
                }
            }
            #endregion AccessorProperties
            #region VAccessorProperties
            /// <summary>
            /// Typed access to the two schema variables. The dataset's VAccessor passes them to
            /// AddDataVariable.
            /// </summary>
            public VAccessor V {
                get {
                    return vstruct;
                }
            }
            #endregion VAccessorProperties
            /// <summary>
            /// Created during type initialisation of SchemaClass. The constructor is private, so
            /// instances are created only inside this class, and this field holds the one that is
            /// created.
            /// </summary>
            public static readonly SchemaClass Instance = new SchemaClass();
            #region TableClass DBI_Principal
            /// <summary>
            /// Schema entry for the Principal table. The base receives the table name and a
            /// delegate that builds a PrincipalDataTable for a given table schema and server.
            /// </summary>
            public class DBI_Principal : DBI_Table {
                /// <summary>
                /// Public struct field. Until SetupVariables assigns it, it is the default struct
                /// with a null table reference, and reading a column through it then throws
                /// NullReferenceException.
                /// </summary>
                public FAccessor F;
                /// <summary>
                /// Column entries filled by SetupVariables and read through F.
                /// </summary>
                private DBI_Column __Id;
                private DBI_Column __Desc;
                private DBI_Column __Comment;
                private DBI_Column __RoleID;
                private DBI_Column __UserID;
                /// <summary>
                /// The delegate is how typed tables come into being: it is given the table schema
                /// and server and returns a new PrincipalDataTable bound to them.
                /// </summary>
                internal DBI_Principal() : base("Principal", delegate(DBI_Table tableSchema, DBI.IServer s) { return new PrincipalDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the five Principal columns by name and then builds F. F is assigned
                /// last, although the struct reads the fields on each access in any case.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    __RoleID = Columns["RoleID"];
                    __UserID = Columns["UserID"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper over the table schema. Copies share the same table reference, so
                /// every copy returns the same column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_Principal this_table;
                    public FAccessor(DBI_Principal this_table){
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Id, Desc, Comment, RoleID and UserID return the column entries that
                    /// SetupVariables looked up, or null before that.
                    /// </summary>
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column Desc {
                        get {
                            return this_table.__Desc;
                        }
                    }
                    public DBI_Column Comment {
                        get {
                            return this_table.__Comment;
                        }
                    }
                    public DBI_Column RoleID {
                        get {
                            return this_table.__RoleID;
                        }
                    }
                    public DBI_Column UserID {
                        get {
                            return this_table.__UserID;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_Principal
            #region TableClass DBI_Role
            /// <summary>
            /// Schema entry for the Role table, with a factory delegate that builds a
            /// RoleDataTable.
            /// </summary>
            public class DBI_Role : DBI_Table {
                /// <summary>
                /// Default struct until SetupVariables runs, as with DBI_Principal.F.
                /// </summary>
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __PrincipalID;
                private DBI_Column __Code;
                private DBI_Column __Class;
                private DBI_Column __IsBuiltInRole;
                internal DBI_Role() : base("Role", delegate(DBI_Table tableSchema, DBI.IServer s) { return new RoleDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the five Role columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __PrincipalID = Columns["PrincipalID"];
                    __Code = Columns["Code"];
                    __Class = Columns["Class"];
                    __IsBuiltInRole = Columns["IsBuiltInRole"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the Role column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_Role this_table;
                    public FAccessor(DBI_Role this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column PrincipalID {
                        get {
                            return this_table.__PrincipalID;
                        }
                    }
                    public DBI_Column Code {
                        get {
                            return this_table.__Code;
                        }
                    }
                    public DBI_Column Class {
                        get {
                            return this_table.__Class;
                        }
                    }
                    public DBI_Column IsBuiltInRole {
                        get {
                            return this_table.__IsBuiltInRole;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_Role
            #region TableClass DBI_UserRole
            /// <summary>
            /// Schema entry for the UserRole table, with a factory delegate that builds a
            /// UserRoleDataTable.
            /// </summary>
            public class DBI_UserRole : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __RoleID;
                private DBI_Column __UserID;
                internal DBI_UserRole() : base("UserRole", delegate(DBI_Table tableSchema, DBI.IServer s) { return new UserRoleDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the three UserRole columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __RoleID = Columns["RoleID"];
                    __UserID = Columns["UserID"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the UserRole column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_UserRole this_table;
                    public FAccessor(DBI_UserRole this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column RoleID {
                        get {
                            return this_table.__RoleID;
                        }
                    }
                    public DBI_Column UserID {
                        get {
                            return this_table.__UserID;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_UserRole
            #region TableClass DBI_User
            /// <summary>
            /// Schema entry for the User table, with a factory delegate that builds a
            /// UserDataTable.
            /// </summary>
            public class DBI_User : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __PrincipalID;
                private DBI_Column __ScopeName;
                private DBI_Column __UserName;
                private DBI_Column __ContactID;
                private DBI_Column __Hidden;
                internal DBI_User() : base("User", delegate(DBI_Table tableSchema, DBI.IServer s) { return new UserDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the six User columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __PrincipalID = Columns["PrincipalID"];
                    __ScopeName = Columns["ScopeName"];
                    __UserName = Columns["UserName"];
                    __ContactID = Columns["ContactID"];
                    __Hidden = Columns["Hidden"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the User column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_User this_table;
                    public FAccessor(DBI_User this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column PrincipalID {
                        get {
                            return this_table.__PrincipalID;
                        }
                    }
                    public DBI_Column ScopeName {
                        get {
                            return this_table.__ScopeName;
                        }
                    }
                    public DBI_Column UserName {
                        get {
                            return this_table.__UserName;
                        }
                    }
                    public DBI_Column ContactID {
                        get {
                            return this_table.__ContactID;
                        }
                    }
                    public DBI_Column Hidden {
                        get {
                            return this_table.__Hidden;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_User
            #region TableClass DBI_License
            /// <summary>
            /// Schema entry for the License table, with a factory delegate that builds a
            /// LicenseDataTable.
            /// </summary>
            public class DBI_License : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __License;
                private DBI_Column __ApplicationID;
                private DBI_Column __ApplicationName;
                private DBI_Column __Expiry;
                private DBI_Column __ExpiryModel;
                private DBI_Column __ExpiryModelName;
                private DBI_Column __LicenseCount;
                private DBI_Column __LicenseModel;
                private DBI_Column __LicenseModelName;
                private DBI_Column __LicenseID;
                internal DBI_License() : base("License", delegate(DBI_Table tableSchema, DBI.IServer s) { return new LicenseDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the eleven License columns, then builds F. The License column entry
                /// shares its name with the table.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __License = Columns["License"];
                    __ApplicationID = Columns["ApplicationID"];
                    __ApplicationName = Columns["ApplicationName"];
                    __Expiry = Columns["Expiry"];
                    __ExpiryModel = Columns["ExpiryModel"];
                    __ExpiryModelName = Columns["ExpiryModelName"];
                    __LicenseCount = Columns["LicenseCount"];
                    __LicenseModel = Columns["LicenseModel"];
                    __LicenseModelName = Columns["LicenseModelName"];
                    __LicenseID = Columns["LicenseID"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the License column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_License this_table;
                    public FAccessor(DBI_License this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column License {
                        get {
                            return this_table.__License;
                        }
                    }
                    public DBI_Column ApplicationID {
                        get {
                            return this_table.__ApplicationID;
                        }
                    }
                    public DBI_Column ApplicationName {
                        get {
                            return this_table.__ApplicationName;
                        }
                    }
                    public DBI_Column Expiry {
                        get {
                            return this_table.__Expiry;
                        }
                    }
                    public DBI_Column ExpiryModel {
                        get {
                            return this_table.__ExpiryModel;
                        }
                    }
                    public DBI_Column ExpiryModelName {
                        get {
                            return this_table.__ExpiryModelName;
                        }
                    }
                    public DBI_Column LicenseCount {
                        get {
                            return this_table.__LicenseCount;
                        }
                    }
                    public DBI_Column LicenseModel {
                        get {
                            return this_table.__LicenseModel;
                        }
                    }
                    public DBI_Column LicenseModelName {
                        get {
                            return this_table.__LicenseModelName;
                        }
                    }
                    public DBI_Column LicenseID {
                        get {
                            return this_table.__LicenseID;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_License
            #region TableClass DBI_DatabaseHistory
            /// <summary>
            /// Schema entry for the DatabaseHistory table, with a factory delegate that builds a
            /// DatabaseHistoryDataTable.
            /// </summary>
            public class DBI_DatabaseHistory : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __EntryDate;
                private DBI_Column __Subject;
                private DBI_Column __Description;
                internal DBI_DatabaseHistory() : base("DatabaseHistory", delegate(DBI_Table tableSchema, DBI.IServer s) { return new DatabaseHistoryDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the four DatabaseHistory columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __EntryDate = Columns["EntryDate"];
                    __Subject = Columns["Subject"];
                    __Description = Columns["Description"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the DatabaseHistory column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_DatabaseHistory this_table;
                    public FAccessor(DBI_DatabaseHistory this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column EntryDate {
                        get {
                            return this_table.__EntryDate;
                        }
                    }
                    public DBI_Column Subject {
                        get {
                            return this_table.__Subject;
                        }
                    }
                    public DBI_Column Description {
                        get {
                            return this_table.__Description;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_DatabaseHistory
            #region TableClass DBI_Permission
            /// <summary>
            /// Schema entry for the Permission table, with a factory delegate that builds a
            /// PermissionDataTable.
            /// </summary>
            public class DBI_Permission : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __PrincipalID;
                private DBI_Column __PermissionPathPattern;
                internal DBI_Permission() : base("Permission", delegate(DBI_Table tableSchema, DBI.IServer s) { return new PermissionDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the three Permission columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __PrincipalID = Columns["PrincipalID"];
                    __PermissionPathPattern = Columns["PermissionPathPattern"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the Permission column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_Permission this_table;
                    public FAccessor(DBI_Permission this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column PrincipalID {
                        get {
                            return this_table.__PrincipalID;
                        }
                    }
                    public DBI_Column PermissionPathPattern {
                        get {
                            return this_table.__PermissionPathPattern;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_Permission
            #region TableClass DBI_Contact
            /// <summary>
            /// Schema entry for the Contact table, which has only an Id column here, with a factory
            /// delegate that builds a ContactDataTable.
            /// </summary>
            public class DBI_Contact : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                internal DBI_Contact() : base("Contact", delegate(DBI_Table tableSchema, DBI.IServer s) { return new ContactDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the Id column, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the Contact Id column entry.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_Contact this_table;
                    public FAccessor(DBI_Contact this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_Contact
            #region TableClass DBI_UserPermission
            /// <summary>
            /// Schema entry for the UserPermission table, with a factory delegate that builds a
            /// UserPermissionDataTable.
            /// </summary>
            public class DBI_UserPermission : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __UserID;
                private DBI_Column __PermissionPathPattern;
                internal DBI_UserPermission() : base("UserPermission", delegate(DBI_Table tableSchema, DBI.IServer s) { return new UserPermissionDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the three UserPermission columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __UserID = Columns["UserID"];
                    __PermissionPathPattern = Columns["PermissionPathPattern"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the UserPermission column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_UserPermission this_table;
                    public FAccessor(DBI_UserPermission this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column UserID {
                        get {
                            return this_table.__UserID;
                        }
                    }
                    public DBI_Column PermissionPathPattern {
                        get {
                            return this_table.__PermissionPathPattern;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_UserPermission
            #region TableClass DBI_BackupFileName
            /// <summary>
            /// Schema entry for the BackupFileName table, with a factory delegate that builds a
            /// BackupFileNameDataTable.
            /// </summary>
            public class DBI_BackupFileName : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __LastBackupDate;
                private DBI_Column __FileName;
                private DBI_Column __Comment;
                internal DBI_BackupFileName() : base("BackupFileName", delegate(DBI_Table tableSchema, DBI.IServer s) { return new BackupFileNameDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Looks up the four BackupFileName columns, then builds F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __LastBackupDate = Columns["LastBackupDate"];
                    __FileName = Columns["FileName"];
                    __Comment = Columns["Comment"];
                    F = new FAccessor(this);
                }
				#region AccessorClass
                /// <summary>
                /// Struct wrapper returning the BackupFileName column entries.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    private DBI_BackupFileName this_table;
                    public FAccessor(DBI_BackupFileName this_table){
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column LastBackupDate {
                        get {
                            return this_table.__LastBackupDate;
                        }
                    }
                    public DBI_Column FileName {
                        get {
                            return this_table.__FileName;
                        }
                    }
                    public DBI_Column Comment {
                        get {
                            return this_table.__Comment;
                        }
                    }
                }
                #endregion AccessorClass
            }
            #endregion TableClass DBI_BackupFileName
            #region TableAccessorStruct
            /// <summary>
            /// Struct view over the schema's table fields. It reads them on each property access,
            /// which is why it can be created before they are assigned.
            /// </summary>
            public struct TAccessor {
                private readonly SchemaClass this_schema;
                public TAccessor (SchemaClass this_schema) {this.this_schema = this_schema;}
                public DBI_Principal Principal {
                    get {
                        return this_schema.__Principal;
                    }
                }
                public DBI_Role Role {
                    get {
                        return this_schema.__Role;
                    }
                }
                public DBI_UserRole UserRole {
                    get {
                        return this_schema.__UserRole;
                    }
                }
                public DBI_User User {
                    get {
                        return this_schema.__User;
                    }
                }
                public DBI_License License {
                    get {
                        return this_schema.__License;
                    }
                }
                public DBI_DatabaseHistory DatabaseHistory {
                    get {
                        return this_schema.__DatabaseHistory;
                    }
                }
                public DBI_Permission Permission {
                    get {
                        return this_schema.__Permission;
                    }
                }
                public DBI_Contact Contact {
                    get {
                        return this_schema.__Contact;
                    }
                }
                public DBI_UserPermission UserPermission {
                    get {
                        return this_schema.__UserPermission;
                    }
                }
                public DBI_BackupFileName BackupFileName {
                    get {
                        return this_schema.__BackupFileName;
                    }
                }
            }
            #endregion TableAccessorStruct
            #region StructVAccessorStruct
            /// <summary>
            /// Struct view over the two variable entries. It returns null until the constructor has
            /// finished its lookups after CompleteDBI.
            /// </summary>
            public struct VAccessor {
                private readonly SchemaClass this_schema;
                public VAccessor (SchemaClass this_schema) {this.this_schema = this_schema;}
                public DBI_Variable DBVersion {
                    get {
                        return this_schema.__VDBVersion;
                    }
                }
                public DBI_Variable ManageServerSecurity {
                    get {
                        return this_schema.__VManageServerSecurity;
                    }
                }
            }
            #endregion StructVAccessorStruct
        }
        #endregion Schema
		#region Path
		/// <summary>
		/// Static entry point for column paths, initialised after Schema because it is declared
		/// later. Rows use it to find parent and child rows.
		/// </summary>
		public static readonly PathClass Path = PathClass.Instance;
        /// <summary>
        /// Holds one root path per table and hands them out through T. Paths that step through a
        /// column are built on demand from these roots.
        /// </summary>
        [Invariant]
        public class PathClass {
            /// <summary>
            /// Table accessor assigned in the constructor body, after the field initialisers below
            /// have built the ten root paths.
            /// </summary>
            private readonly TAccessor _T;
            public TAccessor T {
                get {
                    return _T;
                }
            }
            #region Path_Fields
            /// <summary>
            /// Root paths, one per table, each built from the table schema in SchemaClass.Instance.
            /// Reading SchemaClass.Instance here makes SchemaClass initialise first if it has not
            /// already done so.
            /// </summary>
            private readonly DBI_pPrincipal __pPrincipal = new DBI_pPrincipal(SchemaClass.Instance.T.Principal);
            private readonly DBI_pRole __pRole = new DBI_pRole(SchemaClass.Instance.T.Role);
            private readonly DBI_pUserRole __pUserRole = new DBI_pUserRole(SchemaClass.Instance.T.UserRole);
            private readonly DBI_pUser __pUser = new DBI_pUser(SchemaClass.Instance.T.User);
            private readonly DBI_pLicense __pLicense = new DBI_pLicense(SchemaClass.Instance.T.License);
            private readonly DBI_pDatabaseHistory __pDatabaseHistory = new DBI_pDatabaseHistory(SchemaClass.Instance.T.DatabaseHistory);
            private readonly DBI_pPermission __pPermission = new DBI_pPermission(SchemaClass.Instance.T.Permission);
            private readonly DBI_pContact __pContact = new DBI_pContact(SchemaClass.Instance.T.Contact);
            private readonly DBI_pUserPermission __pUserPermission = new DBI_pUserPermission(SchemaClass.Instance.T.UserPermission);
            private readonly DBI_pBackupFileName __pBackupFileName = new DBI_pBackupFileName(SchemaClass.Instance.T.BackupFileName);
            #endregion Path_Fields
            /// <summary>
            /// Field initialisers have already run when this body executes, so the accessor wraps a
            /// fully built set of root paths.
            /// </summary>
            private PathClass () {
                _T = new TAccessor(this);
            }
            /// <summary>
            /// Single PathClass instance, created during type initialisation. The constructor is
            /// private.
            /// </summary>
            public static readonly PathClass Instance = new PathClass();
            #region PathClass DBI_pPrincipal
            /// <summary>
            /// Path typed for the Principal table. From here, foreign-key columns lead to typed
            /// paths of the referenced table, and plain columns end in a DBI_Path.
            /// </summary>
            [Invariant]
            public class DBI_pPrincipal : DBI_pBase {
                /// <summary>
                /// Accessor over the column steps, assigned in both constructors so it is never
                /// null after construction.
                /// </summary>
                public FAccessor F;
                /// <summary>
                /// Builds a new step through Id on each read. Nothing is cached, so two reads give
                /// two distinct path objects.
                /// </summary>
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.Principal.F.Id);
                    }
                }
                private DBI_Path __FDesc {
                    get {
                        return new DBI_Path(this, Schema.T.Principal.F.Desc);
                    }
                }
                private DBI_Path __FComment {
                    get {
                        return new DBI_Path(this, Schema.T.Principal.F.Comment);
                    }
                }
                /// <summary>
                /// Steps through RoleID into a Role-typed path, so navigation can continue from
                /// there, for example Path.T.Principal.F.RoleID.F.PrincipalID for Principal to Role
                /// to Principal. Building the step on demand matters because Principal and Role
                /// refer to each other. Eager construction in the constructor would recurse without
                /// end.
                /// </summary>
                private DBI_pRole __FRoleID {
                    get {
                        return new DBI_pRole(this, Schema.T.Principal.F.RoleID);
                    }
                }
                /// <summary>
                /// Steps through UserID into a User-typed path, built on demand for the same reason
                /// as RoleID.
                /// </summary>
                private DBI_pUser __FUserID {
                    get {
                        return new DBI_pUser(this, Schema.T.Principal.F.UserID);
                    }
                }
                /// <summary>
                /// Step constructor: extends the path l by the column c. The getters above use it
                /// to chain.
                /// </summary>
                internal DBI_pPrincipal (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                /// <summary>
                /// Root constructor for a path that starts at table t. PathClass uses it for its
                /// field initialisers.
                /// </summary>
                internal DBI_pPrincipal (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Exposes the private step builders. A new object comes back from each property
                /// read.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pPrincipal this_path;
                    public FAccessor(DBI_pPrincipal this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_Path Desc {
                        get {
                            return this_path.__FDesc;
                        }
                    }
                    public DBI_Path Comment {
                        get {
                            return this_path.__FComment;
                        }
                    }
                    public DBI_pRole RoleID {
                        get {
                            return this_path.__FRoleID;
                        }
                    }
                    public DBI_pUser UserID {
                        get {
                            return this_path.__FUserID;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pPrincipal
            #region PathClass DBI_pRole
            /// <summary>
            /// Path typed for the Role table. Its PrincipalID step leads back to a Principal-typed
            /// path.
            /// </summary>
            [Invariant]
            public class DBI_pRole : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.Role.F.Id);
                    }
                }
                /// <summary>
                /// Steps through PrincipalID into a Principal-typed path, building a new one on
                /// each read.
                /// </summary>
                private DBI_pPrincipal __FPrincipalID {
                    get {
                        return new DBI_pPrincipal(this, Schema.T.Role.F.PrincipalID);
                    }
                }
                private DBI_Path __FCode {
                    get {
                        return new DBI_Path(this, Schema.T.Role.F.Code);
                    }
                }
                private DBI_Path __FClass {
                    get {
                        return new DBI_Path(this, Schema.T.Role.F.Class);
                    }
                }
                private DBI_Path __FIsBuiltInRole {
                    get {
                        return new DBI_Path(this, Schema.T.Role.F.IsBuiltInRole);
                    }
                }
                /// <summary>
                /// Step and root constructors, the same as for the Principal path.
                /// </summary>
                internal DBI_pRole (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pRole (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the Role steps, each a fresh object per read.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pRole this_path;
                    public FAccessor(DBI_pRole this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_pPrincipal PrincipalID {
                        get {
                            return this_path.__FPrincipalID;
                        }
                    }
                    public DBI_Path Code {
                        get {
                            return this_path.__FCode;
                        }
                    }
                    public DBI_Path Class {
                        get {
                            return this_path.__FClass;
                        }
                    }
                    public DBI_Path IsBuiltInRole {
                        get {
                            return this_path.__FIsBuiltInRole;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pRole
            #region PathClass DBI_pUserRole
            /// <summary>
            /// Path typed for the UserRole table. Both its RoleID and UserID steps lead on to typed
            /// paths.
            /// </summary>
            [Invariant]
            public class DBI_pUserRole : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.UserRole.F.Id);
                    }
                }
                /// <summary>
                /// Steps through RoleID into a Role path. For example,
                /// Path.T.UserRole.F.RoleID.F.PrincipalID creates a DBI_pRole and then a
                /// DBI_pPrincipal, each with its own FAccessor.
                /// </summary>
                private DBI_pRole __FRoleID {
                    get {
                        return new DBI_pRole(this, Schema.T.UserRole.F.RoleID);
                    }
                }
                /// <summary>
                /// Steps through UserID into a User path. UserRoleRow.UserIDParentRow uses this
                /// path from the root.
                /// </summary>
                private DBI_pUser __FUserID {
                    get {
                        return new DBI_pUser(this, Schema.T.UserRole.F.UserID);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pUserRole (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pUserRole (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the UserRole steps.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pUserRole this_path;
                    public FAccessor(DBI_pUserRole this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_pRole RoleID {
                        get {
                            return this_path.__FRoleID;
                        }
                    }
                    public DBI_pUser UserID {
                        get {
                            return this_path.__FUserID;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pUserRole
            #region PathClass DBI_pUser
            /// <summary>
            /// Path typed for the User table. Its PrincipalID and ContactID steps lead on to typed
            /// paths, and its other columns are plain leaves.
            /// </summary>
            [Invariant]
            public class DBI_pUser : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.User.F.Id);
                    }
                }
                /// <summary>
                /// Steps through PrincipalID into a Principal path, built fresh on each read.
                /// </summary>
                private DBI_pPrincipal __FPrincipalID {
                    get {
                        return new DBI_pPrincipal(this, Schema.T.User.F.PrincipalID);
                    }
                }
                private DBI_Path __FScopeName {
                    get {
                        return new DBI_Path(this, Schema.T.User.F.ScopeName);
                    }
                }
                private DBI_Path __FUserName {
                    get {
                        return new DBI_Path(this, Schema.T.User.F.UserName);
                    }
                }
                /// <summary>
                /// Steps through ContactID into a Contact path.
                /// ContactRow.GetUserContactIDChildRows reaches this step from the User root.
                /// </summary>
                private DBI_pContact __FContactID {
                    get {
                        return new DBI_pContact(this, Schema.T.User.F.ContactID);
                    }
                }
                private DBI_Path __FHidden {
                    get {
                        return new DBI_Path(this, Schema.T.User.F.Hidden);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pUser (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pUser (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the six User steps.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pUser this_path;
                    public FAccessor(DBI_pUser this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_pPrincipal PrincipalID {
                        get {
                            return this_path.__FPrincipalID;
                        }
                    }
                    public DBI_Path ScopeName {
                        get {
                            return this_path.__FScopeName;
                        }
                    }
                    public DBI_Path UserName {
                        get {
                            return this_path.__FUserName;
                        }
                    }
                    public DBI_pContact ContactID {
                        get {
                            return this_path.__FContactID;
                        }
                    }
                    public DBI_Path Hidden {
                        get {
                            return this_path.__FHidden;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pUser
            #region PathClass DBI_pLicense
            /// <summary>
            /// Path typed for the License table. All eleven steps end in plain DBI_Path leaves,
            /// since License references no other table here.
            /// </summary>
            [Invariant]
            public class DBI_pLicense : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.Id);
                    }
                }
                private DBI_Path __FLicense {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.License);
                    }
                }
                private DBI_Path __FApplicationID {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.ApplicationID);
                    }
                }
                private DBI_Path __FApplicationName {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.ApplicationName);
                    }
                }
                private DBI_Path __FExpiry {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.Expiry);
                    }
                }
                private DBI_Path __FExpiryModel {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.ExpiryModel);
                    }
                }
                private DBI_Path __FExpiryModelName {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.ExpiryModelName);
                    }
                }
                private DBI_Path __FLicenseCount {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.LicenseCount);
                    }
                }
                private DBI_Path __FLicenseModel {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.LicenseModel);
                    }
                }
                private DBI_Path __FLicenseModelName {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.LicenseModelName);
                    }
                }
                private DBI_Path __FLicenseID {
                    get {
                        return new DBI_Path(this, Schema.T.License.F.LicenseID);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pLicense (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pLicense (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the eleven License steps, each a new object per read.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pLicense this_path;
                    public FAccessor(DBI_pLicense this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_Path License {
                        get {
                            return this_path.__FLicense;
                        }
                    }
                    public DBI_Path ApplicationID {
                        get {
                            return this_path.__FApplicationID;
                        }
                    }
                    public DBI_Path ApplicationName {
                        get {
                            return this_path.__FApplicationName;
                        }
                    }
                    public DBI_Path Expiry {
                        get {
                            return this_path.__FExpiry;
                        }
                    }
                    public DBI_Path ExpiryModel {
                        get {
                            return this_path.__FExpiryModel;
                        }
                    }
                    public DBI_Path ExpiryModelName {
                        get {
                            return this_path.__FExpiryModelName;
                        }
                    }
                    public DBI_Path LicenseCount {
                        get {
                            return this_path.__FLicenseCount;
                        }
                    }
                    public DBI_Path LicenseModel {
                        get {
                            return this_path.__FLicenseModel;
                        }
                    }
                    public DBI_Path LicenseModelName {
                        get {
                            return this_path.__FLicenseModelName;
                        }
                    }
                    public DBI_Path LicenseID {
                        get {
                            return this_path.__FLicenseID;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pLicense
            #region PathClass DBI_pDatabaseHistory
            /// <summary>
            /// Path typed for the DatabaseHistory table. All four steps are plain leaves.
            /// </summary>
            [Invariant]
            public class DBI_pDatabaseHistory : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.DatabaseHistory.F.Id);
                    }
                }
                private DBI_Path __FEntryDate {
                    get {
                        return new DBI_Path(this, Schema.T.DatabaseHistory.F.EntryDate);
                    }
                }
                private DBI_Path __FSubject {
                    get {
                        return new DBI_Path(this, Schema.T.DatabaseHistory.F.Subject);
                    }
                }
                private DBI_Path __FDescription {
                    get {
                        return new DBI_Path(this, Schema.T.DatabaseHistory.F.Description);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pDatabaseHistory (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pDatabaseHistory (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the DatabaseHistory steps.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pDatabaseHistory this_path;
                    public FAccessor(DBI_pDatabaseHistory this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_Path EntryDate {
                        get {
                            return this_path.__FEntryDate;
                        }
                    }
                    public DBI_Path Subject {
                        get {
                            return this_path.__FSubject;
                        }
                    }
                    public DBI_Path Description {
                        get {
                            return this_path.__FDescription;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pDatabaseHistory
            #region PathClass DBI_pPermission
            /// <summary>
            /// Path typed for the Permission table. PrincipalID leads on to a Principal path.
            /// </summary>
            [Invariant]
            public class DBI_pPermission : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.Permission.F.Id);
                    }
                }
                /// <summary>
                /// Steps through PrincipalID into a Principal path.
                /// PermissionRow.PrincipalIDParentRow and
                /// PrincipalRow.GetPermissionPrincipalIDChildRows use this from the Permission
                /// root.
                /// </summary>
                private DBI_pPrincipal __FPrincipalID {
                    get {
                        return new DBI_pPrincipal(this, Schema.T.Permission.F.PrincipalID);
                    }
                }
                private DBI_Path __FPermissionPathPattern {
                    get {
                        return new DBI_Path(this, Schema.T.Permission.F.PermissionPathPattern);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pPermission (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pPermission (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the Permission steps.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pPermission this_path;
                    public FAccessor(DBI_pPermission this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_pPrincipal PrincipalID {
                        get {
                            return this_path.__FPrincipalID;
                        }
                    }
                    public DBI_Path PermissionPathPattern {
                        get {
                            return this_path.__FPermissionPathPattern;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pPermission
            #region PathClass DBI_pContact
            /// <summary>
            /// Path typed for the Contact table, which offers a single Id leaf.
            /// </summary>
            [Invariant]
            public class DBI_pContact : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.Contact.F.Id);
                    }
                }
                /// <summary>
                /// Step and root constructors. The step form is what DBI_pUser.ContactID builds.
                /// </summary>
                internal DBI_pContact (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pContact (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the Contact Id step.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pContact this_path;
                    public FAccessor(DBI_pContact this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pContact
            #region PathClass DBI_pUserPermission
            /// <summary>
            /// Path typed for the UserPermission table. UserID leads on to a User path.
            /// </summary>
            [Invariant]
            public class DBI_pUserPermission : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.UserPermission.F.Id);
                    }
                }
                /// <summary>
                /// Steps through UserID into a User path, built fresh on each read.
                /// </summary>
                private DBI_pUser __FUserID {
                    get {
                        return new DBI_pUser(this, Schema.T.UserPermission.F.UserID);
                    }
                }
                private DBI_Path __FPermissionPathPattern {
                    get {
                        return new DBI_Path(this, Schema.T.UserPermission.F.PermissionPathPattern);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pUserPermission (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pUserPermission (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the UserPermission steps.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pUserPermission this_path;
                    public FAccessor(DBI_pUserPermission this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_pUser UserID {
                        get {
                            return this_path.__FUserID;
                        }
                    }
                    public DBI_Path PermissionPathPattern {
                        get {
                            return this_path.__FPermissionPathPattern;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pUserPermission
            #region PathClass DBI_pBackupFileName
            /// <summary>
            /// Path typed for the BackupFileName table. All four steps are plain leaves.
            /// </summary>
            [Invariant]
            public class DBI_pBackupFileName : DBI_pBase {
                public FAccessor F;
                private DBI_Path __FId {
                    get {
                        return new DBI_Path(this, Schema.T.BackupFileName.F.Id);
                    }
                }
                private DBI_Path __FLastBackupDate {
                    get {
                        return new DBI_Path(this, Schema.T.BackupFileName.F.LastBackupDate);
                    }
                }
                private DBI_Path __FFileName {
                    get {
                        return new DBI_Path(this, Schema.T.BackupFileName.F.FileName);
                    }
                }
                private DBI_Path __FComment {
                    get {
                        return new DBI_Path(this, Schema.T.BackupFileName.F.Comment);
                    }
                }
                /// <summary>
                /// Step and root constructors.
                /// </summary>
                internal DBI_pBackupFileName (DBI_Path l, DBI_Column c) : base(l, c) {
                    F = new FAccessor(this);
                }
                internal DBI_pBackupFileName (DBI_Table t) : base(t) {
                    F = new FAccessor(this);
                }
				#region PathAccessorClass
                /// <summary>
                /// Public view of the BackupFileName steps.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    private DBI_pBackupFileName this_path;
                    public FAccessor(DBI_pBackupFileName this_path){
                        this.this_path = this_path;
                    }
                    public DBI_Path Id {
                        get {
                            return this_path.__FId;
                        }
                    }
                    public DBI_Path LastBackupDate {
                        get {
                            return this_path.__FLastBackupDate;
                        }
                    }
                    public DBI_Path FileName {
                        get {
                            return this_path.__FFileName;
                        }
                    }
                    public DBI_Path Comment {
                        get {
                            return this_path.__FComment;
                        }
                    }
                }
                #endregion PathAccessorClass
            }
            #endregion PathClass DBI_pBackupFileName
            #region PathTAccessorStruct
            /// <summary>
            /// Struct view over the ten root paths. Unlike the column steps, these roots are
            /// created once with PathClass and returned as the same objects on every read.
            /// </summary>
            public struct TAccessor {
                private readonly PathClass this_path;
                public TAccessor (PathClass this_path) {this.this_path = this_path;}
                public DBI_pPrincipal Principal {
                    get {
                        return this_path.__pPrincipal;
                    }
                }
                public DBI_pRole Role {
                    get {
                        return this_path.__pRole;
                    }
                }
                public DBI_pUserRole UserRole {
                    get {
                        return this_path.__pUserRole;
                    }
                }
                public DBI_pUser User {
                    get {
                        return this_path.__pUser;
                    }
                }
                public DBI_pLicense License {
                    get {
                        return this_path.__pLicense;
                    }
                }
                public DBI_pDatabaseHistory DatabaseHistory {
                    get {
                        return this_path.__pDatabaseHistory;
                    }
                }
                public DBI_pPermission Permission {
                    get {
                        return this_path.__pPermission;
                    }
                }
                public DBI_pContact Contact {
                    get {
                        return this_path.__pContact;
                    }
                }
                public DBI_pUserPermission UserPermission {
                    get {
                        return this_path.__pUserPermission;
                    }
                }
                public DBI_pBackupFileName BackupFileName {
                    get {
                        return this_path.__pBackupFileName;
                    }
                }
            }
            #endregion PathTAccessorStruct
        }
        #endregion Path
    }
}
