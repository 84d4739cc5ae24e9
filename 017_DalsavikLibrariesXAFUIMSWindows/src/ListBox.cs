using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal abstract partial class ListBox : ContainerChildControl, IInputControl, IFocusControl, IControl, ITopLevelControl, Dalsavik.Libraries.Style.IStyledObject, IArrangeableProvider, IContainable, IBasicInputControl, IBasicDataControl, IDataControl, ITreeStructuredListComboControl, IListComboDataControl, IListComboControl, IFilledControl, IFilledDataControl, UIBorder, ISortSpecifyingControl, IPositionDependentTipProvider, UIForegroundColour, UISavedSetting {
		private JustifyingOneDimensionalArranger pColumnHorizontalArranger;
		/// <summary>
		/// Boolean indicating if the last ListColumn(regarding Index) when added is to have column growth infinity property.
		/// </summary>
		internal bool LastColumnInfiniteGrowth;
		protected HelperList List;
		private UIHeader Header;
		protected ListData Data;
		protected readonly bool ExcludeDisabledRowsFromValue;
		protected int BatchUpdateDepth;
		private bool pSuspendValueMembershipCheck;
		private bool pValueChangedWhileSuspended;
		private bool ListValueChangedWhileSuspended;
		private bool pSuppressNotification;
		private Dalsavik.Libraries.TypeInfo.TypeInfo pTypeInfo;
		private object pValue;
		private bool InSetValue;
		private System.Exception pValueStatus;
		private bool pMixedRowHeights;
		private SortKey<IListSortColumn>[] pSortKey;
		private bool ConvertChangedHeaderSortKey;

		/// <summary>
		/// The rows show in an inner WinForms list box, under a header when the list has one. The change disabler decides
		/// whether the user may change the selection.
		/// </summary>
		protected ListBox(Dalsavik.Libraries.TypeInfo.TypeInfo valueType, IDisablerProperties disabler, IDisablerProperties changeDisabler, bool hasHeaders, object initialValue, bool excludeDisabledRowsFromValue)
			: base(disabler) {
			pTypeInfo = valueType;
			pValue = initialValue;
			ExcludeDisabledRowsFromValue = excludeDisabledRowsFromValue;
			ConvertChangedHeaderSortKey = true;
			// The header must exist before the arranger is made, as the arranger reserves a matrix row for it.
			if (hasHeaders) {
				Header = new InnerHeader();
				Header.SortKeyChanged += HeaderSortKeyChanged;
				Header.StartTracking += HeaderStartTracking;
				Header.Tracking += HeaderTracking;
				Header.EndTracking += HeaderEndTracking;
			}
			List = new HelperList(this);
			Data = CreateListData();
			ListArranger arranger = (ListArranger)Arranger;
			if (Header != null)
				arranger.AddHeader(Header);
			arranger.AddInnerList(List);
			if (changeDisabler != null) {
				List.Enabled = changeDisabler.Enabled;
				changeDisabler.EnabledChanged += () => { List.Enabled = changeDisabler.Enabled; };
			}
		}
		protected abstract void PossiblyNotifyingSetListFromValue(object val);
		protected abstract object GetUnderlyingListValue();
		protected abstract int GetUpTreeOrigin();
		protected abstract void SetUpTreeDestination(int index);
		protected virtual ListData CreateListData() {
			return new ListData(TypeInfo, this);
		}
		/// <summary>
		/// Add a column formatted by tf, with a header column if the list has a header.
		/// </summary>
		public IListColumn AddColumn(TypeFormatter tf, Key caption = null, bool sortable = false) {
			ArrangingContainer container = (ArrangingContainer)Arranger;
			ListEngine engine = (ListEngine)container.Engine;
			int columnIndex = engine.ColumnCount;
			engine.CreateColumns(columnIndex, 1, ColumnHorizontalArranger);
			UIHeaderColumn headerColumn = null;
			if (Header != null) {
				// The header column's child index is taken before adding it, so it is the index it
				// will occupy.
				int headerSite = container.Children.Count;
				headerColumn = Header.AddColumn(caption, sortable);
				headerColumn.HorizontalAlignment = tf.PreferredAlignment;
				container.Add((IArrangeableProvider)headerColumn);
				engine.Sites[0, columnIndex] = headerSite;
			}
			ListData.Column column = Data.AddColumn(tf, headerColumn);
			int columnSite = container.Children.Count;
			container.Add(column);
			// The contents go in matrix row 1 when there is a header, else row 0.
			engine.Sites[Header == null ? 0 : 1, columnIndex] = columnSite;
			return column;
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf, Key caption = null, bool sortable = false) {
			return AddColumn(tf, caption, sortable);
		}
		public IListColumn AddClosedColumn(TypeFormatter tf) {
			throw new NotImplementedException(Translation.GeneralKeyBuilder.I("ListBoxes do not have a Closed state"));
		}
		private JustifyingOneDimensionalArranger ColumnHorizontalArranger {
			get {
				if (pColumnHorizontalArranger == null) {
					pColumnHorizontalArranger = new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(((ListEngine)((ArrangingContainer)Arranger).Engine).RowCountProvider, 0, 0));
					pColumnHorizontalArranger.GrowBeyondMaximumAllowed = JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.IfAtLeastOneChild;
				}
				return pColumnHorizontalArranger;
			}
		}
		public Set<object> Contents {
			get {
				return Data.ContentsAsSet;
			}
		}
		public virtual void Insert(object idToInsert) {
			Data.Insert(idToInsert);
		}
		public virtual void Insert(object idToInsert, object idBefore) {
			Data.Insert(idToInsert, idBefore);
		}
		public virtual void Append(object idToAppend) {
			Data.Append(idToAppend);
		}
		public virtual void Append(object idToAppend, object idAfter) {
			Data.Append(idToAppend, idAfter);
		}
		public virtual void Remove(object idToBeRemoved) {
			Data.Remove(idToBeRemoved);
		}
		public virtual void Clear() {
			Data.Clear();
		}
		public virtual void Update(object id) {
			Data.Update(id);
		}
		public void BeginBatchUpdate() {
			List.BeginUpdate();
			BatchUpdateDepth++;
		}
		public virtual void EndBatchUpdate() {
			List.EndUpdate();
			BatchUpdateDepth--;
			// Synchronizes only when the outermost batch ends and membership checking is not
			// suspended.
			if (!ValueUnsynchronized) {
				SynchronizeValueAfterSuspension();
			}
		}
		public virtual bool SuspendValueMembershipCheck {
			get {
				return pSuspendValueMembershipCheck;
			}
			set {
				if (pSuspendValueMembershipCheck != value) {
					// Handlers see the new setting before it is stored and before any
					// synchronization.
					SuspendValueMembershipCheckChange?.Invoke(value);
					pSuspendValueMembershipCheck = value;
					if (!ValueUnsynchronized) {
						SynchronizeValueAfterSuspension();
					}
				}
			}
		}
		public event FilledControlSuspendValueMembershipCheckChange SuspendValueMembershipCheckChange;
		public event FilledControlValueChange ValueChange;
		protected void NotifyValueChange(object newValue) {
			ValueChange?.Invoke(newValue);
		}
		/// <summary>
		/// Bring the value and status up to date after batching or membership suspension ends, notifying if either changed.
		/// </summary>
		private void SynchronizeValueAfterSuspension() {
			object oldValue = pValue;
			System.Exception oldStatus = pValueStatus;
			// A value set during suspension is pushed into the list first, then read back so
			// pValue reflects what the list could hold; a change that came only from the list
			// needs just the read back.
			if (pValueChangedWhileSuspended) {
				SetListFromValue(pValue);
				SetValueAndStatus();
			}
			else if (ListValueChangedWhileSuspended) {
				SetValueAndStatus();
			}
			// Notifies only on a real change: a valid value differing from before or newly valid,
			// or a status that appeared or changed type or message.
			if (pValueStatus == null && (oldStatus != null || !TypeInfo.GenericEquals(pValue, oldValue))
				|| pValueStatus != null && (oldStatus == null || pValueStatus.GetType() != oldStatus.GetType() || pValueStatus.Message != oldStatus.Message)) {
				if (!pSuppressNotification) {
					Notify?.Invoke();
				}
			}
			// Both flags reset even without notification so the next suspension starts clean.
			pValueChangedWhileSuspended = false;
			ListValueChangedWhileSuspended = false;
		}
		private bool ValueUnsynchronized {
			get {
				return pSuspendValueMembershipCheck || BatchUpdateDepth > 0;
			}
		}
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		public event ControlNotification Notify;
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		public object Value {
			get {
				// Reading Value rethrows the stored status rather than returning an invalid value.
				if (ValueStatus != null) {
					throw ValueStatus;
				}
				return pValue;
			}
			set {
				NotifyValueChange(value);
				// While suspended the value is kept as given, even if not a member, and applied to
				// the list when suspension ends.
				if (SuspendValueMembershipCheck) {
					pValue = value;
					pValueChangedWhileSuspended = true;
					pValueStatus = GetStatusForValue(value);
					if (!SuppressNotification) {
						Notify?.Invoke();
					}
				}
				else {
					SetListFromValue(value);
					HandleListChanged();
				}
			}
		}
		protected void SetListFromValue(object val) {
			// The value is first moved to the closest value the type allows; InSetValue stops the
			// list's own change event from reentering HandleListChanged, and is restored rather
			// than cleared so nesting works.
			val = pTypeInfo.ClosestValueTo(val);
			bool wasInSetValue = InSetValue;
			try {
				InSetValue = true;
				PossiblyNotifyingSetListFromValue(val);
			}
			finally {
				InSetValue = wasInSetValue;
			}
		}
		protected void HandleListChanged() {
			// During a batch or suspension list changes are only recorded;
			// SynchronizeValueAfterSuspension reads the value once at the end.
			if (ValueUnsynchronized) {
				ListValueChangedWhileSuspended = true;
				return;
			}
			SetValueAndStatus();
			if (!pSuppressNotification) {
				Notify?.Invoke();
			}
		}
		private void SetValueAndStatus() {
			pValue = GetUnderlyingListValue();
			pValueStatus = GetStatusForValue(pValue);
		}
		protected virtual System.Exception GetStatusForValue(object value) {
			return pTypeInfo.CheckMembership(value);
		}
		protected void OnListValueChanged() {
			if (!InSetValue) {
				HandleListChanged();
			}
		}
		public System.Exception ValueWarning {
			get {
				if (ValueStatus != null) {
					throw ValueStatus;
				}
				return null;
			}
		}
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		protected override Arrangeable CreateArranger() {
			return new ListArranger(this);
		}
		public uint MinLineCount {
			set {
				((ListEngine)((ListArranger)Arranger).Engine).MinLineCount = value;
			}
		}
		public uint PreferredLineCount {
			set {
				((ListEngine)((ListArranger)Arranger).Engine).PreferredLineCount = value;
			}
		}
		public uint MaxLineCount {
			set {
				((ListEngine)((ListArranger)Arranger).Engine).MaxLineCount = value;
			}
		}
		protected override string WhichFontStyle {
			[return: Invariant]
			get {
				return "Data";
			}
		}
		public override string StyleFacet {
			[return: Invariant]
			get {
				return "ListBox.Control";
			}
		}
		protected Set<object> NewEmptySetValue() {
			return NewEmptySetValue(TypeInfo);
		}
		protected static Set<object> NewEmptySetValue(Dalsavik.Libraries.TypeInfo.TypeInfo valueType) {
			return new Set<object>(((SetTypeInfo)valueType).ElementType);
		}
		public ICommand DoubleClick {
			private get;
			set;
		}
		public event TreeShowChangeHandler TreeShowOpen;
		public event TreeShowChangeHandler TreeShowClose;
		protected virtual void OnTreeShowOpen(TreeShowChangeEventArgs ea) {
			TreeShowOpen?.Invoke(this, ea);
		}
		protected virtual void OnTreeShowClose(TreeShowChangeEventArgs ea) {
			TreeShowClose?.Invoke(this, ea);
		}
		protected virtual int GetSearchOrigin() {
			return GetUpTreeOrigin();
		}
		protected virtual void SetSearchDestination(int index) {
			SetUpTreeDestination(index);
		}
		public int RowFontIndex {
			set {
				Data.RowFontIndex = value;
			}
		}
		public Color RowForeColor {
			set {
				Data.RowForeColor = value;
			}
		}
		public Color RowBackColor {
			set {
				Data.RowBackColor = value;
			}
		}
		public int RowExtraDepth {
			set {
				Data.RowExtraDepth = value;
			}
		}
		public BitArray RowBars {
			set {
				Data.RowBars = value;
			}
		}
		public TreeChildVisibility RowGlyph {
			set {
				Data.RowGlyph = value;
			}
		}
		public IDisablerProperties RowEnabler {
			set {
				((ListData.Row)Data.CurrentRow).Enabler = value;
			}
		}
		public IContextMenuContributor RowContextMenuContributor {
			set {
				((ListData.Row)Data.CurrentRow).ContextMenuContributor = value;
			}
		}
		public int RowImageIndex {
			set {
				Data.RowImageIndex = value;
			}
		}
		public bool RowVisible {
			set {
				Data.RowVisible = value;
			}
		}
		public bool TidyFirstLevelNodes {
			set {
				Data.TidyFirstLevelNodes = value;
			}
		}
		public bool MixedRowHeights {
			get {
				return pMixedRowHeights;
			}
			set {
				pMixedRowHeights = value;
				List.MixedRowHeights = value;
			}
		}
		public ImageList ImageList {
			set {
				Data.ImageList = value;
			}
		}
		public Font DefaultFont {
			get {
				return Font;
			}
		}
		public Font[] FontList {
			set {
				Data.FontList = value;
			}
		}
		public uint PreferredDepth {
			set {
				Data.PreferredDepth = value;
			}
		}
		public uint MaximumDepth {
			set {
				Data.MaximumDepth = value;
			}
		}
		public uint MinimumDepth {
			set {
				Data.MinimumDepth = value;
			}
		}
		/// <summary>
		/// The sort key in terms of the list columns; it is passed on to the header in terms of the header columns.
		/// </summary>
		public SortKey<IListSortColumn>[] SortKey {
			get {
				return pSortKey;
			}
			set {
				pSortKey = value;
				// A list without a header only keeps the key.
				if (Header == null)
					return;
				try {
					// Turned off while the header gets the converted key so the header's change
					// callback does not convert it back and overwrite pSortKey.
					ConvertChangedHeaderSortKey = false;
					if (pSortKey == null) {
						Header.SortKey = null;
						return;
					}
					SortKey<IListSortColumn>[] headerKey = (SortKey<IListSortColumn>[])pSortKey.Clone();
					for (int i = headerKey.Length; --i >= 0; ) {
						// List columns are mapped to header columns by Index, and back in
						// OnSortKeyChanged, so both share column indices.
						headerKey[i] = new SortKey<IListSortColumn>(Header.ColumnFromIndex(((ListData.Column)headerKey[i].Value).Index), headerKey[i].Descending);
					}
					Header.SortKey = headerKey;
				}
				finally {
					ConvertChangedHeaderSortKey = true;
				}
			}
		}
		public event ControlNotification SortKeyChanged;
		protected virtual void OnSortKeyChanged() {
			if (ConvertChangedHeaderSortKey) {
				if (Header.SortKey == null) {
					pSortKey = null;
				}
				else {
					pSortKey = (SortKey<IListSortColumn>[])Header.SortKey.Clone();
					for (int i = pSortKey.Length; --i >= 0; ) {
						pSortKey[i] = new SortKey<IListSortColumn>(Data.ColumnFromIndex(((Header.Column)pSortKey[i].Value).Index), pSortKey[i].Descending);
					}
				}
			}
			SortKeyChanged?.Invoke();
		}
		public Key CheckSubTip(ref Point relPoint) {
			// The point arrives relative to this control and is moved into the inner list's client
			// coordinates before hit testing.
			relPoint = List.PointToClient(PointToScreen(relPoint));
			int rowPart;
			ListData.Row row = List.HitTest(ref relPoint, out rowPart);
			if (rowPart == (int)ListData.Row.HitTestResult.ColumnData) {
				return row.Enabler?.Tip;
			}
			if (rowPart == (int)ListData.Row.HitTestResult.Image) {
				return row.ImageTip;
			}
			return null;
		}
		public event AddContextMenuCommandsHandler AddContextMenuCommands;
		protected void AddUnselectedRowCommandsForMultiSelectList(ListData.Row row, IMenuItemContainer menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Add to selection"), new CallDelegateCommand(KB.K("Add this list item to the selected items"), () => {
				List.SetSelected(row.VisibleRow.Index, true);
			}), Shortcut.None, null));
			menuitems.Add(new CommandMenuItem(KB.K("Select"), new CallDelegateCommand(KB.K("Select only this list item"), () => {
				// Clear then select is batched so the value is read and notified once, not after
				// each step.
				BeginBatchUpdate();
				List.SelectedItems.Clear();
				List.SetSelected(row.VisibleRow.Index, true);
				EndBatchUpdate();
			}), Shortcut.None, null));
			AddGlobalCommandsForMultiSelectList(menuitems);
		}
		protected void AddSelectedRowCommandsForMultiSelectList(ListData.Row row, IMenuItemContainer menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Deselect"), new CallDelegateCommand(KB.K("Remove this list item from the selected items"), () => {
				List.SetSelected(row.VisibleRow.Index, false);
			}), Shortcut.None, null));
			AddGlobalCommandsForMultiSelectList(menuitems);
		}
		protected void AddSelectionCommandsForMultiSelectList(IMenuItemContainer menuitems) {
			AddGlobalCommandsForMultiSelectList(menuitems);
		}
		private void AddGlobalCommandsForMultiSelectList(IMenuItemContainer menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Clear Selection"), new CallDelegateCommand(KB.K("Clear the list selection"), () => {
				BeginBatchUpdate();
				List.SelectedItems.Clear();
				EndBatchUpdate();
			}), Shortcut.None, null));
			menuitems.Add(new CommandMenuItem(KB.K("Select all editable"), new CallDelegateCommand(KB.K("Select all list items that are editable"), () => {
				BeginBatchUpdate();
				// Loops run over visible rows only; hidden rows keep their selection.
				for (int i = Data.VisibleRows.Count; --i >= 0; ) {
					IDisablerProperties enabler = ((ListData.VisibleRow)Data.VisibleRows[i]).GeneralRow.Enabler;
					// Rows without an enabler count as editable.
					if (enabler == null || enabler.Enabled) {
						List.SetSelected(i, true);
					}
				}
				EndBatchUpdate();
			}), Shortcut.None, null));
			menuitems.Add(new CommandMenuItem(KB.K("Select all"), new CallDelegateCommand(KB.K("Select all list items"), () => {
				BeginBatchUpdate();
				for (int i = Data.VisibleRows.Count; --i >= 0; ) {
					List.SetSelected(i, true);
				}
				EndBatchUpdate();
			}), Shortcut.None, null));
			menuitems.Add(new CommandMenuItem(KB.K("Invert selection"), new CallDelegateCommand(KB.K("Select only the list items not currently selected"), () => {
				BeginBatchUpdate();
				for (int i = Data.VisibleRows.Count; --i >= 0; ) {
					List.SetSelected(i, !List.GetSelected(i));
				}
				EndBatchUpdate();
			}), Shortcut.None, null));
			OnAddContextMenuCommand(menuitems);
		}
		protected void OnAddContextMenuCommand(IMenuItemContainer menuItems) {
			AddContextMenuCommands?.Invoke(menuItems);
		}
		public void PreserveScrollPosition(object rowId) {
			// An unknown id gives a null anchor, so the top visible row is used.
			Data.PreserveScrollPosition(((ListData.Row)Data[rowId])?.VisibleRow);
		}
		public Color ForegroundColour {
			get {
				return Data.ForeColor;
			}
			set {
				Data.ForeColor = value;
			}
		}
		public void IndicateSavedSetting() {
			ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
		}
		public UIBorders Border {
			get {
				return (UIBorders)BorderStyle;
			}
			set {
				// Default maps to a fixed single border; other values are cast directly, so
				// UIBorders must match BorderStyle values.
				BorderStyle = value == UIBorders.Default ? System.Windows.Forms.BorderStyle.FixedSingle : (System.Windows.Forms.BorderStyle)value;
			}
		}
		private void HeaderStartTracking(object sender, StartTrackingEventArgs eventArgs) {
			((ListEngine)((ArrangingContainer)Arranger).Engine).SplitterColumnArranger.StartTracking(eventArgs.ColumnIndex);
		}
		private void HeaderTracking(object sender, TrackingEventArgs eventArgs) {
			((ListEngine)((ArrangingContainer)Arranger).Engine).SplitterColumnArranger.Tracking(eventArgs.MouseX - eventArgs.SplitbarX);
		}
		private void HeaderEndTracking(object sender, EndTrackingEventArgs eventArgs) {
			((ListEngine)((ArrangingContainer)Arranger).Engine).SplitterColumnArranger.EndTracking(eventArgs.Cancelled);
		}
		private void HeaderSortKeyChanged() {
			OnSortKeyChanged();
		}

		public partial class ListData : global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData {
			/// <summary>
			/// A private class used to preserve the scroll position of the list during a batch update.
			/// </summary>
			private class ScrollAnchorState {
				public ListBox.ListData.VisibleRow CaretRow;
				public ListBox.ListData.VisibleRow ScrollRow;
				public int VisiblePosition;
			}

			/// <summary>
			/// This is basically a DoubleChainedList (mod some inefficiencies replacing nodes in it) in which the node holds a reference to its containing Row.
			/// </summary>
			internal readonly Collections.FastArrayList VisibleRows;

			/// <summary>
			/// If batching is in progress, the state variables are here in between to preserve scrolling position. A non-null value means batching is in progress.
			/// </summary>
			private ScrollAnchorState AnchorState;
			/// <summary>
			/// Create the list data for the given owner list.
			/// </summary>
			/// <param name="tinfo"></param>
			/// <param name="owner"> </param>
			public ListData(Dalsavik.Libraries.TypeInfo.TypeInfo tinfo, ListBox owner)
				: base(tinfo, owner, false) {
				VisibleRows = new Collections.FastArrayList();
			}
			/// <summary>
			/// The id used to site the keystroke scroll idle callback.
			/// </summary>
			private readonly object RescrollCallbackIdentifier = string.Copy(Translation.GeneralKeyBuilder.I("List Rescroll"));
			private ListBox OwnerList { get { return (ListBox)OwnerControl; } }
			/// <summary>
			/// Add the specified column with the given columnHeader for the header and tf for the contents. The columnHeader must be null if and only if this list does not have a Header.
			/// </summary>
			public new Column AddColumn(TypeFormatter tf, UIHeaderColumn columnHeader) {
				Column nc = Column.NewColumn(this, tf, columnHeader);
				AssignHungryColumn();
				return nc;
			}
			/// <summary>
			/// Define column growth infinity for last column when added (relevant based on properties).
			/// </summary>
			private void AssignHungryColumn() {
				if (!OwnerList.LastColumnInfiniteGrowth) {
					return;
				}
				Column lastVisibleColumn = null;
				// Scans from the end for the last visible column; if none is visible, or it
				// already grows, nothing changes.
				for (int i = Columns.Count; --i >= 0 && lastVisibleColumn == null; ) {
					if (((Column)Columns[i]).Visible) {
						lastVisibleColumn = (Column)Columns[i];
					}
				}
				if (lastVisibleColumn == null || lastVisibleColumn.HorizontalInfiniteGrowth) {
					return;
				}
				// Turn off the infinity for all
				foreach (Column c in Columns) {
					c.HorizontalInfiniteGrowth = false;
				}
				// Let the given one be infinity
				lastVisibleColumn.HorizontalInfiniteGrowth = true;
			}
			/// <summary>
			/// This reassigns the scroll position to be based on scrollAnchor, when batching is complete via an idle callback. If scrollAnchor is null the top visible row is used.
			/// </summary>
			/// <param name="scrollAnchor"></param>
			public void PreserveScrollPosition(VisibleRow scrollAnchor) {
				// Only the first call of a batch records the anchor; later calls before the idle
				// callback are ignored, so the first anchor wins.
				if (AnchorState == null) {
					// This is the first one of a sequence of such calls
					AnchorState = new ScrollAnchorState();
					// record the caret row if there is one
					int t = WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero).ToInt32();
					if (t >= 0) {
						AnchorState.CaretRow = (VisibleRow)VisibleRows[t];
					}
					t = WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_GETTOPINDEX, IntPtr.Zero, IntPtr.Zero).ToInt32();
					// Record the top visible row and where it was.
					if (t >= 0) {
						if (scrollAnchor == null) {
							scrollAnchor = (VisibleRow)VisibleRows[t];
						}
						AnchorState.ScrollRow = scrollAnchor;
						// The anchor's distance from the top index; the callback sets top = anchor
						// index - distance so the anchor keeps its screen position after rows
						// shift.
						AnchorState.VisiblePosition = scrollAnchor.Index - t;
					}
					// Record the information.
					Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(RescrollCallbackIdentifier, () => {
						// Get a local copy and clear the member so just-posted messages won't see a special condition.
						ScrollAnchorState rs = AnchorState;
						// Cleared before the messages are sent so HideRow and later
						// PreserveScrollPosition calls treat the list as not batching.
						AnchorState = null;
						// Try to move once more.
						if (rs.CaretRow != null) {
							WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_SETCARETINDEX, new IntPtr(rs.CaretRow.Index), IntPtr.Zero);
						}
						if (rs.ScrollRow != null) {
							WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_SETTOPINDEX, new IntPtr(rs.ScrollRow.Index - rs.VisiblePosition), IntPtr.Zero);
						}
					});
				}
			}
			/// <summary>
			/// This hides the row and deals with the state variables related to batching.
			/// </summary>
			/// <param name="toHide"></param>
			private void HideRow(Row toHide) {
				VisibleRow to = toHide.VisibleRow;
				int t1 = to.Index;
				int t2 = WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero).ToInt32();
				// We have to implement our own storage of the scroll position since status is being preserved during batching.
				if (AnchorState != null) {
					// Must avoid bad anchors for the scroll state
					if (AnchorState.CaretRow == to) {
						if (VisibleRows.Count == 1) {
							/* It has to be the last one to be removed and it no longer can be current. */
							AnchorState.CaretRow = null;
						}
						else {
							AnchorState.CaretRow = (VisibleRow)VisibleRows[t1 == 0 ? t1 + 1 : t1 - 1];
						}
					}
					if (AnchorState.ScrollRow == to) {
						if (VisibleRows.Count == 1) {
							/* It has to be the last one to be removed and it no longer can be visible. */
							AnchorState.ScrollRow = null;
						}
						else {
							if (t1 == 0) {
								AnchorState.ScrollRow = (VisibleRow)VisibleRows[1];
							}
							else {
								AnchorState.ScrollRow = (VisibleRow)VisibleRows[t1 - 1];
								// Moving the scroll anchor up one row keeps the same top index, so
								// its offset from the top drops by one.
								AnchorState.VisiblePosition--;
							}
						}
					}
				}
				// The native item is removed before the visible row node, since t1 was read from
				// the node's index first.
				OwnerList.List.InsertOrRemoveItem(t1, null);
				VisibleRows.Remove(to);
				// The caret stays on the same item: removing at or above it shifts its index down
				// by one. With caret 5 and row 3 removed, the caret becomes 4.
				if (t1 <= t2) {
					// If the current item is before or is the item removed, expected behaviour is for the caret not to move since there are fewer items
					--t2;
				}
				WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_SETCARETINDEX, new IntPtr(t2), IntPtr.Zero);
			}
			/// <summary>
			/// Remove the VisibleRow pointed to by the given row.
			/// </summary>
			/// <param name="removed"></param>
			/// <param name="index"> </param>
			protected override void RemoveAt(global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row removed, int index) {
				base.RemoveAt(removed, index);
				if (removed.RowVisible) {
					HideRow((Row)removed);
				}
			}
			/// <summary>
			/// Move an existing visible row to the new index. Since this may affect its DisplayY value, we need to do the whole thing
			/// </summary>
			/// <param name="row"></param>
			/// <param name="newIndex"></param>
			protected override void Reposition(global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row row, int newIndex) {
				if (!row.RowVisible) {
					base.Reposition(row, newIndex);
					return;
				}
				// We have to reinsert the item.
				Row lr = (Row)row;
				int ti = lr.VisibleRow.Index;
				/* See if the item was the temporary caret. */
				bool wasCurrent = ti == WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero).ToInt32();
				bool wasSelected = OwnerList.List.GetSelected(ti);
				OwnerList.List.InsertOrRemoveItem(ti, null);
				VisibleRows.Remove(lr.VisibleRow);
				// The base reposition must run between removal and ShowRow so the row's Index is
				// already the new one when ShowRow places it.
				base.Reposition(row, newIndex);
				ShowRow(lr, wasSelected);
				if (wasCurrent) {
					WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_SETCARETINDEX, new IntPtr(newIndex), IntPtr.Zero);
				}
			}
			protected override global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row CreateRow(object id) {
				return new Row(id, this, Columns.Count);
			}
			/// <summary>
			/// This inserts a row that has gained visibility.
			/// </summary>
			/// <param name="toShow"></param>
			/// <param name="selected"> </param>
			private void ShowRow(Row toShow, bool selected = false) {
				int ti = WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero).ToInt32();
				// VisibleRows is kept in general-row order: empty, before first and after last are
				// handled directly, otherwise a bisection finds the neighbours.
				if (VisibleRows.Count == 0) {
					VisibleRows.Add(toShow.VisibleRow);
				}
				else if (toShow.Index < ((VisibleRow)VisibleRows.Start).GeneralRow.Index) {
					VisibleRows.Start.Insert(toShow.VisibleRow);
				}
				else if (toShow.Index > ((VisibleRow)VisibleRows.End).GeneralRow.Index) {
					VisibleRows.End.Append(toShow.VisibleRow);
				}
				else {
					VisibleRow a = (VisibleRow)VisibleRows.Start;
					VisibleRow b = (VisibleRow)VisibleRows.End;
					// This should always execute at least one iteration.
					while (a.Next != b) {
						VisibleRow mid = (VisibleRow)VisibleRows[(a.Index + b.Index) / 2];
						if (mid.GeneralRow > toShow) {
							b = mid;
						}
						else {
							a = mid;
						}
					}
					// we want to add after a.
					a.Append(toShow.VisibleRow);
				}
				int t2 = toShow.VisibleRow.Index;
				OwnerList.List.InsertOrRemoveItem(t2, toShow);
				// An insert at or above the caret pushes it down one so the same item stays
				// current.
				if (t2 <= ti) {
					// Again we assume the new item was made with the keyboard so the current item is just pushed down,
					++ti;
				}
				WinUser.SendMessage(OwnerList.List.Handle, WinUser.LB_SETCARETINDEX, new IntPtr(ti), IntPtr.Zero);
				if (selected) {
					OwnerList.List.SetSelected(t2, true);
				}
			}
			protected override void AddNewRowAtPosition(global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				if (r.RowVisible) {
					ShowRow((Row)r);
				}
			}
			/// <summary>
			/// This clears the data from the table.
			/// </summary>
			public override void Clear() {
				base.Clear();
				OwnerList.List.Items.Clear();
				VisibleRows.Clear();
			}
			/// <summary>
			/// True if the list should allow rows with different heights, false if all rows must have the same height.
			/// </summary>
			protected override bool MixedRowHeights {
				get {
					return OwnerList.MixedRowHeights;
				}
			}
			/// <summary>
			/// Returns the column with the given index.
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			internal new Column ColumnFromIndex(int index) {
				return (Column)Columns[index];
			}
			/// <summary>
			/// Returns the first column that enables keystroke searching
			/// </summary>
			/// <returns></returns>
			public Column FindKeystrokeSearchColumn() {
				for (int i = 0; i < Columns.Count; ++i) {
					if (((Column)Columns[i]).TextSearchEnabled) {
						return (Column)Columns[i];
					}
				}
				return null;
			}
			protected override void Invalidate(Position left, Position right) {
				// Nothing is invalidated before the window handle exists or for an empty range;
				// the right edge is clipped to the client area.
				if (!OwnerList.List.IsHandleCreated || right <= left) {
					return;
				}
				Rectangle r = OwnerList.List.ClientRectangle;
				Position mr = Position.FromRight(r);
				if (right >= mr) {
					right = mr;
				}
				if (left >= right) {
					return;
				}
				r.X = (int)left;
				r.Width = (int)(right - left);
				OwnerList.List.Invalidate(r);
			}
			/// <summary>
			/// This Row Class extends the Row class of ListData as follows (besides tracking which Rows are currently visible):
			/// <LI/>. A Row may present an accessibility object that doesn't seem to be maintained except in response to queries.
			/// </summary>
			public partial class Row : global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row {
				public readonly VisibleRow VisibleRow;

				/// <summary>
				/// Returns the color for this row. Disabled rows are shown in gray.
				/// </summary>
				internal override Color ForeColor {
					get {
						IDisablerProperties e = Enabler;
						// Disabled rows always draw gray whatever foreground colour is set.
						if (e != null && !e.Enabled) {
							return Color.Gray;
						}
						return base.ForeColor;
					}
					set {
						base.ForeColor = value;
					}
				}

				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
					VisibleRow = new VisibleRow(this);
				}
				protected override void Invalidate(uint left, uint right) {
					if (!((ListData)Rows).OwnerList.List.IsHandleCreated || right <= left || !RowVisible) {
						return;
					}
					Rectangle r = ((ListData)Rows).OwnerList.List.GetItemRectangle(VisibleRow.Index);
					uint mr = (uint)r.Right;
					if (right >= mr) {
						right = mr;
					}
					// A zero-height rectangle means the item is not laid out, so nothing is
					// invalidated.
					if (r.Height == 0 || left >= right) {
						return;
					}
					r.X = (int)left;
					r.Width = (int)(right - left);
					((ListData)Rows).OwnerList.List.Invalidate(r);
				}
				/// <summary>
				/// Change the visibility of a Row from its default.
				/// </summary>
				internal override bool RowVisible {
					set {
						// Only a real change shows or hides the row, so the native list and
						// VisibleRows never hold it twice or lose it.
						if (RowVisible != value) {
							base.RowVisible = value;
							if (value) {
								((ListData)Rows).ShowRow(this, false);
							}
							else {
								((ListData)Rows).HideRow(this);
							}
						}
					}
				}

				/// <summary>
				/// This class if fit very poorly through to the accessibility object presented by the System.Windows.Forms.ListBox, which doesn't select correctly based on
				/// which item it is queried about. We provide (if an accessibility object is requested) an object that correctly interfaces, so we must do our own
				/// maintenance of the owning control's member.
				/// We don't handle GetBounds at all because it seems to return the right information based on mouse position
				/// We don't handle hit test in its many forms since there we don't provide child objects and it seems to provide a reasonable result.
				/// </summary>
				private class RowAccessibleObject : AccessibleObject {
					readonly Row Owner;
					public RowAccessibleObject(Row owner) {
						Owner = owner;
					}
					Accessibility.IAccessible OwnerAccessibleObject {
						get {
							return ((HelperList.MyAccessibleObject)((ListData)Owner.Rows).OwnerList.List.AccessibilityObject).SystemIAccessibleObject;
						}
					}
					public override String Name {
						get {
							return Owner.ReaderText;
						}
						set {
							// There is no provision to attach our name to items in the list.
							base.Name = value;
						}
					}
					public override AccessibleRole Role {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								// MSAA child ids are 1-based with 0 for the list itself, hence
								// VisibleRow.Index + 1; visible row 0 is child 1.
								return (AccessibleRole)OwnerAccessibleObject.get_accRole(Owner.VisibleRow.Index + 1);
							}
							return base.Role;
						}
					}
					public override AccessibleStates State {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								return (AccessibleStates)OwnerAccessibleObject.get_accState(Owner.VisibleRow.Index + 1);
							}
							return base.State;
						}
					}
					/// <summary>
					/// Return the value the system accessible object gives for this item.
					/// </summary>
					public override String Value {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								return OwnerAccessibleObject.get_accValue(Owner.VisibleRow.Index + 1);
							}
							return base.Value;
						}
						set {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								OwnerAccessibleObject.set_accValue(Owner.VisibleRow.Index + 1, value);
							}
							else {
								base.Value = value;
							}
						}
					}
					public override void DoDefaultAction() {
						if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
							OwnerAccessibleObject.accDoDefaultAction(Owner.VisibleRow.Index + 1);
						}
						else {
							base.DoDefaultAction();
						}
					}
					/// <summary>
					/// Navigation is left to the base class.
					/// </summary>
					public override AccessibleObject Navigate(AccessibleNavigation navdir) {
						return base.Navigate(navdir);
					}
					public override void Select(AccessibleSelection flags) {
						if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
							OwnerAccessibleObject.accSelect((int)flags, Owner.VisibleRow.Index + 1);
						}
						else {
							base.Select(flags);
						}
					}
					public override String DefaultAction {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								return OwnerAccessibleObject.get_accDefaultAction(Owner.VisibleRow.Index + 1);
							}
							return base.DefaultAction;
						}
					}
					public override String Description {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								return OwnerAccessibleObject.get_accDescription(Owner.VisibleRow.Index + 1);
							}
							return base.Description;
						}
					}
					public override String Help {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								return OwnerAccessibleObject.get_accHelp(Owner.VisibleRow.Index + 1);
							}
							return base.Help;
						}
					}
					public override int GetHelpTopic(out String fileName) {
						if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
							return OwnerAccessibleObject.get_accHelpTopic(out fileName, Owner.VisibleRow.Index + 1);
						}
						return base.GetHelpTopic(out fileName);
					}
					public override String KeyboardShortcut {
						get {
							if (OwnerAccessibleObject != null && Owner.VisibleRow != null) {
								return OwnerAccessibleObject.get_accKeyboardShortcut(Owner.VisibleRow.Index + 1);
							}
							return base.KeyboardShortcut;
						}
					}
				}

				/// <summary>
				/// The contributor of context menu commands for this row.
				/// </summary>
				public IContextMenuContributor ContextMenuContributor;
				private AccessibleObject pAccessibleObject;
				public AccessibleObject AccessibleObject {
					get {
						if (pAccessibleObject == null) {
							pAccessibleObject = new ListBox.ListData.Row.RowAccessibleObject(this);
						}
						return pAccessibleObject;
					}
				}
			}

			/// <summary>
			/// This represents the bookkeeping data for a 'visible' Row in the applicable column. Again maintaining consistency is very important.
			/// </summary>
			public class VisibleRow : Collections.FastArrayList.Node {
				/// <summary>
				/// The associated generalized row
				/// </summary>
				public readonly Row GeneralRow;
				public VisibleRow(Row generalRow) {
					GeneralRow = generalRow;
				}
			}

			/// <summary>
			/// This class contains the Column knowlege of the specialized data.
			/// </summary>
			public partial class Column : global::Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Column {
				/// <summary>
				/// An instance of this is associated with each column displayed in the list, and provides the link between this control and the column's contents.
				/// </summary>
				/// <param name="rows"> </param>
				/// <param name="tf"></param>
				/// <param name="columnHeader"></param>
				protected Column(ListData rows, TypeFormatter tf, UIHeaderColumn columnHeader)
					: base(rows, tf) {
					ColumnHeader = columnHeader;
				}
				internal static Column NewColumn(ListData rows, TypeFormatter tf, UIHeaderColumn columnHeader) {
					return new Column(rows, tf, columnHeader);
				}
				/// <summary>
				/// By default keystroke searching is enabled on each column.
				/// </summary>
				public virtual bool TextSearchEnabled {
					get {
						return true;
					}
				}
				/// <summary>
				/// By default the match is done the same way as for combo boxes - a simple string match of s against the display text.
				/// </summary>
				/// <param name="row"></param>
				/// <param name="s"></param>
				/// <returns></returns>
				public virtual bool TextSearchMatches(Row row, string s) {
					string m = DisplayText(row.Cells[Index]);
					// A search string longer than the display text can never be a prefix of it;
					// the compare is a case-insensitive prefix match.
					if (s.Length > m.Length) {
						return false;
					}
					return String.Compare(s, 0, m, 0, s.Length, true) == 0;
				}
				public override bool Visible {
					get {
						return base.Visible;
					}
					set {
						if (Visible != value) {
							base.Visible = value;
							if (ColumnHeader != null) {
								ColumnHeader.Visible = value;
							}
							// Now reinstate the Infinite column if necessary
							((ListData)Owner).AssignHungryColumn();
						}
					}
				}
				private UIHeaderColumn ColumnHeader;
			}
		}

		/// <summary>
		/// This ListBox type class implements all the unique behaviour for a ListBox.
		/// </summary>
		protected partial class HelperList : System.Windows.Forms.ListBox, IArrangeableProvider {
			private StringBuilder SearchString;
			private bool LastSearchFailed;
			private DateTime LastSearchCharTime = DateTime.MinValue;
			private readonly TimeSpan SearchTimeout = new TimeSpan(0, 0, 1);
			/// <summary>
			/// True while a left button up message is being processed.
			/// </summary>
			public bool InLButtonUpProcessing;
			private ListBox Owner;

			public HelperList(ListBox owner) {
				Owner = owner;
				// IntegralHeight is off so the outer arranger alone decides the list height.
				IntegralHeight = false;
				BorderStyle = BorderStyle.None;
				DrawMode = DrawMode.OwnerDrawFixed;
			}
			internal void SetSelectable(bool sel) {
				SetStyle(ControlStyles.Selectable, sel);
			}
			/// <summary>
			/// Track changes of MixedRowHeights
			/// </summary>
			internal bool MixedRowHeights {
				set {
					if (value) {
						DrawMode = DrawMode.OwnerDrawVariable;
					}
					else {
						DrawMode = DrawMode.OwnerDrawFixed;
					}
				}
			}
			protected override void OnDrawItem(DrawItemEventArgs e) {
				if (e.Index >= 0) {
					// Native item indices equal visible row indices; the general row index is what
					// the data draws from. Index -1 is sent for an empty list focus rectangle and
					// is skipped.
					Owner.Data.DrawRow(e.Bounds, e.Graphics, ((ListData.VisibleRow)Owner.Data.VisibleRows[e.Index]).GeneralRow.Index, e.State);
				}
			}
			protected override void OnMeasureItem(MeasureItemEventArgs e) {
				e.ItemHeight = Owner.Data.MeasureRow(((ListData.VisibleRow)Owner.Data.VisibleRows[e.Index]).GeneralRow.Index, e.Graphics);
			}
			public override int ItemHeight {
				get {
					using (Graphics g = Control.CreateGraphicsForMetrics(this)) {
						return Owner.Data.MeasureAnyRow(g);
					}
				}
				set {
					// Row height always comes from the data measurement, so setting it is refused.
					throw new GeneralException(KB.K("Do not try to set ItemHeight"));
				}
			}
			protected override AccessibleObject CreateAccessibilityInstance() {
				return new MyAccessibleObject(this);
			}
			private void WmLButtonDblClk(ref Message m) {
				Point p = new Point((int)m.LParam);
				int i;
				ListData.Row r = HitTest(ref p, out i);
				if (i >= 0) {
					// Hit one of the tree bars
					Owner.OnTreeShowClose(new TreeShowChangeEventArgs(r.Id, r.Bars.Count - i - 1));
				}
				else if (i == (int)ListData.Row.HitTestResult.Image || i == (int)ListData.Row.HitTestResult.ColumnData) {
					if (Owner.DoubleClick != null && Owner.DoubleClick.Enabled) {
						Command.InvokeCommandWithErrorDisplay(Owner.DoubleClick);
					}
				}
			}
			private void WmLButtonDown(ref Message m) {
				Point p = new Point((int)m.LParam);
				int i;
				ListData.Row r = HitTest(ref p, out i);
				var rp = (ListData.Row.HitTestResult)i;
				if (rp == ListData.Row.HitTestResult.Glyph) {
					if (r.Glyph == TreeChildVisibility.Openable) {
						Owner.OnTreeShowOpen(new TreeShowChangeEventArgs(r.Id));
					}
					else if (r.Glyph == TreeChildVisibility.Closeable) {
						Owner.OnTreeShowClose(new TreeShowChangeEventArgs(r.Id));
					}
				}
				else if (rp == ListData.Row.HitTestResult.Image || rp == ListData.Row.HitTestResult.ColumnData) {
					// Allow default processing of single left click on image and text, with the intent being to select the row.
					base.WndProc(ref m);
				}
				else if (rp == ListData.Row.HitTestResult.Check) {
					// Only Indeterminate, Unchecked and Checked toggle; any other state leaves the
					// click unhandled and unselected.
					switch (r.CheckState) {
					default:
						return;
					case ListData.Row.CheckStateValue.Indeterminate:
					case ListData.Row.CheckStateValue.Unchecked:
						r.CheckState = ListData.Row.CheckStateValue.Checked;
						break;
					case ListData.Row.CheckStateValue.Checked:
						r.CheckState = ListData.Row.CheckStateValue.Unchecked;
						break;
					}
				}
				else {
					// For clicks outside image, text, glyph and check box, UserMouse is set only
					// around the default processing and cleared straight after, so it never
					// persists past this message.
					SetStyle(ControlStyles.UserMouse, true);
					base.WndProc(ref m);
					SetStyle(ControlStyles.UserMouse, false);
				}
			}
			public ListData.Row HitTest(ref Point pt, out int rowPart) {
				// -1 outside the client area (the list's own LB_ITEMFROMPOINT under Windows; Mono's list answers no LB_ message).
				int index = IndexFromPoint(pt);
				if (index >= 0 && index < Owner.Data.Count) {
					pt = pt - new Size(GetItemRectangle(index).Location);
					ListData.Row r = ((ListData.VisibleRow)Owner.Data.VisibleRows[index]).GeneralRow;
					// The point is made relative to the row's own rectangle before the row
					// classifies it; a non-negative part is a tree bar index, negative parts are
					// HitTestResult codes.
					rowPart = r.TreeHitTest(pt);
					return r;
				}
				rowPart = (int)ListData.Row.HitTestResult.Nowhere;
				return null;
			}
			protected override void OnKeyDown(KeyEventArgs e) {
				switch (e.KeyCode) {
				case Keys.Back:
				case Keys.Add:
				case Keys.Subtract:
					int t = Owner.GetUpTreeOrigin();
					if (t >= 0 && t < Owner.Data.VisibleRows.Count) {
						ListData.Row src = ((ListData.VisibleRow)Owner.Data.VisibleRows[t]).GeneralRow;
						// A row with no bars is top level, so Back, Add and Subtract do nothing
						// for it.
						int r = (src.Bars == null ? 0 : src.Bars.Count);
						if (r > 0) {
							while (true) {
								switch (e.KeyCode) {
								case Keys.Back:
									// Do a tree trim, that is Find the row on the path to the target of this one with the fewest Bars. Using the same source row it is on that same path.
									-- t;
									if (t < 0) {
										// Stop without a destination.
										break;
									}
									src = ((ListData.VisibleRow)Owner.Data.VisibleRows[t]).GeneralRow;
									// Given the idea about all visible rows coming first with no gaps we can stop when the num bars is < r
									if (r > (src.Bars == null ? 0 : src.Bars.Count)) {
										// Got a valid destination.
										Owner.SetUpTreeDestination(t);
										break;
									}
									// continue restarts the outer while and re-enters the switch
									// with the same key, so only Back loops; the trailing break
									// ends Add and Subtract after one pass.
									continue;
								case Keys.Add:
									if (src.Glyph == TreeChildVisibility.Openable) {
										Owner.OnTreeShowOpen(new TreeShowChangeEventArgs(src.Id));
									}
									break;
								case Keys.Subtract:
									if (src.Glyph == TreeChildVisibility.Closeable) {
										Owner.OnTreeShowClose(new TreeShowChangeEventArgs(src.Id));
									}
									break;
								}
								break;
							}
						}
					}
					break;
				case Keys.Delete:
					if (Owner.TypeInfo.AllowNull) {
						// Removing the caret row from the selection is allowed only when the type
						// permits null, because it can leave nothing selected.
						t = WinUser.SendMessage(Handle, WinUser.LB_GETCARETINDEX, IntPtr.Zero, IntPtr.Zero).ToInt32();
						// Clear the value
						if (t >= 0 && t < Owner.Data.VisibleRows.Count)
							SelectedIndices.Remove(t);
					}
					break;
				case Keys.A:
					// Select all the rows. Can use LB_SETSEL with an index of -1.
					if ((SelectionMode == SelectionMode.MultiExtended || SelectionMode == SelectionMode.MultiSimple) && e.Control) {
						// LB_SETSEL with wParam 1 and index -1 selects every item in one message;
						// a synthetic LBN_SELCHANGE is then reflected so selection change handling
						// runs as it would for a user change.
						WinUser.SendMessage(Handle, WinUser.LB_SETSEL, WinUser.IntPtrOne, new IntPtr(-1));
						// Force recalculations
						Message ms = new Message {
							WParam = WinUser.MAKEWPARAM(0, WinUser.LBN_SELCHANGE)
						};
						WmReflectCommand(ref ms);
					}
					else {
						base.OnKeyDown(e);
						return;
					}
					break;
				default:
					base.OnKeyDown(e);
					return;
				}
				// Only keys handled here are consumed; the other branches return early after
				// default processing so they are not suppressed.
				e.SuppressKeyPress = true;
				e.Handled = true;
			}
			protected override void OnKeyPress(KeyPressEventArgs e) {
				if (!Char.IsControl(e.KeyChar)) {
					DateTime t = DateTime.Now;
					if (SearchString == null) {
						SearchString = new StringBuilder();
					}
					else if (t - LastSearchCharTime > SearchTimeout) {
						SearchString.Clear();
						LastSearchFailed = false;
					}
					LastSearchCharTime = t;
					SearchString.Append(e.KeyChar);
					// The search column is the leading sort column when it allows text search,
					// otherwise the first column that does; null makes every search fail.
					ListData.Column c = (Owner.SortKey != null && Owner.SortKey.Length != 0 && ((ListData.Column)Owner.SortKey[0].Value).TextSearchEnabled) ? ((ListData.Column)Owner.SortKey[0].Value) : Owner.Data.FindKeystrokeSearchColumn();
					// When extending a string the current row is tested first so typing more
					// letters of its text keeps it selected.
					bool repeated = SearchString.Length > 1;
					int i = Owner.GetSearchOrigin();
					while (true) {
						int j = FindString(i, c, SearchString.ToString(), repeated);
						if (j >= 0) {
							Owner.SetSearchDestination(j);
							break;
						}
						// No match
						if (SearchString.Length == 1) {
							// Can't remove anymore stuff.
							if (!LastSearchFailed) {
								System.Media.SystemSounds.Beep.Play();
							}
							LastSearchFailed = true;
							break;
						}
						// On no match the oldest character is dropped and the shorter tail
						// retried; for "abx" with no match, "bx" then "x" are tried.
						SearchString.Remove(0, 1);
						repeated = false;
					}
					e.Handled = true;
				}
				else {
					base.OnKeyPress(e);
				}
			}
			private int FindString(int startIndex, ListData.Column searchColumn, string s, bool testCurrentFirst) {
				if (searchColumn == null || Owner.Data.VisibleRows.Count == 0) {
					return -1;
				}
				// A negative origin searches once from row 0 to the end with no wrap-around, since
				// the loop stops when the index passes the end while startIndex is -1.
				if (startIndex < 0) {
					// Illegal anyway, set up to behave as if it was last legal value.
					startIndex = -1;
				}
				else if (testCurrentFirst) {
					// Stepping back one makes the first ++t land on the start row so it is tested
					// before the rows after it.
					--startIndex;
				}
				int t = startIndex;
				do {
					if (++t >= Owner.Data.VisibleRows.Count) {
						if (startIndex == -1) {
							break;
						}
						t = 0;
					}
					// For efficiency we don't create another Row just to see if there is a match
					ListData.Row r = ((ListData.VisibleRow)Owner.Data.VisibleRows[t]).GeneralRow;
					// Disabled rows are never search targets.
					if (r.Enabler == null || r.Enabler.Enabled) {
						// Looks like a valid row to me.
						if (searchColumn.TextSearchMatches(r, s)) {
							return t;
						}
					}
				} while (t != startIndex);
				return -1;
			}
			protected override void WndProc(ref Message m) {
				switch (m.Msg) {
				case WinUser.WM_LBUTTONDOWN:
					WmLButtonDown(ref m);
					return;
				case WinUser.WM_LBUTTONDBLCLK:
					WmLButtonDblClk(ref m);
					return;
				case WinUser.WM_LBUTTONUP:
					// The previous flag is restored in finally so nested or throwing processing
					// leaves it as it was.
					bool was = InLButtonUpProcessing;
					try {
						InLButtonUpProcessing = true;
						base.WndProc(ref m);
					}
					finally {
						InLButtonUpProcessing = was;
					}
					return;
				default:
					base.WndProc(ref m);
					return;
				}
			}
			/// <summary>
			/// This event is the 'true' selection changed event we use to get the IControl event correct.
			/// </summary>
			public event ControlNotification SelectedIndexTrulyChanged;
			protected override void OnSelectedIndexChanged(EventArgs e) {
				if (ChangingItems)
					return;
				base.OnSelectedIndexChanged(e);
				if (SelectedIndexTrulyChanged != null) {
					SelectedIndexTrulyChanged();
				}
			}
			/// <summary>
			/// True while <see cref="InsertOrRemoveItem"/> changes the items: the selection changes the list tells of then are not the user's.
			/// </summary>
			private bool ChangingItems;
			/// <summary>
			/// Insert the item at the index, or remove the one there if item is null, as Windows' list does: the selected items stay
			/// selected (a removed one leaves the selection), unnoticed. Mono's list keeps the selected indices, which then name other
			/// rows or none, and tells of the selection it changes while the visible rows are not yet those of the items.
			/// </summary>
			internal void InsertOrRemoveItem(int index, object item) {
				int[] selected = SelectedIndices.Cast<int>().Where(i => item != null || i != index).Select(i => i < index ? i : item != null ? i + 1 : i - 1).ToArray();
				ChangingItems = true;
				try {
					if (item != null)
						Items.Insert(index, item);
					else
						Items.RemoveAt(index);
					if (!selected.SequenceEqual(SelectedIndices.Cast<int>())) {
						// Selecting scrolls the row into view, which changing items doesn't.
						int top = TopIndex;
						SelectedIndices.Clear();
						foreach (int i in selected)
							SelectedIndices.Add(i);
						TopIndex = top;
					}
				}
				finally {
					ChangingItems = false;
				}
				ScrollBackWhenAllRowsFit();
			}
			/// <summary>
			/// Mono's list (its top_index) stays scrolled when all its rows come to fit, as rows are removed or it grows: it shows its
			/// last rows only, with no scroll bar to reach the others. Windows' list shows them all.
			/// </summary>
			private static readonly System.Reflection.FieldInfo MonoTopIndex = typeof(System.Windows.Forms.ListBox).GetField("top_index", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			private void ScrollBackWhenAllRowsFit() {
				if (MonoTopIndex != null && TopIndex > 0 && Items.Count * ItemHeight <= ClientSize.Height) {
					MonoTopIndex.SetValue(this, 0);
					Invalidate();
				}
			}
			protected override void OnResize(EventArgs e) {
				base.OnResize(e);
				ScrollBackWhenAllRowsFit();
			}
			private InnerListArranger arranger;
			public Arrangeable Arranger {
				get {
					if (arranger == null) {
						arranger = new InnerListArranger(this);
					}
					return arranger;
				}
			}
			public class MyAccessibleObject : System.Windows.Forms.Control.ControlAccessibleObject {
				public Accessibility.IAccessible SystemIAccessibleObject;
				public MyAccessibleObject(HelperList owner)
					: base(owner) {
					owner.HandleCreated += OwnerHandleCreated;
					// Called once directly so an object built after the handle already exists
					// still gets its standard accessible object.
					OwnerHandleCreated(null, null);
				}
				HelperList Owner {
					get {
						return (HelperList)base.Owner;
					}
				}
				/// <summary>
				/// Returns the count of the number of children. This assumes there are the same as the number of rows (no None state etc place holder rows, or none column children)
				/// </summary>
				/// <returns></returns>
				public override int GetChildCount() {
					int t = base.GetChildCount();
					// The child count follows the visible rows, not the native items; the base
					// call result is not used.
					return Owner.Owner.Data.VisibleRows.Count;
				}
				/// <summary>
				/// Returns the Accessibility for the item with the given index, 0..n-1
				/// </summary>
				/// <param name="index"></param>
				/// <returns></returns>
				public override AccessibleObject GetChild(int index) {
					AccessibleObject t = base.GetChild(index);
					return ((ListData.VisibleRow)Owner.Owner.Data.VisibleRows[index]).GeneralRow.AccessibleObject;
				}
				public override AccessibleRole Role {
					get {
						return base.Role;
					}
				}
				private void OwnerHandleCreated(object sender, EventArgs ea) {
					// The interface id passed to CreateStdAccessibleObject; the standard object is
					// rebuilt on each handle creation because it is bound to that window handle.
					Guid IID_IAccessible = new Guid(0x618736e0, 0x3c3d, 0x11cf, 0x81, 0x0c, 0x00, 0xaa, 0x00, 0x38, 0x9b, 0x71);
					object o = null;
					if (Owner.IsHandleCreated) {
						// -4 is the client object id; with no handle o stays null and the row
						// objects fall back to their base behaviour.
						WinUser.CreateStdAccessibleObject(new System.Runtime.InteropServices.HandleRef(this, Owner.Handle), -4, ref IID_IAccessible, ref o);
					}
					SystemIAccessibleObject = (Accessibility.IAccessible)o;
				}
			}
			/// <summary>
			/// The arranger for the inner list.
			/// </summary>
			private partial class InnerListArranger : MSWindowsHelper {
				protected override ArrangerInformation CalculateArrangerInformation() {
					// No minimum or preferred size, and an unlimited maximum.
					return new ArrangerInformation(Size.Empty, Size.Empty, new Size(int.MaxValue, int.MaxValue));
				}

				public InnerListArranger(HelperList owner)
					: base(owner) {
				}
			}
		}

		/// <summary>
		/// A Matrix layout arranger with the header (if displayed) in the first row and the list contents in the last row, and one column per list column.
		/// </summary>
		protected partial class ListArranger : MSWindowsContainerHelper {
			public ListArranger(ListBox owner)
				: base(owner) {
				ListEngine le = new ListEngine(this);
				// One matrix row for contents, plus one above it when a header exists.
				le.CreateRows(0, (owner.Header == null ? 1 : 2), new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(le.ColumnCountProvider, 0, 0)));
				Engine = le;
			}
			protected override Size AdditionalSpace {
				get {
					// There is a vertical scrollbar at the very end of the ListBox
					return base.AdditionalSpace + new Size(SystemInformation.VerticalScrollBarWidth, 0);
				}
			}
			public void AddInnerList(HelperList list) {
				((ListEngine)Engine).InnerListIndex = Children.Count;
				this.Control.Controls.Add(list);
			}
			public void AddHeader(UIHeader header) {
				// WinForms' Control constructor already made this arranger (for its Controls collection), before the header existed: add its row.
				if (((ListEngine)Engine).RowCount == 1)
					((ListEngine)Engine).CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(((ListEngine)Engine).ColumnCountProvider, 0, 0)));
				((ListEngine)Engine).HeaderIndex = Children.Count;
				this.Control.Controls.Add((System.Windows.Forms.Control)header.RawUIObject);
			}
		}
		/// <summary>
		/// The basic layout is a matrix arranger with a header row (if any) and a list row and N columns, with no spacing between the rows.
		/// The vertical sizes are extended by the line counts.
		/// </summary>
		internal partial class ListEngine : MatrixLayoutArranger {
			/// <summary>
			/// The child index of the inner list in the container.
			/// </summary>
			public int InnerListIndex;
			/// <summary>
			/// The child index of the header in the container, or -1 if there is no header.
			/// </summary>
			public int HeaderIndex = -1;
			public ListEngine(ArrangingContainer arrangedContainer)
				: base(arrangedContainer, true) {
			}
			private uint pMinLineCount = 2;
			/// <summary>
			/// The minimum number of rows to display.
			/// </summary>
			public uint MinLineCount {
				set {
					if (pMinLineCount == value) {
						return;
					}
					pMinLineCount = value;
					OnInfoChanged();
				}
			}
			private uint pPreferredLineCount = 10;
			/// <summary>
			/// The preferred number of rows to display.
			/// </summary>
			public uint PreferredLineCount {
				set {
					if (pPreferredLineCount == value) {
						return;
					}
					pPreferredLineCount = value;
					OnInfoChanged();
				}
			}
			private uint pMaxLineCount = uint.MaxValue;
			/// <summary>
			/// The maximum number of rows to display.
			/// </summary>
			public uint MaxLineCount {
				set {
					if (pMaxLineCount == value) {
						return;
					}
					pMaxLineCount = value;
					OnInfoChanged();
				}
			}
			/// <summary>
			/// Alter the vertical ArrangerInformation based on MinimumRows, PreferredRows and MaxRows.
			/// </summary>
			/// <returns></returns>
			public override ArrangerInformation CalculateArrangerInformation() {
				MatrixArrangerInformation m = (MatrixArrangerInformation)base.CalculateArrangerInformation();
				// The contents row's preferred height is one line, so each line count adds count -
				// 1 lines. With a 16 pixel row and the default 10 lines, preferred height grows by
				// 144.
				Distance dRow0 = m.RowVerticalInfo[HeaderIndex < 0 ? 0 : 1].Preferred;
				var d = m.Vertical;
				d.Minimum += dRow0 * (pMinLineCount - 1);
				d.Preferred += dRow0 * (pPreferredLineCount - 1);
				// uint.MaxValue means no maximum; any other count is computed like the others.
				if (pMaxLineCount == uint.MaxValue) {
					d.Maximum = Distance.Infinity;
				}
				else {
					d.Maximum += dRow0 * (pMaxLineCount - 1);
				}
				m.Vertical = d;
				return m;
			}

			/// <summary>
			/// Place the header (if any) above the inner list, and provide 'additional space' to the list for its vertical scroll bar.
			/// </summary>
			public override void ArrangeChildren() {
				Rectangle elementRect = new Rectangle(Point.Empty, ArrangedContainer.GetChildAreaSize());
				// Compensate for HelperList not increasing the preferred size for the vertical scrollbar.
				elementRect.Width += SystemInformation.VerticalScrollBarWidth;
				if (HeaderIndex >= 0) {
					MatrixArrangerInformation mInfo = (MatrixArrangerInformation)ArrangedContainer.Info;
					Distance height = mInfo.RowVerticalInfo[0].Preferred;
					// The header gets its preferred height at the top and the list takes the
					// remainder.
					ArrangedContainer.SetChildPosition(HeaderIndex, Position.Zero, Position.Zero, Position.FromRight(elementRect), Position.Zero + height);
					elementRect.Y += (int)height;
					elementRect.Height -= (int)height;
				}
				ArrangedContainer.SetChildPosition(InnerListIndex,
					Position.Zero, Position.FromTop(elementRect), Position.FromRight(elementRect), Position.FromBottom(elementRect));
				base.ArrangeChildren();
			}
		}
	}
}
