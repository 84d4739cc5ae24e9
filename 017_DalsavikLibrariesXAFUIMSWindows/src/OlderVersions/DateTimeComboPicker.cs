using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.XAF.Appearance.Default;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A combobox a drop-down list and a textbox where you can type values which will be parsed into a DateTime value when changing the textbox.
	/// </summary>
	public partial class DateTimeComboPicker : GeneralizedPopup, IInputControl {
		/// <summary>
		/// Create a text edit for the date/time value together with a popup containing a date/time picker.
		/// </summary>
		public DateTimeComboPicker(Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler)
			: base(PopupBehaviours.RequireActivePopup, dp, null) {
			// Null during the setup calls below; the real suggestion is set once TypeInfo can be
			// read from the text box.
			SuggestedPopupValue = null;
			SetMasterAndSlave(new TextEdit(tinfo.GetTypeEditTextHandler(Application.UserCultureInfo), dp, changeEnabler), new PopupContents(tinfo, changeEnabler, this));
			PopupForm.CancelButton = Popup.CancelButton;
			PopupForm.AcceptButton = Popup.OkButton;
			Closed.BorderStyle = BorderStyle.None;
			Closed.Notify += delegate() {
				if (!SuppressNotification && Notify != null)
					Notify();
			};
			// NOTE: By the time we know about it, this may not be a subset of what we could display!
			SuggestedPopupValue = (DateTime?)TypeInfo.ClosestValueTo(DateTime.Now);
			pChangeEnabler = changeEnabler;
			if (pChangeEnabler != null) {
				((MultiDisablerIfAllEnabled)ArrowButton.Command).Add(pChangeEnabler);
				// The routing table depends on whether changes are allowed, so it is recalculated
				// when that changes.
				pChangeEnabler.EnabledChanged += delegate() { ReevaluateKeyRouting(); };
			}
		}
		#region GeneralizedPopup
		/// <summary>
		/// Define a set of rules describing this popup-control's behaviour. For an explanation
		/// of how to define rules, see ListChooserDisplay.pKeyRouting.
		/// </summary>
		static DateTimeComboPicker() {
			pKeyRouting = new List<RoutingRule>();
			pKeyRouting.Add(RoutingRule.IfClosed(
				new RoutingKeyDown(OverallKeyRole, System.Windows.Forms.Keys.Up, Keys.None)
				,
				new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)
			));
			pKeyRouting.Add(RoutingRule.IfClosed(
				new RoutingKeyDown(OverallKeyRole, System.Windows.Forms.Keys.Down, Keys.None)
				,
				new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open)
			));
			// Copy list
			pNullableKeyRouting = new List<RoutingRule>(pKeyRouting);
			// Note that since there are no rules here, more generic rules are used.
			pReadonlyKeyRouting = new List<RoutingRule>();
		}
		/// <summary>
		/// Answer with the proper KeyRouting table, if AllowNull is turned on, use just a  copy
		/// of the ListChooserDisplay.pKeyRouting table, i.e. enable the close-to-list.
		/// </summary>
		protected override IEnumerable<RoutingRule> KeyRouting {
			get {
				// Select the table that matches the behaviour requested being either readonly (no "opening popup keys"),
				// nullable (no "Close to list" key), or...
				if (pChangeEnabler != null && !pChangeEnabler.Enabled)
					return pReadonlyKeyRouting;
				else if (TypeInfo.AllowNull)
					return pNullableKeyRouting;
				else
					return pKeyRouting;
			}
		}
		#endregion
		private PopupContents Popup {
			get { return (PopupContents)Slave; }
		}

		private TextEdit Closed {
			get { return (TextEdit)Master; }
		}
		#region Overridden methods from GeneralizedPopup
		public override void ShowSlave() {
			// Focus goes to the text box before the popup shows, and to the picker once it has its
			// value.
			Closed.SetFocus();
			base.ShowSlave();
			// A valid non-null typed value seeds the picker; an invalid or empty entry falls back
			// to the suggested value.
			if (Closed.ValueStatus == null && Closed.Value != null) {
				Popup.Picker.Value = Closed.Value;
			}
			else {
				Popup.Picker.Value = SuggestedPopupValue;
			}
			Popup.Picker.SetFocus();
		}
		/// <summary>
		/// Close the popup and take the corresponding value.
		/// </summary>
		override public void CloseSlave() {
			base.CloseSlave();
			// An invalid picker value is not copied back, so the text box keeps its value.
			if (Popup.Picker.ValueStatus == null)
				Value = Popup.Picker.Value;
		}
		#endregion

		#region IDataControl Members

		public object Value {
			get { return Closed.Value; }
			set {
				Closed.Value = value;
			}
		}

		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get { return Closed.TypeInfo; }
		}

		public Exception ValueWarning {
			get {
				// Unlike other controls a value error is thrown here rather than returned.
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		public Exception ValueStatus {
			get { return Closed.ValueStatus; }
		}
		#endregion
		#region IControl Members

		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		public event ControlNotification Notify;
		#endregion
		#region private class PopupContents
		private partial class PopupContents : Panel {
			public PopupContents(DateTimeTypeInfo tinfo, IDisablerProperties changeEnabler, DateTimeComboPicker owner) {
				Owner = owner;
				SetupCenterColumnPanel();
				Panel.ColumnPanelArrangerData Arranger = new Panel.ColumnPanelArrangerData(this);
				Arranger.VerticalGutters.SetSameDefault(3);
				Arranger.HorizontalArranger.EndMargin = Arranger.HorizontalArranger.StartMargin = 3;

				Add(Picker = new DateTimePicker(tinfo, null, changeEnabler));

				// "Centered" arrangement of bottom row of Popup
				Panel bottompanel = Panel.NewCenterRowPanel();

				// This setup is for that the bottom control panel inherits the style of the popup panel as a whole right away
				Add(bottompanel);
				Panel.RowPanelArrangerData BottomArranger = new Panel.RowPanelArrangerData(bottompanel);
				BottomArranger.HorizontalGutters.SetSameDefault(3);
				// No gutters next to the buttons
				BottomArranger.HorizontalGutters.SetSame(0, 0);
				BottomArranger.HorizontalGutters.SetSame(-1, 0);

				bottompanel.Add(Display = new TextDisplay(tinfo.GetTypeFormatter(Application.UserCultureInfo), null));
				bottompanel.Add(OkButton = new Button(KB.K("OK"), CloseCommand));
				bottompanel.Add(CancelButton = new Button( KB.K("Cancel"), CancelCommand));
				Picker.Notify += new ControlNotification(Picker_Notify);
			}
			void Picker_Notify() {
				// Close is enabled only while the picker value is valid, and the preview shows
				// only valid values.
				if (Picker.ValueStatus == null) {
					((SettableDisablerProperties)CloseCommand).Enabled = true;
					Display.Value = Picker.Value;
				}
				else
					((SettableDisablerProperties)CloseCommand).Enabled = false;
			}
			/// <summary>
			/// Return the command ICommand for closing and taking the value.
			/// </summary>
			public CallDelegateCommand CloseCommand {
				get {
					// The command is created once and kept on the owner, its initial enabled state
					// taken from the picker's status at that moment.
					if (Owner.CloseCommand == null)
						Owner.CloseCommand = new CallDelegateCommand(KB.K("Use current value and close popup"), KB.K("Current value is not valid"), delegate() { Owner.CloseSlave(); }, Picker.ValueStatus == null);
					return (CallDelegateCommand)Owner.CloseCommand;
				}
			}
			/// <summary>
			/// The ICommand for cancelling the popup.
			/// </summary>
			public ICommand CancelCommand {
				get {
					if (Owner.CancelCommand == null)
						Owner.CancelCommand = new CallDelegateCommand(KB.K("Close popup and leave original value"), delegate() { Owner.CancelSlave(); });
					return Owner.CancelCommand;
				}
			}
		}
		#endregion
	}
}
