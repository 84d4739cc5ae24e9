/*
 * Shows and hides children by moving them between this panel and a hidden parking panel that the
 * constructor adds to it.
 */
namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class SwapPanel : SwapPanelBase {
		private readonly UIParkingArea ParkingPanel;
		public SwapPanel() : base() {
			ParkingPanel = new HiddenParkingPanel(null);
			Add(ParkingPanel);
		}
		protected override void ShowChild(IContainable child) {
			ParkingPanel.Remove(child);
			Add(child);
		}
		/// <summary>
		/// Does the reverse of ShowChild: the child leaves this panel and is kept in the parking
		/// panel.
		/// </summary>
		protected override void HideChild(IContainable child) {
			Remove(child);
			ParkingPanel.Add(child);
		}
	}
}
