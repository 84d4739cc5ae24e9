using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	[System.Serializable()]
	[Dalsavik.Libraries.Translation.Invariant]
	[global::System.ComponentModel.DesignerCategory("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	public class dsLicenseUpdate : Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region Properties
		#region Value Accessors
		#region Model Name Accessors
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
		#endregion Model Name Accessors
		#endregion Value Accessors
		#region Table Accessors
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
		#endregion Table Accessors
		#endregion Properties
		#region Private and Internal Stuff
		internal void CommonCTOR() {
			InitClass();
			this.Tables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _T = null; _DT = null; };
			DataVariables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _V = null; };
		}
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsLicenseUpdate()
			: base() {
			CommonCTOR();
		}
		public dsLicenseUpdate(Dalsavik.Libraries.DBAccess.XAFClient db)
			: base(Schema, db) {
			CommonCTOR();
		}
		public dsLicenseUpdate(Dalsavik.Libraries.DBILibrary.IServer server)
			: base(Schema, server) {
			CommonCTOR();
		}
		protected override void InitClass() {
			DataSetName = "dsLicenseUpdate";
			base.Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}

		[Dalsavik.Libraries.Translation.Invariant]
		public class VAccessor {
			public VAccessor(dsLicenseUpdate this_dataset) {
			}
		}

		public class TAccessor { // Table Accessor
			public readonly LicenseDataTable License;
			public TAccessor(dsLicenseUpdate this_dataset) {
				License = (LicenseDataTable)this_dataset.Tables["License"];
			}
		} // TAccessor
		public class DTAccessor { // Translation Accessor
			public readonly LicenseDataTable License;
			public DTAccessor(dsLicenseUpdate this_dataset) {
				License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
			}
		}
		private bool ShouldSerializeLicense() {
			return false;
		}
		#endregion Private and Internal Stuff
		#region License Table
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class LicenseDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			#region Field Accessor
			internal FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn License;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ApplicationID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ApplicationName;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Expiry;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ExpiryModel;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ExpiryModelName;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseCount;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseModel;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseModelName;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseID;
				public FAccessor(LicenseDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					License = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["License"];
					ApplicationID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ApplicationID"];
					ApplicationName = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ApplicationName"];
					Expiry = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Expiry"];
					ExpiryModel = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ExpiryModel"];
					ExpiryModelName = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ExpiryModelName"];
					LicenseCount = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseCount"];
					LicenseModel = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseModel"];
					LicenseModelName = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseModelName"];
					LicenseID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseID"];
				}
			} // FAccessor
			#endregion Field Accessor
			#region 3.3.0-Compatibility
#if DSNativeTypesEarlierThan3_3_0
			[Obsolete("Use an indexer on the Rows property of the table instead. Count = Rows.Count")]
#else
			[System.ComponentModel.Browsable(false)]
#endif
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
#if DSNativeTypesEarlierThan3_3_0
			[Obsolete("Use the Rows property of the table instead. this[i] = Rows[i]")]
