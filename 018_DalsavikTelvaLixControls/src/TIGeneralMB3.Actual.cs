using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		protected partial class AccountingTransactionDerivationTblCreator {
			static readonly object SuggestedCostControlId = GeneralKeyBuilder.I("SuggestedCostControlId");
			/// <summary>
			/// The picker of the demand the actual is recorded against (fixed once saved) and the demand's values at displayPaths.
			/// </summary>
			public void BuildCommonNonPOActualControls(DBI_Path demandLink, DBI_Path[] displayPaths) {
				BuildSourceRecordControls(demandLink, displayPaths);
			}
			/// <summary>
			/// The picker of the purchase order line received, the receipt it is received on, and the line's values at displayPaths.
			/// </summary>
			public void BuildCommonPOReceivingControls(DBI_Path poLineLink, DBI_Path receiptLink, DBI_Path[] displayPaths) {
				BuildSourceRecordControls(poLineLink, displayPaths);
				DetailColumns.Add(TblColumnNode.New(receiptLink, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.Receipt.F.Waybill)), new ECol(ECol.ReadonlyInUpdateAccess, Fmt.SetDisplayPath(dsMB.Path.T.Receipt.F.Waybill))));
			}
			void BuildSourceRecordControls(DBI_Path link, DBI_Path[] displayPaths) {
				DetailColumns.Add(TblColumnNode.New(link, DCol.Normal, Correction ? ECol.AllReadonly : new ECol(ECol.ReadonlyInUpdateAccess)));
				foreach (var p in displayPaths)
					DetailColumns.Add(TblColumnNode.New(new DBI_Path(link.PathToReferencedRow, p), DCol.Normal, ECol.AllReadonly));
			}
			/// <summary>
			/// A column of the actual (shown by displayPath) that a new actual takes from source, the corresponding value of its demand.
			/// </summary>
			public void ActualSubstitution(DBI_Path column, DBI_Path displayPath, DBI_Path source) {
				DetailColumns.Add(TblColumnNode.New(column, new DCol(Fmt.SetDisplayPath(displayPath)), new ECol(Correction ? ECol.AllReadonlyAccess : ECol.NormalAccess, Fmt.SetDisplayPath(displayPath))));
				Actions.Add(Init.OnLoadNew(new PathTarget(column), new EditorPathValue(source)));
			}
			/// <summary>
			/// The cost choice (manual entry or one of the suggested costs, starting for a new actual with the choice kept at
			/// defaultChoicePath, a demand's DemandActualCalculationInitValue), the "this" total cost and, for a correction, the as-corrected cost.
			/// </summary>
			public void BuildCostControls(DBI_Path defaultChoicePath = null) {
				int sources = SuggestedCostSources.Count;
				CreateSuggestedCostSelectorControl(null);
				if (defaultChoicePath != null && sources > 0)
					Actions.Add(Init.OnLoadNew(new ControlTarget(SuggestedCostControlId), new EditorCalculatedInitValue(new IntegralTypeInfo(false, 0, sources),
						v => v[0] == null ? 0 : Math.Min(Convert.ToInt64(v[0]), sources), new EditorPathValue(defaultChoicePath))));
				StartCostingRow(Correction ? KB.K("Correction") : KB.K("This Entry"));
				PrefaceThisTotalCostControl();
				AddCostingControl(TblColumnNode.New(CostPath, DCol.Normal, new ECol(Correction ? ECol.NormalAccess : ECol.ReadonlyInUpdateAccess, Fmt.SetId(ThisCostId))));
				EndCostingRow();
				if (Correction) {
					StartCostingRow(KB.K("As Corrected"));
					PrefaceNewNetTotalCostControl();
					AddCostingControl(TblUnboundControlNode.New(NetCostTypeInfo, new ECol(ECol.ReadonlyInUpdateAccess, Fmt.SetId(NewNetCostId))));
					EndCostingRow();
					SetupOldThisNewValues(KB.K("Cost before correction"), new DBI_Path(OriginalRecordPath.PathToReferencedRow, NetCostPath), ThisCostId, NewNetCostId);
				}
				else
					SetupOldThisNewValues(KB.K("Cost before correction"), NetCostPath, ThisCostId, NewNetCostId);
			}
		}
		protected partial class AccountingTransactionWithQuantityDerivationTblCreator<QT> {
			/// <summary>
			/// The demand's quantity, what its actuals used so far and what remains (suggested as this actual's quantity), and
			/// this actual's own quantity.
			/// </summary>
			public void BuildDemandQuantityDisplaysAndSuggestRemainingQuantity(DBI_Path demandedQuantity, DBI_Path usedQuantity) {
				DetailColumns.Add(TblColumnNode.New(demandedQuantity, DCol.Normal, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CalculatedQuantityId))));
				DetailColumns.Add(TblColumnNode.New(AlreadyUsed, usedQuantity, DCol.Normal, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(AlreadyUsedQuantityId))));
				DetailColumns.Add(TblUnboundControlNode.New(Remaining, QuantityTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(RemainingQuantityId))));
				Actions.Add(new Check3<QT?, QT?, QT?>()
					.Operand1(CalculatedQuantityId)
					.Operand2(AlreadyUsedQuantityId)
					.Operand3(RemainingQuantityId, (demanded, used) => Compute.Subtract<QT>(demanded ?? Compute.Zero<QT>(), used ?? Compute.Zero<QT>())));
				BuildThisQuantityControls(KB.K("Use remaining demand quantity"), KB.K("Using remaining demand quantity"));
			}
			/// <summary>
			/// The purchase order line's ordered and received quantities and costs, what remains to be received (suggested as this
			/// receipt's quantity and, pro rata, its cost), this receipt's quantity and its cost controls.
			/// </summary>
			public void BuildPOLineQuantityDisplaysAndSuggestRemainingQuantity(DBI_Path orderedQuantity, DBI_Path receivedQuantity, DBI_Path orderedCost, DBI_Path receivedCost,
					DBI_PathToRow demand, DBI_Path demandedQuantity) {
				DetailColumns.Add(TblColumnNode.New(new DBI_Path(demand, dsMB.Path.T.Demand.F.WorkOrderID.F.Number), DCol.Normal, ECol.AllReadonly));
				DetailColumns.Add(TblColumnNode.New(demandedQuantity, DCol.Normal, ECol.AllReadonly));
				var remainingCostId = GeneralKeyBuilder.I("POLineRemainingCostId");
				StartCostingLayout();
				StartCostingRow(KB.K("Ordered"));
				AddCostingControl(TblColumnNode.New(orderedQuantity, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(POLineOrderedId))));
				AddCostingControl(TblColumnNode.New(orderedCost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CostEstimationValueId))));
				EndCostingRow();
				StartCostingRow(KB.K("Received"));
				AddCostingControl(TblColumnNode.New(receivedQuantity, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(AlreadyUsedQuantityId))));
				AddCostingControl(TblColumnNode.New(receivedCost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(AlreadyUsedValueId))));
				EndCostingRow();
				StartCostingRow(Remaining);
				AddCostingControl(TblUnboundControlNode.New(QuantityTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(RemainingQuantityId))));
				AddCostingControl(TblUnboundControlNode.New(CostTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(remainingCostId))));
				EndCostingRow();
				Actions.Add(new Check3<QT?, QT?, QT?>()
					.Operand1(POLineOrderedId)
					.Operand2(AlreadyUsedQuantityId)
					.Operand3(RemainingQuantityId, (ordered, received) => Compute.Subtract<QT>(ordered ?? Compute.Zero<QT>(), received ?? Compute.Zero<QT>())));
				Actions.Add(new Check3<decimal?, decimal?, decimal?>()
					.Operand1(CostEstimationValueId)
					.Operand2(AlreadyUsedValueId)
					.Operand3(remainingCostId, (ordered, received) => (ordered ?? 0) - (received ?? 0)));
				BuildThisQuantityControls(KB.K("Use remaining quantity to receive"), KB.K("Using remaining quantity to receive"));
				HandleCostSuggestionWithBasisCost(KB.K("Remaining Cost"), RemainingQuantityId, remainingCostId,
					new SuggestedValueSource(KB.K("Use remaining cost"), CostCalculationValueSuggestedSourceId, KB.K("Using remaining cost")));
				BuildCostControls();
			}
			/// <summary>
			/// This actual's quantity (with its as-corrected quantity for a correction), which may follow the remaining quantity.
			/// </summary>
			void BuildThisQuantityControls(Key useRemaining, Key usingRemaining) {
				DetailColumns.Add(TblColumnNode.New(QuantityLabel, QuantityPath, new ECol(Correction ? ECol.NormalAccess : ECol.ReadonlyInUpdateAccess, Fmt.SetId(ThisQuantityId))));
				if (Correction) {
					DetailColumns.Add(TblUnboundControlNode.New(KB.K("As Corrected Quantity"), NetQuantityTypeInfo, new ECol(Fmt.SetId(NewNetQuantityId))));
					SetupOldThisNewValues(QuantityBeforeCorrectionLabel, new DBI_Path(OriginalRecordPath.PathToReferencedRow, NetQuantityPath), ThisQuantityId, NewNetQuantityId);
				}
				else {
					SetupOldThisNewValues(QuantityBeforeCorrectionLabel, NetQuantityPath, ThisQuantityId, NewNetQuantityId);
					AddQuantitySuggestion(new SuggestedValueSource(useRemaining, RemainingQuantityId, usingRemaining));
					CreateSuggestedQuantitySelectorControl(RemainingQuantityId);
				}
			}
			/// <summary>
			/// A suggested cost of the actual's quantity at unitCost (the value of the control unitCostId) per basisQuantity.
			/// </summary>
			public void HandleCostSuggestionWithUnitCost(Key costingRowLabel, QT basisQuantity, object unitCostId, SuggestedValueSource sourceInfo) {
				var basisQuantityId = GeneralKeyBuilder.I("UnitCostBasisQuantityId") + costingRowLabel.Translate();
				DetailColumns.Add(TblUnboundControlNode.StoredEditorValue(basisQuantityId, QuantityTypeInfo));
				Actions.Add(Init.OnLoad(new ControlTarget(basisQuantityId), new ConstantValue(QuantityTypeInfo, basisQuantity)));
				InnerHandleCostSuggestion(costingRowLabel, basisQuantityId, unitCostId, sourceInfo);
			}
			/// <summary>
			/// A suggested cost of the actual's quantity at the cost basisCostId gives for basisQuantityId.
			/// </summary>
			public void HandleCostSuggestionWithBasisCost(Key costingRowLabel, object basisQuantityId, object basisCostId, SuggestedValueSource sourceInfo) {
				InnerHandleCostSuggestion(costingRowLabel, basisQuantityId, basisCostId, sourceInfo);
			}
		}
			/// <summary>
		/// The cost center that the work order's expense model gives the expense category of the demand at DemandPath (its
		/// WorkOrderExpenseModelEntry's cost center, as the DemandWorkOrderExpenseModelEntry view pairs them); null while the
		/// model has no entry for the category. It is looked up again each time the demand changes.
		/// </summary>
		protected class DemandExpenseCostCenterValue : EditorInitValue {
			readonly DBI_Path DemandPath;
			public DemandExpenseCostCenterValue(DBI_Path demandPath) {
				DemandPath = demandPath;
			}
			public TypeInfo TypeInfo { get { return dsMB.Schema.T.AccountingTransaction.F.ToCostCenterID.EffectiveType; } }
			public NotifyingSource GetNotifyingSource(EditLogic ec) {
				return new CostCenterSource(ec.DB, ec.GetPathNotifyingSource(DemandPath, 0), TypeInfo);
			}
			class CostCenterSource : NotifyingSource {
				readonly XAFClient DB;
				readonly NotifyingSource Demand;
				public CostCenterSource(XAFClient db, NotifyingSource demand, TypeInfo typeInfo) {
					DB = db;
					Demand = demand;
					TypeInfo = typeInfo;
				}
				public TypeInfo TypeInfo { get; }
				public event Notification Notify {
					add { Demand.Notify += value; }
					remove { Demand.Notify -= value; }
				}
				public object GetValue() {
					var demand = Demand.GetValue();
					if (demand == null)
						return null;
					using (var ds = new dsMB(DB)) {
						var entry = DB.ViewAdditionalRow(ds, dsMB.Schema.T.DemandWorkOrderExpenseModelEntry, new SqlExpression(dsMB.Path.T.DemandWorkOrderExpenseModelEntry.F.Id).Eq(SqlExpression.Constant(demand)));
						var entryId = entry == null ? null : dsMB.Schema.T.DemandWorkOrderExpenseModelEntry.F.WorkOrderExpenseModelEntryID[entry];
						if (entryId == null)
							return null;
						var row = DB.ViewAdditionalRow(ds, dsMB.Schema.T.WorkOrderExpenseModelEntry, new SqlExpression(dsMB.Path.T.WorkOrderExpenseModelEntry.F.Id).Eq(SqlExpression.Constant(entryId)));
						return dsMB.Schema.T.WorkOrderExpenseModelEntry.F.CostCenterID[row];
					}
				}
			}
		}
	}
}
