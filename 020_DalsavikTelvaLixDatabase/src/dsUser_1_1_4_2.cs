/*
 * Gives typed access to two linked tables, User and Principal: User.PrincipalID refers to a
 * Principal row and Principal.UserID refers back to a User row. The SchemaClass singleton
 * describes both tables and their columns, and hands the base a factory for each typed table. The
 * typed tables and rows read values through cached column accessors and convert them with each
 * schema column's EffectiveType. The PathClass singleton builds navigation paths from each table
 * through its columns and links, and rows use these paths to find parent and child rows. Most
 * accessors (F, T, DT, V, L) are built on first use and cached, and the table and dataset caches
 * are cleared when their collections change.
 */
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Sql;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Every instance shares the static Schema and Path singletons. The client and server
	/// constructors pass Schema to the base, and the cached T, DT and V accessors give typed views
	/// of the dataset's tables.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[Invariant]
	public class dsUser_1_1_4_2 : XAFDataSet {
		#region TableAccessors
		#region TableUser
		/// <summary>
		/// Typed table for User. The DBI_User factory creates it, and NewRowFromBuilder makes the
		/// rows it creates UserRow instances.
		/// </summary>
		[Invariant]
		public class UserDataTable : DBILibrary.DBIDataTable {
			internal UserDataTable(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Fills the columns from the schema before the cache-reset handler is attached; _F
				// is still null at this point, so nothing stale can be cached yet.
				Schema.InitColumns(this);
				// FAccessor takes its column references once, when it is built, so adding or
				// removing a column drops the cache and the next read of F looks the columns up
				// again.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					_F = null;
				};
			}

			#region Columns
			/// <summary>
			/// Built on first read and reused until the column collection changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			internal FAccessor _F;
			/// <summary>
			/// Each column is looked up by name once. The DataColumnCollection name indexer returns
			/// null for a missing name and the cast passes that null through, so a missing column
			/// fails only when its field is used.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn AuthenticationCredential;
				public readonly DBIDataColumn Hidden;
				public FAccessor(UserDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					AuthenticationCredential = (DBIDataColumn)t.Columns["AuthenticationCredential"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
				}
			}

			#endregion

			// DataTable overrides
			protected override DataTable CreateInstance() {
				// DataTable.Clone and Copy call CreateInstance, so a copy stays a UserDataTable
				// with the same schema and server.
				return new UserDataTable(Schema, Server);
			}

			// Jump through hoops to make implicit property from indexed property, and give it a type to help typed DataSet users
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
#pragma warning disable IDE0032 // Use auto property https://github.com/dotnet/roslyn/issues/21292
					// Returns the number of rows in the collection, whatever their state.
					return Rows.Count;
#pragma warning restore IDE0032 // Use auto property

				}
			}

			// Jump through hoops to make a typed indexed accessor
			public UserRow this[int index] {
				get {
					// Throws IndexOutOfRangeException outside 0..Count-1, and InvalidCastException
					// if the row at that position is not a UserRow.
					return (UserRow)Rows[index];
				}
			}

			/// <summary>
			/// Rows.Add throws ArgumentException if the row belongs to another table or is already
			/// in this one.
			/// </summary>
			public void AddUserRow(UserRow row) {
				Rows.Add(row);
			}

			public UserRow AddNewUserRow() {
				// The table must be in a DBDataSet. Outside any dataset, DataSet is null and .DB
				// throws NullReferenceException; any other DataSet type throws
				// InvalidCastException. Creating the row is left to AddNewRowAndBases, which is
				// given the dataset and the User schema table.
				return (UserRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUser_1_1_4_2.Schema.T.User);
			}
			protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// DataTable calls this for each row it creates, which is why the casts in the
				// indexer and in AddNewUserRow hold for rows made by this table.
				return new UserRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(UserRow);
			}

			/// <summary>
			/// Rows.Remove takes the row out entirely rather than marking it Deleted, so it does
			/// not appear among the deleted rows in change tracking.
			/// </summary>
			public void RemoveUserRow(UserRow row) {
				Rows.Remove(row);
			}
		}

		// The datarow for User
		[Invariant]
		public class UserRow : DataRow {
			#region Columns
			/// <summary>
			/// Each row builds its own accessor on first use and keeps it for the row's lifetime.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			FAccessor _F;
			#region Use Queries

			// Reference via User.PrincipalID pointing to row in users table Principal relating to PrincipalID
			public PrincipalRow PrincipalIDParentRow {
				get {
					// Follows this row's PrincipalID through the shared User path and casts the
					// result to the Principal row it refers to; the reverse lookup is
					// GetPrincipalUserIDChildRows.
					return (PrincipalRow)Path.T.User.F.PrincipalID.GetParentRow(this);
				}
			}
			// Reference via Principal.UserID - unlimited in length - providing a collection indexable and enumerable 
			//	in the table Principal in the XAFDataSet class
			public PrincipalRow[] GetPrincipalUserIDChildRows() { return (PrincipalRow[])Path.T.Principal.F.UserID.GetChildRows(this); }


			#endregion Use Queries
			#endregion Columns

			/// <summary>
			/// DataTable provides the builder through UserDataTable.NewRowFromBuilder.
			/// </summary>
			internal UserRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Reads pass the stored cell through the schema column's EffectiveType to get the
			/// native type. Writes store the value unconverted. Id and PrincipalID have no setters.
			/// this_table is captured once, so the accessor stays tied to the table the row
			/// belonged to when F was first read.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private UserDataTable this_table;
				private UserRow this_row;
				public FAccessor(UserRow this_row) {
					this_table = (UserDataTable)(this_row.Table);
					this.this_row = this_row;
				}
				public Guid Id {
					// If the conversion returned null, unboxing to Guid would throw
					// NullReferenceException. Hidden's Nullable<DateTime> cast instead turns null
					// into a value whose HasValue is false.
					get { return (Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}
				public Guid PrincipalID {
					get { return (Guid)Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(Guid)); }
				}
				public String AuthenticationCredential {
					get { return (String)Schema.T.User.F.AuthenticationCredential.EffectiveType.GenericAsNativeType(this_table.F.AuthenticationCredential[this_row], typeof(String)); }
					// The string is stored through the table's column accessor without going
					// through EffectiveType.
					set { this_table.F.AuthenticationCredential[this_row] = value; }
				}
				public Nullable<DateTime> Hidden {
					get { return (Nullable<DateTime>)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(Nullable<DateTime>)); }
					// Assigning null stores a null reference, not DBNull.Value.
					set { this_table.F.Hidden[this_row] = value; }
				}
			}
		}
