/*
 * Defines three report layouts on top of DynamicColumnsReport, each overriding setupColumns to
 * place label/value rows and a row of standard columns into grouping sections, then to record
 * grouping and static sorting over the fields of one report table. The unit maintenance history
 * report lists work orders per unit with a mean repair time, the replacement schedule report
 * projects replacement costs using a user-supplied inflation rate, and the specification form
 * report lists each form's fields followed by its layout text. In setupColumns, rows are added
 * before the grouping and sorting calls.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// Lists work orders with unit details, either grouped per unit or, in summary-only mode, in
	/// one outer section sorted by unit code.
	/// </summary>
	public class UnitMaintenanceHistoryReport : DynamicColumnsReport {
		public UnitMaintenanceHistoryReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
		}
		override protected void setupColumns() {
			// The type of standard report is specific to the tables we are using
			var tab = ShowSummaryOnly ? OuterGrouping : PerElementGrouping;
			addLabelValuePair(tab.Before, KB.K("Description"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitDesc);
			// The System value is struck out according to UnitSystemCodeHidden, using the cell
			// that addLabelValuePair returns.
			setStrikeOutOn(addLabelValuePair(tab.Before, KB.K("System"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitSystemCode), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitSystemCodeHidden);
			addLabelValuePair(tab.Before, KB.K("Location"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitLocation);
			// MTTR is the summed DurationHours divided by the number of rows in the section, so
			// work orders of 2, 3 and 7 hours give 12 / 3 = 4, and a total of 10 over 3 rows shows
			// as 3.33 under "0.##".
			SetAlignment(SetFormat(addLabelValuePair(tab.Before, KB.K("MTTR (Hours)"), Field(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.DurationHours).Sum() / Expression.CountRows()), "0.##"), TextAlignment.Right);
			// Columns marked SetDefaultHidden(true) start out hidden; Downtime carries a Sum
			// aggregate, so its hours are totalled.
			AddStandardReportColumnsRow(tab, false, false,
				new StandardReportColumn(KB.K("Work Order"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderNumber, 10.0),
				new StandardReportColumn(KB.K("Project"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderProject, 10.0).SetStrikeOutOn(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderProjectHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Requestor"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderRequestor, 10.0).SetStrikeOutOn(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderRequestorHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Category"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderWorkCategory, 10.0).SetStrikeOutOn(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderWorkCategoryHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("State"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderCurrentState, 10.0).SetStrikeOutOn(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderCurrentStateHidden),
				new StandardReportColumn(KB.K("State Date"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderCurrentStateDate, 10.0).SetFormatCode("d"),
				new StandardReportColumn(KB.K("Start Date"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderStartDateEstimate, 10.0).SetFormatCode("d").SetDefaultHidden(true),
				new StandardReportColumn(KB.K("End Date"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderEndDateEstimate, 10.0).SetFormatCode("d").SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Subject"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderSubject, 30.0),
				new StandardReportColumn(KB.K("Downtime"), Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.DowntimeHours, 10.0).SetAggregates(Function.Sum)
			);
			if (!ShowSummaryOnly) {
				// Only the detailed view groups by UnitCode, with UnitHidden passed alongside and
				// "Unit" as the group label.
				RecordInnerGrouping(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitCode, Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitHidden,
									KB.K("Unit"),
									null, null, null, true, true);
			}
			else {
				// With no unit grouping in summary mode, rows are ordered by unit code directly.
				setStaticSorting(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitCode);
			}
			setStaticSorting(Database.dsMB.Schema.T.WorkOrderStatisticsReport.F.UnitLocation, SortDirection.ASC, RDLReport.LocationSort);	// Location column can be sorted by name for each user (independently of what they can see)
		}	
	}

	/// <summary>
	/// Shows each unit's replacement date, original cost and a cost projected forward at a
	/// compounded inflation rate.
	/// </summary>
	public class UnitReplacementScheduleReport : DynamicColumnsReport {
		public UnitReplacementScheduleReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
		}

		/// <summary>
		/// Created on the first setupColumns call and kept, so a later call reuses it rather than
		/// creating a second "Inflation" parameter.
		/// </summary>
		ReportParameter<double> inflationParameter;
		override protected void setupColumns() {
			// The type of standard report is specific to the tables we are using
			if (inflationParameter == null) {
				// A null value is not allowed, and the default of 0.02 means 2% per year.
				inflationParameter = new ReportParameter<double>(Report, "Inflation").SetNullable(false).SetDefaultValue(.02).SetPrompt(KB.K("Inflation rate (fraction, e.g. 0.02 for 2%)"));
			}
			// The header states the rate as a percentage, so 0.02 appears as "Inflation rate =
			// 2%".
			new TableRow(OuterGrouping.Header,
				LabelTablixCell(Expression.Concat(KB.K("Inflation rate ="), KB.I(" "), Expression.Parameter(inflationParameter) * 100.0, KB.K("%")), -1, TextAlignment.Right)
			);
			// The estimated cost takes UnitOriginalCost when it is null, so no estimate is formed;
			// otherwise it is EstimatedUnadjustedReplacementCost × (1 +
			// inflation)^YearsBetweenCostEstimateAndScrapDate, e.g. 1000 at 0.02 over 3 years
			// gives 1000 × 1.061208 = 1061.21. Both cost columns are summed, and the estimate is
			// hidden when Logic.SuppressCosts is set.
			AddStandardReportColumnsRow(OuterGrouping, false, true,
				new StandardReportColumn(KB.K("Unit"), Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitCode, 25.0).SetStrikeOutOn(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.Hidden),
				new StandardReportColumn(KB.K("Description"), Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitDesc, 25.0).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Category"), Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitCategory, 25.0).SetStrikeOutOn(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitCategoryHidden).SetDefaultHidden(true),
				new StandardReportColumn(KB.K("Location"), Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitLocation, 30.0),
				new StandardReportColumn(KB.K("Replacement Date"), Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.EstimatedScrapDate, 15.0).SetFormatCode("d"),
				new StandardReportColumn(KB.K("Original Cost"), Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitOriginalCost, 15.0).SetMoney(SuppressCosts).SetSum(),
				new StandardReportColumn(KB.K("Estimated Replacement Cost"),
										 IfIsNull(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitOriginalCost,
										 Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitOriginalCost,
										 Field(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.EstimatedUnadjustedReplacementCost) *
										 (Expression.Parameter(inflationParameter) + 1.0).Power(Field(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.YearsBetweenCostEstimateAndScrapDate))),
										 15.0).SetSum().SetFormatCode(RDLReport.CurrencyFormatCode).SetHideOn(Logic.SuppressCosts)
			);
			// Each unit code forms its own element group, with the Hidden field passed alongside.
			RecordElementGrouping(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitCode, Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.Hidden);
			setStaticSorting(Database.dsMB.Schema.T.UnitReplacementScheduleReport.F.UnitLocation, SortDirection.ASC, RDLReport.LocationSort);	// Location column can be sorted by name for each user (independently of what they can see)
		}
	}
	
	/// <summary>
	/// Prints each specification form's description and comments, a table of its fields, and its
	/// report layout text.
	/// </summary>
	public class SpecificationFormReport : DynamicColumnsReport {
		public SpecificationFormReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
		}
		override protected void setupColumns() {
			// The type of standard report is specific to the tables we are using
			addLabelValuePair(PerElementGrouping.Before, KB.K("Description"), Database.dsMB.Schema.T.SpecificationFormReport.F.SpecificationFormDesc);
			addLabelValuePair(PerElementGrouping.Before, KB.K("Comments"), Database.dsMB.Schema.T.SpecificationFormReport.F.SpecificationFormComment);
			// The second column has an empty label and value, giving a 10-wide gap between Field
			// Order and Field Name; order and size are centred.
			AddStandardReportColumnsRow(PerElementGrouping, false, false, new StandardReportColumn(KB.K("Field Order"), Database.dsMB.Schema.T.SpecificationFormReport.F.FieldOrder, 15.0).SetAlignment(TextAlignment.Center), new StandardReportColumn(KB.K(""), "", 10.0), new StandardReportColumn(KB.K("Field Name"), Database.dsMB.Schema.T.SpecificationFormReport.F.FieldName, 20.0), new StandardReportColumn(KB.K("Edit Label"), Database.dsMB.Schema.T.SpecificationFormReport.F.EditLabel, 25.0), new StandardReportColumn(KB.K("Field Size"), Database.dsMB.Schema.T.SpecificationFormReport.F.FieldSize, 15.0).SetAlignment(TextAlignment.Center));
			// The layout text follows each form's field table, in the section after the
			// per-element rows.
			AddMulitLineRow(PerElementGrouping.After, KB.K("Report Layout"), Database.dsMB.Schema.T.SpecificationFormReport.F.ReportLayout, false, false);
			// Each form is its own group, keyed by SpecificationFormCode and labelled
			// "Specification".
			RecordInnerGrouping(Database.dsMB.Schema.T.SpecificationFormReport.F.SpecificationFormCode, Database.dsMB.Schema.T.SpecificationFormReport.F.Hidden, KB.K("Specification"), null, null, null, true, true);
			// Within a form, fields appear in their FieldOrder sequence.
			setStaticSorting(Database.dsMB.Schema.T.SpecificationFormReport.F.FieldOrder);
		}
	}
}
