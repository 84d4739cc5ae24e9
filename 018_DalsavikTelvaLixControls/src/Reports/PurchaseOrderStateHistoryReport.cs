/*
 * Lays out a state history report for purchase orders on a dynamic-columns base. The constructor
 * sets the purchase order number as primary record key, then calls BasicRDLLayout to build the
 * header tables and the subject. The setupColumns override defines one row per history entry,
 * groups rows by purchase order number and sorts them by history date ascending, so each order's
 * changes read oldest first.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using static Dalsavik.Libraries.RDLReports.TabularReport;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using RDL2010 = Dalsavik.Libraries.RDL2010;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class PurchaseOrderStateHistoryReport : DynamicColumnsReport {
		public PurchaseOrderStateHistoryReport(RDL2010.Report r, ReportViewLogic logic)
			: base(r, logic) {
			PrimaryRecordKey = Field<Expression>(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderNumber);
			PrimaryRecordName = KB.K("Purchase Order");
			BasicRDLLayout();
		}

		public override void BasicRDLLayout() {
			// Dates, vendor, ship-to and cost center appear before each inner group. Vendor and
			// cost center are struck out when their Hidden flags are set.
			createInfoTable(InnerGrouping.Before);
			leftInfoTable.AddRow(KB.K("Date"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderEffectiveDate).SetAlignment(TextAlignment.Right);
			leftInfoTable.AddRow(KB.K("Required By Date"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderRequiredByDate).SetAlignment(TextAlignment.Right);
			rightInfoTable.AddRow(KB.K("Vendor"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderVendor).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorHidden);
			rightInfoTable.AddRow(KB.K("Ship To"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderShipToLocation);
			rightInfoTable.AddRow(KB.K("Accounts Payable Cost Center"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderAPCostCenter).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderAPCostCenterHidden);
			// Subject goes before the outer group rather than the inner one, so it sits at a
			// different grouping level than the info tables.
			addLabelValuePair(OuterGrouping.Before, KB.K("Subject"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderSubject, null, 20);
		}
		protected override void setupColumns() {
			// Widths add to 120 (20 + 25 + 3 × 12.5 + 37.5), with the comment column widest. The
			// date uses the "g" short date-and-time format, and creator, state and status are
			// struck out when hidden.
			AddStandardReportColumnsRow(
				PerElementGrouping
				, false, true,

				new StandardReportColumn(KB.K("Purchase Order"), dsMB.Schema.T.PurchaseOrderStatusStatisticsReport.F.PurchaseOrderNumber, 20),
				new StandardReportColumn(KB.K("Date"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryDate, 25).SetFormatCode("g"),
				new StandardReportColumn(KB.K("Creator"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.UserContactCode, 12.5).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.UserContactHidden),
				new StandardReportColumn(KB.K("State"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryState, 12.5).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryStateHidden),
				new StandardReportColumn(KB.K("Status"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryStatus, 12.5).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryStatusHidden),
				new StandardReportColumn(KB.K("Comments"), dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryComment, 37.5));
			RecordInnerGrouping(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderNumber, null, KB.K("Purchase Order"), null, null, null, true, true);
			// An entry dated the 1st prints above one dated the 5th.
			setStaticSorting(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryDate, SortDirection.Ascending);
		}
	}
}
