/*
 * Gives the nested DTAccessor a strongly typed member for each table of a dsMB dataset, so other
 * code can reach a table without doing its own string lookup and cast. The one constructor takes
 * the dataset, looks each table up in its Tables collection by a fixed string key, and casts the
 * result to the matching typed table class. There are 293 such lookups, one per line, and none
 * reads a member set by another line. The accessor stores references to the dataset's own table
 * objects, so the dataset must already contain its tables when the accessor is built. The lookups
 * run once per constructed accessor.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : XAFDataSet
	{
		public partial class DTAccessor
		{
			/// <summary>
			/// Takes the dataset whose tables this accessor exposes. A null argument fails with
			/// NullReferenceException at the first lookup, before any member is set. If any line
			/// throws, the constructor stops there: the members above that line are assigned, but
			/// the caller never receives the instance. Apart from that, the order of the statements
			/// carries no meaning, because each line depends only on the dataset.
			/// </summary>
			public DTAccessor (dsMB this_dataset)
			{
				// Every lookup here uses the key _D followed by the member's name and casts to the
				// member's name followed by DataTable, so Location gives the key _DLocation and
				// the type LocationDataTable. The Tables indexer returns null when no table has
				// that name, and casting null to a class succeeds. A missing table therefore
				// leaves the member null instead of failing here, and the failure shows up later
				// as a NullReferenceException wherever the member is first used.
				Location = (LocationDataTable)this_dataset.Tables["_DLocation"];
				// If a table exists under the right key but has a different runtime type, the
				// explicit cast throws InvalidCastException and aborts construction at this line.
				// When a typed table class or its table name changes, the key string and the cast
				// type on the matching line must change together.
				BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["_DBackupFileName"];
				// The member gets a reference, not a copy, because DataTable is a reference type.
				// Rows added, edited or deleted through Session change the same table object the
				// dataset holds, and changes made through the dataset show up here too.
				Session = (SessionDataTable)this_dataset.Tables["_DSession"];
				UserMessageKey = (UserMessageKeyDataTable)this_dataset.Tables["_DUserMessageKey"];
				UserMessageTranslation = (UserMessageTranslationDataTable)this_dataset.Tables["_DUserMessageTranslation"];
				Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				// Principal, Role, User, UserRole and UserPermission are looked up independently,
				// and nothing here checks that related tables come as a set. A dataset lacking
				// only _DUserRole still yields usable Principal and User members while UserRole
				// stays null.
				Principal = (PrincipalDataTable)this_dataset.Tables["_DPrincipal"];
				Role = (RoleDataTable)this_dataset.Tables["_DRole"];
				User = (UserDataTable)this_dataset.Tables["_DUser"];
				UserRole = (UserRoleDataTable)this_dataset.Tables["_DUserRole"];
				UserPermission = (UserPermissionDataTable)this_dataset.Tables["_DUserPermission"];
				// Each key is matched against the whole table name, so a key such as _DLicense
				// picks up only the table with exactly that name and not one whose name merely
				// starts with it.
				License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
				DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["_DDatabaseHistory"];
				// Settings, SettingsName, DefaultSettings and SettingsAdministration each need
				// their own key and typed class. Adding a table to the dataset without adding a
				// member and a line here leaves it reachable only through the Tables indexer by
				// name.
				Settings = (SettingsDataTable)this_dataset.Tables["_DSettings"];
				SettingsName = (SettingsNameDataTable)this_dataset.Tables["_DSettingsName"];
				DefaultSettings = (DefaultSettingsDataTable)this_dataset.Tables["_DDefaultSettings"];
				SettingsAdministration = (SettingsAdministrationDataTable)this_dataset.Tables["_DSettingsAdministration"];
				CustomRole = (CustomRoleDataTable)this_dataset.Tables["_DCustomRole"];
				Contact = (ContactDataTable)this_dataset.Tables["_DContact"];
				ServiceConfiguration = (ServiceConfigurationDataTable)this_dataset.Tables["_DServiceConfiguration"];
				// PrincipalExtraInformation is unrelated to the Principal member as far as this
				// code goes. Its key is its own full name with the _D prefix, not something built
				// from Principal.
				PrincipalExtraInformation = (PrincipalExtraInformationDataTable)this_dataset.Tables["_DPrincipalExtraInformation"];
				SecurityRoleAndUserRoleReport = (SecurityRoleAndUserRoleReportDataTable)this_dataset.Tables["_DSecurityRoleAndUserRoleReport"];
				// The suffix rule holds even when a member name already ends in DataTable.
				// SingleRecordNoDataTable maps to the key _DSingleRecordNoDataTable and the type
				// SingleRecordNoDataTableDataTable, so the type name carries DataTable twice.
				SingleRecordNoDataTable = (SingleRecordNoDataTableDataTable)this_dataset.Tables["_DSingleRecordNoDataTable"];
				CostCenter = (CostCenterDataTable)this_dataset.Tables["_DCostCenter"];
				// AccountingTransaction, AccountingTransactionsAndReversals and
				// AccountingTransactionVariants use three different keys. Because matching is by
				// the whole name, none of them can pick up another's table even though the names
				// share a prefix.
				AccountingTransaction = (AccountingTransactionDataTable)this_dataset.Tables["_DAccountingTransaction"];
				AccountingTransactionsAndReversals = (AccountingTransactionsAndReversalsDataTable)this_dataset.Tables["_DAccountingTransactionsAndReversals"];
				AccountingTransactionVariants = (AccountingTransactionVariantsDataTable)this_dataset.Tables["_DAccountingTransactionVariants"];
				// The lookups whose names start with Actual, Demand, Item, POLine and Receive each
				// resolve to their own table. None is derived from a shorter-named member, so
				// removing Item would not affect ItemAdjustment or any other Item-prefixed member.
				ActualItem = (ActualItemDataTable)this_dataset.Tables["_DActualItem"];
				ActualLaborInside = (ActualLaborInsideDataTable)this_dataset.Tables["_DActualLaborInside"];
				ActualLaborOutsideNonPO = (ActualLaborOutsideNonPODataTable)this_dataset.Tables["_DActualLaborOutsideNonPO"];
				ActualLaborOutsidePO = (ActualLaborOutsidePODataTable)this_dataset.Tables["_DActualLaborOutsidePO"];
				ActualMiscellaneousWorkOrderCost = (ActualMiscellaneousWorkOrderCostDataTable)this_dataset.Tables["_DActualMiscellaneousWorkOrderCost"];
				ActualOtherWorkInside = (ActualOtherWorkInsideDataTable)this_dataset.Tables["_DActualOtherWorkInside"];
				ActualOtherWorkOutsideNonPO = (ActualOtherWorkOutsideNonPODataTable)this_dataset.Tables["_DActualOtherWorkOutsideNonPO"];
				ActualOtherWorkOutsidePO = (ActualOtherWorkOutsidePODataTable)this_dataset.Tables["_DActualOtherWorkOutsidePO"];
				BillableRequestor = (BillableRequestorDataTable)this_dataset.Tables["_DBillableRequestor"];
				Chargeback = (ChargebackDataTable)this_dataset.Tables["_DChargeback"];
				ChargebackLine = (ChargebackLineDataTable)this_dataset.Tables["_DChargebackLine"];
				ChargebackLineCategory = (ChargebackLineCategoryDataTable)this_dataset.Tables["_DChargebackLineCategory"];
				// Demand and each Demand-prefixed member are separate lookups. If only some of
				// these tables are present, only the present ones get values and the rest stay
				// null, with no error raised in this constructor.
				Demand = (DemandDataTable)this_dataset.Tables["_DDemand"];
				DemandItem = (DemandItemDataTable)this_dataset.Tables["_DDemandItem"];
				DemandLaborInside = (DemandLaborInsideDataTable)this_dataset.Tables["_DDemandLaborInside"];
				DemandLaborOutside = (DemandLaborOutsideDataTable)this_dataset.Tables["_DDemandLaborOutside"];
				DemandMiscellaneousWorkOrderCost = (DemandMiscellaneousWorkOrderCostDataTable)this_dataset.Tables["_DDemandMiscellaneousWorkOrderCost"];
				DemandOtherWorkInside = (DemandOtherWorkInsideDataTable)this_dataset.Tables["_DDemandOtherWorkInside"];
				DemandOtherWorkOutside = (DemandOtherWorkOutsideDataTable)this_dataset.Tables["_DDemandOtherWorkOutside"];
				Employee = (EmployeeDataTable)this_dataset.Tables["_DEmployee"];
				Item = (ItemDataTable)this_dataset.Tables["_DItem"];
				ItemAdjustment = (ItemAdjustmentDataTable)this_dataset.Tables["_DItemAdjustment"];
				ItemAdjustmentCode = (ItemAdjustmentCodeDataTable)this_dataset.Tables["_DItemAdjustmentCode"];
				ItemCountValue = (ItemCountValueDataTable)this_dataset.Tables["_DItemCountValue"];
				ItemCountValueVoid = (ItemCountValueVoidDataTable)this_dataset.Tables["_DItemCountValueVoid"];
				ItemIssue = (ItemIssueDataTable)this_dataset.Tables["_DItemIssue"];
				ItemIssueCode = (ItemIssueCodeDataTable)this_dataset.Tables["_DItemIssueCode"];
				ItemLocation = (ItemLocationDataTable)this_dataset.Tables["_DItemLocation"];
				ItemTransfer = (ItemTransferDataTable)this_dataset.Tables["_DItemTransfer"];
				LaborInside = (LaborInsideDataTable)this_dataset.Tables["_DLaborInside"];
				LaborOutside = (LaborOutsideDataTable)this_dataset.Tables["_DLaborOutside"];
				Miscellaneous = (MiscellaneousDataTable)this_dataset.Tables["_DMiscellaneous"];
				MiscellaneousWorkOrderCost = (MiscellaneousWorkOrderCostDataTable)this_dataset.Tables["_DMiscellaneousWorkOrderCost"];
				OtherWorkInside = (OtherWorkInsideDataTable)this_dataset.Tables["_DOtherWorkInside"];
				OtherWorkOutside = (OtherWorkOutsideDataTable)this_dataset.Tables["_DOtherWorkOutside"];
				// POLine and its four POLine-prefixed variants are cast to five distinct typed
				// classes. A table registered under _DPOLineItem must be a POLineItemDataTable,
				// not a POLineDataTable, or this line throws.
				POLine = (POLineDataTable)this_dataset.Tables["_DPOLine"];
				POLineItem = (POLineItemDataTable)this_dataset.Tables["_DPOLineItem"];
				POLineLabor = (POLineLaborDataTable)this_dataset.Tables["_DPOLineLabor"];
				POLineMiscellaneous = (POLineMiscellaneousDataTable)this_dataset.Tables["_DPOLineMiscellaneous"];
				POLineOtherWork = (POLineOtherWorkDataTable)this_dataset.Tables["_DPOLineOtherWork"];
				// PurchaseOrder is assigned after the POLine members even though the names suggest
				// a parent and its lines. The order of these assignments does not matter, because
				// no line reads another member, so a new line may go anywhere in the list.
				PurchaseOrder = (PurchaseOrderDataTable)this_dataset.Tables["_DPurchaseOrder"];
				ReceiveItemNonPO = (ReceiveItemNonPODataTable)this_dataset.Tables["_DReceiveItemNonPO"];
				ReceiveItemPO = (ReceiveItemPODataTable)this_dataset.Tables["_DReceiveItemPO"];
				ReceiveMiscellaneousPO = (ReceiveMiscellaneousPODataTable)this_dataset.Tables["_DReceiveMiscellaneousPO"];
				Requestor = (RequestorDataTable)this_dataset.Tables["_DRequestor"];
				Vendor = (VendorDataTable)this_dataset.Tables["_DVendor"];
				VoidCode = (VoidCodeDataTable)this_dataset.Tables["_DVoidCode"];
				WorkOrder = (WorkOrderDataTable)this_dataset.Tables["_DWorkOrder"];
				WorkOrderExpenseCategory = (WorkOrderExpenseCategoryDataTable)this_dataset.Tables["_DWorkOrderExpenseCategory"];
				// AssignmentNotification and WorkOrderAssignmentNotification are distinct keys.
				// Keeping a key's spelling identical to the dataset's table name matters more than
				// where the line sits.
				AssignmentNotification = (AssignmentNotificationDataTable)this_dataset.Tables["_DAssignmentNotification"];
				RequestStateHistory = (RequestStateHistoryDataTable)this_dataset.Tables["_DRequestStateHistory"];
				RequestState = (RequestStateDataTable)this_dataset.Tables["_DRequestState"];
				RequestAssignment = (RequestAssignmentDataTable)this_dataset.Tables["_DRequestAssignment"];
				WorkOrderStateHistory = (WorkOrderStateHistoryDataTable)this_dataset.Tables["_DWorkOrderStateHistory"];
				WorkOrderState = (WorkOrderStateDataTable)this_dataset.Tables["_DWorkOrderState"];
				WorkOrderAssignmentNotification = (WorkOrderAssignmentNotificationDataTable)this_dataset.Tables["_DWorkOrderAssignmentNotification"];
				PurchaseOrderStateHistory = (PurchaseOrderStateHistoryDataTable)this_dataset.Tables["_DPurchaseOrderStateHistory"];
				PurchaseOrderState = (PurchaseOrderStateDataTable)this_dataset.Tables["_DPurchaseOrderState"];
				PurchaseOrderAssignment = (PurchaseOrderAssignmentDataTable)this_dataset.Tables["_DPurchaseOrderAssignment"];
				AttentionStatus = (AttentionStatusDataTable)this_dataset.Tables["_DAttentionStatus"];
				RequestAssignee = (RequestAssigneeDataTable)this_dataset.Tables["_DRequestAssignee"];
				RequestAssigneeStatistics = (RequestAssigneeStatisticsDataTable)this_dataset.Tables["_DRequestAssigneeStatistics"];
				WorkOrderAssignee = (WorkOrderAssigneeDataTable)this_dataset.Tables["_DWorkOrderAssignee"];
				WorkOrderAssigneeStatistics = (WorkOrderAssigneeStatisticsDataTable)this_dataset.Tables["_DWorkOrderAssigneeStatistics"];
				PurchaseOrderAssignee = (PurchaseOrderAssigneeDataTable)this_dataset.Tables["_DPurchaseOrderAssignee"];
				PurchaseOrderAssigneeStatistics = (PurchaseOrderAssigneeStatisticsDataTable)this_dataset.Tables["_DPurchaseOrderAssigneeStatistics"];
				ExternalTag = (ExternalTagDataTable)this_dataset.Tables["_DExternalTag"];
				// Request comes after many Request-prefixed members. As with PurchaseOrder, the
				// position is irrelevant to the result.
				Request = (RequestDataTable)this_dataset.Tables["_DRequest"];
				PermanentItemLocation = (PermanentItemLocationDataTable)this_dataset.Tables["_DPermanentItemLocation"];
				ActualItemLocation = (ActualItemLocationDataTable)this_dataset.Tables["_DActualItemLocation"];
				RelativeLocation = (RelativeLocationDataTable)this_dataset.Tables["_DRelativeLocation"];
				ItemPrice = (ItemPriceDataTable)this_dataset.Tables["_DItemPrice"];
				TemporaryItemLocation = (TemporaryItemLocationDataTable)this_dataset.Tables["_DTemporaryItemLocation"];
				TemplateItemLocation = (TemplateItemLocationDataTable)this_dataset.Tables["_DTemplateItemLocation"];
				TemporaryStorage = (TemporaryStorageDataTable)this_dataset.Tables["_DTemporaryStorage"];
				// RationalizedInventoryActivityDeltas gets no special handling here. Whether it
				// holds rows depends only on what has been loaded into the dataset, and the
				// accessor just exposes the table object as it is.
				RationalizedInventoryActivityDeltas = (RationalizedInventoryActivityDeltasDataTable)this_dataset.Tables["_DRationalizedInventoryActivityDeltas"];
				ItemCategory = (ItemCategoryDataTable)this_dataset.Tables["_DItemCategory"];
				UnitOfMeasure = (UnitOfMeasureDataTable)this_dataset.Tables["_DUnitOfMeasure"];
				ItemActivity = (ItemActivityDataTable)this_dataset.Tables["_DItemActivity"];
				ItemActivityReport = (ItemActivityReportDataTable)this_dataset.Tables["_DItemActivityReport"];
				ItemLocationReport = (ItemLocationReportDataTable)this_dataset.Tables["_DItemLocationReport"];
				ItemPricing = (ItemPricingDataTable)this_dataset.Tables["_DItemPricing"];
				ItemReceiving = (ItemReceivingDataTable)this_dataset.Tables["_DItemReceiving"];
				ItemRestocking = (ItemRestockingDataTable)this_dataset.Tables["_DItemRestocking"];
				ItemRestockingReport = (ItemRestockingReportDataTable)this_dataset.Tables["_DItemRestockingReport"];
				WorkOrderTemplate = (WorkOrderTemplateDataTable)this_dataset.Tables["_DWorkOrderTemplate"];
				// For a combined name such as LocationDerivationsAndItemLocations, the key is
				// still just _D plus the full member name, here
				// _DLocationDerivationsAndItemLocations, with no separator or splitting of the
				// parts.
				LocationDerivationsAndItemLocations = (LocationDerivationsAndItemLocationsDataTable)this_dataset.Tables["_DLocationDerivationsAndItemLocations"];
				PermanentStorage = (PermanentStorageDataTable)this_dataset.Tables["_DPermanentStorage"];
				PlainRelativeLocation = (PlainRelativeLocationDataTable)this_dataset.Tables["_DPlainRelativeLocation"];
				PostalAddress = (PostalAddressDataTable)this_dataset.Tables["_DPostalAddress"];
				TemplateTemporaryStorage = (TemplateTemporaryStorageDataTable)this_dataset.Tables["_DTemplateTemporaryStorage"];
				Unit = (UnitDataTable)this_dataset.Tables["_DUnit"];
				ItemLocationContainment = (ItemLocationContainmentDataTable)this_dataset.Tables["_DItemLocationContainment"];
				LocationContainment = (LocationContainmentDataTable)this_dataset.Tables["_DLocationContainment"];
				ItemLocationAndContainers = (ItemLocationAndContainersDataTable)this_dataset.Tables["_DItemLocationAndContainers"];
				PurchaseOrderTemplate = (PurchaseOrderTemplateDataTable)this_dataset.Tables["_DPurchaseOrderTemplate"];
				ShippingMode = (ShippingModeDataTable)this_dataset.Tables["_DShippingMode"];
				PaymentTerm = (PaymentTermDataTable)this_dataset.Tables["_DPaymentTerm"];
				PurchaseOrderCategory = (PurchaseOrderCategoryDataTable)this_dataset.Tables["_DPurchaseOrderCategory"];
				Project = (ProjectDataTable)this_dataset.Tables["_DProject"];
				PurchaseOrderTemplateReport = (PurchaseOrderTemplateReportDataTable)this_dataset.Tables["_DPurchaseOrderTemplateReport"];
				// POLineTemplate and the POLine-Template members below it use names that put
				// Template at the end. This differs from the POLine-prefixed ones above only in
				// the key string; the lookup and cast work the same way.
				POLineTemplate = (POLineTemplateDataTable)this_dataset.Tables["_DPOLineTemplate"];
				PurchaseOrderTemplateLine = (PurchaseOrderTemplateLineDataTable)this_dataset.Tables["_DPurchaseOrderTemplateLine"];
				POLineItemTemplate = (POLineItemTemplateDataTable)this_dataset.Tables["_DPOLineItemTemplate"];
				POLineLaborTemplate = (POLineLaborTemplateDataTable)this_dataset.Tables["_DPOLineLaborTemplate"];
				POLineMiscellaneousTemplate = (POLineMiscellaneousTemplateDataTable)this_dataset.Tables["_DPOLineMiscellaneousTemplate"];
				POLineOtherWorkTemplate = (POLineOtherWorkTemplateDataTable)this_dataset.Tables["_DPOLineOtherWorkTemplate"];
				DemandLaborOutsideTemplate = (DemandLaborOutsideTemplateDataTable)this_dataset.Tables["_DDemandLaborOutsideTemplate"];
				DemandOtherWorkOutsideTemplate = (DemandOtherWorkOutsideTemplateDataTable)this_dataset.Tables["_DDemandOtherWorkOutsideTemplate"];
				Receipt = (ReceiptDataTable)this_dataset.Tables["_DReceipt"];
				PurchaseOrderAssigneeProspect = (PurchaseOrderAssigneeProspectDataTable)this_dataset.Tables["_DPurchaseOrderAssigneeProspect"];
				WorkOrderAssigneeProspect = (WorkOrderAssigneeProspectDataTable)this_dataset.Tables["_DWorkOrderAssigneeProspect"];
				WorkOrderPurchaseOrderView = (WorkOrderPurchaseOrderViewDataTable)this_dataset.Tables["_DWorkOrderPurchaseOrderView"];
				PurchaseOrdersWithAssignments = (PurchaseOrdersWithAssignmentsDataTable)this_dataset.Tables["_DPurchaseOrdersWithAssignments"];
				PurchaseOrderAssignmentReport = (PurchaseOrderAssignmentReportDataTable)this_dataset.Tables["_DPurchaseOrderAssignmentReport"];
				PurchaseOrderFormReport = (PurchaseOrderFormReportDataTable)this_dataset.Tables["_DPurchaseOrderFormReport"];
				PurchaseOrderAssignmentByAssignee = (PurchaseOrderAssignmentByAssigneeDataTable)this_dataset.Tables["_DPurchaseOrderAssignmentByAssignee"];
				PurchaseOrderLine = (PurchaseOrderLineDataTable)this_dataset.Tables["_DPurchaseOrderLine"];
				WorkOrderExpenseModelEntry = (WorkOrderExpenseModelEntryDataTable)this_dataset.Tables["_DWorkOrderExpenseModelEntry"];
				PurchaseOrderExtras = (PurchaseOrderExtrasDataTable)this_dataset.Tables["_DPurchaseOrderExtras"];
				PurchaseOrderStateTransition = (PurchaseOrderStateTransitionDataTable)this_dataset.Tables["_DPurchaseOrderStateTransition"];
				PurchaseOrderStateHistoryStatus = (PurchaseOrderStateHistoryStatusDataTable)this_dataset.Tables["_DPurchaseOrderStateHistoryStatus"];
				PurchaseOrderStateHistoryReport = (PurchaseOrderStateHistoryReportDataTable)this_dataset.Tables["_DPurchaseOrderStateHistoryReport"];
				// PurchaseOrderSequenceCounter is looked up like every other table. The
				// constructor reads no rows, so whatever the table contains is neither validated
				// nor initialized here.
				PurchaseOrderSequenceCounter = (PurchaseOrderSequenceCounterDataTable)this_dataset.Tables["_DPurchaseOrderSequenceCounter"];
				ReceiptActivity = (ReceiptActivityDataTable)this_dataset.Tables["_DReceiptActivity"];
				ReceivingReport = (ReceivingReportDataTable)this_dataset.Tables["_DReceivingReport"];
				Trade = (TradeDataTable)this_dataset.Tables["_DTrade"];
				ReceiptReport = (ReceiptReportDataTable)this_dataset.Tables["_DReceiptReport"];
				// Names ending in Histogram, Report, Statistics or Counts get the same treatment
				// as the rest. The accessor draws no distinction between kinds of table and only
				// hands out the typed object.
				ActiveRequestAgeHistogram = (ActiveRequestAgeHistogramDataTable)this_dataset.Tables["_DActiveRequestAgeHistogram"];
				RequestedWorkOrder = (RequestedWorkOrderDataTable)this_dataset.Tables["_DRequestedWorkOrder"];
				ActiveRequestor = (ActiveRequestorDataTable)this_dataset.Tables["_DActiveRequestor"];
				AssignedActiveRequestAgeHistogram = (AssignedActiveRequestAgeHistogramDataTable)this_dataset.Tables["_DAssignedActiveRequestAgeHistogram"];
				AssignedRequestCountsByPriority = (AssignedRequestCountsByPriorityDataTable)this_dataset.Tables["_DAssignedRequestCountsByPriority"];
				RequestPriority = (RequestPriorityDataTable)this_dataset.Tables["_DRequestPriority"];
				AssignedRequestCountsByStatus = (AssignedRequestCountsByStatusDataTable)this_dataset.Tables["_DAssignedRequestCountsByStatus"];
				RequestStateHistoryStatus = (RequestStateHistoryStatusDataTable)this_dataset.Tables["_DRequestStateHistoryStatus"];
				ManageRequestTransition = (ManageRequestTransitionDataTable)this_dataset.Tables["_DManageRequestTransition"];
				AccessCode = (AccessCodeDataTable)this_dataset.Tables["_DAccessCode"];
				EmailRequest = (EmailRequestDataTable)this_dataset.Tables["_DEmailRequest"];
				RequestAssigneeProspect = (RequestAssigneeProspectDataTable)this_dataset.Tables["_DRequestAssigneeProspect"];
				RequestsWithAssignments = (RequestsWithAssignmentsDataTable)this_dataset.Tables["_DRequestsWithAssignments"];
				RequestAssignmentReport = (RequestAssignmentReportDataTable)this_dataset.Tables["_DRequestAssignmentReport"];
				RequestReport = (RequestReportDataTable)this_dataset.Tables["_DRequestReport"];
				RequestAssignmentByAssignee = (RequestAssignmentByAssigneeDataTable)this_dataset.Tables["_DRequestAssignmentByAssignee"];
				RequestCountsByPriority = (RequestCountsByPriorityDataTable)this_dataset.Tables["_DRequestCountsByPriority"];
				RequestCountsByStatus = (RequestCountsByStatusDataTable)this_dataset.Tables["_DRequestCountsByStatus"];
				RequestExtras = (RequestExtrasDataTable)this_dataset.Tables["_DRequestExtras"];
				RequestStateTransition = (RequestStateTransitionDataTable)this_dataset.Tables["_DRequestStateTransition"];
				RequestStateHistoryReport = (RequestStateHistoryReportDataTable)this_dataset.Tables["_DRequestStateHistoryReport"];
				// RequestSequenceCounter, PurchaseOrderSequenceCounter and
				// WorkOrderSequenceCounter are three separate tables with three separate keys.
				// Nothing here links them or shares a value between them.
				RequestSequenceCounter = (RequestSequenceCounterDataTable)this_dataset.Tables["_DRequestSequenceCounter"];
				EmailPart = (EmailPartDataTable)this_dataset.Tables["_DEmailPart"];
				ServiceLog = (ServiceLogDataTable)this_dataset.Tables["_DServiceLog"];
				RequestAcknowledgement = (RequestAcknowledgementDataTable)this_dataset.Tables["_DRequestAcknowledgement"];
				AssignedWorkOrderCountsByStatus = (AssignedWorkOrderCountsByStatusDataTable)this_dataset.Tables["_DAssignedWorkOrderCountsByStatus"];
				WorkOrderAssignment = (WorkOrderAssignmentDataTable)this_dataset.Tables["_DWorkOrderAssignment"];
				WorkOrderStateHistoryStatus = (WorkOrderStateHistoryStatusDataTable)this_dataset.Tables["_DWorkOrderStateHistoryStatus"];
				AssignedWorkOrderCountsByPriority = (AssignedWorkOrderCountsByPriorityDataTable)this_dataset.Tables["_DAssignedWorkOrderCountsByPriority"];
				WorkOrderPriority = (WorkOrderPriorityDataTable)this_dataset.Tables["_DWorkOrderPriority"];
				AssignedWorkOrderEndDateHistogram = (AssignedWorkOrderEndDateHistogramDataTable)this_dataset.Tables["_DAssignedWorkOrderEndDateHistogram"];
				ChargebackFormReport = (ChargebackFormReportDataTable)this_dataset.Tables["_DChargebackFormReport"];
				ChargebackActivity = (ChargebackActivityDataTable)this_dataset.Tables["_DChargebackActivity"];
				CloseCode = (CloseCodeDataTable)this_dataset.Tables["_DCloseCode"];
				DemandWorkOrderExpenseModelEntry = (DemandWorkOrderExpenseModelEntryDataTable)this_dataset.Tables["_DDemandWorkOrderExpenseModelEntry"];
				DemandLaborOutsideActivity = (DemandLaborOutsideActivityDataTable)this_dataset.Tables["_DDemandLaborOutsideActivity"];
				DemandOtherWorkOutsideActivity = (DemandOtherWorkOutsideActivityDataTable)this_dataset.Tables["_DDemandOtherWorkOutsideActivity"];
				WorkOrderInside = (WorkOrderInsideDataTable)this_dataset.Tables["_DWorkOrderInside"];
				// This member and its neighbours end in TreeView with a capital V, while a few
				// later ones end in Treeview with a lowercase v. Each key is spelled exactly like
				// its own member.
				WorkOrderInsideTreeView = (WorkOrderInsideTreeViewDataTable)this_dataset.Tables["_DWorkOrderInsideTreeView"];
				WorkOrderExpenseModel = (WorkOrderExpenseModelDataTable)this_dataset.Tables["_DWorkOrderExpenseModel"];
				WorkOrderItems = (WorkOrderItemsDataTable)this_dataset.Tables["_DWorkOrderItems"];
				WorkOrderItemsTreeView = (WorkOrderItemsTreeViewDataTable)this_dataset.Tables["_DWorkOrderItemsTreeView"];
				WorkOrderTemporaryStorage = (WorkOrderTemporaryStorageDataTable)this_dataset.Tables["_DWorkOrderTemporaryStorage"];
				WorkOrderTemporaryStorageTreeView = (WorkOrderTemporaryStorageTreeViewDataTable)this_dataset.Tables["_DWorkOrderTemporaryStorageTreeView"];
				WorkOrderMiscellaneous = (WorkOrderMiscellaneousDataTable)this_dataset.Tables["_DWorkOrderMiscellaneous"];
				WorkOrderMiscellaneousTreeView = (WorkOrderMiscellaneousTreeViewDataTable)this_dataset.Tables["_DWorkOrderMiscellaneousTreeView"];
				WorkOrderOutside = (WorkOrderOutsideDataTable)this_dataset.Tables["_DWorkOrderOutside"];
				WorkOrderOutsideTreeView = (WorkOrderOutsideTreeViewDataTable)this_dataset.Tables["_DWorkOrderOutsideTreeView"];
				WorkCategory = (WorkCategoryDataTable)this_dataset.Tables["_DWorkCategory"];
				PMGenerationBatch = (PMGenerationBatchDataTable)this_dataset.Tables["_DPMGenerationBatch"];
				WorkOrderAssignmentAll = (WorkOrderAssignmentAllDataTable)this_dataset.Tables["_DWorkOrderAssignmentAll"];
				WorkOrderAssignmentReport = (WorkOrderAssignmentReportDataTable)this_dataset.Tables["_DWorkOrderAssignmentReport"];
				WorkOrderFormReport = (WorkOrderFormReportDataTable)this_dataset.Tables["_DWorkOrderFormReport"];
				WorkOrderAssignmentByAssignee = (WorkOrderAssignmentByAssigneeDataTable)this_dataset.Tables["_DWorkOrderAssignmentByAssignee"];
				WorkOrderAssignmentAndUnassignedWorkOrder = (WorkOrderAssignmentAndUnassignedWorkOrderDataTable)this_dataset.Tables["_DWorkOrderAssignmentAndUnassignedWorkOrder"];
				WorkOrderCountsByPriority = (WorkOrderCountsByPriorityDataTable)this_dataset.Tables["_DWorkOrderCountsByPriority"];
				WorkOrderCountsByStatus = (WorkOrderCountsByStatusDataTable)this_dataset.Tables["_DWorkOrderCountsByStatus"];
				WorkOrderEndDateHistogram = (WorkOrderEndDateHistogramDataTable)this_dataset.Tables["_DWorkOrderEndDateHistogram"];
				WorkOrderExtras = (WorkOrderExtrasDataTable)this_dataset.Tables["_DWorkOrderExtras"];
				PMGenerationDetail = (PMGenerationDetailDataTable)this_dataset.Tables["_DPMGenerationDetail"];
				ScheduledWorkOrder = (ScheduledWorkOrderDataTable)this_dataset.Tables["_DScheduledWorkOrder"];
				WorkOrderStateTransition = (WorkOrderStateTransitionDataTable)this_dataset.Tables["_DWorkOrderStateTransition"];
				WorkOrderStateHistoryReport = (WorkOrderStateHistoryReportDataTable)this_dataset.Tables["_DWorkOrderStateHistoryReport"];
				WorkOrderPurchaseOrder = (WorkOrderPurchaseOrderDataTable)this_dataset.Tables["_DWorkOrderPurchaseOrder"];
				WorkOrderPurchaseOrderLinkage = (WorkOrderPurchaseOrderLinkageDataTable)this_dataset.Tables["_DWorkOrderPurchaseOrderLinkage"];
				// This member ends in Treeview with a lowercase v. Copying a TreeView neighbour's
				// line when adding a new table can yield a key spelled differently from the
				// table's real name, so a new key should be copied from the table's actual name.
				WorkOrderLinkedPurchaseOrdersTreeview = (WorkOrderLinkedPurchaseOrdersTreeviewDataTable)this_dataset.Tables["_DWorkOrderLinkedPurchaseOrdersTreeview"];
				PurchaseOrderLinkedWorkOrdersTreeview = (PurchaseOrderLinkedWorkOrdersTreeviewDataTable)this_dataset.Tables["_DPurchaseOrderLinkedWorkOrdersTreeview"];
				WorkOrderSequenceCounter = (WorkOrderSequenceCounterDataTable)this_dataset.Tables["_DWorkOrderSequenceCounter"];
				NonLoopedWorkOrderTemplates = (NonLoopedWorkOrderTemplatesDataTable)this_dataset.Tables["_DNonLoopedWorkOrderTemplates"];
				DemandTemplate = (DemandTemplateDataTable)this_dataset.Tables["_DDemandTemplate"];
				WorkOrderTemplateContainment = (WorkOrderTemplateContainmentDataTable)this_dataset.Tables["_DWorkOrderTemplateContainment"];
				WorkOrderTemplateInside = (WorkOrderTemplateInsideDataTable)this_dataset.Tables["_DWorkOrderTemplateInside"];
				WorkOrderTemplateInsideTreeView = (WorkOrderTemplateInsideTreeViewDataTable)this_dataset.Tables["_DWorkOrderTemplateInsideTreeView"];
				DemandLaborInsideTemplate = (DemandLaborInsideTemplateDataTable)this_dataset.Tables["_DDemandLaborInsideTemplate"];
				DemandOtherWorkInsideTemplate = (DemandOtherWorkInsideTemplateDataTable)this_dataset.Tables["_DDemandOtherWorkInsideTemplate"];
				WorkOrderTemplateItems = (WorkOrderTemplateItemsDataTable)this_dataset.Tables["_DWorkOrderTemplateItems"];
				WorkOrderTemplateItemsTreeView = (WorkOrderTemplateItemsTreeViewDataTable)this_dataset.Tables["_DWorkOrderTemplateItemsTreeView"];
				WorkOrderTemplateStorage = (WorkOrderTemplateStorageDataTable)this_dataset.Tables["_DWorkOrderTemplateStorage"];
				WorkOrderTemplateStorageTreeView = (WorkOrderTemplateStorageTreeViewDataTable)this_dataset.Tables["_DWorkOrderTemplateStorageTreeView"];
				DemandItemTemplate = (DemandItemTemplateDataTable)this_dataset.Tables["_DDemandItemTemplate"];
				// The WorkOrderTemplate-prefixed lookups mirror the WorkOrder-prefixed ones above,
				// each with its own typed class. Renaming one side does not rename the other, and
				// each line must be kept consistent on its own.
				WorkOrderTemplateOutside = (WorkOrderTemplateOutsideDataTable)this_dataset.Tables["_DWorkOrderTemplateOutside"];
				WorkOrderTemplateOutsideTreeView = (WorkOrderTemplateOutsideTreeViewDataTable)this_dataset.Tables["_DWorkOrderTemplateOutsideTreeView"];
				WorkOrderTemplateMiscellaneous = (WorkOrderTemplateMiscellaneousDataTable)this_dataset.Tables["_DWorkOrderTemplateMiscellaneous"];
				WorkOrderTemplateMiscellaneousTreeView = (WorkOrderTemplateMiscellaneousTreeViewDataTable)this_dataset.Tables["_DWorkOrderTemplateMiscellaneousTreeView"];
				DemandMiscellaneousWorkOrderCostTemplate = (DemandMiscellaneousWorkOrderCostTemplateDataTable)this_dataset.Tables["_DDemandMiscellaneousWorkOrderCostTemplate"];
				WorkOrderTemplateReport = (WorkOrderTemplateReportDataTable)this_dataset.Tables["_DWorkOrderTemplateReport"];
				WorkOrderTemplatePurchaseOrderTemplate = (WorkOrderTemplatePurchaseOrderTemplateDataTable)this_dataset.Tables["_DWorkOrderTemplatePurchaseOrderTemplate"];
				WorkOrderTemplateWithContainers = (WorkOrderTemplateWithContainersDataTable)this_dataset.Tables["_DWorkOrderTemplateWithContainers"];
				WorkOrderTemplatePurchaseOrderTemplateLinkage = (WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable)this_dataset.Tables["_DWorkOrderTemplatePurchaseOrderTemplateLinkage"];
				WorkOrderTemplatePurchaseOrderTemplateView = (WorkOrderTemplatePurchaseOrderTemplateViewDataTable)this_dataset.Tables["_DWorkOrderTemplatePurchaseOrderTemplateView"];
				// This is the longest key in the list. It follows the same rule: _D plus the
				// member name WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview, again with a
				// lowercase v, cast to that name plus DataTable.
				WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview = (WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable)this_dataset.Tables["_DWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview"];
				PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview = (PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable)this_dataset.Tables["_DPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview"];
				ContactReport = (ContactReportDataTable)this_dataset.Tables["_DContactReport"];
				UnitRelatedContact = (UnitRelatedContactDataTable)this_dataset.Tables["_DUnitRelatedContact"];
				Relationship = (RelationshipDataTable)this_dataset.Tables["_DRelationship"];
				ContactFunctions = (ContactFunctionsDataTable)this_dataset.Tables["_DContactFunctions"];
				DatabaseStatus = (DatabaseStatusDataTable)this_dataset.Tables["_DDatabaseStatus"];
				LocationReport = (LocationReportDataTable)this_dataset.Tables["_DLocationReport"];
				LocationDerivations = (LocationDerivationsDataTable)this_dataset.Tables["_DLocationDerivations"];
				LocationAndContainers = (LocationAndContainersDataTable)this_dataset.Tables["_DLocationAndContainers"];
				ActiveTemporaryStorageWithItemAssignments = (ActiveTemporaryStorageWithItemAssignmentsDataTable)this_dataset.Tables["_DActiveTemporaryStorageWithItemAssignments"];
				Periodicity = (PeriodicityDataTable)this_dataset.Tables["_DPeriodicity"];
				// Schedule, Periodicity, Meter, MeterClass and MeterReading are plain lookups with
				// no ordering between them. The accessor does not wire up relations between these
				// tables; any relations belong to the dataset itself.
				Schedule = (ScheduleDataTable)this_dataset.Tables["_DSchedule"];
				MeterClass = (MeterClassDataTable)this_dataset.Tables["_DMeterClass"];
				MaintenanceTimingReport = (MaintenanceTimingReportDataTable)this_dataset.Tables["_DMaintenanceTimingReport"];
				ScheduledWorkOrderReport = (ScheduledWorkOrderReportDataTable)this_dataset.Tables["_DScheduledWorkOrderReport"];
				Meter = (MeterDataTable)this_dataset.Tables["_DMeter"];
				PMInitializingGenerationDetail = (PMInitializingGenerationDetailDataTable)this_dataset.Tables["_DPMInitializingGenerationDetail"];
				PMGenerationDetailAndScheduledWorkOrderAndLocation = (PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable)this_dataset.Tables["_DPMGenerationDetailAndScheduledWorkOrderAndLocation"];
				PMGenerationDetailAndContainers = (PMGenerationDetailAndContainersDataTable)this_dataset.Tables["_DPMGenerationDetailAndContainers"];
				CommittedPMGenerationDetailAndPMGenerationBatch = (CommittedPMGenerationDetailAndPMGenerationBatchDataTable)this_dataset.Tables["_DCommittedPMGenerationDetailAndPMGenerationBatch"];
				CommittedPMGenerationDetailAndBatches = (CommittedPMGenerationDetailAndBatchesDataTable)this_dataset.Tables["_DCommittedPMGenerationDetailAndBatches"];
				MaintenanceForecastReport = (MaintenanceForecastReportDataTable)this_dataset.Tables["_DMaintenanceForecastReport"];
				ExistingAndForecastResources = (ExistingAndForecastResourcesDataTable)this_dataset.Tables["_DExistingAndForecastResources"];
				ResolvedWorkOrderTemplate = (ResolvedWorkOrderTemplateDataTable)this_dataset.Tables["_DResolvedWorkOrderTemplate"];
				UnitRelatedUnit = (UnitRelatedUnitDataTable)this_dataset.Tables["_DUnitRelatedUnit"];
				UnitRelatedRecords = (UnitRelatedRecordsDataTable)this_dataset.Tables["_DUnitRelatedRecords"];
				UnitRelatedRecordsContainment = (UnitRelatedRecordsContainmentDataTable)this_dataset.Tables["_DUnitRelatedRecordsContainment"];
				ContactRelatedRecords = (ContactRelatedRecordsDataTable)this_dataset.Tables["_DContactRelatedRecords"];
				ContactRelatedRecordsContainment = (ContactRelatedRecordsContainmentDataTable)this_dataset.Tables["_DContactRelatedRecordsContainment"];
				UnitCategory = (UnitCategoryDataTable)this_dataset.Tables["_DUnitCategory"];
				Ownership = (OwnershipDataTable)this_dataset.Tables["_DOwnership"];
				AssetCode = (AssetCodeDataTable)this_dataset.Tables["_DAssetCode"];
				SystemCode = (SystemCodeDataTable)this_dataset.Tables["_DSystemCode"];
				UnitUsage = (UnitUsageDataTable)this_dataset.Tables["_DUnitUsage"];
				// Attachment and the tables after it resolve the same way. Because each member is
				// a reference to the dataset's table, replacing a table object in the dataset
				// after construction is not reflected in a member that was already assigned.
				Attachment = (AttachmentDataTable)this_dataset.Tables["_DAttachment"];
				SparePart = (SparePartDataTable)this_dataset.Tables["_DSparePart"];
				Specification = (SpecificationDataTable)this_dataset.Tables["_DSpecification"];
				SpecificationForm = (SpecificationFormDataTable)this_dataset.Tables["_DSpecificationForm"];
				SpecificationFormField = (SpecificationFormFieldDataTable)this_dataset.Tables["_DSpecificationFormField"];
				// SpecificationData is another case where the suffix rule produces a doubled word.
				// The member SpecificationData maps to the type SpecificationDataDataTable and the
				// key _DSpecificationData.
				SpecificationData = (SpecificationDataDataTable)this_dataset.Tables["_DSpecificationData"];
				UnitReport = (UnitReportDataTable)this_dataset.Tables["_DUnitReport"];
				UnitServiceContract = (UnitServiceContractDataTable)this_dataset.Tables["_DUnitServiceContract"];
				ServiceContract = (ServiceContractDataTable)this_dataset.Tables["_DServiceContract"];
				MeterReading = (MeterReadingDataTable)this_dataset.Tables["_DMeterReading"];
				MeterAndReadingVariants = (MeterAndReadingVariantsDataTable)this_dataset.Tables["_DMeterAndReadingVariants"];
				WorkOrderMeterTreeView = (WorkOrderMeterTreeViewDataTable)this_dataset.Tables["_DWorkOrderMeterTreeView"];
				// After this last assignment, every member holds either the dataset's typed table
				// or null for a key the dataset lacks. The constructor does not check for nulls,
				// so code that may run against a dataset without some table must test the member
				// before use.
				VendorCategory = (VendorCategoryDataTable)this_dataset.Tables["_DVendorCategory"];
			}
		}
	}
}
