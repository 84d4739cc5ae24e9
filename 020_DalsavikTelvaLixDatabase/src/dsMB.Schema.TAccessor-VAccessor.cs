/*
 * Gives callers named, read-only access to the schema's objects through two small value-type
 * accessors. TAccessor returns SchemaClass.DBI_ objects, each with its own nested type. VAccessor
 * returns DBI_Variable objects. Every property is a pass-through: it reads the double-underscore
 * field of the same name on the SchemaClass reference the struct holds, and returns it without
 * caching, copying, checking for null or any side effect. Because each struct carries only that
 * one reference, copying an accessor is cheap and every copy reaches the same schema object. The
 * accessor must wrap a live schema first; a default-valued struct holds null, and any property on
 * it then throws NullReferenceException.
 */
using System.Resources;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class SchemaClass : DBI_Database {
			public partial struct TAccessor {
 				/// <summary>
 				/// Each TAccessor getter reads this_schema and its field at the moment of the call
 				/// rather than when the accessor is made. So if a schema field is assigned a new
 				/// object, existing accessor copies return the new one. The property type must
 				/// match the field's declared type exactly; pointing a getter at a field of another
 				/// DBI type fails to compile, which ties each name to its own entry.
 				/// </summary>
 				public SchemaClass.DBI_ActiveRequestor ActiveRequestor { get { 
						return this_schema.__ActiveRequestor; } }
 				/// <summary>
 				/// Histograms, counts and plain entries are all fetched the same way. This accessor
 				/// treats every kind of schema object alike, and whatever sets them apart lies in
 				/// the returned type, not here.
 				/// </summary>
 				public SchemaClass.DBI_AssignedActiveRequestAgeHistogram AssignedActiveRequestAgeHistogram { get { 
						return this_schema.__AssignedActiveRequestAgeHistogram; } }
 				public SchemaClass.DBI_AssignedRequestCountsByPriority AssignedRequestCountsByPriority { get { 
						return this_schema.__AssignedRequestCountsByPriority; } }
 				/// <summary>
 				/// Getters do not depend on one another. Reading RequestPriority does not touch or
 				/// require any of the count entries around it, so callers may use these properties
 				/// in any order.
 				/// </summary>
 				public SchemaClass.DBI_RequestPriority RequestPriority { get { 
						return this_schema.__RequestPriority; } }
 				public SchemaClass.DBI_AssignedRequestCountsByStatus AssignedRequestCountsByStatus { get { 
						return this_schema.__AssignedRequestCountsByStatus; } }
 				public SchemaClass.DBI_RequestStateHistoryStatus RequestStateHistoryStatus { get { 
						return this_schema.__RequestStateHistoryStatus; } }
 				public SchemaClass.DBI_ManageRequestTransition ManageRequestTransition { get { 
						return this_schema.__ManageRequestTransition; } }
 				public SchemaClass.DBI_AccessCode AccessCode { get { 
						return this_schema.__AccessCode; } }
 				public SchemaClass.DBI_EmailRequest EmailRequest { get { 
						return this_schema.__EmailRequest; } }
 				public SchemaClass.DBI_RequestAssigneeProspect RequestAssigneeProspect { get { 
						return this_schema.__RequestAssigneeProspect; } }
 				/// <summary>
 				/// Entries named for reports or combined views come back the same way as base
 				/// entries. The accessor builds no query and joins nothing itself; it only returns
 				/// the stored object.
 				/// </summary>
 				public SchemaClass.DBI_RequestsWithAssignments RequestsWithAssignments { get { 
						return this_schema.__RequestsWithAssignments; } }
 				public SchemaClass.DBI_RequestAssignmentReport RequestAssignmentReport { get { 
						return this_schema.__RequestAssignmentReport; } }
 				public SchemaClass.DBI_RequestReport RequestReport { get { 
						return this_schema.__RequestReport; } }
 				public SchemaClass.DBI_RequestAssignmentByAssignee RequestAssignmentByAssignee { get { 
						return this_schema.__RequestAssignmentByAssignee; } }
 				public SchemaClass.DBI_RequestCountsByPriority RequestCountsByPriority { get { 
						return this_schema.__RequestCountsByPriority; } }
 				public SchemaClass.DBI_RequestCountsByStatus RequestCountsByStatus { get { 
						return this_schema.__RequestCountsByStatus; } }
 				public SchemaClass.DBI_RequestExtras RequestExtras { get { 
						return this_schema.__RequestExtras; } }
 				public SchemaClass.DBI_RequestStateTransition RequestStateTransition { get { 
						return this_schema.__RequestStateTransition; } }
 				public SchemaClass.DBI_RequestStateHistoryReport RequestStateHistoryReport { get { 
						return this_schema.__RequestStateHistoryReport; } }
 				/// <summary>
 				/// Like every getter here, this only hands back the object. Any reading or
 				/// advancing of a counter happens through the returned object, and this accessor
 				/// neither orders nor serialises such calls across threads.
 				/// </summary>
 				public SchemaClass.DBI_RequestSequenceCounter RequestSequenceCounter { get { 
						return this_schema.__RequestSequenceCounter; } }
 				public SchemaClass.DBI_EmailPart EmailPart { get { 
						return this_schema.__EmailPart; } }
 				/// <summary>
 				/// Returns whatever object the field holds at call time. No lock is taken, so
 				/// concurrent readers all see the same shared instance rather than separate copies.
 				/// </summary>
 				public SchemaClass.DBI_ServiceLog ServiceLog { get { 
						return this_schema.__ServiceLog; } }
 				public SchemaClass.DBI_RequestAcknowledgement RequestAcknowledgement { get { 
						return this_schema.__RequestAcknowledgement; } }
 				public SchemaClass.DBI_AssignedWorkOrderCountsByStatus AssignedWorkOrderCountsByStatus { get { 
						return this_schema.__AssignedWorkOrderCountsByStatus; } }
 				public SchemaClass.DBI_WorkOrderAssignment WorkOrderAssignment { get { 
						return this_schema.__WorkOrderAssignment; } }
 				public SchemaClass.DBI_WorkOrderStateHistoryStatus WorkOrderStateHistoryStatus { get { 
						return this_schema.__WorkOrderStateHistoryStatus; } }
 				public SchemaClass.DBI_AssignedWorkOrderCountsByPriority AssignedWorkOrderCountsByPriority { get { 
						return this_schema.__AssignedWorkOrderCountsByPriority; } }
 				public SchemaClass.DBI_WorkOrderPriority WorkOrderPriority { get { 
						return this_schema.__WorkOrderPriority; } }
 				public SchemaClass.DBI_AssignedWorkOrderEndDateHistogram AssignedWorkOrderEndDateHistogram { get { 
						return this_schema.__AssignedWorkOrderEndDateHistogram; } }
 				public SchemaClass.DBI_ChargebackFormReport ChargebackFormReport { get { 
						return this_schema.__ChargebackFormReport; } }
 				public SchemaClass.DBI_ChargebackActivity ChargebackActivity { get { 
						return this_schema.__ChargebackActivity; } }
 				public SchemaClass.DBI_CloseCode CloseCode { get { 
						return this_schema.__CloseCode; } }
 				public SchemaClass.DBI_DemandWorkOrderExpenseModelEntry DemandWorkOrderExpenseModelEntry { get { 
						return this_schema.__DemandWorkOrderExpenseModelEntry; } }
 				public SchemaClass.DBI_DemandLaborOutsideActivity DemandLaborOutsideActivity { get { 
						return this_schema.__DemandLaborOutsideActivity; } }
 				public SchemaClass.DBI_DemandOtherWorkOutsideActivity DemandOtherWorkOutsideActivity { get { 
						return this_schema.__DemandOtherWorkOutsideActivity; } }
 				/// <summary>
 				/// The work-order group keeps the same one-field-per-property rule. Renaming a
 				/// property here changes only the public name and leaves the schema field
 				/// untouched, so every call site using the old name must change with it.
 				/// </summary>
 				public SchemaClass.DBI_WorkOrderInside WorkOrderInside { get { 
						return this_schema.__WorkOrderInside; } }
 				/// <summary>
 				/// Entries come in pairs, such as WorkOrderInside and WorkOrderInsideTreeView. They
 				/// are separate schema fields, so changing one getter never affects its partner,
 				/// and a new pair needs two fields and two properties.
 				/// </summary>
 				public SchemaClass.DBI_WorkOrderInsideTreeView WorkOrderInsideTreeView { get { 
						return this_schema.__WorkOrderInsideTreeView; } }
 				public SchemaClass.DBI_WorkOrderExpenseModel WorkOrderExpenseModel { get { 
						return this_schema.__WorkOrderExpenseModel; } }
 				public SchemaClass.DBI_WorkOrderItems WorkOrderItems { get { 
						return this_schema.__WorkOrderItems; } }
 				public SchemaClass.DBI_WorkOrderItemsTreeView WorkOrderItemsTreeView { get { 
						return this_schema.__WorkOrderItemsTreeView; } }
 				public SchemaClass.DBI_WorkOrderTemporaryStorage WorkOrderTemporaryStorage { get { 
						return this_schema.__WorkOrderTemporaryStorage; } }
 				public SchemaClass.DBI_WorkOrderTemporaryStorageTreeView WorkOrderTemporaryStorageTreeView { get { 
						return this_schema.__WorkOrderTemporaryStorageTreeView; } }
 				public SchemaClass.DBI_WorkOrderMiscellaneous WorkOrderMiscellaneous { get { 
						return this_schema.__WorkOrderMiscellaneous; } }
 				public SchemaClass.DBI_WorkOrderMiscellaneousTreeView WorkOrderMiscellaneousTreeView { get { 
						return this_schema.__WorkOrderMiscellaneousTreeView; } }
 				public SchemaClass.DBI_WorkOrderOutside WorkOrderOutside { get { 
						return this_schema.__WorkOrderOutside; } }
 				public SchemaClass.DBI_WorkOrderOutsideTreeView WorkOrderOutsideTreeView { get { 
						return this_schema.__WorkOrderOutsideTreeView; } }
 				public SchemaClass.DBI_WorkCategory WorkCategory { get { 
						return this_schema.__WorkCategory; } }
 				/// <summary>
 				/// Each property name is the field name with the two leading underscores removed,
 				/// for example __PMGenerationBatch becomes PMGenerationBatch. Keeping that match
 				/// lets a maintainer find the backing field from the property name alone.
 				/// </summary>
 				public SchemaClass.DBI_PMGenerationBatch PMGenerationBatch { get { 
						return this_schema.__PMGenerationBatch; } }
 				public SchemaClass.DBI_WorkOrderAssignmentAll WorkOrderAssignmentAll { get { 
						return this_schema.__WorkOrderAssignmentAll; } }
 				public SchemaClass.DBI_WorkOrderAssignmentReport WorkOrderAssignmentReport { get { 
						return this_schema.__WorkOrderAssignmentReport; } }
 				public SchemaClass.DBI_WorkOrderFormReport WorkOrderFormReport { get { 
						return this_schema.__WorkOrderFormReport; } }
 				public SchemaClass.DBI_WorkOrderAssignmentByAssignee WorkOrderAssignmentByAssignee { get { 
						return this_schema.__WorkOrderAssignmentByAssignee; } }
 				public SchemaClass.DBI_WorkOrderAssignmentAndUnassignedWorkOrder WorkOrderAssignmentAndUnassignedWorkOrder { get { 
						return this_schema.__WorkOrderAssignmentAndUnassignedWorkOrder; } }
 				public SchemaClass.DBI_WorkOrderCountsByPriority WorkOrderCountsByPriority { get { 
						return this_schema.__WorkOrderCountsByPriority; } }
 				public SchemaClass.DBI_WorkOrderCountsByStatus WorkOrderCountsByStatus { get { 
						return this_schema.__WorkOrderCountsByStatus; } }
 				public SchemaClass.DBI_WorkOrderEndDateHistogram WorkOrderEndDateHistogram { get { 
						return this_schema.__WorkOrderEndDateHistogram; } }
 				public SchemaClass.DBI_WorkOrderExtras WorkOrderExtras { get { 
						return this_schema.__WorkOrderExtras; } }
 				public SchemaClass.DBI_PMGenerationDetail PMGenerationDetail { get { 
						return this_schema.__PMGenerationDetail; } }
 				public SchemaClass.DBI_ScheduledWorkOrder ScheduledWorkOrder { get { 
						return this_schema.__ScheduledWorkOrder; } }
 				public SchemaClass.DBI_WorkOrderStateTransition WorkOrderStateTransition { get { 
						return this_schema.__WorkOrderStateTransition; } }
 				public SchemaClass.DBI_WorkOrderStateHistoryReport WorkOrderStateHistoryReport { get { 
						return this_schema.__WorkOrderStateHistoryReport; } }
 				public SchemaClass.DBI_WorkOrderPurchaseOrder WorkOrderPurchaseOrder { get { 
						return this_schema.__WorkOrderPurchaseOrder; } }
 				public SchemaClass.DBI_WorkOrderPurchaseOrderLinkage WorkOrderPurchaseOrderLinkage { get { 
						return this_schema.__WorkOrderPurchaseOrderLinkage; } }
 				public SchemaClass.DBI_WorkOrderLinkedPurchaseOrdersTreeview WorkOrderLinkedPurchaseOrdersTreeview { get { 
						return this_schema.__WorkOrderLinkedPurchaseOrdersTreeview; } }
 				public SchemaClass.DBI_PurchaseOrderLinkedWorkOrdersTreeview PurchaseOrderLinkedWorkOrdersTreeview { get { 
						return this_schema.__PurchaseOrderLinkedWorkOrdersTreeview; } }
 				/// <summary>
 				/// Same pass-through pattern as RequestSequenceCounter. The accessor gives no way
 				/// to advance the counter itself, only to reach the object.
 				/// </summary>
 				public SchemaClass.DBI_WorkOrderSequenceCounter WorkOrderSequenceCounter { get { 
						return this_schema.__WorkOrderSequenceCounter; } }
 				public SchemaClass.DBI_NonLoopedWorkOrderTemplates NonLoopedWorkOrderTemplates { get { 
						return this_schema.__NonLoopedWorkOrderTemplates; } }
 				/// <summary>
 				/// The template entries mirror the work-order entries, for example
 				/// WorkOrderTemplateItems beside WorkOrderItems. Each still has its own field and
 				/// type, so a template getter and its work-order counterpart never return the same
 				/// object through this accessor.
 				/// </summary>
 				public SchemaClass.DBI_DemandTemplate DemandTemplate { get { 
						return this_schema.__DemandTemplate; } }
 				public SchemaClass.DBI_WorkOrderTemplateContainment WorkOrderTemplateContainment { get { 
						return this_schema.__WorkOrderTemplateContainment; } }
 				public SchemaClass.DBI_WorkOrderTemplateInside WorkOrderTemplateInside { get { 
						return this_schema.__WorkOrderTemplateInside; } }
 				public SchemaClass.DBI_WorkOrderTemplateInsideTreeView WorkOrderTemplateInsideTreeView { get { 
						return this_schema.__WorkOrderTemplateInsideTreeView; } }
 				public SchemaClass.DBI_DemandLaborInsideTemplate DemandLaborInsideTemplate { get { 
						return this_schema.__DemandLaborInsideTemplate; } }
 				public SchemaClass.DBI_DemandOtherWorkInsideTemplate DemandOtherWorkInsideTemplate { get { 
						return this_schema.__DemandOtherWorkInsideTemplate; } }
 				public SchemaClass.DBI_WorkOrderTemplateItems WorkOrderTemplateItems { get { 
						return this_schema.__WorkOrderTemplateItems; } }
 				public SchemaClass.DBI_WorkOrderTemplateItemsTreeView WorkOrderTemplateItemsTreeView { get { 
						return this_schema.__WorkOrderTemplateItemsTreeView; } }
 				public SchemaClass.DBI_WorkOrderTemplateStorage WorkOrderTemplateStorage { get { 
						return this_schema.__WorkOrderTemplateStorage; } }
 				public SchemaClass.DBI_WorkOrderTemplateStorageTreeView WorkOrderTemplateStorageTreeView { get { 
						return this_schema.__WorkOrderTemplateStorageTreeView; } }
 				public SchemaClass.DBI_DemandItemTemplate DemandItemTemplate { get { 
						return this_schema.__DemandItemTemplate; } }
 				public SchemaClass.DBI_WorkOrderTemplateOutside WorkOrderTemplateOutside { get { 
						return this_schema.__WorkOrderTemplateOutside; } }
 				public SchemaClass.DBI_WorkOrderTemplateOutsideTreeView WorkOrderTemplateOutsideTreeView { get { 
						return this_schema.__WorkOrderTemplateOutsideTreeView; } }
 				public SchemaClass.DBI_WorkOrderTemplateMiscellaneous WorkOrderTemplateMiscellaneous { get { 
						return this_schema.__WorkOrderTemplateMiscellaneous; } }
 				public SchemaClass.DBI_WorkOrderTemplateMiscellaneousTreeView WorkOrderTemplateMiscellaneousTreeView { get { 
						return this_schema.__WorkOrderTemplateMiscellaneousTreeView; } }
 				public SchemaClass.DBI_DemandMiscellaneousWorkOrderCostTemplate DemandMiscellaneousWorkOrderCostTemplate { get { 
						return this_schema.__DemandMiscellaneousWorkOrderCostTemplate; } }
 				public SchemaClass.DBI_WorkOrderTemplateReport WorkOrderTemplateReport { get { 
						return this_schema.__WorkOrderTemplateReport; } }
 				public SchemaClass.DBI_WorkOrderTemplatePurchaseOrderTemplate WorkOrderTemplatePurchaseOrderTemplate { get { 
						return this_schema.__WorkOrderTemplatePurchaseOrderTemplate; } }
 				public SchemaClass.DBI_WorkOrderTemplateWithContainers WorkOrderTemplateWithContainers { get { 
						return this_schema.__WorkOrderTemplateWithContainers; } }
 				public SchemaClass.DBI_WorkOrderTemplatePurchaseOrderTemplateLinkage WorkOrderTemplatePurchaseOrderTemplateLinkage { get { 
						return this_schema.__WorkOrderTemplatePurchaseOrderTemplateLinkage; } }
 				public SchemaClass.DBI_WorkOrderTemplatePurchaseOrderTemplateView WorkOrderTemplatePurchaseOrderTemplateView { get { 
						return this_schema.__WorkOrderTemplatePurchaseOrderTemplateView; } }
 				public SchemaClass.DBI_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview { get { 
						return this_schema.__WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview; } }
 				public SchemaClass.DBI_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview { get { 
						return this_schema.__PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview; } }
 				/// <summary>
 				/// Contact, location, schedule, meter and unit entries follow. Their order here has
 				/// no effect, because no getter reads another property or shares local state.
 				/// </summary>
 				public SchemaClass.DBI_ContactReport ContactReport { get { 
						return this_schema.__ContactReport; } }
 				public SchemaClass.DBI_UnitRelatedContact UnitRelatedContact { get { 
						return this_schema.__UnitRelatedContact; } }
 				public SchemaClass.DBI_Relationship Relationship { get { 
						return this_schema.__Relationship; } }
 				public SchemaClass.DBI_ContactFunctions ContactFunctions { get { 
						return this_schema.__ContactFunctions; } }
 				/// <summary>
 				/// Returns the schema's object for this entry as it stands. The accessor reads no
 				/// status value and makes no database call before returning.
 				/// </summary>
 				public SchemaClass.DBI_DatabaseStatus DatabaseStatus { get { 
						return this_schema.__DatabaseStatus; } }
 				public SchemaClass.DBI_LocationReport LocationReport { get { 
						return this_schema.__LocationReport; } }
 				public SchemaClass.DBI_LocationDerivations LocationDerivations { get { 
						return this_schema.__LocationDerivations; } }
 				public SchemaClass.DBI_LocationAndContainers LocationAndContainers { get { 
						return this_schema.__LocationAndContainers; } }
 				public SchemaClass.DBI_ActiveTemporaryStorageWithItemAssignments ActiveTemporaryStorageWithItemAssignments { get { 
						return this_schema.__ActiveTemporaryStorageWithItemAssignments; } }
 				/// <summary>
 				/// The schedule and meter entries below, like all others, need no setup call; they
 				/// are ready as soon as the accessor wraps a schema whose fields hold these
 				/// objects.
 				/// </summary>
 				public SchemaClass.DBI_Periodicity Periodicity { get { 
						return this_schema.__Periodicity; } }
 				public SchemaClass.DBI_Schedule Schedule { get { 
						return this_schema.__Schedule; } }
 				public SchemaClass.DBI_MeterClass MeterClass { get { 
						return this_schema.__MeterClass; } }
 				public SchemaClass.DBI_MaintenanceTimingReport MaintenanceTimingReport { get { 
						return this_schema.__MaintenanceTimingReport; } }
 				public SchemaClass.DBI_ScheduledWorkOrderReport ScheduledWorkOrderReport { get { 
						return this_schema.__ScheduledWorkOrderReport; } }
 				public SchemaClass.DBI_Meter Meter { get { 
						return this_schema.__Meter; } }
 				public SchemaClass.DBI_PMInitializingGenerationDetail PMInitializingGenerationDetail { get { 
						return this_schema.__PMInitializingGenerationDetail; } }
 				public SchemaClass.DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation PMGenerationDetailAndScheduledWorkOrderAndLocation { get { 
						return this_schema.__PMGenerationDetailAndScheduledWorkOrderAndLocation; } }
 				public SchemaClass.DBI_PMGenerationDetailAndContainers PMGenerationDetailAndContainers { get { 
						return this_schema.__PMGenerationDetailAndContainers; } }
 				public SchemaClass.DBI_CommittedPMGenerationDetailAndPMGenerationBatch CommittedPMGenerationDetailAndPMGenerationBatch { get { 
						return this_schema.__CommittedPMGenerationDetailAndPMGenerationBatch; } }
 				public SchemaClass.DBI_CommittedPMGenerationDetailAndBatches CommittedPMGenerationDetailAndBatches { get { 
						return this_schema.__CommittedPMGenerationDetailAndBatches; } }
 				public SchemaClass.DBI_MaintenanceForecastReport MaintenanceForecastReport { get { 
						return this_schema.__MaintenanceForecastReport; } }
 				public SchemaClass.DBI_ExistingAndForecastResources ExistingAndForecastResources { get { 
						return this_schema.__ExistingAndForecastResources; } }
 				/// <summary>
 				/// The resolved-template entry is reached like any base entry. Whatever resolution
 				/// its name implies belongs to the returned object, not to this getter.
 				/// </summary>
 				public SchemaClass.DBI_ResolvedWorkOrderTemplate ResolvedWorkOrderTemplate { get { 
						return this_schema.__ResolvedWorkOrderTemplate; } }
 				public SchemaClass.DBI_UnitRelatedUnit UnitRelatedUnit { get { 
						return this_schema.__UnitRelatedUnit; } }
 				public SchemaClass.DBI_UnitRelatedRecords UnitRelatedRecords { get { 
						return this_schema.__UnitRelatedRecords; } }
 				public SchemaClass.DBI_UnitRelatedRecordsContainment UnitRelatedRecordsContainment { get { 
						return this_schema.__UnitRelatedRecordsContainment; } }
 				public SchemaClass.DBI_ContactRelatedRecords ContactRelatedRecords { get { 
						return this_schema.__ContactRelatedRecords; } }
 				public SchemaClass.DBI_ContactRelatedRecordsContainment ContactRelatedRecordsContainment { get { 
						return this_schema.__ContactRelatedRecordsContainment; } }
 				public SchemaClass.DBI_UnitCategory UnitCategory { get { 
						return this_schema.__UnitCategory; } }
 				public SchemaClass.DBI_Ownership Ownership { get { 
						return this_schema.__Ownership; } }
 				public SchemaClass.DBI_AssetCode AssetCode { get { 
						return this_schema.__AssetCode; } }
 				public SchemaClass.DBI_SystemCode SystemCode { get { 
						return this_schema.__SystemCode; } }
 				public SchemaClass.DBI_UnitUsage UnitUsage { get { 
						return this_schema.__UnitUsage; } }
 				/// <summary>
 				/// Attachment is returned as a reference, not a snapshot. State changed through one
 				/// caller's result is visible to every other caller reaching the same field.
 				/// </summary>
 				public SchemaClass.DBI_Attachment Attachment { get { 
						return this_schema.__Attachment; } }
 				public SchemaClass.DBI_SparePart SparePart { get { 
						return this_schema.__SparePart; } }
 				public SchemaClass.DBI_Specification Specification { get { 
						return this_schema.__Specification; } }
 				public SchemaClass.DBI_SpecificationForm SpecificationForm { get { 
						return this_schema.__SpecificationForm; } }
 				public SchemaClass.DBI_SpecificationFormField SpecificationFormField { get { 
						return this_schema.__SpecificationFormField; } }
 				public SchemaClass.DBI_SpecificationData SpecificationData { get { 
						return this_schema.__SpecificationData; } }
 				public SchemaClass.DBI_UnitReport UnitReport { get { 
						return this_schema.__UnitReport; } }
 				public SchemaClass.DBI_UnitServiceContract UnitServiceContract { get { 
						return this_schema.__UnitServiceContract; } }
 				public SchemaClass.DBI_ServiceContract ServiceContract { get { 
						return this_schema.__ServiceContract; } }
 				public SchemaClass.DBI_MeterReading MeterReading { get { 
						return this_schema.__MeterReading; } }
 				public SchemaClass.DBI_MeterAndReadingVariants MeterAndReadingVariants { get { 
						return this_schema.__MeterAndReadingVariants; } }
 				public SchemaClass.DBI_WorkOrderMeterTreeView WorkOrderMeterTreeView { get { 
						return this_schema.__WorkOrderMeterTreeView; } }
 				public SchemaClass.DBI_VendorCategory VendorCategory { get { 
						// This is the last TAccessor entry. Adding one means a matching field on
						// SchemaClass plus a getter here of exactly that field's type, placed
						// anywhere in the list.
						return this_schema.__VendorCategory; } }
			};
			public partial struct VAccessor {
				/// <summary>
				/// Holds the only state the struct keeps. Because it is a reference, every copy of
				/// a VAccessor shares one schema object. The constructor is the only shown place
				/// that sets it.
				/// </summary>
				private SchemaClass this_schema;
				/// <summary>
				/// Stores the schema without validating it. Passing null gives an accessor whose
				/// properties each throw NullReferenceException when called, not at construction.
				/// </summary>
				public VAccessor(SchemaClass this_schema) {
					// The this. qualifier is required because the parameter has the same name as
					// the field. Without it the statement would assign the parameter to itself and
					// leave the field at its default of null.
					this.this_schema = this_schema;
				}
				/// <summary>
				/// VAccessor properties all return the single type DBI_Variable, unlike TAccessor,
				/// where each property has its own nested type. The compiler therefore cannot tell
				/// one variable from another, and using the wrong property where another is meant
				/// still compiles. Each backing field uses a V prefix after the underscores, so
				/// DBVersion maps to __VDBVersion.
				/// </summary>
				public DBI_Variable DBVersion { get { return this_schema.__VDBVersion; } }
				public DBI_Variable DBServerVersion { get { return this_schema.__VDBServerVersion; } }
				/// <summary>
				/// The three minimum entries are separate variables. This accessor compares nothing
				/// and returns only the variable objects, so any check of one value against another
				/// happens in the caller.
				/// </summary>
				public DBI_Variable MinMBAppVersion { get { return this_schema.__VMinMBAppVersion; } }
				public DBI_Variable MinAReqAppVersion { get { return this_schema.__VMinAReqAppVersion; } }
				public DBI_Variable MinMBRemoteAppVersion { get { return this_schema.__VMinMBRemoteAppVersion; } }
				/// <summary>
				/// Like the other contact-ID entries below, this returns the variable object
				/// itself, not the stored identifier. The caller reads the value through the
				/// returned DBI_Variable.
				/// </summary>
				public DBI_Variable CompanyLocationID { get { return this_schema.__VCompanyLocationID; } }
				public DBI_Variable NewsURL { get { return this_schema.__VNewsURL; } }
				public DBI_Variable OrganizationName { get { return this_schema.__VOrganizationName; } }
				public DBI_Variable CompanyLogo { get { return this_schema.__VCompanyLogo; } }
				/// <summary>
				/// The report-font entries come in pairs: a base value and a fixed-width value.
				/// Each pair is two distinct fields, so setting one through its variable leaves its
				/// partner as it was.
				/// </summary>
				public DBI_Variable ReportFont { get { return this_schema.__VReportFont; } }
				public DBI_Variable ReportFontFixedWidth { get { return this_schema.__VReportFontFixedWidth; } }
				/// <summary>
				/// Size and fixed-width size are separate variables. Changing the getter for one
				/// does not redirect the other.
				/// </summary>
				public DBI_Variable ReportFontSize { get { return this_schema.__VReportFontSize; } }
				public DBI_Variable ReportFontSizeFixedWidth { get { return this_schema.__VReportFontSizeFixedWidth; } }
				public DBI_Variable BarCodeSymbology { get { return this_schema.__VBarCodeSymbology; } }
				/// <summary>
				/// The interval and since-date entries are two independent variables. The accessor
				/// does not derive one from the other or check that they agree.
				/// </summary>
				public DBI_Variable ActiveFilterInterval { get { return this_schema.__VActiveFilterInterval; } }
				public DBI_Variable ActiveFilterSinceDate { get { return this_schema.__VActiveFilterSinceDate; } }
				public DBI_Variable HiddenFeatures { get { return this_schema.__VHiddenFeatures; } }
				/// <summary>
				/// The sequence and its format are separate variables, a pattern repeated for WR
				/// and WO below. The accessor never combines a counter with its format string; any
				/// combining is left to the caller.
				/// </summary>
				public DBI_Variable POSequence { get { return this_schema.__VPOSequence; } }
				public DBI_Variable POSequenceFormat { get { return this_schema.__VPOSequenceFormat; } }
				public DBI_Variable BillingContactID { get { return this_schema.__VBillingContactID; } }
				public DBI_Variable PurchaserContactID { get { return this_schema.__VPurchaserContactID; } }
				/// <summary>
				/// The PO form entries, like every property here, return the same object on each
				/// call for as long as the schema field is unchanged.
				/// </summary>
				public DBI_Variable POFormAdditionalBlankLines { get { return this_schema.__VPOFormAdditionalBlankLines; } }
				public DBI_Variable POFormAdditionalInformation { get { return this_schema.__VPOFormAdditionalInformation; } }
				public DBI_Variable POInvoiceContactID { get { return this_schema.__VPOInvoiceContactID; } }
				public DBI_Variable POFormTitle { get { return this_schema.__VPOFormTitle; } }
				/// <summary>
				/// Same sequence-and-format split as POSequence, with the backing fields
				/// __VWRSequence and __VWRSequenceFormat.
				/// </summary>
				public DBI_Variable WRSequence { get { return this_schema.__VWRSequence; } }
				public DBI_Variable WRSequenceFormat { get { return this_schema.__VWRSequenceFormat; } }
				public DBI_Variable WOSequence { get { return this_schema.__VWOSequence; } }
				public DBI_Variable WOSequenceFormat { get { return this_schema.__VWOSequenceFormat; } }
				public DBI_Variable WODefaultDuration { get { return this_schema.__VWODefaultDuration; } }
				/// <summary>
				/// Returns the variable object, not a flag value. Nothing in this accessor reads it
				/// or acts on it before returning.
				/// </summary>
				public DBI_Variable ManageRequestStates { get { return this_schema.__VManageRequestStates; } }
				public DBI_Variable CopyWSHCommentToRSH { get { return this_schema.__VCopyWSHCommentToRSH; } }
				/// <summary>
				/// This is the last VAccessor entry. A new variable needs a V-prefixed field on
				/// SchemaClass plus a getter here returning DBI_Variable.
				/// </summary>
				public DBI_Variable WOFormAdditionalBlankLines { get { return this_schema.__VWOFormAdditionalBlankLines; } }
			};
		}
	}
}
