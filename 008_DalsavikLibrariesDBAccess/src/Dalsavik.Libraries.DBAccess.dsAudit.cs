using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::Dalsavik.Libraries.Translation.Invariant]
	public class dsAudit : XAFDataSet {
		private VAccessor _V;
		private TAccessor _T;
		private DTAccessor _DT;
		/// <summary>
		/// Created lazily and cleared when DataVariables changes.
		/// </summary>
		public VAccessor V {
			get {
				if (_V==null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		internal void CommonCTOR() {
			this.InitClass();

			// We do the following two handlers so that we install new instances of the Accessor objects
			// when the Tables collection or DataVariables collection is modified.
			this.Tables.CollectionChanged += delegate(object sender,CollectionChangeEventArgs ea) {
				// The accessors copy table references when they are built. Clearing them here
				// makes the next T or DT read rebuild them against the current Tables collection.
				_T = null;
				_DT = null;
			} ;
			this.DataVariables.CollectionChanged += delegate(object sender,CollectionChangeEventArgs ea) {
				// VAccessor is rebuilt on next access after DataVariables changes, in the same way
				// as T and DT.
				_V = null;
			} ;
		}

		/// <summary>
		/// Marked obsolete with error set to true, so any source call fails to compile.
		/// DataSet.Clone reaches it through reflection, which the attribute does not block.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.",true)]
		public dsAudit() {
			// a special backdoor for DataSet.Clone to use.
			this.CommonCTOR();
		}
		public dsAudit(XAFClient db) : base(Schema,db) {
			this.CommonCTOR();
		}
		public dsAudit(IServer server) : base(Schema,server) {
			this.CommonCTOR();
		}
		protected override void InitClass() {
			this.DataSetName = "dsAudit";
			this.Prefix = "";
			// Constraints are not checked while rows are loaded or edited in this set.
			this.EnforceConstraints = false;
			base.InitClass();
		}
		public TAccessor T {
			get {
				if (_T==null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		public DTAccessor DT {
			get {
				if (_DT==null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		/// <summary>
		/// Returning false means the designer never writes this table out as a serializable
		/// property.
		/// </summary>
		private bool ShouldSerialize__Audit() {
			return false;
		}

		// The single instance of the Schema that describes table and column names, types and mappings to the database.
		public static readonly SchemaClass Schema = SchemaClass.Instance;

		// The single instance of the Path that describes the tables and links with some similarity to the Schema class.
		public static readonly PathClass Path = PathClass.Instance;

		[Invariant]
		public class VAccessor {
			public VAccessor(dsAudit this_dataset) {
			}
		}
		// The class that provides readonly access to the table objects of an actual instance of a dsSomething
		public class TAccessor {
			public readonly __AuditDataTable __Audit;
			public TAccessor(dsAudit this_dataset) {
				this.__Audit = (__AuditDataTable)this_dataset.Tables["__Audit"];
			}
		}
		public class DTAccessor {
			public readonly __AuditDataTable __Audit;
			public DTAccessor(dsAudit this_dataset) {
				// Looks up the table named "_D__Audit", not "__Audit". If the data set has no
				// table by that name, the indexer returns null, the cast passes the null through,
				// and this field stays null.
				this.__Audit = (__AuditDataTable)this_dataset.Tables["_D__Audit"];
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class __AuditDataTable : DBIDataTable {
			private FAccessor _F;
			internal __AuditDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema,s) {
				this.Schema.InitColumns(this);
				// We do the following handler so that we install a new instance of the Accessor objects
				// when the Columns collection is modified.
				this.Columns.CollectionChanged += delegate(object sender,CollectionChangeEventArgs ea) {
					// FAccessor keeps the DataColumn objects it found when it was built, so any
					// change to Columns drops it and the next F read looks the columns up again.
					_F = null;
				} ;
			}
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				// Clone and Copy call this, so the new table is built with the same schema and
				// server. InitColumns then runs in its constructor.
				return new __AuditDataTable(Schema,Server);
			}

			/// <summary>
			///Gets the number of rows in the table
			///</summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			///Gets the row at the specified index.
			///</summary>
			public __AuditRow this[int index] {
				get {
					// An index outside 0..Count-1 throws from the Rows indexer.
					return ((__AuditRow)(this.Rows[index]));
				}
			}

			/// <summary>
			///Adds a __Audit row to the DataTable.
			///</summary>
			public void Add__AuditRow(__AuditRow row) {
				// A row that already belongs to a table cannot be added again, and
				// DataRowCollection.Add throws.
				this.Rows.Add(row);
			}

			/// <summary>
			///Add a new __Audit row to the DataTable.  The values for any columns that are not of type Nullable are
			///set to the C#/.NET standard default values. Nullable columns are initialized to null.
			///</summary>
			public __AuditRow AddNew__AuditRow() {
				// The owning DataSet must be a DBDataSet. A detached table has a null DataSet,
				// which fails on the DB access.
				return (__AuditRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet,dsAudit.Schema.T.__Audit);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new __AuditRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(__AuditRow);
			}

			/// <summary>
			///Remove a __Audit row from the DataTable.
			///</summary>
			public void Remove__AuditRow(__AuditRow row) {
				// Rows.Remove detaches the row immediately instead of marking it deleted, so no
				// delete is recorded for it.
				this.Rows.Remove(row);
			}

			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn EntryDate;
				public readonly DBIDataColumn SessionID;
				public readonly DBIDataColumn UserName;
				public readonly DBIDataColumn Table;
				public readonly DBIDataColumn RecordID;
				public readonly DBIDataColumn Operation;
				public readonly DBIDataColumn OriginalsOfChangedColumns;
				public FAccessor(__AuditDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
					this.SessionID = (DBIDataColumn)t.Columns["SessionID"];
					this.UserName = (DBIDataColumn)t.Columns["UserName"];
					this.Table = (DBIDataColumn)t.Columns["Table"];
					this.RecordID = (DBIDataColumn)t.Columns["RecordID"];
					this.Operation = (DBIDataColumn)t.Columns["Operation"];
					this.OriginalsOfChangedColumns = (DBIDataColumn)t.Columns["OriginalsOfChangedColumns"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class __AuditRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal __AuditRow(DataRowBuilder rb) : base(rb) {
			}
			[Invariant]
			public class FAccessor {
				private readonly __AuditDataTable this_table;
				private readonly __AuditRow this_row;
				public FAccessor(__AuditRow this_row) {
					// The table is captured once from the row, so later reads go through that
					// table's column accessors.
					this_table = (__AuditDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Id has a getter only, so this accessor cannot assign it. The stored
						// value is converted through the column's effective type before the cast.
						return (System.Guid)dsAudit.Schema.T.__Audit.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				}
				public System.DateTime EntryDate {
					get {
						return (System.DateTime)dsAudit.Schema.T.__Audit.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row],typeof(System.DateTime));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				public string SessionID {
					get {
						return (System.String)dsAudit.Schema.T.__Audit.F.SessionID.EffectiveType.GenericAsNativeType(this_table.F.SessionID[this_row],typeof(System.String));
					}
					set {
						this_table.F.SessionID[this_row] = value;
					}
				}
				public string UserName {
					get {
						return (System.String)dsAudit.Schema.T.__Audit.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row],typeof(System.String));
					}
					set {
						this_table.F.UserName[this_row] = value;
					}
				}
				public string Table {
					get {
						return (System.String)dsAudit.Schema.T.__Audit.F.Table.EffectiveType.GenericAsNativeType(this_table.F.Table[this_row],typeof(System.String));
					}
					set {
						this_table.F.Table[this_row] = value;
					}
				}
				public System.Guid RecordID {
					get {
						return (System.Guid)dsAudit.Schema.T.__Audit.F.RecordID.EffectiveType.GenericAsNativeType(this_table.F.RecordID[this_row],typeof(System.Guid));
					}
					set {
						this_table.F.RecordID[this_row] = value;
					}
				}
				public string Operation {
					get {
						return (System.String)dsAudit.Schema.T.__Audit.F.Operation.EffectiveType.GenericAsNativeType(this_table.F.Operation[this_row],typeof(System.String));
					}
					set {
						this_table.F.Operation[this_row] = value;
					}
				}
				public string OriginalsOfChangedColumns {
					get {
						return (System.String)dsAudit.Schema.T.__Audit.F.OriginalsOfChangedColumns.EffectiveType.GenericAsNativeType(this_table.F.OriginalsOfChangedColumns[this_row],typeof(System.String));
					}
					set {
						this_table.F.OriginalsOfChangedColumns[this_row] = value;
					}
				}
			}
		}
		// The class that describes the database to which the DataSets refer.
		[Invariant]
		public class SchemaClass : DBI_Database {
			private DBI___Audit ____Audit;

			// The constructor for a Schema class must arrange to load the .XAFDB file and make sure
			// that all the names in the DBI hierarchy refer to the correct "assembly definition"
			// names (assembly properties) and/or refer to a class generated from the XAFDB
			private SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				____Audit = new DBI___Audit();
				this.Tables.Add(____Audit);
				// The table is added to Tables before CompleteDBI runs, so the table is already
				// part of the schema when the definition file is applied.
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(),"manifest://localhost/Dalsavik/Libraries/DBAccess/__Audit.xafdb",typeof(dsAudit));
			}
			private TAccessor _T;
			public TAccessor T {
				get {
					return _T;
				}
			}
			private VAccessor vstruct;
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			/// <summary>
			/// Built once when the type is first used. dsAudit.Schema and the PathClass field below
			/// both read this instance.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();

			// The DBI types for Tables (extended XAFDB table concept with runtime support for creation of DBDataTables
			// and DBDataRows), actually they could all be just XAFDB.XAFDBTableData but we want to distinguish
			// them in DBILibrary.
			public class DBI___Audit : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __EntryDate;
				private DBI_Column __SessionID;
				private DBI_Column __UserName;
				private DBI_Column __Table;
				private DBI_Column __RecordID;
				private DBI_Column __Operation;
				private DBI_Column __OriginalsOfChangedColumns;
				/// <summary>
				/// The delegate is the factory the table schema uses to create the strongly typed
				/// DataTable for a server.
				/// </summary>
				internal DBI___Audit() : base("__Audit", delegate(DBI_Table tableSchema,IServer s) {
					return new __AuditDataTable(tableSchema,s);
				}
) {}
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__EntryDate = Columns["EntryDate"];
					__SessionID = Columns["SessionID"];
					__UserName = Columns["UserName"];
					__Table = Columns["Table"];
					__RecordID = Columns["RecordID"];
					__Operation = Columns["Operation"];
					__OriginalsOfChangedColumns = Columns["OriginalsOfChangedColumns"];
					// Until this runs, F is a default struct with a null table reference, so
					// reading any of its column properties throws NullReferenceException.
					F = new FAccessor(this);
				}
				/// <summary>
				///Represents the DBILibrary.DBI_Column objects with short-hand field-access syntax for compiled-in expressions
				///</summary>
				[Invariant]
				public struct FAccessor {
					private DBI___Audit this_table;
					public FAccessor(DBI___Audit this_table) {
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
					public DBI_Column SessionID {
						get {
							return this_table.__SessionID;
						}
					}
					public DBI_Column UserName {
						get {
							return this_table.__UserName;
						}
					}
					public DBI_Column Table {
						get {
							return this_table.__Table;
						}
					}
					public DBI_Column RecordID {
						get {
							return this_table.__RecordID;
						}
					}
					public DBI_Column Operation {
						get {
							return this_table.__Operation;
						}
					}
					public DBI_Column OriginalsOfChangedColumns {
						get {
							return this_table.__OriginalsOfChangedColumns;
						}
					}
				}
			}

			public struct TAccessor {
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI___Audit __Audit {
					get {
						return this_schema.____Audit;
					}
				}
			}
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
		}

		[Invariant]
		public class PathClass {
			public readonly TAccessor T;

			private PathClass() {
				T = new TAccessor(this);
			}
			public static readonly PathClass Instance = new PathClass();

			// The Path object that provides everything you need to represent the statically-known table __Audit
			private PathTo__AuditRow __p__Audit = new PathTo__AuditRow(SchemaClass.Instance.T.__Audit);
			[Invariant]
			public class PathTo__AuditRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F==null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathTo__AuditRow(DBI_Table t,DBI_Column[] cols) : base(t, cols) {
				}
				internal PathTo__AuditRow(DBI_Table t) : base(t) {
				}
				internal PathTo__AuditRow(DBI_PathToRow p) : base(p) {
				}
				private PathToField _Id;
				private PathToField _EntryDate;
				private PathToField _SessionID;
				private PathToField _UserName;
				private PathToField _Table;
				private PathToField _RecordID;
				private PathToField _Operation;
				private PathToField _OriginalsOfChangedColumns;
				[Invariant]
				public class FAccessor {
					private readonly PathTo__AuditRow _BasePath;
					public FAccessor(PathTo__AuditRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							// Each field path is created on first request and stored on the base
							// path, so repeated reads return the same PathToField object.
							if (_BasePath._Id==null) {
								_BasePath._Id = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField EntryDate {
						get {
							if (_BasePath._EntryDate==null) {
								_BasePath._EntryDate = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.EntryDate);
							}
							return _BasePath._EntryDate;
						}
					}
					public PathToField SessionID {
						get {
							if (_BasePath._SessionID==null) {
								_BasePath._SessionID = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.SessionID);
							}
							return _BasePath._SessionID;
						}
					}
					public PathToField UserName {
						get {
							if (_BasePath._UserName==null) {
								_BasePath._UserName = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.UserName);
							}
							return _BasePath._UserName;
						}
					}
					public PathToField Table {
						get {
							if (_BasePath._Table==null) {
								_BasePath._Table = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.Table);
							}
							return _BasePath._Table;
						}
					}
					public PathToField RecordID {
						get {
							if (_BasePath._RecordID==null) {
								_BasePath._RecordID = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.RecordID);
							}
							return _BasePath._RecordID;
						}
					}
					public PathToField Operation {
						get {
							if (_BasePath._Operation==null) {
								_BasePath._Operation = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.Operation);
							}
							return _BasePath._Operation;
						}
					}
					public PathToField OriginalsOfChangedColumns {
						get {
							if (_BasePath._OriginalsOfChangedColumns==null) {
								_BasePath._OriginalsOfChangedColumns = new PathToField(_BasePath,dsAudit.Schema.T.__Audit.F.OriginalsOfChangedColumns);
							}
							return _BasePath._OriginalsOfChangedColumns;
						}
					}
				}
			}

			// The Path object that provides everything you need to represent linkage to the statically-known table __Audit
			[Invariant]
			public class PathTo__AuditLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L==null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathTo__AuditRow.FAccessor F {
					get {
						// Column paths of a link resolve through the row path that the link points
						// at.
						return PathToReferencedRow.F;
					}
				}
				public new PathTo__AuditRow PathToReferencedRow {
					get {
						return (PathTo__AuditRow)base.PathToReferencedRow;
					}
				}
				internal PathTo__AuditLink(DBI_PathToRow rootPath,DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Lets the base class create row paths of the __Audit-specific type, so the cast
				/// in PathToReferencedRow holds.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathTo__AuditRow(rootTableSchema, columns);
				}
			}
			public class LinkTo__Audit {
				public readonly PathTo__AuditRow Id;
				public LinkTo__Audit(DBI_Path referencing_path) {
					// The link follows the referencing path through the Id column of __Audit.
					this.Id = new PathTo__AuditRow(referencing_path.PathThroughLinkage(dsAudit.Schema.T.__Audit.F.Id));
				}
			}
			public class PathToField : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L==null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Hides the base member and fails compilation on use, because a plain field has no
				/// referenced row to follow. If reached by other means it returns null.
				/// </summary>
				[Obsolete("This field is not a linkage field",true)]
				public new PathToField PathToReferencedRow {
					get {
						return null;
					}
				}
				internal PathToField(DBI_PathToRow rootPath,DBI_Column c) : base(rootPath, c) {
				}
			}

			public struct TAccessor {
				private PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				public PathTo__AuditRow __Audit {
					get {
						return this_path.__p__Audit;
					}
				}
			}
			public class LAccessorBase {
				protected readonly DBI_Path BasePath;
				protected LinkTo__Audit ___Audit;
				protected LAccessorBase(DBI_Path basePath) {
					this.BasePath = basePath;
				}
			}
			public class LAccessor : LAccessorBase {
				public LAccessor(DBI_Path this_path) : base (this_path) {
				}
				public LinkTo__Audit __Audit {
					get {
						// Built on first use and then kept for this path.
						if (___Audit==null) {
							___Audit = new LinkTo__Audit(BasePath);
						}
						return ___Audit;
					}
				}
			}
		}
		public class LabelKeyBuilder : GeneralKeyBuilder {
			private LabelKeyBuilder()
			{
			}
			protected override ContextReference GetContext() {
				return ContextReference.New("");
			}
			/// <summary>
			/// The Context attribute marks s as a key source string. Keys are built through the
			/// single private instance below.
			/// </summary>
			public static Key K([Context("")] string s) {
				return LabelKeyBuilder.Instance.BuildKey(s);
			}
			private static readonly LabelKeyBuilder Instance = new LabelKeyBuilder();
		}
	}
}
