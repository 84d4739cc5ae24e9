/*
 * Builds a report that lists items used on work orders, with one row layout over the
 * ItemHistoryReport view and three yes/no prompts that decide whether estimate, actual and
 * transaction columns appear. The constructor registers those prompts on the underlying Report and
 * makes the work order number the primary record key. The setupColumns override then reads the
 * prompt values, adds a single row of columns, adds a filter when only one of estimates or actuals
 * is wanted, and records the groupings and the sort order. The parameter fields are the only state
 * the two methods share, and setupColumns falls back to the constructor's defaults when one of
 * them is null.
 */
using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// Report over item history rows; columns, filters and groupings come from setupColumns, and
	/// the rest comes from DynamicColumnsReport.
	/// </summary>
	public class ItemHistoryReport : DynamicColumnsReport {
		/// <summary>
		/// Prompt for whether the estimated quantity and cost columns are shown, and whether rows
		/// without an estimate are dropped.
		/// </summary>
		public readonly ReportParameter<bool> showEstimates;
		public readonly ReportParameter<bool> showActuals;
		/// <summary>
		/// Prompt for whether the per-transaction columns (effective date and correction marker)
		/// are shown.
		/// </summary>
		public readonly ReportParameter<bool> showTransactions;
		/// <summary>
		/// Passes the report and its view logic to the base class, then creates the prompts before
		/// setting the primary record key.
		/// </summary>
		public ItemHistoryReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			// Each prompt is non-nullable with a fixed default: transactions off, estimates and
			// actuals on. The string given is the parameter's name within the report, and it may
			// differ from the field name.
			showTransactions = new ReportParameter<Boolean>(Report, "showTransactions").SetPrompt(KB.K("Show Transactions")).SetDefaultValue(false).SetNullable(false);
			showEstimates = new ReportParameter<Boolean>(Report, "showEstimate").SetPrompt(KB.K("Show Estimates")).SetDefaultValue(true).SetNullable(false);
			showActuals = new ReportParameter<Boolean>(Report, "showActuals").SetPrompt(KB.K("Show Actuals")).SetDefaultValue(true).SetNullable(false);
			// Makes the work order number the key for each primary record, and "Work Order" the
			// label used for it.
			PrimaryRecordKey = Field<Expression>(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderNumber);
			PrimaryRecordName = KB.K("Work Order");
		}
		/// <summary>
		/// Reads each prompt's first value, or its default when the field is null, and uses those
		/// three flags to decide which columns are hidden and which filter applies.
		/// </summary>
		protected override void setupColumns() {
			// A null parameter counts as true here, so estimates are shown unless the prompt is
			// explicitly cleared.
			bool showEstimates = this.showEstimates == null || this.showEstimates.FirstValue;
			bool showActuals = this.showActuals == null || this.showActuals.FirstValue;
			// Unlike the two lines above, a null parameter counts as false, which matches the
			// prompt's default of not showing transactions.
			bool showTransactions = this.showTransactions != null && this.showTransactions.FirstValue;
			// The second argument is true exactly when transactions are hidden. Estimate and
			// actual columns hide on their own flags, and their cost columns are money columns
			// that are summed, subject to SuppressCosts.
			AddStandardReportColumnsRow(OuterGrouping, !showTransactions, false
						 , new StandardReportColumn(KB.K("Item"), dsMB.Schema.T.ItemHistoryReport.F.ItemCode, 100.0)
						 , new StandardReportColumn(KB.K("Item Category"), dsMB.Schema.T.ItemHistoryReport.F.ItemCategory, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.ItemCategoryHidden)
						 , new StandardReportColumn(KB.K("Work Order"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderNumber, 40.0)
						 , new StandardReportColumn(KB.K("Unit"), dsMB.Schema.T.ItemHistoryReport.F.UnitCode, 100.0).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitHidden)
						 , new StandardReportColumn(KB.K("Unit Location"), dsMB.Schema.T.ItemHistoryReport.F.UnitLocation, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("Unit Description"), dsMB.Schema.T.ItemHistoryReport.F.UnitDesc, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("Unit Category"), dsMB.Schema.T.ItemHistoryReport.F.UnitCategory, 100.0).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitCategoryHidden).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("System"), dsMB.Schema.T.ItemHistoryReport.F.UnitSystemCode, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitSystemCodeHidden)
						 , new StandardReportColumn(KB.K("Unit Tag"), dsMB.Schema.T.ItemHistoryReport.F.UnitExternalTag, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("Unit Access Code"), dsMB.Schema.T.ItemHistoryReport.F.UnitAccessCode, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitAccessCodeHidden)
						 , new StandardReportColumn(KB.K("Unit Usage"), dsMB.Schema.T.ItemHistoryReport.F.UnitUsage, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitUsageHidden)
						 , new StandardReportColumn(KB.K("Ownership"), dsMB.Schema.T.ItemHistoryReport.F.UnitOwnership, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitOwnershipHidden)
						 , new StandardReportColumn(KB.K("Asset Account"), dsMB.Schema.T.ItemHistoryReport.F.UnitAssetCode, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitAssetCodeHidden)
						 , new StandardReportColumn(KB.K("Purchase Vendor"), dsMB.Schema.T.ItemHistoryReport.F.UnitPurchaseVendor, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitPurchaseVendorHidden)
						 , new StandardReportColumn(KB.K("Vendor Category"), dsMB.Schema.T.ItemHistoryReport.F.UnitPurchaseVendorCategory, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.UnitPurchaseVendorCategoryHidden)
						 , new StandardReportColumn(KB.K("Current State"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCurrentState, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCurrentStateHidden)
						 , new StandardReportColumn(KB.K("Current State Date"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCurrentStateDate, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("Current Status"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCurrentStateHistoryStatus, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCurrentStateHistoryStatusHidden)
						 , new StandardReportColumn(KB.K("Priority"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderPriority, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderPriorityHidden)
						 , new StandardReportColumn(KB.K("Access Code"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderAccessCode, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderAccessCodeHidden)
						 , new StandardReportColumn(KB.K("Work Category"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderWorkCategory, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderWorkCategoryHidden)
						 , new StandardReportColumn(KB.K("Project"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderProject, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderProjectHidden)
						 , new StandardReportColumn(KB.K("Closing Code"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCloseCode, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderCloseCodeHidden)
						 , new StandardReportColumn(KB.K("Expense Model"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderWorkOrderExpenseModel, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderWorkOrderExpenseModelHidden)
						 , new StandardReportColumn(KB.K("Start Date"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderStartDateEstimate, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("End Date"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderEndDateEstimate, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("Is Preventive"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderIsPreventive, 100.0).SetDefaultHidden(true)
						 , new StandardReportColumn(KB.K("Task"), dsMB.Schema.T.ItemHistoryReport.F.WorkOrderWorkOrderTemplate, 100.0).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderWorkOrderTemplateHidden)
						 , new StandardReportColumn(KB.K("Effective Date"), dsMB.Schema.T.ItemHistoryReport.F.EffectiveDate, 50.0).SetFormatCode("g").SetHideOn(!showTransactions)
						 , new StandardReportColumn(KB.K("Correction"), RDLReport.Pick(dsMB.Schema.T.ItemHistoryReport.F.IsCorrection, KB.K("Correction"), Expression.Null), 40.0).SetHideOn(!showTransactions)
						 , new StandardReportColumn(KB.K("UOM"), dsMB.Schema.T.ItemHistoryReport.F.ItemUOM, 40.0)
						 , new StandardReportColumn(KB.K("Estimated Quantity"), dsMB.Schema.T.ItemHistoryReport.F.EstimatedQuantity, 40.0).SetFormatCode("0.##").SetAlignment(TextAlignment.Center).SetHideOn(!showEstimates).SetAppliedFunction(Expression.Function.NONE)
						 , new StandardReportColumn(KB.K("Estimated Cost"), dsMB.Schema.T.ItemHistoryReport.F.EstimatedCost, 50.0).SetMoney(SuppressCosts).SetSum().SetHideOn(!showEstimates).SetAppliedFunction(Expression.Function.NONE)
						 , new StandardReportColumn(KB.K("Actual Quantity"), dsMB.Schema.T.ItemHistoryReport.F.ActualQuantity, 40.0).SetFormatCode("0.##").SetAlignment(TextAlignment.Center).SetHideOn(!showActuals).SetAppliedFunction(Expression.Function.NONE)
						 , new StandardReportColumn(KB.K("Actual Cost"), dsMB.Schema.T.ItemHistoryReport.F.ActualCost, 40.0).SetMoney(SuppressCosts).SetSum().SetHideOn(!showActuals).SetAppliedFunction(Expression.Function.NONE)
					   );
			// When exactly one of estimates or actuals is chosen, rows whose quantity for that
			// side is null are filtered out. For example, estimates on and actuals off keeps only
			// rows with a non-null EstimatedQuantity. When both or neither are chosen, no filter
			// is added.
			if (showEstimates && !showActuals)table.Filters.Add(new Filter(Field<Expression>(dsMB.Schema.T.ItemHistoryReport.F.EstimatedQuantity), Relation.NotEqualTo, Expression.Null));
			else if (!showEstimates && showActuals && showActuals) table.Filters.Add(new Filter(Field<Expression>(dsMB.Schema.T.ItemHistoryReport.F.ActualQuantity), Relation.NotEqualTo, Expression.Null));
			// Records item code, work order number and unit of measure as grouping elements, in
			// that order.
			RecordElementGrouping(dsMB.Schema.T.ItemHistoryReport.F.ItemCode);
			RecordElementGrouping(dsMB.Schema.T.ItemHistoryReport.F.WorkOrderNumber);
			RecordElementGrouping(dsMB.Schema.T.ItemHistoryReport.F.ItemUOM);
			// Rows are sorted by effective date, using the same field as the transaction date
			// column.
			setStaticSorting(dsMB.Schema.T.ItemHistoryReport.F.EffectiveDate);
		}
	}
}
