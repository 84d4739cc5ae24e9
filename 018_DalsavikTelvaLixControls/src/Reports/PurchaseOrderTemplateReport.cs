/*
 * Lays out a report of purchase order templates. The constructor names the template code as the
 * record key. BasicRDLLayout puts template fields as labelled values in the header of each
 * template group. setupColumns adds one row of line columns per element, closes each group with a
 * rule, and groups and sorts the rows.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
    /// <summary>
    /// The RDL-based PurchaseOrderTemplateReport.
    /// </summary>
    public class PurchaseOrderTemplateReport : DynamicColumnsReport {
        public PurchaseOrderTemplateReport(Dalsavik.Libraries.RDL2010.Report r, ReportViewLogic logic)
            : base(r, logic) {

            // The template code serves as the record key here and as the grouping field in
            // setupColumns, so each report group matches one template record.
            PrimaryRecordKey = Field(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateCode);
            PrimaryRecordName = KB.K("Purchase Template");
        }

        public override void BasicRDLLayout() {
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Template Name"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateCode, null, StandardElementHeight);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Description"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateDesc, null, StandardElementHeight);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Subject"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateSubject, null, StandardElementHeight);
            // The stored interval goes through GetIntervalAsDays before display and is
            // right-aligned like the other numbers in the report.
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Required-by Interval"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateRequiredByInterval,
                new Expression.Map(RDLReport.GetIntervalAsDays), StandardElementHeight).SetAlignment(TextAlignment.Right);
            // The vendor value's strike-out is driven by the vendor-category Hidden flag; the
            // shipping mode, payment term and initial state rows below follow the same pattern
            // with their own Hidden fields.
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Vendor"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateVendor, null, StandardElementHeight)
                .SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateVendorCategoryHidden);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Ship-to Location"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateShipToLocation, null, StandardElementHeight);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Shipping Mode"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateShippingMode, null, StandardElementHeight)
                .SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateShippingModeHidden);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Payment Term"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplatePaymentTerm, null, StandardElementHeight)
                .SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplatePaymentTermHidden);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Inital State"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateInitialState, null, StandardElementHeight)
                .SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateInitialStateHidden);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Comments"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateComment, null, StandardElementHeight);
            base.addLabelValuePair(InnerGrouping.Header, KB.K("Select for Printing"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateSelectPrintFlag, null, StandardElementHeight);

        }

        protected override void setupColumns() {

            // The widths 40 and 15 and StandardElementHeight size the text, quantity and UOM
            // columns respectively.
            this.AddStandardReportColumnsRow(PerElementGrouping, false, true,
                new Dalsavik.Libraries.RDLReports.StandardReport.StandardReportColumn(KB.K("Purchase Order Text"), dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderText, 40),
                new Dalsavik.Libraries.RDLReports.StandardReport.StandardReportColumn(KB.K("Quantity"), RDLReport.IfIsNull(dsMB.Schema.T.PurchaseOrderTemplateReport.F.QuantityMinutes,
                    dsMB.Schema.T.PurchaseOrderFormReport.F.Quantity, RDLReport.FormatMinutes(dsMB.Schema.T.PurchaseOrderTemplateReport.F.QuantityMinutes)), StandardElementHeight)
                        .SetFormatCode("0.##")
                        .SetAlignment(TextAlignment.Right),
                new Dalsavik.Libraries.RDLReports.StandardReport.StandardReportColumn(KB.K("UOM"), RDLReport.IfIsNull(dsMB.Schema.T.PurchaseOrderTemplateReport.F.QuantityMinutes,
                     dsMB.Schema.T.PurchaseOrderTemplateReport.F.UOM, KB.K("Hours")), 15));
            // Draws a rule in each template group's footer, separating one template's lines from
            // the next.
            this.AddStandardRule(InnerGrouping.Footer);

            this.RecordInnerGrouping(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateCode);
            // Element grouping keys on the template code plus the Hidden field and asks for a row
            // span.
            this.RecordElementGrouping(dsMB.Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateCode, dsMB.Schema.T.PurchaseOrderTemplateReport.F.Hidden, needsRowSpan: true);

            // Rows within the report are ordered by Rank.
            this.setStaticSorting(dsMB.Schema.T.PurchaseOrderTemplateReport.F.Rank);
        }
    }
}
