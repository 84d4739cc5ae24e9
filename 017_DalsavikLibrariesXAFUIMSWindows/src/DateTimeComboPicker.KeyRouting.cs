using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A combobox a drop-down list and a textbox where you can type values which will be parsed into a DateTime value when changing the textbox.
	/// </summary>
	internal partial class DateTimeComboPicker {
		#region GeneralizedPopup
		/// <summary>
		/// Define a set of rules describing this popup-control's behaviour. For an explanation
		/// of how to define rules, see ListChooserDisplay.pKeyRouting.
		/// </summary>
		static DateTimeComboPicker() {
			pKeyRouting = new List<RoutingRule>();
			pKeyRouting.Add(RoutingRule.IfClosed(
				new RoutingKeyDown(OverallKeyRole, System.Windows.Forms.Keys.Up, Keys.None)
				,
				new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)
			));
			pKeyRouting.Add(RoutingRule.IfClosed(
				new RoutingKeyDown(OverallKeyRole, System.Windows.Forms.Keys.Down, Keys.None)
				,
				new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)
			));
			// Copy list
			pNullableKeyRouting = new List<RoutingRule>(pKeyRouting);
			// Note that since there are no rules here, more generic rules are used.
			pReadonlyKeyRouting = new List<RoutingRule>();
		}

		#endregion
		#region Overridden methods from GeneralizedPopup
		#endregion
		#region IDataControl Members
		#endregion
		#region IControl Members
		#endregion
		#region private class PopupContents
		private partial class PopupContents {
		}
		#endregion
	}
}
