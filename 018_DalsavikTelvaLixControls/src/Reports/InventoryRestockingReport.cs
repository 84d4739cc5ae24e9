/*
 * Builds a dynamic-column restocking report that lists items by storeroom with min, max, on-hand,
 * available and suggested quantities, plus an estimated restocking cost. The constructor adds the
 * showZeroEntries parameter. setupColumns adds ten columns, groups by item and then by storeroom,
 * sorts on unit of measure, and applies a filter on the suggested restocking quantity while the
 * parameter stays at its default of false.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Map = Dalsavik.Libraries.RDL2010.Expression.Map;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class InventoryRestockingReport : DynamicColumnsReport
	{
		/// <summary>
		/// Non-nullable boolean that defaults to false. Leaving it false drops rows whose suggested
		/// restocking quantity is zero, whatever the prompt text suggests.
		/// </summary>
		public readonly ReportParameter<bool> showZeroEntries;

		public InventoryRestockingReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			showZeroEntries = (new ReportParameter<bool>(Report, "showZeroEntries").SetPrompt(KB.K("Show Items at min value")).SetDefaultValue(new bool[] { false }).SetNullable(false));
		}

		protected override void setupColumns() {
			// Estimated Restocking Cost is null when UnitCost is null. Otherwise it is
			// SuggestedRestockingQTY times UnitCost as doubles, so 4 × 2.50 gives 10.00, while a
			// missing unit cost stays null instead of becoming 0. It borrows the format code of
			// the Cost field and is summed as money.
			base.AddStandardReportColumnsRow(OuterGrouping, false, false, new StandardReportColumn(KB.K("Item"), dsMB.Schema.T.ItemRestockingReport.F.ItemCode, 22.5),
									new StandardReportColumn(KB.K("Storeroom"), dsMB.Schema.T.ItemRestockingReport.F.ItemLocation, 22.5),
									new StandardReportColumn(KB.K("Minimum"), dsMB.Schema.T.ItemRestockingReport.F.MinimumQTY, 10),
									new StandardReportColumn(KB.K("Maximum"), dsMB.Schema.T.ItemRestockingReport.F.MaximumQTY, 10),
									new StandardReportColumn(KB.K("On Hand"), dsMB.Schema.T.ItemRestockingReport.F.OnHandQTY, 10),
									new StandardReportColumn(KB.K("UOM"), dsMB.Schema.T.ItemRestockingReport.F.ItemUOM, 10),
									new StandardReportColumn(KB.K("Available"), dsMB.Schema.T.ItemRestockingReport.F.AvailableQTY, 10),
									new StandardReportColumn(KB.K("Unit Cost"), dsMB.Schema.T.ItemRestockingReport.F.UnitCost, 12.5).SetMoney(SuppressCosts),
									new StandardReportColumn(KB.K("Suggested Restocking Quantity"), dsMB.Schema.T.ItemRestockingReport.F.SuggestedRestockingQTY, 12.5),
									new StandardReportColumn(KB.K("Estimated Restocking Cost"), RDLReport.IfIsNull(dsMB.Schema.T.ItemRestockingReport.F.UnitCost, Expression.Null, (XAFReport.Field<DoubleExpr>(dsMB.Schema.T.ItemRestockingReport.F.SuggestedRestockingQTY) * XAFReport.Field<DoubleExpr>(dsMB.Schema.T.ItemRestockingReport.F.UnitCost))), 12.5)
									.SetMoney(SuppressCosts).SetSum().SetFormatCode(XAFReport.GetFormatCode(dsMB.Schema.T.ItemRestockingReport.F.Cost))
			);
			// The suggested quantity is read as a long so that it can be compared with 0L in the
			// filter at the end.
			LongExpr cnt = XAFReport.Field<LongExpr>(dsMB.Schema.T.ItemRestockingReport.F.SuggestedRestockingQTY);
			// Items are grouped by code, with ItemHidden passed alongside, and then by storeroom,
			// which is ordered through RDLReport.LocationSort.
			RecordElementGrouping(dsMB.Schema.T.ItemRestockingReport.F.ItemCode, dsMB.Schema.T.ItemRestockingReport.F.ItemHidden, null, null, null, null, true, false);
			RecordElementGrouping(dsMB.Schema.T.ItemRestockingReport.F.ItemLocation, null, KB.K("Storeroom"), null, null, new Map(RDLReport.LocationSort), true, false);
			setStaticSorting(dsMB.Schema.T.ItemRestockingReport.F.ItemUOM);
			// A null field skips the filter. With the default false, a row suggesting 0 to restock
			// fails NotEqual 0L and is removed, while a row suggesting 12 remains.
			if (showZeroEntries != null && !showZeroEntries.FirstValue) {
				FilterReport = new Filter(cnt, Relation.NotEqual, new Expression[] { (Expression)0L });
			}
		}
	}
}
