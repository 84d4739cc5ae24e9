/*
 * Supplies list-box controls whose value is chosen by selecting rows: a single-selection variant
 * whose value is one row Id or null, and a multiple-selection variant whose value is a Set of row
 * Ids. Both share a ListData subclass that watches row additions, removals and clears, and calls
 * back into the owning control so its value is re-read when a selected row disappears or a null-Id
 * row appears. Each control maps its value onto the Windows list selection and back again. It also
 * checks values against disabled rows and minimum counts. Its right-click menu items are built
 * from SetControlCommand objects, which assign a fixed value to the control when run.
 */
using System;
using System.Collections.Generic;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Row = Dalsavik.Libraries.XAF.UI.MSWindows.ListBox.ListData.Row;
using TKey = Dalsavik.Libraries.Translation.Key;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Command that assigns a fixed value to a data control when executed; the Select and Clear
	/// Selection menu items use it. It is always enabled, so subscriptions to EnabledChanged are
	/// discarded.
	/// </summary>
	internal class SetControlCommand : ICommand, IDisablerProperties
	{
		IDataControl Target;
		object Value;
		TKey pTip;
		public SetControlCommand(IDataControl target, object val, TKey tipKey) {
			Target=target;
			Value=val;
			pTip=tipKey;
		}
		public void Execute() {
			Target.Value=Value;
		}

		public bool RunElevated { get { return false; } }
		public event IEnabledChangedEvent EnabledChanged {add {} remove {}  }
		public bool Enabled { get { return true; } }
		public TKey Tip { get { return pTip; } }
	}
	/// <summary>
	/// This implements a list that has selectable rows with a particular object as the 'Id' of the selected row
	/// </summary>
	internal abstract partial class SelectionBasedListBox : ListBox {
		/// <summary>
		/// Area code that HitTest reports when the point lies on no row; the context menu code
		/// compares against it.
		/// </summary>
		protected const int NoRowHitArea = -6;
		protected SelectionBasedListBox(Dalsavik.Libraries.TypeInfo.TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders, object initialValue, bool excludeDisabledRowsFromValue)
			: base(valueType, disabler, changeDisabler, hasHeaders, initialValue, excludeDisabledRowsFromValue) {
		}
		/// <summary>
		/// Hook called after a row whose Id is null is added; the default does nothing.
		/// </summary>
		protected virtual void NullIdRowAdded(Row row) {
		}
		public new partial class ListData : ListBox.ListData
		{
			public ListData(Dalsavik.Libraries.TypeInfo.TypeInfo tinfo, SelectionBasedListBox owner)
				: base(tinfo, owner) {
			}
			SelectionBasedListBox OwnerList { get { return (SelectionBasedListBox)OwnerControl; } }
			protected override void AddNewRowAtPosition(global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row r, int newIndex) {
				// The base adds the row first, so the row already exists in the data when the
				// owner is told about it.
				base.AddNewRowAtPosition(r, newIndex);
				if (r.Id == null)
					OwnerList.NullIdRowAdded((Row)r);
			}
			protected override void RemoveAt(global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row removed, int index) {
				// This must be worked out before the base removal, because afterwards the row's
				// visible index and selection state are gone. Only a visible, selected row carries
				// part of the value, so only then is the owner asked to re-read the list.
				bool prerowRemovalValueChange = removed.RowVisible && (OwnerList.List.GetSelected(((Row)removed).VisibleRow.Index));
				base.RemoveAt(removed, index);
				if (prerowRemovalValueChange)
					OwnerList.HandleListChanged();
			}
			public override void Clear() {
				// Whether anything was selected is captured before clearing; clearing a list with
				// no selection changes no value and notifies nothing.
				bool prerowRemovalValueChange = OwnerList.List.SelectedIndices.Count > 0;
				base.Clear();
				if (prerowRemovalValueChange)
					OwnerList.HandleListChanged();
			}
		}
	}
	/// <summary>
	/// This implements a single selectable list whose value is a data row Id. The selection may be empty (allows editing where it is only necessary to select something from the list)
	/// </summary>
	internal partial class SingleSelectionListBox : SelectionBasedListBox, IContextMenuContributor {
		/// <summary>
		/// The initial value is null. SelectionMode One allows at most one selected index, and
		/// SelectedIndexTrulyChanged routes the user's selection changes into OnListValueChanged.
		/// </summary>
		public SingleSelectionListBox(Dalsavik.Libraries.TypeInfo.TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(valueType, disabler, changeDisabler, hasHeaders, null, excludeDisabledRowsFromValue) {
			List.SelectionMode=System.Windows.Forms.SelectionMode.One;
			List.SelectedIndexTrulyChanged+=OnListValueChanged;
		}
		protected override ListBox.ListData CreateListData() {
			return new ListData(TypeInfo, this);
		}
		protected override int GetUpTreeOrigin() {
			return List.SelectedIndex;
		}
		protected override void SetUpTreeDestination(int index) {
			// Selects the destination row through its Id and then raises the value change
			// explicitly.
			SetListFromValue(((ListData.VisibleRow)Data.VisibleRows[index]).GeneralRow.Id);
			OnListValueChanged();
		}
		protected override void NullIdRowAdded(Row row) {
			// This only acts when nothing is selected: the null value is re-applied so that the
			// newly added null-Id row can show as the selection.
			if (List.SelectedIndex==-1) {
				SetListFromValue(null);
				OnListValueChanged();
			}
		}
		protected override object GetUnderlyingListValue() {
			int sel = List.SelectedIndex;
			// SelectedIndex -1 means no selection and gives null; otherwise the result is the Id
			// of that visible row, e.g. index 2 gives the third visible row's Id.
			return sel>=0 ? ((ListData.VisibleRow)Data.VisibleRows[sel]).GeneralRow.Id : null;
		}
		/// <summary>
		/// If ExcludeDisabledRowsFromValue and value selects a disabled row then return an exception for it, else return the same as the underlying GetStatusForValue() (which will typically return an out-of-membership Exception)
		/// </summary>
		protected override System.Exception GetStatusForValue(object value) {
			// The check is skipped for a null value, when disabled rows may be selected, or while
			// membership checks are suspended. A disabled row's own tip, when it has one, becomes
			// the message.
			if (value != null && ExcludeDisabledRowsFromValue && !SuspendValueMembershipCheck) {
				Row sel = (Row)Data[value];
				if (sel != null && sel.Enabler != null && !sel.Enabler.Enabled)
					return new GeneralException(sel.Enabler.Tip ?? KB.K("This is not a valid list selection"));
			}
			return base.GetStatusForValue(value);
		}
		protected override void PossiblyNotifyingSetListFromValue(object val) {
			Row r = (Row)Data[val];
			// An unknown Id or a hidden row clears the selection instead of leaving an old row
			// selected.
			if (r == null || !r.RowVisible) {
				List.SelectedIndex = -1;
			}
			else {
				List.SelectedIndex = r.VisibleRow.Index;
			}
		}
		public void ContributeMenuItems(System.Drawing.Point relPoint, IMenuItemContainer menuitems) {
			// Converts the point from this control's coordinates into the inner list's client
			// coordinates by way of screen coordinates, which HitTest needs.
			relPoint=List.PointToClient(PointToScreen(relPoint));
			int rowItemArea;
			Row row = List.HitTest(ref relPoint, out rowItemArea);
			// On a row, the row's own contributor adds its items first. A selected row then gets
			// the selection commands, and any other row gets a Select command. A point on no row
			// gets only the selection commands.
			if (rowItemArea != NoRowHitArea) {
				if (row.ContextMenuContributor != null)
					row.ContextMenuContributor.ContributeMenuItems(relPoint, menuitems);
				if (List.GetSelected(row.VisibleRow.Index))
					AddSelectionCommands(menuitems);
				else
					AddUnselectedRowCommands(row, menuitems);
			}
			else
				AddSelectionCommands(menuitems);
		}
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			int sel = List.SelectedIndex;
			// The bounds check guards against a selected index past the current visible rows; a
			// hidden control adds no row items.
			if (Visible && sel >= 0 && sel < Data.VisibleRows.Count) {
				Row row = ((ListData.VisibleRow)Data.VisibleRows[sel]).GeneralRow;
				if (row.ContextMenuContributor != null)
					row.ContextMenuContributor.ContributeMenuItems(menuitems);
			}
			AddSelectionCommands(menuitems);
		}
		void AddUnselectedRowCommands(Row row, IMenuItemContainer menuitems) {
			// Select is offered unless disabled rows are excluded from the value and this row is
			// disabled; the global commands are added either way.
			if (!ExcludeDisabledRowsFromValue || row.Enabler == null || row.Enabler.Enabled)
				menuitems.Add(new CommandMenuItem(KB.K("Select"), new SetControlCommand(this, row.Id, KB.K("Select this list item"))));
			AddGlobalCommands(menuitems);
		}
		void AddSelectionCommands(IMenuItemContainer menuitems) {
			AddGlobalCommands(menuitems);
		}
		void AddGlobalCommands(IMenuItemContainer menuitems) {
			// Clear Selection appears only when the type allows null and a row is currently
			// selected.
			if (TypeInfo.AllowNull && List.SelectedIndex >= 0)
				menuitems.Add(new CommandMenuItem(KB.K("Clear Selection"), new SetControlCommand(this, null, KB.K("Clear the list selection"))));
			OnAddContextMenuCommand(menuitems);
		}
	}

	/// <summary>
	/// This implements a multiple selectable list whose value is a Set of data row Id. The selection may be empty (allows editing where it is only necessary to select something from the list)
	/// </summary>
	internal partial class MultipleSelectionListBox : SelectionBasedListBox, IContextMenuContributor {
		/// <summary>
		/// Win32 list box messages, used to read and move the caret (focus) item, which in a
		/// multi-select list need not be a selected one.
		/// </summary>
		const uint LB_GETCOUNT = 0x018B;
		const uint LB_SETCARETINDEX = 0x019E;
		const uint LB_GETCARETINDEX = 0x019F;

		public MultipleSelectionListBox(Dalsavik.Libraries.TypeInfo.TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(valueType, disabler, changeDisabler, hasHeaders, NewEmptySetValue(valueType), excludeDisabledRowsFromValue) {
			List.SelectionMode=System.Windows.Forms.SelectionMode.MultiExtended;
			List.SelectedIndexTrulyChanged+=List_SelectedIndexTrulyChanged;
		}

		static readonly Exception OneEntryMustBeSelectedException = new TypeInfo.NonnullValueRequiredException(KB.K("At least one entry must be selected"));

		protected override ListBox.ListData CreateListData() {
			// Rows are keyed by the set's element type, not by the set type itself.
			return new ListData(((SetTypeInfo)TypeInfo).ElementType, this);
		}

		protected override int GetUpTreeOrigin() {
			// The caret index is queried only when the list holds items; an empty list reports -1.
			if ((int)WinUser.SendMessage(List.Handle, LB_GETCOUNT, IntPtr.Zero, IntPtr.Zero) > 0)
				return (int)WinUser.SendMessage(List.Handle, LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero);
#pragma warning disable XAF0046 // Use null-coalescing expression   Readability? This is an integer -1, not an object bool? or whatever.
			return -1;
#pragma warning restore XAF0046 // Use null-coalescing expression
		}

		protected override int GetSearchOrigin() {
			if ((int)WinUser.SendMessage(List.Handle, LB_GETCOUNT, IntPtr.Zero, IntPtr.Zero) > 0)
				return (int)WinUser.SendMessage(List.Handle, LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero);
#pragma warning disable XAF0046 // Use null-coalescing expression   Readability? This is an integer -1, not an object bool? or whatever.
			return -1;
#pragma warning restore XAF0046 // Use null-coalescing expression
		}
		protected override void SetUpTreeDestination(int index) {
			WinUser.SendMessage(List.Handle, LB_SETCARETINDEX, new IntPtr(index), IntPtr.Zero);
		}
		protected override void SetSearchDestination(int index) {
			WinUser.SendMessage(List.Handle, LB_SETCARETINDEX, new IntPtr(index), IntPtr.Zero);
			// Unlike up-tree navigation, a search hit replaces the whole value with a one-element
			// set holding the found row's Id, after moving the caret there.
			Set<object> newValue = NewEmptySetValue();
			newValue.Add(((ListData.VisibleRow)Data.VisibleRows[index]).GeneralRow.Id);
			Value=newValue;
		}
		void List_SelectedIndexTrulyChanged() {
			OnListValueChanged();
		}
		protected override object GetUnderlyingListValue() {
			Set<object> result = NewEmptySetValue();
			// AddUnique keeps each Id once in the set, even if two selected rows share it.
			foreach (Row r in List.SelectedItems)
				result.AddUnique(r.Id);
			return result;
		}
		protected override void PossiblyNotifyingSetListFromValue(object val) {
			// The existing selection is cleared first, so the list ends up showing exactly the
			// rows in the new set. Members that are hidden or unknown are silently left
			// unselected; no set (the null a drop-down restores on Escape when it started with none) selects none.
			List.SelectedIndex = -1;
			// The incoming value is converted to Set<object> through the type info before its
			// members are looked up.
			Set<object> v = (Set<object>)TypeInfo.GenericAsNativeType(val, typeof(Set<object>)) ?? NewEmptySetValue();
			foreach (object o in v) {
				Row r = (Row)Data[o];
				if (r != null && r.RowVisible)
					List.SetSelected(r.VisibleRow.Index, true);
			}
		}

		/// <summary>
		/// If ExcludeDisabledRowsFromValue and value selects a disabled row, or fewer entries than required are selected, then return an exception for it, else return the same as the underlying GetStatusForValue() (which will typically return an out-of-membership Exception)
		/// </summary>
		protected override System.Exception GetStatusForValue(object value) {
			if (value != null) {
				if (ExcludeDisabledRowsFromValue && !SuspendValueMembershipCheck) {
					// Returns on the first disabled member, so one disabled row rejects the whole
					// set.
					foreach (object o in (Set<object>)value) {
						Row sel = (Row)Data[o];
						if (sel != null && sel.Enabler != null && !sel.Enabler.Enabled)
							return new GeneralException(sel.Enabler.Tip ?? KB.K("This is not a valid list selection"));
					}
				}
				// The set's count is compared with MinimumCardinality. For example, a minimum of 3
				// with 1 selected gives "You have 1 entries selected but must select at least 3".
				// A minimum of 1 with an empty set returns the shared exception.
				if (((SetTypeInfo)TypeInfo).MinimumCardinality > (uint)(long)((Set<object>)value).Count) {
					if (((SetTypeInfo)TypeInfo).MinimumCardinality == 1) {
						return OneEntryMustBeSelectedException;
					}
					return new GeneralException(KB.K("You have {0} entries selected but must select at least {1}"), ((Set<object>)value).Count, ((SetTypeInfo)TypeInfo).MinimumCardinality);
				}
			}
			return base.GetStatusForValue(value);
		}
		public void ContributeMenuItems(System.Drawing.Point relPoint, IMenuItemContainer menuitems) {
			relPoint=List.PointToClient(PointToScreen(relPoint));
			int rowItemArea;
			Row row = List.HitTest(ref relPoint, out rowItemArea);
			// A missing row or a point on no row both fall back to the list-wide selection
			// commands.
			if (row == null || rowItemArea == NoRowHitArea) {
				AddSelectionCommandsForMultiSelectList(menuitems);
			}
			else {
				if (row.ContextMenuContributor != null)
					row.ContextMenuContributor.ContributeMenuItems(relPoint, menuitems);
				if (List.GetSelected(row.VisibleRow.Index))
					AddSelectedRowCommandsForMultiSelectList(row, menuitems);
				else
					AddUnselectedRowCommandsForMultiSelectList(row, menuitems);
			}
		}
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			// The row's own contributor is consulted only when exactly one row is selected; with
			// none or several selected, only the list-wide commands are added.
			if (List.SelectedItems.Count == 1) {
				Row row = (Row)List.SelectedItems[0];
				if (row.ContextMenuContributor != null)
					row.ContextMenuContributor.ContributeMenuItems(menuitems);
			}
			AddSelectionCommandsForMultiSelectList(menuitems);
		}
	}
}
