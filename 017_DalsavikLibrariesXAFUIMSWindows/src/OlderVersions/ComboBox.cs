using System;
using System.Windows.Forms;
using System.Drawing;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Presentation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public partial class ComboBox : ComboBoxBase {
		public ComboBox(TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(typeInfo, dp, changeDisabler, hasHeaders, null, excludeDisabledRowsFromValue) {
		}
		protected override ComboBoxBase.IOpenComboList CreateOpenComboList(TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue) {
			return new OpenComboList(this, ti, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) { LastColumnInfiniteGrowth = true };
		}
		#region Internal Classes
		/// <summary>
		/// OpenComboList - is a single selection List with some notifications
		/// </summary>
		protected partial class OpenComboList : SingleSelectionListBox, ITreeStructuredListComboControl {
			public OpenComboList(ComboBox owner , TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue)
				: base(ti, null, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				BorderStyle = BorderStyle.None;
				// Not selectable, so the list does not take the focused, button-like look inside
				// the drop-down.
				List.SetSelectable(false);			//The BorderStyle selectable attribute is what gives a "button-like" appearance when the control is focussed
				Owner = owner;
				Owner.DefineRole(ListRole, List);
				PreferredLineCount = 20;

				ControlNotification closeSlaveNotification = null;
				closeSlaveNotification = new ControlNotification(() => {
					// Looking at the list open in the combo box. The user has a left-button down over the close combo button. Pressing OK/Cancel in the list might
					// have made this List view inappropriate to continue displaying.
					// We artificially create a notification message to forward to the List so that the List thinks
					// the user has releated the left mouse button. If  the list is still valid it will clean up as though the user left released
					// the button while over the close button; if the list is not valid it will end the capture of the mouse silently and return from
					// WndProc without doing anything.
					if (ValueStatus == null && List.InLButtonUpProcessing)
						Owner.CloseSlave();
				});
				this.Notify += closeSlaveNotification;

			}
			public override string StyleFacet {
				[return: Invariant]
                get		{	return "ComboBox.ListBox.Control"; }
			}

			#region ITreeStructuredListComboControl members
			public void DropDownSlaveDrag(Point screenPoint, MouseButtons buttons) {
				Point pt = List.PointToClient(screenPoint);
				if (buttons == MouseButtons.Left && List.ClientRectangle.Contains(pt)) {
					// The mouse capture is in the combo box so we just postmessage the WM_LBUTTONDOWN to the combo box;
                    // WM_LBUTTONUP was already posted by the time this routine gets called. And coordinates may be within
					// the open combo list.
					WinUser.PostMessage(List.Handle, WinUser.WM_LBUTTONDOWN, new IntPtr(1), new IntPtr(pt.Y << 16 | pt.X & 0xFFFF));
					Owner.CancelButtonCapture();
				}
			}
			#endregion ITreeStructuredListComboControl

			protected override void OnSortKeyChanged() {
				base.OnSortKeyChanged ();
				Owner.OnSortKeyChanged ();
			}
			#region IComboBoxSlaveList members
			public TypeInfo.TypeInfo ClosedTypeInfo {
				get {
					// The closed display holds a set of this list's element type, so the closed
					// control can share the multiple-selection display.
					return new SetTypeInfo(false, this.TypeInfo);
				}
			}
			public void SetValueIntoClosedControl() {
				// 'this' is a SingleSelectionListBox that doesn't know about 'null'. Values with null inside become one-member-sets when setting from list to set
				// to be transferred a 'set' into the Closed dataControl.
				Set<object> s = new Set<object>();
				// An invalid value gives an empty set, so the closed control shows nothing
				// selected instead of failing on Value.
				if (ValueStatus == null)
					s.Add(Value);
				Owner.Closed.Value = s;
			}
			#endregion
		}
		#endregion
	}
}
