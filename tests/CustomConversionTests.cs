using System;
using System.Collections.Generic;
using System.IO;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.TelvaLix.CustomConversion;
using Dalsavik.TelvaLix.Database;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>019's MBConverter as a caller uses it (README "Library calls"): the caller's own script copies two tables into a new TelvaLix database.</summary>
	public class CustomConversionTests : IClassFixture<SqlServerStandInFixture>
	{
		/// <summary>The README's example script.</summary>
		const string Script = @"<?xml version=""1.0"" encoding=""utf-8""?>
<dbconversion name=""OldCodes"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/DBConversion"">
	<table name=""CloseCode"">
		INSERT INTO <destination/>.dbo.CloseCode (Id, Code, [Desc]) SELECT NEWID(), Code, [Desc] FROM <source/>.dbo.Codes
	</table>
	<table name=""WorkOrderPriority""><dependency name=""CloseCode""/>
		INSERT INTO <destination/>.dbo.WorkOrderPriority (Id, Code, [Desc], [Rank]) SELECT NEWID(), UPPER(Code), [Desc], [Rank] FROM <source/>.dbo.Priorities
	</table>
</dbconversion>";
		readonly SqlServerStandInFixture Fixture;
		public CustomConversionTests(SqlServerStandInFixture fixture) { Fixture = fixture; }

		void Execute(string database, string sql)
		{
			using (var c = Fixture.Open(database))
			using (var cmd = c.CreateCommand()) {
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}
		List<string> Read(string database, string sql)
		{
			var rows = new List<string>();
			using (var c = Fixture.Open(database))
			using (var cmd = c.CreateCommand()) {
				cmd.CommandText = sql;
				using (var r = cmd.ExecuteReader())
					while (r.Read())
						rows.Add(r[0] + "|" + r[1] + "|" + r[2]);
			}
			return rows;
		}

		[UIFact]
		public void ConvertCopiesTheSourceTablesByTheCallersScript()
		{
			string source = "Old" + Guid.NewGuid().ToString("N"), dest = "Plant" + Guid.NewGuid().ToString("N");
			Execute("master", "CREATE DATABASE " + source);
			Execute(source, "CREATE TABLE Codes (Code nvarchar(50), [Desc] nvarchar(150));"
				+ "CREATE TABLE Priorities (Code nvarchar(50), [Desc] nvarchar(150), [Rank] smallint);"
				+ "INSERT INTO Codes VALUES ('DONE', 'Work finished');"
				+ "INSERT INTO Priorities VALUES ('high', 'Urgent', 1), ('low', 'When convenient', 2)");
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, dest, null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			connection.CreateServer().CreateDatabase(connection, dsMB.Schema).CloseDatabase();
			string script = Path.Combine(Path.GetTempPath(), dest + ".xml");
			File.WriteAllText(script, Script);
			try {
				var converter = new MBConverter(connection, source, dest);
				var messages = new List<string>();
				converter.TableConverted += (sender, e) => messages.Add(e.TableName + ":" + e.Messages);
				converter.CheckSrcDatabase();
				converter.Convert(script);
				Assert.Equal(new[] { "CloseCode:", "WorkOrderPriority:" }, messages);
				Assert.Equal(new[] { "DONE|Work finished|" }, Read(dest, "SELECT Code, [Desc], NULL FROM CloseCode"));
				Assert.Equal(new[] { "HIGH|Urgent|1", "LOW|When convenient|2" }, Read(dest, "SELECT Code, [Desc], [Rank] FROM WorkOrderPriority ORDER BY Code"));

				// A source database that is not on the server: the connection error the code makes from the server's "Cannot open database".
				var missing = Assert.Throws<SqlClient.SqlConnectException>(() => new MBConverter(connection, "Missing" + source, dest).CheckSrcDatabase());
				Assert.Equal("Database server '127.0.0.1," + Fixture.Port + "' was not found or was not accessible", missing.Message);
			}
			finally {
				File.Delete(script);
			}
		}
	}
}
