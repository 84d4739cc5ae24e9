/*
 * Closes the form that contains a given top-level control, passing a result fixed at construction,
 * whenever the command is executed.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	[SuppressViewModelReplacement]
	public class CloseFormCommand : SettableDisablerProperties, ICommand {
		public ITopLevelControl ChildOfForm;
		private UIDialogResult Result;

		public CloseFormCommand(Key tip, Key disabledTip, ITopLevelControl ctrl, UIDialogResult dlgres, bool enabled)
			: base(tip, disabledTip, enabled) {
			Result = dlgres;
			ChildOfForm = ctrl;
		}
		public CloseFormCommand(Key tip, ITopLevelControl ctrl, UIDialogResult dlgres) : base(tip) {
			Result = dlgres;
			ChildOfForm = ctrl;
		}
		public CloseFormCommand(ITopLevelControl ctrl, UIDialogResult dlgres) {
			Result = dlgres;
			ChildOfForm = ctrl;
		}
		public CloseFormCommand(UIDialogResult dlgres) {
			Result = dlgres;
		}

		public void Execute() {
			// ChildOfForm must be set before this runs; the constructor that takes only a result
			// leaves it unassigned, so callers assign the public field afterwards.
			ChildOfForm.ContainingForm.CloseForm(Result);
		}

		public bool RunElevated { get { return false; } }
	}
}
