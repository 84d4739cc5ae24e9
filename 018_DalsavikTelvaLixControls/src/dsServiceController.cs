/*
 * Typed dataset for one table, ServiceController, with nine columns. The static Schema singleton
 * describes that table and caches its column descriptors, and the static Path singleton builds
 * DBI_Path objects from those descriptors. Each dataset instance has lazily built T, DT and V
 * accessors, and change handlers on Tables and DataVariables clear them.
 * ServiceControllerDataTable creates ServiceControllerRow rows and caches its column lookups. A
 * row's F accessor reads each raw value and converts it through the matching schema column's
 * EffectiveType.
 */
using System;
using System.ComponentModel;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Controls {
/// <summary>
/// Every constructor ends by calling CommonCTOR. That is the only place the dataset name, empty
/// prefix and disabled constraint checking are set, and the only place the cache-clearing handlers
/// are attached.
/// </summary>
[Serializable]
[System.ComponentModel.DesignerCategory("code")]
[Invariant]
[System.ComponentModel.ToolboxItem(true)]
public class dsServiceController : XAFDataSet {

	/// <summary>
	/// The constructor ignores its argument and the class holds no state, so V only ever returns an
	/// empty object.
	/// </summary>
	[Invariant]
	public class VAccessor {
		public VAccessor(dsServiceController this_dataset) {
		}
	}
	private VAccessor _V;
	/// <summary>
	/// V is created on first read and shared after that. The DataVariables handler in CommonCTOR
	/// sets _V to null, so the next read creates a new one.
	/// </summary>
	public VAccessor V {
		get {
			if (_V == null)
				_V = new VAccessor(this);
			return _V;
		}
	}

	/// <summary>
	/// InitClass runs before the handlers are attached. Tables changes clear both _T and _DT
	/// because each looks up its table by name only once and keeps it in a readonly field. Without
	/// the reset they would keep pointing at a table that was removed or replaced.
	/// </summary>
	internal void CommonCTOR() {
		InitClass();
		this.Tables.CollectionChanged+=delegate (object sender, CollectionChangeEventArgs ea) {
			this._T = null;
			this._DT = null;
		};
		DataVariables.CollectionChanged+=delegate (object sender, CollectionChangeEventArgs ea) {
			this._V = null;
		};
	}
	[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
	public dsServiceController() {
		CommonCTOR();
	}
			/// <summary>
			/// Both public constructors pass the shared static Schema to the base, so every
			/// instance is described by the same SchemaClass object.
			/// </summary>
			public dsServiceController(XAFClient db)
				: base(Schema, db) {
				CommonCTOR();
			}
			// Constructor taking Server
			public dsServiceController(IServer server)
				: base(Schema, server) {
				CommonCTOR();
			}
	/// <summary>
	/// EnforceConstraints=false means the DataSet does not check unique or foreign key constraints
	/// as rows change. These values are set before base.InitClass runs.
	/// </summary>
	protected override void InitClass() {
		DataSetName="dsServiceController";
		Prefix="";
		EnforceConstraints=false;
		base.InitClass();
	}

	/// <summary>
	/// This is the same object as SchemaClass.Instance. Reading it runs SchemaClass's static
	/// initializer, which builds that single instance.
	/// </summary>
	public static readonly dsServiceController.SchemaClass Schema = SchemaClass.Instance;

	[Invariant]
	public class SchemaClass : DBI_Database {
		/// <summary>
		/// Describes the "ServiceController" table. The delegate passed to the base is the factory
		/// that creates a ServiceControllerDataTable for a given server.
		/// </summary>
		public class DBI_ServiceController : DBI_Table {
			internal DBI_ServiceController():
				base("ServiceController", delegate (DBI_Table tableSchema, IServer s) {return new ServiceControllerDataTable(tableSchema, s);}) {
			}
			/// <summary>
			/// Looks up the nine columns by name and caches them, then creates F. F is a struct, so
			/// until this runs its this_table is null and reading any of its properties throws
			/// NullReferenceException.
			/// </summary>
			public override void SetupVariables() {
				__Id=Columns["Id"];
				__ServiceName=Columns["ServiceName"];
				__DisplayName=Columns["DisplayName"];
				__Description=Columns["Description"];
				__ImagePath=Columns["ImagePath"];
				__StartMode=Columns["StartMode"];
				__DataBaseServer=Columns["DataBaseServer"];
				__DataBaseName=Columns["DataBaseName"];
				__AccountName=Columns["AccountName"];
				F=new FAccessor(this);
			}

		[Invariant]
			public struct FAccessor {
				public DBI_Column Id {
					get {return this_table.__Id;}
				}
				public DBI_Column ServiceName {
					get {return this_table.__ServiceName;}
				}
				public DBI_Column DisplayName {
					get {return this_table.__DisplayName;}
				}
				public DBI_Column Description {
					get {return this_table.__Description;}
				}
				public DBI_Column ImagePath {
					get {return this_table.__ImagePath;}
				}
				public DBI_Column StartMode {
					get {return this_table.__StartMode;}
				}
				public DBI_Column DataBaseServer {
					get {return this_table.__DataBaseServer;}
				}
				public DBI_Column DataBaseName {
					get {return this_table.__DataBaseName;}
				}
				public DBI_Column AccountName {
					get {return this_table.__AccountName;}
				}
				public FAccessor(DBI_ServiceController this_table) {this.this_table=this_table;}
				private DBI_ServiceController this_table;
			}

			public FAccessor F;
			private DBI_Column __Id;
			private DBI_Column __ServiceName;
			private DBI_Column __DisplayName;
			private DBI_Column __Description;
			private DBI_Column __ImagePath;
			private DBI_Column __StartMode;
			private DBI_Column __DataBaseServer;
			private DBI_Column __DataBaseName;
			private DBI_Column __AccountName;
		}
		/// <summary>
		/// The accessor structs are built first. The table is then created and added to Tables
		/// before CompleteDBI, which gets the executing assembly, an embedded resource address and
		/// the dataset type.
		/// </summary>
		private SchemaClass() {
			_T=new TAccessor(this);
			vstruct=new VAccessor(this);
			__ServiceController=new DBI_ServiceController();
			Tables.Add(__ServiceController);
			CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(),"manifest://localhost/Dalsavik/TelvaLix/Controls/Services/ServiceController.xafdb",typeof(dsServiceController));
		}
		public struct TAccessor {
			public TAccessor(SchemaClass this_schema) {this.this_schema=this_schema;}
			public DBI_ServiceController ServiceController {
				get {return this_schema.__ServiceController;}
			}
			private SchemaClass this_schema;
		}
		private TAccessor _T;
		public TAccessor T {
			get {return _T;}
		}

		public struct VAccessor {
			public VAccessor(SchemaClass this_schema) {this.this_schema=this_schema;}
			private SchemaClass this_schema;
		}
		private VAccessor vstruct;
		public VAccessor V {
			get {return vstruct;}
		}

		private DBI_ServiceController __ServiceController;

		/// <summary>
		/// Built once during SchemaClass's static initialization. The constructor is private, so
		/// this is the only instance.
		/// </summary>
		public static readonly SchemaClass Instance = new SchemaClass();
	} // SchemaClass

	/// <summary>
	/// Shared path builder. Its instance is created after SchemaClass.Instance because its field
	/// initializer reads that instance.
	/// </summary>
	public static readonly PathClass Path = PathClass.Instance;
	[Invariant]
	public class PathClass {

	[Invariant]
		public class DBI_pServiceController : DBI_PathToRow {
			internal DBI_pServiceController(DBI_PathToRow l, DBI_Column c) : base(new DBI_Path(l,c).PathToReferencedRow) {this.F=new FAccessor(this);}
			internal DBI_pServiceController(DBI_Table t) : base(t) {this.F=new FAccessor(this);}

		[Invariant]
			public class FAccessor {
				public FAccessor(DBI_pServiceController this_path) {this.this_path=this_path;}
				public DBI_Path Id {
					get {return this_path.__FId;}
				}
				public DBI_Path ServiceName {
					get {return this_path.__FServiceName;}
				}
				public DBI_Path DisplayName {
					get {return this_path.__FDisplayName;}
				}
				public DBI_Path Description {
					get {return this_path.__FDescription;}
				}
				public DBI_Path ImagePath {
					get {return this_path.__FImagePath;}
				}
				public DBI_Path StartMode {
					get {return this_path.__FStartMode;}
				}
				public DBI_Path DataBaseServer {
					get {return this_path.__FDataBaseServer;}
				}
				public DBI_Path DataBaseName {
					get {return this_path.__FDataBaseName;}
				}
				public DBI_Path AccountName {
					get {return this_path.__FAccountName;}
				}
				private DBI_pServiceController this_path;
			}
			public FAccessor F;
			/// <summary>
			/// Each of these properties returns a new DBI_Path joining this path with the schema
			/// column. Nothing is cached, so two reads give two separate objects.
			/// </summary>
			private DBI_Path __FId {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.Id);}
			}
			private DBI_Path __FServiceName {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.ServiceName);}
			}
			private DBI_Path __FDisplayName {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.DisplayName);}
			}
			private DBI_Path __FDescription {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.Description);}
			}
			private DBI_Path __FImagePath {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.ImagePath);}
			}
			private DBI_Path __FStartMode {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.StartMode);}
			}
			private DBI_Path __FDataBaseServer {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.DataBaseServer);}
			}
			private DBI_Path __FDataBaseName {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.DataBaseName);}
			}
			private DBI_Path __FAccountName {
				get {return new DBI_Path(this, Schema.T.ServiceController.F.AccountName);}
			}
		} // DBI_pServiceController

		public struct TAccessor {
			public TAccessor(PathClass this_path) {this.this_path=this_path;}
			public DBI_pServiceController ServiceController {
				get {return this_path.__pServiceController;}
			}
			private PathClass this_path;
		}
		private TAccessor _T;
		public TAccessor T {
			get {return _T;}
		}

		/// <summary>
		/// Field initializers run before the constructor body, so this path exists by the time T is
		/// made. Reading SchemaClass.Instance here forces the schema to be built first.
		/// </summary>
		private DBI_pServiceController __pServiceController = new DBI_pServiceController(SchemaClass.Instance.T.ServiceController);

		private PathClass() {
			_T=new TAccessor(this);
		}

		public static readonly PathClass Instance = new PathClass();
	}

			/// <summary>
			/// Under the ComponentModel ShouldSerialize naming convention, returning false tells
			/// design-time serialization not to persist a ServiceController value.
			/// </summary>
			private bool ShouldSerializeServiceController() {
				return false;
			}

			/// <summary>
			/// Built on first read and cleared whenever the Tables collection changes, so a new
			/// TAccessor looks up the current table.
			/// </summary>
			public TAccessor T {
				get {
					if (_T == null)
						_T = new TAccessor(this);
					return _T;
				}
			}
			/// <summary>
			/// Looks up a table named "_DServiceController". If no table has that name, the
			/// collection indexer returns null and DT.ServiceController is null.
			/// </summary>
			public DTAccessor DT {
				get {
					if (_DT == null)
						_DT = new DTAccessor(this);
					return _DT;
				}
			}

	/// <summary>
	/// The cast throws InvalidCastException if a table with this name exists but is not a
	/// ServiceControllerDataTable.
	/// </summary>
	public class TAccessor {
		public TAccessor(dsServiceController this_dataset) {
			ServiceController=(ServiceControllerDataTable)this_dataset.Tables["ServiceController"];
		}
		public readonly ServiceControllerDataTable ServiceController;
	}
	public class DTAccessor {
		public DTAccessor(dsServiceController this_dataset) {
			ServiceController=(ServiceControllerDataTable)this_dataset.Tables["_DServiceController"];
		}
		public readonly ServiceControllerDataTable ServiceController;
	}
	private TAccessor _T;
	private DTAccessor _DT;

	[Invariant]
	public class ServiceControllerDataTable : DBIDataTable {
		 /// <summary>
		 /// The Columns change handler drops the cached F, so after columns are added or removed
		 /// the next read of F looks them up again.
		 /// </summary>
		 internal ServiceControllerDataTable(DBI_Table tableSchema, IServer s):
					base(tableSchema, s) {
			Schema.InitColumns(this);
		this.Columns.CollectionChanged+=delegate(object sender, CollectionChangeEventArgs ea) {this._F=null;};
		}

		/// <summary>
		/// Each column is looked up once. A missing name yields null, and a column of another type
		/// makes the cast throw.
		/// </summary>
		internal class FAccessor {
			public FAccessor(ServiceControllerDataTable t) {
				this.Id=(DBIDataColumn)t.Columns["Id"];
				this.ServiceName=(DBIDataColumn)t.Columns["ServiceName"];
				this.DisplayName=(DBIDataColumn)t.Columns["DisplayName"];
				this.Description=(DBIDataColumn)t.Columns["Description"];
				this.ImagePath=(DBIDataColumn)t.Columns["ImagePath"];
				this.StartMode=(DBIDataColumn)t.Columns["StartMode"];
				this.DataBaseServer=(DBIDataColumn)t.Columns["DataBaseServer"];
				this.DataBaseName=(DBIDataColumn)t.Columns["DataBaseName"];
				this.AccountName=(DBIDataColumn)t.Columns["AccountName"];
			}
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn ServiceName;
			public readonly DBIDataColumn DisplayName;
			public readonly DBIDataColumn Description;
			public readonly DBIDataColumn ImagePath;
			public readonly DBIDataColumn StartMode;
			public readonly DBIDataColumn DataBaseServer;
			public readonly DBIDataColumn DataBaseName;
			public readonly DBIDataColumn AccountName;
		}
		internal FAccessor F {
			get {
				if (_F == null)
					_F=new FAccessor(this);
				return _F;
			}
		}
		private FAccessor _F;

		/// <summary>
		/// DataTable uses CreateInstance when it clones or copies itself. The new empty table is
		/// bound to the same Server as this one.
		/// </summary>
		protected override System.Data.DataTable CreateInstance() {
			return new ServiceControllerDataTable(Schema, this.Server);
		}

			protected override System.Type GetRowType() {
				return typeof(ServiceControllerRow);
			}

			/// <summary>
			/// Makes every row this table creates a ServiceControllerRow. The indexer and the casts
			/// in the row methods depend on that.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ServiceControllerRow(builder);
			}

		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return Rows.Count;
			}
		}

		/// <summary>
		/// Casts the row at that position. An index outside 0..Count-1 makes the Rows collection
		/// throw.
		/// </summary>
		public ServiceControllerRow this[int index] {
					get {
				return(ServiceControllerRow)Rows[index];
			}
		}

		// Return a new row of the indicated Data Table.
		public ServiceControllerRow AddNewServiceControllerRow() {
			// Row creation and insertion are handed to the DB of the owning DBDataSet, with the
			// ServiceController schema table. If the table's DataSet is not a DBDataSet, the cast
			// throws.
			return(ServiceControllerRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsServiceController.Schema.T.ServiceController);
		}

		// Add a row to the collection of rows. Raises an exception if not a newly created row.
		public void AddServiceControllerRow(ServiceControllerRow row) {
			Rows.Add(row);
		}

		// Attempt to remove the indicated row (raises an exception if referenced by any child tables or is not a row of this table).
		public void RemoveServiceControllerRow(ServiceControllerRow row) {
			Rows.Remove(row);
		}
	}

		[Invariant]
		public class ServiceControllerRow : System.Data.DataRow {
			internal  ServiceControllerRow(System.Data.DataRowBuilder rb): base(rb) {}

	[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captures the row and its table once, so each property reads through the table's
				/// cached F columns.
				/// </summary>
				public FAccessor(ServiceControllerRow this_row) {
					this_table=(ServiceControllerDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// Id has no setter here. Unlike the wrapped string getters, a failed conversion
				/// from DBNull propagates unchanged.
				/// </summary>
				public System.Guid Id {
					get {
						return(System.Guid)Schema.T.ServiceController.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				}
				public string ServiceName {
					get {
						// An InvalidCastException from the conversion is rethrown as
						// StrongTypingException, the exception typed DataSet rows use for DBNull.
						// Call IsServiceNameNull first to avoid it.
						try {
							return(string)Schema.T.ServiceController.F.ServiceName.EffectiveType.GenericAsNativeType(this_table.F.ServiceName[this_row],typeof(string));
						}
						catch(System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.ServiceName[this_row]=value;
					}
				}
				public string DisplayName {
					get {
						try {
							return(string)Schema.T.ServiceController.F.DisplayName.EffectiveType.GenericAsNativeType(this_table.F.DisplayName[this_row],typeof(string));
						}
						catch(System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.DisplayName[this_row]=value;
					}
				}
				public string Description {
					get {
						try {
							return(string)Schema.T.ServiceController.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row],typeof(string));
						}
						catch(System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Description[this_row]=value;
					}
				}
				public string ImagePath {
					get {
						try {
							return(string)Schema.T.ServiceController.F.ImagePath.EffectiveType.GenericAsNativeType(this_table.F.ImagePath[this_row],typeof(string));
						}
						catch(System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.ImagePath[this_row]=value;
					}
				}
				/// <summary>
				/// StartMode, DataBaseServer and DataBaseName have no IsNull/SetNull helpers and no
				/// exception wrapping.
				/// </summary>
				public sbyte StartMode {
					get {
						return(sbyte)Schema.T.ServiceController.F.StartMode.EffectiveType.GenericAsNativeType(this_table.F.StartMode[this_row],typeof(sbyte));
					}
					// The setter boxes the sbyte and stores it directly in the column.
					// EffectiveType is used only when reading.
					set {
						this_table.F.StartMode[this_row]=value;
					}
				}
				public string DataBaseServer {
					get {
						return(string)Schema.T.ServiceController.F.DataBaseServer.EffectiveType.GenericAsNativeType(this_table.F.DataBaseServer[this_row],typeof(string));
					}
					set {
						this_table.F.DataBaseServer[this_row]=value;
					}
				}
				public string DataBaseName {
					get {
						return(string)Schema.T.ServiceController.F.DataBaseName.EffectiveType.GenericAsNativeType(this_table.F.DataBaseName[this_row],typeof(string));
					}
					set {
						this_table.F.DataBaseName[this_row]=value;
					}
				}
				public string AccountName {
					get {
						try {
							return(string)Schema.T.ServiceController.F.AccountName.EffectiveType.GenericAsNativeType(this_table.F.AccountName[this_row],typeof(string));
						}
						catch(System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.AccountName[this_row]=value;
					}
				}
				private readonly ServiceControllerDataTable this_table;
				private readonly ServiceControllerRow this_row;
			}
			/// <summary>
			/// Cached per row and never cleared. It holds only the row and its table, not any
			/// values.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if(_F==null)
						_F=new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Tests the column found through the table's cached F accessor with DataRow.IsNull.
			/// </summary>
			public bool IsServiceNameNull() {
				return this.IsNull(((ServiceControllerDataTable)this.Table).F.ServiceName);
			}

			/// <summary>
			/// Stores Convert.DBNull, which is DBNull.Value, so IsServiceNameNull then returns
			/// true. The same pattern is repeated for the other nullable string columns below.
			/// </summary>
			public void SetServiceNameNull() {
				this[((ServiceControllerDataTable)this.Table).F.ServiceName] = Convert.DBNull;
			}

			public bool IsDisplayNameNull() {
				return this.IsNull(((ServiceControllerDataTable)this.Table).F.DisplayName);
			}

			public void SetDisplayNameNull() {
				this[((ServiceControllerDataTable)this.Table).F.DisplayName] = Convert.DBNull;
			}

			public bool IsDescriptionNull() {
				return this.IsNull(((ServiceControllerDataTable)this.Table).F.Description);
			}

			public void SetDescriptionNull() {
				this[((ServiceControllerDataTable)this.Table).F.Description] = Convert.DBNull;
			}

			public bool IsImagePathNull() {
				return this.IsNull(((ServiceControllerDataTable)this.Table).F.ImagePath);
			}

			public void SetImagePathNull() {
				this[((ServiceControllerDataTable)this.Table).F.ImagePath] = Convert.DBNull;
			}

			public bool IsAccountNameNull() {
				return this.IsNull(((ServiceControllerDataTable)this.Table).F.AccountName);
			}

			public void SetAccountNameNull() {
				this[((ServiceControllerDataTable)this.Table).F.AccountName] = Convert.DBNull;
			}
		} // ServiceControllerRow
}
}
