using System;
using System.Collections.Generic;
using System.Drawing;
using Dalsavik.Libraries.XAF.UI.Arranger;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implements a virtual environment for displaying enumerated values of type(s).
	/// Eg. Use this as the "List" part of a Combo or other list-oriented control.
	/// </summary>
	public class ListLineDisplay : ListLineDisplayBase {
		/// <summary>
		/// Create and initialize an empty display.
		/// </summary>
		public ListLineDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo tinfo, IDisablerProperties disabler)
			: base(tinfo, disabler, null) {
		}
		protected override ListLineDisplayBase.ListData CreateListData() {
			return new ListData(TypeInfo, this);
		}

		#region ListDisplay Members

		/// <summary>
		/// If we have become non-empty while appearing empty (and the wanted-to-be-shown row was not in the view)
		/// we have to synchronize the control when the Netvalue becomes available.
		/// </summary>
		/// <param name="row">The row that has just been added.</param>
		override protected void NullIdRowAdded(ListData.Row row) {
			// Only resynchronizes when nothing is selected, so an existing selection is not
			// replaced by the null-id row.
			if (SelectedRow == null) {
				SetListFromValue(null);
				HandleListChanged();
			}
		}
		/// <summary>
		/// Handle the case where the chosen row is removed.
		/// At least schedule a resynchronization of WantedRow with the control(s).
		/// </summary>
		override protected void RowRemoved(ListData.Row removedRow) {
			// Removing any other row leaves the selection as it is.
			if (removedRow == SelectedRow)
				// Our currently selected row has been removed.
				AllRowsRemoved();
		}
		/// <summary>
		/// Handle the case where we have removed all rows
		/// </summary>
		override protected void AllRowsRemoved() {
			// Notifies only on an actual change from a selected row to none.
			if (SelectedRow != null) {
				SelectedRow = null;
				HandleListChanged();
			}
		}
		/// <summary>
		/// Report on whether the record with given index is visible in the control.
		/// We are visible only when the selected row is that row
		/// </summary>
		protected override bool IsRowVisible(int rowIndex) {
			// Shows at most one row, so every other index reports as not visible.
			return SelectedRow != null && SelectedRow.Index == rowIndex;
		}
		#endregion

		/// <summary>
		/// Handle the paint of our control.  Unfortunately we cannot use the regular means of delegating
		/// to whatever flavour of control we are currently set to display.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint(e);
			if (SelectedRow != null) {
				bo.DrawRow(ClientRectangle, e.Graphics, SelectedRow.Index, Focused ? DrawItemState.Focus : DrawItemState.Default);
			}
			else {
				// Special case: draw nothing.
				PaintEmptyControl(e);
			}
		}

		/// <summary>
		/// Return the Id of the currently selected row, or null if there is none.
		/// </summary>
		protected override object GetUnderlyingListValue() {
			return SelectedRow == null ? null : SelectedRow.Id;
		}

		/// <summary>
		/// Never, EVER use SetListFromValue(val), use underlyingValue = and that'll cause a cascade
		/// WE only restore the selected item
		/// </summary>
		protected override void NeverNotifyingSetListFromValue(object val) {
			// Sets the selection without raising change notifications; bo[val] must yield a list
			// row or null.
			SelectedRow = (ListData.Row)bo[val];
		}
	}
}
