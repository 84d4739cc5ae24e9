using System;
using System.Windows.Forms;
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Style;


namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class CheckedListBox : ListBox, IContextMenuContributor, IControlWithSelection, IListComboDataControlWithExplicitMultipleRowValue {
		public partial class ListData : ListBox.ListData {
			public ListData(TypeInfo.TypeInfo tinfo, CheckedListBox owner)
				: base(tinfo, owner) {
				// Rows that are disabled get no check box when they are excluded from the value,
				// so the user cannot tick something that will not be counted.
				ShowChecks = owner.ExcludeDisabledRowsFromValue ? ShowChecksStyle.EnabledRows : ShowChecksStyle.AllRows;
			}
			private CheckedListBox OwnerList {
				get {
					return (CheckedListBox)OwnerControl;
				}
			}
			protected override Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row CreateRow(object id) {
				return new CheckedListBox.ListData.Row(id, this, Columns.Count);
			}
			protected override void AddNewRowAtPosition(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				// A row added checked enlarges the value, so listeners are told. A row added
				// unchecked leaves the value as it was. The flag defaults to false, so new rows
				// are unchecked unless NewItemMembershipState was set to true.
				if (OwnerList.pNewItemMembershipState == true) {
					r.CheckState = ListData.Row.CheckStateValue.Checked;
					OwnerList.HandleListChanged();
				}
				else
					r.CheckState = ListData.Row.CheckStateValue.Unchecked;
			}
			protected override void RemoveAt(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row removed, int index) {
				// Read the check state before the base removal, because the value is the set of
				// checked Ids and only removing a checked row changes it.
				bool wasChecked = removed.CheckState == ListData.Row.CheckStateValue.Checked;
				base.RemoveAt(removed, index);
				if (wasChecked)
					OwnerList.HandleListChanged();
			}
			public override void Clear() {
				// Scan before base.Clear, since no rows are left to inspect afterwards. Clearing
				// only unchecked rows leaves the value unchanged, so no notification is raised.
				bool clearedChecked = false;
				for (Row r = (Row)Start; r != null; r = (Row)r.Next)
					if (r.CheckState == ListData.Row.CheckStateValue.Checked) {
						clearedChecked = true;
						break;
					}
				base.Clear();
				if (clearedChecked)
					OwnerList.HandleListChanged();
			}
			public partial class Row : ListBox.ListData.Row {
				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
				protected override void OnCheckStateChanged() {
					base.OnCheckStateChanged();
					((ListData)Rows).OwnerList.CheckStateChanged();
				}
			}
		}
		public CheckedListBox(TypeInfo.TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = true)
			: base(valueType, disabler, changeDisabler, hasHeaders, NewEmptySetValue(valueType), excludeDisabledRowsFromValue: excludeDisabledRowsFromValue) {
			pSelection = NewEmptySetValue(); // note we must not use Map.GenericEmptyInstance
			List.SelectionMode = SelectionMode.MultiExtended;
			List.SelectedIndexTrulyChanged += new ControlNotification(List_SelectedIndexTrulyChanged);
		}

		protected override ListBox.ListData CreateListData() {
			return new ListData(((SetTypeInfo)TypeInfo).ElementType, this);
		}
		/// <summary>
		/// Sets whether a newly added row is added checked (true) or unchecked (false).
		/// </summary>
		public bool NewItemMembershipState {
			set {
				pNewItemMembershipState = value;
			}
		}
		/// <summary>
		/// Return the number of rows in the list.
		/// </summary>
		public int ListSize {
			get {
				return Data.Count;
			}
		}
		private bool pNewItemMembershipState;
		#region ListBox + ProtectedRowSelector
		// THIS region is intended to be identical to the corresponding region in ListBox.cs
		protected override int GetUpTreeOrigin() {
			// An empty list has no caret, so -1 is returned instead of querying LB_GETCARETINDEX.
			if ((int)Libraries.MSWindows.WinUser.SendMessage(List.Handle, Libraries.MSWindows.WinUser.LBMessages.LB_GETCOUNT, (IntPtr)0, (IntPtr)0) > 0)
				return (int)Libraries.MSWindows.WinUser.SendMessage(List.Handle, Libraries.MSWindows.WinUser.LBMessages.LB_GETCARETINDEX, (IntPtr)0, (IntPtr)0);
			else
				return -1;
		}
		protected override int GetSearchOrigin() {
			if ((int)Libraries.MSWindows.WinUser.SendMessage(List.Handle, Libraries.MSWindows.WinUser.LBMessages.LB_GETCOUNT, (IntPtr)0, (IntPtr)0) > 0)
				return (int)Libraries.MSWindows.WinUser.SendMessage(List.Handle, Libraries.MSWindows.WinUser.LBMessages.LB_GETCARETINDEX, (IntPtr)0, (IntPtr)0);
			else
				return -1;
		}
		protected override void SetUpTreeDestination(int index) {
			Libraries.MSWindows.WinUser.SendMessage(List.Handle, Libraries.MSWindows.WinUser.LBMessages.LB_SETCARETINDEX, (IntPtr)index, (IntPtr)0);
		}
		protected override void SetSearchDestination(int index) {
			Libraries.MSWindows.WinUser.SendMessage(List.Handle, Libraries.MSWindows.WinUser.LBMessages.LB_SETCARETINDEX, (IntPtr)index, (IntPtr)0);
			// Change the selection to the single row
			var selection = NewEmptySetValue();
			// The index is a visible-row position, so map it to the general row to get the Id.
			selection.Add(((ListData.VisibleRow)Data.VisibleRows[index]).GeneralRow.Id);
			// Select the new row by assigning selection state
			Selection = selection;
		}
		#endregion ListBox + ProtectedRowSelector
		/// <summary>
		/// Every row check-state change is reported as a change of the list value.
		/// </summary>
		private void CheckStateChanged() {
			OnListValueChanged();
		}

		/// <summary>
		/// The <b>value</b> of the CheckedListBox is defined to be the set of Ids of the ListData.Rows
		/// which have been checked. It does not contain the Ids which are unchecked.
		/// </summary>
		protected override object GetUnderlyingListValue() {
			Set<object> val = NewEmptySetValue();
			for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next) {
				if (r.CheckState == ListData.Row.CheckStateValue.Checked)
					val.AddUnique(r.Id);
			}
			return val;
		}
		protected override void PossiblyNotifyingSetListFromValue(object val) {
			// Every row is set from the given set, so rows whose Ids are absent become unchecked.
			// Ids in the set that have no row are ignored; no set (the null a drop-down restores on Escape when it started with none) checks none.
			Set<object> list = (Set<object>)TypeInfo.GenericAsNativeType(val, typeof(Set<object>)) ?? NewEmptySetValue();
			for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next) {
				if (list.Contains(r.Id))
					r.CheckState = ListData.Row.CheckStateValue.Checked;
				else
					r.CheckState = ListData.Row.CheckStateValue.Unchecked;
			}
		}
		protected override System.Exception GetStatusForValue(object value) {
			// A null value skips the cardinality check and goes to the base rule. For example,
			// with MinimumCardinality 3 and 1 checked Id, the message reads "You have 1 entries
			// selected but must select at least 3". Count is cast to ulong to match
			// MinimumCardinality.
			if (value != null && ((SetTypeInfo)TypeInfo).MinimumCardinality > (ulong)((Set<object>)value).Count)
				if (((SetTypeInfo)TypeInfo).MinimumCardinality == 1)
					return new NonnullValueRequiredException(KB.K("At least one entry must be selected"));
				else
					return new GeneralException(KB.K("You have {0} entries selected but must select at least {1}"), ((Set<object>)value).Count, ((SetTypeInfo)TypeInfo).MinimumCardinality);
			else
				return base.GetStatusForValue(value);
		}

		/// <summary>
		/// Returns the value of the list inverted
		/// </summary>
		public Set<object> GetInvertedListValue() {
			Set<object> val = NewEmptySetValue();
			for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next) {
				// Any state other than Checked counts as not ticked and goes into the inverted
				// set.
				if (r.CheckState != ListData.Row.CheckStateValue.Checked)
					val.AddUnique(r.Id);
			}
			return val;
		}
		/// <summary>
		/// The complement is taken over the current rows. For example, rows A, B, C with inverted
		/// {B} give the value {A, C}. Ids in inverted that have no row have no effect.
		/// </summary>
		public void SetInvertedListValue(Set<object> inverted) {
			Set<object> val = NewEmptySetValue();
			for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next) {
				if (!inverted.Contains(r.Id))
					val.AddUnique(r.Id);
			}
			Value = val;
		}
		#region IControlWithSelection - user-interface selection
		/// <summary>
		/// The set of Ids of the selected rows.
		/// </summary>
		public object Selection {
			get {
				return pSelection;
			}
			set {
				// Listeners are notified on both paths, before the selection is stored or applied.
				NotifyValueChange(value);
				// While suspended, the List is left untouched. The pending selection is recorded
				// so that SynchronizeSelectionAfterSuspension can apply it when synchronization
				// resumes.
				if (SuspendSelectionMembershipCheck) {
					pSelection = value;
					pSelectionChangedWhileSuspended = true;
					if (SelectionChanged != null)
						SelectionChanged();
				}
				else {
					SetListFromSelection(value);
				}
			}
		}
		private object pSelection;
		// This is a lot like the code when the Value property has presented a value set of Ids, e.g. ListBox::PossiblyNotifyingSetListFromValue
		private void SetListFromSelection(object selection) {
			// Deselect everything first so that rows missing from the new selection end up
			// deselected.
			List.SelectedIndex = -1;

			// That done, we can now set the list to whatever is indicated by the selection itself.
			Set<object> selectionSet = (Set<object>)TypeInfo.GenericAsNativeType(selection, typeof(Set<object>));
			foreach (object o in selectionSet) {
				ListData.Row r = (ListData.Row)Data[o];
				// Ids with no matching row are skipped, so the List may end up selecting fewer
				// rows than the set names.
				if (r != null)
					List.SetSelected(r.VisibleRow.Index, true);
			}
		}
		/// <summary>
		/// Rebuild the selection from the rows selected in the List.
		/// </summary>
		private void SetSelectionAndStatus() {
			// Recreate the Selection from the List
			Set<object> selectionSet = NewEmptySetValue();
			// Indices are positions in VisibleRows, not in the full row chain.
			foreach (int i in List.SelectedIndices)
				selectionSet.AddUnique(((ListData.VisibleRow)Data.VisibleRows[i]).GeneralRow.Id);
			pSelection = selectionSet;
		}
		private void List_SelectedIndexTrulyChanged() {
			if (SelectionUnsynchronized) {
				// Delay synchronizing the selection until synchronization resumes.
				ListSelectionChangedWhileSuspended = true;
				return;
			}
			SetSelectionAndStatus();
			if (SelectionChanged != null)
				SelectionChanged();
		}
		public event ControlNotification SelectionChanged;
		/// <summary>
		/// The base call runs first so that BatchUpdateDepth has already dropped. Synchronization
		/// then happens only when the outermost batch ends and no suspension is active.
		/// </summary>
		public override void EndBatchUpdate() {
			base.EndBatchUpdate();
			// Don't synch the value if suspended for another reason
			if (!SelectionUnsynchronized)
				SynchronizeSelectionAfterSuspension();
		}
		public virtual bool SuspendSelectionMembershipCheck {
			get {
				return pSuspendSelectionMembershipCheck;
			}
			set {
				// Toggling the flag either way tries to synchronize. Turning suspension off inside
				// a batch defers this to EndBatchUpdate.
				if (pSuspendSelectionMembershipCheck != value) {
					pSuspendSelectionMembershipCheck = value;
					if (!SelectionUnsynchronized)
						SynchronizeSelectionAfterSuspension();
				}
			}
		}
		/// <summary>
		/// If our pSelection or the selection changed while we were not synchronizing the selection with the List, do the synchronization.
		/// If SelectionChanged will be emitted, update all our stuff first so that the code called from SelectionChanged sees the final state.
		/// </summary>
		protected void SynchronizeSelectionAfterSuspension() {
			// Check to see what has changed while we were suspended and figure out what to do about it.
			object oldSel = pSelection;
			// First push pSelection into the List, then rebuild pSelection from the List. Doing
			// this in that order drops Ids that have no row, so pSelection matches what is shown.
			if (pSelectionChangedWhileSuspended == true) {
				// We set the selection while suspended so when we turn on the synchronization, do so as of the pSelection.
				SetListFromSelection(pSelection);
				SetSelectionAndStatus();
			}
			else if (ListSelectionChangedWhileSuspended == true)
				SetSelectionAndStatus();
			// SelectionChanged is raised only if the synchronized selection really differs from
			// the one before, and only after both sides are updated.
			if (!TypeInfo.GenericEquals(pSelection, oldSel)) {
				// Notify of changed selection state
				if (SelectionChanged != null)
					SelectionChanged();
			}
			// The flags are cleared last so that a handler running inside SelectionChanged still
			// sees them as set.
			pSelectionChangedWhileSuspended = false;
			ListSelectionChangedWhileSuspended = false;
		}
		private bool SelectionUnsynchronized {
			get {
				// Selection tracking pauses while either suspension or a batch update is active.
				return pSuspendSelectionMembershipCheck || BatchUpdateDepth > 0;
			}
		}

		private bool pSuspendSelectionMembershipCheck;
		// Indicates whether the selection has been set while we were suspended.
		private bool pSelectionChangedWhileSuspended;
		// Indicates whether the List selection has been changed while we were suspended.
		private bool ListSelectionChangedWhileSuspended;
		#endregion IControlWithSelection - user-interface selection
		#region IContextMenuContributor Implementation - contextual commands related to the clicked-upon row AND to all selected rows
		public void ContributeMenuItems(Point relPoint, IMenuItemContainer menuitems) {
			// relPoint arrives in this control's coordinates, and HitTest needs the inner List's
			// client coordinates.
			relPoint = List.PointToClient(PointToScreen(relPoint));
			int locationCode;
			ListData.Row row = (ListData.Row)List.HitTest(ref relPoint, out locationCode);
			if (locationCode == -6 || row == null) {
				// No row was hit, so offer the commands that apply to the selection as a whole
				AddSelectionCommands(menuitems);
				AddSelectionCommandsForMultiSelectList(menuitems);
			}
			else {
				if (row.ContextMenuContributor != null)
					row.ContextMenuContributor.ContributeMenuItems(relPoint, menuitems);
				// Commands differ depending on whether the clicked row is part of the highlighted
				// selection.
				if (List.GetSelected(row.VisibleRow.Index))
					AddSelectedRowCommands(row, menuitems);
				else
					AddUnselectedRowCommands(row, menuitems);
				if (List.GetSelected(row.VisibleRow.Index))
					AddSelectedRowCommandsForMultiSelectList(row, menuitems);
				else
					AddUnselectedRowCommandsForMultiSelectList(row, menuitems);
			}
		}
		/// <summary>
		/// This version is used when the keyboard wants to get a ContextMenu - react as if it were a mouse-right-button-click
		/// </summary>
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			// A row's own commands are offered only when exactly one row is highlighted, standing
			// in for the clicked row.
			if (List.SelectedItems.Count == 1) {
				ListData.Row row = (ListData.Row)List.SelectedItems[0];
				if (row.ContextMenuContributor != null)
					row.ContextMenuContributor.ContributeMenuItems(menuitems);
			}
			AddSelectionCommands(menuitems);
			AddSelectionCommandsForMultiSelectList(menuitems);
		}
		/// <summary>
		/// Add contextual commands for a specific unselected row
		/// </summary>
		private void AddUnselectedRowCommands(ListData.Row row, IMenuItemContainer menuitems) {
			if (row.CheckState == ListData.Row.CheckStateValue.Checked) {
				menuitems.Add(new CommandMenuItem(KB.K("Uncheck"), new CallDelegateCommand(KB.K("Remove the check from this item"),
					delegate () {
						row.CheckState = ListData.Row.CheckStateValue.Unchecked;
					}
				)));
			}
			else {
				menuitems.Add(new CommandMenuItem(KB.K("Check"), new CallDelegateCommand(KB.K("Check this item"),
					delegate () {
						row.CheckState = ListData.Row.CheckStateValue.Checked;
					}
				)));
			}
			AddGlobalCommands(menuitems);
		}
		/// <summary>
		/// Add contextual commands for a SPECIFIC row selected.
		/// </summary>
		private void AddSelectedRowCommands(ListData.Row row, IMenuItemContainer menuitems) {
			AddSelectionCommands(menuitems);
		}
		/// <summary>
		/// Add contextual commands to the menu which apply to the selected rows and to ALL rows
		/// </summary>
		private void AddSelectionCommands(IMenuItemContainer menuitems) {
			// Now commands which work on all the selected rows (be it 1 or more)...
			if (List.SelectedItems.Count > 0) {
				menuitems.Add(new CommandMenuItem(KB.K("Check all selected"), new CallDelegateCommand(KB.K("Check all selected items"),
					delegate () {
						// The batch defers selection synchronization until the loop finishes. Only
						// rows whose state actually changes are assigned, so each row raises at
						// most one check-state change.
						BeginBatchUpdate();
						for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next)
							if (List.GetSelected(r.VisibleRow.Index) && r.CheckState != ListData.Row.CheckStateValue.Checked)
								r.CheckState = ListData.Row.CheckStateValue.Checked;
						EndBatchUpdate();
					}
				)));
				menuitems.Add(new CommandMenuItem(KB.K("Uncheck all selected"), new CallDelegateCommand(KB.K("Remove the check from all selected items"),
					delegate () {
						BeginBatchUpdate();
						for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next)
							if (List.GetSelected(r.VisibleRow.Index) && r.CheckState != ListData.Row.CheckStateValue.Unchecked)
								r.CheckState = ListData.Row.CheckStateValue.Unchecked;
						EndBatchUpdate();
					}
				)));
				menuitems.Add(new CommandMenuItem(KB.K("Invert all selected"), new CallDelegateCommand(KB.K("Invert the check-marks on all selected items"),
					delegate () {
						BeginBatchUpdate();
						// Only highlighted rows are inverted. Any state other than Checked becomes
						// Checked.
						for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next)
							if (List.GetSelected(r.VisibleRow.Index))
								if (r.CheckState != ListData.Row.CheckStateValue.Checked)
									r.CheckState = ListData.Row.CheckStateValue.Checked;
								else
									r.CheckState = ListData.Row.CheckStateValue.Unchecked;
						EndBatchUpdate();
					}
				)));
			}
			AddGlobalCommands(menuitems);
		}
		/// <summary>
		/// Add contextual context commands which apply independent of the selected row.
		/// </summary>
		private void AddGlobalCommands(IMenuItemContainer menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Check all"), new CallDelegateCommand(KB.K("Check all items"),
				delegate () {
					BeginBatchUpdate();
					for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next)
						if (r.CheckState != ListData.Row.CheckStateValue.Checked)
							r.CheckState = ListData.Row.CheckStateValue.Checked;
					EndBatchUpdate();
				}
			)));
			menuitems.Add(new CommandMenuItem(KB.K("Uncheck all"), new CallDelegateCommand(KB.K("Remove the check from all items"),
				delegate () {
					BeginBatchUpdate();
					for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next)
						if (r.CheckState != ListData.Row.CheckStateValue.Unchecked)
							r.CheckState = ListData.Row.CheckStateValue.Unchecked;
					EndBatchUpdate();
				}
			)));
			menuitems.Add(new CommandMenuItem(KB.K("Invert all"), new CallDelegateCommand(KB.K("Invert the check-marks on all items"),
				delegate () {
					BeginBatchUpdate();
					// Any state other than Checked becomes Checked, so after inversion every row
					// is either Checked or Unchecked.
					for (ListData.Row r = (ListData.Row)Data.Start; r != null; r = (ListData.Row)r.Next)
						if (r.CheckState != ListData.Row.CheckStateValue.Checked)
							r.CheckState = ListData.Row.CheckStateValue.Checked;
						else
							r.CheckState = ListData.Row.CheckStateValue.Unchecked;
					EndBatchUpdate();
				}
			)));
			OnAddContextMenuCommand(menuitems);
		}
		#endregion IContextMenuContributor Implementation contextual commands
	}
}
