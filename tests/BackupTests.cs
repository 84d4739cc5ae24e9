using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.TelvaLix;
using Xunit;
using WinForms = System.Windows.Forms;

namespace Dalsavik.Tests
{
	/// <summary>A backup to a file (as Database Management makes it), then the start form's "Restore Organization" and "Create New Organization from a Backup" on it.</summary>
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
			EventHandler close = (s, e) => {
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
	}
}
