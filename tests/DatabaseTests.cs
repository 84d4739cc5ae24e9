using System;
using System.IO;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.TelvaLix.Database;
using Xunit;

namespace Dalsavik.Tests {
	public class DatabaseTests : IDisposable {
		readonly string StoreFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
		// The data clients expect the application object that every TelvaLix program sets up.
		class StartApplication : Dalsavik.Libraries.Application {
			protected override void CreateUIFactory() {
			}
		}
		public DatabaseTests() {
			if (Dalsavik.Libraries.Application.Instance == null)
				new StartApplication();
		}
		public void Dispose() {
			File.Delete(StoreFile);
		}
		MB3Client.SavedConnectionDefinitions OpenStore() {
			return new MB3Client.SavedConnectionDefinitions(new TelvaLixNamedOrganizationStorage(new SavedOrganizationSession.Connection(StoreFile)));
		}
		// The start form's organization list: a new organization is saved under a fresh name, is listed again by the next
		// run of the program, and is gone once deleted.
		const string WaitsFor = "needs the TelvaLix schema (dsMB) to load: 007 TypeInfoBuilder.Register attributes for the basic types, then the schema merge in 001/009";
		[UIFact]
		public void NamedOrganizationIsSavedListedAndRemoved() {
			string saveName = Guid.NewGuid().ToString();
			var credentials = new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "mbuser", "secret");
			OpenStore().Save(saveName, new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Administration, true, "plantserver", "PlantA", credentials), "Plant A");

			var store = OpenStore();
			string name = Assert.Single(store.GetConnectionNames());
			var loaded = store.Load(name, out string displayName);
			Assert.Equal("Plant A", displayName);
			Assert.Equal(("plantserver", "PlantA", DatabaseEnums.ApplicationModeID.Administration, true), (loaded.DBServer, loaded.DBName, loaded.ApplicationMode, loaded.CompactBrowsers));
			Assert.True(credentials.Same(loaded.DBCredentials));

