using XAF=Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Wraps a form built from the given contents and exposes them under their own type.
	/// </summary>
	public class TblForm<FormContentsT> : XAF.UI.FormProxy
		where FormContentsT : XAF.UI.IContainable {
		public TblForm(XAF.UI.UIFactory uiFactory, FormContentsT controlArranger)
			: base(uiFactory.CreateForm(controlArranger)) {
		}
		/// <summary>
		/// Replacement for FormContents property in the wrapped base object that has a strongly type result type for ease of use.
		/// </summary>
		public new FormContentsT FormContents {
			get {
				// The cast holds because the wrapped form was created from a FormContentsT.
				return (FormContentsT)base.FormContents;
			}
		}
	}
}
