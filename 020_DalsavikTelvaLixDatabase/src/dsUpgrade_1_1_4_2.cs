using System;
using System.Data;
using System.ComponentModel;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DataFlow;


namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Root typed dataset: it owns the cached T, DT and V accessors and the shared Schema and Path
	/// singletons, and it nests every table, row, schema and path type used here. The designer
	/// category "code" makes Visual Studio open the class in the code editor rather than on a
	/// design surface, and Serializable lets the dataset take part in runtime serialization.
	/// </summary>
	[Serializable()]
	[DesignerCategoryAttribute("code")]
	[ToolboxItem(true)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Code")]
	[Translation.Invariant]
	public class dsUpgrade_1_1_4_2 : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region Variables Accessor

		/// <summary>
		/// Cached variable accessor: null until V is first read, and set back to null by the
		/// DataVariables handler attached in CommonCTOR.
		/// </summary>
		private VAccessor _V;
		public VAccessor V {
			get {
				// Built on first read. VAccessor's constructor calls AddDataVariable. If that
				// raises DataVariables.CollectionChanged, the handler nulls _V before the
				// assignment below completes, so the freshly built accessor is still the one
				// stored and returned.
				if (this._V == null) {
					this._V = new VAccessor(this);
				}
				return this._V;
			}
		}
		#endregion
		/// <summary>
		/// Performs additional construction actions common to all constructors. Must be called explicitly by the constructors that do not chain
		///	by way of Initialize().
		/// </summary>
		internal void CommonCTOR() {
			this.InitClass();	// clean up what Initialize did, Initialize is called by the serialization mechanism as part of the ctor initializer list (ugh).
			// T and DT each capture table references when they are built, so any add, remove or
			// clear on Tables drops both caches. The next read rebuilds them from the collection
			// as it is then; without this an accessor could keep handing out a table no longer in
			// the dataset.
			this.Tables.CollectionChanged += (sender, ea) => {
				this._T = null;
				this._DT = null;
			};
			// The same rule for variables: V holds the objects returned by AddDataVariable, so any
			// change to DataVariables forces V to be rebuilt on its next read.
			this.DataVariables.CollectionChanged += (sender, ea) => {
				this._V = null;
			};
		}
		/// <summary>
		/// Because the Obsolete attribute's error flag is true, C# source that calls this
		/// constructor does not compile; creation by reflection, which is how DataSet.Clone makes
		/// its copy, is unaffected.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]	// A non-inherited ctor is required by ICloneable.Clone, but mark as obsolete because OUR use is turned into the help dsmi.xml xml comments
		public dsUpgrade_1_1_4_2()
			: base()
		{
			// Even an instance made this way finishes with CommonCTOR, so a clone gets the same
			// InitClass settings and cache-reset handlers as one made from a client or server.
			this.CommonCTOR();
		}

		/// <summary>
		/// Binds a new dataset to a client: the static Schema and the client go to the XAFDataSet
		/// base constructor, and CommonCTOR completes setup afterwards.
		/// </summary>
		public dsUpgrade_1_1_4_2(global::Dalsavik.Libraries.DBAccess.XAFClient db)
			: base(Schema, db)
		{
			this.CommonCTOR();
		}
		/// <summary>
		/// Counterpart of the client constructor for an IServer. Both pass the same static Schema,
		/// so all instances of this dataset share one schema object.
		/// </summary>
		public dsUpgrade_1_1_4_2(Dalsavik.Libraries.DBILibrary.IServer server)
			: base(Schema, server)
		{
			this.CommonCTOR();
		}
		/// <summary>
		/// Handles dataset-specific initialization for the class. <seealso cref="Dalsavik.Libraries.DBAccess.XAFDataSet.InitClass"/>
		/// </summary>
		protected override void InitClass() {
			// The name, an empty prefix and disabled constraint checking are set before
			// base.InitClass runs, so the base version already sees them. With EnforceConstraints
			// false, standard DataSet behaviour does not check unique or foreign-key constraints
			// on the tables.
			this.DataSetName = "dsUpgrade_1_1_4_2";
			this.Prefix = "";
			this.EnforceConstraints = false;
			base.InitClass();
		}
		#region Tables Accessor

		/// <summary>
		/// Cached accessor for the nine tables under their plain names; rebuilt on the next read
		/// after any change to Tables.
		/// </summary>
		private TAccessor _T;
		public TAccessor T {
			get {
				if (this._T == null) {
					this._T = new TAccessor(this);
				}
				return this._T;
			}
		}
		/// <summary>
		/// Cached accessor for the same nine table types stored under names with a _D prefix; it is
		/// cleared by the same Tables handler as _T.
		/// </summary>
		private DTAccessor _DT;
		public DTAccessor DT {
			get {
				if (this._DT == null) {
					this._DT = new DTAccessor(this);
				}
				return this._DT;
			}
		}
		#endregion
		#region Schema, Path and Builders
			/// <summary>
			/// One schema object, created when SchemaClass is first initialized. It is passed to
			/// every dataset's base constructor, and the table, row and path code read their column
			/// definitions from it.
			/// </summary>
			public static readonly SchemaClass Schema = SchemaClass.Instance;

			/// <summary>
			/// Path singleton that the row Links members use to find parent and child rows.
			/// PathClass's field initializers read SchemaClass.Instance, so the schema object
			/// exists before any path is built.
			/// </summary>
			public static readonly PathClass Path = PathClass.Instance;
			#region VAccessor

			/// <summary>
			/// Typed handles to the dataset's two string variables. Each one comes from
			/// AddDataVariable, called with the schema's variable definition and cast to
			/// RequiredDataVariable&lt;string&gt;; if AddDataVariable returns any other type, the
			/// cast throws InvalidCastException and V cannot be built.
			/// </summary>
			[Translation.Invariant]
			public class VAccessor {
				public readonly global::Dalsavik.Libraries.DBAccess.RequiredDataVariable<string> DBVersion;
				public readonly global::Dalsavik.Libraries.DBAccess.RequiredDataVariable<string> DBServerVersion;
				public VAccessor(dsUpgrade_1_1_4_2 this_dataset) {
					// Schema.V is a struct copy, but it only holds the schema reference, so
					// DBVersion here is the same DBI_Variable the schema looked up after
					// CompleteDBI.
					this.DBVersion = (global::Dalsavik.Libraries.DBAccess.RequiredDataVariable<string>)this_dataset.AddDataVariable(Schema.V.DBVersion);
					this.DBServerVersion = (global::Dalsavik.Libraries.DBAccess.RequiredDataVariable<string>)this_dataset.AddDataVariable(Schema.V.DBServerVersion);
				}
			}
			#endregion
			#region TAccessor

			/// <summary>
			/// Snapshot of the nine typed tables, looked up by name when the accessor is built.
			/// DataTableCollection's string indexer returns null for a name it does not hold, so a
			/// missing table leaves its field null instead of throwing. A table of another class
			/// under that name makes the cast throw.
			/// </summary>
			public class TAccessor {
				public readonly PermissionDataTable Permission;
				public readonly PrincipalDataTable Principal;
				public readonly RoleDataTable Role;
				public readonly UserDataTable User;
				public readonly UserRoleDataTable UserRole;
				public readonly UserPermissionDataTable UserPermission;
				public readonly LicenseDataTable License;
				public readonly DatabaseHistoryDataTable DatabaseHistory;
				public readonly BackupFileNameDataTable BackupFileName;
				public TAccessor(dsUpgrade_1_1_4_2 this_dataset) {
					// The fields are readonly, so this accessor never follows later changes to
					// Tables; it is the dataset's reset handler that forces a fresh accessor to be
					// built.
					this.Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
					this.Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
					this.Role = (RoleDataTable)this_dataset.Tables["Role"];
					this.User = (UserDataTable)this_dataset.Tables["User"];
					this.UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
					this.UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
					this.License = (LicenseDataTable)this_dataset.Tables["License"];
					this.DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["DatabaseHistory"];
					this.BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["BackupFileName"];
				}
			}
			#endregion
			#region DTAccessor

			/// <summary>
			/// Same shape as TAccessor, but every lookup prefixes the name with _D. For example,
			/// Permission here is the table named _DPermission. The tables are cast to the same
			/// typed classes, so rows from either set use one row class per table.
			/// </summary>
			public class DTAccessor {
				public readonly PermissionDataTable Permission;
				public readonly PrincipalDataTable Principal;
				public readonly RoleDataTable Role;
				public readonly UserDataTable User;
				public readonly UserRoleDataTable UserRole;
				public readonly UserPermissionDataTable UserPermission;
				public readonly LicenseDataTable License;
				public readonly DatabaseHistoryDataTable DatabaseHistory;
				public readonly BackupFileNameDataTable BackupFileName;
				public DTAccessor(dsUpgrade_1_1_4_2 this_dataset) {
					// As in TAccessor, a name that is absent yields a null field here rather than
					// an exception.
					this.Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
					this.Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
					this.Role = (RoleDataTable)this_dataset.Tables["_DRole"];
					this.User = (UserDataTable)this_dataset.Tables["_DUser"];
					this.UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
					this.UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
					this.License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
					this.DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["_DDatabaseHistory"];
					this.BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["_DBackupFileName"];
				}
			}
			#endregion
		#endregion

		/// <summary>
		/// Follows the ShouldSerialize&lt;Name&gt; convention that component designers look up by
		/// reflection. Returning false tells them not to persist a member named Permission; the
		/// eight methods below do the same for the other tables.
		/// </summary>
		private bool ShouldSerializePermission() {
			return false;
		}
		private bool ShouldSerializePrincipal() {
			return false;
		}
		private bool ShouldSerializeRole() {
			return false;
		}
		private bool ShouldSerializeUser() {
			return false;
		}
		private bool ShouldSerializeUserRole() {
			return false;
		}
		private bool ShouldSerializeUserPermission() {
			return false;
		}
		private bool ShouldSerializeLicense() {
			return false;
		}
		private bool ShouldSerializeDatabaseHistory() {
			return false;
		}
		private bool ShouldSerializeBackupFileName() {
			return false;
		}
		#region PermissionDataTable

		/// <summary>
		/// Typed table for Permission, with three columns: Id, PrincipalID (a link to Principal)
		/// and PermissionPathPattern. All nine table classes here follow the same pattern: they are
		/// built from a schema table and a server, cache column handles in F, and override the
		/// DataTable factory hooks so that each row they create is their own row type.
		/// </summary>
		[Translation.Invariant]
		public class PermissionDataTable : DBIDataTable {
			/// <summary>
			/// Column-handle cache: null until F is read, and reset by the Columns handler whenever
			/// the column set changes.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Internal, so tables come only from code in this assembly, such as the factory lambda
			/// in DBI_Permission. The schema fills in the columns first. The reset handler is
			/// attached afterwards, which costs nothing because _F is still null at that point.
			/// </summary>
			internal PermissionDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			/// <summary>
			/// Internal: row accessors reach their columns through this property on every call, so
			/// they always use the current handles, even after the column set has changed.
			/// </summary>
			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Resolves the three columns by name, once per accessor. DataColumnCollection's string
			/// indexer returns null for an unknown name, so a column the schema did not create
			/// leaves a null handle, and the first row read or write through that handle throws
			/// NullReferenceException.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn PermissionPathPattern;
				public FAccessor(PermissionDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					this.PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// DataTable.Clone and Copy call this to get an empty table of the right class. The
			/// copy shares this table's schema object and server, and its own constructor runs
			/// InitColumns again.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PermissionDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Hidden from property grids; it is just Rows.Count, zero for an empty table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the index. An index outside 0..Count-1 throws from Rows, and a row
			/// of another class throws InvalidCastException.
			/// </summary>
			public PermissionRow this[int index] {
				get {
					return ((PermissionRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Attaches a row that does not yet belong to any table, such as one from NewRow.
			/// DataRowCollection.Add rejects a row that already sits in a table.
			/// </summary>
			public void AddPermissionRow(PermissionRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Does not call NewRow itself. It asks the owning dataset's DB object to run
			/// AddNewRowAndBases with the Permission schema table, then casts the row it returns.
			/// The table must be inside a DBDataSet: with no dataset, DataSet is null and the DB
			/// access throws NullReferenceException, and a dataset of another type makes the cast
			/// throw.
			/// </summary>
			public PermissionRow AddNewPermissionRow() {
				return (PermissionRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.Permission);
			}
			/// <summary>
			/// DataTable calls this whenever it needs a new row for this table, so rows made by
			/// NewRow, loading or cloning are all PermissionRow instances.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new PermissionRow(builder);
			}
			/// <summary>
			/// DataTable uses this type when it allocates arrays of rows for this table, so those
			/// arrays have PermissionRow as their element type.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(PermissionRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the table immediately, unlike DataRow.Delete, which
			/// only marks it deleted until changes are accepted.
			/// </summary>
			public void RemovePermissionRow(PermissionRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region PermissionRow

		/// <summary>
		/// Typed row for Permission. Values go through F, and the link property finds the Principal
		/// row named by PrincipalID.
		/// </summary>
		[Translation.Invariant]
		public class PermissionRow : DataRow {
			/// <summary>
			/// Per-row accessor cache, created on the first read of F and kept for the life of the
			/// row.
			/// </summary>
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Internal: PermissionDataTable.NewRowFromBuilder is the caller, passing the builder
			/// that DataTable supplies.
			/// </summary>
			internal PermissionRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Links

			/// <summary>
			/// Asks the shared path for Permission.PrincipalID, which is a PathToPrincipalLink, to
			/// find this row's parent, then casts the result to PrincipalRow. What comes back when
			/// no Principal row matches is decided by GetParentRow.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)dsUpgrade_1_1_4_2.Path.T.Permission.F.PrincipalID.GetParentRow(this);
				}
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				/// <summary>
				/// Typed table captured once from the row's Table. Column handles are still fetched
				/// through this_table.F on every call, so a rebuilt column set is picked up.
				/// </summary>
				private readonly PermissionDataTable this_table;
				private readonly PermissionRow this_row;
				public FAccessor(PermissionRow this_row) {
					this.this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only here, as is Id on every row type in this class. The raw cell comes
				/// from the table's Id column, and the schema column's EffectiveType converts it to
				/// a Guid. Unboxing a null result to Guid would throw NullReferenceException.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The getter converts like Id. The setter writes the Guid straight into the cell
				/// through the table's column handle, without going through EffectiveType.
				/// </summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Permission.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				/// <summary>
				/// String cells convert the same way. A null from the conversion comes back as
				/// null, because the cast to string accepts a null reference.
				/// </summary>
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region PrincipalDataTable

		/// <summary>
		/// Typed table for Principal: Id plus two link columns, RoleID to Role and UserID to User.
		/// Apart from its columns and row type, it works the same way as PermissionDataTable.
		/// </summary>
		[Translation.Invariant]
		public class PrincipalDataTable : DBIDataTable {
			private FAccessor _F;
			internal PrincipalDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// InitColumns is called on this table's own DBI_Table, so the columns it builds
				// are the ones DBI_Principal describes.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Handles for Id, RoleID and UserID. A handle stays null if its column is missing, and
			/// the accessor is thrown away on the next Columns change.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RoleID;
				public readonly DBIDataColumn UserID;
				public FAccessor(PrincipalDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.RoleID = (DBIDataColumn)t.Columns["RoleID"];
					this.UserID = (DBIDataColumn)t.Columns["UserID"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The clone keeps the same schema and server, so it builds the same three columns as
			/// this table.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PrincipalDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Index-based, typed access to Principal rows; bounds and type rules are the same as
			/// for Rows[index].
			/// </summary>
			public PrincipalRow this[int index] {
				get {
					return ((PrincipalRow)(this.Rows[index]));
				}
			}
			public void AddPrincipalRow(PrincipalRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Creates the row through the dataset's DB object with the Principal schema table; the
			/// table must be inside a DBDataSet.
			/// </summary>
			public PrincipalRow AddNewPrincipalRow() {
				return (PrincipalRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.Principal);
			}
			/// <summary>
			/// Every row this table creates is a PrincipalRow, which is what the casts in the Links
			/// members of other row classes expect.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new PrincipalRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(PrincipalRow);
			}
			/// <summary>
			/// Removes the row outright. Rows in Permission, Role, User or UserRole that still name
			/// it keep their PrincipalID values, since constraints are not enforced on this
			/// dataset.
			/// </summary>
			public void RemovePrincipalRow(PrincipalRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region PrincipalRow

		/// <summary>
		/// Typed row for Principal, the centre of the link graph here. It points up to at most one
		/// Role and one User, while Permission, Role, User and UserRole rows point back to it
		/// through their PrincipalID columns.
		/// </summary>
		[Translation.Invariant]
		public class PrincipalRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			internal PrincipalRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Links

			/// <summary>
			/// Follows Principal.RoleID into the Role table. F reads RoleID as a nullable Guid, so
			/// the column may hold no value; the result for such a row is decided by GetParentRow.
			/// </summary>
			public RoleRow RoleIDParentRow {
				get {
					return (RoleRow)dsUpgrade_1_1_4_2.Path.T.Principal.F.RoleID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Follows Principal.UserID into the User table the same way; UserID is nullable as
			/// well.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)dsUpgrade_1_1_4_2.Path.T.Principal.F.UserID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Collects the Permission rows whose PrincipalID refers to this row, using that
			/// column's link path. The cast to PermissionRow[] succeeds only if GetChildRows
			/// returns an array whose runtime element type is PermissionRow or a subclass; a plain
			/// DataRow[] would throw InvalidCastException.
			/// </summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])dsUpgrade_1_1_4_2.Path.T.Permission.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// Role rows whose PrincipalID names this principal. This is the reverse of
			/// RoleIDParentRow, which goes through this row's own RoleID.
			/// </summary>
			public RoleRow[] GetRolePrincipalIDChildRows() {
				return (RoleRow[])dsUpgrade_1_1_4_2.Path.T.Role.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// User rows whose PrincipalID names this principal. Here too the reverse direction
			/// uses Principal.UserID, through UserIDParentRow.
			/// </summary>
			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])dsUpgrade_1_1_4_2.Path.T.User.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// UserRole rows that name this principal. UserRole also carries a UserID, so one
			/// UserRole row is reachable both from here and from its User row.
			/// </summary>
			public UserRoleRow[] GetUserRolePrincipalIDChildRows() {
				return (UserRoleRow[])dsUpgrade_1_1_4_2.Path.T.UserRole.F.PrincipalID.GetChildRows(this);
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PrincipalDataTable this_table;
				private readonly PrincipalRow this_row;
				public FAccessor(PrincipalRow this_row) {
					this.this_table = (PrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only; this conversion asks for a non-nullable Guid, unlike the two link
				/// columns below.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Nullable Guid: a null from the conversion passes the cast and reads as no role.
				/// No setter exists, so RoleID and UserID can be changed only through the untyped
				/// DataRow indexers.
				/// </summary>
				public System.Guid? RoleID {
					get {
						return (System.Guid?)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Guid?));
					}
				}
				/// <summary>
				/// Same conversion as RoleID, with the User link column.
				/// </summary>
				public System.Guid? UserID {
					get {
						return (System.Guid?)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid?));
					}
				}
			}
			#endregion
		}
		#endregion
		#region RoleDataTable

		/// <summary>
		/// Typed table for Role with just Id and PrincipalID. Each role row refers to a Principal
		/// row, while Principal.RoleID points the other way, so the two tables link in both
		/// directions.
		/// </summary>
		[Translation.Invariant]
		public class RoleDataTable : DBIDataTable {
			private FAccessor _F;
			internal RoleDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// The two columns come from the Role schema table; the reset handler added next
				// drops the cached handles whenever the column set changes.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Two handles only. PrincipalID is the column behind RoleRow.PrincipalIDParentRow and
			/// the Principal side's GetRolePrincipalIDChildRows.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public FAccessor(RoleDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The empty copy made for Clone or Copy gets the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RoleDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public RoleRow this[int index] {
				get {
					return ((RoleRow)(this.Rows[index]));
				}
			}
			public void AddRoleRow(RoleRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Delegates to AddNewRowAndBases with the Role schema table and casts the result to
			/// RoleRow.
			/// </summary>
			public RoleRow AddNewRoleRow() {
				return (RoleRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.Role);
			}
			/// <summary>
			/// Makes RoleRow the row type for all rows of this table.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new RoleRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(RoleRow);
			}
			public void RemoveRoleRow(RoleRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region RoleRow

		/// <summary>
		/// Typed row for Role: one parent link to Principal and one set of child Principal rows
		/// found through Principal.RoleID.
		/// </summary>
		[Translation.Invariant]
		public class RoleRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Created only by RoleDataTable.NewRowFromBuilder.
			/// </summary>
			internal RoleRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Links

			/// <summary>
			/// Uses the Role.PrincipalID link path; the parent is cast to PrincipalRow.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)dsUpgrade_1_1_4_2.Path.T.Role.F.PrincipalID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Principal rows whose RoleID equals this role. Because RoleID is nullable, principals
			/// with no role never appear here.
			/// </summary>
			public PrincipalRow[] GetPrincipalRoleIDChildRows() {
				return (PrincipalRow[])dsUpgrade_1_1_4_2.Path.T.Principal.F.RoleID.GetChildRows(this);
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly RoleDataTable this_table;
				private readonly RoleRow this_row;
				public FAccessor(RoleRow this_row) {
					this.this_table = (RoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Converted from the Id cell to a Guid by the schema column's EffectiveType;
				/// read-only.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Read-only on this row, unlike PrincipalID on Permission and UserRole rows. A
				/// null conversion result would make the Guid unboxing throw.
				/// </summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
			}
			#endregion
		}
		#endregion
		#region UserDataTable

		/// <summary>
		/// Typed table for User: Id, PrincipalID, AuthenticationCredential and Hidden. It follows
		/// the same table pattern as the others.
		/// </summary>
		[Translation.Invariant]
		public class UserDataTable : DBIDataTable {
			private FAccessor _F;
			internal UserDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// InitColumns builds the four User columns from the schema; F stays null until it
				// is first read.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Four handles, looked up by exact column name; any name that is not found leaves its
			/// handle null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn AuthenticationCredential;
				public readonly DBIDataColumn Hidden;
				public FAccessor(UserDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					this.AuthenticationCredential = (DBIDataColumn)t.Columns["AuthenticationCredential"];
					this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The copy shares the schema and server, so it gets the same four columns.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new UserDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserRow this[int index] {
				get {
					return ((UserRow)(this.Rows[index]));
				}
			}
			public void AddUserRow(UserRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a User row through the dataset's DB object, passing the User schema table, and
			/// returns it typed.
			/// </summary>
			public UserRow AddNewUserRow() {
				return (UserRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.User);
			}
			/// <summary>
			/// Ensures User rows are UserRow, which GetUserPrincipalIDChildRows and the parent
			/// links on Principal, UserRole and UserPermission cast to.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new UserRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserRow);
			}
			/// <summary>
			/// Removing a user leaves the rows that point at it in place, since the dataset does
			/// not enforce constraints.
			/// </summary>
			public void RemoveUserRow(UserRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region UserRow

		/// <summary>
		/// Typed row for User. It has one parent, its Principal, and three kinds of child rows:
		/// UserRole, UserPermission and Principal, found through their UserID columns.
		/// </summary>
		[Translation.Invariant]
		public class UserRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Rows are built only through UserDataTable.NewRowFromBuilder.
			/// </summary>
			internal UserRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Links

			/// <summary>
			/// Parent Principal through User.PrincipalID. This is the opposite direction from
			/// GetPrincipalUserIDChildRows below, which uses Principal.UserID.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)dsUpgrade_1_1_4_2.Path.T.User.F.PrincipalID.GetParentRow(this);
				}
			}

			/// <summary>
			/// UserRole rows whose UserID refers to this user.
			/// </summary>
			public UserRoleRow[] GetUserRoleUserIDChildRows() {
				return (UserRoleRow[])dsUpgrade_1_1_4_2.Path.T.UserRole.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// UserPermission rows whose UserID refers to this user. UserPermission has no
			/// PrincipalID, so this is the only way it is tied to a user.
			/// </summary>
			public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				return (UserPermissionRow[])dsUpgrade_1_1_4_2.Path.T.UserPermission.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// Principal rows whose nullable UserID equals this user's key.
			/// </summary>
			public PrincipalRow[] GetPrincipalUserIDChildRows() {
				return (PrincipalRow[])dsUpgrade_1_1_4_2.Path.T.Principal.F.UserID.GetChildRows(this);
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly UserDataTable this_table;
				private readonly UserRow this_row;
				public FAccessor(UserRow this_row) {
					this.this_table = (UserDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only Guid, converted from the Id cell.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Read-only; a non-null Guid is required for the unboxing cast to succeed.
				/// </summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The string is stored and returned as given: the setter writes it to the cell
				/// unchanged, and the getter returns whatever EffectiveType gives for
				/// typeof(string).
				/// </summary>
				public string AuthenticationCredential {
					get {
						return (string)Schema.T.User.F.AuthenticationCredential.EffectiveType.GenericAsNativeType(this_table.F.AuthenticationCredential[this_row], typeof(string));
					}
					set {
						this_table.F.AuthenticationCredential[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable in both directions: the getter lets a null conversion result through,
				/// and the setter accepts null.
				/// </summary>
				public System.DateTime? Hidden {
					get {
						return (System.DateTime?)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region UserRoleDataTable

		/// <summary>
		/// Typed table for UserRole: Id, PrincipalID and UserID, each row tying one User to one
		/// Principal.
		/// </summary>
		[Translation.Invariant]
		public class UserRoleDataTable : DBIDataTable {
			private FAccessor _F;
			internal UserRoleDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns come from the UserRole schema table before the column-reset handler is
				// attached.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Handles for Id and the two link columns; a missing name gives a null handle.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn UserID;
				public FAccessor(UserRoleDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					this.UserID = (DBIDataColumn)t.Columns["UserID"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// Clone or Copy gets a UserRoleDataTable on the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new UserRoleDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserRoleRow this[int index] {
				get {
					return ((UserRoleRow)(this.Rows[index]));
				}
			}
			public void AddUserRoleRow(UserRoleRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Creates the row through AddNewRowAndBases with the UserRole schema table and casts
			/// it to UserRoleRow.
			/// </summary>
			public UserRoleRow AddNewUserRoleRow() {
				return (UserRoleRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.UserRole);
			}
			/// <summary>
			/// Every row of this table is a UserRoleRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new UserRoleRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserRoleRow);
			}
			public void RemoveUserRoleRow(UserRoleRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region UserRoleRow

		/// <summary>
		/// Typed row for UserRole. It has two parent links, to Principal and to User, and no child
		/// rows, since no column in this dataset refers to UserRole.
		/// </summary>
		[Translation.Invariant]
		public class UserRoleRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Built only through UserRoleDataTable.NewRowFromBuilder.
			/// </summary>
			internal UserRoleRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Links

			/// <summary>
			/// Parent Principal found through UserRole.PrincipalID.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)dsUpgrade_1_1_4_2.Path.T.UserRole.F.PrincipalID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Parent User found through UserRole.UserID.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)dsUpgrade_1_1_4_2.Path.T.UserRole.F.UserID.GetParentRow(this);
				}
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly UserRoleDataTable this_table;
				private readonly UserRoleRow this_row;
				public FAccessor(UserRoleRow this_row) {
					this.this_table = (UserRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only Guid key.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Both link columns here are writable. The setter puts the Guid into the cell
				/// directly, and the getter requires a non-null converted value.
				/// </summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.UserRole.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				/// <summary>
				/// Same rules as PrincipalID, applied to the User link.
				/// </summary>
				public System.Guid UserID {
					get {
						return (System.Guid)Schema.T.UserRole.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region UserPermissionDataTable

		/// <summary>
		/// Typed table for UserPermission: Id, UserID and PermissionPathPattern. It has the same
		/// columns as Permission, except that the owner is a User rather than a Principal.
		/// </summary>
		[Translation.Invariant]
		public class UserPermissionDataTable : DBIDataTable {
			private FAccessor _F;
			internal UserPermissionDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// InitColumns fills in the three UserPermission columns.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Handles for the three columns, looked up once per accessor.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn UserID;
				public readonly DBIDataColumn PermissionPathPattern;
				public FAccessor(UserPermissionDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.UserID = (DBIDataColumn)t.Columns["UserID"];
					this.PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The copy is a UserPermissionDataTable on the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new UserPermissionDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserPermissionRow this[int index] {
				get {
					return ((UserPermissionRow)(this.Rows[index]));
				}
			}
			public void AddUserPermissionRow(UserPermissionRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds the row through the dataset's DB object with the UserPermission schema table.
			/// </summary>
			public UserPermissionRow AddNewUserPermissionRow() {
				return (UserPermissionRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.UserPermission);
			}
			/// <summary>
			/// All rows created for this table are UserPermissionRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new UserPermissionRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserPermissionRow);
			}
			public void RemoveUserPermissionRow(UserPermissionRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region UserPermissionRow

		/// <summary>
		/// Typed row for UserPermission, with a single parent link to User and no child rows.
		/// </summary>
		[Translation.Invariant]
		public class UserPermissionRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Built only by UserPermissionDataTable.NewRowFromBuilder.
			/// </summary>
			internal UserPermissionRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Links

			/// <summary>
			/// Follows UserPermission.UserID to the User row and casts it to UserRow.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)dsUpgrade_1_1_4_2.Path.T.UserPermission.F.UserID.GetParentRow(this);
				}
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly UserPermissionDataTable this_table;
				private readonly UserPermissionRow this_row;
				public FAccessor(UserPermissionRow this_row) {
					this.this_table = (UserPermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only Guid key.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserPermission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Writable link to User. The getter converts with EffectiveType, and the setter
				/// stores the Guid as is.
				/// </summary>
				public System.Guid UserID {
					get {
						return (System.Guid)Schema.T.UserPermission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				/// <summary>
				/// String column; a null conversion result is returned as null.
				/// </summary>
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region LicenseDataTable

		/// <summary>
		/// Typed table for License with eight columns: a Guid key, the License string,
		/// ApplicationID, Expiry, ExpiryModel, LicenseCount, LicenseModel and LicenseID. It has no
		/// link columns.
		/// </summary>
		[Translation.Invariant]
		public class LicenseDataTable : DBIDataTable {
			private FAccessor _F;
			internal LicenseDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// The eight columns come from the License schema table.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Eight handles, one per column. Each is null if the table has no column of that exact
			/// name.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn License;
				public readonly DBIDataColumn ApplicationID;
				public readonly DBIDataColumn Expiry;
				public readonly DBIDataColumn ExpiryModel;
				public readonly DBIDataColumn LicenseCount;
				public readonly DBIDataColumn LicenseModel;
				public readonly DBIDataColumn LicenseID;
				public FAccessor(LicenseDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.License = (DBIDataColumn)t.Columns["License"];
					this.ApplicationID = (DBIDataColumn)t.Columns["ApplicationID"];
					this.Expiry = (DBIDataColumn)t.Columns["Expiry"];
					this.ExpiryModel = (DBIDataColumn)t.Columns["ExpiryModel"];
					this.LicenseCount = (DBIDataColumn)t.Columns["LicenseCount"];
					this.LicenseModel = (DBIDataColumn)t.Columns["LicenseModel"];
					this.LicenseID = (DBIDataColumn)t.Columns["LicenseID"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The copy of a License table is built on the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new LicenseDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public LicenseRow this[int index] {
				get {
					return ((LicenseRow)(this.Rows[index]));
				}
			}
			public void AddLicenseRow(LicenseRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Uses AddNewRowAndBases with the License schema table and returns the result as
			/// LicenseRow.
			/// </summary>
			public LicenseRow AddNewLicenseRow() {
				return (LicenseRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.License);
			}
			/// <summary>
			/// Every row created for this table is a LicenseRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new LicenseRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(LicenseRow);
			}
			public void RemoveLicenseRow(LicenseRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region LicenseRow

		/// <summary>
		/// Typed row for License. It has no Links region: no column here points to another table,
		/// and none points to License.
		/// </summary>
		[Translation.Invariant]
		public class LicenseRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Created only through LicenseDataTable.NewRowFromBuilder.
			/// </summary>
			internal LicenseRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly LicenseDataTable this_table;
				private readonly LicenseRow this_row;
				public FAccessor(LicenseRow this_row) {
					this.this_table = (LicenseDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only Guid key.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The License text itself. The getter converts to string, and the setter stores
				/// the value unchanged.
				/// </summary>
				public string License {
					get {
						return (string)Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row], typeof(string));
					}
					set {
						this_table.F.License[this_row] = value;
					}
				}
				/// <summary>
				/// Requesting typeof(int) matters: the (int) unboxing cast accepts only a boxed
				/// int, so a boxed long 7 would throw InvalidCastException even though 7 fits.
				/// </summary>
				public int ApplicationID {
					get {
						return (int)Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(int));
					}
					set {
						this_table.F.ApplicationID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable date: a null conversion result reads as no expiry, and the setter
				/// accepts null.
				/// </summary>
				public System.DateTime? Expiry {
					get {
						return (System.DateTime?)Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.Expiry[this_row] = value;
					}
				}
				/// <summary>
				/// The conversion asks for a short, so the cast gets a boxed short. A boxed int 2
				/// would not unbox to short.
				/// </summary>
				public short ExpiryModel {
					get {
						return (short)Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row], typeof(short));
					}
					set {
						this_table.F.ExpiryModel[this_row] = value;
					}
				}
				/// <summary>
				/// Read as long. Values up to Int64.MaxValue survive, but the cast fails if the
				/// conversion yields anything other than a boxed long.
				/// </summary>
				public long LicenseCount {
					get {
						return (long)Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row], typeof(long));
					}
					set {
						this_table.F.LicenseCount[this_row] = value;
					}
				}
				/// <summary>
				/// Same short conversion as ExpiryModel.
				/// </summary>
				public short LicenseModel {
					get {
						return (short)Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row], typeof(short));
					}
					set {
						this_table.F.LicenseModel[this_row] = value;
					}
				}
				/// <summary>
				/// Stored and read as long, like LicenseCount.
				/// </summary>
				public long LicenseID {
					get {
						return (long)Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row], typeof(long));
					}
					set {
						this_table.F.LicenseID[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region DatabaseHistoryDataTable

		/// <summary>
		/// Typed table for DatabaseHistory: Id, EntryDate, Subject and Description, with no link
		/// columns.
		/// </summary>
		[Translation.Invariant]
		public class DatabaseHistoryDataTable : DBIDataTable {
			private FAccessor _F;
			internal DatabaseHistoryDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// InitColumns builds the four DatabaseHistory columns.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Four handles, resolved by name.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn EntryDate;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public FAccessor(DatabaseHistoryDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
					this.Subject = (DBIDataColumn)t.Columns["Subject"];
					this.Description = (DBIDataColumn)t.Columns["Description"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The copy shares the schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new DatabaseHistoryDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public DatabaseHistoryRow this[int index] {
				get {
					return ((DatabaseHistoryRow)(this.Rows[index]));
				}
			}
			public void AddDatabaseHistoryRow(DatabaseHistoryRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a history row through the dataset's DB object with the DatabaseHistory schema
			/// table.
			/// </summary>
			public DatabaseHistoryRow AddNewDatabaseHistoryRow() {
				return (DatabaseHistoryRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.DatabaseHistory);
			}
			/// <summary>
			/// Rows of this table are always DatabaseHistoryRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new DatabaseHistoryRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(DatabaseHistoryRow);
			}
			public void RemoveDatabaseHistoryRow(DatabaseHistoryRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region DatabaseHistoryRow

		/// <summary>
		/// Typed row for DatabaseHistory; it has no link properties.
		/// </summary>
		[Translation.Invariant]
		public class DatabaseHistoryRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Built only through DatabaseHistoryDataTable.NewRowFromBuilder.
			/// </summary>
			internal DatabaseHistoryRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly DatabaseHistoryDataTable this_table;
				private readonly DatabaseHistoryRow this_row;
				public FAccessor(DatabaseHistoryRow this_row) {
					this.this_table = (DatabaseHistoryDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only Guid key.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.DatabaseHistory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Non-nullable DateTime, unlike the dates on License and BackupFileName. A null
				/// conversion result makes the unboxing throw NullReferenceException.
				/// </summary>
				public System.DateTime EntryDate {
					get {
						return (System.DateTime)Schema.T.DatabaseHistory.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				/// <summary>
				/// String column; null passes through the cast unchanged.
				/// </summary>
				public string Subject {
					get {
						return (string)Schema.T.DatabaseHistory.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string));
					}
					set {
						this_table.F.Subject[this_row] = value;
					}
				}
				/// <summary>
				/// String column handled in the same way as Subject.
				/// </summary>
				public string Description {
					get {
						return (string)Schema.T.DatabaseHistory.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string));
					}
					set {
						this_table.F.Description[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region BackupFileNameDataTable

		/// <summary>
		/// Typed table for BackupFileName: Id, LastBackupDate, FileName, Comment, Message and
		/// DatabaseVersion, with no link columns.
		/// </summary>
		[Translation.Invariant]
		public class BackupFileNameDataTable : DBIDataTable {
			private FAccessor _F;
			internal BackupFileNameDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// The six columns come from the BackupFileName schema table.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => {
					this._F = null;
				};
			}
			#region Columns Accessor

			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Six handles; a missing column name leaves its handle null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn LastBackupDate;
				public readonly DBIDataColumn FileName;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn Message;
				public readonly DBIDataColumn DatabaseVersion;
				public FAccessor(BackupFileNameDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.LastBackupDate = (DBIDataColumn)t.Columns["LastBackupDate"];
					this.FileName = (DBIDataColumn)t.Columns["FileName"];
					this.Comment = (DBIDataColumn)t.Columns["Comment"];
					this.Message = (DBIDataColumn)t.Columns["Message"];
					this.DatabaseVersion = (DBIDataColumn)t.Columns["DatabaseVersion"];
				}
			}
			#endregion
			#region Strongly-typed standard methods (called in turn by those of the DataTable class)

			/// <summary>
			/// The copy is built on the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new BackupFileNameDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public BackupFileNameRow this[int index] {
				get {
					return ((BackupFileNameRow)(this.Rows[index]));
				}
			}
			public void AddBackupFileNameRow(BackupFileNameRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds the row through AddNewRowAndBases with the BackupFileName schema table.
			/// </summary>
			public BackupFileNameRow AddNewBackupFileNameRow() {
				return (BackupFileNameRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsUpgrade_1_1_4_2.Schema.T.BackupFileName);
			}
			/// <summary>
			/// Every row of this table is a BackupFileNameRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// For associated Builder Classes, it might be sufficient to create one for this Base type of a hierarchy of rows, but with the
				// current DataSetBuilder (which assumes the row corresponding to the table is the only type) and XML serialization (same issue) for now
				// we have to create a Builder for each row type in the hierarchy whose name is the name of the row type with "Builder" appended.
				return new BackupFileNameRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(BackupFileNameRow);
			}
			public void RemoveBackupFileNameRow(BackupFileNameRow row) {
				this.Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region BackupFileNameRow

		/// <summary>
		/// Typed row for BackupFileName; it has no link properties.
		/// </summary>
		[Translation.Invariant]
		public class BackupFileNameRow : DataRow {
			private FAccessor _F;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			#region Strongly-typed standard methods

			/// <summary>
			/// Built only through BackupFileNameDataTable.NewRowFromBuilder.
			/// </summary>
			internal BackupFileNameRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly BackupFileNameDataTable this_table;
				private readonly BackupFileNameRow this_row;
				public FAccessor(BackupFileNameRow this_row) {
					this.this_table = (BackupFileNameDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only Guid key.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.BackupFileName.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Nullable date: null reads as no backup date, and the setter accepts null.
				/// </summary>
				public System.DateTime? LastBackupDate {
					get {
						return (System.DateTime?)Schema.T.BackupFileName.F.LastBackupDate.EffectiveType.GenericAsNativeType(this_table.F.LastBackupDate[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.LastBackupDate[this_row] = value;
					}
				}
				/// <summary>
				/// String column; the setter stores the value as given.
				/// </summary>
				public string FileName {
					get {
						return (string)Schema.T.BackupFileName.F.FileName.EffectiveType.GenericAsNativeType(this_table.F.FileName[this_row], typeof(string));
					}
					set {
						this_table.F.FileName[this_row] = value;
					}
				}
				/// <summary>
				/// String column, same handling as FileName.
				/// </summary>
				public string Comment {
					get {
						return (string)Schema.T.BackupFileName.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				/// <summary>
				/// String column, same handling as FileName.
				/// </summary>
				public string Message {
					get {
						return (string)Schema.T.BackupFileName.F.Message.EffectiveType.GenericAsNativeType(this_table.F.Message[this_row], typeof(string));
					}
					set {
						this_table.F.Message[this_row] = value;
					}
				}
				/// <summary>
				/// The version is kept as a string here, the same type as the DBVersion variable.
				/// </summary>
				public string DatabaseVersion {
					get {
						return (string)Schema.T.BackupFileName.F.DatabaseVersion.EffectiveType.GenericAsNativeType(this_table.F.DatabaseVersion[this_row], typeof(string));
					}
					set {
						this_table.F.DatabaseVersion[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
	#region Schema Classes

	/// <summary>
	/// Schema description of this dataset. It holds one DBI_Table subclass per table and the two
	/// variable definitions, exposing them through T and V. A single instance exists; the dataset,
	/// the typed tables and the path objects all read their columns from it.
	/// </summary>
	[Translation.Invariant]
	public class SchemaClass : DBI_Database {
		/// <summary>
		/// Table definitions, created in the constructor. They are private, so only the nested
		/// accessor structs can reach them.
		/// </summary>
		private DBI_Permission __Permission;
		private DBI_Principal __Principal;
		private DBI_Role __Role;
		private DBI_User __User;
		private DBI_UserRole __UserRole;
		private DBI_UserPermission __UserPermission;
		private DBI_License __License;
		private DBI_DatabaseHistory __DatabaseHistory;
		private DBI_BackupFileName __BackupFileName;
		/// <summary>
		/// Table accessor struct; it holds only this schema reference.
		/// </summary>
		private TAccessor _T;
		/// <summary>
		/// Variable definitions looked up by name after CompleteDBI. V exposes them, and the
		/// dataset's VAccessor passes them to AddDataVariable.
		/// </summary>
		private DBI_Variable __VDBVersion;
		private DBI_Variable __VDBServerVersion;
		private VAccessor vstruct;
		/// <summary>
		/// Private: the only instance is Instance, below. The two accessor structs are made first,
		/// and this order works because they only store this reference and read the fields when a
		/// property is called.
		/// </summary>
		private SchemaClass() {
			this._T = new TAccessor(this);
			this.vstruct = new VAccessor(this);
			// Each table definition is created and immediately added to Tables. The typed
			// DataTable classes are not built here; each DBI_ class passes its base a factory
			// lambda that produces them later.
			this.__Permission = new DBI_Permission();
			this.Tables.Add(this.__Permission);
			this.__Principal = new DBI_Principal();
			this.Tables.Add(this.__Principal);
			this.__Role = new DBI_Role();
			this.Tables.Add(this.__Role);
			this.__User = new DBI_User();
			this.Tables.Add(this.__User);
			this.__UserRole = new DBI_UserRole();
			this.Tables.Add(this.__UserRole);
			this.__UserPermission = new DBI_UserPermission();
			this.Tables.Add(this.__UserPermission);
			this.__License = new DBI_License();
			this.Tables.Add(this.__License);
			this.__DatabaseHistory = new DBI_DatabaseHistory();
			this.Tables.Add(this.__DatabaseHistory);
			this.__BackupFileName = new DBI_BackupFileName();
			this.Tables.Add(this.__BackupFileName);
			// CompleteDBI runs only once all nine tables are in Tables. It receives this assembly,
			// a manifest resource path and the dataset type.
			this.CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsUpgrade_1_1_4_2.xafdb", typeof(dsUpgrade_1_1_4_2));
			// The variable lookups come after CompleteDBI, so they read the Variables collection
			// in the state that call leaves it.
			this.__VDBVersion = this.Variables["DBVersion"];
			this.__VDBServerVersion = this.Variables["DBServerVersion"];
		}
		/// <summary>
		/// Returns the accessor struct built in the constructor; every copy points at the same
		/// schema.
		/// </summary>
		public TAccessor T {
			get {
				return this._T;
			}
		}
		/// <summary>
		/// Gives access to DBVersion and DBServerVersion.
		/// </summary>
		public VAccessor V {
			get {
				return this.vstruct;
			}
		}
		/// <summary>
		/// Initialized once per application domain, when SchemaClass is first used.
		/// dsUpgrade_1_1_4_2.Schema and PathClass's root paths both read it.
		/// </summary>
		public static readonly SchemaClass Instance = new SchemaClass();
		#region Schema Data Structures

		#region Tables

		/// <summary>
		/// Schema table for Permission. Its base receives the table name and a factory that turns a
		/// table schema and a server into a PermissionDataTable. The column fields stay null until
		/// SetupVariables runs.
		/// </summary>
		public class DBI_Permission : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __PrincipalID;
			private DBI_Column __PermissionPathPattern;
			internal DBI_Permission() : base("Permission", (tableSchema, s) => new PermissionDataTable(tableSchema, s)) {}
			/// <summary>
			/// Override that copies the three columns out of Columns by name and only then builds
			/// F. F is a struct field, so until this runs it is default: its this_table is null,
			/// and reading any column through it throws NullReferenceException.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__PrincipalID = Columns["PrincipalID"];
				this.__PermissionPathPattern = Columns["PermissionPathPattern"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Copies of this struct all share one DBI_Permission reference. Each getter reads that
			/// table's private field at call time, so it always returns the current column object.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_Permission this_table;
				public FAccessor(DBI_Permission this_table) {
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
			#endregion
		}
		/// <summary>
		/// Schema table for Principal. Its factory builds PrincipalDataTable, and SetupVariables
		/// fills Id, RoleID and UserID.
		/// </summary>
		public class DBI_Principal : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __RoleID;
			private DBI_Column __UserID;
			internal DBI_Principal() : base("Principal", (tableSchema, s) => new PrincipalDataTable(tableSchema, s)) {}
			/// <summary>
			/// Looks up the three Principal columns, then builds F; F is unusable until this has
			/// run.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__RoleID = Columns["RoleID"];
				this.__UserID = Columns["UserID"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Read-through struct over DBI_Principal's column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_Principal this_table;
				public FAccessor(DBI_Principal this_table) {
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
			#endregion
		}
		/// <summary>
		/// Schema table for Role, with only Id and PrincipalID; its factory builds RoleDataTable.
		/// </summary>
		public class DBI_Role : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __PrincipalID;
			internal DBI_Role() : base("Role", (tableSchema, s) => new RoleDataTable(tableSchema, s)) {}
			/// <summary>
			/// Fills the two Role columns, then F.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__PrincipalID = Columns["PrincipalID"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the two Role column fields; it holds nothing but the table reference.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_Role this_table;
				public FAccessor(DBI_Role this_table) {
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
			}
			#endregion
		}
		/// <summary>
		/// Schema table for User; its factory builds UserDataTable, and SetupVariables fills in its
		/// four columns.
		/// </summary>
		public class DBI_User : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __PrincipalID;
			private DBI_Column __AuthenticationCredential;
			private DBI_Column __Hidden;
			internal DBI_User() : base("User", (tableSchema, s) => new UserDataTable(tableSchema, s)) {}
			/// <summary>
			/// Looks up Id, PrincipalID, AuthenticationCredential and Hidden, then builds F.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__PrincipalID = Columns["PrincipalID"];
				this.__AuthenticationCredential = Columns["AuthenticationCredential"];
				this.__Hidden = Columns["Hidden"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the four User column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_User this_table;
				public FAccessor(DBI_User this_table) {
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
				public DBI_Column AuthenticationCredential {
					get {
						return this_table.__AuthenticationCredential;
					}
				}
				public DBI_Column Hidden {
					get {
						return this_table.__Hidden;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Schema table for UserRole; its factory builds UserRoleDataTable.
		/// </summary>
		public class DBI_UserRole : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __PrincipalID;
			private DBI_Column __UserID;
			internal DBI_UserRole() : base("UserRole", (tableSchema, s) => new UserRoleDataTable(tableSchema, s)) {}
			/// <summary>
			/// Fills Id and the two link columns, PrincipalID and UserID, then builds F.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__PrincipalID = Columns["PrincipalID"];
				this.__UserID = Columns["UserID"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the three UserRole column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_UserRole this_table;
				public FAccessor(DBI_UserRole this_table) {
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
				public DBI_Column UserID {
					get {
						return this_table.__UserID;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Schema table for UserPermission; its factory builds UserPermissionDataTable.
		/// </summary>
		public class DBI_UserPermission : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __UserID;
			private DBI_Column __PermissionPathPattern;
			internal DBI_UserPermission() : base("UserPermission", (tableSchema, s) => new UserPermissionDataTable(tableSchema, s)) {}
			/// <summary>
			/// Fills Id, UserID and PermissionPathPattern, then builds F.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__UserID = Columns["UserID"];
				this.__PermissionPathPattern = Columns["PermissionPathPattern"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the three UserPermission column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_UserPermission this_table;
				public FAccessor(DBI_UserPermission this_table) {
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
			#endregion
		}
		/// <summary>
		/// Schema table for License; its factory builds LicenseDataTable, and SetupVariables fills
		/// in all eight of its columns.
		/// </summary>
		public class DBI_License : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __License;
			private DBI_Column __ApplicationID;
			private DBI_Column __Expiry;
			private DBI_Column __ExpiryModel;
			private DBI_Column __LicenseCount;
			private DBI_Column __LicenseModel;
			private DBI_Column __LicenseID;
			internal DBI_License() : base("License", (tableSchema, s) => new LicenseDataTable(tableSchema, s)) {}
			/// <summary>
			/// Looks up all eight License columns by name; a name that Columns does not hold gives
			/// whatever its indexer returns for it. F is built last.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__License = Columns["License"];
				this.__ApplicationID = Columns["ApplicationID"];
				this.__Expiry = Columns["Expiry"];
				this.__ExpiryModel = Columns["ExpiryModel"];
				this.__LicenseCount = Columns["LicenseCount"];
				this.__LicenseModel = Columns["LicenseModel"];
				this.__LicenseID = Columns["LicenseID"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the eight License column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_License this_table;
				public FAccessor(DBI_License this_table) {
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
				public DBI_Column LicenseID {
					get {
						return this_table.__LicenseID;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Schema table for DatabaseHistory; its factory builds DatabaseHistoryDataTable.
		/// </summary>
		public class DBI_DatabaseHistory : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __EntryDate;
			private DBI_Column __Subject;
			private DBI_Column __Description;
			internal DBI_DatabaseHistory() : base("DatabaseHistory", (tableSchema, s) => new DatabaseHistoryDataTable(tableSchema, s)) {}
			/// <summary>
			/// Fills Id, EntryDate, Subject and Description, then builds F.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__EntryDate = Columns["EntryDate"];
				this.__Subject = Columns["Subject"];
				this.__Description = Columns["Description"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the four DatabaseHistory column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_DatabaseHistory this_table;
				public FAccessor(DBI_DatabaseHistory this_table) {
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
			#endregion
		}
		/// <summary>
		/// Schema table for BackupFileName; its factory builds BackupFileNameDataTable.
		/// </summary>
		public class DBI_BackupFileName : DBI_Table {
			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __LastBackupDate;
			private DBI_Column __FileName;
			private DBI_Column __Comment;
			private DBI_Column __Message;
			private DBI_Column __DatabaseVersion;
			internal DBI_BackupFileName() : base("BackupFileName", (tableSchema, s) => new BackupFileNameDataTable(tableSchema, s)) {}
			/// <summary>
			/// Fills the six BackupFileName columns, then builds F.
			/// </summary>
			public override void SetupVariables() {
				this.__Id = Columns["Id"];
				this.__LastBackupDate = Columns["LastBackupDate"];
				this.__FileName = Columns["FileName"];
				this.__Comment = Columns["Comment"];
				this.__Message = Columns["Message"];
				this.__DatabaseVersion = Columns["DatabaseVersion"];
				this.F = new FAccessor(this);
			}
			#region Columns Accessor

			/// <summary>
			/// Struct view of the six BackupFileName column fields.
			/// </summary>
			[Translation.Invariant]
			public struct FAccessor {
				private DBI_BackupFileName this_table;
				public FAccessor(DBI_BackupFileName this_table) {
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
				public DBI_Column Message {
					get {
						return this_table.__Message;
					}
				}
				public DBI_Column DatabaseVersion {
					get {
						return this_table.__DatabaseVersion;
					}
				}
			}
			#endregion
		}
		#endregion
		#region Table Accessor

		/// <summary>
		/// Struct view of the schema's nine private table fields. It holds only the schema
		/// reference, so copying it is cheap and every copy returns the same table objects.
		/// </summary>
		public struct TAccessor {
			private SchemaClass this_schema;
			public TAccessor(SchemaClass this_schema) {
				this.this_schema = this_schema;
			}
			public DBI_Permission Permission {
				get {
					return this_schema.__Permission;
				}
			}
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
			public DBI_User User {
				get {
					return this_schema.__User;
				}
			}
			public DBI_UserRole UserRole {
				get {
					return this_schema.__UserRole;
				}
			}
			public DBI_UserPermission UserPermission {
				get {
					return this_schema.__UserPermission;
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
			public DBI_BackupFileName BackupFileName {
				get {
					return this_schema.__BackupFileName;
				}
			}
		}
		#endregion
		#region Variables

		#region Variable Accessor

		/// <summary>
		/// Struct view of the two variable definitions. Before the constructor reaches its lookups,
		/// both properties return null.
		/// </summary>
		public struct VAccessor {
			private SchemaClass this_schema;
			public VAccessor(SchemaClass this_schema) {
				this.this_schema = this_schema;
			}
			public DBI_Variable DBVersion {
				get {
					return this_schema.__VDBVersion;
				}
			}
			public DBI_Variable DBServerVersion {
				get {
					return this_schema.__VDBServerVersion;
				}
			}
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion

	#region Path Classes

	/// <summary>
	/// Singleton set of row paths, one root path per table, used by the row classes to navigate
	/// links. Field initializers build the nine root paths from SchemaClass.Instance before the
	/// constructor body creates T.
	/// </summary>
	[Translation.Invariant]
	public class PathClass {
		/// <summary>
		/// Readonly accessor struct over the nine root paths below.
		/// </summary>
		public readonly TAccessor T;
		private PathClass() {
			this.T = new TAccessor(this);
		}
		/// <summary>
		/// Created once, when PathClass is first used; dsUpgrade_1_1_4_2.Path points at it.
		/// </summary>
		public static readonly PathClass Instance = new PathClass();
		#region PathToTables

		/// <summary>
		/// Path ending at a Permission row. F hands out one cached path per column: plain columns
		/// become PathToField, and PrincipalID becomes a PathToPrincipalLink that can continue into
		/// Principal.
		/// </summary>
		[Translation.Invariant]
		public class PathToPermissionRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToPrincipalLink _PrincipalID;
			private PathToField _PermissionPathPattern;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			/// <summary>
			/// Three ways in: a table with a column array (used by a link's NewPathToRow), a bare
			/// table (the root paths in PathClass), and an existing row path (the LinkTo classes,
			/// which wrap the result of PathThroughLinkage).
			/// </summary>
			internal PathToPermissionRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToPermissionRow(DBI_Table t) : base(t) {
			}
			internal PathToPermissionRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToPermissionRow _BasePath;
				public FAccessor(PathToPermissionRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						// Each field path is created on first use and stored on the row path
						// itself, so the same object comes back for as long as that row path
						// exists.
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.Permission.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToPrincipalLink PrincipalID {
					get {
						// The link path gets this row path as its root and the
						// Permission.PrincipalID schema column; the row LINK members pass it to
						// GetParentRow and GetChildRows.
						if (_BasePath._PrincipalID == null) {
							_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.Permission.F.PrincipalID);
						}
						return _BasePath._PrincipalID;
					}
				}
				public PathToField PermissionPathPattern {
					get {
						if (_BasePath._PermissionPathPattern == null) {
							_BasePath._PermissionPathPattern = new PathToField(_BasePath, Schema.T.Permission.F.PermissionPathPattern);
						}
						return _BasePath._PermissionPathPattern;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Path through a column whose target is Permission. F jumps straight to the referenced row
		/// path's fields so a chain can continue past the link, and L offers links onward from this
		/// point.
		/// </summary>
		[Translation.Invariant]
		public class PathToPermissionLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToPermissionRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			/// <summary>
			/// Hides the base property with a typed version. The cast holds when the base builds
			/// the referenced row path through NewPathToRow, which this class overrides to return a
			/// PathToPermissionRow.
			/// </summary>
			public new dsUpgrade_1_1_4_2.PathClass.PathToPermissionRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToPermissionRow)(base.PathToReferencedRow));
				}
			}

			internal PathToPermissionLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToPermissionRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path from a referencing path into Permission through the Permission.Id column,
		/// so its F gives Permission's fields.
		/// </summary>
		public class LinkToPermission {
			public readonly PathToPermissionRow Id;
			public LinkToPermission(DBI_Path referencing_path) {
				this.Id = new PathToPermissionRow(referencing_path.PathThroughLinkage(Schema.T.Permission.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a Principal row. Its RoleID and UserID are link paths into Role and User;
		/// Id is a plain field.
		/// </summary>
		[Translation.Invariant]
		public class PathToPrincipalRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToRoleLink _RoleID;
			private PathToUserLink _UserID;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToPrincipalRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToPrincipalRow(DBI_Table t) : base(t) {
			}
			internal PathToPrincipalRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToPrincipalRow _BasePath;
				public FAccessor(PathToPrincipalRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.Principal.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToRoleLink RoleID {
					get {
						// Created lazily, like the other field paths, and kept on this row path.
						if (_BasePath._RoleID == null) {
							_BasePath._RoleID = new PathToRoleLink(_BasePath, Schema.T.Principal.F.RoleID);
						}
						return _BasePath._RoleID;
					}
				}
				public PathToUserLink UserID {
					get {
						if (_BasePath._UserID == null) {
							_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.Principal.F.UserID);
						}
						return _BasePath._UserID;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into Principal. The PrincipalID columns of Permission, Role, User and UserRole
		/// hand out this type.
		/// </summary>
		[Translation.Invariant]
		public class PathToPrincipalLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToPrincipalRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			/// <summary>
			/// Typed view of the referenced row path, relying on NewPathToRow below to have
			/// produced a PathToPrincipalRow.
			/// </summary>
			public new dsUpgrade_1_1_4_2.PathClass.PathToPrincipalRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToPrincipalRow)(base.PathToReferencedRow));
				}
			}

			internal PathToPrincipalLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToPrincipalRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path into Principal through Principal.Id.
		/// </summary>
		public class LinkToPrincipal {
			public readonly PathToPrincipalRow Id;
			public LinkToPrincipal(DBI_Path referencing_path) {
				this.Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(Schema.T.Principal.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a Role row; PrincipalID leads back into Principal.
		/// </summary>
		[Translation.Invariant]
		public class PathToRoleRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToPrincipalLink _PrincipalID;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToRoleRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRoleRow(DBI_Table t) : base(t) {
			}
			internal PathToRoleRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToRoleRow _BasePath;
				public FAccessor(PathToRoleRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.Role.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToPrincipalLink PrincipalID {
					get {
						if (_BasePath._PrincipalID == null) {
							_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.Role.F.PrincipalID);
						}
						return _BasePath._PrincipalID;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into Role, handed out by Principal.RoleID.
		/// </summary>
		[Translation.Invariant]
		public class PathToRoleLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToRoleRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToRoleRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToRoleRow)(base.PathToReferencedRow));
				}
			}

			internal PathToRoleLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToRoleRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path into Role through Role.Id.
		/// </summary>
		public class LinkToRole {
			public readonly PathToRoleRow Id;
			public LinkToRole(DBI_Path referencing_path) {
				this.Id = new PathToRoleRow(referencing_path.PathThroughLinkage(Schema.T.Role.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a User row: one link column, PrincipalID, and two plain fields.
		/// </summary>
		[Translation.Invariant]
		public class PathToUserRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToPrincipalLink _PrincipalID;
			private PathToField _AuthenticationCredential;
			private PathToField _Hidden;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToUserRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToUserRow(DBI_Table t) : base(t) {
			}
			internal PathToUserRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToUserRow _BasePath;
				public FAccessor(PathToUserRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.User.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToPrincipalLink PrincipalID {
					get {
						if (_BasePath._PrincipalID == null) {
							_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.User.F.PrincipalID);
						}
						return _BasePath._PrincipalID;
					}
				}
				public PathToField AuthenticationCredential {
					get {
						if (_BasePath._AuthenticationCredential == null) {
							_BasePath._AuthenticationCredential = new PathToField(_BasePath, Schema.T.User.F.AuthenticationCredential);
						}
						return _BasePath._AuthenticationCredential;
					}
				}
				public PathToField Hidden {
					get {
						if (_BasePath._Hidden == null) {
							_BasePath._Hidden = new PathToField(_BasePath, Schema.T.User.F.Hidden);
						}
						return _BasePath._Hidden;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into User, handed out by the UserID columns of Principal, UserRole and
		/// UserPermission.
		/// </summary>
		[Translation.Invariant]
		public class PathToUserLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToUserRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToUserRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToUserRow)(base.PathToReferencedRow));
				}
			}

			internal PathToUserLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToUserRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path into User through User.Id.
		/// </summary>
		public class LinkToUser {
			public readonly PathToUserRow Id;
			public LinkToUser(DBI_Path referencing_path) {
				this.Id = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a UserRole row, with two link columns, into Principal and into User.
		/// </summary>
		[Translation.Invariant]
		public class PathToUserRoleRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToPrincipalLink _PrincipalID;
			private PathToUserLink _UserID;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToUserRoleRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToUserRoleRow(DBI_Table t) : base(t) {
			}
			internal PathToUserRoleRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToUserRoleRow _BasePath;
				public FAccessor(PathToUserRoleRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.UserRole.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToPrincipalLink PrincipalID {
					get {
						if (_BasePath._PrincipalID == null) {
							_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.UserRole.F.PrincipalID);
						}
						return _BasePath._PrincipalID;
					}
				}
				public PathToUserLink UserID {
					get {
						if (_BasePath._UserID == null) {
							_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.UserRole.F.UserID);
						}
						return _BasePath._UserID;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into UserRole. Its F and PathToReferencedRow give the UserRole fields once the
		/// link is followed.
		/// </summary>
		[Translation.Invariant]
		public class PathToUserRoleLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToUserRoleRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToUserRoleRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToUserRoleRow)(base.PathToReferencedRow));
				}
			}

			internal PathToUserRoleLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToUserRoleRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path into UserRole through UserRole.Id.
		/// </summary>
		public class LinkToUserRole {
			public readonly PathToUserRoleRow Id;
			public LinkToUserRole(DBI_Path referencing_path) {
				this.Id = new PathToUserRoleRow(referencing_path.PathThroughLinkage(Schema.T.UserRole.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a UserPermission row; UserID leads into User.
		/// </summary>
		[Translation.Invariant]
		public class PathToUserPermissionRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToUserLink _UserID;
			private PathToField _PermissionPathPattern;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToUserPermissionRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToUserPermissionRow(DBI_Table t) : base(t) {
			}
			internal PathToUserPermissionRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToUserPermissionRow _BasePath;
				public FAccessor(PathToUserPermissionRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.UserPermission.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToUserLink UserID {
					get {
						if (_BasePath._UserID == null) {
							_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.UserPermission.F.UserID);
						}
						return _BasePath._UserID;
					}
				}
				public PathToField PermissionPathPattern {
					get {
						if (_BasePath._PermissionPathPattern == null) {
							_BasePath._PermissionPathPattern = new PathToField(_BasePath, Schema.T.UserPermission.F.PermissionPathPattern);
						}
						return _BasePath._PermissionPathPattern;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into UserPermission, giving typed access to its fields through F.
		/// </summary>
		[Translation.Invariant]
		public class PathToUserPermissionLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToUserPermissionRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToUserPermissionRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToUserPermissionRow)(base.PathToReferencedRow));
				}
			}

			internal PathToUserPermissionLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToUserPermissionRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path into UserPermission through UserPermission.Id.
		/// </summary>
		public class LinkToUserPermission {
			public readonly PathToUserPermissionRow Id;
			public LinkToUserPermission(DBI_Path referencing_path) {
				this.Id = new PathToUserPermissionRow(referencing_path.PathThroughLinkage(Schema.T.UserPermission.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a License row; all eight columns are plain fields, so every entry in F is
		/// a PathToField.
		/// </summary>
		[Translation.Invariant]
		public class PathToLicenseRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToField _License;
			private PathToField _ApplicationID;
			private PathToField _Expiry;
			private PathToField _ExpiryModel;
			private PathToField _LicenseCount;
			private PathToField _LicenseModel;
			private PathToField _LicenseID;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToLicenseRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToLicenseRow(DBI_Table t) : base(t) {
			}
			internal PathToLicenseRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToLicenseRow _BasePath;
				public FAccessor(PathToLicenseRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.License.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToField License {
					get {
						if (_BasePath._License == null) {
							_BasePath._License = new PathToField(_BasePath, Schema.T.License.F.License);
						}
						return _BasePath._License;
					}
				}
				public PathToField ApplicationID {
					get {
						if (_BasePath._ApplicationID == null) {
							_BasePath._ApplicationID = new PathToField(_BasePath, Schema.T.License.F.ApplicationID);
						}
						return _BasePath._ApplicationID;
					}
				}
				public PathToField Expiry {
					get {
						if (_BasePath._Expiry == null) {
							_BasePath._Expiry = new PathToField(_BasePath, Schema.T.License.F.Expiry);
						}
						return _BasePath._Expiry;
					}
				}
				public PathToField ExpiryModel {
					get {
						if (_BasePath._ExpiryModel == null) {
							_BasePath._ExpiryModel = new PathToField(_BasePath, Schema.T.License.F.ExpiryModel);
						}
						return _BasePath._ExpiryModel;
					}
				}
				public PathToField LicenseCount {
					get {
						if (_BasePath._LicenseCount == null) {
							_BasePath._LicenseCount = new PathToField(_BasePath, Schema.T.License.F.LicenseCount);
						}
						return _BasePath._LicenseCount;
					}
				}
				public PathToField LicenseModel {
					get {
						if (_BasePath._LicenseModel == null) {
							_BasePath._LicenseModel = new PathToField(_BasePath, Schema.T.License.F.LicenseModel);
						}
						return _BasePath._LicenseModel;
					}
				}
				public PathToField LicenseID {
					get {
						if (_BasePath._LicenseID == null) {
							_BasePath._LicenseID = new PathToField(_BasePath, Schema.T.License.F.LicenseID);
						}
						return _BasePath._LicenseID;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into License, with typed F and PathToReferencedRow.
		/// </summary>
		[Translation.Invariant]
		public class PathToLicenseLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToLicenseRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToLicenseRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToLicenseRow)(base.PathToReferencedRow));
				}
			}

			internal PathToLicenseLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToLicenseRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Unlike the other LinkTo classes, this one has two entries: one path through License.Id
		/// and one through the License column, each built when this object is created.
		/// </summary>
		public class LinkToLicense {
			public readonly PathToLicenseRow Id;
			public readonly PathToLicenseRow License;
			public LinkToLicense(DBI_Path referencing_path) {
				this.Id = new PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.Id));
				this.License = new PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.License));
			}
		}

		/// <summary>
		/// Path ending at a DatabaseHistory row; its four columns are all plain fields.
		/// </summary>
		[Translation.Invariant]
		public class PathToDatabaseHistoryRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToField _EntryDate;
			private PathToField _Subject;
			private PathToField _Description;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToDatabaseHistoryRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToDatabaseHistoryRow(DBI_Table t) : base(t) {
			}
			internal PathToDatabaseHistoryRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToDatabaseHistoryRow _BasePath;
				public FAccessor(PathToDatabaseHistoryRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToField EntryDate {
					get {
						if (_BasePath._EntryDate == null) {
							_BasePath._EntryDate = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.EntryDate);
						}
						return _BasePath._EntryDate;
					}
				}
				public PathToField Subject {
					get {
						if (_BasePath._Subject == null) {
							_BasePath._Subject = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.Subject);
						}
						return _BasePath._Subject;
					}
				}
				public PathToField Description {
					get {
						if (_BasePath._Description == null) {
							_BasePath._Description = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.Description);
						}
						return _BasePath._Description;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into DatabaseHistory.
		/// </summary>
		[Translation.Invariant]
		public class PathToDatabaseHistoryLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToDatabaseHistoryRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToDatabaseHistoryRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToDatabaseHistoryRow)(base.PathToReferencedRow));
				}
			}

			internal PathToDatabaseHistoryLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToDatabaseHistoryRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Typed row path into DatabaseHistory through DatabaseHistory.Id.
		/// </summary>
		public class LinkToDatabaseHistory {
			public readonly PathToDatabaseHistoryRow Id;
			public LinkToDatabaseHistory(DBI_Path referencing_path) {
				this.Id = new PathToDatabaseHistoryRow(referencing_path.PathThroughLinkage(Schema.T.DatabaseHistory.F.Id));
			}
		}

		/// <summary>
		/// Path ending at a BackupFileName row; its six columns are all plain fields.
		/// </summary>
		[Translation.Invariant]
		public class PathToBackupFileNameRow : DBI_PathToRow {
			private FAccessor _F;
			private PathToField _Id;
			private PathToField _LastBackupDate;
			private PathToField _FileName;
			private PathToField _Comment;
			private PathToField _Message;
			private PathToField _DatabaseVersion;
			#region Fields Accessor

			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			#endregion
			internal PathToBackupFileNameRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToBackupFileNameRow(DBI_Table t) : base(t) {
			}
			internal PathToBackupFileNameRow(DBI_PathToRow p) : base(p) {
			}
			#region Fields Accessor

			[Translation.Invariant]
			public class FAccessor {
				private readonly PathToBackupFileNameRow _BasePath;
				public FAccessor(PathToBackupFileNameRow basePath) {
					this._BasePath = basePath;
				}
				public PathToField Id {
					get {
						if (_BasePath._Id == null) {
							_BasePath._Id = new PathToField(_BasePath, Schema.T.BackupFileName.F.Id);
						}
						return _BasePath._Id;
					}
				}
				public PathToField LastBackupDate {
					get {
						if (_BasePath._LastBackupDate == null) {
							_BasePath._LastBackupDate = new PathToField(_BasePath, Schema.T.BackupFileName.F.LastBackupDate);
						}
						return _BasePath._LastBackupDate;
					}
				}
				public PathToField FileName {
					get {
						if (_BasePath._FileName == null) {
							_BasePath._FileName = new PathToField(_BasePath, Schema.T.BackupFileName.F.FileName);
						}
						return _BasePath._FileName;
					}
				}
				public PathToField Comment {
					get {
						if (_BasePath._Comment == null) {
							_BasePath._Comment = new PathToField(_BasePath, Schema.T.BackupFileName.F.Comment);
						}
						return _BasePath._Comment;
					}
				}
				public PathToField Message {
					get {
						if (_BasePath._Message == null) {
							_BasePath._Message = new PathToField(_BasePath, Schema.T.BackupFileName.F.Message);
						}
						return _BasePath._Message;
					}
				}
				public PathToField DatabaseVersion {
					get {
						if (_BasePath._DatabaseVersion == null) {
							_BasePath._DatabaseVersion = new PathToField(_BasePath, Schema.T.BackupFileName.F.DatabaseVersion);
						}
						return _BasePath._DatabaseVersion;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Link path into BackupFileName.
		/// </summary>
		[Translation.Invariant]
		public class PathToBackupFileNameLink : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			public PathToBackupFileNameRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new dsUpgrade_1_1_4_2.PathClass.PathToBackupFileNameRow PathToReferencedRow {
				get {
					return ((dsUpgrade_1_1_4_2.PathClass.PathToBackupFileNameRow)(base.PathToReferencedRow));
				}
			}

			internal PathToBackupFileNameLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToBackupFileNameRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Two entries, built together: one through BackupFileName.Id and one through FileName.
		/// </summary>
		public class LinkToBackupFileName {
			public readonly PathToBackupFileNameRow Id;
			public readonly PathToBackupFileNameRow FileName;
			public LinkToBackupFileName(DBI_Path referencing_path) {
				this.Id = new PathToBackupFileNameRow(referencing_path.PathThroughLinkage(Schema.T.BackupFileName.F.Id));
				this.FileName = new PathToBackupFileNameRow(referencing_path.PathThroughLinkage(Schema.T.BackupFileName.F.FileName));
			}
		}

		/// <summary>
		/// Path ending at a plain column. It hides PathToReferencedRow with a member that is marked
		/// obsolete as an error and returns null, so source that tries to follow a plain field as
		/// if it were a link does not compile.
		/// </summary>
		public class PathToField : DBI_Path {
			private LAccessor _L;
			public LAccessor L {
				get {
					if (this._L == null) {
						this._L = new LAccessor(this);
					}
					return this._L;
				}
			}
			[Obsolete("This field is not a linkage field", true)]
			public new dsUpgrade_1_1_4_2.PathClass.PathToField PathToReferencedRow {
				get {
					return null;
				}
			}

			internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}
		}
		#endregion
		#region Table Accessor

		/// <summary>
		/// Struct view of PathClass's nine root paths; each getter returns the field set by the
		/// initializers below.
		/// </summary>
		public struct TAccessor {
			private PathClass this_path;
			public TAccessor(PathClass this_path) {
				this.this_path = this_path;
			}
			public PathToPermissionRow Permission {
				get {
					return this_path.__pPermission;
				}
			}
			public PathToPrincipalRow Principal {
				get {
					return this_path.__pPrincipal;
				}
			}
			public PathToRoleRow Role {
				get {
					return this_path.__pRole;
				}
			}
			public PathToUserRow User {
				get {
					return this_path.__pUser;
				}
			}
			public PathToUserRoleRow UserRole {
				get {
					return this_path.__pUserRole;
				}
			}
			public PathToUserPermissionRow UserPermission {
				get {
					return this_path.__pUserPermission;
				}
			}
			public PathToLicenseRow License {
				get {
					return this_path.__pLicense;
				}
			}
			public PathToDatabaseHistoryRow DatabaseHistory {
				get {
					return this_path.__pDatabaseHistory;
				}
			}
			public PathToBackupFileNameRow BackupFileName {
				get {
					return this_path.__pBackupFileName;
				}
			}
		}
		/// <summary>
		/// Root row paths, one per table, built by instance field initializers. These run before
		/// the constructor body and read SchemaClass.Instance, which starts the schema's type
		/// initialization if it has not yet happened.
		/// </summary>
		private PathToPermissionRow __pPermission = new PathToPermissionRow(SchemaClass.Instance.T.Permission);
		private PathToPrincipalRow __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal);
		private PathToRoleRow __pRole = new PathToRoleRow(SchemaClass.Instance.T.Role);
		private PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User);
		private PathToUserRoleRow __pUserRole = new PathToUserRoleRow(SchemaClass.Instance.T.UserRole);
		private PathToUserPermissionRow __pUserPermission = new PathToUserPermissionRow(SchemaClass.Instance.T.UserPermission);
		private PathToLicenseRow __pLicense = new PathToLicenseRow(SchemaClass.Instance.T.License);
		private PathToDatabaseHistoryRow __pDatabaseHistory = new PathToDatabaseHistoryRow(SchemaClass.Instance.T.DatabaseHistory);
		private PathToBackupFileNameRow __pBackupFileName = new PathToBackupFileNameRow(SchemaClass.Instance.T.BackupFileName);
		#endregion
		#region LAccessor

		/// <summary>
		/// Holds the base path and one cache slot per target table. The slots are protected, so
		/// LAccessor fills them on first use.
		/// </summary>
		public class LAccessorBase {
			protected readonly DBI_Path BasePath;
			protected LinkToPermission _Permission;
			protected LinkToPrincipal _Principal;
			protected LinkToRole _Role;
			protected LinkToUser _User;
			protected LinkToUserRole _UserRole;
			protected LinkToUserPermission _UserPermission;
			protected LinkToLicense _License;
			protected LinkToDatabaseHistory _DatabaseHistory;
			protected LinkToBackupFileName _BackupFileName;
			protected LAccessorBase(DBI_Path basePath) {
				this.BasePath = basePath;
			}
		}
		/// <summary>
		/// Builds a LinkTo object per target table from the same base path, on first read, so each
		/// one is made at most once per accessor.
		/// </summary>
		public class LAccessor : LAccessorBase {
			public LAccessor(DBI_Path this_path) : base(this_path) {
			}
			public LinkToPermission Permission {
				get {
					if (this._Permission == null) {
						this._Permission = new LinkToPermission(this.BasePath);
					}
					return this._Permission;
				}
			}
			public LinkToPrincipal Principal {
				get {
					if (this._Principal == null) {
						this._Principal = new LinkToPrincipal(this.BasePath);
					}
					return this._Principal;
				}
			}
			public LinkToRole Role {
				get {
					if (this._Role == null) {
						this._Role = new LinkToRole(this.BasePath);
					}
					return this._Role;
				}
			}
			public LinkToUser User {
				get {
					if (this._User == null) {
						this._User = new LinkToUser(this.BasePath);
					}
					return this._User;
				}
			}
			public LinkToUserRole UserRole {
				get {
					if (this._UserRole == null) {
						this._UserRole = new LinkToUserRole(this.BasePath);
					}
					return this._UserRole;
				}
			}
			public LinkToUserPermission UserPermission {
				get {
					if (this._UserPermission == null) {
						this._UserPermission = new LinkToUserPermission(this.BasePath);
					}
					return this._UserPermission;
				}
			}
			/// <summary>
			/// The first read builds both License paths at once, through Id and through the License
			/// column.
			/// </summary>
			public LinkToLicense License {
				get {
					if (this._License == null) {
						this._License = new LinkToLicense(this.BasePath);
					}
					return this._License;
				}
			}
			public LinkToDatabaseHistory DatabaseHistory {
				get {
					if (this._DatabaseHistory == null) {
						this._DatabaseHistory = new LinkToDatabaseHistory(this.BasePath);
					}
					return this._DatabaseHistory;
				}
			}
			/// <summary>
			/// The first read builds both BackupFileName paths at once, through Id and through
			/// FileName.
			/// </summary>
			public LinkToBackupFileName BackupFileName {
				get {
					if (this._BackupFileName == null) {
						this._BackupFileName = new LinkToBackupFileName(this.BasePath);
					}
					return this._BackupFileName;
				}
			}
		}
		#endregion
	}
	#endregion
	#region Label Key-generating Class + Instance
		/// <summary>
		///  Helper to generate Key references to string Resources.
		///</summary>
		///<example>To generate Key objects for static constructor calls to initialize generalized classes:<code>static readonly Key m_Key1 = LabelKeyBuilder.Instance.BuildKey("Resource1");
		///static readonly Key m_Key2 = LabelKeyBuilder.Instance.BuildKey("Resource2"); // Etc.</code></example>
		///<example>To generate Key objects for use in Field object constructors (such as dialogs and controls):<code>DataDialog d=new DataDialog(new ConstantLabel(LabelKeyBuilder.K("My key")), ...);</code></example>
		///<seealso cref="Dalsavik.Libraries.Translation.GeneralKeyBuilder"/>
		public class LabelKeyBuilder : global::Dalsavik.Libraries.Translation.GeneralKeyBuilder {
		/// <summary>
		/// The private constructor keeps Instance as the only object; callers use the static K or
		/// the inherited BuildKey on Instance.
		/// </summary>
		private LabelKeyBuilder() {}	// force use of Instance below
		/// <summary>
		/// Every key built by this class gets the dsMBLabel context, matching the Context attribute
		/// on K's parameter.
		/// </summary>
		protected override global::Dalsavik.Libraries.Translation.ContextReference GetContext() {return global::Dalsavik.Libraries.Translation.ContextReference.New("dsMBLabel");}
			/// <summary>
			///  Performs the lookup of a constant string to generate the corresponding LocalizableString object
			///</summary>
			///<param name="s"> a Resource string for the generated Translate.LocalizableString</param>
			public static global::Dalsavik.Libraries.Translation.Key K([global::Dalsavik.Libraries.Translation.Context("dsMBLabel")]string s) {return Instance.BuildKey(s);}
			/// <summary>
			/// Static field initializers run during type initialization, before any static method
			/// of the class executes, so K never sees a null Instance even though the field is
			/// declared after it.
			/// </summary>
			private static dsUpgrade_1_1_4_2.LabelKeyBuilder Instance = new LabelKeyBuilder();
		}
	#endregion
	}
}
