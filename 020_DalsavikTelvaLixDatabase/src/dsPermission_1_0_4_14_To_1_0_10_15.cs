namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	///Typed DataSet Class for dsPermission_1_0_4_14_To_1_0_10_15
	///</summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented")]
	[global::Dalsavik.Libraries.Translation.Invariant()]
	public class dsPermission_1_0_4_14_To_1_0_10_15 : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Variable Values
		/// </summary>
		public VAccessor V { 
			get {
				if (_V == null) _V = new VAccessor(this);
				return _V;
			}
		}
		
		private VAccessor _V = null;
		/// <summary>
		/// Common constructor code as instance building delegate
		/// </summary>
		internal new void CommonCTOR() {
			// InitClass has to run before the change handlers are attached, and all three
			// constructors route through here so a cloned instance is set up the same way as one
			// built from a client or server.
			InitClass();
			// T and DT hold table references captured when they were built. Any add or remove in
			// Tables drops both caches so the next access rebuilds them against the current tables
			// instead of returning stale ones.
			Tables.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _T = null; _DT = null; };
			// The variable accessor is rebuilt lazily after the variable collection changes, for
			// the same reason T and DT are dropped above.
			DataVariables.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => _V = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the dsPermission_1_0_4_14_To_1_0_10_15 class.
		/// This constructor is for internal use by DataSet.Clone() and should
		/// not be called in any other way! (That is why it is obsolete.)
		///</summary>
		[global::System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsPermission_1_0_4_14_To_1_0_10_15() : base() {
			// Needed only because DataSet.Clone creates the instance through the parameterless
			// constructor. It still has to run CommonCTOR, or the clone's caches would never be
			// invalidated.
			CommonCTOR();
		}
		
		/// <summary>
		/// Initializes a new instance of the dsPermission_1_0_4_14_To_1_0_10_15 class using XAFClient.
		///</summary>
		public dsPermission_1_0_4_14_To_1_0_10_15(Dalsavik.Libraries.DBAccess.XAFClient db) : base(dsPermission_1_0_4_14_To_1_0_10_15.Schema, db) {
			// Every instance shares the single static Schema, so tables created here describe the
			// same columns as the path and accessor singletons.
			CommonCTOR();
		}
		
		/// <summary>
		/// Initializes a new instance of the dsPermission_1_0_4_14_To_1_0_10_15 class using IServer.
		///</summary>
		public dsPermission_1_0_4_14_To_1_0_10_15(Dalsavik.Libraries.DBILibrary.IServer server) : base(dsPermission_1_0_4_14_To_1_0_10_15.Schema, server) {
			CommonCTOR();
		}
		
		/// <summary>
		/// InitClass() is called to initialize the dataset instance.
		/// If we change the database out from under the dataset the dataset has to be reinitialized.
		/// Can be called whenever DataSet does not need to be reinitialized (a CTOR is used)
		/// but InitClass has to be called before any DataSet-defined functions can be called.
		///</summary>
		protected override void InitClass() {
			DataSetName = "dsPermission_1_0_4_14_To_1_0_10_15";
			Prefix = "";
			// ADO.NET does not check unique or foreign-key constraints while this is false. Rows
			// can be loaded and rewritten without their related rows being present, so code
			// navigating parent or child rows must cope with missing partners.
			EnforceConstraints = false;
			// DataSetName, Prefix and EnforceConstraints are assigned before base.InitClass so
			// they are already in place when the base initialisation runs.
			base.InitClass();
		}
		
		/// <summary>
		/// Access to the tables of the dataset (not the rows themselves)
		/// </summary>
		public TAccessor T { get { if (_T == null) _T = new TAccessor(this); return _T; } }
		private TAccessor _T = null;
		
		/// <summary>
		/// Access to the 'DataTable' versions of the data tables of the dataset
		/// </summary>
		public DTAccessor DT { get { if (_DT == null) _DT = new DTAccessor(this); return _DT; } }
		private DTAccessor _DT = null;
		
		/// <summary>
		/// Follows the designer ShouldSerialize naming convention. Returning false keeps the
		/// matching member out of designer serialization; the same applies to the methods below.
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
		
		private bool ShouldSerializeUserPermission() {
			return false;
		}
		
		private bool ShouldSerializeUserRole() {
			return false;
		}
		
		/// <summary>
		/// Schema singleton instance for class dsPermission_1_0_4_14_To_1_0_10_15 schema
		///</summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		
		/// <summary>
		/// Path navigation singleton instance for class dsPermission_1_0_4_14_To_1_0_10_15 schema
		///</summary>
		public static readonly PathClass Path = PathClass.Instance;
		
		/// <summary>
		/// Variable value accessor class for Variables
		/// <para>Will be typed when Variables defined for schema class</para>
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class VAccessor {
			/// <summary>
			/// Variable value accessor class constructor
			///</summary>
			public VAccessor(dsPermission_1_0_4_14_To_1_0_10_15 this_dataset) {
			}
		}
		
		/// <summary>
		/// Table accessor class for DBI tables
		///</summary>
		public class TAccessor {
			/// <summary>
			/// Table accessor class constructor
			///</summary>
			public TAccessor(dsPermission_1_0_4_14_To_1_0_10_15 this_dataset) {
				// DataTableCollection returns null for a missing name, so a field stays null if
				// that table is absent. A table of another type under this name throws
				// InvalidCastException here.
				Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
				Role = (RoleDataTable)this_dataset.Tables["Role"];
				User = (UserDataTable)this_dataset.Tables["User"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
			}
			
			/// <summary>
			/// Table accessor variable for Permission
			///</summary>
			public readonly PermissionDataTable Permission;
			
			/// <summary>
			/// Table accessor variable for Principal
			///</summary>
			public readonly PrincipalDataTable Principal;
			
			/// <summary>
			/// Table accessor variable for Role
			///</summary>
			public readonly RoleDataTable Role;
			
			/// <summary>
			/// Table accessor variable for User
			///</summary>
			public readonly UserDataTable User;
			
			/// <summary>
			/// Table accessor variable for UserPermission
			///</summary>
			public readonly UserPermissionDataTable UserPermission;
			
			/// <summary>
			/// Table accessor variable for UserRole
			///</summary>
			public readonly UserRoleDataTable UserRole;
		}
		
		/// <summary>
		/// Table accessor class for data tables
		///</summary>
		public class DTAccessor {
			/// <summary>
			/// Table accessor class constructor
			///</summary>
			public DTAccessor(dsPermission_1_0_4_14_To_1_0_10_15 this_dataset) {
				// Same typed table classes, looked up under the "_D"-prefixed names. Each field is
				// null when the data set holds no table with that name.
				Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
				Role = (RoleDataTable)this_dataset.Tables["_DRole"];
				User = (UserDataTable)this_dataset.Tables["_DUser"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
			}
			
			/// <summary>
			/// Table accessor variable for Permission
			///</summary>
			public readonly PermissionDataTable Permission;
			
			/// <summary>
			/// Table accessor variable for Principal
			///</summary>
			public readonly PrincipalDataTable Principal;
			
			/// <summary>
			/// Table accessor variable for Role
			///</summary>
			public readonly RoleDataTable Role;
			
			/// <summary>
			/// Table accessor variable for User
			///</summary>
			public readonly UserDataTable User;
			
			/// <summary>
			/// Table accessor variable for UserPermission
			///</summary>
			public readonly UserPermissionDataTable UserPermission;
			
			/// <summary>
			/// Table accessor variable for UserRole
			///</summary>
			public readonly UserRoleDataTable UserRole;
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class PermissionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal PermissionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// The column accessor caches DBIDataColumn references, so any change to Columns
				// discards it and the next use of F looks the columns up again.
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			
			/// <summary>
			/// Column accessor constructor
			///</summary>
			internal FAccessor F { 
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F = null;
			/// <summary>
			/// DataTable.Clone and Copy call this. Returning the typed subclass with the same
			/// schema and server keeps clones usable through the typed accessors and casts in this
			/// class.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new PermissionDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Number of rows in the data table
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			/// <summary>
			/// Get the (zero-based) row at the specified index
			///</summary>
			public PermissionRow this[int index] {
				get {
					// Throws IndexOutOfRangeException when index is negative or not below Count,
					// as Rows[index] does.
					return ((PermissionRow)(Rows[index]));
				}
			}
			
			/// <summary>
			/// Add a PermissionRow row to the collection of rows
			///</summary>
			public void AddPermissionRow(PermissionRow row) {
				Rows.Add(row);
			}
			
			/// <summary>
			/// Create a new PermissionRow populated with default values
			///</summary>
			public PermissionRow AddNewPermissionRow() {
				// The cast assumes the table belongs to a DBDataSet. A table not yet added to a
				// data set has a null DataSet and fails here. The row comes back already created
				// by the data set's DB, not detached.
				return (PermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsPermission_1_0_4_14_To_1_0_10_15.Schema.T.Permission);
			}
			
			/// <summary>
			/// Making every row a PermissionRow is what lets the indexer and the navigation methods
			/// cast rows without failing.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PermissionRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(PermissionRow);
			}
			
			/// <summary>
			/// Remove a PermissionRow row to the collection of rows
			///</summary>
			public void RemovePermissionRow(PermissionRow row) {
				// Rows.Remove takes the row out of the table entirely rather than marking it
				// deleted. No delete is recorded for it.
				Rows.Remove(row);
			}
			
			/// <summary>
			///Column accessor structure for 
			///</summary>
			internal class FAccessor {
				public FAccessor(PermissionDataTable t) {
					// A column missing from the table leaves its field null, and later reads
					// through it fail. The names must match the column names that InitColumns
					// creates.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PermissionPathPattern"];
				}

				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermissionPathPattern;
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class PermissionRow : global::System.Data.DataRow {
			/// <summary>
			/// Column accessor structure
			///</summary>
			public FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			
			private FAccessor _F = null;
			internal PermissionRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			public PrincipalRow PrincipalIDParentRow {
				get {
					// The relation is reached through the shared PathClass singleton, not through
					// this row's own table. The result depends only on the PrincipalID column
					// path.
					return (PrincipalRow)(PathClass.Instance.T.Permission.F.PrincipalID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// Column accessors
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly PermissionDataTable this_table;
				private readonly PermissionRow this_row;

				public FAccessor(PermissionRow this_row) {
					this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				
				/// <summary>
				/// Typed accessor for Id field
				///</summary>
				public global::System.Guid Id {
					// Id has no setter, so the typed accessor cannot change a row's key. The raw
					// value is converted through the schema column's effective type rather than
					// cast directly.
					get { return (global::System.Guid)SchemaClass.Instance.T.Permission.F.Id.EffectiveType. GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
				}
				
				/// <summary>
				/// Typed accessor for PrincipalID field
				///</summary>
				public global::System.Guid PrincipalID {
					get { return (global::System.Guid)SchemaClass.Instance.T.Permission.F.PrincipalID.EffectiveType. GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(global::System.Guid)); }
					// Values are stored as given. Any conversion or validation is left to the
					// column.
					set { this_table.F.PrincipalID[this_row] = value; }
				}
				
				/// <summary>
				/// Typed accessor for PermissionPathPattern field
				///</summary>
				public string PermissionPathPattern {
					get { return (string)SchemaClass.Instance.T.Permission.F.PermissionPathPattern.EffectiveType. GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string)); }
					set { this_table.F.PermissionPathPattern[this_row] = value; }
				}
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class PrincipalDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal PrincipalDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			
			/// <summary>
			/// Column accessor constructor
			///</summary>
			internal FAccessor F { 
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F = null;
			protected override global::System.Data.DataTable CreateInstance() {
				return new PrincipalDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Number of rows in the data table
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			/// <summary>
			/// Get the (zero-based) row at the specified index
			///</summary>
			public PrincipalRow this[int index] {
				get {
					return ((PrincipalRow)(Rows[index]));
				}
			}
			
			/// <summary>
			/// Add a PrincipalRow row to the collection of rows
			///</summary>
			public void AddPrincipalRow(PrincipalRow row) {
				Rows.Add(row);
			}
			
			/// <summary>
			/// Create a new PrincipalRow populated with default values
			///</summary>
			public PrincipalRow AddNewPrincipalRow() {
				return (PrincipalRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsPermission_1_0_4_14_To_1_0_10_15.Schema.T.Principal);
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PrincipalRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(PrincipalRow);
			}
			
			/// <summary>
			/// Remove a PrincipalRow row to the collection of rows
			///</summary>
			public void RemovePrincipalRow(PrincipalRow row) {
				Rows.Remove(row);
			}
			
			/// <summary>
			///Column accessor structure for 
			///</summary>
			internal class FAccessor {
				public FAccessor(PrincipalDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					RoleID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RoleID"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
				}

				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RoleID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class PrincipalRow : global::System.Data.DataRow {
			/// <summary>
			/// Column accessor structure
			///</summary>
			public FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			
			private FAccessor _F = null;
			internal PrincipalRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			public RoleRow RoleIDParentRow {
				get {
					return (RoleRow)(PathClass.Instance.T.Principal.F.RoleID.GetParentRow(this));
				}
			}
			
			public UserRow UserIDParentRow {
				get {
					return (UserRow)(PathClass.Instance.T.Principal.F.UserID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// FK navigation method for Permission
			///</summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])(PathClass.Instance.T.Permission.F.PrincipalID.GetChildRows(this));
			}
			
			/// <summary>
			/// FK navigation method for Role
			///</summary>
			public RoleRow[] GetRolePrincipalIDChildRows() {
				return (RoleRow[])(PathClass.Instance.T.Role.F.PrincipalID.GetChildRows(this));
			}
			
			/// <summary>
			/// FK navigation method for User
			///</summary>
			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])(PathClass.Instance.T.User.F.PrincipalID.GetChildRows(this));
			}
			
			/// <summary>
			/// Column accessors
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly PrincipalDataTable this_table;
				private readonly PrincipalRow this_row;

				public FAccessor(PrincipalRow this_row) {
					this_table = (PrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}
				
				/// <summary>
				/// Typed accessor for Id field
				///</summary>
				public global::System.Guid Id {
					get { return (global::System.Guid)SchemaClass.Instance.T.Principal.F.Id.EffectiveType. GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
				}
				
				/// <summary>
				/// Typed accessor for Desc field
				///</summary>
				public string Desc {
					get { return (string)SchemaClass.Instance.T.Principal.F.Desc.EffectiveType. GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)); }
					set { this_table.F.Desc[this_row] = value; }
				}
				
				/// <summary>
				/// Typed accessor for Comment field
				///</summary>
				public string Comment {
					get { return (string)SchemaClass.Instance.T.Principal.F.Comment.EffectiveType. GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
				
				/// <summary>
				/// Typed accessor for RoleID field
				///</summary>
				public global::System.Guid? RoleID {
					// RoleID and UserID are nullable Guids and read-only here. Callers must handle
					// the null case before navigating to Role or User.
					get { return (global::System.Guid?)SchemaClass.Instance.T.Principal.F.RoleID.EffectiveType. GenericAsNativeType(this_table.F.RoleID[this_row], typeof(global::System.Guid?)); }
				}
				
				/// <summary>
				/// Typed accessor for UserID field
				///</summary>
				public global::System.Guid? UserID {
					get { return (global::System.Guid?)SchemaClass.Instance.T.Principal.F.UserID.EffectiveType. GenericAsNativeType(this_table.F.UserID[this_row], typeof(global::System.Guid?)); }
				}
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class RoleDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal RoleDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			
			/// <summary>
			/// Column accessor constructor
			///</summary>
			internal FAccessor F { 
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F = null;
			protected override global::System.Data.DataTable CreateInstance() {
				return new RoleDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Number of rows in the data table
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			/// <summary>
			/// Get the (zero-based) row at the specified index
			///</summary>
			public RoleRow this[int index] {
				get {
					return ((RoleRow)(Rows[index]));
				}
			}
			
			/// <summary>
			/// Add a RoleRow row to the collection of rows
			///</summary>
			public void AddRoleRow(RoleRow row) {
				Rows.Add(row);
			}
			
			/// <summary>
			/// Create a new RoleRow populated with default values
			///</summary>
			public RoleRow AddNewRoleRow() {
				return (RoleRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsPermission_1_0_4_14_To_1_0_10_15.Schema.T.Role);
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new RoleRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(RoleRow);
			}
			
			/// <summary>
			/// Remove a RoleRow row to the collection of rows
			///</summary>
			public void RemoveRoleRow(RoleRow row) {
				Rows.Remove(row);
			}
			
			/// <summary>
			///Column accessor structure for 
			///</summary>
			internal class FAccessor {
				public FAccessor(RoleDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
				}

				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class RoleRow : global::System.Data.DataRow {
			/// <summary>
			/// Column accessor structure
			///</summary>
			public FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			
			private FAccessor _F = null;
			internal RoleRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)(PathClass.Instance.T.Role.F.PrincipalID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// FK navigation method for Principal
			///</summary>
			public PrincipalRow[] GetPrincipalRoleIDChildRows() {
				return (PrincipalRow[])(PathClass.Instance.T.Principal.F.RoleID.GetChildRows(this));
			}
			
			/// <summary>
			/// Column accessors
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly RoleDataTable this_table;
				private readonly RoleRow this_row;

				public FAccessor(RoleRow this_row) {
					this_table = (RoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				
				/// <summary>
				/// Typed accessor for Id field
				///</summary>
				public global::System.Guid Id {
					get { return (global::System.Guid)SchemaClass.Instance.T.Role.F.Id.EffectiveType. GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
				}
				
				/// <summary>
				/// Typed accessor for PrincipalID field
				///</summary>
				public global::System.Guid PrincipalID {
					get { return (global::System.Guid)SchemaClass.Instance.T.Role.F.PrincipalID.EffectiveType. GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(global::System.Guid)); }
				}
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class UserDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal UserDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			
			/// <summary>
			/// Column accessor constructor
			///</summary>
			internal FAccessor F { 
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F = null;
			protected override global::System.Data.DataTable CreateInstance() {
				return new UserDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Number of rows in the data table
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			/// <summary>
			/// Get the (zero-based) row at the specified index
			///</summary>
			public UserRow this[int index] {
				get {
					return ((UserRow)(Rows[index]));
				}
			}
			
			/// <summary>
			/// Add a UserRow row to the collection of rows
			///</summary>
			public void AddUserRow(UserRow row) {
				Rows.Add(row);
			}
			
			/// <summary>
			/// Create a new UserRow populated with default values
			///</summary>
			public UserRow AddNewUserRow() {
				return (UserRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsPermission_1_0_4_14_To_1_0_10_15.Schema.T.User);
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(UserRow);
			}
			
			/// <summary>
			/// Remove a UserRow row to the collection of rows
			///</summary>
			public void RemoveUserRow(UserRow row) {
				Rows.Remove(row);
			}
			
			/// <summary>
			///Column accessor structure for 
			///</summary>
			internal class FAccessor {
				public FAccessor(UserDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					ScopeName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScopeName"];
					UserName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserName"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
				}

				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ScopeName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class UserRow : global::System.Data.DataRow {
			/// <summary>
			/// Column accessor structure
			///</summary>
			public FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			
			private FAccessor _F = null;
			internal UserRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)(PathClass.Instance.T.User.F.PrincipalID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// FK navigation method for UserPermission
			///</summary>
			public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				// Children are found by matching UserPermission.UserID against this row. Rows
				// whose UserID matches no User are not reached from any UserRow.
				return (UserPermissionRow[])(PathClass.Instance.T.UserPermission.F.UserID.GetChildRows(this));
			}
			
			/// <summary>
			/// FK navigation method for Principal
			///</summary>
			public PrincipalRow[] GetPrincipalUserIDChildRows() {
				return (PrincipalRow[])(PathClass.Instance.T.Principal.F.UserID.GetChildRows(this));
			}
			
			/// <summary>
			/// Column accessors
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly UserDataTable this_table;
				private readonly UserRow this_row;

				public FAccessor(UserRow this_row) {
					this_table = (UserDataTable)this_row.Table;
					this.this_row = this_row;
				}
				
				/// <summary>
				/// Typed accessor for Id field
				///</summary>
				public global::System.Guid Id {
					get { return (global::System.Guid)SchemaClass.Instance.T.User.F.Id.EffectiveType. GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
				}
				
				/// <summary>
				/// Typed accessor for PrincipalID field
				///</summary>
				public global::System.Guid PrincipalID {
					get { return (global::System.Guid)SchemaClass.Instance.T.User.F.PrincipalID.EffectiveType. GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(global::System.Guid)); }
				}
				
				/// <summary>
				/// Typed accessor for ScopeName field
				///</summary>
				public string ScopeName {
					get { return (string)SchemaClass.Instance.T.User.F.ScopeName.EffectiveType. GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string)); }
					set { this_table.F.ScopeName[this_row] = value; }
				}
				
				/// <summary>
				/// Typed accessor for UserName field
				///</summary>
				public string UserName {
					get { return (string)SchemaClass.Instance.T.User.F.UserName.EffectiveType. GenericAsNativeType(this_table.F.UserName[this_row], typeof(string)); }
					set { this_table.F.UserName[this_row] = value; }
				}
				
				/// <summary>
				/// Typed accessor for Hidden field
				///</summary>
				public global::System.DateTime? Hidden {
					// Hidden is a nullable DateTime, so a null value has to be allowed for when
					// filtering on it.
					get { return (global::System.DateTime?)SchemaClass.Instance.T.User.F.Hidden.EffectiveType. GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.DateTime?)); }
					set { this_table.F.Hidden[this_row] = value; }
				}
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class UserPermissionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal UserPermissionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			
			/// <summary>
			/// Column accessor constructor
			///</summary>
			internal FAccessor F { 
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F = null;
			protected override global::System.Data.DataTable CreateInstance() {
				return new UserPermissionDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Number of rows in the data table
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			/// <summary>
			/// Get the (zero-based) row at the specified index
			///</summary>
			public UserPermissionRow this[int index] {
				get {
					return ((UserPermissionRow)(Rows[index]));
				}
			}
			
			/// <summary>
			/// Add a UserPermissionRow row to the collection of rows
			///</summary>
			public void AddUserPermissionRow(UserPermissionRow row) {
				Rows.Add(row);
			}
			
			/// <summary>
			/// Create a new UserPermissionRow populated with default values
			///</summary>
			public UserPermissionRow AddNewUserPermissionRow() {
				return (UserPermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsPermission_1_0_4_14_To_1_0_10_15.Schema.T.UserPermission);
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserPermissionRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(UserPermissionRow);
			}
			
			/// <summary>
			/// Remove a UserPermissionRow row to the collection of rows
			///</summary>
			public void RemoveUserPermissionRow(UserPermissionRow row) {
				Rows.Remove(row);
			}
			
			/// <summary>
			///Column accessor structure for 
			///</summary>
			internal class FAccessor {
				public FAccessor(UserPermissionDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
					PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PermissionPathPattern"];
				}

				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermissionPathPattern;
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class UserPermissionRow : global::System.Data.DataRow {
			/// <summary>
			/// Column accessor structure
			///</summary>
			public FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			
			private FAccessor _F = null;
			internal UserPermissionRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			public UserRow UserIDParentRow {
				get {
					return (UserRow)(PathClass.Instance.T.UserPermission.F.UserID.GetParentRow(this));
				}
			}
			
			/// <summary>
			/// Column accessors
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly UserPermissionDataTable this_table;
				private readonly UserPermissionRow this_row;

				public FAccessor(UserPermissionRow this_row) {
					this_table = (UserPermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				
				/// <summary>
				/// Typed accessor for Id field
				///</summary>
				public global::System.Guid Id {
					get { return (global::System.Guid)SchemaClass.Instance.T.UserPermission.F.Id.EffectiveType. GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
				}
				
				/// <summary>
				/// Typed accessor for UserID field
				///</summary>
				public global::System.Guid UserID {
					get { return (global::System.Guid)SchemaClass.Instance.T.UserPermission.F.UserID.EffectiveType. GenericAsNativeType(this_table.F.UserID[this_row], typeof(global::System.Guid)); }
					set { this_table.F.UserID[this_row] = value; }
				}
				
				/// <summary>
				/// Typed accessor for PermissionPathPattern field
				///</summary>
				public string PermissionPathPattern {
					get { return (string)SchemaClass.Instance.T.UserPermission.F.PermissionPathPattern.EffectiveType. GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string)); }
					set { this_table.F.PermissionPathPattern[this_row] = value; }
				}
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class UserRoleDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal UserRoleDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			
			/// <summary>
			/// Column accessor constructor
			///</summary>
			internal FAccessor F { 
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F = null;
			protected override global::System.Data.DataTable CreateInstance() {
				return new UserRoleDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Number of rows in the data table
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			/// <summary>
			/// Get the (zero-based) row at the specified index
			///</summary>
			public UserRoleRow this[int index] {
				get {
					return ((UserRoleRow)(Rows[index]));
				}
			}
			
			/// <summary>
			/// Add a UserRoleRow row to the collection of rows
			///</summary>
			public void AddUserRoleRow(UserRoleRow row) {
				Rows.Add(row);
			}
			
			/// <summary>
			/// Create a new UserRoleRow populated with default values
			///</summary>
			public UserRoleRow AddNewUserRoleRow() {
				return (UserRoleRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsPermission_1_0_4_14_To_1_0_10_15.Schema.T.UserRole);
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserRoleRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(UserRoleRow);
			}
			
			/// <summary>
			/// Remove a UserRoleRow row to the collection of rows
			///</summary>
			public void RemoveUserRoleRow(UserRoleRow row) {
				Rows.Remove(row);
			}
			
			/// <summary>
			///Column accessor structure for 
			///</summary>
			internal class FAccessor {
				public FAccessor(UserRoleDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
				}

				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
			}
		}
		
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class UserRoleRow : global::System.Data.DataRow {
			/// <summary>
			/// Column accessor structure
			///</summary>
			public FAccessor F {
				get {
					if (_F == null) _F = new FAccessor(this);
					return _F;
				}
			}
			
			private FAccessor _F = null;
			internal UserRoleRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Column accessors
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly UserRoleDataTable this_table;
				private readonly UserRoleRow this_row;

				public FAccessor(UserRoleRow this_row) {
					this_table = (UserRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				
				/// <summary>
				/// Typed accessor for Id field
				///</summary>
				public global::System.Guid Id {
					get { return (global::System.Guid)SchemaClass.Instance.T.UserRole.F.Id.EffectiveType. GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid)); }
				}
			}
		}

		/// <summary>
		/// SchemaClass class
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			private DBI_Permission __Permission;
			private DBI_Principal __Principal;
			private DBI_Role __Role;
			private DBI_User __User;
			private DBI_UserPermission __UserPermission;
			private DBI_UserRole __UserRole;

			/// <summary>
			/// DBI_Permission class
			///</summary>
			public class DBI_Permission : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for column fields
				///</summary>
				public FAccessor F;
				
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PrincipalID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PermissionPathPattern;
				/// <summary>
				/// The factory lambda makes every table created from this schema entry a
				/// PermissionDataTable. Without it, the typed casts in TAccessor and DTAccessor
				/// would fail.
				/// </summary>
				internal DBI_Permission() : base("Permission", (tableSchema, s) => {
					return new PermissionDataTable(tableSchema, s);
					}) {
				}

				/// <summary>
				/// The column fields are filled only here. Until SetupVariables has run, F is a
				/// default struct whose table reference is null, and reading any column through it
				/// throws NullReferenceException.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}

				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					/// <summary>
					/// FAccessor is a struct that reads the columns through the table reference on
					/// every access, so it always returns the table's current column fields.
					/// </summary>
					private DBI_Permission this_table;

					public FAccessor(DBI_Permission this_table) {
						this.this_table = this_table;
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column PermissionPathPattern {
						get {
							return this_table.__PermissionPathPattern;
						}
					}
				}
			}

			/// <summary>
			/// DBI_Principal class
			///</summary>
			public class DBI_Principal : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for column fields
				///</summary>
				public FAccessor F;
				
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RoleID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				internal DBI_Principal() : base("Principal", (tableSchema, s) => {
					return new PrincipalDataTable(tableSchema, s);
					}) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__RoleID = Columns["RoleID"];
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
				}

				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					private DBI_Principal this_table;

					public FAccessor(DBI_Principal this_table) {
						this.this_table = this_table;
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column RoleID {
						get {
							return this_table.__RoleID;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID {
						get {
							return this_table.__UserID;
						}
					}
				}
			}

			/// <summary>
			/// DBI_Role class
			///</summary>
			public class DBI_Role : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for column fields
				///</summary>
				public FAccessor F;
				
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PrincipalID;
				internal DBI_Role() : base("Role", (tableSchema, s) => {
					return new RoleDataTable(tableSchema, s);
					}) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					F = new FAccessor(this);
				}

				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					private DBI_Role this_table;

					public FAccessor(DBI_Role this_table) {
						this.this_table = this_table;
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}
				}
			}

			/// <summary>
			/// DBI_User class
			///</summary>
			public class DBI_User : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for column fields
				///</summary>
				public FAccessor F;
				
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PrincipalID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ScopeName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				internal DBI_User() : base("User", (tableSchema, s) => {
					return new UserDataTable(tableSchema, s);
					}) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__ScopeName = Columns["ScopeName"];
					__UserName = Columns["UserName"];
					__Hidden = Columns["Hidden"];
					F = new FAccessor(this);
				}

				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					private DBI_User this_table;

					public FAccessor(DBI_User this_table) {
						this.this_table = this_table;
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID {
						get {
							return this_table.__PrincipalID;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column ScopeName {
						get {
							return this_table.__ScopeName;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column UserName {
						get {
							return this_table.__UserName;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
				}
			}

			/// <summary>
			/// DBI_UserPermission class
			///</summary>
			public class DBI_UserPermission : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for column fields
				///</summary>
				public FAccessor F;
				
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PermissionPathPattern;
				internal DBI_UserPermission() : base("UserPermission", (tableSchema, s) => {
					return new UserPermissionDataTable(tableSchema, s);
					}) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__UserID = Columns["UserID"];
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}

				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					private DBI_UserPermission this_table;

					public FAccessor(DBI_UserPermission this_table) {
						this.this_table = this_table;
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID {
						get {
							return this_table.__UserID;
						}
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column PermissionPathPattern {
						get {
							return this_table.__PermissionPathPattern;
						}
					}
				}
			}

			/// <summary>
			/// DBI_UserRole class
			///</summary>
			public class DBI_UserRole : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for column fields
				///</summary>
				public FAccessor F;
				
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				internal DBI_UserRole() : base("UserRole", (tableSchema, s) => {
					return new UserRoleDataTable(tableSchema, s);
					}) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					F = new FAccessor(this);
				}

				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					private DBI_UserRole this_table;

					public FAccessor(DBI_UserRole this_table) {
						this.this_table = this_table;
					}

					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
				}
			}

			/// <summary>
			/// Table accessor structure
			///</summary>
			public struct TAccessor {
				private readonly SchemaClass this_schema;

				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}

				/// <summary>
				/// table accessor field for Permission
				///</summary>
				public DBI_Permission Permission { 
					get { 
						return this_schema.__Permission;
					}
				}
				
				/// <summary>
				/// table accessor field for Principal
				///</summary>
				public DBI_Principal Principal { 
					get { 
						return this_schema.__Principal;
					}
				}
				
				/// <summary>
				/// table accessor field for Role
				///</summary>
				public DBI_Role Role { 
					get { 
						return this_schema.__Role;
					}
				}
				
				/// <summary>
				/// table accessor field for User
				///</summary>
				public DBI_User User { 
					get { 
						return this_schema.__User;
					}
				}
				
				/// <summary>
				/// table accessor field for UserPermission
				///</summary>
				public DBI_UserPermission UserPermission { 
					get { 
						return this_schema.__UserPermission;
					}
				}
				
				/// <summary>
				/// table accessor field for UserRole
				///</summary>
				public DBI_UserRole UserRole { 
					get { 
						return this_schema.__UserRole;
					}
				}
			}
			
			/// <summary>
			/// variable accessor structure
			///</summary>
			public struct VAccessor {
				private readonly SchemaClass this_schema;

				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
			
			/// <summary>
			/// table accessor variable
			///</summary>
			public TAccessor T { 
				get { 
					return _T; 
				}
			}
			private TAccessor _T;
			
			/// <summary>
			/// variable accessor variable
			///</summary>
			public VAccessor V { 
				get { 
					return vstruct; 
				}
			}
			private VAccessor vstruct;

			/// <summary>
			/// singleton instance
			///</summary>
			public static readonly SchemaClass Instance = new SchemaClass();
			
			/// <summary>
			/// The accessor structs are created before the tables exist. This works because they
			/// keep a reference to this schema and read its fields on each access rather than
			/// copying them.
			/// </summary>
			private SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__Permission = new DBI_Permission();
				// Each table is added before CompleteDBI runs, since completion works over the
				// full Tables collection.
				Tables.Add(__Permission);
				__Principal = new DBI_Principal();
				Tables.Add(__Principal);
				__Role = new DBI_Role();
				Tables.Add(__Role);
				__User = new DBI_User();
				Tables.Add(__User);
				__UserPermission = new DBI_UserPermission();
				Tables.Add(__UserPermission);
				__UserRole = new DBI_UserRole();
				Tables.Add(__UserRole);
				// The schema definition is read from a manifest resource in the executing
				// assembly, so the resource name must match the embedded file exactly.
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsPermission_1_0_4_14_To_1_0_10_15.xafdb", typeof(dsPermission_1_0_4_14_To_1_0_10_15));
			}
		}
		
		
		/// <summary>
		/// PathClass class
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class PathClass {
			/// <summary>
			/// Path for table variable Permission
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToPermissionRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				
				internal PathToPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				
				internal PathToPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
				
				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public class FAccessor {
					private readonly PathToPermissionRow _BasePath;

					public FAccessor(PathToPermissionRow basePath) {
						_BasePath = basePath;
					}

					public PathToField Id {
						get {
							// The cache lives on the base path, not on this accessor, so every
							// FAccessor for the same path hands out the same PathToField object.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Permission.F.Id);
							return _BasePath._Id;
						}
					}
					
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

				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.PathToPermissionRow.FAccessor _F = null;
				private PathToField _Id = null;
				
				private PathToPrincipalLink _PrincipalID = null;
				
				private PathToField _PermissionPathPattern = null;

				public FAccessor F {
					get {
						if (_F == null) _F = new FAccessor(this);
						return _F;
					}
				}
			}
			
			/// <summary>
			/// Path Link representation of table link Permission
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToPermissionLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToPermissionLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				/// <summary>
				/// Overriding this makes the referenced-row path come back as the typed row path,
				/// so the cast in PathToReferencedRow succeeds.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToPermissionRow(rootTableSchema, columns);
				}
				
				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

				/// <summary>
				/// Field accessor structure
				///</summary>
				public PathToPermissionRow.FAccessor F {
					get {
						// Field access on a link is forwarded to the referenced row's path, so the
						// link and the row share the same field caches.
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Complete referenced row path for table link Permission
				///</summary>
				public new PathToPermissionRow PathToReferencedRow {
					get {
						return ((PathToPermissionRow)base.PathToReferencedRow);
					}
				}
			}
			/// <summary>
			/// LinkToPermission
			///</summary>
			public class LinkToPermission {
				/// <summary>
				/// RowPath for Id
				///</summary>
				public readonly PathToPermissionRow Id;
				
				public LinkToPermission(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// The path continues through the linkage to the Id column of the target table.
					// Rows are reached by matching the referencing value against that Id.
					Id = new PathToPermissionRow(referencing_path.PathThroughLinkage(Schema.T.Permission.F.Id));
				}
			}
			
			/// <summary>
			/// Path for table variable Principal
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToPrincipalRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToPrincipalRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				
				internal PathToPrincipalRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				
				internal PathToPrincipalRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
				
				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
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
					
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.Principal.F.Desc);
							return _BasePath._Desc;
						}
					}
					
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Principal.F.Comment);
							return _BasePath._Comment;
						}
					}
					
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

				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.PathToPrincipalRow.FAccessor _F = null;
				private PathToField _Id = null;
				
				private PathToField _Desc = null;
				
				private PathToField _Comment = null;
				
				private PathToRoleLink _RoleID = null;
				
				private PathToUserLink _UserID = null;

				public FAccessor F {
					get {
						if (_F == null) _F = new FAccessor(this);
						return _F;
					}
				}
			}
			
			/// <summary>
			/// Path Link representation of table link Principal
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToPrincipalLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToPrincipalLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToPrincipalRow(rootTableSchema, columns);
				}
				
				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

				/// <summary>
				/// Field accessor structure
				///</summary>
				public PathToPrincipalRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Complete referenced row path for table link Principal
				///</summary>
				public new PathToPrincipalRow PathToReferencedRow {
					get {
						return ((PathToPrincipalRow)base.PathToReferencedRow);
					}
				}
			}
			/// <summary>
			/// LinkToPrincipal
			///</summary>
			public class LinkToPrincipal {
				/// <summary>
				/// RowPath for Id
				///</summary>
				public readonly PathToPrincipalRow Id;
				
				public LinkToPrincipal(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(Schema.T.Principal.F.Id));
				}
			}
			
			/// <summary>
			/// Path for table variable Role
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToRoleRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				
				internal PathToRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				
				internal PathToRoleRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
				
				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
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

				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.PathToRoleRow.FAccessor _F = null;
				private PathToField _Id = null;
				
				private PathToPrincipalLink _PrincipalID = null;

				public FAccessor F {
					get {
						if (_F == null) _F = new FAccessor(this);
						return _F;
					}
				}
			}
			
			/// <summary>
			/// Path Link representation of table link Role
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToRoleLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToRoleLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToRoleRow(rootTableSchema, columns);
				}
				
				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

				/// <summary>
				/// Field accessor structure
				///</summary>
				public PathToRoleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Complete referenced row path for table link Role
				///</summary>
				public new PathToRoleRow PathToReferencedRow {
					get {
						return ((PathToRoleRow)base.PathToReferencedRow);
					}
				}
			}
			/// <summary>
			/// LinkToRole
			///</summary>
			public class LinkToRole {
				/// <summary>
				/// RowPath for Id
				///</summary>
				public readonly PathToRoleRow Id;
				
				public LinkToRole(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToRoleRow(referencing_path.PathThroughLinkage(Schema.T.Role.F.Id));
				}
			}
			
			/// <summary>
			/// Path for table variable User
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToUserRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToUserRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				
				internal PathToUserRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				
				internal PathToUserRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
				
				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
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
					
					public PathToField ScopeName {
						get {
							if (_BasePath._ScopeName == null)
								_BasePath._ScopeName = new PathToField(_BasePath, Schema.T.User.F.ScopeName);
							return _BasePath._ScopeName;
						}
					}
					
					public PathToField UserName {
						get {
							if (_BasePath._UserName == null)
								_BasePath._UserName = new PathToField(_BasePath, Schema.T.User.F.UserName);
							return _BasePath._UserName;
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

				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.PathToUserRow.FAccessor _F = null;
				private PathToField _Id = null;
				
				private PathToPrincipalLink _PrincipalID = null;
				
				private PathToField _ScopeName = null;
				
				private PathToField _UserName = null;
				
				private PathToField _Hidden = null;

				public FAccessor F {
					get {
						if (_F == null) _F = new FAccessor(this);
						return _F;
					}
				}
			}
			
			/// <summary>
			/// Path Link representation of table link User
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToUserLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToUserLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToUserRow(rootTableSchema, columns);
				}
				
				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

				/// <summary>
				/// Field accessor structure
				///</summary>
				public PathToUserRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Complete referenced row path for table link User
				///</summary>
				public new PathToUserRow PathToReferencedRow {
					get {
						return ((PathToUserRow)base.PathToReferencedRow);
					}
				}
			}
			/// <summary>
			/// LinkToUser
			///</summary>
			public class LinkToUser {
				/// <summary>
				/// RowPath for Id
				///</summary>
				public readonly PathToUserRow Id;
				
				public LinkToUser(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.Id));
				}
			}
			
			/// <summary>
			/// Path for table variable UserPermission
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToUserPermissionRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToUserPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				
				internal PathToUserPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				
				internal PathToUserPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
				
				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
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

				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.PathToUserPermissionRow.FAccessor _F = null;
				private PathToField _Id = null;
				
				private PathToUserLink _UserID = null;
				
				private PathToField _PermissionPathPattern = null;

				public FAccessor F {
					get {
						if (_F == null) _F = new FAccessor(this);
						return _F;
					}
				}
			}
			
			/// <summary>
			/// Path Link representation of table link UserPermission
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToUserPermissionLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToUserPermissionLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToUserPermissionRow(rootTableSchema, columns);
				}
				
				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

				/// <summary>
				/// Field accessor structure
				///</summary>
				public PathToUserPermissionRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Complete referenced row path for table link UserPermission
				///</summary>
				public new PathToUserPermissionRow PathToReferencedRow {
					get {
						return ((PathToUserPermissionRow)base.PathToReferencedRow);
					}
				}
			}
			/// <summary>
			/// LinkToUserPermission
			///</summary>
			public class LinkToUserPermission {
				/// <summary>
				/// RowPath for Id
				///</summary>
				public readonly PathToUserPermissionRow Id;
				
				public LinkToUserPermission(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUserPermissionRow(referencing_path.PathThroughLinkage(Schema.T.UserPermission.F.Id));
				}
			}
			
			/// <summary>
			/// Path for table variable UserRole
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToUserRoleRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToUserRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				
				internal PathToUserRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				
				internal PathToUserRoleRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
				
				/// <summary>
				/// Column accessor structure
				///</summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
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
				}

				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.PathToUserRoleRow.FAccessor _F = null;
				private PathToField _Id = null;

				public FAccessor F {
					get {
						if (_F == null) _F = new FAccessor(this);
						return _F;
					}
				}
			}
			
			/// <summary>
			/// Path Link representation of table link UserRole
			///</summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToUserRoleLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToUserRoleLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToUserRoleRow(rootTableSchema, columns);
				}
				
				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

				/// <summary>
				/// Field accessor structure
				///</summary>
				public PathToUserRoleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Complete referenced row path for table link UserRole
				///</summary>
				public new PathToUserRoleRow PathToReferencedRow {
					get {
						return ((PathToUserRoleRow)base.PathToReferencedRow);
					}
				}
			}
			/// <summary>
			/// LinkToUserRole
			///</summary>
			public class LinkToUserRole {
				/// <summary>
				/// RowPath for Id
				///</summary>
				public readonly PathToUserRoleRow Id;
				
				public LinkToUserRole(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUserRoleRow(referencing_path.PathThroughLinkage(Schema.T.UserRole.F.Id));
				}
			}
			
			/// <summary>
			/// Path for Field columns
			///</summary>
			public class PathToField : Dalsavik.Libraries.DBILibrary.DBI_Path {
				internal PathToField(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				
				/// <summary>
				/// Singleton accessor
				///</summary>
				[global::System.Obsolete("This field is not a linkage field", true)]
				public new PathToField PathToReferencedRow {
					get {
						return null;
					}
				}

				/// <summary>
				/// Singleton accessor for columns in path representing table link column
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor L { 
					get {
						// Created once per path on first use, so repeated navigation reuses the
						// same link objects.
						if (_L == null)
							_L = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor(this);
						return _L;
					}
				}
				private dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LAccessor _L = null;

			}
			
			/// <summary>
			/// Path access structure for table variables
			///</summary>
			public struct TAccessor {
				private readonly PathClass this_path;

				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}

				/// <summary>
				/// Path access variable for Permission
				///</summary>
				public PathToPermissionRow Permission { 
					get {
						return this_path.__pPermission;
					}
				}
				
				/// <summary>
				/// Path access variable for Principal
				///</summary>
				public PathToPrincipalRow Principal { 
					get {
						return this_path.__pPrincipal;
					}
				}
				
				/// <summary>
				/// Path access variable for Role
				///</summary>
				public PathToRoleRow Role { 
					get {
						return this_path.__pRole;
					}
				}
				
				/// <summary>
				/// Path access variable for User
				///</summary>
				public PathToUserRow User { 
					get {
						return this_path.__pUser;
					}
				}
				
				/// <summary>
				/// Path access variable for UserPermission
				///</summary>
				public PathToUserPermissionRow UserPermission { 
					get {
						return this_path.__pUserPermission;
					}
				}
				
				/// <summary>
				/// Path access variable for UserRole
				///</summary>
				public PathToUserRoleRow UserRole { 
					get {
						return this_path.__pUserRole;
					}
				}
			}
			
			/// <summary>
			///LAccessor
			///</summary>
			public class LAccessorBase {
				protected readonly Dalsavik.Libraries.DBILibrary.DBI_Path BasePath;
				protected LinkToPermission _Permission = null;
				
				protected LinkToPrincipal _Principal = null;
				
				protected LinkToRole _Role = null;
				
				protected LinkToUser _User = null;
				
				protected LinkToUserPermission _UserPermission = null;
				
				protected LinkToUserRole _UserRole = null;

				/// <summary>
				/// The Link caches start out null and are filled by LAccessor on first access to
				/// each table.
				/// </summary>
				protected LAccessorBase(Dalsavik.Libraries.DBILibrary.DBI_Path basePath) {
					BasePath = basePath;
				}
			}
			
			/// <summary>
			/// Path access structure for linkage to variables
			///</summary>
			public class LAccessor : LAccessorBase {
				public LAccessor(Dalsavik.Libraries.DBILibrary.DBI_Path this_path) : base(this_path) {
				}


				/// <summary>
				/// Path access variable for Permission
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToPermission Permission { 
					get {
						if (_Permission == null)
							_Permission = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToPermission(BasePath);
						return _Permission;
					}
				}
				/// <summary>
				/// Path access variable for Principal
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToPrincipal Principal { 
					get {
						if (_Principal == null)
							_Principal = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToPrincipal(BasePath);
						return _Principal;
					}
				}
				/// <summary>
				/// Path access variable for Role
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToRole Role { 
					get {
						if (_Role == null)
							_Role = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToRole(BasePath);
						return _Role;
					}
				}
				/// <summary>
				/// Path access variable for User
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToUser User { 
					get {
						if (_User == null)
							_User = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToUser(BasePath);
						return _User;
					}
				}
				/// <summary>
				/// Path access variable for UserPermission
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToUserPermission UserPermission { 
					get {
						if (_UserPermission == null)
							_UserPermission = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToUserPermission(BasePath);
						return _UserPermission;
					}
				}
				/// <summary>
				/// Path access variable for UserRole
				///</summary>
				public dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToUserRole UserRole { 
					get {
						if (_UserRole == null)
							_UserRole = new dsPermission_1_0_4_14_To_1_0_10_15.PathClass.LinkToUserRole(BasePath);
						return _UserRole;
					}
				}
			}
			
			/// <summary>
			/// Accessor for table variables
			///</summary>
			public readonly TAccessor T;
			/// <summary>
			/// These initialisers read SchemaClass.Instance, so the schema singleton is fully built
			/// before any path exists. Instance field initialisers run before the constructor, so
			/// the paths are set when T is created.
			/// </summary>
			private PathToPermissionRow __pPermission = new PathToPermissionRow(SchemaClass.Instance.T.Permission);

			private PathToPrincipalRow __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal);

			private PathToRoleRow __pRole = new PathToRoleRow(SchemaClass.Instance.T.Role);

			private PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User);

			private PathToUserPermissionRow __pUserPermission = new PathToUserPermissionRow(SchemaClass.Instance.T.UserPermission);

			private PathToUserRoleRow __pUserRole = new PathToUserRoleRow(SchemaClass.Instance.T.UserRole);
			/// <summary>
			/// Singleton instance
			///</summary>
			public static readonly PathClass Instance = new PathClass();
			
			/// <summary>
			/// T reads the path fields through this instance on every access, so the struct is
			/// valid as soon as it is assigned.
			/// </summary>
			private PathClass() {
				T = new TAccessor(this);
			}
		}
		
		/// <summary>
		/// Database Table Column Label Access
		///</summary>
		public class LabelKeyBuilder : Dalsavik.Libraries.Translation.GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}
			
			protected override Dalsavik.Libraries.Translation.ContextReference GetContext() {
				// An empty context is used for every label key built from this class.
				return Dalsavik.Libraries.Translation.ContextReference.New("");
			}
			
			/// <summary>
			/// Instance of LabelKeyBuilder for look-up
			///</summary>
			static LabelKeyBuilder Instance = new LabelKeyBuilder();
			
			/// <summary>
			/// Easy accessor/shortcut for getting label string values.
			/// <para>Usage <c>string s = LabelKeyBuilder.K("<i>label-name</i>").V;</c></para>
			///</summary>
			public static Dalsavik.Libraries.Translation.Key K([Dalsavik.Libraries.Translation.Context("")] string s) {
				// Builds a translation key for the given label name through the single shared
				// builder instance.
				return Instance.BuildKey(s);
			}
		}
	}
}
