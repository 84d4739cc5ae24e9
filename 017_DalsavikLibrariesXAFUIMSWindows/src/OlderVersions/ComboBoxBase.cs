using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.M;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.Table;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This abstract base class supports combo-box selections from lists that are permanent.
	/// It implements the GeneralizedPopup so that if the "open" process is cancelled somehow, the
	/// localized selection can be "erased" without affecting the owner that contains this combo control.
	/// If you want to operate as transiently as possible, you must either open the control with Enter or Down-Arrow,
	/// see how you are doing and then press Enter to approve, or tab into the control and the approximate semantics
	/// apply (the texts from the closed combo-control and the opened combo-control may well not be shared).
	/// </summary>
	public abstract partial class ComboBoxBase : GeneralizedPopup, ITreeStructuredListComboControl {
		protected ComboBoxBase(TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders, Image arrowButtonGlyph, bool excludeDisabledRowsFromValue)
			: base(PopupBehaviours.PreferInactivePopup, dp, arrowButtonGlyph) {
			ConvertChangedHeaderSortKey = true;
			if (changeDisabler != null) {
				pChangeEnabler = changeDisabler;
				// The rule set depends on the enabler's state, so routing is re-evaluated whenever
				// it toggles.
				pChangeEnabler.EnabledChanged += ReevaluateKeyRouting;
			}
			// The list must exist before the closed display is made, because ClosedComboDisplay
			// reads owner.List.ClosedTypeInfo.
			pList = CreateOpenComboList(typeInfo, pChangeEnabler, hasHeaders, excludeDisabledRowsFromValue);
			SetMasterAndSlave(new ClosedComboDisplay(this, pChangeEnabler), Panel.NewLeftColumnPanel());
			Slave.Add(List);
			// This invisible placeholder is added to the panel so the popup is the correct width. The size of the placeholder is 0 in the Y axis, so that it doesn't affect the height of the popup.
			Slave.Add(new OpenComboStrut(this));
			// Every list change flows through SyncValueFromList and also marks the open session as
			// changed, which is what CancelSlave checks.
			List.Notify += delegate {
				SyncValueFromList();
				valueChangedSinceOpen = true;
			};

			// The first sync runs before any client could subscribe to Notify, so pValue and
			// pValueStatus start out matching the list.
			SyncValueFromList();
			ComboColumnsByListColumn = new Dictionary<object, Column>();
			// The arrow button is disabled while the change-enabler is off, which also blocks the
			// mouse-down open in ClosedComboDisplay.
			if (pChangeEnabler != null)
				((MultiDisablerIfAllEnabled)ArrowButton.Command).Add(pChangeEnabler);
		}
		public IListColumn AddColumn(TypeFormatter tf)
		{
			return AddColumn(tf, null);
		}
		public IListColumn AddColumn(TypeFormatter tf, Key caption)
		{
			return AddColumn(tf, caption, true);
		}
		public IListColumn AddColumn(TypeFormatter tf, Key caption, bool sortable)
		{
			// A combo column pairs one dropped-list column with one closed-line column that share
			// the same formatter. Setters on the pair write to both sides.
			Column result = new Column(AddDroppedColumn(tf, caption, sortable), AddClosedColumn(tf));
			// The map is keyed by the dropped column so list-side sort keys can be turned back
			// into combo columns.
			ComboColumnsByListColumn[result.Dropped] = result;
			return result;
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf) {
			return List.AddColumn(tf);
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf, Key caption) {
			return List.AddColumn(tf, caption);
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf, Key caption, bool sortable) {
			return List.AddColumn(tf, caption, sortable);
		}
		public IListColumn AddClosedColumn(TypeFormatter tf) {
			return Closed.AddColumn(tf);
		}

		internal partial class Column : IListColumn {
			public Column(IListColumn dropped, IListColumn closed) {
				Dropped = dropped;
				Closed = closed;
			}

			#region IListColumn Members

			public TypeInfo.TypeInfo TypeInfo {
				// The type comes from the dropped side only. The closed side is assumed to use the
				// same formatter.
				get { return Dropped.TypeInfo; }
			}

			public void SetValue(object val) {
				Dropped.SetValue(val);
				Closed.SetValue(val);
			}

			public int CellFontIndex { set { Closed.CellFontIndex = value; Dropped.CellFontIndex = value; } }
			public Color CellForeColor { set { Closed.CellForeColor = value; Dropped.CellForeColor = value; } }
			public Color CellBackColor { set { Closed.CellBackColor = value; Dropped.CellBackColor = value; } }
			public bool Visible { set { Closed.Visible = value; Dropped.Visible = value; } }

			#endregion IListColumn Members
		}

		/// <summary>
		/// Returns the arrangement panel for the "slave" side of a GeneralizedPopup, ie, the part that is replaced by the dropped-down combo-box
		/// </summary>
		protected Panel Slave {
			get { return (Panel)base.Slave; }
		}
		/// <summary>
		/// Returns the IArrangedData container that represents the list presented when the popup shows
		/// </summary>
		protected IOpenComboList List {
			get { return pList; }
		}
		/// <summary>
		/// Returns the Control container that represents the small combo shown when the popup is hidden
		/// </summary>
		protected IListComboDataControl Closed {
			get { return (IListComboDataControl)Master; }
		}
		#region IFilledDataControl Members
		/// <summary>
		/// Every fill operation is applied to the list first and then to the closed line, so both
		/// keep the same set of ids.
		/// </summary>
		public void Insert(object idToInsert) {
			List.Insert(idToInsert);
			Closed.Insert(idToInsert);
		}
		void IFilledControl.Insert(object idToInsert, object idBefore) {
			List.Insert(idToInsert, idBefore);
			Closed.Insert(idToInsert, idBefore);
		}
		public void Append(object idToAppend) {
			List.Append(idToAppend);
			Closed.Append(idToAppend);
		}
		void IFilledControl.Append(object idToAppend, object idAfter) {
			List.Append(idToAppend, idAfter);
			Closed.Append(idToAppend, idAfter);
		}
		public void Remove(object idToBeRemoved) {
			List.Remove(idToBeRemoved);
			Closed.Remove(idToBeRemoved);
		}
		public void Clear() {
			List.Clear();
			Closed.Clear();
		}
		public void Update(object id) {
			List.Update(id);
			Closed.Update(id);
		}
		public bool SuspendValueMembershipCheck {
			set {
				((IFilledDataControl)List).SuspendValueMembershipCheck = value;
				((IFilledDataControl)Closed).SuspendValueMembershipCheck = value;
			}
			// Only the list's flag is read. The setter keeps both sides equal.
			get { return ((IFilledDataControl)List).SuspendValueMembershipCheck; }
		}
		#endregion

		#region GeneralizedPopup implementation
		/// <summary>
		/// Overriden by derived classes to return the key-routing rules used during opening(&amp;closing) and at the edit-time (&amp;display-time) of the control.
		/// The open-time behaviour is characterized as "tentative", ie, the open control is cancelled if the caller doesn't hear about close events from the
		/// open control and so the open control will have behaviour similar to the closed control as a result.
		/// </summary>
		protected override IEnumerable<RoutingRule> KeyRouting {
			get {
				// Readonly comes first and returns an empty rule set, so a disabled change-enabler
				// blocks every routed key whether the type is nullable or not.
				if (Readonly) {
					return pReadonlyKeyRouting;
				}
				else if (!TypeInfo.AllowNull) {
					return pKeyRouting;
				}
				else {
					return pNullableKeyRouting;
				}
			}
		}
		#endregion GeneralizedPopup implementation

		protected override void DropDownSlaveDrag(Point screenPoint, MouseButtons buttons) {
			base.DropDownSlaveDrag(screenPoint, buttons);
			List.DropDownSlaveDrag(screenPoint, buttons);
		}
		static ComboBoxBase() {
			ListRole = GeneralKeyBuilder.I("ComboList");
			const Keys shiftAndControl = Keys.Shift | Keys.Control;

			pKeyRouting = new List<RoutingRule>();
			// While closed, Up, Down, PageUp and PageDown only open the popup and the key itself
			// is discarded. While open, the same keys go to the list.
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.Up, shiftAndControl), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Up, shiftAndControl), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.Down, shiftAndControl), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Down, shiftAndControl), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			// Home and End are always sent to the list, and they open it if it is closed.
			pKeyRouting.Add(RoutingRule.Always(new RoutingKeyDown(OverallKeyRole, Keys.Home, shiftAndControl), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.Always(new RoutingKeyDown(OverallKeyRole, Keys.End, shiftAndControl), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.PageUp, shiftAndControl), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.PageUp, shiftAndControl), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.PageDown, shiftAndControl), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.PageDown, shiftAndControl), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.A | Keys.Control, Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.A | Keys.Control, Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			// Any printable character from space up opens the list and is passed on to it, so
			// typing can start a search.
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingChar(OverallKeyRole, ' ', '\uFFFF'), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingChar(OverallKeyRole, ' ', '\uFFFF'), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			// Enter closes the popup and keeps the selection, while Escape cancels it, which
			// restores the earlier value.
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Enter, Keys.None), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Close)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Add, Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Subtract, Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Back, Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, Keys.Escape, Keys.None), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Cancel)));
			// The nullable set starts as a copy of the base rules so Delete can be added without
			// changing the rules used for non-null types.
			pNullableKeyRouting = new List<RoutingRule>(pKeyRouting);
			// Delete on the closed line is routed to the list only for nullable types, where
			// clearing the value is allowed.
			pNullableKeyRouting.Add(RoutingRule.Always(new RoutingKeyDown(MasterKeyRole, Keys.Delete, Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pReadonlyKeyRouting = new List<RoutingRule>();
		}
		/// <summary>
		/// Notifies the client of the control that the control has been changed (via UI or via programatic means)
		/// </summary>
		public event ControlNotification Notify;
		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		public override void ShowSlave() {
			// SetFocus runs before the value is captured and the slave is shown.
			SetFocus(); // Force focus back to Master, so Closed.Focus can move it to the correct "subcontol" of our Master.
			// The value is captured before the base open, because CancelSlave needs it to undo any
			// list changes made while the popup was open.
			pValueBeforeOpen = pValue;
			valueChangedSinceOpen = false;
			base.ShowSlave();
		}
		public override void CancelSlave() {
			base.CancelSlave();
			// The earlier value is restored only if a change was seen since ShowSlave, which keeps
			// an unchanged cancel from raising another Notify.
			if (valueChangedSinceOpen)
				Value = pValueBeforeOpen;
		}

		/// <summary>
		/// Returns true if changes through this control are disabled
		/// </summary>
		private bool Readonly {
			get { return pChangeEnabler != null && !pChangeEnabler.Enabled; }
		}

		/// <summary>
		/// Because we are a derived class, there is a ClosedComboDisplay control in the Master slot.
		/// Override this so that Focus goes to the closed display.
		/// </summary>
		protected override IFocusControl FocusTarget {
			get { return Closed; }
		}
			#region IDataControl interface
		public TypeInfo.TypeInfo TypeInfo { get { return List.TypeInfo; } }
		public Exception ValueWarning {
			// When the value is in error, the status exception is thrown rather than returned, so
			// reading this property never yields a non-null warning.
			get { if (ValueStatus != null) throw ValueStatus; return null; }
		}
		public Exception ValueStatus {
			get { return pValueStatus; }
		}
		public object Value {
			get {
				// Reading Value while the list reports an error throws that error. Callers that
				// must not throw should check ValueStatus first.
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// pValueBeforeOpen is updated together with the value, so a later cancel restores
				// the value assigned here rather than the one from before the last open.
				pValueBeforeOpen = value;
				valueChangedSinceOpen = true;
				List.Value = value;
			}
		}
		private void SyncValueFromList() {
			// Propagate the value and status from the selection control
			if (List.ValueStatus != null) {
				// An error status clears pValue, so the cached value never holds a stale selection
				// next to an error.
				pValue = null;
				pValueStatus = List.ValueStatus;
			}
			else {
				pValue = List.Value;
				pValueStatus = null;
			}
			// Sync the Value shown in the CLOSED combo-control, which is the control actually visible on the form.
			List.SetValueIntoClosedControl();
			// Notify fires after the closed display has been updated, so handlers see the same
			// value on the form.
			if (!pSuppressNotification && Notify != null)
				Notify();
		}
			#endregion IDataControl interface
		/// <summary>
		/// Return the style facet identifying this control
		/// </summary>
		public override string StyleFacet { [return: Invariant] get { return "ComboBox.Control"; } }
		#region ITreeStructuredListComboControl
		/// <summary>
		/// Set the font index used to display a treeNode on the right row. See ListViewControl.FontIndex for a more detailed description.
		/// </summary>
		public int RowFontIndex
		{
			set
			{
				List.RowFontIndex = value;
			}
		}
		/// <summary>
		/// Set the fore color used to display a treeNode on the right row. See ListViewControl.ForeColorDisplay for a more detailed description.
		/// </summary>
		public Color RowForeColor
		{
			set
			{
				List.RowForeColor = value;
			}
		}
		/// <summary>
		/// Set the back color used to display a treeNode on the right row. See ListViewControl.BackColor for a more detailed description.
		/// </summary>
		public Color RowBackColor
		{
			set
			{
				List.RowBackColor = value;
			}
		}
		/// <summary>
		/// Every row is shown indented by the specified amount (IN ADDITION to any indentation called for by the depth of the tree-structure).
		/// </summary>
		public int RowExtraDepth
		{
			set
			{
				List.RowExtraDepth = value;
			}
		}
		/// <summary>
		/// Specifies an bit-array of depths (true meaning continuation of a specific vertical line)...
		/// </summary>
		public BitArray RowBars
		{
			set
			{
				List.RowBars = value;
			}
		}
		/// <summary>
		/// Specifies what kind of glyph gets drawn in the 'extra' area just left of any vertical bars indicating descendant or siblings of the
		/// current row.
		/// </summary>
		public TreeChildVisibility RowGlyph
		{
			set
			{
				List.RowGlyph = value;
			}
		}
		public IDisablerProperties RowEnabler
		{
			set
			{
				List.RowEnabler = value;
			}
		}
		public IContextMenuContributor RowContextMenuContributor
		{
			set
			{
				List.RowContextMenuContributor = value;
			}
		}
		public int RowImageIndex
		{
			set
			{
				List.RowImageIndex = value;
				Closed.RowImageIndex = value;
			}
		}
		/// <summary>
		/// Notifies registered clients that the expand/collapse status of a non-leaf row has been changed by the user via the UI
		/// </summary>
		public event TreeShowChangeHandler TreeShowOpen {
			add { List.TreeShowOpen += value; }
			remove { List.TreeShowOpen -= value; }
		}
		/// <summary>
		/// Notifies registered clients that the expand/collapse status of a non-leaf row has been changed by the user via the UI
		/// </summary>
		public event TreeShowChangeHandler TreeShowClose {
			add { List.TreeShowClose += value; }
			remove { List.TreeShowClose -= value; }
		}
		public bool TidyFirstLevelNodes {
			set {
				List.TidyFirstLevelNodes = value;
			}
		}
		#endregion ITreeStructuredListComboControl 
		public ImageList ImageList
		{
			set
			{
				List.ImageList = value;
				Closed.ImageList = value;
			}
		}
		public Font[] FontList { set { Closed.FontList = value; List.FontList = value; } }
		#region List density control (min/max(But overridden to be just the max)/preferred lines)
		/// <summary>
		/// Specifies bounds on the "depth" associated with a ListViewControl (the number of text-lines that need to be presented).
		/// The semantics is that preferred implies exact (up to max), and otherwise min/max must at least comprehend the preferred setting.
		/// This implementation sets the three items individually.
		/// </summary>
		public uint PreferredDepth {
			set { List.PreferredDepth = value; }
		}
		public uint MaximumDepth {
			set { List.MaximumDepth = value; }
		}
		public uint MinimumDepth {
			set { List.MinimumDepth = value; }
		}
		#endregion List density control
		#region sorting support
		/// <summary>
		/// Specifies that the implementation should provide sorting on the provided columns.
		/// </summary>
		public SortSpecification[] SortKey {get
			{ return pSortKey; }
				set { pSortKey= value;
					// ConvertChangedHeaderSortKey is cleared while the list receives the key, so a
					// SortKeyChanged echo doesn't rebuild pSortKey from list columns. The finally
					// block restores it even if the list setter throws.
					try { ConvertChangedHeaderSortKey = false;
						if (pSortKey == null)
							List.SortKey = null;
						else {
							// The caller's array is cloned before its Column entries are swapped
							// for dropped-list columns, so the array held in pSortKey keeps the
							// combo-level Column objects the caller passed in.
							SortSpecification[] toSortKey = (SortSpecification[])pSortKey.Clone();
							for (int i = toSortKey.Length; --i >= 0; ) {
								Column col = toSortKey[i].Column as Column;
								if (col != null)
									toSortKey[i].Column = col.Dropped;
							}
							List.SortKey = toSortKey;
						}
					}
					finally { ConvertChangedHeaderSortKey = true; }
				}
			}
				/// <summary>
				/// Notifies clients that the corresponding SortKey property has changed.
				/// </summary>
		public event ControlNotification SortKeyChanged;
		/// <summary>
		/// Callable by functions that use implementations to implement the CommandFlow.ReferenceContainer interface to handle 
		/// incoming sort-keys
		/// </summary>
		protected virtual void OnSortKeyChanged() {
			// The conversion only runs for sort changes that come from the list itself, such as a
			// header click. When SortKey was just set, pSortKey is already in combo-column form
			// and is left as is.
			if (ConvertChangedHeaderSortKey) {
				SortSpecification[] fromSortKey = List.SortKey;
				if (fromSortKey == null)
					pSortKey = null;
				else {
					pSortKey = (SortSpecification[])fromSortKey.Clone();
					for (int i = pSortKey.Length; --i >= 0; ) {
						Column col;
						// List columns added by AddDroppedColumn have no combo Column, so they
						// stay in the key unchanged. Only columns created through AddColumn are
						// mapped back.
						if (ComboColumnsByListColumn.TryGetValue(pSortKey[i].Column, out col))
							pSortKey[i].Column = col;
					}
				}
			}
			if (SortKeyChanged != null)
				SortKeyChanged();
		}
		#endregion sorting
		#region List height constraint
		public uint MinLineCount {
			set { List.MinLineCount = value; }
		}
		public uint PreferredLineCount {
			set { List.PreferredLineCount = value; }
		}
		public uint MaxLineCount {
			set { List.MaxLineCount = value; }
		}
		#endregion List height constraint
		#region ClosedComboDisplay class
		protected partial class ClosedComboDisplay : MultipleSelectionListLineDisplay, IContextMenuContributor {
			public ClosedComboDisplay(ComboBoxBase owner, IDisablerProperties disabler)
				: this(owner, owner.List.ClosedTypeInfo, disabler) {
			}
			private ClosedComboDisplay(ComboBoxBase owner, TypeInfo.TypeInfo tinfo, IDisablerProperties disabler)
				: base(tinfo, disabler) {
				Owner = owner;
				if (disabler != null) {
					BackColor = Color.FromKnownColor(disabler.Enabled ? KnownColor.Window : KnownColor.ControlLight);
					disabler.EnabledChanged += () => {
						IDisablerProperties cdp = DisablerProperties;
						// The color is re-read from the current DisablerProperties rather than the
						// captured one, and a null disabler counts as enabled.
						BackColor = Color.FromKnownColor(cdp == null || cdp.Enabled ? KnownColor.Window : KnownColor.ControlLight);
					};
				}
			}
				#region dynamic key-routing support
			protected override void OnLostFocus(EventArgs e) {
				base.OnLostFocus(e);
				if (Owner != null)
					Owner.OnSubcontrolLostFocus();
			}
				#endregion dynamic key-routing support
			/// <summary>
			/// Return the style facet identifying this control
			/// </summary>
			public override string StyleFacet { [return: Invariant] get { return "ComboBox.ClosedComboBox.Control"; } }
			protected override void OnMouseDown(MouseEventArgs e) {
				base.OnMouseDown(e);
				// A left click opens the popup only when the arrow button's combined enabler
				// allows it, so read-only combos ignore the click.
				if (e.Button == MouseButtons.Left && Owner != null && ((MultiDisablerIfAllEnabled)Owner.ArrowButton.Command).Enabled)
					Command.InvokeCommandWithErrorDisplay((ICommand)Owner.ArrowButton.Command);
			}
			protected override void OnMouseMove(MouseEventArgs e) {
				base.OnMouseMove(e);
				if (Owner != null)
					Owner.CheckMouseDrag(this, e);
			}
			#region Context menu generation
			#region IContextMenuContributor Members
			public void ContributeMenuItems(Point point, Menu.MenuItemCollection menuitems) {
				ContributeMenuItems(menuitems);
			}
			#endregion
			public void ContributeMenuItems(Menu.MenuItemCollection menuitems) {
				if (Owner != null)
					Owner.List.ContributeMenuItems(menuitems);
			}
			#endregion Context menu generation
		}
		#endregion ComboBoxDisplay class
		#region OpenComboStrut

		/// <summary>
		/// Strut for OpenCombo, so that it will always be as wide as the "closed" part.
		/// </summary>
		private partial class OpenComboStrut : Dalsavik.Libraries.XAF.UI.Arranger.Placeholder {
			public OpenComboStrut(ComboBoxBase master)
				: base(Size.Empty) {
				Combo = master;
				Combo.SizeChanged += new EventHandler(Combo_SizeChanged);
			}

			protected override Size AdditionalSpace {
				// Just tell the OpenCombo to always add our entire width to its ArrangerPreferredSize. This makes sure the open combo is always at least as wide as the closed one.
				get { return new Size(Combo.ClientSize.Width, 0); }
			}

			private void Combo_SizeChanged(object sender, EventArgs e) {
				// Arranger data is invalidated whenever the combo resizes, so the popup width
				// follows the closed width.
				InvalidateArrangerInformation();
			}

		}

		#endregion OpenComboStrut
	}
}
