using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// This control contains a ComboBox whos list setup is a CheckedListBox that allows the user to "Check" elements from the list, 
	/// providing a Value that is a Set&lt;Object&gt;, where each element in the set is the Id of an element in the
	/// attached ListData. Values assigned to the
	/// control are assumed to be of type Set&lt;Object&gt; and containing entries corresponding to elements of the attached ListData (violations
	/// of this rule may result in runtime type exceptions).
	/// Changes to the selection are notified via SelectionNotify.
	/// </summary>
	internal partial class CheckedComboBox {
		/// <summary>
		/// Raised when the selection of the list changes.
		/// </summary>
		public event ControlNotification SelectionNotify;

		protected partial class OpenComboList {

			#region ITreeStructuredListComboControl Members
			#endregion
		}
	}
}
