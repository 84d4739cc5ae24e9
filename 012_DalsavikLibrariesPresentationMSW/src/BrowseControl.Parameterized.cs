using System;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows
{
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;
	/// <summary>
	/// A new-style browser control that extends the old BrowserControl to include values that can come from having selected a list item, etc.
	/// </summary>
	public class BrowseControlWithValue : BrowseControl, IInputControl, IControlUsingOriginalValue
	{
		#region Constructors
		// These all need to use the NewBrowserPicker functions -- not work out their arguments and pass defaults.
		// The static method Make... does the construction and checks the type (not the reverse!)
		// Because BrowseControlWithValue is a BrowseControl, we get to determine the record cursor is marked for Display,
		// and never modified by the window is uses. Display vs Manipulate is honored by TableCursor and its subclasses.
		BrowseControlWithValue(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, BaseListCreationHandler creationHandler, ListHandlerCreator listHandlerCreator, OverallLayouts overallLayout, bool wantLocalCommands, bool wantPrintCommands, bool wantDeleteCommands, TypeInfo valueTypeInfo, IDisablerProperties enabler = null, IDisablerProperties changeEnabler = null)
			: base(uiFactory, tbl, settingsContainer, db, takeDBCustody, creationHandler, listHandlerCreator, overallLayout, null, false, wantLocalCommands, wantPrintCommands, wantDeleteCommands, enabler, changeEnabler, true) {
			// pTypeInfo must be assigned before SetValueAndStatus, because that method checks
			// membership against it.
			pTypeInfo = valueTypeInfo;
			// register to listen to list value changes and merge status set by our list support code.
			var listHandler = ListHandler;
			// The subscription is made before the first SetValueAndStatus, so the initial status
			// already reflects the list handler that was just built.
			listHandler.ValueNotify += new ControlNotification(() => { BrowserListValueChanged(); });
			// Establishes pValueStatus at construction, so ValueStatus and Value are meaningful
			// before any value is ever set.
			SetValueAndStatus();
		}
		/// <summary>
		/// Return a Compact browser with a Value or SelectedValue.
		/// </summary>
		public static BrowseControlWithValue NewCompactPicker(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, TypeInfo valueTypeInfo, bool distinctValueAndSelection, IDisablerProperties enabler, IDisablerProperties changeEnabler) {
			// A SetTypeInfo value selects a multi-value handler, and any other TypeInfo selects a
			// single-value dropdown. distinctValueAndSelection matters only in the set case.
			var setValueTypeInfo = valueTypeInfo as SetTypeInfo;
			if (setValueTypeInfo == null)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, takeDBCustody, new ComboListCreationHandler(valueTypeInfo), (owner, creationHandler) => { return new WithUncheckedSingleValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, changeEnabler);
			else if (distinctValueAndSelection)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, takeDBCustody, new CheckedComboListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithCheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, changeEnabler);
			else
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, takeDBCustody, new MultipleSelectionComboListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithCheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, changeEnabler);
		}
		/// <summary>
		/// Return a Large browser with a Value or SelectedValue
		/// </summary>
		/// <param name="distinctValueAndSelection">When true, indicates Value is On the dropdown or checked, SelectedValue is At the dropdown (single) or checked (multiple)</param>
		/// <param name="enabler">Enabler for when editing permitted at all</param>
		/// <param name="changeEnabler"> Enabler for when changing permitted at all</param>
		public static BrowseControlWithValue NewLargePicker(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, XAFClient db, TypeInfo valueTypeInfo, bool distinctValueAndSelection, IDisablerProperties enabler, IDisablerProperties changeEnabler) {
			var setValueTypeInfo = valueTypeInfo as SetTypeInfo;
			// For a single value, the large list is still built as a multiple-selection list. It
			// is wrapped in a SetTypeInfo whose third argument is 0 when the value allows null and
			// 1 otherwise.
			if (setValueTypeInfo == null)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new MultipleSelectionListListCreationHandler(new SetTypeInfo(false, valueTypeInfo, valueTypeInfo.AllowNull ? 0ul : 1ul, null)), (owner, creationHandler) => { return new WithUncheckedSingleValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, changeEnabler);
			else if (distinctValueAndSelection)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new CheckedListListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithCheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, changeEnabler);
			else
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new MultipleSelectionListListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithUncheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, changeEnabler);
		}
		/// <param name="settingsContainer">Used to get/set Value and record our status.</param>
		/// <param name="valueTypeInfo">The type to be browsed as well as holding the Value</param>
		public static BrowseControlWithValue NewStaticPicker(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, XAFClient db, TypeInfo valueTypeInfo, IDisablerProperties enabler = null, IDisablerProperties changeEnabler = null) {
			// Unlike the other factories, wantLocalCommands is false here, so the static picker
			// gets no local commands. It also never takes database custody.
			return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new ComboListCreationHandler(valueTypeInfo), (owner, creationHandler) => { return new WithUncheckedSingleValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, false, false, false, valueTypeInfo, enabler, changeEnabler);
		}
		/// <summary>
		/// Allocate a browser with one or more of Value and/or SelectedValue but that cannot change records via the browser though the controller can still impose logic that causes rebrowsing to a different record.
		/// For Single valueTypeInfo, this is typically used with the "single value" accessor property such as Value or On and there is no SelectedValue
		/// For SetTypeInfo valueTypeInfo, this is used with the DistinctValueAndSelection=false and accessor property Value and there are no SelectedValue or At.
		/// For SetTypeInfo valueTypeInfo, this is used with the DistinctValueAndSelection=true and accessor properties Value and SelectedValue, with default enablers, and no additional UI.
		/// Deploy it somewhere by binding the appropriate property to someplace in the tree.
		/// </summary>
		/// <param name="settingsContainer">Used to get/set the host Value and record the browsing status of the records and records of the Value.</param>
		/// <param name="valueTypeInfo">The type to be browsed as well as holding the Value</param>
		public static BrowseControlWithValue NewDisplay(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, TypeInfo valueTypeInfo, IDisablerProperties enabler) {
			var setValueTypeInfo = valueTypeInfo as SetTypeInfo;
			// The change enabler is fixed to a disabled SettableDisablerProperties, so
			// ValueChangeAllowed-based UI treats this display as unable to pick another record.
			if (setValueTypeInfo == null)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, takeDBCustody, new DisplayListCreationHandler(valueTypeInfo), (owner, creationHandler) => { return new WithUncheckedSingleValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, new SettableDisablerProperties(null, KB.K("This browser cannot select another record"), false));
			else
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, takeDBCustody, new MultipleSelectionDisplayListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithUncheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.NoPanelNoCommandButtons, true, false, false, valueTypeInfo, enabler, new SettableDisablerProperties(null, KB.K("This browser cannot select another record"), false));
		}
		/// <summary>
		/// Allocate a full-function picking browser where the grid has checkboxes controlling the Value when valueTypeInfo is a SetTypeInfo 
		/// and a full-function dropdown single picker when valueTypeInfo is not a SetTypeInfo. 
		/// If distinctValueAndSelection is true and valueTypeInfo is a SetTypeInfo, gains a checkbox on-the-grid for the Selection 
		/// and possibly an editor (e.g. for Quantity) another below the grid.
		/// The browser will include filtering controls.
		/// </summary>
		/// <param name="settingsContainer">Used to get/set the host Value and record the browsing status of the records and records of the Value.</param>
		/// <param name="valueTypeInfo">The type to be browsed as well as holding the Value</param>
		/// <param name="distinctValueAndSelection">(valueTypeInfo is a SetTypeInfo): true (!AllowNull): A checkbox is provided on-the-grid for the Selection.
		/// true (AllowNull): In addition to the On-the-grid checkbox, if there is more than one checked, another checkbox will only let you uncheck all of them. No radio buttons to switch the Selection among the Values.
		/// false (AllowNull): Just checkboxes for the Value but no Selection accessors or controls.</param>
		public static BrowseControlWithValue NewFullBrowserPicker(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, XAFClient db, TypeInfo valueTypeInfo, bool distinctValueAndSelection, IDisablerProperties enabler = null, IDisablerProperties changeEnabler = null) {
			var setValueTypeInfo = valueTypeInfo as SetTypeInfo;
			// Same single-value wrapping as the large picker. This layout adds the panel and
			// permanent command buttons, and turns on print and delete commands.
			if (setValueTypeInfo == null)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new MultipleSelectionListListCreationHandler(new SetTypeInfo(false, valueTypeInfo, valueTypeInfo.AllowNull ? 0ul : 1ul, null)), (owner, creationHandler) => { return new WithUncheckedSingleValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.PanelBelowListWithPermanentCommandButtons, true, true, true, valueTypeInfo, enabler, changeEnabler);
			else if (distinctValueAndSelection)
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new CheckedListListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithCheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.PanelBelowListWithPermanentCommandButtons, true, true, true, valueTypeInfo, enabler, changeEnabler);
			else
				return new BrowseControlWithValue(uiFactory, tbl, settingsContainer, db, false, new MultipleSelectionListListCreationHandler(setValueTypeInfo), (owner, creationHandler) => { return new WithUncheckedSetValueBrowseListHandler(owner, creationHandler); }, OverallLayouts.PanelBelowListWithPermanentCommandButtons, true, true, true, valueTypeInfo, enabler, changeEnabler);
		}
		#endregion Constructors
		#region "Specialize the BrowseControl functions"
		/// <summary>
		/// Overridden empty so the base class's automatic selection does not run; the value comes
		/// only from the list handler.
		/// </summary>
		protected override void SetupAutoSelection() {
		}

		PickWithBrowserCommandClass pPickWithBrowserCommand;

		/// <summary>
		/// Since the invoker handles the ContainingForm we can avoid determining the actual window here.
		/// </summary>
		protected override ICommand PickWithBrowserCommand {
			get {
				// Created lazily and cached, so every caller sees the same command instance.
				return pPickWithBrowserCommand ?? (pPickWithBrowserCommand = new PickWithBrowserCommandClass(this));
			}
		}

		class PickWithBrowserCommandClass : ICommand {
			// The purpose for this class is to distinguish when PickWithBrowserCommand is/isn't allowed. 
			// Since value changing is determined by ListHandler, we ask that (via CallingControl)
			public PickWithBrowserCommandClass(BrowseControlWithValue caller) {
				CallingControl = caller;
			}

			#region ICommand Members
			public void Execute() {
				// When value changes are allowed, a selecting form is opened. Otherwise a
				// browse-only form is shown, so the full browser stays reachable for viewing.
				if (CallingControl.ValueChangeAllowed)
					SelectRecordsForm.NewSelectForm(CallingControl.UIFactory, CallingControl.DB, CallingControl, CallingControl.ListHandler.DistinctValueAndSelection).ShowModal(CallingControl.ContainingForm);
				else
					BrowseForm.NewBrowseForm(CallingControl.UIFactory, CallingControl.DB, CallingControl).ShowModal(CallingControl.ContainingForm);
			}
			public bool RunElevated {
				get { return false; }
			}
			public Translation.Key Tip {
				get { return CallingControl.ValueChangeAllowed ? KB.K("Select using full browser") : KB.K("View choices in full browser"); }
			}
			#endregion

			#region IDisablerProperties Members
			/// <summary>
			/// Always enabled, and the EnabledChanged add and remove are empty, so subscribers are
			/// never notified; whether picking is possible is decided in Execute instead.
			/// </summary>
			public bool Enabled {
				get { return true; }
			}

			public event IEnabledChangedEvent EnabledChanged {
				add { }
				remove { }
			}
			#endregion
			BrowseControlWithValue CallingControl;
		}
		#endregion

		#region Value accessors
		// Interface IControlUsingOriginalValue
		// A "transaction" of value changes is WithOriginalValue
		// Work with the BrowserLogic's support of WithOriginalValue
		/// <summary>
		/// When this value is not equal to BrowserLogic.Value (in the GenericEquals sense), 
		/// Settings on the referenced table will differentiate among records based on this value and not the BrowserLogic.Value
		/// </summary>
		public object OriginalValue {
			get {
				return this.BrowserLogic.OriginalValue;
			}
			set {
				// The comparison uses the cursor id type's GenericEquals, so assigning an equal
				// value neither stores it nor raises OriginalValueChanged.
				if (!this.BrowserLogic.Cursors.IdType.GenericEquals(this.BrowserLogic.OriginalValue, value)) {
					this.BrowserLogic.OriginalValue = value;
					// The event is raised only after the new OriginalValue is stored, so handlers
					// see the updated value.
					OriginalValueChanged?.Invoke();
				}
			}
		}
		internal event Notification OriginalValueChanged;

		// Event indicating that the Value has changed (validly or not -- status may have changed)
		public event ControlNotification Notify;
		// Interface IInputControl

		/// <summary>
		///  Set to TRUE will suspend calling the Notify event handler. (Used for changes in value caused by changes on some other control.)
		/// </summary>
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		bool pSuppressNotification = false;
		/// <summary>
		/// If non-null, the Value is not available due to validation/requirement errors and the exception can be used in arranging to have it displayed.
		/// </summary>
		public System.Exception ValueWarning {
			get {
				// ValueWarning returns the current status, which is null when the value is valid.
				return ValueStatus;
			}
		}
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		/// <summary>
		/// Transfer focus to this control.
		/// </summary>
		public void SetFocus() {
			ListHandler.SetFocus();
		}
		/// <summary>
		/// Return true if this control currently permits immediately transferring focus to it via this.SetFocus().
		/// </summary>
		public bool CanSetFocus {
			get {
				return ListHandler.CanSetFocus;
			}
		}
		/// <summary>
		/// Get/Set the control value. Do not set it to something outside of the legitimate range of this.TypeInfo's definition.
		/// An example of this would be numeric data outside of TypeInfo.SignificantRange.
		/// </summary>
		public object Value {
			get {
				// Reading Value while the status is in error throws that status rather than
				// returning the list handler's possibly invalid value.
				if (ValueStatus != null)
					throw ValueStatus;
				return ListHandler.Value;
			}
			set {
				// The incoming value is first moved into the legal range of pTypeInfo, so the list
				// handler never receives a value outside what ClosestValueTo allows.
				var goodvalue = pTypeInfo.ClosestValueTo(value);
				// The previous InSetValue is saved and restored rather than cleared, so a nested
				// set keeps the outer set's suppression until the outer set finishes. The finally
				// restores it even when the list handler throws.
				bool wasInSetValue = InSetValue;
				try {
					InSetValue = true;
					// Setting the list handler's value can raise ValueNotify synchronously, which
					// reaches BrowserListValueChanged. InSetValue makes that callback do nothing,
					// so HandleValueChanged runs exactly once, below, after the new value is in
					// place.
					ListHandler.Value = goodvalue; // A non-evil list handler will call our BrowserListValueChanged here!
				}
				finally {
					InSetValue = wasInSetValue;
				}
				// This runs after InSetValue is restored, so status is recomputed and Notify is
				// raised even when the list handler never called back.
				HandleValueChanged();
			}
		}
		void HandleValueChanged() {
			SetValueAndStatus();
			// Status is still recomputed while notification is suppressed; only the Notify call is
			// skipped.
			if (!pSuppressNotification)
				Notify?.Invoke();
		}
		void BrowserListValueChanged() {
			// Changes that start in the list itself (user picks) arrive only through this path.
			// Changes made through the Value setter are handled by that setter instead, so they
			// are not notified twice.
			if (!InSetValue)
				// Our list handler doesn't know how to propagate the value change to us!
				HandleValueChanged();
		}
		/// <summary>
		/// Recomputes pValueStatus from the list handler's current state. A status reported by the
		/// list handler wins, and membership in pTypeInfo is checked only when the handler has no
		/// problem of its own.
		/// </summary>
		void SetValueAndStatus() {
			// the list handler may have a problem and can tell us, e.g. no current cursor; NULL Assigned to a type with AllowNull=false
			if (ListHandler.ValueStatus != null) {
				pValueStatus = ListHandler.ValueStatus;
				return;
			}
			// We have a valid value, but does it conform to our TypeInfo?
			try {
				// CheckMembership's result becomes the status. If it throws instead, the exception
				// is kept as the status, so a failing check yields an error status rather than
				// escaping to the caller.
				pValueStatus = pTypeInfo.CheckMembership(ListHandler.Value);
			}
			catch (Exception e) {
				pValueStatus = e;
			}
		}
		/// <summary>
		/// Our data/validation control value, not necessarily the underlying value of the list control and TableCursor.
		/// </summary>
		public TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		/// <summary>
		/// Only invoke this when !SuppressNotification.
		/// </summary>
		public override void IndicateSavedSetting() {
			// The base class records the saved setting first, and then the list handler is told as
			// well.
			base.IndicateSavedSetting();
			ListHandler.IndicateSavedSetting();
		}
		WithValueBrowseListHandler ListHandler {
			get {
				// This cast assumes every list handler creator passed to the private constructor
				// builds a WithValueBrowseListHandler. Any other handler throws
				// InvalidCastException on first use.
				return (WithValueBrowseListHandler)cq;
			}
		}
		bool InSetValue;
		System.Exception pValueStatus;
		#endregion
		TypeInfo pTypeInfo;
	}
}
