/*
 * Adds to the nested LAccessor path class one read-only property per table or report, and each
 * returns a navigator object built from this accessor's BasePath. Every getter uses the same lazy
 * pattern: on first read it finds its backing field null, builds the LinkTo navigator from
 * BasePath, stores it and returns it. Later reads return the stored object. The properties share
 * nothing but BasePath, so they can be read in any order, and reading one never creates another.
 * Only navigators that callers actually touch are ever allocated.
 */
namespace Dalsavik.TelvaLix.Database {
	using System.Data.SqlClient;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.Data.Common;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		#region Database object path navigators
		
		/// <summary>
		/// Class which contains the path navigators for this dataset.
		/// </summary>
		public partial class PathClass {
			#region Path classes for database LAccessor
			public partial class LAccessor : LAccessorBase {
				// Define properties for each of the tables and all of their immediately known paths.
				public LinkToUserMessageTranslation UserMessageTranslation {
					// The getter decides only between reusing and creating. A caller that asks for
					// UserMessageTranslation first pays for one construction, and every later read
					// is just a field check and a return.
					get {
						// A null field is the only trigger for construction. If the
						// LinkToUserMessageTranslation constructor throws, the assignment never
						// happens and the field stays null, so the next read tries again rather
						// than returning a half-built object.
						if (_UserMessageTranslation == null)
							_UserMessageTranslation = new LinkToUserMessageTranslation(BasePath);
						// The result cannot be null once the getter completes: either the field
						// was already set, or it was just assigned the result of new, which never
						// yields null. Callers can chain further path steps without a null check.
						return _UserMessageTranslation;
					}
				}
				/// <summary>
				/// Permission follows the same pattern, and its navigator is independent of
				/// UserMessageTranslation's. Reading one property neither builds nor resets any
				/// other, so these getters have no required order.
				/// </summary>
				public LinkToPermission Permission {
					get {
						if (_Permission == null)
							_Permission = new LinkToPermission(BasePath);
						// Because the same instance comes back on every read, two reads of
						// Permission on one accessor give reference-equal objects. Code that
						// compares navigators by identity depends on the store-then-return order
						// above.
						return _Permission;
					}
				}
				/// <summary>
				/// Worked trace for Principal: first read, field null, so new
				/// LinkToPrincipal(BasePath) runs, is stored and returned. Second read, field
				/// non-null, so construction is skipped and the stored object is returned.
				/// </summary>
				public LinkToPrincipal Principal {
					get {
						if (_Principal == null)
							_Principal = new LinkToPrincipal(BasePath);
						// BasePath is read only during that first construction. After the
						// navigator exists, this getter never consults BasePath again, so the
						// navigator reflects whatever BasePath returned at first access.
						return _Principal;
					}
				}
				public LinkToRole Role {
					get {
						if (_Role == null)
							_Role = new LinkToRole(BasePath);
						return _Role;
					}
				}
				/// <summary>
				/// No setter is declared here or on any sibling property, so callers outside the
				/// class cannot replace a navigator. Only code inside the class can touch the
				/// backing field, for example by setting it back to null.
				/// </summary>
				public LinkToUser User {
					get {
						if (_User == null)
							_User = new LinkToUser(BasePath);
						return _User;
					}
				}
				/// <summary>
				/// If the assignment to the field were dropped from a getter like this one, every
				/// read would allocate a fresh navigator. Identity comparisons across reads would
				/// then fail, even though each object would still start from BasePath.
				/// </summary>
				public LinkToUserRole UserRole {
					get {
						if (_UserRole == null)
							_UserRole = new LinkToUserRole(BasePath);
						return _UserRole;
					}
				}
				public LinkToUserPermission UserPermission {
					get {
						if (_UserPermission == null)
							_UserPermission = new LinkToUserPermission(BasePath);
						return _UserPermission;
					}
				}
				/// <summary>
				/// License is handled exactly like the security tables above it. The accessor draws
				/// no distinction between kinds of tables, and all it varies per property is the
				/// navigator type.
				/// </summary>
				public LinkToLicense License {
					get {
						if (_License == null)
							_License = new LinkToLicense(BasePath);
						return _License;
					}
				}
				public LinkToDatabaseHistory DatabaseHistory {
					get {
						if (_DatabaseHistory == null)
							_DatabaseHistory = new LinkToDatabaseHistory(BasePath);
						return _DatabaseHistory;
					}
				}
				public LinkToSettings Settings {
					get {
						if (_Settings == null)
							_Settings = new LinkToSettings(BasePath);
						return _Settings;
					}
				}
				/// <summary>
				/// The property type is always the property name prefixed with LinkTo. The
				/// compile-time type of each result therefore tells a caller which table's paths it
				/// can continue along.
				/// </summary>
				public LinkToSettingsName SettingsName {
					get {
						if (_SettingsName == null)
							_SettingsName = new LinkToSettingsName(BasePath);
						return _SettingsName;
					}
				}
				public LinkToDefaultSettings DefaultSettings {
					get {
						if (_DefaultSettings == null)
							_DefaultSettings = new LinkToDefaultSettings(BasePath);
						return _DefaultSettings;
					}
				}
				/// <summary>
				/// SettingsAdministration gets its own cached field, separate from Settings and
				/// SettingsName. All three navigators start from the same BasePath but are distinct
				/// objects.
				/// </summary>
				public LinkToSettingsAdministration SettingsAdministration {
					get {
						if (_SettingsAdministration == null)
							_SettingsAdministration = new LinkToSettingsAdministration(BasePath);
						return _SettingsAdministration;
					}
				}
				public LinkToCustomRole CustomRole {
					get {
						if (_CustomRole == null)
							_CustomRole = new LinkToCustomRole(BasePath);
						return _CustomRole;
					}
				}
				public LinkToContact Contact {
					get {
						if (_Contact == null)
							_Contact = new LinkToContact(BasePath);
						return _Contact;
					}
				}
				public LinkToServiceConfiguration ServiceConfiguration {
					get {
						if (_ServiceConfiguration == null)
							_ServiceConfiguration = new LinkToServiceConfiguration(BasePath);
						return _ServiceConfiguration;
					}
				}
				public LinkToPrincipalExtraInformation PrincipalExtraInformation {
					get {
						if (_PrincipalExtraInformation == null)
							_PrincipalExtraInformation = new LinkToPrincipalExtraInformation(BasePath);
						return _PrincipalExtraInformation;
					}
				}
				/// <summary>
				/// SecurityRoleAndUserRoleReport is built and cached exactly like a plain table
				/// navigator. The accessor gives report entries no special handling.
				/// </summary>
				public LinkToSecurityRoleAndUserRoleReport SecurityRoleAndUserRoleReport {
					get {
						if (_SecurityRoleAndUserRoleReport == null)
							_SecurityRoleAndUserRoleReport = new LinkToSecurityRoleAndUserRoleReport(BasePath);
						return _SecurityRoleAndUserRoleReport;
					}
				}
				/// <summary>
				/// SingleRecordNoDataTable follows the same lazy create-and-cache steps as every
				/// other entry. Its getter relies on nothing beyond BasePath and its own field.
				/// </summary>
				public LinkToSingleRecordNoDataTable SingleRecordNoDataTable {
					get {
						if (_SingleRecordNoDataTable == null)
							_SingleRecordNoDataTable = new LinkToSingleRecordNoDataTable(BasePath);
						return _SingleRecordNoDataTable;
					}
				}
				public LinkToCostCenter CostCenter {
					get {
						if (_CostCenter == null)
							_CostCenter = new LinkToCostCenter(BasePath);
						return _CostCenter;
					}
				}
				/// <summary>
				/// The accounting navigators, AccountingTransaction here and its two variant views
				/// below, are created independently. Reading AccountingTransaction does not prepare
				/// AccountingTransactionsAndReversals or AccountingTransactionVariants.
				/// </summary>
				public LinkToAccountingTransaction AccountingTransaction {
					get {
						if (_AccountingTransaction == null)
							_AccountingTransaction = new LinkToAccountingTransaction(BasePath);
						return _AccountingTransaction;
					}
				}
				public LinkToAccountingTransactionsAndReversals AccountingTransactionsAndReversals {
					get {
						if (_AccountingTransactionsAndReversals == null)
							_AccountingTransactionsAndReversals = new LinkToAccountingTransactionsAndReversals(BasePath);
						return _AccountingTransactionsAndReversals;
					}
				}
				public LinkToAccountingTransactionVariants AccountingTransactionVariants {
					get {
						if (_AccountingTransactionVariants == null)
							_AccountingTransactionVariants = new LinkToAccountingTransactionVariants(BasePath);
						return _AccountingTransactionVariants;
					}
				}
				/// <summary>
				/// From ActualItem on, the actual, demand, item and purchase-order entries repeat
				/// the same getter shape. A change to the caching rule has to be made in every one
				/// of these getters to keep their behaviour uniform.
				/// </summary>
				public LinkToActualItem ActualItem {
					get {
						if (_ActualItem == null)
							_ActualItem = new LinkToActualItem(BasePath);
						return _ActualItem;
					}
				}
				public LinkToActualLaborInside ActualLaborInside {
					get {
						if (_ActualLaborInside == null)
							_ActualLaborInside = new LinkToActualLaborInside(BasePath);
						return _ActualLaborInside;
					}
				}
				public LinkToActualLaborOutsideNonPO ActualLaborOutsideNonPO {
					get {
						if (_ActualLaborOutsideNonPO == null)
							_ActualLaborOutsideNonPO = new LinkToActualLaborOutsideNonPO(BasePath);
						return _ActualLaborOutsideNonPO;
					}
				}
				public LinkToActualLaborOutsidePO ActualLaborOutsidePO {
					get {
						if (_ActualLaborOutsidePO == null)
							_ActualLaborOutsidePO = new LinkToActualLaborOutsidePO(BasePath);
						return _ActualLaborOutsidePO;
					}
				}
				/// <summary>
				/// ActualMiscellaneousWorkOrderCost is created only when first read. An accessor
				/// used for a single actual-cost table holds just that one navigator.
				/// </summary>
				public LinkToActualMiscellaneousWorkOrderCost ActualMiscellaneousWorkOrderCost {
					get {
						if (_ActualMiscellaneousWorkOrderCost == null)
							_ActualMiscellaneousWorkOrderCost = new LinkToActualMiscellaneousWorkOrderCost(BasePath);
						return _ActualMiscellaneousWorkOrderCost;
					}
				}
				public LinkToActualOtherWorkInside ActualOtherWorkInside {
					get {
						if (_ActualOtherWorkInside == null)
							_ActualOtherWorkInside = new LinkToActualOtherWorkInside(BasePath);
						return _ActualOtherWorkInside;
					}
				}
				public LinkToActualOtherWorkOutsideNonPO ActualOtherWorkOutsideNonPO {
					get {
						if (_ActualOtherWorkOutsideNonPO == null)
							_ActualOtherWorkOutsideNonPO = new LinkToActualOtherWorkOutsideNonPO(BasePath);
						return _ActualOtherWorkOutsideNonPO;
					}
				}
				public LinkToActualOtherWorkOutsidePO ActualOtherWorkOutsidePO {
					get {
						if (_ActualOtherWorkOutsidePO == null)
							_ActualOtherWorkOutsidePO = new LinkToActualOtherWorkOutsidePO(BasePath);
						return _ActualOtherWorkOutsidePO;
					}
				}
				public LinkToBillableRequestor BillableRequestor {
					get {
						if (_BillableRequestor == null)
							_BillableRequestor = new LinkToBillableRequestor(BasePath);
						return _BillableRequestor;
					}
				}
				/// <summary>
				/// Chargeback, ChargebackLine and ChargebackLineCategory each keep their own field,
				/// so reading the line navigator does not build the header or category navigator.
				/// </summary>
				public LinkToChargeback Chargeback {
					get {
						if (_Chargeback == null)
							_Chargeback = new LinkToChargeback(BasePath);
						return _Chargeback;
					}
				}
				public LinkToChargebackLine ChargebackLine {
					get {
						if (_ChargebackLine == null)
							_ChargebackLine = new LinkToChargebackLine(BasePath);
						return _ChargebackLine;
					}
				}
				public LinkToChargebackLineCategory ChargebackLineCategory {
					get {
						if (_ChargebackLineCategory == null)
							_ChargebackLineCategory = new LinkToChargebackLineCategory(BasePath);
						return _ChargebackLineCategory;
					}
				}
				/// <summary>
				/// Demand and the Demand* entries after it start from BasePath like every other
				/// property here. Any relation between a demand and its detail rows is not
				/// expressed by these getters.
				/// </summary>
				public LinkToDemand Demand {
					get {
						if (_Demand == null)
							_Demand = new LinkToDemand(BasePath);
						return _Demand;
					}
				}
				public LinkToDemandItem DemandItem {
					get {
						if (_DemandItem == null)
							_DemandItem = new LinkToDemandItem(BasePath);
						return _DemandItem;
					}
				}
				public LinkToDemandLaborInside DemandLaborInside {
					get {
						if (_DemandLaborInside == null)
							_DemandLaborInside = new LinkToDemandLaborInside(BasePath);
						return _DemandLaborInside;
					}
				}
				public LinkToDemandLaborOutside DemandLaborOutside {
					get {
						if (_DemandLaborOutside == null)
							_DemandLaborOutside = new LinkToDemandLaborOutside(BasePath);
						return _DemandLaborOutside;
					}
				}
				public LinkToDemandMiscellaneousWorkOrderCost DemandMiscellaneousWorkOrderCost {
					get {
						if (_DemandMiscellaneousWorkOrderCost == null)
							_DemandMiscellaneousWorkOrderCost = new LinkToDemandMiscellaneousWorkOrderCost(BasePath);
						return _DemandMiscellaneousWorkOrderCost;
					}
				}
				public LinkToDemandOtherWorkInside DemandOtherWorkInside {
					get {
						if (_DemandOtherWorkInside == null)
							_DemandOtherWorkInside = new LinkToDemandOtherWorkInside(BasePath);
						return _DemandOtherWorkInside;
					}
				}
				public LinkToDemandOtherWorkOutside DemandOtherWorkOutside {
					get {
						if (_DemandOtherWorkOutside == null)
							_DemandOtherWorkOutside = new LinkToDemandOtherWorkOutside(BasePath);
						return _DemandOtherWorkOutside;
					}
				}
				/// <summary>
				/// Employee follows the same rule: build from BasePath on the first read, then
				/// return the stored navigator on each later read.
				/// </summary>
				public LinkToEmployee Employee {
					get {
						if (_Employee == null)
							_Employee = new LinkToEmployee(BasePath);
						return _Employee;
					}
				}
				/// <summary>
				/// Item is separate from the many Item* properties that follow. Each has its own
				/// navigator type and field, and none of these getters derives one from another.
				/// </summary>
				public LinkToItem Item {
					get {
						if (_Item == null)
							_Item = new LinkToItem(BasePath);
						return _Item;
					}
				}
				public LinkToItemAdjustment ItemAdjustment {
					get {
						if (_ItemAdjustment == null)
							_ItemAdjustment = new LinkToItemAdjustment(BasePath);
						return _ItemAdjustment;
					}
				}
				public LinkToItemAdjustmentCode ItemAdjustmentCode {
					get {
						if (_ItemAdjustmentCode == null)
							_ItemAdjustmentCode = new LinkToItemAdjustmentCode(BasePath);
						return _ItemAdjustmentCode;
					}
				}
				public LinkToItemCountValue ItemCountValue {
					get {
						if (_ItemCountValue == null)
							_ItemCountValue = new LinkToItemCountValue(BasePath);
						return _ItemCountValue;
					}
				}
				public LinkToItemCountValueVoid ItemCountValueVoid {
					get {
						if (_ItemCountValueVoid == null)
							_ItemCountValueVoid = new LinkToItemCountValueVoid(BasePath);
						return _ItemCountValueVoid;
					}
				}
				public LinkToItemIssue ItemIssue {
					get {
						if (_ItemIssue == null)
							_ItemIssue = new LinkToItemIssue(BasePath);
						return _ItemIssue;
					}
				}
				public LinkToItemIssueCode ItemIssueCode {
					get {
						if (_ItemIssueCode == null)
							_ItemIssueCode = new LinkToItemIssueCode(BasePath);
						return _ItemIssueCode;
					}
				}
				/// <summary>
				/// ItemLocation caches its navigator just like PermanentItemLocation,
				/// TemporaryItemLocation and TemplateItemLocation further down. All four are built
				/// independently from the same BasePath.
				/// </summary>
				public LinkToItemLocation ItemLocation {
					get {
						if (_ItemLocation == null)
							_ItemLocation = new LinkToItemLocation(BasePath);
						return _ItemLocation;
					}
				}
				public LinkToItemTransfer ItemTransfer {
					get {
						if (_ItemTransfer == null)
							_ItemTransfer = new LinkToItemTransfer(BasePath);
						return _ItemTransfer;
					}
				}
				public LinkToLaborInside LaborInside {
					get {
						if (_LaborInside == null)
							_LaborInside = new LinkToLaborInside(BasePath);
						return _LaborInside;
					}
				}
				public LinkToLaborOutside LaborOutside {
					get {
						if (_LaborOutside == null)
							_LaborOutside = new LinkToLaborOutside(BasePath);
						return _LaborOutside;
					}
				}
				public LinkToMiscellaneous Miscellaneous {
					get {
						if (_Miscellaneous == null)
							_Miscellaneous = new LinkToMiscellaneous(BasePath);
						return _Miscellaneous;
					}
				}
				public LinkToMiscellaneousWorkOrderCost MiscellaneousWorkOrderCost {
					get {
						if (_MiscellaneousWorkOrderCost == null)
							_MiscellaneousWorkOrderCost = new LinkToMiscellaneousWorkOrderCost(BasePath);
						return _MiscellaneousWorkOrderCost;
					}
				}
				public LinkToOtherWorkInside OtherWorkInside {
					get {
						if (_OtherWorkInside == null)
							_OtherWorkInside = new LinkToOtherWorkInside(BasePath);
						return _OtherWorkInside;
					}
				}
				public LinkToOtherWorkOutside OtherWorkOutside {
					get {
						if (_OtherWorkOutside == null)
							_OtherWorkOutside = new LinkToOtherWorkOutside(BasePath);
						return _OtherWorkOutside;
					}
				}
				/// <summary>
				/// POLine and the POLine* entries below each build a distinct navigator type.
				/// Picking the right property is how a caller picks which line kind to path
				/// through.
				/// </summary>
				public LinkToPOLine POLine {
					get {
						if (_POLine == null)
							_POLine = new LinkToPOLine(BasePath);
						return _POLine;
					}
				}
				public LinkToPOLineItem POLineItem {
					get {
						if (_POLineItem == null)
							_POLineItem = new LinkToPOLineItem(BasePath);
						return _POLineItem;
					}
				}
				public LinkToPOLineLabor POLineLabor {
					get {
						if (_POLineLabor == null)
							_POLineLabor = new LinkToPOLineLabor(BasePath);
						return _POLineLabor;
					}
				}
				public LinkToPOLineMiscellaneous POLineMiscellaneous {
					get {
						if (_POLineMiscellaneous == null)
							_POLineMiscellaneous = new LinkToPOLineMiscellaneous(BasePath);
						return _POLineMiscellaneous;
					}
				}
				public LinkToPOLineOtherWork POLineOtherWork {
					get {
						if (_POLineOtherWork == null)
							_POLineOtherWork = new LinkToPOLineOtherWork(BasePath);
						return _POLineOtherWork;
					}
				}
				/// <summary>
				/// PurchaseOrder is created only when first read. Later reads return the stored
				/// object without another construction or another read of BasePath.
				/// </summary>
				public LinkToPurchaseOrder PurchaseOrder {
					get {
						if (_PurchaseOrder == null)
							_PurchaseOrder = new LinkToPurchaseOrder(BasePath);
						return _PurchaseOrder;
					}
				}
				public LinkToReceiveItemNonPO ReceiveItemNonPO {
					get {
						if (_ReceiveItemNonPO == null)
							_ReceiveItemNonPO = new LinkToReceiveItemNonPO(BasePath);
						return _ReceiveItemNonPO;
					}
				}
				public LinkToReceiveItemPO ReceiveItemPO {
					get {
						if (_ReceiveItemPO == null)
							_ReceiveItemPO = new LinkToReceiveItemPO(BasePath);
						return _ReceiveItemPO;
					}
				}
				public LinkToReceiveMiscellaneousPO ReceiveMiscellaneousPO {
					get {
						if (_ReceiveMiscellaneousPO == null)
							_ReceiveMiscellaneousPO = new LinkToReceiveMiscellaneousPO(BasePath);
						return _ReceiveMiscellaneousPO;
					}
				}
				public LinkToRequestor Requestor {
					get {
						if (_Requestor == null)
							_Requestor = new LinkToRequestor(BasePath);
						return _Requestor;
					}
				}
				public LinkToVendor Vendor {
					get {
						if (_Vendor == null)
							_Vendor = new LinkToVendor(BasePath);
						return _Vendor;
					}
				}
				public LinkToVoidCode VoidCode {
					get {
						if (_VoidCode == null)
							_VoidCode = new LinkToVoidCode(BasePath);
						return _VoidCode;
					}
				}
				/// <summary>
				/// WorkOrder follows the shared pattern. Its state, history, assignment and
				/// assignee entries further down are separate properties with separate caches.
				/// </summary>
				public LinkToWorkOrder WorkOrder {
					get {
						if (_WorkOrder == null)
							_WorkOrder = new LinkToWorkOrder(BasePath);
						return _WorkOrder;
					}
				}
				public LinkToWorkOrderExpenseCategory WorkOrderExpenseCategory {
					get {
						if (_WorkOrderExpenseCategory == null)
							_WorkOrderExpenseCategory = new LinkToWorkOrderExpenseCategory(BasePath);
						return _WorkOrderExpenseCategory;
					}
				}
				public LinkToAssignmentNotification AssignmentNotification {
					get {
						if (_AssignmentNotification == null)
							_AssignmentNotification = new LinkToAssignmentNotification(BasePath);
						return _AssignmentNotification;
					}
				}
				public LinkToRequestStateHistory RequestStateHistory {
					get {
						if (_RequestStateHistory == null)
							_RequestStateHistory = new LinkToRequestStateHistory(BasePath);
						return _RequestStateHistory;
					}
				}
				/// <summary>
				/// RequestState is built from BasePath on its first read and reused afterwards.
				/// This holds whether or not RequestStateHistory, listed just above, has been read.
				/// </summary>
				public LinkToRequestState RequestState {
					get {
						if (_RequestState == null)
							_RequestState = new LinkToRequestState(BasePath);
						return _RequestState;
					}
				}
				public LinkToRequestAssignment RequestAssignment {
					get {
						if (_RequestAssignment == null)
							_RequestAssignment = new LinkToRequestAssignment(BasePath);
						return _RequestAssignment;
					}
				}
				public LinkToWorkOrderStateHistory WorkOrderStateHistory {
					get {
						if (_WorkOrderStateHistory == null)
							_WorkOrderStateHistory = new LinkToWorkOrderStateHistory(BasePath);
						return _WorkOrderStateHistory;
					}
				}
				public LinkToWorkOrderState WorkOrderState {
					get {
						if (_WorkOrderState == null)
							_WorkOrderState = new LinkToWorkOrderState(BasePath);
						return _WorkOrderState;
					}
				}
				public LinkToWorkOrderAssignmentNotification WorkOrderAssignmentNotification {
					get {
						if (_WorkOrderAssignmentNotification == null)
							_WorkOrderAssignmentNotification = new LinkToWorkOrderAssignmentNotification(BasePath);
						return _WorkOrderAssignmentNotification;
					}
				}
				public LinkToPurchaseOrderStateHistory PurchaseOrderStateHistory {
					get {
						if (_PurchaseOrderStateHistory == null)
							_PurchaseOrderStateHistory = new LinkToPurchaseOrderStateHistory(BasePath);
						return _PurchaseOrderStateHistory;
					}
				}
				public LinkToPurchaseOrderState PurchaseOrderState {
					get {
						if (_PurchaseOrderState == null)
							_PurchaseOrderState = new LinkToPurchaseOrderState(BasePath);
						return _PurchaseOrderState;
					}
				}
				public LinkToPurchaseOrderAssignment PurchaseOrderAssignment {
					get {
						if (_PurchaseOrderAssignment == null)
							_PurchaseOrderAssignment = new LinkToPurchaseOrderAssignment(BasePath);
						return _PurchaseOrderAssignment;
					}
				}
				/// <summary>
				/// AttentionStatus follows the same null-check, construct, store and return
				/// sequence as its neighbours. The listed order of these properties has no effect
				/// on behaviour.
				/// </summary>
				public LinkToAttentionStatus AttentionStatus {
					get {
						if (_AttentionStatus == null)
							_AttentionStatus = new LinkToAttentionStatus(BasePath);
						return _AttentionStatus;
					}
				}
				public LinkToRequestAssignee RequestAssignee {
					get {
						if (_RequestAssignee == null)
							_RequestAssignee = new LinkToRequestAssignee(BasePath);
						return _RequestAssignee;
					}
				}
				public LinkToRequestAssigneeStatistics RequestAssigneeStatistics {
					get {
						if (_RequestAssigneeStatistics == null)
							_RequestAssigneeStatistics = new LinkToRequestAssigneeStatistics(BasePath);
						return _RequestAssigneeStatistics;
					}
				}
				public LinkToWorkOrderAssignee WorkOrderAssignee {
					get {
						if (_WorkOrderAssignee == null)
							_WorkOrderAssignee = new LinkToWorkOrderAssignee(BasePath);
						return _WorkOrderAssignee;
					}
				}
				public LinkToWorkOrderAssigneeStatistics WorkOrderAssigneeStatistics {
					get {
						if (_WorkOrderAssigneeStatistics == null)
							_WorkOrderAssigneeStatistics = new LinkToWorkOrderAssigneeStatistics(BasePath);
						return _WorkOrderAssigneeStatistics;
					}
				}
				public LinkToPurchaseOrderAssignee PurchaseOrderAssignee {
					get {
						if (_PurchaseOrderAssignee == null)
							_PurchaseOrderAssignee = new LinkToPurchaseOrderAssignee(BasePath);
						return _PurchaseOrderAssignee;
					}
				}
				public LinkToPurchaseOrderAssigneeStatistics PurchaseOrderAssigneeStatistics {
					get {
						if (_PurchaseOrderAssigneeStatistics == null)
							_PurchaseOrderAssigneeStatistics = new LinkToPurchaseOrderAssigneeStatistics(BasePath);
						return _PurchaseOrderAssigneeStatistics;
					}
				}
				public LinkToExternalTag ExternalTag {
					get {
						if (_ExternalTag == null)
							_ExternalTag = new LinkToExternalTag(BasePath);
						return _ExternalTag;
					}
				}
				/// <summary>
				/// Request comes late in the list but gets no special treatment. The null check
				/// alone decides whether a new navigator is built.
				/// </summary>
				public LinkToRequest Request {
					get {
						if (_Request == null)
							_Request = new LinkToRequest(BasePath);
						return _Request;
					}
				}
				/// <summary>
				/// PermanentItemLocation keeps its own cache, so a caller that reads only this
				/// property never allocates the ItemLocation navigator.
				/// </summary>
				public LinkToPermanentItemLocation PermanentItemLocation {
					get {
						if (_PermanentItemLocation == null)
							_PermanentItemLocation = new LinkToPermanentItemLocation(BasePath);
						return _PermanentItemLocation;
					}
				}
				public LinkToActualItemLocation ActualItemLocation {
					get {
						if (_ActualItemLocation == null)
							_ActualItemLocation = new LinkToActualItemLocation(BasePath);
						return _ActualItemLocation;
					}
				}
				public LinkToRelativeLocation RelativeLocation {
					get {
						if (_RelativeLocation == null)
							_RelativeLocation = new LinkToRelativeLocation(BasePath);
						return _RelativeLocation;
					}
				}
				public LinkToItemPrice ItemPrice {
					get {
						if (_ItemPrice == null)
							_ItemPrice = new LinkToItemPrice(BasePath);
						return _ItemPrice;
					}
				}
				/// <summary>
				/// TemporaryItemLocation is created from BasePath on its first read. After that,
				/// the stored navigator is returned unchanged.
				/// </summary>
				public LinkToTemporaryItemLocation TemporaryItemLocation {
					get {
						if (_TemporaryItemLocation == null)
							_TemporaryItemLocation = new LinkToTemporaryItemLocation(BasePath);
						return _TemporaryItemLocation;
					}
				}
				public LinkToTemplateItemLocation TemplateItemLocation {
					get {
						if (_TemplateItemLocation == null)
							_TemplateItemLocation = new LinkToTemplateItemLocation(BasePath);
						return _TemplateItemLocation;
					}
				}
				public LinkToTemporaryStorage TemporaryStorage {
					get {
						if (_TemporaryStorage == null)
							_TemporaryStorage = new LinkToTemporaryStorage(BasePath);
						return _TemporaryStorage;
					}
				}
				/// <summary>
				/// RationalizedInventoryActivityDeltas is built and cached exactly like a plain
				/// table navigator, with no extra setup in its getter.
				/// </summary>
				public LinkToRationalizedInventoryActivityDeltas RationalizedInventoryActivityDeltas {
					get {
						if (_RationalizedInventoryActivityDeltas == null)
							_RationalizedInventoryActivityDeltas = new LinkToRationalizedInventoryActivityDeltas(BasePath);
						return _RationalizedInventoryActivityDeltas;
					}
				}
				public LinkToItemCategory ItemCategory {
					get {
						if (_ItemCategory == null)
							_ItemCategory = new LinkToItemCategory(BasePath);
						return _ItemCategory;
					}
				}
				public LinkToUnitOfMeasure UnitOfMeasure {
					get {
						if (_UnitOfMeasure == null)
							_UnitOfMeasure = new LinkToUnitOfMeasure(BasePath);
						return _UnitOfMeasure;
					}
				}
				public LinkToItemActivity ItemActivity {
					get {
						if (_ItemActivity == null)
							_ItemActivity = new LinkToItemActivity(BasePath);
						return _ItemActivity;
					}
				}
				/// <summary>
				/// ItemActivityReport and ItemLocationReport below are treated like every other
				/// entry: one lazily built, cached navigator each.
				/// </summary>
				public LinkToItemActivityReport ItemActivityReport {
					get {
						if (_ItemActivityReport == null)
							_ItemActivityReport = new LinkToItemActivityReport(BasePath);
						return _ItemActivityReport;
					}
				}
				/// <summary>
				/// ItemLocationReport is the last property in this accessor and uses the same lazy
				/// pattern, so adding a further entry after it only means repeating this getter
				/// shape with its own field.
				/// </summary>
				public LinkToItemLocationReport ItemLocationReport {
					get {
						// Construction happens only on this branch, so a second read of
						// ItemLocationReport does no allocation and does not read BasePath.
						if (_ItemLocationReport == null)
							_ItemLocationReport = new LinkToItemLocationReport(BasePath);
						// Whichever branch ran, the stored navigator is what is returned, so every
						// read after the first gives back the same object as the first read.
						return _ItemLocationReport;
					}
				}
			}
			#endregion
		}
		#endregion
	}
}
