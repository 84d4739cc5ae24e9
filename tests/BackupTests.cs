using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.TelvaLix;
using Xunit;
using WinForms = System.Windows.Forms;

namespace Dalsavik.Tests
{
	/// <summary>A backup to a file (as Database Management makes it), then the start form's "Restore Organization" and "Create New Organization from a Backup" on it; Upgrade and Upgrade Server on an older organization.</summary>
	public class BackupTests : IClassFixture<SqlServerStandInFixture>
	{
		readonly SqlServerStandInFixture Fixture;
		public BackupTests(SqlServerStandInFixture fixture) { Fixture = fixture; }

		static object Invoke(object target, string method, params object[] args) => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

		MB3Client.MBConnectionDefinition Connection(string dbName) => new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, dbName,
			new Dalsavik.Libraries.DBILibrary.AuthenticationCredentials(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, "sa", "pw"));
		static object Organization(string name, MB3Client.MBConnectionDefinition connection) => typeof(PickOrganizationMainForm.PickOrganizationControl).GetNestedType("NamedOrganization", BindingFlags.NonPublic)
			.GetConstructor(new[] { typeof(string), typeof(MB3Client.MBConnectionDefinition) }).Invoke(new object[] { name, connection });
		/// <summary>Runs one of the start form's organization jobs under its progress form, closing the message it shows at the end.</summary>
		static void Run(PickOrganizationMainForm form, string method, object organization, string file)
		{
			var thread = System.Threading.Thread.CurrentThread;
			EventHandler close = (s, e) => {
				// Mono raises Idle in the progress window's thread too, while this thread changes the open forms.
				if (System.Threading.Thread.CurrentThread != thread)
					return;
				foreach (var f in WinForms.Application.OpenForms.Cast<WinForms.Form>().Where(f => f.GetType().Name == "DisplayMessageForm").ToList())
					f.Close();
			};
			WinForms.Application.Idle += close;
			try {
				ProgressForm.RunProcess(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(method), 4, ipd => Invoke(form.Contents, method, ipd, organization, file));
			}
			finally {
				WinForms.Application.Idle -= close;
			}
		}
		static void AddContact(MB3Client db, string code)
		{
			using (var ds = new dsMB(db)) {
				var r = db.AddNewRowAndBases(ds, dsMB.Schema.T.Contact);
				dsMB.Schema.T.Contact.F.Code[r] = code;
				r.EndEdit();
				db.Update(ds);
			}
		}
		List<string> Rows(string dbName, string sql)
		{
			using (var c = Fixture.Open(dbName))
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c))
			using (var r = cmd.ExecuteReader()) {
				var rows = new List<string>();
				while (r.Read())
					rows.Add(Convert.ToString(r[0]));
				return rows;
			}
		}
		/// <summary>A new organization holding the contacts Ann and Bob, backed up to a file the way Database Management does it.</summary>
		string NewBackedUpOrganization(PickOrganizationMainForm form, MB3Client.MBConnectionDefinition connection)
		{
			Invoke(form.Contents, "CreateOrganization", Organization("Plant", connection), null);
			string file = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".bak");
			var db = new MB3Client(connection);
			try {
				AddContact(db, "Ann");
				AddContact(db, "Bob");
				var handler = MBUpgrader.UpgradeInformation.CheckDBVersion(db, Dalsavik.Libraries.VersionInfo.ProductVersion, new Version(1, 0, 1, 0), null, "Test");
				using (handler.GetUnfetteredDatabaseAccess(db))
					db.BackupDatabase(file);
			}
			finally {
				db.CloseDatabase();
			}
			Assert.True(File.Exists(file));
			Assert.Equal(new[] { file }, Rows(connection.DBName, "SELECT FileName FROM BackupFileName WHERE LastBackupDate IS NOT NULL"));
			Assert.Contains("Database backup to '" + file + "'", Rows(connection.DBName, "SELECT Subject FROM DatabaseHistory"));
			return file;
		}
		PickOrganizationMainForm NewStartForm()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "startform-" + Guid.NewGuid().ToString("N")));
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			return new PickOrganizationMainForm();
		}

		[UIFact]
		public void RestoreOrganizationPutsItBackToItsBackup()
		{
			var form = NewStartForm();
			try {
				string dbName = "Plant" + Guid.NewGuid().ToString("N");
				var connection = Connection(dbName);
				string file = NewBackedUpOrganization(form, connection);
				var db = new MB3Client(connection);
				try {
					AddContact(db, "Carl");
				}
				finally {
					db.CloseDatabase();
				}
				Run(form, "RestoreDatabase", Organization("Plant", connection), file);
				Assert.Equal(new[] { "Ann", "Bob" }, Rows(dbName, "SELECT Code FROM Contact ORDER BY Code"));
				var history = Rows(dbName, "SELECT Subject FROM DatabaseHistory");
				Assert.Contains("Database restored from backup", history);
			}
			finally {
				form.Dispose();
			}
		}

		[UIFact]
		public void CreateFromBackupMakesANewOrganization()
		{
			var form = NewStartForm();
			try {
				string file = NewBackedUpOrganization(form, Connection("Plant" + Guid.NewGuid().ToString("N")));
				string dbName = "Copy" + Guid.NewGuid().ToString("N");
				Run(form, "CreateDatabaseFromRestore", Organization("Copy", Connection(dbName)), file);
				Assert.Equal(new[] { "Ann", "Bob" }, Rows(dbName, "SELECT Code FROM Contact ORDER BY Code"));
				Assert.Contains("Database restored from backup", Rows(dbName, "SELECT Subject FROM DatabaseHistory"));
			}
			finally {
				form.Dispose();
			}
		}
			/// <summary>The organization's application once its licence check has passed (which refuses every key).</summary>
		class BehindTheLicenceCheck : TelvaLixApplication
		{
			public BehindTheLicenceCheck(string organizationName, MB3Client.MBConnectionDefinition connection) : base(Modes[0], false, organizationName, connection) { }
			public override void SetupApplication()
			{
				OpenDatabase();
				SettableFeatureGroup.SetAllDisabled();
				Mode.ModeGroup.SetEnabled(true);
				OpenMainWindow();
			}
		}

		/// <summary>Main window > Administration > Database Management > Backup: the backup file record picked, Backup writes the file and logs it.</summary>
		[UIFact]
		public void DatabaseManagementBacksUpToAFile()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N")));
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			string login = Dalsavik.Libraries.Application.Instance.UserName, dbName = "Org" + Guid.NewGuid().ToString("N"), file = Path.Combine(Path.GetTempPath(), dbName + ".bak");
			using (var master = Fixture.Open("master"))
			using (var cmd = new System.Data.SqlClient.SqlCommand("CREATE LOGIN [" + login + "] WITH PASSWORD = 'pw'; ALTER SERVER ROLE sysadmin ADD MEMBER [" + login + "]", master))
				cmd.ExecuteNonQuery();
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, dbName, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, login, "pw"));
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			using (var ds = new dsMB(created)) {
				var r = created.AddNewRowAndBases(ds, dsMB.Schema.T.BackupFileName);
				dsMB.Schema.T.BackupFileName.F.FileName[r] = file;
				r.EndEdit();
				created.Update(ds);
			}
			created.CloseDatabase();
			new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), connection, "Org " + dbName);
			var breakIn = new Dalsavik.TelvaLix.MBUtility.BreakInVerb.Definition();
			breakIn.Parse(new[] { "/OrganizationName:Org " + dbName, "/ContactCode:admin", "+ForceCreate" });
			breakIn.CheckRequired();
			breakIn.RunVerb();
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Dalsavik.Libraries.Application.ReplaceActiveApplication(app);
			var main = WinForms.Application.OpenForms.OfType<Dalsavik.Libraries.XAF.UI.MSWindows.Form>().Select(f => f.Proxy).OfType<DataForm>().Single();
			try {
				Dalsavik.Libraries.XAF.UI.TreeViewMenu tree = null;
				main.VisitChildren<Dalsavik.Libraries.XAF.UI.TreeViewMenu>(t => tree = t);
				Dalsavik.Libraries.XAF.UI.TreeViewManager.Node node = tree.RootNode;
				foreach (var name in new[] { "Administration", "Database Management", "Backup" })
					node = Enumerable.Range(0, node.Count).Select(i => (Dalsavik.Libraries.XAF.UI.TreeViewMenu.Node)node[i]).Single(n => n.Text == name);
				tree.SelectMatchingCommand((Dalsavik.Libraries.XAF.UI.TreeViewMenu.Node)node);
				app.GetInterface<Dalsavik.Libraries.XAF.UI.IIdleCallback>().ProcessCallbacks();
				BrowseControl browser = null;
				main.VisitChildren<BrowseControl>(b => browser = b.TblSchema == dsMB.Schema.T.BackupFileName ? b : browser);
				var positioner = browser.BrowserLogic.BrowserSelectionPositioner;
				positioner.CurrentPosition = positioner.StartPosition.Next;
				app.GetInterface<Dalsavik.Libraries.XAF.UI.IIdleCallback>().ProcessCallbacks();
				browser.BrowserLogic.Commands.Nodes.Single(e => e.Caption.Translate() == "Backup").ContextualCommand.Execute();
			}
			finally {
				OrganizationWindowTests.CloseWindows(app);
			}
			Assert.True(File.Exists(file));
			Assert.Single(Rows(dbName, "SELECT LastBackupDate FROM BackupFileName WHERE LastBackupDate IS NOT NULL"));
			Assert.Contains("Database backup to '" + file + "'", Rows(dbName, "SELECT Subject FROM DatabaseHistory"));
		}

		/// <summary>An organization one version behind (DBVersion 1.1.5.4), upgraded as the Upgrade window does it: it ends at the latest version.</summary>
		[UIFact]
		public void UpgradeBringsAnOlderOrganizationToTheLatestVersion()
		{
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			var connection = Connection("Old" + Guid.NewGuid().ToString("N"));
			var db = SqlServerStandInFixture.CreateOrganization(connection);
			new Dalsavik.Libraries.DBAccess.DBVersionHandler { CurrentVersion = new Version(1, 1, 5, 4) }.StoreDBVersion(db);
			db.CloseDatabase();
			var upgrader = new DBUpgrader(MBUpgrader.UpgradeInformation, "Old", connection, Licensing.DeemedReleaseDate, dsMB.Schema);
			try {
				Assert.Equal(new Version(1, 1, 5, 4), upgrader.CurrentDBVersion);
				ProgressForm.RunProcess(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("Upgrade"), 0, ipd => upgrader.BasicDB.PerformTransaction(false, () => upgrader.UpgradeDatabase(ipd)));
			}
			finally {
				upgrader.CloseSession();
			}
			Assert.Equal(new[] { MBUpgrader.UpgradeInformation.LatestDBVersion.ToString() }, Rows(connection.DBName, "SELECT CAST(Value AS nvarchar(20)) FROM __Variables WHERE Name = 'DBVersion'"));
		}

		/// <summary>An organization made on SQL Server 2005 (server version 9, so without its filtered unique indexes), upgraded as the
		/// Upgrade Server window does it: the indexes are made and the server's version is recorded.</summary>
		[UIFact]
		public void UpgradeServerAddsTheFilteredUniqueIndexesAndRecordsTheServerVersion()
		{
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			var connection = Connection("Old" + Guid.NewGuid().ToString("N"));
			var db = SqlServerStandInFixture.CreateOrganization(connection);
			MBUpgrader.UpgradeInformation.CreateCurrentVersionHandler(db).StoreDBServerVersion(db, new Version(9, 0, 0, 0));
			db.CloseDatabase();
			const string filtered = "SELECT 'DROP INDEX [' + i.name + '] ON dbo.[' + t.name + ']' FROM sys.indexes i JOIN sys.tables t ON t.object_id = i.object_id WHERE i.has_filter = 1";
			var drops = Rows(connection.DBName, filtered);
			foreach (var drop in drops)
				Rows(connection.DBName, drop);
			var upgrader = new DBUpgrader(MBUpgrader.UpgradeInformation, "Old", connection, Licensing.DeemedReleaseDate, dsMB.Schema);
			try {
				ProgressForm.RunProcess(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("Upgrade Server"), 0, ipd => upgrader.BasicDB.PerformTransaction(false, () => upgrader.UpgradeServerVersion(ipd)));
				Assert.Equal(upgrader.BasicDB.Session.ServerVersion, upgrader.CurrentDBServerVersion);
			}
			finally {
				upgrader.CloseSession();
			}
			Assert.NotEmpty(drops);
			Assert.Equal(drops, Rows(connection.DBName, filtered));
		}
	}
}
