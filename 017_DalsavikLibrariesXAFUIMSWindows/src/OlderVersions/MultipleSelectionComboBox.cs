using System;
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
	/// This control contains a ComboBox whos list setup is a ListBox implemented with a multiple selection list, 
	/// providing a Value that is a Set&lt;object&gt;, where each element in the set is the Id of a selected row of the
	/// attached ListData. Values assigned to the
	/// control are assumed to be of type Set&lt;object&gt; and containing entries corresponding to elements of the attached ListData (violations
	/// of this rule may result in runtime type exceptions).
	/// </summary>
	public class MultipleSelectionComboBox : ComboBoxBase {

		/// <summary>
		/// Construct a ComboBox for setting list selections as a set of selected IDs.
		/// </summary>
		/// <param name="typeInfo"></param>
		/// <param name="dp"></param>
		/// <param name="changeDisabler"></param>
		/// <param name="hasHeaders"></param>
		/// <param name="excludeDisabledRowsFromValue">If <paramref name="excludeDisabledRowsFromValue"/> is true control can be configured with <see cref="ListBox.Associations.DisabledBy"/> and it will disallow selection
		/// of those rows</param>
		public MultipleSelectionComboBox(TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders = false, bool excludeDisabledRowsFromValue = false)
			: base(typeInfo, dp, changeDisabler, hasHeaders, ArrowGlyphs.MultiComboDownArrowBitmap, excludeDisabledRowsFromValue) {
		}

		/// <summary>
		/// The last column is allowed to grow without limit so the drop-down can widen to fit long
		/// entries.
		/// </summary>
		protected override IOpenComboList CreateOpenComboList(TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue) {
			return new OpenComboList(this, ti, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				LastColumnInfiniteGrowth = true
			};
		}

		protected class OpenComboList : MultipleSelectionListBox, ITreeStructuredListComboControl  {
			public OpenComboList(MultipleSelectionComboBox owner, TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue)
				: base(ti, null, changeDisabler, hasHeaders, excludeDisabledRowsFromValue) {
				BorderStyle = System.Windows.Forms.BorderStyle.None;
				// Must make it non-selectable, and hack in the fake things we need.
				List.SetSelectable(false);
				Owner = owner;
				// The inner list is registered with the owner under the list role so the owner can
				// find and style it.
				Owner.DefineRole(ListRole, List);
				PreferredLineCount = 20;
				Notify += CloseOnClick;
				void CloseOnClick() {
					// The drop-down closes on a plain left-button release only when the value is
					// valid, so control or shift clicks can extend the selection while it stays
					// open.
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
						// The owner's capture is released so the reposted press reaches the list.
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
				((IBasicDataControl)Owner.Closed).Value = ValueStatus == null ? Value : new Set<object>();
			}
			#endregion
		}

	}
}
