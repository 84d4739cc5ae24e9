using System;
using System.Diagnostics;
using System.IO;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.TelvaLix.TelvaLixServiceConfiguration;
using Dalsavik.TelvaLix.Database;
using BreakInVerb = Dalsavik.TelvaLix.MBUtility.BreakInVerb;
using AuthenticationCredentials = Dalsavik.Libraries.DBILibrary.AuthenticationCredentials;
using AuthenticationMethod = Dalsavik.Libraries.DBILibrary.AuthenticationMethod;
using SqlCommand = System.Data.SqlClient.SqlCommand;
using Microsoft.Win32;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// The verbs of TelvaLixServiceConfiguration (021), each parsed and run through its Definition.
	/// </summary>
	public class ServiceConfigurationTests
	{
		public ServiceConfigurationTests()
		{
			if (Application.Instance == null)
				new Program();
			if (Application.Instance.QueryInterface<ITblDrivenApplication>() == null)
				new Program.TblDefaults(Application.Instance);
		}

		[UIFact]
		public void SetParametersStoresTheDatabaseInTheServiceParameters()
		{
			string name = "TelvaLixServiceTest" + Guid.NewGuid().ToString("N");
			string key = @"System\CurrentControlSet\Services\" + name;
			using (var k = Registry.LocalMachine.CreateSubKey(key)) {
				k.SetValue("Start", 2); // Automatic
				k.SetValue("DisplayName", "TelvaLix test service");
			}
			try {
				var verb = new SetParametersVerb.Definition();
				verb.Parse("/ServiceCode:" + name, "/Connection:Server=db1", "/DataBaseServer:127.0.0.1,14330", "/DataBaseName:Org1");
				verb.CheckRequired();
				verb.RunVerb();
				using (var p = Registry.LocalMachine.OpenSubKey(key + @"\Parameters")) {
					Assert.Equal("127.0.0.1,14330", p.GetValue("DataBaseServer"));
					Assert.Equal("Org1", p.GetValue("DataBaseName"));
				}
			}
			finally {
				Registry.LocalMachine.DeleteSubKeyTree(key);
			}
		}

		[UIFact]
		public void SetParametersRequiresItsOptions()
		{
			var verb = new SetParametersVerb.Definition();
			verb.Parse("/ServiceCode:TelvaLixService", "/DataBaseServer:s", "/DataBaseName:d");
			Assert.ThrowsAny<System.Exception>(() => verb.CheckRequired());
		}

		/// <summary>
		/// Mono's event log kept in files (MONO_EVENTLOG_TYPE=local) stands in for the Windows one.
		/// </summary>
		[UIFact]
		public void ClearEventLogEmptiesTheTelvaLixLog()
		{
			string store = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
			try {
				var verb = new ClearEventLogVerb.Definition();
				var e = Assert.Throws<GeneralException>(() => verb.RunVerb());
				Assert.StartsWith("Cannot clear the TelvaLix event log", e.Message);
				EventLog.CreateEventSource("TelvaLixTests", "TelvaLix");
				EventLog.WriteEntry("TelvaLixTests", "a message");
				Assert.Single(new EventLog("TelvaLix").Entries);
				verb.RunVerb();
				Assert.Empty(new EventLog("TelvaLix").Entries);
			}
			finally {
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
				try { Directory.Delete(store, true); } catch (IOException) { }
			}
		}
	}

	/// <summary>
	/// The verbs of MBUtility (006), each parsed and run through its Definition, against an organization on the SQL Server stand-in.
	/// </summary>
	public class MBUtilityTests : IClassFixture<SqlServerStandInFixture>
	{
		readonly SqlServerStandInFixture Fixture;
		public MBUtilityTests(SqlServerStandInFixture fixture)
		{
			Fixture = fixture;
			if (Application.Instance == null)
				new Dalsavik.TelvaLix.MBUtility.Program();
		}

		[UIFact]
		public void BreakInNeedsAnOrganizationOrAServerAndDatabase()
		{
			var verb = new BreakInVerb.Definition();
			verb.Parse("/DataBaseName:Org1");
			verb.CheckRequired();
			var e = Assert.Throws<GeneralException>(() => verb.RunVerb());
			Assert.Equal("You must specify an Organization Name or both a Database Name and Server Name", e.Message);
		}

		static void Execute(System.Data.SqlClient.SqlConnection c, string sql, params object[] values)
		{
			using (var cmd = new SqlCommand(sql, c)) {
				for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// BreakIn on a 1.0.10.16 database, as the Windows login MACHINE\account whose User record was deleted: the user is
		/// undeleted and given the IT administrator role, which is created with its permissions; a second BreakIn adds no second role.
		/// Then the verb on a current (1.1.5.5) organization saved with the SQL login sa: +ForceCreate makes sa a user with a new
		/// contact and the administrator role, a second run finds that user and adds no second role, and both runs are logged.
		/// </summary>
		[UIFact]
		public void BreakInUndeletesTheLoginsUserAndGivesItTheAdministratorRoleOnce()
		{
			string server = "127.0.0.1," + Fixture.Port, dbName = "BreakIn" + Guid.NewGuid().ToString("N");
			string scope = Environment.MachineName, account = Environment.UserName, login = scope + "\\" + account;
			var sa = new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection(server, dbName, null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			sa.CreateServer().CreateDatabase(sa, dsBreakIn_1_0_10_16.Schema).CloseDatabase();
			Guid user = Guid.NewGuid(), principal = Guid.NewGuid(), contact = Guid.NewGuid();
			using (var master = Fixture.Open("master"))
				Execute(master, "CREATE LOGIN [" + login + "] FROM WINDOWS");
			using (var c = Fixture.Open(dbName)) {
				Execute(c, "CREATE USER [" + login + "] FOR LOGIN [" + login + "]");
				Execute(c, "INSERT INTO \"Contact\" (\"Id\", \"Code\") VALUES (@P0, 'Me')", contact);
				Execute(c, "INSERT INTO \"Principal\" (\"Id\") VALUES (@P0)", principal);
				Execute(c, "INSERT INTO \"User\" (\"Id\", \"ContactID\", \"PrincipalID\", \"ScopeName\", \"UserName\", \"Hidden\") VALUES (@P0, @P1, @P2, @P3, @P4, '2020-01-01')", user, contact, principal, scope, account);
				Execute(c, "UPDATE \"Principal\" SET \"UserID\" = @P0", user);
			}
			var version = new Dalsavik.Libraries.DBAccess.DBVersionHandler { CurrentVersion = new Version(1, 0, 10, 16) };
			for (int run = 0; run < 2; ++run) {
				var db = new Dalsavik.Libraries.DBAccess.XAFClient(new Dalsavik.Libraries.DBAccess.DBClient.Connection(sa, dsBreakIn_1_0_10_16.Schema));
				db.Session.ExecuteCommand(new Dalsavik.Libraries.DBILibrary.MSSql.MSSqlLiteralCommandSpecification("EXECUTE AS LOGIN = " + Dalsavik.Libraries.XAF.Database.Service.MSSql.MSSqlServer.SqlLiteral(login)));
				string done = new BreakIn(null).AsCreateAfterRestore(db, version);
				db.CloseDatabase();
				Assert.Equal((run == 0 ? "Undeleted a user record" : "Modified permissions on existing user record") + " for User '" + account + "', Scope '" + scope + "'", done.Trim());
			}
			using (var c = Fixture.Open(dbName))
			using (var cmd = new SqlCommand("SELECT (SELECT COUNT(*) FROM \"User\" WHERE \"Hidden\" IS NULL), (SELECT COUNT(*) FROM \"UserRole\" WHERE \"UserID\" = @P0), "
				+ "(SELECT COUNT(*) FROM \"UserRole\" UR JOIN \"Role\" R ON R.\"PrincipalID\" = UR.\"PrincipalID\" JOIN \"Permission\" P ON P.\"PrincipalID\" = R.\"PrincipalID\" WHERE UR.\"UserID\" = @P0 AND P.\"PermissionPathPattern\" IN ('Table.*.*', 'Action.*'))", c)) {
				cmd.Parameters.AddWithValue("@P0", user);
				using (var r = cmd.ExecuteReader()) {
					Assert.True(r.Read());
					Assert.Equal("1 1 2", r.GetInt32(0) + " " + r.GetInt32(1) + " " + r.GetInt32(2));
				}
			}
			string orgDb = "Org" + Guid.NewGuid().ToString("N");
			var credentials = new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw");
			var org = new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection(server, orgDb, null, credentials);
			org.CreateServer().CreateDatabase(org, dsMB.Schema).CloseDatabase();
			var mb = new MB3Client(new MB3Client.ConnectionDefinition(server, orgDb, credentials));
			var created = new Dalsavik.Libraries.DBAccess.DBVersionHandler { CurrentVersion = new Version(1, 1, 5, 5) };
			created.StoreDBVersion(mb);
			created.StoreDBServerVersion(mb, mb.Session.EffectiveDBServerVersion);
			mb.CloseDatabase();
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "mbutility-" + Guid.NewGuid().ToString("N")));
			new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, server, orgDb, credentials), "Plant " + orgDb);
			foreach (var args in new[] { new[] { "/OrganizationName:plant " + orgDb, "/ContactCode:admin", "+ForceCreate" }, new[] { "/OrganizationName:Plant " + orgDb } }) {
				var verb = new BreakInVerb.Definition();
				verb.Parse(args);
				verb.CheckRequired();
				verb.RunVerb();
			}
			using (var c = Fixture.Open(orgDb))
			using (var cmd = new SqlCommand("SELECT (SELECT COUNT(*) FROM \"User\" U JOIN \"Contact\" C ON C.\"Id\" = U.\"ContactID\" WHERE U.\"AuthenticationCredential\" = 'sa' AND U.\"Hidden\" IS NULL AND C.\"Code\" = 'admin'), "
				+ "(SELECT COUNT(*) FROM \"UserRole\"), (SELECT COUNT(*) FROM \"DatabaseHistory\" WHERE \"Subject\" LIKE 'MBUtility BreakIn command completed%' AND "
				+ "(\"Description\" LIKE 'Created a user record for ''sa'', Contact Code ''admin''%' OR \"Description\" LIKE 'Modified permissions on existing user record for ''sa''%'))", c))
			using (var r = cmd.ExecuteReader()) {
				Assert.True(r.Read());
				Assert.Equal("1 1 2", r.GetInt32(0) + " " + r.GetInt32(1) + " " + r.GetInt32(2));
			}
		}
	}
}
