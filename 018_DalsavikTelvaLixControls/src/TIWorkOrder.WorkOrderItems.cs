using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Builds the work order's materials list, where item rows group the demands drawn against
		/// them.
		/// </summary>
		static public Tbl MakeTbl() {
			// Actual use takes its cost centre from this row's expense model entry, so the entry
			// must exist before recording is offered.
			SqlExpression expenseCategoryOk = new SqlExpression(Path.T.WorkOrderItems.F.WorkOrderExpenseModelEntryID).IsNotNull();
			CompositeView.Condition expenseCategoryIsValid = new CompositeView.Condition(expenseCategoryOk, KB.K("This Demand's Expense Category is not valid for the Work Order's Expense Model"));
			CompositeView.Condition temporaryTransactionOnly = new CompositeView.Condition(new SqlExpression(Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.TemporaryItemLocationID).IsNotNull(), KB.K("Receiving is only allowed to temporary storage assignments for this work order"));
			// Both storage assignment verbs share this name and description. Each is enabled only
			// when the demand's storage assignment is of its own kind (permanent or temporary);
			// otherwise it is disabled with its message. A base record's link to its variant (the actual
			// item location's to its permanent or temporary one, the demand's to its item demand) is never
			// stored (DBClient leaves Derived links out): the conditions and the actual's demand reach
			// the variant row's id through its link instead.
			SimpleKey viewStorageAssignmentVerbName = KB.K("View Storage Assignment");
			SimpleKey viewStorageAssignmentVerbDescription = KB.K("View the referenced storage assignment");
			// One code column whose value each view supplies: the item code on item rows and the
			// location code on demand rows.
			object WorkOrderItemsCodeId = KB.I("WorkOrderItemsCodeId");
			// The tree groups rows under the item of the demand's storage assignment.
			Tbl.IAttr[] TblAttrs = new Tbl.IAttr[] {
				xyzzy.ItemResourcesGroup,
				CommonTblAttrs.ViewCostsDefinedBySchema,
				new BTbl(
					BTbl.PerViewListColumn(CommonCodeColumnKey, WorkOrderItemsCodeId),
					BTbl.ListColumn(DemandedColumnKey, Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.Quantity),
					BTbl.ListColumn(DemandedCostColumnKey, Path.T.WorkOrderItems.F.DemandID.F.CostEstimate),
					BTbl.ListColumn(ActualColumnKey, Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ActualQuantity),
					BTbl.ListColumn(ActualCostColumnKey, Path.T.WorkOrderItems.F.DemandID.F.ActualCost)
				),
				new FilteredTreeStructuredTbl(Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID.F.ItemID, Schema.T.WorkOrderItemsTreeView, 2,2,true)
			};
			// Item rows are read-only and never primary. New rows come only from demands, and
			// actual use is recorded through the extra new verb.
			return new CompositeTbl(
				Schema.T.WorkOrderItems,
				TId.WorkOrderItem,
				TblAttrs,
				Path.T.WorkOrderItems.F.TableEnum,
				new CompositeView(Path.T.WorkOrderItems.F.ItemID, CompositeView.RecognizeByValidEditLinkage(), CompositeView.ForceNotPrimary(), BTbl.PerViewColumnValue(WorkOrderItemsCodeId, Path.T.Item.F.Code), ReadonlyView),
				new CompositeView(Path.T.WorkOrderItems.F.DemandID.F.DemandItemID,
					BTbl.PerViewColumnValue(WorkOrderItemsCodeId, Path.T.DemandItem.F.ItemLocationID.F.LocationID.F.Code),
					// Try and initialize the demand item's ILID from the WorkOrderItem's ILID, if it exists. Otherwise leave the Demand's ILID at NULL.
					CompositeView.ContextualInit(1, new CompositeView.Init(Path.T.DemandItem.F.ItemLocationID, Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID)),
					CompositeView.RecognizeByValidEditLinkage(),
					CompositeView.AdditionalViewVerb(viewStorageAssignmentVerbName, viewStorageAssignmentVerbDescription, null, Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.PermanentItemLocationID, new SqlExpression(Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.PermanentItemLocationID.PathToReferencedRow.PathToReferencedRowId).IsNotNull(), KB.K("Demand is from Temporary Storage")),
					CompositeView.AdditionalViewVerb(viewStorageAssignmentVerbName, viewStorageAssignmentVerbDescription, TIItem.AllTemporaryItemLocationTblCreator, Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.TemporaryItemLocationID, new SqlExpression(Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.F.ItemLocationID.F.ActualItemLocationID.F.TemporaryItemLocationID.PathToReferencedRow.PathToReferencedRowId).IsNotNull(), KB.K("Demand is from Permanent Storage"))
				),
				CompositeView.ExtraNewVerb(FindDelayedEditTbl(Schema.T.ActualItem), NoNewMode,
					CompositeView.ContextualInit(1, new CompositeView.Condition[] { expenseCategoryIsValid },
						new CompositeView.Init(new PathOrFilterTarget(Path.T.ActualItem.F.AccountingTransactionID.F.ToCostCenterID), Path.T.WorkOrderItems.F.WorkOrderExpenseModelEntryID.F.CostCenterID),
						new CompositeView.Init(new PathOrFilterTarget(Path.T.ActualItem.F.DemandItemID), Path.T.WorkOrderItems.F.DemandID.F.DemandItemID.PathToReferencedRow.PathToReferencedRowId)
					),
					CompositeView.JoinedNewCommand(ActualizeGroup)
				)
			);
		}
	}
}
