/*
 * Builds the editor form definitions for work order actuals: items, inside and outside labor
 * hours, inside and outside per-job work, and miscellaneous costs, each either plain or as a
 * correction depending on the correction flag. Each builder calls a derivation creator in a fixed
 * order: header controls, the controls that tie the actual to its demand or purchase order line,
 * then (for the non-PO forms) a costing layout of read-only rows plus cost suggestions, the cost
 * controls, the source and destination cost centers, and GetTbl. Boxes, calculators and
 * suggestions are linked only by shared ids such as CostEstimateBasisQuantityId, so a box must
 * carry the id that its suggestion names. The two helpers at the end add the demanded-cost row and
 * the destination cost center rule used by most builders.
 */
using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Summary description for TIWorkOrder.
	/// </summary>
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Builds the form for outside per-job work charged without a purchase order; correction
		/// picks the correction TId and is also passed to the creator. Quantities are long, priced
		/// per job by PerJobUnitCostTypeOnClient.
		/// </summary>
		private static Tbl ActualOtherWorkOutsideNonPOTbl(bool correction) {
			var c = new AccountingTransactionWithQuantityDerivationTblCreator<long>(correction ? TId.CorrectionofActualPerJobOutsideNoPO : TId.ActualPerJobOutsideNoPO
				, correction
				, Database.dsMB.Schema.T.ActualOtherWorkOutsideNonPO
				, AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta
				, false
				, PerJobUnitCostTypeOnClient
			);
			// Called first in every builder here, before any detail columns or costing rows are
			// added.
			c.BuildCommonAccountingHeaderControls();
			// Adjust the structure to be reasonably standard.

			// DemandOtherWorkOutside (core Demand Info) OtherWorkOutside Cost  -  These go in the unit cost box
			// OtherWorkOutsideCost
			// CorrrectedOtherWorkCost
			// Vendor Info is in the header
			c.BuildCommonNonPOActualControls(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID, new DBI_Path[] { Database.dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.PurchaseOrderText, Database.dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.VendorID.F.Code });
			// The outside work's own Cost is shown read-only and tagged PricingUnitCostId;
			// HandleCostSuggestionWithUnitCost further down reads that same id, so the two ids
			// must stay equal.
			c.DetailColumns.Add(TblColumnNode.New(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.Cost,
				new ECol(ECol.AllReadonlyAccess,
					Fmt.SetId(PricingUnitCostId))));
			// Receives the actual's VendorID, the Vendor Code path and the demand's outside-work
			// vendor. That same actual VendorID is the start of the source cost center path set
			// further down.
			c.ActualSubstitution(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.VendorID, Database.dsMB.Path.T.Vendor.F.Code, Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.VendorID);
			// The demand's Quantity and its ActualQuantity so far are passed in that order.
			c.BuildDemandQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.Quantity, Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.ActualQuantity);
			// Starts the costing layout. The suggestion and costing-row calls below are made only
			// after this, in every builder that has a costing area.
			c.StartCostingLayout();
			// The basis quantity 1L matches the long quantity type, so the PricingUnitCostId value
			// is taken as the cost of one job; the hourly forms pass TimeSpan.FromHours(1)
			// instead.
			c.HandleCostSuggestionWithUnitCost(KB.K("Calculated Job Cost"), 1L, PricingUnitCostId, new DerivationTblCreatorBase.SuggestedValueSource(KB.K("Use calculated job cost"), CostCalculationValueSuggestedSourceId, KB.K("Using calculated job cost")));
			// This demanded row is built inline rather than by AddDemandedCostSuggestion; the only
			// difference is the false passed to AddUnitCostEditDisplay, where the helper passes
			// true.
			c.StartCostingRow(DemandedColumnKey);
			c.AddCostingControl(TblColumnNode.New(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.Quantity, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CostEstimateBasisQuantityId))));
			c.AddUnitCostEditDisplay(CostEstimateBasisUnitCostId, false);
			c.AddCostingControl(TblColumnNode.New(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.DemandID.F.CostEstimate, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CostEstimateBasisValueId))));
			c.EndCostingRow();
			// The Unit Cost cannot be computed because there are two "estimates" to use, the Total or the unit cost, and the logic
			// to base one value off of the other is not the same each way. We could theoretically do it using some defaulted value
			// path or compute-forward binding, but that fights with the fact that you could edit the boxes as you want to.
			// In the end, we "compute" the unit cost by simply clicking on a button - directly modifying unit cost to be the
			// [possibly modified] Total/[possibly modified] Quantity
			c.Actions.Add(UnitCostFromQuantityAndTotalCalculator<long>(CostEstimateBasisQuantityId, CostEstimateBasisValueId, CostEstimateBasisUnitCostId));
			// Uses the demanded row's quantity and total boxes as the basis for the demanded-cost
			// suggestion; the ids must match those set on the row just built.
			c.HandleCostSuggestionWithBasisCost(DemandedCostColumnKey, CostEstimateBasisQuantityId, CostEstimateBasisValueId, new DerivationTblCreatorBase.SuggestedValueSource(UseDemandedCost, CostEstimationValueId, UsingDemandedCost));

			// Comes after every suggestion has been registered, and receives the demand's
			// DemandActualCalculationInitValue path.
			c.BuildCostControls(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.DemandID.F.DemandActualCalculationInitValue);

			// The cost is taken from the accounts payable cost center of the vendor chosen on the
			// actual, not of the demand's vendor.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.VendorID.F.AccountsPayableCostCenterID);
			// The destination is the cost center resolved from the demand, as set up by
			// AddActualToCCSetup.
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.F.DemandID);

			// The list shows Quantity and CorrectedQuantity as NonPerViewColumn columns, plus
			// CorrectedCost.
			return c.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.CorrectedCost)));
		}

		/// <summary>
		/// Builds the form for outside per-job work received against a purchase order line. It has
		/// no costing layout of its own: quantities and costs come through the purchase order line
		/// displays.
		/// </summary>
		private static Tbl ActualOtherWorkOutsidePOTbl(bool correction) {
			AccountingTransactionWithQuantityDerivationTblCreator<long> c = new AccountingTransactionWithQuantityDerivationTblCreator<long>(correction ? TId.CorrectionofActualPerJobOutsideWithPO : TId.ActualPerJobOutsideWithPO
				, correction
				, Database.dsMB.Schema.T.ActualOtherWorkOutsidePO
				, AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta
				, false
				, PerJobUnitCostTypeOnClient
			);
			// Header controls come first here too, before the receiving controls tie the actual to
			// its PO line and receipt.
			c.BuildCommonAccountingHeaderControls();
			// Adjust the structure to be reasonably standard.
			c.BuildCommonPOReceivingControls(Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.ReceiptID, new DBI_Path[] { Database.dsMB.Path.T.POLineOtherWork.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.Code, Database.dsMB.Path.T.POLineOtherWork.F.DemandOtherWorkOutsideID.F.DemandID.F.WorkOrderID.F.Number });
			// Arguments in order: the PO line's ordered quantity, received quantity, cost and
			// received cost, then the demand row and the demand's quantity. Swapping any two of
			// them would silently mismatch the displays.
			c.BuildPOLineQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.Quantity
				, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.ReceiveQuantity
				, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.POLineID.F.Cost
				, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.POLineID.F.ReceiveCost
				, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.DemandOtherWorkOutsideID.F.DemandID.PathToReferencedRow
				, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.DemandOtherWorkOutsideID.F.Quantity
			);
			// The source cost center follows the purchase order's vendor, reached through the PO
			// line, rather than a vendor picked on the actual.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.POLineID.F.PurchaseOrderID.F.VendorID.F.AccountsPayableCostCenterID);
			// The destination is again resolved from the demand, here reached through the PO
			// line's demand.
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.F.DemandOtherWorkOutsideID.F.DemandID);
			// Uses the purchasing-and-labor group instead of the labor group used by the non-PO
			// version.
			return c.GetTbl(xyzzy.PurchasingAndLaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
				new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkOutsidePO.F.CorrectedCost)));
		}

		/// <summary>
		/// Builds the form for a miscellaneous work order cost. It uses the creator without a
		/// quantity type and passes null for both trailing arguments, so there is no quantity, unit
		/// cost or costing layout.
		/// </summary>
		private static Tbl ActualMiscellaneousWorkOrderCostTbl(bool correction) {
			var c = new AccountingTransactionDerivationTblCreator(correction ? TId.CorrectionofActualMiscellaneousCost : TId.ActualMiscellaneousCost
					, correction
					, Database.dsMB.Schema.T.ActualMiscellaneousWorkOrderCost
					, AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta
					, null
					, null
					);
			// Header controls first, as in every builder here.
			c.BuildCommonAccountingHeaderControls();
			/// Adjust the structure to be reasonably standard.

			// DemandMiscellaneousWorkOrderCost (core Demand Info) MiscellaneousWorkOrderCost Cost  -  These go in the unit cost box
			// MiscellaneousWorkOrderCost
			// CorrrectedMiscellaneousWorkOrderCost
			// MiscellaneousWorkOrderCost.Cost is the cost here by default and is [quasi-only] displayed here
			c.BuildCommonNonPOActualControls(Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID, new DBI_Path[] { Database.dsMB.Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.F.Code });
			// .. Cost is used as the Demand Cost, which it really isn't, but the base box is just an arbitrary default value.
			String suggestedCostId = GeneralKeyBuilder.I("SuggestedCostId");
			// The catalog Cost is shown read-only under the SuggestedCost label and tagged with a
			// local id. The id exists only so the suggestion below can find this box.
			c.DetailColumns.Add(TblColumnNode.New(SuggestedCost
				, Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.F.MiscellaneousWorkOrderCostID.F.Cost
				, new ECol(ECol.AllReadonlyAccess,
					Fmt.SetId(suggestedCostId))));
			// Added with AddCostSuggestion and no basis quantity, so the suggestion names the
			// catalog Cost box directly.
			c.AddCostSuggestion(new DerivationTblCreatorBase.SuggestedValueSource(UseSuggestedCost, suggestedCostId, UsingSuggestedCost));
			// .. This is the basis for suggestions if you want to do that.
			var demandedCostId = GeneralKeyBuilder.I("MiscellaneousDemandCostId");
			// The demand's CostEstimate is shown read-only under its own local id for the second
			// suggestion.
			c.DetailColumns.Add(TblColumnNode.New(Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.F.DemandID.F.CostEstimate,
				new ECol(ECol.AllReadonlyAccess,
					Fmt.SetId(demandedCostId))));
			// As with the catalog cost, this suggestion has no quantity basis: with no quantity on
			// this form, it names the CostEstimate box directly.
			c.AddCostSuggestion(new DerivationTblCreatorBase.SuggestedValueSource(UseDemandedCost, demandedCostId, UsingDemandedCost));

			// Called after both suggestions are added, as in the quantity-based builders.
			c.BuildCostControls(Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.F.DemandID.F.DemandActualCalculationInitValue);

			// The source is the miscellaneous cost's own cost center rather than a vendor's
			// payables.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.F.MiscellaneousWorkOrderCostID.F.CostCenterID);
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.F.DemandID);
			// Only CorrectedCost is listed, since this actual has no quantity columns.
			return c.GetTbl(xyzzy.ItemResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
				new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualMiscellaneousWorkOrderCost.F.CorrectedCost))
				);
		}

		/// <summary>
		/// Builds the form for an item taken from the demand's storage assignment (or its correction). The cost may follow the
		/// storage assignment's on-hand value or the demand's cost estimate.
		/// </summary>
		private static Tbl ActualItemTbl(bool correction) {
			// Quantities are long, with the item unit cost type and true for the boolean argument,
			// unlike the per-job forms, which pass false.
			var c = new AccountingTransactionWithQuantityDerivationTblCreator<long>(correction ? TId.CorrectionofActualItem : TId.ActualItem, correction, Database.dsMB.Schema.T.ActualItem,
				AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta, true, ItemUnitCostTypeOnClient);
			c.BuildCommonAccountingHeaderControls();
			// The demand item's storage assignment code is passed as the display path for the
			// chosen demand.
			c.BuildCommonNonPOActualControls(Database.dsMB.Path.T.ActualItem.F.DemandItemID, new DBI_Path[] { Database.dsMB.Path.T.DemandItem.F.ItemLocationID.F.Code });
			c.BuildDemandQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.Quantity, Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.ActualQuantity);
			c.StartCostingLayout();
			// The On Hand row shows the storage assignment's on-hand quantity and total value,
			// tagged so the calculator and suggestion below can read them.
			c.StartCostingRow(KB.K("On Hand"));
			c.AddCostingControl(TblColumnNode.New(Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.OnHand, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(OnHandQuantityId))));
			// True makes this row's unit cost display match the one in AddDemandedCostSuggestion.
			c.AddUnitCostEditDisplay(OnHandUnitCostId, true);
			c.AddCostingControl(TblColumnNode.New(Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.TotalCost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(OnHandValueId))));
			c.EndCostingRow();
			// Computes the on-hand unit cost by Total/Quantity when asked. For example, 10 on hand
			// valued at 250 gives a unit cost of 25.
			c.Actions.Add(UnitCostFromQuantityAndTotalCalculator<long>(OnHandQuantityId, OnHandValueId, OnHandUnitCostId));
			// The calculated cost for items comes from the on-hand basis, quantity and total
			// value, not from a catalog unit price as on the labor forms.
			c.HandleCostSuggestionWithBasisCost(CalculatedCost, OnHandQuantityId, OnHandValueId, new DerivationTblCreatorBase.SuggestedValueSource(UseCalculatedCost, CostCalculationValueSuggestedSourceId, UsingCalculatedCost));
			// Adds the demanded row after the On Hand row, so it is the second costing row; it
			// must run inside the layout started above.
			AddDemandedCostSuggestion(c, Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.Quantity, Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.DemandID.F.CostEstimate);
			// Receives the demand's DemandActualCalculationInitValue path after both suggestions
			// are in place.
			c.BuildCostControls(Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.DemandID.F.DemandActualCalculationInitValue);
			// The item leaves the storage assignment: its cost center, with the on-hand and physical count checks that come with it.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.ItemLocationID);
			// Destination cost center comes from the item's demand.
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualItem.F.DemandItemID.F.DemandID);
			// Lists Quantity and CorrectedQuantity as non-per-view columns plus CorrectedCost, the
			// same three columns as the other quantity-based forms.
			return c.GetTbl(xyzzy.ItemResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualItem.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualItem.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualItem.F.CorrectedCost)));
		}
		/// <summary>
		/// Builds the form for hours of inside labor (or its correction); the cost may follow the hourly rate or the demand's estimate.
		/// </summary>
		private static Tbl ActualLaborInsideTbl(bool correction) {
			// Quantities here are TimeSpan durations, priced by the hourly unit cost type.
			var c = new AccountingTransactionWithQuantityDerivationTblCreator<TimeSpan>(correction ? TId.CorrectionofActualHourlyInside : TId.ActualHourlyInside, correction, Database.dsMB.Schema.T.ActualLaborInside,
				AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta, true, HourlyUnitCostTypeOnClient);
			c.BuildCommonAccountingHeaderControls();
			c.BuildCommonNonPOActualControls(Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID, new DBI_Path[] { Database.dsMB.Path.T.DemandLaborInside.F.LaborInsideID.F.Code });
			// The inside labor's Cost is tagged PricingUnitCostId and must be added before the
			// suggestion that reads it.
			c.DetailColumns.Add(TblColumnNode.New(Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.LaborInsideID.F.Cost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(PricingUnitCostId))));
			c.BuildDemandQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.Quantity, Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.ActualQuantity);
			c.StartCostingLayout();
			// The basis is one hour, so the PricingUnitCostId value is read as the cost of one
			// hour of labor.
			c.HandleCostSuggestionWithUnitCost(CalculatedCost, TimeSpan.FromHours(1), PricingUnitCostId, new DerivationTblCreatorBase.SuggestedValueSource(UseCalculatedCost, CostCalculationValueSuggestedSourceId, UsingCalculatedCost));
			AddDemandedCostSuggestion(c, Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.Quantity, Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.DemandID.F.CostEstimate);
			c.BuildCostControls(Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.DemandID.F.DemandActualCalculationInitValue);
			// Cost is drawn from the inside labor resource's own cost center.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.LaborInsideID.F.CostCenterID);
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID.F.DemandID);
			return c.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborInside.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborInside.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborInside.F.CorrectedCost)));
		}
		/// <summary>
		/// Builds the form for inside per-job work (or its correction); the cost may follow the per-job rate or the demand's estimate.
		/// </summary>
		private static Tbl ActualOtherWorkInsideTbl(bool correction) {
			// Same per-job setup as the outside non-PO form: long quantities, false, and the
			// per-job unit cost type.
			var c = new AccountingTransactionWithQuantityDerivationTblCreator<long>(correction ? TId.CorrectionofActualPerJobInside : TId.ActualPerJobInside, correction, Database.dsMB.Schema.T.ActualOtherWorkInside,
				AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta, false, PerJobUnitCostTypeOnClient);
			c.BuildCommonAccountingHeaderControls();
			c.BuildCommonNonPOActualControls(Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID, new DBI_Path[] { Database.dsMB.Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.F.Code });
			// The inside work's Cost is the per-job price read through PricingUnitCostId.
			c.DetailColumns.Add(TblColumnNode.New(Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.OtherWorkInsideID.F.Cost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(PricingUnitCostId))));
			c.BuildDemandQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.Quantity, Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.ActualQuantity);
			c.StartCostingLayout();
			// Uses the same per-job labels and basis 1L as the outside per-job form.
			c.HandleCostSuggestionWithUnitCost(KB.K("Calculated Job Cost"), 1L, PricingUnitCostId, new DerivationTblCreatorBase.SuggestedValueSource(KB.K("Use calculated job cost"), CostCalculationValueSuggestedSourceId, KB.K("Using calculated job cost")));
			// The shared helper adds the demanded row with true for its unit cost display.
			AddDemandedCostSuggestion(c, Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.Quantity, Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.DemandID.F.CostEstimate);
			c.BuildCostControls(Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.DemandID.F.DemandActualCalculationInitValue);
			// Source is the inside work resource's own cost center.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.OtherWorkInsideID.F.CostCenterID);
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.F.DemandID);
			// Lists the same three columns as the other quantity-based forms.
			return c.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkInside.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkInside.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualOtherWorkInside.F.CorrectedCost)));
		}
		/// <summary>
		/// Builds the form for hours of outside labor charged without a purchase order (or its correction), from the vendor's payables.
		/// </summary>
		private static Tbl ActualLaborOutsideNonPOTbl(bool correction) {
			// Hourly outside labor without a purchase order: TimeSpan quantities and the hourly
			// unit cost type.
			var c = new AccountingTransactionWithQuantityDerivationTblCreator<TimeSpan>(correction ? TId.CorrectionofActualHourlyOutsideNoPO : TId.ActualHourlyOutsideNoPO, correction, Database.dsMB.Schema.T.ActualLaborOutsideNonPO,
				AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta, true, HourlyUnitCostTypeOnClient);
			c.BuildCommonAccountingHeaderControls();
			// The outside labor's code and its vendor's code are both passed as the demand display
			// paths.
			c.BuildCommonNonPOActualControls(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID, new DBI_Path[] { Database.dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.Code, Database.dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.VendorID.F.Code });
			// The outside labor's Cost is the hourly price, tagged PricingUnitCostId for the
			// suggestion below.
			c.DetailColumns.Add(TblColumnNode.New(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.LaborOutsideID.F.Cost, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(PricingUnitCostId))));
			// Substitutes the demand's outside-labor vendor into the actual's VendorID, whose
			// payables cost center is used as the source below.
			c.ActualSubstitution(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.VendorID, Database.dsMB.Path.T.Vendor.F.Code, Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.LaborOutsideID.F.VendorID);
			c.BuildDemandQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.Quantity, Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.ActualQuantity);
			c.StartCostingLayout();
			// A basis of one hour makes the outside labor Cost an hourly rate.
			c.HandleCostSuggestionWithUnitCost(CalculatedCost, TimeSpan.FromHours(1), PricingUnitCostId, new DerivationTblCreatorBase.SuggestedValueSource(UseCalculatedCost, CostCalculationValueSuggestedSourceId, UsingCalculatedCost));
			AddDemandedCostSuggestion(c, Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.Quantity, Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.DemandID.F.CostEstimate);
			c.BuildCostControls(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.DemandID.F.DemandActualCalculationInitValue);
			// Money comes from the accounts payable cost center of the vendor on the actual.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.VendorID.F.AccountsPayableCostCenterID);
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.F.DemandID);
			// Labor group, with the same three list columns.
			return c.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema, new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborOutsideNonPO.F.CorrectedCost)));
		}
		/// <summary>
		/// Builds the form for hours of outside labor received against a purchase order line (or its correction).
		/// </summary>
		private static Tbl ActualLaborOutsidePOTbl(bool correction) {
			// Hourly outside labor received against a purchase order line, with no costing layout.
			var c = new AccountingTransactionWithQuantityDerivationTblCreator<TimeSpan>(correction ? TId.CorrectionofActualHourlyOutsideWithPO : TId.ActualHourlyOutsideWithPO, correction, Database.dsMB.Schema.T.ActualLaborOutsidePO,
				AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta, true, HourlyUnitCostTypeOnClient);
			c.BuildCommonAccountingHeaderControls();
			// The PO line's labor code and the demand's work order number are passed as the
			// display paths.
			c.BuildCommonPOReceivingControls(Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID, Database.dsMB.Path.T.ActualLaborOutsidePO.F.ReceiptID, new DBI_Path[] { Database.dsMB.Path.T.POLineLabor.F.DemandLaborOutsideID.F.LaborOutsideID.F.Code, Database.dsMB.Path.T.POLineLabor.F.DemandLaborOutsideID.F.DemandID.F.WorkOrderID.F.Number });
			// Same argument order as the outside per-job PO form: PO line quantity, received
			// quantity, cost, received cost, demand row, demand quantity.
			c.BuildPOLineQuantityDisplaysAndSuggestRemainingQuantity(Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.Quantity
				, Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.ReceiveQuantity
				, Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.POLineID.F.Cost
				, Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.POLineID.F.ReceiveCost
				, Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.DemandLaborOutsideID.F.DemandID.PathToReferencedRow
				, Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.DemandLaborOutsideID.F.Quantity
			);
			// Source is the payables cost center of the purchase order's vendor.
			c.SetFromCCSourcePath(Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.POLineID.F.PurchaseOrderID.F.VendorID.F.AccountsPayableCostCenterID);
			// The destination is resolved from the demand reached through the PO line.
			AddActualToCCSetup(c, Database.dsMB.Path.T.ActualLaborOutsidePO.F.POLineLaborID.F.DemandLaborOutsideID.F.DemandID);
			// Purchasing-and-labor group, as in the other PO form.
			return c.GetTbl(xyzzy.PurchasingAndLaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
				new BTbl(BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborOutsidePO.F.Quantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborOutsidePO.F.CorrectedQuantity, NonPerViewColumn), BTbl.ListColumn(Database.dsMB.Path.T.ActualLaborOutsidePO.F.CorrectedCost)));
		}
		/// <summary>
		/// The demand's quantity and cost estimate as a costing row, and the cost they give for the actual's quantity as a suggestion.
		/// </summary>
		static void AddDemandedCostSuggestion<QT>(AccountingTransactionWithQuantityDerivationTblCreator<QT> c, DBI_Path demandedQuantity, DBI_Path costEstimate) where QT : struct, IComparable<QT> {
			// Callers must already have called StartCostingLayout; every caller here does so just
			// before calling this helper.
			c.StartCostingRow(DemandedColumnKey);
			// The demanded quantity is tagged CostEstimateBasisQuantityId, the same id the
			// calculator and the suggestion below read.
			c.AddCostingControl(TblColumnNode.New(demandedQuantity, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CostEstimateBasisQuantityId))));
			// True here, where the inline demanded row in the outside per-job non-PO form passes
			// false.
			c.AddUnitCostEditDisplay(CostEstimateBasisUnitCostId, true);
			// The cost estimate is the row's total, tagged CostEstimateBasisValueId.
			c.AddCostingControl(TblColumnNode.New(costEstimate, new ECol(ECol.AllReadonlyAccess, Fmt.SetId(CostEstimateBasisValueId))));
			c.EndCostingRow();
			// The unit cost button divides the estimate by the demanded quantity. For example, an
			// estimate of 200 for 4 units gives a unit cost of 50.
			c.Actions.Add(UnitCostFromQuantityAndTotalCalculator<QT>(CostEstimateBasisQuantityId, CostEstimateBasisValueId, CostEstimateBasisUnitCostId));
			// Registers the demanded-cost suggestion on the same quantity and value ids as the row
			// above, so the basis quantity and total it uses are the ones shown in that row.
			c.HandleCostSuggestionWithBasisCost(DemandedCostColumnKey, CostEstimateBasisQuantityId, CostEstimateBasisValueId, new DerivationTblCreatorBase.SuggestedValueSource(UseDemandedCost, CostEstimationValueId, UsingDemandedCost));
		}
		/// <summary>
		/// The actual's cost goes to the cost center its work order's expense model gives the demand's expense category.
		/// </summary>
		static void AddActualToCCSetup(AccountingTransactionDerivationTblCreator c, DBI_Path demand) {
			// Adds an action that initializes the transaction's ToCostCenterID, re-oriented onto
			// the creator's MostDerivedTable, from a DemandExpenseCostCenterValue built on the
			// demand path passed in.
			c.Actions.Add(Init.ContinuousNewClone(Database.dsMB.Path.T.AccountingTransaction.F.ToCostCenterID.ReOrientFromRelatedTable(c.MostDerivedTable), new DemandExpenseCostCenterValue(demand)));
		}
	}
}
