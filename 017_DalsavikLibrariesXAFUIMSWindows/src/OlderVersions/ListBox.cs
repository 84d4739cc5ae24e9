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
	public abstract partial class ListBox : ContainerChildControl, IListComboDataControl, ITreeStructuredListComboControl, ISortSpecifyingControl, IPositionDependentTipProvider {
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private const int LB_SETSEL = 0x0185;
		private const int LB_SETCARETINDEX = 0x019E;
		private const int LB_GETCARETINDEX = 0x019F;
		private const int LB_ITEMFROMPOINT = 0x01A9;
		private const int LBN_SELCHANGE = 1;

		/// <summary>
		/// Call this in OnDataInitializationComplete to setup the right list of columns.
		/// Only used by subclasses that support list creation after construction.
		/// </summary>
		protected virtual ListData CreateListData() {
			return new ListData(TypeInfo, this);
		}
		public IListColumn AddColumn(TypeFormatter tf) {
			return AddColumn(tf, null);
		}
		public IListColumn AddColumn(TypeFormatter tf, Key caption) {
			return AddColumn(tf, caption, true);
		}
		public IListColumn AddColumn(TypeFormatter tf, Key caption, bool sortable) {
			ArrangingContainer ac = (ArrangingContainer)Arranger;
			ListEngine eng = (ListEngine)ac.Engine;
			int colIndex = eng.ColumnCount;
			eng.CreateColumns(colIndex, 1, ColumnHorizontalArranger);
			Header.Column headerColumn = null;
			if (Header != null) {
				// The child index is taken before Add so that it names the child about to be
				// added.
				int headerPos = ac.Children.Count;
				headerColumn = Header.AddColumn(caption);
				ac.Add(headerColumn);
				// Header cells go in engine row 0. List cells go in row 1 when a header exists,
				// and in row 0 otherwise.
				eng.Sites[0, colIndex] = headerPos;
				// defaults to sortable
				headerColumn.Sortable = sortable;
			}
			ListData.Column listColumn = Data.AddColumn(tf, headerColumn);
			int listPos = ac.Children.Count;
			ac.Add(listColumn);
			eng.Sites[Header == null ? 0 : 1, colIndex] = listPos;
			return listColumn;
		}
		private Dalsavik.Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger ColumnHorizontalArranger {
			get {
				if (pColumnHorizontalArranger == null) {
					pColumnHorizontalArranger = new Dalsavik.Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger(
						new Dalsavik.Libraries.XAF.UI.Arranger.VirtualArrayJustificationsProvider(((ListEngine)((ArrangingContainer)Arranger).Engine).ColumnCountProvider, Dalsavik.Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.ExtendBothWaysFromNear)) {
						GrowBeyondMaximumAllowed =
							Dalsavik.Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.PermitGrowthAtRight
					};
				}
				return pColumnHorizontalArranger;
			}
		}
		/// <summary>
		/// Insert a new element with the specified id at the top of our list.
		/// idToInsert must not already exist in this list.
		/// </summary>
		public virtual void Insert(object idToInsert) {
			Data.Insert(idToInsert);
		}

		/// <summary>
		/// Insert a new element with the specified id into our list just before the element with id "idBefore".
		/// idToInsert must not exist in this list.
		/// idBefore must exist in this list.
		/// </summary>
		public virtual void Insert(object idToInsert, object idBefore) {
			Data.Insert(idToInsert, idBefore);
		}

		/// <summary>
		/// Append a new element with the specified id at the bottom of our list.
		/// idToAppend must not exist in this list.
		/// </summary>
		public virtual void Append(object idToAppend) {
			Data.Append(idToAppend);
		}

		/// <summary>
		/// Append a new element with the specified id into our list just after the element with id "idAfter".
		/// idToAppend must not exist in this list.
		/// idAfter must exist in this list.
		/// </summary>
		public virtual void Append(object idToAppend, object idAfter) {
			Data.Append(idToAppend, idAfter);
		}

		/// <summary>
		/// Remove an element with the specified id from our list.
		/// </summary>
		public virtual void Remove(object idToBeRemoved) {
			Data.Remove(idToBeRemoved);
		}
		/// <summary>
		/// Remove all elements in the list.
		/// </summary>
		public virtual void Clear() {
			Data.Clear();
		}

		/// <summary>
		/// Update will resynchronize the control with what is known about the id in question.
		/// </summary>
		public virtual void Update(object id) {
			Data.Update(id);
		}
		#region IFilledDataControl members

		public virtual bool SuspendValueMembershipCheck {
			set {
				// Turning the check back on resyncs only when the value changed while suspended.
				// The pending flag is cleared on every change of the setting.
				if (pSuspendValueMembershipCheck != value) {
					pSuspendValueMembershipCheck = value;
					if (!value && pValueChangedWhileSuspended)
						ResyncValue();
					pValueChangedWhileSuspended = false;
				}
			}
			get { return pSuspendValueMembershipCheck; }
		}
		protected void ResyncValue() {
			object prev = pValue;
			object prevStatus = pValueStatus;
			SetListFromValue(pValue);
			SetValueAndStatus();
			// Notify is raised only when the value or its status actually changed after resyncing
			// with the list.
			if (pValueStatus != prevStatus || !TypeInfo.GenericEquals(pValue, prev)) {
				if (!pSuppressNotification && Notify != null)
                    Notify();
            }
		}
		/// <summary>
		/// SuppressNotification allows the notify event to be prevented from triggering from changes in value or error status of the control.
		/// This is useful when the <see cref="ListBox"/> is not in a steady state (e.g. when it is being loaded with values).
		/// </summary>
		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set {
				pSuppressNotification = value; 
			}
		}
		public event ControlNotification Notify;

		public TypeInfo.TypeInfo TypeInfo {
			get { return pTypeInfo; }
		}

		public object Value {
			get {
				// Reading Value throws the stored status exception while the value is invalid.
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// While suspended, the list is not updated. The value and its membership status
				// are stored and the list is resynced once checking resumes.
				if (SuspendValueMembershipCheck) {
					// While membership checking is suspended, just record the value and its status.
					pValue = value;
					pValueChangedWhileSuspended = true;
					pValueStatus = TypeInfo.CheckMembership(value);
					if (!SuppressNotification && Notify!=null)
						Notify();
				}
				else {
					SetListFromValue(value);
					HandleListChanged();
				}
			}
		}

		protected void SetListFromValue(object val) {
			// The value is snapped to the closest legal value of the type before the list is set.
			val = pTypeInfo.ClosestValueTo(val);
			bool prevInSetValue = InSetValue;
			try {
				// InSetValue stops the selection-change callbacks from re-reading the value while
				// it is being applied. Saving and restoring the flag supports nested calls.
				InSetValue = true;
				PossiblyNotifyingSetListFromValue(val);
			}
			finally {
				InSetValue = prevInSetValue;
			}
		}

		protected void HandleListChanged() {
			if (SuspendValueMembershipCheck) {
				pValueChangedWhileSuspended = true;
				return;
			}
			SetValueAndStatus();
			if (!pSuppressNotification && Notify != null)
				Notify();
		}
		private void SetValueAndStatus() {
			pValue = GetUnderlyingListValue();
			pValueStatus = GetStatusForValue(pValue);
		}
		protected virtual System.Exception GetStatusForValue(object value) {
            return pTypeInfo.CheckMembership(value);
		}

		/// <summary>
		/// This is called when our list selection changes.
		/// </summary>
		protected void OnListValueChanged() {
			if (!InSetValue)
				HandleListChanged();
		}
		public Exception ValueWarning {
			get {
				// A bad status is thrown here rather than returned, so a non-null warning is never
				// returned.
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		public Exception ValueStatus {
			get { return pValueStatus; }
		}
		#endregion

		protected override Arrangeable CreateArranger() {
			return new ListArranger(this);
		}
		/// <summary>
		/// Represents the minimum number of lines of data that should be displayed. This will only be smaller if the control is 
		/// contained in a dialog that won't make it fit.
		/// Defaults to 2.
		/// </summary>
		public uint MinLineCount {
			set {
				((ListEngine)((ListArranger)Arranger).Engine).MinLineCount = value;
			}
		}
		/// <summary>
		/// Represents the number of lines of data that should ideally be displayed in the component.
		/// Defaults value is 10 lines.
		/// </summary>
		public uint PreferredLineCount {
			set {
				((ListEngine)((ListArranger)Arranger).Engine).PreferredLineCount = value;
			}
		}
		/// <summary>
		/// Represents the number of lines of data that can ideally be displayed in the component in the case where there is lots of room.
		/// Defaults value is UInt32.MaxValue lines i.e. unlimited growth up to the parent constraints.
		/// 
		/// </summary>
		public uint MaxLineCount {
			set {
				((ListEngine)((ListArranger)Arranger).Engine).MaxLineCount = value;
			}
		}

		protected override string WhichFontStyle { [return: Invariant] get { return "Data"; } }
		public override string StyleFacet { [return: Invariant] get { return "ListBox.Control"; } }

		#region Hierarchical column support

		public event TreeShowChangeHandler TreeShowOpen;
		public event TreeShowChangeHandler TreeShowClose;
		protected virtual void OnTreeShowOpen(TreeShowChangeEventArgs ea) {
			if (TreeShowOpen != null)
				TreeShowOpen(this, ea);
		}
		protected virtual void OnTreeShowClose(TreeShowChangeEventArgs ea) {
			if (TreeShowClose != null)
				TreeShowClose(this, ea);
		}

		/// <summary>
		/// Return the index of the item you want to start search for characters typed after from, or -1 if none.
		/// </summary>
		protected virtual int GetSearchOrigin() { return GetUpTreeOrigin(); }
		/// <summary>
		/// The specified row is the one that matches. Cause it to be selected.
		/// </summary>
		protected virtual void SetSearchDestination(int index) { SetUpTreeDestination(index); }

		/// <summary>
		/// For all rows added later: RowFontIndex specifies which font in the FontList
		/// applies, or -1 for the default font
		/// </summary>
		public int RowFontIndex {
			set {
				Data.RowFontIndex = value;
			}
		}
		/// <summary>
		/// For all rows added later: RowForeColor specifies a text foreground color that overrides the default.
		/// </summary>
		public Color RowForeColor {
			set {
				Data.RowForeColor = value;
			}
		}
		/// <summary>
		/// For all Rows added later: RowBackColor specifies a text Background color that overrides the default.
		/// </summary>
		public Color RowBackColor {
			set {
				Data.RowBackColor = value;
			}
		}

		/// <summary>
		/// For all Rows added later: RowExtraDepth specifies how many boxes wide the hierarchy display for this row during normal hierarchy display.
		/// Really the row "starts" at that many boxes after column 0.
		/// </summary>
		public int RowExtraDepth {
			set { Data.RowExtraDepth = value; }
		}

		/// <summary>
		/// For all Rows added later: RowBars specifies the hierarchy display for this Row.
		/// </summary>
		public BitArray RowBars {
			set { Data.RowBars=value; }
		}

		/// <summary>
		/// For all Rows added later: RowGlyph is how the last element is displayed; default is no element.
		/// </summary>
		public TreeChildVisibility RowGlyph {
			set { Data.RowGlyph= value; }
		}
		/// <summary>
		/// RowEnabler allows for tip/error/warning display on the current row
		/// </summary>
		public IDisablerProperties RowEnabler {
			set {
				((ListData.Row)Data.CurrentRow).Enabler= value;
			}
		}
		/// <summary>
		/// RowContextMenuContributor specifies a context menu to appear on the current row.
		/// </summary>
		public IContextMenuContributor RowContextMenuContributor {
			set {
				((ListData.Row)Data.CurrentRow).ContextMenuContributor= value;
			}
		}

		/// <summary>
		/// For the rows added later: RowImageIndex specifies what picture in the ImageList to show, or something negative for none.
		/// </summary>
		public int RowImageIndex {
			set {
				Data.RowImageIndex = value;
			}
		}

		public bool TidyFirstLevelNodes {
			set {
				Data.TidyFirstLevelNodes=value;
			}
		}
		private bool pMixedRowHeights = false;
		public bool MixedRowHeights {
			get {
				return pMixedRowHeights;
			}
			set {
				pMixedRowHeights = value;
				List.MixedRowHeights = value;
			}
		}

		/// <summary>
		/// Set ImageList shared among Rows.
		/// Image indexes in each row specify whether a picture should appear in the column, as set by RowImageIndex.
		/// </summary>
		public System.Windows.Forms.ImageList ImageList {
			set { Data.ImageList=value; }
		}
		/// <summary>
		/// Set the FontList that is appropriate for RowFontIndex. The default font is not part of this list.
		/// </summary>
		public Font[] FontList {
			set { Data.FontList=value; }
		}

		/// <summary>
		/// Represents the preferred count of boxes (images or bars) displayed in the ListBox.
		/// </summary>
		public uint PreferredDepth {
			set { Data.PreferredDepth = value; }
		}
		/// <summary>
		/// Represents the maximum count of boxes (images or bars) displayed in the ListBox.
		/// </summary>
		public uint MaximumDepth {
			set { Data.MaximumDepth = value; }
		}
		/// <summary>
		/// Represents the minimum count of boxes (images or bars) displayed in the ListBox.
		/// </summary>
		public uint MinimumDepth {
			set { Data.MinimumDepth = value; }
		}
		#endregion
		#region Sortable Column support
		public SortSpecification[] SortKey {
			get {
				return pSortKey;
			}
			set {
				pSortKey = value;
				try {
					// The header's change callback is switched off so that the header columns
					// placed in the header key are not converted back to list columns over
					// pSortKey.
					ConvertChangedHeaderSortKey = false; // prevent updates while reseting
					if (pSortKey == null)
						Header.SortKey = null;
					else {
						// Only the clone is converted to header columns, so pSortKey keeps its
						// list columns. If the elements are classes, the clone shares them, so
						// changing Column would also change the caller's array.
						SortSpecification[] SortKeyCopy = (SortSpecification[])pSortKey.Clone();
						for (int i = SortKeyCopy.Length; --i >= 0;) {
							SortKeyCopy[i].Column = Header.HeaderColumnFromListColumn((ListData.Column)SortKeyCopy[i].Column);
						}
						Header.SortKey = SortKeyCopy;
					}
				}
				finally {
					ConvertChangedHeaderSortKey = true;
				}
			}
		}
		#region Event ISortSpecifyingControl.SortKeyChanged
		public event ControlNotification SortKeyChanged;
		#endregion Event ISortSpecifyingControl.SortKeyChanged
		/// <summary>
		/// Called when the header's sort key changes; converts it to list columns and notifies.
		/// </summary>
		protected virtual void OnSortKeyChanged() {
			// Conversion is skipped while SortKey is being set from this control, but
			// SortKeyChanged is still raised.
			if (ConvertChangedHeaderSortKey) {
				if (Header.SortKey == null)
					pSortKey = null;
				else {
					pSortKey = (SortSpecification[])Header.SortKey.Clone();
					for (int i = pSortKey.Length; --i >= 0;) {
						pSortKey[i].Column = ((ListData)Data).ListColumnFromHeaderColumn((Header.Column)pSortKey[i].Column);
					}
				}
			}
			if (SortKeyChanged != null)
				SortKeyChanged();
		}
		#endregion
		#region IPositionDependentTipProvider Members

		public IDisablerProperties CheckSubTip(ref System.Drawing.Point relPoint) {
			relPoint = List.PointToClient(PointToScreen(relPoint));

			int rowPart;
			ListData.Row r = List.HitTest(ref relPoint, out rowPart);
			if (rowPart == ListData.Row.RowPartRow)
				return r.Enabler;
			return null;
		}

		#endregion
		#region Multi-select list commands

		/// <summary>
		/// This is a GUI by convention for the main ListBox command menu.
		/// Add a command to add the row corresponding to the current context to the selection (note, not a toggle).
		/// Add a command to select only the row corresponding to the current context.
		/// </summary>
		protected void AddUnselectedRowCommandsForMultiSelectList(ListData.Row row, Menu.MenuItemCollection menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Add to selection"), new CallDelegateCommand(KB.K("Add this list item to the selected items"), delegate { List.SetSelected(row.Index, true); })));
			menuitems.Add(new CommandMenuItem(KB.K("Select"), new CallDelegateCommand(KB.K("Select only this list item"), delegate {
																										List.SelectedItems.Clear();
																										List.SetSelected(row.Index, true);
																									})));
			AddGlobalCommandsForMultiSelectList(menuitems);
		}
		/// <summary>
		/// This is a GUI by convention for the main ListBox command menu.
		/// Add a command to remove the current row from the selection.
		/// </summary>
		protected void AddSelectedRowCommandsForMultiSelectList(ListData.Row row, Menu.MenuItemCollection menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Deselect"), new CallDelegateCommand(KB.K("Remove this list item from the selected items"), delegate { List.SetSelected(row.Index, false); })));
			AddGlobalCommandsForMultiSelectList(menuitems);
		}

		/// <summary>
		/// This is a GUI by convention for the main ListBox command menu.
		/// This adds the selection oriented commands that are always applicable no matter what the row.
		/// </summary>
		protected void AddSelectionCommandsForMultiSelectList(Menu.MenuItemCollection menuitems) {
			AddGlobalCommandsForMultiSelectList(menuitems);
		}
		private void AddGlobalCommandsForMultiSelectList(Menu.MenuItemCollection menuitems) {
			// Clearing the SelectedItems collection empties the selection.
			menuitems.Add(new CommandMenuItem(KB.K("Clear selection"), new CallDelegateCommand(KB.K("Clear the list selection"), delegate { List.SelectedItems.Clear(); })));	// Looks odd, but it works
			menuitems.Add(new CommandMenuItem(KB.K("Select all"), new CallDelegateCommand(KB.K("Select all list items"), delegate {
					// Every row is selected, counting down from the last one.
					for (int i = Data.Count; --i >= 0; )
						List.SetSelected(i, true);
				})));
			menuitems.Add(new CommandMenuItem(KB.K("Invert selection"), new CallDelegateCommand(KB.K("Select only the list items not currently selected"), delegate {
					// Each row's selection is flipped, so selected rows become unselected and the
					// rest become selected.
					for (int i = Data.Count; --i >= 0; )
						List.SetSelected(i, !List.GetSelected(i));
				})));
		}
		#endregion

		#region List Data
		public class ListData : Dalsavik.Libraries.XAF.UI.MSWindows.ListData {
			public ListData(TypeInfo.TypeInfo tinfo, ListBox owner)
				: base(tinfo, owner, false) {
			}
			public class Row : Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row {
				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
				internal override System.Drawing.Color ForeColor {
					get {
						if (Enabler != null && !Enabler.Enabled)
							return Color.Gray;
						return base.ForeColor;
					}
					set {
						base.ForeColor = value;
					}
				}
				protected override void Invalidate(uint left, uint right) {
					// The redraw is skipped when the handle does not exist yet or the span is
					// empty.
					if (!((ListData)Rows).OwnerList.List.IsHandleCreated || right <= left)
						return;
					Rectangle r = ((ListData)Rows).OwnerList.List.GetItemRectangle(Index);
					uint r2 = (uint)r.Right;
					// The span is clipped to the right edge of the item, and nothing is done when
					// the row has no height or the span becomes empty.
					if (right >= r2)
						right = r2;
					if (r.Height == 0 || left >= right)
						return;
					r.X = (int)left;
					r.Width = (int)(right - left);
					((ListData)Rows).OwnerList.List.Invalidate(r);
				}
			}

			// This column has the ability to allow for keystroke searching.
			// Also, the header has the ability to be resized by the user.
			public class Column : Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Column {
				protected Column(ListData rows, TypeFormatter tf, Header.Column columnHeader)
					: base(rows, tf) {
					ColumnHeader = columnHeader;

				}
				internal static Column NewColumn(ListData rows, TypeFormatter tf, Header.Column columnHeader) {
					return new Column(rows, tf, columnHeader);
				}

				#region keystroke searching
				/// <summary>
				/// Should we search on this column? Base class property returns true.
				/// </summary>
				public virtual bool TextSearchEnabled {
					get {
						return true;
					}
				}
				/// <summary>
				/// Should this list item (which matched s up to s.Length) be selected. Case insensitive compare
				/// is the behaviour in the base class.
				/// </summary>
				/// <returns></returns>
				public virtual bool TextSearchMatches(Row row, string s) {
					string formattedValue = DisplayText(row.Cells[Index]);
					// A search string longer than the cell text can never match. The check also
					// keeps the substring compare from running past the end of the cell text.
					if (s.Length > formattedValue.Length)
						return false;
					return 0 == String.Compare(s, 0, formattedValue, 0, s.Length, true);
				}
				#endregion
				#region Column Visibility Support
				/* This must match its Header.Column counterpart */
				public override bool Visible {
					get { return base.Visible; }
					set {
						if (base.Visible != value) {
							base.Visible = value;
							if (ColumnHeader != null)
								ColumnHeader.Visible = value;
							((ListData)Owner).AssignHungryColumn();
						}
					}
				}
				#endregion
			}
			/// <summary>
			/// With the information in its arguments build a new Column and
			/// return it.
			/// </summary>
			public Column AddColumn(TypeFormatter tf, Header.Column columnHeader) {
				Column col = Column.NewColumn(this, tf, columnHeader);
				AssignHungryColumn();
				return col;
			}

			private ListBox OwnerList { get { return (ListBox)OwnerControl; } }
			/// <summary>
			/// Only the last visible column has infinite horizontal growth, so it takes up extra
			/// width. Hidden columns are skipped.
			/// </summary>
			void AssignHungryColumn() {
				if (OwnerList.LastColumnInfiniteGrowth) {
					// Ignore non-visible columns for horizontal sizing. They're no good to us.
					Column lastVisible = null;
					// The loop scans from the right and stops at the first visible column.
					for (int i = Columns.Count; --i >= 0 && lastVisible==null; ) {
						if (Columns[i].Visible)
							lastVisible = (Column)Columns[i];
					}
					if (lastVisible != null && !lastVisible.HorizontalInfiniteGrowth) {
						foreach (Column c in Columns)
							c.HorizontalInfiniteGrowth = false;
						lastVisible.HorizontalInfiniteGrowth = true;
					}
				}
			}

			protected override void RemoveAt(object id, int index) {
				base.RemoveAt(id, index);
				// The caret index is read before the item is removed so it can be shifted to keep
				// pointing at the same row.
				int caretIndex = (int)WinUser.SendMessage(OwnerList.List.Handle, LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero);
				OwnerList.List.Items.RemoveAt(index);
				// When the removed row is at or above the caret, the caret moves up by one.
				// Removing row 0 while the caret is at 0 gives -1.
				if (index <= caretIndex)
					caretIndex--;
				WinUser.SendMessage(OwnerList.List.Handle, LB_SETCARETINDEX, new IntPtr(caretIndex), IntPtr.Zero);
			}

			protected override void Reposition(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row row, int newIndex) {
				// We are going to likely change the selection state and caret index of the list by moving the item around,
				// so we save what they are and restore them to favor the data members and not what results from our call
				// to base(). I.e. we will preserve the status even though we are using two methods that affect the contents
				// of our owning HelperList.
				int prev = row.Index;
				bool wasSelected = OwnerList.List.GetSelected(prev);
				// The caret is read before the item is removed. Removing and reinserting the row
				// shifts every later index, so the caret has to be recomputed against the final
				// layout.
				int start = (int)WinUser.SendMessage(OwnerList.List.Handle, LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero);
				// If the moved row held the caret, the caret follows the row to its new index
				// instead of staying at a shifted position.
				bool preserveTop = (prev == start);
				int shiftStart = start;
				OwnerList.List.Items.RemoveAt(prev);
				// Removing an item at or above the caret moves the caret up by one.
				if (prev <= shiftStart)
					shiftStart--;
				base.Reposition(row, newIndex);
				// The base call decides the final index, which may differ from the index that was
				// requested.
				newIndex = row.Index;
				OwnerList.List.Items.Insert(newIndex, row);
				if (preserveTop)
					shiftStart = newIndex;
				else if (newIndex <= shiftStart)
					shiftStart++;
				if (wasSelected)	// indexes change meaning when you remove/add items to the list, so reinstate selection flag using the new index
					OwnerList.List.SetSelected(newIndex, true);
				// LB_SETCARETINDEX is sent only when the caret position actually changed.
				if (shiftStart != start)
					WinUser.SendMessage(OwnerList.List.Handle, LB_SETCARETINDEX, new IntPtr(shiftStart), IntPtr.Zero);
			}
			protected override Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row CreateRow(object id) {
				return new Row(id, this, Columns.Count);
			}

			protected override void AddNewRowAtPosition(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				OwnerList.List.Items.Insert(newIndex, r);
			}

			#region Specific to ListBox "data" resetting

			public override void Clear() {
				base.Clear();
				// Clear the list
				OwnerList.List.Items.Clear();
			}
			#endregion

			protected override bool MixedRowHeights {
				get {
					return OwnerList.MixedRowHeights;
				}
			}

			internal Column ListColumnFromHeaderColumn(Header.Column col) {
				return (Column)Columns[col.Index];
			}

			public Column FindKeystrokeSearchColumn() {
				for (int i = 0; i < Columns.Count; i++)
					if (((Column)Columns[i]).TextSearchEnabled)
						return (Column)Columns[i];
				return null;
			}

			protected override void Invalidate(Dalsavik.Libraries.XAF.UI.Arranger.Position left, Dalsavik.Libraries.XAF.UI.Arranger.Position right) {
				if (!OwnerList.List.IsHandleCreated || right <= left)
					return;
				Rectangle r = OwnerList.List.ClientRectangle;
				Dalsavik.Libraries.XAF.UI.Arranger.Position fl = Dalsavik.Libraries.XAF.UI.Arranger.Position.FromRight(r);
				if (right >= fl)
					right = fl;
				if (left >= right)
					return;
				r.X = (int)left;
				r.Width = (int)(right - left);
				OwnerList.List.Invalidate(r);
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
				BorderStyle = BorderStyle.None;
			}
			protected override Control.ControlCollection CreateControlsInstance() {
				return new EmptyControlCollection(this);
			}
			#region class InnerHeaderArranger
			private class InnerHeaderArranger : MSWindowsHelper {
				public InnerHeaderArranger(InnerHeader owner)
					: base(owner) {
				}
				protected override ArrangerInformation CalculateArrangerInformation() {
					return new ArrangerInformation(Size.Empty, Size.Empty, new Size(Int32.MaxValue, Int32.MaxValue));
				}
			}
			#endregion
			protected override void AddCreatedColumn(Column col) {
				Columns.Add(col);
			}

			protected override void HonourStyle(Dalsavik.Libraries.Style.IFacet netFacet) {
				base.HonourStyle(netFacet);
				this.BorderStyle = System.Windows.Forms.BorderStyle.None;
			}

			public override string StyleFacet {
				get {
					return ((ListBox)Parent).StyleFacet;
				}
			}

			protected override Arrangeable CreateArranger() {
				return new InnerHeaderArranger(this);
			}

			protected override void OnSortKeyChanged() {
				base.OnSortKeyChanged();
				((ListBox)Parent).OnSortKeyChanged();
			}

			#region Resizing Column Support
			protected override void OnStartTracking(Header.StartTrackingEventArgs eventArgs) {
				base.OnStartTracking(eventArgs);
				((ListEngine)((ArrangingContainer)((ListBox)Parent).Arranger).Engine).SplitterColumnArranger.StartTracking(HwndColumns[eventArgs.ColumnIndex].Index);
			}
			
			protected override void OnTracking(Header.TrackingEventArgs eventArgs) {
				base.OnTracking(eventArgs);
				int x = 0;
				// The widths of the columns up to and including the tracked column are added up,
				// so the value passed on is the offset from that column's right edge.
				for (int i = eventArgs.ColumnIndex; i >= 0; i--) {
					x += (int)HwndColumns[i].Width;
				}
				((ListEngine)((ArrangingContainer)((ListBox)Parent).Arranger).Engine).SplitterColumnArranger.Tracking(eventArgs.X - x);
			}
			
			protected override void OnEndTracking(Header.EndTrackingEventArgs eventArgs) {
				base.OnEndTracking(eventArgs);
				((ListEngine)((ArrangingContainer)((ListBox)Parent).Arranger).Engine).SplitterColumnArranger.EndTracking(eventArgs.Cancelled);
			}
			#endregion
			internal Header.Column HeaderColumnFromListColumn(ListBox.ListData.Column col) {
				return (Header.Column)Columns[col.Index];
			}

		}
		#endregion // InnerHeader
		/// <summary>
		/// The inner list control that displays the rows.
		/// </summary>
		protected partial class HelperList : System.Windows.Forms.ListBox, IArrangeableProvider {
			public HelperList(ListBox owner) {
				LastSearchCharTime = DateTime.MinValue;
				SearchTimeout = new TimeSpan(0, 0, 1);
				Owner = owner;
				IntegralHeight = false;
				BorderStyle = System.Windows.Forms.BorderStyle.None;
				DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			}

			internal void SetSelectable(bool sel) {
				SetStyle(System.Windows.Forms.ControlStyles.Selectable, sel);
			}
			internal bool MixedRowHeights {
				set {
					if (value)
						DrawMode = DrawMode.OwnerDrawVariable;
					else
						DrawMode = DrawMode.OwnerDrawFixed;
				}
			}
			protected override void OnDrawItem(DrawItemEventArgs e) {
				// e.Index is -1 when the list is drawing its empty area.
				if (e.Index >= 0)	// This event is given both for drawing an "empty" row and a regular row.
					((ListData)Owner.Data).DrawRow(e.Bounds, e.Graphics, e.Index, e.State);
			}
			protected override void OnMeasureItem(MeasureItemEventArgs e) {
				e.ItemHeight = ((ListData)Owner.Data).MeasureRow(e.Index, e.Graphics);
			}
			public override int ItemHeight {
				get {
					using (Graphics graphics = Control.CreateGraphicsForMetrics(this))
						return ((ListData)Owner.Data).MeasureAnyRow(graphics);
				}
				// This rejection is OK because we set via the OnMeasureItem call.
				set {
					// The height comes from MeasureAnyRow and OnMeasureItem, so setting it is
					// refused.
					throw new GeneralException(KB.K("Do not try to set ItemHeight"));
				}
			}

			// These methods pass WM_LBUTTONDBLCLK and WM_LBUTTONDOWN to us in WndProc.
			private void WmLButtonDblClk(ref System.Windows.Forms.Message m) {
				Point pt = new Point((int)m.LParam);
				int rowPart;
				ListData.Row r = HitTest(ref pt, out rowPart);
				if (rowPart >= 0) {
					// A double-click on a tree bar closes the ancestor at that depth. Bars are
					// numbered from the row outward, so rowPart is converted to a depth counted
					// from the root.
					Owner.OnTreeShowClose(new TreeShowChangeEventArgs(r.Id, r.Bars.Count - rowPart - 1));
				}
				else {
					// Only a double-click on the row body or the blank area runs the DoubleClick
					// command, and only when that command is enabled.
					if (rowPart == ListData.Row.RowPartBlank || rowPart == ListData.Row.RowPartRow) {
						if (Owner.DoubleClick!=null && Owner.DoubleClick.Enabled)
							Command.InvokeCommandWithErrorDisplay(Owner.DoubleClick);
					}
				}
			}
			private void WmLButtonDown(ref System.Windows.Forms.Message m) {
				Point pt = new Point((int)m.LParam);
				int rowPart;
				ListData.Row r = HitTest(ref pt, out rowPart);
				if (rowPart == ListData.Row.RowPartGlyph) {
					if (r.Glyph == TreeChildVisibility.Closed) {
						Owner.OnTreeShowOpen(new TreeShowChangeEventArgs(r.Id));
						return;
					}
					else if (r.Glyph == TreeChildVisibility.Open) {
						Owner.OnTreeShowClose(new TreeShowChangeEventArgs(r.Id));
						return;
					}
				}
				else {
					if (rowPart == ListData.Row.RowPartRow || rowPart == ListData.Row.RowPartBlank) {
						base.WndProc(ref m);
						return;
					}
					else if (rowPart == ListData.Row.RowPartCheck) {
						switch (r.CheckState) {
							case ListData.Row.CheckStateValue.Checked: r.CheckState = ListData.Row.CheckStateValue.Unchecked; break;
							case ListData.Row.CheckStateValue.Unchecked:
							case ListData.Row.CheckStateValue.Indeterminate:
								r.CheckState = ListData.Row.CheckStateValue.Checked; break;
						}
						return;
					}
					// Clicks on parts other than the row, blank area, glyph or check box are
					// passed to the base with UserMouse set only for the duration of this call.
					SetStyle(ControlStyles.UserMouse, true);
					base.WndProc(ref m);
					SetStyle(ControlStyles.UserMouse, false);
				}
			}

			/// <summary>
			/// Return the row the specified point hit on, with the point made relative to that row.
			/// Return the specific part hit in rowPart.
			/// </summary>
			public ListData.Row HitTest(ref Point pt, out int rowPart) {
				int rw = (int)WinUser.SendMessage(Handle, LB_ITEMFROMPOINT, WinUser.zeroIntPtr, new IntPtr(WinUser.POINT.ToLParam(pt)));
				// LB_ITEMFROMPOINT may return an index beyond the rows, so the result is
				// range-checked before Data is indexed.
				if (rw >= 0 && rw < Owner.Data.Count) {
					// Make pt relative to the item location.
					// Ignore the below "no-data" flag.
					pt = pt - new Size(GetItemRectangle(rw & 0xffff).Location);
					ListData.Row r = (ListData.Row)Owner.Data[rw];
					rowPart = r.TreeHitTest(pt);
					return r;
				}
				rowPart = ListData.Row.RowPartEmptyListBlank;
				return null;
			}
			#region Key Stroke Searching Support
			/// <summary>
			/// Handles tree opening, closing and navigation keys, deselection of the caret item
			/// and Ctrl-A selection of all items; other keys go to the base class.
			/// </summary>
			/// <param name="e"></param>
			protected override void OnKeyDown(KeyEventArgs e) {
				switch (e.KeyCode) {
					case System.Windows.Forms.Keys.Subtract:
					case System.Windows.Forms.Keys.Add:
					case System.Windows.Forms.Keys.Back: {
							int init = Owner.GetUpTreeOrigin();
							if (init < 0 || init >= Owner.Data.Count)
								break;
							ListData.Row r = (ListData.Row)Owner.Data[init];
							// Rows with no bars are at the top level, so the tree keys do nothing
							// on them.
							int cnt = r.Bars == null ? 0 : r.Bars.Count;
							if (cnt <= 0)
								break;
							switch (e.KeyCode) {
								case Keys.Add:
									if (r.Glyph != TreeChildVisibility.Closed)
										break;
									Owner.OnTreeShowOpen(new TreeShowChangeEventArgs(r.Id));
									break;
								case Keys.Subtract:
									if (r.Glyph != TreeChildVisibility.Open)
										break;
									Owner.OnTreeShowClose(new TreeShowChangeEventArgs(r.Id));
									break;
								case Keys.Back:
									// Data[i] can have less Bars/Count when we fall through.
									while (--init >= 0) {
										r = (ListData.Row)Owner.Data[init];
										if (cnt > (r.Bars == null ? 0 : r.Bars.Count)) {
											Owner.SetUpTreeDestination(init);
											break;
										}
									}
									break;
							}
							   break;
						}
					case System.Windows.Forms.Keys.Delete: {
							// Removing the selection with Delete is allowed only when the type
							// accepts null, because an empty selection gives a null value.
							if (Owner.TypeInfo.AllowNull) {
								// Deselect the item at the caret.
								int item = (int)WinUser.SendMessage(Handle, LB_GETCARETINDEX, WinUser.zeroIntPtr, WinUser.zeroIntPtr);
								if (item >= 0 && item < Owner.Data.Count) {
									SelectedIndices.Remove(item);
								}
							}
							break;
						}
					case System.Windows.Forms.Keys.A: {
							if (SelectionMode == SelectionMode.MultiExtended || SelectionMode == SelectionMode.MultiSimple) {
								if (e.Control) {
									// See http://support.microsoft.com/default.aspx?scid=kb;en-us;Q138214 for the MSDN discussion of this.
									// We have to cause select all with a Ctrl-A to happen ourselves.
									SendMessage(LB_SETSEL, WinUser.oneIntPtr, (IntPtr)(-1));
									// We have to fake causing selection changed to occur so listeners hear about it.
									Message m = new Message();
									// The notification code goes in the high word of wParam, as in
									// a WM_COMMAND message.
									m.WParam = WinUser.MAKEWPARAM(0, LBN_SELCHANGE);
									WmReflectCommand(ref m);
									break;
								}
							}
							base.OnKeyDown(e);
							return;
						}
					// Unhandled keys return early so that SuppressKeyPress is not set and
					// OnKeyPress still receives the characters used for search.
					default: {
							base.OnKeyDown(e);
							// We return here to absolutely prevent the e.Handled = true processing below.
							return;
						}
				}
				// Keys handled here are also suppressed so that they do not start a character
				// search.
				e.SuppressKeyPress = true;
				e.Handled = true;
			}

			private IntPtr SendMessage(int msg, IntPtr wParam, IntPtr lParam) {
				return (IntPtr)WinUser.SendMessage(Handle, msg, wParam, lParam);
			}

			protected override void OnKeyPress(KeyPressEventArgs e) {
				if (!Char.IsControl(e.KeyChar)) {
					DateTime now = DateTime.Now;
					if (SearchString == null)
						SearchString = new List<char>();
					else if (now - LastSearchCharTime > SearchTimeout) {
						SearchString.Clear();
						LastSearchFailed = false;		// Already searched through all the data unsuccessully? too bad start new search that may succeed.
					}
					LastSearchCharTime = now;
					// Avoid beeping again when a previous search string already failed to match.
					if (!LastSearchFailed) {
						// The first sort column is searched when it allows text search, so typing
						// follows the visible ordering. Otherwise the first searchable column is
						// used, and when there is none FindString returns -1.
						ListData.Column filterColumn = Owner.SortKey != null && Owner.SortKey.Length>0 && ((ListData.Column)Owner.SortKey[0].Column).TextSearchEnabled ? (ListData.Column)Owner.SortKey[0].Column : Owner.Data.FindKeystrokeSearchColumn();
						SearchString.Add(e.KeyChar);
						string s = new String(SearchString.ToArray());
						// A single character always advances past the current row. A longer string
						// first tests the current row, so extending the string keeps the selection
						// on that row while it still matches.
						bool testCurrentFirst = SearchString.Count > 1;
						int origin = Owner.GetSearchOrigin();
						ListData.Row originRow = (origin >= 0 ? (ListData.Row)Owner.Data[origin] : null);
						// Special case: If we are in the same control, and we only have two characters,
						// where they are the same, and the current line matches the search for one character,
						// it means you want to advance repeatedly by the one character.
						if (SearchString.Count == 2 && SearchString[0] == SearchString[1]) {
							if (originRow == null || originRow.Enabler!=null && !originRow.Enabler.Enabled || !filterColumn.TextSearchMatches(originRow, s)) {
								SearchString.RemoveAt(1);
								s = new String(SearchString.ToArray());
								testCurrentFirst = false;
							}
						}
						origin = FindString(origin, filterColumn, s, testCurrentFirst);
						if (origin >= 0)
							Owner.SetSearchDestination(origin);
						else {
							System.Media.SystemSounds.Beep.Play();
							LastSearchFailed = true;
						}
					}
					e.Handled = true;
					return;
				}
				base.OnKeyPress(e);
			}

			/// <summary>
			/// This is the basic routine that determines matching strings.
			/// Note testCurrentFirst means that we try current position match before advancing. When this
			/// is set to true the currently positioned row will be tested for s first.
			/// </summary>
			private int FindString(int startIndex, ListData.Column searchColumn, string s, bool testCurrentFirst) {
				if (searchColumn == null || Owner.Data.Count == 0)
					return -1;
				// -1 means start at beginning.
				if (startIndex < 0)
					startIndex = -1;
				else if (testCurrentFirst)
					startIndex--;	// Correct for the following autoincrement
				int i = startIndex;
				do {
					// When the search started from -1 it scans each row once and stops at the end.
					// Otherwise it wraps to row 0 and stops on returning to startIndex.
					if (++i >= Owner.Data.Count) {
						if (startIndex == -1)
							break;	// Normal loop exit
						// Wrap back to start of list being viewed
						i = 0;
					}

					ListData.Row r = (ListData.Row)Owner.Data[i];
					// Disabled rows are never chosen by keystroke search.
					if (r.Enabler == null || r.Enabler.Enabled) {
						if (searchColumn.TextSearchMatches(r, s))
							return i;
					}
				} while (i != startIndex);

				return -1;
			}

			#endregion //Key Stroke Searching Support

			protected override void WndProc(ref System.Windows.Forms.Message m) {
				switch (m.Msg) {
					case WM_LBUTTONDOWN: WmLButtonDown(ref m); break;
					case WM_LBUTTONDBLCLK: WmLButtonDblClk(ref m); break;
					case WM_LBUTTONUP: {
							// The previous flag value is restored so that nested button-up
							// handling leaves it as it was.
							bool prev = InLButtonUpProcessing;
							try {
								InLButtonUpProcessing = true;
								base.WndProc(ref m);
							}
							finally {
								InLButtonUpProcessing = prev;
							}
							break;
						}
					default: base.WndProc(ref m); break;
				}
			}
			protected override void OnSelectedIndexChanged(EventArgs e) {
				base.OnSelectedIndexChanged(e);
				// When nothing is selected, the queue step currently notifies at once, so
				// listeners hear about empty selections too.
				if (SelectedIndices.Count == 0)
					QueueZeroSelectionCountNotify(e);
				else {
					CancelZeroSelectionCountNotify();
					if (SelectedIndexTrulyChanged != null)
						SelectedIndexTrulyChanged();
				}
			}
			#region Hide "changes in selection to none" issues: while we are arranging ourselves, sometimes the selection
			// becomes none when if it was one and will become one (on scrolling).
			private void QueueZeroSelectionCountNotify(EventArgs e) {
				SendZeroSelectionCountNotify(e);
			}
			private void CancelZeroSelectionCountNotify() {
			}
			private void SendZeroSelectionCountNotify(EventArgs e) {
				if (SelectedIndexTrulyChanged != null)
					SelectedIndexTrulyChanged();
			}
			#endregion
			#region Event HelperList.SelectedIndexTrulyChanged
			/*<summary>The message for control selection changed.</summary>
			<remarks>like SelectedIndexChanged, but without the bogus selection index -1 messages, which the base class selection index property does cause to be processed.</remarks> */
			public event ControlNotification SelectedIndexTrulyChanged;
			#endregion Event HelperList.SelectedIndexTrulyChanged
			public Arrangeable Arranger {
				get {
					if (arranger == null)
						arranger = new InnerListArranger(this);
					return arranger;
				}
			}
			private class InnerListArranger : MSWindowsHelper {
				public InnerListArranger(HelperList owner)
					: base(owner) {
				}
				protected override ArrangerInformation CalculateArrangerInformation() {
					return new ArrangerInformation(Size.Empty, Size.Empty, new Size(Int32.MaxValue, Int32.MaxValue));
				}
			}
		}
		#region Arranger internals
		internal class ListArranger : MSWindowsContainerHelper {
			public ListArranger(ListBox owner)
				: base(owner) {
				ListEngine eng = new ListEngine(this);
				// OK - so we know each element is one-dimensional, but we're making no assumptions here.
				eng.CreateRows(0, owner.Header == null ? 1 : 2, new JustifyingOneDimensionalArranger(
					new VirtualArrayJustificationsProvider(eng.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.ExtendBothWaysFromNear)));
				Engine = eng;
			}
			/// <summary>
			/// Extra width is reserved for the vertical scroll bar so that the columns do not get
			/// covered by it.
			/// </summary>
			protected override Size AdditionalSpace {
				get {
					// Leave room for the vertical scroll bar.
					return base.AdditionalSpace + new Size(SystemInformation.VerticalScrollBarWidth, 0);
				}
			}
			public void JustAddedInnerList() {
				((ListEngine)Engine).InnerListIndex = Children.Count - 1;
			}
			public void JustAddedHeader() {
				((ListEngine)Engine).HeaderIndex = Children.Count - 1;
			}
		}
		internal partial class ListEngine : MatrixLayoutArranger {
			public ListEngine(ArrangingContainer arrangedContainer)
				: base(arrangedContainer, true) {
				HeaderIndex = -1;
				pMinLineCount = 2u;
				pPreferredLineCount = 10u;
				pMaxLineCount = UInt32.MaxValue;
			}

			#region MinLineCount and MaxLineCount
			public uint MinLineCount {
				set {
					if (pMinLineCount == value)
						return;
					pMinLineCount = value;
					OnInfoChanged();
				}
			}
			public uint PreferredLineCount {
				set {
					if (pPreferredLineCount == value)
						return;
					pPreferredLineCount = value;
					OnInfoChanged();
				}
			}
			public uint MaxLineCount {
				set {
					if (pMaxLineCount == value)
						return;
					pMaxLineCount = value;
					OnInfoChanged();
				}
			}
			#endregion

			public override ArrangerInformation CalculateArrangerInformation() {
				MatrixArrangerInformation info = (MatrixArrangerInformation)base.CalculateArrangerInformation();
				// Scale the line height of the list row by the requested line counts.
				OneDimensionalArrangerInformation rowInfo = info.RowVerticalInfo[HeaderIndex < 0 ? 0 : 1];
				Distance LineHeight = rowInfo.Preferred;
				OneDimensionalArrangerInformation vertInfo = info.Vertical;
				// The base info already covers one list line, so each count adds (count - 1) more
				// line heights. For example, with a 16-pixel line and MinLineCount 2, the minimum
				// grows by 16; with PreferredLineCount 10, the preferred height grows by 144.
				vertInfo.Minimum += LineHeight * (pMinLineCount - 1);
				vertInfo.Preferred += LineHeight * (pPreferredLineCount - 1);
				// Maximum becomes infinite only when MaxLineCount is left at UInt32.MaxValue;
				// otherwise it grows by LineHeight per extra line, the same as minimum and
				// preferred.
				vertInfo.Maximum = pMaxLineCount == UInt32.MaxValue ? Distance.Infinity : vertInfo.Maximum + LineHeight * (pMaxLineCount - 1);
				info.Vertical = vertInfo;
				return info;
			}
			public override void ArrangeChildren() {
				Rectangle r = ((MSWindowsContainerHelper)ArrangedContainer).Control.ClientRectangle;
				// HeaderIndex stays -1 when no header was added. In that case the list takes the
				// whole client area.
				if (HeaderIndex >= 0) {
					MatrixArrangerInformation info = (MatrixArrangerInformation)((Arrangeable)ArrangedContainer).Info;
					Distance headHeight = info.RowVerticalInfo[0].Preferred;
					// Give the header the full width of the control.
					ArrangedContainer.SetChildPosition(HeaderIndex, Position.Zero, Position.Zero, Position.FromRight(r), Position.Zero + headHeight);
					// And the rest goes to the list below the header.
					r.Y += (int)headHeight;
					r.Height -= (int)headHeight;
				}
				// Give everything else all we have.
				ArrangedContainer.SetChildPosition(InnerListIndex, Position.Zero, Position.FromTop(r), Position.FromRight(r), Position.FromBottom(r));
				// Let our base engine resize all the kids with respect to the bounds we have given them
				// via the Row/Column managers.
				base.ArrangeChildren();
			}
		}

		#endregion // Arranger internals
	}
}
