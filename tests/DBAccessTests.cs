using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>DBClient over SqlClient against the SQL Server stand-in, with a database made from a small .xafdb.</summary>
	public class DBAccessTests : IClassFixture<SqlServerStandInFixture>
	{
		internal const string Shop = @"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Shop"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<table name=""Location"">
		<field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)""/>
	</table>
	<table name=""Unit"">
		<field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)"" unique=""true""/>
		<field name=""LocationID"" type=""link(null)"" link=""Location""/>
		<field name=""Quantity"" type=""integer(signed 32, null)""/>
	</table>
</database>";
		readonly SqlServerStandInFixture Fixture;
		public DBAccessTests(SqlServerStandInFixture fixture)
		{
			Fixture = fixture;
			if (Dalsavik.Libraries.Application.Instance == null)
				OrganizationWindowTests.NewOrganizationApplication();	// DBClient reports to the application's diagnostics
		}

		/// <summary>The schema as a generated dataset declares it: its tables, completed from the .xafdb.</summary>
		internal class ShopSchema : DBI_Database
		{
			public readonly DBI_Table Location = new Table("Location"), Unit = new Table("Unit");
			public ShopSchema()
			{
				Tables.Add(Location);
				Tables.Add(Unit);
				string path = Path.GetTempFileName();
				try {
					File.WriteAllText(path, Shop);
					var loaded = new DBI_Database();
					loaded.LoadFromXml(new Uri(path).AbsoluteUri, new XmlUrlResolver());
					CompleteDBI(loaded, null);
				}
				finally {
					File.Delete(path);
				}
			}
		}
		class Table : DBI_Table
		{
			public Table(string name) : base(name, (schema, server) => { var t = new DBIDataTable(schema, server); schema.InitColumns(t); return t; }) { }
		}

		DBClient NewDatabase(DBI_Database schema)
		{
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "D" + Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			return new DBClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
		}

		/// <summary>Adds a row as an editor does: a new row (constraints off, as generated datasets keep them), filled in, then updated.</summary>
		internal static object AddRow(DBClient db, DBI_Table table, string code, int? quantity, object locationID = null)
		{
			using (var ds = new DBDataSet(table.Database, db) { EnforceConstraints = false }) {
				DataRow r = db.AddNewRowAndBases(ds, table);
				table.Columns["Code"][r] = code;
				if (table.Columns["Quantity"] != null)
					table.Columns["Quantity"][r] = quantity;
				if (locationID != null)
					table.Columns["LocationID"][r] = locationID;
				r.EndEdit();
				db.Update(ds);
				return table.InternalIdColumn[r];
			}
		}

		/// <summary>Exposes a path's column trimming.</summary>
		class PathColumns : DBI_Path
		{
			PathColumns(DBI_Column column) : base(column) { }
			public static DBI_Column[] Trim(DBI_Column[] columns, int first, int last) => TrimColumnArray(columns, first, last);
		}

		/// <summary>A path's columns trimmed to a last column past their end keep just the columns there are, up to the end.</summary>
		[Fact]
		public void TrimmingAPathsColumnsPastTheirEndKeepsTheColumnsToTheEnd()
		{
			var schema = new ShopSchema();
			var columns = new[] { schema.Unit.Columns["LocationID"], schema.Location.InternalIdColumn, schema.Location.Columns["Code"] };
			Assert.Equal(new[] { columns[1], columns[2] }, PathColumns.Trim(columns, 1, 4));
		}

		[UIFact]
		public void RowsWrittenThroughDBClientReadBackAndADuplicateKeyIsAUniqueViolation()
		{
			var schema = new ShopSchema();
			var db = NewDatabase(schema);
			try {
				var unit = schema.Unit;
				AddRow(db, unit, "Pump", 12);
				AddRow(db, unit, "Valve", null);
				using (var ds = new DBDataSet(schema, db)) {
					db.ViewAdditionalRows(ds, unit);
					DataTable t = unit.GetDataTable(ds);
					Assert.Equal(2, t.Rows.Count);
					DataRow pump = t.Select("Code = 'Pump'")[0];
					Assert.Equal(12, (int)pump["Quantity"]);
				}
				var e = Assert.Throws<ColumnRelatedDBException>(() => AddRow(db, unit, "pump", 1));
				Assert.Equal(InterpretedDbExceptionCodes.ViolationUniqueConstraint, e.InterpretedErrorCode);
			}
			finally {
				db.CloseDatabase();
			}
		}

		[UIFact]
		public void ADataSetViewingATableFollowsTheRowsOtherDataSetsOfTheClientWrite()
		{
			var schema = new ShopSchema();
			var db = NewDatabase(schema);
			try {
				var unit = schema.Unit;
				AddRow(db, unit, "Pump", 12);
				using (var viewer = new DBDataSet(schema, db)) {
					db.ViewAdditionalRows(viewer, unit);
					AddRow(db, unit, "Valve", 3);
					using (var editor = new DBDataSet(schema, db) { EnforceConstraints = false }) {
						DataRow r = db.EditSingleRow(editor, unit, new SqlExpression(new DBI_Path(unit.Columns["Code"])).Eq(SqlExpression.Constant("Pump")));
						unit.Columns["Quantity"][r] = 20;
						r.EndEdit();
						db.Update(editor);
					}
					DataTable t = unit.GetDataTable(viewer);
					Assert.Equal(2, t.Rows.Count);
					Assert.Equal(20, (int)t.Select("Code = 'Pump'")[0]["Quantity"]);
					using (var editor = new DBDataSet(schema, db)) {
						db.EditSingleRow(editor, unit, new SqlExpression(new DBI_Path(unit.Columns["Code"])).Eq(SqlExpression.Constant("Valve"))).Delete();
						db.Update(editor);
					}
					Assert.Equal(new[] { "Pump" }, t.Select().Select(r => (string)r["Code"]));
				}
			}
			finally {
				db.CloseDatabase();
			}
		}

		static string WriteScript(string steps)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""utf-8""?>
