using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[global::System.Serializable(), global::System.ComponentModel.DesignerCategoryAttribute("code"), global::System.ComponentModel.ToolboxItem(true), global::Dalsavik.Libraries.Translation.Invariant()]
	public class dsLicense_1_0_10_3 : XAFDataSet {
		/// <summary>
		/// Create an instance of the DBVariableList class which has a property
		/// with the same name as each variable in this dataset.
		/// </summary>
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}

		private VAccessor _V;
		/// <summary>
		/// Support method to reset the _V or _T accessor properties when this dataset's list of variables or tables (respectively) has changed.
		/// </summary>
		internal void CommonCTOR() {
			// InitClass runs before the handlers are attached, so tables created during
			// initialization do not trigger cache resets. The caches are still null at that point
			// anyway.
			InitClass();
			// The table and column accessors are cached, so any change to the Tables collection
			// must drop _T and _DT, and any change to DataVariables must drop _V. Otherwise they
			// would keep handing out references to tables or variables that were removed or
			// replaced.
			this.Tables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _T = null; _DT = null; });
			this.DataVariables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _V = null; });
		}

		/// <summary>
		/// Required method for Designer support, create an instance of XAFDataSet without a specified connection.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsLicense_1_0_10_3() : base() {
			// This constructor is marked obsolete as an error, so it can only be reached by code
			// that bypasses the compiler, such as DataSet.Clone creating the instance through
			// reflection. It still has to run CommonCTOR so the clone gets its caches and
			// handlers.
			this.CommonCTOR();
		}

		/// <summary>
		/// Create an instance of XAFDataSet owned by the specified XAFClient and connecting to the same server as that XAFClient.
		/// This is the most common constructor.
		/// </summary>
		public dsLicense_1_0_10_3(XAFClient db) : base(Schema, db) {
			// Passes the shared static Schema, so every instance of this dataset is built from the
			// one SchemaClass.Instance.
			this.CommonCTOR();
		}

		/// <summary>
		/// Create an instance of XAFDataSet owned by the specified server (no XAFClient).
		/// This makes sense if the server supports multiple connections.
		/// </summary>
		public dsLicense_1_0_10_3(IServer server) : base(Schema, server) {
			this.CommonCTOR();
		}

		/// <summary>
		/// Complete the construction of an instance which was created through an invocation of the default constructor (first in the list).
		/// In practice should never be called, but not made not-virtual to be safe.
		/// </summary>
		protected override void InitClass() {
			this.DataSetName = "dsLicense_1_0_10_3";
			this.Prefix = "";
			// Constraints are off, so rows can be loaded and edited without tripping key or
			// relation checks.
			this.EnforceConstraints = false;
			base.InitClass();
		}

		/// <summary>
		/// Describes all the possible access methods for the tables of this dataset.
		/// </summary>
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}

		TAccessor _T;
		/// <summary>
		/// Access to the variables of this dataset.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class VAccessor {
			public VAccessor(dsLicense_1_0_10_3 this_dataset) {
			}
		}

		/// <summary>
		/// A class defined to allow easy public access to all the tables and their definitions in the database for which this DataSet was defined.
		/// While this class need not be at the outermost level, it is being put there for now simply for convenient access.
		/// </summary>
		public class TAccessor {
			public TAccessor(dsLicense_1_0_10_3 this_dataset) {
				// Tables["License"] returns null when no such table exists, and the cast then
				// yields null. A table of any other type makes the cast throw
				// InvalidCastException.
				this.License = (LicenseDataTable)this_dataset.Tables["License"];
			}

			public readonly LicenseDataTable License;
		}

		/// <summary>
		/// Describes a way of accessing to the dataset using indexing and default values in place of null.
		/// </summary>
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}

		private DTAccessor _DT;
		/// <summary>
		/// Describes all the possible access methods for accessing the dataset using indexing and default values in place of null.
		/// </summary>
		public class DTAccessor {
			public DTAccessor(dsLicense_1_0_10_3 this_dataset) {
				// This looks up the table named "_DLicense", which is separate from the "License"
				// table that T.License uses. The two accessors therefore do not necessarily point
				// at the same rows.
				this.License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
			}

			/// <summary>
			/// A strongly-typed <see cref="T:System.Data.DataTable"/>.
			/// </summary>
			public readonly LicenseDataTable License;
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class LicenseDataTable : DBIDataTable {
			internal LicenseDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new LicenseDataTable.FAccessor(this);
					return _F;
				}
			}
			private LicenseDataTable.FAccessor _F;
			/// <summary>
			/// The constructor that accepts multiple arguments is intended for use by the CreateInstance override so that
			/// a new instance of an instance of a class with no-extra-properties derived directly from DBIDataTable is
			/// constructed just like a new instance of a class that derives from a class with extra properties derived from DBIDataTable.
			/// </summary>
			internal LicenseDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns are created from the schema before the CollectionChanged handler is
				// attached, so building them does not churn the F cache. Any later add or remove
				// of a column resets _F, so cached column references never go stale.
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; });
			}

			protected override DataTable CreateInstance() {
				// Returns the same typed class with the same schema and server, so DataTable.Clone
				// and Copy yield a LicenseDataTable rather than a plain DataTable. Without it, the
				// casts in TAccessor and DTAccessor would fail on copies.
				return new LicenseDataTable(Schema, Server);
			}

			/// <summary>
			/// Gets the number of rows in this table, including any deleted or still being edited.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				// Rows.Count includes rows in the Deleted state, so callers that count live rows
				// must check RowState themselves.
				get {
					return Rows.Count;
				}
			}

			public LicenseRow this[int index] {
				get {
					// The index follows Rows. An index outside 0..Count-1 throws, and deleted rows
					// are still returned.
					return (LicenseRow)(Rows[index]);
				}
			}

			public void AddLicenseRow(LicenseRow row) {
				Rows.Add(row);
			}

			public LicenseRow AddNewLicenseRow() {
				// The new row is created through the owning DB's AddNewRowAndBases rather than
				// NewRow, using the static schema's License table. This requires the table to
				// belong to a DBDataSet with a DB; a detached table makes the cast or the DB
				// access fail.
				return (LicenseRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsLicense_1_0_10_3.Schema.T.License));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// DataTable calls this for every new row, so all rows in this table are
				// LicenseRow. The casts in the indexer and in LicenseRow.FAccessor rely on that.
				return new LicenseRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(LicenseRow);
			}

			public void RemoveLicenseRow(LicenseRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Access to the columns for this table.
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
				/// Each lookup returns null if the table lacks a column of that name. A null is
				/// stored and only fails when the field is used.
				/// </summary>
				public FAccessor(LicenseDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.License = (DBIDataColumn)t.Columns["License"];
					this.ApplicationID = (DBIDataColumn)t.Columns["ApplicationID"];
					this.ApplicationName = (DBIDataColumn)t.Columns["ApplicationName"];
					this.Expiry = (DBIDataColumn)t.Columns["Expiry"];
					this.ExpiryModel = (DBIDataColumn)t.Columns["ExpiryModel"];
					this.ExpiryModelName = (DBIDataColumn)t.Columns["ExpiryModelName"];
					this.LicenseCount = (DBIDataColumn)t.Columns["LicenseCount"];
					this.LicenseModel = (DBIDataColumn)t.Columns["LicenseModel"];
					this.LicenseModelName = (DBIDataColumn)t.Columns["LicenseModelName"];
					this.LicenseID = (DBIDataColumn)t.Columns["LicenseID"];
				}
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class LicenseRow : DataRow {
			public LicenseRow.FAccessor F {
				get {
					if (_F == null)
						_F = new LicenseRow.FAccessor(this);
					return _F;
				}
			}
			private LicenseRow.FAccessor _F;
			internal LicenseRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// This class and the FAccessor properties are available so that dissimilar tables and rows from different schema
			/// can be accessed using callbacks on the language item.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				public FAccessor(LicenseRow this_row) {
					// The table is captured when the accessor is first built. A row that is later
					// detached from this table keeps pointing at the old one through the cached F.
					this.this_table = (LicenseDataTable)(this_row.Table);
					this.this_row = this_row;
				}

				private readonly LicenseDataTable this_table;
				private readonly LicenseRow this_row;

				public Guid Id {
					get {
						// The raw column value is converted by the schema column's EffectiveType
						// into the requested native type. The static schema column drives the
						// conversion, while the instance column from this_table supplies the data.
						return (Guid)(Schema.T.License.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(Guid)));
					}
				}

				public string License {
					get {
						return (string)(Schema.T.License.F.License.EffectiveType.GenericAsNativeType((this_table.F.License[this_row]), typeof(string)));
					}

					set {
						// Setters store the value as given, with no conversion back through
						// EffectiveType. The value must already be in a form the column accepts.
						this_table.F.License[this_row] = value;
					}
				}

				public int ApplicationID {
					get {
						return (int)(Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType((this_table.F.ApplicationID[this_row]), typeof(int)));
					}

					set {
						this_table.F.ApplicationID[this_row] = value;
					}
				}

				public string ApplicationName {
					get {
						return (string)(Schema.T.License.F.ApplicationName.EffectiveType.GenericAsNativeType((this_table.F.ApplicationName[this_row]), typeof(string)));
					}

					set {
						this_table.F.ApplicationName[this_row] = value;
					}
				}

				public DateTime? Expiry {
					get {
						// Expiry is the only nullable value type here, so a missing expiry comes
						// back as null instead of failing the conversion. The non-nullable getters
						// such as ApplicationID or LicenseCount depend on the conversion for a
						// stored null.
						return (DateTime?)(Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType((this_table.F.Expiry[this_row]), typeof(DateTime?)));
					}

					set {
						this_table.F.Expiry[this_row] = value;
					}
				}

				public Int16 ExpiryModel {
					get {
						return (Int16)(Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType((this_table.F.ExpiryModel[this_row]), typeof(Int16)));
					}

					set {
						this_table.F.ExpiryModel[this_row] = value;
					}
				}

				public SimpleKey ExpiryModelName {
					get {
						return (SimpleKey)(Schema.T.License.F.ExpiryModelName.EffectiveType.GenericAsNativeType((this_table.F.ExpiryModelName[this_row]), typeof(SimpleKey)));
					}

					set {
						this_table.F.ExpiryModelName[this_row] = value;
					}
				}

				public long LicenseCount {
					get {
						return (long)(Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType((this_table.F.LicenseCount[this_row]), typeof(long)));
					}

					set {
						this_table.F.LicenseCount[this_row] = value;
					}
				}

				public Int16 LicenseModel {
					get {
						return (Int16)(Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType((this_table.F.LicenseModel[this_row]), typeof(Int16)));
					}

					set {
						this_table.F.LicenseModel[this_row] = value;
					}
				}

				public SimpleKey LicenseModelName {
					get {
						return (SimpleKey)(Schema.T.License.F.LicenseModelName.EffectiveType.GenericAsNativeType((this_table.F.LicenseModelName[this_row]), typeof(SimpleKey)));
					}

					set {
						this_table.F.LicenseModelName[this_row] = value;
					}
				}

				public long LicenseID {
					get {
						return (long)(Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType((this_table.F.LicenseID[this_row]), typeof(long)));
					}

					set {
						this_table.F.LicenseID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// A meta-schema class defines the static table structures for building <see cref="DataSet"/> subclasses. Each such class instantiates
		/// various <see cref="DBI_Table"/> subclasses.
		/// </summary>
		public static readonly dsLicense_1_0_10_3.SchemaClass Schema = dsLicense_1_0_10_3.SchemaClass.Instance;

		/// <summary>
		/// The paths through the schema of this dataset.
		/// </summary>
		public static readonly dsLicense_1_0_10_3.PathClass Path = dsLicense_1_0_10_3.PathClass.Instance;

		/// <summary>
		/// A meta-schema class defines the static table structures for building <see cref="DataSet"/> subclasses. Each such class instantiates
		/// various <see cref="DBI_Table"/> subclasses.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class SchemaClass : DBI_Database {
			/// <summary>
			/// Private, so the only instance is Instance. The accessors are built first, then the
			/// table is added to Tables, and only then is CompleteDBI called, so the completion
			/// step sees the License table. The resource name given to CompleteDBI must match an
			/// embedded resource in the executing assembly.
			/// </summary>
			private SchemaClass() {
				this._T = new TAccessor(this);
				this.vstruct = new VAccessor(this);
				this.__License = new DBI_License();
				Tables.Add(this.__License);
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsLicense_1_0_10_3.xafdb", typeof(dsLicense_1_0_10_3));
			}

			private DBI_License __License;
			/// <summary>
			/// The outer static Schema field reads this, so the single schema is built when the
			/// class is first initialized. It is shared by every dataset instance and every path.
			/// </summary>
			public readonly static dsLicense_1_0_10_3.SchemaClass Instance = new dsLicense_1_0_10_3.SchemaClass();

			public dsLicense_1_0_10_3.SchemaClass.TAccessor T {
				get {
					return _T;
				}
			}

			public dsLicense_1_0_10_3.SchemaClass.VAccessor V {
				get {
					return this.vstruct;
				}
			}

			/// <summary>
			/// A DBI_Table subclass defining the License table schema.
			/// </summary>
			public class DBI_License : DBI_Table {
				internal DBI_License() : base("License", delegate (DBI_Table tableSchema, IServer s) { return new LicenseDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// SetupVariables resolves the column objects by name. F is rebuilt last, so it
				/// wraps a table whose column fields are already filled.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__License = this.Columns["License"];
					this.__ApplicationID = this.Columns["ApplicationID"];
					this.__ApplicationName = this.Columns["ApplicationName"];
					this.__Expiry = this.Columns["Expiry"];
					this.__ExpiryModel = this.Columns["ExpiryModel"];
					this.__ExpiryModelName = this.Columns["ExpiryModelName"];
					this.__LicenseCount = this.Columns["LicenseCount"];
					this.__LicenseModel = this.Columns["LicenseModel"];
					this.__LicenseModelName = this.Columns["LicenseModelName"];
					this.__LicenseID = this.Columns["LicenseID"];
					// FAccessor is a struct holding only the table reference. Copies of F still
					// read the current column fields of this table.
					this.F = new FAccessor(this);
				}

				public FAccessor F;

				[global::Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					/// <summary>
					/// This is a struct, so a default(FAccessor) has a null table and any property
					/// on it throws NullReferenceException.
					/// </summary>
					public FAccessor(DBI_License this_table) {
						this.this_table = this_table;
					}

					private DBI_License this_table;

					/// <summary>
					/// Getter to retrieve typed metadata per column.
					/// </summary>
					public DBI_Column Id {
						get {
							return (this_table.__Id);
						}
					}

					public DBI_Column License {
						get {
							return (this_table.__License);
						}
					}

					public DBI_Column ApplicationID {
						get {
							return (this_table.__ApplicationID);
						}
					}

					public DBI_Column ApplicationName {
						get {
							return (this_table.__ApplicationName);
						}
					}

					public DBI_Column Expiry {
						get {
							return (this_table.__Expiry);
						}
					}

					public DBI_Column ExpiryModel {
						get {
							return (this_table.__ExpiryModel);
						}
					}

					public DBI_Column ExpiryModelName {
						get {
							return (this_table.__ExpiryModelName);
						}
					}

					public DBI_Column LicenseCount {
						get {
							return (this_table.__LicenseCount);
						}
					}

					public DBI_Column LicenseModel {
						get {
							return (this_table.__LicenseModel);
						}
					}

					public DBI_Column LicenseModelName {
						get {
							return (this_table.__LicenseModelName);
						}
					}

					public DBI_Column LicenseID {
						get {
							return (this_table.__LicenseID);
						}
					}

				}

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
			}
			/// <summary>
			/// A way of accessing to instances of the <see cref="DBI_Table"/> subclasses define in the outer SchemaClass. There
			/// is one instance in SchemaClass.Instance...
			/// </summary>
			public struct TAccessor {
				/// <summary>
				/// This is a struct; the default value has no schema, and its License property
				/// throws.
				/// </summary>
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}

				private SchemaClass this_schema;

				/// <summary>
				/// Getter to retrieve schema per table.
				/// </summary>
				public dsLicense_1_0_10_3.SchemaClass.DBI_License License {
					get {
						return (this_schema.__License);
					}
				}

			}
			public struct VAccessor {
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}

				private SchemaClass this_schema;
			}

			private TAccessor _T;
			private VAccessor vstruct;
		}

		/// <summary>
		/// A static class structure in which paths through the schema through row-references hanging off of tables
		/// of the SchemaClass.Instance's list are declared. The main use of this
		/// class is to identify links by field name.
		/// Such "Path" definitions are useful when a generic query generating, sorting, or filtering mechanism is involved.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class PathClass {
			/// <summary>
			/// The root table from which the paths will start. Currently all the attachment points of the
			/// SchemaClass are included here.
			/// </summary>

			public readonly TAccessor T;

			/// <summary>
			/// This field initializer reads SchemaClass.Instance, so creating PathClass forces the
			/// schema to be built first. The License table schema must already be set up at that
			/// point.
			/// </summary>
			private PathToLicenseRow __pLicense = new PathToLicenseRow((DBI_Table)SchemaClass.Instance.T.License);

			private PathClass() {
				T = new TAccessor(this);
			}

			/// <summary>
			/// Instance property to have instance-like access to static variables (perhaps more intuitive use of intellisense)
			/// </summary>
			public readonly static PathClass Instance = new PathClass();

			/// <summary>
			/// A derivation of DBI_PathToRow for the License table.
			/// This path acts as a base for selecting fields or links of that table (class/schema/data).
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToLicenseRow : DBI_PathToRow {
				public PathToLicenseRow.FAccessor F {
					get {
						if (_F == null)
							_F = new PathToLicenseRow.FAccessor(this);
						return _F;
					}
				}
				private PathToLicenseRow.FAccessor _F;
				/// <summary>
				/// The column array form is what NewPathToRow uses to continue a path past a link,
				/// with the columns leading to this row.
				/// </summary>
				internal PathToLicenseRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}

				internal PathToLicenseRow(DBI_Table t) : base(t) {
				}

				internal PathToLicenseRow(DBI_PathToRow p) : base(p) {
				}

				[global::Dalsavik.Libraries.Translation.Invariant()]
				public class FAccessor {
					public FAccessor(PathToLicenseRow basePath) {
						this._BasePath = basePath;
					}

					private readonly PathToLicenseRow _BasePath;
					public PathToField Id {
						get {
							// The cache lives on the base path rather than on this accessor. Every
							// FAccessor created for the same PathToLicenseRow returns the same
							// PathToField object.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.License.F.Id);
							return _BasePath._Id;
						}
					}

					public PathToField License {
						get {
							if (_BasePath._License == null)
								_BasePath._License = new PathToField(_BasePath, Schema.T.License.F.License);
							return _BasePath._License;
						}
					}

					public PathToField ApplicationID {
						get {
							if (_BasePath._ApplicationID == null)
								_BasePath._ApplicationID = new PathToField(_BasePath, Schema.T.License.F.ApplicationID);
							return _BasePath._ApplicationID;
						}
					}

					public PathToField ApplicationName {
						get {
							if (_BasePath._ApplicationName == null)
								_BasePath._ApplicationName = new PathToField(_BasePath, Schema.T.License.F.ApplicationName);
							return _BasePath._ApplicationName;
						}
					}

					public PathToField Expiry {
						get {
							if (_BasePath._Expiry == null)
								_BasePath._Expiry = new PathToField(_BasePath, Schema.T.License.F.Expiry);
							return _BasePath._Expiry;
						}
					}

					public PathToField ExpiryModel {
						get {
							if (_BasePath._ExpiryModel == null)
								_BasePath._ExpiryModel = new PathToField(_BasePath, Schema.T.License.F.ExpiryModel);
							return _BasePath._ExpiryModel;
						}
					}

					public PathToField ExpiryModelName {
						get {
							if (_BasePath._ExpiryModelName == null)
								_BasePath._ExpiryModelName = new PathToField(_BasePath, Schema.T.License.F.ExpiryModelName);
							return _BasePath._ExpiryModelName;
						}
					}

					public PathToField LicenseCount {
						get {
							if (_BasePath._LicenseCount == null)
								_BasePath._LicenseCount = new PathToField(_BasePath, Schema.T.License.F.LicenseCount);
							return _BasePath._LicenseCount;
						}
					}

					public PathToField LicenseModel {
						get {
							if (_BasePath._LicenseModel == null)
								_BasePath._LicenseModel = new PathToField(_BasePath, Schema.T.License.F.LicenseModel);
							return _BasePath._LicenseModel;
						}
					}

					public PathToField LicenseModelName {
						get {
							if (_BasePath._LicenseModelName == null)
								_BasePath._LicenseModelName = new PathToField(_BasePath, Schema.T.License.F.LicenseModelName);
							return _BasePath._LicenseModelName;
						}
					}

					public PathToField LicenseID {
						get {
							if (_BasePath._LicenseID == null)
								_BasePath._LicenseID = new PathToField(_BasePath, Schema.T.License.F.LicenseID);
							return _BasePath._LicenseID;
						}
					}

				}

				private PathToField _Id;
				private PathToField _License;
				private PathToField _ApplicationID;
				private PathToField _ApplicationName;
				private PathToField _Expiry;
				private PathToField _ExpiryModel;
				private PathToField _ExpiryModelName;
				private PathToField _LicenseCount;
				private PathToField _LicenseModel;
				private PathToField _LicenseModelName;
				private PathToField _LicenseID;
			}
			/// <summary>
			/// A path through a link to a License row.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToLicenseLink : DBI_Path {
				internal PathToLicenseLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				/// <summary>
				/// This virtual method is declared in the root class so it can be called by non-typed algorithms.
				/// It supports construction of one-step reference paths only, so type-aware code should call the properly
				/// strongly typed PathToReferencedRow property instead, which in turn calls this method to construct
				/// a continuation path of the correct type (this method is implemented in derived classes so it can
				/// be type-aware)
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// The base class calls this when following a link, so the continuation is
					// typed as PathToLicenseRow and its F exposes the License fields.
					return new PathToLicenseRow(rootTableSchema, columns);
				}

				public PathToLicenseRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast holds because NewPathToRow above always builds a PathToLicenseRow.
				/// </summary>
				public PathToLicenseRow PathToReferencedRow { get { return (PathToLicenseRow)base.PathToReferencedRow; } }
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}

				private LAccessor _L;
			}
			public class LinkToLicense {
				public LinkToLicense(DBI_Path referencing_path) {
					// Each field extends the referencing path through linkage on the named License
					// column, giving one row path per link column. Only Id and License are offered
					// as link targets.
					this.Id = new PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.Id));
					this.License = new PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.License));
				}

				public readonly PathToLicenseRow Id;
				public readonly PathToLicenseRow License;
			}
			public class PathToField : DBI_Path {
				internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}

				private LAccessor _L;

				[System.Obsolete("This field is not a linkage field", true)]
				public PathToField PathToReferencedRow { get { return null; } }
			}
			public struct TAccessor {
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}

				private PathClass this_path;
				public PathToLicenseRow License {
					get {
						return this_path.__pLicense;
					}
				}
			}
			/// <summary>
			/// To support path extension down to linkage attributes.
			/// </summary>
			public class LAccessorBase {
				protected LAccessorBase(DBI_Path basePath) {
					this.BasePath = basePath;
				}

				protected readonly DBI_Path BasePath;
				/// <summary>
				/// Kept in the base class so derived LAccessor types share one cached LinkToLicense
				/// per base path.
				/// </summary>
				protected LinkToLicense _License;
			}
			public class LAccessor : LAccessorBase {
				public LAccessor(DBI_Path this_path) : base(this_path) {
				}

				public LinkToLicense License {
					get {
						if (_License == null)
							_License = new LinkToLicense(BasePath);
						return _License;
					}
				}

			}
		}

		public class LabelKeyBuilder : GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}

			protected override ContextReference GetContext() {
				// Keys built here are always resolved in the "dsMBLabel" translation context.
				return ContextReference.New("dsMBLabel");
			}
			private static readonly LabelKeyBuilder Instance = new LabelKeyBuilder();

			/// <summary>
			/// The Context attribute ties the string argument to the same "dsMBLabel" context that
			/// GetContext returns.
			/// </summary>
			public static Key K([Context("dsMBLabel")] string s) {
				return Instance.BuildKey(s);
			}
		}

		/// <summary>
		/// Returning false keeps the License table out of designer serialization of this dataset.
		/// </summary>
		private bool ShouldSerializeLicense() { return false; }
	}
}
