using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// Typed dataset over the Session table, in which each running client application keeps its session handle record.
	/// </summary>
	[Serializable, DesignerCategory("code"), ToolboxItem(true), Invariant]
	public class dsSession : XAFDataSet {
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsSession() {
			InitClass();
		}
		public dsSession(XAFClient db) : base(Schema, db) {
			InitClass();
		}
		protected override void InitClass() {
			DataSetName = "dsSession";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public static readonly PathClass Path = PathClass.Instance;

		[Invariant]
		public class SessionDataTable : DBIDataTable {
			internal SessionDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
			}
			protected override DataTable CreateInstance() {
				return new SessionDataTable(Schema, Server);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new SessionRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(SessionRow);
			}
		}
		[Invariant]
		public class SessionRow : DataRow {
			internal SessionRow(DataRowBuilder rb) : base(rb) {
			}
			public FAccessor F {
				get {
					return new FAccessor(this);
				}
			}
			[Invariant]
			public class FAccessor {
				private readonly SessionRow this_row;
				public FAccessor(SessionRow this_row) {
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return (Guid)Schema.T.Session.F.Id.EffectiveType.GenericAsNativeType(this_row[Schema.T.Session.F.Id.Name], typeof(Guid));
					}
				}
				public int ApplicationID {
					get {
						return (int)Schema.T.Session.F.ApplicationID.EffectiveType.GenericAsNativeType(this_row[Schema.T.Session.F.ApplicationID.Name], typeof(int));
					}
					set {
						this_row[Schema.T.Session.F.ApplicationID.Name] = value;
					}
				}
				public string ClientName {
					get {
						return (string)Schema.T.Session.F.ClientName.EffectiveType.GenericAsNativeType(this_row[Schema.T.Session.F.ClientName.Name], typeof(string));
					}
					set {
						this_row[Schema.T.Session.F.ClientName.Name] = value;
					}
				}
				public DateTime Creation {
					get {
						return (DateTime)Schema.T.Session.F.Creation.EffectiveType.GenericAsNativeType(this_row[Schema.T.Session.F.Creation.Name], typeof(DateTime));
					}
				}
			}
		}
		[Invariant]
		public class SchemaClass : DBI_Database {
			private readonly DBI_Session __Session;
			private SchemaClass() {
				T = new TAccessor(this);
				__Session = new DBI_Session();
				Tables.Add(__Session);
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/Libraries/DBAccess/Session.xafdb", typeof(dsSession));
			}
			public readonly TAccessor T;
			public static readonly SchemaClass Instance = new SchemaClass();
			public class DBI_Session : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __ApplicationID;
				private DBI_Column __ClientName;
				private DBI_Column __Creation;
				internal DBI_Session() : base("Session", (DBI_Table tableSchema, IServer s) => new SessionDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ApplicationID = Columns["ApplicationID"];
					__ClientName = Columns["ClientName"];
					__Creation = Columns["Creation"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Session this_table;
					public FAccessor(DBI_Session this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column ApplicationID { get { return this_table.__ApplicationID; } }
					public DBI_Column ClientName { get { return this_table.__ClientName; } }
					public DBI_Column Creation { get { return this_table.__Creation; } }
				}
			}
			public struct TAccessor {
				private readonly SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_Session Session { get { return this_schema.__Session; } }
			}
		}
		[Invariant]
		public class PathClass {
			public readonly TAccessor T;
			private readonly PathToSessionRow __pSession = new PathToSessionRow(SchemaClass.Instance.T.Session);
			private PathClass() {
				T = new TAccessor(this);
			}
			public static readonly PathClass Instance = new PathClass();
			[Invariant]
			public class PathToSessionRow : DBI_PathToRow {
				internal PathToSessionRow(DBI_Table t) : base(t) {
				}
				public FAccessor F {
					get {
						return new FAccessor(this);
					}
				}
				[Invariant]
				public struct FAccessor {
					private readonly PathToSessionRow BasePath;
					public FAccessor(PathToSessionRow basePath) {
						BasePath = basePath;
					}
					public DBI_Path Id { get { return new DBI_Path(BasePath, Schema.T.Session.F.Id); } }
					public DBI_Path Creation { get { return new DBI_Path(BasePath, Schema.T.Session.F.Creation); } }
				}
			}
			public struct TAccessor {
				private readonly PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				public PathToSessionRow Session { get { return this_path.__pSession; } }
			}
		}
	}
}
