using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		/// <summary>
		/// The labels of the choices an actual makes for its cost, as kept in a demand's DemandActualCalculationInitValue: the
		/// value is the index of the choice in the actual's cost selector (manual entry, the calculated cost, the demanded cost).
		/// </summary>
		static EnumValueTextRepresentations DemandActualCalculationInitValueText {
			get {
				return new EnumValueTextRepresentations(new Key[] { KB.K("Manually Enter Cost"), UseCalculatedCost, UseDemandedCost }, null, new object[] { 0L, 1L, 2L }, 1u, null);
			}
		}
		/// <summary>
		/// The layout, actions and list columns shared by the demand and demand template editors. The demand's quantity (when it has
		/// one) is its "this" quantity, its cost estimate the "this" cost; what the actuals have used so far is the net quantity and cost.
		/// </summary>
		protected abstract class DemandDerivationTblCreatorBase : DerivationTblCreatorWithQuantityAndCostBase {
			protected readonly bool TblForBrowsing;
			protected readonly bool TblForEditDefaults;
			readonly List<BTbl.ICtorArg> BTblArgs = new List<BTbl.ICtorArg>();
			protected DemandDerivationTblCreatorBase(Tbl.TblIdentification identification, DBI_Table mostDerivedTable, bool tblForBrowsing, bool tblForEditDefaults, TypeInfo unitCost,
					DBI_Path costPath, DBI_Path netCostPath)
				: base(identification, unitCost, ColumnPath(mostDerivedTable, QuantityColumnName), ThisEntryUnitCostId, false, null,
					ThisEntryQuantityId, AlreadyUsedQuantityId, costPath, ThisEntryCostId, AlreadyUsedValueId, netCostPath, mostDerivedTable) {
				TblForBrowsing = tblForBrowsing;
				TblForEditDefaults = tblForEditDefaults;
				NetQuantityPath = ColumnPath(mostDerivedTable, ActualQuantityColumnName);
			}
			static DBI_Path ColumnPath(DBI_Table table, string name) {
				return table.Columns.Any(c => c.Name == name) ? new DBI_Path(table.Columns[name]) : null;
			}
			/// <summary>
			/// The record type, the owning work order (or task) and the choice of cost an actual starts with.
			/// </summary>
			protected void BuildHeaderControls(DBI_Path owner, DBI_Path ownerDisplay, DBI_Path actualCalculationInitValue) {
				DetailColumns.Add(TblFixedRecordTypeNode.New());
				DetailColumns.Add(TblColumnNode.New(owner.ReOrientFromRelatedTable(MostDerivedTable), new DCol(Fmt.SetDisplayPath(ownerDisplay)), new ECol(ECol.ReadonlyInUpdateAccess, Fmt.SetDisplayPath(ownerDisplay)), new NonDefaultCol()));
				var initValue = actualCalculationInitValue.ReOrientFromRelatedTable(MostDerivedTable);
				DetailColumns.Add(TblColumnNode.New(KB.K("Actual Cost Default"), initValue, new DCol(Fmt.SetEnumText(DemandActualCalculationInitValueText)), new ECol(Fmt.SetEnumText(DemandActualCalculationInitValueText))));
				// A new demand's actuals use the calculated cost unless the demand defaults say otherwise.
				Actions.Add(Init.OnLoadNew(new PathTarget(initValue), new EditorCalculatedInitValue(initValue.ReferencedColumn.EffectiveType, v => v[0] ?? 1L, new EditorPathValue(initValue))));
			}
			/// <summary>
			/// The picker of the storage assignment (item and storeroom) the item comes from.
			/// </summary>
			public void StorageAssignmentPicker() {
				DetailColumns.Add(TblColumnNode.New(new DBI_Path(MostDerivedTable.Columns["ItemLocationID"]), new DCol(Fmt.SetDisplayPath(dsMB.Path.T.ItemLocation.F.Code)), ECol.Normal));
			}
			/// <summary>
			/// The costs shown in the browser's panel.
			/// </summary>
			public void BuildPanelCostDisplay() {
				DetailColumns.Add(TblColumnNode.New(CostPath, DCol.Normal));
				if (NetCostPath != null)
					DetailColumns.Add(TblColumnNode.New(NetCostPath, DCol.Normal));
			}
			/// <summary>
			/// A unit cost control for a costing row, readonly or editable.
			/// </summary>
			public TblLayoutNode CreateUnitCostEditDisplay(object unitCostId, bool readOnly) {
				return TblUnboundControlNode.New(UnitCostTypeInfo, new ECol(readOnly ? ECol.AllReadonlyAccess : ECol.NormalAccess, Fmt.SetId(unitCostId)));
			}
			/// <summary>
			/// The expense category, picked among those the filter column marks, defaulting for a new record to the category of
			/// defaultEntry (an entry of the work order's expense model).
			/// </summary>
			public void BuildExpenseCategory(DBI_Path defaultEntry, DBI_Path filter) {
				var category = dsMB.Path.T.Demand.F.WorkOrderExpenseCategoryID.ReOrientFromRelatedTable(MostDerivedTable);
				DetailColumns.Add(TblColumnNode.New(category, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseCategory.F.Code)),
					new ECol(Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseCategory.F.Code), Fmt.SetBrowserFilter(BTbl.EqFilter(filter, true)))));
				Actions.Add(Init.ContinuousNew(new PathTarget(category), new EditorPathValue(new DBI_Path(defaultEntry.ReOrientFromRelatedTable(MostDerivedTable).PathToReferencedRow, dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID))));
			}
			public void BuildExpenseCategory() {
				DetailColumns.Add(TblColumnNode.New(dsMB.Path.T.DemandTemplate.F.WorkOrderExpenseCategoryID.ReOrientFromRelatedTable(MostDerivedTable),
					new DCol(Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseCategory.F.Code)), new ECol(Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseCategory.F.Code))));
			}
			public void BuildListColumns(params BTbl.ICtorArg[] listColumns) {
				BTblArgs.AddRange(listColumns);
			}
			public void AddBTblAttributes(params BTbl.ICtorArg[] attrs) {
				BTblArgs.AddRange(attrs);
			}
			public override Tbl GetTbl(params Tbl.IAttr[] tblAttrs) {
				FlushCostingLayout();
				TblAttributes.Add(new BTbl(BTblArgs.ToArray()));
				TblAttributes.Add(new ETbl());
				return base.GetTbl(tblAttrs);
			}
		}
		/// <summary>
		/// A work order demand's editor (a demand without quantity, such as a miscellaneous cost, uses this form itself).
		/// </summary>
		protected class DemandDerivationTblCreator : DemandDerivationTblCreatorBase {
			public DemandDerivationTblCreator(Tbl.TblIdentification identification, DBI_Table mostDerivedTable, bool tblForBrowsing, bool tblForEditDefaults, TypeInfo unitCost)
				: base(identification, mostDerivedTable, tblForBrowsing, tblForEditDefaults, unitCost, dsMB.Path.T.Demand.F.CostEstimate.ReOrientFromRelatedTable(mostDerivedTable),
					dsMB.Path.T.Demand.F.ActualCost.ReOrientFromRelatedTable(mostDerivedTable)) {
			}
			public void BuildCommonDemandHeaderControls() {
				BuildHeaderControls(dsMB.Path.T.Demand.F.WorkOrderID, dsMB.Path.T.WorkOrder.F.Number, dsMB.Path.T.Demand.F.DemandActualCalculationInitValue);
				var entryDate = dsMB.Path.T.Demand.F.EntryDate.ReOrientFromRelatedTable(MostDerivedTable);
				DetailColumns.Add(TblColumnNode.New(entryDate, DCol.Normal, ECol.AllReadonly, new NonDefaultCol()));
				Actions.Add(Init.OnLoadNew(new PathTarget(entryDate), new EditorCalculatedInitValue(entryDate.ReferencedColumn.EffectiveType, v => DateTime.Now)));
			}
			/// <summary>
			/// The browsette of the actuals recorded against this demand (not in the defaults editor).
			/// </summary>
			public void BuildActualsBrowsette(DelayedCreateTbl actuals, DBI_Path linkToDemand) {
				if (!TblForEditDefaults)
					DetailColumns.Add(TblColumnNode.NewBrowsette(actuals, linkToDemand, DCol.Normal, ECol.Normal));
			}
		}
		/// <summary>
		/// A work order demand with a quantity: the demand's quantities (already used by actuals, remaining, demanded) and its cost
		/// estimate, which may follow the calculated cost.
		/// </summary>
		protected class DemandDerivationTblCreator<QT> : DemandDerivationTblCreator where QT : struct, IComparable<QT> {
			Key UnitPricingLabel;
			DBI_Path UnitPricingPath;
			public DemandDerivationTblCreator(Tbl.TblIdentification identification, DBI_Table mostDerivedTable, bool tblForBrowsing, bool tblForEditDefaults, TypeInfo unitCost)
				: base(identification, mostDerivedTable, tblForBrowsing, tblForEditDefaults, unitCost) {
			}
			/// <summary>
			/// The resource's unit cost (at unitCostPath) prices the remaining quantity (see AddUnitPricingAction).
			/// </summary>
			public void UseUnitPricing(Key label, DBI_Path unitCostPath) {
				UnitPricingLabel = label;
				UnitPricingPath = unitCostPath;
			}
			/// <summary>
			/// The quantity rows (already used, remaining, the given rows, demanded) with their unit costs and totals, the calculated
			/// cost and the choice of using it as the cost estimate.
			/// </summary>
			public void BuildDemandQuantityControls(params TblRowNode[] rows) {
				DetailColumns.Add(TblUnboundControlNode.StoredEditorValue(BeforeCorrectionQuantityId, QuantityTypeInfo));
				// The quantity the demand held before this edit (none for a new demand).
				Actions.Add(Init.New(new ControlTarget(BeforeCorrectionQuantityId), new EditorPathValue(QuantityPath), null, TblActionNode.Activity.OnLoad,
					TblActionNode.SelectiveActivity(TblActionNode.Activity.Disabled, EdtMode.New, EdtMode.Clone)));
				var allRows = new List<TblRowNode> {
					TblRowNode.New(AlreadyUsed, new TblLayoutNode.ICtorArg[] { ECol.Normal },
						TblColumnNode.New(NetQuantityPath, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(AlreadyUsedQuantityId))),
						CreateUnitCostEditDisplay(AlreadyUsedUnitCostId, true),
						TblColumnNode.New(NetCostPath, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(AlreadyUsedValueId)))),
					TblRowNode.New(Remaining, new TblLayoutNode.ICtorArg[] { ECol.Normal },
						TblUnboundControlNode.New(QuantityTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(RemainingQuantityId))),
						TblLayoutNode.EmptyECol(), TblLayoutNode.EmptyECol())
				};
				if (UnitPricingPath != null)
					allRows.Add(TblRowNode.New(UnitPricingLabel, new TblLayoutNode.ICtorArg[] { ECol.Normal },
						TblLayoutNode.EmptyECol(), TblColumnNode.New(UnitPricingPath, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(PricingUnitCostId))), TblLayoutNode.EmptyECol()));
				allRows.AddRange(rows);
				allRows.Add(TblRowNode.New(KB.K("Demanded"), new TblLayoutNode.ICtorArg[] { ECol.Normal },
					TblColumnNode.New(QuantityPath, new ECol(Fmt.SetId(ThisQuantityId))),
					CreateUnitCostEditDisplay(ThisUnitCostId, true),
					TblColumnNode.New(CostPath, new ECol(Fmt.SetId(ThisCostId)))));
				DetailColumns.Add(TblMultiColumnNode.New(new TblLayoutNode.ICtorArg[] { ECol.Normal }, MulticolumnQuantityUnitCostTotalLabels, allRows.ToArray()));
				DetailColumns.Add(TblUnboundControlNode.New(CalculatedCost, CostTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CalculatedCost))));
				// What is still demanded: the demanded quantity less what the actuals have used.
				Actions.Add(new Check3<QT?, QT?, QT?>()
					.Operand1(ThisQuantityId)
					.Operand2(AlreadyUsedQuantityId)
					.Operand3(RemainingQuantityId, (demanded, used) => Compute.Subtract<QT>(demanded ?? Compute.Zero<QT>(), used ?? Compute.Zero<QT>())));
				Actions.Add(UnitCostFromQuantityAndTotalCalculator<QT>(AlreadyUsedQuantityId, AlreadyUsedValueId, AlreadyUsedUnitCostId));
				Actions.Add(UnitCostFromQuantityAndTotalCalculator<QT>(ThisQuantityId, ThisCostId, ThisUnitCostId));
				AddCostSuggestion(new SuggestedValueSource(UseCalculatedCost, CalculatedCost, UsingCalculatedCost));
				CreateSuggestedCostSelectorControl(CalculatedCost);
			}
			/// <summary>
			/// The calculated cost: what the actuals have used plus the remaining quantity at the unit pricing's unit cost.
			/// </summary>
			public void AddUnitPricingAction() {
				Actions.Add(new Check4<QT?, decimal?, decimal?, decimal?>()
					.Operand1(RemainingQuantityId)
					.Operand2(PricingUnitCostId)
					.Operand3(AlreadyUsedValueId)
					.Operand4(CalculatedCost, (remaining, unitCost, used) => remaining == null || unitCost == null ? null : (used ?? 0) + Compute.Multiply<QT>(unitCost, remaining)));
			}
			/// <summary>
			/// Pricing actions of the caller's own (they set the calculated cost).
			/// </summary>
			public void AddPricingActions(params TblActionNode[] actions) {
				Actions.AddRange(actions);
			}
		}
		/// <summary>
		/// A task's (work order template's) demand template editor.
		/// </summary>
		protected class DemandTemplateDerivationTblCreator : DemandDerivationTblCreatorBase {
			public DemandTemplateDerivationTblCreator(Tbl.TblIdentification identification, DBI_Table mostDerivedTable, bool tblForBrowsing, TypeInfo unitCost)
				: base(identification, mostDerivedTable, tblForBrowsing, false, unitCost, dsMB.Path.T.DemandTemplate.F.EstimateCost.ReOrientFromRelatedTable(mostDerivedTable), null) {
			}
			public void BuildCommonDemandTemplateHeaderControls() {
				BuildHeaderControls(dsMB.Path.T.DemandTemplate.F.WorkOrderTemplateID, dsMB.Path.T.WorkOrderTemplate.F.Code, dsMB.Path.T.DemandTemplate.F.DemandActualCalculationInitValue);
				// A new template estimates its demand's cost, as its box shows.
				Actions.Add(Init.OnLoadNew(new PathTarget(CostPath), new ConstantValue(true)));
			}
			/// <summary>
			/// The browsette of the purchase order line templates made for this demand template.
			/// </summary>
			public void BuildPOTemplateLinesBrowsette(Key label, DelayedCreateTbl lines, DBI_Path linkToDemandTemplate) {
				DetailColumns.Add(TblGroupNode.New(label, new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal }, TblColumnNode.NewBrowsette(lines, linkToDemandTemplate, DCol.Normal, ECol.Normal)));
			}
		}
		protected class DemandTemplateDerivationTblCreator<QT> : DemandTemplateDerivationTblCreator where QT : struct, IComparable<QT> {
			public DemandTemplateDerivationTblCreator(Tbl.TblIdentification identification, DBI_Table mostDerivedTable, bool tblForBrowsing, TypeInfo unitCost)
				: base(identification, mostDerivedTable, tblForBrowsing, unitCost) {
			}
			/// <summary>
			/// The demanded quantity, with its unit cost and whether a cost is estimated (a template holds no cost of its own, so no
			/// unit cost is calculated from it).
			/// </summary>
			public void BuildDemandTemplateQuantityControls() {
				DetailColumns.Add(TblMultiColumnNode.New(new TblLayoutNode.ICtorArg[] { ECol.Normal }, MulticolumnQuantityUnitCostTotalLabels,
					TblRowNode.New(KB.K("Demanded"), new TblLayoutNode.ICtorArg[] { ECol.Normal },
						TblColumnNode.New(QuantityPath, new ECol(Fmt.SetId(ThisQuantityId))),
						CreateUnitCostEditDisplay(ThisUnitCostId, true),
						TblColumnNode.New(CostPath, new ECol(Fmt.SetId(ThisCostId))))));
			}
		}
	}
}
