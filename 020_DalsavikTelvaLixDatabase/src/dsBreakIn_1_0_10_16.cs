namespace Dalsavik.TelvaLix.Database {
using System;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;

	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	[System.ComponentModel.ToolboxItem(true)]
	[global::Dalsavik.Libraries.Translation.Invariant]
	public class dsBreakIn_1_0_10_16 : Dalsavik.Libraries.DBAccess.XAFDataSet {
		private dsBreakIn_1_0_10_16.VAccessor _V;
		/// <summary>
		///	Provides access to variables with that have a name matching the values in this schema (some types of databases may support variables with other names in addition)
		/// </summary>
		public dsBreakIn_1_0_10_16.VAccessor V {
			get {
				// Built lazily and rebuilt after any change to the variable collection, which
				// clears the cached instance.
				if (_V == null)
					_V = new dsBreakIn_1_0_10_16.VAccessor(this);
				return _V;
			}
		}
		/// <summary>
		/// Common code executed in all the constructors.
		/// </summary>
		internal void CommonCTOR() {
			// InitClass must run before the collection handlers are attached, so setting up the
			// tables does not immediately clear the caches.
			InitClass();
			// Any add or remove of a table invalidates both cached table accessors, because each
			// one copies table references by name at construction and would otherwise keep stale
			// or missing tables.
			Tables.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_T=null;
				_DT=null;
			};
			// The variable accessor is dropped for the same reason whenever the set of variables
			// changes.
			DataVariables.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_V=null;
			};
		}
		protected override void InitClass() {
			// The DataSet name must match this schema class; InitClass is called from every
			// constructor through CommonCTOR.
			DataSetName="dsBreakIn_1_0_10_16";
			Prefix="";
			// Constraints are left off so rows can be loaded and rewritten in any order during an
			// upgrade without foreign key or uniqueness checks firing part way through.
			EnforceConstraints=false;
			// The base initialization runs after the name, prefix and constraint setting, so it
			// sees these values.
			base.InitClass();
			return;
		}
		/// <summary>
		/// This constructor is only here to support DataSet.Clone(); you should not call it explicitly.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsBreakIn_1_0_10_16() {
			// The same setup runs for every constructor, including the one used only by Clone.
			CommonCTOR();
		}

		/// <summary>
		///	Create a default schema, allocate an instance of the schema, and initializes the instance using the provided client connection.
		/// </summary>
		/// <param name="db">The client connection (required).</param>
		public dsBreakIn_1_0_10_16(Dalsavik.Libraries.DBAccess.XAFClient db) : base((DBI_Database)Schema, db) {
			// The shared static schema object is passed to the base class, so every instance of
			// this dataset uses the same table definitions.
			CommonCTOR();
		}
		/// <summary>
		///	Create a default schema, allocate an instance of the schema and initialize the instance using the provided server instance.
		/// </summary>
		/// <param name="server">The lower-level server connection (required).</param>
		public dsBreakIn_1_0_10_16(IServer server) : base((DBI_Database)Schema, server) {
			CommonCTOR();
		}
		// <summary>
		// Since this is the wrong way to retrieve a Table from a DataSet, we will be phasing it out. Note that it doesn't work of the table is identified other than with its simple name (relative to the prefix)
		// since that isn't unique any more. We retain it temporarily to make it a little easier to find and converted the usages.
		// If you find yourself using this accessor, use the PathClass and Accessors to check the path.
		// </summary>
		private TAccessor _T;
		/// <summary>
		///	Provides easier access to the tables defined in this schema
		/// </summary>
		public dsBreakIn_1_0_10_16.TAccessor T {
			get {
				// Rebuilt on first use after any change to the table collection; the accessor
				// copies references, so a cached one could hold a removed table.
				if (_T == null)
					_T = new dsBreakIn_1_0_10_16.TAccessor(this);
				return _T;
			}
		}

		private DTAccessor _DT;
		/// <summary>
		///	Provides easier and typesafe access to the underlying values of the dependent tables defined in this schema
		/// </summary>
		public dsBreakIn_1_0_10_16.DTAccessor DT {
			get {
				// Same lazy rebuild as the table accessor, but it reads the dependent tables
				// stored under the prefixed names.
				if (_DT == null)
					_DT = new dsBreakIn_1_0_10_16.DTAccessor(this);
				return _DT;
			}
		}

		// Serialization support
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializeContact() {
			// Typed tables are excluded from designer serialization; the data is rebuilt from the
			// schema rather than persisted through this property.
			return false;
		}
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializeUser() {
			return false;
		}
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializePermission() {
			return false;
		}
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializePrincipal() {
			return false;
		}
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializeRole() {
			return false;
		}
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializeUserRole() {
			return false;
		}
		/// <exclude />
		/// <doc-self-bugfiled />
		/// <summary>
		/// The .NET Framework uses this function to determine if it should serialize the member object.
		/// </summary>
		private bool ShouldSerializeUserPermission() {
			return false;
		}

		/// <summary>
		/// Represents the schema of the containing dataset with items that are easy to recognize and avoid typoing compared to a string literal. 
		/// The fields in this class are typed using the most derived type from the underlying library.
		/// </summary>
		public static readonly SchemaClass Schema=SchemaClass.Instance;
		/// <summary>
		/// Represents the paths into the containing dataset with items that are easy to recognize and avoid typoing compared to a string literal.
		/// The fields in this class are typed using the most derived type from the underlying library.
		/// </summary>
		public static readonly PathClass Path=PathClass.Instance;
		/// <summary>
		/// Provides access to typeless data values on a DataSetDB, as identified by their VariableID values.
		/// Internal use only.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class VAccessor {
				/// <summary>
				/// Create a new instance to access the passed dataset's variables.
				/// </summary>
				/// <param name="this_dataset"></param>
			public VAccessor(dsBreakIn_1_0_10_16 this_dataset) {}
			}

		/// <summary>Provides typed access to the tables of this schema</summary>
		public class TAccessor  {
			/// <summary>Provides access to Contact</summary>
			public readonly ContactDataTable Contact;
			/// <summary>Provides access to User</summary>
			public readonly UserDataTable User;
			/// <summary>Provides access to Permission</summary>
			public readonly PermissionDataTable Permission;
			/// <summary>Provides access to Principal</summary>
			public readonly PrincipalDataTable Principal;
			/// <summary>Provides access to Role</summary>
			public readonly RoleDataTable Role;
			/// <summary>Provides access to UserRole</summary>
			public readonly UserRoleDataTable UserRole;
			/// <summary>Provides access to UserPermission</summary>
			public readonly UserPermissionDataTable UserPermission;
			/// <summary> This constructor is used internally to create a table accessor. Client code normally accesses the fields directly. </summary>
			public TAccessor(dsBreakIn_1_0_10_16 this_dataset) {
				// Each cast throws if the named table exists with a different type; a missing name
				// yields null instead, so an absent table shows up only when the field is used.
				Contact = (ContactDataTable)this_dataset.Tables["Contact"];
				User = (UserDataTable)this_dataset.Tables["User"];
				Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
				Role = (RoleDataTable)this_dataset.Tables["Role"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
			}
		}
		/// <summary>Provides typed access to the dependent tables of this schema</summary>
		public class DTAccessor {
			/// <summary>Provides access to Contact</summary>
			public readonly ContactDataTable Contact;
			/// <summary>Provides access to User</summary>
			public readonly UserDataTable User;
			/// <summary>Provides access to Permission</summary>
			public readonly PermissionDataTable Permission;
			/// <summary>Provides access to Principal</summary>
			public readonly PrincipalDataTable Principal;
			/// <summary>Provides access to Role</summary>
			public readonly RoleDataTable Role;
			/// <summary>Provides access to UserRole</summary>
			public readonly UserRoleDataTable UserRole;
			/// <summary>Provides access to UserPermission</summary>
			public readonly UserPermissionDataTable UserPermission;
			/// <summary> This constructor is used internally to create a table accessor. Client code normally accesses the fields directly. </summary>
			public DTAccessor(dsBreakIn_1_0_10_16 this_dataset) {
				// Dependent tables are looked up under an underscore-D prefix and share the row
				// types of the main tables.
				Contact = (ContactDataTable)this_dataset.Tables["_DContact"];
				User = (UserDataTable)this_dataset.Tables["_DUser"];
				Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
				Role = (RoleDataTable)this_dataset.Tables["_DRole"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class ContactDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal ContactDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				// Column objects must exist before the column-changed handler is attached, or the
				// initial column setup would clear the cache at once.
				Schema.InitColumns(this);// Sets fields of FAccessor
				// Adding or removing columns clears the cached column accessor, which copies
				// column references by name.
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				// Clone and Copy create their new table through this override, which reuses the
				// same schema and server so the copy stays typed.
				return new ContactDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="ContactRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public ContactRow this[int index] {
				get {
					return (ContactRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddContactRow(ContactRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public ContactRow AddNewContactRow() {
				// New rows go through the database layer rather than NewRow, so any base-table
				// rows and defaults are created along with the row.
				return (ContactRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.Contact);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="ContactRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				// This override is what makes every row in the table a ContactRow, so the casts in
				// the indexer and accessors hold.
				return new ContactRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(ContactRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemoveContactRow(ContactRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the Code value of the row.
				///</summary>
				public readonly DBIDataColumn Code;

				public FAccessor(ContactDataTable t) {
					// A missing column name gives null here, and the failure shows only when that
					// field is read.
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class ContactRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal ContactRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to retrieve all <see cref="UserRow"/>'s referring to this row.
			/// </summary>
			public UserRow[] GetUserContactIDChildRows() {
				// Returns the User rows whose ContactID equals this row's Id; the array is empty
				// when none refer to it.
				return (UserRow[])Path.T.User.F.ContactID.GetChildRows(this);
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly ContactDataTable this_table;
				private readonly ContactRow this_row;
				/// <exclude />
				public FAccessor(ContactRow this_row) {
					// The table is captured when the accessor is built, so a row detached
					// afterwards still reads through its old table.
					this_table=(ContactDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						// The stored value is converted through the column's effective type, so a
						// DBNull or a differently typed storage value comes back as a Guid; Id has
						// no setter because it is the key.
						return (System.Guid)Schema.T.Contact.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
					/// <summary> Get/set the Code</summary>
				public string Code{
					get {
						return (string)Schema.T.Contact.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						// The value is stored as given, with no conversion; the read side does the
						// type mapping.
						this_table.F.Code[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class UserDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal UserDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				Schema.InitColumns(this);// Sets fields of FAccessor
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new UserDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="UserRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public UserRow this[int index] {
				get {
					return (UserRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddUserRow(UserRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public UserRow AddNewUserRow() {
				return (UserRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.User);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="UserRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				return new UserRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(UserRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemoveUserRow(UserRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the ContactID ID of the row.
				///</summary>
				public readonly DBIDataColumn ContactID;
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the PrincipalID ID of the row.
				///</summary>
				public readonly DBIDataColumn PrincipalID;
				/// <summary>
				/// Column containing the ScopeName value of the row.
				///</summary>
				public readonly DBIDataColumn ScopeName;
				/// <summary>
				/// Column containing the UserName value of the row.
				///</summary>
				public readonly DBIDataColumn UserName;
				/// <summary>
				/// Column containing the Hidden value of the row.
				///</summary>
				public readonly DBIDataColumn Hidden;

				public FAccessor(UserDataTable t) {
					ContactID = (DBIDataColumn)t.Columns["ContactID"];
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					ScopeName = (DBIDataColumn)t.Columns["ScopeName"];
					UserName = (DBIDataColumn)t.Columns["UserName"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class UserRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal UserRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to the parent of this row pointed to by the ContactID column.
			///</summary>
			public ContactRow ContactIDParentRow {
				get {
					// Follows ContactID to the Contact row whose Id matches; the result is null
					// when no matching row is loaded.
					return (ContactRow)(Path.T.User.F.ContactID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Accessor to the parent of this row pointed to by the PrincipalID column.
			///</summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)(Path.T.User.F.PrincipalID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="UserRoleRow"/>'s referring to this row.
			/// </summary>
			public UserRoleRow[] GetUserRoleUserIDChildRows() {
				// Each of these child lookups returns the rows in the referring table whose link
				// column holds this row's Id.
				return (UserRoleRow[])Path.T.UserRole.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="UserPermissionRow"/>'s referring to this row.
			/// </summary>
			public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				return (UserPermissionRow[])Path.T.UserPermission.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="PrincipalRow"/>'s referring to this row.
			/// </summary>
			public PrincipalRow[] GetPrincipalUserIDChildRows() {
				// Principal rows refer back to the user through UserID, while this row also points
				// to a principal through PrincipalID; the two links run in opposite directions.
				return (PrincipalRow[])Path.T.Principal.F.UserID.GetChildRows(this);
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly UserDataTable this_table;
				private readonly UserRow this_row;
				/// <exclude />
				public FAccessor(UserRow this_row) {
					this_table=(UserDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get/set the ContactID</summary>
				public System.Guid ContactID{
					get {
						// ContactID can be set but PrincipalID cannot, so a user can be moved to
						// another contact but its principal link is fixed once the row exists.
						return (System.Guid)Schema.T.User.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ContactID[this_row]=value;
					}
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary> Get the PrincipalID</summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
					/// <summary> Get/set the ScopeName</summary>
				public string ScopeName{
					get {
						return (string)Schema.T.User.F.ScopeName.EffectiveType.GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string));
					}
					set {
						this_table.F.ScopeName[this_row]=value;
					}
				}
					/// <summary> Get/set the UserName</summary>
				public string UserName{
					get {
						return (string)Schema.T.User.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row], typeof(string));
					}
					set {
						this_table.F.UserName[this_row]=value;
					}
				}
					/// <summary> Get/set the Hidden</summary>
				public System.Nullable<System.DateTime> Hidden{
					get {
						// Hidden is nullable; a null value here means no date is stored.
						return (System.Nullable<System.DateTime>)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class PermissionDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal PermissionDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				Schema.InitColumns(this);// Sets fields of FAccessor
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new PermissionDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="PermissionRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public PermissionRow this[int index] {
				get {
					return (PermissionRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddPermissionRow(PermissionRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public PermissionRow AddNewPermissionRow() {
				return (PermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.Permission);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="PermissionRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				return new PermissionRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(PermissionRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemovePermissionRow(PermissionRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the PrincipalID ID of the row.
				///</summary>
				public readonly DBIDataColumn PrincipalID;
				/// <summary>
				/// Column containing the PermissionPathPattern value of the row.
				///</summary>
				public readonly DBIDataColumn PermissionPathPattern;

				public FAccessor(PermissionDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class PermissionRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal PermissionRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to the parent of this row pointed to by the PrincipalID column.
			///</summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					// Permissions belong to a principal, so a permission can apply to a user or a
					// role through the principal row.
					return (PrincipalRow)(Path.T.Permission.F.PrincipalID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly PermissionDataTable this_table;
				private readonly PermissionRow this_row;
				/// <exclude />
				public FAccessor(PermissionRow this_row) {
					this_table=(PermissionDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary> Get/set the PrincipalID</summary>
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Permission.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row]=value;
					}
				}
					/// <summary> Get/set the PermissionPathPattern</summary>
				public string PermissionPathPattern{
					get {
						return (string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class PrincipalDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal PrincipalDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				Schema.InitColumns(this);// Sets fields of FAccessor
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new PrincipalDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="PrincipalRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public PrincipalRow this[int index] {
				get {
					return (PrincipalRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddPrincipalRow(PrincipalRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public PrincipalRow AddNewPrincipalRow() {
				return (PrincipalRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.Principal);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="PrincipalRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				return new PrincipalRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(PrincipalRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemovePrincipalRow(PrincipalRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the UserID ID of the row.
				///</summary>
				public readonly DBIDataColumn UserID;
				/// <summary>
				/// Column containing the RoleID ID of the row.
				///</summary>
				public readonly DBIDataColumn RoleID;

				public FAccessor(PrincipalDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
					RoleID = (DBIDataColumn)t.Columns["RoleID"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class PrincipalRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal PrincipalRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to the parent of this row pointed to by the UserID column.
			///</summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)(Path.T.Principal.F.UserID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Accessor to the parent of this row pointed to by the RoleID column.
			///</summary>
			public RoleRow RoleIDParentRow {
				get {
					// Null when RoleID is null or the role row is not loaded.
					return (RoleRow)(Path.T.Principal.F.RoleID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="PermissionRow"/>'s referring to this row.
			/// </summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])Path.T.Permission.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="RoleRow"/>'s referring to this row.
			/// </summary>
			public RoleRow[] GetRolePrincipalIDChildRows() {
				// Role rows refer to a principal through their own PrincipalID, which is the
				// reverse of this row's RoleID link.
				return (RoleRow[])Path.T.Role.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="UserRow"/>'s referring to this row.
			/// </summary>
			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])Path.T.User.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="UserRoleRow"/>'s referring to this row.
			/// </summary>
			public UserRoleRow[] GetUserRolePrincipalIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.PrincipalID.GetChildRows(this);
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly PrincipalDataTable this_table;
				private readonly PrincipalRow this_row;
				/// <exclude />
				public FAccessor(PrincipalRow this_row) {
					this_table=(PrincipalDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary> Get the UserID</summary>
				public System.Nullable<System.Guid> UserID {
					get {
						// UserID and RoleID are both nullable, so a principal row may refer to a
						// user, to a role, or to neither; neither has a setter.
						return (System.Nullable<System.Guid>)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Nullable<System.Guid>));
					}
				}
				/// <summary> Get the RoleID</summary>
				public System.Nullable<System.Guid> RoleID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Nullable<System.Guid>));
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class RoleDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal RoleDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				Schema.InitColumns(this);// Sets fields of FAccessor
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RoleDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="RoleRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public RoleRow this[int index] {
				get {
					return (RoleRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddRoleRow(RoleRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public RoleRow AddNewRoleRow() {
				return (RoleRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.Role);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="RoleRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				return new RoleRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(RoleRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemoveRoleRow(RoleRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the PrincipalID ID of the row.
				///</summary>
				public readonly DBIDataColumn PrincipalID;

				public FAccessor(RoleDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class RoleRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal RoleRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to the parent of this row pointed to by the PrincipalID column.
			///</summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)(Path.T.Role.F.PrincipalID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Accessor to retrieve all <see cref="PrincipalRow"/>'s referring to this row.
			/// </summary>
			public PrincipalRow[] GetPrincipalRoleIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.RoleID.GetChildRows(this);
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly RoleDataTable this_table;
				private readonly RoleRow this_row;
				/// <exclude />
				public FAccessor(RoleRow this_row) {
					this_table=(RoleDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary> Get the PrincipalID</summary>
				public System.Guid PrincipalID {
					get {
						// A role's PrincipalID is read-only, so its principal link cannot be
						// changed through this accessor.
						return (System.Guid)Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class UserRoleDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal UserRoleDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				Schema.InitColumns(this);// Sets fields of FAccessor
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new UserRoleDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="UserRoleRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public UserRoleRow this[int index] {
				get {
					return (UserRoleRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddUserRoleRow(UserRoleRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public UserRoleRow AddNewUserRoleRow() {
				return (UserRoleRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.UserRole);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="UserRoleRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				return new UserRoleRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(UserRoleRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemoveUserRoleRow(UserRoleRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the PrincipalID ID of the row.
				///</summary>
				public readonly DBIDataColumn PrincipalID;
				/// <summary>
				/// Column containing the UserID ID of the row.
				///</summary>
				public readonly DBIDataColumn UserID;

				public FAccessor(UserRoleDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class UserRoleRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal UserRoleRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to the parent of this row pointed to by the PrincipalID column.
			///</summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)(Path.T.UserRole.F.PrincipalID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Accessor to the parent of this row pointed to by the UserID column.
			///</summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)(Path.T.UserRole.F.UserID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly UserRoleDataTable this_table;
				private readonly UserRoleRow this_row;
				/// <exclude />
				public FAccessor(UserRoleRow this_row) {
					this_table=(UserRoleDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary> Get/set the PrincipalID</summary>
				public System.Guid PrincipalID {
					get {
						// Both links of a user role can be changed, so one row can be moved to
						// another user or principal.
						return (System.Guid)Schema.T.UserRole.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row]=value;
					}
				}
				/// <summary> Get/set the UserID</summary>
				public System.Guid UserID {
					get {
						return (System.Guid)Schema.T.UserRole.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Tables don't currently require translation
		public class UserPermissionDataTable : DBIDataTable {
			#region Constructors etc.
			/// <exclude />
			internal UserPermissionDataTable(DBI_Table tableSchema, IServer s) 
				: base(tableSchema, s){
				Schema.InitColumns(this);// Sets fields of FAccessor
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F=null;
				};
			}
			#endregion Constructors etc.
			private FAccessor _F;
			/// <summary>
			///	Provides easier access to the Columns of this Table.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.CreateInstance"/>.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new UserPermissionDataTable(Schema, Server);
			}
			/// <summary>
			/// Returns the number of children rows created for this TableAdapter.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			///		Accessor to retrieve the specific <see cref="UserPermissionRow"/> at the given index in the collection.
			/// </summary>
			/// <param name="index">Specifies which entry to retrieve (must be a valid index in the current collection).</param>
			/// <returns>A reference to the desired row.</returns>
			public UserPermissionRow this[int index] {
				get {
					return (UserPermissionRow)Rows[index];
				}
			}

			/// <summary>
			/// Appends the given row to the end of the data table 
			/// </summary>
			public void AddUserPermissionRow(UserPermissionRow row) {
				Rows.Add(row);
			}

			/// <summary>
			///		Create a new row with default field values (or the query row if specified on the parent's UpdatableNestedField or SetRelationToQuery).
			/// </summary>
			public UserPermissionRow AddNewUserPermissionRow() {
				return (UserPermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_10_16.Schema.T.UserPermission);
			}

			/// <exclude />
			/// <summary>
			///		Create and return a new <see cref="UserPermissionRow"/> based upon the given <see cref="System.Data.DataRowBuilder" />.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)  {
				return new UserPermissionRow(builder);
			}
			/// <exclude />
			/// <summary>
			/// See <see cref="System.Data.DataTable.GetRowType"/>.
			/// </summary>
			/// <returns></returns>
			protected override Type GetRowType() {
				return typeof(UserPermissionRow);
			}
			/// <summary>
			/// Remove the given, specific (typed) row from the table. Calls the base class indexer
			/// to perform the actual removal.
			/// </summary>
			public void RemoveUserPermissionRow(UserPermissionRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Provides easy access to the columns of this Table.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Column containing the Id ID of the row.
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Column containing the UserID ID of the row.
				///</summary>
				public readonly DBIDataColumn UserID;
				/// <summary>
				/// Column containing the PermissionPathPattern value of the row.
				///</summary>
				public readonly DBIDataColumn PermissionPathPattern;

				public FAccessor(UserPermissionDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
					PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant] // Rows don't currently require translation
		public class UserPermissionRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			///	Provides easier and typesafe access to the Columns of this Row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region Constructors etc.
			/// <exclude />
			internal UserPermissionRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion Constructors etc.
			/// <summary>
			/// Accessor to the parent of this row pointed to by the UserID column.
			///</summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)(Path.T.UserPermission.F.UserID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// Provides strongly typed access to the underlying column values using the proper native data types.
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly UserPermissionDataTable this_table;
				private readonly UserPermissionRow this_row;
				/// <exclude />
				public FAccessor(UserPermissionRow this_row) {
					this_table=(UserPermissionDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary> Get the Id</summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserPermission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary> Get/set the UserID</summary>
				public System.Guid UserID {
					get {
						// User permissions link straight to a user and do not go through a
						// principal, unlike Permission rows.
						return (System.Guid)Schema.T.UserPermission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row]=value;
					}
				}
					/// <summary> Get/set the PermissionPathPattern</summary>
				public string PermissionPathPattern{
					get {
						return (string)Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row]=value;
					}
				}
			}
		}

		/// <summary>
		/// Represents the schema of the containing dataset and items that are easy to recognize and avoid typoing.
		/// The fields in this class are typed using the most derived type from the underlying library.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class SchemaClass : global::Dalsavik.Libraries.DBILibrary.DBI_Database {
			private DBI_Contact __Contact; // iff _T!=null
			private DBI_User __User; // iff _T!=null
			private DBI_Permission __Permission; // iff _T!=null
			private DBI_Principal __Principal; // iff _T!=null
			private DBI_Role __Role; // iff _T!=null
			private DBI_UserRole __UserRole; // iff _T!=null
			private DBI_UserPermission __UserPermission; // iff _T!=null
			private TAccessor _T;
			private VAccessor vstruct;
			// We are enforcing a conceptual singleton using 'public static readonly' on
			// the only instance.
			private SchemaClass() {
				// The table accessor is built before any table schema object exists; it holds only
				// a reference to this schema and reads the fields on each access, so it sees them
				// once they are assigned below.
				_T=new TAccessor(this);
				vstruct=new VAccessor(this);

				__Contact=new DBI_Contact();
				Tables.Add(__Contact);
				__User=new DBI_User();
				Tables.Add(__User);
				__Permission=new DBI_Permission();
				Tables.Add(__Permission);
				__Principal=new DBI_Principal();
				Tables.Add(__Principal);
				__Role=new DBI_Role();
				Tables.Add(__Role);
				__UserRole=new DBI_UserRole();
				Tables.Add(__UserRole);
				__UserPermission=new DBI_UserPermission();
				Tables.Add(__UserPermission);

				// CompleteDBI runs only after all seven tables are added, so every table it
				// resolves against the embedded layout resource is already present in Tables.
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsBreakIn_1_0_10_16.xafdb", typeof(dsBreakIn_1_0_10_16));
			}

			/// <summary>
			///	Provides easier access to the Tables of this Schema.
			/// </summary>
			public TAccessor T {
				get {
					return _T;
				}
			}
			/// <summary>
			///	Provides easier access to the Variables of this Schema.
			/// </summary>
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_Contact : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __Code; // iff F!=null

				/// <summary>
				/// The delegate lets the library create the typed data table for this schema table
				/// when a dataset is built.
				/// </summary>
				internal DBI_Contact() : base("Contact", delegate(DBI_Table tableSchema, IServer s) {return new ContactDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					// Called by the library once the columns are filled in; until then F is a
					// default struct and its properties return null.
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					// F is assigned last, so the column fields are always set whenever F is not
					// default.
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_Contact this_table;
					/// <exclude />
					public FAccessor(DBI_Contact this_table) {
						this.this_table=this_table;
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							// Reads the schema field on every access, so values assigned after the
							// accessor was copied are still seen.
							return this_table.__Id;
						}
					}
					/// <summary>Code</summary>
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
				}
			};
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_User : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __ContactID; // iff F!=null
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __PrincipalID; // iff F!=null
				private DBI_Column __ScopeName; // iff F!=null
				private DBI_Column __UserName; // iff F!=null
				private DBI_Column __Hidden; // iff F!=null

				internal DBI_User() : base("User", delegate(DBI_Table tableSchema, IServer s) {return new UserDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					__ContactID=Columns["ContactID"];
					__Id=Columns["Id"];
					__PrincipalID=Columns["PrincipalID"];
					__ScopeName=Columns["ScopeName"];
					__UserName=Columns["UserName"];
					__Hidden=Columns["Hidden"];
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_User this_table;
					/// <exclude />
					public FAccessor(DBI_User this_table) {
						this.this_table=this_table;
					}
					/// <summary>ContactID</summary>
					public DBI_Column ContactID {
						get {
							return this_table.__ContactID;
						}
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>PrincipalID</summary>
					public DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}
					/// <summary>ScopeName</summary>
					public DBI_Column ScopeName {
						get {
							return this_table.__ScopeName;
						}
					}
					/// <summary>UserName</summary>
					public DBI_Column UserName {
						get {
							return this_table.__UserName;
						}
					}
					/// <summary>Hidden</summary>
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
				}
			};
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_Permission : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __PrincipalID; // iff F!=null
				private DBI_Column __PermissionPathPattern; // iff F!=null

				internal DBI_Permission() : base("Permission", delegate(DBI_Table tableSchema, IServer s) {return new PermissionDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__PrincipalID=Columns["PrincipalID"];
					__PermissionPathPattern=Columns["PermissionPathPattern"];
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_Permission this_table;
					/// <exclude />
					public FAccessor(DBI_Permission this_table) {
						this.this_table=this_table;
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>PrincipalID</summary>
					public DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}
					/// <summary>PermissionPathPattern</summary>
					public DBI_Column PermissionPathPattern {
						get {
							return this_table.__PermissionPathPattern;
						}
					}
				}
			};
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_Principal : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __UserID; // iff F!=null
				private DBI_Column __RoleID; // iff F!=null

				internal DBI_Principal() : base("Principal", delegate(DBI_Table tableSchema, IServer s) {return new PrincipalDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__UserID=Columns["UserID"];
					__RoleID=Columns["RoleID"];
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_Principal this_table;
					/// <exclude />
					public FAccessor(DBI_Principal this_table) {
						this.this_table=this_table;
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>UserID</summary>
					public DBI_Column UserID {
						get {
							return this_table.__UserID;
						}
					}
					/// <summary>RoleID</summary>
					public DBI_Column RoleID {
						get {
							return this_table.__RoleID;
						}
					}
				}
			};
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_Role : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __PrincipalID; // iff F!=null

				internal DBI_Role() : base("Role", delegate(DBI_Table tableSchema, IServer s) {return new RoleDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__PrincipalID=Columns["PrincipalID"];
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_Role this_table;
					/// <exclude />
					public FAccessor(DBI_Role this_table) {
						this.this_table=this_table;
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>PrincipalID</summary>
					public DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}
				}
			};
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_UserRole : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __PrincipalID; // iff F!=null
				private DBI_Column __UserID; // iff F!=null

				internal DBI_UserRole() : base("UserRole", delegate(DBI_Table tableSchema, IServer s) {return new UserRoleDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__PrincipalID=Columns["PrincipalID"];
					__UserID=Columns["UserID"];
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_UserRole this_table;
					/// <exclude />
					public FAccessor(DBI_UserRole this_table) {
						this.this_table=this_table;
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>PrincipalID</summary>
					public DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}
					/// <summary>UserID</summary>
					public DBI_Column UserID {
						get {
							return this_table.__UserID;
						}
					}
				}
			};
			/// <summary>
			/// Represents the strongly named DataTable class.
			/// </summary>
			public class DBI_UserPermission : DBI_Table 
			{
				/// <summary>
				/// Provides access to each of this Table's Columns.
				///</summary>
				public FAccessor F;
				private DBI_Column __Id; // iff F!=null
				private DBI_Column __UserID; // iff F!=null
				private DBI_Column __PermissionPathPattern; // iff F!=null

				internal DBI_UserPermission() : base("UserPermission", delegate(DBI_Table tableSchema, IServer s) {return new UserPermissionDataTable(tableSchema, s);}) {}
				/// <exclude />
				/// <summary>
				/// Initialize this instance providing easy access to the columns through the F accessor.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__UserID=Columns["UserID"];
					__PermissionPathPattern=Columns["PermissionPathPattern"];
					F=new FAccessor(this);
				}

				/// <summary>
				/// Provides easy access to each of the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_UserPermission this_table;
					/// <exclude />
					public FAccessor(DBI_UserPermission this_table) {
						this.this_table=this_table;
					}
					/// <summary>Id</summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>UserID</summary>
					public DBI_Column UserID {
						get {
							return this_table.__UserID;
						}
					}
					/// <summary>PermissionPathPattern</summary>
					public DBI_Column PermissionPathPattern {
						get {
							return this_table.__PermissionPathPattern;
						}
					}
				}
			};
			/// <summary>
			/// Provides easier access to the Tables of this Schema.
			/// </summary>
			public struct TAccessor {
				private SchemaClass this_schema;
				/// <exclude />
				public TAccessor(SchemaClass this_schema) {
					this.this_schema=this_schema;
				}
				/// <summary>
				/// The Contact table
				///</summary>
				public DBI_Contact Contact{
					get {
						// Returns null if read before the schema constructor has assigned this
						// field.
						return this_schema.__Contact;
					}
				}
				/// <summary>
				/// The User table
				///</summary>
				public DBI_User User{
					get {
						return this_schema.__User;
					}
				}
				/// <summary>
				/// The Permission table
				///</summary>
				public DBI_Permission Permission{
					get {
						return this_schema.__Permission;
					}
				}
				/// <summary>
				/// The Principal table
				///</summary>
				public DBI_Principal Principal{
					get {
						return this_schema.__Principal;
					}
				}
				/// <summary>
				/// The Role table
				///</summary>
				public DBI_Role Role{
					get {
						return this_schema.__Role;
					}
				}
				/// <summary>
				/// The UserRole table
				///</summary>
				public DBI_UserRole UserRole{
					get {
						return this_schema.__UserRole;
					}
				}
				/// <summary>
				/// The UserPermission table
				///</summary>
				public DBI_UserPermission UserPermission{
					get {
						return this_schema.__UserPermission;
					}
				}
			}
			/// <summary>
			/// Provides easier access to the Variables of this Schema.
			///</summary>
			public struct VAccessor {
				private SchemaClass this_schema;
				/// <exclude />
				public VAccessor(SchemaClass this_schema) {
					this.this_schema=this_schema;
				}
			}
			/// <summary>
			///	Provides a single instance to accessed read-only properties of the schema .
			/// </summary>
			public static readonly SchemaClass Instance=new SchemaClass();
		}

		/// <summary>
		/// Represents the path into the containing dataset including the paths from each Table and Path to every other
		/// table linked to this schema.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class PathClass {
			/// <summary>
			/// Provides access to each of this Schema's Paths.
			///</summary>
			public readonly TAccessor T;
			/// <summary>
			/// These field initializers read SchemaClass.Instance, so the schema singleton must be
			/// fully built before PathClass.Instance is created; PathClass never refers back to
			/// itself during that construction.
			/// </summary>
			private PathToContactRow __pContact = new PathToContactRow(SchemaClass.Instance.T.Contact); // iff T!=null
			private PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User); // iff T!=null
			private PathToPermissionRow __pPermission = new PathToPermissionRow(SchemaClass.Instance.T.Permission); // iff T!=null
			private PathToPrincipalRow __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal); // iff T!=null
			private PathToRoleRow __pRole = new PathToRoleRow(SchemaClass.Instance.T.Role); // iff T!=null
			private PathToUserRoleRow __pUserRole = new PathToUserRoleRow(SchemaClass.Instance.T.UserRole); // iff T!=null
			private PathToUserPermissionRow __pUserPermission = new PathToUserPermissionRow(SchemaClass.Instance.T.UserPermission); // iff T!=null
			private PathClass() {
				T = new TAccessor(this);
			}
			/// <summary>
			///	Provides a single instance to accessed read-only properties of the schema .
			/// </summary>
			public static readonly PathClass Instance=new PathClass();

			/// <summary>
			/// Represents a path to the Contact table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToContactRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToContactRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToContactRow(DBI_Table t) : base(t) {}
				internal PathToContactRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToContactRow _BasePath;
					/// <exclude />
					public FAccessor(PathToContactRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							// Each path to a column is created on first use and then cached on the
							// base path, so repeated reads return the same object.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Contact.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column Code for this Path.</summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Contact.F.Code);
							return _BasePath._Code;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the Contact table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToContactLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToContactRow.FAccessor F {
					get {
						// Goes through the referenced row path, so the same column paths are
						// reached whether the link or the row path is used.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToContactRow PathToReferencedRow {
					get {
						return (PathToContactRow)base.PathToReferencedRow;
					}
				}

				internal PathToContactLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Called by the base path class when it needs the row path at the far end of
					// this link, so that path has the typed class.
					return new PathToContactRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the Contact table for the containing dataset.
			/// </summary>
			public class LinkToContact {
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToContactRow Id;
				/// <exclude />
				public LinkToContact(DBI_Path referencing_path) {
					// Builds the path from the referencing path through this table's Id column; Id
					// is the only linkage column given for Contact.
					Id = new PathToContactRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.Contact.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to the User table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToContactLink _ContactID;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToField _ScopeName;
				private PathToField _UserName;
				private PathToField _Hidden;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToUserRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToUserRow(DBI_Table t) : base(t) {}
				internal PathToUserRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUserRow _BasePath;
					/// <exclude />
					public FAccessor(PathToUserRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column ContactID for this Path.</summary>
					public PathToContactLink ContactID {
						get {
							if (_BasePath._ContactID == null)
								_BasePath._ContactID = new PathToContactLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.User.F.ContactID);
							return _BasePath._ContactID;
						}
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.User.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column PrincipalID for this Path.</summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.User.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					/// <summary>Accessor to the reference to the column ScopeName for this Path.</summary>
					public PathToField ScopeName {
						get {
							if (_BasePath._ScopeName == null)
								_BasePath._ScopeName = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.User.F.ScopeName);
							return _BasePath._ScopeName;
						}
					}
					/// <summary>Accessor to the reference to the column UserName for this Path.</summary>
					public PathToField UserName {
						get {
							if (_BasePath._UserName == null)
								_BasePath._UserName = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.User.F.UserName);
							return _BasePath._UserName;
						}
					}
					/// <summary>Accessor to the reference to the column Hidden for this Path.</summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.User.F.Hidden);
							return _BasePath._Hidden;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the User table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToUserRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToUserRow PathToReferencedRow {
					get {
						return (PathToUserRow)base.PathToReferencedRow;
					}
				}

				internal PathToUserLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the User table for the containing dataset.
			/// </summary>
			public class LinkToUser {
				/// <summary>
				/// A reference to the reference to the column ContactID for this Path.
				///</summary>
				public readonly PathToUserRow ContactID;
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToUserRow Id;
				/// <exclude />
				public LinkToUser(DBI_Path referencing_path) {
					// Two entries are built here, one through ContactID and one through Id, so
					// User can be reached by either column.
					ContactID = new PathToUserRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.User.F.ContactID));
					Id = new PathToUserRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.User.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to the Permission table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToPermissionRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToField _PermissionPathPattern;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToPermissionRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToPermissionRow(DBI_Table t) : base(t) {}
				internal PathToPermissionRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToPermissionRow _BasePath;
					/// <exclude />
					public FAccessor(PathToPermissionRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Permission.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column PrincipalID for this Path.</summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Permission.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					/// <summary>Accessor to the reference to the column PermissionPathPattern for this Path.</summary>
					public PathToField PermissionPathPattern {
						get {
							if (_BasePath._PermissionPathPattern == null)
								_BasePath._PermissionPathPattern = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Permission.F.PermissionPathPattern);
							return _BasePath._PermissionPathPattern;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the Permission table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToPermissionLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToPermissionRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToPermissionRow PathToReferencedRow {
					get {
						return (PathToPermissionRow)base.PathToReferencedRow;
					}
				}

				internal PathToPermissionLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPermissionRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the Permission table for the containing dataset.
			/// </summary>
			public class LinkToPermission {
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToPermissionRow Id;
				/// <exclude />
				public LinkToPermission(DBI_Path referencing_path) {
					Id = new PathToPermissionRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.Permission.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to the Principal table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToPrincipalRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToUserLink _UserID;
				private PathToRoleLink _RoleID;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToPrincipalRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToPrincipalRow(DBI_Table t) : base(t) {}
				internal PathToPrincipalRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToPrincipalRow _BasePath;
					/// <exclude />
					public FAccessor(PathToPrincipalRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Principal.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column UserID for this Path.</summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Principal.F.UserID);
							return _BasePath._UserID;
						}
					}
					/// <summary>Accessor to the reference to the column RoleID for this Path.</summary>
					public PathToRoleLink RoleID {
						get {
							if (_BasePath._RoleID == null)
								_BasePath._RoleID = new PathToRoleLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Principal.F.RoleID);
							return _BasePath._RoleID;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the Principal table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToPrincipalLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToPrincipalRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToPrincipalRow PathToReferencedRow {
					get {
						return (PathToPrincipalRow)base.PathToReferencedRow;
					}
				}

				internal PathToPrincipalLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPrincipalRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the Principal table for the containing dataset.
			/// </summary>
			public class LinkToPrincipal {
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToPrincipalRow Id;
				/// <exclude />
				public LinkToPrincipal(DBI_Path referencing_path) {
					Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.Principal.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to the Role table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToRoleRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToRoleRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToRoleRow(DBI_Table t) : base(t) {}
				internal PathToRoleRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToRoleRow _BasePath;
					/// <exclude />
					public FAccessor(PathToRoleRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Role.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column PrincipalID for this Path.</summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.Role.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the Role table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToRoleLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToRoleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToRoleRow PathToReferencedRow {
					get {
						return (PathToRoleRow)base.PathToReferencedRow;
					}
				}

				internal PathToRoleLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRoleRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the Role table for the containing dataset.
			/// </summary>
			public class LinkToRole {
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToRoleRow Id;
				/// <exclude />
				public LinkToRole(DBI_Path referencing_path) {
					Id = new PathToRoleRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.Role.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to the UserRole table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserRoleRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _PrincipalID;
				private PathToUserLink _UserID;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToUserRoleRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToUserRoleRow(DBI_Table t) : base(t) {}
				internal PathToUserRoleRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUserRoleRow _BasePath;
					/// <exclude />
					public FAccessor(PathToUserRoleRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.UserRole.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column PrincipalID for this Path.</summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.UserRole.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					/// <summary>Accessor to the reference to the column UserID for this Path.</summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.UserRole.F.UserID);
							return _BasePath._UserID;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the UserRole table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserRoleLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToUserRoleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToUserRoleRow PathToReferencedRow {
					get {
						return (PathToUserRoleRow)base.PathToReferencedRow;
					}
				}

				internal PathToUserRoleLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserRoleRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the UserRole table for the containing dataset.
			/// </summary>
			public class LinkToUserRole {
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToUserRoleRow Id;
				/// <exclude />
				public LinkToUserRole(DBI_Path referencing_path) {
					Id = new PathToUserRoleRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.UserRole.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to the UserPermission table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserPermissionRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToUserLink _UserID;
				private PathToField _PermissionPathPattern;
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table Reference Path.
				///</summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				internal PathToUserPermissionRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToUserPermissionRow(DBI_Table t) : base(t) {}
				internal PathToUserPermissionRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Provides easy access to each of the paths to the columns of this Table.
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUserPermissionRow _BasePath;
					/// <exclude />
					public FAccessor(PathToUserPermissionRow basePath) {
						_BasePath=basePath;
					}
					/// <summary>Accessor to the reference to the column Id for this Path.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.UserPermission.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>Accessor to the reference to the column UserID for this Path.</summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsBreakIn_1_0_10_16.Schema.T.UserPermission.F.UserID);
							return _BasePath._UserID;
						}
					}
					/// <summary>Accessor to the reference to the column PermissionPathPattern for this Path.</summary>
					public PathToField PermissionPathPattern {
						get {
							if (_BasePath._PermissionPathPattern == null)
								_BasePath._PermissionPathPattern = new PathToField(_BasePath, dsBreakIn_1_0_10_16.Schema.T.UserPermission.F.PermissionPathPattern);
							return _BasePath._PermissionPathPattern;
						}
					}
				}
			}

			/// <summary>
			/// Represents a referencing path into the UserPermission table for the containing dataset.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserPermissionLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Provides access to each of the paths to the columns of this Table (independent of Link Path organization).
				/// This is useful when you have variations of the path that are conceptually the same.
				///</summary>
				public PathToUserPermissionRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Accessor providing access to the details of the referencing table path
				/// </summary>
				public new PathToUserPermissionRow PathToReferencedRow {
					get {
						return (PathToUserPermissionRow)base.PathToReferencedRow;
					}
				}

				internal PathToUserPermissionLink(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
				/// <exclude />
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserPermissionRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Represents a referencing path identifier for the UserPermission table for the containing dataset.
			/// </summary>
			public class LinkToUserPermission {
				/// <summary>
				/// A reference to the reference to the column Id for this Path.
				///</summary>
				public readonly PathToUserPermissionRow Id;
				/// <exclude />
				public LinkToUserPermission(DBI_Path referencing_path) {
					Id = new PathToUserPermissionRow(referencing_path.PathThroughLinkage(dsBreakIn_1_0_10_16.Schema.T.UserPermission.F.Id));
				}
			}
			/// <summary>
			/// Represents a path to a field.
			/// </summary>
			public class PathToField : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Provides the lefthand (origin) side of this Linked Path.
				///</summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
/// <summary>
/// Marked obsolete as an error, so any use of this property on a plain field does not compile; the
/// getter returns null only if reached anyway.
/// </summary>
[Obsolete("This field is not a linkage field", true)]
				// This is a usage error, see if we can't make it into a compiler error.
				new public PathToField PathToReferencedRow {
					get {
						return null;
					}
				}

				internal PathToField(DBI_PathToRow rootPath, DBI_Column c) 
					: base(rootPath, c) {}
			}
			/// <summary>
			/// Provides easier access to each of the paths to the tables of this Schema.
			///</summary>
			public struct TAccessor {
				private PathClass this_path;
				/// <exclude />
				public TAccessor(PathClass this_path) {
					this.this_path=this_path;
				}
				/// <summary>
				/// Reference to the Contact Table
				///</summary>
				public PathToContactRow Contact {
					get {
						return this_path.__pContact;
					}
				}
				/// <summary>
				/// Reference to the User Table
				///</summary>
				public PathToUserRow User {
					get {
						return this_path.__pUser;
					}
				}
				/// <summary>
				/// Reference to the Permission Table
				///</summary>
				public PathToPermissionRow Permission {
					get {
						return this_path.__pPermission;
					}
				}
				/// <summary>
				/// Reference to the Principal Table
				///</summary>
				public PathToPrincipalRow Principal {
					get {
						return this_path.__pPrincipal;
					}
				}
				/// <summary>
				/// Reference to the Role Table
				///</summary>
				public PathToRoleRow Role {
					get {
						return this_path.__pRole;
					}
				}
				/// <summary>
				/// Reference to the UserRole Table
				///</summary>
				public PathToUserRoleRow UserRole {
					get {
						return this_path.__pUserRole;
					}
				}
				/// <summary>
				/// Reference to the UserPermission Table
				///</summary>
				public PathToUserPermissionRow UserPermission {
					get {
						return this_path.__pUserPermission;
					}
				}
			}

			/// <summary>
			/// Represents a linkage path identifier for the containing dataset and for each row in every table linked to this schema.
			///</summary>
			public class LAccessorBase {
				/// <summary>
				///	Provides the lefthand (origin) side of the linked paths to this schema
				/// </summary>
				protected readonly Dalsavik.Libraries.DBILibrary.DBI_Path BasePath;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given Contact row
				/// </summary>
				protected LinkToContact _Contact;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given User row
				/// </summary>
				protected LinkToUser _User;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given Permission row
				/// </summary>
				protected LinkToPermission _Permission;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given Principal row
				/// </summary>
				protected LinkToPrincipal _Principal;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given Role row
				/// </summary>
				protected LinkToRole _Role;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given UserRole row
				/// </summary>
				protected LinkToUserRole _UserRole;
				/// <summary>
				///	The virtual path to the foreign rows referencing a given UserPermission row
				/// </summary>
				protected LinkToUserPermission _UserPermission;

				/// <exclude />
				protected LAccessorBase(Dalsavik.Libraries.DBILibrary.DBI_Path basePath) {
					// Every link created below starts from this base path, set once when the
					// accessor is built.
					this.BasePath=basePath;
				}
			}
			/// <summary>
			/// Represents a linkage path identifier for the containing dataset and for each row in every table linked to this schema.
			///</summary>
			public class LAccessor : LAccessorBase
			{
				/// <exclude />
				public LAccessor(Dalsavik.Libraries.DBILibrary.DBI_Path this_path) : base(this_path) {}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given Contact row.
				///</summary>
				public LinkToContact Contact{
					get {
						// Each link is built on first read and then reused, so every caller of the
						// same accessor gets the same object.
						if (_Contact == null)
							_Contact = new LinkToContact(BasePath);
						return _Contact;
					}
				}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given User row.
				///</summary>
				public LinkToUser User{
					get {
						if (_User == null)
							_User = new LinkToUser(BasePath);
						return _User;
					}
				}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given Permission row.
				///</summary>
				public LinkToPermission Permission{
					get {
						if (_Permission == null)
							_Permission = new LinkToPermission(BasePath);
						return _Permission;
					}
				}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given Principal row.
				///</summary>
				public LinkToPrincipal Principal{
					get {
						if (_Principal == null)
							_Principal = new LinkToPrincipal(BasePath);
						return _Principal;
					}
				}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given Role row.
				///</summary>
				public LinkToRole Role{
					get {
						if (_Role == null)
							_Role = new LinkToRole(BasePath);
						return _Role;
					}
				}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given UserRole row.
				///</summary>
				public LinkToUserRole UserRole{
					get {
						if (_UserRole == null)
							_UserRole = new LinkToUserRole(BasePath);
						return _UserRole;
					}
				}
				/// <summary>
				/// The virtual path to the foreign rows referencing a given UserPermission row.
				///</summary>
				public LinkToUserPermission UserPermission{
					get {
						if (_UserPermission == null)
							_UserPermission = new LinkToUserPermission(BasePath);
						return _UserPermission;
					}
				}
			}
		}

	/// <summary>
	/// A GeneralKeyBuilder instantiating label context keys
	/// </summary>
	public class LabelKeyBuilder : global::Dalsavik.Libraries.Translation.GeneralKeyBuilder {
		private LabelKeyBuilder() {}
		protected override Dalsavik.Libraries.Translation.ContextReference GetContext() {
			// All keys use one empty context, so labels from this file share one translation
			// context.
			return Dalsavik.Libraries.Translation.ContextReference.New("");
		}
		private static LabelKeyBuilder Instance=new LabelKeyBuilder();
		/// <exclude />
		public static global::Dalsavik.Libraries.Translation.Key K(
			[global::Dalsavik.Libraries.Translation.Context("")] string s)
		{return Instance.BuildKey(s);}
	}
}
}
