using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// ComboBox control which is a text field with a data arrow to pull of a dropped list, thus creating a drop down box.
	/// </summary>
	internal partial class ComboBox : ComboBoxBase {
		protected partial class OpenComboList : SingleSelectionListBox, IOpenComboList {
			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="owner">The display control (displaying the Closed.Value), dual with filling the dropdown list control with our value list.</param>
			/// <param name="ti">The ValueListTypeInfo to use as the TypeInfo for the nested ListBox control.</param>
			/// <param name="hasHeaders">True if there are to be column headers. This is
			/// usually false for dropdowns and true for independent lists (it causes mouse actions to double as sort specifiers,
			/// for example.</param>
			/// <param name="changeDisabler">A <see cref="IDisablerProperties"/> we obey to possibly set the background of our slave.</param>
			public OpenComboList(ComboBox owner, TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue)
				: base(ti, null, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				// The list cannot be selected on its own, and its role is registered so that key
				// routing to ListRole reaches it.
				BorderStyle = System.Windows.Forms.BorderStyle.None;
				List.SetSelectable(false);
				Owner = owner;
				owner.DefineRole(ListRole, List);
				PreferredLineCount = 20;
				// A valid value coming from a left button release closes the drop-down, so a click
				// both picks a row and closes the list.
				Notify += delegate {
					// When the SLAVE is up and the control loses focus, if the cancel button is down, do a nice
					// graceful (integrity-wise) shutdown
					if (ValueStatus == null && List.InLButtonUpProcessing)
						Owner.CloseSlave();
				};
			}

			/// <summary>
			/// <see cref="Dalsavik.Libraries.Style.IStyledObject"/>
			/// </summary>
			override public string StyleFacet {
				[return: Dalsavik.Libraries.Translation.Invariant]
				get {
					return "ComboBox.ListBox.Control";
				}
			}

			/// <summary>
			/// See <see cref="IOpenComboList.DropDownSlaveDrag"/>
			/// </summary>
			/// <remarks>ISSUE: Should only do this when the cancel button already down?</remarks>
			public void DropDownSlaveDrag(Point screenPoint, System.Windows.Forms.MouseButtons buttons) {
				// The posted lParam packs the client point as Y in the high word and X in the low
				// 16 bits; for example (5, 10) gives 0x000A0005, and negative X is masked to 16
				// bits.
				Point l = List.PointToClient(screenPoint);
				if (buttons == System.Windows.Forms.MouseButtons.Left) {
					if (List.ClientRectangle.Contains(l)) {
						// Make the list think the left button is down so that selection follows the drag
						WinUser.PostMessage(List.Handle, Constants.WM_LBUTTONDOWN, new IntPtr(WinUser.MK_LBUTTON), new IntPtr((l.Y << 16) | (0xffff & l.X)));
						// Button capture is released so the list, not the arrow button, gets the
						// rest of the drag.
						Owner.CancelButtonCapture();
					}
				}
			}

			protected override void OnSortKeyChanged() {
				base.OnSortKeyChanged();
				Owner.OnSortKeyChanged();
			}
			/// <summary>
			/// <see cref="ComboBoxBase.IOpenComboList.ClosedTypeInfo"/>
			/// </summary>
			public TypeInfo.TypeInfo ClosedTypeInfo {
				get {
					// The closed display shows a set, so the list's type is wrapped in a set type.
					return new SetTypeInfo(false, TypeInfo, 0);
				}
			}
			/// <summary>
			/// <see cref="ComboBoxBase.IOpenComboList.SetValueIntoClosedControl"/>
			/// </summary>
			public void SetValueIntoClosedControl() {
				// An invalid list value shows as an empty set, so the closed display is blank
				// rather than stale.
				Set<object> s = new Set<object>();
				if (ValueStatus == null)
					s.Add(Value);
				Owner.Closed.Value = s;
			}

			/// <summary>
			/// The ComboBox control to which we belong.
			/// </summary>
			private ComboBox Owner;
		}

		/// <summary>
		/// A ValueControl (which implies a DataControl too) for selecting from a list.
		/// A ValueControl has a read-only TypeInfo, a writable Value and CanSet members
		/// to allow the program to read/write/check the control's state.
		/// </summary>
		public ComboBox(TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(typeInfo, dp, changeDisabler, hasHeaders, null, excludeDisabledRowsFromValue) {
		}
		protected override IOpenComboList CreateOpenComboList(TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue) {
			var newList = new OpenComboList(this, ti, changeDisabler, hasHeaders, excludeDisabledRowsFromValue);
			// The last dropped column is marked to grow without limit.
			newList.LastColumnInfiniteGrowth = true;
			return newList;
		}
	}
}
