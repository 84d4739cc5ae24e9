/*
 * Shows or hides each registered child by setting the Visible flag of its underlying WinForms
 * control; registering also adds the child to this panel, and deregistering removes it.
 */
using System.Windows.Forms;
namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	partial class FixedSizeSwapPanel : SwapPanelBase {
		public FixedSizeSwapPanel() {
		}
		protected override void ShowChild(IContainable child) {
			((System.Windows.Forms.Control)child.RawUIObject).Visible = true;
		}
		protected override void HideChild(IContainable child) {
			((System.Windows.Forms.Control)child.RawUIObject).Visible = false;
		}
		public override void RegisterChild(IContainable child) {
			base.RegisterChild(child);
			Add(child);
		}
		public override void DeregisterChild(IContainable child) {
			// Undone in the reverse of RegisterChild's order: the child is removed from the panel
			// first, then deregistered.
			Remove(child);
			base.DeregisterChild(child);
		}
	}
}
