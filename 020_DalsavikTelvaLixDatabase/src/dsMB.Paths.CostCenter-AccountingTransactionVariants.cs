/*
 * Builds typed navigation paths over four tables (CostCenter, AccountingTransaction,
 * AccountingTransactionsAndReversals and AccountingTransactionVariants) so callers can name
 * columns reached through chains of foreign keys. Each PathTo…Row type stands for arriving at a
 * row of one table and exposes an F accessor whose properties yield a PathToField for a plain
 * column or a PathTo…Link for a foreign-key column. Each link type wraps a DBI_Path across one key
 * column and re-exposes the target row's F, so chains can continue, for example
 * F.FromCostCenterID.F.Code. Every property is created on first access and cached on the row or
 * link object, so each row path holds at most one instance of each. The LinkTo… classes start such
 * a chain from an existing path by crossing into a table's Id column.
 */
using Dalsavik.Libraries;
using ct=Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Service;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		#region PathClass class hierarchy

		/// <summary>
		/// Provides a mechanism to traverse chains of table-table relationships and to refer to columns accessible via such chains.
		/// </summary>
		public partial class PathClass {
			public partial class PathToCostCenterRow : DBI_PathToRow {
				/// <summary>
				/// Each row-path type has three constructors that pass straight to DBI_PathToRow: a
				/// table plus a column chain (the form NewPathToRow uses), a bare table, or an
				/// existing row path (the form LinkToCostCenter uses to wrap the result of
				/// PathThroughLinkage).
				/// </summary>
				internal PathToCostCenterRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToCostCenterRow(DBI_Table t)
					: base(t) {
				}
				internal PathToCostCenterRow(DBI_PathToRow p)
					: base(p) {
				}

				/// <summary>
				/// Holds no cache of its own and writes every created path into fields of the row
				/// path it was given, so two accessors built over the same row path share one set
				/// of instances.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Only stores the row path; no field path is built until a property is first
					/// read.
					/// </summary>
					public FAccessor(PathToCostCenterRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// On first read this pairs the row path with the schema's CostCenter Id column
					/// and stores the result on the row path; every later read returns that same
					/// object, so a row path never holds two Id paths.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.CostCenter.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.CostCenter.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.CostCenter.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.CostCenter.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.CostCenter.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// GeneralLedgerAccount is exposed as a PathToField, not as a link, so a chain
					/// that reaches it ends there and cannot go on into another table.
					/// </summary>
					public PathToField GeneralLedgerAccount {
						get {
							if (_BasePath._GeneralLedgerAccount == null) {
								_BasePath._GeneralLedgerAccount = new PathToField(_BasePath, Schema.T.CostCenter.F.GeneralLedgerAccount);
							}
							return _BasePath._GeneralLedgerAccount;
						}
					}
					/// <summary>
					/// Readonly, so an accessor stays tied to the one row path it was built for.
					/// </summary>
					readonly PathToCostCenterRow _BasePath;
				}
			}
			/// <summary>
			/// Provides a mechanism to traverse instances of a table-table linkage.
			/// </summary>
			[Invariant]
			public class PathToCostCenterLink : DBI_Path {
				/// <summary>
				/// Created on first read and kept in _L, so repeated reads of L on one link return
				/// the same LAccessor.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				LAccessor _L;
				/// <summary>
				/// Provides access to fields in the row referenced (indirectly) by this path.
				/// </summary>
				public PathToCostCenterRow.FAccessor F {
					// Goes through PathToReferencedRow, so F.Code on a link and
					// PathToReferencedRow.F.Code give the same cached PathToField.
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides a root for defining a path to fields in the row referenced (indirectly) by this path.
				/// </summary>
				public new PathToCostCenterRow PathToReferencedRow {
					// Hides the base property to return the typed row, so callers get the
					// CostCenter F accessor without casting; the cast works when the base hands
					// back the row built by NewPathToRow below.
					get {
						return (PathToCostCenterRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// rootPath is the row path that owns the key column c; FAccessor properties pass
				/// their _BasePath and a schema foreign-key column here.
				/// </summary>
				internal PathToCostCenterLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the CostCenter-specific row type for the table at the far end of the
				/// link; returning any other DBI_PathToRow subtype here would make the
				/// PathToReferencedRow cast throw.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToCostCenterRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides a template for PathClass implementations that provide a simple though useful way to access a path
			/// that is defined by the complex relationships between DBI_Tables. In some cases, several instances of such a
			/// class may be necessary because two parts of the DBI_Table hierarchy (such as two tables of type Y) refer to
			/// the same type (or perhaps even the same table type.
			/// </summary>
			public class LinkToCostCenter {
				/// <summary>
				/// Set once in the constructor and readonly, so each LinkToCostCenter instance
				/// stands for exactly one path into CostCenter.
				/// </summary>
				public readonly PathToCostCenterRow Id;
				public LinkToCostCenter(DBI_Path referencing_path) {
					// PathThroughLinkage with CostCenter's Id column takes the referencing path
					// into the CostCenter row it points at, and the result is wrapped as a typed
					// row path.
					Id = new PathToCostCenterRow(referencing_path.PathThroughLinkage(Schema.T.CostCenter.F.Id));
				}
			}
			/// <summary>
			/// Same row-path pattern as CostCenter, with the F accessor and its cache fields all in
			/// one class.
			/// </summary>
			[Invariant]public class PathToAccountingTransactionRow : DBI_PathToRow {
				internal PathToAccountingTransactionRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToAccountingTransactionRow(DBI_Table t)
					: base(t) {
				}
				internal PathToAccountingTransactionRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Lazily created, one FAccessor per row path; the accessor fills the underscore
				/// fields below.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Starts null and is set on the first read of F.
				/// </summary>
				FAccessor _F;
				/// <summary>
				/// Each field below stays null until its FAccessor property is first read, then
				/// keeps that instance for the life of this row path.
				/// </summary>
				PathToField _Id;
				PathToField _EntryDate;
				PathToField _EffectiveDate;
				/// <summary>
				/// Typed as a link, not a field, so UserID can be followed into the user row.
				/// </summary>
				PathToUserLink _UserID;
				PathToField _Cost;
				/// <summary>
				/// Both cost-center columns get their own PathToCostCenterLink, giving two separate
				/// paths into the same CostCenter table, one for the source side and one for the
				/// destination side.
				/// </summary>
				PathToCostCenterLink _FromCostCenterID;
				PathToCostCenterLink _ToCostCenterID;
				PathToField _AccountingSystemTransactionID;
				/// <summary>
				/// Each of the fields from here down is a link into a different table, one per
				/// referencing column of AccountingTransaction.
				/// </summary>
				PathToActualItemLink _ActualItemID;
				PathToActualLaborInsideLink _ActualLaborInsideID;
				PathToActualLaborOutsideNonPOLink _ActualLaborOutsideNonPOID;
				PathToActualLaborOutsidePOLink _ActualLaborOutsidePOID;
				PathToActualMiscellaneousWorkOrderCostLink _ActualMiscellaneousWorkOrderCostID;
				PathToActualOtherWorkInsideLink _ActualOtherWorkInsideID;
				PathToActualOtherWorkOutsideNonPOLink _ActualOtherWorkOutsideNonPOID;
				PathToActualOtherWorkOutsidePOLink _ActualOtherWorkOutsidePOID;
				PathToChargebackLineLink _ChargebackLineID;
				PathToItemAdjustmentLink _ItemAdjustmentID;
				PathToItemCountValueLink _ItemCountValueID;
				PathToItemCountValueVoidLink _ItemCountValueVoidID;
				PathToItemIssueLink _ItemIssueID;
				PathToItemTransferLink _ItemTransferID;
				PathToReceiveItemNonPOLink _ReceiveItemNonPOID;
				PathToReceiveItemPOLink _ReceiveItemPOID;
				PathToReceiveMiscellaneousPOLink _ReceiveMiscellaneousPOID;

				[Invariant]
				public class FAccessor {
					public FAccessor(PathToAccountingTransactionRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.AccountingTransaction.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField EntryDate {
						get {
							if (_BasePath._EntryDate == null) {
								_BasePath._EntryDate = new PathToField(_BasePath, Schema.T.AccountingTransaction.F.EntryDate);
							}
							return _BasePath._EntryDate;
						}
					}
					public PathToField EffectiveDate {
						get {
							if (_BasePath._EffectiveDate == null) {
								_BasePath._EffectiveDate = new PathToField(_BasePath, Schema.T.AccountingTransaction.F.EffectiveDate);
							}
							return _BasePath._EffectiveDate;
						}
					}
					/// <summary>
					/// Builds a PathToUserLink over the UserID column with this row path as root,
					/// so F.UserID.F reaches the user row's columns.
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null) {
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.AccountingTransaction.F.UserID);
							}
							return _BasePath._UserID;
						}
					}
					public PathToField Cost {
						get {
							if (_BasePath._Cost == null) {
								_BasePath._Cost = new PathToField(_BasePath, Schema.T.AccountingTransaction.F.Cost);
							}
							return _BasePath._Cost;
						}
					}
					/// <summary>
					/// Uses Schema.T.AccountingTransaction.F.FromCostCenterID as the key column; a
					/// chain such as F.FromCostCenterID.F.Code reads the Code of the source cost
					/// center.
					/// </summary>
					public PathToCostCenterLink FromCostCenterID {
						get {
							if (_BasePath._FromCostCenterID == null) {
								_BasePath._FromCostCenterID = new PathToCostCenterLink(_BasePath, Schema.T.AccountingTransaction.F.FromCostCenterID);
							}
							return _BasePath._FromCostCenterID;
						}
					}
					/// <summary>
					/// Same construction as FromCostCenterID but over ToCostCenterID, cached in its
					/// own field, so the two never share an instance.
					/// </summary>
					public PathToCostCenterLink ToCostCenterID {
						get {
							if (_BasePath._ToCostCenterID == null) {
								_BasePath._ToCostCenterID = new PathToCostCenterLink(_BasePath, Schema.T.AccountingTransaction.F.ToCostCenterID);
							}
							return _BasePath._ToCostCenterID;
						}
					}
					/// <summary>
					/// AccountingSystemTransactionID is a plain PathToField, so, unlike the ID
					/// columns around it, it does not lead into another table.
					/// </summary>
					public PathToField AccountingSystemTransactionID {
						get {
							if (_BasePath._AccountingSystemTransactionID == null) {
								_BasePath._AccountingSystemTransactionID = new PathToField(_BasePath, Schema.T.AccountingTransaction.F.AccountingSystemTransactionID);
							}
							return _BasePath._AccountingSystemTransactionID;
						}
					}
					/// <summary>
					/// Each link property from here to the end follows one pattern: the first read
					/// builds a link of the matching PathTo…Link type over the same-named
					/// AccountingTransaction column, and later reads return the cached object.
					/// </summary>
					public PathToActualItemLink ActualItemID {
						get {
							if (_BasePath._ActualItemID == null) {
								_BasePath._ActualItemID = new PathToActualItemLink(_BasePath, Schema.T.AccountingTransaction.F.ActualItemID);
							}
							return _BasePath._ActualItemID;
						}
					}
					public PathToActualLaborInsideLink ActualLaborInsideID {
						get {
							if (_BasePath._ActualLaborInsideID == null) {
								_BasePath._ActualLaborInsideID = new PathToActualLaborInsideLink(_BasePath, Schema.T.AccountingTransaction.F.ActualLaborInsideID);
							}
							return _BasePath._ActualLaborInsideID;
						}
					}
					public PathToActualLaborOutsideNonPOLink ActualLaborOutsideNonPOID {
						get {
							if (_BasePath._ActualLaborOutsideNonPOID == null) {
								_BasePath._ActualLaborOutsideNonPOID = new PathToActualLaborOutsideNonPOLink(_BasePath, Schema.T.AccountingTransaction.F.ActualLaborOutsideNonPOID);
							}
							return _BasePath._ActualLaborOutsideNonPOID;
						}
					}
					public PathToActualLaborOutsidePOLink ActualLaborOutsidePOID {
						get {
							if (_BasePath._ActualLaborOutsidePOID == null) {
								_BasePath._ActualLaborOutsidePOID = new PathToActualLaborOutsidePOLink(_BasePath, Schema.T.AccountingTransaction.F.ActualLaborOutsidePOID);
							}
							return _BasePath._ActualLaborOutsidePOID;
						}
					}
					public PathToActualMiscellaneousWorkOrderCostLink ActualMiscellaneousWorkOrderCostID {
						get {
							if (_BasePath._ActualMiscellaneousWorkOrderCostID == null) {
								_BasePath._ActualMiscellaneousWorkOrderCostID = new PathToActualMiscellaneousWorkOrderCostLink(_BasePath, Schema.T.AccountingTransaction.F.ActualMiscellaneousWorkOrderCostID);
							}
							return _BasePath._ActualMiscellaneousWorkOrderCostID;
						}
					}
					public PathToActualOtherWorkInsideLink ActualOtherWorkInsideID {
						get {
							if (_BasePath._ActualOtherWorkInsideID == null) {
								_BasePath._ActualOtherWorkInsideID = new PathToActualOtherWorkInsideLink(_BasePath, Schema.T.AccountingTransaction.F.ActualOtherWorkInsideID);
							}
							return _BasePath._ActualOtherWorkInsideID;
						}
					}
					public PathToActualOtherWorkOutsideNonPOLink ActualOtherWorkOutsideNonPOID {
						get {
							if (_BasePath._ActualOtherWorkOutsideNonPOID == null) {
								_BasePath._ActualOtherWorkOutsideNonPOID = new PathToActualOtherWorkOutsideNonPOLink(_BasePath, Schema.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID);
							}
							return _BasePath._ActualOtherWorkOutsideNonPOID;
						}
					}
					public PathToActualOtherWorkOutsidePOLink ActualOtherWorkOutsidePOID {
						get {
							if (_BasePath._ActualOtherWorkOutsidePOID == null) {
								_BasePath._ActualOtherWorkOutsidePOID = new PathToActualOtherWorkOutsidePOLink(_BasePath, Schema.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID);
							}
							return _BasePath._ActualOtherWorkOutsidePOID;
						}
					}
					public PathToChargebackLineLink ChargebackLineID {
						get {
							if (_BasePath._ChargebackLineID == null) {
								_BasePath._ChargebackLineID = new PathToChargebackLineLink(_BasePath, Schema.T.AccountingTransaction.F.ChargebackLineID);
							}
							return _BasePath._ChargebackLineID;
						}
					}
					public PathToItemAdjustmentLink ItemAdjustmentID {
						get {
							if (_BasePath._ItemAdjustmentID == null) {
								_BasePath._ItemAdjustmentID = new PathToItemAdjustmentLink(_BasePath, Schema.T.AccountingTransaction.F.ItemAdjustmentID);
							}
							return _BasePath._ItemAdjustmentID;
						}
					}
					public PathToItemCountValueLink ItemCountValueID {
						get {
							if (_BasePath._ItemCountValueID == null) {
								_BasePath._ItemCountValueID = new PathToItemCountValueLink(_BasePath, Schema.T.AccountingTransaction.F.ItemCountValueID);
							}
							return _BasePath._ItemCountValueID;
						}
					}
					public PathToItemCountValueVoidLink ItemCountValueVoidID {
						get {
							if (_BasePath._ItemCountValueVoidID == null) {
								_BasePath._ItemCountValueVoidID = new PathToItemCountValueVoidLink(_BasePath, Schema.T.AccountingTransaction.F.ItemCountValueVoidID);
							}
							return _BasePath._ItemCountValueVoidID;
						}
					}
					public PathToItemIssueLink ItemIssueID {
						get {
							if (_BasePath._ItemIssueID == null) {
								_BasePath._ItemIssueID = new PathToItemIssueLink(_BasePath, Schema.T.AccountingTransaction.F.ItemIssueID);
							}
							return _BasePath._ItemIssueID;
						}
					}
					public PathToItemTransferLink ItemTransferID {
						get {
							if (_BasePath._ItemTransferID == null) {
								_BasePath._ItemTransferID = new PathToItemTransferLink(_BasePath, Schema.T.AccountingTransaction.F.ItemTransferID);
							}
							return _BasePath._ItemTransferID;
						}
					}
					public PathToReceiveItemNonPOLink ReceiveItemNonPOID {
						get {
							if (_BasePath._ReceiveItemNonPOID == null) {
								_BasePath._ReceiveItemNonPOID = new PathToReceiveItemNonPOLink(_BasePath, Schema.T.AccountingTransaction.F.ReceiveItemNonPOID);
							}
							return _BasePath._ReceiveItemNonPOID;
						}
					}
					public PathToReceiveItemPOLink ReceiveItemPOID {
						get {
							if (_BasePath._ReceiveItemPOID == null) {
								_BasePath._ReceiveItemPOID = new PathToReceiveItemPOLink(_BasePath, Schema.T.AccountingTransaction.F.ReceiveItemPOID);
							}
							return _BasePath._ReceiveItemPOID;
						}
					}
					public PathToReceiveMiscellaneousPOLink ReceiveMiscellaneousPOID {
						get {
							if (_BasePath._ReceiveMiscellaneousPOID == null) {
								_BasePath._ReceiveMiscellaneousPOID = new PathToReceiveMiscellaneousPOLink(_BasePath, Schema.T.AccountingTransaction.F.ReceiveMiscellaneousPOID);
							}
							return _BasePath._ReceiveMiscellaneousPOID;
						}
					}
					/// <summary>
					/// Readonly link back to the row path that owns the cache fields written by
					/// every property above.
					/// </summary>
					readonly PathToAccountingTransactionRow _BasePath;
				}
			}
			/// <summary>
			/// Provides a mechanism to traverse instances of a table-table linkage.
			/// </summary>
			[Invariant]
			public class PathToAccountingTransactionLink : DBI_Path {
				/// <summary>
				/// Lazily created and cached in _L, like the CostCenter link's L.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				LAccessor _L;
				/// <summary>
				/// Provides access to fields in the row referenced (indirectly) by this path.
				/// </summary>
				public PathToAccountingTransactionRow.FAccessor F {
					// Delegates to the referenced row's cached accessor, so F.Cost on this link
					// and PathToReferencedRow.F.Cost are the same object.
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides a root for defining a path to fields in the row referenced (indirectly) by this path.
				/// </summary>
				public new PathToAccountingTransactionRow PathToReferencedRow {
					// The cast depends on NewPathToRow below producing a
					// PathToAccountingTransactionRow.
					get {
						return (PathToAccountingTransactionRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Called from AccountingTransactionsAndReversals' AccountingTransactionID property
				/// with that row path and its key column.
				/// </summary>
				internal PathToAccountingTransactionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Gives the link's far end the AccountingTransaction row type, so its F exposes
				/// the twenty columns listed above.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToAccountingTransactionRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides a template for PathClass implementations that provide a simple though useful way to access a path
			/// that is defined by the complex relationships between DBI_Tables. In some cases, several instances of such a
			/// class may be necessary because two parts of the DBI_Table hierarchy (such as two tables of type Y) refer to
			/// the same type (or perhaps even the same table type.
			/// </summary>
			public class LinkToAccountingTransaction {
				/// <summary>
				/// Readonly path into AccountingTransaction, fixed when the object is constructed.
				/// </summary>
				public readonly PathToAccountingTransactionRow Id;
				public LinkToAccountingTransaction(DBI_Path referencing_path) {
					// Crosses from the referencing path into AccountingTransaction through its Id
					// column and wraps the result as a typed row path.
					Id = new PathToAccountingTransactionRow(referencing_path.PathThroughLinkage(Schema.T.AccountingTransaction.F.Id));
				}
			}
			/// <summary>
			/// Row path for AccountingTransactionsAndReversals, whose F exposes an Id, a link back
			/// to AccountingTransaction and an IsReversed flag.
			/// </summary>
			[Invariant]public class PathToAccountingTransactionsAndReversalsRow : DBI_PathToRow {
				internal PathToAccountingTransactionsAndReversalsRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToAccountingTransactionsAndReversalsRow(DBI_Table t)
					: base(t) {
				}
				internal PathToAccountingTransactionsAndReversalsRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Created on first read; the accessor writes its results into the three cache
				/// fields below.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				/// A link rather than a field, so F.AccountingTransactionID.F reaches every
				/// AccountingTransaction column from here.
				/// </summary>
				PathToAccountingTransactionLink _AccountingTransactionID;
				PathToField _IsReversed;

				[Invariant]
				public class FAccessor {
					public FAccessor(PathToAccountingTransactionsAndReversalsRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.AccountingTransactionsAndReversals.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								// Passes this row path and the AccountingTransactionID key column,
								// which become the link's rootPath and c.
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.AccountingTransactionsAndReversals.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					public PathToField IsReversed {
						get {
							if (_BasePath._IsReversed == null) {
								// IsReversed is a PathToField, so the chain ends at this column.
								_BasePath._IsReversed = new PathToField(_BasePath, Schema.T.AccountingTransactionsAndReversals.F.IsReversed);
							}
							return _BasePath._IsReversed;
						}
					}
					/// <summary>
					/// Ties the accessor to one row path for its whole lifetime.
					/// </summary>
					readonly PathToAccountingTransactionsAndReversalsRow _BasePath;
				}
			}
			/// <summary>
			/// Provides a mechanism to traverse instances of a table-table linkage.
			/// </summary>
			[Invariant]
			public class PathToAccountingTransactionsAndReversalsLink : DBI_Path {
				/// <summary>
				/// Lazily created LAccessor, cached per link instance.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				LAccessor _L;
				/// <summary>
				/// Provides access to fields in the row referenced (indirectly) by this path.
				/// </summary>
				public PathToAccountingTransactionsAndReversalsRow.FAccessor F {
					get {
						// Returns the referenced row's cached accessor rather than building a new
						// one.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides a root for defining a path to fields in the row referenced (indirectly) by this path.
				/// </summary>
				public new PathToAccountingTransactionsAndReversalsRow PathToReferencedRow {
					get {
						// Valid as long as NewPathToRow below returns this row type.
						return (PathToAccountingTransactionsAndReversalsRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// rootPath owns the key column c that points into
				/// AccountingTransactionsAndReversals.
				/// </summary>
				internal PathToAccountingTransactionsAndReversalsLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Makes the far end of the link a PathToAccountingTransactionsAndReversalsRow so
				/// the typed F and PathToReferencedRow work.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToAccountingTransactionsAndReversalsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides a template for PathClass implementations that provide a simple though useful way to access a path
			/// that is defined by the complex relationships between DBI_Tables. In some cases, several instances of such a
			/// class may be necessary because two parts of the DBI_Table hierarchy (such as two tables of type Y) refer to
			/// the same type (or perhaps even the same table type.
			/// </summary>
			public class LinkToAccountingTransactionsAndReversals {
				/// <summary>
				/// Fixed at construction; one instance per referencing path.
				/// </summary>
				public readonly PathToAccountingTransactionsAndReversalsRow Id;
				public LinkToAccountingTransactionsAndReversals(DBI_Path referencing_path) {
					// Crosses into AccountingTransactionsAndReversals through its Id column and
					// wraps the resulting path as the typed row.
					Id = new PathToAccountingTransactionsAndReversalsRow(referencing_path.PathThroughLinkage(Schema.T.AccountingTransactionsAndReversals.F.Id));
				}
			}
			[Invariant]public partial class PathToAccountingTransactionVariantsRow : DBI_PathToRow {
				/// <summary>
				/// Created on first read and kept in _F, so each variants row path has at most one
				/// accessor.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Cache fields for the variants row; each starts null and holds one instance once
				/// created.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				/// AccountingTransactionID, DemandID and POLineID are typed as links, so chains can
				/// go on into AccountingTransaction, Demand and POLine; the remaining fields are
				/// plain column paths.
				/// </summary>
				PathToAccountingTransactionLink _AccountingTransactionID;
				PathToField _FromReference;
				PathToField _ReasonReference;
				PathToField _ToReference;
				PathToField _TransactionType;
				PathToField _IsCorrection;
				PathToDemandLink _DemandID;
				PathToPOLineLink _POLineID;
			}
		}
		#endregion
	}
}
