using System;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// This control contains a ComboBox whos list setup is a ListBox implemented with a multiple selection list, 
	/// providing a Value that is a Set&lt;object&gt;, where each element in the set is the Id of a selected row of the
	/// attached ListData. Values assigned to the
	/// control are assumed to be of type Set&lt;object&gt; and containing entries corresponding to elements of the attached ListData (violations
	/// of this rule may result in runtime type exceptions).
	/// </summary>
	internal partial class MultipleSelectionComboBox {

		protected partial class OpenComboList {

			#region ITreeStructuredListComboControl Members
			#endregion
		}

	}
}
