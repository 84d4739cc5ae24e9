/*
 * Hosts an EditControl in a form. The constructor sets the icon, a Cancel button and the caption
 * from the control's logic, and keeps the caption in step with title changes. Showing sets initial
 * focus, a user close runs the control's save prompt, and closing tears the control down, unhooks
 * the title handler and drops it from the active editors.
 */
using System.Drawing;
using Dalsavik.Libraries.Presentation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class EditForm : DataForm , IUIModifyingRecord {
		/// <summary>
		/// The controlling control.
		/// </summary>
		private EditControl editControl;
		public EditControl EditControl {
			get { return editControl; }
		}
		internal EditForm (EditControl editControl, SettingsControl sc) : base(editControl.UIFactory, editControl, sc) {
			this.editControl = editControl;
			Icon = editControl.UIFactory.ComposeFormIcon(editControl.LogicObject.TInfo.IdentificationIcon);
			CancelButton = editControl.UIFactory.CreateButton(CommandContext.K("Cancel"), new XAF.UI.CallDelegateCommand(delegate() {
				CloseForm(XAF.UI.UIDialogResult.Cancel);
			}));
			editControl.EditorLogic.TitleTextChanged += new XAF.UI.ControlNotification(editControl_TextChanged);
			// Called once directly so the caption is right before the first TitleTextChanged event
			// fires.
			editControl_TextChanged();
		}

		protected override void OnShown() {
			base.OnShown();
			editControl.SetInitialFocus();
		}
		public override string GetHelpContext() {
			return HelpTopicComposer.Compose("Edit.{0}", editControl.EditorLogic.TInfo.Identification);
		}
		private void editControl_TextChanged() {
			Caption = Translation.GeneralKeyBuilder.T(editControl.EditorLogic.TitleText);
		}
		protected override void OnClosing(XAF.UI.FormClosingEventArgs e) {
			base.OnClosing(e);
			// The close prompt runs only if the base did not cancel and the user closed the form.
			if (!e.Cancel && e.CloseReason == XAF.UI.FormClosingEventArgs.CloseReasons.UserClose)
				editControl.OnEditControlClosing( e);
		}
		protected override void OnClosed() {
			base.OnClosed();
			editControl.Teardown();
			// A new delegate still unsubscribes the constructor's handler, since delegate equality
			// compares target and method.
			editControl.EditorLogic.TitleTextChanged -= new XAF.UI.ControlNotification(editControl_TextChanged);
			ApplicationTblDefaultsUsingWindows.activeEditors.Remove(editControl);
			// Runs after the removal so the disabler re-evaluates against the updated set of
			// active editors.
			ApplicationTblDefaults.AlreadyBeingEditedDisabler.ReEvaluateAfterEditorsChange();
		}
		// implement the IUIModifyingRecord interface.
		void IUIModifyingRecord.Activate() {
			Activate();
		}
		private void eh() {
			CloseForm(XAF.UI.UIDialogResult.Cancel);
		}
	}
}
