using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implement a combo box using a fixed-size list box located below the combo box when opened and
	/// which supports multiple selection.
	/// </summary>
	internal partial class CheckedComboBox : ComboBoxBase, IControlWithSelection {
		/// <summary>
		/// Construct by calling the standard means
		/// </summary>
		/// <param name="hasHeaders">
		/// if false, this control does not have a horizontal scroll bar, so the OpenComboList has no need to copy scroll movements
		/// </param>
		/// <param name="dp"></param>
		/// <param name="changeDisabler"></param>
		/// <param name="typeInfo"></param>
		public CheckedComboBox(TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(typeInfo, dp, changeDisabler, hasHeaders, ArrowGlyphs.MultiComboDownArrowBitmap, excludeDisabledRowsFromValue) {
			// Every selection change, including one made by the Selection setter, marks the open
			// session as changed.
			List.SelectionChanged += delegate () {
				// Note that SyncSelectionFromList does the exact same update based on the list contents which the list selection handler in CheckedListBox
				// does when we're using this control. However we leave it in here incase we are used for some subclass of CheckedListBox someday.
				SyncSelectionFromList();
				// The flag stays set until the next ShowSlave. CancelSlave then restores the
				// earlier selection.
				this.selectionChangedSinceOpen = true;
				// THis does not itself notify any change in to our monitors, but only resetting the value and requesting revalidation.
			};
			// It might make sense to reset pSelection if the List is reset, but the list never gets reset because we don't create and destroy
			// lists whenever we open/close the list. On the other hand, resetting the list might cause all sorts of problems in the open list
			// slave control itself so we don't reset it because of lis operation, but might reset it from our Closed control due to
			// framework activity.

			// Sync with the list, initially.
			SyncSelectionFromList();
		}
		protected override IOpenComboList CreateOpenComboList(TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue) {
			var slave = new OpenComboList(this, ti, changeDisabler, hasHeaders, excludeDisabledRowsFromValue);
			slave.LastColumnInfiniteGrowth = true;
			return slave;
		}

		protected partial class OpenComboList : CheckedListBox, IOpenComboList {
			/// <summary>
			/// This is the CheckedComboBox control for which we are the dropdown list.
			/// </summary>
			private CheckedComboBox Owner;
			public OpenComboList(CheckedComboBox owner, TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue)
				: base(ti, null, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				BorderStyle = BorderStyle.None;
				List.SetSelectable(false);
				Owner = owner;

				Owner.DefineRole(ListRole, List);

				PreferredLineCount = 20;
				// The drop-down closes only on a plain left-button release over a valid value.
				// With Shift or Ctrl held, it stays open so the user can keep checking items.
				this.Notify += delegate () {
					if (this.ValueStatus == null && List.InLButtonUpProcessing && ModifierKeys == 0)
						Owner.CloseSlave();
				};
			}

			public override string StyleFacet {
				[return: Invariant]
				get {
					return "ComboBox.ListBox.Control";
				}
			}
			public void DropDownSlaveDrag(Point screenPoint, MouseButtons buttons) {
				// Convert to client coordinates, then all coordinates are the same as for the
				// drag operation. Then we convert just the Y to Client-relative coordinate system.
				Point clientPoint = List.PointToClient(screenPoint);
				if (buttons == MouseButtons.Left) {
					if (List.ClientRectangle.Contains(clientPoint)) {
						// Construct and post a WM_LBUTTONDOWN message to our list control.
						// This will get translated in the MakeAndSubmitControlEvent into UI layer and into a
						// OnMouseDown message to it. The semantics is what a user would expect from clicking
						// directly on the list, namely, selecting a row and closing the drop-down list.
						WinUser.PostMessage(List.Handle, WinUser.WM_LBUTTONDOWN, new System.IntPtr(WinUser.MK_LBUTTON), new System.IntPtr((clientPoint.Y << 16) | (clientPoint.X & 0xFFFF)));
						// Capture is released after posting, so the posted button-down reaches the
						// list rather than the closed control.
						Owner.CancelButtonCapture();
					}
				}
			}
			protected override void OnSortKeyChanged() {
				base.OnSortKeyChanged();
				Owner.OnSortKeyChanged();
			}
			/// <summary>
			/// Must be public because we cast instead of relying on the IOpenComboList declaration
			/// in the CheckedComboBox class to provide this for us.
			/// </summary>
			public TypeInfo.TypeInfo ClosedTypeInfo {
				get { return TypeInfo; }
			}
			public void SetValueIntoClosedControl() {
				Owner.Closed.Value = ValueStatus == null ? Value : new Dalsavik.Libraries.Collections.Set<object>();
			}
		}

		/// <summary>
		/// The cast holds only because CreateOpenComboList always builds this nested OpenComboList
		/// type.
		/// </summary>
		protected new OpenComboList List {
			get { return (OpenComboList)base.List; }
		}

		/// <summary>
		/// We need to override so we can remember the initial selection.
		/// </summary>
		public override void ShowSlave() {
			base.ShowSlave();
			// The snapshot is taken after base.ShowSlave, so any selection sync that opening
			// triggers is already included.
			pSelectionBeforeOpen = pSelection;
			// Record no selection changes since we opened the combo.
			selectionChangedSinceOpen = false;
		}
		/// <summary>
		/// We need to override so we can restore the initial selection on cancel.
		/// </summary>
		public override void CancelSlave() {
			// The base cancel runs first. The earlier selection is restored only when something
			// changed while the list was open, which avoids a needless value notification.
			base.CancelSlave();
			// Restore selection from what was initially there when we opened this combo.
			if (selectionChangedSinceOpen)
				Selection = pSelectionBeforeOpen;
		}
		public bool SuspendSelectionMembershipCheck {
			set {
				List.SuspendSelectionMembershipCheck = value;
			}
		}

		/// <summary>
		/// Occurs when the actual SELECTION (not the VALUE in d database) has been changed by a user, this is not VALUE monitoring.
		/// Would perhaps be better in SelectionListComboBox as there is no concept of selection, it's here due to the architectural view
		/// that View selecting is what causes changes to the Value.
		/// </summary>
		public event ControlNotification SelectionChanged;

		/// <summary>
		/// Keep track of it ourselves since we can't "get it from the CheckedListBox" every time we are asked for it because it might not exist.
		/// </summary>
		private object pSelection;

		/// <summary>
		/// The set of selected items.
		/// </summary>
		public object Selection {
			get { return pSelection; }
			set {
				// Setting the selection programmatically makes the new value the restore point. A
				// later cancel then returns to this value, not to the one held when the list
				// opened.
				NotifyValueChange(value);
				pSelectionBeforeOpen = value;
				selectionChangedSinceOpen = true;
				// Assigning to the list raises SelectionChanged, which re-syncs pSelection from
				// the list.
				List.Selection = value;
			}
		}
		/// <summary>
		/// Sync our record with the list.
		/// </summary>
		private void SyncSelectionFromList() {
			pSelection = List.Selection;
			// Listeners are notified on every sync, including the initial one in the constructor.
			SelectionChanged?.Invoke();
		}

		/// <summary>
		/// An helper object for closing and canceling.
		/// </summary>
		private object pSelectionBeforeOpen;

		/// <summary>
		/// Record whether someone changed the selection in the list since we've opened it,
		/// dos't seem to matter if we only remember the value of the selection (i.e don't need to know how many times it changed), right?
		/// </summary>
		private bool selectionChangedSinceOpen;
	}
}
