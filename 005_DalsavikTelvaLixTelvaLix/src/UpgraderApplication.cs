using System;
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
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
	/// A session on an organization's database for upgrading it: its schema version by the steps of the upgrade information,
	/// or its server version by the steps of the server-version upgraders.
	/// </summary>
	public class DBUpgrader {
		public readonly XAFClient BasicDB;
		public readonly DBClient.Connection BasicDBConnection;
		readonly DBVersionInformation UpgradeInformation;
		readonly DBVersionHandler VersionHandler;
		readonly DBI_Database UpgradeSchema;
		// The upgrade windows' title.
		public readonly string OrganizationName;
		public DBUpgrader(DBVersionInformation upgradeInformation, string organizationName, MB3Client.ConnectionDefinition connection, DateTime deemedReleaseDate, DBI_Database upgradeSchema) {
			UpgradeInformation = upgradeInformation;
			OrganizationName = organizationName;
			UpgradeSchema = upgradeSchema;
			BasicDBConnection = connection;
			BasicDB = new XAFClient(connection, connection.ConnectionInformation.CreateServer().OpenSession(connection.ConnectionInformation, upgradeSchema));
			VersionHandler = upgradeInformation.CreateCurrentVersionHandler(BasicDB);
		}
		public Version CurrentDBVersion => VersionHandler.CurrentVersion;
		public Version CurrentDBServerVersion => VersionHandler.GetDBServerVersion(BasicDB);
		/// <summary>
		/// Performs the steps of every version after the current one, recording each version reached.
		/// </summary>
		public void UpgradeDatabase(IProgressDisplay ipd) {
			var u = UpgradeInformation.Upgraders;
			for (int major = 0; major < u.Length; ++major)
				for (int minor = 0; minor < u[major].Length; ++minor)
					for (int build = 0; build < u[major][minor].Length; ++build)
						for (int revision = 0; revision < u[major][minor][build].Length; ++revision) {
							Version v = new Version(major, minor, build, revision);
							if (v <= VersionHandler.CurrentVersion)
								continue;
							ipd.Update(GeneralKeyBuilder.T(Strings.Format(KB.K("Upgrading to version {0}"), v)));
							u[major][minor][build][revision]?.Perform(VersionHandler.CurrentVersion, BasicDB.Session, UpgradeSchema, VersionHandler);
							VersionHandler.CurrentVersion = v;
							VersionHandler.StoreDBVersion(BasicDB);
						}
		}
		/// <summary>
		/// Performs the server-version upgrade steps between the database's server version and the server's, then records the server's.
		/// </summary>
		public void UpgradeServerVersion(IProgressDisplay ipd) {
			for (int i = DBVersionInformation.GetServerVersionUpgradersIndex(CurrentDBServerVersion); i < DBVersionInformation.GetServerVersionUpgradersIndex(BasicDB.Session.ServerVersion); ++i) {
				ipd.Update(GeneralKeyBuilder.T(Strings.Format(KB.K("Upgrading to server version {0}"), DBVersionInformation.ServerVersionUpgraders[i].ServerVersion)));
				foreach (UpgradeStep s in DBVersionInformation.ServerVersionUpgraders[i].UpgradeSteps)
					s.Perform(CurrentDBVersion, BasicDB.Session, UpgradeSchema, VersionHandler);
			}
			VersionHandler.StoreDBServerVersion(BasicDB, BasicDB.Session.ServerVersion);
		}
		public void CloseSession() {
			BasicDB.CloseDatabase();
		}
	}
	/// <summary>
	/// Application for upgrading a maintenance organization's database to the latest version.
	/// </summary>
	public class UpgraderApplication : Libraries.Presentation.MSWindows.Application {
		private readonly DBUpgrader Upgrader;
		public UpgraderApplication(string organizationName, MB3Client.ConnectionDefinition connection)
			: base(true) {
			new Libraries.XAF.UI.MSWindows.Application.ApplicationExecutionWithMainFormCreatorDelegate(this, () => new MainForm(this), true);
			new StandardApplicationIdentification(this, "TelvaLix", "TelvaLix");
			new Libraries.XAF.UI.MSWindows.Application.GUIApplicationIdentification(this, "Dalsavik.TelvaLix.TelvaLix.Resources.TelvaLix300.ico");
			HelpUsingFolderOfHtml.CopyFromOtherApplication(this, Libraries.Application.Instance);
			Upgrader = new DBUpgrader(MBUpgrader.UpgradeInformation, organizationName, connection, Licensing.DeemedReleaseDate, dsMB.Schema);
		}
		protected override void CreateUIFactory() {
			new MSWindowsUIFactory(this);
		}
		public override void SetupApplication() {
			base.SetupApplication();
			Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.SetupApplication();
		}
		public override void TeardownApplication(Libraries.Application nextApplication) {
			Upgrader.CloseSession();
			Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.TeardownApplication(nextApplication);
			base.TeardownApplication(nextApplication);
		}
		private class MainForm : TblForm {
			readonly DBUpgrader Upgrader;
			readonly SettableDisablerProperties AlreadyUpgradedDisabler = new SettableDisablerProperties(null, KB.K("The database is already the latest version"), true);
			readonly Label CurrentVersionLabel = Label.NewCenter(null);
			int onlyonce;
			public MainForm(UpgraderApplication app)
				: base(Panel.NewCenterColumnPanel()) {
				Upgrader = app.Upgrader;
				Text = Upgrader.OrganizationName;
				new Panel.ColumnPanelArrangerData(FormContents).VerticalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(5);
				FormContents.Add(Label.NewCenter(GeneralKeyBuilder.T(Strings.Format(KB.K("TelvaLix {0}"), Upgrader.BasicDBConnection.DisplayNameLowercase))));
				FormContents.Add(CurrentVersionLabel);
				FormContents.Add(Label.NewCenter(GeneralKeyBuilder.T(Strings.Format(KB.K("The latest database version is {0}"), MBUpgrader.UpgradeInformation.LatestDBVersion))));
				Panel row = Panel.NewCenterRowPanel();
				new Panel.RowPanelArrangerData(row).HorizontalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(5);
				FormContents.Add(row);
				row.Add(new Button(KB.K("Upgrade"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Upgrade this database to the latest version"), delegate() {
					Libraries.Presentation.MSWindows.ProgressForm.RunProcess(KB.K("Upgrading TelvaLix maintenance organization to current database version"), 0, delegate(IProgressDisplay ipd) { Upgrader.BasicDB.PerformTransaction(false, delegate() { Upgrader.UpgradeDatabase(ipd); }); });
					UpdateDisplay();
				}), AlreadyUpgradedDisabler)));
				row.Add(new Button(KB.K("Close"), new CallDelegateCommand(KB.K("Close this form and return to the Pick Organization form"), delegate() {
					onlyonce++;
					Libraries.Application.ReplaceActiveApplication(new PickOrganizationApplication());
				})));
				UpdateDisplay();
			}
			protected override void OnClosing(CancelEventArgs e) {
				if (onlyonce++ == 0)
					Libraries.Application.ReplaceActiveApplication(new PickOrganizationApplication());
				base.OnClosing(e);
			}
			private void UpdateDisplay() {
				AlreadyUpgradedDisabler.Enabled = Upgrader.CurrentDBVersion < MBUpgrader.UpgradeInformation.LatestDBVersion;
				CurrentVersionLabel.Text = Strings.Format(KB.K("This database's current version is {0}"), Upgrader.CurrentDBVersion);
			}
			public override string GetHelpContext() {
				return KB.HelpTopicKey("Main.Upgrade");
			}
		}
	}
}
