/*
 * Lays out a dynamic-column report of permanent item locations with min/max and on-hand
 * quantities, cost, external tag and an optional bar code image. The constructor makes the item
 * code the record key and names a record "Item". setupColumns adds ten columns, groups first by
 * storeroom and then by item, the reverse of InventoryLocationReport, and sorts on unit of
 * measure. No filter parameter is defined, so every location is listed.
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
	public class PermanentInventoryLocationReport : DynamicColumnsReport
	{
		public PermanentInventoryLocationReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			// Each record is keyed by its item code, which is also the inner grouping set up in
			// setupColumns.
			PrimaryRecordKey = XAFReport.Field<Expression>(dsMB.Schema.T.PermanentItemLocationReport.F.ItemCode);
			PrimaryRecordName = (StringExpr)KB.K("Item");
		}

		protected override void setupColumns() {
			// The bar code is an image column that starts hidden, drawn from the external tag's
			// bar-code field, with the tag text in the next column. Quantities are centered and
			// Cost is a summed money column.
			base.AddStandardReportColumnsRow(OuterGrouping, false, false, new StandardReportColumn(KB.K("Storeroom"), dsMB.Schema.T.PermanentItemLocationReport.F.PermanentItemLocation, 50),
									new StandardImageColumn(KB.K("Bar Code"), dsMB.Schema.T.PermanentItemLocationReport.F.PermanentItemLocationExternalTagBarCode, 25).SetDefaultHidden(true),
									new StandardReportColumn(KB.K("External Tag"), dsMB.Schema.T.PermanentItemLocationReport.F.PermanentItemLocationExternalTag, 25),
									new StandardReportColumn(KB.K("Item"), dsMB.Schema.T.PermanentItemLocationReport.F.ItemCode, 25).SetStrikeOutOn(dsMB.Schema.T.PermanentItemLocationReport.F.ItemHidden),
									new StandardReportColumn(KB.K("Minimum"), dsMB.Schema.T.PermanentItemLocationReport.F.MinimumQTY, 10).SetAlignment(TextAlignment.AlignTextCenter),
									new StandardReportColumn(KB.K("Maximum"), dsMB.Schema.T.PermanentItemLocationReport.F.MaximumQTY, 10).SetAlignment(TextAlignment.AlignTextCenter),
									new StandardReportColumn(KB.K("On Hand"), dsMB.Schema.T.PermanentItemLocationReport.F.OnHandQTY, 10).SetAlignment(TextAlignment.AlignTextCenter),
									new StandardReportColumn(KB.K("UOM"), dsMB.Schema.T.PermanentItemLocationReport.F.ItemUOM, 10),
									new StandardReportColumn(KB.K("Cost"), dsMB.Schema.T.PermanentItemLocationReport.F.Cost, 15).SetMoney(SuppressCosts).SetSum(),
									new StandardReportColumn(KB.K("Physical Count"), KB.I("_____"), 15).SetAlignment(TextAlignment.AlignTextCenter).SetDefaultHidden(true)
									);

			// Storeroom comes first, ordered through RDLReport.LocationSort, so each storeroom's
			// items appear together, a count sheet per location.
			RecordElementGrouping(dsMB.Schema.T.PermanentItemLocationReport.F.PermanentItemLocation, null, KB.K("Storeroom"), null, null, new Map(RDLReport.LocationSort), true, false);
			// Within a storeroom, items are grouped by code, with ItemHidden passed alongside for
			// the struck-out display.
			RecordElementGrouping(dsMB.Schema.T.PermanentItemLocationReport.F.ItemCode, dsMB.Schema.T.PermanentItemLocationReport.F.ItemHidden, null, null, null, null, true, false);
			// Unit of measure is a fixed sort key added after both groupings.
			setStaticSorting(dsMB.Schema.T.PermanentItemLocationReport.F.ItemUOM);
		}
	}
}
