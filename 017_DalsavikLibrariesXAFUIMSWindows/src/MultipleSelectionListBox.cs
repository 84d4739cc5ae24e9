using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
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
	/// This control contains a ListBox that is implemented with a multiple selection list, 
	/// providing a Value that is a Set&lt;object&gt;, where each element in the set is the Id of a selected row of the
	/// attached ListData. Values assigned to the
	/// control are assumed to be of type Set&lt;object&gt; and containing entries corresponding to elements of the attached ListData (violations
	/// of this rule may result in runtime type exceptions).
	/// Changes to this collection are notified via ControlNotify.
	/// </summary>
	internal partial class MultipleSelectionListBox {
		private const int HitTestNotFound = -6;
		#region IContextMenuContributor Members

		public void ContributeMenuItems(Point relPoint, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			relPoint = List.PointToClient(PointToScreen(relPoint));
			int hlocation;
			ListBox.ListData.Row row = List.HitTest(ref relPoint, out hlocation);
			// Unlike the single-selection list, a null row is also treated as a miss here.
			if (hlocation == HitTestNotFound || row==null) {
				AddSelectionCommandsForMultiSelectList(menuitems);
			}
			else {
				if (row.ContextMenuContributor != null) {
					row.ContextMenuContributor.ContributeMenuItems(relPoint, menuitems);
				}
				if (List.GetSelected(row.Index)) {
					AddSelectedRowCommandsForMultiSelectList(row, menuitems);
				}
				else {
					AddUnselectedRowCommandsForMultiSelectList(row, menuitems);
				}
			}
		}
		public void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			// A row's own commands are offered only when exactly one row is selected, so the
			// target is not ambiguous.
			if (List.SelectedItems.Count == 1) {
				ListBox.ListData.Row row = (ListBox.ListData.Row)List.SelectedItems[0];
				if (row.ContextMenuContributor != null) {
					row.ContextMenuContributor.ContributeMenuItems(menuitems);
				}
			}
			AddSelectionCommandsForMultiSelectList(menuitems);
		}
		#endregion
	}
}
