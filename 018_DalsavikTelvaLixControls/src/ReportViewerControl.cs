using System.Collections.Generic;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The TelvaLix report viewer: the standard report viewer whose cost fields follow the viewing user's cost rights for the report's table.
	/// </summary>
	public class ReportViewerControl : ReportViewControl {
		public ReportViewerControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, SqlExpression filterExpression)
			: base(uiFactory, db, tbl, settingsContainer, filterExpression) {
		}
		public override IEnumerable<IDisablerProperties> SuppressCostPermissions {
			get { return ReportViewerControlHelper.SecurityPermissionsForTbl(pReportInfo); }
		}
	}
}
