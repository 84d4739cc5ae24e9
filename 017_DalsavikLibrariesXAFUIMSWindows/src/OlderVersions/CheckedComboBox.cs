using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// This control contains a ComboBox whos list setup is a CheckedListBox that allows the user to "Check" elements from the list, 
	/// providing a Value that is a Set&lt;Object&gt;, where each element in the set is the Id of an element in the
	/// attached ListData. Values assigned to the
	/// control are assumed to be of type Set&lt;Object&gt; and containing entries corresponding to elements of the attached ListData (violations
	/// of this rule may result in runtime type exceptions).
	/// Changes to the selection are notified via SelectionNotify.
	/// </summary>
	public class CheckedComboBox : ComboBoxBase {
		/// <summary>
		/// Construct a ComboBox for setting list selections as a set of selected IDs.
		/// </summary>
		/// <param name="typeInfo"></param>
		/// <param name="dp"></param>
		/// <param name="changeDisabler"></param>
		/// <param name="hasHeaders"></param>
		/// <param name="excludeDisabledRowsFromValue">If <paramref name="excludeDisabledRowsFromValue"/> is true control can be configured with <see cref="ListBox.Associations.DisabledBy"/> and it will disallow selection
		/// of those rows</param>
		public CheckedComboBox(TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(typeInfo, dp, changeDisabler, hasHeaders, ArrowGlyphs.MultiComboDownArrowBitmap, excludeDisabledRowsFromValue) {
				// Every change in the list's selection is copied into the combo box and marks the
				// open session as changed, so a cancel knows to restore.
				List.SelectionNotify += () => {
						SyncSelectionFromList();
						selectionChangedSinceOpen = true;
					};
				// Takes the list's initial selection immediately, so Selection is defined before
				// any change notification.
				SyncSelectionFromList();
			}
		protected override IOpenComboList CreateOpenComboList(TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue) {
			return new OpenComboList(this, ti, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				LastColumnInfiniteGrowth = true
			};
		}
		protected new OpenComboList List {
			get {
				return (OpenComboList) base.List;
			}
		}
		public override void ShowSlave() {
			base.ShowSlave();
			// Records the selection at open so CancelSlave can put it back.
			pSelectionBeforeOpen = pSelection;
			selectionChangedSinceOpen = false;
		}
		public override void CancelSlave() {
			base.CancelSlave();
			// The previous selection is restored only when something changed while the list was
			// open; otherwise the current one is left alone.
			if (selectionChangedSinceOpen)
				Selection = pSelectionBeforeOpen;
		}
		/// <summary>
		/// Raised when the selection of the list changes.
		/// </summary>
		public event ControlNotification SelectionNotify;

		/// <summary>
		/// The current selection of the list. Setting it updates the selection shown in the list.
		/// </summary>
		public object Selection{
			get {
				return pSelection;
			}
			set {
				// Setting the selection also resets the restore point, so a later cancel returns
				// to this value instead of one from an earlier open.
				pSelectionBeforeOpen = value;
				selectionChangedSinceOpen = true;
				// The list raises SelectionNotify from this assignment, which updates pSelection
				// through SyncSelectionFromList.
				List.Selection = value;
			}
		}

		private void SyncSelectionFromList() {
			pSelection = List.Selection;
			if (SelectionNotify!=null)
				SelectionNotify();
		}

		protected class OpenComboList : CheckedListBox, ITreeStructuredListComboControl {
			public OpenComboList(CheckedComboBox owner, TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue)
				: base(ti, null, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				BorderStyle = System.Windows.Forms.BorderStyle.None;
				// Must make it non-selectable, and hack in the fake things we need.
				List.SetSelectable(false);
				Owner = owner;
				Owner.DefineRole(ListRole, List);
				PreferredLineCount = 20;
				Notify += CloseOnClick;
				void CloseOnClick() {
					if (ValueStatus == null && List.InLButtonUpProcessing && ModifierKeys == Keys.None) {
						Owner.CloseSlave();
					}
				}
			}
			/// <inheritdoc/>
			public override string StyleFacet {
				[return: Invariant]
				get {
					return "ComboBox.ListBox.Control";
				}
			}
			/// <summary>
			/// Do what's necessary for L-button-down on a point moved from the main drop down list (which is "captured" during the user interaction that
			/// invoked the drop down) onto the list itself.
			/// </summary>
			/// <param name="screenPoint">The screen location of the mouse</param>
			/// <param name="buttons">The mouse buttons pressed.</param>
			public void DropDownSlaveDrag(Point screenPoint, MouseButtons buttons) {
				Point p = List.PointToClient(screenPoint);
				if (buttons == MouseButtons.Left) {
					if (List.ClientRectangle.Contains(p)) {
						// We're hitting the "endpoint" of a drag outside of the  main drop-down list but on the list, so repeat the processing with the right parameters as if we'd been here with the button 
						// press.
						WinUser.PostMessage(List.Handle, WinUser.WM_LBUTTONDOWN, new IntPtr(1), new IntPtr((p.Y << 16) | (p.X & 0xFFFF)));
						Owner.CancelButtonCapture();
					}
				}
			}
			protected override void OnSortKeyChanged() {
				base.OnSortKeyChanged();
				// Notify the sort-state change to the owner
				Owner.OnSortKeyChanged();
			}

			#region ITreeStructuredListComboControl Members
			public TypeInfo ClosedTypeInfo
			{
				get
				{
					return TypeInfo;
				}
			}

			public void SetValueIntoClosedControl() {
				((IBasicDataControl)Owner.Closed).Value = ValueStatus == null ? Value : new Collections.Set<object>();
			}
			#endregion
		}
		/// <summary>
		/// This is our backing data value
		/// </summary>
		private object pSelection;
		/// <summary>
		/// An indication that the value was changed while the control was open
		/// </summary>
		private bool selectionChangedSinceOpen;
		/// <summary>
		/// The selection when the control was opened, restored on cancel
		/// </summary>
		private object pSelectionBeforeOpen;
	}
}
