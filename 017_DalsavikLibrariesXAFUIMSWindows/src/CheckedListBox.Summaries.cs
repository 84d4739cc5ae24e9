using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A list box whose rows carry check marks. The value of the control is the set of ids of the checked rows; in addition the control keeps
	/// a selection set of the ids of the selected rows.
	/// </summary>
	internal partial class CheckedListBox {
		/// <summary>
		/// An object which contains a set of displayed rows and associated informtion as needed by the control.
		/// </summary>
		public partial class ListData {
			/// <summary>
			/// A row of the checked list, which reports changes of its check state to the owning list.
			/// </summary>
			public partial class Row {
			}
		}
	}
}
