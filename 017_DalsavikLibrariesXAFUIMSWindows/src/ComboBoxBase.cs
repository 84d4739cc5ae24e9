using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using S = Dalsavik.Libraries.Strings;
using SW = System.Windows.Forms;
using T = Dalsavik.Libraries.Translation;
using C = Dalsavik.Libraries.XAF.UI.MSWindows.Constants;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Dalsavik.Libraries.MSWindows;
using System.Diagnostics.CodeAnalysis;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A base for control classes that both dropdown and display type data based on lines
	/// of text with columns (ListBox included for typing leniency sake).
	/// </summary>
	internal abstract partial class ComboBoxBase : GeneralizedPopup, ISortSpecifyingControl, IListComboDataControl, ITreeStructuredListComboControl, IInputControl {
		/// <summary>
		/// The interface the dropdown list created by CreateOpenComboList must implement.
		/// </summary>
		protected interface IOpenComboList : ITreeStructuredListComboControl, ISortSpecifyingControl {
			/// <summary>
			/// Drag from drop down if event is over the slave
			/// </summary>
			/// <param name="screenPoint">The mouse position</param>
			/// <param name="buttons">The depressed mouse buttons</param>
			void DropDownSlaveDrag(Point screenPoint, System.Windows.Forms.MouseButtons buttons);
			/// <summary>
			/// The children need to be able to customize the context menu.
			/// </summary>
			/// <param name="menuitems">The container to push Menuitems to be displayed in a context menu.</param>
			void ContributeMenuItems(IMenuItemContainer menuitems);
			/// <summary>
			/// Create a suitable TypeInfo to display the value of the ClosedList (which may just be the set of the ValueList.TypeInfo)
			/// </summary>
			TypeInfo.TypeInfo ClosedTypeInfo { get; }
			/// <summary>
			/// Update the Value in the closed display and set its TypeInfo from the result of ClosedTypeInfo and TypeFormatter
			/// </summary>
			void SetValueIntoClosedControl();
		}

		/// <summary>
		/// A bit of a cheat to make the Slave large enough to hold the ListControl Control.
		/// </summary>
		private partial class OpenComboStrut : Placeholder {
			public OpenComboStrut(ComboBoxBase master)
				: base(Size.Empty) {
				Combo = master;
				Combo.SizeChanged += new EventHandler(Combo_SizeChanged);
			}
			/// <summary>
			/// This override grabs the width from the enclosing (parent) control as a hint for our
			/// plug-in replacement.
			/// </summary>
			override protected Size AdditionalSpace {
				get {
					return new Size(Combo.ClientSize.Width, 0);
				}
			}
			/// <remarks>ISSUE: Bodge to make all the uses of this be treated as changed in size</remarks>
			private void Combo_SizeChanged(object sender, EventArgs e) {
				InvalidateArrangerInformation();
			}
			private ComboBoxBase Combo;
		}

		/// <summary>
		/// A display of the selected row shown while the list is closed; its background
		/// color reflects whether changes are enabled.
		/// </summary>
		protected partial class ClosedComboDisplay : MultipleSelectionListLineDisplay, IContextMenuContributor, UIForegroundColour {
			/// <remarks>
			/// ClosedComboDisplay is a create-time child of the ComboBoxControl and uses disablers to determine
			/// whether to show itself as enabled.
			/// </remarks>
			/// <param name="owner">The parent combobox control</param>
			/// <param name="disabler">Used to decide the initial Background color.</param>
			public ClosedComboDisplay(ComboBoxBase owner, IDisablerProperties disabler)
				: this(owner, owner.List.ClosedTypeInfo, disabler) {
			}
			private ClosedComboDisplay(ComboBoxBase owner, TypeInfo.TypeInfo tinfo, IDisablerProperties disabler)
				: base(tinfo, disabler) {
				Owner = owner;
				if (disabler != null) {
					BackColor = Color.FromKnownColor(disabler.Enabled ? KnownColor.Window : KnownColor.InactiveCaption);
					disabler.EnabledChanged += delegate {
						IDisablerProperties d = DisablerProperties;
						BackColor = Color.FromKnownColor((d == null || d.Enabled) ? KnownColor.Window : KnownColor.InactiveCaption);
					};
				}
			}
			/// <summary>
			/// Override this protected member to receive notification that we lost focus.
			/// </summary>
			/// <param name="e"></param>
			override protected void OnLostFocus(EventArgs e) {
				base.OnLostFocus(e);
				if (Owner != null)
					Owner.OnSubcontrolLostFocus();
			}

			/// <summary>
			/// <see cref="Dalsavik.Libraries.Style.IStyledObject"/>
			/// </summary>
			override public string StyleFacet {
				[return: T.Invariant]
				get {
					return "ComboBox.ClosedComboBox.Control";
				}
			}
			/// <remarks>
			/// We override the MouseDown event to initiate a drop-down to see all the choices when
			/// the user hits the combo display field with the left mouse button.
			/// </remarks>
			override protected void OnMouseDown(MouseEventArgs e) {
				base.OnMouseDown(e);
				if (e.Button == MouseButtons.Left && Owner != null && Owner.ArrowButton.Command.Enabled)
					Command.InvokeCommandWithErrorDisplay(Owner.ArrowButton.Command);
			}
			/// <remarks>
			/// This overrides the UI to accomodate drag and drop.
			/// </remarks>
			override protected void OnMouseMove(MouseEventArgs e) {
				base.OnMouseMove(e);
				Owner?.CheckMouseDrag(this, e);
			}

			/// <summary>
			/// <see cref="IContextMenuContributor.ContributeMenuItems"/>
			/// </summary>
			public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				ContributeMenuItems(menuitems);
			}
			/// <summary>
			/// <see cref="IContextMenuContributor.ContributeMenuItems"/>
			/// </summary>
			public void ContributeMenuItems(IMenuItemContainer menuitems) {
				if (Owner != null)
					Owner.List.ContributeMenuItems(menuitems);
			}
			/// <summary>
			/// The foreground color for the display (the combo box)
			/// </summary>
			public Color ForegroundColour {
				get {
					return Data.ForeColor;
				}
				set {
					Data.ForeColor = value;
					// Pass the color on to our ListBox if it supports a foreground color
					if (Owner.List is UIForegroundColour uiforeground)
						uiforeground.ForegroundColour = value;
				}
			}

			private ComboBoxBase Owner;
		}

		/// <summary>
		/// A ValueControl (which implies a DataControl too) for selecting from a list.
		/// A ValueControl has a read-only TypeInfo, a writable Value and CanSet members
		/// to allow the program to read/write/check the control's state.
		/// </summary>
		protected ComboBoxBase(TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties changeDisabler, bool hasHeaders, Image arrowButtonGlyph, bool excludeDisabledRowsFromValue)
			: base(PopupBehaviours.PreferInactivePopup, dp, arrowButtonGlyph) {
			// When there is no change disabler the control is never read-only, and the closed
			// display and list are created with no disabler to colour them.
			if (changeDisabler != null) {
				pChangeEnabler = changeDisabler;
				pChangeEnabler.EnabledChanged += ReevaluateKeyRouting;
			}
			// The list must exist before the closed display is built, because the
			// ClosedComboDisplay constructor reads List.ClosedTypeInfo.
			pList = CreateOpenComboList(typeInfo, pChangeEnabler, hasHeaders, excludeDisabledRowsFromValue);
			SetMasterAndSlave(new ClosedComboDisplay(this, pChangeEnabler), Panel.NewLeftColumnPanel(null));
			Slave.Add(List);
			Slave.Add(new OpenComboStrut(this));

			// A row the keys move to in the open list is taken when the list closes (Enter, a click, leaving it), so its owner
			// acts once, on the row picked, and not on each row passed (a report's grouping term changes its own list).
			List.Notify += delegate {
				if (!(keyedRowPending = InKeystrokeForwarding))
					SyncValueFromList();
				valueChangedSinceOpen = true;
			};
			// Seeds pValue, pValueStatus and the closed display from the list's starting value;
			// this runs before ComboColumnsByListColumn exists, so nothing on this path may touch
			// the column map.
			SyncValueFromList();
			ComboColumnsByListColumn = new Dictionary<object, Column>();
			// The arrow button is enabled only while every disabler in its multi-disabler is
			// enabled, so a read-only combo cannot be opened by the button.
			if (pChangeEnabler != null)
				ArrowButton.Command.Add(pChangeEnabler);
		}
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.AddColumn"/>
		/// </summary>
		public IListColumn AddColumn(TypeFormatter tf, [System.ComponentModel.Localizable(false)]Dalsavik.Libraries.Translation.Key caption = null, bool sortable = false) {
			// Each combined column keeps its dropped and closed halves together; the map is keyed
			// by the dropped half so that sort keys reported by the list can be turned back into
			// combined columns.
			Column result = new Column(AddDroppedColumn(tf, caption, sortable), AddClosedColumn(tf));
			ComboColumnsByListColumn[result.Dropped] = result;
			return result;
		}
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.AddColumn"/>
		/// </summary>
		public IListColumn AddDroppedColumn(TypeFormatter tf, [System.ComponentModel.Localizable(false)]Dalsavik.Libraries.Translation.Key caption = null, bool sortable = false) {
			return List.AddColumn(tf, caption, sortable);
		}
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.AddColumn"/>
		/// </summary>
		public IListColumn AddClosedColumn(TypeFormatter tf) {
			return Closed.AddColumn(tf, null, false);
		}
		/// <summary>
		/// Holds a pair of column classes to implement the sum of their interfaces
		/// </summary>
		internal partial class Column : IListColumn {
			/// <summary>
			/// Construct an instance from the dropped list plus the closed display column objects
			/// </summary>
			/// <param name="dropped"></param>
			/// <param name="closed"></param>
			public Column(IListColumn dropped, IListColumn closed) {
				Dropped = dropped;
				Closed = closed;
			}

			/// <summary>
			/// See <see cref="IListColumn.TypeInfo"/>
			/// </summary>
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return Dropped.TypeInfo;
				}
			}
			/// <summary>
			/// See <see cref="IListColumn.SetValue"/>
			/// </summary>
			/// <param name="val"></param>
			public void SetValue(object val) {
				Dropped.SetValue(val);
				Closed.SetValue(val);
			}
			/// <summary>
			/// See <see cref="IListColumn.CellFontIndex"/>
			/// </summary>
			public int CellFontIndex {
				set {
					Closed.CellFontIndex = value;
					Dropped.CellFontIndex = value;
				}
			}
			/// <summary>
			/// See <see cref="IListColumn.CellForeColor"/>
			/// </summary>
			public Color CellForeColor {
				set {
					Closed.CellForeColor = value;
					Dropped.CellForeColor = value;
				}
			}
			/// <summary>
			/// See <see cref="IListColumn.CellBackColor"/>
			/// </summary>
			public Color CellBackColor {
				set {
					Closed.CellBackColor = value;
					Dropped.CellBackColor = value;
				}
			}
			/// <summary>
			/// See <see cref="IListColumn.Visible"/>
			/// </summary>
			public bool Visible {
				set {
					Closed.Visible = value;
					Dropped.Visible = value;
				}
			}
			/// <summary>
			/// See <see cref="IHeaderCellControl.FontIndex"/>
			/// </summary>
			public int FontIndex {
				set {
					Closed.FontIndex = value;
					Dropped.FontIndex = value;
				}
			}
			/// <summary>
			/// See <see cref="IHeaderCellControl.ForeColor"/>
			/// </summary>
			public Color ForeColor {
				set {
					Closed.ForeColor = value;
					Dropped.ForeColor = value;
				}
			}
			/// <summary>
			/// See <see cref="IHeaderCellControl.BackColor"/>
			/// </summary>
			public Color BackColor {
				set {
					Closed.BackColor = value;
					Dropped.BackColor = value;
				}
			}

			/// <summary>
			/// The IOpenComboList collection of column properties for the drop-down (or header list)
			/// </summary>
			public IListColumn Dropped;
			/// <summary>
			/// The IListComboDataControl collection of column properties for the ComboBoxBase display
			/// </summary>
			public IListColumn Closed;
		}

		private Dictionary<object, Column> ComboColumnsByListColumn;

		protected abstract IOpenComboList CreateOpenComboList(TypeInfo.TypeInfo ti, IDisablerProperties changeDisabler, bool hasHeaders, bool excludeDisabledRowsFromValue);
		/// <summary>
		/// The sort key, expressed in terms of the combined columns; setting it passes the
		/// corresponding dropped columns on to the list.
		/// </summary>
		public SortKey<IListSortColumn>[] SortKey {
			get {
				return pSortKey;
			}
			set {
				pSortKey = value;
				// While the key is being pushed into the list, sort-change callbacks must not
				// rebuild pSortKey from the list, or the caller's combined columns would be
				// replaced by dropped columns.
				try {
					ConvertChangedHeaderSortKey = false;
					if (pSortKey == null)
						List.SortKey = null;
					else {
						// The key is cloned so that the caller's array keeps its combined columns
						// while the list receives dropped ones; entries that are not a Column pass
						// through as they are.
						SortKey<IListSortColumn>[] sk = (SortKey<IListSortColumn>[])pSortKey.Clone();
						int k = sk.Length;
						while (--k >= 0) {
							if (sk[k].Value is Column c)
								sk[k] = new SortKey<IListSortColumn>(c.Dropped, sk[k].Descending);
						}
						List.SortKey = sk;
					}
				}
				finally {
					// Restored in finally so that a throwing list setter does not leave later
					// header-driven sort changes unconverted.
					ConvertChangedHeaderSortKey = true;
				}
			}
		}
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.ISortSpecifyingControl.SortKeyChanged"/>
		/// </summary>
		public event ControlNotification SortKeyChanged;
		protected virtual void OnSortKeyChanged() {
			// Only sort changes that start in the list, such as header clicks, are mapped back; a
			// change made through the SortKey setter keeps the array the caller supplied.
			if (ConvertChangedHeaderSortKey) {
				if (List.SortKey == null) {
					pSortKey = null;
				}
				else {
					pSortKey = (SortKey<IListSortColumn>[])List.SortKey.Clone();
					int k = pSortKey.Length;
					while (--k >= 0) {
						// Columns the map does not know, for example ones added only through
						// AddDroppedColumn, stay as the list's own column objects.
						if (ComboColumnsByListColumn.TryGetValue(pSortKey[k].Value, out Column c))
							pSortKey[k] = new SortKey<IListSortColumn>(c, pSortKey[k].Descending);
					}
				}
			}
			SortKeyChanged?.Invoke();
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.MinLineCount"/>
		/// </summary>
		public uint MinLineCount {
			set {
				List.MinLineCount = value;
			}
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.PreferredLineCount"/>
		/// </summary>
		public uint PreferredLineCount {
			set {
				List.PreferredLineCount = value;
			}
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.MaxLineCount"/>
		/// </summary>
		public uint MaxLineCount {
			set {
				List.MaxLineCount = value;
			}
		}

		/// <summary>
		/// The slave panel holding the dropdown list.
		/// </summary>
		protected new Panel Slave {
			get {
				return (Panel)base.Slave;
			}
		}
		/// <summary>
		/// The list that drops down, as created by CreateOpenComboList.
		/// </summary>
		protected IOpenComboList List {
			get {
				return pList;
			}
		}
		/// <summary>
		/// The display shown while the list is closed.
		/// </summary>
		protected IListComboDataControl Closed {
			get {
				return (IListComboDataControl)Master;
			}
		}
		/// <summary>
		/// See <see cref="IFilledControl.Contents"/>
		/// </summary>
		public Set<object> Contents {
			get {
				return List.Contents;
			}
		}
		/// <summary>
		/// See <see cref="IFilledControl.Insert(object)"/>
		/// </summary>
		/// <param name="idToInsert">The new value</param>
		public void Insert(object idToInsert) {
			List.Insert(idToInsert);
			Closed.Insert(idToInsert);
		}
		/// <summary>
		/// See <see cref="IFilledControl.Insert(object,object)"/>
		/// </summary>
		/// <param name="idToInsert">The new value</param>
		/// <param name="idBefore">Not used. Whatever the Comparer<> does with them will be used.</param>
		void IFilledControl.Insert(object idToInsert, object idBefore) {
			List.Insert(idToInsert, idBefore);
			Closed.Insert(idToInsert, idBefore);
		}
		/// <summary>
		/// See <see cref="IFilledControl.Append(object)"/>
		/// </summary>
		/// <param name="idToAppend">The new value</param>
		public void Append(object idToAppend) {
			List.Append(idToAppend);
			Closed.Append(idToAppend);
		}
		/// <summary>
		/// See <see cref="IFilledControl.Append(object,object)"/>
		/// </summary>
		/// <param name="idToAppend">The new object to add</param>
		/// <param name="idAfter">Not used directly. Whatever the IComparer<> does with them will be used.</param>
		void IFilledControl.Append(object idToAppend, object idAfter) {
			List.Append(idToAppend, idAfter);
			Closed.Append(idToAppend, idAfter);
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.Remove"/>
		/// </summary>
		/// <param name="idToBeRemoved">The value.</param>
		public void Remove(object idToBeRemoved) {
			List.Remove(idToBeRemoved);
			Closed.Remove(idToBeRemoved);
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.Clear"/>
		/// </summary>
		public void Clear() {
			List.Clear();
			Closed.Clear();
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.Update"/>
		/// </summary>
		public void Update(object id) {
			List.Update(id);
			Closed.Update(id);
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.BeginBatchUpdate"/>
		/// <seealso cref="List"/>
		/// </summary>
		public void BeginBatchUpdate() {
			List.BeginBatchUpdate();
			Closed.BeginBatchUpdate();
		}

		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.EndBatchUpdate"/>
		/// </summary>
		public void EndBatchUpdate() {
			List.EndBatchUpdate();
			Closed.EndBatchUpdate();
		}

		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledDataControl.SuspendValueMembershipCheck"/>
		/// </summary>
		public bool SuspendValueMembershipCheck {
			get {
				return List.SuspendValueMembershipCheck;
			}
			set {
				// Listeners are told of the new value before the list and the closed display take
				// it.
				if (SuspendValueMembershipCheckChange != null)
					SuspendValueMembershipCheckChange(value);
				List.SuspendValueMembershipCheck = value;
				Closed.SuspendValueMembershipCheck = value;
			}
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledDataControl.SuspendValueMembershipCheckChange"/>
		/// </summary>
		public event FilledControlSuspendValueMembershipCheckChange SuspendValueMembershipCheckChange;

		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.ValueChange"/>
		/// </summary>
		public event FilledControlValueChange ValueChange;
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IFilledControl.ValueChange"/>
		/// </summary>
		protected void NotifyValueChange(object newValue) {
			if (ValueChange != null)
				ValueChange(newValue);
		}

		/// <summary>
		/// Stored for other code to read; nothing in this class reads it.
		/// </summary>
		public ICommand DoubleClick { private get; set; }

		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl.AddContextMenuCommands"/>
		/// </summary>
		public event AddContextMenuCommandsHandler AddContextMenuCommands {
			add {
				List.AddContextMenuCommands += value;
			}
			remove {
				List.AddContextMenuCommands -= value;
			}
		}
		/// <summary>
		/// See <see cref="UIBorder.Border"/>
		/// </summary>
		public UIBorders Border {
			get {
				return List.Border;
			}
			set {
				List.Border = value;
			}
		}

		/// <summary>
		/// See <see cref="MSWindows.ComboBoxBase.DropDownSlaveDrag"/>
		/// </summary>
		/// <remarks>
		/// This overrides the <see cref="GeneralizedPopup.DropDownSlaveDrag"/> to allow dragging over the list
		/// to result in a selection (the former just toggles the state of the button). This is consistent
		/// with windows behavior on comboboxes where in general pressing the button is like grabbing the control,
		/// followed by dragging the mouse while held down. It is also how it works in the background when you click
		/// the button and release it, then move.
		/// </remarks>
		override protected void DropDownSlaveDrag(Point screenPoint, System.Windows.Forms.MouseButtons buttons) {
			// The base only toggles the button state; passing the drag on to the list lets
			// dragging over the open list move the selection.
			base.DropDownSlaveDrag(screenPoint, buttons);
			List.DropDownSlaveDrag(screenPoint, buttons);
		}

		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IBasicInputControl.Notify"/>
		/// </summary>
		public event ControlNotification Notify;
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IBasicInputControl.SuppressNotification"/>
		/// </summary>
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		/// <summary>
		/// Override that saves the value at open time and registers that we haven't changed it since
		/// a change is made in our nested list control.
		/// </summary>
		public override void ShowSlave() {
			// Focus moves to the closed display first; the open-time value is then recorded and
			// the change flag cleared before the slave is shown, so any change made while open is
			// tracked.
			SetFocus();
			pValueBeforeOpen = pValue;
			valueChangedSinceOpen = false;
			base.ShowSlave();
		}
		/// <summary>
		/// Overrides that take the row the keys moved to in the list as the list closes.
		/// </summary>
		public override void CloseSlave() {
			base.CloseSlave();
			TakeKeyedRow();
		}
		public override void ForcedCloseSlave() {
			base.ForcedCloseSlave();
			TakeKeyedRow();
		}
		public override void ButtonCloseSlave() {
			base.ButtonCloseSlave();
			TakeKeyedRow();
		}
		void TakeKeyedRow() {
			if (keyedRowPending) {
				keyedRowPending = false;
				SyncValueFromList();
			}
		}
		/// <summary>
		/// Override that restores the value at press-time it its value had been changed while a restore-on-
		/// cancel was pending (that is, we are showing the nested list control).
		/// </summary>
		public override void CancelSlave() {
			// The slave is closed before the value is restored, so the restoring list change does
			// not happen while the list is still shown.
			base.CancelSlave();
			// When nothing changed while open, the value is left untouched and no extra
			// notifications are raised.
			keyedRowPending = false;
			if (valueChangedSinceOpen)
				Value = pValueBeforeOpen;
		}

		/// <summary>
		/// Steals the default from GeneralizedPopup to direct focus to our closed display
		/// </summary>
		protected override IFocusControl FocusTarget {
			get {
				return Closed;
			}
		}

		#region IBasicDataControl Members
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IBasicDataControl.TypeInfo"/>
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return List.TypeInfo;
			}
		}
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IBasicDataControl.ValueWarning"/>
		/// </summary>
		public System.Exception ValueWarning {
			get {
				// Despite the name, a pending status is thrown rather than returned; null comes
				// back only when the value is valid.
				if (ValueStatus != null)
					throw ValueStatus;
				else
					return null;
			}
		}
		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IBasicDataControl.ValueStatus"/>
		/// </summary>
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		#endregion

		#region IDataControl Members

		/// <summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.MSWindows.IDataControl.Value"/>
		/// </summary>
		public object Value {
			get {
				// A read while the list reports an error throws that error instead of returning a
				// stale value.
				if (ValueStatus != null)
					throw ValueStatus;
				else
					return pValue;
			}
			set {
				// Value setter: listeners hear of the value before the list takes it. The new
				// value also becomes the value to restore on cancel, so a programmatic set during
				// an open list survives a cancel.
				NotifyValueChange(value);
				pValueBeforeOpen = value;
				valueChangedSinceOpen = true;
				List.Value = value;
			}
		}

		private void SyncValueFromList() {
			// An invalid list value is cached as null together with its error, so Value throws
			// until the list becomes valid again.
			if (List.ValueStatus != null) {
				pValue = null;
				pValueStatus = List.ValueStatus;
			}
			else {
				pValue = List.Value;
				pValueStatus = null;
			}
			// The closed display is refreshed whether or not notification is suppressed, so the
			// two parts always stay in step.
			List.SetValueIntoClosedControl();
			if (!pSuppressNotification)
				if (Notify != null)
					Notify();
		}

		override public string StyleFacet {
			[return: Translation.Invariant]
			get {
				return "ComboBox.Control";
			}
		}

		public int RowFontIndex {
			set {
				List.RowFontIndex = value;
			}
		}

		public Color RowForeColor {
			set {
				List.RowForeColor = value;
			}
		}

		public Color RowBackColor {
			set {
				List.RowBackColor = value;
			}
		}

		public int RowExtraDepth {
			set {
				List.RowExtraDepth = value;
			}
		}

		public BitArray RowBars {
			set {
				List.RowBars = value;
			}
		}

		public TreeChildVisibility RowGlyph {
			set {
				List.RowGlyph = value;
			}
		}

		public IDisablerProperties RowEnabler {
			set {
				List.RowEnabler = value;
			}
		}

		public IContextMenuContributor RowContextMenuContributor {
			set {
				List.RowContextMenuContributor = value;
			}
		}

		public int RowImageIndex {
			set {
				List.RowImageIndex = value;
				Closed.RowImageIndex = value;
			}
		}

		public bool RowVisible {
			set {
				List.RowVisible = value;
				Closed.RowVisible = value;
			}
		}
		/// <summary>
		/// See <see cref="ITreeStructuredListComboControl.TreeShowOpen"/>
		/// </summary>
		public event TreeShowChangeHandler TreeShowOpen {
			add {
				List.TreeShowOpen += value;
			}
			remove {
				List.TreeShowOpen -= value;
			}
		}
		/// <summary>
		/// See <see cref="ITreeStructuredListComboControl.TreeShowClose"/>
		/// </summary>
		public event TreeShowChangeHandler TreeShowClose {
			add {
				List.TreeShowClose += value;
			}
			remove {
				List.TreeShowClose -= value;
			}
		}
		/// <summary>
		/// See <see cref="ITreeStructuredListComboControl.PreserveScrollPosition"/>
		/// </summary>
		public void PreserveScrollPosition(object id) {
			List.PreserveScrollPosition(id);
		}

		public bool TidyFirstLevelNodes {
			set {
				List.TidyFirstLevelNodes = value;
			}
		}

		public ImageList ImageList {
			set {
				List.ImageList = value;
				Closed.ImageList = value;
			}
		}

		public Font DefaultFont { get { return Font; } }

		public Font[] FontList {
			set {
				Closed.FontList = value;
				List.FontList = value;
			}
		}

		public uint PreferredDepth {
			set {
				List.PreferredDepth = value;
			}
		}

		public uint MaximumDepth {
			set {
				List.MaximumDepth = value;
			}
		}

		public uint MinimumDepth {
			set {
				List.MinimumDepth = value;
			}
		}
		#endregion

		/// <summary>
		/// True when the change enabler exists and is disabled.
		/// </summary>
		private bool Readonly {
			// Read-only only when a change enabler exists and is disabled.
			get {
				return pChangeEnabler != null && !pChangeEnabler.Enabled;
			}
		}


		/// <summary>
		/// Handle the various events in the droppeddown state
		/// </summary>
		/// <remarks>
		///	Base class already had
		///		Escape		Close & Cancel
		///		Up/Down		Move the focus between us & the dropdown
		///		Pri/Next	Used by the shell
		///		Home		Used by the shell
		///		End			Used by the shell
		///	Additions
		///		Ctrl-Up
		///		Ctrl-Down
		/// </remarks>
		private static readonly List<RoutingRule> pKeyRouting;
		private static readonly List<RoutingRule> pNullableKeyRouting;
		private static readonly List<RoutingRule> pReadonlyKeyRouting;
		protected override IEnumerable<RoutingRule> KeyRouting {
			get {
				// Read-only wins over nullable: a read-only combo routes no keys at all, even when
				// its type allows null.
				return Readonly ? pReadonlyKeyRouting : TypeInfo.AllowNull ? pNullableKeyRouting : pKeyRouting;
			}
		}
		static protected readonly object ListRole = GeneralKeyBuilder.I("ComboList");
		static ComboBoxBase() {
			pKeyRouting = new List<RoutingRule>();
			// Up, Down, Home, End, Page Up and Page Down match whatever the Control and Shift
			// state; this mask is passed as the modifiers to ignore.
			SW.Keys dif = SW.Keys.Control | SW.Keys.Shift;
			// While closed these keys only open the list and the key itself is discarded; while
			// open they go straight to the list.
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, SW.Keys.Up, dif), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Up, dif), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, SW.Keys.Down, dif), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Down, dif), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			// Home and End always reach the list and also open it, so a closed combo jumps
			// straight to the first or last row.
			pKeyRouting.Add(RoutingRule.Always(new RoutingKeyDown(OverallKeyRole, SW.Keys.Home, dif), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.Always(new RoutingKeyDown(OverallKeyRole, SW.Keys.End, dif), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, SW.Keys.Prior, dif), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Prior, dif), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, SW.Keys.Next, dif), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Next, dif), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, SW.Keys.A | SW.Keys.Control, SW.Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.A | SW.Keys.Control, SW.Keys.None), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			// Every character from space upward opens the list and goes to it, so typing searches
			// the list.
			pKeyRouting.Add(RoutingRule.IfClosed(new RoutingChar(OverallKeyRole, ' ', (char)0xffff), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingChar(OverallKeyRole, ' ', (char)0xffff), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			// Enter while open closes the list and keeps the chosen value; Escape cancels it,
			// which restores the open-time value.
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Return), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Close)));

			// Plus and minus keys go to the list without any further action while the dropdown is open.
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Add), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Subtract), new RoutingAction(ListRole, RoutingAction.Actions.None)));

			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Back), new RoutingAction(ListRole, RoutingAction.Actions.None)));
			pKeyRouting.Add(RoutingRule.IfOpen(new RoutingKeyDown(OverallKeyRole, SW.Keys.Escape), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Cancel)));

			// The nullable table copies the base rules and adds Delete, routed to the list from
			// the closed display; the read-only table stays empty.
			pNullableKeyRouting = new List<RoutingRule>(pKeyRouting);
			pNullableKeyRouting.Add(RoutingRule.Always(new RoutingKeyDown(MasterKeyRole, SW.Keys.Delete), new RoutingAction(ListRole, RoutingAction.Actions.Open)));
			pReadonlyKeyRouting = new List<RoutingRule>();
		}

		private System.Exception pValueStatus;
		private object pValue;
		private object pValueBeforeOpen;
		private IOpenComboList pList;
		private bool valueChangedSinceOpen;
		private bool keyedRowPending;	// the list's row moved to by the keys, not yet taken

		private bool pSuppressNotification;
		private IDisablerProperties pChangeEnabler;
		private bool ConvertChangedHeaderSortKey = true;
		private SortKey<IListSortColumn>[] pSortKey;
	}
}
