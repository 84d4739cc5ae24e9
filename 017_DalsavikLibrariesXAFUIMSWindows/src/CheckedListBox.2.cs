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
		// List box messages used to read and move the caret.
		private const uint LB_SETCARETINDEX = 0x019E;
		private const uint LB_GETCARETINDEX = 0x019F;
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
		/// <summary>
		/// The sequence of actions to propagate our Selection set to the list, then back to the Selection set and to the notification (if it reports a
		/// change).
		/// </summary>
		protected void ResyncSelection() {
			// Keep the old set, because SetSelectionAndStatus replaces pSelection with a new set
			// built from what the list really selected. Ids with no row drop out, so a stored {A,
			// B, X} where X has no row comes back as {A, B}, and only then is SelectionNotify
			// raised.
			object prevSelect = pSelection;
			SetListFromSelection(pSelection);
			SetSelectionAndStatus();
			if (!this.TypeInfo.GenericEquals(pSelection, prevSelect) && SelectionNotify != null)
				SelectionNotify();
		}
		/// <summary>
		/// Public method called by the Form level when a context menu event occurs. This routine then contributes menu items based on the context of
		/// the actual item clicked, first letting the row's own ContextMenuContributor contribute.
		/// <seealso cref="ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection)"/>
		/// </summary>
		public void ContributeMenuItems(Point relPoint, Menu.MenuItemCollection menuitems) {
			// The point arrives in this control's coordinates; hit testing needs the inner list's
			// client coordinates.
			relPoint = List.PointToClient(PointToScreen(relPoint));
			int subitem;
			ListData.Row item = (ListData.Row)List.HitTest(ref relPoint, out subitem);
			// Hit-test result with no row under the point: offer only the selection commands and
			// the whole-list commands.
			if (subitem == -6 || item == null) {
				// If the click was not associated with any row or there are no rows, we offer only the selection and global commands
				AddSelectionCommands(menuitems);
				AddSelectionCommandsForMultiSelectList(menuitems);
			}
			else {
				if (item.ContextMenuContributor != null)
					item.ContextMenuContributor.ContributeMenuItems(relPoint, menuitems);
				// A row that is part of the selection gets the commands for all selected rows; an
				// unselected row gets commands for that row alone.
				if (List.GetSelected(item.Index)) {
					AddSelectedRowCommands(item, menuitems);
					AddSelectedRowCommandsForMultiSelectList(item, menuitems);
				}
				else {
					AddUnselectedRowCommands(item, menuitems);
					AddUnselectedRowCommandsForMultiSelectList(item, menuitems);
				}
			}
		}
		public void ContributeMenuItems(Menu.MenuItemCollection menuitems) {
			// A row's own contributor is asked only when exactly one row is selected, because with
			// several rows it is unclear which row the menu is for.
			if (List.SelectedItems.Count == 1) {
				ListData.Row item = (ListData.Row)List.SelectedItems[0];
				if (item.ContextMenuContributor != null)
					item.ContextMenuContributor.ContributeMenuItems(menuitems);
			}
			AddSelectionCommands(menuitems);
			AddSelectionCommandsForMultiSelectList(menuitems);
		}
		/// <summary>
		/// Add to the contextual menu some items related to the item over which the user clicked.
		/// </summary>
		private void AddUnselectedRowCommands(ListData.Row row, Menu.MenuItemCollection menuitems) {
			if (row.CheckState == ListData.Row.CheckStateValue.Checked) {
				menuitems.Add(new CommandMenuItem((KB.K("Uncheck")), new CallDelegateCommand((KB.K("Remove the check from this item")),
					delegate {
						row.CheckState = ListData.Row.CheckStateValue.Unchecked;
					})
				)
				);
			}
			else {
				menuitems.Add(new CommandMenuItem((KB.K("Check")), new CallDelegateCommand((KB.K("Check this item")),
					delegate {
						row.CheckState = ListData.Row.CheckStateValue.Checked;
					})
				)
				);
			}
			// The whole-list commands follow the row commands so they are offered from every menu.
			AddGlobalCommands(menuitems);
		}
		/// <summary>
		/// Add to the contextual menu some items related to the selected items, in this case a command to (un)check the selected items.
		/// </summary>
		private void AddSelectedRowCommands(ListData.Row row, Menu.MenuItemCollection menuitems) {
			AddSelectionCommands(menuitems);
		}
		/// <summary>
		/// Add to the contextual menu an item related to the selected items, in this case a command to (un)check the selected items.
		/// </summary>
		private void AddSelectionCommands(Menu.MenuItemCollection menuitems) {
			if (List.SelectedItems.Count > 0) {
				menuitems.Add(new CommandMenuItem((KB.K("Check all selected")), new CallDelegateCommand((KB.K("Check all selected items")),
					delegate {
						int cnt = Data.Count;
						while (--cnt >= 0) {
							ListData.Row item = (ListData.Row)Data[cnt];
							// Only rows whose state actually differs are assigned, so unchanged
							// rows raise no value-changed notice.
							if (List.GetSelected(item.Index) && item.CheckState != ListData.Row.CheckStateValue.Checked)
								item.CheckState = ListData.Row.CheckStateValue.Checked;
						}
					})
				)
				);
				menuitems.Add(new CommandMenuItem((KB.K("Uncheck all selected")), new CallDelegateCommand((KB.K("Remove the check from all selected items")),
					delegate {
						int cnt = Data.Count;
						while (--cnt >= 0) {
							ListData.Row item = (ListData.Row)Data[cnt];
							// As above, rows already unchecked are left alone to avoid needless
							// notices.
							if (List.GetSelected(item.Index) && item.CheckState != ListData.Row.CheckStateValue.Unchecked)
								item.CheckState = ListData.Row.CheckStateValue.Unchecked;
						}
					})
				)
				);
				menuitems.Add(new CommandMenuItem((KB.K("Invert all selected")), new CallDelegateCommand((KB.K("Invert the check-marks on all selected items")),
					delegate {
						int cnt = Data.Count;
						while (--cnt >= 0) {
							ListData.Row item = (ListData.Row)Data[cnt];
							// Every selected row is flipped. A row in any state other than Checked
							// becomes Checked.
							if (List.GetSelected(item.Index)) {
								if (item.CheckState != ListData.Row.CheckStateValue.Checked)
									item.CheckState = ListData.Row.CheckStateValue.Checked;
								else
									item.CheckState = ListData.Row.CheckStateValue.Unchecked;
							}
						}
					})
				)
				);
			}
			AddGlobalCommands(menuitems);
		}
		/// <summary>
		/// Add to the contextual menu an item related to the entire list - in this case a command to check or uncheck every item.
		/// </summary>
		private void AddGlobalCommands(Menu.MenuItemCollection menuitems) {
			// Now the global versions
			menuitems.Add(new CommandMenuItem((KB.K("Check all")), new CallDelegateCommand((KB.K("Check all items")),
				delegate {
					int cnt = Data.Count;
					while (--cnt >= 0) {
						ListData.Row item = (ListData.Row)Data[cnt];
						// Each row whose state changes raises its own value-changed notice through
						// its row.
						if (item.CheckState != ListData.Row.CheckStateValue.Checked)
							item.CheckState = ListData.Row.CheckStateValue.Checked;
					}
				})
				)
			);
			menuitems.Add(new CommandMenuItem((KB.K("Uncheck all")), new CallDelegateCommand((KB.K("Remove the check from all items")),
				delegate {
					int cnt = Data.Count;
					while (--cnt >= 0) {
						ListData.Row item = (ListData.Row)Data[cnt];
						if (item.CheckState != ListData.Row.CheckStateValue.Unchecked)
							item.CheckState = ListData.Row.CheckStateValue.Unchecked;
					}
				})
				)
			);
			menuitems.Add(new CommandMenuItem((KB.K("Invert all")), new CallDelegateCommand((KB.K("Invert the check-marks on all items")),
				delegate {
					int cnt = Data.Count;
					while (--cnt >= 0) {
						ListData.Row item = (ListData.Row)Data[cnt];
						// Any state other than Checked counts as unchecked and becomes Checked.
						if (item.CheckState != ListData.Row.CheckStateValue.Checked)
							item.CheckState = ListData.Row.CheckStateValue.Checked;
						else
							item.CheckState = ListData.Row.CheckStateValue.Unchecked;
					}
				})
				)
			);
		}
	}
}
