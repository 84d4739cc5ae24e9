using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel; // For DesignerCategory attribute
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries;
using System.Security.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implement the IContainer Interface for a Swap Panel by simply setting the Visible property
	/// This panel becomes the parent of all children added to it.
	/// </summary>
	public class FixedSizeSwapPanel : SwapPanelBase {
		/// <summary>
		/// Children are shown and hidden only by toggling Visible; the panel never resizes, so
		/// every registered child stays a child of this panel.
		/// </summary>
		public FixedSizeSwapPanel()
			: base() {
		}
		protected override void ShowChild(IContainable child) {
			((System.Windows.Forms.Control)child).Visible = true;
		}
		protected override void HideChild(IContainable child) {
			((System.Windows.Forms.Control)child).Visible = false;
		}
		public override void RegisterChild(IContainable child) {
			base.RegisterChild(child);
			// Registration happens in the base first, then the control is parented here so it is
			// shown or hidden in place.
			Add(child);
		}
		public override void DeregisterChild(IContainable child) {
			// Most Framework based controls would require actual removal/reparenting to do the right thing; we
			// instead address it here.
			Remove(child);
			// Removal from the control collection comes before the base deregistration, the
			// reverse of the order used when registering.
			base.DeregisterChild(child);
		}
	}
}
