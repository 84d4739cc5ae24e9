/*
 * Defines two composite table descriptions for TIWorkOrder, one over WorkOrderTemplateInside and
 * one over WorkOrderTemplateOutside. Both are built by the same code, differing only in schema
 * paths, label keys and identification. Each composite arranges its records as a tree linked
 * through ParentID. It lists them under four views: a read-only resource-group row, a read-only
 * trade, a labor demand template and an other-work demand template. Every view fills the same two
 * list columns, a common code and a demanded quantity, so records of different kinds line up in
 * one list.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Short alias for dsMB.Path; every field path in this file starts from it, which keeps the
		/// long chains below readable.
		/// </summary>
		static readonly dsMB.PathClass L = dsMB.Path;

		/// <summary>
		/// The whole composite is built inside a delegate handed to DelayedCreateTbl, not directly
		/// in the static field initializer.
		/// </summary>
		private static readonly DelayedCreateTbl TaskInsideTbl = new DelayedCreateTbl(delegate () {
			// Nested delayed Tbl for the resource-group view: a single-column layout that shows
			// only the record's Id, passed as the first CompositeView's source.
			var resourcesSpool = new DelayedCreateTbl(delegate () {
				return new Tbl(dsMB.Schema.T.WorkOrderTemplateInside, TId.ResourceGroup, new Tbl.IAttr[] { xyzzy.SchedulingAndLaborResourcesGroup },
					new TblLayoutNodeArray(
						TblColumnNode.New(L.T.WorkOrderTemplateInside.F.Id, DCol.Normal)));
			});
			// Each label is created once and reused as a key. The BTbl declares it as a list
			// column, and each PerViewColumnValue fills that column with its own view's value,
			// such as Trade.Code for a trade row.
			var commonCodeLabel = GeneralKeyBuilder.I("WorkOrderTemplateInsideCodeId");
			// The same label key string is also used by the outside composite below.
			var quantityLabel = GeneralKeyBuilder.I("WorkOrderLaborOutsideDemandQuantityId");
			// Views in order: resource group, whose identification is overridden to TId.Trade;
			// trade; labor demand, whose quantity uses IntervalFormat; other-work demand, whose
			// quantity uses IntegralFormat. The first two are read-only and forced not primary.
			// Each demand view's ContextualInit pairs the demand template's resource field with
			// the same field reached through the task's DemandTemplateID.
			return new CompositeTbl(dsMB.Schema.T.WorkOrderTemplateInside, TId.TaskInside,
				new Tbl.IAttr[] {
					xyzzy.SchedulingAndLaborResourcesGroup,
					new BTbl(BTbl.PerViewListColumn(TIGeneralMB3.CommonCodeColumnKey, commonCodeLabel), BTbl.PerViewListColumn(TIWorkOrder.DemandedColumnKey, quantityLabel)),
					new FilteredTreeStructuredTbl(L.T.WorkOrderTemplateInside.F.ParentID, dsMB.Schema.T.WorkOrderTemplateInsideTreeView, 2, 2, true)
				},
				L.T.WorkOrderTemplateInside.F.TableEnum,
				new CompositeView(resourcesSpool, L.T.WorkOrderTemplateInside.F.Id, ReadonlyView, CompositeView.ForceNotPrimary(), CompositeView.IdentificationOverride(TId.Trade),
					BTbl.PerViewColumnValue(commonCodeLabel, L.T.WorkOrderTemplateInside.F.Id)),
				new CompositeView(L.T.WorkOrderTemplateInside.F.TradeID, ReadonlyView, CompositeView.ForceNotPrimary(), BTbl.PerViewColumnValue(commonCodeLabel, L.T.Trade.F.Code)),
				new CompositeView(L.T.WorkOrderTemplateInside.F.DemandTemplateID.F.DemandLaborInsideTemplateID,
					BTbl.PerViewColumnValue(commonCodeLabel, L.T.DemandLaborInsideTemplate.F.LaborInsideID.F.Code),
					BTbl.PerViewColumnValue(quantityLabel, L.T.DemandLaborInsideTemplate.F.Quantity, IntervalFormat),
					CompositeView.ContextualInit(2, new CompositeView.Init(L.T.DemandLaborInsideTemplate.F.LaborInsideID, L.T.WorkOrderTemplateInside.F.DemandTemplateID.F.DemandLaborInsideTemplateID.F.LaborInsideID))),
				new CompositeView(L.T.WorkOrderTemplateInside.F.DemandTemplateID.F.DemandOtherWorkInsideTemplateID,
					BTbl.PerViewColumnValue(commonCodeLabel, L.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.F.Code),
					BTbl.PerViewColumnValue(quantityLabel, L.T.DemandOtherWorkInsideTemplate.F.Quantity, IntegralFormat),
					CompositeView.ContextualInit(3, new CompositeView.Init(L.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID, L.T.WorkOrderTemplateInside.F.DemandTemplateID.F.DemandOtherWorkInsideTemplateID.F.OtherWorkInsideID))));
		});

		/// <summary>
		/// Mirror of TaskInsideTbl for WorkOrderTemplateOutside. It uses the outside labor and
		/// other-work demand templates, and TId.TaskOutside as its identification.
		/// </summary>
		private static readonly DelayedCreateTbl TaskOutsideTbl = new DelayedCreateTbl(delegate () {
			// Same single-Id resource-group Tbl as in TaskInsideTbl, over the outside table.
			var resourcesSpool2 = new DelayedCreateTbl(delegate () {
				return new Tbl(dsMB.Schema.T.WorkOrderTemplateOutside, TId.ResourceGroup, new Tbl.IAttr[] { xyzzy.SchedulingAndLaborResourcesGroup },
					new TblLayoutNodeArray(
						TblColumnNode.New(L.T.WorkOrderTemplateOutside.F.Id, DCol.Normal)));
			});
			// Outside composite's own common-code label key; its quantity label key matches the
			// inside one.
			var commonCodeLabel2 = GeneralKeyBuilder.I("WorkOrderTemplateOutsideCodeId");
			var quantityLabel2 = GeneralKeyBuilder.I("WorkOrderLaborOutsideDemandQuantityId");
			// View order, read-only flags, quantity formats and ContextualInit arguments all match
			// the inside composite, so a list row lines up the same way in both.
			return new CompositeTbl(dsMB.Schema.T.WorkOrderTemplateOutside, TId.TaskOutside,
				new Tbl.IAttr[] {
					xyzzy.SchedulingAndLaborResourcesGroup,
					new BTbl(BTbl.PerViewListColumn(TIGeneralMB3.CommonCodeColumnKey, commonCodeLabel2), BTbl.PerViewListColumn(TIWorkOrder.DemandedColumnKey, quantityLabel2)),
					new FilteredTreeStructuredTbl(L.T.WorkOrderTemplateOutside.F.ParentID, dsMB.Schema.T.WorkOrderTemplateOutsideTreeView, 2, 2, true)
				},
				L.T.WorkOrderTemplateOutside.F.TableEnum,
				new CompositeView(resourcesSpool2, L.T.WorkOrderTemplateOutside.F.Id, ReadonlyView, CompositeView.ForceNotPrimary(), CompositeView.IdentificationOverride(TId.Trade),
					BTbl.PerViewColumnValue(commonCodeLabel2, L.T.WorkOrderTemplateOutside.F.Id)),
				new CompositeView(L.T.WorkOrderTemplateOutside.F.TradeID, ReadonlyView, CompositeView.ForceNotPrimary(), BTbl.PerViewColumnValue(commonCodeLabel2, L.T.Trade.F.Code)),
				new CompositeView(L.T.WorkOrderTemplateOutside.F.DemandTemplateID.F.DemandLaborOutsideTemplateID,
					BTbl.PerViewColumnValue(commonCodeLabel2, L.T.DemandLaborOutsideTemplate.F.LaborOutsideID.F.Code),
					BTbl.PerViewColumnValue(quantityLabel2, L.T.DemandLaborOutsideTemplate.F.Quantity, IntervalFormat),
					CompositeView.ContextualInit(2, new CompositeView.Init(L.T.DemandLaborOutsideTemplate.F.LaborOutsideID, L.T.WorkOrderTemplateOutside.F.DemandTemplateID.F.DemandLaborOutsideTemplateID.F.LaborOutsideID))),
				new CompositeView(L.T.WorkOrderTemplateOutside.F.DemandTemplateID.F.DemandOtherWorkOutsideTemplateID,
					BTbl.PerViewColumnValue(commonCodeLabel2, L.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.F.Code),
					BTbl.PerViewColumnValue(quantityLabel2, L.T.DemandOtherWorkOutsideTemplate.F.Quantity, IntegralFormat),
					CompositeView.ContextualInit(3, new CompositeView.Init(L.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID, L.T.WorkOrderTemplateOutside.F.DemandTemplateID.F.DemandOtherWorkOutsideTemplateID.F.OtherWorkOutsideID))));
		});
	}
}
