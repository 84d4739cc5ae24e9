/*
 * Builds the static table definitions (Tbl) that drive the editors and browsers for miscellaneous
 * work-order cost demands, chargeback lines and their corrections, per-job outside work, and item
 * demand templates. Most methods give a schema table and a TId to a derivation creator, call its
 * Build steps in order to add header, detail, cost and expense-category controls, and finish with
 * GetTbl plus a feature group and cost-view attributes. OtherWorkOutside instead puts together its
 * attribute array and layout nodes itself and passes them to the Tbl constructor. Every method is
 * private and static and builds a new Tbl on each call, with no shared state.
 */
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;
using ControlValue = Dalsavik.Libraries.Presentation.ControlValue;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Both flags go straight to the creator. The picker column is added after the common
		/// header controls. The suggested-cost and entry-cost columns are added only after
		/// BuildPanelCostDisplay has run.
		/// </summary>
		private static Tbl DemandMiscellaneousWorkOrderCostTbl(bool tblForBrowsing, bool tblForEditDefaults) {
			var dt = new DemandDerivationTblCreator(TId.DemandMiscellaneousCost, Schema.T.DemandMiscellaneousWorkOrderCost, tblForBrowsing, tblForEditDefaults, null);
			dt.BuildCommonDemandHeaderControls();
			var columns = dt.DetailColumns;
			columns.Add(TblColumnNode.New(Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID, new TblLayoutNode.ICtorArg[] { new DCol(Fmt.SetDisplayPath(Path.T.MiscellaneousWorkOrderCost.F.Code)), ECol.Normal }));
			dt.BuildPanelCostDisplay();
			// SuggestedCost shows the chosen miscellaneous cost's Cost and can never be edited.
			// UseSuggestedCost is an unbound, non-null boolean that is not saved as a setting. The
			// demand's CostEstimate is edited under the ThisEntryCostId id, so the actions below
			// can refer to it.
			columns.AddRange(new TblLayoutNode[]{
				TblColumnNode.New(SuggestedCost,Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.F.Cost,new ECol(ECol.AllReadonlyAccess,Fmt.SetId(SuggestedCost))),
				TblUnboundControlNode.New(UseSuggestedCost,BoolTypeInfo.NonNullUniverse,new ECol(Fmt.SetId(UseSuggestedCost),Fmt.SetIsSetting(false)),new NonDefaultCol()),
				TblColumnNode.New(Path.T.DemandMiscellaneousWorkOrderCost.F.DemandID.F.CostEstimate,new DCol(),new ECol(Fmt.SetId(ThisEntryCostId))),
			});
			dt.BuildExpenseCategory(Path.T.Demand.F.WorkOrderID.F.WorkOrderExpenseModelID.F.DefaultMiscellaneousExpenseModelEntryID, Path.T.WorkOrderExpenseCategory.F.FilterAsMiscellaneous);

			// The first action sets ThisEntryCostId from SuggestedCost, with UseSuggestedCost as a
			// further value. The second action keeps ThisEntryCostId's read-only state tied to
			// UseSuggestedCost for as long as the form is open, giving BecauseUsingSuggestedCost
			// as the reason.
			dt.Actions.AddRange(new TblActionNode[]{
				Init.New(new ControlTarget(ThisEntryCostId),new ControlValue(SuggestedCost),new ControlValue(UseSuggestedCost)),
				Init.Continuous(new ControlReadonlyTarget(ThisEntryCostId,BecauseUsingSuggestedCost),new ControlValue(UseSuggestedCost)),
			});
			dt.BuildListColumns(BTbl.ListColumn(Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.F.Code));
			// Actual miscellaneous costs are linked to this demand through their
			// DemandMiscellaneousWorkOrderCostID. The browsette pairs a browse creator with a
			// correction creator.
			dt.BuildActualsBrowsette(CorrectableBrowsette(ActualMiscellaneousWorkOrderCostBrowseTblCreator, ActualMiscellaneousWorkOrderCostCorrectionTblCreator), Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID);
			return dt.GetTbl(xyzzy.ItemResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}

		/// <summary>
		/// The correction flag picks the correction TId, and the creator also receives it. It also
		/// makes the category column read-only. PositiveDelta sets how the entered value is read by
		/// the creator.
		/// </summary>
		private static Tbl ChargebackLineEditTbl(bool correction) {
			var dt = new AccountingTransactionDerivationTblCreator(correction ? TId.CorrectionofChargebackActivity : TId.ChargebackActivity, correction, Schema.T.ChargebackLine, AccountingTransactionDerivationTblCreator.ValueInterpretations.PositiveDelta);
			dt.BuildCommonAccountingHeaderControls();
			var columns = dt.DetailColumns;
			// ChargebackID is read-only in every mode and is marked NonDefaultCol. The
			// chargeback's code, work order number and requestor contact code that follow are
			// shown for display only.
			columns.Add(TblColumnNode.New(Path.T.ChargebackLine.F.ChargebackID, ECol.AllReadonly, new NonDefaultCol()));
			columns = dt.DetailColumns;
			columns.Add(TblColumnNode.New(Path.T.ChargebackLine.F.ChargebackID.F.Code, DCol.Normal));
			columns = dt.DetailColumns;
			columns.Add(TblColumnNode.New(Path.T.ChargebackLine.F.ChargebackID.F.WorkOrderID.F.Number, DCol.Normal));
			columns = dt.DetailColumns;
			columns.Add(TblColumnNode.New(Path.T.ChargebackLine.F.ChargebackID.F.BillableRequestorID.F.ContactID.F.Code, DCol.Normal));
			columns = dt.DetailColumns;
			columns.Add(TblColumnNode.New(Path.T.ChargebackLine.F.ChargebackLineCategoryID, new TblLayoutNode.ICtorArg[] { new DCol(Fmt.SetDisplayPath(Path.T.ChargebackLineCategory.F.Code)), correction ? ECol.AllReadonly : ECol.Normal }));
			dt.BuildCostControls();
			// Cost moves from the cost center of the line's category to the accounts receivable
			// cost center of the chargeback's billable requestor. Both source paths are set after
			// BuildCostControls.
			dt.SetFromCCSourcePath(Path.T.ChargebackLine.F.ChargebackLineCategoryID.F.CostCenterID);
			dt.SetToCCSourcePath(Path.T.ChargebackLine.F.ChargebackID.F.BillableRequestorID.F.AccountsReceivableCostCenterID);
			columns = dt.DetailColumns;
			columns.Add(TblColumnNode.New(Path.T.ChargebackLine.F.Comment, DCol.Normal, ECol.Normal));
			// Holding the ViewCost.Chargeback right also grants the Create and Modify table
			// operations here.
			return dt.GetTbl(xyzzy.WorkOrdersGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
				new ViewCostPermissionImpliesTablePermissionsTbl(Root.Rights.ViewCost.Chargeback, TableOperationRightsGroup.TableOperation.Create, TableOperationRightsGroup.TableOperation.Modify),
				new BTbl(BTbl.ListColumn(Path.T.ChargebackLine.F.ChargebackLineCategoryID.F.Code), BTbl.ListColumn(Path.T.ChargebackLine.F.CorrectedCost))
			);
		}

		private static Tbl OtherWorkOutside() {
			SchemaClass.DBI_OtherWorkOutside table = Schema.T.OtherWorkOutside;
			TId id = TId.PerJobOutside;
			// Desc and Cost are marked NonPerViewColumn. PurchaseOrderText appears as a list
			// column only within the purchasing feature group.
			var tblattrs = new Tbl.IAttr[] {
				xyzzy.LaborResourcesGroup,
				CommonTblAttrs.ViewCostsDefinedBySchema,
				new BTbl(
					BTbl.ListColumn(Path.T.OtherWorkOutside.F.Code),
					BTbl.ListColumn(Path.T.OtherWorkOutside.F.Desc, TIGeneralMB3.NonPerViewColumn),
					BTbl.ListColumn(Path.T.OtherWorkOutside.F.VendorID.F.Code),
					BTbl.ListColumn(Path.T.OtherWorkOutside.F.TradeID.F.Code),
					BTbl.ListColumn(Path.T.OtherWorkOutside.F.PurchaseOrderText,BTbl.ListColumnArg.Dtext,xyzzy.PurchasingGroup),
					BTbl.ListColumn(Path.T.OtherWorkOutside.F.Cost, TIGeneralMB3.NonPerViewColumn)
				),
				new ETbl(),
				TIReports.NewRemotePTbl(TIReports.OtherWorkOutsideReport)
			};
			// The details tab shows the vendor's accounts payable cost center code as read-only,
			// gated by the accounting feature and the permissions to view and edit accounting. The
			// second tab lists task demand templates whose OtherWorkOutsideID refers to this
			// record.
			var nodes = new TblLayoutNode[]{
				DetailsTabNode.New(
					TblFixedRecordTypeNode.New(),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.Code,DCol.Normal,ECol.Normal),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.Desc,DCol.Normal,ECol.Normal),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.VendorID,new DCol(Fmt.SetDisplayPath(Path.T.Vendor.F.Code)),ECol.Normal),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.TradeID,new DCol(Fmt.SetDisplayPath(Path.T.Trade.F.Code)),ECol.Normal),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.PurchaseOrderText,new FeatureGroupArg(xyzzy.PurchasingGroup),DCol.Normal,ECol.Normal),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.Cost,DCol.Normal,ECol.Normal),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.VendorID.F.AccountsPayableCostCenterID.F.Code,
						TIGeneralMB3.AccountingFeatureArg,DCol.Normal,ECol.AllReadonly,CommonNodeAttrs.PermissionToViewAccounting,CommonNodeAttrs.PermissionToEditAccounting),
					TblColumnNode.New(Path.T.OtherWorkOutside.F.Comment,DCol.Normal,ECol.Normal)
				),
				BrowsetteTabNode.New(TId.TaskDemandPerJobOutside,TId.PerJobOutside,TblColumnNode.NewBrowsette(Path.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID,DCol.Normal,ECol.Normal))
			};
			return new Tbl(table, id, tblattrs, new TblLayoutNodeArray(nodes));
		}

		/// <summary>
		/// The creator is typed on long and receives ItemUnitCostTypeOnClient. The list shows each
		/// template's item code and location code.
		/// </summary>
		private static Tbl DemandItemTemplateTbl(bool tblForBrowsing) {
			var dt = new DemandTemplateDerivationTblCreator<long>(TId.TaskDemandItem, Schema.T.DemandItemTemplate, tblForBrowsing, ItemUnitCostTypeOnClient);
			dt.BuildCommonDemandTemplateHeaderControls();
			dt.StorageAssignmentPicker();
			dt.BuildPanelCostDisplay();
			dt.BuildDemandTemplateQuantityControls();
			dt.BuildExpenseCategory();
			dt.BuildListColumns(BTbl.ListColumn(Path.T.DemandItemTemplate.F.ItemLocationID.F.ItemID.F.Code), BTbl.ListColumn(Path.T.DemandItemTemplate.F.ItemLocationID.F.LocationID.F.Code));
			return dt.GetTbl(xyzzy.SchedulingAndItemResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema);
		}
	}
}
