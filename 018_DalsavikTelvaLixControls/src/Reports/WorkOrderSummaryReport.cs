/*
 * Lays out a one-row-per-work-order summary report over the WorkOrderFormReport view by
 * subclassing StandardReport and building its column layout as soon as it is constructed.
 * BasicRDLLayout turns each field into a labelled column with a width and display options, adds
 * all of them as a single row under the outer grouping, groups records by work order number and
 * fixes the sort order. Two money columns split one Cost field by its demand flag, so estimates
 * and actual costs total separately. The only state involved is what the base report holds.
 */
using System;
using System.Xml.Serialization;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// Each column comes from the WorkOrderFormReport schema, so a column added here must name a
	/// field of that view.
	/// </summary>
	public class WorkOrderSummaryReport : StandardReport {
		public WorkOrderSummaryReport(RDL2010.Report r, ReportViewLogic logic)
			: base(r, logic) {
			// The layout is built inside the constructor, after the base constructor has stored r
			// and logic. Any member that BasicRDLLayout reads, such as OuterGrouping or
			// SuppressCosts, must therefore already be set up by the base class.
			BasicRDLLayout();
		}
		/// <summary>
		/// Declaration order of the array below is the order the columns are added. Width 300 is
		/// used for free-text fields and 100 for the rest; columns marked SetDefaultHidden start
		/// hidden.
		/// </summary>
		public override void BasicRDLLayout() {
			// SetStrikeOutOn links a value to a separate Hidden flag so that entries flagged
			// hidden can be shown struck out. Several Unit columns (Make, Model, Serial Number,
			// Description) share the same UnitHidden flag. The Requestor phone columns all share
			// WorkOrderRequestorHidden. The Type column shows Preventive or Corrective according
			// to WorkOrderIsPreventive, and the two date columns use format code d with right
			// alignment. Estimate and Cost read the same Cost field but pick it through opposite
			// branches on IsDemand, so each record's amount feeds exactly one of the two and the
			// other gets null. For example, a work order with one demand record costing 50 and one
			// other record costing 30 sums to 50 under Estimate and 30 under Cost. Both money
			// columns take their format from the Cost field and pass SuppressCosts to SetMoney.
			StandardReport.StandardReportColumn[] summaryColumns = new StandardReport.StandardReportColumn[]{
				new StandardReport.StandardReportColumn(KB.K("Work Order"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber, 100),
				new StandardReport.StandardReportColumn(KB.K("Unit"), dsMB.Schema.T.WorkOrderFormReport.F.UnitCode, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden),
				new StandardReport.StandardReportColumn(KB.K("Location"), dsMB.Schema.T.WorkOrderFormReport.F.UnitLocation, 100).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Subject"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderSubject, 300),
				new StandardReport.StandardReportColumn(KB.K("Unit Description"), dsMB.Schema.T.WorkOrderFormReport.F.UnitDesc, 300).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Unit Category"), dsMB.Schema.T.WorkOrderFormReport.F.UnitCategory, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitCategoryHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Unit Comments"), dsMB.Schema.T.WorkOrderFormReport.F.UnitComment, 300).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Unit Access Code"), dsMB.Schema.T.WorkOrderFormReport.F.UnitAccessCode, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitAccessCodeHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Unit Tag"), dsMB.Schema.T.WorkOrderFormReport.F.UnitExternalTag, 100).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Description"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderDescription, 300).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("State"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentState, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateHidden),
				new StandardReport.StandardReportColumn(KB.K("Status"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateHistoryStatus, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateHistoryStatusHidden),
				new StandardReport.StandardReportColumn(KB.K("Work Start Date"),dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderStartDateEstimate, 100).SetAlignment(RDL2010.TextAlignment.Right).SetDefaultHidden(true).SetFormatCode("d"),
				new StandardReport.StandardReportColumn(KB.K("Work End Date"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderEndDateEstimate, 100).SetAlignment(RDL2010.TextAlignment.Right).SetDefaultHidden(true).SetFormatCode("d"),
				new StandardReport.StandardReportColumn(KB.K("Work Category"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkCategory, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkCategoryHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Access Code"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderAccessCode, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderAccessCodeHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Priority"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderPriority, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderPriorityHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Expense Model"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderExpenseModel, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderExpenseModelHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Project"),dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderProject, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderProjectHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Location"), dsMB.Schema.T.WorkOrderFormReport.F.UnitLocation, 100).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Address"), dsMB.Schema.T.WorkOrderFormReport.F.UnitLocationPostalAddress, 100).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Make"), dsMB.Schema.T.WorkOrderFormReport.F.UnitMake, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Model"), dsMB.Schema.T.WorkOrderFormReport.F.UnitModel, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Serial Number"), dsMB.Schema.T.WorkOrderFormReport.F.UnitSerial, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Task"),dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderTemplate, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderTemplateHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Type"),RDLReport.Pick(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderIsPreventive, KB.K("Preventive"),KB.K("Corrective")), 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderTemplateHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Requestor"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestor, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Business Phone"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorBusinessPhone, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Mobile Phone"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorMobilePhone, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Pager"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorPagerPhone, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Home Phone"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHomePhone, 100).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Comments"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderClosingComment, 300).SetDefaultHidden(true),
				new StandardReport.StandardReportColumn(KB.K("Estimate"), RDLReport.Pick(dsMB.Schema.T.WorkOrderFormReport.F.IsDemand, dsMB.Schema.T.WorkOrderFormReport.F.Cost, Expression.Null), 100).SetAppliedFunction(Expression.Function.Sum).SetSum().SetFormatCode(RDLReport.GetFormatCode(dsMB.Schema.T.WorkOrderFormReport.F.Cost)).SetDefaultHidden(true).SetMoney(SuppressCosts),
				new StandardReport.StandardReportColumn(KB.K("Cost"), RDLReport.Pick(dsMB.Schema.T.WorkOrderFormReport.F.IsDemand, Expression.Null, dsMB.Schema.T.WorkOrderFormReport.F.Cost), 100).SetAppliedFunction(Expression.Function.Sum).SetFormatCode(RDLReport.GetFormatCode(dsMB.Schema.T.WorkOrderFormReport.F.Cost)).SetDefaultHidden(true).SetMoney(SuppressCosts).SetSum(),
			};
			// All columns go into one row of the outer grouping, so the summary shows a single
			// line of fields per group rather than nested detail rows.
			AddStandardReportColumnsRow(OuterGrouping, true, false, summaryColumns);
			// Grouping records on WorkOrderNumber is what collapses a work order's several records
			// into one summary entry. It is also what the Sum on Estimate and Cost totals over;
			// without it, each underlying record would appear separately.
			RecordElementGrouping(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber);
			// Records are ordered first by ResourceCategory, then Code, then EffectiveDate. This
			// order is fixed in the layout rather than chosen by the user.
			setStaticSorting(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory, dsMB.Schema.T.WorkOrderFormReport.F.Code,
				dsMB.Schema.T.WorkOrderFormReport.F.EffectiveDate);
		}
	}
}
