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
	public class SingleSelectionListBox : SelectionBasedListBox, IContextMenuContributor {
		private const int HitTestNotFound = -6;
		/// <summary>
		/// Construct a SingleSelectionListBox for data of a given type. The value of this control is the Id of the selected row,
		/// or null representing the absence of a selection.
		/// </summary>
		/// <param name="valueType"></param>
		/// <param name="disabler"></param>
		/// <param name="changeDisabler"></param>
		/// <param name="hasHeaders"></param>
		/// <param name="excludeDisabledRowsFromValue">If <paramref name="excludeDisabledRowsFromValue"/> is true control can be configured with <see cref="ListBox.Associations.DisabledBy"/> and it will disallow selection
		/// of those rows</param>
		public SingleSelectionListBox(TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(valueType, disabler, changeDisabler, hasHeaders, null, excludeDisabledRowsFromValue) {
			// No more than one selection ever
			List.SelectionMode = SelectionMode.One;
			List.SelectedIndexTrulyChanged += OnListValueChanged;
		}
		/// <summary>
		/// This must be overridden in order to create a ListData of the required type!!
		/// </summary>
		/// <returns></returns>
		protected override ListBox.ListData CreateListData() {
			return new SelectionBasedListBox.ListData(TypeInfo, this);
		}
		protected override int GetUpTreeOrigin() {
			return List.SelectedIndex;
		}

		protected override void SetUpTreeDestination(int index) {
			SetListFromValue(Data[index].Id);
			OnListValueChanged();
		}

		protected override void NullIdRowAdded(ListData.Row row) {
			// Only when nothing is selected, so a null row added later never overrides an existing
			// user selection.
			if (List.SelectedIndex == -1) {
				// The default is to do nothing, because we are normally only using this class when the null rows are empty leader rows and not selectable
				// In this case, we need to have a value selection of the null row
				SetListFromValue(null);
				// Setting the list directly does not notify, so the value change is raised
				// explicitly here, as it is in SetUpTreeDestination.
				OnListValueChanged();
			}
		}
		/// <summary>
		/// The underlying value is the Id of the selected row, or null if there is no selection
		/// </summary>
		/// <returns></returns>
		protected override object GetUnderlyingListValue() {
			// SelectedIndex is -1 when nothing is selected, which maps to a null value.
			int sel = List.SelectedIndex;
			if (sel >= 0) {
				return Data[sel].Id;
			}
			return null;
		}
		protected override System.Exception GetStatusForValue(object value) {
			// This causes "This is not a valid list selection" when trying to select an excluded row
			if (ExcludeDisabledRowsFromValue && value != null) {
				// Only non-null values are checked here; null means no selection and is judged by
				// the base status check.
				ListData.Row r = (ListData.Row)Data[value];
				if (r.Enabler != null && !r.Enabler.Enabled) {
					Key msg = r.Enabler.Tip;
					// The enabler's tip is preferred as the message, so the user sees why the row
					// is disabled; the generic text is used only when there is no tip.
					return new GeneralException(msg==null?KB.K("This is not a valid list selection"):msg);
				}
			}
			return base.GetStatusForValue(value);
		}
		protected override void PossiblyNotifyingSetListFromValue(object val) {
			// A value with no matching row clears the selection rather than failing, so stale Ids
			// show as no selection.
			ListData.Row r = (ListData.Row)Data[val];
			if (r == null)
				List.SelectedIndex = -1;
			else
				List.SelectedIndex = r.Index;
		}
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
