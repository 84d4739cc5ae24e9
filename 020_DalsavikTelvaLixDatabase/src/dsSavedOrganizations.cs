namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Data;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.Xml;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.Translation;
	[Dalsavik.Libraries.Translation.Invariant]
	[Serializable()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.ToolboxItem(true)]
	public class dsSavedOrganizations : XAFDataSet {
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public static readonly PathClass Path = PathClass.Instance;
		private VAccessor _V;
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		[Invariant]
		public class VAccessor {
			public readonly RequiredDataVariable<System.String> DBVersion;
			public readonly NullableDataVariable<System.Guid> PreferredOrganization;
			public readonly NullableDataVariable<System.Guid> PreferredOrganizationDebug;
			public readonly NullableDataVariable<System.Guid> SoloOrganization;
			public VAccessor(dsSavedOrganizations this_dataset) {
				DBVersion = (RequiredDataVariable<System.String>)this_dataset.AddDataVariable(Schema.V.DBVersion);
				PreferredOrganization = (NullableDataVariable<System.Guid>)this_dataset.AddDataVariable(Schema.V.PreferredOrganization);
				PreferredOrganizationDebug = (NullableDataVariable<System.Guid>)this_dataset.AddDataVariable(Schema.V.PreferredOrganizationDebug);
				SoloOrganization = (NullableDataVariable<System.Guid>)this_dataset.AddDataVariable(Schema.V.SoloOrganization);
			}
		}
		internal void CommonCTOR() {
			InitClass();
			this.Tables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => {
				_T = null;
				_DT = null;
			});
			this.DataVariables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => {
				_V = null;
			});
		}
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsSavedOrganizations() {
			CommonCTOR();
		}
		public dsSavedOrganizations(XAFClient db)
			: base((DBI_Database)Schema, db) {
			CommonCTOR();
		}
		public dsSavedOrganizations(IServer server)
			: base((DBI_Database)Schema, server) {
			CommonCTOR();
		}
		protected override void InitClass() {
			DataSetName = "dsSavedOrganizations";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}
		private bool ShouldSerializeOrganizations() {
			return false;
		}
		[Invariant]
		public class SchemaClass : DBI_Database {
			public static readonly SchemaClass Instance = new SchemaClass();
			public class DBI_Organizations : DBI_Table {
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					private DBI_Organizations this_table;
					public FAccessor(DBI_Organizations this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column OrganizationName {
						get {
							return this_table.__OrganizationName;
						}
					}
					public DBI_Column DataBaseName {
						get {
							return this_table.__DataBaseName;
						}
					}
					public DBI_Column DataBaseServer {
						get {
							return this_table.__DataBaseServer;
						}
					}
					public DBI_Column CredentialsAuthenticationMethod {
						get {
							return this_table.__CredentialsAuthenticationMethod;
						}
					}
					public DBI_Column CredentialsPassword {
						get {
							return this_table.__CredentialsPassword;
						}
					}
					public DBI_Column CredentialsUsername {
						get {
							return this_table.__CredentialsUsername;
						}
					}
					public DBI_Column CompactBrowsers {
						get {
							return this_table.__CompactBrowsers;
						}
					}
					public DBI_Column PreferredApplicationMode {
						get {
							return this_table.__PreferredApplicationMode;
						}
					}
					public DBI_Column IsPreferredOrganization {
						get {
							return this_table.__IsPreferredOrganization;
						}
					}
					public DBI_Column DBVersion {
						get {
							return this_table.__DBVersion;
						}
					}
					public DBI_Column Access {
						get {
							return this_table.__Access;
						}
					}
					public DBI_Column CanDropDatabase {
						get {
							return this_table.__CanDropDatabase;
						}
					}
					public DBI_Column Status {
						get {
							return this_table.__Status;
						}
					}
					public DBI_Column Generation {
						get {
							return this_table.__Generation;
						}
					}
				}
				private DBI_Column __Id;
				private DBI_Column __OrganizationName;
				private DBI_Column __DataBaseName;
				private DBI_Column __DataBaseServer;
				private DBI_Column __CredentialsAuthenticationMethod;
				private DBI_Column __CredentialsPassword;
				private DBI_Column __CredentialsUsername;
				private DBI_Column __CompactBrowsers;
				private DBI_Column __PreferredApplicationMode;
				private DBI_Column __IsPreferredOrganization;
				private DBI_Column __DBVersion;
				private DBI_Column __Access;
				private DBI_Column __CanDropDatabase;
				private DBI_Column __Status;
				private DBI_Column __Generation;
				internal DBI_Organizations() : base("Organizations", delegate(DBI_Table tableSchema, IServer s) { return new OrganizationsDataTable(tableSchema, s); }) {
				}
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__OrganizationName = Columns["OrganizationName"];
					__DataBaseName = Columns["DataBaseName"];
					__DataBaseServer = Columns["DataBaseServer"];
					__CredentialsAuthenticationMethod = Columns["CredentialsAuthenticationMethod"];
					__CredentialsPassword = Columns["CredentialsPassword"];
					__CredentialsUsername = Columns["CredentialsUsername"];
					__CompactBrowsers = Columns["CompactBrowsers"];
					__PreferredApplicationMode = Columns["PreferredApplicationMode"];
					__IsPreferredOrganization = Columns["IsPreferredOrganization"];
					__DBVersion = Columns["DBVersion"];
					__Access = Columns["Access"];
					__CanDropDatabase = Columns["CanDropDatabase"];
					__Status = Columns["Status"];
					__Generation = Columns["Generation"];
					this.F = new DBI_Organizations.FAccessor(this);
				}
			}
			public struct TAccessor {
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_Organizations Organizations {
					get {
						return this_schema.__Organizations;
					}
				}
			}
			private DBI_Organizations __Organizations;
			private TAccessor _T;
			public TAccessor T {
				get {
					return _T;
				}
			}
			private DBI_Variable __VDBVersion;
			private DBI_Variable __VPreferredOrganization;
			private DBI_Variable __VPreferredOrganizationDebug;
			private DBI_Variable __VSoloOrganization;
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_Variable DBVersion {
					get {
						return this_schema.__VDBVersion;
					}
				}
				public DBI_Variable PreferredOrganization {
					get {
						return this_schema.__VPreferredOrganization;
					}
				}
				public DBI_Variable PreferredOrganizationDebug {
					get {
						return this_schema.__VPreferredOrganizationDebug;
					}
				}
				public DBI_Variable SoloOrganization {
					get {
						return this_schema.__VSoloOrganization;
					}
				}
			}
			private VAccessor vstruct;
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			private SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__Organizations = new DBI_Organizations();
				Tables.Add(__Organizations);
				this.CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Client/SavedOrganizations.xafdb", typeof(dsSavedOrganizations));
				__VDBVersion = Variables["DBVersion"];
				__VPreferredOrganization = Variables["PreferredOrganization"];
				__VPreferredOrganizationDebug = Variables["PreferredOrganizationDebug"];
				__VSoloOrganization = Variables["SoloOrganization"];
			}
		}
		private TAccessor _T;
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		private DTAccessor _DT;
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		public class TAccessor {
			public readonly OrganizationsDataTable Organizations;
			public TAccessor(dsSavedOrganizations this_dataset) {
				this.Organizations = (OrganizationsDataTable)this_dataset.Tables["Organizations"];
			}
		}
		public class DTAccessor {
			public readonly OrganizationsDataTable Organizations;
			public DTAccessor(dsSavedOrganizations this_dataset) {
				this.Organizations = (OrganizationsDataTable)this_dataset.Tables["_DOrganizations"];
			}
		}
		[Invariant]
		public class PathClass {
			[Invariant]
			public class PathToOrganizationsRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _OrganizationName;
				private PathToField _DataBaseName;
				private PathToField _DataBaseServer;
				private PathToField _CredentialsAuthenticationMethod;
				private PathToField _CredentialsPassword;
				private PathToField _CredentialsUsername;
				private PathToField _CompactBrowsers;
				private PathToField _PreferredApplicationMode;
				private PathToField _IsPreferredOrganization;
				private PathToField _DBVersion;
				private PathToField _Access;
				private PathToField _CanDropDatabase;
				private PathToField _Status;
				private PathToField _Generation;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToOrganizationsRow _BasePath;
					public FAccessor(PathToOrganizationsRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Organizations.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField OrganizationName {
						get {
							if (_BasePath._OrganizationName == null)
								_BasePath._OrganizationName = new PathToField(_BasePath, Schema.T.Organizations.F.OrganizationName);
							return _BasePath._OrganizationName;
						}
					}
					public PathToField DataBaseName {
						get {
							if (_BasePath._DataBaseName == null)
								_BasePath._DataBaseName = new PathToField(_BasePath, Schema.T.Organizations.F.DataBaseName);
							return _BasePath._DataBaseName;
						}
					}
					public PathToField DataBaseServer {
						get {
							if (_BasePath._DataBaseServer == null)
								_BasePath._DataBaseServer = new PathToField(_BasePath, Schema.T.Organizations.F.DataBaseServer);
							return _BasePath._DataBaseServer;
						}
					}
					public PathToField CredentialsAuthenticationMethod {
						get {
							if (_BasePath._CredentialsAuthenticationMethod == null)
								_BasePath._CredentialsAuthenticationMethod = new PathToField(_BasePath, Schema.T.Organizations.F.CredentialsAuthenticationMethod);
							return _BasePath._CredentialsAuthenticationMethod;
						}
					}
					public PathToField CredentialsPassword {
						get {
							if (_BasePath._CredentialsPassword == null)
								_BasePath._CredentialsPassword = new PathToField(_BasePath, Schema.T.Organizations.F.CredentialsPassword);
							return _BasePath._CredentialsPassword;
						}
					}
					public PathToField CredentialsUsername {
						get {
							if (_BasePath._CredentialsUsername == null)
								_BasePath._CredentialsUsername = new PathToField(_BasePath, Schema.T.Organizations.F.CredentialsUsername);
							return _BasePath._CredentialsUsername;
						}
					}
					public PathToField CompactBrowsers {
						get {
							if (_BasePath._CompactBrowsers == null)
								_BasePath._CompactBrowsers = new PathToField(_BasePath, Schema.T.Organizations.F.CompactBrowsers);
							return _BasePath._CompactBrowsers;
						}
					}
					public PathToField PreferredApplicationMode {
						get {
							if (_BasePath._PreferredApplicationMode == null)
								_BasePath._PreferredApplicationMode = new PathToField(_BasePath, Schema.T.Organizations.F.PreferredApplicationMode);
							return _BasePath._PreferredApplicationMode;
						}
					}
					public PathToField IsPreferredOrganization {
						get {
							if (_BasePath._IsPreferredOrganization == null)
								_BasePath._IsPreferredOrganization = new PathToField(_BasePath, Schema.T.Organizations.F.IsPreferredOrganization);
							return _BasePath._IsPreferredOrganization;
						}
					}
					public PathToField DBVersion {
						get {
							if (_BasePath._DBVersion == null)
								_BasePath._DBVersion = new PathToField(_BasePath, Schema.T.Organizations.F.DBVersion);
							return _BasePath._DBVersion;
						}
					}
					public PathToField Access {
						get {
							if (_BasePath._Access == null)
								_BasePath._Access = new PathToField(_BasePath, Schema.T.Organizations.F.Access);
							return _BasePath._Access;
						}
					}
					public PathToField CanDropDatabase {
						get {
							if (_BasePath._CanDropDatabase == null)
								_BasePath._CanDropDatabase = new PathToField(_BasePath, Schema.T.Organizations.F.CanDropDatabase);
							return _BasePath._CanDropDatabase;
						}
					}
					public PathToField Status {
						get {
							if (_BasePath._Status == null)
								_BasePath._Status = new PathToField(_BasePath, Schema.T.Organizations.F.Status);
							return _BasePath._Status;
						}
					}
					public PathToField Generation {
						get {
							if (_BasePath._Generation == null)
								_BasePath._Generation = new PathToField(_BasePath, Schema.T.Organizations.F.Generation);
							return _BasePath._Generation;
						}
					}
				}
				internal PathToOrganizationsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToOrganizationsRow(DBI_Table t) : base(t) {
				}
				internal PathToOrganizationsRow(DBI_PathToRow p) : base(p) {
				}
			}
			public class LinkToOrganizations {
				public readonly PathToOrganizationsRow Id;
				public LinkToOrganizations(DBI_Path referencing_path) {
					Id = new PathToOrganizationsRow(referencing_path.PathThroughLinkage(Schema.T.Organizations.F.Id));
				}
			}
			[Invariant]
			public class PathToOrganizationsLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToOrganizationsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToOrganizationsRow PathToReferencedRow {
					get {
						return (PathToOrganizationsRow)base.PathToReferencedRow;
					}
				}
				internal PathToOrganizationsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToOrganizationsRow(rootTableSchema, columns);
				}
			}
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
				internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
			}
			public class LAccessorBase {
				protected readonly DBI_Path BasePath;
				protected LinkToOrganizations _Organizations;
				protected LAccessorBase(DBI_Path basePath) {
					BasePath = basePath;
				}
			}
			public class LAccessor : LAccessorBase {
				public LAccessor(DBI_Path this_path) : base(this_path) {
				}
				public LinkToOrganizations Organizations {
					get {
						if (_Organizations == null)
							_Organizations = new LinkToOrganizations(BasePath);
						return _Organizations;
					}
				}
			}
			private PathToOrganizationsRow __pOrganizations = new PathToOrganizationsRow((DBI_Table)SchemaClass.Instance.T.Organizations);
			public struct TAccessor {
				private PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				public PathToOrganizationsRow Organizations {
					get {
						return this_path.__pOrganizations;
					}
				}
			}
			public readonly TAccessor T;
			private PathClass() {
				T = new TAccessor(this);
			}
			public readonly static PathClass Instance = new PathClass();
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public class OrganizationsRow : System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			[Invariant]
			public class FAccessor {
				private readonly OrganizationsDataTable this_table;
				private readonly OrganizationsRow this_row;
				public FAccessor(OrganizationsRow this_row) {
					this_table = (OrganizationsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Organizations.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.String OrganizationName {
					get {
						return (System.String)Schema.T.Organizations.F.OrganizationName.EffectiveType.GenericAsNativeType(this_table.F.OrganizationName[this_row], typeof(System.String));
					}
					set {
						this_table.F.OrganizationName[this_row] = value;
					}
				}
				public System.String DataBaseName {
					get {
						return (System.String)Schema.T.Organizations.F.DataBaseName.EffectiveType.GenericAsNativeType(this_table.F.DataBaseName[this_row], typeof(System.String));
					}
					set {
						this_table.F.DataBaseName[this_row] = value;
					}
				}
				public System.String DataBaseServer {
					get {
						return (System.String)Schema.T.Organizations.F.DataBaseServer.EffectiveType.GenericAsNativeType(this_table.F.DataBaseServer[this_row], typeof(System.String));
					}
					set {
						this_table.F.DataBaseServer[this_row] = value;
					}
				}
				public System.SByte CredentialsAuthenticationMethod {
					get {
						return (System.SByte)Schema.T.Organizations.F.CredentialsAuthenticationMethod.EffectiveType.GenericAsNativeType(this_table.F.CredentialsAuthenticationMethod[this_row], typeof(System.SByte));
					}
					set {
						this_table.F.CredentialsAuthenticationMethod[this_row] = value;
					}
				}
				public System.String CredentialsPassword {
					get {
						return (System.String)Schema.T.Organizations.F.CredentialsPassword.EffectiveType.GenericAsNativeType(this_table.F.CredentialsPassword[this_row], typeof(System.String));
					}
					set {
						this_table.F.CredentialsPassword[this_row] = value;
					}
				}
				public System.String CredentialsUsername {
					get {
						return (System.String)Schema.T.Organizations.F.CredentialsUsername.EffectiveType.GenericAsNativeType(this_table.F.CredentialsUsername[this_row], typeof(System.String));
					}
					set {
						this_table.F.CredentialsUsername[this_row] = value;
					}
				}
				public System.Nullable<System.Boolean> CompactBrowsers {
					get {
						return (System.Nullable<System.Boolean>)Schema.T.Organizations.F.CompactBrowsers.EffectiveType.GenericAsNativeType(this_table.F.CompactBrowsers[this_row], typeof(System.Nullable<System.Boolean>));
					}
					set {
						this_table.F.CompactBrowsers[this_row] = value;
					}
				}
				public System.SByte PreferredApplicationMode {
					get {
						return (System.SByte)Schema.T.Organizations.F.PreferredApplicationMode.EffectiveType.GenericAsNativeType(this_table.F.PreferredApplicationMode[this_row], typeof(System.SByte));
					}
					set {
						this_table.F.PreferredApplicationMode[this_row] = value;
					}
				}
				public System.Boolean IsPreferredOrganization {
					get {
						return (System.Boolean)Schema.T.Organizations.F.IsPreferredOrganization.EffectiveType.GenericAsNativeType(this_table.F.IsPreferredOrganization[this_row], typeof(System.Boolean));
					}
				}
				public System.String DBVersion {
					get {
						return (System.String)Schema.T.Organizations.F.DBVersion.EffectiveType.GenericAsNativeType(this_table.F.DBVersion[this_row], typeof(System.String));
					}
				}
				public System.String Access {
					get {
						return (System.String)Schema.T.Organizations.F.Access.EffectiveType.GenericAsNativeType(this_table.F.Access[this_row], typeof(System.String));
					}
				}
				public System.Boolean CanDropDatabase {
					get {
						return (System.Boolean)Schema.T.Organizations.F.CanDropDatabase.EffectiveType.GenericAsNativeType(this_table.F.CanDropDatabase[this_row], typeof(System.Boolean));
					}
				}
				public System.String Status {
					get {
						return (System.String)Schema.T.Organizations.F.Status.EffectiveType.GenericAsNativeType(this_table.F.Status[this_row], typeof(System.String));
					}
				}
				public System.Int32 Generation {
					get {
						return (System.Int32)Schema.T.Organizations.F.Generation.EffectiveType.GenericAsNativeType(this_table.F.Generation[this_row], typeof(System.Int32));
					}
					set {
						this_table.F.Generation[this_row] = value;
					}
				}
			}
			internal OrganizationsRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// Represents strongly named DataTable class.
		/// </summary>
		[Invariant]
		public class OrganizationsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn OrganizationName;
				public readonly DBIDataColumn DataBaseName;
				public readonly DBIDataColumn DataBaseServer;
				public readonly DBIDataColumn CredentialsAuthenticationMethod;
				public readonly DBIDataColumn CredentialsPassword;
				public readonly DBIDataColumn CredentialsUsername;
				public readonly DBIDataColumn CompactBrowsers;
				public readonly DBIDataColumn PreferredApplicationMode;
				public readonly DBIDataColumn IsPreferredOrganization;
				public readonly DBIDataColumn DBVersion;
				public readonly DBIDataColumn Access;
				public readonly DBIDataColumn CanDropDatabase;
				public readonly DBIDataColumn Status;
				public readonly DBIDataColumn Generation;
				public FAccessor(OrganizationsDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					OrganizationName = (DBIDataColumn)t.Columns["OrganizationName"];
					DataBaseName = (DBIDataColumn)t.Columns["DataBaseName"];
					DataBaseServer = (DBIDataColumn)t.Columns["DataBaseServer"];
					CredentialsAuthenticationMethod = (DBIDataColumn)t.Columns["CredentialsAuthenticationMethod"];
					CredentialsPassword = (DBIDataColumn)t.Columns["CredentialsPassword"];
					CredentialsUsername = (DBIDataColumn)t.Columns["CredentialsUsername"];
					CompactBrowsers = (DBIDataColumn)t.Columns["CompactBrowsers"];
					PreferredApplicationMode = (DBIDataColumn)t.Columns["PreferredApplicationMode"];
					IsPreferredOrganization = (DBIDataColumn)t.Columns["IsPreferredOrganization"];
					DBVersion = (DBIDataColumn)t.Columns["DBVersion"];
					Access = (DBIDataColumn)t.Columns["Access"];
					CanDropDatabase = (DBIDataColumn)t.Columns["CanDropDatabase"];
					Status = (DBIDataColumn)t.Columns["Status"];
					Generation = (DBIDataColumn)t.Columns["Generation"];
				}
			}
			internal OrganizationsDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => {
					_F = null;
				});
			}
			protected override System.Data.DataTable CreateInstance() {
				return new OrganizationsDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public OrganizationsRow this[int index] {
				get {
					return (OrganizationsRow)this.Rows[index];
				}
			}
			public void AddOrganizationsRow(OrganizationsRow row) {
				this.Rows.Add(row);
			}
			public OrganizationsRow AddNewOrganizationsRow() {
				return (OrganizationsRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsSavedOrganizations.Schema.T.Organizations);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new OrganizationsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(OrganizationsRow);
			}
			public void RemoveOrganizationsRow(OrganizationsRow row) {
				this.Rows.Remove(row);
			}
		}
		public class LabelKeyBuilder : GeneralKeyBuilder {
			protected override ContextReference GetContext() {
				return ContextReference.New("dsSavedOrganizationsLabel");
			}
			private LabelKeyBuilder() {
			}
			private static readonly LabelKeyBuilder Instance = new LabelKeyBuilder();
			public static Key K([Context("dsSavedOrganizationsLabel")]string s) {
				return Instance.BuildKey(s);
			}
		}
	}
}
