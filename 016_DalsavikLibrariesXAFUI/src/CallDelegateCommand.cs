using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// A simple ICommand implementation that calls the delegate (or event handler) it was given at construction
	/// </summary>
	/// <className>CallDelegateCommand</className>
	[SuppressViewModelReplacement]
	public class CallDelegateCommand : SettableDisablerProperties, ICommand {
		/// <summary>
		/// Parameterless callback that is run by Execute.
		/// </summary>
		public delegate void Delegate();
		/// <summary>
		/// This event is provided so that a subclass can handle .Execute in other ways (e.g. add a call to another method).
		/// If this event is invalid, the constructor arranges to set ToInvoke to point to a method that raises the event.
		/// </summary>
		/// <fieldName>ClickHandler</fieldName>
		private EventHandler ClickHandler;
		/// <summary>
		/// This delegate is called in response to Invoke, either directly (if constructed to point to one),
		/// or indirectly (if the EventHandler was provided instead).
		/// </summary>
		/// <fieldName>ToInvoke</fieldName>
		private Delegate ToInvoke;
		/// <summary>
		/// Constructors that take a Delegate store it directly; the EventHandler constructors route
		/// through ExecuteClickHandler instead.
		/// </summary>
		public CallDelegateCommand(Key tip, Key disabledTip, Delegate click, bool enabled)
			: base(tip, disabledTip, enabled) {
			ToInvoke = click;
		}
		public CallDelegateCommand(Key tip, Delegate click)
			: base(tip) {
			ToInvoke = click;
		}
		public CallDelegateCommand(Delegate click) {
			ToInvoke = click;
		}
		public CallDelegateCommand(Key tip, Key disabledTip, EventHandler click, bool enabled)
			: base(tip, disabledTip, enabled) {
			ToInvoke = new Delegate(ExecuteClickHandler);
			ClickHandler = click;
		}
		public CallDelegateCommand(Key tip, EventHandler click)
			: base(tip) {
			ToInvoke = new Delegate(ExecuteClickHandler);
			ClickHandler = click;
		}
		public CallDelegateCommand(EventHandler click) {
			ToInvoke = new Delegate(ExecuteClickHandler);
			ClickHandler = click;
		}
		/// <summary>
		/// The handler is invoked with a null sender and null event args, so handlers must not rely
		/// on either.
		/// </summary>
		public void ExecuteClickHandler() {
			// See comment on ClickHandler
			ClickHandler(null, null);
		}

		/// <summary>
		/// The Enabled state is not checked here, and a command built with a null delegate throws
		/// when executed.
		/// </summary>
		public void Execute() {
			ToInvoke();
		}

		public virtual bool RunElevated { get { return false; } }
	}
	/// <summary>
	/// The only difference from the base class is that RunElevated reports true; no EventHandler
	/// constructors are offered.
	/// </summary>
	public class RunElevatedCallDelegateCommand : CallDelegateCommand {
		public RunElevatedCallDelegateCommand(Key tip, Key disabledTip, Delegate click, bool enabled)
			: base(tip, disabledTip, click, enabled) {
		}
		public RunElevatedCallDelegateCommand(Key tip, Delegate click)
			: base(tip, click) {
		}
		public RunElevatedCallDelegateCommand(Delegate click)
			: base(click) {
		}
		public override bool RunElevated {
			get { return true; }
		}
	}
}
