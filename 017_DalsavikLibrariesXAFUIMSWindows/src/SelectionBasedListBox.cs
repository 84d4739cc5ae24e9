using System.Collections.Generic;
using System.Windows.Forms;
using Menu = System.Windows.Forms.Menu;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// Base class for list boxes whose <see cref="IBasicDataControl.Value"/> is derived from the selection of their rows.
	/// </summary>
	internal abstract partial class SelectionBasedListBox {
		/// <summary>
		/// This class extends ListData to know how to handle the null row
		/// </summary>
		public new partial class ListData {
		}
	}
}
