using System;
using System.Windows.Forms;
using System.Drawing;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class ComboBox {
		#region Internal Classes
		/// <summary>
		/// OpenComboList - is a single selection List with some notifications
		/// </summary>
		protected partial class OpenComboList {

			#region ITreeStructuredListComboControl members
			#endregion ITreeStructuredListComboControl
			#region IComboBoxSlaveList members
			#endregion
		}
		#endregion
	}
}
