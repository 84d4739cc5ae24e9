using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public interface INewReportSettingsUI : ICommonUI {
		/// <summary>
		/// Create a BrowseLogic object suitable for the UI to embed in a container and call PerformInitialIO on after
		/// the container has become visible. The UI may omit menus for the control, but may not alter any of its capabilities.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="browsetteFormat"></param>
		/// <returns></returns>
		NewReportViewLogic.TblLayoutNodeInfo CreateChildRecordGroup(TblColumnNode node, Fmt.ShowReferencesArg browsetteFormat);
	}
}
