using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Xunit;
using WinForms = System.Windows.Forms;

namespace Dalsavik.Tests {
	public class PresentationTests : IClassFixture<SqlServerStandInFixture> {
		readonly SqlServerStandInFixture Fixture;
		public PresentationTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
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
		/// <summary>
		/// The organization's application with its database open and its user identified, as past its licence check.
		/// </summary>
		class Identified : TelvaLixApplication {
			public Identified(MB3Client.MBConnectionDefinition connection) : base(Modes[0], true, "Org", connection) { }
			public MB3Client Open() {
				var db = OpenDatabase();
				((ApplicationWithSingleDatabaseConnection)GetInterface<IApplicationWithSingleDatabaseConnection>()).InitializeUserId();
				return db;
			}
		}
		/// <summary>
		/// Coding Definitions > Work Order Priority, opened on a saved priority: Clone loads a new record with its values, which saved
		/// with its code and rank changed is a second priority beside the first.
		/// </summary>
		[UIFact]
		public void AnEditorClonesItsRecord() {
			Dalsavik.Libraries.Application.SetApplicationObject(new Dalsavik.TelvaLix.TelvaLix.PickOrganizationApplication());
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "Clone" + System.Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			SqlServerStandInFixture.CreateOrganization(connection).CloseDatabase();
			Fixture.AddUser(connection.DBName);
			var app = new Identified(connection);
			Dalsavik.Libraries.Application.SetApplicationObject(app);
			SettableFeatureGroup.SetAllDisabled();
			TelvaLixApplication.Modes[0].ModeGroup.SetEnabled(true);
			xyzzy.CoreLicenseGroup.SetEnabled(true);
			var db = app.Open();
			object p1;
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.WorkOrderPriority);
				var row = ds.T.WorkOrderPriority.AddNewWorkOrderPriorityRow();
				row.F.Code = "P1";
				row.F.Rank = 1;
				db.Update(ds);
				p1 = row.F.Id;
			}
			var tbl = ((BrowseMenuDef)TIGeneralMB3.TelvaLixMainMenu().Single(m => m.name.IdentifyingName == "Coding Definitions").subMenu.Single(m => m.name.IdentifyingName == "Work Order Priority")).TblCreator.Tbl;
			app.GetInterface<ITblDrivenApplication>().PerformMultiEdit(app.GetInterface<UIFactory>(), db, tbl, EdtMode.Edit, new object[][] { new object[] { p1 } }, ApplicationTblDefaults.NoModeRestrictions, null, null, false, null);
			var form = WinForms.Application.OpenForms.OfType<Dalsavik.Libraries.XAF.UI.MSWindows.Form>().Select(f => f.Proxy).OfType<EditForm>().Last();
			try {
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				var logic = form.EditControl.EditorLogic;
				var clone = logic.GetWrappedCommand(Assert.Single(logic.CloneCommandGroup.OfType<EditLogic.CommandDeclaration>(), c => c.Caption.IdentifyingName == "Clone"));
				Assert.True(clone.Enabled);
				clone.Execute();
				var inputs = new System.Collections.Generic.List<IInputControl>();
				form.VisitChildren<IInputControl>(c => inputs.Add(c));
				Assert.Equal("P1", inputs[0].Value);
				inputs[0].Value = "P2";
				inputs[2].Value = (short)2;
				logic.SaveBeforeCloseAction();
			}
			finally {
				form.CloseForm(UIDialogResult.Cancel);
				WinForms.Application.DoEvents();
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.WorkOrderPriority, null, null, null);
				Assert.Equal(new[] { "P1:1", "P2:2" }, ds.T.WorkOrderPriority.Rows.Cast<dsMB.WorkOrderPriorityRow>().Select(r => r.F.Code + ":" + r.F.Rank).OrderBy(c => c));
			}
		}
	}
}