#endregion TableUser
#region TablePrincipal
		/// <summary>
		/// Same pattern as UserDataTable, for the Principal table with columns Id and UserID.
		/// </summary>
		[Invariant]
		public class PrincipalDataTable : DBILibrary.DBIDataTable {
			internal PrincipalDataTable(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Drops the cached FAccessor on any column change, because it holds column
				// references taken when it was built.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					_F = null;
				};
			}

			#region Columns
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			internal FAccessor _F;
			/// <summary>
			/// Column lookups by name return null for a missing name, and the cast keeps that null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn UserID;
				public FAccessor(PrincipalDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
				}
			}

			#endregion

			// DataTable overrides
			protected override DataTable CreateInstance() {
				// Keeps Clone and Copy results typed as PrincipalDataTable with the same schema
				// and server.
				return new PrincipalDataTable(Schema, Server);
			}

			// Jump through hoops to make implicit property from indexed property, and give it a type to help typed DataSet users
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
#pragma warning disable IDE0032 // Use auto property https://github.com/dotnet/roslyn/issues/21292
					return Rows.Count;
#pragma warning restore IDE0032 // Use auto property

				}
			}

			// Jump through hoops to make a typed indexed accessor
			public PrincipalRow this[int index] {
				get {
					return (PrincipalRow)Rows[index];
				}
			}

			public void AddPrincipalRow(PrincipalRow row) {
				Rows.Add(row);
			}

			public PrincipalRow AddNewPrincipalRow() {
				// The same DBDataSet requirement and exceptions as AddNewUserRow apply; the
				// Principal schema table is passed instead.
				return (PrincipalRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUser_1_1_4_2.Schema.T.Principal);
			}
			protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Makes every row this table creates a PrincipalRow, so the typed indexer's cast
				// holds.
				return new PrincipalRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(PrincipalRow);
			}

			public void RemovePrincipalRow(PrincipalRow row) {
				Rows.Remove(row);
			}
		}

		// The datarow for Principal
		[Invariant]
		public class PrincipalRow : DataRow {
			#region Columns
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			FAccessor _F;
			#region Use Queries

			// Reference via Principal.UserID pointing to row in users table User relating to UserID
			public UserRow UserIDParentRow {
				get {
					// Inverse of UserRow.PrincipalIDParentRow: follows this principal's UserID to
					// the User row it names.
					return (UserRow)Path.T.Principal.F.UserID.GetParentRow(this);
				}
			}
			// Reference via User.PrincipalID - unlimited in length - providing a collection indexable and enumerable 
			//	in the table User in the XAFDataSet class
			public UserRow[] GetUserPrincipalIDChildRows() { return (UserRow[])Path.T.User.F.PrincipalID.GetChildRows(this); }


			#endregion Use Queries
			#endregion Columns

			internal PrincipalRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Both properties are read-only and convert through the schema column's EffectiveType;
			/// this_table is fixed when the accessor is first built.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private PrincipalDataTable this_table;
				private PrincipalRow this_row;
				public FAccessor(PrincipalRow this_row) {
					this_table = (PrincipalDataTable)(this_row.Table);
					this.this_row = this_row;
				}
				public Guid Id {
					get { return (Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}
				public Nullable<Guid> UserID {
					// A null result from the conversion casts to a Nullable<Guid> without a value
					// instead of throwing.
					get { return (Nullable<Guid>)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Nullable<Guid>)); }
				}
			}
		}
