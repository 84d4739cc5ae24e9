/*
 * Builds typed navigation paths over the DBI path library for the WorkOrderMeterTreeView and
 * VendorCategory tables, and supplies the row factory for MeterAndReadingVariants links. Each
 * table gets three pieces. A row path (PathToXRow) has a nested FAccessor that hands out one path
 * per column. A link path (PathToXLink) starts at a referencing column and gives typed access to
 * the referenced row and its columns. A LinkToX class starts from any path and goes through the
 * table's Id column. Column paths and accessors are created on first read and stored on the owning
 * row or link object, so repeated reads return the same instance. PathToField is the path type for
 * plain columns, and TAccessor hands out per-table row paths kept on PathClass.
 */
using System;
using System.ComponentModel;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PathClass {
			public partial class PathToMeterAndReadingVariantsLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Factory override for MeterAndReadingVariants links: when the base link needs a
				/// row object, it gets the typed PathToMeterAndReadingVariantsRow built from the
				/// given table and column array instead of a bare DBI_PathToRow.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToMeterAndReadingVariantsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Starts from a path that refers to MeterAndReadingVariants and makes the hop once, in
			/// the constructor; the result is kept in Id and never replaced.
			/// </summary>
			public class LinkToMeterAndReadingVariants {
				public readonly PathToMeterAndReadingVariantsRow Id;
				public LinkToMeterAndReadingVariants(Libraries.DBILibrary.DBI_Path referencing_path) {
					// The target's Id column is passed to PathThroughLinkage, and the
					// DBI_PathToRow it returns is rewrapped through the copying constructor so the
					// caller gets the typed row with its F accessor.
					Id = new PathToMeterAndReadingVariantsRow(referencing_path.PathThroughLinkage(Schema.T.MeterAndReadingVariants.F.Id));
				}
			}
			/// <summary>
			/// Row path for WorkOrderMeterTreeView. Id and IsPrimary are plain field paths, while
			/// DisplayID and FilterID are link paths to MeterAndReadingVariants, so a caller can go
			/// on from them into that table's columns.
			/// </summary>
			[Libraries.Translation.Invariant]
			public class PathToWorkOrderMeterTreeViewRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Holds the F accessor once built; stays null until F is first read.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// The column path caches live here on the row path and not on FAccessor, so every
				/// FAccessor built over this row shares the same column path objects, including one
				/// made with the public constructor.
				/// </summary>
				private PathToField _Id;
				private PathToMeterAndReadingVariantsLink _DisplayID;
				private PathToMeterAndReadingVariantsLink _FilterID;
				private PathToField _IsPrimary;
				/// <summary>
				/// Built on first read only; reading F twice on the same row path returns the same
				/// accessor, and the second read allocates nothing.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Constructors pass straight to the base. The table plus column array form is the
				/// one the NewPathToRow overrides call. The single-table form takes only the table.
				/// The row-path form copies an existing path, and LinkToWorkOrderMeterTreeView uses
				/// it to retype the result of PathThroughLinkage.
				/// </summary>
				internal PathToWorkOrderMeterTreeViewRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderMeterTreeViewRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderMeterTreeViewRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Named access to each column of one row path; it keeps no state except the owning
				/// row and writes its results into that row's private fields, which a nested class
				/// may reach.
				/// </summary>
				[Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// The row path whose cache fields are filled in; set once and never changed.
					/// </summary>
					private readonly PathToWorkOrderMeterTreeViewRow _BasePath;
					public FAccessor(PathToWorkOrderMeterTreeViewRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							// Each column getter follows the same steps: if the cache is null,
							// build a path that binds this row path to the column from the schema,
							// store it, then return the stored value. So path.F.Id is the same
							// object on every read.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderMeterTreeView.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToMeterAndReadingVariantsLink DisplayID {
						get {
							// Built as a link path rather than a PathToField, so DisplayID.F and
							// DisplayID.L lead on to the MeterAndReadingVariants row it
							// references.
							if (_BasePath._DisplayID == null)
								_BasePath._DisplayID = new PathToMeterAndReadingVariantsLink(_BasePath, Schema.T.WorkOrderMeterTreeView.F.DisplayID);
							return _BasePath._DisplayID;
						}
					}
					public PathToMeterAndReadingVariantsLink FilterID {
						get {
							// Has its own cache, separate from DisplayID; both point at the same
							// table, but they are distinct path objects bound to different
							// columns.
							if (_BasePath._FilterID == null)
								_BasePath._FilterID = new PathToMeterAndReadingVariantsLink(_BasePath, Schema.T.WorkOrderMeterTreeView.F.FilterID);
							return _BasePath._FilterID;
						}
					}
					public PathToField IsPrimary {
						get {
							// A plain field path: it has no referenced row to go on to.
							if (_BasePath._IsPrimary == null)
								_BasePath._IsPrimary = new PathToField(_BasePath, Schema.T.WorkOrderMeterTreeView.F.IsPrimary);
							return _BasePath._IsPrimary;
						}
					}
				}
			}
			/// <summary>
			/// Link path for a column that refers to WorkOrderMeterTreeView; it lets a caller reach
			/// the referenced row's typed columns without casting.
			/// </summary>
			[Libraries.Translation.Invariant]
			public class PathToWorkOrderMeterTreeViewLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Holds the L accessor once built; null until L is first read.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Shortcut that goes to the referenced row's F, so link.F.IsPrimary is the same
				/// object as link.PathToReferencedRow.F.IsPrimary and shares that row's caches.
				/// </summary>
				public PathToWorkOrderMeterTreeViewRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base member with the narrower type. The cast throws
				/// InvalidCastException if the base holds any other type; NewPathToRow below is
				/// what creates this type.
				/// </summary>
				public new PathToWorkOrderMeterTreeViewRow PathToReferencedRow {
					get {
						return (PathToWorkOrderMeterTreeViewRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// rootPath is the row that holds the referencing column c; the constructor is
				/// internal, so outside code reaches these links through F accessors.
				/// </summary>
				internal PathToWorkOrderMeterTreeViewLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory override: row objects built for this link are
				/// PathToWorkOrderMeterTreeViewRow, which is what the cast in PathToReferencedRow
				/// depends on.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToWorkOrderMeterTreeViewRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Same pattern as LinkToMeterAndReadingVariants: one hop through
			/// WorkOrderMeterTreeView's Id in the constructor, stored read-only in Id.
			/// </summary>
			public class LinkToWorkOrderMeterTreeView {
				public readonly PathToWorkOrderMeterTreeViewRow Id;
				public LinkToWorkOrderMeterTreeView(Libraries.DBILibrary.DBI_Path referencing_path) {
					// The DBI_PathToRow from PathThroughLinkage is wrapped by the copying
					// constructor to give the typed row path.
					Id = new PathToWorkOrderMeterTreeViewRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderMeterTreeView.F.Id));
				}
			}
			/// <summary>
			/// Row path for VendorCategory: all five columns are plain field paths, so nothing here
			/// leads on to another table.
			/// </summary>
			[Libraries.Translation.Invariant]
			public class PathToVendorCategoryRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Holds the F accessor once built; stays null until F is first read.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// The column path caches sit on the row and not on the accessor, so every
				/// FAccessor over this row shares them.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				/// <summary>
				/// Lazily built; repeated reads on one row path give the same FAccessor.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Same three constructor forms as the other row path; NewPathToRow in
				/// PathToVendorCategoryLink uses the table plus column array form.
				/// </summary>
				internal PathToVendorCategoryRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToVendorCategoryRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToVendorCategoryRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// The row whose cache fields this accessor fills in.
					/// </summary>
					private readonly PathToVendorCategoryRow _BasePath;
					public FAccessor(PathToVendorCategoryRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.VendorCategory.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.VendorCategory.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.VendorCategory.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.VendorCategory.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.VendorCategory.F.Comment);
							return _BasePath._Comment;
						}
					}
				}
			}
			/// <summary>
			/// Link path for a column that refers to VendorCategory; it gives typed access to that
			/// row's fields.
			/// </summary>
			[Libraries.Translation.Invariant]
			public class PathToVendorCategoryLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Holds the L accessor once built; null until first read.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Goes to the referenced row's F, so the link and its row share the same column
				/// path objects.
				/// </summary>
				public PathToVendorCategoryRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Narrows the base member by casting; an InvalidCastException follows if the base
				/// returns any type other than PathToVendorCategoryRow.
				/// </summary>
				public new PathToVendorCategoryRow PathToReferencedRow {
					get {
						return (PathToVendorCategoryRow)base.PathToReferencedRow;
					}
				}
				internal PathToVendorCategoryLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Creates the typed VendorCategory row object, which is what lets the cast above
				/// succeed.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToVendorCategoryRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// One hop through VendorCategory's Id, done in the constructor; Id is read-only
			/// afterwards.
			/// </summary>
			public class LinkToVendorCategory {
				public readonly PathToVendorCategoryRow Id;
				public LinkToVendorCategory(Libraries.DBILibrary.DBI_Path referencing_path) {
					// PathThroughLinkage's result is rewrapped via the copying constructor of
					// PathToVendorCategoryRow.
					Id = new PathToVendorCategoryRow(referencing_path.PathThroughLinkage(Schema.T.VendorCategory.F.Id));
				}
			}
			/// <summary>
			/// Path ending at a column that is not a link: it has L like the link paths but no row
			/// to go on to.
			/// </summary>
			public class PathToField : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Built on first read and then reused for this field path.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// With the error flag set, any use of PathToReferencedRow through an expression
				/// typed PathToField fails to compile, and the getter returns null anyway. Through
				/// a DBI_Path-typed reference the base member is used, because this one hides the
				/// base member and does not override it.
				/// </summary>
				[Obsolete("This field is not a linkage field", true)]
				public PathToField PathToReferencedRow { get { return null; } }
				/// <summary>
				/// Internal, so field paths come only from the FAccessor getters, which bind a row
				/// path to one schema column.
				/// </summary>
				internal PathToField(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
			}
			public partial struct TAccessor {
				/// <summary>
				/// The struct holds only a reference to PathClass, so copies of a TAccessor all
				/// read the same PathClass fields.
				/// </summary>
				private PathClass this_path;
				/// <summary>
				/// Stores the given PathClass without checking it; a null here makes every property
				/// below throw NullReferenceException when read.
				/// </summary>
				public TAccessor(PathClass this_path) { this.this_path = this_path; }
				/// <summary>
				/// Each property reads the matching __p field on PathClass and creates nothing, so
				/// it returns whatever that field holds, including null if it was never set.
				/// </summary>
				public PathToLocationRow Location { get { return this_path.__pLocation; } }
				public PathToBackupFileNameRow BackupFileName { get { return this_path.__pBackupFileName; } }
				public PathToSessionRow Session { get { return this_path.__pSession; } }
				public PathToUserMessageKeyRow UserMessageKey { get { return this_path.__pUserMessageKey; } }
				public PathToUserMessageTranslationRow UserMessageTranslation { get { return this_path.__pUserMessageTranslation; } }
				public PathToPermissionRow Permission { get { return this_path.__pPermission; } }
				public PathToPrincipalRow Principal { get { return this_path.__pPrincipal; } }
				public PathToRoleRow Role { get { return this_path.__pRole; } }
				public PathToUserRow User { get { return this_path.__pUser; } }
				public PathToUserRoleRow UserRole { get { return this_path.__pUserRole; } }
				public PathToUserPermissionRow UserPermission { get { return this_path.__pUserPermission; } }
				public PathToLicenseRow License { get { return this_path.__pLicense; } }
				public PathToDatabaseHistoryRow DatabaseHistory { get { return this_path.__pDatabaseHistory; } }
				public PathToSettingsRow Settings { get { return this_path.__pSettings; } }
				public PathToSettingsNameRow SettingsName { get { return this_path.__pSettingsName; } }
				public PathToDefaultSettingsRow DefaultSettings { get { return this_path.__pDefaultSettings; } }
				public PathToSettingsAdministrationRow SettingsAdministration { get { return this_path.__pSettingsAdministration; } }
				public PathToCustomRoleRow CustomRole { get { return this_path.__pCustomRole; } }
				public PathToContactRow Contact { get { return this_path.__pContact; } }
				public PathToServiceConfigurationRow ServiceConfiguration { get { return this_path.__pServiceConfiguration; } }
				public PathToPrincipalExtraInformationRow PrincipalExtraInformation { get { return this_path.__pPrincipalExtraInformation; } }
				public PathToSecurityRoleAndUserRoleReportRow SecurityRoleAndUserRoleReport { get { return this_path.__pSecurityRoleAndUserRoleReport; } }
				public PathToSingleRecordNoDataTableRow SingleRecordNoDataTable { get { return this_path.__pSingleRecordNoDataTable; } }
				public PathToCostCenterRow CostCenter { get { return this_path.__pCostCenter; } }
				public PathToAccountingTransactionRow AccountingTransaction { get { return this_path.__pAccountingTransaction; } }
				public PathToAccountingTransactionsAndReversalsRow AccountingTransactionsAndReversals { get { return this_path.__pAccountingTransactionsAndReversals; } }
				public PathToAccountingTransactionVariantsRow AccountingTransactionVariants { get { return this_path.__pAccountingTransactionVariants; } }
				public PathToActualItemRow ActualItem { get { return this_path.__pActualItem; } }
				public PathToActualLaborInsideRow ActualLaborInside { get { return this_path.__pActualLaborInside; } }
				public PathToActualLaborOutsideNonPORow ActualLaborOutsideNonPO { get { return this_path.__pActualLaborOutsideNonPO; } }
				public PathToActualLaborOutsidePORow ActualLaborOutsidePO { get { return this_path.__pActualLaborOutsidePO; } }
				public PathToActualMiscellaneousWorkOrderCostRow ActualMiscellaneousWorkOrderCost { get { return this_path.__pActualMiscellaneousWorkOrderCost; } }
				public PathToActualOtherWorkInsideRow ActualOtherWorkInside { get { return this_path.__pActualOtherWorkInside; } }
				public PathToActualOtherWorkOutsideNonPORow ActualOtherWorkOutsideNonPO { get { return this_path.__pActualOtherWorkOutsideNonPO; } }
				public PathToActualOtherWorkOutsidePORow ActualOtherWorkOutsidePO { get { return this_path.__pActualOtherWorkOutsidePO; } }
				public PathToBillableRequestorRow BillableRequestor { get { return this_path.__pBillableRequestor; } }
				public PathToChargebackRow Chargeback { get { return this_path.__pChargeback; } }
				public PathToChargebackLineRow ChargebackLine { get { return this_path.__pChargebackLine; } }
				public PathToChargebackLineCategoryRow ChargebackLineCategory { get { return this_path.__pChargebackLineCategory; } }
				public PathToDemandRow Demand { get { return this_path.__pDemand; } }
				public PathToDemandItemRow DemandItem { get { return this_path.__pDemandItem; } }
				public PathToDemandLaborInsideRow DemandLaborInside { get { return this_path.__pDemandLaborInside; } }
				public PathToDemandLaborOutsideRow DemandLaborOutside { get { return this_path.__pDemandLaborOutside; } }
				public PathToDemandMiscellaneousWorkOrderCostRow DemandMiscellaneousWorkOrderCost { get { return this_path.__pDemandMiscellaneousWorkOrderCost; } }
				public PathToDemandOtherWorkInsideRow DemandOtherWorkInside { get { return this_path.__pDemandOtherWorkInside; } }
				public PathToDemandOtherWorkOutsideRow DemandOtherWorkOutside { get { return this_path.__pDemandOtherWorkOutside; } }
				/// <summary>
				/// These are plain reads, like the rest, with no caching or lazy creation inside
				/// the struct; each read goes back to PathClass.
				/// </summary>
				public PathToEmployeeRow Employee { get { return this_path.__pEmployee; } }
				public PathToItemRow Item { get { return this_path.__pItem; } }
				public PathToItemAdjustmentRow ItemAdjustment { get { return this_path.__pItemAdjustment; } }
				public PathToItemAdjustmentCodeRow ItemAdjustmentCode { get { return this_path.__pItemAdjustmentCode; } }
				public PathToItemCountValueRow ItemCountValue { get { return this_path.__pItemCountValue; } }
				public PathToItemCountValueVoidRow ItemCountValueVoid { get { return this_path.__pItemCountValueVoid; } }
				public PathToItemIssueRow ItemIssue { get { return this_path.__pItemIssue; } }
				public PathToItemIssueCodeRow ItemIssueCode { get { return this_path.__pItemIssueCode; } }
				public PathToItemLocationRow ItemLocation { get { return this_path.__pItemLocation; } }
				public PathToItemTransferRow ItemTransfer { get { return this_path.__pItemTransfer; } }
				public PathToLaborInsideRow LaborInside { get { return this_path.__pLaborInside; } }
				public PathToLaborOutsideRow LaborOutside { get { return this_path.__pLaborOutside; } }
				public PathToMiscellaneousRow Miscellaneous { get { return this_path.__pMiscellaneous; } }
				public PathToMiscellaneousWorkOrderCostRow MiscellaneousWorkOrderCost { get { return this_path.__pMiscellaneousWorkOrderCost; } }
				public PathToOtherWorkInsideRow OtherWorkInside { get { return this_path.__pOtherWorkInside; } }
				public PathToOtherWorkOutsideRow OtherWorkOutside { get { return this_path.__pOtherWorkOutside; } }
				public PathToPOLineRow POLine { get { return this_path.__pPOLine; } }
				public PathToPOLineItemRow POLineItem { get { return this_path.__pPOLineItem; } }
				public PathToPOLineLaborRow POLineLabor { get { return this_path.__pPOLineLabor; } }
				public PathToPOLineMiscellaneousRow POLineMiscellaneous { get { return this_path.__pPOLineMiscellaneous; } }
				public PathToPOLineOtherWorkRow POLineOtherWork { get { return this_path.__pPOLineOtherWork; } }
				public PathToPurchaseOrderRow PurchaseOrder { get { return this_path.__pPurchaseOrder; } }
				public PathToReceiveItemNonPORow ReceiveItemNonPO { get { return this_path.__pReceiveItemNonPO; } }
				public PathToReceiveItemPORow ReceiveItemPO { get { return this_path.__pReceiveItemPO; } }
				public PathToReceiveMiscellaneousPORow ReceiveMiscellaneousPO { get { return this_path.__pReceiveMiscellaneousPO; } }
				public PathToRequestorRow Requestor { get { return this_path.__pRequestor; } }
				/// <summary>
				/// Vendor returns its own row path field and has no tie in this code to the
				/// VendorCategory paths defined above.
				/// </summary>
				public PathToVendorRow Vendor { get { return this_path.__pVendor; } }
				public PathToVoidCodeRow VoidCode { get { return this_path.__pVoidCode; } }
				public PathToWorkOrderRow WorkOrder { get { return this_path.__pWorkOrder; } }
				public PathToWorkOrderExpenseCategoryRow WorkOrderExpenseCategory { get { return this_path.__pWorkOrderExpenseCategory; } }
				public PathToAssignmentNotificationRow AssignmentNotification { get { return this_path.__pAssignmentNotification; } }
				public PathToRequestStateHistoryRow RequestStateHistory { get { return this_path.__pRequestStateHistory; } }
				public PathToRequestStateRow RequestState { get { return this_path.__pRequestState; } }
				public PathToRequestAssignmentRow RequestAssignment { get { return this_path.__pRequestAssignment; } }
				public PathToWorkOrderStateHistoryRow WorkOrderStateHistory { get { return this_path.__pWorkOrderStateHistory; } }
				public PathToWorkOrderStateRow WorkOrderState { get { return this_path.__pWorkOrderState; } }
				public PathToWorkOrderAssignmentNotificationRow WorkOrderAssignmentNotification { get { return this_path.__pWorkOrderAssignmentNotification; } }
				public PathToPurchaseOrderStateHistoryRow PurchaseOrderStateHistory { get { return this_path.__pPurchaseOrderStateHistory; } }
				public PathToPurchaseOrderStateRow PurchaseOrderState { get { return this_path.__pPurchaseOrderState; } }
				public PathToPurchaseOrderAssignmentRow PurchaseOrderAssignment { get { return this_path.__pPurchaseOrderAssignment; } }
				public PathToAttentionStatusRow AttentionStatus { get { return this_path.__pAttentionStatus; } }
				public PathToRequestAssigneeRow RequestAssignee { get { return this_path.__pRequestAssignee; } }
				public PathToRequestAssigneeStatisticsRow RequestAssigneeStatistics { get { return this_path.__pRequestAssigneeStatistics; } }
				public PathToWorkOrderAssigneeRow WorkOrderAssignee { get { return this_path.__pWorkOrderAssignee; } }
				public PathToWorkOrderAssigneeStatisticsRow WorkOrderAssigneeStatistics { get { return this_path.__pWorkOrderAssigneeStatistics; } }
				public PathToPurchaseOrderAssigneeRow PurchaseOrderAssignee { get { return this_path.__pPurchaseOrderAssignee; } }
				public PathToPurchaseOrderAssigneeStatisticsRow PurchaseOrderAssigneeStatistics { get { return this_path.__pPurchaseOrderAssigneeStatistics; } }
				public PathToExternalTagRow ExternalTag { get { return this_path.__pExternalTag; } }
				public PathToRequestRow Request { get { return this_path.__pRequest; } }
				public PathToPermanentItemLocationRow PermanentItemLocation { get { return this_path.__pPermanentItemLocation; } }
				public PathToActualItemLocationRow ActualItemLocation { get { return this_path.__pActualItemLocation; } }
				public PathToRelativeLocationRow RelativeLocation { get { return this_path.__pRelativeLocation; } }
				public PathToItemPriceRow ItemPrice { get { return this_path.__pItemPrice; } }
				public PathToTemporaryItemLocationRow TemporaryItemLocation { get { return this_path.__pTemporaryItemLocation; } }
				public PathToTemplateItemLocationRow TemplateItemLocation { get { return this_path.__pTemplateItemLocation; } }
				public PathToTemporaryStorageRow TemporaryStorage { get { return this_path.__pTemporaryStorage; } }
				public PathToRationalizedInventoryActivityDeltasRow RationalizedInventoryActivityDeltas { get { return this_path.__pRationalizedInventoryActivityDeltas; } }
				public PathToItemCategoryRow ItemCategory { get { return this_path.__pItemCategory; } }
				public PathToUnitOfMeasureRow UnitOfMeasure { get { return this_path.__pUnitOfMeasure; } }
				public PathToItemActivityRow ItemActivity { get { return this_path.__pItemActivity; } }
				public PathToItemActivityReportRow ItemActivityReport { get { return this_path.__pItemActivityReport; } }
				public PathToItemLocationReportRow ItemLocationReport { get { return this_path.__pItemLocationReport; } }
				public PathToItemPricingRow ItemPricing { get { return this_path.__pItemPricing; } }
				public PathToItemReceivingRow ItemReceiving { get { return this_path.__pItemReceiving; } }
				public PathToItemRestockingRow ItemRestocking { get { return this_path.__pItemRestocking; } }
				public PathToItemRestockingReportRow ItemRestockingReport { get { return this_path.__pItemRestockingReport; } }
				public PathToWorkOrderTemplateRow WorkOrderTemplate { get { return this_path.__pWorkOrderTemplate; } }
				public PathToLocationDerivationsAndItemLocationsRow LocationDerivationsAndItemLocations { get { return this_path.__pLocationDerivationsAndItemLocations; } }
				/// <summary>
				/// Every property needs a matching __p field on PathClass with the same row path
				/// type, or the struct does not compile.
				/// </summary>
				public PathToPermanentStorageRow PermanentStorage { get { return this_path.__pPermanentStorage; } }
			}
		}
	}
}
