/*
 * Gives Panel its column, row, overlay and matrix layout setups by forwarding each Setup method to
 * the static PanelHelper method of the same name, passing the panel itself. The nested
 * arranger-data classes add no members of their own. Each derives from the matching PanelHelper
 * class and hands its provider straight to the base constructor, so callers can name these types
 * as Panel members.
 */
using System;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A MSWindows UI component providing a container for arbitrary other controls (such as other Panels), e.g. to manage layout.
	/// </summary>
	public partial class Panel {

		#region Constructors
		#endregion Constructors
		#region Methods and Properties implementing IContainer
		#endregion
		#region IArrangeableProvider Access
		#endregion
		#region IControl
		#endregion IControl

		#region Support for Column, Row, Overlay and Matrix Panels
		// A panel is set up by PanelHelper, and the arranger data of each kind of panel is PanelHelper's.
		public void SetupLeftColumnPanel() {
			// Passing this means PanelHelper configures this existing panel rather than a new one.
			PanelHelper.SetupLeftColumnPanel(this);
		}
		public void SetupCenterColumnPanel() {
			PanelHelper.SetupCenterColumnPanel(this);
		}
		public void SetupRightColumnPanel() {
			PanelHelper.SetupRightColumnPanel(this);
		}
		public void SetupTopRowPanel() {
			PanelHelper.SetupTopRowPanel(this);
		}
		public void SetupCenterRowPanel() {
			PanelHelper.SetupCenterRowPanel(this);
		}
		public void SetupBottomRowPanel() {
			PanelHelper.SetupBottomRowPanel(this);
		}
		public void SetupTopLeftOverlayPanel() {
			PanelHelper.SetupTopLeftOverlayPanel(this);
		}
		public void SetupCenterOverlayPanel() {
			PanelHelper.SetupCenterOverlayPanel(this);
		}
		/// <summary>
		/// Matrix setup takes no justification choice, unlike the column, row and overlay variants
		/// above.
		/// </summary>
		public void SetupMatrixPanel() {
			PanelHelper.SetupMatrixPanel(this);
		}
		/// <summary>
		/// The provider is passed unchanged to the base constructor.
		/// </summary>
		public class ColumnPanelArrangerData : PanelHelper.ColumnPanelArrangerData {
			public ColumnPanelArrangerData(IArrangeableProvider provider) : base(provider) {
			}
		}
		public class RowPanelArrangerData : PanelHelper.RowPanelArrangerData {
			public RowPanelArrangerData(IArrangeableProvider provider) : base(provider) {
			}
		}
		public class OverlayPanelArrangerData : PanelHelper.OverlayPanelArrangerData {
			public OverlayPanelArrangerData(IArrangeableProvider provider) : base(provider) {
			}
		}
		public class MatrixPanelArrangerData : PanelHelper.MatrixPanelArrangerData {
			public MatrixPanelArrangerData(IArrangeableProvider provider) : base(provider) {
			}
		}
		#endregion
	}
}
