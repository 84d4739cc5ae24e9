using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.TelvaLix.Database;


namespace Dalsavik.TelvaLix.Controls {

	public partial class TIGeneralMB3 {
		protected partial class AccountingTransactionWithQuantityDerivationTblCreator<QT> : AccountingTransactionDerivationTblCreator where QT : struct, IComparable<QT> {
			/// <summary>
			/// Created lazily, so the stored editor value and its continuous init are added only
			/// once. They are added only if some caller asks for this id. The value follows
			/// ThisQuantityId.
			/// </summary>
			object BasisQuantityId {
				get {
					if (pBasisQuantityId == null) {
						pBasisQuantityId = GeneralKeyBuilder.I("BasisQuantityId");
						DetailColumns.Add(TblUnboundControlNode.StoredEditorValue(pBasisQuantityId, QuantityTypeInfo));
						// What would be added to Quantity if ThisQuantity changes
						Actions.Add(Init.Continuous(new ControlTarget(pBasisQuantityId), new ControlUncheckedValue(ThisQuantityId)));
					}
					return pBasisQuantityId;
				}
			}

			/// <summary>
			/// Adds one costing row for a pricing basis. It shows an optional echoed quantity, a
			/// unit cost and the suggested total, and wires the calculators that fill them.
			/// </summary>
			private void InnerHandleCostSuggestion(Key costingRowLabel, object basisQuantityId, object basisCostId, SuggestedValueSource sourceInfo) {
				var slabelUnitCostC = GeneralKeyBuilder.I("BasisCostCalculationUnitCostId - ") + costingRowLabel.Translate();
				StartCostingRow(costingRowLabel);
				if (EchoQuantity) {
					var labelQuantityC = GeneralKeyBuilder.I("BasisCostCalculationQuantityId - ") + costingRowLabel.Translate();
					// Note this input box interprets its contents to be of the section type (presumably by looking at section of ID)
					AddCostingControl(TblUnboundControlNode.New(QuantityTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(labelQuantityC))));
					Actions.Add(Init.Continuous(new ControlTarget(labelQuantityC), new ControlUncheckedValue(ThisQuantityId)));
				} else {
					// The empty cell keeps the column positions lined up with rows that echo the
					// quantity.
					AddCostingControl(TblLayoutNode.Empty(ECol.Normal));     // Allow mechanism to add cost control.
				}
				AddUnitCostEditDisplay(slabelUnitCostC, false);
				AddCostingControl(TblUnboundControlNode.New(NullableCostTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(sourceInfo.SourceValueId))));
				EndCostingRow();
				// In a correction, the basis is first cut down by whatever the corrected record
				// holds. The calculators below then work from that adjusted quantity and cost
				// rather than the raw basis.
				if (Correction) {
					// Undo whatever and suggest the current basis value as a possible correct net quantity and calculate the unit cost and correct net total cost from it.
					// We need to create ids to hold quantity and value that derive from the pricing basis.
					var labelCostC = GeneralKeyBuilder.I("CostBasisValueId") + costingRowLabel.Translate();
					var labelQuantityC = GeneralKeyBuilder.I("CostBasisQuantityId") + costingRowLabel.Translate();
					DetailColumns.Add(TblUnboundControlNode.StoredEditorValue(labelCostC, NullableCostTypeInfo));
					AddConditionalCopyOperation<decimal>(BasisQuantityId, basisCostId, new DBI_Path(OriginalRecordPath.PathToReferencedRow, NetCostPath), true, labelCostC);
					DetailColumns.Add(TblUnboundControlNode.StoredEditorValue(labelQuantityC, QuantityTypeInfo));
					AddConditionalCopyOperation<QT>(BasisQuantityId, basisQuantityId, new DBI_Path(OriginalRecordPath.PathToReferencedRow, NetQuantityPath), true, labelQuantityC);
					// Now pretend the source values were these new values.
					basisQuantityId = labelQuantityC;
					basisCostId = labelCostC;
				}
				// Order matters here. The suggested total is produced first, and the unit cost
				// calculator then reads that total from sourceInfo.SourceValueId.
				Actions.Add(TotalFromQuantityAndPricingCalculator<QT>(BasisQuantityId, basisQuantityId, basisCostId, sourceInfo.SourceValueId));
				Actions.Add(UnitCostFromQuantityAndTotalCalculator<QT>(BasisQuantityId, sourceInfo.SourceValueId, slabelUnitCostC));

