using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The work order screens' factory that TIWorkOrder's first-commit initializers name (TIWorkOrder.OlderVersions.cs): the creators
	/// of the TIWorkOrder fields that its static constructor (TIWorkOrder.Initialization.cs) does not assign.
	/// </summary>
	public static class TelvaLixViewInfo {
		static SqlExpression StateIs(DBI_Path filterFlag) {
			return new SqlExpression(filterFlag).IsTrue();
		}
		static DelayedCreateTbl StateBrowser(TId id, DelayedConstruction<Tbl>.Delegate report, DBI_Path filterFlag) {
			return new DelayedCreateTbl(() => TIWorkOrder.StateWorkOrderBrowser(id, report, filterFlag == null ? null : StateIs(filterFlag)));
		}
		public static readonly DelayedCreateTbl
			NewWorkOrderEditTblCreator = new DelayedCreateTbl(() => TIWorkOrder.WorkOrderEditTbl()),
			NewWorkOrderAllBrowseTbl = StateBrowser(TId.WorkOrder, () => TIReports.WorkOrderFormReport, null),
			NewWorkOrderDraftBrowseTbl = StateBrowser(TId.DraftWorkOrder, () => TIReports.WorkOrderDraftFormReport, Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsDraft),
			NewWorkOrderOpenBrowseTbl = StateBrowser(TId.OpenWorkOrder, () => TIReports.WorkOrderOpenFormReport, Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsOpen),
			NewWorkOrderClosedBrowseTbl = StateBrowser(TId.ClosedWorkOrder, () => TIReports.WorkOrderClosedFormReport, Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsClosed),
			NewWorkOrderVoidBrowseTbl = StateBrowser(TId.VoidWorkOrder, () => TIReports.WorkOrderVoidFormReport, Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsVoid),
			NewAllWorkOrderChargebackBrowsePickerTblCreator = new DelayedCreateTbl(() => TIWorkOrder.AllChargebackTbl.Tbl),
			NewWorkOrderTemplateFromWorkOrderEditTbl = new DelayedCreateTbl(() => TIWorkOrder.TaskFromWorkOrderEditTbl()),
			NewWorkOrderOverdueBrowseTbl = new DelayedCreateTbl(() => TIWorkOrder.OverdueWorkOrderBrowser()),
			NewWorkOrderInProgressAssignedToBrowseTbl = new DelayedCreateTbl(TIWorkOrder.WorkOrderAssignedTo),
			NewUnassignedWorkOrderBrowseTbl = new DelayedCreateTbl(TIWorkOrder.WorkOrderUnassigned);
	}

	/// <summary>
	/// A new work order made from a task: the editor (WorkOrderFromTemplateTbl), its task picker control's id, and its logic, which saves
	/// the new work order with a demand for each of the task's demand templates.
	/// </summary>
	public class WorkOrderFromTemplateEditLogic : EditLogic {
		public static readonly object TemplateControlId = new object();
		public static readonly DelayedCreateTbl WorkOrderFromTemplateTbl = new DelayedCreateTbl(() => TIWorkOrder.WorkOrderFromTemplateEditTbl());
		public WorkOrderFromTemplateEditLogic(IEditUI control, Libraries.DBAccess.XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
			: base(control, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists) {
		}
		/// <summary>
		/// Each kind of demand template, the demand it makes, the work order's expense model entry whose category the demand takes when
		/// its template names none (as the demand editors default it), and the resource's rate that prices it (none for items).
		/// </summary>
		static readonly (DBI_Table template, DBI_Table demand, DBI_Column defaultEntry, DBI_Path rate)[] Kinds = {
			(Schema.T.DemandItemTemplate, Schema.T.DemandItem, Schema.T.WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID, null),
			(Schema.T.DemandLaborInsideTemplate, Schema.T.DemandLaborInside, Schema.T.WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID, Path.T.DemandLaborInsideTemplate.F.LaborInsideID.F.Cost),
			(Schema.T.DemandLaborOutsideTemplate, Schema.T.DemandLaborOutside, Schema.T.WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID, Path.T.DemandLaborOutsideTemplate.F.LaborOutsideID.F.Cost),
			(Schema.T.DemandOtherWorkInsideTemplate, Schema.T.DemandOtherWorkInside, Schema.T.WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID, Path.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.F.Cost),
			(Schema.T.DemandOtherWorkOutsideTemplate, Schema.T.DemandOtherWorkOutside, Schema.T.WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID, Path.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.F.Cost),
			(Schema.T.DemandMiscellaneousWorkOrderCostTemplate, Schema.T.DemandMiscellaneousWorkOrderCost, Schema.T.WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID, Path.T.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID.F.Cost)
		};
		/// <summary>
		/// The cost the demand editor calculates for a new demand of template t: its quantity (one for a miscellaneous cost) at the resource's rate
		/// (TIWorkOrder.DemandLaborAndOtherWorkEditors.cs, TIWorkOrder.ChargebackLineAndDemandEditors.cs), or for an item what its storage assignment has available at the on hand value and the rest at the item's price (TIWorkOrder.DemandItemEditor.cs).
		/// </summary>
		decimal? Estimate(DBI_Table template, DBI_Path rate, System.Data.DataRow t) {
			var L = Path.T.DemandItemTemplate.F.ItemLocationID.F;
			var v = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(template, (rate != null ? new[] { rate } : new DBI_Path[] { L.ActualItemLocationID.F.Available, L.ActualItemLocationID.F.OnHand,
					L.ActualItemLocationID.F.TotalCost, L.ItemPriceID.F.Quantity, L.ItemPriceID.F.Cost }).Select(p => new SqlExpression(p)).ToArray(), new SqlExpression(template.InternalId).Eq(SqlExpression.Constant(t["Id"])), null))
				.Tables[0].Rows[0].ItemArray.Select(o => o is DBNull ? (decimal?)null : Convert.ToDecimal(o)).ToArray();
			var quantity = t.Table.Columns.Contains("Quantity") ? ((DBIDataColumn)t.Table.Columns["Quantity"])[t] ?? 0L : 1L;
			if (rate != null)
				return quantity is TimeSpan hours ? Compute.Multiply<TimeSpan>(v[0], hours) : Compute.Multiply<long>(v[0], Convert.ToInt64(quantity));
			long q = Convert.ToInt64(quantity), fromStock = Math.Max(0, Math.Min(q, (long)(v[0] ?? 0)));
			return Compute.TotalFromQuantityAndBasisCost<long>(fromStock, (long?)v[1], v[2]) + Compute.TotalFromQuantityAndBasisCost<long>(q - fromStock, (long?)v[3], v[4]);
		}
		/// <summary>
		/// A new work order is saved, in the same transaction, with a demand of each of its task's demand templates: the template's resource,
		/// quantity, actual cost default and expense category, and the calculated cost as its estimate when the template estimates its cost.
		/// </summary>
		protected override object[] SaveRecord(Libraries.DBILibrary.Server.UpdateOptions updateOptions) {
			bool isNew = State.EditRecordState == EditRecordStates.New;
			var task = GetControlNotifyingSource(TemplateControlId).GetValue();
			var ids = base.SaveRecord(updateOptions);
			if (!isNew || task == null)
				return ids;
			using (var ds = new dsMB(DB)) {
				var workOrder = (WorkOrderRow)DB.ViewAdditionalRow(ds, Schema.T.WorkOrder, new SqlExpression(Path.T.WorkOrder.F.Id).Eq(SqlExpression.Constant(ids[0])));
				var model = DB.ViewAdditionalRow(ds, Schema.T.WorkOrderExpenseModel, new SqlExpression(Path.T.WorkOrderExpenseModel.F.Id).Eq(SqlExpression.Constant(workOrder.F.WorkOrderExpenseModelID)));
				DB.ViewAdditionalRows(ds, Schema.T.WorkOrderExpenseModelEntry, new SqlExpression(Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID).Eq(SqlExpression.Constant(workOrder.F.WorkOrderExpenseModelID)));
				DB.ViewAdditionalRows(ds, Schema.T.DemandTemplate, new SqlExpression(Path.T.DemandTemplate.F.WorkOrderTemplateID).Eq(SqlExpression.Constant(task)));
				foreach (var (template, demand, defaultEntry, rate) in Kinds) {
					DB.ViewAdditionalRows(ds, template, new SqlExpression(Path.T.DemandTemplate.F.WorkOrderTemplateID.ReOrientFromRelatedTable(template)).Eq(SqlExpression.Constant(task)));
					foreach (var t in ds.Tables[template.Name].Rows.Cast<System.Data.DataRow>().ToArray()) {
						var baseTemplate = ds.T.DemandTemplate.Rows.Cast<DemandTemplateRow>().Single(r => r.F.Id.Equals(t["DemandTemplateID"]));
						var d = DB.AddNewRowAndBases(ds, demand);
						foreach (System.Data.DataColumn c in t.Table.Columns)
							if (c.ColumnName != "Id" && c.ColumnName != "DemandTemplateID" && d.Table.Columns.Contains(c.ColumnName))
								d[c.ColumnName] = t[c];
						var baseDemand = ds.T.Demand.Rows.Cast<DemandRow>().Single(r => r.F.Id.Equals(d["DemandID"]));
						baseDemand.F.WorkOrderID = workOrder.F.Id;
						baseDemand.F.DemandActualCalculationInitValue = baseTemplate.F.DemandActualCalculationInitValue;
						baseDemand.F.EntryDate = DateTime.Now;
						if (baseTemplate.F.EstimateCost)
							baseDemand["CostEstimate"] = (object)Estimate(template, rate, t) ?? DBNull.Value;
						baseDemand["WorkOrderExpenseCategoryID"] = (object)(baseTemplate.F.WorkOrderExpenseCategoryID
							?? ds.T.WorkOrderExpenseModelEntry.Rows.Cast<WorkOrderExpenseModelEntryRow>().SingleOrDefault(e => e.F.Id.Equals(model[defaultEntry.Name]))?.F.WorkOrderExpenseCategoryID) ?? DBNull.Value;
					}
				}
				DB.Update(ds);
			}
			return ids;
		}
	}

	public partial class TIWorkOrder {
		/// <summary>
		/// A work order browser of the work orders whose current state passes the filter (all of them with none).
		/// </summary>
		internal static Tbl StateWorkOrderBrowser(TId id, DelayedConstruction<Tbl>.Delegate report, SqlExpression filter) {
			return filter == null
				? StandardWorkOrderBrowser(id, null, report, xyzzy.WorkOrdersGroup, null, true, true, true)
				: StandardWorkOrderBrowser(id, null, report, xyzzy.WorkOrdersGroup, null, true, true, false, null, BTbl.ExpressionFilter(filter));
		}
		/// <summary>
		/// The work order browser of the overdue work orders (not ended, their estimated end passed), with the Overdue column.
		/// </summary>
		internal static Tbl OverdueWorkOrderBrowser() {
			return StandardWorkOrderBrowser(TId.WorkOrder, null, () => TIReports.WOOverdue, xyzzy.WorkOrdersGroup, null, true, false, false,
				new BTbl.ICtorArg[] { WorkOrderNumberListColumn, WorkOrderOverdueListColumn, WorkOrderPriorityListColumnSortValue, WorkOrderPriorityListColumn, WorkOrderStatusListColumn, WorkOrderSubjectListColumn, WorkOrderStateAuthorListColumn },
				BTbl.ExpressionFilter(CommonExpressions.OverdueWorkOrderExpression));
		}
		/// <summary>
		/// The work order editor: its details, and (a new work order) its first state history record, in the Draft state, dated now.
		/// </summary>
		internal static Tbl WorkOrderEditTbl() {
			return WorkOrderEditTbl(new TblLayoutNode[0], new ETbl());
		}
		/// <summary>
		/// The work order editor with the given nodes ahead of its number and other details.
		/// </summary>
		static Tbl WorkOrderEditTbl(TblLayoutNode[] first, ETbl editor, params TblActionNode[] inits) {
			var now = new EditorCalculatedInitValue(Schema.T.WorkOrderStateHistory.F.EffectiveDate.EffectiveType, inputs => DateTime.Now);
			var actions = new List<TblActionNode>(inits) {
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.WorkOrderID, 1, new EditorPathValue(Path.T.WorkOrder.F.Id)),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.WorkOrderStateID, 1, new ConstantValue(KnownIds.WorkOrderStateDraftId)),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.EffectiveDate, 1, now),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.EntryDate, 1, now),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.UserID, 1, new UserIDValue()),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.EffectiveDateReadonly, 1, new ConstantValue(false))
			};
			return new Tbl(Schema.T.WorkOrder, TId.WorkOrder, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, editor },
				new TblLayoutNodeArray(
					DetailsTabNode.New(first.Concat(new TblLayoutNode[] {
						TblColumnNode.New(Path.T.WorkOrder.F.Number, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Path.T.WorkOrder.F.Subject, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.Code, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Path.T.WorkOrder.F.UnitLocationID, new DCol(Fmt.SetDisplayPath(Path.T.Location.F.Code)), ECol.Normal),
						TblColumnNode.New(Path.T.WorkOrder.F.WorkOrderPriorityID, new DCol(Fmt.SetDisplayPath(Path.T.WorkOrderPriority.F.Code)), new ECol(Fmt.SetPickFrom(CodePicker(Schema.T.WorkOrderPriority, TId.WorkOrderPriority, Path.T.WorkOrderPriority.F.Code, Path.T.WorkOrderPriority.F.Desc)))),
						TblColumnNode.New(Path.T.WorkOrder.F.WorkOrderExpenseModelID, new DCol(Fmt.SetDisplayPath(Path.T.WorkOrderExpenseModel.F.Code)), new ECol(Fmt.SetPickFrom(CodePicker(Schema.T.WorkOrderExpenseModel, TId.ExpenseModel, Path.T.WorkOrderExpenseModel.F.Code, Path.T.WorkOrderExpenseModel.F.Desc)))),
						// Their tables have no browser to pick from yet: shown, not edited.
						TblColumnNode.New(Path.T.WorkOrder.F.RequestorID.F.ContactID.F.Code, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Path.T.WorkOrder.F.WorkCategoryID.F.Code, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Path.T.WorkOrder.F.AccessCodeID.F.Code, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Path.T.WorkOrder.F.ProjectID.F.Code, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Path.T.WorkOrder.F.StartDateEstimate, DCol.Normal, new ECol(Fmt.SetId(WorkOrderStartDateEstimateId))),
						TblColumnNode.New(Path.T.WorkOrder.F.EndDateEstimate, DCol.Normal, new ECol(Fmt.SetId(WorkOrderEndDateEstimateId))),
						TblColumnNode.New(Path.T.WorkOrder.F.WorkDueDate, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Path.T.WorkOrder.F.Description, DCol.Normal, ECol.Normal)
					}).ToArray()),
					BrowsetteTabNode.New(TId.WorkOrderResourceDemand, TId.WorkOrder, TblColumnNode.NewBrowsette(WorkOrderResourceDemandTbl, Path.T.Demand.F.WorkOrderID, DCol.Normal, ECol.Normal)),
					BrowsetteTabNode.New(TId.WorkOrderItem, TId.WorkOrder, TblColumnNode.NewBrowsette(new DelayedCreateTbl(MakeTbl), Path.T.WorkOrderItems.F.DemandID.F.WorkOrderID, DCol.Normal, ECol.Normal)),
					BrowsetteTabNode.New(TId.WorkOrderAssignee, TId.WorkOrder, TblColumnNode.NewBrowsette(AssigneeBrowsetteFromWorkOrderTblCreator, Path.T.WorkOrderAssignmentAll.F.WorkOrderID, DCol.Normal, ECol.Normal)),
					BrowsetteTabNode.New(TId.Chargeback, TId.WorkOrder, TblColumnNode.NewBrowsette(AllChargebackTbl, Path.T.Chargeback.F.WorkOrderID, DCol.Normal, ECol.Normal)),
					BrowsetteTabNode.New(TId.WorkOrderStateHistory, TId.WorkOrder, TblColumnNode.NewBrowsette(Path.T.WorkOrderStateHistory.F.WorkOrderID, DCol.Normal, ECol.Normal))
				), actions);
		}
		/// <summary>
		/// A work order's demands, each kind edited in the demand editor the program registers (TIWorkOrder.Initialization.cs), by its resource's code.
		/// </summary>
		static readonly DelayedCreateTbl WorkOrderResourceDemandTbl = new DelayedCreateTbl(() => {
			object codeId = KB.I("WorkOrderResourceDemandCodeId");
			return new CompositeTbl(Schema.T.Demand, TId.WorkOrderResourceDemand, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
					new BTbl(BTbl.PerViewListColumn(CommonCodeColumnKey, codeId), BTbl.ListColumn(Path.T.Demand.F.WorkOrderExpenseCategoryID.F.Code),
						BTbl.ListColumn(DemandedCostColumnKey, Path.T.Demand.F.CostEstimate), BTbl.ListColumn(ActualCostColumnKey, Path.T.Demand.F.ActualCost)) }, null,
				new CompositeView(Path.T.Demand.F.DemandItemID, CompositeView.RecognizeByValidEditLinkage(), BTbl.PerViewColumnValue(codeId, Path.T.DemandItem.F.ItemLocationID.F.Code)),
				new CompositeView(Path.T.Demand.F.DemandLaborInsideID, CompositeView.RecognizeByValidEditLinkage(), BTbl.PerViewColumnValue(codeId, Path.T.DemandLaborInside.F.LaborInsideID.F.Code)),
				new CompositeView(Path.T.Demand.F.DemandOtherWorkInsideID, CompositeView.RecognizeByValidEditLinkage(), BTbl.PerViewColumnValue(codeId, Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.F.Code)),
				new CompositeView(Path.T.Demand.F.DemandLaborOutsideID, CompositeView.RecognizeByValidEditLinkage(), BTbl.PerViewColumnValue(codeId, Path.T.DemandLaborOutside.F.LaborOutsideID.F.Code)),
				new CompositeView(Path.T.Demand.F.DemandOtherWorkOutsideID, CompositeView.RecognizeByValidEditLinkage(), BTbl.PerViewColumnValue(codeId, Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.F.Code)),
				new CompositeView(Path.T.Demand.F.DemandMiscellaneousWorkOrderCostID, CompositeView.RecognizeByValidEditLinkage(), BTbl.PerViewColumnValue(codeId, Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.F.Code)));
		});
		/// <summary>
		/// A picker's list of a coding table's records.
		/// </summary>
		static DelayedCreateTbl CodePicker(DBI_Table table, TId id, DBI_Path code, DBI_Path desc) {
			return new DelayedCreateTbl(() => new Tbl(table, id, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new BTbl(BTbl.ListColumn(code), BTbl.ListColumn(desc)) },
				new TblLayoutNodeArray(TblColumnNode.New(code, DCol.Normal), TblColumnNode.New(desc, DCol.Normal))));
		}
		/// <summary>
		/// A new work order from the task picked in the TemplateControlId control: the task's fields are copied into the work order's.
		/// </summary>
		internal static Tbl WorkOrderFromTemplateEditTbl() {
			var T = Path.T.WorkOrderTemplate.F;
			var W = Path.T.WorkOrder.F;
			var inits = new List<TblActionNode>();
			foreach (var pair in new DBI_Path[][] { new DBI_Path[] { T.Subject, W.Subject }, new DBI_Path[] { T.Description, W.Description }, new DBI_Path[] { T.ClosingComment, W.ClosingComment },
					new DBI_Path[] { T.WorkOrderExpenseModelID, W.WorkOrderExpenseModelID }, new DBI_Path[] { T.WorkCategoryID, W.WorkCategoryID }, new DBI_Path[] { T.AccessCodeID, W.AccessCodeID },
					new DBI_Path[] { T.ProjectID, W.ProjectID }, new DBI_Path[] { T.WorkOrderPriorityID, W.WorkOrderPriorityID }, new DBI_Path[] { T.CloseCodeID, W.CloseCodeID }, new DBI_Path[] { T.Downtime, W.Downtime } })
				inits.Add(Init.ContinuousNew(pair[1], new InSubBrowserValue(WorkOrderFromTemplateEditLogic.TemplateControlId, new BrowserPathValue(pair[0]))));
			return WorkOrderEditTbl(new TblLayoutNode[] { TblUnboundControlNode.New(KB.TOi(TId.Task), Schema.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID.EffectiveType,
				new ECol(Fmt.SetId(WorkOrderFromTemplateEditLogic.TemplateControlId), Fmt.SetPickFrom(Schema.T.WorkOrderTemplate))) }, new ETbl(ETbl.LogicClass(typeof(WorkOrderFromTemplateEditLogic))), inits.ToArray());
		}
		/// <summary>
		/// A new task from the work order picked in the SourceWorkOrderPickerId control (the work order browser's verb hands in its
		/// selected one): the work order's fields are copied into the task's.
		/// </summary>
		internal static Tbl TaskFromWorkOrderEditTbl() {
			TemplateParts();
			var T = Path.T.WorkOrderTemplate.F;
			var W = Path.T.WorkOrder.F;
			var inits = new List<TblActionNode>(commonActions);
			foreach (var pair in new DBI_Path[][] { new DBI_Path[] { T.Subject, W.Subject }, new DBI_Path[] { T.Description, W.Description }, new DBI_Path[] { T.ClosingComment, W.ClosingComment },
					new DBI_Path[] { T.WorkOrderExpenseModelID, W.WorkOrderExpenseModelID }, new DBI_Path[] { T.WorkCategoryID, W.WorkCategoryID }, new DBI_Path[] { T.AccessCodeID, W.AccessCodeID },
					new DBI_Path[] { T.ProjectID, W.ProjectID }, new DBI_Path[] { T.WorkOrderPriorityID, W.WorkOrderPriorityID }, new DBI_Path[] { T.CloseCodeID, W.CloseCodeID }, new DBI_Path[] { T.Downtime, W.Downtime } })
				inits.Add(Init.ContinuousNew(pair[0], new InSubBrowserValue(SourceWorkOrderPickerId, new BrowserPathValue(pair[1]))));
			var nodes = new List<TblLayoutNode> { TblUnboundControlNode.New(KB.TOi(TId.WorkOrder), Schema.T.WorkOrder.InternalIdColumn.EffectiveType.UnionCompatible(NullTypeInfo.Universe),
				new ECol(Fmt.SetId(SourceWorkOrderPickerId), Fmt.SetPickFrom(Schema.T.WorkOrder))) };
			nodes.AddRange(detailsNodes);
			return new Tbl(Schema.T.WorkOrderTemplate, TId.Task, new Tbl.IAttr[] { xyzzy.SchedulingGroup, new ETbl() }, new TblLayoutNodeArray(DetailsTabNode.New(nodes.ToArray())), inits);
		}
		/// <summary>
		/// A new state history record of a work order (close: moving it to the Closed state), dated now: TIWorkOrder.AssignedBrowsersAndTasks.cs's editor.
		/// </summary>
		static Tbl WorkOrderStateHistoryEditTbl(TblLayoutNodeArray nodes, bool close) {
			return WorkOrderStateHistory(nodes, close);
		}
		/// <summary>
		/// The list of a chargeback's columns and its editor's layout: the work order charged, who pays, the total and its lines.
		/// </summary>
		static TblLayoutNodeArray ChargebackEditLayout {
			get {
				return new TblLayoutNodeArray(
					DetailsTabNode.New(
						TblColumnNode.New(Path.T.Chargeback.F.Code, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Path.T.Chargeback.F.WorkOrderID, new DCol(Fmt.SetDisplayPath(Path.T.WorkOrder.F.Number)), ECol.Normal),
						TblColumnNode.New(Path.T.Chargeback.F.BillableRequestorID, new DCol(Fmt.SetDisplayPath(Path.T.BillableRequestor.F.ContactID.F.Code)), new ECol(Fmt.SetPickFrom(CodePicker(Schema.T.BillableRequestor, TId.BillableRequestor, Path.T.BillableRequestor.F.ContactID.F.Code, Path.T.BillableRequestor.F.Comment)))),
						TblColumnNode.New(Path.T.Chargeback.F.TotalCost, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Path.T.Chargeback.F.Comment, DCol.Normal, ECol.Normal)
					),
					BrowsetteTabNode.New(TId.ChargebackActivity, TId.Chargeback, TblColumnNode.NewBrowsette(CorrectableBrowsette(ChargebackLineEditTblCreator, ChargebackLineCorrectionTblCreator), Path.T.ChargebackLine.F.ChargebackID, DCol.Normal, ECol.Normal))
				);
			}
		}
		static DelayedCreateTbl ChargebackEditTbl() {
			return new DelayedCreateTbl(() => new Tbl(Schema.T.Chargeback, TId.Chargeback, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new ETbl() }, ChargebackEditLayout));
		}
		/// <summary>
		/// An assignee's contact and notification setting, with the browsette of its work order assignments.
		/// </summary>
		static TblLayoutNodeArray WorkOrderAssignmentAllBrowsetteLayout(TId browsetteTitle) {
			return new TblLayoutNodeArray(
				DetailsTabNode.New(
					TblColumnNode.New(Path.T.WorkOrderAssignee.F.ContactID, new DCol(Fmt.SetDisplayPath(Path.T.Contact.F.Code)), ECol.Normal),
					TblColumnNode.New(Path.T.WorkOrderAssignee.F.ReceiveNotification, DCol.Normal, ECol.Normal),
					TblColumnNode.New(Path.T.WorkOrderAssignee.F.Comment, DCol.Normal, ECol.Normal)
				),
				BrowsetteTabNode.New(browsetteTitle, TId.WorkOrderAssignee, TblColumnNode.NewBrowsette(WorkOrderBrowsetteFromAssigneeTblCreator, Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID, DCol.Normal, ECol.Normal))
			);
		}
		/// <summary>
		/// The purchase orders linked to a work order (showPurchaseOrders), or the work orders linked to a purchase order, through the
		/// WorkOrderPurchaseOrderLinkage view; an explicit link (its WorkOrderPurchaseOrder record) is edited, the others are viewed.
		/// </summary>
		public static DelayedCreateTbl WorkOrderPurchaseOrderLinkageTbl(bool showPurchaseOrders) {
			var F = Path.T.WorkOrderPurchaseOrderLinkage.F;
			return new DelayedCreateTbl(() => new CompositeTbl(Schema.T.WorkOrderPurchaseOrderLinkage, showPurchaseOrders ? TId.PurchaseOrder : TId.WorkOrder, new Tbl.IAttr[] {
					xyzzy.WorkOrdersGroup,
					new BTbl(
						BTbl.ListColumn(showPurchaseOrders ? F.LinkedPurchaseOrderID.F.Number : F.LinkedWorkOrderID.F.Number),
						BTbl.ListColumn(showPurchaseOrders ? F.LinkedPurchaseOrderID.F.Subject : F.LinkedWorkOrderID.F.Subject),
						BTbl.ListColumn(F.TableEnum, Fmt.SetEnumText(WorkOrderPurchaseOrderLinkageProvider)))
				}, null,
				new CompositeView(FindDelayedEditTbl(Schema.T.WorkOrderPurchaseOrder), F.WorkOrderPurchaseOrderID, CompositeView.RecognizeByValidEditLinkage()),
				new CompositeView(FindDelayedEditTbl(Schema.T.POLine), F.POLineID, CompositeView.RecognizeByValidEditLinkage(), CompositeView.EditorDefaultAccess(false))));
		}
		/// <summary>
		/// The same for tasks and purchase order templates, through the WorkOrderTemplatePurchaseOrderTemplateLinkage view.
		/// </summary>
		public static DelayedCreateTbl WorkOrderTemplatePurchaseOrderTemplateLinkageTbl(bool showPurchaseOrderTemplates) {
			var F = Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F;
			return new DelayedCreateTbl(() => new CompositeTbl(Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage, showPurchaseOrderTemplates ? TId.PurchaseOrder : TId.Task, new Tbl.IAttr[] {
					xyzzy.SchedulingGroup,
					new BTbl(
						BTbl.ListColumn(showPurchaseOrderTemplates ? F.LinkedPurchaseOrderTemplateID.F.Code : F.LinkedWorkOrderTemplateID.F.Code),
						BTbl.ListColumn(showPurchaseOrderTemplates ? F.LinkedPurchaseOrderTemplateID.F.Desc : F.LinkedWorkOrderTemplateID.F.Desc),
						BTbl.ListColumn(F.TableEnum, Fmt.SetEnumText(WorkOrderTemplatePurchaseOrderTemplateLinkageProvider)))
				}, null,
				new CompositeView(FindDelayedEditTbl(Schema.T.WorkOrderTemplatePurchaseOrderTemplate), F.WorkOrderTemplatePurchaseOrderTemplateID, CompositeView.RecognizeByValidEditLinkage()),
				new CompositeView(FindDelayedEditTbl(Schema.T.POLineTemplate), F.POLineTemplateID, CompositeView.RecognizeByValidEditLinkage(), CompositeView.EditorDefaultAccess(false))));
		}
	}
}
