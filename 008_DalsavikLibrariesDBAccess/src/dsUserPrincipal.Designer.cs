using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Xml.Schema;
using System.Xml.Serialization;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBAccess {
	[System.Serializable()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.ToolboxItem(true)]
	[Invariant]
	public class dsUserPrincipal : XAFDataSet {
		private VAccessor _V;

		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		internal void CommonCTOR() {
			this.InitClass();
			this.Tables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => { _T = null; _DT = null;});
			this.DataVariables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => { _V = null; });
		}
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", error:true)]
		public dsUserPrincipal()
			: base() {
			this.CommonCTOR();
		}
		public dsUserPrincipal(XAFClient db)
			: base(Schema, db) {
			this.CommonCTOR();
		}
		public dsUserPrincipal(IServer server)
			: base(Schema, server) {
			this.CommonCTOR();
		}
		protected override void InitClass() {
			this.DataSetName = @"dsUserPrincipal";
			this.Prefix = @"";
			this.EnforceConstraints = false;
			base.InitClass();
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
		private bool ShouldSerializeUserPrincipal() {
			return false;
		}

		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public static readonly PathClass Path = PathClass.Instance;
		[Invariant]
		public class VAccessor {
			public VAccessor(dsUserPrincipal this_dataset) {
			}
		}
		public class TAccessor {
			public readonly UserPrincipalDataTable UserPrincipal;
			public TAccessor(dsUserPrincipal this_dataset) {
				UserPrincipal = (UserPrincipalDataTable)this_dataset.Tables[@"UserPrincipal"];
			}
		}
		public class DTAccessor {
			public readonly UserPrincipalDataTable UserPrincipal;
			public DTAccessor(dsUserPrincipal this_dataset) {
				UserPrincipal = (UserPrincipalDataTable)this_dataset.Tables[@"_DUserPrincipal"];
			}
		}

		[Invariant]
		public class UserPrincipalDataTable : DBIDataTable {
			internal UserPrincipalDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler((sender, ea) => { _F = null;});
			}
			private FAccessor _F;

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override DataTable CreateInstance() {
				return new UserPrincipalDataTable(Schema, Server);
			}


			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public UserPrincipalRow this[int index] {
				get {
					return (UserPrincipalRow)Rows[index];
				}
			}

			public void AddUserPrincipalRow(UserPrincipalRow row) {
				Rows.Add(row);
			}

			public UserPrincipalRow AddNewUserPrincipalRow() {
				return (UserPrincipalRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsUserPrincipal.Schema.T.UserPrincipal);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserPrincipalRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(UserPrincipalRow);
			}

			public void RemoveUserPrincipalRow(UserPrincipalRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Guid;
				public readonly DBIDataColumn LDAPPath;
				public readonly DBIDataColumn Name;
				public readonly DBIDataColumn DisplayName;
				public readonly DBIDataColumn BusPhone;
				public readonly DBIDataColumn FaxPhone;
				public readonly DBIDataColumn PagerPhone;
				public readonly DBIDataColumn MobilePhone;
				public readonly DBIDataColumn HomePhone;
				public readonly DBIDataColumn EmailAddress;
				public readonly DBIDataColumn WebURL;
				public readonly DBIDataColumn StreetAddress;
				public readonly DBIDataColumn City;
				public readonly DBIDataColumn Territory;
				public readonly DBIDataColumn Country;
				public readonly DBIDataColumn PostalCode;
				public readonly DBIDataColumn PreferredLanguage;
				public FAccessor(UserPrincipalDataTable t) {
					Guid = (DBIDataColumn)t.Columns[@"Guid"];
					LDAPPath = (DBIDataColumn)t.Columns[@"LDAPPath"];
					Name = (DBIDataColumn)t.Columns[@"Name"];
					DisplayName = (DBIDataColumn)t.Columns[@"DisplayName"];
					BusPhone = (DBIDataColumn)t.Columns[@"BusPhone"];
					FaxPhone = (DBIDataColumn)t.Columns[@"FaxPhone"];
					PagerPhone = (DBIDataColumn)t.Columns[@"PagerPhone"];
					MobilePhone = (DBIDataColumn)t.Columns[@"MobilePhone"];
					HomePhone = (DBIDataColumn)t.Columns[@"HomePhone"];
					EmailAddress = (DBIDataColumn)t.Columns[@"EmailAddress"];
					WebURL = (DBIDataColumn)t.Columns[@"WebURL"];
					StreetAddress = (DBIDataColumn)t.Columns[@"StreetAddress"];
					City = (DBIDataColumn)t.Columns[@"City"];
					Territory = (DBIDataColumn)t.Columns[@"Territory"];
					Country = (DBIDataColumn)t.Columns[@"Country"];
					PostalCode = (DBIDataColumn)t.Columns[@"PostalCode"];
					PreferredLanguage = (DBIDataColumn)t.Columns[@"PreferredLanguage"];
				}
			}
		}

		[Invariant]
		public class UserPrincipalRow : DataRow {
			private FAccessor _F;

			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserPrincipalRow(DataRowBuilder rb)
				: base(rb) {
			}

			[Invariant]
			public class FAccessor {
				private readonly UserPrincipalDataTable this_table;
				private readonly UserPrincipalRow this_row;
				public FAccessor(UserPrincipalRow this_row) {
					this_table = (UserPrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Guid {
					get {
						return (System.Guid)Schema.T.UserPrincipal.F.Guid.EffectiveType.GenericAsNativeType(this_table.F.Guid[this_row], typeof(System.Guid));
					}
				}
				public string LDAPPath {
					get {
						return (string)Schema.T.UserPrincipal.F.LDAPPath.EffectiveType.GenericAsNativeType(this_table.F.LDAPPath[this_row], typeof(string));
					}
					set {
						this_table.F.LDAPPath[this_row] = value;
					}
				}
				public string Name {
					get {
						return (string)Schema.T.UserPrincipal.F.Name.EffectiveType.GenericAsNativeType(this_table.F.Name[this_row], typeof(string));
					}
					set {
						this_table.F.Name[this_row] = value;
					}
				}
				public string DisplayName {
					get {
						return (string)Schema.T.UserPrincipal.F.DisplayName.EffectiveType.GenericAsNativeType(this_table.F.DisplayName[this_row], typeof(string));
					}
					set {
						this_table.F.DisplayName[this_row] = value;
					}
				}
				public string BusPhone {
					get {
						return (string)Schema.T.UserPrincipal.F.BusPhone.EffectiveType.GenericAsNativeType(this_table.F.BusPhone[this_row], typeof(string));
					}
					set {
						this_table.F.BusPhone[this_row] = value;
					}
				}
				public string FaxPhone {
					get {
						return (string)Schema.T.UserPrincipal.F.FaxPhone.EffectiveType.GenericAsNativeType(this_table.F.FaxPhone[this_row], typeof(string));
					}
					set {
						this_table.F.FaxPhone[this_row] = value;
					}
				}
				public string PagerPhone {
					get {
						return (string)Schema.T.UserPrincipal.F.PagerPhone.EffectiveType.GenericAsNativeType(this_table.F.PagerPhone[this_row], typeof(string));
					}
					set {
						this_table.F.PagerPhone[this_row] = value;
					}
				}
				public string MobilePhone {
					get {
						return (string)Schema.T.UserPrincipal.F.MobilePhone.EffectiveType.GenericAsNativeType(this_table.F.MobilePhone[this_row], typeof(string));
					}
					set {
						this_table.F.MobilePhone[this_row] = value;
					}
				}
				public string HomePhone {
					get {
						return (string)Schema.T.UserPrincipal.F.HomePhone.EffectiveType.GenericAsNativeType(this_table.F.HomePhone[this_row], typeof(string));
					}
					set {
						this_table.F.HomePhone[this_row] = value;
					}
				}
				public string EmailAddress {
					get {
						return (string)Schema.T.UserPrincipal.F.EmailAddress.EffectiveType.GenericAsNativeType(this_table.F.EmailAddress[this_row], typeof(string));
					}
					set {
						this_table.F.EmailAddress[this_row] = value;
					}
				}
				public string WebURL {
					get {
						return (string)Schema.T.UserPrincipal.F.WebURL.EffectiveType.GenericAsNativeType(this_table.F.WebURL[this_row], typeof(string));
					}
					set {
						this_table.F.WebURL[this_row] = value;
					}
				}
				public string StreetAddress {
					get {
						return (string)Schema.T.UserPrincipal.F.StreetAddress.EffectiveType.GenericAsNativeType(this_table.F.StreetAddress[this_row], typeof(string));
					}
					set {
						this_table.F.StreetAddress[this_row] = value;
					}
				}
				public string City {
					get {
						return (string)Schema.T.UserPrincipal.F.City.EffectiveType.GenericAsNativeType(this_table.F.City[this_row], typeof(string));
					}
					set {
						this_table.F.City[this_row] = value;
					}
				}
				public string Territory {
					get {
						return (string)Schema.T.UserPrincipal.F.Territory.EffectiveType.GenericAsNativeType(this_table.F.Territory[this_row], typeof(string));
					}
					set {
						this_table.F.Territory[this_row] = value;
					}
				}
				public string Country {
					get {
						return (string)Schema.T.UserPrincipal.F.Country.EffectiveType.GenericAsNativeType(this_table.F.Country[this_row], typeof(string));
					}
					set {
						this_table.F.Country[this_row] = value;
					}
				}
				public string PostalCode {
					get {
						return (string)Schema.T.UserPrincipal.F.PostalCode.EffectiveType.GenericAsNativeType(this_table.F.PostalCode[this_row], typeof(string));
					}
					set {
						this_table.F.PostalCode[this_row] = value;
					}
				}
				public string PreferredLanguage {
					get {
						return (string)Schema.T.UserPrincipal.F.PreferredLanguage.EffectiveType.GenericAsNativeType(this_table.F.PreferredLanguage[this_row], typeof(string));
					}
					set {
						this_table.F.PreferredLanguage[this_row] = value;
					}
				}
			}
		}

		[Invariant]
		public class SchemaClass : DBI_Database {
			private DBI_UserPrincipal __UserPrincipal;

			private TAccessor _T;

			private VAccessor vstruct;

			private SchemaClass()
				: base() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__UserPrincipal = new DBI_UserPrincipal();
				Tables.Add(__UserPrincipal);
				CompleteDBI(Assembly.GetExecutingAssembly(), @"manifest://localhost/Dalsavik/Libraries/DBAccess/PseudoDatabases/UserPrincipal/UserPrincipal.xafdb", typeof(dsUserPrincipal));
			}

			public TAccessor T {
				get {
					return _T;
				}
			}

			public VAccessor V {
				get {
					return vstruct;
				}
			}

			public readonly static SchemaClass Instance = new SchemaClass();
			public class DBI_UserPrincipal : DBI_Table {
				public FAccessor F;
				private DBI_Column __Guid;
				private DBI_Column __LDAPPath;
				private DBI_Column __Name;
				private DBI_Column __DisplayName;
				private DBI_Column __BusPhone;
				private DBI_Column __FaxPhone;
				private DBI_Column __PagerPhone;
				private DBI_Column __MobilePhone;
				private DBI_Column __HomePhone;
				private DBI_Column __EmailAddress;
				private DBI_Column __WebURL;
				private DBI_Column __StreetAddress;
				private DBI_Column __City;
				private DBI_Column __Territory;
				private DBI_Column __Country;
				private DBI_Column __PostalCode;
				private DBI_Column __PreferredLanguage;
				internal DBI_UserPrincipal()
					: base(@"UserPrincipal", (tableSchema, s) => { return (UserPrincipalDataTable)new UserPrincipalDataTable(tableSchema, s); }) {
				}
				public override void SetupVariables() {
					this.__Guid = this.Columns[@"Guid"];
					this.__LDAPPath = this.Columns[@"LDAPPath"];
					this.__Name = this.Columns[@"Name"];
					this.__DisplayName = this.Columns[@"DisplayName"];
					this.__BusPhone = this.Columns[@"BusPhone"];
					this.__FaxPhone = this.Columns[@"FaxPhone"];
					this.__PagerPhone = this.Columns[@"PagerPhone"];
					this.__MobilePhone = this.Columns[@"MobilePhone"];
					this.__HomePhone = this.Columns[@"HomePhone"];
					this.__EmailAddress = this.Columns[@"EmailAddress"];
					this.__WebURL = this.Columns[@"WebURL"];
					this.__StreetAddress = this.Columns[@"StreetAddress"];
					this.__City = this.Columns[@"City"];
					this.__Territory = this.Columns[@"Territory"];
					this.__Country = this.Columns[@"Country"];
					this.__PostalCode = this.Columns[@"PostalCode"];
					this.__PreferredLanguage = this.Columns[@"PreferredLanguage"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_UserPrincipal this_table;
					public FAccessor(DBI_UserPrincipal this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Guid {
						get {
							return this_table.__Guid;
						}
					}
					public DBI_Column LDAPPath {
						get {
							return this_table.__LDAPPath;
						}
					}
					public DBI_Column Name {
						get {
							return this_table.__Name;
						}
					}
					public DBI_Column DisplayName {
						get {
							return this_table.__DisplayName;
						}
					}
					public DBI_Column BusPhone {
						get {
							return this_table.__BusPhone;
						}
					}
					public DBI_Column FaxPhone {
						get {
							return this_table.__FaxPhone;
						}
					}
					public DBI_Column PagerPhone {
						get {
							return this_table.__PagerPhone;
						}
					}
					public DBI_Column MobilePhone {
						get {
							return this_table.__MobilePhone;
						}
					}
					public DBI_Column HomePhone {
						get {
							return this_table.__HomePhone;
						}
					}
					public DBI_Column EmailAddress {
						get {
							return this_table.__EmailAddress;
						}
					}
					public DBI_Column WebURL {
						get {
							return this_table.__WebURL;
						}
					}
					public DBI_Column StreetAddress {
						get {
							return this_table.__StreetAddress;
						}
					}
					public DBI_Column City {
						get {
							return this_table.__City;
						}
					}
					public DBI_Column Territory {
						get {
							return this_table.__Territory;
						}
					}
					public DBI_Column Country {
						get {
							return this_table.__Country;
						}
					}
					public DBI_Column PostalCode {
						get {
							return this_table.__PostalCode;
						}
					}
					public DBI_Column PreferredLanguage {
						get {
							return this_table.__PreferredLanguage;
						}
					}
				}
			}
			public struct TAccessor {
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_UserPrincipal UserPrincipal {
					get {
						return this_schema.__UserPrincipal;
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
			private PathToUserPrincipalRow __pUserPrincipal = new PathToUserPrincipalRow(dsUserPrincipal.SchemaClass.Instance.T.UserPrincipal);
			private PathClass()
				: base() {
				T = new TAccessor(this);
			}

			public readonly static PathClass Instance = new PathClass();
			[Invariant]
			public class PathToUserPrincipalRow : DBI_PathToRow {
				internal PathToUserPrincipalRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUserPrincipalRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUserPrincipalRow(DBI_PathToRow p)
					: base(p) {
				}
				private FAccessor _F;

				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				private PathToField _Guid;
				private PathToField _LDAPPath;
				private PathToField _Name;
				private PathToField _DisplayName;
				private PathToField _BusPhone;
				private PathToField _FaxPhone;
				private PathToField _PagerPhone;
				private PathToField _MobilePhone;
				private PathToField _HomePhone;
				private PathToField _EmailAddress;
				private PathToField _WebURL;
				private PathToField _StreetAddress;
				private PathToField _City;
				private PathToField _Territory;
				private PathToField _Country;
				private PathToField _PostalCode;
				private PathToField _PreferredLanguage;
				[Invariant]
				public class FAccessor {
					private readonly PathToUserPrincipalRow _BasePath;
					public FAccessor(PathToUserPrincipalRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Guid {
						get {
							if ((DBI_PathGeneric)_BasePath._Guid == (DBI_PathGeneric)null)
								_BasePath._Guid = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.Guid);
							return _BasePath._Guid;
						}
					}
					public PathToField LDAPPath {
						get {
							if ((DBI_PathGeneric)_BasePath._LDAPPath == (DBI_PathGeneric)null)
								_BasePath._LDAPPath = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.LDAPPath);
							return _BasePath._LDAPPath;
						}
					}
					public PathToField Name {
						get {
							if ((DBI_PathGeneric)_BasePath._Name == (DBI_PathGeneric)null)
								_BasePath._Name = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.Name);
							return _BasePath._Name;
						}
					}
					public PathToField DisplayName {
						get {
							if ((DBI_PathGeneric)_BasePath._DisplayName == (DBI_PathGeneric)null)
								_BasePath._DisplayName = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.DisplayName);
							return _BasePath._DisplayName;
						}
					}
					public PathToField BusPhone {
						get {
							if ((DBI_PathGeneric)_BasePath._BusPhone == (DBI_PathGeneric)null)
								_BasePath._BusPhone = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.BusPhone);
							return _BasePath._BusPhone;
						}
					}
					public PathToField FaxPhone {
						get {
							if ((DBI_PathGeneric)_BasePath._FaxPhone == (DBI_PathGeneric)null)
								_BasePath._FaxPhone = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.FaxPhone);
							return _BasePath._FaxPhone;
						}
					}
					public PathToField PagerPhone {
						get {
							if ((DBI_PathGeneric)_BasePath._PagerPhone == (DBI_PathGeneric)null)
								_BasePath._PagerPhone = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.PagerPhone);
							return _BasePath._PagerPhone;
						}
					}
					public PathToField MobilePhone {
						get {
							if ((DBI_PathGeneric)_BasePath._MobilePhone == (DBI_PathGeneric)null)
								_BasePath._MobilePhone = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.MobilePhone);
							return _BasePath._MobilePhone;
						}
					}
					public PathToField HomePhone {
						get {
							if ((DBI_PathGeneric)_BasePath._HomePhone == (DBI_PathGeneric)null)
								_BasePath._HomePhone = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.HomePhone);
							return _BasePath._HomePhone;
						}
					}
					public PathToField EmailAddress {
						get {
							if ((DBI_PathGeneric)_BasePath._EmailAddress == (DBI_PathGeneric)null)
								_BasePath._EmailAddress = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.EmailAddress);
							return _BasePath._EmailAddress;
						}
					}
					public PathToField WebURL {
						get {
							if ((DBI_PathGeneric)_BasePath._WebURL == (DBI_PathGeneric)null)
								_BasePath._WebURL = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.WebURL);
							return _BasePath._WebURL;
						}
					}
					public PathToField StreetAddress {
						get {
							if ((DBI_PathGeneric)_BasePath._StreetAddress == (DBI_PathGeneric)null)
								_BasePath._StreetAddress = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.StreetAddress);
							return _BasePath._StreetAddress;
						}
					}
					public PathToField City {
						get {
							if ((DBI_PathGeneric)_BasePath._City == (DBI_PathGeneric)null)
								_BasePath._City = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.City);
							return _BasePath._City;
						}
					}
					public PathToField Territory {
						get {
							if ((DBI_PathGeneric)_BasePath._Territory == (DBI_PathGeneric)null)
								_BasePath._Territory = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.Territory);
							return _BasePath._Territory;
						}
					}
					public PathToField Country {
						get {
							if ((DBI_PathGeneric)_BasePath._Country == (DBI_PathGeneric)null)
								_BasePath._Country = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.Country);
							return _BasePath._Country;
						}
					}
					public PathToField PostalCode {
						get {
							if ((DBI_PathGeneric)_BasePath._PostalCode == (DBI_PathGeneric)null)
								_BasePath._PostalCode = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.PostalCode);
							return _BasePath._PostalCode;
						}
					}
					public PathToField PreferredLanguage {
						get {
							if ((DBI_PathGeneric)_BasePath._PreferredLanguage == (DBI_PathGeneric)null)
								_BasePath._PreferredLanguage = new PathToField(_BasePath, dsUserPrincipal.Schema.T.UserPrincipal.F.PreferredLanguage);
							return _BasePath._PreferredLanguage;
						}
					}
				}
			}
			[Invariant]
			public class PathToUserPrincipalLink : DBI_Path {
				internal PathToUserPrincipalLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUserPrincipalRow(rootTableSchema, columns);
				}
				private LAccessor _L;

				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}

				public PathToUserPrincipalRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToUserPrincipalRow PathToReferencedRow {
					get {
						return (PathToUserPrincipalRow)base.PathToReferencedRow;
					}
				}
			}
			public class LinkToUserPrincipal {
				public readonly PathToUserPrincipalRow Guid;
				public LinkToUserPrincipal(DBI_Path referencing_path) {
					Guid = new PathToUserPrincipalRow(referencing_path.PathThroughLinkage(dsUserPrincipal.Schema.T.UserPrincipal.F.Guid));
				}
			}
			public class PathToField : DBI_Path {
				internal PathToField(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				private LAccessor _L;

				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				[Obsolete("This field is not a linkage field", error: true)]
				public new PathToField PathToReferencedRow {
					get {
						return null;
					}
				}
			}
			public struct TAccessor {
				private PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				public PathToUserPrincipalRow UserPrincipal {
					get {
						return this_path.__pUserPrincipal;
					}
				}
			}
			public class LAccessorBase {
				protected readonly DBI_Path BasePath;

				protected LAccessorBase(DBI_Path basePath) {
					this.BasePath = basePath;
				}
				protected LinkToUserPrincipal _UserPrincipal;
			}
			public class LAccessor : LAccessorBase {
				public LAccessor(DBI_Path this_path)
					: base(this_path) {
				}
				public LinkToUserPrincipal UserPrincipal {
					get {
						if (_UserPrincipal == null)
							_UserPrincipal = new LinkToUserPrincipal(BasePath);
						return _UserPrincipal;
					}
				}
			}
		}
		public class LabelKeyBuilder : GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}
			protected override ContextReference GetContext() {
				return ContextReference.New(@"dsUserPrincipalLabel");
			}
			public static Key K([Context("dsUserPrincipalLabel")]string s) {
				return Instance.BuildKey(s);
			}
			private static LabelKeyBuilder Instance = new LabelKeyBuilder();
		}
	}
}