			store.DeleteSavedConnection(name);
			Assert.Empty(OpenStore().GetConnectionNames());
		}
		// Re-saving under the same name replaces the organization (and keeps it preferred); deleting the preferred one
		// leaves no preference behind.
		[UIFact]
		public void ResaveKeepsPreferenceAndDeleteClearsIt() {
			var store = OpenStore();
			string saveName = Guid.NewGuid().ToString();
			store.Save(saveName, new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "s1", "Old"), "Plant");
			store.PreferredOrganizationName = saveName;
			store.Save(saveName, new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "s2", "New"), "Plant B");

			string name = Assert.Single(store.GetConnectionNames());
			Assert.True(store.IsPreferredOrganizationName(name));
			Assert.Equal("New", store.Load(name, out string displayName).DBName);
			Assert.Equal("Plant B", displayName);

			store.DeleteSavedConnection(name);
			Assert.Null(OpenStore().PreferredOrganizationName);
		}
	}

	/// <summary>
	/// The handler MBUpgrader gives for an organization database at the current schema version (dsMB).
	/// </summary>
	public class CurrentVersionHandlerTests : IClassFixture<SqlServerStandInFixture> {
		readonly SqlServerStandInFixture Fixture;
		public CurrentVersionHandlerTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
			if (Dalsavik.Libraries.Application.Instance == null)
				new Dalsavik.TelvaLix.MBUtility.Program();
		}
		static void Execute(System.Data.SqlClient.SqlConnection c, string sql, params object[] values) {
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c)) {
				for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
				cmd.ExecuteNonQuery();
			}
		}
		// On a new organization (1.1.5.5) the handler logs history, reads the License table (whose keys are refused), identifies the
		// user by AuthenticationCredential (case aside, hidden users not) and loads the user's permissions (its own Permission rows,
		// through the UserPermission view; with admin access a Windows administrator also gets Action.Administration).
		[UIFact]
		public void CurrentHandlerLogsHistoryReadsLicensesIdentifiesTheUserAndLoadsPermissions() {
			var sa = new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection("127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), null,
				new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			sa.CreateServer().CreateDatabase(sa, dsMB.Schema).CloseDatabase();
			var db = new Dalsavik.Libraries.DBAccess.XAFClient(new Dalsavik.Libraries.DBAccess.DBClient.Connection(sa, dsMB.Schema));
			var created = new Dalsavik.Libraries.DBAccess.DBVersionHandler { CurrentVersion = new Version(1, 1, 5, 5) };
			created.StoreDBVersion(db);
			created.StoreDBServerVersion(db, db.Session.EffectiveDBServerVersion);
			Guid user = Guid.NewGuid(), principal = Guid.NewGuid(), contact = Guid.NewGuid();
			using (var c = Fixture.Open(sa.DBName)) {
				Execute(c, "INSERT INTO \"Contact\" (\"Id\", \"Code\") VALUES (@P0, 'Me')", contact);
				Execute(c, "INSERT INTO \"Principal\" (\"Id\") VALUES (@P0)", principal);
				Execute(c, "INSERT INTO \"User\" (\"Id\", \"ContactID\", \"PrincipalID\", \"AuthenticationCredential\") VALUES (@P0, @P1, @P2, @P3)", user, contact, principal, Dalsavik.Libraries.Application.Instance.UserName.ToUpper());
				Execute(c, "INSERT INTO \"Permission\" (\"Id\", \"PrincipalID\", \"PermissionPathPattern\") VALUES (@P0, @P1, 'Table.*.*')", Guid.NewGuid(), principal);
			}
			var handler = MBUpgrader.UpgradeInformation.CheckDBVersion(db, Dalsavik.Libraries.VersionInfo.ProductVersion, new Version(1, 0, 1, 0), null, "Test");
			Assert.Equal(new Version(1, 1, 5, 5), handler.CurrentVersion);
			handler.LogHistory(db, "Opened", "by the test");
			Assert.Empty(handler.GetLicenses(db));
			Assert.Equal(user, handler.IdentifyUser(db));
			var granted = new System.Collections.Generic.List<string>();
			handler.LoadPermissions(db, user, false, (pattern, grant) => granted.Add(pattern + (grant ? "+" : "-")));
			Assert.Equal(new[] { "table.*.*+" }, granted);
			granted.Clear();
			handler.LoadPermissions(db, user, true, (pattern, grant) => granted.Add(pattern + (grant ? "+" : "-")));
			Assert.Equal(Dalsavik.Libraries.Application.LoggedInUserActsAs(System.Security.Principal.WindowsBuiltInRole.Administrator) ? new[] { "table.*.*+", "action.administration+" } : new[] { "table.*.*+" }, granted);
			using (var c = Fixture.Open(sa.DBName)) {
				Execute(c, "INSERT INTO \"License\" (\"Id\", \"License\", \"ApplicationID\", \"ExpiryModel\", \"LicenseCount\", \"LicenseModel\", \"LicenseID\") VALUES (@P0, 'KEY-1', 1, 0, 1, 0, 0)", Guid.NewGuid());
				Execute(c, "UPDATE \"User\" SET \"Hidden\" = '2020-01-01'");
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT \"Subject\" + '/' + \"Description\" FROM \"DatabaseHistory\"", c))
					Assert.Equal("Opened/by the test", cmd.ExecuteScalar());
			}
			Assert.Equal("License key 'KEY-1' cannot be read", Assert.Throws<Dalsavik.Libraries.GeneralException>(() => handler.GetLicenses(db)).Message);
			Assert.Throws<Dalsavik.Libraries.GeneralException>(() => handler.IdentifyUser(db));
			db.CloseDatabase();
		}
		// BreakIn on a 1.0.1.0 database (Permission rows per User) with no user record for this login, not forced to create
		// one: it makes and reports nothing.
		[UIFact]
		public void OldBreakInWithNoUserRecordMakesNothing() {
			var sa = new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection("127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), null,
				new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			sa.CreateServer().CreateDatabase(sa, dsPermission_1_0_0_1_To_1_0_4_13.Schema).CloseDatabase();
			var db = new Dalsavik.Libraries.DBAccess.XAFClient(new Dalsavik.Libraries.DBAccess.DBClient.Connection(sa, dsPermission_1_0_0_1_To_1_0_4_13.Schema));
			Assert.Equal("", new BreakIn(null).AsCreateAfterRestore(db, new Dalsavik.Libraries.DBAccess.DBVersionHandler { CurrentVersion = new Version(1, 0, 1, 0) }));
			using (var c = Fixture.Open(sa.DBName))
			using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM \"Permission\"", c))
				Assert.Equal(0, cmd.ExecuteScalar());
			db.CloseDatabase();
		}
	}
}
