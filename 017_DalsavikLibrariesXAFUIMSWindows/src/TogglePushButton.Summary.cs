using System;
using System.ComponentModel;
using System.Windows.Forms;
using CD = System.Drawing;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A boolean-valued control which provides two actions: putting the control in false or true state.
	/// </summary>
	internal partial class TogglePushButton {

		#region IInputControl Members
		#endregion
	}
}
