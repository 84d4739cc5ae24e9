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
		[Fact]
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
		[Fact]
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
}
