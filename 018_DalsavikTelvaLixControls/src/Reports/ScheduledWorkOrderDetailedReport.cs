/*
 * Lays out a report of scheduled work orders, grouped by task and then by unit, with a header
 * block and a row for each resource. The constructor sets the primary record key and name, then
 * builds the header through BasicRDLLayout. The header shows template and unit fields in two info
 * tables. The overridden setupColumns defines the detail columns, records the two inner groupings
 * and fixes the row order.
 */
using Dalsavik.Libraries.RDL2010;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class ScheduledWorkOrderDetailedReport : DynamicColumnsReport {
		#region "Constructors"
		public ScheduledWorkOrderDetailedReport(Dalsavik.Libraries.RDL2010.Report r, Libraries.Presentation.ReportViewLogic logic)
			: base(r, logic) {
			// Each report record is keyed by the work order template code and labelled "Task".
			PrimaryRecordKey = Field(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateCode);
			PrimaryRecordName = KB.K("Task");
			// Runs only after PrimaryRecordKey and PrimaryRecordName are set in the constructor.
			BasicRDLLayout();
		}
		#endregion "Constructors"

		#region "Basic Report Layout"
		/// <summary>
		/// Creates an Basic representation of this report with the data fields filled.
		/// </summary>
		public override void BasicRDLLayout() {
			// Runs before the AddRow calls below, which fill leftInfoTable and rightInfoTable, and
			// passes InnerGrouping.Header as the place for the info block.
			createInfoTable(InnerGrouping.Header);
			// SetStrikeOutOn pairs a value with its matching Hidden flag field. The text is struck
			// out for hidden records and shown normally otherwise.
			leftInfoTable.AddRow(KB.K("Task Description"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateDesc).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateHidden);
			leftInfoTable.AddRow(KB.K("Subject"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateSubject).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateHidden);
			// Duration, total duration and downtime are stored as minutes, so FormatMinutes
			// converts each one for the rows labelled in hours.
			leftInfoTable.AddRow(KB.K("Total Duration Hours"), FormatMinutes(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateTotalDurationMinutes));
			// Both lead-time rows show the stored day counts as they are, with no conversion and
			// no strike-out.
			leftInfoTable.AddRow(KB.K("Maximum Generate Lead Time"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateMaxGenerateLeadTimeDays);
			leftInfoTable.AddRow(KB.K("Containing Work Order Template"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateContainingWorkOrderTemplate).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateContainingWorkOrderTemplateHidden);
			leftInfoTable.AddRow(KB.K("Duration Hours"), FormatMinutes(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateDurationMinutes));
			leftInfoTable.AddRow(KB.K("Generate Lead Time"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateGenerateLeadTimeDays);
			leftInfoTable.AddRow(KB.K("Access Code"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateAccessCode).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateAccessCodeHidden);
			leftInfoTable.AddRow(KB.K("Project"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateProject).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateProjectHidden);
			leftInfoTable.AddRow(KB.K("Downtime Hours"), FormatMinutes(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateDowntimeMinutes));
			leftInfoTable.AddRow(KB.K("Closing Code"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateCloseCode).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateCloseCodeHidden);
			leftInfoTable.AddRow(KB.K("Expense Model"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateWorkOrderExpenseModel).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateWorkOrderExpenseModelHidden);
			// The two comment rows carry no hidden flag, so they are never struck out.
			leftInfoTable.AddRow(KB.K("Work Order Comments"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateClosingComment);
			leftInfoTable.AddRow(KB.K("Comments"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.WorkOrderTemplateComment);

			// Unit code and description are bold, to set off the unit header. Make, model and
			// serial share the same UnitHidden strike-out, but Location has none.
			rightInfoTable.AddRow(KB.K("Unit"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitCode).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitHidden).SetFontWeight(FontWeighting.Bold);
			rightInfoTable.AddRow(KB.K("Unit Description"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitDesc).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitHidden).SetFontWeight(FontWeighting.Bold);
			rightInfoTable.AddRow(KB.K("Location"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitLocation);
			rightInfoTable.AddRow(KB.K("Make"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitMake).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Model"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitModel).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Serial Number"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitSerial).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Schedule"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.ScheduledWorkOrderSchedule).SetStrikeOutOn(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.ScheduledWorkOrderScheduleHidden);
		}
		#endregion "Basic Report Layout"

		#region "Column Setup"
		protected override void setupColumns() {
			// Shows FormatMinutes(QuantityMinutes) for labour-style rows that have minutes, and
			// the plain Quantity for rows where QuantityMinutes is null.
			Expression quantity = IfIsNull(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.QuantityMinutes, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.Quantity, FormatMinutes(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.QuantityMinutes));
			// The first column has an empty header and label and is 50 wide, so it works as a
			// blank indent. The five widths add up to 500.
			AddStandardReportColumnsRow(InnerGrouping, false, true
				, new StandardReportColumn(KB.K(""), "", 50)
				, new StandardReportColumn(KB.K("Type"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.Category, 100).SetMapValue(new Expression.Map(WorkOrderFormReport.ResourceCategoryNames))
				, new StandardReportColumn(KB.K("Description"), Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.Code, 200)
				, new StandardReportColumn(KB.K("Quantity"), quantity, 50).SetFormatCode("0.##").SetAlignment(TextAlignment.Right)
				, new StandardReportColumn(KB.K("UOM"), IfIsNull(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.QuantityMinutes, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UOM, KB.K("Hours")), 100)
			);
			// Groups first by task code, with a "Task" group header. This grouping takes its code
			// and Hidden fields from the WorkOrderTemplateDetailedReport schema.
			RecordInnerGrouping(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateCode, Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Hidden, KB.K("Task"), true, groupHeader: true);
			// The second call adds a grouping by unit code, with UnitHidden as its hidden flag.
			RecordInnerGrouping(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitCode, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.UnitHidden);
			// Within each grouping, rows are sorted first by schedule and then by resource
			// category, whatever the user's sort choice.
			setStaticSorting(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.ScheduledWorkOrderSchedule, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ScheduledWorkOrderDetailedReport.F.Category);
		}
		#endregion "Column Setup"
	}
}
