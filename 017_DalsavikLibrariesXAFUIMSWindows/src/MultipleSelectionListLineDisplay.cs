using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	partial class MultipleSelectionListLineDisplay {
		#region Internal Classes
		protected partial class ListData {

			#region Binding to upper class
			#endregion
			#region Row
			public new partial class Row {
			}
			#endregion
		} // ListData
		#endregion
	}
}
