using System;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.XAF.UI.Arranger;
	using System.ComponentModel;
	using System.Drawing;
	using Dalsavik.Libraries;

	using Dalsavik.Libraries.Permissions;
	/// <summary>
	/// This control is inspired on (and like) the drop-down combobutton of Office toolbars. When clicked, it displays a dropdown menu.
	/// An optional base(default) command (e.g. the first one) may be executed when the button is clicked-on.
	/// </summary>
	internal partial class DropDownButton {
		private sealed partial class MyButton {
		}
	}
}
