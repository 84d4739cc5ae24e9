using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	abstract partial class ListLineDisplayBase : ContainerChildControl, IListComboDataControl, IListComboControl, IFilledControl, IControl, ITopLevelControl, Dalsavik.Libraries.Style.IStyledObject, Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider, IContainable, IFilledDataControl, IFocusControl, IDataControl, IBasicDataControl, UIBorder {
		bool pSuspendValueMembershipCheck;
		bool pValueChangedWhileSuspended;
		protected ListData bs;
		private TypeInfo pTypeInfo;
		private object pValue;
		private System.Exception pValueStatus;
		#region Suspend/Resume Linkage
		public virtual bool SuspendValueMembershipCheck {
			get {
				return pSuspendValueMembershipCheck;
			}
			set {
				if (pSuspendValueMembershipCheck != value) {
					// Listeners are told before the flag changes, so during the callback the
					// property still returns the old setting.
					if (SuspendValueMembershipCheckChange != null)
						SuspendValueMembershipCheckChange(value);
					pSuspendValueMembershipCheck = value;
					// A value stored while the check was suspended never touched the rows, so on
					// resume the rows are rebuilt from it and the value is then re-read from the
					// rows. An entry missing from the list is dropped at this point.
					if (!value && pValueChangedWhileSuspended) {
						// Resync the list with the value if it changed
						object oldVal = pValue;
						object oldStatus = pValueStatus;
						SetListFromValue(pValue);
						SetValueAndStatus();
						// Notify fires only when the resync actually moved the status or the
						// value. Status is compared by reference because each CheckMembership
						// result is a fresh exception object or null.
						if (!object.ReferenceEquals(pValueStatus, oldStatus) || !pTypeInfo.GenericEquals(pValue, oldVal)) {
							if (!pSuppressNotification)
								if (Notify != null)
									Notify();
						}
					}
					// Cleared on every change of the flag, so a value set while suspended is not
					// resynced a second time when the check is suspended again.
					pValueChangedWhileSuspended = false;
				}
			}
		}
		public event FilledControlSuspendValueMembershipCheckChange SuspendValueMembershipCheckChange;
		// This event will be raised as soon as the user has done something that changes the value we will return that
		// so that filter status, etc, can keep track of changes. Setting the value of a control with the event handler
		// will NOT change the value returned
		public event FilledControlValueChange ValueChange;
		// This function is designed to be called when there is a FkFilteredValueDisplay linked to this control and
		// the valueFilter raises a "Revalidate" event. In that case all we have to do is re-evaluate our current status.
		protected void ResyncValue() {
			object oldVal = pValue;
			object oldStatus = pValueStatus;
			SetListFromValue(pValue);
			SetValueAndStatus();
			if (!object.ReferenceEquals(pValueStatus, oldStatus) || !pTypeInfo.GenericEquals(pValue, oldVal)) {
				if (!pSuppressNotification)
					if (Notify != null)
						Notify();
			}
		}
		#endregion
		protected partial class ListData : Dalsavik.Libraries.XAF.UI.MSWindows.ListData {

			public ListData(TypeInfo tinfo, ListLineDisplayBase owner)
				: base(tinfo, owner, false) {
			}
			private ListLineDisplayBase OwnerList {
				get { return (ListLineDisplayBase)OwnerControl; }
			}
			protected override Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row CreateRow(object id) {
				return new Row(id, this, Columns.Count);
			}
			public new partial class Row : Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row {
				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
				/// <summary>
				/// Only a row that is currently drawn repaints the control. Changes to hidden rows
				/// cause no invalidation.
				/// </summary>
				protected override void Invalidate(uint left, uint right) {
					var l = (ListData)Rows;
					if (l.OwnerList.IsRowVisible(Index))
						l.Invalidate(new Position(left), new Position(right));
				}
			}

			protected override void Invalidate(Position left, Position right) {
				// Nothing is drawn before the window exists, and an empty or reversed span is
				// ignored.
				if (!OwnerList.IsHandleCreated || right <= left)
					return;
				var r = OwnerList.ClientRectangle;
				var cr = Position.FromRight(r);
				// The span is clipped to the client width. A span lying wholly past the right edge
				// then becomes empty and is skipped.
				if (right >= cr)
					right = cr;
				if (left >= right)
					return;
				r.X = (int)left;
				r.Width = (int)(right - left);
				OwnerList.Invalidate(r);
			}
			protected override void AddNewRowAtPosition(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				// A row with a null id can stand for the null value, so the owner gets a chance to
				// reselect it.
				if (r.Id == null)
					OwnerList.NullIdRowAdded((Row)r);
			}
			protected override void RemoveAt(Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row removed, int index) {
				base.RemoveAt(removed, index);
				// The base removal runs first, so the owner sees the list without the removed row
				// when it recomputes its value.
				OwnerList.RowRemoved((Row)removed);
			}
			public override void Clear() {
				base.Clear();
				OwnerList.AllRowsRemoved();
			}
		}
		protected abstract ListData CreateListData();
		protected abstract bool IsRowVisible(int rowIndex);
		protected virtual void NullIdRowAdded(ListData.Row row) {
		}
		protected abstract void RowRemoved(ListData.Row removedRow);
		protected abstract void AllRowsRemoved();

		/// <summary>
		/// CreateListData is called from here, so an override runs before the derived class's
		/// constructor and must not rely on fields that constructor sets.
		/// </summary>
		public ListLineDisplayBase(TypeInfo tinfo, IDisablerProperties disabler, object initialValue)
			: base(disabler) {
			// The default construction of the arrangement is such that we show exactly one (in effect) row of the ListDisplay,
			// and align its right side with the right side of our control.
			ArrangingContainer where = (ArrangingContainer)Arranger;
			JustifyingOneDimensionalArranger justification = new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(@where.ChildCount, JustifyingOneDimensionalArranger.Justifications.JustifyToStart, 0));
			SplitterPanelOneDimensionalArranger horizontalOne = new SplitterPanelOneDimensionalArranger(@where, true, false);
			@where.Engine = new IndependentDimensionArranger(@where, horizontalOne, justification);
			pTypeInfo = tinfo;
			bs = CreateListData();
			SetStyle(ControlStyles.UserMouse | ControlStyles.Selectable, true);
			BackColor = Color.FromKnownColor(KnownColor.Window);
			// The initial value goes through the same path as a later assignment, but no Notify is
			// raised during construction.
			SetListFromValue(initialValue);
			SetValueAndStatus();
		}

		public IListColumn AddColumn(TypeFormatter tf) {
			Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Column result = bs.AddColumn(tf);
			((ArrangingContainer)Arranger).Add(result);
			return result;
		}
		public Set<object> Contents {
			get {
				return bs.ContentsAsSet;
			}
		}

		public virtual void Insert(object idToInsert) {
			bs.Insert(idToInsert);
		}
		public virtual void Insert(object idToInsert, object idBefore) {
			bs.Insert(idToInsert, idBefore);
		}
		public virtual void Append(object idToAppend) {
			bs.Append(idToAppend);
		}
		public virtual void Append(object idToAppend, object idAfter) {
			bs.Append(idToAppend, idAfter);
		}

		public virtual void Remove(object idToBeRemoved) {
			bs.Remove(idToBeRemoved);
		}

		public virtual void Clear() {
			bs.Clear();
		}

		public virtual void Update(object id) {
			bs.Update(id);
		}

		public void BeginBatchUpdate() {
		}

		public void EndBatchUpdate() {
		}
		protected void PaintEmptyControl(PaintEventArgs e) {
			if (Focused) {
				Rectangle r = ClientRectangle;
				r.Inflate(-1, -1);
				ControlPaint.DrawFocusRectangle(e.Graphics, r, ForeColor, BackColor);
			}
		}
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			Invalidate();
		}
		public override string StyleFacet {
			[return: Dalsavik.Libraries.Translation.Invariant]
			get {
				return "ComboBox.ClosedComboBox.Control";
			}
		}
		public TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		public object Value {
			get {
				// A bad value is never returned. The stored status exception is thrown instead, so
				// callers must test ValueStatus first if they need to avoid an exception.
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// ValueChange fires for every assignment, before any check, and even when the
				// value is unchanged.
				if (ValueChange != null)
					ValueChange(value);
				// While suspended, the value is kept as given even if no row matches it, and its
				// status is checked against the type alone. The rows are left untouched until the
				// check is resumed.
				if (SuspendValueMembershipCheck) {
					pValue = value;
					pValueChangedWhileSuspended = true;
					pValueStatus = pTypeInfo.CheckMembership(value);
					if (!SuppressNotification) {
						if (Notify != null)
							Notify();
					}
				}
				else {
					// Outside a suspension, the stored value is always whatever the rows now show.
					// A value with no matching row comes back as the list's own empty value, and
					// any status error comes from that.
					SetListFromValue(value);
					HandleListChanged();
				}
			}
		}
		protected void SetListFromValue(object val) {
			// The value is first mapped to the type's closest allowed value, so a row lookup is
			// done with that mapped value and not the raw one.
			val = pTypeInfo.ClosestValueTo(val);
			NeverNotifyingSetListFromValue(val);
		}
		protected void HandleListChanged() {
			// List changes during a suspension are only flagged. Value, status and Notify are all
			// deferred until the check is resumed.
			if (SuspendValueMembershipCheck)
				pValueChangedWhileSuspended = true;
			else {
				SetValueAndStatus();
				if (!pSuppressNotification)
					if (Notify != null)
						Notify();
			}
		}
		void SetValueAndStatus() {
			// We make use of the fact that neither Value nor ValueWarning/Error need handle the SuspendNotification/Check conditions.
			pValue = GetUnderlyingListValue();
			pValueStatus = pTypeInfo.CheckMembership(pValue);
		}
		protected abstract void NeverNotifyingSetListFromValue(object val);
		protected abstract object GetUnderlyingListValue();

		public event ControlNotification Notify;
		public System.Exception ValueWarning {
			get {
				// There is no separate warning state. Any status is treated as an error and
				// thrown.
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		bool pSuppressNotification;
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		public ICommand DoubleClick {
			private get;
			set;
		}

		#region IListComboControl Members

		public IListColumn AddColumn(TypeFormatter tf, Dalsavik.Libraries.Translation.Key caption = null, bool sortable = false) {
			return AddColumn(tf);
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf, Dalsavik.Libraries.Translation.Key caption = null, bool sortable = false) {
			throw new NotImplementedException(GeneralKeyBuilder.I("List Line Displays do not have a Dropped state"));
		}

		public IListColumn AddClosedColumn(TypeFormatter tf) {
			return AddColumn(tf);
		}


		#endregion IListComboControl Members
		#region IListControl Members

		public ImageList ImageList {
			set {
				bs.ImageList = value;
			}
		}


		public Font DefaultFont {
			get { return Font; }
		}

		public Font[] FontList {
			set {
				bs.FontList = value;
			}
		}

		public int RowFontIndex {
			set {
				bs.RowFontIndex = value;
			}
		}

		public Color RowForeColor {
			set {
				bs.RowForeColor = value;
			}
		}

		public Color RowBackColor {
			set {
				bs.RowBackColor = value;
			}
		}

		public IDisablerProperties RowEnabler {
			set { }
		}

		public IContextMenuContributor RowContextMenuContributor {
			set { }
		}

		public int RowImageIndex {
			set {
				bs.RowImageIndex = value;
			}
		}

		public bool RowVisible {
			set {
				bs.RowVisible = value;
			}
		}

		public uint MinLineCount {
			set { }
		}

		public uint PreferredLineCount {
			set { }
		}

		public uint MaxLineCount {
			set { }
		}
		/// <summary>
		/// Supports easy AddContextMenuCommands handling
		/// </summary>
		public event AddContextMenuCommandsHandler AddContextMenuCommands { add { } remove { } }
		#endregion IListControl Members

		#region IBuiltControl support
		public UIBorders Border {
			get { return (UIBorders)BorderStyle; }
			set { BorderStyle = (value == UIBorders.Default) ? System.Windows.Forms.BorderStyle.FixedSingle : (System.Windows.Forms.BorderStyle)value; }
		}
		#endregion
	}
partial 	class ListLineDisplay : ListLineDisplayBase {
		ListData.Row SelectedRow;
		public ListLineDisplay(TypeInfo tinfo, IDisablerProperties disabler)
			: base(tinfo, disabler, null) {
		}
		protected override ListLineDisplayBase.ListData CreateListData() {
			return new ListData(TypeInfo, this);
		}
		protected override void NullIdRowAdded(ListData.Row row) {
			// If we receive a null id row and don't have a selected row it means that we had a null id row before, and
			// it was resynced with the field layout.
			if (SelectedRow == null) {
				// The GetUnderlyingListValue() will then correctly set the value to null.
				SetListFromValue(null);
				HandleListChanged();
			}
		}
		protected override void RowRemoved(ListData.Row removedRow) {
			// Only removing the shown row changes the value. Removing any other row leaves it as
			// it was.
			if (removedRow == SelectedRow)
				AllRowsRemoved();
		}
		protected override void AllRowsRemoved() {
			// If nothing was selected, clearing the list leaves the value unchanged and raises no
			// notification.
			if (SelectedRow != null) {
				SelectedRow = null;
				HandleListChanged();
			}
		}
		protected override bool IsRowVisible(int rowIndex) {
			return SelectedRow != null && SelectedRow.Index == rowIndex;
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (SelectedRow != null)
				bs.DrawRow(ClientRectangle, e.Graphics, SelectedRow.Index, Focused ? DrawItemState.Focus : System.Windows.Forms.DrawItemState.Default);
			else
				PaintEmptyControl(e);
		}
		protected override object GetUnderlyingListValue() {
			return ((SelectedRow == null) ? null : SelectedRow.Id);
		}
		protected override void NeverNotifyingSetListFromValue(object val) {
			var oldrow = SelectedRow;
			// An id with no row leaves nothing selected. The value then reads back as null.
			SelectedRow = (ListData.Row)bs[val];
			if (!object.ReferenceEquals(oldrow, SelectedRow))
				Invalidate();
		}
	}
partial 	class MultipleSelectionListLineDisplay : ListLineDisplayBase {
		int PaintedSelectionCount;
		ListData.Row PaintedSelectedRow;
		public MultipleSelectionListLineDisplay(TypeInfo tinfo, IDisablerProperties disabler)
			: base(tinfo, disabler, new Set<object>()) {
		}
		protected override ListLineDisplayBase.ListData CreateListData() {
			// Rows hold single elements, so the list is typed by the set's element type and not by
			// the set type.
			return new ListData(((SetTypeInfo)TypeInfo).ElementType, this);
		}
		protected override void RowRemoved(ListLineDisplayBase.ListData.Row removedRow) {
			if (((ListData.Row)removedRow).Selected) {
				ReEvaluatePaintData();
				HandleListChanged();
			}
		}
		protected override void AllRowsRemoved() {
			// We can tell there are no selected rows by checking the PaintedSelectionCount
			if (PaintedSelectionCount > 0) {
				ReEvaluatePaintData();
				HandleListChanged();
			}
		}
		private void ReEvaluatePaintData() {
			int oldCount = PaintedSelectionCount;
			ListData.Row oldLine = PaintedSelectedRow;
			PaintedSelectionCount = 0;
			PaintedSelectedRow = null;
			// For a single selection, PaintedSelectedRow ends as the last selected row in list
			// order.
			for (ListData.Row i = (ListData.Row)Data.Start; i != null; i = (ListData.Row)i.Next) {
				if (i.Selected) {
					PaintedSelectionCount++;
					PaintedSelectedRow = i;
				}
			}
			// Assume it was only a counts change if the count is not 1
			if (oldCount != PaintedSelectionCount || (PaintedSelectionCount == 1 && !object.ReferenceEquals(oldLine, PaintedSelectedRow)))
				Invalidate();
		}
		protected override bool IsRowVisible(int rowIndex) {
			// Every selected row counts as visible, even when more than one is selected and only a
			// count is drawn.
			return ((ListData.Row)Data[rowIndex]).Selected;
		}
		protected ListData Data {
			get {
				return (ListData)bs;
			}
		}
		protected partial class ListData : ListLineDisplayBase.ListData {
			// Drawing state only, used while a paint operation is going on
			public static readonly StringFormat DrawStringFormat;
			static ListData() {
				DrawStringFormat = new StringFormat(StringFormat.GenericDefault);
				if (System.Type.GetType("Mono.Runtime") == null)	// as ListData's columns
					DrawStringFormat.FormatFlags |= StringFormatFlags.LineLimit;
				DrawStringFormat.Trimming = StringTrimming.EllipsisCharacter;
			}
			public ListData(TypeInfo tinfo, ListLineDisplayBase owner) : base(tinfo, owner) {
			}
			protected override Dalsavik.Libraries.XAF.UI.MSWindows.ListData.Row CreateRow(object id) {
				return new Row(id, this, Columns.Count);
			}
			public new System.Drawing.Color ForeColor {
				get {
					return base.ForeColor;
				}
				set {
					base.ForeColor = value;
				}
			}
			public new System.Drawing.Color BackColor {
				get {
					return base.BackColor;
				}
				set {
					base.BackColor = value;
				}
			}
			public new System.Drawing.Font GetFontByIndex(int index) {
				return base.GetFontByIndex(index);
			}
			public new partial class Row : ListLineDisplayBase.ListData.Row {
				public bool Selected;
				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// Count > 1 gets fancy drawing to indicate this selection state, else fall through and entry selected (even null)
			// will redirect us to bs.DrawRow.
			if (PaintedSelectionCount > 1) {
				// Draws its summary similar to how ListData draws a row in the same state, and using XAF-LD style color and font data (e.g. as if drawing a single selected row).
				Rectangle rf = ClientRectangle;

				e.Graphics.FillRectangle(new SolidBrush(Data.BackColor), rf);
				Region oldClip = e.Graphics.Clip;
				try {
					// The clip keeps ellipsis-trimmed text inside the client area. It is restored
					// in the finally block so later drawing is not clipped.
					e.Graphics.Clip = new Region(rf);
					e.Graphics.DrawString(
						Strings.Format(KB.K("{0} entries selected"), PaintedSelectionCount),
						Data.GetFontByIndex(0), new SolidBrush(Data.ForeColor), rf, ListData.DrawStringFormat);
				}
				finally {
					e.Graphics.Clip = oldClip;
				}
				if (Focused) {
					rf.Inflate(-1, -1);
					ControlPaint.DrawFocusRectangle(e.Graphics, rf, Data.ForeColor, Data.BackColor);
				}
			}
			else {
				if (PaintedSelectedRow != null)
					Data.DrawRow(ClientRectangle, e.Graphics, PaintedSelectedRow.Index, Focused ? DrawItemState.Focus : System.Windows.Forms.DrawItemState.Default);
				else
					PaintEmptyControl(e);
			}
		}
		protected override object GetUnderlyingListValue() {
			// A new set is built on each call, so the value never shares its storage with the
			// rows.
			Set<object> result = new Set<object>();
			for (ListData.Row i = (ListData.Row)Data.Start; i != null; i = (ListData.Row)i.Next) {
				if (i.Selected)
					result.Add(i.Id);
			}
			return result;
		}
		/// <summary>
		/// Clears every row first, so the resulting selection is exactly the given set. Ids with no
		/// row are skipped, which drops them from the value on the next read. The set may be of any element type (the type's
		/// ClosestValueTo gives a set of its minimal native type).
		/// </summary>
		protected override void NeverNotifyingSetListFromValue(object val) {
			for (ListData.Row i = (ListData.Row)Data.Start; i != null; i = (ListData.Row)i.Next)
				i.Selected = false;
			foreach (object i in (System.Collections.IEnumerable)val) {
				ListData.Row r = (ListData.Row)Data[i];
				if (r != null)
					r.Selected = true;
			}
			ReEvaluatePaintData();
		}
	}
}
