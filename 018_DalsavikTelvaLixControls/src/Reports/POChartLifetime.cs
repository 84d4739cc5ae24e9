/*
 * Builds a timeline chart for purchase orders that starts at the CreatedDate from
 * PurchaseOrderExtras. It adds one stage per state, labelled with the purchase order and state
 * translation keys, and each stage is sized by that state's duration field.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class POChartLifetime : GenericChartReport {
		public POChartLifetime(Report r, ReportViewLogic logic) : base(r, logic, dsMB.Path.T.PurchaseOrder.F.Id) { }
		protected override void MakeChartTemplates() {
			// The stages are listed in order, New then Issued, each with its matching In…Duration
			// field, and both pass null as the third TimelineStage argument.
			MakeTimelineChart(
				DateTimeField(dsMB.Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID.F.CreatedDate),
				TId.PurchaseOrder.TranslationKey,
				KB.TOi(TId.PurchaseOrderState),
				new TimelineStage((Key)StateContext.NewCode, TimeSpanField(dsMB.Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID.F.InNewDuration), null),
				new TimelineStage((Key)StateContext.IssuedCode, TimeSpanField(dsMB.Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID.F.InIssuedDuration), null));
		}
	}
}
