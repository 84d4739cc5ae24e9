/*
 * Defines the dsMB dataset on top of XAFDataSet, built from either an XAFClient or an IServer and
 * always handed the shared static Schema. Every constructor runs CommonCTOR, which applies the
 * InitClass settings and then hooks collection-change events. Those events drop the three lazily
 * built accessor objects V, T and DT whenever the table or data-variable collections change, so
 * the next property read rebuilds them from the current contents. The long run of private
 * ShouldSerialize methods all return false, which keeps the matching properties out of
 * designer-generated code. Compiler warning 1591 for missing XML doc comments is turned off for
 * the whole file and restored at its end.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// This dataset contains the Virtual and Column variables for the database.
	///</summary>
	[Translation.Invariant()]
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Cache for the V property. Null means it has not been built yet or was invalidated. It is
		/// set back to null whenever DataVariables raises CollectionChanged.
		/// </summary>
		private VAccessor _V;
		/// <summary>
		/// Cache for T. It is cleared by the same Tables handler as _DT, so the two are always
		/// invalidated together.
		/// </summary>
		private TAccessor _T;
		/// <summary>
		/// Cache for DT. It shares its invalidation with _T, so adding or removing a table forces
		/// both to be rebuilt on their next read.
		/// </summary>
		private DTAccessor _DT;

		/// <summary>
		/// Built on first read by passing this dataset to the VAccessor constructor, then reused.
		/// For example, two reads with no data-variable change in between return the same object,
		/// while a read after a variable is added gets a fresh one.
		/// </summary>
		public VAccessor V {
			get {
				// The null test covers both the very first read and any read after CommonCTOR's
				// handler has cleared the cache.
				if (_V == null)
					_V = new VAccessor(this);
				// Returns the cached instance, so callers holding an older reference keep that
				// object even after the cache has been replaced.
				return _V;
			}
		}

		/// <summary>
		/// Shared by every constructor so that setup and cache invalidation are identical however
		/// the dataset is created. It must run once per instance, because calling it again would
		/// register both handlers a second time.
		/// </summary>
		internal void CommonCTOR() {
			// InitClass runs before the handlers are attached. Any collection changes it causes
			// therefore happen while the caches are still null and need no invalidation.
			InitClass();
			// The anonymous handler captures this instance and only nulls the fields rather than
			// rebuilding them. The cost of a new accessor is paid on the next T or DT read, not on
			// every table change.
			Tables.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
				_T = null;
				_DT = null;
			};
			// This handler clears only _V, so adding or removing a data variable leaves the T and
			// DT caches in place.
			DataVariables.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
				_V = null;
			};
		}

		/// <summary>
		/// Passing true makes any direct call in source a compile error, while creation through
		/// reflection, which is how DataSet.Clone builds its copy, still reaches this constructor.
		/// It chains to the base parameterless constructor, so no Schema or client is handed to the
		/// base class here.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsMB() {
			CommonCTOR();
		}
		/// <summary>
		/// Main entry point for a client-backed dataset. The static Schema goes to the base
		/// constructor, which by language rules finishes before CommonCTOR runs in the body.
		/// </summary>
		public dsMB(XAFClient db)
			: base(Schema, db) {
			CommonCTOR();
		}
		/// <summary>
		/// Same sequence as the client overload but for an IServer. Both overloads rely on Schema
		/// already being set, which its static field initializer guarantees before any instance
		/// constructor runs.
		/// </summary>
		public dsMB(IServer server)
			: base(Schema, server) {
			CommonCTOR();
		}

		/// <summary>
		/// Called from CommonCTOR. The dataset-level properties are assigned before base.InitClass,
		/// so anything the base reads from them already holds the values set below.
		/// </summary>
		protected override void InitClass() {
			DataSetName = "dsMB";
			Prefix = "";
			// With constraints off, rows that reference missing parents or repeat unique keys can
			// be loaded in any order without the DataSet throwing ConstraintException. Setting it
			// back to true later makes the DataSet check all existing rows at that moment.
			EnforceConstraints = false;
			base.InitClass();
		}

		/// <summary>
		/// Same lazy pattern as V, but cleared by Tables changes. For example, after a table is
		/// added, the first T read constructs a new TAccessor and later reads reuse it.
		/// </summary>
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}

		/// <summary>
		/// Rebuilt lazily like T. The two caches are cleared together but created independently, so
		/// reading T never creates DT.
		/// </summary>
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}

		// Keep the designer from serializing the 'Location' property of the base class.
		private bool ShouldSerializeLocation() {
			// Returning a constant false means the designer never writes this property, whatever
			// value it holds at design time.
			return false;
		}
		// Keep the designer from serializing the 'BackupFileName' property of the base class.
		private bool ShouldSerializeBackupFileName() {
			return false;
		}
		// Keep the designer from serializing the 'Session' property of the base class.
		private bool ShouldSerializeSession() {
			return false;
		}
		/// <summary>
		/// By the System.ComponentModel naming convention, a method called ShouldSerialize followed
		/// by a property name is found through reflection, so private access is enough. This one
		/// pairs with UserMessageKey, and each method below pairs with the property named after its
		/// prefix in the same way.
		/// </summary>
		private bool ShouldSerializeUserMessageKey() {
			return false;
		}
		private bool ShouldSerializeUserMessageTranslation() {
			return false;
		}
		private bool ShouldSerializePermission() {
			return false;
		}
		/// <summary>
		/// Each of these methods takes no arguments, reads no state and has no side effects, so the
		/// designer may call it any number of times and always gets false.
		/// </summary>
		private bool ShouldSerializePrincipal() {
			return false;
		}
		private bool ShouldSerializeRole() {
			return false;
		}
		private bool ShouldSerializeUser() {
			return false;
		}
		private bool ShouldSerializeUserRole() {
			return false;
		}
		private bool ShouldSerializeUserPermission() {
			return false;
		}
		private bool ShouldSerializeLicense() {
			return false;
		}
		private bool ShouldSerializeDatabaseHistory() {
			return false;
		}
		private bool ShouldSerializeSettings() {
			return false;
		}
		private bool ShouldSerializeSettingsName() {
			return false;
		}
		private bool ShouldSerializeDefaultSettings() {
			return false;
		}
		private bool ShouldSerializeSettingsAdministration() {
			return false;
		}
		private bool ShouldSerializeCustomRole() {
			return false;
		}
		private bool ShouldSerializeContact() {
			return false;
		}
		private bool ShouldSerializeServiceConfiguration() {
			return false;
		}
		private bool ShouldSerializePrincipalExtraInformation() {
			return false;
		}
		private bool ShouldSerializeSecurityRoleAndUserRoleReport() {
			return false;
		}
		private bool ShouldSerializeSingleRecordNoDataTable() {
			return false;
		}
		private bool ShouldSerializeCostCenter() {
			return false;
		}
		private bool ShouldSerializeAccountingTransaction() {
			return false;
		}
		private bool ShouldSerializeAccountingTransactionsAndReversals() {
			return false;
		}
		private bool ShouldSerializeAccountingTransactionVariants() {
			return false;
		}
		private bool ShouldSerializeActualItem() {
			// Lookup is by exact name only, so the order of these methods has no effect. A method
			// whose suffix does not match a property name is simply not consulted for any
			// property.
			return false;
		}
		private bool ShouldSerializeActualLaborInside() {
			return false;
		}
		private bool ShouldSerializeActualLaborOutsideNonPO() {
			return false;
		}
		private bool ShouldSerializeActualLaborOutsidePO() {
			return false;
		}
		private bool ShouldSerializeActualMiscellaneousWorkOrderCost() {
			return false;
		}
		private bool ShouldSerializeActualOtherWorkInside() {
			return false;
		}
		private bool ShouldSerializeActualOtherWorkOutsideNonPO() {
			return false;
		}
		private bool ShouldSerializeActualOtherWorkOutsidePO() {
			return false;
		}
		private bool ShouldSerializeBillableRequestor() {
			return false;
		}
		private bool ShouldSerializeChargeback() {
			return false;
		}
		private bool ShouldSerializeChargebackLine() {
			return false;
		}
		private bool ShouldSerializeChargebackLineCategory() {
			return false;
		}
		private bool ShouldSerializeDemand() {
			return false;
		}
		private bool ShouldSerializeDemandItem() {
			return false;
		}
		private bool ShouldSerializeDemandLaborInside() {
			return false;
		}
		private bool ShouldSerializeDemandLaborOutside() {
			return false;
		}
		private bool ShouldSerializeDemandMiscellaneousWorkOrderCost() {
			return false;
		}
		private bool ShouldSerializeDemandOtherWorkInside() {
			return false;
		}
		private bool ShouldSerializeDemandOtherWorkOutside() {
			return false;
		}
		/// <summary>
		/// PropertyGrid also uses this answer: a property whose ShouldSerialize method returns
		/// false is shown in normal rather than bold type, as if it held its default value.
		/// </summary>
		private bool ShouldSerializeEmployee() {
			return false;
		}
		private bool ShouldSerializeItem() {
			return false;
		}
		private bool ShouldSerializeItemAdjustment() {
			return false;
		}
		private bool ShouldSerializeItemAdjustmentCode() {
			return false;
		}
		private bool ShouldSerializeItemCountValue() {
			return false;
		}
		private bool ShouldSerializeItemCountValueVoid() {
			return false;
		}
		private bool ShouldSerializeItemIssue() {
			return false;
		}
		private bool ShouldSerializeItemIssueCode() {
			return false;
		}
		private bool ShouldSerializeItemLocation() {
			return false;
		}
		private bool ShouldSerializeItemTransfer() {
			return false;
		}
		private bool ShouldSerializeLaborInside() {
			return false;
		}
		private bool ShouldSerializeLaborOutside() {
			return false;
		}
		private bool ShouldSerializeMiscellaneous() {
			return false;
		}
		private bool ShouldSerializeMiscellaneousWorkOrderCost() {
			return false;
		}
		private bool ShouldSerializeOtherWorkInside() {
			return false;
		}
		private bool ShouldSerializeOtherWorkOutside() {
			return false;
		}
		private bool ShouldSerializePOLine() {
			return false;
		}
		private bool ShouldSerializePOLineItem() {
			return false;
		}
		private bool ShouldSerializePOLineLabor() {
			return false;
		}
		private bool ShouldSerializePOLineMiscellaneous() {
			return false;
		}
		private bool ShouldSerializePOLineOtherWork() {
			return false;
		}
		private bool ShouldSerializePurchaseOrder() {
			return false;
		}
		private bool ShouldSerializeReceiveItemNonPO() {
			return false;
		}
		private bool ShouldSerializeReceiveItemPO() {
			return false;
		}
		private bool ShouldSerializeReceiveMiscellaneousPO() {
			return false;
		}
		private bool ShouldSerializeRequestor() {
			return false;
		}
		private bool ShouldSerializeVendor() {
			return false;
		}
		private bool ShouldSerializeVoidCode() {
			return false;
		}
		/// <summary>
		/// Design-time serialization is the only thing these methods drive. Runtime DataSet output
		/// such as WriteXml or binary serialization of rows does not consult them.
		/// </summary>
		private bool ShouldSerializeWorkOrder() {
			return false;
		}
		private bool ShouldSerializeWorkOrderExpenseCategory() {
			return false;
		}
		private bool ShouldSerializeAssignmentNotification() {
			return false;
		}
		private bool ShouldSerializeRequestStateHistory() {
			return false;
		}
		private bool ShouldSerializeRequestState() {
			return false;
		}
		private bool ShouldSerializeRequestAssignment() {
			return false;
		}
		private bool ShouldSerializeWorkOrderStateHistory() {
			return false;
		}
		private bool ShouldSerializeWorkOrderState() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignmentNotification() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderStateHistory() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderState() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderAssignment() {
			return false;
		}
		private bool ShouldSerializeAttentionStatus() {
			return false;
		}
		private bool ShouldSerializeRequestAssignee() {
			return false;
		}
		private bool ShouldSerializeRequestAssigneeStatistics() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignee() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssigneeStatistics() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderAssignee() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderAssigneeStatistics() {
			return false;
		}
		private bool ShouldSerializeExternalTag() {
			return false;
		}
		/// <summary>
		/// A new property on this class that must stay out of designer code needs its own method
		/// here, with a name built from the property name in the same way.
		/// </summary>
		private bool ShouldSerializeRequest() {
			return false;
		}
		private bool ShouldSerializePermanentItemLocation() {
			return false;
		}
		private bool ShouldSerializeActualItemLocation() {
			return false;
		}
		private bool ShouldSerializeRelativeLocation() {
			return false;
		}
		private bool ShouldSerializeItemPrice() {
			return false;
		}
		private bool ShouldSerializeTemporaryItemLocation() {
			return false;
		}
		private bool ShouldSerializeTemplateItemLocation() {
			return false;
		}
		private bool ShouldSerializeTemporaryStorage() {
			return false;
		}
		private bool ShouldSerializeRationalizedInventoryActivityDeltas() {
			return false;
		}
		private bool ShouldSerializeItemCategory() {
			return false;
		}
		private bool ShouldSerializeUnitOfMeasure() {
			return false;
		}
		private bool ShouldSerializeItemActivity() {
			return false;
		}
		private bool ShouldSerializeItemActivityReport() {
			return false;
		}
		private bool ShouldSerializeItemLocationReport() {
			return false;
		}
		private bool ShouldSerializeItemPricing() {
			return false;
		}
		private bool ShouldSerializeItemReceiving() {
			return false;
		}
		private bool ShouldSerializeItemRestocking() {
			return false;
		}
		private bool ShouldSerializeItemRestockingReport() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplate() {
			return false;
		}
		private bool ShouldSerializeLocationDerivationsAndItemLocations() {
			return false;
		}
		private bool ShouldSerializePermanentStorage() {
			return false;
		}
		private bool ShouldSerializePlainRelativeLocation() {
			return false;
		}
		private bool ShouldSerializePostalAddress() {
			return false;
		}
		private bool ShouldSerializeTemplateTemporaryStorage() {
			return false;
		}
		private bool ShouldSerializeUnit() {
			return false;
		}
		private bool ShouldSerializeItemLocationContainment() {
			return false;
		}
		private bool ShouldSerializeLocationContainment() {
			return false;
		}
		private bool ShouldSerializeItemLocationAndContainers() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderTemplate() {
			return false;
		}
		private bool ShouldSerializeShippingMode() {
			return false;
		}
		private bool ShouldSerializePaymentTerm() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderCategory() {
			return false;
		}
		private bool ShouldSerializeProject() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderTemplateReport() {
			return false;
		}
		private bool ShouldSerializePOLineTemplate() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderTemplateLine() {
			return false;
		}
		private bool ShouldSerializePOLineItemTemplate() {
			return false;
		}
		private bool ShouldSerializePOLineLaborTemplate() {
			return false;
		}
		private bool ShouldSerializePOLineMiscellaneousTemplate() {
			return false;
		}
		private bool ShouldSerializePOLineOtherWorkTemplate() {
			return false;
		}
		private bool ShouldSerializeDemandLaborOutsideTemplate() {
			return false;
		}
		private bool ShouldSerializeDemandOtherWorkOutsideTemplate() {
			return false;
		}
		/// <summary>
		/// Report-style and template-style names follow the same rule as the plain table names. The
		/// answer is false for each one, with no distinction by kind.
		/// </summary>
		private bool ShouldSerializeReceipt() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderAssigneeProspect() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssigneeProspect() {
			return false;
		}
		private bool ShouldSerializeWorkOrderPurchaseOrderView() {
			return false;
		}
		private bool ShouldSerializePurchaseOrdersWithAssignments() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderAssignmentReport() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderFormReport() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderAssignmentByAssignee() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderLine() {
			return false;
		}
		private bool ShouldSerializeWorkOrderExpenseModelEntry() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderExtras() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderStateTransition() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderStateHistoryStatus() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderStateHistoryReport() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderSequenceCounter() {
			return false;
		}
		private bool ShouldSerializeReceiptActivity() {
			return false;
		}
		private bool ShouldSerializeReceivingReport() {
			return false;
		}
		private bool ShouldSerializeTrade() {
			return false;
		}
		private bool ShouldSerializeReceiptReport() {
			return false;
		}
		private bool ShouldSerializeActiveRequestAgeHistogram() {
			return false;
		}
		private bool ShouldSerializeRequestedWorkOrder() {
			return false;
		}
		private bool ShouldSerializeActiveRequestor() {
			return false;
		}
		private bool ShouldSerializeAssignedActiveRequestAgeHistogram() {
			return false;
		}
		private bool ShouldSerializeAssignedRequestCountsByPriority() {
			return false;
		}
		private bool ShouldSerializeRequestPriority() {
			return false;
		}
		private bool ShouldSerializeAssignedRequestCountsByStatus() {
			return false;
		}
		private bool ShouldSerializeRequestStateHistoryStatus() {
			return false;
		}
		private bool ShouldSerializeManageRequestTransition() {
			return false;
		}
		private bool ShouldSerializeAccessCode() {
			return false;
		}
		private bool ShouldSerializeEmailRequest() {
			return false;
		}
		private bool ShouldSerializeRequestAssigneeProspect() {
			return false;
		}
		private bool ShouldSerializeRequestsWithAssignments() {
			return false;
		}
		private bool ShouldSerializeRequestAssignmentReport() {
			return false;
		}
		private bool ShouldSerializeRequestReport() {
			return false;
		}
		private bool ShouldSerializeRequestAssignmentByAssignee() {
			return false;
		}
		private bool ShouldSerializeRequestCountsByPriority() {
			return false;
		}
		private bool ShouldSerializeRequestCountsByStatus() {
			return false;
		}
		private bool ShouldSerializeRequestExtras() {
			return false;
		}
		private bool ShouldSerializeRequestStateTransition() {
			return false;
		}
		private bool ShouldSerializeRequestStateHistoryReport() {
			return false;
		}
		private bool ShouldSerializeRequestSequenceCounter() {
			return false;
		}
		private bool ShouldSerializeEmailPart() {
			return false;
		}
		private bool ShouldSerializeServiceLog() {
			return false;
		}
		private bool ShouldSerializeRequestAcknowledgement() {
			return false;
		}
		private bool ShouldSerializeAssignedWorkOrderCountsByStatus() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignment() {
			return false;
		}
		private bool ShouldSerializeWorkOrderStateHistoryStatus() {
			return false;
		}
		private bool ShouldSerializeAssignedWorkOrderCountsByPriority() {
			return false;
		}
		private bool ShouldSerializeWorkOrderPriority() {
			return false;
		}
		private bool ShouldSerializeAssignedWorkOrderEndDateHistogram() {
			return false;
		}
		private bool ShouldSerializeChargebackFormReport() {
			return false;
		}
		private bool ShouldSerializeChargebackActivity() {
			return false;
		}
		private bool ShouldSerializeCloseCode() {
			return false;
		}
		private bool ShouldSerializeDemandWorkOrderExpenseModelEntry() {
			return false;
		}
		private bool ShouldSerializeDemandLaborOutsideActivity() {
			return false;
		}
		private bool ShouldSerializeDemandOtherWorkOutsideActivity() {
			return false;
		}
		/// <summary>
		/// The TreeView-suffixed names are matched to their own properties, separately from the
		/// same name without the suffix. Both methods of such a pair exist here, and both return
		/// false.
		/// </summary>
		private bool ShouldSerializeWorkOrderInside() {
			return false;
		}
		private bool ShouldSerializeWorkOrderInsideTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderExpenseModel() {
			return false;
		}
		private bool ShouldSerializeWorkOrderItems() {
			return false;
		}
		private bool ShouldSerializeWorkOrderItemsTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemporaryStorage() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemporaryStorageTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderMiscellaneous() {
			return false;
		}
		private bool ShouldSerializeWorkOrderMiscellaneousTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderOutside() {
			return false;
		}
		private bool ShouldSerializeWorkOrderOutsideTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkCategory() {
			return false;
		}
		private bool ShouldSerializePMGenerationBatch() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignmentAll() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignmentReport() {
			return false;
		}
		private bool ShouldSerializeWorkOrderFormReport() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignmentByAssignee() {
			return false;
		}
		private bool ShouldSerializeWorkOrderAssignmentAndUnassignedWorkOrder() {
			return false;
		}
		private bool ShouldSerializeWorkOrderCountsByPriority() {
			return false;
		}
		private bool ShouldSerializeWorkOrderCountsByStatus() {
			return false;
		}
		private bool ShouldSerializeWorkOrderEndDateHistogram() {
			return false;
		}
		private bool ShouldSerializeWorkOrderExtras() {
			return false;
		}
		private bool ShouldSerializePMGenerationDetail() {
			return false;
		}
		private bool ShouldSerializeScheduledWorkOrder() {
			return false;
		}
		private bool ShouldSerializeWorkOrderStateTransition() {
			return false;
		}
		private bool ShouldSerializeWorkOrderStateHistoryReport() {
			return false;
		}
		private bool ShouldSerializeWorkOrderPurchaseOrder() {
			return false;
		}
		private bool ShouldSerializeWorkOrderPurchaseOrderLinkage() {
			return false;
		}
		private bool ShouldSerializeWorkOrderLinkedPurchaseOrdersTreeview() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderLinkedWorkOrdersTreeview() {
			return false;
		}
		private bool ShouldSerializeWorkOrderSequenceCounter() {
			return false;
		}
		private bool ShouldSerializeNonLoopedWorkOrderTemplates() {
			return false;
		}
		private bool ShouldSerializeDemandTemplate() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateContainment() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateInside() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateInsideTreeView() {
			return false;
		}
		private bool ShouldSerializeDemandLaborInsideTemplate() {
			return false;
		}
		private bool ShouldSerializeDemandOtherWorkInsideTemplate() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateItems() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateItemsTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateStorage() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateStorageTreeView() {
			return false;
		}
		private bool ShouldSerializeDemandItemTemplate() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateOutside() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateOutsideTreeView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateMiscellaneous() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateMiscellaneousTreeView() {
			return false;
		}
		private bool ShouldSerializeDemandMiscellaneousWorkOrderCostTemplate() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateReport() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplatePurchaseOrderTemplate() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateWithContainers() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplatePurchaseOrderTemplateLinkage() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplatePurchaseOrderTemplateView() {
			return false;
		}
		private bool ShouldSerializeWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview() {
			return false;
		}
		private bool ShouldSerializePurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview() {
			return false;
		}
		private bool ShouldSerializeContactReport() {
			return false;
		}
		private bool ShouldSerializeUnitRelatedContact() {
			return false;
		}
		private bool ShouldSerializeRelationship() {
			return false;
		}
		private bool ShouldSerializeContactFunctions() {
			return false;
		}
		/// <summary>
		/// Removing one of these methods would let the designer fall back to its default rules for
		/// that property, and that property could then appear in generated code.
		/// </summary>
		private bool ShouldSerializeDatabaseStatus() {
			return false;
		}
		private bool ShouldSerializeLocationReport() {
			return false;
		}
		private bool ShouldSerializeLocationDerivations() {
			return false;
		}
		private bool ShouldSerializeLocationAndContainers() {
			return false;
		}
		private bool ShouldSerializeActiveTemporaryStorageWithItemAssignments() {
			return false;
		}
		private bool ShouldSerializePeriodicity() {
			return false;
		}
		private bool ShouldSerializeSchedule() {
			return false;
		}
		private bool ShouldSerializeMeterClass() {
			return false;
		}
		private bool ShouldSerializeMaintenanceTimingReport() {
			return false;
		}
		private bool ShouldSerializeScheduledWorkOrderReport() {
			return false;
		}
		private bool ShouldSerializeMeter() {
			return false;
		}
		private bool ShouldSerializePMInitializingGenerationDetail() {
			return false;
		}
		private bool ShouldSerializePMGenerationDetailAndScheduledWorkOrderAndLocation() {
			return false;
		}
		private bool ShouldSerializePMGenerationDetailAndContainers() {
			return false;
		}
		private bool ShouldSerializeCommittedPMGenerationDetailAndPMGenerationBatch() {
			return false;
		}
		private bool ShouldSerializeCommittedPMGenerationDetailAndBatches() {
			return false;
		}
		private bool ShouldSerializeMaintenanceForecastReport() {
			return false;
		}
		private bool ShouldSerializeExistingAndForecastResources() {
			return false;
		}
		private bool ShouldSerializeResolvedWorkOrderTemplate() {
			return false;
		}
		private bool ShouldSerializeUnitRelatedUnit() {
			return false;
		}
		private bool ShouldSerializeUnitRelatedRecords() {
			return false;
		}
		private bool ShouldSerializeUnitRelatedRecordsContainment() {
			return false;
		}
		private bool ShouldSerializeContactRelatedRecords() {
			return false;
		}
		private bool ShouldSerializeContactRelatedRecordsContainment() {
			return false;
		}
		private bool ShouldSerializeUnitCategory() {
			return false;
		}
		private bool ShouldSerializeOwnership() {
			return false;
		}
		private bool ShouldSerializeAssetCode() {
			return false;
		}
		private bool ShouldSerializeSystemCode() {
			return false;
		}
		private bool ShouldSerializeUnitUsage() {
			return false;
		}
		private bool ShouldSerializeAttachment() {
			return false;
		}
		private bool ShouldSerializeSparePart() {
			return false;
		}
		private bool ShouldSerializeSpecification() {
			return false;
		}
		private bool ShouldSerializeSpecificationForm() {
			return false;
		}
		private bool ShouldSerializeSpecificationFormField() {
			return false;
		}
		private bool ShouldSerializeSpecificationData() {
			return false;
		}
		private bool ShouldSerializeUnitReport() {
			return false;
		}
		private bool ShouldSerializeUnitServiceContract() {
			return false;
		}
		private bool ShouldSerializeServiceContract() {
			return false;
		}
		private bool ShouldSerializeMeterReading() {
			return false;
		}
		private bool ShouldSerializeMeterAndReadingVariants() {
			return false;
		}
		private bool ShouldSerializeWorkOrderMeterTreeView() {
			return false;
		}
		/// <summary>
		/// This is the last of the ShouldSerialize methods. Every one in this class returns false
		/// unconditionally.
		/// </summary>
		private bool ShouldSerializeVendorCategory() {
			return false;
		}

		#region dsMB extra stuff required by standard implementation
		/// <summary>
		/// Static and readonly, so it is set once per process from SchemaClass.Instance during type
		/// initialization. It is already available when the constructors pass it to the base class.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		/// <summary>
		/// Also static and readonly, taken once from PathClass.Instance, so every dsMB object reads
		/// the same Path object rather than holding its own.
		/// </summary>
		public static readonly PathClass Path = PathClass.Instance;
		#endregion

	}
}
#pragma warning restore 1591
