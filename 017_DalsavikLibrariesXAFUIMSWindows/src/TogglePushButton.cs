using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Wrap a Button to provide a UIPushButtonMenu interface whose behaviour alternates with each invokation between commands supplied for the "true" and "false" states xof the boolean value.
	/// </summary>
	[DesignerCategory("Code")]  // Hides ToggleButton from user controls toolbox.
	internal partial class TogglePushButton : Button, UIInputControl, IInputControl, UISavedSetting {
		/// <summary>
		/// Make a toggle button for a bool value, using the text/tool-tip from either trueCaption/trueTip or falseCaption/falseTip to represent the "true" state, depending on the caller's information.
		/// </summary>
		/// <param name="trueCaption">Display text used to represent the "true" state.</param>
		/// <param name="trueTip">Button/Menu Tool Tip used for display to represent the "true" state.</param>
		/// <param name="falseCaption">Display text used to represent the "false" state.</param>
		/// <param name="falseTip">Button/Menu Tool Tip used for display to represent the "false" state.</param>
		/// <param name="writeableDisabler">Defaults to null if no write-control disability information is available for this object.</param>
		/// <param name="enabler">Defaults to null if disability control is not required for the value.</param>
		public TogglePushButton(Key trueCaption, Key trueTip, Key falseCaption, Key falseTip, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler) : this(trueTip, falseTip, writeableDisabler, enabler) {
			// The true state shows the command that sets false, so clicking the true caption
			// switches to false, and the reverse below.
			AddRendition(trueCaption, this.WrappedSetFalseCommand);
			AddRendition(falseCaption, this.WrappedSetTrueCommand);
		}
		/// <summary>
		/// Make a toggle button for a bool value, using the text/tool-tip from either trueCaption/trueTip or falseCaption/falseTip to represent the "true" state, depending on the caller's information.
		/// </summary>
		/// <param name="trueImage">Image used to represent the "true" state.</param>
		/// <param name="trueTip">Button/Menu Tool Tip used for display to represent the "true" state.</param>
		/// <param name="falseImage">Image used to represent the "false" state.</param>
		/// <param name="falseTip">Button/Menu Tool Tip used for display to represent the "false" state.</param>
		/// <param name="writeableDisabler">Defaults to null if no write-control disability information is available for this object.</param>
		/// <param name="enabler">Defaults to null if disability control is not required for the value.</param>
		public TogglePushButton(Image? trueImage, Key trueTip, Image? falseImage, Key falseTip, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler) : this(trueTip, falseTip, writeableDisabler, enabler) {
			AddRendition(trueImage, trueTip, this.WrappedSetFalseCommand);
			AddRendition(falseImage, falseTip, this.WrappedSetTrueCommand);
		}
		private TogglePushButton(Key trueTip, Key falseTip, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler) {
			// Each command is labelled with the tip of the state it is shown in: the set-false
			// command appears while the value is true.
			this.SetFalseCommand = new CallDelegateCommand(trueTip, delegate () {
				Value = false;
			});
			// Wrapping means each command runs only while its own enablement and every added
			// disabler are enabled together.
			this.WrappedSetFalseCommand = new MultiCommandIfAllEnabled(this.SetFalseCommand);
			this.SetTrueCommand = new CallDelegateCommand(falseTip, delegate () {
				Value = true;
			});
			this.WrappedSetTrueCommand = new MultiCommandIfAllEnabled(this.SetTrueCommand);
			if (writeableDisabler != null) {
				this.WrappedSetFalseCommand.Add(writeableDisabler);
				this.WrappedSetTrueCommand.Add(writeableDisabler);
			}
			if (enabler != null) {
				this.WrappedSetFalseCommand.Add(enabler);
				this.WrappedSetTrueCommand.Add(enabler);
			}
			this.AutoSelectRendering = true;
			// Starts false, which enables SetTrueCommand so the false rendition is the one shown.
			Value = false;
		}
		/// <summary>
		/// The value currently being displayed by the control.
		/// </summary>
		public object Value {
			get { return this.pValue; }
			set {
				// A non-bool value throws InvalidCastException before any state changes.
				this.pValue = (bool)value;
				// Exactly one of the two commands is enabled at a time, and AutoSelectRendering
				// shows the rendition whose command is enabled.
				if (this.pValue) {
					this.SetFalseCommand.Enabled = true;
					this.SetTrueCommand.Enabled = false;
				} else {
					this.SetTrueCommand.Enabled = true;
					this.SetFalseCommand.Enabled = false;
				}
				// Notify fires on every set, including when the value is unchanged.
				if (!SuppressNotification) {
					Notify?.Invoke();
				}
			}
		}
		/// <summary>
		/// The type of the Value property.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get { return Dalsavik.Libraries.TypeInfo.BoolTypeInfo.NonNullUniverse; }
		}
		/// <summary>
		/// If the Value property does not represent an acceptable value then ValueWarning returns the Exception that describes what is wrong. It is obtained by calling Object.ToString() on that Exception.
		/// </summary>
		public System.Exception? ValueWarning { get { if (this.ValueStatus != null) throw this.ValueStatus; return null; } }
		/// <summary>
		/// Similar to ValueWarning except that it is a status - a successful storage of the value will actually modify the control to change it to an acceptable storable value.
		/// </summary>
		public System.Exception? ValueStatus { get { return null; } }
		/// <summary>
		/// Controls whether the factory generates a Notify event when the Value property is set.
		/// </summary>
		public bool SuppressNotification { get; set; }
		/// <summary>
		/// Whenever the Value is changed, this event is generated.
		/// </summary>
		public event ControlNotification? Notify;

		private readonly CallDelegateCommand SetFalseCommand;
		private readonly MultiCommandIfAllEnabled WrappedSetFalseCommand;
		private readonly CallDelegateCommand SetTrueCommand;
		private readonly MultiCommandIfAllEnabled WrappedSetTrueCommand;

		/// <summary>
		/// Implementation of IDisplaySetting.Caption
		/// </summary>
		public Key? Caption { get; set; }
		private bool pValue;

		public void IndicateSavedSetting() => this.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
	}
}
