/*
 * Base for applications whose main form is built from a single MB3Client database session. The
 * constructor registers a main-form creator that subclasses fill in through CreateMainForm, then
 * defines restrictions. Setup and teardown run the base application and the execution object in
 * opposite orders.
 */
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public abstract class TblDrivenTelvaLixApplication : Dalsavik.Libraries.Presentation.MSWindows.Application {
		protected abstract Dalsavik.Libraries.XAF.UI.MSWindows.Form CreateMainForm(MB3Client db);
		new public static TblDrivenTelvaLixApplication Instance {
			get {
				return (TblDrivenTelvaLixApplication)Dalsavik.Libraries.Application.Instance;
			}
		}
		protected TblDrivenTelvaLixApplication(bool browsersHavePanel)
			: base(browsersHavePanel) {
			new Dalsavik.Libraries.XAF.UI.MSWindows.Application.ApplicationExecutionWithMainFormCreatorDelegate(this,
				delegate() {
					// The session is read when the delegate runs, not at construction, and the
					// cast throws if it is not an MB3Client.
					return CreateMainForm((MB3Client)GetInterface<IApplicationWithSingleDatabaseConnection>().Session);
				},
				true);
			MBRestrictions.DefineRestrictions();
		}
		public override void SetupApplication() {
			base.SetupApplication();
			Dalsavik.Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.SetupApplication();
		}
		public override void TeardownApplication(Dalsavik.Libraries.Application nextApplication) {
			// Teardown reverses setup: the execution object goes first, then the base application.
			Dalsavik.Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.TeardownApplication(nextApplication);
			base.TeardownApplication(nextApplication);
		}
	}
}
