//============================================================================
// DO NOT MODIFY THIS FILE
//----------------------------------------------------------------------------
// This file was generated from the dsMB.xml
// Creation date: Mon Oct 24 2022 13:46:02
//============================================================================
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB: XAFDataSet {
		// Cheap 'namespace' work-alike to package all the dependent classes up
		public partial class PathClass {
			// LAccessor - A LinkClassAccessor - this allows a more convenient notation for navigation and specification of keys for dependent tables in code.
			public partial class LAccessor: LAccessorBase {
				// dependent Table references
				public LinkToWorkOrderMiscellaneousTreeView WorkOrderMiscellaneousTreeView { get {
					// While the backing field holds null, the getter builds a
					// LinkToWorkOrderMiscellaneousTreeView from BasePath and stores it. Once
					// stored, every later read skips construction and hands back that same object,
					// so two reads on one accessor give the identical reference.
					if (_WorkOrderMiscellaneousTreeView == null)
						_WorkOrderMiscellaneousTreeView = new LinkToWorkOrderMiscellaneousTreeView(BasePath);
					// The field is read again after the conditional store instead of returning the
					// new object directly. The first read and all later reads therefore share one
					// return path and yield the same instance.
					return _WorkOrderMiscellaneousTreeView;
				} }
				public LinkToWorkOrderOutside WorkOrderOutside { get {
					// Each dependent link has its own backing field, so reading WorkOrderOutside
					// creates only its own link. The TreeView variant below stays unbuilt until it
					// is read itself.
					if (_WorkOrderOutside == null)
						_WorkOrderOutside = new LinkToWorkOrderOutside(BasePath);
					return _WorkOrderOutside;
				} }
				public LinkToWorkOrderOutsideTreeView WorkOrderOutsideTreeView { get {
					// BasePath is consulted only on a read that finds the field null. The link
					// keeps whatever BasePath gave at that moment, and later reads return it
					// without looking at BasePath again, even if BasePath would now give something
					// different.
					if (_WorkOrderOutsideTreeView == null)
						_WorkOrderOutsideTreeView = new LinkToWorkOrderOutsideTreeView(BasePath);
					return _WorkOrderOutsideTreeView;
				} }
				public LinkToWorkCategory WorkCategory { get {
					// Trace for a fresh accessor: the first read of WorkCategory sees null, calls
					// the LinkToWorkCategory constructor once, stores the result and returns it. A
					// second read sees a non-null field and returns that object with no
					// constructor call, so two reads cost one allocation.
					if (_WorkCategory == null)
						_WorkCategory = new LinkToWorkCategory(BasePath);
					// If the LinkToWorkCategory constructor throws, the assignment above never
					// happens and the field stays null. The exception reaches the caller of the
					// property, and the next read tries the construction again from the start.
					return _WorkCategory;
				} }
				public LinkToPMGenerationBatch PMGenerationBatch { get {
					// The property has no setter, so callers reach the PMGenerationBatch link only
					// through this getter and cannot replace the cached instance from outside the
					// class.
					if (_PMGenerationBatch == null)
						_PMGenerationBatch = new LinkToPMGenerationBatch(BasePath);
					return _PMGenerationBatch;
				} }
				public LinkToWorkOrderAssignmentAll WorkOrderAssignmentAll { get {
					// An accessor whose properties are never read allocates none of these links.
					// The cost of this long list is paid one property at a time, and only for the
					// links that are actually used.
					if (_WorkOrderAssignmentAll == null)
						_WorkOrderAssignmentAll = new LinkToWorkOrderAssignmentAll(BasePath);
					return _WorkOrderAssignmentAll;
				} }
				public LinkToWorkOrderAssignmentReport WorkOrderAssignmentReport { get {
					if (_WorkOrderAssignmentReport == null)
						_WorkOrderAssignmentReport = new LinkToWorkOrderAssignmentReport(BasePath);
					return _WorkOrderAssignmentReport;
				} }
				public LinkToWorkOrderFormReport WorkOrderFormReport { get {
					// The type the property declares and the type built inside the getter are the
					// same, so the value stored in the field is exactly what the caller receives,
					// with no conversion between them.
					if (_WorkOrderFormReport == null)
						_WorkOrderFormReport = new LinkToWorkOrderFormReport(BasePath);
					return _WorkOrderFormReport;
				} }
				public LinkToWorkOrderAssignmentByAssignee WorkOrderAssignmentByAssignee { get {
					// On a single thread this getter never returns null. A constructor call cannot
					// produce null, and the object just stored is the one read back on the next
					// line.
					if (_WorkOrderAssignmentByAssignee == null)
						_WorkOrderAssignmentByAssignee = new LinkToWorkOrderAssignmentByAssignee(BasePath);
					return _WorkOrderAssignmentByAssignee;
				} }
				public LinkToWorkOrderAssignmentAndUnassignedWorkOrder WorkOrderAssignmentAndUnassignedWorkOrder { get {
					if (_WorkOrderAssignmentAndUnassignedWorkOrder == null)
						_WorkOrderAssignmentAndUnassignedWorkOrder = new LinkToWorkOrderAssignmentAndUnassignedWorkOrder(BasePath);
					return _WorkOrderAssignmentAndUnassignedWorkOrder;
				} }
				public LinkToWorkOrderCountsByPriority WorkOrderCountsByPriority { get {
					// WorkOrderCountsByPriority and WorkOrderCountsByStatus below cache
					// separately. Building one leaves the other's field untouched, and each takes
					// BasePath as it reads at that property's own first access.
					if (_WorkOrderCountsByPriority == null)
						_WorkOrderCountsByPriority = new LinkToWorkOrderCountsByPriority(BasePath);
					return _WorkOrderCountsByPriority;
				} }
				public LinkToWorkOrderCountsByStatus WorkOrderCountsByStatus { get {
					if (_WorkOrderCountsByStatus == null)
						_WorkOrderCountsByStatus = new LinkToWorkOrderCountsByStatus(BasePath);
					return _WorkOrderCountsByStatus;
				} }
				public LinkToWorkOrderEndDateHistogram WorkOrderEndDateHistogram { get {
					// Apart from filling its own field the first time, the getter changes nothing.
					// The order in which this and the neighbouring properties are read does not
					// matter, provided BasePath reads the same at each first access.
					if (_WorkOrderEndDateHistogram == null)
						_WorkOrderEndDateHistogram = new LinkToWorkOrderEndDateHistogram(BasePath);
					return _WorkOrderEndDateHistogram;
				} }
				public LinkToWorkOrderExtras WorkOrderExtras { get {
					if (_WorkOrderExtras == null)
						_WorkOrderExtras = new LinkToWorkOrderExtras(BasePath);
					return _WorkOrderExtras;
				} }
				public LinkToPMGenerationDetail PMGenerationDetail { get {
					if (_PMGenerationDetail == null)
						_PMGenerationDetail = new LinkToPMGenerationDetail(BasePath);
					return _PMGenerationDetail;
				} }
				public LinkToScheduledWorkOrder ScheduledWorkOrder { get {
					// A null field found on any read, not just the first, leads to a fresh
					// LinkToScheduledWorkOrder. The getter cannot tell a link that was never built
					// from one whose field has been set back to null.
					if (_ScheduledWorkOrder == null)
						_ScheduledWorkOrder = new LinkToScheduledWorkOrder(BasePath);
					return _ScheduledWorkOrder;
				} }
				public LinkToWorkOrderStateTransition WorkOrderStateTransition { get {
					if (_WorkOrderStateTransition == null)
						_WorkOrderStateTransition = new LinkToWorkOrderStateTransition(BasePath);
					// Reading ScheduledWorkOrder, then WorkOrderStateTransition, then
					// ScheduledWorkOrder again builds two links in total. The third read finds its
					// field filled and constructs nothing.
					return _WorkOrderStateTransition;
				} }
				public LinkToWorkOrderStateHistoryReport WorkOrderStateHistoryReport { get {
					if (_WorkOrderStateHistoryReport == null)
						_WorkOrderStateHistoryReport = new LinkToWorkOrderStateHistoryReport(BasePath);
					return _WorkOrderStateHistoryReport;
				} }
				public LinkToWorkOrderPurchaseOrder WorkOrderPurchaseOrder { get {
					// BasePath is evaluated as the constructor argument before the constructor
					// runs. If reading BasePath throws, the field is left null just as when the
					// constructor itself fails.
					if (_WorkOrderPurchaseOrder == null)
						_WorkOrderPurchaseOrder = new LinkToWorkOrderPurchaseOrder(BasePath);
					return _WorkOrderPurchaseOrder;
				} }
				public LinkToWorkOrderPurchaseOrderLinkage WorkOrderPurchaseOrderLinkage { get {
					if (_WorkOrderPurchaseOrderLinkage == null)
						_WorkOrderPurchaseOrderLinkage = new LinkToWorkOrderPurchaseOrderLinkage(BasePath);
					return _WorkOrderPurchaseOrderLinkage;
				} }
				public LinkToWorkOrderLinkedPurchaseOrdersTreeview WorkOrderLinkedPurchaseOrdersTreeview { get {
					// The field does double duty as the "already built" marker, so no separate
					// flag exists. The null test alone decides between building the link and
					// returning it.
					if (_WorkOrderLinkedPurchaseOrdersTreeview == null)
						_WorkOrderLinkedPurchaseOrdersTreeview = new LinkToWorkOrderLinkedPurchaseOrdersTreeview(BasePath);
					return _WorkOrderLinkedPurchaseOrdersTreeview;
				} }
				public LinkToPurchaseOrderLinkedWorkOrdersTreeview PurchaseOrderLinkedWorkOrdersTreeview { get {
					if (_PurchaseOrderLinkedWorkOrdersTreeview == null)
						_PurchaseOrderLinkedWorkOrdersTreeview = new LinkToPurchaseOrderLinkedWorkOrdersTreeview(BasePath);
					return _PurchaseOrderLinkedWorkOrdersTreeview;
				} }
				public LinkToWorkOrderSequenceCounter WorkOrderSequenceCounter { get {
					if (_WorkOrderSequenceCounter == null)
						_WorkOrderSequenceCounter = new LinkToWorkOrderSequenceCounter(BasePath);
					return _WorkOrderSequenceCounter;
				} }
				public LinkToNonLoopedWorkOrderTemplates NonLoopedWorkOrderTemplates { get {
					// The first read does real work inside what looks like a plain property
					// access, so it can be slower than later reads. Any exception from building
					// the link surfaces from that property read.
					if (_NonLoopedWorkOrderTemplates == null)
						_NonLoopedWorkOrderTemplates = new LinkToNonLoopedWorkOrderTemplates(BasePath);
					return _NonLoopedWorkOrderTemplates;
				} }
				public LinkToDemandTemplate DemandTemplate { get {
					if (_DemandTemplate == null)
						_DemandTemplate = new LinkToDemandTemplate(BasePath);
					return _DemandTemplate;
				} }
				public LinkToWorkOrderTemplateContainment WorkOrderTemplateContainment { get {
					if (_WorkOrderTemplateContainment == null)
						_WorkOrderTemplateContainment = new LinkToWorkOrderTemplateContainment(BasePath);
					return _WorkOrderTemplateContainment;
				} }
				public LinkToWorkOrderTemplateInside WorkOrderTemplateInside { get {
					// WorkOrderTemplateInside and WorkOrderTemplateInsideTreeView each guard their
					// own field. Reading both builds two distinct links, one per property, each
					// from BasePath.
					if (_WorkOrderTemplateInside == null)
						_WorkOrderTemplateInside = new LinkToWorkOrderTemplateInside(BasePath);
					return _WorkOrderTemplateInside;
				} }
				public LinkToWorkOrderTemplateInsideTreeView WorkOrderTemplateInsideTreeView { get {
					if (_WorkOrderTemplateInsideTreeView == null)
						_WorkOrderTemplateInsideTreeView = new LinkToWorkOrderTemplateInsideTreeView(BasePath);
					return _WorkOrderTemplateInsideTreeView;
				} }
				public LinkToDemandLaborInsideTemplate DemandLaborInsideTemplate { get {
					if (_DemandLaborInsideTemplate == null)
						_DemandLaborInsideTemplate = new LinkToDemandLaborInsideTemplate(BasePath);
					return _DemandLaborInsideTemplate;
				} }
				public LinkToDemandOtherWorkInsideTemplate DemandOtherWorkInsideTemplate { get {
					if (_DemandOtherWorkInsideTemplate == null)
						_DemandOtherWorkInsideTemplate = new LinkToDemandOtherWorkInsideTemplate(BasePath);
					return _DemandOtherWorkInsideTemplate;
				} }
				public LinkToWorkOrderTemplateItems WorkOrderTemplateItems { get {
					// Repeated navigation expressions that start with WorkOrderTemplateItems on
					// the same accessor all reuse the one cached link rather than building a new
					// object per expression.
					if (_WorkOrderTemplateItems == null)
						_WorkOrderTemplateItems = new LinkToWorkOrderTemplateItems(BasePath);
					return _WorkOrderTemplateItems;
				} }
				public LinkToWorkOrderTemplateItemsTreeView WorkOrderTemplateItemsTreeView { get {
					if (_WorkOrderTemplateItemsTreeView == null)
						_WorkOrderTemplateItemsTreeView = new LinkToWorkOrderTemplateItemsTreeView(BasePath);
					return _WorkOrderTemplateItemsTreeView;
				} }
				public LinkToWorkOrderTemplateStorage WorkOrderTemplateStorage { get {
					if (_WorkOrderTemplateStorage == null)
						_WorkOrderTemplateStorage = new LinkToWorkOrderTemplateStorage(BasePath);
					return _WorkOrderTemplateStorage;
				} }
				public LinkToWorkOrderTemplateStorageTreeView WorkOrderTemplateStorageTreeView { get {
					if (_WorkOrderTemplateStorageTreeView == null)
						_WorkOrderTemplateStorageTreeView = new LinkToWorkOrderTemplateStorageTreeView(BasePath);
					return _WorkOrderTemplateStorageTreeView;
				} }
				public LinkToDemandItemTemplate DemandItemTemplate { get {
					if (_DemandItemTemplate == null)
						_DemandItemTemplate = new LinkToDemandItemTemplate(BasePath);
					return _DemandItemTemplate;
				} }
				public LinkToWorkOrderTemplateOutside WorkOrderTemplateOutside { get {
					if (_WorkOrderTemplateOutside == null)
						_WorkOrderTemplateOutside = new LinkToWorkOrderTemplateOutside(BasePath);
					return _WorkOrderTemplateOutside;
				} }
				public LinkToWorkOrderTemplateOutsideTreeView WorkOrderTemplateOutsideTreeView { get {
					if (_WorkOrderTemplateOutsideTreeView == null)
						_WorkOrderTemplateOutsideTreeView = new LinkToWorkOrderTemplateOutsideTreeView(BasePath);
					return _WorkOrderTemplateOutsideTreeView;
				} }
				public LinkToWorkOrderTemplateMiscellaneous WorkOrderTemplateMiscellaneous { get {
					// Example: reading WorkOrderTemplateMiscellaneous three times yields one
					// LinkToWorkOrderTemplateMiscellaneous and three references to it. Only the
					// first of the three reads runs the constructor.
					if (_WorkOrderTemplateMiscellaneous == null)
						_WorkOrderTemplateMiscellaneous = new LinkToWorkOrderTemplateMiscellaneous(BasePath);
					return _WorkOrderTemplateMiscellaneous;
				} }
				public LinkToWorkOrderTemplateMiscellaneousTreeView WorkOrderTemplateMiscellaneousTreeView { get {
					if (_WorkOrderTemplateMiscellaneousTreeView == null)
						_WorkOrderTemplateMiscellaneousTreeView = new LinkToWorkOrderTemplateMiscellaneousTreeView(BasePath);
					return _WorkOrderTemplateMiscellaneousTreeView;
				} }
				public LinkToDemandMiscellaneousWorkOrderCostTemplate DemandMiscellaneousWorkOrderCostTemplate { get {
					if (_DemandMiscellaneousWorkOrderCostTemplate == null)
						_DemandMiscellaneousWorkOrderCostTemplate = new LinkToDemandMiscellaneousWorkOrderCostTemplate(BasePath);
					return _DemandMiscellaneousWorkOrderCostTemplate;
				} }
				public LinkToWorkOrderTemplateReport WorkOrderTemplateReport { get {
					if (_WorkOrderTemplateReport == null)
						_WorkOrderTemplateReport = new LinkToWorkOrderTemplateReport(BasePath);
					return _WorkOrderTemplateReport;
				} }
				public LinkToWorkOrderTemplatePurchaseOrderTemplate WorkOrderTemplatePurchaseOrderTemplate { get {
					// The property name, field name and constructed type share one suffix in this
					// member. When adding a dependent link, all three have to line up and the
					// field must be a distinct one, or two properties would hand out the same
					// object.
					if (_WorkOrderTemplatePurchaseOrderTemplate == null)
						_WorkOrderTemplatePurchaseOrderTemplate = new LinkToWorkOrderTemplatePurchaseOrderTemplate(BasePath);
					return _WorkOrderTemplatePurchaseOrderTemplate;
				} }
				public LinkToWorkOrderTemplateWithContainers WorkOrderTemplateWithContainers { get {
					if (_WorkOrderTemplateWithContainers == null)
						_WorkOrderTemplateWithContainers = new LinkToWorkOrderTemplateWithContainers(BasePath);
					return _WorkOrderTemplateWithContainers;
				} }
				public LinkToWorkOrderTemplatePurchaseOrderTemplateLinkage WorkOrderTemplatePurchaseOrderTemplateLinkage { get {
					if (_WorkOrderTemplatePurchaseOrderTemplateLinkage == null)
						_WorkOrderTemplatePurchaseOrderTemplateLinkage = new LinkToWorkOrderTemplatePurchaseOrderTemplateLinkage(BasePath);
					return _WorkOrderTemplatePurchaseOrderTemplateLinkage;
				} }
				public LinkToWorkOrderTemplatePurchaseOrderTemplateView WorkOrderTemplatePurchaseOrderTemplateView { get {
					if (_WorkOrderTemplatePurchaseOrderTemplateView == null)
						_WorkOrderTemplatePurchaseOrderTemplateView = new LinkToWorkOrderTemplatePurchaseOrderTemplateView(BasePath);
					return _WorkOrderTemplatePurchaseOrderTemplateView;
				} }
				public LinkToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview { get {
					if (_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview == null)
						_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview = new LinkToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview(BasePath);
					return _WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview;
				} }
				public LinkToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview { get {
					if (_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview == null)
						_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview = new LinkToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview(BasePath);
					return _PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview;
				} }
				public LinkToContactReport ContactReport { get {
					// A separate LAccessor instance keeps its own fields, so its ContactReport
					// link is built independently. Only reads through the same accessor share a
					// cached link.
					if (_ContactReport == null)
						_ContactReport = new LinkToContactReport(BasePath);
					return _ContactReport;
				} }
				public LinkToUnitRelatedContact UnitRelatedContact { get {
					if (_UnitRelatedContact == null)
						_UnitRelatedContact = new LinkToUnitRelatedContact(BasePath);
					return _UnitRelatedContact;
				} }
				public LinkToRelationship Relationship { get {
					if (_Relationship == null)
						_Relationship = new LinkToRelationship(BasePath);
					return _Relationship;
				} }
				public LinkToContactFunctions ContactFunctions { get {
					if (_ContactFunctions == null)
						_ContactFunctions = new LinkToContactFunctions(BasePath);
					return _ContactFunctions;
				} }
				public LinkToDatabaseStatus DatabaseStatus { get {
					// The link is created with BasePath as its only argument. Whatever
					// distinguishes one DatabaseStatus link from another therefore comes from the
					// BasePath value at the first read.
					if (_DatabaseStatus == null)
						_DatabaseStatus = new LinkToDatabaseStatus(BasePath);
					return _DatabaseStatus;
				} }
				public LinkToLocationReport LocationReport { get {
					if (_LocationReport == null)
						_LocationReport = new LinkToLocationReport(BasePath);
					return _LocationReport;
				} }
				public LinkToLocationDerivations LocationDerivations { get {
					if (_LocationDerivations == null)
						_LocationDerivations = new LinkToLocationDerivations(BasePath);
					return _LocationDerivations;
				} }
				public LinkToLocationAndContainers LocationAndContainers { get {
					if (_LocationAndContainers == null)
						_LocationAndContainers = new LinkToLocationAndContainers(BasePath);
					return _LocationAndContainers;
				} }
				public LinkToActiveTemporaryStorageWithItemAssignments ActiveTemporaryStorageWithItemAssignments { get {
					if (_ActiveTemporaryStorageWithItemAssignments == null)
						_ActiveTemporaryStorageWithItemAssignments = new LinkToActiveTemporaryStorageWithItemAssignments(BasePath);
					return _ActiveTemporaryStorageWithItemAssignments;
				} }
				public LinkToPeriodicity Periodicity { get {
					// Periodicity and Schedule, like every other property here, keep whatever
					// instance was first stored. To get a link built from a later BasePath, the
					// field has to be null again or a different accessor has to be used.
					if (_Periodicity == null)
						_Periodicity = new LinkToPeriodicity(BasePath);
					return _Periodicity;
				} }
				public LinkToSchedule Schedule { get {
					if (_Schedule == null)
						_Schedule = new LinkToSchedule(BasePath);
					return _Schedule;
				} }
				public LinkToMeterClass MeterClass { get {
					if (_MeterClass == null)
						_MeterClass = new LinkToMeterClass(BasePath);
					return _MeterClass;
				} }
				public LinkToMaintenanceTimingReport MaintenanceTimingReport { get {
					if (_MaintenanceTimingReport == null)
						_MaintenanceTimingReport = new LinkToMaintenanceTimingReport(BasePath);
					return _MaintenanceTimingReport;
				} }
				public LinkToScheduledWorkOrderReport ScheduledWorkOrderReport { get {
					if (_ScheduledWorkOrderReport == null)
						_ScheduledWorkOrderReport = new LinkToScheduledWorkOrderReport(BasePath);
					return _ScheduledWorkOrderReport;
				} }
				public LinkToMeter Meter { get {
					if (_Meter == null)
						_Meter = new LinkToMeter(BasePath);
					return _Meter;
				} }
				public LinkToPMInitializingGenerationDetail PMInitializingGenerationDetail { get {
					if (_PMInitializingGenerationDetail == null)
						_PMInitializingGenerationDetail = new LinkToPMInitializingGenerationDetail(BasePath);
					return _PMInitializingGenerationDetail;
				} }
				public LinkToPMGenerationDetailAndScheduledWorkOrderAndLocation PMGenerationDetailAndScheduledWorkOrderAndLocation { get {
					// The long property name is matched one to one by its field and constructor.
					// The getter follows the same build-once pattern and has no extra logic for
					// compound names.
					if (_PMGenerationDetailAndScheduledWorkOrderAndLocation == null)
						_PMGenerationDetailAndScheduledWorkOrderAndLocation = new LinkToPMGenerationDetailAndScheduledWorkOrderAndLocation(BasePath);
					return _PMGenerationDetailAndScheduledWorkOrderAndLocation;
				} }
				public LinkToPMGenerationDetailAndContainers PMGenerationDetailAndContainers { get {
					if (_PMGenerationDetailAndContainers == null)
						_PMGenerationDetailAndContainers = new LinkToPMGenerationDetailAndContainers(BasePath);
					return _PMGenerationDetailAndContainers;
				} }
				public LinkToCommittedPMGenerationDetailAndPMGenerationBatch CommittedPMGenerationDetailAndPMGenerationBatch { get {
					if (_CommittedPMGenerationDetailAndPMGenerationBatch == null)
						_CommittedPMGenerationDetailAndPMGenerationBatch = new LinkToCommittedPMGenerationDetailAndPMGenerationBatch(BasePath);
					return _CommittedPMGenerationDetailAndPMGenerationBatch;
				} }
				public LinkToCommittedPMGenerationDetailAndBatches CommittedPMGenerationDetailAndBatches { get {
					if (_CommittedPMGenerationDetailAndBatches == null)
						_CommittedPMGenerationDetailAndBatches = new LinkToCommittedPMGenerationDetailAndBatches(BasePath);
					return _CommittedPMGenerationDetailAndBatches;
				} }
				public LinkToMaintenanceForecastReport MaintenanceForecastReport { get {
					if (_MaintenanceForecastReport == null)
						_MaintenanceForecastReport = new LinkToMaintenanceForecastReport(BasePath);
					return _MaintenanceForecastReport;
				} }
				public LinkToExistingAndForecastResources ExistingAndForecastResources { get {
					if (_ExistingAndForecastResources == null)
						_ExistingAndForecastResources = new LinkToExistingAndForecastResources(BasePath);
					return _ExistingAndForecastResources;
				} }
				public LinkToResolvedWorkOrderTemplate ResolvedWorkOrderTemplate { get {
					if (_ResolvedWorkOrderTemplate == null)
						_ResolvedWorkOrderTemplate = new LinkToResolvedWorkOrderTemplate(BasePath);
					return _ResolvedWorkOrderTemplate;
				} }
				public LinkToUnitRelatedUnit UnitRelatedUnit { get {
					if (_UnitRelatedUnit == null)
						_UnitRelatedUnit = new LinkToUnitRelatedUnit(BasePath);
					return _UnitRelatedUnit;
				} }
				public LinkToUnitRelatedRecords UnitRelatedRecords { get {
					// UnitRelatedRecords and UnitRelatedRecordsContainment are separate properties
					// with separate fields. Building the containment link does not build or reuse
					// the plain one.
					if (_UnitRelatedRecords == null)
						_UnitRelatedRecords = new LinkToUnitRelatedRecords(BasePath);
					return _UnitRelatedRecords;
				} }
				public LinkToUnitRelatedRecordsContainment UnitRelatedRecordsContainment { get {
					if (_UnitRelatedRecordsContainment == null)
						_UnitRelatedRecordsContainment = new LinkToUnitRelatedRecordsContainment(BasePath);
					return _UnitRelatedRecordsContainment;
				} }
				public LinkToContactRelatedRecords ContactRelatedRecords { get {
					if (_ContactRelatedRecords == null)
						_ContactRelatedRecords = new LinkToContactRelatedRecords(BasePath);
					return _ContactRelatedRecords;
				} }
				public LinkToContactRelatedRecordsContainment ContactRelatedRecordsContainment { get {
					if (_ContactRelatedRecordsContainment == null)
						_ContactRelatedRecordsContainment = new LinkToContactRelatedRecordsContainment(BasePath);
					return _ContactRelatedRecordsContainment;
				} }
				public LinkToUnitCategory UnitCategory { get {
					if (_UnitCategory == null)
						_UnitCategory = new LinkToUnitCategory(BasePath);
					return _UnitCategory;
				} }
				public LinkToOwnership Ownership { get {
					if (_Ownership == null)
						_Ownership = new LinkToOwnership(BasePath);
					return _Ownership;
				} }
				public LinkToAssetCode AssetCode { get {
					if (_AssetCode == null)
						_AssetCode = new LinkToAssetCode(BasePath);
					return _AssetCode;
				} }
				public LinkToSystemCode SystemCode { get {
					if (_SystemCode == null)
						_SystemCode = new LinkToSystemCode(BasePath);
					return _SystemCode;
				} }
				public LinkToUnitUsage UnitUsage { get {
					if (_UnitUsage == null)
						_UnitUsage = new LinkToUnitUsage(BasePath);
					return _UnitUsage;
				} }
				public LinkToAttachment Attachment { get {
					// For Attachment, the cached link lives exactly as long as this accessor holds
					// it in the field. Once created, the field keeps the object reachable, so
					// repeated reads allocate nothing more.
					if (_Attachment == null)
						_Attachment = new LinkToAttachment(BasePath);
					return _Attachment;
				} }
				public LinkToSparePart SparePart { get {
					if (_SparePart == null)
						_SparePart = new LinkToSparePart(BasePath);
					return _SparePart;
				} }
				public LinkToSpecification Specification { get {
					if (_Specification == null)
						_Specification = new LinkToSpecification(BasePath);
					return _Specification;
				} }
				public LinkToSpecificationForm SpecificationForm { get {
					if (_SpecificationForm == null)
						_SpecificationForm = new LinkToSpecificationForm(BasePath);
					return _SpecificationForm;
				} }
				public LinkToSpecificationFormField SpecificationFormField { get {
					if (_SpecificationFormField == null)
						_SpecificationFormField = new LinkToSpecificationFormField(BasePath);
					return _SpecificationFormField;
				} }
				public LinkToSpecificationData SpecificationData { get {
					// SpecificationData follows the same build-on-first-read rule as all the
					// properties above it. A null field leads to a fresh LinkToSpecificationData
					// from BasePath, and a non-null field is returned unchanged.
					if (_SpecificationData == null)
						_SpecificationData = new LinkToSpecificationData(BasePath);
					// The read after the conditional store always returns whatever the field now
					// holds. If construction above succeeded, that is the link just built;
					// otherwise the exception has already left the getter and this line is not
					// reached.
					return _SpecificationData;
				} }
			}
		}
	}
}
#pragma warning restore 219