#endregion TablePrincipal
		#endregion TableAccessors
		#region Datasets

		/// <summary>
		/// The private constructor runs once, for Instance. The table schemas are then reached
		/// through T.
		/// </summary>
		[Invariant]
		public class SchemaClass : DBI_Database {
			#region Schema Variables
			private DBI_User __User;
			private DBI_Principal __Principal;
			#endregion Schema Variables

			#region Tables
			#region TableUser
			/// <summary>
			/// Until SetupVariables runs, F is the default struct with a null table reference, so
			/// reading any of its properties throws NullReferenceException.
			/// </summary>
			public class DBI_User : DBILibrary.DBI_Table {
				public FAccessor F;
				#region Schema Columns
				DBILibrary.DBI_Column __Id;
				[Invariant]
				public struct FAccessor {
					DBI_User this_table;
					public FAccessor(DBI_User this_table) {
						this.this_table = this_table;
					}
					public DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public DBILibrary.DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public DBILibrary.DBI_Column AuthenticationCredential { get { return this_table.__AuthenticationCredential; } }
					public DBILibrary.DBI_Column Hidden { get { return this_table.__Hidden; } }
				}
				DBILibrary.DBI_Column __PrincipalID;
				DBILibrary.DBI_Column __AuthenticationCredential;
				DBILibrary.DBI_Column __Hidden;
				#endregion
				/// <summary>
				/// Passes the table name and a factory that builds a UserDataTable from this schema
				/// and a server.
				/// </summary>
				internal DBI_User() : base("User", delegate (DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) { return new UserDataTable(tableSchema, s); }) {

				}

				/// <summary>
				/// Each field is fetched from Columns by name, and F is assigned last, once the
				/// fields it exposes are filled.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PrincipalID = Columns["PrincipalID"];
					__AuthenticationCredential = Columns["AuthenticationCredential"];
					__Hidden = Columns["Hidden"];
					F = new FAccessor(this);
				}

			}