<dbconversion name=""Test"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/DBConversion"">" + steps + "</dbconversion>");
			return new Uri(path).AbsoluteUri;
		}

		[UIFact]
		public void ConversionStepsRunAfterTheStepsTheyDependOnAndADependencyLoopIsReported()
		{
			var schema = new ShopSchema();
			var db = NewDatabase(schema);
			string script = WriteScript(@"
	<table name=""Fill""><dependency name=""Make""/>INSERT INTO dbo.""Log"" (""N"") VALUES (1)</table>
	<table name=""Make"">CREATE TABLE dbo.""Log"" (""N"" INT NULL)</table>");
			string loop = WriteScript(@"<table name=""A""><dependency name=""B""/>SELECT 1</table><table name=""B""><dependency name=""A""/>SELECT 2</table>");
			try {
				var session = (SqlClient)db.Session;
				var failures = new System.Text.StringBuilder();
				var converter = new DBConverter("Target");
				converter.TableConverted += (sender, e) => failures.Append(e.Messages);
				converter.Convert("Source", session, script, new XmlUrlResolver());
				Assert.Equal("", failures.ToString());
				Assert.Equal(1, session.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification("SELECT \"N\" FROM dbo.\"Log\"")).Tables[0].Rows.Count);

				var e2 = Assert.Throws<Dalsavik.Libraries.GeneralException>(() => new DBConverter("Target").Convert("Source", session, loop, new XmlUrlResolver()));
				Assert.Contains("looped dependencies", e2.Message);
			}
			finally {
				db.CloseDatabase();
				File.Delete(new Uri(script).LocalPath);
				File.Delete(new Uri(loop).LocalPath);
			}
		}

		[UIFact]
		public void RowsAreSelectedByAValueOfTheRowTheirLinkLeadsTo()
		{
			var schema = new ShopSchema();
			var db = NewDatabase(schema);
			try {
				object north = AddRow(db, schema.Location, "North", null), south = AddRow(db, schema.Location, "South", null);
				AddRow(db, schema.Unit, "Pump", 1, north);
				AddRow(db, schema.Unit, "Valve", 2, south);
				AddRow(db, schema.Unit, "Fan", 3);
				using (var ds = new DBDataSet(schema, db)) {
					var locationCode = new DBI_Path(new DBI_Path(schema.Unit.Columns["LocationID"]).PathToReferencedRow, schema.Location.Columns["Code"]);
					db.ViewAdditionalRows(ds, schema.Unit, new SqlExpression(locationCode).Eq(SqlExpression.Constant("South")));
					DataTable t = schema.Unit.GetDataTable(ds);
					Assert.Equal(1, t.Rows.Count);
					Assert.Equal("Valve", t.Rows[0]["Code"]);
				}
			}
			finally {
				db.CloseDatabase();
			}
		}

		[UIFact]
		public void AClientRegistersItsSessionDroppingStaleSessionsAndRemovesItOnRelease()
		{
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "D" + Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			connection.CreateServer().CreateDatabase(connection, dsSession.Schema).CloseDatabase();
			var db = new XAFClient(new DBClient.Connection(connection, dsSession.Schema));
			try {
				db.Session.ExecuteCommand(new MSSqlLiteralCommandSpecification("INSERT INTO dbo.\"Session\" (\"Id\", \"ApplicationID\", \"ClientName\", \"Creation\") VALUES (NEWID(), 1, 'stale', DATEADD(hh, -1, GETDATE()))"));
				db.Session.ExecuteCommand(new MSSqlLiteralCommandSpecification("INSERT INTO dbo.\"Session\" (\"Id\", \"ApplicationID\", \"ClientName\", \"Creation\") VALUES (NEWID(), 2, 'live', DATEADD(mi, -1, GETDATE()))"));
				db.ObtainSession(7);
				Assert.NotEqual(Guid.Empty, db.SessionRecordID);
				using (var ds = new dsSession(db)) {
					db.ViewAdditionalRows(ds, dsSession.Schema.T.Session);
					DataTable t = dsSession.Schema.T.Session.GetDataTable(ds);
					Assert.Equal(2, t.Rows.Count);
					Assert.Equal(7, ((dsSession.SessionRow)t.Rows.Find(db.SessionRecordID)).F.ApplicationID);
				}
				db.ReleaseSession();
				Assert.Equal(1u, db.CountRows(dsSession.Schema.T.Session, null, null));
			}
			finally {
				db.CloseDatabase();
			}
		}

		/// <summary>Logins made through SqlClient get the rights of the roles they are put in: a reader may neither drop the
		/// database nor manage logins, an owner may drop it, a login with no user there is kept out, a Windows login must name an
		/// account of the server's machine (MBUtility BreakIn asks these as fn_my_permissions and SUSER_SNAME under EXECUTE AS LOGIN).</summary>
		[UIFact]
		public void ALoginsRightsFollowTheRolesItIsGiven()
		{
			string server = "127.0.0.1," + Fixture.Port, name = "D" + Guid.NewGuid().ToString("N"), tag = name.Substring(1, 8);
			var sa = new SqlClient.Connection(server, name, null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var admin = (SqlClient)sa.CreateServer().CreateDatabase(sa, dsSession.Schema);
			SqlClient Open(string login) => (SqlClient)sa.CreateServer().OpenSession(new SqlClient.Connection(server, name, null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, login, "pw")), dsSession.Schema);
			try {
				var reader = new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "reader" + tag, "pw");
				var owner = new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "owner" + tag, "pw");
				foreach (var (c, role) in new[] { (reader, "db_datareader"), (owner, "db_owner") }) {
					admin.CreateUserLogin(c);
					admin.CreateUserCredential(c, c.Username, role);
				}
				admin.CreateUserLogin(new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "outsider" + tag, "pw"));
				Assert.True(admin.CanManageUserLogins());
				var users = SqlClient.SqlServer.ListDatabaseUsers(admin, "db_datareader").ToList();
				Assert.Contains(users, u => u.DBUsername == reader.Username && u.InUserRole && !u.IsDBO && !u.IsSysAdmin);
				Assert.Contains(users, u => u.DBUsername == owner.Username && !u.InUserRole && u.IsDBO);
				var r = Open(reader.Username);
				Assert.False(r.CanDropDatabase());
				Assert.False(r.CanManageUserLogins());
				r.CloseDatabase();
				var o = Open(owner.Username);
				Assert.True(o.CanDropDatabase());
				Assert.Equal(1, Convert.ToInt32(o.ExecuteCommandReturningScalar(MSSqlServer.COUNT_TypeInfo, new MSSqlLiteralCommandSpecification("select count(*) from fn_my_permissions(null, 'DATABASE') where permission_name = 'CONTROL'"))));
				o.CloseDatabase();
				Assert.ThrowsAny<Exception>(() => Open("outsider" + tag));

				string windows = Environment.MachineName + "\\nobody"; // another account of the machine: the stand-in's own is a sysadmin
				Assert.ThrowsAny<Exception>(() => admin.CreateUserLogin(new AuthenticationCredentials(AuthenticationMethod.WindowsAuthentication, "NOSUCHDOMAIN\\" + Environment.UserName, null)));
				var w = new AuthenticationCredentials(AuthenticationMethod.WindowsAuthentication, windows, null);
				admin.CreateUserLogin(w);
				admin.CreateUserCredential(w, windows, "db_owner");
				admin.ExecuteCommand(new MSSqlLiteralCommandSpecification("EXECUTE AS LOGIN = " + MSSqlServer.SqlLiteral(windows)));
				Assert.Equal(windows, (string)admin.ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification("select Suser_Sname()")), StringComparer.OrdinalIgnoreCase);
				Assert.True(admin.CanDropDatabase());
				Assert.False(admin.CanManageUserLogins());
				admin.ExecuteCommand(new MSSqlLiteralCommandSpecification("REVERT"));
			}
			finally {
				admin.CloseDatabase();
			}
		}

		SqlClient.Connection NewConnection() => new SqlClient.Connection("127.0.0.1," + Fixture.Port, "D" + Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));

		/// <summary>A schema read from a .xafdb alone (generic tables).</summary>
		static DBI_Database Loaded(string xafdb)
		{
			string path = Path.GetTempFileName();
			var schema = new DBI_Database();
			try {
				File.WriteAllText(path, xafdb);
				var loaded = new DBI_Database();
				loaded.LoadFromXml(new Uri(path).AbsoluteUri, new XmlUrlResolver());
				schema.CompleteDBI(loaded, null);
			}
			finally {
				File.Delete(path);
			}
			return schema;
		}

		/// <summary>Rolling back to a checkpoint brings back a row deleted since, with its values.</summary>
		[UIFact]
		public void RollingBackACheckpointBringsBackADeletedRow()
		{
			var table = new DataTable();
			table.Columns.Add("Code", typeof(string));
			DataRow pump = table.Rows.Add("Pump");
			table.AcceptChanges();
			var checkpointer = new DataTableCheckpointer(table);
			var checkpoint = checkpointer.Checkpoint();
			pump.Delete();
			checkpointer.Rollback(checkpoint);
			Assert.NotEqual(DataRowState.Deleted, pump.RowState);
			Assert.Equal("Pump", Assert.Single(table.Rows.Cast<DataRow>())["Code"]);
		}

