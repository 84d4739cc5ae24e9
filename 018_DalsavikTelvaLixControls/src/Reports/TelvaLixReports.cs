/*
 * Chart reports over work orders, each deriving from GenericChartReport and overriding
 * MakeChartTemplates to pass server-side expressions to one of its chart builders. The
 * constructors fix the row identity path: work order Id for most, WorkOrderFormReport's
 * WorkOrderID for resource charts, and WorkOrderStateHistory's WorkOrderID for status charts.
 * Values are composed as query expressions such as conditional Query and SqlExpression.Select, so
 * the database computes each row's durations, counts and sums. WOChartLifetime splits each work
 * order's lifetime into seven coloured stages.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.XAF.UI;
using System.IO;
using static Dalsavik.Libraries.RDL2010.Report;
using System.Windows.Forms;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Drawing.Imaging;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class WOChartLifetime : GenericChartReport {
		public WOChartLifetime(Report r, ReportViewLogic logic) : base(r, logic, Database.dsMB.Path.T.WorkOrder.F.Id) { }
		protected override void MakeChartTemplates() {
			var openingDate = DateTimeField(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.CreatedDate);
			var earliestOpenDate = DateTimeField(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.EarliestOpenDate);
			var earlistEndDate = DateTimeField(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.EarliestEndDate);
			var openedDate = DateTimeField(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.FirstOpenedDate);
			var endDatIfEnded = DateTimeField(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.EndedDateIfEnded); //only if workorder is ended
			// The three delays come from WOStatisticCalculation. Their sign picks which stage
			// below receives their magnitude, so each difference lands in one stage and the other
			// gets zero.
			var earlyOpenningDelay = TimeSpanField(new TblQueryExpression(WOStatisticCalculation.OpeningDelay(Database.dsMB.Path.T.WorkOrder, Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.Id)));
			var earlyEndingDelay = TimeSpanField(new TblQueryExpression(WOStatisticCalculation.EndingDelay(Database.dsMB.Path.T.WorkOrder, Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.Id)));
			var createdDelay = TimeSpanField(new TblQueryExpression(WOStatisticCalculation.CreatedDelay(Database.dsMB.Path.T.WorkOrder, Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.Id)));
			// Clamps the creation delay at zero, so only a positive delay is later added to the
			// overdue stage.
			var earlyCreatedDelay = (createdDelay > TimeSpan.Zero).Query(createdDelay, TimeSpan.Zero);
			// Select takes a condition, then the true and false values, so this is the earlier of
			// CreatedDate and StartDateEstimate. For example, created on the 5th with an estimated
			// start of the 3rd gives the 3rd. It is the timeline's starting point.
			var toBeCreated = DateTimeField(new TblQueryExpression(Dalsavik.Libraries.DBILibrary.SqlExpression.Select(
																		new Dalsavik.Libraries.DBILibrary.SqlExpression(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.CreatedDate).Gt(new Dalsavik.Libraries.DBILibrary.SqlExpression(Database.dsMB.Path.T.WorkOrder.F.StartDateEstimate)),
																		new Dalsavik.Libraries.DBILibrary.SqlExpression(Database.dsMB.Path.T.WorkOrder.F.StartDateEstimate),
																		new Dalsavik.Libraries.DBILibrary.SqlExpression(Database.dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F.CreatedDate))));
			// A negative opening delay counts only once the work order has been opened. For
			// example, a delay of -2 days with FirstOpenedDate set gives 2 days here and 0 in
			// earlyNormalDuration.
			var draftNormalDuration = (earlyOpenningDelay < TimeSpan.Zero & openedDate.IsNotNull).Query(-earlyOpenningDelay, TimeSpan.Zero);
			var earlyNormalDuration = (earlyOpenningDelay > TimeSpan.Zero).Query(earlyOpenningDelay, TimeSpan.Zero);
			var earlyEndEarlyDuration = (earlyEndingDelay < TimeSpan.Zero).Query(-earlyEndingDelay, TimeSpan.Zero);
			var normalEndLateDuration = (earlyEndingDelay > TimeSpan.Zero & endDatIfEnded.IsNotNull).Query(earlyEndingDelay, TimeSpan.Zero);
			// Applies only to orders that are opened and not yet ended. It removes the
			// late-opening time already shown in its own stage and adds any positive creation
			// delay.
			var normalOverdueDuration = (earlyEndingDelay > TimeSpan.Zero & endDatIfEnded.IsNull & openedDate.IsNotNull).Query(earlyEndingDelay - earlyNormalDuration + earlyCreatedDelay, TimeSpan.Zero);
			var openDraftDuration = (earliestOpenDate - openingDate - earlyNormalDuration);
			// The open stage is what remains of the span from earliest open to earliest end after
			// every other stage is taken out. It is zero while the order has never been opened.
			var openNormalDuration = (openedDate.IsNotNull).Query(earlistEndDate - earliestOpenDate - draftNormalDuration - earlyNormalDuration - earlyEndEarlyDuration - normalEndLateDuration - normalOverdueDuration, TimeSpan.Zero);
			// Stages are passed in this order with fixed colours. Each state code is paired with a
			// duration whose variable name differs from the code, so any change must keep the
			// pairs aligned.
			MakeTimelineChart(toBeCreated, TId.WorkOrder.TranslationKey, KB.TOi(TId.WorkOrderState), new TimelineStage(StateContext.DraftCode, openDraftDuration, Color.Green),
				new TimelineStage(StateContext.EarlyCode, draftNormalDuration, Color.LightGreen),
				new TimelineStage(StateContext.OpenCode, openNormalDuration, Color.Blue),
				new TimelineStage(StateContext.LateCode, earlyNormalDuration, Color.HotPink),
				new TimelineStage(StateContext.EndEarlyCode, earlyEndEarlyDuration, Color.Purple),
				new TimelineStage(StateContext.EndLateCode, normalEndLateDuration, Color.Yellow),
				new TimelineStage(StateContext.OverdueCode, normalOverdueDuration, Color.Red)
				);
		}
	}
	/// <summary>
	/// Counts work orders, split into series by the preventive flag and optionally grouped by a
	/// caller-given path.
	/// </summary>
	public class WOChartCountBase : GenericChartReport {
		readonly DBI_Path GroupingPath;
		public WOChartCountBase(Report r, ReportViewLogic logic, DBI_Path groupingPath) : base(r, logic, Database.dsMB.Path.T.WorkOrder.F.Id) {
			GroupingPath = groupingPath;
		}
		protected override void MakeChartTemplates() {
			// A null grouping path passes null rather than a search value, giving a chart with no
			// grouping.
			MakeBarChart(null, Expression.Function.Count, TabularReport.MakeSearchValueFromNode((TIWorkOrder.IsPreventiveValueNodeBuilder(Database.dsMB.Path.T.WorkOrder))), GroupingPath == null ? null : TabularReport.MakeSearchValueFromPath(GroupingPath), false);
		}
	}
	/// <summary>
	/// Aggregates a caller-given value node per work order with the caller's aggregate function,
	/// split by the preventive flag and with no grouping.
	/// </summary>
	public class WOChartDurationBase : GenericChartReport {
		readonly TblLeafNode YValueNode;
		readonly Expression.Function AggregateFunction;
		public WOChartDurationBase(Report r, ReportViewLogic logic, TblLeafNode yValueNode, Expression.Function aggregateFunction) : base(r, logic, Database.dsMB.Path.T.WorkOrder.F.Id) {
			YValueNode = yValueNode;
			AggregateFunction = aggregateFunction;
		}
		protected override void MakeChartTemplates() {
			MakeBarChart(YValueNode, AggregateFunction, TabularReport.MakeSearchValueFromNode((TIWorkOrder.IsPreventiveValueNodeBuilder(Database.dsMB.Path.T.WorkOrder))), null, false);
		}
	}
	public class WOResourceChartBase : GenericChartReport {
		readonly TblLeafNode Grouping;
		readonly TblLeafNode YValueNode;
		/// <summary>
		/// The value is the demand's for rows without an accounting transaction, else the transaction's.
		/// </summary>
		public WOResourceChartBase(Report r, ReportViewLogic logic, Dalsavik.Libraries.Translation.Key title, SqlExpression demandValue, SqlExpression actualValue, TblLeafNode grouping) : base(r, logic, Database.dsMB.Path.T.WorkOrderFormReport.F.WorkOrderID) {
			// Rows with no accounting transaction take demandValue; all other rows take
			// actualValue.
			YValueNode = TblServerExprNode.New(title, SqlExpression.Select(new SqlExpression(Database.dsMB.Path.T.WorkOrderFormReport.F.AccountingTransactionID).IsNull(), demandValue, actualValue));
			Grouping = grouping;
		}
		protected override void MakeChartTemplates() {
			// Builds the series key from the same null test as the value, so demand and actual
			// amounts fall into separate series that use the IsDemandEnumText labels.
			var actualType = TblServerExprNode.New(KB.K("Type"), new Dalsavik.Libraries.DBILibrary.SqlExpression(Database.dsMB.Path.T.WorkOrderFormReport.F.AccountingTransactionID).IsNull(), Fmt.SetEnumText(TIReports.IsDemandEnumText));
			MakeBarChart(YValueNode, Expression.Function.Sum, TabularReport.MakeSearchValueFromNode(actualType), Grouping == null ? null : TabularReport.MakeSearchValueFromNode(Grouping), true);
		}
	}
	public class WOChartStatusReport : GenericChartReport {
		public WOChartStatusReport(Report r, ReportViewLogic logic) : base(r, logic, Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID) { }
		protected override void MakeChartTemplates() {
			Database.dsMB.PathClass.PathToField oldDate = Database.dsMB.Path.T.WorkOrderStateHistory.F.Id.L.WorkOrderStateHistoryReport.PreviousWorkOrderStateHistoryID.F.WorkOrderStateHistoryID.F.EffectiveDate;
			var statusSVWD = TabularReport.MakeSearchValueFromPath(Database.dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID);
			// Each state-history row's interval runs between its EffectiveDate and the previous
			// record's EffectiveDate. When there is no previous record, Coalesce substitutes the
			// current time, typed from the referenced column's effective type so both operands
			// have the same type.
			MakeStatusChart(statusSVWD, TIReports.IntervalDifferenceQueryExpression(new Dalsavik.Libraries.DBILibrary.SqlExpression(Database.dsMB.Path.T.WorkOrderStateHistory.F.EffectiveDate), Dalsavik.Libraries.DBILibrary.SqlExpression.Coalesce(new Dalsavik.Libraries.DBILibrary.SqlExpression(oldDate), Dalsavik.Libraries.DBILibrary.SqlExpression.Now(((TypedObject)oldDate.ReferencedColumn).EffectiveType))));
		}
	}
}
