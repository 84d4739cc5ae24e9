using System;
using System.Collections.Generic;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.XAF.UI;
namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Common supertype of SwapPanel and TabPanel
	/// </summary>
	internal abstract partial class SwapPanelBase : Panel {
		public SwapPanelBase() {
			// We need these to be non-null because of some early Addition events that influence rendering.
			OrderedControls = new List<IContainable>();
			SetupTopLeftOverlayPanel();
		}
		public virtual void RegisterChild(IContainable child) {
			OrderedControls.Add(child);
			HideChild(child);
		}
		public virtual void DeregisterChild(IContainable child) {
			// The selection is cleared before removal so the child is hidden, and so it is not
			// left selected after leaving the list.
			if (child == pSelectedChild)
				SelectedChild = null;
			OrderedControls.Remove(child);
		}
		/// <summary>
		/// The currently selected child of this panel. Null is valid.
		/// </summary>
		public IContainable SelectedChild {
			get {
				return pSelectedChild;
			}
			set {
				// Setting the same child again does nothing, so it is never hidden and shown
				// again.
				if (pSelectedChild != value) {
					if (pSelectedChild != null)
						HideChild(pSelectedChild);
					pSelectedChild = value;
					if (pSelectedChild != null)
						ShowChild(pSelectedChild);
				}
			}
		}
		/// <summary>
		/// The index (or -1) of the currently selected child of this panel.
		/// </summary>
		public int SelectedIndex {
			get {
				// IndexOf returns -1 when nothing is selected, or when the selected child is no
				// longer in the list.
				return OrderedControls.IndexOf(pSelectedChild);
			}
			set {
				// An index outside the list throws; -1 cannot be used to clear the selection, so
				// set SelectedChild to null instead.
				SelectedChild = OrderedControls[value];
			}
		}
	}
	#region SWapPanel
	internal partial class SwapPanel {
	}
	#endregion
} // namespace Dalsavik.Libraries.XAF.UI.MSWindows