#pragma warning disable CS0618
		/// <summary>A browser shows columns of linked rows, and of a derived record's base row (TelvaLix's PostalAddress, User, Demand... and their base tables).</summary>
		[UIFact]
		public void ABrowserListsRowsWithColumnsReachedThroughLinks()
		{
			var places = Loaded(Shop.Replace("</database>", @"<table name=""PostalAddress""><field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)""/><field name=""LocationID"" type=""link(nonnull)"" base=""Location""/></table></database>"));
			var pc = NewConnection();
			var pdb = new XAFClient(new DBClient.Connection(pc, places), pc.CreateServer().CreateDatabase(pc, places));
			try {
				Guid location = Guid.NewGuid(), address = Guid.NewGuid();
				pdb.Session.ExecuteCommand(new MSSqlLiteralCommandSpecification($"INSERT INTO dbo.\"Location\" (\"Id\", \"Code\") VALUES ('{location}', 'Plant')"));
				pdb.Session.ExecuteCommand(new MSSqlLiteralCommandSpecification($"INSERT INTO dbo.\"PostalAddress\" (\"Id\", \"Code\", \"LocationID\") VALUES ('{address}', '1 Main St', '{location}')"));
				var postalAddress = (DBI_Table)places.Tables["PostalAddress"];
				using (var browser = new FlattenedNonSchemaPopulatingCursorManager(pdb, postalAddress)) {
					var code = browser.GetPathSource(new DBI_Path(new DBI_Path(postalAddress.Columns["LocationID"]).PathToReferencedRow, ((DBI_Table)places.Tables["Location"]).Columns["Code"]));
					browser.SetRootFilters(SqlExpression.Constant(true));
					browser.SetAllKeepUpdated(true);
					browser.CurrentPosition = browser.PositionOfId(address);
					Assert.Equal("Plant", code.GetValue());
				}
			}
			finally {
				pdb.CloseDatabase();
			}

			var schema = new ShopSchema();
			var connection = NewConnection();
			connection.CreateServer().CreateDatabase(connection, schema).CloseDatabase();
			var db = new XAFClient(new DBClient.Connection(connection, schema));
			try {
				object north = AddRow(db, schema.Location, "North", null);
				object pump = AddRow(db, schema.Unit, "Pump", 1, north);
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
		/// <summary>A column asked of a browser that is already kept up to date is filled (TelvaLix's browsers adding a column).</summary>
		[UIFact]
		public void AColumnAddedToAnUpdatedBrowserIsFilled()
		{
			var schema = new ShopSchema();
			var connection = NewConnection();
			connection.CreateServer().CreateDatabase(connection, schema).CloseDatabase();
			var db = new XAFClient(new DBClient.Connection(connection, schema));
			try {
				object pump = AddRow(db, schema.Unit, "Pump", 7);
				using (var browser = new FlattenedNonSchemaPopulatingCursorManager(db, schema.Unit)) {
					browser.SetRootFilters(SqlExpression.Constant(true));
					browser.SetAllKeepUpdated(true);
					var code = browser.GetPathSource(new DBI_Path(schema.Unit.Columns["Code"]));
					browser.CurrentPosition = browser.PositionOfId(pump);
					Assert.Equal("Pump", code.GetValue());
				}
			}
			finally {
				db.CloseDatabase();
			}
		}
#pragma warning restore CS0618


		/// <summary>A new unit saved with its new base records (relative location, location) goes in base first, and the schema's
		/// triggers give the locations the codes of their derived records (TelvaLix's main window adding locations and units); the
		/// location views show the new unit inside its containing location.</summary>
		[UIFact]
		public void ANewDerivedRecordSavesWithItsBasesAndItsLocationTakesItsCode()
		{
			var schema = Dalsavik.TelvaLix.Database.dsMB.Schema;
			var connection = NewConnection();
			var db = new XAFClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
			try {
				object unitLocation;
				using (var ds = new Dalsavik.TelvaLix.Database.dsMB(db)) {
					DataRow address = db.AddNewRowAndBases(ds, schema.T.PostalAddress);
					schema.T.PostalAddress.F.Code[address] = "Plant";
					address.EndEdit();
					DataRow unit = db.AddNewRowAndBases(ds, schema.T.Unit);
					unit.EndEdit();
					DataRow relative = schema.T.RelativeLocation.GetDataTable(ds).Rows[0];
					schema.T.RelativeLocation.F.Code[relative] = "Pump";
					schema.T.RelativeLocation.F.ContainingLocationID[relative] = schema.T.PostalAddress.F.LocationID[address];
					relative.EndEdit();
					unitLocation = schema.T.RelativeLocation.F.LocationID[relative];
					db.Update(ds);
				}
				using (var c = Fixture.Open(connection.DBName))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT \"Code\" FROM \"Location\" WHERE \"Id\" = @Id", c)) {
					cmd.Parameters.AddWithValue("@Id", unitLocation);
					Assert.Equal("Pump", cmd.ExecuteScalar());
					// the containment view (location trees and filters) puts the unit in the plant
					cmd.CommandText = "SELECT \"Depth\" FROM \"LocationContainment\" AS LC JOIN \"Location\" AS P ON P.\"Id\" = LC.\"ContainingLocationID\" WHERE LC.\"ContainedLocationID\" = @Id AND P.\"Code\" = 'Plant'";
					Assert.Equal(1, cmd.ExecuteScalar());
				}
			}
			finally {
				db.CloseDatabase();
			}
		}

		/// <summary>The culture pseudo-database lists the cultures (language pickers).</summary>
		[UIFact]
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
