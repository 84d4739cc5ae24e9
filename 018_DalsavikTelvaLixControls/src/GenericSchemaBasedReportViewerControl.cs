using System.Collections.Generic;

using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// An object implementing a report for which we have a schema of the available columns
	/// </summary>
	public class GenericSchemaBasedReportViewerControl : GenericSchemaBasedReportViewControl {
		/// <summary>
		/// Return a list of IDisablerProperties objects that should be used to disable any UI components for which permissions conditions are not met.
		/// </summary>
		public override IEnumerable<IDisablerProperties> SuppressCostPermissions {
			// Nothing is cached here: every read calls the helper again, so callers get whatever
			// it derives from pReportInfo at that moment, and the cost disablers follow this
			// report's own info.
			get { return ReportViewerControlHelper.SecurityPermissionsForTbl(pReportInfo); }
		}
		/// <summary>
		/// Supply a new object
		/// </summary>
		/// <param name="db">The Database to use</param>
		/// <param name="tbl">The TblReportParam object describing how to generate the report</param>
		public GenericSchemaBasedReportViewerControl(Dalsavik.Libraries.DBAccess.XAFClient db, Dalsavik.Libraries.Presentation.ReportTbl tbl)
			: base(db, tbl) {
		}
	}
}
