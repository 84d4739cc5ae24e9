using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// The framework's StatusBarPanel is wrapped by our StatusBar types.
	// By declaring our own class of that name here, we get the compiler to give us a message pointing at our wrappers when we erroneously use the wrapped component.
	[Obsolete("Use StatusBar.Panel or StatusBar.StringPanel instead", true)]
	public class StatusBarPanel {
		/// <summary>
		/// The private constructor means the type can never be created, so any use is caught at
		/// compile time by the Obsolete error.
		/// </summary>
		private StatusBarPanel() {
		}
	}
}
