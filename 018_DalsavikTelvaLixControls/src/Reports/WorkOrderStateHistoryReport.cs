/*
 * Defines a report that lists the state history of work orders: one row per history entry showing
 * date, creator, state, status and comment, grouped by work order number and newest first. The
 * constructor sets the work order number as the primary record key and then calls BasicRDLLayout.
 * BasicRDLLayout fills the header of the work order group with a left table of work order details,
 * a right table of unit and requestor details, and the subject. Most displayed fields are paired
 * with a companion Hidden field through SetStrikeOutOn, so each value's strike-out follows its own
 * flag.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

using dsMB = Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class WorkOrderStateHistoryReport : DynamicColumnsReport {
		/// <summary>
		/// Sets the primary record key and name before building the layout, so BasicRDLLayout runs
		/// after both are assigned.
		/// </summary>
		public WorkOrderStateHistoryReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
				PrimaryRecordKey = XAFReport.Field<Expression>(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderNumber);
			PrimaryRecordName = KB.K("Work Order");
			BasicRDLLayout();
		}
		protected override void setupColumns() {
			// Adds one row of five columns, 770 units wide in total. The date uses the .NET "g"
			// format, which is a short date plus a short time. Creator, State and Status are each
			// struck out by their own Hidden flag, while Comments has no strike-out field.
			AddStandardReportColumnsRow(PerElementGrouping, false, false, new StandardReportColumn(KB.K("Date"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryDate, 120).SetFormatCode("g")
					, new StandardReportColumn(KB.K("Creator"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UserContactCode, 100).SetStrikeOutOn( dsMB.Schema.T.WorkOrderStateHistoryReport.F.UserHidden)
					, new StandardReportColumn(KB.K("State"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryState, 100).SetStrikeOutOn( dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryStateHidden)
					, new StandardReportColumn(KB.K("Status"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryStatus, 200).SetStrikeOutOn( dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryStatusHidden)
					, new StandardReportColumn(KB.K("Comments"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryComment, 250)
					);
			// Groups the history rows by work order number under the title "Work Order". The
			// header of this inner grouping is where BasicRDLLayout places its info tables and
			// subject.
			RecordInnerGrouping(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderNumber, null, KB.K("Work Order"), null, null, null, true, true, null,false);
			// Sorts by date descending, so within each work order the latest state change comes
			// first.
			this.setStaticSorting(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryDate, SortDirection.Descending);
		}
		public override void BasicRDLLayout() {
			// Creates the info area in the work order group header. leftInfoTable and
			// rightInfoTable are filled only after this call.
			createInfoTable(InnerGrouping.Header);
			// Both estimated dates are right-aligned and have no strike-out flag. The remaining
			// left rows each use a Hidden field named after their own value.
			leftInfoTable.AddRow(KB.K("Work Start Date"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStartDateEstimate).SetAlignment(TextAlignment.Right);
			leftInfoTable.AddRow(KB.K("Work End Date"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderEndDateEstimate).SetAlignment(TextAlignment.Right);
			leftInfoTable.AddRow(KB.K("Work Category"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderWorkCategory).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderWorkCategoryHidden);
			leftInfoTable.AddRow(KB.K("Access Code"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderAccessCode).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderAccessCodeHidden);
			leftInfoTable.AddRow(KB.K("Priority"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderPriority).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderPriorityHidden);
			leftInfoTable.AddRow(KB.K("Expense Model"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderWorkOrderExpenseModel).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderWorkOrderExpenseModelHidden);
			leftInfoTable.AddRow(KB.K("Project"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderProject).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderProjectHidden);

			// The unit code is shown in bold. All unit rows except Location share UnitHidden, so
			// they are struck out together.
			rightInfoTable.AddRow(KB.K("Unit"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitCode).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitHidden).SetFontWeight(FontWeighting.Bold);
			rightInfoTable.AddRow(KB.K("Unit Description"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitDesc).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Location"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitLocation);
			rightInfoTable.AddRow(KB.K("Make"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitMake).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Model"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitModel).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Serial Number"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitSerial).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.UnitHidden);
			// Task is taken from the work order's template field and has its own Hidden flag.
			rightInfoTable.AddRow(KB.K("Task"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderWorkOrderTemplate).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderWorkOrderTemplateHidden);
			rightInfoTable.AddRow(KB.K("Requestor"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestor).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorHidden);
			// The four phone rows share the requestor's Hidden flag with the Requestor row, so the
			// whole requestor block is struck out together.
			rightInfoTable.AddRow(KB.K("Business Phone"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorBusinessPhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Mobile Phone"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorMobilePhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Pager"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorPagerPhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Home Phone"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorHomePhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderRequestorHidden);
			// Subject is added directly to the group header as a label/value pair, outside both
			// info tables.
			addLabelValuePair(InnerGrouping.Header, KB.K("Subject"), dsMB.Schema.T.WorkOrderStateHistoryReport.F.WorkOrderSubject,null,20);
		}
	}
}
