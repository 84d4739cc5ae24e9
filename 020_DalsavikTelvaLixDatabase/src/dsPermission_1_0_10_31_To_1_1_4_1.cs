/*
 * Defines a typed DataSet over six related tables (Permission, Principal, Role, User, UserRole and
 * UserPermission), along with two static descriptors shared by every instance. SchemaClass holds
 * one table descriptor per table and completes them from an embedded schema resource. PathClass
 * builds column and link paths over those descriptors. Each typed table looks its columns up by
 * name and caches them. Typed rows read values through that cache and convert them with the schema
 * column's EffectiveType, and they find parent and child rows by walking PathClass link paths.
 * SchemaClass.Instance must exist before PathClass.Instance, because PathClass field initializers
 * read the schema's table descriptors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// DesignerCategory("code") makes the IDE open this file in the code editor rather than a
	/// component designer. Each instance owns its own typed tables, but they all share the single
	/// static Schema and Path.
	/// </summary>
	[Serializable()]
	[DesignerCategoryAttribute("code")]
	[ToolboxItem(true)]
	[Invariant]
	public class  dsPermission_1_0_10_31_To_1_1_4_1 : XAFDataSet {
		/// <summary>
		/// This is the single descriptor passed to every base constructor. Static initializers run
		/// in textual order, so this runs before Path, which needs the schema's table descriptors.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		/// <summary>
		/// These are the path objects for all six tables. Typed rows use them, not DataRelations,
		/// to resolve parent and child rows.
		/// </summary>
		public static readonly PathClass Path = PathClass.Instance;
		/// <summary>
		/// The error flag on Obsolete turns any compiled call into a build error, while reflection
		/// can still create the object. This constructor passes nothing to the base, so the
		/// instance gets no schema or server here.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsPermission_1_0_10_31_To_1_1_4_1() {
			CommonCTOR();
		}
		/// <summary>
		/// This is the shared tail of all three constructors. InitClass runs before the handlers
		/// are attached, so building the tables fires no handler; the caches are still null at that
		/// point anyway.
		/// </summary>
		internal void CommonCTOR() {
			InitClass();
			// The cached T and DT accessors hold table references fetched by name when they are
			// built. Clearing both on any add or remove makes the next read fetch the tables
			// again, instead of returning a detached table or missing a newly added one.
			Tables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
				delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_T = null;
					_DT = null;
				});
			// This applies the same invalidation to V whenever the DataVariables collection
			// changes.
			DataVariables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
				delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_V = null;
				});
		}
		/// <summary>
		/// This binds the dataset to a client, and the static Schema supplies the table descriptors
		/// the base builds from.
		/// </summary>
		public dsPermission_1_0_10_31_To_1_1_4_1(XAFClient db) : base(Schema, db) {
			CommonCTOR();
		}
		/// <summary>
		/// This does the same as the client constructor but takes a server; both end in CommonCTOR,
		/// so the cache invalidation is always wired.
		/// </summary>
		public dsPermission_1_0_10_31_To_1_1_4_1(IServer server) : base(Schema, server) {
			CommonCTOR();
		}
		/// <summary>
		/// The name, Prefix and EnforceConstraints are set before base.InitClass so they already
		/// hold when the tables are created. With EnforceConstraints false, the standard DataSet
		/// unique and foreign-key checks are off, so rows can be loaded in any order, for example a
		/// User row before the Principal row it refers to.
		/// </summary>
		protected override void InitClass() {
			DataSetName = "dsPermission_1_0_10_31_To_1_1_4_1";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();    // Create the table descriptors
		}
		/// <summary>
		/// This accessor is built through V and dropped whenever DataVariables changes. Its
		/// constructor takes the dataset but keeps no reference to it.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "V")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "V")]
		[Invariant]
		public class VAccessor {
			public VAccessor(dsPermission_1_0_10_31_To_1_1_4_1 this_dataset) {
			}
		}
		private VAccessor _V;
		/// <summary>
		/// V is created on first read, and the same object is returned until the DataVariables
		/// handler resets _V to null.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "V")]
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		/// <summary>
		/// TAccessor is a snapshot of the six typed tables, fetched by name when the accessor is
		/// built. DataTableCollection's string indexer returns null for an absent name, so a
		/// missing table leaves its field null. A table of another class makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public class TAccessor {
			public TAccessor(dsPermission_1_0_10_31_To_1_1_4_1 this_dataset) {
				Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
				Role = (RoleDataTable)this_dataset.Tables["Role"];
				User = (UserDataTable)this_dataset.Tables["User"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
			}
			public readonly PermissionDataTable Permission;
			public readonly PrincipalDataTable Principal;
			public readonly RoleDataTable Role;
			public readonly UserDataTable User;
			public readonly UserRoleDataTable UserRole;
			public readonly UserPermissionDataTable UserPermission;
		}
		/// <summary>
		/// This is the same snapshot as TAccessor, but it looks up names carrying a _D prefix and
		/// casts each one to the same typed table class as its unprefixed counterpart. An absent
		/// name leaves the field null rather than throwing.
		/// </summary>
		public class DTAccessor {
			public DTAccessor(dsPermission_1_0_10_31_To_1_1_4_1 this_dataset) {
				Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
				Role = (RoleDataTable)this_dataset.Tables["_DRole"];
				User = (UserDataTable)this_dataset.Tables["_DUser"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
			}
			public readonly PermissionDataTable Permission;
			public readonly PrincipalDataTable Principal;
			public readonly RoleDataTable Role;
			public readonly UserDataTable User;
			public readonly UserRoleDataTable UserRole;
			public readonly UserPermissionDataTable UserPermission;
		}
		private TAccessor _T;
		private DTAccessor _DT;
		/// <summary>
		/// T is built lazily and reset by the Tables handler. For example, if Permission is removed
		/// and a new Permission table is added, the next T.Permission read returns the new table,
		/// not the removed one.
		/// </summary>
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		/// <summary>
		/// DT uses the same lazy build and the same reset as T, because the Tables handler clears
		/// _DT together with _T.
		/// </summary>
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		/// <summary>
		/// Typed table for Permission rows. The constructor lets the schema add the columns. Every
		/// row this table creates is a PermissionRow. F caches the three DBIDataColumn objects and
		/// is discarded whenever the column set changes.
		/// </summary>
		[Invariant]
		public class PermissionDataTable : DBIDataTable {
			internal PermissionDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// The column accessor holds column objects found by name. Clearing it on any
				// column add or remove forces a fresh lookup, so row properties never read through
				// a column that has left the table.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
					delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					});
			}
			private FAccessor _F;
			/// <summary>
			/// F is internal and shared by all PermissionRow accessors, which read it on every
			/// property access and therefore always see the current columns.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable calls CreateInstance when it needs a new empty table of the same kind, as
			/// Clone and Copy do. Returning the typed class, with the same schema and server, keeps
			/// those copies typed.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PermissionDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// The cast always matches, because NewRowFromBuilder only makes PermissionRow objects.
			/// An index outside 0 to Count-1 throws IndexOutOfRangeException.
			/// </summary>
			public PermissionRow this[int index] {
				get {
					return (PermissionRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// DataRowCollection.Add throws ArgumentException if the row is already in this table's
			/// or another table's collection, so a row can be added once.
			/// </summary>
			public void AddPermissionRow(PermissionRow row) {
				this.Rows.Add(row);
			}
			//NOTE1: AddNewPermissionRow must not be invoked before the rowset is fully constructed since it adds the new row
			//       and expects all rowset data to be in place.
			public PermissionRow AddNewPermissionRow() {
				// This calls the owning dataset's DB with the schema's Permission descriptor and
				// casts what comes back. The table must sit in a DBDataSet: with no DataSet the
				// cast yields null and reading DB throws NullReferenceException, and any other
				// dataset class fails the cast.
				return (PermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Permission);
			}
			/// <summary>
			/// DataTable.NewRow and row loading call this for each new row, which is why every row
			/// of this table is a PermissionRow and the indexer's cast holds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PermissionRow(builder);
			}
			/// <summary>
			/// This reports the typed row class to DataTable, which uses it when it creates row
			/// arrays for this table.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(PermissionRow);
			}
			/// <summary>
			/// Rows.Remove is equivalent to Delete followed by AcceptChanges: the row is detached
			/// at once, and no pending deletion is left for a later update to send.
			/// </summary>
			public void RemovePermissionRow(PermissionRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// FAccessor holds the column objects looked up by name. The string indexer on Columns
			/// returns null for an absent name, so a missing column stays null here until a row
			/// property dereferences it.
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
		}
		/// <summary>
		/// Every ShouldSerialize method below returns false. Under the component-model naming
		/// pattern, this tells designer serialization to skip the member with the matching name.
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
		/// Typed row for Permission. PrincipalIDParentRow follows the PrincipalID link to its
		/// Principal row, and F exposes converted column values; Id can be read but not set.
		/// </summary>
		[Invariant]
		public class PermissionRow  : DataRow {
			internal PermissionRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This resolves the parent through the shared path object for Permission.PrincipalID
			/// and casts the result to PrincipalRow, the row class of the table that link targets.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.Permission.F.PrincipalID.GetParentRow(this);
				}
			}
			private FAccessor _F;
			/// <summary>
			/// One accessor is made per row on first use and kept for the row's lifetime. It stores
			/// only the row and the table, never values, so caching it cannot hand back old data.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// A read takes three steps: the table's F column object is indexed by this row to get
			/// the stored value, the schema column's EffectiveType converts it to the .NET type
			/// given as the second argument, and the cast unboxes it. A write skips the conversion
			/// and stores the value straight into the column.
			/// </summary>
			[Invariant]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "F")]
			public class FAccessor {
				/// <summary>
				/// Unboxing to Guid needs a non-null result; if the conversion returns null, the
				/// cast throws NullReferenceException. Id has no setter on this accessor.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The setter stores the Guid boxed, without the EffectiveType conversion that the
				/// getter applies on the way out.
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
				/// A string cast accepts null, so unlike the Guid properties, a null conversion
				/// result passes through to the caller here.
				/// </summary>
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
				/// <summary>
				/// The row's table is captured once. A DataRow never moves to another table, so
				/// this reference stays valid, while the table's F is read again on every access
				/// and follows column changes.
				/// </summary>
				public FAccessor(PermissionRow this_row) {
					this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				private readonly PermissionDataTable this_table;
				private readonly PermissionRow this_row;
			}
		}
		/// <summary>
		/// Typed table for Principal rows, with Id, RoleID and UserID columns. It follows the same
		/// column setup, cache reset and row creation as PermissionDataTable.
		/// </summary>
		[Invariant]
		public class PrincipalDataTable : DBIDataTable {
			internal PrincipalDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// This discards the cached RoleID and UserID column objects whenever the column
				// set changes, so they are looked up again.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
					delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					});
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Clone and Copy get a PrincipalDataTable with the same descriptor and server, so the
			/// copies keep typed rows.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PrincipalDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// The cast always matches, because NewRowFromBuilder only produces PrincipalRow.
			/// </summary>
			public PrincipalRow this[int index] {
				get {
					return (PrincipalRow)(this.Rows[index]);
				}
			}
			public void AddPrincipalRow(PrincipalRow row) {
				this.Rows.Add(row);
			}
			//NOTE1: AddNewPrincipalRow must not be invoked before the rowset is fully constructed since it adds the new row
			//       and expects all rowset data to be in place.
			public PrincipalRow AddNewPrincipalRow() {
				// This goes through the owning DBDataSet's DB with the Principal descriptor; it
				// needs the table to be inside a DBDataSet.
				return (PrincipalRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Principal);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PrincipalRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(PrincipalRow);
			}
			/// <summary>
			/// The row is detached at once, as Delete plus AcceptChanges would leave it, so no
			/// deletion stays pending.
			/// </summary>
			public void RemovePrincipalRow(PrincipalRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for Id, RoleID and UserID. A name missing from Columns leaves its
			/// field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RoleID;
				public readonly DBIDataColumn UserID;
				public FAccessor(PrincipalDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RoleID = (DBIDataColumn)t.Columns["RoleID"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
				}
			}
		}
		/// <summary>
		/// Principal sits in the middle of the graph. It points at Role and User through the
		/// nullable RoleID and UserID, while Permission, Role, User and UserRole rows point back at
		/// it through their PrincipalID.
		/// </summary>
		[Invariant]
		public class PrincipalRow  : DataRow {
			internal PrincipalRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This follows RoleID through the Principal path to the Role table and casts the
			/// result to RoleRow.
			/// </summary>
			public RoleRow RoleIDParentRow {
				get {
					return (RoleRow)Path.T.Principal.F.RoleID.GetParentRow(this);
				}
			}
			/// <summary>
			/// This follows UserID through the Principal path to the User table and casts the
			/// result to UserRow.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.Principal.F.UserID.GetParentRow(this);
				}
			}
			/// <summary>
			/// This collects the Permission rows whose PrincipalID refers to this row, using the
			/// Permission table's PrincipalID link path, and casts the array to PermissionRow[].
			/// </summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])Path.T.Permission.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// These are the Role rows pointing here through PrincipalID, which is the reverse of
			/// RoleIDParentRow.
			/// </summary>
			public RoleRow[] GetRolePrincipalIDChildRows() {
				return (RoleRow[])Path.T.Role.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// These are the User rows pointing here through PrincipalID, which is the reverse of
			/// UserIDParentRow.
			/// </summary>
			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])Path.T.User.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// These are the UserRole rows that name this principal in their PrincipalID.
			/// </summary>
			public UserRoleRow[] GetUserRolePrincipalIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.PrincipalID.GetChildRows(this);
			}
			private FAccessor _F;
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Same read path as the other row accessors. Principal columns have no setters, so
			/// rows are filled through other means.
			/// </summary>
			[Invariant]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "F")]
			public class FAccessor {
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Typed as Guid?, so a principal with no role reads as null instead of failing the
				/// unbox. A cast of a null object to Nullable&lt;Guid&gt; yields null.
				/// </summary>
				public System.Nullable<System.Guid> RoleID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Nullable<System.Guid>));
					}
				}
				/// <summary>
				/// The same nullable handling as RoleID applies, so a principal with no user reads
				/// as null.
				/// </summary>
				public System.Nullable<System.Guid> UserID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Nullable<System.Guid>));
					}
				}
				/// <summary>
				/// The row's table is captured once, and the current column cache is reached
				/// through this_table.F on each read.
				/// </summary>
				public FAccessor(PrincipalRow this_row) {
					this_table = (PrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}
				private readonly PrincipalDataTable this_table;
				private readonly PrincipalRow this_row;
			}
		}
		/// <summary>
		/// Typed table for Role rows, with Id and PrincipalID columns, built and cached like the
		/// other typed tables.
		/// </summary>
		[Invariant]
		public class RoleDataTable : DBIDataTable {
			internal RoleDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// This drops the column cache on any column add or remove, so the next read looks
				// the columns up by name again.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
					delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					});
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Table clones stay RoleDataTable, with the same descriptor and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RoleDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public RoleRow this[int index] {
				get {
					return (RoleRow)(this.Rows[index]);
				}
			}
			public void AddRoleRow(RoleRow row) {
				this.Rows.Add(row);
			}
			//NOTE1: AddNewRoleRow must not be invoked before the rowset is fully constructed since it adds the new row
			//       and expects all rowset data to be in place.
			public RoleRow AddNewRoleRow() {
				// This routes through the owning DBDataSet's DB with the Role descriptor and casts
				// the result to RoleRow.
				return (RoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Role);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RoleRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(RoleRow);
			}
			public void RemoveRoleRow(RoleRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for Id and PrincipalID, looked up by name when the accessor is built.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public FAccessor(RoleDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
				}
			}
		}
		/// <summary>
		/// Typed row for Role. It points at a Principal through PrincipalID and is pointed at by
		/// Principal rows through RoleID.
		/// </summary>
		[Invariant]
		public class RoleRow  : DataRow {
			internal RoleRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This follows the Role table's PrincipalID link to the Principal row and casts the
			/// result.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.Role.F.PrincipalID.GetParentRow(this);
				}
			}
			/// <summary>
			/// This returns the Principal rows whose RoleID refers to this role, which is the
			/// reverse of PrincipalRow.RoleIDParentRow.
			/// </summary>
			public PrincipalRow[] GetPrincipalRoleIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.RoleID.GetChildRows(this);
			}
			private FAccessor _F;
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Both Role values are read-only here and go through the EffectiveType conversion
			/// before the unbox.
			/// </summary>
			[Invariant]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "F")]
			public class FAccessor {
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// PrincipalID is a non-nullable Guid, so a null conversion result throws on the
				/// unbox, unlike Principal's nullable RoleID.
				/// </summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
				public FAccessor(RoleRow this_row) {
					this_table = (RoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				private readonly RoleDataTable this_table;
				private readonly RoleRow this_row;
			}
		}
		/// <summary>
		/// Typed table for User rows, with Id, PrincipalID, ScopeName, UserName and Hidden columns,
		/// following the same pattern as the other typed tables.
		/// </summary>
		[Invariant]
		public class UserDataTable : DBIDataTable {
			internal UserDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clearing _F on column changes keeps all five cached column objects in step with
				// the table.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
					delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					});
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new UserDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserRow this[int index] {
				get {
					return (UserRow)(this.Rows[index]);
				}
			}
			public void AddUserRow(UserRow row) {
				this.Rows.Add(row);
			}
			//NOTE1: AddNewUserRow must not be invoked before the rowset is fully constructed since it adds the new row
			//       and expects all rowset data to be in place.
			public UserRow AddNewUserRow() {
				// This goes through the owning DBDataSet's DB with the User descriptor; it
				// requires the table to belong to a DBDataSet.
				return (UserRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserRow);
			}
			public void RemoveUserRow(UserRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for the five User columns. Any name absent from Columns leaves that
			/// field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn ScopeName;
				public readonly DBIDataColumn UserName;
				public readonly DBIDataColumn Hidden;
				public FAccessor(UserDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					ScopeName = (DBIDataColumn)t.Columns["ScopeName"];
					UserName = (DBIDataColumn)t.Columns["UserName"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
				}
			}
		}
		/// <summary>
		/// Typed row for User. It points at a Principal, and UserRole, UserPermission and Principal
		/// rows point back at it through their UserID columns.
		/// </summary>
		[Invariant]
		public class UserRow  : DataRow {
			internal UserRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This follows the User table's PrincipalID link to the Principal row and casts the
			/// result.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.User.F.PrincipalID.GetParentRow(this);
				}
			}
			/// <summary>
			/// These are the UserRole rows whose UserID refers to this user.
			/// </summary>
			public UserRoleRow[] GetUserRoleUserIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// These are the UserPermission rows whose UserID refers to this user.
			/// </summary>
			public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				return (UserPermissionRow[])Path.T.UserPermission.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// These are the Principal rows whose nullable UserID refers to this user, which is the
			/// reverse of PrincipalRow.UserIDParentRow.
			/// </summary>
			public PrincipalRow[] GetPrincipalUserIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.UserID.GetChildRows(this);
			}
			private FAccessor _F;
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Id and PrincipalID are read-only here, while ScopeName, UserName and Hidden can also
			/// be written; writes bypass the EffectiveType conversion.
			/// </summary>
			[Invariant]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "F")]
			public class FAccessor {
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
				/// As a string, a null conversion result comes back as null. The setter stores the
				/// string unchanged.
				/// </summary>
				public string ScopeName {
					get {
						return (string)Schema.T.User.F.ScopeName.EffectiveType.GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string));
					}
					set {
						this_table.F.ScopeName[this_row] = value;
					}
				}
				/// <summary>
				/// This reads and writes the same way as ScopeName, with the value converted only
				/// on the way out.
				/// </summary>
				public string UserName {
					get {
						return (string)Schema.T.User.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row], typeof(string));
					}
					set {
						this_table.F.UserName[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable DateTime: a null conversion result reads as null. A Nullable without a
				/// value boxes to a null reference, so the setter stores null when Hidden is
				/// cleared.
				/// </summary>
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				/// <summary>
				/// The table is captured once from the row; column objects are fetched through
				/// this_table.F on each access.
				/// </summary>
				public FAccessor(UserRow this_row) {
					this_table = (UserDataTable)this_row.Table;
					this.this_row = this_row;
				}
				private readonly UserDataTable this_table;
				private readonly UserRow this_row;
			}
		}
		/// <summary>
		/// Typed table for UserRole rows, with Id, PrincipalID and UserID columns, following the
		/// same construction and caching pattern.
		/// </summary>
		[Invariant]
		public class UserRoleDataTable : DBIDataTable {
			internal UserRoleDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// This drops the column cache on any column change, so the next read looks the
				// columns up by name again.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
					delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					});
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new UserRoleDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserRoleRow this[int index] {
				get {
					return (UserRoleRow)(this.Rows[index]);
				}
			}
			public void AddUserRoleRow(UserRoleRow row) {
				this.Rows.Add(row);
			}
			//NOTE1: AddNewUserRoleRow must not be invoked before the rowset is fully constructed since it adds the new row
			//       and expects all rowset data to be in place.
			public UserRoleRow AddNewUserRoleRow() {
				// This routes through the owning DBDataSet's DB with the UserRole descriptor and
				// casts the result.
				return (UserRoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserRole);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserRoleRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserRoleRow);
			}
			public void RemoveUserRoleRow(UserRoleRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for Id, PrincipalID and UserID, looked up by name.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn UserID;
				public FAccessor(UserRoleDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
				}
			}
		}
		/// <summary>
		/// Typed row for UserRole, linking to both a Principal and a User; it has no child row
		/// lookups.
		/// </summary>
		[Invariant]
		public class UserRoleRow  : DataRow {
			internal UserRoleRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This follows UserRole.PrincipalID to the Principal row.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.UserRole.F.PrincipalID.GetParentRow(this);
				}
			}
			/// <summary>
			/// This follows UserRole.UserID to the User row.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.UserRole.F.UserID.GetParentRow(this);
				}
			}
			private FAccessor _F;
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// PrincipalID and UserID have setters that store the Guid without conversion; Id is
			/// read-only.
			/// </summary>
			[Invariant]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "F")]
			public class FAccessor {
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
				/// UserID is a non-nullable Guid, so a null conversion result throws on the unbox.
				/// </summary>
				public System.Guid UserID {
					get {
						return (System.Guid)Schema.T.UserRole.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public FAccessor(UserRoleRow this_row) {
					this_table = (UserRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				private readonly UserRoleDataTable this_table;
				private readonly UserRoleRow this_row;
			}
		}
		/// <summary>
		/// Typed table for UserPermission rows, with Id, UserID and PermissionPathPattern columns.
		/// </summary>
		[Invariant]
		public class UserPermissionDataTable : DBIDataTable {
			internal UserPermissionDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// This drops the column cache whenever the column set changes.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(
					delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					});
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new UserPermissionDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserPermissionRow this[int index] {
				get {
					return (UserPermissionRow)(this.Rows[index]);
				}
			}
			public void AddUserPermissionRow(UserPermissionRow row) {
				this.Rows.Add(row);
			}
			//NOTE1: AddNewUserPermissionRow must not be invoked before the rowset is fully constructed since it adds the new row
			//       and expects all rowset data to be in place.
			public UserPermissionRow AddNewUserPermissionRow() {
				// This routes through the owning DBDataSet's DB with the UserPermission descriptor
				// and casts the result.
				return (UserPermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserPermission);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserPermissionRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserPermissionRow);
			}
			public void RemoveUserPermissionRow(UserPermissionRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column objects for Id, UserID and PermissionPathPattern, looked up by name.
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
		}
		/// <summary>
		/// Typed row for UserPermission. Its only link is UserID, which points to User.
		/// </summary>
		[Invariant]
		public class UserPermissionRow  : DataRow {
			internal UserPermissionRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This follows UserPermission.UserID to the User row and casts the result.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.UserPermission.F.UserID.GetParentRow(this);
				}
			}
			private FAccessor _F;
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// UserID and PermissionPathPattern can be written without conversion; Id is read-only.
			/// </summary>
			[Invariant]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "F")]
			public class FAccessor {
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
				/// <summary>
				/// A null conversion result passes through the string cast as null.
				/// </summary>
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
				public FAccessor(UserPermissionRow this_row) {
					this_table = (UserPermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				private readonly UserPermissionDataTable this_table;
				private readonly UserPermissionRow this_row;
			}
		}
		/// <summary>
		/// SchemaClass is the schema description with a single instance. It owns one descriptor per
		/// table, reachable through the T struct, and hands all of them, with an assembly resource,
		/// to CompleteDBI.
		/// </summary>
		[Invariant]
		public class SchemaClass : DBI_Database {
			/// <summary>
			/// T and V are built before the descriptors exist. This works because both structs keep
			/// only a reference to this schema and read its fields on every access. CompleteDBI
			/// runs last, after all six descriptors are in Tables, and receives the executing
			/// assembly, a resource path and the dataset type.
			/// </summary>
			private SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__Permission = new DBI_Permission();
				Tables.Add(__Permission);
				__Principal = new DBI_Principal();
				Tables.Add(__Principal);
				__Role = new DBI_Role();
				Tables.Add(__Role);
				__User = new DBI_User();
				Tables.Add(__User);
				__UserRole = new DBI_UserRole();
				Tables.Add(__UserRole);
				__UserPermission = new DBI_UserPermission();
				Tables.Add(__UserPermission);
				this.CompleteDBI(Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsPermission_1_0_10_31_To_1_1_4_1.xafdb", typeof(dsPermission_1_0_10_31_To_1_1_4_1));
			}
			/// <summary>
			/// Descriptor for the Permission table. The delegate gives the base a factory that
			/// builds a PermissionDataTable from a descriptor and a server.
			/// </summary>
			public class DBI_Permission : DBI_Table {
				public FAccessor F;
				internal DBI_Permission()
					: base("Permission", delegate(DBI_Table tableSchema, IServer s) {
						return new PermissionDataTable(tableSchema, s);
					}) {
				}
				// Accessors for each column
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __PermissionPathPattern;
				/// <summary>
				/// This caches the three column descriptors by name, then builds F. Until this
				/// runs, F is a default struct whose table reference is null, so any F getter
				/// throws NullReferenceException.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// The struct holds only the owning descriptor, and every copy reads the same
				/// descriptor fields at call time.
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
			/// Descriptor for the Principal table, whose factory builds a PrincipalDataTable.
			/// </summary>
			public class DBI_Principal : DBI_Table {
				public FAccessor F;
				internal DBI_Principal()
					: base("Principal", delegate(DBI_Table tableSchema, IServer s) {
						return new PrincipalDataTable(tableSchema, s);
					}) {
				}
				// Accessors for each column
				private DBI_Column __Id;
				private DBI_Column __RoleID;
				private DBI_Column __UserID;
				/// <summary>
				/// Same order as in the other descriptors: the columns are cached first, then F is
				/// created over them.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RoleID = Columns["RoleID"];
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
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
			/// Descriptor for the Role table, whose factory builds a RoleDataTable.
			/// </summary>
			public class DBI_Role : DBI_Table {
				public FAccessor F;
				internal DBI_Role()
					: base("Role", delegate(DBI_Table tableSchema, IServer s) {
						return new RoleDataTable(tableSchema, s);
					}) {
				}
				// Accessors for each column
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					F = new FAccessor(this);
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
			/// Descriptor for the User table, with five cached column descriptors.
			/// </summary>
			public class DBI_User : DBI_Table {
				public FAccessor F;
				internal DBI_User()
					: base("User", delegate(DBI_Table tableSchema, IServer s) {
						return new UserDataTable(tableSchema, s);
					}) {
				}
				// Accessors for each column
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __ScopeName;
				private DBI_Column __UserName;
				private DBI_Column __Hidden;
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__ScopeName = Columns["ScopeName"];
					__UserName = Columns["UserName"];
					__Hidden = Columns["Hidden"];
					F = new FAccessor(this);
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
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
				}
			}
			/// <summary>
			/// Descriptor for the UserRole table, whose factory builds a UserRoleDataTable.
			/// </summary>
			public class DBI_UserRole : DBI_Table {
				public FAccessor F;
				internal DBI_UserRole()
					: base("UserRole", delegate(DBI_Table tableSchema, IServer s) {
						return new UserRoleDataTable(tableSchema, s);
					}) {
				}
				// Accessors for each column
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __UserID;
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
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
			/// Descriptor for the UserPermission table, whose factory builds a
			/// UserPermissionDataTable.
			/// </summary>
			public class DBI_UserPermission : DBI_Table {
				public FAccessor F;
				internal DBI_UserPermission()
					: base("UserPermission", delegate(DBI_Table tableSchema, IServer s) {
						return new UserPermissionDataTable(tableSchema, s);
					}) {
				}
				// Accessors for each column
				private DBI_Column __Id;
				private DBI_Column __UserID;
				private DBI_Column __PermissionPathPattern;
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__UserID = Columns["UserID"];
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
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
			/// Created on first use of SchemaClass. Both the outer Schema field and PathClass's
			/// field initializers take this one instance.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();
			/// <summary>
			/// This struct holds a reference to the schema and nothing else.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "V")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "V")]
			public struct VAccessor {
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				private SchemaClass this_schema;
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "V")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "V")]
			private VAccessor vstruct;
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			/// <summary>
			/// A value type over a schema reference; each property returns the matching private
			/// descriptor field when called.
			/// </summary>
			public struct TAccessor {
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				private SchemaClass this_schema;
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
			private TAccessor _T;
			public TAccessor T {
				get {
					return _T;
				}
			}
			private DBI_Permission __Permission;
			private DBI_Principal __Principal;
			private DBI_Role __Role;
			private DBI_User __User;
			private DBI_UserRole __UserRole;
			private DBI_UserPermission __UserPermission;
		}
		/// <summary>
		/// PathClass is the set of root paths, one row path per table, each built over that table's
		/// schema descriptor. Column paths branch off the roots through F, link columns continue
		/// into the referenced table, and typed rows use these link paths for parent and child
		/// lookups.
		/// </summary>
		[Invariant]
		public class PathClass {
			public readonly TAccessor T;
			/// <summary>
			/// Field initializers run before the constructor body, so these paths exist before T is
			/// built. Each one reads SchemaClass.Instance, which brings the schema's static
			/// initialization first.
			/// </summary>
			private PathToPermissionRow __pPermission = new PathToPermissionRow(SchemaClass.Instance.T.Permission);
			private PathToPrincipalRow __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal);
			private PathToRoleRow __pRole = new PathToRoleRow(SchemaClass.Instance.T.Role);
			private PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User);
			private PathToUserRoleRow __pUserRole = new PathToUserRoleRow(SchemaClass.Instance.T.UserRole);
			private PathToUserPermissionRow __pUserPermission = new PathToUserPermissionRow(SchemaClass.Instance.T.UserPermission);
			private PathClass() {
				this.T = new TAccessor(this);
			}
			public static readonly PathClass Instance = new PathClass();
			/// <summary>
			/// Path ending at a Permission row. Its three constructors take a root table, a table
			/// plus a column chain, or another row path. The per-column path objects live on this
			/// path, so every FAccessor over it returns the same instances.
			/// </summary>
			[Invariant]
			public class PathToPermissionRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToPermissionRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPermissionRow(DBI_Table t)
					: base(t) {
				}
				internal PathToPermissionRow(DBI_PathToRow p) : base(p) { }
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToField _PermissionPathPattern;
				// There are two ways to accesss each column: F accesses columns when the current path is a row,
				// L accesses columns when the current path is a linkage
				[Invariant]
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
				public class FAccessor {
					/// <summary>
					/// Each column path is created on first read and stored on the base path, so
					/// repeated reads return a single PathToField or link object per column for
					/// this row path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Permission.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This is a link column, so it returns a PathToPrincipalLink, and callers can
					/// step on into Principal's columns from here.
					/// </summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Permission.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToField PermissionPathPattern {
						get {
							if (_BasePath._PermissionPathPattern == null)
								_BasePath._PermissionPathPattern = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Permission.F.PermissionPathPattern);
							return _BasePath._PermissionPathPattern;
						}
					}
					public FAccessor(PathToPermissionRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToPermissionRow _BasePath;
				}
			}
			/// <summary>
			/// Path ending at a column that refers to Permission. F forwards to the referenced row
			/// path's FAccessor, so the target table's columns chain directly. NewPathToRow lets
			/// the base build that target as a PathToPermissionRow.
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
				public PathToPermissionRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// This hides the base property with a typed cast, which relies on the base
				/// creating the target path through NewPathToRow.
				/// </summary>
				public new PathToPermissionRow PathToReferencedRow {
					get {
						return (PathToPermissionRow)base.PathToReferencedRow;
					}
				}
				internal PathToPermissionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPermissionRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// LinkToPermission is built by LAccessor.Permission. Its constructor makes, once, a
			/// row path that carries the referencing path through a linkage on Permission.Id.
			/// </summary>
			public class LinkToPermission {
				public LinkToPermission(DBI_Path referencing_path) {
					Id = new PathToPermissionRow(referencing_path.PathThroughLinkage(dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Permission.F.Id));
				}
				public readonly PathToPermissionRow Id;
			}
			/// <summary>
			/// Path ending at a Principal row, with cached paths for Id and for the links RoleID
			/// and UserID.
			/// </summary>
			[Invariant]
			public class PathToPrincipalRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToPrincipalRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPrincipalRow(DBI_Table t)
					: base(t) {
				}
				internal PathToPrincipalRow(DBI_PathToRow p) : base(p) { }
				private PathToField _Id;
				private PathToRoleLink _RoleID;
				private PathToUserLink _UserID;
				// There are two ways to accesss each column: F accesses columns when the current path is a row,
				// L accesses columns when the current path is a linkage
				[Invariant]
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
				public class FAccessor {
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Principal.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// RoleID leads into the Role table, so it is cached as a PathToRoleLink.
					/// </summary>
					public PathToRoleLink RoleID {
						get {
							if (_BasePath._RoleID == null)
								_BasePath._RoleID = new PathToRoleLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Principal.F.RoleID);
							return _BasePath._RoleID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Principal.F.UserID);
							return _BasePath._UserID;
						}
					}
					public FAccessor(PathToPrincipalRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToPrincipalRow _BasePath;
				}
			}
			/// <summary>
			/// For example, Path.T.Permission.F.PrincipalID is one of these. Its F.UserID forwards
			/// to the Principal row path's FAccessor and yields a PathToUserLink, and
			/// PermissionRow.PrincipalIDParentRow uses the first step of this chain.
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
						return this.PathToReferencedRow.F;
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
			/// This builds a Principal row path from the referencing path through a linkage on
			/// Principal.Id.
			/// </summary>
			public class LinkToPrincipal {
				public LinkToPrincipal(DBI_Path referencing_path) {
					Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Principal.F.Id));
				}
				public readonly PathToPrincipalRow Id;
			}
			/// <summary>
			/// Path ending at a Role row, with cached paths for Id and for the PrincipalID link.
			/// </summary>
			[Invariant]
			public class PathToRoleRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToRoleRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToRoleRow(DBI_Table t)
					: base(t) {
				}
				internal PathToRoleRow(DBI_PathToRow p) : base(p) { }
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				// There are two ways to accesss each column: F accesses columns when the current path is a row,
				// L accesses columns when the current path is a linkage
				[Invariant]
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
				public class FAccessor {
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Role.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Role.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public FAccessor(PathToRoleRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToRoleRow _BasePath;
				}
			}
			/// <summary>
			/// Path ending at a column that refers to Role; F chains into Role's columns.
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
						return this.PathToReferencedRow.F;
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
			public class LinkToRole {
				public LinkToRole(DBI_Path referencing_path) {
					Id = new PathToRoleRow(referencing_path.PathThroughLinkage(dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.Role.F.Id));
				}
				public readonly PathToRoleRow Id;
			}
			/// <summary>
			/// Path ending at a User row. PrincipalID is a link path; the other four columns are
			/// plain field paths.
			/// </summary>
			[Invariant]
			public class PathToUserRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUserRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserRow(DBI_PathToRow p) : base(p) { }
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToField _ScopeName;
				private PathToField _UserName;
				private PathToField _Hidden;
				// There are two ways to accesss each column: F accesses columns when the current path is a row,
				// L accesses columns when the current path is a linkage
				[Invariant]
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
				public class FAccessor {
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToField ScopeName {
						get {
							if (_BasePath._ScopeName == null)
								_BasePath._ScopeName = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User.F.ScopeName);
							return _BasePath._ScopeName;
						}
					}
					public PathToField UserName {
						get {
							if (_BasePath._UserName == null)
								_BasePath._UserName = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User.F.UserName);
							return _BasePath._UserName;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public FAccessor(PathToUserRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToUserRow _BasePath;
				}
			}
			/// <summary>
			/// Path ending at a column that refers to User, as Principal.UserID, UserRole.UserID
			/// and UserPermission.UserID do.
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
						return this.PathToReferencedRow.F;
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
			public class LinkToUser {
				public LinkToUser(DBI_Path referencing_path) {
					Id = new PathToUserRow(referencing_path.PathThroughLinkage(dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.User.F.Id));
				}
				public readonly PathToUserRow Id;
			}
			/// <summary>
			/// Path ending at a UserRole row, with both PrincipalID and UserID cached as link
			/// paths.
			/// </summary>
			[Invariant]
			public class PathToUserRoleRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserRoleRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUserRoleRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserRoleRow(DBI_PathToRow p) : base(p) { }
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToUserLink _UserID;
				// There are two ways to accesss each column: F accesses columns when the current path is a row,
				// L accesses columns when the current path is a linkage
				[Invariant]
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
				public class FAccessor {
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserRole.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserRole.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserRole.F.UserID);
							return _BasePath._UserID;
						}
					}
					public FAccessor(PathToUserRoleRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToUserRoleRow _BasePath;
				}
			}
			/// <summary>
			/// Path ending at a column that refers to UserRole; no column shown here is of this
			/// type.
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
						return this.PathToReferencedRow.F;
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
				public LinkToUserRole(DBI_Path referencing_path) {
					Id = new PathToUserRoleRow(referencing_path.PathThroughLinkage(dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserRole.F.Id));
				}
				public readonly PathToUserRoleRow Id;
			}
			/// <summary>
			/// Path ending at a UserPermission row, with UserID cached as a link into User.
			/// </summary>
			[Invariant]
			public class PathToUserPermissionRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserPermissionRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUserPermissionRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserPermissionRow(DBI_PathToRow p) : base(p) { }
				private PathToField _Id;
				private PathToUserLink _UserID;
				private PathToField _PermissionPathPattern;
				// There are two ways to accesss each column: F accesses columns when the current path is a row,
				// L accesses columns when the current path is a linkage
				[Invariant]
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "F")]
				public class FAccessor {
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserPermission.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserPermission.F.UserID);
							return _BasePath._UserID;
						}
					}
					public PathToField PermissionPathPattern {
						get {
							if (_BasePath._PermissionPathPattern == null)
								_BasePath._PermissionPathPattern = new PathToField(_BasePath, dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserPermission.F.PermissionPathPattern);
							return _BasePath._PermissionPathPattern;
						}
					}
					public FAccessor(PathToUserPermissionRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToUserPermissionRow _BasePath;
				}
			}
			/// <summary>
			/// Path ending at a column that refers to UserPermission; its typed F chains into
			/// UserPermission's columns.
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
						return this.PathToReferencedRow.F;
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
				public LinkToUserPermission(DBI_Path referencing_path) {
					Id = new PathToUserPermissionRow(referencing_path.PathThroughLinkage(dsPermission_1_0_10_31_To_1_1_4_1.Schema.T.UserPermission.F.Id));
				}
				public readonly PathToUserPermissionRow Id;
			}
			/// <summary>
			/// Path to a plain, non-link column. It has L like the link paths but no F.
			/// PathToReferencedRow is hidden with an error-level Obsolete and returns null, so
			/// typed code cannot ask a plain field for a target row.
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
			/// A value type over the path singleton; each property returns the matching root row
			/// path field.
			/// </summary>
			public struct TAccessor {
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				private PathClass this_path;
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
			/// LAccessorBase holds the six link objects, which are filled on demand, and the path
			/// they start from. The fields are protected so LAccessor can fill them lazily.
			/// </summary>
			public class LAccessorBase {
				protected LinkToPermission _Permission;
				protected LinkToPrincipal _Principal;
				protected LinkToRole _Role;
				protected LinkToUser _User;
				protected LinkToUserRole _UserRole;
				protected LinkToUserPermission _UserPermission;
				protected LAccessorBase(DBI_Path basePath) {
					BasePath = basePath;
				}
				protected readonly DBI_Path BasePath;
			}
			/// <summary>
			/// Each property builds its LinkTo object from BasePath on first read and returns that
			/// same object afterwards. For example, L.User on a field path gives a LinkToUser whose
			/// Id is that path carried through a linkage to User.Id.
			/// </summary>
			public class LAccessor : LAccessorBase {
				public LinkToPermission Permission {
					get {
						if (_Permission == null)
							_Permission = new LinkToPermission(BasePath);
						return _Permission;
					}
				}
				public LinkToPrincipal Principal {
					get {
						if (_Principal == null)
							_Principal = new LinkToPrincipal(BasePath);
						return _Principal;
					}
				}
				public LinkToRole Role {
					get {
						if (_Role == null)
							_Role = new LinkToRole(BasePath);
						return _Role;
					}
				}
				public LinkToUser User {
					get {
						if (_User == null)
							_User = new LinkToUser(BasePath);
						return _User;
					}
				}
				public LinkToUserRole UserRole {
					get {
						if (_UserRole == null)
							_UserRole = new LinkToUserRole(BasePath);
						return _UserRole;
					}
				}
				public LinkToUserPermission UserPermission {
					get {
						if (_UserPermission == null)
							_UserPermission = new LinkToUserPermission(BasePath);
						return _UserPermission;
					}
				}
				public LAccessor(DBI_Path this_path)
					: base(this_path) {
				}
			}
		}
		/// <summary>
		/// LabelKeyBuilder has one shared instance. The private constructor and the private static
		/// Instance leave K as the only entry point.
		/// </summary>
		public class LabelKeyBuilder : GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}
			private static LabelKeyBuilder Instance = new LabelKeyBuilder();
			protected override ContextReference GetContext() {
				return ContextReference.New("");
			}
			/// <summary>
			/// K passes the text to BuildKey on the shared instance, which builds the key within
			/// the context that GetContext returns.
			/// </summary>
			public static Key K([Context("")]string s) {
				return Instance.BuildKey(s);
			}
		}
	}
}
