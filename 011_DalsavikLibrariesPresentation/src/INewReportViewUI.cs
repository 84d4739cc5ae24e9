using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public interface INewReportViewUI : INewReportSettingsUI {
		/// <summary>
		/// Permissions under which cost columns are hidden.
		/// </summary>
		IEnumerable<IDisablerProperties> SuppressCostPermissions {get;}
		/// <summary>
		/// Used by the ListLayoutUI implementation to compare against missing or deteleted rows.
		/// </summary>
		void AddControlReadonlyDisabler(CommonLogicBase.TblLayoutNodeInfo ci, IDisablerProperties disabler);
		/// <summary>
		/// Current sorting and grouping choices, in order.
		/// </summary>
		SortingGrouping[] SortingGrouping { get; }

	}
}
