using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class DateTimeComboPicker : GeneralizedPopup, IInputControl , IControlWithValueSuggestion {
		// Pressing Up or Down while closed opens the popup.
		static readonly List<RoutingRule> pKeyRouting = new List<RoutingRule> {
						// Show the popup (pressing a "down" key the first time)
						 RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.Up, Keys.None), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open))
						,RoutingRule.IfClosed(new RoutingKeyDown(OverallKeyRole, Keys.Down, Keys.None), new RoutingAction(DiscardActionRole, RoutingAction.Actions.Open))
		};
		/// <summary>
		/// A copy of the base routing list; no extra keys are added for nullable types.
		/// </summary>
		static readonly List<RoutingRule> pNullableKeyRouting = new List<RoutingRule>(pKeyRouting) {
		};
		static readonly List<RoutingRule> pReadonlyKeyRouting = new List<RoutingRule> {
		};
		/// <summary>
		/// With changes disabled, no keys are routed, so Up or Down cannot open the popup; this is
		/// evaluated again whenever the change enabler flips.
		/// </summary>
		protected override IEnumerable<RoutingRule> KeyRouting => pChangeEnabler != null && !pChangeEnabler.Enabled ? pReadonlyKeyRouting : TypeInfo. AllowNull ? pNullableKeyRouting : pKeyRouting;

		private partial class PopupContents : Panel {
			public PopupContents(Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo tinfo, IDisablerProperties changeEnabler, DateTimeComboPicker owner) {
				Owner = owner;

				// This panel has a column made up of a date-time picker, and then a row containing
				// the displaying version of the value Date&Time and then the OK (to close popup) and Cancel buttons
				PanelHelper.SetupCenterColumnPanel(this);
				PanelHelper.SetColumnPanelGaps(this,3,3);
				PanelHelper.SetColumnPanelMargins(this,3,3);
				Add(Picker = new DateTimePicker(tinfo, null, changeEnabler));
				Panel row = Panel.NewCenterRowPanel(null);
				PanelHelper.SetRowPanelGaps(row,3,0);
				row.Add(Display = new TextDisplay(tinfo.GetTypeFormatter(Libraries.Application.InstanceFormatCultureInfo,false, false),null));
				// The date line keeps the width its format asks for; else the popup takes about the width of the tall picker above,
				// which may cut it down to five characters (on Mono, whose calendar is narrower than Windows' and whose font is wider).
				VariableTextCalculator displayWidths = ((LayoutTextBase.LayoutTextBaseArranger)Display.Arranger).Calculator;
				displayWidths.MinWidthInCharacters = displayWidths.MaxPreferredWidthInCharacters;
				row.Add(OkButton = new Button(KB.K("OK"), CloseCommand));
				row.Add(CancelButton = new Button(KB.K("Cancel"), CancelCommand));
				Add(row);
				Picker.Notify += Picker_Notify;
			}
			private void Picker_Notify() {
				// The picker has changed the underlying value - update our displayed version
				// The CloseCommand is only enabled while the picker holds a valid value.
				if (Picker.ValueStatus == null) {
					CloseCommand.Enabled = true;
					// The display is updated only for a valid picker value, so it keeps showing
					// the last good value while input is not valid.
					Display.Value = Picker.Value;
				} else
					CloseCommand.Enabled = false;
			}
			private DateTimeComboPicker Owner;
			private TextDisplay Display;
			public DateTimePicker Picker;
			public Button OkButton;
			public Button CancelButton;
			public CallDelegateCommand CloseCommand {
				get {
					// The commands are cached on the owner so that the button, the form's
					// Accept/Cancel buttons and the owner all share one instance.
					if ( Owner.CloseCommand == null)
						Owner.CloseCommand = new CallDelegateCommand(KB.K("Use current value and close popup"), KB.K("Current value is not valid"),
							delegate () {
								Owner.CloseSlave();
							}, Picker.ValueStatus == null);
					return (CallDelegateCommand)Owner.CloseCommand;
				}
			}
			public ICommand CancelCommand {
				get {
					if (Owner.CancelCommand == null)
						Owner.CancelCommand = new CallDelegateCommand(KB.K("Close popup and leave original value"), delegate () {
								Owner.CancelSlave();
							});
					return Owner.CancelCommand;
				}
			}
		}
		private PopupContents Popup {
			get { return (PopupContents)Slave; }
		}
		private TextEdit Closed {
			get { return (TextEdit)Master; }
		}

		public DateTimeComboPicker(Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler)
			: base(PopupBehaviours.RequireActivePopup, dp, null) {
			// Build the combo with a text string converter based on tinfo
			// Build the popup with a column: picker, then a row with the display and the OK and Cancel buttons
			SetMasterAndSlave(new TextEdit(tinfo.GetTypeEditTextHandler(Libraries.Application.InstanceFormatCultureInfo), dp, changeEnabler),new PopupContents(tinfo,changeEnabler,this));
			PopupForm.CancelButton = Popup.CancelButton;
			PopupForm.AcceptButton = Popup.OkButton;

			Closed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			Closed.Notify += delegate() {
				// The text control has changed the underlying value - pass the notification on
				if (!SuppressNotification && Notify != null) {
					// Fire an event
					Notify();
				}
			};
			// The default popup value is the current time, mapped to the nearest value the type
			// allows.
			SuggestedPopupValue = (DateTime?)TypeInfo.ClosestValueTo(System.DateTime.Now);
			// There is ALSO another APPLICATION level supplied readonlyness
			pChangeEnabler = changeEnabler;
			if (pChangeEnabler != null) {
				// Have the "open" button enabled only if neither it nor changeenabler is disabled
				ArrowButton.Command.Add(pChangeEnabler);
				pChangeEnabler.EnabledChanged += delegate () {
					ReevaluateKeyRouting();
				};
			}
		}

		public override void ShowSlave() {
			// Focus goes to the text edit first, so its typed text is interpreted before its value
			// is read below.
			Closed.SetFocus();
			base.ShowSlave();
			// We need to read the value Closed has tried to interpret
			if (Closed.ValueStatus == null && Closed.Value != null)
				Popup.Picker.Value = Closed.Value;
			else
				Popup.Picker.Value = SuggestedPopupValue;
			Popup.Picker.SetFocus();
		}

		public override void CloseSlave() {
			// A picker value that is not valid is dropped, leaving the text edit's value as it
			// was.
			base.CloseSlave();
			// When we close the popup, we need to update our Value to the value of the picker
			if (Popup.Picker.ValueStatus == null)
				Value = Popup.Picker.Value;
		}

		#region IConstrainedData Members
		// The value is just like the date Picker's value, we just join it with our version of an expanded
		// display style and the pick list.
		public object Value {
			get {
				return Closed.Value;
			}
			set {
				// Setting this goes through the text edit, whose Notify is relayed by the handler
				// in the constructor.
				Closed.Value = value;
			}
		}

		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return Closed.TypeInfo;
			}
		}

		public System.Exception ValueWarning {
			get {
				// Since we do not allow the input of non-legal values as eventual argument to Notify above, this
				// field is moot and we will just have to live with the fact that we cannot catch the string-to-value
				// conversion errors
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		public System.Exception ValueStatus {
			get {
				return Closed.ValueStatus;
			}
		}

		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		public event ControlNotification Notify;

		#endregion

		#region IControlWithValueSuggestion Members

		public object ValueSuggestion {
			set { SuggestedPopupValue= (DateTime?)value;}
		}
		#endregion Popup Members
		// The value the picker pops up with when the control has no usable value.
		public DateTime? SuggestedPopupValue;
		private IDisablerProperties pChangeEnabler;
		private bool pSuppressNotification;
	}
}
