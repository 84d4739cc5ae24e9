using System;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBAccess;
using System.Transactions;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The UI side of an editing form.
	/// </summary>
	public interface IEditUI : ICommonUI {
		/// <summary>
		/// Flags the controls that the exception refers to.
		/// </summary>
		void MarkControlWarnings(Exception ex);
		void Print();
		void PrintNow();
		// Called to close this editor and free any related resources.
		bool CloseEditor();

		/// <summary>
		/// Sets focus on the first control once the form is shown.
		/// </summary>
		void SetInitialFocus();
		/// <summary>
		/// Note this works only if our edit lock is still held, or if an editform hasn't yet determined whether its validity permits that.
		/// If not, ec will have its LastInternalException set with an exception describing why we could not proceed.
		/// </summary>
		void ProcessDelayedControlNotifications();

		/// <summary>
		/// Returns a sink suitable for hooking to readonly conditions. If the condition is true, the correct row is visible,
		/// and mode is New or Edit the control is disabled and shows up blank. Otherwise it is enabled and appears readonly.
		/// If data is written that violates the rule, the data is fixed up at the next refresh notification.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="readonlyMessage"></param>
		/// <returns></returns>
		Sink GetControlReadonlySink(object id, Key readonlyMessage);
	}
}