#endif
			public LicenseRow this[int index] {
				get {
					return (LicenseRow)(this.Rows[index]);
				}
			}
			#endregion 3.3.0-Compatibility

			public void AddLicenseRow(LicenseRow row) {
				this.Rows.Add(row);
			}

			public LicenseRow AddNewLicenseRow() {
#pragma warning disable 0612
				return (LicenseRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, global::Dalsavik.TelvaLix.Database.dsLicenseUpdate.Schema.T.License);
#pragma warning restore 0612
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new LicenseRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(LicenseRow);
			}

			protected override System.Data.DataTable CreateInstance() {
				return new LicenseDataTable(base.Schema, base.Server);
			}

			internal LicenseDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				tableSchema.InitColumns(this);
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			public void RemoveLicenseRow(LicenseRow row) {
				this.Rows.Remove(row);
			}

		}
		#endregion License Table
		#region License row
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class LicenseRow : global::System.Data.DataRow {
			#region Field Accessor
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly LicenseDataTable this_table;
				private readonly LicenseRow this_row;
				public FAccessor(LicenseRow this_row) {
					this_table = (LicenseDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)dsLicenseUpdate.Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public string License {
					get {
						return (string)dsLicenseUpdate.Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row], typeof(string));
					}
					set {
						this_table.F.License[this_row] = value;
					}
				}
				public int ApplicationID {
					get {
						return (int)dsLicenseUpdate.Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(int));
					}
					set {
						this_table.F.ApplicationID[this_row] = value;
					}
				}
				public string ApplicationName {
					get {
						return (string)dsLicenseUpdate.Schema.T.License.F.ApplicationName.EffectiveType.GenericAsNativeType(this_table.F.ApplicationName[this_row], typeof(string));
					}
					set {
						this_table.F.ApplicationName[this_row] = value;
					}
				}
				public global::System.DateTime Expiry {
					get {
						try {
							return (global::System.DateTime)dsLicenseUpdate.Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row], typeof(global::System.DateTime));
						}
						catch (InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Expiry[this_row] = value;
					}
				}
				public short ExpiryModel {
					get {
						return (short)dsLicenseUpdate.Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row], typeof(short));
					}
					set {
						this_table.F.ExpiryModel[this_row] = value;
					}
				}
				public string ExpiryModelName {
					get {
						return (string)dsLicenseUpdate.Schema.T.License.F.ExpiryModelName.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModelName[this_row], typeof(string));
					}
					set {
						this_table.F.ExpiryModelName[this_row] = value;
					}
				}
				public long LicenseCount {
					get {
						return (long)dsLicenseUpdate.Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row], typeof(long));
					}
					set {
						this_table.F.LicenseCount[this_row] = value;
					}
				}
				public short LicenseModel {
					get {
						return (short)dsLicenseUpdate.Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row], typeof(short));
					}
					set {
						this_table.F.LicenseModel[this_row] = value;
					}
				}
				public string LicenseModelName {
					get {
						return (string)dsLicenseUpdate.Schema.T.License.F.LicenseModelName.EffectiveType.GenericAsNativeType(this_table.F.LicenseModelName[this_row], typeof(string));
					}
					set {
						this_table.F.LicenseModelName[this_row] = value;
					}
				}
				public long LicenseID {
					get {
						return (long)dsLicenseUpdate.Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row], typeof(long));
					}
					set {
						this_table.F.LicenseID[this_row] = value;
					}
				}
			} // FAccessor
			#endregion Field Accessor

			internal LicenseRow(System.Data.DataRowBuilder rb) : base(rb) { }
			#region 3.3.0-Compatibility
#if DSNativeTypesEarlierThan3_3_0
			[Obsolete("Compare the field value to System.Convert.DBNull with IsNull(field)")]
#endif
			public bool IsExpiryNull() {
				return IsNull(((LicenseDataTable)Table).F.Expiry);
			}
#if DSNativeTypesEarlierThan3_3_0
			[Obsolete("Set the field value to System.Convert.DBNull")]
#endif
			public void SetExpiryNull() {
				this[((LicenseDataTable)Table).F.Expiry] = System.Convert.DBNull;
			}
			#endregion 3.3.0-Compatibility

		}
		#endregion License row

		#region Schema class
		/// <summary>
		///Represents strongly named DataTable, typed DataRow for custom schemas.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class SchemaClass : global::Dalsavik.Libraries.DBILibrary.DBI_Database {
			#region Table Names
			DBI_License __License;
			public TAccessor T {
				get { return _T; }
			}
			public VAccessor V {
				get { return vstruct; }
			}
			public struct TAccessor {
				SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_License License { get { return this_schema.__License; } }
			}
			public struct VAccessor {
				SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
			TAccessor _T;
			VAccessor vstruct;
			public static readonly SchemaClass Instance = new SchemaClass();
			SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__License = new DBI_License();
				Tables.Add(__License);
				#endregion Table Names
				#region ValueProperties
				#endregion ValueProperties
				#region CustomProperties
				#endregion CustomProperties
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), @"manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsLicenseUpdate.xafdb", typeof(dsLicenseUpdate));
			}
			#region Table Classes
			public class DBI_License : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Names
				DBI_Column __Id;
				DBI_Column __License;
				DBI_Column __ApplicationID;
				DBI_Column __ApplicationName;
				DBI_Column __Expiry;
				DBI_Column __ExpiryModel;
				DBI_Column __ExpiryModelName;
				DBI_Column __LicenseCount;
				DBI_Column __LicenseModel;
				DBI_Column __LicenseModelName;
				DBI_Column __LicenseID;
				#endregion Column Names
				internal DBI_License()
					: base("License", delegate(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new LicenseDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
					#region Column Names
					__Id = Columns["Id"];
					__License = Columns["License"];
					__ApplicationID = Columns["ApplicationID"];
					__ApplicationName = Columns["ApplicationName"];
					__Expiry = Columns["Expiry"];
					__ExpiryModel = Columns["ExpiryModel"];
					__ExpiryModelName = Columns["ExpiryModelName"];
					__LicenseCount = Columns["LicenseCount"];
					__LicenseModel = Columns["LicenseModel"];
					__LicenseModelName = Columns["LicenseModelName"];
					__LicenseID = Columns["LicenseID"];
					#endregion Column Names
					#region ValueProperties Init
					#endregion ValueProperties Init
					F = new FAccessor(this);
				} // SetupVariables
				#region Column Accessors
				public FAccessor F;
				[Translation.Invariant]
				public struct FAccessor {
					private DBI_License this_table;
#pragma warning disable 0618
					public FAccessor(DBI_License this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column License { get { return this_table.__License; } }
					public DBI_Column ApplicationID { get { return this_table.__ApplicationID; } }
					public DBI_Column ApplicationName { get { return this_table.__ApplicationName; } }
					public DBI_Column Expiry { get { return this_table.__Expiry; } }
					public DBI_Column ExpiryModel { get { return this_table.__ExpiryModel; } }
					public DBI_Column ExpiryModelName { get { return this_table.__ExpiryModelName; } }
					public DBI_Column LicenseCount { get { return this_table.__LicenseCount; } }
					public DBI_Column LicenseModel { get { return this_table.__LicenseModel; } }
					public DBI_Column LicenseModelName { get { return this_table.__LicenseModelName; } }
					public DBI_Column LicenseID { get { return this_table.__LicenseID; } }
#pragma warning restore 0618
				}
				#endregion Column Accessors
			}
			#endregion Table Classes
		}
		#endregion Schema class
		#region Data Paths class
		/// <summary>
		///Represents the strongly named path accessors in a class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PathClass {
			#region Data Paths
			DBI_pLicense __pLicense = new DBI_pLicense(SchemaClass.Instance.T.License);
			#endregion Data Paths
