/*
 * Builds a labor-history report keyed by work order, whose columns, groupings and row filter
 * depend on three yes/no parameters. The constructor registers the parameters Show Estimates, Show
 * Actuals and Show Transactions and names the work order number as the primary record.
 * setupColumns reads those parameter values, builds one row of columns with some hidden by
 * default, groups by work order, employee and trade, and sorts by labor date. It then adds a
 * filter on the estimated or actual minutes when only one of the two kinds is requested.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.Libraries.RDLReports.StandardReport;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// Report that adds estimate, actual and transaction switches on top of the column handling it
	/// inherits.
	/// </summary>
	public class LaborInsideHistoryReport : DynamicColumnsReport {	
		/// <summary>
		/// Registers the three parameters on the underlying Report with translated prompts and
		/// non-null defaults: estimates on, actuals on, transactions off. It also sets the work
		/// order number field and the "Work Order" label as the report's primary record.
		/// </summary>
		public LaborInsideHistoryReport(Report r, ReportViewLogic logic) : base(r,logic) {
			showEstimates = new ReportParameter<bool>(Report, "showEstimate").SetPrompt(KB.K("Show Estimates")).SetDefaultValue(true).SetNullable(false);
			showActuals = new ReportParameter<bool>(Report, "showActuals").SetPrompt(KB.K("Show Actuals")).SetDefaultValue(true).SetNullable(false);
			showTransactions = new ReportParameter<bool>(Report, "showTransactions").SetPrompt(KB.K("Show Transactions")).SetDefaultValue(false).SetNullable(false);
			PrimaryRecordKey = XAFReport.Field<Expression>(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderNumber);
			PrimaryRecordName = KB.K("Work Order");
		}
		/// <summary>
		/// Parameter named "showEstimate" (singular) in the report; setupColumns treats a null
		/// field as true.
		/// </summary>
		public readonly ReportParameter<bool> showEstimates;
		public readonly ReportParameter<bool> showActuals;
		/// <summary>
		/// Off by default; when on, it shows the per-entry date and correction columns.
		/// </summary>
		public readonly ReportParameter<bool> showTransactions;
		/// <summary>
		/// Builds the column row, groupings, sort order and row filter from the current parameter
		/// values.
		/// </summary>
		protected override void setupColumns() {
			// A missing parameter object counts as "show", so both cost groups appear unless a
			// parameter is present and false.
			bool widthCalcEstimates = showEstimates == null ? true : showEstimates.FirstValue;
			bool widthCalcActuals = showActuals == null ? true : showActuals.FirstValue;
			// Unlike estimates and actuals, a missing transactions parameter counts as off.
			bool ShowTransactions = showTransactions != null && showTransactions.FirstValue;
			// The visibility flag passed for the row is the inverse of the transactions switch, so
			// it is off whenever per-transaction detail is shown. Export visibility for the row is
			// always false.
			bool ItemInfoVisible = !ShowTransactions;
			bool ItemInfoExportVisibility = false;
			// Columns marked SetDefaultHidden start hidden. SetStrikeOutOn names the field that
			// makes a value draw struck out, usually its matching ...Hidden flag. The last four
			// columns are summed and hidden when their kind (estimate or actual) is turned off.
			// The two hours columns hold minutes and are shown through RDLReport.FormatMinutes,
			// right-aligned. The two cost columns go through SetMoney(SuppressCosts). The
			// Correction column shows the text "Correction" when IsCorrection holds and null
			// otherwise. Effective Date uses format code "g", and it and Correction are hidden
			// unless transactions are shown.
			AddStandardReportColumnsRow(OuterGrouping, ItemInfoVisible, ItemInfoExportVisibility,
				new StandardReportColumn(KB.K("Employee"), dsMB.Schema.T.LaborInsideHistoryReport.F.Employee, 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.EmployeeHidden)
				, new StandardReportColumn(KB.K("Labor Code"), dsMB.Schema.T.LaborInsideHistoryReport.F.LaborCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.LaborCode).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Trade"), dsMB.Schema.T.LaborInsideHistoryReport.F.Trade , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.TradeHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Work Order"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderNumber , 50d)
				, new StandardReportColumn(KB.K("Unit"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitHidden)
				, new StandardReportColumn(KB.K("Unit Location"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitLocation , 200d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Unit Description"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitDesc , 200d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Unit Category"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitCategory , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitCategoryHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("System"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitSystemCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitSystemCodeHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Unit Tag"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitExternalTag , 100d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Unit Access Code"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitAccessCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitAccessCodeHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Unit Usage"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitUsage , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitUsageHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Ownership"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitOwnership , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitOwnershipHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Asset Account"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitAssetCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitAssetCodeHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Purchase Vendor"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitPurchaseVendor , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitPurchaseVendorHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Vendor Category"), dsMB.Schema.T.LaborInsideHistoryReport.F.UnitPurchaseVendorCategory , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.UnitPurchaseVendorCategoryHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Current State"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCurrentState , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCurrentStateHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Current State Date"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCurrentStateDate , 100d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Current Status"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCurrentStateHistoryStatus , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCurrentStateHistoryStatusHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Priority"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderPriority, 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderPriorityHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Access Code"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderAccessCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderAccessCodeHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Work Category"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderWorkCategory , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderWorkCategoryHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Project"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderProject , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderProjectHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Closing Code"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCloseCode , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderCloseCodeHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Expense Model"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderWorkOrderExpenseModel , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderWorkOrderExpenseModelHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Start Date"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderStartDateEstimate, 100d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("End Date"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderEndDateEstimate, 100d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Is Preventive"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderIsPreventive, 100d).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Task"), dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderWorkOrderTemplate , 100d).SetStrikeOutOn(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderWorkOrderTemplateHidden).SetDefaultHidden(true)
				, new StandardReportColumn(KB.K("Effective Date"), dsMB.Schema.T.LaborInsideHistoryReport.F.LaborDate, 50d).SetFormatCode("g").SetHideOn(!ShowTransactions)
				, new StandardReportColumn(KB.K("Correction"), RDLReport.Pick(dsMB.Schema.T.LaborInsideHistoryReport.F.IsCorrection, KB.K("Correction"), Expression.Null), 50d).SetHideOn(!ShowTransactions)
				, new StandardReportColumn(KB.K("Estimated Hours"), dsMB.Schema.T.LaborInsideHistoryReport.F.EstimatedDurationMinutes, 30d).SetSum().SetMapValue(RDLReport.FormatMinutes).SetAlignment(TextAlignment.Right).SetHideOn(!widthCalcEstimates).SetAppliedFunction(default(Expression.Function))
				, new StandardReportColumn(KB.K("Estimated Cost"), dsMB.Schema.T.LaborInsideHistoryReport.F.EstimatedCost, 30d).SetMoney(SuppressCosts).SetSum().SetHideOn(!widthCalcEstimates).SetAppliedFunction(default(Expression.Function))
				, new StandardReportColumn(KB.K("Actual Hours"), dsMB.Schema.T.LaborInsideHistoryReport.F.ActualDurationMinutes, 30d).SetSum().SetMapValue(RDLReport.FormatMinutes).SetAlignment(TextAlignment.Right).SetHideOn(!widthCalcActuals).SetAppliedFunction(default(Expression.Function))
				, new StandardReportColumn(KB.K("Actual Cost"), dsMB.Schema.T.LaborInsideHistoryReport.F.ActualCost, 30d).SetMoney(SuppressCosts).SetSum().SetHideOn(!widthCalcActuals).SetAppliedFunction(default(Expression.Function))
				);
			// Records three nested groupings in order: work order, then employee, then trade.
			// Employee and trade pass their hidden-flag fields, while work order passes none.
			RecordInnerGrouping(dsMB.Schema.T.LaborInsideHistoryReport.F.WorkOrderNumber, null, null, null, null, null,  true, false, null, false);
			RecordInnerGrouping(dsMB.Schema.T.LaborInsideHistoryReport.F.Employee, dsMB.Schema.T.LaborInsideHistoryReport.F.EmployeeHidden, null, null, null, null,  true, false, null, false);
			RecordInnerGrouping(dsMB.Schema.T.LaborInsideHistoryReport.F.Trade, dsMB.Schema.T.LaborInsideHistoryReport.F.TradeHidden, null, null, null, null,  true, false, null, false);
			// Within the groupings, rows are always sorted by labor date.
			setStaticSorting(dsMB.Schema.T.LaborInsideHistoryReport.F.LaborDate, null, null);
			// Drops rows that lack the kind of figure requested. With estimates on and actuals
			// off, only rows with a non-null estimated duration remain.
			if (widthCalcEstimates && !widthCalcActuals) {
				table.Filters.Add(new Filter(XAFReport.Field<Expression>(dsMB.Schema.T.LaborInsideHistoryReport.F.EstimatedDurationMinutes), Relation.NotEqual, new Expression[] { Expression.Null }));
			} else if (!widthCalcEstimates) {
				// With estimates off and actuals on, only rows with a non-null actual duration
				// remain. When both are on, no filter is added, and rows with only one kind of
				// figure appear. When both are off, no filter is added either, and every row
				// appears with all four summed columns hidden.
				if (widthCalcActuals) {
					table.Filters.Add(new Filter(XAFReport.Field<Expression>(dsMB.Schema.T.LaborInsideHistoryReport.F.ActualDurationMinutes), Relation.NotEqual, new Expression[] { Expression.Null }));
				}
			}
		}
	}
}
