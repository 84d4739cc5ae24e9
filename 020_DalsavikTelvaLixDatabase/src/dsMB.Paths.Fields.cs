using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// When constructing instances of dsMB, use new dsMB.Schema().
	/// A single instance of dsMB.Schema is used to describe all instances of dsMB.
	/// When constructing Instances of any of the nested classes, e.g. dsMB.Table or dsMB.Column, use
	/// dsMB.Schema.Table... or dsMB.Schema.Column.... However, it is often easier to use expressions
	/// of this form to construct the argument to <see cref="ViewBase.View"/>.
	/// After constructing the view, you can construct dsMB.Tables or dsMB.Columns as necessary.
	///
	/// The Database Designer will not allow you to define names that have the form
	/// XXX.YYY, where either XXX or YYY is the same as one of the Table names. This is to
	/// help you as you need to remember that the C# references to dsMB.XXX.Table.YYY and dsMB.XXX.Column.YYY are
	/// translated to dsMB.Schema.Table.XXX and dsMB.Schema.Column.ABC.
	///
	/// The Database Designer will also not allow you to define names that have the form
	/// XXX.XXX,
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// When constructing instances of dsMB, use new dsMB.Schema().
		/// A single instance of dsMB.Schema is used to describe all instances of dsMB.
		/// When constructing Instances of any of the nested classes, e.g. dsMB.Table or dsMB.Column, use
		/// dsMB.Schema.Table... or dsMB.Schema.Column.... However, it is often easier to use expressions
		/// of this form to construct the argument to <see cref="ViewBase.View"/>.
		/// After constructing the view, you can construct dsMB.Tables or dsMB.Columns as necessary.
		///
		/// The Database Designer will not allow you to define names that have the form
		/// XXX.YYY, where YYY is one of TableNames,PathTriplets,IndexNames,FunctionClassNames,FunctionNames,
		/// (and for immutable databases): Collations,CharacterSet,Domain,ViewNames,TableValuedFunctionName.
		/// This is to help you as you need to remember that the C# references to dsMB.XXX.Table.YYY
		/// and dsMB.XXX.Column.YYY are translated to dsMB.Schema.Table.XXX and dsMB.Schema.Column.ABC.
		///
		/// The Database Designer will also not allow you to define names that have the form
		/// XXX.XXX,
		/// </summary>
		public partial class SchemaClass : DBI_Database {
			///<summary>
			/// A struct that lets you use '<see cref="Schema"/>.V.NAME" to construct an instance of <see cref="DBI_Variable"/>.
			///</summary>
			public partial struct VAccessor {
				/// <summary>The variable new DBI_Variable(@"WOFormAdditionalInformation").</summary>
				public DBI_Variable WOFormAdditionalInformation {
					// The getter allocates nothing. It hands back the variable the schema already
					// holds, so every read through V sees the same object that the other parts of
					// the schema use.
					get {
						// The value comes from the shared schema instance rather than from any one
						// dsMB, which matches the rule that one dsMB.Schema describes all dsMB
						// instances.
						return this_schema.__VWOFormAdditionalInformation;
					}
				}

				/// <summary>The variable new DBI_Variable(@"PhonePrefix").</summary>
				public DBI_Variable PhonePrefix {
					// This follows the same pattern as WOFormAdditionalInformation. Repeated reads
					// return the schema's own field, so they agree with each other unless that
					// field is reassigned.
					get {
						// A new DBI_Variable(@"PhonePrefix") built elsewhere would be a separate
						// object from this one. Read it through this accessor when code compares
						// variables by reference.
						return this_schema.__VPhonePrefix;
					}
				}

				/// <summary>The variable new DBI_Variable(@"PmGenerateInterval").</summary>
				public DBI_Variable PmGenerateInterval {
					// This follows the same pattern as the accessors above. No lookup by name
					// happens here, so renaming the stored variable means changing the field this
					// getter returns.
					get {
						// The getter returns the schema field exactly as stored and does no
						// conversion or range check on the interval. Any validation must happen
						// wherever the variable's value is read or written.
						return this_schema.__VPmGenerateInterval;
					}
				}
			}
		}

		///<summary>
		/// A class that lets you use '<see cref="Schema"/>.P.NAME' to refer to the transitive closures along specific foreign keys.
		///</summary>
		[Invariant]
		public partial class PathClass {
			/// <summary>
			/// An instance of the table paths struct which are of the form "Schema.P.path_to_TABLE" for each
			/// TABLE in the Database.
			/// </summary>
			public readonly TAccessor T;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Location"))</summary>
			PathToLocationRow __pLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"BackupFileName"))</summary>
			PathToBackupFileNameRow __pBackupFileName;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Session"))</summary>
			PathToSessionRow __pSession;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UserMessageKey"))</summary>
			PathToUserMessageKeyRow __pUserMessageKey;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UserMessageTranslation"))</summary>
			PathToUserMessageTranslationRow __pUserMessageTranslation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Permission"))</summary>
			PathToPermissionRow __pPermission;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Principal"))</summary>
			PathToPrincipalRow __pPrincipal;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Role"))</summary>
			PathToRoleRow __pRole;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"User"))</summary>
			PathToUserRow __pUser;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UserRole"))</summary>
			PathToUserRoleRow __pUserRole;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UserPermission"))</summary>
			PathToUserPermissionRow __pUserPermission;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"License"))</summary>
			PathToLicenseRow __pLicense;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DatabaseHistory"))</summary>
			PathToDatabaseHistoryRow __pDatabaseHistory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Settings"))</summary>
			PathToSettingsRow __pSettings;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SettingsName"))</summary>
			PathToSettingsNameRow __pSettingsName;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DefaultSettings"))</summary>
			PathToDefaultSettingsRow __pDefaultSettings;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SettingsAdministration"))</summary>
			PathToSettingsAdministrationRow __pSettingsAdministration;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"CustomRole"))</summary>
			PathToCustomRoleRow __pCustomRole;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Contact"))</summary>
			PathToContactRow __pContact;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ServiceConfiguration"))</summary>
			PathToServiceConfigurationRow __pServiceConfiguration;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PrincipalExtraInformation"))</summary>
			PathToPrincipalExtraInformationRow __pPrincipalExtraInformation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SecurityRoleAndUserRoleReport"))</summary>
			PathToSecurityRoleAndUserRoleReportRow __pSecurityRoleAndUserRoleReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SingleRecordNoDataTable"))</summary>
			PathToSingleRecordNoDataTableRow __pSingleRecordNoDataTable;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"CostCenter"))</summary>
			PathToCostCenterRow __pCostCenter;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AccountingTransaction"))</summary>
			PathToAccountingTransactionRow __pAccountingTransaction;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AccountingTransactionsAndReversals"))</summary>
			PathToAccountingTransactionsAndReversalsRow __pAccountingTransactionsAndReversals;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AccountingTransactionVariants"))</summary>
			PathToAccountingTransactionVariantsRow __pAccountingTransactionVariants;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualItem"))</summary>
			PathToActualItemRow __pActualItem;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualLaborInside"))</summary>
			PathToActualLaborInsideRow __pActualLaborInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualLaborOutsideNonPO"))</summary>
			PathToActualLaborOutsideNonPORow __pActualLaborOutsideNonPO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualLaborOutsidePO"))</summary>
			PathToActualLaborOutsidePORow __pActualLaborOutsidePO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualMiscellaneousWorkOrderCost"))</summary>
			PathToActualMiscellaneousWorkOrderCostRow __pActualMiscellaneousWorkOrderCost;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualOtherWorkInside"))</summary>
			PathToActualOtherWorkInsideRow __pActualOtherWorkInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualOtherWorkOutsideNonPO"))</summary>
			PathToActualOtherWorkOutsideNonPORow __pActualOtherWorkOutsideNonPO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualOtherWorkOutsidePO"))</summary>
			PathToActualOtherWorkOutsidePORow __pActualOtherWorkOutsidePO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"BillableRequestor"))</summary>
			PathToBillableRequestorRow __pBillableRequestor;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Chargeback"))</summary>
			PathToChargebackRow __pChargeback;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ChargebackLine"))</summary>
			PathToChargebackLineRow __pChargebackLine;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ChargebackLineCategory"))</summary>
			PathToChargebackLineCategoryRow __pChargebackLineCategory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Demand"))</summary>
			PathToDemandRow __pDemand;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandItem"))</summary>
			PathToDemandItemRow __pDemandItem;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandLaborInside"))</summary>
			PathToDemandLaborInsideRow __pDemandLaborInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandLaborOutside"))</summary>
			PathToDemandLaborOutsideRow __pDemandLaborOutside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandMiscellaneousWorkOrderCost"))</summary>
			PathToDemandMiscellaneousWorkOrderCostRow __pDemandMiscellaneousWorkOrderCost;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandOtherWorkInside"))</summary>
			PathToDemandOtherWorkInsideRow __pDemandOtherWorkInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandOtherWorkOutside"))</summary>
			PathToDemandOtherWorkOutsideRow __pDemandOtherWorkOutside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Employee"))</summary>
			PathToEmployeeRow __pEmployee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Item"))</summary>
			PathToItemRow __pItem;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemAdjustment"))</summary>
			PathToItemAdjustmentRow __pItemAdjustment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemAdjustmentCode"))</summary>
			PathToItemAdjustmentCodeRow __pItemAdjustmentCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemCountValue"))</summary>
			PathToItemCountValueRow __pItemCountValue;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemCountValueVoid"))</summary>
			PathToItemCountValueVoidRow __pItemCountValueVoid;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemIssue"))</summary>
			PathToItemIssueRow __pItemIssue;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemIssueCode"))</summary>
			PathToItemIssueCodeRow __pItemIssueCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemLocation"))</summary>
			PathToItemLocationRow __pItemLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemTransfer"))</summary>
			PathToItemTransferRow __pItemTransfer;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LaborInside"))</summary>
			PathToLaborInsideRow __pLaborInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LaborOutside"))</summary>
			PathToLaborOutsideRow __pLaborOutside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Miscellaneous"))</summary>
			PathToMiscellaneousRow __pMiscellaneous;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"MiscellaneousWorkOrderCost"))</summary>
			PathToMiscellaneousWorkOrderCostRow __pMiscellaneousWorkOrderCost;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"OtherWorkInside"))</summary>
			PathToOtherWorkInsideRow __pOtherWorkInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"OtherWorkOutside"))</summary>
			PathToOtherWorkOutsideRow __pOtherWorkOutside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLine"))</summary>
			PathToPOLineRow __pPOLine;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineItem"))</summary>
			PathToPOLineItemRow __pPOLineItem;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineLabor"))</summary>
			PathToPOLineLaborRow __pPOLineLabor;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineMiscellaneous"))</summary>
			PathToPOLineMiscellaneousRow __pPOLineMiscellaneous;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineOtherWork"))</summary>
			PathToPOLineOtherWorkRow __pPOLineOtherWork;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrder"))</summary>
			PathToPurchaseOrderRow __pPurchaseOrder;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ReceiveItemNonPO"))</summary>
			PathToReceiveItemNonPORow __pReceiveItemNonPO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ReceiveItemPO"))</summary>
			PathToReceiveItemPORow __pReceiveItemPO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ReceiveMiscellaneousPO"))</summary>
			PathToReceiveMiscellaneousPORow __pReceiveMiscellaneousPO;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Requestor"))</summary>
			PathToRequestorRow __pRequestor;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Vendor"))</summary>
			PathToVendorRow __pVendor;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"VoidCode"))</summary>
			PathToVoidCodeRow __pVoidCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrder"))</summary>
			PathToWorkOrderRow __pWorkOrder;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderExpenseCategory"))</summary>
			PathToWorkOrderExpenseCategoryRow __pWorkOrderExpenseCategory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignmentNotification"))</summary>
			PathToAssignmentNotificationRow __pAssignmentNotification;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestStateHistory"))</summary>
			PathToRequestStateHistoryRow __pRequestStateHistory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestState"))</summary>
			PathToRequestStateRow __pRequestState;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAssignment"))</summary>
			PathToRequestAssignmentRow __pRequestAssignment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderStateHistory"))</summary>
			PathToWorkOrderStateHistoryRow __pWorkOrderStateHistory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderState"))</summary>
			PathToWorkOrderStateRow __pWorkOrderState;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignmentNotification"))</summary>
			PathToWorkOrderAssignmentNotificationRow __pWorkOrderAssignmentNotification;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderStateHistory"))</summary>
			PathToPurchaseOrderStateHistoryRow __pPurchaseOrderStateHistory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderState"))</summary>
			PathToPurchaseOrderStateRow __pPurchaseOrderState;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderAssignment"))</summary>
			PathToPurchaseOrderAssignmentRow __pPurchaseOrderAssignment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AttentionStatus"))</summary>
			PathToAttentionStatusRow __pAttentionStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAssignee"))</summary>
			PathToRequestAssigneeRow __pRequestAssignee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAssigneeStatistics"))</summary>
			PathToRequestAssigneeStatisticsRow __pRequestAssigneeStatistics;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignee"))</summary>
			PathToWorkOrderAssigneeRow __pWorkOrderAssignee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssigneeStatistics"))</summary>
			PathToWorkOrderAssigneeStatisticsRow __pWorkOrderAssigneeStatistics;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderAssignee"))</summary>
			PathToPurchaseOrderAssigneeRow __pPurchaseOrderAssignee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderAssigneeStatistics"))</summary>
			PathToPurchaseOrderAssigneeStatisticsRow __pPurchaseOrderAssigneeStatistics;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ExternalTag"))</summary>
			PathToExternalTagRow __pExternalTag;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Request"))</summary>
			PathToRequestRow __pRequest;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PermanentItemLocation"))</summary>
			PathToPermanentItemLocationRow __pPermanentItemLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActualItemLocation"))</summary>
			PathToActualItemLocationRow __pActualItemLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RelativeLocation"))</summary>
			PathToRelativeLocationRow __pRelativeLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemPrice"))</summary>
			PathToItemPriceRow __pItemPrice;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"TemporaryItemLocation"))</summary>
			PathToTemporaryItemLocationRow __pTemporaryItemLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"TemplateItemLocation"))</summary>
			PathToTemplateItemLocationRow __pTemplateItemLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"TemporaryStorage"))</summary>
			PathToTemporaryStorageRow __pTemporaryStorage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RationalizedInventoryActivityDeltas"))</summary>
			PathToRationalizedInventoryActivityDeltasRow __pRationalizedInventoryActivityDeltas;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemCategory"))</summary>
			PathToItemCategoryRow __pItemCategory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitOfMeasure"))</summary>
			PathToUnitOfMeasureRow __pUnitOfMeasure;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemActivity"))</summary>
			PathToItemActivityRow __pItemActivity;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemActivityReport"))</summary>
			PathToItemActivityReportRow __pItemActivityReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemLocationReport"))</summary>
			PathToItemLocationReportRow __pItemLocationReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemPricing"))</summary>
			PathToItemPricingRow __pItemPricing;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemReceiving"))</summary>
			PathToItemReceivingRow __pItemReceiving;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemRestocking"))</summary>
			PathToItemRestockingRow __pItemRestocking;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemRestockingReport"))</summary>
			PathToItemRestockingReportRow __pItemRestockingReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplate"))</summary>
			PathToWorkOrderTemplateRow __pWorkOrderTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LocationDerivationsAndItemLocations"))</summary>
			PathToLocationDerivationsAndItemLocationsRow __pLocationDerivationsAndItemLocations;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PermanentStorage"))</summary>
			PathToPermanentStorageRow __pPermanentStorage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PlainRelativeLocation"))</summary>
			PathToPlainRelativeLocationRow __pPlainRelativeLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PostalAddress"))</summary>
			PathToPostalAddressRow __pPostalAddress;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"TemplateTemporaryStorage"))</summary>
			PathToTemplateTemporaryStorageRow __pTemplateTemporaryStorage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Unit"))</summary>
			PathToUnitRow __pUnit;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemLocationContainment"))</summary>
			PathToItemLocationContainmentRow __pItemLocationContainment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LocationContainment"))</summary>
			PathToLocationContainmentRow __pLocationContainment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ItemLocationAndContainers"))</summary>
			PathToItemLocationAndContainersRow __pItemLocationAndContainers;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderTemplate"))</summary>
			PathToPurchaseOrderTemplateRow __pPurchaseOrderTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ShippingMode"))</summary>
			PathToShippingModeRow __pShippingMode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PaymentTerm"))</summary>
			PathToPaymentTermRow __pPaymentTerm;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderCategory"))</summary>
			PathToPurchaseOrderCategoryRow __pPurchaseOrderCategory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Project"))</summary>
			PathToProjectRow __pProject;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderTemplateReport"))</summary>
			PathToPurchaseOrderTemplateReportRow __pPurchaseOrderTemplateReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineTemplate"))</summary>
			PathToPOLineTemplateRow __pPOLineTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderTemplateLine"))</summary>
			PathToPurchaseOrderTemplateLineRow __pPurchaseOrderTemplateLine;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineItemTemplate"))</summary>
			PathToPOLineItemTemplateRow __pPOLineItemTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineLaborTemplate"))</summary>
			PathToPOLineLaborTemplateRow __pPOLineLaborTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineMiscellaneousTemplate"))</summary>
			PathToPOLineMiscellaneousTemplateRow __pPOLineMiscellaneousTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"POLineOtherWorkTemplate"))</summary>
			PathToPOLineOtherWorkTemplateRow __pPOLineOtherWorkTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandLaborOutsideTemplate"))</summary>
			PathToDemandLaborOutsideTemplateRow __pDemandLaborOutsideTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandOtherWorkOutsideTemplate"))</summary>
			PathToDemandOtherWorkOutsideTemplateRow __pDemandOtherWorkOutsideTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Receipt"))</summary>
			PathToReceiptRow __pReceipt;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderAssigneeProspect"))</summary>
			PathToPurchaseOrderAssigneeProspectRow __pPurchaseOrderAssigneeProspect;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssigneeProspect"))</summary>
			PathToWorkOrderAssigneeProspectRow __pWorkOrderAssigneeProspect;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderPurchaseOrderView"))</summary>
			PathToWorkOrderPurchaseOrderViewRow __pWorkOrderPurchaseOrderView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrdersWithAssignments"))</summary>
			PathToPurchaseOrdersWithAssignmentsRow __pPurchaseOrdersWithAssignments;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderAssignmentReport"))</summary>
			PathToPurchaseOrderAssignmentReportRow __pPurchaseOrderAssignmentReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderFormReport"))</summary>
			PathToPurchaseOrderFormReportRow __pPurchaseOrderFormReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderAssignmentByAssignee"))</summary>
			PathToPurchaseOrderAssignmentByAssigneeRow __pPurchaseOrderAssignmentByAssignee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderLine"))</summary>
			PathToPurchaseOrderLineRow __pPurchaseOrderLine;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderExpenseModelEntry"))</summary>
			PathToWorkOrderExpenseModelEntryRow __pWorkOrderExpenseModelEntry;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderExtras"))</summary>
			PathToPurchaseOrderExtrasRow __pPurchaseOrderExtras;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderStateTransition"))</summary>
			PathToPurchaseOrderStateTransitionRow __pPurchaseOrderStateTransition;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderStateHistoryStatus"))</summary>
			PathToPurchaseOrderStateHistoryStatusRow __pPurchaseOrderStateHistoryStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderStateHistoryReport"))</summary>
			PathToPurchaseOrderStateHistoryReportRow __pPurchaseOrderStateHistoryReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderSequenceCounter"))</summary>
			PathToPurchaseOrderSequenceCounterRow __pPurchaseOrderSequenceCounter;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ReceiptActivity"))</summary>
			PathToReceiptActivityRow __pReceiptActivity;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ReceivingReport"))</summary>
			PathToReceivingReportRow __pReceivingReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Trade"))</summary>
			PathToTradeRow __pTrade;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ReceiptReport"))</summary>
			PathToReceiptReportRow __pReceiptReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActiveRequestAgeHistogram"))</summary>
			PathToActiveRequestAgeHistogramRow __pActiveRequestAgeHistogram;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestedWorkOrder"))</summary>
			PathToRequestedWorkOrderRow __pRequestedWorkOrder;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActiveRequestor"))</summary>
			PathToActiveRequestorRow __pActiveRequestor;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignedActiveRequestAgeHistogram"))</summary>
			PathToAssignedActiveRequestAgeHistogramRow __pAssignedActiveRequestAgeHistogram;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignedRequestCountsByPriority"))</summary>
			PathToAssignedRequestCountsByPriorityRow __pAssignedRequestCountsByPriority;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestPriority"))</summary>
			PathToRequestPriorityRow __pRequestPriority;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignedRequestCountsByStatus"))</summary>
			PathToAssignedRequestCountsByStatusRow __pAssignedRequestCountsByStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestStateHistoryStatus"))</summary>
			PathToRequestStateHistoryStatusRow __pRequestStateHistoryStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ManageRequestTransition"))</summary>
			PathToManageRequestTransitionRow __pManageRequestTransition;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AccessCode"))</summary>
			PathToAccessCodeRow __pAccessCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"EmailRequest"))</summary>
			PathToEmailRequestRow __pEmailRequest;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAssigneeProspect"))</summary>
			PathToRequestAssigneeProspectRow __pRequestAssigneeProspect;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestsWithAssignments"))</summary>
			PathToRequestsWithAssignmentsRow __pRequestsWithAssignments;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAssignmentReport"))</summary>
			PathToRequestAssignmentReportRow __pRequestAssignmentReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestReport"))</summary>
			PathToRequestReportRow __pRequestReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAssignmentByAssignee"))</summary>
			PathToRequestAssignmentByAssigneeRow __pRequestAssignmentByAssignee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestCountsByPriority"))</summary>
			PathToRequestCountsByPriorityRow __pRequestCountsByPriority;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestCountsByStatus"))</summary>
			PathToRequestCountsByStatusRow __pRequestCountsByStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestExtras"))</summary>
			PathToRequestExtrasRow __pRequestExtras;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestStateTransition"))</summary>
			PathToRequestStateTransitionRow __pRequestStateTransition;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestStateHistoryReport"))</summary>
			PathToRequestStateHistoryReportRow __pRequestStateHistoryReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestSequenceCounter"))</summary>
			PathToRequestSequenceCounterRow __pRequestSequenceCounter;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"EmailPart"))</summary>
			PathToEmailPartRow __pEmailPart;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ServiceLog"))</summary>
			PathToServiceLogRow __pServiceLog;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"RequestAcknowledgement"))</summary>
			PathToRequestAcknowledgementRow __pRequestAcknowledgement;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignedWorkOrderCountsByStatus"))</summary>
			PathToAssignedWorkOrderCountsByStatusRow __pAssignedWorkOrderCountsByStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignment"))</summary>
			PathToWorkOrderAssignmentRow __pWorkOrderAssignment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderStateHistoryStatus"))</summary>
			PathToWorkOrderStateHistoryStatusRow __pWorkOrderStateHistoryStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignedWorkOrderCountsByPriority"))</summary>
			PathToAssignedWorkOrderCountsByPriorityRow __pAssignedWorkOrderCountsByPriority;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderPriority"))</summary>
			PathToWorkOrderPriorityRow __pWorkOrderPriority;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssignedWorkOrderEndDateHistogram"))</summary>
			PathToAssignedWorkOrderEndDateHistogramRow __pAssignedWorkOrderEndDateHistogram;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ChargebackFormReport"))</summary>
			PathToChargebackFormReportRow __pChargebackFormReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ChargebackActivity"))</summary>
			PathToChargebackActivityRow __pChargebackActivity;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"CloseCode"))</summary>
			PathToCloseCodeRow __pCloseCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandWorkOrderExpenseModelEntry"))</summary>
			PathToDemandWorkOrderExpenseModelEntryRow __pDemandWorkOrderExpenseModelEntry;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandLaborOutsideActivity"))</summary>
			PathToDemandLaborOutsideActivityRow __pDemandLaborOutsideActivity;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandOtherWorkOutsideActivity"))</summary>
			PathToDemandOtherWorkOutsideActivityRow __pDemandOtherWorkOutsideActivity;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderInside"))</summary>
			PathToWorkOrderInsideRow __pWorkOrderInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderInsideTreeView"))</summary>
			PathToWorkOrderInsideTreeViewRow __pWorkOrderInsideTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderExpenseModel"))</summary>
			PathToWorkOrderExpenseModelRow __pWorkOrderExpenseModel;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderItems"))</summary>
			PathToWorkOrderItemsRow __pWorkOrderItems;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderItemsTreeView"))</summary>
			PathToWorkOrderItemsTreeViewRow __pWorkOrderItemsTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemporaryStorage"))</summary>
			PathToWorkOrderTemporaryStorageRow __pWorkOrderTemporaryStorage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemporaryStorageTreeView"))</summary>
			PathToWorkOrderTemporaryStorageTreeViewRow __pWorkOrderTemporaryStorageTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderMiscellaneous"))</summary>
			PathToWorkOrderMiscellaneousRow __pWorkOrderMiscellaneous;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderMiscellaneousTreeView"))</summary>
			PathToWorkOrderMiscellaneousTreeViewRow __pWorkOrderMiscellaneousTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderOutside"))</summary>
			PathToWorkOrderOutsideRow __pWorkOrderOutside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderOutsideTreeView"))</summary>
			PathToWorkOrderOutsideTreeViewRow __pWorkOrderOutsideTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkCategory"))</summary>
			PathToWorkCategoryRow __pWorkCategory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PMGenerationBatch"))</summary>
			PathToPMGenerationBatchRow __pPMGenerationBatch;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignmentAll"))</summary>
			PathToWorkOrderAssignmentAllRow __pWorkOrderAssignmentAll;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignmentReport"))</summary>
			PathToWorkOrderAssignmentReportRow __pWorkOrderAssignmentReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderFormReport"))</summary>
			PathToWorkOrderFormReportRow __pWorkOrderFormReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignmentByAssignee"))</summary>
			PathToWorkOrderAssignmentByAssigneeRow __pWorkOrderAssignmentByAssignee;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderAssignmentAndUnassignedWorkOrder"))</summary>
			PathToWorkOrderAssignmentAndUnassignedWorkOrderRow __pWorkOrderAssignmentAndUnassignedWorkOrder;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderCountsByPriority"))</summary>
			PathToWorkOrderCountsByPriorityRow __pWorkOrderCountsByPriority;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderCountsByStatus"))</summary>
			PathToWorkOrderCountsByStatusRow __pWorkOrderCountsByStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderEndDateHistogram"))</summary>
			PathToWorkOrderEndDateHistogramRow __pWorkOrderEndDateHistogram;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderExtras"))</summary>
			PathToWorkOrderExtrasRow __pWorkOrderExtras;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PMGenerationDetail"))</summary>
			PathToPMGenerationDetailRow __pPMGenerationDetail;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ScheduledWorkOrder"))</summary>
			PathToScheduledWorkOrderRow __pScheduledWorkOrder;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderStateTransition"))</summary>
			PathToWorkOrderStateTransitionRow __pWorkOrderStateTransition;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderStateHistoryReport"))</summary>
			PathToWorkOrderStateHistoryReportRow __pWorkOrderStateHistoryReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderPurchaseOrder"))</summary>
			PathToWorkOrderPurchaseOrderRow __pWorkOrderPurchaseOrder;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderPurchaseOrderLinkage"))</summary>
			PathToWorkOrderPurchaseOrderLinkageRow __pWorkOrderPurchaseOrderLinkage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderLinkedPurchaseOrdersTreeview"))</summary>
			PathToWorkOrderLinkedPurchaseOrdersTreeviewRow __pWorkOrderLinkedPurchaseOrdersTreeview;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderLinkedWorkOrdersTreeview"))</summary>
			PathToPurchaseOrderLinkedWorkOrdersTreeviewRow __pPurchaseOrderLinkedWorkOrdersTreeview;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderSequenceCounter"))</summary>
			PathToWorkOrderSequenceCounterRow __pWorkOrderSequenceCounter;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"NonLoopedWorkOrderTemplates"))</summary>
			PathToNonLoopedWorkOrderTemplatesRow __pNonLoopedWorkOrderTemplates;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandTemplate"))</summary>
			PathToDemandTemplateRow __pDemandTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateContainment"))</summary>
			PathToWorkOrderTemplateContainmentRow __pWorkOrderTemplateContainment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateInside"))</summary>
			PathToWorkOrderTemplateInsideRow __pWorkOrderTemplateInside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateInsideTreeView"))</summary>
			PathToWorkOrderTemplateInsideTreeViewRow __pWorkOrderTemplateInsideTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandLaborInsideTemplate"))</summary>
			PathToDemandLaborInsideTemplateRow __pDemandLaborInsideTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandOtherWorkInsideTemplate"))</summary>
			PathToDemandOtherWorkInsideTemplateRow __pDemandOtherWorkInsideTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateItems"))</summary>
			PathToWorkOrderTemplateItemsRow __pWorkOrderTemplateItems;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateItemsTreeView"))</summary>
			PathToWorkOrderTemplateItemsTreeViewRow __pWorkOrderTemplateItemsTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateStorage"))</summary>
			PathToWorkOrderTemplateStorageRow __pWorkOrderTemplateStorage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateStorageTreeView"))</summary>
			PathToWorkOrderTemplateStorageTreeViewRow __pWorkOrderTemplateStorageTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandItemTemplate"))</summary>
			PathToDemandItemTemplateRow __pDemandItemTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateOutside"))</summary>
			PathToWorkOrderTemplateOutsideRow __pWorkOrderTemplateOutside;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateOutsideTreeView"))</summary>
			PathToWorkOrderTemplateOutsideTreeViewRow __pWorkOrderTemplateOutsideTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateMiscellaneous"))</summary>
			PathToWorkOrderTemplateMiscellaneousRow __pWorkOrderTemplateMiscellaneous;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateMiscellaneousTreeView"))</summary>
			PathToWorkOrderTemplateMiscellaneousTreeViewRow __pWorkOrderTemplateMiscellaneousTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DemandMiscellaneousWorkOrderCostTemplate"))</summary>
			PathToDemandMiscellaneousWorkOrderCostTemplateRow __pDemandMiscellaneousWorkOrderCostTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateReport"))</summary>
			PathToWorkOrderTemplateReportRow __pWorkOrderTemplateReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplatePurchaseOrderTemplate"))</summary>
			PathToWorkOrderTemplatePurchaseOrderTemplateRow __pWorkOrderTemplatePurchaseOrderTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateWithContainers"))</summary>
			PathToWorkOrderTemplateWithContainersRow __pWorkOrderTemplateWithContainers;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplatePurchaseOrderTemplateLinkage"))</summary>
			PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow __pWorkOrderTemplatePurchaseOrderTemplateLinkage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplatePurchaseOrderTemplateView"))</summary>
			PathToWorkOrderTemplatePurchaseOrderTemplateViewRow __pWorkOrderTemplatePurchaseOrderTemplateView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview"))</summary>
			PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow __pWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview"))</summary>
			PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow __pPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ContactReport"))</summary>
			PathToContactReportRow __pContactReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitRelatedContact"))</summary>
			PathToUnitRelatedContactRow __pUnitRelatedContact;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Relationship"))</summary>
			PathToRelationshipRow __pRelationship;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ContactFunctions"))</summary>
			PathToContactFunctionsRow __pContactFunctions;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"DatabaseStatus"))</summary>
			PathToDatabaseStatusRow __pDatabaseStatus;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LocationReport"))</summary>
			PathToLocationReportRow __pLocationReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LocationDerivations"))</summary>
			PathToLocationDerivationsRow __pLocationDerivations;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"LocationAndContainers"))</summary>
			PathToLocationAndContainersRow __pLocationAndContainers;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ActiveTemporaryStorageWithItemAssignments"))</summary>
			PathToActiveTemporaryStorageWithItemAssignmentsRow __pActiveTemporaryStorageWithItemAssignments;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Periodicity"))</summary>
			PathToPeriodicityRow __pPeriodicity;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Schedule"))</summary>
			PathToScheduleRow __pSchedule;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"MeterClass"))</summary>
			PathToMeterClassRow __pMeterClass;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"MaintenanceTimingReport"))</summary>
			PathToMaintenanceTimingReportRow __pMaintenanceTimingReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ScheduledWorkOrderReport"))</summary>
			PathToScheduledWorkOrderReportRow __pScheduledWorkOrderReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Meter"))</summary>
			PathToMeterRow __pMeter;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PMInitializingGenerationDetail"))</summary>
			PathToPMInitializingGenerationDetailRow __pPMInitializingGenerationDetail;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PMGenerationDetailAndScheduledWorkOrderAndLocation"))</summary>
			PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow __pPMGenerationDetailAndScheduledWorkOrderAndLocation;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"PMGenerationDetailAndContainers"))</summary>
			PathToPMGenerationDetailAndContainersRow __pPMGenerationDetailAndContainers;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"CommittedPMGenerationDetailAndPMGenerationBatch"))</summary>
			PathToCommittedPMGenerationDetailAndPMGenerationBatchRow __pCommittedPMGenerationDetailAndPMGenerationBatch;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"CommittedPMGenerationDetailAndBatches"))</summary>
			PathToCommittedPMGenerationDetailAndBatchesRow __pCommittedPMGenerationDetailAndBatches;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"MaintenanceForecastReport"))</summary>
			PathToMaintenanceForecastReportRow __pMaintenanceForecastReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ExistingAndForecastResources"))</summary>
			PathToExistingAndForecastResourcesRow __pExistingAndForecastResources;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ResolvedWorkOrderTemplate"))</summary>
			PathToResolvedWorkOrderTemplateRow __pResolvedWorkOrderTemplate;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitRelatedUnit"))</summary>
			PathToUnitRelatedUnitRow __pUnitRelatedUnit;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitRelatedRecords"))</summary>
			PathToUnitRelatedRecordsRow __pUnitRelatedRecords;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitRelatedRecordsContainment"))</summary>
			PathToUnitRelatedRecordsContainmentRow __pUnitRelatedRecordsContainment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ContactRelatedRecords"))</summary>
			PathToContactRelatedRecordsRow __pContactRelatedRecords;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ContactRelatedRecordsContainment"))</summary>
			PathToContactRelatedRecordsContainmentRow __pContactRelatedRecordsContainment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitCategory"))</summary>
			PathToUnitCategoryRow __pUnitCategory;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Ownership"))</summary>
			PathToOwnershipRow __pOwnership;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"AssetCode"))</summary>
			PathToAssetCodeRow __pAssetCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SystemCode"))</summary>
			PathToSystemCodeRow __pSystemCode;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitUsage"))</summary>
			PathToUnitUsageRow __pUnitUsage;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Attachment"))</summary>
			PathToAttachmentRow __pAttachment;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SparePart"))</summary>
			PathToSparePartRow __pSparePart;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"Specification"))</summary>
			PathToSpecificationRow __pSpecification;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SpecificationForm"))</summary>
			PathToSpecificationFormRow __pSpecificationForm;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SpecificationFormField"))</summary>
			PathToSpecificationFormFieldRow __pSpecificationFormField;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"SpecificationData"))</summary>
			PathToSpecificationDataRow __pSpecificationData;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitReport"))</summary>
			PathToUnitReportRow __pUnitReport;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"UnitServiceContract"))</summary>
			PathToUnitServiceContractRow __pUnitServiceContract;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"ServiceContract"))</summary>
			PathToServiceContractRow __pServiceContract;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"MeterReading"))</summary>
			PathToMeterReadingRow __pMeterReading;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"MeterAndReadingVariants"))</summary>
			PathToMeterAndReadingVariantsRow __pMeterAndReadingVariants;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"WorkOrderMeterTreeView"))</summary>
			PathToWorkOrderMeterTreeViewRow __pWorkOrderMeterTreeView;
			/// <summary>The table path new DBI_TablePath(new DBI_Table(@"VendorCategory"))</summary>
			PathToVendorCategoryRow __pVendorCategory;
		}
	}
}
