namespace Dalsavik.TelvaLix.MB29Conversion {
	using System;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	// The MB29 data set's construction and schema, in the form of the other generated data sets (e.g. dsSession).
	public partial class MB29 {
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public MB29() {
			InitClass();
		}
		public MB29(XAFClient db) : base(Schema, db) {
			InitClass();
		}
		protected override void InitClass() {
			DataSetName = "MB29";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public partial class BuildingsDataTable {
			private FAccessor _F;
			internal BuildingsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			protected override System.Data.DataTable CreateInstance() {
				return new BuildingsDataTable(Schema, Server);
			}
		}
		public partial class PermissionsDataTable {
			internal PermissionsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
			}
			protected override System.Data.DataTable CreateInstance() {
				return new PermissionsDataTable(Schema, Server);
			}
		}
		public partial class ServiceContractsDataTable {
			internal partial class FAccessor {
				public FAccessor(ServiceContractsDataTable t) {
					RECNO = (DBIDataColumn)t.Columns["RECNO"];
					Id = (DBIDataColumn)t.Columns["Id"];
					KEY = (DBIDataColumn)t.Columns["KEY"];
					CODE = (DBIDataColumn)t.Columns["CODE"];
					DESC = (DBIDataColumn)t.Columns["DESC"];
					VENDOR = (DBIDataColumn)t.Columns["VENDOR"];
					STARTDATE = (DBIDataColumn)t.Columns["STARTDATE"];
					EXPIRYDATE = (DBIDataColumn)t.Columns["EXPIRYDATE"];
					PART = (DBIDataColumn)t.Columns["PART"];
					LABOR = (DBIDataColumn)t.Columns["LABOR"];
					COST = (DBIDataColumn)t.Columns["COST"];
					COMMENT = (DBIDataColumn)t.Columns["COMMENT"];
				}
			}
		}
		[Invariant]
		public class PreventiveSchedulesDataTable : DBIDataTable {
			private FAccessor _F;
			internal PreventiveSchedulesDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			protected override System.Data.DataTable CreateInstance() {
				return new PreventiveSchedulesDataTable(Schema, Server);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PreventiveSchedulesRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(PreventiveSchedulesRow);
			}
			internal class FAccessor {
				public readonly DBIDataColumn INHIBIT, LASTWOMADE, LATEINHIB, LASTDATE;
				public FAccessor(PreventiveSchedulesDataTable t) {
					INHIBIT = (DBIDataColumn)t.Columns["INHIBIT"];
					LASTWOMADE = (DBIDataColumn)t.Columns["LASTWOMADE"];
					LATEINHIB = (DBIDataColumn)t.Columns["LATEINHIB"];
					LASTDATE = (DBIDataColumn)t.Columns["LASTDATE"];
				}
			}
		}
		public partial class PreventiveSchedulesRow {
			private FAccessor _F;
			public FAccessor F => _F ?? (_F = new FAccessor(this));
			internal PreventiveSchedulesRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			public partial class FAccessor {
				private readonly PreventiveSchedulesDataTable this_table;
				private readonly PreventiveSchedulesRow this_row;
				public FAccessor(PreventiveSchedulesRow this_row) {
					this_table = (PreventiveSchedulesDataTable)this_row.Table;
					this.this_row = this_row;
				}
			}
		}
		[Invariant]
		public class ServiceContractsRow : System.Data.DataRow {
			internal ServiceContractsRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
		}
		[Invariant]
		public class SchemaClass : DBI_Database {
			private readonly DBI_Buildings __Buildings;
			private readonly DBI_Chargebacks __Chargebacks;
			private readonly DBI_ClosingCodes __ClosingCodes;
			private readonly DBI_Contacts __Contacts;
			private readonly DBI_Permissions __Permissions;
			private readonly DBI_PreventiveSchedules __PreventiveSchedules;
			private readonly DBI_Priorities __Priorities;
			private readonly DBI_Projects __Projects;
			private readonly DBI_PurchaseExtras __PurchaseExtras;
			private readonly DBI_Purchases __Purchases;
			private readonly DBI_Receipts __Receipts;
			private readonly DBI_ServiceContracts __ServiceContracts;
			private SchemaClass() {
				T = new TAccessor(this);
				__Buildings = new DBI_Buildings();
				Tables.Add(__Buildings);
				__Chargebacks = new DBI_Chargebacks();
				Tables.Add(__Chargebacks);
				__ClosingCodes = new DBI_ClosingCodes();
				Tables.Add(__ClosingCodes);
				__Contacts = new DBI_Contacts();
				Tables.Add(__Contacts);
				__Permissions = new DBI_Permissions();
				Tables.Add(__Permissions);
				__PreventiveSchedules = new DBI_PreventiveSchedules();
				Tables.Add(__PreventiveSchedules);
				__Priorities = new DBI_Priorities();
				Tables.Add(__Priorities);
				__Projects = new DBI_Projects();
				Tables.Add(__Projects);
				__PurchaseExtras = new DBI_PurchaseExtras();
				Tables.Add(__PurchaseExtras);
				__Purchases = new DBI_Purchases();
				Tables.Add(__Purchases);
				__Receipts = new DBI_Receipts();
				Tables.Add(__Receipts);
				__ServiceContracts = new DBI_ServiceContracts();
				Tables.Add(__ServiceContracts);
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/MB29Conversion/MB29.xafdb", typeof(MB29));
			}
			public readonly TAccessor T;
			public static readonly SchemaClass Instance = new SchemaClass();
			public class DBI_Buildings : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __CODE, __DESC, __ADDRESS1, __ADDRESS2, __CITY, __TERRITORY, __COUNTRY, __PCODE, __HIDDEN;
				internal DBI_Buildings() : base("Buildings", (DBI_Table tableSchema, IServer s) => new BuildingsDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__CODE = Columns["CODE"];
					__DESC = Columns["DESC"];
					__ADDRESS1 = Columns["ADDRESS1"];
					__ADDRESS2 = Columns["ADDRESS2"];
					__CITY = Columns["CITY"];
					__TERRITORY = Columns["TERRITORY"];
					__COUNTRY = Columns["COUNTRY"];
					__PCODE = Columns["PCODE"];
					__HIDDEN = Columns["HIDDEN"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Buildings this_table;
					public FAccessor(DBI_Buildings this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column CODE { get { return this_table.__CODE; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
					public DBI_Column ADDRESS1 { get { return this_table.__ADDRESS1; } }
					public DBI_Column ADDRESS2 { get { return this_table.__ADDRESS2; } }
					public DBI_Column CITY { get { return this_table.__CITY; } }
					public DBI_Column TERRITORY { get { return this_table.__TERRITORY; } }
					public DBI_Column COUNTRY { get { return this_table.__COUNTRY; } }
					public DBI_Column PCODE { get { return this_table.__PCODE; } }
					public DBI_Column HIDDEN { get { return this_table.__HIDDEN; } }
				}
			}
			public class DBI_Chargebacks : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __WOKEY, __CHARGETO, __LABOR, __MATERIAL;
				internal DBI_Chargebacks() : base("Chargebacks", (DBI_Table tableSchema, IServer s) => new ChargebacksDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__WOKEY = Columns["WOKEY"];
					__CHARGETO = Columns["CHARGETO"];
					__LABOR = Columns["LABOR"];
					__MATERIAL = Columns["MATERIAL"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Chargebacks this_table;
					public FAccessor(DBI_Chargebacks this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column WOKEY { get { return this_table.__WOKEY; } }
					public DBI_Column CHARGETO { get { return this_table.__CHARGETO; } }
					public DBI_Column LABOR { get { return this_table.__LABOR; } }
					public DBI_Column MATERIAL { get { return this_table.__MATERIAL; } }
				}
			}
			public class DBI_ClosingCodes : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __CODE, __DESC;
				internal DBI_ClosingCodes() : base("ClosingCodes", (DBI_Table tableSchema, IServer s) => new ClosingCodesDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__CODE = Columns["CODE"];
					__DESC = Columns["DESC"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_ClosingCodes this_table;
					public FAccessor(DBI_ClosingCodes this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column CODE { get { return this_table.__CODE; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
				}
			}
			public class DBI_Contacts : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __CODE, __BTEL, __HTEL, __PAGER, __MOBILE, __HIDDEN, __EMAIL, __COMMENT, __LANGID;
				internal DBI_Contacts() : base("Contacts", (DBI_Table tableSchema, IServer s) => new ContactsDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__CODE = Columns["CODE"];
					__BTEL = Columns["BTEL"];
					__HTEL = Columns["HTEL"];
					__PAGER = Columns["PAGER"];
					__MOBILE = Columns["MOBILE"];
					__HIDDEN = Columns["HIDDEN"];
					__EMAIL = Columns["EMAIL"];
					__COMMENT = Columns["COMMENT"];
					__LANGID = Columns["LANGID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Contacts this_table;
					public FAccessor(DBI_Contacts this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column CODE { get { return this_table.__CODE; } }
					public DBI_Column BTEL { get { return this_table.__BTEL; } }
					public DBI_Column HTEL { get { return this_table.__HTEL; } }
					public DBI_Column PAGER { get { return this_table.__PAGER; } }
					public DBI_Column MOBILE { get { return this_table.__MOBILE; } }
					public DBI_Column HIDDEN { get { return this_table.__HIDDEN; } }
					public DBI_Column EMAIL { get { return this_table.__EMAIL; } }
					public DBI_Column COMMENT { get { return this_table.__COMMENT; } }
					public DBI_Column LANGID { get { return this_table.__LANGID; } }
				}
			}
			public class DBI_Permissions : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __NAME, __PASSWORD, __STATUS, __L11, __L12, __L13, __L14, __L15, __L16, __L17, __L18, __L19, __L21, __L22, __L23, __L24, __L25, __L26, __L27, __L28, __L29, __L31, __L32, __L33, __L34, __L35, __L36, __L37, __L38, __L39, __L41, __L42, __L43, __L44, __L45, __L46, __L47, __L48, __L49, __L410, __L51, __L52, __L53, __L54, __L55, __L56, __L57, __L58, __L59, __L510, __L511, __L512, __L513, __L514, __L515, __L516, __L517, __L518, __L519, __L520, __L521, __L522, __L523, __L524, __L525, __L526, __L527, __L528, __L529, __L530, __L61, __L62, __L63, __L64, __L65, __L66, __L67, __L68, __L69, __L610, __L611, __L612, __L613, __L614, __L615, __L616, __L617, __L618, __L619, __L620, __L621, __L622, __L623, __L624, __L625, __L626, __ADMIN1, __ADMIN2, __ADMIN3, __ADMIN4, __ADMIN5, __ADMIN6, __ADMIN7, __ADMIN8, __ADMIN9, __ADMIN10, __ADMIN11, __ADMIN12, __ADMIN13, __ADMIN14, __ADMIN15, __ADMIN16, __ADMIN17, __ADMIN18, __ADMIN19, __ADMIN20, __ADMIN21, __ADMIN22, __ADMIN23, __ADMIN24, __ADMIN25, __L121, __L122, __L123, __L124, __L125, __L126, __L127, __L128, __L129, __L130, __L131, __L132, __L133, __L134, __L135, __L136, __L137, __L138, __L139, __L140;
				internal DBI_Permissions() : base("Permissions", (DBI_Table tableSchema, IServer s) => new PermissionsDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__NAME = Columns["NAME"];
					__PASSWORD = Columns["PASSWORD"];
					__STATUS = Columns["STATUS"];
					__L11 = Columns["L11"];
					__L12 = Columns["L12"];
					__L13 = Columns["L13"];
					__L14 = Columns["L14"];
					__L15 = Columns["L15"];
					__L16 = Columns["L16"];
					__L17 = Columns["L17"];
					__L18 = Columns["L18"];
					__L19 = Columns["L19"];
					__L21 = Columns["L21"];
					__L22 = Columns["L22"];
					__L23 = Columns["L23"];
					__L24 = Columns["L24"];
					__L25 = Columns["L25"];
					__L26 = Columns["L26"];
					__L27 = Columns["L27"];
					__L28 = Columns["L28"];
					__L29 = Columns["L29"];
					__L31 = Columns["L31"];
					__L32 = Columns["L32"];
					__L33 = Columns["L33"];
					__L34 = Columns["L34"];
					__L35 = Columns["L35"];
					__L36 = Columns["L36"];
					__L37 = Columns["L37"];
					__L38 = Columns["L38"];
					__L39 = Columns["L39"];
					__L41 = Columns["L41"];
					__L42 = Columns["L42"];
					__L43 = Columns["L43"];
					__L44 = Columns["L44"];
					__L45 = Columns["L45"];
					__L46 = Columns["L46"];
					__L47 = Columns["L47"];
					__L48 = Columns["L48"];
					__L49 = Columns["L49"];
					__L410 = Columns["L410"];
					__L51 = Columns["L51"];
					__L52 = Columns["L52"];
					__L53 = Columns["L53"];
					__L54 = Columns["L54"];
					__L55 = Columns["L55"];
					__L56 = Columns["L56"];
					__L57 = Columns["L57"];
					__L58 = Columns["L58"];
					__L59 = Columns["L59"];
					__L510 = Columns["L510"];
					__L511 = Columns["L511"];
					__L512 = Columns["L512"];
					__L513 = Columns["L513"];
					__L514 = Columns["L514"];
					__L515 = Columns["L515"];
					__L516 = Columns["L516"];
					__L517 = Columns["L517"];
					__L518 = Columns["L518"];
					__L519 = Columns["L519"];
					__L520 = Columns["L520"];
					__L521 = Columns["L521"];
					__L522 = Columns["L522"];
					__L523 = Columns["L523"];
					__L524 = Columns["L524"];
					__L525 = Columns["L525"];
					__L526 = Columns["L526"];
					__L527 = Columns["L527"];
					__L528 = Columns["L528"];
					__L529 = Columns["L529"];
					__L530 = Columns["L530"];
					__L61 = Columns["L61"];
					__L62 = Columns["L62"];
					__L63 = Columns["L63"];
					__L64 = Columns["L64"];
					__L65 = Columns["L65"];
					__L66 = Columns["L66"];
					__L67 = Columns["L67"];
					__L68 = Columns["L68"];
					__L69 = Columns["L69"];
					__L610 = Columns["L610"];
					__L611 = Columns["L611"];
					__L612 = Columns["L612"];
					__L613 = Columns["L613"];
					__L614 = Columns["L614"];
					__L615 = Columns["L615"];
					__L616 = Columns["L616"];
					__L617 = Columns["L617"];
					__L618 = Columns["L618"];
					__L619 = Columns["L619"];
					__L620 = Columns["L620"];
					__L621 = Columns["L621"];
					__L622 = Columns["L622"];
					__L623 = Columns["L623"];
					__L624 = Columns["L624"];
					__L625 = Columns["L625"];
					__L626 = Columns["L626"];
					__ADMIN1 = Columns["ADMIN1"];
					__ADMIN2 = Columns["ADMIN2"];
					__ADMIN3 = Columns["ADMIN3"];
					__ADMIN4 = Columns["ADMIN4"];
					__ADMIN5 = Columns["ADMIN5"];
					__ADMIN6 = Columns["ADMIN6"];
					__ADMIN7 = Columns["ADMIN7"];
					__ADMIN8 = Columns["ADMIN8"];
					__ADMIN9 = Columns["ADMIN9"];
					__ADMIN10 = Columns["ADMIN10"];
					__ADMIN11 = Columns["ADMIN11"];
					__ADMIN12 = Columns["ADMIN12"];
					__ADMIN13 = Columns["ADMIN13"];
					__ADMIN14 = Columns["ADMIN14"];
					__ADMIN15 = Columns["ADMIN15"];
					__ADMIN16 = Columns["ADMIN16"];
					__ADMIN17 = Columns["ADMIN17"];
					__ADMIN18 = Columns["ADMIN18"];
					__ADMIN19 = Columns["ADMIN19"];
					__ADMIN20 = Columns["ADMIN20"];
					__ADMIN21 = Columns["ADMIN21"];
					__ADMIN22 = Columns["ADMIN22"];
					__ADMIN23 = Columns["ADMIN23"];
					__ADMIN24 = Columns["ADMIN24"];
					__ADMIN25 = Columns["ADMIN25"];
					__L121 = Columns["L121"];
					__L122 = Columns["L122"];
					__L123 = Columns["L123"];
					__L124 = Columns["L124"];
					__L125 = Columns["L125"];
					__L126 = Columns["L126"];
					__L127 = Columns["L127"];
					__L128 = Columns["L128"];
					__L129 = Columns["L129"];
					__L130 = Columns["L130"];
					__L131 = Columns["L131"];
					__L132 = Columns["L132"];
					__L133 = Columns["L133"];
					__L134 = Columns["L134"];
					__L135 = Columns["L135"];
					__L136 = Columns["L136"];
					__L137 = Columns["L137"];
					__L138 = Columns["L138"];
					__L139 = Columns["L139"];
					__L140 = Columns["L140"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Permissions this_table;
					public FAccessor(DBI_Permissions this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column NAME { get { return this_table.__NAME; } }
					public DBI_Column PASSWORD { get { return this_table.__PASSWORD; } }
					public DBI_Column STATUS { get { return this_table.__STATUS; } }
					public DBI_Column L11 { get { return this_table.__L11; } }
					public DBI_Column L12 { get { return this_table.__L12; } }
					public DBI_Column L13 { get { return this_table.__L13; } }
					public DBI_Column L14 { get { return this_table.__L14; } }
					public DBI_Column L15 { get { return this_table.__L15; } }
					public DBI_Column L16 { get { return this_table.__L16; } }
					public DBI_Column L17 { get { return this_table.__L17; } }
					public DBI_Column L18 { get { return this_table.__L18; } }
					public DBI_Column L19 { get { return this_table.__L19; } }
					public DBI_Column L21 { get { return this_table.__L21; } }
					public DBI_Column L22 { get { return this_table.__L22; } }
					public DBI_Column L23 { get { return this_table.__L23; } }
					public DBI_Column L24 { get { return this_table.__L24; } }
					public DBI_Column L25 { get { return this_table.__L25; } }
					public DBI_Column L26 { get { return this_table.__L26; } }
					public DBI_Column L27 { get { return this_table.__L27; } }
					public DBI_Column L28 { get { return this_table.__L28; } }
					public DBI_Column L29 { get { return this_table.__L29; } }
					public DBI_Column L31 { get { return this_table.__L31; } }
					public DBI_Column L32 { get { return this_table.__L32; } }
					public DBI_Column L33 { get { return this_table.__L33; } }
					public DBI_Column L34 { get { return this_table.__L34; } }
					public DBI_Column L35 { get { return this_table.__L35; } }
					public DBI_Column L36 { get { return this_table.__L36; } }
					public DBI_Column L37 { get { return this_table.__L37; } }
					public DBI_Column L38 { get { return this_table.__L38; } }
					public DBI_Column L39 { get { return this_table.__L39; } }
					public DBI_Column L41 { get { return this_table.__L41; } }
					public DBI_Column L42 { get { return this_table.__L42; } }
					public DBI_Column L43 { get { return this_table.__L43; } }
					public DBI_Column L44 { get { return this_table.__L44; } }
					public DBI_Column L45 { get { return this_table.__L45; } }
					public DBI_Column L46 { get { return this_table.__L46; } }
					public DBI_Column L47 { get { return this_table.__L47; } }
					public DBI_Column L48 { get { return this_table.__L48; } }
					public DBI_Column L49 { get { return this_table.__L49; } }
					public DBI_Column L410 { get { return this_table.__L410; } }
					public DBI_Column L51 { get { return this_table.__L51; } }
					public DBI_Column L52 { get { return this_table.__L52; } }
					public DBI_Column L53 { get { return this_table.__L53; } }
					public DBI_Column L54 { get { return this_table.__L54; } }
					public DBI_Column L55 { get { return this_table.__L55; } }
					public DBI_Column L56 { get { return this_table.__L56; } }
					public DBI_Column L57 { get { return this_table.__L57; } }
					public DBI_Column L58 { get { return this_table.__L58; } }
					public DBI_Column L59 { get { return this_table.__L59; } }
					public DBI_Column L510 { get { return this_table.__L510; } }
					public DBI_Column L511 { get { return this_table.__L511; } }
					public DBI_Column L512 { get { return this_table.__L512; } }
					public DBI_Column L513 { get { return this_table.__L513; } }
					public DBI_Column L514 { get { return this_table.__L514; } }
					public DBI_Column L515 { get { return this_table.__L515; } }
					public DBI_Column L516 { get { return this_table.__L516; } }
					public DBI_Column L517 { get { return this_table.__L517; } }
					public DBI_Column L518 { get { return this_table.__L518; } }
					public DBI_Column L519 { get { return this_table.__L519; } }
					public DBI_Column L520 { get { return this_table.__L520; } }
					public DBI_Column L521 { get { return this_table.__L521; } }
					public DBI_Column L522 { get { return this_table.__L522; } }
					public DBI_Column L523 { get { return this_table.__L523; } }
					public DBI_Column L524 { get { return this_table.__L524; } }
					public DBI_Column L525 { get { return this_table.__L525; } }
					public DBI_Column L526 { get { return this_table.__L526; } }
					public DBI_Column L527 { get { return this_table.__L527; } }
					public DBI_Column L528 { get { return this_table.__L528; } }
					public DBI_Column L529 { get { return this_table.__L529; } }
					public DBI_Column L530 { get { return this_table.__L530; } }
					public DBI_Column L61 { get { return this_table.__L61; } }
					public DBI_Column L62 { get { return this_table.__L62; } }
					public DBI_Column L63 { get { return this_table.__L63; } }
					public DBI_Column L64 { get { return this_table.__L64; } }
					public DBI_Column L65 { get { return this_table.__L65; } }
					public DBI_Column L66 { get { return this_table.__L66; } }
					public DBI_Column L67 { get { return this_table.__L67; } }
					public DBI_Column L68 { get { return this_table.__L68; } }
					public DBI_Column L69 { get { return this_table.__L69; } }
					public DBI_Column L610 { get { return this_table.__L610; } }
					public DBI_Column L611 { get { return this_table.__L611; } }
					public DBI_Column L612 { get { return this_table.__L612; } }
					public DBI_Column L613 { get { return this_table.__L613; } }
					public DBI_Column L614 { get { return this_table.__L614; } }
					public DBI_Column L615 { get { return this_table.__L615; } }
					public DBI_Column L616 { get { return this_table.__L616; } }
					public DBI_Column L617 { get { return this_table.__L617; } }
					public DBI_Column L618 { get { return this_table.__L618; } }
					public DBI_Column L619 { get { return this_table.__L619; } }
					public DBI_Column L620 { get { return this_table.__L620; } }
					public DBI_Column L621 { get { return this_table.__L621; } }
					public DBI_Column L622 { get { return this_table.__L622; } }
					public DBI_Column L623 { get { return this_table.__L623; } }
					public DBI_Column L624 { get { return this_table.__L624; } }
					public DBI_Column L625 { get { return this_table.__L625; } }
					public DBI_Column L626 { get { return this_table.__L626; } }
					public DBI_Column ADMIN1 { get { return this_table.__ADMIN1; } }
					public DBI_Column ADMIN2 { get { return this_table.__ADMIN2; } }
					public DBI_Column ADMIN3 { get { return this_table.__ADMIN3; } }
					public DBI_Column ADMIN4 { get { return this_table.__ADMIN4; } }
					public DBI_Column ADMIN5 { get { return this_table.__ADMIN5; } }
					public DBI_Column ADMIN6 { get { return this_table.__ADMIN6; } }
					public DBI_Column ADMIN7 { get { return this_table.__ADMIN7; } }
					public DBI_Column ADMIN8 { get { return this_table.__ADMIN8; } }
					public DBI_Column ADMIN9 { get { return this_table.__ADMIN9; } }
					public DBI_Column ADMIN10 { get { return this_table.__ADMIN10; } }
					public DBI_Column ADMIN11 { get { return this_table.__ADMIN11; } }
					public DBI_Column ADMIN12 { get { return this_table.__ADMIN12; } }
					public DBI_Column ADMIN13 { get { return this_table.__ADMIN13; } }
					public DBI_Column ADMIN14 { get { return this_table.__ADMIN14; } }
					public DBI_Column ADMIN15 { get { return this_table.__ADMIN15; } }
					public DBI_Column ADMIN16 { get { return this_table.__ADMIN16; } }
					public DBI_Column ADMIN17 { get { return this_table.__ADMIN17; } }
					public DBI_Column ADMIN18 { get { return this_table.__ADMIN18; } }
					public DBI_Column ADMIN19 { get { return this_table.__ADMIN19; } }
					public DBI_Column ADMIN20 { get { return this_table.__ADMIN20; } }
					public DBI_Column ADMIN21 { get { return this_table.__ADMIN21; } }
					public DBI_Column ADMIN22 { get { return this_table.__ADMIN22; } }
					public DBI_Column ADMIN23 { get { return this_table.__ADMIN23; } }
					public DBI_Column ADMIN24 { get { return this_table.__ADMIN24; } }
					public DBI_Column ADMIN25 { get { return this_table.__ADMIN25; } }
					public DBI_Column L121 { get { return this_table.__L121; } }
					public DBI_Column L122 { get { return this_table.__L122; } }
					public DBI_Column L123 { get { return this_table.__L123; } }
					public DBI_Column L124 { get { return this_table.__L124; } }
					public DBI_Column L125 { get { return this_table.__L125; } }
					public DBI_Column L126 { get { return this_table.__L126; } }
					public DBI_Column L127 { get { return this_table.__L127; } }
					public DBI_Column L128 { get { return this_table.__L128; } }
					public DBI_Column L129 { get { return this_table.__L129; } }
					public DBI_Column L130 { get { return this_table.__L130; } }
					public DBI_Column L131 { get { return this_table.__L131; } }
					public DBI_Column L132 { get { return this_table.__L132; } }
					public DBI_Column L133 { get { return this_table.__L133; } }
					public DBI_Column L134 { get { return this_table.__L134; } }
					public DBI_Column L135 { get { return this_table.__L135; } }
					public DBI_Column L136 { get { return this_table.__L136; } }
					public DBI_Column L137 { get { return this_table.__L137; } }
					public DBI_Column L138 { get { return this_table.__L138; } }
					public DBI_Column L139 { get { return this_table.__L139; } }
					public DBI_Column L140 { get { return this_table.__L140; } }
				}
			}
			public class DBI_PreventiveSchedules : DBI_Table {
				public FAccessor F;
				private DBI_Column __INHIBIT, __LASTWOMADE, __LATEINHIB, __LASTDATE;
				internal DBI_PreventiveSchedules() : base("PreventiveSchedules", (DBI_Table tableSchema, IServer s) => new PreventiveSchedulesDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__INHIBIT = Columns["INHIBIT"];
					__LASTWOMADE = Columns["LASTWOMADE"];
					__LATEINHIB = Columns["LATEINHIB"];
					__LASTDATE = Columns["LASTDATE"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_PreventiveSchedules this_table;
					public FAccessor(DBI_PreventiveSchedules this_table) {
						this.this_table = this_table;
					}
					public DBI_Column INHIBIT { get { return this_table.__INHIBIT; } }
					public DBI_Column LASTWOMADE { get { return this_table.__LASTWOMADE; } }
					public DBI_Column LATEINHIB { get { return this_table.__LATEINHIB; } }
					public DBI_Column LASTDATE { get { return this_table.__LASTDATE; } }
				}
			}
			public class DBI_Priorities : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __CODE, __DESC;
				internal DBI_Priorities() : base("Priorities", (DBI_Table tableSchema, IServer s) => new PrioritiesDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__CODE = Columns["CODE"];
					__DESC = Columns["DESC"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Priorities this_table;
					public FAccessor(DBI_Priorities this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column CODE { get { return this_table.__CODE; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
				}
			}
			public class DBI_Projects : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __CODE, __DESC;
				internal DBI_Projects() : base("Projects", (DBI_Table tableSchema, IServer s) => new ProjectsDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__CODE = Columns["CODE"];
					__DESC = Columns["DESC"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Projects this_table;
					public FAccessor(DBI_Projects this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column CODE { get { return this_table.__CODE; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
				}
			}
			public class DBI_PurchaseExtras : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __POKEY, __QTY, __UOMKEY, __COST, __DESC, __CATNO, __ESTIMATE, __TYPE, __WOKEY;
				internal DBI_PurchaseExtras() : base("PurchaseExtras", (DBI_Table tableSchema, IServer s) => new PurchaseExtrasDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__POKEY = Columns["POKEY"];
					__QTY = Columns["QTY"];
					__UOMKEY = Columns["UOMKEY"];
					__COST = Columns["COST"];
					__DESC = Columns["DESC"];
					__CATNO = Columns["CATNO"];
					__ESTIMATE = Columns["ESTIMATE"];
					__TYPE = Columns["TYPE"];
					__WOKEY = Columns["WOKEY"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_PurchaseExtras this_table;
					public FAccessor(DBI_PurchaseExtras this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column POKEY { get { return this_table.__POKEY; } }
					public DBI_Column QTY { get { return this_table.__QTY; } }
					public DBI_Column UOMKEY { get { return this_table.__UOMKEY; } }
					public DBI_Column COST { get { return this_table.__COST; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
					public DBI_Column CATNO { get { return this_table.__CATNO; } }
					public DBI_Column ESTIMATE { get { return this_table.__ESTIMATE; } }
					public DBI_Column TYPE { get { return this_table.__TYPE; } }
					public DBI_Column WOKEY { get { return this_table.__WOKEY; } }
				}
			}
			public class DBI_Purchases : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __PONUM, __VENDOR, __ORDERNUM, __COSTCENTER, __NEEDED, __EXPECTED, __COMMENT, __STATE, __VOID, __CREATED, __CREATET, __COMPLETED, __COMPLETET, __SUBMITD, __SUBMITT, __CLOSED, __CLOSET, __SHIPPING, __TERMS, __VCOMMENT, __SHIPTO, __DESC, __NEEDPRINT, __ORIGINATOR;
				internal DBI_Purchases() : base("Purchases", (DBI_Table tableSchema, IServer s) => new PurchasesDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__PONUM = Columns["PONUM"];
					__VENDOR = Columns["VENDOR"];
					__ORDERNUM = Columns["ORDERNUM"];
					__COSTCENTER = Columns["COSTCENTER"];
					__NEEDED = Columns["NEEDED"];
					__EXPECTED = Columns["EXPECTED"];
					__COMMENT = Columns["COMMENT"];
					__STATE = Columns["STATE"];
					__VOID = Columns["VOID"];
					__CREATED = Columns["CREATED"];
					__CREATET = Columns["CREATET"];
					__COMPLETED = Columns["COMPLETED"];
					__COMPLETET = Columns["COMPLETET"];
					__SUBMITD = Columns["SUBMITD"];
					__SUBMITT = Columns["SUBMITT"];
					__CLOSED = Columns["CLOSED"];
					__CLOSET = Columns["CLOSET"];
					__SHIPPING = Columns["SHIPPING"];
					__TERMS = Columns["TERMS"];
					__VCOMMENT = Columns["VCOMMENT"];
					__SHIPTO = Columns["SHIPTO"];
					__DESC = Columns["DESC"];
					__NEEDPRINT = Columns["NEEDPRINT"];
					__ORIGINATOR = Columns["ORIGINATOR"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Purchases this_table;
					public FAccessor(DBI_Purchases this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column PONUM { get { return this_table.__PONUM; } }
					public DBI_Column VENDOR { get { return this_table.__VENDOR; } }
					public DBI_Column ORDERNUM { get { return this_table.__ORDERNUM; } }
					public DBI_Column COSTCENTER { get { return this_table.__COSTCENTER; } }
					public DBI_Column NEEDED { get { return this_table.__NEEDED; } }
					public DBI_Column EXPECTED { get { return this_table.__EXPECTED; } }
					public DBI_Column COMMENT { get { return this_table.__COMMENT; } }
					public DBI_Column STATE { get { return this_table.__STATE; } }
					public DBI_Column VOID { get { return this_table.__VOID; } }
					public DBI_Column CREATED { get { return this_table.__CREATED; } }
					public DBI_Column CREATET { get { return this_table.__CREATET; } }
					public DBI_Column COMPLETED { get { return this_table.__COMPLETED; } }
					public DBI_Column COMPLETET { get { return this_table.__COMPLETET; } }
					public DBI_Column SUBMITD { get { return this_table.__SUBMITD; } }
					public DBI_Column SUBMITT { get { return this_table.__SUBMITT; } }
					public DBI_Column CLOSED { get { return this_table.__CLOSED; } }
					public DBI_Column CLOSET { get { return this_table.__CLOSET; } }
					public DBI_Column SHIPPING { get { return this_table.__SHIPPING; } }
					public DBI_Column TERMS { get { return this_table.__TERMS; } }
					public DBI_Column VCOMMENT { get { return this_table.__VCOMMENT; } }
					public DBI_Column SHIPTO { get { return this_table.__SHIPTO; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
					public DBI_Column NEEDPRINT { get { return this_table.__NEEDPRINT; } }
					public DBI_Column ORIGINATOR { get { return this_table.__ORIGINATOR; } }
				}
			}
			public class DBI_Receipts : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __POKEY, __DATE, __TIME, __WAYBILL, __EXTRACOST, __COMMENT;
				internal DBI_Receipts() : base("Receipts", (DBI_Table tableSchema, IServer s) => new ReceiptsDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__POKEY = Columns["POKEY"];
					__DATE = Columns["DATE"];
					__TIME = Columns["TIME"];
					__WAYBILL = Columns["WAYBILL"];
					__EXTRACOST = Columns["EXTRACOST"];
					__COMMENT = Columns["COMMENT"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_Receipts this_table;
					public FAccessor(DBI_Receipts this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column POKEY { get { return this_table.__POKEY; } }
					public DBI_Column DATE { get { return this_table.__DATE; } }
					public DBI_Column TIME { get { return this_table.__TIME; } }
					public DBI_Column WAYBILL { get { return this_table.__WAYBILL; } }
					public DBI_Column EXTRACOST { get { return this_table.__EXTRACOST; } }
					public DBI_Column COMMENT { get { return this_table.__COMMENT; } }
				}
			}
			public class DBI_ServiceContracts : DBI_Table {
				public FAccessor F;
				private DBI_Column __RECNO, __Id, __KEY, __CODE, __DESC, __VENDOR, __STARTDATE, __EXPIRYDATE, __PART, __LABOR, __COST, __COMMENT;
				internal DBI_ServiceContracts() : base("ServiceContracts", (DBI_Table tableSchema, IServer s) => new ServiceContractsDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__RECNO = Columns["RECNO"];
					__Id = Columns["Id"];
					__KEY = Columns["KEY"];
					__CODE = Columns["CODE"];
					__DESC = Columns["DESC"];
					__VENDOR = Columns["VENDOR"];
					__STARTDATE = Columns["STARTDATE"];
					__EXPIRYDATE = Columns["EXPIRYDATE"];
					__PART = Columns["PART"];
					__LABOR = Columns["LABOR"];
					__COST = Columns["COST"];
					__COMMENT = Columns["COMMENT"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private readonly DBI_ServiceContracts this_table;
					public FAccessor(DBI_ServiceContracts this_table) {
						this.this_table = this_table;
					}
					public DBI_Column RECNO { get { return this_table.__RECNO; } }
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column KEY { get { return this_table.__KEY; } }
					public DBI_Column CODE { get { return this_table.__CODE; } }
					public DBI_Column DESC { get { return this_table.__DESC; } }
					public DBI_Column VENDOR { get { return this_table.__VENDOR; } }
					public DBI_Column STARTDATE { get { return this_table.__STARTDATE; } }
					public DBI_Column EXPIRYDATE { get { return this_table.__EXPIRYDATE; } }
					public DBI_Column PART { get { return this_table.__PART; } }
					public DBI_Column LABOR { get { return this_table.__LABOR; } }
					public DBI_Column COST { get { return this_table.__COST; } }
					public DBI_Column COMMENT { get { return this_table.__COMMENT; } }
				}
			}
			public struct TAccessor {
				private readonly SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public DBI_Buildings Buildings { get { return this_schema.__Buildings; } }
				public DBI_Chargebacks Chargebacks { get { return this_schema.__Chargebacks; } }
				public DBI_ClosingCodes ClosingCodes { get { return this_schema.__ClosingCodes; } }
				public DBI_Contacts Contacts { get { return this_schema.__Contacts; } }
				public DBI_Permissions Permissions { get { return this_schema.__Permissions; } }
				public DBI_PreventiveSchedules PreventiveSchedules { get { return this_schema.__PreventiveSchedules; } }
				public DBI_Priorities Priorities { get { return this_schema.__Priorities; } }
				public DBI_Projects Projects { get { return this_schema.__Projects; } }
				public DBI_PurchaseExtras PurchaseExtras { get { return this_schema.__PurchaseExtras; } }
				public DBI_Purchases Purchases { get { return this_schema.__Purchases; } }
				public DBI_Receipts Receipts { get { return this_schema.__Receipts; } }
				public DBI_ServiceContracts ServiceContracts { get { return this_schema.__ServiceContracts; } }
			}
		}
	}
}
