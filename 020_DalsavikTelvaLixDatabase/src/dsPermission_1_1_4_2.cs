/*
 * Defines a typed in-memory dataset over six related tables: Permission, Principal, Role, User,
 * UserRole and UserPermission. Each table has a typed table class, a typed row class whose F
 * accessor converts stored values to native types, and a schema class. One static SchemaClass
 * instance registers the six table schemas and completes them from a schema resource embedded in
 * the executing assembly. Each schema table's factory delegate builds the matching typed table.
 * One static PathClass instance, built from that schema, holds a root path per table, and row
 * classes use its typed field and link paths to reach parent and child rows. The dataset's T, DT
 * and V accessors and each table's F accessor are built lazily and dropped whenever the tables,
 * variables or columns change, so the next read rebuilds them from the current contents.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlTypes;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[Invariant]
	public class dsPermission_1_1_4_2 : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Cached accessor objects. Each is created on first read through its property and set back
		/// to null by the collection-change handlers in CommonCTOR, so the next read builds a fresh
		/// one against the current collections.
		/// </summary>
		private VAccessor _V;
		private TAccessor _T;
		private DTAccessor _DT;
		/// <summary>
		/// Builds the VAccessor on first read and returns that instance until a change to
		/// DataVariables clears it. The accessor has no members, so it is only a typed handle.
		/// </summary>
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		/// <summary>
		/// Shared by all three constructors. InitClass runs first, so the dataset name and
		/// constraint setting are in place before any handler is attached. The accessor caches are
		/// still null at that point, so nothing needs resetting yet.
		/// </summary>
		internal void CommonCTOR() {
			this.InitClass();
			// Any change to the Tables collection discards both table accessors. Each accessor
			// looks up and casts its tables once, in its constructor, and would otherwise keep
			// returning tables that were removed or replaced.
			this.Tables.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
				this._T = null;
				this._DT = null;
			};
			// A variable change can only affect the V accessor, so only that cache is cleared.
			this.DataVariables.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
				this._V = null;
			};
		}
		/// <summary>
		/// The Obsolete attribute is marked as an error, so any compiled call to this constructor
		/// fails to build. Creation through reflection is not blocked, and DataSet cloning relies
		/// on that route. This constructor passes no schema and no connection to the base.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsPermission_1_1_4_2()
			: base() {
			this.CommonCTOR();
		}
		/// <summary>
		/// Builds the dataset over the shared static Schema and the given client. Every dataset of
		/// this type receives the same schema object.
		/// </summary>
		public dsPermission_1_1_4_2(XAFClient db)
			: base(Schema, db) {
			this.CommonCTOR();
		}
		/// <summary>
		/// Works like the client overload but binds to a server interface; it passes the same
		/// static schema instance.
		/// </summary>
		public dsPermission_1_1_4_2(IServer server)
			: base(Schema, server) {
			this.CommonCTOR();
		}

		/// <summary>
		/// Sets the dataset-level properties before delegating, so they are already set when the
		/// base initialization runs.
		/// </summary>
		protected override void InitClass() {
			this.DataSetName = "dsPermission_1_1_4_2";
			this.Prefix = "";
			// With EnforceConstraints off, System.Data raises no errors for unique or foreign-key
			// violations while rows are added. If such constraints exist, rows that reference each
			// other can therefore be loaded in any order; Principal and Role, for example, point
			// at one another.
			this.EnforceConstraints = false;
			base.InitClass();
		}
		/// <summary>
		/// Typed view of the six tables stored under their plain names. It is rebuilt on the first
		/// read after any change to Tables.
		/// </summary>
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		/// <summary>
		/// Typed view of the six tables whose names carry the _D prefix. They are cast to the same
		/// typed table classes as the plain tables, so T.User and DT.User expose identical members.
		/// </summary>
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		/// <summary>
		/// Every one of these returns false unconditionally. Under the System.ComponentModel
		/// ShouldSerialize naming convention, a false result marks the matching member as not
		/// needing serialization.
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
		/// <summary>
		/// Static initializers run in textual order, so Schema is assigned before Path. PathClass's
		/// own field initializers also read SchemaClass.Instance directly, which forces the schema
		/// to be built first in either case.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		/// <summary>
		/// Shared navigation paths that the row classes use to resolve parent and child rows. One
		/// instance serves every dataset.
		/// </summary>
		public static readonly PathClass Path = PathClass.Instance;
		/// <summary>
		/// Holds no members, and its constructor ignores the dataset passed in, so V gives access
		/// to nothing beyond the object itself.
		/// </summary>
		[Invariant]
		public class VAccessor {
			public VAccessor(dsPermission_1_1_4_2 this_dataset) {
		}
		}
		/// <summary>
		/// Snapshot of the six plain-named tables, looked up by name and cast once when the
		/// accessor is built. The fields are readonly, so a later replacement table is only seen
		/// after a Tables change makes the dataset discard this accessor.
		/// </summary>
		public class TAccessor {
			public readonly PermissionDataTable Permission;
			public readonly PrincipalDataTable Principal;
			public readonly RoleDataTable Role;
			public readonly UserDataTable User;
			public readonly UserRoleDataTable UserRole;
			public readonly UserPermissionDataTable UserPermission;
			public TAccessor(dsPermission_1_1_4_2 this_dataset) {
				// Each cast throws InvalidCastException if a table of that name exists but is not
				// the expected typed class.
				this.Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
				this.Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
				this.Role = (RoleDataTable)this_dataset.Tables["Role"];
				this.User = (UserDataTable)this_dataset.Tables["User"];
				this.UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
				this.UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
			}
		}
		/// <summary>
		/// Same shape as TAccessor, but bound to the _D-prefixed tables, so callers reach both sets
		/// through matching field names.
		/// </summary>
		public class DTAccessor {
			public readonly PermissionDataTable Permission;
			public readonly PrincipalDataTable Principal;
			public readonly RoleDataTable Role;
			public readonly UserDataTable User;
			public readonly UserRoleDataTable UserRole;
			public readonly UserPermissionDataTable UserPermission;
			public DTAccessor(dsPermission_1_1_4_2 this_dataset) {
				this.Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				this.Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
				this.Role = (RoleDataTable)this_dataset.Tables["_DRole"];
				this.User = (UserDataTable)this_dataset.Tables["_DUser"];
				this.UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
				this.UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
			}
		}
		/// <summary>
		/// Typed table for Permission. Its columns come from the schema passed in, every row it
		/// creates is a PermissionRow, and F caches the column objects until the column collection
		/// changes. The other five table classes repeat this pattern with their own columns.
		/// </summary>
		[Invariant]
		public class PermissionDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal PermissionDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are created from the table schema before the change handler is attached.
				// The F cache is still null then, so there is nothing to clear.
				this.Schema.InitColumns(this);
				// Adding or removing a column drops the cached column accessor, because its
				// readonly fields captured column objects when it was built.
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F= null;
				};
			}

			/// <summary>
			/// Lazily built column accessor. Row field accessors read columns through this property
			/// on every call, so they pick up a rebuilt accessor after a column change.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable cloning creates the new table through this override. Passing the same
			/// schema and server keeps clones typed and bound to the same server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new PermissionDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Shortcut for Rows.Count, hidden from property browsers.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Typed positional access. An index outside 0 to Count-1 throws from the row
			/// collection. A row that is not a PermissionRow would fail the cast, but
			/// NewRowFromBuilder ensures every row this table creates has that type.
			/// </summary>
			public PermissionRow this[int index] {
				get {
					return ((PermissionRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Attaches an existing row. The row collection rejects a row that belongs to another
			/// table or is already present.
			/// </summary>
			public void AddPermissionRow(PermissionRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Creates the row through the dataset's DB object rather than NewRow, passing this
			/// dataset and the static Permission schema. The table must sit in a DBDataSet. With no
			/// dataset, the cast yields null and reading DB throws NullReferenceException; any
			/// other dataset type throws InvalidCastException.
			/// </summary>
			public PermissionRow AddNewPermissionRow() {
				return (PermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_1_4_2.Schema.T.Permission);
			}

			/// <summary>
			/// DataTable calls this for every row it creates, which is why every row in this table
			/// can be cast to PermissionRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PermissionRow(builder);
			}

			/// <summary>
			/// Tells System.Data the row class, which it uses when allocating typed row arrays for
			/// this table.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(PermissionRow);
			}

			/// <summary>
			/// DataRowCollection.Remove deletes the row and accepts the change in one step, so the
			/// row disappears instead of staying in the Deleted state.
			/// </summary>
			public void RemovePermissionRow(PermissionRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column handles fetched by name from the table's current columns. A missing name
			/// yields null, and any later read through that field then throws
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
		}
		/// <summary>
		/// Typed row for Permission. Field values are read through F, and the PrincipalID link
		/// leads to the owning Principal row through the shared static Path.
		/// </summary>
		[Invariant]
		public class PermissionRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Built once per row and never reset. It stays valid after column changes because it
			/// re-reads columns through the table's F on every access.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PermissionRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Resolves the Principal row that this row's PrincipalID refers to, using the
			/// Permission.PrincipalID path. The cast to PrincipalRow throws if the lookup returns a
			/// row of any other type.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.Permission.F.PrincipalID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Per-row typed field access. Each getter takes the raw value from the table's column
			/// object and converts it to the native type through the static schema column's
			/// EffectiveType. Setters store the given value without that conversion.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private PermissionDataTable this_table;
				private PermissionRow this_row;
				public FAccessor(PermissionRow this_row) {
					// Takes the table from the row once. The cast requires the row to belong to a
					// PermissionDataTable when F is first read.
					this.this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only key. If the conversion yields null, unboxing into the non-nullable
				/// Guid throws NullReferenceException, so a missing key shows up here instead of as
				/// an empty Guid.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Permission.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					// Writes the Guid through the same column object that the getter reads from.
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				/// <summary>
				/// If the conversion yields null, the string cast passes it through and the getter
				/// returns null.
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
		}
		/// <summary>
		/// Typed table for Principal, following the Permission pattern. Its RoleID and UserID
		/// columns are its outgoing links to Role and User.
		/// </summary>
		[Invariant]
		public class PrincipalDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal PrincipalDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F= null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new PrincipalDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public PrincipalRow this[int index] {
				get {
					return ((PrincipalRow)(this.Rows[index]));
				}
			}
			public void AddPrincipalRow(PrincipalRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Same creation route as the other tables: the table must belong to a DBDataSet, and
			/// the static Principal schema is passed in.
			/// </summary>
			public PrincipalRow AddNewPrincipalRow() {
				return (PrincipalRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_1_4_2.Schema.T.Principal);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PrincipalRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(PrincipalRow);
			}

			public void RemovePrincipalRow(PrincipalRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Three column handles, of which RoleID and UserID are the outgoing links.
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
		}
		/// <summary>
		/// Typed row for Principal, the hub of these relations. It links out to a Role and a User,
		/// and Permission, Role, User and UserRole rows each link back to it through their
		/// PrincipalID column.
		/// </summary>
		[Invariant]
		public class PrincipalRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PrincipalRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Parent lookup through the nullable RoleID link. The cast needs the result to be a
			/// RoleRow or null.
			/// </summary>
			public RoleRow RoleIDParentRow {
				get {
					return (RoleRow)Path.T.Principal.F.RoleID.GetParentRow(this);
				}
			}
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.Principal.F.UserID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Child lookups cast the returned array itself. They succeed only when the array's
			/// runtime element type is the typed row class or a subclass, not merely when every
			/// element has that type. For example, a DataRow[] holding only PermissionRow objects
			/// would still throw InvalidCastException here.
			/// </summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])Path.T.Permission.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// Role rows whose PrincipalID link points at this principal, found through the
			/// Role.PrincipalID path.
			/// </summary>
			public RoleRow[] GetRolePrincipalIDChildRows() {
				return (RoleRow[])Path.T.Role.F.PrincipalID.GetChildRows(this);
			}
			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])Path.T.User.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// UserRole rows whose PrincipalID link points at this principal.
			/// </summary>
			public UserRoleRow[] GetUserRolePrincipalIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.PrincipalID.GetChildRows(this);
			}
			[Invariant]
			public class FAccessor {
				private PrincipalDataTable this_table;
				private PrincipalRow this_row;
				public FAccessor(PrincipalRow this_row) {
					this.this_table = (PrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Nullable, unlike the Guid keys, so a null conversion result becomes a null
				/// RoleID instead of throwing. RoleID and UserID have no setters.
				/// </summary>
				public System.Guid? RoleID {
					get {
						return (System.Guid?)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Guid?));
					}
				}
				public System.Guid? UserID {
					get {
						return (System.Guid?)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid?));
					}
				}
			}
		}
		/// <summary>
		/// Typed table for Role, holding only the key and the PrincipalID link.
		/// </summary>
		[Invariant]
		public class RoleDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal RoleDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F= null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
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

			public RoleRow AddNewRoleRow() {
				return (RoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_1_4_2.Schema.T.Role);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RoleRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(RoleRow);
			}

			public void RemoveRoleRow(RoleRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Two column handles: the key and the link to Principal.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public FAccessor(RoleDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
				}
			}
		}
		/// <summary>
		/// Typed row for Role. It links to its Principal through PrincipalID and is referenced in
		/// turn by Principal.RoleID, so navigation runs in both directions.
		/// </summary>
		[Invariant]
		public class RoleRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal RoleRow(DataRowBuilder rb) : base(rb) {
			}

			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.Role.F.PrincipalID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Principal rows whose RoleID link points at this role, found through the
			/// Principal.RoleID path.
			/// </summary>
			public PrincipalRow[] GetPrincipalRoleIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.RoleID.GetChildRows(this);
			}
			[Invariant]
			public class FAccessor {
				private RoleDataTable this_table;
				private RoleRow this_row;
				public FAccessor(RoleRow this_row) {
					this.this_table = (RoleDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Read-only: Role offers no setter for its link, whereas Permission and UserRole
				/// do.
				/// </summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
			}
		}
		/// <summary>
		/// Typed table for User. Besides the key and the Principal link, it carries a credential
		/// string and a nullable Hidden timestamp.
		/// </summary>
		[Invariant]
		public class UserDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal UserDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F= null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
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

			public UserRow AddNewUserRow() {
				return (UserRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_1_4_2.Schema.T.User);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(UserRow);
			}

			public void RemoveUserRow(UserRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Four column handles, looked up by name like the others.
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
		}
		/// <summary>
		/// Typed row for User. It links to its Principal and is referenced by UserRole.UserID,
		/// UserPermission.UserID and Principal.UserID, each reachable through its own child-row
		/// method.
		/// </summary>
		[Invariant]
		public class UserRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserRow(DataRowBuilder rb) : base(rb) {
			}

			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.User.F.PrincipalID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Each child method walks a different incoming link: the UserRole, UserPermission and
			/// Principal rows whose UserID link points at this user.
			/// </summary>
			public UserRoleRow[] GetUserRoleUserIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.UserID.GetChildRows(this);
			}
			public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				return (UserPermissionRow[])Path.T.UserPermission.F.UserID.GetChildRows(this);
			}
			public PrincipalRow[] GetPrincipalUserIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.UserID.GetChildRows(this);
			}
			[Invariant]
			public class FAccessor {
				private UserDataTable this_table;
				private UserRow this_row;
				public FAccessor(UserRow this_row) {
					this.this_table = (UserDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Read and written as a plain string through the credential column; the setter
				/// stores the value without conversion.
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
				/// A null conversion result comes back as null instead of throwing. Assigning null
				/// passes a null reference to the column indexer, since a Nullable without a value
				/// boxes to null.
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
		}
		/// <summary>
		/// Typed table for UserRole, which pairs a User (through UserID) with a Principal (through
		/// PrincipalID).
		/// </summary>
		[Invariant]
		public class UserRoleDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal UserRoleDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F= null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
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

			public UserRoleRow AddNewUserRoleRow() {
				return (UserRoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_1_4_2.Schema.T.UserRole);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserRoleRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(UserRoleRow);
			}

			public void RemoveUserRoleRow(UserRoleRow row) {
				this.Rows.Remove(row);
			}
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
		}
		/// <summary>
		/// Typed row for UserRole, with two parents and settable link columns.
		/// </summary>
		[Invariant]
		public class UserRoleRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserRoleRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// The parent here is a Principal row, not a Role row. Reaching the role takes one more
			/// step, through that Principal's RoleIDParentRow.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.UserRole.F.PrincipalID.GetParentRow(this);
				}
			}
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.UserRole.F.UserID.GetParentRow(this);
				}
			}
			[Invariant]
			public class FAccessor {
				private UserRoleDataTable this_table;
				private UserRoleRow this_row;
				public FAccessor(UserRoleRow this_row) {
					this.this_table = (UserRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.UserRole.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				/// <summary>
				/// Both links have setters, which write the Guid directly, as the other setters do.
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
		}
		/// <summary>
		/// Typed table for UserPermission, which attaches a path pattern to a User; Permission
		/// attaches one to a Principal instead.
		/// </summary>
		[Invariant]
		public class UserPermissionDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal UserPermissionDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F= null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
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

			public UserPermissionRow AddNewUserPermissionRow() {
				return (UserPermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_1_4_2.Schema.T.UserPermission);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserPermissionRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(UserPermissionRow);
			}

			public void RemoveUserPermissionRow(UserPermissionRow row) {
				this.Rows.Remove(row);
			}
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
		}
		/// <summary>
		/// Typed row for UserPermission. UserID is its only link.
		/// </summary>
		[Invariant]
		public class UserPermissionRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserPermissionRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Parent User through the UserPermission.UserID path, cast to UserRow.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.UserPermission.F.UserID.GetParentRow(this);
				}
			}
			[Invariant]
			public class FAccessor {
				private UserPermissionDataTable this_table;
				private UserPermissionRow this_row;
				public FAccessor(UserPermissionRow this_row) {
					this.this_table = (UserPermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserPermission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid UserID {
					get {
						return (System.Guid)Schema.T.UserPermission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Static schema shared by every dataset of this type. Its private constructor registers
		/// one schema table per data table and then completes them from the embedded schema
		/// resource. T hands out the six schema tables.
		/// </summary>
		[Invariant]
		public class SchemaClass : DBI_Database {
			private DBI_Permission __Permission;
			private DBI_Principal __Principal;
			private DBI_Role __Role;
			private DBI_User __User;
			private DBI_UserRole __UserRole;
			private DBI_UserPermission __UserPermission;
			private TAccessor _T;
			private VAccessor vstruct;

			/// <summary>
			/// The T and V structs only wrap this object, so they can be created before any table
			/// exists. All six schema tables are then added to Tables before CompleteDBI runs.
			/// </summary>
			private SchemaClass()
				: base() {
				this._T = new TAccessor(this);
				this.vstruct = new VAccessor(this);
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

				// Receives the executing assembly, the resource location of the schema definition
				// and the dataset type. Any exception thrown here happens during static
				// initialization and surfaces as a TypeInitializationException on the first use of
				// the type.
				this.CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsPermission_1_1_4_2.xafdb", typeof(dsPermission_1_1_4_2));
			}
			public TAccessor T {
				get {
					return _T;
				}
			}
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			/// <summary>
			/// Created by the static field initializer. Every dataset and the PathClass instance
			/// read this same object.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();
			/// <summary>
			/// Schema for the Permission table. The base constructor receives the table name and a
			/// factory delegate that builds a PermissionDataTable from a schema and a server; each
			/// schema table below follows the same pattern.
			/// </summary>
			public class DBI_Permission : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __PermissionPathPattern;
				internal DBI_Permission() :	base("Permission", delegate(DBI_Table tableSchema, IServer s) { return new PermissionDataTable(tableSchema, s);})
				 {
				}
				/// <summary>
				/// Caches the named columns from the base schema, then builds F. Until this
				/// override has run, F is the default struct with a null table, so reading any of
				/// its properties throws NullReferenceException.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = base.Columns["Id"];
					this.__PrincipalID = base.Columns["PrincipalID"];
					this.__PermissionPathPattern = base.Columns["PermissionPathPattern"];
					this.F = new FAccessor(this);
				}
				/// <summary>
				/// Struct wrapper over its schema table. A copy taken before SetupVariables runs
				/// keeps the null table reference even after the field F is replaced.
				/// </summary>
				[Invariant]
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
			}
			/// <summary>
			/// Schema for Principal; SetupVariables fills its column fields the same way.
			/// </summary>
			public class DBI_Principal : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RoleID;
				private DBI_Column __UserID;
				internal DBI_Principal() :	base("Principal", delegate(DBI_Table tableSchema, IServer s) { return new PrincipalDataTable(tableSchema, s);})
				 {
				}
				public override void SetupVariables() {
					this.__Id = base.Columns["Id"];
					this.__RoleID = base.Columns["RoleID"];
					this.__UserID = base.Columns["UserID"];
					this.F = new FAccessor(this);
				}
				[Invariant]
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
			}
			/// <summary>
			/// Schema for Role, with the key and PrincipalID columns.
			/// </summary>
			public class DBI_Role : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				internal DBI_Role() :	base("Role", delegate(DBI_Table tableSchema, IServer s) { return new RoleDataTable(tableSchema, s);})
				 {
				}
				public override void SetupVariables() {
					this.__Id = base.Columns["Id"];
					this.__PrincipalID = base.Columns["PrincipalID"];
					this.F = new FAccessor(this);
				}
				[Invariant]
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
			}
			/// <summary>
			/// Schema for User, with four columns.
			/// </summary>
			public class DBI_User : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __AuthenticationCredential;
				private DBI_Column __Hidden;
				internal DBI_User() :	base("User", delegate(DBI_Table tableSchema, IServer s) { return new UserDataTable(tableSchema, s);})
				 {
				}
				public override void SetupVariables() {
					this.__Id = base.Columns["Id"];
					this.__PrincipalID = base.Columns["PrincipalID"];
					this.__AuthenticationCredential = base.Columns["AuthenticationCredential"];
					this.__Hidden = base.Columns["Hidden"];
					this.F = new FAccessor(this);
				}
				[Invariant]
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
			}
			/// <summary>
			/// Schema for UserRole, with the key, PrincipalID and UserID columns.
			/// </summary>
			public class DBI_UserRole : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __UserID;
				internal DBI_UserRole() :	base("UserRole", delegate(DBI_Table tableSchema, IServer s) { return new UserRoleDataTable(tableSchema, s);})
				 {
				}
				public override void SetupVariables() {
					this.__Id = base.Columns["Id"];
					this.__PrincipalID = base.Columns["PrincipalID"];
					this.__UserID = base.Columns["UserID"];
					this.F = new FAccessor(this);
				}
				[Invariant]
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
			}
			/// <summary>
			/// Schema for UserPermission, with the key, UserID and pattern columns.
			/// </summary>
			public class DBI_UserPermission : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __UserID;
				private DBI_Column __PermissionPathPattern;
				internal DBI_UserPermission() :	base("UserPermission", delegate(DBI_Table tableSchema, IServer s) { return new UserPermissionDataTable(tableSchema, s);})
				 {
				}
				public override void SetupVariables() {
					this.__Id = base.Columns["Id"];
					this.__UserID = base.Columns["UserID"];
					this.__PermissionPathPattern = base.Columns["PermissionPathPattern"];
					this.F = new FAccessor(this);
				}
				[Invariant]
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
			}
			/// <summary>
			/// Value-type accessor returned by T. It holds only the schema reference, so the copy
			/// made on each property read is cheap and every copy sees the same table objects.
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
			}
			/// <summary>
			/// Holds the schema reference but exposes no members.
			/// </summary>
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
		}
		/// <summary>
		/// Navigation paths rooted at each table. Row classes resolve parent and child rows through
		/// them. Each path caches the field and link paths it hands out, so repeating a navigation
		/// expression returns the same path objects.
		/// </summary>
		[Invariant]
		public class PathClass {
			public readonly TAccessor T;
			/// <summary>
			/// Field initializers run before the constructor body and read SchemaClass.Instance,
			/// which forces the schema to finish construction first. A failure there propagates
			/// into this type's initialization.
			/// </summary>
			private PathToPermissionRow  __pPermission = new PathToPermissionRow(SchemaClass.Instance.T.Permission);
			private PathToPrincipalRow  __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal);
			private PathToRoleRow  __pRole = new PathToRoleRow(SchemaClass.Instance.T.Role);
			private PathToUserRow  __pUser = new PathToUserRow(SchemaClass.Instance.T.User);
			private PathToUserRoleRow  __pUserRole = new PathToUserRoleRow(SchemaClass.Instance.T.UserRole);
			private PathToUserPermissionRow  __pUserPermission = new PathToUserPermissionRow(SchemaClass.Instance.T.UserPermission);

			/// <summary>
			/// Only the T struct is set here; the six root paths already exist from the field
			/// initializers.
			/// </summary>
			private PathClass ()
			{
				this.T = new TAccessor(this);
			}
			/// <summary>
			/// Single shared instance, assigned in the outer class's static initialization after
			/// Schema.
			/// </summary>
			public static readonly PathClass Instance = new PathClass();

			/// <summary>
			/// Row path to Permission, used either as a root path or behind a link. Its FAccessor
			/// creates each field or link path on first use and stores it in this path object.
			/// </summary>
			[Invariant]
			public class PathToPermissionRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToField _PermissionPathPattern;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Three construction routes into the base path: from a table plus a column chain
				/// (used by NewPathToRow), from a table alone (the root paths in PathClass), or
				/// from another row path (used by LinkToPermission).
				/// </summary>
				internal PathToPermissionRow(DBI_Table t, DBI_Column[] cols) :
					base(t, cols) {
				}
				internal PathToPermissionRow(DBI_Table t)
					: base(t) {
				}
				internal PathToPermissionRow(DBI_PathToRow p) :
					base(p) {
				}
				/// <summary>
				/// The caches live on the base path, not on this accessor. A second accessor over
				/// the same path therefore finds field paths that are already built.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToPermissionRow _BasePath;

					public FAccessor(PathToPermissionRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Permission.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Typed as a link path, so callers can keep going into Principal fields, for
					/// example Path.T.Permission.F.PrincipalID.F.RoleID.
					/// </summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.Permission.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToField PermissionPathPattern {
						get {
							if (_BasePath._PermissionPathPattern == null)
								_BasePath._PermissionPathPattern = new PathToField(_BasePath, Schema.T.Permission.F.PermissionPathPattern);
							return _BasePath._PermissionPathPattern;
						}
					}
				}
			}
			/// <summary>
			/// Path through a column that refers to a Permission row. F forwards to the fields of
			/// the referenced row path. NewPathToRow makes that referenced path a
			/// PathToPermissionRow, which the cast in PathToReferencedRow relies on.
			/// </summary>
			[Invariant]
			public class PathToPermissionLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Each read goes through PathToReferencedRow, which the base supplies.
				/// </summary>
				public PathToPermissionRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base property with a typed one. The cast holds as long as the base
				/// built the referenced path through NewPathToRow.
				/// </summary>
				public new PathToPermissionRow PathToReferencedRow {
					get {
						return (PathToPermissionRow)base.PathToReferencedRow;
					}
				}
				internal PathToPermissionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Factory the base path uses for the referenced row path, given the root table
				/// schema and the column chain.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPermissionRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Builds a Permission row path from the referencing path's PathThroughLinkage with the
			/// Permission key column. LAccessor creates it lazily.
			/// </summary>
			public class LinkToPermission {
				public readonly PathToPermissionRow Id;
				public LinkToPermission(DBI_Path referencing_path) {
					this.Id = new PathToPermissionRow(referencing_path.PathThroughLinkage(Schema.T.Permission.F.Id));
				}
			}
			/// <summary>
			/// Row path for Principal. Its RoleID and UserID fields are link paths into Role and
			/// User.
			/// </summary>
			[Invariant]
			public class PathToPrincipalRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToRoleLink _RoleID;
				private PathToUserLink _UserID;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToPrincipalRow(DBI_Table t, DBI_Column[] cols) :
					base(t, cols) {
				}
				internal PathToPrincipalRow(DBI_Table t)
					: base(t) {
				}
				internal PathToPrincipalRow(DBI_PathToRow p) :
					base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToPrincipalRow _BasePath;

					public FAccessor(PathToPrincipalRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Principal.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Cached RoleID link, so navigation can continue into Role fields such as
					/// PrincipalID.
					/// </summary>
					public PathToRoleLink RoleID {
						get {
							if (_BasePath._RoleID == null)
								_BasePath._RoleID = new PathToRoleLink(_BasePath, Schema.T.Principal.F.RoleID);
							return _BasePath._RoleID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.Principal.F.UserID);
							return _BasePath._UserID;
						}
					}
				}
			}
			/// <summary>
			/// Link path into Principal rows. The row paths for Permission, Role, User and UserRole
			/// use it for their PrincipalID field.
			/// </summary>
			[Invariant]
			public class PathToPrincipalLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToPrincipalRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToPrincipalRow PathToReferencedRow {
					get {
						return (PathToPrincipalRow)base.PathToReferencedRow;
					}
				}
				internal PathToPrincipalLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPrincipalRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Same as LinkToPermission, built on the Principal key column.
			/// </summary>
			public class LinkToPrincipal {
				public readonly PathToPrincipalRow Id;
				public LinkToPrincipal(DBI_Path referencing_path) {
					this.Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(Schema.T.Principal.F.Id));
				}
			}
			/// <summary>
			/// Row path for Role, with a key field and the PrincipalID link back to Principal.
			/// </summary>
			[Invariant]
			public class PathToRoleRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToRoleRow(DBI_Table t, DBI_Column[] cols) :
					base(t, cols) {
				}
				internal PathToRoleRow(DBI_Table t)
					: base(t) {
				}
				internal PathToRoleRow(DBI_PathToRow p) :
					base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToRoleRow _BasePath;

					public FAccessor(PathToRoleRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Role.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.Role.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
				}
			}
			/// <summary>
			/// Link path into Role rows, used by Principal's RoleID field.
			/// </summary>
			[Invariant]
			public class PathToRoleLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToRoleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToRoleRow PathToReferencedRow {
					get {
						return (PathToRoleRow)base.PathToReferencedRow;
					}
				}
				internal PathToRoleLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRoleRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Same as LinkToPermission, built on the Role key column.
			/// </summary>
			public class LinkToRole {
				public readonly PathToRoleRow Id;
				public LinkToRole(DBI_Path referencing_path) {
					this.Id = new PathToRoleRow(referencing_path.PathThroughLinkage(Schema.T.Role.F.Id));
				}
			}
			/// <summary>
			/// Row path for User. PrincipalID is a link, while the credential and Hidden fields are
			/// plain field paths.
			/// </summary>
			[Invariant]
			public class PathToUserRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToField _AuthenticationCredential;
				private PathToField _Hidden;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserRow(DBI_Table t, DBI_Column[] cols) :
					base(t, cols) {
				}
				internal PathToUserRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserRow(DBI_PathToRow p) :
					base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToUserRow _BasePath;

					public FAccessor(PathToUserRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.User.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.User.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToField AuthenticationCredential {
						get {
							if (_BasePath._AuthenticationCredential == null)
								_BasePath._AuthenticationCredential = new PathToField(_BasePath, Schema.T.User.F.AuthenticationCredential);
							return _BasePath._AuthenticationCredential;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.User.F.Hidden);
							return _BasePath._Hidden;
						}
					}
				}
			}
			/// <summary>
			/// Link path into User rows, used by the UserID fields of Principal, UserRole and
			/// UserPermission.
			/// </summary>
			[Invariant]
			public class PathToUserLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToUserRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToUserRow PathToReferencedRow {
					get {
						return (PathToUserRow)base.PathToReferencedRow;
					}
				}
				internal PathToUserLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Same as LinkToPermission, built on the User key column.
			/// </summary>
			public class LinkToUser {
				public readonly PathToUserRow Id;
				public LinkToUser(DBI_Path referencing_path) {
					this.Id = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.Id));
				}
			}
			/// <summary>
			/// Row path for UserRole, with two link fields.
			/// </summary>
			[Invariant]
			public class PathToUserRoleRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToUserLink _UserID;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserRoleRow(DBI_Table t, DBI_Column[] cols) :
					base(t, cols) {
				}
				internal PathToUserRoleRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserRoleRow(DBI_PathToRow p) :
					base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToUserRoleRow _BasePath;

					public FAccessor(PathToUserRoleRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.UserRole.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.UserRole.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.UserRole.F.UserID);
							return _BasePath._UserID;
						}
					}
				}
			}
			/// <summary>
			/// Link path into UserRole rows, built like the other link paths.
			/// </summary>
			[Invariant]
			public class PathToUserRoleLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToUserRoleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToUserRoleRow PathToReferencedRow {
					get {
						return (PathToUserRoleRow)base.PathToReferencedRow;
					}
				}
				internal PathToUserRoleLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserRoleRow(rootTableSchema, columns);
				}
			}
			public class LinkToUserRole {
				public readonly PathToUserRoleRow Id;
				public LinkToUserRole(DBI_Path referencing_path) {
					this.Id = new PathToUserRoleRow(referencing_path.PathThroughLinkage(Schema.T.UserRole.F.Id));
				}
			}
			/// <summary>
			/// Row path for UserPermission. UserID is a link into User.
			/// </summary>
			[Invariant]
			public class PathToUserPermissionRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToUserLink _UserID;
				private PathToField _PermissionPathPattern;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserPermissionRow(DBI_Table t, DBI_Column[] cols) :
					base(t, cols) {
				}
				internal PathToUserPermissionRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserPermissionRow(DBI_PathToRow p) :
					base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToUserPermissionRow _BasePath;

					public FAccessor(PathToUserPermissionRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.UserPermission.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.UserPermission.F.UserID);
							return _BasePath._UserID;
						}
					}
					public PathToField PermissionPathPattern {
						get {
							if (_BasePath._PermissionPathPattern == null)
								_BasePath._PermissionPathPattern = new PathToField(_BasePath, Schema.T.UserPermission.F.PermissionPathPattern);
							return _BasePath._PermissionPathPattern;
						}
					}
				}
			}
			/// <summary>
			/// Link path into UserPermission rows.
			/// </summary>
			[Invariant]
			public class PathToUserPermissionLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToUserPermissionRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToUserPermissionRow PathToReferencedRow {
					get {
						return (PathToUserPermissionRow)base.PathToReferencedRow;
					}
				}
				internal PathToUserPermissionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserPermissionRow(rootTableSchema, columns);
				}
			}
			public class LinkToUserPermission {
				public readonly PathToUserPermissionRow Id;
				public LinkToUserPermission(DBI_Path referencing_path) {
					this.Id = new PathToUserPermissionRow(referencing_path.PathThroughLinkage(Schema.T.UserPermission.F.Id));
				}
			}
			/// <summary>
			/// Path to a column that is not a link. It offers L like the link paths do, but it has
			/// no referenced row.
			/// </summary>
			public class PathToField : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Hides the base PathToReferencedRow. The error-level Obsolete attribute makes any
				/// compiled use fail, and the getter itself returns null.
				/// </summary>
				[Obsolete("This field is not a linkage field", true)]
				public new PathToField PathToReferencedRow {
					get {
						return null;
					}
				}
				internal PathToField(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
			}
			/// <summary>
			/// Value-type accessor over the six root row paths. Every copy shares the same
			/// PathClass reference.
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
			}
			/// <summary>
			/// Per-path cache slots for the six LinkTo objects, which LAccessor fills on first use.
			/// </summary>
			public class LAccessorBase {
				protected readonly DBI_Path BasePath;
				protected LinkToPermission _Permission;
				protected LinkToPrincipal _Principal;
				protected LinkToRole _Role;
				protected LinkToUser _User;
				protected LinkToUserRole _UserRole;
				protected LinkToUserPermission _UserPermission;
				protected LAccessorBase(DBI_Path basePath) {
					this.BasePath = basePath;
				}
			}
			/// <summary>
			/// Builds each LinkTo object on first read from the path it was created for and keeps
			/// it. Each path object owns one lazily built LAccessor, so links are cached per path.
			/// </summary>
			public class LAccessor : LAccessorBase {
				public LAccessor(DBI_Path this_path)
					: base(this_path) {
				}
				/// <summary>
				/// For example, path.L.Permission builds one LinkToPermission on the first read and
				/// returns that same object on every later read.
				/// </summary>
				public LinkToPermission Permission {
					get {
						if (_Permission == null)
							_Permission = new LinkToPermission(this.BasePath);
						return _Permission;
					}
				}
				public LinkToPrincipal Principal {
					get {
						if (_Principal == null)
							_Principal = new LinkToPrincipal(this.BasePath);
						return _Principal;
					}
				}
				public LinkToRole Role {
					get {
						if (_Role == null)
							_Role = new LinkToRole(this.BasePath);
						return _Role;
					}
				}
				public LinkToUser User {
					get {
						if (_User == null)
							_User = new LinkToUser(this.BasePath);
						return _User;
					}
				}
				public LinkToUserRole UserRole {
					get {
						if (_UserRole == null)
							_UserRole = new LinkToUserRole(this.BasePath);
						return _UserRole;
					}
				}
				public LinkToUserPermission UserPermission {
					get {
						if (_UserPermission == null)
							_UserPermission = new LinkToUserPermission(this.BasePath);
						return _UserPermission;
					}
				}
			}
		}
		/// <summary>
		/// Single-instance key builder. The private constructor and the private static Instance
		/// make K the only entry point.
		/// </summary>
		public class LabelKeyBuilder : GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}

			/// <summary>
			/// Supplies the context for every key this builder makes. ContextReference.New is
			/// called again on each request.
			/// </summary>
			protected override ContextReference GetContext() {
				return ContextReference.New("");
			}
			/// <summary>
			/// Delegates to BuildKey on the single instance. The static Instance field is
			/// initialized before the first use of any static member, so it is set even though it
			/// is declared after this method.
			/// </summary>
			public static Key K([Context("")] string s) {
				return Instance.BuildKey(s);
			}
			private static LabelKeyBuilder Instance = new LabelKeyBuilder();
		}
	}
}
