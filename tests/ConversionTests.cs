using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.TelvaLix.MB29Conversion;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>Importing a TelvaLix 2.9 XML export as the start form's Import29Organization does it, on the SQL Server stand-in.</summary>
	public class ConversionTests : IClassFixture<SqlServerStandInFixture>
	{
		const string Export = @"<?xml version=""1.0"" encoding=""utf-8""?>
<MB29>
	<Contacts><RECNO>1</RECNO><KEY>1</KEY><CODE>Ann</CODE><BTEL>555-0101</BTEL><HIDDEN>false</HIDDEN></Contacts>
	<Contacts><RECNO>2</RECNO><KEY>2</KEY><CODE>Bob</CODE><EMAIL>bob@example.com</EMAIL><HIDDEN>true</HIDDEN></Contacts>
	<ClosingCodes><RECNO>1</RECNO><CODE>DONE</CODE><DESC>Work finished</DESC></ClosingCodes>
	<Priorities><RECNO>1</RECNO><CODE>HIGH</CODE><DESC>Urgent</DESC></Priorities>
	<Buildings><RECNO>1</RECNO><KEY>1</KEY><CODE>MAIN</CODE><DESC>Main plant</DESC><CITY>Halifax</CITY><HIDDEN>false</HIDDEN></Buildings>
	<Priorities><RECNO>2</RECNO><CODE>LOW</CODE><DESC>When convenient</DESC></Priorities>
</MB29>";
		readonly SqlServerStandInFixture Fixture;
		public ConversionTests(SqlServerStandInFixture fixture)
		{
			Fixture = fixture;
			if (Dalsavik.Libraries.Application.Instance == null)
				new TestApplication();
		}
		class TestApplication : Dalsavik.Libraries.Application
		{
			protected override void CreateUIFactory() { }
		}

		List<string> Read(string database, string sql)
		{
			var rows = new List<string>();
			using (var c = Fixture.Open(database))
			using (var cmd = c.CreateCommand()) {
				cmd.CommandText = sql;
				using (var r = cmd.ExecuteReader())
					while (r.Read()) {
						var values = new object[r.FieldCount];
						r.GetValues(values);
						rows.Add(string.Join("|", values));
					}
			}
			return rows;
		}

		/// <summary>An organization database with the converted tables, and the converter as Import29Organization makes it, loaded with the export.</summary>
		MBConverter LoadExport(out string dest, StringBuilder log)
		{
			dest = "D" + Guid.NewGuid().ToString("N");
			using (var c = Fixture.Open("master"))
			using (var cmd = c.CreateCommand()) {
				cmd.CommandText = "CREATE DATABASE " + dest;
				cmd.ExecuteNonQuery();
			}
			using (var c = Fixture.Open(dest))
			using (var cmd = c.CreateCommand()) {
				cmd.CommandText = "CREATE TABLE CloseCode (Id uniqueidentifier NOT NULL PRIMARY KEY, Code nvarchar(50) NOT NULL, Hidden datetime NULL, [Desc] nvarchar(150) NULL, Comment nvarchar(max) NULL);"
					+ "CREATE TABLE WorkOrderPriority (Id uniqueidentifier NOT NULL PRIMARY KEY, Code nvarchar(50) NOT NULL, Hidden datetime NULL, [Desc] nvarchar(150) NULL, Comment nvarchar(max) NULL, [Rank] smallint NOT NULL);"
					+ "CREATE TABLE Project (Id uniqueidentifier NOT NULL PRIMARY KEY, Code nvarchar(50) NOT NULL, Hidden datetime NULL, [Desc] nvarchar(150) NULL, Comment nvarchar(max) NULL);"
					+ "CREATE TABLE Contact (Id uniqueidentifier NOT NULL PRIMARY KEY, Code nvarchar(50) NOT NULL, Hidden datetime NULL, Comment nvarchar(max) NULL, BusinessPhone nvarchar(50) NULL, HomePhone nvarchar(50) NULL, PagerPhone nvarchar(50) NULL, MobilePhone nvarchar(50) NULL, Email nvarchar(50) NULL, PreferredLanguage int NULL);"
					+ "CREATE TABLE Location (Id uniqueidentifier NOT NULL PRIMARY KEY, Code nvarchar(50) NULL, [Desc] nvarchar(150) NULL, Comment nvarchar(max) NULL);"
					+ "CREATE TABLE PostalAddress (Id uniqueidentifier NOT NULL PRIMARY KEY, Code nvarchar(50) NOT NULL, Address1 nvarchar(50) NULL, Address2 nvarchar(50) NULL, City nvarchar(50) NULL, Territory nvarchar(50) NULL, Country nvarchar(50) NULL, PostalCode nvarchar(50) NULL, Hidden datetime NULL, LocationID uniqueidentifier NOT NULL REFERENCES Location (Id))";
				cmd.ExecuteNonQuery();
			}
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, dest, null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var q = new MBConverter(connection, "I" + dest, dest);
			q.Load29XMLData(new MemoryStream(Encoding.UTF8.GetBytes(Export)), (sender, e) => log.AppendLine(e.Message));
			return q;
		}

		[Fact]
		public void Load29XMLDataFillsTheImportDatabase()
		{
			var log = new StringBuilder();
			LoadExport(out string dest, log);
			Assert.Equal("", log.ToString());
			Assert.Equal(new[] { "Ann|555-0101|False", "Bob||True" }, Read("I" + dest, "SELECT CODE, BTEL, HIDDEN FROM Contacts ORDER BY CODE"));
			Assert.Equal(new[] { "HIGH|Urgent", "LOW|When convenient" }, Read("I" + dest, "SELECT CODE, [DESC] FROM Priorities ORDER BY CODE"));
		}

		[Fact]
		public void Convert29CopiesTheImportIntoTheOrganization()
		{
			var log = new StringBuilder();
			var q = LoadExport(out string dest, log);
			var steps = new List<string>();
			q.TableConverted += (sender, e) => { steps.Add(e.TableName); log.Append(e.Messages); };
			q.Convert29();
			Assert.Equal("", log.ToString());
			Assert.Equal(6, steps.Count);
			Assert.Equal(new[] { "DONE|Work finished" }, Read(dest, "SELECT Code, [Desc] FROM CloseCode"));
			Assert.Equal(new[] { "HIGH|1", "LOW|2" }, Read(dest, "SELECT Code, [Rank] FROM WorkOrderPriority ORDER BY Code"));
			Assert.Equal(new[] { "Ann|555-0101|1", "Bob||0" }, Read(dest, "SELECT Code, BusinessPhone, CASE WHEN Hidden IS NULL THEN 1 ELSE 0 END FROM Contact ORDER BY Code"));
			Assert.Equal(new[] { "MAIN|Main plant|Halifax" }, Read(dest, "SELECT l.Code, l.[Desc], a.City FROM PostalAddress a JOIN Location l ON l.Id = a.LocationID"));
			// The scratch database the export was loaded into is dropped.
			Assert.DoesNotContain("I" + dest, Read("master", "SELECT name FROM sysdatabases"));
		}
	}
}
