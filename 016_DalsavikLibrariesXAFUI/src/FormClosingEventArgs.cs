using System;

namespace Dalsavik.Libraries.XAF.UI
{
	/// <summary>
	/// Argument for the <see cref="Dalsavik.Libraries.XAF.UI.UIForm.OnClosing"/> and <see cref="Dalsavik.Libraries.XAF.UI.UIForm.OnClosed"/> events.
	/// </summary>
	public class FormClosingEventArgs : EventArgs
	{
		/// <summary>
		/// Indicate whether to cancel the close-down/close-before request. The implementation is to only permit closing if none of the controls cancel the close request.
		/// </summary>
		public Boolean Cancel;
		/// <summary>
		/// UserClose versus Other lets handlers treat user requests differently from forced
		/// closing.
		/// </summary>
		public enum CloseReasons
		{
			/// <summary>Reason is due to user request, e.g. user clicked CloseIcon</summary>
			UserClose,
			/// <summary>Reason is due to other event, e.g. Out of memory.</summary>
			Other
		};
		/// <summary>
		/// Gives the reason for the closing event as defined by <see cref="CloseReasons"/>.
		/// </summary>
		public readonly CloseReasons CloseReason;

		/// <summary>
		/// Cancel is writable so handlers can veto; it starts from the value passed here.
		/// </summary>
		public FormClosingEventArgs(Boolean cancel, CloseReasons closeReason)
		{
			this.CloseReason = closeReason;
			this.Cancel = cancel;
		}
	}
}
