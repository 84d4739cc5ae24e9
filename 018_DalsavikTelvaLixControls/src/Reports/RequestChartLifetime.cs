/*
 * Builds a timeline chart for requests that starts at the CreatedDate from RequestExtras. It
 * labels the chart with the request and request-state translation keys and adds one stage per
 * state, sized by that state's duration.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class RequestChartLifetime : GenericChartReport {
		public RequestChartLifetime(Report r, ReportViewLogic logic) : base(r, logic, dsMB.Path.T.Request.F.Id) { }
		protected override void MakeChartTemplates() {
			// The stages follow in order, New then InProgress, each paired with its duration
			// field, and both pass null as the third argument.
			MakeTimelineChart(
				DateTimeField(dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID.F.CreatedDate),
				TId.Request.TranslationKey,
				KB.TOi(TId.RequestState),
				new TimelineStage((Key)StateContext.NewCode, TimeSpanField(dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID.F.InNewDuration), null),
				new TimelineStage((Key)StateContext.InProgressCode, TimeSpanField(dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID.F.InProgressDuration), null));
		}
	}
}
