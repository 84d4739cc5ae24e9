/*
 * Typed access to accounting-transaction rows and to two related tables, built on the DBI
 * data-table layer. AccountingTransactionRow gets one getter per referencing table, each walking a
 * relation path on that table's AccountingTransactionID column back to this row, plus an FAccessor
 * that reads and writes its columns as CLR values. AccountingTransactionsAndReversals and
 * AccountingTransactionVariants each get a table class and a row class. Each table caches its
 * column lookups in a lazily built FAccessor and drops that cache when its column collection
 * changes. Each row-level FAccessor reads columns through that table cache and converts raw values
 * through the schema column's effective type.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Security.Permissions;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.XAF.Database.Service;
	using Dalsavik.Libraries.Xml;

	public partial class dsMB : XAFDataSet {
		public partial class AccountingTransactionRow : DataRow {
			/// <summary>
			/// Each Get…ChildRows method asks the relation path from the named child table's
			/// AccountingTransactionID column for the rows that point at this row, then casts the
			/// returned array to the typed row array. An array cast in C# succeeds only when the
			/// runtime array was created with that row type or a derived one as its element type;
			/// otherwise it throws InvalidCastException.
			/// </summary>
			public dsMB.ReceiveItemPORow[] GetReceiveItemPOAccountingTransactionIDChildRows() {
				return (dsMB.ReceiveItemPORow[])dsMB.Path.T.ReceiveItemPO.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ReceiveItemNonPORow[] GetReceiveItemNonPOAccountingTransactionIDChildRows() {
				return (dsMB.ReceiveItemNonPORow[])dsMB.Path.T.ReceiveItemNonPO.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ReceiveMiscellaneousPORow[] GetReceiveMiscellaneousPOAccountingTransactionIDChildRows() {
				return (dsMB.ReceiveMiscellaneousPORow[])dsMB.Path.T.ReceiveMiscellaneousPO.F.AccountingTransactionID.GetChildRows(this);
			}
			/// <summary>
			/// The tables named as reports and views are read the same way as the ordinary child
			/// tables, through their own AccountingTransactionID path.
			/// </summary>
			public dsMB.ReceivingReportRow[] GetReceivingReportAccountingTransactionIDChildRows() {
				return (dsMB.ReceivingReportRow[])dsMB.Path.T.ReceivingReport.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ReceiptReportRow[] GetReceiptReportAccountingTransactionIDChildRows() {
				return (dsMB.ReceiptReportRow[])dsMB.Path.T.ReceiptReport.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualItemRow[] GetActualItemAccountingTransactionIDChildRows() {
				return (dsMB.ActualItemRow[])dsMB.Path.T.ActualItem.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualLaborInsideRow[] GetActualLaborInsideAccountingTransactionIDChildRows() {
				return (dsMB.ActualLaborInsideRow[])dsMB.Path.T.ActualLaborInside.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualLaborOutsidePORow[] GetActualLaborOutsidePOAccountingTransactionIDChildRows() {
				return (dsMB.ActualLaborOutsidePORow[])dsMB.Path.T.ActualLaborOutsidePO.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualLaborOutsideNonPORow[] GetActualLaborOutsideNonPOAccountingTransactionIDChildRows() {
				return (dsMB.ActualLaborOutsideNonPORow[])dsMB.Path.T.ActualLaborOutsideNonPO.F.AccountingTransactionID.GetChildRows(this);
			}
			/// <summary>
			/// The remaining getters repeat the same pattern. A child table added with an
			/// AccountingTransactionID column needs a matching getter here to be reached from the
			/// parent row.
			/// </summary>
			public dsMB.ActualMiscellaneousWorkOrderCostRow[] GetActualMiscellaneousWorkOrderCostAccountingTransactionIDChildRows() {
				return (dsMB.ActualMiscellaneousWorkOrderCostRow[])dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualOtherWorkInsideRow[] GetActualOtherWorkInsideAccountingTransactionIDChildRows() {
				return (dsMB.ActualOtherWorkInsideRow[])dsMB.Path.T.ActualOtherWorkInside.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualOtherWorkOutsidePORow[] GetActualOtherWorkOutsidePOAccountingTransactionIDChildRows() {
				return (dsMB.ActualOtherWorkOutsidePORow[])dsMB.Path.T.ActualOtherWorkOutsidePO.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ActualOtherWorkOutsideNonPORow[] GetActualOtherWorkOutsideNonPOAccountingTransactionIDChildRows() {
				return (dsMB.ActualOtherWorkOutsideNonPORow[])dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ChargebackLineRow[] GetChargebackLineAccountingTransactionIDChildRows() {
				return (dsMB.ChargebackLineRow[])dsMB.Path.T.ChargebackLine.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.ChargebackActivityRow[] GetChargebackActivityAccountingTransactionIDChildRows() {
				return (dsMB.ChargebackActivityRow[])dsMB.Path.T.ChargebackActivity.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.DemandLaborOutsideActivityRow[] GetDemandLaborOutsideActivityAccountingTransactionIDChildRows() {
				return (dsMB.DemandLaborOutsideActivityRow[])dsMB.Path.T.DemandLaborOutsideActivity.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.DemandOtherWorkOutsideActivityRow[] GetDemandOtherWorkOutsideActivityAccountingTransactionIDChildRows() {
				return (dsMB.DemandOtherWorkOutsideActivityRow[])dsMB.Path.T.DemandOtherWorkOutsideActivity.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.WorkOrderFormReportRow[] GetWorkOrderFormReportAccountingTransactionIDChildRows() {
				return (dsMB.WorkOrderFormReportRow[])dsMB.Path.T.WorkOrderFormReport.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.WorkOrderPurchaseOrderLinkageRow[] GetWorkOrderPurchaseOrderLinkageAccountingTransactionIDChildRows() {
				return (dsMB.WorkOrderPurchaseOrderLinkageRow[])dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.AccountingTransactionID.GetChildRows(this);
			}
			public dsMB.WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewAccountingTransactionIDChildRows() {
				return (dsMB.WorkOrderPurchaseOrderViewRow[])dsMB.Path.T.WorkOrderPurchaseOrderView.F.AccountingTransactionID.GetChildRows(this);
			}

			/// <summary>
			/// Wraps one row and reads its columns by going through the owning table's cached
			/// column objects, so the accessor itself holds no column references.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly dsMB.AccountingTransactionDataTable this_table;
				private readonly dsMB.AccountingTransactionRow this_row;
				public FAccessor(dsMB.AccountingTransactionRow this_row) {
					// Captures the table once at construction. The cast throws
					// InvalidCastException if the row does not belong to an
					// AccountingTransactionDataTable.
					this_table = (dsMB.AccountingTransactionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has only a getter here. Each getter takes the raw stored value from the
				/// table's column for this row, has the schema column's EffectiveType convert it to
				/// the requested CLR type, and then unboxes the result. For Cost, the stored value
				/// is converted to decimal before the (decimal) cast.
				/// </summary>
				public Guid Id {
					get {
						// The target is a non-nullable Guid, so the conversion must return a
						// value. A null result fails the unboxing cast with a
						// NullReferenceException. The same holds for the other non-nullable
						// getters.
						return (Guid)dsMB.Schema.T.AccountingTransaction.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public DateTime EntryDate {
					get {
						return (DateTime)dsMB.Schema.T.AccountingTransaction.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(DateTime));
					}
					// Setters write the CLR value straight into the column without going through
					// EffectiveType. Only the read path applies the schema conversion.
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				public DateTime EffectiveDate {
					get {
						return (DateTime)dsMB.Schema.T.AccountingTransaction.F.EffectiveDate.EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row], typeof(DateTime));
					}
					set {
						this_table.F.EffectiveDate[this_row] = value;
					}
				}
				public Guid UserID {
					get {
						return (Guid)dsMB.Schema.T.AccountingTransaction.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public decimal Cost {
					get {
						return (decimal)dsMB.Schema.T.AccountingTransaction.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
				/// <summary>
				/// FromCostCenterID and ToCostCenterID are separate columns with independent
				/// setters. Nothing here relates one to the other or to Cost.
				/// </summary>
				public Guid FromCostCenterID {
					get {
						return (Guid)dsMB.Schema.T.AccountingTransaction.F.FromCostCenterID.EffectiveType.GenericAsNativeType(this_table.F.FromCostCenterID[this_row], typeof(Guid));
					}
					set {
						this_table.F.FromCostCenterID[this_row] = value;
					}
				}
				public Guid ToCostCenterID {
					get {
						return (Guid)dsMB.Schema.T.AccountingTransaction.F.ToCostCenterID.EffectiveType.GenericAsNativeType(this_table.F.ToCostCenterID[this_row], typeof(Guid));
					}
					set {
						this_table.F.ToCostCenterID[this_row] = value;
					}
				}
				/// <summary>
				/// Casting a null object to string yields null, so this getter passes a null
				/// conversion result through instead of throwing.
				/// </summary>
				public string AccountingSystemTransactionID {
					get {
						return (string)dsMB.Schema.T.AccountingTransaction.F.AccountingSystemTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingSystemTransactionID[this_row], typeof(string));
					}
					set {
						this_table.F.AccountingSystemTransactionID[this_row] = value;
					}
				}
				/// <summary>
				/// The getters from ActualItemID through ReceiveMiscellaneousPOID return Guid? and
				/// have no setters, so these references can only be read through this accessor.
				/// Unboxing a null object to Guid? gives null, so an empty conversion result shows
				/// up as a null Guid?.
				/// </summary>
				public Guid? ActualItemID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualItemID.EffectiveType.GenericAsNativeType(this_table.F.ActualItemID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualLaborInsideID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualLaborInsideID.EffectiveType.GenericAsNativeType(this_table.F.ActualLaborInsideID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualLaborOutsideNonPOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.EffectiveType.GenericAsNativeType(this_table.F.ActualLaborOutsideNonPOID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualLaborOutsidePOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualLaborOutsidePOID.EffectiveType.GenericAsNativeType(this_table.F.ActualLaborOutsidePOID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualMiscellaneousWorkOrderCostID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualMiscellaneousWorkOrderCostID.EffectiveType.GenericAsNativeType(this_table.F.ActualMiscellaneousWorkOrderCostID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualOtherWorkInsideID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualOtherWorkInsideID.EffectiveType.GenericAsNativeType(this_table.F.ActualOtherWorkInsideID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualOtherWorkOutsideNonPOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.EffectiveType.GenericAsNativeType(this_table.F.ActualOtherWorkOutsideNonPOID[this_row], typeof(Guid?));
					}
				}
				public Guid? ActualOtherWorkOutsidePOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.EffectiveType.GenericAsNativeType(this_table.F.ActualOtherWorkOutsidePOID[this_row], typeof(Guid?));
					}
				}
				public Guid? ChargebackLineID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ChargebackLineID.EffectiveType.GenericAsNativeType(this_table.F.ChargebackLineID[this_row], typeof(Guid?));
					}
				}
				/// <summary>
				/// The item-related references follow the same read-only nullable pattern as the
				/// ActualX ones above.
				/// </summary>
				public Guid? ItemAdjustmentID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ItemAdjustmentID.EffectiveType.GenericAsNativeType(this_table.F.ItemAdjustmentID[this_row], typeof(Guid?));
					}
				}
				public Guid? ItemCountValueID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ItemCountValueID.EffectiveType.GenericAsNativeType(this_table.F.ItemCountValueID[this_row], typeof(Guid?));
					}
				}
				public Guid? ItemCountValueVoidID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ItemCountValueVoidID.EffectiveType.GenericAsNativeType(this_table.F.ItemCountValueVoidID[this_row], typeof(Guid?));
					}
				}
				public Guid? ItemIssueID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ItemIssueID.EffectiveType.GenericAsNativeType(this_table.F.ItemIssueID[this_row], typeof(Guid?));
					}
				}
				public Guid? ItemTransferID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ItemTransferID.EffectiveType.GenericAsNativeType(this_table.F.ItemTransferID[this_row], typeof(Guid?));
					}
				}
				public Guid? ReceiveItemNonPOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ReceiveItemNonPOID.EffectiveType.GenericAsNativeType(this_table.F.ReceiveItemNonPOID[this_row], typeof(Guid?));
					}
				}
				public Guid? ReceiveItemPOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ReceiveItemPOID.EffectiveType.GenericAsNativeType(this_table.F.ReceiveItemPOID[this_row], typeof(Guid?));
					}
				}
				public Guid? ReceiveMiscellaneousPOID {
					get {
						return (Guid?)dsMB.Schema.T.AccountingTransaction.F.ReceiveMiscellaneousPOID.EffectiveType.GenericAsNativeType(this_table.F.ReceiveMiscellaneousPOID[this_row], typeof(Guid?));
					}
				}
			}
		}

		/// <summary>
		/// Typed table over the AccountingTransactionsAndReversals schema table. Its rows are
		/// AccountingTransactionsAndReversalsRow instances.
		/// </summary>
		[Invariant]
		public class AccountingTransactionsAndReversalsDataTable : DBIDataTable {
			/// <summary>
			/// Cached column lookups, built on first use of F and cleared whenever the column set
			/// changes.
			/// </summary>
			private dsMB.AccountingTransactionsAndReversalsDataTable.FAccessor _F;
			internal AccountingTransactionsAndReversalsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns are created from the schema before the change handler is attached, so
				// the initial column setup does not trigger the reset.
				base.Schema.InitColumns(this);
				// Any later add or remove of a column clears the cache, so the next F access
				// re-resolves the columns by name. Without this, F could keep handing out removed
				// columns.
				base.Columns.CollectionChanged += (sender, ea) => {
					_F = null;
				};
			}
			internal dsMB.AccountingTransactionsAndReversalsDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.AccountingTransactionsAndReversalsDataTable.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// System.Data's DataTable.Clone uses CreateInstance, so a clone gets the same schema
			/// and server as this table.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new dsMB.AccountingTransactionsAndReversalsDataTable(base.Schema, base.Server);
			}
			/// <summary>
			/// Hidden from designer property grids. It reports the same value as Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}
			/// <summary>
			/// Casts the stored row to the typed row. An index outside the row range makes
			/// DataRowCollection throw IndexOutOfRangeException.
			/// </summary>
			public dsMB.AccountingTransactionsAndReversalsRow this[int index] {
				get {
					return (dsMB.AccountingTransactionsAndReversalsRow)base.Rows[index];
				}
			}
			/// <summary>
			/// DataRowCollection.Add throws ArgumentException when the row already belongs to
			/// another table, so the row should come from this table.
			/// </summary>
			public void AddAccountingTransactionsAndReversalsRow(dsMB.AccountingTransactionsAndReversalsRow row) {
				base.Rows.Add(row);
			}
			/// <summary>
			/// Creates the row through the dataset's DB using this table's schema, rather than
			/// through NewRow. The table must sit in a DBDataSet: a table outside any dataset makes
			/// the DB access throw a NullReferenceException, and a dataset of another type fails
			/// the cast.
			/// </summary>
			public dsMB.AccountingTransactionsAndReversalsRow AddNewAccountingTransactionsAndReversalsRow() {
				return (dsMB.AccountingTransactionsAndReversalsRow)((DBDataSet)base.DataSet).DB.AddNewRowAndBases((DBDataSet)base.DataSet, dsMB.Schema.T.AccountingTransactionsAndReversals);
			}
			/// <summary>
			/// DataTable calls this whenever it materialises a row, so every row in this table is
			/// an AccountingTransactionsAndReversalsRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new dsMB.AccountingTransactionsAndReversalsRow(builder);
			}
			/// <summary>
			/// DataTable uses this type when it creates row arrays for this table.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(dsMB.AccountingTransactionsAndReversalsRow);
			}
			/// <summary>
			/// Removes the row from this table. DataRowCollection.Remove throws ArgumentException
			/// if the row is not in this table.
			/// </summary>
			public void RemoveAccountingTransactionsAndReversalsRow(dsMB.AccountingTransactionsAndReversalsRow row) {
				base.Rows.Remove(row);
			}
			/// <summary>
			/// Resolves the three columns by name once. DataColumnCollection's string indexer
			/// returns null for an unknown name, so a missing column leaves its field null until
			/// the lookup is rebuilt.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn IsReversed;
				public FAccessor(dsMB.AccountingTransactionsAndReversalsDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					IsReversed = (DBIDataColumn)t.Columns["IsReversed"];
				}
			}
		}

		/// <summary>
		/// Row type for AccountingTransactionsAndReversals. Each row lazily builds one FAccessor
		/// and keeps it.
		/// </summary>
		[Invariant]
		public class AccountingTransactionsAndReversalsRow : DataRow {
			private dsMB.AccountingTransactionsAndReversalsRow.FAccessor _F;
			/// <summary>
			/// The row accessor keeps only the row and table, and reads columns through the table's
			/// F on each call. A column reset on the table is therefore picked up without
			/// discarding this cache.
			/// </summary>
			public dsMB.AccountingTransactionsAndReversalsRow.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.AccountingTransactionsAndReversalsRow.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal constructor. Rows are created by the table's NewRowFromBuilder.
			/// </summary>
			internal AccountingTransactionsAndReversalsRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Follows the AccountingTransactionID path to the AccountingTransaction row and casts
			/// it to the typed row.
			/// </summary>
			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (dsMB.AccountingTransactionRow)dsMB.Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			[Invariant]
			public class FAccessor {
				private readonly dsMB.AccountingTransactionsAndReversalsDataTable this_table;
				private readonly dsMB.AccountingTransactionsAndReversalsRow this_row;
				public FAccessor(dsMB.AccountingTransactionsAndReversalsRow this_row) {
					// Throws InvalidCastException if the row's table is not an
					// AccountingTransactionsAndReversalsDataTable.
					this_table = (dsMB.AccountingTransactionsAndReversalsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only. Unlike AccountingTransaction.Id, the stored Id here is converted to a
				/// byte array, not a Guid.
				/// </summary>
				public byte[] Id {
					get {
						return (byte[])dsMB.Schema.T.AccountingTransactionsAndReversals.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[]));
					}
				}
				/// <summary>
				/// Non-nullable: a null conversion result fails the unboxing cast, as with the
				/// AccountingTransaction getters.
				/// </summary>
				public Guid AccountingTransactionID {
					get {
						return (Guid)dsMB.Schema.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable bool, so a null conversion result comes back as null instead of
				/// throwing.
				/// </summary>
				public bool? IsReversed {
					get {
						return (bool?)dsMB.Schema.T.AccountingTransactionsAndReversals.F.IsReversed.EffectiveType.GenericAsNativeType(this_table.F.IsReversed[this_row], typeof(bool?));
					}
					set {
						this_table.F.IsReversed[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed table over the AccountingTransactionVariants schema table, built the same way as
		/// the reversals table, with its own column cache reset on column changes.
		/// </summary>
		[Invariant]
		public class AccountingTransactionVariantsDataTable : DBIDataTable {
			private dsMB.AccountingTransactionVariantsDataTable.FAccessor _F;
			internal AccountingTransactionVariantsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				base.Schema.InitColumns(this);
				// Clears the cached column lookups on any column add or remove, so F never returns
				// columns from an older column set.
				base.Columns.CollectionChanged += (sender, ea) => {
					_F = null;
				};
			}
			internal dsMB.AccountingTransactionVariantsDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.AccountingTransactionVariantsDataTable.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Clones keep this table's schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new dsMB.AccountingTransactionVariantsDataTable(base.Schema, base.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}
			public dsMB.AccountingTransactionVariantsRow this[int index] {
				get {
					return (dsMB.AccountingTransactionVariantsRow)base.Rows[index];
				}
			}
			public void AddAccountingTransactionVariantsRow(dsMB.AccountingTransactionVariantsRow row) {
				base.Rows.Add(row);
			}
			/// <summary>
			/// Goes through the dataset DB's AddNewRowAndBases with this table's schema. It has the
			/// same DBDataSet requirement as the reversals table.
			/// </summary>
			public dsMB.AccountingTransactionVariantsRow AddNewAccountingTransactionVariantsRow() {
				return (dsMB.AccountingTransactionVariantsRow)((DBDataSet)base.DataSet).DB.AddNewRowAndBases((DBDataSet)base.DataSet, dsMB.Schema.T.AccountingTransactionVariants);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new dsMB.AccountingTransactionVariantsRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.AccountingTransactionVariantsRow);
			}
			public void RemoveAccountingTransactionVariantsRow(dsMB.AccountingTransactionVariantsRow row) {
				base.Rows.Remove(row);
			}
			/// <summary>
			/// Looks up nine columns by name. Each field is null if its name is absent from the
			/// table.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn FromReference;
				public readonly DBIDataColumn ReasonReference;
				public readonly DBIDataColumn ToReference;
				public readonly DBIDataColumn TransactionType;
				public readonly DBIDataColumn IsCorrection;
				public readonly DBIDataColumn DemandID;
				public readonly DBIDataColumn POLineID;
				/// <summary>
				/// Lookups run once per cache build. After a column change, the table discards this
				/// instance and the next F access builds a new one.
				/// </summary>
				public FAccessor(dsMB.AccountingTransactionVariantsDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					FromReference = (DBIDataColumn)t.Columns["FromReference"];
					ReasonReference = (DBIDataColumn)t.Columns["ReasonReference"];
					ToReference = (DBIDataColumn)t.Columns["ToReference"];
					TransactionType = (DBIDataColumn)t.Columns["TransactionType"];
					IsCorrection = (DBIDataColumn)t.Columns["IsCorrection"];
					DemandID = (DBIDataColumn)t.Columns["DemandID"];
					POLineID = (DBIDataColumn)t.Columns["POLineID"];
				}
			}
		}

		[Invariant]
		public partial class AccountingTransactionVariantsRow : DataRow {
			/// <summary>
			/// Built on first access and kept for the row's lifetime.
			/// </summary>
			private dsMB.AccountingTransactionVariantsRow.FAccessor _F;
			public dsMB.AccountingTransactionVariantsRow.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.AccountingTransactionVariantsRow.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Rows are created through the table's NewRowFromBuilder.
			/// </summary>
			internal AccountingTransactionVariantsRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Each parent getter follows its own path, on AccountingTransactionID, DemandID or
			/// POLineID, to the referenced row and casts the result to that table's typed row.
			/// </summary>
			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (dsMB.AccountingTransactionRow)dsMB.Path.T.AccountingTransactionVariants.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			public dsMB.DemandRow DemandIDParentRow {
				get {
					return (dsMB.DemandRow)dsMB.Path.T.AccountingTransactionVariants.F.DemandID.GetParentRow(this);
				}
			}
			public dsMB.POLineRow POLineIDParentRow {
				get {
					return (dsMB.POLineRow)dsMB.Path.T.AccountingTransactionVariants.F.POLineID.GetParentRow(this);
				}
			}
		}
	}
}
