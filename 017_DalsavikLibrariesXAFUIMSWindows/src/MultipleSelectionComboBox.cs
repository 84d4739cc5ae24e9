using System;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implement a combo box using a fixed-size list box located below the combo box when opened and
	/// which supports multiple selection.
	/// </summary>
	internal partial class MultipleSelectionComboBox : ComboBoxBase {
		/// <summary>
		/// Construct by calling the base constructor as described in its documentation.
		/// </summary>
		/// <param name="typeInfo"></param>
		/// <param name="dp"></param>
		/// <param name="changeDisabler"></param>
		public MultipleSelectionComboBox(TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(typeInfo, dp, changeDisabler, hasHeaders, ArrowGlyphs.MultiComboDownArrowBitmap, excludeDisabledRowsFromValue) {
		}

		/// <summary>
		/// The drop-down list is created here and never by the closed control, so the list always
		/// has this combo box as its owner.
		/// </summary>
		protected override IOpenComboList CreateOpenComboList(TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue) {
			var slave = new OpenComboList(this, ti, changeDisabler, hasHeaders, excludeDisabledRowsFromValue);
			slave.LastColumnInfiniteGrowth = true;
			return slave;
		}
		protected partial class OpenComboList : MultipleSelectionListBox, IOpenComboList {
			public OpenComboList(MultipleSelectionComboBox owner, TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue)
				: base(ti, null, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				BorderStyle = BorderStyle.None;
				List.SetSelectable(false);
				Owner = owner;

				Owner.DefineRole(ListRole, List);

				PreferredLineCount = 20;
				this.Notify += delegate () {
					// The drop-down closes only on a plain left-button release over a valid value.
					// With Shift or Ctrl held, it stays open so the user can extend the selection.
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
				// Only a left-button drag is forwarded. Other buttons, and points outside the
				// list, are ignored.
				if (buttons == MouseButtons.Left) {
					if (List.ClientRectangle.Contains(clientPoint)) {
						// Construct and post a WM_LBUTTONDOWN message to our list control.
						// This will get translated in the MakeAndSubmitControlEvent into UI layer and into a
						// OnMouseDown message to it. The semantics is what a user would expect from clicking
						// directly on the list, namely, selecting a row and closing the drop-down list.
						WinUser.PostMessage(List.Handle, WinUser.WM_LBUTTONDOWN, new IntPtr(WinUser.MK_LBUTTON), new IntPtr((clientPoint.Y << 16) | (clientPoint.X & 0xFFFF)));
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
			/// in the MultipleSelectionComboBox class to provide this for us.
			/// </summary>
			public TypeInfo.TypeInfo ClosedTypeInfo {
				get { return TypeInfo; }
			}
			/// <summary>
			/// When the list value is invalid, the closed control receives an empty set instead of
			/// the invalid value.
			/// </summary>
			public void SetValueIntoClosedControl() {
				Owner.Closed.Value = ValueStatus == null ? Value : new Set<object>();
			}
			/// <summary>
			/// This is the MultipleSelectionComboBbx control for which we are the dropdown list.
			/// </summary>
			private MultipleSelectionComboBox Owner;
		}
	}
}
