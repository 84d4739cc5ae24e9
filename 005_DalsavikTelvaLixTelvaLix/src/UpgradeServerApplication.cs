/*
 * Hosts a single form that lets the user upgrade one organization's database server version. The
 * constructor builds a DBUpgrader for the given organization and connection, and MainForm reaches
 * it through the static Instance property. The form shows the current and latest server versions
 * and runs the upgrade inside a transaction under a progress form, then refreshes its display.
 * Leaving the form, by the Close button or by closing the window, replaces the active application
 * with PickOrganizationApplication. Teardown closes the upgrader's session before the rest of the
 * teardown.
 */
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Button = Dalsavik.Libraries.XAF.UI.MSWindows.Button;
using Label = Dalsavik.Libraries.XAF.UI.MSWindows.Label;
using Panel = Dalsavik.Libraries.XAF.UI.MSWindows.Panel;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// Application for upgrading the maintenance organization DB server.
	/// </summary>
	public class UpgradeServerApplication : Libraries.Presentation.MSWindows.Application {
		private DBUpgrader UpgradeServer;

		public UpgradeServerApplication(string organizationName, MB3Client.ConnectionDefinition connection)
			: base(true) {
			// These objects are constructed with this application and their results are not kept,
			// so any effect they have comes from their construction.
			new Libraries.XAF.UI.MSWindows.Application.ApplicationExecutionWithMainFormCreatorDelegate(this, () => new MainForm(), true);
			new StandardApplicationIdentification(this, "TelvaLix", "TelvaLix");
			new Libraries.XAF.UI.MSWindows.Application.GUIApplicationIdentification(this, "Dalsavik.TelvaLix.TelvaLix.Resources.TelvaLix300.ico");
			// Help configuration is copied from whatever Libraries.Application.Instance returns
			// while this constructor runs.
			HelpUsingFolderOfHtml.CopyFromOtherApplication(this, Libraries.Application.Instance);

			UpgradeServer = new DBUpgrader(MBUpgrader.UpgradeInformation, organizationName, connection, Licensing.DeemedReleaseDate, dsMB.Schema);
		}

		protected override void CreateUIFactory() {
			new MSWindowsUIFactory(this);
		}
		/// <summary>
		/// Sets up this Application such that the main form and its required thread is ready.
		/// </summary>
		public override void SetupApplication() {
			base.SetupApplication();
			Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.SetupApplication();
		}

		public override void TeardownApplication(Libraries.Application nextApplication) {
			// The upgrader session is closed first, before the execution and base teardowns hand
			// over to nextApplication.
			UpgradeServer.CloseSession();
			Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.TeardownApplication(nextApplication);
			base.TeardownApplication(nextApplication);
		}

		/// <summary>
		/// Returns the single Instance of this class. This cast can never fail since
		/// the Application instance for a program must be compatible with the class
		/// of the program's main class (which in most cases is the "Program.Main" class
		/// which is a simple external main function wrapper).
		/// </summary>
		/// <value>The singleton instance.</value>
		public static UpgradeServerApplication Instance {
			get {
				// The cast throws if the active application is of another type, so MainForm must
				// only be built while this application is active.
				return (UpgradeServerApplication)Libraries.Application.Instance;
			}
		}

		private class MainForm : TblForm {
			public MainForm()
				: base(Panel.NewCenterColumnPanel()) {
				Text = UpgradeServerApplication.Instance.UpgradeServer.OrganizationName;
				SetupControls();
				UpdateDisplay();
			}
			/// <summary>
			/// The Upgrade command is available only when both disablers are enabled. When one is
			/// disabled, its message gives the reason. UpdateDisplay sets both.
			/// </summary>
			private SettableDisablerProperties AlreadyUpgradedDisabler = new SettableDisablerProperties(null, KB.K("The database server is already the latest version"), true), CurrentDBVersionDisabler = new SettableDisablerProperties(null, KB.K("The database version is not the latest version"), true);
			/// <summary>
			/// Counts exits so the replacement of the application happens once. The Close button
			/// raises it to 1 before replacing the application, and the OnClosing that may follow
			/// then sees 1 and skips a second replacement.
			/// </summary>
			private int onlyonce;
			private Label CurrentVersionLabel;

			private void SetupControls() {
				Panel.ColumnPanelArrangerData ca = new Panel.ColumnPanelArrangerData(FormContents);
				ca.VerticalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(5);
				FormContents.Add(Label.NewCenter(GeneralKeyBuilder.T(Strings.Format(KB.K("TelvaLix {0}"), UpgradeServerApplication.Instance.UpgradeServer.BasicDBConnection.DisplayNameLowercase))));
				FormContents.Add(Label.NewCenter(KB.K("While this form is open other TelvaLix users and services will be unable to access this database")));
				CurrentVersionLabel = Label.NewCenter(null);
				FormContents.Add(CurrentVersionLabel);
				FormContents.Add(Label.NewCenter(GeneralKeyBuilder.T(Strings.Format(KB.K("The latest database server version is {0}"), UpgradeServerApplication.Instance.UpgradeServer.BasicDB.Session.ServerVersion))));
				FormContents.Add(Label.NewCenter(KB.K("Upgrading this database may prevent older TelvaLix services\r\nand users of older TelvaLix applications from accessing this database")));

				Panel row = Panel.NewCenterRowPanel();
				Panel.RowPanelArrangerData ra = new Panel.RowPanelArrangerData(row);
				ra.HorizontalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(5);
				FormContents.Add(row);

				// MultiCommandIfAllEnabled runs the delegate only when both disablers are enabled.
				row.Add(new Button(KB.K("Upgrade Server"),
														new MultiCommandIfAllEnabled(
														new CallDelegateCommand(KB.K("Upgrade this database to the latest server version"), delegate() {
															// The progress display given by RunProcess is passed
															// into UpgradeServerVersion, and the whole upgrade
															// runs inside one PerformTransaction call.
															Libraries.Presentation.MSWindows.ProgressForm.RunProcess(KB.K("Upgrading TelvaLix maintenance organization to current database server version"), 0, delegate(IProgressDisplay ipdo) { UpgradeServerApplication.Instance.UpgradeServer.BasicDB.PerformTransaction(false, delegate { UpgradeServerApplication.Instance.UpgradeServer.UpgradeServerVersion(ipdo); }); });

															// re-do our endable/disable logic
															UpdateDisplay();
														}
												), AlreadyUpgradedDisabler, CurrentDBVersionDisabler)));
				row.Add(new Button(KB.K("Close"),
													new CallDelegateCommand(KB.K("Close this form and return to the Pick Organization form"), delegate() {
													onlyonce++;
														Libraries.Application.ReplaceActiveApplication(new PickOrganizationApplication());
													}
									)));
			}

			protected override void OnClosing(CancelEventArgs e) {
				// Post-increment: a window closed directly sees 0 here, so it replaces the
				// application and leaves the counter at 1.
				if (onlyonce++ == 0) {
					Libraries.Application.ReplaceActiveApplication(new PickOrganizationApplication());
				}
				base.OnClosing(e);
			}

			/// <summary>
			/// Updates the command enabling and the displayed server version to reflect the current database.
			/// </summary>
			private void UpdateDisplay() {
				// For example, if CurrentDBServerVersion already equals the session's
				// ServerVersion, this is false and Upgrade is disabled with the "already the
				// latest version" message.
				AlreadyUpgradedDisabler.Enabled = UpgradeServerApplication.Instance.UpgradeServer.CurrentDBServerVersion < UpgradeServerApplication.Instance.UpgradeServer.BasicDB.Session.ServerVersion;
				// The server upgrade is allowed only once the database version has reached
				// LatestDBVersion. An older database disables it with the "not the latest version"
				// message.
				CurrentDBVersionDisabler.Enabled = UpgradeServerApplication.Instance.UpgradeServer.CurrentDBVersion >= MBUpgrader.UpgradeInformation.LatestDBVersion;
				CurrentVersionLabel.Text = Strings.Format(KB.K("This database's current server version is {0}"), UpgradeServerApplication.Instance.UpgradeServer.CurrentDBServerVersion);
			}

			/// <summary>
			/// Returns the topic key to use for help.
			/// </summary>
			/// <returns>The topic key.</returns>
			public override string GetHelpContext() {
				return KB.HelpTopicKey("Main.UpgradeServer");
			}
		}
	}
}
