/*
 * Lays out a statistics report for each purchase order. Each purchase order number forms a group.
 * The group header shows state, status, dates, vendor, ship-to, cost center and subject, followed
 * by one row per line with its type, description, price, quantity and cost. A stacked bar chart
 * sums line costs by line type, split into received and ordered series. The static
 * LineCategoryNames mapping is shared by the Type column and the chart categories, so both show
 * the same labels.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using static Dalsavik.Libraries.RDLReports.TabularReport;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using RDL2010 = Dalsavik.Libraries.RDL2010;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class PurchaseOrderHistoryReport : StatisticsReport {
		/// <summary>
		/// Turns a numeric line category expression into a translated label through an RDL switch:
		/// 1 gives Item, 3 gives Outside Work, 6 gives Miscellaneous Correction, and any code
		/// outside 1–6 falls back to the default passed as the second argument. Declared new, so it
		/// hides the base class member of the same name rather than overriding it.
		/// </summary>
		public new static RDL2010.Expression LineCategoryNames(RDL2010.Expression LineCategory) {

			return RDL2010.Expression.Switch<StringExpr>(LineCategory, "",
				RDL2010.Expression.Pair(1L,KB.K("Item")),
				RDL2010.Expression.Pair(2L, KB.K("Labor")),
				RDL2010.Expression.Pair(3L, KB.K("Outside Work")),
				RDL2010.Expression.Pair(4L, KB.K("Miscellaneous")),
				RDL2010.Expression.Pair(5L, KB.K("Item Correction")),
				RDL2010.Expression.Pair(6L,KB.K("Miscellaneous Correction"))
			);
		}	
		
		/// <summary>
		/// Passes the purchase order number to the base as its grouping field and relabels the
		/// per-group chart option. BasicRDLLayout runs last, after PrimaryRecordKey and
		/// PrimaryRecordName are assigned.
		/// </summary>
		public PurchaseOrderHistoryReport(RDL2010.Report r, ReportViewLogic logic)
			: base(r, logic,dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderNumber) {
			showSubGroupCharts.SetPrompt(KB.K("Show summary chart for each Purchase Order").Translate());

			PrimaryRecordKey = Field<Expression>(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderNumber);
			PrimaryRecordName = KB.K("Purchase Order");
			BasicRDLLayout();
		}

		public override void BasicRDLLayout() {
			// Builds the detail row for each line. Unit Price and Cost are hidden when
			// Logic.SuppressCosts is set, and Cost is also totalled. Quantity chooses between
			// plain Quantity and formatted QuantityMinutes depending on whether QuantityMinutes is
			// null. The "0.##" format shows up to two decimals, so 3 prints as 3, 2.5 as 2.5 and
			// 1.234 as 1.23.
			AddStandardReportColumnsRow(
				PerElementGrouping
				, false, true,
				new StandardReportColumn(KB.K("Type"), dsMB.Schema.T.PurchaseOrderFormReport.F.LineCategory, 100).SetMapValue(LineCategoryNames),
				new StandardReportColumn(KB.K("Description"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderText, 100),
				new StandardReportColumn(KB.K("Unit Price"), dsMB.Schema.T.PurchaseOrderFormReport.F.UnitCost, 50).SetHideOn(Logic.SuppressCosts),
				new StandardReportColumn(KB.K("Quantity"), RDLReport.IfIsNull(dsMB.Schema.T.PurchaseOrderFormReport.F.QuantityMinutes, dsMB.Schema.T.PurchaseOrderFormReport.F.Quantity, RDLReport.FormatMinutes(dsMB.Schema.T.PurchaseOrderFormReport.F.QuantityMinutes)), 50).SetFormatCode("0.##").SetAlignment(TextAlignment.Center),
				new StandardReportColumn(KB.K("Cost"), dsMB.Schema.T.PurchaseOrderFormReport.F.Cost, 50).SetSum().SetFormatCode(GetFormatCode(dsMB.Schema.T.PurchaseOrderFormReport.F.Cost)).SetHideOn(Logic.SuppressCosts));

			// Header tables sit before each purchase order group. Rows tied to a Hidden flag are
			// struck out when that flag is set, so a hidden state, status, vendor or cost center
			// still shows but is marked.
			createInfoTable(PerElementGrouping.Before);
			leftInfoTable.AddRow(KB.K("State"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentState).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateHidden);
			leftInfoTable.AddRow(KB.K("Status"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateHistoryStatus).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateHistoryStatusHidden).SetFontWeight(FontWeighting.Bold);
			leftInfoTable.AddRow(KB.K("Date"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderEffectiveDate).SetAlignment(TextAlignment.Right);
			leftInfoTable.AddRow(KB.K("Required By Date"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderRequiredByDate).SetAlignment(TextAlignment.Right);

			rightInfoTable.AddRow(KB.K("Vendor"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendor).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorHidden);
			rightInfoTable.AddRow(KB.K("Ship To"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderShipToLocation);
			rightInfoTable.AddRow(KB.K("Accounts Payable Cost Center"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderAPCostCenter).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderAPCostCenterHidden);

			AddMulitLineRow(PerElementGrouping.Before, KB.K("Subject"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderSubject, true, false);

			AddStandardRule(PerElementGrouping.Before, ShowSummaryOnly);

			RecordInnerGrouping(dsMB.Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderNumber, null, KB.K("Purchase Order"), null, null, null, true, true);

			// Labels each line Received when IsReceive is true and Ordered otherwise. Used as the
			// chart series, so each type's bar stacks received and ordered cost separately.
			var ResourceColumnIfReceive = RDLReport.Pick(dsMB.Schema.T.PurchaseOrderFormReport.F.IsReceive, KB.K("Received"), KB.K("Ordered"));
			// Categories group on the raw LineCategory value but display the LineCategoryNames
			// label. Each bar segment is the sum of Cost for one category and series.
			AddChart(
				new StandardChart(KB.K("Costs by Type"),ChartType.Bar,ChartSubtype.Stacked)
					.SetCategory(KB.K("Resource Types"),dsMB.Schema.T.PurchaseOrderFormReport.F.LineCategory,LineCategoryNames(Field<LongExpr>(dsMB.Schema.T.PurchaseOrderFormReport.F.LineCategory)))
					.SetSeries(KB.K("Costs"), ResourceColumnIfReceive).AddDataSum(dsMB.Schema.T.PurchaseOrderFormReport.F.Cost),100);
		}
	}
}
