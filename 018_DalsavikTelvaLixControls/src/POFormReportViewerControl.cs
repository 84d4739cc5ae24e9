using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// This specialization of the FormReportViewerControl is used to specialize the PO Form's default title
	/// </summary>
	public class POFormReportViewerControl : FormReportViewerControl {
		public POFormReportViewerControl(Dalsavik.Libraries.DBAccess.XAFClient db, Dalsavik.Libraries.Presentation.ReportTbl tbl)
			: base(db, tbl) {
		}

		/// <summary>
		/// Specialization allowing the PO Form to use the configured PO Form title when it has one rather than the standard default title.
		/// </summary>
		protected override string DefaultReportTitle {
			get {
				// The title is read from the database on every get, so each call picks up the
				// current configured value.
				using (dsMB ds = new dsMB(DB)) {
					ds.EnsureDataVariableExists(dsMB.Schema.V.POFormTitle);
					DB.ViewAdditionalVariables(ds, dsMB.Schema.V.POFormTitle);
					// A null title falls back to the standard default title.
					if (!ds.V.POFormTitle.IsNull)
						return ds.V.POFormTitle.Value;
				}
				return base.DefaultReportTitle;
			}
		}
	}
}
