/*
 * Builds the declarative definition of the assignment overview. It is one Tbl over the
 * AttentionStatus schema, and its layout nests sections, multi-column count rows and chart
 * browsettes for requests, work orders and purchase orders. Each data source in it is narrowed by
 * an ExpressionFilter that equates a user-ID path to the value of a new UserIDSource: the outer
 * Tbl, every nested chart Tbl, and the filter handed to the end-date histogram helper. Each inline
 * chart is a nested Tbl wrapped in DelayedCreateTbl, with an empty layout and no actions. It swaps
 * the standard list for a chart through BTbl.SetCustomListCreator and names its series with
 * BTbl.ListColumn. The work-order end-date histogram comes from WorkOrdersByEndDateHistogramGroup
 * instead of being written inline.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using dbi = Dalsavik.TelvaLix.Database;
using dbiMB = Dalsavik.TelvaLix.Database.dsMB;


// All of the Tbl entities for TIGeneralMB3
namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 : xyzzy {
		private sealed partial class AssignmentOverview {
			/// <summary>
			/// Returns a new Tbl on every call, so callers never share one definition object. The
			/// outer attributes tag it with xyzzy.AssignmentsGroup and keep AttentionStatus rows
			/// whose UserID equals the UserIDSource value. The layout is a single Normal section
			/// holding, in order: request counts, the request histogram, request priority and
			/// status charts, work order counts, the end-date histogram, work order priority and
			/// status charts, and purchase order counts. Each count row lists its two state keys in
			/// the same order as its two count columns, such as NewCode with NumNewRequests and
			/// InProgressCode with NumInProgressRequests.
			/// </summary>
			internal global::Dalsavik.Libraries.Presentation.Tbl MyAssignmentOverviewTbl( ) => new global::Dalsavik.Libraries.Presentation.Tbl( dbiMB.Schema.T.AttentionStatus, TId.MyAssignmentOverview,
			new global::Dalsavik.Libraries.Presentation.Tbl.IAttr[ ] {
			xyzzy.AssignmentsGroup, new global::Dalsavik.Libraries.Presentation.BTbl(
												BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AttentionStatus.F.UserID ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) )
											)
			},
			new TblLayoutNodeArray(
			new TblLayoutNode[ ] {
			TblSectionNode.New(
					new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new global::Dalsavik.Libraries.Presentation.TblLayoutNode[ ] {
				TblMultiColumnNode.New(
						// Assignments for Requests tile
						new TblLayoutNode.ICtorArg[ ] { new global::Dalsavik.Libraries.Presentation.FeatureGroupArg(xyzzy.RequestsAssignmentsGroup), global::Dalsavik.Libraries.Presentation.DCol.Normal }, new Key[] {  dbi.StateContext.NewCode,dbi.StateContext.InProgressCode }, new global::Dalsavik.Libraries.Presentation.TblRowNode[ ] {
						TblRowNode.New(
								KB.TOc(TId.Request), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[ ] {
						// Number Request in New or In Progress states with current user as assignee -- both in one line.
						TblColumnNode.New(dbiMB.Path.T.AttentionStatus.F.NumNewRequests, global::Dalsavik.Libraries.Presentation.DCol.Normal), TblColumnNode.New(dbiMB.Path.T.AttentionStatus.F.NumInProgressRequests, global::Dalsavik.Libraries.Presentation.DCol.Normal) })}),
				TblGroupNode.New(
								KB.K("Number of In Progress Requests by In Progress Date"), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[ ] {
						//add histogram for in progress requests, per user by "Date In Progress"
						TblColumnNode.NewBrowsette(
								new DelayedCreateTbl( new global::Dalsavik.Libraries.Presentation.Tbl( dbiMB.Schema.T.AssignedActiveRequestAgeHistogram,
									TId.InProgressRequestInProgressDateHistogram, new global::Dalsavik.Libraries.Presentation.Tbl.IAttr[ ] {
									// Assignments for Requests tile
									xyzzy.RequestsAssignmentsGroup, new global::Dalsavik.Libraries.Presentation.BTbl(
												// Only for User
												BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AssignedActiveRequestAgeHistogram.F.RequestAssigneeID.F.ContactID.L.User.ContactID.F.Id ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) ),
												// Chart instead of the standard table
												BTbl.SetCustomListCreator( ( BrowseLogic browseLogic, TypeInfo rowIdType ) => {
													// Builds the chart for the requests histogram
													// browsette. The two UIListStyles flags are OR-ed
													// into one value. ChartUnattributedColumn differs
													// from the ChartUnattributedRow used by the priority
													// and status charts, and ShowXAxis appears only
													// here, with no legend flag. As in every creator in
													// this method, the chart gets the rowIdType that
													// BrowseLogic passes in and null as the second
													// argument.
													var uiChart  = browseLogic.CommonUI.UIFactory.CreateChart( rowIdType, null, UIListStyles.ChartUnattributedColumn|UIListStyles.ShowXAxis );
													// DateTime.Today is read each time this lambda runs,
													// so the crossing follows the day the chart is
													// created, not the day MyAssignmentOverviewTbl built
													// the definition. ToOADate turns that date into its
													// OLE Automation double, and because Today has a
													// midnight time part the value is a whole number of
													// days.
													uiChart.SetAxisXCrossing(0, DateTime.Today.ToOADate());
													// The chart is held in a local only so the axis
													// crossing can be set before it is handed back. The
													// priority and status creators return the
													// CreateChart result directly.
													return uiChart;
												} ),
												// Date In Progress
												BTbl.ListColumn( dbiMB.Path.T.AssignedActiveRequestAgeHistogram.F.RequestOpenDate ),
												// Waiting
												BTbl.ListColumn( dbiMB.Path.T.AssignedActiveRequestAgeHistogram.F.UnconvertedCount ),
												// In Progress
												BTbl.ListColumn( dbiMB.Path.T.AssignedActiveRequestAgeHistogram.F.ConvertedSomeIncompleteCount ),
												// Complete
												BTbl.ListColumn( dbiMB.Path.T.AssignedActiveRequestAgeHistogram.F.ConvertedAllCompleteCount )
												)
									}, new TblLayoutNodeArray( ), new TblActionNode[]{}) ),global::Dalsavik.Libraries.Presentation.DCol.Normal) }),
				TblContainerNode.New( new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new global::Dalsavik.Libraries.Presentation.TblLayoutNode[ ] {
				// Only for my assignments:
				// Requests by priority
				TblSectionNode.New(
						new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
				TblGroupNode.New(KB.TOc(TId.InProgressRequestByPriority), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
						TblColumnNode.NewBrowsette(
						new DelayedCreateTbl( new global::Dalsavik.Libraries.Presentation.Tbl( dbiMB.Schema.T.AssignedRequestCountsByPriority,
									TId.InProgressRequestByPriority, new global::Dalsavik.Libraries.Presentation.Tbl.IAttr[ ] {
									// Assignments for Requests tile
									xyzzy.RequestsAssignmentsGroup, new global::Dalsavik.Libraries.Presentation.BTbl(
												// Only for User
												BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AssignedRequestCountsByPriority.F.RequestAssigneeID.F.ContactID.L.User.ContactID.F.Id ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) ),
												// Chart instead of the standard table
												BTbl.SetCustomListCreator( ( BrowseLogic browseLogic, TypeInfo rowIdType ) => {
													// Priority chart for requests uses
													// ChartUnattributedRow with ShowLegend and needs no
													// axis set-up, so the factory result goes straight
													// back. Its series come from the two list columns
													// below: the priority Code and RequestCount. Its
													// filter reaches the user ID through the assignee's
													// contact and user link, unlike the outer Tbl, which
													// compares its own UserID column.
													return browseLogic.CommonUI.UIFactory.CreateChart( rowIdType, null, UIListStyles.ChartUnattributedRow|UIListStyles.ShowLegend );
												} ),
												BTbl.ListColumn( dbiMB.Path.T.AssignedRequestCountsByPriority.F.RequestPriorityID.F.Code ),
												BTbl.ListColumn( dbiMB.Path.T.AssignedRequestCountsByPriority.F.RequestCount )
												)
									}, new TblLayoutNodeArray( ), new TblActionNode[]{}) ),global::Dalsavik.Libraries.Presentation.DCol.Normal) })}),
				// Requests by status
				TblSectionNode.New(
						new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
				TblGroupNode.New( KB.TOc(TId.InProgressRequestByStatus), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
						TblColumnNode.NewBrowsette(
						new DelayedCreateTbl( new global::Dalsavik.Libraries.Presentation.Tbl( dbiMB.Schema.T.AssignedRequestCountsByStatus,
									TId.InProgressRequestByStatus, new global::Dalsavik.Libraries.Presentation.Tbl.IAttr[ ] {
									// Assignments for Requests tile
									xyzzy.RequestsAssignmentsGroup, new global::Dalsavik.Libraries.Presentation.BTbl(
												// Only for User
												BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AssignedRequestCountsByStatus.F.RequestAssigneeID.F.ContactID.L.User.ContactID.F.Id ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) ),
												// Chart instead of the standard table
												BTbl.SetCustomListCreator( ( BrowseLogic browseLogic, TypeInfo rowIdType ) => {
													// Status chart for requests uses the same style
													// flags as the priority chart beside it, so the two
													// render alike within their container. Its list
													// columns are the Code of
													// RequestStateHistoryStatusID and RequestCount.
													// Changing the flags here alone would make the two
													// sibling charts look different.
													return browseLogic.CommonUI.UIFactory.CreateChart( rowIdType, null, UIListStyles.ChartUnattributedRow|UIListStyles.ShowLegend );
												} ),BTbl.ListColumn( dbiMB.Path.T.AssignedRequestCountsByStatus.F.RequestStateHistoryStatusID.F.Code )
												,BTbl.ListColumn( dbiMB.Path.T.AssignedRequestCountsByStatus.F.RequestCount )
												)
									}, new TblLayoutNodeArray( ), new TblActionNode[]{}) ),global::Dalsavik.Libraries.Presentation.DCol.Normal) })})}),
				TblMultiColumnNode.New(
						// Assignments for Work Orders tile
						new TblLayoutNode.ICtorArg[ ] { new global::Dalsavik.Libraries.Presentation.FeatureGroupArg(xyzzy.WorkOrdersAssignmentsGroup), global::Dalsavik.Libraries.Presentation.DCol.Normal }, new Key[] {  dbi.StateContext.DraftCode,dbi.StateContext.OpenCode }, new global::Dalsavik.Libraries.Presentation.TblRowNode[ ] {
						TblRowNode.New(
								KB.TOc(TId.WorkOrder), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new global::Dalsavik.Libraries.Presentation.TblLayoutNode[ ] {
						// Number New and In Progress WOs for this user.
						TblColumnNode.New(dbiMB.Path.T.AttentionStatus.F.NumNewWorkOrders, global::Dalsavik.Libraries.Presentation.DCol.Normal), TblColumnNode.New(dbiMB.Path.T.AttentionStatus.F.NumInProgressWorkOrders, global::Dalsavik.Libraries.Presentation.DCol.Normal)
						})}),
				// Add a histogram of work orders for this user by end date
				WorkOrdersByEndDateHistogramGroup(xyzzy.WorkOrdersAssignmentsGroup, dbiMB.Schema.T.AssignedWorkOrderEndDateHistogram ,
										dbiMB.Path.T.AssignedWorkOrderEndDateHistogram.F.WorkEndDate, dbiMB.Path.T.AssignedWorkOrderEndDateHistogram.F.PMWorkOrderCount, dbiMB.Path.T.AssignedWorkOrderEndDateHistogram.F.CMWorkOrderCount,
											dbiMB.Path.T.AssignedWorkOrderEndDateHistogram.F.RequestedPMWorkOrderCount, dbiMB.Path.T.AssignedWorkOrderEndDateHistogram.F.RequestedCMWorkOrderCount,
										new BTbl.ICtorArg[ ] {
										// Only for User
										BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AssignedWorkOrderEndDateHistogram.F.WorkOrderAssigneeID.F.ContactID.L.User.ContactID.F.Id ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) )
										}
											),
				TblContainerNode.New( new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new global::Dalsavik.Libraries.Presentation.TblLayoutNode[ ] {
				// Only in my assignments view.
				// Work orders by priority
				TblSectionNode.New(
						new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
				TblGroupNode.New(KB.TOc(TId.OpenWorkOrderbyPriority), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
						TblColumnNode.NewBrowsette(
						new DelayedCreateTbl( new global::Dalsavik.Libraries.Presentation.Tbl( dbiMB.Schema.T.AssignedWorkOrderCountsByPriority,
									TId.OpenWorkOrderbyPriority, new global::Dalsavik.Libraries.Presentation.Tbl.IAttr[ ] {
									// Assignments for Work Orders tile
									xyzzy.WorkOrdersAssignmentsGroup, new global::Dalsavik.Libraries.Presentation.BTbl(
												// Only for User
												BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderAssigneeID.F.ContactID.L.User.ContactID.F.Id ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) ),
												// Chart instead of the standard table
												BTbl.SetCustomListCreator( ( BrowseLogic browseLogic, TypeInfo rowIdType ) => {
													// Priority chart for work orders uses the same
													// ChartUnattributedRow and ShowLegend pairing as the
													// request charts. Its series are the
													// WorkOrderPriorityID Code and WorkOrderCount. It is
													// tagged with xyzzy.WorkOrdersAssignmentsGroup
													// rather than the requests group, so it sits with
													// the work order counts row and the end-date
													// histogram.
													return browseLogic.CommonUI.UIFactory.CreateChart( rowIdType, null, UIListStyles.ChartUnattributedRow|UIListStyles.ShowLegend );
												} ),
												BTbl.ListColumn( dbiMB.Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderPriorityID.F.Code )
												,BTbl.ListColumn( dbiMB.Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderCount )
												)
									}, new TblLayoutNodeArray( ), new TblActionNode[]{}) ),global::Dalsavik.Libraries.Presentation.DCol.Normal) })}),
				// Work orders by status
				TblSectionNode.New(
						new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
				TblGroupNode.New( KB.TOc(TId.OpenWorkOrderbyStatus), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new TblLayoutNode[] {
						TblColumnNode.NewBrowsette(
						new DelayedCreateTbl( new global::Dalsavik.Libraries.Presentation.Tbl( dbiMB.Schema.T.AssignedWorkOrderCountsByStatus,
									TId.OpenWorkOrderbyStatus, new global::Dalsavik.Libraries.Presentation.Tbl.IAttr[ ] {
									// Assignments for Work Orders tile
									xyzzy.WorkOrdersAssignmentsGroup, new global::Dalsavik.Libraries.Presentation.BTbl(
												// Only for User
												BTbl.ExpressionFilter( new SqlExpression( dbiMB.Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderAssigneeID.F.ContactID.L.User.ContactID.F.Id ).Eq(
												new SqlExpression(
												new UserIDSource( )
												)
												) ),
												// Chart instead of the standard table
												BTbl.SetCustomListCreator( ( BrowseLogic browseLogic, TypeInfo rowIdType ) => {
													// Status chart for work orders mirrors the priority
													// chart above it: the same style flags and the same
													// assignee-to-user filter path. Its series are the
													// WorkOrderStateHistoryStatusID Code and
													// WorkOrderCount. It closes the work order
													// container, and after it only the purchase order
													// counts row remains in the section.
													return browseLogic.CommonUI.UIFactory.CreateChart( rowIdType, null, UIListStyles.ChartUnattributedRow|UIListStyles.ShowLegend );
												} ),
												BTbl.ListColumn( dbiMB.Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.F.Code )
												,BTbl.ListColumn( dbiMB.Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderCount )
												)
									}, new TblLayoutNodeArray( ), new TblActionNode[]{}) ),global::Dalsavik.Libraries.Presentation.DCol.Normal) })})}),
				TblMultiColumnNode.New(
						// Assignments for Purchasing tile
						new TblLayoutNode.ICtorArg[ ] { new global::Dalsavik.Libraries.Presentation.FeatureGroupArg(xyzzy.PurchasingAssignmentsGroup), global::Dalsavik.Libraries.Presentation.DCol.Normal }, new Key[] {  dbi.StateContext.DraftCode,dbi.StateContext.IssuedCode }, new global::Dalsavik.Libraries.Presentation.TblRowNode[ ] {
						TblRowNode.New(
								KB.TOc(TId.PurchaseOrder), new TblLayoutNode.ICtorArg[ ] { global::Dalsavik.Libraries.Presentation.DCol.Normal }, new global::Dalsavik.Libraries.Presentation.TblLayoutNode[ ] {
						// Number New and In Progress POs for this user
						TblColumnNode.New(dbiMB.Path.T.AttentionStatus.F.NumNewPurchaseOrders, global::Dalsavik.Libraries.Presentation.DCol.Normal), TblColumnNode.New(dbiMB.Path.T.AttentionStatus.F.NumInProgressPurchaseOrders, global::Dalsavik.Libraries.Presentation.DCol.Normal)
						})})
					})
				}
				),
			new TblActionNode[ ] { }
			);
		}
	}
}
