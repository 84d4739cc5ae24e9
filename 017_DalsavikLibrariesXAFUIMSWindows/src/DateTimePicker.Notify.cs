/*
 * Adds to the internal partial DateTimePicker class a single field holding its ControlNotification
 * delegate.
 */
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

		#region Functionality made available to clients
		#endregion
	}
}
