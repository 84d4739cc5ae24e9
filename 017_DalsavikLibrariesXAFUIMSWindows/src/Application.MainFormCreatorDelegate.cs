using System;
using System.Windows.Forms;
using CD=System.Drawing;
using System.ComponentModel.Design;
using Dalsavik.Libraries.Translation;


namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This application specializes the application to running in a MS Windows WindowsForms environment,
	/// tailoring the user interface code to that class of presentation.
	/// </summary>
	public abstract partial class Application : Dalsavik.Libraries.Application {
		/// <summary>
		/// This flavor of <see cref="Dalsavik.Libraries.Application.ApplicationExecution"/> uses a delegate to create the main form.
		/// </summary>
		public partial class ApplicationExecutionWithMainFormCreatorDelegate : ApplicationExecution {
			/// <summary>
			/// Construct an object with the specifed value for <see cref="Dalsavik.Libraries.Application.ApplicationExecution.OldWay"/>.
			/// </summary>
			/// <param name="app">See <see cref="Dalsavik.Libraries.Application.ApplicationExecution.GlobalApp"/>.</param>
			/// <param name="cmfDelegate">The delegate to set as the CreateMainForm delegate.</param>
			/// <param name="oldWay">The value to pass as OldWay to satisfy some early artifacts of initializing the database or behaving differently when running in Interactive mode.</param>
			public ApplicationExecutionWithMainFormCreatorDelegate(Dalsavik.Libraries.Application app, CreateMainFormDelegate cmfDelegate, bool oldWay)
				: base(app, oldWay) {
				CMFDelegate = cmfDelegate;
			}

			/// <summary>
			/// Delegate CreateMainForm to the <c>cmfDelegate</c> originally passed to this class's constructor.
			/// </summary>
			protected override System.Windows.Forms.Form CreateMainForm() {
				return CMFDelegate();
			}
		}
	}
}
