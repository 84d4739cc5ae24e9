using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public abstract partial class Application {
		protected Application() {
			new IdleCallback(this);
		}
		/// <summary>
		/// Runs the scheduled callbacks when the message loop of the thread that scheduled them next goes idle.
		/// </summary>
		private class IdleCallback : GroupedInterface<IApplicationInterfaceGroup>, IIdleCallback {
			public IdleCallback(GroupedInterface<IApplicationInterfaceGroup> attachTo)
				: base(attachTo) {
				RegisterService<IIdleCallback>(this);
			}
			// Each UI thread goes idle in its own message loop, so each has its own callbacks. Identities are compared by
			// reference: equal but distinct objects get a callback each.
			[ThreadStatic]
			private static Dictionary<object, Action> Pending;
			public void ScheduleIdleCallback(object identity, Action callback) {
				if (Pending == null)
					Pending = new Dictionary<object, Action>(ObjectByReferenceEqualityComparer<object>.Instance);
				if (Pending.Count == 0)
					System.Windows.Forms.Application.Idle += OnIdle;
				Pending[identity] = callback;
			}
			private void OnIdle(object sender, EventArgs e) {
				ProcessCallbacks();
			}
			public void ProcessCallbacks() {
				// Each callback is removed before it runs, as it may schedule another. The handler goes with this thread's last
				// callback: Mono raises Idle in every thread's message loop, and another thread's idle must leave it to this one.
				while (Pending != null && Pending.Count > 0) {
					var next = Pending.First();
					Pending.Remove(next.Key);
					if (Pending.Count == 0)
						System.Windows.Forms.Application.Idle -= OnIdle;
					next.Value();
				}
			}
		}
		/// <summary>
		/// The Windows Forms message loop runs the user-interface application; a subclass provides the CreateMainForm method
		/// that creates the application's main form.
		/// </summary>
		public abstract partial class ApplicationExecution {
			/// <summary>
			/// The main form is created and shown by <see cref="SetupApplication"/> (and the forms closed by
			/// <see cref="TeardownApplication"/>), which the application calls itself after its other setup (before its other
			/// teardown), so these steps of the interface have nothing left to do.
			/// </summary>
			public void SetupApplicationExecution() {
			}
			public void TeardownApplicationExecution(Libraries.Application nextApplication) {
			}
			public bool OnlyOneUIExists {
				get {
					return CanSimplyReplaceApplication;
				}
			}
			protected abstract System.Windows.Forms.Form CreateMainForm();
			/// <summary>
			/// The forms shown and not yet closed; the message loop ends when the last one closes.
			/// </summary>
			private readonly List<System.Windows.Forms.Form> VisibleForms;
		}
		/// <summary>
		/// An ApplicationExecution whose main form is created by a delegate supplied at construction.
		/// </summary>
		public partial class ApplicationExecutionWithMainFormCreatorDelegate {
			public delegate System.Windows.Forms.Form CreateMainFormDelegate();

			readonly CreateMainFormDelegate CMFDelegate;
		}
	}
}
