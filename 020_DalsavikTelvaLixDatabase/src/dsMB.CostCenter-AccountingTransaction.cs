using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Security.Permissions;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
        #region Member tables
        public partial class CostCenterDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            public CostCenterRow AddNewCostCenterRow() {
                return (CostCenterRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.CostCenter);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CostCenterRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(CostCenterRow);
            }
            public void RemoveCostCenterRow(CostCenterRow row) {
                Rows.Remove(row);
            }
            #region Column accessor helpers
            internal class FAccessor {
#pragma warning disable 1591 // Don't warn about missing comment here
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn GeneralLedgerAccount;
#pragma warning restore 1591 // Don't warn about missing comment here
                public FAccessor(CostCenterDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    Code = (DBIDataColumn)t.Columns["Code"];
                    Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    Desc = (DBIDataColumn)t.Columns["Desc"];
                    Comment = (DBIDataColumn)t.Columns["Comment"];
                    GeneralLedgerAccount = (DBIDataColumn)t.Columns["GeneralLedgerAccount"];
                }
            }
            #endregion
        }
        [InvariantAttribute]
        public class CostCenterRow : DataRow {
            #region Column/Relationship accessor helpers
            private FAccessor _F;
            public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            #endregion
            internal CostCenterRow(DataRowBuilder rb) : base(rb) {
            }
            #region Child rows
            public AccountingTransactionRow[] GetAccountingTransactionFromCostCenterIDChildRows() {
                    return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.FromCostCenterID.GetChildRows(this);
            }
            public AccountingTransactionRow[] GetAccountingTransactionToCostCenterIDChildRows() {
                    return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ToCostCenterID.GetChildRows(this);
            }
            public ActualItemLocationRow[] GetActualItemLocationCostCenterIDChildRows() {
                    return (ActualItemLocationRow[])Path.T.ActualItemLocation.F.CostCenterID.GetChildRows(this);
            }
            public ItemAdjustmentCodeRow[] GetItemAdjustmentCodeCostCenterIDChildRows() {
                    return (ItemAdjustmentCodeRow[])Path.T.ItemAdjustmentCode.F.CostCenterID.GetChildRows(this);
            }
            public ItemIssueCodeRow[] GetItemIssueCodeCostCenterIDChildRows() {
                    return (ItemIssueCodeRow[])Path.T.ItemIssueCode.F.CostCenterID.GetChildRows(this);
            }
            public MiscellaneousRow[] GetMiscellaneousCostCenterIDChildRows() {
                    return (MiscellaneousRow[])Path.T.Miscellaneous.F.CostCenterID.GetChildRows(this);
            }
            public PurchaseOrderFormReportRow[] GetPurchaseOrderFormReportCostCenterIdChildRows() {
                    return (PurchaseOrderFormReportRow[])Path.T.PurchaseOrderFormReport.F.CostCenterId.GetChildRows(this);
            }
            public BillableRequestorRow[] GetBillableRequestorAccountsReceivableCostCenterIDChildRows() {
                    return (BillableRequestorRow[])Path.T.BillableRequestor.F.AccountsReceivableCostCenterID.GetChildRows(this);
            }
            public ChargebackLineCategoryRow[] GetChargebackLineCategoryCostCenterIDChildRows() {
                    return (ChargebackLineCategoryRow[])Path.T.ChargebackLineCategory.F.CostCenterID.GetChildRows(this);
            }
            public MiscellaneousWorkOrderCostRow[] GetMiscellaneousWorkOrderCostCostCenterIDChildRows() {
                    return (MiscellaneousWorkOrderCostRow[])Path.T.MiscellaneousWorkOrderCost.F.CostCenterID.GetChildRows(this);
            }
            public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelNonStockItemHoldingCostCenterIDChildRows() {
                    return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID.GetChildRows(this);
            }
            public WorkOrderExpenseModelEntryRow[] GetWorkOrderExpenseModelEntryCostCenterIDChildRows() {
                    return (WorkOrderExpenseModelEntryRow[])Path.T.WorkOrderExpenseModelEntry.F.CostCenterID.GetChildRows(this);
            }
            public LaborInsideRow[] GetLaborInsideCostCenterIDChildRows() {
                    return (LaborInsideRow[])Path.T.LaborInside.F.CostCenterID.GetChildRows(this);
            }
            public OtherWorkInsideRow[] GetOtherWorkInsideCostCenterIDChildRows() {
                    return (OtherWorkInsideRow[])Path.T.OtherWorkInside.F.CostCenterID.GetChildRows(this);
            }
            public VendorRow[] GetVendorAccountsPayableCostCenterIDChildRows() {
                    return (VendorRow[])Path.T.Vendor.F.AccountsPayableCostCenterID.GetChildRows(this);
            }
            #endregion
            #region Column access properties
            [InvariantAttribute]
            public class FAccessor {
                private readonly CostCenterDataTable this_table;
                private readonly CostCenterRow this_row;
                public FAccessor(CostCenterRow this_row) {
                    this_table = (CostCenterDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                #pragma warning disable 1591 // don't give warnings for the typed columns...
                public Guid Id { get { return (Guid)Schema.T.CostCenter.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); } }
                public String Code { get { return (String)Schema.T.CostCenter.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(String)); } set { this_table.F.Code[this_row] = value; } }
                public DateTime? Hidden { get { return (DateTime?)Schema.T.CostCenter.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?)); } set { this_table.F.Hidden[this_row] = value; } }
                public String Desc { get { return (String)Schema.T.CostCenter.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(String)); } set { this_table.F.Desc[this_row] = value; } }
                public String Comment { get { return (String)Schema.T.CostCenter.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(String)); } set { this_table.F.Comment[this_row] = value; } }
                public String GeneralLedgerAccount { get { return (String)Schema.T.CostCenter.F.GeneralLedgerAccount.EffectiveType.GenericAsNativeType(this_table.F.GeneralLedgerAccount[this_row], typeof(String)); } set { this_table.F.GeneralLedgerAccount[this_row] = value; } }
                #pragma warning restore 1591
            }
            #endregion
        }
        [InvariantAttribute]
        public class AccountingTransactionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            #region Column accessor helper variable
            private FAccessor _F;
            /// <summary>
            /// Return the column accessor helper class, constructing an instance as needed
            /// </summary>
            internal FAccessor F {
          get {
              if (_F == null) {
                  // Lazily construct and keep the column accessor class
                  _F = new FAccessor(this);
              }
              return _F;
          }
            }
            #endregion
            internal AccountingTransactionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Once this table instance is constructed and initialized, add a hook to handle re-initializing any cached descriptors etc.
                Columns.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea) { _F = null; };
            }
            protected override System.Data.DataTable CreateInstance() {
                return new AccountingTransactionDataTable(Schema, Server);
            }
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
          get {
              return Rows.Count;
          }
            }
            public AccountingTransactionRow this[int index] {
          get {
              return ((AccountingTransactionRow)(Rows[index]));
          }
            }
            public void AddAccountingTransactionRow(AccountingTransactionRow row) {
                Rows.Add(row);
            }
            public AccountingTransactionRow AddNewAccountingTransactionRow() {
                return (AccountingTransactionRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.AccountingTransaction);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AccountingTransactionRow(builder);
            }
            protected override Type GetRowType() {
                return typeof(AccountingTransactionRow);
            }
            public void RemoveAccountingTransactionRow(AccountingTransactionRow row) {
                Rows.Remove(row);
            }
            #region Column accessor helpers
            internal class FAccessor {
#pragma warning disable 1591 // Don't warn about missing comment here
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn EntryDate;
                public readonly DBIDataColumn EffectiveDate;
                public readonly DBIDataColumn UserID;
                public readonly DBIDataColumn Cost;
                public readonly DBIDataColumn FromCostCenterID;
                public readonly DBIDataColumn ToCostCenterID;
                public readonly DBIDataColumn AccountingSystemTransactionID;
                public readonly DBIDataColumn ActualItemID;
                public readonly DBIDataColumn ActualLaborInsideID;
                public readonly DBIDataColumn ActualLaborOutsideNonPOID;
                public readonly DBIDataColumn ActualLaborOutsidePOID;
                public readonly DBIDataColumn ActualMiscellaneousWorkOrderCostID;
                public readonly DBIDataColumn ActualOtherWorkInsideID;
                public readonly DBIDataColumn ActualOtherWorkOutsideNonPOID;
                public readonly DBIDataColumn ActualOtherWorkOutsidePOID;
                public readonly DBIDataColumn ChargebackLineID;
                public readonly DBIDataColumn ItemAdjustmentID;
                public readonly DBIDataColumn ItemCountValueID;
                public readonly DBIDataColumn ItemCountValueVoidID;
                public readonly DBIDataColumn ItemIssueID;
                public readonly DBIDataColumn ItemTransferID;
                public readonly DBIDataColumn ReceiveItemNonPOID;
                public readonly DBIDataColumn ReceiveItemPOID;
                public readonly DBIDataColumn ReceiveMiscellaneousPOID;
#pragma warning restore 1591 // Don't warn about missing comment here
                public FAccessor(AccountingTransactionDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
                    EffectiveDate = (DBIDataColumn)t.Columns["EffectiveDate"];
                    UserID = (DBIDataColumn)t.Columns["UserID"];
                    Cost = (DBIDataColumn)t.Columns["Cost"];
                    FromCostCenterID = (DBIDataColumn)t.Columns["FromCostCenterID"];
                    ToCostCenterID = (DBIDataColumn)t.Columns["ToCostCenterID"];
                    AccountingSystemTransactionID = (DBIDataColumn)t.Columns["AccountingSystemTransactionID"];
                    ActualItemID = (DBIDataColumn)t.Columns["ActualItemID"];
                    ActualLaborInsideID = (DBIDataColumn)t.Columns["ActualLaborInsideID"];
                    ActualLaborOutsideNonPOID = (DBIDataColumn)t.Columns["ActualLaborOutsideNonPOID"];
                    ActualLaborOutsidePOID = (DBIDataColumn)t.Columns["ActualLaborOutsidePOID"];
                    ActualMiscellaneousWorkOrderCostID = (DBIDataColumn)t.Columns["ActualMiscellaneousWorkOrderCostID"];
                    ActualOtherWorkInsideID = (DBIDataColumn)t.Columns["ActualOtherWorkInsideID"];
                    ActualOtherWorkOutsideNonPOID = (DBIDataColumn)t.Columns["ActualOtherWorkOutsideNonPOID"];
                    ActualOtherWorkOutsidePOID = (DBIDataColumn)t.Columns["ActualOtherWorkOutsidePOID"];
                    ChargebackLineID = (DBIDataColumn)t.Columns["ChargebackLineID"];
                    ItemAdjustmentID = (DBIDataColumn)t.Columns["ItemAdjustmentID"];
                    ItemCountValueID = (DBIDataColumn)t.Columns["ItemCountValueID"];
                    ItemCountValueVoidID = (DBIDataColumn)t.Columns["ItemCountValueVoidID"];
                    ItemIssueID = (DBIDataColumn)t.Columns["ItemIssueID"];
                    ItemTransferID = (DBIDataColumn)t.Columns["ItemTransferID"];
                    ReceiveItemNonPOID = (DBIDataColumn)t.Columns["ReceiveItemNonPOID"];
                    ReceiveItemPOID = (DBIDataColumn)t.Columns["ReceiveItemPOID"];
                    ReceiveMiscellaneousPOID = (DBIDataColumn)t.Columns["ReceiveMiscellaneousPOID"];
                }
            }
            #endregion
        }
        [InvariantAttribute]
        public partial class AccountingTransactionRow : DataRow {
            #region Column/Relationship accessor helpers
            private FAccessor _F;
            public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            #endregion
            internal AccountingTransactionRow(DataRowBuilder rb) : base(rb) {
            }
            #region Parent rows
            public UserRow UserIDParentRow {
                get { return (UserRow)Path.T.AccountingTransaction.F.UserID.GetParentRow(this); }
            }
            public CostCenterRow FromCostCenterIDParentRow {
                get { return (CostCenterRow)Path.T.AccountingTransaction.F.FromCostCenterID.GetParentRow(this); }
            }
            public CostCenterRow ToCostCenterIDParentRow {
                get { return (CostCenterRow)Path.T.AccountingTransaction.F.ToCostCenterID.GetParentRow(this); }
            }
            public ActualItemRow ActualItemIDParentRow {
                get { return (ActualItemRow)Path.T.AccountingTransaction.F.ActualItemID.GetParentRow(this); }
            }
            public ActualLaborInsideRow ActualLaborInsideIDParentRow {
                get { return (ActualLaborInsideRow)Path.T.AccountingTransaction.F.ActualLaborInsideID.GetParentRow(this); }
            }
            public ActualLaborOutsideNonPORow ActualLaborOutsideNonPOIDParentRow {
                get { return (ActualLaborOutsideNonPORow)Path.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.GetParentRow(this); }
            }
            public ActualLaborOutsidePORow ActualLaborOutsidePOIDParentRow {
                get { return (ActualLaborOutsidePORow)Path.T.AccountingTransaction.F.ActualLaborOutsidePOID.GetParentRow(this); }
            }
            public ActualMiscellaneousWorkOrderCostRow ActualMiscellaneousWorkOrderCostIDParentRow {
                get { return (ActualMiscellaneousWorkOrderCostRow)Path.T.AccountingTransaction.F.ActualMiscellaneousWorkOrderCostID.GetParentRow(this); }
            }
            public ActualOtherWorkInsideRow ActualOtherWorkInsideIDParentRow {
                get { return (ActualOtherWorkInsideRow)Path.T.AccountingTransaction.F.ActualOtherWorkInsideID.GetParentRow(this); }
            }
            public ActualOtherWorkOutsideNonPORow ActualOtherWorkOutsideNonPOIDParentRow {
                get { return (ActualOtherWorkOutsideNonPORow)Path.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.GetParentRow(this); }
            }
            public ActualOtherWorkOutsidePORow ActualOtherWorkOutsidePOIDParentRow {
                get { return (ActualOtherWorkOutsidePORow)Path.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.GetParentRow(this); }
            }
            public ChargebackLineRow ChargebackLineIDParentRow {
                get { return (ChargebackLineRow)Path.T.AccountingTransaction.F.ChargebackLineID.GetParentRow(this); }
            }
            public ItemAdjustmentRow ItemAdjustmentIDParentRow {
                get { return (ItemAdjustmentRow)Path.T.AccountingTransaction.F.ItemAdjustmentID.GetParentRow(this); }
            }
            public ItemCountValueRow ItemCountValueIDParentRow {
                get { return (ItemCountValueRow)Path.T.AccountingTransaction.F.ItemCountValueID.GetParentRow(this); }
            }
            public ItemCountValueVoidRow ItemCountValueVoidIDParentRow {
                get { return (ItemCountValueVoidRow)Path.T.AccountingTransaction.F.ItemCountValueVoidID.GetParentRow(this); }
            }
            public ItemIssueRow ItemIssueIDParentRow {
                get { return (ItemIssueRow)Path.T.AccountingTransaction.F.ItemIssueID.GetParentRow(this); }
            }
            public ItemTransferRow ItemTransferIDParentRow {
                get { return (ItemTransferRow)Path.T.AccountingTransaction.F.ItemTransferID.GetParentRow(this); }
            }
            public ReceiveItemNonPORow ReceiveItemNonPOIDParentRow {
                get { return (ReceiveItemNonPORow)Path.T.AccountingTransaction.F.ReceiveItemNonPOID.GetParentRow(this); }
            }
            public ReceiveItemPORow ReceiveItemPOIDParentRow {
                get { return (ReceiveItemPORow)Path.T.AccountingTransaction.F.ReceiveItemPOID.GetParentRow(this); }
            }
            public ReceiveMiscellaneousPORow ReceiveMiscellaneousPOIDParentRow {
                get { return (ReceiveMiscellaneousPORow)Path.T.AccountingTransaction.F.ReceiveMiscellaneousPOID.GetParentRow(this); }
            }
            #endregion
            #region Child rows
            public AccountingTransactionsAndReversalsRow[] GetAccountingTransactionsAndReversalsAccountingTransactionIDChildRows() {
                    return (AccountingTransactionsAndReversalsRow[])Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.GetChildRows(this);
            }
            public AccountingTransactionVariantsRow[] GetAccountingTransactionVariantsAccountingTransactionIDChildRows() {
                    return (AccountingTransactionVariantsRow[])Path.T.AccountingTransactionVariants.F.AccountingTransactionID.GetChildRows(this);
            }
            public RationalizedInventoryActivityDeltasRow[] GetRationalizedInventoryActivityDeltasAccountingTransactionIDChildRows() {
                    return (RationalizedInventoryActivityDeltasRow[])Path.T.RationalizedInventoryActivityDeltas.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemActivityRow[] GetItemActivityAccountingTransactionIDChildRows() {
                    return (ItemActivityRow[])Path.T.ItemActivity.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemActivityReportRow[] GetItemActivityReportAccountingTransactionIDChildRows() {
                    return (ItemActivityReportRow[])Path.T.ItemActivityReport.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemAdjustmentRow[] GetItemAdjustmentAccountingTransactionIDChildRows() {
                    return (ItemAdjustmentRow[])Path.T.ItemAdjustment.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemCountValueRow[] GetItemCountValueAccountingTransactionIDChildRows() {
                    return (ItemCountValueRow[])Path.T.ItemCountValue.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemCountValueVoidRow[] GetItemCountValueVoidAccountingTransactionIDChildRows() {
                    return (ItemCountValueVoidRow[])Path.T.ItemCountValueVoid.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemIssueRow[] GetItemIssueAccountingTransactionIDChildRows() {
                    return (ItemIssueRow[])Path.T.ItemIssue.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemReceivingRow[] GetItemReceivingAccountingTransactionIDChildRows() {
                    return (ItemReceivingRow[])Path.T.ItemReceiving.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemRestockingRow[] GetItemRestockingAccountingTransactionIDChildRows() {
                    return (ItemRestockingRow[])Path.T.ItemRestocking.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemRestockingReportRow[] GetItemRestockingReportAccountingTransactionIDChildRows() {
                    return (ItemRestockingReportRow[])Path.T.ItemRestockingReport.F.AccountingTransactionID.GetChildRows(this);
            }
            public ItemTransferRow[] GetItemTransferAccountingTransactionIDChildRows() {
                    return (ItemTransferRow[])Path.T.ItemTransfer.F.AccountingTransactionID.GetChildRows(this);
            }
            public PurchaseOrderLineRow[] GetPurchaseOrderLineAccountingTransactionIDChildRows() {
                    return (PurchaseOrderLineRow[])Path.T.PurchaseOrderLine.F.AccountingTransactionID.GetChildRows(this);
            }
            public PurchaseOrderFormReportRow[] GetPurchaseOrderFormReportAccountingTransactionIDChildRows() {
                    return (PurchaseOrderFormReportRow[])Path.T.PurchaseOrderFormReport.F.AccountingTransactionID.GetChildRows(this);
            }
            public ReceiptActivityRow[] GetReceiptActivityAccountingTransactionIDChildRows() {
                    return (ReceiptActivityRow[])Path.T.ReceiptActivity.F.AccountingTransactionID.GetChildRows(this);
            }
            #endregion
        }
        #endregion
    }
}
