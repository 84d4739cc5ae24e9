using System.Linq;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Xunit;
using WinForms = System.Windows.Forms;

namespace Dalsavik.Tests {
	public class PresentationTests {
		/// <summary>
		/// The group picker's session lists no principals where no domain (or, under Mono, no AccountManagement) is found, rather than fail.
		/// </summary>
		[UIFact]
		public void PrincipalPickerListsNothingWithoutADomain() {
			OrganizationWindowTests.NewOrganizationApplication();
			var db = new DBClient(new DBClient.Connection(new GroupPrincipalSession.Connection(), dsUserPrincipal.Schema));
			using (var ds = new dsUserPrincipal(db.Session.Server)) {
				db.ViewOnlyRows(ds, dsUserPrincipal.Schema.T.UserPrincipal, null, null, null);
				Assert.Empty(dsUserPrincipal.Schema.T.UserPrincipal.GetDataTable(ds).Rows);
			}
		}
		/// <summary>
		/// A message shown from inside a progress run (Restore's confirmation, after the run's work, with a callback still pending on the
		/// calling thread, as a dialog that closed just before the run leaves one) is laid out and answered with its OK, and the pending
		/// callback runs; so are the errors of runs that fail at once (Import 2.9 of a missing file, shown by the command once the run has
		/// ended). Each time the progress window closes.
		/// </summary>
		[UIFact]
		public void AProgressRunsMessageIsAnsweredAndTheProgramGoesOn() {
			var app = new Dalsavik.TelvaLix.TelvaLix.PickOrganizationApplication();
			Dalsavik.Libraries.Application.SetApplicationObject(app);
			int answered = 0, ticks = 0;
			bool pendingRan = false;
			var timer = new WinForms.Timer { Interval = 100 };
			timer.Tick += (s, e) => {
				foreach (var f in WinForms.Application.OpenForms.Cast<WinForms.Form>().Where(f => f.GetType().Name == "DisplayMessageForm" && f.ActiveControl != null).ToList()) {
					// Until the form is laid out its controls all sit at its corner; after 10s it is closed unanswered.
					if (f.PointToClient(f.ActiveControl.PointToScreen(System.Drawing.Point.Empty)) != System.Drawing.Point.Empty) {
						answered++;
						((WinForms.IButtonControl)f.ActiveControl).PerformClick();
					}
					else if (++ticks > 100)
						f.Close();
				}
			};
			WinForms.Application.DoEvents();	// Mono ticks a timer in the message queue of the thread that starts it, which this makes
			timer.Start();
			try {
				app.GetInterface<Dalsavik.Libraries.XAF.UI.IIdleCallback>().ScheduleIdleCallback(this, () => pendingRan = true);
				ProgressForm.RunProcess(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("Restore"), 4, ipd => {
					System.Threading.Thread.Sleep(500);	// the work, while the progress window's message loop goes idle
					Dalsavik.Libraries.Application.Instance.DisplayInfo(new Dalsavik.Libraries.GeneralException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("Database restored from backup")));
				});
				// The progress window's thread and the calling one race here: a few tries.
				for (int i = 0; i < 10; i++)
					Dalsavik.Libraries.XAF.UI.Command.InvokeCommandWithErrorDisplay(new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(() =>
						ProgressForm.RunProcess(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("Import"), 6, ipd => throw new System.IO.FileNotFoundException("missing.xml"))));
			}
			finally {
				timer.Stop();
			}
			Assert.True(pendingRan);
			Assert.Equal(11, answered);
			Assert.DoesNotContain(WinForms.Application.OpenForms.OfType<ProgressForm>(), f => f.Visible);
		}
	}
}
