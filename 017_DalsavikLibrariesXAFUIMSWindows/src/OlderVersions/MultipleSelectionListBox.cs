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
	public class MultipleSelectionListBox : SelectionBasedListBox, IContextMenuContributor {
		/// <summary>
		/// Win32 list-box messages used to read and move the caret (the focus row), which in
		/// multi-select mode can differ from any selected row.
		/// </summary>
		private const uint LB_SETCARETINDEX = 0x019E;
		private const uint LB_GETCARETINDEX = 0x019F;
		private const int HitTestNotFound = -6;

		/// <summary>
		/// Construct a multiple-selection ListBox whose value is the set of Ids of the selected rows.
		/// </summary>
		/// <param name="valueType">A <see cref="SetTypeInfo"/> whose element type describes the Ids of the rows.</param>
		/// <param name="disabler"></param>
		/// <param name="changeDisabler"></param>
		/// <param name="hasHeaders"></param>
		/// <param name="excludeDisabledRowsFromValue">If <paramref name="excludeDisabledRowsFromValue"/> is true control can be configured with <see cref="ListBox.Associations.DisabledBy"/> and it will disallow selection
		/// of those rows</param>
		public MultipleSelectionListBox(TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(valueType, disabler, changeDisabler, hasHeaders, new Set<object>(), excludeDisabledRowsFromValue) {
			// MultiExtended allows shift and control clicks to build a range or toggle rows.
			List.SelectionMode = SelectionMode.MultiExtended;

			List.SelectedIndexTrulyChanged += List_SelectedIndexTrulyChanged;
		}


		/// <summary>
		/// This must be overridden in order to create a ListData of the required type!!
		/// </summary>
		/// <returns></returns>
		protected override ListBox.ListData CreateListData() {
			// The value type is a set, so the rows are typed by the set's element type, which is
			// the type of each Id.
			return new SelectionBasedListBox.ListData(((SetTypeInfo)TypeInfo).ElementType, this);
		}

		protected override int GetUpTreeOrigin() {
			// Because we are multi-select, the origin is the caret item rather than a selection
			return (int)WinUser.SendMessage(List.Handle, LB_GETCARETINDEX, WinUser.zeroIntPtr, WinUser.zeroIntPtr);
		}
		protected override int GetSearchOrigin() {
			// Because we are multi-select, the search origin is the caret item rather than a selection
			return (int)WinUser.SendMessage(List.Handle, LB_GETCARETINDEX, WinUser.zeroIntPtr, WinUser.zeroIntPtr);
		}
		/// <summary>
		/// by calling this function the caller is promising that:
		/// <br/>1) the owner list has a non-zero non-negative count
		/// <br/>2) <paramref name="index"/> is between [0,Count-1] inclusive
		/// </summary>
		/// <param name="index"></param>
		protected override void SetUpTreeDestination(int index) {
			// Set the caret to our new destination
			WinUser.SendMessage(List.Handle, LB_SETCARETINDEX, new IntPtr(index), WinUser.zeroIntPtr);
			// Don't change the state of the previously selected rows though.
		}
		/// <summary>
		/// Unlike SetUpTreeDestination, a search hit replaces the whole selection with just the
		/// found row.
		/// </summary>
		protected override void SetSearchDestination(int index) {
			// Move the caret to the candidate row and make it the only selection.
			WinUser.SendMessage(List.Handle, LB_SETCARETINDEX, new IntPtr(index), WinUser.zeroIntPtr);
			Set<object> s = new Set<object>();
			s.Add(Data[index].Id);
			Value = s;
		}


		private void List_SelectedIndexTrulyChanged() {
			OnListValueChanged();
		}

		/// <summary>
		/// Underlying data is an ID set; return a set of the selected IDs
		/// </summary>
		/// <returns></returns>
		protected override object GetUnderlyingListValue() {
			Set<object> s = new Set<object>();
			foreach (ListData.Row row in List.SelectedItems) {
				// AddUnique keeps the set free of duplicates even if several selected rows share
				// an Id.
				s.AddUnique(row.Id);
			}
			return s;
		}
		/// <summary>
		/// Accepts either a Hashtable, whose keys are used, or a Set of Ids; if the value is
		/// neither, the foreach gets null and throws.
		/// </summary>
		protected override void PossiblyNotifyingSetListFromValue(object val) {
			// If we are selecting a new element, we implicitly deselect all others
			List.SelectedIndex = -1;
			Hashtable hashSet = val as Hashtable;
			Set<object> set = val as Set<object>;
			// Ids that have no row, including the null Id, are skipped rather than treated as
			// errors.
			foreach (object id in hashSet != null ? (IEnumerable)hashSet.Keys : set) {
				ListData.Row r = (ListData.Row)Data[id];
				if (r != null)
					// We must be prepared for the Set to be out of date with our ListData as far as rows with that Id being available
					// We must also be prepared for the Set to contain the possibly non-selectable null Id 
					List.SetSelected(r.Index, true);
			}
		}
		protected override System.Exception GetStatusForValue(object value) {
			// This causes "This is not a valid list selection" when trying to select an excluded row
			if (ExcludeDisabledRowsFromValue && value != null) {
				// Every Id is checked and the first disabled row found decides the error; this
				// assumes each Id has a row in the data.
				foreach (object v in (Set<object>)value) {
					ListData.Row r = (ListData.Row)Data[v];
					if (r.Enabler != null && !r.Enabler.Enabled) {
						Key msg = r.Enabler.Tip;
						return new GeneralException(msg==null?KB.K("This is not a valid list selection"):msg);
					}
				}
			}
			return base.GetStatusForValue(value);
		}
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
