/*
 * Builds the report column sets for work order, forecast work order, miscellaneous item and
 * purchase order state history rows, each as a ColumnBuilder over a path to the row. The work
 * order set computes its schedule and duration statistics once as query expressions over the work
 * order and its WorkOrderExtras row, then places columns into left, right, LVP and multi-line
 * sections. Each column's visibility comes from the caller's FieldSelect effect through
 * ShowIfOneOf or XIDIfOneOf, while many columns are fixed at ShowNever. Overloads taking a link
 * path resolve the link to its referenced row and pass the effect on unchanged.
 */
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// This class is a namespace for characteristics of main report Tbl's used by TelvaLix reports.
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
		/// <summary>
		/// Groups the default/summary columns of a row in the WorkOrder table
		/// </summary>
		/// <param name="WO">The row whose columns are needed</param>
		/// <param name="effect">The report effect required</param>
		/// <param name="excludeUnits">If true don't show the <paramref name="WO"/>'s unit information columns.</param>
		/// <returns></returns>
		private static ColumnBuilder WorkOrderColumns(dsMB.PathClass.PathToWorkOrderRow WO, FieldSelect effect = null, bool excludeUnits = false) {
			// Every computed value column below builds its label through rowContext.K, so these
			// columns share the key context of the work order Number field rather than standing
			// alone.
			var rowContext = new SameKeyContextAs(WO.F.Number.Key());
			// Path from the work order Id through the WorkOrderExtras link matched on WorkOrderID;
			// most statistic calculations and the opened, ended and created date columns read from
			// this row.
			var pWDE = WO.F.Id.L.WorkOrderExtras.WorkOrderID;
			// Each start and end early or late statistic needs both the work order path and the
			// extras path, and is wrapped as a TblQueryExpression so a TblQueryValueNode can
			// display it.
			TblQueryExpression pStartEarly = new TblQueryExpression(WOStatisticCalculation.StartEarly(WO, pWDE));
			TblQueryExpression pStartEarlyEstimate = new TblQueryExpression(WOStatisticCalculation.StartEarlyEstimate(WO, pWDE));
			TblQueryExpression pStartLate = new TblQueryExpression(WOStatisticCalculation.StartLate(WO, pWDE));
			TblQueryExpression pStartLateEstimate = new TblQueryExpression(WOStatisticCalculation.StartLateEstimate(WO, pWDE));
			TblQueryExpression pEndEarly = new TblQueryExpression(WOStatisticCalculation.EndEarly(WO, pWDE));
			TblQueryExpression pEndEarlyEstimate = new TblQueryExpression(WOStatisticCalculation.EndEarlyEstimate(WO, pWDE));
			TblQueryExpression pEndLate = new TblQueryExpression(WOStatisticCalculation.EndLate(WO, pWDE));
			TblQueryExpression pEndLateEstimate = new TblQueryExpression(WOStatisticCalculation.EndLateEstimate(WO, pWDE));
			// Feeds the Overdue column, the only one of these statistics whose visibility depends
			// on the effect (ShowForOverdueWorkOrder).
			TblQueryExpression pOverdue = new TblQueryExpression(WOStatisticCalculation.Overdue(WO, pWDE));
			// The minimum duration is kept unwrapped as well, because it is also passed to
			// IntervalDifferenceQueryExpression for the variance.
			var pMinDur = WOStatisticCalculation.MinimumDuration(pWDE);
			TblQueryExpression pQEMinDur = new TblQueryExpression(pMinDur);
			// A single difference expression between estimated and minimum duration feeds both
			// variance columns. "Duration variance" is hidden when the actual duration is null and
			// "Duration variance estimate" is hidden when it is not, so each row shows the value
			// under only one of the two labels.
			TblQueryExpression pDurationVariance = IntervalDifferenceQueryExpression(WOStatisticCalculation.EstimatedDuration(WO), pMinDur);
			// Kept unwrapped because its IsNull and IsNotNull tests drive the hide conditions of
			// the two variance columns.
			var pDuration = WOStatisticCalculation.ActualDuration(pWDE);
			TblQueryExpression pQEDuration = new TblQueryExpression(pDuration);
			// Lifetime and minimum lifetime are kept unwrapped so the Lifetime column can Coalesce
			// them, falling back to the minimum lifetime when the lifetime is null.
			var pLifetime = WOStatisticCalculation.Lifetime(pWDE);
			TblQueryExpression pQELifetime = new TblQueryExpression(pLifetime);
			var pMinLifetime = WOStatisticCalculation.MinimumLifetime(pWDE);
			TblQueryExpression pQEMinLifetime = new TblQueryExpression(pMinLifetime);
			// Unit column selection handed to UnitColumns; it stays null for any effect not
			// matched below, including the default null effect.
			FieldSelect yy=null;
			// The effect is compared with ==, so only these specific FieldSelect values pick a
			// unit selection. For example, ShowForMaintenanceHistory maps to ShowXID, and
			// ShowForWorkOrder maps to the unit, containing unit and unit address selection.
			if (effect == ShowForWorkOrder) {
				yy=ShowUnitAndContainingUnitAndUnitAddress;
			} else if (effect == ShowWorkOrderAndUnitAddress) {
				// ShowWorkOrderAndUnitAddress drops the containing unit from the selection that
				// ShowForWorkOrder would use.
				yy=ShowUnitAndUnitAddress;
			} else if (effect == ShowForWorkOrderSummary || effect == ShowForMaintenanceHistory) {
				// Both summary style effects show only the unit's XID.
				yy=ShowXID;
			}
			// The Number column is the builder's first node and is visible for the listed effects.
			// WorkOrderStateHistoryColumns gets ShowXIDAndCurrentStateHistoryState only when that
			// is the effect, and null otherwise. When excludeUnits is true, the unit entry in the
			// right section is null instead of UnitColumns. The Overdue column is formatted as
			// interval days in red and carries OverdueLabelKey as its Id. The LVP section is
			// declared with no columns.
			return ColumnBuilder.New(WO
				, TblColumnNode.New(WO.F.Number, FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowAll, ShowForWorkOrderSummary, ShowForMaintenanceHistory, ShowWorkOrderAndUnitAddress, ShowXIDAndCurrentStateHistoryState, ShowForOverdueWorkOrder)))
					.ColumnSection(TabularReport.LeftColumnFmtId
						, TIWorkOrder.IsPreventiveValueNodeBuilder(WO, FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrder, ShowForMaintenanceHistory))
				, WorkOrderStateHistoryColumns(WO.F.CurrentWorkOrderStateHistoryID, effect == ShowXIDAndCurrentStateHistoryState ? ShowXIDAndCurrentStateHistoryState : null)
						, TblColumnNode.New(pWDE.F.CreatedDate, RDLReport.DateOnlyFmt, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.StartDateEstimate, RDLReport.DateOnlyFmt, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.WorkDueDate, RDLReport.DateOnlyFmt, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(pWDE.F.FirstOpenedDate, RDLReport.DateOnlyFmt, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(pWDE.F.EarliestOpenDate, RDLReport.DateOnlyFmt, RFmt.SetHideIf(new SqlExpression(pWDE.F.FirstOpenedDate).IsNotNull()), TIReports.FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Start Late")), pStartLate, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Start Late Estimate")), pStartLateEstimate, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Start Early")), pStartEarly, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Start Early Estimate")), pStartEarlyEstimate, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Estimated duration")), new TblQueryExpression(WOStatisticCalculation.EstimatedDuration(WO)), RDLReport.DHMFmt, FooterAggregateCol.Sum(), TIReports.FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Duration variance")), pDurationVariance, RDLReport.DHMFmt, RFmt.SetHideIf(pDuration.IsNull()), TIReports.FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Duration variance estimate")), pDurationVariance, RDLReport.DHMFmt, RFmt.SetHideIf(pDuration.IsNotNull()), TIReports.FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("Lifetime")), new TblQueryExpression(SqlExpression.Coalesce(pLifetime, pMinLifetime)), RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.Downtime, FooterAggregateCol.Sum(), FooterAggregateCol.Average(), RDLReport.DHMFmt, TIReports.FieldSelect.ShowNever)
						, CodeDescColumnBuilder.New(WO.F.WorkCategoryID, FieldSelectMethods.XIDIfOneOf(effect, ShowForWorkOrder))
						, CodeDescColumnBuilder.New(WO.F.AccessCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForWorkOrder))
						, CodeDescColumnBuilder.New(WO.F.WorkOrderPriorityID, FieldSelectMethods.XIDIfOneOf(effect, ShowForWorkOrder))
						, WorkOrderExpenseModelColumns(WO.F.WorkOrderExpenseModelID)
						, CodeDescColumnBuilder.New(WO.F.ProjectID, FieldSelectMethods.XIDIfOneOf(effect, ShowForWorkOrder))
						, CodeDescColumnBuilder.New(WO.F.CloseCodeID)
					)
					.ColumnSection(TabularReport.RightColumnFmtId
						, excludeUnits ? null : UnitColumns(WO.F.UnitLocationID, yy)
						, TblColumnNode.New(WO.F.EndDateEstimate, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(pWDE.F.EndedDateIfEnded, RDLReport.DateOnlyFmt, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(pWDE.F.EarliestEndDate, RDLReport.DateOnlyFmt, RFmt.SetHideIf(new SqlExpression(pWDE.F.EndedDateIfEnded).IsNotNull()), TIReports.FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("End Late")), pEndLate, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("End Late Estimate")), pEndLateEstimate, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("End Early")), pEndEarly, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(KB.K("End Early Estimate")), pEndEarlyEstimate, FieldSelect.ShowNever)
						, TblQueryValueNode.New(rowContext.K(TIGeneralMB3.OverdueLabelKey), pOverdue, Fmt.SetUsage(DBI_Value.UsageType.IntervalDays), Fmt.SetColor(Color.Red), FieldSelectMethods.ShowIfOneOf(effect, ShowForOverdueWorkOrder), Fmt.SetId(TIGeneralMB3.OverdueLabelKey))
						, TblQueryValueNode.New(rowContext.K(KB.K("Actual Duration")), pQEDuration, RDLReport.DHMFmt, FooterAggregateCol.Sum(), FooterAggregateCol.Average(), FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrder, ShowForMaintenanceHistory))
						, TblQueryValueNode.New(rowContext.K(KB.K("Minimum Duration")), pQEMinDur, RDLReport.DHMFmt, FooterAggregateCol.Sum(), FooterAggregateCol.Average(), FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrderSummary))
						, TblQueryValueNode.New(rowContext.K(KB.K("Minimum Lifetime")), pQEMinLifetime, RDLReport.DHMFmt, FieldSelect.ShowNever)
						, TaskColumns(pWDE.F.WorkOrderTemplateID, FieldSelectMethods.XIDIfOneOf(effect, ShowForWorkOrder))
						, DateHHMMColumnNode(WO.F.PMGenerationBatchID.F.EntryDate, TIReports.FieldSelect.ShowNever)
						, DateHHMMColumnNode(WO.F.PMGenerationBatchID.F.EndDate, TIReports.FieldSelect.ShowNever)
						, ContactColumns(WO.F.RequestorID.F.ContactID, FieldSelectMethods.XIDIfOneOf(effect, ShowForWorkOrder))
						, TblColumnNode.New(pWDE.F.WorkOrderAssigneesAsText, FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrder))
						, TblColumnNode.New(WO.F.TotalActual, FooterAggregateCol.Sum(), FooterAggregateCol.Average(), TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.TotalDemand, FooterAggregateCol.Sum(), FooterAggregateCol.Average(), TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.SelectPrintFlag, TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.TemporaryStorageEmpty, TIReports.FieldSelect.ShowNever)
					)
					.ColumnSection(TabularReport.LVPRowsFmtId
						)
					.ColumnSection(TabularReport.MultiLineRowsFmtId
						, TblColumnNode.New(WO.F.Subject, FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrderSummary, ShowForMaintenanceHistory, ShowForWorkOrder, ShowForOverdueWorkOrder))
						, TblColumnNode.New(WO.F.ClosingComment, FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrder))
						, TblColumnNode.New(WO.F.Description, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowForWorkOrder))
						, TblColumnNode.New(WO.F.UnitLocationID.F.RelativeLocationID.F.UnitID.L.UnitReport.Id.F.UnitSpecification, Fmt.SetMonospace(true), TIReports.FieldSelect.ShowNever)
						, TblColumnNode.New(WO.F.UnitLocationID.F.RelativeLocationID.F.UnitID.L.UnitReport.Id.F.UnitAttachment, Fmt.SetMonospace(true), TIReports.FieldSelect.ShowNever)						)
					;
		}
		/// <summary>
		/// Builds a flatter column set for forecast rows with no sections. Only Code (ShowXID or
		/// ShowAll) and StartDateEstimate (ShowXID) depend on the effect; every other column is
		/// added without a FieldSelect.
		/// </summary>
		private static ColumnBuilder ForecastWorkOrderColumns(dsMB.PathClass.PathToExistingAndForecastResourcesRow WO, FieldSelect effect) {
			return ColumnBuilder.New(WO
					, TblColumnNode.New(WO.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowAll))
					, CodeDescColumnBuilder.New(WO.F.WorkOrderPriorityID)
					, CodeDescColumnBuilder.New(WO.F.AccessCodeID)
					, CodeDescColumnBuilder.New(WO.F.WorkCategoryID)
					, CodeDescColumnBuilder.New(WO.F.ProjectID)
					, CodeDescColumnBuilder.New(WO.F.CloseCodeID)
					, TblColumnNode.New(WO.F.ClosingComment)
					, WorkOrderExpenseModelColumns(WO.F.WorkOrderExpenseModelID)
					, TblColumnNode.New(WO.F.StartDateEstimate, FieldSelectMethods.ShowIfOneOf(effect, ShowXID))
					, TblColumnNode.New(WO.F.EndDateEstimate)
					, TblColumnNode.New(WO.F.Subject)
					, TblColumnNode.New(WO.F.Description)
					, TblColumnNode.New(WO.F.Downtime)
				);
		}
		/// <summary>
		/// Follows the link's PathToReferencedRow and delegates to the row-path overload, passing
		/// the effect unchanged.
		/// </summary>
		private static ColumnBuilder MiscellaneousColumns(dsMB.PathClass.PathToMiscellaneousLink MiscellaneousLink, FieldSelect effect = null) {
			return MiscellaneousColumns(MiscellaneousLink.PathToReferencedRow, effect);
		}
		/// <summary>
		/// The effect goes to the code and description columns. PurchaseOrderText and Cost are
		/// shown only for ShowAll, and the cost center columns receive no effect.
		/// </summary>
		private static ColumnBuilder MiscellaneousColumns(dsMB.PathClass.PathToMiscellaneousRow Miscellaneous, FieldSelect effect = null) {
			return ColumnBuilder.New(Miscellaneous
					, CodeDescColumnBuilder.New(Miscellaneous, effect)
					, TblColumnNode.New(Miscellaneous.F.PurchaseOrderText, FieldSelectMethods.ShowIfOneOf(effect, ShowAll))
					, TblColumnNode.New(Miscellaneous.F.Cost, FieldSelectMethods.ShowIfOneOf(effect, ShowAll))
					, CostCenterColumns(Miscellaneous.F.CostCenterID)
				);
		}

		/// <summary>
		/// Link-path overload: resolves to the referenced state history row and calls the row-path
		/// overload with the same effect, which defaults to null.
		/// </summary>
		private static ColumnBuilder PurchaseOrderStateHistoryColumns(dsMB.PathClass.PathToPurchaseOrderStateHistoryLink pathToLink, FieldSelect effect = null) {
			return PurchaseOrderStateHistoryColumns(pathToLink.PathToReferencedRow, effect);
		}
	}
}
