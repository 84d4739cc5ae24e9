using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	partial class MultipleSelectionListLineDisplay {
		private void ReEvaluateDrawData() {
			int oldSelectedCount = SelectedCount;
			ListData.Row oldOne = this.OneOfTheSelectedRows;
			this.SelectedCount = 0;
			this.OneOfTheSelectedRows = null;
			// A full rescan counts the selected rows and keeps one of them; with exactly one
			// selected, that is the row to draw.
			for (int i = Data.Count; --i >= 0; )							// Since in this kind of list the removals and insertions are almost silently done, ensure this information gets updated (or invalidate everything)
				if (((ListData.Row)Data[i]).Selected) {
					++SelectedCount;
					this.OneOfTheSelectedRows = (ListData.Row)Data[i];
				}
			// Repaints when the count changes or when the single shown row was replaced by
			// another, for example count 1 before and after but a different row.
			if (oldSelectedCount != SelectedCount || (SelectedCount == 1 && !ReferenceEquals(oldOne, this.OneOfTheSelectedRows)))
				Invalidate();
		}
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
