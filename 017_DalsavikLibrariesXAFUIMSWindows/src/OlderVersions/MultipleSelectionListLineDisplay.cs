using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public partial class MultipleSelectionListLineDisplay : ListLineDisplayBase {
		public MultipleSelectionListLineDisplay(TypeInfo.TypeInfo tinfo, IDisablerProperties disabler)
			: base(tinfo, disabler, new Set<object>()) {
		}
		protected override ListLineDisplayBase.ListData CreateListData() {
			// The list holds set elements, so its rows are typed by the element type; TypeInfo
			// must be a SetTypeInfo or the cast throws.
			return new ListData(((SetTypeInfo)TypeInfo).ElementType, this);
		}
		/// <summary>
		/// If the changed row was selected, update.
		/// </summary>
		/// <param name="removedRow"></param>
		protected override void RowRemoved(ListLineDisplayBase.ListData.Row removedRow) {
			// Update information about selected rows.
			if (((ListData.Row)removedRow).Selected) {
				ReEvaluateDrawData();
				HandleListChanged();
			}
		}
		protected override void AllRowsRemoved() {
			if (SelectedCount > 0) {
				ReEvaluateDrawData();
				HandleListChanged();
			}
		}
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
		/// <summary>
		/// Returns true if the row of the rowIndex is visible on the screen.
		/// </summary>
		protected override bool IsRowVisible(int rowIndex) {
			// Only selected rows can be drawn, and only when exactly one is selected, so any
			// selected row counts as visible.
			return ((ListData.Row)Data[rowIndex]).Selected;
		}

		protected ListData Data {
			get {
				return (ListData)bo;
			}
		}
		/// <summary>
		/// OnPaint: base class wants single representative to represent the value - if there are more than one, we want some "...",
		/// if there are none, we want "an empty shell", only if we paint the represented row, we call base method.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// With two or more selections, a count such as "3 entries selected" is painted over
			// whatever the base drew.
			if (SelectedCount > 1) {
				Rectangle r = ClientRectangle;
				e.Graphics.FillRectangle(new SolidBrush(Data.BackColor), r);
				var oldClip = e.Graphics.Clip;
				try {
					// Clipping to the client rectangle keeps long text from drawing outside the
					// control; the old clip is restored even if drawing throws.
					e.Graphics.Clip = new Region(r);
					e.Graphics.DrawString(Strings.Format(KB.K("{0} entries selected"), SelectedCount), Data.GetFontByIndex(0), new SolidBrush(Data.ForeColor), r, ListData.DrawStringFormat);
				}
				finally {
					e.Graphics.Clip = oldClip;
				}
				if (Focused) {
					r.Inflate(-1, -1);
					System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, r, Data.ForeColor, Data.BackColor);
				}

			}
			else
				if (OneOfTheSelectedRows != null)
					Data.DrawRow(ClientRectangle, e.Graphics, OneOfTheSelectedRows.Index, Focused ? DrawItemState.Focus : DrawItemState.Default);
				else
					this.PaintEmptyControl(e);
		}
		protected override object GetUnderlyingListValue() {
			// The value is always a fresh set of the ids of selected rows; with nothing selected
			// it is an empty set.
			Set<object> set = new Set<object>();
			int i = Data.Count;
			while (--i >= 0) {
				if (((ListData.Row)Data[i]).Selected)
					set.Add(Data[i].Id);
			}
			return set;
		}
		/// <summary>
		/// Sets content of the list according to the value (adjusted for closest equivalent version) EXCEPT the pValue which is not touched.
		/// </summary>
		protected override void NeverNotifyingSetListFromValue(object val) {
			// All selections are cleared first, so ids missing from the new set end up unselected.
			for (int i = Data.Count; --i >= 0;)
				((ListData.Row)Data[i]).Selected = false;
			foreach (object m in (Set<object>)val) {
				// Ids not present in the list are skipped silently; membership checking is left to
				// CheckMembership.
				ListData.Row r = (ListData.Row)Data[m];
				if (r != null)
					r.Selected = true;
			}
			// Only repaints when needed; never notifies, as the method name promises.
			ReEvaluateDrawData();
		}
		#region Internal Classes
		protected class ListData : ListLineDisplayBase.ListData {
			public ListData(TypeInfo.TypeInfo tinfo, ListLineDisplayBase owner)
				: base(tinfo, owner) {
			}
			protected override MSWindows.ListData.Row CreateRow(object id) {
				return new Row(id, this, Columns.Count);
			}
			#region Binding to upper class
			public new Color ForeColor {
				get { return base.ForeColor; }
			}
			public new Color BackColor {
				get { return base.BackColor; }
			}
			public new Font GetFontByIndex(int index) {
				return base.GetFontByIndex(index);
			}
			public new static StringFormat DrawStringFormat {
				get {
					return MSWindows.ListData.DrawStringFormat;
				}
			}
			#endregion
			#region Row
			public class Row : ListLineDisplayBase.ListData.Row {
				public Row(object id, MultipleSelectionListLineDisplay.ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
			}
			#endregion
		} // ListData
		#endregion
	}
}
