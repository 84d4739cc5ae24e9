/*
 * Defines two request reports that share one block of layout. RequestFormReport lays out a
 * single-request form keyed on the request number. RequestStateHistoryReport lists each request's
 * state history rows under a per-request header. Both constructors end by calling BasicRDLLayout,
 * which sets up the report's info tables and then passes them to the static RequestBody to be
 * filled. The history report also supplies its columns, grouping and sort order through
 * setupColumns.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.DBILibrary;


namespace Dalsavik.TelvaLix.Controls.Reports {
    public class RequestFormReport : FormReport {
        /// <summary>
        /// Passes RequestNumber to the base as the form's key field, then builds the layout at
        /// once, so the report is complete when construction returns.
        /// </summary>
        public RequestFormReport(Report r, ReportViewLogic logic)
            : base(r, logic, dsMB.Schema.T.RequestReport.F.RequestNumber
             ) {
            BasicRDLLayout();
        }
        public override void BasicRDLLayout() {
            // Runs before RequestBody, which fills the leftInfoTable and rightInfoTable fields;
            // the history report likewise calls createInfoTable before RequestBody.
            BuildReportContent(KB.K("Request"), dsMB.Schema.T.RequestReport.F.RequestNumber, null);
            RequestBody(this, leftInfoTable, rightInfoTable);
        }

        /// <summary>
        /// Shared by both reports. It adds request-state rows to one given table and unit rows to
        /// the other, then adds Subject and Description outside both tables, in the report's inner
        /// grouping header. Rows appear in the order they are added.
        /// </summary>
        public static void RequestBody(StandardReport report,
           TabularReport.LabelValueTablixCell rightInfoTable,
           TabularReport.LabelValueTablixCell leftInfoTable) {
            // Details Grid
            leftInfoTable.AddRow(KB.K("Effective"), dsMB.Schema.T.RequestReport.F.RequestCurrentStateDate).SetAlignment(TextAlignment.Right);
            // Each SetStrikeOutOn call pairs a value with the matching ...Hidden field from the
            // same RequestReport table.
            leftInfoTable.AddRow(KB.K("State"), dsMB.Schema.T.RequestReport.F.RequestCurrentState).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.RequestCurrentStateHidden);
            leftInfoTable.AddRow(KB.K("Status"), dsMB.Schema.T.RequestReport.F.RequestCurrentStateHistoryStatus).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.RequestCurrentStateHistoryStatusHidden).SetFontWeight(FontWeighting.Bold);
            leftInfoTable.AddRow(KB.K("Requestor"), dsMB.Schema.T.RequestReport.F.RequestRequestor).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.RequestRequestorHidden);
            leftInfoTable.AddRow(KB.K("Access Code"), dsMB.Schema.T.RequestReport.F.RequestAccessCode).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.RequestAccessCodeHidden);
            leftInfoTable.AddRow(KB.K("Priority"), dsMB.Schema.T.RequestReport.F.RequestPriority).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.RequestPriorityHidden);


            // Make, Model and Serial Number reuse UnitHidden, the same flag as Unit. Unit
            // Description, Location and Address get no strike-out.
            rightInfoTable.AddRow(KB.K("Unit"), dsMB.Schema.T.RequestReport.F.UnitCode).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.UnitHidden).SetFontWeight(FontWeighting.Bold);
            rightInfoTable.AddRow(KB.K("Unit Description"), dsMB.Schema.T.RequestReport.F.UnitDesc);
            rightInfoTable.AddRow(KB.K("Location"), dsMB.Schema.T.RequestReport.F.UnitLocation);
            rightInfoTable.AddRow(KB.K("Address"), dsMB.Schema.T.WorkOrderFormReport.F.UnitLocationPostalAddress);
            rightInfoTable.AddRow(KB.K("Make"), dsMB.Schema.T.RequestReport.F.UnitMake).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.UnitHidden);
            rightInfoTable.AddRow(KB.K("Model"), dsMB.Schema.T.RequestReport.F.UnitModel).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.UnitHidden);
            rightInfoTable.AddRow(KB.K("Serial Number"), dsMB.Schema.T.RequestReport.F.UnitSerial).SetStrikeOutOn(dsMB.Schema.T.RequestReport.F.UnitHidden);

            // Subject is bold like Status and Unit, and Description follows it in the same header.
            report.addLabelValuePair(report.InnerGrouping.Header, KB.K("Subject"), dsMB.Schema.T.RequestReport.F.RequestSubject).SetFontWeight(FontWeighting.Bold);
            report.addLabelValuePair(report.InnerGrouping.Header, KB.K("Description"), dsMB.Schema.T.RequestReport.F.RequestDescription);


        }


    }

    public class RequestStateHistoryReport : DynamicColumnsReport {
        public RequestStateHistoryReport(Report r, ReportViewLogic logic)
            : base(r, logic) {
            // PrimaryRecordKey and PrimaryRecordName are set before BasicRDLLayout, which is the
            // last step of the constructor.
            PrimaryRecordKey = Field(dsMB.Schema.T.RequestStateHistoryReport.F.RequestNumber);
            PrimaryRecordName = KB.K("Request"); ;
            BasicRDLLayout();
        }
        public override void BasicRDLLayout() {
            // The info table is built inside the inner grouping header, so the request details
            // head each request's group of history rows.
            createInfoTable(InnerGrouping.Header);
            RequestFormReport.RequestBody(this, leftInfoTable, rightInfoTable);

        }
        protected override void setupColumns() {
            SubTable dr = PerElementGrouping;
            bool grp = false;
            bool retain = false;
            // There are seven columns whose widths sum to 107.5 (20 + 5 × 12.5 + 25). Date uses
            // the .NET "g" format, a short date plus a short time.
            StandardReportColumn[] srColumns = new StandardReportColumn[] {
                new StandardReportColumn(KB.K("Date"), dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryDate, 20).SetFormatCode("g"),
                new StandardReportColumn(KB.K("Creator"), dsMB.Schema.T.RequestStateHistoryReport.F.UserContactCode, 12.5).SetStrikeOutOn(dsMB.Schema.T.RequestStateHistoryReport.F.UserHidden),
                new StandardReportColumn(KB.K("State"), dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryState, 12.5).SetStrikeOutOn(dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryStateHidden),
                new StandardReportColumn(KB.K("Status"), dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryStatus, 12.5).SetStrikeOutOn(dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryStatusHidden),
                new StandardReportColumn(KB.K("Estimated Completion Date"), dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryPredictedCloseDate, 12.5),
                new StandardReportColumn(KB.K("Comments to Requestor"), dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryCommentToRequestor, 25),
                new StandardReportColumn(KB.K("Other Comments"), dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryComment, 12.5)
                };

            // grp and retain are both false for this row of columns.
            AddStandardReportColumnsRow(dr, grp, retain, srColumns);

            bool noDataMessages = true;
            // Groups on RequestNumber, the same field as PrimaryRecordKey. noDataMessages is true.
            RecordInnerGrouping(dsMB.Schema.T.RequestStateHistoryReport.F.RequestNumber, null, KB.K("Request"), null, null, null, true, noDataMessages, null, false, null);
            // A descending sort on the history date puts the newest state change first within each
            // request.
            setStaticSorting(dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryDate, SortDirection.Descending);

        }

    }
}
