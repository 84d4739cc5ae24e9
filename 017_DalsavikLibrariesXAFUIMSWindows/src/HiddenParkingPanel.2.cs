using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel; // For DesignerCategory attribute
using System.Drawing;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.Style;
	using Dalsavik.Libraries.Diagnostics;

	/// <summary>
	/// HiddenParkingPanel is an alternative to Placeholder. It provides no visual support or decoration but does provide for containment and sizing as well as enable and style control.
	/// </summary>
	internal partial class HiddenParkingPanel {
		/// <summary>
		/// The container arranger uses an engine that reports zero size and arranges nothing, so
		/// children never get laid out here.
		/// </summary>
		private partial class OpaqueArranger {
			/// <summary>
			/// A simple arranger that is always invisible (size 0x0)
			/// </summary>
			private partial class OpaqueEngine {

				#region IContainerArrangerEngine Members
				#endregion
			}

		}

		/// <summary>
		/// Construct the (inherently) invisible HiddenParkingPanel.
		/// </summary>
		public HiddenParkingPanel() :this((IDisablerProperties)null){
		}

		#region IMultiContainer Members
		#endregion
		#region IArrangeableProvider Members

		#endregion

		#region IControl Members

		private void OnNetStyleChanged() {
			// Only children implementing IControl are told to re-resolve their style; other
			// controls are skipped.
			foreach (System.Object o in Controls) {
				if (o is IControl)
					((IControl)o).OnParentStyleChanged();
			}
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		/// Returns the resolved "Net" style for this control, as determined by STARTING with the last-notified style from our parent and then modifying them with our own local style, if defined. If the Net style object returned
		/// is non-null and differs from the previously computed value, the notification of style-change is issued.
		/// </summary>
		public Dalsavik.Libraries.Style.IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		public Dalsavik.Libraries.Style.IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		private void ResolveNetStyle() {
			IStyle oldStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			if (netStyle != oldStyle)
				OnNetStyleChanged();
		}
		public virtual string StyleFacet {
			[return: Translation.Invariant]
			get {
				return "Control";
			}
		}

		#endregion
	}
}
