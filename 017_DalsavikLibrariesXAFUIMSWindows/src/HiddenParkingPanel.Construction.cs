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

		#endregion
	}
}
