using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalsavik.Libraries.DBILibrary;
using Xunit;


namespace Dalsavik.Tests {
	public class SchemaTests : IClassFixture<SqlServerStandInFixture> {
		readonly SqlServerStandInFixture Fixture;
		public SchemaTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		// Every schema resource of 020 and 018 is a valid XAF definition: it loads as CompleteDBI loads it, and its types, links,
		// views and objects complete. The organization database's schemas (current and upgrade) map every column to a SQL Server type.
		[Theory]
		[InlineData("Dalsavik.TelvaLix.Database")]
		[InlineData("Dalsavik.TelvaLix.Controls")]
		public void EverySchemaResourceLoads(string assemblyName) {
			Assembly assembly = Assembly.Load(assemblyName);
			string[] resources = assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xafdb") || n.EndsWith(".xaf")).ToArray();
			Assert.NotEmpty(resources);
			foreach (string resource in resources) {
				var schema = new DBI_Database();
				schema.LoadFromXml("manifest://localhost/" + resource, new Dalsavik.Libraries.Xml.ManifestXmlResolver(assembly));
				schema.FinalizeLayoutChanges();
				if (resource.Contains(".Database.Schema.") || resource.Contains(".Database.Upgrade."))
					foreach (Dalsavik.Libraries.XAF.Database.Layout.Table table in schema.Tables)
						foreach (Dalsavik.Libraries.XAF.Database.Layout.Field field in table.Fields)
							Dalsavik.Libraries.XAF.Database.Service.MSSql.MSSqlServer.SqlTypeStr(field.EffectiveType);
			}
		}

		/// <summary>A new organization's database is created from dsMB's schema through MSSqlServer on the SQL Server stand-in.</summary>
		[UIFact]
		public void ANewOrganizationDatabaseIsCreatedFromTheSchema() {
			var schema = Dalsavik.TelvaLix.Database.dsMB.Schema;
			var connection = new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection("127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), null,
				new Dalsavik.Libraries.DBILibrary.AuthenticationCredentials(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, "sa", "pw"));
			connection.CreateServer().CreateDatabase(connection, schema).CloseDatabase();
			using (var c = Fixture.Open(connection.DBName))
			using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM sys.tables WHERE name IN ('WorkOrder', 'Request', 'User', 'Contact')", c))
				Assert.Equal(4, (int)cmd.ExecuteScalar());
			// Every view of the schema is a view there and reads (trees, reports and the service read them).
			using (var c = Fixture.Open(connection.DBName))
				foreach (DBI_Table view in Enumerable.Range(0, schema.Tables.Count).Select(i => schema.Tables[i]).Where(t => t.SqlQueryText != null))
					using (var cmd = new System.Data.SqlClient.SqlCommand($"SELECT COUNT(*) FROM sys.objects WHERE type = 'V' AND name = '{view.Name}'; SELECT * FROM \"{view.Name}\"", c))
					using (var reader = cmd.ExecuteReader()) {
						Assert.True(reader.Read() && reader.GetInt32(0) == 1, view.Name);
						Assert.True(reader.NextResult(), view.Name);
					}
		}
}
}
