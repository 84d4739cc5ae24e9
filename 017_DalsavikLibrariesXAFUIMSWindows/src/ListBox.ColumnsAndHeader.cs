/*
 * Belongs to a list control that shows rows under a header. The column overloads fill in a default
 * caption and flag. A new list column is tied to its header column, and the two sides are mapped
 * to each other by their shared Index. ResyncValue pushes the current value back into the list,
 * re-reads the value and its status, and raises Notify only when one of them changed. The inner
 * header has no child controls, borrows its style facet from the parent list and forwards sort key
 * changes to it, while the arranger helpers record where the header and inner list sit among the
 * children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	internal abstract partial class ListBox {
		/// <summary>
		/// Windows mouse messages and list box messages; LBN_SELCHANGE is a notification code
		/// carried in a command's wParam, not a message of its own.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private const int LB_SETSEL = 0x0185;
		private const int LB_SETCARETINDEX = 0x019E;
		private const int LB_GETCARETINDEX = 0x019F;
		private const int LB_ITEMFROMPOINT = 0x01A9;
		private const int LBN_SELCHANGE = 1;
		public IListColumn AddColumn(TypeFormatter tf) {
			// Delegates with no caption.
			return AddColumn(tf, null);
		}
		public IListColumn AddColumn(TypeFormatter tf, Key caption) {
			// Passes true for the third argument.
			return AddColumn(tf, caption, true);
		}

		#region IFilledDataControl members
		protected void ResyncValue() {
			// Snapshot taken before the list is rewritten, so a value that no longer maps to any
			// row shows up as a change.
			object prev = pValue;
			object prevStatus = pValueStatus;
			SetListFromValue(pValue);
			SetValueAndStatus();
			// Status is compared by reference and the value by TypeInfo.GenericEquals, so a new
			// exception object counts as a change even if it is equal.
			if (pValueStatus != prevStatus || !TypeInfo.GenericEquals(pValue, prev)) {
				if (!pSuppressNotification && Notify != null)
                    Notify();
            }
		}

		#endregion
		#region Hierarchical column support
		#endregion
		#region Sortable Column support
		#region Event ISortSpecifyingControl.SortKeyChanged
		#endregion Event ISortSpecifyingControl.SortKeyChanged
		#endregion
		#region IPositionDependentTipProvider Members
		#endregion
		#region Multi-select list commands
		#endregion

		#region List Data
		public partial class ListData {
			public partial class Row {
			}

			// This column has the ability to allow for keystroke searching.
			// Also, the header has the ability to be resized by the user.
			public partial class Column {
				protected Column(ListData rows, TypeFormatter tf, Header.Column columnHeader)
					: base(rows, tf) {
					// columnHeader may be null when the list has no header.
					ColumnHeader = columnHeader;

				}
				internal static Column NewColumn(ListData rows, TypeFormatter tf, Header.Column columnHeader) {
					return new Column(rows, tf, columnHeader);
				}

				#region keystroke searching
				#endregion
				#region Column Visibility Support
				#endregion
			}
			/// <summary>
			/// With the information in its arguments build a new Column and
			/// return it.
			/// </summary>
			public Column AddColumn(TypeFormatter tf, Header.Column columnHeader) {
				Column col = Column.NewColumn(this, tf, columnHeader);
				// Runs after each addition so the choice of which column absorbs spare width
				// includes the new one.
				AssignHungryColumn();
				return col;
			}

			#region Specific to ListBox "data" resetting
			#endregion

			internal Column ListColumnFromHeaderColumn(Header.Column col) {
				// Assumes header and list columns share the same Index; the cast throws if the
				// column at that index is not this Column type.
				return (Column)Columns[col.Index];
			}
		}
		#endregion

		#region InnerHeader
		/// <summary>
		/// This is the header used by the list when it is not really a control of its own.
		/// </summary>
		protected class InnerHeader : Header {
			public InnerHeader()
				: base(null) {
				// Border is removed because the header is drawn inside the list's own frame.
				BorderStyle = BorderStyle.None;
			}
			protected override Control.ControlCollection CreateControlsInstance() {
				// An empty collection means no child controls can be added to the header.
				return new EmptyControlCollection(this);
			}
			#region class InnerHeaderArranger
			private class InnerHeaderArranger : MSWindowsHelper {
				public InnerHeaderArranger(InnerHeader owner)
					: base(owner) {
				}
				protected override ArrangerInformation CalculateArrangerInformation() {
					// Empty minimum and preferred sizes with an unbounded maximum leave all sizing
					// to the list's engine.
					return new ArrangerInformation(Size.Empty, Size.Empty, new Size(Int32.MaxValue, Int32.MaxValue));
				}
			}
			#endregion
			protected override void AddCreatedColumn(Column col) {
				Columns.Add(col);
			}

			protected override void HonourStyle(Dalsavik.Libraries.Style.IFacet netFacet) {
				base.HonourStyle(netFacet);
				// Set again after base styling so no style can give the header a border.
				this.BorderStyle = System.Windows.Forms.BorderStyle.None;
			}

			public override string StyleFacet {
				get {
					// Parent must be a ListBox; otherwise the cast throws.
					return ((ListBox)Parent).StyleFacet;
				}
			}

			protected override Arrangeable CreateArranger() {
				return new InnerHeaderArranger(this);
			}

			protected override void OnSortKeyChanged() {
				// Base runs first so the header's sort key is settled before the list converts it.
				base.OnSortKeyChanged();
				((ListBox)Parent).OnSortKeyChanged();
			}

			#region Resizing Column Support
			#endregion
			internal Header.Column HeaderColumnFromListColumn(ListBox.ListData.Column col) {
				// Inverse of ListColumnFromHeaderColumn, relying on the same shared Index.
				return Columns[col.Index];
			}

		}
		#endregion // InnerHeader
		/// <summary>
		/// The inner list control that displays the rows.
		/// </summary>
		protected partial class HelperList {

			#region Key Stroke Searching Support

			private IntPtr SendMessage(int msg, IntPtr wParam, IntPtr lParam) {
				// Needs the window handle, so it must not run before the handle is created.
				return WinUser.SendMessage(Handle, msg, wParam, lParam);
			}

			#endregion //Key Stroke Searching Support
			#region Hide "changes in selection to none" issues: while we are arranging ourselves, sometimes the selection
			// becomes none when if it was one and will become one (on scrolling).
			private void QueueZeroSelectionCountNotify(EventArgs e) {
				// Sends at once; nothing is actually deferred.
				SendZeroSelectionCountNotify(e);
			}
			/// <summary>
			/// Empty because the notify was already sent immediately.
			/// </summary>
			private void CancelZeroSelectionCountNotify() {
			}
			private void SendZeroSelectionCountNotify(EventArgs e) {
				if (SelectedIndexTrulyChanged != null)
					SelectedIndexTrulyChanged();
			}

			#endregion
			#region Event HelperList.SelectedIndexTrulyChanged
			#endregion Event HelperList.SelectedIndexTrulyChanged
			private partial class InnerListArranger {
			}
		}
		#region Arranger internals
		protected partial class ListArranger {
			/// <summary>
			/// Must be called right after adding the inner list, since it takes the last child; for
			/// example, with three children the index becomes 2.
			/// </summary>
			public void JustAddedInnerList() {
				((ListEngine)Engine).InnerListIndex = Children.Count - 1;
			}
			/// <summary>
			/// Same rule for the header: call it immediately after adding it as a child.
			/// </summary>
			public void JustAddedHeader() {
				((ListEngine)Engine).HeaderIndex = Children.Count - 1;
			}
		}
		internal partial class ListEngine {

			#region MinLineCount and MaxLineCount
			#endregion
		}

		#endregion // Arranger internals
	}
}
