using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using System.ComponentModel;


namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data
    ///</summary>
	///<remarks>
    ///The Designer and source file code is built by hand, modeling itself after the
    ///output of the stock NET Framework component designer.
    ///</remarks>
	[Invariant]
	public partial class dsMB : XAFDataSet {
        /// <summary>
        /// A schema that corresponds to this typed dataset.
        /// </summary>
        [Invariant]
        public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_ReceiveItemPO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_ReceiveItemPO this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_ReceiveItemPO this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column AccountingTransactionID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>Returns the column object for column POLineItemID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column POLineItemID {
						get {
							return this_table.__POLineItemID;
						}
					}
					/// <summary>Returns the column object for column ItemLocationID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemLocationID {
						get {
							return this_table.__ItemLocationID;
						}
					}
					/// <summary>Returns the column object for column ReceiptID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID {
						get {
							return this_table.__ReceiptID;
						}
					}
					/// <summary>Returns the column object for column Quantity.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>Returns the column object for column CorrectionID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>Returns the column object for column CorrectedQuantity.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>Returns the column object for column CorrectedCost.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
					/// <summary>Returns the column object for column TotalQuantity.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalQuantity {
						get {
							return this_table.__TotalQuantity;
						}
					}
					/// <summary>Returns the column object for column TotalCost.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalCost {
						get {
							return this_table.__TotalCost;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineItemID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TotalQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TotalCost;
				#endregion
				internal DBI_ReceiveItemPO()
					: base("ReceiveItemPO", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new ReceiveItemPODataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __AccountingTransactionID = Columns["AccountingTransactionID"];
				    __POLineItemID = Columns["POLineItemID"];
				    __ItemLocationID = Columns["ItemLocationID"];
				    __ReceiptID = Columns["ReceiptID"];
				    __Quantity = Columns["Quantity"];
				    __CorrectionID = Columns["CorrectionID"];
				    __CorrectedQuantity = Columns["CorrectedQuantity"];
				    __CorrectedCost = Columns["CorrectedCost"];
				    __TotalQuantity = Columns["TotalQuantity"];
				    __TotalCost = Columns["TotalCost"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_ReceiveMiscellaneousPO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_ReceiveMiscellaneousPO this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_ReceiveMiscellaneousPO this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column AccountingTransactionID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>Returns the column object for column POLineMiscellaneousID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column POLineMiscellaneousID {
						get {
							return this_table.__POLineMiscellaneousID;
						}
					}
					/// <summary>Returns the column object for column ReceiptID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID {
						get {
							return this_table.__ReceiptID;
						}
					}
					/// <summary>Returns the column object for column Quantity.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>Returns the column object for column CorrectionID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>Returns the column object for column CorrectedQuantity.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>Returns the column object for column CorrectedCost.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineMiscellaneousID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				#endregion
				internal DBI_ReceiveMiscellaneousPO()
					: base("ReceiveMiscellaneousPO", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new ReceiveMiscellaneousPODataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __AccountingTransactionID = Columns["AccountingTransactionID"];
				    __POLineMiscellaneousID = Columns["POLineMiscellaneousID"];
				    __ReceiptID = Columns["ReceiptID"];
				    __Quantity = Columns["Quantity"];
				    __CorrectionID = Columns["CorrectionID"];
				    __CorrectedQuantity = Columns["CorrectedQuantity"];
				    __CorrectedCost = Columns["CorrectedCost"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_Requestor : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_Requestor this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_Requestor this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column Hidden.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					/// <summary>Returns the column object for column ContactID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID {
						get {
							return this_table.__ContactID;
						}
					}
					/// <summary>Returns the column object for column Comment.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>Returns the column object for column ReceiveAcknowledgement.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveAcknowledgement {
						get {
							return this_table.__ReceiveAcknowledgement;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiveAcknowledgement;
				#endregion
				internal DBI_Requestor()
					: base("Requestor", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new RequestorDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __Hidden = Columns["Hidden"];
				    __ContactID = Columns["ContactID"];
				    __Comment = Columns["Comment"];
				    __ReceiveAcknowledgement = Columns["ReceiveAcknowledgement"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_Vendor : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_Vendor this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_Vendor this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column Code.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					/// <summary>Returns the column object for column Hidden.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					/// <summary>Returns the column object for column Desc.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					/// <summary>Returns the column object for column Comment.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>Returns the column object for column SalesContactID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column SalesContactID {
						get {
							return this_table.__SalesContactID;
						}
					}
					/// <summary>Returns the column object for column ServiceContactID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ServiceContactID {
						get {
							return this_table.__ServiceContactID;
						}
					}
					/// <summary>Returns the column object for column PayablesContactID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PayablesContactID {
						get {
							return this_table.__PayablesContactID;
						}
					}
					/// <summary>Returns the column object for column VendorCategoryID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column VendorCategoryID {
						get {
							return this_table.__VendorCategoryID;
						}
					}
					/// <summary>Returns the column object for column AccountNumber.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountNumber {
						get {
							return this_table.__AccountNumber;
						}
					}
					/// <summary>Returns the column object for column AccountsPayableCostCenterID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountsPayableCostCenterID {
						get {
							return this_table.__AccountsPayableCostCenterID;
						}
					}
					/// <summary>Returns the column object for column PaymentTermID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PaymentTermID {
						get {
							return this_table.__PaymentTermID;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SalesContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ServiceContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PayablesContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __VendorCategoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountNumber;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountsPayableCostCenterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PaymentTermID;
				#endregion
				internal DBI_Vendor()
					: base("Vendor", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new VendorDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __Code = Columns["Code"];
				    __Hidden = Columns["Hidden"];
				    __Desc = Columns["Desc"];
				    __Comment = Columns["Comment"];
				    __SalesContactID = Columns["SalesContactID"];
				    __ServiceContactID = Columns["ServiceContactID"];
				    __PayablesContactID = Columns["PayablesContactID"];
				    __VendorCategoryID = Columns["VendorCategoryID"];
				    __AccountNumber = Columns["AccountNumber"];
				    __AccountsPayableCostCenterID = Columns["AccountsPayableCostCenterID"];
				    __PaymentTermID = Columns["PaymentTermID"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_VoidCode : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_VoidCode this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_VoidCode this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column Code.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					/// <summary>Returns the column object for column Hidden.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					/// <summary>Returns the column object for column Desc.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					/// <summary>Returns the column object for column Comment.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				#endregion
				internal DBI_VoidCode()
					: base("VoidCode", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new VoidCodeDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __Code = Columns["Code"];
				    __Hidden = Columns["Hidden"];
				    __Desc = Columns["Desc"];
				    __Comment = Columns["Comment"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_WorkOrder : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrder this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_WorkOrder this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column CurrentWorkOrderStateHistoryID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CurrentWorkOrderStateHistoryID {
						get {
							return this_table.__CurrentWorkOrderStateHistoryID;
						}
					}
					/// <summary>Returns the column object for column Number.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Number {
						get {
							return this_table.__Number;
						}
					}
					/// <summary>Returns the column object for column UnitLocationID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					/// <summary>Returns the column object for column PMGenerationBatchID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationBatchID {
						get {
							return this_table.__PMGenerationBatchID;
						}
					}
					/// <summary>Returns the column object for column Subject.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Subject {
						get {
							return this_table.__Subject;
						}
					}
					/// <summary>Returns the column object for column Description.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Description {
						get {
							return this_table.__Description;
						}
					}
					/// <summary>Returns the column object for column ClosingComment.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ClosingComment {
						get {
							return this_table.__ClosingComment;
						}
					}
					/// <summary>Returns the column object for column RequestorID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestorID {
						get {
							return this_table.__RequestorID;
						}
					}
					/// <summary>Returns the column object for column WorkCategoryID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkCategoryID {
						get {
							return this_table.__WorkCategoryID;
						}
					}
					/// <summary>Returns the column object for column WorkOrderExpenseModelID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseModelID {
						get {
							return this_table.__WorkOrderExpenseModelID;
						}
					}
					/// <summary>Returns the column object for column AccessCodeID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccessCodeID {
						get {
							return this_table.__AccessCodeID;
						}
					}
					/// <summary>Returns the column object for column ProjectID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ProjectID {
						get {
							return this_table.__ProjectID;
						}
					}
					/// <summary>Returns the column object for column WorkOrderPriorityID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderPriorityID {
						get {
							return this_table.__WorkOrderPriorityID;
						}
					}
					/// <summary>Returns the column object for column CloseCodeID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CloseCodeID {
						get {
							return this_table.__CloseCodeID;
						}
					}
					/// <summary>Returns the column object for column Downtime.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Downtime {
						get {
							return this_table.__Downtime;
						}
					}
					/// <summary>Returns the column object for column StartDateEstimate.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column StartDateEstimate {
						get {
							return this_table.__StartDateEstimate;
						}
					}
					/// <summary>Returns the column object for column EndDateEstimate.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EndDateEstimate {
						get {
							return this_table.__EndDateEstimate;
						}
					}
					/// <summary>Returns the column object for column WorkDueDate.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkDueDate {
						get {
							return this_table.__WorkDueDate;
						}
					}
					/// <summary>Returns the column object for column SelectPrintFlag.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column SelectPrintFlag {
						get {
							return this_table.__SelectPrintFlag;
						}
					}
					/// <summary>Returns the column object for column TotalDemand.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalDemand {
						get {
							return this_table.__TotalDemand;
						}
					}
					/// <summary>Returns the column object for column TotalActual.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalActual {
						get {
							return this_table.__TotalActual;
						}
					}
					/// <summary>Returns the column object for column TemporaryStorageEmpty.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TemporaryStorageEmpty {
						get {
							return this_table.__TemporaryStorageEmpty;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CurrentWorkOrderStateHistoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Number;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationBatchID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Subject;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Description;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ClosingComment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestorID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkCategoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccessCodeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ProjectID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderPriorityID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CloseCodeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Downtime;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __StartDateEstimate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EndDateEstimate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkDueDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SelectPrintFlag;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TotalDemand;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TotalActual;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TemporaryStorageEmpty;
				#endregion
				internal DBI_WorkOrder()
					: base("WorkOrder", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new WorkOrderDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __CurrentWorkOrderStateHistoryID = Columns["CurrentWorkOrderStateHistoryID"];
				    __Number = Columns["Number"];
				    __UnitLocationID = Columns["UnitLocationID"];
				    __PMGenerationBatchID = Columns["PMGenerationBatchID"];
				    __Subject = Columns["Subject"];
				    __Description = Columns["Description"];
				    __ClosingComment = Columns["ClosingComment"];
				    __RequestorID = Columns["RequestorID"];
				    __WorkCategoryID = Columns["WorkCategoryID"];
				    __WorkOrderExpenseModelID = Columns["WorkOrderExpenseModelID"];
				    __AccessCodeID = Columns["AccessCodeID"];
				    __ProjectID = Columns["ProjectID"];
				    __WorkOrderPriorityID = Columns["WorkOrderPriorityID"];
				    __CloseCodeID = Columns["CloseCodeID"];
				    __Downtime = Columns["Downtime"];
				    __StartDateEstimate = Columns["StartDateEstimate"];
				    __EndDateEstimate = Columns["EndDateEstimate"];
				    __WorkDueDate = Columns["WorkDueDate"];
				    __SelectPrintFlag = Columns["SelectPrintFlag"];
				    __TotalDemand = Columns["TotalDemand"];
				    __TotalActual = Columns["TotalActual"];
				    __TemporaryStorageEmpty = Columns["TemporaryStorageEmpty"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_WorkOrderExpenseCategory : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrderExpenseCategory this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_WorkOrderExpenseCategory this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column Code.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					/// <summary>Returns the column object for column Hidden.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					/// <summary>Returns the column object for column Desc.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					/// <summary>Returns the column object for column Comment.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>Returns the column object for column FilterAsLabor.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterAsLabor {
						get {
							return this_table.__FilterAsLabor;
						}
					}
					/// <summary>Returns the column object for column FilterAsItem.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterAsItem {
						get {
							return this_table.__FilterAsItem;
						}
					}
					/// <summary>Returns the column object for column FilterAsMiscellaneous.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterAsMiscellaneous {
						get {
							return this_table.__FilterAsMiscellaneous;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterAsLabor;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterAsItem;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterAsMiscellaneous;
				#endregion
				internal DBI_WorkOrderExpenseCategory()
					: base("WorkOrderExpenseCategory", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new WorkOrderExpenseCategoryDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __Code = Columns["Code"];
				    __Hidden = Columns["Hidden"];
				    __Desc = Columns["Desc"];
				    __Comment = Columns["Comment"];
				    __FilterAsLabor = Columns["FilterAsLabor"];
				    __FilterAsItem = Columns["FilterAsItem"];
				    __FilterAsMiscellaneous = Columns["FilterAsMiscellaneous"];

					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// A schema that corresponds to this table.
			/// </summary>
			public class DBI_AssignmentNotification : Dalsavik.Libraries.DBILibrary.DBI_Table {
				#region Column Name Accessors
				/// <summary>Helper class to access column names via intellisense.</summary>
				[Invariant]
				public struct FAccessor {
					private DBI_AssignmentNotification this_table;
					/// <summary>Constructor saves table reference.</summary>
					public FAccessor(DBI_AssignmentNotification this_table) {
						this.this_table = this_table;
					}
					/// <summary>Returns the column object for column Id.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>Returns the column object for column RequestAssignmentID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestAssignmentID {
						get {
							return this_table.__RequestAssignmentID;
						}
					}
					/// <summary>Returns the column object for column WorkOrderAssignmentNotificationID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderAssignmentNotificationID {
						get {
							return this_table.__WorkOrderAssignmentNotificationID;
						}
					}
					/// <summary>Returns the column object for column PurchaseOrderAssignmentID.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderAssignmentID {
						get {
							return this_table.__PurchaseOrderAssignmentID;
						}
					}
				}
				/// <summary>Helper class to access column names via intellisense.</summary>
				public FAccessor F;
				#endregion
				#region Columns
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestAssignmentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderAssignmentNotificationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderAssignmentID;
				#endregion
				internal DBI_AssignmentNotification()
					: base("AssignmentNotification", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
						return new AssignmentNotificationDataTable(tableSchema, s);
					}) {
				}
				public override void SetupVariables() {
				    __Id = Columns["Id"];
				    __RequestAssignmentID = Columns["RequestAssignmentID"];
				    __WorkOrderAssignmentNotificationID = Columns["WorkOrderAssignmentNotificationID"];
				    __PurchaseOrderAssignmentID = Columns["PurchaseOrderAssignmentID"];

					F = new FAccessor(this);
				}
			}
		}
	}
}
