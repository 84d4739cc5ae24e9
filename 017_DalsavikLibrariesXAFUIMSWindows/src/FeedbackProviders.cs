/*
 * Shows a Windows Forms ErrorProvider icon beside a control to report the state of a value
 * control. The wrapper lays the control out in a row next to a placeholder the size of the icon,
 * and creates a provider only when a value control is given. On every Notify from the value
 * control, the provider re-reads ValueStatus and ValueWarning. It then chooses a classification
 * and its icon, translates the message, and sets it as the ErrorProvider error text. While the
 * disabler reports the control disabled, the text shown is empty instead.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")] // Hides this from user controls toolbox.
	internal partial class FeedbackProviderWrapper : Panel, UIFeedbackProviderWrapper {
		/// <summary>
		/// Returns null when the wrapper was built without a value control.
		/// </summary>
		public UIFeedbackProvider FeedbackProvider { get { return pFeedbackProvider!; } }

		private readonly FeedbackProvider? pFeedbackProvider;
		public FeedbackProviderWrapper(IControl geometricControl, IBasicDataControl? valueControl) {
			PanelHelper.SetupCenterRowPanel(this);
			geometricControl.Arranger.HorizontalInfiniteGrowth = true;
			if (valueControl != null)
				this.pFeedbackProvider = new FeedbackProvider(geometricControl, valueControl);
			this.Add(geometricControl);
			// Room for the icon is reserved even when no provider was created.
			this.Add(new Placeholder(MSWindows.FeedbackProvider.Size));
		}
	}

	/// <summary>
	/// Implement the error icon UI using an ErrorProvider from the Windows Framework.
	/// </summary>
	[DesignerCategory("Code")]  // Hides ErrorProvider from user controls toolbox.
	internal class FeedbackProvider : Placeholder, UIFeedbackProvider {
		private const int IconPadding = 2;
		private static System.Drawing.Icon[] Icons;
		/// <summary>
		/// Starts at the enum's default zero value, whose slot holds the framework's default icon.
		/// The provider's icon therefore only needs setting once the classification changes.
		/// </summary>
		private FeedbackProviderClassifications Classification;
		private readonly IBasicDataControl ValueCtrl;
		private readonly System.Windows.Forms.Control ErrorProviderTarget;
		private string pMessage;
		private readonly IDisablerProperties? Disabler;
		private readonly System.Windows.Forms.ErrorProvider WindowsUIObject;
		static FeedbackProvider() {
			// SetFeedback indexes this array by the integer value of the classification. Slot 0 is
			// a copy of the framework's default error icon; the others are loaded from embedded
			// resources.
			Icons = new Icon[4];
			Icons[0] = (Icon)new System.Windows.Forms.ErrorProvider().Icon.Clone();
			Icons[1] = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Dalsavik.Libraries.XAF.UI.MSWindows.FeedbackRequiredIcon.ico")!);
			Icons[2] = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Dalsavik.Libraries.XAF.UI.MSWindows.FeedbackWarningIcon.ico")!);
			Icons[3] = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Dalsavik.Libraries.XAF.UI.MSWindows.FeedbackDisabledIcon.ico")!);
		}
		/// <summary>
		/// The placeholder width is icon width plus IconPadding, matching the static Size.
		/// </summary>
		public FeedbackProvider(IControl geometricCtrl, IBasicDataControl valueCtrl) : base(Icons[0].Size + new System.Drawing.Size(IconPadding, 0)) {
			this.ValueCtrl = valueCtrl;
			this.ErrorProviderTarget = (System.Windows.Forms.Control)geometricCtrl.RawUIObject!;
			this.Disabler = geometricCtrl.DisablerProperties;
			if (this.Disabler != null) {
				// Re-evaluating on enablement changes hides or restores the message as the control
				// is disabled or enabled.
				this.Disabler.EnabledChanged += delegate {
					this.SetMessageIntoControl();
				};
			}
			valueCtrl.Notify += this.control_Notify;
			this.WindowsUIObject = new System.Windows.Forms.ErrorProvider();
			this.WindowsUIObject.SetIconPadding(this.ErrorProviderTarget, IconPadding);
			this.WindowsUIObject.SetIconAlignment(this.ErrorProviderTarget, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.WindowsUIObject.BlinkRate = 500;
			this.WindowsUIObject.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.BlinkIfDifferentError;
			// Sets the initial feedback from the control's current value.
			this.control_Notify();
		}
		/// <summary>
		/// Status takes precedence over warning. A NonnullValueRequiredException maps to Required
		/// with fixed text; any other status maps to Error with the exception's message.
		/// </summary>
		private void control_Notify() {
			var valueStatus = this.ValueCtrl.ValueStatus;
			if (valueStatus == null) {
				var valueWarning = this.ValueCtrl.ValueWarning;
				if (valueWarning == null) {
					this.ClearFeedback();
				} else {
					this.SetFeedback(FeedbackProviderClassifications.Warning, GeneralKeyBuilder.T(valueWarning.Message));
				}
			} else if (valueStatus is TypeInfo.NonnullValueRequiredException) {
				this.SetFeedback(FeedbackProviderClassifications.Required, KB.K("A value is required here."));
			} else {
				this.SetFeedback(FeedbackProviderClassifications.Error, GeneralKeyBuilder.T(valueStatus.Message));
			}
		}
		public void SetFeedback(FeedbackProviderClassifications cls, Key? message) {
			// The icon is reassigned only when the classification actually changes.
			if (this.Classification != cls) {
				this.Classification = cls;
				this.WindowsUIObject.Icon = Icons[(int)this.Classification];
			}
			// A null message becomes an empty string, which ErrorProvider treats as no error and
			// so hides the icon.
			this.pMessage = message == null ? string.Empty : message.Translate();
			this.SetMessageIntoControl();
		}
		// Called on every state change to verify that the windows control agrees with the Disabler.
		private void SetMessageIntoControl() {
			string messageToSet = this.pMessage;
			if (this.Disabler != null && !this.Disabler.Enabled) {
				messageToSet = string.Empty;
			}
			// Skips SetError when the text shown would not change.
			if (messageToSet != WindowsUIObject.GetError(ErrorProviderTarget)) {
				this.WindowsUIObject.SetError(ErrorProviderTarget, messageToSet);
			}
		}
		public void ClearFeedback() {
			// The current classification is kept; only the message is emptied.
			this.SetFeedback(this.Classification, null);
		}
		internal static System.Drawing.Size Size {
			get {
				return Icons[0].Size + new System.Drawing.Size(IconPadding, 0);
			}
		}
	}
}
