/*
 * Builds the table definitions for four kinds of work-order demand: hourly inside and outside
 * labor, and per-job inside and outside other work. Each method creates a
 * DemandDerivationTblCreator typed by its quantity (TimeSpan for hourly, long for per-job) and
 * calls its build steps in the same order: header controls, resource picker, cost display, unit
 * pricing, quantity controls, pricing action, expense category, list columns, optional extras, an
 * actuals browsette, then GetTbl. The two outside methods take extra flags that add an
 * active-state filter and extra list columns.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

using B = Dalsavik.Libraries.Presentation.BTbl;


namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Provides methods, Delayed Instances, etc. used by more than one dbi class that describe WorkOrderRelated database objects
	/// </summary>
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Holds dsMB.Schema.T so each creator can name its table briefly, as T.DemandLaborInside.
		/// </summary>
		static readonly dsMB.SchemaClass.TAccessor T = dsMB.Schema.T;
		#region Derived Demand Labor/Everything
		/// <summary>
		/// Hourly inside labor; both flags go straight to the creator, and no filters or optional
		/// columns are added.
		/// </summary>
		private static Tbl DemandLaborInsideTbl(bool tblForBrowsing, bool tblForEditDefaults) {
			// TimeSpan matches the hourly quantity, and HourlyUnitCostTypeOnClient supplies the
			// matching unit cost type; the per-job methods pair long with
			// PerJobUnitCostTypeOnClient instead.
			DemandDerivationTblCreator<TimeSpan> dataDerivationTblCreator = new DemandDerivationTblCreator<TimeSpan>(TId.DemandHourlyInside, T.DemandLaborInside, tblForBrowsing, tblForEditDefaults, TIGeneralMB3.HourlyUnitCostTypeOnClient);
			dataDerivationTblCreator.BuildCommonDemandHeaderControls();
			// The column is added to the list returned by DetailColumns in place; nothing is
			// handed back to the creator afterward.
			List<TblLayoutNode> detailColumns = dataDerivationTblCreator.DetailColumns;
			dsMB.PathClass.PathToLaborInsideLink resourceLink = dsMB.Path.T.DemandLaborInside.F.LaborInsideID;
			// The resource picker stores the LaborInsideID link but displays the linked record's
			// Code.
			detailColumns.Add(TblColumnNode.New(resourceLink, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.LaborInside.F.Code)), ECol.Normal));
			dataDerivationTblCreator.BuildPanelCostDisplay();
			// The rate is labelled "Hourly Rate" and read from the chosen labor record's Cost;
			// AddUnitPricingAction is called only after the quantity controls are built.
			dataDerivationTblCreator.UseUnitPricing(KB.K("Hourly Rate"), dsMB.Path.T.DemandLaborInside.F.LaborInsideID.F.Cost);
			// An empty array adds no extra rows to the quantity controls.
			dataDerivationTblCreator.BuildDemandQuantityControls(new TblRowNode[] { });
			dataDerivationTblCreator.AddUnitPricingAction();
			// The default category comes from the hourly-inside entry of the work order's expense
			// model, and FilterAsLabor limits the choices.
			dataDerivationTblCreator.BuildExpenseCategory(dsMB.Path.T.Demand.F.WorkOrderID.F.WorkOrderExpenseModelID.F.DefaultHourlyInsideExpenseModelEntryID, dsMB.Path.T.WorkOrderExpenseCategory.F.FilterAsLabor);
			dataDerivationTblCreator.BuildListColumns(B.ListColumn(dsMB.Path.T.DemandLaborInside.F.LaborInsideID.F.Code), B.ListColumn(dsMB.Path.T.DemandLaborInside.F.LaborInsideID.F.EmployeeID.F.ContactID.F.Code), B.ListColumn(dsMB.Path.T.DemandLaborInside.F.LaborInsideID.F.TradeID.F.Code));
			// Actuals are ActualLaborInside rows linked back through DemandLaborInsideID;
			// CorrectableBrowsette pairs the browse creator with the correction creator.
			dataDerivationTblCreator.BuildActualsBrowsette(CorrectableBrowsette(TIWorkOrder.ActualLaborInsideBrowseTblCreator, ActualLaborInsideCorrectionTblCreator), dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID);
			// The finished table falls under LaborResourcesGroup, with cost visibility set by the
			// schema.
			return dataDerivationTblCreator.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}
		/// <summary>
		/// Hourly outside labor; activeOnly, forPOLine and alreadyUsed each add something only when
		/// true.
		/// </summary>
		private static Tbl DemandLaborOutsideTbl(bool activeOnly, bool forPOLine, bool alreadyUsed, bool tblForBrowsing, bool tblForEditDefaults) {
			DemandDerivationTblCreator<TimeSpan> dataDerivationTblCreator = new DemandDerivationTblCreator<TimeSpan>(TId.DemandHourlyOutside, T.DemandLaborOutside, tblForBrowsing, tblForEditDefaults, TIGeneralMB3.HourlyUnitCostTypeOnClient);
			dataDerivationTblCreator.BuildCommonDemandHeaderControls();
			List<TblLayoutNode> detailColumns = dataDerivationTblCreator.DetailColumns;
			dsMB.PathClass.PathToLaborOutsideLink resourceLink = dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID;
			detailColumns.Add(TblColumnNode.New(resourceLink, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.LaborOutside.F.Code)), ECol.Normal));
			dataDerivationTblCreator.BuildPanelCostDisplay();
			dataDerivationTblCreator.UseUnitPricing(KB.K("Hourly Rate"), dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.Cost);
			dataDerivationTblCreator.BuildDemandQuantityControls(new TblRowNode[] { });
			dataDerivationTblCreator.AddUnitPricingAction();
			dataDerivationTblCreator.BuildExpenseCategory(dsMB.Path.T.Demand.F.WorkOrderID.F.WorkOrderExpenseModelID.F.DefaultHourlyOutsideExpenseModelEntryID, dsMB.Path.T.WorkOrderExpenseCategory.F.FilterAsLabor);
			dataDerivationTblCreator.BuildListColumns(B.ListColumn(dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.Code), B.ListColumn(dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.VendorID.F.Code), B.ListColumn(dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.TradeID.F.Code));
			// Keeps only demands whose work order's current state has DemandCountsActive set.
			if (activeOnly)
				dataDerivationTblCreator.AddBTblAttributes(B.ExpressionFilter(new SqlExpression(dsMB.Path.T.DemandLaborOutside.F.DemandID.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.DemandCountsActive).IsTrue()));
			// The purchase order text column appears in Print and Browse and is placed in
			// PurchasingGroup.
			if (forPOLine)
				dataDerivationTblCreator.AddBTblAttributes(B.ListColumn(dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.F.PurchaseOrderText, B.ListColumnArg.Contexts.Print|B.ListColumnArg.Contexts.Browse, xyzzy.PurchasingGroup));
			// OrderQuantity is also limited to Print and Browse, but here it gets no
			// PurchasingGroup, unlike the matching column in DemandOtherWorkOutsideTbl.
			if (forPOLine)
				dataDerivationTblCreator.AddBTblAttributes(B.ListColumn(dsMB.Path.T.DemandLaborOutside.F.OrderQuantity, B.ListColumnArg.Contexts.Print|B.ListColumnArg.Contexts.Browse));
			// ActualQuantity is added with no context argument, whereas the other-work outside
			// method limits it to Print and Browse.
			if (alreadyUsed)
				dataDerivationTblCreator.AddBTblAttributes(B.ListColumn(dsMB.Path.T.DemandLaborOutside.F.ActualQuantity));
			// Outside demands list their activity rows, found by FindDelayedBrowseTbl and linked
			// through DemandLaborOutsideID, rather than a correctable browsette.
			dataDerivationTblCreator.BuildActualsBrowsette(TIGeneralMB3.FindDelayedBrowseTbl(dsMB.Schema.T.DemandLaborOutsideActivity), dsMB.Path.T.DemandLaborOutsideActivity.F.DemandLaborOutsideID);
			return dataDerivationTblCreator.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}
		/// <summary>
		/// Per-job inside work; the steps match DemandLaborInsideTbl apart from the table, rate
		/// label and expense model entry.
		/// </summary>
		private static Tbl DemandOtherWorkInsideTbl(bool tblForBrowsing, bool tblForEditDefaults) {
			// A long count of jobs is the quantity here, not a TimeSpan.
			DemandDerivationTblCreator<long> dataDerivationTblCreator = new DemandDerivationTblCreator<long>(TId.DemandPerJobInside, T.DemandOtherWorkInside, tblForBrowsing, tblForEditDefaults, TIGeneralMB3.PerJobUnitCostTypeOnClient);
			dataDerivationTblCreator.BuildCommonDemandHeaderControls();
			List<TblLayoutNode> detailColumns = dataDerivationTblCreator.DetailColumns;
			dsMB.PathClass.PathToOtherWorkInsideLink resourceLink = dsMB.Path.T.DemandOtherWorkInside.F.OtherWorkInsideID;
			detailColumns.Add(TblColumnNode.New(resourceLink, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.OtherWorkInside.F.Code)), ECol.Normal));
			dataDerivationTblCreator.BuildPanelCostDisplay();
			// The rate is labelled "Per Job Rate" and read from the other-work record's Cost.
			dataDerivationTblCreator.UseUnitPricing(KB.K("Per Job Rate"), dsMB.Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.F.Cost);
			dataDerivationTblCreator.BuildDemandQuantityControls(new TblRowNode[] { });
			dataDerivationTblCreator.AddUnitPricingAction();
			// The per-job inside entry sets the default, yet the choices are still filtered with
			// FilterAsLabor.
			dataDerivationTblCreator.BuildExpenseCategory(dsMB.Path.T.Demand.F.WorkOrderID.F.WorkOrderExpenseModelID.F.DefaultPerJobInsideExpenseModelEntryID, dsMB.Path.T.WorkOrderExpenseCategory.F.FilterAsLabor);
			dataDerivationTblCreator.BuildListColumns(B.ListColumn(dsMB.Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.F.Code), B.ListColumn(dsMB.Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.F.EmployeeID.F.ContactID.F.Code), B.ListColumn(dsMB.Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.F.TradeID.F.Code));
			// Actuals are ActualOtherWorkInside rows linked through DemandOtherWorkInsideID.
			dataDerivationTblCreator.BuildActualsBrowsette(CorrectableBrowsette(TIWorkOrder.ActualOtherWorkInsideBrowseTblCreator, ActualOtherWorkInsideCorrectionTblCreator), dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID);
			return dataDerivationTblCreator.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}
		/// <summary>
		/// Public, unlike the other three builders; it takes the same five flags as
		/// DemandLaborOutsideTbl.
		/// </summary>
		public static Tbl DemandOtherWorkOutsideTbl(bool activeOnly, bool forPOLine, bool alreadyUsed, bool tblForBrowsing, bool tblForEditDefaults) {
			DemandDerivationTblCreator<long> dataDerivationTblCreator = new DemandDerivationTblCreator<long>(TId.DemandPerJobOutside, T.DemandOtherWorkOutside, tblForBrowsing, tblForEditDefaults, TIGeneralMB3.PerJobUnitCostTypeOnClient);
			dataDerivationTblCreator.BuildCommonDemandHeaderControls();
			List<TblLayoutNode> detailColumns = dataDerivationTblCreator.DetailColumns;
			dsMB.PathClass.PathToOtherWorkOutsideLink resourceLink = dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID;
			detailColumns.Add(TblColumnNode.New(resourceLink, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.OtherWorkOutside.F.Code)), ECol.Normal));
			dataDerivationTblCreator.BuildPanelCostDisplay();
			dataDerivationTblCreator.UseUnitPricing(KB.K("Per Job Rate"), dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.Cost);
			dataDerivationTblCreator.BuildDemandQuantityControls(new TblRowNode[] { });
			dataDerivationTblCreator.AddUnitPricingAction();
			// The default category comes from the per-job outside entry of the work order's
			// expense model.
			dataDerivationTblCreator.BuildExpenseCategory(dsMB.Path.T.Demand.F.WorkOrderID.F.WorkOrderExpenseModelID.F.DefaultPerJobOutsideExpenseModelEntryID, dsMB.Path.T.WorkOrderExpenseCategory.F.FilterAsLabor);
			dataDerivationTblCreator.BuildListColumns(B.ListColumn(dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.Code), B.ListColumn(dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.VendorID.F.Code), B.ListColumn(dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.TradeID.F.Code));
			// Same active-state filter as for outside labor, reached through this table's
			// DemandID.
			if (activeOnly)
				dataDerivationTblCreator.AddBTblAttributes(B.ExpressionFilter(new SqlExpression(dsMB.Path.T.DemandOtherWorkOutside.F.DemandID.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.DemandCountsActive).IsTrue()));
			if (forPOLine)
				dataDerivationTblCreator.AddBTblAttributes(B.ListColumn(dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.PurchaseOrderText, B.ListColumnArg.Contexts.Print|B.ListColumnArg.Contexts.Browse, xyzzy.PurchasingGroup));
			// Unlike the labor outside version, OrderQuantity here is grouped under
			// PurchasingGroup.
			if (forPOLine)
				dataDerivationTblCreator.AddBTblAttributes(B.ListColumn(dsMB.Path.T.DemandOtherWorkOutside.F.OrderQuantity, B.ListColumnArg.Contexts.Print|B.ListColumnArg.Contexts.Browse,xyzzy.PurchasingGroup));
			// ActualQuantity is shown only in Print and Browse.
			if (alreadyUsed)
				dataDerivationTblCreator.AddBTblAttributes(B.ListColumn(dsMB.Path.T.DemandOtherWorkOutside.F.ActualQuantity, B.ListColumnArg.Contexts.Print|B.ListColumnArg.Contexts.Browse));
			// Lists DemandOtherWorkOutsideActivity rows linked through DemandOtherWorkOutsideID.
			dataDerivationTblCreator.BuildActualsBrowsette(TIGeneralMB3.FindDelayedBrowseTbl(dsMB.Schema.T.DemandOtherWorkOutsideActivity), dsMB.Path.T.DemandOtherWorkOutsideActivity.F.DemandOtherWorkOutsideID);
			// As in the other three methods, GetTbl is the last call, after every optional
			// attribute has been added.
			return dataDerivationTblCreator.GetTbl(xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}
		#endregion Derived Demand Labor/Everything
	}
}
