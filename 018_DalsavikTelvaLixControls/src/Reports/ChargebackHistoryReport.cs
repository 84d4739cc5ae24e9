/*
 * Lists a range of chargebacks as a column report, one group per chargeback code. The constructor
 * declares the activity-detail parameter and the primary record key and name, then runs
 * BasicRDLLayout. That layout places the chargeback, work order and requestor details as header
 * label/value pairs rather than info tables. It then groups by code and sorts by category, then
 * effective date. The per-activity columns come from the setupColumns override required by
 * DynamicColumnsReport.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using RDL = Dalsavik.Libraries.RDL2010;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// A Report containing a range of chargebacks
	/// as viewed "from the Chargeback perspective", that is with a limited set of columns shown per record.
	/// </summary>
	public class ChargebackHistoryReport
		: DynamicColumnsReport {
		/// <summary>
		/// Boolean parameter, not nullable and defaulting to true, that shares its name with the
		/// form report's parameter.
		/// </summary>
		public readonly ReportParameter<bool> showActivityDetail;
		public ChargebackHistoryReport(RDL.Report r, ReportViewLogic logic)
			: base(r, logic)
		{
			showActivityDetail = new ReportParameter<bool>(Report, "showActivityDetail").SetPrompt(KB.K("Show Chargeback Activities")).SetDefaultValue(true).SetNullable(false);
			PrimaryRecordKey = Field<RDL.Expression>(Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackCode);
			PrimaryRecordName = KB.K("Chargeback");
			BasicRDLLayout();
		}

		public override void BasicRDLLayout() {
			addLabelValuePair(InnerGrouping.Header, KB.K("Chargeback"), Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackCode);
			addLabelValuePair(InnerGrouping.Header, KB.K("Work Order"), Database.dsMB.Schema.T.ChargebackFormReport.F.WorkOrderNumber);
			// Each of the requestor's name, phone and e-mail pairs is struck out when
			// BillableRequestorHidden holds. Location and address are left as they are.
			SetStrikeOutOn(addLabelValuePair(InnerGrouping.Header, KB.K("Billable Requestor"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestor), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorHidden);
			SetStrikeOutOn(addLabelValuePair(InnerGrouping.Header, KB.K("Phone"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorBusinessPhone), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorHidden);
			SetStrikeOutOn(addLabelValuePair(InnerGrouping.Header, KB.K("E-mail"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorEmail), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorHidden);
			addLabelValuePair(InnerGrouping.Header, KB.K("Location"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorLocation);
			addLabelValuePair(InnerGrouping.Header, KB.K("Address"), Database.dsMB.Schema.T.ChargebackFormReport.F.BillableRequestorPostalAddress);
			addLabelValuePair(InnerGrouping.Header, KB.K("Subject"), Database.dsMB.Schema.T.ChargebackFormReport.F.WorkOrderSubject);
			addLabelValuePair(InnerGrouping.Header, KB.K("Comments"), Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackComment);

			// Groups on ChargebackCode, the same field used as PrimaryRecordKey, so each
			// chargeback gets its own header block.
			RecordInnerGrouping(Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackCode, null, KB.K("Chargeback"), null, null, null, true, true);
			setStaticSorting(Database.dsMB.Schema.T.ChargebackFormReport.F.Category, Database.dsMB.Schema.T.ChargebackFormReport.F.EffectiveDate);
		}

		protected override void setupColumns() {
			// The widths total 100: 13 + 35 + 26 + 13 + 13. The unlabelled fourth column gets its
			// value from Pick on IsCorrection. Cost is formatted as money subject to SuppressCosts
			// and summed.
			AddStandardReportColumnsRow(PerElementGrouping, false/*header*/, true/*withPadding*/
				, new StandardReportColumn(KB.K("Date"), Database.dsMB.Schema.T.ChargebackFormReport.F.EffectiveDate, 13).SetFormatCode("d")
				, new StandardReportColumn(KB.K("Description"), Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackLineComment, 35)
				, new StandardReportColumn(KB.K("Cost Center"), Database.dsMB.Schema.T.ChargebackFormReport.F.CostCenter, 26).SetStrikeOutOn(Database.dsMB.Schema.T.ChargebackFormReport.F.CostCenterHidden)
				, new StandardReportColumn(KB.K(""), Pick(Database.dsMB.Schema.T.ChargebackFormReport.F.IsCorrection, KB.K("Correction"), ""), 13).SetAlignment(RDL.TextAlignment.Center)
				, new StandardReportColumn(KB.K("Cost"), Database.dsMB.Schema.T.ChargebackFormReport.F.Cost, 13).SetMoney(SuppressCosts).SetSum()
				);
		}
	}
}
