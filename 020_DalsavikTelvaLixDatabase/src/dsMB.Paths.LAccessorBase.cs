/*
 * Gives typed, named access to path objects over a database schema description. Each property on
 * the TAccessor struct forwards straight to a path object that its `this_path` value already
 * holds. LAccessorBase keeps one DBI_Path and a nullable field for each link type. LAccessor,
 * built on that base, turns the fields into properties that create their link the first time it is
 * read. Every link an LAccessor creates receives the same BasePath and is then cached in its
 * field, so later reads return the same object. The object a caller gets therefore depends only on
 * the path passed to the constructor and on whether the property has been read before.
 */
using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0114 // Member hides inherited member; missing override keyword

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
    [Dalsavik.Libraries.Translation.Invariant()]
	public partial class dsMB : XAFDataSet {
		#region PathClass
        [Dalsavik.Libraries.Translation.Invariant()]
		public partial class PathClass {
			public partial struct TAccessor {
                /// <summary>
                /// Returns the object already stored in `this_path.__pSpecificationForm`. Unlike
                /// the LAccessor properties below, nothing is created, checked or cached here. Each
                /// read hands back whatever that field holds at that moment, including null if it
                /// was never set.
                /// </summary>
                public dsMB.PathClass.PathToSpecificationFormRow SpecificationForm { get {return this_path.__pSpecificationForm;}}

                /// <summary>
                /// Same forwarding as SpecificationForm, reading `__pSpecificationFormField`. No
                /// allocation or lazy step happens on this path.
                /// </summary>
                public dsMB.PathClass.PathToSpecificationFormFieldRow SpecificationFormField { get {return this_path.__pSpecificationFormField;}}

                /// <summary>
                /// Forwards to `__pSpecificationData` on the struct's path value. Because TAccessor
                /// is a struct, a copy of it still reads the same `this_path` reference it was
                /// built with.
                /// </summary>
                public dsMB.PathClass.PathToSpecificationDataRow SpecificationData { get {return this_path.__pSpecificationData;}}

                /// <summary>
                /// Forwards to `__pUnitReport`. Repeated reads return the same object only as long
                /// as that field is not reassigned.
                /// </summary>
                public dsMB.PathClass.PathToUnitReportRow UnitReport { get {return this_path.__pUnitReport;}}

                /// <summary>
                /// Forwards to `__pUnitServiceContract`. No null check is made, so a caller that
                /// needs a value must test the result itself.
                /// </summary>
                public dsMB.PathClass.PathToUnitServiceContractRow UnitServiceContract { get {return this_path.__pUnitServiceContract;}}

                /// <summary>
                /// Forwards to `__pServiceContract`, with the same pass-through behaviour as the
                /// properties above.
                /// </summary>
                public dsMB.PathClass.PathToServiceContractRow ServiceContract { get {return this_path.__pServiceContract;}}

                /// <summary>
                /// Forwards to `__pMeterReading`. The property type matches the field type, so no
                /// conversion or wrapping happens.
                /// </summary>
                public dsMB.PathClass.PathToMeterReadingRow MeterReading { get {return this_path.__pMeterReading;}}

                /// <summary>
                /// Forwards to `__pMeterAndReadingVariants`, exactly like the other TAccessor
                /// properties.
                /// </summary>
                public dsMB.PathClass.PathToMeterAndReadingVariantsRow MeterAndReadingVariants { get {return this_path.__pMeterAndReadingVariants;}}

                /// <summary>
                /// Forwards to `__pWorkOrderMeterTreeView`. It is read-only; the struct exposes no
                /// setter for any of these paths.
                /// </summary>
                public dsMB.PathClass.PathToWorkOrderMeterTreeViewRow WorkOrderMeterTreeView { get {return this_path.__pWorkOrderMeterTreeView;}}

                /// <summary>
                /// Forwards to `__pVendorCategory`, the last of the TAccessor pass-through
                /// properties in this file.
                /// </summary>
                public dsMB.PathClass.PathToVendorCategoryRow VendorCategory { get {return this_path.__pVendorCategory;}}
			}

			/// <summary>
			/// Holds the shared state for lazily built links: one base path and one cache slot per
			/// link type. The constructor is protected, so only a derived class such as LAccessor
			/// can create an instance. That class decides when each slot is filled.
			/// </summary>
			public class LAccessorBase {
				/// <summary>
				/// The single path every link in this accessor is built from. It is readonly and
				/// assigned only in the constructor, so all links created by one accessor start
				/// from the same DBI_Path for the accessor's whole lifetime.
				/// </summary>
				protected readonly DBI_Path BasePath;
				/// <summary>
				/// Cache slots start as null, because the constructor assigns only BasePath. A slot
				/// gets a value only when a property in a derived class reads it for the first time
				/// and stores the new link. After that, the same link object is returned on every
				/// read.
				/// </summary>
				protected LinkToLocation _Location;
				/// <summary>
				/// Protected so that a derived class can fill and return it. Code outside the class
				/// hierarchy can reach it only through a property.
				/// </summary>
				protected LinkToBackupFileName _BackupFileName;
				/// <summary>
				/// Filled on the first read of LAccessor.Session. If that property is never read,
				/// the field stays null.
				/// </summary>
				protected LinkToSession _Session;
				/// <summary>
				/// Filled by LAccessor.UserMessageKey on its first read. The field can also be
				/// assigned directly by any derived class, because it is protected and not
				/// readonly.
				/// </summary>
				protected LinkToUserMessageKey _UserMessageKey;
				protected LinkToUserMessageTranslation _UserMessageTranslation;
				protected LinkToPermission _Permission;
				protected LinkToPrincipal _Principal;
				protected LinkToRole _Role;
				protected LinkToUser _User;
				protected LinkToUserRole _UserRole;
				protected LinkToUserPermission _UserPermission;
				protected LinkToLicense _License;
				protected LinkToDatabaseHistory _DatabaseHistory;
				protected LinkToSettings _Settings;
				protected LinkToSettingsName _SettingsName;
				protected LinkToDefaultSettings _DefaultSettings;
				protected LinkToSettingsAdministration _SettingsAdministration;
				protected LinkToCustomRole _CustomRole;
				protected LinkToContact _Contact;
				/// <summary>
				/// The fields from here on follow the same rule: null until a derived class assigns
				/// them, then held for the life of the accessor object.
				/// </summary>
				protected LinkToServiceConfiguration _ServiceConfiguration;
				protected LinkToPrincipalExtraInformation _PrincipalExtraInformation;
				protected LinkToSecurityRoleAndUserRoleReport _SecurityRoleAndUserRoleReport;
				/// <summary>
				/// Because these fields are not readonly, a derived class could replace a cached
				/// link. The next read of its property would then return the replacement instead of
				/// the first instance.
				/// </summary>
				protected LinkToSingleRecordNoDataTable _SingleRecordNoDataTable;
				protected LinkToCostCenter _CostCenter;
				protected LinkToAccountingTransaction _AccountingTransaction;
				protected LinkToAccountingTransactionsAndReversals _AccountingTransactionsAndReversals;
				protected LinkToAccountingTransactionVariants _AccountingTransactionVariants;
				protected LinkToActualItem _ActualItem;
				protected LinkToActualLaborInside _ActualLaborInside;
				protected LinkToActualLaborOutsideNonPO _ActualLaborOutsideNonPO;
				protected LinkToActualLaborOutsidePO _ActualLaborOutsidePO;
				protected LinkToActualMiscellaneousWorkOrderCost _ActualMiscellaneousWorkOrderCost;
				protected LinkToActualOtherWorkInside _ActualOtherWorkInside;
				protected LinkToActualOtherWorkOutsideNonPO _ActualOtherWorkOutsideNonPO;
				protected LinkToActualOtherWorkOutsidePO _ActualOtherWorkOutsidePO;
				protected LinkToBillableRequestor _BillableRequestor;
				protected LinkToChargeback _Chargeback;
				protected LinkToChargebackLine _ChargebackLine;
				protected LinkToChargebackLineCategory _ChargebackLineCategory;
				protected LinkToDemand _Demand;
				protected LinkToDemandItem _DemandItem;
				protected LinkToDemandLaborInside _DemandLaborInside;
				protected LinkToDemandLaborOutside _DemandLaborOutside;
				protected LinkToDemandMiscellaneousWorkOrderCost _DemandMiscellaneousWorkOrderCost;
				protected LinkToDemandOtherWorkInside _DemandOtherWorkInside;
				protected LinkToDemandOtherWorkOutside _DemandOtherWorkOutside;
				protected LinkToEmployee _Employee;
				protected LinkToItem _Item;
				protected LinkToItemAdjustment _ItemAdjustment;
				protected LinkToItemAdjustmentCode _ItemAdjustmentCode;
				protected LinkToItemCountValue _ItemCountValue;
				protected LinkToItemCountValueVoid _ItemCountValueVoid;
				protected LinkToItemIssue _ItemIssue;
				protected LinkToItemIssueCode _ItemIssueCode;
				protected LinkToItemLocation _ItemLocation;
				protected LinkToItemTransfer _ItemTransfer;
				protected LinkToLaborInside _LaborInside;
				protected LinkToLaborOutside _LaborOutside;
				protected LinkToMiscellaneous _Miscellaneous;
				protected LinkToMiscellaneousWorkOrderCost _MiscellaneousWorkOrderCost;
				protected LinkToOtherWorkInside _OtherWorkInside;
				protected LinkToOtherWorkOutside _OtherWorkOutside;
				protected LinkToPOLine _POLine;
				protected LinkToPOLineItem _POLineItem;
				protected LinkToPOLineLabor _POLineLabor;
				protected LinkToPOLineMiscellaneous _POLineMiscellaneous;
				protected LinkToPOLineOtherWork _POLineOtherWork;
				protected LinkToPurchaseOrder _PurchaseOrder;
				protected LinkToReceiveItemNonPO _ReceiveItemNonPO;
				protected LinkToReceiveItemPO _ReceiveItemPO;
				protected LinkToReceiveMiscellaneousPO _ReceiveMiscellaneousPO;
				protected LinkToRequestor _Requestor;
				protected LinkToVendor _Vendor;
				protected LinkToVoidCode _VoidCode;
				protected LinkToWorkOrder _WorkOrder;
				protected LinkToWorkOrderExpenseCategory _WorkOrderExpenseCategory;
				protected LinkToAssignmentNotification _AssignmentNotification;
				protected LinkToRequestStateHistory _RequestStateHistory;
				protected LinkToRequestState _RequestState;
				protected LinkToRequestAssignment _RequestAssignment;
				protected LinkToWorkOrderStateHistory _WorkOrderStateHistory;
				protected LinkToWorkOrderState _WorkOrderState;
				protected LinkToWorkOrderAssignmentNotification _WorkOrderAssignmentNotification;
				protected LinkToPurchaseOrderStateHistory _PurchaseOrderStateHistory;
				protected LinkToPurchaseOrderState _PurchaseOrderState;
				protected LinkToPurchaseOrderAssignment _PurchaseOrderAssignment;
				protected LinkToAttentionStatus _AttentionStatus;
				protected LinkToRequestAssignee _RequestAssignee;
				protected LinkToRequestAssigneeStatistics _RequestAssigneeStatistics;
				protected LinkToWorkOrderAssignee _WorkOrderAssignee;
				protected LinkToWorkOrderAssigneeStatistics _WorkOrderAssigneeStatistics;
				protected LinkToPurchaseOrderAssignee _PurchaseOrderAssignee;
				/// <summary>
				/// Each field has its own LinkTo type, so a property can return a strongly typed
				/// link without casting from a shared base type.
				/// </summary>
				protected LinkToPurchaseOrderAssigneeStatistics _PurchaseOrderAssigneeStatistics;
				protected LinkToExternalTag _ExternalTag;
				protected LinkToRequest _Request;
				protected LinkToPermanentItemLocation _PermanentItemLocation;
				protected LinkToActualItemLocation _ActualItemLocation;
				protected LinkToRelativeLocation _RelativeLocation;
				protected LinkToItemPrice _ItemPrice;
				protected LinkToTemporaryItemLocation _TemporaryItemLocation;
				protected LinkToTemplateItemLocation _TemplateItemLocation;
				protected LinkToTemporaryStorage _TemporaryStorage;
				protected LinkToRationalizedInventoryActivityDeltas _RationalizedInventoryActivityDeltas;
				protected LinkToItemCategory _ItemCategory;
				protected LinkToUnitOfMeasure _UnitOfMeasure;
				protected LinkToItemActivity _ItemActivity;
				protected LinkToItemActivityReport _ItemActivityReport;
				protected LinkToItemLocationReport _ItemLocationReport;
				protected LinkToItemPricing _ItemPricing;
				protected LinkToItemReceiving _ItemReceiving;
				protected LinkToItemRestocking _ItemRestocking;
				protected LinkToItemRestockingReport _ItemRestockingReport;
				protected LinkToWorkOrderTemplate _WorkOrderTemplate;
				protected LinkToLocationDerivationsAndItemLocations _LocationDerivationsAndItemLocations;
				protected LinkToPermanentStorage _PermanentStorage;
				protected LinkToPlainRelativeLocation _PlainRelativeLocation;
				protected LinkToPostalAddress _PostalAddress;
				protected LinkToTemplateTemporaryStorage _TemplateTemporaryStorage;
				protected LinkToUnit _Unit;
				protected LinkToItemLocationContainment _ItemLocationContainment;
				protected LinkToLocationContainment _LocationContainment;
				protected LinkToItemLocationAndContainers _ItemLocationAndContainers;
				protected LinkToPurchaseOrderTemplate _PurchaseOrderTemplate;
				protected LinkToShippingMode _ShippingMode;
				protected LinkToPaymentTerm _PaymentTerm;
				protected LinkToPurchaseOrderCategory _PurchaseOrderCategory;
				protected LinkToProject _Project;
				protected LinkToPurchaseOrderTemplateReport _PurchaseOrderTemplateReport;
				protected LinkToPOLineTemplate _POLineTemplate;
				protected LinkToPurchaseOrderTemplateLine _PurchaseOrderTemplateLine;
				protected LinkToPOLineItemTemplate _POLineItemTemplate;
				protected LinkToPOLineLaborTemplate _POLineLaborTemplate;
				protected LinkToPOLineMiscellaneousTemplate _POLineMiscellaneousTemplate;
				protected LinkToPOLineOtherWorkTemplate _POLineOtherWorkTemplate;
				protected LinkToDemandLaborOutsideTemplate _DemandLaborOutsideTemplate;
				protected LinkToDemandOtherWorkOutsideTemplate _DemandOtherWorkOutsideTemplate;
				protected LinkToReceipt _Receipt;
				protected LinkToPurchaseOrderAssigneeProspect _PurchaseOrderAssigneeProspect;
				protected LinkToWorkOrderAssigneeProspect _WorkOrderAssigneeProspect;
				protected LinkToWorkOrderPurchaseOrderView _WorkOrderPurchaseOrderView;
				protected LinkToPurchaseOrdersWithAssignments _PurchaseOrdersWithAssignments;
				protected LinkToPurchaseOrderAssignmentReport _PurchaseOrderAssignmentReport;
				protected LinkToPurchaseOrderFormReport _PurchaseOrderFormReport;
				protected LinkToPurchaseOrderAssignmentByAssignee _PurchaseOrderAssignmentByAssignee;
				protected LinkToPurchaseOrderLine _PurchaseOrderLine;
				protected LinkToWorkOrderExpenseModelEntry _WorkOrderExpenseModelEntry;
				protected LinkToPurchaseOrderExtras _PurchaseOrderExtras;
				protected LinkToPurchaseOrderStateTransition _PurchaseOrderStateTransition;
				protected LinkToPurchaseOrderStateHistoryStatus _PurchaseOrderStateHistoryStatus;
				protected LinkToPurchaseOrderStateHistoryReport _PurchaseOrderStateHistoryReport;
				protected LinkToPurchaseOrderSequenceCounter _PurchaseOrderSequenceCounter;
				protected LinkToReceiptActivity _ReceiptActivity;
				protected LinkToReceivingReport _ReceivingReport;
				protected LinkToTrade _Trade;
				protected LinkToReceiptReport _ReceiptReport;
				protected LinkToActiveRequestAgeHistogram _ActiveRequestAgeHistogram;
				protected LinkToRequestedWorkOrder _RequestedWorkOrder;
				protected LinkToActiveRequestor _ActiveRequestor;
				/// <summary>
				/// Fields take no memory for link objects until they are filled. A new accessor
				/// holds one path reference plus null references, and links are created only on
				/// demand.
				/// </summary>
				protected LinkToAssignedActiveRequestAgeHistogram _AssignedActiveRequestAgeHistogram;
				protected LinkToAssignedRequestCountsByPriority _AssignedRequestCountsByPriority;
				protected LinkToRequestPriority _RequestPriority;
				protected LinkToAssignedRequestCountsByStatus _AssignedRequestCountsByStatus;
				protected LinkToRequestStateHistoryStatus _RequestStateHistoryStatus;
				protected LinkToManageRequestTransition _ManageRequestTransition;
				protected LinkToAccessCode _AccessCode;
				protected LinkToEmailRequest _EmailRequest;
				protected LinkToRequestAssigneeProspect _RequestAssigneeProspect;
				protected LinkToRequestsWithAssignments _RequestsWithAssignments;
				protected LinkToRequestAssignmentReport _RequestAssignmentReport;
				protected LinkToRequestReport _RequestReport;
				protected LinkToRequestAssignmentByAssignee _RequestAssignmentByAssignee;
				protected LinkToRequestCountsByPriority _RequestCountsByPriority;
				protected LinkToRequestCountsByStatus _RequestCountsByStatus;
				protected LinkToRequestExtras _RequestExtras;
				protected LinkToRequestStateTransition _RequestStateTransition;
				protected LinkToRequestStateHistoryReport _RequestStateHistoryReport;
				protected LinkToRequestSequenceCounter _RequestSequenceCounter;
				protected LinkToEmailPart _EmailPart;
				protected LinkToServiceLog _ServiceLog;
				protected LinkToRequestAcknowledgement _RequestAcknowledgement;
				protected LinkToAssignedWorkOrderCountsByStatus _AssignedWorkOrderCountsByStatus;
				protected LinkToWorkOrderAssignment _WorkOrderAssignment;
				protected LinkToWorkOrderStateHistoryStatus _WorkOrderStateHistoryStatus;
				protected LinkToAssignedWorkOrderCountsByPriority _AssignedWorkOrderCountsByPriority;
				protected LinkToWorkOrderPriority _WorkOrderPriority;
				protected LinkToAssignedWorkOrderEndDateHistogram _AssignedWorkOrderEndDateHistogram;
				protected LinkToChargebackFormReport _ChargebackFormReport;
				protected LinkToChargebackActivity _ChargebackActivity;
				protected LinkToCloseCode _CloseCode;
				protected LinkToDemandWorkOrderExpenseModelEntry _DemandWorkOrderExpenseModelEntry;
				protected LinkToDemandLaborOutsideActivity _DemandLaborOutsideActivity;
				protected LinkToDemandOtherWorkOutsideActivity _DemandOtherWorkOutsideActivity;
				protected LinkToWorkOrderInside _WorkOrderInside;
				protected LinkToWorkOrderInsideTreeView _WorkOrderInsideTreeView;
				protected LinkToWorkOrderExpenseModel _WorkOrderExpenseModel;
				protected LinkToWorkOrderItems _WorkOrderItems;
				protected LinkToWorkOrderItemsTreeView _WorkOrderItemsTreeView;
				protected LinkToWorkOrderTemporaryStorage _WorkOrderTemporaryStorage;
				protected LinkToWorkOrderTemporaryStorageTreeView _WorkOrderTemporaryStorageTreeView;
				protected LinkToWorkOrderMiscellaneous _WorkOrderMiscellaneous;
				protected LinkToWorkOrderMiscellaneousTreeView _WorkOrderMiscellaneousTreeView;
				protected LinkToWorkOrderOutside _WorkOrderOutside;
				protected LinkToWorkOrderOutsideTreeView _WorkOrderOutsideTreeView;
				protected LinkToWorkCategory _WorkCategory;
				protected LinkToPMGenerationBatch _PMGenerationBatch;
				protected LinkToWorkOrderAssignmentAll _WorkOrderAssignmentAll;
				protected LinkToWorkOrderAssignmentReport _WorkOrderAssignmentReport;
				protected LinkToWorkOrderFormReport _WorkOrderFormReport;
				protected LinkToWorkOrderAssignmentByAssignee _WorkOrderAssignmentByAssignee;
				protected LinkToWorkOrderAssignmentAndUnassignedWorkOrder _WorkOrderAssignmentAndUnassignedWorkOrder;
				protected LinkToWorkOrderCountsByPriority _WorkOrderCountsByPriority;
				protected LinkToWorkOrderCountsByStatus _WorkOrderCountsByStatus;
				protected LinkToWorkOrderEndDateHistogram _WorkOrderEndDateHistogram;
				protected LinkToWorkOrderExtras _WorkOrderExtras;
				protected LinkToPMGenerationDetail _PMGenerationDetail;
				protected LinkToScheduledWorkOrder _ScheduledWorkOrder;
				protected LinkToWorkOrderStateTransition _WorkOrderStateTransition;
				protected LinkToWorkOrderStateHistoryReport _WorkOrderStateHistoryReport;
				protected LinkToWorkOrderPurchaseOrder _WorkOrderPurchaseOrder;
				protected LinkToWorkOrderPurchaseOrderLinkage _WorkOrderPurchaseOrderLinkage;
				protected LinkToWorkOrderLinkedPurchaseOrdersTreeview _WorkOrderLinkedPurchaseOrdersTreeview;
				protected LinkToPurchaseOrderLinkedWorkOrdersTreeview _PurchaseOrderLinkedWorkOrdersTreeview;
				protected LinkToWorkOrderSequenceCounter _WorkOrderSequenceCounter;
				protected LinkToNonLoopedWorkOrderTemplates _NonLoopedWorkOrderTemplates;
				protected LinkToDemandTemplate _DemandTemplate;
				protected LinkToWorkOrderTemplateContainment _WorkOrderTemplateContainment;
				protected LinkToWorkOrderTemplateInside _WorkOrderTemplateInside;
				protected LinkToWorkOrderTemplateInsideTreeView _WorkOrderTemplateInsideTreeView;
				protected LinkToDemandLaborInsideTemplate _DemandLaborInsideTemplate;
				protected LinkToDemandOtherWorkInsideTemplate _DemandOtherWorkInsideTemplate;
				protected LinkToWorkOrderTemplateItems _WorkOrderTemplateItems;
				protected LinkToWorkOrderTemplateItemsTreeView _WorkOrderTemplateItemsTreeView;
				protected LinkToWorkOrderTemplateStorage _WorkOrderTemplateStorage;
				protected LinkToWorkOrderTemplateStorageTreeView _WorkOrderTemplateStorageTreeView;
				protected LinkToDemandItemTemplate _DemandItemTemplate;
				protected LinkToWorkOrderTemplateOutside _WorkOrderTemplateOutside;
				protected LinkToWorkOrderTemplateOutsideTreeView _WorkOrderTemplateOutsideTreeView;
				protected LinkToWorkOrderTemplateMiscellaneous _WorkOrderTemplateMiscellaneous;
				protected LinkToWorkOrderTemplateMiscellaneousTreeView _WorkOrderTemplateMiscellaneousTreeView;
				protected LinkToDemandMiscellaneousWorkOrderCostTemplate _DemandMiscellaneousWorkOrderCostTemplate;
				protected LinkToWorkOrderTemplateReport _WorkOrderTemplateReport;
				protected LinkToWorkOrderTemplatePurchaseOrderTemplate _WorkOrderTemplatePurchaseOrderTemplate;
				protected LinkToWorkOrderTemplateWithContainers _WorkOrderTemplateWithContainers;
				protected LinkToWorkOrderTemplatePurchaseOrderTemplateLinkage _WorkOrderTemplatePurchaseOrderTemplateLinkage;
				protected LinkToWorkOrderTemplatePurchaseOrderTemplateView _WorkOrderTemplatePurchaseOrderTemplateView;
				protected LinkToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview _WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview;
				protected LinkToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview _PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview;
				protected LinkToContactReport _ContactReport;
				protected LinkToUnitRelatedContact _UnitRelatedContact;
				protected LinkToRelationship _Relationship;
				protected LinkToContactFunctions _ContactFunctions;
				protected LinkToDatabaseStatus _DatabaseStatus;
				protected LinkToLocationReport _LocationReport;
				protected LinkToLocationDerivations _LocationDerivations;
				protected LinkToLocationAndContainers _LocationAndContainers;
				protected LinkToActiveTemporaryStorageWithItemAssignments _ActiveTemporaryStorageWithItemAssignments;
				protected LinkToPeriodicity _Periodicity;
				protected LinkToSchedule _Schedule;
				protected LinkToMeterClass _MeterClass;
				protected LinkToMaintenanceTimingReport _MaintenanceTimingReport;
				protected LinkToScheduledWorkOrderReport _ScheduledWorkOrderReport;
				protected LinkToMeter _Meter;
				protected LinkToPMInitializingGenerationDetail _PMInitializingGenerationDetail;
				protected LinkToPMGenerationDetailAndScheduledWorkOrderAndLocation _PMGenerationDetailAndScheduledWorkOrderAndLocation;
				protected LinkToPMGenerationDetailAndContainers _PMGenerationDetailAndContainers;
				protected LinkToCommittedPMGenerationDetailAndPMGenerationBatch _CommittedPMGenerationDetailAndPMGenerationBatch;
				protected LinkToCommittedPMGenerationDetailAndBatches _CommittedPMGenerationDetailAndBatches;
				protected LinkToMaintenanceForecastReport _MaintenanceForecastReport;
				protected LinkToExistingAndForecastResources _ExistingAndForecastResources;
				protected LinkToResolvedWorkOrderTemplate _ResolvedWorkOrderTemplate;
				protected LinkToUnitRelatedUnit _UnitRelatedUnit;
				protected LinkToUnitRelatedRecords _UnitRelatedRecords;
				protected LinkToUnitRelatedRecordsContainment _UnitRelatedRecordsContainment;
				protected LinkToContactRelatedRecords _ContactRelatedRecords;
				protected LinkToContactRelatedRecordsContainment _ContactRelatedRecordsContainment;
				protected LinkToUnitCategory _UnitCategory;
				protected LinkToOwnership _Ownership;
				protected LinkToAssetCode _AssetCode;
				protected LinkToSystemCode _SystemCode;
				protected LinkToUnitUsage _UnitUsage;
				protected LinkToAttachment _Attachment;
				protected LinkToSparePart _SparePart;
				protected LinkToSpecification _Specification;
				protected LinkToSpecificationForm _SpecificationForm;
				protected LinkToSpecificationFormField _SpecificationFormField;
				protected LinkToSpecificationData _SpecificationData;
				protected LinkToUnitReport _UnitReport;
				protected LinkToUnitServiceContract _UnitServiceContract;
				protected LinkToServiceContract _ServiceContract;
				protected LinkToMeterReading _MeterReading;
				protected LinkToMeterAndReadingVariants _MeterAndReadingVariants;
				protected LinkToWorkOrderMeterTreeView _WorkOrderMeterTreeView;
				/// <summary>
				/// This is the last cache slot declared. Like every slot above it, it is left null
				/// by the constructor.
				/// </summary>
				protected LinkToVendorCategory _VendorCategory;
				/// <summary>
				/// Stores the given path without checking it for null. Whatever is passed in, null
				/// included, becomes the argument to every link constructor that the derived
				/// properties call later.
				/// </summary>
				protected LAccessorBase(DBI_Path basePath) {
					BasePath = basePath;
				}
			}

			public partial class LAccessor : LAccessorBase {
				/// <summary>
				/// Passes the path straight to the base constructor. All cache slots are still null
				/// when construction finishes, so no link objects exist until a property is read.
				/// </summary>
				public LAccessor(DBI_Path this_path) : base(this_path) { }
				/// <summary>
				/// Lazily creates and caches the Location link. For example, the first read finds
				/// `_Location` null, builds `new LinkToLocation(BasePath)`, stores it and returns
				/// it. A second read finds the field set and returns that same instance without
				/// building another one.
				/// </summary>
				public LinkToLocation Location {
					get {
						// The null test is the only signal for "not yet created". If the field has
						// been set back to null by a derived class, the next read builds a fresh
						// link.
						if (_Location == null) {
							// Built from BasePath, so it shares its starting path with every other
							// link created by this accessor.
							_Location = new LinkToLocation(BasePath);
						}
						// Returns the cached field, never a new local object. This is why repeated
						// reads compare equal by reference.
						return _Location;
					}
				}
				/// <summary>
				/// Same lazy pattern as Location, using the `_BackupFileName` slot. The first read
				/// builds the link from BasePath; later reads return the stored object.
				/// </summary>
				public LinkToBackupFileName BackupFileName {
					get {
						// Skipped on every read after the first, so the LinkToBackupFileName
						// constructor runs at most once per accessor unless the field is cleared.
						if (_BackupFileName == null) {
							_BackupFileName = new LinkToBackupFileName(BasePath);
						}
						return _BackupFileName;
					}
				}
				/// <summary>
				/// Lazily builds the Session link from BasePath on first use and caches it in
				/// `_Session`. The property name may match a member elsewhere in the hierarchy, and
				/// the disabled hiding warnings at the top of the file allow that without a `new`
				/// or `override` keyword.
				/// </summary>
				public LinkToSession Session {
					get {
						// The first read creates the link; every later read goes straight to the
						// return statement.
						if (_Session == null) {
							_Session = new LinkToSession(BasePath);
						}
						// The same object is returned on every read once it exists, so any state
						// held inside the link is seen by all callers of this accessor.
						return _Session;
					}
				}
				/// <summary>
				/// Lazily builds and caches the UserMessageKey link in the same way. Its first read
				/// stores a LinkToUserMessageKey built from BasePath, and later reads return it
				/// unchanged.
				/// </summary>
				public LinkToUserMessageKey UserMessageKey {
					get {
						// The cache check keeps repeated reads from allocating a new link each
						// time.
						if (_UserMessageKey == null) {
							_UserMessageKey = new LinkToUserMessageKey(BasePath);
						}
						// Returns the cached link. Two LAccessor objects built from the same path
						// still hold separate link instances, because the cache belongs to each
						// accessor object.
						return _UserMessageKey;
					}
				}
			}
		}
		#endregion
	}
}
