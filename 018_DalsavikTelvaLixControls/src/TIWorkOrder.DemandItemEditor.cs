/*
 * Builds the Tbl used to browse and edit item demands on work orders, where the demand is filled
 * from a storage assignment. A DemandDerivationTblCreator collects, in order, the common header,
 * the storage picker, an "Available" panel of on-hand, available and purchase-pricing figures, and
 * rows that split the remaining demand into a from-stock part and a via-purchase part. These
 * controls are tied together by identifier, and the calculations passed to AddPricingActions fill
 * them. Those calculations form a chain in which each one reads values written by earlier ones, so
 * their order matters.
 */
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.BTbl;
using Dalsavik.Libraries.Translation;
using TI = Dalsavik.Libraries.TypeInfo;
using DBI = Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.Collections;
using Dalsavik.TelvaLix.Controls.Reports;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// The DerivationTable CollectionInfo for Demands to storerooms for Work Orders.
		/// This one is from the point of view of the item from whose location the demand is being fulfilled, so it is for the From Stock demand.
		/// </summary>
		private static Tbl/*!*/ DemandItemTbl(bool tblForBrowsing, bool tblForEditDefaults) {
			// Quantities are integral (long), and the two flags pass straight through to choose
			// between the browsing table and the edit-defaults table.
			var dt = new DemandDerivationTblCreator<long>(TId.DemandItem, dsMB.Schema.T.DemandItem, tblForBrowsing, tblForEditDefaults, ItemUnitCostTypeOnClient);
			dt.BuildCommonDemandHeaderControls();

			dt.StorageAssignmentPicker();
			dt.BuildPanelCostDisplay();

			// Each row holds a quantity, a unit cost and a total. The first two rows read the
			// assignment's actual location, while the "Via purchase" row is unbound and is filled
			// by the Init actions further down.
			dt.DetailColumns.Add(
				TblGroupNode.New(KB.K("Available"),
					new NonDefaultCol(), ECol.Normal,
					TblMultiColumnNode.New(
						ECol.Normal,
						MulticolumnQuantityUnitCostTotalLabels,
						TblRowNode.New(KB.K("On Hand"), ECol.Normal,
							TblColumnNode.New(dsMB.Path.T.DemandItem.F.ItemLocationID.F.ActualItemLocationID.F.OnHand, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(TIGeneralMB3.OnHandQuantityId))),
							dt.CreateUnitCostEditDisplay(OnHandUnitCostId, false),
							TblColumnNode.New(dsMB.Path.T.DemandItem.F.ItemLocationID.F.ActualItemLocationID.F.TotalCost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(TIGeneralMB3.OnHandValueId)))
						),
						TblRowNode.New(KB.K("Available"), ECol.Normal,
							TblColumnNode.New(dsMB.Path.T.DemandItem.F.ItemLocationID.F.ActualItemLocationID.F.Available, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(TIGeneralMB3.AvailableQuantityId))),
							TblLayoutNode.EmptyECol(),
							TblLayoutNode.EmptyECol()
						),
						TblRowNode.New(KB.K("Via purchase"), ECol.Normal,
							TblUnboundControlNode.New(KB.K("Quantity via purchase"), IntegralTypeInfo.Universe, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(TIGeneralMB3.PricingQuantityId))),
							dt.CreateUnitCostEditDisplay(TIGeneralMB3.PricingUnitCostId, false),
							TblUnboundControlNode.New(KB.K("Purchase total cost"), dt.CostTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(TIGeneralMB3.PricingCostId)))
							)
					)
				)
			);
			// Each suggestion copies the value of the named control into the demand quantity and
			// shows the given explanation.
			dt.AddQuantitySuggestion(new DerivationTblCreatorBase.SuggestedValueSource(KB.K("Use On Hand Quantity"), OnHandQuantityId, KB.K("Using On Hand Quantity from storage assignment")));
			dt.AddQuantitySuggestion(new DerivationTblCreatorBase.SuggestedValueSource(KB.K("Use Available Quantity"), AvailableQuantityId, KB.K("Using Available Quantity from storage assignment")));

			// Each calculator fills a row's unit cost from its quantity and total, so every unit
			// cost column shown here is derived rather than stored.
			dt.Actions.Add(UnitCostFromQuantityAndTotalCalculator(OnHandQuantityId, OnHandValueId, OnHandUnitCostId));
			dt.Actions.Add(UnitCostFromQuantityAndTotalCalculator(PricingQuantityId, PricingCostId, PricingUnitCostId));
			dt.Actions.Add(UnitCostFromQuantityAndTotalCalculator(DemandFromStoreroomQuantityId, DemandFromStoreroomValueId, DemandFromStoreroomUnitCostId));
			dt.Actions.Add(UnitCostFromQuantityAndTotalCalculator(DemandViaPurchaseQuantityId, DemandViaPurchaseValueId, DemandViaPurchaseUnitCostId));

			// These hidden values carry intermediate quantities between the checks below, so the
			// chain can reuse them without showing them.
			dt.DetailColumns.AddRange(
				TblUnboundControlNode.StoredEditorValue(OriginalQuantityNotYetUsedId, IntegralTypeInfo.NonNullUniverse),
				TblUnboundControlNode.StoredEditorValue(NetQuantityAvailableId, IntegralTypeInfo.NonNullUniverse)
			);
			// The two rows hold the split of the remaining demand, with the from-stock part first;
			// both are read-only because the checks compute them.
			dt.BuildDemandQuantityControls(
				TblRowNode.New(KB.K("Demand from on hand"), new NonDefaultCol(), ECol.Normal,
					TblUnboundControlNode.New(IntegralTypeInfo.NonNullUniverse, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(DemandFromStoreroomQuantityId))),
					dt.CreateUnitCostEditDisplay(DemandFromStoreroomUnitCostId, false),
					TblUnboundControlNode.New(dt.CostTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(DemandFromStoreroomValueId)))
				),
				TblRowNode.New(KB.K("Demand via purchase"), ECol.Normal,
					TblUnboundControlNode.New(IntegralTypeInfo.NonNullUniverse, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(DemandViaPurchaseQuantityId))),
					dt.CreateUnitCostEditDisplay(DemandViaPurchaseUnitCostId, false),
					TblUnboundControlNode.New(dt.CostTypeInfo, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(DemandViaPurchaseValueId)))
				)
			);

			// The default expense category comes from the work order's expense model entry for
			// items, filtered by FilterAsItem.
			dt.BuildExpenseCategory(dsMB.Path.T.Demand.F.WorkOrderID.F.WorkOrderExpenseModelID.F.DefaultItemExpenseModelEntryID, dsMB.Path.T.WorkOrderExpenseCategory.F.FilterAsItem);

			// Quantity not yet used is the demand minus usage, floored at 0, so demand 8 with 3
			// used gives 5. When the work order state makes demand count as active, that 5 is
			// added back to Available, and Available 2 gives a net of 7. Otherwise the net is just
			// Available.
			dt.AddPricingActions(
				Init.New(new ControlTarget(TIGeneralMB3.PricingQuantityId), new EditorPathValue(dsMB.Path.T.DemandItem.F.ItemLocationID.F.ItemPriceID.F.Quantity)),
				Init.New(new ControlTarget(TIGeneralMB3.PricingCostId), new EditorPathValue(dsMB.Path.T.DemandItem.F.ItemLocationID.F.ItemPriceID.F.Cost)),
				// It is particularly important that this corrector occur before the demand quantities are recomputed
				new Check3<long?, long?, long>()
					.Operand1(TIGeneralMB3.BeforeCorrectionQuantityId)
					.Operand2(TIGeneralMB3.AlreadyUsedQuantityId)
					.Operand3(OriginalQuantityNotYetUsedId, (demand, used) => ((used ?? 0) <= (demand ?? 0)) ? (demand ?? 0) - (used ?? 0) : 0),
				new Check4<bool, long, long, long>()
					.Operand1(KB.K("Demand counts active"), dsMB.Path.T.DemandItem.F.DemandID.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.DemandCountsActive)
					.Operand2(OriginalQuantityNotYetUsedId)
					.Operand3(TIGeneralMB3.AvailableQuantityId)
					.Operand4(NetQuantityAvailableId, (If, qStillDemanded, qTotalAvailable) => If ? qTotalAvailable + qStillDemanded : qTotalAvailable),
				new Check3<long, long, long>()
					.Operand1(TIGeneralMB3.RemainingQuantityId)
					.Operand2(NetQuantityAvailableId)
					.Operand3(DemandFromStoreroomQuantityId, (stillDemand, netAvail) => {
						// The from-stock part is the remaining demand capped at the net available,
						// and it is 0 if either value is negative. Remaining 10 with net 6 gives
						// 6; remaining 4 with net 6 gives 4. The next check then gives via
						// purchase as 10 − 6 = 4.
						return (netAvail >= 0 && stillDemand >= 0) ? (stillDemand > netAvail ? netAvail : stillDemand) : 0;
					}),
				new Check3<long, long, long>()
					.Operand1(TIGeneralMB3.RemainingQuantityId)
					.Operand2(DemandFromStoreroomQuantityId)
					.Operand3(DemandViaPurchaseQuantityId, (stillDemand, fromStore) => (stillDemand >= 0) ? (stillDemand - fromStore) : 0),
				TotalFromQuantityAndPricingCalculator(DemandFromStoreroomQuantityId, OnHandQuantityId, OnHandValueId, DemandFromStoreroomValueId),
				TotalFromQuantityAndPricingCalculator(DemandViaPurchaseQuantityId, PricingQuantityId, PricingCostId, DemandViaPurchaseValueId),
				new Check4<decimal?, decimal?, decimal?, decimal?>()
					.Operand1(TIGeneralMB3.AlreadyUsedValueId)
					.Operand2(DemandFromStoreroomValueId)
					.Operand3(DemandViaPurchaseValueId)
					.Operand4(TIGeneralMB3.CalculatedCost, (alreadyUsed, fromStock, fromPurchase) => {
						// If either portion's cost is unknown, the whole calculated cost is
						// unknown, while a missing already-used value counts as 0.
						if (fromStock == null || fromPurchase == null)
							return null;
						var used = alreadyUsed ?? 0;
						var t = used + fromStock;
						if (t == null || fromPurchase == null)
							return null;
						// For example, 20 already used plus 30 from stock plus 12 via purchase
						// gives 62.
						return t + fromPurchase;
					})
			);

			// The list identifies each demand by item code and storage location code.
			dt.BuildListColumns(
				BTbl.ListColumn(dsMB.Path.T.DemandItem.F.ItemLocationID.F.ItemID.F.Code),
				BTbl.ListColumn(dsMB.Path.T.DemandItem.F.ItemLocationID.F.LocationID.F.Code)
			);

			// Lists the actual item records linked through DemandItemID, with correction entries
			// available from the browsette.
			dt.BuildActualsBrowsette(CorrectableBrowsette(ActualItemBrowseTblCreator, ActualItemCorrectionTblCreator), dsMB.Path.T.ActualItem.F.DemandItemID);

			// Builds the finished Tbl in the item resources group, where cost visibility follows
			// the schema's definitions.
			return dt.GetTbl(xyzzy.ItemResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}
	}
}
