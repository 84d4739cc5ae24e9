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
	public partial class CheckedListBox : Dalsavik.Libraries.XAF.UI.MSWindows.ListBox, IContextMenuContributor {
		// List box messages used to read and move the caret.
		private const uint LB_SETCARETINDEX = 0x019E;
		private const uint LB_GETCARETINDEX = 0x019F;
		/// <summary>
		/// An object which contains a set of displayed rows and associated informtion as needed by the control.
		/// </summary>
		public class ListData : ListBox.ListData {
			protected override ListBox.ListData.Row CreateRow(object id) {
				return new ListData.Row(id, this, this.Columns.Count);
			}
			/// <summary>
			/// Create the list data, showing checks according to the owner's ExcludeDisabledRowsFromValue setting.
			/// </summary>
			public ListData(Dalsavik.Libraries.TypeInfo.TypeInfo tinfo, CheckedListBox owner)
				: base(tinfo, owner) {
				// The owner's setting is read only once, when this data is created; changing it
				// later does not affect existing list data.
				this.ShowChecks = owner.ExcludeDisabledRowsFromValue ? ListData.ShowChecksStyle.ByContentRule : ListData.ShowChecksStyle.OnAllRows;
			}

			private new CheckedListBox OwnerList {
				get {
					return (CheckedListBox)this.OwnerControl;
				}
			}
			/// <summary>
			/// Make a new row at the given position, initialising it as a regular row and then setting its checkmark according to the current
			/// state of CheckedListBox.NewItemMembershipState.
			/// </summary>
			protected override void AddNewRowAtPosition(ListBox.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				// A new row checked by default becomes part of the value at once, so the owner is
				// told the list changed. An unchecked new row leaves the value as it was.
				if (OwnerList.pNewItemMembershipState) {
					r.CheckState = ListData.Row.CheckStateValue.Checked;
					OwnerList.HandleListChanged();
				} else {
					r.CheckState = ListData.Row.CheckStateValue.Unchecked;
				}
			}
			protected override void RemoveAt(object id, int index) {
				// Read the check state before removal, since the row is gone from this index
				// afterwards. Only removing a checked row changes the value.
				bool wasChecked = (this[index].CheckState == ListData.Row.CheckStateValue.Checked);
				base.RemoveAt(id, index);
				if (wasChecked)
					OwnerList.HandleListChanged();
			}
			public override void Clear() {
				// Look for a checked row before clearing, because afterwards there are no rows to
				// inspect. Stop at the first one found; clearing an all-unchecked list leaves the
				// value unchanged and raises nothing.
				bool hadChecked = false;
				int cnt = this.Count;
				while (--cnt >= 0) {
					if (this[cnt].CheckState == ListData.Row.CheckStateValue.Checked) {
						hadChecked = true;
						break;
					}
				}
				base.Clear();
				if (hadChecked)
					OwnerList.HandleListChanged();
			}
			/// <summary>
			/// A row of the checked list, which reports changes of its check state to the owning list.
			/// </summary>
			public new class Row : ListBox.ListData.Row {
				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
				/// <summary>
				/// Every change of a row's check state is reported to the owner as a change of the
				/// list value.
				/// </summary>
				protected override void OnCheckStateChanged() {
					base.OnCheckStateChanged();
					((ListData)this.Rows).OwnerList.CheckStateChanged();
				}
			}
		}
		/// <summary>
		/// Creates the type-specific ListData object for this list.
		/// </summary>
		protected override Dalsavik.Libraries.XAF.UI.MSWindows.ListBox.ListData CreateListData() {
			return new ListData(((Dalsavik.Libraries.TypeInfo.SetTypeInfo)this.TypeInfo).ElementType, this);
		}

		/// <summary>
		/// Whether an item added to the List (such as by clicking the "New" ("..." at the end of the list) should also be added to the
		/// value (checked).
		/// Set this option to true if you want all rows created by the UI to be considered checked by default - i.e. a 'toggle on' approach where
		/// unchecking removes the proposed item rather than an 'append' approach where checking adds an item.
		/// </summary>
		public bool NewItemMembershipState {
			set {
				pNewItemMembershipState = value;
			}
		}

		/// <summary>
		/// The number of rows in the list.
		/// </summary>
		public int ListSize {
			get {
				return Data.Count;
			}
		}

		/// <summary>
		/// The implementation routine to look "up". CheckBox override to ask the list for its caret position.
		/// </summary>
		protected override int GetUpTreeOrigin() {
			// The caret is used rather than SelectedIndex, because with several rows selected the
			// caret marks the row that has the focus.
			return (int)(IntPtr)WinUser.SendMessage(List.Handle, LB_GETCARETINDEX, WinUser.zeroIntPtr, WinUser.zeroIntPtr);
		}
		/// <summary>
		/// The implementation routine to find the current starting point for search. CheckBox override to ask the list for its caret position.
		/// </summary>
		protected override int GetSearchOrigin() {
			return (int)(IntPtr)WinUser.SendMessage(List.Handle, LB_GETCARETINDEX, WinUser.zeroIntPtr, WinUser.zeroIntPtr);
		}

		/// <summary>
		/// The implementation routine to set the new control position. CheckBox override to move the caret of the list control.
		/// </summary>
		protected override void SetUpTreeDestination(int index) {
			// Only the caret moves here; the selection is left as it is.
			WinUser.SendMessage(List.Handle, LB_SETCARETINDEX, new IntPtr(index), WinUser.zeroIntPtr);
		}
		/// <summary>
		/// The implementation routine to set the new control position. CheckBox override to move the caret of the list control and select the row.
		/// </summary>
		protected override void SetSearchDestination(int index) {
			WinUser.SendMessage(List.Handle, LB_SETCARETINDEX, new IntPtr(index), WinUser.zeroIntPtr);
			// The found row becomes the whole selection, replacing any earlier one. While the
			// membership check is suspended it is only remembered.
			Set<object> sel = new Set<object>();
			sel.Add(Data[index].Id);
			Selection = sel;
		}
		/// <summary>
		/// Internal routine called when a row's check-mark changes, to report that the list value changed.
		/// </summary>
		private void CheckStateChanged() {
			OnListValueChanged();
		}
		// IListValueController override
		/// <summary>
		/// Get the user-selected values. I.e. the ids of all the checked rows.
		/// </summary>
		protected override object GetUnderlyingListValue() {
			Collections.Set<object> v = new Collections.Set<object>();
			// AddUnique keeps each id at most once in the value even if it is met again.
			int i = Data.Count;
			while (--i >= 0)
				if (Data[i].CheckState == ListData.Row.CheckStateValue.Checked)
					v.AddUnique(Data[i].Id);
			return v;
		}
		// IListValueController override
		/// <summary>
		/// Set the user-selected values: check each row whose id is in the given Hashtable (as a key) or Set&lt;object&gt;, and uncheck all others.
		/// </summary>
		/// <param name="val">A Hashtable or a Set&lt;object&gt; containing the ids of the rows to check.</param>
		protected override void PossiblyNotifyingSetListFromValue(object val) {
			Hashtable checkvalues = val as Hashtable;
			Set<object> checkset = val as Set<object>;
			int i = Data.Count;
			while (--i >= 0) {
				ListData.Row row = (ListData.Row)Data[i];
				// When given a Hashtable, its keys are the ids; otherwise the value is used as a
				// Set. Every row is assigned a state, so rows whose ids are absent end up
				// unchecked.
				if (checkvalues != null ? checkvalues.ContainsKey(row.Id) : checkset.Contains(row.Id))
					row.CheckState = ListData.Row.CheckStateValue.Checked;
				else
					row.CheckState = ListData.Row.CheckStateValue.Unchecked;
			}
		}
		/// <summary>
		/// An extra function to give back the ids of all the rows that are not checked.
		/// </summary>
		public Collections.Set<object> GetInvertedListValue() {
			Collections.Set<object> v = new Collections.Set<object>();
			int i = Data.Count;
			while (--i >= 0)
				if (Data[i].CheckState != ListData.Row.CheckStateValue.Checked)
					v.AddUnique(Data[i].Id);
			return v;
		}
		/// <summary>
		/// An extra function which sets the value from the ids of the rows that should NOT have check-marks.
		/// </summary>
		public void SetInvertedListValue(Collections.Set<object> inverted) {
			Collections.Set<object> checkmarks = new Collections.Set<object>();
			int i = Data.Count;
			// Each row whose id is not in the inverted set is checked; ids in the inverted set
			// with no row are ignored. Assigning Value goes through the normal value-setting path.
			while (--i >= 0)
				if (!inverted.Contains(Data[i].Id))
					checkmarks.AddUnique(Data[i].Id);
			Value = checkmarks;
		}
		/// <summary>
		/// The ids of the selected rows, as a Set of objects (or a Hashtable keyed by id).
		/// </summary>
		private object pSelection;
		/// <summary>
		/// The ids of the selected rows. While the selection membership check is suspended a new setting is only remembered,
		/// and applied to the list when the suspension ends.
		/// </summary>
		public object Selection {
			get {
				return pSelection;
			}
			set {
				// While suspended the list is not touched. The new set is stored as given and
				// listeners are told at once, and the list is brought in line with it when the
				// suspension is lifted.
				if (SuspendSelectionMembershipCheck) {
					// We don't permit the member test to occur while it is suspended. Just make sure we remember the new setting and set the flag is necessary.
					pSelection = value; // What it was
					pSelectionChangedWhileSuspended = true;
					if (SelectionNotify != null)
						SelectionNotify();
				}
				else
					SetListFromSelection(value);
			}
		}
		/// <summary>
		/// Select in the list the rows whose ids are in the given selection.
		/// </summary>
		/// <param name="selection">A Hashtable keyed by id or a Set&lt;object&gt; of ids.</param>
		private void SetListFromSelection(object selection) {
			// Clear the current selection, then select each listed row
			List.SelectedIndex = -1;
			Hashtable h = selection as Hashtable;
			Set<object> s = selection as Set<object>;
			// Ids that have no row in the list are skipped, so the selection may name rows that
			// are not currently shown.
			foreach (object v in h != null ? (IEnumerable)h.Keys : s) {
				ListBox.ListData.Row row = Data[v];
				if (row != null)
					List.SetSelected(row.Index, true);
			}
		}
		/// <summary>
		/// Update the stored selection from the rows currently selected in the list.
		/// </summary>
		private void SetSelectionAndStatus() {
			Set<object> sel = new Set<object>();
			// For all selected indexes:
			foreach (int i in List.SelectedIndices) {
				sel.AddUnique(Data[i].Id);
			}
			pSelection = sel;
		}

		/// <summary>
		/// This routine is called when the low level list detects that the selection actually changed. It calls SetSelectionAndStatus if the
		/// membership check is not suspended; otherwise it notes the change so the selection is resynced when the suspension ends.
		/// </summary>
		private void List_SelectedIndexTrulyChanged() {
			// Only note the change here; the stored selection is rebuilt from the list, and
			// listeners told, by ResyncSelection when the suspension is lifted.
			if (SuspendSelectionMembershipCheck) {
				pSelectionChangedWhileSuspended = true;
				return;
			}
			SetSelectionAndStatus();
			if (SelectionNotify != null)
				SelectionNotify();
		}
		/// <summary>
		/// Whether checking the selection set against the list's selected rows is suspended, so that multiple actions can be taken before
		/// restoring the check (allows more efficient one-pass creation).
		/// </summary>
		public virtual bool SuspendSelectionMembershipCheck {
			set {
				// Act only on a real change. Lifting the suspension resyncs only if a change was
				// noted meanwhile, and the flag is cleared whether the suspension is being set or
				// lifted.
				if (pSuspendSelectionMembershipCheck != value) {
					pSuspendSelectionMembershipCheck = value;
					// When lifting suspension, if requested resync against previous set and save resulting status
					if (!value && pSelectionChangedWhileSuspended)
						ResyncSelection();
					// When a change occurrs, it has been handled one way or the other
					pSelectionChangedWhileSuspended = false;
				}
			}
			get {
				return pSuspendSelectionMembershipCheck;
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
			// raised. With no stored selection yet (none was ever assigned) the list keeps what
			// the user selected, and the stored set is built from it.
			object prevSelect = pSelection;
			if (pSelection != null)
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
