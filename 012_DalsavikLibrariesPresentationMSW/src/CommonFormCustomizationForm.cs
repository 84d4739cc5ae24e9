using Dalsavik.Libraries.XAF.UI;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// A DataForm that MainCustomizerControl is control element of.
	/// </summary>
	public class CommonFormCustomizationForm : DataForm {
		/// <summary>
		/// Container for all commited and temporary customization content.
		/// </summary>
		protected CommonFormCustomizationControl MainCustomizerControl;
		/// <summary>
		/// The same control is passed to the base form as its contents and kept here so closing and
		/// cancelling can reach it.
		/// </summary>
		protected CommonFormCustomizationForm(CommonFormCustomizationControl vc)
			: base(vc.UIFactory, vc) {
			MainCustomizerControl = vc;
			CancelButton = MainCustomizerControl.UIFactory.CreateButton(CommandContext.K("Cancel"), new CloseFormCommand(KB.K("Cancel customization"), this, UIDialogResult.Cancel));
		}
		protected override void OnClosing(FormClosingEventArgs ea) {
			base.OnClosing(ea);
			// The customizer is only asked to act on user-initiated closes that no earlier handler
			// has already cancelled; it may still set Cancel itself.
			if (!ea.Cancel && ea.CloseReason == FormClosingEventArgs.CloseReasons.UserClose) {
				MainCustomizerControl.OnControlClosing(ea);
			}
		}
	}
}
