using System;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class DateTimePicker {
		ControlNotification pNotify;
		public void ContributeMenuItems(System.Drawing.Point point, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			ContributeMenuItems(menuitems);
		}
		public void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			if (pChangeEnabler == null || pChangeEnabler.Enabled) {
				if (TypeInfo.AllowNull)
					menuitems.Add(new CommandMenuItem(KB.K("Clear date and time"), ClearCommand));
				menuitems.Add(new CommandMenuItem(KB.K("Set to now"), SetNowCommand));
			}
		}

		#region Functionality made available to clients
		#endregion
	}
}
