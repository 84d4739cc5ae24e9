using System;
using System.ComponentModel;
using System.Windows.Forms;
using CD = System.Drawing;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Glade;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Presentation.GladePresentation;
using Dalsavik.Libraries.Presentation.MSWindowsForms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A boolean-valued control which provides two actions: putting the control in false or true state.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class TogglePushButton : Button, IInputControl {
		///<summary>
		///Construct a new instance of the class
		///</summary>
		///<param name="trueCaption">The caption to use when displaying a True value.</param>
		///<param name="trueTip">The text of a tip to display when displaying the toggling from true to false.</param>
		///<param name="falseCaption">The caption to use when displaying a false value.</param>
		///<param name="falseTip">The text of a tip to display when displaying the toggling from false to true.</param>
		///<param name="writeableDisabler">An object which determines whether the control is writeable.</param>
		///<param name="enabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state). If null, the control is always Enabled</param>
		public TogglePushButton(Key trueCaption, Key trueTip, Key falseCaption, Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler)
			: this(trueTip,falseTip,writeableDisabler, enabler) {
			// The rendition shown while the value is true carries the command that sets it false,
			// so a click always offers the opposite state.
			AddRendition(trueCaption, WrappedSetFalseCommand);
			AddRendition(falseCaption, WrappedSetTrueCommand);
		}

		///<summary>
		///Construct a new instance of the class
		///</summary>
		///<param name="trueImage">The image to display when representing a True value.</param>
		///<param name="trueTip">The text of a tip to display when displaying the toggling from true to false.</param>
		///<param name="falseImage">The image to display when representing a false value.</param>
		///<param name="falseTip">The text of a tip to display when displaying the toggling from false to true.</param>
		///<param name="writeableDisabler">An object which determines whether the control is writeable.</param>
		///<param name="enabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state). If null, the control is always Enabled</param>
		public TogglePushButton(System.Drawing.Image trueImage, Translation.Key trueTip, System.Drawing.Image falseImage, Translation.Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler)
			: this(trueTip,falseTip,writeableDisabler, enabler) {
			// As with captions, the true image is paired with the set-false command so the button
			// shows the current state and acts toward the other.
			AddRendition(trueImage, WrappedSetFalseCommand);
			AddRendition(falseImage, WrappedSetTrueCommand);
		}

		private TogglePushButton(Key trueTip, Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler){
			// Each tip describes the transition the command performs: the true tip goes with
			// setting false, the false tip with setting true.
			SetFalseCommand = new CallDelegateCommand(trueTip, delegate() { Value = false; });
			// The wrapped command is enabled only when the raw command and every disabler added
			// below are all enabled, so the value setter can toggle the raw commands while
			// writeability and enabling still gate the click.
			WrappedSetFalseCommand = new MultiCommandIfAllEnabled(SetFalseCommand);
			SetTrueCommand = new CallDelegateCommand(falseTip, delegate() { Value = true; });
			WrappedSetTrueCommand = new MultiCommandIfAllEnabled(SetTrueCommand);
			// A null disabler is simply not added, so the wrapped commands then depend only on the
			// raw command and any other disabler.
			if (writeableDisabler != null) {
				WrappedSetFalseCommand.Add(writeableDisabler);
				WrappedSetTrueCommand.Add(writeableDisabler);
			}
			if (enabler != null) {
				WrappedSetFalseCommand.Add(enabler);
				WrappedSetTrueCommand.Add(enabler);
			}
			// Both renditions exist before this point, so automatic selection can pick the one
			// whose command is currently enabled.
			AutoSelectRendering = true;
			// Setting false last runs the setter, which enables only the set-true command; before
			// this neither command state matches a value.
			Value = false;
		}
		#region IInputControl Members

		/// <summary>
		///  The control displays two buttons, if the value is false, the "true-ish" one is enabled, and vice versa.
		/// </summary>
		public object Value {
			get {
				return pValue;
			}
			set {
				// Any value other than a boxed bool throws here, including null, because the type
				// is non-null boolean.
				bool ivalue= (bool)value;
				pValue=ivalue;
				// Exactly one of the two raw commands is enabled at a time, and it is the one that
				// moves away from the current value.
				if (pValue) {
					((SettableDisablerProperties)SetFalseCommand).Enabled = true;
					((SettableDisablerProperties)SetTrueCommand).Enabled = false;
				}
				else {
					((SettableDisablerProperties)SetTrueCommand).Enabled = true;
					((SettableDisablerProperties)SetFalseCommand).Enabled = false;
				}
				// Notification fires even when the new value equals the old one, and is skipped
				// when SuppressNotification is set.
				if (Notify != null && !SuppressNotification) {
					Notify();
				}
			}
		}

		/// <summary>
		/// A <see cref="BoolTypeInfo.NonNullUniverse"/> always
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get { return BoolTypeInfo.NonNullUniverse; }
		}

		/// <summary>
		/// A <see cref="BoolTypeInfo.NonNullUniverse"/> always, so there is never a warning; an error status would be thrown.
		/// </summary>
		public Exception ValueWarning {
			// ValueStatus is always null, so this always returns null; the throw exists only to
			// keep the warning and status contract consistent.
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		/// <summary>
		/// A <see cref="BoolTypeInfo.NonNullUniverse"/> always
		/// </summary>
		public Exception ValueStatus {
			get { return null; }
		}
		/// <summary>
		/// Event driven when <see cref="Value"/> is modified
		/// </summary>
		public event ControlNotification Notify;
		#endregion
	}
}
