using System;
using System.IO;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>Mends in 008, 009, 010 and the stand-in found by the organization jobs.</summary>
	public class DBFixTests : IClassFixture<SqlServerStandInFixture>
	{
		readonly SqlServerStandInFixture Fixture;
		public DBFixTests(SqlServerStandInFixture fixture)
		{
			Fixture = fixture;
			new DBAccessTests(fixture);
		}
		SqlClient.Connection NewConnection() => new SqlClient.Connection("127.0.0.1," + Fixture.Port, "D" + Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));

#pragma warning disable CS0618
		[Fact]
		public void ABrowserListsRowsWithColumnsReachedThroughLinks()
		{
			var schema = new DBAccessTests.ShopSchema();
			var connection = NewConnection();
			connection.CreateServer().CreateDatabase(connection, schema).CloseDatabase();
			var db = new XAFClient(new DBClient.Connection(connection, schema));
			try {
				object north = DBAccessTests.AddRow(db, schema.Location, "North", null);
				object pump = DBAccessTests.AddRow(db, schema.Unit, "Pump", 1, north);
				using (var browser = new FlattenedNonSchemaPopulatingCursorManager(db, schema.Unit)) {
					var code = browser.GetPathSource(new DBI_Path(new DBI_Path(schema.Unit.Columns["LocationID"]).PathToReferencedRow, schema.Location.Columns["Code"]));
					browser.SetRootFilters(SqlExpression.Constant(true));
					browser.SetAllKeepUpdated(true);
					browser.CurrentPosition = browser.PositionOfId(pump);
					Assert.Equal("North", code.GetValue());
				}
			}
			finally {
				db.CloseDatabase();
			}
		}
#pragma warning restore CS0618

		/// <summary>A dataset of a schema read from its .xafdb alone (generic tables) saves rows and reads them back by a name.</summary>
		[Fact]
		public void ADataSetOfALoadedSchemaSavesAndFindsRowsByName()
		{
			string path = Path.GetTempFileName();
			var schema = new DBI_Database();
			try {
				File.WriteAllText(path, DBAccessTests.Shop);
				var loaded = new DBI_Database();
				loaded.LoadFromXml(new Uri(path).AbsoluteUri, new XmlUrlResolver());
				schema.CompleteDBI(loaded, null);
			}
			finally {
				File.Delete(path);
			}
			var unit = (DBI_Table)schema.Tables["Unit"];
			var connection = NewConnection();
			var db = new DBClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
			try {
				DBAccessTests.AddRow(db, unit, "Pump", 4);
				using (var ds = new DBDataSet(schema, db)) {
					db.ViewAdditionalRows(ds, unit, new SqlExpression(new DBI_Path(unit.Columns["Code"])).Eq("Pump"));
					Assert.Equal(4, unit.Columns["Quantity"][unit.GetDataTable(ds).Rows[0]]);
				}
			}
			finally {
				db.CloseDatabase();
			}
		}

		/// <summary>Views with composite binary ids join the parts with +.</summary>
		[Fact]
		public void BinaryValuesJoinWithPlus()
		{
			using (var c = Fixture.Open("master"))
			using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT 0x0102 + CAST(0x03 AS VARBINARY(16))", c))
				Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])cmd.ExecuteScalar());
		}

		/// <summary>The culture pseudo-database lists the cultures (language pickers).</summary>
		[Fact]
		public void TheCulturePseudoDatabaseListsCultures()
		{
			var db = new DBClient(new DBClient.Connection(new CultureInfoSession.Connection(), dsCultureInfo.Schema.T.CultureInfo.Database));
			using (var ds = new dsCultureInfo(db.Session.Server)) {
				db.ViewOnlyRows(ds, dsCultureInfo.Schema.T.CultureInfo, null, null, null);
				Assert.Contains(dsCultureInfo.Schema.T.CultureInfo.GetDataTable(ds).Rows.Cast<System.Data.DataRow>(), r => ((dsCultureInfo.CultureInfoRow)r).F.Name == "en-US");
			}
			Assert.NotNull(dsSqlServers.Schema.T.SqlServers.F.Name);
		}
	}
}
