using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	#region General Application Interface Supplemental
	public interface IApplicationWithLastUpdateFilter : IApplicationInterfaceGroup {
		/// <summary>
		/// Modify the given expression by AND-ing it with the user's last update filter if it exists, otherwise
		/// return a refined copy of the expression that still provide a NOT NULL guard for the expression if
		/// it otherwise would have been nullable. It also adds the guard term if the filter exists. Always returns an expression.
		/// </summary>
		/// <param name="lastUpdatePathExpression"></param>
		/// <returns></returns>
		SqlExpression GetLastUpdateFilter(SqlExpression lastUpdatePathExpression);
		/// <summary>
		/// This event provides notification to application-level code that the user's last update filter has been changed. (Note,
		/// not the user's +last update_filter right,which is managed elsewhere.
		/// </summary>
		WeakEvent<UserChangeNotification> LastUpdateFilterChangeNotify { get; }
	}
	#endregion General Application Interface Supplemental
}