#endregion TableUser
#region TablePrincipal
			public class DBI_Principal : DBILibrary.DBI_Table {
				public FAccessor F;
				#region Schema Columns
				DBILibrary.DBI_Column __Id;
				[Invariant]
				public struct FAccessor {
					DBI_Principal this_table;
					public FAccessor(DBI_Principal this_table) {
						this.this_table = this_table;
					}
					public DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public DBILibrary.DBI_Column UserID { get { return this_table.__UserID; } }
				}
				DBILibrary.DBI_Column __UserID;
				#endregion
				/// <summary>
				/// Registers the name Principal and a factory producing PrincipalDataTable for a
				/// given server.
				/// </summary>
				internal DBI_Principal() : base("Principal", delegate (DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) { return new PrincipalDataTable(tableSchema, s); }) {

				}

				/// <summary>
				/// Resolves Id and UserID by name, then builds F over those fields.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
				}

			}
#endregion TablePrincipal
			#endregion Tables
			private TAccessor _T;
			private SchemaClass() {
				// T and V are built before the tables exist. This works because TAccessor reads
				// the schema fields each time it is used.
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);

				__User = new DBI_User();
				Tables.Add(__User);
				__Principal = new DBI_Principal();
				Tables.Add(__Principal);

				// Runs after both tables are added, in the order User then Principal. It receives
				// the executing assembly, a schema resource locator and the dataset type.
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsUser_1_1_4_2.xafdb", typeof(dsUser_1_1_4_2));
			}
			public TAccessor T {get{return _T;}}
			private VAccessor vstruct;
			public VAccessor V {get{return vstruct;}}
			/// <summary>
			/// A value type holding only the schema reference, so copies of T all see the same
			/// tables.
			/// </summary>
			public struct TAccessor {
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_User User { get { return this_schema.__User; } }
				public DBI_Principal Principal { get { return this_schema.__Principal; } }
			}
			/// <summary>
			/// Holds the schema reference and exposes no members.
			/// </summary>
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
			/// <summary>
			/// Built once when the type is initialized; the nested path classes and the dataset's
			/// Schema field refer to this instance.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();
		}
		#region PathAccessorClasses

		/// <summary>
		/// Singleton holding one root path per table, taken from the schema singleton's tables. Row
		/// navigation goes through Instance.T.
		/// </summary>
		[Invariant]
		public class PathClass {
			/// <summary>
			/// Field initializers run before the constructor body, so both root paths exist when T
			/// is created; reading SchemaClass.Instance here triggers the schema's initialization
			/// if it has not yet run.
			/// </summary>
			private PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User);
			private PathToPrincipalRow __pPrincipal = new PathToPrincipalRow(SchemaClass.Instance.T.Principal);
			public readonly TAccessor T;
			private PathClass() {
				T = new TAccessor(this);
			}
			public struct TAccessor {
				private PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				public PathToUserRow User {
					get {
						return this_path.__pUser;
					}
				}
				public PathToPrincipalRow Principal {
					get {
						return this_path.__pPrincipal;
					}
				}
			}
			public static readonly PathClass Instance = new PathClass();
	
			#region TableUser

			// A DBI_PathToRow class for table User to construct a path to a row with an optional further 
			[Invariant]
			public class PathToUserRow : DBILibrary.DBI_PathToRow {
				#region Columns
				/// <summary>
				/// Built on first read; the field paths it hands out are cached on this path
				/// object.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
						_F = new FAccessor(this);
						}
						return _F;
					}
				}

				/// <summary>
				/// Field paths are stored on the row path rather than on FAccessor, so repeated
				/// reads return the same path objects.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToPrincipalLink _PrincipalID;
				PathToField _AuthenticationCredential;
				PathToField _Hidden;


				[Invariant]
				public class FAccessor {
					private readonly PathToUserRow _BasePath;
					// Auto generated constructor
					public FAccessor(PathToUserRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.User.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// PrincipalID is a link column, so its path can continue into Principal's
					/// columns, for example Path.T.User.F.PrincipalID.F.UserID.
					/// </summary>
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

				// Auto generated constructors
				internal PathToUserRow(DBILibrary.DBI_Table t, DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToUserRow(DBILibrary.DBI_Table t) : base(t) { }
				internal PathToUserRow(DBILibrary.DBI_PathToRow p) : base(p) { }
			}

			// A DBI_Path class for PathToUserLink for constructing paths onwards to Row
			[Invariant]
			public class PathToUserLink : DBILibrary.DBI_Path{
				#region Links
				/// <summary>
				/// Built on first read, once per link path.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				LAccessor _L;
				#endregion Links
				#region Columns
				/// <summary>
				/// Forwards to the referenced row path's accessor, so a link path exposes the
				/// target table's columns directly.
				/// </summary>
				public PathToUserRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToUserRow PathToReferencedRow {
					get {
						// The cast needs the base's referenced path to be a PathToUserRow;
						// NewPathToRow below is the override that builds paths of that type.
						return (PathToUserRow)base.PathToReferencedRow;
					}
				}

				#endregion Columns

				// Auto generated constructors
				internal PathToUserLink(DBILibrary.DBI_PathToRow rootPath, DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Builds referenced paths as PathToUserRow from a table and a column list.
				/// </summary>
				protected override DBILibrary.DBI_PathToRow NewPathToRow(DBILibrary.DBI_Table rootTableSchema, DBILibrary.DBI_Column[] columns) {
					return new PathToUserRow(rootTableSchema, columns);
				}
			}

			// Construct a DBI_Path accessor to embellish a DBI_Path with a known target with any referencing paths that may exist
			public class LinkToUser {
				#region Table Columns
				public readonly PathToUserRow Id;
				public readonly PathToUserRow PrincipalID;
				#endregion
				#region Referencing Tables
				#endregion

				/// <summary>
				/// Builds, from referencing_path and through PathThroughLinkage, a User row path
				/// for each of Id and PrincipalID. Both are built at once, when the object is
				/// created.
				/// </summary>
				public LinkToUser(DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.Id));
					PrincipalID = new PathToUserRow(referencing_path.PathThroughLinkage(Schema.T.User.F.PrincipalID));
				}
			}
#endregion TableUser

#region TablePrincipal

			// A DBI_PathToRow class for table Principal to construct a path to a row with an optional further 
			[Invariant]
			public class PathToPrincipalRow : DBILibrary.DBI_PathToRow {
				#region Columns
				/// <summary>
				/// Lazily built per path; the cached field paths are kept on the path itself.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
						_F = new FAccessor(this);
						}
						return _F;
					}
				}

				FAccessor _F;
				PathToField _Id;
				PathToUserLink _UserID;


				[Invariant]
				public class FAccessor {
					private readonly PathToPrincipalRow _BasePath;
					// Auto generated constructor
					public FAccessor(PathToPrincipalRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Principal.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// UserID is a link, so its path continues into User's columns through F, for
					/// example Path.T.Principal.F.UserID.F.Hidden.
					/// </summary>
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

				// Auto generated constructors
				internal PathToPrincipalRow(DBILibrary.DBI_Table t, DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToPrincipalRow(DBILibrary.DBI_Table t) : base(t) { }
				internal PathToPrincipalRow(DBILibrary.DBI_PathToRow p) : base(p) { }
			}

			// A DBI_Path class for PathToPrincipalLink for constructing paths onwards to Row
			[Invariant]
			public class PathToPrincipalLink : DBILibrary.DBI_Path{
				#region Links
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				LAccessor _L;
				#endregion Links
				#region Columns
				/// <summary>
				/// Forwards to the referenced Principal row path's accessor.
				/// </summary>
				public PathToPrincipalRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToPrincipalRow PathToReferencedRow {
					get {
						// Relies on the referenced path being a PathToPrincipalRow, which is the
						// type NewPathToRow creates.
						return (PathToPrincipalRow)base.PathToReferencedRow;
					}
				}

				#endregion Columns

				// Auto generated constructors
				internal PathToPrincipalLink(DBILibrary.DBI_PathToRow rootPath, DBILibrary.DBI_Column c) : base(rootPath, c) { }
				protected override DBILibrary.DBI_PathToRow NewPathToRow(DBILibrary.DBI_Table rootTableSchema, DBILibrary.DBI_Column[] columns) {
					return new PathToPrincipalRow(rootTableSchema, columns);
				}
			}

			// Construct a DBI_Path accessor to embellish a DBI_Path with a known target with any referencing paths that may exist
			public class LinkToPrincipal {
				#region Table Columns
				public readonly PathToPrincipalRow Id;
				#endregion
				#region Referencing Tables
				#endregion

				/// <summary>
				/// Builds a single Principal row path, reached through Principal.Id.
				/// </summary>
				public LinkToPrincipal(DBILibrary.DBI_Path referencing_path) {
					Id = new PathToPrincipalRow(referencing_path.PathThroughLinkage(Schema.T.Principal.F.Id));
				}
			}
#endregion TablePrincipal

			// A DBI_Path class for common field paths (does not have a Row), to extend paths with linkage accessors but no columns to select 
			public class PathToField : DBILibrary.DBI_Path {
				#region No Columns
				/// <summary>
				/// With the error flag set, using this member through a PathToField reference fails
				/// to compile. Because it hides the base member with new, access through a DBI_Path
				/// reference still reaches the base property.
				/// </summary>
				[Obsolete("This field is not a linkage field", true)]
				new public PathToField PathToReferencedRow {
					get {
						return null;
					}
				}
				#endregion
				#region Extension to linked row
				/// <summary>
				/// A plain field path cannot go on to a row, but L still lets it be joined to User
				/// or Principal.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				LAccessor _L;
				#endregion
				internal PathToField (DBILibrary.DBI_PathToRow rootPath, DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
			}
			/// <summary>
			/// Holds the path and the link caches that LAccessor fills on demand.
			/// </summary>
			public class LAccessorBase {
				protected readonly DBILibrary.DBI_Path BasePath;
				protected PathClass.LinkToUser _User;
				protected PathClass.LinkToPrincipal _Principal;
				// Auto generated constructor
				protected LAccessorBase(DBILibrary.DBI_Path basePath) {
					BasePath = basePath;
				}
			}
			public class LAccessor : LAccessorBase {
				public LAccessor(DBILibrary.DBI_Path this_path) : base(this_path) {}
				#region Table Links
				/// <summary>
				/// Built from BasePath on first read and reused by this accessor afterwards.
				/// </summary>
				public PathClass.LinkToUser User {
					get {
						if (_User == null) {
							_User = new PathClass.LinkToUser(BasePath);
						}
						return _User;
					}
				}
				/// <summary>
				/// Lazily creates the Principal link from BasePath, once per accessor.
				/// </summary>
				public PathClass.LinkToPrincipal Principal {
					get {
						if (_Principal == null) {
							_Principal = new PathClass.LinkToPrincipal(BasePath);
						}
						return _Principal;
					}
				}
				#endregion
			}

		}
#endregion PathAccessorClasses
		#endregion Datasets
		/// <summary>
		/// Schema is assigned before Path in textual order. PathClass reads SchemaClass.Instance
		/// directly, so its setup does not depend on that order.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public static readonly PathClass Path = PathClass.Instance;

		#region DataSetInitializations
		/// <summary>
		/// The error flag blocks compile-time calls only; creation by reflection still reaches this
		/// constructor, which runs CommonCTOR like the others.
		/// </summary>
		[System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsUser_1_1_4_2() {
			CommonCTOR();
		}

		/// <summary>
		/// Connects to a client, passing the shared schema to the base.
		/// </summary>
		public dsUser_1_1_4_2(XAFClient db)
			: base((DBI_Database)Schema, db) {
			CommonCTOR();
		}
		/// <summary>
		/// Same setup as the client constructor, but bound to a server.
		/// </summary>
		public dsUser_1_1_4_2(DBILibrary.IServer server)
			: base((DBI_Database)Schema, server) {
			CommonCTOR();
		}
		/// <summary>
		/// InitClass runs first. Then handlers clear the cached T and DT when tables are added or
		/// removed, and V when DataVariables change, because those accessors hold references taken
		/// when they were built.
		/// </summary>
		internal void CommonCTOR() {
			InitClass();
			Tables.CollectionChanged += (sender, ea) => {
				_T = null;
				_DT = null;
			};
			DataVariables.CollectionChanged += (sender, ea) => {
				_V = null;
			};
		}
		/// <summary>
		/// With EnforceConstraints false, System.Data does not check unique and foreign-key
		/// constraints as rows change. These values are set before base.InitClass is called.
		/// </summary>
		protected override void InitClass() {
			DataSetName = "dsUser_1_1_4_2";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}
		#endregion

		private bool ShouldSerializeUser() { return false; }
		private bool ShouldSerializePrincipal() { return false; }
		/// <summary>
		/// Built on first read and cleared whenever the table collection changes.
		/// </summary>
		public TAccessor T {get {
					if (_T == null) {
						_T = new TAccessor(this);
					}
					return _T;
				}}
				private TAccessor _T;
				/// <summary>
				/// Looks up both tables by name when built. The DataTableCollection name indexer
				/// returns null for a missing name, and the cast passes that null through.
				/// </summary>
				public class TAccessor {
					public readonly UserDataTable User;
					public readonly PrincipalDataTable Principal;
					public TAccessor(dsUser_1_1_4_2 this_dataset) {
						User = (UserDataTable)this_dataset.Tables["User"];
						Principal = (PrincipalDataTable)this_dataset.Tables["Principal"];
					}
				}
		/// <summary>
		/// Cached like T and cleared by the same table-collection handler.
		/// </summary>
		public DTAccessor DT {get {
					if (_DT == null) {
						_DT = new DTAccessor(this);
					}
					return _DT;
				}}
				private DTAccessor _DT;
				/// <summary>
				/// Same lookup as TAccessor, but using the table names _DUser and _DPrincipal; a
				/// missing name leaves the field null.
				/// </summary>
				public class DTAccessor {
					public readonly UserDataTable User;
					public readonly PrincipalDataTable Principal;
					public DTAccessor(dsUser_1_1_4_2 this_dataset) {
						User = (UserDataTable)this_dataset.Tables["_DUser"];
						Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
					}
				}
				#region LabelKeyBuilders
		/// <summary>
		/// Has a private constructor and one private static instance. K passes its string to
		/// BuildKey on that instance, and GetContext overrides the context the base builder
		/// receives.
		/// </summary>
		public class LabelKeyBuilder : GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}
			protected override ContextReference GetContext() {
				return ContextReference.New("");
			}
			public static Key K([Context("")] string s) => Instance.BuildKey(s);
			private static LabelKeyBuilder Instance = new LabelKeyBuilder();

		}
		#endregion
		#region ColumnLabelAccessorDataSetBase

		/// <summary>
		/// Takes the dataset but keeps no state and exposes no members.
		/// </summary>
		[Invariant]
		public class VAccessor {
			public VAccessor(dsUser_1_1_4_2 this_dataset) {
			}
		}

		#endregion ColumnLabelAccessorDataSetBase
		private VAccessor _V;
		/// <summary>
		/// Built on first read and cleared by the DataVariables handler in CommonCTOR.
		/// </summary>
		public VAccessor V {
			get {
				if (_V == null) {
					_V = new VAccessor(this);
				}
				return _V;
			}
		}
	}
}
