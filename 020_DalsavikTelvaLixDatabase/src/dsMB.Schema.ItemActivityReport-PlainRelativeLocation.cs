/*
 * Defines typed descriptions of several database tables inside the nested schema class of dsMB,
 * each one deriving from DBI_Table. Each table's internal constructor passes the base its table
 * name and an anonymous factory that builds the matching dsMB data table from a schema object and
 * an IServer. SetupVariables copies each named column out of the base Columns collection into a
 * private field, then creates F. F is a small struct whose properties read those fields back
 * through a reference to the owning table. Callers therefore reach columns as table.F.ColumnName,
 * which only works once SetupVariables has run; before that, F is a default struct whose table
 * reference is null. For ItemActivityReport, only accessor properties are declared.
 */
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Database {
	#region TelvaLix
	/// <summary>
	/// This class defines the MB database schema.
	/// </summary>
	public partial class dsMB {
		#region The schema
		#pragma warning disable 109
		new
		#pragma warning restore 109
		partial class SchemaClass {
			// The ItemActivityReport table
			public partial class DBI_ItemActivityReport : DBILibrary.DBI_Table
			{
				public partial struct FAccessor {
					/// <summary>
					/// Each getter dereferences this_table at call time and returns whatever column
					/// object the table's private field holds at that moment. On a default accessor
					/// this_table is null, so the read throws NullReferenceException instead of
					/// returning null.
					/// </summary>
					public DBILibrary.DBI_Column ActivityType {get {return this_table.__ActivityType;}}
					public DBILibrary.DBI_Column IsCorrection {get {return this_table.__IsCorrection;}}
					public DBILibrary.DBI_Column QuantityChange {get {return this_table.__QuantityChange;}}
					public DBILibrary.DBI_Column CostChange {get {return this_table.__CostChange;}}
					public DBILibrary.DBI_Column ResultingQuantity {get {return this_table.__ResultingQuantity;}}
					public DBILibrary.DBI_Column ResultingCost {get {return this_table.__ResultingCost;}}
					public DBILibrary.DBI_Column ItemLocationID {get {return this_table.__ItemLocationID;}}
					public DBILibrary.DBI_Column AccountingTransactionID {get {return this_table.__AccountingTransactionID;}}
				} //F
			} //DBI_ItemActivityReport

			// The ItemLocationReport table
			public partial class DBI_ItemLocationReport : DBILibrary.DBI_Table
			{
				/// <summary>
				/// F is a public field of struct type, not a property. It stays a default
				/// FAccessor, with a null this_table, until SetupVariables assigns it, so reading
				/// F.Id before setup throws.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Back-reference to the owning table. Because FAccessor is a struct, copying F
					/// copies only this reference, and every copy reads the same column fields.
					/// </summary>
					private DBI_ItemLocationReport this_table;
					public FAccessor (DBI_ItemLocationReport this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column ItemLocationID {get {return this_table.__ItemLocationID;}}
					public DBILibrary.DBI_Column ActualItemLocationID {get {return this_table.__ActualItemLocationID;}}
					public DBILibrary.DBI_Column ItemID {get {return this_table.__ItemID;}}
					public DBILibrary.DBI_Column PermanentItemLocationID {get {return this_table.__PermanentItemLocationID;}}
					public DBILibrary.DBI_Column TemporaryItemLocationID {get {return this_table.__TemporaryItemLocationID;}}
					public DBILibrary.DBI_Column WorkOrderID {get {return this_table.__WorkOrderID;}}
					public DBILibrary.DBI_Column SuggestedRestockingQTY {get {return this_table.__SuggestedRestockingQTY;}}
					public DBILibrary.DBI_Column AboveMinimumQTY {get {return this_table.__AboveMinimumQTY;}}
				}
				/// <summary>
				/// These fields are filled by SetupVariables from Columns, and each FAccessor
				/// property of the same name returns one of them. A field that no lookup line
				/// assigns stays null, and its property then returns null.
				/// </summary>
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __ItemLocationID;
				private DBILibrary.DBI_Column __ActualItemLocationID;
				private DBILibrary.DBI_Column __ItemID;
				private DBILibrary.DBI_Column __PermanentItemLocationID;
				private DBILibrary.DBI_Column __TemporaryItemLocationID;
				private DBILibrary.DBI_Column __WorkOrderID;
				private DBILibrary.DBI_Column __SuggestedRestockingQTY;
				private DBILibrary.DBI_Column __AboveMinimumQTY;
				/// <summary>
				/// The base receives the table name "ItemLocationReport" and a factory delegate.
				/// Given the schema object and a server, the delegate returns a new
				/// ItemLocationReportDataTable. When the delegate runs is up to the base. The
				/// constructor is internal, so code outside this assembly cannot create the schema
				/// object.
				/// </summary>
				internal DBI_ItemLocationReport () : base( "ItemLocationReport", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.ItemLocationReportDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// Each string key must match a column name in Columns exactly; the FAccessor
				/// property names play no part in the lookup. For example, F.SuggestedRestockingQTY
				/// returns the object stored under the key "SuggestedRestockingQTY". Renaming the
				/// property leaves the key alone, while changing the key changes which column the
				/// property returns.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__ItemLocationID=Columns["ItemLocationID"];
					__ActualItemLocationID=Columns["ActualItemLocationID"];
					__ItemID=Columns["ItemID"];
					__PermanentItemLocationID=Columns["PermanentItemLocationID"];
					__TemporaryItemLocationID=Columns["TemporaryItemLocationID"];
					__WorkOrderID=Columns["WorkOrderID"];
					__SuggestedRestockingQTY=Columns["SuggestedRestockingQTY"];
					__AboveMinimumQTY=Columns["AboveMinimumQTY"];
					// The getters read the fields lazily through this_table, so F reflects later
					// changes to these fields without being rebuilt. Assigning F last keeps it
					// unset until every lookup above has been made. Calling SetupVariables again
					// repeats the lookups and replaces F with an accessor pointing at the same
					// table.
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_ItemLocationReport

			// The ItemPricing table
			public partial class DBI_ItemPricing : DBILibrary.DBI_Table
			{
				/// <summary>
				/// Eleven columns are exposed here. Quantity, Cost and UnitCost are three separate
				/// column objects, each found under its own key; no value is derived from another
				/// in this code.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_ItemPricing this_table;
					public FAccessor (DBI_ItemPricing this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column TableEnum {get {return this_table.__TableEnum;}}
					public DBILibrary.DBI_Column ItemPriceID {get {return this_table.__ItemPriceID;}}
					public DBILibrary.DBI_Column ReceiveItemPOID {get {return this_table.__ReceiveItemPOID;}}
					public DBILibrary.DBI_Column ReceiveItemNonPOID {get {return this_table.__ReceiveItemNonPOID;}}
					public DBILibrary.DBI_Column ItemID {get {return this_table.__ItemID;}}
					public DBILibrary.DBI_Column VendorID {get {return this_table.__VendorID;}}
					public DBILibrary.DBI_Column PurchaseOrderText {get {return this_table.__PurchaseOrderText;}}
					public DBILibrary.DBI_Column Quantity {get {return this_table.__Quantity;}}
					public DBILibrary.DBI_Column Cost {get {return this_table.__Cost;}}
					public DBILibrary.DBI_Column UnitCost {get {return this_table.__UnitCost;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __TableEnum;
				private DBILibrary.DBI_Column __ItemPriceID;
				private DBILibrary.DBI_Column __ReceiveItemPOID;
				private DBILibrary.DBI_Column __ReceiveItemNonPOID;
				private DBILibrary.DBI_Column __ItemID;
				private DBILibrary.DBI_Column __VendorID;
				private DBILibrary.DBI_Column __PurchaseOrderText;
				private DBILibrary.DBI_Column __Quantity;
				private DBILibrary.DBI_Column __Cost;
				private DBILibrary.DBI_Column __UnitCost;
				/// <summary>
				/// The delegate body ignores nothing it is given: it forwards both tableSchema and
				/// s to the ItemPricingDataTable constructor. Which schema object is passed in is
				/// decided by the base when it invokes the factory.
				/// </summary>
				internal DBI_ItemPricing () : base( "ItemPricing", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.ItemPricingDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// The lookups are independent of one another, so their order only matters for F,
				/// which must come after them to be unset until setup is done. A key that is
				/// missing or misspelled here affects only its own field.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__TableEnum=Columns["TableEnum"];
					__ItemPriceID=Columns["ItemPriceID"];
					__ReceiveItemPOID=Columns["ReceiveItemPOID"];
					__ReceiveItemNonPOID=Columns["ReceiveItemNonPOID"];
					__ItemID=Columns["ItemID"];
					__VendorID=Columns["VendorID"];
					__PurchaseOrderText=Columns["PurchaseOrderText"];
					__Quantity=Columns["Quantity"];
					__Cost=Columns["Cost"];
					__UnitCost=Columns["UnitCost"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_ItemPricing

			// The ItemReceiving table
			public partial class DBI_ItemReceiving : DBILibrary.DBI_Table
			{
				/// <summary>
				/// The accessor properties mirror the five private fields one to one. Adding a
				/// column needs a field, a property and a lookup line in SetupVariables; without
				/// the lookup line, the new property returns null.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_ItemReceiving this_table;
					public FAccessor (DBI_ItemReceiving this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column TableEnum {get {return this_table.__TableEnum;}}
					public DBILibrary.DBI_Column AccountingTransactionID {get {return this_table.__AccountingTransactionID;}}
					public DBILibrary.DBI_Column ItemID {get {return this_table.__ItemID;}}
					public DBILibrary.DBI_Column ParentID {get {return this_table.__ParentID;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __TableEnum;
				private DBILibrary.DBI_Column __AccountingTransactionID;
				private DBILibrary.DBI_Column __ItemID;
				private DBILibrary.DBI_Column __ParentID;
				/// <summary>
				/// Same factory shape as the other tables: the only table-specific parts are the
				/// name string and the data table class, here "ItemReceiving" and
				/// ItemReceivingDataTable, and a maintainer changing one must keep the other
				/// matched.
				/// </summary>
				internal DBI_ItemReceiving () : base( "ItemReceiving", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.ItemReceivingDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// Five keys are looked up, one per field: Id, TableEnum, AccountingTransactionID,
				/// ItemID and ParentID. F is built after all five.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__TableEnum=Columns["TableEnum"];
					__AccountingTransactionID=Columns["AccountingTransactionID"];
					__ItemID=Columns["ItemID"];
					__ParentID=Columns["ParentID"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_ItemReceiving

			// The ItemRestocking table
			public partial class DBI_ItemRestocking : DBILibrary.DBI_Table
			{
				/// <summary>
				/// Six columns, including ItemPriceID and ParentID. Their getters, like every
				/// getter here, return the DBI_Column object itself and not a value from any row.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_ItemRestocking this_table;
					public FAccessor (DBI_ItemRestocking this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column ItemID {get {return this_table.__ItemID;}}
					public DBILibrary.DBI_Column ItemLocationID {get {return this_table.__ItemLocationID;}}
					public DBILibrary.DBI_Column ItemPriceID {get {return this_table.__ItemPriceID;}}
					public DBILibrary.DBI_Column AccountingTransactionID {get {return this_table.__AccountingTransactionID;}}
					public DBILibrary.DBI_Column ParentID {get {return this_table.__ParentID;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __ItemID;
				private DBILibrary.DBI_Column __ItemLocationID;
				private DBILibrary.DBI_Column __ItemPriceID;
				private DBILibrary.DBI_Column __AccountingTransactionID;
				private DBILibrary.DBI_Column __ParentID;
				internal DBI_ItemRestocking () : base( "ItemRestocking", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.ItemRestockingDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// ItemLocationID is looked up in this table's own Columns. It is therefore a
				/// different lookup from the ItemLocationID keys of other tables, even though the
				/// name is the same.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__ItemID=Columns["ItemID"];
					__ItemLocationID=Columns["ItemLocationID"];
					__ItemPriceID=Columns["ItemPriceID"];
					__AccountingTransactionID=Columns["AccountingTransactionID"];
					__ParentID=Columns["ParentID"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_ItemRestocking

			// The ItemRestockingReport table
			public partial class DBI_ItemRestockingReport : DBILibrary.DBI_Table
			{
				/// <summary>
				/// This table carries two item-location columns, ShortStockedItemLocationID and
				/// SupplyingItemLocationID. Each has its own field and key, so swapping two key
				/// strings in SetupVariables would silently swap what the properties return.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_ItemRestockingReport this_table;
					public FAccessor (DBI_ItemRestockingReport this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column ShortStockedItemLocationID {get {return this_table.__ShortStockedItemLocationID;}}
					public DBILibrary.DBI_Column SupplyingItemLocationID {get {return this_table.__SupplyingItemLocationID;}}
					public DBILibrary.DBI_Column ItemPriceID {get {return this_table.__ItemPriceID;}}
					public DBILibrary.DBI_Column AccountingTransactionID {get {return this_table.__AccountingTransactionID;}}
					public DBILibrary.DBI_Column SupplyHidden {get {return this_table.__SupplyHidden;}}
					public DBILibrary.DBI_Column SupplyLastUpdate {get {return this_table.__SupplyLastUpdate;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __ShortStockedItemLocationID;
				private DBILibrary.DBI_Column __SupplyingItemLocationID;
				private DBILibrary.DBI_Column __ItemPriceID;
				private DBILibrary.DBI_Column __AccountingTransactionID;
				private DBILibrary.DBI_Column __SupplyHidden;
				private DBILibrary.DBI_Column __SupplyLastUpdate;
				internal DBI_ItemRestockingReport () : base( "ItemRestockingReport", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.ItemRestockingReportDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// Seven lookups, one per private field. SupplyHidden and SupplyLastUpdate are
				/// fetched by name like the rest, with no conversion or default applied here.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__ShortStockedItemLocationID=Columns["ShortStockedItemLocationID"];
					__SupplyingItemLocationID=Columns["SupplyingItemLocationID"];
					__ItemPriceID=Columns["ItemPriceID"];
					__AccountingTransactionID=Columns["AccountingTransactionID"];
					__SupplyHidden=Columns["SupplyHidden"];
					__SupplyLastUpdate=Columns["SupplyLastUpdate"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_ItemRestockingReport

			// The WorkOrderTemplate table
			public partial class DBI_WorkOrderTemplate : DBILibrary.DBI_Table
			{
				/// <summary>
				/// The largest accessor in this group, with twenty columns. Desc and Description
				/// are distinct columns under different keys, so neither property stands in for the
				/// other.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_WorkOrderTemplate this_table;
					public FAccessor (DBI_WorkOrderTemplate this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column Code {get {return this_table.__Code;}}
					public DBILibrary.DBI_Column Hidden {get {return this_table.__Hidden;}}
					/// <summary>
					/// ContainingWorkOrderTemplateID is exposed as a plain column like the other
					/// IDs. Nothing in this code checks or follows the link it names.
					/// </summary>
					public DBILibrary.DBI_Column ContainingWorkOrderTemplateID {get {return this_table.__ContainingWorkOrderTemplateID;}}
					public DBILibrary.DBI_Column Desc {get {return this_table.__Desc;}}
					public DBILibrary.DBI_Column Comment {get {return this_table.__Comment;}}
					public DBILibrary.DBI_Column Subject {get {return this_table.__Subject;}}
					public DBILibrary.DBI_Column Description {get {return this_table.__Description;}}
					public DBILibrary.DBI_Column ClosingComment {get {return this_table.__ClosingComment;}}
					public DBILibrary.DBI_Column WorkOrderExpenseModelID {get {return this_table.__WorkOrderExpenseModelID;}}
					public DBILibrary.DBI_Column WorkCategoryID {get {return this_table.__WorkCategoryID;}}
					public DBILibrary.DBI_Column AccessCodeID {get {return this_table.__AccessCodeID;}}
					public DBILibrary.DBI_Column ProjectID {get {return this_table.__ProjectID;}}
					public DBILibrary.DBI_Column WorkOrderPriorityID {get {return this_table.__WorkOrderPriorityID;}}
					public DBILibrary.DBI_Column CloseCodeID {get {return this_table.__CloseCodeID;}}
					public DBILibrary.DBI_Column Duration {get {return this_table.__Duration;}}
					public DBILibrary.DBI_Column GenerateLeadTime {get {return this_table.__GenerateLeadTime;}}
					public DBILibrary.DBI_Column Downtime {get {return this_table.__Downtime;}}
					public DBILibrary.DBI_Column SelectPrintFlag {get {return this_table.__SelectPrintFlag;}}
					public DBILibrary.DBI_Column DemandCount {get {return this_table.__DemandCount;}}
				} 
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __Code;
				private DBILibrary.DBI_Column __Hidden;
				private DBILibrary.DBI_Column __ContainingWorkOrderTemplateID;
				private DBILibrary.DBI_Column __Desc;
				private DBILibrary.DBI_Column __Comment;
				private DBILibrary.DBI_Column __Subject;
				private DBILibrary.DBI_Column __Description;
				private DBILibrary.DBI_Column __ClosingComment;
				private DBILibrary.DBI_Column __WorkOrderExpenseModelID;
				private DBILibrary.DBI_Column __WorkCategoryID;
				private DBILibrary.DBI_Column __AccessCodeID;
				private DBILibrary.DBI_Column __ProjectID;
				private DBILibrary.DBI_Column __WorkOrderPriorityID;
				private DBILibrary.DBI_Column __CloseCodeID;
				private DBILibrary.DBI_Column __Duration;
				private DBILibrary.DBI_Column __GenerateLeadTime;
				private DBILibrary.DBI_Column __Downtime;
				private DBILibrary.DBI_Column __SelectPrintFlag;
				private DBILibrary.DBI_Column __DemandCount;

				/// <summary>
				/// The factory returns WorkOrderTemplateDataTable, paired with the name
				/// "WorkOrderTemplate"; the pattern is identical to the other tables.
				/// </summary>
				internal DBI_WorkOrderTemplate () : base( "WorkOrderTemplate", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.WorkOrderTemplateDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// The twenty assignments must stay in step with the twenty fields above. A field
				/// left without a line here keeps null, and its F property returns null.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Hidden=Columns["Hidden"];
					__ContainingWorkOrderTemplateID=Columns["ContainingWorkOrderTemplateID"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					__Subject=Columns["Subject"];
					__Description=Columns["Description"];
					__ClosingComment=Columns["ClosingComment"];
					__WorkOrderExpenseModelID=Columns["WorkOrderExpenseModelID"];
					__WorkCategoryID=Columns["WorkCategoryID"];
					__AccessCodeID=Columns["AccessCodeID"];
					__ProjectID=Columns["ProjectID"];
					__WorkOrderPriorityID=Columns["WorkOrderPriorityID"];
					__CloseCodeID=Columns["CloseCodeID"];
					__Duration=Columns["Duration"];
					__GenerateLeadTime=Columns["GenerateLeadTime"];
					__Downtime=Columns["Downtime"];
					__SelectPrintFlag=Columns["SelectPrintFlag"];
					__DemandCount=Columns["DemandCount"];
					// F is created only after the twentieth lookup, so any code that checks F for
					// a null table reference sees setup as complete only once every column field
					// has been set.
					F = new FAccessor (this);
				}
			}

			// The LocationDerivationsAndItemLocations table
			public partial class DBI_LocationDerivationsAndItemLocations : DBILibrary.DBI_Table
			{
				/// <summary>
				/// Five columns: LocationID, ContainingLocationID and ItemLocationID, alongside Id
				/// and TableEnum. Each is resolved by its own key in SetupVariables.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_LocationDerivationsAndItemLocations this_table;
					public FAccessor (DBI_LocationDerivationsAndItemLocations this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column TableEnum {get {return this_table.__TableEnum;}}
					public DBILibrary.DBI_Column ContainingLocationID {get {return this_table.__ContainingLocationID;}}
					public DBILibrary.DBI_Column LocationID {get {return this_table.__LocationID;}}
					public DBILibrary.DBI_Column ItemLocationID {get {return this_table.__ItemLocationID;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __TableEnum;
				private DBILibrary.DBI_Column __ContainingLocationID;
				private DBILibrary.DBI_Column __LocationID;
				private DBILibrary.DBI_Column __ItemLocationID;
				internal DBI_LocationDerivationsAndItemLocations () : base( "LocationDerivationsAndItemLocations", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.LocationDerivationsAndItemLocationsDataTable(tableSchema, s);
			}

			 ) {}

				public override void SetupVariables() {
					__Id=Columns["Id"];
					__TableEnum=Columns["TableEnum"];
					__ContainingLocationID=Columns["ContainingLocationID"];
					__LocationID=Columns["LocationID"];
					__ItemLocationID=Columns["ItemLocationID"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_LocationDerivationsAndItemLocations

			// The PermanentStorage table
			public partial class DBI_PermanentStorage : DBILibrary.DBI_Table
			{
				/// <summary>
				/// Three columns. F.Rank returns the DBI_Column found under "Rank", not a rank
				/// value.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_PermanentStorage this_table;
					public FAccessor (DBI_PermanentStorage this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column RelativeLocationID {get {return this_table.__RelativeLocationID;}}
					public DBILibrary.DBI_Column Rank {get {return this_table.__Rank;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __RelativeLocationID;
				private DBILibrary.DBI_Column __Rank;
				internal DBI_PermanentStorage () : base( "PermanentStorage", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.PermanentStorageDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// Three lookups and then F, following the same order rule as every table in this
				/// group.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__RelativeLocationID=Columns["RelativeLocationID"];
					__Rank=Columns["Rank"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_PermanentStorage

			// The PlainRelativeLocation table
			public partial class DBI_PlainRelativeLocation : DBILibrary.DBI_Table
			{
				/// <summary>
				/// The smallest table here, with Id and RelativeLocationID only. RelativeLocationID
				/// uses the same key as PermanentStorage, but it is looked up in this table's own
				/// Columns, so the two are separate column objects.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_PlainRelativeLocation this_table;
					public FAccessor (DBI_PlainRelativeLocation this_table) {this.this_table=this_table;}
					public DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public DBILibrary.DBI_Column RelativeLocationID {get {return this_table.__RelativeLocationID;}}
				}
				private DBILibrary.DBI_Column __Id;
				private DBILibrary.DBI_Column __RelativeLocationID;
				internal DBI_PlainRelativeLocation () : base( "PlainRelativeLocation", delegate(DBILibrary.DBI_Table tableSchema, DBILibrary.IServer s) {
						return new dsMB.PlainRelativeLocationDataTable(tableSchema, s);
			}

			 ) {}

				/// <summary>
				/// Two lookups, then F. Until this runs, F.Id and F.RelativeLocationID throw
				/// because this_table is still null.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__RelativeLocationID=Columns["RelativeLocationID"];
					F = new FAccessor (this);
				} //SetupVariables
			} //DBI_PlainRelativeLocation

		} //SchemaClass
		#endregion
	} //dsMB
	#endregion
} //root namespace
