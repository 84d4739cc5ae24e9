/*
 * Defines schema descriptors for a group of item, labor and miscellaneous cost tables, and extends
 * the ItemCountValue accessor with more named columns. Each descriptor is a DBI_Table subclass
 * that gives the base class its table name and a factory for its typed data table. Its
 * SetupVariables looks up every column by name in Columns, caches each one in a private field, and
 * then builds an FAccessor bound to the table. FAccessor exposes those cached columns as named
 * properties, so query code can name columns statically instead of by string. SetupVariables has
 * to run before F is read, because until then F is the default struct and its table reference is
 * null.
 */
namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;

	/// <summary>
	/// This class extends the XAF Dataset class. XAFDataSet adds the XAF-specific functions to DataSet.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// This class extends the DataSet class.
		/// It defines the table definition and the functions used to create new datatable instances that go with it.
		/// </summary>
		public partial class SchemaClass : DBI_Database {
			public partial class DBI_ItemCountValue : DBI_Table {
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				public partial struct FAccessor {
					/// <summary>
					/// Each property reads the enclosing DBI_ItemCountValue's cached column through
					/// this_table at the moment it is called, so it returns whatever that table's
					/// setup stored in the matching field.
					/// </summary>
					public DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column ItemLocationID {
						get {
							return this_table.__ItemLocationID;
						}
					}
					public DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>
					/// This is the ItemCountValue table's own Cost column. It is not the Cost
					/// column of any table below, since each table caches its columns from its own
					/// Columns.
					/// </summary>
					public DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
					public DBI_Column ItemAdjustmentCodeID {
						get {
							return this_table.__ItemAdjustmentCodeID;
						}
					}
					/// <summary>
					/// Like every accessor property, this returns a DBI_Column descriptor, not a
					/// row value.
					/// </summary>
					public DBI_Column VoidingItemCountValueVoidID {
						get {
							return this_table.__VoidingItemCountValueVoidID;
						}
					}
				}
			}
			/// <summary>
			/// Schema descriptor for the four-column ItemCountValueVoid table. It follows the same
			/// pattern as every other table class here: construct it, set it up, then read columns
			/// through F.
			/// </summary>
			public class DBI_ItemCountValueVoid : DBI_Table {
				/// <summary>
				/// The base receives the table name and an anonymous factory. The factory does
				/// nothing until it is invoked, and then builds a new ItemCountValueVoidDataTable
				/// from the schema and server it is given, so each call yields a separate data
				/// table instance.
				/// </summary>
				internal DBI_ItemCountValueVoid()
					: base("ItemCountValueVoid", delegate(DBI_Table tableSchema, IServer s) { return new ItemCountValueVoidDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// A public field holding the accessor. Until SetupVariables assigns it, it is
				/// default(FAccessor), and reading any of its properties dereferences a null
				/// this_table and throws NullReferenceException.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Resolves each column by its exact schema name through the base Columns indexer
				/// and caches the result, so later access through F does no string indexing.
				/// Renaming a column means changing the string here, the matching field and the
				/// FAccessor property together.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__VoidCodeID = Columns["VoidCodeID"];
					__VoidedItemCountValueID = Columns["VoidedItemCountValueID"];
					// F is built after the lookups. The accessor reads the fields through the
					// table reference on every call, so it would also see any later reassignment
					// of these fields.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					/// <summary>
					/// Stores only the table reference. Copying the struct copies that reference,
					/// so every copy of F sees the same cached columns.
					/// </summary>
					public FAccessor(DBI_ItemCountValueVoid this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Private and set only by the constructor, so an accessor stays tied to one
					/// table.
					/// </summary>
					DBI_ItemCountValueVoid this_table;
					/// <summary>
					/// Property names mirror the private field names without the double-underscore
					/// prefix, with one property per cached column.
					/// </summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column VoidCodeID {
						get {
							return this_table.__VoidCodeID;
						}
					}
					public DBI_Column VoidedItemCountValueID {
						get {
							return this_table.__VoidedItemCountValueID;
						}
					}
				}

				/// <summary>
				/// Backing fields assigned only in SetupVariables and read through FAccessor. They
				/// stay null until setup runs.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __VoidCodeID;
				private DBI_Column __VoidedItemCountValueID;
			}
			/// <summary>
			/// Schema descriptor for ItemIssue. Besides the basic issue columns it has
			/// CorrectionID, Corrected and Total column pairs, all exposed through F the same way.
			/// </summary>
			public class DBI_ItemIssue : DBI_Table {
				/// <summary>
				/// The factory produces an ItemIssueDataTable. Because the constructor is internal,
				/// only code in this assembly can create the descriptor.
				/// </summary>
				internal DBI_ItemIssue()
					: base("ItemIssue", delegate(DBI_Table tableSchema, IServer s) { return new ItemIssueDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Caches all eleven ItemIssue columns. Each lookup stands alone, so their order
				/// here does not change any result.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__ItemLocationID = Columns["ItemLocationID"];
					__ItemIssueCodeID = Columns["ItemIssueCodeID"];
					__EmployeeID = Columns["EmployeeID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					__TotalQuantity = Columns["TotalQuantity"];
					__TotalCost = Columns["TotalCost"];
					// F is assigned last, so once F is no longer default, every column field has
					// already been looked up.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					/// <summary>
					/// Uses the same binding as the other accessors: the struct keeps only the
					/// DBI_ItemIssue reference handed to it.
					/// </summary>
					public FAccessor(DBI_ItemIssue this_table) {
						this.this_table = this_table;
					}
					DBI_ItemIssue this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column ItemLocationID {
						get {
							return this_table.__ItemLocationID;
						}
					}
					public DBI_Column ItemIssueCodeID {
						get {
							return this_table.__ItemIssueCodeID;
						}
					}
					public DBI_Column EmployeeID {
						get {
							return this_table.__EmployeeID;
						}
					}
					public DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					public DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					public DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					public DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
					public DBI_Column TotalQuantity {
						get {
							return this_table.__TotalQuantity;
						}
					}
					public DBI_Column TotalCost {
						get {
							return this_table.__TotalCost;
						}
					}
				}

				/// <summary>
				/// One field per column looked up in SetupVariables. A new column needs a field
				/// here, a lookup in SetupVariables and a property in FAccessor, or F will not
				/// expose it.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __ItemLocationID;
				private DBI_Column __ItemIssueCodeID;
				private DBI_Column __EmployeeID;
				private DBI_Column __Quantity;
				private DBI_Column __CorrectionID;
				private DBI_Column __CorrectedQuantity;
				private DBI_Column __CorrectedCost;
				private DBI_Column __TotalQuantity;
				private DBI_Column __TotalCost;
			}
			/// <summary>
			/// Schema descriptor for ItemIssueCode, a code table with Code, Hidden, Desc and
			/// Comment columns plus CostCenterID.
			/// </summary>
			public class DBI_ItemIssueCode : DBI_Table {
				internal DBI_ItemIssueCode()
					: base("ItemIssueCode", delegate(DBI_Table tableSchema, IServer s) { return new ItemIssueCodeDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Six lookups. The accessor created at the end exposes exactly these six columns.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__CostCenterID = Columns["CostCenterID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					public FAccessor(DBI_ItemIssueCode this_table) {
						this.this_table = this_table;
					}
					DBI_ItemIssueCode this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public DBI_Column CostCenterID {
						get {
							return this_table.__CostCenterID;
						}
					}
				}

				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __CostCenterID;
			}
			/// <summary>
			/// Schema descriptor for ItemLocation with eight columns: ItemID, LocationID and
			/// ItemPriceID, two further item location ID columns, and Id, Code and Hidden.
			/// </summary>
			public class DBI_ItemLocation : DBI_Table {
				internal DBI_ItemLocation()
					: base("ItemLocation", delegate(DBI_Table tableSchema, IServer s) { return new ItemLocationDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Looks up each of the eight columns by name. ActualItemLocationID and
				/// TemplateItemLocationID are distinct columns with their own fields, and each is
				/// resolved on its own.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__ItemID = Columns["ItemID"];
					__LocationID = Columns["LocationID"];
					__ItemPriceID = Columns["ItemPriceID"];
					__ActualItemLocationID = Columns["ActualItemLocationID"];
					__TemplateItemLocationID = Columns["TemplateItemLocationID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					public FAccessor(DBI_ItemLocation this_table) {
						this.this_table = this_table;
					}
					DBI_ItemLocation this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column ItemID {
						get {
							return this_table.__ItemID;
						}
					}
					public DBI_Column LocationID {
						get {
							return this_table.__LocationID;
						}
					}
					public DBI_Column ItemPriceID {
						get {
							return this_table.__ItemPriceID;
						}
					}
					public DBI_Column ActualItemLocationID {
						get {
							return this_table.__ActualItemLocationID;
						}
					}
					public DBI_Column TemplateItemLocationID {
						get {
							return this_table.__TemplateItemLocationID;
						}
					}
				}

				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __ItemID;
				private DBI_Column __LocationID;
				private DBI_Column __ItemPriceID;
				private DBI_Column __ActualItemLocationID;
				private DBI_Column __TemplateItemLocationID;
			}
			/// <summary>
			/// Schema descriptor for ItemTransfer. It has one From and one To location column, and
			/// its total quantity and cost columns also come in From and To pairs.
			/// </summary>
			public class DBI_ItemTransfer : DBI_Table {
				internal DBI_ItemTransfer()
					: base("ItemTransfer", delegate(DBI_Table tableSchema, IServer s) { return new ItemTransferDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Twelve lookups, the most of any table here. Each From column and its To
				/// counterpart are cached in separate fields and exposed by separate properties.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__FromItemLocationID = Columns["FromItemLocationID"];
					__ToItemLocationID = Columns["ToItemLocationID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					__FromTotalQuantity = Columns["FromTotalQuantity"];
					__FromTotalCost = Columns["FromTotalCost"];
					__ToTotalQuantity = Columns["ToTotalQuantity"];
					__ToTotalCost = Columns["ToTotalCost"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					public FAccessor(DBI_ItemTransfer this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Reference to the transfer table whose cached columns the properties below
					/// return.
					/// </summary>
					DBI_ItemTransfer this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column FromItemLocationID {
						get {
							return this_table.__FromItemLocationID;
						}
					}
					public DBI_Column ToItemLocationID {
						get {
							return this_table.__ToItemLocationID;
						}
					}
					public DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					public DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					public DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					public DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
					public DBI_Column FromTotalQuantity {
						get {
							return this_table.__FromTotalQuantity;
						}
					}
					public DBI_Column FromTotalCost {
						get {
							return this_table.__FromTotalCost;
						}
					}
					public DBI_Column ToTotalQuantity {
						get {
							return this_table.__ToTotalQuantity;
						}
					}
					public DBI_Column ToTotalCost {
						get {
							return this_table.__ToTotalCost;
						}
					}
				}

				private DBI_Column __Id;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __FromItemLocationID;
				private DBI_Column __ToItemLocationID;
				private DBI_Column __Quantity;
				private DBI_Column __CorrectionID;
				private DBI_Column __CorrectedQuantity;
				private DBI_Column __CorrectedCost;
				private DBI_Column __FromTotalQuantity;
				private DBI_Column __FromTotalCost;
				private DBI_Column __ToTotalQuantity;
				private DBI_Column __ToTotalCost;
			}
			/// <summary>
			/// Schema descriptor for LaborInside, with EmployeeID and TradeID alongside the Code,
			/// Hidden, Desc, Comment, CostCenterID and Cost columns.
			/// </summary>
			public class DBI_LaborInside : DBI_Table {
				internal DBI_LaborInside()
					: base("LaborInside", delegate(DBI_Table tableSchema, IServer s) { return new LaborInsideDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Nine lookups feeding the nine fields declared at the end of this class.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__EmployeeID = Columns["EmployeeID"];
					__TradeID = Columns["TradeID"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__CostCenterID = Columns["CostCenterID"];
					__Cost = Columns["Cost"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					public FAccessor(DBI_LaborInside this_table) {
						this.this_table = this_table;
					}
					DBI_LaborInside this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public DBI_Column EmployeeID {
						get {
							return this_table.__EmployeeID;
						}
					}
					public DBI_Column TradeID {
						get {
							return this_table.__TradeID;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public DBI_Column CostCenterID {
						get {
							return this_table.__CostCenterID;
						}
					}
					public DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
				}

				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __EmployeeID;
				private DBI_Column __TradeID;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __CostCenterID;
				private DBI_Column __Cost;
			}
			/// <summary>
			/// Schema descriptor for LaborOutside. Where LaborInside has EmployeeID it has
			/// VendorID, it adds PurchaseOrderText, and it has no CostCenterID column.
			/// </summary>
			public class DBI_LaborOutside : DBI_Table {
				internal DBI_LaborOutside()
					: base("LaborOutside", delegate(DBI_Table tableSchema, IServer s) { return new LaborOutsideDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Caches the nine LaborOutside columns. Naming F.CostCenterID on this table is a
				/// compile error, because this accessor has no such property.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__VendorID = Columns["VendorID"];
					__TradeID = Columns["TradeID"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__Cost = Columns["Cost"];
					__PurchaseOrderText = Columns["PurchaseOrderText"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					public FAccessor(DBI_LaborOutside this_table) {
						this.this_table = this_table;
					}
					DBI_LaborOutside this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public DBI_Column VendorID {
						get {
							return this_table.__VendorID;
						}
					}
					public DBI_Column TradeID {
						get {
							return this_table.__TradeID;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
					public DBI_Column PurchaseOrderText {
						get {
							return this_table.__PurchaseOrderText;
						}
					}
				}

				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __VendorID;
				private DBI_Column __TradeID;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __Cost;
				private DBI_Column __PurchaseOrderText;
			}
			/// <summary>
			/// Schema descriptor for Miscellaneous, whose eight columns include PurchaseOrderText
			/// together with CostCenterID and Cost.
			/// </summary>
			public class DBI_Miscellaneous : DBI_Table {
				internal DBI_Miscellaneous()
					: base("Miscellaneous", delegate(DBI_Table tableSchema, IServer s) { return new MiscellaneousDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Eight lookups. The accessor built last exposes one property per looked-up
				/// column.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__PurchaseOrderText = Columns["PurchaseOrderText"];
					__CostCenterID = Columns["CostCenterID"];
					__Cost = Columns["Cost"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					public FAccessor(DBI_Miscellaneous this_table) {
						this.this_table = this_table;
					}
					DBI_Miscellaneous this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public DBI_Column PurchaseOrderText {
						get {
							return this_table.__PurchaseOrderText;
						}
					}
					public DBI_Column CostCenterID {
						get {
							return this_table.__CostCenterID;
						}
					}
					public DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
				}

				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __PurchaseOrderText;
				private DBI_Column __CostCenterID;
				private DBI_Column __Cost;
			}
			/// <summary>
			/// Schema descriptor for MiscellaneousWorkOrderCost. Its seven columns are those of
			/// Miscellaneous without PurchaseOrderText, but it is a separate table with its own
			/// factory and accessor type.
			/// </summary>
			public class DBI_MiscellaneousWorkOrderCost : DBI_Table {
				/// <summary>
				/// The factory builds a MiscellaneousWorkOrderCostDataTable, so this table gets its
				/// own typed data table class rather than the Miscellaneous one.
				/// </summary>
				internal DBI_MiscellaneousWorkOrderCost()
					: base("MiscellaneousWorkOrderCost", delegate(DBI_Table tableSchema, IServer s) { return new MiscellaneousWorkOrderCostDataTable(tableSchema, s); }) {
				}
				public FAccessor F;
				/// <summary>
				/// Here Cost is looked up before CostCenterID, the reverse of Miscellaneous. This
				/// has no effect, because each lookup stands alone.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__Cost = Columns["Cost"];
					__CostCenterID = Columns["CostCenterID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Allow static naming of the columns of this table.
				/// </summary>
				/// <example>
				/// 	<c>..Where(whereT.F.F1.Like...).</c>
				/// </example>
				[InvariantAttribute]
				public struct FAccessor {
					/// <summary>
					/// Each FAccessor is nested in its own table class, so
					/// DBI_MiscellaneousWorkOrderCost.FAccessor and DBI_Miscellaneous.FAccessor are
					/// distinct types even though their property names overlap.
					/// </summary>
					public FAccessor(DBI_MiscellaneousWorkOrderCost this_table) {
						this.this_table = this_table;
					}
					DBI_MiscellaneousWorkOrderCost this_table;
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
					public DBI_Column CostCenterID {
						get {
							return this_table.__CostCenterID;
						}
					}
				}

				/// <summary>
				/// Backing fields read through F. They are null until SetupVariables runs.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __Cost;
				private DBI_Column __CostCenterID;
			}
		}
	}
}
