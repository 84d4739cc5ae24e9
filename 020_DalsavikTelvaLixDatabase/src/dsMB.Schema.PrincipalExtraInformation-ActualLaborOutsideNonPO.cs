namespace Dalsavik.TelvaLix.Database {

	public partial class dsMB : Libraries.DBAccess.XAFDataSet {
		#region schema definitions

		public
		new
		 partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			public partial class DBI_PrincipalExtraInformation : Dalsavik.Libraries.DBILibrary.DBI_Table {

				public partial struct FAccessor {

					public Dalsavik.Libraries.DBILibrary.DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column PermissionsAsText { get { return this_table.__PermissionsAsText; } }
				}
			} // DBI_PrincipalExtraInformation
			public class DBI_SecurityRoleAndUserRoleReport : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_SecurityRoleAndUserRoleReport() : base("SecurityRoleAndUserRoleReport", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new SecurityRoleAndUserRoleReportDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RolePrincipalID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RolePrincipalID = Columns["RolePrincipalID"];
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_SecurityRoleAndUserRoleReport this_table;
					public FAccessor(DBI_SecurityRoleAndUserRoleReport this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column RolePrincipalID { get { return this_table.__RolePrincipalID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID { get { return this_table.__UserID; } }
				}
			} // DBI_SecurityRoleAndUserRoleReport
			public class DBI_SingleRecordNoDataTable : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_SingleRecordNoDataTable() : base("SingleRecordNoDataTable", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new SingleRecordNoDataTableDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_SingleRecordNoDataTable this_table;
					public FAccessor(DBI_SingleRecordNoDataTable this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
				}
			} // DBI_SingleRecordNoDataTable
			public class DBI_CostCenter : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_CostCenter() : base("CostCenter", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new CostCenterDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __GeneralLedgerAccount;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__GeneralLedgerAccount = Columns["GeneralLedgerAccount"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_CostCenter this_table;
					public FAccessor(DBI_CostCenter this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code { get { return this_table.__Code; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden { get { return this_table.__Hidden; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc { get { return this_table.__Desc; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment { get { return this_table.__Comment; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column GeneralLedgerAccount { get { return this_table.__GeneralLedgerAccount; } }
				}
			} // DBI_CostCenter
			public class DBI_AccountingTransaction : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_AccountingTransaction() : base("AccountingTransaction", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new AccountingTransactionDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EntryDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EffectiveDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Cost;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FromCostCenterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ToCostCenterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingSystemTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualItemID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualLaborInsideID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualLaborOutsideNonPOID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualLaborOutsidePOID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualMiscellaneousWorkOrderCostID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualOtherWorkInsideID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualOtherWorkOutsideNonPOID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ActualOtherWorkOutsidePOID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ChargebackLineID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemAdjustmentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemCountValueID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemCountValueVoidID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemIssueID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemTransferID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiveItemNonPOID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiveItemPOID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiveMiscellaneousPOID;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__EntryDate = Columns["EntryDate"];
					__EffectiveDate = Columns["EffectiveDate"];
					__UserID = Columns["UserID"];
					__Cost = Columns["Cost"];
					__FromCostCenterID = Columns["FromCostCenterID"];
					__ToCostCenterID = Columns["ToCostCenterID"];
					__AccountingSystemTransactionID = Columns["AccountingSystemTransactionID"];
					__ActualItemID = Columns["ActualItemID"];
					__ActualLaborInsideID = Columns["ActualLaborInsideID"];
					__ActualLaborOutsideNonPOID = Columns["ActualLaborOutsideNonPOID"];
					__ActualLaborOutsidePOID = Columns["ActualLaborOutsidePOID"];
					__ActualMiscellaneousWorkOrderCostID = Columns["ActualMiscellaneousWorkOrderCostID"];
					__ActualOtherWorkInsideID = Columns["ActualOtherWorkInsideID"];
					__ActualOtherWorkOutsideNonPOID = Columns["ActualOtherWorkOutsideNonPOID"];
					__ActualOtherWorkOutsidePOID = Columns["ActualOtherWorkOutsidePOID"];
					__ChargebackLineID = Columns["ChargebackLineID"];
					__ItemAdjustmentID = Columns["ItemAdjustmentID"];
					__ItemCountValueID = Columns["ItemCountValueID"];
					__ItemCountValueVoidID = Columns["ItemCountValueVoidID"];
					__ItemIssueID = Columns["ItemIssueID"];
					__ItemTransferID = Columns["ItemTransferID"];
					__ReceiveItemNonPOID = Columns["ReceiveItemNonPOID"];
					__ReceiveItemPOID = Columns["ReceiveItemPOID"];
					__ReceiveMiscellaneousPOID = Columns["ReceiveMiscellaneousPOID"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_AccountingTransaction this_table;
					public FAccessor(DBI_AccountingTransaction this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column EffectiveDate { get { return this_table.__EffectiveDate; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID { get { return this_table.__UserID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Cost { get { return this_table.__Cost; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column FromCostCenterID { get { return this_table.__FromCostCenterID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ToCostCenterID { get { return this_table.__ToCostCenterID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingSystemTransactionID { get { return this_table.__AccountingSystemTransactionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualItemID { get { return this_table.__ActualItemID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualLaborInsideID { get { return this_table.__ActualLaborInsideID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualLaborOutsideNonPOID { get { return this_table.__ActualLaborOutsideNonPOID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualLaborOutsidePOID { get { return this_table.__ActualLaborOutsidePOID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualMiscellaneousWorkOrderCostID { get { return this_table.__ActualMiscellaneousWorkOrderCostID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualOtherWorkInsideID { get { return this_table.__ActualOtherWorkInsideID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualOtherWorkOutsideNonPOID { get { return this_table.__ActualOtherWorkOutsideNonPOID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualOtherWorkOutsidePOID { get { return this_table.__ActualOtherWorkOutsidePOID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ChargebackLineID { get { return this_table.__ChargebackLineID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemAdjustmentID { get { return this_table.__ItemAdjustmentID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemCountValueID { get { return this_table.__ItemCountValueID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemCountValueVoidID { get { return this_table.__ItemCountValueVoidID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemIssueID { get { return this_table.__ItemIssueID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemTransferID { get { return this_table.__ItemTransferID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveItemNonPOID { get { return this_table.__ReceiveItemNonPOID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveItemPOID { get { return this_table.__ReceiveItemPOID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveMiscellaneousPOID { get { return this_table.__ReceiveMiscellaneousPOID; } }
				}
			} // DBI_AccountingTransaction
			public class DBI_AccountingTransactionsAndReversals : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_AccountingTransactionsAndReversals() : base("AccountingTransactionsAndReversals", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new AccountingTransactionsAndReversalsDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __IsReversed;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__IsReversed = Columns["IsReversed"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_AccountingTransactionsAndReversals this_table;
					public FAccessor(DBI_AccountingTransactionsAndReversals this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column IsReversed { get { return this_table.__IsReversed; } }
				}
			} // DBI_AccountingTransactionsAndReversals
			public class DBI_AccountingTransactionVariants : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_AccountingTransactionVariants() : base("AccountingTransactionVariants", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new AccountingTransactionVariantsDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FromReference;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReasonReference;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ToReference;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TransactionType;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __IsCorrection;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineID;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__FromReference = Columns["FromReference"];
					__ReasonReference = Columns["ReasonReference"];
					__ToReference = Columns["ToReference"];
					__TransactionType = Columns["TransactionType"];
					__IsCorrection = Columns["IsCorrection"];
					__DemandID = Columns["DemandID"];
					__POLineID = Columns["POLineID"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_AccountingTransactionVariants this_table;
					public FAccessor(DBI_AccountingTransactionVariants this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column FromReference { get { return this_table.__FromReference; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReasonReference { get { return this_table.__ReasonReference; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column ToReference { get { return this_table.__ToReference; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column TransactionType { get { return this_table.__TransactionType; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column IsCorrection { get { return this_table.__IsCorrection; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandID { get { return this_table.__DemandID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column POLineID { get { return this_table.__POLineID; } }
				}
			} // DBI_AccountingTransactionVariants
			public class DBI_ActualItem : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_ActualItem() : base("ActualItem", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualItemDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandItemID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TotalQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TotalCost;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__DemandItemID = Columns["DemandItemID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					__TotalQuantity = Columns["TotalQuantity"];
					__TotalCost = Columns["TotalCost"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_ActualItem this_table;
					public FAccessor(DBI_ActualItem this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandItemID { get { return this_table.__DemandItemID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity { get { return this_table.__Quantity; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID { get { return this_table.__CorrectionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity { get { return this_table.__CorrectedQuantity; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost { get { return this_table.__CorrectedCost; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalQuantity { get { return this_table.__TotalQuantity; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalCost { get { return this_table.__TotalCost; } }
				}
			} // DBI_ActualItem
			public class DBI_ActualLaborInside : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_ActualLaborInside() : base("ActualLaborInside", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualLaborInsideDataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborInsideID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__DemandLaborInsideID = Columns["DemandLaborInsideID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					DBI_ActualLaborInside this_table;
					public FAccessor(DBI_ActualLaborInside this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandLaborInsideID { get { return this_table.__DemandLaborInsideID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity { get { return this_table.__Quantity; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID { get { return this_table.__CorrectionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity { get { return this_table.__CorrectedQuantity; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost { get { return this_table.__CorrectedCost; } }
				}
			} // DBI_ActualLaborInside
			public partial class DBI_ActualLaborOutsideNonPO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;

				internal DBI_ActualLaborOutsideNonPO() : base("ActualLaborOutsideNonPO", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualLaborOutsideNonPODataTable(tableSchema, s); }) {
				}

				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborOutsideID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__DemandLaborOutsideID = Columns["DemandLaborOutsideID"];
					__VendorID = Columns["VendorID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					F = new FAccessor(this);
				}

				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public partial struct FAccessor {
					DBI_ActualLaborOutsideNonPO this_table;
					public FAccessor(DBI_ActualLaborOutsideNonPO this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandLaborOutsideID { get { return this_table.__DemandLaborOutsideID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column VendorID { get { return this_table.__VendorID; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity { get { return this_table.__Quantity; } }
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID { get { return this_table.__CorrectionID; } }
				}
			} // DBI_ActualLaborOutsideNonPO
		}	// SchemaClass

		#endregion schema definitions
	}
}
#pragma warning restore 1591
