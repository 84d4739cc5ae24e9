using System;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class WorkOrderFormReport : FormReport {
		public WorkOrderFormReport(Libraries.RDL2010.Report r, Libraries.Presentation.ReportViewLogic logic) : base(r, logic, dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber) {
			this.additionalBlankLinesParameterID = TIReports.WOFormAdditionalBlankLinesID;

			this.additionalInformationParameter = new ReportParameter<string>(Report, "WOFormAdditionalInformation").SetMultiline().SetNullable(true).SetPrompt(KB.K("Additional Information"));
			this.showDurationEstimates = new ReportParameter<bool>(Report, "showDurationEstimate").SetPrompt(KB.K("Show Labor Duration Estimates")).SetDefaultValue(true).SetNullable(false);
			this.showTransactions = new ReportParameter<bool>(Report, "showTransactions").SetPrompt(KB.K("Show Transactions")).SetDefaultValue(false).SetNullable(false);
			this.showResources = new ReportParameter<bool>(Report, "showResouces").SetPrompt(KB.K("Show Resources")).SetDefaultValue(true).SetNullable(false);
			BasicRDLLayout();
		}

		public readonly ReportParameter<bool> showDurationEstimates;
		public readonly ReportParameter<bool> showTransactions;
		public readonly ReportParameter<bool> showResources;

		public override void BasicRDLLayout() {
			BuildReportContent(KB.K("Work Order"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber, dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumberBarCode);
			WorkOrderHeader(this, leftInfoTable, rightInfoTable, false);
			WorkOrderResource(this, showResources, showTransactions, SuppressCosts, showDurationEstimates);
			this.blankLinesSectionTitle = KB.K("Additional Labor/Material");
			this.RecordElementGrouping(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderNumber, null, null, null, null, null, true, false, null, false, null);
		}
		/// <summary>
		/// Adds the standard set of header fields to the given left and right tables. This headers is used both on Work Order
		/// Form and on History Report. Parameter History indicates whether the header will be used for Hisotry Report
		/// </summary>
		/// <param name="report"></param>
		/// <param name="rightInfoTable"></param>
		/// <param name="leftInfoTable"></param>
		/// <param name="History"></param>
		public static void WorkOrderHeader(StandardReport report, LabelValueTablixCell rightInfoTable, LabelValueTablixCell leftInfoTable, bool History) {
			leftInfoTable.AddRow(KB.K("State"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentState).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateHidden);
			leftInfoTable.AddRow(KB.K("Status"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateHistoryStatus).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateHistoryStatusHidden).SetFontWeight(FontWeighting.Bold);
			leftInfoTable.AddRow(KB.K("Effective"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderCurrentStateDate).SetAlignment(TextAlignment.Left);
			leftInfoTable.AddRow(KB.K("Work Start Date"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderStartDateEstimate).SetAlignment(TextAlignment.Left);
			leftInfoTable.AddRow(KB.K("Work End Date"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderEndDateEstimate).SetAlignment(TextAlignment.Left);
			leftInfoTable.AddRow(KB.K("Work Days"), dsMB.Schema.T.WorkOrderFormReport.F.WorkDays).SetAlignment(TextAlignment.Left);
			leftInfoTable.AddRow(KB.K("Work Category"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkCategory).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkCategoryHidden);
			leftInfoTable.AddRow(KB.K("Access Code"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderAccessCode).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderAccessCodeHidden);
			leftInfoTable.AddRow(KB.K("Priority"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderPriority).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderPriorityHidden);
			leftInfoTable.AddRow(KB.K("Expense Model"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderExpenseModel).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderExpenseModelHidden);
			leftInfoTable.AddRow(KB.K("Project"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderProject).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderProjectHidden);

			rightInfoTable.AddRow(KB.K("Unit"), dsMB.Schema.T.WorkOrderFormReport.F.UnitCode).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden).SetFontWeight(FontWeighting.Bold);
			rightInfoTable.AddRow(KB.K("Unit Description"), dsMB.Schema.T.WorkOrderFormReport.F.UnitDesc).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Location"), dsMB.Schema.T.WorkOrderFormReport.F.UnitLocation);
			rightInfoTable.AddRow(KB.K("Address"), dsMB.Schema.T.WorkOrderFormReport.F.UnitLocationPostalAddress);
			rightInfoTable.AddRow(KB.K("Make"), dsMB.Schema.T.WorkOrderFormReport.F.UnitMake).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Model"), dsMB.Schema.T.WorkOrderFormReport.F.UnitModel).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Serial Number"), dsMB.Schema.T.WorkOrderFormReport.F.UnitSerial).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.UnitHidden);
			rightInfoTable.AddRow(KB.K("Task"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderTemplate).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderWorkOrderTemplateHidden);
			rightInfoTable.AddRow(KB.K("Requestor"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestor).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Business Phone"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorBusinessPhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Mobile Phone"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorMobilePhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Pager"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorPagerPhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden);
			rightInfoTable.AddRow(KB.K("Home Phone"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHomePhone).SetStrikeOutOn(dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderRequestorHidden);

			report.AddMulitLineRow(report.InnerGrouping.Header, KB.K("Subject"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderSubject, false, false);
			report.AddMulitLineRow(report.InnerGrouping.Header, KB.K("Comments"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderClosingComment, true, false);
			report.AddMulitLineRow(report.InnerGrouping.Header, KB.K("Description"), dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderDescription, true, false);
			report.AddMulitLineRow(report.InnerGrouping.Header, KB.K("Unit Specifications"), dsMB.Schema.T.WorkOrderFormReport.F.UnitSpecification, true, History);
			report.AddMulitLineRow(report.InnerGrouping.Header, KB.K("Unit Attachments"), dsMB.Schema.T.WorkOrderFormReport.F.UnitAttachment, true, true);
		}

		public static void WorkOrderResource(StandardReport report, ReportParameter<bool> showResources, ReportParameter<bool> showTransactions, ReportParameter<bool> SuppressCosts, ReportParameter<bool> showDurationEstimates) {
			BoolExpr IsDemand_ = Field<BoolExpr>(dsMB.Schema.T.WorkOrderFormReport.F.IsDemand);
			Expression quantityMinutes_ = Field<Expression>(dsMB.Schema.T.WorkOrderFormReport.F.QuantityMinutes);
			BoolExpr cond_ = Field<Expression>(dsMB.Schema.T.WorkOrderFormReport.F.QuantityMinutes).IsNotNull;
			Expression quantity_ = Field<Expression>(dsMB.Schema.T.WorkOrderFormReport.F.Quantity);
			Expression estimatedMinutes_sum = (showDurationEstimates.FirstValue & IsDemand_).Query(quantityMinutes_, Expression.Null);
			Expression eestimatedQuantity_sum = IsDemand_.Query(quantity_, Expression.Null);
			Expression actualMinutes_sum = IsDemand_.Query(Expression.Null, quantityMinutes_);
			Expression actualEstimatedQuantity_sum = IsDemand_.Query(Expression.Null, quantity_);
			Expression cost_ = Field<Expression>(dsMB.Schema.T.WorkOrderFormReport.F.Cost);
			Expression estimatedCost_sum = (showDurationEstimates.FirstValue & IsDemand_).Query(cost_, Expression.Null);
			Expression actualCost_sum = IsDemand_.Query(Expression.Null, cost_);
			StringExpr formatCode = GetFormatCode(dsMB.Schema.T.WorkOrderFormReport.F.Cost);

			// Hide the Resources and Transactions lists if the user has deselected both
			report.HideDetails = !Expression.Parameter(showResources) & !Expression.Parameter(showTransactions);
			report.AddStandardReportColumnsRow(report.InnerGrouping, true, true,
				new StandardReport.StandardReportColumn(KB.K("Resource Description"), dsMB.Schema.T.WorkOrderFormReport.F.Code, 2.5 * 15),
				new StandardReport.StandardReportColumn(KB.K("Estimated Quantity"), (Expression.Concat(new Expression[] { FormatMinutes((Expression)Expression.Sum(estimatedMinutes_sum)), (((Expression)Expression.Sum(eestimatedQuantity_sum)).Format("0.##")) })), 10).SetAlignment(TextAlignment.Right),
				new StandardReport.StandardReportColumn(KB.K("Estimated Cost"), estimatedCost_sum, 15).SetMoney(SuppressCosts).SetFormatCode(formatCode).SetAppliedFunction(Expression.Function.Sum).SetSum(),

				new StandardReport.StandardReportColumn(KB.K("Actual Quantity"), (Expression.Concat(new Expression[] { FormatMinutes((Expression)Expression.Sum(actualMinutes_sum)), (((Expression)Expression.Sum(actualEstimatedQuantity_sum)).Format("0.##")) })), 10).SetAlignment(TextAlignment.Right),
				new StandardReport.StandardReportColumn(KB.K("Actual Cost"), actualCost_sum, 15).SetMoney(SuppressCosts).SetSum().SetFormatCode(formatCode).SetAppliedFunction(Expression.Function.Sum)
			);

			BoolExpr hideif1 = !((BoolExpr)Expression.Parameter((ReportParameter<bool>)report.Report.ReportParameters["Show_Actual_Cost"]));
			BoolExpr hideif2 = !((BoolExpr)Expression.Parameter((ReportParameter<bool>)report.Report.ReportParameters["Show_Estimated_Cost"]));

			// Footer displaying the totals
			TableRow footerrow = new TableRow(report.InnerGrouping.Footer,
				TablixCell.Blank(),
				report.LabelTablixCell(KB.K("Total"), 1).SetAlignment(TextAlignment.Right),
				report.ValueTablixCell(((Expression)Expression.Sum(estimatedCost_sum)).Format(RDLReport.CurrencyFormatCode), 1).SetAlignment(TextAlignment.Right).SetHidden(hideif2),
				TablixCell.Blank(),
				report.ValueTablixCell(((Expression)Expression.Sum(actualCost_sum)).Format(RDLReport.CurrencyFormatCode), 1).SetAlignment(TextAlignment.Right).SetHidden(hideif1)
			);
			footerrow.Visibility.Hidden = Expression.CountDistinct(Field<LongExpr>(dsMB.Schema.T.WorkOrderFormReport.F.Code)) < 2L | Expression.Parameter(SuppressCosts) | hideif1 & hideif2;
#if !MB3_7
			// Table displaying transactions
			if (showTransactions.FirstValue) {
				HorizontalList effectiveDateAndCategoryHorizontalList = new HorizontalList(100);
				effectiveDateAndCategoryHorizontalList.AddReportItem(report.ValueTextbox(Field<Expression>(dsMB.Schema.T.WorkOrderFormReport.F.EffectiveDate)), 150);
				effectiveDateAndCategoryHorizontalList.AddReportItem(report.ValueTextbox(IsDemand_.Query<StringExpr>((StringExpr)new KeyExpr(KB.K("Estimate")), (StringExpr)new KeyExpr(KB.K("Actual")))), 75);
				effectiveDateAndCategoryHorizontalList.AddReportItem(report.LabelTextbox(cond_.Query<Expression>(FormatMinutes(quantityMinutes_), Expression.Format("{0:0.##}", quantity_))).SetAlignment(TextAlignment.Right), 50);
				effectiveDateAndCategoryHorizontalList.AddReportItem(report.LabelTextbox(cost_).SetFormat(formatCode), 100);
				effectiveDateAndCategoryHorizontalList.AddReportItem(
					report.ValueTextbox(
						RDLReport.Pick(dsMB.Schema.T.WorkOrderFormReport.F.IsCorrection, KB.K("Correction"), Expression.Null)
						), 75);
				effectiveDateAndCategoryHorizontalList.AddCell(TablixCell.Blank(), 200);

				footerrow = new TableRow(report.PerElementGrouping.Body, new TablixCell(effectiveDateAndCategoryHorizontalList, -1));
				footerrow.Visibility.Hidden = IsDemand_ & cond_ & !showDurationEstimates.FirstValue | !cond_ & quantity_.IsNull;
				effectiveDateAndCategoryHorizontalList.Filters.Add(new Filter(Field<Expression>(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory), Relation.NotEqual, Expression.Null));
			}
#endif
			report.RecordElementGrouping(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory, null, KB.K("Resources"),
				f => f,
				ResourceCategoryNames,
				ResourceCategoryNames,
				true,
				false,
				null,
				false,
				((Expression)Expression.Count(Field<LongExpr>(dsMB.Schema.T.WorkOrderFormReport.F.ResourceCategory))).IsZero);

			report.setStaticSorting(
				dsMB.Schema.T.WorkOrderFormReport.F.EffectiveDate
			);
		}

		private static Expression.Map amn;
		public static StringExpr ResourceCategoryNames(Expression ResourceCategory) {
			return Expression.Switch<StringExpr>(ResourceCategory,
				"",
				Expression.Pair(1L, KB.K("Item")),
				Expression.Pair(2L, KB.K("Hourly Inside")),
				Expression.Pair(3L, KB.K("Hourly Outside")),
				Expression.Pair(4L, KB.K("Per Job Inside")),
				Expression.Pair(5L, KB.K("Per Job Outside")),
				Expression.Pair(6L, KB.K("Miscellaneous")),
				Expression.Pair(7L, KB.K("Purchase Order Template"))
			);
		}
	}

}
