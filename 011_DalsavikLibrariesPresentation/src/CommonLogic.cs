/*
 * Narrows CommonLogicBase to an ICommonUI: the constructor forwards all arguments unchanged, and
 * CommonUI recasts the base's stored UI.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Base class of CommonLogic implementations bound to an ICommonUI
	/// </summary>
	public abstract class CommonLogic : CommonLogicBase {
		protected CommonLogic(
			ICommonUI commonUI,
			XAFClient db,
			bool takeDBCustody,
			Tbl tInfo, 
			Settings.Container settingsContainer, 
			bool callEditorsModally = true
			) : base(commonUI, db, takeDBCustody, tInfo, settingsContainer, callEditorsModally) {
		}
		public new ICommonUI CommonUI {
			// This cast cannot fail, because the constructor only accepts an ICommonUI and the
			// base field is readonly.
			get { return (ICommonUI)base.CommonUI; }
		}
	}
}
