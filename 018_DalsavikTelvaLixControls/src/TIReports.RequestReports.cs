/*
 * Builds report definitions (Tbl objects) and reusable column sets for requests, schedules, units
 * and request charts. Column helpers return ColumnBuilder objects whose columns are shown or
 * hidden by a FieldSelect effect. The Tbl builders first collect RTbl constructor arguments in a
 * list, then wrap them in an RTbl with a delegate that creates the actual report object from a
 * Report and a ReportViewLogic. The request chart builders all go through RequestChartBase into
 * GenericChartBase, which adds the restrictions every chart shares.
 */
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.RDL2010;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.TelvaLix.Controls.Reports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Text strings used for pre-defined reports, and shortcuts for reports that need to be fleshed out around a common core.
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
		#region Tbls and Reports		
		/// <summary>
		/// Combines code/description columns, a Cost column with a footer sum, and the cost center
		/// columns. The Cost column is shown only when the effect is ShowAll or ShowXIDAndCost.
		/// </summary>
		private static ColumnBuilder MiscellaneousWorkOrderCostColumns(dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow item, FieldSelect effect = null) {
			return ColumnBuilder.New(item,
				TIReports.CodeDescColumnBuilder.New(item, effect),
				TblColumnNode.New(item.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXIDAndCost), FooterAggregateCol.Sum()),
				TIReports.CostCenterColumns(item.F.CostCenterID)
			);
		}
		/// <summary>
		/// Returns ColumnBuilder containing a column showing the days that a schedule is activated, as a string of day letters.
		/// </summary>
		private static ColumnBuilder AllowDays(dsMB.PathClass.PathToScheduleRow Schedule) {
			// The seven flags are listed Monday to Sunday. The calculation below pairs them with
			// DayLetter by position, so this order decides which letter stands for which day.
			TblQueryExpression Monday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableMonday));
			TblQueryExpression Tuesday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableTuesday));
			TblQueryExpression Wednesday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableWednesday));
			TblQueryExpression Thursday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableThursday));
			TblQueryExpression Friday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableFriday));
			TblQueryExpression Saturday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableSaturday));
			TblQueryExpression Sunday = new TblQueryExpression(new SqlExpression(Schedule.F.EnableSunday));
			// Zip pairs each boolean flag with the DayLetter entry at the same position. A true
			// flag gives that letter and a false one gives '_'. For example, if only Monday and
			// Friday are enabled, the result is the first letter, three underscores, the fifth
			// letter and two underscores. Zip stops at the shorter sequence, so DayLetter needs at
			// least seven entries to fill all seven characters.
			TblQueryCalculation allowDayCode = new TblQueryCalculation(
				delegate (object[] values) { return new string(values.Zip(DayLetter, (a, b) => (bool)a ? b : '_').ToArray()); },
				new StringTypeInfo(7, 7, 0, true, true, false),
				new TblQueryValue[] { Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday });

			// A monospace font keeps each day's letter in the same column from row to row. The
			// column is shown in details by default.
			return ColumnBuilder.New(Schedule,
				TblQueryValueNode.New(TIReports.SameKeyContextAs.K(KB.K("Allow Days"), Schedule),
					allowDayCode, Fmt.SetMonospace(true), DefaultShowInDetailsCol.Show()
				)
			);
		}
		/// <summary>
		/// Returns ColumnBuilder for all schedule/maintenance timing columns for the given Schedule.
		/// </summary>
		private static ColumnBuilder ScheduleColumns(dsMB.PathClass.PathToScheduleLink Schedule, FieldSelect effect = null) {
			// Follows the link to the Schedule row and delegates to the row overload.
			return ScheduleColumns(Schedule.PathToReferencedRow, effect);
		}
		/// <summary>
		/// Returns ColumnBuilder for all schedule/maintenance timing columns for the given Schedule.
		/// </summary>
		private static ColumnBuilder ScheduleColumns(dsMB.PathClass.PathToScheduleRow Schedule, FieldSelect effect = null) {
			// Season dates and inhibit columns use this effect, so they are visible only when the
			// caller's effect is ShowMaintenanceTiming.
			var timingEffect = FieldSelectMethods.ShowIfOneOf(effect, ShowMaintenanceTiming);
			// The left section always has code/description: all of it under ShowMaintenanceTiming,
			// otherwise only the XID. In the right section, ShowMaintenanceTiming gives the single
			// compact Allow Days column. Any other effect gives the seven individual enable flags,
			// each marked ShowNever. The three inhibit columns display their values as text
			// through DeferInhibitEnumText.
			return ColumnBuilder.New(Schedule).
				ColumnSection(TabularReport.LeftColumnFmtId,
					TIReports.CodeDescColumnBuilder.New(Schedule, effect == ShowMaintenanceTiming ? TIReports.ShowAll : TIReports.ShowXID),
					TblQueryValueNode.New(Schedule.F.SeasonStart.Key(), RDLReport.DateInYearFormatter(Schedule.F.SeasonStart),
						timingEffect
					),
					TblQueryValueNode.New(Schedule.F.SeasonEnd.Key(), RDLReport.DateInYearFormatter(Schedule.F.SeasonEnd),
						timingEffect
					)
				).
				ColumnSection(TabularReport.RightColumnFmtId,
					effect == ShowMaintenanceTiming
					? AllowDays(Schedule)
					: TIReports.ColumnBuilder.New(Schedule,
						TblColumnNode.New(Schedule.F.EnableMonday, TIReports.FieldSelect.ShowNever),
						TblColumnNode.New(Schedule.F.EnableTuesday, TIReports.FieldSelect.ShowNever),
						TblColumnNode.New(Schedule.F.EnableWednesday, TIReports.FieldSelect.ShowNever),
						TblColumnNode.New(Schedule.F.EnableThursday, TIReports.FieldSelect.ShowNever),
						TblColumnNode.New(Schedule.F.EnableFriday, TIReports.FieldSelect.ShowNever),
						TblColumnNode.New(Schedule.F.EnableSaturday, TIReports.FieldSelect.ShowNever),
						TblColumnNode.New(Schedule.F.EnableSunday, TIReports.FieldSelect.ShowNever)
					),
					TblColumnNode.New(Schedule.F.InhibitIfOverdue, Fmt.SetEnumText(TISchedule.DeferInhibitEnumText), timingEffect),
					TblColumnNode.New(Schedule.F.InhibitSeason, Fmt.SetEnumText(TISchedule.DeferInhibitEnumText), timingEffect),
					TblColumnNode.New(Schedule.F.InhibitWeek, Fmt.SetEnumText(TISchedule.DeferInhibitEnumText), timingEffect)
				);
		}
		/// <summary>
		/// Every chart gets a wide page and loses user field selection and user sorting, on top of
		/// the caller's attributes. The feature group, the cost-viewing rule and the RTbl become
		/// the Tbl attributes, and resourceFilters become its layout nodes.
		/// </summary>
		private static Tbl GenericChartBase(
			DBI_Table rootTable,
			FeatureGroup featureGroup,
			Tbl.TblIdentification title,
			RTbl.BuildReportObjectDelegate reportBuilder,
			TblLayoutNodeArray resourceFilters,
			params RTblBase.ICtorArg[] additionalRTblAttrs) {
			// Copying into a new list leaves the caller's params array untouched. Null entries
			// passed by RequestChartBase are copied as they are.
			var rtblAttrs = new List<RTblBase.ICtorArg>(additionalRTblAttrs);
			rtblAttrs.Add(RTblBase.SetPreferWidePage(true));
			rtblAttrs.Add(RTblBase.SetNoUserFieldSelectionAllowed());
			rtblAttrs.Add(RTblBase.SetNoUserSortingAllowed());
			return new Tbl(rootTable,
				title,
				new Tbl.IAttr[]{
					featureGroup,
					CommonTblAttrs.ViewCostsDefinedBySchema,
					new RTbl(reportBuilder, typeof(ReportViewerControl), rtblAttrs.ToArray())},
				resourceFilters);
		}
		/// <summary>
		/// Returns the parent/child information that shows state history information for the given state history
		/// </summary>
		private static RTblBase.ICtorArg RequestStateHistoryChildDefinition(dsMB.PathClass.PathToRequestStateHistoryRow RSH, IEnumerable<TblLeafNode> customGrouping = null) {
			// Joins each request row with its state history children. The children use the
			// duration columns under ShowStateHistory, and EffectiveDate is passed as the single
			// child path. customGrouping may be null.
			return RTblBase.SetParentChildInformation(StateHistoryKey, RTblBase.ColumnsRowType.JoinWithChildren, null,
				RequestStateHistoryWithDurationColumns(RSH, ShowStateHistory).LayoutArray(),
				customGrouping,
				new DBI_Path[] { RSH.F.EffectiveDate });
		}
		/// <summary>
		/// Returns a Tbl for a paper form or a history report about the given request.
		/// </summary>
		private static Tbl RequestHistoryOrFormTbl(Tbl.TblIdentification title, bool formLayout, dsMB.PathClass.PathToRequestReportRow RFR, dsMB.PathClass.PathToRequestAssigneeRow assignee = null, bool singleRecord = false, SqlExpression filter = null) {
			// The Request row and its RequestExtras are both reached through the report row's
			// RequestID link.
			dsMB.PathClass.PathToRequestLink R = RFR.F.RequestID;
			var Request = R.PathToReferencedRow;
			var Extras = R.L.RequestExtras.RequestID;
			// The record header puts a hidden barcode image of the request number beside the plain
			// number. With an assignee, state history is grouped by the assignee's contact and
			// then by request number; without one, by request number only.
			List<RTblBase.ICtorArg> tblCtorArgs = new List<RTblBase.ICtorArg>(new RTblBase.ICtorArg[] {
				RTblBase.SetReportCaptionText(title.Compose(FormReportCaption)),
				RTblBase.SetReportTitle(title.Compose(FormReportTitle)),
				RTblBase.SetRecordHeader(null,
					TblQueryValueNode.New(null, ValueAsBarcode(Request.F.Number, false),
						Fmt.SetUsage(DBI_Value.UsageType.Image),
						FieldSelect.ShowNever
					),
					TblQueryValueNode.New(null, new TblQueryPath(Request.F.Number))
				),
				RTbl.IncludeBarCodeSymbologyControl(),
				RTblBase.SetAllowSummaryFormat(false),
				RTblBase.SetPrimaryRecord(Request, Request.F.Number),
				RequestStateHistoryChildDefinition(RFR.F.RequestStateHistoryID.PathToReferencedRow,
					assignee != null ? new TblLeafNode[] {
						TblColumnNode.New(assignee.F.ContactID),
						TblColumnNode.New(Request.F.Number) } : new TblLeafNode[] {
						TblColumnNode.New(Request.F.Number) })
			});

			// The filter is optional; with none, no filter argument is added.
			if (filter != null) {
				tblCtorArgs.Add(RTblBase.SetFilter(filter));
			}

			// A single-record report cannot be refiltered or re-sorted by the user.
			if (singleRecord) {
				tblCtorArgs.Add(RTblBase.SetNoUserFilteringAllowed());
				tblCtorArgs.Add(RTblBase.SetNoUserSortingAllowed());
			}

			// Forms have fixed grouping. History reports start a new page per record by default
			// instead.
			if (formLayout) {
				tblCtorArgs.Add(RTblBase.SetNoUserGroupingAllowed());
			}
			else {
				tblCtorArgs.Add(RTblBase.SetPageBreakDefault(true));
			}

			// With an assignee, footer aggregates require the assignee to stay invariant, and
			// search prefixing is turned off.
			if (assignee != null) {
				tblCtorArgs.Add(RTblBase.SetNoSearchPrefixing());
				tblCtorArgs.Add(RTblBase.SetRequiredInvariantForFooterAggregates(assignee));
			}

			List<Tbl.IAttr> tblAttrs = new List<Tbl.IAttr>() {
				xyzzy.RequestsGroup,
				CommonTblAttrs.ViewCostsDefinedBySchema
			};
			// Both branches pass the same tblCtorArgs, so every conditional argument must be added
			// before this point. Only the report class created by the delegate differs.
			if (formLayout) {
				tblAttrs.Add(new RTbl(
					delegate (Report r, ReportViewLogic logic) {
						return new TelvaLixFormReport(r, logic);
					}, typeof(ReportViewerControl), tblCtorArgs.ToArray()));
			}
			else {
				tblAttrs.Add(new RTbl(
					delegate (Report r, ReportViewLogic logic) {
						return new TblDrivenDynamicColumnsReport(r, logic);
					}, typeof(ReportViewerControl), tblCtorArgs.ToArray())
				);
			}

			// Assignee contact columns (XID in bold) and the matching user columns fill the right
			// section before the request columns are appended.
			ColumnBuilder cols = ColumnBuilder.New(Request);
			if (assignee != null) {
				cols.ColumnSection(TabularReport.RightColumnFmtId, ContactColumns(assignee.F.ContactID,
					TIReports.ShowXIDBold), TIReports.UserColumnsForContact(assignee.F.ContactID.L.User.ContactID));
			}
			cols.Concat(RequestColumns(Request, Extras, ShowForRequest));

			// Only the form layout gets the action that clears the select-for-print flag.
			List<TblActionNode> actionNodes = new List<TblActionNode>();
			if (formLayout) {
				actionNodes.Add(TIReports.ClearSelectForPrintCommand(Request.F.SelectPrintFlag, R));
			}
			return new Tbl(Request.Table, title,
				tblAttrs.ToArray(),
				cols.LayoutArray(), actionNodes.ToArray());
		}
		/// <summary>
		/// Chart filters come from the full request column set. Omitted interval or filter
		/// attributes are passed as null. Grouping by requestor is added only when requested.
		/// </summary>
		private static Tbl RequestChartBase(Tbl.TblIdentification title, RTbl.BuildReportObjectDelegate reportBuilder, RTblBase.ICtorArg intervalAttribute = null, RTblBase.ICtorArg filterAttribute = null, bool defaultGroupByRequestor = false) {
			return GenericChartBase(
				dsMB.Schema.T.Request,
				xyzzy.RequestsGroup,
				title,
				reportBuilder,
				TIReports.ColumnBuilder.New(dsMB.Path.T.Request, RequestColumns(dsMB.Path.T.Request, dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID)).LayoutArray(),
				intervalAttribute,
				filterAttribute,
				defaultGroupByRequestor ? RTblBase.SetGrouping(dsMB.Path.T.Request.F.RequestorID) : null);
		}
		/// <summary>
		/// Charts without a grouping path are grouped by requestor by default; charts with one are
		/// not.
		/// </summary>
		private static Tbl RequestChartCountBase(Tbl.TblIdentification title, DBI_Path groupingPath, ReportViewLogic.IntervalSettings? groupingInterval) {
			return RequestChartBase(title,
				delegate (Libraries.RDL2010.Report r, ReportViewLogic logic) {
					return new RequestChartCountBase(r, logic, groupingPath);
				},
				RTblBase.SetChartIntervalGrouping(groupingInterval),
				null,
				groupingPath == null);
		}
		/// <summary>
		/// Duration charts always group by requestor, scale values by the given interval and apply
		/// the filter.
		/// </summary>
		private static Tbl RequestChartDurationBase(Tbl.TblIdentification title, TblLeafNode valueNode, Function aggregateFunction, ReportViewLogic.IntervalSettings intervalValueScaling, SqlExpression filter) {
			return RequestChartBase(title,
				delegate (Libraries.RDL2010.Report r, ReportViewLogic logic) {
					return new RequestChartDurationBase(r, logic, valueNode, aggregateFunction);
				},
				RTblBase.SetChartIntervalValueScaling(intervalValueScaling),
				RTblBase.SetFilter(filter),
				true);
		}
		/// <summary>
		/// Returns a Tbl set for a Unit (Summary) report
		/// </summary>
		internal static DelayedCreateTbl UnitReportOrSummary(bool summary) {
			// The Tbl is built only when the DelayedCreateTbl invokes its delegate. The summary
			// flag switches the identification, summary format, dual layout, wide page and column
			// effect. Rows are always grouped by the code of the containing location.
			return new DelayedCreateTbl(
						delegate () {
							return new Tbl(dsMB.Schema.T.Unit,
								summary ? TId.Unit.ReportSummary : TId.Unit,
								new Tbl.IAttr[] {
									xyzzy.UnitsDependentGroup,
									CommonTblAttrs.ViewCostsDefinedBySchema,
									TblDrivenReportRtbl(
										RTbl.IncludeBarCodeSymbologyControl(),
										RTblBase.SetAllowSummaryFormat(summary),
										RTblBase.SetDualLayoutDefault(summary),
										RTblBase.SetPreferWidePage(summary),
										RTblBase.SetGrouping(dsMB.Path.T.Unit.F.RelativeLocationID.F.ContainingLocationID.F.Code)
									)
								},
								ColumnBuilder.New(dsMB.Path.T.Unit,
									UnitColumns(dsMB.Path.T.Unit.F.RelativeLocationID.F.LocationID, summary ? TIReports.ShowForUnitSummary : TIReports.ShowForUnit),
									TblColumnNode.New(dsMB.Path.T.Unit.F.Id.L.UnitReport.UnitID.F.UnitSpecification),
									TblColumnNode.New(dsMB.Path.T.Unit.F.Id.L.UnitReport.UnitID.F.UnitAttachment)
								).LayoutArray()
							);
						}
					);
		}
		/// <summary>
		/// Follows the link to the ServiceContract row and delegates to the row overload.
		/// </summary>
		private static ColumnBuilder ServiceContractColumns(dsMB.PathClass.PathToServiceContractLink ServiceContract, FieldSelect effect = null) {
			return ServiceContractColumns(ServiceContract.PathToReferencedRow, effect);
		}
		#endregion
	}
}
