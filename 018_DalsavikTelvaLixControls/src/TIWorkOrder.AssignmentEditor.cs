/*
 * Builds the editing table definition for work order assignments, plus a query-value helper for
 * work order layouts. The table method fills one AssignmentDerivationTblCreator with two bound
 * pickers: one for the work order, then one for the assignee. It hands back a DelayedCreateTbl
 * that finishes the table only when invoked. The fixedWorkOrder flag decides which picker gets a
 * choice control with filters, so the two callers see differently filtered lists. The private
 * constructor blocks instances, so the shown members are reached only through the class.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		#region Common Declaration Region
		#region WorkOrderTbl
		/// <summary>
		/// When fixedWorkOrder is false, only the work order picker is filtered. When it is true,
		/// only the assignee picker is. Each picker's filters and displays are declared just before
		/// the CreateBoundPickerControl call for its field.
		/// </summary>
		private static new DelayedCreateTbl WorkOrderAssignmentEditTbl(bool fixedWorkOrder) {
			AssignmentDerivationTblCreator d = new AssignmentDerivationTblCreator(TId.WorkOrderAssignment, Schema.T.WorkOrderAssignment);
			if (!fixedWorkOrder) {
				// The five texts line up with the values 0 to 4 in the object array. Each
				// AddPickerFilter below pairs one expression with a predicate on that value, so a
				// picked value of 2 turns on only the closed-state filter.
				EnumValueTextRepresentations valueTextRepresentationChoices = new EnumValueTextRepresentations(new Key[]{KB.K("Only show Draft Work Orders"),KB.K("Only show Open Work Orders"),KB.K("Only show Closed Work Orders"),KB.K("Only show Open or Draft Unassigned Work Orders"),KB.K("Show all Work Orders")},
					null,new object[] {0,1,2,3,4
				}, 1u, null);
				// The returned control instance is what every following AddPickerFilter passes in,
				// tying each filter to this one choice.
				object filterControlInstance = d.AddPickerFilterControl(null, new IntegralTypeInfo(false, 0, 4), Fmt.SetEnumText(valueTextRepresentationChoices), Fmt.SetIsSetting(0));
				d.AddPickerFilter(BTbl.ExpressionFilter(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsDraft)), filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 0);});
				d.AddPickerFilter(BTbl.ExpressionFilter(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsOpen)), filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 1);});
				d.AddPickerFilter(BTbl.ExpressionFilter(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsClosed)), filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 2);});
				// Value 3 keeps work orders that are open or draft and whose Id also appears in
				// WorkOrderAssignmentAndUnassignedWorkOrder with a null assignee. A closed work
				// order with no assignee is therefore left out.
				d.AddPickerFilter(BTbl.ExpressionFilter(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsOpen).Or(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsDraft))
					.And(new SqlExpression(Path.T.WorkOrder.F.Id).In(new SelectSpecification(null, new SqlExpression[] { new SqlExpression(Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderID) }, new SqlExpression(Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderAssigneeID).IsNull(), null)))
					), filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 3);});
				// A constant true expression lets value 4 show every work order without adding a
				// condition.
				d.AddPickerFilter(BTbl.ExpressionFilter(SqlExpression.Constant(true)), filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 4);});
			}

			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderID.F.Number);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.Code);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderID.F.Subject);
			d.CreateBoundPickerControl(GeneralKeyBuilder.I("WorkOrderPickerId"), Path.T.WorkOrderAssignment.F.WorkOrderID);

			if (fixedWorkOrder) {
				EnumValueTextRepresentations valueTextRepresentationChoices = new EnumValueTextRepresentations(new Key[]{KB.K("Show prospects for Work Order Assignee for this Work Order"), KB.K("Show all Work Order Assignees not currently assigned to this Work Order")},
					null,new object[] { 0, 1
				}, 1u, null);
				object filterControlInstance = d.AddPickerFilterControl(null, new IntegralTypeInfo(false, 0, 1), Fmt.SetEnumText(valueTextRepresentationChoices), Fmt.SetIsSetting(0));
				// Value 0 keeps assignees whose contact is a prospect listed for the work order on
				// the current row. It also keeps the assignee whose contact belongs to the
				// signed-in user, even if that contact is not a prospect.
				d.AddPickerFilter(BTbl.ExpressionFilter(new SqlExpression(Path.T.WorkOrderAssignee.F.ContactID).In(new SelectSpecification(null, new SqlExpression[] { new SqlExpression(Path.T.WorkOrderAssigneeProspect.F.ContactID) }, new SqlExpression(Path.T.WorkOrderAssigneeProspect.F.WorkOrderID).Eq(new SqlExpression(Path.T.WorkOrderAssignment.F.WorkOrderID, 2)), null).SetDistinct(true)).Or(new SqlExpression(Path.T.WorkOrderAssignee.F.ContactID.L.User.ContactID.F.Id).Eq(new SqlExpression(new UserIDSource())))),
					filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 0);});
				// Value 1 negates an IN over the assignees already assigned to this row's work
				// order. Anyone assigned there is dropped, and everyone else stays.
				d.AddPickerFilter(BTbl.ExpressionFilter(new SqlExpression(Path.T.WorkOrderAssignee.F.Id).In(new SelectSpecification(null, new SqlExpression[] { new SqlExpression(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID) }, new SqlExpression(Path.T.WorkOrderAssignment.F.WorkOrderID).Eq(new SqlExpression(Path.T.WorkOrderAssignment.F.WorkOrderID, 2)), null).SetDistinct(true)).Not()),
					filterControlInstance, delegate(object o) {return IntegralTypeInfo.Equals(o, 1);});
			}

			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.ContactID.F.Code);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.ContactID.F.BusinessPhone);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.ContactID.F.MobilePhone);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.ContactID.F.Email);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.ReceiveNotification);
			d.AddPickerPanelDisplay(Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.F.Comment);
			d.CreateBoundPickerControl(GeneralKeyBuilder.I("WorkOrderAssigneePickerId"), Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID);

			// The delegate captures d, so GetTbl runs only when the delayed table is created. By
			// then, all the pickers and filters above have already been added to d.
			return new DelayedCreateTbl(delegate {return d.GetTbl(xyzzy.WorkOrdersGroup); });
		}

		#endregion WorkOrderTbl
		#endregion Common Declaration Region

		/// <summary>
		/// Create a QueryValueNode derived from a QueryExpression asking whether the Work Order is a preventive maintenance work order.
		/// </summary>
		/// <param name="WO">The required argument, allowing you to specify the Work Order this queryValue applies to.</param>
		/// <param name="attrs">Any other optional Attr's you might want the node to have</param>
		public static TblQueryValueNode IsPreventiveValueNodeBuilder(PathClass.PathToWorkOrderRow WO, params TblLayoutNode.ICtorArg[] attrs) {
			// The enum text comes first in the list, ahead of the caller's attrs, and all of them
			// go to the node in that order.
			List<TblLayoutNode.ICtorArg> a=new List<TblLayoutNode.ICtorArg>();
			a.Add((Fmt.SetEnumText(ViewRecordTypes.IsPreventiveEnumText)));
			a.AddRange(attrs);
			// The value is true exactly when the work order has a PMGenerationBatchID. For
			// example, a work order with a batch id set yields true, and IsPreventiveEnumText
			// gives that value its displayed text.
			return TblQueryValueNode.New(KB.K("Maintenance Type"), new TblQueryExpression(new SqlExpression(WO.F.PMGenerationBatchID).IsNotNull()), a.ToArray());
		}
		private TIWorkOrder() {
		}
	}
}
