using System.Windows.Forms;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public abstract partial class Application {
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
			protected abstract Form CreateMainForm();
		}
		/// <summary>
		/// An ApplicationExecution whose main form is created by a delegate supplied at construction.
		/// </summary>
		public partial class ApplicationExecutionWithMainFormCreatorDelegate {
			public delegate Form CreateMainFormDelegate();

			readonly CreateMainFormDelegate CMFDelegate;
		}
	}
}
