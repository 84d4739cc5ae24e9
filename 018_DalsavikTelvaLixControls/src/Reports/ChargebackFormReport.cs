/*
 * Lays out a chargeback form with one record per page, keyed on the chargeback code. The
 * constructor declares the activity-detail parameter and the primary record key and name, then
 * runs BasicRDLLayout. BasicRDLLayout reads that parameter, so the parameter has to exist first.
 * The layout adds the per-activity column row, the info tables above it and the header comment
 * pairs. It then groups by chargeback ID and sorts by category, then effective date.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using RDL = Dalsavik.Libraries.RDL2010;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// A Report that describes the layout and logical content of a Chargeback, as one record printed per page
	/// </summary>
	public class ChargebackFormReport
		: FormReport {
		/// <summary>
		/// Boolean report parameter, not nullable and defaulting to true. BasicRDLLayout turns its
		/// value into the HideDetails expression.
		/// </summary>
		public readonly ReportParameter<bool> showActivityDetail;
		public ChargebackFormReport(RDL.Report r, ReportViewLogic logic)
			: base(r, logic, Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackCode)
		{
			// This must be assigned before BasicRDLLayout runs below, because the layout builds an
			// expression from this field.
			showActivityDetail = new ReportParameter<bool>(Report, "showActivityDetail").SetPrompt(KB.K("Show Chargeback Activities")).SetDefaultValue(true).SetNullable(false);
			PrimaryRecordKey = Field<RDL.Expression>(Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackCode);
			PrimaryRecordName = KB.K("Chargeback");
			BasicRDLLayout();
		}

		public override void BasicRDLLayout() {
			BuildReportContent(KB.K("Chargeback"), Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackCode);
			// The negation means detail rows show when the parameter is true (its default) and
			// hide when a user clears it.
			HideDetails = !RDL.Expression.Parameter(showActivityDetail);
			// The five widths sum to 100: 12.5 + 37.5 + 25 + 12.5 + 12.5. The fourth column has an
			// empty heading and gets its value from Pick, chosen by IsCorrection between the
			// "Correction" label and an empty string. Cost is formatted as money subject to
			// SuppressCosts and is summed.
			AddStandardReportColumnsRow(PerElementGrouping, false/*header*/, true/*withPadding*/
								, new StandardReportColumn(KB.K("Date"), Database.dsMB.Schema.T.ChargebackFormReport.F.EffectiveDate, 12.5).SetFormatCode("d"), new StandardReportColumn(KB.K("Description"), Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackLineComment, 37.5), new StandardReportColumn(KB.K("Cost Center"), Database.dsMB.Schema.T.ChargebackFormReport.F.CostCenter, 25).SetStrikeOutOn(Database.dsMB.Schema.T.ChargebackFormReport.F.CostCenterHidden), new StandardReportColumn(KB.K(""), Pick(Database.dsMB.Schema.T.ChargebackFormReport.F.IsCorrection, KB.K("Correction"), ""), 12.5).SetAlignment(RDL.TextAlignment.Center)
								, new StandardReportColumn(KB.K("Cost"), Database.dsMB.Schema.T.ChargebackFormReport.F.Cost, 12.5).SetMoney(SuppressCosts).SetSum()
				);

			leftInfoTable.AddRow(
				KB.K("Work Order"), Database.dsMB.Schema.T.ChargebackFormReport.F.WorkOrderNumber
				);
			// The requestor's name, phone and e-mail rows are each struck out by the same
			// BillableRequestorHidden flag. Location and address below are not.
			SetStrikeOutOn(rightInfoTable.AddRow(
				KB.K("Billable Requestor"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestor
				), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorHidden);
			SetStrikeOutOn(rightInfoTable.AddRow(
				KB.K("Phone"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorBusinessPhone
				), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorHidden);
			SetStrikeOutOn(rightInfoTable.AddRow(
				KB.K("E-mail"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorEmail
				), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorHidden);
			rightInfoTable.AddRow(
				KB.K("Location"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorLocation
				);
			rightInfoTable.AddRow(
				KB.K("Address"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorPostalAddress
				);


			addLabelValuePair(InnerGrouping.Header, KB.K("Subject"), Database.dsMB.Schema.T.ChargebackFormReport.F.WorkOrderSubject, null, 20);
			addLabelValuePair(InnerGrouping.Header, KB.K("Comments"), Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackComment, null, 20);

			// Groups on ChargebackID, while the form content above is keyed on ChargebackCode.
			RecordInnerGrouping(Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackID, null, null, e => KB.K("Chargeback"), null, null, true, false, true, false, null);
			setStaticSorting(Database.dsMB.Schema.T.ChargebackFormReport.F.Category, Database.dsMB.Schema.T.ChargebackFormReport.F.EffectiveDate);
		}
	}
}
