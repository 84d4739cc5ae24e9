/*
 * Builds the Work Order browser and supports letting a user assign a Work Order to themselves.
 * StandardWorkOrderBrowser puts the list columns, a state-history attribute and Open/Void state
 * verbs into one BTbl. It adds optional report, feature-group and permission attributes, then
 * appends composite views in an order that later view indices rely on. SelfAssignDisablers gathers
 * the two Create permissions that gate self-assignment. SelfAssignmentEditor finds the caller's
 * WorkOrderAssignee record, then opens a new WorkOrderStateHistory editor. That editor is
 * pre-filled to open the Work Order and to add a WorkOrderAssignment for that assignee.
 */
using System;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.BTbl;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Standard TelvaLix objects. A partial class. Each module may add properties to this through an additional partial class (autonomously and as needed).
	/// </summary>
	public partial class TIWorkOrder : TIGeneralMB3 {
		#region Shared tools

		/// <summary>
		/// A variant browser that adds the state to the default presentation.
		/// </summary>
		/// <param name="allowNewWO">If true, will show the New button</param>
		static Tbl StandardWorkOrderBrowser(TId tableId, DelayedCreateTbl editTblCreator = null,
			DelayedConstruction<Tbl>.Delegate reportTblCreatorDelegate = null, FeatureGroup featureGroup = null, string tableNameForPermissions = null,
			bool classifyByState = false, bool allowNewWO = false, bool includeDefaultViews = false, ICtorArg[] listColumns = null, params ICtorArg[] extraBTblAttributes) {
			// Without a caller-supplied editor, every view below edits through the standard Work
			// Order editor.
			if (editTblCreator == null)
				editTblCreator = WorkOrderEditTblCreator;
			// The priority sort-value column precedes the visible priority column, so the default
			// list can sort by priority value rather than by its text.
			if (listColumns == null)
				listColumns = new ICtorArg[] { WorkOrderNumberListColumn, WorkOrderPriorityListColumnSortValue, WorkOrderPriorityListColumn, WorkOrderStatusListColumn, WorkOrderSubjectListColumn, WorkOrderStateAuthorListColumn };
			// The list is built from a copy of listColumns, so adding the state attributes does
			// not touch the caller's array.
			List<ICtorArg> btblAttributes = new List<ICtorArg>(listColumns);
			btblAttributes.Add(MB3BTbl.HasStateHistory(WorkOrderHistoryTable));
			// Only Open and Void verbs are offered here; both add a state history record for the
			// selected Work Order.
			btblAttributes.Add(MB3BTbl.StateVerb(WorkOrderHistoryTable, KB.K("Open"), KB.K("Add a state history record that opens the selected record"), KnownIds.WorkOrderStateOpenId));
			btblAttributes.Add(MB3BTbl.StateVerb(WorkOrderHistoryTable, KB.K("Void"), KB.K("Add a state history record that voids the selected record"), KnownIds.WorkOrderStateVoidId));
			// When the caller passes no extra attributes this is an empty array, so only an
			// explicit null is skipped.
			if (extraBTblAttributes != null)
				btblAttributes.AddRange(extraBTblAttributes);
			List<Tbl.IAttr> tblAttributes = new List<Tbl.IAttr>();
			tblAttributes.Add(new BTbl(btblAttributes.ToArray()));
			// The report table is built lazily through DelayedCreateTbl, and only when a creator
			// delegate is supplied.
			if (reportTblCreatorDelegate != null)
				tblAttributes.Add(TIReports.NewRemotePTbl(new DelayedCreateTbl(reportTblCreatorDelegate)));
			if (featureGroup != null)
				tblAttributes.Add(featureGroup);
			if (tableNameForPermissions != null)
				tblAttributes.Add(new UseNamedTableSchemaPermissionTbl(tableNameForPermissions));
			List<CompositeView> views = new List<CompositeView>();
			// Produces four views at indices 0 to 3 (Draft, Open, Closed, Void), each recognized
			// by the state ID of the Work Order's current state history. Only the Draft view drops
			// OnlyViewEdit, and only when allowNewWO is true.
			if (classifyByState) {
				// Views depend on the state of the WO, so identify using a recognition expression.
				views.Add(CompositeView.ChangeEditTbl(editTblCreator, allowNewWO ? null : OnlyViewEdit,
					CompositeView.AddRecognitionCondition(SqlExpression.Constant(KnownIds.WorkOrderStateDraftId).Eq(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID))),
					CompositeView.IdentificationOverride(TId.DraftWorkOrder)
				));
				// UseSamePanelAs(0) points at the Draft view, so the Draft view must stay first
				// for the Open, Closed and Void views to share its panel.
				views.Add(CompositeView.ChangeEditTbl(editTblCreator, OnlyViewEdit, CompositeView.UseSamePanelAs(0),
					CompositeView.AddRecognitionCondition(SqlExpression.Constant(KnownIds.WorkOrderStateOpenId).Eq(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID))),
					CompositeView.IdentificationOverride(TId.OpenWorkOrder)
				));
				views.Add(CompositeView.ChangeEditTbl(editTblCreator, OnlyViewEdit, CompositeView.UseSamePanelAs(0),
					CompositeView.AddRecognitionCondition(SqlExpression.Constant(KnownIds.WorkOrderStateClosedId).Eq(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID))),
					CompositeView.IdentificationOverride(TId.ClosedWorkOrder)
				));
				views.Add(CompositeView.ChangeEditTbl(editTblCreator, OnlyViewEdit, CompositeView.UseSamePanelAs(0),
					CompositeView.AddRecognitionCondition(SqlExpression.Constant(KnownIds.WorkOrderStateVoidId).Eq(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID))),
					CompositeView.IdentificationOverride(TId.VoidWorkOrder)
				));
			} else // All one view with edit name.
				views.Add(CompositeView.ChangeEditTbl(editTblCreator, allowNewWO ? null : OnlyViewEdit));
			// Adds a second New verb that creates a Work Order from a task template.
			if (allowNewWO)
				views.Add(CompositeView.ExtraNewVerb(WorkOrderFromTemplateEditLogic.WorkOrderFromTemplateTbl, CompositeView.IdentificationOverride(TId.WorkOrderFromTask)));
			// ContextualInit lists the view indices whose selected record seeds the template's
			// source Work Order picker: {0,1,2,3} for the four state views, or new int[1], which
			// is {0}, for the single view.
			views.Add(CompositeView.ExtraNewVerb(WorkOrderTemplateFromWorkOrderEditTbl, NoNewMode,
				CompositeView.ContextualInit(classifyByState ? new int[] { 0, 1, 2, 3 } : new int[1], new CompositeView.Init(new ControlTarget(SourceWorkOrderPickerId), Path.T.WorkOrder.F.Id))
				));
			// The six resource-demand default editors share one group key built from
			// WorkOrderResourceDemand and the "defaults for" phrase. The state-history default
			// editor is added outside that group.
			if (includeDefaultViews) {
				Key defaultsGroup = TId.WorkOrderResourceDemand.Compose(Tbl.TblIdentification.TablePhrase_DefaultsFor);
				views.Add(CompositeView.AdditionalEditDefault(DemandItemDefaultEditorTblCreator, CompositeView.AdditionalEditDefaultsGroupKey(defaultsGroup)));
				views.Add(CompositeView.AdditionalEditDefault(DemandLaborInsideDefaultEditorTblCreator, CompositeView.AdditionalEditDefaultsGroupKey(defaultsGroup)));
				views.Add(CompositeView.AdditionalEditDefault(DemandLaborOutsideDefaultEditorTblCreator, CompositeView.AdditionalEditDefaultsGroupKey(defaultsGroup)));
				views.Add(CompositeView.AdditionalEditDefault(DemandOtherWorkInsideDefaultEditorTblCreator, CompositeView.AdditionalEditDefaultsGroupKey(defaultsGroup)));
				views.Add(CompositeView.AdditionalEditDefault(DemandOtherWorkOutsideDefaultEditorTblCreator, CompositeView.AdditionalEditDefaultsGroupKey(defaultsGroup)));
				views.Add(CompositeView.AdditionalEditDefault(DemandMiscellaneousWorkOrderCostDefaultEditorTblCreator, CompositeView.AdditionalEditDefaultsGroupKey(defaultsGroup)));
				views.Add(CompositeView.AdditionalEditDefault(FindDelayedEditTbl(Schema.T.WorkOrderStateHistory)));
			}
			return new CompositeTbl(Schema.T.WorkOrder, tableId, tblAttributes.ToArray(), null, views.ToArray());
		}
		#endregion

		#region Self-assignment support

		/// <summary>
		/// Build the list of permissions that govern whether the caller may assign a Work Order to themselves.
		/// </summary>
		/// <returns>The list of DISABLER objects to be disabled by this mechanism</returns>
		static List<Dalsavik.Libraries.XAF.UI.IDisablerProperties> SelfAssignDisablers() {
			// Both permissions below come from this application's table rights and permissions
			// manager.
			ITblDrivenApplication appInterface = Application.Instance.GetInterface<ITblDrivenApplication>();

			// Get the rights path for the workorder self assignment feature in order to define when to disable this button
			TableOperationRightsGroup woSelfAssignGroup = (TableOperationRightsGroup)appInterface.TableRights.FindDirectChild("UnassignedWorkOrder");
			// First disabler: the Create right of the rights group named "UnassignedWorkOrder".
			List<Dalsavik.Libraries.XAF.UI.IDisablerProperties> selfAssignDisablers = new List<Dalsavik.Libraries.XAF.UI.IDisablerProperties> { (Dalsavik.Libraries.XAF.UI.IDisablerProperties)appInterface.PermissionsManager.GetPermission(woSelfAssignGroup.GetTableOperationRight(TableOperationRightsGroup.TableOperation.Create))
			 };
			// Second disabler: the Create right on WorkOrderStateHistory, the record type that
			// SelfAssignmentEditor creates.
			TableOperationRightsGroup workorderStateHistoryGroup = (TableOperationRightsGroup)appInterface.TableRights.FindDirectChild(Schema.T.WorkOrderStateHistory.Name);
			selfAssignDisablers.Add((Dalsavik.Libraries.XAF.UI.IDisablerProperties)appInterface.PermissionsManager.GetPermission(workorderStateHistoryGroup.GetTableOperationRight(TableOperationRightsGroup.TableOperation.Create)));
			return selfAssignDisablers;
		}
		/// <summary>
		/// Create a WorkOrderAssignee record for the caller's user and then create a StateHistory record to make that user
		/// the Assignee of the Work Order.
		/// </summary>
		/// <param name="requestID">The WorkOrder that will use this feature.</param>
		static void SelfAssignmentEditor(CommonLogic el, object requestID) {
			object workOrderAssigneeKey;
			// The dataset is used only to find the assignee key and is disposed before the editor
			// opens. The query matches assignees whose contact is the current user's contact and
			// whose contact is not hidden.
			using (var loadDataSet = new dsMB(el.DB)) {
				// Get the Contact.Id for the caller and use that to find the appropriate WorkOrderAssignee
				// USE VIEWROW RATHER THAN LOADROW AS WE DON'T WANT THE MODIFIED TIME UPDATED
				var assigneeFinder = loadDataSet.DB.ViewAdditionalRow(loadDataSet, Schema.T.WorkOrderAssignee, new SqlExpression(Path.T.WorkOrderAssignee.F.ContactID.L.User.ContactID.F.Id).Eq(SqlExpression.Constant(Application.Instance.GetInterface<IApplicationWithSingleDatabaseConnection>().UserRecordID)).And(new SqlExpression(Path.T.WorkOrderAssignee.F.ContactID.F.Hidden).IsNull()));
				// A user with no matching assignee, or whose contact is hidden, cannot self-assign
				// and gets this error instead of an editor.
				if (assigneeFinder == null)
					throw new GeneralException(KB.K("You are not registered as a Work Order Assignee"));
				// Only the key is kept, because the row's dataset is disposed when the using block
				// ends.
				workOrderAssigneeKey = ((dsMB.WorkOrderAssigneeRow)assigneeFinder).F.Id;
			}
			var parentContexts = new List<TblActionNode> {
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.WorkOrderID, new ConstantValue(requestID)),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.WorkOrderStateID, new ConstantValue(KnownIds.WorkOrderStateOpenId)),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID, new EditorPathValue(Path.T.WorkOrderStateHistory.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateHistoryStatusID)),
				Init.OnLoadNew(Path.T.WorkOrderStateHistory.F.Comment, new ConstantValue(Strings.Format(KB.K("Self assigned")))),
				Init.OnLoadNew(Path.T.WorkOrderAssignment.F.WorkOrderID, 1, new EditorPathValue(Path.T.WorkOrderStateHistory.F.WorkOrderID)),
				Init.OnLoadNew(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID, 1, new ConstantValue(workOrderAssigneeKey))
				};

			// Opens one new WorkOrderStateHistory record (a single empty init row) in New mode.
			// Level-0 inits set the Work Order to requestID and the state to Open, copy the status
			// from the current state history, and set the comment "Self assigned". Level-1 inits
			// fill the WorkOrderAssignment with the same Work Order and the found assignee key.
			// The editor opens modally or not according to el.CallEditorsModally.
			Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(el.CommonUI.UIFactory, el.DB, (Tbl)TblRegistry.FindDelayedEditTbl(Schema.T.WorkOrderStateHistory), EdtMode.New, new object[][] { new object[0] }, Libraries.Presentation.ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { parentContexts }, el.CommonUI.Form, el.CallEditorsModally, null);
		}
		#endregion
	}
}
