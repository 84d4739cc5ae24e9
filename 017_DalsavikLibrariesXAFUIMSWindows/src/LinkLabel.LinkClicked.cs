using System;
using System.ComponentModel;
using System.Diagnostics;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// A LinkLabel is a visible link that opens its Url when clicked.
	/// </summary>
	internal partial class LinkLabel 	{
		private void HandleLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ClickLink();
		}
	}
}
