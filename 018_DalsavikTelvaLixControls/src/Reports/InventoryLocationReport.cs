/*
 * Lays out a dynamic-column report of items by storeroom with on-hand quantity, unit of measure
 * and cost. The constructor creates the showZeroEntries parameter. setupColumns adds six columns,
 * groups records by item and then by storeroom, sorts on unit of measure, and uses the parameter
 * to decide whether locations with zero on hand are filtered out.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Map = Dalsavik.Libraries.RDL2010.Expression.Map;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class InventoryLocationReport : DynamicColumnsReport
	{
		/// <summary>
		/// Non-nullable boolean that defaults to true, so empty locations are shown unless the user
		/// clears it.
		/// </summary>
		public readonly ReportParameter<bool> showZeroEntries;

		public InventoryLocationReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
				showZeroEntries = (new ReportParameter<bool>(Report, "showZeroEntries").SetPrompt(KB.K("Show Empty Locations")).SetDefaultValue(new bool[] { true }).SetNullable(false));
		}

		protected override void setupColumns() {
			// Physical Count prints a fixed run of underscores, leaving a blank to write a counted
			// quantity on paper, and starts hidden. Cost is a summed money column.
			base.AddStandardReportColumnsRow(OuterGrouping, false, false, new StandardReportColumn(KB.K("Item"), dsMB.Schema.T.ItemLocationReport.F.ItemCode, 25).SetStrikeOutOn(dsMB.Schema.T.ItemLocationReport.F.ItemHidden),
									new StandardReportColumn(KB.K("Storeroom"), dsMB.Schema.T.ItemLocationReport.F.ItemLocation, 50),
									new StandardReportColumn(KB.K("On Hand"), dsMB.Schema.T.ItemLocationReport.F.OnHandQTY, 8).SetAlignment(TextAlignment.AlignTextCenter),
									new StandardReportColumn(KB.K("UOM"), dsMB.Schema.T.ItemLocationReport.F.ItemUOM, 10),
									new StandardReportColumn(KB.K("Cost"), dsMB.Schema.T.ItemLocationReport.F.Cost, 15).SetMoney(SuppressCosts).SetSum(),
									new StandardReportColumn(KB.K("Physical Count"), KB.I("_____"), 15).SetAlignment(TextAlignment.AlignTextCenter).SetDefaultHidden(true)
									);
			// The on-hand quantity is read as a long so it can be compared with 0L in the filter
			// below.
			LongExpr cnt = XAFReport.Field<LongExpr>(dsMB.Schema.T.ItemLocationReport.F.OnHandQTY);
			// Items are grouped by code, with ItemHidden passed alongside, and then by storeroom,
			// which is ordered through RDLReport.LocationSort.
			RecordElementGrouping(dsMB.Schema.T.ItemLocationReport.F.ItemCode, dsMB.Schema.T.ItemLocationReport.F.ItemHidden, null, null, null, null, true, false);
			RecordElementGrouping(dsMB.Schema.T.ItemLocationReport.F.ItemLocation, null, KB.K("Storeroom"), null, null, new Map(RDLReport.LocationSort), true, false);
			setStaticSorting(dsMB.Schema.T.ItemLocationReport.F.ItemUOM);
			// The filter is skipped when the field is unset. For example, with the box cleared
			// FirstValue is false, so a row with OnHandQTY 0 fails the NotEqual 0L test and is
			// dropped, while a row holding 3 stays.
			if (showZeroEntries != null && !showZeroEntries.FirstValue) {
				FilterReport = new Filter(cnt, Relation.NotEqual, new Expression[] { (Expression)0L });
			}
		}
	}
}
