/*
 * Builds the report table for work order resource actuals, based on the AccountingTransaction
 * schema. Each transaction's resource kind comes from the linked actual variant, through the
 * classifier above. Its resource code, hidden state and quantities are found by coalescing the
 * same field across every variant's path, so the first non-null path supplies the value. Labor
 * quantities (time) and item or per-job quantities (count) are coalesced separately. Each pair is
 * then merged into one formatted text column whose width fits both formats. The raw values are
 * also kept in hidden columns.
 */
using System;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports : TIGeneralMB3 {
		#region WorkOrderResourceActual Table

		/// <summary>
		/// The resource kind of a work order demand, by the one demand variant linked to it.
		/// </summary>
		static RecordTypeClassifierByLinkages WOReportResourceDemandCategoryClassifier(dsMB.PathClass.PathToDemandRow.FAccessor D) => new RecordTypeClassifierByLinkages(true,
			Tuple.Create<DBI_Path, Key>(D.DemandItemID, KB.K("Item")), Tuple.Create<DBI_Path, Key>(D.DemandLaborInsideID, KB.K("Hourly Inside")), Tuple.Create<DBI_Path, Key>(D.DemandLaborOutsideID, KB.K("Hourly Outside")),
			Tuple.Create<DBI_Path, Key>(D.DemandOtherWorkInsideID, KB.K("Per Job Inside")), Tuple.Create<DBI_Path, Key>(D.DemandOtherWorkOutsideID, KB.K("Per Job Outside")), Tuple.Create<DBI_Path, Key>(D.DemandMiscellaneousWorkOrderCostID, KB.K("Miscellaneous")));
		/// <summary>
		/// The resource kind of an accounting transaction, by the actual variant linked to it (none for other transactions).
		/// </summary>
		static RecordTypeClassifierByLinkages WOReportResourceActualCategoryClassifier(dsMB.PathClass.PathToAccountingTransactionRow.FAccessor A) => new RecordTypeClassifierByLinkages(false,
			Tuple.Create<DBI_Path, Key>(A.ActualItemID, KB.K("Item")), Tuple.Create<DBI_Path, Key>(A.ActualLaborInsideID, KB.K("Hourly Inside")),
			Tuple.Create<DBI_Path, Key>(A.ActualLaborOutsidePOID, KB.K("Hourly Outside PO")), Tuple.Create<DBI_Path, Key>(A.ActualLaborOutsideNonPOID, KB.K("Hourly Outside Non PO")),
			Tuple.Create<DBI_Path, Key>(A.ActualOtherWorkInsideID, KB.K("Per Job Inside")), Tuple.Create<DBI_Path, Key>(A.ActualOtherWorkOutsidePOID, KB.K("Per Job Outside PO")),
			Tuple.Create<DBI_Path, Key>(A.ActualOtherWorkOutsideNonPOID, KB.K("Per Job Outside Non PO")), Tuple.Create<DBI_Path, Key>(A.ActualMiscellaneousWorkOrderCostID, KB.K("Miscellaneous")));
		/// <summary>
		/// The first of the paths' values that is not null.
		/// </summary>
		static SqlExpression Coalesce(params DBI_Path[] paths) => SqlExpression.Coalesce(Array.ConvertAll(paths, p => new SqlExpression(p)));
		/// <summary>
		/// Returns a new table definition on each call. The local expressions and formatters are
		/// built first because the query delegates further down capture them.
		/// </summary>
		public static Tbl WorkOrderResourceActualTable() {
			// Demanded labor quantity, read from the demand behind whichever labor actual is
			// linked. Outside labor bought on a PO reaches its demand through the PO line, while
			// non-PO outside labor links to the demand directly. A transaction with no labor
			// actual gives null here, which the quantity delegates treat as the cue to fall back
			// to the count expression.
			var estimatedRowsExpression = Coalesce(
				dsMB.Path.T.AccountingTransaction.F.ActualLaborInsideID.F.DemandLaborInsideID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsidePOID.F.POLineLaborID.F.DemandLaborOutsideID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.F.DemandLaborOutsideID.F.Quantity);
			// Formatter for the demanded time, chosen from the coalesced expression's result type
			// in the instance format culture. The Demanded Quantity delegate calls it when the
			// time value is non-null, and its widths feed the sizing below.
			var estimatedTimeFormatter = estimatedRowsExpression.ResultType.GetTypeFormatter(Libraries.Application.InstanceFormatCultureInfo);
			// Demanded count for items and per-job work, mirroring the labor expression. PO-bought
			// outside work again goes through its PO line to reach the demand.
			var estimatedRowsExpression2 = Coalesce(
				dsMB.Path.T.AccountingTransaction.F.ActualItemID.F.DemandItemID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkInsideID.F.DemandOtherWorkInsideID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.F.POLineOtherWorkID.F.DemandOtherWorkOutsideID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.F.DemandOtherWorkOutsideID.F.Quantity);
			// Formatter for demanded counts. It is used only when the time value is null and the
			// count value is not.
			var estimatedCountFormatter = estimatedRowsExpression2.ResultType.GetTypeFormatter(Libraries.Application.InstanceFormatCultureInfo);
			// The merged Demanded Quantity column is text that may hold either format, so its
			// width range covers both. It takes the smaller of the two minimum widths and the
			// larger of the two maximums. Example: a time width of 8–14 and a count width of 1–10
			// give a column of 1–14.
			StringTypeInfo estimatedCountTypeInfo = new StringTypeInfo(Math.Min((int)estimatedTimeFormatter.SizingInformation.MinWidth, (int)estimatedCountFormatter.SizingInformation.MinWidth),
										Math.Max((int)estimatedTimeFormatter.SizingInformation.MaxWidth, (int)estimatedCountFormatter.SizingInformation.MaxWidth), 0,
										true, true, true);
			// Actual labor time, read from the quantity on the actual record itself rather than
			// from its demand. This is the value that appears as Actual Time and feeds Actual
			// Quantity.
			var actualRowsExpression = Coalesce(
				dsMB.Path.T.AccountingTransaction.F.ActualLaborInsideID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsidePOID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.F.Quantity);
			// Time formatter for the Actual Quantity column, sized and applied in the same way as
			// the demanded one.
			var actualTimeFormatter = actualRowsExpression.ResultType.GetTypeFormatter(Libraries.Application.InstanceFormatCultureInfo);
			// Actual count for items and per-job work, taken from the actual records.
			// Miscellaneous costs have no quantity path here or in the demanded expressions, so
			// both quantity columns come out null for them.
			var actualRowsExpression2 = Coalesce(
				dsMB.Path.T.AccountingTransaction.F.ActualItemID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkInsideID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.F.Quantity,
				dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.F.Quantity);
			// Count formatter for Actual Quantity, applied only when the actual time is null.
			var actualCountFormatter = actualRowsExpression2.ResultType.GetTypeFormatter(Libraries.Application.InstanceFormatCultureInfo);
			// Same width rule as the demanded column: the smaller minimum and the larger maximum
			// of the two actual formatters.
			StringTypeInfo actualCountTypeInfo = new StringTypeInfo(Math.Min((int)actualTimeFormatter.SizingInformation.MinWidth, (int)actualCountFormatter.SizingInformation.MinWidth),
										Math.Max((int)actualTimeFormatter.SizingInformation.MaxWidth, (int)actualCountFormatter.SizingInformation.MaxWidth), 0,
										true, true, true);
			// The classifier turns the linked actual variant into a Resource Type value and
			// supplies the enum text that labels it.
			var tacType = WOReportResourceActualCategoryClassifier(dsMB.Path.T.AccountingTransaction.F);
			// Resource Code and its hidden flag coalesce over the same eight variant paths, taken
			// in the same order. Unit of measure is reached only through the item path. Work order
			// and expense category come from the demand, reached through the transaction's
			// variants link. The two Quantity columns use the same rule: time if present, else
			// count, else null. The Time and Count columns repeat the unformatted values but are
			// hidden by default. Footer sums apply to Actual Cost, the demand cost estimate and
			// Actual Time.
			return new Tbl(dsMB.Schema.T.AccountingTransaction, TId.WorkOrderResourceActual,
				new Tbl.IAttr[] {
					xyzzy.ItemResourcesGroup,
					new MinimumDBVersionTbl(new Version(1,1,5,5)),
					CommonTblAttrs.ViewCostsDefinedBySchema,
					TblDrivenReportRtbl(RTblBase.SetAllowSummaryFormat(true), RTblBase.SetDualLayoutDefault(true), RTblBase.SetPreferWidePage(true), RTblBase.SetNoSearchPrefixing())
				},
				ColumnBuilder.New(
					dsMB.Path.T.Demand,
					TblServerExprNode.New(KB.K("Resource Type"), tacType.RecordTypeExpression, Fmt.SetEnumText(tacType.EnumValueProvider), DefaultShowInDetailsCol.Show()),
					TblServerExprNode.New(KB.K("Resource Code"),
						Coalesce(
						dsMB.Path.T.AccountingTransaction.F.ActualItemID.F.DemandItemID.F.ItemLocationID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualLaborInsideID.F.DemandLaborInsideID.F.LaborInsideID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsidePOID.F.POLineLaborID.F.DemandLaborOutsideID.F.LaborOutsideID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.F.DemandLaborOutsideID.F.LaborOutsideID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkInsideID.F.DemandOtherWorkInsideID.F.OtherWorkInsideID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.F.POLineOtherWorkID.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.Code,
						dsMB.Path.T.AccountingTransaction.F.ActualMiscellaneousWorkOrderCostID.F.DemandMiscellaneousWorkOrderCostID.F.MiscellaneousWorkOrderCostID.F.Code),
						Coalesce(
						dsMB.Path.T.AccountingTransaction.F.ActualItemID.F.DemandItemID.F.ItemLocationID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualLaborInsideID.F.DemandLaborInsideID.F.LaborInsideID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsidePOID.F.POLineLaborID.F.DemandLaborOutsideID.F.LaborOutsideID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.F.DemandLaborOutsideID.F.LaborOutsideID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkInsideID.F.DemandOtherWorkInsideID.F.OtherWorkInsideID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.F.POLineOtherWorkID.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.F.DemandOtherWorkOutsideID.F.OtherWorkOutsideID.F.Hidden,
						dsMB.Path.T.AccountingTransaction.F.ActualMiscellaneousWorkOrderCostID.F.DemandMiscellaneousWorkOrderCostID.F.MiscellaneousWorkOrderCostID.F.Hidden),
						DefaultShowInDetailsCol.Show()),
					// Let this be either a ItemWorkOrderReferencesLocation, WOLaborInside, Outside or WOOtherWorkInside,
					// Outside or OtherCost.
					CodeDescColumnBuilder.New(dsMB.Path.T.AccountingTransaction.F.ActualItemID.F.DemandItemID.F.ItemLocationID.F.ItemID.F.UnitOfMeasureID),
					WorkOrderColumns(dsMB.Path.T.AccountingTransaction.F.Id.L.AccountingTransactionVariants.AccountingTransactionID.F.DemandID.F.WorkOrderID,
						ShowXID, false),
					AccountingTransactionColumns(dsMB.Path.T.AccountingTransaction,
						ShowXID,
						TblQueryValueNode.New(KB.K("Actual Quantity"),
							new TblQueryCalculation(
								delegate (object[] values) {
									// Adjust for charging item and no charging labor or vice versa.
									if (values[0] == null)
										if (values[1] == null)
											return null;
										else
											return actualCountFormatter.Format(values[1]);
									else
										return actualTimeFormatter.Format(values[0]);
								},
								actualCountTypeInfo,
								new TblQueryExpression(actualRowsExpression),
								new TblQueryExpression(actualRowsExpression2)
							), DefaultShowInDetailsCol.Show(),
							Fmt.SetHorizontalAlignment(StringAlignment.Far)),
						TblColumnNode.New(KB.K("Actual Cost"), dsMB.Path.T.AccountingTransaction.F.Cost, FooterAggregateCol.Sum(), DefaultShowInDetailsCol.Show())
					),
					WorkOrderExpenseCategoryColumns(dsMB.Path.T.AccountingTransaction.F.Id.L.AccountingTransactionVariants.AccountingTransactionID.F.DemandID.F.WorkOrderExpenseCategoryID, ShowXID),
					// Estimated quantity wouldn't mean much in foreign-currency amount so it is shown in a non-cost column
					TblQueryValueNode.New(
					KB.K("Demanded Quantity"),
						new TblQueryCalculation(
							delegate (object[] values) {
								// Adjust for charging item and no charging labor or vice versa.
								if (values[0] == null)
									if (values[1] == null)
										return null;
									else
										return estimatedCountFormatter.Format(values[1]);
								else
									return estimatedTimeFormatter.Format(values[0]);
							},
							estimatedCountTypeInfo,
							new TblQueryExpression(estimatedRowsExpression),
							new TblQueryExpression(estimatedRowsExpression2)
						), DefaultShowInDetailsCol.Show(),
						Fmt.SetHorizontalAlignment(StringAlignment.Far)),
					// Report the actual quantity value, not the formatted one - the formatting is done in RecordSource
					TblServerExprNode.New(KB.K("Demanded Time"), estimatedRowsExpression,			DefaultShowInDetailsCol.Hide()),
					TblServerExprNode.New(KB.K("Demanded Count"), estimatedRowsExpression2,				DefaultShowInDetailsCol.Hide()),
					// Estimated cost is shown in the standard foreign currency column (since it was acquired as a foreign currency amount)
					TblColumnNode.New(dsMB.Path.T.AccountingTransaction.F.Id.L.AccountingTransactionVariants.AccountingTransactionID.F.DemandID.F.CostEstimate, FooterAggregateCol.Sum(), DefaultShowInDetailsCol.Show()),
					TblServerExprNode.New(KB.K("Actual Time"), actualRowsExpression,					DefaultShowInDetailsCol.Hide(), FooterAggregateCol.Sum()),
					TblServerExprNode.New(KB.K("Actual Count"), actualRowsExpression2,									DefaultShowInDetailsCol.Hide())
				).LayoutArray());
		}
		#endregion
	}
}
