/*
 * Defines a report of outside labor history keyed and grouped by work order, with three yes/no
 * parameters deciding which estimate, actual and transaction columns appear and which rows are
 * kept. The constructor registers the parameters and names the work order number as the primary
 * record. The setupColumns override reads the parameter values and builds one row of columns on
 * the outer grouping. It then records the inner groupings, sorts by labor date and adds at most
 * one row filter, chosen from the estimate and actual settings.
 */
using System.Linq;

using T = Dalsavik.TelvaLix.Database.dsMB.Schema.T;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// Derives from DynamicColumnsReport, giving its parameters in the constructor and its column
	/// layout, grouping, sorting and filtering in setupColumns.
	/// </summary>
	public class LaborOutsideHistoryReport : DynamicColumnsReport {
		/// <summary>
		/// Creates the Parameters which the report definition will use
		/// </summary>
		/// <param name="r">The base report object to configure</param>
		/// <param name="logic">The ReportViewLogic object which is to display this Report object</param>
		public LaborOutsideHistoryReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			// Non-nullable and on by default; the name the parameter carries in the report
			// definition is "showEstimate", singular, so any lookup by that name must use this
			// spelling.
			this.showEstimates = new ReportParameter<bool>(Report, "showEstimate") //$NON-NLS-1$
				.SetPrompt(KB.K("Show Estimates")) //$NON-NLS-1$
				.SetDefaultValue(true)
				.SetNullable(false);
			this.showActuals = new ReportParameter<bool>(Report, "showActuals") //$NON-NLS-1$
				.SetPrompt(KB.K("Show Actuals")) //$NON-NLS-1$
				.SetDefaultValue(true)
				.SetNullable(false);
			// Off by default, so the per-transaction columns (Effective Date and Correction) start
			// hidden unless the user turns them on.
			this.showTransactions = new ReportParameter<bool>(Report, "showTransactions") //$NON-NLS-1$
				.SetPrompt(KB.K("Show Transactions")) //$NON-NLS-1$
				.SetDefaultValue(false)
				.SetNullable(false);

			// The work order number is the key that identifies each primary record, shown under
			// the name "Work Order".
			this.PrimaryRecordKey = Field<Expression>(T.LaborOutsideHistoryReport.F.WorkOrderNumber);
			this.PrimaryRecordName = KB.K("Work Order");
		}

		/// <summary>
		/// The three parameter fields are assigned only in the constructor; setupColumns still
		/// allows for any of them being null.
		/// </summary>
		public readonly ReportParameter<bool> showEstimates;
		public readonly ReportParameter<bool> showActuals;
		public readonly ReportParameter<bool> showTransactions;

		protected override void setupColumns() {
			// A missing parameter falls back to the same value as its declared default: estimates
			// and actuals count as shown, transactions as hidden.
			bool showEstimates = this.showEstimates == null || this.showEstimates.FirstValue;
			bool showActuals = this.showActuals == null || this.showActuals.FirstValue;
			bool showTransactions = this.showTransactions != null && this.showTransactions.FirstValue;
			// Most descriptive columns start hidden, and those tied to a *Hidden field are struck
			// out when that field is set. Hours columns sum minute values, which FormatMinutes
			// then maps to text and centers. Cost columns are money columns governed by
			// SuppressCosts and also summed. Each estimate or actual pair is hidden when its own
			// flag is off, and the two transaction columns are hidden when showTransactions is
			// off; Correction displays the word only where IsCorrection holds and null otherwise.
			// The second argument is the inverse of showTransactions.
			this.AddStandardReportColumnsRow(this.OuterGrouping, !showTransactions, false,
				new StandardReportColumn(KB.K("Work Order"), T.LaborOutsideHistoryReport.F.WorkOrderNumber, 50),
				new StandardReportColumn(KB.K("Vendor"), T.LaborOutsideHistoryReport.F.Vendor, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.VendorHidden),
				new StandardReportColumn(KB.K("Vendor Category"), T.LaborOutsideHistoryReport.F.VendorCategory, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.VendorCategoryHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Labor Code"), T.LaborOutsideHistoryReport.F.LaborCode, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Trade"), T.LaborOutsideHistoryReport.F.Trade, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.TradeHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit"), T.LaborOutsideHistoryReport.F.UnitCode, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitHidden),
				new StandardReportColumn(KB.K("Unit Location"), T.LaborOutsideHistoryReport.F.UnitLocation, 200).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit Description"), T.LaborOutsideHistoryReport.F.UnitDesc, 200).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit Category"), T.LaborOutsideHistoryReport.F.UnitCategory, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitCategoryHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit Tag"), T.LaborOutsideHistoryReport.F.UnitExternalTag, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("System"), T.LaborOutsideHistoryReport.F.UnitSystemCode, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitSystemCodeHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit Tag"), T.LaborOutsideHistoryReport.F.UnitExternalTag, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit Access Code"), T.LaborOutsideHistoryReport.F.UnitAccessCode, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitAccessCodeHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Unit Usage"), T.LaborOutsideHistoryReport.F.UnitUsage, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitUsageHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Ownership"), T.LaborOutsideHistoryReport.F.UnitOwnership, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitOwnershipHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Asset Account"), T.LaborOutsideHistoryReport.F.UnitAssetCode, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitAssetCodeHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Purchase Vendor"), T.LaborOutsideHistoryReport.F.UnitPurchaseVendor, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitPurchaseVendorHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Vendor Category"), T.LaborOutsideHistoryReport.F.UnitPurchaseVendorCategory, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.UnitPurchaseVendorCategoryHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Current State"), T.LaborOutsideHistoryReport.F.WorkOrderCurrentState, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderCurrentStateHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Current State Date"), T.LaborOutsideHistoryReport.F.WorkOrderCurrentStateDate, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Current Status"), T.LaborOutsideHistoryReport.F.WorkOrderCurrentStateHistoryStatus, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderCurrentStateHistoryStatusHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Priority"), T.LaborOutsideHistoryReport.F.WorkOrderPriority, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderPriorityHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Access Code"), T.LaborOutsideHistoryReport.F.WorkOrderAccessCode, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderAccessCodeHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Work Category"), T.LaborOutsideHistoryReport.F.WorkOrderWorkCategory, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderWorkCategoryHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Project"), T.LaborOutsideHistoryReport.F.WorkOrderProject, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderProjectHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Closing Code"), T.LaborOutsideHistoryReport.F.WorkOrderCloseCode, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderCloseCodeHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Expense Model"), T.LaborOutsideHistoryReport.F.WorkOrderWorkOrderExpenseModel, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderWorkOrderExpenseModelHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Start Date"), T.LaborOutsideHistoryReport.F.WorkOrderStartDateEstimate, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("End Date"), T.LaborOutsideHistoryReport.F.WorkOrderEndDateEstimate, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Is Preventive"), T.LaborOutsideHistoryReport.F.WorkOrderIsPreventive, 100).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Task"), T.LaborOutsideHistoryReport.F.WorkOrderWorkOrderTemplate, 100).SetStrikeOutOn(T.LaborOutsideHistoryReport.F.WorkOrderWorkOrderTemplateHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Effective Date"), T.LaborOutsideHistoryReport.F.LaborDate, 50).SetFormatCode("g").SetHideOn(!showTransactions),
				new StandardReportColumn(KB.K("Correction"),
				RDLReport.Pick(T.LaborOutsideHistoryReport.F.IsCorrection, KB.K("Correction"), Expression.Null), 30)
				.SetHideOn(!showTransactions),
				new StandardReportColumn(KB.K("Estimated Hours"), T.LaborOutsideHistoryReport.F.EstimatedDurationMinutes, 30).SetSum().SetMapValue(new Expression.Map(RDLReport.FormatMinutes)).SetAlignment(TextAlignment.Center).SetHideOn(!showEstimates).SetAppliedFunction(Expression.Function.Sum),
				new StandardReportColumn(KB.K("Estimated Cost"), T.LaborOutsideHistoryReport.F.EstimatedCost, 30).SetMoney(SuppressCosts).SetSum().SetHideOn(!showEstimates).SetAppliedFunction(Expression.Function.Sum),
				new StandardReportColumn(KB.K("Actual Hours"), T.LaborOutsideHistoryReport.F.ActualDurationMinutes, 30).SetSum().SetMapValue(new Expression.Map(RDLReport.FormatMinutes)).SetAlignment(TextAlignment.Center).SetHideOn(!showActuals).SetAppliedFunction(Expression.Function.Sum),
				new StandardReportColumn(KB.K("Actual Cost"), T.LaborOutsideHistoryReport.F.ActualCost, 30).SetMoney(SuppressCosts).SetSum().SetHideOn(!showActuals).SetAppliedFunction(Expression.Function.Sum)
				);
			// Inner grouping runs by work order, then vendor, then trade; vendor and trade pass
			// their *Hidden field alongside the grouping value.
			this.RecordInnerGrouping(T.LaborOutsideHistoryReport.F.WorkOrderNumber);
			this.RecordInnerGrouping(T.LaborOutsideHistoryReport.F.Vendor, T.LaborOutsideHistoryReport.F.VendorHidden);
			this.RecordInnerGrouping(T.LaborOutsideHistoryReport.F.Trade, T.LaborOutsideHistoryReport.F.TradeHidden);

			// Rows within the groups are ordered by the labor date, the same field the Effective
			// Date column displays.
			this.setStaticSorting(T.LaborOutsideHistoryReport.F.LaborDate);
			// Setup Report Filters
			if (showEstimates && !showActuals) {
				// With only estimates shown, rows with no estimated minutes are dropped. For
				// example, showEstimates true and showActuals false keeps only rows where
				// EstimatedDurationMinutes is not null. With both flags on, neither branch runs
				// and every row is kept.
				this.table.Filters.Add(new Filter(Field<Expression>(T.LaborOutsideHistoryReport.F.EstimatedDurationMinutes), Relation.NotEqual, Expression.Null));
			} else if (!showEstimates) {
				// When estimates are off and actuals on, only rows with actual minutes are kept.
				// When both are off, no filter is added: all rows remain while the four estimate
				// and actual columns are hidden.
				if (showActuals) {
					this.table.Filters.Add(new Filter(Field<Expression>(T.LaborOutsideHistoryReport.F.ActualDurationMinutes), Relation.NotEqual, Expression.Null));
				}
			}
		}
	}
}
