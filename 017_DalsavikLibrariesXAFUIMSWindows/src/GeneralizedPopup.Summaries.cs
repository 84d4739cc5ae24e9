using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A control that allows the user to select a value either by typing in the value directly or by clicking a
	/// button that opens a popup window to help guide the selection. The popup window can be a "modeless" popup
	/// where the mouse can be moved in/out of both the master (the original control) and the slave (the popup window)
	/// without disturbing the interface; or it can grab the mouse and selection focus, requiring a deliberate positive
	/// act of closing it or leaving the system in a generally inaccessible state where only the slave can be
	/// interacted with.
	/// </summary>
	internal abstract partial class GeneralizedPopup {

		#region Keyboard Management

		/// <summary>
		/// A test to determine whether input keystrokes are relevant to be redirected or controlled in ways relative to roles that control sub-elements
		/// </summary>
		protected abstract partial class RoutingTest {

			#region Utility Member Customization
			#endregion
		}
		/// <summary>
		/// A test for a key-down message
		/// </summary>
		protected partial class RoutingKeyDown {

			#region Utility Member Customization
			#endregion
		}
		/// <summary>
		/// A test for a character in a WM_CHAR message.
		/// </summary>
		protected partial class RoutingChar {

			#region Utility Member Customization
			#endregion
		}
		/// <summary>
		/// The action that should be taken when a <see cref="RoutingTest"/> succeeds.
		/// </summary>
		protected partial class RoutingAction {
		}

		/// <summary>
		/// A specification of how to handle messages that the GeneralizedPopup knows about.
		/// </summary>
		protected partial struct RoutingRule {

			#region Convenient ways to build a RoutingRule
			#endregion
		}

		#region Data Members
		#endregion

		#endregion
		private abstract partial class SlaveContainerClass {

			#region IContextMenuContributor Members

			#endregion IContextMenuContributor Members
		}
		/// <summary>
		/// This subclass shows the popup without activating it and swallows mouse activation,
		/// so the focus stays with the master control.
		/// </summary>
		private partial class PreferInactiveSlaveContainerClass {
		}

		/// <summary>
		/// This subclass shows an active, resizable popup that closes as soon as it is deactivated.
		/// </summary>
		private partial class RequireActiveSlaveContainerClass {
		}
		protected partial class PopupButton {
		}

		#region Popup Support
		#endregion Popup Support
		#region Netstyle support
		#endregion Netstyle support
		#region Role Support
		#endregion Role Support
		#region Preprocessing Intercepts
		#endregion Preprocessing Intercepts
		#region IContextMenuContributor Members
		#endregion IContextMenuContributor Members
	}
}