#pragma warning restore 0618
			private PathClass() {
				_T = new TAccessor(this);
			}
			public static readonly PathClass Instance = new PathClass();
			#region Data Path Classes
			[Dalsavik.Libraries.Translation.Invariant]
			public class DBI_pLicense : DBI_pBase {
				#region path Accessors
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private DBI_pLicense this_path;
					public FAccessor(DBI_pLicense this_path) {
						this.this_path = this_path;
					}
					public DBI_Path Id {
						get { return this_path.__FId; }
					}
					public DBI_Path License {
						get { return this_path.__FLicense; }
					}
					public DBI_Path ApplicationID {
						get { return this_path.__FApplicationID; }
					}
					public DBI_Path ApplicationName {
						get { return this_path.__FApplicationName; }
					}
					public DBI_Path Expiry {
						get { return this_path.__FExpiry; }
					}
					public DBI_Path ExpiryModel {
						get { return this_path.__FExpiryModel; }
					}
					public DBI_Path ExpiryModelName {
						get { return this_path.__FExpiryModelName; }
					}
					public DBI_Path LicenseCount {
						get { return this_path.__FLicenseCount; }
					}
					public DBI_Path LicenseModel {
						get { return this_path.__FLicenseModel; }
					}
					public DBI_Path LicenseModelName {
						get { return this_path.__FLicenseModelName; }
					}
					public DBI_Path LicenseID {
						get { return this_path.__FLicenseID; }
					}
				}
				private DBI_Path __FId { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.Id); } }
				private DBI_Path __FLicense { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.License); } }
				private DBI_Path __FApplicationID { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.ApplicationID); } }
				private DBI_Path __FApplicationName { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.ApplicationName); } }
				private DBI_Path __FExpiry { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.Expiry); } }
				private DBI_Path __FExpiryModel { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.ExpiryModel); } }
				private DBI_Path __FExpiryModelName { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.ExpiryModelName); } }
				private DBI_Path __FLicenseCount { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.LicenseCount); } }
				private DBI_Path __FLicenseModel { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.LicenseModel); } }
				private DBI_Path __FLicenseModelName { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.LicenseModelName); } }
				private DBI_Path __FLicenseID { get { return new DBI_Path(this, dsLicenseUpdate.Schema.T.License.F.LicenseID); } }
				#endregion path Accessors
#pragma warning disable 0618
				internal DBI_pLicense(DBI_Path l, DBI_Column c)
					: base(l, c) {
					F = new FAccessor(this);
				}
				internal DBI_pLicense(DBI_Table t)
					: base(t) {
					F = new FAccessor(this);
				}
			}
			#endregion Data Path Classes
#pragma warning restore 0618
			#region structure accessor
			TAccessor _T;
			public TAccessor T {
				get { return _T; }
			}
			public struct TAccessor {
				PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				public DBI_pLicense License { get { return this_path.__pLicense; } }
			}
			#endregion structure accessor

		}
		#endregion Data Paths class
	} // dataset
} // namespace
