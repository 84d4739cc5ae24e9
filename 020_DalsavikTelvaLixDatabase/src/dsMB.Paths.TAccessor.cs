/*
 * Exposes named, read-only properties on TAccessor, each handing back one path object, from
 * PlainRelativeLocation through Specification. Every getter follows one pattern: property N has
 * type dsMB.PathClass.PathToNRow and returns this_path.__pN. The getters do not create, check or
 * cache anything. They only read what this_path already holds, so what comes back depends on how
 * this_path and its __p members were filled before the call. Callers write accessor.Unit or
 * accessor.Receipt and never touch the double-underscore members directly.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial struct TAccessor {
				/// <summary>
				/// All 168 properties below share this shape, with N as the property name: the
				/// return type is PathToNRow nested in dsMB.PathClass, and the getter reads
				/// this_path.__pN. Here N is PlainRelativeLocation. A new entry needs its member
				/// __pN of type PathToNRow on this_path. Without it, this getter does not compile.
				/// </summary>
				public Database.dsMB.PathClass.PathToPlainRelativeLocationRow PlainRelativeLocation { get { return this_path.__pPlainRelativeLocation; } }
				/// <summary>
				/// There is no setter, so code holding a TAccessor can read PostalAddress but
				/// cannot replace it through this property. The value returned is whatever
				/// this_path.__pPostalAddress holds at the moment of the read, and no null check is
				/// made here.
				/// </summary>
				public Database.dsMB.PathClass.PathToPostalAddressRow PostalAddress { get { return this_path.__pPostalAddress; } }
				/// <summary>
				/// Names must match exactly, character for character. TemplateTemporaryStorage
				/// reads __pTemplateTemporaryStorage, and because C# identifiers are
				/// case-sensitive, a member spelled with other casing would not be found.
				/// </summary>
				public Database.dsMB.PathClass.PathToTemplateTemporaryStorageRow TemplateTemporaryStorage { get { return this_path.__pTemplateTemporaryStorage; } }
				/// <summary>
				/// Unit is a single field read with no side effects. Calling it twice with no
				/// change to this_path in between gives the same stored value both times, so
				/// callers gain nothing by caching it in a local.
				/// </summary>
				public Database.dsMB.PathClass.PathToUnitRow Unit { get { return this_path.__pUnit; } }
				/// <summary>
				/// ItemLocationContainment, LocationContainment and ItemLocationAndContainers have
				/// overlapping names, but each reads its own __p member. No two of them share a
				/// backing member, so editing one getter cannot change what the others return.
				/// </summary>
				public Database.dsMB.PathClass.PathToItemLocationContainmentRow ItemLocationContainment { get { return this_path.__pItemLocationContainment; } }
				public Database.dsMB.PathClass.PathToLocationContainmentRow LocationContainment { get { return this_path.__pLocationContainment; } }
				public Database.dsMB.PathClass.PathToItemLocationAndContainersRow ItemLocationAndContainers { get { return this_path.__pItemLocationAndContainers; } }
				/// <summary>
				/// The entries from PurchaseOrderTemplate through DemandOtherWorkOutsideTemplate
				/// sit together by name only. The order of members in a struct has no bearing on
				/// which member a getter reads, so entries can be reordered freely.
				/// </summary>
				public Database.dsMB.PathClass.PathToPurchaseOrderTemplateRow PurchaseOrderTemplate { get { return this_path.__pPurchaseOrderTemplate; } }
				public Database.dsMB.PathClass.PathToShippingModeRow ShippingMode { get { return this_path.__pShippingMode; } }
				public Database.dsMB.PathClass.PathToPaymentTermRow PaymentTerm { get { return this_path.__pPaymentTerm; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderCategoryRow PurchaseOrderCategory { get { return this_path.__pPurchaseOrderCategory; } }
				public Database.dsMB.PathClass.PathToProjectRow Project { get { return this_path.__pProject; } }
				/// <summary>
				/// Names ending in Report, such as PurchaseOrderTemplateReport, are reached exactly
				/// like every other entry. No getter here treats a Report, View or Histogram name
				/// differently from a plain one.
				/// </summary>
				public Database.dsMB.PathClass.PathToPurchaseOrderTemplateReportRow PurchaseOrderTemplateReport { get { return this_path.__pPurchaseOrderTemplateReport; } }
				/// <summary>
				/// POLineTemplate and PurchaseOrderTemplateLine are two distinct properties backed
				/// by __pPOLineTemplate and __pPurchaseOrderTemplateLine. Picking the wrong one
				/// compiles without complaint but yields a different path type, so check the return
				/// type when choosing.
				/// </summary>
				public Database.dsMB.PathClass.PathToPOLineTemplateRow POLineTemplate { get { return this_path.__pPOLineTemplate; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderTemplateLineRow PurchaseOrderTemplateLine { get { return this_path.__pPurchaseOrderTemplateLine; } }
				/// <summary>
				/// The POLine...Template entries each name their own row type, for example
				/// PathToPOLineLaborTemplateRow. Code expecting one cannot be handed another
				/// without a compile error, because the types differ.
				/// </summary>
				public Database.dsMB.PathClass.PathToPOLineItemTemplateRow POLineItemTemplate { get { return this_path.__pPOLineItemTemplate; } }
				public Database.dsMB.PathClass.PathToPOLineLaborTemplateRow POLineLaborTemplate { get { return this_path.__pPOLineLaborTemplate; } }
				public Database.dsMB.PathClass.PathToPOLineMiscellaneousTemplateRow POLineMiscellaneousTemplate { get { return this_path.__pPOLineMiscellaneousTemplate; } }
				public Database.dsMB.PathClass.PathToPOLineOtherWorkTemplateRow POLineOtherWorkTemplate { get { return this_path.__pPOLineOtherWorkTemplate; } }
				/// <summary>
				/// DemandLaborOutsideTemplate and DemandOtherWorkOutsideTemplate have Inside
				/// counterparts further down, DemandLaborInsideTemplate and
				/// DemandOtherWorkInsideTemplate. Each of the four reads a separate member.
				/// </summary>
				public Database.dsMB.PathClass.PathToDemandLaborOutsideTemplateRow DemandLaborOutsideTemplate { get { return this_path.__pDemandLaborOutsideTemplate; } }
				public Database.dsMB.PathClass.PathToDemandOtherWorkOutsideTemplateRow DemandOtherWorkOutsideTemplate { get { return this_path.__pDemandOtherWorkOutsideTemplate; } }
				/// <summary>
				/// Receipt, ReceiptActivity, ReceivingReport and ReceiptReport appear in this run
				/// of getters. Note that ReceivingReport reads __pReceivingReport and ReceiptReport
				/// reads __pReceiptReport, so the two similar names are not interchangeable.
				/// </summary>
				public Database.dsMB.PathClass.PathToReceiptRow Receipt { get { return this_path.__pReceipt; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderAssigneeProspectRow PurchaseOrderAssigneeProspect { get { return this_path.__pPurchaseOrderAssigneeProspect; } }
				public Database.dsMB.PathClass.PathToWorkOrderAssigneeProspectRow WorkOrderAssigneeProspect { get { return this_path.__pWorkOrderAssigneeProspect; } }
				/// <summary>
				/// WorkOrderPurchaseOrderView is separate from WorkOrderPurchaseOrder and
				/// WorkOrderPurchaseOrderLinkage lower in the list. Each returns its own
				/// PathTo...Row type from its own __p member.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderPurchaseOrderViewRow WorkOrderPurchaseOrderView { get { return this_path.__pWorkOrderPurchaseOrderView; } }
				public Database.dsMB.PathClass.PathToPurchaseOrdersWithAssignmentsRow PurchaseOrdersWithAssignments { get { return this_path.__pPurchaseOrdersWithAssignments; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderAssignmentReportRow PurchaseOrderAssignmentReport { get { return this_path.__pPurchaseOrderAssignmentReport; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderFormReportRow PurchaseOrderFormReport { get { return this_path.__pPurchaseOrderFormReport; } }
				/// <summary>
				/// PurchaseOrderAssignmentByAssignee is one of three ...ByAssignee entries, with
				/// RequestAssignmentByAssignee and WorkOrderAssignmentByAssignee further down.
				/// Changing the getter of one leaves the other two untouched.
				/// </summary>
				public Database.dsMB.PathClass.PathToPurchaseOrderAssignmentByAssigneeRow PurchaseOrderAssignmentByAssignee { get { return this_path.__pPurchaseOrderAssignmentByAssignee; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderLineRow PurchaseOrderLine { get { return this_path.__pPurchaseOrderLine; } }
				public Database.dsMB.PathClass.PathToWorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntry { get { return this_path.__pWorkOrderExpenseModelEntry; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderExtrasRow PurchaseOrderExtras { get { return this_path.__pPurchaseOrderExtras; } }
				/// <summary>
				/// PurchaseOrderStateTransition, PurchaseOrderStateHistoryStatus and
				/// PurchaseOrderStateHistoryReport have Request and WorkOrder counterparts lower in
				/// the list. The three sets are distinct members of this_path, each with its own
				/// row type.
				/// </summary>
				public Database.dsMB.PathClass.PathToPurchaseOrderStateTransitionRow PurchaseOrderStateTransition { get { return this_path.__pPurchaseOrderStateTransition; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderStateHistoryStatusRow PurchaseOrderStateHistoryStatus { get { return this_path.__pPurchaseOrderStateHistoryStatus; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderStateHistoryReportRow PurchaseOrderStateHistoryReport { get { return this_path.__pPurchaseOrderStateHistoryReport; } }
				/// <summary>
				/// PurchaseOrderSequenceCounter parallels RequestSequenceCounter and
				/// WorkOrderSequenceCounter further down. The getter only reads a stored path
				/// object and does not advance or touch any counter value itself.
				/// </summary>
				public Database.dsMB.PathClass.PathToPurchaseOrderSequenceCounterRow PurchaseOrderSequenceCounter { get { return this_path.__pPurchaseOrderSequenceCounter; } }
				public Database.dsMB.PathClass.PathToReceiptActivityRow ReceiptActivity { get { return this_path.__pReceiptActivity; } }
				public Database.dsMB.PathClass.PathToReceivingReportRow ReceivingReport { get { return this_path.__pReceivingReport; } }
				public Database.dsMB.PathClass.PathToTradeRow Trade { get { return this_path.__pTrade; } }
				public Database.dsMB.PathClass.PathToReceiptReportRow ReceiptReport { get { return this_path.__pReceiptReport; } }
				/// <summary>
				/// ActiveRequestAgeHistogram and AssignedActiveRequestAgeHistogram are separate
				/// entries. The Assigned prefix yields a different member,
				/// __pAssignedActiveRequestAgeHistogram, and a different return type.
				/// </summary>
				public Database.dsMB.PathClass.PathToActiveRequestAgeHistogramRow ActiveRequestAgeHistogram { get { return this_path.__pActiveRequestAgeHistogram; } }
				public Database.dsMB.PathClass.PathToRequestedWorkOrderRow RequestedWorkOrder { get { return this_path.__pRequestedWorkOrder; } }
				public Database.dsMB.PathClass.PathToActiveRequestorRow ActiveRequestor { get { return this_path.__pActiveRequestor; } }
				public Database.dsMB.PathClass.PathToAssignedActiveRequestAgeHistogramRow AssignedActiveRequestAgeHistogram { get { return this_path.__pAssignedActiveRequestAgeHistogram; } }
				/// <summary>
				/// Counts entries come in Assigned and unassigned pairs, for example
				/// AssignedRequestCountsByPriority here and RequestCountsByPriority below. Each
				/// pair splits further by Priority and Status, which gives four separate getters
				/// per subject.
				/// </summary>
				public Database.dsMB.PathClass.PathToAssignedRequestCountsByPriorityRow AssignedRequestCountsByPriority { get { return this_path.__pAssignedRequestCountsByPriority; } }
				public Database.dsMB.PathClass.PathToRequestPriorityRow RequestPriority { get { return this_path.__pRequestPriority; } }
				public Database.dsMB.PathClass.PathToAssignedRequestCountsByStatusRow AssignedRequestCountsByStatus { get { return this_path.__pAssignedRequestCountsByStatus; } }
				public Database.dsMB.PathClass.PathToRequestStateHistoryStatusRow RequestStateHistoryStatus { get { return this_path.__pRequestStateHistoryStatus; } }
				public Database.dsMB.PathClass.PathToManageRequestTransitionRow ManageRequestTransition { get { return this_path.__pManageRequestTransition; } }
				/// <summary>
				/// AccessCode, EmailRequest and RequestAssigneeProspect are ordinary getters like
				/// the rest. Their position among the request entries has no effect on the value
				/// read.
				/// </summary>
				public Database.dsMB.PathClass.PathToAccessCodeRow AccessCode { get { return this_path.__pAccessCode; } }
				public Database.dsMB.PathClass.PathToEmailRequestRow EmailRequest { get { return this_path.__pEmailRequest; } }
				public Database.dsMB.PathClass.PathToRequestAssigneeProspectRow RequestAssigneeProspect { get { return this_path.__pRequestAssigneeProspect; } }
				/// <summary>
				/// RequestsWithAssignments uses the plural Requests, while RequestAssignmentReport
				/// and RequestReport use the singular. The backing member names keep the same
				/// spelling, for example __pRequestsWithAssignments.
				/// </summary>
				public Database.dsMB.PathClass.PathToRequestsWithAssignmentsRow RequestsWithAssignments { get { return this_path.__pRequestsWithAssignments; } }
				public Database.dsMB.PathClass.PathToRequestAssignmentReportRow RequestAssignmentReport { get { return this_path.__pRequestAssignmentReport; } }
				public Database.dsMB.PathClass.PathToRequestReportRow RequestReport { get { return this_path.__pRequestReport; } }
				public Database.dsMB.PathClass.PathToRequestAssignmentByAssigneeRow RequestAssignmentByAssignee { get { return this_path.__pRequestAssignmentByAssignee; } }
				public Database.dsMB.PathClass.PathToRequestCountsByPriorityRow RequestCountsByPriority { get { return this_path.__pRequestCountsByPriority; } }
				public Database.dsMB.PathClass.PathToRequestCountsByStatusRow RequestCountsByStatus { get { return this_path.__pRequestCountsByStatus; } }
				public Database.dsMB.PathClass.PathToRequestExtrasRow RequestExtras { get { return this_path.__pRequestExtras; } }
				public Database.dsMB.PathClass.PathToRequestStateTransitionRow RequestStateTransition { get { return this_path.__pRequestStateTransition; } }
				public Database.dsMB.PathClass.PathToRequestStateHistoryReportRow RequestStateHistoryReport { get { return this_path.__pRequestStateHistoryReport; } }
				public Database.dsMB.PathClass.PathToRequestSequenceCounterRow RequestSequenceCounter { get { return this_path.__pRequestSequenceCounter; } }
				/// <summary>
				/// EmailPart, ServiceLog and RequestAcknowledgement follow the request group. Like
				/// all entries they return only what this_path holds and perform no lookup.
				/// </summary>
				public Database.dsMB.PathClass.PathToEmailPartRow EmailPart { get { return this_path.__pEmailPart; } }
				public Database.dsMB.PathClass.PathToServiceLogRow ServiceLog { get { return this_path.__pServiceLog; } }
				public Database.dsMB.PathClass.PathToRequestAcknowledgementRow RequestAcknowledgement { get { return this_path.__pRequestAcknowledgement; } }
				/// <summary>
				/// The work order block starts here, mirroring the request block above: Assigned
				/// counts by status and priority, a priority entry, state history and transition
				/// entries, and assignment entries.
				/// </summary>
				public Database.dsMB.PathClass.PathToAssignedWorkOrderCountsByStatusRow AssignedWorkOrderCountsByStatus { get { return this_path.__pAssignedWorkOrderCountsByStatus; } }
				public Database.dsMB.PathClass.PathToWorkOrderAssignmentRow WorkOrderAssignment { get { return this_path.__pWorkOrderAssignment; } }
				public Database.dsMB.PathClass.PathToWorkOrderStateHistoryStatusRow WorkOrderStateHistoryStatus { get { return this_path.__pWorkOrderStateHistoryStatus; } }
				public Database.dsMB.PathClass.PathToAssignedWorkOrderCountsByPriorityRow AssignedWorkOrderCountsByPriority { get { return this_path.__pAssignedWorkOrderCountsByPriority; } }
				public Database.dsMB.PathClass.PathToWorkOrderPriorityRow WorkOrderPriority { get { return this_path.__pWorkOrderPriority; } }
				public Database.dsMB.PathClass.PathToAssignedWorkOrderEndDateHistogramRow AssignedWorkOrderEndDateHistogram { get { return this_path.__pAssignedWorkOrderEndDateHistogram; } }
				/// <summary>
				/// ChargebackFormReport and ChargebackActivity each read their own member. The
				/// Chargeback prefix plays no part in how the getter works; only the full name
				/// decides which member is returned.
				/// </summary>
				public Database.dsMB.PathClass.PathToChargebackFormReportRow ChargebackFormReport { get { return this_path.__pChargebackFormReport; } }
				public Database.dsMB.PathClass.PathToChargebackActivityRow ChargebackActivity { get { return this_path.__pChargebackActivity; } }
				public Database.dsMB.PathClass.PathToCloseCodeRow CloseCode { get { return this_path.__pCloseCode; } }
				public Database.dsMB.PathClass.PathToDemandWorkOrderExpenseModelEntryRow DemandWorkOrderExpenseModelEntry { get { return this_path.__pDemandWorkOrderExpenseModelEntry; } }
				public Database.dsMB.PathClass.PathToDemandLaborOutsideActivityRow DemandLaborOutsideActivity { get { return this_path.__pDemandLaborOutsideActivity; } }
				public Database.dsMB.PathClass.PathToDemandOtherWorkOutsideActivityRow DemandOtherWorkOutsideActivity { get { return this_path.__pDemandOtherWorkOutsideActivity; } }
				/// <summary>
				/// Several names come in pairs with and without a TreeView suffix, for example
				/// WorkOrderInside and WorkOrderInsideTreeView. Each half of a pair reads a
				/// different member and returns a different row type.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderInsideRow WorkOrderInside { get { return this_path.__pWorkOrderInside; } }
				public Database.dsMB.PathClass.PathToWorkOrderInsideTreeViewRow WorkOrderInsideTreeView { get { return this_path.__pWorkOrderInsideTreeView; } }
				public Database.dsMB.PathClass.PathToWorkOrderExpenseModelRow WorkOrderExpenseModel { get { return this_path.__pWorkOrderExpenseModel; } }
				public Database.dsMB.PathClass.PathToWorkOrderItemsRow WorkOrderItems { get { return this_path.__pWorkOrderItems; } }
				public Database.dsMB.PathClass.PathToWorkOrderItemsTreeViewRow WorkOrderItemsTreeView { get { return this_path.__pWorkOrderItemsTreeView; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemporaryStorageRow WorkOrderTemporaryStorage { get { return this_path.__pWorkOrderTemporaryStorage; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemporaryStorageTreeViewRow WorkOrderTemporaryStorageTreeView { get { return this_path.__pWorkOrderTemporaryStorageTreeView; } }
				public Database.dsMB.PathClass.PathToWorkOrderMiscellaneousRow WorkOrderMiscellaneous { get { return this_path.__pWorkOrderMiscellaneous; } }
				public Database.dsMB.PathClass.PathToWorkOrderMiscellaneousTreeViewRow WorkOrderMiscellaneousTreeView { get { return this_path.__pWorkOrderMiscellaneousTreeView; } }
				public Database.dsMB.PathClass.PathToWorkOrderOutsideRow WorkOrderOutside { get { return this_path.__pWorkOrderOutside; } }
				public Database.dsMB.PathClass.PathToWorkOrderOutsideTreeViewRow WorkOrderOutsideTreeView { get { return this_path.__pWorkOrderOutsideTreeView; } }
				public Database.dsMB.PathClass.PathToWorkCategoryRow WorkCategory { get { return this_path.__pWorkCategory; } }
				/// <summary>
				/// PMGenerationBatch here and PMGenerationDetail below are independent getters.
				/// Reading one never causes the other to be read or filled.
				/// </summary>
				public Database.dsMB.PathClass.PathToPMGenerationBatchRow PMGenerationBatch { get { return this_path.__pPMGenerationBatch; } }
				public Database.dsMB.PathClass.PathToWorkOrderAssignmentAllRow WorkOrderAssignmentAll { get { return this_path.__pWorkOrderAssignmentAll; } }
				public Database.dsMB.PathClass.PathToWorkOrderAssignmentReportRow WorkOrderAssignmentReport { get { return this_path.__pWorkOrderAssignmentReport; } }
				public Database.dsMB.PathClass.PathToWorkOrderFormReportRow WorkOrderFormReport { get { return this_path.__pWorkOrderFormReport; } }
				public Database.dsMB.PathClass.PathToWorkOrderAssignmentByAssigneeRow WorkOrderAssignmentByAssignee { get { return this_path.__pWorkOrderAssignmentByAssignee; } }
				/// <summary>
				/// WorkOrderAssignmentAndUnassignedWorkOrder is the longest work order assignment
				/// name. Its member is __pWorkOrderAssignmentAndUnassignedWorkOrder, spelled out in
				/// full, with no shortening.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderAssignmentAndUnassignedWorkOrderRow WorkOrderAssignmentAndUnassignedWorkOrder { get { return this_path.__pWorkOrderAssignmentAndUnassignedWorkOrder; } }
				public Database.dsMB.PathClass.PathToWorkOrderCountsByPriorityRow WorkOrderCountsByPriority { get { return this_path.__pWorkOrderCountsByPriority; } }
				public Database.dsMB.PathClass.PathToWorkOrderCountsByStatusRow WorkOrderCountsByStatus { get { return this_path.__pWorkOrderCountsByStatus; } }
				public Database.dsMB.PathClass.PathToWorkOrderEndDateHistogramRow WorkOrderEndDateHistogram { get { return this_path.__pWorkOrderEndDateHistogram; } }
				public Database.dsMB.PathClass.PathToWorkOrderExtrasRow WorkOrderExtras { get { return this_path.__pWorkOrderExtras; } }
				public Database.dsMB.PathClass.PathToPMGenerationDetailRow PMGenerationDetail { get { return this_path.__pPMGenerationDetail; } }
				/// <summary>
				/// ScheduledWorkOrder here and ScheduledWorkOrderReport further down are different
				/// entries with different return types.
				/// </summary>
				public Database.dsMB.PathClass.PathToScheduledWorkOrderRow ScheduledWorkOrder { get { return this_path.__pScheduledWorkOrder; } }
				public Database.dsMB.PathClass.PathToWorkOrderStateTransitionRow WorkOrderStateTransition { get { return this_path.__pWorkOrderStateTransition; } }
				public Database.dsMB.PathClass.PathToWorkOrderStateHistoryReportRow WorkOrderStateHistoryReport { get { return this_path.__pWorkOrderStateHistoryReport; } }
				public Database.dsMB.PathClass.PathToWorkOrderPurchaseOrderRow WorkOrderPurchaseOrder { get { return this_path.__pWorkOrderPurchaseOrder; } }
				public Database.dsMB.PathClass.PathToWorkOrderPurchaseOrderLinkageRow WorkOrderPurchaseOrderLinkage { get { return this_path.__pWorkOrderPurchaseOrderLinkage; } }
				/// <summary>
				/// These Treeview names use a lower-case v, unlike the TreeView names above. The
				/// property, the row type and the __p member all share that casing, so a new entry
				/// must copy whichever casing its row type uses.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderLinkedPurchaseOrdersTreeviewRow WorkOrderLinkedPurchaseOrdersTreeview { get { return this_path.__pWorkOrderLinkedPurchaseOrdersTreeview; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderLinkedWorkOrdersTreeviewRow PurchaseOrderLinkedWorkOrdersTreeview { get { return this_path.__pPurchaseOrderLinkedWorkOrdersTreeview; } }
				public Database.dsMB.PathClass.PathToWorkOrderSequenceCounterRow WorkOrderSequenceCounter { get { return this_path.__pWorkOrderSequenceCounter; } }
				/// <summary>
				/// NonLoopedWorkOrderTemplates and the WorkOrderTemplate... entries after it form
				/// the template group. Their getters are identical in form to the work order ones.
				/// </summary>
				public Database.dsMB.PathClass.PathToNonLoopedWorkOrderTemplatesRow NonLoopedWorkOrderTemplates { get { return this_path.__pNonLoopedWorkOrderTemplates; } }
				public Database.dsMB.PathClass.PathToDemandTemplateRow DemandTemplate { get { return this_path.__pDemandTemplate; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateContainmentRow WorkOrderTemplateContainment { get { return this_path.__pWorkOrderTemplateContainment; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateInsideRow WorkOrderTemplateInside { get { return this_path.__pWorkOrderTemplateInside; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateInsideTreeViewRow WorkOrderTemplateInsideTreeView { get { return this_path.__pWorkOrderTemplateInsideTreeView; } }
				public Database.dsMB.PathClass.PathToDemandLaborInsideTemplateRow DemandLaborInsideTemplate { get { return this_path.__pDemandLaborInsideTemplate; } }
				public Database.dsMB.PathClass.PathToDemandOtherWorkInsideTemplateRow DemandOtherWorkInsideTemplate { get { return this_path.__pDemandOtherWorkInsideTemplate; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateItemsRow WorkOrderTemplateItems { get { return this_path.__pWorkOrderTemplateItems; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateItemsTreeViewRow WorkOrderTemplateItemsTreeView { get { return this_path.__pWorkOrderTemplateItemsTreeView; } }
				/// <summary>
				/// WorkOrderTemplateStorage and its TreeView partner read
				/// __pWorkOrderTemplateStorage and __pWorkOrderTemplateStorageTreeView
				/// respectively, never each other's member.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderTemplateStorageRow WorkOrderTemplateStorage { get { return this_path.__pWorkOrderTemplateStorage; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateStorageTreeViewRow WorkOrderTemplateStorageTreeView { get { return this_path.__pWorkOrderTemplateStorageTreeView; } }
				public Database.dsMB.PathClass.PathToDemandItemTemplateRow DemandItemTemplate { get { return this_path.__pDemandItemTemplate; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateOutsideRow WorkOrderTemplateOutside { get { return this_path.__pWorkOrderTemplateOutside; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateOutsideTreeViewRow WorkOrderTemplateOutsideTreeView { get { return this_path.__pWorkOrderTemplateOutsideTreeView; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateMiscellaneousRow WorkOrderTemplateMiscellaneous { get { return this_path.__pWorkOrderTemplateMiscellaneous; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateMiscellaneousTreeViewRow WorkOrderTemplateMiscellaneousTreeView { get { return this_path.__pWorkOrderTemplateMiscellaneousTreeView; } }
				public Database.dsMB.PathClass.PathToDemandMiscellaneousWorkOrderCostTemplateRow DemandMiscellaneousWorkOrderCostTemplate { get { return this_path.__pDemandMiscellaneousWorkOrderCostTemplate; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateReportRow WorkOrderTemplateReport { get { return this_path.__pWorkOrderTemplateReport; } }
				/// <summary>
				/// WorkOrderTemplatePurchaseOrderTemplate, its Linkage and its View entries mirror
				/// the WorkOrderPurchaseOrder trio above but read different members.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateRow WorkOrderTemplatePurchaseOrderTemplate { get { return this_path.__pWorkOrderTemplatePurchaseOrderTemplate; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplateWithContainersRow WorkOrderTemplateWithContainers { get { return this_path.__pWorkOrderTemplateWithContainers; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow WorkOrderTemplatePurchaseOrderTemplateLinkage { get { return this_path.__pWorkOrderTemplatePurchaseOrderTemplateLinkage; } }
				public Database.dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow WorkOrderTemplatePurchaseOrderTemplateView { get { return this_path.__pWorkOrderTemplatePurchaseOrderTemplateView; } }
				/// <summary>
				/// Lower-case Treeview again: WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview
				/// and the next entry keep that spelling across property, type and member.
				/// </summary>
				public Database.dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview { get { return this_path.__pWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview; } }
				public Database.dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview { get { return this_path.__pPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview; } }
				/// <summary>
				/// ContactReport, UnitRelatedContact, Relationship and ContactFunctions begin a
				/// mixed run of contact, location and status entries.
				/// </summary>
				public Database.dsMB.PathClass.PathToContactReportRow ContactReport { get { return this_path.__pContactReport; } }
				public Database.dsMB.PathClass.PathToUnitRelatedContactRow UnitRelatedContact { get { return this_path.__pUnitRelatedContact; } }
				public Database.dsMB.PathClass.PathToRelationshipRow Relationship { get { return this_path.__pRelationship; } }
				public Database.dsMB.PathClass.PathToContactFunctionsRow ContactFunctions { get { return this_path.__pContactFunctions; } }
				/// <summary>
				/// DatabaseStatus is reached like every other entry. The getter returns the stored
				/// path object and does not query anything.
				/// </summary>
				public Database.dsMB.PathClass.PathToDatabaseStatusRow DatabaseStatus { get { return this_path.__pDatabaseStatus; } }
				public Database.dsMB.PathClass.PathToLocationReportRow LocationReport { get { return this_path.__pLocationReport; } }
				public Database.dsMB.PathClass.PathToLocationDerivationsRow LocationDerivations { get { return this_path.__pLocationDerivations; } }
				public Database.dsMB.PathClass.PathToLocationAndContainersRow LocationAndContainers { get { return this_path.__pLocationAndContainers; } }
				public Database.dsMB.PathClass.PathToActiveTemporaryStorageWithItemAssignmentsRow ActiveTemporaryStorageWithItemAssignments { get { return this_path.__pActiveTemporaryStorageWithItemAssignments; } }
				/// <summary>
				/// Periodicity, Schedule, MeterClass and Meter sit among the maintenance timing
				/// entries. Each reads its own member from this_path.
				/// </summary>
				public Database.dsMB.PathClass.PathToPeriodicityRow Periodicity { get { return this_path.__pPeriodicity; } }
				public Database.dsMB.PathClass.PathToScheduleRow Schedule { get { return this_path.__pSchedule; } }
				public Database.dsMB.PathClass.PathToMeterClassRow MeterClass { get { return this_path.__pMeterClass; } }
				public Database.dsMB.PathClass.PathToMaintenanceTimingReportRow MaintenanceTimingReport { get { return this_path.__pMaintenanceTimingReport; } }
				public Database.dsMB.PathClass.PathToScheduledWorkOrderReportRow ScheduledWorkOrderReport { get { return this_path.__pScheduledWorkOrderReport; } }
				public Database.dsMB.PathClass.PathToMeterRow Meter { get { return this_path.__pMeter; } }
				public Database.dsMB.PathClass.PathToPMInitializingGenerationDetailRow PMInitializingGenerationDetail { get { return this_path.__pPMInitializingGenerationDetail; } }
				/// <summary>
				/// Compound names such as PMGenerationDetailAndScheduledWorkOrderAndLocation are
				/// one property each, not a combination of PMGenerationDetail, ScheduledWorkOrder
				/// and Location. Each has its own member and row type.
				/// </summary>
				public Database.dsMB.PathClass.PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow PMGenerationDetailAndScheduledWorkOrderAndLocation { get { return this_path.__pPMGenerationDetailAndScheduledWorkOrderAndLocation; } }
				public Database.dsMB.PathClass.PathToPMGenerationDetailAndContainersRow PMGenerationDetailAndContainers { get { return this_path.__pPMGenerationDetailAndContainers; } }
				public Database.dsMB.PathClass.PathToCommittedPMGenerationDetailAndPMGenerationBatchRow CommittedPMGenerationDetailAndPMGenerationBatch { get { return this_path.__pCommittedPMGenerationDetailAndPMGenerationBatch; } }
				public Database.dsMB.PathClass.PathToCommittedPMGenerationDetailAndBatchesRow CommittedPMGenerationDetailAndBatches { get { return this_path.__pCommittedPMGenerationDetailAndBatches; } }
				public Database.dsMB.PathClass.PathToMaintenanceForecastReportRow MaintenanceForecastReport { get { return this_path.__pMaintenanceForecastReport; } }
				public Database.dsMB.PathClass.PathToExistingAndForecastResourcesRow ExistingAndForecastResources { get { return this_path.__pExistingAndForecastResources; } }
				public Database.dsMB.PathClass.PathToResolvedWorkOrderTemplateRow ResolvedWorkOrderTemplate { get { return this_path.__pResolvedWorkOrderTemplate; } }
				/// <summary>
				/// UnitRelatedUnit, UnitRelatedRecords and UnitRelatedRecordsContainment, with the
				/// ContactRelated pair after them, each return a distinct row type.
				/// </summary>
				public Database.dsMB.PathClass.PathToUnitRelatedUnitRow UnitRelatedUnit { get { return this_path.__pUnitRelatedUnit; } }
				public Database.dsMB.PathClass.PathToUnitRelatedRecordsRow UnitRelatedRecords { get { return this_path.__pUnitRelatedRecords; } }
				public Database.dsMB.PathClass.PathToUnitRelatedRecordsContainmentRow UnitRelatedRecordsContainment { get { return this_path.__pUnitRelatedRecordsContainment; } }
				public Database.dsMB.PathClass.PathToContactRelatedRecordsRow ContactRelatedRecords { get { return this_path.__pContactRelatedRecords; } }
				public Database.dsMB.PathClass.PathToContactRelatedRecordsContainmentRow ContactRelatedRecordsContainment { get { return this_path.__pContactRelatedRecordsContainment; } }
				/// <summary>
				/// UnitCategory, Ownership, AssetCode, SystemCode and UnitUsage are plain getters
				/// of the same shape as all others in this struct.
				/// </summary>
				public Database.dsMB.PathClass.PathToUnitCategoryRow UnitCategory { get { return this_path.__pUnitCategory; } }
				public Database.dsMB.PathClass.PathToOwnershipRow Ownership { get { return this_path.__pOwnership; } }
				public Database.dsMB.PathClass.PathToAssetCodeRow AssetCode { get { return this_path.__pAssetCode; } }
				public Database.dsMB.PathClass.PathToSystemCodeRow SystemCode { get { return this_path.__pSystemCode; } }
				public Database.dsMB.PathClass.PathToUnitUsageRow UnitUsage { get { return this_path.__pUnitUsage; } }
				/// <summary>
				/// Attachment, SparePart and Specification end the list. A new property may go
				/// anywhere in the struct, as long as its name, its PathTo...Row type and its __p
				/// member on this_path all match.
				/// </summary>
				public Database.dsMB.PathClass.PathToAttachmentRow Attachment { get { return this_path.__pAttachment; } }
				public Database.dsMB.PathClass.PathToSparePartRow SparePart { get { return this_path.__pSparePart; } }
				public Database.dsMB.PathClass.PathToSpecificationRow Specification { get { return this_path.__pSpecification; } }
			}
		}
	}
}
