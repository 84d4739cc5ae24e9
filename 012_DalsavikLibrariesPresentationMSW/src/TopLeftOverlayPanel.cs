using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// While capable of holding any number of Controls (should we need to support that),
	/// this class provides a convenient instantiable Container (type IContainer) class
	/// that will arrange its child in its top left corner.
	/// </summary>
	public class TopLeftOverlayPanel : OverlayPanel {
		public TopLeftOverlayPanel()
			: base() {
			// Children are placed in the top left corner.
			SetupTopLeftOverlayPanel();
		}
	}
}
