using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Provide a variant on the ReportViewControl suitable for presenting within a form or data form.
	/// </summary>
	public abstract class FormReportViewControl : ReportViewControl {
		public FormReportViewControl(XAFClient db, Tbl tbl) : base(db, tbl) {
			// Standard Control.Text, used when generating a caption for the form
			Text = ReportPhraseComposer.Compose("Print {0}", ((Tbl)pReportInfo).Identification).Translate();
		}
		/// <summary>
		/// Supplies only the title; PDF rendering is where it takes effect.
		/// </summary>
		protected override string DefaultReportTitle {
			// Override the RDL/RDLC title based on the report ... this winds up only being used
			// if we're rendering as PDF since RDL/RDLC reports always specific the title based
			// on the report definition, not the title of the specific report IF the header and footer
			// are set to be displayed in the report (they're disabled by default).
			get { return ReportPhraseComposer.Compose("{0}", ((Tbl)pReportInfo).Identification).Translate(); }
		}
	} // class FormReportViewControl
} // namespace
