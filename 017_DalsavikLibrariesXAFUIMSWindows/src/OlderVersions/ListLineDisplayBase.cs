using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Icons;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public abstract partial class ListLineDisplayBase : ContainerChildControl, IListComboDataControl {
		/// <summary>
		/// Called after a row is added to the list by inserting a null Id. Subclasses can test here for scenarios like the MultipleSelectionListBox moving the new row to a new position, etc.
		/// </summary>
		/// <param name="row"></param>
		protected virtual void NullIdRowAdded(ListData.Row row) {
		}
		public ListLineDisplayBase(TypeInfo.TypeInfo tinfo, IDisablerProperties disabler, object initialValue)
			: base(disabler) {
			((ArrangingContainer)Arranger).Engine = new IndependentDimensionArranger((ArrangingContainer)Arranger, new SplitterPanelOneDimensionalArranger((ArrangingContainer)Arranger, true, false), new JustifyingOneDimensionalArranger(new VirtualArrayJustificationsProvider(((ArrangingContainer)Arranger).ChildCount, JustifyingOneDimensionalArranger.Justifications.Start)));
			this.pTypeInfo = tinfo; 
			// Created before the initial value is applied, since SetListFromValue below needs the
			// list data to exist.
			bo = CreateListData();
			this.SetStyle(ControlStyles.Selectable | ControlStyles.UserMouse, true);
			this.BackColor = Color.FromKnownColor(KnownColor.Window);
			// The initial value is first poured into the list and then read back, so pValue holds
			// what the list actually represents, adjusted to the closest value the type accepts.
			SetListFromValue(initialValue);
			SetValueAndStatus();
		}
		public IListColumn AddColumn(TypeFormatter tf) {
			var result = bo.AddColumn(tf);
			((ArrangingContainer)Arranger).Add(result);
			return result;
		}
		#region IListComboDataControl Members
		/// <summary>
		/// After adding all the columns, the client calls this to add data and its corresponding side-effects.
		/// </summary>
		/// <param name="idToInsert"></param>
		public virtual void Insert(object idToInsert) {
			bo.Insert(idToInsert);
		}
		public virtual void Insert(object idToInsert, object idBefore) {
			bo.Insert(idToInsert, idBefore);
		}
		public virtual void Append(object idToAppend) {
			bo.Append(idToAppend);
		}
		public virtual void Append(object idToAppend, object idAfter) {
			bo.Append(idToAppend, idAfter);
		}
		public virtual void Remove(object idToBeRemoved) {
			bo.Remove(idToBeRemoved);
		}
		public virtual void Clear() {
			bo.Clear();
		}
		/// <summary>
		/// After setting new values into the columns, the client calls Update() to refresh the data accordingly.
		/// </summary>
		/// <param name="id"></param>
		public virtual void Update(object id) {
			bo.Update(id);
		}
		/// <summary>
		/// Setting this to false after the value or list changed while suspended revalidates the
		/// value against the list and notifies only if the value or its status actually changed.
		/// </summary>
		public virtual bool SuspendValueMembershipCheck {
			set {
				if (pSuspendValueMembershipCheck != value) {
					pSuspendValueMembershipCheck = value;
					if (!value && pValueChangedWhileSuspended) {
						// Unplanned 'lucky' designer decision to sort of combine methods. We notify if the value has become a member.
						var previousValue = pValue;
						var previousValueStatus = pValueStatus;
						SetListFromValue(pValue);
						SetValueAndStatus();
						// The status is compared by reference because CheckMembership yields a
						// fresh exception object, so any new failure counts as a change, as does
						// going from null to non-null.
						if (!ReferenceEquals(pValueStatus, previousValueStatus) || !TypeInfo.GenericEquals(pValue, previousValue)) {
							// If value or membership status was changed, notify if the notifications are not explicitly suppressed
							if (!pSuppressNotification && bp != null) {
								bp();
							}
						}
					}
					// Cleared on every real change of the flag, including turning suspension on,
					// so only changes made during the new suspension are tracked.
					pValueChangedWhileSuspended = false;	// Wait until after the event notification is propagated before clearing this guy
				}
			}
			get {
				return pSuspendValueMembershipCheck;
			}
		}
		/// <summary>
		/// Call this if membership suspended, and items changed, then turned the suspension off but still need revalidation.
		/// </summary>
		protected void ResyncValue() {
			// Unplanned 'lucky' designer decision to sort of combine methods. We notify if the value has become a member.
			var previousValue = pValue;
			var previousValueStatus = pValueStatus;
			SetListFromValue(pValue);
			SetValueAndStatus();
			if (!ReferenceEquals(pValueStatus, previousValueStatus) || !TypeInfo.GenericEquals(pValue, previousValue)) {
				// If value or membership status was changed, notify if the notifications are not explicitly suppressed
				if (!pSuppressNotification && bp != null) {
					bp();
				}
			}
		}
		#endregion
		protected void PaintEmptyControl(PaintEventArgs e) {
			if (Focused) {
				Rectangle r = ClientRectangle;
				r.Inflate(-1, -1);
				System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, r, ForeColor, BackColor);
			}
		}
		/// <summary>
		/// Invalidate() on change of focus, to update Focused indicators on screen.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			Invalidate();
		}
		public override string StyleFacet {
			[return: Invariant]
            get		{	return "ComboBox.ClosedComboBox.Control"; }
		}

		#region IListComboDataControl Members

		public TypeInfo.TypeInfo TypeInfo {
			get {
				return this.pTypeInfo;
			}
		}
		/// <summary>
		/// Value - gets the data-holder, setting new one will try to pour content of the new data-holder into out containing representation,
		/// which could affect the state of the representation (selected items for example) and/or fire notification events.
		/// </summary>
		public object Value {
			get {
				// Reading the value while it is not a member of the list throws the stored status
				// exception rather than returning a possibly invalid value.
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// While suspended the value is stored without touching the list, so pValue may
				// differ from what the list shows until suspension ends.
				if (SuspendValueMembershipCheck) {					// IF value checking is deferred...
					pValue = value;									// just remember value (it may not be member of the underlying list
					pValueChangedWhileSuspended = true;				// flag suspended update has to refresh the status
					// Status is still computed here, so Value and ValueStatus reflect membership
					// even during suspension.
					pValueStatus = this.TypeInfo.CheckMembership(value);// update the 'status' from the new value (and notify, if requested)
					if (!SuppressNotification && bp != null)		// notify of new value, if the notifications are not explicitly suppressed
						bp();
				}
				else {												// ELSE the value is to be validated immediatelly and the underlying stuff adjusted accordingly
					SetListFromValue(value);						// (invalidates canvas itself if necessary)
					// Reads the value back from the list, so the stored value is what the list
					// could represent, not necessarily what was assigned.
					HandleListChanged();							// Perform whatever we want to do on list and value changed
				}
			}
		}
		/// <summary>
		/// Sets content of the list according to the value (adjusted for closest equivalent version) EXCEPT the pValue which is not touched.
		/// </summary>
		protected void SetListFromValue(object val) {
			// Adjusting to the closest value keeps the list content within what the type accepts
			// before the subclass applies it.
			val = pTypeInfo.ClosestValueTo((object)val);
			NeverNotifyingSetListFromValue(val);
		}
		/// <summary>
		/// HandleListChanged - call when some change impacting the value may have occurred
		/// such as list content change or change of the underlying list data, gets new representation from underlying list
		/// adjusts/invalidates display etc.
		/// </summary>
		protected void HandleListChanged() {
			// During suspension only the flag is set; no value refresh and no notification happen
			// until suspension is turned off.
			if (SuspendValueMembershipCheck) {
				pValueChangedWhileSuspended = true;	// just remember, the validation will be repeated when the suspension is removed
				return;
			}
			if (!pSuppressNotification) {
				// Notification here is unconditional, even if the value did not change, because
				// the list content itself changed.
				SetValueAndStatus();
				// If the notifications are not explicitly suppressed, notify the user unconditionally of the content change
				if (bp != null)
					bp();
			} else {
				SetValueAndStatus();
			}
		}
		/// <summary>
		/// Uses the representation to set the "raw" value
		/// </summary>
		private void SetValueAndStatus() {
			// The list is the source of truth: pValue is always rebuilt from the current
			// representation, then checked for membership.
			pValue = GetUnderlyingListValue();
			pValueStatus = pTypeInfo.CheckMembership(pValue);
		}
		#endregion

		#region IDataControl Members 
		// IDataControl interface methods
		public event ControlNotification Notify {
			add {
				ControlNotification initial, calc;
				// Lock-free add: retry until no other thread replaced the delegate between the
				// read and the swap, so no handler is lost.
				do {
					initial = bp;
					calc = (ControlNotification)Delegate.Combine(initial, value);
				} while (System.Threading.Interlocked.CompareExchange(ref bp, calc, initial) != initial);
			}
			remove {
				ControlNotification initial, calc;
				do {
					initial = bp;
					calc = (ControlNotification)Delegate.Remove(initial, value);
				} while (System.Threading.Interlocked.CompareExchange(ref bp, calc, initial) != initial);
			}
		}

		public System.Exception ValueWarning {
			get {
				// Throws when the value is invalid; otherwise there is never a warning, only null.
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
		public bool SuppressNotification {
			get {
				return this.pSuppressNotification;
			}
			set {
				this.pSuppressNotification = value;
			}
		}
		#endregion

		#region ListComboDesignerBase Members

		/// <summary>
		/// Caption and sortable are ignored because a single-line display has no headers or
		/// sorting.
		/// </summary>
		public IListColumn AddColumn(TypeFormatter tf, Key caption) {
			return AddColumn(tf);
		}

		public IListColumn AddColumn(TypeFormatter tf, Key caption, bool sortable) {
			return AddColumn(tf);
		}

		#endregion

		#region IListControl Members

		public ImageList ImageList {
			set {
				this.bo.ImageList = value;
			}
		}

		public Font[] FontList {
			set {
				this.bo.FontList = value;
			}
		}

		public int RowFontIndex {
			set {
				this.bo.RowFontIndex = value;
			}
		}

		public Color RowForeColor {
			set {
				this.bo.RowForeColor = value;
			}
		}

		public Color RowBackColor {
			set {
				this.bo.RowBackColor = value;
			}
		}

		/// <summary>
		/// For List+Combo controls this property specifies the row Enabler set that is used to assign enablement for rows of the list.
		/// </summary>
		public IDisablerProperties RowEnabler {
			set {
			}
		}

		/// <summary>
		/// For list and combo objects, this is the source of right-click menu items that are appropriate for individual ROWS of the list/combo.
		/// </summary>
		public IContextMenuContributor RowContextMenuContributor {
			set {
			}
		}

		public int RowImageIndex {
			set {
				this.bo.RowImageIndex = value;
			}
		}
		#endregion


		#region Internal Classes
		protected class ListData : MSWindows.ListData {
			public ListData(TypeInfo.TypeInfo tinfo, ListLineDisplayBase owner)
				: base(tinfo, owner, false) {
			}
			private ListLineDisplayBase OwnerList {
				get {
					return (ListLineDisplayBase)this.OwnerControl;
				}
			}
			protected override MSWindows.ListData.Row CreateRow(object id) {
				return new Row(id, this, Columns.Count);
			}
			protected override void Invalidate(Dalsavik.Libraries.XAF.UI.Arranger.Position left, Dalsavik.Libraries.XAF.UI.Arranger.Position right) {	// update partial canvas to invalidate portion of the list
				// No handle means nothing is on screen to invalidate; an empty or reversed range
				// needs no repaint.
				if (!OwnerList.IsHandleCreated || right <= left)						// ignore if the control has no existence yet or the region is combativelly empty
					return;

				Rectangle cr = OwnerList.ClientRectangle;
				Dalsavik.Libraries.XAF.UI.Arranger.Position listRight = Dalsavik.Libraries.XAF.UI.Arranger.Position.FromRight(cr);
				if (right >= listRight)								// if right edge beyond the list, trim it to end of data
					right = listRight;

				// Re-checked after trimming, since clipping to the client area can leave an empty
				// range.
				if (left >= right)
					return;
				// Only the horizontal extent is narrowed; the full client height is repainted.
				cr.X = (int)left;
				cr.Width = (int)(right - left);
				OwnerList.Invalidate(cr);
			}
			protected override void AddNewRowAtPosition(MSWindows.ListData.Row r, int newIndex) {
				base.AddNewRowAtPosition(r, newIndex);
				if (r.Id == null)
					OwnerList.NullIdRowAdded((ListData.Row)r);
			}
			protected override void RemoveAt(object id, int index) {
				// The row is fetched before removal, because the index no longer refers to it
				// afterwards.
				ListData.Row r = (Row)this[index];
				base.RemoveAt(id, index);
				OwnerList.RowRemoved(r);
			}
			public override void Clear() {
				base.Clear();
				OwnerList.AllRowsRemoved();
			}

			#region Row
			public class Row : MSWindows.ListData.Row {
				public Row(object id, ListData rows, int columnCount)
					: base(id, rows, columnCount) {
				}
				/// <summary>
				/// Rows not shown in the line display are skipped so list edits do not cause
				/// needless repaints.
				/// </summary>
				protected override void Invalidate(uint left, uint right) {
					// Do the invalidation only if the row is really drawn on screen
					if (((ListData)Rows).OwnerList.IsRowVisible(this.Index))
						((ListData)Rows).Invalidate(new Dalsavik.Libraries.XAF.UI.Arranger.Position(left), new Dalsavik.Libraries.XAF.UI.Arranger.Position(right));
				}
			}
			#endregion
		} // ListData
		#endregion
	}
}
