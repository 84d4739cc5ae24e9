using System.Collections.Generic;
using System.Windows.Forms;
using Menu = System.Windows.Forms.Menu;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// Base class for list boxes whose <see cref="IBasicDataControl.Value"/> is derived from the selection of their rows.
	/// </summary>
	public abstract class SelectionBasedListBox : ListBox {
		/// <summary>
		/// Construct the list box with the given initial value.
		/// </summary>
		/// <param name="valueType"></param>
		/// <param name="disabler"></param>
		/// <param name="changeDisabler"></param>
		/// <param name="hasHeaders"></param>
		/// <param name="initialValue">The initial value of the control.</param>
		/// <param name="excludeDisabledRowsFromValue"></param>
		protected SelectionBasedListBox(TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders, object initialValue, bool excludeDisabledRowsFromValue)
			: base(valueType, disabler, changeDisabler, hasHeaders, initialValue, excludeDisabledRowsFromValue) {
		}

		/// <summary>
		/// Called after a row with a null Id has been added to the data; subclasses that treat the
		/// null row as a selectable "no value" entry override this to select it.
		/// </summary>
		protected virtual void NullIdRowAdded(ListData.Row row) {
			// Normally we would be using this class in situations where ID-less rows are shown as non-selectable headers, so the default behavior is to do nothing.
		}
		/// <summary>
		/// This class extends ListData to know how to handle the null row
		/// </summary>
		public class ListData : ListBox.ListData {
			public ListData(TypeInfo tinfo, SelectionBasedListBox owner)
				: base(tinfo, owner) {
			}

			private SelectionBasedListBox OwnerList {
				get {
					return (SelectionBasedListBox)OwnerControl;
				}

			}
			/// <summary>
			/// The base add must run first so the row has its index before the owner reacts to a
			/// null-Id row.
			/// </summary>
			protected override void AddNewRowAtPosition(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				if (r.Id == null) {
					// Only null-Id rows are reported; rows with a real Id leave the selection
					// unchanged.
					OwnerList.NullIdRowAdded((ListBox.ListData.Row)r);
				}
			}
			protected override void RemoveAt(object id, int index) {
				// The selected state must be read before the base removal, because afterwards the
				// index no longer refers to this row.
				bool wasSelected = OwnerList.List.GetSelected(index);
				base.RemoveAt(id, index);
				// If the deleted thing was selected, fake a selection change event
				if (wasSelected) {
					// Removing a selected row changes the selection, so the owner is told to
					// recompute its value from the list.
					OwnerList.HandleListChanged();
				}
			}
			public override void Clear() {
				// As with a single removal, this has to be sampled before the base clear empties
				// the list.
				bool wasSelected = OwnerList.List.SelectedIndices.Count > 0;
				base.Clear();
				// If the deleted thing was selected, fake a selection change event
				if (wasSelected) {
					OwnerList.HandleListChanged();
				}
			}
		}
	}
}
