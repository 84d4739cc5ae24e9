/*
 * Builds the layout for a status overview form over the DatabaseStatus record, as one nested tree
 * of layout nodes that TelvaLixOverviewTbl returns. The tree runs from top to bottom through
 * backup and mail counters, request counts and charts, work order counts and charts, and finally
 * purchase order counts. Most value cells bind directly to DatabaseStatus fields. The overdue work
 * order cell runs its own counting subquery instead. Each chart is a separate browse Tbl over its
 * own schema table, shown as a browsette, and feature group arguments and attributes tie each
 * block to the request, work order, purchasing or service group.
 */
using System;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 : xyzzy {
		private sealed partial class DelayedTbls {
			/// <summary>
			/// Every call builds a fresh Tbl, because all nodes, arrays and nested Tbls are created
			/// inside the single return expression and nothing is cached. A new counter follows the
			/// existing pattern: a TblColumnNode bound to a Path.T.DatabaseStatus field with
			/// DCol.Normal, placed in the block for its area. In each TblMultiColumnNode the Key
			/// array names the columns, and each TblRowNode beneath it supplies one node per key,
			/// in the same order. Where a row has no value, TblLayoutNode.Empty fills the slot, as
			/// the work order Unassigned row does under Overdue. The email count alone carries
			/// Fmt.SetColor(Color.Red).
			/// </summary>
			internal Tbl TelvaLixOverviewTbl() {
				// The outer Tbl reads Schema.T.DatabaseStatus and carries a BTbl with no
				// arguments. Each nested chart Tbl below instead gets its own schema table, a TId,
				// a feature group attribute, and a BTbl whose custom list creator produces a
				// chart. In those Tbls the first list column is the category field, such as an
				// open date or a priority or status Code, and the fields after it are counts. The
				// overdue cell is a TblQueryValueNode whose scalar subquery selects CountRows over
				// rows that match CommonExpressions.OverdueWorkOrderExpression. Its value
				// therefore comes from a query rather than from a stored DatabaseStatus field like
				// its neighbours.
				return new Tbl(
					Schema.T.DatabaseStatus,
					TId.TelvaLixOverview,
					new Tbl.IAttr[] {
						new BTbl()
					},
					new TblLayoutNodeArray(
						new TblLayoutNode[] {
							TblContainerNode.New(
								new TblLayoutNode.ICtorArg[] {
									DCol.Normal
								},
								new TblLayoutNode[] {
									TblColumnNode.New(
										Path.T.DatabaseStatus.F.LastBackupDate,
										DCol.Normal
									),
									TblColumnNode.New(
										Path.T.DatabaseStatus.F.LastBackupFileName,
										DCol.Normal
									),
									TblColumnNode.New(
										Path.T.DatabaseStatus.F.NumEmailNeedingManualProcessing,
										DCol.Normal,
										new FeatureGroupArg(xyzzy.TelvaLixServiceGroup),
										Fmt.SetColor(Color.Red)
									)
								}
							),
							TblMultiColumnNode.New(
								new TblLayoutNode.ICtorArg[] {
									new FeatureGroupArg(xyzzy.RequestsGroup),
									DCol.Normal
								},
								new Key[] {
									StateContext.NewCode,
									StateContext.InProgressCode
								},
								new TblRowNode[] {
									TblRowNode.New(
										KB.TOc(TId.Request),
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumNewRequests,
												DCol.Normal
											),
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumInProgressRequests,
												DCol.Normal
											)
										}
									),
									TblRowNode.New(
										KB.K("Unassigned"),
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumUnAssignedNewRequests,
												DCol.Normal
											),
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumUnAssignedInProgressRequests,
												DCol.Normal
											)
										}
									)
								}
							),
							TblGroupNode.New(
								KB.K("Number of In Progress Requests by In Progress Date"),
								new TblLayoutNode.ICtorArg[] {
									DCol.Normal
								},
								new TblLayoutNode[] {
									TblColumnNode.NewBrowsette(
										new DelayedCreateTbl(
											new Tbl(
												Schema.T.ActiveRequestAgeHistogram,
												TId.InProgressRequestInProgressDateHistogram,
												new Tbl.IAttr[] {
													xyzzy.RequestsGroup,
													new BTbl(
														BTbl.SetCustomListCreator(
															delegate(BrowseLogic browseLogic, TypeInfo rowIdType) {
																// The delegate body runs when the browse list is
																// created, not when this Tbl is built. The cast to
																// CommonLogic is a direct cast, so a BrowseLogic of
																// any other type throws InvalidCastException here.
																// The style GroupAll combined with LegendShowSeries
																// differs from the plain GroupSeries used by the
																// priority and status charts. This is the only chart
																// in the layout whose style includes the legend
																// flag, and it has three count columns after
																// RequestOpenDate rather than one.
																UIChart chart = ((CommonLogic)browseLogic).CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.GroupAll | UIListStyles.LegendShowSeries);
																// DateTime.Today is midnight on the local clock, so
																// ToOADate yields a whole-number OLE Automation day
																// count with a zero fractional part. That value goes
																// to SetAxisXCrossing together with 0. Today is read
																// inside the delegate, so the value is taken each
																// time a chart is created. A chart that stays open
																// past midnight keeps the day on which it was
																// created until it is created again. The day also
																// follows the client machine's time zone, not any
																// server setting.
																chart.SetAxisXCrossing(0, DateTime.Today.ToOADate());
																// Returning the configured chart makes it the list
																// control for this histogram browsette. The other
																// chart creators return CreateChart's result
																// directly because they make no axis change. That is
																// why only this creator uses a block-bodied
																// anonymous delegate rather than an expression
																// lambda. Any further setup for this chart has to
																// come before this return.
																return chart;
															}
														),
														BTbl.ListColumn(
															Path.T.ActiveRequestAgeHistogram.F.RequestOpenDate
														),
														BTbl.ListColumn(
															Path.T.ActiveRequestAgeHistogram.F.UnconvertedCount
														),
														BTbl.ListColumn(
															Path.T.ActiveRequestAgeHistogram.F.ConvertedSomeIncompleteCount
														),
														BTbl.ListColumn(
															Path.T.ActiveRequestAgeHistogram.F.ConvertedAllCompleteCount
														)
													)
												},
												new TblLayoutNodeArray()
											)
										),
										DCol.Normal
									)
								}
							),
							TblContainerNode.New(
								new TblLayoutNode.ICtorArg[] {
									DCol.Normal
								},
								new TblLayoutNode[] {
									TblSectionNode.New(
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblGroupNode.New(
												KB.TOc(TId.InProgressRequestByPriority),
												new TblLayoutNode.ICtorArg[] {
													DCol.Normal
												},
												new TblLayoutNode[] {
													TblColumnNode.NewBrowsette(
														new DelayedCreateTbl(
															new Tbl(
																Schema.T.RequestCountsByPriority,
																TId.InProgressRequestByPriority,
																new Tbl.IAttr[] {
																	xyzzy.RequestsGroup,
																	new BTbl(
																		BTbl.SetCustomListCreator(
																			(BrowseLogic browseLogic, TypeInfo rowIdType) => ((CommonLogic)browseLogic).CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.GroupSeries)
																		),
																		BTbl.ListColumn(
																			Path.T.RequestCountsByPriority.F.RequestPriorityID.F.Code
																		),
																		BTbl.ListColumn(
																			Path.T.RequestCountsByPriority.F.RequestCount
																		)
																	)
																},
																new TblLayoutNodeArray()
															)
														),
														DCol.Normal
													)
												}
											)
										}
									),
									TblSectionNode.New(
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblGroupNode.New(
												KB.TOc(TId.InProgressRequestByStatus),
												new TblLayoutNode.ICtorArg[] {
													DCol.Normal
												},
												new TblLayoutNode[] {
													TblColumnNode.NewBrowsette(
														new DelayedCreateTbl(
															new Tbl(
																Schema.T.RequestCountsByStatus,
																TId.InProgressRequestByStatus,
																new Tbl.IAttr[] {
																	xyzzy.RequestsGroup,
																	new BTbl(
																		BTbl.SetCustomListCreator(
																			(BrowseLogic browseLogic, TypeInfo rowIdType) => ((CommonLogic)browseLogic).CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.GroupSeries)
																		),
																		BTbl.ListColumn(
																			Path.T.RequestCountsByStatus.F.RequestStateHistoryStatusID.F.Code
																		),
																		BTbl.ListColumn(
																			Path.T.RequestCountsByStatus.F.RequestCount
																		)
																	)
																},
																new TblLayoutNodeArray()
															)
														),
														DCol.Normal
													)
												}
											)
										}
									)
								}
							),
							TblMultiColumnNode.New(
								new TblLayoutNode.ICtorArg[] {
									new FeatureGroupArg(xyzzy.WorkOrdersGroup),
									DCol.Normal
								},
								new Key[] {
									StateContext.DraftCode,
									StateContext.OpenCode,
									StateContext.OverdueCode
								},
								new TblRowNode[] {
									TblRowNode.New(
										KB.TOc(TId.WorkOrder),
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumNewWorkOrders,
												DCol.Normal
											),
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumOpenWorkOrders,
												DCol.Normal
											),
											TblQueryValueNode.New(
												KB.K("Number Overdue Work Orders"),
												new TblQueryExpression(
													SqlExpression.ScalarSubquery(
														new SelectSpecification(
															null,
															new SqlExpression[] {
																SqlExpression.CountRows(
																	null
																)
															},
															CommonExpressions.OverdueWorkOrderExpression, null
														)
													)
												),
												DCol.Normal
											)
										}
									),
									TblRowNode.New(
										KB.K("Unassigned"),
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumUnAssignedNewWorkOrders,
												DCol.Normal
											),
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumUnAssignedOpenWorkOrders,
												DCol.Normal
											),
											TblLayoutNode.Empty(
												DCol.Normal
											)
										}
									)
								}
							),
							WorkOrdersByEndDateHistogramGroup(
								xyzzy.WorkOrdersGroup,
								Schema.T.WorkOrderEndDateHistogram,
								Path.T.WorkOrderEndDateHistogram.F.WorkEndDate,
								Path.T.WorkOrderEndDateHistogram.F.PMWorkOrderCount,
								Path.T.WorkOrderEndDateHistogram.F.CMWorkOrderCount,
								Path.T.WorkOrderEndDateHistogram.F.RequestedPMWorkOrderCount,
								Path.T.WorkOrderEndDateHistogram.F.RequestedCMWorkOrderCount
							),
							TblContainerNode.New(
								new TblLayoutNode.ICtorArg[] {
									DCol.Normal
								},
								new TblLayoutNode[] {
									TblSectionNode.New(
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblGroupNode.New(
												KB.TOc(TId.OpenWorkOrderbyPriority),
												new TblLayoutNode.ICtorArg[] {
													DCol.Normal
												},
												new TblLayoutNode[] {
													TblColumnNode.NewBrowsette(
														new DelayedCreateTbl(
															new Tbl(
																Schema.T.WorkOrderCountsByPriority,
																TId.OpenWorkOrderbyPriority,
																new Tbl.IAttr[] {
																	xyzzy.WorkOrdersGroup,
																	new BTbl(
																		BTbl.SetCustomListCreator(
																			(BrowseLogic browseLogic, TypeInfo rowIdType) => ((CommonLogic)browseLogic).CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.GroupSeries)
																		),
																		BTbl.ListColumn(
																			Path.T.WorkOrderCountsByPriority.F.WorkOrderPriorityID.F.Code
																		),
																		BTbl.ListColumn(
																			Path.T.WorkOrderCountsByPriority.F.WorkOrderCount
																		)
																	)
																},
																new TblLayoutNodeArray()
															)
														),
														DCol.Normal
													)
												}
											)
										}
									),
									TblSectionNode.New(
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblGroupNode.New(
												KB.TOc(TId.OpenWorkOrderbyStatus),
												new TblLayoutNode.ICtorArg[] {
													DCol.Normal
												},
												new TblLayoutNode[] {
													TblColumnNode.NewBrowsette(
														new DelayedCreateTbl(
															new Tbl(
																Schema.T.WorkOrderCountsByStatus,
																TId.OpenWorkOrderbyStatus,
																new Tbl.IAttr[] {
																	xyzzy.WorkOrdersGroup,
																	new BTbl(
																		BTbl.SetCustomListCreator(
																			(BrowseLogic browseLogic, TypeInfo rowIdType) => ((CommonLogic)browseLogic).CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.GroupSeries)
																		),
																		BTbl.ListColumn(
																			Path.T.WorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.F.Code
																		),
																		BTbl.ListColumn(
																			Path.T.WorkOrderCountsByStatus.F.WorkOrderCount
																		)
																	)
																},
																new TblLayoutNodeArray()
															)
														),
														DCol.Normal
													)
												}
											)
										}
									)
								}
							),
							TblMultiColumnNode.New(
								new TblLayoutNode.ICtorArg[] {
									new FeatureGroupArg(xyzzy.PurchasingGroup),
									DCol.Normal
								},
								new Key[] {
									StateContext.DraftCode,
									StateContext.IssuedCode
								},
								new TblRowNode[] {
									TblRowNode.New(
										KB.TOc(TId.PurchaseOrder),
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumDraftPurchaseOrders,
												DCol.Normal
											),
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumIssuedPurchaseOrders,
												DCol.Normal
											)
										}
									),
									TblRowNode.New(
										KB.K("Unassigned"),
										new TblLayoutNode.ICtorArg[] {
											DCol.Normal
										},
										new TblLayoutNode[] {
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumUnAssignedDraftPurchaseOrders,
												DCol.Normal
											),
											TblColumnNode.New(
												Path.T.DatabaseStatus.F.NumUnAssignedIssuedPurchaseOrders,
												DCol.Normal
											)
										}
									)
								}
							)
						}
					)
				);
			}
		}
	}
}
