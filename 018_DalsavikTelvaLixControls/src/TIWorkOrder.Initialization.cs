/*
 * Builds, once per process, the class-wide presentation data the work order Tbls share. Most of it
 * is pairs of label and value arrays turned into EnumValueTextRepresentations providers, Ids and
 * keys kept in static fields, and list columns. The rest is DelayedCreateTbl creators registered
 * with TblRegistry against schema tables. The Tbl builders run when a creator is first used, not
 * here, so registrations can name builders and creators freely. Creators passed by value rather
 * than captured in a lambda must be assigned before the call that receives them. Two helpers
 * combine a plain editor and a correction editor into one browsette with a Correct command.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// The static constructor runs once before the class is first used. Its statement order
		/// matters only where a field is read by value. The non-PO correction creators handed to
		/// ActivityBrowsette are one example, and ChargebackEditorTblCreator is another. Code
		/// inside a lambda reads fields only when the lambda runs.
		/// </summary>
		static TIWorkOrder() {
			// Values are matched to ChargebackActivityLabels by position: -1 pairs with "Not
			// Specified", Chargeback with the Chargeback label, and Correction with "Correction of
			// Chargeback". Both arrays must keep the same length and order.
			ChargebackActivityValues = new object[] {
			   -1,
			   (int)Database.ChargebackAudit.Activities.Chargeback,
			   (int)Database.ChargebackAudit.Activities.Correction
			};
			ChargebackActivityLabels = new Key[] {
					KB.K("Not Specified"),
					KB.TOi(TId.Chargeback),
					KB.K("Correction of Chargeback")
				};
			// Each provider in this constructor takes a label array and a value array of equal
			// length, where index i of one names index i of the other. The options are the
			// KeepComboItemEnabledSame flag cast to uint.
			ChargebackActivityProvider = new EnumValueTextRepresentations(ChargebackActivityLabels, null /*keyVisible goes with keys*/, ChargebackActivityValues, (uint)EnumValueTextRepresentations.Options.KeepComboItemEnabledSame);
			// The template providers list TaskDemand display types. The work order providers
			// further down list the matching Demand types, with the same first entries.
			WorkOrderTemplateItemsProvider = new EnumValueTextRepresentations(
				new[] { KB.TOi(TId.Item), KB.TOi(TId.TaskDemandItem)},
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Item, (int)Database.WorkOrderExpenseDisplayType.TaskDemandItem },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// Inside and outside providers share their first two entries: Labor shown as
			// "Unassigned Trade", then Trade. After those come the hourly and per job demand kinds
			// for that side.
			WorkOrderTemplateInsideProvider = new EnumValueTextRepresentations(
				new[] { KB.K("Unassigned Trade"), KB.TOi(TId.Trade), KB.TOi(TId.TaskDemandHourlyInside), KB.TOi(TId.TaskDemandPerJobInside) },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Labor, (int)Database.WorkOrderExpenseDisplayType.Trade, (int)Database.WorkOrderExpenseDisplayType.TaskDemandHourlyInside, (int)Database.WorkOrderExpenseDisplayType.TaskDemandPerJobInside },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			WorkOrderTemplateOutsideProvider = new EnumValueTextRepresentations(
				new[] { KB.K("Unassigned Trade"), KB.TOi(TId.Trade), KB.TOi(TId.TaskDemandHourlyOutside), KB.TOi(TId.TaskDemandPerJobOutside) },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Labor, (int)Database.WorkOrderExpenseDisplayType.Trade, (int)Database.WorkOrderExpenseDisplayType.TaskDemandHourlyOutside, (int)Database.WorkOrderExpenseDisplayType.TaskDemandPerJobOutside },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			WorkOrderTemplateMiscellaneousProvider = new EnumValueTextRepresentations(
				new[] { KB.TOi(TId.MiscellaneousCost), KB.TOi(TId.TaskDemandMiscellaneousCost) },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Other, (int)Database.WorkOrderExpenseDisplayType.TaskDemandMiscellaneous },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// Item provider for work orders: a plain Item, or a DemandItem, which is the work
			// order counterpart of the template's TaskDemandItem.
			WorkOrderItemsProvider = new EnumValueTextRepresentations(
				new[] { KB.TOi(TId.Item), KB.TOi(TId.DemandItem) },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Item, (int)Database.WorkOrderExpenseDisplayType.DemandItem },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			WorkOrderInsideProvider = new EnumValueTextRepresentations(
				new[] { KB.K("Unassigned Trade"), KB.TOi(TId.Trade), KB.TOi(TId.DemandHourlyInside), KB.TOi(TId.DemandPerJobInside) },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Labor, (int)Database.WorkOrderExpenseDisplayType.Trade, (int)Database.WorkOrderExpenseDisplayType.DemandHourlyInside, (int)Database.WorkOrderExpenseDisplayType.DemandPerJobInside },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// The outside provider has six entries, not four. The last two pair "Purchase Order
			// Line Hourly" with DemandHourlyViaPO and "Purchase Order Line Per Job" with
			// DemandPerJobViaPO.
			WorkOrderOutsideProvider = new EnumValueTextRepresentations(
				new[] { KB.K("Unassigned Trade"), KB.TOi(TId.Trade), KB.TOi(TId.DemandHourlyOutside), KB.TOi(TId.DemandPerJobOutside), KB.K("Purchase Order Line Hourly"), KB.K("Purchase Order Line Per Job") },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Labor, (int)Database.WorkOrderExpenseDisplayType.Trade, (int)Database.WorkOrderExpenseDisplayType.DemandHourlyOutside, (int)Database.WorkOrderExpenseDisplayType.DemandPerJobOutside, (int)Database.WorkOrderExpenseDisplayType.DemandHourlyViaPO, (int)Database.WorkOrderExpenseDisplayType.DemandPerJobViaPO },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			WorkOrderMiscellaneousProvider = new EnumValueTextRepresentations(
				new[] { KB.TOi(TId.MiscellaneousCost), KB.TOi(TId.DemandMiscellaneousCost) },
				null /*keyVisible goes with keys*/,
				new object[] { (int)Database.WorkOrderExpenseDisplayType.Other, (int)Database.WorkOrderExpenseDisplayType.DemandMiscellaneous },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// Unlike the others, this provider's values are Database.KnownIds entries, not enum
			// integers. Each of the three ids is shown with its "Unspecified" label: inside agent,
			// outside agent, trade.
			WorkOrderGroupNameProvider = new EnumValueTextRepresentations(
			   new[] {
					KB.K("Unspecified Employee"),
					KB.K("Outside Work by Unspecified Vendor"),
					KB.K("Unspecified Trade")
					},
				null /*keyVisible goes with keys*/,
				new object[] { Database.KnownIds.WorkOrderGroupNameProviderUnspecifiedInsideAgentId, Database.KnownIds.WorkOrderGroupNameProviderUnspecifiedOutsideAgentId, Database.KnownIds.WorkOrderGroupNameProviderUnspecifiedTradeId },
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));

			sortableDateCultureInfo = null;
			// Five labels pair with five WorkOrderPurchaseOrderLinkage values. "Explicit" stands
			// for a hand-made link, and the four "Using ..." entries stand for the authorized
			// linkages.
			WorkOrderPurchaseOrderLinkageProvider = new EnumValueTextRepresentations(
				new[] {
					KB.K("Explicit"),
					KB.K("Using Hourly Demand"),
					KB.K("Using Per Job Demand"),
					KB.K("Using Purchase item to Temporary Storage"),
					KB.K("Using Receive item to Temporary Storage")
				},
				null,
				new object[] {
					(int)Database.WorkOrderPurchaseOrderLinkage.Explicit,
					(int)Database.WorkOrderPurchaseOrderLinkage.AuthorizedForHourlyDemandFromParts,
					(int)Database.WorkOrderPurchaseOrderLinkage.AuthorizedForPerJobDemandFromParts,
					(int)Database.WorkOrderPurchaseOrderLinkage.AuthorizedForPurchaseToTempStorage,
					(int)Database.WorkOrderPurchaseOrderLinkage.AuthorizedForReceiveToTempStorage
				},
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// The view provider repeats the five linkage entries after two leading ones, WorkOrder
			// and PurchaseOrder, giving seven labels and seven WorkOrderPurchaseOrderView values
			// in the same order.
			WorkOrderPurchaseOrderViewProvider = new EnumValueTextRepresentations(
				new[] {
					KB.TOi(TId.WorkOrder),
					KB.TOi(TId.PurchaseOrder),
					KB.K("Explicit"),
					KB.K("Using Hourly Demand"),
					KB.K("Using Per Job Demand"),
					KB.K("Using Purchase item to Temporary Storage"),
					KB.K("Using Receive item to Temporary Storage")
				},
				null,
				new object[] {
					(int)Database.WorkOrderPurchaseOrderView.WorkOrder,
					(int)Database.WorkOrderPurchaseOrderView.PurchaseOrder,
					(int)Database.WorkOrderPurchaseOrderView.Explicit,
					(int)Database.WorkOrderPurchaseOrderView.AuthorizedForHourlyDemandFromParts,
					(int)Database.WorkOrderPurchaseOrderView.AuthorizedForPerJobDemandFromParts,
					(int)Database.WorkOrderPurchaseOrderView.AuthorizedForPurchaseToTempStorage,
					(int)Database.WorkOrderPurchaseOrderView.AuthorizedForReceiveToTempStorage
				},
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// Template linkage provider: four labels and four
			// WorkOrderTemplatePurchaseOrderTemplateLinkage values, in matching order.
			WorkOrderTemplatePurchaseOrderTemplateLinkageProvider = new EnumValueTextRepresentations(
				new[] {
					KB.K("Explicit"),
					KB.K("Using Task Hourly Demand"),
					KB.K("Using Task Per Job Demand"),
					KB.K("Using Purchase Item Template to Template Storage Assignment")
				},
				null,
				new object[] {
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.Explicit,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.AuthorizedForTaskHourlyDemand,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.AuthorizedForTaskPerJobDemand,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.AuthorizedToTemplateStorage
				},
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			WorkOrderTemplatePurchaseOrderTemplateViewProvider = new EnumValueTextRepresentations(
				new[] {
					KB.TOi(TId.WorkOrder),
					KB.TOi(TId.PurchaseOrder),
					KB.K("Using Task Hourly Demand"),
					KB.K("Using Task Per Job Demand"),
					KB.K("Using Purchase Item Template to Template Storage Assignment")
				},
				null,
				new object[] {
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateView.WorkOrderTemplate,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateView.PurchaseOrderTemplate,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateView.Explicit,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.AuthorizedForTaskHourlyDemand,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.AuthorizedForTaskPerJobDemand,
					(int)Database.WorkOrderTemplatePurchaseOrderTemplateLinkage.AuthorizedToTemplateStorage
				},
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));
			// Eight labels pair with eight WorkOrderAssigneeProspect values. Note that the
			// "Assignees" label stands for CurrentAssignees.
			WorkOrderAssigneeProspectProvider = new EnumValueTextRepresentations(
				new[] {
					KB.TOi(TId.Employee),
					KB.K("Vendor Service"),
					KB.TOi(TId.Requestor),
					KB.K("Unit Contact"),
					KB.K("Assignees"),
					KB.K("Vendor Sales"),
					KB.K("Vendor Payables"),
					KB.TOi(TId.BillableRequestor)
				},
				null,
				new object[] {
					(int)Database.WorkOrderAssigneeProspect.Employee,
					(int)Database.WorkOrderAssigneeProspect.VendorService,
					(int)Database.WorkOrderAssigneeProspect.Requestor,
					(int)Database.WorkOrderAssigneeProspect.UnitContact,
					(int)Database.WorkOrderAssigneeProspect.CurrentAssignees,
					(int)Database.WorkOrderAssigneeProspect.VendorSales,
					(int)Database.WorkOrderAssigneeProspect.VendorPayables,
					(int)Database.WorkOrderAssigneeProspect.BillableRequestor
				},
				(uint)(EnumValueTextRepresentations.Options.KeepComboItemEnabledSame));

			// Define name mapping for Work Order
			WorkOrderStartDateEstimateId = GeneralKeyBuilder.I("WorkOrderStartDateEstimateId");
			// Each Id comes from GeneralKeyBuilder.I with a fixed string. It is stored in a static
			// field, so every Tbl built by this class uses the same Id object for the same field
			// or disabler.
			WorkOrderEndDateEstimateId = GeneralKeyBuilder.I("WorkOrderEndDateEstimateId");
			WorkOrderDurationEstimateId = GeneralKeyBuilder.I("WorkOrderDurationEstimateId");
			WorkOrderResourceTemplateCodeId = GeneralKeyBuilder.I("WorkOrderResourceTemplateCodeId");
			// The two disabler Ids use the strings "Main Disabler" and "Interval Disabler" rather
			// than their field names.
			WorkOrderMainFieldDisablerId = GeneralKeyBuilder.I("Main Disabler");
			WorkOrderWorkIntervalDisablerId = GeneralKeyBuilder.I("Interval Disabler");
			DemandFromStoreroomQuantityId = GeneralKeyBuilder.I("DemandFromStoreroomQuantityId");
			DemandFromStoreroomUnitCostId = GeneralKeyBuilder.I("DemandFromStoreroomUnitCostId");
			DemandFromStoreroomValueId = GeneralKeyBuilder.I("DemandFromStoreroomValueId");
			DemandViaPurchaseQuantityId = GeneralKeyBuilder.I("DemandViaPurchaseQuantityId");
			DemandViaPurchaseValueId = GeneralKeyBuilder.I("DemandViaPurchaseValueId");
			DemandViaPurchaseUnitCostId = GeneralKeyBuilder.I("DemandViaPurchaseUnitCostId");
			NetQuantityAvailableId = GeneralKeyBuilder.I("NetQuantityAvailableId");
			OriginalQuantityNotYetUsedId = GeneralKeyBuilder.I("OriginalQuantityNotYetUsedId");
			ExpenseClassItemId = GeneralKeyBuilder.I("ExpenseClassItemId");
			ExpenseClassLaborId = GeneralKeyBuilder.I("ExpenseClassLaborId");
			ExpenseClassMiscellaneousId = GeneralKeyBuilder.I("ExpenseClassMiscellaneousId");
			NetWorkDurationId = GeneralKeyBuilder.I("NetWorkDurationId");
			NetGenerateLeadTimeId = GeneralKeyBuilder.I("NetGenerateLeadTimeId");
			LocalWorkDurationId = GeneralKeyBuilder.I("LocalWorkDurationId");
			LocalGenerateLeadTimeId = GeneralKeyBuilder.I("LocalGenerateLeadTimeId");
			BasisWorkDurationId = GeneralKeyBuilder.I("BasisWorkDurationId");
			BasisGenerateLeadTimeId = GeneralKeyBuilder.I("BasisGenerateLeadTimeId");
			SourceWorkOrderPickerId = GeneralKeyBuilder.I("SourceWorkOrderPickerId");
			// Plain translatable keys for column titles, the effective date field, the expense
			// category, and the Actualize, Correct and New Demand command groups. CorrectGroup is
			// the group the Correct command joins in the browsette helpers below.
			costColumnId = KB.K("Cost");
			quantityColumnId = KB.K("Quantity");
			correctedCostColumnId = KB.K("Corrected Cost");
			correctedQuantityColumnId = KB.K("Corrected Quantity");
			EffectiveDateId = KB.K("Effective Date");
			ExpenseCategory = KB.K("Expense Category");
			ActualizeGroup = KB.K("Actualize");
			CorrectGroup = KB.K("Correct");
			NewDemandGroup = KB.K("New Demand");

			// These column keys come from schema paths through Key(), so they are the same keys
			// those schema columns carry.
			DemandedColumnKey = Database.dsMB.Path.T.DemandItem.F.Quantity.Key();
			OrderedQuantityColumnKey = Database.dsMB.Path.T.DemandLaborOutside.F.OrderQuantity.Key();
			DemandedCostColumnKey = Database.dsMB.Path.T.Demand.F.CostEstimate.Key();
			ActualColumnKey = Database.dsMB.Path.T.Demand.F.DemandItemID.F.ActualQuantity.Key();
			ActualCostColumnKey = Database.dsMB.Path.T.Demand.F.ActualCost.Key();
			WorkOrderExpenseModelId = GeneralKeyBuilder.I("WorkOrderExpenseModelId");
			// The two keys are the label of the option to use the unit's expense model and the
			// reason shown when a field is read-only because of it.
			UseUnitWorkOrderExpenseModel = KB.K("Use Expense Model from Unit");
			BecauseUsingUnitWorkOrderExpenseModel = KB.K("Readonly because Unit's Expense Model is being used");

			// The picker creators start out null. They get their DelayedCreateTbl values further
			// down in this constructor, once the list columns are in place.
			DemandLaborOutsideForPOLinePickerTblCreator = null;
			DemandOtherWorkOutsideForPOLinePickerTblCreator = null;
			DemandLaborOutsideTemplateForPOLineTemplatePickerTblCreator = null;
			DemandOtherWorkOutsideTemplateForPOLineTemplatePickerTblCreator = null;

			// The browse and correction creators for actuals also start null. They are assigned in
			// one block further down, before any of them is passed by value to ActivityBrowsette
			// or DefineEditTbl.
			ActualItemBrowseTblCreator = null;
			ActualItemCorrectionTblCreator = null;
			ActualLaborInsideBrowseTblCreator = null;
			ActualLaborInsideCorrectionTblCreator = null;
			ActualLaborOutsideNonPOCorrectionTblCreator = null;
			ActualLaborOutsidePOCorrectionTblCreator = null;
			ActualOtherWorkInsideBrowseTblCreator = null;
			ActualOtherWorkInsideCorrectionTblCreator = null;
			ActualOtherWorkOutsideNonPOCorrectionTblCreator = null;
			ActualOtherWorkOutsidePOCorrectionTblCreator = null;
			ActualMiscellaneousWorkOrderCostBrowseTblCreator = null;
			ActualMiscellaneousWorkOrderCostCorrectionTblCreator = null;

			TaskPickerTblCreator = null;
			// Define the layout of Work Order History editing
			WorkOrderHistoryTable = new DelayedConstruction<StateHistoryUITable>(delegate() {
			   // The delegate reads CloseWorkOrderEditTblCreator, which is assigned only near the
			   // end of this constructor. The delegate must therefore not run before that
			   // assignment. FindDelayedEditTbl looks up the state history editor registered
			   // further down.
			   return new StateHistoryUITable(Database.MB3Client.WorkOrderHistoryTable, Database.dsMB.Schema.T.WorkOrderState.F.CanModifyOperationalFields, FindDelayedEditTbl(Database.dsMB.Schema.T.WorkOrderStateHistory), CloseWorkOrderEditTblCreator);
			});

			// The list columns are shared definitions built once. Those without a context argument
			// take whatever defaults BTbl.ListColumn applies.
			WorkOrderNumberListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.Number);
			WorkOrderSubjectListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.Subject);
			// The unit column is limited to printable and sortable contexts. It is offered for
			// printing and sorting rather than added to every view.
			WorkOrderUnitListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.UnitLocationID.F.Code, BTbl.ListColumnArg.Contexts.PrintableContexts | BTbl.ListColumnArg.Contexts.Sortable);
			WorkOrderStatusListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateHistoryStatusID.F.Code);
			// The state code column sizes itself to its content through Fmt.SetDynamicSizing.
			WorkOrderStateListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.Code, Fmt.SetDynamicSizing());
			WorkOrderClosingCodeListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.CloseCodeID.F.Code, BTbl.ListColumnArg.Contexts.RemoveRemoval | BTbl.ListColumnArg.Contexts.Sortable);
			// The state author column follows the current state history's user to that user's
			// contact code and is kept out of the editor.
			WorkOrderStateAuthorListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.UserID.F.ContactID.F.Code, BTbl.ListColumnArg.Contexts.RemoveFromEditor);
			WorkOrderCurrentStateHistoryEffectiveDateListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.EffectiveDate, BTbl.ListColumnArg.Contexts.PrintableContexts | BTbl.ListColumnArg.Contexts.Sortable);
			// Overdue is computed, not stored. A query expression from
			// WOStatisticCalculation.Overdue is evaluated over the work order and its
			// WorkOrderExtras row, then shown as a red indicator.
			WorkOrderOverdueListColumn = BTbl.ListColumn(KB.K("Overdue"), new TblQueryExpression(Database.WOStatisticCalculation.Overdue(Database.dsMB.Path.T.WorkOrder, Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID)),
												  null,
												  BTbl.ListColumnArg.Contexts.PrintableContexts | BTbl.ListColumnArg.Contexts.Sortable,
												  Fmt.SetUsage(DBI_Value.UsageType.Indicator),
												  Fmt.SetColor(System.Drawing.Color.Red));
			// This column supplies the sort value for priority. It reads the priority Rank, wraps
			// its source in a converter, and is tagged as the value provider that the priority
			// code column sorts by.
			WorkOrderPriorityListColumnSortValue = BTbl.ListColumn(
				Database.dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID.F.Code.Key(),
				Database.dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID.F.Rank,
				BTbl.ListColumnArg.Contexts.RemoveRemoval | BTbl.ListColumnArg.Contexts.TaggedValueProvider | BTbl.ListColumnArg.Contexts.SortNormal,
				BTbl.ListColumnArg.WrapSource(delegate(Source originalSource) {
					// The converter keeps the Rank column's own type int? on both sides and
					// changes the value only as the two branches below show.
					return new ConvertingSource<int?, int?>(originalSource, Database.dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID.F.Rank.ReferencedColumn.EffectiveType, delegate(int? value) {
						// A work order with no priority gets int.MaxValue, so it sorts after every
						// ranked one in ascending order.
						if(!value.HasValue)
							return int.MaxValue;
						// Any other rank is lowered by one, so rank 3 sorts as 2. int.MinValue is
						// turned into null first, because int.MinValue - 1 would wrap round to
						// int.MaxValue and sort like an unprioritized order.
						return value == int.MinValue ? default(int?) : value - 1;
					});
				}),
				new CustomizationOptions(CustomizationOptions.HidingOptions.ShownForMaintainVisbility));
			// The priority code column is the one users select and print. Its SortAlternativeValue
			// flag pairs it with the Rank column above, which is flagged TaggedValueProvider.
			WorkOrderPriorityListColumn = BTbl.ListColumn(Database.dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID.F.Code, BTbl.ListColumnArg.Contexts.Selectable | BTbl.ListColumnArg.Contexts.SortAlternativeValue | BTbl.ListColumnArg.Contexts.PrintableContexts);

			// Command label and tooltip for adding the current user as an assignee.
			SelfAssignCommand = KB.K("Self Assign");
			SelfAssignTip = KB.K("Add yourself as an assignee to this Work Order");
			// The PO line pickers build the same outside demand Tbls as the default editors
			// further down, with different flag arguments. The templates take (true, true) where
			// their editors take (false, false).
			DemandLaborOutsideForPOLinePickerTblCreator = new DelayedCreateTbl(() => DemandLaborOutsideTbl(true, true, false, true, false));
			DemandOtherWorkOutsideForPOLinePickerTblCreator = new DelayedCreateTbl(() => DemandOtherWorkOutsideTbl(true, true, false, true, false));
			DemandLaborOutsideTemplateForPOLineTemplatePickerTblCreator = new DelayedCreateTbl(() => DemandLaborOutsideTemplateTbl(true, true));
			DemandOtherWorkOutsideTemplateForPOLineTemplatePickerTblCreator = new DelayedCreateTbl(() => DemandOtherWorkOutsideTemplateTbl(true, true));
			// The per job outside resource's tab of the task demands that use it.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.DemandOtherWorkOutsideTemplate, new DelayedCreateTbl(() => DemandOtherWorkOutsideTemplateTbl(false, true)));

			// Browse creators pass false to the actual Tbl builders and correction creators pass
			// true, so each kind of actual has two variants from one builder. Outside labor and
			// outside other work have no browse creator in this block.
			ActualItemBrowseTblCreator = new DelayedCreateTbl(() => ActualItemTbl(false));
			ActualLaborInsideBrowseTblCreator = new DelayedCreateTbl(() => ActualLaborInsideTbl(false));
			ActualOtherWorkInsideBrowseTblCreator = new DelayedCreateTbl(() => ActualOtherWorkInsideTbl(false));
			ActualMiscellaneousWorkOrderCostBrowseTblCreator = new DelayedCreateTbl(() => ActualMiscellaneousWorkOrderCostTbl(false));

			ActualItemCorrectionTblCreator = new DelayedCreateTbl(() => ActualItemTbl(true));
			ActualLaborInsideCorrectionTblCreator = new DelayedCreateTbl(() => ActualLaborInsideTbl(true));
			ActualLaborOutsideNonPOCorrectionTblCreator = new DelayedCreateTbl(() => ActualLaborOutsideNonPOTbl(true));
			ActualLaborOutsidePOCorrectionTblCreator = new DelayedCreateTbl(() => ActualLaborOutsidePOTbl(true));
			ActualOtherWorkInsideCorrectionTblCreator = new DelayedCreateTbl(() => ActualOtherWorkInsideTbl(true));
			ActualOtherWorkOutsideNonPOCorrectionTblCreator = new DelayedCreateTbl(() => ActualOtherWorkOutsideNonPOTbl(true));
			ActualOtherWorkOutsidePOCorrectionTblCreator = new DelayedCreateTbl(() => ActualOtherWorkOutsidePOTbl(true));
			ActualMiscellaneousWorkOrderCostCorrectionTblCreator = new DelayedCreateTbl(() => ActualMiscellaneousWorkOrderCostTbl(true));

			// A chargeback line is edited with ChargebackLineEditTbl(false) and corrected with
			// ChargebackLineEditTbl(true).
			ChargebackLineCorrectionTblCreator = new DelayedCreateTbl(() => ChargebackLineEditTbl(true));
			ChargebackLineEditTblCreator = new DelayedCreateTbl(() => ChargebackLineEditTbl(false));

			// Default editors for each demand kind. The outside demand editors pass true in last
			// place, where the registered Tbls further down pass true in fourth place.
			DemandItemDefaultEditorTblCreator = new DelayedCreateTbl(() => DemandItemTbl(false, true));
			DemandLaborInsideDefaultEditorTblCreator = new DelayedCreateTbl(() => DemandLaborInsideTbl(false, true));
			DemandLaborOutsideDefaultEditorTblCreator = new DelayedCreateTbl(() => DemandLaborOutsideTbl(false, false, false, false, true));
			DemandOtherWorkInsideDefaultEditorTblCreator = new DelayedCreateTbl(() => DemandOtherWorkInsideTbl(false, true));
			DemandOtherWorkOutsideDefaultEditorTblCreator = new DelayedCreateTbl(() => DemandOtherWorkOutsideTbl(false, false, false, false, true));
			DemandMiscellaneousWorkOrderCostDefaultEditorTblCreator = new DelayedCreateTbl(() => DemandMiscellaneousWorkOrderCostTbl(false, true));
			// A demand item is edited from the work order's item list (and picked by its actuals), an actual item from there too;
			// a labor, per job or miscellaneous cost demand is edited from the work order's demands, and picked by its actuals; an outside
			// demand's activity lists its non-PO actuals (their editors, and Correct); a demand's expense category is picked
			// among those its filter marks, a labor demand's tradesman, an outside demand's (or demand template's) labor or per job
			// resource, a per job inside or miscellaneous cost resource and a chargeback line's category from their code lists.
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandItem, new DelayedCreateTbl(() => DemandItemTbl(false, false)));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.DemandItem, new DelayedCreateTbl(() => DemandItemTbl(true, false)));
			// DefineTbl registers one Tbl per table for both browse and edit, unlike the split
			// DemandItem registrations above.
			TblRegistry.DefineTbl(Database.dsMB.Schema.T.DemandLaborInside, new DelayedCreateTbl(() => DemandLaborInsideTbl(true, false)));
			TblRegistry.DefineTbl(Database.dsMB.Schema.T.DemandOtherWorkInside, new DelayedCreateTbl(() => DemandOtherWorkInsideTbl(true, false)));
			TblRegistry.DefineTbl(Database.dsMB.Schema.T.DemandLaborOutside, new DelayedCreateTbl(() => DemandLaborOutsideTbl(false, false, false, true, false)));
			TblRegistry.DefineTbl(Database.dsMB.Schema.T.DemandOtherWorkOutside, new DelayedCreateTbl(() => DemandOtherWorkOutsideTbl(false, false, false, true, false)));
			TblRegistry.DefineTbl(Database.dsMB.Schema.T.DemandMiscellaneousWorkOrderCost, new DelayedCreateTbl(() => DemandMiscellaneousWorkOrderCostTbl(true, false)));
			// The activity browsette takes the non-PO correction creator by value, so that field
			// must already hold its creator, as it does from the correction block above. The plain
			// non-PO editor is made inline here, with false.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.DemandLaborOutsideActivity, ActivityBrowsette(Database.dsMB.Path.T.DemandLaborOutsideActivity.F.AccountingTransactionID.F.ActualLaborOutsideNonPOID,
				Database.dsMB.Path.T.DemandLaborOutsideActivity.F.DemandLaborOutsideID, new DelayedCreateTbl(() => ActualLaborOutsideNonPOTbl(false)), ActualLaborOutsideNonPOCorrectionTblCreator));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.DemandOtherWorkOutsideActivity, ActivityBrowsette(Database.dsMB.Path.T.DemandOtherWorkOutsideActivity.F.AccountingTransactionID.F.ActualOtherWorkOutsideNonPOID,
				Database.dsMB.Path.T.DemandOtherWorkOutsideActivity.F.DemandOtherWorkOutsideID, new DelayedCreateTbl(() => ActualOtherWorkOutsideNonPOTbl(false)), ActualOtherWorkOutsideNonPOCorrectionTblCreator));
			// ActualItem edits use the browse creator, ActualItemTbl(false), not a separate edit
			// Tbl.
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.ActualItem, ActualItemBrowseTblCreator);
			// The expense category picker is kept in a static field as well as registered, so the
			// same DelayedCreateTbl serves both uses.
			FilteredWorkOrderExpenseCategoryTbl = CodePicker(Database.dsMB.Schema.T.WorkOrderExpenseCategory, TId.ExpenseCategory, Database.dsMB.Path.T.WorkOrderExpenseCategory.F.Code, Database.dsMB.Path.T.WorkOrderExpenseCategory.F.Desc);
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrderExpenseCategory, FilteredWorkOrderExpenseCategoryTbl);
			// An expense model is picked from its list (an expense mapping's), a cost center (theirs) from its code list; a model's mapping
			// entries are listed (its Expense Mapping tab, its default entries' pickers) by category, and edited, in these.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrderExpenseModel, WorkOrderExpenseModelUsedTablTableDef);
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.CostCenter, CodePicker(Database.dsMB.Schema.T.CostCenter, TId.CostCenter, Database.dsMB.Path.T.CostCenter.F.Code, Database.dsMB.Path.T.CostCenter.F.Desc));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrderExpenseModelEntry, FExpenseMappingCat);
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.WorkOrderExpenseModelEntry, FExpenseMappingEdit);
			// CodePicker builds a browse Tbl listing Code and Desc of the given table under the
			// given identification. Each of these resource tables gets its own.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.LaborInside, CodePicker(Database.dsMB.Schema.T.LaborInside, TId.Labor, Database.dsMB.Path.T.LaborInside.F.Code, Database.dsMB.Path.T.LaborInside.F.Desc));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.LaborOutside, CodePicker(Database.dsMB.Schema.T.LaborOutside, TId.Labor, Database.dsMB.Path.T.LaborOutside.F.Code, Database.dsMB.Path.T.LaborOutside.F.Desc));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.OtherWorkOutside, CodePicker(Database.dsMB.Schema.T.OtherWorkOutside, TId.PerJobOutside, Database.dsMB.Path.T.OtherWorkOutside.F.Code, Database.dsMB.Path.T.OtherWorkOutside.F.Desc));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.OtherWorkInside, CodePicker(Database.dsMB.Schema.T.OtherWorkInside, TId.Labor, Database.dsMB.Path.T.OtherWorkInside.F.Code, Database.dsMB.Path.T.OtherWorkInside.F.Desc));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.MiscellaneousWorkOrderCost, CodePicker(Database.dsMB.Schema.T.MiscellaneousWorkOrderCost, TId.MiscellaneousCost, Database.dsMB.Path.T.MiscellaneousWorkOrderCost.F.Code, Database.dsMB.Path.T.MiscellaneousWorkOrderCost.F.Desc));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.ChargebackLineCategory, CodePicker(Database.dsMB.Schema.T.ChargebackLineCategory, TId.ChargebackActivity, Database.dsMB.Path.T.ChargebackLineCategory.F.Code, Database.dsMB.Path.T.ChargebackLineCategory.F.Desc));

			// The linkage Tbls are built right away by the builders, with true, and stored. They
			// are not wrapped in a new DelayedCreateTbl here.
			AssociatedPurchaseOrdersTbl = WorkOrderPurchaseOrderLinkageTbl(true);
			AssociatedPurchaseOrderTemplatesTbl = WorkOrderTemplatePurchaseOrderTemplateLinkageTbl(true);
			// TaskPickerTblCreator is assigned here and then registered as the browse Tbl for
			// WorkOrderTemplate, so any picker for that table gets the task browser built with
			// (false, false).
			TaskPickerTblCreator = new DelayedCreateTbl(() => TaskBrowserTbl(false, false));
			// A link to a task (a work order's, a specialization's) picks from the task list.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrderTemplate, TaskPickerTblCreator);
			// The task browser's defaults for its demand templates edit in these.
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandItemTemplate, () => DemandItemTemplateTbl(false));
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandLaborInsideTemplate, () => DemandLaborInsideTemplateTbl(false));
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandLaborOutsideTemplate, () => DemandLaborOutsideTemplateTbl(false, false));
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandOtherWorkInsideTemplate, () => DemandOtherWorkInsideTemplateTbl(false));
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandOtherWorkOutsideTemplate, () => DemandOtherWorkOutsideTemplateTbl(false, false));
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate, () => DemandMiscellaneousWorkOrderCostTemplateTbl(false));

			// ChargebackEditTbl() is called once, here. Its result is captured by the lambda
			// below, so every build of AllChargebackTbl uses the same editor creator.
			DelayedCreateTbl ChargebackEditorTblCreator = ChargebackEditTbl();
			AllChargebackTbl = new DelayedCreateTbl(() => {
				// The chargeback browser lists the code, work order number, billable requestor
				// contact code and total cost. Editing goes through the captured chargeback
				// editor.
				return new CompositeTbl(Database.dsMB.Schema.T.Chargeback, TId.Chargeback, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.Chargeback.F.Code), BTbl.ListColumn(Database.dsMB.Path.T.Chargeback.F.WorkOrderID.F.Number), BTbl.ListColumn(Database.dsMB.Path.T.Chargeback.F.BillableRequestorID.F.ContactID.F.Code), BTbl.ListColumn(Database.dsMB.Path.T.Chargeback.F.TotalCost)) },
					null, CompositeView.ChangeEditTbl(ChargebackEditorTblCreator));
			});
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.Chargeback, AllChargebackTbl);
			// Work orders are browsed, picked and edited (from their links and browsettes) with these.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrder, WorkOrderAllBrowseTbl);
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.WorkOrder, WorkOrderEditTblCreator);
			// One layout array serves both state history editors below. The work order group shows
			// the number and current state, plus status, read-only. The current state code carries
			// CurrentStateHistoryCodeWhenLoadedId and makes its errors fatal. The status is picked
			// from a code list of WorkOrderStateHistoryStatus.
			TblLayoutNodeArray WorkOrderStateHistoryNodes = new TblLayoutNodeArray(
				TblGroupNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID, new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal },
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.F.Number, new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.AllReadonly }),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.Code, new TblLayoutNode.ICtorArg[] { new ECol(ECol.AllReadonlyAccess, ECol.ForceErrorsFatal(), Fmt.SetId(CurrentStateHistoryCodeWhenLoadedId)) }),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateHistoryStatusID.F.Code, new TblLayoutNode.ICtorArg[] { ECol.AllReadonly })
				),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.EffectiveDate, new TblLayoutNode.ICtorArg[] { DCol.Normal, new ECol(Fmt.SetId(StateHistoryEffectiveDateId)), new NonDefaultCol() }),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.EntryDate, new TblLayoutNode.ICtorArg[] { new NonDefaultCol(), DCol.Normal }),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.UserID.F.ContactID.F.Code, new TblLayoutNode.ICtorArg[] { new NonDefaultCol(), DCol.Normal, ECol.AllReadonly }),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateID.F.Code, new TblLayoutNode.ICtorArg[] { new NonDefaultCol(), DCol.Normal, ECol.AllReadonly, Fmt.SetDynamicSizing() }),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID, new TblLayoutNode.ICtorArg[] { new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.WorkOrderStateHistoryStatus.F.Code)), new ECol(Fmt.SetPickFrom(CodePicker(Database.dsMB.Schema.T.WorkOrderStateHistoryStatus, TId.WorkOrderState, Database.dsMB.Path.T.WorkOrderStateHistoryStatus.F.Code, Database.dsMB.Path.T.WorkOrderStateHistoryStatus.F.Desc))) }),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderStateHistory.F.Comment, new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal })
			);
			// The close editor and the registered state history editor share
			// WorkOrderStateHistoryNodes and differ only in the bool passed to
			// WorkOrderStateHistoryEditTbl: true for closing, false for the registered one. The
			// close creator is the one WorkOrderHistoryTable's delegate reads.
			CloseWorkOrderEditTblCreator = new DelayedCreateTbl(() => WorkOrderStateHistoryEditTbl(WorkOrderStateHistoryNodes, true));
			TblRegistry.DefineEditTbl(Database.dsMB.Schema.T.WorkOrderStateHistory, new DelayedCreateTbl(() => WorkOrderStateHistoryEditTbl(WorkOrderStateHistoryNodes, false)));
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrderStateHistoryStatus, CodePicker(Database.dsMB.Schema.T.WorkOrderStateHistoryStatus, TId.WorkOrderStateHistory, Database.dsMB.Path.T.WorkOrderStateHistoryStatus.F.Code, Database.dsMB.Path.T.WorkOrderStateHistoryStatus.F.Desc));
			// The state history browser lists number, effective date, state code and status code.
			// It edits through the editor registered just above, looked up by FindDelayedEditTbl
			// when the lambda runs, and passes NoNewMode.
			TblRegistry.DefineBrowseTbl(Database.dsMB.Schema.T.WorkOrderStateHistory, new DelayedCreateTbl(() => {
				return new CompositeTbl(Database.dsMB.Schema.T.WorkOrderStateHistory, TId.WorkOrderStateHistory, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.F.Number), BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderStateHistory.F.EffectiveDate), BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateID.F.Code), BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID.F.Code)) },
					null, CompositeView.ChangeEditTbl(FindDelayedEditTbl(Database.dsMB.Schema.T.WorkOrderStateHistory), NoNewMode));
			}));
			// One builder gives both directions of the assignment browsette: true for assignees
			// seen from a work order, false for work orders seen from an assignee.
			AssigneeBrowsetteFromWorkOrderTblCreator = WorkOrderAssignmentAllBrowsetteTbl(true);
			WorkOrderBrowsetteFromAssigneeTblCreator = WorkOrderAssignmentAllBrowsetteTbl(false);
			// Create an Edit/Browse Tbl for DB Administrator to view, and which is available for export/import.
			TblRegistry.DefineTbl(Database.dsMB.Schema.T.WorkOrderAssignee, () => {
				// Each new assignee record starts with ReceiveNotification set to false through
				// Init.OnLoadNew. The layout is the assignment browsette layout titled as a work
				// order browsette.
				return new Tbl(Database.dsMB.Schema.T.WorkOrderAssignee, TId.WorkOrderAssignee, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderAssignee.F.ContactID.F.Code)), new ETbl() },
					WorkOrderAssignmentAllBrowsetteLayout(TId.WorkOrderBrowsetteTitle), Init.OnLoadNew(Database.dsMB.Path.T.WorkOrderAssignee.F.ReceiveNotification, new ConstantValue(false)));
			});
			// The WorkOrderAssignee Tbl registered above is also registered for import and export
			// under TId.WorkOrderAssignee.
			TblRegistry.RegisterExistingForImportExport(TId.WorkOrderAssignee, Database.dsMB.Schema.T.WorkOrderAssignee);

			// The assignments-by-assignee Tbl lists contact codes with the same layout as the
			// registered one. It has no ETbl attribute and no initialization for new records.
			WorkOrderAssignmentByAssigneeTblCreator = new DelayedCreateTbl(() => {
				return new Tbl(Database.dsMB.Schema.T.WorkOrderAssignee, TId.AssignmentsOfPersonnel, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderAssignee.F.ContactID.F.Code)) },
					WorkOrderAssignmentAllBrowsetteLayout(TId.WorkOrderBrowsetteTitle));
			});
		}
		/// <summary>
		/// A browsette of the records plain edits, with the Correct command: correction opens on a new record correcting the selected
		/// one (its CorrectionID names the original, as the original's own does), and on an existing correction (one whose CorrectionID names another).
		/// </summary>
		static DelayedCreateTbl CorrectableBrowsette(DelayedCreateTbl plain, DelayedCreateTbl correction) {
			// Everything below runs only when the returned creator is first built. The plain Tbl,
			// and through it its schema, is read at that point.
			return new DelayedCreateTbl(() => {
				// The plain Tbl's schema must have a CorrectionID column. Both the recognition
				// condition and the Correct command use it.
				var correctionID = new DBI_Path(plain.Tbl.Schema.Columns["CorrectionID"]);
				// View 0 edits with plain. View 1 edits with correction and shares view 0's panel.
				// View 1 recognizes a row when its CorrectionID differs from its own id: an
				// original X has CorrectionID X, so only a correction Y of X, with CorrectionID X,
				// matches. The Correct command, in the CorrectGroup, starts a correction record
				// and copies the selected row's CorrectionID, from either view, into it.
				// Correcting X or Y both give a new record with CorrectionID X.
				return new CompositeTbl(plain.Tbl.Schema, plain.Tbl.Identification, plain.Tbl.Attributes, null, CompositeView.ChangeEditTbl(plain),
					CompositeView.ChangeEditTbl(correction, NoNewMode, CompositeView.UseSamePanelAs(0), CompositeView.AddRecognitionCondition(new SqlExpression(correctionID).NEq(new SqlExpression(plain.Tbl.Schema.InternalId)))),
					CompositeView.ExtraNewVerb(correction, NoNewMode, CompositeView.ContextualInit(new[] { 0, 1 }, correctionID, correctionID), CompositeView.JoinedNewCommand(CorrectGroup)));
			});
		}
		/// <summary>
		/// An outside demand's activity (the view of its purchase order lines and actuals, linked to its non-PO actual by actual) as CorrectableBrowsette
		/// lists actuals: the non-PO ones open in plain (their corrections in correction), Correct opens correction, and a new one takes the demand the view's demand link names.
		/// </summary>
		static DelayedCreateTbl ActivityBrowsette(DBI_Path actual, DBI_Path demand, DelayedCreateTbl plain, DelayedCreateTbl correction) {
			// The browsette is built on the activity table the demand path belongs to. It reaches
			// the actual's own columns through the actual path.
			return new DelayedCreateTbl(() => {
				// A holds the plain actual Tbl's columns. Quantity, CorrectedCost, CorrectionID
				// and the column named like the demand link are read from it by name and must
				// exist there.
				var A = plain.Tbl.Schema.Columns;
				var correctionID = new DBI_Path(A["CorrectionID"]);
				// The alias ties the activity view's demand link to the actual's column of the
				// same name. A new record made from the browsette therefore takes the demand the
				// activity row names.
				var alias = CompositeView.PathAlias(demand, new DBI_Path(A[demand.ReferencedColumn.Name]));
				// The list shows the actual's Quantity and CorrectedCost, reached through the
				// actual link. The Tbl is grouped with the labor resources and uses the
				// schema-defined cost viewing attribute.
				return new CompositeTbl(demand.Table, plain.Tbl.Identification, new Tbl.IAttr[] { xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
						new BTbl(BTbl.ListColumn(new DBI_Path(actual.PathToReferencedRow, new DBI_Path(A["Quantity"]))), BTbl.ListColumn(new DBI_Path(actual.PathToReferencedRow, new DBI_Path(A["CorrectedCost"])))) }, null,
					new CompositeView(plain, actual, CompositeView.RecognizeByValidEditLinkage(), alias),
					new CompositeView(correction, actual, NoNewMode, CompositeView.UseSamePanelAs(0), CompositeView.AddRecognitionCondition(new SqlExpression(new DBI_Path(actual.PathToReferencedRow, correctionID)).NEq(new SqlExpression(new DBI_Path(actual.PathToReferencedRow, plain.Tbl.Schema.InternalId)))), alias),
					CompositeView.ExtraNewVerb(correction, NoNewMode, CompositeView.ContextualInit(new[] { 0, 1 }, new DBI_Path(actual.PathToReferencedRow, correctionID), correctionID), CompositeView.JoinedNewCommand(CorrectGroup), alias));
			});
		}

	}
}
