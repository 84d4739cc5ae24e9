using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.RecordManager;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.MB3Client;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// TableInfo for the Table WorkOrder (Work Order)
	/// </summary>
	public partial class TIWorkOrder : TIGeneralMB3 {
		#region WorkOrderStateHistory
		/// <summary>
		/// Work order state-history editor. The work order's estimate, downtime and close-code
		/// fields come after the history fields, and the reason nodes are added at the end.
		/// The close editor (close) moves the work order to the Closed state.
		/// </summary>
		private static Tbl WorkOrderStateHistory(TblLayoutNodeArray WorkOrderStateHistoryNodes, bool close) {
			var inits = StateHistoryInits(WorkOrderHistoryTable, out TblLayoutNodeArray reasons);
			if (close)
				inits.Add(Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.WorkOrderStateID, new ConstantValue(KnownIds.WorkOrderStateClosedId)));
			// The calculator and the two date columns and the unbound duration control below share
			// the same three ids, and that is how the calculator finds the controls it keeps in
			// step. The argument order is start, duration, end.
			inits.Add(StartEndDurationCalculator(WorkOrderStartDateEstimateId, WorkOrderDurationEstimateId, WorkOrderEndDateEstimateId));
			return new Tbl(Schema.T.WorkOrderStateHistory, close ? TId.ClosedWorkOrder : TId.WorkOrderStateHistory, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, new ETbl(
				ETbl.EditorDefaultAccess(false)
				, ETbl.EditorAccess(true, EdtMode.Edit, EdtMode.New, EdtMode.View)
				, ETbl.NewOnlyOnce(true)
				, ETbl.UseNewConcurrency(true)
				, ETbl.AllowConcurrencyErrorOverride(false)
				, ETbl.RowEditType(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.Id, 0, RowInfo.RowEditTypes.OnlyCurrentSubclass),
				MB3ETbl.IsStateHistoryTbl(WorkOrderHistoryTable))
			}, WorkOrderStateHistoryNodes + TblGroupNode.New(Path.T.WorkOrderStateHistory.F.WorkOrderID, new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal },
			// Grab the start estimate/duration and update the dates accordingly
			// Same deal with end date
			TblColumnNode.New(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.StartDateEstimate , new TblLayoutNode.ICtorArg[] { new ECol(Fmt.SetId(WorkOrderStartDateEstimateId))}),
			TblColumnNode.New(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.EndDateEstimate , new TblLayoutNode.ICtorArg[] { new ECol(Fmt.SetId(WorkOrderEndDateEstimateId))}),
				TblUnboundControlNode.New(KB.K("Work Duration"), new IntervalTypeInfo(new TimeSpan(0, 0, 0, 0, 10), new TimeSpan(1, 0, 0, 0, 0), TimeSpan.MaxValue, false),
					new TblLayoutNode.ICtorArg[] { new ECol(Fmt.SetId(WorkOrderDurationEstimateId), ECol.RestrictPerGivenPath(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.EndDateEstimate, 0))}),
			// Show any downtime in/out for the work order
			TblColumnNode.New(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.Downtime
				, ECol.Normal
				),
			// Show up any close code that might be specified for our parent
			TblColumnNode.New(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.CloseCodeID
				, new ECol(Fmt.SetPickFrom(CodePicker(Schema.T.CloseCode, TId.ClosedWorkOrder, Path.T.CloseCode.F.Code, Path.T.CloseCode.F.Desc)))
				)
			) + reasons,
			inits.ToArray()
			);
		}
		#endregion WorkOrderStateHistory

		#region WorkOrderAssigned, WorkOrderUnassigned
		/// <summary>
		/// Passed by value when WorkOrderAssignedTo builds its Tbl, so it must be assigned before
		/// that call. A later assignment does not change a Tbl that has already been built.
		/// </summary>
		static DelayedCreateTbl WorkOrderAssignedToEditorTblCreator;
		// Open work orders with an assignment whose assignee is the user's contact (the browser's and its report's filter).
		internal static SqlExpression UserWorkOrderAssignmentsInProgress => new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsOpen)
				.And(new SqlExpression(Path.T.WorkOrder.F.Id).In(new SelectSpecification(null, new SqlExpression[] { new SqlExpression(Path.T.WorkOrderAssignment.F.WorkOrderID) },
					new SqlExpression(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.ContactID.L.User.ContactID.F.Id).Eq(new SqlExpression(new UserIDSource())), null)));
		internal static Tbl WorkOrderAssignedTo() {
			return StandardWorkOrderBrowser(TId.OpenWorkOrder, WorkOrderAssignedToEditorTblCreator, () => TIReports.WorkOrderOpenAndAssignedFormReport, xyzzy.WorkOrdersAssignmentsGroup, "AssignedWorkOrder", false, false, false,
				new BTbl.ICtorArg[] {
					WorkOrderCurrentStateHistoryEffectiveDateListColumn,
					WorkOrderNumberListColumn,
					WorkOrderPriorityListColumnSortValue, WorkOrderPriorityListColumn,
					WorkOrderStatusListColumn,
					WorkOrderSubjectListColumn,
					WorkOrderStateAuthorListColumn
				},
				BTbl.ExpressionFilter(UserWorkOrderAssignmentsInProgress)
				);
		}
		/// <summary>
		/// Passed by value when WorkOrderUnassigned builds its Tbl, so it must be assigned before
		/// that call.
		/// </summary>
		static DelayedCreateTbl WorkOrderUnassignedEditorTblCreator;
		static SqlExpression UnassignedWorkOrderAssignments;
		internal static Tbl WorkOrderUnassigned() {
			_ = SqlExpression.ScalarSubquery(new SelectSpecification(Schema.T.WorkOrderAssignee
				// Any work order assignees from the list of ones for the current user, where the list is calculated by
				// taking the user record, finding all related work order assignees.
				, new SqlExpression[] { new SqlExpression(Path.T.WorkOrderAssignee.F.Id) }
				// To determine if a given work order assignee is for the current user, we start with the constant, bind the assignee's
				// current value on a path and compare the two
				, new SqlExpression(Path.T.WorkOrderAssignee.F.ContactID.L.User.ContactID.F.Id).Eq(SqlExpression.Constant(Application.Instance.GetInterface<IApplicationWithSingleDatabaseConnection>().UserRecordID))
				, null
			));

			KB.K("You are not registered as a Work Order Assignee");
			// Draft or Open work orders that nobody is assigned to.
			UnassignedWorkOrderAssignments = new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsOpen).Or(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsDraft))
				.And(new SqlExpression(Path.T.WorkOrder.F.Id).In(new SelectSpecification(null, new SqlExpression[] { new SqlExpression(Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderID) },
					new SqlExpression(Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderAssigneeID).IsNull(), null)));
			// The unassigned browser has no report; its extra action is the self-assign verb.
			return StandardWorkOrderBrowser(TId.UnassignedWorkOrder, WorkOrderUnassignedEditorTblCreator, null, xyzzy.WorkOrdersAssignmentsGroup, "UnassignedWorkOrder", true, false, false,
				new BTbl.ICtorArg[] {
					WorkOrderCurrentStateHistoryEffectiveDateListColumn,
					WorkOrderNumberListColumn,
					WorkOrderPriorityListColumnSortValue, WorkOrderPriorityListColumn,
					WorkOrderStatusListColumn,
					WorkOrderSubjectListColumn,
					WorkOrderStateAuthorListColumn
				},
				BTbl.ExpressionFilter(UnassignedWorkOrderAssignments),
				BTbl.AdditionalVerb(SelfAssignCommand
					, browserLogic => {
						// The single-selection disabler goes first in the list; the command reads
						// CurrentPosition.Id of the browser selection, so it may run only when
						// exactly one work order is selected.
						var disablers = SelfAssignDisablers();
						disablers.Insert(0, browserLogic.NeedSingleSelectionDisabler);
						// The self-assign command is enabled only when every disabler in the list
						// allows it. That is the single-selection check plus those returned by
						// SelfAssignDisablers.
						return new MultiCommandIfAllEnabled(
								new CallDelegateCommand(SelfAssignTip
									, delegate() { SelfAssignmentEditor(browserLogic, browserLogic.BrowserSelectionPositioner.CurrentPosition.Id); }
									)
								, disablers.ToArray()
								);
					}
					)
				);
		}
		#endregion WorkOrderAssignedToMe, WorkOrderUnassigned

		#region WorkOrderTempate
		/// <summary>
		/// These are shared by both template Tbls, so each builder copies them rather than adding
		/// to them.
		/// </summary>
		static List<TblLayoutNode> detailsNodes;
		static List<TblTabNode> browsetteTabs;
		static List<TblActionNode> commonActions;
		/// <summary>
		/// Assign the shared parts on the first build: the task's own fields; the tabs of the demand templates of the task's
		/// items and inside and outside resources (its purchase order templates have no registered editor yet); no action common
		/// to both (each builder adds its own).
		/// </summary>
		static void TemplateParts() {
			if (detailsNodes != null)
				return;
			var T = Path.T.WorkOrderTemplate.F;
			detailsNodes = new List<TblLayoutNode> {
				TblColumnNode.New(T.Code, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.Desc, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.ContainingWorkOrderTemplateID, new DCol(Fmt.SetDisplayPath(Path.T.WorkOrderTemplate.F.Code)), new ECol(Fmt.SetPickFrom(TaskPickerTblCreator))),
				TblColumnNode.New(T.Subject, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.Description, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.WorkOrderPriorityID, new DCol(Fmt.SetDisplayPath(Path.T.WorkOrderPriority.F.Code)), new ECol(Fmt.SetPickFrom(CodePicker(Schema.T.WorkOrderPriority, TId.WorkOrderPriority, Path.T.WorkOrderPriority.F.Code, Path.T.WorkOrderPriority.F.Desc)))),
				TblColumnNode.New(T.WorkOrderExpenseModelID, new DCol(Fmt.SetDisplayPath(Path.T.WorkOrderExpenseModel.F.Code)), new ECol(Fmt.SetPickFrom(CodePicker(Schema.T.WorkOrderExpenseModel, TId.ExpenseModel, Path.T.WorkOrderExpenseModel.F.Code, Path.T.WorkOrderExpenseModel.F.Desc)))),
				TblColumnNode.New(T.Duration, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.GenerateLeadTime, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.Downtime, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.ClosingComment, DCol.Normal, ECol.Normal),
				TblColumnNode.New(T.Comment, DCol.Normal, ECol.Normal)
			};
			browsetteTabs = new List<TblTabNode> {
				BrowsetteTabNode.New(TId.TaskItem, TId.Task, TblColumnNode.NewBrowsette(WorkOrderTemplateItemsTreeView, Path.T.WorkOrderTemplateItems.F.DemandTemplateID.F.WorkOrderTemplateID, DCol.Normal, ECol.Normal)),
				BrowsetteTabNode.New(TId.TaskInside, TId.Task, TblColumnNode.NewBrowsette(TaskInsideTbl, Path.T.WorkOrderTemplateInside.F.DemandTemplateID.F.WorkOrderTemplateID, DCol.Normal, ECol.Normal)),
				BrowsetteTabNode.New(TId.TaskOutside, TId.Task, TblColumnNode.NewBrowsette(TaskOutsideTbl, Path.T.WorkOrderTemplateOutside.F.DemandTemplateID.F.WorkOrderTemplateID, DCol.Normal, ECol.Normal))
			};
			commonActions = new List<TblActionNode>();
		}

		internal static Tbl WorkOrderTemplate() {
			TemplateParts();
			#region Details Tab
			var tabs = new List<TblTabNode>();
			#endregion Details Tab
			#region Browse Tabs
			// The details tab comes first, followed by the shared browsette tabs.
			tabs.Add(DetailsTabNode.New(detailsNodes.ToArray()));
			tabs.AddRange(browsetteTabs);
			#endregion Browse Tabs
			return new Tbl(Schema.T.WorkOrderTemplate, TId.Task, new Tbl.IAttr[] { xyzzy.SchedulingGroup, new ETbl(),
				TIReports.NewRemotePTbl(TIReports.WorkOrderTemplateReport)
				}, (TblLayoutNodeArray)new TblLayoutNodeArray(tabs.ToArray()).Clone(), new List<TblActionNode>(commonActions));
		}
		internal static Tbl WorkOrderTemplateSpecialization() {
			TemplateParts();
			#region Details Tab
			var tabs = new List<TblTabNode>();
#endregion Details Tab
			#region Browse Tabs
			tabs.Add(DetailsTabNode.New(detailsNodes.ToArray()));
			tabs.AddRange(browsetteTabs);
			#endregion Browse Tabs
			#region Actions
			// This copy keeps the initializers added below out of commonActions and out of
			// WorkOrderTemplate. The internal id, the containing template, the code and read-only
			// columns get no initializer.
			var actions = new List<TblActionNode>(commonActions);
			// Add the default initalizers.
			foreach (DBI_Column c in Schema.T.WorkOrderTemplate.Columns)
				if (c != Schema.T.WorkOrderTemplate.InternalIdColumn && c != Schema.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID && c != Schema.T.WorkOrderTemplate.F.Code && c.IsWriteable) {
					// Duration and lead time start at zero; all other fields start as null.
					if (c == Schema.T.WorkOrderTemplate.F.Duration || c == Schema.T.WorkOrderTemplate.F.GenerateLeadTime)
						actions.Add(Init.OnLoadNew(new PathTarget(new DBI_Path(c)), new ConstantValue(TimeSpan.Zero)));
					else
						actions.Add(Init.OnLoadNew(new PathTarget(new DBI_Path(c)), new ConstantValue(null)));
				}
#endregion Actions
			return new Tbl(Schema.T.WorkOrderTemplate, TId.TaskSpecialization, new Tbl.IAttr[] { xyzzy.SchedulingGroup, new ETbl() }, (TblLayoutNodeArray)new TblLayoutNodeArray(tabs.ToArray()).Clone(), actions);
		}
		#endregion WorkOrderTempate
	}

}
