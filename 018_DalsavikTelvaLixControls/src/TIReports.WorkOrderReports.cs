using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Controls.Reports;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;
using static Dalsavik.TelvaLix.Database.dsMB.PathClass;
using static Dalsavik.Libraries.Presentation.ReportViewLogic;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports : TIGeneralMB3 {
		#region Collected report configurations
		#region Work Order-related Reports
		#region Work Order-related Bases
		/// <summary>
		/// Build a work order summary for a particular work order.
		/// </summary>
		/// <param name="title">The title to be used for the report.</param>
		/// <param name="WO">The path to the WorkOrder record which specifies the report subject WorkOrder.</param>
		/// <param name="fieldSelect">Indicate the reason for building the report; this field will be used if it matters (for alternate report calls).</param>
		/// <param name="assignee">The path to the WorkOrderAssignee record to group by, or null for no assignee grouping.</param>
		/// <returns></returns>
		private static Tbl WOSummaryBase(Tbl.TblIdentification title, PathToWorkOrderRow WO, FieldSelect fieldSelect, PathToWorkOrderAssigneeRow assignee = null) {
			// This value is computed but not used anywhere below.
			var workOrderID = WO.F.Id.L.WorkOrderExtras.WorkOrderID;
			// Build and collect the "row filtering" attributes to be added to the page.
			var reportRtblArgs = new List<RTblBase.ICtorArg>() {
				RTblBase.SetAllowSummaryFormat(true),
				RTblBase.SetDualLayoutDefault(true),
				RTblBase.SetPreferWidePage(true),
				RTblBase.SetPrimaryRecord(WO),
				fieldSelect == ShowForMaintenanceHistory ? RTblBase.SetGrouping(WO.F.UnitLocationID.F.RelativeLocationID.F.UnitID.F.Id) : null,
				fieldSelect == ShowForMaintenanceHistory ? RTblBase.SetFilter(new SqlExpression(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.FilterAsClosed)) : null,
				fieldSelect == ShowForOverdueWorkOrder ? RTblBase.SetSortingGrouping(new SortingGrouping(
					SqlExpression.CustomLeafNode(TIGeneralMB3.OverdueLabelKey, ObjectTypeInfo.Universe),
					SortingGrouping.Orderings.Descending,
					false, false, false, false, false, false, false)) : null,
				fieldSelect == ShowForOverdueWorkOrder ? RTblBase.SetFilter(CommonExpressions.OverdueWorkOrderExpression, KB.K("Non Overdue WorkOrders"), true
				, null
				) : null,
				assignee == null ? null : RTblBase.SetGrouping(assignee.F.ContactID),
			};
			// Copy the base arguments so the assignee-only settings are appended after them; null
			// entries for unused options are carried along in both lists.
			var argList = new List<RTblBase.ICtorArg>(reportRtblArgs);
			if (assignee != null) {
				// With assignee grouping the report only needs the record count, so search
				// prefixing is turned off.
				argList.Add(RTblBase.SetNoSearchPrefixing()); // No need to search - we just want the quantity of records
				// The assignee grouping footers count records, so each footer aggregate requires
				// the WorkOrderAssignee row to stay constant within its group.
				argList.Add(RTblBase.SetRequiredInvariantForFooterAggregates(assignee)); //We are grouping so we specify that the WorkOrderAssignee is "invariant for footer aggregates"
			}
			// The argument array is complete at this point; settings added after this call would
			// not reach the report table.
			var rtbl = TblDrivenReportRtbl(argList.ToArray());
			// Build the column layout
			TIReports.ColumnBuilder columns = TIReports.ColumnBuilder.New(WO, WorkOrderColumns(WO, fieldSelect)); // Work Order section
			// Assignee contact and user columns are appended only when grouping by assignee,
			// matching the ContactID grouping added above.
			if (assignee != null) {
				columns.Concat(ContactColumns(assignee.F.ContactID, ShowXIDBold), UserColumnsForContact(assignee.F.ContactID.L.User.ContactID));
			}
			// Compose the final result
			return new Tbl(WO.Table, title, new Tbl.IAttr[] { xyzzy.WorkOrdersGroup, CommonTblAttrs.ViewCostsDefinedBySchema, rtbl }, columns.LayoutArray());
		}

		/// <summary>
		/// A easy routine to wrap the standard WOCost chart base settings.
		/// </summary>
		/// <param name="title">The title key to be used for the report.</param>
		/// <param name="reportBuilder">A method or lambda expression used to create the object for viewing this report.</param>
		/// <param name="intervalAttribute">The X axis interval for the chart</param>
		/// <param name="filterAttribute">Any filter on the report output</param>
		/// <returns></returns>
		private static Tbl WOChartBase(Tbl.TblIdentification title, RTbl.BuildReportObjectDelegate reportBuilder, RTblBase.ICtorArg intervalAttribute = null, RTblBase.ICtorArg filterAttribute = null, bool defaultGroupByUnit = false) {
			return GenericChartBase(Schema.T.WorkOrder, xyzzy.WorkOrdersGroup, title, reportBuilder,
				TIReports.ColumnBuilder.New(Path.T.WorkOrder,
					WorkOrderColumns(Path.T.WorkOrder)
				).LayoutArray(),

				new RTblBase.ICtorArg[] {
					filterAttribute, intervalAttribute,
					defaultGroupByUnit ? RTblBase.SetGrouping(Path.T.WorkOrder.F.UnitLocationID.F.RelativeLocationID.F.UnitID.F.Id) : null
				}
			);
		}
		/// <summary>
		/// When no grouping path is given, the chart falls back to grouping by the work order unit
		/// so the counts are still split up.
		/// </summary>
		private static Tbl WOChartCountBase(Tbl.TblIdentification title, DBI_Path groupingPath, IntervalSettings? groupingInterval) {
			return WOChartBase(title, (r, logic) => {
				return new WOChartCountBase(r, logic, groupingPath);
			}, intervalAttribute: RTblBase.SetChartIntervalGrouping(groupingInterval),
			defaultGroupByUnit: groupingPath == null);
		}

		/// <summary>
		/// Duration charts always group by unit and scale the value axis by the interval; the
		/// filter is applied as given, so a null filter adds no restriction here.
		/// </summary>
		private static Tbl WOChartDurationBase(Tbl.TblIdentification title, TblLeafNode valueNode, Function aggregateFunction, IntervalSettings intervalValueScaling, SqlExpression filter) {
			return WOChartBase(title, (r, logic) => {
				return new WOChartDurationBase(r, logic, valueNode, aggregateFunction);
			}, intervalAttribute: RTblBase.SetChartIntervalValueScaling(intervalValueScaling), filterAttribute: RTblBase.SetFilter(filter), defaultGroupByUnit: true);
		}

		/// <summary>
		/// An easy routine to wrap the standard WOResource T Table attributes and ReportViewerControl.
		/// </summary>
		/// <param name="title">The title key to be used for the report.</param>
		/// <param name="governingFeatureGroup">The FeatureGroup controlling reports of this nature</param>
		/// <param name="reportBuilder">A method or lambda expression used to create the object for viewing this report.</param>
		/// <param name="preventResourceCategoryGrouping">True if we don't want the standard (MB4) Resource Category grouping (WorkOrderResource-by-Machine, WorkOrderResource-by-Person, ...).</param>
		/// <param name="recordTypeFilterExpr">The filter to use for filtering this report to the correct group.</param>
		/// <param name="intervalScaling">How long an interval does each increase in the chart axis represent. null for no interval.</param>
		/// <param name="rights">TableOperation Rights that the current user must possess to view this report.</param>
		/// <param name="resourceFilter">A column to replace the first column value which appears under the resource field.</param>
		/// <returns>A chart object derived from @n the parameters passed into the method.</returns>
		private static Tbl WOResourceChartBase(Tbl.TblIdentification title, FeatureGroup governingFeatureGroup, RTbl.BuildReportObjectDelegate reportBuilder,
			bool preventResourceCategoryGrouping, SqlExpression recordTypeFilterExpr, IntervalSettings? intervalScaling = null,
			IEnumerable<Right> rights = null, TblLayoutNode resourceFilter = null) {
			// Use Paths that match the ReportRowSelection query one way or the other.
			PathToWorkOrderFormReportRow.FAccessor table = Path.T.WorkOrderFormReport.F; // The Detail record type table
			PathToWorkOrderLink WO = table.WorkOrderID; // The WorkOrder the detail record type points to
			// Evaluated only for the path it builds; the result is discarded, so the report's
			// paths reach WorkOrderExtras the same way the row selection does.
			_ = table.WorkOrderID.L.WorkOrderExtras.WorkOrderID;
			// Build the category of the multiple source query.
			var classifier = WOReportResourceDemandCategoryClassifier(table.DemandID.F);

			var tblAttributes = new List<Tbl.IAttr>();
			tblAttributes.Add(governingFeatureGroup); // Require the governing Feature.
			tblAttributes.Add(CommonTblAttrs.ViewCostsDefinedBySchema);
			tblAttributes.Add(
				new RTbl(reportBuilder, typeof(ReportViewerControl),
					RTblBase.SetAllowSummaryFormat(false),
					RTblBase.SetFilter(recordTypeFilterExpr),
					RTblBase.SetChartIntervalValueScaling(intervalScaling)
				)
			);
			// Each listed right adds its own attribute, so cost viewing also needs that table
			// operation; a null or empty list adds none.
			if (rights != null)
				foreach (var right in rights)
					tblAttributes.Add(new ViewCostPermissionImpliesTablePermissionsTbl(right, TableOperationRightsGroup.TableOperation.View));

			// Build the analysis variance report layout
			var resultColumns = new List<TblLayoutNode>();
			// The Work Order section comes first, and the Resource group follows it in the final
			// layout.
			resultColumns.Add(WorkOrderColumns(WO).AsTblGroup()); // Work Order section.

			// Collect the columns for the resource group.
			var tempColumns = new List<TblLayoutNode>();

			// An optional resource column goes in front of the dates, so it is the first column
			// under Resource.
			if (resourceFilter != null)
				tempColumns.Add(resourceFilter);

			tempColumns.Add(DateHHMMColumnNode(table.AccountingTransactionID.F.EntryDate));
			tempColumns.Add(DateHHMMColumnNode(table.AccountingTransactionID.F.EffectiveDate));
			// Resource Type comes from the demand classifier; user grouping on it is switched off
			// only when the standard category grouping is unwanted.
			tempColumns.Add(TblServerExprNode.New(KB.K("Resource Type"),
				classifier.RecordTypeExpression, Fmt.SetEnumText(classifier.EnumValueProvider),
				preventResourceCategoryGrouping ? RFmt.SetAllowUserGrouping(false) : null));
			// Both cost center codes carry the accounting feature argument, so they depend on that
			// feature.
			tempColumns.Add(TblColumnNode.New(table.AccountingTransactionID.F.FromCostCenterID.F.Code, AccountingFeatureArg));
			tempColumns.Add(TblColumnNode.New(table.AccountingTransactionID.F.ToCostCenterID.F.Code, AccountingFeatureArg));
			resultColumns.Add(TblGroupNode.New(KB.K("Resource"), NoAttr, tempColumns.ToArray()));

			// Build and return the standard Resource report
			return new Tbl(Schema.T.WorkOrderFormReport, title, tblAttributes.ToArray(),
				new TblLayoutNodeArray(resultColumns.ToArray()));
		}


		private static Tbl WOResourceCostChartBase(Tbl.TblIdentification title, FeatureGroup governingFeatureGroup,
			bool preventResourceCategoryGrouping, SqlExpression recordTypeFilterExpr, TblLeafNode grouping, IEnumerable<Right> rights = null,
			TblLayoutNode resourceFilter = null) {
			// The cost chart compares the demand's estimated cost against the actual transaction
			// cost, grouped by the given leaf node.
			return WOResourceChartBase(title, governingFeatureGroup, (r, logic) => {
				return new WOResourceChartBase(r, logic, KB.K("Work Order Resource Costs"), new SqlExpression(Path.T.WorkOrderFormReport.F.DemandID.F.CostEstimate), new SqlExpression(Path.T.WorkOrderFormReport.F.AccountingTransactionID.F.Cost),
					grouping);
			}, preventResourceCategoryGrouping, recordTypeFilterExpr, rights: rights, resourceFilter: resourceFilter);
		}

		/// <summary>
		/// Labour-time chart: demand quantity is compared with actual quantity, with the value axis
		/// scaled as time.
		/// </summary>
		private static Tbl WOResourceTimeChartBase(Tbl.TblIdentification title, FeatureGroup governingFeatureGroup,
			bool preventResourceCategoryGrouping, SqlExpression recordTypeFilterExpr, TblLeafNode grouping, IEnumerable<Right> rights = null,
			TblLayoutNode resourceFilter = null) {
			return WOResourceChartBase(title, governingFeatureGroup, (r, logic) => {
				// Coalesce takes the first non-null quantity; each demand or transaction row fills
				// only one of the inside, outside or PO labour links.
				return new WOResourceChartBase(r, logic, KB.K("Work Order Labor Time"),
					SqlExpression.Coalesce(new SqlExpression(Path.T.WorkOrderFormReport.F.DemandID.F.DemandLaborInsideID.F.Quantity)
					, new SqlExpression(Path.T.WorkOrderFormReport.F.DemandID.F.DemandLaborOutsideID.F.Quantity)
					)
					, SqlExpression.Coalesce(new SqlExpression(Path.T.WorkOrderFormReport.F.AccountingTransactionID.F.ActualLaborInsideID.F.Quantity)
					, new SqlExpression(Path.T.WorkOrderFormReport.F.AccountingTransactionID.F.ActualLaborOutsideNonPOID.F.Quantity)
					, new SqlExpression(Path.T.WorkOrderFormReport.F.AccountingTransactionID.F.ActualLaborOutsidePOID.F.Quantity)
					),
					grouping);
			}, preventResourceCategoryGrouping, recordTypeFilterExpr, IntervalSettings.Hours, rights, resourceFilter: resourceFilter);
		}
		#region ChargebackColumns
		/// <summary>
		/// Accepts a link path and delegates to the row-path overload with the same effect.
		/// </summary>
		private static ColumnBuilder ChargebackColumns(PathToChargebackLink CB, FieldSelect effect = null) {
			return ChargebackColumns(CB.PathToReferencedRow, effect);
		}

		private static ColumnBuilder ChargebackColumns(PathToChargebackRow CB, FieldSelect effect = null) {
			FieldSelect requestorOption = null;
			FieldSelect unitOption = null;
			// Without either chargeback effect, both options stay null and the contact and unit
			// columns use their defaults.
			if (effect == ShowForChargeback) {
				// We need wider column display for the entire report
				requestorOption = ShowContactBusPhoneEmail;
				// For each unit string in the report, we want to show the full address as defined in the address records related to the units location containing unit
				unitOption = ShowUnitAndContainingUnitAndUnitAddress;
			} else if (effect == ShowForChargebackSummary) {
				// The summary keeps contact and unit columns short by showing only their
				// identifiers.
				requestorOption = ShowXID;
				unitOption = ShowXID;
			}
			// Work order columns form the left section, chargeback and billing details the right,
			// and Comment spans multi-line rows, shown only for the full chargeback report.
			return ColumnBuilder.New(CB)
				.ColumnSection(TabularReport.LeftColumnFmtId,
					WorkOrderColumns(CB.F.WorkOrderID, FieldSelectMethods.XIDIfOneOf(effect, ShowForChargeback, ShowForChargebackSummary, ShowXID), excludeUnits: true)
				)
				.ColumnSection(TabularReport.RightColumnFmtId,
					TblColumnNode.New(CB.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowForChargeback, ShowForChargebackSummary, ShowXID)),
					ContactColumns(CB.F.BillableRequestorID.F.ContactID, requestorOption),
					UnitColumns(CB.F.WorkOrderID.F.UnitLocationID, unitOption),
					TblColumnNode.New(CB.F.TotalCost, Fmt.SetHorizontalAlignment(System.Drawing.StringAlignment.Far), FooterAggregateCol.Sum(), FooterAggregateCol.Average(), FieldSelectMethods.ShowIfOneOf(effect, ShowForChargebackSummary))
				)
				.ColumnSection(TabularReport.MultiLineRowsFmtId,
					TblColumnNode.New(CB.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowForChargeback))
				);
		}
		#endregion ChargebackColumns
		#endregion Work Order-related Bases
		#endregion Work Order-related Reports
		#endregion Build Reports
	}
}
