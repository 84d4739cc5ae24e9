using System.Collections.Generic;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Keeps the registered children in registration order and the one shown; a derived panel decides how a child is shown
	/// and hidden.
	/// </summary>
	internal abstract partial class SwapPanelBase : UISwapPanel {
		protected abstract void ShowChild(IContainable child);
		protected abstract void HideChild(IContainable child);
		public int ChildCount {
			get {
				return OrderedControls.Count;
			}
		}
		private readonly List<IContainable> OrderedControls;
		private IContainable pSelectedChild;
	}
}
