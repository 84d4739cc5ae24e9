/*
 * Defines a typed DataSet over seven related tables (Contact, User, Permission, Principal, Role,
 * UserPermission, UserRole), a schema description shared by every instance, and a tree of
 * navigation paths. SchemaClass builds one DBI_Table per table when the type is first used. Each
 * DBI_Table carries a factory for its typed DataTable, whose typed rows read and write column
 * values through F accessors. PathClass builds root, field and link paths from that same schema
 * singleton, and the typed rows use these paths to find parent and child rows through linking
 * columns such as User.ContactID or UserRole.RoleID. Most accessor objects (T, DT, V, F, L) are
 * created on first read and cached, and the dataset and tables drop their caches when their table,
 * variable or column collections change.
 */
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of schema info.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.DesignerCategory("code")]
	[Dalsavik.Libraries.Translation.Invariant]
	[System.Serializable()]
	public class dsBreakIn_1_0_4_14 : Dalsavik.Libraries.DBAccess.XAFDataSet {
		[Dalsavik.Libraries.Translation.Invariant]
		public class VAccessor {
			public VAccessor(dsBreakIn_1_0_4_14 this_dataset) {
			}
		}
		/// <summary>
		/// Cache behind V. CommonCTOR's handler on DataVariables sets it back to null whenever that
		/// collection changes, so the next read of V builds a fresh VAccessor.
		/// </summary>
		VAccessor _V;
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}

		/// <summary>
		/// Shared body of all three constructors. InitClass runs first, so the name, prefix and
		/// constraint setting are assigned before the two handlers are attached. From then on, any
		/// add or remove in Tables discards the cached T and DT accessors, and any change in
		/// DataVariables discards the cached V accessor.
		/// </summary>
		internal void CommonCTOR() {
			InitClass();
			// Both caches are cleared together because TAccessor and DTAccessor resolve their
			// tables by name only once, in their constructors. Without this reset, a table removed
			// or replaced after the first read of T or DT would still be handed out by the stale
			// accessor.
			this.Tables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
				_T = null;
				_DT = null;
			});
			// Only _V depends on DataVariables. Changes there leave the table accessors T and DT
			// cached.
			this.DataVariables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((object sender, System.ComponentModel.CollectionChangeEventArgs ea) => _V = null);
		}

		/// <summary>
		/// With error set to true, any direct call of this constructor in source code is a compile
		/// error, while creation through reflection still reaches it. Unlike the other two
		/// constructors, it calls the implicit parameterless base constructor, so it passes no
		/// Schema, client or server.
		/// </summary>
		[System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsBreakIn_1_0_4_14() {
			CommonCTOR();
		}
		/// <summary>
		/// Passes the static Schema and the client to the base class, then runs CommonCTOR. Schema
		/// is a static readonly field, so SchemaClass.Instance is fully constructed before any
		/// instance constructor of this dataset runs.
		/// </summary>
		public dsBreakIn_1_0_4_14(Dalsavik.Libraries.DBAccess.XAFClient db) : base(Schema, db) {
			this.CommonCTOR();
		}

		/// <summary>
		/// Same as the client constructor but with an IServer. Both end in CommonCTOR, so cache
		/// invalidation behaves the same whichever one is used.
		/// </summary>
		public dsBreakIn_1_0_4_14(Dalsavik.Libraries.DBILibrary.IServer server) : base(Schema, server) {
			this.CommonCTOR();
		}

		/// <summary>
		/// Set up the DataSet's name, prefix and constraint enforcement.
		/// </summary>
		protected override void InitClass() {
			// The name, prefix and constraint flag are assigned before base.InitClass runs, so the
			// base sees these values rather than defaults.
			this.DataSetName = "dsBreakIn_1_0_4_14";
			this.Prefix = "";
			// With EnforceConstraints false, System.Data does not check any unique or foreign key
			// constraints on these tables as rows are added or changed. For example, a User row
			// can be loaded before the Contact row its ContactID refers to.
			this.EnforceConstraints = false;
			base.InitClass();
		}

		/// <summary>
		/// Schema and Path are static, so one schema and one path tree serve every instance of the
		/// dataset. The path tree's field initializers also read SchemaClass.Instance, so both are
		/// built from the same schema object.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;

		/// <summary>
		/// Every typed row's parent and child getters go through this single PathClass instance
		/// rather than through anything owned by the row's dataset.
		/// </summary>
		public static readonly PathClass Path = PathClass.Instance;

		/// <summary>
		/// This DataSet's SchemaClass
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			/// <summary>
			/// construct the DBI_Database for this DataSet
			/// </summary>
			SchemaClass() {
				// _T is built before any table exists. This works because TAccessor is a struct
				// that stores only this SchemaClass reference and reads __Contact and the other
				// fields at each property access, so it sees the tables assigned below.
				_T = new TAccessor(this);
				// vstruct is likewise built first and holds only the reference to this schema.
				vstruct = new VAccessor(this);
				// Each table is created, stored in its field and then added to Tables, in the
				// order Contact, User, Permission, Principal, Role, UserPermission, UserRole. Keep
				// field and Tables.Add together: T returns the field, while the base class works
				// from what is in Tables.
				__Contact = new DBI_Contact();
				Tables.Add(__Contact);
				__User = new DBI_User();
				Tables.Add(__User);
				__Permission = new DBI_Permission();
				Tables.Add(__Permission);
				__Principal = new DBI_Principal();
				Tables.Add(__Principal);
				__Role = new DBI_Role();
				Tables.Add(__Role);
				__UserPermission = new DBI_UserPermission();
				Tables.Add(__UserPermission);
				__UserRole = new DBI_UserRole();
				Tables.Add(__UserRole);
				// CompleteDBI runs last, once all seven tables are in Tables. It receives this
				// assembly, a manifest URI string and the dataset type.
				base.CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsBreakIn_1_0_4_14.xafdb", typeof(dsBreakIn_1_0_4_14));
			}
			/// <summary>
			/// Instance: for easy reference to this instance.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();

			/// <summary>
			/// DBI_Contact: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_Contact : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// F stays at its default value until SetupVariables assigns it. A default
				/// FAccessor holds a null table reference, so reading F.Id or F.Code before then
				/// throws NullReferenceException.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_Contact: Constructor
				/// </summary>
				internal DBI_Contact() :
					base("Contact", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new ContactDataTable(tableSchema, s)) {
				}

				/// <summary>
				/// These fields cache the column objects found by name in SetupVariables. FAccessor
				/// reads them through the table reference, so copies of F taken earlier still see
				/// the values a later SetupVariables stores.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_Contact
				/// </summary>
				public override void SetupVariables() {
					// Columns are looked up by name, so these strings must match the schema's
					// column names. Renaming a column needs the same change here, in
					// ContactDataTable's FAccessor, and in ContactRow's accessor.
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					// F is assigned after the column fields, so by the time F is non-default its
					// properties return the looked-up columns.
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Holds only the owning DBI_Contact. Each property dereferences it on every
					/// call, so the struct never holds column objects of its own.
					/// </summary>
					DBI_Contact this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_Contact this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code { get { return this_table.__Code; } }
				}
			} // end of Contact DataTable DBI schema class

			/// <summary>
			/// DBI_User: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_User : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// As for every DBI table here, F is a public mutable struct field. A caller
				/// copying it keeps a reference to this table, not to the column objects.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_User: Constructor
				/// </summary>
				internal DBI_User() :
					base("User", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new UserDataTable(tableSchema, s)) {
				}

				/// <summary>
				/// Six columns. ContactID and PrincipalID are the ones PathClass turns into links,
				/// to Contact and to Principal respectively.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __PrincipalID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ScopeName;
				Dalsavik.Libraries.DBILibrary.DBI_Column __UserName;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_User
				/// </summary>
				public override void SetupVariables() {
					// Each column is found by name, so the order of these lookups does not matter.
					// What matters is that all six names exist in Columns when SetupVariables
					// runs.
					__ContactID = Columns["ContactID"];
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__ScopeName = Columns["ScopeName"];
					__UserName = Columns["UserName"];
					__Hidden = Columns["Hidden"];
					// F is rebuilt on each SetupVariables call, but because it holds only the
					// table reference, the rebuild changes nothing a caller could observe.
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning DBI_User, read on every property access.
					/// </summary>
					DBI_User this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_User this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Returns the cached DBI_Column for ContactID. Like the other five properties,
					/// it is a plain read of the table's field, with no lookup by name.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID { get { return this_table.__ContactID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ScopeName { get { return this_table.__ScopeName; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserName { get { return this_table.__UserName; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden { get { return this_table.__Hidden; } }
				}
			} // end of User DataTable DBI schema class

			/// <summary>
			/// DBI_Permission: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_Permission : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Permission's F exposes Id, PrincipalID and PermissionPathPattern, and follows
				/// the same rule: default, with a null table reference, until SetupVariables runs.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_Permission: Constructor
				/// </summary>
				internal DBI_Permission() :
					base("Permission", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new PermissionDataTable(tableSchema, s)) {
				}

				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __PrincipalID;
				/// <summary>
				/// PermissionPathPattern also exists in UserPermission. The two tables are
				/// distinguished by their linking column, PrincipalID here and UserID there.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __PermissionPathPattern;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_Permission
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					// PrincipalID is the column that PathClass wraps in a PathToPrincipalLink for
					// Permission.
					__PrincipalID = Columns["PrincipalID"];
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning DBI_Permission. Each property reads through it at
					/// call time.
					/// </summary>
					DBI_Permission this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_Permission this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column PermissionPathPattern { get { return this_table.__PermissionPathPattern; } }
				}
			} // end of Permission DataTable DBI schema class

			/// <summary>
			/// DBI_Principal: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_Principal : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Principal's F gives access to its five columns once SetupVariables has run.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_Principal: Constructor
				/// </summary>
				internal DBI_Principal() :
					base("Principal", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new PrincipalDataTable(tableSchema, s)) {
				}

				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// UserID and RoleID let a Principal point to a User and a Role, while User and
				/// Role each point back through their own PrincipalID column, so these tables are
				/// linked in both directions.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __RoleID;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_Principal
				/// </summary>
				public override void SetupVariables() {
					// The names Desc and Comment here must match those read by
					// PrincipalDataTable's FAccessor and the row properties of the same names.
					__Id = Columns["Id"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__UserID = Columns["UserID"];
					__RoleID = Columns["RoleID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning DBI_Principal, used by all five properties.
					/// </summary>
					DBI_Principal this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_Principal this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc { get { return this_table.__Desc; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment { get { return this_table.__Comment; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID { get { return this_table.__UserID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column RoleID { get { return this_table.__RoleID; } }
				}
			} // end of Principal DataTable DBI schema class

			/// <summary>
			/// DBI_Role: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_Role : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Role's F exposes only Id and PrincipalID.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_Role: Constructor
				/// </summary>
				internal DBI_Role() :
					base("Role", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new RoleDataTable(tableSchema, s)) {
				}

				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __PrincipalID;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_Role
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					// PrincipalID is the only linking column in Role, and it leads to Principal.
					__PrincipalID = Columns["PrincipalID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning DBI_Role.
					/// </summary>
					DBI_Role this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_Role this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
				}
			} // end of Role DataTable DBI schema class

			/// <summary>
			/// DBI_UserPermission: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_UserPermission : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// UserPermission's F exposes Id, UserID and PermissionPathPattern.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_UserPermission: Constructor
				/// </summary>
				internal DBI_UserPermission() :
					base("UserPermission", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new UserPermissionDataTable(tableSchema, s)) {
				}

				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				/// <summary>
				/// UserID links UserPermission to User. It is the column that
				/// UserRow.GetUserPermissionUserIDChildRows follows from the User side.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __PermissionPathPattern;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_UserPermission
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__UserID = Columns["UserID"];
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning DBI_UserPermission.
					/// </summary>
					DBI_UserPermission this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_UserPermission this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID { get { return this_table.__UserID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column PermissionPathPattern { get { return this_table.__PermissionPathPattern; } }
				}
			} // end of UserPermission DataTable DBI schema class

			/// <summary>
			/// DBI_UserRole: The DB's Representation of a data table's columns and constraints
			/// </summary>
			public class DBI_UserRole : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// UserRole's F exposes Id, RoleID and UserID.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// DBI_UserRole: Constructor
				/// </summary>
				internal DBI_UserRole() :
					base("UserRole", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => new UserRoleDataTable(tableSchema, s)) {
				}

				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				/// <summary>
				/// RoleID and UserID are both linking columns. UserRole connects one Role row and
				/// one User row per record.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __RoleID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				/// <summary>
				/// SetupVariables: Called after construction of DBI_UserRole
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RoleID = Columns["RoleID"];
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// FAccessor
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning DBI_UserRole.
					/// </summary>
					DBI_UserRole this_table;
					/// <summary>
					/// FAccessor: FAccessor Constructor
					/// </summary>
					public FAccessor(DBI_UserRole this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column RoleID { get { return this_table.__RoleID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID { get { return this_table.__UserID; } }
				}
			} // end of UserRole DataTable DBI schema class

			/// <summary>
			/// One field per table, each assigned once in the SchemaClass constructor and read on
			/// every access through T.
			/// </summary>
			DBI_Contact __Contact;
			DBI_User __User;
			DBI_Permission __Permission;
			DBI_Principal __Principal;
			DBI_Role __Role;
			DBI_UserPermission __UserPermission;
			DBI_UserRole __UserRole;
			/// <summary>
			/// struct for T accessors (ie dsBreakIn_1_0_4_14.SchemaClass.T.xxx)
			/// </summary>
			public struct TAccessor {
				/// <summary>
				/// The only state of the struct. Because the struct stores the schema and not the
				/// table objects, it can be built before the tables exist.
				/// </summary>
				SchemaClass this_schema;
				/// <summary>
				/// Construct a TAccessor
				/// </summary>
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				/// <summary>
				/// Accessor for DBI schema for DataTable "Contact".
				/// </summary>
				public DBI_Contact Contact { get { return this_schema.__Contact; } }
				/// <summary>
				/// Accessor for DBI schema for DataTable "User".
				/// </summary>
				public DBI_User User { get { return this_schema.__User; } }
				/// <summary>
				/// Accessor for DBI schema for DataTable "Permission".
				/// </summary>
				public DBI_Permission Permission { get { return this_schema.__Permission; } }
				/// <summary>
				/// Accessor for DBI schema for DataTable "Principal".
				/// </summary>
				public DBI_Principal Principal { get { return this_schema.__Principal; } }
				/// <summary>
				/// Accessor for DBI schema for DataTable "Role".
				/// </summary>
				public DBI_Role Role { get { return this_schema.__Role; } }
				/// <summary>
				/// Accessor for DBI schema for DataTable "UserPermission".
				/// </summary>
				public DBI_UserPermission UserPermission { get { return this_schema.__UserPermission; } }
				/// <summary>
				/// Accessor for DBI schema for DataTable "UserRole".
				/// </summary>
				public DBI_UserRole UserRole { get { return this_schema.__UserRole; } }
			}
			/// <summary>
			/// Assigned once in the constructor and never changed. T returns a copy of the struct,
			/// and every copy points at this single schema instance.
			/// </summary>
			TAccessor _T;
			/// <summary>
			/// Get this DataSet's T accessor
			/// </summary>
			public TAccessor T { get { return _T; } }
			/// <summary>
			/// struct for V accessors (ie dsBreakIn_1_0_4_14.SchemaClass.V.xxx)
			/// </summary>
			public struct VAccessor {
				/// <summary>
				/// Holds the schema reference only. This accessor declares no properties.
				/// </summary>
				SchemaClass this_schema;
				/// <summary>
				/// Construct a VAccessor
				/// </summary>
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
			/// <summary>
			/// Backs V. Like _T, it is assigned once in the constructor.
			/// </summary>
			VAccessor vstruct;
			/// <summary>
			/// Get the VAccessor for this DataSet
			/// </summary>
			public VAccessor V { get { return vstruct; } }
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ContactDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Caches the column objects of this table instance. It is null until the first read of
			/// F and again after any change to Columns, when FirstColCCHandler clears it.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					// Built on demand. The FAccessor constructor looks up every column by name at
					// that moment, so a rebuild after a column change sees the current collection.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal ContactDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// The handler is attached only after InitColumns has returned, so only column
				// changes made later in the table's life reset _F.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			/// <summary>
			/// Clears the cache instead of rebuilding it, which defers the lookups by name to the
			/// next read of F.
			/// </summary>
			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// System.Data calls CreateInstance when cloning or copying a table. Passing the
				// same Schema and Server makes the new table run the same column setup in its
				// constructor, so the copy also has typed columns and rows.
				return new ContactDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// Same as Rows.Count. Rows in any state that the collection still holds are
					// counted.
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public ContactRow this[int index] {
				get {
					// The cast holds for rows made by NewRowFromBuilder below. An index outside 0
					// to Count - 1 is rejected by the Rows collection.
					return ((ContactRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add ContactRow instance to Rows collection; use AddNewContactRow() instead.
			/// </summary>
			public void AddContactRow(ContactRow row) {
				// Adds a row that already exists, as it is. Unlike AddNewContactRow, this does not
				// go through the database layer's AddNewRowAndBases.
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new ContactRow and add it to the DataRow collection
			/// </summary>
			public ContactRow AddNewContactRow() {
				// Requires this table to belong to a DataSet that is a DBDataSet: with no DataSet
				// the cast gives null and the DB access throws NullReferenceException, and with
				// another DataSet type the cast throws. The schema table passed is the static
				// Schema.T.Contact, and the result cast succeeds only if the returned row is a
				// ContactRow.
				return (ContactRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.Contact);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates is built here. That is why the casts to ContactRow
				// in the indexer and in AddNewContactRow hold for rows of this table.
				return new ContactRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				// Must name the same class that NewRowFromBuilder creates, so that the row type
				// the table reports matches the rows it actually builds.
				return typeof(ContactRow);
			}
			/// <summary>
			/// Remove ContactRow instance from Rows collection.
			/// </summary>
			public void RemoveContactRow(ContactRow row) {
				// Rows.Remove takes the row out of the collection at once. This differs from
				// DataRow.Delete, which only marks a row as deleted until changes are accepted.
				Rows.Remove(row);
			}
			/// <summary>
			/// Holds this table's own column objects, cast to DBIDataColumn. Row accessors index
			/// these with a row to read and write raw values.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public FAccessor(ContactDataTable t) {
					// If a column here is not a DBIDataColumn, the cast throws
					// InvalidCastException. That happens at the first read of F, not when the
					// table is built.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
				}
			}
		} // end of Contact class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ContactRow : global::System.Data.DataRow {
			/// <summary>
			/// Created on the first read of F and kept for the row's lifetime. It stores the table
			/// and the row, not column objects, so after a column change it still reaches the
			/// current columns through this_table.F.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal, so rows of this type are only built inside this assembly, in practice by
			/// the table's NewRowFromBuilder.
			/// </summary>
			internal ContactRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public UserRow[] GetUserContactIDChildRows() {
				// Finds the User rows whose ContactID refers to this contact, through the
				// ContactID link of the static User path. The array cast succeeds only if the
				// returned array's runtime type is UserRow[]; a DataRow[] would throw
				// InvalidCastException even if each element were a UserRow.
				return (UserRow[])Path.T.User.F.ContactID.GetChildRows(this);
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly ContactDataTable this_table;
				readonly ContactRow this_row;
				public FAccessor(ContactRow this_row) {
					// The table is captured when F is first read. DataRow.Table is fixed for a
					// row's lifetime, so capturing it once is enough.
					this.this_table = (ContactDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						// Reads the raw value through the table's column, then lets the schema
						// column's EffectiveType convert it to Guid. If the conversion returned
						// null, unboxing to the non-nullable Guid would throw
						// NullReferenceException. Id has no setter.
						return (global::System.Guid)Schema.T.Contact.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.Contact.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						// The setter stores the value as given, without EffectiveType, so
						// conversion happens only on the read side.
						this_table.F.Code[this_row] = value;
					}
				}
			}
		} // end of Contact class definition

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Same cache rule as in the other typed tables: null at first and after any change to
			/// Columns.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal UserDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns first, then the handler, so only column changes made after construction
				// reset _F.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// This override always creates a plain UserDataTable, so a class deriving from it
				// would need its own override for clones to keep the derived type.
				return new UserDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// Plain pass-through to Rows.Count.
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public UserRow this[int index] {
				get {
					// Holds for rows built by NewRowFromBuilder below. An out-of-range index is
					// rejected by Rows.
					return ((UserRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add UserRow instance to Rows collection; use AddNewUserRow() instead.
			/// </summary>
			public void AddUserRow(UserRow row) {
				// Adds an existing UserRow directly, bypassing AddNewRowAndBases.
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new UserRow and add it to the DataRow collection
			/// </summary>
			public UserRow AddNewUserRow() {
				// Same precondition as the other AddNew methods: the DataSet must be a DBDataSet.
				// The schema table passed is Schema.T.User, and the returned row is cast to
				// UserRow.
				return (UserRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.User);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// The only place UserRow objects are created for this table.
				return new UserRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				// Kept in step with NewRowFromBuilder above.
				return typeof(UserRow);
			}
			/// <summary>
			/// Remove UserRow instance from Rows collection.
			/// </summary>
			public void RemoveUserRow(UserRow row) {
				// Removes the row from the collection outright rather than marking it deleted.
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ScopeName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public FAccessor(UserDataTable t) {
					// Six lookups by name. The names must match those in DBI_User.SetupVariables
					// and UserRow's accessor.
					ContactID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					ScopeName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScopeName"];
					UserName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserName"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
				}
			}
		} // end of User class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserRow : global::System.Data.DataRow {
			/// <summary>
			/// Built on first read and never reset. It reads columns through the table's F on every
			/// access.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent Contact row, found through the User path's ContactID link. The result is cast
			/// to ContactRow, so a null result stays null and a row of another type throws.
			/// </summary>
			public ContactRow ContactIDParentRow {
				get {
					return (ContactRow)Path.T.User.F.ContactID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Parent Principal row, found through the User path's PrincipalID link.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.User.F.PrincipalID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Child rows are found from the child's side: the UserID link of the static
			/// UserPermission path, matched against this user. The UserPermissionRow[] cast needs
			/// an array of that runtime type.
			/// </summary>
			public UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				return (UserPermissionRow[])Path.T.UserPermission.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// UserRole rows whose UserID refers to this user, by way of the UserRole path's UserID
			/// link.
			/// </summary>
			public UserRoleRow[] GetUserRoleUserIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// Principal rows whose UserID points at this user. Together with PrincipalIDParentRow,
			/// this covers both directions between User and Principal.
			/// </summary>
			public PrincipalRow[] GetPrincipalUserIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.UserID.GetChildRows(this);
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly UserDataTable this_table;
				readonly UserRow this_row;
				public FAccessor(UserRow this_row) {
					// Captures the owning UserDataTable once. All six properties read through its
					// F.
					this.this_table = (UserDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid ContactID {
					get {
						// ContactID can be read and written. Id and PrincipalID below have getters
						// only, so a user's principal cannot be reassigned through this accessor.
						return (global::System.Guid)Schema.T.User.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
				public global::System.Guid Id {
					get {
						// Converted to a non-nullable Guid, so a null from the conversion throws
						// when unboxed.
						return (global::System.Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public global::System.Guid PrincipalID {
					get {
						return (global::System.Guid)Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(global::System.Guid));
					}
				}
				public string ScopeName {
					get {
						// ScopeName and UserName convert to string. A null from the conversion
						// stays null, because casting null to a reference type does not throw.
						return (string)Schema.T.User.F.ScopeName.EffectiveType.GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string));
					}
					set {
						// Stores the string unchanged. Any checks are left to the column.
						this_table.F.ScopeName[this_row] = value;
					}
				}
				public string UserName {
					get {
						return (string)Schema.T.User.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row], typeof(string));
					}
					set {
						this_table.F.UserName[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.DateTime> Hidden {
					get {
						// Hidden is a nullable DateTime, so a null from the conversion becomes a
						// value with HasValue false instead of throwing, unlike the Guid
						// properties.
						return (global::System.Nullable<global::System.DateTime>)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.Nullable<global::System.DateTime>));
					}
					set {
						// A value with HasValue false boxes to null, so assigning null passes null
						// to the column indexer.
						this_table.F.Hidden[this_row] = value;
					}
				}
			}
		} // end of User class definition

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PermissionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Caches the column objects; reset whenever Columns changes.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal PermissionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Same order as the other tables: column setup, then the handler that clears _F.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// Used by Clone and Copy. It passes on the same schema and server.
				return new PermissionDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public PermissionRow this[int index] {
				get {
					// Cast holds for rows made by NewRowFromBuilder.
					return ((PermissionRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add PermissionRow instance to Rows collection; use AddNewPermissionRow() instead.
			/// </summary>
			public void AddPermissionRow(PermissionRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new PermissionRow and add it to the DataRow collection
			/// </summary>
			public PermissionRow AddNewPermissionRow() {
				// The DataSet must be a DBDataSet. The new row is shaped by Schema.T.Permission
				// and must come back as a PermissionRow.
				return (PermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.Permission);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Only source of PermissionRow objects for this table.
				return new PermissionRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(PermissionRow);
			}
			/// <summary>
			/// Remove PermissionRow instance from Rows collection.
			/// </summary>
			public void RemovePermissionRow(PermissionRow row) {
				// Removes outright, without marking as deleted.
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermissionPathPattern;
				public FAccessor(PermissionDataTable t) {
					// Three lookups by name, matching DBI_Permission.SetupVariables.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
		} // end of Permission class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PermissionRow : global::System.Data.DataRow {
			/// <summary>
			/// Cached for the row's lifetime. It reads columns through the table's current F.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PermissionRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent Principal row, found through the Permission path's PrincipalID link.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.Permission.F.PrincipalID.GetParentRow(this);
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly PermissionDataTable this_table;
				readonly PermissionRow this_row;
				public FAccessor(PermissionRow this_row) {
					// Captures the owning PermissionDataTable.
					this.this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						// Read-only Guid. Unboxing fails if the conversion gives null.
						return (global::System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				/// <summary>
				/// PrincipalID can be set here, unlike on User and Role, so a permission can be
				/// moved to another principal by assignment.
				/// </summary>
				public global::System.Guid PrincipalID {
					get {
						return (global::System.Guid)Schema.T.Permission.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				public string PermissionPathPattern {
					get {
						// Converted to string. A null stays null.
						return (string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
		} // end of Permission class definition

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PrincipalDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache for Principal, reset whenever Columns changes.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal PrincipalDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns are set up before the handler is attached.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// Clone and Copy build a new PrincipalDataTable with the same schema and server.
				return new PrincipalDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public PrincipalRow this[int index] {
				get {
					// Holds for rows made by NewRowFromBuilder.
					return ((PrincipalRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add PrincipalRow instance to Rows collection; use AddNewPrincipalRow() instead.
			/// </summary>
			public void AddPrincipalRow(PrincipalRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new PrincipalRow and add it to the DataRow collection
			/// </summary>
			public PrincipalRow AddNewPrincipalRow() {
				// Requires a DBDataSet. The row is built against Schema.T.Principal.
				return (PrincipalRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.Principal);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Only source of PrincipalRow objects.
				return new PrincipalRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(PrincipalRow);
			}
			/// <summary>
			/// Remove PrincipalRow instance from Rows collection.
			/// </summary>
			public void RemovePrincipalRow(PrincipalRow row) {
				// Removes outright.
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RoleID;
				public FAccessor(PrincipalDataTable t) {
					// Five lookups by name. Desc and Comment must match the schema exactly.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
					RoleID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RoleID"];
				}
			}
		} // end of Principal class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PrincipalRow : global::System.Data.DataRow {
			/// <summary>
			/// Cached for the row's lifetime.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PrincipalRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent User row, through the UserID link of the Principal path. RoleIDParentRow
			/// below does the same through RoleID.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.Principal.F.UserID.GetParentRow(this);
				}
			}
			public RoleRow RoleIDParentRow {
				get {
					return (RoleRow)Path.T.Principal.F.RoleID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Permission rows whose PrincipalID refers to this principal.
			/// </summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])Path.T.Permission.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// Role rows whose PrincipalID refers to this principal. This is the reverse of
			/// RoleIDParentRow, which follows Principal's own RoleID column.
			/// </summary>
			public RoleRow[] GetRolePrincipalIDChildRows() {
				return (RoleRow[])Path.T.Role.F.PrincipalID.GetChildRows(this);
			}
			/// <summary>
			/// User rows whose PrincipalID refers to this principal.
			/// </summary>
			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])Path.T.User.F.PrincipalID.GetChildRows(this);
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly PrincipalDataTable this_table;
				readonly PrincipalRow this_row;
				public FAccessor(PrincipalRow this_row) {
					// Captures the owning PrincipalDataTable.
					this.this_table = (PrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public string Desc {
					get {
						// Desc and Comment below can both be read and written as strings.
						return (string)Schema.T.Principal.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.Principal.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> UserID {
					get {
						// UserID and RoleID have getters only and convert to nullable Guid, so an
						// empty value reads as null rather than throwing.
						return (global::System.Nullable<global::System.Guid>)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
				}
				public global::System.Nullable<global::System.Guid> RoleID {
					get {
						return (global::System.Nullable<global::System.Guid>)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
				}
			}
		} // end of Principal class definition

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class RoleDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache for Role, reset whenever Columns changes.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal RoleDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns are set up first, then the reset handler is attached.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// Clone and Copy create a RoleDataTable with the same schema and server.
				return new RoleDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public RoleRow this[int index] {
				get {
					// Holds for rows made by NewRowFromBuilder.
					return ((RoleRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add RoleRow instance to Rows collection; use AddNewRoleRow() instead.
			/// </summary>
			public void AddRoleRow(RoleRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new RoleRow and add it to the DataRow collection
			/// </summary>
			public RoleRow AddNewRoleRow() {
				// Requires a DBDataSet. The row is built against Schema.T.Role.
				return (RoleRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.Role);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Only source of RoleRow objects.
				return new RoleRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(RoleRow);
			}
			/// <summary>
			/// Remove RoleRow instance from Rows collection.
			/// </summary>
			public void RemoveRoleRow(RoleRow row) {
				// Removes outright.
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public FAccessor(RoleDataTable t) {
					// Two lookups by name, matching DBI_Role.SetupVariables.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
				}
			}
		} // end of Role class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class RoleRow : global::System.Data.DataRow {
			/// <summary>
			/// Cached for the row's lifetime.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal RoleRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent Principal row, through the Role path's PrincipalID link.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)Path.T.Role.F.PrincipalID.GetParentRow(this);
				}
			}
			/// <summary>
			/// UserRole rows whose RoleID refers to this role.
			/// </summary>
			public UserRoleRow[] GetUserRoleRoleIDChildRows() {
				return (UserRoleRow[])Path.T.UserRole.F.RoleID.GetChildRows(this);
			}
			/// <summary>
			/// Principal rows whose RoleID refers to this role.
			/// </summary>
			public PrincipalRow[] GetPrincipalRoleIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.RoleID.GetChildRows(this);
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly RoleDataTable this_table;
				readonly RoleRow this_row;
				public FAccessor(RoleRow this_row) {
					// Captures the owning RoleDataTable.
					this.this_table = (RoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						// Both Role properties have getters only, and both unbox to non-nullable
						// Guid.
						return (global::System.Guid)Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public global::System.Guid PrincipalID {
					get {
						return (global::System.Guid)Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(global::System.Guid));
					}
				}
			}
		} // end of Role class definition

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserPermissionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache for UserPermission, reset whenever Columns changes.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal UserPermissionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Column setup runs before the reset handler is attached.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// Clone and Copy create a UserPermissionDataTable with the same schema and server.
				return new UserPermissionDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public UserPermissionRow this[int index] {
				get {
					// Holds for rows made by NewRowFromBuilder.
					return ((UserPermissionRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add UserPermissionRow instance to Rows collection; use AddNewUserPermissionRow() instead.
			/// </summary>
			public void AddUserPermissionRow(UserPermissionRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new UserPermissionRow and add it to the DataRow collection
			/// </summary>
			public UserPermissionRow AddNewUserPermissionRow() {
				// Requires a DBDataSet. The row is built against Schema.T.UserPermission.
				return (UserPermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.UserPermission);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Only source of UserPermissionRow objects.
				return new UserPermissionRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(UserPermissionRow);
			}
			/// <summary>
			/// Remove UserPermissionRow instance from Rows collection.
			/// </summary>
			public void RemoveUserPermissionRow(UserPermissionRow row) {
				// Removes outright.
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermissionPathPattern;
				public FAccessor(UserPermissionDataTable t) {
					// Three lookups by name, matching DBI_UserPermission.SetupVariables.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
					PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
		} // end of UserPermission class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserPermissionRow : global::System.Data.DataRow {
			/// <summary>
			/// Cached for the row's lifetime.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserPermissionRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public UserRow UserIDParentRow {
				get {
					// Parent User row, through the UserPermission path's UserID link.
					return (UserRow)Path.T.UserPermission.F.UserID.GetParentRow(this);
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly UserPermissionDataTable this_table;
				readonly UserPermissionRow this_row;
				public FAccessor(UserPermissionRow this_row) {
					// Captures the owning UserPermissionDataTable.
					this.this_table = (UserPermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.UserPermission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public global::System.Guid UserID {
					get {
						// UserID can be set, so the record can be moved to another user by
						// assignment. The getter unboxes to a non-nullable Guid.
						return (global::System.Guid)Schema.T.UserPermission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public string PermissionPathPattern {
					get {
						// Converted to string, and stored unchanged on set.
						return (string)Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
		} // end of UserPermission class definition

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserRoleDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache for UserRole, reset whenever Columns changes.
			/// </summary>
			FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			// common constructor stuff
			internal UserRoleDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Column setup runs before the reset handler is attached.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(FirstColCCHandler);
			}

			void FirstColCCHandler(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F = null;
			}

			/// <summary>
			/// DataTable implementation: Clone/copy/columns
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				// Clone and Copy create a UserRoleDataTable with the same schema and server.
				return new UserRoleDataTable(Schema, Server);
			}
			/// <summary>
			/// DataTable implementation: Count of DataRows in the DataTable
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Accessor for an indexed DataRow
			/// </summary>
			public UserRoleRow this[int index] {
				get {
					// Holds for rows made by NewRowFromBuilder.
					return ((UserRoleRow)(Rows[index]));
				}
			}

			/// <summary>
			/// Add UserRoleRow instance to Rows collection; use AddNewUserRoleRow() instead.
			/// </summary>
			public void AddUserRoleRow(UserRoleRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Create a new UserRoleRow and add it to the DataRow collection
			/// </summary>
			public UserRoleRow AddNewUserRoleRow() {
				// Requires a DBDataSet. The row is built against Schema.T.UserRole.
				return (UserRoleRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsBreakIn_1_0_4_14.Schema.T.UserRole);
			}

			/// <summary>
			/// DataTable implementation: Create a new in-memory row.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Only source of UserRoleRow objects.
				return new UserRoleRow(builder);
			}
			/// <summary>
			/// DataTable implementation: The type of the in-memory row (for debug/diagnostics only).
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(UserRoleRow);
			}
			/// <summary>
			/// Remove UserRoleRow instance from Rows collection.
			/// </summary>
			public void RemoveUserRoleRow(UserRoleRow row) {
				// Removes outright.
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RoleID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				public FAccessor(UserRoleDataTable t) {
					// Three lookups by name, matching DBI_UserRole.SetupVariables.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RoleID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RoleID"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
				}
			}
		} // end of UserRole class definition

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserRoleRow : global::System.Data.DataRow {
			/// <summary>
			/// Cached for the row's lifetime.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserRoleRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public RoleRow RoleIDParentRow {
				get {
					// Parent Role row, through the UserRole path's RoleID link.
					return (RoleRow)Path.T.UserRole.F.RoleID.GetParentRow(this);
				}
			}
			public UserRow UserIDParentRow {
				get {
					// Parent User row, through the UserRole path's UserID link.
					return (UserRow)Path.T.UserRole.F.UserID.GetParentRow(this);
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly UserRoleDataTable this_table;
				readonly UserRoleRow this_row;
				public FAccessor(UserRoleRow this_row) {
					// Captures the owning UserRoleDataTable.
					this.this_table = (UserRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.UserRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public global::System.Guid RoleID {
					get {
						// RoleID and UserID can both be set, so a record can be repointed at
						// another role or user.
						return (global::System.Guid)Schema.T.UserRole.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.RoleID[this_row] = value;
					}
				}
				public global::System.Guid UserID {
					get {
						return (global::System.Guid)Schema.T.UserRole.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
			}
		} // end of UserRole class definition

		/// <summary>
		/// Accessor for the DataTables of this DataSet.
		/// </summary>
		public class TAccessor {
			/// <summary>
			/// TAccessor for Contact
			/// </summary>
			public readonly ContactDataTable Contact;
			/// <summary>
			/// TAccessor for User
			/// </summary>
			public readonly UserDataTable User;
			/// <summary>
			/// TAccessor for Permission
			/// </summary>
			public readonly PermissionDataTable Permission;
			/// <summary>
			/// TAccessor for Principal
			/// </summary>
			public readonly PrincipalDataTable Principal;
			/// <summary>
			/// TAccessor for Role
			/// </summary>
			public readonly RoleDataTable Role;
			/// <summary>
			/// TAccessor for UserPermission
			/// </summary>
			public readonly UserPermissionDataTable UserPermission;
			/// <summary>
			/// TAccessor for UserRole
			/// </summary>
			public readonly UserRoleDataTable UserRole;

			/// <summary>
			/// Constructor for TAccessor; initializes each field.
			/// </summary>
			public TAccessor(dsBreakIn_1_0_4_14 this_dataset) {
				// Each table is found by name. DataTableCollection returns null for an unknown
				// name, so a missing table leaves its field null, while a table of another class
				// makes its cast throw InvalidCastException.
				Contact = (ContactDataTable)this_dataset.Tables["Contact"];
				User = (UserDataTable)this_dataset.Tables["User"];
				Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
				Role = (RoleDataTable)this_dataset.Tables["Role"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["UserPermission"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["UserRole"];
			}
		}
		/// <summary>
		/// Cache behind T, cleared by CommonCTOR's handler on every Tables change.
		/// </summary>
		TAccessor _T;
		/// <summary>
		/// Get the TAccessor for this DataSet
		/// </summary>
		public TAccessor T {
			get { 
				// Built on first read and kept until the Tables collection changes.
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		/// <summary>
		/// DTAccessor for this DataSet
		/// </summary>
		public class DTAccessor {
			/// <summary>
			/// DTAccessor for Contact
			/// </summary>
			public readonly ContactDataTable Contact;
			/// <summary>
			/// DTAccessor for User
			/// </summary>
			public readonly UserDataTable User;
			/// <summary>
			/// DTAccessor for Permission
			/// </summary>
			public readonly PermissionDataTable Permission;
			/// <summary>
			/// DTAccessor for Principal
			/// </summary>
			public readonly PrincipalDataTable Principal;
			/// <summary>
			/// DTAccessor for Role
			/// </summary>
			public readonly RoleDataTable Role;
			/// <summary>
			/// DTAccessor for UserPermission
			/// </summary>
			public readonly UserPermissionDataTable UserPermission;
			/// <summary>
			/// DTAccessor for UserRole
			/// </summary>
			public readonly UserRoleDataTable UserRole;

			/// <summary>
			/// Constructor for DTAccessor; initializes each field.
			/// </summary>
			public DTAccessor(dsBreakIn_1_0_4_14 this_dataset) {
				// DT looks up tables under names with a _D prefix but casts them to the same typed
				// classes as T, so those tables must also be instances of the typed table classes.
				Contact = (ContactDataTable)this_dataset.Tables["_DContact"];
				User = (UserDataTable)this_dataset.Tables["_DUser"];
				Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
				Role = (RoleDataTable)this_dataset.Tables["_DRole"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
			}
		}
		/// <summary>
		/// Cache behind DT. It is cleared together with _T when Tables changes.
		/// </summary>
		DTAccessor _DT;
		/// <summary>
		/// Get the DTAccessor for this DataSet
		/// </summary>
		public DTAccessor DT {
			get {
				// Built on first read and kept until the Tables collection changes.
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializeContact() {
			// Each of these seven private methods returns false without any condition. Being
			// private and uncalled in this class, they are reached only by code that finds them by
			// name through reflection.
			return false;
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializeUser() {
			return false;
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializePermission() {
			return false;
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializePrincipal() {
			return false;
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializeRole() {
			return false;
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializeUserPermission() {
			return false;
		}
		/// <summary>
		/// We do not want this table serialized with the data.
		/// </summary>
		private bool ShouldSerializeUserRole() {
			return false;
		}

		/// <summary>
		/// The paths to the rows and fields of this DataSet's tables.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PathClass {
			/// <summary>
			/// Instance field initializers, including the seven root row paths further down, run
			/// before this constructor body, so T is built when every __p field already holds its
			/// path.
			/// </summary>
			private PathClass() {
				T = new TAccessor(this);
			}
			/// <summary>
			/// The single PathClass. Building it reads SchemaClass.Instance, which makes the schema
			/// be constructed first.
			/// </summary>
			public static readonly PathClass Instance = new PathClass();
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToContactRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// _F and the field paths are cached on the row path itself, so every FAccessor
				/// over this path hands out the same PathToField objects.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Code;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Three ways to build a row path: from a table and column list, used by
				/// NewPathToRow in the link classes; from a table alone, used for the root path; or
				/// from another row path, used by LinkToContact.
				/// </summary>
				internal PathToContactRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToContactRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToContactRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToContactRow _BasePath;
					public FAccessor(PathToContactRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							// A field path is built on first access against the static schema
							// column and stored on _BasePath, not in this FAccessor.
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.Contact.F.Id);
							return this._BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (this._BasePath._Code == null)
								this._BasePath._Code = new PathToField(this._BasePath, Schema.T.Contact.F.Code);
							return this._BasePath._Code;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToContactLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// The L accessor of a link path is built once and cached, so its LinkTo objects
				/// are shared by all callers of this path.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToContactRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				/// <summary>
				/// Hides the base property with a typed one. The cast succeeds only if the base row
				/// path is a PathToContactRow, which is the type NewPathToRow below creates.
				/// </summary>
				public new PathToContactRow PathToReferencedRow {
					get {
						return (PathToContactRow)base.PathToReferencedRow;
					}
				}
				internal PathToContactLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Overrides the base factory so that row paths created behind this link are typed
				/// as PathToContactRow.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToContactRow(rootTableSchema, columns); }
			}
			/// <summary>
			/// Builds a Contact row path reached from another path through Contact's Id column.
			/// </summary>
			public class LinkToContact {
				public readonly PathToContactRow Id;
				public LinkToContact(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToContactRow(referencing_path.PathThroughLinkage(Schema.T.Contact.F.Id));
				}
			}
			/// <summary>
			/// Root path for the Contact table. The seven __p fields are initialized in declaration
			/// order, each from the static schema's table.
			/// </summary>
			PathToContactRow __pContact = new PathToContactRow(SchemaClass.Instance.T.Contact);
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Per-field caches for the User row path. ContactID and PrincipalID hold link
				/// paths, and the other four hold plain field paths.
				/// </summary>
				FAccessor _F;
				PathToContactLink _ContactID;
				PathToField _Id;
				PathToPrincipalLink _PrincipalID;
				PathToField _ScopeName;
				PathToField _UserName;
				PathToField _Hidden;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToUserRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToUserRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUserRow _BasePath;
					public FAccessor(PathToUserRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// ContactID is a link path, not a plain field, so it offers F for the Contact
					/// row it refers to. PrincipalID below does the same for Principal.
					/// </summary>
					public PathToContactLink ContactID {
						get {
							if (this._BasePath._ContactID == null)
								this._BasePath._ContactID = new PathToContactLink(this._BasePath, Schema.T.User.F.ContactID);
							return this._BasePath._ContactID;
						}
					}
					/// <summary>
					/// Id, ScopeName, UserName and Hidden are plain field paths. Each is built once
					/// and kept on _BasePath.
					/// </summary>
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.User.F.Id);
							return this._BasePath._Id;
						}
					}
					public PathToPrincipalLink PrincipalID {
						get {
							if (this._BasePath._PrincipalID == null)
								this._BasePath._PrincipalID = new PathToPrincipalLink(this._BasePath, Schema.T.User.F.PrincipalID);
							return this._BasePath._PrincipalID;
						}
					}
					public PathToField ScopeName {
						get {
							if (this._BasePath._ScopeName == null)
								this._BasePath._ScopeName = new PathToField(this._BasePath, Schema.T.User.F.ScopeName);
							return this._BasePath._ScopeName;
						}
					}
					public PathToField UserName {
						get {
							if (this._BasePath._UserName == null)
								this._BasePath._UserName = new PathToField(this._BasePath, Schema.T.User.F.UserName);
							return this._BasePath._UserName;
						}
					}
					public PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null)
								this._BasePath._Hidden = new PathToField(this._BasePath, Schema.T.User.F.Hidden);
							return this._BasePath._Hidden;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the User row at the far end of the link, letting paths from
				/// Principal, UserPermission or UserRole continue into User's fields.
				/// </summary>
				public PathToUserRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				public new PathToUserRow PathToReferencedRow {
					get {
						return (PathToUserRow)base.PathToReferencedRow;
					}
				}
				internal PathToUserLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Makes row paths behind a User link typed as PathToUserRow, which the cast in
				/// PathToReferencedRow relies on.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToUserRow(rootTableSchema, columns); }
			}
			/// <summary>
			/// Unlike the other LinkTo classes, this one builds two row paths: one through User's
			/// ContactID column and one through User's Id column.
			/// </summary>
			public class LinkToUser {
				public readonly PathToUserRow ContactID;
				public readonly PathToUserRow Id;
				public LinkToUser(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Both row paths are built in the constructor, so reading L.User once creates
					// both.
					ContactID = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.ContactID));
					Id = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.Id));
				}
			}
			/// <summary>
			/// Root path for the User table.
			/// </summary>
			PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User);
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPermissionRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Permission row path caches. PrincipalID holds a link path, and Id and
				/// PermissionPathPattern hold plain field paths.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToPrincipalLink _PrincipalID;
				PathToField _PermissionPathPattern;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToPermissionRow _BasePath;
					public FAccessor(PathToPermissionRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.Permission.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// Link from Permission to Principal. Its F continues into Principal's fields.
					/// </summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (this._BasePath._PrincipalID == null)
								this._BasePath._PrincipalID = new PathToPrincipalLink(this._BasePath, Schema.T.Permission.F.PrincipalID);
							return this._BasePath._PrincipalID;
						}
					}
					public PathToField PermissionPathPattern {
						get {
							if (this._BasePath._PermissionPathPattern == null)
								this._BasePath._PermissionPathPattern = new PathToField(this._BasePath, Schema.T.Permission.F.PermissionPathPattern);
							return this._BasePath._PermissionPathPattern;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPermissionLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToPermissionRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				public new PathToPermissionRow PathToReferencedRow {
					get {
						return (PathToPermissionRow)base.PathToReferencedRow;
					}
				}
				internal PathToPermissionLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToPermissionRow(rootTableSchema, columns); }
			}
			public class LinkToPermission {
				public readonly PathToPermissionRow Id;
				public LinkToPermission(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToPermissionRow(referencing_path.PathThroughLinkage(Schema.T.Permission.F.Id));
				}
			}
			/// <summary>
			/// Root path for the Permission table.
			/// </summary>
			PathToPermissionRow __pPermission = new PathToPermissionRow(SchemaClass.Instance.T.Permission);
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPrincipalRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Principal row path caches. UserID and RoleID hold link paths to User and Role.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Desc;
				PathToField _Comment;
				PathToUserLink _UserID;
				PathToRoleLink _RoleID;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToPrincipalRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToPrincipalRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToPrincipalRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToPrincipalRow _BasePath;
					public FAccessor(PathToPrincipalRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.Principal.F.Id);
							return this._BasePath._Id;
						}
					}
					public PathToField Desc {
						get {
							if (this._BasePath._Desc == null)
								this._BasePath._Desc = new PathToField(this._BasePath, Schema.T.Principal.F.Desc);
							return this._BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (this._BasePath._Comment == null)
								this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.Principal.F.Comment);
							return this._BasePath._Comment;
						}
					}
					/// <summary>
					/// Link from Principal to User, the reverse direction of User's PrincipalID
					/// link.
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (this._BasePath._UserID == null)
								this._BasePath._UserID = new PathToUserLink(this._BasePath, Schema.T.Principal.F.UserID);
							return this._BasePath._UserID;
						}
					}
					/// <summary>
					/// Link from Principal to Role, the reverse direction of Role's PrincipalID
					/// link.
					/// </summary>
					public PathToRoleLink RoleID {
						get {
							if (this._BasePath._RoleID == null)
								this._BasePath._RoleID = new PathToRoleLink(this._BasePath, Schema.T.Principal.F.RoleID);
							return this._BasePath._RoleID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPrincipalLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the Principal row at the far end. It is reached from User,
				/// Permission and Role paths.
				/// </summary>
				public PathToPrincipalRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				public new PathToPrincipalRow PathToReferencedRow {
					get {
						return (PathToPrincipalRow)base.PathToReferencedRow;
					}
				}
				internal PathToPrincipalLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Makes row paths behind a Principal link typed as PathToPrincipalRow.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToPrincipalRow(rootTableSchema, columns); }
			}
			public class LinkToPrincipal {
				public readonly PathToPrincipalRow Id;
				public LinkToPrincipal(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(Schema.T.Principal.F.Id));
				}
			}
			/// <summary>
			/// Root path for the Principal table.
			/// </summary>
			PathToPrincipalRow __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal);
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToRoleRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Role row path caches. PrincipalID holds a link path.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToPrincipalLink _PrincipalID;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToRoleRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToRoleRow _BasePath;
					public FAccessor(PathToRoleRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.Role.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// Link from Role to Principal, built once and cached.
					/// </summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (this._BasePath._PrincipalID == null)
								this._BasePath._PrincipalID = new PathToPrincipalLink(this._BasePath, Schema.T.Role.F.PrincipalID);
							return this._BasePath._PrincipalID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToRoleLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the Role row at the far end, reached from Principal and UserRole
				/// paths.
				/// </summary>
				public PathToRoleRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				public new PathToRoleRow PathToReferencedRow {
					get {
						return (PathToRoleRow)base.PathToReferencedRow;
					}
				}
				internal PathToRoleLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToRoleRow(rootTableSchema, columns); }
			}
			public class LinkToRole {
				public readonly PathToRoleRow Id;
				public LinkToRole(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToRoleRow(referencing_path.PathThroughLinkage(Schema.T.Role.F.Id));
				}
			}
			/// <summary>
			/// Root path for the Role table.
			/// </summary>
			PathToRoleRow __pRole = new PathToRoleRow(SchemaClass.Instance.T.Role);
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserPermissionRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// UserPermission row path caches. UserID holds a link path to User.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToUserLink _UserID;
				PathToField _PermissionPathPattern;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToUserPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToUserPermissionRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUserPermissionRow _BasePath;
					public FAccessor(PathToUserPermissionRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.UserPermission.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// Link from UserPermission to User, built once and cached.
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (this._BasePath._UserID == null)
								this._BasePath._UserID = new PathToUserLink(this._BasePath, Schema.T.UserPermission.F.UserID);
							return this._BasePath._UserID;
						}
					}
					public PathToField PermissionPathPattern {
						get {
							if (this._BasePath._PermissionPathPattern == null)
								this._BasePath._PermissionPathPattern = new PathToField(this._BasePath, Schema.T.UserPermission.F.PermissionPathPattern);
							return this._BasePath._PermissionPathPattern;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserPermissionLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the UserPermission row at the far end of a link.
				/// </summary>
				public PathToUserPermissionRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				public new PathToUserPermissionRow PathToReferencedRow {
					get {
						return (PathToUserPermissionRow)base.PathToReferencedRow;
					}
				}
				internal PathToUserPermissionLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToUserPermissionRow(rootTableSchema, columns); }
			}
			public class LinkToUserPermission {
				public readonly PathToUserPermissionRow Id;
				public LinkToUserPermission(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUserPermissionRow(referencing_path.PathThroughLinkage(Schema.T.UserPermission.F.Id));
				}
			}
			/// <summary>
			/// Root path for the UserPermission table.
			/// </summary>
			PathToUserPermissionRow __pUserPermission = new PathToUserPermissionRow(SchemaClass.Instance.T.UserPermission);
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserRoleRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// UserRole row path caches. RoleID and UserID both hold link paths.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToRoleLink _RoleID;
				PathToUserLink _UserID;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUserRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToUserRoleRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToUserRoleRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUserRoleRow _BasePath;
					public FAccessor(PathToUserRoleRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.UserRole.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// Link from UserRole to Role. UserID below is the link to User.
					/// </summary>
					public PathToRoleLink RoleID {
						get {
							if (this._BasePath._RoleID == null)
								this._BasePath._RoleID = new PathToRoleLink(this._BasePath, Schema.T.UserRole.F.RoleID);
							return this._BasePath._RoleID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (this._BasePath._UserID == null)
								this._BasePath._UserID = new PathToUserLink(this._BasePath, Schema.T.UserRole.F.UserID);
							return this._BasePath._UserID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUserRoleLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the UserRole row at the far end of a link.
				/// </summary>
				public PathToUserRoleRow.FAccessor F { get { return this.PathToReferencedRow.F; } }
				public new PathToUserRoleRow PathToReferencedRow {
					get {
						return (PathToUserRoleRow)base.PathToReferencedRow;
					}
				}
				internal PathToUserRoleLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) { return new PathToUserRoleRow(rootTableSchema, columns); }
			}
			public class LinkToUserRole {
				public readonly PathToUserRoleRow Id;
				public LinkToUserRole(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUserRoleRow(referencing_path.PathThroughLinkage(Schema.T.UserRole.F.Id));
				}
			}
			/// <summary>
			/// Root path for the UserRole table, the last of the seven __p initializers.
			/// </summary>
			PathToUserRoleRow __pUserRole = new PathToUserRoleRow(SchemaClass.Instance.T.UserRole);
			/// <summary>
			/// Path to a plain column. It offers L, like the link paths, but no typed F, since it
			/// leads to no row.
			/// </summary>
			public class PathToField : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Error set to true makes any use of PathToReferencedRow on a PathToField-typed
				/// expression a compile error. Because it is declared new, code holding the object
				/// as DBI_Path still reaches the base member, and this getter returns null only if
				/// invoked through reflection.
				/// </summary>
				[System.Obsolete("This field is not a linkage field", true)]
				public new PathToField PathToReferencedRow {
					get {
						return null;
					}
				}
				internal PathToField(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
			}
			/// <summary>
			/// Holds the path and one protected cache field per table, which LAccessor fills on
			/// demand.
			/// </summary>
			public class LAccessorBase {
				protected readonly Dalsavik.Libraries.DBILibrary.DBI_Path BasePath;
				protected LinkToContact _Contact;
				protected LinkToUser _User;
				protected LinkToPermission _Permission;
				protected LinkToPrincipal _Principal;
				protected LinkToRole _Role;
				protected LinkToUserPermission _UserPermission;
				protected LinkToUserRole _UserRole;
				protected LAccessorBase(Dalsavik.Libraries.DBILibrary.DBI_Path basePath) {
					BasePath = basePath;
				}
			}
			public class LAccessor : LAccessorBase {
				/// <summary>
				/// Stores the path it was created from. Every LinkTo object it builds starts from
				/// that path.
				/// </summary>
				public LAccessor(Dalsavik.Libraries.DBILibrary.DBI_Path this_path) : base(this_path) { }
				/// <summary>
				/// Each LinkTo object is built from BasePath on first access and kept, so repeated
				/// reads return the same row paths.
				/// </summary>
				public LinkToContact Contact {
					get {
						if (this._Contact == null)
							this._Contact = new LinkToContact(this.BasePath);
						return this._Contact;
					}
				}
				/// <summary>
				/// LinkToUser builds both of its row paths, through ContactID and through Id, on
				/// this first read.
				/// </summary>
				public LinkToUser User {
					get {
						if (this._User == null)
							this._User = new LinkToUser(this.BasePath);
						return this._User;
					}
				}
				public LinkToPermission Permission {
					get {
						if (this._Permission == null)
							this._Permission = new LinkToPermission(this.BasePath);
						return this._Permission;
					}
				}
				public LinkToPrincipal Principal {
					get {
						if (this._Principal == null)
							this._Principal = new LinkToPrincipal(this.BasePath);
						return this._Principal;
					}
				}
				public LinkToRole Role {
					get {
						if (this._Role == null)
							this._Role = new LinkToRole(this.BasePath);
						return this._Role;
					}
				}
				public LinkToUserPermission UserPermission {
					get {
						if (this._UserPermission == null)
							this._UserPermission = new LinkToUserPermission(this.BasePath);
						return this._UserPermission;
					}
				}
				public LinkToUserRole UserRole {
					get {
						if (this._UserRole == null)
							this._UserRole = new LinkToUserRole(this.BasePath);
						return this._UserRole;
					}
				}
			}
			/// <summary>
			/// Accessor for all PathToXxxRow objects
			/// </summary>
			public struct TAccessor {
				/// <summary>
				/// The only state of the struct. Each property reads the matching root path from
				/// PathClass at call time.
				/// </summary>
				PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				/// <summary>
				/// Returns the root Contact path created by the field initializer. Every copy of T
				/// returns the same object.
				/// </summary>
				public PathToContactRow Contact { get { return this_path.__pContact; } }
				public PathToUserRow User { get { return this_path.__pUser; } }
				public PathToPermissionRow Permission { get { return this_path.__pPermission; } }
				public PathToPrincipalRow Principal { get { return this_path.__pPrincipal; } }
				public PathToRoleRow Role { get { return this_path.__pRole; } }
				public PathToUserPermissionRow UserPermission { get { return this_path.__pUserPermission; } }
				public PathToUserRoleRow UserRole { get { return this_path.__pUserRole; } }
			}
			/// <summary>
			/// Get this PathClass's T accessor
			/// </summary>
			public readonly TAccessor T;
		} // end of DBI_PathToRow subclasses

		/// <summary>
		/// K turns a string into a translation key through the single private instance. The private
		/// constructor leaves Instance as the only object.
		/// </summary>
		public class LabelKeyBuilder : Dalsavik.Libraries.Translation.GeneralKeyBuilder {
			private LabelKeyBuilder() { }
			/// <summary>
			/// Every key built by this class gets its context from this override, which creates a
			/// new ContextReference on each call.
			/// </summary>
			override protected Dalsavik.Libraries.Translation.ContextReference GetContext() { return Dalsavik.Libraries.Translation.ContextReference.New(""); }
			public static Dalsavik.Libraries.Translation.Key K([Dalsavik.Libraries.Translation.Context("")] string s) { return Instance.BuildKey(s); }
			/// <summary>
			/// Instance is declared after K, but static field initializers run when the type is
			/// initialized, before K can execute, so K never sees it null.
			/// </summary>
			private static LabelKeyBuilder Instance = new LabelKeyBuilder();
		}
	}
}
