/*
 * Defines the purchasing report tables: a receipt report whose receipt rows carry receiving lines
 * as children, a receiving report with togglable filters, a unit-cost helper, and purchase order
 * chart tables. Each report is a Tbl built from the schema table, an identification, attributes
 * (feature group, cost visibility, report-viewer settings) and a ColumnBuilder layout. The chart
 * helpers are layered: PurchaseOrderChartCountBase and POChartDurationBase supply a report-object
 * delegate and attributes to POChartBase. POChartBase adds the purchase order column layout and
 * hands everything to GenericChartBase.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.RDLReports;

using SVR=Dalsavik.Libraries.XAF.Database.Service;
using MSWindows=Dalsavik.Libraries.Presentation.MSWindows;
using RDL2010=Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Various Reports on tables.
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
		#region Reports producing result-set reports
		// These are placed here in a functional grouping

		#region Receipt and Receiving reports
		private static Tbl ReceiptReportTbl() {
			// Follows a receipt report row through its AccountingTransactionID into the linked
			// ReceivingReport row, so every child column below reads receiving data. It is reused
			// by the quantity, unit-of-measure and child column definitions.
			var receiptReportPath = Path.T.ReceiptReport.F.AccountingTransactionID.L.ReceivingReport.AccountingTransactionID;
			// Merges the count and labor-duration forms of the original ordered quantity into one
			// column, hidden in details by default, because a receiving line may hold either form.
			var originalOrderedQuantityCol2 = QuantityNodeForMixedQuantities(KB.K("Original Ordered Quantity"),
				receiptReportPath.F.OriginalOrderedQuantity,
				receiptReportPath.F.OriginalOrderedLabor,
				DefaultShowInDetailsCol.Hide()
			);
			// Same merging for the received quantity, but shown in details by default.
			var quantityCol2 = QuantityNodeForMixedQuantities(KB.K("Quantity"),
				receiptReportPath.F.QuantityCount,
				receiptReportPath.F.QuantityDuration,
				DefaultShowInDetailsCol.Show()
			);
			// Each Coalesce prefers the received figure and falls back to the original ordered
			// one. For example, when QuantityCount is null, the OriginalOrderedQuantity value is
			// what the unit-of-measure node is given.
			var uomNode = UoMNodeForMixedQuantities(
				SqlExpression.Coalesce(new SqlExpression(receiptReportPath.F.QuantityCount), new SqlExpression(receiptReportPath.F.OriginalOrderedQuantity)),
				SqlExpression.Coalesce(new SqlExpression(receiptReportPath.F.QuantityDuration), new SqlExpression(receiptReportPath.F.OriginalOrderedLabor)),
				receiptReportPath.F.ItemLocationID.F.ItemID.F.UnitOfMeasureID.F.Code,
				DefaultShowInDetailsCol.Show());

			// Parent rows are receipts, identified by waybill. SetParentChildInformation unions in
			// ReceiptActivity children keyed on AccountingTransactionID. The ReceiptID leaf is
			// mapped to a null expression with null no-value text, so that column renders no
			// value. The child path list names item code and transaction effective date. The main
			// layout puts entry date, waybill, description and reference on the left, purchase
			// order columns on the right, and the comment in the multi-line section. TotalReceive
			// is never shown.
			return new Tbl(Schema.T.ReceiptReport, TId.Receipt,
				new Tbl.IAttr[] {
					PurchasingGroup,
					CommonTblAttrs.ViewCostsDefinedBySchema,
					new MSWindows.RTbl(typeof(TblDrivenDynamicColumnsReport), typeof(ReportViewerControl),
						RTblBase.SetPageBreakDefault(true),
						RTblBase.SetPrimaryRecord(Path.T.ReceiptReport.F.ReceiptID.PathToReferencedRow, Path.T.ReceiptReport.F.ReceiptID.F.Waybill),
						RTblBase.SetAllowSummaryFormat(false),
						RTblBase.SetPreferWidePage(false),
						RTblBase.SetParentChildInformation(KB.TOi(TId.ReceiptActivity), RTblBase.ColumnsRowType.UnionWithChildren, Path.T.ReceiptReport.F.AccountingTransactionID,
							ColumnBuilder.New(Path.T.ReceiptReport.F.ReceiptID.PathToReferencedRow,
								TblColumnNode.New(receiptReportPath.F.Code,						DefaultShowInDetailsCol.Show()),
								ItemColumns(receiptReportPath.F.ItemLocationID.F.ItemID),
								TblColumnNode.New(receiptReportPath.F.ItemLocationID.F.LocationID.F.Code, DefaultShowInDetailsCol.Hide()),
								LaborOutsideColumns(receiptReportPath.F.LaborOutsideID),
								OtherWorkOutsideColumns(receiptReportPath.F.OtherWorkOutsideID),
								MiscellaneousColumns(receiptReportPath.F.MiscellaneousID),
								WorkOrderColumns(receiptReportPath.F.WorkOrderID),
								originalOrderedQuantityCol2,
								quantityCol2,
								uomNode,
								TblColumnNode.New(receiptReportPath.F.POLineID.F.Cost, DefaultShowInDetailsCol.Hide(), FooterAggregateCol.Sum()),
								TblColumnNode.New(receiptReportPath.F.UnitCost, DefaultShowInDetailsCol.Hide()),
								AccountingTransactionColumns(receiptReportPath.F.AccountingTransactionID)
							)
							.LayoutArray(),
							new TblLeafNode[] {
								TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID.F.Waybill),
								TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID, new FormatCol(new RDL2010.Expression.Map(e => RDL2010.Expression.Null)), RFmt.SetNoValueText(null))
							},
							new DBI_Path[] {
								receiptReportPath.F.ItemLocationID.F.ItemID.F.Code,
								receiptReportPath.F.AccountingTransactionID.F.EffectiveDate
							}
						)
					)
				},
				ColumnBuilder.New(Path.T.ReceiptReport)
				.ColumnSection(TabularReport.LeftColumnFmtId,
					DateHHMMColumnNode(Path.T.ReceiptReport.F.ReceiptID.F.EntryDate, TIReports.FieldSelect.ShowAlways),
					TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID.F.Waybill, TIReports.FieldSelect.ShowAlways),
					TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID.F.Desc, TIReports.FieldSelect.ShowAlways),
					TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID.F.Reference, TIReports.FieldSelect.ShowAlways),
					TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID.F.TotalReceive, TIReports.FieldSelect.ShowNever)
				)
				.ColumnSection(TabularReport.RightColumnFmtId,
					PurchaseOrderColumns(Path.T.ReceiptReport.F.ReceiptID.F.PurchaseOrderID, Path.T.ReceiptReport.F.ReceiptID.F.PurchaseOrderID.L.PurchaseOrderExtras.Id, null, ShowXID)
				)
				.ColumnSection(TabularReport.MultiLineRowsFmtId,
					TblColumnNode.New(Path.T.ReceiptReport.F.ReceiptID.F.Comment, TIReports.FieldSelect.ShowAlways)
				)
				.LayoutArray()
			);
		}

		/// <summary>
		/// The caller passes the feature group that governs this table, so the same receiving
		/// report can be registered under different features.
		/// </summary>
		internal static Tbl MakeReceivingTbl(FeatureGroup controlGroup) {
			// Each SetFilter pairs a null test on one reference (PO line, item location, outside
			// labor, other outside work, miscellaneous) with a label, a feature group and two
			// flags. The two POLineID filters test opposite conditions. Summary and dual layout
			// are both allowed, and a wide page is preferred.
			return new Tbl(
				Schema.T.ReceivingReport,
				TId.ReceiptActivity,
				new Tbl.IAttr[] {
					controlGroup,
					CommonTblAttrs.ViewCostsDefinedBySchema,
					TblDrivenReportRtbl(
						RTblBase.SetAllowSummaryFormat(true),
						RTblBase.SetDualLayoutDefault(true),
						RTblBase.SetPreferWidePage(true),
						RTblBase.SetFilter(new SqlExpression(Path.T.ReceivingReport.F.POLineID).IsNotNull(), KB.K("Non-PO Receiving"), false, PurchasingGroup, false),
						RTblBase.SetFilter(new SqlExpression(Path.T.ReceivingReport.F.POLineID).IsNull(), KB.K("PO Receiving"), false, PurchasingGroup, true),
						RTblBase.SetFilter(new SqlExpression(Path.T.ReceivingReport.F.ItemLocationID).IsNull(), KB.K("Item Receiving"), false, ItemResourcesGroup | StoreroomGroup, true),
						RTblBase.SetFilter(new SqlExpression(Path.T.ReceivingReport.F.LaborOutsideID).IsNull(), KB.K("Labor Receiving"), false, LaborResourcesGroup, true),
						RTblBase.SetFilter(new SqlExpression(Path.T.ReceivingReport.F.OtherWorkOutsideID).IsNull(), KB.K("Other Work Receiving"), false, LaborResourcesGroup, true),
						RTblBase.SetFilter(new SqlExpression(Path.T.ReceivingReport.F.MiscellaneousID).IsNull(), KB.K("Miscellaneous Receiving"), false, PurchasingGroup, true)
					)
				},
				ColumnBuilder.New(Path.T.ReceivingReport,
					PurchaseOrderColumns(Path.T.ReceivingReport.F.ReceiptID.F.PurchaseOrderID, Path.T.ReceivingReport.F.ReceiptID.F.PurchaseOrderID.L.PurchaseOrderExtras.PurchaseOrderID, null, ShowXID),
					TblColumnNode.New(Path.T.ReceivingReport.F.ReceiptID.F.Waybill),
					AccountingTransactionColumns(Path.T.ReceivingReport.F.AccountingTransactionID, ShowXID),
					TblColumnNode.New(Path.T.ReceivingReport.F.QuantityCount,				DefaultShowInDetailsCol.Show()),
					TblColumnNode.New(Path.T.ReceivingReport.F.QuantityDuration,			DefaultShowInDetailsCol.Show()),
					TblColumnNode.New(Path.T.ReceivingReport.F.UnitCost,					DefaultShowInDetailsCol.Show()),
					TblColumnNode.New(Path.T.ReceivingReport.F.Code,						DefaultShowInDetailsCol.Show()),
					ItemColumns(Path.T.ReceivingReport.F.ItemLocationID.F.ItemID),
					TblColumnNode.New(Path.T.ReceivingReport.F.ItemLocationID.F.LocationID.F.Code),
					WorkOrderColumns(Path.T.ReceivingReport.F.WorkOrderID),
					TradeColumns(Path.T.ReceivingReport.F.TradeID),
					LaborOutsideColumns(Path.T.ReceivingReport.F.LaborOutsideID),
					OtherWorkOutsideColumns(Path.T.ReceivingReport.F.OtherWorkOutsideID),
					MiscellaneousColumns(Path.T.ReceivingReport.F.MiscellaneousID)
				)
				.LayoutArray());
		}

		/// <summary>
		/// Expects values[0] to hold an integral count and values[1] a currency total, and returns
		/// the total over the count, or null.
		/// </summary>
		private static object UnitCostClientCalculation(object[] values) {
			// A missing count or total gives no unit cost rather than an error.
			if (values[0] == null || values[1] == null)
				return null;
			// Converts the count to a native long before testing it, whatever integral type it
			// arrived as.
			long count = (long)IntegralTypeInfo.AsNativeType(values[0], typeof(long));
			// Guards the division: a zero count yields null instead of dividing.
			if (Compute.IsZero<long>(count))
				return null;
			// Hands the currency total, converted to decimal, and the count to Compute.Divide. For
			// example, a total of 12.50 and a count of 5 would be passed in as 12.50 and 5.
			return Compute.Divide<long>((decimal)CurrencyTypeInfo.AsNativeType(values[1], typeof(decimal)), count);
		}

		#endregion Receipt and Receiving reports

		#region PO charts
		/// <summary>
		/// The optional interval and filter attributes default to null. Vendor grouping is supplied
		/// only when defaultGroupByVendor is true; otherwise null is passed for grouping.
		/// </summary>
		private static Tbl POChartBase(Tbl.TblIdentification title, MSWindows.RTbl.BuildReportObjectDelegate reportBuilder, RTblBase.ICtorArg intervalAttribute=null, RTblBase.ICtorArg filterAttribute=null, bool defaultGroupByVendor=false) {
			// Every PO chart gets the same purchase order column layout, joined to
			// PurchaseOrderExtras through the order's Id.
			return GenericChartBase(Schema.T.PurchaseOrder, PurchasingGroup, title, reportBuilder, ColumnBuilder.New(Path.T.PurchaseOrder, PurchaseOrderColumns(Path.T.PurchaseOrder, Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID)).LayoutArray(), filterAttribute, intervalAttribute, defaultGroupByVendor?RTblBase.SetGrouping(Path.T.PurchaseOrder.F.VendorID):null);
		}

		/// <summary>
		/// Count charts group by groupingPath, optionally bucketed by groupingInterval.
		/// </summary>
		private static Tbl PurchaseOrderChartCountBase(Tbl.TblIdentification title, DBI_Path groupingPath, ReportViewLogic.IntervalSettings? groupingInterval) {
			// defaultGroupByVendor is true exactly when groupingPath is null, so a count chart
			// with no grouping path falls back to grouping by vendor.
			return POChartBase(title, (r, logic) => new Reports.POChartCountBase(r, logic, groupingPath),intervalAttribute:RTblBase.SetChartIntervalGrouping(groupingInterval), defaultGroupByVendor: groupingPath==null);
		}
		/// <summary>
		/// Duration charts aggregate valueNode with aggregateFunction, scale values by
		/// intervalValueScaling and restrict rows by filter.
		/// </summary>
		private static Tbl POChartDurationBase(Tbl.TblIdentification title, TblLeafNode valueNode, RDL2010.Expression.Function aggregateFunction, ReportViewLogic.IntervalSettings intervalValueScaling, SqlExpression filter) {
			// Passes true for defaultGroupByVendor, so every duration chart is grouped by vendor
			// by default.
			return POChartBase(title, (r, logic) => new Reports.POChartDurationBase(r, logic, valueNode, aggregateFunction), RTblBase.SetChartIntervalValueScaling(intervalValueScaling), RTblBase.SetFilter(filter), true);
		}

		#endregion PO charts
		#endregion Reports producing result-set reports
	}
}
