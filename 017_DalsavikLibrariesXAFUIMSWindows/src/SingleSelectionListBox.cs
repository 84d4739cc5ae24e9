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
	/// A single-selection list-box. By convention, <see cref="IBasicDataControl.Value"/> 
	/// should be the ID of a selected row, or (null for no selection).
	/// </summary>
	internal partial class SingleSelectionListBox {
		private const int HitTestNotFound = -6;
		#region IContextMenuContributor Members

		public void ContributeMenuItems(Point relPoint, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			// The point arrives relative to this control and must be converted to the inner list's
			// client coordinates before hit testing.
			relPoint = List.PointToClient(PointToScreen(relPoint));
			int hlocation;
			ListBox.ListData.Row row = List.HitTest(ref relPoint, out hlocation);
			// A click on blank space, or past the last row, offers only the commands that apply to
			// the current selection.
			if (hlocation != HitTestNotFound) {
				if (row.ContextMenuContributor != null) {
					row.ContextMenuContributor.ContributeMenuItems(relPoint, menuitems);
				}
				// A right-click on the selected row offers Clear; on any other row it offers
				// Select for that row as well.
				if (List.GetSelected(row.Index)) {
					AddSelectionCommands(menuitems);
				}
				else {
					AddUnselectedRowCommands(row, menuitems);
				}
			}
			else {
				AddSelectionCommands(menuitems);
			}
		}
		public void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			int sel = List.SelectedIndex;
			// The bounds test guards against a selected index left over after the data has shrunk.
			if (Visible && sel >= 0 && sel < Data.Count) {
				ListBox.ListData.Row row = (ListBox.ListData.Row)Data[sel];
				if (row.ContextMenuContributor != null) {
					row.ContextMenuContributor.ContributeMenuItems(menuitems);
				}
			}
			AddSelectionCommands(menuitems);
		}
		#endregion

		private void AddUnselectedRowCommands(ListBox.ListData.Row row, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			int index = row.Index;
			// If the row could not be selected anyway
			// then don't offer the command here.
			if(!ExcludeDisabledRowsFromValue || row.Enabler == null || row.Enabler.Enabled)
				menuitems.Add(new CommandMenuItem(KB.K("Select"), new SetControlCommand(this, Data[index].Id, KB.K("Select this list item"))));
			AddGlobalCommands(menuitems);
		}

		private void AddSelectionCommands(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			AddGlobalCommands(menuitems);
		}
		private void AddGlobalCommands(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			// Clear is offered only when the value type permits null and something is actually
			// selected.
			if (TypeInfo.AllowNull && List.SelectedIndex >= 0) {
				menuitems.Add(new CommandMenuItem(KB.K("Clear"), new SetControlCommand(this, null, KB.K("Clear the list selection"))));
			}
		}
	}
}
