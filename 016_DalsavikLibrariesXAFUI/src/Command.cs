using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	public static class Command {
		/// <summary>
		/// Invoke a command, ignoring its Enabled state.
		/// </summary>
		public static void InvokeCommandWithErrorDisplay(ICommand cmd) {
			// Any exception, whatever its type, is shown to the user instead of being propagated
			// to the caller.
			try {
				cmd.Execute();
			} catch (System.Exception e) {
				Application.Instance.DisplayError(e);
			}
		}
	}
}
