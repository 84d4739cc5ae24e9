using System;
using System.Data;
using System.IO;
using System.Xml;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>DBClient over SqlClient against the SQL Server stand-in, with a database made from a small .xafdb.</summary>
	public class DBAccessTests : IClassFixture<SqlServerStandInFixture>
	{
		const string Shop = @"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Shop"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<table name=""Unit"">
		<field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)"" unique=""true""/>
		<field name=""Quantity"" type=""integer(signed 32, null)""/>
	</table>
</database>";
		readonly SqlServerStandInFixture Fixture;
		public DBAccessTests(SqlServerStandInFixture fixture)
		{
			Fixture = fixture;
			if (Dalsavik.Libraries.Application.Instance == null)
				new TestApplication();
		}
		/// <summary>DBClient reports to the application's diagnostics, so there must be an application.</summary>
		class TestApplication : Dalsavik.Libraries.Application
		{
			protected override void CreateUIFactory() { }
		}

		/// <summary>The schema as a generated dataset declares it: its tables, completed from the .xafdb.</summary>
		class ShopSchema : DBI_Database
		{
			public readonly DBI_Table Unit = new UnitTable();
			public ShopSchema()
			{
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
		class UnitTable : DBI_Table
		{
			public UnitTable() : base("Unit", (schema, server) => { var t = new DBIDataTable(schema, server); schema.InitColumns(t); return t; }) { }
		}

		DBClient NewDatabase(DBI_Database schema)
		{
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "D" + Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			return new DBClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
		}

		/// <summary>Adds a row as an editor does: a new row (constraints off, as generated datasets keep them), filled in, then updated.</summary>
		static void AddUnit(DBClient db, DBI_Table unit, string code, int? quantity)
		{
			using (var ds = new DBDataSet(unit.Database, db) { EnforceConstraints = false }) {
				DataRow r = db.AddNewRowAndBases(ds, unit);
				unit.Columns["Code"][r] = code;
				unit.Columns["Quantity"][r] = quantity;
				r.EndEdit();
				db.Update(ds);
			}
		}

		[Fact]
		public void RowsWrittenThroughDBClientReadBackAndADuplicateKeyIsAUniqueViolation()
		{
			var schema = new ShopSchema();
			var db = NewDatabase(schema);
			try {
				var unit = schema.Unit;
				AddUnit(db, unit, "Pump", 12);
				AddUnit(db, unit, "Valve", null);
				using (var ds = new DBDataSet(schema, db)) {
					db.ViewAdditionalRows(ds, unit);
					DataTable t = unit.GetDataTable(ds);
					Assert.Equal(2, t.Rows.Count);
					DataRow pump = t.Select("Code = 'Pump'")[0];
					Assert.Equal(12, (int)pump["Quantity"]);
				}
				var e = Assert.Throws<ColumnRelatedDBException>(() => AddUnit(db, unit, "pump", 1));
				Assert.Equal(InterpretedDbExceptionCodes.ViolationUniqueConstraint, e.InterpretedErrorCode);
			}
			finally {
				db.CloseDatabase();
			}
		}

		[Fact]
		public void ADataSetViewingATableFollowsTheRowsOtherDataSetsOfTheClientWrite()
		{
			var schema = new ShopSchema();
			var db = NewDatabase(schema);
			try {
				var unit = schema.Unit;
				AddUnit(db, unit, "Pump", 12);
				using (var viewer = new DBDataSet(schema, db)) {
					db.ViewAdditionalRows(viewer, unit);
					AddUnit(db, unit, "Valve", 3);
					using (var editor = new DBDataSet(schema, db) { EnforceConstraints = false }) {
						DataRow r = db.EditSingleRow(editor, unit, new SqlExpression(new DBI_Path(unit.Columns["Code"])).Eq(SqlExpression.Constant("Pump")));
						unit.Columns["Quantity"][r] = 20;
						r.EndEdit();
						db.Update(editor);
					}
					DataTable t = unit.GetDataTable(viewer);
					Assert.Equal(2, t.Rows.Count);
					Assert.Equal(20, (int)t.Select("Code = 'Pump'")[0]["Quantity"]);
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

		[Fact]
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
	}
}
