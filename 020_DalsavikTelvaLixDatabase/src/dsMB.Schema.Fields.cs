/*
 * Declares the private storage of the nested class dsMB.SchemaClass, which derives from
 * DBI_Database inside the XAFDataSet-derived dsMB. It holds a long block of fields typed DBI_ plus
 * a stem, a TAccessor field, a block of DBI_Variable fields, and a VAccessor field. None of these
 * fields has an initializer and the file defines no constructor or method, so each field is null
 * in a new SchemaClass until code in SchemaClass assigns it. Because every field is private, only
 * SchemaClass and types nested in it can refer to them by name.
 */
using System.Reflection;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	public partial
	class
	dsMB : XAFDataSet {
		[Invariant]
		public partial
		class	SchemaClass : DBI_Database
		{
			/// <summary>
			/// This field and the 292 that follow it, through __VendorCategory, all keep one naming
			/// rule: the name is two underscores plus a stem, and the type is DBI_ plus the same
			/// stem. For example, __Location has type DBI_Location and
			/// __WorkOrderTemplateInsideTreeView has type DBI_WorkOrderTemplateInsideTreeView, so a
			/// field's type can be read from its name. Like every field here, it has no initializer
			/// and stays null until SchemaClass assigns it, so code that reads one of these fields
			/// before that assignment gets a null reference.
			/// </summary>
			private DBI_Location __Location;
			private DBI_BackupFileName __BackupFileName;
			private DBI_Session __Session;
			private DBI_UserMessageKey __UserMessageKey;
			private DBI_UserMessageTranslation __UserMessageTranslation;
			private DBI_Permission __Permission;
			private DBI_Principal __Principal;
			private DBI_Role __Role;
			private DBI_User __User;
			private DBI_UserRole __UserRole;
			private DBI_UserPermission __UserPermission;
			private DBI_License __License;
			private DBI_DatabaseHistory __DatabaseHistory;
			private DBI_Settings __Settings;
			private DBI_SettingsName __SettingsName;
			private DBI_DefaultSettings __DefaultSettings;
			private DBI_SettingsAdministration __SettingsAdministration;
			private DBI_CustomRole __CustomRole;
			private DBI_Contact __Contact;
			private DBI_ServiceConfiguration __ServiceConfiguration;
			private DBI_PrincipalExtraInformation __PrincipalExtraInformation;
			private DBI_SecurityRoleAndUserRoleReport __SecurityRoleAndUserRoleReport;
			private DBI_SingleRecordNoDataTable __SingleRecordNoDataTable;
			/// <summary>
			/// From here, the stems are mostly run together by shared prefixes, such as the Actual,
			/// Demand, Item, POLine and Receive groups that follow. The two-underscore and DBI_
			/// stem rule still holds for each field, so a field added to a group keeps its type and
			/// name aligned only if both use the same stem.
			/// </summary>
			private DBI_CostCenter __CostCenter;
			private DBI_AccountingTransaction __AccountingTransaction;
			private DBI_AccountingTransactionsAndReversals __AccountingTransactionsAndReversals;
			private DBI_AccountingTransactionVariants __AccountingTransactionVariants;
			private DBI_ActualItem __ActualItem;
			private DBI_ActualLaborInside __ActualLaborInside;
			private DBI_ActualLaborOutsideNonPO __ActualLaborOutsideNonPO;
			private DBI_ActualLaborOutsidePO __ActualLaborOutsidePO;
			private DBI_ActualMiscellaneousWorkOrderCost __ActualMiscellaneousWorkOrderCost;
			private DBI_ActualOtherWorkInside __ActualOtherWorkInside;
			private DBI_ActualOtherWorkOutsideNonPO __ActualOtherWorkOutsideNonPO;
			private DBI_ActualOtherWorkOutsidePO __ActualOtherWorkOutsidePO;
			private DBI_BillableRequestor __BillableRequestor;
			private DBI_Chargeback __Chargeback;
			private DBI_ChargebackLine __ChargebackLine;
			private DBI_ChargebackLineCategory __ChargebackLineCategory;
			private DBI_Demand __Demand;
			private DBI_DemandItem __DemandItem;
			private DBI_DemandLaborInside __DemandLaborInside;
			private DBI_DemandLaborOutside __DemandLaborOutside;
			private DBI_DemandMiscellaneousWorkOrderCost __DemandMiscellaneousWorkOrderCost;
			private DBI_DemandOtherWorkInside __DemandOtherWorkInside;
			private DBI_DemandOtherWorkOutside __DemandOtherWorkOutside;
			private DBI_Employee __Employee;
			private DBI_Item __Item;
			private DBI_ItemAdjustment __ItemAdjustment;
			private DBI_ItemAdjustmentCode __ItemAdjustmentCode;
			private DBI_ItemCountValue __ItemCountValue;
			private DBI_ItemCountValueVoid __ItemCountValueVoid;
			private DBI_ItemIssue __ItemIssue;
			private DBI_ItemIssueCode __ItemIssueCode;
			private DBI_ItemLocation __ItemLocation;
			private DBI_ItemTransfer __ItemTransfer;
			private DBI_LaborInside __LaborInside;
			private DBI_LaborOutside __LaborOutside;
			private DBI_Miscellaneous __Miscellaneous;
			private DBI_MiscellaneousWorkOrderCost __MiscellaneousWorkOrderCost;
			private DBI_OtherWorkInside __OtherWorkInside;
			private DBI_OtherWorkOutside __OtherWorkOutside;
			private DBI_POLine __POLine;
			private DBI_POLineItem __POLineItem;
			private DBI_POLineLabor __POLineLabor;
			private DBI_POLineMiscellaneous __POLineMiscellaneous;
			private DBI_POLineOtherWork __POLineOtherWork;
			private DBI_PurchaseOrder __PurchaseOrder;
			private DBI_ReceiveItemNonPO __ReceiveItemNonPO;
			private DBI_ReceiveItemPO __ReceiveItemPO;
			private DBI_ReceiveMiscellaneousPO __ReceiveMiscellaneousPO;
			private DBI_Requestor __Requestor;
			private DBI_Vendor __Vendor;
			private DBI_VoidCode __VoidCode;
			private DBI_WorkOrder __WorkOrder;
			private DBI_WorkOrderExpenseCategory __WorkOrderExpenseCategory;
			private DBI_AssignmentNotification __AssignmentNotification;
			private DBI_RequestStateHistory __RequestStateHistory;
			private DBI_RequestState __RequestState;
			private DBI_RequestAssignment __RequestAssignment;
			private DBI_WorkOrderStateHistory __WorkOrderStateHistory;
			private DBI_WorkOrderState __WorkOrderState;
			private DBI_WorkOrderAssignmentNotification __WorkOrderAssignmentNotification;
			private DBI_PurchaseOrderStateHistory __PurchaseOrderStateHistory;
			private DBI_PurchaseOrderState __PurchaseOrderState;
			private DBI_PurchaseOrderAssignment __PurchaseOrderAssignment;
			private DBI_AttentionStatus __AttentionStatus;
			private DBI_RequestAssignee __RequestAssignee;
			private DBI_RequestAssigneeStatistics __RequestAssigneeStatistics;
			private DBI_WorkOrderAssignee __WorkOrderAssignee;
			private DBI_WorkOrderAssigneeStatistics __WorkOrderAssigneeStatistics;
			private DBI_PurchaseOrderAssignee __PurchaseOrderAssignee;
			private DBI_PurchaseOrderAssigneeStatistics __PurchaseOrderAssigneeStatistics;
			private DBI_ExternalTag __ExternalTag;
			private DBI_Request __Request;
			private DBI_PermanentItemLocation __PermanentItemLocation;
			private DBI_ActualItemLocation __ActualItemLocation;
			private DBI_RelativeLocation __RelativeLocation;
			private DBI_ItemPrice __ItemPrice;
			private DBI_TemporaryItemLocation __TemporaryItemLocation;
			private DBI_TemplateItemLocation __TemplateItemLocation;
			private DBI_TemporaryStorage __TemporaryStorage;
			private DBI_RationalizedInventoryActivityDeltas __RationalizedInventoryActivityDeltas;
			private DBI_ItemCategory __ItemCategory;
			private DBI_UnitOfMeasure __UnitOfMeasure;
			private DBI_ItemActivity __ItemActivity;
			private DBI_ItemActivityReport __ItemActivityReport;
			private DBI_ItemLocationReport __ItemLocationReport;
			private DBI_ItemPricing __ItemPricing;
			private DBI_ItemReceiving __ItemReceiving;
			private DBI_ItemRestocking __ItemRestocking;
			private DBI_ItemRestockingReport __ItemRestockingReport;
			private DBI_WorkOrderTemplate __WorkOrderTemplate;
			private DBI_LocationDerivationsAndItemLocations __LocationDerivationsAndItemLocations;
			private DBI_PermanentStorage __PermanentStorage;
			private DBI_PlainRelativeLocation __PlainRelativeLocation;
			private DBI_PostalAddress __PostalAddress;
			private DBI_TemplateTemporaryStorage __TemplateTemporaryStorage;
			private DBI_Unit __Unit;
			private DBI_ItemLocationContainment __ItemLocationContainment;
			private DBI_LocationContainment __LocationContainment;
			private DBI_ItemLocationAndContainers __ItemLocationAndContainers;
			private DBI_PurchaseOrderTemplate __PurchaseOrderTemplate;
			private DBI_ShippingMode __ShippingMode;
			private DBI_PaymentTerm __PaymentTerm;
			private DBI_PurchaseOrderCategory __PurchaseOrderCategory;
			private DBI_Project __Project;
			private DBI_PurchaseOrderTemplateReport __PurchaseOrderTemplateReport;
			/// <summary>
			/// The POLine…Template fields below reuse the stems of the POLine fields declared
			/// above, with Template appended. Each still has its own DBI_ type with that longer
			/// stem, so __POLineItem and __POLineItemTemplate have different types, DBI_POLineItem
			/// and DBI_POLineItemTemplate.
			/// </summary>
			private DBI_POLineTemplate __POLineTemplate;
			private DBI_PurchaseOrderTemplateLine __PurchaseOrderTemplateLine;
			private DBI_POLineItemTemplate __POLineItemTemplate;
			private DBI_POLineLaborTemplate __POLineLaborTemplate;
			private DBI_POLineMiscellaneousTemplate __POLineMiscellaneousTemplate;
			private DBI_POLineOtherWorkTemplate __POLineOtherWorkTemplate;
			private DBI_DemandLaborOutsideTemplate __DemandLaborOutsideTemplate;
			private DBI_DemandOtherWorkOutsideTemplate __DemandOtherWorkOutsideTemplate;
			private DBI_Receipt __Receipt;
			private DBI_PurchaseOrderAssigneeProspect __PurchaseOrderAssigneeProspect;
			private DBI_WorkOrderAssigneeProspect __WorkOrderAssigneeProspect;
			private DBI_WorkOrderPurchaseOrderView __WorkOrderPurchaseOrderView;
			private DBI_PurchaseOrdersWithAssignments __PurchaseOrdersWithAssignments;
			private DBI_PurchaseOrderAssignmentReport __PurchaseOrderAssignmentReport;
			private DBI_PurchaseOrderFormReport __PurchaseOrderFormReport;
			private DBI_PurchaseOrderAssignmentByAssignee __PurchaseOrderAssignmentByAssignee;
			private DBI_PurchaseOrderLine __PurchaseOrderLine;
			private DBI_WorkOrderExpenseModelEntry __WorkOrderExpenseModelEntry;
			private DBI_PurchaseOrderExtras __PurchaseOrderExtras;
			private DBI_PurchaseOrderStateTransition __PurchaseOrderStateTransition;
			private DBI_PurchaseOrderStateHistoryStatus __PurchaseOrderStateHistoryStatus;
			private DBI_PurchaseOrderStateHistoryReport __PurchaseOrderStateHistoryReport;
			private DBI_PurchaseOrderSequenceCounter __PurchaseOrderSequenceCounter;
			private DBI_ReceiptActivity __ReceiptActivity;
			private DBI_ReceivingReport __ReceivingReport;
			private DBI_Trade __Trade;
			private DBI_ReceiptReport __ReceiptReport;
			private DBI_ActiveRequestAgeHistogram __ActiveRequestAgeHistogram;
			private DBI_RequestedWorkOrder __RequestedWorkOrder;
			private DBI_ActiveRequestor __ActiveRequestor;
			private DBI_AssignedActiveRequestAgeHistogram __AssignedActiveRequestAgeHistogram;
			private DBI_AssignedRequestCountsByPriority __AssignedRequestCountsByPriority;
			private DBI_RequestPriority __RequestPriority;
			private DBI_AssignedRequestCountsByStatus __AssignedRequestCountsByStatus;
			private DBI_RequestStateHistoryStatus __RequestStateHistoryStatus;
			private DBI_ManageRequestTransition __ManageRequestTransition;
			private DBI_AccessCode __AccessCode;
			private DBI_EmailRequest __EmailRequest;
			private DBI_RequestAssigneeProspect __RequestAssigneeProspect;
			private DBI_RequestsWithAssignments __RequestsWithAssignments;
			private DBI_RequestAssignmentReport __RequestAssignmentReport;
			private DBI_RequestReport __RequestReport;
			private DBI_RequestAssignmentByAssignee __RequestAssignmentByAssignee;
			private DBI_RequestCountsByPriority __RequestCountsByPriority;
			private DBI_RequestCountsByStatus __RequestCountsByStatus;
			private DBI_RequestExtras __RequestExtras;
			private DBI_RequestStateTransition __RequestStateTransition;
			private DBI_RequestStateHistoryReport __RequestStateHistoryReport;
			private DBI_RequestSequenceCounter __RequestSequenceCounter;
			private DBI_EmailPart __EmailPart;
			private DBI_ServiceLog __ServiceLog;
			private DBI_RequestAcknowledgement __RequestAcknowledgement;
			private DBI_AssignedWorkOrderCountsByStatus __AssignedWorkOrderCountsByStatus;
			private DBI_WorkOrderAssignment __WorkOrderAssignment;
			private DBI_WorkOrderStateHistoryStatus __WorkOrderStateHistoryStatus;
			private DBI_AssignedWorkOrderCountsByPriority __AssignedWorkOrderCountsByPriority;
			private DBI_WorkOrderPriority __WorkOrderPriority;
			private DBI_AssignedWorkOrderEndDateHistogram __AssignedWorkOrderEndDateHistogram;
			private DBI_ChargebackFormReport __ChargebackFormReport;
			private DBI_ChargebackActivity __ChargebackActivity;
			private DBI_CloseCode __CloseCode;
			private DBI_DemandWorkOrderExpenseModelEntry __DemandWorkOrderExpenseModelEntry;
			private DBI_DemandLaborOutsideActivity __DemandLaborOutsideActivity;
			private DBI_DemandOtherWorkOutsideActivity __DemandOtherWorkOutsideActivity;
			private DBI_WorkOrderInside __WorkOrderInside;
			private DBI_WorkOrderInsideTreeView __WorkOrderInsideTreeView;
			private DBI_WorkOrderExpenseModel __WorkOrderExpenseModel;
			private DBI_WorkOrderItems __WorkOrderItems;
			private DBI_WorkOrderItemsTreeView __WorkOrderItemsTreeView;
			private DBI_WorkOrderTemporaryStorage __WorkOrderTemporaryStorage;
			private DBI_WorkOrderTemporaryStorageTreeView __WorkOrderTemporaryStorageTreeView;
			private DBI_WorkOrderMiscellaneous __WorkOrderMiscellaneous;
			private DBI_WorkOrderMiscellaneousTreeView __WorkOrderMiscellaneousTreeView;
			private DBI_WorkOrderOutside __WorkOrderOutside;
			private DBI_WorkOrderOutsideTreeView __WorkOrderOutsideTreeView;
			private DBI_WorkCategory __WorkCategory;
			private DBI_PMGenerationBatch __PMGenerationBatch;
			private DBI_WorkOrderAssignmentAll __WorkOrderAssignmentAll;
			private DBI_WorkOrderAssignmentReport __WorkOrderAssignmentReport;
			private DBI_WorkOrderFormReport __WorkOrderFormReport;
			private DBI_WorkOrderAssignmentByAssignee __WorkOrderAssignmentByAssignee;
			private DBI_WorkOrderAssignmentAndUnassignedWorkOrder __WorkOrderAssignmentAndUnassignedWorkOrder;
			private DBI_WorkOrderCountsByPriority __WorkOrderCountsByPriority;
			private DBI_WorkOrderCountsByStatus __WorkOrderCountsByStatus;
			private DBI_WorkOrderEndDateHistogram __WorkOrderEndDateHistogram;
			private DBI_WorkOrderExtras __WorkOrderExtras;
			private DBI_PMGenerationDetail __PMGenerationDetail;
			private DBI_ScheduledWorkOrder __ScheduledWorkOrder;
			private DBI_WorkOrderStateTransition __WorkOrderStateTransition;
			private DBI_WorkOrderStateHistoryReport __WorkOrderStateHistoryReport;
			private DBI_WorkOrderPurchaseOrder __WorkOrderPurchaseOrder;
			private DBI_WorkOrderPurchaseOrderLinkage __WorkOrderPurchaseOrderLinkage;
			private DBI_WorkOrderLinkedPurchaseOrdersTreeview __WorkOrderLinkedPurchaseOrdersTreeview;
			private DBI_PurchaseOrderLinkedWorkOrdersTreeview __PurchaseOrderLinkedWorkOrdersTreeview;
			private DBI_WorkOrderSequenceCounter __WorkOrderSequenceCounter;
			private DBI_NonLoopedWorkOrderTemplates __NonLoopedWorkOrderTemplates;
			private DBI_DemandTemplate __DemandTemplate;
			private DBI_WorkOrderTemplateContainment __WorkOrderTemplateContainment;
			private DBI_WorkOrderTemplateInside __WorkOrderTemplateInside;
			private DBI_WorkOrderTemplateInsideTreeView __WorkOrderTemplateInsideTreeView;
			private DBI_DemandLaborInsideTemplate __DemandLaborInsideTemplate;
			private DBI_DemandOtherWorkInsideTemplate __DemandOtherWorkInsideTemplate;
			private DBI_WorkOrderTemplateItems __WorkOrderTemplateItems;
			private DBI_WorkOrderTemplateItemsTreeView __WorkOrderTemplateItemsTreeView;
			private DBI_WorkOrderTemplateStorage __WorkOrderTemplateStorage;
			private DBI_WorkOrderTemplateStorageTreeView __WorkOrderTemplateStorageTreeView;
			private DBI_DemandItemTemplate __DemandItemTemplate;
			private DBI_WorkOrderTemplateOutside __WorkOrderTemplateOutside;
			private DBI_WorkOrderTemplateOutsideTreeView __WorkOrderTemplateOutsideTreeView;
			private DBI_WorkOrderTemplateMiscellaneous __WorkOrderTemplateMiscellaneous;
			private DBI_WorkOrderTemplateMiscellaneousTreeView __WorkOrderTemplateMiscellaneousTreeView;
			private DBI_DemandMiscellaneousWorkOrderCostTemplate __DemandMiscellaneousWorkOrderCostTemplate;
			private DBI_WorkOrderTemplateReport __WorkOrderTemplateReport;
			private DBI_WorkOrderTemplatePurchaseOrderTemplate __WorkOrderTemplatePurchaseOrderTemplate;
			private DBI_WorkOrderTemplateWithContainers __WorkOrderTemplateWithContainers;
			private DBI_WorkOrderTemplatePurchaseOrderTemplateLinkage __WorkOrderTemplatePurchaseOrderTemplateLinkage;
			private DBI_WorkOrderTemplatePurchaseOrderTemplateView __WorkOrderTemplatePurchaseOrderTemplateView;
			private DBI_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview __WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview;
			private DBI_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview __PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview;
			private DBI_ContactReport __ContactReport;
			private DBI_UnitRelatedContact __UnitRelatedContact;
			private DBI_Relationship __Relationship;
			private DBI_ContactFunctions __ContactFunctions;
			private DBI_DatabaseStatus __DatabaseStatus;
			private DBI_LocationReport __LocationReport;
			private DBI_LocationDerivations __LocationDerivations;
			private DBI_LocationAndContainers __LocationAndContainers;
			private DBI_ActiveTemporaryStorageWithItemAssignments __ActiveTemporaryStorageWithItemAssignments;
			private DBI_Periodicity __Periodicity;
			private DBI_Schedule __Schedule;
			private DBI_MeterClass __MeterClass;
			private DBI_MaintenanceTimingReport __MaintenanceTimingReport;
			private DBI_ScheduledWorkOrderReport __ScheduledWorkOrderReport;
			private DBI_Meter __Meter;
			private DBI_PMInitializingGenerationDetail __PMInitializingGenerationDetail;
			private DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation __PMGenerationDetailAndScheduledWorkOrderAndLocation;
			private DBI_PMGenerationDetailAndContainers __PMGenerationDetailAndContainers;
			private DBI_CommittedPMGenerationDetailAndPMGenerationBatch __CommittedPMGenerationDetailAndPMGenerationBatch;
			private DBI_CommittedPMGenerationDetailAndBatches __CommittedPMGenerationDetailAndBatches;
			private DBI_MaintenanceForecastReport __MaintenanceForecastReport;
			private DBI_ExistingAndForecastResources __ExistingAndForecastResources;
			private DBI_ResolvedWorkOrderTemplate __ResolvedWorkOrderTemplate;
			private DBI_UnitRelatedUnit __UnitRelatedUnit;
			private DBI_UnitRelatedRecords __UnitRelatedRecords;
			private DBI_UnitRelatedRecordsContainment __UnitRelatedRecordsContainment;
			private DBI_ContactRelatedRecords __ContactRelatedRecords;
			private DBI_ContactRelatedRecordsContainment __ContactRelatedRecordsContainment;
			private DBI_UnitCategory __UnitCategory;
			private DBI_Ownership __Ownership;
			private DBI_AssetCode __AssetCode;
			private DBI_SystemCode __SystemCode;
			private DBI_UnitUsage __UnitUsage;
			private DBI_Attachment __Attachment;
			private DBI_SparePart __SparePart;
			private DBI_Specification __Specification;
			private DBI_SpecificationForm __SpecificationForm;
			private DBI_SpecificationFormField __SpecificationFormField;
			private DBI_SpecificationData __SpecificationData;
			private DBI_UnitReport __UnitReport;
			private DBI_UnitServiceContract __UnitServiceContract;
			private DBI_ServiceContract __ServiceContract;
			private DBI_MeterReading __MeterReading;
			private DBI_MeterAndReadingVariants __MeterAndReadingVariants;
			private DBI_WorkOrderMeterTreeView __WorkOrderMeterTreeView;
			private DBI_VendorCategory __VendorCategory;
			/// <summary>
			/// This field breaks both naming patterns around it: it has one leading underscore, and
			/// its type, TAccessor, does not repeat its name. It sits between the block of DBI_
			/// stem fields and the block of DBI_Variable fields, and it also starts as null.
			/// </summary>
			private TAccessor _T;
			/// <summary>
			/// This field and the 35 after it, through __VPmGenerateInterval, all share the single
			/// type DBI_Variable, so unlike the block above, the type does not change with the
			/// name. Each name is __V plus a stem. Some stems come in pairs that differ only by a
			/// Format suffix, for example __VPOSequence and __VPOSequenceFormat, __VWRSequence and
			/// __VWRSequenceFormat, and __VWOSequence and __VWOSequenceFormat, and each field of a
			/// pair is its own separate DBI_Variable reference.
			/// </summary>
			private DBI_Variable __VDBVersion;
			private DBI_Variable __VDBServerVersion;
			private DBI_Variable __VMinMBAppVersion;
			private DBI_Variable __VMinAReqAppVersion;
			private DBI_Variable __VMinMBRemoteAppVersion;
			private DBI_Variable __VCompanyLocationID;
			private DBI_Variable __VNewsURL;
			private DBI_Variable __VOrganizationName;
			private DBI_Variable __VCompanyLogo;
			private DBI_Variable __VReportFont;
			private DBI_Variable __VReportFontFixedWidth;
			private DBI_Variable __VReportFontSize;
			private DBI_Variable __VReportFontSizeFixedWidth;
			private DBI_Variable __VBarCodeSymbology;
			private DBI_Variable __VActiveFilterInterval;
			private DBI_Variable __VActiveFilterSinceDate;
			private DBI_Variable __VHiddenFeatures;
			/// <summary>
			/// __VPOSequence and __VPOSequenceFormat are declared next to each other as separate
			/// DBI_Variable fields. Assigning one does not set the other, so each needs its own
			/// assignment before it is read.
			/// </summary>
			private DBI_Variable __VPOSequence;
			private DBI_Variable __VPOSequenceFormat;
			private DBI_Variable __VBillingContactID;
			private DBI_Variable __VPurchaserContactID;
			private DBI_Variable __VPOFormAdditionalBlankLines;
			private DBI_Variable __VPOFormAdditionalInformation;
			private DBI_Variable __VPOInvoiceContactID;
			private DBI_Variable __VPOFormTitle;
			/// <summary>
			/// The WR and WO sequence fields that start here repeat the same Sequence and
			/// SequenceFormat pairing as the PO fields above. Each of these four names is a
			/// separate DBI_Variable field, and each is null until it is set.
			/// </summary>
			private DBI_Variable __VWRSequence;
			private DBI_Variable __VWRSequenceFormat;
			private DBI_Variable __VWOSequence;
			private DBI_Variable __VWOSequenceFormat;
			private DBI_Variable __VWODefaultDuration;
			private DBI_Variable __VManageRequestStates;
			private DBI_Variable __VCopyWSHCommentToRSH;
			private DBI_Variable __VWOFormAdditionalBlankLines;
			private DBI_Variable __VWOFormAdditionalInformation;
			private DBI_Variable __VPhonePrefix;
			private DBI_Variable __VPmGenerateInterval;
			/// <summary>
			/// vstruct is the last field declared. Its type is VAccessor, and its lowercase name
			/// without a leading underscore follows neither convention used by the fields above.
			/// Like them, it has no initializer, so it is null until SchemaClass assigns it.
			/// </summary>
			private VAccessor vstruct;
		}
	}
}
