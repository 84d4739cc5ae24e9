using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
#pragma warning disable IDE0079 // https://github.com/dotnet/roslyn/issues/41640 InvalidOperationException and IndexOutOfRangeException
#nullable enable
namespace Dalsavik.TelvaLix.Database {

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	/// <remarks>
	/// Records Database History.
	/// </remarks>
	[Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[Invariant]
	public partial class dsDatabaseHistory_1_0_0_337 : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Public accessor to variable class instances
		/// </summary>
		private VAccessor? _V;
		/// <summary>
		/// Public accessor to Table class instances
		/// </summary>
		private TAccessor? _T;
		/// <summary>
		/// Public accessor to DataTable class instances
		/// </summary>
		private DTAccessor? _DT;
		/// <summary>
		/// Public accessor to variable class instances
		/// </summary>
		public new VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		/// <summary>
		/// Constructor used internally for DataSets
		/// </summary>
		internal void CommonCTOR() {
			InitClass();
			// Tables added or removed invalidate the cached accessors, which hold direct table
			// references; they are rebuilt on the next access to T or DT.
			Tables.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) { _T = null; _DT = null; };
			// Variables added or removed invalidate the cached variable accessor in the same way.
			DataVariables.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) { _V = null; };
		}

		/// <summary>
		/// Only for use by Clone
		/// </summary>
		[global::System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsDatabaseHistory_1_0_0_337()
			: base() {
			CommonCTOR();
		}

		/// <summary>
		/// Constructor used within application to create instance.
		/// </summary>
		/// <param name="db"></param>
		public dsDatabaseHistory_1_0_0_337(XAFClient db)
			: base(Schema, db) {
			CommonCTOR();
		}

		/// <summary>
		/// Constructor for use in ServicingSoftware scenario
		/// </summary>
		/// <param name="server"></param>
		public dsDatabaseHistory_1_0_0_337(IServer server)
			: base(Schema, server) {
			CommonCTOR();
		}
		/// <summary>
		/// Applies context to the dataset and initializes XSD information
		/// </summary>
		protected override void InitClass() {
			// The name must match the class name so the data set lines up with its schema
			// resource.
			DataSetName = "dsDatabaseHistory_1_0_0_337";
			Prefix = "";
			// Constraints are off on this data set, so loading or editing rows does not enforce
			// keys or relations here.
			EnforceConstraints = false;
			base.InitClass();
		}
		/// <summary>
		/// Public accessor to Table class instances
		/// </summary>
		public new TAccessor? T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		/// <summary>
		/// Public accessor to DataTable class instances
		/// </summary>
		public new DTAccessor? DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		///<summary>
		///Indicates whether the Table "DatabaseHistory" is to be serialized.
		///</summary>
		private bool ShouldSerializeDatabaseHistory() {
			// Returning false keeps the DatabaseHistory table out of designer serialization.
			return false;
		}
		///<summary>
		/// Provides access to the Schema associated with this DataSet
		///</summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		///<summary>
		/// Provides access to useful Paths associated with this DataSet
		///</summary>
		public static readonly PathClass Path = PathClass.Instance;
		#region XADataVariables
		/// <summary>
		/// This class provides access to variables defined in dsDatabaseHistory_1_0_0_337
		/// </summary>
		[Invariant]
		public partial class VAccessor {
			/// <summary>
			/// The constructor does nothing.
			/// </summary>
			public VAccessor(dsDatabaseHistory_1_0_0_337 this_dataset) {
			}
		}
		#endregion
		/// <summary>
		/// This class provides access to Tables defined in this DataSet instance
		/// </summary>
		public partial class TAccessor {
			/// <summary>
			/// Table "DatabaseHistory"
			/// </summary>
			public readonly DatabaseHistoryDataTable DatabaseHistory;
			/// <summary>
			/// The constructor simply assigns the table reference fields.
			/// </summary>
			public TAccessor(dsDatabaseHistory_1_0_0_337 this_dataset) {
				// The cast assumes the table was created by the schema's factory as a
				// DatabaseHistoryDataTable; a table under this name of another type makes the cast
				// throw.
				DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["DatabaseHistory"];
			}
		}

		#region DataTables
		/// <summary>
		/// This class provides access to DataTables defined in this DataSet instance
		/// </summary>
		public partial class DTAccessor {
			/// <summary>
			/// DataTable "DatabaseHistory"
			/// </summary>
			public readonly DatabaseHistoryDataTable DatabaseHistory;
			/// <summary>
			/// The constructor simply assigns the table reference fields.
			/// </summary>
			public DTAccessor(dsDatabaseHistory_1_0_0_337 this_dataset) {
				// The typed DataTable is looked up under the name "_DDatabaseHistory", while
				// TAccessor uses "DatabaseHistory"; the two accessors resolve tables by different
				// names.
				DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["_DDatabaseHistory"];
			}
		}
		#endregion

		#region Table of DatabaseHistoryDataTable
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public partial class DatabaseHistoryDataTable : DBIDataTable {
			/// <summary>
			/// This property provides access to this table's Field Columns.
			/// </summary>
			private FAccessor? _F;
			/// <summary>
			/// Creates a new instance of DatabaseHistoryDataTable.
			/// </summary>
			internal DatabaseHistoryDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns come from the schema definition, so the table shape always follows the
				// schema rather than the database it is filled from.
				Schema.InitColumns(this);
				// Any change to the column set drops the cached column accessor, which holds
				// direct column references.
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) { _F = null; };
			}
			/// <summary>
			/// Provide reference to a FAccessor to access DataColumns
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Overrides DataTable.CreateInstance()
			/// </summary>
			protected override DataTable CreateInstance() {
				// Clones and copies made by DataTable get the same schema and server as this
				// table, so they keep typed rows.
				return new DatabaseHistoryDataTable(Schema, Server);
			}
			/// <summary>
			/// Gets the number of DataRows in the DataRowCollection.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// Gets the DataRow at the index specified.
			/// </summary>
			public DatabaseHistoryRow this[int index] {
				get {
					// Index must be within 0 to Count - 1; otherwise Rows throws.
					return((DatabaseHistoryRow)(Rows[index]));
				}
			}
			/// <summary>
			/// Adds a DataRow to the DataRowCollection.
			/// </summary>
			public void AddDatabaseHistoryRow(DatabaseHistoryRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Creates and returns a new DataRow with a new list of values.
			/// </summary>
			public DatabaseHistoryRow AddNewDatabaseHistoryRow() {
				// Rows are created through the database object rather than NewRow, so any
				// base-table rows are created with it; the table must belong to a DBDataSet or the
				// cast throws.
				return (DatabaseHistoryRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory);
			}

			/// <summary>
			/// Overrides DataTable.NewRowFromBuilder
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new DatabaseHistoryRow(builder);
			}
			/// <summary>
			/// Overrides DataTable.GetRowType
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(DatabaseHistoryRow);
			}
			/// <summary>
			/// Removes a DataRow from the DataRowCollection.
			/// </summary>
			public void RemoveDatabaseHistoryRow(DatabaseHistoryRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {

				/// <summary>
				/// Columns are found by name on the table, so these are null if the table lacks a
				/// column of that name.
				/// </summary>
				public readonly DBIDataColumn
					Id,
					EntryDate,
					Subject,
					Description;
				// Constructor assigns references based on names
				public FAccessor(DatabaseHistoryDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
					Subject = (DBIDataColumn)t.Columns["Subject"];
					Description = (DBIDataColumn)t.Columns["Description"];
				}
			}
		}
		#endregion
		#region Row of DatabaseHistoryRow
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public partial class DatabaseHistoryRow : DataRow {
			private FAccessor? _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal DatabaseHistoryRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// This class provides programmatic access to the fields of DatabaseHistory.
			/// </summary>
			[Invariant]
			public partial class FAccessor {
				private readonly DatabaseHistoryDataTable this_table;
				private readonly DatabaseHistoryRow this_row;
				// Assigns references based on parent DataTable's column references
				public FAccessor(DatabaseHistoryRow this_row) {
					// The row must already belong to a DatabaseHistoryDataTable; a detached row
					// has no such table and the cast fails.
					this_table = (DatabaseHistoryDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Value of field "Id". May not be set to null.
				/// </summary>
				public Guid Id {
					get {
						// Values are converted through the schema column's effective type rather
						// than cast directly, so stored values in another representation still
						// come back as Guid. Id has no setter.
						return (Guid)((TypedObject)dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Value of field "EntryDate". May not be set to null.
				/// </summary>
				public DateTime EntryDate {
					get {
						// Converted through the schema column type like Id; the setter writes the
						// value into the row unchanged.
						return (DateTime)((TypedObject)dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.EntryDate).EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(DateTime));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				/// <summary>
				/// Value of field "Subject". May not be set to null.
				/// </summary>
				public string Subject {
					get {
						// Same conversion for Subject; the summary says null may not be stored.
						return (String)((TypedObject)dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.Subject).EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string));
					}
					set {
						this_table.F.Subject[this_row] = value;
					}
				}
				/// <summary>
				/// Value of field "Description". May not be set to null.
				/// </summary>
				public string Description {
					get {
						return (String)((TypedObject)dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.Description).EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string));
					}
					set {
						this_table.F.Description[this_row] = value;
					}
				}
			}
		}
		#endregion


		#region Schema
		/// <summary>
		/// This class represents the schema associated with dsDatabaseHistory_1_0_0_337.
		/// </summary>
		[Invariant]
		public partial class SchemaClass : DBI_Database {
			private readonly DBI_DatabaseHistory __DatabaseHistory;
			#region DatabaseHistory
			/// <summary>
			/// Table assocated with dsDatabaseHistory_1_0_0_337 root table DatabaseHistory
			/// </summary>
			public class DBI_DatabaseHistory : DBI_Table {
				/// <summary>
				/// Provides access to variables storing direct references to Field columns.
				/// </summary>
				public FAccessor F;
				#region Strongly Named Column Variables
				private DBI_Column __Id;
				private DBI_Column __EntryDate;
				private DBI_Column __Subject;
				private DBI_Column __Description;
				#endregion
				internal DBI_DatabaseHistory() : base("DatabaseHistory", (tableSchema, s) => { return new DatabaseHistoryDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// This method completes the schema, binding var variable references to table columns
				/// </summary>
				public override void SetupVariables() {
					// Column lookup is by name; a column missing from the schema resource leaves
					// the field null, and the matching F property then returns null.
					__Id = Columns["Id"];
					__EntryDate = Columns["EntryDate"];
					__Subject = Columns["Subject"];
					__Description = Columns["Description"];
					// F is built after the columns are bound; since it is a struct holding the
					// table, its properties read the current column fields on every call.
					F = new FAccessor(this);
				}
				/// <summary>
				/// This class provides programmatic access to the fields associated with dsDatabaseHistory_1_0_0_337.DatabaseHistory.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					private readonly DBI_DatabaseHistory this_table;
					// "Constructor": Stores reference to Table object for use by following properties.
					public FAccessor(DBI_DatabaseHistory this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Returns schema definition for dsDatabaseHistory_1_0_0_337 table DatabaseHistory's column Id
					/// </summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Returns schema definition for dsDatabaseHistory_1_0_0_337 table DatabaseHistory's column EntryDate
					/// </summary>
					public DBI_Column EntryDate {
						get {
							return this_table.__EntryDate;
						}
					}
					/// <summary>
					/// Returns schema definition for dsDatabaseHistory_1_0_0_337 table DatabaseHistory's column Subject
					/// </summary>
					public DBI_Column Subject {
						get {
							return this_table.__Subject;
						}
					}
					/// <summary>
					/// Returns schema definition for dsDatabaseHistory_1_0_0_337 table DatabaseHistory's column Description
					/// </summary>
					public DBI_Column Description {
						get {
							return this_table.__Description;
						}
					}
				}
			}
			#endregion
			/// <summary>
			/// This instance variable of the DataSet schema class is assigned to a new SchemaClass instance when it is initialized.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();
			private readonly TAccessor _T;
			private readonly VAccessor vstruct;
			/// <summary>
			/// The constructor of the SchemaClass initializes the schema.
			/// </summary>
			private SchemaClass() {
				// The accessors only store a reference to this schema, so creating them before the
				// table exists is fine; their properties read __DatabaseHistory lazily.
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__DatabaseHistory = new DBI_DatabaseHistory();
				// The table has to be in Tables before CompleteDBI runs, because SetupVariables
				// looks columns up by name.
				Tables.Add(__DatabaseHistory);

				// The schema is completed from an embedded resource of the executing assembly, so
				// the resource must stay in the same assembly as this class; the table must be
				// added to Tables first so it can be bound to its definition.
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsDatabaseHistory_1_0_0_337.xafdb", typeof(dsDatabaseHistory_1_0_0_337));
			}
			/// <summary>
			/// Provides access to variables storing direct references to Table objects
			/// </summary>
			public TAccessor T {
				get {
					return _T;
				}
			}
			/// <summary>
			/// Provides access to variables storing direct references to Variable objects
			/// </summary>
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			/// <summary>
			/// This struct provides access to table schema objects.
			/// </summary>
			public struct TAccessor {
				private readonly SchemaClass this_schema;
				/// <summary>
				/// This "constructor" simply stores the reference schema object for use by the access properties.
				/// </summary>
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}

				/// <summary>
				/// Returns schema object for dsDatabaseHistory_1_0_0_337's DatabaseHistory table
				/// </summary>
				public DBI_DatabaseHistory DatabaseHistory {
					get {
						return this_schema.__DatabaseHistory;
					}
				}
			}
			/// <summary>
			/// This struct provides access to variable schema objects defined in this DataSet.
			/// </summary>
			public struct VAccessor {
				private readonly SchemaClass this_schema;
				/// <summary>
				/// This "constructor" simply stores the reference schema object for use by the access properties.
				/// </summary>
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
		}
		#endregion
		#region PathClass
		/// <summary>
		/// This singleton class provides access to all DBI_Paths defined in this DataSet.
		/// </summary>
		[Invariant]
		public partial class PathClass {
			/// <summary>
			/// Returns the Path Accessor for Table root path DatabaseHistory
			/// </summary>
			public readonly TAccessor T;
			/// <summary>
			/// This class represents the root Path for path-to-field navigation for table DatabaseHistory
			/// </summary>
			[Invariant]
			public class PathToDatabaseHistoryRow : DBI_PathToRow {
				private FAccessor? _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToDatabaseHistoryRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToDatabaseHistoryRow(DBI_Table t) : base(t) { }
				internal PathToDatabaseHistoryRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// This class provides access to all DBI_Paths defined for table DatabaseHistory
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToDatabaseHistoryRow _BasePath;
					public FAccessor(PathToDatabaseHistoryRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Returns path Path.T.DatabaseHistory.F.Id
					/// </summary>
					public PathToField Id {
						get {
							// Each path is created once and cached on the base path, so repeated
							// access returns the same PathToField instance.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns path Path.T.DatabaseHistory.F.EntryDate
					/// </summary>
					public PathToField EntryDate {
						get {
							if (_BasePath._EntryDate == null)
								_BasePath._EntryDate = new PathToField(_BasePath, dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.EntryDate);
							return _BasePath._EntryDate;
						}
					}
					/// <summary>
					/// Returns path Path.T.DatabaseHistory.F.Subject
					/// </summary>
					public PathToField Subject {
						get {
							if (_BasePath._Subject == null)
								_BasePath._Subject = new PathToField(_BasePath, dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.Subject);
							return _BasePath._Subject;
						}
					}
					/// <summary>
					/// Returns path Path.T.DatabaseHistory.F.Description
					/// </summary>
					public PathToField Description {
						get {
							if (_BasePath._Description == null)
								_BasePath._Description = new PathToField(_BasePath, dsDatabaseHistory_1_0_0_337.Schema.T.DatabaseHistory.F.Description);
							return _BasePath._Description;
						}
					}
				}
				private PathToField? _Id;
				private PathToField? _EntryDate;
				private PathToField? _Subject;
				private PathToField? _Description;
			}
			/// <summary>
			/// This class represents a link field for path-to-field navigation for Table DatabaseHistory
			/// </summary>
			[Invariant]
			public class PathToDatabaseHistoryLink : DBI_Path {
				private LAccessor? _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// If this DBI_Path references a linkage, this property provides Paths to the fields of the target table
				/// </summary>
				public new PathToDatabaseHistoryRow.FAccessor F {
					get {
						// Field paths for a link are the field paths of the row reached through
						// the link.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// If this DBI_Path references a linkage, this property provides Paths to the fields of the target table
				/// </summary>
				public new PathToDatabaseHistoryRow PathToReferencedRow {
					get {
						// The cast holds because NewPathToRow below always creates a
						// PathToDatabaseHistoryRow.
						return (PathToDatabaseHistoryRow)base.PathToReferencedRow;
					}
				}
				internal PathToDatabaseHistoryLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDatabaseHistoryRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class provides a structure to access Linkage Paths and Paths based on them
			/// </summary>
			public class LinkToDatabaseHistory {
				public readonly PathToDatabaseHistoryRow
					Id;
				public LinkToDatabaseHistory(DBI_Path referencing_path) {
					// The link path goes through the Id column of the DatabaseHistory schema
					// table.
					Id = new PathToDatabaseHistoryRow(referencing_path.PathThroughLinkage(SchemaClass.Instance.T.DatabaseHistory.F.Id));
				}
			}
			/// <summary>
			/// This class represents a field for path-to-field navigation for Table DatabaseHistory
			/// </summary>
			[Invariant]
			public class PathToField : DBI_Path {
				private LAccessor? _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This property will always return
				/// null because we cannot refine a scalar to be a path to a row.
				/// </summary>
				[Obsolete("This field is not a linkage field", true)]
				public new PathToField? PathToReferencedRow {
					get {
						// Marked obsolete as an error so any use fails to compile; a scalar field
						// has no referenced row.
						return null;
					}
				}
				internal PathToField(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) { }
			}
			/// <summary>
			/// This struct provides access to the base Paths to DataBase's Tables
			/// </summary>
			public struct TAccessor {
				private readonly PathClass this_path;
				/// <summary>
				/// This "constructor" simply stores the path object reference given it.
				/// </summary>
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}

				/// <summary>
				/// Provides Paths for Table DatabaseHistory
				/// </summary>
				public PathToDatabaseHistoryRow DatabaseHistory {
					get {
						return this_path.__pDatabaseHistory;
					}
				}
			}
			/// <summary>
			/// This class provides access to the foreign-link Paths exiting a table
			/// </summary>
			/// <remarks>
			/// This class is used as the base class for both the self-starting path accessor LAccessor and the foreign-link accessors of
			/// path instances, LAccessorPath.
			/// </remarks>
			public class LAccessorBase {
				protected readonly DBI_Path BasePath;
				protected LAccessorBase(DBI_Path basePath) {
					BasePath = basePath;
				}
				protected LinkToDatabaseHistory? _DatabaseHistory;
			}
			#region LAccessor
			/// <summary>
			/// This class provides access to foreign-link Paths exiting tables visited from the root of the DataBase
			/// </summary>
			public class LAccessor : LAccessorBase {
				public LAccessor(DBI_Path this_path)
					: base(this_path) { }
				/// <summary>
				/// Provides Linkage Paths
				/// </summary>
				public LinkToDatabaseHistory DatabaseHistory {
					get {
						// Created on first use and cached per accessor.
						if (_DatabaseHistory == null)
							_DatabaseHistory = new LinkToDatabaseHistory(BasePath);
						return _DatabaseHistory;
					}
				}
			}
			#endregion LAccessor
			/// <summary>
			/// This instance variable of the Path Accessor singleton class is assigned to a new PathClass instance when it is initialized.
			/// </summary>
			public static readonly PathClass Instance = new PathClass();
			/// <summary>
			/// This field initializer reads SchemaClass.Instance, so the schema singleton is
			/// created and completed before any path exists.
			/// </summary>
			private readonly PathToDatabaseHistoryRow __pDatabaseHistory = new PathToDatabaseHistoryRow(SchemaClass.Instance.T.DatabaseHistory);
			/// <summary>
			/// This constructor is invoked exactly once to provide data binding access to Paths.
			/// </summary>
			private PathClass() {
				T = new TAccessor(this);
			}
		}
		#endregion
		#region Support Data Members
		/// <summary>
		/// This class determines the key for and formats controller messages
		/// </summary>
		public class LabelKeyBuilder : GeneralKeyBuilder {

			private LabelKeyBuilder() : base() {
			}
			/// <summary>
			/// Retrieves our context literal string.
			/// </summary>
			/// <returns>The ContextReference instance from the string literal passed in.</returns>
			protected override ContextReference GetContext() {
				// The empty context makes keys from K share a single context.
				return ContextReference.New("");
			}
			/// <summary>
			/// Returns a key for key. Builds a key with a context of "" (empty). The passed in arguments are
			/// converted to strings and concatenated.
			/// </summary>
			/// <param name="s">A text string</param>
			/// <returns>A key for use by the application</returns>
			public static Key K([Context("")] string s) {
				// Arguments are turned into keys through the one shared builder instance.
				return Instance.BuildKey(s);
			}
			/// <summary>
			/// This instance of the class is shared to build messages.
			/// </summary>
			private static readonly LabelKeyBuilder Instance = new LabelKeyBuilder();
		}

		#endregion
	}
}
#nullable restore
#pragma warning restore IDE0079 // https://github.com/dotnet/roslyn/issues/41640 InvalidOperationException and IndexOutOfRangeException
