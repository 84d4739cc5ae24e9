/*
 * Builds the form and list definitions (Tbl) for five kinds of demand template: inside labor,
 * outside labor, inside per job work, outside per job work and miscellaneous cost. Each method
 * creates a DemandTemplateDerivationTblCreator for one schema table and calls its builders in the
 * same sequence: header controls, a picker for the resource record added to DetailColumns, cost
 * display, quantity (skipped for miscellaneous cost), expense category and list columns. Only the
 * outside variants then add an optional purchase order text column and a browsette of purchase
 * order line templates. Every method finishes with GetTbl, passing a resource group attribute and
 * the schema-defined cost visibility attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// The TimeSpan type argument and HourlyUnitCostTypeOnClient make the quantity a duration
		/// costed per hour. tblForBrowsing goes to the creator unchanged.
		/// </summary>
		static private Tbl DemandLaborInsideTemplateTbl(bool tblForBrowsing) {
			var tc = new DemandTemplateDerivationTblCreator<TimeSpan>(TId.TaskDemandHourlyInside, dsMB.Schema.T.DemandLaborInsideTemplate, tblForBrowsing, HourlyUnitCostTypeOnClient);
			tc.BuildCommonDemandTemplateHeaderControls();
			var details = tc.DetailColumns;
			#region Labor categories
			// Prepare a control for the labor inside and labor category tables
			var path = dsMB.Path.T;
			// Fmt.SetDisplayPath makes the picker show the linked inside labor record by its Code
			// rather than by its ID.
			dsMB.PathClass.PathToLaborInsideLink laborInsidePath = path.DemandLaborInsideTemplate.F.LaborInsideID;
			details.Add(TblColumnNode.New(laborInsidePath, new DCol(Fmt.SetDisplayPath(path.LaborInside.F.Code)), ECol.Normal));
			#endregion Labor categories
			tc.BuildPanelCostDisplay();
			#region Quantity
			tc.BuildDemandTemplateQuantityControls();
			#endregion Quantity
			tc.BuildExpenseCategory();
			#region List Columns
			// The list shows three columns: the labor record's code, the code of its employee's
			// contact, and its trade code, all reached through LaborInsideID.
			tc.BuildListColumns(
				BTbl.ListColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.Code),
				BTbl.ListColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.EmployeeID.F.ContactID.F.Code),
				BTbl.ListColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.TradeID.F.Code)
				);
			#endregion List Columns
			// These attributes place the Tbl in the scheduling and labor resources group and let
			// the schema decide whether costs are visible.
			return tc.GetTbl(new Tbl.IAttr[] {
									xyzzy.SchedulingAndLaborResourcesGroup,
									CommonTblAttrs.ViewCostsDefinedBySchema
							});
		}

		/// <summary>
		/// Outside labor mirrors the inside version with vendor in place of employee. forPOLine
		/// adds purchase order text, and a browsette links the template to purchase order line
		/// templates.
		/// </summary>
		static private Tbl DemandLaborOutsideTemplateTbl(bool forPOLine, bool tblForBrowsing) {
			var tc = new DemandTemplateDerivationTblCreator<TimeSpan>(TId.TaskDemandHourlyOutside, dsMB.Schema.T.DemandLaborOutsideTemplate, tblForBrowsing, HourlyUnitCostTypeOnClient);
			tc.BuildCommonDemandTemplateHeaderControls();
			var details = tc.DetailColumns;

			#region Labor categories
			// Prepare a control for the labor outside and labor category tables
			var path = dsMB.Path.T;
			dsMB.PathClass.PathToLaborOutsideLink laborOutsidePath = path.DemandLaborOutsideTemplate.F.LaborOutsideID;
			details.Add(TblColumnNode.New(laborOutsidePath, new DCol(Fmt.SetDisplayPath(path.LaborOutside.F.Code)), ECol.Normal));
			#endregion Labor categories
			tc.BuildPanelCostDisplay();
			#region Quantity
			tc.BuildDemandTemplateQuantityControls();
			#endregion Quantity
			tc.BuildExpenseCategory();

			#region List Columns
			tc.BuildListColumns(
				BTbl.ListColumn(path.DemandLaborOutsideTemplate.F.LaborOutsideID.F.Code),
				BTbl.ListColumn(path.DemandLaborOutsideTemplate.F.LaborOutsideID.F.VendorID.F.Code),
				BTbl.ListColumn(path.DemandLaborOutsideTemplate.F.LaborOutsideID.F.TradeID.F.Code));
			// Only when forPOLine is true is PurchaseOrderText shown, both as a list column and as
			// an info column, under the purchasing group.
			if (forPOLine)
				tc.AddBTblAttributes(
					BTbl.ListColumn(path.DemandLaborOutsideTemplate.F.LaborOutsideID.F.PurchaseOrderText, BTbl.ListColumnArg.Contexts.ListColumn | BTbl.ListColumnArg.Contexts.InfoColumn, xyzzy.PurchasingGroup));
			#endregion List Columns
			// The browsette lists POLineLaborTemplate rows whose DemandLaborOutsideTemplateID
			// refers to this demand template. The browse Tbl is obtained through
			// FindDelayedBrowseTbl rather than built here.
			tc.BuildPOTemplateLinesBrowsette(
				dsMB.Schema.T.POLineLaborTemplate.LabelKey,
				FindDelayedBrowseTbl(dsMB.Schema.T.POLineLaborTemplate),
				path.POLineLaborTemplate.F.DemandLaborOutsideTemplateID
			);

			return tc.GetTbl(new Tbl.IAttr[] {
									xyzzy.SchedulingAndLaborResourcesGroup,
									CommonTblAttrs.ViewCostsDefinedBySchema
							});
		}

		static private Tbl DemandOtherWorkInsideTemplateTbl(bool tblForBrowsing) {
			// Per job work counts jobs as a long and is costed with PerJobUnitCostTypeOnClient,
			// unlike the hourly TimeSpan used for labor.
			var tc = new DemandTemplateDerivationTblCreator<long>(TId.TaskDemandPerJobInside, dsMB.Schema.T.DemandOtherWorkInsideTemplate, tblForBrowsing, PerJobUnitCostTypeOnClient);
			tc.BuildCommonDemandTemplateHeaderControls();
			var details = tc.DetailColumns;
			// Prepare a control for the other work table
			var path = dsMB.Path.T;
			dsMB.PathClass.PathToOtherWorkInsideLink otherWorkInsidePath = path.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID;
			details.Add(TblColumnNode.New(otherWorkInsidePath, new DCol(Fmt.SetDisplayPath(path.OtherWorkInside.F.Code)), ECol.Normal));
			tc.BuildPanelCostDisplay();
			#region Quantity
			tc.BuildDemandTemplateQuantityControls();
			#endregion Quantity
			tc.BuildExpenseCategory();

			#region List Columns
			tc.BuildListColumns(
				BTbl.ListColumn(path.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.F.Code),
				BTbl.ListColumn(path.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.F.EmployeeID.F.ContactID.F.Code),
				BTbl.ListColumn(path.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.F.TradeID.F.Code)
				);
			#endregion List Columns

			return tc.GetTbl(new Tbl.IAttr[] {
									xyzzy.SchedulingAndLaborResourcesGroup,
									CommonTblAttrs.ViewCostsDefinedBySchema
							});
		}

		/// <summary>
		/// This builder is public while the others are private. It follows the outside labor
		/// pattern but uses per job quantities and adds a task column to the list.
		/// </summary>
		static public Tbl DemandOtherWorkOutsideTemplateTbl(bool forPOLine, bool tblForBrowsing) {
			var tc = new DemandTemplateDerivationTblCreator<long>(TId.TaskDemandPerJobOutside, dsMB.Schema.T.DemandOtherWorkOutsideTemplate, tblForBrowsing, PerJobUnitCostTypeOnClient);
			tc.BuildCommonDemandTemplateHeaderControls();
			var details = tc.DetailColumns;

			// Prepare a control for the other work table
			var path = dsMB.Path.T;
			dsMB.PathClass.PathToOtherWorkOutsideLink otherWorkOutsidePath = path.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID;
			details.Add(TblColumnNode.New(otherWorkOutsidePath, new DCol(Fmt.SetDisplayPath(path.OtherWorkOutside.F.Code)), ECol.Normal));

			tc.BuildPanelCostDisplay();
			#region Quantity
			tc.BuildDemandTemplateQuantityControls();
			#endregion Quantity
			tc.BuildExpenseCategory();

			#region List Columns
			tc.BuildListColumns(
				BTbl.ListColumn(path.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.F.Code),
				BTbl.ListColumn(path.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.F.VendorID.F.Code),
				BTbl.ListColumn(path.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.F.TradeID.F.Code),
				// The task, what the per job outside resource's tab lists (it leaves out the resource's own columns).
				BTbl.ListColumn(path.DemandOtherWorkOutsideTemplate.F.DemandTemplateID.F.WorkOrderTemplateID.F.Code)
			);
			// As for outside labor, the purchase order text column appears only when forPOLine is
			// set.
			if (forPOLine)
				tc.AddBTblAttributes(
					BTbl.ListColumn(path.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.F.PurchaseOrderText, BTbl.ListColumnArg.Contexts.ListColumn | BTbl.ListColumnArg.Contexts.InfoColumn, xyzzy.PurchasingGroup));
			#endregion List Columns

			// The purchase order line browsette is keyed on DemandOtherWorkOutsideTemplateID of
			// POLineOtherWorkTemplate.
			tc.BuildPOTemplateLinesBrowsette(
				dsMB.Schema.T.POLineOtherWorkTemplate.LabelKey,
				FindDelayedBrowseTbl(dsMB.Schema.T.POLineOtherWorkTemplate),
				path.POLineOtherWorkTemplate.F.DemandOtherWorkOutsideTemplateID
			);

			return tc.GetTbl(new Tbl.IAttr[] {
									xyzzy.SchedulingAndLaborResourcesGroup,
									CommonTblAttrs.ViewCostsDefinedBySchema
							});
		}

		static private Tbl DemandMiscellaneousWorkOrderCostTemplateTbl(bool tblForBrowsing) {
			// The non-generic creator with a null unit cost type is used here.
			// BuildDemandTemplateQuantityControls is never called, so this form has no quantity
			// section.
			var tc = new DemandTemplateDerivationTblCreator(TId.TaskDemandMiscellaneousCost, dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate, tblForBrowsing, null);
			tc.BuildCommonDemandTemplateHeaderControls();
			var details = tc.DetailColumns;

			// Prepare a control for the miscellaneous work order cost table
			var path = dsMB.Path.T;
			dsMB.PathClass.PathToMiscellaneousWorkOrderCostLink miscellaneousWorkOrderCostPath = path.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID;
			details.Add(TblColumnNode.New(miscellaneousWorkOrderCostPath, new DCol(Fmt.SetDisplayPath(path.MiscellaneousWorkOrderCost.F.Code)), ECol.Normal));

			tc.BuildPanelCostDisplay();
			tc.BuildExpenseCategory();
			#region List Columns
			// The list has a single column, the miscellaneous cost's code.
			tc.BuildListColumns(
				BTbl.ListColumn(path.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID.F.Code)
			);
			#endregion List Columns

			// Unlike the labor and work builders, this one attaches the item resources group
			// instead of the labor resources group.
			return tc.GetTbl(new Tbl.IAttr[] {
									xyzzy.SchedulingAndItemResourcesGroup,
									CommonTblAttrs.ViewCostsDefinedBySchema
							});
		}
	}
}