				// Add this suggestion to the controls
				AddCostSuggestion(sourceInfo);
			}
			/// <summary>
			/// Keeps quantity, unit cost and total consistent. Unit cost is derived as total
			/// divided by quantity. Quantity and total are derived only for new records, so stored
			/// values are not rewritten when updating.
			/// </summary>
			protected override void PrefaceThisTotalCostControl() {
				// The Quantity is the quantity we want to indicate will be added or consumed - it is compared to quantity in the pricing basis and possibly echoed.
				// Quantity
				AddCostingControl(TblColumnNode.New(QuantityPath, DCol.Normal));
				if (EchoQuantity) {
					AddCostingControl(TblUnboundControlNode.New(QuantityTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(EchoThisQuantityId))));
					Actions.Add(Init.Continuous(new ControlTarget(EchoThisQuantityId), new ControlUncheckedValue(ThisQuantityId)));
				} else {
					// Allow later stuff to add UnitCost
					AddCostingControl(TblLayoutNode.Empty(ECol.Normal));
				}
				// UnitCost - note this may use quantity to calculate total if there is no Basis
				AddUnitCostBrowserDisplayAndEditControl<QT>(KB.K("Unit Cost"), QuantityPath, ThisUnitCostId, CostPath, ECol.ReadonlyInUpdateAccess);
				// The constraint at this point is that Total is the amount indicated, and both quantity and unit cost are known. We don't
				// feel comfortable using the given total rather than rounded calculated total because the application should always be aware
				// of whether it is working with the rounded or not depending on whether staff see this control being edited (not rounded) or
				// the control being viewed (and automatically filled in).
				Actions.Add(new Check3<QT?, decimal?, decimal?>()
					.Operand1(ThisQuantityId, (unit, total) => unit != null && !Compute.IsZero(unit) && total != null ? Compute.Divide<QT>(total, unit) : null, EdtMode.New)
					.Operand2(ThisUnitCostId, (quantity, total) => quantity != null && !Compute.IsZero(quantity) && total != null ? Compute.Divide<QT>(total, quantity) : null)
					.Operand3(ThisCostId, (quantity, unit) => quantity != null && unit != null ? Compute.Multiply<QT>(unit, quantity) : null, EdtMode.New));
			}
			/// <summary>
			/// Quantity, total and unit cost columns are swapped against the "This" section: the
			/// NewNet Check3 lists quantity, total, unit. Unit cost is the operand the checker
			/// derives from the other two.
			/// </summary>
			protected override void PrefaceNewNetTotalCostControl() {
				// The Quantity is the quantity we want to indicate will be added or consumed - it is compared to quantity in the pricing basis and possibly echoed.
				// When displaying correct values we show the net quantity.
				// NewNetQuantity
				AddCostingControl(TblColumnNode.New(NetQuantityPath, DCol.Normal));
				if (EchoQuantity) {
					AddCostingControl(TblUnboundControlNode.New(NetQuantityTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(QuantityForNetCostingId))));
					Actions.Add(Init.Continuous(new ControlTarget(QuantityForNetCostingId), new ControlUncheckedValue(NewNetQuantityId)));
				} else {
					// Allow later stuff to add NewNetUnitCost
					AddCostingControl(TblLayoutNode.Empty(ECol.Normal));
				}
				// NewNetUnitCost - note this may use quantity to calculate total if there is no Basis
				AddUnitCostBrowserDisplayAndEditControl<QT>(KB.K("As Corrected Unit Cost"), NetQuantityPath, NewUnitNetCostId, NetCostPath, Correction ? ECol.ReadonlyInUpdateAccess : ECol.AllReadonlyAccess, ECol.RestrictPerGivenPath(QuantityPath, 0));
				// The constraint at this point is that Total is the amount indicated, and both quantity and unit cost are known.
				Actions.Add(
					new Check3<QT?, decimal?, decimal?>()
						.Operand1(NewNetQuantityId, (total, unit) => unit != null && !Compute.IsZero(unit) && total != null ? Compute.Divide<QT>(total, unit) : null, EdtMode.New)
						.Operand2(NewNetCostId, (quantity, unit) => quantity != null && unit != null ? Compute.Multiply<QT>(unit, quantity) : null, EdtMode.New)
						.Operand3(NewUnitNetCostId, (quantity, total) => quantity != null && !Compute.IsZero(quantity) && total != null ? Compute.Divide<QT>(total, quantity) : null));
			}

			/// <summary>
			/// For a storage location source, the overdraft check is applied as stock leaving, with
			/// sign 1. The path is then redirected to that location's cost center, so the base
			/// class still works per cost center.
			/// </summary>
			public override void SetFromCCSourcePath(DBI_Path path) {
				var p = path.PathToReferencedRow;
				if (p.ReferencedTable == dsMB.Schema.T.ItemLocation) {
					// Adding overdraft is based on ItemLocation not CostCenter but we will back up to the CostCenter for intended ItemLocation to keep per-cost
					AddOverdraftLimitAction(1, p);
					AddEffectiveDateRestrictions(p);
					// Goes through ActualItemLocationID to reach CostCenterID. Base costing
					// therefore receives a cost center path even when the caller passed a storage
					// location.
					path = new DBI_Path(p, dsMB.Path.T.ItemLocation.F.ActualItemLocationID.F.CostCenterID);
				}
				base.SetFromCCSourcePath(path);
			}
			public override void SetToCCSourcePath(DBI_Path path) {
				var p = path.PathToReferencedRow;
				if (p.ReferencedTable == dsMB.Schema.T.ItemLocation) {
					// Adding overdraft is based on ItemLocation not CostCenter but we will back up to the CostCenter for intended ItemLocation to keep per-cost
					AddOverdraftLimitAction(-1, p);
					AddEffectiveDateRestrictions(p);
					path = new DBI_Path(p, dsMB.Path.T.ItemLocation.F.ActualItemLocationID.F.CostCenterID);
				}
				base.SetToCCSourcePath(path);
			}
		}
	}
}
