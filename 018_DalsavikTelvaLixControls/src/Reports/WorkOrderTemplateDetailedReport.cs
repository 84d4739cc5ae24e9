/*
 * Builds the detailed report for work order templates as a report with dynamic columns. The
 * constructor lays out a header block of label and value pairs for one template, then names the
 * template code as the key of each primary record. setupColumns defines the resource rows under
 * each template: a type, a description, a quantity and a unit, with rows grouped first by template
 * and then by resource category. A rule is drawn after each template group, and rows are sorted by
 * resource code and then by template code.
 */
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.XAF.UI;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.RDLReports;
using dsMB=Dalsavik.TelvaLix.Database.dsMB;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.TelvaLix.Controls.Reports
{
	/// <summary>
	/// Provides the default form of the WorkOrderTemplate Detailed Report.
	/// </summary>
	public class WorkOrderTemplateDetailedReport : DynamicColumnsReport {
		/// <summary>
		/// The base constructor runs first, so the header layout below is added to a report that
		/// the base class has already set up.
		/// </summary>
		public WorkOrderTemplateDetailedReport(Report r, ReportViewLogic logic): base(r, logic) {
			BasicRDLLayout();
			// Each primary record is keyed by the template code and shown under the label "Task",
			// matching the inner grouping set up in setupColumns.
			PrimaryRecordKey=Field<Expression>(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateCode);
			PrimaryRecordName=KB.K("Task");
		}
		/// <summary>
		/// Every pair goes into the header of the inner grouping, so these values print once per
		/// template and not once per resource row, each with the same 20.0 argument.
		/// </summary>
		public override void BasicRDLLayout() {
			// Display the WorkOrderTemplate in a Table with each field in a prescribed manner
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Description"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateDesc, null, 20.0);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Subject"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateSubject, null, 20.0);
			// Minute fields are passed through FormatMinutes so they appear as hours; fields
			// passed a null map show the raw value.
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Total Duration Hours"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateTotalDurationMinutes, new Expression.Map(RDLReport.FormatMinutes), 20.0);
			// The lead-time day values are aligned left, as are the other non-text values below
			// that set an alignment.
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Maximum Generate Lead Time"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateMaxGenerateLeadTimeDays, null, 20.0).SetAlignment(TextAlignment.Left);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Generate Lead Time"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateGenerateLeadTimeDays, null, 20.0).SetAlignment(TextAlignment.Left);
			// Each pair that refers to another record is drawn struck out according to its
			// matching Hidden field.
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Containing Work Order Template"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateContainingWorkOrderTemplate, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateContainingWorkOrderTemplateHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Duration Hours"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateDurationMinutes, new Expression.Map(RDLReport.FormatMinutes), 20.0).SetAlignment(TextAlignment.Left);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Work Category"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateWorkCategory, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateWorkCategoryHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Access Code"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateAccessCode, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateAccessCodeHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Work Order Priority"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateWorkOrderPriority, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateWorkOrderPriorityHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Expense Model"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateWorkOrderExpenseModel, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateWorkOrderExpenseModelHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Project"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateProject, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateProjectHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Work Description"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateDescription, null, 20.0);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Downtime Hours"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateDowntimeMinutes, new Expression.Map(RDLReport.FormatMinutes), 20.0).SetAlignment(TextAlignment.Left);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Closing Code"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateCloseCode, null, 20.0).SetStrikeOutOn(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateCloseCodeHidden);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Work Order Comments"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateClosingComment, null, 20.0);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Comments"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateComment, null, 20.0);
			this.addLabelValuePair(InnerGrouping.Header, KB.K("Select for Printing"), dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateSelectPrintFlag, null, 20.0);
		}

		protected override void setupColumns() {
			// For a labor row QuantityMinutes is filled, so the quantity shows the formatted
			// minutes; for other rows it is null, so the plain Quantity shows. For example, a row
			// with null minutes and a Quantity of 3 shows 3.
			Expression q=RDLReport.IfIsNull(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.QuantityMinutes, dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Quantity, RDLReport.FormatMinutes(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.QuantityMinutes));
			// The UOM column follows the same null test as the quantity, showing the row's UOM
			// when minutes are null and "Hours" otherwise, so the two columns always agree.
			AddStandardReportColumnsRow(InnerGrouping, false, true,
				new StandardReportColumn(KB.K("Type"),dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Category, 100).SetMapValue(new Expression.Map(WorkOrderFormReport.ResourceCategoryNames)),
				new StandardReportColumn(KB.K("Description"),dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Code, 200),
				new StandardReportColumn(KB.K("Quantity"),q,50).SetFormatCode("0.##").SetAlignment(TextAlignment.Right),
				new StandardReportColumn(KB.K("UOM"),RDLReport.IfIsNull(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.QuantityMinutes,dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.UOM, KB.K("Hours")),100)
				);
			// Groups rows by template code, with the template's own Hidden field passed in, under
			// the "Task" label used for the primary record.
			RecordInnerGrouping(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateCode, dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Hidden, KB.K("Task"), null, null, null, true, true, null, false, null);
			// Since we have a special way to handle grouping by Category, but if having any detail on that level is optional, we need to select generation of the grouping level based on BoolExpr.
			RecordElementGrouping(dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Category, null, KB.K("Resource"), new Expression.Map(WorkOrderFormReport.ResourceCategoryNames), null, null, true, false, null, false, Expression.Count(q, null).IsZero);
			// Draws a solid rule after each template group to separate one template from the next.
			AddStandardRule(InnerGrouping.After, null, -1, BorderStyle.Solid);
			// Sorts by resource code first and template code second.
			setStaticSorting(new DBI_Column[] { dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.Code, dsMB.Schema.T.WorkOrderTemplateDetailedReport.F.WorkOrderTemplateCode });
		}
	}
}
